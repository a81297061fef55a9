using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace MILELIN
{
    public partial class frmComptesClients : Form
    {                                   
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmComptesClients));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            this.spcClients = new System.Windows.Forms.SplitContainer();
            this.grbClient_Fiche = new System.Windows.Forms.GroupBox();
            this.tabClients = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.label21 = new System.Windows.Forms.Label();
            this.cmbClients_Activites = new System.Windows.Forms.ComboBox();
            this.cmbClients_Rubriques = new System.Windows.Forms.ComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.butClients_Vies = new System.Windows.Forms.Button();
            this.panel4 = new System.Windows.Forms.Panel();
            this.rbtClients_Mask02 = new System.Windows.Forms.RadioButton();
            this.rbtClients_Mask01 = new System.Windows.Forms.RadioButton();
            this.label10 = new System.Windows.Forms.Label();
            this.txtClients_VatCode = new System.Windows.Forms.TextBox();
            this.txtClients_VatNum = new System.Windows.Forms.TextBox();
            this.txtClients_Adr2 = new System.Windows.Forms.TextBox();
            this.txtClients_Code = new System.Windows.Forms.TextBox();
            this.txtClients_Loc = new System.Windows.Forms.TextBox();
            this.txtClients_PoCo = new System.Windows.Forms.TextBox();
            this.txtClients_AdrNum = new System.Windows.Forms.TextBox();
            this.txtClients_Adr1 = new System.Windows.Forms.TextBox();
            this.txtClients_Name = new System.Windows.Forms.TextBox();
            this.butClients_Code = new System.Windows.Forms.Button();
            this.panel8 = new System.Windows.Forms.Panel();
            this.rbtClients_Ass02 = new System.Windows.Forms.RadioButton();
            this.rbtClients_Ass01 = new System.Windows.Forms.RadioButton();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.Cli_Lab06 = new System.Windows.Forms.Label();
            this.cmClients_Pays = new System.Windows.Forms.ComboBox();
            this.Cli_Lab05 = new System.Windows.Forms.Label();
            this.Cli_Lab04 = new System.Windows.Forms.Label();
            this.Cli_Lab03 = new System.Windows.Forms.Label();
            this.Cli_Lab02 = new System.Windows.Forms.Label();
            this.Cli_Lab01 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.txtClients_URL = new System.Windows.Forms.TextBox();
            this.txtClients_GSM = new System.Windows.Forms.TextBox();
            this.txtClients_Email = new System.Windows.Forms.TextBox();
            this.txtClients_Fax = new System.Windows.Forms.TextBox();
            this.txtClients_Tel = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.Cli_Lab09 = new System.Windows.Forms.Label();
            this.Cli_Lab08 = new System.Windows.Forms.Label();
            this.Cli_Lab07 = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.txtClients_BankAgence = new System.Windows.Forms.TextBox();
            this.txtClients_BankName = new System.Windows.Forms.TextBox();
            this.txtClients_BIC = new System.Windows.Forms.TextBox();
            this.txtClients_IBAN = new System.Windows.Forms.TextBox();
            this.txtClients_BankNum = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.Cli_Lab13 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.dtgClients_Histo = new System.Windows.Forms.DataGridView();
            this.lblClients_MontEchu = new System.Windows.Forms.Label();
            this.lblClients_MontTot = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.lblClients_ArtMemo = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.txtClients_Memo = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.cmbFiche281 = new System.Windows.Forms.ComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.rbtClients_Matched02 = new System.Windows.Forms.RadioButton();
            this.rbtClients_Matched01 = new System.Windows.Forms.RadioButton();
            this.label17 = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.rbtClients_Charge02 = new System.Windows.Forms.RadioButton();
            this.rbtClients_Charge01 = new System.Windows.Forms.RadioButton();
            this.label14 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.rbtClients_Histor02 = new System.Windows.Forms.RadioButton();
            this.rbtClients_Histor01 = new System.Windows.Forms.RadioButton();
            this.label12 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.rbtClients_Generi02 = new System.Windows.Forms.RadioButton();
            this.rbtClients_Generi01 = new System.Windows.Forms.RadioButton();
            this.label11 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rbtClients_SocType02 = new System.Windows.Forms.RadioButton();
            this.rbtClients_SocType01 = new System.Windows.Forms.RadioButton();
            this.label9 = new System.Windows.Forms.Label();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.txtClients_CoMemo = new System.Windows.Forms.TextBox();
            this.txtClients_CoEmail = new System.Windows.Forms.TextBox();
            this.txtClients_CoGSM = new System.Windows.Forms.TextBox();
            this.txtClients_CoFax = new System.Windows.Forms.TextBox();
            this.txtClients_CoTele = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.tstClients_Contacts = new System.Windows.Forms.ToolStrip();
            this.tstClients_CoNew = new System.Windows.Forms.ToolStripButton();
            this.tstClients_CoSave = new System.Windows.Forms.ToolStripButton();
            this.tstClients_CoDelete = new System.Windows.Forms.ToolStripButton();
            this.grbCliContact_Liste = new System.Windows.Forms.GroupBox();
            this.dtgClients_Contacts = new System.Windows.Forms.DataGridView();
            this.txtClients_CoName = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.grbClient_Liste = new System.Windows.Forms.GroupBox();
            this.dtgClients = new System.Windows.Forms.DataGridView();
            this.tstClients = new System.Windows.Forms.ToolStrip();
            this.tstClients_Preview = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tstClients_New = new System.Windows.Forms.ToolStripButton();
            this.tstClients_Save = new System.Windows.Forms.ToolStripButton();
            this.tstClients_Delete = new System.Windows.Forms.ToolStripButton();
            this.tstClients_Open = new System.Windows.Forms.ToolStripButton();
            this.errorCust = new System.Windows.Forms.ErrorProvider(this.components);
            this.spcClients.Panel2.SuspendLayout();
            this.spcClients.SuspendLayout();
            this.grbClient_Fiche.SuspendLayout();
            this.tabClients.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel8.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgClients_Histo)).BeginInit();
            this.tabPage5.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.tstClients_Contacts.SuspendLayout();
            this.grbCliContact_Liste.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgClients_Contacts)).BeginInit();
            this.grbClient_Liste.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgClients)).BeginInit();
            this.tstClients.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorCust)).BeginInit();
            this.SuspendLayout();
            // 
            // spcClients
            // 
            this.spcClients.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.spcClients, "spcClients");
            this.spcClients.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.spcClients.Name = "spcClients";
            // 
            // spcClients.Panel1
            // 
            this.spcClients.Panel1.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.spcClients.Panel1, "spcClients.Panel1");
            // 
            // spcClients.Panel2
            // 
            this.spcClients.Panel2.Controls.Add(this.grbClient_Fiche);
            this.spcClients.Panel2.Controls.Add(this.grbClient_Liste);
            this.spcClients.TabStop = false;
            // 
            // grbClient_Fiche
            // 
            this.grbClient_Fiche.Controls.Add(this.tabClients);
            this.grbClient_Fiche.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.grbClient_Fiche, "grbClient_Fiche");
            this.grbClient_Fiche.Name = "grbClient_Fiche";
            this.grbClient_Fiche.TabStop = false;
            // 
            // tabClients
            // 
            this.tabClients.Controls.Add(this.tabPage1);
            this.tabClients.Controls.Add(this.tabPage2);
            this.tabClients.Controls.Add(this.tabPage3);
            this.tabClients.Controls.Add(this.tabPage4);
            this.tabClients.Controls.Add(this.tabPage5);
            this.tabClients.Controls.Add(this.tabPage6);
            resources.ApplyResources(this.tabClients, "tabClients");
            this.tabClients.Multiline = true;
            this.tabClients.Name = "tabClients";
            this.tabClients.SelectedIndex = 0;
            this.tabClients.TabStop = false;
            this.tabClients.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tabClients_KeyDown);
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.White;
            this.tabPage1.Controls.Add(this.label21);
            this.tabPage1.Controls.Add(this.cmbClients_Activites);
            this.tabPage1.Controls.Add(this.cmbClients_Rubriques);
            this.tabPage1.Controls.Add(this.label20);
            this.tabPage1.Controls.Add(this.butClients_Vies);
            this.tabPage1.Controls.Add(this.panel4);
            this.tabPage1.Controls.Add(this.label10);
            this.tabPage1.Controls.Add(this.txtClients_VatCode);
            this.tabPage1.Controls.Add(this.txtClients_VatNum);
            this.tabPage1.Controls.Add(this.txtClients_Adr2);
            this.tabPage1.Controls.Add(this.txtClients_Code);
            this.tabPage1.Controls.Add(this.txtClients_Loc);
            this.tabPage1.Controls.Add(this.txtClients_PoCo);
            this.tabPage1.Controls.Add(this.txtClients_AdrNum);
            this.tabPage1.Controls.Add(this.txtClients_Adr1);
            this.tabPage1.Controls.Add(this.txtClients_Name);
            this.tabPage1.Controls.Add(this.butClients_Code);
            this.tabPage1.Controls.Add(this.panel8);
            this.tabPage1.Controls.Add(this.label15);
            this.tabPage1.Controls.Add(this.label16);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.Cli_Lab06);
            this.tabPage1.Controls.Add(this.cmClients_Pays);
            this.tabPage1.Controls.Add(this.Cli_Lab05);
            this.tabPage1.Controls.Add(this.Cli_Lab04);
            this.tabPage1.Controls.Add(this.Cli_Lab03);
            this.tabPage1.Controls.Add(this.Cli_Lab02);
            this.tabPage1.Controls.Add(this.Cli_Lab01);
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.BackColor = System.Drawing.Color.Transparent;
            this.label21.Name = "label21";
            // 
            // cmbClients_Activites
            // 
            this.cmbClients_Activites.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbClients_Activites.FormattingEnabled = true;
            resources.ApplyResources(this.cmbClients_Activites, "cmbClients_Activites");
            this.cmbClients_Activites.Name = "cmbClients_Activites";
            this.cmbClients_Activites.TabStop = false;
            this.cmbClients_Activites.SelectedIndexChanged += new System.EventHandler(this.cmbClients_Activites_SelectedIndexChanged);
            this.cmbClients_Activites.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbClients_Activites_KeyDown);
            // 
            // cmbClients_Rubriques
            // 
            this.cmbClients_Rubriques.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbClients_Rubriques.FormattingEnabled = true;
            resources.ApplyResources(this.cmbClients_Rubriques, "cmbClients_Rubriques");
            this.cmbClients_Rubriques.Name = "cmbClients_Rubriques";
            this.cmbClients_Rubriques.TabStop = false;
            this.cmbClients_Rubriques.SelectedIndexChanged += new System.EventHandler(this.cmbClients_Rubriques_SelectedIndexChanged);
            this.cmbClients_Rubriques.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbClients_Rubriques_KeyDown);
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.BackColor = System.Drawing.Color.Transparent;
            this.label20.Name = "label20";
            // 
            // butClients_Vies
            // 
            this.butClients_Vies.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.butClients_Vies, "butClients_Vies");
            this.butClients_Vies.Name = "butClients_Vies";
            this.butClients_Vies.TabStop = false;
            this.butClients_Vies.UseVisualStyleBackColor = true;
            this.butClients_Vies.Click += new System.EventHandler(this.butClients_Vies_Click);
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.Transparent;
            this.panel4.Controls.Add(this.rbtClients_Mask02);
            this.panel4.Controls.Add(this.rbtClients_Mask01);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // rbtClients_Mask02
            // 
            resources.ApplyResources(this.rbtClients_Mask02, "rbtClients_Mask02");
            this.rbtClients_Mask02.BackColor = System.Drawing.Color.Transparent;
            this.rbtClients_Mask02.Checked = true;
            this.rbtClients_Mask02.Name = "rbtClients_Mask02";
            this.rbtClients_Mask02.TabStop = true;
            this.rbtClients_Mask02.UseVisualStyleBackColor = false;
            this.rbtClients_Mask02.TabStopChanged += new System.EventHandler(this.rbtClients_Mask02_TabStopChanged);
            this.rbtClients_Mask02.Leave += new System.EventHandler(this.rbtClients_Mask02_Leave);
            this.rbtClients_Mask02.Enter += new System.EventHandler(this.rbtClients_Mask02_Enter);
            this.rbtClients_Mask02.CheckedChanged += new System.EventHandler(this.rbtClients_Ass01_CheckedChanged);
            this.rbtClients_Mask02.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rbtClients_Mask02_KeyDown);
            // 
            // rbtClients_Mask01
            // 
            resources.ApplyResources(this.rbtClients_Mask01, "rbtClients_Mask01");
            this.rbtClients_Mask01.BackColor = System.Drawing.Color.Transparent;
            this.rbtClients_Mask01.Name = "rbtClients_Mask01";
            this.rbtClients_Mask01.UseVisualStyleBackColor = false;
            this.rbtClients_Mask01.TabStopChanged += new System.EventHandler(this.rbtClients_Mask01_TabStopChanged);
            this.rbtClients_Mask01.Leave += new System.EventHandler(this.rbtClients_Mask01_Leave);
            this.rbtClients_Mask01.Enter += new System.EventHandler(this.rbtClients_Mask01_Enter);
            this.rbtClients_Mask01.CheckedChanged += new System.EventHandler(this.rbtClients_Ass01_CheckedChanged);
            this.rbtClients_Mask01.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rbtClients_Mask01_KeyDown);
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Name = "label10";
            // 
            // txtClients_VatCode
            // 
            this.txtClients_VatCode.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystem;
            this.txtClients_VatCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtClients_VatCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.txtClients_VatCode, "txtClients_VatCode");
            this.txtClients_VatCode.Name = "txtClients_VatCode";
            this.txtClients_VatCode.TabStop = false;
            this.txtClients_VatCode.TextChanged += new System.EventHandler(this.txtClients_VatCode_TextChanged);
            this.txtClients_VatCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtClients_VatCode_KeyDown);
            this.txtClients_VatCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtClients_VatCode_KeyPress);
            // 
            // txtClients_VatNum
            // 
            this.txtClients_VatNum.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystem;
            this.txtClients_VatNum.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtClients_VatNum, "txtClients_VatNum");
            this.txtClients_VatNum.Name = "txtClients_VatNum";
            this.txtClients_VatNum.TabStop = false;
            this.txtClients_VatNum.TextChanged += new System.EventHandler(this.txtClients_VatCode_TextChanged);
            this.txtClients_VatNum.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtClients_VatNum_KeyDown);
            this.txtClients_VatNum.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtClients_VatNum_KeyPress);
            // 
            // txtClients_Adr2
            // 
            this.txtClients_Adr2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtClients_Adr2, "txtClients_Adr2");
            this.txtClients_Adr2.Name = "txtClients_Adr2";
            this.txtClients_Adr2.TabStop = false;
            this.txtClients_Adr2.TextChanged += new System.EventHandler(this.txtClients_VatCode_TextChanged);
            this.txtClients_Adr2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtClients_Adr2_KeyDown);
            this.txtClients_Adr2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtClients_VatCode_KeyPress);
            // 
            // txtClients_Code
            // 
            this.txtClients_Code.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtClients_Code, "txtClients_Code");
            this.txtClients_Code.Name = "txtClients_Code";
            this.txtClients_Code.TabStop = false;
            this.txtClients_Code.TextChanged += new System.EventHandler(this.txtClients_Code_TextChanged);
            // 
            // txtClients_Loc
            // 
            this.txtClients_Loc.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtClients_Loc, "txtClients_Loc");
            this.txtClients_Loc.Name = "txtClients_Loc";
            this.txtClients_Loc.TabStop = false;
            this.txtClients_Loc.TextChanged += new System.EventHandler(this.txtClients_VatCode_TextChanged);
            this.txtClients_Loc.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtClients_Loc_KeyDown);
            this.txtClients_Loc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtClients_VatCode_KeyPress);
            // 
            // txtClients_PoCo
            // 
            this.txtClients_PoCo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtClients_PoCo, "txtClients_PoCo");
            this.txtClients_PoCo.Name = "txtClients_PoCo";
            this.txtClients_PoCo.TabStop = false;
            this.txtClients_PoCo.TextChanged += new System.EventHandler(this.txtClients_VatCode_TextChanged);
            this.txtClients_PoCo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtClients_PoCo_KeyDown);
            this.txtClients_PoCo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtClients_VatCode_KeyPress);
            // 
            // txtClients_AdrNum
            // 
            this.txtClients_AdrNum.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtClients_AdrNum, "txtClients_AdrNum");
            this.txtClients_AdrNum.Name = "txtClients_AdrNum";
            this.txtClients_AdrNum.TabStop = false;
            this.txtClients_AdrNum.TextChanged += new System.EventHandler(this.txtClients_VatCode_TextChanged);
            this.txtClients_AdrNum.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtClients_AdrNum_KeyDown);
            this.txtClients_AdrNum.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtClients_VatCode_KeyPress);
            // 
            // txtClients_Adr1
            // 
            this.txtClients_Adr1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtClients_Adr1, "txtClients_Adr1");
            this.txtClients_Adr1.Name = "txtClients_Adr1";
            this.txtClients_Adr1.TabStop = false;
            this.txtClients_Adr1.TextChanged += new System.EventHandler(this.txtClients_VatCode_TextChanged);
            this.txtClients_Adr1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtClients_Adr1_KeyDown);
            this.txtClients_Adr1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtClients_VatCode_KeyPress);
            // 
            // txtClients_Name
            // 
            this.txtClients_Name.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtClients_Name, "txtClients_Name");
            this.txtClients_Name.Name = "txtClients_Name";
            this.txtClients_Name.TabStop = false;
            this.txtClients_Name.TextChanged += new System.EventHandler(this.txtClients_VatCode_TextChanged);
            this.txtClients_Name.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtClients_Name_KeyDown);
            this.txtClients_Name.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtClients_VatCode_KeyPress);
            // 
            // butClients_Code
            // 
            this.butClients_Code.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.butClients_Code, "butClients_Code");
            this.butClients_Code.Name = "butClients_Code";
            this.butClients_Code.TabStop = false;
            this.butClients_Code.UseVisualStyleBackColor = true;
            this.butClients_Code.Click += new System.EventHandler(this.butClients_Code_Click);
            // 
            // panel8
            // 
            this.panel8.BackColor = System.Drawing.Color.Transparent;
            this.panel8.Controls.Add(this.rbtClients_Ass02);
            this.panel8.Controls.Add(this.rbtClients_Ass01);
            resources.ApplyResources(this.panel8, "panel8");
            this.panel8.Name = "panel8";
            // 
            // rbtClients_Ass02
            // 
            resources.ApplyResources(this.rbtClients_Ass02, "rbtClients_Ass02");
            this.rbtClients_Ass02.Name = "rbtClients_Ass02";
            this.rbtClients_Ass02.UseVisualStyleBackColor = true;
            this.rbtClients_Ass02.TabStopChanged += new System.EventHandler(this.rbtClients_Ass02_TabStopChanged);
            this.rbtClients_Ass02.Leave += new System.EventHandler(this.rbtClients_Ass02_Leave);
            this.rbtClients_Ass02.Enter += new System.EventHandler(this.rbtClients_Ass02_Enter);
            this.rbtClients_Ass02.CheckedChanged += new System.EventHandler(this.rbtClients_Ass01_CheckedChanged);
            this.rbtClients_Ass02.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rbtClients_Ass02_KeyDown);
            // 
            // rbtClients_Ass01
            // 
            resources.ApplyResources(this.rbtClients_Ass01, "rbtClients_Ass01");
            this.rbtClients_Ass01.Checked = true;
            this.rbtClients_Ass01.Name = "rbtClients_Ass01";
            this.rbtClients_Ass01.TabStop = true;
            this.rbtClients_Ass01.UseVisualStyleBackColor = true;
            this.rbtClients_Ass01.TabStopChanged += new System.EventHandler(this.rbtClients_Ass01_TabStopChanged);
            this.rbtClients_Ass01.Leave += new System.EventHandler(this.rbtClients_Ass01_Leave);
            this.rbtClients_Ass01.Enter += new System.EventHandler(this.rbtClients_Ass01_Enter);
            this.rbtClients_Ass01.CheckedChanged += new System.EventHandler(this.rbtClients_Ass01_CheckedChanged);
            this.rbtClients_Ass01.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rbtClients_Ass01_KeyDown);
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.Name = "label15";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.BackColor = System.Drawing.Color.Transparent;
            this.label16.Name = "label16";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Name = "label1";
            // 
            // Cli_Lab06
            // 
            resources.ApplyResources(this.Cli_Lab06, "Cli_Lab06");
            this.Cli_Lab06.BackColor = System.Drawing.Color.Transparent;
            this.Cli_Lab06.Name = "Cli_Lab06";
            // 
            // cmClients_Pays
            // 
            this.cmClients_Pays.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmClients_Pays.FormattingEnabled = true;
            resources.ApplyResources(this.cmClients_Pays, "cmClients_Pays");
            this.cmClients_Pays.Name = "cmClients_Pays";
            this.cmClients_Pays.TabStop = false;
            this.cmClients_Pays.SelectedIndexChanged += new System.EventHandler(this.cmClients_Pays_SelectedIndexChanged);
            this.cmClients_Pays.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmClients_Pays_KeyDown);
            // 
            // Cli_Lab05
            // 
            resources.ApplyResources(this.Cli_Lab05, "Cli_Lab05");
            this.Cli_Lab05.BackColor = System.Drawing.Color.Transparent;
            this.Cli_Lab05.Name = "Cli_Lab05";
            // 
            // Cli_Lab04
            // 
            resources.ApplyResources(this.Cli_Lab04, "Cli_Lab04");
            this.Cli_Lab04.BackColor = System.Drawing.Color.Transparent;
            this.Cli_Lab04.Name = "Cli_Lab04";
            // 
            // Cli_Lab03
            // 
            resources.ApplyResources(this.Cli_Lab03, "Cli_Lab03");
            this.Cli_Lab03.BackColor = System.Drawing.Color.Transparent;
            this.Cli_Lab03.Name = "Cli_Lab03";
            // 
            // Cli_Lab02
            // 
            resources.ApplyResources(this.Cli_Lab02, "Cli_Lab02");
            this.Cli_Lab02.BackColor = System.Drawing.Color.Transparent;
            this.Cli_Lab02.Name = "Cli_Lab02";
            // 
            // Cli_Lab01
            // 
            resources.ApplyResources(this.Cli_Lab01, "Cli_Lab01");
            this.Cli_Lab01.BackColor = System.Drawing.Color.Transparent;
            this.Cli_Lab01.Name = "Cli_Lab01";
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.White;
            this.tabPage2.Controls.Add(this.txtClients_URL);
            this.tabPage2.Controls.Add(this.txtClients_GSM);
            this.tabPage2.Controls.Add(this.txtClients_Email);
            this.tabPage2.Controls.Add(this.txtClients_Fax);
            this.tabPage2.Controls.Add(this.txtClients_Tel);
            this.tabPage2.Controls.Add(this.label3);
            this.tabPage2.Controls.Add(this.label2);
            this.tabPage2.Controls.Add(this.Cli_Lab09);
            this.tabPage2.Controls.Add(this.Cli_Lab08);
            this.tabPage2.Controls.Add(this.Cli_Lab07);
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // txtClients_URL
            // 
            this.txtClients_URL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtClients_URL, "txtClients_URL");
            this.txtClients_URL.Name = "txtClients_URL";
            this.txtClients_URL.TabStop = false;
            this.txtClients_URL.TextChanged += new System.EventHandler(this.txtClients_VatCode_TextChanged);
            this.txtClients_URL.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtClients_URL_KeyDown);
            this.txtClients_URL.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtClients_VatCode_KeyPress);
            // 
            // txtClients_GSM
            // 
            this.txtClients_GSM.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtClients_GSM, "txtClients_GSM");
            this.txtClients_GSM.Name = "txtClients_GSM";
            this.txtClients_GSM.TabStop = false;
            this.txtClients_GSM.TextChanged += new System.EventHandler(this.txtClients_VatCode_TextChanged);
            this.txtClients_GSM.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtClients_GSM_KeyDown);
            this.txtClients_GSM.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtClients_VatCode_KeyPress);
            // 
            // txtClients_Email
            // 
            this.txtClients_Email.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtClients_Email, "txtClients_Email");
            this.txtClients_Email.Name = "txtClients_Email";
            this.txtClients_Email.TabStop = false;
            this.txtClients_Email.TextChanged += new System.EventHandler(this.txtClients_VatCode_TextChanged);
            this.txtClients_Email.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtClients_Email_KeyDown);
            this.txtClients_Email.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtClients_VatCode_KeyPress);
            // 
            // txtClients_Fax
            // 
            this.txtClients_Fax.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtClients_Fax, "txtClients_Fax");
            this.txtClients_Fax.Name = "txtClients_Fax";
            this.txtClients_Fax.TabStop = false;
            this.txtClients_Fax.TextChanged += new System.EventHandler(this.txtClients_VatCode_TextChanged);
            this.txtClients_Fax.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtClients_Fax_KeyDown);
            this.txtClients_Fax.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtClients_VatCode_KeyPress);
            // 
            // txtClients_Tel
            // 
            this.txtClients_Tel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtClients_Tel, "txtClients_Tel");
            this.txtClients_Tel.Name = "txtClients_Tel";
            this.txtClients_Tel.TabStop = false;
            this.txtClients_Tel.TextChanged += new System.EventHandler(this.txtClients_VatCode_TextChanged);
            this.txtClients_Tel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtClients_Tel_KeyDown);
            this.txtClients_Tel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtClients_VatCode_KeyPress);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Name = "label2";
            // 
            // Cli_Lab09
            // 
            resources.ApplyResources(this.Cli_Lab09, "Cli_Lab09");
            this.Cli_Lab09.BackColor = System.Drawing.Color.Transparent;
            this.Cli_Lab09.Name = "Cli_Lab09";
            // 
            // Cli_Lab08
            // 
            resources.ApplyResources(this.Cli_Lab08, "Cli_Lab08");
            this.Cli_Lab08.BackColor = System.Drawing.Color.Transparent;
            this.Cli_Lab08.Name = "Cli_Lab08";
            // 
            // Cli_Lab07
            // 
            resources.ApplyResources(this.Cli_Lab07, "Cli_Lab07");
            this.Cli_Lab07.BackColor = System.Drawing.Color.Transparent;
            this.Cli_Lab07.Name = "Cli_Lab07";
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.Color.White;
            this.tabPage3.Controls.Add(this.txtClients_BankAgence);
            this.tabPage3.Controls.Add(this.txtClients_BankName);
            this.tabPage3.Controls.Add(this.txtClients_BIC);
            this.tabPage3.Controls.Add(this.txtClients_IBAN);
            this.tabPage3.Controls.Add(this.txtClients_BankNum);
            this.tabPage3.Controls.Add(this.label7);
            this.tabPage3.Controls.Add(this.label6);
            this.tabPage3.Controls.Add(this.label5);
            this.tabPage3.Controls.Add(this.Cli_Lab13);
            this.tabPage3.Controls.Add(this.label13);
            resources.ApplyResources(this.tabPage3, "tabPage3");
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // txtClients_BankAgence
            // 
            this.txtClients_BankAgence.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtClients_BankAgence, "txtClients_BankAgence");
            this.txtClients_BankAgence.Name = "txtClients_BankAgence";
            this.txtClients_BankAgence.TabStop = false;
            this.txtClients_BankAgence.TextChanged += new System.EventHandler(this.txtClients_VatCode_TextChanged);
            this.txtClients_BankAgence.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtClients_BankAgence_KeyDown);
            this.txtClients_BankAgence.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtClients_VatCode_KeyPress);
            // 
            // txtClients_BankName
            // 
            this.txtClients_BankName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtClients_BankName, "txtClients_BankName");
            this.txtClients_BankName.Name = "txtClients_BankName";
            this.txtClients_BankName.TabStop = false;
            this.txtClients_BankName.TextChanged += new System.EventHandler(this.txtClients_VatCode_TextChanged);
            this.txtClients_BankName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtClients_BankName_KeyDown);
            this.txtClients_BankName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtClients_VatCode_KeyPress);
            // 
            // txtClients_BIC
            // 
            this.txtClients_BIC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtClients_BIC, "txtClients_BIC");
            this.txtClients_BIC.Name = "txtClients_BIC";
            this.txtClients_BIC.TabStop = false;
            this.txtClients_BIC.TextChanged += new System.EventHandler(this.txtClients_VatCode_TextChanged);
            this.txtClients_BIC.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtClients_BIC_KeyDown);
            this.txtClients_BIC.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtClients_VatCode_KeyPress);
            // 
            // txtClients_IBAN
            // 
            this.txtClients_IBAN.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtClients_IBAN, "txtClients_IBAN");
            this.txtClients_IBAN.Name = "txtClients_IBAN";
            this.txtClients_IBAN.TabStop = false;
            this.txtClients_IBAN.TextChanged += new System.EventHandler(this.txtClients_VatCode_TextChanged);
            this.txtClients_IBAN.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtClients_IBAN_KeyDown);
            this.txtClients_IBAN.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtClients_VatCode_KeyPress);
            // 
            // txtClients_BankNum
            // 
            this.txtClients_BankNum.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtClients_BankNum, "txtClients_BankNum");
            this.txtClients_BankNum.Name = "txtClients_BankNum";
            this.txtClients_BankNum.TabStop = false;
            this.txtClients_BankNum.TextChanged += new System.EventHandler(this.txtClients_VatCode_TextChanged);
            this.txtClients_BankNum.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtClients_BankNum_KeyDown);
            this.txtClients_BankNum.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtClients_VatCode_KeyPress);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Name = "label7";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Name = "label6";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Name = "label5";
            // 
            // Cli_Lab13
            // 
            resources.ApplyResources(this.Cli_Lab13, "Cli_Lab13");
            this.Cli_Lab13.BackColor = System.Drawing.Color.Transparent;
            this.Cli_Lab13.Name = "Cli_Lab13";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Name = "label13";
            // 
            // tabPage4
            // 
            this.tabPage4.BackColor = System.Drawing.Color.White;
            this.tabPage4.Controls.Add(this.dtgClients_Histo);
            this.tabPage4.Controls.Add(this.lblClients_MontEchu);
            this.tabPage4.Controls.Add(this.lblClients_MontTot);
            this.tabPage4.Controls.Add(this.label4);
            this.tabPage4.Controls.Add(this.label8);
            resources.ApplyResources(this.tabPage4, "tabPage4");
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // dtgClients_Histo
            // 
            this.dtgClients_Histo.AllowUserToAddRows = false;
            this.dtgClients_Histo.AllowUserToDeleteRows = false;
            this.dtgClients_Histo.AllowUserToResizeColumns = false;
            this.dtgClients_Histo.AllowUserToResizeRows = false;
            this.dtgClients_Histo.BackgroundColor = System.Drawing.Color.Silver;
            this.dtgClients_Histo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dtgClients_Histo.CausesValidation = false;
            this.dtgClients_Histo.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.dtgClients_Histo.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.dtgClients_Histo.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Red;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dtgClients_Histo.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dtgClients_Histo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dtgClients_Histo.DefaultCellStyle = dataGridViewCellStyle2;
            this.dtgClients_Histo.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dtgClients_Histo.GridColor = System.Drawing.Color.LightGray;
            resources.ApplyResources(this.dtgClients_Histo, "dtgClients_Histo");
            this.dtgClients_Histo.MultiSelect = false;
            this.dtgClients_Histo.Name = "dtgClients_Histo";
            this.dtgClients_Histo.ReadOnly = true;
            this.dtgClients_Histo.RowHeadersVisible = false;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.WhiteSmoke;
            this.dtgClients_Histo.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dtgClients_Histo.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.WhiteSmoke;
            this.dtgClients_Histo.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.DimGray;
            this.dtgClients_Histo.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Blue;
            this.dtgClients_Histo.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.WhiteSmoke;
            this.dtgClients_Histo.RowTemplate.Height = 20;
            this.dtgClients_Histo.RowTemplate.ReadOnly = true;
            this.dtgClients_Histo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtgClients_Histo.StandardTab = true;
            this.dtgClients_Histo.TabStop = false;
            this.dtgClients_Histo.DoubleClick += new System.EventHandler(this.dtgClients_Histo_DoubleClick);
            this.dtgClients_Histo.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dtgClients_Histo_RowPostPaint);
            this.dtgClients_Histo.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dtgClients_Histo_CellFormatting);
            // 
            // lblClients_MontEchu
            // 
            this.lblClients_MontEchu.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblClients_MontEchu, "lblClients_MontEchu");
            this.lblClients_MontEchu.ForeColor = System.Drawing.Color.Red;
            this.lblClients_MontEchu.Name = "lblClients_MontEchu";
            // 
            // lblClients_MontTot
            // 
            this.lblClients_MontTot.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblClients_MontTot, "lblClients_MontTot");
            this.lblClients_MontTot.ForeColor = System.Drawing.Color.Red;
            this.lblClients_MontTot.Name = "lblClients_MontTot";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Name = "label4";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Name = "label8";
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.lblClients_ArtMemo);
            this.tabPage5.Controls.Add(this.label22);
            this.tabPage5.Controls.Add(this.txtClients_Memo);
            this.tabPage5.Controls.Add(this.label19);
            this.tabPage5.Controls.Add(this.cmbFiche281);
            this.tabPage5.Controls.Add(this.label18);
            this.tabPage5.Controls.Add(this.panel6);
            this.tabPage5.Controls.Add(this.label17);
            this.tabPage5.Controls.Add(this.panel5);
            this.tabPage5.Controls.Add(this.label14);
            this.tabPage5.Controls.Add(this.panel3);
            this.tabPage5.Controls.Add(this.label12);
            this.tabPage5.Controls.Add(this.panel2);
            this.tabPage5.Controls.Add(this.label11);
            this.tabPage5.Controls.Add(this.panel1);
            this.tabPage5.Controls.Add(this.label9);
            resources.ApplyResources(this.tabPage5, "tabPage5");
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // lblClients_ArtMemo
            // 
            resources.ApplyResources(this.lblClients_ArtMemo, "lblClients_ArtMemo");
            this.lblClients_ArtMemo.Name = "lblClients_ArtMemo";
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            // 
            // txtClients_Memo
            // 
            resources.ApplyResources(this.txtClients_Memo, "txtClients_Memo");
            this.txtClients_Memo.Name = "txtClients_Memo";
            this.txtClients_Memo.TextChanged += new System.EventHandler(this.txtClients_Memo_TextChanged);
            this.txtClients_Memo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtClients_Memo_KeyDown);
            this.txtClients_Memo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtClients_Memo_KeyPress);
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // cmbFiche281
            // 
            this.cmbFiche281.FormattingEnabled = true;
            resources.ApplyResources(this.cmbFiche281, "cmbFiche281");
            this.cmbFiche281.Name = "cmbFiche281";
            this.cmbFiche281.TabStop = false;
            this.cmbFiche281.SelectedIndexChanged += new System.EventHandler(this.cmbFiche281_SelectedIndexChanged);
            this.cmbFiche281.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbFiche281_KeyPress);
            this.cmbFiche281.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbFiche281_KeyDown);
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.Transparent;
            this.panel6.Controls.Add(this.rbtClients_Matched02);
            this.panel6.Controls.Add(this.rbtClients_Matched01);
            resources.ApplyResources(this.panel6, "panel6");
            this.panel6.Name = "panel6";
            // 
            // rbtClients_Matched02
            // 
            resources.ApplyResources(this.rbtClients_Matched02, "rbtClients_Matched02");
            this.rbtClients_Matched02.Name = "rbtClients_Matched02";
            this.rbtClients_Matched02.UseVisualStyleBackColor = true;
            this.rbtClients_Matched02.Leave += new System.EventHandler(this.rbtClients_Matched02_Leave);
            this.rbtClients_Matched02.Enter += new System.EventHandler(this.rbtClients_Matched02_Enter);
            this.rbtClients_Matched02.CheckedChanged += new System.EventHandler(this.rbtClients_Ass01_CheckedChanged);
            this.rbtClients_Matched02.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rbtClients_Matched01_KeyDown);
            // 
            // rbtClients_Matched01
            // 
            resources.ApplyResources(this.rbtClients_Matched01, "rbtClients_Matched01");
            this.rbtClients_Matched01.Checked = true;
            this.rbtClients_Matched01.Name = "rbtClients_Matched01";
            this.rbtClients_Matched01.TabStop = true;
            this.rbtClients_Matched01.UseVisualStyleBackColor = true;
            this.rbtClients_Matched01.Leave += new System.EventHandler(this.rbtClients_Matched01_Leave);
            this.rbtClients_Matched01.Enter += new System.EventHandler(this.rbtClients_Matched01_Enter);
            this.rbtClients_Matched01.CheckedChanged += new System.EventHandler(this.rbtClients_Ass01_CheckedChanged);
            this.rbtClients_Matched01.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rbtClients_Matched01_KeyDown);
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.Transparent;
            this.panel5.Controls.Add(this.rbtClients_Charge02);
            this.panel5.Controls.Add(this.rbtClients_Charge01);
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.Name = "panel5";
            // 
            // rbtClients_Charge02
            // 
            resources.ApplyResources(this.rbtClients_Charge02, "rbtClients_Charge02");
            this.rbtClients_Charge02.Name = "rbtClients_Charge02";
            this.rbtClients_Charge02.UseVisualStyleBackColor = true;
            this.rbtClients_Charge02.Leave += new System.EventHandler(this.rbtClients_Charge02_Leave);
            this.rbtClients_Charge02.Enter += new System.EventHandler(this.rbtClients_Charge02_Enter);
            this.rbtClients_Charge02.CheckedChanged += new System.EventHandler(this.rbtClients_Ass01_CheckedChanged);
            this.rbtClients_Charge02.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rbtClients_Charge01_KeyDown);
            // 
            // rbtClients_Charge01
            // 
            resources.ApplyResources(this.rbtClients_Charge01, "rbtClients_Charge01");
            this.rbtClients_Charge01.Checked = true;
            this.rbtClients_Charge01.Name = "rbtClients_Charge01";
            this.rbtClients_Charge01.TabStop = true;
            this.rbtClients_Charge01.UseVisualStyleBackColor = true;
            this.rbtClients_Charge01.Leave += new System.EventHandler(this.rbtClients_Charge01_Leave);
            this.rbtClients_Charge01.Enter += new System.EventHandler(this.rbtClients_Charge01_Enter);
            this.rbtClients_Charge01.CheckedChanged += new System.EventHandler(this.rbtClients_Ass01_CheckedChanged);
            this.rbtClients_Charge01.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rbtClients_Charge01_KeyDown);
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.Transparent;
            this.panel3.Controls.Add(this.rbtClients_Histor02);
            this.panel3.Controls.Add(this.rbtClients_Histor01);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // rbtClients_Histor02
            // 
            resources.ApplyResources(this.rbtClients_Histor02, "rbtClients_Histor02");
            this.rbtClients_Histor02.Name = "rbtClients_Histor02";
            this.rbtClients_Histor02.UseVisualStyleBackColor = true;
            this.rbtClients_Histor02.Leave += new System.EventHandler(this.rbtClients_Histor02_Leave);
            this.rbtClients_Histor02.Enter += new System.EventHandler(this.rbtClients_Histor02_Enter);
            this.rbtClients_Histor02.CheckedChanged += new System.EventHandler(this.rbtClients_Ass01_CheckedChanged);
            this.rbtClients_Histor02.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rbtClients_Histor01_KeyDown);
            // 
            // rbtClients_Histor01
            // 
            resources.ApplyResources(this.rbtClients_Histor01, "rbtClients_Histor01");
            this.rbtClients_Histor01.Checked = true;
            this.rbtClients_Histor01.Name = "rbtClients_Histor01";
            this.rbtClients_Histor01.TabStop = true;
            this.rbtClients_Histor01.UseVisualStyleBackColor = true;
            this.rbtClients_Histor01.Leave += new System.EventHandler(this.rbtClients_Histor01_Leave);
            this.rbtClients_Histor01.Enter += new System.EventHandler(this.rbtClients_Histor01_Enter);
            this.rbtClients_Histor01.CheckedChanged += new System.EventHandler(this.rbtClients_Ass01_CheckedChanged);
            this.rbtClients_Histor01.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rbtClients_Histor01_KeyDown);
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.Controls.Add(this.rbtClients_Generi02);
            this.panel2.Controls.Add(this.rbtClients_Generi01);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // rbtClients_Generi02
            // 
            resources.ApplyResources(this.rbtClients_Generi02, "rbtClients_Generi02");
            this.rbtClients_Generi02.Checked = true;
            this.rbtClients_Generi02.Name = "rbtClients_Generi02";
            this.rbtClients_Generi02.TabStop = true;
            this.rbtClients_Generi02.UseVisualStyleBackColor = true;
            this.rbtClients_Generi02.Leave += new System.EventHandler(this.rbtClients_Generi02_Leave);
            this.rbtClients_Generi02.Enter += new System.EventHandler(this.rbtClients_Generi02_Enter);
            this.rbtClients_Generi02.CheckedChanged += new System.EventHandler(this.rbtClients_Ass01_CheckedChanged);
            this.rbtClients_Generi02.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rbtClients_Generi01_KeyDown);
            // 
            // rbtClients_Generi01
            // 
            resources.ApplyResources(this.rbtClients_Generi01, "rbtClients_Generi01");
            this.rbtClients_Generi01.Name = "rbtClients_Generi01";
            this.rbtClients_Generi01.UseVisualStyleBackColor = true;
            this.rbtClients_Generi01.Leave += new System.EventHandler(this.rbtClients_Generi01_Leave);
            this.rbtClients_Generi01.Enter += new System.EventHandler(this.rbtClients_Generi01_Enter);
            this.rbtClients_Generi01.CheckedChanged += new System.EventHandler(this.rbtClients_Ass01_CheckedChanged);
            this.rbtClients_Generi01.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rbtClients_Generi01_KeyDown);
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.rbtClients_SocType02);
            this.panel1.Controls.Add(this.rbtClients_SocType01);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // rbtClients_SocType02
            // 
            resources.ApplyResources(this.rbtClients_SocType02, "rbtClients_SocType02");
            this.rbtClients_SocType02.Name = "rbtClients_SocType02";
            this.rbtClients_SocType02.UseVisualStyleBackColor = true;
            this.rbtClients_SocType02.Leave += new System.EventHandler(this.rbtClients_SocType02_Leave);
            this.rbtClients_SocType02.Enter += new System.EventHandler(this.rbtClients_SocType02_Enter);
            this.rbtClients_SocType02.CheckedChanged += new System.EventHandler(this.rbtClients_Ass01_CheckedChanged);
            this.rbtClients_SocType02.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rbtClients_SocType01_KeyDown);
            // 
            // rbtClients_SocType01
            // 
            resources.ApplyResources(this.rbtClients_SocType01, "rbtClients_SocType01");
            this.rbtClients_SocType01.Checked = true;
            this.rbtClients_SocType01.Name = "rbtClients_SocType01";
            this.rbtClients_SocType01.TabStop = true;
            this.rbtClients_SocType01.UseVisualStyleBackColor = true;
            this.rbtClients_SocType01.Leave += new System.EventHandler(this.rbtClients_SocType01_Leave);
            this.rbtClients_SocType01.Enter += new System.EventHandler(this.rbtClients_SocType01_Enter);
            this.rbtClients_SocType01.CheckedChanged += new System.EventHandler(this.rbtClients_Ass01_CheckedChanged);
            this.rbtClients_SocType01.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rbtClients_SocType01_KeyDown);
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.txtClients_CoMemo);
            this.tabPage6.Controls.Add(this.txtClients_CoEmail);
            this.tabPage6.Controls.Add(this.txtClients_CoGSM);
            this.tabPage6.Controls.Add(this.txtClients_CoFax);
            this.tabPage6.Controls.Add(this.txtClients_CoTele);
            this.tabPage6.Controls.Add(this.label31);
            this.tabPage6.Controls.Add(this.label32);
            this.tabPage6.Controls.Add(this.label28);
            this.tabPage6.Controls.Add(this.label29);
            this.tabPage6.Controls.Add(this.label30);
            this.tabPage6.Controls.Add(this.tstClients_Contacts);
            this.tabPage6.Controls.Add(this.grbCliContact_Liste);
            this.tabPage6.Controls.Add(this.txtClients_CoName);
            this.tabPage6.Controls.Add(this.label27);
            resources.ApplyResources(this.tabPage6, "tabPage6");
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // txtClients_CoMemo
            // 
            this.txtClients_CoMemo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtClients_CoMemo, "txtClients_CoMemo");
            this.txtClients_CoMemo.Name = "txtClients_CoMemo";
            this.txtClients_CoMemo.TabStop = false;
            this.txtClients_CoMemo.TextChanged += new System.EventHandler(this.txtClients_CoName_TextChanged);
            this.txtClients_CoMemo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtClients_CoMemo_KeyDown);
            this.txtClients_CoMemo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtClients_CoName_KeyPress);
            // 
            // txtClients_CoEmail
            // 
            this.txtClients_CoEmail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtClients_CoEmail, "txtClients_CoEmail");
            this.txtClients_CoEmail.Name = "txtClients_CoEmail";
            this.txtClients_CoEmail.TabStop = false;
            this.txtClients_CoEmail.TextChanged += new System.EventHandler(this.txtClients_CoName_TextChanged);
            this.txtClients_CoEmail.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtClients_CoEmail_KeyDown);
            this.txtClients_CoEmail.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtClients_CoName_KeyPress);
            // 
            // txtClients_CoGSM
            // 
            this.txtClients_CoGSM.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtClients_CoGSM, "txtClients_CoGSM");
            this.txtClients_CoGSM.Name = "txtClients_CoGSM";
            this.txtClients_CoGSM.TabStop = false;
            this.txtClients_CoGSM.TextChanged += new System.EventHandler(this.txtClients_CoName_TextChanged);
            this.txtClients_CoGSM.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtClients_CoGSM_KeyDown);
            this.txtClients_CoGSM.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtClients_CoName_KeyPress);
            // 
            // txtClients_CoFax
            // 
            this.txtClients_CoFax.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtClients_CoFax, "txtClients_CoFax");
            this.txtClients_CoFax.Name = "txtClients_CoFax";
            this.txtClients_CoFax.TabStop = false;
            this.txtClients_CoFax.TextChanged += new System.EventHandler(this.txtClients_CoName_TextChanged);
            this.txtClients_CoFax.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtClients_CoFax_KeyDown);
            this.txtClients_CoFax.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtClients_CoName_KeyPress);
            // 
            // txtClients_CoTele
            // 
            this.txtClients_CoTele.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtClients_CoTele, "txtClients_CoTele");
            this.txtClients_CoTele.Name = "txtClients_CoTele";
            this.txtClients_CoTele.TabStop = false;
            this.txtClients_CoTele.TextChanged += new System.EventHandler(this.txtClients_CoName_TextChanged);
            this.txtClients_CoTele.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtClients_CoTele_KeyDown);
            this.txtClients_CoTele.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtClients_CoName_KeyPress);
            // 
            // label31
            // 
            resources.ApplyResources(this.label31, "label31");
            this.label31.BackColor = System.Drawing.Color.Transparent;
            this.label31.Name = "label31";
            // 
            // label32
            // 
            resources.ApplyResources(this.label32, "label32");
            this.label32.BackColor = System.Drawing.Color.Transparent;
            this.label32.Name = "label32";
            // 
            // label28
            // 
            resources.ApplyResources(this.label28, "label28");
            this.label28.BackColor = System.Drawing.Color.Transparent;
            this.label28.Name = "label28";
            // 
            // label29
            // 
            resources.ApplyResources(this.label29, "label29");
            this.label29.BackColor = System.Drawing.Color.Transparent;
            this.label29.Name = "label29";
            // 
            // label30
            // 
            resources.ApplyResources(this.label30, "label30");
            this.label30.BackColor = System.Drawing.Color.Transparent;
            this.label30.Name = "label30";
            // 
            // tstClients_Contacts
            // 
            this.tstClients_Contacts.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tstClients_CoNew,
            this.tstClients_CoSave,
            this.tstClients_CoDelete});
            resources.ApplyResources(this.tstClients_Contacts, "tstClients_Contacts");
            this.tstClients_Contacts.Name = "tstClients_Contacts";
            // 
            // tstClients_CoNew
            // 
            this.tstClients_CoNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tstClients_CoNew, "tstClients_CoNew");
            this.tstClients_CoNew.Name = "tstClients_CoNew";
            this.tstClients_CoNew.Click += new System.EventHandler(this.tstClients_CoNew_Click);
            // 
            // tstClients_CoSave
            // 
            this.tstClients_CoSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tstClients_CoSave, "tstClients_CoSave");
            this.tstClients_CoSave.Name = "tstClients_CoSave";
            this.tstClients_CoSave.Click += new System.EventHandler(this.tstClients_CoSave_Click);
            // 
            // tstClients_CoDelete
            // 
            this.tstClients_CoDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tstClients_CoDelete, "tstClients_CoDelete");
            this.tstClients_CoDelete.Name = "tstClients_CoDelete";
            this.tstClients_CoDelete.Click += new System.EventHandler(this.tstClients_CoDelete_Click);
            // 
            // grbCliContact_Liste
            // 
            this.grbCliContact_Liste.Controls.Add(this.dtgClients_Contacts);
            this.grbCliContact_Liste.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.grbCliContact_Liste, "grbCliContact_Liste");
            this.grbCliContact_Liste.Name = "grbCliContact_Liste";
            this.grbCliContact_Liste.TabStop = false;
            // 
            // dtgClients_Contacts
            // 
            this.dtgClients_Contacts.AllowUserToAddRows = false;
            this.dtgClients_Contacts.AllowUserToDeleteRows = false;
            this.dtgClients_Contacts.AllowUserToResizeColumns = false;
            this.dtgClients_Contacts.AllowUserToResizeRows = false;
            this.dtgClients_Contacts.BackgroundColor = System.Drawing.Color.Silver;
            this.dtgClients_Contacts.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dtgClients_Contacts.CausesValidation = false;
            this.dtgClients_Contacts.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.dtgClients_Contacts.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.dtgClients_Contacts.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.Red;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dtgClients_Contacts.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dtgClients_Contacts.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dtgClients_Contacts.DefaultCellStyle = dataGridViewCellStyle5;
            this.dtgClients_Contacts.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dtgClients_Contacts.GridColor = System.Drawing.Color.LightGray;
            resources.ApplyResources(this.dtgClients_Contacts, "dtgClients_Contacts");
            this.dtgClients_Contacts.MultiSelect = false;
            this.dtgClients_Contacts.Name = "dtgClients_Contacts";
            this.dtgClients_Contacts.ReadOnly = true;
            this.dtgClients_Contacts.RowHeadersVisible = false;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.WhiteSmoke;
            this.dtgClients_Contacts.RowsDefaultCellStyle = dataGridViewCellStyle6;
            this.dtgClients_Contacts.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.WhiteSmoke;
            this.dtgClients_Contacts.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.DimGray;
            this.dtgClients_Contacts.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Blue;
            this.dtgClients_Contacts.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.WhiteSmoke;
            this.dtgClients_Contacts.RowTemplate.Height = 20;
            this.dtgClients_Contacts.RowTemplate.ReadOnly = true;
            this.dtgClients_Contacts.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtgClients_Contacts.StandardTab = true;
            this.dtgClients_Contacts.TabStop = false;
            this.dtgClients_Contacts.DoubleClick += new System.EventHandler(this.dtgClients_Contacts_DoubleClick);
            // 
            // txtClients_CoName
            // 
            this.txtClients_CoName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtClients_CoName, "txtClients_CoName");
            this.txtClients_CoName.Name = "txtClients_CoName";
            this.txtClients_CoName.TabStop = false;
            this.txtClients_CoName.TextChanged += new System.EventHandler(this.txtClients_CoName_TextChanged);
            this.txtClients_CoName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtClients_CoName_KeyDown);
            this.txtClients_CoName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtClients_CoName_KeyPress);
            // 
            // label27
            // 
            resources.ApplyResources(this.label27, "label27");
            this.label27.BackColor = System.Drawing.Color.Transparent;
            this.label27.Name = "label27";
            // 
            // grbClient_Liste
            // 
            this.grbClient_Liste.Controls.Add(this.dtgClients);
            this.grbClient_Liste.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.grbClient_Liste, "grbClient_Liste");
            this.grbClient_Liste.Name = "grbClient_Liste";
            this.grbClient_Liste.TabStop = false;
            // 
            // dtgClients
            // 
            this.dtgClients.AllowUserToAddRows = false;
            this.dtgClients.AllowUserToDeleteRows = false;
            this.dtgClients.AllowUserToResizeColumns = false;
            this.dtgClients.AllowUserToResizeRows = false;
            this.dtgClients.BackgroundColor = System.Drawing.Color.Silver;
            this.dtgClients.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dtgClients.CausesValidation = false;
            this.dtgClients.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.dtgClients.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.dtgClients.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.Red;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dtgClients.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.dtgClients.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dtgClients.DefaultCellStyle = dataGridViewCellStyle8;
            this.dtgClients.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dtgClients.GridColor = System.Drawing.Color.LightGray;
            resources.ApplyResources(this.dtgClients, "dtgClients");
            this.dtgClients.MultiSelect = false;
            this.dtgClients.Name = "dtgClients";
            this.dtgClients.ReadOnly = true;
            this.dtgClients.RowHeadersVisible = false;
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle9.ForeColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.Color.WhiteSmoke;
            this.dtgClients.RowsDefaultCellStyle = dataGridViewCellStyle9;
            this.dtgClients.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.WhiteSmoke;
            this.dtgClients.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.DimGray;
            this.dtgClients.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Blue;
            this.dtgClients.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.WhiteSmoke;
            this.dtgClients.RowTemplate.Height = 20;
            this.dtgClients.RowTemplate.ReadOnly = true;
            this.dtgClients.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtgClients.StandardTab = true;
            this.dtgClients.TabStop = false;
            this.dtgClients.DoubleClick += new System.EventHandler(this.dtgClients_DoubleClick);
            this.dtgClients.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dtgClients_KeyDown);
            this.dtgClients.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dtgClients_KeyPress);
            this.dtgClients.Click += new System.EventHandler(this.dtgClients_Click);
            // 
            // tstClients
            // 
            this.tstClients.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tstClients_Preview,
            this.toolStripSeparator1,
            this.tstClients_New,
            this.tstClients_Save,
            this.tstClients_Delete,
            this.tstClients_Open});
            resources.ApplyResources(this.tstClients, "tstClients");
            this.tstClients.Name = "tstClients";
            // 
            // tstClients_Preview
            // 
            this.tstClients_Preview.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tstClients_Preview, "tstClients_Preview");
            this.tstClients_Preview.Name = "tstClients_Preview";
            this.tstClients_Preview.Click += new System.EventHandler(this.tstClients_Preview_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // tstClients_New
            // 
            this.tstClients_New.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tstClients_New, "tstClients_New");
            this.tstClients_New.Name = "tstClients_New";
            this.tstClients_New.Click += new System.EventHandler(this.tstClients_New_Click);
            // 
            // tstClients_Save
            // 
            this.tstClients_Save.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tstClients_Save, "tstClients_Save");
            this.tstClients_Save.Name = "tstClients_Save";
            this.tstClients_Save.Click += new System.EventHandler(this.tstClients_Save_Click);
            // 
            // tstClients_Delete
            // 
            this.tstClients_Delete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tstClients_Delete, "tstClients_Delete");
            this.tstClients_Delete.Name = "tstClients_Delete";
            this.tstClients_Delete.Click += new System.EventHandler(this.tstClients_Delete_Click);
            // 
            // tstClients_Open
            // 
            this.tstClients_Open.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tstClients_Open, "tstClients_Open");
            this.tstClients_Open.Name = "tstClients_Open";
            this.tstClients_Open.Click += new System.EventHandler(this.tstClients_Open_Click);
            // 
            // errorCust
            // 
            this.errorCust.ContainerControl = this;
            // 
            // frmComptesClients
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.spcClients);
            this.Controls.Add(this.tstClients);
            this.KeyPreview = true;
            this.Name = "frmComptesClients";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmComptesClients_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmComptesClients_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmComptesClients_KeyDown);
            this.spcClients.Panel2.ResumeLayout(false);
            this.spcClients.ResumeLayout(false);
            this.grbClient_Fiche.ResumeLayout(false);
            this.tabClients.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgClients_Histo)).EndInit();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            this.tstClients_Contacts.ResumeLayout(false);
            this.tstClients_Contacts.PerformLayout();
            this.grbCliContact_Liste.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtgClients_Contacts)).EndInit();
            this.grbClient_Liste.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtgClients)).EndInit();
            this.tstClients.ResumeLayout(false);
            this.tstClients.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorCust)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
