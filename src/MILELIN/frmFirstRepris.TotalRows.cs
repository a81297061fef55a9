/*
 * Recomputes and displays the totals for five amount grids and lets the user edit one grid row at
 * a time through text boxes. Each grid has budget and account columns for two periods, M1 and M2.
 * The two Re grids (dtg_ReOrd, dtg_ReExt) feed the lblTotRecettes* labels and the three De grids
 * (dtg_DeOrd1, dtg_DeOrd2, dtg_DeExt) feed the lblTotDepenses* labels. The lblSolde* balances are
 * the Re totals minus the De totals. For each grid, a LoadRowCells method copies the selected row
 * into text boxes and records its index in a rowloaded*num field. The matching AddRow writes the
 * boxes back to that row and calls FirstRepris_Total, and NewRow sets the index to -1 so that
 * later AddRow calls change no row. The toolbar and form-closing handlers drive saving and
 * transfer through the BudModif and BudSaved flags.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Resources;

using VariablesGlobales;

namespace MILELIN
{
    public partial class frmFirstRepris : Form
    {
        /// <summary>
        /// Rebuilds every total label from the current cell values of all five grids, so it can be
        /// called after any edit. It keeps two kinds of sums. Per-grid sums are reset before each
        /// grid and add each value after rounding it through AmountFormat. The Sor* sums are never
        /// reset inside the method and add the raw parsed values across all grids of one side.
        /// Because of this, a grand total can differ from the sum of its grid labels.
        /// </summary>
        public void FirstRepris_Total()
        {
            // Receives each parsed cell value in turn and is reused for every column of every
            // grid.
            double vlocConvert;
            // Per-grid accumulators; the R variables are reused for both Re grids and the E
            // variables for all three De grids, with a reset to zero between grids.
            double vlocBudR1 = 0, vlocBudE1 = 0;
            double vlocBudR2 = 0, vlocBudE2 = 0;
            double vlocCptR1 = 0, vlocCptE1 = 0;
            double vlocCptR2 = 0, vlocCptE2 = 0;
            // Cross-grid accumulators: SorR* add up both Re grids and SorE* add up all three De
            // grids, and they feed the grand total labels and the balances.
            double vlocSorCptR1 = 0, vlocSorCptE1 = 0;
            double vlocSorCptR2 = 0, vlocSorCptE2 = 0;
            double vlocSorBudR1 = 0, vlocSorBudE1 = 0;
            double vlocSorBudR2 = 0, vlocSorBudE2 = 0;
            int rowcount;

            // These four labels start at "0.00" and keep that value only until the grand-total
            // assignments further down overwrite them.
            lblTotRecettesCptM2.Text = ("0.00");
            lblTotDepensesCptM2.Text = ("0.00");
            lblTotRecettesBudM2.Text = ("0.00");
            lblTotDepensesBudM2.Text = ("0.00");

            /*********************************************** REPORTS ORDINAIRE **************************************************/
            for (rowcount = 0; rowcount < dtg_ReOrd.Rows.Count; rowcount += 1)
            {
                // The null check is needed because ToString is called on the value; a null cell,
                // or text that double.TryParse rejects, contributes nothing, and a grid with no
                // rows leaves its sums at 0.
                if (dtg_ReOrd.Rows[rowcount].Cells["robudm1"].Value != null)
                {
                    if (double.TryParse(dtg_ReOrd.Rows[rowcount].Cells["robudm1"].Value.ToString(), out vlocConvert))
                    {
                        // The value is formatted with AmountFormat and converted back, so the grid
                        // sum adds the displayed value; for example, with a format of "0.00",
                        // 1.004 becomes "1.00" and adds 1.00.
                        vlocBudR1 = vlocBudR1 + Convert.ToDouble(vlocConvert.ToString(Globales.dbFAEG.Signaletique.AmountFormat));
                        // The grand-total accumulator takes the unrounded value instead.
                        vlocSorBudR1 = vlocSorBudR1 + vlocConvert;
                    }
                }
                if (dtg_ReOrd.Rows[rowcount].Cells["rocptm1"].Value != null)
                {
                    if (double.TryParse(dtg_ReOrd.Rows[rowcount].Cells["rocptm1"].Value.ToString(), out vlocConvert))
                    {
                        vlocCptR1 = vlocCptR1 + Convert.ToDouble(vlocConvert.ToString(Globales.dbFAEG.Signaletique.AmountFormat));
                        vlocSorCptR1 = vlocSorCptR1 + vlocConvert;
                    }
                }
                if (dtg_ReOrd.Rows[rowcount].Cells["robudm2"].Value != null)
                {
                    if (double.TryParse(dtg_ReOrd.Rows[rowcount].Cells["robudm2"].Value.ToString(), out vlocConvert))
                    {
                        vlocBudR2 = vlocBudR2 + Convert.ToDouble(vlocConvert.ToString(Globales.dbFAEG.Signaletique.AmountFormat));
                        vlocSorBudR2 = vlocSorBudR2 + vlocConvert;
                    }
                }
                if (dtg_ReOrd.Rows[rowcount].Cells["rocptm2"].Value != null)
                {
                    if (double.TryParse(dtg_ReOrd.Rows[rowcount].Cells["rocptm2"].Value.ToString(), out vlocConvert))
                    {
                        vlocCptR2 = vlocCptR2 + Convert.ToDouble(vlocConvert.ToString(Globales.dbFAEG.Signaletique.AmountFormat));
                        vlocSorCptR2 = vlocSorCptR2 + vlocConvert;
                    }
                }
            }
            // Grid labels show the sums of rounded values, formatted again with AmountFormat.
            lblTot_ReOrd_CptM1.Text = (vlocCptR1.ToString(Globales.dbFAEG.Signaletique.AmountFormat));
            lblTot_ReOrd_BudM1.Text = (vlocBudR1.ToString(Globales.dbFAEG.Signaletique.AmountFormat));
            lblTot_ReOrd_CptM2.Text = (vlocCptR2.ToString(Globales.dbFAEG.Signaletique.AmountFormat));
            lblTot_ReOrd_BudM2.Text = (vlocBudR2.ToString(Globales.dbFAEG.Signaletique.AmountFormat));

            /*********************************************** REPORTS EXTRAORDINAIRE **************************************************/
            vlocConvert = 0;
            // Only the per-grid sums are reset here; SorR* keep the dtg_ReOrd amounts so that the
            // dtg_ReExt amounts add to them.
            vlocBudR1 = 0;
            vlocCptR1 = 0;
            vlocBudR2 = 0;
            vlocCptR2 = 0;

            // Same four-column pass as dtg_ReOrd, using the re-prefixed column names.
            for (rowcount = 0; rowcount < dtg_ReExt.Rows.Count; rowcount += 1)
            {
                if (dtg_ReExt.Rows[rowcount].Cells["rebudm1"].Value != null)
                {
                    if (double.TryParse(dtg_ReExt.Rows[rowcount].Cells["rebudm1"].Value.ToString(), out vlocConvert))
                    {
                        vlocBudR1 = vlocBudR1 + Convert.ToDouble(vlocConvert.ToString(Globales.dbFAEG.Signaletique.AmountFormat));
                        vlocSorBudR1 = vlocSorBudR1 + vlocConvert;
                    }
                }
                if (dtg_ReExt.Rows[rowcount].Cells["recptm1"].Value != null)
                {
                    if (double.TryParse(dtg_ReExt.Rows[rowcount].Cells["recptm1"].Value.ToString(), out vlocConvert))
                    {
                        vlocCptR1 = vlocCptR1 + Convert.ToDouble(vlocConvert.ToString(Globales.dbFAEG.Signaletique.AmountFormat));
                        vlocSorCptR1 = vlocSorCptR1 + vlocConvert;
                    }
                }
                if (dtg_ReExt.Rows[rowcount].Cells["rebudm2"].Value != null)
                {
                    if (double.TryParse(dtg_ReExt.Rows[rowcount].Cells["rebudm2"].Value.ToString(), out vlocConvert))
                    {
                        vlocBudR2 = vlocBudR2 + Convert.ToDouble(vlocConvert.ToString(Globales.dbFAEG.Signaletique.AmountFormat));
                        vlocSorBudR2 = vlocSorBudR2 + vlocConvert;
                    }
                }
                if (dtg_ReExt.Rows[rowcount].Cells["recptm2"].Value != null)
                {
                    if (double.TryParse(dtg_ReExt.Rows[rowcount].Cells["recptm2"].Value.ToString(), out vlocConvert))
                    {
                        vlocCptR2 = vlocCptR2 + Convert.ToDouble(vlocConvert.ToString(Globales.dbFAEG.Signaletique.AmountFormat));
                        vlocSorCptR2 = vlocSorCptR2 + vlocConvert;
                    }
                }
            }
            // Labels for the dtg_ReExt grid alone, built from its rounded values.
            lblTot_ReExt_CptM1.Text = (vlocCptR1.ToString(Globales.dbFAEG.Signaletique.AmountFormat));
            lblTot_ReExt_BudM1.Text = (vlocBudR1.ToString(Globales.dbFAEG.Signaletique.AmountFormat));
            lblTot_ReExt_CptM2.Text = (vlocCptR2.ToString(Globales.dbFAEG.Signaletique.AmountFormat));
            lblTot_ReExt_BudM2.Text = (vlocBudR2.ToString(Globales.dbFAEG.Signaletique.AmountFormat));

            // Grand Re totals over both grids, formatted once from the raw sums; for example, with
            // "0.00", 1.004 in dtg_ReOrd and 2.004 in dtg_ReExt show grid labels of 1.00 and 2.00
            // while this total shows 3.01.
            lblTotRecettesCptM1.Text = (vlocSorCptR1.ToString(Globales.dbFAEG.Signaletique.AmountFormat));
            lblTotRecettesBudM1.Text = (vlocSorBudR1.ToString(Globales.dbFAEG.Signaletique.AmountFormat));
            lblTotRecettesCptM2.Text = (vlocSorCptR2.ToString(Globales.dbFAEG.Signaletique.AmountFormat));
            lblTotRecettesBudM2.Text = (vlocSorBudR2.ToString(Globales.dbFAEG.Signaletique.AmountFormat));

            /*********************************************** DEPENSES ORDINAIRE Part 2 **************************************************/
            vlocConvert = 0;
            // The E accumulators are reset here before the first De grid, as they are before each
            // later De grid.
            vlocBudE1 = 0;
            vlocCptE1 = 0;
            vlocBudE2 = 0;
            vlocCptE2 = 0;

            // First De grid: its values go into the per-grid E sums and also start the SorE* grand
            // totals.
            for (rowcount = 0; rowcount < dtg_DeOrd1.Rows.Count; rowcount += 1)
            {
                if (dtg_DeOrd1.Rows[rowcount].Cells["do1budm1"].Value != null)
                {
                    if (double.TryParse(dtg_DeOrd1.Rows[rowcount].Cells["do1budm1"].Value.ToString(), out vlocConvert))
                    {
                        vlocBudE1 = vlocBudE1 + Convert.ToDouble(vlocConvert.ToString(Globales.dbFAEG.Signaletique.AmountFormat));
                        vlocSorBudE1 = vlocSorBudE1 + vlocConvert;
                    }
                }
                if (dtg_DeOrd1.Rows[rowcount].Cells["do1cptm1"].Value != null)
                {
                    if (double.TryParse(dtg_DeOrd1.Rows[rowcount].Cells["do1cptm1"].Value.ToString(), out vlocConvert))
                    {
                        vlocCptE1 = vlocCptE1 + Convert.ToDouble(vlocConvert.ToString(Globales.dbFAEG.Signaletique.AmountFormat));
                        vlocSorCptE1 = vlocSorCptE1 + vlocConvert;
                    }
                }
                if (dtg_DeOrd1.Rows[rowcount].Cells["do1budm2"].Value != null)
                {
                    if (double.TryParse(dtg_DeOrd1.Rows[rowcount].Cells["do1budm2"].Value.ToString(), out vlocConvert))
                    {
                        vlocBudE2 = vlocBudE2 + Convert.ToDouble(vlocConvert.ToString(Globales.dbFAEG.Signaletique.AmountFormat));
                        vlocSorBudE2 = vlocSorBudE2 + vlocConvert;
                    }
                }
                if (dtg_DeOrd1.Rows[rowcount].Cells["do1cptm2"].Value != null)
                {
                    if (double.TryParse(dtg_DeOrd1.Rows[rowcount].Cells["do1cptm2"].Value.ToString(), out vlocConvert))
                    {
                        vlocCptE2 = vlocCptE2 + Convert.ToDouble(vlocConvert.ToString(Globales.dbFAEG.Signaletique.AmountFormat));
                        vlocSorCptE2 = vlocSorCptE2 + vlocConvert;
                    }
                }
            }
            // Labels for dtg_DeOrd1 alone.
            lblTot_DeOrd1_CptM1.Text = (vlocCptE1.ToString(Globales.dbFAEG.Signaletique.AmountFormat));
            lblTot_DeOrd1_BudM1.Text = (vlocBudE1.ToString(Globales.dbFAEG.Signaletique.AmountFormat));
            lblTot_DeOrd1_CptM2.Text = (vlocCptE2.ToString(Globales.dbFAEG.Signaletique.AmountFormat));
            lblTot_DeOrd1_BudM2.Text = (vlocBudE2.ToString(Globales.dbFAEG.Signaletique.AmountFormat));

            /*********************************************** DEPENSES ORDINAIRE Part 3 **************************************************/
            vlocConvert = 0;
            // The per-grid sums restart for dtg_DeOrd2, while SorE* keep the dtg_DeOrd1 amounts.
            vlocBudE1 = 0;
            vlocCptE1 = 0;
            vlocBudE2 = 0;
            vlocCptE2 = 0;

            // Same pattern for dtg_DeOrd2 with the do2-prefixed columns.
            for (rowcount = 0; rowcount < dtg_DeOrd2.Rows.Count; rowcount += 1)
            {
                if (dtg_DeOrd2.Rows[rowcount].Cells["do2budm1"].Value != null)
                {
                    if (double.TryParse(dtg_DeOrd2.Rows[rowcount].Cells["do2budm1"].Value.ToString(), out vlocConvert))
                    {
                        vlocBudE1 = vlocBudE1 + Convert.ToDouble(vlocConvert.ToString(Globales.dbFAEG.Signaletique.AmountFormat));
                        vlocSorBudE1 = vlocSorBudE1 + vlocConvert;
                    }
                }
                if (dtg_DeOrd2.Rows[rowcount].Cells["do2cptm1"].Value != null)
                {
                    if (double.TryParse(dtg_DeOrd2.Rows[rowcount].Cells["do2cptm1"].Value.ToString(), out vlocConvert))
                    {
                        vlocCptE1 = vlocCptE1 + Convert.ToDouble(vlocConvert.ToString(Globales.dbFAEG.Signaletique.AmountFormat));
                        vlocSorCptE1 = vlocSorCptE1 + vlocConvert;
                    }
                }
                if (dtg_DeOrd2.Rows[rowcount].Cells["do2budm2"].Value != null)
                {
                    if (double.TryParse(dtg_DeOrd2.Rows[rowcount].Cells["do2budm2"].Value.ToString(), out vlocConvert))
                    {
                        vlocBudE2 = vlocBudE2 + Convert.ToDouble(vlocConvert.ToString(Globales.dbFAEG.Signaletique.AmountFormat));
                        vlocSorBudE2 = vlocSorBudE2 + vlocConvert;
                    }
                }
                if (dtg_DeOrd2.Rows[rowcount].Cells["do2cptm2"].Value != null)
                {
                    if (double.TryParse(dtg_DeOrd2.Rows[rowcount].Cells["do2cptm2"].Value.ToString(), out vlocConvert))
                    {
                        vlocCptE2 = vlocCptE2 + Convert.ToDouble(vlocConvert.ToString(Globales.dbFAEG.Signaletique.AmountFormat));
                        vlocSorCptE2 = vlocSorCptE2 + vlocConvert;
                    }
                }
            }
            // Labels for dtg_DeOrd2 alone.
            lblTot_DeOrd2_CptM1.Text = (vlocCptE1.ToString(Globales.dbFAEG.Signaletique.AmountFormat));
            lblTot_DeOrd2_BudM1.Text = (vlocBudE1.ToString(Globales.dbFAEG.Signaletique.AmountFormat));
            lblTot_DeOrd2_CptM2.Text = (vlocCptE2.ToString(Globales.dbFAEG.Signaletique.AmountFormat));
            lblTot_DeOrd2_BudM2.Text = (vlocBudE2.ToString(Globales.dbFAEG.Signaletique.AmountFormat));

            /*********************************************** DEPENSES EXTRAORDINAIRE **************************************************/
            vlocConvert = 0;
            // The per-grid sums restart for dtg_DeExt, the last grid that adds to SorE*.
            vlocBudE1 = 0;
            vlocCptE1 = 0;
            vlocBudE2 = 0;
            vlocCptE2 = 0;
            // Same pattern for dtg_DeExt with the de-prefixed columns.
            for (rowcount = 0; rowcount < dtg_DeExt.Rows.Count; rowcount += 1)
            {
                if (dtg_DeExt.Rows[rowcount].Cells["debudm1"].Value != null)
                {
                    if (double.TryParse(dtg_DeExt.Rows[rowcount].Cells["debudm1"].Value.ToString(), out vlocConvert))
                    {
                        vlocBudE1 = vlocBudE1 + Convert.ToDouble(vlocConvert.ToString(Globales.dbFAEG.Signaletique.AmountFormat));
                        vlocSorBudE1 = vlocSorBudE1 + vlocConvert;
                    }
                }
                if (dtg_DeExt.Rows[rowcount].Cells["decptm1"].Value != null)
                {
                    if (double.TryParse(dtg_DeExt.Rows[rowcount].Cells["decptm1"].Value.ToString(), out vlocConvert))
                    {
                        vlocCptE1 = vlocCptE1 + Convert.ToDouble(vlocConvert.ToString(Globales.dbFAEG.Signaletique.AmountFormat));
                        vlocSorCptE1 = vlocSorCptE1 + vlocConvert;
                    }
                }
                if (dtg_DeExt.Rows[rowcount].Cells["debudm2"].Value != null)
                {
                    if (double.TryParse(dtg_DeExt.Rows[rowcount].Cells["debudm2"].Value.ToString(), out vlocConvert))
                    {
                        vlocBudE2 = vlocBudE2 + Convert.ToDouble(vlocConvert.ToString(Globales.dbFAEG.Signaletique.AmountFormat));
                        vlocSorBudE2 = vlocSorBudE2 + vlocConvert;
                    }
                }
                if (dtg_DeExt.Rows[rowcount].Cells["decptm2"].Value != null)
                {
                    if (double.TryParse(dtg_DeExt.Rows[rowcount].Cells["decptm2"].Value.ToString(), out vlocConvert))
                    {
                        vlocCptE2 = vlocCptE2 + Convert.ToDouble(vlocConvert.ToString(Globales.dbFAEG.Signaletique.AmountFormat));
                        vlocSorCptE2 = vlocSorCptE2 + vlocConvert;
                    }
                }
            }
            // Labels for dtg_DeExt alone.
            lblTot_DeExt_CptM1.Text = (vlocCptE1.ToString(Globales.dbFAEG.Signaletique.AmountFormat));
            lblTot_DeExt_BudM1.Text = (vlocBudE1.ToString(Globales.dbFAEG.Signaletique.AmountFormat));
            lblTot_DeExt_CptM2.Text = (vlocCptE2.ToString(Globales.dbFAEG.Signaletique.AmountFormat));
            lblTot_DeExt_BudM2.Text = (vlocBudE2.ToString(Globales.dbFAEG.Signaletique.AmountFormat));

            // Grand De totals over all three De grids, built from raw values.
            lblTotDepensesCptM1.Text = (vlocSorCptE1.ToString(Globales.dbFAEG.Signaletique.AmountFormat));
            lblTotDepensesBudM1.Text = (vlocSorBudE1.ToString(Globales.dbFAEG.Signaletique.AmountFormat));
            lblTotDepensesCptM2.Text = (vlocSorCptE2.ToString(Globales.dbFAEG.Signaletique.AmountFormat));
            lblTotDepensesBudM2.Text = (vlocSorBudE2.ToString(Globales.dbFAEG.Signaletique.AmountFormat));

            // Balance for M1 = raw Re total minus raw De total; for example, 1500 minus 1200 gives
            // 300, shown as "300.00" with a "0.00" format, and it is negative when the De side is
            // larger.
            lblSoldeCptM1.Text = ((vlocSorCptR1 - vlocSorCptE1).ToString(Globales.dbFAEG.Signaletique.AmountFormat));
            lblSoldeBudM1.Text = ((vlocSorBudR1 - vlocSorBudE1).ToString(Globales.dbFAEG.Signaletique.AmountFormat));

            // Same subtraction for the M2 columns.
            lblSoldeCptM2.Text = ((vlocSorCptR2 - vlocSorCptE2).ToString(Globales.dbFAEG.Signaletique.AmountFormat));
            lblSoldeBudM2.Text = ((vlocSorBudR2 - vlocSorBudE2).ToString(Globales.dbFAEG.Signaletique.AmountFormat));
        }

        /// <summary>
        /// Builds a SQL text that selects the column named by paramInfoField from items for the row
        /// whose cartid equals paramID. It returns whatever string Get_DatasetScalar gives for that
        /// query. The LoadRowCells methods call it to fill the help-button tooltips.
        /// </summary>
        public string FirstRepris_GetInfoBulle(Int64 paramID, string paramInfoField)
        {
            return (Globales.dbFAEG.Get_DatasetScalar("select " + paramInfoField + " from items where cartid = " + paramID));
        }

        /// <summary>
        /// Only switches the enabled state of the save toolbar button.
        /// </summary>
        private void FirstRepris_MaintToolbar(bool paramEnabled)
        {
            tsbReprises_Save.Enabled = paramEnabled;
        }

        /// <summary>
        /// Loads the selected dtg_ReOrd row into the RO labels and text boxes and makes that row
        /// the target of FirstRepris_RO_AddRow.
        /// </summary>
        private void FirstRepris_RO_LoadRowCells()
        {
            // Needs at least one selected cell, since SelectedCells[0] throws on an empty
            // collection. The index is stored before the id check, so a row without an id still
            // becomes the write target.
            rowloadedROnum = dtg_ReOrd.SelectedCells[0].RowIndex;

            // When the id cell is null, the labels, text boxes and their enabled state are left as
            // they were.
            if (dtg_ReOrd.Rows[rowloadedROnum].Cells["roiteid"].Value != null)
            {
                // With an id present, the number, name and four amount cells must be non-null,
                // because ToString is called on each of them directly.
                lblRO_Num.Text = dtg_ReOrd.Rows[rowloadedROnum].Cells["roitenum"].Value.ToString();
                lblRO_Lib.Text = dtg_ReOrd.Rows[rowloadedROnum].Cells["roitename"].Value.ToString();
                txtROCptM1.Text = dtg_ReOrd.Rows[rowloadedROnum].Cells["rocptM1"].Value.ToString();
                txtROCptM2.Text = dtg_ReOrd.Rows[rowloadedROnum].Cells["rocptM2"].Value.ToString();
                txtROBudM1.Text = dtg_ReOrd.Rows[rowloadedROnum].Cells["roBudM1"].Value.ToString();
                txtROBudM2.Text = dtg_ReOrd.Rows[rowloadedROnum].Cells["roBudM2"].Value.ToString();

                // The tooltip column name is "cartinfobud" followed by the current language, and
                // the id goes through a string to Int64, so a non-numeric id throws a
                // FormatException.
                toolTip1.SetToolTip(butRO_Help, this.FirstRepris_GetInfoBulle(Convert.ToInt64(dtg_ReOrd.Rows[rowloadedROnum].Cells["roiteid"].Value.ToString()), "cartinfobud" + Globales.CurrentLanguage));

                // The boxes are enabled only for a row with an id, and focus goes to the M2
                // account box, the one field AddRow checks.
                txtROCptM1.Enabled = true;
                txtROCptM2.Enabled = true;
                txtROBudM1.Enabled = true;
                txtROBudM2.Enabled = true;
                txtROCptM2.Focus();
            }
        }

        /// <summary>
        /// Commits the RO text boxes into the loaded dtg_ReOrd row and then recomputes every total.
        /// When newrow is true, it also ends the edit through FirstRepris_RO_NewRow.
        /// </summary>
        public void FirstRepris_RO_AddRow(bool newrow)
        {
            double vlocconvert;

            // Only the M2 account box must parse as a double. The other three are stored exactly
            // as typed, and FirstRepris_Total later skips any of them that do not parse.
            if (double.TryParse(txtROCptM2.Text, out vlocconvert) == false)
            {
                // On invalid input nothing is written to the grid, but the totals below are still
                // recomputed.
                errorBudgets.SetError(txtROCptM2, "Le champ n'est pas valide !");
            }
            else
            {
                // A value of -1, set by FirstRepris_RO_NewRow, means no row is loaded, so the text
                // boxes are not written anywhere.
                if (rowloadedROnum >= 0)
                {
                    // The cells receive the text strings, not numbers; FirstRepris_Total parses
                    // them again when it sums.
                    dtg_ReOrd.Rows[rowloadedROnum].Cells["rocptm1"].Value = txtROCptM1.Text;
                    dtg_ReOrd.Rows[rowloadedROnum].Cells["rocptm2"].Value = txtROCptM2.Text;
                    dtg_ReOrd.Rows[rowloadedROnum].Cells["robudm1"].Value = txtROBudM1.Text;
                    dtg_ReOrd.Rows[rowloadedROnum].Cells["robudm2"].Value = txtROBudM2.Text;

                    // NewRow runs only after a successful write, so a failed check keeps the row
                    // loaded for correction.
                    if (newrow) FirstRepris_RO_NewRow();
                }
            }
            // Runs on every call, whether or not validation passed or a row was loaded.
            FirstRepris_Total();
        }

        /// <summary>
        /// Ends editing of dtg_ReOrd: no row is loaded, the label texts are cleared and the boxes
        /// are disabled, while the box texts stay until the next load.
        /// </summary>
        public void FirstRepris_RO_NewRow()
        {
            CellModif = false;
            // With -1 here, FirstRepris_RO_AddRow changes no cell until
            // FirstRepris_RO_LoadRowCells loads a row again.
            rowloadedROnum = -1;

            lblRO_Num.Text = "";
            lblRO_Lib.Text = "";

            // The count check avoids indexing an empty SelectedRows, and only the first selected
            // row is deselected.
            if (dtg_ReOrd.SelectedRows.Count > 0)
                dtg_ReOrd.SelectedRows[0].Selected = false;

            txtROCptM1.Enabled = false;
            txtROCptM2.Enabled = false;
            txtROBudM1.Enabled = false;
            txtROBudM2.Enabled = false;
            // Focus returns to the grid so the next row can be picked.
            dtg_ReOrd.Focus();
        }

        /// <summary>
        /// Same loading steps as FirstRepris_RO_LoadRowCells, for dtg_ReExt, its re-prefixed
        /// columns and rowloadedREnum.
        /// </summary>
        private void FirstRepris_RE_LoadRowCells()
        {
            // As in the RO version, a selected cell is required and the index is stored even when
            // the id turns out to be null.
            rowloadedREnum = dtg_ReExt.SelectedCells[0].RowIndex;

            if (dtg_ReExt.Rows[rowloadedREnum].Cells["reiteid"].Value != null)
            {
                lblRE_Num.Text = dtg_ReExt.Rows[rowloadedREnum].Cells["reitenum"].Value.ToString();
                lblRE_Lib.Text = dtg_ReExt.Rows[rowloadedREnum].Cells["reitename"].Value.ToString();
                txtRECptM1.Text = dtg_ReExt.Rows[rowloadedREnum].Cells["recptM1"].Value.ToString();
                txtRECptM2.Text = dtg_ReExt.Rows[rowloadedREnum].Cells["recptM2"].Value.ToString();
                txtREBudM1.Text = dtg_ReExt.Rows[rowloadedREnum].Cells["reBudM1"].Value.ToString();
                txtREBudM2.Text = dtg_ReExt.Rows[rowloadedREnum].Cells["reBudM2"].Value.ToString();

                // Tooltip for butRE_Help, built from the same items lookup and language-suffixed
                // column.
                toolTip1.SetToolTip(butRE_Help, this.FirstRepris_GetInfoBulle(Convert.ToInt64(dtg_ReExt.Rows[rowloadedREnum].Cells["reiteid"].Value.ToString()), "cartinfobud" + Globales.CurrentLanguage));

                txtRECptM1.Enabled = true;
                txtRECptM2.Enabled = true;
                txtREBudM1.Enabled = true;
                txtREBudM2.Enabled = true;
                txtRECptM2.Focus();
            }
        }

        /// <summary>
        /// Same commit steps as FirstRepris_RO_AddRow for dtg_ReExt: only the M2 account box is
        /// checked, and the totals are recomputed at the end.
        /// </summary>
        public void FirstRepris_RE_AddRow(bool newrow)
        {
            double vlocconvert;

            if (double.TryParse(txtRECptM2.Text, out vlocconvert) == false)
            {
                errorBudgets.SetError(txtRECptM2, "Le champ n'est pas valide !");
            }
            else
            {
                // Skips the write when FirstRepris_RE_NewRow has set the index to -1.
                if (rowloadedREnum >= 0)
                {
                    dtg_ReExt.Rows[rowloadedREnum].Cells["recptm1"].Value = txtRECptM1.Text;
                    dtg_ReExt.Rows[rowloadedREnum].Cells["recptm2"].Value = txtRECptM2.Text;
                    dtg_ReExt.Rows[rowloadedREnum].Cells["rebudm1"].Value = txtREBudM1.Text;
                    dtg_ReExt.Rows[rowloadedREnum].Cells["rebudm2"].Value = txtREBudM2.Text;

                    if (newrow) FirstRepris_RE_NewRow();
                }
            }
            // Recomputed even after an invalid entry.
            FirstRepris_Total();
        }

        /// <summary>
        /// Resets the dtg_ReExt editing state the same way FirstRepris_RO_NewRow does for
        /// dtg_ReOrd.
        /// </summary>
        public void FirstRepris_RE_NewRow()
        {
            CellModif = false;
            rowloadedREnum = -1;
            lblRE_Num.Text = "";
            lblRE_Lib.Text = "";

            if (dtg_ReExt.SelectedRows.Count > 0)
                dtg_ReExt.SelectedRows[0].Selected = false;

            txtRECptM1.Enabled = false;
            txtRECptM2.Enabled = false;
            txtREBudM1.Enabled = false;
            txtREBudM2.Enabled = false;
            dtg_ReExt.Focus();
        }

        /// <summary>
        /// Loads the selected dtg_DeOrd1 row into the DO1 controls and stores its index in
        /// rowloadedDO1num.
        /// </summary>
        private void FirstRepris_DO1_LoadRowCells()
        {
            rowloadedDO1num = dtg_DeOrd1.SelectedCells[0].RowIndex;

            if (dtg_DeOrd1.Rows[rowloadedDO1num].Cells["do1iteid"].Value != null)
            {
                lblDO1_Num.Text = dtg_DeOrd1.Rows[rowloadedDO1num].Cells["do1itenum"].Value.ToString();
                lblDO1_Lib.Text = dtg_DeOrd1.Rows[rowloadedDO1num].Cells["do1itename"].Value.ToString();
                txtDO1CptM1.Text = dtg_DeOrd1.Rows[rowloadedDO1num].Cells["do1cptM1"].Value.ToString();
                txtDO1CptM2.Text = dtg_DeOrd1.Rows[rowloadedDO1num].Cells["do1cptM2"].Value.ToString();
                txtDO1BudM1.Text = dtg_DeOrd1.Rows[rowloadedDO1num].Cells["do1budM1"].Value.ToString();
                txtDO1BudM2.Text = dtg_DeOrd1.Rows[rowloadedDO1num].Cells["do1budM2"].Value.ToString();

                // The tooltip for butDO1_Help needs a numeric value in do1iteid.
                toolTip1.SetToolTip(butDO1_Help, this.FirstRepris_GetInfoBulle(Convert.ToInt64(dtg_DeOrd1.Rows[rowloadedDO1num].Cells["do1iteid"].Value.ToString()), "cartinfobud" + Globales.CurrentLanguage));

                txtDO1CptM1.Enabled = true;
                txtDO1CptM2.Enabled = true;
                txtDO1BudM1.Enabled = true;
                txtDO1BudM2.Enabled = true;
                txtDO1CptM2.Focus();
            }
        }

        /// <summary>
        /// Commits the DO1 text boxes into dtg_DeOrd1 when txtDO1CptM2 parses, then recomputes all
        /// totals.
        /// </summary>
        public void FirstRepris_DO1_AddRow(bool newrow)
        {
            double vlocconvert;

            if (double.TryParse(txtDO1CptM2.Text, out vlocconvert) == false)
            {
                errorBudgets.SetError(txtDO1CptM2, "Le champ n'est pas valide !");
            }
            else
            {
                // -1 means no row is loaded, so nothing is written.
                if (rowloadedDO1num >= 0)
                {
                    dtg_DeOrd1.Rows[rowloadedDO1num].Cells["do1cptm1"].Value = txtDO1CptM1.Text;
                    dtg_DeOrd1.Rows[rowloadedDO1num].Cells["do1cptm2"].Value = txtDO1CptM2.Text;
                    dtg_DeOrd1.Rows[rowloadedDO1num].Cells["do1budm1"].Value = txtDO1BudM1.Text;
                    dtg_DeOrd1.Rows[rowloadedDO1num].Cells["do1budm2"].Value = txtDO1BudM2.Text;

                    if (newrow) FirstRepris_DO1_NewRow();
                }
            }
            FirstRepris_Total();
        }

        /// <summary>
        /// Resets the dtg_DeOrd1 editing state; CellModif is cleared here as in the other NewRow
        /// methods.
        /// </summary>
        public void FirstRepris_DO1_NewRow()
        {
            CellModif = false;
            rowloadedDO1num = -1;
            lblDO1_Num.Text = "";
            lblDO1_Lib.Text = "";

            if (dtg_DeOrd1.SelectedRows.Count > 0)
                dtg_DeOrd1.SelectedRows[0].Selected = false;

            txtDO1CptM1.Enabled = false;
            txtDO1CptM2.Enabled = false;
            txtDO1BudM1.Enabled = false;
            txtDO1BudM2.Enabled = false;
            dtg_DeOrd1.Focus();
        }

        /// <summary>
        /// Loads the selected dtg_DeOrd2 row into the DO2 controls and stores its index in
        /// rowloadedDO2num.
        /// </summary>
        private void FirstRepris_DO2_LoadRowCells()
        {
            rowloadedDO2num = dtg_DeOrd2.SelectedCells[0].RowIndex;

            if (dtg_DeOrd2.Rows[rowloadedDO2num].Cells["do2iteid"].Value != null)
            {
                lblDO2_Num.Text = dtg_DeOrd2.Rows[rowloadedDO2num].Cells["do2itenum"].Value.ToString();
                lblDO2_Lib.Text = dtg_DeOrd2.Rows[rowloadedDO2num].Cells["do2itename"].Value.ToString();
                txtDO2CptM1.Text = dtg_DeOrd2.Rows[rowloadedDO2num].Cells["do2cptM1"].Value.ToString();
                txtDO2CptM2.Text = dtg_DeOrd2.Rows[rowloadedDO2num].Cells["do2cptM2"].Value.ToString();
                txtDO2BudM1.Text = dtg_DeOrd2.Rows[rowloadedDO2num].Cells["do2budM1"].Value.ToString();
                txtDO2BudM2.Text = dtg_DeOrd2.Rows[rowloadedDO2num].Cells["do2budM2"].Value.ToString();

                // The tooltip for butDO2_Help comes from the same items lookup.
                toolTip1.SetToolTip(butDO2_Help, this.FirstRepris_GetInfoBulle(Convert.ToInt64(dtg_DeOrd2.Rows[rowloadedDO2num].Cells["do2iteid"].Value.ToString()), "cartinfobud" + Globales.CurrentLanguage));

                txtDO2CptM1.Enabled = true;
                txtDO2CptM2.Enabled = true;
                txtDO2BudM1.Enabled = true;
                txtDO2BudM2.Enabled = true;
                txtDO2CptM2.Focus();
            }
        }

        /// <summary>
        /// Commits the DO2 text boxes into dtg_DeOrd2 when txtDO2CptM2 parses, then recomputes all
        /// totals.
        /// </summary>
        public void FirstRepris_DO2_AddRow(bool newrow)
        {
            double vlocconvert;

            if (double.TryParse(txtDO2CptM2.Text, out vlocconvert) == false)
            {
                errorBudgets.SetError(txtDO2CptM2, "Le champ n'est pas valide !");
            }
            else
            {
                // -1 means no row is loaded, so nothing is written.
                if (rowloadedDO2num >= 0)
                {
                    dtg_DeOrd2.Rows[rowloadedDO2num].Cells["do2cptm1"].Value = txtDO2CptM1.Text;
                    dtg_DeOrd2.Rows[rowloadedDO2num].Cells["do2cptm2"].Value = txtDO2CptM2.Text;
                    dtg_DeOrd2.Rows[rowloadedDO2num].Cells["do2budm1"].Value = txtDO2BudM1.Text;
                    dtg_DeOrd2.Rows[rowloadedDO2num].Cells["do2budm2"].Value = txtDO2BudM2.Text;

                    if (newrow) FirstRepris_DO2_NewRow();
                }
            }
            FirstRepris_Total();
        }

        /// <summary>
        /// Resets the dtg_DeOrd2 editing state and returns focus to that grid.
        /// </summary>
        public void FirstRepris_DO2_NewRow()
        {
            CellModif = false;
            rowloadedDO2num = -1;
            lblDO2_Num.Text = "";
            lblDO2_Lib.Text = "";

            if (dtg_DeOrd2.SelectedRows.Count > 0)
                dtg_DeOrd2.SelectedRows[0].Selected = false;

            txtDO2CptM1.Enabled = false;
            txtDO2CptM2.Enabled = false;
            txtDO2BudM1.Enabled = false;
            txtDO2BudM2.Enabled = false;
            dtg_DeOrd2.Focus();
        }

        /// <summary>
        /// Loads the selected dtg_DeExt row into the DE controls and stores its index in
        /// rowloadedDEnum.
        /// </summary>
        private void FirstRepris_DE_LoadRowCells()
        {
            rowloadedDEnum = dtg_DeExt.SelectedCells[0].RowIndex;

            if (dtg_DeExt.Rows[rowloadedDEnum].Cells["deiteid"].Value != null)
            {
                lblDE_Num.Text = dtg_DeExt.Rows[rowloadedDEnum].Cells["deitenum"].Value.ToString();
                lblDE_Lib.Text = dtg_DeExt.Rows[rowloadedDEnum].Cells["deitename"].Value.ToString();
                txtDECptM1.Text = dtg_DeExt.Rows[rowloadedDEnum].Cells["decptM1"].Value.ToString();
                txtDECptM2.Text = dtg_DeExt.Rows[rowloadedDEnum].Cells["decptM2"].Value.ToString();
                txtDEBudM1.Text = dtg_DeExt.Rows[rowloadedDEnum].Cells["debudM1"].Value.ToString();
                txtDEBudM2.Text = dtg_DeExt.Rows[rowloadedDEnum].Cells["debudM2"].Value.ToString();

                // The tooltip for butDE_Help needs a numeric value in deiteid.
                toolTip1.SetToolTip(butDE_Help, this.FirstRepris_GetInfoBulle(Convert.ToInt64(dtg_DeExt.Rows[rowloadedDEnum].Cells["deiteid"].Value.ToString()), "cartinfobud" + Globales.CurrentLanguage));

                txtDECptM1.Enabled = true;
                txtDECptM2.Enabled = true;
                txtDEBudM1.Enabled = true;
                txtDEBudM2.Enabled = true;
                txtDECptM2.Focus();
            }
        }

        /// <summary>
        /// Commits the DE text boxes into dtg_DeExt when txtDECptM2 parses, then recomputes all
        /// totals.
        /// </summary>
        public void FirstRepris_DE_AddRow(bool newrow)
        {
            double vlocconvert;

            if (double.TryParse(txtDECptM2.Text, out vlocconvert) == false)
            {
                errorBudgets.SetError(txtDECptM2, "Le champ n'est pas valide !");
            }
            else
            {
                // -1 means no row is loaded, so nothing is written.
                if (rowloadedDEnum >= 0)
                {
                    dtg_DeExt.Rows[rowloadedDEnum].Cells["decptm1"].Value = txtDECptM1.Text;
                    dtg_DeExt.Rows[rowloadedDEnum].Cells["decptm2"].Value = txtDECptM2.Text;
                    dtg_DeExt.Rows[rowloadedDEnum].Cells["debudm1"].Value = txtDEBudM1.Text;
                    dtg_DeExt.Rows[rowloadedDEnum].Cells["debudm2"].Value = txtDEBudM2.Text;

                    if (newrow) FirstRepris_DE_NewRow();
                }
            }
            FirstRepris_Total();
        }

        /// <summary>
        /// Resets the dtg_DeExt editing state and returns focus to that grid.
        /// </summary>
        public void FirstRepris_DE_NewRow()
        {
            CellModif = false;
            rowloadedDEnum = -1;
            lblDE_Num.Text = "";
            lblDE_Lib.Text = "";

            if (dtg_DeExt.SelectedRows.Count > 0)
                dtg_DeExt.SelectedRows[0].Selected = false;

            txtDECptM1.Enabled = false;
            txtDECptM2.Enabled = false;
            txtDEBudM1.Enabled = false;
            txtDEBudM2.Enabled = false;
            dtg_DeExt.Focus();
        }

        /// <summary>
        /// The save button only delegates to FirstRepris_Save.
        /// </summary>
        private void tsbReprises_Save_Click(object sender, EventArgs e)
        {
            FirstRepris_Save();
        }

        /// <summary>
        /// Two paths are chosen by SignProvRegion. When it equals 2, there is no prompt, and the
        /// whole application exits unless Param.ValideExit is true. For any other value, the user
        /// is asked about transfer only when BudSaved is set.
        /// </summary>
        private void frmFirstRepris_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (Globales.dbFAEG.Signaletique.SignProvRegion == 2)
            {
                if (Param.ValideExit == false)
                {
                    // This ends the whole application, not just this form.
                    Application.Exit();
                }
            }
            else
            {
                if (BudSaved)
                {
                    // The prompt text comes from Get_Translation with a key and a French fallback,
                    // and No (Button2) is the default button, so pressing Enter declines.
                    if (MessageBox.Show(Globales.Get_Translation(RM, "msgLab015", "Les données actuelles doivent être transférées.")
                                      + "\n"
                                      + Globales.Get_Translation(RM, "msgLab016", "Voulez-vous transférer les données ?"),
                                 this.Text, MessageBoxButtons.YesNo,
                                 MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        // BudSaved is cleared only after the transfer; answering No leaves it set.
                        FirstRepris_ToEntries();
                        BudSaved = false;
                    }
                }
            }
        }

        /// <summary>
        /// Offers to save pending changes when BudModif is set, then always calls
        /// FirstRepris_ToEntries.
        /// </summary>
        private void tsbReprises_Work_Click(object sender, EventArgs e)
        {
            if (BudModif)
            {
                // Answering No skips FirstRepris_Save, but the transfer below still runs.
                if (MessageBox.Show(Globales.Get_Translation(RM, "msgLab009", "Les données actuelles doivent être sauvegardées.")
                                  + "\n"
                                  + Globales.Get_Translation(RM, "msgLab004", "Voulez-vous sauvegarder les données ?"), this.Text, MessageBoxButtons.YesNo,
                              MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    FirstRepris_Save();
                }
            }
            // Runs whatever the answer was, and then BudSaved is cleared.
            FirstRepris_ToEntries();
            BudSaved = false;
        }
    }
}
