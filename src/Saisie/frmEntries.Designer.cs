namespace MILELIN
{
    public partial class frmEntries
    {
        #region Code généré par le Concepteur Windows Form
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.spcJournalSaisies = new System.Windows.Forms.SplitContainer();
            this.pnlJournalSaisies = new System.Windows.Forms.Panel();
            this.pnlStage1 = new System.Windows.Forms.Panel();
            this.pnlStage2 = new System.Windows.Forms.Panel();
            this.pnlStage3 = new System.Windows.Forms.Panel();
            this.pnlStage4 = new System.Windows.Forms.Panel();
            this.dtgSupplier = new System.Windows.Forms.DataGridView();
            this.pnlCombi = new System.Windows.Forms.Panel();
            this.rdbCombi01 = new System.Windows.Forms.RadioButton();
            this.rdbCombi02 = new System.Windows.Forms.RadioButton();
            this.grbDocument = new System.Windows.Forms.GroupBox();
            this.label40 = new System.Windows.Forms.Label();
            this.lblNumber_ = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.txtDate = new System.Windows.Forms.TextBox();
            this.label42 = new System.Windows.Forms.Label();
            this.txtDueDate = new System.Windows.Forms.TextBox();
            this.label43 = new System.Windows.Forms.Label();
            this.txtMontant = new System.Windows.Forms.TextBox();
            this.label44 = new System.Windows.Forms.Label();
            this.txtComment = new System.Windows.Forms.TextBox();
            this.grpCommunic = new System.Windows.Forms.GroupBox();
            this.rbtCommunic_01 = new System.Windows.Forms.RadioButton();
            this.txtCommSimple = new System.Windows.Forms.TextBox();
            this.rbtCommunic_02 = new System.Windows.Forms.RadioButton();
            this.txtCommStruct = new System.Windows.Forms.TextBox();
            this.grbSupp = new System.Windows.Forms.GroupBox();
            this.label45 = new System.Windows.Forms.Label();
            this.txtSuppCode = new System.Windows.Forms.TextBox();
            this.butSuppSearch = new System.Windows.Forms.Button();
            this.butSuppCreat = new System.Windows.Forms.Button();
            this.label46 = new System.Windows.Forms.Label();
            this.lblSuppName = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.lblSuppVatNum = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.lblSuppCountry = new System.Windows.Forms.Label();
            this.butStage1_02 = new System.Windows.Forms.Button();
            this.Stage02_Ventes = new System.Windows.Forms.Panel();
            this.Stage02_Achats = new System.Windows.Forms.Panel();
            this.rdbStage2_01 = new System.Windows.Forms.RadioButton();
            this.rdbStage2_02 = new System.Windows.Forms.RadioButton();
            this.cmbStage2_01 = new System.Windows.Forms.ComboBox();
            this.rdbStage2_03 = new System.Windows.Forms.RadioButton();
            this.cmbStage2_02 = new System.Windows.Forms.ComboBox();
            this.rdbStage2_04 = new System.Windows.Forms.RadioButton();
            this.cmbStage2_03 = new System.Windows.Forms.ComboBox();
            this.rdbStage2_21 = new System.Windows.Forms.RadioButton();
            this.rdbStage2_22 = new System.Windows.Forms.RadioButton();
            this.rdbStage2_23 = new System.Windows.Forms.RadioButton();
            this.rdbStage2_24 = new System.Windows.Forms.RadioButton();
            this.rdbStage2_25 = new System.Windows.Forms.RadioButton();
            this.rdbStage2_26 = new System.Windows.Forms.RadioButton();
            this.cmbStage2_05 = new System.Windows.Forms.ComboBox();
            this.grpStage2_TVA = new System.Windows.Forms.GroupBox();
            this.label49 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.txtStage2_HTVA01 = new System.Windows.Forms.TextBox();
            this.txtStage2_TVA01 = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.txtStage2_HTVA05 = new System.Windows.Forms.TextBox();
            this.txtStage2_TVA05 = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtStage2_HTVA02 = new System.Windows.Forms.TextBox();
            this.txtStage2_TVA02 = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtStage2_HTVA03 = new System.Windows.Forms.TextBox();
            this.txtStage2_TVA03 = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtStage2_HTVA04 = new System.Windows.Forms.TextBox();
            this.txtStage2_TVA04 = new System.Windows.Forms.TextBox();
            this.label52 = new System.Windows.Forms.Label();
            this.txtStage2_HTVA06 = new System.Windows.Forms.TextBox();
            this.txtStage2_TVA06 = new System.Windows.Forms.TextBox();
            this.grpStage2_Divers = new System.Windows.Forms.GroupBox();
            this.label53 = new System.Windows.Forms.Label();
            this.lblStage2_TotFact = new System.Windows.Forms.Label();
            this.label54 = new System.Windows.Forms.Label();
            this.lblStage2_TotHTVA = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.lblStage2_TotTVA = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.lblStage2_TotTTC = new System.Windows.Forms.Label();
            this.label57 = new System.Windows.Forms.Label();
            this.lblStage2_TotRepart = new System.Windows.Forms.Label();
            this.butStage2_02 = new System.Windows.Forms.Button();
            this.butStage2_03 = new System.Windows.Forms.Button();
            this.dtgStage03_Account = new System.Windows.Forms.DataGridView();
            this.grpStage03_Communication = new System.Windows.Forms.GroupBox();
            this.lblCust = new System.Windows.Forms.Label();
            this.lblStage03_PaieCust = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.lblStage03_PaieDocNum = new System.Windows.Forms.Label();
            this.label59 = new System.Windows.Forms.Label();
            this.lblStage03_PaieCommunic = new System.Windows.Forms.Label();
            this.grpStage03_Info = new System.Windows.Forms.GroupBox();
            this.label60 = new System.Windows.Forms.Label();
            this.txtStage03_Ref = new System.Windows.Forms.TextBox();
            this.butStage03_03 = new System.Windows.Forms.Button();
            this.butStage03_Help02 = new System.Windows.Forms.Button();
            this.butStage03_05 = new System.Windows.Forms.Button();
            this.lblStage03_Lib = new System.Windows.Forms.Label();
            this.lblStage03_RefCptGen = new System.Windows.Forms.Label();
            this.label61 = new System.Windows.Forms.Label();
            this.txtStage03_Comment = new System.Windows.Forms.TextBox();
            this.label62 = new System.Windows.Forms.Label();
            this.txtStage03_HTVA = new System.Windows.Forms.TextBox();
            this.butStage03_04 = new System.Windows.Forms.Button();
            this.butStage03_Help04 = new System.Windows.Forms.Button();
            this.butStage03_Help05 = new System.Windows.Forms.Button();
            this.label63 = new System.Windows.Forms.Label();
            this.cmbStage03_VatRate = new System.Windows.Forms.ComboBox();
            this.label64 = new System.Windows.Forms.Label();
            this.cmbStage03_VatCode = new System.Windows.Forms.ComboBox();
            this.cmbStage03_VatCodeRef = new System.Windows.Forms.ComboBox();
            this.label65 = new System.Windows.Forms.Label();
            this.txtStage03_VATDue = new System.Windows.Forms.TextBox();
            this.label66 = new System.Windows.Forms.Label();
            this.txtStage03_VATDed = new System.Windows.Forms.TextBox();
            this.label67 = new System.Windows.Forms.Label();
            this.txtStage03_VATNonDed = new System.Windows.Forms.TextBox();
            this.lblStage03_TVACocon = new System.Windows.Forms.Label();
            this.txtStage03_VATCocon = new System.Windows.Forms.TextBox();
            this.label68 = new System.Windows.Forms.Label();
            this.lblStage03_TotFact = new System.Windows.Forms.Label();
            this.label69 = new System.Windows.Forms.Label();
            this.lblStage03_HTVA = new System.Windows.Forms.Label();
            this.label70 = new System.Windows.Forms.Label();
            this.lblStage03_TVA = new System.Windows.Forms.Label();
            this.label71 = new System.Windows.Forms.Label();
            this.lblStage03_TTC = new System.Windows.Forms.Label();
            this.label72 = new System.Windows.Forms.Label();
            this.lblStage03_TotRepart = new System.Windows.Forms.Label();
            this.dtgStage03 = new System.Windows.Forms.DataGridView();
            this.grpStage03_Paiement = new System.Windows.Forms.GroupBox();
            this.label73 = new System.Windows.Forms.Label();
            this.cmbStage03_PaieFinancier = new System.Windows.Forms.ComboBox();
            this.label74 = new System.Windows.Forms.Label();
            this.lblStage03_PaieNum = new System.Windows.Forms.Label();
            this.label75 = new System.Windows.Forms.Label();
            this.lblStage03_PaieMontTot = new System.Windows.Forms.Label();
            this.label76 = new System.Windows.Forms.Label();
            this.lblStage03_PaieSolde = new System.Windows.Forms.Label();
            this.label77 = new System.Windows.Forms.Label();
            this.txtStage03_PaieDate = new System.Windows.Forms.TextBox();
            this.label78 = new System.Windows.Forms.Label();
            this.txtStage03_PaieExtrNum = new System.Windows.Forms.TextBox();
            this.label79 = new System.Windows.Forms.Label();
            this.txtStage03_PaieOperNum = new System.Windows.Forms.TextBox();
            this.label80 = new System.Windows.Forms.Label();
            this.txtStage03_PaieMont = new System.Windows.Forms.TextBox();
            this.butStage03_PaieConfirm = new System.Windows.Forms.Button();
            this.label81 = new System.Windows.Forms.Label();
            this.txtStage03_PaieComment = new System.Windows.Forms.TextBox();
            this.label82 = new System.Windows.Forms.Label();
            this.lblStage03_PaieOldSolde = new System.Windows.Forms.Label();
            this.label83 = new System.Windows.Forms.Label();
            this.lblStage03_PaieNewSolde = new System.Windows.Forms.Label();
            this.dtgStage03_PaieGrid = new System.Windows.Forms.DataGridView();
            this.butStage3_02 = new System.Windows.Forms.Button();
            this.butStage3_03 = new System.Windows.Forms.Button();
            this.grpStage04_Liste = new System.Windows.Forms.GroupBox();
            this.dtgStage04_List = new System.Windows.Forms.DataGridView();
            this.dtgStage03_Cancel = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dtgStage03_Edit = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dtgStage03_Mandat = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dtgStage03_Reference = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtgStage03_Libel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtgStage03_Comment = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtgStage03_HTVA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtgStage03_VatRate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtgStage03_VatCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtgStage03_VatDed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtgStage03_VatNonDed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtgStage03_VatDue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtgStage03_VatRefCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtgStage03_VATCocon = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtgStage03_Compte = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtgStage03_ItemID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtgStage03_EntrDetMandID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtgStage03_EntrDetEntrID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtgStage03_PaieGrid_PaieCancel = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dtgStage03_PaieGrid_PaieEdit = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dtgStage03_PaieGrid_PAIEDATE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtgStage03_PaieGrid_PAIENUMEXTR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtgStage03_PaieGrid_PAIENUMOPER = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtgStage03_PaieGrid_PAIEMONT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtgStage03_PaieGrid_PAIECOMMENT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtgStage03_PaieGrid_PAIEDIARY = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tstEntries = new System.Windows.Forms.ToolStrip();
            this.tstEntries_New = new System.Windows.Forms.ToolStripButton();
            this.tstEntries_Save = new System.Windows.Forms.ToolStripButton();
            this.tstEntries_List = new System.Windows.Forms.ToolStripButton();
            this.tstEntries_ListHisto = new System.Windows.Forms.ToolStripButton();
            this.tstEntries_Delete = new System.Windows.Forms.ToolStripButton();
            this.tstEntries_Open = new System.Windows.Forms.ToolStripButton();
            this.tslStatut = new System.Windows.Forms.ToolStripLabel();
            this.errorMain = new System.Windows.Forms.ErrorProvider(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // spcJournalSaisies
            // 
            this.spcJournalSaisies.Name = "spcJournalSaisies";
            this.spcJournalSaisies.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spcJournalSaisies.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.spcJournalSaisies.SplitterDistance = 100;
            // 
            // pnlJournalSaisies
            // 
            this.pnlJournalSaisies.Name = "pnlJournalSaisies";
            this.pnlJournalSaisies.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlJournalSaisies.BackColor = System.Drawing.Color.White;
            this.spcJournalSaisies.Panel2.Controls.Add(this.pnlJournalSaisies);
            // 
            // pnlStage1
            // 
            this.pnlStage1.Name = "pnlStage1";
            this.pnlStage1.Location = new System.Drawing.Point(0, 0);
            this.pnlStage1.Size = new System.Drawing.Size(990, 640);
            this.pnlJournalSaisies.Controls.Add(this.pnlStage1);
            // 
            // pnlStage2
            // 
            this.pnlStage2.Name = "pnlStage2";
            this.pnlStage2.Location = new System.Drawing.Point(0, 0);
            this.pnlStage2.Size = new System.Drawing.Size(990, 640);
            this.pnlJournalSaisies.Controls.Add(this.pnlStage2);
            // 
            // pnlStage3
            // 
            this.pnlStage3.Name = "pnlStage3";
            this.pnlStage3.Location = new System.Drawing.Point(0, 0);
            this.pnlStage3.Size = new System.Drawing.Size(990, 640);
            this.pnlJournalSaisies.Controls.Add(this.pnlStage3);
            // 
            // pnlStage4
            // 
            this.pnlStage4.Name = "pnlStage4";
            this.pnlStage4.Location = new System.Drawing.Point(0, 0);
            this.pnlStage4.Size = new System.Drawing.Size(990, 640);
            this.pnlJournalSaisies.Controls.Add(this.pnlStage4);
            // 
            // dtgSupplier
            // 
            this.dtgSupplier.Name = "dtgSupplier";
            this.dtgSupplier.Visible = false;
            this.dtgSupplier.AllowUserToAddRows = false;
            this.dtgSupplier.AllowUserToDeleteRows = false;
            this.dtgSupplier.ReadOnly = true;
            this.dtgSupplier.MultiSelect = false;
            this.dtgSupplier.RowHeadersVisible = false;
            this.dtgSupplier.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtgSupplier.BackgroundColor = System.Drawing.Color.White;
            this.dtgSupplier.DoubleClick += new System.EventHandler(this.dtgSupplier_DoubleClick);
            this.dtgSupplier.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dtgSupplier_KeyDown_1);
            this.pnlStage1.Controls.Add(this.dtgSupplier);
            // 
            // pnlCombi
            // 
            this.pnlCombi.Name = "pnlCombi";
            this.pnlCombi.Location = new System.Drawing.Point(12, 8);
            this.pnlCombi.Size = new System.Drawing.Size(320, 28);
            this.pnlStage1.Controls.Add(this.pnlCombi);
            // 
            // rdbCombi01
            // 
            this.rdbCombi01.Name = "rdbCombi01";
            this.rdbCombi01.Location = new System.Drawing.Point(8, 4);
            this.rdbCombi01.Size = new System.Drawing.Size(120, 22);
            this.rdbCombi01.Text = "Recettes";
            this.rdbCombi01.CheckedChanged += new System.EventHandler(this.rdbCombi01_CheckedChanged);
            this.pnlCombi.Controls.Add(this.rdbCombi01);
            // 
            // rdbCombi02
            // 
            this.rdbCombi02.Name = "rdbCombi02";
            this.rdbCombi02.Location = new System.Drawing.Point(140, 4);
            this.rdbCombi02.Size = new System.Drawing.Size(120, 22);
            this.rdbCombi02.Text = "Dépenses";
            this.rdbCombi02.CheckedChanged += new System.EventHandler(this.rdbCombi02_CheckedChanged);
            this.pnlCombi.Controls.Add(this.rdbCombi02);
            // 
            // grbDocument
            // 
            this.grbDocument.Name = "grbDocument";
            this.grbDocument.Location = new System.Drawing.Point(12, 40);
            this.grbDocument.Size = new System.Drawing.Size(760, 175);
            this.grbDocument.Text = "Pièce";
            this.pnlStage1.Controls.Add(this.grbDocument);
            // 
            // label40
            // 
            this.label40.Name = "label40";
            this.label40.Location = new System.Drawing.Point(12, 27);
            this.label40.Size = new System.Drawing.Size(120, 18);
            this.label40.Text = "Numéro";
            this.grbDocument.Controls.Add(this.label40);
            // 
            // lblNumber_
            // 
            this.lblNumber_.Name = "lblNumber_";
            this.lblNumber_.Location = new System.Drawing.Point(140, 24);
            this.lblNumber_.Size = new System.Drawing.Size(150, 22);
            this.lblNumber_.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblNumber_.BackColor = System.Drawing.Color.White;
            this.grbDocument.Controls.Add(this.lblNumber_);
            // 
            // label41
            // 
            this.label41.Name = "label41";
            this.label41.Location = new System.Drawing.Point(12, 57);
            this.label41.Size = new System.Drawing.Size(120, 18);
            this.label41.Text = "Date";
            this.grbDocument.Controls.Add(this.label41);
            // 
            // txtDate
            // 
            this.txtDate.Name = "txtDate";
            this.txtDate.Location = new System.Drawing.Point(140, 54);
            this.txtDate.Size = new System.Drawing.Size(100, 22);
            this.txtDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDate_KeyDown);
            this.txtDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDate_KeyPress);
            this.txtDate.TextChanged += new System.EventHandler(this.txtDate_TextChanged);
            this.txtDate.Validated += new System.EventHandler(this.txtDate_Validated);
            this.grbDocument.Controls.Add(this.txtDate);
            // 
            // label42
            // 
            this.label42.Name = "label42";
            this.label42.Location = new System.Drawing.Point(12, 87);
            this.label42.Size = new System.Drawing.Size(120, 18);
            this.label42.Text = "Date d'échéance";
            this.grbDocument.Controls.Add(this.label42);
            // 
            // txtDueDate
            // 
            this.txtDueDate.Name = "txtDueDate";
            this.txtDueDate.Location = new System.Drawing.Point(140, 84);
            this.txtDueDate.Size = new System.Drawing.Size(100, 22);
            this.txtDueDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDueDate_KeyDown);
            this.txtDueDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDueDate_KeyPress);
            this.txtDueDate.TextChanged += new System.EventHandler(this.txtDueDate_TextChanged);
            this.txtDueDate.Validated += new System.EventHandler(this.txtDueDate_Validated);
            this.grbDocument.Controls.Add(this.txtDueDate);
            // 
            // label43
            // 
            this.label43.Name = "label43";
            this.label43.Location = new System.Drawing.Point(12, 117);
            this.label43.Size = new System.Drawing.Size(120, 18);
            this.label43.Text = "Montant";
            this.grbDocument.Controls.Add(this.label43);
            // 
            // txtMontant
            // 
            this.txtMontant.Name = "txtMontant";
            this.txtMontant.Location = new System.Drawing.Point(140, 114);
            this.txtMontant.Size = new System.Drawing.Size(120, 22);
            this.txtMontant.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMontant.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMontant_KeyDown);
            this.txtMontant.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMontant_KeyPress);
            this.txtMontant.TextChanged += new System.EventHandler(this.txtMontant_TextChanged);
            this.txtMontant.Validated += new System.EventHandler(this.txtMontant_Validated);
            this.txtMontant.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtMontant_PreviewKeyDown);
            this.grbDocument.Controls.Add(this.txtMontant);
            // 
            // label44
            // 
            this.label44.Name = "label44";
            this.label44.Location = new System.Drawing.Point(12, 147);
            this.label44.Size = new System.Drawing.Size(120, 18);
            this.label44.Text = "Commentaire";
            this.grbDocument.Controls.Add(this.label44);
            // 
            // txtComment
            // 
            this.txtComment.Name = "txtComment";
            this.txtComment.Location = new System.Drawing.Point(140, 144);
            this.txtComment.Size = new System.Drawing.Size(440, 22);
            this.txtComment.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtComment_KeyDown);
            this.txtComment.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtComment_KeyPress);
            this.txtComment.TextChanged += new System.EventHandler(this.txtComment_TextChanged);
            this.grbDocument.Controls.Add(this.txtComment);
            // 
            // grpCommunic
            // 
            this.grpCommunic.Name = "grpCommunic";
            this.grpCommunic.Location = new System.Drawing.Point(12, 220);
            this.grpCommunic.Size = new System.Drawing.Size(760, 80);
            this.grpCommunic.Text = "Communication";
            this.pnlStage1.Controls.Add(this.grpCommunic);
            // 
            // rbtCommunic_01
            // 
            this.rbtCommunic_01.Name = "rbtCommunic_01";
            this.rbtCommunic_01.Location = new System.Drawing.Point(12, 22);
            this.rbtCommunic_01.Size = new System.Drawing.Size(120, 22);
            this.rbtCommunic_01.Text = "Libre";
            this.rbtCommunic_01.Checked = true;
            this.rbtCommunic_01.Click += new System.EventHandler(this.rbtCommunic_01_Click);
            this.rbtCommunic_01.Enter += new System.EventHandler(this.rbtCommunic_01_Enter);
            this.rbtCommunic_01.Leave += new System.EventHandler(this.rbtCommunic_01_Leave);
            this.rbtCommunic_01.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rbtCommunic_01_KeyDown);
            this.grpCommunic.Controls.Add(this.rbtCommunic_01);
            // 
            // txtCommSimple
            // 
            this.txtCommSimple.Name = "txtCommSimple";
            this.txtCommSimple.Location = new System.Drawing.Point(140, 21);
            this.txtCommSimple.Size = new System.Drawing.Size(440, 22);
            this.txtCommSimple.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCommSimple_KeyDown);
            this.txtCommSimple.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCommSimple_KeyPress);
            this.txtCommSimple.TextChanged += new System.EventHandler(this.txtCommSimple_TextChanged);
            this.grpCommunic.Controls.Add(this.txtCommSimple);
            // 
            // rbtCommunic_02
            // 
            this.rbtCommunic_02.Name = "rbtCommunic_02";
            this.rbtCommunic_02.Location = new System.Drawing.Point(12, 50);
            this.rbtCommunic_02.Size = new System.Drawing.Size(120, 22);
            this.rbtCommunic_02.Text = "Structurée";
            this.rbtCommunic_02.Click += new System.EventHandler(this.rbtCommunic_02_Click);
            this.rbtCommunic_02.Enter += new System.EventHandler(this.rbtCommunic_02_Enter);
            this.rbtCommunic_02.Leave += new System.EventHandler(this.rbtCommunic_02_Leave);
            this.rbtCommunic_02.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rbtCommunic_02_KeyDown);
            this.grpCommunic.Controls.Add(this.rbtCommunic_02);
            // 
            // txtCommStruct
            // 
            this.txtCommStruct.Name = "txtCommStruct";
            this.txtCommStruct.Location = new System.Drawing.Point(140, 49);
            this.txtCommStruct.Size = new System.Drawing.Size(200, 22);
            this.txtCommStruct.Enabled = false;
            this.txtCommStruct.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCommStruct_KeyDown);
            this.txtCommStruct.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCommStruct_KeyPress);
            this.txtCommStruct.TextChanged += new System.EventHandler(this.txtCommStruct_TextChanged);
            this.grpCommunic.Controls.Add(this.txtCommStruct);
            // 
            // grbSupp
            // 
            this.grbSupp.Name = "grbSupp";
            this.grbSupp.Location = new System.Drawing.Point(12, 305);
            this.grbSupp.Size = new System.Drawing.Size(760, 150);
            this.grbSupp.Text = "Fournisseur";
            this.pnlStage1.Controls.Add(this.grbSupp);
            // 
            // label45
            // 
            this.label45.Name = "label45";
            this.label45.Location = new System.Drawing.Point(12, 28);
            this.label45.Size = new System.Drawing.Size(120, 18);
            this.label45.Text = "Code";
            this.grbSupp.Controls.Add(this.label45);
            // 
            // txtSuppCode
            // 
            this.txtSuppCode.Name = "txtSuppCode";
            this.txtSuppCode.Location = new System.Drawing.Point(140, 25);
            this.txtSuppCode.Size = new System.Drawing.Size(150, 22);
            this.txtSuppCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSuppCode_KeyDown);
            this.txtSuppCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSuppCode_KeyPress);
            this.txtSuppCode.Validated += new System.EventHandler(this.txtSuppCode_Validated);
            this.grbSupp.Controls.Add(this.txtSuppCode);
            // 
            // butSuppSearch
            // 
            this.butSuppSearch.Name = "butSuppSearch";
            this.butSuppSearch.Location = new System.Drawing.Point(300, 23);
            this.butSuppSearch.Size = new System.Drawing.Size(220, 26);
            this.butSuppSearch.Text = "Chercher";
            this.butSuppSearch.Click += new System.EventHandler(this.butSuppSearch_Click);
            this.grbSupp.Controls.Add(this.butSuppSearch);
            // 
            // butSuppCreat
            // 
            this.butSuppCreat.Name = "butSuppCreat";
            this.butSuppCreat.Location = new System.Drawing.Point(528, 23);
            this.butSuppCreat.Size = new System.Drawing.Size(220, 26);
            this.butSuppCreat.Text = "Accéder";
            this.butSuppCreat.Click += new System.EventHandler(this.butSuppCreat_Click);
            this.grbSupp.Controls.Add(this.butSuppCreat);
            // 
            // label46
            // 
            this.label46.Name = "label46";
            this.label46.Location = new System.Drawing.Point(12, 60);
            this.label46.Size = new System.Drawing.Size(120, 18);
            this.label46.Text = "Nom";
            this.grbSupp.Controls.Add(this.label46);
            // 
            // lblSuppName
            // 
            this.lblSuppName.Name = "lblSuppName";
            this.lblSuppName.Location = new System.Drawing.Point(140, 58);
            this.lblSuppName.Size = new System.Drawing.Size(440, 22);
            this.lblSuppName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSuppName.BackColor = System.Drawing.Color.White;
            this.grbSupp.Controls.Add(this.lblSuppName);
            // 
            // label47
            // 
            this.label47.Name = "label47";
            this.label47.Location = new System.Drawing.Point(12, 90);
            this.label47.Size = new System.Drawing.Size(120, 18);
            this.label47.Text = "T.V.A.";
            this.grbSupp.Controls.Add(this.label47);
            // 
            // lblSuppVatNum
            // 
            this.lblSuppVatNum.Name = "lblSuppVatNum";
            this.lblSuppVatNum.Location = new System.Drawing.Point(140, 88);
            this.lblSuppVatNum.Size = new System.Drawing.Size(200, 22);
            this.lblSuppVatNum.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSuppVatNum.BackColor = System.Drawing.Color.White;
            this.grbSupp.Controls.Add(this.lblSuppVatNum);
            // 
            // label48
            // 
            this.label48.Name = "label48";
            this.label48.Location = new System.Drawing.Point(12, 120);
            this.label48.Size = new System.Drawing.Size(120, 18);
            this.label48.Text = "Pays";
            this.grbSupp.Controls.Add(this.label48);
            // 
            // lblSuppCountry
            // 
            this.lblSuppCountry.Name = "lblSuppCountry";
            this.lblSuppCountry.Location = new System.Drawing.Point(140, 118);
            this.lblSuppCountry.Size = new System.Drawing.Size(100, 22);
            this.lblSuppCountry.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSuppCountry.BackColor = System.Drawing.Color.White;
            this.grbSupp.Controls.Add(this.lblSuppCountry);
            // 
            // butStage1_02
            // 
            this.butStage1_02.Name = "butStage1_02";
            this.butStage1_02.Location = new System.Drawing.Point(652, 462);
            this.butStage1_02.Size = new System.Drawing.Size(120, 30);
            this.butStage1_02.Text = "Suivant >>";
            this.butStage1_02.Click += new System.EventHandler(this.butStage1_02_Click);
            this.pnlStage1.Controls.Add(this.butStage1_02);
            // 
            // Stage02_Ventes
            // 
            this.Stage02_Ventes.Name = "Stage02_Ventes";
            this.Stage02_Ventes.Location = new System.Drawing.Point(12, 48);
            this.Stage02_Ventes.Size = new System.Drawing.Size(600, 160);
            this.pnlStage2.Controls.Add(this.Stage02_Ventes);
            // 
            // Stage02_Achats
            // 
            this.Stage02_Achats.Name = "Stage02_Achats";
            this.Stage02_Achats.Location = new System.Drawing.Point(12, 48);
            this.Stage02_Achats.Size = new System.Drawing.Size(600, 160);
            this.pnlStage2.Controls.Add(this.Stage02_Achats);
            // 
            // rdbStage2_01
            // 
            this.rdbStage2_01.Name = "rdbStage2_01";
            this.rdbStage2_01.Location = new System.Drawing.Point(8, 8);
            this.rdbStage2_01.Size = new System.Drawing.Size(200, 22);
            this.rdbStage2_01.Text = "Normal";
            this.rdbStage2_01.Checked = true;
            this.rdbStage2_01.CheckedChanged += new System.EventHandler(this.rdbStage2_01_CheckedChanged);
            this.rdbStage2_01.Click += new System.EventHandler(this.rdbStage2_01_Click);
            this.rdbStage2_01.Enter += new System.EventHandler(this.rdbStage2_01_Enter);
            this.rdbStage2_01.Leave += new System.EventHandler(this.rdbStage2_01_Leave);
            this.rdbStage2_01.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rdbStage2_01_KeyDown);
            this.Stage02_Ventes.Controls.Add(this.rdbStage2_01);
            // 
            // rdbStage2_02
            // 
            this.rdbStage2_02.Name = "rdbStage2_02";
            this.rdbStage2_02.Location = new System.Drawing.Point(8, 32);
            this.rdbStage2_02.Size = new System.Drawing.Size(200, 22);
            this.rdbStage2_02.Text = "Cocontractant";
            this.rdbStage2_02.CheckedChanged += new System.EventHandler(this.rdbStage2_02_CheckedChanged);
            this.rdbStage2_02.Click += new System.EventHandler(this.rdbStage2_02_Click);
            this.rdbStage2_02.Enter += new System.EventHandler(this.rdbStage2_02_Enter);
            this.rdbStage2_02.Leave += new System.EventHandler(this.rdbStage2_02_Leave);
            this.rdbStage2_02.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rdbStage2_02_KeyDown);
            this.Stage02_Ventes.Controls.Add(this.rdbStage2_02);
            // 
            // cmbStage2_01
            // 
            this.cmbStage2_01.Name = "cmbStage2_01";
            this.cmbStage2_01.Location = new System.Drawing.Point(220, 31);
            this.cmbStage2_01.Size = new System.Drawing.Size(80, 22);
            this.cmbStage2_01.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStage2_01.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbStage2_01_KeyDown);
            this.cmbStage2_01.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbStage2_01_KeyPress);
            this.cmbStage2_01.Validated += new System.EventHandler(this.cmbStage2_01_Validated);
            this.Stage02_Ventes.Controls.Add(this.cmbStage2_01);
            // 
            // rdbStage2_03
            // 
            this.rdbStage2_03.Name = "rdbStage2_03";
            this.rdbStage2_03.Location = new System.Drawing.Point(8, 56);
            this.rdbStage2_03.Size = new System.Drawing.Size(200, 22);
            this.rdbStage2_03.Text = "Intracommunautaire";
            this.rdbStage2_03.CheckedChanged += new System.EventHandler(this.rdbStage2_03_CheckedChanged);
            this.rdbStage2_03.Click += new System.EventHandler(this.rdbStage2_03_Click);
            this.rdbStage2_03.Enter += new System.EventHandler(this.rdbStage2_03_Enter);
            this.rdbStage2_03.Leave += new System.EventHandler(this.rdbStage2_03_Leave);
            this.rdbStage2_03.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rdbStage2_03_KeyDown);
            this.Stage02_Ventes.Controls.Add(this.rdbStage2_03);
            // 
            // cmbStage2_02
            // 
            this.cmbStage2_02.Name = "cmbStage2_02";
            this.cmbStage2_02.Location = new System.Drawing.Point(220, 55);
            this.cmbStage2_02.Size = new System.Drawing.Size(80, 22);
            this.cmbStage2_02.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStage2_02.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbStage2_02_KeyDown);
            this.cmbStage2_02.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbStage2_02_KeyPress);
            this.cmbStage2_02.Validated += new System.EventHandler(this.cmbStage2_02_Validated);
            this.Stage02_Ventes.Controls.Add(this.cmbStage2_02);
            // 
            // rdbStage2_04
            // 
            this.rdbStage2_04.Name = "rdbStage2_04";
            this.rdbStage2_04.Location = new System.Drawing.Point(8, 80);
            this.rdbStage2_04.Size = new System.Drawing.Size(200, 22);
            this.rdbStage2_04.Text = "Autoliquidation";
            this.rdbStage2_04.CheckedChanged += new System.EventHandler(this.rdbStage2_04_CheckedChanged);
            this.rdbStage2_04.Click += new System.EventHandler(this.rdbStage2_04_Click);
            this.rdbStage2_04.Enter += new System.EventHandler(this.rdbStage2_04_Enter);
            this.rdbStage2_04.Leave += new System.EventHandler(this.rdbStage2_04_Leave);
            this.rdbStage2_04.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rdbStage2_04_KeyDown);
            this.Stage02_Ventes.Controls.Add(this.rdbStage2_04);
            // 
            // cmbStage2_03
            // 
            this.cmbStage2_03.Name = "cmbStage2_03";
            this.cmbStage2_03.Location = new System.Drawing.Point(220, 79);
            this.cmbStage2_03.Size = new System.Drawing.Size(80, 22);
            this.cmbStage2_03.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStage2_03.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbStage2_03_KeyDown);
            this.cmbStage2_03.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbStage2_03_KeyPress);
            this.cmbStage2_03.Validated += new System.EventHandler(this.cmbStage2_03_Validated);
            this.Stage02_Ventes.Controls.Add(this.cmbStage2_03);
            // 
            // rdbStage2_21
            // 
            this.rdbStage2_21.Name = "rdbStage2_21";
            this.rdbStage2_21.Location = new System.Drawing.Point(8, 8);
            this.rdbStage2_21.Size = new System.Drawing.Size(200, 22);
            this.rdbStage2_21.Text = "Normal";
            this.rdbStage2_21.Checked = true;
            this.rdbStage2_21.CheckedChanged += new System.EventHandler(this.rdbStage2_21_CheckedChanged);
            this.rdbStage2_21.Click += new System.EventHandler(this.rdbStage2_21_Click);
            this.rdbStage2_21.Enter += new System.EventHandler(this.rdbStage2_21_Enter);
            this.rdbStage2_21.Leave += new System.EventHandler(this.rdbStage2_21_Leave);
            this.rdbStage2_21.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rdbStage2_21_KeyDown);
            this.Stage02_Achats.Controls.Add(this.rdbStage2_21);
            // 
            // rdbStage2_22
            // 
            this.rdbStage2_22.Name = "rdbStage2_22";
            this.rdbStage2_22.Location = new System.Drawing.Point(8, 32);
            this.rdbStage2_22.Size = new System.Drawing.Size(200, 22);
            this.rdbStage2_22.Text = "Cocontractant";
            this.rdbStage2_22.CheckedChanged += new System.EventHandler(this.rdbStage2_22_CheckedChanged);
            this.rdbStage2_22.Click += new System.EventHandler(this.rdbStage2_22_Click);
            this.rdbStage2_22.Enter += new System.EventHandler(this.rdbStage2_22_Enter);
            this.rdbStage2_22.Leave += new System.EventHandler(this.rdbStage2_22_Leave);
            this.rdbStage2_22.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rdbStage2_22_KeyDown);
            this.Stage02_Achats.Controls.Add(this.rdbStage2_22);
            // 
            // rdbStage2_23
            // 
            this.rdbStage2_23.Name = "rdbStage2_23";
            this.rdbStage2_23.Location = new System.Drawing.Point(8, 56);
            this.rdbStage2_23.Size = new System.Drawing.Size(200, 22);
            this.rdbStage2_23.Text = "Intracommunautaire";
            this.rdbStage2_23.CheckedChanged += new System.EventHandler(this.rdbStage2_23_CheckedChanged);
            this.rdbStage2_23.Click += new System.EventHandler(this.rdbStage2_23_Click);
            this.rdbStage2_23.Enter += new System.EventHandler(this.rdbStage2_23_Enter);
            this.rdbStage2_23.Leave += new System.EventHandler(this.rdbStage2_23_Leave);
            this.rdbStage2_23.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rdbStage2_23_KeyDown);
            this.Stage02_Achats.Controls.Add(this.rdbStage2_23);
            // 
            // rdbStage2_24
            // 
            this.rdbStage2_24.Name = "rdbStage2_24";
            this.rdbStage2_24.Location = new System.Drawing.Point(8, 80);
            this.rdbStage2_24.Size = new System.Drawing.Size(200, 22);
            this.rdbStage2_24.Text = "Importation";
            this.rdbStage2_24.CheckedChanged += new System.EventHandler(this.rdbStage2_24_CheckedChanged);
            this.rdbStage2_24.Click += new System.EventHandler(this.rdbStage2_24_Click);
            this.rdbStage2_24.Enter += new System.EventHandler(this.rdbStage2_24_Enter);
            this.rdbStage2_24.Leave += new System.EventHandler(this.rdbStage2_24_Leave);
            this.rdbStage2_24.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rdbStage2_24_KeyDown);
            this.Stage02_Achats.Controls.Add(this.rdbStage2_24);
            // 
            // rdbStage2_25
            // 
            this.rdbStage2_25.Name = "rdbStage2_25";
            this.rdbStage2_25.Location = new System.Drawing.Point(8, 104);
            this.rdbStage2_25.Size = new System.Drawing.Size(200, 22);
            this.rdbStage2_25.Text = "Intracommunautaire autre";
            this.rdbStage2_25.CheckedChanged += new System.EventHandler(this.rdbStage2_25_CheckedChanged);
            this.rdbStage2_25.Click += new System.EventHandler(this.rdbStage2_25_Click);
            this.rdbStage2_25.Enter += new System.EventHandler(this.rdbStage2_25_Enter);
            this.rdbStage2_25.Leave += new System.EventHandler(this.rdbStage2_25_Leave);
            this.rdbStage2_25.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rdbStage2_25_KeyDown);
            this.Stage02_Achats.Controls.Add(this.rdbStage2_25);
            // 
            // rdbStage2_26
            // 
            this.rdbStage2_26.Name = "rdbStage2_26";
            this.rdbStage2_26.Location = new System.Drawing.Point(8, 128);
            this.rdbStage2_26.Size = new System.Drawing.Size(200, 22);
            this.rdbStage2_26.Text = "Non déductible";
            this.rdbStage2_26.CheckedChanged += new System.EventHandler(this.rdbStage2_26_CheckedChanged);
            this.rdbStage2_26.Click += new System.EventHandler(this.rdbStage2_26_Click);
            this.rdbStage2_26.Enter += new System.EventHandler(this.rdbStage2_26_Enter);
            this.rdbStage2_26.Leave += new System.EventHandler(this.rdbStage2_26_Leave);
            this.rdbStage2_26.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rdbStage2_26_KeyDown);
            this.Stage02_Achats.Controls.Add(this.rdbStage2_26);
            // 
            // cmbStage2_05
            // 
            this.cmbStage2_05.Name = "cmbStage2_05";
            this.cmbStage2_05.Location = new System.Drawing.Point(220, 103);
            this.cmbStage2_05.Size = new System.Drawing.Size(150, 22);
            this.cmbStage2_05.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStage2_05.Visible = false;
            this.cmbStage2_05.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbStage2_05_KeyDown);
            this.cmbStage2_05.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbStage2_05_KeyPress);
            this.cmbStage2_05.Validated += new System.EventHandler(this.cmbStage2_05_Validated);
            this.Stage02_Achats.Controls.Add(this.cmbStage2_05);
            // 
            // grpStage2_TVA
            // 
            this.grpStage2_TVA.Name = "grpStage2_TVA";
            this.grpStage2_TVA.Location = new System.Drawing.Point(620, 8);
            this.grpStage2_TVA.Size = new System.Drawing.Size(360, 400);
            this.grpStage2_TVA.Text = "Ventilation T.V.A.";
            this.pnlStage2.Controls.Add(this.grpStage2_TVA);
            // 
            // label49
            // 
            this.label49.Name = "label49";
            this.label49.Location = new System.Drawing.Point(120, 140);
            this.label49.Size = new System.Drawing.Size(100, 18);
            this.label49.Text = "H.T.V.A.";
            this.grpStage2_TVA.Controls.Add(this.label49);
            // 
            // label50
            // 
            this.label50.Name = "label50";
            this.label50.Location = new System.Drawing.Point(230, 140);
            this.label50.Size = new System.Drawing.Size(100, 18);
            this.label50.Text = "T.V.A.";
            this.grpStage2_TVA.Controls.Add(this.label50);
            // 
            // label51
            // 
            this.label51.Name = "label51";
            this.label51.Location = new System.Drawing.Point(10, 163);
            this.label51.Size = new System.Drawing.Size(100, 18);
            this.label51.Text = "Taux 0 / régime";
            this.grpStage2_TVA.Controls.Add(this.label51);
            // 
            // txtStage2_HTVA01
            // 
            this.txtStage2_HTVA01.Name = "txtStage2_HTVA01";
            this.txtStage2_HTVA01.Location = new System.Drawing.Point(120, 160);
            this.txtStage2_HTVA01.Size = new System.Drawing.Size(100, 22);
            this.txtStage2_HTVA01.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtStage2_HTVA01.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtStage2_HTVA01_KeyDown);
            this.txtStage2_HTVA01.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtStage2_HTVA01_KeyPress);
            this.txtStage2_HTVA01.TextChanged += new System.EventHandler(this.txtStage2_HTVA01_TextChanged);
            this.grpStage2_TVA.Controls.Add(this.txtStage2_HTVA01);
            // 
            // txtStage2_TVA01
            // 
            this.txtStage2_TVA01.Name = "txtStage2_TVA01";
            this.txtStage2_TVA01.Location = new System.Drawing.Point(230, 160);
            this.txtStage2_TVA01.Size = new System.Drawing.Size(100, 22);
            this.txtStage2_TVA01.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.grpStage2_TVA.Controls.Add(this.txtStage2_TVA01);
            // 
            // label31
            // 
            this.label31.Name = "label31";
            this.label31.Location = new System.Drawing.Point(10, 199);
            this.label31.Size = new System.Drawing.Size(100, 18);
            this.label31.Text = "Autre taux";
            this.grpStage2_TVA.Controls.Add(this.label31);
            // 
            // txtStage2_HTVA05
            // 
            this.txtStage2_HTVA05.Name = "txtStage2_HTVA05";
            this.txtStage2_HTVA05.Location = new System.Drawing.Point(120, 196);
            this.txtStage2_HTVA05.Size = new System.Drawing.Size(100, 22);
            this.txtStage2_HTVA05.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtStage2_HTVA05.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtStage2_HTVA05_KeyDown);
            this.grpStage2_TVA.Controls.Add(this.txtStage2_HTVA05);
            // 
            // txtStage2_TVA05
            // 
            this.txtStage2_TVA05.Name = "txtStage2_TVA05";
            this.txtStage2_TVA05.Location = new System.Drawing.Point(230, 196);
            this.txtStage2_TVA05.Size = new System.Drawing.Size(100, 22);
            this.txtStage2_TVA05.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtStage2_TVA05.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtStage2_TVA05_KeyDown);
            this.grpStage2_TVA.Controls.Add(this.txtStage2_TVA05);
            // 
            // label11
            // 
            this.label11.Name = "label11";
            this.label11.Location = new System.Drawing.Point(10, 235);
            this.label11.Size = new System.Drawing.Size(100, 18);
            this.label11.Text = "6 %";
            this.grpStage2_TVA.Controls.Add(this.label11);
            // 
            // txtStage2_HTVA02
            // 
            this.txtStage2_HTVA02.Name = "txtStage2_HTVA02";
            this.txtStage2_HTVA02.Location = new System.Drawing.Point(120, 232);
            this.txtStage2_HTVA02.Size = new System.Drawing.Size(100, 22);
            this.txtStage2_HTVA02.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtStage2_HTVA02.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtStage2_HTVA02_KeyDown);
            this.txtStage2_HTVA02.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtStage2_HTVA02_KeyPress);
            this.grpStage2_TVA.Controls.Add(this.txtStage2_HTVA02);
            // 
            // txtStage2_TVA02
            // 
            this.txtStage2_TVA02.Name = "txtStage2_TVA02";
            this.txtStage2_TVA02.Location = new System.Drawing.Point(230, 232);
            this.txtStage2_TVA02.Size = new System.Drawing.Size(100, 22);
            this.txtStage2_TVA02.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtStage2_TVA02.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtStage2_TVA02_KeyDown);
            this.txtStage2_TVA02.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtStage2_TVA02_KeyPress);
            this.grpStage2_TVA.Controls.Add(this.txtStage2_TVA02);
            // 
            // label12
            // 
            this.label12.Name = "label12";
            this.label12.Location = new System.Drawing.Point(10, 271);
            this.label12.Size = new System.Drawing.Size(100, 18);
            this.label12.Text = "12 %";
            this.grpStage2_TVA.Controls.Add(this.label12);
            // 
            // txtStage2_HTVA03
            // 
            this.txtStage2_HTVA03.Name = "txtStage2_HTVA03";
            this.txtStage2_HTVA03.Location = new System.Drawing.Point(120, 268);
            this.txtStage2_HTVA03.Size = new System.Drawing.Size(100, 22);
            this.txtStage2_HTVA03.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtStage2_HTVA03.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtStage2_HTVA03_KeyDown);
            this.grpStage2_TVA.Controls.Add(this.txtStage2_HTVA03);
            // 
            // txtStage2_TVA03
            // 
            this.txtStage2_TVA03.Name = "txtStage2_TVA03";
            this.txtStage2_TVA03.Location = new System.Drawing.Point(230, 268);
            this.txtStage2_TVA03.Size = new System.Drawing.Size(100, 22);
            this.txtStage2_TVA03.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtStage2_TVA03.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtStage2_TVA03_KeyDown);
            this.grpStage2_TVA.Controls.Add(this.txtStage2_TVA03);
            // 
            // label13
            // 
            this.label13.Name = "label13";
            this.label13.Location = new System.Drawing.Point(10, 307);
            this.label13.Size = new System.Drawing.Size(100, 18);
            this.label13.Text = "21 %";
            this.grpStage2_TVA.Controls.Add(this.label13);
            // 
            // txtStage2_HTVA04
            // 
            this.txtStage2_HTVA04.Name = "txtStage2_HTVA04";
            this.txtStage2_HTVA04.Location = new System.Drawing.Point(120, 304);
            this.txtStage2_HTVA04.Size = new System.Drawing.Size(100, 22);
            this.txtStage2_HTVA04.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtStage2_HTVA04.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtStage2_HTVA04_KeyDown);
            this.grpStage2_TVA.Controls.Add(this.txtStage2_HTVA04);
            // 
            // txtStage2_TVA04
            // 
            this.txtStage2_TVA04.Name = "txtStage2_TVA04";
            this.txtStage2_TVA04.Location = new System.Drawing.Point(230, 304);
            this.txtStage2_TVA04.Size = new System.Drawing.Size(100, 22);
            this.txtStage2_TVA04.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtStage2_TVA04.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtStage2_TVA04_KeyDown);
            this.grpStage2_TVA.Controls.Add(this.txtStage2_TVA04);
            // 
            // label52
            // 
            this.label52.Name = "label52";
            this.label52.Location = new System.Drawing.Point(10, 343);
            this.label52.Size = new System.Drawing.Size(100, 18);
            this.label52.Text = "T.V.A. seule";
            this.grpStage2_TVA.Controls.Add(this.label52);
            // 
            // txtStage2_HTVA06
            // 
            this.txtStage2_HTVA06.Name = "txtStage2_HTVA06";
            this.txtStage2_HTVA06.Location = new System.Drawing.Point(120, 340);
            this.txtStage2_HTVA06.Size = new System.Drawing.Size(100, 22);
            this.txtStage2_HTVA06.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtStage2_HTVA06.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtStage2_HTVA06_KeyDown);
            this.grpStage2_TVA.Controls.Add(this.txtStage2_HTVA06);
            // 
            // txtStage2_TVA06
            // 
            this.txtStage2_TVA06.Name = "txtStage2_TVA06";
            this.txtStage2_TVA06.Location = new System.Drawing.Point(230, 340);
            this.txtStage2_TVA06.Size = new System.Drawing.Size(100, 22);
            this.txtStage2_TVA06.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtStage2_TVA06.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtStage2_TVA06_KeyDown);
            this.grpStage2_TVA.Controls.Add(this.txtStage2_TVA06);
            // 
            // grpStage2_Divers
            // 
            this.grpStage2_Divers.Name = "grpStage2_Divers";
            this.grpStage2_Divers.Location = new System.Drawing.Point(12, 215);
            this.grpStage2_Divers.Size = new System.Drawing.Size(600, 150);
            this.grpStage2_Divers.Text = "Totaux";
            this.pnlStage2.Controls.Add(this.grpStage2_Divers);
            // 
            // label53
            // 
            this.label53.Name = "label53";
            this.label53.Location = new System.Drawing.Point(12, 25);
            this.label53.Size = new System.Drawing.Size(150, 18);
            this.label53.Text = "Total de la pièce";
            this.grpStage2_Divers.Controls.Add(this.label53);
            // 
            // lblStage2_TotFact
            // 
            this.lblStage2_TotFact.Name = "lblStage2_TotFact";
            this.lblStage2_TotFact.Location = new System.Drawing.Point(170, 22);
            this.lblStage2_TotFact.Size = new System.Drawing.Size(120, 22);
            this.lblStage2_TotFact.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblStage2_TotFact.BackColor = System.Drawing.Color.White;
            this.lblStage2_TotFact.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.grpStage2_Divers.Controls.Add(this.lblStage2_TotFact);
            // 
            // label54
            // 
            this.label54.Name = "label54";
            this.label54.Location = new System.Drawing.Point(12, 49);
            this.label54.Size = new System.Drawing.Size(150, 18);
            this.label54.Text = "Total H.T.V.A.";
            this.grpStage2_Divers.Controls.Add(this.label54);
            // 
            // lblStage2_TotHTVA
            // 
            this.lblStage2_TotHTVA.Name = "lblStage2_TotHTVA";
            this.lblStage2_TotHTVA.Location = new System.Drawing.Point(170, 46);
            this.lblStage2_TotHTVA.Size = new System.Drawing.Size(120, 22);
            this.lblStage2_TotHTVA.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblStage2_TotHTVA.BackColor = System.Drawing.Color.White;
            this.lblStage2_TotHTVA.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.grpStage2_Divers.Controls.Add(this.lblStage2_TotHTVA);
            // 
            // label55
            // 
            this.label55.Name = "label55";
            this.label55.Location = new System.Drawing.Point(12, 73);
            this.label55.Size = new System.Drawing.Size(150, 18);
            this.label55.Text = "Total T.V.A.";
            this.grpStage2_Divers.Controls.Add(this.label55);
            // 
            // lblStage2_TotTVA
            // 
            this.lblStage2_TotTVA.Name = "lblStage2_TotTVA";
            this.lblStage2_TotTVA.Location = new System.Drawing.Point(170, 70);
            this.lblStage2_TotTVA.Size = new System.Drawing.Size(120, 22);
            this.lblStage2_TotTVA.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblStage2_TotTVA.BackColor = System.Drawing.Color.White;
            this.lblStage2_TotTVA.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.grpStage2_Divers.Controls.Add(this.lblStage2_TotTVA);
            // 
            // label56
            // 
            this.label56.Name = "label56";
            this.label56.Location = new System.Drawing.Point(12, 97);
            this.label56.Size = new System.Drawing.Size(150, 18);
            this.label56.Text = "Total T.T.C.";
            this.grpStage2_Divers.Controls.Add(this.label56);
            // 
            // lblStage2_TotTTC
            // 
            this.lblStage2_TotTTC.Name = "lblStage2_TotTTC";
            this.lblStage2_TotTTC.Location = new System.Drawing.Point(170, 94);
            this.lblStage2_TotTTC.Size = new System.Drawing.Size(120, 22);
            this.lblStage2_TotTTC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblStage2_TotTTC.BackColor = System.Drawing.Color.White;
            this.lblStage2_TotTTC.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.grpStage2_Divers.Controls.Add(this.lblStage2_TotTTC);
            // 
            // label57
            // 
            this.label57.Name = "label57";
            this.label57.Location = new System.Drawing.Point(12, 121);
            this.label57.Size = new System.Drawing.Size(150, 18);
            this.label57.Text = "Reste à répartir";
            this.grpStage2_Divers.Controls.Add(this.label57);
            // 
            // lblStage2_TotRepart
            // 
            this.lblStage2_TotRepart.Name = "lblStage2_TotRepart";
            this.lblStage2_TotRepart.Location = new System.Drawing.Point(170, 118);
            this.lblStage2_TotRepart.Size = new System.Drawing.Size(120, 22);
            this.lblStage2_TotRepart.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblStage2_TotRepart.BackColor = System.Drawing.Color.White;
            this.lblStage2_TotRepart.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.grpStage2_Divers.Controls.Add(this.lblStage2_TotRepart);
            // 
            // butStage2_02
            // 
            this.butStage2_02.Name = "butStage2_02";
            this.butStage2_02.Location = new System.Drawing.Point(12, 420);
            this.butStage2_02.Size = new System.Drawing.Size(120, 30);
            this.butStage2_02.Text = "<< Précédent";
            this.butStage2_02.Click += new System.EventHandler(this.butStage2_02_Click);
            this.pnlStage2.Controls.Add(this.butStage2_02);
            // 
            // butStage2_03
            // 
            this.butStage2_03.Name = "butStage2_03";
            this.butStage2_03.Location = new System.Drawing.Point(492, 420);
            this.butStage2_03.Size = new System.Drawing.Size(120, 30);
            this.butStage2_03.Text = "Suivant >>";
            this.butStage2_03.Click += new System.EventHandler(this.butStage2_03_Click);
            this.pnlStage2.Controls.Add(this.butStage2_03);
            // 
            // dtgStage03_Account
            // 
            this.dtgStage03_Account.Name = "dtgStage03_Account";
            this.dtgStage03_Account.Visible = false;
            this.dtgStage03_Account.AllowUserToAddRows = false;
            this.dtgStage03_Account.AllowUserToDeleteRows = false;
            this.dtgStage03_Account.ReadOnly = true;
            this.dtgStage03_Account.MultiSelect = false;
            this.dtgStage03_Account.RowHeadersVisible = false;
            this.dtgStage03_Account.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtgStage03_Account.BackgroundColor = System.Drawing.Color.White;
            this.dtgStage03_Account.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dtgStage03_Account_KeyDown);
            this.dtgStage03_Account.DoubleClick += new System.EventHandler(this.dtgStage03_Account_DoubleClick);
            this.dtgStage03_Account.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dtgStage03_Account_CellFormatting);
            this.pnlStage3.Controls.Add(this.dtgStage03_Account);
            // 
            // grpStage03_Communication
            // 
            this.grpStage03_Communication.Name = "grpStage03_Communication";
            this.grpStage03_Communication.Location = new System.Drawing.Point(8, 2);
            this.grpStage03_Communication.Size = new System.Drawing.Size(975, 50);
            this.grpStage03_Communication.Text = "Pièce";
            this.pnlStage3.Controls.Add(this.grpStage03_Communication);
            // 
            // lblCust
            // 
            this.lblCust.Name = "lblCust";
            this.lblCust.Location = new System.Drawing.Point(8, 22);
            this.lblCust.Size = new System.Drawing.Size(90, 18);
            this.lblCust.Text = "Fournisseur";
            this.grpStage03_Communication.Controls.Add(this.lblCust);
            // 
            // lblStage03_PaieCust
            // 
            this.lblStage03_PaieCust.Name = "lblStage03_PaieCust";
            this.lblStage03_PaieCust.Location = new System.Drawing.Point(100, 19);
            this.lblStage03_PaieCust.Size = new System.Drawing.Size(380, 22);
            this.lblStage03_PaieCust.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblStage03_PaieCust.BackColor = System.Drawing.Color.White;
            this.grpStage03_Communication.Controls.Add(this.lblStage03_PaieCust);
            // 
            // label58
            // 
            this.label58.Name = "label58";
            this.label58.Location = new System.Drawing.Point(490, 22);
            this.label58.Size = new System.Drawing.Size(55, 18);
            this.label58.Text = "Numéro";
            this.grpStage03_Communication.Controls.Add(this.label58);
            // 
            // lblStage03_PaieDocNum
            // 
            this.lblStage03_PaieDocNum.Name = "lblStage03_PaieDocNum";
            this.lblStage03_PaieDocNum.Location = new System.Drawing.Point(548, 19);
            this.lblStage03_PaieDocNum.Size = new System.Drawing.Size(110, 22);
            this.lblStage03_PaieDocNum.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblStage03_PaieDocNum.BackColor = System.Drawing.Color.White;
            this.grpStage03_Communication.Controls.Add(this.lblStage03_PaieDocNum);
            // 
            // label59
            // 
            this.label59.Name = "label59";
            this.label59.Location = new System.Drawing.Point(665, 22);
            this.label59.Size = new System.Drawing.Size(50, 18);
            this.label59.Text = "Comm.";
            this.grpStage03_Communication.Controls.Add(this.label59);
            // 
            // lblStage03_PaieCommunic
            // 
            this.lblStage03_PaieCommunic.Name = "lblStage03_PaieCommunic";
            this.lblStage03_PaieCommunic.Location = new System.Drawing.Point(718, 19);
            this.lblStage03_PaieCommunic.Size = new System.Drawing.Size(250, 22);
            this.lblStage03_PaieCommunic.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblStage03_PaieCommunic.BackColor = System.Drawing.Color.White;
            this.grpStage03_Communication.Controls.Add(this.lblStage03_PaieCommunic);
            // 
            // grpStage03_Info
            // 
            this.grpStage03_Info.Name = "grpStage03_Info";
            this.grpStage03_Info.Location = new System.Drawing.Point(8, 54);
            this.grpStage03_Info.Size = new System.Drawing.Size(975, 138);
            this.grpStage03_Info.Text = "Imputation";
            this.pnlStage3.Controls.Add(this.grpStage03_Info);
            // 
            // label60
            // 
            this.label60.Name = "label60";
            this.label60.Location = new System.Drawing.Point(8, 23);
            this.label60.Size = new System.Drawing.Size(80, 18);
            this.label60.Text = "Article";
            this.grpStage03_Info.Controls.Add(this.label60);
            // 
            // txtStage03_Ref
            // 
            this.txtStage03_Ref.Name = "txtStage03_Ref";
            this.txtStage03_Ref.Location = new System.Drawing.Point(90, 20);
            this.txtStage03_Ref.Size = new System.Drawing.Size(100, 22);
            this.txtStage03_Ref.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtStage03_Ref_KeyDown);
            this.txtStage03_Ref.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtStage03_Ref_KeyPress);
            this.grpStage03_Info.Controls.Add(this.txtStage03_Ref);
            // 
            // butStage03_03
            // 
            this.butStage03_03.Name = "butStage03_03";
            this.butStage03_03.Location = new System.Drawing.Point(194, 19);
            this.butStage03_03.Size = new System.Drawing.Size(30, 24);
            this.butStage03_03.Text = "...";
            this.butStage03_03.Click += new System.EventHandler(this.butStage03_03_Click);
            this.grpStage03_Info.Controls.Add(this.butStage03_03);
            // 
            // butStage03_Help02
            // 
            this.butStage03_Help02.Name = "butStage03_Help02";
            this.butStage03_Help02.Location = new System.Drawing.Point(228, 19);
            this.butStage03_Help02.Size = new System.Drawing.Size(24, 24);
            this.butStage03_Help02.Text = "?";
            this.butStage03_Help02.MouseHover += new System.EventHandler(this.butStage03_Help02_MouseHover);
            this.grpStage03_Info.Controls.Add(this.butStage03_Help02);
            // 
            // butStage03_05
            // 
            this.butStage03_05.Name = "butStage03_05";
            this.butStage03_05.Location = new System.Drawing.Point(256, 19);
            this.butStage03_05.Size = new System.Drawing.Size(60, 24);
            this.butStage03_05.Text = "Lier";
            this.butStage03_05.Click += new System.EventHandler(this.butStage03_05_Click);
            this.grpStage03_Info.Controls.Add(this.butStage03_05);
            // 
            // lblStage03_Lib
            // 
            this.lblStage03_Lib.Name = "lblStage03_Lib";
            this.lblStage03_Lib.Location = new System.Drawing.Point(322, 20);
            this.lblStage03_Lib.Size = new System.Drawing.Size(420, 22);
            this.lblStage03_Lib.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblStage03_Lib.BackColor = System.Drawing.Color.White;
            this.grpStage03_Info.Controls.Add(this.lblStage03_Lib);
            // 
            // lblStage03_RefCptGen
            // 
            this.lblStage03_RefCptGen.Name = "lblStage03_RefCptGen";
            this.lblStage03_RefCptGen.Location = new System.Drawing.Point(750, 20);
            this.lblStage03_RefCptGen.Size = new System.Drawing.Size(100, 22);
            this.lblStage03_RefCptGen.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblStage03_RefCptGen.BackColor = System.Drawing.Color.White;
            this.grpStage03_Info.Controls.Add(this.lblStage03_RefCptGen);
            // 
            // label61
            // 
            this.label61.Name = "label61";
            this.label61.Location = new System.Drawing.Point(8, 53);
            this.label61.Size = new System.Drawing.Size(80, 18);
            this.label61.Text = "Commentaire";
            this.grpStage03_Info.Controls.Add(this.label61);
            // 
            // txtStage03_Comment
            // 
            this.txtStage03_Comment.Name = "txtStage03_Comment";
            this.txtStage03_Comment.Location = new System.Drawing.Point(90, 50);
            this.txtStage03_Comment.Size = new System.Drawing.Size(400, 22);
            this.txtStage03_Comment.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtStage03_Comment_KeyDown);
            this.txtStage03_Comment.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtStage03_Comment_KeyPress);
            this.txtStage03_Comment.TextChanged += new System.EventHandler(this.txtStage03_Comment_TextChanged);
            this.grpStage03_Info.Controls.Add(this.txtStage03_Comment);
            // 
            // label62
            // 
            this.label62.Name = "label62";
            this.label62.Location = new System.Drawing.Point(500, 53);
            this.label62.Size = new System.Drawing.Size(75, 18);
            this.label62.Text = "H.T.V.A.";
            this.grpStage03_Info.Controls.Add(this.label62);
            // 
            // txtStage03_HTVA
            // 
            this.txtStage03_HTVA.Name = "txtStage03_HTVA";
            this.txtStage03_HTVA.Location = new System.Drawing.Point(580, 50);
            this.txtStage03_HTVA.Size = new System.Drawing.Size(110, 22);
            this.txtStage03_HTVA.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtStage03_HTVA.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtStage03_HTVA_KeyDown);
            this.txtStage03_HTVA.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtStage03_HTVA_KeyPress);
            this.txtStage03_HTVA.TextChanged += new System.EventHandler(this.txtStage03_HTVA_TextChanged);
            this.grpStage03_Info.Controls.Add(this.txtStage03_HTVA);
            // 
            // butStage03_04
            // 
            this.butStage03_04.Name = "butStage03_04";
            this.butStage03_04.Location = new System.Drawing.Point(700, 48);
            this.butStage03_04.Size = new System.Drawing.Size(90, 26);
            this.butStage03_04.Text = "Ajouter";
            this.butStage03_04.Click += new System.EventHandler(this.butStage03_04_Click);
            this.grpStage03_Info.Controls.Add(this.butStage03_04);
            // 
            // butStage03_Help04
            // 
            this.butStage03_Help04.Name = "butStage03_Help04";
            this.butStage03_Help04.Location = new System.Drawing.Point(796, 48);
            this.butStage03_Help04.Size = new System.Drawing.Size(24, 24);
            this.butStage03_Help04.Text = "?";
            this.butStage03_Help04.MouseHover += new System.EventHandler(this.butStage03_Help04_MouseHover);
            this.grpStage03_Info.Controls.Add(this.butStage03_Help04);
            // 
            // butStage03_Help05
            // 
            this.butStage03_Help05.Name = "butStage03_Help05";
            this.butStage03_Help05.Location = new System.Drawing.Point(824, 48);
            this.butStage03_Help05.Size = new System.Drawing.Size(24, 24);
            this.butStage03_Help05.Text = "?";
            this.butStage03_Help05.MouseHover += new System.EventHandler(this.butStage03_Help05_MouseHover);
            this.grpStage03_Info.Controls.Add(this.butStage03_Help05);
            // 
            // label63
            // 
            this.label63.Name = "label63";
            this.label63.Location = new System.Drawing.Point(8, 83);
            this.label63.Size = new System.Drawing.Size(80, 18);
            this.label63.Text = "Taux";
            this.grpStage03_Info.Controls.Add(this.label63);
            // 
            // cmbStage03_VatRate
            // 
            this.cmbStage03_VatRate.Name = "cmbStage03_VatRate";
            this.cmbStage03_VatRate.Location = new System.Drawing.Point(90, 80);
            this.cmbStage03_VatRate.Size = new System.Drawing.Size(80, 22);
            this.grpStage03_Info.Controls.Add(this.cmbStage03_VatRate);
            // 
            // label64
            // 
            this.label64.Name = "label64";
            this.label64.Location = new System.Drawing.Point(180, 83);
            this.label64.Size = new System.Drawing.Size(45, 18);
            this.label64.Text = "Code";
            this.grpStage03_Info.Controls.Add(this.label64);
            // 
            // cmbStage03_VatCode
            // 
            this.cmbStage03_VatCode.Name = "cmbStage03_VatCode";
            this.cmbStage03_VatCode.Location = new System.Drawing.Point(228, 80);
            this.cmbStage03_VatCode.Size = new System.Drawing.Size(262, 22);
            this.grpStage03_Info.Controls.Add(this.cmbStage03_VatCode);
            // 
            // cmbStage03_VatCodeRef
            // 
            this.cmbStage03_VatCodeRef.Name = "cmbStage03_VatCodeRef";
            this.cmbStage03_VatCodeRef.Location = new System.Drawing.Point(500, 80);
            this.cmbStage03_VatCodeRef.Size = new System.Drawing.Size(80, 22);
            this.grpStage03_Info.Controls.Add(this.cmbStage03_VatCodeRef);
            // 
            // label65
            // 
            this.label65.Name = "label65";
            this.label65.Location = new System.Drawing.Point(590, 83);
            this.label65.Size = new System.Drawing.Size(55, 18);
            this.label65.Text = "T.V.A.";
            this.grpStage03_Info.Controls.Add(this.label65);
            // 
            // txtStage03_VATDue
            // 
            this.txtStage03_VATDue.Name = "txtStage03_VATDue";
            this.txtStage03_VATDue.Location = new System.Drawing.Point(648, 80);
            this.txtStage03_VATDue.Size = new System.Drawing.Size(90, 22);
            this.txtStage03_VATDue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtStage03_VATDue_KeyDown);
            this.txtStage03_VATDue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtStage03_VATDue_KeyPress);
            this.grpStage03_Info.Controls.Add(this.txtStage03_VATDue);
            // 
            // label66
            // 
            this.label66.Name = "label66";
            this.label66.Location = new System.Drawing.Point(8, 111);
            this.label66.Size = new System.Drawing.Size(80, 18);
            this.label66.Text = "Déductible";
            this.grpStage03_Info.Controls.Add(this.label66);
            // 
            // txtStage03_VATDed
            // 
            this.txtStage03_VATDed.Name = "txtStage03_VATDed";
            this.txtStage03_VATDed.Location = new System.Drawing.Point(90, 108);
            this.txtStage03_VATDed.Size = new System.Drawing.Size(80, 22);
            this.txtStage03_VATDed.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtStage03_VATDed_KeyDown);
            this.txtStage03_VATDed.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtStage03_VATDed_KeyPress);
            this.grpStage03_Info.Controls.Add(this.txtStage03_VATDed);
            // 
            // label67
            // 
            this.label67.Name = "label67";
            this.label67.Location = new System.Drawing.Point(180, 111);
            this.label67.Size = new System.Drawing.Size(70, 18);
            this.label67.Text = "Non déd.";
            this.grpStage03_Info.Controls.Add(this.label67);
            // 
            // txtStage03_VATNonDed
            // 
            this.txtStage03_VATNonDed.Name = "txtStage03_VATNonDed";
            this.txtStage03_VATNonDed.Location = new System.Drawing.Point(252, 108);
            this.txtStage03_VATNonDed.Size = new System.Drawing.Size(80, 22);
            this.txtStage03_VATNonDed.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtStage03_VATNonDed_KeyDown);
            this.txtStage03_VATNonDed.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtStage03_VATNonDed_KeyPress);
            this.grpStage03_Info.Controls.Add(this.txtStage03_VATNonDed);
            // 
            // lblStage03_TVACocon
            // 
            this.lblStage03_TVACocon.Name = "lblStage03_TVACocon";
            this.lblStage03_TVACocon.Location = new System.Drawing.Point(345, 111);
            this.lblStage03_TVACocon.Size = new System.Drawing.Size(150, 18);
            this.lblStage03_TVACocon.Text = "T.V.A. cocontractant";
            this.lblStage03_TVACocon.Visible = false;
            this.grpStage03_Info.Controls.Add(this.lblStage03_TVACocon);
            // 
            // txtStage03_VATCocon
            // 
            this.txtStage03_VATCocon.Name = "txtStage03_VATCocon";
            this.txtStage03_VATCocon.Location = new System.Drawing.Point(500, 108);
            this.txtStage03_VATCocon.Size = new System.Drawing.Size(80, 22);
            this.txtStage03_VATCocon.Visible = false;
            this.grpStage03_Info.Controls.Add(this.txtStage03_VATCocon);
            // 
            // label68
            // 
            this.label68.Name = "label68";
            this.label68.Location = new System.Drawing.Point(8, 199);
            this.label68.Size = new System.Drawing.Size(75, 18);
            this.label68.Text = "Pièce";
            this.pnlStage3.Controls.Add(this.label68);
            // 
            // lblStage03_TotFact
            // 
            this.lblStage03_TotFact.Name = "lblStage03_TotFact";
            this.lblStage03_TotFact.Location = new System.Drawing.Point(86, 196);
            this.lblStage03_TotFact.Size = new System.Drawing.Size(110, 22);
            this.lblStage03_TotFact.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblStage03_TotFact.BackColor = System.Drawing.Color.White;
            this.lblStage03_TotFact.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.pnlStage3.Controls.Add(this.lblStage03_TotFact);
            // 
            // label69
            // 
            this.label69.Name = "label69";
            this.label69.Location = new System.Drawing.Point(204, 199);
            this.label69.Size = new System.Drawing.Size(75, 18);
            this.label69.Text = "H.T.V.A.";
            this.pnlStage3.Controls.Add(this.label69);
            // 
            // lblStage03_HTVA
            // 
            this.lblStage03_HTVA.Name = "lblStage03_HTVA";
            this.lblStage03_HTVA.Location = new System.Drawing.Point(282, 196);
            this.lblStage03_HTVA.Size = new System.Drawing.Size(110, 22);
            this.lblStage03_HTVA.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblStage03_HTVA.BackColor = System.Drawing.Color.White;
            this.lblStage03_HTVA.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.pnlStage3.Controls.Add(this.lblStage03_HTVA);
            // 
            // label70
            // 
            this.label70.Name = "label70";
            this.label70.Location = new System.Drawing.Point(400, 199);
            this.label70.Size = new System.Drawing.Size(75, 18);
            this.label70.Text = "T.V.A.";
            this.pnlStage3.Controls.Add(this.label70);
            // 
            // lblStage03_TVA
            // 
            this.lblStage03_TVA.Name = "lblStage03_TVA";
            this.lblStage03_TVA.Location = new System.Drawing.Point(478, 196);
            this.lblStage03_TVA.Size = new System.Drawing.Size(110, 22);
            this.lblStage03_TVA.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblStage03_TVA.BackColor = System.Drawing.Color.White;
            this.lblStage03_TVA.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.pnlStage3.Controls.Add(this.lblStage03_TVA);
            // 
            // label71
            // 
            this.label71.Name = "label71";
            this.label71.Location = new System.Drawing.Point(596, 199);
            this.label71.Size = new System.Drawing.Size(75, 18);
            this.label71.Text = "T.T.C.";
            this.pnlStage3.Controls.Add(this.label71);
            // 
            // lblStage03_TTC
            // 
            this.lblStage03_TTC.Name = "lblStage03_TTC";
            this.lblStage03_TTC.Location = new System.Drawing.Point(674, 196);
            this.lblStage03_TTC.Size = new System.Drawing.Size(110, 22);
            this.lblStage03_TTC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblStage03_TTC.BackColor = System.Drawing.Color.White;
            this.lblStage03_TTC.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.pnlStage3.Controls.Add(this.lblStage03_TTC);
            // 
            // label72
            // 
            this.label72.Name = "label72";
            this.label72.Location = new System.Drawing.Point(792, 199);
            this.label72.Size = new System.Drawing.Size(75, 18);
            this.label72.Text = "A répartir";
            this.pnlStage3.Controls.Add(this.label72);
            // 
            // lblStage03_TotRepart
            // 
            this.lblStage03_TotRepart.Name = "lblStage03_TotRepart";
            this.lblStage03_TotRepart.Location = new System.Drawing.Point(870, 196);
            this.lblStage03_TotRepart.Size = new System.Drawing.Size(110, 22);
            this.lblStage03_TotRepart.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblStage03_TotRepart.BackColor = System.Drawing.Color.White;
            this.lblStage03_TotRepart.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.pnlStage3.Controls.Add(this.lblStage03_TotRepart);
            // 
            // dtgStage03
            // 
            this.dtgStage03.Name = "dtgStage03";
            this.dtgStage03.Location = new System.Drawing.Point(8, 222);
            this.dtgStage03.Size = new System.Drawing.Size(975, 150);
            this.dtgStage03.AllowUserToAddRows = false;
            this.dtgStage03.AllowUserToDeleteRows = false;
            this.dtgStage03.ReadOnly = true;
            this.dtgStage03.MultiSelect = false;
            this.dtgStage03.RowHeadersVisible = false;
            this.dtgStage03.BackgroundColor = System.Drawing.Color.White;
            this.dtgStage03.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dtgStage03_CellClick);
            this.dtgStage03.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dtgStage03_RowPostPaint);
            this.dtgStage03.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.dtgStage03_RowsRemoved);
            this.dtgStage03.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.dtgStage03_Cancel, this.dtgStage03_Edit, this.dtgStage03_Mandat, this.dtgStage03_Reference, this.dtgStage03_Libel, this.dtgStage03_Comment, this.dtgStage03_HTVA, this.dtgStage03_VatRate, this.dtgStage03_VatCode, this.dtgStage03_VatDed, this.dtgStage03_VatNonDed, this.dtgStage03_VatDue, this.dtgStage03_VatRefCode, this.dtgStage03_VATCocon, this.dtgStage03_Compte, this.dtgStage03_ItemID, this.dtgStage03_EntrDetMandID, this.dtgStage03_EntrDetEntrID });
            this.pnlStage3.Controls.Add(this.dtgStage03);
            // 
            // grpStage03_Paiement
            // 
            this.grpStage03_Paiement.Name = "grpStage03_Paiement";
            this.grpStage03_Paiement.Location = new System.Drawing.Point(8, 376);
            this.grpStage03_Paiement.Size = new System.Drawing.Size(975, 218);
            this.grpStage03_Paiement.Text = "Paiement";
            this.pnlStage3.Controls.Add(this.grpStage03_Paiement);
            // 
            // label73
            // 
            this.label73.Name = "label73";
            this.label73.Location = new System.Drawing.Point(8, 23);
            this.label73.Size = new System.Drawing.Size(80, 18);
            this.label73.Text = "Financier";
            this.grpStage03_Paiement.Controls.Add(this.label73);
            // 
            // cmbStage03_PaieFinancier
            // 
            this.cmbStage03_PaieFinancier.Name = "cmbStage03_PaieFinancier";
            this.cmbStage03_PaieFinancier.Location = new System.Drawing.Point(90, 20);
            this.cmbStage03_PaieFinancier.Size = new System.Drawing.Size(220, 22);
            this.cmbStage03_PaieFinancier.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStage03_PaieFinancier.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbStage03_PaieFinancier_KeyDown);
            this.cmbStage03_PaieFinancier.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbStage03_PaieFinancier_KeyPress);
            this.cmbStage03_PaieFinancier.SelectedIndexChanged += new System.EventHandler(this.cmbStage03_PaieFinancier_SelectedIndexChanged);
            this.grpStage03_Paiement.Controls.Add(this.cmbStage03_PaieFinancier);
            // 
            // label74
            // 
            this.label74.Name = "label74";
            this.label74.Location = new System.Drawing.Point(320, 23);
            this.label74.Size = new System.Drawing.Size(55, 18);
            this.label74.Text = "Numéro";
            this.grpStage03_Paiement.Controls.Add(this.label74);
            // 
            // lblStage03_PaieNum
            // 
            this.lblStage03_PaieNum.Name = "lblStage03_PaieNum";
            this.lblStage03_PaieNum.Location = new System.Drawing.Point(378, 20);
            this.lblStage03_PaieNum.Size = new System.Drawing.Size(110, 22);
            this.lblStage03_PaieNum.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblStage03_PaieNum.BackColor = System.Drawing.Color.White;
            this.grpStage03_Paiement.Controls.Add(this.lblStage03_PaieNum);
            // 
            // label75
            // 
            this.label75.Name = "label75";
            this.label75.Location = new System.Drawing.Point(498, 23);
            this.label75.Size = new System.Drawing.Size(90, 18);
            this.label75.Text = "Montant total";
            this.grpStage03_Paiement.Controls.Add(this.label75);
            // 
            // lblStage03_PaieMontTot
            // 
            this.lblStage03_PaieMontTot.Name = "lblStage03_PaieMontTot";
            this.lblStage03_PaieMontTot.Location = new System.Drawing.Point(590, 20);
            this.lblStage03_PaieMontTot.Size = new System.Drawing.Size(110, 22);
            this.lblStage03_PaieMontTot.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblStage03_PaieMontTot.BackColor = System.Drawing.Color.White;
            this.lblStage03_PaieMontTot.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.grpStage03_Paiement.Controls.Add(this.lblStage03_PaieMontTot);
            // 
            // label76
            // 
            this.label76.Name = "label76";
            this.label76.Location = new System.Drawing.Point(710, 23);
            this.label76.Size = new System.Drawing.Size(45, 18);
            this.label76.Text = "Solde";
            this.grpStage03_Paiement.Controls.Add(this.label76);
            // 
            // lblStage03_PaieSolde
            // 
            this.lblStage03_PaieSolde.Name = "lblStage03_PaieSolde";
            this.lblStage03_PaieSolde.Location = new System.Drawing.Point(758, 20);
            this.lblStage03_PaieSolde.Size = new System.Drawing.Size(110, 22);
            this.lblStage03_PaieSolde.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblStage03_PaieSolde.BackColor = System.Drawing.Color.White;
            this.lblStage03_PaieSolde.ForeColor = System.Drawing.Color.Red;
            this.lblStage03_PaieSolde.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.grpStage03_Paiement.Controls.Add(this.lblStage03_PaieSolde);
            // 
            // label77
            // 
            this.label77.Name = "label77";
            this.label77.Location = new System.Drawing.Point(8, 51);
            this.label77.Size = new System.Drawing.Size(80, 18);
            this.label77.Text = "Date";
            this.grpStage03_Paiement.Controls.Add(this.label77);
            // 
            // txtStage03_PaieDate
            // 
            this.txtStage03_PaieDate.Name = "txtStage03_PaieDate";
            this.txtStage03_PaieDate.Location = new System.Drawing.Point(90, 48);
            this.txtStage03_PaieDate.Size = new System.Drawing.Size(90, 22);
            this.txtStage03_PaieDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtStage03_PaieDate_KeyDown);
            this.txtStage03_PaieDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtStage03_PaieDate_KeyPress);
            this.txtStage03_PaieDate.TextChanged += new System.EventHandler(this.txtStage03_PaieDate_TextChanged);
            this.grpStage03_Paiement.Controls.Add(this.txtStage03_PaieDate);
            // 
            // label78
            // 
            this.label78.Name = "label78";
            this.label78.Location = new System.Drawing.Point(190, 51);
            this.label78.Size = new System.Drawing.Size(55, 18);
            this.label78.Text = "Extrait";
            this.grpStage03_Paiement.Controls.Add(this.label78);
            // 
            // txtStage03_PaieExtrNum
            // 
            this.txtStage03_PaieExtrNum.Name = "txtStage03_PaieExtrNum";
            this.txtStage03_PaieExtrNum.Location = new System.Drawing.Point(248, 48);
            this.txtStage03_PaieExtrNum.Size = new System.Drawing.Size(60, 22);
            this.txtStage03_PaieExtrNum.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtStage03_PaieExtrNum_KeyDown);
            this.txtStage03_PaieExtrNum.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtStage03_PaieExtrNum_KeyPress);
            this.grpStage03_Paiement.Controls.Add(this.txtStage03_PaieExtrNum);
            // 
            // label79
            // 
            this.label79.Name = "label79";
            this.label79.Location = new System.Drawing.Point(318, 51);
            this.label79.Size = new System.Drawing.Size(65, 18);
            this.label79.Text = "Opération";
            this.grpStage03_Paiement.Controls.Add(this.label79);
            // 
            // txtStage03_PaieOperNum
            // 
            this.txtStage03_PaieOperNum.Name = "txtStage03_PaieOperNum";
            this.txtStage03_PaieOperNum.Location = new System.Drawing.Point(386, 48);
            this.txtStage03_PaieOperNum.Size = new System.Drawing.Size(60, 22);
            this.txtStage03_PaieOperNum.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtStage03_PaieOperNum_KeyDown);
            this.txtStage03_PaieOperNum.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtStage03_PaieOperNum_KeyPress);
            this.grpStage03_Paiement.Controls.Add(this.txtStage03_PaieOperNum);
            // 
            // label80
            // 
            this.label80.Name = "label80";
            this.label80.Location = new System.Drawing.Point(456, 51);
            this.label80.Size = new System.Drawing.Size(60, 18);
            this.label80.Text = "Montant";
            this.grpStage03_Paiement.Controls.Add(this.label80);
            // 
            // txtStage03_PaieMont
            // 
            this.txtStage03_PaieMont.Name = "txtStage03_PaieMont";
            this.txtStage03_PaieMont.Location = new System.Drawing.Point(520, 48);
            this.txtStage03_PaieMont.Size = new System.Drawing.Size(100, 22);
            this.txtStage03_PaieMont.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtStage03_PaieMont.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtStage03_PaieMont_KeyDown);
            this.txtStage03_PaieMont.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtStage03_PaieMont_KeyPress);
            this.grpStage03_Paiement.Controls.Add(this.txtStage03_PaieMont);
            // 
            // butStage03_PaieConfirm
            // 
            this.butStage03_PaieConfirm.Name = "butStage03_PaieConfirm";
            this.butStage03_PaieConfirm.Location = new System.Drawing.Point(630, 46);
            this.butStage03_PaieConfirm.Size = new System.Drawing.Size(90, 26);
            this.butStage03_PaieConfirm.Text = "Ajouter";
            this.butStage03_PaieConfirm.Click += new System.EventHandler(this.butStage03_PaieConfirm_Click);
            this.grpStage03_Paiement.Controls.Add(this.butStage03_PaieConfirm);
            // 
            // label81
            // 
            this.label81.Name = "label81";
            this.label81.Location = new System.Drawing.Point(8, 79);
            this.label81.Size = new System.Drawing.Size(80, 18);
            this.label81.Text = "Commentaire";
            this.grpStage03_Paiement.Controls.Add(this.label81);
            // 
            // txtStage03_PaieComment
            // 
            this.txtStage03_PaieComment.Name = "txtStage03_PaieComment";
            this.txtStage03_PaieComment.Location = new System.Drawing.Point(90, 76);
            this.txtStage03_PaieComment.Size = new System.Drawing.Size(530, 22);
            this.txtStage03_PaieComment.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtStage03_PaieComment_KeyDown);
            this.txtStage03_PaieComment.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtStage03_PaieComment_KeyPress);
            this.grpStage03_Paiement.Controls.Add(this.txtStage03_PaieComment);
            // 
            // label82
            // 
            this.label82.Name = "label82";
            this.label82.Location = new System.Drawing.Point(640, 111);
            this.label82.Size = new System.Drawing.Size(110, 18);
            this.label82.Text = "Ancien solde";
            this.grpStage03_Paiement.Controls.Add(this.label82);
            // 
            // lblStage03_PaieOldSolde
            // 
            this.lblStage03_PaieOldSolde.Name = "lblStage03_PaieOldSolde";
            this.lblStage03_PaieOldSolde.Location = new System.Drawing.Point(758, 108);
            this.lblStage03_PaieOldSolde.Size = new System.Drawing.Size(110, 22);
            this.lblStage03_PaieOldSolde.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblStage03_PaieOldSolde.BackColor = System.Drawing.Color.White;
            this.lblStage03_PaieOldSolde.ForeColor = System.Drawing.Color.Red;
            this.lblStage03_PaieOldSolde.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.grpStage03_Paiement.Controls.Add(this.lblStage03_PaieOldSolde);
            // 
            // label83
            // 
            this.label83.Name = "label83";
            this.label83.Location = new System.Drawing.Point(640, 139);
            this.label83.Size = new System.Drawing.Size(110, 18);
            this.label83.Text = "Nouveau solde";
            this.grpStage03_Paiement.Controls.Add(this.label83);
            // 
            // lblStage03_PaieNewSolde
            // 
            this.lblStage03_PaieNewSolde.Name = "lblStage03_PaieNewSolde";
            this.lblStage03_PaieNewSolde.Location = new System.Drawing.Point(758, 136);
            this.lblStage03_PaieNewSolde.Size = new System.Drawing.Size(110, 22);
            this.lblStage03_PaieNewSolde.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblStage03_PaieNewSolde.BackColor = System.Drawing.Color.White;
            this.lblStage03_PaieNewSolde.ForeColor = System.Drawing.Color.Red;
            this.lblStage03_PaieNewSolde.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.grpStage03_Paiement.Controls.Add(this.lblStage03_PaieNewSolde);
            // 
            // dtgStage03_PaieGrid
            // 
            this.dtgStage03_PaieGrid.Name = "dtgStage03_PaieGrid";
            this.dtgStage03_PaieGrid.Location = new System.Drawing.Point(8, 104);
            this.dtgStage03_PaieGrid.Size = new System.Drawing.Size(620, 106);
            this.dtgStage03_PaieGrid.AllowUserToAddRows = false;
            this.dtgStage03_PaieGrid.AllowUserToDeleteRows = false;
            this.dtgStage03_PaieGrid.ReadOnly = true;
            this.dtgStage03_PaieGrid.MultiSelect = false;
            this.dtgStage03_PaieGrid.RowHeadersVisible = false;
            this.dtgStage03_PaieGrid.BackgroundColor = System.Drawing.Color.White;
            this.dtgStage03_PaieGrid.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dtgStage03_PaieGrid_CellClick);
            this.dtgStage03_PaieGrid.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dtgStage03_PaieGrid_RowsAdded);
            this.dtgStage03_PaieGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.dtgStage03_PaieGrid_PaieCancel, this.dtgStage03_PaieGrid_PaieEdit, this.dtgStage03_PaieGrid_PAIEDATE, this.dtgStage03_PaieGrid_PAIENUMEXTR, this.dtgStage03_PaieGrid_PAIENUMOPER, this.dtgStage03_PaieGrid_PAIEMONT, this.dtgStage03_PaieGrid_PAIECOMMENT, this.dtgStage03_PaieGrid_PAIEDIARY });
            this.grpStage03_Paiement.Controls.Add(this.dtgStage03_PaieGrid);
            // 
            // butStage3_02
            // 
            this.butStage3_02.Name = "butStage3_02";
            this.butStage3_02.Location = new System.Drawing.Point(8, 600);
            this.butStage3_02.Size = new System.Drawing.Size(120, 30);
            this.butStage3_02.Text = "<< T.V.A.";
            this.butStage3_02.Click += new System.EventHandler(this.butStage3_02_Click);
            this.pnlStage3.Controls.Add(this.butStage3_02);
            // 
            // butStage3_03
            // 
            this.butStage3_03.Name = "butStage3_03";
            this.butStage3_03.Location = new System.Drawing.Point(134, 600);
            this.butStage3_03.Size = new System.Drawing.Size(120, 30);
            this.butStage3_03.Text = "<< Pièce";
            this.butStage3_03.Click += new System.EventHandler(this.butStage3_03_Click);
            this.pnlStage3.Controls.Add(this.butStage3_03);
            // 
            // grpStage04_Liste
            // 
            this.grpStage04_Liste.Name = "grpStage04_Liste";
            this.grpStage04_Liste.Text = "Liste des écritures";
            this.grpStage04_Liste.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlStage4.Controls.Add(this.grpStage04_Liste);
            // 
            // dtgStage04_List
            // 
            this.dtgStage04_List.Name = "dtgStage04_List";
            this.dtgStage04_List.AllowUserToAddRows = false;
            this.dtgStage04_List.AllowUserToDeleteRows = false;
            this.dtgStage04_List.ReadOnly = true;
            this.dtgStage04_List.MultiSelect = false;
            this.dtgStage04_List.RowHeadersVisible = false;
            this.dtgStage04_List.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtgStage04_List.BackgroundColor = System.Drawing.Color.White;
            this.dtgStage04_List.DoubleClick += new System.EventHandler(this.dtgStage04_List_DoubleClick);
            this.grpStage04_Liste.Controls.Add(this.dtgStage04_List);
            this.dtgStage03_Cancel.Name = "Cancel"; this.dtgStage03_Cancel.HeaderText = ""; this.dtgStage03_Cancel.Width = 24;
            this.dtgStage03_Cancel.Text = "X"; this.dtgStage03_Cancel.UseColumnTextForButtonValue = true;
            this.dtgStage03_Edit.Name = "Edit"; this.dtgStage03_Edit.HeaderText = ""; this.dtgStage03_Edit.Width = 24;
            this.dtgStage03_Edit.Text = "..."; this.dtgStage03_Edit.UseColumnTextForButtonValue = true;
            this.dtgStage03_Mandat.Name = "Mandat"; this.dtgStage03_Mandat.HeaderText = ""; this.dtgStage03_Mandat.Width = 24;
            this.dtgStage03_Mandat.Text = "M"; this.dtgStage03_Mandat.UseColumnTextForButtonValue = true;
            this.dtgStage03_Reference.Name = "Reference"; this.dtgStage03_Reference.HeaderText = "Article"; this.dtgStage03_Reference.Width = 100;
            this.dtgStage03_Libel.Name = "Libel"; this.dtgStage03_Libel.HeaderText = "Libellé"; this.dtgStage03_Libel.Width = 300;
            this.dtgStage03_Comment.Name = "Comment"; this.dtgStage03_Comment.HeaderText = "Commentaire"; this.dtgStage03_Comment.Width = 276;
            this.dtgStage03_HTVA.Name = "HTVA"; this.dtgStage03_HTVA.HeaderText = "H.T.V.A."; this.dtgStage03_HTVA.Width = 100;
            this.dtgStage03_HTVA.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dtgStage03_VatRate.Name = "VatRate"; this.dtgStage03_VatRate.HeaderText = "VatRate"; this.dtgStage03_VatRate.Width = 60;
            this.dtgStage03_VatRate.Visible = false;
            this.dtgStage03_VatCode.Name = "VatCode"; this.dtgStage03_VatCode.HeaderText = "VatCode"; this.dtgStage03_VatCode.Width = 60;
            this.dtgStage03_VatCode.Visible = false;
            this.dtgStage03_VatDed.Name = "VatDed"; this.dtgStage03_VatDed.HeaderText = "VatDed"; this.dtgStage03_VatDed.Width = 60;
            this.dtgStage03_VatDed.Visible = false;
            this.dtgStage03_VatNonDed.Name = "VatNonDed"; this.dtgStage03_VatNonDed.HeaderText = "VatNonDed"; this.dtgStage03_VatNonDed.Width = 60;
            this.dtgStage03_VatNonDed.Visible = false;
            this.dtgStage03_VatDue.Name = "VatDue"; this.dtgStage03_VatDue.HeaderText = "VatDue"; this.dtgStage03_VatDue.Width = 60;
            this.dtgStage03_VatDue.Visible = false;
            this.dtgStage03_VatRefCode.Name = "VatRefCode"; this.dtgStage03_VatRefCode.HeaderText = "VatRefCode"; this.dtgStage03_VatRefCode.Width = 60;
            this.dtgStage03_VatRefCode.Visible = false;
            this.dtgStage03_VATCocon.Name = "VATCocon"; this.dtgStage03_VATCocon.HeaderText = "VATCocon"; this.dtgStage03_VATCocon.Width = 60;
            this.dtgStage03_VATCocon.Visible = false;
            this.dtgStage03_Compte.Name = "Compte"; this.dtgStage03_Compte.HeaderText = "Compte"; this.dtgStage03_Compte.Width = 60;
            this.dtgStage03_Compte.Visible = false;
            this.dtgStage03_ItemID.Name = "ItemID"; this.dtgStage03_ItemID.HeaderText = "ItemID"; this.dtgStage03_ItemID.Width = 60;
            this.dtgStage03_ItemID.Visible = false;
            this.dtgStage03_EntrDetMandID.Name = "EntrDetMandID"; this.dtgStage03_EntrDetMandID.HeaderText = "EntrDetMandID"; this.dtgStage03_EntrDetMandID.Width = 60;
            this.dtgStage03_EntrDetMandID.Visible = false;
            this.dtgStage03_EntrDetEntrID.Name = "EntrDetEntrID"; this.dtgStage03_EntrDetEntrID.HeaderText = "EntrDetEntrID"; this.dtgStage03_EntrDetEntrID.Width = 60;
            this.dtgStage03_EntrDetEntrID.Visible = false;
            this.dtgStage03_PaieGrid_PaieCancel.Name = "PaieCancel"; this.dtgStage03_PaieGrid_PaieCancel.HeaderText = ""; this.dtgStage03_PaieGrid_PaieCancel.Width = 24;
            this.dtgStage03_PaieGrid_PaieCancel.Text = "X"; this.dtgStage03_PaieGrid_PaieCancel.UseColumnTextForButtonValue = true;
            this.dtgStage03_PaieGrid_PaieEdit.Name = "PaieEdit"; this.dtgStage03_PaieGrid_PaieEdit.HeaderText = ""; this.dtgStage03_PaieGrid_PaieEdit.Width = 24;
            this.dtgStage03_PaieGrid_PaieEdit.Text = "..."; this.dtgStage03_PaieGrid_PaieEdit.UseColumnTextForButtonValue = true;
            this.dtgStage03_PaieGrid_PAIEDATE.Name = "PAIEDATE"; this.dtgStage03_PaieGrid_PAIEDATE.HeaderText = "Date"; this.dtgStage03_PaieGrid_PAIEDATE.Width = 80;
            this.dtgStage03_PaieGrid_PAIENUMEXTR.Name = "PAIENUMEXTR"; this.dtgStage03_PaieGrid_PAIENUMEXTR.HeaderText = "Extrait"; this.dtgStage03_PaieGrid_PAIENUMEXTR.Width = 60;
            this.dtgStage03_PaieGrid_PAIENUMOPER.Name = "PAIENUMOPER"; this.dtgStage03_PaieGrid_PAIENUMOPER.HeaderText = "Opération"; this.dtgStage03_PaieGrid_PAIENUMOPER.Width = 65;
            this.dtgStage03_PaieGrid_PAIEMONT.Name = "PAIEMONT"; this.dtgStage03_PaieGrid_PAIEMONT.HeaderText = "Montant"; this.dtgStage03_PaieGrid_PAIEMONT.Width = 90;
            this.dtgStage03_PaieGrid_PAIEMONT.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dtgStage03_PaieGrid_PAIECOMMENT.Name = "PAIECOMMENT"; this.dtgStage03_PaieGrid_PAIECOMMENT.HeaderText = "Commentaire"; this.dtgStage03_PaieGrid_PAIECOMMENT.Width = 250;
            this.dtgStage03_PaieGrid_PAIEDIARY.Name = "PAIEDIARY"; this.dtgStage03_PaieGrid_PAIEDIARY.HeaderText = "PAIEDIARY"; this.dtgStage03_PaieGrid_PAIEDIARY.Width = 40;
            this.dtgStage03_PaieGrid_PAIEDIARY.Visible = false;
            // 
            // tstEntries
            // 
            this.tstEntries.Name = "tstEntries";
            this.tstEntries.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.tstEntries_New, this.tstEntries_Save, this.tstEntries_List, this.tstEntries_ListHisto, this.tstEntries_Delete, this.tstEntries_Open, this.tslStatut });
            this.tstEntries_New.Name = "tstEntries_New"; this.tstEntries_New.Text = "Nouveau";
            this.tstEntries_New.Click += new System.EventHandler(this.tstEntries_New_Click);
            this.tstEntries_Save.Name = "tstEntries_Save"; this.tstEntries_Save.Text = "Enregistrer";
            this.tstEntries_Save.Click += new System.EventHandler(this.tstEntries_Save_Click);
            this.tstEntries_List.Name = "tstEntries_List"; this.tstEntries_List.Text = "Liste";
            this.tstEntries_List.Click += new System.EventHandler(this.tstEntries_List_Click);
            this.tstEntries_ListHisto.Name = "tstEntries_ListHisto"; this.tstEntries_ListHisto.Text = "Historique";
            this.tstEntries_ListHisto.Click += new System.EventHandler(this.tstEntries_ListHisto_Click);
            this.tstEntries_Delete.Name = "tstEntries_Delete"; this.tstEntries_Delete.Text = "Annuler la pièce";
            this.tstEntries_Delete.Click += new System.EventHandler(this.tstEntries_Delete_Click);
            this.tstEntries_Open.Name = "tstEntries_Open"; this.tstEntries_Open.Text = "Ouvrir";
            this.tstEntries_Open.Click += new System.EventHandler(this.tstEntries_Open_Click);
            this.tslStatut.Name = "tslStatut"; this.tslStatut.Text = "Exercice clôturé"; this.tslStatut.ForeColor = System.Drawing.Color.Red;
            this.errorMain.ContainerControl = this;
            // 
            // frmEntries
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1100, 670);
            this.Controls.Add(this.spcJournalSaisies);
            this.Controls.Add(this.tstEntries);
            this.KeyPreview = true;
            this.Name = "frmEntries";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.frmEntries_Load);
            this.Shown += new System.EventHandler(this.frmEntries_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmEntries_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmEntries_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.SplitContainer spcJournalSaisies;
        private System.Windows.Forms.Panel pnlJournalSaisies;
        private System.Windows.Forms.Panel pnlStage1;
        private System.Windows.Forms.Panel pnlStage2;
        private System.Windows.Forms.Panel pnlStage3;
        private System.Windows.Forms.Panel pnlStage4;
        private System.Windows.Forms.Panel pnlCombi;
        private System.Windows.Forms.RadioButton rdbCombi01;
        private System.Windows.Forms.RadioButton rdbCombi02;
        private System.Windows.Forms.GroupBox grbDocument;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.GroupBox grpCommunic;
        private System.Windows.Forms.RadioButton rbtCommunic_02;
        private System.Windows.Forms.GroupBox grbSupp;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Button butSuppSearch;
        private System.Windows.Forms.Button butSuppCreat;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label lblSuppName;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label lblSuppVatNum;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label lblSuppCountry;
        private System.Windows.Forms.Button butStage1_02;
        private System.Windows.Forms.Panel Stage02_Ventes;
        private System.Windows.Forms.Panel Stage02_Achats;
        private System.Windows.Forms.RadioButton rdbStage2_01;
        private System.Windows.Forms.RadioButton rdbStage2_02;
        private System.Windows.Forms.ComboBox cmbStage2_01;
        private System.Windows.Forms.RadioButton rdbStage2_03;
        private System.Windows.Forms.ComboBox cmbStage2_02;
        private System.Windows.Forms.RadioButton rdbStage2_04;
        private System.Windows.Forms.ComboBox cmbStage2_03;
        private System.Windows.Forms.RadioButton rdbStage2_21;
        private System.Windows.Forms.RadioButton rdbStage2_22;
        private System.Windows.Forms.RadioButton rdbStage2_23;
        private System.Windows.Forms.RadioButton rdbStage2_24;
        private System.Windows.Forms.RadioButton rdbStage2_25;
        private System.Windows.Forms.RadioButton rdbStage2_26;
        private System.Windows.Forms.ComboBox cmbStage2_05;
        private System.Windows.Forms.GroupBox grpStage2_TVA;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.TextBox txtStage2_TVA01;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.TextBox txtStage2_HTVA05;
        private System.Windows.Forms.TextBox txtStage2_TVA05;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtStage2_HTVA02;
        private System.Windows.Forms.TextBox txtStage2_TVA02;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtStage2_HTVA03;
        private System.Windows.Forms.TextBox txtStage2_TVA03;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtStage2_HTVA04;
        private System.Windows.Forms.TextBox txtStage2_TVA04;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.TextBox txtStage2_HTVA06;
        private System.Windows.Forms.TextBox txtStage2_TVA06;
        private System.Windows.Forms.GroupBox grpStage2_Divers;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.Label lblStage2_TotFact;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.Label lblStage2_TotHTVA;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.Label lblStage2_TotTVA;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Label lblStage2_TotTTC;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.Label lblStage2_TotRepart;
        private System.Windows.Forms.Button butStage2_02;
        private System.Windows.Forms.Button butStage2_03;
        private System.Windows.Forms.GroupBox grpStage03_Communication;
        private System.Windows.Forms.Label lblCust;
        private System.Windows.Forms.Label lblStage03_PaieCust;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.Label lblStage03_PaieDocNum;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.Label lblStage03_PaieCommunic;
        private System.Windows.Forms.GroupBox grpStage03_Info;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.TextBox txtStage03_Ref;
        private System.Windows.Forms.Button butStage03_03;
        private System.Windows.Forms.Button butStage03_Help02;
        private System.Windows.Forms.Button butStage03_05;
        private System.Windows.Forms.Label lblStage03_Lib;
        private System.Windows.Forms.Label lblStage03_RefCptGen;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.TextBox txtStage03_Comment;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.Button butStage03_04;
        private System.Windows.Forms.Button butStage03_Help04;
        private System.Windows.Forms.Button butStage03_Help05;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.ComboBox cmbStage03_VatRate;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.ComboBox cmbStage03_VatCode;
        private System.Windows.Forms.ComboBox cmbStage03_VatCodeRef;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.TextBox txtStage03_VATDue;
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.TextBox txtStage03_VATDed;
        private System.Windows.Forms.Label label67;
        private System.Windows.Forms.TextBox txtStage03_VATNonDed;
        private System.Windows.Forms.Label lblStage03_TVACocon;
        private System.Windows.Forms.TextBox txtStage03_VATCocon;
        private System.Windows.Forms.Label label68;
        private System.Windows.Forms.Label lblStage03_TotFact;
        private System.Windows.Forms.Label label69;
        private System.Windows.Forms.Label lblStage03_HTVA;
        private System.Windows.Forms.Label label70;
        private System.Windows.Forms.Label lblStage03_TVA;
        private System.Windows.Forms.Label label71;
        private System.Windows.Forms.Label lblStage03_TTC;
        private System.Windows.Forms.Label label72;
        private System.Windows.Forms.GroupBox grpStage03_Paiement;
        private System.Windows.Forms.Label label73;
        private System.Windows.Forms.ComboBox cmbStage03_PaieFinancier;
        private System.Windows.Forms.Label label74;
        private System.Windows.Forms.Label lblStage03_PaieNum;
        private System.Windows.Forms.Label label75;
        private System.Windows.Forms.Label lblStage03_PaieMontTot;
        private System.Windows.Forms.Label label76;
        private System.Windows.Forms.Label lblStage03_PaieSolde;
        private System.Windows.Forms.Label label77;
        private System.Windows.Forms.TextBox txtStage03_PaieDate;
        private System.Windows.Forms.Label label78;
        private System.Windows.Forms.TextBox txtStage03_PaieExtrNum;
        private System.Windows.Forms.Label label79;
        private System.Windows.Forms.TextBox txtStage03_PaieOperNum;
        private System.Windows.Forms.Label label80;
        private System.Windows.Forms.TextBox txtStage03_PaieMont;
        private System.Windows.Forms.Button butStage03_PaieConfirm;
        private System.Windows.Forms.Label label81;
        private System.Windows.Forms.TextBox txtStage03_PaieComment;
        private System.Windows.Forms.Label label82;
        private System.Windows.Forms.Label lblStage03_PaieOldSolde;
        private System.Windows.Forms.Label label83;
        private System.Windows.Forms.Label lblStage03_PaieNewSolde;
        private System.Windows.Forms.DataGridView dtgStage03_PaieGrid;
        private System.Windows.Forms.Button butStage3_02;
        private System.Windows.Forms.Button butStage3_03;
        private System.Windows.Forms.GroupBox grpStage04_Liste;
        private System.Windows.Forms.DataGridViewButtonColumn dtgStage03_Cancel;
        private System.Windows.Forms.DataGridViewButtonColumn dtgStage03_Edit;
        private System.Windows.Forms.DataGridViewButtonColumn dtgStage03_Mandat;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtgStage03_Reference;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtgStage03_Libel;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtgStage03_Comment;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtgStage03_HTVA;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtgStage03_VatRate;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtgStage03_VatCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtgStage03_VatDed;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtgStage03_VatNonDed;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtgStage03_VatDue;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtgStage03_VatRefCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtgStage03_VATCocon;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtgStage03_Compte;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtgStage03_ItemID;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtgStage03_EntrDetMandID;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtgStage03_EntrDetEntrID;
        private System.Windows.Forms.DataGridViewButtonColumn dtgStage03_PaieGrid_PaieCancel;
        private System.Windows.Forms.DataGridViewButtonColumn dtgStage03_PaieGrid_PaieEdit;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtgStage03_PaieGrid_PAIEDATE;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtgStage03_PaieGrid_PAIENUMEXTR;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtgStage03_PaieGrid_PAIENUMOPER;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtgStage03_PaieGrid_PAIEMONT;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtgStage03_PaieGrid_PAIECOMMENT;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtgStage03_PaieGrid_PAIEDIARY;
        private System.Windows.Forms.ToolStrip tstEntries;
        private System.Windows.Forms.ToolStripButton tstEntries_New;
        private System.Windows.Forms.ToolStripButton tstEntries_List;
        private System.Windows.Forms.ToolStripButton tstEntries_ListHisto;
        private System.Windows.Forms.ToolStripButton tstEntries_Delete;
        private System.Windows.Forms.ToolStripButton tstEntries_Open;
        private System.Windows.Forms.ToolStripLabel tslStatut;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Data.DataTable dataVATCodes;
    }
}
