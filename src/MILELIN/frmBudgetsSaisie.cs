/*
 * Runs the budget entry form, which lays its lines out in five grids, one for each item class 1 to
 * 5 of the items table. BudgetsSaisie_Init sets captions, the status list and the toolbar, then
 * loads the current period. BudgetsSaisie_New fills the grids for a blank budget with the period's
 * figures and those of the two periods before it. The Maintain methods read flags in budgets_items
 * and, after asking or warning the user, open frmAutoBudgets to refresh realised amounts or the
 * 'Budget - 1' and 'Budget - 2' columns. Every SQL statement is built by joining strings, and text
 * values go through SqlText first.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Resources;
using System.Windows.Forms;
using VariablesGlobales;

namespace MILELIN
{
    public partial class frmBudgetsSaisie : Form
    {
        private IContainer components = null;

        private ResourceManager RM = null;

        /// <summary>
        /// Cell-edit flag, false until set by handlers outside this part of the class.
        /// </summary>
        private bool CellModif = false;

        /// <summary>
        /// Set back to false by BudgetsSaisie_New whenever a blank budget is built.
        /// </summary>
        private bool BudModif = false;

        /// <summary>
        /// Set to true by BudgetsSaisie_Init just before the first load of the current period.
        /// </summary>
        private bool BudInit = false;

        /// <summary>
        /// Cleared by BudgetsSaisie_Init before the first load.
        /// </summary>
        private bool ModifRaz = false;

        /// <summary>
        /// Row-number trackers for the five grids. Each starts at -1, a value that no DataGridView
        /// row index can take.
        /// </summary>
        private int rowloadedROnum = -1;

        private int rowloadedREnum = -1;

        private int rowloadedDO1num = -1;

        private int rowloadedDO2num = -1;

        private int rowloadedDEnum = -1;

        /// <summary>
        /// Stored index, starting at 0.
        /// </summary>
        private int OldIndex = 0;

        public frmBudgetsSaisie()
        {
            // RM reads this form's resource set from its own assembly. Every Get_Translation call
            // in the class takes RM with a key and a French text.
            this.RM = new ResourceManager("MILELIN.frmBudgetsSaisie", typeof(frmBudgetsSaisie).Assembly);
            this.InitializeComponent();
        }

        /// <summary>
        /// Doubles every single quote so the value can sit inside a single-quoted SQL literal. For
        /// example, a'b becomes a''b. A null input returns null, and string concatenation then adds
        /// nothing to the statement.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// One-time setup. The grid tabs stay disabled while the current period loads and are
        /// enabled only after BudgetsSaisie_Load returns.
        /// </summary>
        private void BudgetsSaisie_Init()
        {
            Text = Globales.Get_Translation(RM, "msgLab001", "Saisie des budgets");
            lblExercice.Text = Globales.dbFAEG.Signaletique.SignPeriode;
            // Tooltips stay up for 25 seconds, appear after half a second, and show even when the
            // form is not active.
            toolTip1.AutoPopDelay = 25000;
            toolTip1.InitialDelay = 500;
            toolTip1.ReshowDelay = 500;
            toolTip1.ShowAlways = true;
            toolTip1.SetToolTip(butRO_Help, "");
            tabBudget.Enabled = false;
            // The five budget text boxes start disabled here, and nothing in this method enables
            // them again.
            txtBudgetRO_Bud.Enabled = false;
            txtBudgetRE_Bud.Enabled = false;
            txtBudgetDO1_Bud.Enabled = false;
            txtBudgetDO2_Bud.Enabled = false;
            txtBudgetDE_Bud.Enabled = false;
            // The status combo gets four entries, at indexes 0 to 3, and starts on the first one.
            cmbBudgets_Statut.Items.Clear();
            cmbBudgets_Statut.Items.Add(Globales.Get_Translation(RM, "msgLab016", "En cours d'élaboration"));
            cmbBudgets_Statut.Items.Add(Globales.Get_Translation(RM, "msgLab017", "Approuvé par la fabrique d'église"));
            cmbBudgets_Statut.Items.Add(Globales.Get_Translation(RM, "msgLab014", "En attente d'approbation par l'autorité de tutelle"));
            cmbBudgets_Statut.Items.Add(Globales.Get_Translation(RM, "msgLab015", "Approuvé par l'autorité de tutelle"));
            cmbBudgets_Statut.SelectedIndex = 0;
            // The two item-maintenance buttons are shown only when appItemsModif is set. Otherwise
            // their visibility is left as it already was.
            if (Globales.AppParam.appItemsModif)
            {
                tsbBudgets_ModifCpt.Visible = true;
                tsbBudgets_InsertItems.Visible = true;
            }

            // The caption keys are picked by SignDiocSocId. When it equals 10, the keys ending in
            // "b" are used, and the justification labels name articles D21 and D22 rather than
            // article ranges.
            if (Globales.dbFAEG.Signaletique.SignDiocSocId != 10L)
            {
                label4.Text = Globales.Get_Translation(RM, "label4.Text", "L'article 52 (déficit présumé de l'exercice antérieur)");
                label9.Text = Globales.Get_Translation(RM, "label9.Text", "L'article 20 (excédent présumé de l'exercice antérieur)");
                label14.Text = Globales.Get_Translation(RM, "label14.Text", "Justification des dépenses aux articles 1 à 15 dont le montant est supérieur à l'exercice pénultième");
                label15.Text = Globales.Get_Translation(RM, "label15.Text", "Justification des dépenses aux articles 16 à 26 - base horaire (en 40ème)");
            }
            else
            {
                label4.Text = Globales.Get_Translation(RM, "label4b.Text", "L'article 52 (déficit présumé de l'exercice antérieur)");
                label9.Text = Globales.Get_Translation(RM, "label9b.Text", "L'article 20 (excédent présumé de l'exercice antérieur)");
                label14.Text = Globales.Get_Translation(RM, "label14b.Text", "Justification des dépenses aux articles D21");
                label15.Text = Globales.Get_Translation(RM, "label15b.Text", "Justification des dépenses aux articles D22");
            }

            // The toolbar is set with false, and the flags are settled before BudgetsSaisie_Load
            // runs, so that method starts from this state.
            BudgetsSaisie_MaintToolbar(false);
            BudInit = true;
            ModifRaz = false;
            BudgetsSaisie_Load(Globales.dbFAEG.Signaletique.SignPeriode);
            tabBudget.Enabled = true;
        }

        /// <summary>
        /// Looks for rows of the given period that have budgstatutdef false and budgstatut below 3.
        /// The question is asked once for each matching row, so several rows lead to several
        /// prompts for the same period.
        /// </summary>
        private void BudgetsSaisie_Maintain(string paramExercice)
        {
            frmAutoBudgets frmAutoBudgets;
            DataSet dataSet = Globales.dbFAEG.Get_Dataset("select budgperiode from budgets_items where budgperiode = '" + SqlText(paramExercice) + "' and budgstatutdef = false and budgstatut < 3 order by budgperiode");
            // Both the table count and the row count are checked, so an empty result does nothing
            // at all.
            if (dataSet.Tables.Count > 0 && dataSet.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow ro in dataSet.Tables[0].Rows)
                {
                    // The default button is No (Button2), so pressing Enter does not start an
                    // update.
                    if (MessageBox.Show(Globales.Get_Translation(RM, "msgLab027", "Les montants réalisés renseignés dans le budget doivent être mis à jour :") + "\n" + Globales.Get_Translation(RM, "msgLab026", "Voulez-vous mettre ces montants à jour ?"),
                        Text, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        // Refresh repaints this form at once, before the modal dialog takes over.
                        Refresh();
                        // On Yes, frmAutoBudgets runs in "CPT" mode for the row's period. Close is
                        // called once ShowDialog has returned.
                        frmAutoBudgets = new frmAutoBudgets("CPT", ro["budgperiode"].ToString());
                        frmAutoBudgets.ShowDialog();
                        frmAutoBudgets.Close();
                    }
                    else
                    {
                        // On No, an update on budgstatutdef is run for the whole period rather
                        // than for the single row.
                        Globales.dbFAEG.Save_DataSet("update budgets_items set budgstatutdef = false where budgperiode = '" + SqlText(ro["budgperiode"].ToString()) + "'");
                    }
                }
            }
        }

        /// <summary>
        /// Acts only when the given period has rows with budgstatutmod false and budgstatut below
        /// 3. It then looks at the next period to decide whether one or two prior-budget columns
        /// need refreshing.
        /// </summary>
        private void BudgetsSaisie_MaintainBudM1OnLoad(string periode)
        {
            frmAutoBudgets frmAutoBudgets;
            DataSet dataSet = Globales.dbFAEG.Get_Dataset("select budgperiode from budgets_items where budgperiode = '" + SqlText(periode) + "' and budgstatutmod = false and budgstatut < 3 order by budgperiode");
            if (dataSet.Tables.Count > 0 && dataSet.Tables[0].Rows.Count > 0)
            {
                // The next period is computed as an integer and written back as digits, so it is
                // not escaped. For example, "2024" gives a lookup of '2025'. A period that is not
                // numeric makes Convert.ToInt32 throw.
                dataSet = Globales.dbFAEG.Get_Dataset("select budgperiode from budgets_items where budgperiode = '" + (Convert.ToInt32(periode) + 1).ToString() + "' and budgstatut < 3 order by budgperiode");
                if (dataSet.Tables.Count > 0)
                {
                    // If the next period has qualifying rows, both 'Budget - 1' and 'Budget - 2'
                    // are offered for update in "BUDMODM2" mode. If it has none, only 'Budget - 1'
                    // is offered, in "BUDMODM1" mode. Both modes run on this same period.
                    if (dataSet.Tables[0].Rows.Count > 0)
                    {
                        if (MessageBox.Show(Globales.Get_Translation(RM, "msgLab038", "Les montants repris dans les colonnes 'Budget - 1' et 'Budget - 2' des budgets doivent être mis à jour.") + "\n" + Globales.Get_Translation(RM, "msgLab034", "Voulez-vous mettre ces montants à jour ?"),
                            Text, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                        {
                            Refresh();
                            frmAutoBudgets = new frmAutoBudgets("BUDMODM2", periode);
                            frmAutoBudgets.ShowDialog();
                            frmAutoBudgets.Close();
                        }
                        else
                        {
                            // Refusing either prompt runs the same update on budgstatutmod for the
                            // period.
                            Globales.dbFAEG.Save_DataSet("update budgets_items set budgstatutmod = false where budgperiode = '" + SqlText(periode) + "'");
                        }
                    }
                    else if (MessageBox.Show(Globales.Get_Translation(RM, "msgLab037", "Les montants repris dans la colonne 'Budget - 1'  du budget doivent être mis à jour.") + "\n" + Globales.Get_Translation(RM, "msgLab034", "Voulez-vous mettre ces montants à jour ?"),
                        Text, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        Refresh();
                        frmAutoBudgets = new frmAutoBudgets("BUDMODM1", periode);
                        frmAutoBudgets.ShowDialog();
                        frmAutoBudgets.Close();
                    }
                    else
                    {
                        Globales.dbFAEG.Save_DataSet("update budgets_items set budgstatutmod = false where budgperiode = '" + SqlText(periode) + "'");
                    }
                }
            }
        }

        /// <summary>
        /// Unlike the load check, no choice is given here. The user is only told, and the refresh
        /// always runs when the next period exists with budgstatut below 3.
        /// </summary>
        private void BudgetsSaisie_MaintainBudM1OnSave(string periode)
        {
            frmAutoBudgets frmAutoBudgets;
            // Example: saving 2024 checks for 2025 here and then for 2026 below. If 2025 has no
            // qualifying rows, nothing happens.
            DataSet dataSet = Globales.dbFAEG.Get_Dataset("select budgperiode from budgets_items where budgperiode = '" + (Convert.ToInt32(periode) + 1).ToString() + "' and budgstatut < 3 order by budgperiode");
            if (dataSet.Tables.Count > 0 && dataSet.Tables[0].Rows.Count > 0)
            {
                dataSet = Globales.dbFAEG.Get_Dataset("select budgperiode from budgets_items where budgperiode = '" + (Convert.ToInt32(periode) + 2).ToString() + "' and budgstatut < 3 order by budgperiode");
                if (dataSet.Tables.Count > 0)
                {
                    if (dataSet.Tables[0].Rows.Count > 0)
                    {
                        // The message ends with both affected periods, "2025 - 2026" in the
                        // example. frmAutoBudgets then runs in "BUDMODM2" mode on the next period,
                        // 2025, not on the saved one.
                        MessageBox.Show(Globales.Get_Translation(RM, "msgLab040", "Les montants repris dans les colonnes 'Budget - 1' et 'Budget - 2' vont être mis à jour.") + " " + (Convert.ToInt32(periode) + 1).ToString()
                            + " - " + (Convert.ToInt32(periode) + 2).ToString(), Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        Refresh();
                        frmAutoBudgets = new frmAutoBudgets("BUDMODM2", (Convert.ToInt32(periode) + 1).ToString());
                        frmAutoBudgets.ShowDialog();
                        frmAutoBudgets.Close();
                    }
                    else
                    {
                        // Only the next period exists with qualifying rows, so only its 'Budget -
                        // 1' column is refreshed, in "BUDMODM1" mode on that period.
                        MessageBox.Show(Globales.Get_Translation(RM, "msgLab039", "Les montants repris dans la colonne 'Budget - 1'  vont être mis à jour.") + " " + (Convert.ToInt32(periode) + 1).ToString(), Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        Refresh();
                        frmAutoBudgets = new frmAutoBudgets("BUDMODM1", (Convert.ToInt32(periode) + 1).ToString());
                        frmAutoBudgets.ShowDialog();
                        frmAutoBudgets.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Returns false when exeropenedbud of the exercise before the signaletique period is zero
        /// or less. Otherwise it returns true. Example: with period 2025, the exercise is matched
        /// by formatting exerstart as 'yyyy' and comparing it with '2024'.
        /// </summary>
        public bool BudgetsSaisie_Before()
        {
            var before = true;
            if (Globales.dbFAEG.Get_DatasetScalarToInt("select exeropenedbud from exercices where format(exerstart,'yyyy') = '" + (Convert.ToInt32(Globales.dbFAEG.Signaletique.SignPeriode) - 1).ToString() + "'") <= 0L)
                before = false;
            return before;
        }

        /// <summary>
        /// Builds an empty budget for the given exercise. Each grid gets one row per item of its
        /// class, with a zero current budget next to the figures from BudgetsSaisie_GetCompte and
        /// BudgetsSaisie_GetBudget. Class 1 fills ReOrd, 2 ReExt, 3 DeOrd1, 4 DeOrd2 and 5 DeExt.
        /// </summary>
        public void BudgetsSaisie_New(string paramExercice)
        {
            toolTip1.SetToolTip(butRO_Help, "");
            BudModif = false;
            DataSet dataSet = null;
            int rowIndex = 0;
            // The five total labels of each grid are set to "0.00" first. BudgetsSaisie_Total runs
            // only after all grids are filled.
            lblBudgetRO_BU01.Text = "0.00";
            lblBudgetRO_BU02.Text = "0.00";
            lblBudgetRO_CP00.Text = "0.00";
            lblBudgetRO_CP01.Text = "0.00";
            lblBudgetRO_CP02.Text = "0.00";
            // Clearing first means calling this again never stacks rows onto an earlier load.
            dtgBudgets_ReOrd.Rows.Clear();
            // Converted once here. A non-numeric exercise throws before any grid is touched.
            int exercice = Convert.ToInt32(paramExercice);
            // Only items with cartdeleted false and cartdiavis true are taken, ordered by cartnum,
            // so the grid rows follow item numbers.
            dataSet = Globales.dbFAEG.Get_Dataset("select * from items where cartcha = 1 and cartdeleted = false and cartdiavis = true order by cartnum");
            foreach (DataRow dataRow in dataSet.Tables[0].Rows)
            {
                rowIndex = dtgBudgets_ReOrd.Rows.Add();
                dtgBudgets_ReOrd.Rows[rowIndex].Cells["budroiteid"].Value = dataRow["cartid"].ToString();
                dtgBudgets_ReOrd.Rows[rowIndex].Cells["budroitenum"].Value = dataRow["cartnum"].ToString();
                // The item name is the Dutch one only when CurrentLanguage is "NL" in any letter
                // case. Every other language gets the French name.
                if (Globales.CurrentLanguage.ToUpper().CompareTo("NL") == 0)
                    dtgBudgets_ReOrd.Rows[rowIndex].Cells["budroitename"].Value = dataRow["cartnamebudnl"].ToString();
                else
                    dtgBudgets_ReOrd.Rows[rowIndex].Cells["budroitename"].Value = dataRow["cartnamebudfr"].ToString();

                // The current budget starts at "0.00" for the user to fill in.
                dtgBudgets_ReOrd.Rows[rowIndex].Cells["budrobudact"].Value = "0.00";
                // The columns then hold the current year's account figure, followed by the budget
                // and account figures of exercice - 1 and exercice - 2, each formatted with
                // AmountFormat. For example, exercise 2025 reads 2025, 2024 and 2023.
                dtgBudgets_ReOrd.Rows[rowIndex].Cells["budrocptact"].Value = BudgetsSaisie_GetCompte(Convert.ToInt32(dataRow["cartid"].ToString()), exercice).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                dtgBudgets_ReOrd.Rows[rowIndex].Cells["budrobudm1"].Value = BudgetsSaisie_GetBudget(Convert.ToInt32(dataRow["cartid"].ToString()), exercice - 1).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                dtgBudgets_ReOrd.Rows[rowIndex].Cells["budrocptm1"].Value = BudgetsSaisie_GetCompte(Convert.ToInt32(dataRow["cartid"].ToString()), exercice - 1).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                dtgBudgets_ReOrd.Rows[rowIndex].Cells["budrobudm2"].Value = BudgetsSaisie_GetBudget(Convert.ToInt32(dataRow["cartid"].ToString()), exercice - 2).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                dtgBudgets_ReOrd.Rows[rowIndex].Cells["budrocptm2"].Value = BudgetsSaisie_GetCompte(Convert.ToInt32(dataRow["cartid"].ToString()), exercice - 2).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
            }

            lblBudgetRE_BU01.Text = "0.00";
            lblBudgetRE_BU02.Text = "0.00";
            lblBudgetRE_CP00.Text = "0.00";
            lblBudgetRE_CP01.Text = "0.00";
            lblBudgetRE_CP02.Text = "0.00";
            dtgBudgets_ReExt.Rows.Clear();
            // Same pattern as the first grid, this time for item class 2.
            dataSet = Globales.dbFAEG.Get_Dataset("select * from items where cartcha = 2 and cartdeleted = false and cartdiavis = true order by cartnum");
            foreach (DataRow dataRow in dataSet.Tables[0].Rows)
            {
                rowIndex = dtgBudgets_ReExt.Rows.Add();
                dtgBudgets_ReExt.Rows[rowIndex].Cells["budreiteid"].Value = dataRow["cartid"].ToString();
                dtgBudgets_ReExt.Rows[rowIndex].Cells["budreitenum"].Value = dataRow["cartnum"].ToString();
                if (Globales.CurrentLanguage.ToUpper().CompareTo("NL") == 0)
                    dtgBudgets_ReExt.Rows[rowIndex].Cells["budreitename"].Value = dataRow["cartnamebudnl"].ToString();
                else
                    dtgBudgets_ReExt.Rows[rowIndex].Cells["budreitename"].Value = dataRow["cartnamebudfr"].ToString();

                dtgBudgets_ReExt.Rows[rowIndex].Cells["budrebudact"].Value = "0.00";
                dtgBudgets_ReExt.Rows[rowIndex].Cells["budrecptact"].Value = BudgetsSaisie_GetCompte(Convert.ToInt32(dataRow["cartid"].ToString()), exercice).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                dtgBudgets_ReExt.Rows[rowIndex].Cells["budrebudm1"].Value = BudgetsSaisie_GetBudget(Convert.ToInt32(dataRow["cartid"].ToString()), exercice - 1).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                dtgBudgets_ReExt.Rows[rowIndex].Cells["budrecptm1"].Value = BudgetsSaisie_GetCompte(Convert.ToInt32(dataRow["cartid"].ToString()), exercice - 1).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                dtgBudgets_ReExt.Rows[rowIndex].Cells["budrebudm2"].Value = BudgetsSaisie_GetBudget(Convert.ToInt32(dataRow["cartid"].ToString()), exercice - 2).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                dtgBudgets_ReExt.Rows[rowIndex].Cells["budrecptm2"].Value = BudgetsSaisie_GetCompte(Convert.ToInt32(dataRow["cartid"].ToString()), exercice - 2).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
            }

            lblBudgetDO1_BU01.Text = "0.00";
            lblBudgetDO1_BU02.Text = "0.00";
            lblBudgetDO1_CP00.Text = "0.00";
            lblBudgetDO1_CP01.Text = "0.00";
            lblBudgetDO1_CP02.Text = "0.00";
            dtgBudgets_DeOrd1.Rows.Clear();
            // Same pattern, for item class 3 in the first ordinary-expense grid.
            dataSet = Globales.dbFAEG.Get_Dataset("select * from items where cartcha = 3 and cartdeleted = false and cartdiavis = true order by cartnum");
            foreach (DataRow dataRow in dataSet.Tables[0].Rows)
            {
                rowIndex = dtgBudgets_DeOrd1.Rows.Add();
                dtgBudgets_DeOrd1.Rows[rowIndex].Cells["buddo1iteid"].Value = dataRow["cartid"].ToString();
                dtgBudgets_DeOrd1.Rows[rowIndex].Cells["buddo1itenum"].Value = dataRow["cartnum"].ToString();
                if (Globales.CurrentLanguage.ToUpper().CompareTo("NL") == 0)
                    dtgBudgets_DeOrd1.Rows[rowIndex].Cells["buddo1itename"].Value = dataRow["cartnamebudnl"].ToString();
                else
                    dtgBudgets_DeOrd1.Rows[rowIndex].Cells["buddo1itename"].Value = dataRow["cartnamebudfr"].ToString();

                dtgBudgets_DeOrd1.Rows[rowIndex].Cells["buddo1budact"].Value = "0.00";
                dtgBudgets_DeOrd1.Rows[rowIndex].Cells["buddo1cptact"].Value = BudgetsSaisie_GetCompte(Convert.ToInt32(dataRow["cartid"].ToString()), exercice).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                dtgBudgets_DeOrd1.Rows[rowIndex].Cells["buddo1budm1"].Value = BudgetsSaisie_GetBudget(Convert.ToInt32(dataRow["cartid"].ToString()), exercice - 1).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                dtgBudgets_DeOrd1.Rows[rowIndex].Cells["buddo1cptm1"].Value = BudgetsSaisie_GetCompte(Convert.ToInt32(dataRow["cartid"].ToString()), exercice - 1).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                dtgBudgets_DeOrd1.Rows[rowIndex].Cells["buddo1budm2"].Value = BudgetsSaisie_GetBudget(Convert.ToInt32(dataRow["cartid"].ToString()), exercice - 2).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                dtgBudgets_DeOrd1.Rows[rowIndex].Cells["buddo1cptm2"].Value = BudgetsSaisie_GetCompte(Convert.ToInt32(dataRow["cartid"].ToString()), exercice - 2).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
            }

            lblBudgetDO2_BU01.Text = "0.00";
            lblBudgetDO2_BU02.Text = "0.00";
            lblBudgetDO2_CP00.Text = "0.00";
            lblBudgetDO2_CP01.Text = "0.00";
            lblBudgetDO2_CP02.Text = "0.00";
            dtgBudgets_DeOrd2.Rows.Clear();
            // Same pattern, for item class 4 in the second ordinary-expense grid.
            dataSet = Globales.dbFAEG.Get_Dataset("select * from items where cartcha = 4 and cartdeleted = false and cartdiavis = true order by cartnum");
            foreach (DataRow dataRow in dataSet.Tables[0].Rows)
            {
                rowIndex = dtgBudgets_DeOrd2.Rows.Add();
                dtgBudgets_DeOrd2.Rows[rowIndex].Cells["buddo2iteid"].Value = dataRow["cartid"].ToString();
                dtgBudgets_DeOrd2.Rows[rowIndex].Cells["buddo2itenum"].Value = dataRow["cartnum"].ToString();
                if (Globales.CurrentLanguage.ToUpper().CompareTo("NL") == 0)
                    dtgBudgets_DeOrd2.Rows[rowIndex].Cells["buddo2itename"].Value = dataRow["cartnamebudnl"].ToString();
                else
                    dtgBudgets_DeOrd2.Rows[rowIndex].Cells["buddo2itename"].Value = dataRow["cartnamebudfr"].ToString();

                dtgBudgets_DeOrd2.Rows[rowIndex].Cells["buddo2budact"].Value = "0.00";
                dtgBudgets_DeOrd2.Rows[rowIndex].Cells["buddo2cptact"].Value = BudgetsSaisie_GetCompte(Convert.ToInt32(dataRow["cartid"].ToString()), exercice).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                dtgBudgets_DeOrd2.Rows[rowIndex].Cells["buddo2budm1"].Value = BudgetsSaisie_GetBudget(Convert.ToInt32(dataRow["cartid"].ToString()), exercice - 1).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                dtgBudgets_DeOrd2.Rows[rowIndex].Cells["buddo2cptm1"].Value = BudgetsSaisie_GetCompte(Convert.ToInt32(dataRow["cartid"].ToString()), exercice - 1).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                dtgBudgets_DeOrd2.Rows[rowIndex].Cells["buddo2budm2"].Value = BudgetsSaisie_GetBudget(Convert.ToInt32(dataRow["cartid"].ToString()), exercice - 2).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                dtgBudgets_DeOrd2.Rows[rowIndex].Cells["buddo2cptm2"].Value = BudgetsSaisie_GetCompte(Convert.ToInt32(dataRow["cartid"].ToString()), exercice - 2).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
            }

            lblBudgetDE_BU01.Text = "0.00";
            lblBudgetDE_BU02.Text = "0.00";
            lblBudgetDE_CP00.Text = "0.00";
            lblBudgetDE_CP01.Text = "0.00";
            lblBudgetDE_CP02.Text = "0.00";
            dtgBudgets_DeExt.Rows.Clear();
            // Same pattern, for item class 5.
            dataSet = Globales.dbFAEG.Get_Dataset("select * from items where cartcha = 5 and cartdeleted = false and cartdiavis = true order by cartnum");
            foreach (DataRow dataRow in dataSet.Tables[0].Rows)
            {
                rowIndex = dtgBudgets_DeExt.Rows.Add();
                dtgBudgets_DeExt.Rows[rowIndex].Cells["buddeiteid"].Value = dataRow["cartid"].ToString();
                dtgBudgets_DeExt.Rows[rowIndex].Cells["buddeitenum"].Value = dataRow["cartnum"].ToString();
                if (Globales.CurrentLanguage.ToUpper().CompareTo("NL") == 0)
                    dtgBudgets_DeExt.Rows[rowIndex].Cells["buddeitename"].Value = dataRow["cartnamebudnl"].ToString();
                else
                    dtgBudgets_DeExt.Rows[rowIndex].Cells["buddeitename"].Value = dataRow["cartnamebudfr"].ToString();

                dtgBudgets_DeExt.Rows[rowIndex].Cells["buddebudact"].Value = "0.00";
                dtgBudgets_DeExt.Rows[rowIndex].Cells["buddecptact"].Value = BudgetsSaisie_GetCompte(Convert.ToInt32(dataRow["cartid"].ToString()), exercice).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                dtgBudgets_DeExt.Rows[rowIndex].Cells["buddebudm1"].Value = BudgetsSaisie_GetBudget(Convert.ToInt32(dataRow["cartid"].ToString()), exercice - 1).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                dtgBudgets_DeExt.Rows[rowIndex].Cells["buddecptm1"].Value = BudgetsSaisie_GetCompte(Convert.ToInt32(dataRow["cartid"].ToString()), exercice - 1).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                dtgBudgets_DeExt.Rows[rowIndex].Cells["buddebudm2"].Value = BudgetsSaisie_GetBudget(Convert.ToInt32(dataRow["cartid"].ToString()), exercice - 2).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                dtgBudgets_DeExt.Rows[rowIndex].Cells["buddecptm2"].Value = BudgetsSaisie_GetCompte(Convert.ToInt32(dataRow["cartid"].ToString()), exercice - 2).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
            }

            // The totals are computed only once all five grids hold their rows.
            BudgetsSaisie_Total();
            // The four justification texts are emptied, and the three balances and the article 20
            // and article 52 amounts are set back to "0.00".
            txtBudget_Just01.Text = "";
            txtBudget_Just02.Text = "";
            txtBudget_Just03.Text = "";
            txtBudget_Just04.Text = "";
            txtBudget_Sld01.Text = "0.00";
            txtBudget_Sld02.Text = "0.00";
            txtBudget_Sld03.Text = "0.00";
            txtBudget_Art20.Text = "0.00";
            txtBudget_Art52.Text = "0.00";
            // The status goes back to its first entry, the toolbar is set with false, and the
            // second tab, at index 1, is shown.
            cmbBudgets_Statut.SelectedIndex = 0;
            BudgetsSaisie_MaintToolbar(false);
            tabBudget.SelectedIndex = 1;
        }
    }
}
