/*
 * Drives the first stage of entering a supplier document on a form that works in stages: the date,
 * due date, amount, comment, communication and supplier-reference fields. Enter moves focus
 * forward through these fields and Shift+Enter moves it back, while each KeyPress handler marks
 * the carriage return as handled so the text box does not process it. butStage1_02_Click checks
 * the whole stage and only then switches to stage 3, and the form-level KeyDown handler maps
 * shortcuts to new, save, load, delete and list actions. Entries_Mandats creates or reprints a
 * mandate for the selected distribution row of a saved entry, and Entries_BudgetsMaintainOnEntries
 * offers to refresh realised amounts in open budgets. State shared between handlers includes
 * EntryData, DocModif, DocInit, TypeSaisie and the global database object dbFAEG.
 */
namespace MILELIN
{
    public partial class frmEntries : System.Windows.Forms.Form
    {
        /// <summary>
        /// Shows per-control validation icons: butStage1_02_Click sets or clears one for each stage
        /// 1 field, and the two Validated handlers clear the date icons.
        /// </summary>
        private System.Windows.Forms.ErrorProvider errorMain;
        private System.Windows.Forms.ToolStripButton tstEntries_Save;
        private System.Windows.Forms.TextBox txtStage2_HTVA01;
        private System.Windows.Forms.TextBox txtComment;
        private System.Windows.Forms.TextBox txtDueDate;
        private System.Windows.Forms.TextBox txtDate;
        private System.Windows.Forms.TextBox txtMontant;
        private System.Windows.Forms.RadioButton rbtCommunic_01;
        private System.Windows.Forms.TextBox txtCommStruct;
        private System.Windows.Forms.TextBox txtCommSimple;
        /// <summary>
        /// Grid of reference search results; while it or dtgStage03_Account is visible,
        /// frmEntries_KeyDown ignores every shortcut so keys reach the grid.
        /// </summary>
        private System.Windows.Forms.DataGridView dtgSupplier;
        private System.Windows.Forms.TextBox txtSuppCode;
        /// <summary>
        /// Document number; butStage1_02_Click only checks that its text is not empty.
        /// </summary>
        private System.Windows.Forms.Label lblNumber_;
        /// <summary>
        /// List of saved entries; the load and delete shortcuts read the ENTRID cell of its first
        /// selected row.
        /// </summary>
        private System.Windows.Forms.DataGridView dtgStage04_List;
        private System.Windows.Forms.DataGridView dtgStage03_Account;
        private System.Windows.Forms.TextBox txtStage03_HTVA;
        /// <summary>
        /// Distribution rows of the current entry; Entries_Mandats maps the selected row index to a
        /// detail line number, and several checks look at whether it has any rows.
        /// </summary>
        private System.Windows.Forms.DataGridView dtgStage03;
        /// <summary>
        /// Holds, as text, the amount still left to distribute; butStage1_02_Click parses it, and
        /// txtMontant_KeyDown fills it with the full amount when there are no distribution rows.
        /// </summary>
        private System.Windows.Forms.Label lblStage03_TotRepart;
        /// <summary>
        /// Current entry state; entryNew decides whether Entries_Mandats does anything and entryid
        /// selects the saved entry it queries.
        /// </summary>
        private VariablesGlobales.Globales.EntryData EntryData;
        /// <summary>
        /// Creates or reprints the mandate for the selected dtgStage03 row, and only for an entry
        /// that is already saved (entryNew false). With unsaved changes it just asks the user to
        /// save first. When the matching detail line has no mandate yet, it asks for confirmation,
        /// replaces any mandate row tied to that detail line, inserts a new one, links it, logs a
        /// trace and opens the print form. When a mandate already exists, it logs a print trace and
        /// opens that mandate for printing.
        /// </summary>
        private void Entries_Mandats()
        {
            // Receives the id of the newly inserted mandate from Get_LastID; it is used for the
            // link update and for the print form.
            System.Int64 NumMan = 0;

            if (EntryData.entryNew == false)
            {
                if (DocModif == false)
                {
                    System.Data.DataSet EntriesTemp;
                    // A cell must be selected in dtgStage03. The detail line number is the
                    // selected row index plus one, so selecting the second grid row queries
                    // entrdetdoclin = 2, and the grid order must follow that numbering.
                    EntriesTemp = VariablesGlobales.Globales.dbFAEG.Get_Dataset("select * from entries_items,entries_items_details where entrid = entrdetdocid and entrid = " + EntryData.entryid + " and entrdetiteid = " + dtgStage03.Rows[dtgStage03.SelectedCells[0].RowIndex].Cells["itemid"].Value.ToString() + " and entrdetdoclin = " + (dtgStage03.SelectedCells[0].RowIndex + 1));

                    // When no detail line matches, the method ends with no message.
                    if (EntriesTemp.Tables[0].Rows.Count > 0)
                    {
                        // The grid's entrdetmandid cell, not the row just read from the database,
                        // decides the branch; 0 means no mandate is linked yet.
                        if (System.Convert.ToInt64(dtgStage03.Rows[dtgStage03.SelectedCells[0].RowIndex].Cells["entrdetmandid"].Value.ToString()) == 0)
                        {
                            // The default button is No, so pressing Enter on this prompt does not
                            // create a mandate.
                            if (System.Windows.Forms.MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab056", "Voulez-vous enregistrer le mandat ?"), this.Text, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes)
                            {
                                // The mandate comment comes from the entry's entrvcstxt; an empty
                                // or whitespace-only value stops creation with a warning.
                                if (EntriesTemp.Tables[0].Rows[0]["entrvcstxt"].ToString().Trim() == "")
                                {
                                    System.Windows.Forms.MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab104", "Impossible d'enregistrer le mandat, il n'y a pas de commentaire pour cette saisie !"), this.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                                }
                                else
                                {
                                    // Removes any mandate already tied to this detail id before
                                    // inserting, so recreating one does not leave two mandate rows
                                    // for the same detail line.
                                    VariablesGlobales.Globales.dbFAEG.Save_DataSet("delete * from mandats where mandentrid = " + EntriesTemp.Tables[0].Rows[0]["entrdetid"].ToString());
                                    // The creation and modification stamps both take the current
                                    // time, the exercise comes from SignPeriode, the date from
                                    // txtDate, the amount from entrdetbaseaff, and single quotes
                                    // are doubled in the text values.
                                    string SaveQuery = "insert into mandats (manddatecrea,manddatemodif,mandexerc,manddate,manditeid,mandmont,mandsupid,mandentrid,mandcomment) values('" + System.DateTime.Now + "','" + System.DateTime.Now + "'," + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + ",'" + txtDate.Text.Replace("'", "''") + "'," + EntriesTemp.Tables[0].Rows[0]["entrdetiteid"].ToString() + "," + EntriesTemp.Tables[0].Rows[0]["entrdetbaseaff"].ToString() + "," + EntriesTemp.Tables[0].Rows[0]["entrsupid"].ToString() + "," + EntriesTemp.Tables[0].Rows[0]["entrdetid"].ToString() + ",'" + EntriesTemp.Tables[0].Rows[0]["entrvcstxt"].ToString().Trim().Replace("'", "''") + "')";
                                    try
                                    {
                                        VariablesGlobales.Globales.dbFAEG.Save_DataSet(SaveQuery, true);
                                        // Reads back the newest mandid right after the insert;
                                        // this is the id used to link and print the mandate.
                                        NumMan = VariablesGlobales.Globales.dbFAEG.Get_LastID("mandats", "mandid");
                                        // Stores the new mandate id on the detail line so that the
                                        // saved entry points to its mandate.
                                        VariablesGlobales.Globales.dbFAEG.Save_DataSet("update entries_items_details set entrdetmandid = " + NumMan + " where entrdetid = " + EntriesTemp.Tables[0].Rows[0]["entrdetid"].ToString());
                                        SaveQuery = "insert into traces (tracedtcrea,tracetype,tracetxt) values('" + System.DateTime.Now + "',3,'Mandats - Saisies - Save :" + EntriesTemp.Tables[0].Rows[0]["entrdetmandid"].ToString() + "')";
                                        VariablesGlobales.Globales.dbFAEG.Save_DataSet(SaveQuery);
                                        // Opens the editions form in MANDSINGLE mode for this
                                        // mandate, modally, so the method waits until printing is
                                        // closed.
                                        frmEditions frmEditions = new frmEditions("MANDSINGLE", NumMan, "", "", true);
                                        frmEditions.ShowDialog();
                                    }
                                    catch (System.Exception ex)
                                    {
                                        // Any exception from the insert, link, trace or print
                                        // steps is only reported in a message box.
                                        System.Windows.Forms.MessageBox.Show(ex.Message, this.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // The mandate already exists: record a type 3 print trace, then
                            // reprint using the id stored on the detail line.
                            string SaveQuery = "insert into traces (tracedtcrea,tracetype,tracetxt) values('" + System.DateTime.Now + "',3,'Mandats - Saisies - Print : " + EntriesTemp.Tables[0].Rows[0]["entrdetmandid"].ToString() + "')";
                            VariablesGlobales.Globales.dbFAEG.Save_DataSet(SaveQuery);
                            frmEditions frmEditions = new frmEditions("MANDSINGLE", System.Convert.ToInt64(EntriesTemp.Tables[0].Rows[0]["entrdetmandid"].ToString()), "", "", true);
                            frmEditions.ShowDialog();
                        }
                    }
                }
                else
                {
                    // The mandate is built from saved database rows, so unsaved form changes must
                    // be saved before it can be used.
                    System.Windows.Forms.MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab057", "Vous devez d'abord enregistrer les données !"), this.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                }
            }
        }
        /// <summary>
        /// Enables Save only when paramEnabled is true and dtgStage03 has at least one row; when
        /// the exercise status equals 99 the button's state is left as it is.
        /// </summary>
        private void Entries_MaintToolbar(bool paramEnabled)
        {
            if (VariablesGlobales.Globales.Get_Exercice_Statut(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode) != 99)
            {
                tstEntries_Save.Enabled = paramEnabled && dtgStage03.Rows.Count != 0;
            }
        }
        /// <summary>
        /// Works in two passes. With isEntries true, the first pass looks for budgets at period
        /// SignPeriode plus 2 with status below 3 and asks, for each, whether to update it; Yes
        /// runs frmAutoBudgets in CPT mode and No sets budgstatutdef false. The second pass, run
        /// when isEntries is false or when the last first-pass answer was Yes, offers every budget
        /// with budgstatutdef false and status below 3.
        /// </summary>
        private void Entries_BudgetsMaintainOnEntries(bool isEntries)
        {
            bool IsFinished;
            System.Data.DataSet Cat;
            System.Data.DataRow rowCatego = null;
            frmAutoBudgets frmAutoBudgets = null;

            // Starts false so that, when the first pass finds no budget, the second pass is
            // skipped.
            IsFinished = false;

            if (isEntries == true)
            {
                // The period is compared as text; a SignPeriode of 5 gives budgperiode '7'.
                // Convert.ToInt32 requires SignPeriode to hold a whole number.
                Cat = VariablesGlobales.Globales.dbFAEG.Get_Dataset("select budgperiode from budgets_items where budgperiode = '" + (System.Convert.ToInt32(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode) + 2).ToString() + "' and budgstatut < 3 order by budgperiode");
                if (Cat.Tables.Count > 0)
                {
                    if (Cat.Tables[0].Rows.Count > 0)
                    {
                        // IsFinished is overwritten on each row, so the answer for the last budget
                        // alone decides whether the second pass runs.
                        foreach (System.Data.DataRow _rowCatego in Cat.Tables[0].Rows)
                        {
                            rowCatego = _rowCatego;
                            if (System.Windows.Forms.MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab100", "Les montants réalisés renseignés dans le budget suivant doivent être mis à jour :") + " " + rowCatego["budgperiode"].ToString() + "\n" + VariablesGlobales.Globales.Get_Translation(RM, "msgLab099", "Voulez-vous mettre ces montants à jour ?"), this.Text, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes)
                            {
                                // Forces the form to repaint before the modal budget form opens.
                                this.Refresh();
                                frmAutoBudgets = new frmAutoBudgets("CPT", rowCatego["budgperiode"].ToString());
                                frmAutoBudgets.ShowDialog();
                                // ShowDialog has returned by this point; Close then releases the
                                // budget form.
                                frmAutoBudgets.Close();
                                IsFinished = true;
                            }
                            else
                            {
                                // Declining marks the budget with budgstatutdef false, which is
                                // the condition the second-pass query selects on.
                                VariablesGlobales.Globales.dbFAEG.Save_DataSet("update budgets_items set budgstatutdef = false where budgperiode = '" + rowCatego["budgperiode"].ToString() + "'");
                                IsFinished = false;
                            }
                        }
                    }
                }
            }
            else
            {
                // Called outside entry saving: skip straight to the pending-budget pass.
                IsFinished = true;
            }

            if (IsFinished == true)
            {
                // Declining in this pass changes nothing, so those budgets stay flagged and are
                // offered again on the next call.
                Cat = VariablesGlobales.Globales.dbFAEG.Get_Dataset("select budgperiode from budgets_items where budgstatutdef = false and budgstatut < 3 order by budgperiode");
                if (Cat.Tables.Count > 0)
                {
                    if (Cat.Tables[0].Rows.Count > 0)
                    {
                        foreach (System.Data.DataRow _rowCatego in Cat.Tables[0].Rows)
                        {
                            rowCatego = _rowCatego;
                            if (System.Windows.Forms.MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab100", "Les montants réalisés renseignés dans le budget suivant doivent être mis à jour :") + " " + rowCatego["budgperiode"].ToString() + "\n" + VariablesGlobales.Globales.Get_Translation(RM, "msgLab099", "Voulez-vous mettre ces montants à jour ?"), this.Text, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes)
                            {
                                this.Refresh();
                                frmAutoBudgets = new frmAutoBudgets("CPT", rowCatego["budgperiode"].ToString());
                                frmAutoBudgets.ShowDialog();
                                frmAutoBudgets.Close();
                            }
                            else
                            {
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Form-level shortcuts. Escape or Alt+F4 closes the form; Page Up runs stage 1 validation
        /// and Shift+Page Up returns to stage 1; Ctrl+N or Insert starts a new entry; Ctrl+S or
        /// Page Down saves; Ctrl+O or F6 loads and Ctrl+Delete deletes the selected listed entry;
        /// F7 shows the list. Nothing runs while a lookup grid is visible.
        /// </summary>
        private void frmEntries_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (dtgSupplier.Visible == false && dtgStage03_Account.Visible == false)
            {
                // && binds tighter than ||, so this matches Escape alone or F4 with Alt held.
                if (e.KeyCode == System.Windows.Forms.Keys.Escape || e.Alt == true && e.KeyCode == System.Windows.Forms.Keys.F4)
                {
                    this.Close();
                }
                else
                {
                    // Keys.Prior is Page Up; the stage button handlers are called directly and get
                    // this handler's sender and arguments.
                    if (e.KeyCode == System.Windows.Forms.Keys.Prior)
                    {
                        if (e.Shift == true)
                        {
                            // Shift+Page Up calls the button that shows stage 1.
                            butStage3_03_Click(sender, e);
                        }
                        else
                        {
                            // Page Up alone runs the full stage 1 validation and moves to stage 3
                            // only if it passes.
                            butStage1_02_Click(sender, e);
                        }
                    }
                    else
                    {
                        if (e.Control == true)
                        {
                            switch (e.KeyCode)
                            {
                                // P, Q and R with Ctrl, and F8 and F9 without it, are caught here
                                // and do nothing.
                                case System.Windows.Forms.Keys.P:
                                    break;
                                case System.Windows.Forms.Keys.N:
                                    // With unsaved changes, a new entry only starts after the user
                                    // confirms; the default answer is No.
                                    if (DocModif)
                                    {
                                        if (System.Windows.Forms.MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab041", "Les données actuelles n'ont pas été sauvegardées.") + "\n" + VariablesGlobales.Globales.Get_Translation(RM, "msgLab042", "Voulez-vous continuer sans sauvegarder ?"), this.Text, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes)
                                        {
                                            Entries_New();
                                        }
                                    }
                                    else
                                    {
                                        Entries_New();
                                    }
                                    break;
                                case System.Windows.Forms.Keys.S:
                                    // Saves only when the document is marked as changed; otherwise
                                    // it warns that there is nothing to save.
                                    if (DocModif)
                                        Entries_Save();
                                    else
                                        System.Windows.Forms.MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab058", "Il n'y a aucune saisie à enregistrer !"), this.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                                    break;
                                case System.Windows.Forms.Keys.O:
                                    // Uses the first selected row of the saved-entries list; with
                                    // no selection the key does nothing.
                                    if (dtgStage04_List.SelectedRows.Count > 0)
                                        Entries_Load(System.Convert.ToInt32(dtgStage04_List.SelectedRows[0].Cells["ENTRID"].Value.ToString()));
                                    break;
                                case System.Windows.Forms.Keys.Delete:
                                    // Ctrl+Delete deletes the selected saved entry; the
                                    // confirmation, if any, is left to Entries_Delete.
                                    if (dtgStage04_List.SelectedRows.Count > 0)
                                        Entries_Delete(System.Convert.ToInt32(dtgStage04_List.SelectedRows[0].Cells["ENTRID"].Value.ToString()));
                                    break;
                                case System.Windows.Forms.Keys.Q:
                                    break;
                                case System.Windows.Forms.Keys.R:
                                    break;
                            }
                        }
                        else
                        {
                            switch (e.KeyCode)
                            {
                                case System.Windows.Forms.Keys.F9:
                                    break;

                                // afficher une nouvelle écriture
                                case System.Windows.Forms.Keys.Insert:
                                    if (DocModif)
                                    {
                                        if (System.Windows.Forms.MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab041", "Les données actuelles n'ont pas été sauvegardées.") + "\n" + VariablesGlobales.Globales.Get_Translation(RM, "msgLab042", "Voulez-vous continuer sans sauvegarder ?"), this.Text, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes)
                                        {
                                            Entries_New();
                                        }
                                    }
                                    else
                                    {
                                        Entries_New();
                                    }
                                    break;
                                // Keys.Next is Page Down and behaves exactly like Ctrl+S.
                                case System.Windows.Forms.Keys.Next:
                                    if (DocModif)
                                        Entries_Save();
                                    else
                                        System.Windows.Forms.MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab058", "Il n'y a aucune saisie à enregistrer !"), this.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                                    break;
                                case System.Windows.Forms.Keys.F6:
                                    if (dtgStage04_List.SelectedRows.Count > 0)
                                        Entries_Load(System.Convert.ToInt32(dtgStage04_List.SelectedRows[0].Cells["ENTRID"].Value.ToString()));
                                    break;
                                case System.Windows.Forms.Keys.F7:
                                    // Switches to the stage 4 view and then fills the list of
                                    // saved entries.
                                    Entries_StageView(4);
                                    Entries_List();
                                    break;
                                case System.Windows.Forms.Keys.F8:
                                    break;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Once the form is first shown, puts the caret in the date field with its text selected,
        /// so typing replaces it; when the field is disabled focus is left where it is.
        /// </summary>
        private void frmEntries_Shown(System.Object sender, System.EventArgs e)
        {
            if (txtDate.Enabled == true)
            {
                txtDate.SelectAll();
                txtDate.Focus();
            }
        }
        /// <summary>
        /// Checks every stage 1 field and moves to stage 3 only if all pass. The reference is
        /// checked first; after that, each failing field gets an error icon, each valid one has its
        /// icon cleared, and a single summary warning is shown.
        /// </summary>
        private void butStage1_02_Click(System.Object sender, System.EventArgs e)
        {
            double MontantRestant = -1;
            // When the label text does not parse, TryParse sets MontantRestant to 0, which counts
            // as nothing left to distribute; the initial -1 is always overwritten.
            double.TryParse(lblStage03_TotRepart.Text, out MontantRestant);
            // The reference passes only when a non-masked customer of type TypeSaisie has this
            // code and referenceSearch.RefNum is positive; a scalar result of 0 counts as not
            // found.
            if (VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToLong("select custid from customers where custtype = " + TypeSaisie + " and custcode = '" + txtSuppCode.Text.Replace("'", "''") + "' and custmasked = false") == 0 || VariablesGlobales.Globales.referenceSearch.RefNum <= 0)
            {
                System.Windows.Forms.MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab053", "Cette référence n'existe pas !"), this.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                txtSuppCode.SelectAll();
                txtSuppCode.Focus();
            }
            else
            {
                errorMain.SetError(txtSuppCode, null);
                // Every field must be filled and either no distribution rows exist or nothing
                // remains to distribute. For example, an amount of 100 with rows covering 60
                // leaves 40 in the label and blocks the move.
                if (txtDate.TextLength != 0 && txtDueDate.TextLength != 0 && txtMontant.TextLength != 0 && lblNumber_.Text.Length != 0 && txtSuppCode.TextLength != 0 && (dtgStage03.Rows.Count == 0 || MontantRestant == 0))
                {
                    Entries_Stage02_Total();
                    // DocInit is false only while Entries_StageView(3) runs and is set back to
                    // true right after it.
                    DocInit = false;
                    Entries_StageView(3);
                    DocInit = true;
                    // Called after the stage 3 view is shown, so it acts on the stage 3 controls
                    // once they are visible.
                    Entries_Stage03_PaieSetSolde();
                }
                else
                {
                    // Each field is checked on its own so the icons show every current failure at
                    // once, not just the first one.
                    if (txtDate.TextLength == 0)
                    {
                        errorMain.SetError(txtDate, VariablesGlobales.Globales.Get_Translation(RM, "msgLab046", "Le champ 'Date' ne peut pas être vide !"));
                    }
                    else
                    {
                        errorMain.SetError(txtDate, null);
                    }
                    if (txtDueDate.TextLength == 0)
                    {
                        errorMain.SetError(txtDueDate, VariablesGlobales.Globales.Get_Translation(RM, "msgLab047", "Le champ 'Date d'échéance' ne peut pas être vide !"));
                    }
                    else
                    {
                        errorMain.SetError(txtDueDate, null);
                    }
                    if (txtMontant.TextLength == 0)
                    {
                        errorMain.SetError(txtMontant, VariablesGlobales.Globales.Get_Translation(RM, "msgLab049", "Le champ 'Montant' ne peut pas être vide !"));
                    }
                    else
                    {
                        errorMain.SetError(txtMontant, null);
                    }
                    if (lblNumber_.Text.Length == 0)
                    {
                        errorMain.SetError(lblNumber_, VariablesGlobales.Globales.Get_Translation(RM, "msgLab050", "Le champ 'Numéro de la pièce' ne peut pas être vide !"));
                    }
                    else
                    {
                        errorMain.SetError(lblNumber_, null);
                    }
                    if (txtSuppCode.TextLength == 0)
                    {
                        errorMain.SetError(txtSuppCode, VariablesGlobales.Globales.Get_Translation(RM, "msgLab051", "Le champ 'Référence' ne peut pas être vide !"));
                    }
                    else
                    {
                        if (VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToLong("select custid from customers where custtype = " + TypeSaisie + " and custcode = '" + txtSuppCode.Text.Replace("'", "''") + "' and custmasked = false") == 0 || VariablesGlobales.Globales.referenceSearch.RefNum <= 0)
                        {
                            System.Windows.Forms.MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab053", "Cette référence n'existe pas !"), this.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                            txtSuppCode.SelectAll();
                            txtSuppCode.Focus();
                        }
                        else
                        {
                            errorMain.SetError(txtSuppCode, null);
                        }
                    }
                    if (MontantRestant != 0)
                    {
                        // The remaining amount must be zero before the user can leave this stage.
                        errorMain.SetError(lblStage03_TotRepart, "Le montant restant à répartir doit être égale à zéro !");
                    }
                    else
                        errorMain.SetError(lblStage03_TotRepart, null);
                    // One summary warning follows the icons, whichever fields failed.
                    System.Windows.Forms.MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab059", "Impossible de passer à l'étape suivante !") + "\n" + VariablesGlobales.Globales.Get_Translation(RM, "msgLab040", "(Certaines zones ne sont pas valides)"), this.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                }
            }
        }
        /// <summary>
        /// Returns from stage 2 to stage 1 with no checks.
        /// </summary>
        private void butStage2_02_Click(System.Object sender, System.EventArgs e)
        {
            Entries_StageView(1);
        }
        /// <summary>
        /// Moves from stage 2 to stage 3 with no checks.
        /// </summary>
        private void butStage2_03_Click(System.Object sender, System.EventArgs e)
        {
            Entries_StageView(3);
        }
        /// <summary>
        /// Moves from stage 3 back to stage 2.
        /// </summary>
        private void butStage3_02_Click(System.Object sender, System.EventArgs e)
        {
            Entries_StageView(2);
        }
        /// <summary>
        /// Enter searches for a reference of the current entry type (TypeSaisie); Shift+Enter moves
        /// back to whichever communication box the radio buttons have enabled.
        /// </summary>
        private void txtSuppCode_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                if (e.Shift == false)
                {
                    Entries_Reference_Find(TypeSaisie);
                }
                else
                {
                    if (rbtCommunic_01.Checked == true)
                    {
                        txtCommSimple.SelectAll();
                        txtCommSimple.Focus();
                    }
                    else
                    {
                        txtCommStruct.SelectAll();
                        txtCommStruct.Focus();
                    }
                }
            }
        }
        /// <summary>
        /// Enter is marked as handled here because field navigation is done in txtDate_KeyDown.
        /// </summary>
        private void txtDate_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
            }
        }
        private void txtDueDate_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
            }
        }
        private void txtCommSimple_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
            }
        }
        private void txtComment_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
            }
        }
        private void txtCommStruct_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Filters amount keystrokes: digits, control characters such as backspace, the first
        /// character of the current culture's decimal separator, and the minus sign are allowed,
        /// and every other key is rejected. With a comma as decimal separator, for example, a typed
        /// period is rejected. Only single characters are filtered; whether the whole text is a
        /// valid number is checked in txtMontant_KeyDown.
        /// </summary>
        private void txtMontant_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
            }
            else
            {
                // char.IsNumber accepts more than the ASCII digits; two character codes it accepts
                // are rejected explicitly below.
                if (char.IsNumber(e.KeyChar))
                {
                    if (e.KeyChar == System.Convert.ToChar(178) || e.KeyChar == System.Convert.ToChar(179))
                    {
                        e.Handled = true;
                    }
                    else
                    {
                        e.Handled = false;
                    }
                }
                else
                {
                    // Control characters such as backspace must pass, or the user could not
                    // correct the amount.
                    if (char.IsControl(e.KeyChar))
                    {
                        e.Handled = false;
                    }
                    else
                    {
                        if (e.KeyChar == System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator[0] || e.KeyChar == System.Convert.ToChar("-"))
                        {
                            e.Handled = false;
                        }
                        else
                        {
                            e.Handled = true;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Enter checks the amount: empty shows a warning, and text that does not parse just
        /// reselects the field. A valid amount is rewritten with AmountFormat and copied to both
        /// HTVA fields, stage 3 totals or the remaining amount are updated, and focus moves to the
        /// comment. Shift+Enter formats and copies the amount the same way, without the totals
        /// update, and moves back to the due date.
        /// </summary>
        private void txtMontant_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                if (e.Shift == false)
                {
                    if (txtMontant.TextLength == 0)
                    {
                        System.Windows.Forms.MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab049", "Le champ 'Montant' ne peut pas être vide !"), this.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                        txtMontant.SelectAll();
                        txtMontant.Focus();
                    }
                    else
                    {
                        double MontantSaisi;
                        if (!double.TryParse(txtMontant.Text, out MontantSaisi))
                        {
                            txtMontant.SelectAll();
                            txtMontant.Focus();
                            return;
                        }
                        // The amount is shown with the company's format; with a format such as
                        // 0.00, a typed 12,5 under a comma culture becomes 12,50.
                        txtMontant.Text = MontantSaisi.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
                        txtStage2_HTVA01.Text = System.Convert.ToDouble(txtMontant.Text).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
                        txtStage03_HTVA.Text = System.Convert.ToDouble(txtMontant.Text).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
                        // With distribution rows, Entries_Stage03_Total recomputes the totals and
                        // the stage 3 amount input is emptied; with none, the whole amount is left
                        // to distribute.
                        if (dtgStage03.Rows.Count > 0)
                        {
                            Entries_Stage03_Total();
                            txtStage03_HTVA.Text = "";
                        }
                        else
                        {
                            lblStage03_TotRepart.Text = System.Convert.ToDouble(txtMontant.Text).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
                        }
                        txtComment.SelectAll();
                        txtComment.Focus();
                    }
                }
                else
                {
                    if (txtMontant.TextLength == 0)
                    {
                        System.Windows.Forms.MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab049", "Le champ 'Montant' ne peut pas être vide !"), this.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                        txtMontant.SelectAll();
                        txtMontant.Focus();
                    }
                    else if (double.TryParse(txtMontant.Text, out double MontantSaisi))
                    {
                        txtMontant.Text = MontantSaisi.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
                        txtStage2_HTVA01.Text = System.Convert.ToDouble(txtMontant.Text).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
                        txtStage03_HTVA.Text = System.Convert.ToDouble(txtMontant.Text).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
                        txtDueDate.SelectAll();
                        txtDueDate.Focus();
                    }
                }
            }
        }
        /// <summary>
        /// Enter validates and normalises the document date through ValideDocDate. A date whose
        /// year differs from SignPeriode needs confirmation: Yes moves on to the due date and No
        /// keeps focus here. An invalid date shows a warning and reselects the field. Shift+Enter
        /// does nothing.
        /// </summary>
        private void txtDate_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            string Date;
            Date = "";
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                if (e.Shift == false)
                {
                    if (ValideDocDate(txtDate.Text, out Date))
                    {
                        txtDate.Text = Date;
                        // Compares the four-digit year of the date with SignPeriode as strings, so
                        // SignPeriode is expected to hold the exercise year in that form.
                        if (System.Convert.ToDateTime(txtDate.Text).ToString("yyyy").CompareTo(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode) != 0)
                        {
                            // Unlike the other confirmations here, the default button is Yes.
                            if (System.Windows.Forms.MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab062", "Cette date est en dehors de l'exercice en cours !") + "\n" + VariablesGlobales.Globales.Get_Translation(RM, "msgLab063", "Voulez-vous confirmer cette date ?"), this.Text, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.Yes)
                            {
                                txtDueDate.SelectAll();
                                txtDueDate.Focus();
                            }
                        }
                        else
                        {
                            txtDueDate.SelectAll();
                            txtDueDate.Focus();
                        }
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab064", "Le format de la date n\'est pas valide"), this.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                        txtDate.SelectAll();
                        txtDate.Focus();
                    }
                }
                else
                {
                }
            }
        }
        /// <summary>
        /// Enter fills an empty due date, validates it, and rejects a due date earlier than the
        /// document date; otherwise focus moves on to the amount. Shift+Enter validates and moves
        /// back to the document date, and also moves there when the due date is invalid.
        /// </summary>
        private void txtDueDate_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            string Date;
            Date = "";
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                if (e.Shift == false)
                {
                    // An empty due date defaults to the document date, or to today in DateFormat
                    // when there is no document date either; the result is then validated like
                    // typed text.
                    if (txtDueDate.TextLength == 0)
                    {
                        if (txtDate.TextLength > 0)
                            txtDueDate.Text = txtDate.Text;
                        else
                            txtDueDate.Text = System.DateTime.Now.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.DateFormat);
                    }
                    if (ValideDocDate(txtDueDate.Text, out Date))
                    {
                        txtDueDate.Text = Date;
                        System.DateTime DocDate;
                        // The order is only checked when the document date parses; a due date
                        // equal to the document date is accepted.
                        if (System.DateTime.TryParse(txtDate.Text, out DocDate) && System.DateTime.Compare(System.Convert.ToDateTime(txtDueDate.Text), DocDate) == -1)
                        {
                            System.Windows.Forms.MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab048", "La date d\'échéance est antérieure à la date de la pièce"), this.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                            txtDueDate.SelectAll();
                            txtDueDate.Focus();
                        }
                        else
                        {
                            txtDueDate.Text = Date;
                            txtMontant.SelectAll();
                            txtMontant.Focus();
                        }
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab065", "Le format de la date d\'échéance n\'est pas valide"), this.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                        txtDueDate.SelectAll();
                        txtDueDate.Focus();
                    }
                }
                else
                {
                    if (ValideDocDate(txtDueDate.Text, out Date))
                    {
                        txtDueDate.Text = Date;
                        txtDate.SelectAll();
                        txtDate.Focus();
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab065", "Le format de la date d\'échéance n\'est pas valide"), this.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                        txtDate.SelectAll();
                        txtDate.Focus();
                    }
                }
            }
        }
        private void txtNumber_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
            }
        }
        private void txtSuppCode_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Enter hides the search grid and applies the selected supplier when a row is selected;
        /// Escape hides it and returns focus to the code box. Hiding the grid turns the form-level
        /// shortcuts back on.
        /// </summary>
        private void dtgSupplier_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                dtgSupplier.Visible = false;
                if (dtgSupplier.SelectedRows.Count != 0)
                {
                    Entries_Reference_SelectedData();
                }
            }
            else
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Escape)
                {
                    dtgSupplier.Visible = false;
                    txtSuppCode.Focus();
                }
            }
        }
        /// <summary>
        /// Simple communication chosen: only its text box accepts input.
        /// </summary>
        private void rbtCommunic_01_Click(System.Object sender, System.EventArgs e)
        {
            txtCommSimple.Enabled = true;
            txtCommStruct.Enabled = false;
        }
        /// <summary>
        /// Structured communication chosen: only its text box accepts input.
        /// </summary>
        private void rbtCommunic_02_Click(System.Object sender, System.EventArgs e)
        {
            txtCommSimple.Enabled = false;
            txtCommStruct.Enabled = true;
        }
        /// <summary>
        /// The forward field order is date, due date, amount, comment, communication, supplier
        /// code; Enter here moves to the supplier code and Shift+Enter back to the first radio
        /// button.
        /// </summary>
        private void txtCommSimple_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                if (e.Shift == false)
                {
                    txtSuppCode.SelectAll();
                    txtSuppCode.Focus();
                }
                else
                {
                    rbtCommunic_01.Focus();
                }
            }
        }
        /// <summary>
        /// Enter moves to whichever communication box matches the checked radio button; Shift+Enter
        /// moves back to the amount, but only when that field is enabled.
        /// </summary>
        private void txtComment_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                if (e.Shift == false)
                {
                    if (rbtCommunic_01.Checked == true)
                    {
                        txtCommSimple.SelectAll();
                        txtCommSimple.Focus();
                    }
                    else
                    {
                        txtCommStruct.SelectAll();
                        txtCommStruct.Focus();
                    }
                }
                else
                {
                    if (txtMontant.Enabled)
                    {
                        txtMontant.SelectAll();
                        txtMontant.Focus();
                    }
                }
            }
        }
        /// <summary>
        /// Opens the reference search; results appear in dtgSupplier and are applied by its KeyDown
        /// handler.
        /// </summary>
        private void butSuppSearch_Click(System.Object sender, System.EventArgs e)
        {
            Entries_Reference_Search();
        }
        /// <summary>
        /// Opens the customer account form as a child control filling this form's client area.
        /// Action 1 is passed when the code box is blank and action 2 when it has text. Show does
        /// not block, so this method returns right away.
        /// </summary>
        private void butSuppCreat_Click(System.Object sender, System.EventArgs e)
        {
            int TypeAction = 1;
            if (txtSuppCode.Text.Trim().Length == 0)
                TypeAction = 1;
            else
                TypeAction = 2;
            frmComptesClients frmComptesSP = new frmComptesClients(TypeSaisie, TypeAction);
            // TopLevel must be false before the form can be given a parent and docked inside this
            // form.
            frmComptesSP.TopLevel = false;
            frmComptesSP.Parent = this;
            frmComptesSP.Top = 0;
            frmComptesSP.Left = 0;
            frmComptesSP.Size = this.ClientSize;
            frmComptesSP.Dock = System.Windows.Forms.DockStyle.Fill;
            frmComptesSP.BringToFront();
            // Show makes the form visible again after it has been sized and docked.
            frmComptesSP.Visible = false;
            frmComptesSP.Show();
        }
        /// <summary>
        /// Returns from stage 3 to stage 1; Shift+Page Up calls this too.
        /// </summary>
        private void butStage3_03_Click(System.Object sender, System.EventArgs e)
        {
            Entries_StageView(1);
        }
        /// <summary>
        /// Clears the date field's error icon once its contents pass validation.
        /// </summary>
        private void txtDate_Validated(System.Object sender, System.EventArgs e)
        {
            errorMain.SetError(txtDate, null);
        }
        /// <summary>
        /// Clears the due date's error icon once its contents pass validation.
        /// </summary>
        private void txtDueDate_Validated(System.Object sender, System.EventArgs e)
        {
            errorMain.SetError(txtDueDate, null);
        }
    }
}
