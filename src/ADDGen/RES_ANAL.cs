using System;

namespace ADDGen
{
    /// <summary>
    /// classe de retour de l'analyse d'une ligne des tables de trésor
    /// </summary>
    public class RES_ANAL
    {
        /// <summary>
        /// Quantité du résultat
        /// </summary>
        public string Quantite;
        /// <summary>
        /// Type du résultat (gemme, objart, faible, intermediaire, puissant, normal ou vide)
        /// </summary>
        public string Type;
    }
}
