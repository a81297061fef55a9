/*
 * Loads the budget figures stored for the period just below the given exercise into the budget
 * entry form, in one of two ways. BudgetsSaisie_GetPrevious keeps the item rows already in the
 * five budget grids and, item by item, overwrites only the current budget amount, then recomputes
 * each grid's total label. BudgetsSaisie_GetPreviousAll clears all five grids and rebuilds them
 * from an items/details join, filtered on cartcha values 1 to 5. Both then copy that period's
 * header record into the justification, balance, article and total fields, clear BudModif and end
 * with BudgetsSaisie_MaintToolbar(false). Every query goes through Globales.dbFAEG.Get_Dataset,
 * and every amount is shown with the shared Signaletique.AmountFormat.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.ServiceModel;
using VariablesGlobales;

namespace MILELIN
{
    public partial class frmBudgetsSaisie : Form
    {

        /// <summary>
        /// getprvious : recupère les montants du budget de la période précédente
        /// </summary>
        public void BudgetsSaisie_GetPrevious(String paramExercice)
        {
            // BudModif is cleared before any cell is rewritten, so the grids count as unmodified
            // after the load; nothing later in this method sets it back to true.
            BudModif = false;

            // The exercise arrives as text. Convert.ToInt32 throws FormatException on non-numeric
            // input and returns 0 for null, in which case every query asks for period '-1'. All
            // queries use ExoPreced - 1, so passing "12" reads period '11'.
            Int32 ExoPreced = Convert.ToInt32(paramExercice);
            Double Totcur;

            System.Data.DataSet ds = null;

            // Totcur sums only the amounts actually found. An item with no detail row for that
            // period keeps whatever its cell already held, but adds nothing to the label total.
            Totcur = 0;

            // Walks the rows already present in the grid without adding or removing any, so an
            // item that is not shown is never fetched.
            for (Int32 Item = 0;  Item < dtgBudgets_ReOrd.Rows.Count; Item++)
            {
                // Round-tripping the id cell through Int64 rejects non-numeric text with
                // FormatException and normalises it, so "007" is sent as 7. A null cell throws
                // before the query runs. The period is compared as a quoted string.
                ds = VariablesGlobales.Globales.dbFAEG.Get_Dataset("select budgdetbudact from budgets_items_details where budgdetiteid = " + Convert.ToInt64(dtgBudgets_ReOrd.Rows[Item].Cells["budroiteid"].Value.ToString()).ToString() + " and budgdetperiode = '" + (ExoPreced - 1).ToString() + "'");
                // If several detail rows exist for the same item and period, only the first one
                // returned is used.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    dtgBudgets_ReOrd.Rows[Item].Cells["budrobudact"].Value = Convert.ToDouble(ds.Tables[0].Rows[0]["budgdetbudact"]).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                    // The raw double is summed, not the formatted text, so the total can differ
                    // from the sum of the rounded values shown in the cells.
                    Totcur += Convert.ToDouble(ds.Tables[0].Rows[0]["budgdetbudact"]);
                }
            }
            // Written after the loop, so the label is refreshed even when no row matched and the
            // total stays 0.
            lblBudgets_ReOrd_BuAc.Text = Totcur.ToString(Globales.dbFAEG.Signaletique.AmountFormat);

            // Reset so that each grid's label holds only that grid's own sum.
            Totcur = 0;

            // Same per-item refresh for this grid, keyed on its budreiteid column and written to
            // budrebudact.
            for (Int32 Item = 0; Item < dtgBudgets_ReExt.Rows.Count; Item++)
            {
                ds = VariablesGlobales.Globales.dbFAEG.Get_Dataset("select budgdetbudact from budgets_items_details where budgdetiteid = " + Convert.ToInt64(dtgBudgets_ReExt.Rows[Item].Cells["budreiteid"].Value.ToString()).ToString() + " and budgdetperiode = '" + (ExoPreced - 1).ToString() + "'");
                if (ds.Tables[0].Rows.Count > 0)
                {
                    dtgBudgets_ReExt.Rows[Item].Cells["budrebudact"].Value = Convert.ToDouble(ds.Tables[0].Rows[0]["budgdetbudact"]).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                    Totcur += Convert.ToDouble(ds.Tables[0].Rows[0]["budgdetbudact"]);
                }
            }
            lblBudgets_ReExt_BuAc.Text = Totcur.ToString(Globales.dbFAEG.Signaletique.AmountFormat);

            // Reset again before the next grid's accumulation.
            Totcur = 0;
            // Same per-item refresh, using the buddo1 column names.
            for (Int32 Item = 0; Item < dtgBudgets_DeOrd1.Rows.Count; Item++)
            {
                ds = VariablesGlobales.Globales.dbFAEG.Get_Dataset("select budgdetbudact from budgets_items_details where budgdetiteid = " + Convert.ToInt64(dtgBudgets_DeOrd1.Rows[Item].Cells["buddo1iteid"].Value.ToString()).ToString() + " and budgdetperiode = '" + (ExoPreced - 1).ToString() + "'");
                if (ds.Tables[0].Rows.Count > 0)
                {
                    dtgBudgets_DeOrd1.Rows[Item].Cells["buddo1budact"].Value = Convert.ToDouble(ds.Tables[0].Rows[0]["budgdetbudact"]).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                    Totcur += Convert.ToDouble(ds.Tables[0].Rows[0]["budgdetbudact"]);
                }
            }
            lblBudgets_DeOrd1_BuAc.Text = Totcur.ToString(Globales.dbFAEG.Signaletique.AmountFormat);


            // Reset so the previous grid's sum does not carry over.
            Totcur = 0;
            // Same per-item refresh, using the buddo2 column names.
            for (Int32 Item = 0; Item < dtgBudgets_DeOrd2.Rows.Count; Item++)
            {
                ds = VariablesGlobales.Globales.dbFAEG.Get_Dataset("select budgdetbudact from budgets_items_details where budgdetiteid = " + Convert.ToInt64(dtgBudgets_DeOrd2.Rows[Item].Cells["buddo2iteid"].Value.ToString()).ToString() + " and budgdetperiode = '" + (ExoPreced - 1).ToString() + "'");
                if (ds.Tables[0].Rows.Count > 0)
                {
                    dtgBudgets_DeOrd2.Rows[Item].Cells["buddo2budact"].Value = Convert.ToDouble(ds.Tables[0].Rows[0]["budgdetbudact"]).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                    Totcur += Convert.ToDouble(ds.Tables[0].Rows[0]["budgdetbudact"]);
                }
            }
            lblBudgets_DeOrd2_BuAc.Text = Totcur.ToString(Globales.dbFAEG.Signaletique.AmountFormat);


            // Reset for the last grid.
            Totcur = 0;
            // Same per-item refresh, using the budde column names.
            for (Int32 Item = 0; Item < dtgBudgets_DeExt.Rows.Count; Item++)
            {
                ds = VariablesGlobales.Globales.dbFAEG.Get_Dataset("select budgdetbudact from budgets_items_details where budgdetiteid = " + Convert.ToInt64(dtgBudgets_DeExt.Rows[Item].Cells["buddeiteid"].Value.ToString()).ToString() +  " and budgdetperiode = '" + (ExoPreced - 1).ToString() + "'");
                if (ds.Tables[0].Rows.Count > 0)
                {
                    dtgBudgets_DeExt.Rows[Item].Cells["buddebudact"].Value = Convert.ToDouble(ds.Tables[0].Rows[0]["budgdetbudact"]).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                    Totcur += Convert.ToDouble(ds.Tables[0].Rows[0]["budgdetbudact"]);
                }
            }
            lblBudgets_DeExt_BuAc.Text = Totcur.ToString(Globales.dbFAEG.Signaletique.AmountFormat);


          
            // Header record of the same period. When none exists, the justification, balance,
            // article and total fields keep their current content.
            ds = VariablesGlobales.Globales.dbFAEG.Get_Dataset("select * from budgets_items where budgperiode = '" + (ExoPreced-1).ToString() + "'");
            if (ds.Tables[0].Rows.Count > 0)
            {
                txtBudget_Just01.Text = ds.Tables[0].Rows[0]["budgjust01"].ToString();
                txtBudget_Just02.Text = ds.Tables[0].Rows[0]["budgjust02"].ToString();
                txtBudget_Just03.Text = ds.Tables[0].Rows[0]["budgjust03"].ToString();
                txtBudget_Just04.Text = ds.Tables[0].Rows[0]["budgjust04"].ToString();

                txtBudget_Sld01.Text = Convert.ToDouble(ds.Tables[0].Rows[0]["budgsubspen"]).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                txtBudget_Sld02.Text = Convert.ToDouble(ds.Tables[0].Rows[0]["budgsubsant"]).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                txtBudget_Sld03.Text = Convert.ToDouble(ds.Tables[0].Rows[0]["budgreliq"]).ToString(Globales.dbFAEG.Signaletique.AmountFormat);

                txtBudget_Art20.Text = Convert.ToDouble(ds.Tables[0].Rows[0]["budgart20"]).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                txtBudget_Art52.Text = Convert.ToDouble(ds.Tables[0].Rows[0]["budgart52"]).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                // These totals come from the stored header, not from the grid sums computed above,
                // so they can disagree with the five _BuAc labels.
                lblTotRecettes.Text = Convert.ToDouble(ds.Tables[0].Rows[0]["budgtotrec"]).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                lblTotDepenses.Text = Convert.ToDouble(ds.Tables[0].Rows[0]["budgtotdep"]).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                // The balance is computed, not read from a column. For example, budgtotrec 1500
                // and budgtotdep 1200 give 300, formatted with AmountFormat.
                lblSolde.Text = (Convert.ToDouble(ds.Tables[0].Rows[0]["budgtotrec"]) - Convert.ToDouble(ds.Tables[0].Rows[0]["budgtotdep"])).ToString(Globales.dbFAEG.Signaletique.AmountFormat);

            }

            // Called with false once every field has been filled; the other loader below ends the
            // same way.
            BudgetsSaisie_MaintToolbar(false);
        }



        /// <summary>
        /// getprvious : recupère les montants du budget de la période précédente
        /// </summary>
        public void BudgetsSaisie_GetPreviousAll(String paramExercice)
        {
            // Cleared before the rebuild, as in BudgetsSaisie_GetPrevious.
            BudModif = false;

            System.Data.DataSet ds = null;
            // Holds the index returned by Rows.Add and is reused for all five grids.
            Int32 newRow = 0;

            // These summary labels are set to the literal "0.00", not to a value formatted with
            // AmountFormat, so their text can differ from the other amounts' format until
            // something recalculates them.
            lblBudgetRO_BU01.Text = "0.00";
            lblBudgetRO_BU02.Text = "0.00";
            lblBudgetRO_CP00.Text = "0.00";
            lblBudgetRO_CP01.Text = "0.00";
            lblBudgetRO_CP02.Text = "0.00";

            // Because the grid is cleared first, it ends up with exactly the items that have a
            // detail row for that period; items without one vanish from the grid.
            dtgBudgets_ReOrd.Rows.Clear();

            // Parsed as in BudgetsSaisie_GetPrevious, and every query again uses ExoPreced - 1.
            Int32 ExoPreced = Convert.ToInt32(paramExercice);

            // Inner join of items and details on cartid = budgdetiteid, restricted to cartcha 1
            // for this grid. Ordering by cartnum sets the row order shown. The grids map to
            // cartcha 1 (ReOrd), 2 (ReExt), 3 (DeOrd1), 4 (DeOrd2) and 5 (DeExt).
            ds = Globales.dbFAEG.Get_Dataset("select * from items,budgets_items_details where cartid = budgdetiteid and budgdetperiode = '" + (ExoPreced - 1).ToString() + "' and cartcha = 1 order by cartnum");

            foreach (DataRow row in ds.Tables[0].Rows)
            {
                // Rows.Add returns the new row's index, which is used to address its cells.
                newRow = dtgBudgets_ReOrd.Rows.Add();

                dtgBudgets_ReOrd.Rows[newRow].Cells["budroiteid"].Value = row["cartid"].ToString();
                dtgBudgets_ReOrd.Rows[newRow].Cells["budroitenum"].Value = row["cartnum"].ToString();
                // ToUpper makes the language test case-insensitive, so "nl" also selects the Dutch
                // name. Any other value falls back to cartnamebudfr.
                if (Globales.CurrentLanguage.ToUpper().CompareTo("NL") == 0)
                    dtgBudgets_ReOrd.Rows[newRow].Cells["budroitename"].Value = row["cartnamebudnl"].ToString();
                else
                    dtgBudgets_ReOrd.Rows[newRow].Cells["budroitename"].Value = row["cartnamebudfr"].ToString();
                dtgBudgets_ReOrd.Rows[newRow].Cells["budrobudact"].Value = Convert.ToDouble(row["budgdetbudact"]).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                dtgBudgets_ReOrd.Rows[newRow].Cells["budrocptact"].Value = Convert.ToDouble(row["budgdetcptact"]).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                dtgBudgets_ReOrd.Rows[newRow].Cells["budrobudm1"].Value = Convert.ToDouble(row["budgdetbudm1"]).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                dtgBudgets_ReOrd.Rows[newRow].Cells["budrocptm1"].Value = Convert.ToDouble(row["budgdetcptm1"]).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                dtgBudgets_ReOrd.Rows[newRow].Cells["budrobudm2"].Value = Convert.ToDouble(row["budgdetbudm2"]).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                dtgBudgets_ReOrd.Rows[newRow].Cells["budrocptm2"].Value = Convert.ToDouble(row["budgdetcptm2"]).ToString(Globales.dbFAEG.Signaletique.AmountFormat);


            }



            // Same reset, clear, query and fill sequence, now for the cartcha 2 grid.
            lblBudgetRE_BU01.Text = "0.00";
            lblBudgetRE_BU02.Text = "0.00";
            lblBudgetRE_CP00.Text = "0.00";
            lblBudgetRE_CP01.Text = "0.00";
            lblBudgetRE_CP02.Text = "0.00";


            dtgBudgets_ReExt.Rows.Clear();

            // Same join and ordering, filtered on cartcha = 2.
            ds = Globales.dbFAEG.Get_Dataset("select * from items,budgets_items_details where cartid = budgdetiteid and budgdetperiode = '" + (ExoPreced - 1).ToString() + "' and cartcha = 2 order by cartnum");

            foreach (DataRow row in ds.Tables[0].Rows)
            {
                newRow = dtgBudgets_ReExt.Rows.Add();

                // Cells use the budre prefix; BudgetsSaisie_GetPrevious later reads budreiteid and
                // writes budrebudact.
                dtgBudgets_ReExt.Rows[newRow].Cells["budreiteid"].Value = row["cartid"].ToString();
                dtgBudgets_ReExt.Rows[newRow].Cells["budreitenum"].Value = row["cartnum"].ToString();
                if (Globales.CurrentLanguage.ToUpper().CompareTo("NL") == 0)
                    dtgBudgets_ReExt.Rows[newRow].Cells["budreitename"].Value = row["cartnamebudnl"].ToString();
                else
                    dtgBudgets_ReExt.Rows[newRow].Cells["budreitename"].Value = row["cartnamebudfr"].ToString();
                dtgBudgets_ReExt.Rows[newRow].Cells["budrebudact"].Value = Convert.ToDouble(row["budgdetbudact"]).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                dtgBudgets_ReExt.Rows[newRow].Cells["budrecptact"].Value = Convert.ToDouble(row["budgdetcptact"]).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                dtgBudgets_ReExt.Rows[newRow].Cells["budrebudm1"].Value = Convert.ToDouble(row["budgdetbudm1"]).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                dtgBudgets_ReExt.Rows[newRow].Cells["budrecptm1"].Value = Convert.ToDouble(row["budgdetcptm1"]).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                dtgBudgets_ReExt.Rows[newRow].Cells["budrebudm2"].Value = Convert.ToDouble(row["budgdetbudm2"]).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                dtgBudgets_ReExt.Rows[newRow].Cells["budrecptm2"].Value = Convert.ToDouble(row["budgdetcptm2"]).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
            }

            // Same sequence for the cartcha 3 grid.
            lblBudgetDO1_BU01.Text = "0.00";
            lblBudgetDO1_BU02.Text = "0.00";
            lblBudgetDO1_CP00.Text = "0.00";
            lblBudgetDO1_CP01.Text = "0.00";
            lblBudgetDO1_CP02.Text = "0.00";


            dtgBudgets_DeOrd1.Rows.Clear();

            // Same join, filtered on cartcha = 3.
            ds = Globales.dbFAEG.Get_Dataset("select * from items,budgets_items_details where cartid = budgdetiteid and budgdetperiode = '" + (ExoPreced - 1).ToString() + "' and cartcha = 3 order by cartnum");

            foreach (DataRow row in ds.Tables[0].Rows)
            {
                newRow = dtgBudgets_DeOrd1.Rows.Add();

                // Cells use the buddo1 prefix, matching the names the per-item refresh reads.
                dtgBudgets_DeOrd1.Rows[newRow].Cells["buddo1iteid"].Value = row["cartid"].ToString();
                dtgBudgets_DeOrd1.Rows[newRow].Cells["buddo1itenum"].Value = row["cartnum"].ToString();
                if (Globales.CurrentLanguage.ToUpper().CompareTo("NL") == 0)
                    dtgBudgets_DeOrd1.Rows[newRow].Cells["buddo1itename"].Value = row["cartnamebudnl"].ToString();
                else
                    dtgBudgets_DeOrd1.Rows[newRow].Cells["buddo1itename"].Value = row["cartnamebudfr"].ToString();
                dtgBudgets_DeOrd1.Rows[newRow].Cells["buddo1budact"].Value = Convert.ToDouble(row["budgdetbudact"]).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                dtgBudgets_DeOrd1.Rows[newRow].Cells["buddo1cptact"].Value = Convert.ToDouble(row["budgdetcptact"]).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                dtgBudgets_DeOrd1.Rows[newRow].Cells["buddo1budm1"].Value = Convert.ToDouble(row["budgdetbudm1"]).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                dtgBudgets_DeOrd1.Rows[newRow].Cells["buddo1cptm1"].Value = Convert.ToDouble(row["budgdetcptm1"]).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                dtgBudgets_DeOrd1.Rows[newRow].Cells["buddo1budm2"].Value = Convert.ToDouble(row["budgdetbudm2"]).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                dtgBudgets_DeOrd1.Rows[newRow].Cells["buddo1cptm2"].Value = Convert.ToDouble(row["budgdetcptm2"]).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
            }



            // Same sequence for the cartcha 4 grid.
            lblBudgetDO2_BU01.Text = "0.00";
            lblBudgetDO2_BU02.Text = "0.00";
            lblBudgetDO2_CP00.Text = "0.00";
            lblBudgetDO2_CP01.Text = "0.00";
            lblBudgetDO2_CP02.Text = "0.00";


            dtgBudgets_DeOrd2.Rows.Clear();

            // Same join, filtered on cartcha = 4.
            ds = Globales.dbFAEG.Get_Dataset("select * from items,budgets_items_details where cartid = budgdetiteid and budgdetperiode = '" + (ExoPreced - 1).ToString() + "' and cartcha = 4 order by cartnum");

            foreach (DataRow row in ds.Tables[0].Rows)
            {
                newRow = dtgBudgets_DeOrd2.Rows.Add();

                dtgBudgets_DeOrd2.Rows[newRow].Cells["buddo2iteid"].Value = row["cartid"].ToString();
                dtgBudgets_DeOrd2.Rows[newRow].Cells["buddo2itenum"].Value = row["cartnum"].ToString();
                if (Globales.CurrentLanguage.ToUpper().CompareTo("NL") == 0)
                    dtgBudgets_DeOrd2.Rows[newRow].Cells["buddo2itename"].Value = row["cartnamebudnl"].ToString();
                else
                    dtgBudgets_DeOrd2.Rows[newRow].Cells["buddo2itename"].Value = row["cartnamebudfr"].ToString();
                dtgBudgets_DeOrd2.Rows[newRow].Cells["buddo2budact"].Value = Convert.ToDouble(row["budgdetbudact"]).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                dtgBudgets_DeOrd2.Rows[newRow].Cells["buddo2cptact"].Value = Convert.ToDouble(row["budgdetcptact"]).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                dtgBudgets_DeOrd2.Rows[newRow].Cells["buddo2budm1"].Value = Convert.ToDouble(row["budgdetbudm1"]).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                dtgBudgets_DeOrd2.Rows[newRow].Cells["buddo2cptm1"].Value = Convert.ToDouble(row["budgdetcptm1"]).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                dtgBudgets_DeOrd2.Rows[newRow].Cells["buddo2budm2"].Value = Convert.ToDouble(row["budgdetbudm2"]).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                dtgBudgets_DeOrd2.Rows[newRow].Cells["buddo2cptm2"].Value = Convert.ToDouble(row["budgdetcptm2"]).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
            }

            // Same sequence for the last grid, cartcha 5.
            lblBudgetDE_BU01.Text = "0.00";
            lblBudgetDE_BU02.Text = "0.00";
            lblBudgetDE_CP00.Text = "0.00";
            lblBudgetDE_CP01.Text = "0.00";
            lblBudgetDE_CP02.Text = "0.00";

            dtgBudgets_DeExt.Rows.Clear();

            // Same join, filtered on cartcha = 5.
            ds = Globales.dbFAEG.Get_Dataset("select * from items,budgets_items_details where cartid = budgdetiteid and budgdetperiode = '" + (ExoPreced - 1).ToString() + "' and cartcha = 5 order by cartnum");

            foreach (DataRow row in ds.Tables[0].Rows)
            {
                newRow = dtgBudgets_DeExt.Rows.Add();

                dtgBudgets_DeExt.Rows[newRow].Cells["buddeiteid"].Value = row["cartid"].ToString();
                dtgBudgets_DeExt.Rows[newRow].Cells["buddeitenum"].Value = row["cartnum"].ToString();
                if (Globales.CurrentLanguage.ToUpper().CompareTo("NL") == 0)
                    dtgBudgets_DeExt.Rows[newRow].Cells["buddeitename"].Value = row["cartnamebudnl"].ToString();
                else
                    dtgBudgets_DeExt.Rows[newRow].Cells["buddeitename"].Value = row["cartnamebudfr"].ToString();
                dtgBudgets_DeExt.Rows[newRow].Cells["buddebudact"].Value = Convert.ToDouble(row["budgdetbudact"]).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                dtgBudgets_DeExt.Rows[newRow].Cells["buddecptact"].Value = Convert.ToDouble(row["budgdetcptact"]).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                dtgBudgets_DeExt.Rows[newRow].Cells["buddebudm1"].Value = Convert.ToDouble(row["budgdetbudm1"]).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                dtgBudgets_DeExt.Rows[newRow].Cells["buddecptm1"].Value = Convert.ToDouble(row["budgdetcptm1"]).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                dtgBudgets_DeExt.Rows[newRow].Cells["buddebudm2"].Value = Convert.ToDouble(row["budgdetbudm2"]).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                dtgBudgets_DeExt.Rows[newRow].Cells["buddecptm2"].Value = Convert.ToDouble(row["budgdetcptm2"]).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
            }


            // Header fields are filled exactly as in BudgetsSaisie_GetPrevious. No grid totals are
            // computed in this method, so the _BuAc total labels keep their earlier values.
            ds = Globales.dbFAEG.Get_Dataset("select * from budgets_items where budgperiode = '" + (ExoPreced - 1).ToString() + "'");
            if (ds.Tables[0].Rows.Count > 0)
            {
                // With no header row for the period, these boxes keep their current text, even
                // though the grids above were rebuilt.
                txtBudget_Just01.Text = ds.Tables[0].Rows[0]["budgjust01"].ToString();
                txtBudget_Just02.Text = ds.Tables[0].Rows[0]["budgjust02"].ToString();
                txtBudget_Just03.Text = ds.Tables[0].Rows[0]["budgjust03"].ToString();
                txtBudget_Just04.Text = ds.Tables[0].Rows[0]["budgjust04"].ToString();

                txtBudget_Sld01.Text = Convert.ToDouble(ds.Tables[0].Rows[0]["budgsubspen"]).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                txtBudget_Sld02.Text = Convert.ToDouble(ds.Tables[0].Rows[0]["budgsubsant"]).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                txtBudget_Sld03.Text = Convert.ToDouble(ds.Tables[0].Rows[0]["budgreliq"]).ToString(Globales.dbFAEG.Signaletique.AmountFormat);

                txtBudget_Art20.Text = Convert.ToDouble(ds.Tables[0].Rows[0]["budgart20"]).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                txtBudget_Art52.Text = Convert.ToDouble(ds.Tables[0].Rows[0]["budgart52"]).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                lblTotRecettes.Text = Convert.ToDouble(ds.Tables[0].Rows[0]["budgtotrec"]).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                lblTotDepenses.Text = Convert.ToDouble(ds.Tables[0].Rows[0]["budgtotdep"]).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                // Balance again equals stored receipts minus stored expenses; it does not depend
                // on the grid rows loaded above.
                lblSolde.Text = (Convert.ToDouble(ds.Tables[0].Rows[0]["budgtotrec"]) - Convert.ToDouble(ds.Tables[0].Rows[0]["budgtotdep"])).ToString(Globales.dbFAEG.Signaletique.AmountFormat);

            }

            // Toolbar refresh with false, the same final step as the per-item loader.
            BudgetsSaisie_MaintToolbar(false);
        }

    }
}
