/*
 * Keeps one treasure as three gold totals (coins, gems, art objects) and seven ArrayLists of ITEM,
 * one for each item category. Ajoute merges another chest into this one and Vider empties it,
 * while Trier and Trier_tunes reorder each list in place with a comparer. Valeur, the Valeur_
 * methods and Affiche_Listbox all price items the same way: when marchand is true, each prix is
 * multiplied by ratio/100 and then rounded on its own.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;

namespace ADDGen
{

    /// <summary>
    /// Classe permettant de conserver les trésors d'un PNJs
    /// </summary>
    public class CHEST
    {
       public int[] FP = new int[30];
       //classe de contenance des différents objets trouvés
       public bool bride;
       public bool ecart;
       public int val_ecart;
       public string nom;
       public int seed;
       /// <summary>
       /// These three totals are already gold amounts, so Valeur adds them with no scaling and the
       /// merchant ratio never touches them.
       /// </summary>
       public long or;
       public long gemmes;
       public long objart;
       /// <summary>
       /// Every loop below casts each element to ITEM, so these lists must hold only ITEM objects
       /// or the foreach throws an InvalidCastException.
       /// </summary>
       public ArrayList armes = new ArrayList();
       public ArrayList armures = new ArrayList();
       public ArrayList potions = new ArrayList();
       public ArrayList baguettes = new ArrayList();
       public ArrayList anneaux = new ArrayList();
       public ArrayList merveil = new ArrayList();
       public ArrayList divers = new ArrayList();
       /// <summary>
       /// Ajoute à ce trésor les contenus de l'autre trésor
       /// </summary>
       /// <param name="ajoute">Trésor à ajouter</param>
        public void Ajoute(CHEST ajoute)
       {
             // Adds the source chest's totals to this one. Overflow of these long sums is not
             // checked.
             or += ajoute.or;
             gemmes += ajoute.gemmes;
             objart += ajoute.objart;
              // AddRange copies item references, not items, so both chests then share the same
              // ITEM objects. The source chest keeps its contents.
              armes.AddRange(ajoute.armes);
              armures.AddRange(ajoute.armures);
              potions.AddRange(ajoute.potions);
              baguettes.AddRange(ajoute.baguettes);
              anneaux.AddRange(ajoute.anneaux);
              merveil.AddRange(ajoute.merveil);
              divers.AddRange(ajoute.divers);
       }
       /// <summary>
       /// Calcul la valeur brute de ce trésor
       /// </summary>
       /// <returns>Valeur en or du trésor</returns>
        public long Valeur(bool marchand, int ratio)
       {
           long result=0;
           double coef=1;

           // Coins, gems and art objects form the base total and are never multiplied by coef.
           result = or + gemmes + objart;

           // When marchand is false, ratio is ignored and coef stays 1, so the result is the plain
           // sum of prix.
           if (marchand)
           {
               // For example, ratio 50 gives coef 0.5, so an item with prix 1000 counts as 500.
               // Ratio 0 makes every item worth 0.
               coef = ((double)ratio) / 100;
           }
           foreach (ITEM item in armes)
           {
               // Convert.ToInt32 rounds each scaled price to the nearest integer, with ties going
               // to even, before the sum. With coef 0.5, prix 5 counts as 2 and prix 7 counts as
               // 4. A scaled price beyond the int range throws OverflowException.
               result += Convert.ToInt32(item.prix * coef);
           }
           foreach (ITEM item in armures)
           {
               result += Convert.ToInt32(item.prix * coef);
           }
           foreach (ITEM item in potions)
           {
               result += Convert.ToInt32(item.prix * coef);
           }
           foreach (ITEM item in baguettes)
           {
               result += Convert.ToInt32(item.prix * coef);
           }
           foreach (ITEM item in anneaux)
           {
               result += Convert.ToInt32(item.prix * coef);
           }
           foreach (ITEM item in merveil)
           {
               result += Convert.ToInt32(item.prix * coef);
           }
           foreach (ITEM item in divers)
           {
               result += Convert.ToInt32(item.prix * coef);
           }


           return result;
       }
       /// <summary>
       /// Each Valeur_ method prices one list with the same coef and rounding as Valeur. Coins,
       /// gems and art are not included. So the seven category totals plus or, gemmes and objart
       /// equal Valeur for the same arguments.
       /// </summary>
       public long Valeur_armes(bool marchand, int ratio)
       {
           long result = 0;
           double coef = 1;


           if (marchand)
           {
               coef = ((double)ratio) / 100;
           }
           foreach (ITEM item in armes)
           {
               result += Convert.ToInt32(item.prix * coef);
           }
           return result;
       }

       public long Valeur_armures(bool marchand, int ratio)
       {
           long result = 0;
           double coef = 1;


           if (marchand)
           {
               coef = ((double)ratio) / 100;
           }
           foreach (ITEM item in armures)
           {
               result += Convert.ToInt32(item.prix * coef);
           }
           return result;
       }

       public long Valeur_potions(bool marchand, int ratio)
       {
           long result = 0;
           double coef = 1;


           if (marchand)
           {
               coef = ((double)ratio) / 100;
           }
           foreach (ITEM item in potions)
           {
               result += Convert.ToInt32(item.prix * coef);
           }
           return result;
       }

       public long Valeur_baguettes(bool marchand, int ratio)
       {
           long result = 0;
           double coef = 1;


           if (marchand)
           {
               coef = ((double)ratio) / 100;
           }
           foreach (ITEM item in baguettes)
           {
               result += Convert.ToInt32(item.prix * coef);
           }
           return result;
       }

       public long Valeur_anneaux(bool marchand, int ratio)
       {
           long result = 0;
           double coef = 1;


           if (marchand)
           {
               coef = ((double)ratio) / 100;
           }
           foreach (ITEM item in anneaux)
           {
               result += Convert.ToInt32(item.prix * coef);
           }
           return result;
       }
       public long Valeur_merveil(bool marchand, int ratio)
       {
           long result = 0;
           double coef = 1;


           if (marchand)
           {
               coef = ((double)ratio) / 100;
           }
           foreach (ITEM item in merveil)
           {
               result += Convert.ToInt32(item.prix * coef);
           }
           return result;
       }
       public long Valeur_divers(bool marchand, int ratio)
       {
           long result = 0;
           double coef = 1;


           if (marchand)
           {
               coef = ((double)ratio) / 100;
           }
           foreach (ITEM item in divers)
           {
               result += Convert.ToInt32(item.prix * coef);
           }
           return result;
       }
       /// <summary>
       /// Vide le trésor de tous ses contenus
       /// </summary>
       public void Vider()
       {
            // Resets only the gold totals and the item lists. nom, seed, bride, ecart, val_ecart
            // and FP keep their values.
            or = 0 ;
               gemmes = 0;
                objart = 0;
              armes.Clear();
              armures.Clear();
              potions.Clear();
              baguettes.Clear();
              anneaux.Clear();
              merveil.Clear();
              divers.Clear();
       }
        public void Trier()
       {
                   // Each list is sorted in place, and items never move between categories.
                   // ArrayList.Sort is not stable, so items the comparer rates as equal may swap
                   // places.
                   armes.Sort(new ITEMComparerTypeNom());
              armures.Sort(new ITEMComparerTypeNom());
              potions.Sort(new ITEMComparerTypeNom());
              baguettes.Sort(new ITEMComparerTypeNom());
              anneaux.Sort(new ITEMComparerTypeNom());
              merveil.Sort(new ITEMComparerTypeNom());
              divers.Sort(new ITEMComparerTypeNom());

       }
        public void Trier_tunes()
        {
            // Same as Trier but with ITEMComparerTypeTune. Whichever of the two sorts ran last
            // sets the order that Affiche_Listbox shows.
            armes.Sort(new ITEMComparerTypeTune());
            armures.Sort(new ITEMComparerTypeTune());
            potions.Sort(new ITEMComparerTypeTune());
            baguettes.Sort(new ITEMComparerTypeTune());
            anneaux.Sort(new ITEMComparerTypeTune());
            merveil.Sort(new ITEMComparerTypeTune());
            divers.Sort(new ITEMComparerTypeTune());

        }

       /// <summary>
       /// Affiche le contenu du Trésor dans la Listbox ListBox
       /// </summary>
       /// <param name="list">ListBox à recevoir les résultats</param>
        public void Affiche_Listbox(ref ListBox list,bool marchand,int ratio)
       {
           // Uses the same price scaling as Valeur, so the prices shown match the totals.
           double coef = 1;


           if (marchand)
           {
               coef = ((double)ratio) / 100;
           }
           // Lines are added after whatever the ListBox already holds, so the caller clears it for
           // a fresh display. Coin, gem and art totals are shown unscaled.
           list.Items.Add("Or : "+or.ToString());
           list.Items.Add("Gemmes : " + gemmes.ToString());
           list.Items.Add("Objets d'art : " + objart.ToString());
           foreach (ITEM item in armes)
               {
                   // Each item appears as its name, " / ", and its rounded scaled price.
                   // Categories are listed in the order armes, armures, potions, baguettes,
                   // anneaux, merveil, divers.
                   list.Items.Add(item.nom + " / " + Convert.ToInt32(item.prix * coef).ToString());
               }
           foreach (ITEM item in armures)
               {
                   list.Items.Add(item.nom + " / " + Convert.ToInt32(item.prix * coef).ToString());
               }
           foreach (ITEM item in potions)
               {
                   list.Items.Add(item.nom + " / " + Convert.ToInt32(item.prix * coef).ToString());
               }
           foreach (ITEM item in baguettes)
               {
                   list.Items.Add(item.nom + " / " + Convert.ToInt32(item.prix * coef).ToString());
               }
           foreach (ITEM item in anneaux)
               {
                   list.Items.Add(item.nom + " / " + Convert.ToInt32(item.prix * coef).ToString());
               }
           foreach (ITEM item in merveil)
               {
                   list.Items.Add(item.nom + " / " + Convert.ToInt32(item.prix * coef).ToString());
               }
           foreach (ITEM item in divers)
               {
                   list.Items.Add(item.nom + " / " + Convert.ToInt32(item.prix * coef).ToString());
               }
       }
    }
}
