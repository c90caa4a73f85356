namespace CALVOTRO.Forms
{
    partial class Selectie
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TabControl oTabPages;
        private System.Windows.Forms.TabPage oTabAlles;
        private System.Data.DataSet oDSRevitElements;
        private System.Data.DataColumn dataColumn1;
        private System.Data.DataColumn dataColumn2;
        private System.Data.DataColumn dataColumn3;
        private System.Data.DataColumn dataColumn4;
        private System.Data.DataColumn dataColumn5;
        private System.Windows.Forms.TabPage oTabElectrical;
        private System.Windows.Forms.TabPage oTabPlumbing;
        private System.Windows.Forms.TabPage oTabMechanical;
        private System.Data.DataColumn dataColumn6;
        private System.Windows.Forms.Button oButVoltooien;
        private System.Windows.Forms.Button oButArtGegevens;
        private System.Windows.Forms.Button oButPrijsVoorraad;
        private System.Windows.Forms.Button oButZoekmachine;
        private System.Windows.Forms.Button oButAnnuleren;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label oLabTopTextVet;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.LinkLabel oHelpLink;
        private System.Windows.Forms.Label oLabTopTextRegular;
        private System.Data.DataColumn dataColumn7;
        private System.Data.DataColumn dataColumn8;
        private System.Data.DataColumn dataColumn9;
        private System.Windows.Forms.DataGridViewTextBoxColumn GTINCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn ElementID;
        private System.Windows.Forms.DataGridViewTextBoxColumn Familyname;
        private System.Windows.Forms.DataGridViewTextBoxColumn FamilyType;
        private System.Windows.Forms.DataGridViewTextBoxColumn Size;
        private System.Windows.Forms.DataGridViewTextBoxColumn Angle;
        private System.Windows.Forms.DataGridViewTextBoxColumn TUArtNr;
        private System.Windows.Forms.DataGridViewTextBoxColumn BTW;
        private System.Windows.Forms.DataGridViewTextBoxColumn VoorraadArt;
        private System.Windows.Forms.DataGridViewTextBoxColumn TUOmschrijving;
	    private System.Data.DataColumn dataColumn10;
        private System.Data.DataColumn dataColumn11;
        private System.Windows.Forms.DataGridViewTextBoxColumn E_ElementID;
        private System.Windows.Forms.DataGridViewTextBoxColumn E_GTINCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn E_Familyname;
        private System.Windows.Forms.DataGridViewTextBoxColumn E_FamilyType;
        private System.Windows.Forms.DataGridViewTextBoxColumn E_Size;
        private System.Windows.Forms.DataGridViewTextBoxColumn E_Angle;
        private System.Windows.Forms.DataGridViewTextBoxColumn E_TUArtNr;
        private System.Windows.Forms.DataGridViewTextBoxColumn E_BTW;
        private System.Windows.Forms.DataGridViewTextBoxColumn E_VoorraadArt;
        private System.Windows.Forms.DataGridViewTextBoxColumn E_TUOmschrijving;
        private System.Windows.Forms.DataGridViewTextBoxColumn P_ElementID;
        private System.Windows.Forms.DataGridViewTextBoxColumn P_GTINCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn P_Familyname;
        private System.Windows.Forms.DataGridViewTextBoxColumn P_FamilyType;
        private System.Windows.Forms.DataGridViewTextBoxColumn P_Size;
        private System.Windows.Forms.DataGridViewTextBoxColumn P_Angle;
        private System.Windows.Forms.DataGridViewTextBoxColumn P_TUArtNr;
        private System.Windows.Forms.DataGridViewTextBoxColumn P_BTW;
        private System.Windows.Forms.DataGridViewTextBoxColumn P_VoorraadArt;
        private System.Windows.Forms.DataGridViewTextBoxColumn P_TUOmschrijving;
        private System.Windows.Forms.DataGridViewTextBoxColumn M_ElementID;
        private System.Windows.Forms.DataGridViewTextBoxColumn M_GTINCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn M_Familyname;
        private System.Windows.Forms.DataGridViewTextBoxColumn M_FamilyType;
        private System.Windows.Forms.DataGridViewTextBoxColumn M_Size;
        private System.Windows.Forms.DataGridViewTextBoxColumn M_Angle;
        private System.Windows.Forms.DataGridViewTextBoxColumn M_TUArtNr;
        private System.Windows.Forms.DataGridViewTextBoxColumn M_BTW;
        private System.Windows.Forms.DataGridViewTextBoxColumn M_VoorraadArt;
        private System.Windows.Forms.DataGridViewTextBoxColumn M_TUOmschrijving;
        private System.Windows.Forms.Label oLabelStatus;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if ( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridView firstDataGridView;
            System.Data.DataTable revitElementsTable;
            System.Windows.Forms.DataGridView electricalDataGridView;
            System.Windows.Forms.DataGridView plumbingDataGridView;
            System.Windows.Forms.DataGridView mechanicalDataGridView;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Selectie));
            this.GTINCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ElementID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Familyname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FamilyType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Size = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Angle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TUArtNr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BTW = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.VoorraadArt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TUOmschrijving = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.oDSRevitElements = new System.Data.DataSet();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dataColumn3 = new System.Data.DataColumn();
            this.dataColumn4 = new System.Data.DataColumn();
            this.dataColumn5 = new System.Data.DataColumn();
            this.dataColumn6 = new System.Data.DataColumn();
            this.dataColumn7 = new System.Data.DataColumn();
            this.dataColumn8 = new System.Data.DataColumn();
            this.dataColumn9 = new System.Data.DataColumn();
            this.dataColumn10 = new System.Data.DataColumn();
            this.dataColumn11 = new System.Data.DataColumn();
            this.E_ElementID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.E_GTINCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.E_Familyname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.E_FamilyType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.E_Size = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.E_Angle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.E_TUArtNr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.E_BTW = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.E_VoorraadArt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.E_TUOmschrijving = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.P_ElementID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.P_GTINCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.P_Familyname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.P_FamilyType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.P_Size = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.P_Angle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.P_TUArtNr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.P_BTW = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.P_VoorraadArt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.P_TUOmschrijving = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.M_ElementID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.M_GTINCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.M_Familyname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.M_FamilyType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.M_Size = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.M_Angle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.M_TUArtNr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.M_BTW = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.M_VoorraadArt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.M_TUOmschrijving = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.oTabPages = new System.Windows.Forms.TabControl();
            this.oTabAlles = new System.Windows.Forms.TabPage();
            this.oTabElectrical = new System.Windows.Forms.TabPage();
            this.oTabPlumbing = new System.Windows.Forms.TabPage();
            this.oTabMechanical = new System.Windows.Forms.TabPage();
            this.oButVoltooien = new System.Windows.Forms.Button();
            this.oButArtGegevens = new System.Windows.Forms.Button();
            this.oButPrijsVoorraad = new System.Windows.Forms.Button();
            this.oButZoekmachine = new System.Windows.Forms.Button();
            this.oButAnnuleren = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.oLabelStatus = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.oLabTopTextVet = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.oHelpLink = new System.Windows.Forms.LinkLabel();
            this.oLabTopTextRegular = new System.Windows.Forms.Label();
            firstDataGridView = new System.Windows.Forms.DataGridView();
            revitElementsTable = new System.Data.DataTable();
            electricalDataGridView = new System.Windows.Forms.DataGridView();
            plumbingDataGridView = new System.Windows.Forms.DataGridView();
            mechanicalDataGridView = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(firstDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.oDSRevitElements)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(revitElementsTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(electricalDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(plumbingDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(mechanicalDataGridView)).BeginInit();
            this.oTabPages.SuspendLayout();
            this.oTabAlles.SuspendLayout();
            this.oTabElectrical.SuspendLayout();
            this.oTabPlumbing.SuspendLayout();
            this.oTabMechanical.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // firstDataGridView
            // 
            firstDataGridView.AllowUserToAddRows = false;
            firstDataGridView.AllowUserToDeleteRows = false;
            firstDataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            firstDataGridView.AutoGenerateColumns = false;
            firstDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            firstDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.GTINCode,
            this.ElementID,
            this.Familyname,
            this.FamilyType,
            this.Size,
            this.Angle,
            this.TUArtNr,
            this.BTW,
            this.VoorraadArt,
            this.TUOmschrijving});
            firstDataGridView.DataMember = "RevitElements";
            firstDataGridView.DataSource = this.oDSRevitElements;
            firstDataGridView.Location = new System.Drawing.Point(6, 6);
            firstDataGridView.Name = "oDGAll";
            firstDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            firstDataGridView.Size = new System.Drawing.Size(1040, 249);
            firstDataGridView.TabIndex = 0;
            // 
            // GTINCode
            // 
            this.GTINCode.DataPropertyName = "GTINCode";
            this.GTINCode.HeaderText = "GTIN Code";
            this.GTINCode.Name = "GTINCode";
            this.GTINCode.ReadOnly = true;
            // 
            // ElementID
            // 
            this.ElementID.DataPropertyName = "ElementID";
            this.ElementID.HeaderText = "Element ID";
            this.ElementID.Name = "ElementID";
            this.ElementID.Visible = false;
            // 
            // Familyname
            // 
            this.Familyname.DataPropertyName = "Familyname";
            this.Familyname.HeaderText = "Familyname";
            this.Familyname.Name = "Familyname";
            this.Familyname.ReadOnly = true;
            this.Familyname.Width = 200;
            // 
            // FamilyType
            // 
            this.FamilyType.DataPropertyName = "FamilyType";
            this.FamilyType.HeaderText = "Type";
            this.FamilyType.Name = "FamilyType";
            this.FamilyType.ReadOnly = true;
            // 
            // Size
            // 
            this.Size.DataPropertyName = "RVTSize";
            this.Size.HeaderText = "Size";
            this.Size.Name = "Size";
            this.Size.ReadOnly = true;
            // 
            // Angle
            // 
            this.Angle.DataPropertyName = "RVTAngle";
            this.Angle.HeaderText = "Angle";
            this.Angle.Name = "Angle";
            this.Angle.ReadOnly = true;
            // 
            // TUArtNr
            // 
            this.TUArtNr.DataPropertyName = "TUArtNr";
            this.TUArtNr.HeaderText = "EVRALIO Art. Nr.";
            this.TUArtNr.Name = "TUArtNr";
            this.TUArtNr.ReadOnly = true;
            this.TUArtNr.Width = 90;
            // 
            // BTW
            // 
            this.BTW.DataPropertyName = "BTW";
            this.BTW.HeaderText = "BTW";
            this.BTW.Name = "BTW";
            this.BTW.ReadOnly = true;
            this.BTW.Width = 80;
            // 
            // VoorraadArt
            // 
            this.VoorraadArt.DataPropertyName = "VoorraadArt";
            this.VoorraadArt.HeaderText = "VoorraadArt";
            this.VoorraadArt.Name = "VoorraadArt";
            this.VoorraadArt.ReadOnly = true;
            this.VoorraadArt.Width = 80;
            // 
            // TUOmschrijving
            // 
            this.TUOmschrijving.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.TUOmschrijving.DataPropertyName = "TUOmschrijving";
            this.TUOmschrijving.HeaderText = "EVRALIO Omschrijving";
            this.TUOmschrijving.Name = "TUOmschrijving";
            this.TUOmschrijving.ReadOnly = true;
            // 
            // oDSRevitElements
            // 
            this.oDSRevitElements.DataSetName = "RevitElements";
            this.oDSRevitElements.Tables.AddRange(new System.Data.DataTable[] {
            revitElementsTable});
            // 
            // revitElementsTable
            // 
            revitElementsTable.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1,
            this.dataColumn2,
            this.dataColumn3,
            this.dataColumn4,
            this.dataColumn5,
            this.dataColumn6,
            this.dataColumn7,
            this.dataColumn8,
            this.dataColumn9,
            this.dataColumn10,
            this.dataColumn11});
            revitElementsTable.TableName = "RevitElements";
            // 
            // dataColumn1
            // 
            this.dataColumn1.Caption = "Element ID";
            this.dataColumn1.ColumnName = "ElementID";
            // 
            // dataColumn2
            // 
            this.dataColumn2.Caption = "GTIN code";
            this.dataColumn2.ColumnName = "GTINCode";
            // 
            // dataColumn3
            // 
            this.dataColumn3.Caption = "Familyname";
            this.dataColumn3.ColumnName = "Familyname";
            // 
            // dataColumn4
            // 
            this.dataColumn4.Caption = "EVRALIO Art.Nr.";
            this.dataColumn4.ColumnName = "TUArtNr";
            // 
            // dataColumn5
            // 
            this.dataColumn5.Caption = "EVRALIO Omschrijving";
            this.dataColumn5.ColumnName = "TUOmschrijving";
            // 
            // dataColumn6
            // 
            this.dataColumn6.Caption = "RVTCategory";
            this.dataColumn6.ColumnName = "RVTCategory";
            this.dataColumn6.DataType = typeof(short);
            this.dataColumn6.DefaultValue = ((short)(0));
            // 
            // dataColumn7
            // 
            this.dataColumn7.ColumnName = "RVTSize";
            this.dataColumn7.DefaultValue = "";
            // 
            // dataColumn8
            // 
            this.dataColumn8.ColumnName = "RVTAngle";
            // 
            // dataColumn9
            // 
            this.dataColumn9.Caption = "FamilyType";
            this.dataColumn9.ColumnName = "FamilyType";
            // 
            // dataColumn10
            // 
            this.dataColumn10.ColumnName = "BTW";
            // 
            // dataColumn11
            // 
            this.dataColumn11.ColumnName = "VoorraadArt";
            // 
            // electricalDataGridView
            // 
            electricalDataGridView.AllowUserToAddRows = false;
            electricalDataGridView.AllowUserToDeleteRows = false;
            electricalDataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            electricalDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            electricalDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.E_ElementID,
            this.E_GTINCode,
            this.E_Familyname,
            this.E_FamilyType,
            this.E_Size,
            this.E_Angle,
            this.E_TUArtNr,
            this.E_BTW,
            this.E_VoorraadArt,
            this.E_TUOmschrijving});
            electricalDataGridView.Location = new System.Drawing.Point(6, 6);
            electricalDataGridView.Name = "oDGElectrical";
            electricalDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            electricalDataGridView.Size = new System.Drawing.Size(1040, 250);
            electricalDataGridView.TabIndex = 1;
            // 
            // E_ElementID
            // 
            this.E_ElementID.HeaderText = "Element ID";
            this.E_ElementID.Name = "E_ElementID";
            this.E_ElementID.ReadOnly = true;
            this.E_ElementID.Visible = false;
            // 
            // E_GTINCode
            // 
            this.E_GTINCode.HeaderText = "GTIN Code";
            this.E_GTINCode.Name = "E_GTINCode";
            this.E_GTINCode.ReadOnly = true;
            // 
            // E_Familyname
            // 
            this.E_Familyname.HeaderText = "Familyname";
            this.E_Familyname.Name = "E_Familyname";
            this.E_Familyname.ReadOnly = true;
            this.E_Familyname.Width = 200;
            // 
            // E_FamilyType
            // 
            this.E_FamilyType.HeaderText = "Type";
            this.E_FamilyType.Name = "E_FamilyType";
            this.E_FamilyType.ReadOnly = true;
            // 
            // E_Size
            // 
            this.E_Size.DataPropertyName = "RVTSize";
            this.E_Size.HeaderText = "Size";
            this.E_Size.Name = "E_Size";
            this.E_Size.ReadOnly = true;
            // 
            // E_Angle
            // 
            this.E_Angle.HeaderText = "Angle";
            this.E_Angle.Name = "E_Angle";
            this.E_Angle.ReadOnly = true;
            // 
            // E_TUArtNr
            // 
            this.E_TUArtNr.HeaderText = "EVRALIO Art. Nr.";
            this.E_TUArtNr.Name = "E_TUArtNr";
            this.E_TUArtNr.ReadOnly = true;
            this.E_TUArtNr.Width = 90;
            // 
            // E_BTW
            // 
            this.E_BTW.HeaderText = "BTW";
            this.E_BTW.Name = "E_BTW";
            this.E_BTW.ReadOnly = true;
            this.E_BTW.Width = 80;
            // 
            // E_VoorraadArt
            // 
            this.E_VoorraadArt.HeaderText = "VoorraadArt";
            this.E_VoorraadArt.Name = "E_VoorraadArt";
            this.E_VoorraadArt.ReadOnly = true;
            this.E_VoorraadArt.Width = 80;
            // 
            // E_TUOmschrijving
            // 
            this.E_TUOmschrijving.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.E_TUOmschrijving.HeaderText = "EVRALIO Omschrijving";
            this.E_TUOmschrijving.Name = "E_TUOmschrijving";
            this.E_TUOmschrijving.ReadOnly = true;
            // 
            // plumbingDataGridView
            // 
            plumbingDataGridView.AllowUserToAddRows = false;
            plumbingDataGridView.AllowUserToDeleteRows = false;
            plumbingDataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            plumbingDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            plumbingDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.P_ElementID,
            this.P_GTINCode,
            this.P_Familyname,
            this.P_FamilyType,
            this.P_Size,
            this.P_Angle,
            this.P_TUArtNr,
            this.P_BTW,
            this.P_VoorraadArt,
            this.P_TUOmschrijving});
            plumbingDataGridView.Location = new System.Drawing.Point(6, 6);
            plumbingDataGridView.Name = "oDGPlumbing";
            plumbingDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            plumbingDataGridView.Size = new System.Drawing.Size(1040, 250);
            plumbingDataGridView.TabIndex = 2;
            // 
            // P_ElementID
            // 
            this.P_ElementID.HeaderText = "Element ID";
            this.P_ElementID.Name = "P_ElementID";
            this.P_ElementID.ReadOnly = true;
            this.P_ElementID.Visible = false;
            // 
            // P_GTINCode
            // 
            this.P_GTINCode.HeaderText = "GTIN Code";
            this.P_GTINCode.Name = "P_GTINCode";
            this.P_GTINCode.ReadOnly = true;
            // 
            // P_Familyname
            // 
            this.P_Familyname.HeaderText = "Familyname";
            this.P_Familyname.Name = "P_Familyname";
            this.P_Familyname.ReadOnly = true;
            this.P_Familyname.Width = 200;
            // 
            // P_FamilyType
            // 
            this.P_FamilyType.HeaderText = "Type";
            this.P_FamilyType.Name = "P_FamilyType";
            this.P_FamilyType.ReadOnly = true;
            // 
            // P_Size
            // 
            this.P_Size.DataPropertyName = "RVTSize";
            this.P_Size.HeaderText = "Size";
            this.P_Size.Name = "P_Size";
            this.P_Size.ReadOnly = true;
            // 
            // P_Angle
            // 
            this.P_Angle.HeaderText = "Angle";
            this.P_Angle.Name = "P_Angle";
            this.P_Angle.ReadOnly = true;
            // 
            // P_TUArtNr
            // 
            this.P_TUArtNr.HeaderText = "EVRALIO Art. Nr.";
            this.P_TUArtNr.Name = "P_TUArtNr";
            this.P_TUArtNr.ReadOnly = true;
            this.P_TUArtNr.Width = 90;
            // 
            // P_BTW
            // 
            this.P_BTW.HeaderText = "BTW";
            this.P_BTW.Name = "P_BTW";
            this.P_BTW.ReadOnly = true;
            this.P_BTW.Width = 80;
            // 
            // P_VoorraadArt
            // 
            this.P_VoorraadArt.HeaderText = "VoorraadArt";
            this.P_VoorraadArt.Name = "P_VoorraadArt";
            this.P_VoorraadArt.ReadOnly = true;
            this.P_VoorraadArt.Width = 80;
            // 
            // P_TUOmschrijving
            // 
            this.P_TUOmschrijving.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.P_TUOmschrijving.HeaderText = "EVRALIO Omschrijving";
            this.P_TUOmschrijving.Name = "P_TUOmschrijving";
            this.P_TUOmschrijving.ReadOnly = true;
            // 
            // mechanicalDataGridView
            // 
            mechanicalDataGridView.AllowUserToAddRows = false;
            mechanicalDataGridView.AllowUserToDeleteRows = false;
            mechanicalDataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            mechanicalDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            mechanicalDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.M_ElementID,
            this.M_GTINCode,
            this.M_Familyname,
            this.M_FamilyType,
            this.M_Size,
            this.M_Angle,
            this.M_TUArtNr,
            this.M_BTW,
            this.M_VoorraadArt,
            this.M_TUOmschrijving});
            mechanicalDataGridView.Location = new System.Drawing.Point(6, 6);
            mechanicalDataGridView.Name = "oDGMechanical";
            mechanicalDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            mechanicalDataGridView.Size = new System.Drawing.Size(1040, 250);
            mechanicalDataGridView.TabIndex = 2;
            // 
            // M_ElementID
            // 
            this.M_ElementID.HeaderText = "Element ID";
            this.M_ElementID.Name = "M_ElementID";
            this.M_ElementID.ReadOnly = true;
            this.M_ElementID.Visible = false;
            // 
            // M_GTINCode
            // 
            this.M_GTINCode.HeaderText = "GTIN Code";
            this.M_GTINCode.Name = "M_GTINCode";
            this.M_GTINCode.ReadOnly = true;
            // 
            // M_Familyname
            // 
            this.M_Familyname.HeaderText = "Familyname";
            this.M_Familyname.Name = "M_Familyname";
            this.M_Familyname.ReadOnly = true;
            this.M_Familyname.Width = 200;
            // 
            // M_FamilyType
            // 
            this.M_FamilyType.HeaderText = "Type";
            this.M_FamilyType.Name = "M_FamilyType";
            this.M_FamilyType.ReadOnly = true;
            // 
            // M_Size
            // 
            this.M_Size.DataPropertyName = "RVTSize";
            this.M_Size.HeaderText = "Size";
            this.M_Size.Name = "M_Size";
            this.M_Size.ReadOnly = true;
            // 
            // M_Angle
            // 
            this.M_Angle.HeaderText = "Angle";
            this.M_Angle.Name = "M_Angle";
            this.M_Angle.ReadOnly = true;
            // 
            // M_TUArtNr
            // 
            this.M_TUArtNr.HeaderText = "EVRALIO Art. Nr.";
            this.M_TUArtNr.Name = "M_TUArtNr";
            this.M_TUArtNr.ReadOnly = true;
            this.M_TUArtNr.Width = 90;
            // 
            // M_BTW
            // 
            this.M_BTW.HeaderText = "BTW";
            this.M_BTW.Name = "M_BTW";
            this.M_BTW.ReadOnly = true;
            this.M_BTW.Width = 80;
            // 
            // M_VoorraadArt
            // 
            this.M_VoorraadArt.HeaderText = "VoorraadArt";
            this.M_VoorraadArt.Name = "M_VoorraadArt";
            this.M_VoorraadArt.ReadOnly = true;
            this.M_VoorraadArt.Width = 80;
            // 
            // M_TUOmschrijving
            // 
            this.M_TUOmschrijving.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.M_TUOmschrijving.HeaderText = "EVRALIO Omschrijving";
            this.M_TUOmschrijving.Name = "M_TUOmschrijving";
            this.M_TUOmschrijving.ReadOnly = true;
            // 
            // oTabPages
            // 
            this.oTabPages.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.oTabPages.Controls.Add(this.oTabAlles);
            this.oTabPages.Controls.Add(this.oTabElectrical);
            this.oTabPages.Controls.Add(this.oTabPlumbing);
            this.oTabPages.Controls.Add(this.oTabMechanical);
            this.oTabPages.Location = new System.Drawing.Point(11, 17);
            this.oTabPages.Name = "oTabPages";
            this.oTabPages.SelectedIndex = 0;
            this.oTabPages.Size = new System.Drawing.Size(1060, 287);
            this.oTabPages.TabIndex = 0;
            // 
            // oTabAlles
            // 
            this.oTabAlles.Controls.Add(firstDataGridView);
            this.oTabAlles.Location = new System.Drawing.Point(4, 22);
            this.oTabAlles.Name = "oTabAlles";
            this.oTabAlles.Padding = new System.Windows.Forms.Padding(3);
            this.oTabAlles.Size = new System.Drawing.Size(1052, 261);
            this.oTabAlles.TabIndex = 0;
            this.oTabAlles.Text = "Alles";
            this.oTabAlles.UseVisualStyleBackColor = true;
            // 
            // oTabElectrical
            // 
            this.oTabElectrical.Controls.Add(electricalDataGridView);
            this.oTabElectrical.Location = new System.Drawing.Point(4, 22);
            this.oTabElectrical.Name = "oTabElectrical";
            this.oTabElectrical.Padding = new System.Windows.Forms.Padding(3);
            this.oTabElectrical.Size = new System.Drawing.Size(1052, 262);
            this.oTabElectrical.TabIndex = 1;
            this.oTabElectrical.Text = "Electrical";
            this.oTabElectrical.UseVisualStyleBackColor = true;
            // 
            // oTabPlumbing
            // 
            this.oTabPlumbing.Controls.Add(plumbingDataGridView);
            this.oTabPlumbing.Location = new System.Drawing.Point(4, 22);
            this.oTabPlumbing.Name = "oTabPlumbing";
            this.oTabPlumbing.Size = new System.Drawing.Size(1052, 262);
            this.oTabPlumbing.TabIndex = 2;
            this.oTabPlumbing.Text = "Plumbing";
            this.oTabPlumbing.UseVisualStyleBackColor = true;
            // 
            // oTabMechanical
            // 
            this.oTabMechanical.Controls.Add(mechanicalDataGridView);
            this.oTabMechanical.Location = new System.Drawing.Point(4, 22);
            this.oTabMechanical.Name = "oTabMechanical";
            this.oTabMechanical.Size = new System.Drawing.Size(1052, 262);
            this.oTabMechanical.TabIndex = 3;
            this.oTabMechanical.Text = "Mechanical";
            this.oTabMechanical.UseVisualStyleBackColor = true;
            // 
            // oButVoltooien
            // 
            this.oButVoltooien.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.oButVoltooien.BackColor = System.Drawing.Color.Transparent;
            this.oButVoltooien.BackgroundImage = global::CALVOTRO.Properties.Resources._00_green;
            this.oButVoltooien.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.oButVoltooien.Cursor = System.Windows.Forms.Cursors.Hand;
            this.oButVoltooien.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.oButVoltooien.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.oButVoltooien.ForeColor = System.Drawing.Color.White;
            this.oButVoltooien.Location = new System.Drawing.Point(862, 464);
            this.oButVoltooien.Margin = new System.Windows.Forms.Padding(0);
            this.oButVoltooien.Name = "oButVoltooien";
            this.oButVoltooien.Size = new System.Drawing.Size(200, 28);
            this.oButVoltooien.TabIndex = 6;
            this.oButVoltooien.Text = "Doorvoeren";
            this.oButVoltooien.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.oButVoltooien.UseVisualStyleBackColor = false;
            this.oButVoltooien.Click += new System.EventHandler(this.oButVoltooien_Click);
            // 
            // oButArtGegevens
            // 
            this.oButArtGegevens.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.oButArtGegevens.BackColor = System.Drawing.Color.Transparent;
            this.oButArtGegevens.BackgroundImage = global::CALVOTRO.Properties.Resources._00_green;
            this.oButArtGegevens.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.oButArtGegevens.Cursor = System.Windows.Forms.Cursors.Hand;
            this.oButArtGegevens.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.oButArtGegevens.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.oButArtGegevens.ForeColor = System.Drawing.Color.White;
            this.oButArtGegevens.Location = new System.Drawing.Point(21, 310);
            this.oButArtGegevens.Margin = new System.Windows.Forms.Padding(0);
            this.oButArtGegevens.Name = "oButArtGegevens";
            this.oButArtGegevens.Size = new System.Drawing.Size(251, 28);
            this.oButArtGegevens.TabIndex = 7;
            this.oButArtGegevens.Text = "Artikelgegevens ophalen";
            this.oButArtGegevens.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.oButArtGegevens.UseVisualStyleBackColor = false;
            this.oButArtGegevens.Click += new System.EventHandler(this.oButArtGegevens_Click);
            // 
            // oButPrijsVoorraad
            // 
            this.oButPrijsVoorraad.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.oButPrijsVoorraad.BackColor = System.Drawing.Color.Transparent;
            this.oButPrijsVoorraad.BackgroundImage = global::CALVOTRO.Properties.Resources._00_green;
            this.oButPrijsVoorraad.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.oButPrijsVoorraad.Cursor = System.Windows.Forms.Cursors.Hand;
            this.oButPrijsVoorraad.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.oButPrijsVoorraad.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.oButPrijsVoorraad.ForeColor = System.Drawing.Color.White;
            this.oButPrijsVoorraad.Location = new System.Drawing.Point(283, 310);
            this.oButPrijsVoorraad.Margin = new System.Windows.Forms.Padding(0);
            this.oButPrijsVoorraad.Name = "oButPrijsVoorraad";
            this.oButPrijsVoorraad.Size = new System.Drawing.Size(251, 28);
            this.oButPrijsVoorraad.TabIndex = 8;
            this.oButPrijsVoorraad.Text = "Prijs/voorraadinfo";
            this.oButPrijsVoorraad.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.oButPrijsVoorraad.UseVisualStyleBackColor = false;
            this.oButPrijsVoorraad.Click += new System.EventHandler(this.oButPrijsVoorraad_Click);
            // 
            // oButZoekmachine
            // 
            this.oButZoekmachine.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.oButZoekmachine.BackColor = System.Drawing.Color.Transparent;
            this.oButZoekmachine.BackgroundImage = global::CALVOTRO.Properties.Resources._00_green;
            this.oButZoekmachine.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.oButZoekmachine.Cursor = System.Windows.Forms.Cursors.Hand;
            this.oButZoekmachine.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.oButZoekmachine.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.oButZoekmachine.ForeColor = System.Drawing.Color.White;
            this.oButZoekmachine.Location = new System.Drawing.Point(861, 310);
            this.oButZoekmachine.Margin = new System.Windows.Forms.Padding(0);
            this.oButZoekmachine.Name = "oButZoekmachine";
            this.oButZoekmachine.Size = new System.Drawing.Size(200, 28);
            this.oButZoekmachine.TabIndex = 9;
            this.oButZoekmachine.Text = "Zoek op EVRALIO site";
            this.oButZoekmachine.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.oButZoekmachine.UseVisualStyleBackColor = false;
            this.oButZoekmachine.Click += new System.EventHandler(this.oButZoekmachine_Click);
            // 
            // oButAnnuleren
            // 
            this.oButAnnuleren.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.oButAnnuleren.BackColor = System.Drawing.Color.Transparent;
            this.oButAnnuleren.BackgroundImage = global::CALVOTRO.Properties.Resources._00_green;
            this.oButAnnuleren.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.oButAnnuleren.Cursor = System.Windows.Forms.Cursors.Hand;
            this.oButAnnuleren.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.oButAnnuleren.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.oButAnnuleren.ForeColor = System.Drawing.Color.White;
            this.oButAnnuleren.Location = new System.Drawing.Point(641, 464);
            this.oButAnnuleren.Margin = new System.Windows.Forms.Padding(0);
            this.oButAnnuleren.Name = "oButAnnuleren";
            this.oButAnnuleren.Size = new System.Drawing.Size(200, 28);
            this.oButAnnuleren.TabIndex = 10;
            this.oButAnnuleren.Text = "Annuleren";
            this.oButAnnuleren.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.oButAnnuleren.UseVisualStyleBackColor = false;
            this.oButAnnuleren.Click += new System.EventHandler(this.oButAnnuleren_Click);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.oLabelStatus);
            this.panel1.Controls.Add(this.oTabPages);
            this.panel1.Controls.Add(this.oButPrijsVoorraad);
            this.panel1.Controls.Add(this.oButZoekmachine);
            this.panel1.Controls.Add(this.oButArtGegevens);
            this.panel1.Location = new System.Drawing.Point(1, 82);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1085, 350);
            this.panel1.TabIndex = 11;
            // 
            // oLabelStatus
            // 
            this.oLabelStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.oLabelStatus.ForeColor = System.Drawing.Color.Gray;
            this.oLabelStatus.Location = new System.Drawing.Point(816, 20);
            this.oLabelStatus.Name = "oLabelStatus";
            this.oLabelStatus.Size = new System.Drawing.Size(250, 14);
            this.oLabelStatus.TabIndex = 10;
            this.oLabelStatus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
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
            this.pictureBox1.TabIndex = 13;
            this.pictureBox1.TabStop = false;
            // 
            // oLabTopTextVet
            // 
            this.oLabTopTextVet.AutoSize = true;
            this.oLabTopTextVet.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.oLabTopTextVet.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(121)))), ((int)(((byte)(44)))));
            this.oLabTopTextVet.Location = new System.Drawing.Point(16, 63);
            this.oLabTopTextVet.Name = "oLabTopTextVet";
            this.oLabTopTextVet.Size = new System.Drawing.Size(160, 16);
            this.oLabTopTextVet.TabIndex = 14;
            this.oLabTopTextVet.Text = "Selecteer producten.";
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.oHelpLink);
            this.panel2.Location = new System.Drawing.Point(1, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1085, 24);
            this.panel2.TabIndex = 15;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(994, 3);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(15, 16);
            this.label2.TabIndex = 16;
            this.label2.Text = "|";
            // 
            // oHelpLink
            // 
            this.oHelpLink.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.oHelpLink.AutoSize = true;
            this.oHelpLink.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.oHelpLink.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.oHelpLink.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.oHelpLink.Location = new System.Drawing.Point(1010, 3);
            this.oHelpLink.Name = "oHelpLink";
            this.oHelpLink.Size = new System.Drawing.Size(36, 16);
            this.oHelpLink.TabIndex = 16;
            this.oHelpLink.TabStop = true;
            this.oHelpLink.Text = "Help";
            this.oHelpLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.oHelpLink_LinkClicked);
            // 
            // oLabTopTextRegular
            // 
            this.oLabTopTextRegular.AutoSize = true;
            this.oLabTopTextRegular.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.oLabTopTextRegular.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(121)))), ((int)(((byte)(44)))));
            this.oLabTopTextRegular.Location = new System.Drawing.Point(171, 63);
            this.oLabTopTextRegular.Name = "oLabTopTextRegular";
            this.oLabTopTextRegular.Size = new System.Drawing.Size(239, 16);
            this.oLabTopTextRegular.TabIndex = 16;
            this.oLabTopTextRegular.Text = "Kies daarna de uit te voeren actie.";
            // 
            // Selectie
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1084, 501);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.oButAnnuleren);
            this.Controls.Add(this.oButVoltooien);
            this.Controls.Add(this.oLabTopTextRegular);
            this.Controls.Add(this.oLabTopTextVet);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(1100, 500);
            this.Name = "Selectie";
            this.Text = "Selectie";
            this.Load += new System.EventHandler(this.Selectie_Load);
            ((System.ComponentModel.ISupportInitialize)(firstDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.oDSRevitElements)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(revitElementsTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(electricalDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(plumbingDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(mechanicalDataGridView)).EndInit();
            this.oTabPages.ResumeLayout(false);
            this.oTabAlles.ResumeLayout(false);
            this.oTabElectrical.ResumeLayout(false);
            this.oTabPlumbing.ResumeLayout(false);
            this.oTabMechanical.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
