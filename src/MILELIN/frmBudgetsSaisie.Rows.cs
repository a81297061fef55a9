/*
 * Handles row-level editing of the budget grids, the keyboard navigation between the justification
 * fields, and the New and Save toolbar buttons of the budget entry form. A click on column 1 of a
 * grid calls a LoadRowCells method. It stores the clicked row index in that grid's rowloaded field
 * and copies the row into labels and one editable budget textbox. Pressing Enter in that textbox
 * reformats the amount with AmountFormat and calls the matching AddRow method. AddRow writes the
 * values back into the remembered row, resets the panel through NewRow (index back to -1) and
 * recomputes totals with BudgetsSaisie_Total. A click on column 2 instead opens the item history
 * in a modal frmEditions dialog.
 */
using System;
using System.Windows.Forms;
using System.Globalization;

using VariablesGlobales;

namespace MILELIN {
    public partial class frmBudgetsSaisie : Form
    {
        #region Méthodes
        #region Saisie d'un budget : Recettes d'exploitation
        /// <summary>
        /// Loads the selected receipt row into the editing panel and records its index in
        /// rowloadedREnum, so the later Enter/AddRow step writes back into that same row.
        /// </summary>
        private void BudgetsSaisie_RE_LoadRowCells() {
            // Requires at least one selected cell; the row comes from the first selected cell, not
            // from the clicked event arguments.
            rowloadedREnum = dtgBudgets_ReExt.SelectedCells[0].RowIndex;
            // Rows whose item id cell is null are not copied, but rowloadedREnum is still updated
            // and the panel keeps its previous contents.
            if (dtgBudgets_ReExt.Rows[rowloadedREnum].Cells["budreiteid"].Value != null)
            {
                // Every cell read in this block is converted with ToString directly, so each must
                // hold a non-null value once the item id is present.
                lblBudgetRE_Num.Text = dtgBudgets_ReExt.Rows[rowloadedREnum].Cells["budreitenum"].Value.ToString();
                lblBudgetRE_Lib.Text = dtgBudgets_ReExt.Rows[rowloadedREnum].Cells["budreitename"].Value.ToString();
                txtBudgetRE_Bud.Text = dtgBudgets_ReExt.Rows[rowloadedREnum].Cells["budrebudact"].Value.ToString();
                lblBudgetRE_BU01.Text = dtgBudgets_ReExt.Rows[rowloadedREnum].Cells["budrebudm1"].Value.ToString();
                lblBudgetRE_BU02.Text = dtgBudgets_ReExt.Rows[rowloadedREnum].Cells["budrebudm2"].Value.ToString();
                lblBudgetRE_CP00.Text = dtgBudgets_ReExt.Rows[rowloadedREnum].Cells["budrecptact"].Value.ToString();
                lblBudgetRE_CP01.Text = dtgBudgets_ReExt.Rows[rowloadedREnum].Cells["budrecptm1"].Value.ToString();
                lblBudgetRE_CP02.Text = dtgBudgets_ReExt.Rows[rowloadedREnum].Cells["budrecptm2"].Value.ToString();
                // The tooltip text comes from BudgetsSaisie_GetInfoBulle. It gets the item id,
                // turned into text and then parsed as Int64, and a column name made of
                // "cartinfobud" followed by the current language value. A language value of FR
                // would give cartinfobudFR.
                toolTip1.SetToolTip(butRE_Help, BudgetsSaisie_GetInfoBulle(Convert.ToInt64(dtgBudgets_ReExt.Rows[rowloadedREnum].Cells["budreiteid"].Value.ToString()),"cartinfobud" + Globales.CurrentLanguage));
            }
            // The budget textbox is enabled and focused only when the status combo index is 0, 1
            // or 2. Otherwise it keeps its current state, which NewRow leaves disabled, so the row
            // is shown read-only.
            if (cmbBudgets_Statut.SelectedIndex < 3)
            {
                txtBudgetRE_Bud.Enabled = true;
                txtBudgetRE_Bud.Focus();
            }
        }
        #endregion

        #region Dépenses d'ordre 1

        // géré par le programme
        public void BudgetsSaisie_DO1_NewRow() {
            // -1 means no row is loaded; AddRow checks for an index of 0 or more, so Enter after a
            // reset writes nothing into the grid.
            rowloadedDO1num = -1;
            lblBudgetDO1_Num.Text = "";
            txtBudgetDO1_Bud.Text = "";
            lblBudgetDO1_Lib.Text = "";
            // The history amounts are reset to the literal text "0.00", not formatted through
            // AmountFormat.
            lblBudgetDO1_BU01.Text = "0.00";
            lblBudgetDO1_BU02.Text = "0.00";
            lblBudgetDO1_CP00.Text = "0.00";
            lblBudgetDO1_CP01.Text = "0.00";
            lblBudgetDO1_CP02.Text = "0.00";
            // The guard avoids indexing an empty SelectedRows collection; only the first selected
            // row is deselected.
            if (dtgBudgets_DeOrd1.SelectedRows.Count > 0)
            {
                dtgBudgets_DeOrd1.SelectedRows[0].Selected = false;
            }
            // The textbox stays disabled until a column-1 click loads a row again.
            txtBudgetDO1_Bud.Enabled = false;
            dtgBudgets_DeOrd1.Focus();
        }

        // géré par le programme
        public void BudgetsSaisie_DO1_AddRow() {
            Double vBud;
            // Parsing uses the current culture; empty or unparseable text fails here and leaves
            // the grid untouched.
            if(!Double.TryParse(txtBudgetDO1_Bud.Text,out vBud))
            {
                // The translated msgLab025 text is used, with the French default as fallback, and
                // is shown both for empty and for non-numeric input.
                errorBudgets.SetError(txtBudgetDO1_Bud, Globales.Get_Translation(RM, "msgLab025", "Le champ 'Budget' ne peut être vide !"));
            }
            else
            {
                // With no loaded row (-1) nothing is written, although the totals below are still
                // recomputed.
                if (rowloadedDO1num >= 0) {
                    // The textbox string itself is stored, not the parsed double. The label values
                    // are written back exactly as they were loaded, so only buddo1budact can
                    // actually change.
                    dtgBudgets_DeOrd1.Rows[rowloadedDO1num].Cells["buddo1budact"].Value = txtBudgetDO1_Bud.Text;
                    dtgBudgets_DeOrd1.Rows[rowloadedDO1num].Cells["buddo1cptact"].Value = lblBudgetDO1_CP00.Text;
                    dtgBudgets_DeOrd1.Rows[rowloadedDO1num].Cells["buddo1budm1"].Value = lblBudgetDO1_BU01.Text;
                    dtgBudgets_DeOrd1.Rows[rowloadedDO1num].Cells["buddo1cptm1"].Value = lblBudgetDO1_CP01.Text;
                    dtgBudgets_DeOrd1.Rows[rowloadedDO1num].Cells["buddo1budm2"].Value = lblBudgetDO1_BU02.Text;
                    dtgBudgets_DeOrd1.Rows[rowloadedDO1num].Cells["buddo1cptm2"].Value = lblBudgetDO1_CP02.Text;
                    // Resetting after the write means the next entry needs a fresh row click.
                    BudgetsSaisie_DO1_NewRow();
                }
            }
            // Runs on every path, including after a validation error, so totals always reflect the
            // grid's current cells.
            BudgetsSaisie_Total();
        }

        // géré par le programme
        private void BudgetsSaisie_DO1_LoadRowCells() {
            // Same loading steps as the receipt loader, for the DO1 grid; the index kept in
            // rowloadedDO1num is the one BudgetsSaisie_DO1_AddRow writes to.
            rowloadedDO1num = dtgBudgets_DeOrd1.SelectedCells[0].RowIndex;
            if (dtgBudgets_DeOrd1.Rows[rowloadedDO1num].Cells["buddo1iteid"].Value != null)
            {
                lblBudgetDO1_Num.Text = dtgBudgets_DeOrd1.Rows[rowloadedDO1num].Cells["buddo1itenum"].Value.ToString();
                lblBudgetDO1_Lib.Text = dtgBudgets_DeOrd1.Rows[rowloadedDO1num].Cells["buddo1itename"].Value.ToString();
                txtBudgetDO1_Bud.Text = dtgBudgets_DeOrd1.Rows[rowloadedDO1num].Cells["buddo1budact"].Value.ToString();
                lblBudgetDO1_BU01.Text = dtgBudgets_DeOrd1.Rows[rowloadedDO1num].Cells["buddo1budm1"].Value.ToString();
                lblBudgetDO1_BU02.Text = dtgBudgets_DeOrd1.Rows[rowloadedDO1num].Cells["buddo1budm2"].Value.ToString();
                lblBudgetDO1_CP00.Text = dtgBudgets_DeOrd1.Rows[rowloadedDO1num].Cells["buddo1cptact"].Value.ToString();
                lblBudgetDO1_CP01.Text = dtgBudgets_DeOrd1.Rows[rowloadedDO1num].Cells["buddo1cptm1"].Value.ToString();
                lblBudgetDO1_CP02.Text = dtgBudgets_DeOrd1.Rows[rowloadedDO1num].Cells["buddo1cptm2"].Value.ToString();
                // Same tooltip lookup as the other grids, keyed by the buddo1iteid cell and shown
                // on butDO1_Help.
                toolTip1.SetToolTip(butDO1_Help, BudgetsSaisie_GetInfoBulle(Convert.ToInt64(dtgBudgets_DeOrd1.Rows[rowloadedDO1num].Cells["buddo1iteid"].Value.ToString()), "cartinfobud" + Globales.CurrentLanguage));
            }
            // Status index below 3 is again the only case where the amount becomes editable.
            if (cmbBudgets_Statut.SelectedIndex < 3)
            {
                txtBudgetDO1_Bud.Enabled = true;
                txtBudgetDO1_Bud.Focus();
            }
        }
        #endregion

        #region Dépenses d'ordre 2

        // géré par le programme
        public void BudgetsSaisie_DO2_NewRow() {
            // Same reset as the DO1 panel, for the DO2 grid and its controls; rowloadedDO2num at
            // -1 blocks writes from BudgetsSaisie_DO2_AddRow.
            rowloadedDO2num = -1;
            lblBudgetDO2_Num.Text = "";
            txtBudgetDO2_Bud.Text = "";
            lblBudgetDO2_Lib.Text = "";
            lblBudgetDO2_BU01.Text = "0.00";
            lblBudgetDO2_BU02.Text = "0.00";
            lblBudgetDO2_CP00.Text = "0.00";
            lblBudgetDO2_CP01.Text = "0.00";
            lblBudgetDO2_CP02.Text = "0.00";
            if (dtgBudgets_DeOrd2.SelectedRows.Count > 0)
            {
                dtgBudgets_DeOrd2.SelectedRows[0].Selected = false;
            }
            txtBudgetDO2_Bud.Enabled = false;
            dtgBudgets_DeOrd2.Focus();
        }

        // géré par le programme
        public void BudgetsSaisie_DO2_AddRow() {
            Double vBud;
            // Same validation as for DO1: failure shows msgLab025 on the DO2 textbox and skips the
            // grid write.
            if(!Double.TryParse(txtBudgetDO2_Bud.Text,out vBud))
            {
                errorBudgets.SetError(txtBudgetDO2_Bud, Globales.Get_Translation(RM, "msgLab025", "Le champ 'Budget' ne peut être vide !"));
            }
            else
            {
                // Writes the six amount columns of the remembered DO2 row, then resets the panel;
                // totals are recomputed afterwards on every path.
                if (rowloadedDO2num >= 0) {
                    dtgBudgets_DeOrd2.Rows[rowloadedDO2num].Cells["buddo2budact"].Value = txtBudgetDO2_Bud.Text;
                    dtgBudgets_DeOrd2.Rows[rowloadedDO2num].Cells["buddo2cptact"].Value = lblBudgetDO2_CP00.Text;
                    dtgBudgets_DeOrd2.Rows[rowloadedDO2num].Cells["buddo2budm1"].Value = lblBudgetDO2_BU01.Text;
                    dtgBudgets_DeOrd2.Rows[rowloadedDO2num].Cells["buddo2cptm1"].Value = lblBudgetDO2_CP01.Text;
                    dtgBudgets_DeOrd2.Rows[rowloadedDO2num].Cells["buddo2budm2"].Value = lblBudgetDO2_BU02.Text;
                    dtgBudgets_DeOrd2.Rows[rowloadedDO2num].Cells["buddo2cptm2"].Value = lblBudgetDO2_CP02.Text;
                    BudgetsSaisie_DO2_NewRow();
                }
            }
            BudgetsSaisie_Total();
        }

        // géré par le programme
        private void BudgetsSaisie_DO2_LoadRowCells() {
            // Loads the selected DO2 row; rowloadedDO2num records which row AddRow later updates.
            rowloadedDO2num = dtgBudgets_DeOrd2.SelectedCells[0].RowIndex;
            if (dtgBudgets_DeOrd2.Rows[rowloadedDO2num].Cells["buddo2iteid"].Value != null)
            {
                lblBudgetDO2_Num.Text = dtgBudgets_DeOrd2.Rows[rowloadedDO2num].Cells["buddo2itenum"].Value.ToString();
                lblBudgetDO2_Lib.Text = dtgBudgets_DeOrd2.Rows[rowloadedDO2num].Cells["buddo2itename"].Value.ToString();
                txtBudgetDO2_Bud.Text = dtgBudgets_DeOrd2.Rows[rowloadedDO2num].Cells["buddo2budact"].Value.ToString();
                lblBudgetDO2_BU01.Text = dtgBudgets_DeOrd2.Rows[rowloadedDO2num].Cells["buddo2budm1"].Value.ToString();
                lblBudgetDO2_BU02.Text = dtgBudgets_DeOrd2.Rows[rowloadedDO2num].Cells["buddo2budm2"].Value.ToString();
                lblBudgetDO2_CP00.Text = dtgBudgets_DeOrd2.Rows[rowloadedDO2num].Cells["buddo2cptact"].Value.ToString();
                lblBudgetDO2_CP01.Text = dtgBudgets_DeOrd2.Rows[rowloadedDO2num].Cells["buddo2cptm1"].Value.ToString();
                lblBudgetDO2_CP02.Text = dtgBudgets_DeOrd2.Rows[rowloadedDO2num].Cells["buddo2cptm2"].Value.ToString();
                toolTip1.SetToolTip(butDO2_Help, BudgetsSaisie_GetInfoBulle(Convert.ToInt64(dtgBudgets_DeOrd2.Rows[rowloadedDO2num].Cells["buddo2iteid"].Value.ToString()), "cartinfobud" + Globales.CurrentLanguage));
            }
            // Enables and focuses the DO2 amount only for status indexes 0 to 2.
            if (cmbBudgets_Statut.SelectedIndex < 3)
            {
                txtBudgetDO2_Bud.Enabled = true;
                txtBudgetDO2_Bud.Focus();
            }
        }
        #endregion

        #region Dépenses d'exploitation

        // géré par le programme
        public void BudgetsSaisie_DE_NewRow() {
            // Reset of the operating-expense panel; rowloadedDEnum at -1 means no row is loaded.
            rowloadedDEnum = -1;
            lblBudgetDE_Num.Text = "";
            txtBudgetDE_Bud.Text = "";
            lblBudgetDE_Lib.Text = "";
            lblBudgetDE_BU01.Text = "0.00";
            lblBudgetDE_BU02.Text = "0.00";
            lblBudgetDE_CP00.Text = "0.00";
            lblBudgetDE_CP01.Text = "0.00";
            lblBudgetDE_CP02.Text = "0.00";
            if (dtgBudgets_DeExt.SelectedRows.Count > 0)
            {
                dtgBudgets_DeExt.SelectedRows[0].Selected = false;
            }
            txtBudgetDE_Bud.Enabled = false;
            dtgBudgets_DeExt.Focus();
        }

        // géré par le programme
        public void BudgetsSaisie_DE_AddRow() {
            Double vBud;
            // Same parse check as the other sections; an error leaves the DE grid unchanged but
            // totals still run.
            if(!Double.TryParse(txtBudgetDE_Bud.Text,out vBud))
            {
                errorBudgets.SetError(txtBudgetDE_Bud, Globales.Get_Translation(RM, "msgLab025", "Le champ 'Budget' ne peut être vide !"));
            }
            else
            {
                // Only a row loaded through BudgetsSaisie_DE_LoadRowCells is written back; the
                // panel is then cleared by BudgetsSaisie_DE_NewRow.
                if (rowloadedDEnum >= 0) {
                    dtgBudgets_DeExt.Rows[rowloadedDEnum].Cells["buddebudact"].Value = txtBudgetDE_Bud.Text;
                    dtgBudgets_DeExt.Rows[rowloadedDEnum].Cells["buddecptact"].Value = lblBudgetDE_CP00.Text;
                    dtgBudgets_DeExt.Rows[rowloadedDEnum].Cells["buddebudm1"].Value = lblBudgetDE_BU01.Text;
                    dtgBudgets_DeExt.Rows[rowloadedDEnum].Cells["buddecptm1"].Value = lblBudgetDE_CP01.Text;
                    dtgBudgets_DeExt.Rows[rowloadedDEnum].Cells["buddebudm2"].Value = lblBudgetDE_BU02.Text;
                    dtgBudgets_DeExt.Rows[rowloadedDEnum].Cells["buddecptm2"].Value = lblBudgetDE_CP02.Text;
                    BudgetsSaisie_DE_NewRow();
                }
            }
            BudgetsSaisie_Total();
        }

        // géré par le programme
        private void BudgetsSaisie_DE_LoadRowCells() {
            // Loads the selected DE row into the panel; as elsewhere, a null buddeiteid cell skips
            // the copy but still records the index.
            rowloadedDEnum = dtgBudgets_DeExt.SelectedCells[0].RowIndex;
            if (dtgBudgets_DeExt.Rows[rowloadedDEnum].Cells["buddeiteid"].Value != null)
            {
                lblBudgetDE_Num.Text = dtgBudgets_DeExt.Rows[rowloadedDEnum].Cells["buddeitenum"].Value.ToString();
                lblBudgetDE_Lib.Text = dtgBudgets_DeExt.Rows[rowloadedDEnum].Cells["buddeitename"].Value.ToString();
                txtBudgetDE_Bud.Text = dtgBudgets_DeExt.Rows[rowloadedDEnum].Cells["buddebudact"].Value.ToString();
                lblBudgetDE_BU01.Text = dtgBudgets_DeExt.Rows[rowloadedDEnum].Cells["buddebudm1"].Value.ToString();
                lblBudgetDE_BU02.Text = dtgBudgets_DeExt.Rows[rowloadedDEnum].Cells["buddebudm2"].Value.ToString();
                lblBudgetDE_CP00.Text = dtgBudgets_DeExt.Rows[rowloadedDEnum].Cells["buddecptact"].Value.ToString();
                lblBudgetDE_CP01.Text = dtgBudgets_DeExt.Rows[rowloadedDEnum].Cells["buddecptm1"].Value.ToString();
                lblBudgetDE_CP02.Text = dtgBudgets_DeExt.Rows[rowloadedDEnum].Cells["buddecptm2"].Value.ToString();
                toolTip1.SetToolTip(butDE_Help, BudgetsSaisie_GetInfoBulle(Convert.ToInt64(dtgBudgets_DeExt.Rows[rowloadedDEnum].Cells["buddeiteid"].Value.ToString()), "cartinfobud" + Globales.CurrentLanguage));
            }
            // Same status rule: editable only for combo indexes below 3.
            if (cmbBudgets_Statut.SelectedIndex < 3)
            {
                txtBudgetDE_Bud.Enabled = true;
                txtBudgetDE_Bud.Focus();
            }
        }
        #endregion
        #endregion

		#region cmbBudgets_Exercice
		private void cmbBudgets_Exercice_DropDownClosed(object sender, EventArgs e)
		{
		}
		#endregion

		#region tsbBudgets_New
		private void tsbBudgets_New_Click(object sender, EventArgs e)
		{
			// ModifRaz starts false and becomes true only when the user confirms reinitialising a
			// budget that already has rows.
			ModifRaz = false;
			// Creation is refused unless the clsModifBudget built for the current period reports
			// that every budget modification is consolidated.
			clsModifBudget vMod = new clsModifBudget(Globales.dbFAEG.connection, Globales.dbFAEG.Signaletique.SignPeriode, 0);
			if (!vMod.IsAllConsolidate())
			{
				MessageBox.Show("Impossible de créer un budget.\nToutes les modifications budgétaires n'ont pas été consolidées.", "Budgets", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			else
			{
				// BudgetsSaisie_Before decides whether a new budget may be created. When it
				// returns false, the warning below names the previous period.
				if (BudgetsSaisie_Before())
				{
					// The reset confirmation is asked only when the receipts-of-order grid already
					// has rows; an empty grid is created directly and ModifRaz stays false.
					if (dtgBudgets_ReOrd.RowCount > 0)
					{
						if (MessageBox.Show(Globales.Get_Translation(RM, "msgLab005", "Vous allez créer un nouveau budget, les valeurs actuelles seront réinitialisées.") + "\n" + Globales.Get_Translation(RM, "msgLab006", "Voulez-vous continuer ?"),
							Globales.Get_Translation(RM, "msgLab007", "Initialisation"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
						{
							BudgetsSaisie_New(Globales.dbFAEG.Signaletique.SignPeriode);
							// Set only after a confirmed reinitialisation, not on the direct
							// creation path.
							ModifRaz = true;
						}
					}
					else
					{
						BudgetsSaisie_New(Globales.dbFAEG.Signaletique.SignPeriode);
					}
				}
				else
				{
					// The previous period is the current period text parsed as an integer minus
					// one: a period of "10" shows "(9)". Non-integer period text makes
					// Convert.ToInt32 throw.
					MessageBox.Show(Globales.Get_Translation(RM, "msgLab018", "Vous devez d'abord créer le budget de l'exercice précédent !") + "\n(" +
						Convert.ToString(Convert.ToInt32(Globales.dbFAEG.Signaletique.SignPeriode) - 1) + ")", Globales.Get_Translation(RM, "msgLab007", "Initialisation"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
		}
		#endregion

		#region tsbBudgets_Save
		private void tsbBudgets_Save_Click(object sender, EventArgs e)
		{
			// Saves the budget for the current period taken from the signaletique.
			BudgetsSaisie_Save(Globales.dbFAEG.Signaletique.SignPeriode);
		} 
		#endregion

		#region Justificatifs
		/// <summary>
		/// Suppresses the Enter and Tab characters (codes 13 and 9) so they are not typed into the
		/// justification text; navigation is done in the KeyDown handlers instead.
		/// </summary>
		private void txtBudget_Just01_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == 13 || e.KeyChar == 9) e.Handled = true;
		}
		/// <summary>
		/// Shift+Enter on the tab control moves focus back to the exercise combo; plain Enter is
		/// ignored here.
		/// </summary>
		private void tabBudget_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
			{
				if (e.Shift) cmbBudgets_Exercice.Focus();
			}
		}
		/// <summary>
		/// Enter moves forward through Just01 → Just03 → Just02 → Just04 → Sld01 → Sld02.
		/// Shift+Enter moves back: Just01 → tab control, Just03 → Just01, Just02 → Just03, Just04 →
		/// Just02, Sld01 → Just04. Ctrl+Enter does nothing in the justification boxes.
		/// </summary>
		private void txtBudget_Just01_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
			{
				if (!e.Shift)
				{
					if (!e.Control)
					{
						if (txtBudget_Just03.Enabled)
						{
							// Places the caret at the start with no selection, whereas the amount
							// fields below select all their text.
							txtBudget_Just03.SelectionStart = 0;
							txtBudget_Just03.SelectionLength = 0;
							txtBudget_Just03.Focus();
						}
					}
				}
				else
				{
					tabBudget.Focus();
				}
			}
		}
		private void txtBudget_Just02_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
			{
				if (!e.Shift)
				{
					if (!e.Control)
					{
						if (txtBudget_Just04.Enabled)
						{
							txtBudget_Just04.SelectionStart = 0;
							txtBudget_Just04.SelectionLength = 0;
							txtBudget_Just04.Focus();
						}
					}
				}
				else
				{
					if (txtBudget_Just02.Enabled) txtBudget_Just03.SelectionStart = 0;
					txtBudget_Just03.SelectionLength = 0;
					txtBudget_Just03.Focus();
				}
			}
		}
		private void txtBudget_Just03_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
			{
				if (!e.Shift)
				{
					if (!e.Control)
					{
						if (txtBudget_Just02.Enabled)
						{
							txtBudget_Just02.SelectionStart = 0;
							txtBudget_Just02.SelectionLength = 0;
							txtBudget_Just02.Focus();
						}
					}
				}
				else
				{
					if (txtBudget_Just01.Enabled) txtBudget_Just01.SelectionStart = 0;
					txtBudget_Just01.SelectionLength = 0;
					txtBudget_Just01.Focus();
				}
			}
		}
		private void txtBudget_Just04_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
			{
				if (!e.Shift)
				{
					if (!e.Control)
					{
						if (txtBudget_Sld01.Enabled)
						{
							// Selecting all lets the typed amount replace the existing value.
							txtBudget_Sld01.SelectAll();
							txtBudget_Sld01.Focus();
						}
					}
				}
				else
				{
					if (txtBudget_Just02.Enabled) txtBudget_Just02.SelectionStart = 0;
					txtBudget_Just02.SelectionLength = 0;
					txtBudget_Just02.Focus();
				}
			}
		}
		private void txtBudget_Sld01_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
			{
				// Unlike the justification boxes, there is no Control check here, so Ctrl+Enter
				// also moves forward to Sld02.
				if (!e.Shift)
				{
					if (txtBudget_Sld02.Enabled)
					{
						txtBudget_Sld02.SelectAll();
						txtBudget_Sld02.Focus();
					}
				}
				else
				{
					if (txtBudget_Just04.Enabled) txtBudget_Just04.Focus();
				}
			}
		}
		#endregion

		#region Surveillance Recettes d'ordre 1
		/// <summary>
		/// Filters keys typed into the receipt budget amount. Enter is swallowed (KeyDown handles
		/// it), digits and control characters such as Backspace pass, and the first character of
		/// the culture's decimal separator, '-' and '/' pass. Anything else is blocked.
		/// </summary>
		private void txtBudgetRO_Bud_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == 13)
			{
				e.Handled = true;
			}
			else
			{
				// char.IsNumber also accepts digit characters outside ASCII, hence the extra check
				// for two specific codes below.
				if (char.IsNumber(e.KeyChar))
				{
					if (e.KeyChar == 178 || e.KeyChar == 179)
					{
						e.Handled = true;
					}
					else
					{
						e.Handled = false; //Numbers are allowed
					}
				}
				else
				{
					if (Char.IsControl(e.KeyChar)) //Controls are allowed
					{
						e.Handled = false;
					}
					else
					{
						// Only the first character of NumberDecimalSeparator is compared. With a
						// separator of "," the '.' key is blocked, and with "." the ',' key is
						// blocked.
						if (e.KeyChar == (NumberFormatInfo.CurrentInfo.NumberDecimalSeparator)[0] || e.KeyChar == '-' || e.KeyChar == '/') //decimal separator is allowed
						{
							e.Handled = false;
						}
						else //any other character is blocked
						{
							e.Handled = true;
						}
					}
				}
			}
		}
		/// <summary>
		/// Any text change, including values set by code while loading a row, marks the budget and
		/// cell as modified and enables the toolbar. This happens only when BudInit is true and the
		/// period's exercise status is not 99.
		/// </summary>
		private void txtBudgetRO_Bud_TextChanged(object sender, EventArgs e)
		{
			if (BudInit)
			{
				if (Globales.Get_Exercice_Statut(Globales.dbFAEG.Signaletique.SignPeriode) != 99)
				{
					BudModif = true;
					CellModif = true;
					BudgetsSaisie_MaintToolbar(true);
				}
			}
		}
		/// <summary>
		/// Enter with non-empty text clears the error, reformats a parseable value with
		/// AmountFormat, and calls BudgetsSaisie_RO_AddRow. If AmountFormat were 0.00, "1234.5"
		/// would become "1234.50". Unparseable text is passed on unchanged.
		/// </summary>
		private void txtBudgetRO_Bud_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
			{
				if (!e.Shift)
				{
					if (txtBudgetRO_Bud.Text.Length > 0)
					{
						errorBudgets.SetError(txtBudgetRO_Bud, null);
						Double vDbl;
						if (Double.TryParse(txtBudgetRO_Bud.Text, out vDbl))
							txtBudgetRO_Bud.Text = vDbl.ToString(Globales.dbFAEG.Signaletique.AmountFormat);
						BudgetsSaisie_RO_AddRow();
					}
					else
					{
						errorBudgets.SetError(txtBudgetRO_Bud, Globales.Get_Translation(RM, "msgLab025", "Le champ 'Budget' ne peut être vide !"));
					}
				}
				else
				{
					tabBudget.Focus();
				}
			}
		}
		private void dtgBudgets_ReOrd_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			// Header clicks (row index -1) are ignored.
			if (e.RowIndex >= 0)
			{
				int cellrow;
				cellrow = dtgBudgets_ReOrd.SelectedCells[0].RowIndex;
				// The action depends on the first selected cell's column, not on e.ColumnIndex.
				// Column 1 loads the row for editing, column 2 opens the history dialog, and any
				// other column does nothing.
				switch (dtgBudgets_ReOrd.SelectedCells[0].ColumnIndex)
				{
					case 1:
						BudgetsSaisie_RO_LoadRowCells();
						break;
					case 2:
						// The item id is converted with Convert.ToInt32, which turns a null value
						// into 0. The dialog gets the current period, an empty string and true.
						frmEditions vEdit = new frmEditions("HISTITEM", Convert.ToInt32(dtgBudgets_ReOrd.Rows[cellrow].Cells["budroiteid"].Value),
							Globales.dbFAEG.Signaletique.SignPeriode, "", true);
						vEdit.ShowDialog();
						break;
				}
			}
		}
		#endregion

		#region Surveillance Recettes d'exploitation
		/// <summary>
		/// Same Enter handling as the receipt-of-order field, ending in BudgetsSaisie_RE_AddRow;
		/// Shift+Enter returns focus to the tab control.
		/// </summary>
		private void txtBudgetRE_Bud_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
			{
				if (!e.Shift)
				{
					if (txtBudgetRE_Bud.Text.Length > 0)
					{
						errorBudgets.SetError(txtBudgetRE_Bud, null);
						Double vDbl;
						if (Double.TryParse(txtBudgetRE_Bud.Text, out vDbl))
							txtBudgetRE_Bud.Text = vDbl.ToString(Globales.dbFAEG.Signaletique.AmountFormat);
						BudgetsSaisie_RE_AddRow();
					}
					else
					{
						errorBudgets.SetError(txtBudgetRE_Bud, Globales.Get_Translation(RM, "msgLab025", "Le champ 'Budget' ne peut être vide !"));
					}
				}
				else
				{
					tabBudget.Focus();
				}
			}
		}
		/// <summary>
		/// Same column dispatch as the receipt-of-order grid, using budreiteid for the history
		/// dialog.
		/// </summary>
		private void dtgBudgets_ReExt_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex >= 0)
			{
				int cellrow;
				cellrow = dtgBudgets_ReExt.SelectedCells[0].RowIndex;
				switch (dtgBudgets_ReExt.SelectedCells[0].ColumnIndex)
				{
					case 1:
						BudgetsSaisie_RE_LoadRowCells();
						break;
					case 2:
						frmEditions vEdit = new frmEditions("HISTITEM", Convert.ToInt32(dtgBudgets_ReExt.Rows[cellrow].Cells["budreiteid"].Value),
							Globales.dbFAEG.Signaletique.SignPeriode, "", true);
						vEdit.ShowDialog();
						break;
				}
			}
		}
		#endregion

		#region Surveillance Dépenses d'ordre 1
		/// <summary>
		/// Enter reformats the DO1 amount and calls BudgetsSaisie_DO1_AddRow. Non-numeric text that
		/// survives TryParse here is rejected again inside AddRow with the msgLab025 error.
		/// </summary>
		private void txtBudgetDO1_Bud_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
			{
				if (!e.Shift)
				{
					if (txtBudgetDO1_Bud.Text.Length > 0)
					{
						errorBudgets.SetError(txtBudgetDO1_Bud, null);
						Double vDbl;
						if (Double.TryParse(txtBudgetDO1_Bud.Text, out vDbl))
							txtBudgetDO1_Bud.Text = vDbl.ToString(Globales.dbFAEG.Signaletique.AmountFormat);
						BudgetsSaisie_DO1_AddRow();
					}
					else
					{
						errorBudgets.SetError(txtBudgetDO1_Bud, Globales.Get_Translation(RM, "msgLab025", "Le champ 'Budget' ne peut être vide !"));
					}
				}
				else
				{
					tabBudget.Focus();
				}
			}
		}
		/// <summary>
		/// Column 1 loads the DO1 row and column 2 opens its history using buddo1iteid; header
		/// clicks are ignored.
		/// </summary>
		private void dtgBudget_DeOrd1_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex >= 0)
			{
				int cellrow;
				cellrow = dtgBudgets_DeOrd1.SelectedCells[0].RowIndex;
				switch (dtgBudgets_DeOrd1.SelectedCells[0].ColumnIndex)
				{
					case 1:
						BudgetsSaisie_DO1_LoadRowCells();
						break;
					case 2:
						frmEditions vEdit = new frmEditions("HISTITEM", Convert.ToInt32(dtgBudgets_DeOrd1.Rows[cellrow].Cells["buddo1iteid"].Value),
							Globales.dbFAEG.Signaletique.SignPeriode, "", true);
						vEdit.ShowDialog();
						break;
				}
			}
		}
		#endregion

		#region Surveillance Dépenses d'ordre 2
		/// <summary>
		/// DO2 variant of the same Enter handling; an empty textbox only sets the msgLab025 error
		/// and writes nothing.
		/// </summary>
		private void txtBudgetDO2_Bud_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
			{
				if (!e.Shift)
				{
					if (txtBudgetDO2_Bud.Text.Length > 0)
					{
						errorBudgets.SetError(txtBudgetDO2_Bud, null);
						Double vDbl;
						if (Double.TryParse(txtBudgetDO2_Bud.Text, out vDbl))
							txtBudgetDO2_Bud.Text = vDbl.ToString(Globales.dbFAEG.Signaletique.AmountFormat);
						BudgetsSaisie_DO2_AddRow();
					}
					else
					{
						errorBudgets.SetError(txtBudgetDO2_Bud, Globales.Get_Translation(RM, "msgLab025", "Le champ 'Budget' ne peut être vide !"));
					}
				}
				else
				{
					tabBudget.Focus();
				}
			}
		}
		/// <summary>
		/// DO2 grid dispatch: column 1 edits, column 2 shows history for buddo2iteid.
		/// </summary>
		private void dtgBudget_DeOrd2_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex >= 0)
			{
				int cellrow;
				cellrow = dtgBudgets_DeOrd2.SelectedCells[0].RowIndex;
				switch (dtgBudgets_DeOrd2.SelectedCells[0].ColumnIndex)
				{
					case 1:
						BudgetsSaisie_DO2_LoadRowCells();
						break;
					case 2:
						frmEditions vEdit = new frmEditions("HISTITEM", Convert.ToInt32(dtgBudgets_DeOrd2.Rows[cellrow].Cells["buddo2iteid"].Value),
							Globales.dbFAEG.Signaletique.SignPeriode, "", true);
						vEdit.ShowDialog();
						break;
				}
			}
		}
		#endregion

		#region Surveillance Dépenses d'exploitation
		/// <summary>
		/// DE variant: reformat with AmountFormat, then BudgetsSaisie_DE_AddRow writes the row back
		/// and recomputes totals.
		/// </summary>
		private void txtBudgetDE_Bud_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
			{
				if (!e.Shift)
				{
					if (txtBudgetDE_Bud.Text.Length > 0)
					{
						errorBudgets.SetError(txtBudgetDE_Bud, null);
						Double vDbl;
						if (Double.TryParse(txtBudgetDE_Bud.Text, out vDbl))
							txtBudgetDE_Bud.Text = vDbl.ToString(Globales.dbFAEG.Signaletique.AmountFormat);
						BudgetsSaisie_DE_AddRow();
					}
					else
					{
						errorBudgets.SetError(txtBudgetDE_Bud, Globales.Get_Translation(RM, "msgLab025", "Le champ 'Budget' ne peut être vide !"));
					}
				}
				else
				{
					tabBudget.Focus();
				}
			}
		}
		/// <summary>
		/// DE grid dispatch: column 1 edits, column 2 shows history for buddeiteid.
		/// </summary>
		private void dtgBudget_DeExt_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex >= 0)
			{
				int cellrow;
				cellrow = dtgBudgets_DeExt.SelectedCells[0].RowIndex;
				switch (dtgBudgets_DeExt.SelectedCells[0].ColumnIndex)
				{
					case 1:
						BudgetsSaisie_DE_LoadRowCells();
						break;
					case 2:
						frmEditions vEdit = new frmEditions("HISTITEM", Convert.ToInt32(dtgBudgets_DeExt.Rows[cellrow].Cells["buddeiteid"].Value),
							Globales.dbFAEG.Signaletique.SignPeriode, "", true);
						vEdit.ShowDialog();
						break;
				}
			}
		}
		#endregion

		#region frmBudgetsSaisie_Load
		/// <summary>
		/// When the form loads, all setup is left to BudgetsSaisie_Init.
		/// </summary>
		private void frmBudgetsSaisie_Load(object sender, EventArgs e)
		{
			BudgetsSaisie_Init();
		}
		#endregion
    }
}
