/*
 * Tests Form1 end to end and provides helpers that CatalogueTests imports statically. Fenetre
 * shows a new window. Lignes reads the chest ListBox as strings. Nombre parses the number after
 * the last ':' or '/' of a label or list line. Tire sets the FP field and clicks Générer.
 * lblMessage is empty after an accepted draw and names the FP when the draw is refused. The tests
 * compare the list lines, the value labels and that message.
 */
using System;
using System.Linq;
using ADDGen;
using ChestGEN;
using Xunit;

namespace Tests
{
    public class FenetreTests
    {
        /// <summary>
        /// Callers wrap the returned window in using, so it is disposed at the end of each test.
        /// </summary>
        internal static Form1 Fenetre()
        {
            Form1 f = new Form1();
            f.Show();
            return f;
        }

        internal static string[] Lignes(Form1 f)
        {
            return f.lstCoffre.Items.Cast<string>().ToArray();
        }

        internal static long Nombre(string texte)
        {
            // Worked example: "Total : 3100" yields " 3100" and "Arc long +1 / 3000" yields "
            // 3000", and Convert.ToInt64 accepts the leading space; a text with neither sign is
            // parsed whole.
            return Convert.ToInt64(texte.Substring(texte.LastIndexOfAny(new[] { ':', '/' }) + 1));
        }

        static void Tire(Form1 f, int fp)
        {
            f.numFP.Value = fp;
            f.btnGenere.PerformClick();
        }

        [Fact]
        public void Generer_ajoute_les_tresors_au_coffre_et_aux_valeurs()
        {
            using (Form1 f = Fenetre())
            {
                // Two FP 5 draws, then one at 25, which must be accepted and add at least five
                // lines.
                Tire(f, 5);
                Tire(f, 5);
                int avant = Lignes(f).Length;
                Tire(f, 25);
                Assert.Equal("", f.lblMessage.Text);
                Assert.True(Lignes(f).Length >= avant + 5);
                long total = Nombre(f.lblTotal.Text);
                // The sum over every list line must equal lblTotal, and so must the three header
                // lines plus the seven category labels.
                Assert.Equal(total, Lignes(f).Sum(l => Nombre(l)));
                Assert.Equal(total, Lignes(f).Take(3).Sum(l => Nombre(l)) + new[] { f.lblArmes, f.lblArmures, f.lblPotions,
                    f.lblBaguettes, f.lblAnneaux, f.lblMerveil, f.lblDivers }.Sum(l => Nombre(l.Text)));
            }
        }

        [Fact]
        public void Generer_un_FP_refuse_le_dit_et_garde_le_coffre()
        {
            using (Form1 f = Fenetre())
            {
                // A valid draw first fills the list; FP 0 and 26 must then be refused, with the FP
                // in the message and the list unchanged.
                Tire(f, 3);
                string[] avant = Lignes(f);
                foreach (int fp in new[] { 0, 26 })
                {
                    Tire(f, fp);
                    Assert.Contains(fp.ToString(), f.lblMessage.Text);
                    Assert.Equal(avant, Lignes(f));
                }
            }
        }

        [Fact]
        public void Generer_limite_retire_jusqu_a_un_tresor_accepte()
        {
            using (Form1 f = Fenetre())
            {
                // With the limit on at 50, an FP 10 draw must still end accepted, with an empty
                // message and a positive total.
                f.chkLimite.Checked = true;
                f.numLimite.Value = 50;
                Tire(f, 10);
                Assert.Equal("", f.lblMessage.Text);
                Assert.True(Nombre(f.lblTotal.Text) > 0);
            }
        }

        /// <summary>
        /// Fills the form's own chest directly, then clicks Trier so the list shows the items
        /// sorted by type, then name.
        /// </summary>
        static Form1 Remplie()
        {
            Form1 f = Fenetre();
            f.coffre.or = 100;
            f.coffre.armes.Add(new ITEM("Épée longue +1", 1000, "armes"));
            f.coffre.armes.Add(new ITEM("Arc long +1", 3000, "arcs"));
            f.coffre.armes.Add(new ITEM("Dague +1", 2000, "armes"));
            f.btnTrier.PerformClick();
            return f;
        }

        [Fact]
        public void Trier_par_nom_puis_par_prix()
        {
            using (Form1 f = Remplie())
            {
                // Skip(3) drops the gold, gems and art lines.
                Assert.Equal(new[] { "Arc long +1 / 3000", "Dague +1 / 2000", "Épée longue +1 / 1000" }, Lignes(f).Skip(3));
                f.btnTrierTunes.PerformClick();
                Assert.Equal(new[] { "Arc long +1 / 3000", "Épée longue +1 / 1000", "Dague +1 / 2000" }, Lignes(f).Skip(3));
            }
        }

        [Fact]
        public void Marchand_applique_son_ratio_a_la_liste_et_aux_valeurs()
        {
            using (Form1 f = Remplie())
            {
                // Setting the ratio and checking the box is enough for the list and labels to
                // refresh: list prices halve, lblArmes shows (1000+3000+2000)/2 = 3000, and the
                // total shows 100 + 3000 = 3100.
                f.numRatio.Value = 50;
                f.chkMarchand.Checked = true;
                Assert.Equal(new[] { "Or : 100", "Gemmes : 0", "Objets d'art : 0", "Arc long +1 / 1500", "Dague +1 / 1000", "Épée longue +1 / 500" }, Lignes(f));
                Assert.Equal("Armes : 3000", f.lblArmes.Text);
                Assert.Equal("Total : 3100", f.lblTotal.Text);
            }
        }

        [Fact]
        public void Vider_le_coffre()
        {
            using (Form1 f = Remplie())
            {
                // After Vider only the three header lines remain, all at 0.
                f.btnVider.PerformClick();
                Assert.Equal(new[] { "Or : 0", "Gemmes : 0", "Objets d'art : 0" }, Lignes(f));
                Assert.Equal("Total : 0", f.lblTotal.Text);
            }
        }
    }
}
