namespace ChestGEN
{
    partial class Form1
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblFP = new System.Windows.Forms.Label();
            this.numFP = new System.Windows.Forms.NumericUpDown();
            this.btnGenere = new System.Windows.Forms.Button();
            this.picCoffre = new System.Windows.Forms.PictureBox();
            this.chkLimite = new System.Windows.Forms.CheckBox();
            this.numLimite = new System.Windows.Forms.NumericUpDown();
            this.lblLimite = new System.Windows.Forms.Label();
            this.chkMarchand = new System.Windows.Forms.CheckBox();
            this.numRatio = new System.Windows.Forms.NumericUpDown();
            this.lblRatio = new System.Windows.Forms.Label();
            this.lstCoffre = new System.Windows.Forms.ListBox();
            this.lblArmes = new System.Windows.Forms.Label();
            this.lblArmures = new System.Windows.Forms.Label();
            this.lblPotions = new System.Windows.Forms.Label();
            this.lblBaguettes = new System.Windows.Forms.Label();
            this.lblAnneaux = new System.Windows.Forms.Label();
            this.lblMerveil = new System.Windows.Forms.Label();
            this.lblDivers = new System.Windows.Forms.Label();
            this.lblTotal = new System.Windows.Forms.Label();
            this.btnTrier = new System.Windows.Forms.Button();
            this.btnTrierTunes = new System.Windows.Forms.Button();
            this.btnVider = new System.Windows.Forms.Button();
            this.lblMessage = new System.Windows.Forms.Label();
            this.imgCategories = new System.Windows.Forms.ImageList(this.components);
            this.treeCatalogue = new System.Windows.Forms.TreeView();
            this.cbTri = new System.Windows.Forms.ComboBox();
            this.chkDecroissant = new System.Windows.Forms.CheckBox();
            this.btnTrierCatalogue = new System.Windows.Forms.Button();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.btnAjouter = new System.Windows.Forms.Button();
            this.cbGenre = new System.Windows.Forms.ComboBox();
            this.cbPuissance = new System.Windows.Forms.ComboBox();
            this.btnTirer = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numFP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCoffre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLimite)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRatio)).BeginInit();
            this.SuspendLayout();
            // 
            // lblFP
            // 
            this.lblFP.AutoSize = true;
            this.lblFP.Location = new System.Drawing.Point(12, 20);
            this.lblFP.Name = "lblFP";
            this.lblFP.TabIndex = 0;
            this.lblFP.Text = "FP :";
            // 
            // numFP
            // 
            this.numFP.Location = new System.Drawing.Point(48, 17);
            this.numFP.Name = "numFP";
            this.numFP.Size = new System.Drawing.Size(50, 20);
            this.numFP.TabIndex = 1;
            this.numFP.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // btnGenere
            // 
            this.btnGenere.Location = new System.Drawing.Point(110, 6);
            this.btnGenere.Name = "btnGenere";
            this.btnGenere.Image = global::ChestGEN.Properties.Resources.d20;
            this.btnGenere.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGenere.Size = new System.Drawing.Size(120, 46);
            this.btnGenere.TabIndex = 2;
            this.btnGenere.Text = "Générer";
            this.btnGenere.UseVisualStyleBackColor = true;
            this.btnGenere.Click += new System.EventHandler(this.btnGenere_Click);
            // 
            // picCoffre
            // 
            this.picCoffre.Location = new System.Drawing.Point(342, 6);
            this.picCoffre.Name = "picCoffre";
            this.picCoffre.Size = new System.Drawing.Size(40, 40);
            this.picCoffre.TabIndex = 3;
            this.picCoffre.TabStop = false;
            // 
            // chkLimite
            // 
            this.chkLimite.AutoSize = true;
            this.chkLimite.Location = new System.Drawing.Point(12, 61);
            this.chkLimite.Name = "chkLimite";
            this.chkLimite.TabIndex = 4;
            this.chkLimite.Text = "Limiter à ±";
            this.chkLimite.UseVisualStyleBackColor = true;
            // 
            // numLimite
            // 
            this.numLimite.Location = new System.Drawing.Point(100, 59);
            this.numLimite.Name = "numLimite";
            this.numLimite.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.numLimite.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numLimite.Size = new System.Drawing.Size(45, 20);
            this.numLimite.TabIndex = 5;
            this.numLimite.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            // 
            // lblLimite
            // 
            this.lblLimite.AutoSize = true;
            this.lblLimite.Location = new System.Drawing.Point(148, 63);
            this.lblLimite.Name = "lblLimite";
            this.lblLimite.TabIndex = 6;
            this.lblLimite.Text = "%";
            // 
            // chkMarchand
            // 
            this.chkMarchand.AutoSize = true;
            this.chkMarchand.Location = new System.Drawing.Point(190, 61);
            this.chkMarchand.Name = "chkMarchand";
            this.chkMarchand.TabIndex = 7;
            this.chkMarchand.Text = "Marchand à";
            this.chkMarchand.UseVisualStyleBackColor = true;
            this.chkMarchand.CheckedChanged += new System.EventHandler(this.Affiche_Changement);
            // 
            // numRatio
            // 
            this.numRatio.Location = new System.Drawing.Point(285, 59);
            this.numRatio.Name = "numRatio";
            this.numRatio.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numRatio.Size = new System.Drawing.Size(50, 20);
            this.numRatio.TabIndex = 8;
            this.numRatio.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numRatio.ValueChanged += new System.EventHandler(this.Affiche_Changement);
            // 
            // lblRatio
            // 
            this.lblRatio.AutoSize = true;
            this.lblRatio.Location = new System.Drawing.Point(338, 63);
            this.lblRatio.Name = "lblRatio";
            this.lblRatio.TabIndex = 9;
            this.lblRatio.Text = "%";
            // 
            // lstCoffre
            // 
            this.lstCoffre.FormattingEnabled = true;
            this.lstCoffre.Location = new System.Drawing.Point(12, 90);
            this.lstCoffre.Name = "lstCoffre";
            this.lstCoffre.Size = new System.Drawing.Size(370, 290);
            this.lstCoffre.TabIndex = 10;
            // 
            // lblArmes
            // 
            this.lblArmes.AutoSize = true;
            this.lblArmes.Location = new System.Drawing.Point(12, 390);
            this.lblArmes.Name = "lblArmes";
            this.lblArmes.TabIndex = 11;
            this.lblArmes.Text = "Armes : 0";
            // 
            // lblArmures
            // 
            this.lblArmures.AutoSize = true;
            this.lblArmures.Location = new System.Drawing.Point(12, 410);
            this.lblArmures.Name = "lblArmures";
            this.lblArmures.TabIndex = 12;
            this.lblArmures.Text = "Armures : 0";
            // 
            // lblPotions
            // 
            this.lblPotions.AutoSize = true;
            this.lblPotions.Location = new System.Drawing.Point(12, 430);
            this.lblPotions.Name = "lblPotions";
            this.lblPotions.TabIndex = 13;
            this.lblPotions.Text = "Potions : 0";
            // 
            // lblBaguettes
            // 
            this.lblBaguettes.AutoSize = true;
            this.lblBaguettes.Location = new System.Drawing.Point(12, 450);
            this.lblBaguettes.Name = "lblBaguettes";
            this.lblBaguettes.TabIndex = 14;
            this.lblBaguettes.Text = "Baguettes : 0";
            // 
            // lblAnneaux
            // 
            this.lblAnneaux.AutoSize = true;
            this.lblAnneaux.Location = new System.Drawing.Point(202, 390);
            this.lblAnneaux.Name = "lblAnneaux";
            this.lblAnneaux.TabIndex = 15;
            this.lblAnneaux.Text = "Anneaux : 0";
            // 
            // lblMerveil
            // 
            this.lblMerveil.AutoSize = true;
            this.lblMerveil.Location = new System.Drawing.Point(202, 410);
            this.lblMerveil.Name = "lblMerveil";
            this.lblMerveil.TabIndex = 16;
            this.lblMerveil.Text = "Objets merveilleux : 0";
            // 
            // lblDivers
            // 
            this.lblDivers.AutoSize = true;
            this.lblDivers.Location = new System.Drawing.Point(202, 430);
            this.lblDivers.Name = "lblDivers";
            this.lblDivers.TabIndex = 17;
            this.lblDivers.Text = "Divers : 0";
            // 
            // lblTotal
            // 
            this.lblTotal.AutoSize = true;
            this.lblTotal.Location = new System.Drawing.Point(202, 450);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.TabIndex = 18;
            this.lblTotal.Text = "Total : 0";
            // 
            // btnTrier
            // 
            this.btnTrier.Location = new System.Drawing.Point(12, 475);
            this.btnTrier.Name = "btnTrier";
            this.btnTrier.Size = new System.Drawing.Size(110, 25);
            this.btnTrier.TabIndex = 19;
            this.btnTrier.Text = "Trier par nom";
            this.btnTrier.UseVisualStyleBackColor = true;
            this.btnTrier.Click += new System.EventHandler(this.btnTrier_Click);
            // 
            // btnTrierTunes
            // 
            this.btnTrierTunes.Location = new System.Drawing.Point(130, 475);
            this.btnTrierTunes.Name = "btnTrierTunes";
            this.btnTrierTunes.Size = new System.Drawing.Size(110, 25);
            this.btnTrierTunes.TabIndex = 20;
            this.btnTrierTunes.Text = "Trier par prix";
            this.btnTrierTunes.UseVisualStyleBackColor = true;
            this.btnTrierTunes.Click += new System.EventHandler(this.btnTrierTunes_Click);
            // 
            // btnVider
            // 
            this.btnVider.Location = new System.Drawing.Point(272, 475);
            this.btnVider.Name = "btnVider";
            this.btnVider.Size = new System.Drawing.Size(110, 25);
            this.btnVider.TabIndex = 21;
            this.btnVider.Text = "Vider";
            this.btnVider.UseVisualStyleBackColor = true;
            this.btnVider.Click += new System.EventHandler(this.btnVider_Click);
            // 
            // lblMessage
            // 
            this.lblMessage.AutoSize = true;
            this.lblMessage.Location = new System.Drawing.Point(12, 510);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.ForeColor = System.Drawing.Color.DarkRed;
            this.lblMessage.TabIndex = 22;
            this.lblMessage.Text = "";
            // 
            // imgCategories
            // 
            this.imgCategories.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imgCategories.ImageSize = new System.Drawing.Size(20, 20);
            this.imgCategories.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // treeCatalogue
            // 
            this.treeCatalogue.ImageList = this.imgCategories;
            this.treeCatalogue.Location = new System.Drawing.Point(400, 12);
            this.treeCatalogue.Name = "treeCatalogue";
            this.treeCatalogue.Size = new System.Drawing.Size(300, 490);
            this.treeCatalogue.TabIndex = 23;
            this.treeCatalogue.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeCatalogue_AfterSelect);
            // 
            // cbTri
            // 
            this.cbTri.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTri.FormattingEnabled = true;
            this.cbTri.Items.AddRange(new object[] {
            "Nom",
            "Type",
            "Prix"});
            this.cbTri.Location = new System.Drawing.Point(710, 12);
            this.cbTri.Name = "cbTri";
            this.cbTri.Size = new System.Drawing.Size(180, 21);
            this.cbTri.TabIndex = 24;
            // 
            // chkDecroissant
            // 
            this.chkDecroissant.AutoSize = true;
            this.chkDecroissant.Location = new System.Drawing.Point(710, 40);
            this.chkDecroissant.Name = "chkDecroissant";
            this.chkDecroissant.TabIndex = 25;
            this.chkDecroissant.Text = "Décroissant";
            this.chkDecroissant.UseVisualStyleBackColor = true;
            // 
            // btnTrierCatalogue
            // 
            this.btnTrierCatalogue.Location = new System.Drawing.Point(710, 64);
            this.btnTrierCatalogue.Name = "btnTrierCatalogue";
            this.btnTrierCatalogue.Size = new System.Drawing.Size(180, 25);
            this.btnTrierCatalogue.TabIndex = 26;
            this.btnTrierCatalogue.Text = "Trier le catalogue";
            this.btnTrierCatalogue.UseVisualStyleBackColor = true;
            this.btnTrierCatalogue.Click += new System.EventHandler(this.btnTrierCatalogue_Click);
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(710, 100);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Multiline = true;
            this.txtDescription.ReadOnly = true;
            this.txtDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDescription.Size = new System.Drawing.Size(180, 200);
            this.txtDescription.TabIndex = 27;
            // 
            // btnAjouter
            // 
            this.btnAjouter.Location = new System.Drawing.Point(710, 310);
            this.btnAjouter.Name = "btnAjouter";
            this.btnAjouter.Size = new System.Drawing.Size(180, 25);
            this.btnAjouter.TabIndex = 28;
            this.btnAjouter.Text = "Ajouter au coffre";
            this.btnAjouter.UseVisualStyleBackColor = true;
            this.btnAjouter.Click += new System.EventHandler(this.btnAjouter_Click);
            // 
            // cbGenre
            // 
            this.cbGenre.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGenre.FormattingEnabled = true;
            this.cbGenre.Items.AddRange(new object[] {
            "boucliers",
            "armures",
            "potions",
            "parchemins",
            "armes",
            "anneaux",
            "baguettes",
            "batons",
            "sceptres",
            "objets"});
            this.cbGenre.Location = new System.Drawing.Point(710, 370);
            this.cbGenre.Name = "cbGenre";
            this.cbGenre.Size = new System.Drawing.Size(180, 21);
            this.cbGenre.TabIndex = 29;
            // 
            // cbPuissance
            // 
            this.cbPuissance.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPuissance.FormattingEnabled = true;
            this.cbPuissance.Items.AddRange(new object[] {
            "faible",
            "intermédiaire",
            "puissant"});
            this.cbPuissance.Location = new System.Drawing.Point(710, 397);
            this.cbPuissance.Name = "cbPuissance";
            this.cbPuissance.Size = new System.Drawing.Size(180, 21);
            this.cbPuissance.TabIndex = 30;
            // 
            // btnTirer
            // 
            this.btnTirer.Location = new System.Drawing.Point(710, 424);
            this.btnTirer.Name = "btnTirer";
            this.btnTirer.Size = new System.Drawing.Size(180, 25);
            this.btnTirer.TabIndex = 31;
            this.btnTirer.Text = "Tirer un objet";
            this.btnTirer.UseVisualStyleBackColor = true;
            this.btnTirer.Click += new System.EventHandler(this.btnTirer_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 540);
            this.Controls.Add(this.btnTirer);
            this.Controls.Add(this.cbPuissance);
            this.Controls.Add(this.cbGenre);
            this.Controls.Add(this.btnAjouter);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.btnTrierCatalogue);
            this.Controls.Add(this.chkDecroissant);
            this.Controls.Add(this.cbTri);
            this.Controls.Add(this.treeCatalogue);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.btnVider);
            this.Controls.Add(this.btnTrierTunes);
            this.Controls.Add(this.btnTrier);
            this.Controls.Add(this.lblTotal);
            this.Controls.Add(this.lblDivers);
            this.Controls.Add(this.lblMerveil);
            this.Controls.Add(this.lblAnneaux);
            this.Controls.Add(this.lblBaguettes);
            this.Controls.Add(this.lblPotions);
            this.Controls.Add(this.lblArmures);
            this.Controls.Add(this.lblArmes);
            this.Controls.Add(this.lstCoffre);
            this.Controls.Add(this.lblRatio);
            this.Controls.Add(this.numRatio);
            this.Controls.Add(this.chkMarchand);
            this.Controls.Add(this.lblLimite);
            this.Controls.Add(this.numLimite);
            this.Controls.Add(this.chkLimite);
            this.Controls.Add(this.picCoffre);
            this.Controls.Add(this.btnGenere);
            this.Controls.Add(this.numFP);
            this.Controls.Add(this.lblFP);
            this.Name = "Form1";
            this.Text = "ChestGEN";
            ((System.ComponentModel.ISupportInitialize)(this.numFP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCoffre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLimite)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRatio)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        internal System.Windows.Forms.Label lblFP;
        internal System.Windows.Forms.NumericUpDown numFP;
        internal System.Windows.Forms.Button btnGenere;
        internal System.Windows.Forms.PictureBox picCoffre;
        internal System.Windows.Forms.CheckBox chkLimite;
        internal System.Windows.Forms.NumericUpDown numLimite;
        internal System.Windows.Forms.Label lblLimite;
        internal System.Windows.Forms.CheckBox chkMarchand;
        internal System.Windows.Forms.NumericUpDown numRatio;
        internal System.Windows.Forms.Label lblRatio;
        internal System.Windows.Forms.ListBox lstCoffre;
        internal System.Windows.Forms.Label lblArmes;
        internal System.Windows.Forms.Label lblArmures;
        internal System.Windows.Forms.Label lblPotions;
        internal System.Windows.Forms.Label lblBaguettes;
        internal System.Windows.Forms.Label lblAnneaux;
        internal System.Windows.Forms.Label lblMerveil;
        internal System.Windows.Forms.Label lblDivers;
        internal System.Windows.Forms.Label lblTotal;
        internal System.Windows.Forms.Button btnTrier;
        internal System.Windows.Forms.Button btnTrierTunes;
        internal System.Windows.Forms.Button btnVider;
        internal System.Windows.Forms.Label lblMessage;
        internal System.Windows.Forms.ImageList imgCategories;
        internal System.Windows.Forms.TreeView treeCatalogue;
        internal System.Windows.Forms.ComboBox cbTri;
        internal System.Windows.Forms.CheckBox chkDecroissant;
        internal System.Windows.Forms.Button btnTrierCatalogue;
        internal System.Windows.Forms.TextBox txtDescription;
        internal System.Windows.Forms.Button btnAjouter;
        internal System.Windows.Forms.ComboBox cbGenre;
        internal System.Windows.Forms.ComboBox cbPuissance;
        internal System.Windows.Forms.Button btnTirer;
    }
}
