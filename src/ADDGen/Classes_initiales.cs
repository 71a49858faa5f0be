/*
 * Random treasure generation from CSV tables embedded in the assembly. Each table class loads rows
 * from a resource named after the assembly plus ".Fichiers." and a file name. It then draws a row
 * by rolling through GEN and taking the first row whose cumulative threshold, in the chosen power
 * column, is at least the roll. OBJETMAGIQUE picks a category and hands off to potion-like tables,
 * scrolls, BOUCLIERARMURE or ARME; the last two draw a base item, a general bonus and a set of
 * PROPRIETE rows filtered by conflicts and a maximum total, and write a price into a one-element
 * array. charge must run before any genere or listing call, since every table starts with no rows.
 * ITEM and its comparers back item listings sorted by name, type or price.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.IO;
using System.Text;
using CSV;

namespace ADDGen
{
    /// <summary>
    /// Table of properties for one kind of armour, shield or weapon, held as parallel arrays of up
    /// to 500 rows; the row index returned by genere is what callers store and later use to look up
    /// nom.
    /// </summary>
    public class PROPRIETE     // Une propriété peut être: d'armure, bouclier, arme, arc
    {
        /// <summary>
        /// Cumulative draw thresholds, one set per power column 0 to 2; a 0 marks a row that cannot
        /// be drawn at that power.
        /// </summary>
        private int[,] puissance = new int[3, 500];
        public string[] nom = new string[500];
        /// <summary>
        /// Value copied into the caller's alt slot by genere; BOUCLIERARMURE and ARME add it to the
        /// total checked against maxalt, and get_items lists it as the price.
        /// </summary>
        private int[] bonus = new int[500];
        /// <summary>
        /// In generation, type1 and type2 values are compared with the two spec values of the base
        /// item, and type3 values with the row indices of properties already chosen.
        /// </summary>
        private int[,] type1 = new int[3, 500];       // type1, 2 et 3 sont les matériaux de l'objet. Ils définisent son prix
        private int[,] type2 = new int[3, 500];       // en argent. Le dernier type peut indiquer un bonus de caractéristique
        private int[,] type3 = new int[3, 500];       // ou d'autre choses, voir la doc.
        public string[] description = new string[500];
        /// <summary>
        /// Count of rows read by the last charge call; the last row (nb - 1) is treated specially
        /// in both generation and listing.
        /// </summary>
        public int nb;           // nb d'élément dans le tableau

        // ------------------------------------------------------------------------
        public void charge(string nomfic)
        {
            // The stream comes from the executing assembly, so the CSV must be embedded under the
            // Fichiers folder; code page 28591 is ISO-8859-1, which decodes accented names.
            System.Reflection.Assembly MyAssembly = System.Reflection.Assembly.GetExecutingAssembly();
            Stream myStream = MyAssembly.GetManifestResourceStream(MyAssembly.GetName().Name + ".Fichiers." + nomfic);
            CSVReader csvreader = new CSVReader(myStream, Encoding.GetEncoding(28591));

            // Reloading restarts at row 0 but leaves rows beyond the new count untouched. Column
            // order is name, three thresholds, bonus, then the type3, type1 and type2 triples
            // (type3 first in the file), then an optional description.
            nb = 0;
            System.String[] CSVline;
            while ((CSVline = csvreader.GetCSVLine()) != null)
            {
                int i = 0;
                nom[nb] = CSVline[i++];
                puissance[0, nb] = Convert.ToInt32(CSVline[i++]);
                puissance[1, nb] = Convert.ToInt32(CSVline[i++]);
                puissance[2, nb] = Convert.ToInt32(CSVline[i++]);
                bonus[nb] = Convert.ToInt32(CSVline[i++]);
                type3[0, nb] = Convert.ToInt32(CSVline[i++]);
                type3[1, nb] = Convert.ToInt32(CSVline[i++]);
                type3[2, nb] = Convert.ToInt32(CSVline[i++]);
                type1[0, nb] = Convert.ToInt32(CSVline[i++]);
                type1[1, nb] = Convert.ToInt32(CSVline[i++]);
                type1[2, nb] = Convert.ToInt32(CSVline[i++]);
                type2[0, nb] = Convert.ToInt32(CSVline[i++]);
                type2[1, nb] = Convert.ToInt32(CSVline[i++]);
                type2[2, nb] = Convert.ToInt32(CSVline[i++]);
                // The description column is optional: a row with exactly 14 fields gets an empty
                // description.
                if (CSVline.Length>=(i+1))
                  description[nb] = CSVline[i++];
                else description[nb]="";
                nb++;
            }

            csvreader.Dispose();
        }

        /// <summary>
        /// Draws one property for power column puis, copies its bonus and three type triples into
        /// element 0 of the caller's arrays, and returns the drawn row index.
        /// </summary>
        public int genere(int[] _bonus, int[] _type1, int[] _type2, int[] _type3, int puis, GEN gen)    // génère une propriété
        {
            int r = 0;   // Numéro du bonus
            int r1 = gen.GenD(100);
            // The first row whose threshold is nonzero and not below the roll wins. Example:
            // thresholds 0, 40, 75, 100 with a roll of 52 skip row 0 (zero) and row 1 (40 < 52)
            // and stop at row 2. The table needs a drawable row at or above the highest possible
            // roll.
            for (r = 0; (puissance[puis, r] == 0) || (r1 > puissance[puis, r]); r++) ;
                // Recherche du bonus
            _bonus[0] = bonus[r];
            _type1[0] = type1[0, r];
            _type1[1] = type1[1, r];
            _type1[2] = type1[2, r];
            _type2[0] = type2[0, r];
            _type2[1] = type2[1, r];
            _type2[2] = type2[2, r];
            _type3[0] = type3[0, r];
            _type3[1] = type3[1, r];
            _type3[2] = type3[2, r];

            return r;
        }

        /// <summary>
        /// Same draw, but writes into row idx of two-dimensional arrays so a caller keeps one slot
        /// per property; the bonus lands in column 0 of _bonus, which callers name alt.
        /// </summary>
        public int genere(int[,] _bonus, int[,] _type1, int[,] _type2, int[,] _type3, int puis, GEN gen, int idx)    // comme au dessus mais avec alt
        {
            int r = 0;   // Numéro du bonus
            int r1 = gen.GenD(100);
            for (r = 0; (puissance[puis, r] == 0) || (r1 > puissance[puis, r]); r++) ;
            _bonus[idx, 0] = bonus[r];
            _type1[idx, 0] = type1[0, r];
            _type1[idx, 1] = type1[1, r];
            _type1[idx, 2] = type1[2, r];
            _type2[idx, 0] = type2[0, r];
            _type2[idx, 1] = type2[1, r];
            _type2[idx, 2] = type2[2, r];
            _type3[idx, 0] = type3[0, r];
            _type3[idx, 1] = type3[1, r];
            _type3[idx, 2] = type3[2, r];

            return r;
        }


        /// <summary>
        /// Collects the description of every row whose name, wrapped in c1 and c2, occurs anywhere
        /// in nom_item, each followed by two carriage returns; no match gives an empty string.
        /// Example: with "[" and "]", a label ending in "[Feu]" picks up the row named Feu.
        /// </summary>
        public string get_description(string nom_item, string c1, string c2)
        {
            string str = "";
            for (int i = 0; i < nb; i++)
            {
                if (nom_item.IndexOf(c1 + nom[i] + c2) >= 0)
                {
                    str = str + description[i] + '\r' +'\r';
                }

            }
            return str;
        }
        /// <summary>
        /// Lists the first nb - 1 rows as ITEMs labelled racine plus the bracketed name and priced
        /// by bonus; the last row is left out, just as generation never keeps it.
        /// </summary>
        public ITEM[] get_items(string _type, string racine)
        {
            ADDGen.ITEM[] nouveau = new ITEM[nb-1];
            for (int i = 0; i < nb-1; i++)
            {
                nouveau[i] = new ITEM(racine + "[" + nom[i] + "]", bonus[i], _type);
            }
            return nouveau;
        }

    }



    /// <summary>
    /// Generates a magic shield or armour. A threshold table decides between a special item, extra
    /// property draws and the general bonus; then a base item and compatible properties are drawn
    /// from the shield or armour tables.
    /// </summary>
    public class BOUCLIERARMURE
    {
        /// <summary>
        /// Per-power cumulative thresholds of the first table; typearmure selects shield (0) or
        /// armour (1) for each row.
        /// </summary>
        private int[,] puissance = new int[3, 500];
        private int nb; // nb d'éléments dans le tableau
        /// <summary>
        /// Outcome code: -1 asks for a special item, -2 adds one property to draw, and a positive
        /// value is the general enchantment bonus; any other value makes genere roll again.
        /// </summary>
        private int[] bonus = new int[500];
        private int[] typearmure = new int[500];

        /// <summary>
        /// proprietesA serves armour and proprietesB shields, both here and in OBJETMAGIQUE
        /// listings.
        /// </summary>
        public PROPRIETE proprietesA = new PROPRIETE();
        public PROPRIETE proprietesB = new PROPRIETE();

        TABLE3 boucliers = new TABLE3();
        TABLE3 armures = new TABLE3();
        /// <summary>
        /// Special shields and armours, reached only when the first roll of genere hits a -1 row.
        /// </summary>
        public POTION bouclierspecial = new POTION();
        public POTION armurespecial = new POTION();


        /// <summary>
        /// Reads the first table: three thresholds, typearmure, then bonus, for each row.
        /// </summary>
        public void charge(string nomfic) // chargement du fichier CSV
        {
            System.Reflection.Assembly MyAssembly = System.Reflection.Assembly.GetExecutingAssembly();
            Stream myStream = MyAssembly.GetManifestResourceStream(MyAssembly.GetName().Name + ".Fichiers." + nomfic);
            CSVReader csvreader = new CSVReader(myStream, Encoding.GetEncoding(28591));

            nb = 0;
            System.String[] CSVline;
            while ((CSVline = csvreader.GetCSVLine()) != null)
            {
                int i = 0;
                puissance[0, nb] = Convert.ToInt32(CSVline[i++]);
                puissance[1, nb] = Convert.ToInt32(CSVline[i++]);
                puissance[2, nb] = Convert.ToInt32(CSVline[i++]);
                typearmure[nb] = Convert.ToInt32(CSVline[i++]);
                bonus[nb] = Convert.ToInt32(CSVline[i++]);
                nb++;
            }

            csvreader.Dispose();
        }


        /// <summary>
        /// Must run before genere; loads every table this class draws from.
        /// </summary>
        public void charge()
        {
            charge("ArmBou_table1.csv");                // Table qui donne le nb de propriétés en fonction de la puissance
            proprietesA.charge("ArmBou_proparmure.csv");  // Charge la table des propriété d'armure
            proprietesB.charge("ArmBou_propbouclier.csv");// Charge la table des propriété de boucliers
            boucliers.charge("ArmBou_boucliers.csv");   // Charge la table des boucliers
            armures.charge("ArmBou_armures.csv");       // Charge la table des armures
            bouclierspecial.charge("ArmBou_bouclierspecial.csv");   // Charge la table des boucliers spéciaux
            armurespecial.charge("ArmBou_armurespecial.csv");       // Charge la table des armures spéciales
        }

        /// <summary>
        /// Returns the item label, writes the price into _prix[0] and sets typeA to boucliers or
        /// armures; maxalt caps the sum of the general bonus and the property values below 100.
        /// </summary>
        public string genere(int[] _prix, int puis, int maxalt, GEN gen, ref string typeA)           // Génère le bouclier ou l'armure
        {
            int i;
            int r1;

            i = 0;
            r1 = gen.GenD(100);

            int tot = 0;
            int tot_alt = 0;
            int regle_5 = 0;
            int bonus_general = 0;
            int bonus_armbouc = 0;           // 0 = bouclier; 1 = armure
            // Each pass rolls the first table. Setting cnt to -1 lets the increment bring it to 0,
            // which ends the loop, so only a positive bonus ends it. A -1 row returns only on the
            // first pass and only when typearmure is 0 or 1; any other result rolls again.
            for (int cnt = 1; cnt != 0; cnt++)  // On teste si le bonus est le objets spéciaux
            {
                r1 = gen.GenD(100);
                for (i = 0; ((puissance[puis, i] == 0) || (r1 > puissance[puis, i])); i++) ;

                if (bonus[i] == -1 && cnt == 1)   // On veut une armure ou un bouclier spécial
                {
                    if (typearmure[i] == 0)  // C'est un bouclier spécial
                    {
                        typeA = "boucliers";
                        return "¤ " + bouclierspecial.genere(_prix, puis, gen);
                    }
                    if (typearmure[i] == 1)  // C'est un armure spéciale
                    {
                        typeA = "armures";
                        return "¤ " + armurespecial.genere(_prix, puis, gen);
                    }
                }
                else if (bonus[i] == -2) // bonus merveilleux
                {
                    // With gen.regle set, any number of -2 results count as one extra property;
                    // otherwise each adds one. Example: two -2 rows then a +1 row give regle_5 = 2
                    // without the rule and 1 with it.
                    if (gen.regle)
                        regle_5 = 1;
                    else
                        regle_5++;
                }
                else if (bonus[i] > 0)
                {
                    // The row's typearmure then decides whether a shield or an armour is built.
                    bonus_general = bonus[i];
                    bonus_armbouc = typearmure[i];
                    cnt = -1;
                }
            }

            // Récupère le nom de l'armmure
            string ret = "";
            // _specA holds the base item's two spec values; the property loop rejects any property
            // whose type1 equals _specA[0] or whose type2 equals _specA[1].
            int[] _prixB = new int[1];
            int[] _specA = new int[2];  // spécifications du bouclier/armure
            // If the bonus row had a typearmure other than 0 or 1, ret stays empty and typeA keeps
            // the value passed in.
            if (bonus_armbouc == 0)
            {
                ret = boucliers.genere(_prixB, _specA, gen);
                typeA = "boucliers";
            }
            if (bonus_armbouc == 1)
            {
                ret = armures.genere(_prixB, _specA, gen);
                typeA = "armures";
            }

            // Rechreche les propriétés de l'armure/bouclier
            int[] _prop;
            // Slots for up to 100 properties: _prop holds row indices, alt the bonus values, and
            // type1 to type3 the triples that PROPRIETE.genere copies into the same slot index.
            _prop = new int[100];          // prop contient les propriétés spéciales
            int[,] type1;
            int[,] type2;
            int[,] type3;
            int[,] alt;
            type1 = new int[100, 3]; type2 = new int[100, 3]; type3 = new int[100, 3];
            alt = new int[100, 1];
            int p = 0;
            int f = 0;

            // Draws into slot p until regle_5 properties are accepted or 4999 attempts pass; a
            // rejected draw leaves p unchanged, so the next attempt overwrites that slot. Example:
            // regle_5 = 2 with a duplicate on the second draw takes at least three attempts.
            for (int repeat = 1; repeat < 5000 && p < regle_5; repeat++)
            {
                if (bonus_armbouc == 0)
                    _prop[p] = proprietesB.genere(alt, type1, type2, type3, puis, gen, p);
                else if (bonus_armbouc == 1)
                    _prop[p] = proprietesA.genere(alt, type1, type2, type3, puis, gen, p);

                f = 1;
                // The total is the general bonus plus the alt values below 100 of every slot up to
                // the candidate; values of 100 or more go to tot_alt and do not count against
                // maxalt. Example: bonus 2 with alts 1 and 150 give tot 3 and tot_alt 150.
                tot = bonus_general;
                tot_alt = 0;
                for (int pa = 0; pa < (p + 1); pa++)     // Test altération
                {
                    if (alt[pa, 0] < 100)
                        tot += alt[pa, 0];
                    if (alt[pa, 0] >= 100)
                        tot_alt += alt[pa, 0];
                }

                if (tot > maxalt)
                    f = 0;
                // A property sharing a type1 or type2 value with the base item's spec is rejected.
                for (int e = 0; e < 3; e++)
                {
                    // teste si la propriété est similaire au matériaux du bouclier/armure
                    if (type2[p, e] == _specA[1])
                        f = 0;
                    if (type1[p, e] == _specA[0])
                        f = 0;
                }
                // Compares the candidate with each accepted property: it is rejected if it is the
                // same row, or if any of its type3 values equals that row's index.
                for (int pa = 0; pa < p; pa++)         // même propriété ?
                {
                    for (int e = 0; e < 3; e++)
                    {
                        if (type3[p, e] == _prop[pa]) // On peut pas avoir 2 fois la même propriété 
                            f = 0;

                    }
                    if (_prop[pa] == _prop[p]) // On peut pas avoir 2 fois la même propriété
                        f = 0;
                }
                // Les propriétés finales ne sont pas utilisables sur les armure/bouclier fragiles
                if (((bonus_armbouc == 0) && (_prop[p] == proprietesB.nb - 1))
                   || ((bonus_armbouc == 1) && (_prop[p] == proprietesA.nb - 1)))
                {
                    f = 0;
                    regle_5++;
                }

                if (f != 0)
                    p++;
            }


            // Totals are recomputed over accepted slots only, since the loop's last sums may
            // include a rejected candidate.
            tot = bonus_general;
            tot_alt = 0;
            for (int pa = 0; pa < p; pa++)     // Test altération
            {
                if (alt[pa, 0] < 100)
                    tot += alt[pa, 0];
                if (alt[pa, 0] >= 100)
                    tot_alt += alt[pa, 0];
            }



            // Price grows with the square of the small total, and large values are added as they
            // are. Example: base 15, bonus 2, properties of 1 and 150 give 15 + 3*3*1000 + 150 =
            // 9165.
            _prix[0] = _prixB[0] + tot * tot * 1000 + tot_alt;
            // Label is the base name, " +" and the bonus, then each accepted property name in
            // brackets, like "Name +2 [A][B]"; get_description later finds those bracketed names.
            string t = ret + " +"; t += bonus_general; if(p>0) t += " ";

            for (int pa = 0; pa < p; pa++)
            {
                if (bonus_armbouc == 0)
                {
                    t += "[" + proprietesB.nom[_prop[pa]] + "]";
                }
                else if (bonus_armbouc == 1)
                {
                    t += "[" + proprietesA.nom[_prop[pa]] + "]";
                }
            }

            return t;
        }

    }



    /// <summary>
    /// Generates a magic weapon the same way as BOUCLIERARMURE, except that the base comes from one
    /// of three weapon tables and every property value counts against maxalt.
    /// </summary>
    public class ARME
    {
        private int[,] puissance = new int[3, 500];
        private int nb; // nb d'éléments dans le tableau
        /// <summary>
        /// Same outcome codes as in BOUCLIERARMURE: -1 special weapon, -2 extra property, positive
        /// general bonus.
        /// </summary>
        private int[] bonus = new int[500];
        private int[] typearmure = new int[500];

        /// <summary>
        /// proprietesA serves melee weapons and proprietesB ranged ones, chosen by _specA[0] of the
        /// base weapon.
        /// </summary>
        public PROPRIETE proprietesA = new PROPRIETE();
        public PROPRIETE proprietesB = new PROPRIETE();

        TABLE3 contact = new TABLE3();
        TABLE3 contactspe = new TABLE3();
        TABLE3 distance = new TABLE3();
        /// <summary>
        /// Special weapons, reached only when the first roll hits a -1 row.
        /// </summary>
        public POTION armespecial = new POTION();


        public void charge(string nomfic) // chargement du fichier CSV
        {
            System.Reflection.Assembly MyAssembly = System.Reflection.Assembly.GetExecutingAssembly();
            Stream myStream = MyAssembly.GetManifestResourceStream(MyAssembly.GetName().Name + ".Fichiers." + nomfic);
            CSVReader csvreader = new CSVReader(myStream, Encoding.GetEncoding(28591));

            nb = 0;
            System.String[] CSVline;
            while ((CSVline = csvreader.GetCSVLine()) != null)
            {
                int i = 0;
                puissance[0, nb] = Convert.ToInt32(CSVline[i++]);
                puissance[1, nb] = Convert.ToInt32(CSVline[i++]);
                puissance[2, nb] = Convert.ToInt32(CSVline[i++]);
                typearmure[nb] = Convert.ToInt32(CSVline[i++]);
                bonus[nb] = Convert.ToInt32(CSVline[i++]);
                nb++;
            }

            csvreader.Dispose();
        }
        /// <summary>
        /// Must run before genere; loads the outcome table, both property tables, the three base
        /// weapon tables and the special weapon table.
        /// </summary>
        public void charge()
        {
            charge("Arme_table1.1.csv");                // Table qui donne le nb de propriétés en fonction de la puissance
            proprietesA.charge("Arme_propcontact.csv");  // Charge la table des propriétés des armes de contact
            proprietesB.charge("Arme_propdistance.csv");// Charge la table des propriétés des armes à distance
            contact.charge("Arme_contact.csv");   // Charge la table des armes de contact
            contactspe.charge("Arme_contactspecial.csv");       // Charge la table des armes de contact spéciales
            distance.charge("Arme_distance.csv");
            armespecial.charge("Arme_speciale.csv");   // Charge la table des armes spéciales

        }

        /// <summary>
        /// Returns the label, writes the price into _prix[0] and sets typeA to armes or arcs.
        /// </summary>
        public string genere(int[] _prix, int puis, int maxalt, GEN gen, ref string typeA)           // Génère l'arme
        {
            int i;
            int r1;

            i = 0;
            r1 = gen.GenD(100);
            int tot = 0;
            int regle_5 = 0;
            int bonus_general = 0;
            // Same loop as in BOUCLIERARMURE: only a positive bonus row ends it, and a -1 row
            // returns a special weapon only on the first pass.
            for (int cnt = 1; cnt != 0; cnt++)  // On teste si le bonus est le objets spéciaux
            {
                r1 = gen.GenD(100);
                for (i = 0; ((puissance[puis, i] == 0) || (r1 > puissance[puis, i])); i++) ;
                if (bonus[i] == -1 && cnt == 1)   // On veut une arme spéciale
                {
                    int tmp;
                    tmp = 0;
                    // armespecial sets tmp; with 1 the result counts as a bow (arcs), otherwise
                    // typeA keeps the caller's value.
                    string _name = "¤ " + armespecial.genere(_prix, puis, gen, ref tmp);
                    if (tmp == 1)
                    {
                        typeA = "arcs";
                    }
                    return _name;
                }
                else if (bonus[i] == -2) // bonus merveilleux
                {
                    if (gen.regle)
                        regle_5 = 1;
                    else
                        regle_5++;
                }
                else if (bonus[i] > 0)
                {
                    bonus_general = bonus[i];
                    cnt = -1;
                }
            }

            // Récupère le nom de l'arme
            string ret = "";
            int[] _prixA = new int[1];
            int[] _specA = new int[2];  // spécifications de l'arme
            // Base table roll: up to 70 gives contact, 71 to 80 contactspe, and 81 to 100
            // distance. A roll above 100 leaves ret empty and _specA at zero.
            r1 = gen.GenD(100);
            if (r1 <= 70)
            {
                ret = contact.genere(_prixA, _specA, gen);
            }
            else if (r1 <= 80)
            {
                ret = contactspe.genere(_prixA, _specA, gen);
            }
            else if (r1 <= 100)
            {
                ret = distance.genere(_prixA, _specA, gen);
            }


            // Rechreche les propriétés de l'arme
            int[] _prop;
            _prop = new int[100];          // prop contient les propriétés spéciales
            int[,] type1;
            int[,] type2;
            int[,] type3;
            int[,] alt;
            type1 = new int[100, 3]; type2 = new int[100, 3]; type3 = new int[100, 3];
            alt = new int[100, 1];
            int p = 0;
            int f = 0;




            // _specA[0] doubles as the ranged flag: 0 means melee (armes) and any other value
            // ranged (arcs); it also picks the property table below.
            if (_specA[0] == 0)
                typeA = "armes";
            else
                typeA = "arcs";
                
            // Same acceptance loop as for armour, except every alt value counts toward tot, with
            // no split at 100.
            for (int repeat = 1; repeat < 5000 && p < regle_5; repeat++)
            {
                if (_specA[0] == 0)         // Si c'est une arme de contact
                    _prop[p] = proprietesA.genere(alt, type1, type2, type3, puis, gen, p);
                else if (_specA[0] >= 1)
                    _prop[p] = proprietesB.genere(alt, type1, type2, type3, puis, gen, p);

                f = 1;


                // Test altération
                tot = bonus_general;
                for (int pa = 0; pa < (p + 1); pa++)    
                    tot += alt[pa, 0];

                if (tot > maxalt)
                    f = 0;


                for (int pa = 0; pa < 3; pa++)
                {
                    if (type2[p, pa] == _specA[1] || type1[p, pa] == _specA[0])    // teste si la propriété est similaire au matériaux de l'arme
                        f = 0;
                }

                for (int pa = 0; pa < p; pa++)         // même propriété ?
                {
                    for (int e = 0; e < 3; e++)
                    {
                        if (type3[p, e] == _prop[pa]) // On peut pas avoir 2 fois la même propriété 
                            f = 0;
                    }
                    if (_prop[pa] == _prop[p]) // On peut pas avoir 2 fois la même propriété
                        f = 0;
                }

                // As for armour, the last row of the property table is rejected and adds one more
                // property to draw.
                if ((_specA[0] == 0) && (_prop[p] == proprietesA.nb - 1)
                 || ((_specA[0] >= 1) && (_prop[p] == proprietesB.nb - 1)))
                {
                    f = 0;
                    regle_5++;
                }

                if (f != 0)
                    p++;
            }

            tot = bonus_general;
            for (int pa = 0; pa < p; pa++)     // Test altération
            {
                tot += alt[pa, 0];
            }

            // Example: base 30, bonus 1 and one property of 2 give 30 + 3*3*2000 = 18030.
            _prix[0] = _prixA[0] + tot * tot * 2000;

            string t = ret + " +";
            t += bonus_general; 
            if(p>0) t += " ";

            for (int pa = 0; pa < p; pa++)
            {
                if (_specA[0] == 0)
                {
                    t += "[" + proprietesA.nom[_prop[pa]] + "]";
                }
                else if (_specA[0] >= 1)
                {
                    t += "[" + proprietesB.nom[_prop[pa]] + "]";
                }
            }

            return t;
        }

    }


    /// <summary>
    /// Single-column threshold table of gem entries.
    /// </summary>
    public class GEMME
    {
        private int[] puissance = new int[500];
        private string[] nom = new string[500];
        private int nb; // nb d'éléments dans le tableau

        // ------------------------------------------------------------------------
        public void charge(string nomfic)
        {
            System.Reflection.Assembly MyAssembly = System.Reflection.Assembly.GetExecutingAssembly();
            Stream myStream = MyAssembly.GetManifestResourceStream(MyAssembly.GetName().Name + ".Fichiers." + nomfic);
            CSVReader csvreader = new CSVReader(myStream, Encoding.GetEncoding(28591));

            nb = 0;
            System.String[] CSVline;
            while ((CSVline = csvreader.GetCSVLine()) != null)
            {
                puissance[nb] = Convert.ToInt32(CSVline[0]);
                nom[nb] = CSVline[1];
                nb++;
            }

            csvreader.Dispose();
        }

        /// <summary>
        /// Draws a gem row with the same first-row-at-or-above-roll lookup, then returns what
        /// gen.decoupe gives for that row's name.
        /// </summary>
        public int genere(GEN gen)       // génère la gemme
        {
            int r = 0; 
            int r1 = gen.GenD(100);
            for (r = 0; (puissance[r] == 0) || (r1 > puissance[r]); r++) ;
                // Recherche de la gemme
            return gen.decoupe(nom[r]);
        }

    }

    /// <summary>
    /// Top-level magic item generator: draws a category name, then delegates to the table for that
    /// category.
    /// </summary>
    public class OBJETMAGIQUE
    {
        /// <summary>
        /// Category thresholds per power column; genere matches the names literally, such as
        /// potions or armures. Capacity is 100 rows.
        /// </summary>
        private int[,] puissance = new int[3, 100];
        private string[] nom = new string[100];
        private int nb; // nb d'éléments dans le tableau

        POTION potion = new POTION();
        POTION anneau = new POTION();
        POTION baguette = new POTION();
        POTION baton = new POTION();
        POTION sceptre = new POTION();
        POTION objmerv = new POTION();
        PARCHEMIN parchemin = new PARCHEMIN();
        BOUCLIERARMURE armure = new BOUCLIERARMURE();
        ARME arme = new ARME();

        /// <summary>
        /// Returns the category name drawn for power puis, using the same threshold lookup as the
        /// other tables.
        /// </summary>
        public string type(int puis, GEN gen)
        {
            int r = 0, r1;
            r1 = gen.GenD(100);
            for (r = 0; (puissance[puis, r] == 0) || (r1 > puissance[puis, r]); r++) ;
            return (nom[r]);
        }

        /// <summary>
        /// The drawn category goes to _type first; the armes and armures branches pass it by
        /// reference, so it may come back as arcs or boucliers. maxalt is indexed by power and
        /// needs an entry for each power used. An unknown category returns an empty string.
        /// </summary>
        public string genere(int[] _prix, int puis, int[] maxalt, ref string _type, GEN gen)
        {
            _type = type(puis, gen);
            if (_type == "potions")
                return "Potion de " + potion.genere(_prix, puis, gen);
            if (_type == "parchemins")
                return parchemin.genere(_prix, puis, gen);
            if (_type == "armes")
                return arme.genere(_prix, puis, maxalt[puis], gen, ref _type);
            if (_type == "armures")
                return armure.genere(_prix, puis, maxalt[puis], gen, ref _type);
            if (_type == "anneaux")
                return "Anneau de " + anneau.genere(_prix, puis, gen);
            if (_type == "baguettes")
                return "Baguette de " + baguette.genere(_prix, puis, gen);
            if (_type == "batons")
                return "Baton de " + baton.genere(_prix, puis, gen);
            if (_type == "sceptres")
                return "Sceptre de " + sceptre.genere(_prix, puis, gen);
            if (_type == "objets")
                return objmerv.genere(_prix, puis, gen);
            return "";
        }

        /// <summary>
        /// Maps a listing key to the ITEM list of one table. Property keys list bracketed property
        /// names, and keys ending in speciales list special items prefixed with the same ¤ mark
        /// genere uses. Unknown keys return null.
        /// </summary>
        public ADDGen.ITEM[] get_ITEM(string tmp)
        {
            // liste de tous les objets magiques types
            if (tmp == "boucliers")
                return armure.proprietesB.get_items("boucliers", "Bouclier ");
            if (tmp == "armures")
                return armure.proprietesA.get_items("armures", "Armure ");
            if (tmp == "armes")
                return arme.proprietesA.get_items("armes", "Contact ");
            if (tmp == "arcs")
                return arme.proprietesB.get_items("arcs", "Distance ");
            if (tmp == "boucliersspeciales")
                return armure.bouclierspecial.get_items("boucliers", "¤ ");
            if (tmp == "armuresspeciales")
                return armure.armurespecial.get_items("armures", "¤ ");
            // Special weapons and bows share one table, told apart by the third argument: 0 for
            // armes and 1 for arcs.
            if (tmp == "armesspeciales")
                return arme.armespecial.get_items("armes", "¤ ", 0);
            if (tmp == "arcsspeciales")
                return arme.armespecial.get_items("arcs", "¤ ", 1);
            if (tmp == "potions")
                return potion.get_items("potions", "Potion de ");
            if (tmp == "anneaux")
                return anneau.get_items("anneaux", "Anneau de ");
            if (tmp == "baguettes")
                return baguette.get_items("baguettes", "Baguette de ");
            if (tmp == "batons")
                return baton.get_items("batons", "Baton de ");
            if (tmp == "sceptres")
                return sceptre.get_items("sceptres", "Sceptre de ");
            if (tmp == "objets")
                return objmerv.get_items("objets", "");
            return null;
        }

        /// <summary>
        /// Returns description text for an item label. Property-based types search the label for
        /// bracketed property names, while the special categories here use underscore keys such as
        /// armes_speciales. Unknown types return an empty string.
        /// </summary>
        public String get_description(string type, string nom_item)
        {
            if (type == "anneaux")
                return anneau.get_description(nom_item);
            if (type == "baguettes")
                return baguette.get_description(nom_item);
            if (type == "batons")
                return baton.get_description(nom_item);
            if (type == "sceptres")
                return sceptre.get_description(nom_item);
            if (type == "objets")
                return objmerv.get_description(nom_item);
            if (type == "armes_speciales")
                return arme.armespecial.get_description(nom_item);
            if (type == "armes")
                return arme.proprietesA.get_description(nom_item,"[","]");
            if (type == "arcs")
                return arme.proprietesB.get_description(nom_item,"[","]");
            if (type == "armures_speciales")
                return armure.armurespecial.get_description(nom_item);
            if (type == "boucliers_speciales")
                return armure.bouclierspecial.get_description(nom_item);
            if (type == "armures")
                return armure.proprietesA.get_description(nom_item, "[", "]");
            if (type == "boucliers")
                return armure.proprietesB.get_description(nom_item, "[", "]");
            return "";
        }

        /// <summary>
        /// Generates an item of a requested category instead of a drawn one.
        /// </summary>
        public string genere_avecnom(string tmp, int[] _prix, int puis, int[] maxalt, GEN gen)
        {
            string _type = "";
            // liste de tous les objets magiques types
            if (tmp == "boucliers")
            {
                string retu = "";
                // armure.genere can yield either a shield or an armour, so it is called again
                // until typeA matches the request; the number of tries has no cap.
                while (_type != "boucliers")
                    retu = armure.genere(_prix, puis, maxalt[puis], gen, ref _type);

                return retu;
            }
            if (tmp == "armures")
            {
                string retu = "";
                while (_type != "armures")
                    retu = armure.genere(_prix, puis, maxalt[puis], gen, ref _type);

                return retu;
            }
            if (tmp == "potions")
                return "Potion de " + potion.genere(_prix, puis, gen);
            if (tmp == "parchemins")
                return parchemin.genere(_prix, puis, gen);
            // No retry here: the draw may yield a bow and is returned as it is.
            if (tmp == "armes")
                return arme.genere(_prix, puis, maxalt[puis], gen, ref _type);
            if (tmp == "anneaux")
                return "Anneau de " + anneau.genere(_prix, puis, gen);
            if (tmp == "baguettes")
                return "Baguette de " + baguette.genere(_prix, puis, gen);
            if (tmp == "batons")
                return "Baton de " + baton.genere(_prix, puis, gen);
            if (tmp == "sceptres")
                return "Sceptre de " + sceptre.genere(_prix, puis, gen);
            if (tmp == "objets")
                return objmerv.genere(_prix, puis, gen);
            return "";
        }

        /// <summary>
        /// Reads category rows: name, then three thresholds; capacity is 100 rows.
        /// </summary>
        public void charge(string nomfic)
        {
            System.Reflection.Assembly MyAssembly = System.Reflection.Assembly.GetExecutingAssembly();
            Stream myStream = MyAssembly.GetManifestResourceStream(MyAssembly.GetName().Name + ".Fichiers." + nomfic);
            CSVReader csvreader = new CSVReader(myStream, Encoding.GetEncoding(28591));

            nb = 0;
            System.String[] CSVline;
            while ((CSVline = csvreader.GetCSVLine()) != null)
            {
                nom[nb] = CSVline[0];
                puissance[0, nb] = Convert.ToInt32(CSVline[1]);
                puissance[1, nb] = Convert.ToInt32(CSVline[2]);
                puissance[2, nb] = Convert.ToInt32(CSVline[3]);
                nb++;
            }

            csvreader.Dispose();
        }

        /// <summary>
        /// Loads the category table and every sub-table; must run before genere, genere_avecnom,
        /// get_ITEM or get_description.
        /// </summary>
        public void charge()
        {
            charge("Objets_magiques.csv");
            potion.charge("Potions.csv");
            anneau.charge("Anneaux.csv");
            baguette.charge("Baguettes.csv");
            baton.charge("Batons.csv");
            sceptre.charge("Sceptres.csv");
            objmerv.charge("ObjetsMerveilleux.csv");
            parchemin.charge("Parchemins.csv");
            armure.charge();
            arme.charge();
        }

    }



    /// <summary>
    /// Plain data holder with public fields and no logic; each 10-slot string array is paired with
    /// an int array of the same size under the same suffix.
    /// </summary>
    public class FP
    {
        public int util;
        public int nb = 0;
        public int[] probaOR = new int[10];
        public string[] OR = new string[10];

        public int[] probaGM = new int[10];
        public string[] GM = new string[10];

        public int[] probaOB = new int[10];
        public string[] OB = new string[10];
    }


    /// <summary>
    /// Mundane items: one threshold column per row, plus price, name and a category string.
    /// </summary>
    public class NONMAGIQUE
    {
        private int[] puissance = new int[500];
        private int[] prix = new int[500];
        private string[] nom = new string[500];
        private string[] type = new string[500];

        private int nb;

        // ------------------------------------------------------------------------
        public void charge(string nomfic)
        {
            System.Reflection.Assembly MyAssembly = System.Reflection.Assembly.GetExecutingAssembly();
            Stream myStream = MyAssembly.GetManifestResourceStream(MyAssembly.GetName().Name + ".Fichiers." + nomfic);
            CSVReader csvreader = new CSVReader(myStream, Encoding.GetEncoding(28591));

            // Column order is name, price, threshold, category.
            nb = 0;
            System.String[] CSVline;
            while ((CSVline = csvreader.GetCSVLine()) != null)
            {
                nom[nb] = CSVline[0];
                prix[nb] = Convert.ToInt32(CSVline[1]);
                puissance[nb] = Convert.ToInt32(CSVline[2]);
                type[nb] = CSVline[3];
                nb++;
            }

            csvreader.Dispose();
        }

        /// <summary>
        /// Draws with a roll from gen.GenD(1000), so the thresholds here use a larger scale than
        /// the 100-based tables; writes the price to _prix[0] and the category to _type, and
        /// returns the name.
        /// </summary>
        public string genere(int[] _prix, GEN gen, ref string _type)
        {       // sortie : prix est remplie
            int r = 0; 
            int r1 = gen.GenD(1000);  // Origine du tirage
            for (r = 0; (puissance[r] == 0) || (r1 > puissance[r]); r++) ;
                // Recherche de l'objet

            _prix[0] = prix[r];
            _type = type[r];
            return nom[r];
        }


        /// <summary>
        /// Lists every row with racine prepended to the name, priced by the row's price.
        /// </summary>
        public ADDGen.ITEM[] get_items(string _type, string racine)
        {
            // methode qui extrais la liste des items d'un type d'objet

            ADDGen.ITEM[] nouveau = new ITEM[nb];
            for (int i = 0; i < nb; i++)
            {
                nouveau[i] = new ITEM(racine+ nom[i], prix[i], _type);
            }
            return nouveau;
        }

        /// <summary>
        /// Two passes: the first counts rows whose category equals _cat to size the array, and the
        /// second fills it in table order; no match gives an empty array.
        /// </summary>
        public ADDGen.ITEM[] get_items(string _type, string racine,string _cat)
        {
            // methode qui extrais la liste des items d'un type d'objet

            int cpt = 0, j = 0;
            // on récupèrere la taille à allouer
            for (int i = 0; i < nb; i++)
            {
                if (type[i] == _cat)
                    cpt++;
            }

            ADDGen.ITEM[] nouveau = new ITEM[cpt];
            for (int i = 0; i < nb; i++)
            {
                if (type[i] == _cat)
                    nouveau[j++] = new ITEM(racine + nom[i], prix[i], _type);
            }
            return nouveau;
        }
    }
    //=============================================
    //          STRUCTURE ITEM
    //=============================================
    public class ITEM
    {
        public string nom;
        public int prix;
        public string type;

        /// <summary>
        /// Not set by the constructor; stays null until assigned.
        /// </summary>
        public System.Windows.Forms.TreeNode loc;
        public ITEM(string _nom,int _prix, string _type)
        {
            nom = _nom;
            prix = _prix;
            type = _type;
        }
    }
    //=============================================
    //          COMPARATEURS d'ITEM
    //=============================================

    public class ITEMComparerNom : IComparer
    {
        /// <summary>
        /// With the parameterless constructor, m_direction keeps the default value of
        /// SortDirection.
        /// </summary>
        private SortDirection m_direction;

        public ITEMComparerNom()
        {
        }

        public ITEMComparerNom(SortDirection direction)
        {
            m_direction = direction;
        }

        /// <summary>
        /// Both arguments are cast to ITEM, so a non-ITEM object throws InvalidCastException. Nulls
        /// sort first in ascending order and last otherwise; names then compare with string
        /// CompareTo, reversed for any direction other than ASC.
        /// </summary>
        int IComparer.Compare(Object x, Object y)
        {
            ITEM x1 = (ITEM)x;
            ITEM y1 = (ITEM)y;

            if ((x1 == null) && (y1 == null))
                return 0;

            if ((x1 == null) && (y1 != null))
                if (m_direction == SortDirection.ASC)
                    return -1;
                else
                    return +1;

            if ((x1 != null) && (y1 == null))
                if (m_direction == SortDirection.ASC)
                    return +1;
                else
                    return -1;

            if (m_direction == SortDirection.ASC)
                return (x1.nom.CompareTo(y1.nom));
            else
                return (y1.nom.CompareTo(x1.nom));


        }
    }

    public class ITEMComparerType : IComparer
    {
        private SortDirection m_direction;

        public ITEMComparerType()
        {
        }

        public ITEMComparerType(SortDirection direction)
        {
            m_direction = direction;
        }

        /// <summary>
        /// Same null handling as ITEMComparerNom, comparing the type key instead.
        /// </summary>
        int IComparer.Compare(Object x, Object y)
        {
            ITEM x1 = (ITEM)x;
            ITEM y1 = (ITEM)y;

            if ((x1 == null) && (y1 == null))
                return 0;

            if ((x1 == null) && (y1 != null))
                if (m_direction == SortDirection.ASC)
                    return -1;
                else
                    return +1;

            if ((x1 != null) && (y1 == null))
                if (m_direction == SortDirection.ASC)
                    return +1;
                else
                    return -1;

            if (m_direction == SortDirection.ASC)
                return (x1.type.CompareTo(y1.type));
            else
                return (y1.type.CompareTo(x1.type));
        }
    }

    public class ITEMComparerPrix : IComparer
    {
        private SortDirection m_direction;

        public ITEMComparerPrix()
        {
        }

        public ITEMComparerPrix(SortDirection direction)
        {
            m_direction = direction;
        }

        /// <summary>
        /// Same null handling, comparing prices numerically.
        /// </summary>
        int IComparer.Compare(Object x, Object y)
        {
            ITEM x1 = (ITEM)x;
            ITEM y1 = (ITEM)y;

            if ((x1 == null) && (y1 == null))
                return 0;

            if ((x1 == null) && (y1 != null))
                if (m_direction == SortDirection.ASC)
                    return -1;
                else
                    return +1;

            if ((x1 != null) && (y1 == null))
                if (m_direction == SortDirection.ASC)
                    return +1;
                else
                    return -1;

            if (m_direction == SortDirection.ASC)
                return (x1.prix.CompareTo(y1.prix));
            else
                return (y1.prix.CompareTo(x1.prix));
        }
    }

    public class ITEMComparerTypeNom : IComparer
    {
        private SortDirection m_direction;

        public ITEMComparerTypeNom()
        {
        }

        public ITEMComparerTypeNom(SortDirection direction)
        {
            m_direction = direction;
        }

        int IComparer.Compare(Object x, Object y)
        {
            ITEM x1 = (ITEM)x;
            ITEM y1 = (ITEM)y;

            if ((x1 == null) && (y1 == null))
                return 0;

            if ((x1 == null) && (y1 != null))
                if (m_direction == SortDirection.ASC)
                    return -1;
                else
                    return +1;

            if ((x1 != null) && (y1 == null))
                if (m_direction == SortDirection.ASC)
                    return +1;
                else
                    return -1;

            // comp1 orders by type, then by name, ascending; comp2 is the same key with the
            // operands swapped, so descending order reverses both type and name.
            int comp1 = x1.type.CompareTo(y1.type);
            int comp2 = y1.type.CompareTo(x1.type);

            if (comp1 == 0)
                comp1 = x1.nom.CompareTo(y1.nom);
            if (comp2 == 0)
                comp2 = y1.nom.CompareTo(x1.nom);

            if (m_direction == SortDirection.ASC)
                return (comp1);
            else
                return (comp2);


        }
    }
    public class ITEMComparerTypeTune : IComparer
    {
        private SortDirection m_direction;

        public ITEMComparerTypeTune()
        {
        }

        public ITEMComparerTypeTune(SortDirection direction)
        {
            m_direction = direction;
        }

        int IComparer.Compare(Object x, Object y)
        {
            ITEM x1 = (ITEM)x;
            ITEM y1 = (ITEM)y;

            if ((x1 == null) && (y1 == null))
                return 0;

            if ((x1 == null) && (y1 != null))
                if (m_direction == SortDirection.ASC)
                    return -1;
                else
                    return +1;

            if ((x1 != null) && (y1 == null))
                if (m_direction == SortDirection.ASC)
                    return +1;
                else
                    return -1;

            // Same pattern as ITEMComparerTypeNom, with price breaking ties within a type.
            // Example: equal types with prices 10 and 20 give -1 ascending and +1 descending.
            int comp1 = x1.type.CompareTo(y1.type);
            int comp2 = y1.type.CompareTo(x1.type);

            if (comp1 == 0)
                comp1 = x1.prix.CompareTo(y1.prix);
            if (comp2 == 0)
                comp2 = y1.prix.CompareTo(x1.prix);

            if (m_direction == SortDirection.ASC)
                return (comp1);
            else
                return (comp2);
        }
    }
}
