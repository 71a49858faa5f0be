namespace ADDGen
{
    /// <summary>
    /// Table des parchemins, lue comme celle des potions ; le nom rendu est complet
    /// </summary>
    public class PARCHEMIN : POTION
    {
        public new string genere(int[] _prix, int puis, GEN gen)
        {
            return "Parchemin de " + base.genere(_prix, puis, gen);
        }
    }
}
