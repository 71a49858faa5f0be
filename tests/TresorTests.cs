/*
 * Loads the TRESOR tables once into a static field that the other test classes share, then tests
 * Tresor, which fills a CHEST for a given FP with a seeded GEN. The checks cover where items land
 * by type, that FP 25 adds magic items, and that FP 0 or 26 is refused without touching the chest.
 * They also check that limited mode succeeds within a bounded number of retries, near the mean
 * read from the embedded Valmoyenne.csv.
 */
using System;
using System.Collections;
using System.IO;
using ADDGen;
using Xunit;

// Les fenêtres dessinent par GDI+ (libgdiplus), qui ne supporte pas deux fenêtres créées en même temps
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public class TresorTests
    {
        /// <summary>
        /// Initialized the first time TresorTests is used, so classes reading TresorTests.tresor
        /// trigger the load just once.
        /// </summary>
        internal static readonly TRESOR tresor = Charge();

        static TRESOR Charge()
        {
            TRESOR t = new TRESOR();
            t.charge();
            return t;
        }

        [Theory]
        [InlineData(1)]
        [InlineData(10)]
        [InlineData(20)]
        public void Tresor_remplit_le_coffre_depuis_les_tables(int fp)
        {
            CHEST coffre = new CHEST();
            GEN gen = new GEN(fp);
            // 300 accepted draws into one chest must give positive gold, gems and art, and each
            // list may hold only its allowed types with a positive price and a name.
            for (int i = 0; i < 300; i++)
                Assert.True(tresor.Tresor(fp, ref coffre, gen, false, 0));

            Assert.True(coffre.or > 0 && coffre.gemmes > 0 && coffre.objart > 0);
            int nb = 0;
            nb += Verifie(coffre.armes, "armes", "arcs");
            nb += Verifie(coffre.armures, "armures", "boucliers");
            nb += Verifie(coffre.potions, "potions", "parchemins");
            nb += Verifie(coffre.baguettes, "baguettes", "batons", "sceptres");
            nb += Verifie(coffre.anneaux, "anneaux");
            nb += Verifie(coffre.merveil, "objets");
            nb += Verifie(coffre.divers, "alchimie", "armement", "outils");
            Assert.True(nb > 0);
        }

        /// <summary>
        /// Returns the list's count so the caller can require at least one item over all lists.
        /// </summary>
        static int Verifie(ArrayList liste, params string[] types)
        {
            foreach (ITEM item in liste)
            {
                Assert.Contains(item.type, types);
                Assert.True(item.prix > 0 && item.nom.Length > 0);
            }
            return liste.Count;
        }

        [Fact]
        public void Tresor_au_dessus_de_20_ajoute_les_objets_puissants()
        {
            GEN gen = new GEN(4);
            // Every fresh chest at FP 25 must get at least five items across the six magic lists;
            // divers is not counted.
            for (int i = 0; i < 50; i++)
            {
                CHEST coffre = new CHEST();
                Assert.True(tresor.Tresor(25, ref coffre, gen, false, 0));
                Assert.True(coffre.armes.Count + coffre.armures.Count + coffre.potions.Count + coffre.baguettes.Count
                    + coffre.anneaux.Count + coffre.merveil.Count >= 5);
            }
        }

        [Theory]
        [InlineData(0)]
        [InlineData(26)]
        public void Tresor_refuse_un_niveau_hors_des_tables(int fp)
        {
            CHEST coffre = new CHEST();
            coffre.or = 7;
            // The chest starts with 7 gold; a refused FP returns false and leaves that value and
            // the divers list as they were.
            Assert.False(tresor.Tresor(fp, ref coffre, new GEN(1), false, 0));
            Assert.Equal(7, coffre.Valeur(false, 100));
            Assert.Empty(coffre.divers);
        }

        [Fact]
        public void Tresor_limite_reste_autour_de_la_valeur_moyenne()
        {
            Stream strm = typeof(TRESOR).Assembly.GetManifestResourceStream("ADDGen.Fichiers.Valmoyenne.csv");
            string[] lignes = new StreamReader(strm).ReadToEnd().Split('\n');
            // Takes the second field of the line at index 25 of the embedded resource as the
            // reference mean for FP 25.
            int moyenne = Convert.ToInt32(lignes[25].Split(',')[1]);

            CHEST coffre = new CHEST();
            GEN gen = new GEN(5);
            // In limited mode at 50, every refused draw must leave the chest empty, and one must
            // succeed within 300 tries; the final value then lies between half and double the
            // mean, for a mean of 1000 between 500 and 2000.
            for (int essais = 0; !tresor.Tresor(25, ref coffre, gen, true, 50); essais++)
            {
                Assert.Equal(0, coffre.Valeur(false, 100));
                Assert.True(essais < 300);
            }
            Assert.InRange(coffre.Valeur(false, 100), moyenne / 2, moyenne * 2);
        }
    }
}
