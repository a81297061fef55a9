namespace MILELIN
{
    partial class frmFirstRepris
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFirstRepris));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle24 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle25 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle26 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle27 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle28 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle29 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle30 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle31 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle32 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle33 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle34 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle35 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tstReprises = new System.Windows.Forms.ToolStrip();
            this.tsbReprises_Print = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbReprises_Save = new System.Windows.Forms.ToolStripButton();
            this.tabBudget = new System.Windows.Forms.TabControl();
            this.tabBudget_Page01 = new System.Windows.Forms.TabPage();
            this.Container_RO_01 = new System.Windows.Forms.SplitContainer();
            this.butRO_Help = new System.Windows.Forms.Button();
            this.lblRO_Num = new System.Windows.Forms.Label();
            this.grbBudgetRO = new System.Windows.Forms.GroupBox();
            this.txtROBudM1 = new System.Windows.Forms.TextBox();
            this.txtROBudM2 = new System.Windows.Forms.TextBox();
            this.lblROBudM2 = new System.Windows.Forms.Label();
            this.lblROBudM1 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.grbCompteRO = new System.Windows.Forms.GroupBox();
            this.txtROCptM1 = new System.Windows.Forms.TextBox();
            this.txtROCptM2 = new System.Windows.Forms.TextBox();
            this.lblROCptM2 = new System.Windows.Forms.Label();
            this.lblROCptM1 = new System.Windows.Forms.Label();
            this.lblRO_Lib = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.lblBudgetRO_CP00 = new System.Windows.Forms.Label();
            this.Container_RO_02 = new System.Windows.Forms.SplitContainer();
            this.dtg_ReOrd = new System.Windows.Forms.DataGridView();
            this.ROITEID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ROEDIT = new System.Windows.Forms.DataGridViewImageColumn();
            this.ROITENUM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ROITENAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ROCPTM2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ROCPTM1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ROBUDM2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ROBUDM1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblTot_ReOrd_CptM2 = new System.Windows.Forms.Label();
            this.lblTot_ReOrd_BudM1 = new System.Windows.Forms.Label();
            this.lblTot_ReOrd_CptM1 = new System.Windows.Forms.Label();
            this.lblTot_ReOrd_BudM2 = new System.Windows.Forms.Label();
            this.tabBudget_Page02 = new System.Windows.Forms.TabPage();
            this.Container_RE_01 = new System.Windows.Forms.SplitContainer();
            this.butRE_Help = new System.Windows.Forms.Button();
            this.lblRE_Num = new System.Windows.Forms.Label();
            this.grbBudgetRE = new System.Windows.Forms.GroupBox();
            this.txtREBudM1 = new System.Windows.Forms.TextBox();
            this.txtREBudM2 = new System.Windows.Forms.TextBox();
            this.lblREBudM2 = new System.Windows.Forms.Label();
            this.lblREBudM1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.grbCompteRE = new System.Windows.Forms.GroupBox();
            this.txtRECptM1 = new System.Windows.Forms.TextBox();
            this.txtRECptM2 = new System.Windows.Forms.TextBox();
            this.lblRECptM2 = new System.Windows.Forms.Label();
            this.lblRECptM1 = new System.Windows.Forms.Label();
            this.lblRE_Lib = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.Container_RE_02 = new System.Windows.Forms.SplitContainer();
            this.dtg_ReExt = new System.Windows.Forms.DataGridView();
            this.REITEID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.REEDIT = new System.Windows.Forms.DataGridViewImageColumn();
            this.REITENUM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.REITENAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RECPTM2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RECPTM1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.REBUDM2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.REBUDM1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblTot_ReExt_CptM2 = new System.Windows.Forms.Label();
            this.lblTot_ReExt_BudM1 = new System.Windows.Forms.Label();
            this.lblTot_ReExt_CptM1 = new System.Windows.Forms.Label();
            this.lblTot_ReExt_BudM2 = new System.Windows.Forms.Label();
            this.tabBudget_Page03 = new System.Windows.Forms.TabPage();
            this.Container_DO1_01 = new System.Windows.Forms.SplitContainer();
            this.butDO1_Help = new System.Windows.Forms.Button();
            this.lblDO1_Num = new System.Windows.Forms.Label();
            this.grbBudgetDO1 = new System.Windows.Forms.GroupBox();
            this.txtDO1BudM1 = new System.Windows.Forms.TextBox();
            this.txtDO1BudM2 = new System.Windows.Forms.TextBox();
            this.lblDO1BudM2 = new System.Windows.Forms.Label();
            this.lblDO1BudM1 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.grbCompteDO1 = new System.Windows.Forms.GroupBox();
            this.txtDO1CptM1 = new System.Windows.Forms.TextBox();
            this.txtDO1CptM2 = new System.Windows.Forms.TextBox();
            this.lblDO1CptM2 = new System.Windows.Forms.Label();
            this.lblDO1CptM1 = new System.Windows.Forms.Label();
            this.lblDO1_Lib = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.Container_DO1_02 = new System.Windows.Forms.SplitContainer();
            this.dtg_DeOrd1 = new System.Windows.Forms.DataGridView();
            this.DO1ITEID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DO1EDIT = new System.Windows.Forms.DataGridViewImageColumn();
            this.DO1ITENUM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DO1ITENAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DO1CPTM2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DO1CPTM1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DO1BUDM2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DO1BUDM1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblTot_DeOrd1_CptM2 = new System.Windows.Forms.Label();
            this.lblTot_DeOrd1_BudM1 = new System.Windows.Forms.Label();
            this.lblTot_DeOrd1_CptM1 = new System.Windows.Forms.Label();
            this.lblTot_DeOrd1_BudM2 = new System.Windows.Forms.Label();
            this.tabBudget_Page04 = new System.Windows.Forms.TabPage();
            this.Container_DO2_01 = new System.Windows.Forms.SplitContainer();
            this.butDO2_Help = new System.Windows.Forms.Button();
            this.lblDO2_Num = new System.Windows.Forms.Label();
            this.grbBudgetDO2 = new System.Windows.Forms.GroupBox();
            this.txtDO2BudM1 = new System.Windows.Forms.TextBox();
            this.txtDO2BudM2 = new System.Windows.Forms.TextBox();
            this.lblDO2BudM2 = new System.Windows.Forms.Label();
            this.lblDO2BudM1 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.grbCompteDO2 = new System.Windows.Forms.GroupBox();
            this.txtDO2CptM1 = new System.Windows.Forms.TextBox();
            this.txtDO2CptM2 = new System.Windows.Forms.TextBox();
            this.lblDO2CptM2 = new System.Windows.Forms.Label();
            this.lblDO2CptM1 = new System.Windows.Forms.Label();
            this.lblDO2_Lib = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.Container_DO2_02 = new System.Windows.Forms.SplitContainer();
            this.dtg_DeOrd2 = new System.Windows.Forms.DataGridView();
            this.DO2ITEID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DO2EDIT = new System.Windows.Forms.DataGridViewImageColumn();
            this.DO2ITENUM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DO2ITENAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DO2CPTM2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DO2CPTM1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DO2BUDM2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DO2BUDM1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblTot_DeOrd2_CptM2 = new System.Windows.Forms.Label();
            this.lblTot_DeOrd2_BudM1 = new System.Windows.Forms.Label();
            this.lblTot_DeOrd2_CptM1 = new System.Windows.Forms.Label();
            this.lblTot_DeOrd2_BudM2 = new System.Windows.Forms.Label();
            this.tabBudget_Page05 = new System.Windows.Forms.TabPage();
            this.Container_DE_01 = new System.Windows.Forms.SplitContainer();
            this.butDE_Help = new System.Windows.Forms.Button();
            this.lblDE_Num = new System.Windows.Forms.Label();
            this.grbBudgetDE = new System.Windows.Forms.GroupBox();
            this.txtDEBudM1 = new System.Windows.Forms.TextBox();
            this.txtDEBudM2 = new System.Windows.Forms.TextBox();
            this.lblDEBudM2 = new System.Windows.Forms.Label();
            this.lblDEBudM1 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.grbCompteDE = new System.Windows.Forms.GroupBox();
            this.txtDECptM1 = new System.Windows.Forms.TextBox();
            this.txtDECptM2 = new System.Windows.Forms.TextBox();
            this.lblDECptM2 = new System.Windows.Forms.Label();
            this.lblDECptM1 = new System.Windows.Forms.Label();
            this.lblDE_Lib = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.Container_DE_02 = new System.Windows.Forms.SplitContainer();
            this.dtg_DeExt = new System.Windows.Forms.DataGridView();
            this.DEITEID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DEEDIT = new System.Windows.Forms.DataGridViewImageColumn();
            this.DEITENUM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DEITENAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DECPTM2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DECPTM1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DEBUDM2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DEBUDM1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblTot_DeExt_CptM2 = new System.Windows.Forms.Label();
            this.lblTot_DeExt_BudM1 = new System.Windows.Forms.Label();
            this.lblTot_DeExt_CptM1 = new System.Windows.Forms.Label();
            this.lblTot_DeExt_BudM2 = new System.Windows.Forms.Label();
            this.lblSoldeCptM2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblTotDepensesCptM2 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.lblTotRecettesCptM2 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.grbTotBudgetM1 = new System.Windows.Forms.GroupBox();
            this.lblTotRecettesBudM1 = new System.Windows.Forms.Label();
            this.lblSoldeBudM1 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.lblTotDepensesBudM1 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.grbTotCompteM1 = new System.Windows.Forms.GroupBox();
            this.lblTotRecettesCptM1 = new System.Windows.Forms.Label();
            this.lblSoldeCptM1 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.lblTotDepensesCptM1 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.grbTotBudgetM2 = new System.Windows.Forms.GroupBox();
            this.lblTotRecettesBudM2 = new System.Windows.Forms.Label();
            this.lblSoldeBudM2 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lblTotDepensesBudM2 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.grbTotCompteM2 = new System.Windows.Forms.GroupBox();
            this.errorBudgets = new System.Windows.Forms.ErrorProvider(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tsbReprises_Work = new System.Windows.Forms.ToolStripButton();
            this.tstReprises.SuspendLayout();
            this.tabBudget.SuspendLayout();
            this.tabBudget_Page01.SuspendLayout();
            this.Container_RO_01.Panel1.SuspendLayout();
            this.Container_RO_01.Panel2.SuspendLayout();
            this.Container_RO_01.SuspendLayout();
            this.grbBudgetRO.SuspendLayout();
            this.grbCompteRO.SuspendLayout();
            this.Container_RO_02.Panel1.SuspendLayout();
            this.Container_RO_02.Panel2.SuspendLayout();
            this.Container_RO_02.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_ReOrd)).BeginInit();
            this.tabBudget_Page02.SuspendLayout();
            this.Container_RE_01.Panel1.SuspendLayout();
            this.Container_RE_01.Panel2.SuspendLayout();
            this.Container_RE_01.SuspendLayout();
            this.grbBudgetRE.SuspendLayout();
            this.grbCompteRE.SuspendLayout();
            this.Container_RE_02.Panel1.SuspendLayout();
            this.Container_RE_02.Panel2.SuspendLayout();
            this.Container_RE_02.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_ReExt)).BeginInit();
            this.tabBudget_Page03.SuspendLayout();
            this.Container_DO1_01.Panel1.SuspendLayout();
            this.Container_DO1_01.Panel2.SuspendLayout();
            this.Container_DO1_01.SuspendLayout();
            this.grbBudgetDO1.SuspendLayout();
            this.grbCompteDO1.SuspendLayout();
            this.Container_DO1_02.Panel1.SuspendLayout();
            this.Container_DO1_02.Panel2.SuspendLayout();
            this.Container_DO1_02.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_DeOrd1)).BeginInit();
            this.tabBudget_Page04.SuspendLayout();
            this.Container_DO2_01.Panel1.SuspendLayout();
            this.Container_DO2_01.Panel2.SuspendLayout();
            this.Container_DO2_01.SuspendLayout();
            this.grbBudgetDO2.SuspendLayout();
            this.grbCompteDO2.SuspendLayout();
            this.Container_DO2_02.Panel1.SuspendLayout();
            this.Container_DO2_02.Panel2.SuspendLayout();
            this.Container_DO2_02.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_DeOrd2)).BeginInit();
            this.tabBudget_Page05.SuspendLayout();
            this.Container_DE_01.Panel1.SuspendLayout();
            this.Container_DE_01.Panel2.SuspendLayout();
            this.Container_DE_01.SuspendLayout();
            this.grbBudgetDE.SuspendLayout();
            this.grbCompteDE.SuspendLayout();
            this.Container_DE_02.Panel1.SuspendLayout();
            this.Container_DE_02.Panel2.SuspendLayout();
            this.Container_DE_02.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_DeExt)).BeginInit();
            this.panel1.SuspendLayout();
            this.grbTotBudgetM1.SuspendLayout();
            this.grbTotCompteM1.SuspendLayout();
            this.grbTotBudgetM2.SuspendLayout();
            this.grbTotCompteM2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorBudgets)).BeginInit();
            this.SuspendLayout();
            // 
            // tstReprises
            // 
            this.tstReprises.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbReprises_Print,
            this.toolStripSeparator1,
            this.tsbReprises_Save,
            this.tsbReprises_Work});
            resources.ApplyResources(this.tstReprises, "tstReprises");
            this.tstReprises.Name = "tstReprises";
            // 
            // tsbReprises_Print
            // 
            this.tsbReprises_Print.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbReprises_Print, "tsbReprises_Print");
            this.tsbReprises_Print.Name = "tsbReprises_Print";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // tsbReprises_Save
            // 
            this.tsbReprises_Save.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbReprises_Save, "tsbReprises_Save");
            this.tsbReprises_Save.Name = "tsbReprises_Save";
            this.tsbReprises_Save.Click += new System.EventHandler(this.tsbReprises_Save_Click);
            // 
            // tabBudget
            // 
            this.tabBudget.Controls.Add(this.tabBudget_Page01);
            this.tabBudget.Controls.Add(this.tabBudget_Page02);
            this.tabBudget.Controls.Add(this.tabBudget_Page03);
            this.tabBudget.Controls.Add(this.tabBudget_Page04);
            this.tabBudget.Controls.Add(this.tabBudget_Page05);
            resources.ApplyResources(this.tabBudget, "tabBudget");
            this.tabBudget.Name = "tabBudget";
            this.tabBudget.SelectedIndex = 0;
            this.tabBudget.TabStop = false;
            // 
            // tabBudget_Page01
            // 
            this.tabBudget_Page01.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabBudget_Page01.Controls.Add(this.Container_RO_01);
            resources.ApplyResources(this.tabBudget_Page01, "tabBudget_Page01");
            this.tabBudget_Page01.Name = "tabBudget_Page01";
            // 
            // Container_RO_01
            // 
            resources.ApplyResources(this.Container_RO_01, "Container_RO_01");
            this.Container_RO_01.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.Container_RO_01.Name = "Container_RO_01";
            // 
            // Container_RO_01.Panel1
            // 
            this.Container_RO_01.Panel1.Controls.Add(this.butRO_Help);
            this.Container_RO_01.Panel1.Controls.Add(this.lblRO_Num);
            this.Container_RO_01.Panel1.Controls.Add(this.grbBudgetRO);
            this.Container_RO_01.Panel1.Controls.Add(this.label19);
            this.Container_RO_01.Panel1.Controls.Add(this.grbCompteRO);
            this.Container_RO_01.Panel1.Controls.Add(this.lblRO_Lib);
            this.Container_RO_01.Panel1.Controls.Add(this.label22);
            this.Container_RO_01.Panel1.Controls.Add(this.lblBudgetRO_CP00);
            // 
            // Container_RO_01.Panel2
            // 
            this.Container_RO_01.Panel2.Controls.Add(this.Container_RO_02);
            this.Container_RO_01.TabStop = false;
            // 
            // butRO_Help
            // 
            this.butRO_Help.FlatAppearance.BorderSize = 0;
            this.butRO_Help.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.butRO_Help.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.butRO_Help, "butRO_Help");
            this.butRO_Help.ForeColor = System.Drawing.Color.Black;
            this.butRO_Help.Name = "butRO_Help";
            this.butRO_Help.TabStop = false;
            this.butRO_Help.UseVisualStyleBackColor = true;
            // 
            // lblRO_Num
            // 
            resources.ApplyResources(this.lblRO_Num, "lblRO_Num");
            this.lblRO_Num.Name = "lblRO_Num";
            // 
            // grbBudgetRO
            // 
            this.grbBudgetRO.Controls.Add(this.txtROBudM1);
            this.grbBudgetRO.Controls.Add(this.txtROBudM2);
            this.grbBudgetRO.Controls.Add(this.lblROBudM2);
            this.grbBudgetRO.Controls.Add(this.lblROBudM1);
            resources.ApplyResources(this.grbBudgetRO, "grbBudgetRO");
            this.grbBudgetRO.Name = "grbBudgetRO";
            this.grbBudgetRO.TabStop = false;
            // 
            // txtROBudM1
            // 
            resources.ApplyResources(this.txtROBudM1, "txtROBudM1");
            this.txtROBudM1.Name = "txtROBudM1";
            this.txtROBudM1.TextChanged += new System.EventHandler(this.txtROCptM2_TextChanged);
            this.txtROBudM1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtROBudM1_KeyDown);
            this.txtROBudM1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtROCptM2_KeyPress);
            // 
            // txtROBudM2
            // 
            resources.ApplyResources(this.txtROBudM2, "txtROBudM2");
            this.txtROBudM2.Name = "txtROBudM2";
            this.txtROBudM2.TextChanged += new System.EventHandler(this.txtROCptM2_TextChanged);
            this.txtROBudM2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtROBudM2_KeyDown);
            this.txtROBudM2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtROCptM2_KeyPress);
            // 
            // lblROBudM2
            // 
            resources.ApplyResources(this.lblROBudM2, "lblROBudM2");
            this.lblROBudM2.Name = "lblROBudM2";
            // 
            // lblROBudM1
            // 
            resources.ApplyResources(this.lblROBudM1, "lblROBudM1");
            this.lblROBudM1.Name = "lblROBudM1";
            // 
            // label19
            // 
            this.label19.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // grbCompteRO
            // 
            this.grbCompteRO.Controls.Add(this.txtROCptM1);
            this.grbCompteRO.Controls.Add(this.txtROCptM2);
            this.grbCompteRO.Controls.Add(this.lblROCptM2);
            this.grbCompteRO.Controls.Add(this.lblROCptM1);
            resources.ApplyResources(this.grbCompteRO, "grbCompteRO");
            this.grbCompteRO.Name = "grbCompteRO";
            this.grbCompteRO.TabStop = false;
            // 
            // txtROCptM1
            // 
            resources.ApplyResources(this.txtROCptM1, "txtROCptM1");
            this.txtROCptM1.Name = "txtROCptM1";
            this.txtROCptM1.TextChanged += new System.EventHandler(this.txtROCptM2_TextChanged);
            this.txtROCptM1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtROCptM1_KeyDown);
            this.txtROCptM1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtROCptM2_KeyPress);
            // 
            // txtROCptM2
            // 
            resources.ApplyResources(this.txtROCptM2, "txtROCptM2");
            this.txtROCptM2.Name = "txtROCptM2";
            this.txtROCptM2.TextChanged += new System.EventHandler(this.txtROCptM2_TextChanged);
            this.txtROCptM2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtROCptM2_KeyDown);
            this.txtROCptM2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtROCptM2_KeyPress);
            // 
            // lblROCptM2
            // 
            resources.ApplyResources(this.lblROCptM2, "lblROCptM2");
            this.lblROCptM2.Name = "lblROCptM2";
            // 
            // lblROCptM1
            // 
            resources.ApplyResources(this.lblROCptM1, "lblROCptM1");
            this.lblROCptM1.Name = "lblROCptM1";
            // 
            // lblRO_Lib
            // 
            this.lblRO_Lib.BackColor = System.Drawing.Color.Transparent;
            this.lblRO_Lib.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblRO_Lib, "lblRO_Lib");
            this.lblRO_Lib.Name = "lblRO_Lib";
            // 
            // label22
            // 
            this.label22.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            // 
            // lblBudgetRO_CP00
            // 
            resources.ApplyResources(this.lblBudgetRO_CP00, "lblBudgetRO_CP00");
            this.lblBudgetRO_CP00.Name = "lblBudgetRO_CP00";
            // 
            // Container_RO_02
            // 
            resources.ApplyResources(this.Container_RO_02, "Container_RO_02");
            this.Container_RO_02.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.Container_RO_02.Name = "Container_RO_02";
            // 
            // Container_RO_02.Panel1
            // 
            this.Container_RO_02.Panel1.Controls.Add(this.dtg_ReOrd);
            // 
            // Container_RO_02.Panel2
            // 
            this.Container_RO_02.Panel2.Controls.Add(this.lblTot_ReOrd_CptM2);
            this.Container_RO_02.Panel2.Controls.Add(this.lblTot_ReOrd_BudM1);
            this.Container_RO_02.Panel2.Controls.Add(this.lblTot_ReOrd_CptM1);
            this.Container_RO_02.Panel2.Controls.Add(this.lblTot_ReOrd_BudM2);
            this.Container_RO_02.TabStop = false;
            // 
            // dtg_ReOrd
            // 
            this.dtg_ReOrd.AllowUserToAddRows = false;
            this.dtg_ReOrd.AllowUserToResizeColumns = false;
            this.dtg_ReOrd.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.RoyalBlue;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dtg_ReOrd.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dtg_ReOrd.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dtg_ReOrd.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ROITEID,
            this.ROEDIT,
            this.ROITENUM,
            this.ROITENAME,
            this.ROCPTM2,
            this.ROCPTM1,
            this.ROBUDM2,
            this.ROBUDM1});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Blue;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Blue;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dtg_ReOrd.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.dtg_ReOrd, "dtg_ReOrd");
            this.dtg_ReOrd.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dtg_ReOrd.MultiSelect = false;
            this.dtg_ReOrd.Name = "dtg_ReOrd";
            this.dtg_ReOrd.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dtg_ReOrd.RowHeadersVisible = false;
            this.dtg_ReOrd.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dtg_ReOrd.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dtg_ReOrd_CellClick);
            // 
            // ROITEID
            // 
            resources.ApplyResources(this.ROITEID, "ROITEID");
            this.ROITEID.Name = "ROITEID";
            this.ROITEID.ReadOnly = true;
            // 
            // ROEDIT
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.NullValue = null;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            this.ROEDIT.DefaultCellStyle = dataGridViewCellStyle3;
            resources.ApplyResources(this.ROEDIT, "ROEDIT");
            this.ROEDIT.Image = ((System.Drawing.Image)(resources.GetObject("ROEDIT.Image")));
            this.ROEDIT.Name = "ROEDIT";
            // 
            // ROITENUM
            // 
            resources.ApplyResources(this.ROITENUM, "ROITENUM");
            this.ROITENUM.Name = "ROITENUM";
            this.ROITENUM.ReadOnly = true;
            // 
            // ROITENAME
            // 
            resources.ApplyResources(this.ROITENAME, "ROITENAME");
            this.ROITENAME.Name = "ROITENAME";
            this.ROITENAME.ReadOnly = true;
            // 
            // ROCPTM2
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.ROCPTM2.DefaultCellStyle = dataGridViewCellStyle4;
            resources.ApplyResources(this.ROCPTM2, "ROCPTM2");
            this.ROCPTM2.Name = "ROCPTM2";
            this.ROCPTM2.ReadOnly = true;
            // 
            // ROCPTM1
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.ROCPTM1.DefaultCellStyle = dataGridViewCellStyle5;
            resources.ApplyResources(this.ROCPTM1, "ROCPTM1");
            this.ROCPTM1.Name = "ROCPTM1";
            this.ROCPTM1.ReadOnly = true;
            // 
            // ROBUDM2
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.ROBUDM2.DefaultCellStyle = dataGridViewCellStyle6;
            resources.ApplyResources(this.ROBUDM2, "ROBUDM2");
            this.ROBUDM2.Name = "ROBUDM2";
            this.ROBUDM2.ReadOnly = true;
            // 
            // ROBUDM1
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.ROBUDM1.DefaultCellStyle = dataGridViewCellStyle7;
            resources.ApplyResources(this.ROBUDM1, "ROBUDM1");
            this.ROBUDM1.Name = "ROBUDM1";
            this.ROBUDM1.ReadOnly = true;
            // 
            // lblTot_ReOrd_CptM2
            // 
            resources.ApplyResources(this.lblTot_ReOrd_CptM2, "lblTot_ReOrd_CptM2");
            this.lblTot_ReOrd_CptM2.Name = "lblTot_ReOrd_CptM2";
            // 
            // lblTot_ReOrd_BudM1
            // 
            resources.ApplyResources(this.lblTot_ReOrd_BudM1, "lblTot_ReOrd_BudM1");
            this.lblTot_ReOrd_BudM1.Name = "lblTot_ReOrd_BudM1";
            // 
            // lblTot_ReOrd_CptM1
            // 
            resources.ApplyResources(this.lblTot_ReOrd_CptM1, "lblTot_ReOrd_CptM1");
            this.lblTot_ReOrd_CptM1.Name = "lblTot_ReOrd_CptM1";
            // 
            // lblTot_ReOrd_BudM2
            // 
            resources.ApplyResources(this.lblTot_ReOrd_BudM2, "lblTot_ReOrd_BudM2");
            this.lblTot_ReOrd_BudM2.Name = "lblTot_ReOrd_BudM2";
            // 
            // tabBudget_Page02
            // 
            this.tabBudget_Page02.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabBudget_Page02.Controls.Add(this.Container_RE_01);
            resources.ApplyResources(this.tabBudget_Page02, "tabBudget_Page02");
            this.tabBudget_Page02.Name = "tabBudget_Page02";
            // 
            // Container_RE_01
            // 
            resources.ApplyResources(this.Container_RE_01, "Container_RE_01");
            this.Container_RE_01.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.Container_RE_01.Name = "Container_RE_01";
            // 
            // Container_RE_01.Panel1
            // 
            this.Container_RE_01.Panel1.Controls.Add(this.butRE_Help);
            this.Container_RE_01.Panel1.Controls.Add(this.lblRE_Num);
            this.Container_RE_01.Panel1.Controls.Add(this.grbBudgetRE);
            this.Container_RE_01.Panel1.Controls.Add(this.label4);
            this.Container_RE_01.Panel1.Controls.Add(this.grbCompteRE);
            this.Container_RE_01.Panel1.Controls.Add(this.lblRE_Lib);
            this.Container_RE_01.Panel1.Controls.Add(this.label8);
            // 
            // Container_RE_01.Panel2
            // 
            this.Container_RE_01.Panel2.Controls.Add(this.Container_RE_02);
            this.Container_RE_01.TabStop = false;
            // 
            // butRE_Help
            // 
            this.butRE_Help.FlatAppearance.BorderSize = 0;
            this.butRE_Help.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.butRE_Help.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.butRE_Help, "butRE_Help");
            this.butRE_Help.ForeColor = System.Drawing.Color.Black;
            this.butRE_Help.Name = "butRE_Help";
            this.butRE_Help.TabStop = false;
            this.butRE_Help.UseVisualStyleBackColor = true;
            // 
            // lblRE_Num
            // 
            resources.ApplyResources(this.lblRE_Num, "lblRE_Num");
            this.lblRE_Num.Name = "lblRE_Num";
            // 
            // grbBudgetRE
            // 
            this.grbBudgetRE.Controls.Add(this.txtREBudM1);
            this.grbBudgetRE.Controls.Add(this.txtREBudM2);
            this.grbBudgetRE.Controls.Add(this.lblREBudM2);
            this.grbBudgetRE.Controls.Add(this.lblREBudM1);
            resources.ApplyResources(this.grbBudgetRE, "grbBudgetRE");
            this.grbBudgetRE.Name = "grbBudgetRE";
            this.grbBudgetRE.TabStop = false;
            // 
            // txtREBudM1
            // 
            resources.ApplyResources(this.txtREBudM1, "txtREBudM1");
            this.txtREBudM1.Name = "txtREBudM1";
            this.txtREBudM1.TextChanged += new System.EventHandler(this.txtROCptM2_TextChanged);
            this.txtREBudM1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtREBudM1_KeyDown);
            this.txtREBudM1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtROCptM2_KeyPress);
            // 
            // txtREBudM2
            // 
            resources.ApplyResources(this.txtREBudM2, "txtREBudM2");
            this.txtREBudM2.Name = "txtREBudM2";
            this.txtREBudM2.TextChanged += new System.EventHandler(this.txtROCptM2_TextChanged);
            this.txtREBudM2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtREBudM2_KeyDown);
            this.txtREBudM2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtROCptM2_KeyPress);
            // 
            // lblREBudM2
            // 
            resources.ApplyResources(this.lblREBudM2, "lblREBudM2");
            this.lblREBudM2.Name = "lblREBudM2";
            // 
            // lblREBudM1
            // 
            resources.ApplyResources(this.lblREBudM1, "lblREBudM1");
            this.lblREBudM1.Name = "lblREBudM1";
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // grbCompteRE
            // 
            this.grbCompteRE.Controls.Add(this.txtRECptM1);
            this.grbCompteRE.Controls.Add(this.txtRECptM2);
            this.grbCompteRE.Controls.Add(this.lblRECptM2);
            this.grbCompteRE.Controls.Add(this.lblRECptM1);
            resources.ApplyResources(this.grbCompteRE, "grbCompteRE");
            this.grbCompteRE.Name = "grbCompteRE";
            this.grbCompteRE.TabStop = false;
            // 
            // txtRECptM1
            // 
            resources.ApplyResources(this.txtRECptM1, "txtRECptM1");
            this.txtRECptM1.Name = "txtRECptM1";
            this.txtRECptM1.TextChanged += new System.EventHandler(this.txtROCptM2_TextChanged);
            this.txtRECptM1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtRECptM1_KeyDown);
            this.txtRECptM1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtROCptM2_KeyPress);
            // 
            // txtRECptM2
            // 
            resources.ApplyResources(this.txtRECptM2, "txtRECptM2");
            this.txtRECptM2.Name = "txtRECptM2";
            this.txtRECptM2.TextChanged += new System.EventHandler(this.txtROCptM2_TextChanged);
            this.txtRECptM2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtRECptM2_KeyDown);
            this.txtRECptM2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtROCptM2_KeyPress);
            // 
            // lblRECptM2
            // 
            resources.ApplyResources(this.lblRECptM2, "lblRECptM2");
            this.lblRECptM2.Name = "lblRECptM2";
            // 
            // lblRECptM1
            // 
            resources.ApplyResources(this.lblRECptM1, "lblRECptM1");
            this.lblRECptM1.Name = "lblRECptM1";
            // 
            // lblRE_Lib
            // 
            this.lblRE_Lib.BackColor = System.Drawing.Color.Transparent;
            this.lblRE_Lib.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblRE_Lib, "lblRE_Lib");
            this.lblRE_Lib.Name = "lblRE_Lib";
            // 
            // label8
            // 
            this.label8.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // Container_RE_02
            // 
            resources.ApplyResources(this.Container_RE_02, "Container_RE_02");
            this.Container_RE_02.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.Container_RE_02.Name = "Container_RE_02";
            // 
            // Container_RE_02.Panel1
            // 
            this.Container_RE_02.Panel1.BackColor = System.Drawing.Color.Transparent;
            this.Container_RE_02.Panel1.Controls.Add(this.dtg_ReExt);
            // 
            // Container_RE_02.Panel2
            // 
            this.Container_RE_02.Panel2.Controls.Add(this.lblTot_ReExt_CptM2);
            this.Container_RE_02.Panel2.Controls.Add(this.lblTot_ReExt_BudM1);
            this.Container_RE_02.Panel2.Controls.Add(this.lblTot_ReExt_CptM1);
            this.Container_RE_02.Panel2.Controls.Add(this.lblTot_ReExt_BudM2);
            this.Container_RE_02.TabStop = false;
            // 
            // dtg_ReExt
            // 
            this.dtg_ReExt.AllowUserToAddRows = false;
            this.dtg_ReExt.AllowUserToResizeColumns = false;
            this.dtg_ReExt.AllowUserToResizeRows = false;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.Color.RoyalBlue;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dtg_ReExt.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle8;
            this.dtg_ReExt.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dtg_ReExt.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.REITEID,
            this.REEDIT,
            this.REITENUM,
            this.REITENAME,
            this.RECPTM2,
            this.RECPTM1,
            this.REBUDM2,
            this.REBUDM1});
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle9.ForeColor = System.Drawing.Color.Blue;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.Color.Blue;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dtg_ReExt.DefaultCellStyle = dataGridViewCellStyle9;
            resources.ApplyResources(this.dtg_ReExt, "dtg_ReExt");
            this.dtg_ReExt.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dtg_ReExt.MultiSelect = false;
            this.dtg_ReExt.Name = "dtg_ReExt";
            this.dtg_ReExt.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dtg_ReExt.RowHeadersVisible = false;
            this.dtg_ReExt.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dtg_ReExt.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dtg_ReExt_CellClick);
            // 
            // REITEID
            // 
            resources.ApplyResources(this.REITEID, "REITEID");
            this.REITEID.Name = "REITEID";
            this.REITEID.ReadOnly = true;
            // 
            // REEDIT
            // 
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle10.NullValue = null;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.Color.Black;
            this.REEDIT.DefaultCellStyle = dataGridViewCellStyle10;
            resources.ApplyResources(this.REEDIT, "REEDIT");
            this.REEDIT.Image = ((System.Drawing.Image)(resources.GetObject("REEDIT.Image")));
            this.REEDIT.Name = "REEDIT";
            // 
            // REITENUM
            // 
            resources.ApplyResources(this.REITENUM, "REITENUM");
            this.REITENUM.Name = "REITENUM";
            this.REITENUM.ReadOnly = true;
            // 
            // REITENAME
            // 
            resources.ApplyResources(this.REITENAME, "REITENAME");
            this.REITENAME.Name = "REITENAME";
            this.REITENAME.ReadOnly = true;
            // 
            // RECPTM2
            // 
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.RECPTM2.DefaultCellStyle = dataGridViewCellStyle11;
            resources.ApplyResources(this.RECPTM2, "RECPTM2");
            this.RECPTM2.Name = "RECPTM2";
            this.RECPTM2.ReadOnly = true;
            // 
            // RECPTM1
            // 
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.RECPTM1.DefaultCellStyle = dataGridViewCellStyle12;
            resources.ApplyResources(this.RECPTM1, "RECPTM1");
            this.RECPTM1.Name = "RECPTM1";
            this.RECPTM1.ReadOnly = true;
            // 
            // REBUDM2
            // 
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.REBUDM2.DefaultCellStyle = dataGridViewCellStyle13;
            resources.ApplyResources(this.REBUDM2, "REBUDM2");
            this.REBUDM2.Name = "REBUDM2";
            this.REBUDM2.ReadOnly = true;
            // 
            // REBUDM1
            // 
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.REBUDM1.DefaultCellStyle = dataGridViewCellStyle14;
            resources.ApplyResources(this.REBUDM1, "REBUDM1");
            this.REBUDM1.Name = "REBUDM1";
            this.REBUDM1.ReadOnly = true;
            // 
            // lblTot_ReExt_CptM2
            // 
            resources.ApplyResources(this.lblTot_ReExt_CptM2, "lblTot_ReExt_CptM2");
            this.lblTot_ReExt_CptM2.Name = "lblTot_ReExt_CptM2";
            // 
            // lblTot_ReExt_BudM1
            // 
            resources.ApplyResources(this.lblTot_ReExt_BudM1, "lblTot_ReExt_BudM1");
            this.lblTot_ReExt_BudM1.Name = "lblTot_ReExt_BudM1";
            // 
            // lblTot_ReExt_CptM1
            // 
            resources.ApplyResources(this.lblTot_ReExt_CptM1, "lblTot_ReExt_CptM1");
            this.lblTot_ReExt_CptM1.Name = "lblTot_ReExt_CptM1";
            // 
            // lblTot_ReExt_BudM2
            // 
            resources.ApplyResources(this.lblTot_ReExt_BudM2, "lblTot_ReExt_BudM2");
            this.lblTot_ReExt_BudM2.Name = "lblTot_ReExt_BudM2";
            // 
            // tabBudget_Page03
            // 
            this.tabBudget_Page03.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabBudget_Page03.Controls.Add(this.Container_DO1_01);
            resources.ApplyResources(this.tabBudget_Page03, "tabBudget_Page03");
            this.tabBudget_Page03.Name = "tabBudget_Page03";
            // 
            // Container_DO1_01
            // 
            resources.ApplyResources(this.Container_DO1_01, "Container_DO1_01");
            this.Container_DO1_01.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.Container_DO1_01.Name = "Container_DO1_01";
            // 
            // Container_DO1_01.Panel1
            // 
            this.Container_DO1_01.Panel1.Controls.Add(this.butDO1_Help);
            this.Container_DO1_01.Panel1.Controls.Add(this.lblDO1_Num);
            this.Container_DO1_01.Panel1.Controls.Add(this.grbBudgetDO1);
            this.Container_DO1_01.Panel1.Controls.Add(this.label9);
            this.Container_DO1_01.Panel1.Controls.Add(this.grbCompteDO1);
            this.Container_DO1_01.Panel1.Controls.Add(this.lblDO1_Lib);
            this.Container_DO1_01.Panel1.Controls.Add(this.label29);
            // 
            // Container_DO1_01.Panel2
            // 
            this.Container_DO1_01.Panel2.Controls.Add(this.Container_DO1_02);
            this.Container_DO1_01.TabStop = false;
            // 
            // butDO1_Help
            // 
            this.butDO1_Help.FlatAppearance.BorderSize = 0;
            this.butDO1_Help.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.butDO1_Help.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.butDO1_Help, "butDO1_Help");
            this.butDO1_Help.ForeColor = System.Drawing.Color.Black;
            this.butDO1_Help.Name = "butDO1_Help";
            this.butDO1_Help.TabStop = false;
            this.butDO1_Help.UseVisualStyleBackColor = true;
            // 
            // lblDO1_Num
            // 
            resources.ApplyResources(this.lblDO1_Num, "lblDO1_Num");
            this.lblDO1_Num.Name = "lblDO1_Num";
            // 
            // grbBudgetDO1
            // 
            this.grbBudgetDO1.Controls.Add(this.txtDO1BudM1);
            this.grbBudgetDO1.Controls.Add(this.txtDO1BudM2);
            this.grbBudgetDO1.Controls.Add(this.lblDO1BudM2);
            this.grbBudgetDO1.Controls.Add(this.lblDO1BudM1);
            resources.ApplyResources(this.grbBudgetDO1, "grbBudgetDO1");
            this.grbBudgetDO1.Name = "grbBudgetDO1";
            this.grbBudgetDO1.TabStop = false;
            // 
            // txtDO1BudM1
            // 
            resources.ApplyResources(this.txtDO1BudM1, "txtDO1BudM1");
            this.txtDO1BudM1.Name = "txtDO1BudM1";
            this.txtDO1BudM1.TextChanged += new System.EventHandler(this.txtROCptM2_TextChanged);
            this.txtDO1BudM1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDO1BudM1_KeyDown);
            this.txtDO1BudM1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtROCptM2_KeyPress);
            // 
            // txtDO1BudM2
            // 
            resources.ApplyResources(this.txtDO1BudM2, "txtDO1BudM2");
            this.txtDO1BudM2.Name = "txtDO1BudM2";
            this.txtDO1BudM2.TextChanged += new System.EventHandler(this.txtROCptM2_TextChanged);
            this.txtDO1BudM2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDO1BudM2_KeyDown);
            this.txtDO1BudM2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtROCptM2_KeyPress);
            // 
            // lblDO1BudM2
            // 
            resources.ApplyResources(this.lblDO1BudM2, "lblDO1BudM2");
            this.lblDO1BudM2.Name = "lblDO1BudM2";
            // 
            // lblDO1BudM1
            // 
            resources.ApplyResources(this.lblDO1BudM1, "lblDO1BudM1");
            this.lblDO1BudM1.Name = "lblDO1BudM1";
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // grbCompteDO1
            // 
            this.grbCompteDO1.Controls.Add(this.txtDO1CptM1);
            this.grbCompteDO1.Controls.Add(this.txtDO1CptM2);
            this.grbCompteDO1.Controls.Add(this.lblDO1CptM2);
            this.grbCompteDO1.Controls.Add(this.lblDO1CptM1);
            resources.ApplyResources(this.grbCompteDO1, "grbCompteDO1");
            this.grbCompteDO1.Name = "grbCompteDO1";
            this.grbCompteDO1.TabStop = false;
            // 
            // txtDO1CptM1
            // 
            resources.ApplyResources(this.txtDO1CptM1, "txtDO1CptM1");
            this.txtDO1CptM1.Name = "txtDO1CptM1";
            this.txtDO1CptM1.TextChanged += new System.EventHandler(this.txtROCptM2_TextChanged);
            this.txtDO1CptM1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDO1CptM1_KeyDown);
            this.txtDO1CptM1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtROCptM2_KeyPress);
            // 
            // txtDO1CptM2
            // 
            resources.ApplyResources(this.txtDO1CptM2, "txtDO1CptM2");
            this.txtDO1CptM2.Name = "txtDO1CptM2";
            this.txtDO1CptM2.TextChanged += new System.EventHandler(this.txtROCptM2_TextChanged);
            this.txtDO1CptM2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDO1CptM2_KeyDown);
            this.txtDO1CptM2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtROCptM2_KeyPress);
            // 
            // lblDO1CptM2
            // 
            resources.ApplyResources(this.lblDO1CptM2, "lblDO1CptM2");
            this.lblDO1CptM2.Name = "lblDO1CptM2";
            // 
            // lblDO1CptM1
            // 
            resources.ApplyResources(this.lblDO1CptM1, "lblDO1CptM1");
            this.lblDO1CptM1.Name = "lblDO1CptM1";
            // 
            // lblDO1_Lib
            // 
            this.lblDO1_Lib.BackColor = System.Drawing.Color.Transparent;
            this.lblDO1_Lib.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblDO1_Lib, "lblDO1_Lib");
            this.lblDO1_Lib.Name = "lblDO1_Lib";
            // 
            // label29
            // 
            this.label29.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.label29, "label29");
            this.label29.Name = "label29";
            // 
            // Container_DO1_02
            // 
            resources.ApplyResources(this.Container_DO1_02, "Container_DO1_02");
            this.Container_DO1_02.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.Container_DO1_02.Name = "Container_DO1_02";
            // 
            // Container_DO1_02.Panel1
            // 
            this.Container_DO1_02.Panel1.BackColor = System.Drawing.Color.Transparent;
            this.Container_DO1_02.Panel1.Controls.Add(this.dtg_DeOrd1);
            // 
            // Container_DO1_02.Panel2
            // 
            this.Container_DO1_02.Panel2.Controls.Add(this.lblTot_DeOrd1_CptM2);
            this.Container_DO1_02.Panel2.Controls.Add(this.lblTot_DeOrd1_BudM1);
            this.Container_DO1_02.Panel2.Controls.Add(this.lblTot_DeOrd1_CptM1);
            this.Container_DO1_02.Panel2.Controls.Add(this.lblTot_DeOrd1_BudM2);
            this.Container_DO1_02.TabStop = false;
            // 
            // dtg_DeOrd1
            // 
            this.dtg_DeOrd1.AllowUserToAddRows = false;
            this.dtg_DeOrd1.AllowUserToResizeColumns = false;
            this.dtg_DeOrd1.AllowUserToResizeRows = false;
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle15.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle15.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle15.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle15.SelectionForeColor = System.Drawing.Color.RoyalBlue;
            dataGridViewCellStyle15.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dtg_DeOrd1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle15;
            this.dtg_DeOrd1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dtg_DeOrd1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DO1ITEID,
            this.DO1EDIT,
            this.DO1ITENUM,
            this.DO1ITENAME,
            this.DO1CPTM2,
            this.DO1CPTM1,
            this.DO1BUDM2,
            this.DO1BUDM1});
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle16.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle16.ForeColor = System.Drawing.Color.Blue;
            dataGridViewCellStyle16.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle16.SelectionForeColor = System.Drawing.Color.Blue;
            dataGridViewCellStyle16.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dtg_DeOrd1.DefaultCellStyle = dataGridViewCellStyle16;
            resources.ApplyResources(this.dtg_DeOrd1, "dtg_DeOrd1");
            this.dtg_DeOrd1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dtg_DeOrd1.MultiSelect = false;
            this.dtg_DeOrd1.Name = "dtg_DeOrd1";
            this.dtg_DeOrd1.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dtg_DeOrd1.RowHeadersVisible = false;
            this.dtg_DeOrd1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dtg_DeOrd1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dtg_DeOrd1_CellClick);
            // 
            // DO1ITEID
            // 
            resources.ApplyResources(this.DO1ITEID, "DO1ITEID");
            this.DO1ITEID.Name = "DO1ITEID";
            this.DO1ITEID.ReadOnly = true;
            // 
            // DO1EDIT
            // 
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle17.NullValue = null;
            dataGridViewCellStyle17.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle17.SelectionForeColor = System.Drawing.Color.Black;
            this.DO1EDIT.DefaultCellStyle = dataGridViewCellStyle17;
            resources.ApplyResources(this.DO1EDIT, "DO1EDIT");
            this.DO1EDIT.Image = ((System.Drawing.Image)(resources.GetObject("DO1EDIT.Image")));
            this.DO1EDIT.Name = "DO1EDIT";
            // 
            // DO1ITENUM
            // 
            resources.ApplyResources(this.DO1ITENUM, "DO1ITENUM");
            this.DO1ITENUM.Name = "DO1ITENUM";
            this.DO1ITENUM.ReadOnly = true;
            // 
            // DO1ITENAME
            // 
            resources.ApplyResources(this.DO1ITENAME, "DO1ITENAME");
            this.DO1ITENAME.Name = "DO1ITENAME";
            this.DO1ITENAME.ReadOnly = true;
            // 
            // DO1CPTM2
            // 
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.DO1CPTM2.DefaultCellStyle = dataGridViewCellStyle18;
            resources.ApplyResources(this.DO1CPTM2, "DO1CPTM2");
            this.DO1CPTM2.Name = "DO1CPTM2";
            this.DO1CPTM2.ReadOnly = true;
            // 
            // DO1CPTM1
            // 
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.DO1CPTM1.DefaultCellStyle = dataGridViewCellStyle19;
            resources.ApplyResources(this.DO1CPTM1, "DO1CPTM1");
            this.DO1CPTM1.Name = "DO1CPTM1";
            this.DO1CPTM1.ReadOnly = true;
            // 
            // DO1BUDM2
            // 
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.DO1BUDM2.DefaultCellStyle = dataGridViewCellStyle20;
            resources.ApplyResources(this.DO1BUDM2, "DO1BUDM2");
            this.DO1BUDM2.Name = "DO1BUDM2";
            this.DO1BUDM2.ReadOnly = true;
            // 
            // DO1BUDM1
            // 
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.DO1BUDM1.DefaultCellStyle = dataGridViewCellStyle21;
            resources.ApplyResources(this.DO1BUDM1, "DO1BUDM1");
            this.DO1BUDM1.Name = "DO1BUDM1";
            this.DO1BUDM1.ReadOnly = true;
            // 
            // lblTot_DeOrd1_CptM2
            // 
            resources.ApplyResources(this.lblTot_DeOrd1_CptM2, "lblTot_DeOrd1_CptM2");
            this.lblTot_DeOrd1_CptM2.Name = "lblTot_DeOrd1_CptM2";
            // 
            // lblTot_DeOrd1_BudM1
            // 
            resources.ApplyResources(this.lblTot_DeOrd1_BudM1, "lblTot_DeOrd1_BudM1");
            this.lblTot_DeOrd1_BudM1.Name = "lblTot_DeOrd1_BudM1";
            // 
            // lblTot_DeOrd1_CptM1
            // 
            resources.ApplyResources(this.lblTot_DeOrd1_CptM1, "lblTot_DeOrd1_CptM1");
            this.lblTot_DeOrd1_CptM1.Name = "lblTot_DeOrd1_CptM1";
            // 
            // lblTot_DeOrd1_BudM2
            // 
            resources.ApplyResources(this.lblTot_DeOrd1_BudM2, "lblTot_DeOrd1_BudM2");
            this.lblTot_DeOrd1_BudM2.Name = "lblTot_DeOrd1_BudM2";
            // 
            // tabBudget_Page04
            // 
            this.tabBudget_Page04.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabBudget_Page04.Controls.Add(this.Container_DO2_01);
            resources.ApplyResources(this.tabBudget_Page04, "tabBudget_Page04");
            this.tabBudget_Page04.Name = "tabBudget_Page04";
            // 
            // Container_DO2_01
            // 
            resources.ApplyResources(this.Container_DO2_01, "Container_DO2_01");
            this.Container_DO2_01.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.Container_DO2_01.Name = "Container_DO2_01";
            // 
            // Container_DO2_01.Panel1
            // 
            this.Container_DO2_01.Panel1.Controls.Add(this.butDO2_Help);
            this.Container_DO2_01.Panel1.Controls.Add(this.lblDO2_Num);
            this.Container_DO2_01.Panel1.Controls.Add(this.grbBudgetDO2);
            this.Container_DO2_01.Panel1.Controls.Add(this.label15);
            this.Container_DO2_01.Panel1.Controls.Add(this.grbCompteDO2);
            this.Container_DO2_01.Panel1.Controls.Add(this.lblDO2_Lib);
            this.Container_DO2_01.Panel1.Controls.Add(this.label35);
            // 
            // Container_DO2_01.Panel2
            // 
            this.Container_DO2_01.Panel2.Controls.Add(this.Container_DO2_02);
            this.Container_DO2_01.TabStop = false;
            // 
            // butDO2_Help
            // 
            this.butDO2_Help.FlatAppearance.BorderSize = 0;
            this.butDO2_Help.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.butDO2_Help.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.butDO2_Help, "butDO2_Help");
            this.butDO2_Help.ForeColor = System.Drawing.Color.Black;
            this.butDO2_Help.Name = "butDO2_Help";
            this.butDO2_Help.TabStop = false;
            this.butDO2_Help.UseVisualStyleBackColor = true;
            // 
            // lblDO2_Num
            // 
            resources.ApplyResources(this.lblDO2_Num, "lblDO2_Num");
            this.lblDO2_Num.Name = "lblDO2_Num";
            // 
            // grbBudgetDO2
            // 
            this.grbBudgetDO2.Controls.Add(this.txtDO2BudM1);
            this.grbBudgetDO2.Controls.Add(this.txtDO2BudM2);
            this.grbBudgetDO2.Controls.Add(this.lblDO2BudM2);
            this.grbBudgetDO2.Controls.Add(this.lblDO2BudM1);
            resources.ApplyResources(this.grbBudgetDO2, "grbBudgetDO2");
            this.grbBudgetDO2.Name = "grbBudgetDO2";
            this.grbBudgetDO2.TabStop = false;
            // 
            // txtDO2BudM1
            // 
            resources.ApplyResources(this.txtDO2BudM1, "txtDO2BudM1");
            this.txtDO2BudM1.Name = "txtDO2BudM1";
            this.txtDO2BudM1.TextChanged += new System.EventHandler(this.txtROCptM2_TextChanged);
            this.txtDO2BudM1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDO2BudM1_KeyDown);
            this.txtDO2BudM1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtROCptM2_KeyPress);
            // 
            // txtDO2BudM2
            // 
            resources.ApplyResources(this.txtDO2BudM2, "txtDO2BudM2");
            this.txtDO2BudM2.Name = "txtDO2BudM2";
            this.txtDO2BudM2.TextChanged += new System.EventHandler(this.txtROCptM2_TextChanged);
            this.txtDO2BudM2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDO2BudM2_KeyDown);
            this.txtDO2BudM2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtROCptM2_KeyPress);
            // 
            // lblDO2BudM2
            // 
            resources.ApplyResources(this.lblDO2BudM2, "lblDO2BudM2");
            this.lblDO2BudM2.Name = "lblDO2BudM2";
            // 
            // lblDO2BudM1
            // 
            resources.ApplyResources(this.lblDO2BudM1, "lblDO2BudM1");
            this.lblDO2BudM1.Name = "lblDO2BudM1";
            // 
            // label15
            // 
            this.label15.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // grbCompteDO2
            // 
            this.grbCompteDO2.Controls.Add(this.txtDO2CptM1);
            this.grbCompteDO2.Controls.Add(this.txtDO2CptM2);
            this.grbCompteDO2.Controls.Add(this.lblDO2CptM2);
            this.grbCompteDO2.Controls.Add(this.lblDO2CptM1);
            resources.ApplyResources(this.grbCompteDO2, "grbCompteDO2");
            this.grbCompteDO2.Name = "grbCompteDO2";
            this.grbCompteDO2.TabStop = false;
            // 
            // txtDO2CptM1
            // 
            resources.ApplyResources(this.txtDO2CptM1, "txtDO2CptM1");
            this.txtDO2CptM1.Name = "txtDO2CptM1";
            this.txtDO2CptM1.TextChanged += new System.EventHandler(this.txtROCptM2_TextChanged);
            this.txtDO2CptM1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDO2CptM1_KeyDown);
            this.txtDO2CptM1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtROCptM2_KeyPress);
            // 
            // txtDO2CptM2
            // 
            resources.ApplyResources(this.txtDO2CptM2, "txtDO2CptM2");
            this.txtDO2CptM2.Name = "txtDO2CptM2";
            this.txtDO2CptM2.TextChanged += new System.EventHandler(this.txtROCptM2_TextChanged);
            this.txtDO2CptM2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDO2CptM2_KeyDown);
            this.txtDO2CptM2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtROCptM2_KeyPress);
            // 
            // lblDO2CptM2
            // 
            resources.ApplyResources(this.lblDO2CptM2, "lblDO2CptM2");
            this.lblDO2CptM2.Name = "lblDO2CptM2";
            // 
            // lblDO2CptM1
            // 
            resources.ApplyResources(this.lblDO2CptM1, "lblDO2CptM1");
            this.lblDO2CptM1.Name = "lblDO2CptM1";
            // 
            // lblDO2_Lib
            // 
            this.lblDO2_Lib.BackColor = System.Drawing.Color.Transparent;
            this.lblDO2_Lib.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblDO2_Lib, "lblDO2_Lib");
            this.lblDO2_Lib.Name = "lblDO2_Lib";
            // 
            // label35
            // 
            this.label35.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.label35, "label35");
            this.label35.Name = "label35";
            // 
            // Container_DO2_02
            // 
            resources.ApplyResources(this.Container_DO2_02, "Container_DO2_02");
            this.Container_DO2_02.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.Container_DO2_02.Name = "Container_DO2_02";
            // 
            // Container_DO2_02.Panel1
            // 
            this.Container_DO2_02.Panel1.BackColor = System.Drawing.Color.Transparent;
            this.Container_DO2_02.Panel1.Controls.Add(this.dtg_DeOrd2);
            // 
            // Container_DO2_02.Panel2
            // 
            this.Container_DO2_02.Panel2.Controls.Add(this.lblTot_DeOrd2_CptM2);
            this.Container_DO2_02.Panel2.Controls.Add(this.lblTot_DeOrd2_BudM1);
            this.Container_DO2_02.Panel2.Controls.Add(this.lblTot_DeOrd2_CptM1);
            this.Container_DO2_02.Panel2.Controls.Add(this.lblTot_DeOrd2_BudM2);
            this.Container_DO2_02.TabStop = false;
            // 
            // dtg_DeOrd2
            // 
            this.dtg_DeOrd2.AllowUserToAddRows = false;
            this.dtg_DeOrd2.AllowUserToResizeColumns = false;
            this.dtg_DeOrd2.AllowUserToResizeRows = false;
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle22.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle22.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle22.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle22.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle22.SelectionForeColor = System.Drawing.Color.RoyalBlue;
            dataGridViewCellStyle22.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dtg_DeOrd2.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle22;
            this.dtg_DeOrd2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dtg_DeOrd2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DO2ITEID,
            this.DO2EDIT,
            this.DO2ITENUM,
            this.DO2ITENAME,
            this.DO2CPTM2,
            this.DO2CPTM1,
            this.DO2BUDM2,
            this.DO2BUDM1});
            dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle23.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle23.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle23.ForeColor = System.Drawing.Color.Blue;
            dataGridViewCellStyle23.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle23.SelectionForeColor = System.Drawing.Color.Blue;
            dataGridViewCellStyle23.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dtg_DeOrd2.DefaultCellStyle = dataGridViewCellStyle23;
            resources.ApplyResources(this.dtg_DeOrd2, "dtg_DeOrd2");
            this.dtg_DeOrd2.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dtg_DeOrd2.MultiSelect = false;
            this.dtg_DeOrd2.Name = "dtg_DeOrd2";
            this.dtg_DeOrd2.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dtg_DeOrd2.RowHeadersVisible = false;
            this.dtg_DeOrd2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dtg_DeOrd2.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dtg_DeOrd2_CellClick);
            // 
            // DO2ITEID
            // 
            resources.ApplyResources(this.DO2ITEID, "DO2ITEID");
            this.DO2ITEID.Name = "DO2ITEID";
            this.DO2ITEID.ReadOnly = true;
            // 
            // DO2EDIT
            // 
            dataGridViewCellStyle24.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle24.NullValue = null;
            dataGridViewCellStyle24.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle24.SelectionForeColor = System.Drawing.Color.Black;
            this.DO2EDIT.DefaultCellStyle = dataGridViewCellStyle24;
            resources.ApplyResources(this.DO2EDIT, "DO2EDIT");
            this.DO2EDIT.Image = ((System.Drawing.Image)(resources.GetObject("DO2EDIT.Image")));
            this.DO2EDIT.Name = "DO2EDIT";
            // 
            // DO2ITENUM
            // 
            resources.ApplyResources(this.DO2ITENUM, "DO2ITENUM");
            this.DO2ITENUM.Name = "DO2ITENUM";
            this.DO2ITENUM.ReadOnly = true;
            // 
            // DO2ITENAME
            // 
            resources.ApplyResources(this.DO2ITENAME, "DO2ITENAME");
            this.DO2ITENAME.Name = "DO2ITENAME";
            this.DO2ITENAME.ReadOnly = true;
            // 
            // DO2CPTM2
            // 
            dataGridViewCellStyle25.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.DO2CPTM2.DefaultCellStyle = dataGridViewCellStyle25;
            resources.ApplyResources(this.DO2CPTM2, "DO2CPTM2");
            this.DO2CPTM2.Name = "DO2CPTM2";
            this.DO2CPTM2.ReadOnly = true;
            // 
            // DO2CPTM1
            // 
            dataGridViewCellStyle26.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.DO2CPTM1.DefaultCellStyle = dataGridViewCellStyle26;
            resources.ApplyResources(this.DO2CPTM1, "DO2CPTM1");
            this.DO2CPTM1.Name = "DO2CPTM1";
            this.DO2CPTM1.ReadOnly = true;
            // 
            // DO2BUDM2
            // 
            dataGridViewCellStyle27.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.DO2BUDM2.DefaultCellStyle = dataGridViewCellStyle27;
            resources.ApplyResources(this.DO2BUDM2, "DO2BUDM2");
            this.DO2BUDM2.Name = "DO2BUDM2";
            this.DO2BUDM2.ReadOnly = true;
            // 
            // DO2BUDM1
            // 
            dataGridViewCellStyle28.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.DO2BUDM1.DefaultCellStyle = dataGridViewCellStyle28;
            resources.ApplyResources(this.DO2BUDM1, "DO2BUDM1");
            this.DO2BUDM1.Name = "DO2BUDM1";
            this.DO2BUDM1.ReadOnly = true;
            // 
            // lblTot_DeOrd2_CptM2
            // 
            resources.ApplyResources(this.lblTot_DeOrd2_CptM2, "lblTot_DeOrd2_CptM2");
            this.lblTot_DeOrd2_CptM2.Name = "lblTot_DeOrd2_CptM2";
            // 
            // lblTot_DeOrd2_BudM1
            // 
            resources.ApplyResources(this.lblTot_DeOrd2_BudM1, "lblTot_DeOrd2_BudM1");
            this.lblTot_DeOrd2_BudM1.Name = "lblTot_DeOrd2_BudM1";
            // 
            // lblTot_DeOrd2_CptM1
            // 
            resources.ApplyResources(this.lblTot_DeOrd2_CptM1, "lblTot_DeOrd2_CptM1");
            this.lblTot_DeOrd2_CptM1.Name = "lblTot_DeOrd2_CptM1";
            // 
            // lblTot_DeOrd2_BudM2
            // 
            resources.ApplyResources(this.lblTot_DeOrd2_BudM2, "lblTot_DeOrd2_BudM2");
            this.lblTot_DeOrd2_BudM2.Name = "lblTot_DeOrd2_BudM2";
            // 
            // tabBudget_Page05
            // 
            this.tabBudget_Page05.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabBudget_Page05.Controls.Add(this.Container_DE_01);
            resources.ApplyResources(this.tabBudget_Page05, "tabBudget_Page05");
            this.tabBudget_Page05.Name = "tabBudget_Page05";
            // 
            // Container_DE_01
            // 
            resources.ApplyResources(this.Container_DE_01, "Container_DE_01");
            this.Container_DE_01.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.Container_DE_01.Name = "Container_DE_01";
            // 
            // Container_DE_01.Panel1
            // 
            this.Container_DE_01.Panel1.Controls.Add(this.butDE_Help);
            this.Container_DE_01.Panel1.Controls.Add(this.lblDE_Num);
            this.Container_DE_01.Panel1.Controls.Add(this.grbBudgetDE);
            this.Container_DE_01.Panel1.Controls.Add(this.label25);
            this.Container_DE_01.Panel1.Controls.Add(this.grbCompteDE);
            this.Container_DE_01.Panel1.Controls.Add(this.lblDE_Lib);
            this.Container_DE_01.Panel1.Controls.Add(this.label41);
            this.Container_DE_01.Panel1.Controls.Add(this.label42);
            // 
            // Container_DE_01.Panel2
            // 
            this.Container_DE_01.Panel2.Controls.Add(this.Container_DE_02);
            this.Container_DE_01.TabStop = false;
            // 
            // butDE_Help
            // 
            this.butDE_Help.FlatAppearance.BorderSize = 0;
            this.butDE_Help.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.butDE_Help.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.butDE_Help, "butDE_Help");
            this.butDE_Help.ForeColor = System.Drawing.Color.Black;
            this.butDE_Help.Name = "butDE_Help";
            this.butDE_Help.TabStop = false;
            this.butDE_Help.UseVisualStyleBackColor = true;
            // 
            // lblDE_Num
            // 
            resources.ApplyResources(this.lblDE_Num, "lblDE_Num");
            this.lblDE_Num.Name = "lblDE_Num";
            // 
            // grbBudgetDE
            // 
            this.grbBudgetDE.Controls.Add(this.txtDEBudM1);
            this.grbBudgetDE.Controls.Add(this.txtDEBudM2);
            this.grbBudgetDE.Controls.Add(this.lblDEBudM2);
            this.grbBudgetDE.Controls.Add(this.lblDEBudM1);
            resources.ApplyResources(this.grbBudgetDE, "grbBudgetDE");
            this.grbBudgetDE.Name = "grbBudgetDE";
            this.grbBudgetDE.TabStop = false;
            // 
            // txtDEBudM1
            // 
            resources.ApplyResources(this.txtDEBudM1, "txtDEBudM1");
            this.txtDEBudM1.Name = "txtDEBudM1";
            this.txtDEBudM1.TextChanged += new System.EventHandler(this.txtROCptM2_TextChanged);
            this.txtDEBudM1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDEBudM1_KeyDown);
            this.txtDEBudM1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtROCptM2_KeyPress);
            // 
            // txtDEBudM2
            // 
            resources.ApplyResources(this.txtDEBudM2, "txtDEBudM2");
            this.txtDEBudM2.Name = "txtDEBudM2";
            this.txtDEBudM2.TextChanged += new System.EventHandler(this.txtROCptM2_TextChanged);
            this.txtDEBudM2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDEBudM2_KeyDown);
            this.txtDEBudM2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtROCptM2_KeyPress);
            // 
            // lblDEBudM2
            // 
            resources.ApplyResources(this.lblDEBudM2, "lblDEBudM2");
            this.lblDEBudM2.Name = "lblDEBudM2";
            // 
            // lblDEBudM1
            // 
            resources.ApplyResources(this.lblDEBudM1, "lblDEBudM1");
            this.lblDEBudM1.Name = "lblDEBudM1";
            // 
            // label25
            // 
            this.label25.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label25, "label25");
            this.label25.Name = "label25";
            // 
            // grbCompteDE
            // 
            this.grbCompteDE.Controls.Add(this.txtDECptM1);
            this.grbCompteDE.Controls.Add(this.txtDECptM2);
            this.grbCompteDE.Controls.Add(this.lblDECptM2);
            this.grbCompteDE.Controls.Add(this.lblDECptM1);
            resources.ApplyResources(this.grbCompteDE, "grbCompteDE");
            this.grbCompteDE.Name = "grbCompteDE";
            this.grbCompteDE.TabStop = false;
            // 
            // txtDECptM1
            // 
            resources.ApplyResources(this.txtDECptM1, "txtDECptM1");
            this.txtDECptM1.Name = "txtDECptM1";
            this.txtDECptM1.TextChanged += new System.EventHandler(this.txtROCptM2_TextChanged);
            this.txtDECptM1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDECptM1_KeyDown);
            this.txtDECptM1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtROCptM2_KeyPress);
            // 
            // txtDECptM2
            // 
            resources.ApplyResources(this.txtDECptM2, "txtDECptM2");
            this.txtDECptM2.Name = "txtDECptM2";
            this.txtDECptM2.TextChanged += new System.EventHandler(this.txtROCptM2_TextChanged);
            this.txtDECptM2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDECptM2_KeyDown);
            this.txtDECptM2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtROCptM2_KeyPress);
            // 
            // lblDECptM2
            // 
            resources.ApplyResources(this.lblDECptM2, "lblDECptM2");
            this.lblDECptM2.Name = "lblDECptM2";
            // 
            // lblDECptM1
            // 
            resources.ApplyResources(this.lblDECptM1, "lblDECptM1");
            this.lblDECptM1.Name = "lblDECptM1";
            // 
            // lblDE_Lib
            // 
            this.lblDE_Lib.BackColor = System.Drawing.Color.Transparent;
            this.lblDE_Lib.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblDE_Lib, "lblDE_Lib");
            this.lblDE_Lib.Name = "lblDE_Lib";
            // 
            // label41
            // 
            this.label41.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.label41, "label41");
            this.label41.Name = "label41";
            // 
            // label42
            // 
            resources.ApplyResources(this.label42, "label42");
            this.label42.Name = "label42";
            // 
            // Container_DE_02
            // 
            resources.ApplyResources(this.Container_DE_02, "Container_DE_02");
            this.Container_DE_02.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.Container_DE_02.Name = "Container_DE_02";
            // 
            // Container_DE_02.Panel1
            // 
            this.Container_DE_02.Panel1.Controls.Add(this.dtg_DeExt);
            // 
            // Container_DE_02.Panel2
            // 
            this.Container_DE_02.Panel2.Controls.Add(this.lblTot_DeExt_CptM2);
            this.Container_DE_02.Panel2.Controls.Add(this.lblTot_DeExt_BudM1);
            this.Container_DE_02.Panel2.Controls.Add(this.lblTot_DeExt_CptM1);
            this.Container_DE_02.Panel2.Controls.Add(this.lblTot_DeExt_BudM2);
            this.Container_DE_02.TabStop = false;
            // 
            // dtg_DeExt
            // 
            this.dtg_DeExt.AllowUserToAddRows = false;
            this.dtg_DeExt.AllowUserToResizeColumns = false;
            this.dtg_DeExt.AllowUserToResizeRows = false;
            dataGridViewCellStyle29.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle29.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle29.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle29.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle29.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle29.SelectionForeColor = System.Drawing.Color.RoyalBlue;
            dataGridViewCellStyle29.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dtg_DeExt.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle29;
            this.dtg_DeExt.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dtg_DeExt.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DEITEID,
            this.DEEDIT,
            this.DEITENUM,
            this.DEITENAME,
            this.DECPTM2,
            this.DECPTM1,
            this.DEBUDM2,
            this.DEBUDM1});
            dataGridViewCellStyle30.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle30.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle30.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle30.ForeColor = System.Drawing.Color.Blue;
            dataGridViewCellStyle30.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle30.SelectionForeColor = System.Drawing.Color.Blue;
            dataGridViewCellStyle30.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dtg_DeExt.DefaultCellStyle = dataGridViewCellStyle30;
            resources.ApplyResources(this.dtg_DeExt, "dtg_DeExt");
            this.dtg_DeExt.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dtg_DeExt.MultiSelect = false;
            this.dtg_DeExt.Name = "dtg_DeExt";
            this.dtg_DeExt.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dtg_DeExt.RowHeadersVisible = false;
            this.dtg_DeExt.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dtg_DeExt.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dtg_DeExt_CellClick);
            // 
            // DEITEID
            // 
            resources.ApplyResources(this.DEITEID, "DEITEID");
            this.DEITEID.Name = "DEITEID";
            this.DEITEID.ReadOnly = true;
            // 
            // DEEDIT
            // 
            dataGridViewCellStyle31.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle31.NullValue = null;
            dataGridViewCellStyle31.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle31.SelectionForeColor = System.Drawing.Color.Black;
            this.DEEDIT.DefaultCellStyle = dataGridViewCellStyle31;
            resources.ApplyResources(this.DEEDIT, "DEEDIT");
            this.DEEDIT.Image = ((System.Drawing.Image)(resources.GetObject("DEEDIT.Image")));
            this.DEEDIT.Name = "DEEDIT";
            // 
            // DEITENUM
            // 
            resources.ApplyResources(this.DEITENUM, "DEITENUM");
            this.DEITENUM.Name = "DEITENUM";
            this.DEITENUM.ReadOnly = true;
            // 
            // DEITENAME
            // 
            resources.ApplyResources(this.DEITENAME, "DEITENAME");
            this.DEITENAME.Name = "DEITENAME";
            this.DEITENAME.ReadOnly = true;
            // 
            // DECPTM2
            // 
            dataGridViewCellStyle32.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.DECPTM2.DefaultCellStyle = dataGridViewCellStyle32;
            resources.ApplyResources(this.DECPTM2, "DECPTM2");
            this.DECPTM2.Name = "DECPTM2";
            this.DECPTM2.ReadOnly = true;
            // 
            // DECPTM1
            // 
            dataGridViewCellStyle33.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.DECPTM1.DefaultCellStyle = dataGridViewCellStyle33;
            resources.ApplyResources(this.DECPTM1, "DECPTM1");
            this.DECPTM1.Name = "DECPTM1";
            this.DECPTM1.ReadOnly = true;
            // 
            // DEBUDM2
            // 
            dataGridViewCellStyle34.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.DEBUDM2.DefaultCellStyle = dataGridViewCellStyle34;
            resources.ApplyResources(this.DEBUDM2, "DEBUDM2");
            this.DEBUDM2.Name = "DEBUDM2";
            this.DEBUDM2.ReadOnly = true;
            // 
            // DEBUDM1
            // 
            dataGridViewCellStyle35.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.DEBUDM1.DefaultCellStyle = dataGridViewCellStyle35;
            resources.ApplyResources(this.DEBUDM1, "DEBUDM1");
            this.DEBUDM1.Name = "DEBUDM1";
            this.DEBUDM1.ReadOnly = true;
            // 
            // lblTot_DeExt_CptM2
            // 
            resources.ApplyResources(this.lblTot_DeExt_CptM2, "lblTot_DeExt_CptM2");
            this.lblTot_DeExt_CptM2.Name = "lblTot_DeExt_CptM2";
            // 
            // lblTot_DeExt_BudM1
            // 
            resources.ApplyResources(this.lblTot_DeExt_BudM1, "lblTot_DeExt_BudM1");
            this.lblTot_DeExt_BudM1.Name = "lblTot_DeExt_BudM1";
            // 
            // lblTot_DeExt_CptM1
            // 
            resources.ApplyResources(this.lblTot_DeExt_CptM1, "lblTot_DeExt_CptM1");
            this.lblTot_DeExt_CptM1.Name = "lblTot_DeExt_CptM1";
            // 
            // lblTot_DeExt_BudM2
            // 
            resources.ApplyResources(this.lblTot_DeExt_BudM2, "lblTot_DeExt_BudM2");
            this.lblTot_DeExt_BudM2.Name = "lblTot_DeExt_BudM2";
            // 
            // lblSoldeCptM2
            // 
            resources.ApplyResources(this.lblSoldeCptM2, "lblSoldeCptM2");
            this.lblSoldeCptM2.Name = "lblSoldeCptM2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // lblTotDepensesCptM2
            // 
            resources.ApplyResources(this.lblTotDepensesCptM2, "lblTotDepensesCptM2");
            this.lblTotDepensesCptM2.Name = "lblTotDepensesCptM2";
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // lblTotRecettesCptM2
            // 
            resources.ApplyResources(this.lblTotRecettesCptM2, "lblTotRecettesCptM2");
            this.lblTotRecettesCptM2.Name = "lblTotRecettesCptM2";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel1.Controls.Add(this.grbTotBudgetM1);
            this.panel1.Controls.Add(this.grbTotCompteM1);
            this.panel1.Controls.Add(this.grbTotBudgetM2);
            this.panel1.Controls.Add(this.grbTotCompteM2);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // grbTotBudgetM1
            // 
            this.grbTotBudgetM1.BackColor = System.Drawing.Color.Transparent;
            this.grbTotBudgetM1.Controls.Add(this.lblTotRecettesBudM1);
            this.grbTotBudgetM1.Controls.Add(this.lblSoldeBudM1);
            this.grbTotBudgetM1.Controls.Add(this.label20);
            this.grbTotBudgetM1.Controls.Add(this.label21);
            this.grbTotBudgetM1.Controls.Add(this.lblTotDepensesBudM1);
            this.grbTotBudgetM1.Controls.Add(this.label24);
            resources.ApplyResources(this.grbTotBudgetM1, "grbTotBudgetM1");
            this.grbTotBudgetM1.Name = "grbTotBudgetM1";
            this.grbTotBudgetM1.TabStop = false;
            // 
            // lblTotRecettesBudM1
            // 
            resources.ApplyResources(this.lblTotRecettesBudM1, "lblTotRecettesBudM1");
            this.lblTotRecettesBudM1.Name = "lblTotRecettesBudM1";
            // 
            // lblSoldeBudM1
            // 
            resources.ApplyResources(this.lblSoldeBudM1, "lblSoldeBudM1");
            this.lblSoldeBudM1.Name = "lblSoldeBudM1";
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // lblTotDepensesBudM1
            // 
            resources.ApplyResources(this.lblTotDepensesBudM1, "lblTotDepensesBudM1");
            this.lblTotDepensesBudM1.Name = "lblTotDepensesBudM1";
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            // 
            // grbTotCompteM1
            // 
            this.grbTotCompteM1.BackColor = System.Drawing.Color.Transparent;
            this.grbTotCompteM1.Controls.Add(this.lblTotRecettesCptM1);
            this.grbTotCompteM1.Controls.Add(this.lblSoldeCptM1);
            this.grbTotCompteM1.Controls.Add(this.label7);
            this.grbTotCompteM1.Controls.Add(this.label11);
            this.grbTotCompteM1.Controls.Add(this.lblTotDepensesCptM1);
            this.grbTotCompteM1.Controls.Add(this.label13);
            resources.ApplyResources(this.grbTotCompteM1, "grbTotCompteM1");
            this.grbTotCompteM1.Name = "grbTotCompteM1";
            this.grbTotCompteM1.TabStop = false;
            // 
            // lblTotRecettesCptM1
            // 
            resources.ApplyResources(this.lblTotRecettesCptM1, "lblTotRecettesCptM1");
            this.lblTotRecettesCptM1.Name = "lblTotRecettesCptM1";
            // 
            // lblSoldeCptM1
            // 
            resources.ApplyResources(this.lblSoldeCptM1, "lblSoldeCptM1");
            this.lblSoldeCptM1.Name = "lblSoldeCptM1";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // lblTotDepensesCptM1
            // 
            resources.ApplyResources(this.lblTotDepensesCptM1, "lblTotDepensesCptM1");
            this.lblTotDepensesCptM1.Name = "lblTotDepensesCptM1";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // grbTotBudgetM2
            // 
            this.grbTotBudgetM2.BackColor = System.Drawing.Color.Transparent;
            this.grbTotBudgetM2.Controls.Add(this.lblTotRecettesBudM2);
            this.grbTotBudgetM2.Controls.Add(this.lblSoldeBudM2);
            this.grbTotBudgetM2.Controls.Add(this.label5);
            this.grbTotBudgetM2.Controls.Add(this.label6);
            this.grbTotBudgetM2.Controls.Add(this.lblTotDepensesBudM2);
            this.grbTotBudgetM2.Controls.Add(this.label10);
            resources.ApplyResources(this.grbTotBudgetM2, "grbTotBudgetM2");
            this.grbTotBudgetM2.Name = "grbTotBudgetM2";
            this.grbTotBudgetM2.TabStop = false;
            // 
            // lblTotRecettesBudM2
            // 
            resources.ApplyResources(this.lblTotRecettesBudM2, "lblTotRecettesBudM2");
            this.lblTotRecettesBudM2.Name = "lblTotRecettesBudM2";
            // 
            // lblSoldeBudM2
            // 
            resources.ApplyResources(this.lblSoldeBudM2, "lblSoldeBudM2");
            this.lblSoldeBudM2.Name = "lblSoldeBudM2";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // lblTotDepensesBudM2
            // 
            resources.ApplyResources(this.lblTotDepensesBudM2, "lblTotDepensesBudM2");
            this.lblTotDepensesBudM2.Name = "lblTotDepensesBudM2";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // grbTotCompteM2
            // 
            this.grbTotCompteM2.BackColor = System.Drawing.Color.Transparent;
            this.grbTotCompteM2.Controls.Add(this.lblTotRecettesCptM2);
            this.grbTotCompteM2.Controls.Add(this.lblSoldeCptM2);
            this.grbTotCompteM2.Controls.Add(this.label17);
            this.grbTotCompteM2.Controls.Add(this.label3);
            this.grbTotCompteM2.Controls.Add(this.lblTotDepensesCptM2);
            this.grbTotCompteM2.Controls.Add(this.label16);
            resources.ApplyResources(this.grbTotCompteM2, "grbTotCompteM2");
            this.grbTotCompteM2.Name = "grbTotCompteM2";
            this.grbTotCompteM2.TabStop = false;
            // 
            // errorBudgets
            // 
            this.errorBudgets.ContainerControl = this;
            // 
            // tsbReprises_Work
            // 
            this.tsbReprises_Work.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbReprises_Work, "tsbReprises_Work");
            this.tsbReprises_Work.Name = "tsbReprises_Work";
            this.tsbReprises_Work.Click += new System.EventHandler(this.tsbReprises_Work_Click_1);
            // 
            // frmFirstRepris
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Silver;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.tabBudget);
            this.Controls.Add(this.tstReprises);
            this.KeyPreview = true;
            this.Name = "frmFirstRepris";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmFirstRepris_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmFirstRepris_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmFirstRepris_KeyDown);
            this.tstReprises.ResumeLayout(false);
            this.tstReprises.PerformLayout();
            this.tabBudget.ResumeLayout(false);
            this.tabBudget_Page01.ResumeLayout(false);
            this.Container_RO_01.Panel1.ResumeLayout(false);
            this.Container_RO_01.Panel1.PerformLayout();
            this.Container_RO_01.Panel2.ResumeLayout(false);
            this.Container_RO_01.ResumeLayout(false);
            this.grbBudgetRO.ResumeLayout(false);
            this.grbBudgetRO.PerformLayout();
            this.grbCompteRO.ResumeLayout(false);
            this.grbCompteRO.PerformLayout();
            this.Container_RO_02.Panel1.ResumeLayout(false);
            this.Container_RO_02.Panel2.ResumeLayout(false);
            this.Container_RO_02.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtg_ReOrd)).EndInit();
            this.tabBudget_Page02.ResumeLayout(false);
            this.Container_RE_01.Panel1.ResumeLayout(false);
            this.Container_RE_01.Panel1.PerformLayout();
            this.Container_RE_01.Panel2.ResumeLayout(false);
            this.Container_RE_01.ResumeLayout(false);
            this.grbBudgetRE.ResumeLayout(false);
            this.grbBudgetRE.PerformLayout();
            this.grbCompteRE.ResumeLayout(false);
            this.grbCompteRE.PerformLayout();
            this.Container_RE_02.Panel1.ResumeLayout(false);
            this.Container_RE_02.Panel2.ResumeLayout(false);
            this.Container_RE_02.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtg_ReExt)).EndInit();
            this.tabBudget_Page03.ResumeLayout(false);
            this.Container_DO1_01.Panel1.ResumeLayout(false);
            this.Container_DO1_01.Panel1.PerformLayout();
            this.Container_DO1_01.Panel2.ResumeLayout(false);
            this.Container_DO1_01.ResumeLayout(false);
            this.grbBudgetDO1.ResumeLayout(false);
            this.grbBudgetDO1.PerformLayout();
            this.grbCompteDO1.ResumeLayout(false);
            this.grbCompteDO1.PerformLayout();
            this.Container_DO1_02.Panel1.ResumeLayout(false);
            this.Container_DO1_02.Panel2.ResumeLayout(false);
            this.Container_DO1_02.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtg_DeOrd1)).EndInit();
            this.tabBudget_Page04.ResumeLayout(false);
            this.Container_DO2_01.Panel1.ResumeLayout(false);
            this.Container_DO2_01.Panel1.PerformLayout();
            this.Container_DO2_01.Panel2.ResumeLayout(false);
            this.Container_DO2_01.ResumeLayout(false);
            this.grbBudgetDO2.ResumeLayout(false);
            this.grbBudgetDO2.PerformLayout();
            this.grbCompteDO2.ResumeLayout(false);
            this.grbCompteDO2.PerformLayout();
            this.Container_DO2_02.Panel1.ResumeLayout(false);
            this.Container_DO2_02.Panel2.ResumeLayout(false);
            this.Container_DO2_02.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtg_DeOrd2)).EndInit();
            this.tabBudget_Page05.ResumeLayout(false);
            this.Container_DE_01.Panel1.ResumeLayout(false);
            this.Container_DE_01.Panel1.PerformLayout();
            this.Container_DE_01.Panel2.ResumeLayout(false);
            this.Container_DE_01.ResumeLayout(false);
            this.grbBudgetDE.ResumeLayout(false);
            this.grbBudgetDE.PerformLayout();
            this.grbCompteDE.ResumeLayout(false);
            this.grbCompteDE.PerformLayout();
            this.Container_DE_02.Panel1.ResumeLayout(false);
            this.Container_DE_02.Panel2.ResumeLayout(false);
            this.Container_DE_02.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtg_DeExt)).EndInit();
            this.panel1.ResumeLayout(false);
            this.grbTotBudgetM1.ResumeLayout(false);
            this.grbTotBudgetM1.PerformLayout();
            this.grbTotCompteM1.ResumeLayout(false);
            this.grbTotCompteM1.PerformLayout();
            this.grbTotBudgetM2.ResumeLayout(false);
            this.grbTotBudgetM2.PerformLayout();
            this.grbTotCompteM2.ResumeLayout(false);
            this.grbTotCompteM2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorBudgets)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
