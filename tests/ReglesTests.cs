/*
 * Tests the table-driven rules under the window: dice strings, threshold lookup in the magic item
 * table, armour and weapon generation, catalogue listings, descriptions and draws by genre. Most
 * tests seed GEN with a fixed number and loop hundreds or thousands of times. They collect which
 * cases occur and check rules on every generated name, type and price. The TRESOR comes from
 * TresorTests, while ARME and BOUCLIERARMURE are loaded on their own with charge() before genere.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ADDGen;
using Xunit;

namespace Tests
{
    public class ReglesTests
    {
        static readonly TRESOR tresor = TresorTests.tresor;

        [Fact]
        public void Decoupe_tire_les_quantites_des_tables()
        {
            // A plain number comes back unchanged, "0" giving 0; dice forms are range-checked, for
            // example 2d4*10 must land in 20..80 in steps of 10 and 1d8+2 in 3..10.
            GEN gen = new GEN(1);
            Assert.Equal(0, gen.decoupe("0"));
            Assert.Equal(12, gen.decoupe("12"));
            SortedSet<int> vus = new SortedSet<int>();
            for (int i = 0; i < 500; i++)
            {
                vus.Add(gen.decoupe("1d6"));
                int m = gen.decoupe("2d4*10");
                Assert.True(m >= 20 && m <= 80 && m % 10 == 0);
                Assert.InRange(gen.decoupe("1d8+2"), 3, 10);
            }
            // 500 rolls of 1d6 must have hit all six faces.
            Assert.Equal(new[] { 1, 2, 3, 4, 5, 6 }, vus);
        }

        [Fact]
        public void Seuil_saute_les_zeros_et_prend_la_premiere_ligne_atteinte()
        {
            // Objets_magiques.csv, colonne faible : potions jusqu'à 44, anneaux 46, sceptres 0, parchemins 81
            Dictionary<int, string> tirage = new Dictionary<int, string>();
            // Each seed's first d100 roll becomes the key, paired with the type drawn by a fresh
            // GEN of the same seed, which the test relies on using that same roll first; later
            // seeds with the same roll overwrite the entry.
            for (int graine = 0; graine < 3000; graine++)
                tirage[new GEN(graine).GenD(100)] = tresor.objetmagique.type(0, new GEN(graine));
            // Rolls 44, 45, 46 and 47 show the first row whose threshold is reached: 44 gives
            // potions, 45 and 46 give anneaux, 47 gives parchemins, and the zero-threshold
            // sceptres row is never chosen.
            Assert.Equal("potions", tirage[44]);
            Assert.Equal("anneaux", tirage[45]);
            Assert.Equal("anneaux", tirage[46]);
            Assert.Equal("parchemins", tirage[47]);
            Assert.DoesNotContain("sceptres", tirage.Values);
        }

        [Fact]
        public void Armures_speciales_et_proprietes_relancees()
        {
            BOUCLIERARMURE armure = new BOUCLIERARMURE();
            armure.charge();
            GEN gen = new GEN(2);
            HashSet<string> vus = new HashSet<string>();
            for (int i = 0; i < 3000; i++)
            {
                int[] prix = new int[1];
                string type = "";
                // i % 2 alternates the second argument between 0 and 1; type comes back by ref as
                // armures or boucliers.
                string nom = armure.genere(prix, i % 2, 10, gen, ref type);
                // Names starting "¤ " are special items; every other name ends in +1 to +4,
                // optionally followed by bracketed properties.
                if (nom.StartsWith("¤ "))
                    vus.Add("special " + type);
                else
                {
                    Assert.Matches(@" \+[1-4]( (\[[^]]+\])+)?$", nom);
                    if (nom.Contains("[")) vus.Add("propriete " + type);
                    // A plain +1 piece must cost between 1153 and 2650.
                    if (nom.EndsWith(" +1")) Assert.InRange(prix[0], 1153, 2650);
                }
                Assert.False(nom.Contains("[Glissante]") && nom.Contains("[Glissante améliorée]"));
            }
            // Over 3000 draws both the special and the property cases must occur for armour and
            // for shields.
            Assert.Equal(new[] { "propriete armures", "propriete boucliers", "special armures", "special boucliers" }, vus.OrderBy(s => s));
        }

        [Fact]
        public void Armes_speciales_distance_et_proprietes_compatibles()
        {
            ARME arme = new ARME();
            arme.charge();
            // The special items listed under "arcs" form the set used to check that a special's
            // returned type is arcs exactly when its name belongs to that set.
            HashSet<string> distance = new HashSet<string>(arme.armespecial.get_items("arcs", "¤ ", 1).Select(it => it.nom));
            GEN gen = new GEN(3);
            HashSet<string> vus = new HashSet<string>();
            for (int i = 0; i < 3000; i++)
            {
                int[] prix = new int[1];
                string type = "armes";
                string nom = arme.genere(prix, i % 3, 10, gen, ref type);
                if (nom.StartsWith("¤ "))
                {
                    Assert.Equal(distance.Contains(nom) ? "arcs" : "armes", type);
                    vus.Add("special " + type);
                    continue;
                }
                // An ordinary weapon is typed arcs only when its name starts with Arc or Arbalète.
                Assert.Equal(nom.StartsWith("Arc") || nom.StartsWith("Arbalète") ? "arcs" : "armes", type);
                if (nom.Contains("[")) vus.Add("propriete " + type);
                // Sainte and Impie never appear together, the listed blunt weapons never get
                // Acérée, and Vorpale appears only on the listed blade prefixes.
                Assert.False(nom.Contains("[Sainte]") && nom.Contains("[Impie]"));
                if (new[] { "Masse", "Fléau", "Morgenstern", "Marteau" }.Any(nom.StartsWith))
                    Assert.DoesNotContain("[Acérée]", nom);
                if (!new[] { "Grande hache", "Épée longue", "Épée à", "Épée b", "Cimeterre", "Hache", "Faux" }.Any(nom.StartsWith))
                    Assert.DoesNotContain("[Vorpale]", nom);
            }
            Assert.Equal(new[] { "propriete arcs", "propriete armes", "special arcs", "special armes" }, vus.OrderBy(s => s));
        }

        [Fact]
        public void Get_ITEM_liste_chaque_categorie()
        {
            // Each row holds a catalogue key, the ITEM type expected for it and the prefix every
            // name must start with; special keys share their base type.
            string[,] cles = {
                { "boucliers", "boucliers", "Bouclier [" }, { "armures", "armures", "Armure [" },
                { "armes", "armes", "Contact [" }, { "arcs", "arcs", "Distance [" },
                { "boucliersspeciales", "boucliers", "¤ " }, { "armuresspeciales", "armures", "¤ " },
                { "armesspeciales", "armes", "¤ " }, { "arcsspeciales", "arcs", "¤ " },
                { "potions", "potions", "Potion de " }, { "anneaux", "anneaux", "Anneau de " },
                { "baguettes", "baguettes", "Baguette de " }, { "batons", "batons", "Baton de " },
                { "sceptres", "sceptres", "Sceptre de " }, { "objets", "objets", "" } };
            for (int i = 0; i < cles.GetLength(0); i++)
            {
                ITEM[] items = tresor.get_Item_MAGIQUE(cles[i, 0]);
                Assert.NotEmpty(items);
                foreach (ITEM item in items)
                {
                    Assert.Equal(cles[i, 1], item.type);
                    Assert.StartsWith(cles[i, 2], item.nom);
                    Assert.DoesNotContain("Relancer", item.nom);
                }
            }
            // Special weapons and special bows must not share a name, and an unknown key returns
            // null rather than an empty array.
            Assert.Empty(tresor.get_Item_MAGIQUE("armesspeciales").Select(it => it.nom)
                .Intersect(tresor.get_Item_MAGIQUE("arcsspeciales").Select(it => it.nom)));
            Assert.Null(tresor.get_Item_MAGIQUE("inconnu"));
        }

        [Fact]
        public void Get_description_trouve_les_lignes_nommees()
        {
            ITEM[] proprietes = tresor.get_Item_MAGIQUE("armures");
            string a = tresor.objetmagique.get_description("armures", proprietes[0].nom);
            string b = tresor.objetmagique.get_description("armures", proprietes[1].nom);
            Assert.NotEqual("", a);
            // Substring(7) strips the seven-character "Armure " prefix and keeps the bracketed
            // property, so a name carrying both properties must get the two descriptions joined in
            // order.
            Assert.Equal(a + b, tresor.objetmagique.get_description("armures", "Harnois +2 [" + proprietes[0].nom.Substring(7) + proprietes[1].nom.Substring(7)));

            ITEM[] objets = tresor.get_Item_MAGIQUE("objets");
            string o = tresor.objetmagique.get_description("objets", objets[1].nom);
            Assert.NotEqual("", o);
            Assert.NotEqual(o, tresor.objetmagique.get_description("objets", objets[2].nom));
            // An unknown object gets an empty description, and a special bow is found under the
            // "armes_speciales" table.
            Assert.Equal("", tresor.objetmagique.get_description("objets", "Inconnu"));
            Assert.NotEqual("", tresor.objetmagique.get_description("armes_speciales", tresor.get_Item_MAGIQUE("arcsspeciales")[0].nom));
        }

        [Fact]
        public void Genere_avecnom_donne_le_genre_demande()
        {
            // Each genre is drawn at power levels 0 to 2; the name must start with the listed
            // prefix, be longer than it, and carry a positive price.
            string[,] genres = {
                { "boucliers", "" }, { "armures", "" }, { "potions", "Potion de " }, { "parchemins", "Parchemin de " },
                { "armes", "" }, { "anneaux", "Anneau de " }, { "baguettes", "Baguette de " }, { "batons", "Baton de " },
                { "sceptres", "Sceptre de " }, { "objets", "" } };
            HashSet<string> boucliers = new HashSet<string>(tresor.get_Item_MAGIQUE("boucliersspeciales").Select(it => it.nom));
            GEN gen = new GEN(6);
            for (int i = 0; i < genres.GetLength(0); i++)
                for (int puis = 0; puis < 3; puis++)
                {
                    int[] prix = new int[1];
                    string nom = tresor.objetmagique.genere_avecnom(genres[i, 0], prix, puis, new[] { 10, 10, 10 }, gen);
                    Assert.StartsWith(genres[i, 1], nom);
                    Assert.True(nom.Length > genres[i, 1].Length && prix[0] > 0);
                }
            for (int i = 0; i < 200; i++)
            {
                string nom = tresor.objetmagique.genere_avecnom("boucliers", new int[1], 0, new[] { 10, 10, 10 }, gen);
                // A drawn shield is either a listed special shield or a name starting with one of
                // the four base shields; an unknown genre returns "".
                Assert.True(boucliers.Contains(nom) || new[] { "Targe", "Écu", "Grand bouclier", "Pavois" }.Any(nom.StartsWith), nom);
            }
            Assert.Equal("", tresor.objetmagique.genere_avecnom("inconnu", new int[1], 0, new[] { 10, 10, 10 }, gen));
        }
    }
}
