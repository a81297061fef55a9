namespace MILELIN
{
    partial class frmComptesArticles01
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmComptesArticles01));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.spcArticles = new System.Windows.Forms.SplitContainer();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.label7 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.txtArticles_NameBudFR = new System.Windows.Forms.TextBox();
            this.txtArticles_NameBudNL = new System.Windows.Forms.TextBox();
            this.Art_Lab5 = new System.Windows.Forms.Label();
            this.Art_Lab6 = new System.Windows.Forms.Label();
            this.lblArticles_Code0 = new System.Windows.Forms.Label();
            this.txtArticles_NameFR = new System.Windows.Forms.TextBox();
            this.txtArticles_Code1 = new System.Windows.Forms.TextBox();
            this.txtArticles_NameNL = new System.Windows.Forms.TextBox();
            this.Art_Lab1 = new System.Windows.Forms.Label();
            this.txtArticles_Words = new System.Windows.Forms.TextBox();
            this.Art_Lab4 = new System.Windows.Forms.Label();
            this.Art_Lab2 = new System.Windows.Forms.Label();
            this.cmbArticles_Classes = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.Art_Lab3 = new System.Windows.Forms.Label();
            this.cmbArticles_Chapter = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.grbArticles_Utilis = new System.Windows.Forms.GroupBox();
            this.cbxArticle_03 = new System.Windows.Forms.CheckBox();
            this.cbxArticle_02 = new System.Windows.Forms.CheckBox();
            this.cbxArticle_01 = new System.Windows.Forms.CheckBox();
            this.grbArticles_Infos = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtArticles_InfosBudNL = new System.Windows.Forms.TextBox();
            this.txtArticles_InfosBudFR = new System.Windows.Forms.TextBox();
            this.txtArticles_InfosNL = new System.Windows.Forms.TextBox();
            this.txtArticles_InfosFR = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.grbArticles_Liste = new System.Windows.Forms.GroupBox();
            this.dtgArticles = new System.Windows.Forms.DataGridView();
            this.tstArticles = new System.Windows.Forms.ToolStrip();
            this.tstArticles_Preview = new System.Windows.Forms.ToolStripButton();
            this.tstArticles_New = new System.Windows.Forms.ToolStripButton();
            this.tstArticles_Save = new System.Windows.Forms.ToolStripButton();
            this.tstArticles_Delete = new System.Windows.Forms.ToolStripButton();
            this.tstArticles_Open = new System.Windows.Forms.ToolStripButton();
            this.spcArticles.Panel2.SuspendLayout();
            this.spcArticles.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.grbArticles_Utilis.SuspendLayout();
            this.grbArticles_Infos.SuspendLayout();
            this.grbArticles_Liste.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgArticles)).BeginInit();
            this.tstArticles.SuspendLayout();
            this.SuspendLayout();
            // 
            // spcArticles
            // 
            resources.ApplyResources(this.spcArticles, "spcArticles");
            this.spcArticles.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.spcArticles.Name = "spcArticles";
            this.spcArticles.Panel1.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.spcArticles.Panel1, "spcArticles.Panel1");
            this.spcArticles.Panel2.Controls.Add(this.tabControl1);
            this.spcArticles.Panel2.Controls.Add(this.grbArticles_Liste);
            this.spcArticles.TabStop = false;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.label7);
            this.tabPage1.Controls.Add(this.button1);
            this.tabPage1.Controls.Add(this.txtArticles_NameBudFR);
            this.tabPage1.Controls.Add(this.txtArticles_NameBudNL);
            this.tabPage1.Controls.Add(this.Art_Lab5);
            this.tabPage1.Controls.Add(this.Art_Lab6);
            this.tabPage1.Controls.Add(this.lblArticles_Code0);
            this.tabPage1.Controls.Add(this.txtArticles_NameFR);
            this.tabPage1.Controls.Add(this.txtArticles_Code1);
            this.tabPage1.Controls.Add(this.txtArticles_NameNL);
            this.tabPage1.Controls.Add(this.Art_Lab1);
            this.tabPage1.Controls.Add(this.txtArticles_Words);
            this.tabPage1.Controls.Add(this.Art_Lab4);
            this.tabPage1.Controls.Add(this.Art_Lab2);
            this.tabPage1.Controls.Add(this.cmbArticles_Classes);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.Art_Lab3);
            this.tabPage1.Controls.Add(this.cmbArticles_Chapter);
            this.tabPage1.Controls.Add(this.label2);
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // txtArticles_NameBudFR
            // 
            this.txtArticles_NameBudFR.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtArticles_NameBudFR, "txtArticles_NameBudFR");
            this.txtArticles_NameBudFR.Name = "txtArticles_NameBudFR";
            this.txtArticles_NameBudFR.TabStop = false;
            this.txtArticles_NameBudFR.TextChanged += new System.EventHandler(this.txtArticles_Code1_TextChanged);
            this.txtArticles_NameBudFR.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtArticles_NameBudFR_KeyDown);
            this.txtArticles_NameBudFR.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtArticles_NameFR_KeyPress);
            // 
            // txtArticles_NameBudNL
            // 
            this.txtArticles_NameBudNL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtArticles_NameBudNL, "txtArticles_NameBudNL");
            this.txtArticles_NameBudNL.Name = "txtArticles_NameBudNL";
            this.txtArticles_NameBudNL.TabStop = false;
            this.txtArticles_NameBudNL.TextChanged += new System.EventHandler(this.txtArticles_Code1_TextChanged);
            this.txtArticles_NameBudNL.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtArticles_NameBudNL_KeyDown);
            this.txtArticles_NameBudNL.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtArticles_NameFR_KeyPress);
            // 
            // Art_Lab5
            // 
            resources.ApplyResources(this.Art_Lab5, "Art_Lab5");
            this.Art_Lab5.Name = "Art_Lab5";
            // 
            // Art_Lab6
            // 
            resources.ApplyResources(this.Art_Lab6, "Art_Lab6");
            this.Art_Lab6.Name = "Art_Lab6";
            // 
            // lblArticles_Code0
            // 
            this.lblArticles_Code0.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblArticles_Code0, "lblArticles_Code0");
            this.lblArticles_Code0.Name = "lblArticles_Code0";
            // 
            // txtArticles_NameFR
            // 
            this.txtArticles_NameFR.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtArticles_NameFR, "txtArticles_NameFR");
            this.txtArticles_NameFR.Name = "txtArticles_NameFR";
            this.txtArticles_NameFR.TabStop = false;
            this.txtArticles_NameFR.TextChanged += new System.EventHandler(this.txtArticles_Code1_TextChanged);
            this.txtArticles_NameFR.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtArticles_NameFR_KeyDown);
            this.txtArticles_NameFR.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtArticles_NameFR_KeyPress);
            // 
            // txtArticles_Code1
            // 
            this.txtArticles_Code1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtArticles_Code1, "txtArticles_Code1");
            this.txtArticles_Code1.Name = "txtArticles_Code1";
            this.txtArticles_Code1.TabStop = false;
            this.txtArticles_Code1.TextChanged += new System.EventHandler(this.txtArticles_Code1_TextChanged);
            this.txtArticles_Code1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtArticles_Code1_KeyDown);
            this.txtArticles_Code1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnlyNumber_KeyPress);
            // 
            // txtArticles_NameNL
            // 
            this.txtArticles_NameNL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtArticles_NameNL, "txtArticles_NameNL");
            this.txtArticles_NameNL.Name = "txtArticles_NameNL";
            this.txtArticles_NameNL.TabStop = false;
            this.txtArticles_NameNL.TextChanged += new System.EventHandler(this.txtArticles_Code1_TextChanged);
            this.txtArticles_NameNL.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtArticles_NameNL_KeyDown);
            this.txtArticles_NameNL.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtArticles_NameFR_KeyPress);
            // 
            // Art_Lab1
            // 
            resources.ApplyResources(this.Art_Lab1, "Art_Lab1");
            this.Art_Lab1.Name = "Art_Lab1";
            // 
            // txtArticles_Words
            // 
            this.txtArticles_Words.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtArticles_Words, "txtArticles_Words");
            this.txtArticles_Words.Name = "txtArticles_Words";
            this.txtArticles_Words.TabStop = false;
            this.txtArticles_Words.TextChanged += new System.EventHandler(this.txtArticles_Code1_TextChanged);
            this.txtArticles_Words.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtArticles_Words_KeyDown);
            this.txtArticles_Words.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtArticles_NameFR_KeyPress);
            // 
            // Art_Lab4
            // 
            resources.ApplyResources(this.Art_Lab4, "Art_Lab4");
            this.Art_Lab4.Name = "Art_Lab4";
            // 
            // Art_Lab2
            // 
            resources.ApplyResources(this.Art_Lab2, "Art_Lab2");
            this.Art_Lab2.Name = "Art_Lab2";
            // 
            // cmbArticles_Classes
            // 
            this.cmbArticles_Classes.FormattingEnabled = true;
            resources.ApplyResources(this.cmbArticles_Classes, "cmbArticles_Classes");
            this.cmbArticles_Classes.Name = "cmbArticles_Classes";
            this.cmbArticles_Classes.SelectedIndexChanged += new System.EventHandler(this.cmbArticles_Classes_SelectedIndexChanged);
            this.cmbArticles_Classes.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbArticles_Classes_KeyPress);
            this.cmbArticles_Classes.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbArticles_Classes_KeyDown);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // Art_Lab3
            // 
            resources.ApplyResources(this.Art_Lab3, "Art_Lab3");
            this.Art_Lab3.Name = "Art_Lab3";
            // 
            // cmbArticles_Chapter
            // 
            this.cmbArticles_Chapter.FormattingEnabled = true;
            resources.ApplyResources(this.cmbArticles_Chapter, "cmbArticles_Chapter");
            this.cmbArticles_Chapter.Name = "cmbArticles_Chapter";
            this.cmbArticles_Chapter.SelectedIndexChanged += new System.EventHandler(this.cmbArticles_Chapter_SelectedIndexChanged);
            this.cmbArticles_Chapter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbArticles_Chapter_KeyPress);
            this.cmbArticles_Chapter.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbArticles_Chapter_KeyDown);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.grbArticles_Utilis);
            this.tabPage2.Controls.Add(this.grbArticles_Infos);
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // grbArticles_Utilis
            // 
            this.grbArticles_Utilis.Controls.Add(this.cbxArticle_03);
            this.grbArticles_Utilis.Controls.Add(this.cbxArticle_02);
            this.grbArticles_Utilis.Controls.Add(this.cbxArticle_01);
            this.grbArticles_Utilis.ForeColor = System.Drawing.Color.Blue;
            resources.ApplyResources(this.grbArticles_Utilis, "grbArticles_Utilis");
            this.grbArticles_Utilis.Name = "grbArticles_Utilis";
            this.grbArticles_Utilis.TabStop = false;
            // 
            // cbxArticle_03
            // 
            resources.ApplyResources(this.cbxArticle_03, "cbxArticle_03");
            this.cbxArticle_03.ForeColor = System.Drawing.Color.Black;
            this.cbxArticle_03.Name = "cbxArticle_03";
            this.cbxArticle_03.TabStop = false;
            this.cbxArticle_03.UseVisualStyleBackColor = true;
            this.cbxArticle_03.Leave += new System.EventHandler(this.cbxArticle_03_Leave);
            this.cbxArticle_03.Enter += new System.EventHandler(this.cbxArticle_03_Enter);
            this.cbxArticle_03.CheckedChanged += new System.EventHandler(this.cbxArticle_03_CheckedChanged);
            this.cbxArticle_03.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbxArticle_03_KeyDown);
            // 
            // cbxArticle_02
            // 
            resources.ApplyResources(this.cbxArticle_02, "cbxArticle_02");
            this.cbxArticle_02.ForeColor = System.Drawing.Color.Black;
            this.cbxArticle_02.Name = "cbxArticle_02";
            this.cbxArticle_02.TabStop = false;
            this.cbxArticle_02.UseVisualStyleBackColor = true;
            this.cbxArticle_02.Leave += new System.EventHandler(this.cbxArticle_02_Leave);
            this.cbxArticle_02.Enter += new System.EventHandler(this.cbxArticle_02_Enter);
            this.cbxArticle_02.CheckedChanged += new System.EventHandler(this.cbxArticle_02_CheckedChanged);
            this.cbxArticle_02.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbxArticle_02_KeyDown);
            // 
            // cbxArticle_01
            // 
            resources.ApplyResources(this.cbxArticle_01, "cbxArticle_01");
            this.cbxArticle_01.ForeColor = System.Drawing.Color.Black;
            this.cbxArticle_01.Name = "cbxArticle_01";
            this.cbxArticle_01.TabStop = false;
            this.cbxArticle_01.UseVisualStyleBackColor = true;
            this.cbxArticle_01.Leave += new System.EventHandler(this.cbxArticle_01_Leave);
            this.cbxArticle_01.Enter += new System.EventHandler(this.cbxArticle_01_Enter);
            this.cbxArticle_01.CheckedChanged += new System.EventHandler(this.cbxArticle_01_CheckedChanged);
            this.cbxArticle_01.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbxArticle_01_KeyDown);
            // 
            // grbArticles_Infos
            // 
            this.grbArticles_Infos.Controls.Add(this.label6);
            this.grbArticles_Infos.Controls.Add(this.label5);
            this.grbArticles_Infos.Controls.Add(this.txtArticles_InfosBudNL);
            this.grbArticles_Infos.Controls.Add(this.txtArticles_InfosBudFR);
            this.grbArticles_Infos.Controls.Add(this.txtArticles_InfosNL);
            this.grbArticles_Infos.Controls.Add(this.txtArticles_InfosFR);
            this.grbArticles_Infos.Controls.Add(this.label4);
            this.grbArticles_Infos.Controls.Add(this.label3);
            this.grbArticles_Infos.ForeColor = System.Drawing.Color.Blue;
            resources.ApplyResources(this.grbArticles_Infos, "grbArticles_Infos");
            this.grbArticles_Infos.Name = "grbArticles_Infos";
            this.grbArticles_Infos.TabStop = false;
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Name = "label6";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Name = "label5";
            // 
            // txtArticles_InfosBudNL
            // 
            this.txtArticles_InfosBudNL.AcceptsReturn = true;
            this.txtArticles_InfosBudNL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtArticles_InfosBudNL, "txtArticles_InfosBudNL");
            this.txtArticles_InfosBudNL.Name = "txtArticles_InfosBudNL";
            this.txtArticles_InfosBudNL.TabStop = false;
            this.txtArticles_InfosBudNL.TextChanged += new System.EventHandler(this.txtArticles_Code1_TextChanged);
            this.txtArticles_InfosBudNL.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtArticles_InfosBudNL_KeyDown);
            this.txtArticles_InfosBudNL.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtArticles_NameFR_KeyPress);
            // 
            // txtArticles_InfosBudFR
            // 
            this.txtArticles_InfosBudFR.AcceptsReturn = true;
            this.txtArticles_InfosBudFR.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtArticles_InfosBudFR, "txtArticles_InfosBudFR");
            this.txtArticles_InfosBudFR.Name = "txtArticles_InfosBudFR";
            this.txtArticles_InfosBudFR.TabStop = false;
            this.txtArticles_InfosBudFR.TextChanged += new System.EventHandler(this.txtArticles_Code1_TextChanged);
            this.txtArticles_InfosBudFR.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtArticles_InfosBudFR_KeyDown);
            this.txtArticles_InfosBudFR.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtArticles_NameFR_KeyPress);
            // 
            // txtArticles_InfosNL
            // 
            this.txtArticles_InfosNL.AcceptsReturn = true;
            this.txtArticles_InfosNL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtArticles_InfosNL, "txtArticles_InfosNL");
            this.txtArticles_InfosNL.Name = "txtArticles_InfosNL";
            this.txtArticles_InfosNL.TabStop = false;
            this.txtArticles_InfosNL.TextChanged += new System.EventHandler(this.txtArticles_Code1_TextChanged);
            this.txtArticles_InfosNL.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtArticles_InfosNL_KeyDown);
            this.txtArticles_InfosNL.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtArticles_NameFR_KeyPress);
            // 
            // txtArticles_InfosFR
            // 
            this.txtArticles_InfosFR.AcceptsReturn = true;
            this.txtArticles_InfosFR.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtArticles_InfosFR, "txtArticles_InfosFR");
            this.txtArticles_InfosFR.Name = "txtArticles_InfosFR";
            this.txtArticles_InfosFR.TabStop = false;
            this.txtArticles_InfosFR.TextChanged += new System.EventHandler(this.txtArticles_Code1_TextChanged);
            this.txtArticles_InfosFR.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtArticles_InfosFR_KeyDown);
            this.txtArticles_InfosFR.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtArticles_NameFR_KeyPress);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Name = "label4";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Name = "label3";
            // 
            // grbArticles_Liste
            // 
            this.grbArticles_Liste.Controls.Add(this.dtgArticles);
            this.grbArticles_Liste.ForeColor = System.Drawing.Color.Blue;
            resources.ApplyResources(this.grbArticles_Liste, "grbArticles_Liste");
            this.grbArticles_Liste.Name = "grbArticles_Liste";
            this.grbArticles_Liste.TabStop = false;
            // 
            // dtgArticles
            // 
            this.dtgArticles.AllowUserToAddRows = false;
            this.dtgArticles.AllowUserToDeleteRows = false;
            this.dtgArticles.AllowUserToResizeColumns = false;
            this.dtgArticles.AllowUserToResizeRows = false;
            this.dtgArticles.BackgroundColor = System.Drawing.Color.Silver;
            this.dtgArticles.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dtgArticles.CausesValidation = false;
            this.dtgArticles.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.dtgArticles.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.dtgArticles.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Red;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dtgArticles.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dtgArticles.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Blue;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dtgArticles.DefaultCellStyle = dataGridViewCellStyle2;
            this.dtgArticles.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dtgArticles.GridColor = System.Drawing.Color.LightGray;
            resources.ApplyResources(this.dtgArticles, "dtgArticles");
            this.dtgArticles.MultiSelect = false;
            this.dtgArticles.Name = "dtgArticles";
            this.dtgArticles.RowHeadersVisible = false;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.WhiteSmoke;
            this.dtgArticles.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dtgArticles.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.WhiteSmoke;
            this.dtgArticles.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.DimGray;
            this.dtgArticles.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Blue;
            this.dtgArticles.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.WhiteSmoke;
            this.dtgArticles.RowTemplate.Height = 20;
            this.dtgArticles.RowTemplate.ReadOnly = true;
            this.dtgArticles.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtgArticles.TabStop = false;
            this.dtgArticles.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dtgArticles_KeyDown);
            this.dtgArticles.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dtgArticles_KeyPress);
            this.dtgArticles.Click += new System.EventHandler(this.dtgArticles_Click);
            // 
            // tstArticles
            // 
            this.tstArticles.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tstArticles_Preview,
            this.tstArticles_New,
            this.tstArticles_Save,
            this.tstArticles_Delete,
            this.tstArticles_Open});
            resources.ApplyResources(this.tstArticles, "tstArticles");
            this.tstArticles.Name = "tstArticles";
            // 
            // tstArticles_Preview
            // 
            this.tstArticles_Preview.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tstArticles_Preview, "tstArticles_Preview");
            this.tstArticles_Preview.Name = "tstArticles_Preview";
            this.tstArticles_Preview.Click += new System.EventHandler(this.tstArticles_Preview_Click);
            // 
            // tstArticles_New
            // 
            this.tstArticles_New.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tstArticles_New, "tstArticles_New");
            this.tstArticles_New.Name = "tstArticles_New";
            this.tstArticles_New.Click += new System.EventHandler(this.tstArticles_New_Click);
            // 
            // tstArticles_Save
            // 
            this.tstArticles_Save.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tstArticles_Save, "tstArticles_Save");
            this.tstArticles_Save.Name = "tstArticles_Save";
            this.tstArticles_Save.Click += new System.EventHandler(this.tstArticles_Save_Click);
            // 
            // tstArticles_Delete
            // 
            this.tstArticles_Delete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tstArticles_Delete, "tstArticles_Delete");
            this.tstArticles_Delete.Name = "tstArticles_Delete";
            this.tstArticles_Delete.Click += new System.EventHandler(this.tstArticles_Delete_Click);
            // 
            // tstArticles_Open
            // 
            this.tstArticles_Open.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tstArticles_Open, "tstArticles_Open");
            this.tstArticles_Open.Name = "tstArticles_Open";
            this.tstArticles_Open.Click += new System.EventHandler(this.tstArticles_Open_Click);
            // 
            // frmComptesArticles01
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.spcArticles);
            this.Controls.Add(this.tstArticles);
            this.KeyPreview = true;
            this.Name = "frmComptesArticles01";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmComptesArticles_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmComptesArticles_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmComptesArticles_KeyDown);
            this.spcArticles.Panel2.ResumeLayout(false);
            this.spcArticles.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.grbArticles_Utilis.ResumeLayout(false);
            this.grbArticles_Utilis.PerformLayout();
            this.grbArticles_Infos.ResumeLayout(false);
            this.grbArticles_Infos.PerformLayout();
            this.grbArticles_Liste.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtgArticles)).EndInit();
            this.tstArticles.ResumeLayout(false);
            this.tstArticles.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip tstArticles;
        private System.Windows.Forms.ToolStripButton tstArticles_New;
        private System.Windows.Forms.ToolStripButton tstArticles_Open;
        private System.Windows.Forms.ToolStripButton tstArticles_Save;
        private System.Windows.Forms.ToolStripButton tstArticles_Preview;
        private System.Windows.Forms.SplitContainer spcArticles;
        private System.Windows.Forms.GroupBox grbArticles_Utilis;
        private System.Windows.Forms.CheckBox cbxArticle_03;
        private System.Windows.Forms.CheckBox cbxArticle_02;
        private System.Windows.Forms.CheckBox cbxArticle_01;
        private System.Windows.Forms.TextBox txtArticles_Words;
        private System.Windows.Forms.Label Art_Lab4;
        private System.Windows.Forms.TextBox txtArticles_NameNL;
        private System.Windows.Forms.TextBox txtArticles_NameFR;
        private System.Windows.Forms.Label lblArticles_Code0;
        private System.Windows.Forms.TextBox txtArticles_Code1;
        private System.Windows.Forms.Label Art_Lab3;
        private System.Windows.Forms.Label Art_Lab2;
        private System.Windows.Forms.Label Art_Lab1;
        private System.Windows.Forms.GroupBox grbArticles_Liste;
        private System.Windows.Forms.DataGridView dtgArticles;
        private System.Windows.Forms.ToolStripButton tstArticles_Delete;
        private System.Windows.Forms.ComboBox cmbArticles_Classes;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbArticles_Chapter;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox grbArticles_Infos;
        private System.Windows.Forms.TextBox txtArticles_InfosNL;
        private System.Windows.Forms.TextBox txtArticles_InfosFR;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtArticles_InfosBudNL;
        private System.Windows.Forms.TextBox txtArticles_InfosBudFR;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TextBox txtArticles_NameBudFR;
        private System.Windows.Forms.TextBox txtArticles_NameBudNL;
        private System.Windows.Forms.Label Art_Lab5;
        private System.Windows.Forms.Label Art_Lab6;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label7;
    }
}
