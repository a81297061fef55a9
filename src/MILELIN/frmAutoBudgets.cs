/*
 * Shows a small wait dialog that, once on screen, runs one automatic update for a budget period
 * chosen by mode and then closes itself. Mode "CPT" hands off to
 * Globales.Auto_BudgetsModifCptM1_M2. The BUDMOD modes rewrite the previous-year budget columns of
 * every detail row of the period and then mark its budget as modified.
 */
using System;
using System.Data;
using System.Windows.Forms;
using VariablesGlobales;

namespace MILELIN
{
    // Mise à jour automatique des montants repris dans un budget :
    // "CPT" les réalisés (comptes N-1 et N-2), "BUDMODM1" la colonne 'Budget - 1', "BUDMODM2" 'Budget - 1' et 'Budget - 2'
    public partial class frmAutoBudgets : Form
    {
        private string mode;
        private string periode;
        private Label lblAutoBudgets;

        public frmAutoBudgets(string mode, string periode)
        {
            this.mode = mode;
            this.periode = periode;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lblAutoBudgets = new Label();
            this.lblAutoBudgets.Dock = DockStyle.Fill;
            this.lblAutoBudgets.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblAutoBudgets.Text = "Mise à jour des montants du budget " + periode + " ...";
            this.ClientSize = new System.Drawing.Size(360, 80);
            this.Controls.Add(this.lblAutoBudgets);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.ControlBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Budgets";
            this.Shown += new EventHandler(this.frmAutoBudgets_Shown);
        }

        /// <summary>
        /// The work runs in Shown, and Refresh paints the label before the blocking calls start. An
        /// unknown mode just closes the dialog.
        /// </summary>
        private void frmAutoBudgets_Shown(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            Refresh();
            switch (mode)
            {
                case "CPT":
                    Globales.Auto_BudgetsModifCptM1_M2(periode);
                    break;
                case "BUDMODM1":
                    AutoBudgets_BudM(1);
                    break;
                case "BUDMODM2":
                    AutoBudgets_BudM(2);
                    break;
            }
            Cursor = Cursors.Default;
            Close();
        }

        // budget d'une année = budget initial + modifications
        private double AutoBudgets_GetBudget(string cartid, int annee)
        {
            // Adds the details of every budget of that year and the year's corrections. A missing
            // sum is handled by Get_DatasetScalarToDouble.
            return Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(budgdetbudact) as total from budgets_items,budgets_items_details where budgid = budgdetbudid and budgdetiteid = " + cartid + " and budgperiode = '" + annee + "'")
                + Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(budgmodmont) as total from budgets_items_modif where budgmoditeid = " + cartid + " and budgmodperiode = '" + annee + "'");
        }

        private void AutoBudgets_BudM(int nbAnnees)
        {
            // periode must parse as a whole year, or Convert.ToInt32 throws. With periode "2024"
            // and nbAnnees 2, budm1 comes from 2023 and budm2 from 2022.
            int annee = Convert.ToInt32(periode);
            DataSet ds = Globales.dbFAEG.Get_Dataset("select budgdetiteid from budgets_items,budgets_items_details where budgid = budgdetbudid and budgperiode = '" + periode.Replace("'", "''") + "'");
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                string cartid = dr["budgdetiteid"].ToString();
                string strSQL = "update budgets_items_details set budgdetbudm1 = " + AutoBudgets_GetBudget(cartid, annee - 1);
                if (nbAnnees == 2) strSQL += ", budgdetbudm2 = " + AutoBudgets_GetBudget(cartid, annee - 2);
                Globales.dbFAEG.Save_DataSet(strSQL + " where budgdetiteid = " + cartid + " and budgdetperiode = '" + periode.Replace("'", "''") + "'");
            }
            // Runs after all rows are rewritten, setting the modified flag of the period's budget.
            Globales.dbFAEG.Save_DataSet("update budgets_items set budgstatutmod = true where budgperiode = '" + periode.Replace("'", "''") + "'");
        }
    }
}
