namespace MILELIN
{
    partial class frmFirstRepris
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

        private System.Windows.Forms.ToolStrip tstReprises;
        private System.Windows.Forms.ToolStripButton tsbReprises_Print;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbReprises_Save;
        private System.Windows.Forms.TabControl tabBudget;
        private System.Windows.Forms.TabPage tabBudget_Page01;
        private System.Windows.Forms.SplitContainer Container_RO_01;
        private System.Windows.Forms.Label lblRO_Num;
        private System.Windows.Forms.GroupBox grbBudgetRO;
        private System.Windows.Forms.Label lblROBudM2;
        private System.Windows.Forms.Label lblROBudM1;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.GroupBox grbCompteRO;
        private System.Windows.Forms.Label lblROCptM2;
        private System.Windows.Forms.Label lblROCptM1;
        private System.Windows.Forms.Label lblRO_Lib;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label lblBudgetRO_CP00;
        private System.Windows.Forms.SplitContainer Container_RO_02;
        private System.Windows.Forms.DataGridView dtg_ReOrd;
        private System.Windows.Forms.Label lblTot_ReOrd_CptM2;
        private System.Windows.Forms.Label lblTot_ReOrd_BudM1;
        private System.Windows.Forms.Label lblTot_ReOrd_CptM1;
        private System.Windows.Forms.Label lblTot_ReOrd_BudM2;
        private System.Windows.Forms.TabPage tabBudget_Page02;
        private System.Windows.Forms.SplitContainer Container_RE_01;
        private System.Windows.Forms.SplitContainer Container_RE_02;
        private System.Windows.Forms.Label lblTot_ReExt_CptM2;
        private System.Windows.Forms.Label lblTot_ReExt_BudM1;
        private System.Windows.Forms.Label lblTot_ReExt_CptM1;
        private System.Windows.Forms.Label lblTot_ReExt_BudM2;
        private System.Windows.Forms.TabPage tabBudget_Page03;
        private System.Windows.Forms.TabPage tabBudget_Page04;
        private System.Windows.Forms.TabPage tabBudget_Page05;
        private System.Windows.Forms.Label lblRE_Num;
        private System.Windows.Forms.GroupBox grbBudgetRE;
        private System.Windows.Forms.Label lblREBudM2;
        private System.Windows.Forms.Label lblREBudM1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox grbCompteRE;
        private System.Windows.Forms.Label lblRECptM2;
        private System.Windows.Forms.Label lblRECptM1;
        private System.Windows.Forms.Label lblRE_Lib;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.DataGridView dtg_ReExt;
        private System.Windows.Forms.TextBox txtROBudM1;
        private System.Windows.Forms.TextBox txtROBudM2;
        private System.Windows.Forms.TextBox txtROCptM1;
        private System.Windows.Forms.TextBox txtROCptM2;
        private System.Windows.Forms.TextBox txtREBudM1;
        private System.Windows.Forms.TextBox txtREBudM2;
        private System.Windows.Forms.TextBox txtRECptM1;
        private System.Windows.Forms.TextBox txtRECptM2;
        private System.Windows.Forms.Label lblTotRecettesCptM2;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label lblTotDepensesCptM2;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label lblSoldeCptM2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DataGridViewTextBoxColumn REITEID;
        private System.Windows.Forms.DataGridViewImageColumn REEDIT;
        private System.Windows.Forms.DataGridViewTextBoxColumn REITENUM;
        private System.Windows.Forms.DataGridViewTextBoxColumn REITENAME;
        private System.Windows.Forms.DataGridViewTextBoxColumn RECPTM2;
        private System.Windows.Forms.DataGridViewTextBoxColumn RECPTM1;
        private System.Windows.Forms.DataGridViewTextBoxColumn REBUDM2;
        private System.Windows.Forms.DataGridViewTextBoxColumn REBUDM1;
        private System.Windows.Forms.SplitContainer Container_DO1_01;
        private System.Windows.Forms.Label lblDO1_Num;
        private System.Windows.Forms.GroupBox grbBudgetDO1;
        private System.Windows.Forms.TextBox txtDO1BudM1;
        private System.Windows.Forms.TextBox txtDO1BudM2;
        private System.Windows.Forms.Label lblDO1BudM2;
        private System.Windows.Forms.Label lblDO1BudM1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.GroupBox grbCompteDO1;
        private System.Windows.Forms.TextBox txtDO1CptM1;
        private System.Windows.Forms.TextBox txtDO1CptM2;
        private System.Windows.Forms.Label lblDO1CptM2;
        private System.Windows.Forms.Label lblDO1CptM1;
        private System.Windows.Forms.Label lblDO1_Lib;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.SplitContainer Container_DO1_02;
        private System.Windows.Forms.DataGridView dtg_DeOrd1;
        private System.Windows.Forms.Label lblTot_DeOrd1_CptM2;
        private System.Windows.Forms.Label lblTot_DeOrd1_BudM1;
        private System.Windows.Forms.Label lblTot_DeOrd1_CptM1;
        private System.Windows.Forms.Label lblTot_DeOrd1_BudM2;
        private System.Windows.Forms.SplitContainer Container_DO2_01;
        private System.Windows.Forms.Label lblDO2_Num;
        private System.Windows.Forms.GroupBox grbBudgetDO2;
        private System.Windows.Forms.TextBox txtDO2BudM1;
        private System.Windows.Forms.TextBox txtDO2BudM2;
        private System.Windows.Forms.Label lblDO2BudM2;
        private System.Windows.Forms.Label lblDO2BudM1;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.GroupBox grbCompteDO2;
        private System.Windows.Forms.TextBox txtDO2CptM1;
        private System.Windows.Forms.TextBox txtDO2CptM2;
        private System.Windows.Forms.Label lblDO2CptM2;
        private System.Windows.Forms.Label lblDO2CptM1;
        private System.Windows.Forms.Label lblDO2_Lib;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.SplitContainer Container_DO2_02;
        private System.Windows.Forms.DataGridView dtg_DeOrd2;
        private System.Windows.Forms.Label lblTot_DeOrd2_CptM2;
        private System.Windows.Forms.Label lblTot_DeOrd2_BudM1;
        private System.Windows.Forms.Label lblTot_DeOrd2_CptM1;
        private System.Windows.Forms.Label lblTot_DeOrd2_BudM2;
        private System.Windows.Forms.SplitContainer Container_DE_01;
        private System.Windows.Forms.Label lblDE_Num;
        private System.Windows.Forms.GroupBox grbBudgetDE;
        private System.Windows.Forms.TextBox txtDEBudM1;
        private System.Windows.Forms.TextBox txtDEBudM2;
        private System.Windows.Forms.Label lblDEBudM2;
        private System.Windows.Forms.Label lblDEBudM1;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.GroupBox grbCompteDE;
        private System.Windows.Forms.TextBox txtDECptM1;
        private System.Windows.Forms.TextBox txtDECptM2;
        private System.Windows.Forms.Label lblDECptM2;
        private System.Windows.Forms.Label lblDECptM1;
        private System.Windows.Forms.Label lblDE_Lib;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.SplitContainer Container_DE_02;
        private System.Windows.Forms.DataGridView dtg_DeExt;
        private System.Windows.Forms.Label lblTot_DeExt_CptM2;
        private System.Windows.Forms.Label lblTot_DeExt_BudM1;
        private System.Windows.Forms.Label lblTot_DeExt_CptM1;
        private System.Windows.Forms.Label lblTot_DeExt_BudM2;
        private System.Windows.Forms.DataGridViewTextBoxColumn DO1ITEID;
        private System.Windows.Forms.DataGridViewImageColumn DO1EDIT;
        private System.Windows.Forms.DataGridViewTextBoxColumn DO1ITENUM;
        private System.Windows.Forms.DataGridViewTextBoxColumn DO1ITENAME;
        private System.Windows.Forms.DataGridViewTextBoxColumn DO1CPTM2;
        private System.Windows.Forms.DataGridViewTextBoxColumn DO1CPTM1;
        private System.Windows.Forms.DataGridViewTextBoxColumn DO1BUDM2;
        private System.Windows.Forms.DataGridViewTextBoxColumn DO1BUDM1;
        private System.Windows.Forms.DataGridViewTextBoxColumn DO2ITEID;
        private System.Windows.Forms.DataGridViewImageColumn DO2EDIT;
        private System.Windows.Forms.DataGridViewTextBoxColumn DO2ITENUM;
        private System.Windows.Forms.DataGridViewTextBoxColumn DO2ITENAME;
        private System.Windows.Forms.DataGridViewTextBoxColumn DO2CPTM2;
        private System.Windows.Forms.DataGridViewTextBoxColumn DO2CPTM1;
        private System.Windows.Forms.DataGridViewTextBoxColumn DO2BUDM2;
        private System.Windows.Forms.DataGridViewTextBoxColumn DO2BUDM1;
        private System.Windows.Forms.DataGridViewTextBoxColumn DEITEID;
        private System.Windows.Forms.DataGridViewImageColumn DEEDIT;
        private System.Windows.Forms.DataGridViewTextBoxColumn DEITENUM;
        private System.Windows.Forms.DataGridViewTextBoxColumn DEITENAME;
        private System.Windows.Forms.DataGridViewTextBoxColumn DECPTM2;
        private System.Windows.Forms.DataGridViewTextBoxColumn DECPTM1;
        private System.Windows.Forms.DataGridViewTextBoxColumn DEBUDM2;
        private System.Windows.Forms.DataGridViewTextBoxColumn DEBUDM1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ROITEID;
        private System.Windows.Forms.DataGridViewImageColumn ROEDIT;
        private System.Windows.Forms.DataGridViewTextBoxColumn ROITENUM;
        private System.Windows.Forms.DataGridViewTextBoxColumn ROITENAME;
        private System.Windows.Forms.DataGridViewTextBoxColumn ROCPTM2;
        private System.Windows.Forms.DataGridViewTextBoxColumn ROCPTM1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ROBUDM2;
        private System.Windows.Forms.DataGridViewTextBoxColumn ROBUDM1;
        private System.Windows.Forms.ErrorProvider errorBudgets;
        private System.Windows.Forms.GroupBox grbTotCompteM2;
        private System.Windows.Forms.GroupBox grbTotBudgetM2;
        private System.Windows.Forms.Label lblTotRecettesBudM2;
        private System.Windows.Forms.Label lblSoldeBudM2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblTotDepensesBudM2;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.GroupBox grbTotBudgetM1;
        private System.Windows.Forms.Label lblTotRecettesBudM1;
        private System.Windows.Forms.Label lblSoldeBudM1;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label lblTotDepensesBudM1;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.GroupBox grbTotCompteM1;
        private System.Windows.Forms.Label lblTotRecettesCptM1;
        private System.Windows.Forms.Label lblSoldeCptM1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label lblTotDepensesCptM1;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button butRO_Help;
        private System.Windows.Forms.Button butRE_Help;
        private System.Windows.Forms.Button butDO1_Help;
        private System.Windows.Forms.Button butDO2_Help;
        private System.Windows.Forms.Button butDE_Help;
        private System.Windows.Forms.ToolStripButton tsbReprises_Work;
    }
}
