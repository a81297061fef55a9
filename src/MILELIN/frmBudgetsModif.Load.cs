/*
 * Prepares the budget-editing screen for one fiscal year and supplies the database lookups it
 * relies on. The load method first runs two maintenance calls, then clears and relabels five
 * grids. Each grid has budget and account columns for the year, the year before (M1) and two years
 * before (M2). It then reads the year's header row from budgets_items to show totals and to decide
 * whether New and Save stay enabled. The other methods build SQL text by concatenation and sum
 * amounts from the budget details, the budget modifications or the accounting entries for one item
 * and one period.
 */
using System;
using System.Data;
using System.Resources;
using System.ServiceModel;
using System.Windows.Forms;
using ToolStripButton = System.Windows.Forms.ToolStripButton;
using CrystalDecisions.CrystalReports.Engine;

namespace MILELIN
{
    public partial class frmBudgetsModif : System.Windows.Forms.Form
    {
        // *****************************************************************************************************
        // Procédure:	BudgetsModif_Load
        //
        // Inputs : Paramètre possible (Exercice ; si non envoyé alors Exercice courant)
        //
        // Description:	Chargement de l'écran de gestion du budget
        //
        // *****************************************************************************************************
        public void BudgetsModif_Load(string paramexercice)
        {
            // The year text is parsed with Convert.ToInt32 and turned back into a string, so "
            // 2024" or "02024" reaches this call as "2024". A non-numeric value throws
            // FormatException here, before any grid is touched. A null string parses to 0.
            BudgetsModif_MaintainBudM1OnLoad(System.Convert.ToInt32(paramexercice).ToString());

            // Unlike the previous call, this one receives the parameter exactly as it was passed,
            // without the integer round-trip.
            BudgetsModif_Maintain(paramexercice);

            // Sets the help button's tooltip to an empty string, so it shows no tooltip text.
            toolTip1.SetToolTip(butRO_Help,"");

            // BudInit stays false for the whole load and is set back to true only in the last
            // steps of this method. BudModif and ModifRaz are reset so nothing from a previous
            // load carries over; BudModif may be raised again below if the balance is not zero.
            BudInit = false;
            BudModif = false;
            ModifRaz = false;
            // Reused below for the budgets_items header row of the requested year.
            DataSet wDS = null;

            // Init Groupe Recettes en Ordre
            dtgBudgets_ReOrd.Rows.Clear();

            // Every column suffix maps to a year: M2 is the year minus 2, M1 the year minus 1 and
            // ACT the year itself. For paramexercice "2024", this header becomes the
            // Get_Translation result for msgLab011, a space, then 2022. The tooltip always repeats
            // the header text.
            dtgBudgets_ReOrd.Columns["BUDROBUDM2"].HeaderText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab011", "Budget") + " " + (System.Convert.ToInt32(paramexercice) - 2).ToString();
            dtgBudgets_ReOrd.Columns["BUDROBUDM2"].ToolTipText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab011", "Budget") + " " + (System.Convert.ToInt32(paramexercice) - 2).ToString();

            // The CPT columns use key msgLab012 instead of msgLab011 but follow the same year
            // offsets, so each year shows a budget column and a compte column side by side.
            dtgBudgets_ReOrd.Columns["BUDROCPTM2"].HeaderText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab012", "Compte") + " " + (System.Convert.ToInt32(paramexercice) - 2).ToString();
            dtgBudgets_ReOrd.Columns["BUDROCPTM2"].ToolTipText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab012", "Compte") + " " + (System.Convert.ToInt32(paramexercice) - 2).ToString();

            // Same pattern for the year minus 1; with 2024 the label ends in 2023.
            dtgBudgets_ReOrd.Columns["BUDROBUDM1"].HeaderText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab011", "Budget") + " " + (System.Convert.ToInt32(paramexercice) - 1).ToString();
            dtgBudgets_ReOrd.Columns["BUDROBUDM1"].ToolTipText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab011", "Budget") + " " + (System.Convert.ToInt32(paramexercice) - 1).ToString();

            dtgBudgets_ReOrd.Columns["BUDROCPTM1"].HeaderText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab012", "Compte") + " " + (System.Convert.ToInt32(paramexercice) - 1).ToString();
            dtgBudgets_ReOrd.Columns["BUDROCPTM1"].ToolTipText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab012", "Compte") + " " + (System.Convert.ToInt32(paramexercice) - 1).ToString();

            // The ACT columns carry the requested year itself, with no offset.
            dtgBudgets_ReOrd.Columns["BUDROBUDACT"].HeaderText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab011", "Budget") + " " + System.Convert.ToInt32(paramexercice).ToString();
            dtgBudgets_ReOrd.Columns["BUDROBUDACT"].ToolTipText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab011", "Budget") + " " + System.Convert.ToInt32(paramexercice).ToString();

            dtgBudgets_ReOrd.Columns["BUDROCPTACT"].HeaderText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab012", "Compte") + " " + System.Convert.ToInt32(paramexercice).ToString();
            dtgBudgets_ReOrd.Columns["BUDROCPTACT"].ToolTipText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab012", "Compte") + " " + System.Convert.ToInt32(paramexercice).ToString();

            // The two group boxes name the two earlier years (msgLab013 plus year minus 2 and year
            // minus 1) that match the M2 and M1 columns of this grid.
            grbBudgetRO_M2.Text = VariablesGlobales.Globales.Get_Translation(RM, "msgLab013", "Exercice antérieur") + " " + (System.Convert.ToInt32(paramexercice) - 2).ToString();
            grbBudgetRO_M1.Text = VariablesGlobales.Globales.Get_Translation(RM, "msgLab013", "Exercice antérieur") + " " + (System.Convert.ToInt32(paramexercice) - 1).ToString();


            // Runs only after Rows.Clear and the relabelling, so it works on an emptied grid whose
            // headers already show the new years.
            BudgetsModif_RO_NewRow();

            // Init Groupe Recettes Extraordinaires
            dtgBudgets_ReExt.Rows.Clear();

            // The extraordinary-receipts grid repeats the same six columns, offsets and keys,
            // using the BUDRE column prefix.
            dtgBudgets_ReExt.Columns["BUDREBUDM2"].HeaderText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab011", "Budget") + " " + (System.Convert.ToInt32(paramexercice) - 2).ToString();
            dtgBudgets_ReExt.Columns["BUDREBUDM2"].ToolTipText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab011", "Budget") + " " + (System.Convert.ToInt32(paramexercice) - 2).ToString();

            dtgBudgets_ReExt.Columns["BUDRECPTM2"].HeaderText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab012", "Compte") + " " + (System.Convert.ToInt32(paramexercice) - 2).ToString();
            dtgBudgets_ReExt.Columns["BUDRECPTM2"].ToolTipText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab012", "Compte") + " " + (System.Convert.ToInt32(paramexercice) - 2).ToString();

            dtgBudgets_ReExt.Columns["BUDREBUDM1"].HeaderText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab011", "Budget") + " " + (System.Convert.ToInt32(paramexercice) - 1).ToString();
            dtgBudgets_ReExt.Columns["BUDREBUDM1"].ToolTipText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab011", "Budget") + " " + (System.Convert.ToInt32(paramexercice) - 1).ToString();

            dtgBudgets_ReExt.Columns["BUDRECPTM1"].HeaderText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab012", "Compte") + " " + (System.Convert.ToInt32(paramexercice) - 1).ToString();
            dtgBudgets_ReExt.Columns["BUDRECPTM1"].ToolTipText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab012", "Compte") + " " + (System.Convert.ToInt32(paramexercice) - 1).ToString();

            dtgBudgets_ReExt.Columns["BUDREBUDACT"].HeaderText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab011", "Budget") + " " + System.Convert.ToInt32(paramexercice).ToString();
            dtgBudgets_ReExt.Columns["BUDREBUDACT"].ToolTipText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab011", "Budget") + " " + System.Convert.ToInt32(paramexercice).ToString();

            dtgBudgets_ReExt.Columns["BUDRECPTACT"].HeaderText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab012", "Compte") + " " + System.Convert.ToInt32(paramexercice).ToString();
            dtgBudgets_ReExt.Columns["BUDRECPTACT"].ToolTipText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab012", "Compte") + " " + System.Convert.ToInt32(paramexercice).ToString();

            // Same year captions for this grid's two earlier-year group boxes.
            grbBudgetRE_M2.Text = VariablesGlobales.Globales.Get_Translation(RM, "msgLab013", "Exercice antérieur") + " " + (System.Convert.ToInt32(paramexercice) - 2).ToString();
            grbBudgetRE_M1.Text = VariablesGlobales.Globales.Get_Translation(RM, "msgLab013", "Exercice antérieur") + " " + (System.Convert.ToInt32(paramexercice) - 1).ToString();

            // As with the first grid, the new-row step comes after clearing and relabelling.
            BudgetsModif_RE_NewRow();

            // Init Groupe Depenses en Ordre - 1
            dtgBudgets_DeOrd1.Rows.Clear();

            // The first ordinary-expenses grid follows the same layout with the BUDDO1 prefix.
            dtgBudgets_DeOrd1.Columns["BUDDO1BUDM2"].HeaderText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab011", "Budget") + " " + (System.Convert.ToInt32(paramexercice) - 2).ToString();
            dtgBudgets_DeOrd1.Columns["BUDDO1BUDM2"].ToolTipText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab011", "Budget") + " " + (System.Convert.ToInt32(paramexercice) - 2).ToString();

            dtgBudgets_DeOrd1.Columns["BUDDO1CPTM2"].HeaderText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab012", "Compte") + " " + (System.Convert.ToInt32(paramexercice) - 2).ToString();
            dtgBudgets_DeOrd1.Columns["BUDDO1CPTM2"].ToolTipText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab012", "Compte") + " " + (System.Convert.ToInt32(paramexercice) - 2).ToString();

            dtgBudgets_DeOrd1.Columns["BUDDO1BUDM1"].HeaderText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab011", "Budget") + " " + (System.Convert.ToInt32(paramexercice) - 1).ToString();
            dtgBudgets_DeOrd1.Columns["BUDDO1BUDM1"].ToolTipText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab011", "Budget") + " " + (System.Convert.ToInt32(paramexercice) - 1).ToString();

            dtgBudgets_DeOrd1.Columns["BUDDO1CPTM1"].HeaderText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab012", "Compte") + " " + (System.Convert.ToInt32(paramexercice) - 1).ToString();
            dtgBudgets_DeOrd1.Columns["BUDDO1CPTM1"].ToolTipText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab012", "Compte") + " " + (System.Convert.ToInt32(paramexercice) - 1).ToString();

            dtgBudgets_DeOrd1.Columns["BUDDO1BUDACT"].HeaderText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab011", "Budget") + " " + System.Convert.ToInt32(paramexercice).ToString();
            dtgBudgets_DeOrd1.Columns["BUDDO1BUDACT"].ToolTipText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab011", "Budget") + " " + System.Convert.ToInt32(paramexercice).ToString();

            dtgBudgets_DeOrd1.Columns["BUDDO1CPTACT"].HeaderText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab012", "Compte") + " " + System.Convert.ToInt32(paramexercice).ToString();
            dtgBudgets_DeOrd1.Columns["BUDDO1CPTACT"].ToolTipText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab012", "Compte") + " " + System.Convert.ToInt32(paramexercice).ToString();

            // Year captions for the BUDDO1 group boxes.
            grbBudgetDO1_M2.Text = VariablesGlobales.Globales.Get_Translation(RM, "msgLab013", "Exercice antérieur") + " " + (System.Convert.ToInt32(paramexercice) - 2).ToString();
            grbBudgetDO1_M1.Text = VariablesGlobales.Globales.Get_Translation(RM, "msgLab013", "Exercice antérieur") + " " + (System.Convert.ToInt32(paramexercice) - 1).ToString();

            // New-row step for the BUDDO1 grid, again after its clear and relabel.
            BudgetsModif_DO1_NewRow();

            // Init Groupe Depenses en Ordre - 2
            dtgBudgets_DeOrd2.Rows.Clear();

            // The second ordinary-expenses grid follows the same layout with the BUDDO2 prefix.
            dtgBudgets_DeOrd2.Columns["BUDDO2BUDM2"].HeaderText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab011", "Budget") + " " + (System.Convert.ToInt32(paramexercice) - 2).ToString();
            dtgBudgets_DeOrd2.Columns["BUDDO2BUDM2"].ToolTipText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab011", "Budget") + " " + (System.Convert.ToInt32(paramexercice) - 2).ToString();

            dtgBudgets_DeOrd2.Columns["BUDDO2CPTM2"].HeaderText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab012", "Compte") + " " + (System.Convert.ToInt32(paramexercice) - 2).ToString();
            dtgBudgets_DeOrd2.Columns["BUDDO2CPTM2"].ToolTipText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab012", "Compte") + " " + (System.Convert.ToInt32(paramexercice) - 2).ToString();

            dtgBudgets_DeOrd2.Columns["BUDDO2BUDM1"].HeaderText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab011", "Budget") + " " + (System.Convert.ToInt32(paramexercice) - 1).ToString();
            dtgBudgets_DeOrd2.Columns["BUDDO2BUDM1"].ToolTipText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab011", "Budget") + " " + (System.Convert.ToInt32(paramexercice) - 1).ToString();

            dtgBudgets_DeOrd2.Columns["BUDDO2CPTM1"].HeaderText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab012", "Compte") + " " + (System.Convert.ToInt32(paramexercice) - 1).ToString();
            dtgBudgets_DeOrd2.Columns["BUDDO2CPTM1"].ToolTipText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab012", "Compte") + " " + (System.Convert.ToInt32(paramexercice) - 1).ToString();

            dtgBudgets_DeOrd2.Columns["BUDDO2BUDACT"].HeaderText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab011", "Budget") + " " + System.Convert.ToInt32(paramexercice).ToString();
            dtgBudgets_DeOrd2.Columns["BUDDO2BUDACT"].ToolTipText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab011", "Budget") + " " + System.Convert.ToInt32(paramexercice).ToString();

            dtgBudgets_DeOrd2.Columns["BUDDO2CPTACT"].HeaderText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab012", "Compte") + " " + System.Convert.ToInt32(paramexercice).ToString();
            dtgBudgets_DeOrd2.Columns["BUDDO2CPTACT"].ToolTipText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab012", "Compte") + " " + System.Convert.ToInt32(paramexercice).ToString();

            // Year captions for the BUDDO2 group boxes.
            grbBudgetDO2_M2.Text = VariablesGlobales.Globales.Get_Translation(RM, "msgLab013", "Exercice antérieur") + " " + (System.Convert.ToInt32(paramexercice) - 2).ToString();
            grbBudgetDO2_M1.Text = VariablesGlobales.Globales.Get_Translation(RM, "msgLab013", "Exercice antérieur") + " " + (System.Convert.ToInt32(paramexercice) - 1).ToString();

            // New-row step for the BUDDO2 grid.
            BudgetsModif_DO2_NewRow();

            // Init Groupe Depenses Extraordinaires
            dtgBudgets_DeExt.Rows.Clear();

            // The extraordinary-expenses grid follows the same layout with the BUDDE prefix.
            dtgBudgets_DeExt.Columns["BUDDEBUDM2"].HeaderText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab011", "Budget") + " " + (System.Convert.ToInt32(paramexercice) - 2).ToString();
            dtgBudgets_DeExt.Columns["BUDDEBUDM2"].ToolTipText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab011", "Budget") + " " + (System.Convert.ToInt32(paramexercice) - 2).ToString();

            dtgBudgets_DeExt.Columns["BUDDECPTM2"].HeaderText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab012", "Compte") + " " + (System.Convert.ToInt32(paramexercice) - 2).ToString();
            dtgBudgets_DeExt.Columns["BUDDECPTM2"].ToolTipText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab012", "Compte") + " " + (System.Convert.ToInt32(paramexercice) - 2).ToString();

            dtgBudgets_DeExt.Columns["BUDDEBUDM1"].HeaderText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab011", "Budget") + " " + (System.Convert.ToInt32(paramexercice) - 1).ToString();
            dtgBudgets_DeExt.Columns["BUDDEBUDM1"].ToolTipText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab011", "Budget") + " " + (System.Convert.ToInt32(paramexercice) - 1).ToString();

            dtgBudgets_DeExt.Columns["BUDDECPTM1"].HeaderText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab012", "Compte") + " " + (System.Convert.ToInt32(paramexercice) - 1).ToString();
            dtgBudgets_DeExt.Columns["BUDDECPTM1"].ToolTipText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab012", "Compte") + " " + (System.Convert.ToInt32(paramexercice) - 1).ToString();

            dtgBudgets_DeExt.Columns["BUDDEBUDACT"].HeaderText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab011", "Budget") + " " + System.Convert.ToInt32(paramexercice).ToString();
            dtgBudgets_DeExt.Columns["BUDDEBUDACT"].ToolTipText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab011", "Budget") + " " + System.Convert.ToInt32(paramexercice).ToString();

            dtgBudgets_DeExt.Columns["BUDDECPTACT"].HeaderText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab012", "Compte") + " " + System.Convert.ToInt32(paramexercice).ToString();
            dtgBudgets_DeExt.Columns["BUDDECPTACT"].ToolTipText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab012", "Compte") + " " + System.Convert.ToInt32(paramexercice).ToString();

            // Year captions for the BUDDE group boxes.
            grbBudgetDE_M2.Text = VariablesGlobales.Globales.Get_Translation(RM, "msgLab013", "Exercice antérieur") + " " + (System.Convert.ToInt32(paramexercice) - 2).ToString();
            grbBudgetDE_M1.Text = VariablesGlobales.Globales.Get_Translation(RM, "msgLab013", "Exercice antérieur") + " " + (System.Convert.ToInt32(paramexercice) - 1).ToString();

            // New-row step for the last of the five grids.
            BudgetsModif_DE_NewRow();

            // The parameter is placed between quotes as received, not through the integer
            // round-trip used earlier. It must match the stored budgperiode text exactly; for
            // example, "2024" finds a row stored as '2024'.
            wDS = VariablesGlobales.Globales.dbFAEG.Get_Dataset("select * from budgets_items where budgperiode = '" + paramexercice + "'");
            // Only the first returned row is read. When the year has no header row, the else
            // branch leaves New and Save enabled.
            if (wDS.Tables[0].Rows.Count > 0)
            {
                lblTotRecettes.Text = Convert.ToDouble(wDS.Tables[0].Rows[0]["budgtotrec"].ToString()).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
                lblTotDepenses.Text = Convert.ToDouble(wDS.Tables[0].Rows[0]["budgtotdep"].ToString()).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);

                // Detail lines are loaded only when a header row exists for the year.
                BudgetsModif_LoadDetail(paramexercice);

                // Status 99 is looked up for Signaletique.SignPeriode, not for paramexercice. When
                // it matches, New and Save are disabled and the status label is shown, whatever
                // budgstatut holds.
                if (VariablesGlobales.Globales.Get_Exercice_Statut(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode) == 99)
                {
                    tsbBudgets_New.Enabled = false;
                    tsbBudgets_Save.Enabled = false;
                    tslStatut.Visible = true;
                }
                else
                {
                    // When the period is not at status 99, budgstatut decides alone: 3 disables
                    // New and Save, and any other value (for example 1) enables both. The status
                    // label stays hidden in this branch.
                    tsbBudgets_New.Enabled = (!(Convert.ToInt32(wDS.Tables[0].Rows[0]["budgstatut"].ToString()) == 3));
                    tsbBudgets_Save.Enabled = (!(Convert.ToInt32(wDS.Tables[0].Rows[0]["budgstatut"].ToString()) == 3));
                    tslStatut.Visible = false;
                }

            }
            else
            {
                // No budget yet for this year, so creating and saving are both allowed and the
                // status label is hidden.
                tsbBudgets_New.Enabled = true;
                tsbBudgets_Save.Enabled = true;
                tslStatut.Visible = false;
            }

            // The grid lock flag is taken from the status label's visibility, which this method
            // sets to true only in the status-99 branch.
            BudgetsModif_GridBloq(tslStatut.Visible);

            // Calcul des totaux
            BudgetsModif_Total();

            // Save is disabled first and re-enabled only when the balance is not zero.
            // MaintToolbar changes nothing when the period is at status 99, so a closed period
            // keeps Save disabled.
            BudgetsModif_MaintToolbar(false);
            // lblSolde is read after the totals step. An empty label skips the check entirely and
            // Save stays disabled.
            if (lblSolde.Text != "")
            {
                // The label text is parsed in the current culture. For example, "0,00" or "0"
                // gives 0 and leaves Save disabled, while "125.50" gives a non-zero value.
                if (Convert.ToDouble(lblSolde.Text) != 0)
                {
                    // A non-zero balance marks the budget as modified and re-enables Save.
                    BudModif = true;
                    BudgetsModif_MaintToolbar(true);
                }
            }

            // Set only at the end, once the grids, totals and toolbar are all in their final
            // state.
            BudInit = true;
            // Always reopens on the first tab, whichever tab was selected before the load.
            tabBudget.SelectedIndex = 0;
        }



        // *****************************************************************************************************
        // Procédure:	BudgetsModif_InsertItem
        //
        // Inputs : Paramètre possible (année à traiter)
        //
        // Description:	Insertion automatique d'article suite à la modification du référentiel
        //                     Traitement des nouveaux articles uniquement (articles présents dans le référentiel et non existants dans la BD)
        //
        // *****************************************************************************************************
        public void BudgetsModif_InsertItem(string paramExercice)
        {
            // Reads every referential item, ordered by cartnum, so missing items are inserted in
            // that order.
            string wSQL = "select * from items order by cartnum";
            DataSet wDS = VariablesGlobales.Globales.dbFAEG.Get_Dataset(wSQL);

            if (wDS.Tables[0].Rows.Count > 0)
            {
                // The header id of the period is fetched once before the loop and written as
                // budgdetbudid into every detail row inserted below.
                long wID = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToLong("select budgid from budgets_items where budgperiode = '" + BudgetsModif_SqlText(paramExercice) + "'");

                foreach (DataRow dr in wDS.Tables[0].Rows)
                {
                    // A detail row is inserted only when this lookup for the item and the period
                    // returns 0. Items that already have a detail row are left as they are, so
                    // running this method again adds no duplicates.
                    if (VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToLong("select budgdetiteid from budgets_items,budgets_items_details where budgid = budgdetbudid and budgperiode = '" + BudgetsModif_SqlText(paramExercice) + "' and budgdetiteid = " + dr["cartid"].ToString()) == 0)
                    {
                        // A new detail row starts with the current, M1 and M2 budget and account
                        // amounts and both mod columns all set to 0.
                        wSQL = "insert into budgets_items_details(budgdetbudid,budgdetiteid,budgdetperiode,budgdetbudact,budgdetcptact,budgdetbudm1,budgdetcptm1,budgdetbudm2,budgdetcptm2,budgdetmod01,budgdetmod02) " +
                                  "values(" + wID + "," + dr["cartid"].ToString() + ",'" + BudgetsModif_SqlText(paramExercice) + "',0,0,0,0,0,0,0,0)";
                        VariablesGlobales.Globales.dbFAEG.Save_DataSet(wSQL);

                    }
                    // This check uses only the item id and does not filter by period, so an item
                    // gets at most one tempo_reprises row, inserted the first time it is found
                    // missing.
                    if (VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToLong("select repriteid from tempo_reprises where repriteid = " + dr["cartid"].ToString()) == 0)
                    {
                        // The creation date is DateTime.Now turned into text with the current
                        // culture's default format and written inside quotes.
                        wSQL = "insert into tempo_reprises(reprdtcrea,repriteid,reprcptm1,reprcptm2,reprbudm1,reprbudm2) " +
                                  "values('" + System.DateTime.Now + "'," + dr["cartid"].ToString() + ",0,0,0,0)";
                        VariablesGlobales.Globales.dbFAEG.Save_DataSet(wSQL);
                    }
                }
            }

            // The confirmation is shown on every call, even when the items table is empty or
            // nothing was inserted.
            MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab041", "Les nouveaux articles ont été insérés..."), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        // *****************************************************************************************************
        // Function:	BudgetsModif_GetInfoBulle
        //
        // Inputs : Poste, type d'info à récupérer
        //
        // Returns : libellé de l'article
        //
        // Description:	Récupération de la caption de l'article en fonction du n° de poste
        //
        // *****************************************************************************************************
        public string BudgetsModif_GetInfoBulle(long paramID, string paramInfoField)
        {
            // paramInfoField is inserted into the SQL text as a column name, so it must name a
            // column of items. The single value is read for the item whose cartid equals paramID.
            return VariablesGlobales.Globales.dbFAEG.Get_DatasetScalar("select " + paramInfoField + " from items where cartid = " + paramID);
        }

        // *****************************************************************************************************
        // Function:    BudgetsModif_GetBudget
        //
        // Inputs : Poste, année à traiter
        //
        // Returns: Budget
        //
        // Description:	Calcul du budget en fonction du poste passé en paramètre
        //
        // * 20120809 : 
        //                     - Mise en prod des colonnes budget N-2, N-1 et N
        //                     - Dans le cas où est sommé des budgets (pour une imputation à des niveau supérieur) j'effectue d'abord un test pour ne
        //                     pas causer d'erreur (Object was not initialize)
        //
        // * 20121104: 
        //                     - Pour les modifs budgétaires pas de la modif sur la modif
        //                     - PB avec N-2 qui fait plantage
        // *****************************************************************************************************
        public double BudgetsModif_GetBudget(long paramID, int paramAnnee)
        {
            // The result is the sum of the current budget amounts plus the sum of all budget
            // modifications for the item and year. For example, details summing to 1000 and
            // modifications summing to -200 return 800.
            double wRetour = 0;

            // Budget actuel
            string wSql = "select sum(budgdetbudact) as total from budgets_items,budgets_items_details where budgid = budgdetbudid and budgdetiteid = " + paramID + " and budgperiode = '" + paramAnnee.ToString() + "'";
            // The year is written as text between quotes to match the stored budgperiode value.
            System.Data.DataSet wDS = VariablesGlobales.Globales.dbFAEG.Get_Dataset(wSql);
            if (wDS.Tables[0].Rows.Count > 0)
            {
                if (wDS.Tables[0].Rows[0]["total"].ToString().Length > 0)
                {
                    wRetour += Convert.ToDouble(wDS.Tables[0].Rows[0]["total"]);
                }
            }

            // * 20121104
            // Ajout des modifications budgétaires dans le calcul du budget general
            wSql = "select sum(budgmodmont) as total from budgets_items_modif where budgmoditeid = " + paramID + " and budgmodperiode = '" + paramAnnee.ToString() + "'";
            // Modifications of every budgmodtype are summed together here, unlike
            // GetModifBudgetaire, which filters on a single type.
            wDS = VariablesGlobales.Globales.dbFAEG.Get_Dataset(wSql);
            if (wDS.Tables[0].Rows.Count > 0)
            {
                // Same NULL guard as above, so a year without modifications adds 0.
                if (wDS.Tables[0].Rows[0]["total"].ToString().Length > 0)
                {
                    wRetour += Convert.ToDouble(wDS.Tables[0].Rows[0]["total"]);
                }
            }

            // Returns 0 when neither query finds any amount.
            return wRetour;
        }


        // 20131104
        public double BudgetsModif_GetBudgetParam(long paramID, int paramAnnee, string paramReturn)
        {
            // The code selects one detail column: B0, B1 and B2 are the budget amounts for the
            // current year, the year minus 1 and the year minus 2; C0, C1 and C2 are the matching
            // account amounts. Unlike GetBudget, no budget modifications are added.
            double wRetour = 0;
            string wSql = "";
            DataSet wDS;

            // Matching is exact and case-sensitive, so "b0" or any unknown code leaves wSql empty.
            switch(paramReturn)
            {
                case "B0":
                    wSql = "select sum(budgdetbudact) as total from budgets_items,budgets_items_details where budgid = budgdetbudid and budgdetiteid = " + paramID + " and budgperiode = '" + paramAnnee.ToString() + "'";
                    break;
                case "B1":
                    wSql = "select sum(budgdetbudm1) as total from budgets_items,budgets_items_details where budgid = budgdetbudid and budgdetiteid = " + paramID + " and budgperiode = '" + paramAnnee.ToString() + "'";
                    break;
                case "B2":
                    wSql = "select sum(budgdetbudm2) as total from budgets_items,budgets_items_details where budgid = budgdetbudid and budgdetiteid = " + paramID + " and budgperiode = '" + paramAnnee.ToString() + "'";
                    break;
                case "C0":
                    wSql = "select sum(budgdetcptact) as total from budgets_items,budgets_items_details where budgid = budgdetbudid and budgdetiteid = " + paramID + " and budgperiode = '" + paramAnnee.ToString() + "'";
                    break;
                case "C1":
                    wSql = "select sum(budgdetcptm1) as total from budgets_items,budgets_items_details where budgid = budgdetbudid and budgdetiteid = " + paramID + " and budgperiode = '" + paramAnnee.ToString() + "'";
                    break;
                case "C2":
                    wSql = "select sum(budgdetcptm2) as total from budgets_items,budgets_items_details where budgid = budgdetbudid and budgdetiteid = " + paramID + " and budgperiode = '" + paramAnnee.ToString() + "'";
                    break;
            }
            // With an empty wSql no query runs and the method returns 0.
            if (wSql.Length > 0)
            {
                wDS = VariablesGlobales.Globales.dbFAEG.Get_Dataset(wSql);
                if (wDS.Tables[0].Rows.Count > 0)
                {
                    // Guards against the NULL that SUM returns when no detail row matches, so the
                    // result stays 0.
                    if (wDS.Tables[0].Rows[0]["total"].ToString().Length > 0)
                    {
                        wRetour += Convert.ToDouble(wDS.Tables[0].Rows[0]["total"]);
                    }
                }
            }
            return wRetour;
        }

        // *****************************************************************************************************
        // Function:	BudgetsModif_GetCompte
        //
        // Inputs : Poste, année à traiter
        //
        // Returns : Total du compte
        //
        // Description:	Récupération du total du compte relatif au poste. Calcul faisant le total de toutes les écritures
        //
        // *****************************************************************************************************
        public double BudgetsModif_GetCompte(long paramID, int paramAnnee)
        {
            // Sums entrdetbaseaff over every entry detail line of the item whose entry period
            // equals the year. The result is assigned directly rather than added.
            double wRetour = 0;

            System.Data.DataSet wDS = VariablesGlobales.Globales.dbFAEG.Get_Dataset("select sum(entrdetbaseaff) as total from entries_items,entries_items_details where entrid = entrdetdocid and entrdetiteid = " + paramID + " and entrperiod = '" + paramAnnee.ToString() + "'");
            if (wDS.Tables[0].Rows.Count > 0)
            {
                // A NULL sum, meaning no entries that year, leaves the result at 0.
                if (wDS.Tables[0].Rows[0]["total"].ToString().Length > 0)
                {
                    wRetour = Convert.ToDouble(wDS.Tables[0].Rows[0]["total"]);
                }
            }
            return wRetour;
        }

        // *****************************************************************************************************
        // Function:	BudgetsModif_GetModifBudgetaire
        //
        // Inputs : Poste, année à traiter, type de modification (virement, crédits supplémentaires ou RAL)
        //
        // Returns : montant comptable
        //
        // Description:	Calcul de la modification du budget en fonction du type de modf
        //
        // *****************************************************************************************************
        public double BudgetsModif_GetModifBudgetaire(long paramID, string paramAnnee, int paramType)
        {
            // Sums only the modifications of the given budgmodtype. The year string goes through
            // BudgetsModif_SqlText before being quoted. Adding this for every type gives the
            // modification part that GetBudget adds.
            double wRetour = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(budgmodmont) as total from budgets_items_modif where budgmoditeid = " + paramID + " and budgmodperiode = '" + BudgetsModif_SqlText(paramAnnee) + "' and budgmodtype = " + paramType);

            return wRetour;
        }

        // *****************************************************************************************************
        // Procédure:	BudgetsModif_MaintToolbar
        //
        // Inputs : Etat du boutton save
        //
        // Description:	Activation/désactivation du bouton save selon le statut de l'exercice (s'il n'est pas clos)
        //
        // *****************************************************************************************************
        private void BudgetsModif_MaintToolbar(bool paramEnabled)
        {
            // The Save button changes only when the current Signaletique period is not at status
            // 99. Otherwise it keeps whatever state it had, which the load method has already set
            // to disabled.
            if (!(VariablesGlobales.Globales.Get_Exercice_Statut(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode) == 99))
                tsbBudgets_Save.Enabled = paramEnabled;
        }

    }
}
