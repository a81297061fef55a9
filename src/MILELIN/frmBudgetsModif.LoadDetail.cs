/*
 * Fills five budget grids on the form for one exercise, each from its own query on the budget
 * tables joined to items and filtered by the item's cartcha value, 1 to 5. Each section runs in
 * the same order: set its summary labels to "0.00", clear its grid, run the query, then add one
 * grid row per result row. Stored amounts are parsed from text to double and reformatted with the
 * shared AmountFormat. The current actual amount comes from BudgetsModif_GetCompte for each item.
 * The name column shows the Dutch or French item name depending on the current language.
 */
using System;
using System.Windows.Forms;
using System.Data;

namespace MILELIN
{
    public partial class frmBudgetsModif : Form
    {
        /// <summary>
        /// Rebuilds all five grids from scratch on every call, so loading another exercise replaces
        /// the earlier rows instead of appending to them. paramExercice is used twice: as quoted
        /// text inside each query, and parsed with Convert.ToInt32 for BudgetsModif_GetCompte. A
        /// non-numeric value therefore throws FormatException at the first result row, and a null
        /// value queries budgperiode = '' and would pass 0.
        /// </summary>
        public void BudgetsModif_LoadDetail(string paramExercice)
        {
            // Shared by all five sections; each new query replaces the DataSet read by the section
            // before it.
            DataSet dsTemp = null;
            // Holds the index returned by Rows.Add for the row being filled; it is reassigned on
            // every pass of every loop.
            int paramRes = 0;
            // Doubles each single quote so the period stays inside one SQL string literal, for
            // example a'b becomes a''b. Null becomes an empty string here, but the Convert.ToInt32
            // calls below still read the raw parameter.
            string exerciceSql = (paramExercice ?? string.Empty).Replace("'", "''");

            // Summary labels for the first grid are reset before loading, and nothing in this
            // method recomputes them from the loaded rows.
            lblBudgetRO_BU01.Text = "0.00";
            lblBudgetRO_BU02.Text = "0.00";
            lblBudgetRO_CP00.Text = "0.00";
            lblBudgetRO_CP01.Text = "0.00";
            lblBudgetRO_CP02.Text = "0.00";
            // The grid is cleared before the query, so an exception inside the loop leaves it
            // holding only the rows added up to that point.
            dtgBudgets_ReOrd.Rows.Clear();
            // Selects every column of the three joined tables for items with cartcha = 1 in the
            // given period. The order by cartnum clause sets the order of the grid rows, and only
            // Tables[0] of the result is read.
            dsTemp = VariablesGlobales.Globales.dbFAEG.Get_Dataset("select * from budgets_items,budgets_items_details,items where budgid = budgdetbudid and budgdetiteid = cartid and cartcha = 1 and budgperiode = '" + exerciceSql + "' order by cartnum");

            // An empty result leaves this grid with no rows and its labels at "0.00".
            foreach (DataRow rowData in dsTemp.Tables[0].Rows)
            {
                // Rows.Add() with no arguments appends one blank row and returns its index; the
                // assignments below then fill its cells by column name.
                paramRes = dtgBudgets_ReOrd.Rows.Add();
                // Id and number are stored as text, so later code reading these cells gets
                // strings, not integers.
                this.dtgBudgets_ReOrd.Rows[paramRes].Cells["budroiteid"].Value = rowData["cartid"].ToString();
                this.dtgBudgets_ReOrd.Rows[paramRes].Cells["budroitenum"].Value = rowData["cartnum"].ToString();

                // Any language other than NL shows the French name. The value is uppercased first,
                // so "nl" also selects Dutch.
                if (VariablesGlobales.Globales.CurrentLanguage.ToUpper().CompareTo("NL") == 0)
                    this.dtgBudgets_ReOrd.Rows[paramRes].Cells["budroitename"].Value = rowData["cartnamebudnl"].ToString();
                else
                    this.dtgBudgets_ReOrd.Rows[paramRes].Cells["budroitename"].Value = rowData["cartnamebudfr"].ToString();

                this.dtgBudgets_ReOrd.Rows[paramRes].Cells["budrobudact"].Value = Convert.ToDouble(rowData["budgdetbudact"].ToString().ToString()).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
                // The current actual is not read from the row; BudgetsModif_GetCompte is called
                // once per grid row with the item id and the exercise, both as integers, and its
                // result is formatted the same way.
                this.dtgBudgets_ReOrd.Rows[paramRes].Cells["budrocptact"].Value = BudgetsModif_GetCompte(Convert.ToInt32(rowData["cartid"].ToString()), Convert.ToInt32(paramExercice)).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);

                // The m1 and m2 budget and actual pairs come straight from stored detail columns,
                // unlike the current actual above.
                this.dtgBudgets_ReOrd.Rows[paramRes].Cells["budrobudm1"].Value = Convert.ToDouble(rowData["budgdetbudm1"].ToString()).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
                this.dtgBudgets_ReOrd.Rows[paramRes].Cells["budrocptm1"].Value = Convert.ToDouble(rowData["budgdetcptm1"].ToString()).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
                this.dtgBudgets_ReOrd.Rows[paramRes].Cells["budrobudm2"].Value = Convert.ToDouble(rowData["budgdetbudm2"].ToString()).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
                this.dtgBudgets_ReOrd.Rows[paramRes].Cells["budrocptm2"].Value = Convert.ToDouble(rowData["budgdetcptm2"].ToString()).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
            }

            // Second section: the same steps for items with cartcha = 2, written into the ReExt
            // grid.
            lblBudgetRE_BU01.Text = "0.00";
            lblBudgetRE_BU01.Text = "0.00";
            lblBudgetRE_BU01.Text = "0.00";
            lblBudgetRE_BU01.Text = "0.00";
            lblBudgetRE_BU01.Text = "0.00";
            // Cleared before its own query, independent of whether the first section found rows.
            dtgBudgets_ReExt.Rows.Clear();
            // Same join and period filter as the first query; only the cartcha value differs.
            dsTemp = VariablesGlobales.Globales.dbFAEG.Get_Dataset("select * from budgets_items,budgets_items_details,items where budgid = budgdetbudid and budgdetiteid = cartid and cartcha = 2 and budgperiode = '" + exerciceSql + "' order by cartnum");

            foreach (DataRow rowData in dsTemp.Tables[0].Rows)
            {
                // Column names in this grid use the budre prefix; each one must match a column
                // defined on dtgBudgets_ReExt or the cell lookup throws.
                paramRes = dtgBudgets_ReExt.Rows.Add();
                this.dtgBudgets_ReExt.Rows[paramRes].Cells["budreiteid"].Value = rowData["cartid"].ToString();
                this.dtgBudgets_ReExt.Rows[paramRes].Cells["budreitenum"].Value = rowData["cartnum"].ToString();

                // Same language rule as the first grid: only NL selects the Dutch name.
                if (VariablesGlobales.Globales.CurrentLanguage.ToUpper().CompareTo("NL") == 0)
                    this.dtgBudgets_ReExt.Rows[paramRes].Cells["budreitename"].Value = rowData["cartnamebudnl"].ToString();
                else
                    this.dtgBudgets_ReExt.Rows[paramRes].Cells["budreitename"].Value = rowData["cartnamebudfr"].ToString();

                this.dtgBudgets_ReExt.Rows[paramRes].Cells["budrebudact"].Value = Convert.ToDouble(rowData["budgdetbudact"].ToString()).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
                // The current actual again comes from BudgetsModif_GetCompte for each item in this
                // grid.
                this.dtgBudgets_ReExt.Rows[paramRes].Cells["budrecptact"].Value = BudgetsModif_GetCompte(Convert.ToInt32(rowData["cartid"].ToString()), Convert.ToInt32(paramExercice)).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);

                this.dtgBudgets_ReExt.Rows[paramRes].Cells["budrebudm1"].Value = Convert.ToDouble(rowData["budgdetbudm1"].ToString()).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
                this.dtgBudgets_ReExt.Rows[paramRes].Cells["budrecptm1"].Value = Convert.ToDouble(rowData["budgdetcptm1"].ToString()).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
                this.dtgBudgets_ReExt.Rows[paramRes].Cells["budrebudm2"].Value = Convert.ToDouble(rowData["budgdetbudm2"].ToString()).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
                this.dtgBudgets_ReExt.Rows[paramRes].Cells["budrecptm2"].Value = Convert.ToDouble(rowData["budgdetcptm2"].ToString()).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
            }

            // Third section: items with cartcha = 3, written into the DeOrd1 grid.
            lblBudgetDO1_BU01.Text = "0.00";
            lblBudgetDO1_BU01.Text = "0.00";
            lblBudgetDO1_BU01.Text = "0.00";
            lblBudgetDO1_BU01.Text = "0.00";
            lblBudgetDO1_BU01.Text = "0.00";
            // Rows from earlier calls are removed here before the new period is loaded.
            dtgBudgets_DeOrd1.Rows.Clear();
            // Results are sorted by cartnum, so grid order follows item number, not insertion
            // order in the tables.
            dsTemp = VariablesGlobales.Globales.dbFAEG.Get_Dataset("select * from budgets_items,budgets_items_details,items where budgid = budgdetbudid and budgdetiteid = cartid and cartcha = 3 and budgperiode = '" + exerciceSql + "' order by cartnum");

            foreach (DataRow rowData in dsTemp.Tables[0].Rows)
            {
                paramRes = dtgBudgets_DeOrd1.Rows.Add();
                this.dtgBudgets_DeOrd1.Rows[paramRes].Cells["buddo1iteid"].Value = rowData["cartid"].ToString();
                this.dtgBudgets_DeOrd1.Rows[paramRes].Cells["buddo1itenum"].Value = rowData["cartnum"].ToString();

                // A null CurrentLanguage would throw at ToUpper here, as in every section.
                if (VariablesGlobales.Globales.CurrentLanguage.ToUpper().CompareTo("NL") == 0)
                    this.dtgBudgets_DeOrd1.Rows[paramRes].Cells["buddo1itename"].Value = rowData["cartnamebudnl"].ToString();
                else
                    this.dtgBudgets_DeOrd1.Rows[paramRes].Cells["buddo1itename"].Value = rowData["cartnamebudfr"].ToString();

                this.dtgBudgets_DeOrd1.Rows[paramRes].Cells["buddo1budact"].Value = Convert.ToDouble(rowData["budgdetbudact"].ToString()).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
                // Parsing paramExercice for every row means a bad exercise value fails on the
                // first row of the first non-empty section.
                this.dtgBudgets_DeOrd1.Rows[paramRes].Cells["buddo1cptact"].Value = BudgetsModif_GetCompte(Convert.ToInt32(rowData["cartid"].ToString()), Convert.ToInt32(paramExercice)).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);

                this.dtgBudgets_DeOrd1.Rows[paramRes].Cells["buddo1budm1"].Value = Convert.ToDouble(rowData["budgdetbudm1"].ToString()).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
                this.dtgBudgets_DeOrd1.Rows[paramRes].Cells["buddo1cptm1"].Value = Convert.ToDouble(rowData["budgdetcptm1"].ToString()).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
                this.dtgBudgets_DeOrd1.Rows[paramRes].Cells["buddo1budm2"].Value = Convert.ToDouble(rowData["budgdetbudm2"].ToString()).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
                this.dtgBudgets_DeOrd1.Rows[paramRes].Cells["buddo1cptm2"].Value = Convert.ToDouble(rowData["budgdetcptm2"].ToString()).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
            }

            // Fourth section: items with cartcha = 4, written into the DeOrd2 grid.
            lblBudgetDO2_BU01.Text = "0.00";
            lblBudgetDO2_BU01.Text = "0.00";
            lblBudgetDO2_BU01.Text = "0.00";
            lblBudgetDO2_BU01.Text = "0.00";
            lblBudgetDO2_BU01.Text = "0.00";
            // Emptied first so this grid shows only rows for the requested exercise.
            dtgBudgets_DeOrd2.Rows.Clear();
            // The period text is the same escaped value used by every query in this method.
            dsTemp = VariablesGlobales.Globales.dbFAEG.Get_Dataset("select * from budgets_items,budgets_items_details,items where budgid = budgdetbudid and budgdetiteid = cartid and cartcha = 4 and budgperiode = '" + exerciceSql + "' order by cartnum");

            foreach (DataRow rowData in dsTemp.Tables[0].Rows)
            {
                paramRes = dtgBudgets_DeOrd2.Rows.Add();
                this.dtgBudgets_DeOrd2.Rows[paramRes].Cells["buddo2iteid"].Value = rowData["cartid"].ToString();
                this.dtgBudgets_DeOrd2.Rows[paramRes].Cells["buddo2itenum"].Value = rowData["cartnum"].ToString();

                if (VariablesGlobales.Globales.CurrentLanguage.ToUpper().CompareTo("NL") == 0)
                    this.dtgBudgets_DeOrd2.Rows[paramRes].Cells["buddo2itename"].Value = rowData["cartnamebudnl"].ToString();
                else
                    this.dtgBudgets_DeOrd2.Rows[paramRes].Cells["buddo2itename"].Value = rowData["cartnamebudfr"].ToString();

                this.dtgBudgets_DeOrd2.Rows[paramRes].Cells["buddo2budact"].Value = Convert.ToDouble(rowData["budgdetbudact"].ToString()).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
                // Like the other grids, this one gets its current actual from
                // BudgetsModif_GetCompte rather than from a stored column.
                this.dtgBudgets_DeOrd2.Rows[paramRes].Cells["buddo2cptact"].Value = BudgetsModif_GetCompte(Convert.ToInt32(rowData["cartid"].ToString()), Convert.ToInt32(paramExercice)).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);

                this.dtgBudgets_DeOrd2.Rows[paramRes].Cells["buddo2budm1"].Value = Convert.ToDouble(rowData["budgdetbudm1"].ToString()).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
                this.dtgBudgets_DeOrd2.Rows[paramRes].Cells["buddo2cptm1"].Value = Convert.ToDouble(rowData["budgdetcptm1"].ToString()).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
                this.dtgBudgets_DeOrd2.Rows[paramRes].Cells["buddo2budm2"].Value = Convert.ToDouble(rowData["budgdetbudm2"].ToString()).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
                this.dtgBudgets_DeOrd2.Rows[paramRes].Cells["buddo2cptm2"].Value = Convert.ToDouble(rowData["budgdetcptm2"].ToString()).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
            }

            // Last section: items with cartcha = 5, written into the DeExt grid.
            lblBudgetDE_BU01.Text = "0.00";
            lblBudgetDE_BU01.Text = "0.00";
            lblBudgetDE_BU01.Text = "0.00";
            lblBudgetDE_BU01.Text = "0.00";
            lblBudgetDE_BU01.Text = "0.00";
            // Cleared before querying, like the four grids above.
            dtgBudgets_DeExt.Rows.Clear();
            // After this query dsTemp holds only the cartcha = 5 rows, and it is not used after
            // the loop.
            dsTemp = VariablesGlobales.Globales.dbFAEG.Get_Dataset("select * from budgets_items,budgets_items_details,items where budgid = budgdetbudid and budgdetiteid = cartid and cartcha = 5 and budgperiode = '" + exerciceSql + "' order by cartnum");

            foreach (DataRow rowData in dsTemp.Tables[0].Rows)
            {
                paramRes = dtgBudgets_DeExt.Rows.Add();
                this.dtgBudgets_DeExt.Rows[paramRes].Cells["buddeiteid"].Value = rowData["cartid"].ToString();
                this.dtgBudgets_DeExt.Rows[paramRes].Cells["buddeitenum"].Value = rowData["cartnum"].ToString();

                if (VariablesGlobales.Globales.CurrentLanguage.ToUpper().CompareTo("NL") == 0)
                    this.dtgBudgets_DeExt.Rows[paramRes].Cells["buddeitename"].Value = rowData["cartnamebudnl"].ToString();
                else
                    this.dtgBudgets_DeExt.Rows[paramRes].Cells["buddeitename"].Value = rowData["cartnamebudfr"].ToString();

                this.dtgBudgets_DeExt.Rows[paramRes].Cells["buddebudact"].Value = Convert.ToDouble(rowData["budgdetbudact"].ToString()).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
                // Current actual for this grid, formatted with the same AmountFormat as the stored
                // amounts.
                this.dtgBudgets_DeExt.Rows[paramRes].Cells["buddecptact"].Value = BudgetsModif_GetCompte(Convert.ToInt32(rowData["cartid"].ToString()), Convert.ToInt32(paramExercice)).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);

                this.dtgBudgets_DeExt.Rows[paramRes].Cells["buddebudm1"].Value = Convert.ToDouble(rowData["budgdetbudm1"].ToString()).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
                this.dtgBudgets_DeExt.Rows[paramRes].Cells["buddecptm1"].Value = Convert.ToDouble(rowData["budgdetcptm1"].ToString()).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
                this.dtgBudgets_DeExt.Rows[paramRes].Cells["buddebudm2"].Value = Convert.ToDouble(rowData["budgdetbudm2"].ToString()).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
                // All six amount cells in every grid are strings, so any totals must parse them
                // back from AmountFormat text.
                this.dtgBudgets_DeExt.Rows[paramRes].Cells["buddecptm2"].Value = Convert.ToDouble(rowData["budgdetcptm2"].ToString()).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
            }
        }
    }
}
