/*
 * Checks CHEST on its own, without a window: value totals with and without the merchant ratio, the
 * two sorts, listing into a ListBox and emptying. Coffre() builds a fixed chest: 100 gold, 50 gems
 * and 25 in art objects, plus nine items over seven lists. Their prices sum to
 * 1000+3000+2000+2000+50+750+2500+2500+10 = 13810, and every expected figure below is derived from
 * these numbers.
 */
using System.Linq;
using System.Windows.Forms;
using ADDGen;
using Xunit;

namespace Tests
{
    public class CoffreTests
    {
        static CHEST Coffre()
        {
            CHEST coffre = new CHEST();
            coffre.or = 100;
            coffre.gemmes = 50;
            coffre.objart = 25;
            // The weapons list mixes "armes" and "arcs" types, which the sort tests rely on.
            coffre.armes.Add(new ITEM("Épée longue +1", 1000, "armes"));
            coffre.armes.Add(new ITEM("Arc long +1", 3000, "arcs"));
            coffre.armes.Add(new ITEM("Dague +1", 2000, "armes"));
            coffre.armures.Add(new ITEM("Harnois +1", 2000, "armures"));
            coffre.potions.Add(new ITEM("Potion de vol", 50, "potions"));
            coffre.baguettes.Add(new ITEM("Baguette de soins légers", 750, "baguettes"));
            coffre.anneaux.Add(new ITEM("Anneau de nage", 2500, "anneaux"));
            coffre.merveil.Add(new ITEM("Cape elfique", 2500, "objets"));
            coffre.divers.Add(new ITEM("Acide", 10, "alchimie"));
            return coffre;
        }

        [Fact]
        public void Valeur_additionne_pieces_biens_et_categories()
        {
            CHEST coffre = Coffre();
            // The coins and goods, 100+50+25 = 175, are never scaled; the items count 13810 at
            // ratio 100 and 6905 with the merchant at 50, half of it.
            Assert.Equal(175 + 13810, coffre.Valeur(false, 100));
            Assert.Equal(175 + 6905, coffre.Valeur(true, 50));
            // The whole value must equal 175 plus the seven per-category values taken with the
            // same arguments; weapons alone give (1000+3000+2000)/2 = 3000.
            Assert.Equal(coffre.Valeur(true, 50), 175 + coffre.Valeur_armes(true, 50) + coffre.Valeur_armures(true, 50)
                + coffre.Valeur_potions(true, 50) + coffre.Valeur_baguettes(true, 50) + coffre.Valeur_anneaux(true, 50)
                + coffre.Valeur_merveil(true, 50) + coffre.Valeur_divers(true, 50));
            Assert.Equal(3000, coffre.Valeur_armes(true, 50));
        }

        [Fact]
        public void Trier_par_type_puis_nom_ou_prix()
        {
            CHEST coffre = Coffre();
            // Trier groups by type, then by name: the "arcs" bow comes before the two "armes"
            // weapons, which are ordered Dague, then Épée.
            coffre.Trier();
            Assert.Equal(new[] { "Arc long +1", "Dague +1", "Épée longue +1" }, coffre.armes.Cast<ITEM>().Select(it => it.nom));
            // Trier_tunes keeps the type grouping but orders by price inside it: bow 3000 first,
            // then 1000 and 2000.
            coffre.Trier_tunes();
            Assert.Equal(new[] { 3000, 1000, 2000 }, coffre.armes.Cast<ITEM>().Select(it => it.prix));
        }

        [Fact]
        public void Affiche_Listbox_au_ratio_du_marchand()
        {
            ListBox liste = new ListBox();
            // Passes the ListBox by ref with the merchant on at 50: items show half price (1000 to
            // 500, 3000 to 1500, Acide 10 to 5 as the last line), while the three coin and goods
            // lines keep their raw figures.
            Coffre().Affiche_Listbox(ref liste, true, 50);
            Assert.Equal(new[] { "Or : 100", "Gemmes : 50", "Objets d'art : 25", "Épée longue +1 / 500", "Arc long +1 / 1500" },
                liste.Items.Cast<string>().Take(5));
            Assert.Equal("Acide / 5", liste.Items[liste.Items.Count - 1]);
        }

        [Fact]
        public void Vider_remet_le_coffre_a_zero()
        {
            CHEST coffre = Coffre();
            // Vider must zero the coins and goods as well as empty the lists, so the unscaled
            // value drops to 0.
            coffre.Vider();
            Assert.Equal(0, coffre.Valeur(false, 100));
            Assert.Empty(coffre.armes);
            Assert.Empty(coffre.divers);
        }
    }
}
