/*
 * Loads an existing entry into the entries form, computes the balances of a financial diary,
 * cancels entries, attaches an item to a customer reference and validates the entry's fields.
 * Entries_Load reads the entry header joined to its customer, then its detail lines and linked
 * payments, and fills the stage controls and the shared referenceSearch global. It then shows
 * stage 1 through Entries_StageView. The two balance methods are called from the load with the
 * selected financial diary, and the final balance also adds the amounts in the payment grid.
 * Entries_Delete asks Entries_DeleteOk first, and Entries_Validated collects every field error
 * into errorMain in one pass, using Entries_Validate_Communic for the structured communication.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using VariablesGlobales;

namespace MILELIN
{
    public partial class frmEntries : System.Windows.Forms.Form
    {


        /// <summary>
        /// Fills every stage of the form from the stored entry entryID and returns to stage 1 in
        /// edit mode. When the header query returns no row, nothing is filled, but the flags,
        /// balances, stage switch and enabled states below still run. A row must be selected in
        /// dtgStage04_List, because its index is read without a check.
        /// </summary>
        public void Entries_Load(long entryID)
        {

            Globales.DatabaseFAEG Data = VariablesGlobales.Globales.dbFAEG;

            int i = 0;

            System.Data.DataSet TblTemp = default(System.Data.DataSet);

            // Clears error icons left by an earlier validation, so a freshly loaded entry starts
            // without them.
            errorMain.SetError(txtDate, null);
            errorMain.SetError(txtDueDate, null);
            errorMain.SetError(txtMontant, null);
            errorMain.SetError(txtSuppCode, null);

            pnlCombi.Enabled = false;

            DocInit = false;
            DocModif = false;

            // Marks the form as editing a stored entry. The balance methods receive this flag and
            // then only count entries numbered before the payment.
            EntryData.entryNew = false;

            EntryData.entryid = entryID;
            // Keeps these radio buttons out of the Tab sequence, so keyboard focus moves between
            // the other controls.
            rbtCommunic_01.TabStop = false;
            rbtCommunic_02.TabStop = false;
            rdbStage2_01.TabStop = false;
            rdbStage2_02.TabStop = false;
            rdbStage2_03.TabStop = false;
            rdbStage2_04.TabStop = false;
            rdbStage2_21.TabStop = false;
            rdbStage2_22.TabStop = false;
            rdbStage2_23.TabStop = false;
            rdbStage2_24.TabStop = false;
            rdbStage2_25.TabStop = false;
            rdbStage2_26.TabStop = false;

            // Reads the header joined to its customer through entrsupid = custid; only row 0 of
            // the result is used.
            TblTemp = Data.Get_Dataset("select * from entries_items, customers where entrid = " + entryID + " and entrsupid = custid order by entrid");
            if (TblTemp.Tables[0].Rows.Count > 0) {

                listRowNum = dtgStage04_List.SelectedRows[0].Index;

                //récupération du numéro de pièce
                EntryData.entryNum = TblTemp.Tables[0].Rows[0]["entrdocnum"].ToString();
                //récupération du type de saisie
                TypeSaisie = Convert.ToInt32(TblTemp.Tables[0].Rows[0]["entrtype"].ToString());
                //récupération du signe des montants
                int ss;
                // Type 1 entries store amounts with the opposite sign to the one shown: ss = -1
                // turns a stored entrttc of -250 into 250 in txtMontant. Each type also loads its
                // own VAT code list into dataVATCodes, with typetva 1 for type 1 and typetva 0 for
                // the others.
                if (TypeSaisie == 1) {
                    ss = -1;
                    rdbCombi01.Checked = true;
                    dataVATCodes = Data.Get_Dataset("select num,code_lang1,(code_lang1 & ' - ' & desc_lang1) as code from fabreg_tva_codes where typetva = 1 and champtva = 0 order by code_lang1").Tables[0];
                } else {
                    ss = 1;
                    rdbCombi02.Checked = true;
                    dataVATCodes = Data.Get_Dataset("select num,code_lang1,(code_lang1 & ' - ' & desc_lang1) as code from fabreg_tva_codes where typetva = 0 and champtva = 0 order by code_lang1").Tables[0];
                }

                //récupération du numéro de pièce
                lblNumber_.Text = TblTemp.Tables[0].Rows[0]["entrdocnum"].ToString();

                // An entrdeleted of -1 is the mark that Entries_Delete leaves on a cancelled
                // entry. Such an entry still loads, but its number turns red and gets an error
                // note beside it.
                if (Convert.ToInt32(TblTemp.Tables[0].Rows[0]["entrdeleted"].ToString()) == -1) {
                    lblNumber_.ForeColor = Color.Red;
                    errorMain.SetError(lblNumber_, VariablesGlobales.Globales.Get_Translation(RM, "msgLab090", "Cette pièce a été annulée précédemment"));
                } else {
                    lblNumber_.ForeColor = Color.Black;
                    errorMain.SetError(lblNumber_, "");
                }

                //récupération de la date pièce
                txtDate.Text = Convert.ToDateTime(TblTemp.Tables[0].Rows[0]["entrdate"]).ToString(Data.Signaletique.DateFormat);
                //récupération de la date échéance
                txtDueDate.Text = Convert.ToDateTime(TblTemp.Tables[0].Rows[0]["entrduedate"]).ToString(Data.Signaletique.DateFormat);
                //récupération du montant TTC
                txtMontant.Text = (Convert.ToDouble(TblTemp.Tables[0].Rows[0]["entrttc"]) * ss).ToString(Data.Signaletique.AmountFormat);
                //récupération du commentaire pièce
                txtComment.Text = TblTemp.Tables[0].Rows[0]["entrcomment"].ToString();
                //récupération de la communication
                if (Convert.ToInt16(TblTemp.Tables[0].Rows[0]["entrvcstype"]) == 1) {
                    // An entrvcstype of 1 means a structured communication, so the text goes to
                    // txtCommStruct, the box that Entries_Validated checks. Any other value puts
                    // the text in the free box.
                    rbtCommunic_02.Checked = true;
                    txtCommSimple.Enabled = false;
                    txtCommStruct.Enabled = true;
                    txtCommStruct.Text = TblTemp.Tables[0].Rows[0]["entrvcstxt"].ToString();
                } else {
                    rbtCommunic_01.Checked = true;
                    txtCommSimple.Enabled = true;
                    txtCommStruct.Enabled = false;
                    txtCommSimple.Text = TblTemp.Tables[0].Rows[0]["entrvcstxt"].ToString();
                }
                //récupération du code fournisseur
                txtSuppCode.Text = TblTemp.Tables[0].Rows[0]["custcode"].ToString();
                //récupération de l'intitulé fournisseur
                lblSuppName.Text = TblTemp.Tables[0].Rows[0]["custname"].ToString();
                //récupération du numéro TVA fournisseur
                lblSuppVatNum.Text = TblTemp.Tables[0].Rows[0]["custvatnum"].ToString();
                //récupération du pays fournisseur
                lblSuppCountry.Text = TblTemp.Tables[0].Rows[0]["custcountry"].ToString();

                // Resets the shared referenceSearch and refills it with the entry's customer.
                // Entries_Validated requires RefNum above zero, and Entries_Item_Attach uses
                // RefNum as the customer id, so without this step the customer from a previous
                // search would be used.
                VariablesGlobales.Globales.referenceSearch.ReferenceDataInit();
                VariablesGlobales.Globales.referenceSearch.RefNum = Convert.ToInt64(TblTemp.Tables[0].Rows[0]["custid"].ToString());
                VariablesGlobales.Globales.referenceSearch.RefCode = TblTemp.Tables[0].Rows[0]["custcode"].ToString();
                VariablesGlobales.Globales.referenceSearch.RefLibel = TblTemp.Tables[0].Rows[0]["custname"].ToString().Trim();
                VariablesGlobales.Globales.referenceSearch.RefCountry = TblTemp.Tables[0].Rows[0]["custcountry"].ToString().Trim();
                VariablesGlobales.Globales.referenceSearch.RefPostCode = TblTemp.Tables[0].Rows[0]["custpoco"].ToString().Trim();
                VariablesGlobales.Globales.referenceSearch.RefLocality = TblTemp.Tables[0].Rows[0]["custloc"].ToString().Trim();
                VariablesGlobales.Globales.referenceSearch.RefStreet = TblTemp.Tables[0].Rows[0]["custadr01"].ToString().Trim();
                VariablesGlobales.Globales.referenceSearch.RefStreetNum = TblTemp.Tables[0].Rows[0]["custadrnum"].ToString().Trim();
                VariablesGlobales.Globales.referenceSearch.RefVatNum = TblTemp.Tables[0].Rows[0]["custvatnum"].ToString().Trim();

                // Clears the stage 3 inputs and grid before the stored detail lines are added, so
                // lines from a previously loaded entry do not remain.
                dtgStage03.Rows.Clear();

                toolTip1.SetToolTip(butStage03_Help02, "");
                txtStage03_Ref.Text = "";
                txtStage03_Comment.Text = "";
                txtStage03_HTVA.Text = "";
                lblStage03_TotFact.Text = "";
                lblStage03_TotRepart.Text = "";

                cmbStage2_05.SelectedIndex = 0;
                cmbStage03_VatRate.SelectedIndex = 0;
                // Flips the sign again, so detail bases show with the sign opposite to the header
                // amount. For type 1, ss becomes 1 and a stored entrdetbase of 80 shows as 80; for
                // type 2, a stored 80 shows as -80.
                ss = ss * -1;

                // Reads the entry's detail lines joined to their items; the lines appear in
                // entrdetid order. Only the VAT code comes from the database, and the other VAT
                // columns start at 0. The item label column is picked by the current language
                // suffix.
                System.Data.DataSet dsTemp = Data.Get_Dataset("select * from entries_items,entries_items_details,items where entrid = " + entryID + " and entrid = entrdetdocid and cartid = entrdetiteid order by entrdetid");
                if (dsTemp.Tables[0].Rows.Count > 0) {

                    i = 0;
                    foreach (System.Data.DataRow dr in dsTemp.Tables[0].Rows) {
                        i = dtgStage03.Rows.Add();
                        dtgStage03.Rows[i].Cells["Reference"].Value = dr["cartnum"];
                        dtgStage03.Rows[i].Cells["Libel"].Value = dr["cartname" + VariablesGlobales.Globales.CurrentLanguage];
                        dtgStage03.Rows[i].Cells["Comment"].Value = dr["entrdetcomment"];
                        dtgStage03.Rows[i].Cells["HTVA"].Value = (Convert.ToDouble(dr["entrdetbase"]) * ss).ToString(Data.Signaletique.AmountFormat);
                        dtgStage03.Rows[i].Cells["VatRate"].Value = 0;
                        dtgStage03.Rows[i].Cells["VatCode"].Value = dr["entrdetvatcode"];
                        dtgStage03.Rows[i].Cells["VatDed"].Value = 0;
                        dtgStage03.Rows[i].Cells["VatNonDed"].Value = 0;
                        dtgStage03.Rows[i].Cells["VatDue"].Value = 0;
                        dtgStage03.Rows[i].Cells["VatRefCode"].Value = 0;
                        dtgStage03.Rows[i].Cells["VATCocon"].Value = 0;
                        dtgStage03.Rows[i].Cells["Compte"].Value = dr["cartcode"];
                        dtgStage03.Rows[i].Cells["ItemID"].Value = dr["cartid"];
                        dtgStage03.Rows[i].Cells["EntrDetMandID"].Value = dr["entrdetmandid"];
                        dtgStage03.Rows[i].Cells["EntrDetEntrID"].Value = dr["entrdetid"];
                    }
                }


                // Resets the payment inputs for a new payment. The date comes from
                // Get_LastEntryDate for entry type 3, the type the queries below use for payments.
                // The statement and operation numbers come from the selected financial diary; with
                // no diary selected they keep their previous text.
                dtgStage03_PaieGrid.Rows.Clear();
                txtStage03_PaieDate.Text = Data.Get_LastEntryDate(3, Data.Signaletique.SignPeriode);
                if (cmbStage03_PaieFinancier.SelectedIndex >= 0) {
                    txtStage03_PaieExtrNum.Text = VariablesGlobales.Globales.Get_LastExtraitNum(3, Convert.ToInt32(dsDiaries.Tables[0].Rows[cmbStage03_PaieFinancier.SelectedIndex]["diaryid"].ToString())).ToString();
                    txtStage03_PaieOperNum.Text = VariablesGlobales.Globales.Get_LastOperationNum(3, Convert.ToInt32(dsDiaries.Tables[0].Rows[cmbStage03_PaieFinancier.SelectedIndex]["diaryid"].ToString())).ToString();
                }
                txtStage03_PaieComment.Text = "";
                txtStage03_PaieMont.Text = "";

                // Payments linked to this entry are type 3 rows whose entrpaieid points back to
                // it.
                System.Data.DataSet dsTemp2 = Data.Get_Dataset("select * from entries_items where entrpaieid = " + entryID + " and entrtype = 3 order by entrid");
                if (dsTemp.Tables[0].Rows.Count > 0) {
                    if (dsTemp2.Tables[0].Rows.Count > 0) {

                        // When payments exist, the payment number is taken from the first
                        // payment's entrdocnum. Each payment row keeps its diary id in paiediary,
                        // which Entries_Financial_FinalSolde compares with the selected diary.
                        lblStage03_PaieNum.Text = dsTemp2.Tables[0].Rows[0]["entrdocnum"].ToString();
                        txtStage03_PaieExtrNum.Text = VariablesGlobales.Globales.Get_LastExtraitNum(3, Convert.ToInt32(dsDiaries.Tables[0].Rows[cmbStage03_PaieFinancier.SelectedIndex]["diaryid"].ToString())).ToString();
                        txtStage03_PaieOperNum.Text = VariablesGlobales.Globales.Get_LastOperationNum(3, Convert.ToInt32(dsDiaries.Tables[0].Rows[cmbStage03_PaieFinancier.SelectedIndex]["diaryid"].ToString())).ToString();
                        lblStage03_PaieOldSolde.Text = Entries_Financial_StartSolde(Convert.ToInt32(dsDiaries.Tables[0].Rows[cmbStage03_PaieFinancier.SelectedIndex]["diaryid"].ToString()), EntryData.entryNew, Data.Signaletique.SignPeriode, lblStage03_PaieNum.Text).ToString(Data.Signaletique.AmountFormat);

                        i = 0;
                        foreach (System.Data.DataRow dr in dsTemp2.Tables[0].Rows) {
                            i = dtgStage03_PaieGrid.Rows.Add();
                            dtgStage03_PaieGrid.Rows[i].Cells["paiedate"].Value = Convert.ToDateTime(dr["entrdate"]).ToString(Data.Signaletique.DateFormat);
                            dtgStage03_PaieGrid.Rows[i].Cells["paienumextr"].Value = dr["entrnumextr"];
                            dtgStage03_PaieGrid.Rows[i].Cells["paienumoper"].Value = dr["entrnumoper"];
                            dtgStage03_PaieGrid.Rows[i].Cells["paiemont"].Value = Convert.ToDouble(dr["entrttc"]).ToString(Data.Signaletique.AmountFormat);
                            dtgStage03_PaieGrid.Rows[i].Cells["paiecomment"].Value = dr["entrcomment"];
                            dtgStage03_PaieGrid.Rows[i].Cells["paiediary"].Value = dr["entrdiaid"];
                        }
                    } else {
                        // Without stored payments a fresh type 3 document number is taken, so the
                        // label always holds a number for the balance queries below.
                        lblStage03_PaieNum.Text = Data.Get_NewEntryDocNum(3);
                    }
                } else {
                    lblStage03_PaieNum.Text = Data.Get_NewEntryDocNum(3);
                }
            }


            // Set only after every field has been filled; it stays false for the whole load above.
            DocInit = true;

            // For the selected diary, the old balance sums the stored entries numbered before
            // lblStage03_PaieNum, and the new balance adds that diary's amounts from the payment
            // grid. Example: stored entries of 500 and grid rows of 100 and 50 for this diary give
            // 500 and 650.
            if (cmbStage03_PaieFinancier.SelectedIndex >= 0) {
                lblStage03_PaieOldSolde.Text = Entries_Financial_StartSolde(Convert.ToInt32(dsDiaries.Tables[0].Rows[cmbStage03_PaieFinancier.SelectedIndex]["diaryid"].ToString()), EntryData.entryNew, Data.Signaletique.SignPeriode, lblStage03_PaieNum.Text).ToString(Data.Signaletique.AmountFormat);
                lblStage03_PaieNewSolde.Text = Entries_Financial_FinalSolde(Convert.ToInt32(dsDiaries.Tables[0].Rows[cmbStage03_PaieFinancier.SelectedIndex]["diaryid"].ToString()), EntryData.entryNew, Data.Signaletique.SignPeriode, lblStage03_PaieNum.Text).ToString(Data.Signaletique.AmountFormat);
            }

            // Shows stage 1 and focuses the date box, and also copies txtMontant into both stage
            // total labels.
            Entries_StageView(1);

            // Each editing group and both grids are enabled only while the period in
            // Signaletique.SignPeriode can still be updated, so an entry of a closed period loads
            // with its inputs disabled.
            grbDocument.Enabled = VariablesGlobales.Globales.IsExercice_UpDatable(Data.Signaletique.SignPeriode);
            grpCommunic.Enabled = VariablesGlobales.Globales.IsExercice_UpDatable(Data.Signaletique.SignPeriode);
            grbSupp.Enabled = VariablesGlobales.Globales.IsExercice_UpDatable(Data.Signaletique.SignPeriode);
            grpStage03_Info.Enabled = VariablesGlobales.Globales.IsExercice_UpDatable(Data.Signaletique.SignPeriode);
            grpStage2_TVA.Enabled = VariablesGlobales.Globales.IsExercice_UpDatable(Data.Signaletique.SignPeriode);
            grpStage2_Divers.Enabled = VariablesGlobales.Globales.IsExercice_UpDatable(Data.Signaletique.SignPeriode);
            grpStage03_Communication.Enabled = VariablesGlobales.Globales.IsExercice_UpDatable(Data.Signaletique.SignPeriode);
            grpStage03_Paiement.Enabled = VariablesGlobales.Globales.IsExercice_UpDatable(Data.Signaletique.SignPeriode);
            dtgStage03.Enabled = VariablesGlobales.Globales.IsExercice_UpDatable(Data.Signaletique.SignPeriode);
            dtgStage03_PaieGrid.Enabled = VariablesGlobales.Globales.IsExercice_UpDatable(Data.Signaletique.SignPeriode);

            Entries_MaintToolbar(true);
        }


        /// <summary>
        /// Sums entrttc over entries_items to give the opening balance. A paramID of 0 sums every
        /// entry. When paramNew is true, it sums all entries of diary paramID. Otherwise it sums
        /// only that diary's entries whose entrdocnum sorts before paramPaieNum, which excludes the
        /// current payment and any later ones. The comparison is on text: with paramPaieNum
        /// "P0011", "P0010" is counted but "P0011" and "P0012" are not.
        /// </summary>
        public double Entries_Financial_StartSolde(long paramID, bool paramNew, string paramPeriode, string paramPaieNum)
        {
            double FinancialSolde = 0;


            if (paramID == 0) {
                FinancialSolde = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(entrttc) as solde from entries_items");
            } else {
                if (paramNew) {
                    FinancialSolde = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(entrttc) as solde from entries_items where entrdiaid = " + paramID);
                } else {
                    // Quotes in the number are doubled so the value stays inside the SQL string
                    // literal, and a null number is replaced by an empty string.
                    FinancialSolde = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(entrttc) as solde from entries_items where entrdiaid = " + paramID + " and entrdocnum < '" + (paramPaieNum ?? "").Replace("'", "''") + "'");
                }
            }

            return FinancialSolde;
        }

        /// <summary>
        /// Starts from the same balance as Entries_Financial_StartSolde and adds the payment grid
        /// amounts that belong to diary paramID, giving the balance after the payments shown on
        /// screen.
        /// </summary>
        public double Entries_Financial_FinalSolde(long paramID, bool paramNew, string paramPeriode, string paramPaieNum)
        {
            double FinancialSolde = 0;
            double dtgSolde = 0;
            double conv = 0;

            if (paramID == 0) {
                FinancialSolde = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(entrttc) as solde from entries_items");
            } else {
                if (paramNew) {
                    FinancialSolde = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(entrttc) as solde from entries_items where entrdiaid = " + paramID);
                } else {
                    FinancialSolde = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(entrttc) as solde from entries_items where entrdiaid = " + paramID + " and entrdocnum < '" + (paramPaieNum ?? "").Replace("'", "''") + "'");
                }
            }

            int i = 0;
            for (i = 0; i <= dtgStage03_PaieGrid.Rows.Count - 1; i++) {
                // Skips rows with no date, rows of another diary and amounts that do not parse as
                // a number. Example: a start balance of 500, rows of 100 and 50 in this diary and
                // a row of 30 in another diary give 650.
                if (dtgStage03_PaieGrid.Rows[i].Cells["PAIEDATE"].Value != null) {
                    if (Convert.ToInt64(dtgStage03_PaieGrid.Rows[i].Cells["PAIEDIARY"].Value.ToString()) == paramID) {
                        if (Double.TryParse(dtgStage03_PaieGrid.Rows[i].Cells["PAIEMONT"].Value.ToString(), out conv)) {
                            // Formats each amount with the amount format and parses it back, so it
                            // is summed at the precision that format shows.
                            dtgSolde = dtgSolde + Convert.ToDouble(conv.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat));
                        }
                    }
                }
            }
            FinancialSolde = FinancialSolde + dtgSolde;

            return FinancialSolde;
        }

        /// <summary>
        /// Returns true only when nothing depends on the entry. A mandate whose mandentrid is the
        /// entry is checked first, and type 3 payments with entrpaieid = entryID are checked only
        /// when no mandate exists, so at most one warning is shown.
        /// </summary>
        public bool Entries_DeleteOk(long entryID)
        {
            bool retVal = true;
            Globales.DatabaseFAEG Data = VariablesGlobales.Globales.dbFAEG;

            //Contrôler existence mandat
            System.Data.DataSet TblTemp = Data.Get_Dataset("select mandid from mandats where mandentrid = " + entryID);
            if (TblTemp.Tables[0].Rows.Count > 0) {
                retVal = false;
                System.Windows.Forms.MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab076", "Impossible d'annuler cette pièce, elle est liée à un mandat !"), Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);

            } else {
                //Contrôler existence paiement
                TblTemp = Data.Get_Dataset("select entrid from entries_items where entrtype = 3 and entrpaieid = " + entryID);
                if (TblTemp.Tables[0].Rows.Count > 0) {
                    retVal = false;
                    System.Windows.Forms.MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab077", "Impossible d'annuler cette pièce, elle est liée à un paiement !"), Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);

                }
            }

            return retVal;
        }


        /// <summary>
        /// Cancels an entry without removing its rows. After Entries_DeleteOk passes and the user
        /// confirms, each detail line and the header have their amounts, comments and match fields
        /// cleared. The header also gets entrdeleted = -1, which Entries_Load shows in red. Nothing
        /// happens while DocModif is true.
        /// </summary>
        public void Entries_Delete(long entryID)
        {
            if (!DocModif) {
                if (Entries_DeleteOk(entryID)) {
                    string sqlexe = "";
                    if (System.Windows.Forms.MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab043", "Voulez-vous annuler cette saisie ?"), Text, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.Yes) {
                        //annulation de la saisie
                        System.Data.DataSet TblTemp = VariablesGlobales.Globales.dbFAEG.Get_Dataset("select * from entries_items_details where entrdetdocid = " + entryID);

                        if (TblTemp.Tables[0].Rows.Count > 0) {
                            foreach (System.Data.DataRow DR in TblTemp.Tables[0].Rows) {
                                // Updates each line with its own statement, stamping the current
                                // date and time as the modification date; all detail lines are
                                // updated before the header.
                                sqlexe = "update entries_items_details set entrdetdatemodif = '" + System.DateTime.Now + "',entrdetbaseaff = 0,entrdetbase = 0,entrdetcomment = '',entrdetmatch = '' where entrdetid = " + DR["entrdetid"];
                                VariablesGlobales.Globales.dbFAEG.Save_DataSet(sqlexe);
                            }
                        }
                        sqlexe = "update entries_items set entrdatemodif = '" + System.DateTime.Now + "',entrttcaff = 0,entrttc = 0,entrvcstype = 0,entrvcstxt = '',entrcomment = '',entrmatch = '', entrdeleted = -1 where entrid = " + entryID;
                        VariablesGlobales.Globales.dbFAEG.Save_DataSet(sqlexe);

                        // Refills the list grid for the current entry type, so the cancelled entry
                        // appears there with its zeroed amount.
                        TblEntries = VariablesGlobales.Globales.dbFAEG.Get_Dataset("select * from entries_items,customers where entrtype = " + TypeSaisie + " and entrsupid = custid order by entrdocnum").Tables[0];
                        dtgStage04_List.DataSource = TblEntries;
                    }
                }
                // Runs whenever DocModif is false, even when the cancellation was refused or
                // declined.
                Entries_MaintToolbar(false);
            }
        }


        /// <summary>
        /// Stores the item typed in txtStage03_Ref as the item attached to the current customer,
        /// whose id is taken from referenceSearch.RefNum rather than from txtSuppCode. Both boxes
        /// must hold text. If the customer id, or the item id that Entries_Item_IDFind returns for
        /// the entry type, is not above zero, nothing is written and no message is shown.
        /// </summary>
        public void Entries_Item_Attach()
        {
            if (txtSuppCode.TextLength > 0) {
                if (txtStage03_Ref.TextLength > 0) {

                    long lId = VariablesGlobales.Globales.referenceSearch.RefNum;
                    if (lId > 0) {
                        long items_id = Entries_Item_IDFind(TypeSaisie, txtStage03_Ref.Text);
                        if (items_id > 0) {
                            // Deletes every existing attachment of the customer before the insert,
                            // so this method leaves one attached item for that customer.
                            string myQuery = "delete * from attach_custitems where attacustid = " + lId;
                            VariablesGlobales.Globales.dbFAEG.Save_DataSet(myQuery);

                            myQuery = "insert into attach_custitems (attadatecrea, attacustid, attaitemid) values('" + System.DateTime.Now + "'," + lId + "," + items_id + ")";
                            VariablesGlobales.Globales.dbFAEG.Save_DataSet(myQuery);
                        }
                    }
                } else {
                    System.Windows.Forms.MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab044", "La zone 'Numéro de l'article' est vide !"), Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                }
            } else {
                System.Windows.Forms.MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab045", "La zone 'Référence' est vide !"), Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Proposes the item attached to customer paramId when no item reference has been typed.
        /// The first attached item by cartid fills the reference box, the label in the current
        /// language, and a tooltip made of its class from dbSys.Get_Classe and its info text. A
        /// reference that was already typed is kept. The reference box is then selected and focused
        /// if it is enabled.
        /// </summary>
        public void Entries_Item_AttachGet(long paramId)
        {
            if (txtStage03_Ref.Text == "") {
                System.Data.DataSet dsTemp = VariablesGlobales.Globales.dbFAEG.Get_Dataset("select * from attach_custitems, items where attacustid = " + paramId + " and attaitemid = cartid order by cartid");
                if (dsTemp.Tables[0].Rows.Count > 0) {
                    toolTip1.SetToolTip(butStage03_Help02, VariablesGlobales.Globales.dbSys.Get_Classe(Convert.ToInt64(dsTemp.Tables[0].Rows[0]["cartcla"].ToString())) + "\n" + dsTemp.Tables[0].Rows[0]["cartinfo" + VariablesGlobales.Globales.CurrentLanguage].ToString());
                    txtStage03_Ref.Text = dsTemp.Tables[0].Rows[0]["cartnum"].ToString();
                    lblStage03_Lib.Text = dsTemp.Tables[0].Rows[0]["cartname" + VariablesGlobales.Globales.CurrentLanguage].ToString();
                }
            }

            if (txtStage03_Ref.Enabled) {
                txtStage03_Ref.SelectAll();
                txtStage03_Ref.Focus();
            }
        }

        /// <summary>
        /// Checks a structured communication and returns an error message, or an empty string when
        /// the text is valid or blank. Slashes are removed, and the 12 remaining characters must be
        /// 10 digits followed by two check digits equal to those 10 digits modulo 97. Example:
        /// "123/4567/89002" becomes "123456789002"; 1234567890 % 97 is 2, which matches "02", so it
        /// passes.
        /// </summary>
        public string Entries_Validate_Communic(string paramCommunic)
        {
            string retVal = "";
            string communic = paramCommunic.Replace("/", "");
            if (communic.Length == 12) {
                long checkDigits, baseNum;
                if (!long.TryParse(communic.Substring(10, 2), out checkDigits) || !long.TryParse(communic.Substring(0, 10), out baseNum) || checkDigits != baseNum % 97) {
                    retVal = VariablesGlobales.Globales.Get_Translation(RM, "msgLab072", "La communication n'est pas correcte !");
                }
            } else {
                // Any nonblank text whose length after removing slashes is not 12 gets the length
                // message.
                if (communic.Length > 0) {
                    retVal = VariablesGlobales.Globales.Get_Translation(RM, "msgLab073", "La communication doit comprendre 12 chiffres !");
                }
            }
            return retVal;
        }



        /// <summary>
        /// Validates the whole entry in one pass. Each check sets or clears its own errorMain icon
        /// and can only lower valid, so every failing field shows its error at the same time.
        /// Returns true only when no check failed.
        /// </summary>
        public bool Entries_Validated()
        {
            bool valid = true;
            double i = 0d;
            string communic = "";

            if (txtDate.TextLength == 0) {
                errorMain.SetError(txtDate, VariablesGlobales.Globales.Get_Translation(RM, "msgLab046", "Le champ 'Date' ne peut pas être vide !"));
                valid = false;
            } else {
                errorMain.SetError(txtDate, null);
            }

            if (txtDueDate.TextLength == 0) {
                errorMain.SetError(txtDueDate, VariablesGlobales.Globales.Get_Translation(RM, "msgLab047", "Le champ 'Date d'échéance' ne peut pas être vide !"));
                valid = false;
            } else {
                errorMain.SetError(txtDueDate, null);
                // The order of the dates is checked only when both are filled. A due date on the
                // same day passes and an earlier one fails. Text that Convert.ToDateTime cannot
                // read puts the FormatException message on the due date.
                if (txtDate.TextLength != 0) {
                    try {
                        if (System.DateTime.Compare(Convert.ToDateTime(txtDueDate.Text), Convert.ToDateTime(txtDate.Text)) < 0) {
                            errorMain.SetError(txtDueDate, VariablesGlobales.Globales.Get_Translation(RM, "msgLab048", "La date d'échéance est antérieure à la date de la pièce"));
                            valid = false;
                        }
                    } catch (FormatException ex) {
                        errorMain.SetError(txtDueDate, ex.Message);
                        valid = false;
                    }
                }
            }

            if (txtMontant.TextLength == 0) {
                errorMain.SetError(txtMontant, VariablesGlobales.Globales.Get_Translation(RM, "msgLab049", "Le champ 'Montant à payer' ne peut pas être vide !"));
                valid = false;
            } else if (!Double.TryParse(txtMontant.Text, out double montant)) {
                errorMain.SetError(txtMontant, VariablesGlobales.Globales.Get_Translation(RM, "msgLab049", "Le champ 'Montant' n'est pas valide !"));
                valid = false;
            } else {
                errorMain.SetError(txtMontant, null);
            }

            if (lblNumber_.Text.Length == 0) {
                errorMain.SetError(lblNumber_, VariablesGlobales.Globales.Get_Translation(RM, "msgLab050", "Le champ 'Numéro de la pièce' ne peut pas être vide !"));
                valid = false;
            } else {
                errorMain.SetError(lblNumber_, null);
            }

            if (txtSuppCode.TextLength == 0) {
                errorMain.SetError(txtSuppCode, VariablesGlobales.Globales.Get_Translation(RM, "msgLab051", "Le champ 'Référence' ne peut pas être vide !"));
                valid = false;
            } else {
                //contrôle si la référence existe       
                if (VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToLong("select custid from customers where custtype = " + TypeSaisie + " and custcode = '" + txtSuppCode.Text.Replace("'", "''") + "' and custmasked = false") == 0 || VariablesGlobales.Globales.referenceSearch.RefNum <= 0) {
                    errorMain.SetError(txtSuppCode, VariablesGlobales.Globales.Get_Translation(RM, "msgLab053", "Cette référence n'existe pas !"));
                    valid = false;
                } else {
                    errorMain.SetError(txtSuppCode, null);
                }
            }

            // Only the structured box is checked, whichever communication option is selected, and
            // a blank box passes.
            communic = Entries_Validate_Communic(txtCommStruct.Text);
            if (communic.Length > 0) {
                errorMain.SetError(txtCommStruct, communic);
                valid = false;
            }

            // At least one distribution line is required, and the amount left to distribute in
            // lblStage03_TotRepart must be exactly 0. If that label does not parse as a number,
            // this check neither fails nor clears its error.
            if (dtgStage03.Rows.Count == 0) {
                errorMain.SetError(lblStage03_TotRepart, VariablesGlobales.Globales.Get_Translation(RM, "msgLab105", "Les imputations ne sont pas correctes !"));
                valid = false;
            } else {
                if (Double.TryParse(lblStage03_TotRepart.Text, out i)) {
                    if (i != 0) {
                        errorMain.SetError(lblStage03_TotRepart, VariablesGlobales.Globales.Get_Translation(RM, "msgLab052", "Le montant à répartir doit être égale à zéro !"));
                        valid = false;
                    } else
                        errorMain.SetError(lblStage03_TotRepart, null);
                }
            }
            return valid;
        }



        /// <summary>
        /// Shows one of the four stage panels and focuses its first control; any other number shows
        /// stage 1 without moving focus. Before switching, both stage total labels are set from
        /// txtMontant, which counts as 0 when it does not parse.
        /// </summary>
        public void Entries_StageView(int viewnumparam)
        {
            int signe = 1;
            double i = 0d;
            double.TryParse(txtMontant.Text, out i);
            lblStage2_TotFact.Text = i.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
            lblStage03_TotFact.Text = i.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);

            switch (viewnumparam) {
                case 1:
                    pnlStage1.Visible = true;
                    pnlStage2.Visible = false;
                    pnlStage3.Visible = false;
                    pnlStage4.Visible = false;
                    txtDate.Focus();
                    break;

                case 2:
                    pnlStage2.Visible = true;
                    pnlStage1.Visible = false;
                    pnlStage3.Visible = false;
                    pnlStage4.Visible = false;
                    txtStage2_HTVA01.Focus();
                    break;

                case 3:
                    // Stage 3 is the payment view. The VAT inputs are locked, the document number
                    // and customer are copied from stage 1, and the amount still to pay is
                    // proposed.
                    cmbStage03_VatRate.SelectedIndex = 0;
                    cmbStage03_VatRate.Enabled = false;
                    cmbStage03_VatCode.Enabled = false;
                    pnlStage3.Visible = true;
                    pnlStage1.Visible = false;
                    pnlStage2.Visible = false;
                    pnlStage4.Visible = false;
                    lblStage03_PaieDocNum.Text = lblNumber_.Text;
                    // Type 1 keeps the amount's sign and labels the party as debtor; other types
                    // negate the amount and label it supplier. Example: a type 2 entry of 100
                    // whose payments Entries_Stage03_PaieGetTotal totals at -40 gives a total of
                    // -100 and proposes -60.
                    if (TypeSaisie == 1) {
                        signe = 1;
                        lblCust.Text = VariablesGlobales.Globales.Get_Translation(RM, "msgLab002", "Débiteur");
                    } else {
                        signe = -1;
                        lblCust.Text = VariablesGlobales.Globales.Get_Translation(RM, "msgLab006", "Fournisseur");
                    }
                    lblStage03_PaieCust.Text = lblSuppName.Text + " - " + lblSuppVatNum.Text;
                    lblStage03_PaieMontTot.Text = (Convert.ToDouble(txtMontant.Text) * signe).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
                    txtStage03_PaieMont.Text = (Convert.ToDouble(lblStage03_PaieMontTot.Text) - Entries_Stage03_PaieGetTotal()).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
                    // The communication shown comes from the box matching the selected
                    // communication option.
                    if (rbtCommunic_01.Checked)
                        lblStage03_PaieCommunic.Text = txtCommSimple.Text;
                    else
                        lblStage03_PaieCommunic.Text = txtCommStruct.Text;

                    if (cmbStage03_PaieFinancier.Enabled) {
                        cmbStage03_PaieFinancier.Focus();
                    }
                    break;

                case 4:
                    // Switching to the list stage clears DocModif, which lets Entries_Delete run
                    // from the list afterwards.
                    DocModif = false;
                    pnlStage1.Visible = false;
                    pnlStage2.Visible = false;
                    pnlStage3.Visible = false;
                    pnlStage4.Visible = true;
                    break;

                default:
                    pnlStage1.Visible = true;
                    pnlStage2.Visible = false;
                    pnlStage3.Visible = false;
                    pnlStage4.Visible = false;
                    break;
            }
        }

    }

}
