/*
 * Drives the catalogue side of Form1: the category tree, sorting, the description box, and adding
 * or drawing items into the chest. Each test opens a shown window with the helpers imported from
 * FenetreTests and sets controls as a user would. It clicks buttons through PerformClick, then
 * compares the tree, the description text, the chest lines or the value labels with what the
 * shared TRESOR tables return. Tree nodes carry their ITEM in Tag, and each ITEM points back to
 * its node through loc, so tests can move from one to the other.
 */
using System.Linq;
using System.Windows.Forms;
using ADDGen;
using ChestGEN;
using Xunit;
using static Tests.FenetreTests;

namespace Tests
{
    public class CatalogueTests
    {
        /// <summary>
        /// Shares the single TRESOR loaded by TresorTests instead of loading the tables a second
        /// time.
        /// </summary>
        static readonly TRESOR tresor = TresorTests.tresor;

        static TreeNode Categorie(Form1 f, string nom)
        {
            // Looks a category up by node key; TreeNodeCollection returns null for an unknown key,
            // so a wrong name fails later with a NullReferenceException in the caller.
            return f.treeCatalogue.Nodes[nom];
        }

        [Fact]
        public void Catalogue_montre_chaque_categorie_et_ses_objets()
        {
            using (Form1 f = Fenetre())
            {
                // Expects exactly 17 top-level categories, none of them empty, and every item node
                // must be the same object its ITEM's loc refers to.
                Assert.Equal(17, f.treeCatalogue.Nodes.Count);
                foreach (TreeNode categorie in f.treeCatalogue.Nodes)
                {
                    Assert.NotEqual(0, categorie.Nodes.Count);
                    foreach (TreeNode noeud in categorie.Nodes)
                        Assert.Same(noeud, ((ITEM)noeud.Tag).loc);
                }
                // The ring nodes must list the same names in the same order as
                // get_Item_MAGIQUE("anneaux"), so the unsorted tree keeps table order.
                Assert.Equal(tresor.get_Item_MAGIQUE("anneaux").Select(it => it.nom),
                    Categorie(f, "anneaux").Nodes.Cast<TreeNode>().Select(n => ((ITEM)n.Tag).nom));
                Assert.All(Categorie(f, "outils").Nodes.Cast<TreeNode>(), n => Assert.Equal("outils", ((ITEM)n.Tag).type));
            }
        }

        [Fact]
        public void Trier_le_catalogue_par_prix_ou_par_nom()
        {
            using (Form1 f = Fenetre())
            {
                // The assertions treat index 2 with descending checked as price order, high to
                // low; the length check catches rings dropped by the re-sort.
                f.cbTri.SelectedIndex = 2;
                f.chkDecroissant.Checked = true;
                f.btnTrierCatalogue.PerformClick();
                int[] prix = Categorie(f, "anneaux").Nodes.Cast<TreeNode>().Select(n => ((ITEM)n.Tag).prix).ToArray();
                Assert.Equal(prix.OrderByDescending(p => p), prix);
                Assert.Equal(tresor.get_Item_MAGIQUE("anneaux").Length, prix.Length);

                // Index 0 with descending unchecked is then checked as ascending name order on the
                // objets category, using the default string comparer of OrderBy.
                f.cbTri.SelectedIndex = 0;
                f.chkDecroissant.Checked = false;
                f.btnTrierCatalogue.PerformClick();
                string[] noms = Categorie(f, "objets").Nodes.Cast<TreeNode>().Select(n => ((ITEM)n.Tag).nom).ToArray();
                Assert.Equal(noms.OrderBy(n => n), noms);
            }
        }

        [Fact]
        public void Choisir_un_objet_montre_sa_description()
        {
            using (Form1 f = Fenetre())
            {
                // Each pair holds the tree key and the table name given to get_description; they
                // differ for special weapons, "armesspeciales" in the tree against
                // "armes_speciales" for descriptions.
                foreach (string[] cas in new[] { new[] { "armures", "armures" }, new[] { "objets", "objets" }, new[] { "armesspeciales", "armes_speciales" } })
                {
                    TreeNode noeud = Categorie(f, cas[0]).Nodes[0];
                    // Only setting SelectedNode is needed, with no click, for txtDescription to
                    // show the first item's description, which must not be empty.
                    f.treeCatalogue.SelectedNode = noeud;
                    Assert.NotEqual("", f.txtDescription.Text);
                    Assert.Equal(tresor.objetmagique.get_description(cas[1], ((ITEM)noeud.Tag).nom), f.txtDescription.Text);
                }
            }
        }

        [Fact]
        public void Ajouter_met_l_objet_choisi_dans_le_coffre()
        {
            using (Form1 f = Fenetre())
            {
                ITEM potion = (ITEM)Categorie(f, "potions").Nodes[0].Tag;
                // Selects through the ITEM's loc back-reference, which must be the node under the
                // potions category.
                f.treeCatalogue.SelectedNode = potion.loc;
                f.btnAjouter.PerformClick();
                f.treeCatalogue.SelectedNode = Categorie(f, "outils").Nodes[0];
                f.btnAjouter.PerformClick();
                // The chest list opens with three lines for gold, gems and art objects, so index 3
                // is the first added item, written "name / price".
                Assert.Equal(potion.nom + " / " + potion.prix, Lignes(f)[3]);
                // The potions label then holds exactly that potion's price, and the tool added
                // second must raise the divers label above zero.
                Assert.Equal(potion.prix, Nombre(f.lblPotions.Text));
                Assert.True(Nombre(f.lblDivers.Text) > 0);

                // Selecting a category node rather than an item must add nothing: the list stays
                // at three header lines plus two items, 5.
                f.treeCatalogue.SelectedNode = Categorie(f, "anneaux");
                f.btnAjouter.PerformClick();
                Assert.Equal(5, Lignes(f).Length);
            }
        }

        [Fact]
        public void Tirer_un_objet_du_genre_et_de_la_puissance_choisis()
        {
            using (Form1 f = Fenetre())
            {
                f.cbGenre.SelectedItem = "armures";
                f.cbPuissance.SelectedIndex = 2;
                f.btnTirer.PerformClick();
                f.cbGenre.SelectedItem = "potions";
                f.cbPuissance.SelectedIndex = 0;
                f.btnTirer.PerformClick();
                Assert.True(Nombre(f.lblArmures.Text) > 0);
                Assert.StartsWith("Potion de ", Lignes(f)[4]);
                Assert.InRange(Nombre(f.lblPotions.Text), 1, 300);
            }
        }
    }
}
