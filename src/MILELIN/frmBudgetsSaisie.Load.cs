/*
 * Prepares the budget entry form for one fiscal year and answers the per-item amount queries that
 * go with it. BudgetsSaisie_Load retitles five grids and their prior-year group boxes for years
 * N-2, N-1 and N, and clears their rows. It then reads the budgets_items header for the period to
 * fill the text boxes, totals and status. Last, it enables the toolbar and inputs according to the
 * exercise status (99) and the budget status (3). The other methods build SQL by concatenation:
 * BudgetsSaisie_InsertItem adds missing zero rows per item, and the getters return summed budget,
 * account or modification amounts for one item and year. The shared flags BudInit, BudModif and
 * ModifRaz are reset at the start of the load, and BudInit is set back to true only at its very
 * end.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Text.RegularExpressions;

namespace MILELIN
{
    using VariablesGlobales;

    public partial class frmBudgetsSaisie : Form
    {
        /// <summary>
        /// paramexercice must parse as an integer, because every header is built with
        /// Convert.ToInt32(paramexercice); a non-numeric value throws FormatException partway
        /// through the setup. For "2024", the M2 columns read "Budget 2022"/"Compte 2022", the M1
        /// columns 2023 and the ACT columns 2024, using the translated form of those default texts.
        /// </summary>
        public void BudgetsSaisie_Load(string paramexercice)
        {
            // Uses the period from the signaletique record, not paramexercice; both maintenance
            // calls run before any grid is rebuilt.
            BudgetsSaisie_MaintainBudM1OnLoad(Globales.dbFAEG.Signaletique.SignPeriode);
            BudgetsSaisie_Maintain(paramexercice);
            toolTip1.SetToolTip(butRO_Help, "");
            // BudInit stays false for the whole load and becomes true only at the last steps
            // below.
            BudInit = false;
            BudModif = false;
            ModifRaz = false;
            // init A
            DataSet DSBudget = null;
            dtgBudgets_ReOrd.Rows.Clear();
            // Column suffixes map to years: M2 is paramexercice - 2, M1 is paramexercice - 1, ACT
            // is paramexercice itself. Each column gets the same text as header and tooltip.
            dtgBudgets_ReOrd.Columns["BUDROBUDM2"].HeaderText = Globales.Get_Translation(RM, "msgLab011", "Budget") + " " + (Convert.ToInt32(paramexercice) - 2).ToString();
            dtgBudgets_ReOrd.Columns["BUDROBUDM2"].ToolTipText = Globales.Get_Translation(RM, "msgLab011", "Budget") + " " + (Convert.ToInt32(paramexercice) - 2).ToString();
            dtgBudgets_ReOrd.Columns["BUDROCPTM2"].HeaderText = Globales.Get_Translation(RM, "msgLab012", "Compte") + " " + (Convert.ToInt32(paramexercice) - 2).ToString();
            dtgBudgets_ReOrd.Columns["BUDROCPTM2"].ToolTipText = Globales.Get_Translation(RM, "msgLab012", "Compte") + " " + (Convert.ToInt32(paramexercice) - 2).ToString();
            dtgBudgets_ReOrd.Columns["BUDROBUDM1"].HeaderText = Globales.Get_Translation(RM, "msgLab011", "Budget") + " " + (Convert.ToInt32(paramexercice) - 1).ToString();
            dtgBudgets_ReOrd.Columns["BUDROBUDM1"].ToolTipText = Globales.Get_Translation(RM, "msgLab011", "Budget") + " " + (Convert.ToInt32(paramexercice) - 1).ToString();
            dtgBudgets_ReOrd.Columns["BUDROCPTM1"].HeaderText = Globales.Get_Translation(RM, "msgLab012", "Compte") + " " + (Convert.ToInt32(paramexercice) - 1).ToString();
            dtgBudgets_ReOrd.Columns["BUDROCPTM1"].ToolTipText = Globales.Get_Translation(RM, "msgLab012", "Compte") + " " + (Convert.ToInt32(paramexercice) - 1).ToString();
            dtgBudgets_ReOrd.Columns["BUDROBUDACT"].HeaderText = Globales.Get_Translation(RM, "msgLab011", "Budget") + " " + Convert.ToInt32(paramexercice).ToString();
            dtgBudgets_ReOrd.Columns["BUDROBUDACT"].ToolTipText = Globales.Get_Translation(RM, "msgLab011", "Budget") + " " + Convert.ToInt32(paramexercice).ToString();
            dtgBudgets_ReOrd.Columns["BUDROCPTACT"].HeaderText = Globales.Get_Translation(RM, "msgLab012", "Compte") + " " + Convert.ToInt32(paramexercice).ToString();
            dtgBudgets_ReOrd.Columns["BUDROCPTACT"].ToolTipText = Globales.Get_Translation(RM, "msgLab012", "Compte") + " " + Convert.ToInt32(paramexercice).ToString();
            // Group boxes for the two earlier exercises carry the translated "Exercice antérieur"
            // text plus the year, e.g. 2022 and 2023 for exercise 2024.
            grbBudgetRO_M2.Text = Globales.Get_Translation(RM, "msgLab013", "Exercice antérieur") + " " + (Convert.ToInt32(paramexercice) - 2).ToString();
            grbBudgetRO_M1.Text = Globales.Get_Translation(RM, "msgLab013", "Exercice antérieur") + " " + (Convert.ToInt32(paramexercice) - 1).ToString();
            // Runs after Rows.Clear and the header setup, so it works on an emptied grid with
            // current titles.
            BudgetsSaisie_RO_NewRow();
            // init B
            dtgBudgets_ReExt.Rows.Clear();
            // Grid B repeats grid A's layout with BUDRE-prefixed columns and its own group boxes.
            dtgBudgets_ReExt.Columns["BUDREBUDM2"].HeaderText = Globales.Get_Translation(RM, "msgLab011", "Budget") + " " + (Convert.ToInt32(paramexercice) - 2).ToString();
            dtgBudgets_ReExt.Columns["BUDREBUDM2"].ToolTipText = Globales.Get_Translation(RM, "msgLab011", "Budget") + " " + (Convert.ToInt32(paramexercice) - 2).ToString();
            dtgBudgets_ReExt.Columns["BUDRECPTM2"].HeaderText = Globales.Get_Translation(RM, "msgLab012", "Compte") + " " + (Convert.ToInt32(paramexercice) - 2).ToString();
            dtgBudgets_ReExt.Columns["BUDRECPTM2"].ToolTipText = Globales.Get_Translation(RM, "msgLab012", "Compte") + " " + (Convert.ToInt32(paramexercice) - 2).ToString();
            dtgBudgets_ReExt.Columns["BUDREBUDM1"].HeaderText = Globales.Get_Translation(RM, "msgLab011", "Budget") + " " + (Convert.ToInt32(paramexercice) - 1).ToString();
            dtgBudgets_ReExt.Columns["BUDREBUDM1"].ToolTipText = Globales.Get_Translation(RM, "msgLab011", "Budget") + " " + (Convert.ToInt32(paramexercice) - 1).ToString();
            dtgBudgets_ReExt.Columns["BUDRECPTM1"].HeaderText = Globales.Get_Translation(RM, "msgLab012", "Compte") + " " + (Convert.ToInt32(paramexercice) - 1).ToString();
            dtgBudgets_ReExt.Columns["BUDRECPTM1"].ToolTipText = Globales.Get_Translation(RM, "msgLab012", "Compte") + " " + (Convert.ToInt32(paramexercice) - 1).ToString();
            dtgBudgets_ReExt.Columns["BUDREBUDACT"].HeaderText = Globales.Get_Translation(RM, "msgLab011", "Budget") + " " + Convert.ToInt32(paramexercice).ToString();
            dtgBudgets_ReExt.Columns["BUDREBUDACT"].ToolTipText = Globales.Get_Translation(RM, "msgLab011", "Budget") + " " + Convert.ToInt32(paramexercice).ToString();
            dtgBudgets_ReExt.Columns["BUDRECPTACT"].HeaderText = Globales.Get_Translation(RM, "msgLab012", "Compte") + " " + Convert.ToInt32(paramexercice).ToString();
            dtgBudgets_ReExt.Columns["BUDRECPTACT"].ToolTipText = Globales.Get_Translation(RM, "msgLab012", "Compte") + " " + Convert.ToInt32(paramexercice).ToString();
            grbBudgetRE_M2.Text = Globales.Get_Translation(RM, "msgLab013", "Exercice antérieur") + " " + (Convert.ToInt32(paramexercice) - 2).ToString();
            grbBudgetRE_M1.Text = Globales.Get_Translation(RM, "msgLab013", "Exercice antérieur") + " " + (Convert.ToInt32(paramexercice) - 1).ToString();
            // Called after grid B is cleared and relabelled, as for grid A.
            BudgetsSaisie_RE_NewRow();
            // init C
            dtgBudgets_DeOrd1.Rows.Clear();
            // Grid C follows the same year mapping with BUDDO1-prefixed columns.
            dtgBudgets_DeOrd1.Columns["BUDDO1BUDM2"].HeaderText = Globales.Get_Translation(RM, "msgLab011", "Budget") + " " + (Convert.ToInt32(paramexercice) - 2).ToString();
            dtgBudgets_DeOrd1.Columns["BUDDO1BUDM2"].ToolTipText = Globales.Get_Translation(RM, "msgLab011", "Budget") + " " + (Convert.ToInt32(paramexercice) - 2).ToString();
            dtgBudgets_DeOrd1.Columns["BUDDO1CPTM2"].HeaderText = Globales.Get_Translation(RM, "msgLab012", "Compte") + " " + (Convert.ToInt32(paramexercice) - 2).ToString();
            dtgBudgets_DeOrd1.Columns["BUDDO1CPTM2"].ToolTipText = Globales.Get_Translation(RM, "msgLab012", "Compte") + " " + (Convert.ToInt32(paramexercice) - 2).ToString();
            dtgBudgets_DeOrd1.Columns["BUDDO1BUDM1"].HeaderText = Globales.Get_Translation(RM, "msgLab011", "Budget") + " " + (Convert.ToInt32(paramexercice) - 1).ToString();
            dtgBudgets_DeOrd1.Columns["BUDDO1BUDM1"].ToolTipText = Globales.Get_Translation(RM, "msgLab011", "Budget") + " " + (Convert.ToInt32(paramexercice) - 1).ToString();
            dtgBudgets_DeOrd1.Columns["BUDDO1CPTM1"].HeaderText = Globales.Get_Translation(RM, "msgLab012", "Compte") + " " + (Convert.ToInt32(paramexercice) - 1).ToString();
            dtgBudgets_DeOrd1.Columns["BUDDO1CPTM1"].ToolTipText = Globales.Get_Translation(RM, "msgLab012", "Compte") + " " + (Convert.ToInt32(paramexercice) - 1).ToString();
            dtgBudgets_DeOrd1.Columns["BUDDO1BUDACT"].HeaderText = Globales.Get_Translation(RM, "msgLab011", "Budget") + " " + Convert.ToInt32(paramexercice).ToString();
            dtgBudgets_DeOrd1.Columns["BUDDO1BUDACT"].ToolTipText = Globales.Get_Translation(RM, "msgLab011", "Budget") + " " + Convert.ToInt32(paramexercice).ToString();
            dtgBudgets_DeOrd1.Columns["BUDDO1CPTACT"].HeaderText = Globales.Get_Translation(RM, "msgLab012", "Compte") + " " + Convert.ToInt32(paramexercice).ToString();
            dtgBudgets_DeOrd1.Columns["BUDDO1CPTACT"].ToolTipText = Globales.Get_Translation(RM, "msgLab012", "Compte") + " " + Convert.ToInt32(paramexercice).ToString();
            grbBudgetDO1_M2.Text = Globales.Get_Translation(RM, "msgLab013", "Exercice antérieur") + " " + (Convert.ToInt32(paramexercice) - 2).ToString();
            grbBudgetDO1_M1.Text = Globales.Get_Translation(RM, "msgLab013", "Exercice antérieur") + " " + (Convert.ToInt32(paramexercice) - 1).ToString();
            BudgetsSaisie_DO1_NewRow();
            // init D
            dtgBudgets_DeOrd2.Rows.Clear();
            // Grid D follows the same year mapping with BUDDO2-prefixed columns.
            dtgBudgets_DeOrd2.Columns["BUDDO2BUDM2"].HeaderText = Globales.Get_Translation(RM, "msgLab011", "Budget") + " " + (Convert.ToInt32(paramexercice) - 2).ToString();
            dtgBudgets_DeOrd2.Columns["BUDDO2BUDM2"].ToolTipText = Globales.Get_Translation(RM, "msgLab011", "Budget") + " " + (Convert.ToInt32(paramexercice) - 2).ToString();
            dtgBudgets_DeOrd2.Columns["BUDDO2CPTM2"].HeaderText = Globales.Get_Translation(RM, "msgLab012", "Compte") + " " + (Convert.ToInt32(paramexercice) - 2).ToString();
            dtgBudgets_DeOrd2.Columns["BUDDO2CPTM2"].ToolTipText = Globales.Get_Translation(RM, "msgLab012", "Compte") + " " + (Convert.ToInt32(paramexercice) - 2).ToString();
            dtgBudgets_DeOrd2.Columns["BUDDO2BUDM1"].HeaderText = Globales.Get_Translation(RM, "msgLab011", "Budget") + " " + (Convert.ToInt32(paramexercice) - 1).ToString();
            dtgBudgets_DeOrd2.Columns["BUDDO2BUDM1"].ToolTipText = Globales.Get_Translation(RM, "msgLab011", "Budget") + " " + (Convert.ToInt32(paramexercice) - 1).ToString();
            dtgBudgets_DeOrd2.Columns["BUDDO2CPTM1"].HeaderText = Globales.Get_Translation(RM, "msgLab012", "Compte") + " " + (Convert.ToInt32(paramexercice) - 1).ToString();
            dtgBudgets_DeOrd2.Columns["BUDDO2CPTM1"].ToolTipText = Globales.Get_Translation(RM, "msgLab012", "Compte") + " " + (Convert.ToInt32(paramexercice) - 1).ToString();
            dtgBudgets_DeOrd2.Columns["BUDDO2BUDACT"].HeaderText = Globales.Get_Translation(RM, "msgLab011", "Budget") + " " + Convert.ToInt32(paramexercice).ToString();
            dtgBudgets_DeOrd2.Columns["BUDDO2BUDACT"].ToolTipText = Globales.Get_Translation(RM, "msgLab011", "Budget") + " " + Convert.ToInt32(paramexercice).ToString();
            dtgBudgets_DeOrd2.Columns["BUDDO2CPTACT"].HeaderText = Globales.Get_Translation(RM, "msgLab012", "Compte") + " " + Convert.ToInt32(paramexercice).ToString();
            dtgBudgets_DeOrd2.Columns["BUDDO2CPTACT"].ToolTipText = Globales.Get_Translation(RM, "msgLab012", "Compte") + " " + Convert.ToInt32(paramexercice).ToString();
            grbBudgetDO2_M2.Text = Globales.Get_Translation(RM, "msgLab013", "Exercice antérieur") + " " + (Convert.ToInt32(paramexercice) - 2).ToString();
            grbBudgetDO2_M1.Text = Globales.Get_Translation(RM, "msgLab013", "Exercice antérieur") + " " + (Convert.ToInt32(paramexercice) - 1).ToString();
            BudgetsSaisie_DO2_NewRow();
            // init E
            dtgBudgets_DeExt.Rows.Clear();
            // Grid E follows the same year mapping with BUDDE-prefixed columns.
            dtgBudgets_DeExt.Columns["BUDDEBUDM2"].HeaderText = Globales.Get_Translation(RM, "msgLab011", "Budget") + " " + (Convert.ToInt32(paramexercice) - 2).ToString();
            dtgBudgets_DeExt.Columns["BUDDEBUDM2"].ToolTipText = Globales.Get_Translation(RM, "msgLab011", "Budget") + " " + (Convert.ToInt32(paramexercice) - 2).ToString();
            dtgBudgets_DeExt.Columns["BUDDECPTM2"].HeaderText = Globales.Get_Translation(RM, "msgLab012", "Compte") + " " + (Convert.ToInt32(paramexercice) - 2).ToString();
            dtgBudgets_DeExt.Columns["BUDDECPTM2"].ToolTipText = Globales.Get_Translation(RM, "msgLab012", "Compte") + " " + (Convert.ToInt32(paramexercice) - 2).ToString();
            dtgBudgets_DeExt.Columns["BUDDEBUDM1"].HeaderText = Globales.Get_Translation(RM, "msgLab011", "Budget") + " " + (Convert.ToInt32(paramexercice) - 1).ToString();
            dtgBudgets_DeExt.Columns["BUDDEBUDM1"].ToolTipText = Globales.Get_Translation(RM, "msgLab011", "Budget") + " " + (Convert.ToInt32(paramexercice) - 1).ToString();
            dtgBudgets_DeExt.Columns["BUDDECPTM1"].HeaderText = Globales.Get_Translation(RM, "msgLab012", "Compte") + " " + (Convert.ToInt32(paramexercice) - 1).ToString();
            dtgBudgets_DeExt.Columns["BUDDECPTM1"].ToolTipText = Globales.Get_Translation(RM, "msgLab012", "Compte") + " " + (Convert.ToInt32(paramexercice) - 1).ToString();
            dtgBudgets_DeExt.Columns["BUDDEBUDACT"].HeaderText = Globales.Get_Translation(RM, "msgLab011", "Budget") + " " + Convert.ToInt32(paramexercice).ToString();
            dtgBudgets_DeExt.Columns["BUDDEBUDACT"].ToolTipText = Globales.Get_Translation(RM, "msgLab011", "Budget") + " " + Convert.ToInt32(paramexercice).ToString();
            dtgBudgets_DeExt.Columns["BUDDECPTACT"].HeaderText = Globales.Get_Translation(RM, "msgLab012", "Compte") + " " + Convert.ToInt32(paramexercice).ToString();
            dtgBudgets_DeExt.Columns["BUDDECPTACT"].ToolTipText = Globales.Get_Translation(RM, "msgLab012", "Compte") + " " + Convert.ToInt32(paramexercice).ToString();
            grbBudgetDE_M2.Text = Globales.Get_Translation(RM, "msgLab013", "Exercice antérieur") + " " + (Convert.ToInt32(paramexercice) - 2).ToString();
            grbBudgetDE_M1.Text = Globales.Get_Translation(RM, "msgLab013", "Exercice antérieur") + " " + (Convert.ToInt32(paramexercice) - 1).ToString();
            BudgetsSaisie_DE_NewRow();

            // chargement des détails
            DSBudget = Globales.dbFAEG.Get_Dataset("select * from budgets_items where budgperiode = '" + BudgetsSaisie_SqlText(paramexercice) + "'");
            // The period is matched as a quoted text value, with apostrophes doubled by
            // BudgetsSaisie_SqlText; only the first returned row is read if several share the
            // period.
            if (DSBudget.Tables[0].Rows.Count > 0)
            {
                txtBudget_Just01.Text = DSBudget.Tables[0].Rows[0]["budgjust01"].ToString();
                txtBudget_Just02.Text = DSBudget.Tables[0].Rows[0]["budgjust02"].ToString();
                txtBudget_Just03.Text = DSBudget.Tables[0].Rows[0]["budgjust03"].ToString();
                txtBudget_Just04.Text = DSBudget.Tables[0].Rows[0]["budgjust04"].ToString();
                txtBudget_Sld01.Text = Convert.ToDouble(DSBudget.Tables[0].Rows[0]["budgsubspen"].ToString()).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                txtBudget_Sld02.Text = Convert.ToDouble(DSBudget.Tables[0].Rows[0]["budgsubsant"].ToString()).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                txtBudget_Sld03.Text = Convert.ToDouble(DSBudget.Tables[0].Rows[0]["budgreliq"].ToString()).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                txtBudget_Art20.Text = Convert.ToDouble(DSBudget.Tables[0].Rows[0]["budgart20"].ToString()).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                txtBudget_Art52.Text = Convert.ToDouble(DSBudget.Tables[0].Rows[0]["budgart52"].ToString()).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                lblTotRecettes.Text = Convert.ToDouble(DSBudget.Tables[0].Rows[0]["budgtotrec"].ToString()).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                lblTotDepenses.Text = Convert.ToDouble(DSBudget.Tables[0].Rows[0]["budgtotdep"].ToString()).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                // The stored status number is used directly as the combo's selected index.
                cmbBudgets_Statut.SelectedIndex = Convert.ToInt32(DSBudget.Tables[0].Rows[0]["budgstatut"].ToString());
                // Detail rows are loaded only when a header row exists for the period.
                BudgetsSaisie_LoadDetail(paramexercice);
                // The check is against the signaletique period, not paramexercice. Status 99
                // disables New, Save and Initial and shows tslStatut, whatever the budget's own
                // status.
                if (Globales.Get_Exercice_Statut(Globales.dbFAEG.Signaletique.SignPeriode) == 99)
                {
                    tsbBudgets_New.Enabled = false; tsbBudgets_Save.Enabled = false; tsbBudgets_Initial.Enabled = false;
                    tslStatut.Visible = true;
                }
                else
                {
                    // Status 3 locks the three buttons; for example status 2 leaves them enabled,
                    // and status 3 disables them.
                    tsbBudgets_New.Enabled = Convert.ToInt32(DSBudget.Tables[0].Rows[0]["budgstatut"].ToString()) != 3;
                    tsbBudgets_Save.Enabled = Convert.ToInt32(DSBudget.Tables[0].Rows[0]["budgstatut"].ToString()) != 3;
                    tsbBudgets_Initial.Enabled = Convert.ToInt32(DSBudget.Tables[0].Rows[0]["budgstatut"].ToString()) != 3;
                    tslStatut.Visible = false;
                }
            }
            else
            {
                // With no header row, status falls back to index 0 and all three buttons are
                // enabled.
                cmbBudgets_Statut.SelectedIndex = 0;
                tsbBudgets_New.Enabled = true; tsbBudgets_Save.Enabled = true; tsbBudgets_Initial.Enabled = true;
                tslStatut.Visible = false;
            }
            // bloquage selon statut
            BudgetsSaisie_GridBloq(tslStatut.Visible);
            // budget / réalisé
            BudgetsSaisie_Total();
            // The header inputs are editable only for status index 0 to 2. This depends on the
            // combo alone, so an exercise at status 99 leaves these inputs editable when the
            // budget status is below 3.
            txtBudget_Just01.Enabled = cmbBudgets_Statut.SelectedIndex < 3;
            txtBudget_Just02.Enabled = cmbBudgets_Statut.SelectedIndex < 3;
            txtBudget_Just03.Enabled = cmbBudgets_Statut.SelectedIndex < 3;
            txtBudget_Just04.Enabled = cmbBudgets_Statut.SelectedIndex < 3;
            txtBudget_Sld01.Enabled = cmbBudgets_Statut.SelectedIndex < 3;
            txtBudget_Sld02.Enabled = cmbBudgets_Statut.SelectedIndex < 3;
            txtBudget_Sld03.Enabled = cmbBudgets_Statut.SelectedIndex < 3;
            txtBudget_Art20.Enabled = cmbBudgets_Statut.SelectedIndex < 3;
            txtBudget_Art52.Enabled = cmbBudgets_Statut.SelectedIndex < 3;
            // Turns Save off again after the branches above. When the exercise is 99 or the status
            // is 3, BudgetsSaisie_MaintToolbar changes nothing and Save was already off, so Save
            // ends up disabled in every case at this point.
            BudgetsSaisie_MaintToolbar(false);
            if (lblSolde.Text != "")
            {
                if (Convert.ToDouble(lblSolde.Text) != 0)
                {
                    BudModif = true;
                    BudgetsSaisie_MaintToolbar(true); // redemander la sauvegarde si le solde n'est pas nul
                }
            }
            // Set only after every control has been filled, closing the loading phase opened at
            // the top.
            BudInit = true;
            // Index 1 is the tab brought to front after loading.
            tabBudget.SelectedIndex = 1; // mise en avant du tableau synoptique
        }

        /// <summary>
        /// Walks every row of items in cartnum order. For the period's header (budgid read once),
        /// it adds a detail row with all eight amounts at zero where the item has none yet. It also
        /// adds a tempo_reprises row with zero amounts where the item has none. Existing rows are
        /// left untouched, so repeated runs add nothing new. The confirmation message is shown even
        /// when items is empty.
        /// </summary>
        public void BudgetsSaisie_InsertItem(string paramExercice)
        {
            string strSql = "select * from items order by cartnum";
            DataSet DSItem = Globales.dbFAEG.Get_Dataset(strSql);
            if (DSItem.Tables[0].Rows.Count > 0)
            {
                // Read once before the loop; every inserted detail row points to this header id.
                long numBGT = Globales.dbFAEG.Get_DatasetScalarToLong("select budgid from budgets_items where budgperiode = '" + BudgetsSaisie_SqlText(paramExercice) + "'");
                foreach (DataRow dr in DSItem.Tables[0].Rows)
                {
                    // insertion dans les budgets
                    if (Globales.dbFAEG.Get_DatasetScalarToLong("select budgdetiteid from budgets_items,budgets_items_details where budgid = budgdetbudid and budgperiode = '" + BudgetsSaisie_SqlText(paramExercice) + "' and budgdetiteid = " + dr["cartid"].ToString()) == 0)
                    {
                        // All amount columns, including budgdetmod01 and budgdetmod02, start at 0;
                        // the period is stored again on the detail row as escaped text.
                        strSql = "insert into budgets_items_details(budgdetbudid,budgdetiteid,budgdetperiode,budgdetbudact,budgdetcptact,budgdetbudm1,budgdetcptm1,budgdetbudm2,budgdetcptm2,budgdetmod01,budgdetmod02) values(" +
                            numBGT + "," +
                            dr["cartid"].ToString() + ",'" +
                            BudgetsSaisie_SqlText(paramExercice) + "',0,0,0,0,0,0,0,0)";
                        // Runs the insert statement built just above, one statement per missing
                        // item.
                        Globales.dbFAEG.Save_DataSet(strSql);
                    }
                    // insertion dans les reprises
                    if (Globales.dbFAEG.Get_DatasetScalarToLong("select repriteid from tempo_reprises where repriteid = " + dr["cartid"].ToString()) == 0)
                    {
                        // The tempo_reprises existence check above is by item id only, with no
                        // period, so an item gets at most one such row across all periods.
                        // DateTime.Now is written in its current-culture string form inside
                        // quotes.
                        strSql = "insert into tempo_reprises(reprdtcrea,repriteid,reprcptm1,reprcptm2,reprbudm1,reprbudm2) values('" +
                            DateTime.Now + "'," +
                            dr["cartid"].ToString() + ",0,0,0,0)";
                        // Runs the tempo_reprises insert built just above.
                        Globales.dbFAEG.Save_DataSet(strSql);
                    }
                }
            }
            // Reached whether or not any row was inserted.
            MessageBox.Show(Globales.Get_Translation(RM, "msgLab041", "Les nouveaux articles ont été insérés..."), Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Returns one column of the items row with cartid paramID. The column name is concatenated
        /// into the query, so it is first checked to contain only letters, digits and underscores,
        /// with null treated as an empty string; any other character returns "".
        /// </summary>
        public string BudgetsSaisie_GetInfoBulle(long paramID, string paramInfoField)
        {
            if (!Regex.IsMatch(paramInfoField ?? "", "^[A-Za-z0-9_]*$")) return "";
            return Globales.dbFAEG.Get_DatasetScalar("select " + paramInfoField + " from items where cartid = " + paramID);
        }

        /// <summary>
        /// Adds two sums for one item and year: budgdetbudact from the detail rows of that period's
        /// budget, plus budgmodmont from all modification rows of every type. A SUM over no rows
        /// yields an empty value, which is skipped, so that part counts as 0. Example: details
        /// 1000, modifications 250 and -50, giving 1200.
        /// </summary>
        public double BudgetsSaisie_GetBudget(long paramID, int paramAnnee)
        {
            double dblMontant = 0;
            string strSql = "select sum(budgdetbudact) as total from budgets_items,budgets_items_details where budgid = budgdetbudid and budgdetiteid = " + paramID + " and budgperiode = '" + paramAnnee.ToString() + "'";
            DataSet DS = Globales.dbFAEG.Get_Dataset(strSql);
            if (DS.Tables[0].Rows.Count > 0)
            {
                // Empty string means SQL NULL from an empty SUM; any other value is converted
                // directly.
                if (DS.Tables[0].Rows[0]["total"].ToString().Length > 0) dblMontant = Convert.ToDouble(DS.Tables[0].Rows[0]["total"]);
            }
            strSql = "select sum(budgmodmont) as total from budgets_items_modif where budgmoditeid = " + paramID + " and budgmodperiode = '" + paramAnnee.ToString() + "'";
            DS = Globales.dbFAEG.Get_Dataset(strSql);
            if (DS.Tables[0].Rows.Count > 0)
            {
                // Added to the detail total rather than replacing it.
                if (DS.Tables[0].Rows[0]["total"].ToString().Length > 0) dblMontant += Convert.ToDouble(DS.Tables[0].Rows[0]["total"]);
            }
            return dblMontant;
        }

        /// <summary>
        /// paramReturn picks one detail column: B0/B1/B2 are
        /// budgdetbudact/budgdetbudm1/budgdetbudm2, and C0/C1/C2 are
        /// budgdetcptact/budgdetcptm1/budgdetcptm2. Unlike BudgetsSaisie_GetBudget, no modification
        /// amounts are added. An unknown code leaves strSql empty, so no query runs and 0 is
        /// returned.
        /// </summary>
        public double BudgetsSaisie_GetBudgetParam(long paramID, int paramAnnee, string paramReturn)
        {
            double dblMontant = 0;
            string strSql = "";
            switch (paramReturn)
            {
                case "B0":
                    strSql = "select sum(budgdetbudact) as total from budgets_items,budgets_items_details where budgid = budgdetbudid and budgdetiteid = " + paramID + " and budgperiode = '" + paramAnnee.ToString() + "'";
                    break;
                case "B1":
                    strSql = "select sum(budgdetbudm1) as total from budgets_items,budgets_items_details where budgid = budgdetbudid and budgdetiteid = " + paramID + " and budgperiode = '" + paramAnnee.ToString() + "'";
                    break;
                case "B2":
                    strSql = "select sum(budgdetbudm2) as total from budgets_items,budgets_items_details where budgid = budgdetbudid and budgdetiteid = " + paramID + " and budgperiode = '" + paramAnnee.ToString() + "'";
                    break;
                case "C0":
                    strSql = "select sum(budgdetcptact) as total from budgets_items,budgets_items_details where budgid = budgdetbudid and budgdetiteid = " + paramID + " and budgperiode = '" + paramAnnee.ToString() + "'";
                    break;
                case "C1":
                    strSql = "select sum(budgdetcptm1) as total from budgets_items,budgets_items_details where budgid = budgdetbudid and budgdetiteid = " + paramID + " and budgperiode = '" + paramAnnee.ToString() + "'";
                    break;
                case "C2":
                    strSql = "select sum(budgdetcptm2) as total from budgets_items,budgets_items_details where budgid = budgdetbudid and budgdetiteid = " + paramID + " and budgperiode = '" + paramAnnee.ToString() + "'";
                    break;
            }
            // An empty strSql here means the code matched no case.
            if (strSql.Length > 0)
            {
                DataSet DS = Globales.dbFAEG.Get_Dataset(strSql);
                if (DS.Tables[0].Rows.Count > 0)
                {
                    // As in BudgetsSaisie_GetBudget, an empty SUM result leaves the amount at 0.
                    if (DS.Tables[0].Rows[0]["total"].ToString().Length > 0) dblMontant = Convert.ToDouble(DS.Tables[0].Rows[0]["total"]);
                }
            }
            return dblMontant;
        }

        /// <summary>
        /// Sums entrdetbaseaff over the entry details of one item whose parent entry has entrperiod
        /// equal to the year; no matching rows give 0.
        /// </summary>
        public double BudgetsSaisie_GetCompte(long paramID, int paramAnnee)
        {
            double dblMontant = 0;
            string strSql = "select sum(entrdetbaseaff) as total from entries_items,entries_items_details where entrid = entrdetdocid and entrdetiteid = " + paramID + " and entrperiod = '" + paramAnnee.ToString() + "'";
            DataSet DS = Globales.dbFAEG.Get_Dataset(strSql);
            if (DS.Tables[0].Rows.Count > 0)
            {
                if (DS.Tables[0].Rows[0]["total"].ToString().Length > 0) dblMontant = Convert.ToDouble(DS.Tables[0].Rows[0]["total"]);
            }
            return dblMontant;
        }

        /// <summary>
        /// Sums modifications of one type only, for an item and period; here the period is a string
        /// and is escaped, unlike the integer years in the methods above. The result comes from
        /// Get_DatasetScalarToDouble.
        /// </summary>
        public double BudgetsSaisie_GetModifBudgetaire(long paramID, string paramAnnee, int paramType)
        {
            return Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(budgmodmont) as total from budgets_items_modif where budgmoditeid = " + paramID + " and budgmodperiode = '" + BudgetsSaisie_SqlText(paramAnnee) + "' and budgmodtype = " + paramType);
        }

        /// <summary>
        /// Changes Save only when the exercise is not at status 99 and the budget status index is
        /// not 3; in those locked cases Save keeps whatever state it already has.
        /// </summary>
        private void BudgetsSaisie_MaintToolbar(bool paramEnabled)
        {
            if (Globales.Get_Exercice_Statut(Globales.dbFAEG.Signaletique.SignPeriode) != 99 && cmbBudgets_Statut.SelectedIndex != 3) tsbBudgets_Save.Enabled = paramEnabled;
        }

        /// <summary>
        /// Doubles every apostrophe so the value can sit inside a quoted SQL literal, e.g. O'Neil
        /// becomes O''Neil; null becomes an empty string.
        /// </summary>
        private static string BudgetsSaisie_SqlText(string paramValue)
        {
            return paramValue == null ? "" : paramValue.Replace("'", "''");
        }
    }
}
