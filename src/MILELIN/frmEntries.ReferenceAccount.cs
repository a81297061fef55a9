/*
 * Looks up counterparties and items for the entry form, and recalculates the form's running
 * totals. A counterparty lookup queries the customers table by exact code, then by code prefix,
 * then fills the form labels. It also copies the chosen row into the shared
 * Globales.referenceSearch record, which is read again after the search dialog closes. An item
 * lookup does the same against the items table, and each candidate must pass the cartimputable
 * check. One match is loaded at once; several matches are shown in a grid, and the chosen row is
 * then loaded by Entries_Reference_SelectedData or Entries_Account_Load. The total methods re-read
 * the text boxes and grids on every call and write formatted sums back into labels.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using System.ServiceModel;
using System.Resources;

namespace MILELIN
{
    public partial class frmEntries : Form
    {
        //
        // Find & Get reference data
        //
        public void Entries_Reference_Find(int paramtype)
        {
            string strSQL = "";
            // WTable starts as an empty table, so when the code box is empty the row-count check
            // below sees zero and falls through to the prefix query.
            DataTable WTable = new DataTable();

            try
            {
                // With an empty code, the list-all query built here is replaced further down by
                // the prefix query with an empty prefix, like('%'). That query matches the same
                // unmasked customers of this type, so the list-all text itself is never executed.
                if (txtSuppCode.Text.Length == 0)
                {
                    strSQL = "select custid,custcode,custname,custcountry,custpoco,custloc,custadr01,custadrnum,custvatnum from customers where custtype = " + paramtype + " and custmasked = false order by custcode";
                }
                else
                {
                    // Single quotes are doubled so that a code such as O'BRIEN stays inside the
                    // SQL string literal. The exact query runs at once, and its row count decides
                    // between loading the match and falling back to a prefix search.
                    strSQL = "select custid,custcode,custname,custcountry,custpoco,custloc,custadr01,custadrnum,custvatnum from customers where custtype = " + paramtype + " and custcode = '" + txtSuppCode.Text.Replace("'", "''") + "' and custmasked = false order by custcode";

                    WTable = VariablesGlobales.Globales.dbFAEG.Get_Dataset(strSQL).Tables[0];
                    dtgSupplier.DataSource = WTable;
                }

                // WTable.DataSet.Tables[0] is the table returned by Get_Dataset, the same one held
                // in WTable, so Rows[0] is the first customer found.
                if (WTable.Rows.Count > 0)
                {
                    // GetData only fills the code box and the labels; SetData updates the shared
                    // referenceSearch record and may set DocModif, so both are needed to load a
                    // customer.
                    Entries_Reference_GetData(WTable.DataSet.Tables[0].Rows[0]);
                    Entries_Reference_SetData(WTable.DataSet.Tables[0].Rows[0]);
                }
                else
                {
                    // Find reference to similar code
                    strSQL = "select custid,custcode,custname,custcountry,custpoco,custloc,custadr01,custadrnum,custvatnum from customers where custtype = " + paramtype + " and custcode like('" + txtSuppCode.Text.Replace("'", "''") + "%') and custmasked = false order by custcode";
                }

                // When the exact query matched, strSQL still holds it, so it runs a second time
                // here; otherwise the prefix query runs. Either way the grid is rebound to the new
                // result.
                WTable = VariablesGlobales.Globales.dbFAEG.Get_Dataset(strSQL).Tables[0];
                dtgSupplier.DataSource = WTable;
                if (WTable.Rows.Count > 0)
                {
                    // Several matches, for example ABC1 and ABC2 for the input ABC, make the grid
                    // visible and give it focus so the user can pick one;
                    // Entries_Reference_SelectedData then loads the selected row.
                    if (WTable.Rows.Count > 1)
                    {
                        dtgSupplier.Visible = true;
                        dtgSupplier.Focus();
                    }
                    else
                    {
                        Entries_Reference_GetData(WTable.DataSet.Tables[0].Rows[0]);
                        Entries_Reference_SetData(WTable.DataSet.Tables[0].Rows[0]);
                        dtgSupplier.Visible = false;
                        // SetData has just written RefNum, so the attach lookup receives the id of
                        // the customer loaded here.
                        Entries_Item_AttachGet(VariablesGlobales.Globales.referenceSearch.RefNum);
                    }
                }
                else
                {
                    // With no match at all the labels are blanked, but referenceSearch keeps
                    // whatever customer was loaded before.
                    dtgSupplier.Visible = false;
                    lblSuppName.Text = "";
                    lblSuppVatNum.Text = "";
                    lblSuppCountry.Text = "";
                    MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab053", "Cette référence n'existe pas !"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // Selecting the text lets the user type over the unknown code straight away.
                    txtSuppCode.SelectAll();
                    txtSuppCode.Focus();
                }
            }
            catch (Exception vbError)
            {
                // Any database or conversion error is shown as raw exception text, and the form is
                // left as it stood when the error occurred.
                MessageBox.Show(vbError.ToString());
            }
        }

        public void Entries_Reference_Search()
        {
            // TypeSaisie is passed to the dialog; the chosen customer comes back through the
            // shared referenceSearch record rather than a return value.
            frmReferenceSearch dlg = new frmReferenceSearch(TypeSaisie);

            dlg.ShowDialog();
            // An empty RefCode after the dialog closes is treated as no choice, and focus goes
            // back to the code box.
            if (VariablesGlobales.Globales.referenceSearch.RefCode.Length > 0)
            {
                txtSuppCode.Text = VariablesGlobales.Globales.referenceSearch.RefCode;
                lblSuppName.Text = VariablesGlobales.Globales.referenceSearch.RefLibel;
                lblSuppVatNum.Text = VariablesGlobales.Globales.referenceSearch.RefVatNum;
                lblSuppCountry.Text = VariablesGlobales.Globales.referenceSearch.RefCountry;

                // DocModif is not touched on this path, unlike in SetData and
                // Entries_Reference_SelectedData.
                Entries_Item_AttachGet(VariablesGlobales.Globales.referenceSearch.RefNum);

                // Focus moves on to the item reference box only when that box is enabled.
                if (txtStage03_Ref.Enabled)
                {
                    txtStage03_Ref.SelectAll();
                    txtStage03_Ref.Focus();
                }
            }
            else
            {
                txtSuppCode.SelectAll();
                txtSuppCode.Focus();
            }
        }

        public void Entries_Reference_GetData(DataRow paramrow)
        {
            // Only the four values shown on the form are copied. ToString on a DBNull gives an
            // empty string, so a missing name or VAT number blanks its label.
            txtSuppCode.Text = paramrow["CUSTCODE"].ToString().Trim();
            lblSuppName.Text = paramrow["CUSTNAME"].ToString().Trim();
            lblSuppVatNum.Text = paramrow["CUSTVATNUM"].ToString().Trim();
            lblSuppCountry.Text = paramrow["CUSTCOUNTRY"].ToString().Trim();
        }

        public void Entries_Reference_SetData(DataRow paramrow)
        {
            // The id comparison must run before ReferenceDataInit, because that call resets the
            // record and the previous RefNum would be lost. A different customer marks the
            // document as modified; the same customer leaves DocModif as it was.
            if (VariablesGlobales.Globales.referenceSearch.RefNum != Convert.ToInt64(paramrow["CUSTID"].ToString()))
                DocModif = true;

            VariablesGlobales.Globales.referenceSearch.ReferenceDataInit();
            // CUSTID is converted through its string form, so an empty id makes Convert.ToInt64
            // throw, and nothing in this method catches it.
            VariablesGlobales.Globales.referenceSearch.RefNum = Convert.ToInt64(paramrow["CUSTID"].ToString());
            VariablesGlobales.Globales.referenceSearch.RefCode = paramrow["CUSTCODE"].ToString().Trim();
            VariablesGlobales.Globales.referenceSearch.RefLibel = paramrow["CUSTNAME"].ToString().Trim();
            VariablesGlobales.Globales.referenceSearch.RefCountry = paramrow["CUSTCOUNTRY"].ToString().Trim();
            VariablesGlobales.Globales.referenceSearch.RefPostCode = paramrow["CUSTPOCO"].ToString().Trim();
            VariablesGlobales.Globales.referenceSearch.RefLocality = paramrow["CUSTLOC"].ToString().Trim();
            VariablesGlobales.Globales.referenceSearch.RefStreet = paramrow["CUSTADR01"].ToString().Trim();
            VariablesGlobales.Globales.referenceSearch.RefStreetNum = paramrow["CUSTADRNUM"].ToString().Trim();
            VariablesGlobales.Globales.referenceSearch.RefVatNum = paramrow["CUSTVATNUM"].ToString().Trim();
        }

        public void Entries_Reference_SelectedData()
        {
            // Reads the first selected grid row, so at least one row must be selected; with none,
            // SelectedRows[0] throws.
            txtSuppCode.Text = dtgSupplier.SelectedRows[0].Cells["CUSTCODE"].Value.ToString().Trim();
            lblSuppName.Text = dtgSupplier.SelectedRows[0].Cells["CUSTNAME"].Value.ToString().Trim();
            lblSuppVatNum.Text = dtgSupplier.SelectedRows[0].Cells["CUSTVATNUM"].Value.ToString().Trim();
            lblSuppCountry.Text = dtgSupplier.SelectedRows[0].Cells["CUSTCOUNTRY"].Value.ToString().Trim();

            // Follows the same order as SetData: compare with the old RefNum first, then reset and
            // refill the shared record.
            if (VariablesGlobales.Globales.referenceSearch.RefNum != Convert.ToInt64(dtgSupplier.SelectedRows[0].Cells["CUSTID"].Value.ToString()))
                DocModif = true;

            VariablesGlobales.Globales.referenceSearch.ReferenceDataInit();
            VariablesGlobales.Globales.referenceSearch.RefNum = Convert.ToInt64(dtgSupplier.SelectedRows[0].Cells["CUSTID"].Value.ToString());
            VariablesGlobales.Globales.referenceSearch.RefCode = dtgSupplier.SelectedRows[0].Cells["CUSTCODE"].Value.ToString().Trim();
            VariablesGlobales.Globales.referenceSearch.RefLibel = dtgSupplier.SelectedRows[0].Cells["CUSTNAME"].Value.ToString().Trim();
            VariablesGlobales.Globales.referenceSearch.RefCountry = dtgSupplier.SelectedRows[0].Cells["CUSTCOUNTRY"].Value.ToString().Trim();
            VariablesGlobales.Globales.referenceSearch.RefPostCode = dtgSupplier.SelectedRows[0].Cells["CUSTPOCO"].Value.ToString().Trim();
            VariablesGlobales.Globales.referenceSearch.RefLocality = dtgSupplier.SelectedRows[0].Cells["CUSTLOC"].Value.ToString().Trim();
            VariablesGlobales.Globales.referenceSearch.RefStreet = dtgSupplier.SelectedRows[0].Cells["CUSTADR01"].Value.ToString().Trim();
            VariablesGlobales.Globales.referenceSearch.RefStreetNum = dtgSupplier.SelectedRows[0].Cells["CUSTADRNUM"].Value.ToString().Trim();
            VariablesGlobales.Globales.referenceSearch.RefVatNum = dtgSupplier.SelectedRows[0].Cells["CUSTVATNUM"].Value.ToString().Trim();

            // Unlike Entries_Reference_Find, this path does not call Entries_Item_AttachGet.
            if (txtStage03_Ref.Enabled)
            {
                txtStage03_Ref.SelectAll();
                txtStage03_Ref.Focus();
            }
        }
        //
        // Find selected account
        //
        public void Entries_Account_Find(int paramtype)
        {
            string strSQL = "";
            // The empty starting table plays the same role as in Entries_Reference_Find: an empty
            // reference box skips the exact query and goes straight to the prefix search.
            DataTable WTable = new DataTable();
            // Les autres pièces (4) prennent les articles de dépenses
            if (paramtype == 4) paramtype = 2;

            // Reset non deductible VAT
            NonDedVat = 0;

            // The item label is cleared before any query, so a failed lookup does not leave the
            // previous item's name on screen.
            lblStage03_Lib.Text = "";
            try
            {
                // As with customers, this list-all query text is replaced below by the prefix
                // query, because WTable is still empty when that check is made.
                if (txtStage03_Ref.Text.Length == 0)
                {
                    strSQL = "select cartid,cartnum,cartnamefr,cartnamenl,cartcode,cartinfofr,cartinfonl,cartcha,cartcla from items where carttype = " + paramtype + " and cartdeleted = false and cartdiavis = true and cartimputable = false order by cartnum";
                }
                else
                {
                    // The exact lookup leaves out the cartimputable filter that both other queries
                    // apply, so a typed number still finds its item, and the imputable check
                    // further down decides whether it can be used.
                    strSQL = "select cartid,cartnum,cartnamefr,cartnamenl,cartcode,cartinfofr,cartinfonl,cartcha,cartcla from items where carttype = " + paramtype + " and cartnum = '" + txtStage03_Ref.Text.Replace("'", "''") + "' and cartdeleted = false and cartdiavis = true order by cartnum";

                    WTable = VariablesGlobales.Globales.dbFAEG.Get_Dataset(strSQL).Tables[0];
                    dtgStage03_Account.DataSource = WTable;
                }

                // A failed exact match, for example 6100 when only 61001 and 61002 exist, is
                // retried as a prefix search.
                if (WTable.Rows.Count == 0)
                {
                    strSQL = "select cartid,cartnum,cartnamefr,cartnamenl,cartcode,cartinfofr,cartinfonl,cartcha,cartcla from items where carttype = " + paramtype + " and cartnum like('" + txtStage03_Ref.Text.Replace("'", "''") + "%') and cartdeleted = false and cartdiavis = true and cartimputable = false order by cartnum";
                    WTable = VariablesGlobales.Globales.dbFAEG.Get_Dataset(strSQL).Tables[0];
                    dtgStage03_Account.DataSource = WTable;
                }

                if (WTable.Rows.Count > 0)
                {
                    // Any earlier error marker on the reference box is cleared as soon as at least
                    // one item is found.
                    errorMain.SetError(txtStage03_Ref, null);
                    if (WTable.Rows.Count > 1)
                    {
                        dtgStage03_Account.Visible = true;
                        dtgStage03_Account.Focus();
                    }
                    else
                    {
                        // The single row is read back from the grid that was just bound to WTable,
                        // and the posting period is passed along with the item id.
                        if (Entries_Item_Not_Imputable(Convert.ToInt64(dtgStage03_Account.Rows[0].Cells["CARTID"].Value.ToString()), VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode))
                        {
                            // Column names are built from CurrentLanguage, so NL gives CARTINFONL
                            // and CARTNAMENL. A language with no such column makes the cell lookup
                            // throw, and the catch below reports it.
                            toolTip1.SetToolTip(butStage03_Help02, VariablesGlobales.Globales.dbSys.Get_Classe(Convert.ToInt64(dtgStage03_Account.Rows[0].Cells["CARTCLA"].Value.ToString())) + "\n" + dtgStage03_Account.Rows[0].Cells["CARTINFO" + VariablesGlobales.Globales.CurrentLanguage].Value.ToString().Trim());

                            txtStage03_Ref.Text = dtgStage03_Account.Rows[0].Cells["CARTNUM"].Value.ToString().Trim();
                            lblStage03_Lib.Text = dtgStage03_Account.Rows[0].Cells["CARTNAME" + VariablesGlobales.Globales.CurrentLanguage].Value.ToString().Trim();
                            lblStage03_RefCptGen.Text = dtgStage03_Account.Rows[0].Cells["CARTCODE"].Value.ToString().Trim();
                            // Loading an item resets the non-deductible VAT again, matching the
                            // reset at the top of the method.
                            NonDedVat = 0;

                            dtgStage03_Account.Visible = false;
                            txtStage03_Comment.Focus();
                        }
                        else
                        {
                            // The item is rejected but its number stays in the box; the error
                            // marker set next remains until a later lookup finds a match.
                            MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab082", "Impossible d'imputer sur cet article !") + "\n(" + WTable.Rows[0]["CARTNUM"].ToString().Trim() + ")", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            errorMain.SetError(txtStage03_Ref, VariablesGlobales.Globales.Get_Translation(RM, "msgLab082", "Impossible d'imputer sur cet article !"));
                        }
                    }
                }
                else
                {
                    // The reference box keeps the typed text, and the item label stays empty
                    // because it was cleared before the query.
                    dtgStage03_Account.Visible = false;
                    MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab054", "Ce numéro d'article n'existe pas !"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception vbError)
            {
                MessageBox.Show(vbError.ToString());
            }
        }

        //
        // Find & Get items data
        //
        public void Entries_Items_Search(int paramtype)
        {
            // The chosen item comes back through the EntriesItems fields, and an ItemID of 0 or
            // less is treated as no selection.
            frmItemsSearch dlg = new frmItemsSearch(TypeSaisie);

            dlg.ShowDialog();

            if (EntriesItems.ItemID > 0)
            {
                // The imputable check is made against the database by id, not against the values
                // the dialog returned.
                if (Entries_Item_Not_Imputable(EntriesItems.ItemID, VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode))
                {
                    // This language test ignores letter case, and only NL selects the Dutch texts;
                    // every other language falls back to French, unlike the column-name approach
                    // used by the grid paths.
                    if (VariablesGlobales.Globales.CurrentLanguage.ToUpper().CompareTo("NL") == 0)
                    {
                        toolTip1.SetToolTip(butStage03_Help02, VariablesGlobales.Globales.dbSys.Get_Classe(EntriesItems.ItemClasseID) + "\n" + EntriesItems.ItemInfoNl);
                        lblStage03_Lib.Text = EntriesItems.ItemNameNl.Trim();
                    }
                    else
                    {
                        toolTip1.SetToolTip(butStage03_Help02, VariablesGlobales.Globales.dbSys.Get_Classe(EntriesItems.ItemClasseID) + "\n" + EntriesItems.ItemInfoFr);
                        lblStage03_Lib.Text = EntriesItems.ItemNameFr.Trim();
                    }

                    txtStage03_Ref.Text = EntriesItems.ItemNum.Trim();
                    lblStage03_RefCptGen.Text = EntriesItems.ItemAccCode;
                    NonDedVat = 0;

                    txtStage03_Comment.Focus();
                }
                else
                {
                    // The message shows the current text of the reference box, which is not
                    // updated from the rejected item, so it may show an earlier number.
                    MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab082", "Impossible d'imputer sur cet article !") + "\n(" + txtStage03_Ref.Text.Trim() + ")", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    errorMain.SetError(txtStage03_Ref, VariablesGlobales.Globales.Get_Translation(RM, "msgLab082", "Impossible d'imputer sur cet article !"));
                    txtStage03_Ref.Focus();
                }
            }
            else
            {
                // Input item number
                txtStage03_Ref.SelectAll();
                txtStage03_Ref.Focus();
            }
        }
        //
        // Load selected account
        //
        public void Entries_Account_Load()
        {
            try
            {
                // Runs when the user picks a row in the multi-match grid. It reads
                // SelectedRows[0], so with no selection the exception is caught and shown.
                if (Entries_Item_Not_Imputable(Convert.ToInt64(dtgStage03_Account.SelectedRows[0].Cells["CARTID"].Value.ToString()), VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode))
                {
                    //
                    // Translate help selon le language courant
                    //
                    toolTip1.SetToolTip(butStage03_Help02, VariablesGlobales.Globales.dbSys.Get_Classe(Convert.ToInt64(dtgStage03_Account.SelectedRows[0].Cells["CARTCLA"].Value.ToString())) + "\n" + dtgStage03_Account.SelectedRows[0].Cells["CARTINFO" + VariablesGlobales.Globales.CurrentLanguage].Value.ToString().Trim());

                    txtStage03_Ref.Text = dtgStage03_Account.SelectedRows[0].Cells["CARTNUM"].Value.ToString().Trim();
                    lblStage03_Lib.Text = dtgStage03_Account.SelectedRows[0].Cells["CARTNAME" + VariablesGlobales.Globales.CurrentLanguage].Value.ToString().Trim();
                    lblStage03_RefCptGen.Text = dtgStage03_Account.SelectedRows[0].Cells["CARTCODE"].Value.ToString().Trim();
                    NonDedVat = 0;

                    txtStage03_Comment.Focus();
                }
                else
                {
                    // On refusal the reference box keeps its earlier text, and the error marker is
                    // set so it stays visible next to the box.
                    MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab082", "Impossible d'imputer sur cet article !") + "\n(" + txtStage03_Ref.Text.Trim() + ")", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    errorMain.SetError(txtStage03_Ref, VariablesGlobales.Globales.Get_Translation(RM, "msgLab082", "Impossible d'imputer sur cet article !"));
                    txtStage03_Ref.Focus();
                }
            }
            catch (Exception vbError)
            {
                MessageBox.Show(vbError.ToString());
            }
        }
        //
        // Get Item ID
        //
        public long Entries_Item_IDFind(int paramtype, string paramnum)
        {
            // Returns 0 for an empty number, for no match, or after showing any error, so callers
            // must treat 0 as not found.
            long functionReturnValue = 0;
            string strSQL = "";
            DataTable WTbl = new DataTable();

            try
            {
                functionReturnValue = 0;
                if (paramnum.Length != 0)
                {
                    // Type 4 is mapped to 2 inline, the same mapping Entries_Account_Find applies.
                    // Unlike the lookups above, deleted and non-imputable items are not filtered
                    // out, and with duplicate numbers the ordering makes the lowest cartid win.
                    strSQL = "select cartid from items where carttype = " + (paramtype == 4 ? 2 : paramtype) + " and cartnum = '" + paramnum.Replace("'", "''") + "' order by cartid";
                    WTbl = VariablesGlobales.Globales.dbFAEG.Get_Dataset(strSQL).Tables[0];
                    if (WTbl.Rows.Count > 0)
                        functionReturnValue = Convert.ToInt32(WTbl.Rows[0]["cartid"].ToString());
                }
            }
            catch (Exception vbError)
            {
                MessageBox.Show(vbError.ToString());
            }
            return functionReturnValue;
        }

        //
        // Is item imputable
        //
        private bool Entries_Item_Imputable(long ItemID, string Periode)
        {
            // Starts as true and the scalar decides. TRUE in any letter case gives false, an empty
            // result (no such item) also gives false, and any other value, such as False, keeps
            // true.
            bool blnValReturn = true;
            string strSql = "";
            string strRes = "";

            try
            {
                strSql = "select cartimputable from items where cartid = " + ItemID;
                strRes = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalar(strSql);

                if (strRes.Length > 0)
                {
                    if (strRes.ToUpper().CompareTo("TRUE") == 0)
                        blnValReturn = false;
                }
                else
                {
                    blnValReturn = false;
                }
            }
            catch 
            {
                // Rethrows so the caller's own handler reports the error; this method shows no
                // message.
                throw;
            }

            //Valeur de retour
            return blnValReturn;
        }

        //
        // Is item not imputable
        //
        private bool Entries_Item_Not_Imputable(long ItemID, string Periode)
        {
            // Applies the same rule as Entries_Item_Imputable: true only when the item exists and
            // its cartimputable value is not TRUE. The callers in this class carry on with the
            // item only on a true result.
            bool blnValReturn = true;
            string strSql = "";
            string strRes = "";

            try
            {
                strSql = "select cartimputable from items where cartid = " + ItemID;
                strRes = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalar(strSql);

                if (strRes.Length > 0)
                {
                    if (strRes.ToUpper().CompareTo("TRUE") == 0)
                        blnValReturn = false;
                }
                else
                {
                    blnValReturn = false;
                }
            }
            catch
            {
                throw;
            }

            //Valeur de retour
            return blnValReturn;
        }

        /// <summary>
        /// Returns false only when the user answers No to a budget warning. An empty item number, a
        /// budget that covers the amount, or a Yes answer all return true.
        /// </summary>
        private bool Entries_Budget_Alerte(string ItemNum, string Periode, double ItemAmount)
        {
            bool blnValReturn = true;
            double dblCurBudg = 0;
            string strsql;

            if (ItemNum != "")
            {
                //
                // Récupère le montant porté au budget de cet article
                //
                strsql = "select sum(budgdetbudact) from budgets_items_details,items where budgdetiteid = cartid and budgdetbudid <> 0 and cartnum = '" + ItemNum.Replace("'", "''") + "' and budgdetperiode = '" + (Periode ?? "").Replace("'", "''") + "'";
                // Sums the current budget amounts for this item number and period, leaving out
                // detail rows whose budget id is 0. A null period is sent as an empty string.
                dblCurBudg = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble(strsql);
                // A sum of exactly 0 covers both the case of no budget rows and rows that add up
                // to zero. The question defaults to No, so pressing Enter rejects the amount.
                if (dblCurBudg == 0)
                {
                    if (MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab083", "Aucun montant n'a été porté au budget de cet article !") + "\n" +
                        VariablesGlobales.Globales.Get_Translation(RM, "msgLab085", "Voulez-vous confirmer ce montant ?"), this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.No)
                    {
                        blnValReturn = false;
                    }
                }
                else
                {
                    // With a budget of 500, an amount of 650 asks for confirmation, while 400
                    // passes without a prompt; an amount equal to the budget also passes.
                    if (dblCurBudg < ItemAmount)
                    {
                        if (MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab084", "Le montant porté au budget de cet article n'est pas suffisant !") + "\n" +
                            VariablesGlobales.Globales.Get_Translation(RM, "msgLab085", "Voulez-vous confirmer ce montant ?"), this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.No)
                        {
                            blnValReturn = false;
                        }
                    }
                }
            }
            else
            {
            }

            return blnValReturn;
        }

        //
        // mettre à jour le montant total de l'étape 2 de la saisie
        //
        public void Entries_Stage02_Total()
        {
            // Recomputes the stage 2 totals from the text boxes on every call; nothing is cached
            // between calls.
            double Htva;
            double Tva;
            double Total_Fact;
            double Total_Repart;
            double dblValue = 0;

            Total_Fact = 0;
            // When the amount does not parse, Total_Fact stays 0 and lblStage2_TotFact keeps its
            // earlier text.
            if (double.TryParse(txtMontant.Text.ToString(), out dblValue))
            {
                Total_Fact = dblValue;
                lblStage2_TotFact.Text = Total_Fact.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
            }

            Htva = 0;
            dblValue = 0;
            // Each box that fails to parse, including an empty one, counts as 0. Net amounts come
            // from boxes 01 to 06, while VAT is summed from boxes 02 to 06 only.
            if (double.TryParse(txtStage2_HTVA01.Text.ToString(), out dblValue))
            {
                Htva = dblValue;
            }
            dblValue = 0;
            if (double.TryParse(txtStage2_HTVA02.Text.ToString(), out dblValue))
            {
                Htva = Htva + dblValue;
            }
            dblValue = 0;
            if (double.TryParse(txtStage2_HTVA03.Text.ToString(), out dblValue))
            {
                Htva = Htva + dblValue;
            }
            dblValue = 0;
            if (double.TryParse(txtStage2_HTVA04.Text.ToString(), out dblValue))
            {
                Htva = Htva + dblValue;
            }
            dblValue = 0;
            if (double.TryParse(txtStage2_HTVA05.Text.ToString(), out dblValue))
            {
                Htva = Htva + dblValue;
            }
            dblValue = 0;
            if (double.TryParse(txtStage2_HTVA06.Text.ToString(), out dblValue))
            {
                Htva = Htva + dblValue;
            }

            Tva = 0;
            dblValue = 0;
            if (double.TryParse(txtStage2_TVA02.Text.ToString(), out dblValue))
            {
                Tva = Tva + dblValue;
            }
            dblValue = 0;
            if (double.TryParse(txtStage2_TVA03.Text.ToString(), out dblValue))
            {
                Tva = Tva + dblValue;
            }
            dblValue = 0;
            if (double.TryParse(txtStage2_TVA04.Text.ToString(), out dblValue))
            {
                Tva = Tva + dblValue;
            }
            dblValue = 0;
            if (double.TryParse(txtStage2_TVA05.Text.ToString(), out dblValue))
            {
                Tva = Tva + dblValue;
            }
            dblValue = 0;
            if (double.TryParse(txtStage2_TVA06.Text.ToString(), out dblValue))
            {
                Tva = Tva + dblValue;
            }

            // With nothing entered yet, the remainder equals the whole invoice amount. Formatting
            // with AmountFormat and parsing back rounds it to that format's precision.
            if (Htva == 0 && Tva == 0)
            {
                Total_Repart = 0;
                Total_Repart = Convert.ToDouble(Total_Fact.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat));
            }
            else
            {
                // An invoice of 121 with net 100 and VAT 21 gives a remainder of 0; with VAT 20 it
                // gives 1.
                Total_Repart = Convert.ToDouble((Total_Fact - (Htva + Tva)).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat));
            }

            lblStage2_TotHTVA.Text = Htva.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
            lblStage2_TotTVA.Text = Tva.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
            // The stage 2 gross total is simply net plus VAT; the stage 3 total subtracts VATCocon
            // instead.
            lblStage2_TotTTC.Text = (Htva + Tva).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
            lblStage2_TotRepart.Text = Total_Repart.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);

            // Any remainder other than exactly 0, even after rounding, turns the three totals red.
            if (Total_Repart == 0)
            {
                lblStage2_TotHTVA.ForeColor = Color.Black;
                lblStage2_TotTVA.ForeColor = Color.Black;
                lblStage2_TotTTC.ForeColor = Color.Black;
            }
            else
            {
                lblStage2_TotHTVA.ForeColor = Color.Red;
                lblStage2_TotTVA.ForeColor = Color.Red;
                lblStage2_TotTTC.ForeColor = Color.Red;
            }
        }
        //
        // Grid add row
        //
        public void Entries_Stage03_NewRow()
        {
            // Puts the entry fields into a blank new-row state: -1 is stored in rowloadednum, the
            // help tooltip is emptied, and the grid selection is cleared so no existing row stays
            // selected.
            rowloadednum = -1;

            toolTip1.SetToolTip(butStage03_Help02, "");
            txtStage03_Ref.Text = "";
            txtStage03_Comment.Text = "";
            txtStage03_HTVA.Text = "";
            txtStage03_VATDed.Text = "";
            txtStage03_VATNonDed.Text = "";
            txtStage03_VATDue.Text = "";
            txtStage03_VATCocon.Text = "";

            lblStage03_Lib.Text = "";
            lblStage03_RefCptGen.Text = "";

            if (dtgStage03.SelectedRows.Count > 0)
                dtgStage03.SelectedRows[0].Selected = false;

            txtStage03_Ref.Focus();
        }
        //
        // Compute regular totals in grid
        //
        public void Entries_Stage03_Total()
        {
            double Htva = 0.0;
            double Tva = 0.0;
            double VatD = 0.0;
            double VatN = 0.0;
            double VatCon = 0.0;
            double Total_Fact = 0.0;
            double Total_Repart = 0.0;
            double dblValue = 0.0;

            // A grid holding a single row with no Reference counts as empty. Only the remainder
            // label is written, as 0, and the other totals keep their previous text.
            if (dtgStage03.Rows.Count == 1 && dtgStage03.Rows[0].Cells["Reference"].Value == null)
            {
                lblStage03_TotRepart.Text = Total_Repart.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
            }
            else
            {
                if (dtgStage03.Rows.Count > 0)
                {
                    if (double.TryParse(txtMontant.Text.ToString(), out dblValue))
                    {
                        Total_Fact = dblValue;
                    }

                    for (int i = 0; i < dtgStage03.Rows.Count; i++)
                    {
                        // Rows without a Reference are skipped for net and VAT, but VATCocon is
                        // added for every row.
                        if (dtgStage03.Rows[i].Cells["Reference"].Value != null)
                        {
                            if (double.TryParse(dtgStage03.Rows[i].Cells["HTVA"].Value.ToString(), out dblValue))
                            {
                                // Each cell value is rounded through AmountFormat before it is
                                // added, so the totals are sums of rounded amounts.
                                Htva = Htva + Convert.ToDouble(dblValue.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat));
                            }
                            if (double.TryParse(dtgStage03.Rows[i].Cells["VATDed"].Value.ToString(), out dblValue))
                            {
                                VatD = VatD + Convert.ToDouble(dblValue.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat));
                            }
                            if (double.TryParse(dtgStage03.Rows[i].Cells["VATNonDed"].Value.ToString(), out dblValue))
                            {
                                VatN = VatN + Convert.ToDouble(dblValue.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat));
                            }
                            if (double.TryParse(dtgStage03.Rows[i].Cells["VATDue"].Value.ToString(), out dblValue))
                            {
                                Tva = Tva + Convert.ToDouble(dblValue.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat));
                            }
                        }
                        if (double.TryParse(dtgStage03.Rows[i].Cells["VATCocon"].Value.ToString(), out dblValue))
                        {
                            VatCon = VatCon + Convert.ToDouble(dblValue.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat));
                        }
                    }
                }
                else
                {
                    // Reached when the grid has no rows at all: every total is 0 and the remainder
                    // is the whole invoice amount.
                    Htva = 0;
                    Tva = 0;
                    VatD = 0;
                    VatN = 0;
                    VatCon = 0;

                    if (double.TryParse(txtMontant.Text.ToString(), out dblValue))
                    {
                        Total_Fact = dblValue;
                    }
                }

                lblStage03_HTVA.Text = Htva.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
                lblStage03_TVA.Text = Tva.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
                // With net 100, VAT due 21 and VATCocon 21, the total is 100; with an invoice
                // amount of 100, the remainder label then reads 0.
                lblStage03_TTC.Text = (Htva + Tva - VatCon).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
                lblStage03_TotRepart.Text = (Total_Fact - (Htva + Tva - VatCon)).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
            }
        }
        //
        // Get sum of all payments and the balance amount
        //
        public void Entries_Stage03_PaieSetSolde()
        {
            double Paye = 0;
            // The starting total is parsed from a label's text using the current culture; text
            // that is not a number throws here, and this method does not catch it.
            double Solde = Convert.ToDouble(lblStage03_PaieMontTot.Text);
            double dblValue = 0;

            for (int i = 0; i < dtgStage03_PaieGrid.Rows.Count; i++)
            {
                // Only rows with a payment date count as paid. A total of 1000 with dated payments
                // of 300 and 200 leaves a balance of 500.
                if (dtgStage03_PaieGrid.Rows[i].Cells["PAIEDATE"].Value != null)
                {
                    if (double.TryParse(dtgStage03_PaieGrid.Rows[i].Cells["PAIEMONT"].Value.ToString(), out dblValue))
                    {
                        Paye = Paye + Convert.ToDouble(dblValue.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat));
                    }
                }
            }

            Solde = Solde - Paye;
            lblStage03_PaieSolde.Text = Solde.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
        }
        //
        // Get sum of all payments
        //
        public double Entries_Stage03_PaieGetTotal()
        {
            double functionReturnValue = 0;
            double TPaye = 0;
            double dblValue = 0;
            // Unlike Entries_Stage03_PaieSetSolde, this sums every row's PAIEMONT whether or not
            // it has a PAIEDATE, rounding each amount through AmountFormat first.
            for (int i = 0; i < dtgStage03_PaieGrid.Rows.Count; i++)
            {
                if (double.TryParse(dtgStage03_PaieGrid.Rows[i].Cells["PAIEMONT"].Value.ToString(), out dblValue))
                {
                    TPaye = TPaye + Convert.ToDouble(dblValue.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat));
                }
            }
            functionReturnValue = TPaye;
            return functionReturnValue;
        }
    }
}
