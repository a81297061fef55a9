using System;
using System.Data;
using System.Windows.Forms;
using VariablesGlobales;

namespace MILELIN
{
    public partial class frmBudgetsModif : Form
    {
        public void BudgetsModif_GetPreviousAll(string paramExercice)
        {
            // BudModif is cleared first, as in the other loaders, so a freshly loaded budget
            // starts as unmodified.
            BudModif = false;
            DataSet ds = null;
            int n = 0;

            // Summary labels are set to the literal "0.00", not formatted with AmountFormat, and
            // this method never writes them again.
            lblBudgetRO_BU01.Text = "0.00";
            lblBudgetRO_BU02.Text = "0.00";
            lblBudgetRO_CP00.Text = "0.00";
            lblBudgetRO_CP01.Text = "0.00";
            lblBudgetRO_CP02.Text = "0.00";
            // Clearing first keeps a second call from appending under the rows of an earlier load.
            dtgBudgets_ReOrd.Rows.Clear();
            // A non-numeric paramExercice throws FormatException here, after the first grid has
            // already been cleared, so the form is left half reset. Example: "12" gives 12, and
            // every query below then reads period '11'.
            int intEx = Convert.ToInt32(paramExercice);
            // The inner join means an item with no detail row for the previous period is left out
            // entirely, and an item with several detail rows for that period is shown once per
            // row.
            ds = Globales.dbFAEG.Get_Dataset("select * from items,budgets_items_details where cartid = budgdetiteid and budgdetperiode = '" + (intEx - 1).ToString() + "' and cartcha = 1 order by cartnum");
            foreach (DataRow drow in ds.Tables[0].Rows)
            {
                // Rows.Add returns the index of the new row, which the following writes use to
                // address its cells.
                n = dtgBudgets_ReOrd.Rows.Add();
                dtgBudgets_ReOrd.Rows[n].Cells["budroiteid"].Value = drow["cartid"].ToString();
                dtgBudgets_ReOrd.Rows[n].Cells["budroitenum"].Value = drow["cartnum"].ToString();
                // The comparison is on the upper-cased language code, so "nl" and "NL" both pick
                // the Dutch name; any other language falls back to the French name column.
                if (Globales.CurrentLanguage.ToUpper().CompareTo("NL") == 0)
                    dtgBudgets_ReOrd.Rows[n].Cells["budroitename"].Value = drow["cartnamebudnl"].ToString();
                else
                    dtgBudgets_ReOrd.Rows[n].Cells["budroitename"].Value = drow["cartnamebudfr"].ToString();
                // Each amount is read as text and parsed back to double, so a DBNull value (empty
                // string) throws FormatException and stops the load partway through this grid.
                // Example: a stored 1234.5 with a two-decimal AmountFormat is shown as 1234.50 or
                // similar.
                dtgBudgets_ReOrd.Rows[n].Cells["budrobudact"].Value = Convert.ToDouble(drow["budgdetbudact"].ToString()).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                dtgBudgets_ReOrd.Rows[n].Cells["budrocptact"].Value = Convert.ToDouble(drow["budgdetcptact"].ToString()).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                dtgBudgets_ReOrd.Rows[n].Cells["budrobudm1"].Value = Convert.ToDouble(drow["budgdetbudm1"].ToString()).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                dtgBudgets_ReOrd.Rows[n].Cells["budrocptm1"].Value = Convert.ToDouble(drow["budgdetcptm1"].ToString()).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                dtgBudgets_ReOrd.Rows[n].Cells["budrobudm2"].Value = Convert.ToDouble(drow["budgdetbudm2"].ToString()).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                dtgBudgets_ReOrd.Rows[n].Cells["budrocptm2"].Value = Convert.ToDouble(drow["budgdetcptm2"].ToString()).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
            }

            // Same reset and reload as above for the cartcha = 2 grid, with its own column name
            // prefix.
            lblBudgetRE_BU01.Text = "0.00";
            lblBudgetRE_BU02.Text = "0.00";
            lblBudgetRE_CP00.Text = "0.00";
            lblBudgetRE_CP01.Text = "0.00";
            lblBudgetRE_CP02.Text = "0.00";
            dtgBudgets_ReExt.Rows.Clear();
            // Only the cartcha filter differs between the five queries; the period is always intEx
            // - 1.
            ds = Globales.dbFAEG.Get_Dataset("select * from items,budgets_items_details where cartid = budgdetiteid and budgdetperiode = '" + (intEx - 1).ToString() + "' and cartcha = 2 order by cartnum");
            foreach (DataRow drow in ds.Tables[0].Rows)
            {
                n = dtgBudgets_ReExt.Rows.Add();
                dtgBudgets_ReExt.Rows[n].Cells["budreiteid"].Value = drow["cartid"].ToString();
                dtgBudgets_ReExt.Rows[n].Cells["budreitenum"].Value = drow["cartnum"].ToString();
                if (Globales.CurrentLanguage.ToUpper().CompareTo("NL") == 0)
                    dtgBudgets_ReExt.Rows[n].Cells["budreitename"].Value = drow["cartnamebudnl"].ToString();
                else
                    dtgBudgets_ReExt.Rows[n].Cells["budreitename"].Value = drow["cartnamebudfr"].ToString();
                dtgBudgets_ReExt.Rows[n].Cells["budrebudact"].Value = Convert.ToDouble(drow["budgdetbudact"].ToString()).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                dtgBudgets_ReExt.Rows[n].Cells["budrecptact"].Value = Convert.ToDouble(drow["budgdetcptact"].ToString()).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                dtgBudgets_ReExt.Rows[n].Cells["budrebudm1"].Value = Convert.ToDouble(drow["budgdetbudm1"].ToString()).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                dtgBudgets_ReExt.Rows[n].Cells["budrecptm1"].Value = Convert.ToDouble(drow["budgdetcptm1"].ToString()).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                dtgBudgets_ReExt.Rows[n].Cells["budrebudm2"].Value = Convert.ToDouble(drow["budgdetbudm2"].ToString()).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                dtgBudgets_ReExt.Rows[n].Cells["budrecptm2"].Value = Convert.ToDouble(drow["budgdetcptm2"].ToString()).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
            }

            // Same pattern again for the cartcha = 3 grid and its labels.
            lblBudgetDO1_BU01.Text = "0.00";
            lblBudgetDO1_BU02.Text = "0.00";
            lblBudgetDO1_CP00.Text = "0.00";
            lblBudgetDO1_CP01.Text = "0.00";
            lblBudgetDO1_CP02.Text = "0.00";
            dtgBudgets_DeOrd1.Rows.Clear();
            // Rows for cartcha = 3 go to dtgBudgets_DeOrd1, whose cell names start with buddo1.
            ds = Globales.dbFAEG.Get_Dataset("select * from items,budgets_items_details where cartid = budgdetiteid and budgdetperiode = '" + (intEx - 1).ToString() + "' and cartcha = 3 order by cartnum");
            foreach (DataRow drow in ds.Tables[0].Rows)
            {
                n = dtgBudgets_DeOrd1.Rows.Add();
                dtgBudgets_DeOrd1.Rows[n].Cells["buddo1iteid"].Value = drow["cartid"].ToString();
                dtgBudgets_DeOrd1.Rows[n].Cells["buddo1itenum"].Value = drow["cartnum"].ToString();
                if (Globales.CurrentLanguage.ToUpper().CompareTo("NL") == 0)
                    dtgBudgets_DeOrd1.Rows[n].Cells["buddo1itename"].Value = drow["cartnamebudnl"].ToString();
                else
                    dtgBudgets_DeOrd1.Rows[n].Cells["buddo1itename"].Value = drow["cartnamebudfr"].ToString();
                dtgBudgets_DeOrd1.Rows[n].Cells["buddo1budact"].Value = Convert.ToDouble(drow["budgdetbudact"].ToString()).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                dtgBudgets_DeOrd1.Rows[n].Cells["buddo1cptact"].Value = Convert.ToDouble(drow["budgdetcptact"].ToString()).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                dtgBudgets_DeOrd1.Rows[n].Cells["buddo1budm1"].Value = Convert.ToDouble(drow["budgdetbudm1"].ToString()).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                dtgBudgets_DeOrd1.Rows[n].Cells["buddo1cptm1"].Value = Convert.ToDouble(drow["budgdetcptm1"].ToString()).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                dtgBudgets_DeOrd1.Rows[n].Cells["buddo1budm2"].Value = Convert.ToDouble(drow["budgdetbudm2"].ToString()).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                dtgBudgets_DeOrd1.Rows[n].Cells["buddo1cptm2"].Value = Convert.ToDouble(drow["budgdetcptm2"].ToString()).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
            }

            // Same pattern for the cartcha = 4 grid, dtgBudgets_DeOrd2.
            lblBudgetDO2_BU01.Text = "0.00";
            lblBudgetDO2_BU02.Text = "0.00";
            lblBudgetDO2_CP00.Text = "0.00";
            lblBudgetDO2_CP01.Text = "0.00";
            lblBudgetDO2_CP02.Text = "0.00";
            dtgBudgets_DeOrd2.Rows.Clear();
            // Rows for cartcha = 4, keyed on the same previous period.
            ds = Globales.dbFAEG.Get_Dataset("select * from items,budgets_items_details where cartid = budgdetiteid and budgdetperiode = '" + (intEx - 1).ToString() + "' and cartcha = 4 order by cartnum");
            foreach (DataRow drow in ds.Tables[0].Rows)
            {
                n = dtgBudgets_DeOrd2.Rows.Add();
                dtgBudgets_DeOrd2.Rows[n].Cells["buddo2iteid"].Value = drow["cartid"].ToString();
                dtgBudgets_DeOrd2.Rows[n].Cells["buddo2itenum"].Value = drow["cartnum"].ToString();
                if (Globales.CurrentLanguage.ToUpper().CompareTo("NL") == 0)
                    dtgBudgets_DeOrd2.Rows[n].Cells["buddo2itename"].Value = drow["cartnamebudnl"].ToString();
                else
                    dtgBudgets_DeOrd2.Rows[n].Cells["buddo2itename"].Value = drow["cartnamebudfr"].ToString();
                dtgBudgets_DeOrd2.Rows[n].Cells["buddo2budact"].Value = Convert.ToDouble(drow["budgdetbudact"].ToString()).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                dtgBudgets_DeOrd2.Rows[n].Cells["buddo2cptact"].Value = Convert.ToDouble(drow["budgdetcptact"].ToString()).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                dtgBudgets_DeOrd2.Rows[n].Cells["buddo2budm1"].Value = Convert.ToDouble(drow["budgdetbudm1"].ToString()).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                dtgBudgets_DeOrd2.Rows[n].Cells["buddo2cptm1"].Value = Convert.ToDouble(drow["budgdetcptm1"].ToString()).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                dtgBudgets_DeOrd2.Rows[n].Cells["buddo2budm2"].Value = Convert.ToDouble(drow["budgdetbudm2"].ToString()).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                dtgBudgets_DeOrd2.Rows[n].Cells["buddo2cptm2"].Value = Convert.ToDouble(drow["budgdetcptm2"].ToString()).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
            }

            // Last block, for the cartcha = 5 grid, dtgBudgets_DeExt.
            lblBudgetDE_BU01.Text = "0.00";
            lblBudgetDE_BU02.Text = "0.00";
            lblBudgetDE_CP00.Text = "0.00";
            lblBudgetDE_CP01.Text = "0.00";
            lblBudgetDE_CP02.Text = "0.00";
            dtgBudgets_DeExt.Rows.Clear();
            // Rows for cartcha = 5, keyed on the same previous period.
            ds = Globales.dbFAEG.Get_Dataset("select * from items,budgets_items_details where cartid = budgdetiteid and budgdetperiode = '" + (intEx - 1).ToString() + "' and cartcha = 5 order by cartnum");
            foreach (DataRow drow in ds.Tables[0].Rows)
            {
                n = dtgBudgets_DeExt.Rows.Add();
                dtgBudgets_DeExt.Rows[n].Cells["buddeiteid"].Value = drow["cartid"].ToString();
                dtgBudgets_DeExt.Rows[n].Cells["buddeitenum"].Value = drow["cartnum"].ToString();
                if (Globales.CurrentLanguage.ToUpper().CompareTo("NL") == 0)
                    dtgBudgets_DeExt.Rows[n].Cells["buddeitename"].Value = drow["cartnamebudnl"].ToString();
                else
                    dtgBudgets_DeExt.Rows[n].Cells["buddeitename"].Value = drow["cartnamebudfr"].ToString();
                dtgBudgets_DeExt.Rows[n].Cells["buddebudact"].Value = Convert.ToDouble(drow["budgdetbudact"].ToString()).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                dtgBudgets_DeExt.Rows[n].Cells["buddecptact"].Value = Convert.ToDouble(drow["budgdetcptact"].ToString()).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                dtgBudgets_DeExt.Rows[n].Cells["buddebudm1"].Value = Convert.ToDouble(drow["budgdetbudm1"].ToString()).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                dtgBudgets_DeExt.Rows[n].Cells["buddecptm1"].Value = Convert.ToDouble(drow["budgdetcptm1"].ToString()).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                dtgBudgets_DeExt.Rows[n].Cells["buddebudm2"].Value = Convert.ToDouble(drow["budgdetbudm2"].ToString()).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                dtgBudgets_DeExt.Rows[n].Cells["buddecptm2"].Value = Convert.ToDouble(drow["budgdetcptm2"].ToString()).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
            }

            // recup du total de depr 
            ds = Globales.dbFAEG.Get_Dataset("select * from budgets_items where budgperiode = '" + (intEx - 1).ToString() + "'");
            // Only the first budgets_items row for that period is used; if none exists,
            // lblTotDepenses keeps whatever text it had. lblTotRecettes and lblSolde are not
            // touched here, unlike BudgetsModif_GetPrevious.
            if (ds.Tables[0].Rows.Count > 0)
                lblTotDepenses.Text = Convert.ToDouble(ds.Tables[0].Rows[0]["budgtotdep"].ToString()).ToString(Globales.dbFAEG.Signaletique.AmountFormat);

            // The toolbar is reset with false once all grids are loaded, matching the other
            // loaders.
            BudgetsModif_MaintToolbar(false);
        }
    }
}
