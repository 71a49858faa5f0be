using System;
using System.IO;
using System.Text;
using CSV;

namespace ADDGen
{
    /// <summary>
    /// Table des boucliers, armures ou armes de base tirés au d100
    /// Colonnes : nom, seuil cumulé, prix, spec1, spec2
    /// </summary>
    public class TABLE3
    {
        private int[] puissance = new int[500];
        private string[] nom = new string[500];
        private int[] prix = new int[500];
        private int[,] spec = new int[2, 500];   // comparées aux type1 et type2 des propriétés
        private int nb; // nb d'éléments dans le tableau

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
                puissance[nb] = Convert.ToInt32(CSVline[1]);
                prix[nb] = Convert.ToInt32(CSVline[2]);
                spec[0, nb] = Convert.ToInt32(CSVline[3]);
                spec[1, nb] = Convert.ToInt32(CSVline[4]);
                nb++;
            }

            csvreader.Dispose();
        }

        public string genere(int[] _prix, int[] _spec, GEN gen)
        {       // sortie : prix et spec sont remplis
            int r = 0;
            int r1 = gen.GenD(100);
            for (r = 0; (puissance[r] == 0) || (r1 > puissance[r]); r++) ;

            _prix[0] = prix[r];
            _spec[0] = spec[0, r];
            _spec[1] = spec[1, r];
            return nom[r];
        }
    }
}
