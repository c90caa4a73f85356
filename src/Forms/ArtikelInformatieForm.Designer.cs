namespace CALVOTRO.Forms
{
    partial class ArtikelInformatieForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void StyleLabel(System.Windows.Forms.Label label, string name, int x, int y, int width, int tabIndex, string text)
        {
            label.AutoSize = true;
            label.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label.ForeColor = System.Drawing.Color.FromArgb(0, 121, 44);
            label.Location = new System.Drawing.Point(x, y);
            label.Name = name;
            label.Size = new System.Drawing.Size(width, 16);
            label.TabIndex = tabIndex;
            if (text != null)
            {
                label.Text = text;
            }
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ArtikelInformatieForm));
            this.panel1 = new System.Windows.Forms.Panel();
            this.tabcontrolArtikelInformatie = new System.Windows.Forms.TabControl();
            this.tabBestelInformatie = new System.Windows.Forms.TabPage();
            this.lblArtikelNummer = new System.Windows.Forms.Label();
            this.lblArtikelOmschrijving = new System.Windows.Forms.Label();
            this.lblGTINNummer = new System.Windows.Forms.Label();
            this.lblGTINNummerVervanger = new System.Windows.Forms.Label();
            this.lblArtikelNummerVervanger = new System.Windows.Forms.Label();
            this.lblArtikelNummerVervangerLabel = new System.Windows.Forms.Label();
            this.lblArtikelOmschrijvingLabel = new System.Windows.Forms.Label();
            this.lblGTINLabel = new System.Windows.Forms.Label();
            this.lblGTINVervangerLabel = new System.Windows.Forms.Label();
            this.lblArtikelNummerLabel = new System.Windows.Forms.Label();
            this.tabLeveranciersInformatie = new System.Windows.Forms.TabPage();
            this.lblFabrikant = new System.Windows.Forms.Label();
            this.lblType = new System.Windows.Forms.Label();
            this.lblArtikelcodeLeverancier = new System.Windows.Forms.Label();
            this.lblSerie = new System.Windows.Forms.Label();
            this.lblSerieLabel = new System.Windows.Forms.Label();
            this.lblTypeLabel = new System.Windows.Forms.Label();
            this.lblArtikelCodeLeverancierLabel = new System.Windows.Forms.Label();
            this.lblFabrikantLabel = new System.Windows.Forms.Label();
            this.tabLeverInformatie = new System.Windows.Forms.TabPage();
            this.lblVoorraadOpDC = new System.Windows.Forms.Label();
            this.lblGevraagdAantalBeschikbaar = new System.Windows.Forms.Label();
            this.lblUwVKNummer = new System.Windows.Forms.Label();
            this.lblVoorraadOpUwVK = new System.Windows.Forms.Label();
            this.lblVoorraadOpUwVKLabel = new System.Windows.Forms.Label();
            this.lblGevraagdAantalBeschikbaarLabel = new System.Windows.Forms.Label();
            this.lblUwVKNummerLabel = new System.Windows.Forms.Label();
            this.lblVoorraadOpDCLabel = new System.Windows.Forms.Label();
            this.lblMinimumAfname = new System.Windows.Forms.Label();
            this.lblVoorraadArtikel = new System.Windows.Forms.Label();
            this.lblBeschikbaar = new System.Windows.Forms.Label();
            this.lblBestelhoeveelheidVeelvoud = new System.Windows.Forms.Label();
            this.lblBestelhoeveelheidVeelvoudLabel = new System.Windows.Forms.Label();
            this.lblVoorraadArtikelLabel = new System.Windows.Forms.Label();
            this.lblBeschikbaarLabel = new System.Windows.Forms.Label();
            this.lblMinimumAfnameLabel = new System.Windows.Forms.Label();
            this.tabArtikelInformatie = new System.Windows.Forms.TabPage();
            this.lblCBSNummer = new System.Windows.Forms.Label();
            this.lblOpmerking = new System.Windows.Forms.Label();
            this.lblOpmerkingLabel = new System.Windows.Forms.Label();
            this.lblCBSNummerLabel = new System.Windows.Forms.Label();
            this.lblBreedte = new System.Windows.Forms.Label();
            this.lblLengte = new System.Windows.Forms.Label();
            this.lblGewicht = new System.Windows.Forms.Label();
            this.lblHoogte = new System.Windows.Forms.Label();
            this.lblHoogteLabel = new System.Windows.Forms.Label();
            this.lblLengteLabel = new System.Windows.Forms.Label();
            this.lblGewichtLabel = new System.Windows.Forms.Label();
            this.lblBreedteLabel = new System.Windows.Forms.Label();
            this.tabPrijsInformatie = new System.Windows.Forms.TabPage();
            this.lblBTWPercentage = new System.Windows.Forms.Label();
            this.lblAfvalBeheerBijdrage = new System.Windows.Forms.Label();
            this.lblAfvalBeheerBijdrageLabel = new System.Windows.Forms.Label();
            this.lblBTWPercentageLabel = new System.Windows.Forms.Label();
            this.lblBrutoVerkoopPrijs = new System.Windows.Forms.Label();
            this.lblNettoPrijs = new System.Windows.Forms.Label();
            this.lblKortingsCode = new System.Windows.Forms.Label();
            this.lblAdviesPrijs = new System.Windows.Forms.Label();
            this.lblAdviesPrijsLabel = new System.Windows.Forms.Label();
            this.lblNettoPrijsLabel = new System.Windows.Forms.Label();
            this.lblKortingsCodeLabel = new System.Windows.Forms.Label();
            this.lblBrutoVerkoopPrijsLabel = new System.Windows.Forms.Label();
            this.tabETIMInformatie = new System.Windows.Forms.TabPage();
            this.dgvEtimInformatie = new System.Windows.Forms.DataGridView();
            this.dsEtimInformatie = new System.Data.DataSet();
            this.EtimInformatie = new System.Data.DataTable();
            this.Id = new System.Data.DataColumn();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.lblError = new System.Windows.Forms.Label();
            this.oLabTopTextVet = new System.Windows.Forms.Label();
            this.oButSluiten = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label16 = new System.Windows.Forms.Label();
            this.oHelpLink = new System.Windows.Forms.LinkLabel();
            this.idDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.parameterNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.valueDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1.SuspendLayout();
            this.tabcontrolArtikelInformatie.SuspendLayout();
            this.tabBestelInformatie.SuspendLayout();
            this.tabLeveranciersInformatie.SuspendLayout();
            this.tabLeverInformatie.SuspendLayout();
            this.tabArtikelInformatie.SuspendLayout();
            this.tabPrijsInformatie.SuspendLayout();
            this.tabETIMInformatie.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEtimInformatie)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsEtimInformatie)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EtimInformatie)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.tabcontrolArtikelInformatie);
            this.panel1.Location = new System.Drawing.Point(0, 82);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1084, 350);
            this.panel1.TabIndex = 1;
            // 
            // tabcontrolArtikelInformatie
            // 
            this.tabcontrolArtikelInformatie.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabcontrolArtikelInformatie.Controls.Add(this.tabBestelInformatie);
            this.tabcontrolArtikelInformatie.Controls.Add(this.tabLeveranciersInformatie);
            this.tabcontrolArtikelInformatie.Controls.Add(this.tabLeverInformatie);
            this.tabcontrolArtikelInformatie.Controls.Add(this.tabArtikelInformatie);
            this.tabcontrolArtikelInformatie.Controls.Add(this.tabPrijsInformatie);
            this.tabcontrolArtikelInformatie.Controls.Add(this.tabETIMInformatie);
            this.tabcontrolArtikelInformatie.Location = new System.Drawing.Point(12, 15);
            this.tabcontrolArtikelInformatie.Name = "tabcontrolArtikelInformatie";
            this.tabcontrolArtikelInformatie.SelectedIndex = 0;
            this.tabcontrolArtikelInformatie.Size = new System.Drawing.Size(1063, 320);
            this.tabcontrolArtikelInformatie.TabIndex = 0;
            // 
            // tabBestelInformatie
            // 
            this.tabBestelInformatie.Controls.Add(this.lblArtikelNummer);
            this.tabBestelInformatie.Controls.Add(this.lblArtikelOmschrijving);
            this.tabBestelInformatie.Controls.Add(this.lblGTINNummer);
            this.tabBestelInformatie.Controls.Add(this.lblGTINNummerVervanger);
            this.tabBestelInformatie.Controls.Add(this.lblArtikelNummerVervanger);
            this.tabBestelInformatie.Controls.Add(this.lblArtikelNummerVervangerLabel);
            this.tabBestelInformatie.Controls.Add(this.lblArtikelOmschrijvingLabel);
            this.tabBestelInformatie.Controls.Add(this.lblGTINLabel);
            this.tabBestelInformatie.Controls.Add(this.lblGTINVervangerLabel);
            this.tabBestelInformatie.Controls.Add(this.lblArtikelNummerLabel);
            this.tabBestelInformatie.Location = new System.Drawing.Point(4, 22);
            this.tabBestelInformatie.Name = "tabBestelInformatie";
            this.tabBestelInformatie.Padding = new System.Windows.Forms.Padding(3);
            this.tabBestelInformatie.Size = new System.Drawing.Size(1055, 294);
            this.tabBestelInformatie.TabIndex = 0;
            this.tabBestelInformatie.Text = "Bestel Informatie";
            this.tabBestelInformatie.UseVisualStyleBackColor = true;
            StyleLabel(this.lblArtikelNummer, "lblArtikelNummer", 195, 6, 0, 28, null);
            StyleLabel(this.lblArtikelOmschrijving, "lblArtikelOmschrijving", 195, 28, 0, 27, null);
            StyleLabel(this.lblGTINNummer, "lblGTINNummer", 195, 50, 0, 26, null);
            StyleLabel(this.lblGTINNummerVervanger, "lblGTINNummerVervanger", 195, 94, 0, 25, null);
            StyleLabel(this.lblArtikelNummerVervanger, "lblArtikelNummerVervanger", 195, 72, 0, 24, null);
            StyleLabel(this.lblArtikelNummerVervangerLabel, "lblArtikelNummerVervangerLabel", 6, 72, 183, 23, "Artikel Nummer Vervanger:");
            StyleLabel(this.lblArtikelOmschrijvingLabel, "lblArtikelOmschrijvingLabel", 6, 28, 143, 22, "Artikel Omschrijving:");
            StyleLabel(this.lblGTINLabel, "lblGTINLabel", 6, 50, 46, 21, "GTIN:");
            StyleLabel(this.lblGTINVervangerLabel, "lblGTINVervangerLabel", 6, 94, 117, 20, "GTIN Vervanger:");
            StyleLabel(this.lblArtikelNummerLabel, "lblArtikelNummerLabel", 6, 6, 112, 19, "Artikel Nummer:");
            // 
            // tabLeveranciersInformatie
            // 
            this.tabLeveranciersInformatie.Controls.Add(this.lblFabrikant);
            this.tabLeveranciersInformatie.Controls.Add(this.lblType);
            this.tabLeveranciersInformatie.Controls.Add(this.lblArtikelcodeLeverancier);
            this.tabLeveranciersInformatie.Controls.Add(this.lblSerie);
            this.tabLeveranciersInformatie.Controls.Add(this.lblSerieLabel);
            this.tabLeveranciersInformatie.Controls.Add(this.lblTypeLabel);
            this.tabLeveranciersInformatie.Controls.Add(this.lblArtikelCodeLeverancierLabel);
            this.tabLeveranciersInformatie.Controls.Add(this.lblFabrikantLabel);
            this.tabLeveranciersInformatie.Location = new System.Drawing.Point(4, 22);
            this.tabLeveranciersInformatie.Name = "tabLeveranciersInformatie";
            this.tabLeveranciersInformatie.Padding = new System.Windows.Forms.Padding(3);
            this.tabLeveranciersInformatie.Size = new System.Drawing.Size(1055, 294);
            this.tabLeveranciersInformatie.TabIndex = 1;
            this.tabLeveranciersInformatie.Text = "Leveranciers Informatie";
            this.tabLeveranciersInformatie.UseVisualStyleBackColor = true;
            StyleLabel(this.lblFabrikant, "lblFabrikant", 180, 6, 0, 38, null);
            StyleLabel(this.lblType, "lblType", 180, 50, 0, 37, null);
            StyleLabel(this.lblArtikelcodeLeverancier, "lblArtikelcodeLeverancier", 180, 72, 0, 36, null);
            StyleLabel(this.lblSerie, "lblSerie", 180, 28, 0, 34, null);
            StyleLabel(this.lblSerieLabel, "lblSerieLabel", 6, 28, 47, 33, "Serie:");
            StyleLabel(this.lblTypeLabel, "lblTypeLabel", 6, 50, 46, 32, "Type:");
            StyleLabel(this.lblArtikelCodeLeverancierLabel, "lblArtikelCodeLeverancierLabel", 6, 72, 168, 31, "Artikelcode Leverancier:");
            StyleLabel(this.lblFabrikantLabel, "lblFabrikantLabel", 6, 6, 74, 29, "Fabrikant:");
            // 
            // tabLeverInformatie
            // 
            this.tabLeverInformatie.Controls.Add(this.lblVoorraadOpDC);
            this.tabLeverInformatie.Controls.Add(this.lblGevraagdAantalBeschikbaar);
            this.tabLeverInformatie.Controls.Add(this.lblUwVKNummer);
            this.tabLeverInformatie.Controls.Add(this.lblVoorraadOpUwVK);
            this.tabLeverInformatie.Controls.Add(this.lblVoorraadOpUwVKLabel);
            this.tabLeverInformatie.Controls.Add(this.lblGevraagdAantalBeschikbaarLabel);
            this.tabLeverInformatie.Controls.Add(this.lblUwVKNummerLabel);
            this.tabLeverInformatie.Controls.Add(this.lblVoorraadOpDCLabel);
            this.tabLeverInformatie.Controls.Add(this.lblMinimumAfname);
            this.tabLeverInformatie.Controls.Add(this.lblVoorraadArtikel);
            this.tabLeverInformatie.Controls.Add(this.lblBeschikbaar);
            this.tabLeverInformatie.Controls.Add(this.lblBestelhoeveelheidVeelvoud);
            this.tabLeverInformatie.Controls.Add(this.lblBestelhoeveelheidVeelvoudLabel);
            this.tabLeverInformatie.Controls.Add(this.lblVoorraadArtikelLabel);
            this.tabLeverInformatie.Controls.Add(this.lblBeschikbaarLabel);
            this.tabLeverInformatie.Controls.Add(this.lblMinimumAfnameLabel);
            this.tabLeverInformatie.Location = new System.Drawing.Point(4, 22);
            this.tabLeverInformatie.Name = "tabLeverInformatie";
            this.tabLeverInformatie.Size = new System.Drawing.Size(1055, 294);
            this.tabLeverInformatie.TabIndex = 2;
            this.tabLeverInformatie.Text = "Lever Informatie";
            this.tabLeverInformatie.UseVisualStyleBackColor = true;
            StyleLabel(this.lblVoorraadOpDC, "lblVoorraadOpDC", 217, 94, 0, 54, null);
            StyleLabel(this.lblGevraagdAantalBeschikbaar, "lblGevraagdAantalBeschikbaar", 217, 138, 0, 53, null);
            StyleLabel(this.lblUwVKNummer, "lblUwVKNummer", 217, 160, 0, 52, null);
            StyleLabel(this.lblVoorraadOpUwVK, "lblVoorraadOpUwVK", 217, 116, 0, 51, null);
            StyleLabel(this.lblVoorraadOpUwVKLabel, "lblVoorraadOpUwVKLabel", 6, 116, 139, 50, "Voorraad op uw VK:");
            StyleLabel(this.lblGevraagdAantalBeschikbaarLabel, "lblGevraagdAantalBeschikbaarLabel", 6, 138, 205, 49, "Gevraagd aantal beschikbaar:");
            StyleLabel(this.lblUwVKNummerLabel, "lblUwVKNummerLabel", 6, 160, 112, 48, "Uw VK nummer:");
            StyleLabel(this.lblVoorraadOpDCLabel, "lblVoorraadOpDCLabel", 6, 94, 116, 47, "Voorraad op DC:");
            StyleLabel(this.lblMinimumAfname, "lblMinimumAfname", 217, 6, 0, 46, null);
            StyleLabel(this.lblVoorraadArtikel, "lblVoorraadArtikel", 217, 50, 0, 45, null);
            StyleLabel(this.lblBeschikbaar, "lblBeschikbaar", 217, 72, 0, 44, null);
            StyleLabel(this.lblBestelhoeveelheidVeelvoud, "lblBestelhoeveelheidVeelvoud", 217, 28, 0, 43, null);
            StyleLabel(this.lblBestelhoeveelheidVeelvoudLabel, "lblBestelhoeveelheidVeelvoudLabel", 6, 28, 196, 42, "Bestelhoeveelheid Veelvoud:");
            StyleLabel(this.lblVoorraadArtikelLabel, "lblVoorraadArtikelLabel", 6, 50, 112, 41, "Voorraadartikel:");
            StyleLabel(this.lblBeschikbaarLabel, "lblBeschikbaarLabel", 6, 72, 92, 40, "Beschikbaar:");
            StyleLabel(this.lblMinimumAfnameLabel, "lblMinimumAfnameLabel", 6, 6, 123, 39, "Minimum Afname:");
            // 
            // tabArtikelInformatie
            // 
            this.tabArtikelInformatie.Controls.Add(this.lblCBSNummer);
            this.tabArtikelInformatie.Controls.Add(this.lblOpmerking);
            this.tabArtikelInformatie.Controls.Add(this.lblOpmerkingLabel);
            this.tabArtikelInformatie.Controls.Add(this.lblCBSNummerLabel);
            this.tabArtikelInformatie.Controls.Add(this.lblBreedte);
            this.tabArtikelInformatie.Controls.Add(this.lblLengte);
            this.tabArtikelInformatie.Controls.Add(this.lblGewicht);
            this.tabArtikelInformatie.Controls.Add(this.lblHoogte);
            this.tabArtikelInformatie.Controls.Add(this.lblHoogteLabel);
            this.tabArtikelInformatie.Controls.Add(this.lblLengteLabel);
            this.tabArtikelInformatie.Controls.Add(this.lblGewichtLabel);
            this.tabArtikelInformatie.Controls.Add(this.lblBreedteLabel);
            this.tabArtikelInformatie.Location = new System.Drawing.Point(4, 22);
            this.tabArtikelInformatie.Name = "tabArtikelInformatie";
            this.tabArtikelInformatie.Size = new System.Drawing.Size(1055, 294);
            this.tabArtikelInformatie.TabIndex = 3;
            this.tabArtikelInformatie.Text = "Artikel Informatie";
            this.tabArtikelInformatie.UseVisualStyleBackColor = true;
            StyleLabel(this.lblCBSNummer, "lblCBSNummer", 109, 94, 0, 70, null);
            StyleLabel(this.lblOpmerking, "lblOpmerking", 109, 116, 0, 67, null);
            StyleLabel(this.lblOpmerkingLabel, "lblOpmerkingLabel", 6, 116, 35, 66, "test");
            StyleLabel(this.lblCBSNummerLabel, "lblCBSNummerLabel", 6, 94, 35, 63, "test");
            StyleLabel(this.lblBreedte, "lblBreedte", 109, 6, 0, 62, null);
            StyleLabel(this.lblLengte, "lblLengte", 109, 50, 0, 61, null);
            StyleLabel(this.lblGewicht, "lblGewicht", 109, 72, 0, 60, null);
            StyleLabel(this.lblHoogte, "lblHoogte", 109, 28, 0, 59, null);
            StyleLabel(this.lblHoogteLabel, "lblHoogteLabel", 6, 28, 35, 58, "test");
            StyleLabel(this.lblLengteLabel, "lblLengteLabel", 6, 50, 35, 57, "test");
            StyleLabel(this.lblGewichtLabel, "lblGewichtLabel", 6, 72, 35, 56, "test");
            StyleLabel(this.lblBreedteLabel, "lblBreedteLabel", 6, 6, 35, 55, "test");
            // 
            // tabPrijsInformatie
            // 
            this.tabPrijsInformatie.Controls.Add(this.lblBTWPercentage);
            this.tabPrijsInformatie.Controls.Add(this.lblAfvalBeheerBijdrage);
            this.tabPrijsInformatie.Controls.Add(this.lblAfvalBeheerBijdrageLabel);
            this.tabPrijsInformatie.Controls.Add(this.lblBTWPercentageLabel);
            this.tabPrijsInformatie.Controls.Add(this.lblBrutoVerkoopPrijs);
            this.tabPrijsInformatie.Controls.Add(this.lblNettoPrijs);
            this.tabPrijsInformatie.Controls.Add(this.lblKortingsCode);
            this.tabPrijsInformatie.Controls.Add(this.lblAdviesPrijs);
            this.tabPrijsInformatie.Controls.Add(this.lblAdviesPrijsLabel);
            this.tabPrijsInformatie.Controls.Add(this.lblNettoPrijsLabel);
            this.tabPrijsInformatie.Controls.Add(this.lblKortingsCodeLabel);
            this.tabPrijsInformatie.Controls.Add(this.lblBrutoVerkoopPrijsLabel);
            this.tabPrijsInformatie.Location = new System.Drawing.Point(4, 22);
            this.tabPrijsInformatie.Name = "tabPrijsInformatie";
            this.tabPrijsInformatie.Size = new System.Drawing.Size(1055, 294);
            this.tabPrijsInformatie.TabIndex = 4;
            this.tabPrijsInformatie.Text = "Prijs Informatie";
            this.tabPrijsInformatie.UseVisualStyleBackColor = true;
            StyleLabel(this.lblBTWPercentage, "lblBTWPercentage", 212, 94, 0, 82, null);
            StyleLabel(this.lblAfvalBeheerBijdrage, "lblAfvalBeheerBijdrage", 212, 116, 0, 81, null);
            StyleLabel(this.lblAfvalBeheerBijdrageLabel, "lblAfvalBeheerBijdrageLabel", 6, 116, 144, 80, "Afvalbeheerbijdrage:");
            StyleLabel(this.lblBTWPercentageLabel, "lblBTWPercentageLabel", 6, 94, 124, 79, "BTW percentage:");
            StyleLabel(this.lblBrutoVerkoopPrijs, "lblBrutoVerkoopPrijs", 212, 6, 0, 78, null);
            StyleLabel(this.lblNettoPrijs, "lblNettoPrijs", 212, 50, 0, 77, null);
            StyleLabel(this.lblKortingsCode, "lblKortingsCode", 212, 72, 0, 76, null);
            StyleLabel(this.lblAdviesPrijs, "lblAdviesPrijs", 212, 28, 0, 75, null);
            StyleLabel(this.lblAdviesPrijsLabel, "lblAdviesPrijsLabel", 6, 28, 84, 74, "Adviesprijs:");
            StyleLabel(this.lblNettoPrijsLabel, "lblNettoPrijsLabel", 6, 50, 150, 73, "Nettoprijs (ex. BTW):");
            StyleLabel(this.lblKortingsCodeLabel, "lblKortingsCodeLabel", 6, 72, 99, 72, "Kortingscode:");
            StyleLabel(this.lblBrutoVerkoopPrijsLabel, "lblBrutoVerkoopPrijsLabel", 6, 6, 200, 71, "Brutoverkoopprijs (ex. BTW):");
            // 
            // tabETIMInformatie
            // 
            this.tabETIMInformatie.Controls.Add(this.dgvEtimInformatie);
            this.tabETIMInformatie.Location = new System.Drawing.Point(4, 22);
            this.tabETIMInformatie.Name = "tabETIMInformatie";
            this.tabETIMInformatie.Size = new System.Drawing.Size(1055, 294);
            this.tabETIMInformatie.TabIndex = 5;
            this.tabETIMInformatie.Text = "ETIM Informatie";
            this.tabETIMInformatie.UseVisualStyleBackColor = true;
            // 
            // dgvEtimInformatie
            // 
            this.dgvEtimInformatie.AllowUserToAddRows = false;
            this.dgvEtimInformatie.AllowUserToDeleteRows = false;
            this.dgvEtimInformatie.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvEtimInformatie.AutoGenerateColumns = false;
            this.dgvEtimInformatie.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvEtimInformatie.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvEtimInformatie.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.idDataGridViewTextBoxColumn,
            this.parameterNameDataGridViewTextBoxColumn,
            this.valueDataGridViewTextBoxColumn});
            this.dgvEtimInformatie.DataMember = "EtimInformatie";
            this.dgvEtimInformatie.DataSource = this.dsEtimInformatie;
            this.dgvEtimInformatie.Location = new System.Drawing.Point(3, 3);
            this.dgvEtimInformatie.Name = "dgvEtimInformatie";
            this.dgvEtimInformatie.Size = new System.Drawing.Size(1049, 288);
            this.dgvEtimInformatie.TabIndex = 0;
            // 
            // dsEtimInformatie
            // 
            this.dsEtimInformatie.DataSetName = "EtimInformatie";
            this.dsEtimInformatie.Tables.AddRange(new System.Data.DataTable[] {
            this.EtimInformatie});
            // 
            // EtimInformatie
            // 
            this.EtimInformatie.Columns.AddRange(new System.Data.DataColumn[] {
            this.Id,
            this.dataColumn1,
            this.dataColumn2});
            this.EtimInformatie.TableName = "EtimInformatie";
            // 
            // Id
            // 
            this.Id.AllowDBNull = false;
            this.Id.AutoIncrement = true;
            this.Id.Caption = "ID";
            this.Id.ColumnName = "Id";
            this.Id.DataType = typeof(int);
            // 
            // dataColumn1
            // 
            this.dataColumn1.Caption = "ParameterName";
            this.dataColumn1.ColumnName = "ParameterName";
            // 
            // dataColumn2
            // 
            this.dataColumn2.Caption = "Value";
            this.dataColumn2.ColumnName = "Value";
            // 
            // lblError
            // 
            StyleLabel(this.lblError, "lblError", 154, 63, 0, 18, null);
            // 
            // oLabTopTextVet
            // 
            this.oLabTopTextVet.AutoSize = true;
            this.oLabTopTextVet.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.oLabTopTextVet.ForeColor = System.Drawing.Color.FromArgb(0, 121, 44);
            this.oLabTopTextVet.Location = new System.Drawing.Point(12, 61);
            this.oLabTopTextVet.Name = "oLabTopTextVet";
            this.oLabTopTextVet.Size = new System.Drawing.Size(136, 16);
            this.oLabTopTextVet.TabIndex = 17;
            this.oLabTopTextVet.Text = "Artikel Informatie";
            // 
            // oButSluiten
            // 
            this.oButSluiten.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.oButSluiten.BackColor = System.Drawing.Color.Transparent;
            this.oButSluiten.BackgroundImage = global::CALVOTRO.Properties.Resources._00_green;
            this.oButSluiten.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.oButSluiten.Cursor = System.Windows.Forms.Cursors.Hand;
            this.oButSluiten.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.oButSluiten.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.oButSluiten.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.oButSluiten.ForeColor = System.Drawing.Color.White;
            this.oButSluiten.Location = new System.Drawing.Point(875, 464);
            this.oButSluiten.Margin = new System.Windows.Forms.Padding(0);
            this.oButSluiten.Name = "oButSluiten";
            this.oButSluiten.Size = new System.Drawing.Size(200, 28);
            this.oButSluiten.TabIndex = 7;
            this.oButSluiten.Text = "Sluiten";
            this.oButSluiten.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.oButSluiten.UseVisualStyleBackColor = false;
            this.oButSluiten.Click += new System.EventHandler(this.oButSluiten_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.BackgroundImage = global::CALVOTRO.Properties.Resources._00_TU_Logo_180x34;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pictureBox1.Location = new System.Drawing.Point(12, 449);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(192, 40);
            this.pictureBox1.TabIndex = 19;
            this.pictureBox1.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.label16);
            this.panel2.Controls.Add(this.oHelpLink);
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1084, 24);
            this.panel2.TabIndex = 2;
            // 
            // label16
            // 
            this.label16.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.Location = new System.Drawing.Point(994, 3);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(15, 16);
            this.label16.TabIndex = 17;
            this.label16.Text = "|";
            // 
            // oHelpLink
            // 
            this.oHelpLink.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.oHelpLink.AutoSize = true;
            this.oHelpLink.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.oHelpLink.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.oHelpLink.LinkColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.oHelpLink.Location = new System.Drawing.Point(1010, 3);
            this.oHelpLink.Name = "oHelpLink";
            this.oHelpLink.Size = new System.Drawing.Size(36, 16);
            this.oHelpLink.TabIndex = 18;
            this.oHelpLink.TabStop = true;
            this.oHelpLink.Text = "Help";
            this.oHelpLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.oHelpLink_LinkClicked);
            // 
            // idDataGridViewTextBoxColumn
            // 
            this.idDataGridViewTextBoxColumn.DataPropertyName = "Id";
            this.idDataGridViewTextBoxColumn.HeaderText = "Id";
            this.idDataGridViewTextBoxColumn.Name = "idDataGridViewTextBoxColumn";
            this.idDataGridViewTextBoxColumn.Visible = false;
            this.idDataGridViewTextBoxColumn.Width = 41;
            // 
            // parameterNameDataGridViewTextBoxColumn
            // 
            this.parameterNameDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.parameterNameDataGridViewTextBoxColumn.DataPropertyName = "ParameterName";
            this.parameterNameDataGridViewTextBoxColumn.HeaderText = "Parameter";
            this.parameterNameDataGridViewTextBoxColumn.Name = "parameterNameDataGridViewTextBoxColumn";
            this.parameterNameDataGridViewTextBoxColumn.Width = 80;
            // 
            // valueDataGridViewTextBoxColumn
            // 
            this.valueDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.valueDataGridViewTextBoxColumn.DataPropertyName = "Value";
            this.valueDataGridViewTextBoxColumn.HeaderText = "Inhoud";
            this.valueDataGridViewTextBoxColumn.Name = "valueDataGridViewTextBoxColumn";
            this.valueDataGridViewTextBoxColumn.Width = 65;
            // 
            // ArtikelInformatieForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.oButSluiten;
            this.ClientSize = new System.Drawing.Size(1084, 501);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.oButSluiten);
            this.Controls.Add(this.lblError);
            this.Controls.Add(this.oLabTopTextVet);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(1100, 500);
            this.Name = "ArtikelInformatieForm";
            this.Text = "Artikel Informatie";
            this.Load += new System.EventHandler(this.ArtikelInformatie_Load);
            this.panel1.ResumeLayout(false);
            this.tabcontrolArtikelInformatie.ResumeLayout(false);
            this.tabBestelInformatie.ResumeLayout(false);
            this.tabBestelInformatie.PerformLayout();
            this.tabLeveranciersInformatie.ResumeLayout(false);
            this.tabLeveranciersInformatie.PerformLayout();
            this.tabLeverInformatie.ResumeLayout(false);
            this.tabLeverInformatie.PerformLayout();
            this.tabArtikelInformatie.ResumeLayout(false);
            this.tabArtikelInformatie.PerformLayout();
            this.tabPrijsInformatie.ResumeLayout(false);
            this.tabPrijsInformatie.PerformLayout();
            this.tabETIMInformatie.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvEtimInformatie)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsEtimInformatie)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EtimInformatie)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblError;
        private System.Windows.Forms.Label oLabTopTextVet;
        private System.Windows.Forms.Button oButSluiten;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.TabControl tabcontrolArtikelInformatie;
        private System.Windows.Forms.TabPage tabBestelInformatie;
        private System.Windows.Forms.TabPage tabLeveranciersInformatie;
        private System.Windows.Forms.TabPage tabLeverInformatie;
        private System.Windows.Forms.TabPage tabArtikelInformatie;
        private System.Windows.Forms.TabPage tabPrijsInformatie;
        private System.Windows.Forms.TabPage tabETIMInformatie;
        private System.Windows.Forms.Label lblArtikelNummer;
        private System.Windows.Forms.Label lblArtikelOmschrijving;
        private System.Windows.Forms.Label lblGTINNummer;
        private System.Windows.Forms.Label lblGTINNummerVervanger;
        private System.Windows.Forms.Label lblArtikelNummerVervanger;
        private System.Windows.Forms.Label lblArtikelNummerVervangerLabel;
        private System.Windows.Forms.Label lblArtikelOmschrijvingLabel;
        private System.Windows.Forms.Label lblGTINLabel;
        private System.Windows.Forms.Label lblGTINVervangerLabel;
        private System.Windows.Forms.Label lblArtikelNummerLabel;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.LinkLabel oHelpLink;
        private System.Windows.Forms.Label lblFabrikant;
        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.Label lblArtikelcodeLeverancier;
        private System.Windows.Forms.Label lblSerie;
        private System.Windows.Forms.Label lblSerieLabel;
        private System.Windows.Forms.Label lblTypeLabel;
        private System.Windows.Forms.Label lblArtikelCodeLeverancierLabel;
        private System.Windows.Forms.Label lblFabrikantLabel;
        private System.Windows.Forms.Label lblVoorraadOpDC;
        private System.Windows.Forms.Label lblGevraagdAantalBeschikbaar;
        private System.Windows.Forms.Label lblUwVKNummer;
        private System.Windows.Forms.Label lblVoorraadOpUwVK;
        private System.Windows.Forms.Label lblVoorraadOpUwVKLabel;
        private System.Windows.Forms.Label lblGevraagdAantalBeschikbaarLabel;
        private System.Windows.Forms.Label lblUwVKNummerLabel;
        private System.Windows.Forms.Label lblVoorraadOpDCLabel;
        private System.Windows.Forms.Label lblMinimumAfname;
        private System.Windows.Forms.Label lblVoorraadArtikel;
        private System.Windows.Forms.Label lblBeschikbaar;
        private System.Windows.Forms.Label lblBestelhoeveelheidVeelvoud;
        private System.Windows.Forms.Label lblBestelhoeveelheidVeelvoudLabel;
        private System.Windows.Forms.Label lblVoorraadArtikelLabel;
        private System.Windows.Forms.Label lblBeschikbaarLabel;
        private System.Windows.Forms.Label lblMinimumAfnameLabel;
        private System.Windows.Forms.Label lblCBSNummer;
        private System.Windows.Forms.Label lblOpmerking;
        private System.Windows.Forms.Label lblOpmerkingLabel;
        private System.Windows.Forms.Label lblCBSNummerLabel;
        private System.Windows.Forms.Label lblBreedte;
        private System.Windows.Forms.Label lblLengte;
        private System.Windows.Forms.Label lblGewicht;
        private System.Windows.Forms.Label lblHoogte;
        private System.Windows.Forms.Label lblHoogteLabel;
        private System.Windows.Forms.Label lblLengteLabel;
        private System.Windows.Forms.Label lblGewichtLabel;
        private System.Windows.Forms.Label lblBreedteLabel;
        private System.Windows.Forms.Label lblBTWPercentage;
        private System.Windows.Forms.Label lblAfvalBeheerBijdrage;
        private System.Windows.Forms.Label lblAfvalBeheerBijdrageLabel;
        private System.Windows.Forms.Label lblBTWPercentageLabel;
        private System.Windows.Forms.Label lblBrutoVerkoopPrijs;
        private System.Windows.Forms.Label lblNettoPrijs;
        private System.Windows.Forms.Label lblKortingsCode;
        private System.Windows.Forms.Label lblAdviesPrijs;
        private System.Windows.Forms.Label lblAdviesPrijsLabel;
        private System.Windows.Forms.Label lblNettoPrijsLabel;
        private System.Windows.Forms.Label lblKortingsCodeLabel;
        private System.Windows.Forms.Label lblBrutoVerkoopPrijsLabel;
        private System.Windows.Forms.DataGridView dgvEtimInformatie;
        private System.Data.DataSet dsEtimInformatie;
        private System.Data.DataTable EtimInformatie;
        private System.Data.DataColumn Id;
        private System.Data.DataColumn dataColumn1;
        private System.Data.DataColumn dataColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn idDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn parameterNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn valueDataGridViewTextBoxColumn;
    }
}
