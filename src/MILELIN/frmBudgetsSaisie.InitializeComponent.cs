/*
 * Builds the budget entry form's layout: toolbar, tabbed grids and text fields, with their event
 * handlers wired.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace MILELIN
{
    public partial class frmBudgetsSaisie : Form
    {
   

    /// <summary>
    /// Layout is suspended before the controls are configured and resumed at the end, so positions
    /// are computed once.
    /// </summary>
    private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBudgetsSaisie));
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle36 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle37 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle38 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle39 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle40 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle41 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle42 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle43 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle44 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle45 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle46 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle47 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle48 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle49 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle50 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle51 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle52 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle53 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle54 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle55 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle56 = new System.Windows.Forms.DataGridViewCellStyle();
            this.spcBudgets = new System.Windows.Forms.SplitContainer();
            this.lblExercice = new System.Windows.Forms.Label();
            this.cmbBudgets_Exercice = new System.Windows.Forms.ComboBox();
            this.cmbBudgets_Statut = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lblSolde = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblTotDepenses = new System.Windows.Forms.Label();
            this.tstBudgets = new System.Windows.Forms.ToolStrip();
            this.tsbBudgets_Print = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbBudgets_New = new System.Windows.Forms.ToolStripButton();
            this.tsbBudgets_Save = new System.Windows.Forms.ToolStripButton();
            this.tsbBudgets_Initial = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.tsbBudgets_ModifCpt = new System.Windows.Forms.ToolStripButton();
            this.tsbBudgets_InsertItems = new System.Windows.Forms.ToolStripButton();
            this.tslStatut = new System.Windows.Forms.ToolStripLabel();
            this.lblTotRecettes = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.tabBudget = new System.Windows.Forms.TabControl();
            this.tabBudget_Page06 = new System.Windows.Forms.TabPage();
            this.txtBudget_Just04 = new System.Windows.Forms.TextBox();
            this.txtBudget_Just03 = new System.Windows.Forms.TextBox();
            this.txtBudget_Just02 = new System.Windows.Forms.TextBox();
            this.txtBudget_Just01 = new System.Windows.Forms.TextBox();
            this.txtBudget_Sld01 = new System.Windows.Forms.TextBox();
            this.txtBudget_Sld02 = new System.Windows.Forms.TextBox();
            this.txtBudget_Sld03 = new System.Windows.Forms.TextBox();
            this.txtBudget_Art52 = new System.Windows.Forms.TextBox();
            this.txtBudget_Art20 = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.tabBudget_Page01 = new System.Windows.Forms.TabPage();
            this.Container_RO_01 = new System.Windows.Forms.SplitContainer();
            this.butRO_Help = new System.Windows.Forms.Button();
            this.lblBudgetRO_Num = new System.Windows.Forms.Label();
            this.grbBudgetRO_M1 = new System.Windows.Forms.GroupBox();
            this.lblBudgetRO_CP01 = new System.Windows.Forms.Label();
            this.lblBudgetRO_BU01 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.grbBudgetRO_M2 = new System.Windows.Forms.GroupBox();
            this.lblBudgetRO_CP02 = new System.Windows.Forms.Label();
            this.lblBudgetRO_BU02 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.lblBudgetRO_Lib = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.txtBudgetRO_Bud = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.lblBudgetRO_CP00 = new System.Windows.Forms.Label();
            this.Container_RO_02 = new System.Windows.Forms.SplitContainer();
            this.dtgBudgets_ReOrd = new System.Windows.Forms.DataGridView();
            this.BUDROITEID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BUDROEDIT = new System.Windows.Forms.DataGridViewImageColumn();
            this.BUDROSUPP = new System.Windows.Forms.DataGridViewImageColumn();
            this.BUDROITENUM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BUDROITENAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BUDROCPTM2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BUDROBUDM2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BUDROCPTM1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BUDROBUDM1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BUDROCPTACT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BUDROBUDACT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BUDROVIDE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblBudgets_ReOrd_BuAc = new System.Windows.Forms.Label();
            this.lblBudgets_ReOrd_CpAc = new System.Windows.Forms.Label();
            this.lblBudgets_ReOrd_CpM2 = new System.Windows.Forms.Label();
            this.lblBudgets_ReOrd_BuM1 = new System.Windows.Forms.Label();
            this.lblBudgets_ReOrd_BuM2 = new System.Windows.Forms.Label();
            this.lblBudgets_ReOrd_CpM1 = new System.Windows.Forms.Label();
            this.tabBudget_Page02 = new System.Windows.Forms.TabPage();
            this.Container_RE_01 = new System.Windows.Forms.SplitContainer();
            this.butRE_Help = new System.Windows.Forms.Button();
            this.lblBudgetRE_Num = new System.Windows.Forms.Label();
            this.grbBudgetRE_M2 = new System.Windows.Forms.GroupBox();
            this.lblBudgetRE_CP02 = new System.Windows.Forms.Label();
            this.lblBudgetRE_BU02 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.grbBudgetRE_M1 = new System.Windows.Forms.GroupBox();
            this.lblBudgetRE_CP01 = new System.Windows.Forms.Label();
            this.lblBudgetRE_BU01 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.lblBudgetRE_Lib = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.txtBudgetRE_Bud = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.lblBudgetRE_CP00 = new System.Windows.Forms.Label();
            this.Container_RE_02 = new System.Windows.Forms.SplitContainer();
            this.dtgBudgets_ReExt = new System.Windows.Forms.DataGridView();
            this.BUDREITEID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BUDREEDIT = new System.Windows.Forms.DataGridViewImageColumn();
            this.BUDRESUPP = new System.Windows.Forms.DataGridViewImageColumn();
            this.BUDREITENUM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BUDREITENAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BUDRECPTM2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BUDREBUDM2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BUDRECPTM1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BUDREBUDM1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BUDRECPTACT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BUDREBUDACT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BUDREVIDE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblBudgets_ReExt_BuAc = new System.Windows.Forms.Label();
            this.lblBudgets_ReExt_CpAc = new System.Windows.Forms.Label();
            this.lblBudgets_ReExt_CpM2 = new System.Windows.Forms.Label();
            this.lblBudgets_ReExt_BuM1 = new System.Windows.Forms.Label();
            this.lblBudgets_ReExt_BuM2 = new System.Windows.Forms.Label();
            this.lblBudgets_ReExt_CpM1 = new System.Windows.Forms.Label();
            this.tabBudget_Page03 = new System.Windows.Forms.TabPage();
            this.Container_DO1_01 = new System.Windows.Forms.SplitContainer();
            this.butDO1_Help = new System.Windows.Forms.Button();
            this.lblBudgetDO1_Num = new System.Windows.Forms.Label();
            this.grbBudgetDO1_M2 = new System.Windows.Forms.GroupBox();
            this.lblBudgetDO1_CP02 = new System.Windows.Forms.Label();
            this.lblBudgetDO1_BU02 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.grbBudgetDO1_M1 = new System.Windows.Forms.GroupBox();
            this.lblBudgetDO1_CP01 = new System.Windows.Forms.Label();
            this.lblBudgetDO1_BU01 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.lblBudgetDO1_Lib = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.txtBudgetDO1_Bud = new System.Windows.Forms.TextBox();
            this.label42 = new System.Windows.Forms.Label();
            this.lblBudgetDO1_CP00 = new System.Windows.Forms.Label();
            this.Container_DO1_02 = new System.Windows.Forms.SplitContainer();
            this.dtgBudgets_DeOrd1 = new System.Windows.Forms.DataGridView();
            this.BUDDO1ITEID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BUDDO1EDIT = new System.Windows.Forms.DataGridViewImageColumn();
            this.BUDDO1SUPP = new System.Windows.Forms.DataGridViewImageColumn();
            this.BUDDO1ITENUM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BUDDO1ITENAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BUDDO1CPTM2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BUDDO1BUDM2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BUDDO1CPTM1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BUDDO1BUDM1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BUDDO1CPTACT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BUDDO1BUDACT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BUDDO1VIDE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblBudgets_DeOrd1_BuAc = new System.Windows.Forms.Label();
            this.lblBudgets_DeOrd1_CpAc = new System.Windows.Forms.Label();
            this.lblBudgets_DeOrd1_CpM2 = new System.Windows.Forms.Label();
            this.lblBudgets_DeOrd1_BuM1 = new System.Windows.Forms.Label();
            this.lblBudgets_DeOrd1_BuM2 = new System.Windows.Forms.Label();
            this.lblBudgets_DeOrd1_CpM1 = new System.Windows.Forms.Label();
            this.tabBudget_Page04 = new System.Windows.Forms.TabPage();
            this.Container_DO2_01 = new System.Windows.Forms.SplitContainer();
            this.butDO2_Help = new System.Windows.Forms.Button();
            this.lblBudgetDO2_Num = new System.Windows.Forms.Label();
            this.grbBudgetDO2_M2 = new System.Windows.Forms.GroupBox();
            this.lblBudgetDO2_CP02 = new System.Windows.Forms.Label();
            this.lblBudgetDO2_BU02 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.grbBudgetDO2_M1 = new System.Windows.Forms.GroupBox();
            this.lblBudgetDO2_CP01 = new System.Windows.Forms.Label();
            this.lblBudgetDO2_BU01 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.lblBudgetDO2_Lib = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.txtBudgetDO2_Bud = new System.Windows.Forms.TextBox();
            this.label51 = new System.Windows.Forms.Label();
            this.lblBudgetDO2_CP00 = new System.Windows.Forms.Label();
            this.Container_DO2_02 = new System.Windows.Forms.SplitContainer();
            this.dtgBudgets_DeOrd2 = new System.Windows.Forms.DataGridView();
            this.BUDDO2ITEID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BUDDO2EDIT = new System.Windows.Forms.DataGridViewImageColumn();
            this.BUDDO2SUPP = new System.Windows.Forms.DataGridViewImageColumn();
            this.BUDDO2ITENUM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BUDDO2ITENAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BUDDO2CPTM2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BUDDO2BUDM2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BUDDO2CPTM1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BUDDO2BUDM1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BUDDO2CPTACT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BUDDO2BUDACT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BUDDO2VIDE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblBudgets_DeOrd2_BuAc = new System.Windows.Forms.Label();
            this.lblBudgets_DeOrd2_CpAc = new System.Windows.Forms.Label();
            this.lblBudgets_DeOrd2_CpM2 = new System.Windows.Forms.Label();
            this.lblBudgets_DeOrd2_BuM1 = new System.Windows.Forms.Label();
            this.lblBudgets_DeOrd2_BuM2 = new System.Windows.Forms.Label();
            this.lblBudgets_DeOrd2_CpM1 = new System.Windows.Forms.Label();
            this.tabBudget_Page05 = new System.Windows.Forms.TabPage();
            this.Container_DE_01 = new System.Windows.Forms.SplitContainer();
            this.butDE_Help = new System.Windows.Forms.Button();
            this.lblBudgetDE_Num = new System.Windows.Forms.Label();
            this.grbBudgetDE_M2 = new System.Windows.Forms.GroupBox();
            this.lblBudgetDE_CP02 = new System.Windows.Forms.Label();
            this.lblBudgetDE_BU02 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.grbBudgetDE_M1 = new System.Windows.Forms.GroupBox();
            this.lblBudgetDE_CP01 = new System.Windows.Forms.Label();
            this.lblBudgetDE_BU01 = new System.Windows.Forms.Label();
            this.label54 = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.lblBudgetDE_Lib = new System.Windows.Forms.Label();
            this.label57 = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.txtBudgetDE_Bud = new System.Windows.Forms.TextBox();
            this.label59 = new System.Windows.Forms.Label();
            this.lblBudgetDE_CP00 = new System.Windows.Forms.Label();
            this.Container_DE_02 = new System.Windows.Forms.SplitContainer();
            this.dtgBudgets_DeExt = new System.Windows.Forms.DataGridView();
            this.BUDDEITEID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BUDDEEDIT = new System.Windows.Forms.DataGridViewImageColumn();
            this.BUDDESUPP = new System.Windows.Forms.DataGridViewImageColumn();
            this.BUDDEITENUM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BUDDEITENAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BUDDECPTM2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BUDDEBUDM2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BUDDECPTM1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BUDDEBUDM1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BUDDECPTACT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BUDDEBUDACT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BUDDEVIDE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblBudgets_DeExt_BuAc = new System.Windows.Forms.Label();
            this.lblBudgets_DeExt_CpAc = new System.Windows.Forms.Label();
            this.lblBudgets_DeExt_CpM2 = new System.Windows.Forms.Label();
            this.lblBudgets_DeExt_BuM1 = new System.Windows.Forms.Label();
            this.lblBudgets_DeExt_BuM2 = new System.Windows.Forms.Label();
            this.lblBudgets_DeExt_CpM1 = new System.Windows.Forms.Label();
            this.errorBudgets = new System.Windows.Forms.ErrorProvider(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.spcBudgets.Panel1.SuspendLayout();
            this.spcBudgets.Panel2.SuspendLayout();
            this.spcBudgets.SuspendLayout();
            this.tstBudgets.SuspendLayout();
            this.tabBudget.SuspendLayout();
            this.tabBudget_Page06.SuspendLayout();
            this.tabBudget_Page01.SuspendLayout();
            this.Container_RO_01.Panel1.SuspendLayout();
            this.Container_RO_01.Panel2.SuspendLayout();
            this.Container_RO_01.SuspendLayout();
            this.grbBudgetRO_M1.SuspendLayout();
            this.grbBudgetRO_M2.SuspendLayout();
            this.Container_RO_02.Panel1.SuspendLayout();
            this.Container_RO_02.Panel2.SuspendLayout();
            this.Container_RO_02.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgBudgets_ReOrd)).BeginInit();
            this.tabBudget_Page02.SuspendLayout();
            this.Container_RE_01.Panel1.SuspendLayout();
            this.Container_RE_01.Panel2.SuspendLayout();
            this.Container_RE_01.SuspendLayout();
            this.grbBudgetRE_M2.SuspendLayout();
            this.grbBudgetRE_M1.SuspendLayout();
            this.Container_RE_02.Panel1.SuspendLayout();
            this.Container_RE_02.Panel2.SuspendLayout();
            this.Container_RE_02.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgBudgets_ReExt)).BeginInit();
            this.tabBudget_Page03.SuspendLayout();
            this.Container_DO1_01.Panel1.SuspendLayout();
            this.Container_DO1_01.Panel2.SuspendLayout();
            this.Container_DO1_01.SuspendLayout();
            this.grbBudgetDO1_M2.SuspendLayout();
            this.grbBudgetDO1_M1.SuspendLayout();
            this.Container_DO1_02.Panel1.SuspendLayout();
            this.Container_DO1_02.Panel2.SuspendLayout();
            this.Container_DO1_02.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgBudgets_DeOrd1)).BeginInit();
            this.tabBudget_Page04.SuspendLayout();
            this.Container_DO2_01.Panel1.SuspendLayout();
            this.Container_DO2_01.Panel2.SuspendLayout();
            this.Container_DO2_01.SuspendLayout();
            this.grbBudgetDO2_M2.SuspendLayout();
            this.grbBudgetDO2_M1.SuspendLayout();
            this.Container_DO2_02.Panel1.SuspendLayout();
            this.Container_DO2_02.Panel2.SuspendLayout();
            this.Container_DO2_02.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgBudgets_DeOrd2)).BeginInit();
            this.tabBudget_Page05.SuspendLayout();
            this.Container_DE_01.Panel1.SuspendLayout();
            this.Container_DE_01.Panel2.SuspendLayout();
            this.Container_DE_01.SuspendLayout();
            this.grbBudgetDE_M2.SuspendLayout();
            this.grbBudgetDE_M1.SuspendLayout();
            this.Container_DE_02.Panel1.SuspendLayout();
            this.Container_DE_02.Panel2.SuspendLayout();
            this.Container_DE_02.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgBudgets_DeExt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorBudgets)).BeginInit();
            this.SuspendLayout();
            // 
            // spcBudgets
            // 
            resources.ApplyResources(this.spcBudgets, "spcBudgets");
            this.spcBudgets.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.spcBudgets.Name = "spcBudgets";
            // 
            // spcBudgets.Panel1
            // 
            this.spcBudgets.Panel1.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.spcBudgets.Panel1, "spcBudgets.Panel1");
            this.spcBudgets.Panel1.Controls.Add(this.lblExercice);
            this.spcBudgets.Panel1.Controls.Add(this.cmbBudgets_Exercice);
            this.spcBudgets.Panel1.Controls.Add(this.cmbBudgets_Statut);
            this.spcBudgets.Panel1.Controls.Add(this.label2);
            this.spcBudgets.Panel1.Controls.Add(this.lblSolde);
            this.spcBudgets.Panel1.Controls.Add(this.label3);
            this.spcBudgets.Panel1.Controls.Add(this.lblTotDepenses);
            this.spcBudgets.Panel1.Controls.Add(this.tstBudgets);
            this.spcBudgets.Panel1.Controls.Add(this.lblTotRecettes);
            this.spcBudgets.Panel1.Controls.Add(this.label17);
            this.spcBudgets.Panel1.Controls.Add(this.label1);
            this.spcBudgets.Panel1.Controls.Add(this.label16);
            // 
            // spcBudgets.Panel2
            // 
            this.spcBudgets.Panel2.BackColor = System.Drawing.Color.White;
            this.spcBudgets.Panel2.Controls.Add(this.tabBudget);
            this.spcBudgets.TabStop = false;
            // 
            // lblExercice
            // 
            resources.ApplyResources(this.lblExercice, "lblExercice");
            this.lblExercice.Name = "lblExercice";
            // 
            // cmbBudgets_Exercice
            // 
            this.cmbBudgets_Exercice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBudgets_Exercice.FormattingEnabled = true;
            resources.ApplyResources(this.cmbBudgets_Exercice, "cmbBudgets_Exercice");
            this.cmbBudgets_Exercice.Name = "cmbBudgets_Exercice";
            this.cmbBudgets_Exercice.DropDownClosed += new System.EventHandler(this.cmbBudgets_Exercice_DropDownClosed);
            // 
            // cmbBudgets_Statut
            // 
            this.cmbBudgets_Statut.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBudgets_Statut.FormattingEnabled = true;
            resources.ApplyResources(this.cmbBudgets_Statut, "cmbBudgets_Statut");
            this.cmbBudgets_Statut.Name = "cmbBudgets_Statut";
            this.cmbBudgets_Statut.SelectedIndexChanged += new System.EventHandler(this.cmbBudgets_Statut_SelectedIndexChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Name = "label2";
            // 
            // lblSolde
            // 
            resources.ApplyResources(this.lblSolde, "lblSolde");
            this.lblSolde.Name = "lblSolde";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // lblTotDepenses
            // 
            resources.ApplyResources(this.lblTotDepenses, "lblTotDepenses");
            this.lblTotDepenses.Name = "lblTotDepenses";
            // 
            // tstBudgets
            // 
            this.tstBudgets.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbBudgets_Print,
            this.toolStripSeparator1,
            this.tsbBudgets_New,
            this.tsbBudgets_Save,
            this.tsbBudgets_Initial,
            this.toolStripButton1,
            this.tsbBudgets_ModifCpt,
            this.tsbBudgets_InsertItems,
            this.tslStatut});
            resources.ApplyResources(this.tstBudgets, "tstBudgets");
            this.tstBudgets.Name = "tstBudgets";
            // 
            // tsbBudgets_Print
            // 
            this.tsbBudgets_Print.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbBudgets_Print, "tsbBudgets_Print");
            this.tsbBudgets_Print.Name = "tsbBudgets_Print";
            this.tsbBudgets_Print.Click += new System.EventHandler(this.tsbBudgets_Print_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // tsbBudgets_New
            // 
            this.tsbBudgets_New.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbBudgets_New, "tsbBudgets_New");
            this.tsbBudgets_New.Name = "tsbBudgets_New";
            this.tsbBudgets_New.Click += new System.EventHandler(this.tsbBudgets_New_Click);
            // 
            // tsbBudgets_Save
            // 
            this.tsbBudgets_Save.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbBudgets_Save, "tsbBudgets_Save");
            this.tsbBudgets_Save.Name = "tsbBudgets_Save";
            this.tsbBudgets_Save.Click += new System.EventHandler(this.tsbBudgets_Save_Click);
            // 
            // tsbBudgets_Initial
            // 
            this.tsbBudgets_Initial.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbBudgets_Initial, "tsbBudgets_Initial");
            this.tsbBudgets_Initial.Name = "tsbBudgets_Initial";
            this.tsbBudgets_Initial.Click += new System.EventHandler(this.tsbBudgets_Initial_Click);
            // 
            // toolStripButton1
            // 
            resources.ApplyResources(this.toolStripButton1, "toolStripButton1");
            this.toolStripButton1.Name = "toolStripButton1";
            // 
            // tsbBudgets_ModifCpt
            // 
            resources.ApplyResources(this.tsbBudgets_ModifCpt, "tsbBudgets_ModifCpt");
            this.tsbBudgets_ModifCpt.Name = "tsbBudgets_ModifCpt";
            this.tsbBudgets_ModifCpt.Click += new System.EventHandler(this.tsbBudgets_ModifCpt_Click);
            // 
            // tsbBudgets_InsertItems
            // 
            resources.ApplyResources(this.tsbBudgets_InsertItems, "tsbBudgets_InsertItems");
            this.tsbBudgets_InsertItems.Name = "tsbBudgets_InsertItems";
            this.tsbBudgets_InsertItems.Click += new System.EventHandler(this.tsbBudgets_InsertItems_Click);
            // 
            // tslStatut
            // 
            resources.ApplyResources(this.tslStatut, "tslStatut");
            this.tslStatut.ForeColor = System.Drawing.Color.Red;
            this.tslStatut.Name = "tslStatut";
            // 
            // lblTotRecettes
            // 
            resources.ApplyResources(this.lblTotRecettes, "lblTotRecettes");
            this.lblTotRecettes.Name = "lblTotRecettes";
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // tabBudget
            // 
            this.tabBudget.Controls.Add(this.tabBudget_Page06);
            this.tabBudget.Controls.Add(this.tabBudget_Page01);
            this.tabBudget.Controls.Add(this.tabBudget_Page02);
            this.tabBudget.Controls.Add(this.tabBudget_Page03);
            this.tabBudget.Controls.Add(this.tabBudget_Page04);
            this.tabBudget.Controls.Add(this.tabBudget_Page05);
            resources.ApplyResources(this.tabBudget, "tabBudget");
            this.tabBudget.Name = "tabBudget";
            this.tabBudget.SelectedIndex = 0;
            this.tabBudget.TabStop = false;
            this.tabBudget.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tabBudget_KeyDown);
            // 
            // tabBudget_Page06
            // 
            this.tabBudget_Page06.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabBudget_Page06.Controls.Add(this.txtBudget_Just04);
            this.tabBudget_Page06.Controls.Add(this.txtBudget_Just03);
            this.tabBudget_Page06.Controls.Add(this.txtBudget_Just02);
            this.tabBudget_Page06.Controls.Add(this.txtBudget_Just01);
            this.tabBudget_Page06.Controls.Add(this.txtBudget_Sld01);
            this.tabBudget_Page06.Controls.Add(this.txtBudget_Sld02);
            this.tabBudget_Page06.Controls.Add(this.txtBudget_Sld03);
            this.tabBudget_Page06.Controls.Add(this.txtBudget_Art52);
            this.tabBudget_Page06.Controls.Add(this.txtBudget_Art20);
            this.tabBudget_Page06.Controls.Add(this.label15);
            this.tabBudget_Page06.Controls.Add(this.label14);
            this.tabBudget_Page06.Controls.Add(this.label13);
            this.tabBudget_Page06.Controls.Add(this.label12);
            this.tabBudget_Page06.Controls.Add(this.label11);
            this.tabBudget_Page06.Controls.Add(this.label10);
            this.tabBudget_Page06.Controls.Add(this.label9);
            this.tabBudget_Page06.Controls.Add(this.label8);
            this.tabBudget_Page06.Controls.Add(this.label4);
            resources.ApplyResources(this.tabBudget_Page06, "tabBudget_Page06");
            this.tabBudget_Page06.Name = "tabBudget_Page06";
            this.tabBudget_Page06.UseVisualStyleBackColor = true;
            // 
            // txtBudget_Just04
            // 
            resources.ApplyResources(this.txtBudget_Just04, "txtBudget_Just04");
            this.txtBudget_Just04.Name = "txtBudget_Just04";
            this.txtBudget_Just04.TabStop = false;
            this.txtBudget_Just04.TextChanged += new System.EventHandler(this.txtBudgetRO_Bud_TextChanged);
            this.txtBudget_Just04.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBudget_Just04_KeyDown);
            this.txtBudget_Just04.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBudget_Just01_KeyPress);
            // 
            // txtBudget_Just03
            // 
            resources.ApplyResources(this.txtBudget_Just03, "txtBudget_Just03");
            this.txtBudget_Just03.Name = "txtBudget_Just03";
            this.txtBudget_Just03.TabStop = false;
            this.txtBudget_Just03.TextChanged += new System.EventHandler(this.txtBudgetRO_Bud_TextChanged);
            this.txtBudget_Just03.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBudget_Just03_KeyDown);
            this.txtBudget_Just03.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBudget_Just01_KeyPress);
            // 
            // txtBudget_Just02
            // 
            resources.ApplyResources(this.txtBudget_Just02, "txtBudget_Just02");
            this.txtBudget_Just02.Name = "txtBudget_Just02";
            this.txtBudget_Just02.TabStop = false;
            this.txtBudget_Just02.TextChanged += new System.EventHandler(this.txtBudgetRO_Bud_TextChanged);
            this.txtBudget_Just02.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBudget_Just02_KeyDown);
            this.txtBudget_Just02.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBudget_Just01_KeyPress);
            // 
            // txtBudget_Just01
            // 
            resources.ApplyResources(this.txtBudget_Just01, "txtBudget_Just01");
            this.txtBudget_Just01.Name = "txtBudget_Just01";
            this.txtBudget_Just01.TabStop = false;
            this.txtBudget_Just01.TextChanged += new System.EventHandler(this.txtBudgetRO_Bud_TextChanged);
            this.txtBudget_Just01.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBudget_Just01_KeyDown);
            this.txtBudget_Just01.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBudget_Just01_KeyPress);
            // 
            // txtBudget_Sld01
            // 
            resources.ApplyResources(this.txtBudget_Sld01, "txtBudget_Sld01");
            this.txtBudget_Sld01.Name = "txtBudget_Sld01";
            this.txtBudget_Sld01.TextChanged += new System.EventHandler(this.txtBudgetRO_Bud_TextChanged);
            this.txtBudget_Sld01.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBudget_Sld01_KeyDown);
            this.txtBudget_Sld01.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBudgetRO_Bud_KeyPress);
            // 
            // txtBudget_Sld02
            // 
            resources.ApplyResources(this.txtBudget_Sld02, "txtBudget_Sld02");
            this.txtBudget_Sld02.Name = "txtBudget_Sld02";
            this.txtBudget_Sld02.TextChanged += new System.EventHandler(this.txtBudgetRO_Bud_TextChanged);
            this.txtBudget_Sld02.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBudget_Sld02_KeyDown);
            this.txtBudget_Sld02.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBudgetRO_Bud_KeyPress);
            // 
            // txtBudget_Sld03
            // 
            resources.ApplyResources(this.txtBudget_Sld03, "txtBudget_Sld03");
            this.txtBudget_Sld03.Name = "txtBudget_Sld03";
            this.txtBudget_Sld03.TextChanged += new System.EventHandler(this.txtBudgetRO_Bud_TextChanged);
            this.txtBudget_Sld03.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBudget_Sld03_KeyDown);
            this.txtBudget_Sld03.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBudgetRO_Bud_KeyPress);
            // 
            // txtBudget_Art52
            // 
            resources.ApplyResources(this.txtBudget_Art52, "txtBudget_Art52");
            this.txtBudget_Art52.Name = "txtBudget_Art52";
            this.txtBudget_Art52.TextChanged += new System.EventHandler(this.txtBudgetRO_Bud_TextChanged);
            this.txtBudget_Art52.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBudget_Art52_KeyDown);
            this.txtBudget_Art52.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBudgetRO_Bud_KeyPress);
            // 
            // txtBudget_Art20
            // 
            resources.ApplyResources(this.txtBudget_Art20, "txtBudget_Art20");
            this.txtBudget_Art20.Name = "txtBudget_Art20";
            this.txtBudget_Art20.TextChanged += new System.EventHandler(this.txtBudgetRO_Bud_TextChanged);
            this.txtBudget_Art20.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBudget_Art20_KeyDown);
            this.txtBudget_Art20.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBudgetRO_Bud_KeyPress);
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // tabBudget_Page01
            // 
            this.tabBudget_Page01.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabBudget_Page01.Controls.Add(this.Container_RO_01);
            resources.ApplyResources(this.tabBudget_Page01, "tabBudget_Page01");
            this.tabBudget_Page01.Name = "tabBudget_Page01";
            this.tabBudget_Page01.UseVisualStyleBackColor = true;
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
            this.Container_RO_01.Panel1.Controls.Add(this.lblBudgetRO_Num);
            this.Container_RO_01.Panel1.Controls.Add(this.grbBudgetRO_M1);
            this.Container_RO_01.Panel1.Controls.Add(this.label19);
            this.Container_RO_01.Panel1.Controls.Add(this.grbBudgetRO_M2);
            this.Container_RO_01.Panel1.Controls.Add(this.lblBudgetRO_Lib);
            this.Container_RO_01.Panel1.Controls.Add(this.label20);
            this.Container_RO_01.Panel1.Controls.Add(this.label22);
            this.Container_RO_01.Panel1.Controls.Add(this.txtBudgetRO_Bud);
            this.Container_RO_01.Panel1.Controls.Add(this.label26);
            this.Container_RO_01.Panel1.Controls.Add(this.lblBudgetRO_CP00);
            // 
            // Container_RO_01.Panel2
            // 
            this.Container_RO_01.Panel2.Controls.Add(this.Container_RO_02);
            this.Container_RO_01.TabStop = false;
            // 
            // butRO_Help
            // 
            resources.ApplyResources(this.butRO_Help, "butRO_Help");
            this.butRO_Help.FlatAppearance.BorderSize = 0;
            this.butRO_Help.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.butRO_Help.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.butRO_Help.ForeColor = System.Drawing.Color.Black;
            this.butRO_Help.Name = "butRO_Help";
            this.butRO_Help.TabStop = false;
            this.butRO_Help.UseVisualStyleBackColor = true;
            this.butRO_Help.MouseHover += new System.EventHandler(this.butRO_Help_MouseHover);
            // 
            // lblBudgetRO_Num
            // 
            resources.ApplyResources(this.lblBudgetRO_Num, "lblBudgetRO_Num");
            this.lblBudgetRO_Num.Name = "lblBudgetRO_Num";
            // 
            // grbBudgetRO_M1
            // 
            this.grbBudgetRO_M1.Controls.Add(this.lblBudgetRO_CP01);
            this.grbBudgetRO_M1.Controls.Add(this.lblBudgetRO_BU01);
            this.grbBudgetRO_M1.Controls.Add(this.label24);
            this.grbBudgetRO_M1.Controls.Add(this.label25);
            resources.ApplyResources(this.grbBudgetRO_M1, "grbBudgetRO_M1");
            this.grbBudgetRO_M1.Name = "grbBudgetRO_M1";
            this.grbBudgetRO_M1.TabStop = false;
            // 
            // lblBudgetRO_CP01
            // 
            resources.ApplyResources(this.lblBudgetRO_CP01, "lblBudgetRO_CP01");
            this.lblBudgetRO_CP01.Name = "lblBudgetRO_CP01";
            // 
            // lblBudgetRO_BU01
            // 
            resources.ApplyResources(this.lblBudgetRO_BU01, "lblBudgetRO_BU01");
            this.lblBudgetRO_BU01.Name = "lblBudgetRO_BU01";
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            // 
            // label25
            // 
            resources.ApplyResources(this.label25, "label25");
            this.label25.Name = "label25";
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.BackColor = System.Drawing.Color.Transparent;
            this.label19.Name = "label19";
            // 
            // grbBudgetRO_M2
            // 
            this.grbBudgetRO_M2.Controls.Add(this.lblBudgetRO_CP02);
            this.grbBudgetRO_M2.Controls.Add(this.lblBudgetRO_BU02);
            this.grbBudgetRO_M2.Controls.Add(this.label23);
            this.grbBudgetRO_M2.Controls.Add(this.label21);
            resources.ApplyResources(this.grbBudgetRO_M2, "grbBudgetRO_M2");
            this.grbBudgetRO_M2.Name = "grbBudgetRO_M2";
            this.grbBudgetRO_M2.TabStop = false;
            // 
            // lblBudgetRO_CP02
            // 
            resources.ApplyResources(this.lblBudgetRO_CP02, "lblBudgetRO_CP02");
            this.lblBudgetRO_CP02.Name = "lblBudgetRO_CP02";
            // 
            // lblBudgetRO_BU02
            // 
            resources.ApplyResources(this.lblBudgetRO_BU02, "lblBudgetRO_BU02");
            this.lblBudgetRO_BU02.Name = "lblBudgetRO_BU02";
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // lblBudgetRO_Lib
            // 
            this.lblBudgetRO_Lib.BackColor = System.Drawing.Color.Transparent;
            this.lblBudgetRO_Lib.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblBudgetRO_Lib, "lblBudgetRO_Lib");
            this.lblBudgetRO_Lib.Name = "lblBudgetRO_Lib";
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.ForeColor = System.Drawing.Color.Black;
            this.label22.Name = "label22";
            // 
            // txtBudgetRO_Bud
            // 
            resources.ApplyResources(this.txtBudgetRO_Bud, "txtBudgetRO_Bud");
            this.txtBudgetRO_Bud.Name = "txtBudgetRO_Bud";
            this.txtBudgetRO_Bud.TabStop = false;
            this.txtBudgetRO_Bud.TextChanged += new System.EventHandler(this.txtBudgetRO_Bud_TextChanged);
            this.txtBudgetRO_Bud.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBudgetRO_Bud_KeyDown);
            this.txtBudgetRO_Bud.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBudgetRO_Bud_KeyPress);
            // 
            // label26
            // 
            resources.ApplyResources(this.label26, "label26");
            this.label26.Name = "label26";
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
            this.Container_RO_02.Panel1.Controls.Add(this.dtgBudgets_ReOrd);
            // 
            // Container_RO_02.Panel2
            // 
            this.Container_RO_02.Panel2.Controls.Add(this.lblBudgets_ReOrd_BuAc);
            this.Container_RO_02.Panel2.Controls.Add(this.lblBudgets_ReOrd_CpAc);
            this.Container_RO_02.Panel2.Controls.Add(this.lblBudgets_ReOrd_CpM2);
            this.Container_RO_02.Panel2.Controls.Add(this.lblBudgets_ReOrd_BuM1);
            this.Container_RO_02.Panel2.Controls.Add(this.lblBudgets_ReOrd_BuM2);
            this.Container_RO_02.Panel2.Controls.Add(this.lblBudgets_ReOrd_CpM1);
            this.Container_RO_02.TabStop = false;
            // 
            // dtgBudgets_ReOrd
            // 
            this.dtgBudgets_ReOrd.AllowUserToAddRows = false;
            this.dtgBudgets_ReOrd.AllowUserToResizeColumns = false;
            this.dtgBudgets_ReOrd.AllowUserToResizeRows = false;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.Color.RoyalBlue;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dtgBudgets_ReOrd.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.dtgBudgets_ReOrd.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dtgBudgets_ReOrd.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.BUDROITEID,
            this.BUDROEDIT,
            this.BUDROSUPP,
            this.BUDROITENUM,
            this.BUDROITENAME,
            this.BUDROCPTM2,
            this.BUDROBUDM2,
            this.BUDROCPTM1,
            this.BUDROBUDM1,
            this.BUDROCPTACT,
            this.BUDROBUDACT,
            this.BUDROVIDE});
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.Blue;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.Color.Blue;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dtgBudgets_ReOrd.DefaultCellStyle = dataGridViewCellStyle8;
            resources.ApplyResources(this.dtgBudgets_ReOrd, "dtgBudgets_ReOrd");
            this.dtgBudgets_ReOrd.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dtgBudgets_ReOrd.MultiSelect = false;
            this.dtgBudgets_ReOrd.Name = "dtgBudgets_ReOrd";
            this.dtgBudgets_ReOrd.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dtgBudgets_ReOrd.RowHeadersVisible = false;
            this.dtgBudgets_ReOrd.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dtgBudgets_ReOrd.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dtgBudgets_ReOrd_CellFormatting);
            this.dtgBudgets_ReOrd.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dtgBudgets_ReOrd_CellClick);
            // 
            // BUDROITEID
            // 
            resources.ApplyResources(this.BUDROITEID, "BUDROITEID");
            this.BUDROITEID.Name = "BUDROITEID";
            this.BUDROITEID.ReadOnly = true;
            // 
            // BUDROEDIT
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle9.NullValue = null;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.Color.Black;
            this.BUDROEDIT.DefaultCellStyle = dataGridViewCellStyle9;
            resources.ApplyResources(this.BUDROEDIT, "BUDROEDIT");
            this.BUDROEDIT.Image = ((System.Drawing.Image)(resources.GetObject("BUDROEDIT.Image")));
            this.BUDROEDIT.Name = "BUDROEDIT";
            // 
            // BUDROSUPP
            // 
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle10.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle10.NullValue = null;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.Color.Black;
            this.BUDROSUPP.DefaultCellStyle = dataGridViewCellStyle10;
            resources.ApplyResources(this.BUDROSUPP, "BUDROSUPP");
            this.BUDROSUPP.Image = ((System.Drawing.Image)(resources.GetObject("BUDROSUPP.Image")));
            this.BUDROSUPP.Name = "BUDROSUPP";
            // 
            // BUDROITENUM
            // 
            resources.ApplyResources(this.BUDROITENUM, "BUDROITENUM");
            this.BUDROITENUM.Name = "BUDROITENUM";
            this.BUDROITENUM.ReadOnly = true;
            // 
            // BUDROITENAME
            // 
            resources.ApplyResources(this.BUDROITENAME, "BUDROITENAME");
            this.BUDROITENAME.Name = "BUDROITENAME";
            this.BUDROITENAME.ReadOnly = true;
            // 
            // BUDROCPTM2
            // 
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.BUDROCPTM2.DefaultCellStyle = dataGridViewCellStyle11;
            resources.ApplyResources(this.BUDROCPTM2, "BUDROCPTM2");
            this.BUDROCPTM2.Name = "BUDROCPTM2";
            this.BUDROCPTM2.ReadOnly = true;
            // 
            // BUDROBUDM2
            // 
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.BUDROBUDM2.DefaultCellStyle = dataGridViewCellStyle12;
            resources.ApplyResources(this.BUDROBUDM2, "BUDROBUDM2");
            this.BUDROBUDM2.Name = "BUDROBUDM2";
            this.BUDROBUDM2.ReadOnly = true;
            // 
            // BUDROCPTM1
            // 
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.BUDROCPTM1.DefaultCellStyle = dataGridViewCellStyle13;
            resources.ApplyResources(this.BUDROCPTM1, "BUDROCPTM1");
            this.BUDROCPTM1.Name = "BUDROCPTM1";
            this.BUDROCPTM1.ReadOnly = true;
            // 
            // BUDROBUDM1
            // 
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.BUDROBUDM1.DefaultCellStyle = dataGridViewCellStyle14;
            resources.ApplyResources(this.BUDROBUDM1, "BUDROBUDM1");
            this.BUDROBUDM1.Name = "BUDROBUDM1";
            this.BUDROBUDM1.ReadOnly = true;
            // 
            // BUDROCPTACT
            // 
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.BUDROCPTACT.DefaultCellStyle = dataGridViewCellStyle15;
            resources.ApplyResources(this.BUDROCPTACT, "BUDROCPTACT");
            this.BUDROCPTACT.Name = "BUDROCPTACT";
            this.BUDROCPTACT.ReadOnly = true;
            // 
            // BUDROBUDACT
            // 
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.BUDROBUDACT.DefaultCellStyle = dataGridViewCellStyle16;
            resources.ApplyResources(this.BUDROBUDACT, "BUDROBUDACT");
            this.BUDROBUDACT.Name = "BUDROBUDACT";
            this.BUDROBUDACT.ReadOnly = true;
            // 
            // BUDROVIDE
            // 
            resources.ApplyResources(this.BUDROVIDE, "BUDROVIDE");
            this.BUDROVIDE.Name = "BUDROVIDE";
            this.BUDROVIDE.ReadOnly = true;
            // 
            // lblBudgets_ReOrd_BuAc
            // 
            resources.ApplyResources(this.lblBudgets_ReOrd_BuAc, "lblBudgets_ReOrd_BuAc");
            this.lblBudgets_ReOrd_BuAc.Name = "lblBudgets_ReOrd_BuAc";
            // 
            // lblBudgets_ReOrd_CpAc
            // 
            resources.ApplyResources(this.lblBudgets_ReOrd_CpAc, "lblBudgets_ReOrd_CpAc");
            this.lblBudgets_ReOrd_CpAc.Name = "lblBudgets_ReOrd_CpAc";
            // 
            // lblBudgets_ReOrd_CpM2
            // 
            resources.ApplyResources(this.lblBudgets_ReOrd_CpM2, "lblBudgets_ReOrd_CpM2");
            this.lblBudgets_ReOrd_CpM2.Name = "lblBudgets_ReOrd_CpM2";
            // 
            // lblBudgets_ReOrd_BuM1
            // 
            resources.ApplyResources(this.lblBudgets_ReOrd_BuM1, "lblBudgets_ReOrd_BuM1");
            this.lblBudgets_ReOrd_BuM1.Name = "lblBudgets_ReOrd_BuM1";
            // 
            // lblBudgets_ReOrd_BuM2
            // 
            resources.ApplyResources(this.lblBudgets_ReOrd_BuM2, "lblBudgets_ReOrd_BuM2");
            this.lblBudgets_ReOrd_BuM2.Name = "lblBudgets_ReOrd_BuM2";
            // 
            // lblBudgets_ReOrd_CpM1
            // 
            resources.ApplyResources(this.lblBudgets_ReOrd_CpM1, "lblBudgets_ReOrd_CpM1");
            this.lblBudgets_ReOrd_CpM1.Name = "lblBudgets_ReOrd_CpM1";
            // 
            // tabBudget_Page02
            // 
            this.tabBudget_Page02.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabBudget_Page02.Controls.Add(this.Container_RE_01);
            resources.ApplyResources(this.tabBudget_Page02, "tabBudget_Page02");
            this.tabBudget_Page02.Name = "tabBudget_Page02";
            this.tabBudget_Page02.UseVisualStyleBackColor = true;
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
            this.Container_RE_01.Panel1.Controls.Add(this.lblBudgetRE_Num);
            this.Container_RE_01.Panel1.Controls.Add(this.grbBudgetRE_M2);
            this.Container_RE_01.Panel1.Controls.Add(this.label29);
            this.Container_RE_01.Panel1.Controls.Add(this.grbBudgetRE_M1);
            this.Container_RE_01.Panel1.Controls.Add(this.lblBudgetRE_Lib);
            this.Container_RE_01.Panel1.Controls.Add(this.label35);
            this.Container_RE_01.Panel1.Controls.Add(this.label36);
            this.Container_RE_01.Panel1.Controls.Add(this.txtBudgetRE_Bud);
            this.Container_RE_01.Panel1.Controls.Add(this.label37);
            this.Container_RE_01.Panel1.Controls.Add(this.lblBudgetRE_CP00);
            // 
            // Container_RE_01.Panel2
            // 
            this.Container_RE_01.Panel2.Controls.Add(this.Container_RE_02);
            this.Container_RE_01.TabStop = false;
            // 
            // butRE_Help
            // 
            resources.ApplyResources(this.butRE_Help, "butRE_Help");
            this.butRE_Help.FlatAppearance.BorderSize = 0;
            this.butRE_Help.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.butRE_Help.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.butRE_Help.ForeColor = System.Drawing.Color.Black;
            this.butRE_Help.Name = "butRE_Help";
            this.butRE_Help.TabStop = false;
            this.butRE_Help.UseVisualStyleBackColor = true;
            this.butRE_Help.MouseHover += new System.EventHandler(this.butRE_Help_MouseHover);
            // 
            // lblBudgetRE_Num
            // 
            resources.ApplyResources(this.lblBudgetRE_Num, "lblBudgetRE_Num");
            this.lblBudgetRE_Num.Name = "lblBudgetRE_Num";
            // 
            // grbBudgetRE_M2
            // 
            this.grbBudgetRE_M2.Controls.Add(this.lblBudgetRE_CP02);
            this.grbBudgetRE_M2.Controls.Add(this.lblBudgetRE_BU02);
            this.grbBudgetRE_M2.Controls.Add(this.label27);
            this.grbBudgetRE_M2.Controls.Add(this.label28);
            resources.ApplyResources(this.grbBudgetRE_M2, "grbBudgetRE_M2");
            this.grbBudgetRE_M2.Name = "grbBudgetRE_M2";
            this.grbBudgetRE_M2.TabStop = false;
            // 
            // lblBudgetRE_CP02
            // 
            resources.ApplyResources(this.lblBudgetRE_CP02, "lblBudgetRE_CP02");
            this.lblBudgetRE_CP02.Name = "lblBudgetRE_CP02";
            // 
            // lblBudgetRE_BU02
            // 
            resources.ApplyResources(this.lblBudgetRE_BU02, "lblBudgetRE_BU02");
            this.lblBudgetRE_BU02.Name = "lblBudgetRE_BU02";
            // 
            // label27
            // 
            resources.ApplyResources(this.label27, "label27");
            this.label27.Name = "label27";
            // 
            // label28
            // 
            resources.ApplyResources(this.label28, "label28");
            this.label28.Name = "label28";
            // 
            // label29
            // 
            resources.ApplyResources(this.label29, "label29");
            this.label29.BackColor = System.Drawing.Color.Transparent;
            this.label29.Name = "label29";
            // 
            // grbBudgetRE_M1
            // 
            this.grbBudgetRE_M1.Controls.Add(this.lblBudgetRE_CP01);
            this.grbBudgetRE_M1.Controls.Add(this.lblBudgetRE_BU01);
            this.grbBudgetRE_M1.Controls.Add(this.label32);
            this.grbBudgetRE_M1.Controls.Add(this.label33);
            resources.ApplyResources(this.grbBudgetRE_M1, "grbBudgetRE_M1");
            this.grbBudgetRE_M1.Name = "grbBudgetRE_M1";
            this.grbBudgetRE_M1.TabStop = false;
            // 
            // lblBudgetRE_CP01
            // 
            resources.ApplyResources(this.lblBudgetRE_CP01, "lblBudgetRE_CP01");
            this.lblBudgetRE_CP01.Name = "lblBudgetRE_CP01";
            // 
            // lblBudgetRE_BU01
            // 
            resources.ApplyResources(this.lblBudgetRE_BU01, "lblBudgetRE_BU01");
            this.lblBudgetRE_BU01.Name = "lblBudgetRE_BU01";
            // 
            // label32
            // 
            resources.ApplyResources(this.label32, "label32");
            this.label32.Name = "label32";
            // 
            // label33
            // 
            resources.ApplyResources(this.label33, "label33");
            this.label33.Name = "label33";
            // 
            // lblBudgetRE_Lib
            // 
            this.lblBudgetRE_Lib.BackColor = System.Drawing.Color.Transparent;
            this.lblBudgetRE_Lib.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblBudgetRE_Lib, "lblBudgetRE_Lib");
            this.lblBudgetRE_Lib.Name = "lblBudgetRE_Lib";
            // 
            // label35
            // 
            resources.ApplyResources(this.label35, "label35");
            this.label35.Name = "label35";
            // 
            // label36
            // 
            resources.ApplyResources(this.label36, "label36");
            this.label36.ForeColor = System.Drawing.Color.Black;
            this.label36.Name = "label36";
            // 
            // txtBudgetRE_Bud
            // 
            resources.ApplyResources(this.txtBudgetRE_Bud, "txtBudgetRE_Bud");
            this.txtBudgetRE_Bud.Name = "txtBudgetRE_Bud";
            this.txtBudgetRE_Bud.TabStop = false;
            this.txtBudgetRE_Bud.TextChanged += new System.EventHandler(this.txtBudgetRO_Bud_TextChanged);
            this.txtBudgetRE_Bud.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBudgetRE_Bud_KeyDown);
            this.txtBudgetRE_Bud.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBudgetRO_Bud_KeyPress);
            // 
            // label37
            // 
            resources.ApplyResources(this.label37, "label37");
            this.label37.Name = "label37";
            // 
            // lblBudgetRE_CP00
            // 
            resources.ApplyResources(this.lblBudgetRE_CP00, "lblBudgetRE_CP00");
            this.lblBudgetRE_CP00.Name = "lblBudgetRE_CP00";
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
            this.Container_RE_02.Panel1.Controls.Add(this.dtgBudgets_ReExt);
            // 
            // Container_RE_02.Panel2
            // 
            this.Container_RE_02.Panel2.Controls.Add(this.lblBudgets_ReExt_BuAc);
            this.Container_RE_02.Panel2.Controls.Add(this.lblBudgets_ReExt_CpAc);
            this.Container_RE_02.Panel2.Controls.Add(this.lblBudgets_ReExt_CpM2);
            this.Container_RE_02.Panel2.Controls.Add(this.lblBudgets_ReExt_BuM1);
            this.Container_RE_02.Panel2.Controls.Add(this.lblBudgets_ReExt_BuM2);
            this.Container_RE_02.Panel2.Controls.Add(this.lblBudgets_ReExt_CpM1);
            this.Container_RE_02.TabStop = false;
            // 
            // dtgBudgets_ReExt
            // 
            this.dtgBudgets_ReExt.AllowUserToAddRows = false;
            this.dtgBudgets_ReExt.AllowUserToResizeColumns = false;
            this.dtgBudgets_ReExt.AllowUserToResizeRows = false;
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle17.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle17.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle17.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle17.SelectionForeColor = System.Drawing.Color.RoyalBlue;
            dataGridViewCellStyle17.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dtgBudgets_ReExt.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle17;
            this.dtgBudgets_ReExt.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dtgBudgets_ReExt.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.BUDREITEID,
            this.BUDREEDIT,
            this.BUDRESUPP,
            this.BUDREITENUM,
            this.BUDREITENAME,
            this.BUDRECPTM2,
            this.BUDREBUDM2,
            this.BUDRECPTM1,
            this.BUDREBUDM1,
            this.BUDRECPTACT,
            this.BUDREBUDACT,
            this.BUDREVIDE});
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle18.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle18.ForeColor = System.Drawing.Color.Blue;
            dataGridViewCellStyle18.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle18.SelectionForeColor = System.Drawing.Color.Blue;
            dataGridViewCellStyle18.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dtgBudgets_ReExt.DefaultCellStyle = dataGridViewCellStyle18;
            resources.ApplyResources(this.dtgBudgets_ReExt, "dtgBudgets_ReExt");
            this.dtgBudgets_ReExt.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dtgBudgets_ReExt.MultiSelect = false;
            this.dtgBudgets_ReExt.Name = "dtgBudgets_ReExt";
            this.dtgBudgets_ReExt.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dtgBudgets_ReExt.RowHeadersVisible = false;
            this.dtgBudgets_ReExt.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dtgBudgets_ReExt.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dtgBudgets_ReExt_CellFormatting);
            this.dtgBudgets_ReExt.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dtgBudgets_ReExt_CellClick);
            // 
            // BUDREITEID
            // 
            resources.ApplyResources(this.BUDREITEID, "BUDREITEID");
            this.BUDREITEID.Name = "BUDREITEID";
            this.BUDREITEID.ReadOnly = true;
            // 
            // BUDREEDIT
            // 
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle19.NullValue = null;
            dataGridViewCellStyle19.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle19.SelectionForeColor = System.Drawing.Color.Black;
            this.BUDREEDIT.DefaultCellStyle = dataGridViewCellStyle19;
            resources.ApplyResources(this.BUDREEDIT, "BUDREEDIT");
            this.BUDREEDIT.Image = ((System.Drawing.Image)(resources.GetObject("BUDREEDIT.Image")));
            this.BUDREEDIT.Name = "BUDREEDIT";
            // 
            // BUDRESUPP
            // 
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle20.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle20.NullValue = null;
            dataGridViewCellStyle20.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle20.SelectionForeColor = System.Drawing.Color.Black;
            this.BUDRESUPP.DefaultCellStyle = dataGridViewCellStyle20;
            resources.ApplyResources(this.BUDRESUPP, "BUDRESUPP");
            this.BUDRESUPP.Image = ((System.Drawing.Image)(resources.GetObject("BUDRESUPP.Image")));
            this.BUDRESUPP.Name = "BUDRESUPP";
            // 
            // BUDREITENUM
            // 
            resources.ApplyResources(this.BUDREITENUM, "BUDREITENUM");
            this.BUDREITENUM.Name = "BUDREITENUM";
            this.BUDREITENUM.ReadOnly = true;
            // 
            // BUDREITENAME
            // 
            resources.ApplyResources(this.BUDREITENAME, "BUDREITENAME");
            this.BUDREITENAME.Name = "BUDREITENAME";
            this.BUDREITENAME.ReadOnly = true;
            // 
            // BUDRECPTM2
            // 
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.BUDRECPTM2.DefaultCellStyle = dataGridViewCellStyle21;
            resources.ApplyResources(this.BUDRECPTM2, "BUDRECPTM2");
            this.BUDRECPTM2.Name = "BUDRECPTM2";
            this.BUDRECPTM2.ReadOnly = true;
            // 
            // BUDREBUDM2
            // 
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.BUDREBUDM2.DefaultCellStyle = dataGridViewCellStyle22;
            resources.ApplyResources(this.BUDREBUDM2, "BUDREBUDM2");
            this.BUDREBUDM2.Name = "BUDREBUDM2";
            this.BUDREBUDM2.ReadOnly = true;
            // 
            // BUDRECPTM1
            // 
            dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.BUDRECPTM1.DefaultCellStyle = dataGridViewCellStyle23;
            resources.ApplyResources(this.BUDRECPTM1, "BUDRECPTM1");
            this.BUDRECPTM1.Name = "BUDRECPTM1";
            this.BUDRECPTM1.ReadOnly = true;
            // 
            // BUDREBUDM1
            // 
            dataGridViewCellStyle24.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.BUDREBUDM1.DefaultCellStyle = dataGridViewCellStyle24;
            resources.ApplyResources(this.BUDREBUDM1, "BUDREBUDM1");
            this.BUDREBUDM1.Name = "BUDREBUDM1";
            this.BUDREBUDM1.ReadOnly = true;
            // 
            // BUDRECPTACT
            // 
            dataGridViewCellStyle25.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.BUDRECPTACT.DefaultCellStyle = dataGridViewCellStyle25;
            resources.ApplyResources(this.BUDRECPTACT, "BUDRECPTACT");
            this.BUDRECPTACT.Name = "BUDRECPTACT";
            this.BUDRECPTACT.ReadOnly = true;
            // 
            // BUDREBUDACT
            // 
            dataGridViewCellStyle26.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.BUDREBUDACT.DefaultCellStyle = dataGridViewCellStyle26;
            resources.ApplyResources(this.BUDREBUDACT, "BUDREBUDACT");
            this.BUDREBUDACT.Name = "BUDREBUDACT";
            this.BUDREBUDACT.ReadOnly = true;
            // 
            // BUDREVIDE
            // 
            resources.ApplyResources(this.BUDREVIDE, "BUDREVIDE");
            this.BUDREVIDE.Name = "BUDREVIDE";
            this.BUDREVIDE.ReadOnly = true;
            // 
            // lblBudgets_ReExt_BuAc
            // 
            resources.ApplyResources(this.lblBudgets_ReExt_BuAc, "lblBudgets_ReExt_BuAc");
            this.lblBudgets_ReExt_BuAc.Name = "lblBudgets_ReExt_BuAc";
            // 
            // lblBudgets_ReExt_CpAc
            // 
            resources.ApplyResources(this.lblBudgets_ReExt_CpAc, "lblBudgets_ReExt_CpAc");
            this.lblBudgets_ReExt_CpAc.Name = "lblBudgets_ReExt_CpAc";
            // 
            // lblBudgets_ReExt_CpM2
            // 
            resources.ApplyResources(this.lblBudgets_ReExt_CpM2, "lblBudgets_ReExt_CpM2");
            this.lblBudgets_ReExt_CpM2.Name = "lblBudgets_ReExt_CpM2";
            // 
            // lblBudgets_ReExt_BuM1
            // 
            resources.ApplyResources(this.lblBudgets_ReExt_BuM1, "lblBudgets_ReExt_BuM1");
            this.lblBudgets_ReExt_BuM1.Name = "lblBudgets_ReExt_BuM1";
            // 
            // lblBudgets_ReExt_BuM2
            // 
            resources.ApplyResources(this.lblBudgets_ReExt_BuM2, "lblBudgets_ReExt_BuM2");
            this.lblBudgets_ReExt_BuM2.Name = "lblBudgets_ReExt_BuM2";
            // 
            // lblBudgets_ReExt_CpM1
            // 
            resources.ApplyResources(this.lblBudgets_ReExt_CpM1, "lblBudgets_ReExt_CpM1");
            this.lblBudgets_ReExt_CpM1.Name = "lblBudgets_ReExt_CpM1";
            // 
            // tabBudget_Page03
            // 
            this.tabBudget_Page03.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabBudget_Page03.Controls.Add(this.Container_DO1_01);
            resources.ApplyResources(this.tabBudget_Page03, "tabBudget_Page03");
            this.tabBudget_Page03.Name = "tabBudget_Page03";
            this.tabBudget_Page03.UseVisualStyleBackColor = true;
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
            this.Container_DO1_01.Panel1.Controls.Add(this.lblBudgetDO1_Num);
            this.Container_DO1_01.Panel1.Controls.Add(this.grbBudgetDO1_M2);
            this.Container_DO1_01.Panel1.Controls.Add(this.label18);
            this.Container_DO1_01.Panel1.Controls.Add(this.grbBudgetDO1_M1);
            this.Container_DO1_01.Panel1.Controls.Add(this.lblBudgetDO1_Lib);
            this.Container_DO1_01.Panel1.Controls.Add(this.label40);
            this.Container_DO1_01.Panel1.Controls.Add(this.label41);
            this.Container_DO1_01.Panel1.Controls.Add(this.txtBudgetDO1_Bud);
            this.Container_DO1_01.Panel1.Controls.Add(this.label42);
            this.Container_DO1_01.Panel1.Controls.Add(this.lblBudgetDO1_CP00);
            // 
            // Container_DO1_01.Panel2
            // 
            this.Container_DO1_01.Panel2.Controls.Add(this.Container_DO1_02);
            this.Container_DO1_01.TabStop = false;
            // 
            // butDO1_Help
            // 
            resources.ApplyResources(this.butDO1_Help, "butDO1_Help");
            this.butDO1_Help.FlatAppearance.BorderSize = 0;
            this.butDO1_Help.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.butDO1_Help.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.butDO1_Help.ForeColor = System.Drawing.Color.Black;
            this.butDO1_Help.Name = "butDO1_Help";
            this.butDO1_Help.TabStop = false;
            this.butDO1_Help.UseVisualStyleBackColor = true;
            this.butDO1_Help.MouseHover += new System.EventHandler(this.butDO1_Help_MouseHover);
            // 
            // lblBudgetDO1_Num
            // 
            resources.ApplyResources(this.lblBudgetDO1_Num, "lblBudgetDO1_Num");
            this.lblBudgetDO1_Num.Name = "lblBudgetDO1_Num";
            // 
            // grbBudgetDO1_M2
            // 
            this.grbBudgetDO1_M2.Controls.Add(this.lblBudgetDO1_CP02);
            this.grbBudgetDO1_M2.Controls.Add(this.lblBudgetDO1_BU02);
            this.grbBudgetDO1_M2.Controls.Add(this.label6);
            this.grbBudgetDO1_M2.Controls.Add(this.label7);
            resources.ApplyResources(this.grbBudgetDO1_M2, "grbBudgetDO1_M2");
            this.grbBudgetDO1_M2.Name = "grbBudgetDO1_M2";
            this.grbBudgetDO1_M2.TabStop = false;
            // 
            // lblBudgetDO1_CP02
            // 
            resources.ApplyResources(this.lblBudgetDO1_CP02, "lblBudgetDO1_CP02");
            this.lblBudgetDO1_CP02.Name = "lblBudgetDO1_CP02";
            // 
            // lblBudgetDO1_BU02
            // 
            resources.ApplyResources(this.lblBudgetDO1_BU02, "lblBudgetDO1_BU02");
            this.lblBudgetDO1_BU02.Name = "lblBudgetDO1_BU02";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.BackColor = System.Drawing.Color.Transparent;
            this.label18.Name = "label18";
            // 
            // grbBudgetDO1_M1
            // 
            this.grbBudgetDO1_M1.Controls.Add(this.lblBudgetDO1_CP01);
            this.grbBudgetDO1_M1.Controls.Add(this.lblBudgetDO1_BU01);
            this.grbBudgetDO1_M1.Controls.Add(this.label34);
            this.grbBudgetDO1_M1.Controls.Add(this.label38);
            resources.ApplyResources(this.grbBudgetDO1_M1, "grbBudgetDO1_M1");
            this.grbBudgetDO1_M1.Name = "grbBudgetDO1_M1";
            this.grbBudgetDO1_M1.TabStop = false;
            // 
            // lblBudgetDO1_CP01
            // 
            resources.ApplyResources(this.lblBudgetDO1_CP01, "lblBudgetDO1_CP01");
            this.lblBudgetDO1_CP01.Name = "lblBudgetDO1_CP01";
            // 
            // lblBudgetDO1_BU01
            // 
            resources.ApplyResources(this.lblBudgetDO1_BU01, "lblBudgetDO1_BU01");
            this.lblBudgetDO1_BU01.Name = "lblBudgetDO1_BU01";
            // 
            // label34
            // 
            resources.ApplyResources(this.label34, "label34");
            this.label34.Name = "label34";
            // 
            // label38
            // 
            resources.ApplyResources(this.label38, "label38");
            this.label38.Name = "label38";
            // 
            // lblBudgetDO1_Lib
            // 
            this.lblBudgetDO1_Lib.BackColor = System.Drawing.Color.Transparent;
            this.lblBudgetDO1_Lib.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblBudgetDO1_Lib, "lblBudgetDO1_Lib");
            this.lblBudgetDO1_Lib.Name = "lblBudgetDO1_Lib";
            // 
            // label40
            // 
            resources.ApplyResources(this.label40, "label40");
            this.label40.Name = "label40";
            // 
            // label41
            // 
            resources.ApplyResources(this.label41, "label41");
            this.label41.ForeColor = System.Drawing.Color.Black;
            this.label41.Name = "label41";
            // 
            // txtBudgetDO1_Bud
            // 
            resources.ApplyResources(this.txtBudgetDO1_Bud, "txtBudgetDO1_Bud");
            this.txtBudgetDO1_Bud.Name = "txtBudgetDO1_Bud";
            this.txtBudgetDO1_Bud.TabStop = false;
            this.txtBudgetDO1_Bud.TextChanged += new System.EventHandler(this.txtBudgetRO_Bud_TextChanged);
            this.txtBudgetDO1_Bud.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBudgetDO1_Bud_KeyDown);
            this.txtBudgetDO1_Bud.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBudgetRO_Bud_KeyPress);
            // 
            // label42
            // 
            resources.ApplyResources(this.label42, "label42");
            this.label42.Name = "label42";
            // 
            // lblBudgetDO1_CP00
            // 
            resources.ApplyResources(this.lblBudgetDO1_CP00, "lblBudgetDO1_CP00");
            this.lblBudgetDO1_CP00.Name = "lblBudgetDO1_CP00";
            // 
            // Container_DO1_02
            // 
            resources.ApplyResources(this.Container_DO1_02, "Container_DO1_02");
            this.Container_DO1_02.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.Container_DO1_02.Name = "Container_DO1_02";
            // 
            // Container_DO1_02.Panel1
            // 
            this.Container_DO1_02.Panel1.Controls.Add(this.dtgBudgets_DeOrd1);
            // 
            // Container_DO1_02.Panel2
            // 
            this.Container_DO1_02.Panel2.Controls.Add(this.lblBudgets_DeOrd1_BuAc);
            this.Container_DO1_02.Panel2.Controls.Add(this.lblBudgets_DeOrd1_CpAc);
            this.Container_DO1_02.Panel2.Controls.Add(this.lblBudgets_DeOrd1_CpM2);
            this.Container_DO1_02.Panel2.Controls.Add(this.lblBudgets_DeOrd1_BuM1);
            this.Container_DO1_02.Panel2.Controls.Add(this.lblBudgets_DeOrd1_BuM2);
            this.Container_DO1_02.Panel2.Controls.Add(this.lblBudgets_DeOrd1_CpM1);
            this.Container_DO1_02.TabStop = false;
            // 
            // dtgBudgets_DeOrd1
            // 
            this.dtgBudgets_DeOrd1.AllowUserToAddRows = false;
            this.dtgBudgets_DeOrd1.AllowUserToResizeColumns = false;
            this.dtgBudgets_DeOrd1.AllowUserToResizeRows = false;
            dataGridViewCellStyle27.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle27.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle27.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle27.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle27.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle27.SelectionForeColor = System.Drawing.Color.RoyalBlue;
            dataGridViewCellStyle27.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dtgBudgets_DeOrd1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle27;
            this.dtgBudgets_DeOrd1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dtgBudgets_DeOrd1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.BUDDO1ITEID,
            this.BUDDO1EDIT,
            this.BUDDO1SUPP,
            this.BUDDO1ITENUM,
            this.BUDDO1ITENAME,
            this.BUDDO1CPTM2,
            this.BUDDO1BUDM2,
            this.BUDDO1CPTM1,
            this.BUDDO1BUDM1,
            this.BUDDO1CPTACT,
            this.BUDDO1BUDACT,
            this.BUDDO1VIDE});
            dataGridViewCellStyle28.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle28.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle28.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle28.ForeColor = System.Drawing.Color.Blue;
            dataGridViewCellStyle28.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle28.SelectionForeColor = System.Drawing.Color.Blue;
            dataGridViewCellStyle28.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dtgBudgets_DeOrd1.DefaultCellStyle = dataGridViewCellStyle28;
            resources.ApplyResources(this.dtgBudgets_DeOrd1, "dtgBudgets_DeOrd1");
            this.dtgBudgets_DeOrd1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dtgBudgets_DeOrd1.MultiSelect = false;
            this.dtgBudgets_DeOrd1.Name = "dtgBudgets_DeOrd1";
            this.dtgBudgets_DeOrd1.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dtgBudgets_DeOrd1.RowHeadersVisible = false;
            this.dtgBudgets_DeOrd1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dtgBudgets_DeOrd1.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dtgBudgets_DeOrd1_CellFormatting);
            this.dtgBudgets_DeOrd1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dtgBudget_DeOrd1_CellClick);
            // 
            // BUDDO1ITEID
            // 
            resources.ApplyResources(this.BUDDO1ITEID, "BUDDO1ITEID");
            this.BUDDO1ITEID.Name = "BUDDO1ITEID";
            this.BUDDO1ITEID.ReadOnly = true;
            // 
            // BUDDO1EDIT
            // 
            dataGridViewCellStyle29.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle29.NullValue = null;
            dataGridViewCellStyle29.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle29.SelectionForeColor = System.Drawing.Color.Black;
            this.BUDDO1EDIT.DefaultCellStyle = dataGridViewCellStyle29;
            resources.ApplyResources(this.BUDDO1EDIT, "BUDDO1EDIT");
            this.BUDDO1EDIT.Image = ((System.Drawing.Image)(resources.GetObject("BUDDO1EDIT.Image")));
            this.BUDDO1EDIT.Name = "BUDDO1EDIT";
            // 
            // BUDDO1SUPP
            // 
            dataGridViewCellStyle30.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle30.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle30.NullValue = null;
            dataGridViewCellStyle30.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle30.SelectionForeColor = System.Drawing.Color.Black;
            this.BUDDO1SUPP.DefaultCellStyle = dataGridViewCellStyle30;
            resources.ApplyResources(this.BUDDO1SUPP, "BUDDO1SUPP");
            this.BUDDO1SUPP.Image = ((System.Drawing.Image)(resources.GetObject("BUDDO1SUPP.Image")));
            this.BUDDO1SUPP.Name = "BUDDO1SUPP";
            // 
            // BUDDO1ITENUM
            // 
            resources.ApplyResources(this.BUDDO1ITENUM, "BUDDO1ITENUM");
            this.BUDDO1ITENUM.Name = "BUDDO1ITENUM";
            this.BUDDO1ITENUM.ReadOnly = true;
            // 
            // BUDDO1ITENAME
            // 
            resources.ApplyResources(this.BUDDO1ITENAME, "BUDDO1ITENAME");
            this.BUDDO1ITENAME.Name = "BUDDO1ITENAME";
            this.BUDDO1ITENAME.ReadOnly = true;
            // 
            // BUDDO1CPTM2
            // 
            dataGridViewCellStyle31.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.BUDDO1CPTM2.DefaultCellStyle = dataGridViewCellStyle31;
            resources.ApplyResources(this.BUDDO1CPTM2, "BUDDO1CPTM2");
            this.BUDDO1CPTM2.Name = "BUDDO1CPTM2";
            this.BUDDO1CPTM2.ReadOnly = true;
            // 
            // BUDDO1BUDM2
            // 
            dataGridViewCellStyle32.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.BUDDO1BUDM2.DefaultCellStyle = dataGridViewCellStyle32;
            resources.ApplyResources(this.BUDDO1BUDM2, "BUDDO1BUDM2");
            this.BUDDO1BUDM2.Name = "BUDDO1BUDM2";
            this.BUDDO1BUDM2.ReadOnly = true;
            // 
            // BUDDO1CPTM1
            // 
            dataGridViewCellStyle33.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.BUDDO1CPTM1.DefaultCellStyle = dataGridViewCellStyle33;
            resources.ApplyResources(this.BUDDO1CPTM1, "BUDDO1CPTM1");
            this.BUDDO1CPTM1.Name = "BUDDO1CPTM1";
            this.BUDDO1CPTM1.ReadOnly = true;
            // 
            // BUDDO1BUDM1
            // 
            dataGridViewCellStyle34.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.BUDDO1BUDM1.DefaultCellStyle = dataGridViewCellStyle34;
            resources.ApplyResources(this.BUDDO1BUDM1, "BUDDO1BUDM1");
            this.BUDDO1BUDM1.Name = "BUDDO1BUDM1";
            this.BUDDO1BUDM1.ReadOnly = true;
            // 
            // BUDDO1CPTACT
            // 
            dataGridViewCellStyle35.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.BUDDO1CPTACT.DefaultCellStyle = dataGridViewCellStyle35;
            resources.ApplyResources(this.BUDDO1CPTACT, "BUDDO1CPTACT");
            this.BUDDO1CPTACT.Name = "BUDDO1CPTACT";
            this.BUDDO1CPTACT.ReadOnly = true;
            // 
            // BUDDO1BUDACT
            // 
            dataGridViewCellStyle36.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.BUDDO1BUDACT.DefaultCellStyle = dataGridViewCellStyle36;
            resources.ApplyResources(this.BUDDO1BUDACT, "BUDDO1BUDACT");
            this.BUDDO1BUDACT.Name = "BUDDO1BUDACT";
            this.BUDDO1BUDACT.ReadOnly = true;
            // 
            // BUDDO1VIDE
            // 
            resources.ApplyResources(this.BUDDO1VIDE, "BUDDO1VIDE");
            this.BUDDO1VIDE.Name = "BUDDO1VIDE";
            this.BUDDO1VIDE.ReadOnly = true;
            // 
            // lblBudgets_DeOrd1_BuAc
            // 
            resources.ApplyResources(this.lblBudgets_DeOrd1_BuAc, "lblBudgets_DeOrd1_BuAc");
            this.lblBudgets_DeOrd1_BuAc.Name = "lblBudgets_DeOrd1_BuAc";
            // 
            // lblBudgets_DeOrd1_CpAc
            // 
            resources.ApplyResources(this.lblBudgets_DeOrd1_CpAc, "lblBudgets_DeOrd1_CpAc");
            this.lblBudgets_DeOrd1_CpAc.Name = "lblBudgets_DeOrd1_CpAc";
            // 
            // lblBudgets_DeOrd1_CpM2
            // 
            resources.ApplyResources(this.lblBudgets_DeOrd1_CpM2, "lblBudgets_DeOrd1_CpM2");
            this.lblBudgets_DeOrd1_CpM2.Name = "lblBudgets_DeOrd1_CpM2";
            // 
            // lblBudgets_DeOrd1_BuM1
            // 
            resources.ApplyResources(this.lblBudgets_DeOrd1_BuM1, "lblBudgets_DeOrd1_BuM1");
            this.lblBudgets_DeOrd1_BuM1.Name = "lblBudgets_DeOrd1_BuM1";
            // 
            // lblBudgets_DeOrd1_BuM2
            // 
            resources.ApplyResources(this.lblBudgets_DeOrd1_BuM2, "lblBudgets_DeOrd1_BuM2");
            this.lblBudgets_DeOrd1_BuM2.Name = "lblBudgets_DeOrd1_BuM2";
            // 
            // lblBudgets_DeOrd1_CpM1
            // 
            resources.ApplyResources(this.lblBudgets_DeOrd1_CpM1, "lblBudgets_DeOrd1_CpM1");
            this.lblBudgets_DeOrd1_CpM1.Name = "lblBudgets_DeOrd1_CpM1";
            // 
            // tabBudget_Page04
            // 
            this.tabBudget_Page04.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabBudget_Page04.Controls.Add(this.Container_DO2_01);
            resources.ApplyResources(this.tabBudget_Page04, "tabBudget_Page04");
            this.tabBudget_Page04.Name = "tabBudget_Page04";
            this.tabBudget_Page04.UseVisualStyleBackColor = true;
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
            this.Container_DO2_01.Panel1.Controls.Add(this.lblBudgetDO2_Num);
            this.Container_DO2_01.Panel1.Controls.Add(this.grbBudgetDO2_M2);
            this.Container_DO2_01.Panel1.Controls.Add(this.label43);
            this.Container_DO2_01.Panel1.Controls.Add(this.grbBudgetDO2_M1);
            this.Container_DO2_01.Panel1.Controls.Add(this.lblBudgetDO2_Lib);
            this.Container_DO2_01.Panel1.Controls.Add(this.label49);
            this.Container_DO2_01.Panel1.Controls.Add(this.label50);
            this.Container_DO2_01.Panel1.Controls.Add(this.txtBudgetDO2_Bud);
            this.Container_DO2_01.Panel1.Controls.Add(this.label51);
            this.Container_DO2_01.Panel1.Controls.Add(this.lblBudgetDO2_CP00);
            // 
            // Container_DO2_01.Panel2
            // 
            this.Container_DO2_01.Panel2.Controls.Add(this.Container_DO2_02);
            this.Container_DO2_01.TabStop = false;
            // 
            // butDO2_Help
            // 
            resources.ApplyResources(this.butDO2_Help, "butDO2_Help");
            this.butDO2_Help.FlatAppearance.BorderSize = 0;
            this.butDO2_Help.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.butDO2_Help.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.butDO2_Help.ForeColor = System.Drawing.Color.Black;
            this.butDO2_Help.Name = "butDO2_Help";
            this.butDO2_Help.TabStop = false;
            this.butDO2_Help.UseVisualStyleBackColor = true;
            this.butDO2_Help.MouseHover += new System.EventHandler(this.butDO2_Help_MouseHover);
            // 
            // lblBudgetDO2_Num
            // 
            resources.ApplyResources(this.lblBudgetDO2_Num, "lblBudgetDO2_Num");
            this.lblBudgetDO2_Num.Name = "lblBudgetDO2_Num";
            // 
            // grbBudgetDO2_M2
            // 
            this.grbBudgetDO2_M2.Controls.Add(this.lblBudgetDO2_CP02);
            this.grbBudgetDO2_M2.Controls.Add(this.lblBudgetDO2_BU02);
            this.grbBudgetDO2_M2.Controls.Add(this.label31);
            this.grbBudgetDO2_M2.Controls.Add(this.label39);
            resources.ApplyResources(this.grbBudgetDO2_M2, "grbBudgetDO2_M2");
            this.grbBudgetDO2_M2.Name = "grbBudgetDO2_M2";
            this.grbBudgetDO2_M2.TabStop = false;
            // 
            // lblBudgetDO2_CP02
            // 
            resources.ApplyResources(this.lblBudgetDO2_CP02, "lblBudgetDO2_CP02");
            this.lblBudgetDO2_CP02.Name = "lblBudgetDO2_CP02";
            // 
            // lblBudgetDO2_BU02
            // 
            resources.ApplyResources(this.lblBudgetDO2_BU02, "lblBudgetDO2_BU02");
            this.lblBudgetDO2_BU02.Name = "lblBudgetDO2_BU02";
            // 
            // label31
            // 
            resources.ApplyResources(this.label31, "label31");
            this.label31.Name = "label31";
            // 
            // label39
            // 
            resources.ApplyResources(this.label39, "label39");
            this.label39.Name = "label39";
            // 
            // label43
            // 
            resources.ApplyResources(this.label43, "label43");
            this.label43.BackColor = System.Drawing.Color.Transparent;
            this.label43.Name = "label43";
            // 
            // grbBudgetDO2_M1
            // 
            this.grbBudgetDO2_M1.Controls.Add(this.lblBudgetDO2_CP01);
            this.grbBudgetDO2_M1.Controls.Add(this.lblBudgetDO2_BU01);
            this.grbBudgetDO2_M1.Controls.Add(this.label46);
            this.grbBudgetDO2_M1.Controls.Add(this.label47);
            resources.ApplyResources(this.grbBudgetDO2_M1, "grbBudgetDO2_M1");
            this.grbBudgetDO2_M1.Name = "grbBudgetDO2_M1";
            this.grbBudgetDO2_M1.TabStop = false;
            // 
            // lblBudgetDO2_CP01
            // 
            resources.ApplyResources(this.lblBudgetDO2_CP01, "lblBudgetDO2_CP01");
            this.lblBudgetDO2_CP01.Name = "lblBudgetDO2_CP01";
            // 
            // lblBudgetDO2_BU01
            // 
            resources.ApplyResources(this.lblBudgetDO2_BU01, "lblBudgetDO2_BU01");
            this.lblBudgetDO2_BU01.Name = "lblBudgetDO2_BU01";
            // 
            // label46
            // 
            resources.ApplyResources(this.label46, "label46");
            this.label46.Name = "label46";
            // 
            // label47
            // 
            resources.ApplyResources(this.label47, "label47");
            this.label47.Name = "label47";
            // 
            // lblBudgetDO2_Lib
            // 
            this.lblBudgetDO2_Lib.BackColor = System.Drawing.Color.Transparent;
            this.lblBudgetDO2_Lib.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblBudgetDO2_Lib, "lblBudgetDO2_Lib");
            this.lblBudgetDO2_Lib.Name = "lblBudgetDO2_Lib";
            // 
            // label49
            // 
            resources.ApplyResources(this.label49, "label49");
            this.label49.Name = "label49";
            // 
            // label50
            // 
            resources.ApplyResources(this.label50, "label50");
            this.label50.ForeColor = System.Drawing.Color.Black;
            this.label50.Name = "label50";
            // 
            // txtBudgetDO2_Bud
            // 
            resources.ApplyResources(this.txtBudgetDO2_Bud, "txtBudgetDO2_Bud");
            this.txtBudgetDO2_Bud.Name = "txtBudgetDO2_Bud";
            this.txtBudgetDO2_Bud.TabStop = false;
            this.txtBudgetDO2_Bud.TextChanged += new System.EventHandler(this.txtBudgetRO_Bud_TextChanged);
            this.txtBudgetDO2_Bud.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBudgetDO2_Bud_KeyDown);
            this.txtBudgetDO2_Bud.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBudgetRO_Bud_KeyPress);
            // 
            // label51
            // 
            resources.ApplyResources(this.label51, "label51");
            this.label51.Name = "label51";
            // 
            // lblBudgetDO2_CP00
            // 
            resources.ApplyResources(this.lblBudgetDO2_CP00, "lblBudgetDO2_CP00");
            this.lblBudgetDO2_CP00.Name = "lblBudgetDO2_CP00";
            // 
            // Container_DO2_02
            // 
            resources.ApplyResources(this.Container_DO2_02, "Container_DO2_02");
            this.Container_DO2_02.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.Container_DO2_02.Name = "Container_DO2_02";
            // 
            // Container_DO2_02.Panel1
            // 
            this.Container_DO2_02.Panel1.Controls.Add(this.dtgBudgets_DeOrd2);
            // 
            // Container_DO2_02.Panel2
            // 
            this.Container_DO2_02.Panel2.Controls.Add(this.lblBudgets_DeOrd2_BuAc);
            this.Container_DO2_02.Panel2.Controls.Add(this.lblBudgets_DeOrd2_CpAc);
            this.Container_DO2_02.Panel2.Controls.Add(this.lblBudgets_DeOrd2_CpM2);
            this.Container_DO2_02.Panel2.Controls.Add(this.lblBudgets_DeOrd2_BuM1);
            this.Container_DO2_02.Panel2.Controls.Add(this.lblBudgets_DeOrd2_BuM2);
            this.Container_DO2_02.Panel2.Controls.Add(this.lblBudgets_DeOrd2_CpM1);
            this.Container_DO2_02.TabStop = false;
            // 
            // dtgBudgets_DeOrd2
            // 
            this.dtgBudgets_DeOrd2.AllowUserToAddRows = false;
            this.dtgBudgets_DeOrd2.AllowUserToResizeColumns = false;
            this.dtgBudgets_DeOrd2.AllowUserToResizeRows = false;
            dataGridViewCellStyle37.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle37.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle37.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle37.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle37.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle37.SelectionForeColor = System.Drawing.Color.RoyalBlue;
            dataGridViewCellStyle37.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dtgBudgets_DeOrd2.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle37;
            this.dtgBudgets_DeOrd2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dtgBudgets_DeOrd2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.BUDDO2ITEID,
            this.BUDDO2EDIT,
            this.BUDDO2SUPP,
            this.BUDDO2ITENUM,
            this.BUDDO2ITENAME,
            this.BUDDO2CPTM2,
            this.BUDDO2BUDM2,
            this.BUDDO2CPTM1,
            this.BUDDO2BUDM1,
            this.BUDDO2CPTACT,
            this.BUDDO2BUDACT,
            this.BUDDO2VIDE});
            dataGridViewCellStyle38.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle38.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle38.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle38.ForeColor = System.Drawing.Color.Blue;
            dataGridViewCellStyle38.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle38.SelectionForeColor = System.Drawing.Color.Blue;
            dataGridViewCellStyle38.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dtgBudgets_DeOrd2.DefaultCellStyle = dataGridViewCellStyle38;
            resources.ApplyResources(this.dtgBudgets_DeOrd2, "dtgBudgets_DeOrd2");
            this.dtgBudgets_DeOrd2.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dtgBudgets_DeOrd2.MultiSelect = false;
            this.dtgBudgets_DeOrd2.Name = "dtgBudgets_DeOrd2";
            this.dtgBudgets_DeOrd2.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dtgBudgets_DeOrd2.RowHeadersVisible = false;
            this.dtgBudgets_DeOrd2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dtgBudgets_DeOrd2.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dtgBudgets_DeOrd2_CellFormatting);
            this.dtgBudgets_DeOrd2.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dtgBudget_DeOrd2_CellClick);
            // 
            // BUDDO2ITEID
            // 
            resources.ApplyResources(this.BUDDO2ITEID, "BUDDO2ITEID");
            this.BUDDO2ITEID.Name = "BUDDO2ITEID";
            this.BUDDO2ITEID.ReadOnly = true;
            // 
            // BUDDO2EDIT
            // 
            dataGridViewCellStyle39.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle39.NullValue = null;
            dataGridViewCellStyle39.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle39.SelectionForeColor = System.Drawing.Color.Black;
            this.BUDDO2EDIT.DefaultCellStyle = dataGridViewCellStyle39;
            resources.ApplyResources(this.BUDDO2EDIT, "BUDDO2EDIT");
            this.BUDDO2EDIT.Image = ((System.Drawing.Image)(resources.GetObject("BUDDO2EDIT.Image")));
            this.BUDDO2EDIT.Name = "BUDDO2EDIT";
            // 
            // BUDDO2SUPP
            // 
            dataGridViewCellStyle40.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle40.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle40.NullValue = null;
            dataGridViewCellStyle40.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle40.SelectionForeColor = System.Drawing.Color.Black;
            this.BUDDO2SUPP.DefaultCellStyle = dataGridViewCellStyle40;
            resources.ApplyResources(this.BUDDO2SUPP, "BUDDO2SUPP");
            this.BUDDO2SUPP.Image = ((System.Drawing.Image)(resources.GetObject("BUDDO2SUPP.Image")));
            this.BUDDO2SUPP.Name = "BUDDO2SUPP";
            // 
            // BUDDO2ITENUM
            // 
            resources.ApplyResources(this.BUDDO2ITENUM, "BUDDO2ITENUM");
            this.BUDDO2ITENUM.Name = "BUDDO2ITENUM";
            this.BUDDO2ITENUM.ReadOnly = true;
            // 
            // BUDDO2ITENAME
            // 
            resources.ApplyResources(this.BUDDO2ITENAME, "BUDDO2ITENAME");
            this.BUDDO2ITENAME.Name = "BUDDO2ITENAME";
            this.BUDDO2ITENAME.ReadOnly = true;
            // 
            // BUDDO2CPTM2
            // 
            dataGridViewCellStyle41.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.BUDDO2CPTM2.DefaultCellStyle = dataGridViewCellStyle41;
            resources.ApplyResources(this.BUDDO2CPTM2, "BUDDO2CPTM2");
            this.BUDDO2CPTM2.Name = "BUDDO2CPTM2";
            this.BUDDO2CPTM2.ReadOnly = true;
            // 
            // BUDDO2BUDM2
            // 
            dataGridViewCellStyle42.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.BUDDO2BUDM2.DefaultCellStyle = dataGridViewCellStyle42;
            resources.ApplyResources(this.BUDDO2BUDM2, "BUDDO2BUDM2");
            this.BUDDO2BUDM2.Name = "BUDDO2BUDM2";
            this.BUDDO2BUDM2.ReadOnly = true;
            // 
            // BUDDO2CPTM1
            // 
            dataGridViewCellStyle43.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.BUDDO2CPTM1.DefaultCellStyle = dataGridViewCellStyle43;
            resources.ApplyResources(this.BUDDO2CPTM1, "BUDDO2CPTM1");
            this.BUDDO2CPTM1.Name = "BUDDO2CPTM1";
            this.BUDDO2CPTM1.ReadOnly = true;
            // 
            // BUDDO2BUDM1
            // 
            dataGridViewCellStyle44.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.BUDDO2BUDM1.DefaultCellStyle = dataGridViewCellStyle44;
            resources.ApplyResources(this.BUDDO2BUDM1, "BUDDO2BUDM1");
            this.BUDDO2BUDM1.Name = "BUDDO2BUDM1";
            this.BUDDO2BUDM1.ReadOnly = true;
            // 
            // BUDDO2CPTACT
            // 
            dataGridViewCellStyle45.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.BUDDO2CPTACT.DefaultCellStyle = dataGridViewCellStyle45;
            resources.ApplyResources(this.BUDDO2CPTACT, "BUDDO2CPTACT");
            this.BUDDO2CPTACT.Name = "BUDDO2CPTACT";
            this.BUDDO2CPTACT.ReadOnly = true;
            // 
            // BUDDO2BUDACT
            // 
            dataGridViewCellStyle46.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.BUDDO2BUDACT.DefaultCellStyle = dataGridViewCellStyle46;
            resources.ApplyResources(this.BUDDO2BUDACT, "BUDDO2BUDACT");
            this.BUDDO2BUDACT.Name = "BUDDO2BUDACT";
            this.BUDDO2BUDACT.ReadOnly = true;
            // 
            // BUDDO2VIDE
            // 
            resources.ApplyResources(this.BUDDO2VIDE, "BUDDO2VIDE");
            this.BUDDO2VIDE.Name = "BUDDO2VIDE";
            this.BUDDO2VIDE.ReadOnly = true;
            // 
            // lblBudgets_DeOrd2_BuAc
            // 
            resources.ApplyResources(this.lblBudgets_DeOrd2_BuAc, "lblBudgets_DeOrd2_BuAc");
            this.lblBudgets_DeOrd2_BuAc.Name = "lblBudgets_DeOrd2_BuAc";
            // 
            // lblBudgets_DeOrd2_CpAc
            // 
            resources.ApplyResources(this.lblBudgets_DeOrd2_CpAc, "lblBudgets_DeOrd2_CpAc");
            this.lblBudgets_DeOrd2_CpAc.Name = "lblBudgets_DeOrd2_CpAc";
            // 
            // lblBudgets_DeOrd2_CpM2
            // 
            resources.ApplyResources(this.lblBudgets_DeOrd2_CpM2, "lblBudgets_DeOrd2_CpM2");
            this.lblBudgets_DeOrd2_CpM2.Name = "lblBudgets_DeOrd2_CpM2";
            // 
            // lblBudgets_DeOrd2_BuM1
            // 
            resources.ApplyResources(this.lblBudgets_DeOrd2_BuM1, "lblBudgets_DeOrd2_BuM1");
            this.lblBudgets_DeOrd2_BuM1.Name = "lblBudgets_DeOrd2_BuM1";
            // 
            // lblBudgets_DeOrd2_BuM2
            // 
            resources.ApplyResources(this.lblBudgets_DeOrd2_BuM2, "lblBudgets_DeOrd2_BuM2");
            this.lblBudgets_DeOrd2_BuM2.Name = "lblBudgets_DeOrd2_BuM2";
            // 
            // lblBudgets_DeOrd2_CpM1
            // 
            resources.ApplyResources(this.lblBudgets_DeOrd2_CpM1, "lblBudgets_DeOrd2_CpM1");
            this.lblBudgets_DeOrd2_CpM1.Name = "lblBudgets_DeOrd2_CpM1";
            // 
            // tabBudget_Page05
            // 
            this.tabBudget_Page05.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabBudget_Page05.Controls.Add(this.Container_DE_01);
            resources.ApplyResources(this.tabBudget_Page05, "tabBudget_Page05");
            this.tabBudget_Page05.Name = "tabBudget_Page05";
            this.tabBudget_Page05.UseVisualStyleBackColor = true;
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
            this.Container_DE_01.Panel1.Controls.Add(this.lblBudgetDE_Num);
            this.Container_DE_01.Panel1.Controls.Add(this.grbBudgetDE_M2);
            this.Container_DE_01.Panel1.Controls.Add(this.label48);
            this.Container_DE_01.Panel1.Controls.Add(this.grbBudgetDE_M1);
            this.Container_DE_01.Panel1.Controls.Add(this.lblBudgetDE_Lib);
            this.Container_DE_01.Panel1.Controls.Add(this.label57);
            this.Container_DE_01.Panel1.Controls.Add(this.label58);
            this.Container_DE_01.Panel1.Controls.Add(this.txtBudgetDE_Bud);
            this.Container_DE_01.Panel1.Controls.Add(this.label59);
            this.Container_DE_01.Panel1.Controls.Add(this.lblBudgetDE_CP00);
            // 
            // Container_DE_01.Panel2
            // 
            this.Container_DE_01.Panel2.Controls.Add(this.Container_DE_02);
            this.Container_DE_01.TabStop = false;
            // 
            // butDE_Help
            // 
            resources.ApplyResources(this.butDE_Help, "butDE_Help");
            this.butDE_Help.FlatAppearance.BorderSize = 0;
            this.butDE_Help.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.butDE_Help.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.butDE_Help.ForeColor = System.Drawing.Color.Black;
            this.butDE_Help.Name = "butDE_Help";
            this.butDE_Help.TabStop = false;
            this.butDE_Help.UseVisualStyleBackColor = true;
            this.butDE_Help.MouseHover += new System.EventHandler(this.butDE_Help_MouseHover);
            // 
            // lblBudgetDE_Num
            // 
            resources.ApplyResources(this.lblBudgetDE_Num, "lblBudgetDE_Num");
            this.lblBudgetDE_Num.Name = "lblBudgetDE_Num";
            // 
            // grbBudgetDE_M2
            // 
            this.grbBudgetDE_M2.Controls.Add(this.lblBudgetDE_CP02);
            this.grbBudgetDE_M2.Controls.Add(this.lblBudgetDE_BU02);
            this.grbBudgetDE_M2.Controls.Add(this.label44);
            this.grbBudgetDE_M2.Controls.Add(this.label45);
            resources.ApplyResources(this.grbBudgetDE_M2, "grbBudgetDE_M2");
            this.grbBudgetDE_M2.Name = "grbBudgetDE_M2";
            this.grbBudgetDE_M2.TabStop = false;
            // 
            // lblBudgetDE_CP02
            // 
            resources.ApplyResources(this.lblBudgetDE_CP02, "lblBudgetDE_CP02");
            this.lblBudgetDE_CP02.Name = "lblBudgetDE_CP02";
            // 
            // lblBudgetDE_BU02
            // 
            resources.ApplyResources(this.lblBudgetDE_BU02, "lblBudgetDE_BU02");
            this.lblBudgetDE_BU02.Name = "lblBudgetDE_BU02";
            // 
            // label44
            // 
            resources.ApplyResources(this.label44, "label44");
            this.label44.Name = "label44";
            // 
            // label45
            // 
            resources.ApplyResources(this.label45, "label45");
            this.label45.Name = "label45";
            // 
            // label48
            // 
            resources.ApplyResources(this.label48, "label48");
            this.label48.BackColor = System.Drawing.Color.Transparent;
            this.label48.Name = "label48";
            // 
            // grbBudgetDE_M1
            // 
            this.grbBudgetDE_M1.Controls.Add(this.lblBudgetDE_CP01);
            this.grbBudgetDE_M1.Controls.Add(this.lblBudgetDE_BU01);
            this.grbBudgetDE_M1.Controls.Add(this.label54);
            this.grbBudgetDE_M1.Controls.Add(this.label55);
            resources.ApplyResources(this.grbBudgetDE_M1, "grbBudgetDE_M1");
            this.grbBudgetDE_M1.Name = "grbBudgetDE_M1";
            this.grbBudgetDE_M1.TabStop = false;
            // 
            // lblBudgetDE_CP01
            // 
            resources.ApplyResources(this.lblBudgetDE_CP01, "lblBudgetDE_CP01");
            this.lblBudgetDE_CP01.Name = "lblBudgetDE_CP01";
            // 
            // lblBudgetDE_BU01
            // 
            resources.ApplyResources(this.lblBudgetDE_BU01, "lblBudgetDE_BU01");
            this.lblBudgetDE_BU01.Name = "lblBudgetDE_BU01";
            // 
            // label54
            // 
            resources.ApplyResources(this.label54, "label54");
            this.label54.Name = "label54";
            // 
            // label55
            // 
            resources.ApplyResources(this.label55, "label55");
            this.label55.Name = "label55";
            // 
            // lblBudgetDE_Lib
            // 
            this.lblBudgetDE_Lib.BackColor = System.Drawing.Color.Transparent;
            this.lblBudgetDE_Lib.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblBudgetDE_Lib, "lblBudgetDE_Lib");
            this.lblBudgetDE_Lib.Name = "lblBudgetDE_Lib";
            // 
            // label57
            // 
            resources.ApplyResources(this.label57, "label57");
            this.label57.Name = "label57";
            // 
            // label58
            // 
            resources.ApplyResources(this.label58, "label58");
            this.label58.ForeColor = System.Drawing.Color.Black;
            this.label58.Name = "label58";
            // 
            // txtBudgetDE_Bud
            // 
            resources.ApplyResources(this.txtBudgetDE_Bud, "txtBudgetDE_Bud");
            this.txtBudgetDE_Bud.Name = "txtBudgetDE_Bud";
            this.txtBudgetDE_Bud.TabStop = false;
            this.txtBudgetDE_Bud.TextChanged += new System.EventHandler(this.txtBudgetRO_Bud_TextChanged);
            this.txtBudgetDE_Bud.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBudgetDE_Bud_KeyDown);
            this.txtBudgetDE_Bud.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBudgetRO_Bud_KeyPress);
            // 
            // label59
            // 
            resources.ApplyResources(this.label59, "label59");
            this.label59.Name = "label59";
            // 
            // lblBudgetDE_CP00
            // 
            resources.ApplyResources(this.lblBudgetDE_CP00, "lblBudgetDE_CP00");
            this.lblBudgetDE_CP00.Name = "lblBudgetDE_CP00";
            // 
            // Container_DE_02
            // 
            resources.ApplyResources(this.Container_DE_02, "Container_DE_02");
            this.Container_DE_02.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.Container_DE_02.Name = "Container_DE_02";
            // 
            // Container_DE_02.Panel1
            // 
            this.Container_DE_02.Panel1.Controls.Add(this.dtgBudgets_DeExt);
            // 
            // Container_DE_02.Panel2
            // 
            this.Container_DE_02.Panel2.Controls.Add(this.lblBudgets_DeExt_BuAc);
            this.Container_DE_02.Panel2.Controls.Add(this.lblBudgets_DeExt_CpAc);
            this.Container_DE_02.Panel2.Controls.Add(this.lblBudgets_DeExt_CpM2);
            this.Container_DE_02.Panel2.Controls.Add(this.lblBudgets_DeExt_BuM1);
            this.Container_DE_02.Panel2.Controls.Add(this.lblBudgets_DeExt_BuM2);
            this.Container_DE_02.Panel2.Controls.Add(this.lblBudgets_DeExt_CpM1);
            this.Container_DE_02.TabStop = false;
            // 
            // dtgBudgets_DeExt
            // 
            this.dtgBudgets_DeExt.AllowUserToAddRows = false;
            this.dtgBudgets_DeExt.AllowUserToResizeColumns = false;
            this.dtgBudgets_DeExt.AllowUserToResizeRows = false;
            dataGridViewCellStyle47.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle47.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle47.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle47.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle47.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle47.SelectionForeColor = System.Drawing.Color.RoyalBlue;
            dataGridViewCellStyle47.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dtgBudgets_DeExt.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle47;
            this.dtgBudgets_DeExt.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dtgBudgets_DeExt.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.BUDDEITEID,
            this.BUDDEEDIT,
            this.BUDDESUPP,
            this.BUDDEITENUM,
            this.BUDDEITENAME,
            this.BUDDECPTM2,
            this.BUDDEBUDM2,
            this.BUDDECPTM1,
            this.BUDDEBUDM1,
            this.BUDDECPTACT,
            this.BUDDEBUDACT,
            this.BUDDEVIDE});
            dataGridViewCellStyle48.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle48.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle48.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle48.ForeColor = System.Drawing.Color.Blue;
            dataGridViewCellStyle48.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle48.SelectionForeColor = System.Drawing.Color.Blue;
            dataGridViewCellStyle48.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dtgBudgets_DeExt.DefaultCellStyle = dataGridViewCellStyle48;
            resources.ApplyResources(this.dtgBudgets_DeExt, "dtgBudgets_DeExt");
            this.dtgBudgets_DeExt.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dtgBudgets_DeExt.MultiSelect = false;
            this.dtgBudgets_DeExt.Name = "dtgBudgets_DeExt";
            this.dtgBudgets_DeExt.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dtgBudgets_DeExt.RowHeadersVisible = false;
            this.dtgBudgets_DeExt.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dtgBudgets_DeExt.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dtgBudgets_DeExt_CellFormatting);
            this.dtgBudgets_DeExt.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dtgBudget_DeExt_CellClick);
            // 
            // BUDDEITEID
            // 
            resources.ApplyResources(this.BUDDEITEID, "BUDDEITEID");
            this.BUDDEITEID.Name = "BUDDEITEID";
            this.BUDDEITEID.ReadOnly = true;
            // 
            // BUDDEEDIT
            // 
            dataGridViewCellStyle49.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle49.NullValue = null;
            dataGridViewCellStyle49.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle49.SelectionForeColor = System.Drawing.Color.Black;
            this.BUDDEEDIT.DefaultCellStyle = dataGridViewCellStyle49;
            resources.ApplyResources(this.BUDDEEDIT, "BUDDEEDIT");
            this.BUDDEEDIT.Image = ((System.Drawing.Image)(resources.GetObject("BUDDEEDIT.Image")));
            this.BUDDEEDIT.Name = "BUDDEEDIT";
            // 
            // BUDDESUPP
            // 
            dataGridViewCellStyle50.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle50.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle50.NullValue = null;
            dataGridViewCellStyle50.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle50.SelectionForeColor = System.Drawing.Color.Black;
            this.BUDDESUPP.DefaultCellStyle = dataGridViewCellStyle50;
            resources.ApplyResources(this.BUDDESUPP, "BUDDESUPP");
            this.BUDDESUPP.Image = ((System.Drawing.Image)(resources.GetObject("BUDDESUPP.Image")));
            this.BUDDESUPP.Name = "BUDDESUPP";
            // 
            // BUDDEITENUM
            // 
            resources.ApplyResources(this.BUDDEITENUM, "BUDDEITENUM");
            this.BUDDEITENUM.Name = "BUDDEITENUM";
            this.BUDDEITENUM.ReadOnly = true;
            // 
            // BUDDEITENAME
            // 
            resources.ApplyResources(this.BUDDEITENAME, "BUDDEITENAME");
            this.BUDDEITENAME.Name = "BUDDEITENAME";
            this.BUDDEITENAME.ReadOnly = true;
            // 
            // BUDDECPTM2
            // 
            dataGridViewCellStyle51.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.BUDDECPTM2.DefaultCellStyle = dataGridViewCellStyle51;
            resources.ApplyResources(this.BUDDECPTM2, "BUDDECPTM2");
            this.BUDDECPTM2.Name = "BUDDECPTM2";
            this.BUDDECPTM2.ReadOnly = true;
            // 
            // BUDDEBUDM2
            // 
            dataGridViewCellStyle52.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.BUDDEBUDM2.DefaultCellStyle = dataGridViewCellStyle52;
            resources.ApplyResources(this.BUDDEBUDM2, "BUDDEBUDM2");
            this.BUDDEBUDM2.Name = "BUDDEBUDM2";
            this.BUDDEBUDM2.ReadOnly = true;
            // 
            // BUDDECPTM1
            // 
            dataGridViewCellStyle53.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.BUDDECPTM1.DefaultCellStyle = dataGridViewCellStyle53;
            resources.ApplyResources(this.BUDDECPTM1, "BUDDECPTM1");
            this.BUDDECPTM1.Name = "BUDDECPTM1";
            this.BUDDECPTM1.ReadOnly = true;
            // 
            // BUDDEBUDM1
            // 
            dataGridViewCellStyle54.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.BUDDEBUDM1.DefaultCellStyle = dataGridViewCellStyle54;
            resources.ApplyResources(this.BUDDEBUDM1, "BUDDEBUDM1");
            this.BUDDEBUDM1.Name = "BUDDEBUDM1";
            this.BUDDEBUDM1.ReadOnly = true;
            // 
            // BUDDECPTACT
            // 
            dataGridViewCellStyle55.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.BUDDECPTACT.DefaultCellStyle = dataGridViewCellStyle55;
            resources.ApplyResources(this.BUDDECPTACT, "BUDDECPTACT");
            this.BUDDECPTACT.Name = "BUDDECPTACT";
            this.BUDDECPTACT.ReadOnly = true;
            // 
            // BUDDEBUDACT
            // 
            dataGridViewCellStyle56.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.BUDDEBUDACT.DefaultCellStyle = dataGridViewCellStyle56;
            resources.ApplyResources(this.BUDDEBUDACT, "BUDDEBUDACT");
            this.BUDDEBUDACT.Name = "BUDDEBUDACT";
            this.BUDDEBUDACT.ReadOnly = true;
            // 
            // BUDDEVIDE
            // 
            resources.ApplyResources(this.BUDDEVIDE, "BUDDEVIDE");
            this.BUDDEVIDE.Name = "BUDDEVIDE";
            this.BUDDEVIDE.ReadOnly = true;
            // 
            // lblBudgets_DeExt_BuAc
            // 
            resources.ApplyResources(this.lblBudgets_DeExt_BuAc, "lblBudgets_DeExt_BuAc");
            this.lblBudgets_DeExt_BuAc.Name = "lblBudgets_DeExt_BuAc";
            // 
            // lblBudgets_DeExt_CpAc
            // 
            resources.ApplyResources(this.lblBudgets_DeExt_CpAc, "lblBudgets_DeExt_CpAc");
            this.lblBudgets_DeExt_CpAc.Name = "lblBudgets_DeExt_CpAc";
            // 
            // lblBudgets_DeExt_CpM2
            // 
            resources.ApplyResources(this.lblBudgets_DeExt_CpM2, "lblBudgets_DeExt_CpM2");
            this.lblBudgets_DeExt_CpM2.Name = "lblBudgets_DeExt_CpM2";
            // 
            // lblBudgets_DeExt_BuM1
            // 
            resources.ApplyResources(this.lblBudgets_DeExt_BuM1, "lblBudgets_DeExt_BuM1");
            this.lblBudgets_DeExt_BuM1.Name = "lblBudgets_DeExt_BuM1";
            // 
            // lblBudgets_DeExt_BuM2
            // 
            resources.ApplyResources(this.lblBudgets_DeExt_BuM2, "lblBudgets_DeExt_BuM2");
            this.lblBudgets_DeExt_BuM2.Name = "lblBudgets_DeExt_BuM2";
            // 
            // lblBudgets_DeExt_CpM1
            // 
            resources.ApplyResources(this.lblBudgets_DeExt_CpM1, "lblBudgets_DeExt_CpM1");
            this.lblBudgets_DeExt_CpM1.Name = "lblBudgets_DeExt_CpM1";
            // 
            // errorBudgets
            // 
            this.errorBudgets.ContainerControl = this;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.spcBudgets);
            this.KeyPreview = true;
            this.Name = "frmBudgetsSaisie";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmBudgetsSaisie_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmBudgetsSaisie_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmBudgetsSaisie_KeyDown);
            this.spcBudgets.Panel1.ResumeLayout(false);
            this.spcBudgets.Panel1.PerformLayout();
            this.spcBudgets.Panel2.ResumeLayout(false);
            this.spcBudgets.ResumeLayout(false);
            this.tstBudgets.ResumeLayout(false);
            this.tstBudgets.PerformLayout();
            this.tabBudget.ResumeLayout(false);
            this.tabBudget_Page06.ResumeLayout(false);
            this.tabBudget_Page06.PerformLayout();
            this.tabBudget_Page01.ResumeLayout(false);
            this.Container_RO_01.Panel1.ResumeLayout(false);
            this.Container_RO_01.Panel1.PerformLayout();
            this.Container_RO_01.Panel2.ResumeLayout(false);
            this.Container_RO_01.ResumeLayout(false);
            this.grbBudgetRO_M1.ResumeLayout(false);
            this.grbBudgetRO_M1.PerformLayout();
            this.grbBudgetRO_M2.ResumeLayout(false);
            this.grbBudgetRO_M2.PerformLayout();
            this.Container_RO_02.Panel1.ResumeLayout(false);
            this.Container_RO_02.Panel2.ResumeLayout(false);
            this.Container_RO_02.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtgBudgets_ReOrd)).EndInit();
            this.tabBudget_Page02.ResumeLayout(false);
            this.Container_RE_01.Panel1.ResumeLayout(false);
            this.Container_RE_01.Panel1.PerformLayout();
            this.Container_RE_01.Panel2.ResumeLayout(false);
            this.Container_RE_01.ResumeLayout(false);
            this.grbBudgetRE_M2.ResumeLayout(false);
            this.grbBudgetRE_M2.PerformLayout();
            this.grbBudgetRE_M1.ResumeLayout(false);
            this.grbBudgetRE_M1.PerformLayout();
            this.Container_RE_02.Panel1.ResumeLayout(false);
            this.Container_RE_02.Panel2.ResumeLayout(false);
            this.Container_RE_02.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtgBudgets_ReExt)).EndInit();
            this.tabBudget_Page03.ResumeLayout(false);
            this.Container_DO1_01.Panel1.ResumeLayout(false);
            this.Container_DO1_01.Panel1.PerformLayout();
            this.Container_DO1_01.Panel2.ResumeLayout(false);
            this.Container_DO1_01.ResumeLayout(false);
            this.grbBudgetDO1_M2.ResumeLayout(false);
            this.grbBudgetDO1_M2.PerformLayout();
            this.grbBudgetDO1_M1.ResumeLayout(false);
            this.grbBudgetDO1_M1.PerformLayout();
            this.Container_DO1_02.Panel1.ResumeLayout(false);
            this.Container_DO1_02.Panel2.ResumeLayout(false);
            this.Container_DO1_02.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtgBudgets_DeOrd1)).EndInit();
            this.tabBudget_Page04.ResumeLayout(false);
            this.Container_DO2_01.Panel1.ResumeLayout(false);
            this.Container_DO2_01.Panel1.PerformLayout();
            this.Container_DO2_01.Panel2.ResumeLayout(false);
            this.Container_DO2_01.ResumeLayout(false);
            this.grbBudgetDO2_M2.ResumeLayout(false);
            this.grbBudgetDO2_M2.PerformLayout();
            this.grbBudgetDO2_M1.ResumeLayout(false);
            this.grbBudgetDO2_M1.PerformLayout();
            this.Container_DO2_02.Panel1.ResumeLayout(false);
            this.Container_DO2_02.Panel2.ResumeLayout(false);
            this.Container_DO2_02.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtgBudgets_DeOrd2)).EndInit();
            this.tabBudget_Page05.ResumeLayout(false);
            this.Container_DE_01.Panel1.ResumeLayout(false);
            this.Container_DE_01.Panel1.PerformLayout();
            this.Container_DE_01.Panel2.ResumeLayout(false);
            this.Container_DE_01.ResumeLayout(false);
            this.grbBudgetDE_M2.ResumeLayout(false);
            this.grbBudgetDE_M2.PerformLayout();
            this.grbBudgetDE_M1.ResumeLayout(false);
            this.grbBudgetDE_M1.PerformLayout();
            this.Container_DE_02.Panel1.ResumeLayout(false);
            this.Container_DE_02.Panel2.ResumeLayout(false);
            this.Container_DE_02.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtgBudgets_DeExt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorBudgets)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
