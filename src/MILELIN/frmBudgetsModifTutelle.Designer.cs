namespace MILELIN
{
    partial class frmBudgetsModifTutelle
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBudgetsModifTutelle));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.spcJournalSaisies = new System.Windows.Forms.SplitContainer();
            this.pnlJournalSaisies = new System.Windows.Forms.Panel();
            this.pnlStage1 = new System.Windows.Forms.Panel();
            this.grbListModif = new System.Windows.Forms.GroupBox();
            this.dtg_ListModif = new System.Windows.Forms.DataGridView();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dtg_List = new System.Windows.Forms.DataGridView();
            this.pnlCmdStage1 = new System.Windows.Forms.Panel();
            this.grbDocument = new System.Windows.Forms.GroupBox();
            this.lblNumero = new System.Windows.Forms.Label();
            this.dtg_Account = new System.Windows.Forms.DataGridView();
            this.rbOrigine2 = new System.Windows.Forms.RadioButton();
            this.rbOrigine1 = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.lblNouv = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lblPreced = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblBudget = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.Help01 = new System.Windows.Forms.Button();
            this.lblTotal = new System.Windows.Forms.Label();
            this.lblLib = new System.Windows.Forms.Label();
            this.txtMont = new System.Windows.Forms.TextBox();
            this.txtComment = new System.Windows.Forms.TextBox();
            this.txtRef = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.txtDate = new System.Windows.Forms.TextBox();
            this.lblDate = new System.Windows.Forms.Label();
            this.grbSelect = new System.Windows.Forms.GroupBox();
            this.lblDocName = new System.Windows.Forms.Label();
            this.lblDocument = new System.Windows.Forms.Label();
            this.lblDocCurrent = new System.Windows.Forms.Label();
            this.errorMain = new System.Windows.Forms.ErrorProvider(this.components);
            this.tstEntriesInternes = new System.Windows.Forms.ToolStrip();
            this.tstEntries_Internes_Preview = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tstEntries_Internes_Save = new System.Windows.Forms.ToolStripButton();
            this.tstEntries_Internes_New = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tstEntries_Internes_Open = new System.Windows.Forms.ToolStripButton();
            this.tstEntries_Internes_Delete = new System.Windows.Forms.ToolStripButton();
            this.tstEntries_Internes_List = new System.Windows.Forms.ToolStripButton();
            this.tslInternesStatut = new System.Windows.Forms.ToolStripLabel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.spcJournalSaisies.Panel2.SuspendLayout();
            this.spcJournalSaisies.SuspendLayout();
            this.pnlJournalSaisies.SuspendLayout();
            this.pnlStage1.SuspendLayout();
            this.grbListModif.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_ListModif)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_List)).BeginInit();
            this.grbDocument.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_Account)).BeginInit();
            this.grbSelect.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorMain)).BeginInit();
            this.tstEntriesInternes.SuspendLayout();
            this.SuspendLayout();
            // 
            // spcJournalSaisies
            // 
            resources.ApplyResources(this.spcJournalSaisies, "spcJournalSaisies");
            this.spcJournalSaisies.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.spcJournalSaisies.Name = "spcJournalSaisies";
            // 
            // spcJournalSaisies.Panel1
            // 
            resources.ApplyResources(this.spcJournalSaisies.Panel1, "spcJournalSaisies.Panel1");
            this.spcJournalSaisies.Panel1Collapsed = true;
            // 
            // spcJournalSaisies.Panel2
            // 
            this.spcJournalSaisies.Panel2.Controls.Add(this.pnlJournalSaisies);
            // 
            // pnlJournalSaisies
            // 
            this.pnlJournalSaisies.BackColor = System.Drawing.Color.Transparent;
            this.pnlJournalSaisies.Controls.Add(this.pnlStage1);
            resources.ApplyResources(this.pnlJournalSaisies, "pnlJournalSaisies");
            this.pnlJournalSaisies.Name = "pnlJournalSaisies";
            // 
            // pnlStage1
            // 
            this.pnlStage1.BackColor = System.Drawing.Color.White;
            this.pnlStage1.Controls.Add(this.grbListModif);
            this.pnlStage1.Controls.Add(this.groupBox1);
            this.pnlStage1.Controls.Add(this.pnlCmdStage1);
            this.pnlStage1.Controls.Add(this.grbDocument);
            this.pnlStage1.Controls.Add(this.grbSelect);
            resources.ApplyResources(this.pnlStage1, "pnlStage1");
            this.pnlStage1.Name = "pnlStage1";
            // 
            // grbListModif
            // 
            this.grbListModif.Controls.Add(this.dtg_ListModif);
            resources.ApplyResources(this.grbListModif, "grbListModif");
            this.grbListModif.Name = "grbListModif";
            this.grbListModif.TabStop = false;
            // 
            // dtg_ListModif
            // 
            this.dtg_ListModif.AllowUserToAddRows = false;
            this.dtg_ListModif.AllowUserToDeleteRows = false;
            this.dtg_ListModif.AllowUserToResizeColumns = false;
            this.dtg_ListModif.AllowUserToResizeRows = false;
            this.dtg_ListModif.BackgroundColor = System.Drawing.Color.Gray;
            this.dtg_ListModif.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtg_ListModif.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            resources.ApplyResources(this.dtg_ListModif, "dtg_ListModif");
            this.dtg_ListModif.MultiSelect = false;
            this.dtg_ListModif.Name = "dtg_ListModif";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dtg_ListModif.RowHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dtg_ListModif.RowHeadersVisible = false;
            this.dtg_ListModif.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtg_ListModif.TabStop = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dtg_List);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // dtg_List
            // 
            this.dtg_List.AllowUserToAddRows = false;
            this.dtg_List.AllowUserToDeleteRows = false;
            this.dtg_List.AllowUserToResizeColumns = false;
            this.dtg_List.AllowUserToResizeRows = false;
            this.dtg_List.BackgroundColor = System.Drawing.Color.Gray;
            this.dtg_List.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtg_List.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            resources.ApplyResources(this.dtg_List, "dtg_List");
            this.dtg_List.MultiSelect = false;
            this.dtg_List.Name = "dtg_List";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dtg_List.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dtg_List.RowHeadersVisible = false;
            this.dtg_List.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtg_List.TabStop = false;
            this.dtg_List.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dtg_List_CellDoubleClick);
            // 
            // pnlCmdStage1
            // 
            this.pnlCmdStage1.BackColor = System.Drawing.Color.Gainsboro;
            this.pnlCmdStage1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.pnlCmdStage1, "pnlCmdStage1");
            this.pnlCmdStage1.Name = "pnlCmdStage1";
            // 
            // grbDocument
            // 
            resources.ApplyResources(this.grbDocument, "grbDocument");
            this.grbDocument.Controls.Add(this.lblNumero);
            this.grbDocument.Controls.Add(this.dtg_Account);
            this.grbDocument.Controls.Add(this.rbOrigine2);
            this.grbDocument.Controls.Add(this.rbOrigine1);
            this.grbDocument.Controls.Add(this.label1);
            this.grbDocument.Controls.Add(this.lblNouv);
            this.grbDocument.Controls.Add(this.label6);
            this.grbDocument.Controls.Add(this.lblPreced);
            this.grbDocument.Controls.Add(this.label4);
            this.grbDocument.Controls.Add(this.lblBudget);
            this.grbDocument.Controls.Add(this.label2);
            this.grbDocument.Controls.Add(this.Help01);
            this.grbDocument.Controls.Add(this.lblTotal);
            this.grbDocument.Controls.Add(this.lblLib);
            this.grbDocument.Controls.Add(this.txtMont);
            this.grbDocument.Controls.Add(this.txtComment);
            this.grbDocument.Controls.Add(this.txtRef);
            this.grbDocument.Controls.Add(this.label22);
            this.grbDocument.Controls.Add(this.label21);
            this.grbDocument.Controls.Add(this.label20);
            this.grbDocument.Controls.Add(this.label17);
            this.grbDocument.Controls.Add(this.txtDate);
            this.grbDocument.Controls.Add(this.lblDate);
            this.grbDocument.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grbDocument.Name = "grbDocument";
            this.grbDocument.TabStop = false;
            // 
            // lblNumero
            // 
            this.lblNumero.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblNumero.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblNumero, "lblNumero");
            this.lblNumero.Name = "lblNumero";
            // 
            // dtg_Account
            // 
            this.dtg_Account.AllowUserToAddRows = false;
            this.dtg_Account.AllowUserToDeleteRows = false;
            this.dtg_Account.AllowUserToResizeColumns = false;
            this.dtg_Account.AllowUserToResizeRows = false;
            this.dtg_Account.BackgroundColor = System.Drawing.Color.White;
            this.dtg_Account.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.dtg_Account.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.dtg_Account.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.Red;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dtg_Account.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dtg_Account.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Blue;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dtg_Account.DefaultCellStyle = dataGridViewCellStyle4;
            this.dtg_Account.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dtg_Account.GridColor = System.Drawing.Color.LightGray;
            resources.ApplyResources(this.dtg_Account, "dtg_Account");
            this.dtg_Account.MultiSelect = false;
            this.dtg_Account.Name = "dtg_Account";
            this.dtg_Account.RowHeadersVisible = false;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.WhiteSmoke;
            this.dtg_Account.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dtg_Account.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.WhiteSmoke;
            this.dtg_Account.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.DimGray;
            this.dtg_Account.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Blue;
            this.dtg_Account.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.WhiteSmoke;
            this.dtg_Account.RowTemplate.Height = 20;
            this.dtg_Account.RowTemplate.ReadOnly = true;
            this.dtg_Account.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtg_Account.DoubleClick += new System.EventHandler(this.dtg_Account_DoubleClick);
            this.dtg_Account.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dtg_Account_KeyDown);
            // 
            // rbOrigine2
            // 
            resources.ApplyResources(this.rbOrigine2, "rbOrigine2");
            this.rbOrigine2.Name = "rbOrigine2";
            this.rbOrigine2.UseVisualStyleBackColor = true;
            // 
            // rbOrigine1
            // 
            resources.ApplyResources(this.rbOrigine1, "rbOrigine1");
            this.rbOrigine1.Checked = true;
            this.rbOrigine1.Name = "rbOrigine1";
            this.rbOrigine1.TabStop = true;
            this.rbOrigine1.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Name = "label1";
            // 
            // lblNouv
            // 
            this.lblNouv.BackColor = System.Drawing.Color.Silver;
            this.lblNouv.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblNouv, "lblNouv");
            this.lblNouv.ForeColor = System.Drawing.Color.Black;
            this.lblNouv.Name = "lblNouv";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Name = "label6";
            // 
            // lblPreced
            // 
            this.lblPreced.BackColor = System.Drawing.Color.White;
            this.lblPreced.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblPreced.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblPreced, "lblPreced");
            this.lblPreced.Name = "lblPreced";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Name = "label4";
            // 
            // lblBudget
            // 
            this.lblBudget.BackColor = System.Drawing.Color.White;
            this.lblBudget.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblBudget.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblBudget, "lblBudget");
            this.lblBudget.Name = "lblBudget";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Name = "label2";
            // 
            // Help01
            // 
            resources.ApplyResources(this.Help01, "Help01");
            this.Help01.FlatAppearance.BorderSize = 0;
            this.Help01.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.Help01.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.Help01.ForeColor = System.Drawing.Color.Black;
            this.Help01.Name = "Help01";
            this.Help01.TabStop = false;
            this.Help01.UseVisualStyleBackColor = true;
            this.Help01.MouseHover += new System.EventHandler(this.Help01_MouseHover);
            // 
            // lblTotal
            // 
            this.lblTotal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTotal.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.lblTotal, "lblTotal");
            this.lblTotal.Name = "lblTotal";
            // 
            // lblLib
            // 
            this.lblLib.BackColor = System.Drawing.Color.Transparent;
            this.lblLib.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblLib, "lblLib");
            this.lblLib.Name = "lblLib";
            // 
            // txtMont
            // 
            resources.ApplyResources(this.txtMont, "txtMont");
            this.txtMont.Name = "txtMont";
            this.txtMont.TabStop = false;
            this.txtMont.TextChanged += new System.EventHandler(this.txtMont_TextChanged);
            this.txtMont.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMont_KeyDown);
            this.txtMont.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMont_KeyPress);
            // 
            // txtComment
            // 
            resources.ApplyResources(this.txtComment, "txtComment");
            this.txtComment.Name = "txtComment";
            this.txtComment.TabStop = false;
            this.txtComment.TextChanged += new System.EventHandler(this.txtComment_TextChanged);
            this.txtComment.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtComment_KeyDown);
            this.txtComment.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtComment_KeyPress);
            // 
            // txtRef
            // 
            resources.ApplyResources(this.txtRef, "txtRef");
            this.txtRef.Name = "txtRef";
            this.txtRef.TabStop = false;
            this.txtRef.TextChanged += new System.EventHandler(this.txtRef_TextChanged);
            this.txtRef.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtRef_KeyDown);
            this.txtRef.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtStage03_Ref_KeyPress);
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.ForeColor = System.Drawing.Color.Black;
            this.label22.Name = "label22";
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.ForeColor = System.Drawing.Color.Black;
            this.label21.Name = "label21";
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.ForeColor = System.Drawing.Color.Black;
            this.label20.Name = "label20";
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.ForeColor = System.Drawing.Color.Black;
            this.label17.Name = "label17";
            // 
            // txtDate
            // 
            resources.ApplyResources(this.txtDate, "txtDate");
            this.txtDate.Name = "txtDate";
            this.txtDate.TextChanged += new System.EventHandler(this.txtDate_TextChanged);
            this.txtDate.Validated += new System.EventHandler(this.txtDate_Validated);
            this.txtDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDate_KeyDown);
            this.txtDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDate_KeyPress);
            // 
            // lblDate
            // 
            resources.ApplyResources(this.lblDate, "lblDate");
            this.lblDate.ForeColor = System.Drawing.Color.Black;
            this.lblDate.Name = "lblDate";
            // 
            // grbSelect
            // 
            this.grbSelect.Controls.Add(this.lblDocName);
            this.grbSelect.Controls.Add(this.lblDocument);
            this.grbSelect.Controls.Add(this.lblDocCurrent);
            resources.ApplyResources(this.grbSelect, "grbSelect");
            this.grbSelect.Name = "grbSelect";
            this.grbSelect.TabStop = false;
            // 
            // lblDocName
            // 
            this.lblDocName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDocName.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblDocName, "lblDocName");
            this.lblDocName.Name = "lblDocName";
            // 
            // lblDocument
            // 
            resources.ApplyResources(this.lblDocument, "lblDocument");
            this.lblDocument.ForeColor = System.Drawing.Color.Black;
            this.lblDocument.Name = "lblDocument";
            // 
            // lblDocCurrent
            // 
            resources.ApplyResources(this.lblDocCurrent, "lblDocCurrent");
            this.lblDocCurrent.BackColor = System.Drawing.Color.White;
            this.lblDocCurrent.ForeColor = System.Drawing.Color.Black;
            this.lblDocCurrent.Name = "lblDocCurrent";
            // 
            // errorMain
            // 
            this.errorMain.ContainerControl = this;
            // 
            // tstEntriesInternes
            // 
            this.tstEntriesInternes.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tstEntries_Internes_Preview,
            this.toolStripSeparator2,
            this.tstEntries_Internes_Save,
            this.tstEntries_Internes_New,
            this.toolStripSeparator1,
            this.tstEntries_Internes_Open,
            this.tstEntries_Internes_Delete,
            this.tstEntries_Internes_List,
            this.tslInternesStatut});
            resources.ApplyResources(this.tstEntriesInternes, "tstEntriesInternes");
            this.tstEntriesInternes.Name = "tstEntriesInternes";
            // 
            // tstEntries_Internes_Preview
            // 
            this.tstEntries_Internes_Preview.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tstEntries_Internes_Preview, "tstEntries_Internes_Preview");
            this.tstEntries_Internes_Preview.Name = "tstEntries_Internes_Preview";
            this.tstEntries_Internes_Preview.Click += new System.EventHandler(this.tstEntries_Internes_Preview_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // tstEntries_Internes_Save
            // 
            this.tstEntries_Internes_Save.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tstEntries_Internes_Save, "tstEntries_Internes_Save");
            this.tstEntries_Internes_Save.Name = "tstEntries_Internes_Save";
            this.tstEntries_Internes_Save.Click += new System.EventHandler(this.tstEntries_Internes_Save_Click);
            // 
            // tstEntries_Internes_New
            // 
            this.tstEntries_Internes_New.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tstEntries_Internes_New, "tstEntries_Internes_New");
            this.tstEntries_Internes_New.Name = "tstEntries_Internes_New";
            this.tstEntries_Internes_New.Click += new System.EventHandler(this.tstEntries_Internes_New_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // tstEntries_Internes_Open
            // 
            this.tstEntries_Internes_Open.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tstEntries_Internes_Open, "tstEntries_Internes_Open");
            this.tstEntries_Internes_Open.Name = "tstEntries_Internes_Open";
            // 
            // tstEntries_Internes_Delete
            // 
            this.tstEntries_Internes_Delete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tstEntries_Internes_Delete, "tstEntries_Internes_Delete");
            this.tstEntries_Internes_Delete.Name = "tstEntries_Internes_Delete";
            // 
            // tstEntries_Internes_List
            // 
            this.tstEntries_Internes_List.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tstEntries_Internes_List, "tstEntries_Internes_List");
            this.tstEntries_Internes_List.Name = "tstEntries_Internes_List";
            this.tstEntries_Internes_List.Click += new System.EventHandler(this.tstEntries_Internes_List_Click);
            // 
            // tslInternesStatut
            // 
            resources.ApplyResources(this.tslInternesStatut, "tslInternesStatut");
            this.tslInternesStatut.ForeColor = System.Drawing.Color.Red;
            this.tslInternesStatut.Name = "tslInternesStatut";
            // 
            // frmBudgetsModifTutelle
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.spcJournalSaisies);
            this.Controls.Add(this.tstEntriesInternes);
            this.KeyPreview = true;
            this.Name = "frmBudgetsModifTutelle";
            this.Shown += new System.EventHandler(this.frmBudgetsModif_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmBudgetsModif_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmBudgetsModif_KeyDown);
            this.spcJournalSaisies.Panel2.ResumeLayout(false);
            this.spcJournalSaisies.ResumeLayout(false);
            this.pnlJournalSaisies.ResumeLayout(false);
            this.pnlStage1.ResumeLayout(false);
            this.pnlStage1.PerformLayout();
            this.grbListModif.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtg_ListModif)).EndInit();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtg_List)).EndInit();
            this.grbDocument.ResumeLayout(false);
            this.grbDocument.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_Account)).EndInit();
            this.grbSelect.ResumeLayout(false);
            this.grbSelect.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorMain)).EndInit();
            this.tstEntriesInternes.ResumeLayout(false);
            this.tstEntriesInternes.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ErrorProvider errorMain;
        private System.Windows.Forms.ToolStrip tstEntriesInternes;
        private System.Windows.Forms.ToolStripButton tstEntries_Internes_New;
        private System.Windows.Forms.ToolStripButton tstEntries_Internes_List;
        private System.Windows.Forms.ToolStripButton tstEntries_Internes_Save;
        private System.Windows.Forms.ToolStripButton tstEntries_Internes_Preview;
        private System.Windows.Forms.ToolStripButton tstEntries_Internes_Delete;
        private System.Windows.Forms.SplitContainer spcJournalSaisies;
        private System.Windows.Forms.Panel pnlJournalSaisies;
        private System.Windows.Forms.ToolStripButton tstEntries_Internes_Open;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripLabel tslInternesStatut;
        private System.Windows.Forms.Panel pnlStage1;
        private System.Windows.Forms.Panel pnlCmdStage1;
        private System.Windows.Forms.GroupBox grbDocument;
        private System.Windows.Forms.TextBox txtMont;
        private System.Windows.Forms.TextBox txtComment;
        private System.Windows.Forms.TextBox txtRef;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox txtDate;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.GroupBox grbSelect;
        private System.Windows.Forms.Label lblDocName;
        private System.Windows.Forms.Label lblDocument;
        private System.Windows.Forms.Label lblDocCurrent;
        private System.Windows.Forms.Label lblLib;
        private System.Windows.Forms.Label lblTotal;
        private System.Windows.Forms.Button Help01;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label lblNouv;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblPreced;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblBudget;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DataGridView dtg_List;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.GroupBox grbListModif;
        private System.Windows.Forms.DataGridView dtg_ListModif;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton rbOrigine2;
        private System.Windows.Forms.RadioButton rbOrigine1;
        private System.Windows.Forms.DataGridView dtg_Account;
        private System.Windows.Forms.Label lblNumero;
    }
}
