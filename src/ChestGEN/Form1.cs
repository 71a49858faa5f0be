using System;
using System.Windows.Forms;
using ADDGen;

namespace ChestGEN
{
    /// <summary>
    /// Fenêtre principale : tirage des trésors et contenu du coffre
    /// </summary>
    public partial class Form1 : Form
    {
        private TRESOR tresor = new TRESOR();
        internal CHEST coffre = new CHEST();
        private GEN gen = new GEN(Environment.TickCount);
        /// <summary>
        /// Nombre de tirages essayés pour un trésor limité
        /// </summary>
        private const int ESSAIS = 1000;

        public Form1()
        {
            InitializeComponent();
            tresor.charge();
            Affiche();
        }

        /// <summary>
        /// Tire un trésor du FP choisi et l'ajoute au coffre
        /// </summary>
        private void btnGenere_Click(object sender, EventArgs e)
        {
            int fp = (int)numFP.Value;
            lblMessage.Text = "";
            if (!chkLimite.Checked)
            {
                if (!tresor.Tresor(fp, ref coffre, gen, false, 0))
                    lblMessage.Text = "Pas de trésor pour le FP " + fp;
            }
            else
            {
                // Tresor refuse un trésor hors de la limite : on tire à nouveau
                int essai = 0;
                while (essai < ESSAIS && !tresor.Tresor(fp, ref coffre, gen, true, (int)numLimite.Value))
                    essai++;
                if (essai == ESSAIS)
                    lblMessage.Text = "Aucun trésor du FP " + fp + " dans la limite";
            }
            Affiche();
        }

        private void btnTrier_Click(object sender, EventArgs e)
        {
            coffre.Trier();
            Affiche();
        }

        private void btnTrierTunes_Click(object sender, EventArgs e)
        {
            coffre.Trier_tunes();
            Affiche();
        }

        private void btnVider_Click(object sender, EventArgs e)
        {
            coffre.Vider();
            Affiche();
        }

        private void Affiche_Changement(object sender, EventArgs e)
        {
            Affiche();
        }

        /// <summary>
        /// Affiche le contenu et les valeurs du coffre, au prix du marchand s'il est coché
        /// </summary>
        private void Affiche()
        {
            bool marchand = chkMarchand.Checked;
            int ratio = (int)numRatio.Value;
            lstCoffre.Items.Clear();
            coffre.Affiche_Listbox(ref lstCoffre, marchand, ratio);
            lblArmes.Text = "Armes : " + coffre.Valeur_armes(marchand, ratio);
            lblArmures.Text = "Armures : " + coffre.Valeur_armures(marchand, ratio);
            lblPotions.Text = "Potions : " + coffre.Valeur_potions(marchand, ratio);
            lblBaguettes.Text = "Baguettes : " + coffre.Valeur_baguettes(marchand, ratio);
            lblAnneaux.Text = "Anneaux : " + coffre.Valeur_anneaux(marchand, ratio);
            lblMerveil.Text = "Objets merveilleux : " + coffre.Valeur_merveil(marchand, ratio);
            lblDivers.Text = "Divers : " + coffre.Valeur_divers(marchand, ratio);
            lblTotal.Text = "Total : " + coffre.Valeur(marchand, ratio);
            if (coffre.Valeur(false, 100) == 0)
                picCoffre.Image = Properties.Resources._40coffre_v;
            else
                picCoffre.Image = Properties.Resources._40coffre;
        }
    }
}
