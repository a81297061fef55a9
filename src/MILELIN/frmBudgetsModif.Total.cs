/*
 * Recomputes the budget form's column totals and balance, checks that balance before saving, and
 * runs the row editor panels for the two receipt grids. There are five grids, two for receipts and
 * three for expenses. Each has six amount columns: the current budget and account, and the same
 * pair for each of the two preceding exercises. BudgetsModif_Total sums every column into per-grid
 * labels. It adds only the current-budget columns into the receipt and expense totals and writes
 * their difference to lblSolde, which BudgetsModif_Valide reads back. The load, add and new-row
 * methods share rowloadedROnum and rowloadedREnum, the index of the grid row copied into a panel
 * (-1 means none), and each path that writes amounts into the grids ends by calling
 * BudgetsModif_Total.
 */
using System;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Resources;
using CrystalDecisions.CrystalReports.Engine;
using VariablesGlobales;

namespace MILELIN
{
    public partial class frmBudgetsModif : Form
    {
        /// <summary>
        /// Walks each grid row by row. A cell that is null, or whose text does not parse as a
        /// double, adds nothing, so an empty grid puts 0 in every label. Each parsed value is
        /// formatted with AmountFormat and parsed back before it is added, so the sums are built
        /// from displayed amounts rather than raw ones.
        /// </summary>
        private void BudgetsModif_Total()
        {
            // Receives each cell's parsed value. TryParse overwrites it on every call, so
            // resetting it between sections has no effect on the sums.
            double resDbl = 0;
            // Per-grid accumulators for budget and account in the current exercise and the two
            // before it. They are cleared before each grid, so each set of labels shows that grid
            // alone.
            double dblBudAct = 0;
            double dblCptAct = 0;
            double dblBudM1 = 0;
            double dblCptM1 = 0;
            double dblBudM2 = 0;
            double dblCptM2 = 0;
            // Running receipt and expense totals across grids. They are never reset inside the
            // method, and only current-budget sums feed them.
            double dblReeTot = 0;
            double dblDepTot = 0;

            // Both totals read 0.00 until the sections below overwrite them.
            lblTotRecettes.Text = "0.00";
            lblTotDepenses.Text = "0.00";

            //-- Budgets RE - Section d'ordre
            for (int i = 0; i < dtgBudgets_ReOrd.Rows.Count; i++)
            {
                // The null check must come first, because Value.ToString() on an empty cell would
                // throw. Non-numeric text is then left out by TryParse instead of stopping the
                // loop.
                if (dtgBudgets_ReOrd.Rows[i].Cells["budrobudact"].Value != null)
                {
                    // With an AmountFormat of two decimals, a cell holding 12.3456 is formatted to
                    // "12.35", and 12.35 is what gets added.
                    if (double.TryParse(dtgBudgets_ReOrd.Rows[i].Cells["budrobudact"].Value.ToString(), out resDbl))
                    { dblBudAct += Convert.ToDouble(resDbl.ToString(Globales.dbFAEG.Signaletique.AmountFormat)); }
                }
                if (dtgBudgets_ReOrd.Rows[i].Cells["budrocptact"].Value != null)
                {
                    if (double.TryParse(dtgBudgets_ReOrd.Rows[i].Cells["budrocptact"].Value.ToString(), out resDbl))
                    { dblCptAct += Convert.ToDouble(resDbl.ToString(Globales.dbFAEG.Signaletique.AmountFormat)); }
                }
                if (dtgBudgets_ReOrd.Rows[i].Cells["budrobudm1"].Value != null)
                {
                    if (double.TryParse(dtgBudgets_ReOrd.Rows[i].Cells["budrobudm1"].Value.ToString(), out resDbl))
                    { dblBudM1 += Convert.ToDouble(resDbl.ToString(Globales.dbFAEG.Signaletique.AmountFormat)); }
                }
                if (dtgBudgets_ReOrd.Rows[i].Cells["budrocptm1"].Value != null)
                {
                    if (double.TryParse(dtgBudgets_ReOrd.Rows[i].Cells["budrocptm1"].Value.ToString(), out resDbl))
                    { dblCptM1 += Convert.ToDouble(resDbl.ToString(Globales.dbFAEG.Signaletique.AmountFormat)); }
                }
                if (dtgBudgets_ReOrd.Rows[i].Cells["budrobudm2"].Value != null)
                {
                    if (double.TryParse(dtgBudgets_ReOrd.Rows[i].Cells["budrobudm2"].Value.ToString(), out resDbl))
                    { dblBudM2 += Convert.ToDouble(resDbl.ToString(Globales.dbFAEG.Signaletique.AmountFormat)); }
                }
                if (dtgBudgets_ReOrd.Rows[i].Cells["budrocptm2"].Value != null)
                {
                    if (double.TryParse(dtgBudgets_ReOrd.Rows[i].Cells["budrocptm2"].Value.ToString(), out resDbl))
                    { dblCptM2 += Convert.ToDouble(resDbl.ToString(Globales.dbFAEG.Signaletique.AmountFormat)); }
                }
            }
            // Every column sum of the grid is displayed, including the account and
            // previous-exercise columns that play no part in the balance.
            lblBudgets_ReOrd_CpAc.Text = dblCptAct.ToString(Globales.dbFAEG.Signaletique.AmountFormat);
            lblBudgets_ReOrd_BuAc.Text = dblBudAct.ToString(Globales.dbFAEG.Signaletique.AmountFormat);
            lblBudgets_ReOrd_CpM1.Text = dblCptM1.ToString(Globales.dbFAEG.Signaletique.AmountFormat);
            lblBudgets_ReOrd_BuM1.Text = dblBudM1.ToString(Globales.dbFAEG.Signaletique.AmountFormat);
            lblBudgets_ReOrd_CpM2.Text = dblCptM2.ToString(Globales.dbFAEG.Signaletique.AmountFormat);
            lblBudgets_ReOrd_BuM2.Text = dblBudM2.ToString(Globales.dbFAEG.Signaletique.AmountFormat);
            // Only this receipt grid's current-budget sum enters the receipt total.
            dblReeTot += dblBudAct;

            //-- Budgets RE - Section d'exploitation
            resDbl = 0; dblBudAct = 0; dblCptAct = 0; dblBudM1 = 0; dblCptM1 = 0; dblBudM2 = 0; dblCptM2 = 0;
            // Second receipt grid. The accumulators were cleared just above, so its labels do not
            // include the first grid's amounts.
            for (int i = 0; i < dtgBudgets_ReExt.Rows.Count; i++)
            {
                if (dtgBudgets_ReExt.Rows[i].Cells["budrebudact"].Value != null)
                {
                    if (double.TryParse(dtgBudgets_ReExt.Rows[i].Cells["budrebudact"].Value.ToString(), out resDbl))
                    { dblBudAct += Convert.ToDouble(resDbl.ToString(Globales.dbFAEG.Signaletique.AmountFormat)); }
                }
                if (dtgBudgets_ReExt.Rows[i].Cells["budrecptact"].Value != null)
                {
                    if (double.TryParse(dtgBudgets_ReExt.Rows[i].Cells["budrecptact"].Value.ToString(), out resDbl))
                    { dblCptAct += Convert.ToDouble(resDbl.ToString(Globales.dbFAEG.Signaletique.AmountFormat)); }
                }
                if (dtgBudgets_ReExt.Rows[i].Cells["budrebudm1"].Value != null)
                {
                    if (double.TryParse(dtgBudgets_ReExt.Rows[i].Cells["budrebudm1"].Value.ToString(), out resDbl))
                    { dblBudM1 += Convert.ToDouble(resDbl.ToString(Globales.dbFAEG.Signaletique.AmountFormat)); }
                }
                if (dtgBudgets_ReExt.Rows[i].Cells["budrecptm1"].Value != null)
                {
                    if (double.TryParse(dtgBudgets_ReExt.Rows[i].Cells["budrecptm1"].Value.ToString(), out resDbl))
                    { dblCptM1 += Convert.ToDouble(resDbl.ToString(Globales.dbFAEG.Signaletique.AmountFormat)); }
                }
                if (dtgBudgets_ReExt.Rows[i].Cells["budrebudm2"].Value != null)
                {
                    if (double.TryParse(dtgBudgets_ReExt.Rows[i].Cells["budrebudm2"].Value.ToString(), out resDbl))
                    { dblBudM2 += Convert.ToDouble(resDbl.ToString(Globales.dbFAEG.Signaletique.AmountFormat)); }
                }
                if (dtgBudgets_ReExt.Rows[i].Cells["budrecptm2"].Value != null)
                {
                    if (double.TryParse(dtgBudgets_ReExt.Rows[i].Cells["budrecptm2"].Value.ToString(), out resDbl))
                    { dblCptM2 += Convert.ToDouble(resDbl.ToString(Globales.dbFAEG.Signaletique.AmountFormat)); }
                }
            }
            lblBudgets_ReExt_CpAc.Text = dblCptAct.ToString(Globales.dbFAEG.Signaletique.AmountFormat);
            lblBudgets_ReExt_BuAc.Text = dblBudAct.ToString(Globales.dbFAEG.Signaletique.AmountFormat);
            lblBudgets_ReExt_CpM1.Text = dblCptM1.ToString(Globales.dbFAEG.Signaletique.AmountFormat);
            lblBudgets_ReExt_BuM1.Text = dblBudM1.ToString(Globales.dbFAEG.Signaletique.AmountFormat);
            lblBudgets_ReExt_CpM2.Text = dblCptM2.ToString(Globales.dbFAEG.Signaletique.AmountFormat);
            lblBudgets_ReExt_BuM2.Text = dblBudM2.ToString(Globales.dbFAEG.Signaletique.AmountFormat);
            // The receipt total is the current budgets of both receipt grids: 150 from the first
            // and 200 from the second give 350.
            dblReeTot += dblBudAct;
            // The receipt total is final at this point; the expense grids below change only
            // dblDepTot.
            lblTotRecettes.Text = dblReeTot.ToString(Globales.dbFAEG.Signaletique.AmountFormat);


            //-- Budgets DE1 - Section d'ordre
            resDbl = 0; dblBudAct = 0; dblCptAct = 0; dblBudM1 = 0; dblCptM1 = 0; dblBudM2 = 0; dblCptM2 = 0;
            // First of three expense grids. Its current-budget sum starts the expense total.
            for (int i = 0; i < dtgBudgets_DeOrd1.Rows.Count; i++)
            {
                if (dtgBudgets_DeOrd1.Rows[i].Cells["buddo1budact"].Value != null)
                {
                    if (double.TryParse(dtgBudgets_DeOrd1.Rows[i].Cells["buddo1budact"].Value.ToString(), out resDbl))
                    { dblBudAct += Convert.ToDouble(resDbl.ToString(Globales.dbFAEG.Signaletique.AmountFormat)); }
                }
                if (dtgBudgets_DeOrd1.Rows[i].Cells["buddo1cptact"].Value != null)
                {
                    if (double.TryParse(dtgBudgets_DeOrd1.Rows[i].Cells["buddo1cptact"].Value.ToString(), out resDbl))
                    { dblCptAct += Convert.ToDouble(resDbl.ToString(Globales.dbFAEG.Signaletique.AmountFormat)); }
                }
                if (dtgBudgets_DeOrd1.Rows[i].Cells["buddo1budm1"].Value != null)
                {
                    if (double.TryParse(dtgBudgets_DeOrd1.Rows[i].Cells["buddo1budm1"].Value.ToString(), out resDbl))
                    { dblBudM1 += Convert.ToDouble(resDbl.ToString(Globales.dbFAEG.Signaletique.AmountFormat)); }
                }
                if (dtgBudgets_DeOrd1.Rows[i].Cells["buddo1cptm1"].Value != null)
                {
                    if (double.TryParse(dtgBudgets_DeOrd1.Rows[i].Cells["buddo1cptm1"].Value.ToString(), out resDbl))
                    { dblCptM1 += Convert.ToDouble(resDbl.ToString(Globales.dbFAEG.Signaletique.AmountFormat)); }
                }
                if (dtgBudgets_DeOrd1.Rows[i].Cells["buddo1budm2"].Value != null)
                {
                    if (double.TryParse(dtgBudgets_DeOrd1.Rows[i].Cells["buddo1budm2"].Value.ToString(), out resDbl))
                    { dblBudM2 += Convert.ToDouble(resDbl.ToString(Globales.dbFAEG.Signaletique.AmountFormat)); }
                }
                if (dtgBudgets_DeOrd1.Rows[i].Cells["buddo1cptm2"].Value != null)
                {
                    if (double.TryParse(dtgBudgets_DeOrd1.Rows[i].Cells["buddo1cptm2"].Value.ToString(), out resDbl))
                    { dblCptM2 += Convert.ToDouble(resDbl.ToString(Globales.dbFAEG.Signaletique.AmountFormat)); }
                }
            }
            lblBudgets_DeOrd1_CpAc.Text = dblCptAct.ToString(Globales.dbFAEG.Signaletique.AmountFormat);
            lblBudgets_DeOrd1_BuAc.Text = dblBudAct.ToString(Globales.dbFAEG.Signaletique.AmountFormat);
            lblBudgets_DeOrd1_CpM1.Text = dblCptM1.ToString(Globales.dbFAEG.Signaletique.AmountFormat);
            lblBudgets_DeOrd1_BuM1.Text = dblBudM1.ToString(Globales.dbFAEG.Signaletique.AmountFormat);
            lblBudgets_DeOrd1_CpM2.Text = dblCptM2.ToString(Globales.dbFAEG.Signaletique.AmountFormat);
            lblBudgets_DeOrd1_BuM2.Text = dblBudM2.ToString(Globales.dbFAEG.Signaletique.AmountFormat);
            // The expense total now holds this grid's current budget only.
            dblDepTot += dblBudAct;

            //-- Budgets DE2 - Section d'ordre
            resDbl = 0; dblBudAct = 0; dblCptAct = 0; dblBudM1 = 0; dblCptM1 = 0; dblBudM2 = 0; dblCptM2 = 0;
            for (int i = 0; i < dtgBudgets_DeOrd2.Rows.Count; i++)
            {
                if (dtgBudgets_DeOrd2.Rows[i].Cells["buddo2budact"].Value != null)
                {
                    if (double.TryParse(dtgBudgets_DeOrd2.Rows[i].Cells["buddo2budact"].Value.ToString(), out resDbl))
                    { dblBudAct += Convert.ToDouble(resDbl.ToString(Globales.dbFAEG.Signaletique.AmountFormat)); }
                }
                if (dtgBudgets_DeOrd2.Rows[i].Cells["buddo2cptact"].Value != null)
                {
                    if (double.TryParse(dtgBudgets_DeOrd2.Rows[i].Cells["buddo2cptact"].Value.ToString(), out resDbl))
                    { dblCptAct += Convert.ToDouble(resDbl.ToString(Globales.dbFAEG.Signaletique.AmountFormat)); }
                }
                if (dtgBudgets_DeOrd2.Rows[i].Cells["buddo2budm1"].Value != null)
                {
                    if (double.TryParse(dtgBudgets_DeOrd2.Rows[i].Cells["buddo2budm1"].Value.ToString(), out resDbl))
                    { dblBudM1 += Convert.ToDouble(resDbl.ToString(Globales.dbFAEG.Signaletique.AmountFormat)); }
                }
                if (dtgBudgets_DeOrd2.Rows[i].Cells["buddo2cptm1"].Value != null)
                {
                    if (double.TryParse(dtgBudgets_DeOrd2.Rows[i].Cells["buddo2cptm1"].Value.ToString(), out resDbl))
                    { dblCptM1 += Convert.ToDouble(resDbl.ToString(Globales.dbFAEG.Signaletique.AmountFormat)); }
                }
                if (dtgBudgets_DeOrd2.Rows[i].Cells["buddo2budm2"].Value != null)
                {
                   if (double.TryParse(dtgBudgets_DeOrd2.Rows[i].Cells["buddo2budm2"].Value.ToString(), out resDbl))
                   { dblBudM2 += Convert.ToDouble(resDbl.ToString(Globales.dbFAEG.Signaletique.AmountFormat)); }
                }
                if (dtgBudgets_DeOrd2.Rows[i].Cells["buddo2cptm2"].Value != null)
                {
                    if (double.TryParse(dtgBudgets_DeOrd2.Rows[i].Cells["buddo2cptm2"].Value.ToString(), out resDbl))
                    { dblCptM2 += Convert.ToDouble(resDbl.ToString(Globales.dbFAEG.Signaletique.AmountFormat)); }
                }
            }
            lblBudgets_DeOrd2_CpAc.Text = dblCptAct.ToString(Globales.dbFAEG.Signaletique.AmountFormat);
            lblBudgets_DeOrd2_BuAc.Text = dblBudAct.ToString(Globales.dbFAEG.Signaletique.AmountFormat);
            lblBudgets_DeOrd2_CpM1.Text = dblCptM1.ToString(Globales.dbFAEG.Signaletique.AmountFormat);
            lblBudgets_DeOrd2_BuM1.Text = dblBudM1.ToString(Globales.dbFAEG.Signaletique.AmountFormat);
            lblBudgets_DeOrd2_CpM2.Text = dblCptM2.ToString(Globales.dbFAEG.Signaletique.AmountFormat);
            lblBudgets_DeOrd2_BuM2.Text = dblBudM2.ToString(Globales.dbFAEG.Signaletique.AmountFormat);
            // The second expense grid adds its current budget to the same running total.
            dblDepTot += dblBudAct;

            //-- Budgets DE - Section d'exploitation
            resDbl = 0; dblBudAct = 0; dblCptAct = 0; dblBudM1 = 0; dblCptM1 = 0; dblBudM2 = 0; dblCptM2 = 0;
            for (int i = 0; i < dtgBudgets_DeExt.Rows.Count; i++)
            {
                if (dtgBudgets_DeExt.Rows[i].Cells["buddebudact"].Value != null)
                {
                    if (double.TryParse(dtgBudgets_DeExt.Rows[i].Cells["buddebudact"].Value.ToString(), out resDbl))
                    { dblBudAct += Convert.ToDouble(resDbl.ToString(Globales.dbFAEG.Signaletique.AmountFormat)); }
                }
                if (dtgBudgets_DeExt.Rows[i].Cells["buddecptact"].Value != null)
                {
                    if (double.TryParse(dtgBudgets_DeExt.Rows[i].Cells["buddecptact"].Value.ToString(), out resDbl))
                    { dblCptAct += Convert.ToDouble(resDbl.ToString(Globales.dbFAEG.Signaletique.AmountFormat)); }
                }
                if (dtgBudgets_DeExt.Rows[i].Cells["buddebudm1"].Value != null)
                {
                    if (double.TryParse(dtgBudgets_DeExt.Rows[i].Cells["buddebudm1"].Value.ToString(), out resDbl))
                    { dblBudM1 += Convert.ToDouble(resDbl.ToString(Globales.dbFAEG.Signaletique.AmountFormat)); }
                }
                if (dtgBudgets_DeExt.Rows[i].Cells["buddecptm1"].Value != null)
                {
                    if (double.TryParse(dtgBudgets_DeExt.Rows[i].Cells["buddecptm1"].Value.ToString(), out resDbl))
                    { dblCptM1 += Convert.ToDouble(resDbl.ToString(Globales.dbFAEG.Signaletique.AmountFormat)); }
                }
                if (dtgBudgets_DeExt.Rows[i].Cells["buddebudm2"].Value != null)
                {
                   if (double.TryParse(dtgBudgets_DeExt.Rows[i].Cells["buddebudm2"].Value.ToString(), out resDbl))
                   { dblBudM2 += Convert.ToDouble(resDbl.ToString(Globales.dbFAEG.Signaletique.AmountFormat)); }
                }
                if (dtgBudgets_DeExt.Rows[i].Cells["buddecptm2"].Value != null)
                {
                    if (double.TryParse(dtgBudgets_DeExt.Rows[i].Cells["buddecptm2"].Value.ToString(), out resDbl))
                    { dblCptM2 += Convert.ToDouble(resDbl.ToString(Globales.dbFAEG.Signaletique.AmountFormat)); }
                }
            }
            lblBudgets_DeExt_CpAc.Text = dblCptAct.ToString(Globales.dbFAEG.Signaletique.AmountFormat);
            lblBudgets_DeExt_BuAc.Text = dblBudAct.ToString(Globales.dbFAEG.Signaletique.AmountFormat);
            lblBudgets_DeExt_CpM1.Text = dblCptM1.ToString(Globales.dbFAEG.Signaletique.AmountFormat);
            lblBudgets_DeExt_BuM1.Text = dblBudM1.ToString(Globales.dbFAEG.Signaletique.AmountFormat);
            lblBudgets_DeExt_CpM2.Text = dblCptM2.ToString(Globales.dbFAEG.Signaletique.AmountFormat);
            lblBudgets_DeExt_BuM2.Text = dblBudM2.ToString(Globales.dbFAEG.Signaletique.AmountFormat);
            dblDepTot += dblBudAct;
            // The expense total is the sum of the current budgets of all three expense grids.
            lblTotDepenses.Text = dblDepTot.ToString(Globales.dbFAEG.Signaletique.AmountFormat);
            lblSolde.Text = (dblReeTot - dblDepTot).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
        }

        /// <summary>
        /// Switches the five grids between two layouts. True hides each edit column and sets the
        /// name column to 380. False shows the edit column and sets the name column to 355, so the
        /// name column is 25 pixels wider whenever the edit column is hidden.
        /// </summary>
        private void BudgetsModif_GridBloq(Boolean paramVisible)
        {
            // The starting value is always replaced by the branch below.
            int x2 = 355;
            // Each grid must contain these exact column names, since every line indexes its column
            // by name before setting a property.
            dtgBudgets_ReOrd.Columns["BUDROEDIT"].Visible = !paramVisible;
            dtgBudgets_ReExt.Columns["BUDREEDIT"].Visible = !paramVisible;
            dtgBudgets_DeOrd1.Columns["BUDDO1EDIT"].Visible = !paramVisible;
            dtgBudgets_DeOrd2.Columns["BUDDO2EDIT"].Visible = !paramVisible;
            dtgBudgets_DeExt.Columns["BUDDEEDIT"].Visible = !paramVisible;
            if (paramVisible) { x2 = 380; } else { x2 = 355; }
            dtgBudgets_ReOrd.Columns["BUDROITENAME"].Width = x2;
            dtgBudgets_ReExt.Columns["BUDREITENAME"].Width = x2;
            dtgBudgets_DeOrd1.Columns["BUDDO1ITENAME"].Width = x2;
            dtgBudgets_DeOrd2.Columns["BUDDO2ITENAME"].Width = x2;
            dtgBudgets_DeExt.Columns["BUDDEITENAME"].Width = x2;
        }

        /// <summary>
        /// Returns true when saving may go ahead. The checks run in order: the five amount text
        /// boxes, then the balance label, then a dialog when the balance is not zero.
        /// </summary>
        private bool BudgetsModif_Valide()
        {
            bool resultat = true;
            // Soldes et articles 20 et 52 : des nombres, sinon rien n'est effacé ni enregistré
            foreach (TextBox txt in new TextBox[] { txtBudget_Sld01, txtBudget_Sld02, txtBudget_Sld03, txtBudget_Art20, txtBudget_Art52 })
            {
                double montant;
                // Clears any earlier error on this box before testing it, so a corrected value
                // loses its marker.
                errorBudgets.SetError(txt, null);
                // An empty box passes. Only text that is present and is not a double stops the
                // save.
                if (txt.TextLength > 0 && !double.TryParse(txt.Text, out montant))
                {
                    errorBudgets.SetError(txt, Globales.Get_Translation(RM, "msgLab049", "Le champ 'Montant' n'est pas valide !"));
                    // Returns on the first bad box. The boxes after it are neither checked nor
                    // cleared on this call, and the balance check below does not run.
                    return false;
                }
            }
            // The balance is judged from the label text written by BudgetsModif_Total. Residue
            // that AmountFormat rounds away therefore counts as balanced, for example a text of
            // "0.00" that parses as 0.
            if (lblSolde.Text.Length > 0)
            {
                // Any non-zero balance, positive or negative, marks the budget as unbalanced until
                // the dialogs below decide.
                if (Convert.ToDouble(lblSolde.Text) != 0) { resultat = false; }
            }
            else { resultat = false; }
            if (resultat == false)
            {
                // Parses the label a second time to tell which sign the imbalance has.
                double montantReliquat = Convert.ToDouble(lblSolde.Text);
                // For a positive balance (receipts above expenses), the user only gets an OK
                // message. It says the amount will be entered on article D49, and saving is
                // allowed in every case.
                if (montantReliquat > 0)
                {
                    MessageBox.Show(Globales.Get_Translation(RM, "msgLab028", "Le budget n'est pas équilibré !") + "\n" +
                                    Globales.Get_Translation(RM, "msgLab029", "Il présente un solde de") + " " + lblSolde.Text + "\n" +
                                    Globales.Get_Translation(RM, "msgLab030", "Ce montant sera inscrit au budget de l'article D49.")
                                    , this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // The informational path always returns true, whatever the user does with the
                    // message.
                    resultat = true;
                }
                else
                {
                    // For a negative balance, a Yes/No dialog opens with No as the default button.
                    // Only an explicit Yes lets the unbalanced budget be saved; No or closing the
                    // box returns false.
                    if (MessageBox.Show(Globales.Get_Translation(RM, "msgLab028", "Le budget n'est pas équilibré !") + "\n" +
                                        Globales.Get_Translation(RM, "msgLab029", "Il présente un solde de") + " " + lblSolde.Text + "\n" +
                                        Globales.Get_Translation(RM, "msgLab031", "Ce montant doit être inscrit manuellement au budget.") + "\n\n" +
                                        Globales.Get_Translation(RM, "msgLab032", "Voulez-vous enregistrer le budget sans l'équilibrer ?")
                                        , this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                       resultat = true;
                    }
                    else { resultat = false; }
                }
            }
            // False here means either a bad amount box was handled earlier or the user refused to
            // save an unbalanced budget.
            return resultat;
        }

        /// <summary>
        /// Permet de mettre à jour les comptes des exercices précédents sur les différents budgets
        /// en focntion de l'exercice sur lequel on travail.
        /// </summary>
        public void BudgetsModif_ModifCpt(string paramExercice)
        {
            // The exercise must be an integer string. The two earlier exercises are noExo - 1 and
            // noExo - 2, so 10 gives 9 and 8.
            int noExo = Convert.ToInt32(paramExercice);

            // Every row's item id cell must hold a value whose text parses as an Int32.
            // BudgetsModif_GetCompte receives it together with each earlier exercise number.
            for (int i = 0; i < dtgBudgets_ReOrd.Rows.Count; i++)
            {
                // The result is stored as text in AmountFormat, the same form the panel labels and
                // BudgetsModif_Total read back.
                dtgBudgets_ReOrd.Rows[i].Cells["budrocptm1"].Value = BudgetsModif_GetCompte(Convert.ToInt32(dtgBudgets_ReOrd.Rows[i].Cells["budroiteid"].Value.ToString()), noExo - 1).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                // The second-to-last exercise goes in the M2 account column, which is handled the
                // same way as M1.
                dtgBudgets_ReOrd.Rows[i].Cells["budrocptm2"].Value = BudgetsModif_GetCompte(Convert.ToInt32(dtgBudgets_ReOrd.Rows[i].Cells["budroiteid"].Value.ToString()), noExo - 2).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
            }
            for (int i = 0; i < dtgBudgets_ReExt.Rows.Count; i++)
            {
                dtgBudgets_ReExt.Rows[i].Cells["budrecptm1"].Value = BudgetsModif_GetCompte(Convert.ToInt32(dtgBudgets_ReExt.Rows[i].Cells["budreiteid"].Value.ToString()), noExo - 1).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                dtgBudgets_ReExt.Rows[i].Cells["budrecptm2"].Value = BudgetsModif_GetCompte(Convert.ToInt32(dtgBudgets_ReExt.Rows[i].Cells["budreiteid"].Value.ToString()), noExo - 2).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
            }

            for (int i = 0; i < dtgBudgets_DeOrd1.Rows.Count; i++)
            {
                dtgBudgets_DeOrd1.Rows[i].Cells["buddo1cptm1"].Value = BudgetsModif_GetCompte(Convert.ToInt32(dtgBudgets_DeOrd1.Rows[i].Cells["buddo1iteid"].Value.ToString()), noExo - 1).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                dtgBudgets_DeOrd1.Rows[i].Cells["buddo1cptm2"].Value = BudgetsModif_GetCompte(Convert.ToInt32(dtgBudgets_DeOrd1.Rows[i].Cells["buddo1iteid"].Value.ToString()), noExo - 2).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
            }
            for (int i = 0; i < dtgBudgets_DeOrd2.Rows.Count; i++)
            {
                dtgBudgets_DeOrd2.Rows[i].Cells["buddo2cptm1"].Value = BudgetsModif_GetCompte(Convert.ToInt32(dtgBudgets_DeOrd2.Rows[i].Cells["buddo2iteid"].Value.ToString()), noExo - 1).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                dtgBudgets_DeOrd2.Rows[i].Cells["buddo2cptm2"].Value = BudgetsModif_GetCompte(Convert.ToInt32(dtgBudgets_DeOrd2.Rows[i].Cells["buddo2iteid"].Value.ToString()), noExo - 2).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
            }
            for (int i = 0; i < dtgBudgets_DeExt.Rows.Count; i++)
            {
                dtgBudgets_DeExt.Rows[i].Cells["buddecptm1"].Value = BudgetsModif_GetCompte(Convert.ToInt32(dtgBudgets_DeExt.Rows[i].Cells["buddeiteid"].Value.ToString()), noExo - 1).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                dtgBudgets_DeExt.Rows[i].Cells["buddecptm2"].Value = BudgetsModif_GetCompte(Convert.ToInt32(dtgBudgets_DeExt.Rows[i].Cells["buddeiteid"].Value.ToString()), noExo - 2).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
            }

            // Recomputes the labels now that the previous-exercise account columns have changed.
            // The balance uses only current budgets, so only the per-grid account labels can move.
            BudgetsModif_Total();
            // Save becomes available after this refresh, even when no amount was typed by hand.
            tsbBudgets_Save.Enabled = true;
        }


        /*======================================================*/
        /*=============-- RECETTES - SECTION D'ORDRE =========-*/
        /*======================================================*/
        public void BudgetsModif_RO_NewRow()
        {
            // Clears the CellModif flag as part of the reset.
            CellModif = false;

            // -1 marks that no grid row is loaded, which makes BudgetsModif_RO_AddRow skip writing
            // until a row is loaded again.
            rowloadedROnum = -1;
            lblBudgetRO_Num.Text = "";
            txtBudgetRO_Bud.Text = "";
            lblBudgetRO_Lib.Text = "";

            lblBudgetRO_BU01.Text = "0.00";
            lblBudgetRO_BU02.Text = "0.00";

            lblBudgetRO_CP00.Text = "0.00";
            lblBudgetRO_CP01.Text = "0.00";
            lblBudgetRO_CP02.Text = "0.00";

            // Only SelectedRows[0] is deselected; if no row is selected, nothing changes.
            if (dtgBudgets_ReOrd.SelectedRows.Count > 0) dtgBudgets_ReOrd.SelectedRows[0].Selected = false;
            // The budget box is disabled here, and nothing in this method enables it again.
            txtBudgetRO_Bud.Enabled = false;
            dtgBudgets_ReOrd.Focus();
        }

        /// <summary>
        /// Writes the panel back into the loaded receipt-order row. Invalid budget text only sets
        /// an error, and valid text with no loaded row (rowloadedROnum at -1) writes nothing.
        /// Totals are recomputed in every case.
        /// </summary>
        public void BudgetsModif_RO_AddRow()
        {
            double resDbl = 0;
            // Any text TryParse rejects gets the 'cannot be empty' error, whether the box is empty
            // or holds non-numeric text.
            if (double.TryParse(txtBudgetRO_Bud.Text, out resDbl) == false)
            {
                errorBudgets.SetError(this.txtBudgetRO_Bud, Globales.Get_Translation(RM, "msgLab025", "Le champ 'Budget' ne peut être vide !"));
            }
            else if (rowloadedROnum >= 0)
            {
                // The typed text is stored as is, not reformatted. BudgetsModif_Total parses it
                // again when summing.
                dtgBudgets_ReOrd.Rows[rowloadedROnum].Cells["budrobudact"].Value = txtBudgetRO_Bud.Text;
                // The other five cells get back the label values BudgetsModif_RO_LoadRowCells took
                // from them, so the current budget is the only amount really edited here.
                dtgBudgets_ReOrd.Rows[rowloadedROnum].Cells["budrocptact"].Value = lblBudgetRO_CP00.Text;

                dtgBudgets_ReOrd.Rows[rowloadedROnum].Cells["budrobudm1"].Value = lblBudgetRO_BU01.Text;
                dtgBudgets_ReOrd.Rows[rowloadedROnum].Cells["budrocptm1"].Value = lblBudgetRO_CP01.Text;

                dtgBudgets_ReOrd.Rows[rowloadedROnum].Cells["budrobudm2"].Value = lblBudgetRO_BU02.Text;
                dtgBudgets_ReOrd.Rows[rowloadedROnum].Cells["budrocptm2"].Value = lblBudgetRO_CP02.Text;

                // Must come after the writes, because it blanks the labels and sets rowloadedROnum
                // to -1.
                BudgetsModif_RO_NewRow();
            }
            // Also runs after a failed parse. Nothing was written then, so the labels are
            // refreshed unchanged.
            BudgetsModif_Total();
        }

        /// <summary>
        /// Copies the row under the first selected cell into the receipt-order panel. At least one
        /// cell must be selected, or SelectedCells[0] throws.
        /// </summary>
        private void BudgetsModif_RO_LoadRowCells()
        {
            // The index is kept even when the branch below is skipped. A later
            // BudgetsModif_RO_AddRow then writes the panel's current values into this row.
            rowloadedROnum = dtgBudgets_ReOrd.SelectedCells[0].RowIndex;
            // A row without an item id leaves the panel as it was. A row with one must have
            // non-null values in all eight cells read below.
            if (dtgBudgets_ReOrd.Rows[rowloadedROnum].Cells["budroiteid"].Value != null)
            {
                lblBudgetRO_Num.Text = dtgBudgets_ReOrd.Rows[rowloadedROnum].Cells["budroitenum"].Value.ToString();
                lblBudgetRO_Lib.Text = dtgBudgets_ReOrd.Rows[rowloadedROnum].Cells["budroitename"].Value.ToString();
                // Only the current budget goes into an editable box; the other amounts go into
                // labels and are written back unchanged.
                txtBudgetRO_Bud.Text = dtgBudgets_ReOrd.Rows[rowloadedROnum].Cells["budrobudact"].Value.ToString();
                lblBudgetRO_BU01.Text = dtgBudgets_ReOrd.Rows[rowloadedROnum].Cells["budrobudm1"].Value.ToString();
                lblBudgetRO_BU02.Text = dtgBudgets_ReOrd.Rows[rowloadedROnum].Cells["budrobudm2"].Value.ToString();

                lblBudgetRO_CP00.Text = dtgBudgets_ReOrd.Rows[rowloadedROnum].Cells["budrocptact"].Value.ToString();
                lblBudgetRO_CP01.Text = dtgBudgets_ReOrd.Rows[rowloadedROnum].Cells["budrocptm1"].Value.ToString();
                lblBudgetRO_CP02.Text = dtgBudgets_ReOrd.Rows[rowloadedROnum].Cells["budrocptm2"].Value.ToString();

                // The help button's tooltip comes from BudgetsModif_GetInfoBulle. It receives the
                // item id as an Int64 and a column name made of "cartinfobud" plus the current
                // language code.
                toolTip1.SetToolTip(this.butRO_Help, BudgetsModif_GetInfoBulle(Convert.ToInt64(dtgBudgets_ReOrd.Rows[rowloadedROnum].Cells["budroiteid"].Value.ToString()), "cartinfobud" + Globales.CurrentLanguage));
            }
        }

        /*======================================================*/
        /*=============-- RECETTES - SECTION BUDGET ======-*/
        /*======================================================*/
        public void BudgetsModif_RE_NewRow()
        {
            // The same reset as the receipt-order panel, applied to the second receipt grid. -1
            // stops BudgetsModif_RE_AddRow from writing.
            rowloadedREnum = -1;
            lblBudgetRE_Num.Text = "";
            txtBudgetRE_Bud.Text = "";
            lblBudgetRE_Lib.Text = "";

            lblBudgetRE_BU01.Text = "0.00";
            lblBudgetRE_BU02.Text = "0.00";

            lblBudgetRE_CP00.Text = "0.00";
            lblBudgetRE_CP01.Text = "0.00";
            lblBudgetRE_CP02.Text = "0.00";

            // Deselects only the first selected row and leaves the budget box disabled until
            // something enables it.
            if (dtgBudgets_ReExt.SelectedRows.Count > 0) dtgBudgets_ReExt.SelectedRows[0].Selected = false;
            txtBudgetRE_Bud.Enabled = false;
            dtgBudgets_ReExt.Focus();
        }

        /// <summary>
        /// Writes the panel back into the loaded row of the second receipt grid, using
        /// rowloadedREnum and the budre* columns. A bad parse only sets the error, and the totals
        /// are refreshed either way.
        /// </summary>
        public void BudgetsModif_RE_AddRow()
        {
            double resDbl = 0;
            // Empty and non-numeric text are rejected alike, with the same message.
            if (double.TryParse(txtBudgetRE_Bud.Text, out resDbl) == false)
            {
                errorBudgets.SetError(this.txtBudgetRE_Bud, Globales.Get_Translation(RM, "msgLab025", "Le champ 'Budget' ne peut être vide !"));
            }
            else if (rowloadedREnum >= 0)
            {
                // The typed text is stored as is, and the five other cells receive their loaded
                // label values back.
                dtgBudgets_ReExt.Rows[rowloadedREnum].Cells["budrebudact"].Value = txtBudgetRE_Bud.Text;
                dtgBudgets_ReExt.Rows[rowloadedREnum].Cells["budrecptact"].Value = lblBudgetRE_CP00.Text;

                dtgBudgets_ReExt.Rows[rowloadedREnum].Cells["budrebudm1"].Value = lblBudgetRE_BU01.Text;
                dtgBudgets_ReExt.Rows[rowloadedREnum].Cells["budrecptm1"].Value = lblBudgetRE_CP01.Text;

                dtgBudgets_ReExt.Rows[rowloadedREnum].Cells["budrebudm2"].Value = lblBudgetRE_BU02.Text;
                dtgBudgets_ReExt.Rows[rowloadedREnum].Cells["budrecptm2"].Value = lblBudgetRE_CP02.Text;

                // The reset follows the writes; done earlier, it would leave blank labels and a -1
                // row index to write with.
                BudgetsModif_RE_NewRow();
            }
            // Brings the receipt total and balance in line with the edited current budget.
            BudgetsModif_Total();
        }
    }
}
