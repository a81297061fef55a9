/*
 * Validates item lines and payment lines of an entry and writes them into the two grids dtgStage03
 * and dtgStage03_PaieGrid, reading from the form's text boxes and combos and checking items,
 * duplicates and VAT values against the shared dbFAEG connection. Grid editing depends on
 * rowloadednum and rowloadednumpaie: the LoadRowCells methods set them to the selected row so the
 * next add overwrites that row, while a negative value makes the add append a row, and
 * Entries_Stage03_PaieNewRow puts the payment index back to -1. The default VAT rate and the
 * enabled state of the rate combo come from the stage-2 amount fields and radio buttons. The VAT
 * code combos are filled from fabreg_tva_prop rows mapped through dataVATCodes. Field errors go
 * through errorMain, and each check clears its own error once it passes.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace MILELIN
{
    public partial class frmEntries : System.Windows.Forms.Form
    {
        #region Saisie des écritures

        /// <summary>
        /// Alimentation des lignes des écritures
        /// </summary>
        /// <param name="paramtype"></param>
        public void Entries_Stage03_AddRow(int paramtype)
        {
            // res is the out target of every TryParse below and is overwritten at each step: first
            // the HT amount, then each VAT field, then the rounded sums.
            double res = -1;
            // An empty reference stops all validation, but the total at the end of the method is
            // still refreshed.
            if (this.txtStage03_Ref.Text.Length == 0)
            {
                this.errorMain.SetError(this.txtStage03_Ref, VariablesGlobales.Globales.Get_Translation(RM, "msgLab066", "Le champ 'Numéro d'article' ne peut pas être vide !"));
            }
            else
            {
                // paramtype 4 queries carttype 2, and any other value is used as is. Replace
                // doubles single quotes so a quote typed in the reference does not end the SQL
                // string literal. For example, A'B becomes A''B.
                string strSQL = "select cartid,cartnum,cartnamefr,cartnamenl,cartcode from items where carttype = "
                + (paramtype == 4 ? 2 : paramtype) + " and cartnum = '" + this.txtStage03_Ref.Text.Replace("'", "''") + "' order by cartnum";
                DataSet paramDS = VariablesGlobales.Globales.dbFAEG.Get_Dataset(strSQL);
                DataTable dt = paramDS.Tables[0];
                // With no matching item, the description and account labels are cleared so text
                // from an earlier lookup is not kept with an unknown reference.
                if (dt.Rows.Count == 0)
                {
                    this.lblStage03_Lib.Text = ""; this.lblStage03_RefCptGen.Text = "";
                    this.errorMain.SetError(this.txtStage03_Ref, VariablesGlobales.Globales.Get_Translation(RM, "msgLab079", "Numéro d'article inexistant !"));
                }
                else
                {
                    // Only the first returned row's CARTID is checked against the current period
                    // SignPeriode. A true result continues validation, and false goes to the
                    // warning branch near the end.
                    if (this.Entries_Item_Not_Imputable(System.Convert.ToInt64(dt.Rows[0]["CARTID"].ToString()), VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode))
                    {
                        this.errorMain.SetError(this.txtStage03_Ref, null);
                        // The HT amount must parse as a double. The parsed value is passed to the
                        // duplicate check on the next step.
                        if (!double.TryParse(this.txtStage03_HTVA.Text, out res))
                        {
                            this.errorMain.SetError(this.txtStage03_HTVA, VariablesGlobales.Globales.Get_Translation(RM, "msgLab078", "Le champ 'Montant à payer' n'est pas valide !"));
                        }
                        else
                        {
                            // Validation goes on only when Entries_DetectDoublon returns true. As
                            // written below, that method returns its initial true after running
                            // its query.
                            if (this.Entries_DetectDoublon(this.txtStage03_Ref.Text, res))
                            {
                                this.errorMain.SetError(this.txtStage03_HTVA, null);

                                // The checks form a chain, so in one call only the first failing
                                // field gets an error. Fields after it keep whatever error state
                                // they had before.
                                if (!double.TryParse(this.txtStage03_VATDed.Text, out res))
                                {
                                    this.errorMain.SetError(this.txtStage03_VATDed, "Le champ 'T.V.A déductible' n'est pas valide !");
                                }
                                else
                                {
                                    // Both the VAT code and its reference text are required. The
                                    // error is shown on cmbStage03_VatCode even when only the
                                    // reference combo is empty.
                                    if (this.cmbStage03_VatCode.Text.Length == 0 || this.cmbStage03_VatCodeRef.Text.Length == 0)
                                    {
                                        this.errorMain.SetError(this.txtStage03_VATDed, null);
                                        this.errorMain.SetError(this.cmbStage03_VatCode, "Le champ 'Code T.V.A. n'est pas valide !");
                                    }
                                    else
                                    {
                                        this.errorMain.SetError(this.cmbStage03_VatCode, null);

                                        if (!double.TryParse(this.txtStage03_VATNonDed.Text, out res))
                                        {
                                            this.errorMain.SetError(this.txtStage03_VATNonDed, "Le champ 'T.V.A non déductible' n'est pas valide !");
                                        }
                                        else
                                        {
                                            this.errorMain.SetError(this.txtStage03_VATNonDed, null);

                                            if (!double.TryParse(this.txtStage03_VATDue.Text, out res))
                                            {
                                                this.errorMain.SetError(this.txtStage03_VATDue, "Le champ 'T.V.A non déductible' n'est pas valide !");
                                            }
                                            else
                                            {
                                                this.errorMain.SetError(this.txtStage03_VATDue, null);

                                                // The deductible and non-deductible VAT are summed,
                                                // then converted to a string with AmountFormat and
                                                // parsed back. This rounds the sum to the displayed
                                                // precision so the equality test compares values
                                                // rounded the same way. With a two-decimal format,
                                                // 10.004 + 5.003 gives 15.007, which becomes 15.01.
                                                res = System.Convert.ToDouble(this.txtStage03_VATDed.Text) + System.Convert.ToDouble(this.txtStage03_VATNonDed.Text);
                                                res = System.Convert.ToDouble(res.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat));

                                                // The VAT due is rounded through AmountFormat too
                                                // and must equal the rounded sum exactly. Otherwise
                                                // the line is rejected.
                                                if (System.Convert.ToDouble(System.Convert.ToDouble(this.txtStage03_VATDue.Text).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat)) != res)
                                                {
                                                    this.errorMain.SetError(this.txtStage03_VATDue, "Le résultat de T.V.A. déductible + T.V.A. non déductible n'est pas égal au montant T.V.A !");
                                                }
                                                else
                                                {
                                                    this.errorMain.SetError(this.txtStage03_VATDue, null);

                                                    // An unparsable rate leaves dblVATRATE at 0.
                                                    double dblVATRATE = 0;
                                                    double.TryParse(this.cmbStage03_VatRate.Text, out dblVATRATE);
                                                    // res becomes HT × rate / 100, rounded through
                                                    // AmountFormat. For example, 100 at 21 gives 21. The
                                                    // grid cells below take the text box values, not
                                                    // this result.
                                                    res = System.Convert.ToDouble((System.Convert.ToDouble(this.txtStage03_HTVA.Text) * (dblVATRATE / 100)).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat));

                                                    int iRow = 0;
                                                    // A negative rowloadednum appends a new grid row.
                                                    // Otherwise the row loaded by
                                                    // Entries_Stage03_LoadRowCells is overwritten in
                                                    // place.
                                                    if (this.rowloadednum < 0) iRow = dtgStage03.Rows.Add(); else iRow = this.rowloadednum;
                                                    // Every cell receives the raw control text, so the
                                                    // grid holds the amounts exactly as typed and not as
                                                    // parsed numbers.
                                                    this.dtgStage03.Rows[iRow].Cells["Reference"].Value = this.txtStage03_Ref.Text;
                                                    this.dtgStage03.Rows[iRow].Cells["Libel"].Value = this.lblStage03_Lib.Text;
                                                    this.dtgStage03.Rows[iRow].Cells["Comment"].Value = this.txtStage03_Comment.Text;
                                                    this.dtgStage03.Rows[iRow].Cells["HTVA"].Value = this.txtStage03_HTVA.Text;
                                                    this.dtgStage03.Rows[iRow].Cells["VatRate"].Value = this.cmbStage03_VatRate.Text;
                                                    this.dtgStage03.Rows[iRow].Cells["VatCode"].Value = this.cmbStage03_VatCode.Text;
                                                    this.dtgStage03.Rows[iRow].Cells["VatDed"].Value = this.txtStage03_VATDed.Text;
                                                    this.dtgStage03.Rows[iRow].Cells["VatNonDed"].Value = this.txtStage03_VATNonDed.Text;
                                                    this.dtgStage03.Rows[iRow].Cells["VatDue"].Value = this.txtStage03_VATDue.Text;
                                                    this.dtgStage03.Rows[iRow].Cells["VatRefCode"].Value = this.cmbStage03_VatCodeRef.Text;
                                                    this.dtgStage03.Rows[iRow].Cells["VATCocon"].Value = this.txtStage03_VATCocon.Text;

                                                    this.dtgStage03.Rows[iRow].Cells["Compte"].Value = this.lblStage03_RefCptGen.Text;
                                                    // ItemID comes from the first row of the item query,
                                                    // the same row checked for imputability.
                                                    this.dtgStage03.Rows[iRow].Cells["ItemID"].Value = dt.Rows[0]["cartid"].ToString();

                                                    // The follow-up call runs only after the whole row
                                                    // has been written.
                                                    this.Entries_Stage03_NewRow();
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // The message box appends the trimmed item number in parentheses. The same
                        // text is then set as the field error and focus returns to the reference
                        // box.
                        System.Windows.Forms.MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab082", "Impossible d'imputer sur cet article !") + "\n(" + dt.Rows[0]["CARTNUM"].ToString().Trim() + ")",
                            this.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                        this.errorMain.SetError(this.txtStage03_Ref, VariablesGlobales.Globales.Get_Translation(RM, "msgLab082", "Impossible d'imputer sur cet article !"));
                        this.txtStage03_Ref.Focus();
                    }
                }
            }
            //Alimenté le total des écritures
            this.Entries_Stage03_Total();
        }

        /// <summary>
        /// Detectine l'existence d'un doublon d'article
        /// </summary>
        /// <param name="Ref"></param>
        /// <returns></returns>
        public bool Entries_DetectDoublon(string Ref, double dblAmount)
        {
            // res starts true and is never reassigned, so the method returns true whatever the
            // query finds.
            bool res = true;
            string strSQL;
            DataTable dt;

            // The query joins items, entry details and entries on cartid = entrdetiteid and
            // entrdetdocid = entrid. It keeps rows with the same item number, the same base amount
            // and the current period. The amount is inserted using double's default string form.
            strSQL = "select cartid,cartnum,entrperiod,entrdocnum,entrdetbaseaff "
            + "from items,entries_items_details,entries_items where cartnum = '" + Ref.Replace("'", "''") + "' and entrdetbaseaff = " + dblAmount 
            + " and entrperiod = '" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "' "
            + "and cartid = entrdetiteid and entrdetdocid = entrid order by entrdetdocnum";
            // Only the first table of the dataset is kept in dt.
            dt = VariablesGlobales.Globales.dbFAEG.Get_Dataset(strSQL).Tables[0];

            return res;
        }


        /// <summary>
        /// Valide l'état des écritures de paiements
        /// </summary>
        /// <returns></returns>
        public bool Entries_Stage03_PaieValide()
        {
            // Each of the three fields is checked independently, so every empty field gets its
            // error in one call. RetVal becomes false if any field is empty.
            bool RetVal = true;

            // Only an exactly empty string fails. Text made of spaces passes.
            if (this.txtStage03_PaieDate.Text == "")
            {
                this.errorMain.SetError(this.txtStage03_PaieDate, VariablesGlobales.Globales.Get_Translation(RM, "msgLab103", "Le champ 'Numéro de l'opération' ne peut pas être vide !"));
                RetVal = false;
            }
            else this.errorMain.SetError(this.txtStage03_PaieDate, null);

            if (this.txtStage03_PaieExtrNum.Text == "")
            {
                this.errorMain.SetError(this.txtStage03_PaieExtrNum, VariablesGlobales.Globales.Get_Translation(RM, "msgLab101", "Le champ 'Numéro de l'extrait' ne peut pas être vide !"));
                RetVal = false;
            }
            else this.errorMain.SetError(this.txtStage03_PaieExtrNum, null);

            if (this.txtStage03_PaieOperNum.Text == "")
            {
                this.errorMain.SetError(this.txtStage03_PaieOperNum, VariablesGlobales.Globales.Get_Translation(RM, "msgLab102", "Le champ 'Numéro de l'extrait' ne peut pas être vide !"));
                RetVal = false;
            }
            else this.errorMain.SetError(this.txtStage03_PaieOperNum, null);

            return RetVal;
        }

        /// <summary>
        /// Charger le taux TVA par défaut
        /// </summary>
        public void Entries_Stage03_SetDefaultVatRate()
        {
            // cpt counts how many stage-2 amount fields hold a nonzero value. It decides below
            // whether the rate combo stays editable.
            int cpt = 0;
            double dblValue = 0;

            //Selectionné le taux TVA par defaut
            double.TryParse(this.txtStage2_HTVA04.Text, out dblValue);
            // The first nonzero field in this order picks the default index: HTVA04 gives 3,
            // HTVA03 gives 2, HTVA02 gives 1, HTVA01 depends on the radio buttons, HTVA05 gives 4,
            // TVA06 gives 5, and otherwise 0. Text that does not parse counts as 0, because
            // TryParse sets its out value to 0 on failure.
            if (dblValue != 0)
            {
                this.cmbStage03_VatRate.SelectedIndex = 3;
            }
            else
            {
                double.TryParse(this.txtStage2_HTVA03.Text, out dblValue);
                if (dblValue != 0)
                {
                    this.cmbStage03_VatRate.SelectedIndex = 2;
                }
                else
                {
                    double.TryParse(this.txtStage2_HTVA02.Text, out dblValue);
                    if (dblValue != 0)
                    {
                        this.cmbStage03_VatRate.SelectedIndex = 1;
                    }
                    else
                    {
                        double.TryParse(this.txtStage2_HTVA01.Text, out dblValue);
                        if (dblValue != 0)
                        {
                            // For HTVA01, rdbStage2_01 selects index 0, and radios 02 to 04 copy
                            // the index selected in cmbStage2_01, 02 or 03. If no radio is
                            // checked, the current selection is left unchanged.
                            if (this.rdbStage2_01.Checked)
                            {
                                this.cmbStage03_VatRate.SelectedIndex = 0;
                            }
                            else if (this.rdbStage2_02.Checked)
                            {
                                this.cmbStage03_VatRate.SelectedIndex = this.cmbStage2_01.SelectedIndex;
                            }
                            else if (this.rdbStage2_03.Checked)
                            {
                                this.cmbStage03_VatRate.SelectedIndex = this.cmbStage2_02.SelectedIndex;
                            }
                            else if (this.rdbStage2_04.Checked)
                            {
                                this.cmbStage03_VatRate.SelectedIndex = this.cmbStage2_03.SelectedIndex;
                            }
                        }
                        else
                        {
                            double.TryParse(this.txtStage2_HTVA05.Text, out dblValue);
                            if (dblValue != 0)
                            {
                                this.cmbStage03_VatRate.SelectedIndex = 4;
                            }
                            else
                            {
                                double.TryParse(this.txtStage2_TVA06.Text, out dblValue);
                                if (dblValue != 0)
                                {
                                    this.cmbStage03_VatRate.SelectedIndex = 5;
                                }
                                else
                                {
                                    this.cmbStage03_VatRate.SelectedIndex = 0;
                                }
                            }
                        }
                    }
                }
            }

            //Activer ou désactivé le choix des taux
            cpt = 0;
            // Only HTVA01 to HTVA04 and TVA06 are counted. HTVA05 is tested separately below.
            double.TryParse(this.txtStage2_HTVA01.Text, out dblValue);
            if (dblValue != 0) cpt++;
            double.TryParse(this.txtStage2_HTVA02.Text, out dblValue);
            if (dblValue != 0) cpt++;
            double.TryParse(this.txtStage2_HTVA03.Text, out dblValue);
            if (dblValue != 0) cpt++;
            double.TryParse(this.txtStage2_HTVA04.Text, out dblValue);
            if (dblValue != 0) cpt++;
            double.TryParse(this.txtStage2_TVA06.Text, out dblValue);
            if (dblValue != 0) cpt++;

            // The combo is enabled when more than one counted field is nonzero, or else when
            // HTVA05 is nonzero. For example, HTVA01 = 100 and HTVA03 = 50 give cpt 2 and the
            // combo is enabled. HTVA01 alone with HTVA05 at 0 gives cpt 1 and the combo is
            // disabled.
            if (cpt > 1)
            {
                this.cmbStage03_VatRate.Enabled = true;
            }
            else
            {
                double.TryParse(this.txtStage2_HTVA05.Text, out dblValue);

                if (dblValue != 0)
                    this.cmbStage03_VatRate.Enabled = true;
                else
                    this.cmbStage03_VatRate.Enabled = false;
            }
        }


        /// <summary>
        /// Mettre à jour les codes TVA en fonction du taux et du compte du l'article
        /// </summary>
        /// <param name="refcpt"></param>
        /// <param name="typetva"></param>
        /// <param name="pays"></param>
        /// <param name="strtaux"></param>
        public void Entries_Stage03_SetTvaCode(string refcpt, int typetva, int pays, string strtaux)
        {
            // typetaux keeps its initial 0 on the "Autre" path, where no radio button is read.
            int typetaux = 0;
            double dblTaux = 0;
            // An empty account reference does nothing, so both VAT code combos keep their previous
            // items and text.
            if (refcpt.Length != 0)
            {
                string strSQL = "";

                // Both combos are cleared and refilled together so their lists stay index-aligned:
                // item k of cmbStage03_VatCode pairs with item k of cmbStage03_VatCodeRef.
                this.cmbStage03_VatCode.Text = ""; this.cmbStage03_VatCode.Items.Clear();
                this.cmbStage03_VatCodeRef.Text = ""; this.cmbStage03_VatCodeRef.Items.Clear();
                // The account is right-padded with zeros and cut to 8 characters, then its quotes
                // are doubled. For example, "6100" becomes "61000000" and "123456789" becomes
                // "12345678".
                refcpt = (refcpt + "00000000").Substring(0, 8).Replace("'", "''");
                DataSet paramDS = null;

                // Any rate text other than "Autre" goes through the radio-based lookup. "Autre"
                // queries the rows with taux = -1.
                if (strtaux.CompareTo("Autre") != 0)
                {
                    // The rate is read from the combo text, not from strtaux. A text that does not
                    // parse gives 0 and takes the zero-rate branch.
                    double.TryParse(this.cmbStage03_VatRate.Text, out dblTaux);

                    if (dblTaux != 0)
                    {
                        // The checked radio button sets typetaux from 0 to 3. For values 1 to 3
                        // the extra VAT label and amount box are shown with a matching caption,
                        // and for 0 they are hidden.
                        if (this.rdbStage2_01.Checked)
                        {
                            typetaux = 0; //Taux normal

                            lblStage03_TVACocon.Visible = false;
                            this.txtStage03_VATCocon.Visible = false;
                        }
                        else if (this.rdbStage2_02.Checked)
                        {
                            typetaux = 1; //Taux co contractant
                            lblStage03_TVACocon.Text = VariablesGlobales.Globales.Get_Translation(RM, "msgLab069", "T.V.A. cocontractant");
                            lblStage03_TVACocon.Visible = true;
                            this.txtStage03_VATCocon.Visible = true;
                        }
                        else if (this.rdbStage2_03.Checked)
                        {
                            typetaux = 2; //Taux intracom
                            lblStage03_TVACocon.Text = VariablesGlobales.Globales.Get_Translation(RM, "msgLab070", "T.V.A. intracommunautaire");
                            lblStage03_TVACocon.Visible = true;
                            this.txtStage03_VATCocon.Visible = true;
                        }
                        else if (this.rdbStage2_04.Checked)
                        {
                            typetaux = 3; //Autoliquidation
                            lblStage03_TVACocon.Text = VariablesGlobales.Globales.Get_Translation(RM, "msgLab071", "T.V.A. reportée à payer");
                            lblStage03_TVACocon.Visible = true;
                            this.txtStage03_VATCocon.Visible = true;
                        }
                        else
                        {
                            typetaux = 0;
                            lblStage03_TVACocon.Visible = false;
                            this.txtStage03_VATCocon.Visible = false;
                        }

                        // Property rows are matched on VAT type, rate type, country and rate, with
                        // the account inside the string range ncpt1 <= refcpt < ncpt2. This string
                        // comparison is why refcpt is padded to a fixed 8 characters.
                        strSQL = "select * from fabreg_tva_prop where typetva = " + typetva + " and typetaux = " + typetaux + " and pays = " + pays + " and taux = " + dblTaux + " and ncpt1 <= '" + refcpt + "' and ncpt2 > '" + refcpt + "' order by num";
                    }
                    else
                    {
                        // With a zero rate, the same radio mapping applies and taux is fixed at 0
                        // in the query.
                        if (this.rdbStage2_01.Checked)
                        {
                            typetaux = 0; //Taux normal
                            dblTaux = 0;

                            lblStage03_TVACocon.Visible = false;
                            this.txtStage03_VATCocon.Visible = false;

                            strSQL = "select * from fabreg_tva_prop where typetva = " + typetva + " and typetaux = " + typetaux + " and pays = " + pays + " and taux = " + dblTaux + " and ncpt1 <= '" + refcpt + "' and ncpt2 > '" + refcpt + "' order by num";
                        }
                        else if (this.rdbStage2_02.Checked)
                        {
                            typetaux = 1; //Taux co contractant
                            lblStage03_TVACocon.Text = VariablesGlobales.Globales.Get_Translation(RM, "msgLab069", "T.V.A. cocontractant");
                            lblStage03_TVACocon.Visible = true;
                            this.txtStage03_VATCocon.Visible = true;

                            strSQL = "select * from fabreg_tva_prop where typetva = " + typetva + " and typetaux = " + typetaux + " and pays = " + pays + " and taux = " + dblTaux + " and ncpt1 <= '" + refcpt + "' and ncpt2 > '" + refcpt + "' order by num";
                        }
                        else if (this.rdbStage2_03.Checked)
                        {
                            typetaux = 2; //Taux intracom
                            lblStage03_TVACocon.Text = VariablesGlobales.Globales.Get_Translation(RM, "msgLab070", "T.V.A. intracommunautaire");
                            lblStage03_TVACocon.Visible = true;
                            this.txtStage03_VATCocon.Visible = true;

                            strSQL = "select * from fabreg_tva_prop where typetva = " + typetva + " and typetaux = " + typetaux + " and pays = " + pays + " and taux = " + dblTaux + " and ncpt1 <= '" + refcpt + "' and ncpt2 > '" + refcpt + "' order by num";
                        }
                        else if (this.rdbStage2_04.Checked)
                        {
                            typetaux = 3; //Autoliquidation
                            lblStage03_TVACocon.Text = VariablesGlobales.Globales.Get_Translation(RM, "msgLab071", "T.V.A. reportée à payer");
                            lblStage03_TVACocon.Visible = true;
                            this.txtStage03_VATCocon.Visible = true;

                            strSQL = "select * from fabreg_tva_prop where typetva = " + typetva + " and typetaux = " + typetaux + " and pays = " + pays + " and taux = " + dblTaux + " and ncpt1 <= '" + refcpt + "' and ncpt2 > '" + refcpt + "' order by num";
                        }
                        else
                        {
                            typetaux = 0;
                            lblStage03_TVACocon.Visible = false;
                            this.txtStage03_VATCocon.Visible = false;
                            // When no radio is checked, a message is shown and the query uses 999
                            // for typetva, typetaux and pays, ignoring the arguments.
                            System.Windows.Forms.MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab055", "Cas non traité..."));
                            strSQL = "select * from fabreg_tva_prop where typetva = 999 and typetaux = 999 and pays = 999 and taux = 0 and ncpt1 <= '" + refcpt + "' and ncpt2 > '" + refcpt + "' order by num";
                        }
                    }
                }
                else
                {
                    // The "Autre" rate always hides the extra VAT label and amount box.
                    lblStage03_TVACocon.Visible = false;
                    this.txtStage03_VATCocon.Visible = false;

                    strSQL = "select * from fabreg_tva_prop where typetva = " + typetva + " and typetaux = " + typetaux + " and pays = " + pays + " and taux = -1 and ncpt1 <= '" + refcpt + "' and ncpt2 > '" + refcpt + "' order by num";
                }

                // The lookup runs for every path above. Only the first table of the result is
                // read.
                paramDS = VariablesGlobales.Globales.dbFAEG.Get_Dataset(strSQL);
                if (paramDS.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow dr in paramDS.Tables[0].Rows)
                    {
                        // Columns prop1 to prop18 of each property row hold num values looked up
                        // in dataVATCodes. Each match adds its code and code_lang1 to the two
                        // combos in the same order. Repeated codes are not removed.
                        for (int j = 1; j <= 18; j++)
                        {
                            DataRow[] drs = dataVATCodes.Select("num = " + dr["prop" + j.ToString()]);

                            for (int k = 0; k < drs.Length; k++)
                            {
                                this.cmbStage03_VatCode.Items.Add(drs[k]["code"]);
                                this.cmbStage03_VatCodeRef.Items.Add(drs[k]["code_lang1"]);
                            }
                        }
                    }
                }

                // When codes were found, the first entry is preselected in both combos. Otherwise
                // both stay empty.
                if (this.cmbStage03_VatCode.Items.Count > 0)
                {
                    this.cmbStage03_VatCode.SelectedIndex = 0;
                    this.cmbStage03_VatCodeRef.SelectedIndex = 0;
                }

                // The code combo is locked only when exactly one code was found. With zero or
                // several codes it stays enabled.
                this.cmbStage03_VatCode.Enabled = ((this.cmbStage03_VatCode.Items.Count == 1) ? false : true);
            }
        }

        /// <summary>
        /// Mettre à jour les codes TVA en fonction du taux et du compte du l'article
        /// </summary>
        /// <param name="refcpt"></param>
        /// <param name="typetva"></param>
        /// <param name="pays"></param>
        /// <param name="strtaux"></param>
        public void Entries_Stage03_SetTvaCode_Simplified(string refcpt, int typetva, int pays, string strtaux)
        {
            // strtaux is not read in this variant. The rate type is always 0 and the rate is
            // always 0.
            int typetaux = 0;
            double dblTaux = 0;
            // The pays argument is overwritten, so the lookup always uses country 0.
            pays = 0;
            if (refcpt.Length != 0)
            {
                string strSQL = "";

                this.cmbStage03_VatCode.Text = ""; this.cmbStage03_VatCode.Items.Clear();
                this.cmbStage03_VatCodeRef.Text = ""; this.cmbStage03_VatCodeRef.Items.Clear();
                refcpt = (refcpt + "00000000").Substring(0, 8).Replace("'", "''");
                DataSet paramDS = null;

                typetaux = 0; //Taux normal
                dblTaux = 0;

                lblStage03_TVACocon.Visible = false;
                this.txtStage03_VATCocon.Visible = false;

                // The query has the same shape as the zero-rate, normal-type query of
                // Entries_Stage03_SetTvaCode.
                strSQL = "select * from fabreg_tva_prop where typetva = " + typetva + " and typetaux = " + typetaux + " and pays = " + pays + " and taux = " + dblTaux + " and ncpt1 <= '" + refcpt + "' and ncpt2 > '" + refcpt + "' order by num";

                paramDS = VariablesGlobales.Globales.dbFAEG.Get_Dataset(strSQL);
                if (paramDS.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow dr in paramDS.Tables[0].Rows)
                    {
                        for (int j = 1; j <= 18; j++)
                        {
                            DataRow[] drs = dataVATCodes.Select("num = " + dr["prop" + j.ToString()]);

                            for (int k = 0; k < drs.Length; k++)
                            {
                                this.cmbStage03_VatCode.Items.Add(drs[k]["code"]);
                                this.cmbStage03_VatCodeRef.Items.Add(drs[k]["code_lang1"]);
                            }
                        }
                    }
                }

                // Unlike Entries_Stage03_SetTvaCode, this variant does not change the Enabled
                // state of the code combo.
                if (this.cmbStage03_VatCode.Items.Count > 0)
                {
                    this.cmbStage03_VatCode.SelectedIndex = 0;
                    this.cmbStage03_VatCodeRef.SelectedIndex = 0;
                }
            }
        }


        /// <summary>
        /// Charger les données de la grille dans les champs
        /// </summary>
        public void Entries_Stage03_LoadRowCells()
        {
            // dblAmount receives the parsed extra VAT amount, which decides whether that field is
            // shown.
            double dblAmount = 0;

            // This requires at least one selected cell. The row index is stored even when the row
            // turns out empty, so the next Entries_Stage03_AddRow overwrites that row instead of
            // appending.
            this.rowloadednum = dtgStage03.SelectedCells[0].RowIndex;


            // Only rows with a Reference value are loaded. Each cell read below calls ToString on
            // Value, so every listed cell must be non-null, as rows written by
            // Entries_Stage03_AddRow are.
            if (dtgStage03.Rows[this.rowloadednum].Cells["Reference"].Value != null)
            {
                this.txtStage03_Ref.Text = dtgStage03.Rows[this.rowloadednum].Cells["Reference"].Value.ToString();
                this.lblStage03_Lib.Text = dtgStage03.Rows[this.rowloadednum].Cells["Libel"].Value.ToString();
                this.txtStage03_Comment.Text = dtgStage03.Rows[this.rowloadednum].Cells["Comment"].Value.ToString();
                this.txtStage03_HTVA.Text = dtgStage03.Rows[this.rowloadednum].Cells["HTVA"].Value.ToString();
                // The rate and code combos are set through Text. The VAT code reference combo is
                // not restored from the grid.
                this.cmbStage03_VatRate.Text = dtgStage03.Rows[this.rowloadednum].Cells["VatRate"].Value.ToString();
                this.cmbStage03_VatCode.Text = dtgStage03.Rows[this.rowloadednum].Cells["VatCode"].Value.ToString();
                this.txtStage03_VATDed.Text = dtgStage03.Rows[this.rowloadednum].Cells["VATDed"].Value.ToString();
                this.txtStage03_VATNonDed.Text = dtgStage03.Rows[this.rowloadednum].Cells["VATNonDed"].Value.ToString();
                this.txtStage03_VATDue.Text = dtgStage03.Rows[this.rowloadednum].Cells["VATDue"].Value.ToString();
                this.txtStage03_VATCocon.Text = dtgStage03.Rows[this.rowloadednum].Cells["VATCocon"].Value.ToString();
                this.lblStage03_RefCptGen.Text = dtgStage03.Rows[this.rowloadednum].Cells["Compte"].Value.ToString();

                // The extra VAT field is shown only when the stored amount parses to a nonzero
                // value.
                double.TryParse(this.txtStage03_VATCocon.Text, out dblAmount);

                if (dblAmount == 0)
                {
                    lblStage03_TVACocon.Visible = false;
                    this.txtStage03_VATCocon.Visible = false;

                }
                else
                {
                    lblStage03_TVACocon.Visible = true;
                    this.txtStage03_VATCocon.Visible = true;

                }
            }
            this.txtStage03_Ref.Focus();
        }

        #endregion Saisie des écritures

        #region Saisie des paiements

        /// <summary>
        /// Alimentation des raies des paiements
        /// </summary>
        public void Entries_Stage03_PaieAddRow()
        {
            // dblValue only serves to check that the amount parses. The grid receives the amount's
            // text.
            double dblValue = 0;

            // Earlier errors on the date and amount are cleared before the new check.
            this.errorMain.SetError(txtStage03_PaieDate, null);
            this.errorMain.SetError(txtStage03_PaieMont, null);

            // Only the amount is validated here. The date, extract, operation and comment are
            // copied as text.
            if (!double.TryParse(this.txtStage03_PaieMont.Text, out dblValue))
            {
                this.errorMain.SetError(this.txtStage03_PaieMont, VariablesGlobales.Globales.Get_Translation(RM, "msgLab078", "Le champ 'Montant' n'est pas valide !"));
            }
            else
            {
                //grille
                int iRow = 0;
                // The same scheme as the item grid applies: a negative rowloadednumpaie appends a
                // row, and otherwise the loaded row is overwritten.
                if (rowloadednumpaie < 0) iRow = dtgStage03_PaieGrid.Rows.Add(); else iRow = rowloadednumpaie;
                this.dtgStage03_PaieGrid.Rows[iRow].Cells["PAIEDATE"].Value = txtStage03_PaieDate.Text;
                this.dtgStage03_PaieGrid.Rows[iRow].Cells["PAIENUMEXTR"].Value = txtStage03_PaieExtrNum.Text;
                this.dtgStage03_PaieGrid.Rows[iRow].Cells["PAIENUMOPER"].Value = txtStage03_PaieOperNum.Text;
                this.dtgStage03_PaieGrid.Rows[iRow].Cells["PAIEMONT"].Value = txtStage03_PaieMont.Text;
                this.dtgStage03_PaieGrid.Rows[iRow].Cells["PAIECOMMENT"].Value = txtStage03_PaieComment.Text;
                // PAIEDIARY takes diaryid from the dsDiaries row at the combo's SelectedIndex, so
                // the dataset rows must follow the combo's item order.
                this.dtgStage03_PaieGrid.Rows[iRow].Cells["PAIEDIARY"].Value = dsDiaries.Tables[0].Rows[this.cmbStage03_PaieFinancier.SelectedIndex]["diaryid"];

                // This resets rowloadednumpaie to -1, so the next add appends a new row.
                this.Entries_Stage03_PaieNewRow();

                //Controle de l'exitence du champ txtStage03_PaieDate
                if (this.txtStage03_PaieDate.Enabled)
                {
                    // This focus runs after Entries_Stage03_PaieNewRow has focused the operation
                    // number, so the date box ends up focused whenever it is enabled.
                    this.txtStage03_PaieDate.SelectAll();
                    this.txtStage03_PaieDate.Focus();
                }
            }
            // The balance and new-balance label are refreshed on every call, even when the amount
            // was rejected.
            this.Entries_Stage03_PaieSetSolde();
            // The new balance is computed for the diary selected in the combo, the current period
            // and the entry number in lblStage03_PaieNum, and shown with AmountFormat.
            this.lblStage03_PaieNewSolde.Text =
                this.Entries_Financial_FinalSolde(System.Convert.ToInt32(dsDiaries.Tables[0].Rows[this.cmbStage03_PaieFinancier.SelectedIndex]["diaryid"].ToString()),
                EntryData.entryNew, VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode, this.lblStage03_PaieNum.Text)
                .ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);

        }

        /// <summary>
        /// Réinitialisation des champs encodables
        /// </summary>
        public void Entries_Stage03_PaieNewRow()
        {
            // -1 marks that no grid row is loaded, so the next payment add appends a row.
            this.rowloadednumpaie = -1;
            this.txtStage03_PaieComment.Text = "";
            this.txtStage03_PaieMont.Text = "";
            // Only the first selected row is deselected.
            if (this.dtgStage03_PaieGrid.SelectedRows.Count > 0) this.dtgStage03_PaieGrid.SelectedRows[0].Selected = false;

            // Focus moves to the operation number only when that box is enabled.
            if (this.txtStage03_PaieOperNum.Enabled)
            {
                this.txtStage03_PaieOperNum.SelectAll();
                this.txtStage03_PaieOperNum.Focus();
            }
        }

        /// <summary>
        /// Charger les champs en fonction de la grille
        /// </summary>
        public void Entries_Stage03_PaieLoadRowCells()
        {
            // This requires at least one selected cell. The row index is stored even for an empty
            // row, so the next add writes into it.
            this.rowloadednumpaie = dtgStage03_PaieGrid.SelectedCells[0].RowIndex;

            if (dtgStage03_PaieGrid.Rows[this.rowloadednumpaie].Cells["PAIEDATE"].Value != null)
            {
                // The financial diary is reselected through SelectedValue using the stored diary
                // id.
                this.cmbStage03_PaieFinancier.SelectedValue = System.Convert.ToInt32(dtgStage03_PaieGrid.Rows[this.rowloadednumpaie].Cells["PAIEDIARY"].Value.ToString());
                // The stored date text is parsed and rewritten in DateFormat. The amount below is
                // likewise reformatted with AmountFormat.
                this.txtStage03_PaieDate.Text = System.Convert.ToDateTime(dtgStage03_PaieGrid.Rows[this.rowloadednumpaie].Cells["PAIEDATE"].Value.ToString()).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.DateFormat);
                this.txtStage03_PaieExtrNum.Text = dtgStage03_PaieGrid.Rows[this.rowloadednumpaie].Cells["PAIENUMEXTR"].Value.ToString();
                this.txtStage03_PaieOperNum.Text = dtgStage03_PaieGrid.Rows[this.rowloadednumpaie].Cells["PAIENUMOPER"].Value.ToString();
                this.txtStage03_PaieMont.Text = System.Convert.ToDouble(dtgStage03_PaieGrid.Rows[this.rowloadednumpaie].Cells["PAIEMONT"].Value.ToString()).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
                this.txtStage03_PaieComment.Text = dtgStage03_PaieGrid.Rows[this.rowloadednumpaie].Cells["PAIECOMMENT"].Value.ToString();

            }
            // The date box gets focus whether or not a row was loaded.
            this.txtStage03_PaieDate.Focus();
        }


        /// <summary>
        /// Valider le numéro de l'extrait
        /// </summary>
        /// <returns></returns>
        private bool ValideDocNumExtr()
        {
            // retval is never changed, so the method returns true. An empty extract number is
            // filled from Get_LastExtraitNum for the selected diary.
            bool retval = true;
            if (this.txtStage03_PaieExtrNum.Text == "") this.txtStage03_PaieExtrNum.Text = VariablesGlobales.Globales.Get_LastExtraitNum(3, Convert.ToInt32(dsDiaries.Tables[0].Rows[this.cmbStage03_PaieFinancier.SelectedIndex]["diaryid"].ToString())).ToString();
            return retval;
        }

        /// <summary>
        /// Valider le numéro de l'opération
        /// </summary>
        /// <returns></returns>
        private bool ValideDocNumOper()
        {
            // retval is never changed, so the method returns true. An empty operation number is
            // filled from Get_LastOperationNum for the selected diary.
            bool retval = true;
            if (this.txtStage03_PaieOperNum.Text == "") this.txtStage03_PaieOperNum.Text = VariablesGlobales.Globales.Get_LastOperationNum(3, Convert.ToInt32(dsDiaries.Tables[0].Rows[this.cmbStage03_PaieFinancier.SelectedIndex]["diaryid"].ToString())).ToString();
            return retval;
        }

        /// <summary>
        /// Valider la date
        /// </summary>
        /// <returns></returns>
        private bool ValideDocDate(string docdateparam, out string docdateformat)
        {
            // On success docdateformat holds the date in DateFormat. On failure it stays empty and
            // false is returned.
            bool retval = true;
            docdateformat = "";
            DateTime docdate;

            // An empty input is replaced by the current date.
            if (docdateparam.Length == 0)
            {
                //Sans date date du jour
                docdateformat = System.DateTime.Now.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.DateFormat);
            }
            else
            {
                // The ordinary parse under the current culture is tried before the compact digit
                // forms.
                if (DateTime.TryParse(docdateparam, out docdate))
                {
                    docdateformat = Convert.ToDateTime(docdate).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.DateFormat);
                }
                else
                {
                    // A 4-character input is read as day and month, and SignPeriode is appended to
                    // supply the year. An 8-character input is read as day, month and a 4-digit
                    // year. The 4-character form needs SignPeriode to be at least 4 characters
                    // long.
                    if (docdateparam.Length == 4 || docdateparam.Length == 8)
                    {
                        if (docdateparam.Length == 4)
                        {
                            docdateparam = docdateparam + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode;
                        }

                        // The parts are rebuilt as "dd/mm/yyyy" and parsed under the current
                        // culture. For example, "ddmmyyyy" becomes "dd/mm/yyyy".
                        if (DateTime.TryParse(docdateparam.Substring(0, 2) + "/" + docdateparam.Substring(2, 2) + "/" + docdateparam.Substring(4, 4), out docdate))
                        {
                            docdateformat = Convert.ToDateTime(docdate).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.DateFormat);
                        }
                        else
                        {
                            retval = false;
                        }
                    }
                    else
                    {
                        // Any other length that did not parse directly fails.
                        retval = false;
                    }
                }
            }

            return retval;
        }


        #endregion  Saisie des paiements



    }
}
