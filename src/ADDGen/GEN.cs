using System;

namespace ADDGen
{
    /// <summary>
    /// Générateur aléatoire utilisé par tous les tirages de trésor
    /// </summary>
    public class GEN
    {
        /// <summary>
        /// Règle des propriétés spéciales : vrai, un tirage "relancer" donne une seule propriété
        /// </summary>
        public bool regle = false;
        private Random rnd;

        /// <summary>
        /// La même graine redonne les mêmes tirages
        /// </summary>
        public GEN(int graine)
        {
            rnd = new Random(graine);
        }

        /// <summary>
        /// Lance un dé de n faces
        /// </summary>
        /// <returns>un chiffre de 1 à n</returns>
        public int GenD(int n)
        {
            return rnd.Next(1, n + 1);
        }

        /// <summary>
        /// Tire une quantité des tables : "0", "12", "1d6", "2d4*10", "1d8+2"
        /// </summary>
        public int decoupe(string expr)
        {
            string s = expr.Trim();
            int mult = 1, ajout = 0, i;
            if ((i = s.IndexOf('*')) >= 0)
            {
                mult = Convert.ToInt32(s.Substring(i + 1));
                s = s.Substring(0, i);
            }
            if ((i = s.IndexOf('+')) >= 0)
            {
                ajout = Convert.ToInt32(s.Substring(i + 1));
                s = s.Substring(0, i);
            }
            if ((i = s.IndexOf('d')) < 0)
                return (Convert.ToInt32(s) + ajout) * mult;
            int total = 0;
            int des = Convert.ToInt32(s.Substring(0, i));
            int faces = Convert.ToInt32(s.Substring(i + 1));
            for (int j = 0; j < des; j++)
                total += GenD(faces);
            return (total + ajout) * mult;
        }
    }
}
