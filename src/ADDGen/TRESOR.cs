using System;
using System.Reflection;
using System.IO;
using CSV;

namespace ADDGen
{

    /// <summary>
    /// Classe gérant la création des trésors
    /// </summary>
	public class TRESOR
	{
		    /// <summary>
		    /// Indexed directly by challenge level 1 to 20, so entry 0 is never reached through
		    /// Tresor.
		    /// </summary>
		    private FP[] Table_FP = new FP[21];
		   /// <summary>
		   /// Indexed by level minus 20 for levels above 20; Tresor reads it only when that
		   /// difference is at least 1.
		   /// </summary>
		   private int[] ajuste= new int[100];
           /// <summary>
           /// Expected average treasure value, indexed by line order in Valmoyenne.csv; Tresor
           /// reads it at level plus excess levels above 20.
           /// </summary>
           private int[] valeur = new int[100];
        private int nb_valeur;
        private int nb_ajuste;
		public OBJETMAGIQUE objetmagique=new OBJETMAGIQUE();
        private GEMME gemme = new GEMME();
        private GEMME objetart = new GEMME();
        public NONMAGIQUE objetnormal = new NONMAGIQUE();
		public TRESOR()
		{
            for (int i = 0; i < 21; i++)
            {
                Table_FP[i] = new FP();
            }
		}
        /// <summary>
        /// Passed unchanged to every magic item draw, whatever the power tier.
        /// </summary>
        private int[] Alt = { 10, 10, 10 };
        /// <summary>
        /// Charge tous les fichiers nécessaires à la création des trésors :
        /// Items, Gemmes, objets artistiques, items normaux
        /// </summary>
        public void charge()
		{
            // Order matters: the gem, art object and item tables must be loaded before any
            // treasure is drawn, and Tresor returns false for a level whose row never loaded.
            objetmagique.charge();
            gemme.charge("Gemmes.csv");
            objetart.charge("Objetsart.csv");
            objetnormal.charge("Nonmagique.csv");
            charge_fp();
            charge_valeur();
        }

        public void charge_valeur()
        {
                    Assembly asm = Assembly.GetExecutingAssembly();
                    // Read from resources embedded in the assembly under its default namespace; a
                    // missing resource yields a null stream.
                    Stream strm = asm.GetManifestResourceStream(asm.GetName().Name + "." + "Fichiers.Valmoyenne.csv");
                    // Code page 28591 is ISO-8859-1, so accented names in the tables keep their
                    // characters.
                    CSVReader rCSV = new CSVReader(strm, System.Text.Encoding.GetEncoding(28591));


                    string[] sLigne;
                    nb_valeur = 0;
                    while ((sLigne = rCSV.GetCSVLine()) != null)
                    {
                        // Only the second column is kept. More than 100 lines overflows the array.
                        valeur[nb_valeur++] = System.Convert.ToInt32(sLigne[1]);
                    }
                    rCSV.Dispose();

        }
        /// <summary>
        /// Charge les fichiers des tables FP pour la création des trésors
        /// </summary>
        public void charge_fp()
        {
            Assembly asm = Assembly.GetExecutingAssembly();
            Stream strm = asm.GetManifestResourceStream(asm.GetName().Name + "."+"Fichiers.TableFP.csv");
            CSVReader rCSV = new CSVReader(strm,System.Text.Encoding.GetEncoding(28591));

            
            string[] sLigne;
            int nb=0;
           int fp;
            int[] proba=new int[3];
            string[] chemin=new string[3];
            while ((sLigne = rCSV.GetCSVLine ()) != null) 
            {
		        int i=0;
		         // Every row needs seven columns: level, then three pairs of cumulative percentage
		         // threshold and command for coins, gems or art objects, and items.
		         fp=Convert.ToInt16(sLigne[i++]);
		        proba[0]=Convert.ToInt16(sLigne[i++]);
                chemin[0]= sLigne[i++];

		        proba[1]=Convert.ToInt16(sLigne[i++]);
                chemin[1]= sLigne[i++];

		        proba[2]=Convert.ToInt16(sLigne[i++]);
                chemin[2]= sLigne[i++];
                nb++;
		        // Several rows may share one level; each row appends one more threshold slot to
		        // that level.
		        Table_FP[fp].util=1;
		        Table_FP[fp].probaOR[Table_FP[fp].nb]=proba[0];
                Table_FP[fp].OR[Table_FP[fp].nb] = chemin[0];
		        Table_FP[fp].probaGM[Table_FP[fp].nb]=proba[1];
                Table_FP[fp].GM[Table_FP[fp].nb] = chemin[1];
		        Table_FP[fp].probaOB[Table_FP[fp].nb]=proba[2];
		        Table_FP[fp].OB[Table_FP[fp].nb]=chemin[2];
		        Table_FP[fp].nb++;

            }
            rCSV.Dispose ();
            asm = Assembly.GetExecutingAssembly();
            
            strm = asm.GetManifestResourceStream(asm.GetName().Name + "."+"Fichiers.Ajuste.csv");
            rCSV = new CSVReader(strm,System.Text.Encoding.GetEncoding(28591));
            nb_ajuste = 0;
            while ((sLigne = rCSV.GetCSVLine()) != null)
            {
                int i = 0;
                fp = Convert.ToInt16(sLigne[i++]);
                // The first column is the level above 20, so level 21 lands at index 1. A level of
                // 20 or less would give an index of 0 or below.
                ajuste[fp - 20] = Convert.ToInt16(sLigne[i++]);
                // Counts rows, not the highest level, so Tresor accepts levels up to 20 plus the
                // number of rows in Ajuste.csv.
                nb_ajuste++;
            }
            rCSV.Dispose();
        }

        /// <summary>
        /// Retourne un montant de pièce déterminé grâce au dé de vie passé en paramètre
        /// </summary>
        /// <param name="po">Une ligne de code similaire à "po0+8gp"</param>
        /// <param name="gen">référence au générateur aléatoire du PNJs pour tirer les chiffres</param>
        /// <returns>un chiffre obtenu aléatoirement de type entier</returns>
        public int Pieces(string po, GEN gen)
        {
            return gen.decoupe(po);
        }

        /// <summary>
        /// Retourne aleatoirement un type d'objet d'art
        /// </summary>
        /// <param name="gen">référence au générateur aléatoire du PNJs pour tirer les chiffres</param>
        /// <returns> un chiffre pour l'objet d'art déterminé aléatoirement</returns>
        public int ObjArt(GEN gen)
        {
            return objetart.genere(gen);
        }

        /// <summary>
        /// Retourne la valeur d'une gemme déterminée aléatoirement
        /// </summary>
        /// <param name="gen">référence au générateur aléatoire du PNJs pour tirer les chiffres</param>
        /// <returns> la valeur d'une gemme déterminée</returns>
        public int Gemme(GEN gen)
        {
            return gemme.genere(gen);
        }

        /// <summary>
        /// Retourne un item parmi les items normaux. A la sortie de la fonction le type contient le type normal tiré
        /// </summary>
        /// <param name="_prix">référence ou pointeur au montant de l'item généré</param>
        /// <param name="gen">référence au générateur aléatoire du PNJs pour tirer les chiffres</param>
        /// <param name="_type">référence au type de l'item tiré</param>
        /// <returns> nom valant normal</returns>
        public string Normal(int [] _prix,GEN gen,ref string _type)
        {
            return objetnormal.genere(_prix, gen,ref _type);
        }

        /// <summary>
        /// Retourne un item magique faible. A la sortie de la fonction le type contient le type faible tiré
        /// </summary>
        /// <param name="_prix">référence ou pointeur au montant de l'item généré</param>
        /// <param name="_type">référence au type de l'item tiré</param>
        /// <param name="gen">référence au générateur aléatoire du PNJs pour tirer les chiffres</param>
        /// <returns> nom valant faible</returns>
        public string Faible(int[] _prix, ref string _type, GEN gen)
        {
            return objetmagique.genere(_prix, 0, Alt, ref _type, gen);
        }

        /// <summary>
        /// Retourne un item magique moyen. A la sortie de la fonction le type contient le type moyen tiré
        /// </summary>
        /// <param name="_prix">référence ou pointeur au montant de l'item généré</param>
        /// <param name="_type">référence au type de l'item tiré</param>
        /// <param name="gen">référence au générateur aléatoire du PNJs pour tirer les chiffres</param>
        /// <returns> nom valant moyen</returns>
        public string Intermediaire(int[] _prix, ref string _type, GEN gen)
        {
            return objetmagique.genere(_prix, 1, Alt, ref _type, gen);
        }

        /// <summary>
        /// Retourne un item magique puissant. A la sortie de la fonction le type contient le type puissant tiré
        /// </summary>
        /// <param name="_prix">référence ou pointeur au montant de l'item généré</param>
        /// <param name="_type">référence au type de l'item tiré</param>
        /// <param name="gen">référence au générateur aléatoire du PNJs pour tirer les chiffres</param>
        /// <returns> nom valant puissant</returns>
        public string Puissant(int[] _prix,ref string _type,GEN gen)
        {
            return objetmagique.genere(_prix, 2, Alt, ref _type, gen);
        }

        /// <summary>
        /// Analyse les commandes à générer comme OR + Objets normaux / Gemmes
        /// </summary>
        /// <param name="ligne">ligne de commande similaire à "OR 1d100+50 + 1d20 gemmes"</param>
        /// <returns> une structure de type RES_ANAL. dans le champ Quantite la commande avec le retrait du type</returns>
        public RES_ANAL Analyse(string ligne)
		{
			int res1=ligne.IndexOf ("gemme");
			int res2=ligne.IndexOf ("objart");
            int res3 = ligne.IndexOf("faible");
            int res4 = ligne.IndexOf("intermediaire");
            int res5 = ligne.IndexOf("puissant");
			int res6=ligne.IndexOf ("normal");
            RES_ANAL res = new RES_ANAL ();
			res.Quantite=ligne;
			res.Type="";
			if (res1>=0)
			{
                res.Quantite = ligne.Substring(0, res1-1);
                res.Type = "gemme";
			}
			if (res2>=0)
			{
                res.Quantite = ligne.Substring(0, res2-1);
                res.Type = "objart";
			}
            if (res3 >= 0)
            {
                res.Quantite = ligne.Substring(0, res3 - 1); 
                res.Type = "faible";
            }
            if (res4 >= 0)
            {
                res.Quantite = ligne.Substring(0, res4 - 1); 
                res.Type = "intermediaire";
            }
            if (res5 >= 0)
            {
                res.Quantite = ligne.Substring(0, res5 - 1); 
                res.Type = "puissant";
            }
            if (res6 >= 0)
            {
                res.Quantite = ligne.Substring(0, res6 - 1); 
                res.Type = "normal";
            }
			return res;
		}
       

        /// <summary>
        /// Génère un trésor selon la fp passée en paramètre
        /// </summary>
        /// <param name="fp">fp de 1 à 20</param>
        /// <param name="coffre">Le coffre du PNJs qui sera remplie</param>
        /// <param name="gen">référence au générateur aléatoire du PNJs pour tirer les chiffres</param>
        /// <param name="limite">en cas de génération de valeurs brûtes, si la génération à restreindre pour ne pas avoir des valeurs trop hautes ou trop basses</param>
        /// <param name="val_limite">valeur du pourcentage si la valeur est limitée</param>
        /// <returns>retourne faux en cas de problème de lecture de traitement</returns>
		public bool Tresor(int fp,ref CHEST coffre,GEN gen,bool limite,int val_limite)
		{
            // Levels above 20 are drawn from the level 20 table; the excess k then adds extra
            // powerful magic items.
            if (fp> 20+nb_ajuste || fp<1)
			{
				return false;
			}
            int k = fp - 20;
            if (k < 0) k = 0;
            if (fp > 20) fp = 20;
            if (Table_FP[fp].nb==0)
			{
				return false;
			}
			int i=0;
            RES_ANAL data;
			int rnd=gen.GenD (100);
            // Steps to the first nonzero threshold not below the d100 roll. Example: thresholds 0,
            // 50, 100 and a roll of 63 select slot 2. The last threshold must reach 100, or the
            // loop runs past the loaded slots.
            for (i = 0; Table_FP[fp].probaOR[i] == 0 || rnd > Table_FP[fp].probaOR[i]; i++) ;

            data = Analyse(Table_FP[fp].OR[i]);

            CHEST tmp = new CHEST();
            
            tmp.or += gen.decoupe(data.Quantite);
           i=0;
            rnd = gen.GenD(100);
			for (i=0;Table_FP[fp].probaGM[i]==0 || rnd>Table_FP[fp].probaGM[i];i++);
            data = Analyse(Table_FP[fp].GM[i]);
            int n= gen.decoupe(data.Quantite);
            int j;
            if (data.Type == "gemme")
            {
                for (j = 0; j < n; j++)
                {
                    tmp.gemmes += Gemme(gen);
                }
            }
            if (data.Type == "objart")
            {
                for (j = 0; j < n; j++)
                {
                    tmp.objart += ObjArt(gen);
                }
            }
           i=0;
             rnd = gen.GenD(100);
			for (i=0;Table_FP[fp].probaOB[i]==0 || rnd>Table_FP[fp].probaOB[i];i++);
			int[] prix=new int[1];
            data = Analyse(Table_FP[fp].OB[i]);
			n= gen.decoupe(data.Quantite);
            string nom="";
            string type="";
            string _type = "";
			for (j=0;j<n;j++)
			{
				// Reset before every item so that a normal draw, which never sets _type, still
				// lands in divers.
				_type="normal";
				if (data.Type=="faible")
				{
					nom=Faible(prix,ref _type,gen );
				}
				if (data.Type=="intermediaire")
				{
					nom=Intermediaire(prix,ref _type,gen );
				}
				if (data.Type=="puissant")
				{
					nom=Puissant(prix,ref _type,gen );
				}
				if (data.Type=="normal")
				{
					// The type of an ordinary item comes back through type, not _type, so the item
					// is stored under that type.
					nom=Normal(prix,gen ,ref type);
					
				}
				if (_type=="normal")
				{
					ITEM item=new ITEM (nom,prix[0],type);
                    tmp.divers.Add(item);
				}
				if (_type=="potions" || _type=="parchemins")
				{
					ITEM item=new ITEM (nom,prix[0],_type);
                    tmp.potions.Add(item);
				}
				if (_type=="armes" || _type=="arcs")
				{
					ITEM item=new ITEM (nom,prix[0],_type);
                    tmp.armes.Add(item);
				}
				if (_type=="armures" || _type=="boucliers")
				{
					ITEM item=new ITEM (nom,prix[0],_type);
                    tmp.armures.Add(item);
				}
				if (_type=="anneaux")
				{
					ITEM item=new ITEM (nom,prix[0],_type);
                    tmp.anneaux.Add(item);
				}
				if (_type=="baguettes" || _type=="batons" || _type=="sceptres")
				{
					ITEM item=new ITEM (nom,prix[0],_type);
                   tmp.baguettes.Add(item);
				}
				if (_type=="objets")
				{
					ITEM item=new ITEM (nom,prix[0],_type);
                    tmp.merveil.Add(item);
				}
			}
            if (k > 0)
            {
                // Extra powerful items for levels above 20; their type comes from the draw, and a
                // type outside the listed ones is dropped.
                for (j = 0; j < ajuste[k]; j++)
                {
                    nom = Puissant(prix, ref _type, gen);
                    if (_type == "potions" || _type == "parchemins")
                    {
                        ITEM item = new ITEM(nom, prix[0], _type);
                        tmp.potions.Add(item);
                    }
                    if (_type == "armes" || _type == "arcs")
                    {
                        ITEM item = new ITEM(nom, prix[0], _type);
                        tmp.armes.Add(item);
                    }
                    if (_type == "armures" || _type == "boucliers")
                    {
                        ITEM item = new ITEM(nom, prix[0], _type);
                        tmp.armures.Add(item);
                    }
                    if (_type == "anneaux")
                    {
                        ITEM item = new ITEM(nom, prix[0], _type);
                        tmp.anneaux.Add(item);
                    }
                    if (_type == "baguettes" || _type == "batons" || _type == "sceptres")
                    {
                        ITEM item = new ITEM(nom, prix[0], _type);
                        tmp.baguettes.Add(item);
                    }
                    if (_type == "objets")
                    {
                        ITEM item = new ITEM(nom, prix[0], _type);
                        tmp.merveil.Add(item);
                    }

    
                }
            }

            if (limite == false)
            {
                coffre.Ajoute(tmp);
                return true;
            }
            // Rejects a treasure valued outside a band around the average. Example: val_limite 20
            // and an average of 1,000 accept 800 to 1,250. On rejection the chest is left
            // untouched and the caller may draw again; val_limite must stay below 100.
            if (tmp.Valeur(false, 100) < Convert.ToInt32(((100 - val_limite) / 100.0) * valeur[fp + k]) || tmp.Valeur(false, 100) > Convert.ToInt32(valeur[fp + k] / ((100 - val_limite) / 100.0)))
            {
                return false;
            }
            else
            {
                coffre.Ajoute(tmp);
                return true;
            }
		}
        public ITEM[] get_Item_MAGIQUE(string tmp)
        {
            return objetmagique.get_ITEM(tmp);
        }

    }
}
