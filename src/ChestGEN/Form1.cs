/*
 * Drives the main window: a TRESOR loaded once fills a catalogue tree and draws treasure, and
 * everything drawn or picked lands in the CHEST coffre. Each action routes new ITEM objects into
 * one of the chest's lists through Liste, then calls Affiche, which rebuilds the list box, the
 * value labels and the chest icon from coffre. The tree keeps each ITEM in its node Tag and each
 * node in ITEM.loc, so sorting, selecting and adding work from the nodes alone.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using ADDGen;

namespace ChestGEN
{
    /// <summary>
    /// Fenêtre principale : tirage des trésors et contenu du coffre
    /// </summary>
    public partial class Form1 : Form
    {
        private TRESOR tresor = new TRESOR();
        internal CHEST coffre = new CHEST();
        /// <summary>
        /// Seeded from the tick count, so each run draws differently; this one GEN serves every
        /// draw made by the window.
        /// </summary>
        private GEN gen = new GEN(Environment.TickCount);
        /// <summary>
        /// Nombre de tirages essayés pour un trésor limité
        /// </summary>
        private const int ESSAIS = 1000;
        /// <summary>
        /// Altération maximale par puissance, comme dans TRESOR
        /// </summary>
        private int[] Alt = { 10, 10, 10 };
        /// <summary>
        /// Catégories du catalogue : clé de get_ITEM, image et type lu par get_description
        /// </summary>
        private static readonly string[,] MAGIQUES = {
            { "boucliers", "40bouclier1", "boucliers" }, { "armures", "40armure1", "armures" },
            { "armes", "40epee", "armes" }, { "arcs", "40epee", "arcs" },
            { "boucliersspeciales", "40bouclier1", "boucliers_speciales" }, { "armuresspeciales", "40armure1", "armures_speciales" },
            { "armesspeciales", "40epee", "armes_speciales" }, { "arcsspeciales", "40epee", "armes_speciales" },
            { "potions", "40potion1", "potions" }, { "anneaux", "40anneau1", "anneaux" },
            { "baguettes", "40baguette1", "baguettes" }, { "batons", "40baton1", "batons" },
            { "sceptres", "40sceptre1", "sceptres" }, { "objets", "40merv", "objets" } };
        /// <summary>
        /// Catégories de Nonmagique.csv
        /// </summary>
        private static readonly string[] NORMAUX = { "alchimie", "armement", "outils" };

        public Form1()
        {
            // Controls must exist before the images, nodes and selections below touch them, and
            // charge runs before any category is read from tresor.
            InitializeComponent();
            tresor.charge();
            // Image keys are added before the categories are built, since each node refers to its
            // image by these keys.
            imgCategories.Images.Add("40bouclier1", Properties.Resources._40bouclier1);
            imgCategories.Images.Add("40armure1", Properties.Resources._40armure1);
            imgCategories.Images.Add("40epee", Properties.Resources._40epee);
            imgCategories.Images.Add("40potion1", Properties.Resources._40potion1);
            imgCategories.Images.Add("40anneau1", Properties.Resources._40anneau1);
            imgCategories.Images.Add("40baguette1", Properties.Resources._40baguette1);
            imgCategories.Images.Add("40baton1", Properties.Resources._40baton1);
            imgCategories.Images.Add("40sceptre1", Properties.Resources._40sceptre1);
            imgCategories.Images.Add("40merv", Properties.Resources._40merv);
            imgCategories.Images.Add("40divers", Properties.Resources._40divers);
            for (int i = 0; i < MAGIQUES.GetLength(0); i++)
                Ajoute_categorie(MAGIQUES[i, 0], MAGIQUES[i, 1], MAGIQUES[i, 2], tresor.get_Item_MAGIQUE(MAGIQUES[i, 0]));
            // Ordinary items get the generic image and an empty type tag.
            foreach (string cat in NORMAUX)
                Ajoute_categorie(cat, "40divers", "", tresor.objetnormal.get_items(cat, "", cat));
            // Index 0 in each combo gives btnTirer a non-null genre and power, and gives the
            // catalogue sort a valid choice from the start.
            cbTri.SelectedIndex = 0;
            cbGenre.SelectedIndex = 0;
            cbPuissance.SelectedIndex = 0;
            Affiche();
        }

        /// <summary>
        /// Ajoute au catalogue une catégorie et un noeud par ITEM, gardé dans ITEM.loc
        /// </summary>
        private void Ajoute_categorie(string nom, string image, string type_description, ITEM[] items)
        {
            TreeNode categorie = treeCatalogue.Nodes.Add(nom, nom, image, image);
            // A category node carries its description type as a string, while item nodes carry the
            // ITEM itself. treeCatalogue_AfterSelect and btnAjouter tell the two apart by whether
            // Tag is an ITEM.
            categorie.Tag = type_description;
            foreach (ITEM item in items)
            {
                // Keeping the node in item.loc lets the catalogue sort re-insert the very same
                // node after clearing its category.
                item.loc = categorie.Nodes.Add(item.nom, item.nom + " / " + item.prix, image, image);
                item.loc.Tag = item;
            }
        }

        /// <summary>
        /// Trie les objets de chaque catégorie du catalogue
        /// </summary>
        private void btnTrierCatalogue_Click(object sender, EventArgs e)
        {
            // Name order is the default; cbTri index 1 switches to type order and index 2 to price
            // order.
            SortDirection sens = chkDecroissant.Checked ? SortDirection.DESC : SortDirection.ASC;
            IComparer comparateur = new ITEMComparerNom(sens);
            if (cbTri.SelectedIndex == 1)
                comparateur = new ITEMComparerType(sens);
            if (cbTri.SelectedIndex == 2)
                comparateur = new ITEMComparerPrix(sens);
            foreach (TreeNode categorie in treeCatalogue.Nodes)
            {
                // Items are read back from the node Tags, sorted, and then their saved nodes are
                // re-added in the new order.
                ITEM[] items = new ITEM[categorie.Nodes.Count];
                for (int i = 0; i < items.Length; i++)
                    items[i] = (ITEM)categorie.Nodes[i].Tag;
                Array.Sort(items, comparateur);
                categorie.Nodes.Clear();
                foreach (ITEM item in items)
                    categorie.Nodes.Add(item.loc);
            }
        }

        private void treeCatalogue_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // A category node has a string Tag, so selecting it clears the box. For an item, the
            // parent category's type tag chooses what get_description searches; that tag is empty
            // for ordinary categories.
            ITEM item = e.Node.Tag as ITEM;
            if (item == null)
                txtDescription.Text = "";
            else
                txtDescription.Text = tresor.objetmagique.get_description((string)e.Node.Parent.Tag, item.nom);
        }

        /// <summary>
        /// Met l'objet choisi du catalogue dans le coffre
        /// </summary>
        private void btnAjouter_Click(object sender, EventArgs e)
        {
            if (treeCatalogue.SelectedNode == null)
                return;
            ITEM item = treeCatalogue.SelectedNode.Tag as ITEM;
            if (item != null)
            {
                // The catalogue's own ITEM instance is added rather than a copy, so adding it
                // twice puts the same object in the chest twice.
                Liste(item.type).Add(item);
                Affiche();
            }
        }

        /// <summary>
        /// Tire un objet magique du genre et de la puissance choisis
        /// </summary>
        private void btnTirer_Click(object sender, EventArgs e)
        {
            // One-slot array whose first element is read back as the drawn price after
            // genere_avecnom.
            int[] prix = new int[1];
            string genre = (string)cbGenre.SelectedItem;
            string nom = tresor.objetmagique.genere_avecnom(genre, prix, cbPuissance.SelectedIndex, Alt, gen);
            Liste(genre).Add(new ITEM(nom, prix[0], genre));
            Affiche();
        }

        /// <summary>
        /// Liste du coffre où Tresor range un objet de ce type
        /// </summary>
        private ArrayList Liste(string type)
        {
            // Scrolls share the potions list and bows share the weapons list; any string not
            // matched below falls into divers.
            if (type == "potions" || type == "parchemins")
                return coffre.potions;
            if (type == "armes" || type == "arcs")
                return coffre.armes;
            if (type == "armures" || type == "boucliers")
                return coffre.armures;
            if (type == "anneaux")
                return coffre.anneaux;
            if (type == "baguettes" || type == "batons" || type == "sceptres")
                return coffre.baguettes;
            if (type == "objets")
                return coffre.merveil;
            return coffre.divers;
        }

        /// <summary>
        /// Tire un trésor du FP choisi et l'ajoute au coffre
        /// </summary>
        private void btnGenere_Click(object sender, EventArgs e)
        {
            int fp = (int)numFP.Value;
            lblMessage.Text = "";
            // Without a limit, one draw is made, and a false result only reports that this FP
            // gives no treasure.
            if (!chkLimite.Checked)
            {
                if (!tresor.Tresor(fp, ref coffre, gen, false, 0))
                    lblMessage.Text = "Pas de trésor pour le FP " + fp;
            }
            else
            {
                // Tresor refuse un trésor hors de la limite : on tire à nouveau
                int essai = 0;
                // essai counts refusals and reaches ESSAIS only when all 1000 draws are refused,
                // so a success on the last try leaves no message.
                while (essai < ESSAIS && !tresor.Tresor(fp, ref coffre, gen, true, (int)numLimite.Value))
                    essai++;
                if (essai == ESSAIS)
                    lblMessage.Text = "Aucun trésor du FP " + fp + " dans la limite";
            }
            Affiche();
        }

        private void btnTrier_Click(object sender, EventArgs e)
        {
            coffre.Trier();
            Affiche();
        }

        private void btnTrierTunes_Click(object sender, EventArgs e)
        {
            coffre.Trier_tunes();
            Affiche();
        }

        private void btnVider_Click(object sender, EventArgs e)
        {
            coffre.Vider();
            Affiche();
        }

        private void Affiche_Changement(object sender, EventArgs e)
        {
            // Wired to the merchant checkbox and the ratio field, so prices are shown again as
            // soon as either changes.
            Affiche();
        }

        /// <summary>
        /// Affiche le contenu et les valeurs du coffre, au prix du marchand s'il est coché
        /// </summary>
        private void Affiche()
        {
            bool marchand = chkMarchand.Checked;
            int ratio = (int)numRatio.Value;
            lstCoffre.Items.Clear();
            coffre.Affiche_Listbox(ref lstCoffre, marchand, ratio);
            lblArmes.Text = "Armes : " + coffre.Valeur_armes(marchand, ratio);
            lblArmures.Text = "Armures : " + coffre.Valeur_armures(marchand, ratio);
            lblPotions.Text = "Potions : " + coffre.Valeur_potions(marchand, ratio);
            lblBaguettes.Text = "Baguettes : " + coffre.Valeur_baguettes(marchand, ratio);
            lblAnneaux.Text = "Anneaux : " + coffre.Valeur_anneaux(marchand, ratio);
            lblMerveil.Text = "Objets merveilleux : " + coffre.Valeur_merveil(marchand, ratio);
            lblDivers.Text = "Divers : " + coffre.Valeur_divers(marchand, ratio);
            lblTotal.Text = "Total : " + coffre.Valeur(marchand, ratio);
            // The icon tests the plain value at ratio 100 with no merchant, so it follows the
            // chest's content rather than the displayed prices. A chest whose items are all worth
            // 0 shows the empty icon.
            if (coffre.Valeur(false, 100) == 0)
                picCoffre.Image = Properties.Resources._40coffre_v;
            else
                picCoffre.Image = Properties.Resources._40coffre;
        }
    }
}
