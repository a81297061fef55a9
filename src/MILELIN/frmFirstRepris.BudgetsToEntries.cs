/*
 * Moves the opening-balance data held in the form's five grids and total labels into the budget
 * tables and accounting entries, for the periods held in Param.BudM1, Param.BudM2, Param.CptM1 and
 * Param.CptM2. It runs only when both budget balance labels read zero, and may first ask the user
 * to confirm. It first deletes the budget rows and entries for those periods, so a rerun replaces
 * data instead of adding to it. It then writes budget headers with their detail lines, marks the
 * matching exercises as opened, and builds up to four entry documents linked to the customers
 * ZZDEREPG and ZZFOREPG. Every statement goes through Globales.dbFAEG.Save_DataSet, one call per
 * statement. Each header's new id is read back with Get_LastID right after it is inserted, so its
 * detail rows can point to it.
 */
using System;
using System.Data.OleDb;
using System.Resources;
using System.Windows.Forms;
using VariablesGlobales;


namespace MILELIN
{
    public partial class frmFirstRepris : Form
    {
        /// <summary>
        /// Each write is a separate Save_DataSet call, so an exception partway through leaves the
        /// steps already done in the database. The grids are read in a fixed order for every block
        /// (dtg_ReOrd, dtg_ReExt, dtg_DeOrd1, dtg_DeOrd2, dtg_DeExt), and each block uses the
        /// column set that matches its period.
        /// </summary>
        private void FirstRepris_ToEntries()
        {
            // Starts as true so that, when no confirmation is asked, the transfer goes ahead
            // without any prompt.
            bool bl_Val = true;
            // Both balances must parse to exactly 0; a value of 0.01 in either label sends control
            // to the warning at the end and writes nothing. Label text that does not parse as a
            // number throws here, before any database work starts.
            if (Convert.ToDouble(lblSoldeBudM1.Text) == 0 && Convert.ToDouble(lblSoldeBudM2.Text) == 0)
            {
                // The confirmation is asked only when SignProvRegion equals 2; for any other value
                // bl_Val stays true and the transfer runs straight away.
                if (Globales.dbFAEG.Signaletique.SignProvRegion == 2)
                {
                    // Each message pairs a resource key with French default text. The default
                    // button is Button2 (No), so pressing Enter cancels the transfer.
                    if (MessageBox.Show(Globales.Get_Translation(RM, "msgLab005", "Attention, si vous transférez les données des reprises dans les comptes et budgets, il ne sera plus possible de modifier par la suite.") + "\n" +
                        Globales.Get_Translation(RM, "msgLab006", "Voulez-vous transférer les données ?"), Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        bl_Val = true;
                    }
                    else
                    {
                        // Declining leaves the method with nothing deleted or written.
                        bl_Val = false;
                    }
                }

                if (bl_Val == true)
                {
                    // lgr_BudLastID holds the id of the last inserted header. It is reused for the
                    // two budget headers and then for each entries header, so each block must use
                    // it before the next header insert replaces it.
                    string sqlQuery = "";
                    long lgr_BudLastID = 0;
                    int y = 0;
                    long lgr_CustID = 0;
                    string str_DocNum = "";

                    // These deletes clear existing rows for the periods about to be written, so
                    // running the transfer again does not duplicate them. Details are cleared by
                    // their own period column, not through a header id.
                    sqlQuery = "delete * from budgets_items where budgperiode = '" + Param.CptM2 + "'";
                    Globales.dbFAEG.Save_DataSet(sqlQuery);

                    sqlQuery = "delete * from budgets_items where budgperiode = '" + Param.BudM2 + "'";
                    Globales.dbFAEG.Save_DataSet(sqlQuery);

                    sqlQuery = "delete * from budgets_items_details where budgdetperiode = '" + Param.BudM2 + "'";
                    Globales.dbFAEG.Save_DataSet(sqlQuery);

                    sqlQuery = "delete * from budgets_items where budgperiode = '" + Param.BudM1 + "'";
                    Globales.dbFAEG.Save_DataSet(sqlQuery);

                    sqlQuery = "delete * from budgets_items_details where budgdetperiode = '" + Param.BudM1 + "'";
                    Globales.dbFAEG.Save_DataSet(sqlQuery);

                    // Header for period CptM2 with zero totals, budreprise 1 and no detail lines;
                    // its id is never read back.
                    sqlQuery = "insert into budgets_items (budgdatecrea,budgstatut,budgstatutdef,budgperiode,budgtotrec,budgtotdep,budgjust01,budgjust02,budgjust03,budgjust04,budgsubspen,budgsubsant,budgreliq,budgart20,budgart52,budreprise) " +
                        "values('" + DateTime.Now + "',3,true,'" + Param.CptM2 + "',0,0,'','','','',0,0,0,0,0,1)";
                    Globales.dbFAEG.Save_DataSet(sqlQuery);

                    // Header for period BudM2 with totals from the BudM2 labels and budreprise 0;
                    // both use status 3 with budgstatutdef true.
                    sqlQuery = "insert into budgets_items (budgdatecrea,budgstatut,budgstatutdef,budgperiode,budgtotrec,budgtotdep,budgjust01,budgjust02,budgjust03,budgjust04,budgsubspen,budgsubsant,budgreliq,budgart20,budgart52,budreprise) " +
                        "values('" + DateTime.Now + "',3,true,'" + Param.BudM2 + "'," + Convert.ToDouble(lblTotRecettesBudM2.Text) + "," + Convert.ToDouble(lblTotDepensesBudM2.Text) + ",'','','','',0,0,0,0,0,0)";
                    Globales.dbFAEG.Save_DataSet(sqlQuery);

                    // Must run right after the insert above: any other insert into budgets_items
                    // before this call would make the details below attach to the wrong header.
                    lgr_BudLastID = Globales.dbFAEG.Get_LastID("budgets_items", "budgid");

                    // Every grid row is written, including rows whose amounts are all zero; no
                    // filter applies here, unlike the entry loops further down.
                    for (y = 0; y < dtg_ReOrd.Rows.Count; y++)
                    {
                        // Mapping for the BudM2 budget: budact takes the grid's budm2, cptact its
                        // cptm1, cptm1 its cptm2, and budm1, budm2 and cptm2 are 0. Example:
                        // robudm2 500, rocptm1 450, rocptm2 300 gives budact 500, cptact 450,
                        // budm1 0, cptm1 300, budm2 0, cptm2 0.
                        sqlQuery = "insert into budgets_items_details(budgdetbudid,budgdetiteid,budgdetperiode,budgdetbudact,budgdetcptact,budgdetbudm1,budgdetcptm1,budgdetbudm2,budgdetcptm2) values(" +
                        lgr_BudLastID + "," + dtg_ReOrd.Rows[y].Cells["roiteid"].Value + "," + Param.BudM2 + "," +
                        Convert.ToDouble(dtg_ReOrd.Rows[y].Cells["robudm2"].Value) + "," + Convert.ToDouble(dtg_ReOrd.Rows[y].Cells["rocptm1"].Value) + ",0," +
                        Convert.ToDouble(dtg_ReOrd.Rows[y].Cells["rocptm2"].Value) + ",0,0)";
                        Globales.dbFAEG.Save_DataSet(sqlQuery);
                    }

                    // The remaining four loops repeat the same BudM2 mapping with each grid's own
                    // column prefix (re, do1, do2, de).
                    for (y = 0; y < dtg_ReExt.Rows.Count; y++)
                    {
                        sqlQuery = "insert into budgets_items_details(budgdetbudid,budgdetiteid,budgdetperiode,budgdetbudact,budgdetcptact,budgdetbudm1,budgdetcptm1,budgdetbudm2,budgdetcptm2) values(" +
                        lgr_BudLastID + "," + dtg_ReExt.Rows[y].Cells["reiteid"].Value + "," + Param.BudM2 + "," +
                        Convert.ToDouble(dtg_ReExt.Rows[y].Cells["rebudm2"].Value) + "," + Convert.ToDouble(dtg_ReExt.Rows[y].Cells["recptm1"].Value) + ",0," +
                        Convert.ToDouble(dtg_ReExt.Rows[y].Cells["recptm2"].Value) + ",0,0)";
                        Globales.dbFAEG.Save_DataSet(sqlQuery);
                    }

                    for (y = 0; y < dtg_DeOrd1.Rows.Count; y++)
                    {
                        sqlQuery = "insert into budgets_items_details(budgdetbudid,budgdetiteid,budgdetperiode,budgdetbudact,budgdetcptact,budgdetbudm1,budgdetcptm1,budgdetbudm2,budgdetcptm2) values(" +
                        lgr_BudLastID + "," + dtg_DeOrd1.Rows[y].Cells["do1iteid"].Value + "," + Param.BudM2 + "," +
                        Convert.ToDouble(dtg_DeOrd1.Rows[y].Cells["do1budm2"].Value) + "," + Convert.ToDouble(dtg_DeOrd1.Rows[y].Cells["do1cptm1"].Value) + ",0," +
                        Convert.ToDouble(dtg_DeOrd1.Rows[y].Cells["do1cptm2"].Value) + ",0,0)";
                        Globales.dbFAEG.Save_DataSet(sqlQuery);
                    }

                    for (y = 0; y < dtg_DeOrd2.Rows.Count; y++)
                    {
                        sqlQuery = "insert into budgets_items_details(budgdetbudid,budgdetiteid,budgdetperiode,budgdetbudact,budgdetcptact,budgdetbudm1,budgdetcptm1,budgdetbudm2,budgdetcptm2) values(" +
                        lgr_BudLastID + "," + dtg_DeOrd2.Rows[y].Cells["do2iteid"].Value + "," + Param.BudM2 + "," +
                        Convert.ToDouble(dtg_DeOrd2.Rows[y].Cells["do2budm2"].Value) + "," + Convert.ToDouble(dtg_DeOrd2.Rows[y].Cells["do2cptm1"].Value) + ",0," +
                        Convert.ToDouble(dtg_DeOrd2.Rows[y].Cells["do2cptm2"].Value) + ",0,0)";
                        Globales.dbFAEG.Save_DataSet(sqlQuery);
                    }

                    for (y = 0; y < dtg_DeExt.Rows.Count; y++)
                    {
                        sqlQuery = "insert into budgets_items_details(budgdetbudid,budgdetiteid,budgdetperiode,budgdetbudact,budgdetcptact,budgdetbudm1,budgdetcptm1,budgdetbudm2,budgdetcptm2) values(" +
                        lgr_BudLastID + "," + dtg_DeExt.Rows[y].Cells["deiteid"].Value + "," + Param.BudM2 + "," +
                        Convert.ToDouble(dtg_DeExt.Rows[y].Cells["debudm2"].Value) + "," + Convert.ToDouble(dtg_DeExt.Rows[y].Cells["decptm1"].Value) + ",0," +
                        Convert.ToDouble(dtg_DeExt.Rows[y].Cells["decptm2"].Value) + ",0,0)";
                        Globales.dbFAEG.Save_DataSet(sqlQuery);
                    }

                    // Sets exeropenedbud to 1 on every exercise whose start date, formatted as a
                    // four-digit year, equals BudM2.
                    sqlQuery = "update exercices set exeropenedbud = 1 where format(exerstart,'yyyy') = '" + Param.BudM2 + "'";
                    Globales.dbFAEG.Save_DataSet(sqlQuery);

                    // Same kind of header for period BudM1, with totals from the BudM1 labels.
                    sqlQuery = "insert into budgets_items (budgdatecrea,budgstatut,budgstatutdef,budgperiode,budgtotrec,budgtotdep,budgjust01,budgjust02,budgjust03,budgjust04,budgsubspen,budgsubsant,budgreliq,budgart20,budgart52,budreprise) " +
                        "values('" + DateTime.Now + "',3,true,'" + Param.BudM1 + "'," + Convert.ToDouble(lblTotRecettesBudM1.Text) + "," + Convert.ToDouble(lblTotDepensesBudM1.Text) + ",'','','','',0,0,0,0,0,0)";
                    Globales.dbFAEG.Save_DataSet(sqlQuery);

                    // Reads the BudM1 header id, replacing the BudM2 id used above.
                    lgr_BudLastID = Globales.dbFAEG.Get_LastID("budgets_items", "budgid");

                    // The BudM1 details reuse the same grid rows, shifted one period: budact takes
                    // budm1, cptact is 0, budm1 takes budm2, cptm1 takes cptm1, budm2 is 0 and
                    // cptm2 takes cptm2.
                    for (y = 0; y < dtg_ReOrd.Rows.Count; y++)
                    {
                        // Example: robudm1 600, robudm2 500, rocptm1 450, rocptm2 300 gives budact
                        // 600, cptact 0, budm1 500, cptm1 450, budm2 0, cptm2 300.
                        sqlQuery = "insert into budgets_items_details(budgdetbudid,budgdetiteid,budgdetperiode,budgdetbudact,budgdetcptact,budgdetbudm1,budgdetcptm1,budgdetbudm2,budgdetcptm2) values(" +
                        lgr_BudLastID + "," + dtg_ReOrd.Rows[y].Cells["roiteid"].Value + "," + Param.BudM1 + "," +
                        Convert.ToDouble(dtg_ReOrd.Rows[y].Cells["robudm1"].Value) + ",0," + Convert.ToDouble(dtg_ReOrd.Rows[y].Cells["robudm2"].Value) + "," + Convert.ToDouble(dtg_ReOrd.Rows[y].Cells["rocptm1"].Value) + ",0," +
                        Convert.ToDouble(dtg_ReOrd.Rows[y].Cells["rocptm2"].Value) + ")";
                        Globales.dbFAEG.Save_DataSet(sqlQuery);
                    }

                    for (y = 0; y < dtg_ReExt.Rows.Count; y++)
                    {
                        sqlQuery = "insert into budgets_items_details(budgdetbudid,budgdetiteid,budgdetperiode,budgdetbudact,budgdetcptact,budgdetbudm1,budgdetcptm1,budgdetbudm2,budgdetcptm2) values(" +
                        lgr_BudLastID + "," + dtg_ReExt.Rows[y].Cells["reiteid"].Value + "," + Param.BudM1 + "," +
                        Convert.ToDouble(dtg_ReExt.Rows[y].Cells["rebudm1"].Value) + ",0," + Convert.ToDouble(dtg_ReExt.Rows[y].Cells["rebudm2"].Value) + "," + Convert.ToDouble(dtg_ReExt.Rows[y].Cells["recptm1"].Value) + ",0," +
                        Convert.ToDouble(dtg_ReExt.Rows[y].Cells["recptm2"].Value) + ")";
                        Globales.dbFAEG.Save_DataSet(sqlQuery);
                    }

                    for (y = 0; y < dtg_DeOrd1.Rows.Count; y++)
                    {
                        sqlQuery = "insert into budgets_items_details(budgdetbudid,budgdetiteid,budgdetperiode,budgdetbudact,budgdetcptact,budgdetbudm1,budgdetcptm1,budgdetbudm2,budgdetcptm2) values(" +
                        lgr_BudLastID + "," + dtg_DeOrd1.Rows[y].Cells["do1iteid"].Value + "," + Param.BudM1 + "," +
                        Convert.ToDouble(dtg_DeOrd1.Rows[y].Cells["do1budm1"].Value) + ",0," + Convert.ToDouble(dtg_DeOrd1.Rows[y].Cells["do1budm2"].Value) + "," + Convert.ToDouble(dtg_DeOrd1.Rows[y].Cells["do1cptm1"].Value) + ",0," +
                        Convert.ToDouble(dtg_DeOrd1.Rows[y].Cells["do1cptm2"].Value) + ")";
                        Globales.dbFAEG.Save_DataSet(sqlQuery);
                    }

                    for (y = 0; y < dtg_DeOrd2.Rows.Count; y++)
                    {
                        sqlQuery = "insert into budgets_items_details(budgdetbudid,budgdetiteid,budgdetperiode,budgdetbudact,budgdetcptact,budgdetbudm1,budgdetcptm1,budgdetbudm2,budgdetcptm2) values(" +
                        lgr_BudLastID + "," + dtg_DeOrd2.Rows[y].Cells["do2iteid"].Value + "," + Param.BudM1 + "," +
                        Convert.ToDouble(dtg_DeOrd2.Rows[y].Cells["do2budm1"].Value) + ",0," + Convert.ToDouble(dtg_DeOrd2.Rows[y].Cells["do2budm2"].Value) + "," + Convert.ToDouble(dtg_DeOrd2.Rows[y].Cells["do2cptm1"].Value) + ",0," +
                        Convert.ToDouble(dtg_DeOrd2.Rows[y].Cells["do2cptm2"].Value) + ")";
                        Globales.dbFAEG.Save_DataSet(sqlQuery);
                    }

                    for (y = 0; y < dtg_DeExt.Rows.Count; y++)
                    {
                        sqlQuery = "insert into budgets_items_details(budgdetbudid,budgdetiteid,budgdetperiode,budgdetbudact,budgdetcptact,budgdetbudm1,budgdetcptm1,budgdetbudm2,budgdetcptm2) values(" +
                        lgr_BudLastID + "," + dtg_DeExt.Rows[y].Cells["deiteid"].Value + "," + Param.BudM1 + "," +
                        Convert.ToDouble(dtg_DeExt.Rows[y].Cells["debudm1"].Value) + ",0," + Convert.ToDouble(dtg_DeExt.Rows[y].Cells["debudm2"].Value) + "," + Convert.ToDouble(dtg_DeExt.Rows[y].Cells["decptm1"].Value) + ",0," +
                        Convert.ToDouble(dtg_DeExt.Rows[y].Cells["decptm2"].Value) + ")";
                        Globales.dbFAEG.Save_DataSet(sqlQuery);
                    }

                    // Marks the exercise whose start year equals BudM1 as opened, as was done for
                    // BudM2.
                    sqlQuery = "update exercices set exeropenedbud = 1 where format(exerstart,'yyyy') = '" + Param.BudM1 + "'";
                    Globales.dbFAEG.Save_DataSet(sqlQuery);

                    // Detail lines are deleted before their headers because the subquery finds
                    // them through entries_items; with the headers removed first, the subquery
                    // would match nothing and the lines would stay.
                    sqlQuery = "delete * from entries_items_details where entrdetdocid in (select entrid from entries_items where entrperiod = '" + Param.CptM2 + "')";
                    Globales.dbFAEG.Save_DataSet(sqlQuery);

                    sqlQuery = "delete * from entries_items where entrperiod = '" + Param.CptM2 + "'";
                    Globales.dbFAEG.Save_DataSet(sqlQuery);

                    // Same two-step clearing for period CptM1.
                    sqlQuery = "delete * from entries_items_details where entrdetdocid in (select entrid from entries_items where entrperiod = '" + Param.CptM1 + "')";
                    Globales.dbFAEG.Save_DataSet(sqlQuery);

                    sqlQuery = "delete * from entries_items where entrperiod = '" + Param.CptM1 + "'";
                    Globales.dbFAEG.Save_DataSet(sqlQuery);

                    // Fiche tiers ZZDEREPG
                    lgr_CustID = Globales.dbFAEG.Get_DatasetScalarToLong("select custid from customers where custcode = 'ZZDEREPG'");
                    // Document numbers are the period followed by a fixed suffix; a period of 2022
                    // gives "2022/000001". The suffixes 000001 to 000004 run across both periods
                    // in the order the documents are built.
                    str_DocNum = Param.CptM2 + "/000001";
                    // When the customer lookup yields 0, this document and its lines are skipped;
                    // the following documents are still built.
                    if (lgr_CustID != 0)
                    {
                        // Receipts document (entrtype 1) dated and due on 31/12 of CptM2, with the
                        // date written as day/month/year text. entrttcaff holds the receipts total
                        // as shown and entrttc its negation: a total of 1200 gives 1200 and -1200.
                        sqlQuery = "insert into entries_items (entrdatecrea, entrdatemodif, entrtype, entrdocnum, entrsupid, entrperiod, entrdate, entrduedate, entrttcaff, entrttc, entrvcstype, entrvcstxt, entrcomment,entreprise) values('" +
                            System.DateTime.Now + "','" + DateTime.Now + "',1,'" + str_DocNum + "'," + lgr_CustID + "," + Param.CptM2 + ",'31/12/" + Param.CptM2 + "','31/12/" + Param.CptM2 + "'," +
                            Convert.ToDouble(lblTotRecettesCptM2.Text) + "," + (Convert.ToDouble(lblTotRecettesCptM2.Text) * -1) + ",0,'','Reprise " + Param.CptM2 + "',0)";
                        Globales.dbFAEG.Save_DataSet(sqlQuery);

                        // The new entry id goes into lgr_BudLastID so that the lines below attach
                        // to this document.
                        lgr_BudLastID = Globales.dbFAEG.Get_LastID("entries_items", "entrid");

                        // REPORTS ORDINAIRES
                        for (y = 0; y < dtg_ReOrd.Rows.Count; y++)
                        {
                            // A row is skipped when it has no item id or its CptM2 amount is 0. A
                            // null amount cell converts to 0 and is skipped as well.
                            if (dtg_ReOrd.Rows[y].Cells["roiteid"].Value != null && Convert.ToDouble(dtg_ReOrd.Rows[y].Cells["rocptm2"].Value) != 0)
                            {
                                // The line number is the row's grid position plus 1, so skipped
                                // rows leave gaps. Numbering restarts at 1 for dtg_ReExt, so lines
                                // of the same document can share a number. Receipt lines store the
                                // amount unchanged in both entrdetbaseaff and entrdetbase.
                                sqlQuery = "insert into entries_items_details (entrdetdatecrea,entrdetdatemodif,entrdettype,entrdetdocnum,entrdetdocid,entrdetiteid,entrdetdoclin,entrdetdoccol,entrdetvat,entrdetbaseaff,entrdetbase,entrdetvatid,entrdetvatrat,entrdetvatcode,entrdetcomment) values('" +
                                System.DateTime.Now + "','" + DateTime.Now + "',1,'" + str_DocNum + "'," + lgr_BudLastID + "," + dtg_ReOrd.Rows[y].Cells["roiteid"].Value + "," + (y + 1) + ",0,0," +
                                Convert.ToDouble(dtg_ReOrd.Rows[y].Cells["rocptm2"].Value) + "," + Convert.ToDouble(dtg_ReOrd.Rows[y].Cells["rocptm2"].Value) + ",0,0,'','Reprise " + Param.CptM2 + "')";
                                Globales.dbFAEG.Save_DataSet(sqlQuery);
                            }
                        }

                        // Extraordinary receipts rows go into the same document as the ordinary
                        // ones.
                        for (y = 0; y < dtg_ReExt.Rows.Count; y++)
                        {
                            if (dtg_ReExt.Rows[y].Cells["reiteid"].Value != null && Convert.ToDouble(dtg_ReExt.Rows[y].Cells["recptm2"].Value) != 0)
                            {
                                sqlQuery = "insert into entries_items_details (entrdetdatecrea,entrdetdatemodif,entrdettype,entrdetdocnum,entrdetdocid,entrdetiteid,entrdetdoclin,entrdetdoccol,entrdetvat,entrdetbaseaff,entrdetbase,entrdetvatid,entrdetvatrat,entrdetvatcode,entrdetcomment) values('" +
                                System.DateTime.Now + "','" + DateTime.Now + "',1,'" + str_DocNum + "'," + lgr_BudLastID + "," + dtg_ReExt.Rows[y].Cells["reiteid"].Value + "," + (y + 1) + ",0,0," +
                                Convert.ToDouble(dtg_ReExt.Rows[y].Cells["recptm2"].Value) + "," + Convert.ToDouble(dtg_ReExt.Rows[y].Cells["recptm2"].Value) + ",0,0,'','Reprise " + Param.CptM2 + "')";
                                Globales.dbFAEG.Save_DataSet(sqlQuery);
                            }
                        }
                    }

                    // Fiche tiers ZZFOREPG
                    lgr_CustID = Globales.dbFAEG.Get_DatasetScalarToLong("select custid from customers where custcode = 'ZZFOREPG'");
                    str_DocNum = Param.CptM2 + "/000002";
                    // Expenses document for ZZFOREPG (entrtype 2), built only when that lookup
                    // yields a non-zero id.
                    if (lgr_CustID != 0)
                    {
                        // Unlike the receipts header, both entrttcaff and entrttc hold the
                        // expenses total with its sign unchanged.
                        sqlQuery = "insert into entries_items (entrdatecrea, entrdatemodif, entrtype, entrdocnum, entrsupid, entrperiod, entrdate, entrduedate, entrttcaff, entrttc, entrvcstype, entrvcstxt, entrcomment,entreprise) values('" +
                            System.DateTime.Now + "','" + DateTime.Now + "',2,'" + str_DocNum + "'," + lgr_CustID + "," + Param.CptM2 + ",'31/12/" + Param.CptM2 + "','31/12/" + Param.CptM2 + "'," +
                            Convert.ToDouble(lblTotDepensesCptM2.Text) + "," + Convert.ToDouble(lblTotDepensesCptM2.Text) + ",0,'','Reprise " + Param.CptM2 + "',0)";
                        Globales.dbFAEG.Save_DataSet(sqlQuery);

                        // Replaces the stored id so the expense lines attach to document 000002.
                        lgr_BudLastID = Globales.dbFAEG.Get_LastID("entries_items", "entrid");

                        // DEPENSES ORDINAIRES
                        for (y = 0; y < dtg_DeOrd1.Rows.Count; y++)
                        {
                            // Same filter as the receipts: rows without an item id or with a zero
                            // do1cptm2 amount are skipped.
                            if (dtg_DeOrd1.Rows[y].Cells["do1iteid"].Value != null && Convert.ToDouble(dtg_DeOrd1.Rows[y].Cells["do1cptm2"].Value) != 0)
                            {
                                // Expense lines keep the amount as shown in entrdetbaseaff and
                                // negate it in entrdetbase: 350 gives 350 and -350.
                                sqlQuery = "insert into entries_items_details (entrdetdatecrea,entrdetdatemodif,entrdettype,entrdetdocnum,entrdetdocid,entrdetiteid,entrdetdoclin,entrdetdoccol,entrdetvat,entrdetbaseaff,entrdetbase,entrdetvatid,entrdetvatrat,entrdetvatcode,entrdetcomment) values('" +
                                System.DateTime.Now + "','" + DateTime.Now + "',2,'" + str_DocNum + "'," + lgr_BudLastID + "," + dtg_DeOrd1.Rows[y].Cells["do1iteid"].Value + "," + (y + 1) + ",0,0," +
                                Convert.ToDouble(dtg_DeOrd1.Rows[y].Cells["do1cptm2"].Value) + "," + (Convert.ToDouble(dtg_DeOrd1.Rows[y].Cells["do1cptm2"].Value) * -1) + ",0,0,'','Reprise " + Param.CptM2 + "')";
                                Globales.dbFAEG.Save_DataSet(sqlQuery);
                            }
                        }

                        // DEPENSES ORDINAIRES
                        for (y = 0; y < dtg_DeOrd2.Rows.Count; y++)
                        {
                            // dtg_DeOrd2 rows join the same document, with line numbers restarting
                            // from 1.
                            if (dtg_DeOrd2.Rows[y].Cells["do2iteid"].Value != null && Convert.ToDouble(dtg_DeOrd2.Rows[y].Cells["do2cptm2"].Value) != 0)
                            {
                                sqlQuery = "insert into entries_items_details (entrdetdatecrea,entrdetdatemodif,entrdettype,entrdetdocnum,entrdetdocid,entrdetiteid,entrdetdoclin,entrdetdoccol,entrdetvat,entrdetbaseaff,entrdetbase,entrdetvatid,entrdetvatrat,entrdetvatcode,entrdetcomment) values('" +
                                System.DateTime.Now + "','" + DateTime.Now + "',2,'" + str_DocNum + "'," + lgr_BudLastID + "," + dtg_DeOrd2.Rows[y].Cells["do2iteid"].Value + "," + (y + 1) + ",0,0," +
                                Convert.ToDouble(dtg_DeOrd2.Rows[y].Cells["do2cptm2"].Value) + "," + (Convert.ToDouble(dtg_DeOrd2.Rows[y].Cells["do2cptm2"].Value) * -1) + ",0,0,'','Reprise " + Param.CptM2 + "')";
                                Globales.dbFAEG.Save_DataSet(sqlQuery);
                            }
                        }

                        // dtg_DeExt rows join the same document too, with the same filter and sign
                        // rule.
                        for (y = 0; y < dtg_DeExt.Rows.Count; y++)
                        {
                            if (dtg_DeExt.Rows[y].Cells["deiteid"].Value != null && Convert.ToDouble(dtg_DeExt.Rows[y].Cells["decptm2"].Value) != 0)
                            {
                                sqlQuery = "insert into entries_items_details (entrdetdatecrea,entrdetdatemodif,entrdettype,entrdetdocnum,entrdetdocid,entrdetiteid,entrdetdoclin,entrdetdoccol,entrdetvat,entrdetbaseaff,entrdetbase,entrdetvatid,entrdetvatrat,entrdetvatcode,entrdetcomment) values('" +
                                System.DateTime.Now + "','" + DateTime.Now + "',2,'" + str_DocNum + "'," + lgr_BudLastID + "," + dtg_DeExt.Rows[y].Cells["deiteid"].Value + "," + (y + 1) + ",0,0," +
                                Convert.ToDouble(dtg_DeExt.Rows[y].Cells["decptm2"].Value) + "," + (Convert.ToDouble(dtg_DeExt.Rows[y].Cells["decptm2"].Value) * -1) + ",0,0,'','Reprise " + Param.CptM2 + "')";
                                Globales.dbFAEG.Save_DataSet(sqlQuery);
                            }
                        }
                    }

                    // Fiche tiers ZZDEREPG
                    lgr_CustID = Globales.dbFAEG.Get_DatasetScalarToLong("select custid from customers where custcode = 'ZZDEREPG'");
                    // The last two documents repeat the CptM2 pair for period CptM1, reading each
                    // grid's cptm1 columns and the CptM1 total labels.
                    str_DocNum = Param.CptM1 + "/000003";
                    if (lgr_CustID != 0)
                    {
                        // Receipts header for CptM1: dated 31/12 of CptM1, with entrttc the
                        // negated receipts total.
                        sqlQuery = "insert into entries_items (entrdatecrea, entrdatemodif, entrtype, entrdocnum, entrsupid, entrperiod, entrdate, entrduedate, entrttcaff, entrttc, entrvcstype, entrvcstxt, entrcomment,entreprise) values('" +
                            System.DateTime.Now + "','" + DateTime.Now + "',1,'" + str_DocNum + "'," + lgr_CustID + "," + Param.CptM1 + ",'31/12/" + Param.CptM1 + "','31/12/" + Param.CptM1 + "'," +
                            Convert.ToDouble(lblTotRecettesCptM1.Text) + "," + (Convert.ToDouble(lblTotRecettesCptM1.Text) * -1) + ",0,'','Reprise " + Param.CptM1 + "',0)";
                        Globales.dbFAEG.Save_DataSet(sqlQuery);

                        // Replaces the stored id so the CptM1 receipt lines attach to document
                        // 000003.
                        lgr_BudLastID = Globales.dbFAEG.Get_LastID("entries_items", "entrid");

                        // REPORTS ORDINAIRES
                        for (y = 0; y < dtg_ReOrd.Rows.Count; y++)
                        {
                            // Filters and amounts come from rocptm1 and recptm1 here, instead of
                            // the cptm2 columns used for document 000001.
                            if (dtg_ReOrd.Rows[y].Cells["roiteid"].Value != null && Convert.ToDouble(dtg_ReOrd.Rows[y].Cells["rocptm1"].Value) != 0)
                            {
                                sqlQuery = "insert into entries_items_details (entrdetdatecrea,entrdetdatemodif,entrdettype,entrdetdocnum,entrdetdocid,entrdetiteid,entrdetdoclin,entrdetdoccol,entrdetvat,entrdetbaseaff,entrdetbase,entrdetvatid,entrdetvatrat,entrdetvatcode,entrdetcomment) values('" +
                                System.DateTime.Now + "','" + DateTime.Now + "',1,'" + str_DocNum + "'," + lgr_BudLastID + "," + dtg_ReOrd.Rows[y].Cells["roiteid"].Value + "," + (y + 1) + ",0,0," +
                                Convert.ToDouble(dtg_ReOrd.Rows[y].Cells["rocptm1"].Value) + "," + Convert.ToDouble(dtg_ReOrd.Rows[y].Cells["rocptm1"].Value) + ",0,0,'','Reprise " + Param.CptM1 + "')";
                                Globales.dbFAEG.Save_DataSet(sqlQuery);
                            }
                        }

                        for (y = 0; y < dtg_ReExt.Rows.Count; y++)
                        {
                            if (dtg_ReExt.Rows[y].Cells["reiteid"].Value != null && Convert.ToDouble(dtg_ReExt.Rows[y].Cells["recptm1"].Value) != 0)
                            {
                                sqlQuery = "insert into entries_items_details (entrdetdatecrea,entrdetdatemodif,entrdettype,entrdetdocnum,entrdetdocid,entrdetiteid,entrdetdoclin,entrdetdoccol,entrdetvat,entrdetbaseaff,entrdetbase,entrdetvatid,entrdetvatrat,entrdetvatcode,entrdetcomment) values('" +
                                System.DateTime.Now + "','" + DateTime.Now + "',1,'" + str_DocNum + "'," + lgr_BudLastID + "," + dtg_ReExt.Rows[y].Cells["reiteid"].Value + "," + (y + 1) + ",0,0," +
                                Convert.ToDouble(dtg_ReExt.Rows[y].Cells["recptm1"].Value) + "," + Convert.ToDouble(dtg_ReExt.Rows[y].Cells["recptm1"].Value) + ",0,0,'','Reprise " + Param.CptM1 + "')";
                                Globales.dbFAEG.Save_DataSet(sqlQuery);
                            }
                        }
                    }

                    // Fiche tiers ZZFOREPG
                    lgr_CustID = Globales.dbFAEG.Get_DatasetScalarToLong("select custid from customers where custcode = 'ZZFOREPG'");
                    // Expenses document for CptM1, numbered 000004.
                    str_DocNum = Param.CptM1 + "/000004";
                    if (lgr_CustID != 0)
                    {
                        // As for CptM2, the expenses total is stored unchanged in both entrttcaff
                        // and entrttc.
                        sqlQuery = "insert into entries_items (entrdatecrea, entrdatemodif, entrtype, entrdocnum, entrsupid, entrperiod, entrdate, entrduedate, entrttcaff, entrttc, entrvcstype, entrvcstxt, entrcomment,entreprise) values('" +
                            System.DateTime.Now + "','" + DateTime.Now + "',2,'" + str_DocNum + "'," + lgr_CustID + "," + Param.CptM1 + ",'31/12/" + Param.CptM1 + "','31/12/" + Param.CptM1 + "'," +
                            Convert.ToDouble(lblTotDepensesCptM1.Text) + "," + Convert.ToDouble(lblTotDepensesCptM1.Text) + ",0,'','Reprise " + Param.CptM1 + "',0)";
                        Globales.dbFAEG.Save_DataSet(sqlQuery);

                        // Replaces the stored id so the lines below attach to document 000004.
                        lgr_BudLastID = Globales.dbFAEG.Get_LastID("entries_items", "entrid");

                        // DEPENSES ORDINAIRES
                        for (y = 0; y < dtg_DeOrd1.Rows.Count; y++)
                        {
                            // Same filter and negated entrdetbase as in document 000002, using the
                            // do1cptm1, do2cptm1 and decptm1 columns.
                            if (dtg_DeOrd1.Rows[y].Cells["do1iteid"].Value != null && Convert.ToDouble(dtg_DeOrd1.Rows[y].Cells["do1cptm1"].Value) != 0)
                            {
                                sqlQuery = "insert into entries_items_details (entrdetdatecrea,entrdetdatemodif,entrdettype,entrdetdocnum,entrdetdocid,entrdetiteid,entrdetdoclin,entrdetdoccol,entrdetvat,entrdetbaseaff,entrdetbase,entrdetvatid,entrdetvatrat,entrdetvatcode,entrdetcomment) values('" +
                                System.DateTime.Now + "','" + DateTime.Now + "',2,'" + str_DocNum + "'," + lgr_BudLastID + "," + dtg_DeOrd1.Rows[y].Cells["do1iteid"].Value + "," + (y + 1) + ",0,0," +
                                Convert.ToDouble(dtg_DeOrd1.Rows[y].Cells["do1cptm1"].Value) + "," + (Convert.ToDouble(dtg_DeOrd1.Rows[y].Cells["do1cptm1"].Value) * -1) + ",0,0,'','Reprise " + Param.CptM1 + "')";
                                Globales.dbFAEG.Save_DataSet(sqlQuery);
                            }
                        }

                        // DEPENSES ORDINAIRES
                        for (y = 0; y < dtg_DeOrd2.Rows.Count; y++)
                        {
                            if (dtg_DeOrd2.Rows[y].Cells["do2iteid"].Value != null && Convert.ToDouble(dtg_DeOrd2.Rows[y].Cells["do2cptm1"].Value) != 0)
                            {
                                sqlQuery = "insert into entries_items_details (entrdetdatecrea,entrdetdatemodif,entrdettype,entrdetdocnum,entrdetdocid,entrdetiteid,entrdetdoclin,entrdetdoccol,entrdetvat,entrdetbaseaff,entrdetbase,entrdetvatid,entrdetvatrat,entrdetvatcode,entrdetcomment) values('" +
                                System.DateTime.Now + "','" + DateTime.Now + "',2,'" + str_DocNum + "'," + lgr_BudLastID + "," + dtg_DeOrd2.Rows[y].Cells["do2iteid"].Value + "," + (y + 1) + ",0,0," +
                                Convert.ToDouble(dtg_DeOrd2.Rows[y].Cells["do2cptm1"].Value) + "," + (Convert.ToDouble(dtg_DeOrd2.Rows[y].Cells["do2cptm1"].Value) * -1) + ",0,0,'','Reprise " + Param.CptM1 + "')";
                                Globales.dbFAEG.Save_DataSet(sqlQuery);
                            }
                        }

                        for (y = 0; y < dtg_DeExt.Rows.Count; y++)
                        {
                            if (dtg_DeExt.Rows[y].Cells["deiteid"].Value != null && Convert.ToDouble(dtg_DeExt.Rows[y].Cells["decptm1"].Value) != 0)
                            {
                                sqlQuery = "insert into entries_items_details (entrdetdatecrea,entrdetdatemodif,entrdettype,entrdetdocnum,entrdetdocid,entrdetiteid,entrdetdoclin,entrdetdoccol,entrdetvat,entrdetbaseaff,entrdetbase,entrdetvatid,entrdetvatrat,entrdetvatcode,entrdetcomment) values('" +
                                System.DateTime.Now + "','" + DateTime.Now + "',2,'" + str_DocNum + "'," + lgr_BudLastID + "," + dtg_DeExt.Rows[y].Cells["deiteid"].Value + "," + (y + 1) + ",0,0," +
                                Convert.ToDouble(dtg_DeExt.Rows[y].Cells["decptm1"].Value) + "," + (Convert.ToDouble(dtg_DeExt.Rows[y].Cells["decptm1"].Value) * -1) + ",0,0,'','Reprise " + Param.CptM1 + "')";
                                Globales.dbFAEG.Save_DataSet(sqlQuery);
                            }
                        }
                    }
                    // ValideExit is set before closing so that code reading Param after the form
                    // closes can tell the transfer ran.
                    Param.ValideExit = true;
                    // Close does not stop this method, so the message and the trace insert below
                    // still run after the form starts closing.
                    Close();
                    // The message ends with the current period, SignPeriode, in parentheses.
                    MessageBox.Show(Globales.Get_Translation(RM, "msgLab007", "Le transfert des données des reprises est terminé.") + "\n" + Globales.Get_Translation(RM, "msgLab008", "Vous pouvez commencer à saisir les recettes et dépenses dans l'exercice en cours.") + "\n" +
                        "(" + Globales.dbFAEG.Signaletique.SignPeriode + ")", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Trace
                    sqlQuery = "insert into traces (tracedtcrea,tracetype,tracetxt) values('" + DateTime.Now + "',1,'Transfert " + Globales.dbFAEG.Signaletique.SignPeriode + "')";
                    Globales.dbFAEG.Save_DataSet(sqlQuery); 
                }
            }
            else
            {
                // Reached when either budget balance label is not zero; nothing is deleted or
                // written.
                MessageBox.Show(Globales.Get_Translation(RM, "msgLab003", "Les soldes à porter aux budgets ne sont pas égaux à zéro."), Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
