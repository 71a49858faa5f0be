/*
 * Loads an embedded CSV table into fixed parallel arrays and draws rows from it. charge must run
 * first, since genere, get_items and get_description read only the first nb rows it fills. genere
 * rolls a d100 against one of three cumulative threshold columns chosen by power. get_items turns
 * rows into ITEM objects for a catalogue, and get_description finds a row's text by name.
 */
using System;
using System.IO;
using System.Text;
using CSV;

namespace ADDGen
{
    /// <summary>
    /// Table d'objets tirés selon la puissance (potions, anneaux, objets spéciaux...)
    /// Colonnes : nom, seuils faible, intermédiaire et puissant, prix, type, description
    /// </summary>
    public class POTION
    {
        /// <summary>
        /// Holds one threshold column per power, indexed 0 to 2 by the puis argument of genere; all
        /// the arrays share the same row index.
        /// </summary>
        private int[,] puissance = new int[3, 500];
        private string[] nom = new string[500];
        private int[] prix = new int[500];
        private int[] type = new int[500];
        private string[] description = new string[500];
        private int nb; // nb d'éléments dans le tableau

        public void charge(string nomfic)
        {
            System.Reflection.Assembly MyAssembly = System.Reflection.Assembly.GetExecutingAssembly();
            Stream myStream = MyAssembly.GetManifestResourceStream(MyAssembly.GetName().Name + ".Fichiers." + nomfic);
            CSVReader csvreader = new CSVReader(myStream, Encoding.GetEncoding(28591));

            // Resetting nb makes a second charge overwrite rows from the start rather than append
            // to them.
            nb = 0;
            System.String[] CSVline;
            while ((CSVline = csvreader.GetCSVLine()) != null)
            {
                int i = 0;
                nom[nb] = CSVline[i++];
                puissance[0, nb] = Convert.ToInt32(CSVline[i++]);
                puissance[1, nb] = Convert.ToInt32(CSVline[i++]);
                puissance[2, nb] = Convert.ToInt32(CSVline[i++]);
                prix[nb] = Convert.ToInt32(CSVline[i++]);
                type[nb] = Convert.ToInt32(CSVline[i++]);
                // The description column is optional; a row with only six fields gets an empty
                // description.
                if (CSVline.Length >= (i + 1))
                    description[nb] = CSVline[i++];
                else description[nb] = "";
                nb++;
            }

            csvreader.Dispose();
        }

        public string genere(int[] _prix, int puis, GEN gen)
        {
            int tmp = 0;
            return genere(_prix, puis, gen, ref tmp);
        }

        public string genere(int[] _prix, int puis, GEN gen, ref int _type)
        {       // sortie : prix et type sont remplis
            int r = 0;
            int r1 = gen.GenD(100);
            // Picks the first row whose threshold for this power is non-zero and at least the
            // roll. The thresholds therefore act as cumulative d100 bounds, and zero marks a row
            // absent at that power. For thresholds 0, 20, 45 and a roll of 30, row 0 is skipped as
            // zero, row 1 is skipped as 20 < 30, and row 2 is chosen.
            for (r = 0; (puissance[puis, r] == 0) || (r1 > puissance[puis, r]); r++) ;

            _prix[0] = prix[r];
            _type = type[r];
            return nom[r];
        }

        public ADDGen.ITEM[] get_items(string _type, string racine)
        {
            ADDGen.ITEM[] nouveau = new ITEM[nb];
            for (int i = 0; i < nb; i++)
            {
                nouveau[i] = new ITEM(racine + nom[i], prix[i], _type);
            }
            return nouveau;
        }

        public ADDGen.ITEM[] get_items(string _type, string racine, int _cat)
        {
            // Seules les lignes du type _cat sont gardées
            System.Collections.ArrayList nouveau = new System.Collections.ArrayList();
            for (int i = 0; i < nb; i++)
            {
                if (type[i] == _cat)
                    nouveau.Add(new ITEM(racine + nom[i], prix[i], _type));
            }
            return (ITEM[])nouveau.ToArray(typeof(ITEM));
        }

        public string get_description(string nom_item)
        {
            for (int i = 0; i < nb; i++)
            {
                // Matches when the row name appears anywhere inside nom_item, so prefixed names
                // still match and the first matching row in table order wins.
                if (nom_item.IndexOf(nom[i]) >= 0)
                    return description[i];
            }
            return "";
        }
    }
}
