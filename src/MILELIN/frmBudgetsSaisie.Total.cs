/*
 * Recomputes the data-entry budget form's column totals and balance, checks the balance before
 * saving, and runs the row editor panels for the two receipt grids. Each of the five grids carries
 * six amount columns: current, previous and second-previous exercise, each with a budget and an
 * account. BudgetsSaisie_Total sums them per grid and builds receipt and expense totals from
 * current budgets only, writing receipts minus expenses to lblSolde. BudgetsSaisie_Valide reads
 * that label back, and any non-zero value triggers a confirmation dialog. The panel methods share
 * rowloadedROnum and rowloadedREnum (-1 when no row is loaded), and the paths that write into the
 * grids finish by calling BudgetsSaisie_Total.
 */
#region USING STATEMENTS
using System;
using System.Data.SqlClient;
using System.ServiceModel;
using System.Resources;
using System.Windows.Forms;
using System.Timers;
using CrystalDecisions.CrystalReports.Engine;
using Globales = VariablesGlobales.Globales;
#endregion

namespace MILELIN 
{
	public partial class frmBudgetsSaisie : System.Windows.Forms.Form
	{
		/// <summary>
		/// Sums the six amount columns of each grid row by row, skipping null cells and text that
		/// does not parse. Each parsed value is formatted with AmountFormat and parsed back before
		/// being added, so the sums follow displayed precision. Only current-budget columns enter
		/// WaTotRo, WaTotDo and the balance.
		/// </summary>
		private void BudgetsSaisie_Total()
		{
			// Init des variables
			double WaLine = 0;
			// WaTotRo keeps the receipt total across both receipt grids. The WaRo_* accumulators
			// are reused for each receipt grid and cleared between them.
			double WaTotRo = 0 ;			double WaRo_BuAc = 0;
			double WaRo_CpAc = 0;
			double WaRo_BuM1 = 0;
			double WaRo_CpM1 = 0;
			double WaRo_BuM2 = 0;
			double WaRo_CpM2 = 0;
		    
			// WaTotDo keeps the expense total across the three expense grids, and the WaDo_*
			// accumulators are reused for each of them.
			double WaTotDo = 0;
			double WaDo_BuAc = 0;
			double WaDo_CpAc = 0;
			double WaDo_BuM1 = 0;
			double WaDo_CpM1 = 0;
			double WaDo_BuM2 = 0;
			double WaDo_CpM2 = 0;
			// Both totals read 0.00 until the sections below overwrite them.
			lblTotRecettes.Text = "0.00";
			lblTotDepenses.Text = "0.00";

            // Calculs
            // RO
            for (int i = 0; i < dtgBudgets_ReOrd.Rows.Count; i++)
            {
            	// Budgets actuels
                if (dtgBudgets_ReOrd.Rows[i].Cells["budrobudact"].Value != null)
                {
                	// The null check must come first, because Value.ToString() on an empty cell
                	// would throw. Unparsable text is simply skipped by TryParse.
                	if (double.TryParse(dtgBudgets_ReOrd.Rows[i].Cells["budrobudact"].Value.ToString(), out WaLine))
                	{
                		// With an AmountFormat of two decimals, 7.126 is added as 7.13, so the
                		// grid sum matches the sum of the amounts as displayed.
                		WaRo_BuAc += System.Convert.ToDouble(WaLine.ToString(Globales.dbFAEG.Signaletique.AmountFormat));
                	}
                }
                
                // Comptes actuels
                if (dtgBudgets_ReOrd.Rows[i].Cells["budrocptact"].Value != null)
                {
                	if (double.TryParse(dtgBudgets_ReOrd.Rows[i].Cells["budrocptact"].Value.ToString(), out WaLine))
                	{
                		WaRo_CpAc += System.Convert.ToDouble(WaLine.ToString(Globales.dbFAEG.Signaletique.AmountFormat));
                	}
                }
                if (dtgBudgets_ReOrd.Rows[i].Cells["budrobudm1"].Value != null)
                {
                	if (double.TryParse(dtgBudgets_ReOrd.Rows[i].Cells["budrobudm1"].Value.ToString(), out WaLine))
                	{
                		WaRo_BuM1 += System.Convert.ToDouble(WaLine.ToString(Globales.dbFAEG.Signaletique.AmountFormat));
                	}
                }
                if (dtgBudgets_ReOrd.Rows[i].Cells["budrocptm1"].Value != null)
                {
                	if (double.TryParse(dtgBudgets_ReOrd.Rows[i].Cells["budrocptm1"].Value.ToString(), out WaLine))
                	{
                		WaRo_CpM1 += System.Convert.ToDouble(WaLine.ToString(Globales.dbFAEG.Signaletique.AmountFormat));
                	}
                }
                if (dtgBudgets_ReOrd.Rows[i].Cells["budrobudm2"].Value != null)
                {
                	if (double.TryParse(dtgBudgets_ReOrd.Rows[i].Cells["budrobudm2"].Value.ToString(), out WaLine))
                	{
                		WaRo_BuM2 += System.Convert.ToDouble(WaLine.ToString(Globales.dbFAEG.Signaletique.AmountFormat));
                	}
                }
                if (dtgBudgets_ReOrd.Rows[i].Cells["budrocptm2"].Value != null)
                {
                	if (double.TryParse(dtgBudgets_ReOrd.Rows[i].Cells["budrocptm2"].Value.ToString(), out WaLine))
                	{
                		WaRo_CpM2 += System.Convert.ToDouble(WaLine.ToString(Globales.dbFAEG.Signaletique.AmountFormat));
                	}
                }
            }
            // All six sums of the grid are displayed, though only the current budget takes part in
            // the totals.
            lblBudgets_ReOrd_CpAc.Text = WaRo_CpAc.ToString(Globales.dbFAEG.Signaletique.AmountFormat);
            lblBudgets_ReOrd_BuAc.Text = WaRo_BuAc.ToString(Globales.dbFAEG.Signaletique.AmountFormat);
            lblBudgets_ReOrd_CpM1.Text = WaRo_CpM1.ToString(Globales.dbFAEG.Signaletique.AmountFormat);
            lblBudgets_ReOrd_BuM1.Text = WaRo_BuM1.ToString(Globales.dbFAEG.Signaletique.AmountFormat);
            lblBudgets_ReOrd_CpM2.Text = WaRo_CpM2.ToString(Globales.dbFAEG.Signaletique.AmountFormat);
            lblBudgets_ReOrd_BuM2.Text = WaRo_BuM2.ToString(Globales.dbFAEG.Signaletique.AmountFormat);
            // The receipt total gets this grid's current budget only.
            WaTotRo += WaRo_BuAc;

            // RE
            WaLine = 0;
            WaRo_BuAc = 0;
			WaRo_CpAc = 0;
			WaRo_BuM1 = 0;
			WaRo_CpM1 = 0;
			WaRo_BuM2 = 0;
			WaRo_CpM2 = 0;
			
            // Second receipt grid. The WaRo_* sums were reset just above, so these labels exclude
            // the first grid.
            for (int i = 0; i < dtgBudgets_ReExt.Rows.Count; i++)
            {
            	// Budgets actuels
                if (dtgBudgets_ReExt.Rows[i].Cells["budrebudact"].Value != null)
                {
                	if (double.TryParse(dtgBudgets_ReExt.Rows[i].Cells["budrebudact"].Value.ToString(), out WaLine))
                	{
                		WaRo_BuAc += System.Convert.ToDouble(WaLine.ToString(Globales.dbFAEG.Signaletique.AmountFormat));
                	}
                }
                
                // Comptes actuels
                if (dtgBudgets_ReExt.Rows[i].Cells["budrecptact"].Value != null)
                {
                	if (double.TryParse(dtgBudgets_ReExt.Rows[i].Cells["budrecptact"].Value.ToString(), out WaLine))
                	{
                		WaRo_CpAc += System.Convert.ToDouble(WaLine.ToString(Globales.dbFAEG.Signaletique.AmountFormat));
                	}
                }
                if (dtgBudgets_ReExt.Rows[i].Cells["budrebudm1"].Value != null)
                {
                	if (double.TryParse(dtgBudgets_ReExt.Rows[i].Cells["budrebudm1"].Value.ToString(), out WaLine))
                	{
                		WaRo_BuM1 += System.Convert.ToDouble(WaLine.ToString(Globales.dbFAEG.Signaletique.AmountFormat));
                	}
                }
                if (dtgBudgets_ReExt.Rows[i].Cells["budrecptm1"].Value != null)
                {
                	if (double.TryParse(dtgBudgets_ReExt.Rows[i].Cells["budrecptm1"].Value.ToString(), out WaLine))
                	{
                		WaRo_CpM1 += System.Convert.ToDouble(WaLine.ToString(Globales.dbFAEG.Signaletique.AmountFormat));
                	}
                }
                if (dtgBudgets_ReExt.Rows[i].Cells["budrebudm2"].Value != null)
                {
                	if (double.TryParse(dtgBudgets_ReExt.Rows[i].Cells["budrebudm2"].Value.ToString(), out WaLine))
                	{
                		WaRo_BuM2 += System.Convert.ToDouble(WaLine.ToString(Globales.dbFAEG.Signaletique.AmountFormat));
                	}
                }
                if (dtgBudgets_ReExt.Rows[i].Cells["budrecptm2"].Value != null)
                {
                	if (double.TryParse(dtgBudgets_ReExt.Rows[i].Cells["budrecptm2"].Value.ToString(), out WaLine))
                	{
                		WaRo_CpM2 += System.Convert.ToDouble(WaLine.ToString(Globales.dbFAEG.Signaletique.AmountFormat));
                	}
                }
            }
            lblBudgets_ReExt_CpAc.Text = WaRo_CpAc.ToString(Globales.dbFAEG.Signaletique.AmountFormat);
            lblBudgets_ReExt_BuAc.Text = WaRo_BuAc.ToString(Globales.dbFAEG.Signaletique.AmountFormat);
            lblBudgets_ReExt_CpM1.Text = WaRo_CpM1.ToString(Globales.dbFAEG.Signaletique.AmountFormat);
            lblBudgets_ReExt_BuM1.Text = WaRo_BuM1.ToString(Globales.dbFAEG.Signaletique.AmountFormat);
            lblBudgets_ReExt_CpM2.Text = WaRo_CpM2.ToString(Globales.dbFAEG.Signaletique.AmountFormat);
            lblBudgets_ReExt_BuM2.Text = WaRo_BuM2.ToString(Globales.dbFAEG.Signaletique.AmountFormat);
            // The receipt total now covers both receipt grids, so 120 and 80 give 200.
            WaTotRo += WaRo_BuAc;
            // The receipt label is final here; the expense sections below touch only the WaDo_*
            // values and WaTotDo.
            lblTotRecettes.Text = WaTotRo.ToString(Globales.dbFAEG.Signaletique.AmountFormat);

            // DO1
            WaLine = 0;
            WaDo_BuAc = 0;
			WaDo_CpAc = 0;
			WaDo_BuM1 = 0;
			WaDo_CpM1 = 0;
			WaDo_BuM2 = 0;
			WaDo_CpM2 = 0;
			
            // First expense grid, which starts from cleared WaDo_* sums.
            for (int i = 0; i < dtgBudgets_DeOrd1.Rows.Count; i++)
            {
            	// Budgets actuels
                if (dtgBudgets_DeOrd1.Rows[i].Cells["buddo1budact"].Value != null)
                {
                	if (double.TryParse(dtgBudgets_DeOrd1.Rows[i].Cells["buddo1budact"].Value.ToString(), out WaLine))
                	{
                		WaDo_BuAc += System.Convert.ToDouble(WaLine.ToString(Globales.dbFAEG.Signaletique.AmountFormat));
                	}
                }
                
                // Comptes actuels
                if (dtgBudgets_DeOrd1.Rows[i].Cells["buddo1cptact"].Value != null)
                {
                	if (double.TryParse(dtgBudgets_DeOrd1.Rows[i].Cells["buddo1cptact"].Value.ToString(), out WaLine))
                	{
                		WaDo_CpAc += System.Convert.ToDouble(WaLine.ToString(Globales.dbFAEG.Signaletique.AmountFormat));
                	}
                }
                if (dtgBudgets_DeOrd1.Rows[i].Cells["buddo1budm1"].Value != null)
                {
                	if (double.TryParse(dtgBudgets_DeOrd1.Rows[i].Cells["buddo1budm1"].Value.ToString(), out WaLine))
                	{
                		WaDo_BuM1 += System.Convert.ToDouble(WaLine.ToString(Globales.dbFAEG.Signaletique.AmountFormat));
                	}
                }
                if (dtgBudgets_DeOrd1.Rows[i].Cells["buddo1cptm1"].Value != null)
                {
                	if (double.TryParse(dtgBudgets_DeOrd1.Rows[i].Cells["buddo1cptm1"].Value.ToString(), out WaLine))
                	{
                		WaDo_CpM1 += System.Convert.ToDouble(WaLine.ToString(Globales.dbFAEG.Signaletique.AmountFormat));
                	}
                }
                if (dtgBudgets_DeOrd1.Rows[i].Cells["buddo1budm2"].Value != null)
                {
                	if (double.TryParse(dtgBudgets_DeOrd1.Rows[i].Cells["buddo1budm2"].Value.ToString(), out WaLine))
                	{
                		WaDo_BuM2 += System.Convert.ToDouble(WaLine.ToString(Globales.dbFAEG.Signaletique.AmountFormat));
                	}
                }
                if (dtgBudgets_DeOrd1.Rows[i].Cells["buddo1cptm2"].Value != null)
                {
                	if (double.TryParse(dtgBudgets_DeOrd1.Rows[i].Cells["buddo1cptm2"].Value.ToString(), out WaLine))
                	{
                		WaDo_CpM2 += System.Convert.ToDouble(WaLine.ToString(Globales.dbFAEG.Signaletique.AmountFormat));
                	}
                }
            }
            lblBudgets_DeOrd1_CpAc.Text = WaDo_CpAc.ToString(Globales.dbFAEG.Signaletique.AmountFormat);
            lblBudgets_DeOrd1_BuAc.Text = WaDo_BuAc.ToString(Globales.dbFAEG.Signaletique.AmountFormat);
            lblBudgets_DeOrd1_CpM1.Text = WaDo_CpM1.ToString(Globales.dbFAEG.Signaletique.AmountFormat);
            lblBudgets_DeOrd1_BuM1.Text = WaDo_BuM1.ToString(Globales.dbFAEG.Signaletique.AmountFormat);
            lblBudgets_DeOrd1_CpM2.Text = WaDo_CpM2.ToString(Globales.dbFAEG.Signaletique.AmountFormat);
            lblBudgets_DeOrd1_BuM2.Text = WaDo_BuM2.ToString(Globales.dbFAEG.Signaletique.AmountFormat);
            // The expense total starts with this grid's current budget.
            WaTotDo += WaDo_BuAc;

            // DO2
            WaLine = 0;
            WaDo_BuAc = 0;
			WaDo_CpAc = 0;
			WaDo_BuM1 = 0;
			WaDo_CpM1 = 0;
			WaDo_BuM2 = 0;
			WaDo_CpM2 = 0;
			
            // Second expense grid, summed into the same cleared WaDo_* set.
            for (int i = 0; i < dtgBudgets_DeOrd2.Rows.Count; i++)
            {
            	// Budgets actuels
                if (dtgBudgets_DeOrd2.Rows[i].Cells["buddo2budact"].Value != null)
                {
                	if (double.TryParse(dtgBudgets_DeOrd2.Rows[i].Cells["buddo2budact"].Value.ToString(), out WaLine))
                	{
                		WaDo_BuAc += System.Convert.ToDouble(WaLine.ToString(Globales.dbFAEG.Signaletique.AmountFormat));
                	}
                }
                
                // Comptes actuels
                if (dtgBudgets_DeOrd2.Rows[i].Cells["buddo2cptact"].Value != null)
                {
                	if (double.TryParse(dtgBudgets_DeOrd2.Rows[i].Cells["buddo2cptact"].Value.ToString(), out WaLine))
                	{
                		WaDo_CpAc += System.Convert.ToDouble(WaLine.ToString(Globales.dbFAEG.Signaletique.AmountFormat));
                	}
                }
                if (dtgBudgets_DeOrd2.Rows[i].Cells["buddo2budm1"].Value != null)
                {
                	if (double.TryParse(dtgBudgets_DeOrd2.Rows[i].Cells["buddo2budm1"].Value.ToString(), out WaLine))
                	{
                		WaDo_BuM1 += System.Convert.ToDouble(WaLine.ToString(Globales.dbFAEG.Signaletique.AmountFormat));
                	}
                }
                if (dtgBudgets_DeOrd2.Rows[i].Cells["buddo2cptm1"].Value != null)
                {
                	if (double.TryParse(dtgBudgets_DeOrd2.Rows[i].Cells["buddo2cptm1"].Value.ToString(), out WaLine))
                	{
                		WaDo_CpM1 += System.Convert.ToDouble(WaLine.ToString(Globales.dbFAEG.Signaletique.AmountFormat));
                	}
                }
                if (dtgBudgets_DeOrd2.Rows[i].Cells["buddo2budm2"].Value != null)
                {
                	if (double.TryParse(dtgBudgets_DeOrd2.Rows[i].Cells["buddo2budm2"].Value.ToString(), out WaLine))
                	{
                		WaDo_BuM2 += System.Convert.ToDouble(WaLine.ToString(Globales.dbFAEG.Signaletique.AmountFormat));
                	}
                }
                if (dtgBudgets_DeOrd2.Rows[i].Cells["buddo2cptm2"].Value != null)
                {
                	if (double.TryParse(dtgBudgets_DeOrd2.Rows[i].Cells["buddo2cptm2"].Value.ToString(), out WaLine))
                	{
                		WaDo_CpM2 += System.Convert.ToDouble(WaLine.ToString(Globales.dbFAEG.Signaletique.AmountFormat));
                	}
                }
            }
            lblBudgets_DeOrd2_CpAc.Text = WaDo_CpAc.ToString(Globales.dbFAEG.Signaletique.AmountFormat);
            lblBudgets_DeOrd2_BuAc.Text = WaDo_BuAc.ToString(Globales.dbFAEG.Signaletique.AmountFormat);
            lblBudgets_DeOrd2_CpM1.Text = WaDo_CpM1.ToString(Globales.dbFAEG.Signaletique.AmountFormat);
            lblBudgets_DeOrd2_BuM1.Text = WaDo_BuM1.ToString(Globales.dbFAEG.Signaletique.AmountFormat);
            lblBudgets_DeOrd2_CpM2.Text = WaDo_CpM2.ToString(Globales.dbFAEG.Signaletique.AmountFormat);
            lblBudgets_DeOrd2_BuM2.Text = WaDo_BuM2.ToString(Globales.dbFAEG.Signaletique.AmountFormat);
            // Adds the second expense grid's current budget to the running expense total.
            WaTotDo += WaDo_BuAc;

            // DE
            WaLine = 0;
            WaDo_BuAc = 0;
			WaDo_CpAc = 0;
			WaDo_BuM1 = 0;
			WaDo_CpM1 = 0;
			WaDo_BuM2 = 0;
			WaDo_CpM2 = 0;
			
            // Third expense grid, handled the same way.
            for (int i = 0; i < dtgBudgets_DeExt.Rows.Count; i++)
            {
            	// Budgets actuels
                if (dtgBudgets_DeExt.Rows[i].Cells["buddebudact"].Value != null)
                {
                	if (double.TryParse(dtgBudgets_DeExt.Rows[i].Cells["buddebudact"].Value.ToString(), out WaLine))
                	{
                		WaDo_BuAc += System.Convert.ToDouble(WaLine.ToString(Globales.dbFAEG.Signaletique.AmountFormat));
                	}
                }
                
                // Comptes actuels
                if (dtgBudgets_DeExt.Rows[i].Cells["buddecptact"].Value != null)
                {
                	if (double.TryParse(dtgBudgets_DeExt.Rows[i].Cells["buddecptact"].Value.ToString(), out WaLine))
                	{
                		WaDo_CpAc += System.Convert.ToDouble(WaLine.ToString(Globales.dbFAEG.Signaletique.AmountFormat));
                	}
                }
                if (dtgBudgets_DeExt.Rows[i].Cells["buddebudm1"].Value != null)
                {
                	if (double.TryParse(dtgBudgets_DeExt.Rows[i].Cells["buddebudm1"].Value.ToString(), out WaLine))
                	{
                		WaDo_BuM1 += System.Convert.ToDouble(WaLine.ToString(Globales.dbFAEG.Signaletique.AmountFormat));
                	}
                }
                if (dtgBudgets_DeExt.Rows[i].Cells["buddecptm1"].Value != null)
                {
                	if (double.TryParse(dtgBudgets_DeExt.Rows[i].Cells["buddecptm1"].Value.ToString(), out WaLine))
                	{
                		WaDo_CpM1 += System.Convert.ToDouble(WaLine.ToString(Globales.dbFAEG.Signaletique.AmountFormat));
                	}
                }
                if (dtgBudgets_DeExt.Rows[i].Cells["buddebudm2"].Value != null)
                {
                	if (double.TryParse(dtgBudgets_DeExt.Rows[i].Cells["buddebudm2"].Value.ToString(), out WaLine))
                	{
                		WaDo_BuM2 += System.Convert.ToDouble(WaLine.ToString(Globales.dbFAEG.Signaletique.AmountFormat));
                	}
                }
                if (dtgBudgets_DeExt.Rows[i].Cells["buddecptm2"].Value != null)
                {
                	if (double.TryParse(dtgBudgets_DeExt.Rows[i].Cells["buddecptm2"].Value.ToString(), out WaLine))
                	{
                		WaDo_CpM2 += System.Convert.ToDouble(WaLine.ToString(Globales.dbFAEG.Signaletique.AmountFormat));
                	}
                }
            }
            lblBudgets_DeExt_CpAc.Text = WaDo_CpAc.ToString(Globales.dbFAEG.Signaletique.AmountFormat);
            lblBudgets_DeExt_BuAc.Text = WaDo_BuAc.ToString(Globales.dbFAEG.Signaletique.AmountFormat);
            lblBudgets_DeExt_CpM1.Text = WaDo_CpM1.ToString(Globales.dbFAEG.Signaletique.AmountFormat);
            lblBudgets_DeExt_BuM1.Text = WaDo_BuM1.ToString(Globales.dbFAEG.Signaletique.AmountFormat);
            lblBudgets_DeExt_CpM2.Text = WaDo_CpM2.ToString(Globales.dbFAEG.Signaletique.AmountFormat);
            lblBudgets_DeExt_BuM2.Text = WaDo_BuM2.ToString(Globales.dbFAEG.Signaletique.AmountFormat);
            // The expense total is the current budgets of the three expense grids: 60 + 40 + 90 =
            // 190.
            WaTotDo += WaDo_BuAc;
            // Written only once the third expense grid has been added.
            lblTotDepenses.Text = WaTotDo.ToString(Globales.dbFAEG.Signaletique.AmountFormat);

            // The balance is receipts minus expenses, so 200 - 190 shows 10 in AmountFormat.
            // BudgetsSaisie_Valide parses this text back, so it decides whether the save prompt
            // appears.
            lblSolde.Text = (WaTotRo - WaTotDo).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
		}
		
		#region Affichage de la grille
		/// <summary>
		/// True hides every edit column and sets the name columns to 380. False shows the edit
		/// columns and sets the name columns to 355, so names get 25 more pixels whenever the edit
		/// column is hidden.
		/// </summary>
		private void BudgetsSaisie_GridBloq(bool paramVisible)
		{
			// The starting width is always overwritten by the branch below.
			int WiNameWidth = 355;
			
			// On cache la colonne 'Editer ...'
			dtgBudgets_ReOrd.Columns["BUDROEDIT"].Visible = !paramVisible;
			// Each grid must contain these exact column names, since the columns are looked up by
			// name.
			dtgBudgets_ReExt.Columns["BUDREEDIT"].Visible = !paramVisible;
			dtgBudgets_DeOrd1.Columns["BUDDO1EDIT"].Visible = !paramVisible;
			dtgBudgets_DeOrd2.Columns["BUDDO2EDIT"].Visible = !paramVisible;
			dtgBudgets_DeExt.Columns["BUDDEEDIT"].Visible = !paramVisible;
			
			// On défini la largeur de la colonne intitulés
			if (paramVisible == true)
			{
				// The wider value applies whenever the edit columns are hidden.
				WiNameWidth = 380;
			}
			else
			{
				WiNameWidth = 355;
			}
			// The same width goes to all five name columns, so the grids keep matching name
			// columns.
			dtgBudgets_ReOrd.Columns["BUDROITENAME"].Width = WiNameWidth;;
			dtgBudgets_ReExt.Columns["BUDREITENAME"].Width = WiNameWidth;;
			dtgBudgets_DeOrd1.Columns["BUDDO1ITENAME"].Width = WiNameWidth;;
			dtgBudgets_DeOrd2.Columns["BUDDO2ITENAME"].Width = WiNameWidth;;
			dtgBudgets_DeExt.Columns["BUDDEITENAME"].Width = WiNameWidth;
		}
		#endregion
			
		// Contrôle de validité
		#region BudgetsSaisie_Valide
		private bool BudgetsSaisie_Valide()
		{
			// Stays true unless the balance label is empty or non-zero and the user then declines
			// to save.
			bool blnValide=true;
			
			// Soldes et articles 20 et 52 : des nombres, sinon rien n'est effacé ni enregistré
			foreach (TextBox txt in new TextBox[] { txtBudget_Sld01, txtBudget_Sld02, txtBudget_Sld03, txtBudget_Art20, txtBudget_Art52 })
			{
				double WaMontant;
				// Clears any earlier error on this box before testing it, so a corrected value
				// loses its marker.
				errorBudgets.SetError(txt, null);
				// An empty box passes; only text that is present and is not a double blocks the
				// save.
				if (txt.TextLength > 0 && !double.TryParse(txt.Text, out WaMontant))
				{
					errorBudgets.SetError(txt, Globales.Get_Translation(RM, "msgLab049", "Le champ 'Montant' n'est pas valide !"));
					// Stops at the first bad box. Boxes after it are neither checked nor cleared,
					// and the balance is not examined on this call.
					return false;
				}
			}

			// The balance comes from the label text set by BudgetsSaisie_Total, so residue rounded
			// away by AmountFormat reads as zero.
			if (lblSolde.Text.Length > 0)
			{
				// Any non-zero value, positive or negative, counts as unbalanced.
				if (System.Convert.ToDouble(lblSolde.Text) != 0)
				{
					blnValide = false;
				}
			}
			else
			{
				blnValide = false;
			}

			if (!blnValide)
			{
				// The label is parsed again here to test its value before asking the user.
				double WaSolde = System.Convert.ToDouble(lblSolde.Text);
				// Every non-zero balance, whatever its sign, leads to the same question.
				if (WaSolde != 0)
				{
					// A Yes/No dialog with No as the default button. Only an explicit Yes allows
					// saving an unbalanced budget; No or closing the box returns false.
					if (MessageBox.Show(
						Globales.Get_Translation(RM,"msgLab028","Le budget n'est pas équilibré !") + "\n" +
							Globales.Get_Translation(RM,"msgLab029","Il présente un solde de") + " " + lblSolde.Text + "\n" +
							Globales.Get_Translation(RM,"msgLab031","Ce montant doit être inscrit manuellement au budget.") + "\n\n" +
							Globales.Get_Translation(RM,"msgLab032","Voulez-vous enregistrer le budget sans l'équilibrer ?"),
						this.Text,
						MessageBoxButtons.YesNo,
						MessageBoxIcon.Warning,
						MessageBoxDefaultButton.Button2
						) == DialogResult.Yes)
					{
						// Yes overrides the imbalance, and the save may proceed.
						blnValide = true;
					}
					else
					{
						blnValide = false;
					}
				}
			}
			
			// False means either a bad amount box or a refused unbalanced save.
			return blnValide;
		}
		#endregion
		
		#region BudgetsSaisie_ModifCpt
		/// <summary>
		/// Refreshes the previous-exercise account columns of every row in all five grids for the
		/// exercise given, then recomputes totals and enables save.
		/// </summary>
		public void BudgetsSaisie_ModifCpt(string paramExercice)
		{
			// The exercise must be an integer string. Its two predecessors are WiExercice - 1 and
			// WiExercice - 2, so 10 gives 9 and 8.
			int WiExercice = System.Convert.ToInt32(paramExercice);
			// RO
			for (int i = 0; i < dtgBudgets_ReOrd.Rows.Count; i++)
			{
				// Each row's item id cell must hold text that parses as an Int32. The value from
				// BudgetsSaisie_GetCompte is stored as AmountFormat text, the form the totals and
				// panels read back.
				dtgBudgets_ReOrd.Rows[i].Cells["budrocptm1"].Value = BudgetsSaisie_GetCompte(System.Convert.ToInt32(dtgBudgets_ReOrd.Rows[i].Cells["budroiteid"].Value.ToString()), WiExercice - 1).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
				dtgBudgets_ReOrd.Rows[i].Cells["budrocptm2"].Value = BudgetsSaisie_GetCompte(System.Convert.ToInt32(dtgBudgets_ReOrd.Rows[i].Cells["budroiteid"].Value.ToString()), WiExercice - 2).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
			}

			// RE
			for (int i = 0; i < dtgBudgets_ReExt.Rows.Count; i++)
			{
				dtgBudgets_ReExt.Rows[i].Cells["budrecptm1"].Value = BudgetsSaisie_GetCompte(System.Convert.ToInt32(dtgBudgets_ReExt.Rows[i].Cells["budreiteid"].Value.ToString()), WiExercice - 1).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
				dtgBudgets_ReExt.Rows[i].Cells["budrecptm2"].Value = BudgetsSaisie_GetCompte(System.Convert.ToInt32(dtgBudgets_ReExt.Rows[i].Cells["budreiteid"].Value.ToString()), WiExercice - 2).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
			}

			// DO 1
			for (int i = 0; i < dtgBudgets_DeOrd1.Rows.Count; i++)
			{
				dtgBudgets_DeOrd1.Rows[i].Cells["buddo1cptm1"].Value = BudgetsSaisie_GetCompte(System.Convert.ToInt32(dtgBudgets_DeOrd1.Rows[i].Cells["buddo1iteid"].Value.ToString()), WiExercice - 1).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
				dtgBudgets_DeOrd1.Rows[i].Cells["buddo1cptm2"].Value = BudgetsSaisie_GetCompte(System.Convert.ToInt32(dtgBudgets_DeOrd1.Rows[i].Cells["buddo1iteid"].Value.ToString()), WiExercice - 2).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
			}

			// DO 2
			for (int i = 0; i < dtgBudgets_DeOrd2.Rows.Count; i++)
			{
				dtgBudgets_DeOrd2.Rows[i].Cells["buddo2cptm1"].Value = BudgetsSaisie_GetCompte(System.Convert.ToInt32(dtgBudgets_DeOrd2.Rows[i].Cells["buddo2iteid"].Value.ToString()), WiExercice - 1).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
				dtgBudgets_DeOrd2.Rows[i].Cells["buddo2cptm2"].Value = BudgetsSaisie_GetCompte(System.Convert.ToInt32(dtgBudgets_DeOrd2.Rows[i].Cells["buddo2iteid"].Value.ToString()), WiExercice - 2).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
			}

			// DE
			for (int i = 0; i < dtgBudgets_DeExt.Rows.Count; i++)
			{
				dtgBudgets_DeExt.Rows[i].Cells["buddecptm1"].Value = BudgetsSaisie_GetCompte(System.Convert.ToInt32(dtgBudgets_DeExt.Rows[i].Cells["buddeiteid"].Value.ToString()), WiExercice - 1).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
				dtgBudgets_DeExt.Rows[i].Cells["buddecptm2"].Value = BudgetsSaisie_GetCompte(System.Convert.ToInt32(dtgBudgets_DeExt.Rows[i].Cells["buddeiteid"].Value.ToString()), WiExercice - 2).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
			}

			// Recomputes the labels after the account columns change. The balance uses only
			// current budgets, so it stays the same.
			BudgetsSaisie_Total();
			
			// Save becomes available after this refresh, even if no amount was typed by hand.
			tsbBudgets_Save.Enabled = true;
		}
		#endregion

		#region  Budgets_ReOrd
		// Nouvelle ligne
		// ==============
		public void BudgetsSaisie_RO_NewRow()
		{
			// Clears the CellModif flag as part of the reset.
			CellModif = false;
			// -1 means no row is loaded, so BudgetsSaisie_RO_AddRow writes nothing until
			// BudgetsSaisie_RO_LoadRowCells sets a row again.
			rowloadedROnum = -1;
			lblBudgetRO_Num.Text = "";
			txtBudgetRO_Bud.Text = "";
			lblBudgetRO_Lib.Text = "";
			lblBudgetRO_BU01.Text = "0.00";
			lblBudgetRO_BU02.Text = "0.00";
			lblBudgetRO_CP00.Text = "0.00";
			lblBudgetRO_CP01.Text = "0.00";
			lblBudgetRO_CP02.Text = "0.00";
			// Only the first selected row is deselected; with none selected nothing changes.
			if (dtgBudgets_ReOrd.SelectedRows.Count > 0) dtgBudgets_ReOrd.SelectedRows[0].Selected = false;
			// The budget box is disabled until BudgetsSaisie_RO_LoadRowCells enables it for a
			// status below 3.
			txtBudgetRO_Bud.Enabled = false;
			dtgBudgets_ReOrd.Focus();
		}
		#endregion
		
		#region  Budgets_ReOrd
		// Enregistrement des cellules et réinit
		// =====================================
		public void BudgetsSaisie_RO_AddRow()
		{
			// Only used to test the typed text; the grid receives the text itself.
			double WaLine;
			
			// Empty and non-numeric text are rejected alike with the 'cannot be empty' error, and
			// nothing is written.
			if (!double.TryParse(txtBudgetRO_Bud.Text, out WaLine))
			{
				errorBudgets.SetError(txtBudgetRO_Bud, Globales.Get_Translation(RM,"msgLab025", "Le champ 'Budget' ne peut être vide !"));
			}
			else
			{
				// Valid text with no loaded row writes nothing but still refreshes the totals
				// below.
				if (rowloadedROnum >= 0)
				{
					// The typed text is stored as is, and BudgetsSaisie_Total parses it again when
					// summing. The other five cells receive back the label values loaded from
					// them.
					dtgBudgets_ReOrd.Rows[rowloadedROnum].Cells["budrobudact"].Value = txtBudgetRO_Bud.Text;
					dtgBudgets_ReOrd.Rows[rowloadedROnum].Cells["budrocptact"].Value = lblBudgetRO_CP00.Text;

					dtgBudgets_ReOrd.Rows[rowloadedROnum].Cells["budrobudm1"].Value = lblBudgetRO_BU01.Text;
					dtgBudgets_ReOrd.Rows[rowloadedROnum].Cells["budrocptm1"].Value = lblBudgetRO_CP01.Text;

					dtgBudgets_ReOrd.Rows[rowloadedROnum].Cells["budrobudm2"].Value = lblBudgetRO_BU02.Text;
					dtgBudgets_ReOrd.Rows[rowloadedROnum].Cells["budrocptm2"].Value = lblBudgetRO_CP02.Text;
					
					// On purge les labels et reset rowloadedROnum
					BudgetsSaisie_RO_NewRow();
				}
			}
						
			// Runs on every path, including a failed parse, so the totals always reflect the grid.
			BudgetsSaisie_Total();
		}
		#endregion

		// Chargement des cellules
		#region Budgets_ReOrd
		private void BudgetsSaisie_RO_LoadRowCells()
		{
			// Takes the row of the first selected cell, so at least one cell must be selected. The
			// index is kept even when the item id is null, and a later add would then write the
			// panel's values into that row.
			rowloadedROnum = dtgBudgets_ReOrd.SelectedCells[0].RowIndex;
			// Rows without an item id leave the panel unchanged. Rows with one must have non-null
			// values in all eight cells read below.
			if (dtgBudgets_ReOrd.Rows[rowloadedROnum].Cells["budroiteid"].Value != null)
			{
				lblBudgetRO_Num.Text = dtgBudgets_ReOrd.Rows[rowloadedROnum].Cells["budroitenum"].Value.ToString();
				lblBudgetRO_Lib.Text = dtgBudgets_ReOrd.Rows[rowloadedROnum].Cells["budroitename"].Value.ToString();
				txtBudgetRO_Bud.Text = dtgBudgets_ReOrd.Rows[rowloadedROnum].Cells["budrobudact"].Value.ToString();
				lblBudgetRO_BU01.Text = dtgBudgets_ReOrd.Rows[rowloadedROnum].Cells["budrobudm1"].Value.ToString();
				lblBudgetRO_BU02.Text = dtgBudgets_ReOrd.Rows[rowloadedROnum].Cells["budrobudm2"].Value.ToString();
				lblBudgetRO_CP00.Text = dtgBudgets_ReOrd.Rows[rowloadedROnum].Cells["budrocptact"].Value.ToString();
				lblBudgetRO_CP01.Text = dtgBudgets_ReOrd.Rows[rowloadedROnum].Cells["budrocptm1"].Value.ToString();
				lblBudgetRO_CP02.Text = dtgBudgets_ReOrd.Rows[rowloadedROnum].Cells["budrocptm2"].Value.ToString();
				
				// The help button's tooltip comes from BudgetsSaisie_GetInfoBulle. It receives the
				// item id as an Int64 and a column name of "cartinfobud" followed by the current
				// language code.
				toolTip1.SetToolTip(butRO_Help, BudgetsSaisie_GetInfoBulle(System.Convert.ToInt64(dtgBudgets_ReOrd.Rows[rowloadedROnum].Cells["budroiteid"].Value.ToString()), "cartinfobud" + Globales.CurrentLanguage));
			}
			// The budget box is enabled only when the status index is below 3. An index of -1 (no
			// status selected) also passes, while 3 or above leaves the box's Enabled state
			// unchanged.
			if (cmbBudgets_Statut.SelectedIndex < 3)
			{
				// Focus moves to the box so the user can type the new budget at once.
				txtBudgetRO_Bud.Enabled = true;
				txtBudgetRO_Bud.Focus();
			}
		}
		#endregion		
		
		#region  Budgets RE
		// Nouvelle ligne
		// ==============
		public void BudgetsSaisie_RE_NewRow()
		{
			// -1 stops BudgetsSaisie_RE_AddRow from writing until a row of the second receipt grid
			// is loaded.
			rowloadedREnum = -1;
			lblBudgetRE_Num.Text = "";
			txtBudgetRE_Bud.Text = "";
			lblBudgetRE_Lib.Text = "";
			lblBudgetRE_BU01.Text = "0.00";
			lblBudgetRE_BU02.Text = "0.00";
			lblBudgetRE_CP00.Text = "0.00";
			lblBudgetRE_CP01.Text = "0.00";
			lblBudgetRE_CP02.Text = "0.00";
			// Deselects only the first selected row, then leaves the budget box disabled until
			// something enables it.
			if (dtgBudgets_ReExt.SelectedRows.Count > 0) dtgBudgets_ReExt.SelectedRows[0].Selected = false;
			txtBudgetRE_Bud.Enabled = false;
			dtgBudgets_ReExt.Focus();
		}
		#endregion
		
		#region  Budgets RE
		// Enregistrement des cellules et réinit
		// =====================================
		public void BudgetsSaisie_RE_AddRow()
		{
			// Only used to test the typed text; the text itself goes into the grid.
			double WaLine;
			
			// Any text TryParse rejects, empty or not, gets the same error and nothing is written.
			if (!double.TryParse(txtBudgetRE_Bud.Text, out WaLine))
			{
				errorBudgets.SetError(txtBudgetRE_Bud, Globales.Get_Translation(RM,"msgLab025", "Le champ 'Budget' ne peut être vide !"));
			}
			else
			{
				// Without a loaded row nothing is written, though the totals are still refreshed.
				if (rowloadedREnum >= 0)
				{
					// The typed text is stored as is, and the five other budre* cells receive
					// their loaded label values back before the panel is reset.
					dtgBudgets_ReExt.Rows[rowloadedREnum].Cells["budrebudact"].Value = txtBudgetRE_Bud.Text;
					dtgBudgets_ReExt.Rows[rowloadedREnum].Cells["budrecptact"].Value = lblBudgetRE_CP00.Text;

					dtgBudgets_ReExt.Rows[rowloadedREnum].Cells["budrebudm1"].Value = lblBudgetRE_BU01.Text;
					dtgBudgets_ReExt.Rows[rowloadedREnum].Cells["budrecptm1"].Value = lblBudgetRE_CP01.Text;

					dtgBudgets_ReExt.Rows[rowloadedREnum].Cells["budrebudm2"].Value = lblBudgetRE_BU02.Text;
					dtgBudgets_ReExt.Rows[rowloadedREnum].Cells["budrecptm2"].Value = lblBudgetRE_CP02.Text;
					
					// On purge les labels et reset rowloadedREnum
					BudgetsSaisie_RE_NewRow();
				}
			}
						
			// Runs on every path, so the receipt total and balance always follow the second
			// receipt grid.
			BudgetsSaisie_Total();
		}
		#endregion

	}
}
