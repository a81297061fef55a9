/*
 * Event handlers for the budget entry form. They move the cursor between the four entry boxes with
 * Enter and Shift+Enter, map keyboard shortcuts onto printing, new budget, saving and closing, ask
 * before closing when changes are unsaved, and show tooltips for the five budget grids and their
 * help buttons. The handlers share the form's BudModif flag for unsaved changes and its BudInit
 * flag. Each action is run for the current period, SignPeriode, read from the global database
 * signaletique. Printing is refused while BudModif is true, so the user must save before running a
 * report.
 */
using System;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Resources;

namespace MILELIN
{
  /// <summary>
  /// Description résumée de frmBudgetsSaisie.
  /// </summary>
  public partial class frmBudgetsSaisie : System.Windows.Forms.Form
  {
    #region Gestion des touches

    /// <summary>
    /// Enter moves forward to Sld03 and Shift+Enter moves back to Sld01. If the target box is
    /// disabled, nothing happens and focus stays here. SelectAll runs before Focus so that typing
    /// replaces the whole value.
    /// </summary>
    private void txtBudget_Sld02_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Enter)
      {
        if (!e.Shift)
        {
          if (txtBudget_Sld03.Enabled) { txtBudget_Sld03.SelectAll(); txtBudget_Sld03.Focus(); }
        }
        else
        {
          if (txtBudget_Sld01.Enabled) { txtBudget_Sld01.SelectAll(); txtBudget_Sld01.Focus(); }
        }
      }
    }
    /// <summary>
    /// Second box in the chain Sld01, Sld02, Sld03, Art20, Art52: Enter goes to Art20 and
    /// Shift+Enter goes back to Sld02, each only if enabled.
    /// </summary>
    private void txtBudget_Sld03_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Enter)
      {
        if (!e.Shift)
        {
          if (txtBudget_Art20.Enabled) { txtBudget_Art20.SelectAll(); txtBudget_Art20.Focus(); }
        }
        else
        {
          if (txtBudget_Sld02.Enabled) { txtBudget_Sld02.SelectAll(); txtBudget_Sld02.Focus(); }
        }
      }
    }
    /// <summary>
    /// Enter goes forward to Art52 and Shift+Enter goes back to Sld03, each only if the target is
    /// enabled.
    /// </summary>
    private void txtBudget_Art20_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Enter)
      {
        if (!e.Shift)
        {
          if (txtBudget_Art52.Enabled) { txtBudget_Art52.SelectAll(); txtBudget_Art52.Focus(); }
        }
        else
        {
          if (txtBudget_Sld03.Enabled) { txtBudget_Sld03.SelectAll(); txtBudget_Sld03.Focus(); }
        }
      }
    }
    /// <summary>
    /// Art52 ends the chain, so a plain Enter does nothing here. Only Shift+Enter moves back, to
    /// Art20.
    /// </summary>
    private void txtBudget_Art52_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Enter)
      {
        if (e.Shift)
        {
          if (txtBudget_Art20.Enabled) { txtBudget_Art20.SelectAll(); txtBudget_Art20.Focus(); }
        }
      }
    }

    /// <summary>
    /// Opens the "BUDGETSAISIES" report for the current period as a modal dialog, but only when
    /// BudModif is false. Otherwise it shows the "save first" warning instead.
    /// </summary>
    private void tsbBudgets_Print_Click(object sender, EventArgs e)
    {
      frmEditions fEdit;

      if (!BudModif)
      {
        // The balance label text must convert to a number. For example, a balance of 0 prints at
        // once, while 12.5 asks for confirmation first, with No as the default button, so pressing
        // Enter does not print.
        if (Convert.ToDouble(this.lblSolde.Text) != 0)
        {
          if (MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab019", "Le solde du budget n'est pas égal à zéro.") + "\n" + VariablesGlobales.Globales.Get_Translation(RM, "msgLab021", "Voulez-vous l'imprimer ?"), this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
          {
            fEdit = new frmEditions("BUDGETSAISIES", 0, VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode, "", true); // Edition budgets avec activation PP
            fEdit.ShowDialog();
          }
        }
        else
        {
          fEdit = new frmEditions("BUDGETSAISIES", 0, VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode, "", true); // Edition budgets avec activation PP
          fEdit.ShowDialog();
        }
      }
      else
      { MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab008", "Vous devez d'abord enregistrer les données !"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning); }
    }

    /// <summary>
    /// Fills the form with the previous budget for the current period by calling
    /// BudgetsSaisie_GetPrevious.
    /// </summary>
    private void tsbBudgets_Initial_Click(object sender, EventArgs e)
    {
      BudgetsSaisie_GetPrevious(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode);
    }

    /// <summary>
    /// Form-level shortcuts. Alt+F4 is tested first and returns at once, so it never reaches the
    /// Control branch below.
    /// </summary>
    private void frmBudgetsSaisie_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.Alt && e.KeyCode == Keys.F4) { Close(); return; } // Close - fermeture programme

      if (e.Control)
      {
        switch (e.KeyCode)
        {
          // Ctrl+P goes through the same path as the toolbar print button, including its BudModif
          // and balance checks.
          case Keys.P: tsbBudgets_Print_Click(sender, e); break; // Control + P - Edition
          // Ctrl+N asks for confirmation only when the receipts grid dtgBudgets_ReOrd already has
          // rows, because BudgetsSaisie_New resets the current values. When that grid is empty,
          // the new budget is created without a prompt.
          case Keys.N: if (dtgBudgets_ReOrd.RowCount > 0)
                        {
                          if (MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab005", "Vous allez créer un nouveau budget, les valeurs actuelles seront réinitialisées.") + "\n" + VariablesGlobales.Globales.Get_Translation(RM, "msgLab006", "Voulez-vous continuer ?"), VariablesGlobales.Globales.Get_Translation(RM, "msgLab007", "Initialisation"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                          { BudgetsSaisie_New(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode); } // Control + N - Nouveau
                        }
                        else
                        { BudgetsSaisie_New(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode); } break;
          // Ctrl+S saves the budget for the current period.
          case Keys.S: BudgetsSaisie_Save(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode); break; // Control + S - Save            
          // Ctrl+O is caught here but has no action.
          case Keys.O: 
            break; // Control + O - Statut
        }
      }
      else
      {
        // Keys pressed without Control.
        switch (e.KeyCode)
        {
          // Insert behaves exactly like Ctrl+N, with the same confirmation rule based on the row
          // count of dtgBudgets_ReOrd.
          case Keys.Insert: if (dtgBudgets_ReOrd.RowCount > 0)
                            {
                              if (MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab005", "Vous allez créer un nouveau budget, les valeurs actuelles seront réinitialisées.") + "\n" + VariablesGlobales.Globales.Get_Translation(RM, "msgLab006", "Voulez-vous continuer ?"), VariablesGlobales.Globales.Get_Translation(RM, "msgLab007", "Initialisation"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                              { BudgetsSaisie_New(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode); } // Key Insert - Nouveau
                            }
                            else
                            { BudgetsSaisie_New(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode); } break;
          // F9 opens the "BUDGETS" report rather than "BUDGETSAISIES". Unlike Ctrl+P, it only
          // checks BudModif and skips the balance check.
          case Keys.F9: // Key F9 - Edition
                        if (!BudModif)
                        {
                          frmEditions fEdit = new frmEditions("BUDGETS", 0, VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode, "", true); // Edition budgets avec activation PP
                          fEdit.ShowDialog();
                        }
                        else
                        { MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab008", "Vous devez d'abord enregistrer les données !"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning); }
                        break;
          // Keys.Next is the Page Down key. It saves, just like Ctrl+S.
          case Keys.Next: BudgetsSaisie_Save(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode); break; // Key Next - Save
          // Escape closes the form, which raises FormClosing and its unsaved-changes check.
          case Keys.Escape: Close(); break; // Key ESC - fermeture programme
        }
      }
    }

    #endregion
    #region Gestion des contrôles

    /// <summary>
    /// Asks only when BudModif is true and the status combo index is below 3. At index 3 or higher,
    /// the form closes with no prompt. Answering No, which is the default button, sets e.Cancel and
    /// keeps the form open.
    /// </summary>
    private void frmBudgetsSaisie_FormClosing(object sender, FormClosingEventArgs e)
    {
      if (BudModif) // Contrôle des modifications dans les budgets
      {
        if (cmbBudgets_Statut.SelectedIndex < 3) // Contrôle des modifications dans les budgets
        {
          if (MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab009", "Les données actuelles n'ont pas été sauvegardées.") + "\n" + VariablesGlobales.Globales.Get_Translation(RM, "msgLab010", "Voulez-vous continuer sans sauvegarder ?"), this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.No)
            e.Cancel = true;
        }
      }
    }
    /// <summary>
    /// A status change counts as a modification only once BudInit is true, so changes made while
    /// BudInit is false leave BudModif unchanged. It also does nothing when the financial year
    /// status is 99, and in that case the toolbar is left as it is.
    /// </summary>
    private void cmbBudgets_Statut_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (BudInit)
      {
        if (VariablesGlobales.Globales.Get_Exercice_Statut(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode) != 99) // 99 : Exercice clos
        { BudModif = true; BudgetsSaisie_MaintToolbar(true); }
      }
    }

    private void tsbBudgets_ModifCpt_Click(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// For the label column (index 3), the tooltip comes from Get_InfoBudgetsFromItem using the
    /// row's budroiteid cell. That value is turned into text and then converted to Int64, so it
    /// must hold an integer. The call repeats every time the cell is formatted.
    /// </summary>
    private void dtgBudgets_ReOrd_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
    {
      if (e.ColumnIndex == 3 && e.Value != null) // Colonne libellé
      {
        DataGridViewCell cell = this.dtgBudgets_ReOrd.Rows[e.RowIndex].Cells[e.ColumnIndex];
        cell.ToolTipText = VariablesGlobales.Globales.dbFAEG.Get_InfoBudgetsFromItem(Convert.ToInt64(this.dtgBudgets_ReOrd.Rows[e.RowIndex].Cells["budroiteid"].Value.ToString()));
      }
    }
    /// <summary>
    /// Same tooltip rule for the dtgBudgets_ReExt grid, keyed on budreiteid.
    /// </summary>
    private void dtgBudgets_ReExt_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
    {
      if (e.ColumnIndex == 3 && e.Value != null) // Colonne libellé
      {
        DataGridViewCell cell = this.dtgBudgets_ReExt.Rows[e.RowIndex].Cells[e.ColumnIndex];
        cell.ToolTipText = VariablesGlobales.Globales.dbFAEG.Get_InfoBudgetsFromItem(Convert.ToInt64(this.dtgBudgets_ReExt.Rows[e.RowIndex].Cells["budreiteid"].Value.ToString()));
      }
    }
    /// <summary>
    /// Same tooltip rule for dtgBudgets_DeOrd1, keyed on buddo1iteid.
    /// </summary>
    private void dtgBudgets_DeOrd1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
    {
      if (e.ColumnIndex == 3 && e.Value != null) // Colonne libellé
      {
        DataGridViewCell cell = this.dtgBudgets_DeOrd1.Rows[e.RowIndex].Cells[e.ColumnIndex];
        cell.ToolTipText = VariablesGlobales.Globales.dbFAEG.Get_InfoBudgetsFromItem(Convert.ToInt64(this.dtgBudgets_DeOrd1.Rows[e.RowIndex].Cells["buddo1iteid"].Value.ToString()));
      }
    }
    /// <summary>
    /// Same tooltip rule for dtgBudgets_DeOrd2, keyed on buddo2iteid.
    /// </summary>
    private void dtgBudgets_DeOrd2_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
    {
      if (e.ColumnIndex == 3 && e.Value != null) // Colonne libellé
      {
        DataGridViewCell cell = this.dtgBudgets_DeOrd2.Rows[e.RowIndex].Cells[e.ColumnIndex];
        cell.ToolTipText = VariablesGlobales.Globales.dbFAEG.Get_InfoBudgetsFromItem(Convert.ToInt64(this.dtgBudgets_DeOrd2.Rows[e.RowIndex].Cells["buddo2iteid"].Value.ToString()));
      }
    }
    /// <summary>
    /// Same tooltip rule for dtgBudgets_DeExt, keyed on buddeiteid.
    /// </summary>
    private void dtgBudgets_DeExt_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
    {
      if (e.ColumnIndex == 3 && e.Value != null) // Colonne libellé
      {
        DataGridViewCell cell = this.dtgBudgets_DeExt.Rows[e.RowIndex].Cells[e.ColumnIndex];
        cell.ToolTipText = VariablesGlobales.Globales.dbFAEG.Get_InfoBudgetsFromItem(Convert.ToInt64(this.dtgBudgets_DeExt.Rows[e.RowIndex].Cells["buddeiteid"].Value.ToString()));
      }
    }

    /// <summary>
    /// A negative rowloadedROnum means no row is loaded, so no tooltip is shown. Otherwise
    /// BudgetsSaisie_GetInfoBulle gets that row's item id and a column name built as "cartinfobud"
    /// followed by the current language code.
    /// </summary>
    private void butRO_Help_MouseHover(object sender, EventArgs e)
    { if (!(rowloadedROnum < 0)) toolTip1.Show(BudgetsSaisie_GetInfoBulle(Convert.ToInt64(this.dtgBudgets_ReOrd.Rows[rowloadedROnum].Cells["budroiteid"].Value.ToString()), "cartinfobud" + VariablesGlobales.Globales.CurrentLanguage), this.butRO_Help); }
    /// <summary>
    /// Same help-button rule for the dtgBudgets_ReExt grid, using rowloadedREnum.
    /// </summary>
    private void butRE_Help_MouseHover(object sender, EventArgs e)
    { if (!(rowloadedREnum < 0)) toolTip1.Show(BudgetsSaisie_GetInfoBulle(Convert.ToInt64(this.dtgBudgets_ReExt.Rows[rowloadedREnum].Cells["budreiteid"].Value.ToString()), "cartinfobud" + VariablesGlobales.Globales.CurrentLanguage), this.butRE_Help); }
    /// <summary>
    /// Same help-button rule for dtgBudgets_DeOrd1, using rowloadedDO1num.
    /// </summary>
    private void butDO1_Help_MouseHover(object sender, EventArgs e)
    { if (!(rowloadedDO1num < 0)) toolTip1.Show(BudgetsSaisie_GetInfoBulle(Convert.ToInt64(this.dtgBudgets_DeOrd1.Rows[rowloadedDO1num].Cells["buddo1iteid"].Value.ToString()), "cartinfobud" + VariablesGlobales.Globales.CurrentLanguage), this.butDO1_Help); }
    /// <summary>
    /// Same help-button rule for dtgBudgets_DeOrd2, using rowloadedDO2num.
    /// </summary>
    private void butDO2_Help_MouseHover(object sender, EventArgs e)
    { if (!(rowloadedDO2num < 0)) toolTip1.Show(BudgetsSaisie_GetInfoBulle(Convert.ToInt64(this.dtgBudgets_DeOrd2.Rows[rowloadedDO2num].Cells["buddo2iteid"].Value.ToString()), "cartinfobud" + VariablesGlobales.Globales.CurrentLanguage), this.butDO2_Help); }
    /// <summary>
    /// Same help-button rule for dtgBudgets_DeExt, using rowloadedDEnum.
    /// </summary>
    private void butDE_Help_MouseHover(object sender, EventArgs e)
    { if (!(rowloadedDEnum < 0)) toolTip1.Show(BudgetsSaisie_GetInfoBulle(Convert.ToInt64(this.dtgBudgets_DeExt.Rows[rowloadedDEnum].Cells["buddeiteid"].Value.ToString()), "cartinfobud" + VariablesGlobales.Globales.CurrentLanguage), this.butDE_Help); }

    /// <summary>
    /// Inserts items into the budget for the current period through BudgetsSaisie_InsertItem.
    /// </summary>
    private void tsbBudgets_InsertItems_Click(object sender, EventArgs e)
    {
      BudgetsSaisie_InsertItem(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode);
    }

    #endregion
  }
}
