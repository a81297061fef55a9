/*
 * Event handlers for the entry form: keyboard moves between fields, keystroke filters, the toolbar
 * commands, clicks on the accounting-line and payment grids, and the switch between receipts and
 * expenses. Most field handlers rely on the DocInit gate. Once DocInit is true, an edit sets
 * DocModif, disables pnlCombi so the entry type can no longer change, and usually refreshes the
 * toolbar. DocModif is then read by New, Save and form closing to decide whether to warn or to
 * save. Enter moves focus forward and Shift+Enter moves it back. The matching KeyPress handlers
 * swallow the Enter character.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Globalization;

namespace MILELIN
{
    public partial class frmEntries : Form
    {
        /// <summary>
        /// On Enter, rewrites the non-deductible VAT text in the configured amount format before
        /// moving focus. Plain Enter goes on to butStage03_04 and Shift+Enter goes back to
        /// txtStage03_VATDed.
        /// </summary>
        private void txtStage03_VATNonDed_KeyDown(object sender, KeyEventArgs e)
        {
            double MontD;

            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Enter)
            {
                // TryParse leaves MontD at 0 when parsing fails, so text such as "abc" is
                // rewritten as a formatted zero instead of raising an error.
                double.TryParse(txtStage03_VATNonDed.Text, out MontD);
                txtStage03_VATNonDed.Text = MontD.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);

                if (!e.Shift)
                {
                    butStage03_04.Focus();
                }
                else
                {

                    txtStage03_VATDed.Focus();
                }
            }
        }


        /// <summary>
        /// Adds a stage 03 line for the current entry type held in TypeSaisie. After initialisation
        /// this counts as a change and locks the type panel.
        /// </summary>
        private void butStage03_04_Click(object sender, EventArgs e)
        {

            Entries_Stage03_AddRow(TypeSaisie);
            if (DocInit == true)
            {
                DocModif = true;
                pnlCombi.Enabled = false;
            }

        }

        /// <summary>
        /// Totals are recomputed on every removal, so the displayed totals keep following the grid
        /// contents whatever removed the rows.
        /// </summary>
        private void dtgStage03_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            Entries_Stage03_Total();
            if (DocInit == true)
            {
                DocModif = true;
                pnlCombi.Enabled = false;
            }
        }

        /// <summary>
        /// Routes a click on the accounting-line grid by column: column 0 cancels the line, column
        /// 1 loads it into the edit fields, column 2 opens a mandate. Header clicks have RowIndex
        /// -1 and are ignored; other columns do nothing.
        /// </summary>
        private void dtgStage03_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            int CelI = 0;
            int CelR = 0;
            long MandId = 0;

            if (e.RowIndex >= 0)
            {
                CelR = e.RowIndex;
                CelI = e.ColumnIndex;
                dtgStage03.CurrentCell = dtgStage03.Rows[CelR].Cells[CelI]; // la suite lit la sélection, que Mono ne pose qu'après CellClick

                switch (CelI)
                {
                    case 0:
                        // Annuler les données d'une ligne

                        if (dtgStage03.Rows[e.RowIndex].Cells["entrdetmandid"].Value == null) MandId = 0;
                        else long.TryParse(dtgStage03.Rows[e.RowIndex].Cells["entrdetmandid"].Value.ToString(), out MandId);
                        // A null or non-numeric entrdetmandid leaves MandId at 0. Only such lines
                        // may be cancelled; a line with a non-zero mandate id is refused with a
                        // stop message.
                        if (MandId == 0)
                        {
                            // The default button is No (Button2), so pressing Enter on the prompt
                            // keeps the line.
                            if (MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab060", "Voulez-vous supprimer cette ligne ?"), this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                            {
                                // The row is not removed from the grid. Its amount becomes a
                                // formatted zero and itemid becomes -1, and then the line entry
                                // and the totals are refreshed.
                                dtgStage03.Rows[e.RowIndex].Cells["htva"].Value = 0.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
                                dtgStage03.Rows[e.RowIndex].Cells["itemid"].Value = -1;
                                Entries_Stage03_NewRow();
                                Entries_Stage03_Total();
                                // Set here without the DocInit check, so cancelling a line always
                                // marks the document modified and locks the type panel.
                                DocModif = true;
                                pnlCombi.Enabled = false;
                            }
                        }
                        else
                        {
                            MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab061", "Impossible d'annuler une saisie liée à un mandat !"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        }
                        break;
                    case 1:
                        // Activer la ligne comptable

                        Entries_Stage03_LoadRowCells();
                        break;
                    case 2:
                        // Ouvrir un mandat

                        Entries_Mandats();
                        break;
                }
            }

        }

        /// <summary>
        /// Edits made while DocInit is false, for example text set before initialisation, do not
        /// count as changes. Afterwards any edit flags the document, locks pnlCombi and refreshes
        /// the toolbar with Entries_MaintToolbar(true).
        /// </summary>
        private void txtDate_TextChanged(object sender, EventArgs e)
        {
            if (DocInit == true)
            {
                DocModif = true;
                pnlCombi.Enabled = false;
                Entries_MaintToolbar(true);
            }
        }

        private void txtDueDate_TextChanged(object sender, EventArgs e)
        {
            if (DocInit == true)
            {
                DocModif = true;
                pnlCombi.Enabled = false;
                Entries_MaintToolbar(true);
            }
        }

        private void txtMontant_TextChanged(object sender, EventArgs e)
        {
            if (DocInit == true)
            {
                DocModif = true;
                pnlCombi.Enabled = false;
                Entries_MaintToolbar(true);
            }
        }

        /// <summary>
        /// Same DocInit gate as the other fields, but the toolbar is not refreshed for the number
        /// field.
        /// </summary>
        private void txtNumber_TextChanged(object sender, EventArgs e)
        {
            if (DocInit == true)
            {
                DocModif = true;
                pnlCombi.Enabled = false;
            }
        }

        private void txtCommSimple_TextChanged(object sender, EventArgs e)
        {
            if (DocInit == true)
            {
                DocModif = true;
                pnlCombi.Enabled = false;
                Entries_MaintToolbar(true);
            }
        }

        private void txtCommStruct_TextChanged(object sender, EventArgs e)
        {
            if (DocInit == true)
            {
                DocModif = true;
                pnlCombi.Enabled = false;
                Entries_MaintToolbar(true);
            }
        }

        private void txtComment_TextChanged(object sender, EventArgs e)
        {
            if (DocInit == true)
            {
                DocModif = true;
                pnlCombi.Enabled = false;
                Entries_MaintToolbar(true);
            }
        }

        /// <summary>
        /// Stage 2 amount and radio-button changes only flag the document and lock pnlCombi; they
        /// do not refresh the toolbar.
        /// </summary>
        private void txtStage2_HTVA01_TextChanged(object sender, EventArgs e)
        {
            if (DocInit == true)
            {
                DocModif = true;
                pnlCombi.Enabled = false;
            }
        }

        /// <summary>
        /// A radio button raises CheckedChanged both when it gains and when it loses its check. One
        /// click can therefore run two of these handlers, which is harmless because they only set
        /// the same flags.
        /// </summary>
        private void rdbStage2_01_CheckedChanged(object sender, EventArgs e)
        {
            if (DocInit == true)
            {
                DocModif = true;
                pnlCombi.Enabled = false;
            }
        }

        private void rdbStage2_02_CheckedChanged(object sender, EventArgs e)
        {
            if (DocInit == true)
            {
                DocModif = true;
                pnlCombi.Enabled = false;
            }
        }

        private void rdbStage2_03_CheckedChanged(object sender, EventArgs e)
        {
            if (DocInit == true)
            {
                DocModif = true;
                pnlCombi.Enabled = false;
            }
        }

        private void rdbStage2_04_CheckedChanged(object sender, EventArgs e)
        {
            if (DocInit == true)
            {
                DocModif = true;
                pnlCombi.Enabled = false;
            }
        }

        private void rdbStage2_21_CheckedChanged(object sender, EventArgs e)
        {
            if (DocInit == true)
            {
                DocModif = true;
                pnlCombi.Enabled = false;
            }
        }

        private void rdbStage2_22_CheckedChanged(object sender, EventArgs e)
        {
            if (DocInit == true)
            {
                DocModif = true;
                pnlCombi.Enabled = false;
            }
        }
        private void rdbStage2_23_CheckedChanged(object sender, EventArgs e)
        {
            if (DocInit == true)
            {
                DocModif = true;
                pnlCombi.Enabled = false;
            }
        }

        private void rdbStage2_24_CheckedChanged(object sender, EventArgs e)
        {
            if (DocInit == true)
            {
                DocModif = true;
                pnlCombi.Enabled = false;
            }
        }

        private void rdbStage2_25_CheckedChanged(object sender, EventArgs e)
        {
            if (DocInit == true)
            {
                DocModif = true;
                pnlCombi.Enabled = false;
            }
        }

        private void txtStage03_Comment_TextChanged(object sender, EventArgs e)
        {
            if (DocInit == true)
            {
                DocModif = true;
                pnlCombi.Enabled = false;
                Entries_MaintToolbar(true);
            }
        }

        private void txtStage03_HTVA_TextChanged(object sender, EventArgs e)
        {
            if (DocInit == true)
            {
                DocModif = true;
                pnlCombi.Enabled = false;
                Entries_MaintToolbar(true);
            }
        }

        /// <summary>
        /// Enter in the supplier lookup grid hides the grid and, when a row is selected, loads that
        /// reference and then its attached items. Escape hides the grid and returns focus to the
        /// supplier code box without loading anything.
        /// </summary>
        private void dtgSupplier_KeyDown_1(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Enter)
            {
                dtgSupplier.Visible = false;
                if (dtgSupplier.SelectedRows.Count != 0)
                {
                    Entries_Reference_SelectedData();
                    // RefNum is read only after Entries_Reference_SelectedData has run for the
                    // selected row.
                    Entries_Item_AttachGet(VariablesGlobales.Globales.referenceSearch.RefNum);
                }
            }
            else if (e.KeyCode == Keys.Escape)
            {
                dtgSupplier.Visible = false;
                txtSuppCode.Focus();
            }
        }


        /// <summary>
        /// When there are unsaved changes, a new entry starts only after the user confirms. The
        /// default button is No, so Enter does not discard the work.
        /// </summary>
        private void tstEntries_New_Click(object sender, EventArgs e)
        {
            if (DocModif)
            {
                if (MessageBox.Show(
                    VariablesGlobales.Globales.Get_Translation(RM, "msgLab041", "Les données actuelles n'ont pas été sauvegardées.") + "\n" + VariablesGlobales.Globales.Get_Translation(RM, "msgLab042", "Voulez-vous continuer sans sauvegarder ?"),
                    this.Text,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    Entries_New();
                }
            }
            else
            {
                Entries_New();
            }
        }

        private void tstEntries_Open_Click(object sender, EventArgs e)
        {
            // Loads the entry whose ENTRID is in the first selected list row. The cell must hold
            // integer text because it goes through ToString and Convert.ToInt32. With no selection
            // nothing happens.
            if (dtgStage04_List.SelectedRows.Count > 0) Entries_Load(Convert.ToInt32(dtgStage04_List.SelectedRows[0].Cells["ENTRID"].Value.ToString()));
        }

        private void tstEntries_Save_Click(object sender, EventArgs e)
        {
            // Saving is attempted only when DocModif is set; otherwise the user is told there is
            // nothing to save.
            if (DocModif) Entries_Save();
            else MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab058", "Il n'y a aucune saisie à enregistrer !"),
                                    this.Text,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning);
        }

        private void tstEntries_List_Click(object sender, EventArgs e)
        {
            // Switches to stage view 4 before filling it, so the list is built in the panel that
            // will be visible.
            Entries_StageView(4);
            Entries_List();
        }

        private void tstEntries_ListHisto_Click(object sender, EventArgs e)
        {
            Entries_StageView(4);
            Entries_ListHisto();
        }

        private void tstEntries_Delete_Click(object sender, EventArgs e)
        {
            // Deletion needs a selected list row and an entry that is not new. The id deleted is
            // taken from the selected row, not from EntryData.
            if (dtgStage04_List.SelectedRows.Count > 0 && !EntryData.entryNew)
            {
                Entries_Delete(Convert.ToInt32(dtgStage04_List.SelectedRows[0].Cells["ENTRID"].Value.ToString()));
            }
        }

        private void butStage03_05_Click(object sender, EventArgs e)
        {
            Entries_Item_Attach();
        }

        /// <summary>
        /// Enter on the simple-communication option goes to the simple text and Shift+Enter goes
        /// back to the general comment. A disabled target leaves focus where it is.
        /// </summary>
        private void rbtCommunic_01_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Enter)
            {
                if (!e.Shift)
                {
                    if (txtCommSimple.Enabled)
                    {
                        txtCommSimple.SelectAll();
                        txtCommSimple.Focus();
                    }

                }
                else
                {
                    if (txtComment.Enabled)
                    {
                        txtComment.SelectAll();
                        txtComment.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// Same navigation as the first option, but plain Enter leads to the structured
        /// communication box.
        /// </summary>
        private void rbtCommunic_02_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Enter)
            {
                if (!e.Shift)
                {
                    if (txtCommStruct.Enabled)
                    {
                        txtCommStruct.SelectAll();
                        txtCommStruct.Focus();
                    }

                }
                else
                {
                    if (txtComment.Enabled)
                    {
                        txtComment.SelectAll();
                        txtComment.Focus();
                    }
                }
            }
        }

        private void txtCommStruct_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Enter)
            {
                // Entries_Validate_Communic returns an empty string when the text is valid and an
                // error message otherwise.
                string Bcom = Entries_Validate_Communic(txtCommStruct.Text);
                // When the text is valid, the error mark is cleared and focus moves on. When it is
                // not, the message is attached to the box and focus stays there, so the user
                // cannot pass with Enter.
                if (Bcom.Length == 0)
                {
                    errorMain.SetError(txtCommStruct, null);
                    if (!e.Shift)
                    {
                        txtSuppCode.SelectAll();
                        txtSuppCode.Focus();
                    }
                    else
                    {
                        rbtCommunic_02.Focus();
                    }
                }
                else
                {
                    errorMain.SetError(txtCommStruct, Bcom);
                }
            }
        }

        /// <summary>
        /// The communication options turn blue while focused and back to black on leaving, so the
        /// focused option is visible.
        /// </summary>
        private void rbtCommunic_01_Enter(object sender, EventArgs e)
        {
            rbtCommunic_01.ForeColor = Color.Blue;
        }

        private void rbtCommunic_01_Leave(object sender, EventArgs e)
        {
            rbtCommunic_01.ForeColor = Color.Black;
        }

        private void rbtCommunic_02_Enter(object sender, EventArgs e)
        {
            rbtCommunic_02.ForeColor = Color.Blue;
        }

        private void rbtCommunic_02_Leave(object sender, EventArgs e)
        {
            rbtCommunic_02.ForeColor = Color.Black;
        }

        /// <summary>
        /// Swallowing character 13 in KeyPress stops the Enter keystroke from being processed as
        /// text, while KeyDown still handles navigation.
        /// </summary>
        private void txtStage03_PaieDate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
                e.Handled = true;
        }

        /// <summary>
        /// The extract number accepts only characters that Char.IsNumber reports as numeric, plus
        /// control characters such as Backspace; everything else is blocked.
        /// </summary>
        private void txtStage03_PaieExtrNum_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
            }
            else
            {
                if (Char.IsNumber(e.KeyChar))
                {
                    e.Handled = false;
                }
                else if (Char.IsControl(e.KeyChar))
                {
                    e.Handled = false;
                }
                else
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Same filter as the extract number: numeric and control characters pass, Enter and all
        /// other characters are blocked.
        /// </summary>
        private void txtStage03_PaieOperNum_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
            }
            else
            {
                if (Char.IsNumber(e.KeyChar))
                {
                    e.Handled = false;
                }
                else if (Char.IsControl(e.KeyChar))
                {
                    e.Handled = false;
                }
                else
                {
                    e.Handled = true;
                }
            }
        }

        private void txtStage03_PaieComment_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
                e.Handled = true;
        }

        /// <summary>
        /// The amount filter accepts digits, control characters, the culture's decimal separator,
        /// '-' and '/'. For example, under a culture whose separator is ',', typing "12,5" passes
        /// while '.' is blocked.
        /// </summary>
        private void txtStage03_PaieMont_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
            }
            else
            {
                if (Char.IsNumber(e.KeyChar))
                {
                    // Two character codes that Char.IsNumber counts as numeric are rejected
                    // explicitly, so only the remaining numeric characters get through.
                    if (e.KeyChar == 178 || e.KeyChar == 179)
                    {
                        e.Handled = true;
                    }
                    else
                    {
                        e.Handled = false;
                    }
                }
                else if (Char.IsControl(e.KeyChar))
                {
                    e.Handled = false;
                }
                else
                {
                    // Only the first character of NumberDecimalSeparator is compared; for the
                    // usual one-character separators that is the whole separator.
                    if (e.KeyChar == CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator[0] || e.KeyChar == '-' || e.KeyChar == '/')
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

        private void txtStage03_PaieDate_KeyDown(object sender, KeyEventArgs e)
        {
            string NewDate = "";
            // The error mark is cleared on every key, not just on Enter, so typing removes a
            // previous date warning.
            errorMain.SetError(txtStage03_PaieDate, null);
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Enter)
            {
                if (!e.Shift)
                {
                    // ValideDocDate returns the normalised date in NewDate, and that text replaces
                    // the box content before the year check.
                    if (ValideDocDate(txtStage03_PaieDate.Text, out NewDate))
                    {
                        txtStage03_PaieDate.Text = NewDate;
                        // Convert.ToDateTime parses the normalised text with the current culture.
                        // Its four-digit year string is then compared with SignPeriode, so a date
                        // whose year differs from the period text triggers the confirmation.
                        if (Convert.ToDateTime(txtStage03_PaieDate.Text).ToString("yyyy").CompareTo(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode) != 0)
                        {
                            // The default button here is Yes (Button1). Confirming goes on to the
                            // operation number; refusing sends focus back to the date for
                            // correction.
                            if (MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab062", "Cette date est en dehors de l'exercice en cours !") + "\n" + VariablesGlobales.Globales.Get_Translation(RM, "msgLab063", "Voulez-vous confirmer cette date ?"), 
                                this.Text, 
                                MessageBoxButtons.YesNo,
                                MessageBoxIcon.Question,
                                MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                            {
                                if (txtStage03_PaieOperNum.Enabled)
                                {
                                    txtStage03_PaieOperNum.SelectAll();
                                    txtStage03_PaieOperNum.Focus();
                                }
                            }
                            else
                            {
                                if (txtStage03_PaieDate.Enabled)
                                {
                                    txtStage03_PaieDate.SelectAll();
                                    txtStage03_PaieDate.Focus();
                                }
                            }
                        }
                        else
                        {
                            if (txtStage03_PaieOperNum.Enabled)
                            {
                                txtStage03_PaieOperNum.SelectAll();
                                txtStage03_PaieOperNum.Focus();
                            }
                        }

                    }
                    else
                    {
                        // An invalid date shows a warning, then selects the text and keeps focus
                        // on the date.
                        MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab064", "Le format de la date n'est pas valide"), 
                            this.Text, 
                            MessageBoxButtons.OK, 
                            MessageBoxIcon.Warning);
                        txtStage03_PaieDate.SelectAll();
                        txtStage03_PaieDate.Focus();
                    }
                }
                else
                {
                    // Shift+Enter goes back to the extract number without validating the date.
                    if (txtStage03_PaieExtrNum.Enabled)
                    {
                        txtStage03_PaieExtrNum.SelectAll();
                        txtStage03_PaieExtrNum.Focus();
                    }
                }
            }
        }

        private void txtStage03_PaieExtrNum_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Enter)
            {
                // Focus moves only when ValideDocNumExtr accepts the number. Plain Enter goes on
                // to the date and Shift+Enter goes back to the financial diary list.
                if (ValideDocNumExtr())
                {
                    errorMain.SetError(txtStage03_PaieExtrNum, null);
                    if (!e.Shift)
                    {
                        if (txtStage03_PaieDate.Enabled)
                        {
                            txtStage03_PaieDate.SelectAll();
                            txtStage03_PaieDate.Focus();
                        }
                    }
                    else
                    {
                        if (cmbStage03_PaieFinancier.Enabled)
                        {
                            cmbStage03_PaieFinancier.Focus();
                        }
                    }
                }
            }
        }

        private void txtStage03_PaieOperNum_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Enter)
            {
                // Focus moves only when ValideDocNumOper accepts the number. Plain Enter goes on
                // to the comment and Shift+Enter goes back to the date.
                if (ValideDocNumOper())
                {
                    errorMain.SetError(txtStage03_PaieOperNum, null);
                    if (!e.Shift)
                    {
                        if (txtStage03_PaieComment.Enabled)
                        {
                            txtStage03_PaieComment.SelectAll();
                            txtStage03_PaieComment.Focus();
                        }
                    }
                    else
                    {
                        if (txtStage03_PaieDate.Enabled)
                        {
                            txtStage03_PaieDate.SelectAll();
                            txtStage03_PaieDate.Focus();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The payment comment is not validated. Enter goes on to the amount and Shift+Enter goes
        /// back to the operation number.
        /// </summary>
        private void txtStage03_PaieComment_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Enter)
            {
                if (!e.Shift)
                {
                    if (txtStage03_PaieMont.Enabled)
                    {
                        txtStage03_PaieMont.SelectAll();
                        txtStage03_PaieMont.Focus();
                    }
                }
                else
                {
                    if (txtStage03_PaieOperNum.Enabled)
                    {
                        txtStage03_PaieOperNum.SelectAll();
                        txtStage03_PaieOperNum.Focus();
                    }
                }

            }
        }

        private void txtStage03_PaieMont_KeyDown(object sender, KeyEventArgs e)
        {
            double MontD;

            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Enter)
            {
                if (!e.Shift)
                {
                    // An empty amount is flagged at once. Otherwise the text is parsed and
                    // rewritten in the amount format before the zero test.
                    if (txtStage03_PaieMont.Text.Length > 0)
                    {
                        // The error mark is cleared before parsing so that it is set again only if
                        // the parsed value turns out to be zero.
                        errorMain.SetError(txtStage03_PaieMont, null);
                        double.TryParse(txtStage03_PaieMont.Text, out MontD);
                        txtStage03_PaieMont.Text = MontD.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
                        // A zero result covers both "0" and unparseable text. For example, "abc"
                        // becomes a formatted zero and gets the invalid-amount mark.
                        if (MontD != 0)
                        {
                            // A non-zero amount adds a payment row only when
                            // Entries_Stage03_PaieValide accepts the payment fields.
                            if (Entries_Stage03_PaieValide())
                            {
                                Entries_Stage03_PaieAddRow();
                            }
                        }
                        else
                        {
                            errorMain.SetError(txtStage03_PaieMont, VariablesGlobales.Globales.Get_Translation(RM, "msgLab049", "Le champ 'Montant' n'est pas valide !"));
                        }
                    }
                    else
                    {
                        errorMain.SetError(txtStage03_PaieMont, VariablesGlobales.Globales.Get_Translation(RM, "msgLab049", "Le champ 'Montant' n'est pas valide !"));
                    }
                }
                else
                {
                    // Shift+Enter goes back to the comment without checking the amount.
                    if (txtStage03_PaieComment.Enabled)
                    {
                        txtStage03_PaieComment.SelectAll();
                        txtStage03_PaieComment.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// Same DocInit gate as the header fields: the payment date change flags the document and
        /// refreshes the toolbar.
        /// </summary>
        private void txtStage03_PaieDate_TextChanged(object sender, EventArgs e)
        {
            if (DocInit == true)
            {
                DocModif = true;
                pnlCombi.Enabled = false;
                Entries_MaintToolbar(true);
            }
        }

        /// <summary>
        /// A click on the payment grid is routed by column. Column 0 deletes the row after
        /// confirmation and column 1 loads it for editing; header clicks are ignored.
        /// </summary>
        private void dtgStage03_PaieGrid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            int CelI = 0;
            int CelR = 0;

            if (e.RowIndex >= 0)
            {
                CelR = e.RowIndex;
                CelI = e.ColumnIndex;
                dtgStage03_PaieGrid.CurrentCell = dtgStage03_PaieGrid.Rows[CelR].Cells[CelI]; // la suite lit la sélection, que Mono ne pose qu'après CellClick

                switch (CelI)
                {
                    case 0:
                        // Annuler les données d'une ligne

                        if (MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab060", "Voulez-vous supprimer cette ligne ?"),
                                this.Text, 
                                MessageBoxButtons.YesNo,
                                MessageBoxIcon.Question,
                                MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                        {
                            // Unlike the accounting grid, the payment row is actually removed.
                            // This happens before the balances are recomputed, so they no longer
                            // include it.
                            dtgStage03_PaieGrid.Rows.RemoveAt(CelR);
                            Entries_Stage03_PaieSetSolde();
                            // The diary id is read from dsDiaries.Tables[0] at the combo's
                            // SelectedIndex. The combo items must therefore follow that table's
                            // row order, and an item must be selected.
                            lblStage03_PaieNewSolde.Text = (Entries_Financial_FinalSolde(Convert.ToInt32(dsDiaries.Tables[0].Rows[cmbStage03_PaieFinancier.SelectedIndex]["diaryid"].ToString()),
                                                                                        EntryData.entryNew,
                                                                                        VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode,
                                                                                        lblStage03_PaieNum.Text)).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
                            if (txtStage03_PaieDate.Enabled)
                            {
                                txtStage03_PaieDate.SelectAll();
                                txtStage03_PaieDate.Focus();
                            }
                            // Sets DocModif without the DocInit check and without locking
                            // pnlCombi.
                            DocModif = true;
                        }
                        break;
                    case 1:
                        // Activer la ligne comptable

                        Entries_Stage03_PaieLoadRowCells();
                        break;

                }
            }
            
        }

        /// <summary>
        /// Enter in the financial diary list goes on to the extract number. Shift+Enter does
        /// nothing here.
        /// </summary>
        private void cmbStage03_PaieFinancier_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Enter)
            {
                if (!e.Shift)
                {
                    if (txtStage03_PaieExtrNum.Enabled)
                    {
                        txtStage03_PaieExtrNum.SelectAll();
                        txtStage03_PaieExtrNum.Focus();
                    }
                }
                else
                {

                }
            }
        }

        private void cmbStage03_PaieFinancier_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
                e.Handled = true;
        }

        /// <summary>
        /// When the financial diary changes, the extract and operation numbers are refilled from
        /// the values returned for that diary, and the opening balance is recomputed. An existing
        /// entry also gets its closing balance. Every lookup finds diaryid through the combo's
        /// SelectedIndex in dsDiaries.Tables[0].
        /// </summary>
        private void cmbStage03_PaieFinancier_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtStage03_PaieExtrNum.Text = VariablesGlobales.Globales.Get_LastExtraitNum(3,Convert.ToInt32(dsDiaries.Tables[0].Rows[cmbStage03_PaieFinancier.SelectedIndex]["diaryid"].ToString())).ToString();
            txtStage03_PaieOperNum.Text = VariablesGlobales.Globales.Get_LastOperationNum(3, Convert.ToInt32(dsDiaries.Tables[0].Rows[cmbStage03_PaieFinancier.SelectedIndex]["diaryid"].ToString())).ToString();
            lblStage03_PaieOldSolde.Text = (Entries_Financial_StartSolde(Convert.ToInt32(dsDiaries.Tables[0].Rows[cmbStage03_PaieFinancier.SelectedIndex]["diaryid"].ToString()), 
                                                                        EntryData.entryNew, 
                                                                        VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode, 
                                                                        lblStage03_PaieNum.Text)).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
            // For a new entry only the opening balance label is refreshed. For an existing entry
            // the closing balance is computed from the same diary, entryNew flag, period and entry
            // number label.
            if (EntryData.entryNew)
            {
                lblStage03_PaieOldSolde.Text = (Entries_Financial_StartSolde(Convert.ToInt32(dsDiaries.Tables[0].Rows[cmbStage03_PaieFinancier.SelectedIndex]["diaryid"].ToString()), 
                                                                            EntryData.entryNew, 
                                                                            VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode, 
                                                                            lblStage03_PaieNum.Text)).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
            }
            else
            {
                lblStage03_PaieNewSolde.Text = (Entries_Financial_FinalSolde(Convert.ToInt32(dsDiaries.Tables[0].Rows[cmbStage03_PaieFinancier.SelectedIndex]["diaryid"].ToString()), 
                                                                            EntryData.entryNew, 
                                                                            VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode, 
                                                                            lblStage03_PaieNum.Text)).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
            }
            
            // Refreshes the toolbar after a diary change, whether or not DocInit is set.
            Entries_MaintToolbar(true);
        }

        private void dtgStage03_PaieGrid_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {

        }

        /// <summary>
        /// The confirm button adds the payment row directly. Unlike Enter in the amount field, it
        /// does not call Entries_Stage03_PaieValide first.
        /// </summary>
        private void butStage03_PaieConfirm_Click(object sender, EventArgs e)
        {
            Entries_Stage03_PaieAddRow();
            if (DocInit == true)
            {
                DocModif = true;
                pnlCombi.Enabled = false;
            }
        }

        /// <summary>
        /// Colours each painted accounting line by entrdetmandid. "0" gives white and any other
        /// value gives pale green, marking the mandate-linked lines that cannot be cancelled. A
        /// null value leaves the row style unchanged.
        /// </summary>
        private void dtgStage03_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            if (dtgStage03.Rows[e.RowIndex].Cells["entrdetmandid"].Value != null)
            {
                string MandId = dtgStage03.Rows[e.RowIndex].Cells["entrdetmandid"].Value.ToString();
                switch (MandId)
                {
                    case "0":
                        dtgStage03.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.White;
                        break;
                    default:
                        dtgStage03.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.PaleGreen;
                        break;
                }
            }
        }

        /// <summary>
        /// When there are unsaved changes, answering No (the default button) cancels the close. In
        /// every other case, including when nothing changed,
        /// Entries_BudgetsMaintainOnEntries(UpDateBud) runs before the form closes.
        /// </summary>
        private void frmEntries_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DocModif)
            {
                if (MessageBox.Show(
                    VariablesGlobales.Globales.Get_Translation(RM, "msgLab041", "Les données actuelles n'ont pas été sauvegardées.") + "\n" + VariablesGlobales.Globales.Get_Translation(RM, "msgLab042", "Voulez-vous continuer sans sauvegarder ?"),
                    this.Text,
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Exclamation,
                    MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    e.Cancel = true;
                }
                else
                {
                    Entries_BudgetsMaintainOnEntries(UpDateBud);
                }
            }
            else
            {
                Entries_BudgetsMaintainOnEntries(UpDateBud);
            }
        }

        /// <summary>
        /// Acts only after initialisation and only for the option being checked, so the event
        /// raised by the other option losing its check is ignored. Switching to receipts sets
        /// TypeSaisie to 1, relabels the third-party controls for debtors and hides the Mandat
        /// column. Comment is widened to 301, against 276 when Mandat is shown.
        /// </summary>
        private void rdbCombi01_CheckedChanged(object sender, EventArgs e)
        {
            if (DocInit == true)
            {
                if (rdbCombi01.Checked)
                {
                    TypeSaisie = 1;
                    this.Text = VariablesGlobales.Globales.Get_Translation(RM, "msgLab001", "Saisies des recettes");
                    grbSupp.Text = VariablesGlobales.Globales.Get_Translation(RM, "msgLab002", "Débiteur");
                    butSuppSearch.Text = VariablesGlobales.Globales.Get_Translation(RM, "msgLab003", "Chercher un débiteur");
                    butSuppCreat.Text = VariablesGlobales.Globales.Get_Translation(RM, "msgLab004", "Accéder aux débiteurs");
                    dtgStage03.Columns["Mandat"].Visible = false;
                    dtgStage03.Columns["Comment"].Width = 301;
                    // VAT codes are reloaded filtered on typetva and champtva 0. The code column
                    // joins the code and the description with the '&' concatenation of the OleDb
                    // SQL dialect.
                    if(TypeSaisie== 1) dataVATCodes = VariablesGlobales.Globales.dbFAEG.Get_Dataset(
                        "select num,code_lang1,(code_lang1 & ' - ' & desc_lang1) as code from fabreg_tva_codes where typetva = 1 and champtva = 0 order by code_lang1").Tables[0];
                    else dataVATCodes = VariablesGlobales.Globales.dbFAEG.Get_Dataset(
                        "select num,code_lang1,(code_lang1 & ' - ' & desc_lang1) as code from fabreg_tva_codes where typetva = 0 and champtva = 0 order by code_lang1").Tables[0];

                }
            }
        }

        /// <summary>
        /// Switching to expenses sets TypeSaisie to 2, relabels the third-party controls for
        /// suppliers, shows the Mandat column and narrows Comment to 276. VAT codes with typetva 0
        /// are loaded.
        /// </summary>
        private void rdbCombi02_CheckedChanged(object sender, EventArgs e)
        {
            if (DocInit == true)
            {
                if (rdbCombi02.Checked)
                {
                    TypeSaisie = 2;
                    this.Text = VariablesGlobales.Globales.Get_Translation(RM, "msgLab005", "Saisies des dépenses");
                    grbSupp.Text = VariablesGlobales.Globales.Get_Translation(RM, "msgLab006", "Fournisseur");
                    butSuppSearch.Text = VariablesGlobales.Globales.Get_Translation(RM, "msgLab007", "Chercher un fournisseur");
                    butSuppCreat.Text = VariablesGlobales.Globales.Get_Translation(RM, "msgLab008", "Accéder aux fournisseurs");
                    dtgStage03.Columns["Mandat"].Visible = true;
                    dtgStage03.Columns["Comment"].Width = 276;
                    dataVATCodes = VariablesGlobales.Globales.dbFAEG.Get_Dataset(
                        "select num,code_lang1,(code_lang1 & ' - ' & desc_lang1) as code from fabreg_tva_codes where typetva = 0 and champtva = 0 order by code_lang1").Tables[0];
                }
            }
        }

        /// <summary>
        /// Double-clicking the account lookup hides it and loads the selected account. Without a
        /// selection the lookup just closes.
        /// </summary>
        private void dtgStage03_Account_DoubleClick(object sender, EventArgs e)
        {
            dtgStage03_Account.Visible = false;
            if (dtgStage03_Account.SelectedRows.Count != 0)
            {
                Entries_Account_Load();
            }
        }

        /// <summary>
        /// Double-click behaves like Enter in the supplier lookup: it hides the grid, then loads
        /// the selected reference and its attached items.
        /// </summary>
        private void dtgSupplier_DoubleClick(object sender, EventArgs e)
        {
            dtgSupplier.Visible = false;
            if (dtgSupplier.SelectedRows.Count != 0)
            {
                Entries_Reference_SelectedData();
                Entries_Item_AttachGet(VariablesGlobales.Globales.referenceSearch.RefNum);
            }
        }

        /// <summary>
        /// Double-click behaves like the Open button: it loads the entry whose ENTRID is in the
        /// selected list row.
        /// </summary>
        private void dtgStage04_List_DoubleClick(object sender, EventArgs e)
        {
            if (dtgStage04_List.SelectedRows.Count > 0) Entries_Load(Convert.ToInt32(dtgStage04_List.SelectedRows[0].Cells["ENTRID"].Value.ToString()));
        }

        /// <summary>
        /// For the CARTNUM column, the tooltip is taken from the same row's "cartinfo" column
        /// suffixed with CurrentLanguage. A column must therefore exist for each language suffix in
        /// use. Cells whose value is null get no tooltip.
        /// </summary>
        private void dtgStage03_Account_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.ColumnIndex == dtgStage03_Account.Columns["CARTNUM"].Index && e.Value != null)
            {
                DataGridViewCell cell =
                  dtgStage03_Account.Rows[e.RowIndex].Cells[e.ColumnIndex];
                cell.ToolTipText = dtgStage03_Account.Rows[e.RowIndex].Cells["cartinfo" + VariablesGlobales.Globales.CurrentLanguage].Value.ToString();
            }
        }

        private void butStage03_Help02_MouseHover(object sender, EventArgs e)
        {
            // Shows the selected account's class, looked up from CARTCLA through dbSys, followed
            // by its trimmed info text in the current language. Without a selected row no tooltip
            // appears.
            if (dtgStage03_Account.SelectedRows.Count > 0) toolTip1.Show(
                VariablesGlobales.Globales.dbSys.Get_Classe(Convert.ToInt64(dtgStage03_Account.SelectedRows[0].Cells["CARTCLA"].Value.ToString())) + "\n" +
                dtgStage03_Account.SelectedRows[0].Cells["CARTINFO" + VariablesGlobales.Globales.CurrentLanguage].Value.ToString().Trim(),
                butStage03_Help02);
        }

        /// <summary>
        /// Shows a fixed translated hint explaining that this field accepts only three numeric
        /// characters.
        /// </summary>
        private void butStage03_Help04_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab096", "Cette zone ne peut contenir que trois caractères numériques"), butStage03_Help04);
        }


    }
}
