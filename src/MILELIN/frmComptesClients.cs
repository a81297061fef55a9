/*
 * Keeps customer and supplier records for the form: a selected grid row is copied into the edit
 * controls, the controls are cleared for a new record, and the record is saved as an SQL insert or
 * update, deleted or printed. CliType picks the record kind. Type 1 gets the debtor title, and
 * type 2 also stores a rubric and an activity id. Clients_Load and Clients_New set the shared
 * state that Clients_Save reads later: lgCliID, bCliNew, listRowNum and the original code kept in
 * txtClients_Code.Tag. A successful save fills the global referenceSearch object with the saved
 * values, reloads the grid and leaves the form cleared and read-only.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.ServiceModel.Configuration;
using System.ServiceModel.Security;
using System.Linq;

namespace MILELIN
{
    public partial class frmComptesClients : Form
    {
        /// <summary>
        /// Saves only when bCliModif is set and Clients_Validated returns true. bCliNew chooses
        /// between an insert and an update of the row whose id is lgCliID. A code already used by
        /// another record of the same CliType blocks the save and shows an error. After a save the
        /// grid is reloaded and the form is reset through Clients_New and then disabled.
        /// </summary>
        private void Clients_Save()
        {
            // Holds whether the typed code may be written. It is only set to false when the code
            // was changed and Clients_ExistID finds it on another record.
            bool bRet = true;
            string strSQL = "";
            string strCliType;
            if (CliType == 1)
                strCliType = VariablesGlobales.Globales.Get_Translation(RM, "msgLab057", "Débiteurs");
            else
                strCliType = VariablesGlobales.Globales.Get_Translation(RM, "msgLab057", "Fournisseurs");

            // If nothing was modified, the else branch only tells the user there is no data to
            // save. Validation and the database are not touched.
            if (bCliModif == true)
            {
                if (Clients_Validated() == true)
                {
                    if (bCliModif == true)
                    {
                        if (bCliNew == true)
                        {
                            // The insert runs only when no record of this CliType already uses the
                            // trimmed code. Otherwise the code box is emptied so a different code
                            // has to be typed.
                            if (Clients_ExistID(txtClients_Code.Text.Trim(), CliType) == false)
                            {
                                // The column list must stay in the same order as the values
                                // appended below. The two extra type-2 columns are added here and
                                // their values at the matching point further down, so both parts
                                // must change together.
                                strSQL = "insert into customers (custdatecrea, custdatemodif, custtype, custcode, custname," +
                                "custvattype,custvatnum,custadr01,custadr02,custadrnum,custpoco,custloc,custstate,custcountry," +
                                "custmasked,custtele,custfax,custgsm,custemail,custurl,custsoctype,custgeneri,custhistor," +
                                "custcharge,custmatch,custf281,custmemo,custbanknum,custiban,custbic,custbankname,custbankagenc";
                                // Only type 2 records have rubric and activity columns in the
                                // statement. Other types leave those columns out of the insert
                                // entirely.
                                if (CliType == 2)
                                {
                                    strSQL = strSQL + ",custrubid,custactid";
                                }
                                // Text values have each single quote doubled so they stay inside
                                // their SQL literal, e.g. O'Neil becomes O''Neil. Booleans are
                                // written through bool.ToString as True or False. The VAT field is
                                // the upper-cased code, a space, then the number, e.g. "be" and
                                // "0123" give "BE 0123". custstate is always written as an empty
                                // string, and custf281 stores the combo index.
                                strSQL = strSQL + ") values('" + DateTime.Now + "','" + DateTime.Now +"'," + CliType +
                                //code | intitulé
                                ",'" + txtClients_Code.Text.Replace("'", "''") + "','" + txtClients_Name.Text.Replace("'", "''") + "'," +
                                //TVA : assujetti / n°
                                "" + rbtClients_Ass01.Checked + ",'" + txtClients_VatCode.Text.ToUpper().Trim().Replace("'", "''") + " " + txtClients_VatNum.Text.Trim().Replace("'", "''") +
                                //adresse
                                "','" + txtClients_Adr1.Text.Replace("'", "''") + "','" + txtClients_Adr2.Text.Replace("'", "''") + "'," +
                                "'" + txtClients_AdrNum.Text.Replace("'", "''") + "'," +
                                //code postal | localité || pays
                                "'" + txtClients_PoCo.Text.Replace("'", "''") + "','" + txtClients_Loc.Text.Replace("'", "''") + "','','" + cmClients_Pays.SelectedValue.ToString() + "'," +
                                //masqué | téléphone | fax | gsm | email | url
                                "" + rbtClients_Mask01.Checked + ",'" + txtClients_Tel.Text.Replace("'", "''") + "','" + txtClients_Fax.Text.Replace("'", "''") + "','" + txtClients_GSM.Text.Replace("'", "''") + "'," +
                                "'" + txtClients_Email.Text.Replace("'", "''") + "','" + txtClients_URL.Text.Replace("'", "''") + "'," +
                                //form.société | reg.professionnel | reg.commercial | f310 | f None | memo | banque num | banque IBAN | banque BIC
                                "" + rbtClients_SocType01.Checked + "," + rbtClients_Generi01.Checked + "," + rbtClients_Histor01.Checked + "," +
                                "" + rbtClients_Charge01.Checked + "," + rbtClients_Matched01.Checked + "," + cmbFiche281.SelectedIndex + ",'" +
                                "" + txtClients_Memo.Text.Replace("'", "''") + "','" + txtClients_BankNum.Text.Replace("'", "''") + "','" + txtClients_IBAN.Text.Replace("'", "''") +
                                "','" + txtClients_BIC.Text.Replace("'", "''") + "','" + txtClients_BankName.Text.Replace("'", "''") + "','" + txtClients_BankAgence.Text.Replace("'", "''") + "'";
                                // Appends the rubric and activity ids that match the two columns
                                // added for type 2. Convert.ToInt64 needs both combos to have a
                                // numeric selected value.
                                if (CliType == 2)
                                {
                                    strSQL = strSQL + "," + Convert.ToInt64(cmbClients_Rubriques.SelectedValue.ToString()) + "," + Convert.ToInt64(cmbClients_Activites.SelectedValue.ToString());
                                }
                                strSQL = strSQL + ")";
                                // Runs the insert first and then rebuilds the shared
                                // referenceSearch object. ReferenceDataInit resets it before the
                                // fields are filled with the values just saved.
                                VariablesGlobales.Globales.dbFAEG.Save_DataSet(strSQL);
                                //maj de l objet referenceSearch
                                VariablesGlobales.Globales.referenceSearch.ReferenceDataInit();
                                // The new record's number comes from Get_LastID on
                                // customers.custid, asked right after the insert.
                                VariablesGlobales.Globales.referenceSearch.RefNum = VariablesGlobales.Globales.dbFAEG.Get_LastID("customers", "custid");
                                // For type 2 the rubric and activity ids come from the combos, the
                                // same values that were inserted.
                                if (CliType == 2)
                                {
                                    VariablesGlobales.Globales.referenceSearch.RefRubr = Convert.ToInt64(cmbClients_Rubriques.SelectedValue.ToString()); ;
                                    VariablesGlobales.Globales.referenceSearch.RefActi = Convert.ToInt64(cmbClients_Activites.SelectedValue.ToString());
                                }
                                else
                                {
                                    // Records that are not type 2 get rubric 1 and activity 1 in
                                    // referenceSearch, because the customers row has no such
                                    // values for them.
                                    VariablesGlobales.Globales.referenceSearch.RefRubr = 1;
                                    VariablesGlobales.Globales.referenceSearch.RefActi = 1;
                                }
                                VariablesGlobales.Globales.referenceSearch.RefCode = txtClients_Code.Text.Trim();
                                VariablesGlobales.Globales.referenceSearch.RefLibel = txtClients_Name.Text.Trim();
                                VariablesGlobales.Globales.referenceSearch.RefCountry = cmClients_Pays.SelectedValue.ToString();
                                VariablesGlobales.Globales.referenceSearch.RefPostCode = txtClients_PoCo.Text.Trim();
                                VariablesGlobales.Globales.referenceSearch.RefLocality = txtClients_Loc.Text.Trim();
                                VariablesGlobales.Globales.referenceSearch.RefStreet = txtClients_Adr1.Text.Trim();
                                VariablesGlobales.Globales.referenceSearch.RefStreetNum = txtClients_AdrNum.Text.Trim();
                                // RefVatNum receives only the number part of the VAT field,
                                // without the two-letter code that is stored in the database.
                                VariablesGlobales.Globales.referenceSearch.RefVatNum = txtClients_VatNum.Text.Trim();
                                VariablesGlobales.Globales.referenceSearch.RefMemo = txtClients_Memo.Text.Trim();
                                VariablesGlobales.Globales.referenceSearch.BankNum = txtClients_BankNum.Text.Trim();
                                VariablesGlobales.Globales.referenceSearch.BankIBAN  = txtClients_IBAN.Text.Trim();
                                VariablesGlobales.Globales.referenceSearch.BankBIC = txtClients_BIC.Text.Trim();
                                //fin maj
                                TblClients = VariablesGlobales.Globales.dbFAEG.Get_Dataset("select * from customers where custtype = " + CliType.ToString() + " and custsyst = false order by custcode").Tables[0];
                                // Rebinds the grid to the reloaded table. It holds rows of the
                                // current CliType only, skips rows flagged custsyst and is ordered
                                // by custcode, so the new record appears at its sorted position.
                                this.dtgClients.DataSource = TblClients;
                                // Clients_New clears the controls, sets bCliNew and enables the
                                // fields. Clients_Enabled(false) then disables them again, so the
                                // form ends up empty and read-only after a save.
                                Clients_Toolbar(false);
                                Clients_New();
                                Clients_Enabled(false);
                            }
                            else
                            {
                                // The duplicate code is wiped before the error is shown. The other
                                // fields keep their values so the user can retry with a new code.
                                txtClients_Code.Text = "";
                                MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab001", "Impossible d'enregistrer cette fiche, le code existe déjà !"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        else
                        {
                            // The Tag holds the code as Clients_Load read it. The uniqueness check
                            // runs only when the code was edited, so a record that keeps its own
                            // code is not rejected as a duplicate of itself.
                            if(txtClients_Code.Tag.ToString() != txtClients_Code.Text)
                            {
                                bRet = !Clients_ExistID(txtClients_Code.Text.Trim(), CliType);
                            }
                            else
                            {
                                bRet = true;
                            }
                            
                            // The update is built only when bRet allows the code. It writes every
                            // editable column and then the memo, and applies only to the row whose
                            // custid equals lgCliID.
                            if(bRet == true)
                            {
                                //create sql update request
                                strSQL = "update customers set custdatemodif = '" + DateTime.Now + "'," + "custcode = '" + txtClients_Code.Text.Replace("'", "''") + "',";
                                // As in the insert, rubric and activity are updated only for type
                                // 2 records.
                                if (CliType == 2)
                                {
                                    strSQL = strSQL + "custrubid = " + Convert.ToInt64(cmbClients_Rubriques.SelectedValue.ToString()) + ",custactid = " + Convert.ToInt64(cmbClients_Activites.SelectedValue.ToString()) + ",";
                                }
                                strSQL = strSQL +
                                    //tva
                                    "custvattype = " + rbtClients_Ass01.Checked + ",custvatnum = '" + txtClients_VatCode.Text.Trim().Replace("'", "''") + " " + txtClients_VatNum.Text.Trim().Replace("'", "''") + "'," +
                                    //nom
                                    "custname = '" + txtClients_Name.Text.Replace("'", "''") + "'," +
                                    //adresse
                                    "custadr01 = '" + txtClients_Adr1.Text.Replace("'", "''") + "',custadr02 = '" + txtClients_Adr2.Text.Replace("'", "''") + "'," +
                                    "custadrnum = '" + txtClients_AdrNum.Text.Replace("'", "''") + "'," +
                                    //code postal | localité || pays
                                    "custpoco = '" + txtClients_PoCo.Text.Replace("'", "''") + "',custloc = '" + txtClients_Loc.Text.Replace("'", "''") + "',custstate = ''," +
                                    "custcountry = '" + cmClients_Pays.SelectedValue.ToString() + "'," +
                                    //masqué | téléphone | fax | gsm | email | url
                                    "custmasked = " + rbtClients_Mask01.Checked + ",custtele = '" + txtClients_Tel.Text.Replace("'", "''") + "',custfax = '" + txtClients_Fax.Text.Replace("'", "''") + "',custgsm = '" + txtClients_GSM.Text.Replace("'", "''") + "'," +
                                    "custemail = '" + txtClients_Email.Text.Replace("'", "''") + "',custurl = '" + txtClients_URL.Text.Replace("'", "''") + "'," +
                                    //banque num | banque IBAN | banque BIC | banque nom | banque agence
                                    "custbanknum = '" + txtClients_BankNum.Text.Replace("'", "''") + "',custiban = '" + txtClients_IBAN.Text.Replace("'", "''") + "',custbic = '" + txtClients_BIC.Text.Replace("'", "''") + "'," +
                                    "custbankname = '" + txtClients_BankName.Text.Replace("'", "''") + "',custbankagenc = '" + txtClients_BankAgence.Text.Replace("'", "''") + "'," +
                                    //form.société | reg.professionnel | reg.commercial | f310 | f None | memo
                                    "custsoctype = " + rbtClients_SocType01.Checked + ",custgeneri = " + rbtClients_Generi01.Checked + ",custhistor = " + rbtClients_Histor01.Checked + "," +
                                    "custcharge = " + rbtClients_Charge01.Checked + ",custmatch = " + rbtClients_Matched01.Checked + ",custf281 = " + cmbFiche281.SelectedIndex + ", custmemo = '" +
                                    txtClients_Memo.Text.Trim().Replace("'", "''") + "' where custid = " + lgCliID;

                                //perform update
                                VariablesGlobales.Globales.dbFAEG.Save_DataSet(strSQL);
                                // After the update, referenceSearch is reset and refilled the same
                                // way as after an insert.
                                VariablesGlobales.Globales.referenceSearch.ReferenceDataInit();
                                // Here the record number is read from the selected grid row rather
                                // than from lgCliID. A row must still be selected at this point,
                                // otherwise SelectedRows[0] throws.
                                VariablesGlobales.Globales.referenceSearch.RefNum = Convert.ToInt32(dtgClients.SelectedRows[0].Cells["CUSTID"].Value);
                                // Type 2 gets the combo ids, and any other type gets 1 for both
                                // rubric and activity, matching the insert branch.
                                if (CliType == 2)
                                {
                                    VariablesGlobales.Globales.referenceSearch.RefRubr = Convert.ToInt64(cmbClients_Rubriques.SelectedValue.ToString());
                                    VariablesGlobales.Globales.referenceSearch.RefActi = Convert.ToInt64(cmbClients_Activites.SelectedValue.ToString());
                                }
                                else
                                {
                                    VariablesGlobales.Globales.referenceSearch.RefRubr = 1;
                                    VariablesGlobales.Globales.referenceSearch.RefActi = 1;
                                }
                                VariablesGlobales.Globales.referenceSearch.RefCode = txtClients_Code.Text.Trim();
                                VariablesGlobales.Globales.referenceSearch.RefLibel = txtClients_Name.Text.Trim();
                                VariablesGlobales.Globales.referenceSearch.RefCountry = cmClients_Pays.SelectedValue.ToString();
                                VariablesGlobales.Globales.referenceSearch.RefPostCode = txtClients_PoCo.Text.Trim();
                                VariablesGlobales.Globales.referenceSearch.RefLocality = txtClients_Loc.Text.Trim();
                                VariablesGlobales.Globales.referenceSearch.RefStreet = txtClients_Adr1.Text.Trim();
                                VariablesGlobales.Globales.referenceSearch.RefStreetNum = txtClients_AdrNum.Text.Trim();
                                VariablesGlobales.Globales.referenceSearch.RefVatNum = txtClients_VatNum.Text.Trim();
                                VariablesGlobales.Globales.referenceSearch.RefMemo = txtClients_Memo.Text.Trim();
                                VariablesGlobales.Globales.referenceSearch.BankNum = txtClients_BankNum.Text.Trim();
                                VariablesGlobales.Globales.referenceSearch.BankIBAN = txtClients_IBAN.Text.Trim();
                                VariablesGlobales.Globales.referenceSearch.BankBIC = txtClients_BIC.Text.Trim();
                                //fin maj
                                //select all customers
                                TblClients = VariablesGlobales.Globales.dbFAEG.Get_Dataset("select * from customers where custtype = " + CliType.ToString() + " and custsyst = false order by custcode").Tables[0];
                                // The table is reloaded after the update so the grid shows the
                                // edited values in custcode order.
                                this.dtgClients.DataSource = TblClients;
                                Clients_Toolbar(false);
                                Clients_New();
                                Clients_Enabled(false);
                            }
                            else
                            {
                                // A code that clashes with another record is put back to the value
                                // kept in Tag, and then the error is shown.
                                txtClients_Code.Text = txtClients_Code.Tag.ToString();
                                MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab001", "Impossible d'enregistrer cette fiche, le code existe déjà !"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        // Runs after both the insert and the update branches. It hides the
                        // maintenance toolbar and scrolls back to listRowNum, the row index
                        // Clients_Load last recorded, then selects that row again.
                        tabClients.Focus();
                        Clients_MaintToolbar(false);
                        dtgClients.FirstDisplayedScrollingRowIndex = listRowNum;
                        dtgClients.Rows[listRowNum].Selected = true;
                    }
                }
            }
            else
            {
                // Reached only when bCliModif is false. This is an information message, not an
                // error.
                MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab002", "Il n'y a pas de donnée à enregistrer."), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            // The code box ends up disabled on every path out of this method, including a failed
            // validation.
            txtClients_Code.Enabled = false;
        }
        /// <summary>
        /// Puts the form in new-record mode. The title is reset from CliType, every field is
        /// cleared, default options are chosen, lgCliID is set to 0 and bCliNew to true, so the
        /// next Clients_Save inserts. Contacts are detached and disabled because there is no record
        /// id yet.
        /// </summary>
        private void Clients_New()
        {
            // The title is rebuilt from scratch, so no record name from an earlier load stays in
            // it.
            this.Text = "";
            if (CliType == 1)
                this.Text = this.Text + VariablesGlobales.Globales.Get_Translation(RM, "msgLab060", "Gestion des débiteurs");
            else
                this.Text = this.Text + VariablesGlobales.Globales.Get_Translation(RM, "msgLab061", "Gestion des fournisseurs");

            txtClients_Code.Text = "";
            // Clearing the Tag too leaves no original code that Clients_Save could compare
            // against.
            txtClients_Code.Tag = "";
            txtClients_VatCode.Text = "";
            txtClients_VatNum.Text = "";
            txtClients_Name.Text = "";
            txtClients_Adr1.Text = "";
            txtClients_Adr2.Text = "";
            txtClients_AdrNum.Text = "";
            txtClients_PoCo.Text = "";
            txtClients_Loc.Text = "";
            txtClients_Tel.Text = "";
            txtClients_Fax.Text = "";
            txtClients_GSM.Text = "";
            txtClients_Email.Text = "";
            txtClients_URL.Text = "";
            txtClients_BankNum.Text = "";
            txtClients_IBAN.Text = "";
            txtClients_BIC.Text = "";
            txtClients_BankName.Text = "";
            txtClients_BankAgence.Text = "";
            lblClients_MontTot.Text = "";
            lblClients_MontEchu.Text = "";
            // Defaults for a new record: the Ass01 VAT option is checked and the Mask02 option is
            // checked. TabStop is turned off on each of these radio buttons.
            rbtClients_Ass01.Checked = true;
            rbtClients_Mask02.Checked = true;
            rbtClients_Ass01.TabStop = false;
            rbtClients_Ass02.TabStop = false;
            rbtClients_Mask01.TabStop = false;
            rbtClients_Mask02.TabStop = false;
            // The country combo defaults to SignFabrCountry from the Signaletique settings of the
            // dbFAEG connection.
            cmClients_Pays.SelectedValue = VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrCountry;
            // The F281 combo and the rubric and activity combos go back to their first entries.
            // Each combo needs at least one item for SelectedIndex 0 to be valid.
            cmbFiche281.SelectedIndex = 0;
            cmbClients_Rubriques.SelectedIndex = 0;
            cmbClients_Activites.SelectedIndex = 0;
            // Company type defaults to SocType02, while the generic, history, charge and matched
            // options default to their 01 buttons. These are the same defaults Clients_Load
            // applies before it reads a row.
            rbtClients_SocType02.Checked = true;
            rbtClients_Generi01.Checked = true;
            rbtClients_Histor01.Checked = true;
            rbtClients_Charge01.Checked = true;
            rbtClients_Matched01.Checked = true;
            rbtClients_SocType01.TabStop = false;
            rbtClients_SocType02.TabStop = false;
            rbtClients_Generi01.TabStop = false;
            rbtClients_Generi02.TabStop = false;
            rbtClients_Histor01.TabStop = false;
            rbtClients_Histor02.TabStop = false;
            rbtClients_Charge01.TabStop = false;
            rbtClients_Charge02.TabStop = false;
            rbtClients_Matched01.TabStop = false;
            rbtClients_Matched02.TabStop = false;
            txtClients_Memo.Text = "";
            txtClients_CoName.Text = "";
            txtClients_CoTele.Text = "";
            txtClients_CoFax.Text = "";
            txtClients_CoGSM.Text = "";
            txtClients_CoEmail.Text = "";
            txtClients_CoMemo.Text = "";
            // The contact editor is reset to new-contact mode, and its grid is unbound and
            // disabled until a record has been saved and loaded.
            bCliContModif = false;
            bCliContNew = true;
            dtgClients_Contacts.DataSource = null;
            dtgClients_Contacts.Enabled = false;
            tstClients_Contacts.Enabled = false;
            // lgCliID 0, bCliModif false and bCliNew true together make the next save an insert.
            // The insert still only happens once something else sets bCliModif.
            lgCliID = 0;
            bCliModif = false;
            bCliNew = true;
            Clients_Enabled(true);
            Clients_Contact_Enabled(false);
            Clients_Toolbar(true);
            tabClients.SelectedIndex = 0;
            // The VAT code box gets focus and selects its text when it is enabled.
            // Clients_Enabled(true) has just enabled it.
            if (txtClients_VatCode.Enabled == true)
            {
                txtClients_VatCode.SelectAll();
                txtClients_VatCode.Focus();
            }
            Clients_MaintToolbar(true);

        }
        /// <summary>
        /// Deletion needs both Clients_Deletable to return true and a Yes in the confirmation box.
        /// If the record is not deletable, the method returns without any message. After deleting,
        /// the grid is reloaded with the same type filter and ordering used elsewhere.
        /// </summary>
        private void Clients_Delete(long artID)
        {
            if(Clients_Deletable(artID) == true)
            {
                if (MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab003", "Voulez-vous supprimer la fiche ?"), this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    // The row is removed by its custid, the value passed in as artID.
                    string sqlStr = "delete * from customers where custid = " + artID;
                    VariablesGlobales.Globales.dbFAEG.Save_DataSet(sqlStr);
                    TblClients = VariablesGlobales.Globales.dbFAEG.Get_Dataset("select * from customers where custtype = " + CliType.ToString() + " and custsyst = false order by custcode").Tables[0];
                    this.dtgClients.DataSource = TblClients;
                    Clients_MaintToolbar(false);
                }
            }
        }
        /// <summary>
        /// Opens the report form modally with the list-print key and CliType, so the printout
        /// covers the current record kind.
        /// </summary>
        private void Clients_Print()
        {
            frmEditions NEditions = new frmEditions("CUSTSUPPLISTPRINT", CliType,"","",true);
            NEditions.ShowDialog();
        }
        /// <summary>
        /// Copies the selected grid row into the edit controls. bCliNew is false, so a later save
        /// updates lgCliID. Every field is cleared first so values from the previous record never
        /// remain. bCliLoad is set true and bCliEnabled stays false while the fields are filled,
        /// and bCliEnabled is set true at the end. With no selected row, the fields and contacts
        /// are disabled and lgCliID stays 0.
        /// </summary>
        private void Clients_Load()
        {
            lgCliID = 0;
            string sVatNum;
            bCliModif = false;
            bCliNew = false;
            bCliLoad = true;
            bCliEnabled = false;

            //init selon modif éventuelle de la table
            txtClients_Code.Text = "";
            txtClients_Code.Tag = "";
            txtClients_VatCode.Text = "";
            txtClients_VatNum.Text = "";
            txtClients_Name.Text = "";
            txtClients_Adr1.Text = "";
            txtClients_Adr2.Text = "";
            txtClients_AdrNum.Text = "";
            txtClients_PoCo.Text = "";
            txtClients_Loc.Text = "";
            // The rubric and activity combos are reset to their first entries so that non-type-2
            // records show neutral values.
            cmbClients_Rubriques.SelectedIndex = 0;
            cmbClients_Activites.SelectedIndex = 0;
            txtClients_Tel.Text = "";
            txtClients_Fax.Text = "";
            txtClients_GSM.Text = "";
            txtClients_Email.Text = "";
            txtClients_URL.Text = "";
            txtClients_BankNum.Text = "";
            txtClients_IBAN.Text = "";
            txtClients_BIC.Text = "";
            txtClients_BankName.Text = "";
            txtClients_BankAgence.Text = "";
            lblClients_MontTot.Text = "";
            lblClients_MontEchu.Text = "";
            // The attached-item label is cleared here and refilled by the item lookup further
            // down.
            lblClients_ArtMemo.Text = "";
            rbtClients_Ass01.Checked = true;
            rbtClients_Mask02.Checked = true;
            rbtClients_Ass01.TabStop = false;
            rbtClients_Ass02.TabStop = false;
            rbtClients_Mask01.TabStop = false;
            rbtClients_Mask02.TabStop = false;
            rbtClients_SocType02.Checked = true;
            rbtClients_Generi01.Checked = true;
            rbtClients_Histor01.Checked = true;
            rbtClients_Charge01.Checked = true;
            rbtClients_Matched01.Checked = true;
            rbtClients_SocType01.TabStop = false;
            rbtClients_SocType02.TabStop = false;
            rbtClients_Generi01.TabStop = false;
            rbtClients_Generi02.TabStop = false;
            rbtClients_Histor01.TabStop = false;
            rbtClients_Histor02.TabStop = false;
            rbtClients_Charge01.TabStop = false;
            rbtClients_Charge02.TabStop = false;
            rbtClients_Matched01.TabStop = false;
            rbtClients_Matched02.TabStop = false;
            if (dtgClients.SelectedRows.Count > 0)
            {
                // The row index is kept so that Clients_Save can scroll back to the same row and
                // select it after reloading the grid.
                listRowNum = dtgClients.SelectedRows[0].Index;
                // lgCliID identifies the row that a later update or delete targets. CUSTID must
                // hold a numeric value.
                lgCliID = Convert.ToInt64(dtgClients.SelectedRows[0].Cells["CUSTID"].Value.ToString().Trim());
                this.Text = "";
                if (CliType == 1)
                    this.Text = this.Text + VariablesGlobales.Globales.Get_Translation(RM, "msgLab060", "Gestion des débiteurs");
                else
                    this.Text = this.Text + VariablesGlobales.Globales.Get_Translation(RM, "msgLab061", "Gestion des fournisseurs");
                // The title gets the record name appended, e.g. the debtor title followed by " : "
                // and the customer name.
                this.Text = this.Text + " : " + dtgClients.SelectedRows[0].Cells["CUSTNAME"].Value.ToString().Trim();
                

                txtClients_Code.Text = dtgClients.SelectedRows[0].Cells["CUSTCODE"].Value.ToString().Trim();
                // The Tag keeps the code as loaded. Clients_Save compares it with the edited code
                // to decide whether a uniqueness check is needed.
                txtClients_Code.Tag = dtgClients.SelectedRows[0].Cells["CUSTCODE"].Value.ToString().Trim();
                txtClients_Name.Text = dtgClients.SelectedRows[0].Cells["CUSTNAME"].Value.ToString().Trim();
                txtClients_Adr1.Text = dtgClients.SelectedRows[0].Cells["CUSTADR01"].Value.ToString().Trim();
                txtClients_Adr2.Text = dtgClients.SelectedRows[0].Cells["CUSTADR02"].Value.ToString().Trim();
                txtClients_AdrNum.Text = dtgClients.SelectedRows[0].Cells["CUSTADRNUM"].Value.ToString().Trim();
                txtClients_PoCo.Text = dtgClients.SelectedRows[0].Cells["CUSTPOCO"].Value.ToString().Trim();
                txtClients_Loc.Text = dtgClients.SelectedRows[0].Cells["CUSTLOC"].Value.ToString().Trim();
                txtClients_Tel.Text = dtgClients.SelectedRows[0].Cells["CUSTTELE"].Value.ToString().Trim();
                txtClients_Fax.Text = dtgClients.SelectedRows[0].Cells["CUSTFAX"].Value.ToString().Trim();
                txtClients_GSM.Text = dtgClients.SelectedRows[0].Cells["CUSTGSM"].Value.ToString().Trim();
                txtClients_Email.Text = dtgClients.SelectedRows[0].Cells["CUSTEMAIL"].Value.ToString().Trim();
                txtClients_URL.Text = dtgClients.SelectedRows[0].Cells["CUSTURL"].Value.ToString().Trim();
                txtClients_BankNum.Text = dtgClients.SelectedRows[0].Cells["CUSTBANKNUM"].Value.ToString().Trim();
                txtClients_IBAN.Text = dtgClients.SelectedRows[0].Cells["CUSTIBAN"].Value.ToString().Trim();
                txtClients_BIC.Text = dtgClients.SelectedRows[0].Cells["CUSTBIC"].Value.ToString().Trim();
                txtClients_BankName.Text = dtgClients.SelectedRows[0].Cells["CUSTBANKNAME"].Value.ToString().Trim();
                txtClients_BankAgence.Text = dtgClients.SelectedRows[0].Cells["CUSTBANKAGENC"].Value.ToString().Trim();

                // The stored VAT field is split into its first two characters as the code and the
                // trimmed rest as the number. For example "BE 0123" gives "BE" and "0123". A
                // one-character value fills only the code, and an empty value leaves both boxes
                // cleared.
                sVatNum = dtgClients.SelectedRows[0].Cells["CUSTVATNUM"].Value.ToString().Trim();
                if (sVatNum.Length > 0)
                {
                    txtClients_VatCode.Text = sVatNum.Substring(0, Math.Min(2, sVatNum.Length));
                    if (sVatNum.Length > 2)
                        txtClients_VatNum.Text = sVatNum.Substring(2).Trim();
                }
                cmClients_Pays.SelectedValue = dtgClients.SelectedRows[0].Cells["CUSTCOUNTRY"].Value.ToString().Trim();
                // CUSTF281 holds a combo index, the same value the save writes from SelectedIndex.
                cmbFiche281.SelectedIndex = Convert.ToInt16(dtgClients.SelectedRows[0].Cells["CUSTF281"].Value);
                if (CliType == 2)
                {
                    // For type 2 the rubric is selected first. The activity combo is then rebound
                    // to the activities whose actirubtype equals Clients_GetRubriqueParam for that
                    // rubric, read through dbSys. Only after that is the stored activity selected,
                    // so it is in the list when SelectedValue is set.
                    cmbClients_Rubriques.SelectedValue = Convert.ToInt32(dtgClients.SelectedRows[0].Cells["CUSTRUBID"].Value);
                    DataSet TblActivite = VariablesGlobales.Globales.dbSys.Get_Dataset("select * from custactivites where actirubtype = " + Clients_GetRubriqueParam(Convert.ToInt64(dtgClients.SelectedRows[0].Cells["CUSTRUBID"].Value.ToString())) + " order by actiid");
                    cmbClients_Activites.DataSource = TblActivite.Tables[0];
                    cmbClients_Activites.SelectedValue = Convert.ToInt32(dtgClients.SelectedRows[0].Cells["CUSTACTID"].Value);
                }

                // Each flag column expects a boolean cell value. The cast does not accept DBNull.
                // True checks the 01 radio button and false checks the 02 one.
                if ((bool)dtgClients.SelectedRows[0].Cells["CUSTVATTYPE"].Value == true)
                {
                    rbtClients_Ass01.Checked = true;
                }
                else
                {
                    rbtClients_Ass02.Checked = true;
                }

                // Same pattern for the masked flag: true checks Mask01 and false checks Mask02.
                if ((bool)dtgClients.SelectedRows[0].Cells["CUSTMASKED"].Value == true)
                {
                    rbtClients_Mask01.Checked = true;
                }
                else
                {
                    rbtClients_Mask02.Checked = true;
                }

                // The company type, generic, history, charge and matched flags follow the same
                // rule: true checks the 01 button of the pair and false the 02 button.
                if ((bool)dtgClients.SelectedRows[0].Cells["CUSTSOCTYPE"].Value == true)
                { rbtClients_SocType01.Checked = true; }
                else
                { rbtClients_SocType02.Checked = true; }
                if ((bool)dtgClients.SelectedRows[0].Cells["CUSTGENERI"].Value == true)
                { rbtClients_Generi01.Checked = true; }
                else
                { rbtClients_Generi02.Checked = true; }
                if ((bool)dtgClients.SelectedRows[0].Cells["CUSTHISTOR"].Value == true)
                { rbtClients_Histor01.Checked = true; }
                else
                { rbtClients_Histor02.Checked = true; }
                if ((bool)dtgClients.SelectedRows[0].Cells["CUSTCHARGE"].Value == true)
                { rbtClients_Charge01.Checked = true; }
                else
                { rbtClients_Charge02.Checked = true; }
                if ((bool)dtgClients.SelectedRows[0].Cells["CUSTMATCH"].Value == true)
                { rbtClients_Matched01.Checked = true; }
                else
                { rbtClients_Matched02.Checked = true; }
                txtClients_Memo.Text = dtgClients.SelectedRows[0].Cells["CUSTMEMO"].Value.ToString();

                //recherche d'article affecté
                string strSQL = "select * from attach_custitems,items where attaitemid = cartid and attacustid = " + dtgClients.SelectedRows[0].Cells["CUSTID"].Value.ToString();
                // Looks up items linked to this record through attach_custitems joined to items.
                // Only the first match is shown, as its number and French name. With no match the
                // translated "Aucun" label is shown instead.
                DataSet ds = VariablesGlobales.Globales.dbFAEG.Get_Dataset(strSQL);
                if(ds.Tables[0].Rows.Count > 0)
                {
                    lblClients_ArtMemo.Text = ds.Tables[0].Rows[0]["CARTNUM"] + " - " + ds.Tables[0].Rows[0]["CARTNAMEFR"];
                }
                else
                {
                    lblClients_ArtMemo.Text = VariablesGlobales.Globales.Get_Translation(RM, "msgLab062", "Aucun");
                }

                double m;

                m = 0;
                
                lblClients_MontTot.Text = m.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
                m = 0;
                lblClients_MontEchu.Text = m.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
                
                
                // Contacts become usable only now, because a record with an id is loaded.
                dtgClients_Contacts.Enabled = true;
                tstClients_Contacts.Enabled = true;
                Clients_Enabled(true);
                Clients_Toolbar(true);

                //sélectionne le premier control du tabControl en cours
                switch(this.tabClients.SelectedIndex)
                {
                    // Focus goes to the first useful control of whichever tab page is open. Index
                    // 3 uses the main grid when it is enabled and has rows, and falls back to the
                    // tab control otherwise. An index outside 0 to 4 leaves focus unchanged.
                    case 0:
                        txtClients_VatCode.Focus();
                        break;
                    case 1:
                        txtClients_Tel.Focus();
                        break;
                    case 2:
                        txtClients_BankNum.Focus();
                        break;
                    case 3:
                        if (dtgClients.Enabled == true && dtgClients.RowCount > 0)
                            dtgClients.Focus();
                        else
                            tabClients.Focus();
                        break;
                    // On page 4 focus goes to whichever company-type button is both checked and
                    // enabled. If neither is, focus is left unchanged.
                    case 4:
                        if (rbtClients_SocType01.Checked == true && rbtClients_SocType01.Enabled == true)
                            rbtClients_SocType01.Focus();
                        else if((rbtClients_SocType02.Checked == true && rbtClients_SocType02.Enabled == true))
                            rbtClients_SocType02.Focus();
                        break;
                }

                // The code-change button is available only when Clients_CodeUpdatable allows it
                // for this record id.
                butClients_Code.Enabled = Clients_CodeUpdatable(lgCliID);
            }
            else
            {
                // With no selected row the form stays empty and both the record and contact
                // editing are disabled.
                Clients_Enabled(false);
                Clients_Contact_Enabled(false);
            }
            // Set after the row has been copied in, whichever branch ran.
            bCliEnabled = true;
            Clients_MaintToolbar(true);
        }
        /// <summary>
        /// Turns editing of the main record fields on or off in one call. Disabling panel1 also
        /// disables every control inside it, since WinForms disables a container's children with
        /// it. The code box and the contact fields are not changed here; Clients_Save and
        /// Clients_Contact_Enabled set those.
        /// </summary>
        private void Clients_Enabled(bool bEnabled)
        {
            txtClients_VatCode.Enabled = bEnabled;
            txtClients_VatNum.Enabled = bEnabled;
            txtClients_Name.Enabled = bEnabled;
            txtClients_Adr1.Enabled = bEnabled;
            txtClients_Adr2.Enabled = bEnabled;
            txtClients_AdrNum.Enabled = bEnabled;
            txtClients_PoCo.Enabled = bEnabled;
            txtClients_Loc.Enabled = bEnabled;
            txtClients_Tel.Enabled = bEnabled;
            txtClients_Fax.Enabled = bEnabled;
            txtClients_GSM.Enabled = bEnabled;
            txtClients_Email.Enabled = bEnabled;
            txtClients_URL.Enabled = bEnabled;
            txtClients_BankNum.Enabled = bEnabled;
            txtClients_IBAN.Enabled = bEnabled;
            txtClients_BIC.Enabled = bEnabled;
            txtClients_BankName.Enabled = bEnabled;
            txtClients_BankAgence.Enabled = bEnabled;
            rbtClients_Mask01.Enabled = bEnabled;
            rbtClients_Mask02.Enabled = bEnabled;
            rbtClients_Ass01.Enabled = bEnabled;
            rbtClients_Ass02.Enabled = bEnabled;
            cmClients_Pays.Enabled = bEnabled;
            cmbClients_Rubriques.Enabled = bEnabled;
            cmbClients_Activites.Enabled = bEnabled;
            // The two amount labels are greyed along with the fields, so their enabled state
            // follows the record's editability.
            lblClients_MontTot.Enabled = bEnabled;
            lblClients_MontEchu.Enabled = bEnabled;
            panel1.Enabled = bEnabled;
            cmbFiche281.Enabled = bEnabled;
        }
    }
}
