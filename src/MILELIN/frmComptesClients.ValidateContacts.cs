/*
 * Supports the customer-accounts form. It validates a customer record before saving, checks a
 * customer's existence, deletability and code changes against the database, and drives the
 * history, contacts and payment pages. Validation checks the code and name first, then the VAT and
 * bank numbers, which run only while every earlier check has passed; each failure shows a
 * translated message box and moves focus to the field concerned. The contacts page is steered by
 * the flags bCliContNew and bCliContModif: Clients_Contact_New and Clients_Contact_Set prepare
 * them, and Clients_Contact_Save reads them to choose between insert and update. Keyboard handlers
 * route Enter, Tab and shortcut keys to these operations and move focus field by field across the
 * tab pages.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;


namespace MILELIN
{
    public partial class frmComptesClients : Form
    {
#region " Page 01 "
        /// <summary>
        /// Returns true only when every check that runs passes. Each failure shows its own error
        /// box and focuses the field it concerns, so two boxes can appear in one call when both the
        /// code and the name fail.
        /// </summary>
        private bool Clients_Validated()
        {
            bool bolRetVal = true;

            if (this.txtClients_Code.Text.Length == 0)
            {
                // For a new customer, an empty code is filled from the trimmed name and copied
                // into Tag, so a new customer never fails the code check.
                if (bCliNew)
                {
                    this.txtClients_Code.Text = VariablesGlobales.Globales.AutoCode(this.txtClients_Name.Text.Trim());
                    this.txtClients_Code.Tag = this.txtClients_Code.Text;
                }
                else
                {
                    if (this.txtClients_Code.Text.Length == 0)
                    {
                        // An existing customer with no code fails. The name check below still
                        // runs, but the VAT and bank checks are then skipped because bolRetVal is
                        // already false.
                        bolRetVal = false;

                        System.Windows.Forms.MessageBox.Show
                        (
                            VariablesGlobales.Globales.Get_Translation(this.RM, "msgLab005", "Cette zone ne peut être vide !"), 
                            this.Text, 
                            MessageBoxButtons.OK, 
                            MessageBoxIcon.Error
                        );
                        this.txtClients_Code.Focus(); 
                    }
                }
            }
            // An empty name fails. In that case the VAT and bank checks in the else branch are
            // never reached.
            if (this.txtClients_Name.Text.Length == 0)
            {
                bolRetVal = false;
                System.Windows.Forms.MessageBox.Show
                (
                    VariablesGlobales.Globales.Get_Translation(this.RM, "msgLab005", "Cette zone ne peut être vide !"), 
                    this.Text, 
                    MessageBoxButtons.OK, 
                    MessageBoxIcon.Error
                );
                this.txtClients_Name.Focus(); 
            }
            else
            {
                // VAT is checked only when both the prefix and the number are filled and nothing
                // has failed yet. A blank prefix or number is accepted without any check.
                if (bolRetVal && this.txtClients_VatCode.TextLength > 0 && this.txtClients_VatNum.TextLength > 0)
                {
                    // The VAT prefix must compare equal to the country selected in the list. For
                    // example, prefix "BE" with country "FR" fails, and the message ends with
                    // "(FR)".
                    if(this.txtClients_VatCode.Text.CompareTo(cmClients_Pays.SelectedValue.ToString()) != 0)
                    {
                        bolRetVal = false;
                        System.Windows.Forms.MessageBox.Show
                        (
                            VariablesGlobales.Globales.Get_Translation(this.RM, "msgLab006", "Le numéro de T.V.A. doit commencer par le code du pays !") + "\n(" + cmClients_Pays.SelectedValue.ToString() + ")", 
                            this.Text, 
                            MessageBoxButtons.OK, 
                            MessageBoxIcon.Error
                        );
                        this.txtClients_VatCode.Focus(); 
                    }
                    else
                    {
                        // An empty string back means the number passed. Any other string is the
                        // translated error text, which is shown as it is.
                        string strParam = Clients_Validate_VATNumer(this.txtClients_VatCode.Text, this.txtClients_VatNum.Text);
                        if (strParam.Length == 0)
                            bolRetVal = true;
                        else
                        {
                            bolRetVal = false;
                            System.Windows.Forms.MessageBox.Show
                            (
                                strParam, 
                                this.Text, 
                                MessageBoxButtons.OK, 
                                MessageBoxIcon.Error
                            );
                            this.txtClients_VatNum.Focus(); 
                        }
                    }
                }
                // The bank number is validated only if everything above passed, and only when a
                // bank number was typed.
                if (bolRetVal)
                {
                    if (this.txtClients_BankNum.TextLength > 0)
                    {
                        string strRetBankNum = "";
                        // The country comes from the country list, not from the VAT prefix, so the
                        // bank number is checked against the customer's country.
                        string strParam = Clients_Validate_BankNumer(this.cmClients_Pays.SelectedValue.ToString(), this.txtClients_BankNum.Text, out strRetBankNum);
                        if (strParam.Length == 0)
                            bolRetVal = true;
                        else
                        {
                            bolRetVal = false;
                            System.Windows.Forms.MessageBox.Show
                            (
                                strParam, 
                                this.Text,
                                MessageBoxButtons.OK, 
                                MessageBoxIcon.Error
                            );
                            this.txtClients_BankNum.Focus(); 
                        }
                    }
                }
            }
            return bolRetVal;
        }
        /// <summary>
        /// Returns true when at least one customer row has this code and type. OleDb binds the ?
        /// placeholders by position, so the two AddWithValue calls must stay in the same order as
        /// in the SQL. A null code is searched as an empty string. Any database error is shown in a
        /// box and the method returns false, so a failure looks the same as "not found".
        /// </summary>
        public bool Clients_ExistID(string clinum, int clitype)
        {

            bool bolRetVal = false;
            DataSet dsParam = new DataSet();
            try
            {
                System.Data.OleDb.OleDbDataAdapter oledbAdapter = new System.Data.OleDb.OleDbDataAdapter("select custid from customers where custcode = ? and custtype = ?", VariablesGlobales.Globales.dbFAEG.connection);
                oledbAdapter.SelectCommand.Parameters.AddWithValue("custcode", clinum ?? "");
                oledbAdapter.SelectCommand.Parameters.AddWithValue("custtype", clitype);
                oledbAdapter.Fill(dsParam, "Table");
                if (dsParam.Tables["Table"].Rows.Count > 0)
                    bolRetVal = true;
                oledbAdapter.Dispose(); 
            }
            catch (Exception Err)
            {
                System.Windows.Forms.MessageBox.Show
                (
                    VariablesGlobales.Globales.Get_Translation(this.RM, "msgLab007", "Erreur") + " : " + Err.ToString(), 
                    this.Text,
                    MessageBoxButtons.OK, 
                    MessageBoxIcon.Error
                ); 
            }
            return bolRetVal;
        } 
        /// <summary>
        /// Refuses deletion when any entries_items row has entrsupid equal to this id. A non-empty
        /// scalar result counts as "in use" and produces the message; otherwise the method returns
        /// true without showing anything.
        /// </summary>
        private bool Clients_Deletable(long paramID)
        {
            bool bRetVal = true;

            string strPrm = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalar("select entrsupid from entries_items where entrsupid = " + paramID);
            if (strPrm.Length != 0)
            {
                bRetVal = false;
                System.Windows.Forms.MessageBox.Show
                (
                    VariablesGlobales.Globales.Get_Translation(this.RM, "msgLab008", "Cette fiche ne peut être supprimée, elle est utilisée dans les saisies."),
                    this.Text,
                    MessageBoxButtons.OK, 
                    MessageBoxIcon.Error
                );
            }
            return bRetVal;
        }
        /// <summary>
        /// Reads rubrtype for the given rubrique id from dbSys rather than dbFAEG, and converts the
        /// scalar text to an int.
        /// </summary>
        private int Clients_GetRubriqueParam(long paramID)
        {
            int iRetVal = 0;

            iRetVal = Convert.ToInt32(VariablesGlobales.Globales.dbSys.Get_DatasetScalar("select rubrtype from custrubriques where rubrid = " + paramID));

            return iRetVal;
        }
        /// <summary>
        /// Looks up a VAT number with the VIES checkVat service and offers to copy the returned
        /// name and address into the form. It needs a two-character country and a non-empty number.
        /// Each failure (a country outside the list, an invalid number, or a service error) ends
        /// with a warning box and leaves the fields untouched.
        /// </summary>
        private void Clients_SearchOnVies(string paramcountry, string paramvatnum)
        {
            if (paramcountry.Length == 2 && paramvatnum.Length > 0)
            {
                // Only country codes found in this slash-separated list are sent to the service.
                // Any other two-letter code gets the intra-community warning in the else branch
                // below.
                if ("AT/BE/BG/CY/CZ/DE/DK/EE/ES/FI/FR/GB/EL/HU/IE/IT/LT/LU/LV/MC/MT/NL/PL/PT/RO/SE/SI/SK/SM/XD/XY".IndexOf(paramcountry) > -1)
                {
                    // Spaces and hyphens are stripped before the call, so "0123 456 749" and
                    // "0123-456-749" are both sent as "0123456749".
                    paramvatnum = paramvatnum.Replace(" ", "").Replace("-", "");
                    bool bValid = false;
                    string strName = "";
                    string strAdres = "";
                    try
                    {
                        ViesServices.checkVatPortTypeClient clsVies = new MILELIN.ViesServices.checkVatPortTypeClient();
                        // Country and number are passed by reference, and the validity flag, name
                        // and address come back as out values. Only bValid decides which branch
                        // runs.
                        string paramRetVal = clsVies.checkVat(ref paramcountry, ref paramvatnum, out bValid, out strName, out strAdres);
                        if (bValid)
                        {
                            // Nothing is copied unless the user answers Yes to the box showing the
                            // returned name and address.
                            if (System.Windows.Forms.MessageBox.Show
                                    (
                                        strName + "\n\n" + strAdres + "\n\n\n" + VariablesGlobales.Globales.Get_Translation(this.RM, "msgLab009", "Voulez-vous récupérer les données ?"), 
                                        VariablesGlobales.Globales.Get_Translation(this.RM, "msgLab010", "Recherche des coordonnées"), 
                                        MessageBoxButtons.YesNo, 
                                        MessageBoxIcon.Information
                                    ) == DialogResult.Yes)
                            {
                                if (strAdres != null)
                                {
                                    // The first address line becomes Adr1. The second line is
                                    // split on single spaces: token 0 becomes the postal code and
                                    // token 2, if present, becomes the locality. For example,
                                    // "1000 BRUXELLES" yields only a postal code, while "1000
                                    // BRUXELLES" with two spaces yields ["1000", "", "BRUXELLES"]
                                    // and fills both.
                                    string[] strTab = strAdres.Split('\n');
                                    // Each copied value is lower-cased and then passed to
                                    // FirstLetterUpper, so text in capitals comes out with only
                                    // its first letter upper-case.
                                    this.txtClients_Adr1.Text = VariablesGlobales.Globales.FirstLetterUpper(strTab[0].ToLower());
                                    if (strTab.Length > 1)
                                    {
                                        string[] strTab1 = strTab[1].Split(' ');
                                        if (strTab1.Length > 0)
                                        {
                                            this.txtClients_PoCo.Text = VariablesGlobales.Globales.FirstLetterUpper(strTab1[0].ToLower());
                                            if (strTab1.Length > 2)
                                                this.txtClients_Loc.Text = VariablesGlobales.Globales.FirstLetterUpper(strTab1[2].ToLower());
                                        } 
                                    }
                                }
                                // The name is copied even when no address came back.
                                this.txtClients_Name.Text = VariablesGlobales.Globales.FirstLetterUpper(strName.ToLower());
                                if (this.txtClients_Name.Enabled) this.txtClients_Name.Focus(); 
                            }
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show
                                    (
                                        VariablesGlobales.Globales.Get_Translation(this.RM, "msgLab011", "Numéro de T.V.A. non valide !"), 
                                        VariablesGlobales.Globales.Get_Translation(this.RM, "msgLab010", "Recherche des coordonnées"), 
                                        MessageBoxButtons.OK, 
                                        MessageBoxIcon.Warning
                                    ); 
                        }
                    }
                    catch (Exception err)
                    {
                        // Any exception from the client, including network failures, is reported
                        // as the server not answering, with the exception message appended.
                        System.Windows.Forms.MessageBox.Show
                                (
                                    VariablesGlobales.Globales.Get_Translation(this.RM, "msgLab012", "Le serveur ne répond pas !") + "\n" + err.Message.ToString(), 
                                    VariablesGlobales.Globales.Get_Translation(this.RM, "msgLab010", "Recherche des coordonnées"),
                                    MessageBoxButtons.OK, 
                                    MessageBoxIcon.Warning
                                ); 
                    }
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show
                            (
                                VariablesGlobales.Globales.Get_Translation(this.RM, "msgLab013", "Le service VIES ne peut vérifier qu'un numéro de T.V.A. intracommunautaire !"), 
                                VariablesGlobales.Globales.Get_Translation(this.RM, "msgLab010", "Recherche des coordonnées"), 
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning
                            ); 
                }
            }
            else
            {
                // Reached when the country is not two characters long or the number is empty. A
                // bad country is reported first, so only one message is shown even when both are
                // wrong.
                if (paramcountry.Length != 2)
                {
                    System.Windows.Forms.MessageBox.Show
                            (
                                VariablesGlobales.Globales.Get_Translation(this.RM, "msgLab014", "Veuillez saisir un code pays valide !"), 
                                VariablesGlobales.Globales.Get_Translation(this.RM, "msgLab010", "Recherche des coordonnées"), 
                                MessageBoxButtons.OK, 
                                MessageBoxIcon.Warning
                            ); 
                    if (this.txtClients_VatCode.Enabled) this.txtClients_VatCode.Focus(); 
                }
                else
                {
                    if (paramvatnum.Length == 0)
                    {
                        System.Windows.Forms.MessageBox.Show
                                (VariablesGlobales.Globales.Get_Translation(
                            this.RM,
                            "msgLab015",
                            "Veuillez saisir un numéro de T.V.A. !"), 
                                VariablesGlobales.Globales.Get_Translation(this.RM, "msgLab010", "Recherche des coordonnées"), 
                                MessageBoxButtons.OK, 
                                MessageBoxIcon.Warning
                            ); 
                        if (this.txtClients_VatNum.Enabled) this.txtClients_VatNum.Focus(); 
                    }
                }
            }
        }
        private void Clients_Toolbar(bool bolParam)
        {
        }
        /// <summary>
        /// Returns true only when the entries_items lookup for this customer comes back as 0. The
        /// code treats this as "no entry refers to the customer", so its code may still be changed.
        /// </summary>
        public bool Clients_CodeUpdatable(long paramcust)
        {
            bool bRetVal = false;

            bRetVal = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToLong("select entrsupid from entries_items where entrsupid = " + paramcust) == 0;

            return bRetVal;
        }

#endregion

#region " Page 02 "
        /// <summary>
        /// Fills the history grid with every entries_items row for this id, sorted by type, then
        /// newest date first, then document number descending. Two labels get the total balance and
        /// the overdue unmatched balance.
        /// </summary>
        private void Clients_Load_Histo(long paramID)
        {
            string strTitle = "";

            DataSet dsClientsHisto = VariablesGlobales.Globales.dbFAEG.Get_Dataset("select * from entries_items where entrsupid = " + paramID + " order by entrtype, entrdate desc, entrdocnum desc");
            this.dtgClients_Histo.DataSource = dsClientsHisto.Tables[0];

            string strParam = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalar("select sum(entrttc) as solde from entries_items where entrsupid = " + paramID);
            if (strParam.Length == 0) strParam = "0";

            // The format has a positive and a negative section. When CliType is 1, the signs are
            // shown the other way round: 1234.5 prints as "-1,234.50" and -50 prints as "50.00".
            // For other types, 1234.5 prints as "1,234.50".
            if (this.CliType == 1) strTitle = "-###,###,0.00;###,###,0.00";
            else strTitle = "###,###,0.00;-###,###,0.00";

            this.lblClients_MontTot.Text = Convert.ToDouble(strParam).ToString(strTitle);
            // Overdue means the due date is before today, written as a #yyyy/MM/dd# date literal,
            // and entrmatch is null or empty. The same sign convention is then applied to this
            // sum.
            strParam = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalar("select sum(entrttc) as solde from entries_items where entrsupid = " + paramID + " and entrduedate < #" 
                                                                            + System.DateTime.Now.ToString("yyyy/MM/dd") 
                                                                            + "# and (isnull(entrmatch) or entrmatch = '')");
            if (strParam.Length == 0) strParam = "0";

            this.lblClients_MontEchu.Text = Convert.ToDouble(strParam).ToString(strTitle);
        }
#endregion

#region " Page 03 "
        /// <summary>
        /// Starts a blank contact: the fields are cleared and enabled, the flags mark it as new but
        /// not yet modified, and the contact save button is enabled. Save then inserts only once
        /// bCliContModif has been set.
        /// </summary>
        private void Clients_Contact_New()
        {
            this.bCliContNew = true;
            this.bCliContModif = false;
            this.txtClients_CoName.Text = "";
            this.txtClients_CoTele.Text = "";
            this.txtClients_CoFax.Text = "";
            this.txtClients_CoGSM.Text = "";
            this.txtClients_CoEmail.Text = "";
            this.txtClients_CoMemo.Text = "";

            this.Clients_Contact_Enabled(true);

            if (this.txtClients_CoName.Enabled)
            {
                this.txtClients_CoName.SelectAll();
                this.txtClients_CoName.Focus();
            }
            this.Clients_Contacts_MaintToolbar(true);
        }
        /// <summary>
        /// Copies the selected contact row into the edit fields, so a contacts grid row must be
        /// selected. bCliContEnabled stays false while the fields are filled and turns true only
        /// afterwards. The save button is left disabled.
        /// </summary>
        private void Clients_Contact_Load()
        {
            this.bCliContEnabled = false;
            this.bCliContNew = false;
            this.bCliContModif = false;
            this.txtClients_CoName.Text = this.dtgClients_Contacts.SelectedRows[0].Cells["CUSCONAME"].Value.ToString().Trim();
            this.txtClients_CoTele.Text = this.dtgClients_Contacts.SelectedRows[0].Cells["CUSCOTELE"].Value.ToString().Trim();
            this.txtClients_CoFax.Text = this.dtgClients_Contacts.SelectedRows[0].Cells["CUSCOFAX"].Value.ToString().Trim();
            this.txtClients_CoGSM.Text = this.dtgClients_Contacts.SelectedRows[0].Cells["CUSCOGSM"].Value.ToString().Trim();
            this.txtClients_CoEmail.Text = this.dtgClients_Contacts.SelectedRows[0].Cells["CUSCOEMAIL"].Value.ToString().Trim();
            this.txtClients_CoMemo.Text = this.dtgClients_Contacts.SelectedRows[0].Cells["CUSCOMEMO"].Value.ToString().Trim();
            this.Clients_Contact_Enabled(true);

            if (this.txtClients_CoName.Enabled)
            {
                this.txtClients_CoName.SelectAll();
                this.txtClients_CoName.Focus();
            }
            this.bCliContEnabled = true;
            this.Clients_Contacts_MaintToolbar(false);
        }
        /// <summary>
        /// Resets the contacts page for a customer. The fields are cleared and disabled,
        /// bCliContNew is set so the next save inserts, the grid is reloaded with that customer's
        /// contacts sorted by name, and the save button is disabled.
        /// </summary>
        private void Clients_Contact_Set(long paramnum)
        {
            this.bCliContNew = true;
            this.bCliContModif = false;
            this.txtClients_CoName.Text = "";
            this.txtClients_CoTele.Text = "";
            this.txtClients_CoFax.Text = "";
            this.txtClients_CoGSM.Text = "";
            this.txtClients_CoEmail.Text = "";
            this.txtClients_CoMemo.Text = "";

            this.Clients_Contact_Enabled(false);

            DataSet dsClientsHisto = VariablesGlobales.Globales.dbFAEG.Get_Dataset("select * from customers_contacts where cuscocustid = " + paramnum + " order by cusconame");
            this.dtgClients_Contacts.DataSource = dsClientsHisto.Tables[0];

            this.Clients_Contacts_MaintToolbar(false);
        }
        /// <summary>
        /// Writes the edited contact only when bCliContModif is set. bCliContNew chooses between an
        /// insert and an update of the selected row. It then reloads the list, which resets the
        /// flags and disables the fields. Without changes it shows a "nothing to save" box instead.
        /// In both cases the save button ends up disabled and bCliContModif is cleared.
        /// </summary>
        private void Clients_Contact_Save(long paramcust)
        {
            string SQLStat = "";
            if (this.bCliContModif)
            {
                if (this.bCliContNew)
                {
                    // The creation and modification dates both take DateTime.Now in its default
                    // text form. Single quotes in each field are doubled so the string literal
                    // stays closed; for example, "L'atelier" is sent as "L''atelier".
                    SQLStat = "insert into customers_contacts (cuscodatecrea, cuscodatemodif, cuscocustid, cusconame, cuscotele, cuscofax, cuscogsm, cuscoemail, cuscomemo) values('" 
                                + System.DateTime.Now + "','" 
                                + System.DateTime.Now + "'," 
                                + paramcust + ",'" 
                                + this.txtClients_CoName.Text.Replace("'", "''") + "','" 
                                + this.txtClients_CoTele.Text.Replace("'", "''") + "','" 
                                + this.txtClients_CoFax.Text.Replace("'", "''") + "','" 
                                + this.txtClients_CoGSM.Text.Replace("'", "''") + "','" 
                                + this.txtClients_CoEmail.Text.Replace("'", "''") + "','" 
                                + this.txtClients_CoMemo.Text.Replace("'", "''") + "')";
                    VariablesGlobales.Globales.dbFAEG.Save_DataSet(SQLStat); 
                }
                else
                {
                    // The row to update is identified by CUSCOID of the first selected grid row,
                    // so a contact must be selected. The creation date is left unchanged.
                    SQLStat = "update customers_contacts set cuscodatemodif = '" 
                                + System.DateTime.Now + "',cusconame = '" 
                                + this.txtClients_CoName.Text.Replace("'", "''") + "',cuscotele = '" 
                                + this.txtClients_CoTele.Text.Replace("'", "''") + "',cuscofax = '" 
                                + this.txtClients_CoFax.Text.Replace("'", "''") + "',cuscogsm = '" 
                                + this.txtClients_CoGSM.Text.Replace("'", "''") + "',cuscoemail = '" 
                                + this.txtClients_CoEmail.Text.Replace("'", "''") + "',cuscomemo = '" 
                                + this.txtClients_CoMemo.Text.Replace("'", "''") + "' where cuscoid = " + this.dtgClients_Contacts.SelectedRows[0].Cells["CUSCOID"].Value;
                    VariablesGlobales.Globales.dbFAEG.Save_DataSet(SQLStat);
                }
                // Reloading through Clients_Contact_Set sets bCliContNew to true again, so the
                // next edit starts in insert mode.
                this.Clients_Contact_Set(paramcust);
                this.Clients_Contact_Enabled(false);
            }
            else
            {
                System.Windows.Forms.MessageBox.Show
                    (
                        VariablesGlobales.Globales.Get_Translation(this.RM, "msgLab002", "Il n'y a pas de donnée à enregistrer."), 
                        VariablesGlobales.Globales.Get_Translation(this.RM, "msgLab016", "Contacts"), 
                        MessageBoxButtons.OK, 
                        MessageBoxIcon.Information
                    );
            }
            this.Clients_Contacts_MaintToolbar(false);
            this.bCliContModif = false;
        }
        /// <summary>
        /// Deletes one contact by its id and reloads the customer's contact list, which also clears
        /// and disables the edit fields.
        /// </summary>
        private void Clients_Contact_Delete(long paramcont, long paramcust)
        {
            VariablesGlobales.Globales.dbFAEG.Save_DataSet("delete * from customers_contacts where cuscoid = " + paramcont);
            this.Clients_Contact_Set(paramcust);
        }
        /// <summary>
        /// Returns true when a customers_contacts row matches both values. The placeholders are
        /// positional, so the parameter order must follow the SQL. A null value is searched as an
        /// empty string, and errors are shown and reported as false.
        /// </summary>
        public bool Clients_Contacts_ExistID(string paramcont, long paramcust)
        {

            bool bolRetVal = false;
            DataSet dsParam = new DataSet();
            try
            {
                System.Data.OleDb.OleDbDataAdapter oledbAdapter = new System.Data.OleDb.OleDbDataAdapter("select cuscoid from customers_contacts where custcode = ? and cuscocustid = ?", VariablesGlobales.Globales.dbFAEG.connection);
                oledbAdapter.SelectCommand.Parameters.AddWithValue("custcode", paramcont ?? "");
                oledbAdapter.SelectCommand.Parameters.AddWithValue("cuscocustid", paramcust);
                oledbAdapter.Fill(dsParam, "Table");
                if (dsParam.Tables["Table"].Rows.Count > 0)
                    bolRetVal = true;
                oledbAdapter.Dispose();
            }
            catch (Exception Err)
            {
                System.Windows.Forms.MessageBox.Show
                (
                    VariablesGlobales.Globales.Get_Translation(this.RM, "msgLab007", "Erreur") + " : " + Err.ToString(),
                    this.Text, 
                    MessageBoxButtons.OK, 
                    MessageBoxIcon.Error
                ); 
            }
            return bolRetVal;
        }
        /// <summary>
        /// Switches all six contact edit fields on or off together.
        /// </summary>
        private void Clients_Contact_Enabled(bool bEnabled)
        {
            this.txtClients_CoName.Enabled = bEnabled;
            this.txtClients_CoTele.Enabled = bEnabled;
            this.txtClients_CoFax.Enabled = bEnabled;
            this.txtClients_CoGSM.Enabled = bEnabled;
            this.txtClients_CoEmail.Enabled = bEnabled;
            this.txtClients_CoMemo.Enabled = bEnabled;
        }

#endregion

#region " Page 05 "
        /// <summary>
        /// Handles a request to pay a document. Types 1 and 2 look up the matching entry. Type 3 is
        /// refused with the payment warning. Any other type does nothing.
        /// </summary>
        private void Clients_Paiement_Get(long paramID, int paramType, string paramDocNum)
        {
            if (paramType == 1 || paramType == 2)
            {
                // The entry is matched on customer, document number and type, joined to its
                // customer row. A null document number becomes an empty string, and single quotes
                // are doubled.
                DataSet dsClients = VariablesGlobales.Globales.dbFAEG.Get_Dataset("select * from entries_items,customers where entrsupid = custid and entrsupid = " + paramID + " and entrdocnum = '" + (paramDocNum ?? "").Replace("'", "''") + "' and entrtype = " + paramType + " order by entrtype, entrdate desc, entrdocnum desc");
                if (dsClients.Tables[0].Rows.Count > 0)
                {
                    // An empty ENTRMATCH means the entry has no payment yet, so the
                    // payment-addition message is shown. Otherwise the "already paid" warning
                    // appears. When no entry matches, no message is shown at all.
                    if (dsClients.Tables[0].Rows[0]["ENTRMATCH"].ToString().Length == 0)
                    {
                        System.Windows.Forms.MessageBox.Show
                        (
                            VariablesGlobales.Globales.Get_Translation(this.RM, "msgLab017", "Ajout du paiement pour la pièce") + " : " + paramDocNum
                        );
                     }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show
                        (
                            VariablesGlobales.Globales.Get_Translation(this.RM, "msgLab018", "Il y a déjà un paiement pour cette pièce !"), 
                            VariablesGlobales.Globales.Get_Translation(this.RM, "msgLab019", "Paiement"),
                            MessageBoxButtons.OK, 
                            MessageBoxIcon.Warning
                        );
                    }
                }
            }
            else
            {
                if (paramType == 3)
                {
                    System.Windows.Forms.MessageBox.Show
                    (
                        VariablesGlobales.Globales.Get_Translation(this.RM, "msgLab020", "Vous ne pouvez pas modifier cette pièce, il s'agit d'un paiement !"), 
                        VariablesGlobales.Globales.Get_Translation(this.RM, "msgLab019", "Paiement"), 
                        MessageBoxButtons.OK, 
                        MessageBoxIcon.Warning
                    ); 
                }
            }
        }
#endregion

#region " --------------- Checks--------------- "
        /// <summary>
        /// Returns an empty string when the VAT number is accepted, or the translated error text
        /// otherwise. Only the code "BE" has a rule, so numbers for every other country pass
        /// without a check. The country match is case-sensitive.
        /// </summary>
        public string Clients_Validate_VATNumer(string paramCountry, string paramVatNum)
        {
            string strRetVal = "";

            switch (paramCountry)
            {
                case ("BE"):
                    if (paramVatNum.Length == 10)
                    {
                        // The digit test comes first, and || short-circuits, so Convert never sees
                        // non-digits. The last two digits must equal 97 minus the first eight
                        // digits mod 97. For "0123456749": 1234567 mod 97 = 48 and 97 - 48 = 49,
                        // which matches "49", so the number passes.
                        if (!paramVatNum.All(c => c >= '0' && c <= '9') || Convert.ToInt32(paramVatNum.Substring(8, 2)) != (97 - Convert.ToInt64(paramVatNum.Substring(0, 8)) % 97))
                        {
                            strRetVal = VariablesGlobales.Globales.Get_Translation(this.RM, "msgLab063", "Le numéro de T.V.A. n'est pas correct !");
                        }
                    }
                    else
                    {
                        // An empty number gives no error; only a non-empty number of the wrong
                        // length is refused.
                        if (paramVatNum.Length > 0)
                        {
                            strRetVal = VariablesGlobales.Globales.Get_Translation(this.RM, "msgLab064", "Le numéro de T.V.A. doit comprendre 10 chiffres !");
                        }
                    }
                    break;
            }
            return strRetVal;
        }
        /// <summary>
        /// Returns an empty string when the account number is accepted, or the translated error
        /// text otherwise. When a "BE" number is accepted, paramRetBankNum also receives it
        /// formatted as 3-7-2 digits. Other countries pass without a check, and the country code is
        /// upper-cased so "be" is checked too.
        /// </summary>
        private string Clients_Validate_BankNumer(string paramCountry, string pramBankNum, out string paramRetBankNum)
        {
            string strRetVal = "";

            paramRetBankNum = "";
            // Hyphens are removed first, so "123-4567890-02" is checked as the 12 digits
            // "123456789002".
            pramBankNum = pramBankNum.Replace("-", "");

            switch (paramCountry.ToUpper())
            {
                case ("BE"):
                     if (pramBankNum.Length == 12)
                    {
                        // The last two digits must equal the first ten digits mod 97, with a
                        // remainder of 0 giving 97. For 1234567890: 1234567890 mod 97 = 2, and (2
                        // + 96) % 97 + 1 = 2, so "02" passes and the formatted result is
                        // "123-4567890-02".
                        if (!pramBankNum.All(c => c >= '0' && c <= '9') || Convert.ToInt32(pramBankNum.Substring(10, 2)) != ((Convert.ToInt64(pramBankNum.Substring(0, 10)) + 96) % 97 + 1))
                        {
                            strRetVal = VariablesGlobales.Globales.Get_Translation(this.RM, "msgLab065", "Le numéro de compte n'est pas correct !");
                        }
                        else paramRetBankNum = pramBankNum.Substring(0, 3) + "-" + pramBankNum.Substring(3, 7) + "-" + pramBankNum.Substring(10, 2);
                    }
                    else
                    {
                        if (pramBankNum.Length > 0)
                        {
                            strRetVal = VariablesGlobales.Globales.Get_Translation(this.RM, "msgLab066", "Le numéro de compte doit comprendre 12 chiffres !");
                        }
                    }
                    break;
            }

            return strRetVal;
        }
#endregion

        private void Clients_MaintToolbar(bool paramEnabled)
        {
            this.tstClients_Save.Enabled = paramEnabled;
        }
        /// <summary>
        /// Only Clients_Contact_New enables the contact save button. Loading, setting, saving and
        /// reloading all disable it.
        /// </summary>
        private void Clients_Contacts_MaintToolbar(bool paramEnabled)
        {
            this.tstClients_CoSave.Enabled = paramEnabled;
        }

        /// <summary>
        /// Form-level shortcuts. Alt+F4 is tested first. Control combinations then map N, O, P, S
        /// and Delete to new, open, print, save and delete. Without Control, Insert, F6, F9, Page
        /// Down (Keys.Next) and Escape give the same actions and also close the form.
        /// </summary>
        private void frmComptesClients_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.Alt) && (e.KeyCode == Keys.F4))
            {
                Close();
            }
            else if (e.Control)
            {
                switch (e.KeyCode)
                {
                    case Keys.N:
                        this.Clients_New();
                        break;
                    case Keys.O:
                        // Opening is ignored while the customer is being edited (bCliModif), so
                        // unsaved changes are not overwritten.
                        if (!this.bCliModif) Clients_Load();
                        break;
                    case Keys.P:
                        this.Clients_Print();
                        break;
                    case Keys.S:
                        Clients_Save();
                        // After saving, the form closes when AccessType is not 0 and stays open
                        // when it is 0.
                        if (this.AccessType != 0) Close();
                        break;
                    case Keys.Delete:
                        // The delete uses CUSTID from the first selected customer row and does
                        // nothing when no row is selected.
                        if (this.dtgClients.SelectedRows.Count > 0) Clients_Delete(Convert.ToInt32(this.dtgClients.SelectedRows[0].Cells["CUSTID"].Value.ToString()));
                        break;
                    case Keys.Q:
                        break;
                    case Keys.R:
                        break;
                }
            }
            else
            {
                switch (e.KeyCode)
                {
                    case Keys.Insert:
                        this.Clients_New();
                        break;
                    case Keys.F6:
                        if (!this.bCliModif) Clients_Load();
                        break;
                    case Keys.F9:
                        Clients_Print();
                        break;
                    case Keys.Next:
                        // Page Down saves the customer and/or the contact, depending on which
                        // modified flag is set, and then applies the same AccessType close rule as
                        // Ctrl+S.
                        if (this.bCliModif == true)
                        {
                            Clients_Save();
                        }
                        if (this.bCliContModif == true)
                        {
                            // The contact is saved under the customer whose row is first selected
                            // in the customer grid, so a row must be selected.
                            Clients_Contact_Save(Convert.ToInt32(this.dtgClients.SelectedRows[0].Cells["CUSTID"].Value.ToString()));
                        }
                        if (this.AccessType != 0) Close();
                        break;
                    case Keys.Escape:
                        Close();
                        break;
                }
            }
        }
        private void frmComptesClients_Load(object sender, EventArgs e)
        {
            this.Clients_Init();
        }
        private void tstClients_New_Click(object sender, EventArgs e)
        {
            this.Clients_New();
        }
        private void tstClients_Open_Click(object sender, EventArgs e)
        {
           Clients_Load();
        }
        private void tstClients_Save_Click(object sender, EventArgs e)
        {
            // Uses the same close rule as the Ctrl+S shortcut: the form closes after saving only
            // when AccessType is not 0.
            this.Clients_Save(); 
            if (this.AccessType != 0) Close(); 
        }
        private void tstClients_Preview_Click(object sender, EventArgs e)
        {
           this.Clients_Print(); 
        }
        private void tstClients_Delete_Click(object sender, EventArgs e)
        {
           if (this.dtgClients.SelectedRows.Count > 0) this.Clients_Delete(Convert.ToInt32(this.dtgClients.SelectedRows[0].Cells["CUSTID"].Value.ToString()));
        }

        private void dtgClients_DoubleClick(object sender, EventArgs e)
        {
        }
       
        /// <summary>
        /// On the customer grid, Shift+Enter moves focus back to a control on the current tab page.
        /// Ctrl+Enter loads the selected customer with its history and contacts. Plain Enter does
        /// nothing here.
        /// </summary>
        private void dtgClients_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
            {
                if (e.Shift == true)
                {
                    // The control depends on the tab: on pages 0 and 4, the checked radio button
                    // of the pair; on page 1, the URL field; on page 2, the BIC field. A control
                    // is focused only if it is enabled, and page 3 has no target.
                    switch (this.tabClients.SelectedIndex)
                    {
                        case 0:
                            if (this.rbtClients_Mask01.Checked == true && this.rbtClients_Mask01.Enabled == true) this.rbtClients_Mask01.Focus();
                            else if (this.rbtClients_Mask02.Checked == true && this.rbtClients_Mask02.Enabled == true) this.rbtClients_Mask02.Focus();
                            break;
                        case 1:
                            if (this.txtClients_URL.Enabled == true) this.txtClients_URL.Focus();
                            break;
                        case 2:
                            if (this.txtClients_BIC.Enabled == true) this.txtClients_BIC.Focus();
                            break;
                        case 3:
                            break;
                        case 4:
                            if (this.rbtClients_Matched01.Checked == true && this.rbtClients_Matched01.Enabled == true) this.rbtClients_Matched01.Focus();
                            else if (this.rbtClients_Matched02.Checked == true && this.rbtClients_Matched02.Enabled == true) this.rbtClients_Matched02.Focus();
                            break;
                    }

                }
                else
                {
                    if (e.Control && this.dtgClients.SelectedRows.Count > 0)
                    {
                        // The history and contacts are loaded for the same CUSTID, converted to
                        // int, after Clients_Load has run.
                        Clients_Load();
                        Clients_Load_Histo(Convert.ToInt32(this.dtgClients.SelectedRows[0].Cells["CUSTID"].Value.ToString()));
                        Clients_Contact_Set(Convert.ToInt32(this.dtgClients.SelectedRows[0].Cells["CUSTID"].Value.ToString()));
                    }
                }
            }
        }
        private void dtgClients_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The Enter character is marked as handled so it does not go on as typed input; Enter
            // navigation is done in the KeyDown handlers.
            if (e.KeyChar == '\r') e.Handled = true;
        }
        private void butClients_Vies_Click(object sender, EventArgs e)
        {
            // Both fields are trimmed before the lookup, so surrounding spaces do not break the
            // two-character country check.
            this.Clients_SearchOnVies(this.txtClients_VatCode.Text.Trim(), this.txtClients_VatNum.Text.Trim());
        }
        private void tabClients_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter or Tab without Shift on the tab strip jumps to the first field of the current
            // page: page 0 goes to the VAT prefix, page 1 to the telephone, page 2 to the bank
            // number. Other pages keep focus where it is.
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
            {
                if (e.Shift == false)
                {
                    switch (this.tabClients.SelectedIndex)
                    {
                        case 0:
                            this.txtClients_VatCode.SelectAll();
                            this.txtClients_VatCode.Focus();
                            break;
                        case 1:
                            this.txtClients_Tel.SelectAll();
                            this.txtClients_Tel.Focus();
                            break;
                        case 2:
                            this.txtClients_BankNum.SelectAll();
                            this.txtClients_BankNum.Focus();
                            break;
                        case 3:
                            break;
                        case 4:
                            break;
                        case 5:
                            break;
                    }
                 }
            }
        }

        private void txtClients_VatCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') e.Handled = true;
        }
        /// <summary>
        /// Enter or Tab in the VAT prefix first aligns the country list with the prefix, so that
        /// the equality check in Clients_Validated can pass. It then moves focus back with Shift,
        /// or forward to the VAT number.
        /// </summary>
        private void txtClients_VatCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
            {
                if (this.txtClients_VatCode.Text.Length > 0)
                {
                    // The country list is changed only when the prefix differs from its current
                    // value, and only when a prefix was typed.
                    if(this.txtClients_VatCode.Text.CompareTo(cmClients_Pays.SelectedValue.ToString()) != 0)
                        this.cmClients_Pays.SelectedValue = this.txtClients_VatCode.Text;
                }
                if (e.Shift == true)
                {
                    // Going back lands on whichever of the two radio buttons is checked, and only
                    // if that button is enabled.
                    if (this.rbtClients_Ass01.Checked == true)
                    {
                        if (this.rbtClients_Ass01.Enabled == true)
                        {
                            this.rbtClients_Ass01.Focus();
                        }
                    }
                    else
                    {
                        if (this.rbtClients_Ass02.Enabled == true)
                        {
                            this.rbtClients_Ass02.Focus();
                        }
                    }
                }
                else
                {
                    if (this.txtClients_VatNum.Enabled == true)
                    {
                        this.txtClients_VatNum.SelectAll();
                        this.txtClients_VatNum.Focus();
                    }
                }
            }
	    }

        private void rbtClients_Ass01_TabStopChanged(object sender, EventArgs e)
        {

        }
        private void rbtClients_Ass02_TabStopChanged(object sender, EventArgs e)
        {

        }
        private void rbtClients_Mask01_TabStopChanged(object sender, EventArgs e)
        {

        }
        private void rbtClients_Mask02_TabStopChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// From the first radio button, Shift+Enter or Shift+Tab returns to the tab strip. Without
        /// Shift, focus goes forward to the VAT prefix if it is enabled.
        /// </summary>
        private void rbtClients_Ass01_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
            {
                if (e.Shift == true)
                {
                    this.tabClients.Focus();
                }
                else
                {
                    if (this.txtClients_VatCode.Enabled == true)
                    {
                        this.txtClients_VatCode.Select();
                        this.txtClients_VatCode.Focus();
                    }
                }
            }
        }
        /// <summary>
        /// Each radio button turns blue while it has focus and black when focus leaves, to mark the
        /// focused option.
        /// </summary>
        private void rbtClients_Ass01_Enter(object sender, EventArgs e)
        {
            this.rbtClients_Ass01.ForeColor = System.Drawing.Color.Blue;
        }
        private void rbtClients_Ass01_Leave(object sender, EventArgs e)
        {
            this.rbtClients_Ass01.ForeColor = System.Drawing.Color.Black;
        }

        private void rbtClients_Ass02_Enter(object sender, EventArgs e)
        {
            this.rbtClients_Ass02.ForeColor = System.Drawing.Color.Blue;
        }
        private void rbtClients_Ass02_Leave(object sender, EventArgs e)
        {
            this.rbtClients_Ass02.ForeColor = System.Drawing.Color.Black;
        }

        private void rbtClients_Mask01_Enter(object sender, EventArgs e)
        {
            this.rbtClients_Mask01.ForeColor = System.Drawing.Color.Blue;
        }
        private void rbtClients_Mask01_Leave(object sender, EventArgs e)
        {
            this.rbtClients_Mask01.ForeColor = System.Drawing.Color.Black;
        }

        private void rbtClients_Mask02_Enter(object sender, EventArgs e)
        {
            this.rbtClients_Mask02.ForeColor = System.Drawing.Color.Blue;
        }
        private void rbtClients_Mask02_Leave(object sender, EventArgs e)
        {
            this.rbtClients_Mask02.ForeColor = System.Drawing.Color.Black;
        }
    }
}
