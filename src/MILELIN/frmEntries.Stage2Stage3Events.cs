/*
 * Keyboard and click handlers for two pages of the entries form. On page 2 they reformat amount
 * boxes with the shared AmountFormat, move focus forward on Enter and back on Shift+Enter, and
 * call Entries_Stage02_Total; the radio buttons and cmbStage2_05 set the shared typeTVA0 code. On
 * page 3 they check the article reference prefix against TypeSaisie and split the net amount into
 * VAT due, deductible and non-deductible parts using cmbStage03_VatRate and NonDedVat. When no
 * further VAT field is enabled, they add the line through Entries_Stage03_AddRow. KeyPress
 * handlers swallow the Enter character and filter typed keys, while the paired KeyDown handlers do
 * the work on Enter. Once DocInit is set, adding a line or checking rdbStage2_26 sets DocModif and
 * disables pnlCombi.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.ServiceModel;
using System.Globalization;

namespace MILELIN
{
    public partial class frmEntries : System.Windows.Forms.Form
    {

        #region Code ajouté manuellement

        #region TOUCHES

        #region PAGE2
        /// <summary>
        /// Enter on the HTVA05 amount box. Shift+Enter moves back toward HTVA04 and plain Enter
        /// moves forward to TVA05, but only when the text parses; unparsable text keeps focus here
        /// with the text selected so it can be retyped.
        /// </summary>
        private void txtStage2_HTVA05_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Return/Enter is handled; every other key passes through untouched.
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Enter)
            {
                Double s;
                if (e.Shift)
                {
                    if (txtStage2_HTVA05.Text.Length != 0)
                    {
                        if (Double.TryParse(txtStage2_HTVA05.Text, out s))
                        {
                            // Rewrites the typed number in the company amount format, e.g. typing
                            // 100 shows as 100.00 when AmountFormat has two decimals.
                            txtStage2_HTVA05.Text = Convert.ToDouble(txtStage2_HTVA05.Text).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
                            txtStage2_HTVA04.SelectAll();
                            txtStage2_HTVA04.Focus();
                        }
                        else
                        {
                            txtStage2_HTVA05.SelectAll();
                            txtStage2_HTVA05.Focus();
                        }
                    }
                    else
                    {
                        // An empty net amount also blanks its VAT box, so a stale TVA05 value
                        // cannot stay next to an empty base.
                        txtStage2_TVA05.Text = "";
                        txtStage2_HTVA04.SelectAll();
                        txtStage2_HTVA04.Focus();
                    }

                }
                else
                {
                    if (txtStage2_HTVA05.Text.Length != 0)
                    {
                        if (Double.TryParse(txtStage2_HTVA05.Text, out s))
                        {
                            txtStage2_HTVA05.Text = Convert.ToDouble(txtStage2_HTVA05.Text).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
                            txtStage2_TVA05.SelectAll();
                            txtStage2_TVA05.Focus();
                        }
                        else
                        {
                            txtStage2_HTVA05.SelectAll();
                            txtStage2_HTVA05.Focus();
                        }
                    }
                    else
                    {
                        // With no net amount, plain Enter skips TVA05 entirely and jumps to TVA06.
                        txtStage2_TVA05.Text = "";
                        txtStage2_TVA06.SelectAll();
                        txtStage2_TVA06.Focus();
                    }
                }
                // Runs after every Enter, whichever branch was taken, including when the text was
                // rejected.
                Entries_Stage02_Total();
            }
        }

        /// <summary>
        /// Enter on the TVA05 VAT box. Shift+Enter goes back to HTVA05, plain Enter moves on to
        /// TVA06. Unlike the HTVA boxes, an empty TVA05 does not clear anything.
        /// </summary>
        private void txtStage2_TVA05_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Enter)
            {
                Double s;
                if (e.Shift)
                {
                    if (txtStage2_TVA05.Text.Length != 0)
                    {
                        if (Double.TryParse(txtStage2_TVA05.Text, out s))
                        {
                            txtStage2_TVA05.Text = Convert.ToDouble(txtStage2_TVA05.Text).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
                            // Called here and again at the end of the handler, so a valid
                            // Shift+Enter runs the total twice.
                            Entries_Stage02_Total();
                            txtStage2_HTVA05.SelectAll();
                            txtStage2_HTVA05.Focus();
                        }
                        else
                        {
                            txtStage2_TVA05.SelectAll();
                            txtStage2_TVA05.Focus();
                        }
                    }
                    else
                    {
                        // An empty TVA05 with Shift+Enter moves back only when HTVA05 is empty
                        // too; otherwise focus stays on TVA05.
                        if (txtStage2_HTVA05.Text.Length == 0)
                        {
                            txtStage2_HTVA05.SelectAll();
                            txtStage2_HTVA05.Focus();
                        }
                    }
                }
                else
                {
                    // Plain Enter on an empty TVA05 moves nowhere; only the total is refreshed.
                    if (txtStage2_TVA05.Text.Length != 0)
                    {
                        if (Double.TryParse(txtStage2_TVA05.Text, out s))
                        {
                            // Unparsable text is left as typed, yet focus still moves on to TVA06
                            // below.
                            txtStage2_TVA05.Text = Convert.ToDouble(txtStage2_TVA05.Text).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
                        }
                        txtStage2_TVA06.SelectAll();
                        txtStage2_TVA06.Focus();
                    }
                }
                Entries_Stage02_Total();
            }
        }

        /// <summary>
        /// Enter on the HTVA06 amount box, with the same validation as HTVA05. Shift+Enter returns
        /// to HTVA05, plain Enter goes on to TVA06.
        /// </summary>
        private void txtStage2_HTVA06_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Enter)
            {
                Double s;
                if (e.Shift)
                {
                    if (txtStage2_HTVA06.Text.Length != 0)
                    {
                        if (Double.TryParse(txtStage2_HTVA06.Text, out s))
                        {
                            txtStage2_HTVA06.Text = Convert.ToDouble(txtStage2_HTVA06.Text).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
                            txtStage2_HTVA05.SelectAll();
                            txtStage2_HTVA05.Focus();
                        }
                        else
                        {
                            txtStage2_HTVA06.SelectAll();
                            txtStage2_HTVA06.Focus();
                        }
                    }
                    else
                    {
                        // Blank net amount: clear the matching VAT box before moving back.
                        txtStage2_TVA06.Text = "";
                        txtStage2_HTVA05.SelectAll();
                        txtStage2_HTVA05.Focus();
                    }
                }
                else
                {
                    if (txtStage2_HTVA06.Text.Length != 0)
                    {
                        if (Double.TryParse(txtStage2_HTVA06.Text, out s))
                        {
                            txtStage2_HTVA06.Text = Convert.ToDouble(txtStage2_HTVA06.Text).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
                            txtStage2_TVA06.SelectAll();
                            txtStage2_TVA06.Focus();
                        }
                        else
                        {
                            txtStage2_HTVA06.SelectAll();
                            txtStage2_HTVA06.Focus();
                        }
                    }
                    else
                    {
                        // Blank net amount with plain Enter clears TVA06 and keeps focus on HTVA06
                        // instead of moving forward.
                        txtStage2_TVA06.Text = "";
                        txtStage2_HTVA06.SelectAll();
                        txtStage2_HTVA06.Focus();
                    }
                }
                Entries_Stage02_Total();
            }
        }

        /// <summary>
        /// Enter on the TVA06 VAT box. For this box Shift+Enter goes back to HTVA04 or HTVA05
        /// depending on TypeSaisie, and plain Enter keeps the caret on TVA06 with its text
        /// selected.
        /// </summary>
        private void txtStage2_TVA06_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Enter)
            {
                Double s;
                if (e.Shift)
                {
                    if (txtStage2_TVA06.Text.Length != 0)
                    {
                        if (Double.TryParse(txtStage2_TVA06.Text, out s))
                        {
                            txtStage2_TVA06.Text = Convert.ToDouble(txtStage2_TVA06.Text).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
                            Entries_Stage02_Total();
                        }
                    }
                    else
                    {
                        // An empty VAT value here blanks the net amount box HTVA06, the reverse of
                        // what the HTVA handlers do.
                        txtStage2_HTVA06.Text = "";
                    }
                    // The backward target depends on TypeSaisie: value 1 returns to HTVA04, any
                    // other value to HTVA05. This move happens even when TVA06 held unparsable
                    // text.
                    if (TypeSaisie == 1)
                    {
                        txtStage2_HTVA04.SelectAll();
                        txtStage2_HTVA04.Focus();
                    }
                    else
                    {
                        txtStage2_HTVA05.SelectAll();
                        txtStage2_HTVA05.Focus();
                    }
                }
                else
                {
                    if (txtStage2_TVA06.Text.Length != 0)
                    {
                        if (Double.TryParse(txtStage2_TVA06.Text, out s))
                        {
                            // Unparsable text is left unchanged; no error is shown.
                            txtStage2_TVA06.Text = Convert.ToDouble(txtStage2_TVA06.Text).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
                        }
                    }
                    else
                    {
                        txtStage2_HTVA06.Text = "";
                    }
                    // Plain Enter never leaves this box; it only reselects the text.
                    txtStage2_TVA06.SelectAll();
                    txtStage2_TVA06.Focus();
                }
                Entries_Stage02_Total();
            }
        }

        /// <summary>
        /// Enter on the TVA03 VAT box. When TVA03 is empty, the value is derived from HTVA03 times
        /// 0.12; e.g. an HTVA03 of 100 gives 12, shown in AmountFormat. Unlike the other boxes,
        /// Shift+Enter moves to HTVA03 and plain Enter to HTVA04.
        /// </summary>
        private void txtStage2_TVA03_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Enter)
            {
                Double s;
                if (e.Shift)
                {
                    if (txtStage2_TVA03.Text.Length != 0)
                    {
                        if (Double.TryParse(txtStage2_TVA03.Text, out s))
                        {
                            txtStage2_TVA03.Text = Convert.ToDouble(txtStage2_TVA03.Text).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
                            txtStage2_HTVA03.SelectAll();
                            txtStage2_HTVA03.Focus();
                        }
                        else
                        {
                            txtStage2_TVA03.SelectAll();
                            txtStage2_TVA03.Focus();
                        }
                    }
                    else
                    {
                        // The derivation runs only when HTVA03 parses; otherwise TVA03 stays
                        // empty.
                        if (Double.TryParse(txtStage2_HTVA03.Text, out s))
                        {
                            txtStage2_TVA03.Text = (Convert.ToDouble(txtStage2_HTVA03.Text) * 0.12).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
                            txtStage2_HTVA02.SelectAll();
                            txtStage2_HTVA02.Focus();
                        }
                        // These two Focus calls come after the ones on HTVA02 above, so focus ends
                        // on HTVA03.
                        txtStage2_HTVA03.SelectAll();
                        txtStage2_HTVA03.Focus();
                    }
                }
                else
                {
                    if (txtStage2_TVA03.Text.Length != 0)
                    {
                        if (Double.TryParse(txtStage2_TVA03.Text, out s))
                        {
                            txtStage2_TVA03.Text = Convert.ToDouble(txtStage2_TVA03.Text).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
                            txtStage2_HTVA04.SelectAll();
                            txtStage2_HTVA04.Focus();
                        }
                        else
                        {
                            txtStage2_TVA03.SelectAll();
                            txtStage2_TVA03.Focus();
                        }
                    }
                    else
                    {
                        if (Double.TryParse(txtStage2_HTVA03.Text, out s))
                        {
                            // Same 0.12 derivation as the Shift branch; focus ends on HTVA04
                            // because its Focus call runs last.
                            txtStage2_TVA03.Text = (Convert.ToDouble(txtStage2_HTVA03.Text) * 0.12).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
                            txtStage2_HTVA02.SelectAll();
                            txtStage2_HTVA02.Focus();
                        }
                        txtStage2_HTVA04.SelectAll();
                        txtStage2_HTVA04.Focus();
                    }
                }
                // Refreshes the stage 2 total after every Enter, as the other amount boxes do.
                Entries_Stage02_Total();
            }
        }

        /// <summary>
        /// The rdbStage2_21 to rdbStage2_26 buttons each store a code in typeTVA0: 0, 1, 2 and 3
        /// for the first four, 4 plus the combo index for rdbStage2_25, and 7 for rdbStage2_26.
        /// Only rdbStage2_25 shows cmbStage2_05; every other button hides it.
        /// </summary>
        private void rdbStage2_21_Click(object sender, EventArgs e)
        {
            typeTVA0 = 0;
            cmbStage2_05.Visible = false;
        }

        private void rdbStage2_21_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter, Return or Tab also set typeTVA0, so moving through the button by keyboard
            // records the choice without a click. Shift goes back to HTVA01, otherwise focus goes
            // on to HTVA02.
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Enter || e.KeyCode == Keys.Tab)
            {
                typeTVA0 = 0;
                if (e.Shift)
                {
                    txtStage2_HTVA01.SelectAll();
                    txtStage2_HTVA01.Focus();
                }
                else
                {
                    txtStage2_HTVA02.SelectAll();
                    txtStage2_HTVA02.Focus();
                }
            }
        }

        private void rdbStage2_22_Click(object sender, EventArgs e)
        {
            typeTVA0 = 1;
            cmbStage2_05.Visible = false;
        }

        private void rdbStage2_22_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Enter || e.KeyCode == Keys.Tab)
            {
                typeTVA0 = 1;
                if (e.Shift)
                {
                    txtStage2_HTVA01.SelectAll();
                    txtStage2_HTVA01.Focus();
                }
                else
                {
                    txtStage2_HTVA02.SelectAll();
                    txtStage2_HTVA02.Focus();
                }
            }
        }

        private void rdbStage2_23_Click(object sender, EventArgs e)
        {
            typeTVA0 = 2;
            cmbStage2_05.Visible = false;
        }

        private void rdbStage2_23_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Enter || e.KeyCode == Keys.Tab)
            {
                typeTVA0 = 2;
                if (e.Shift)
                {
                    txtStage2_HTVA01.SelectAll();
                    txtStage2_HTVA01.Focus();
                }
                else
                {
                    txtStage2_HTVA02.SelectAll();
                    txtStage2_HTVA02.Focus();
                }
            }
        }

        private void rdbStage2_24_Click(object sender, EventArgs e)
        {
            typeTVA0 = 3;
            cmbStage2_05.Visible = false;
        }

        private void rdbStage2_24_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Enter || e.KeyCode == Keys.Tab)
            {
                typeTVA0 = 3;
                if (e.Shift)
                {
                    txtStage2_HTVA01.SelectAll();
                    txtStage2_HTVA01.Focus();
                }
                else
                {
                    txtStage2_HTVA02.SelectAll();
                    txtStage2_HTVA02.Focus();
                }
            }
        }

        private void rdbStage2_25_Click(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is chosen, giving typeTVA0 = 3, the same code
            // rdbStage2_24 sets; an index of 3 would give 7, the code of rdbStage2_26.
            typeTVA0 = 4 + cmbStage2_05.SelectedIndex;
            // The combo is made visible here, and rdbStage2_25_KeyDown only moves focus to it
            // while it is visible.
            cmbStage2_05.Visible = true;
        }

        private void rdbStage2_25_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Enter || e.KeyCode == Keys.Tab)
            {
                // Uses the combo's current index; a later change in the combo is picked up by
                // cmbStage2_05_Validated.
                typeTVA0 = 4 + cmbStage2_05.SelectedIndex;
                if (e.Shift)
                {
                    txtStage2_HTVA01.SelectAll();
                    txtStage2_HTVA01.Focus();
                }
                else
                {
                    // If the combo is still hidden (the button was never clicked), plain Enter
                    // leaves focus where it is.
                    if (cmbStage2_05.Visible)
                        cmbStage2_05.Focus();
                }
            }
        }

        /// <summary>
        /// Besides setting typeTVA0 to 7, a change of this button's checked state after the
        /// document has been initialised marks it modified and locks pnlCombi; the other radio
        /// buttons do not do this here.
        /// </summary>
        private void rdbStage2_26_CheckedChanged(object sender, EventArgs e)
        {
            typeTVA0 = 7;
            cmbStage2_05.Visible = false;
            if (DocInit)
            {
                DocModif = true;
                pnlCombi.Enabled = false;
            }
        }

        private void rdbStage2_26_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Enter || e.KeyCode == Keys.Tab)
            {
                // Keyboard path for rdbStage2_26: it sets the code but does not touch cmbStage2_05
                // visibility or DocModif.
                typeTVA0 = 7;
                if (e.Shift)
                {
                    txtStage2_HTVA01.SelectAll();
                    txtStage2_HTVA01.Focus();
                }
                else
                {
                    txtStage2_HTVA02.SelectAll();
                    txtStage2_HTVA02.Focus();
                }
            }
        }

        private void rdbStage2_26_Click(object sender, EventArgs e)
        {
            typeTVA0 = 7;
            cmbStage2_05.Visible = false;
        }

        /// <summary>
        /// Leaving the combo with Enter or Tab goes on to HTVA02; Shift goes back to rdbStage2_25.
        /// </summary>
        private void cmbStage2_05_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Enter || e.KeyCode == Keys.Tab)
            {
                if (e.Shift)
                {
                    rdbStage2_25.Focus();
                }
                else
                {
                    txtStage2_HTVA02.SelectAll();
                    txtStage2_HTVA02.Focus();
                }
            }
        }

        /// <summary>
        /// Swallows the Enter character (13) so the combo does not act on it; the move itself is
        /// done in cmbStage2_05_KeyDown.
        /// </summary>
        private void cmbStage2_05_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == ((char)13))
                e.Handled = true;
        }

        /// <summary>
        /// Re-reads the selection when the combo loses focus after validation, so typeTVA0 follows
        /// whatever item was last picked.
        /// </summary>
        private void cmbStage2_05_Validated(object sender, EventArgs e)
        {
            typeTVA0 = 4 + cmbStage2_05.SelectedIndex;
        }
        #endregion


        #region PAGE3
        /// <summary>
        /// Suppresses the Enter character; the reference lookup is triggered from KeyDown.
        /// </summary>
        private void txtStage03_Ref_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == ((char)13))
                e.Handled = true;
        }

        /// <summary>
        /// Enter on the article reference box. Ctrl+Enter jumps to the search button, an empty box
        /// opens Entries_Account_Find, and a filled box must start with a prefix that depends on
        /// TypeSaisie before the lookup runs. Shift+Enter goes back to the supplier code.
        /// </summary>
        private void txtStage03_Ref_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Enter)
            {
                // Clears any earlier error shown on the total distributed label before a new
                // reference is handled.
                errorMain.SetError(lblStage03_TotRepart, null);
                if (!e.Shift)
                {
                    if (e.Control)
                    {
                        butStage03_03.Focus();
                    }
                    else if (txtStage03_Ref.Text.Length == 0)
                    {
                        Entries_Account_Find(TypeSaisie);
                    }
                    else
                    {
                        if (TypeSaisie == 1)
                        {
                            // For TypeSaisie 1 the first character must be R, compared in upper
                            // case, so "r12" is accepted as well.
                            if (txtStage03_Ref.Text.Substring(0, 1).ToUpper() == "R")
                            {
                                Entries_Account_Find(TypeSaisie);
                            }
                            else
                            {
                                // On a wrong prefix a translated warning is shown and the text is
                                // reselected; no lookup is done.
                                MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab067", "Le champ 'Numéro d'article' doit commencer par 'R' !"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                txtStage03_Ref.SelectAll();
                                txtStage03_Ref.Focus();
                            }
                        }
                        else if (TypeSaisie == 2 || TypeSaisie == 4)
                        {
                            // TypeSaisie 2 and 4 require a first character of D instead; any other
                            // TypeSaisie value with a non-empty reference does nothing on Enter.
                            if (txtStage03_Ref.Text.Substring(0, 1).ToUpper() == "D")
                            {
                                Entries_Account_Find(TypeSaisie);
                            }
                            else
                            {
                                MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab068", "Le champ 'Numéro d'article' doit commencer par 'D' !"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                txtStage03_Ref.SelectAll();
                                txtStage03_Ref.Focus();
                            }
                        }
                    }
                }
                else
                {
                    // Shift+Enter returns to the supplier code only when that box is enabled;
                    // otherwise focus stays here.
                    if (txtSuppCode.Enabled)
                    {
                        txtSuppCode.SelectAll();
                        txtSuppCode.Focus();
                    }
                }
            }
        }

        private void butStage03_03_Click(object sender, EventArgs e)
        {
            // The search button opens Entries_Items_Search for the current entry type; Ctrl+Enter
            // in the reference box moves focus to it.
            Entries_Items_Search(TypeSaisie);
        }

        /// <summary>
        /// Keyboard handling for the account result grid. Enter hides the grid and loads the
        /// selected account; Escape hides it and returns to the reference box.
        /// </summary>
        private void dtgStage03_Account_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Enter)
            {
                dtgStage03_Account.Visible = false;
                // Entries_Account_Load is called only when a row is selected; with no selection
                // the grid is just hidden.
                if (dtgStage03_Account.SelectedRows.Count != 0)
                {
                    Entries_Account_Load();
                }
            }
            else if (e.KeyCode == Keys.Escape)
            {
                dtgStage03_Account.Visible = false;
                txtStage03_Ref.Focus();
            }
        }

        private void txtStage03_Comment_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == ((char)13))
                e.Handled = true;
        }

        /// <summary>
        /// Enter moves on to the net amount box; Shift+Enter goes back to the reference.
        /// </summary>
        private void txtStage03_Comment_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Return || e.KeyCode == Keys.Enter))
            {
                if (!e.Shift)
                {
                    txtStage03_HTVA.Focus();
                }
                else
                {
                    txtStage03_Ref.Focus();
                }
            }
        }

        /// <summary>
        /// Filter for the net amount box: digits, control keys, the culture decimal separator and
        /// the characters % = / + - * are let through, so typed formulas starting with = and rate
        /// entries starting with / can be entered. All other characters are dropped.
        /// </summary>
        private void txtStage03_HTVA_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == ((char)13))
            {
                e.Handled = true;
            }
            else
            {
                if (Char.IsNumber(e.KeyChar))
                {
                    // Char.IsNumber accepts these two code points, so they are rejected explicitly
                    // to keep only ordinary digits.
                    if (e.KeyChar == ((char)178) || e.KeyChar == ((char)179))
                        e.Handled = true;
                    else
                        e.Handled = false;
                }
                else if (Char.IsControl(e.KeyChar))
                {
                    e.Handled = false;
                }
                else
                {
                    // Only the first character of the culture decimal separator is compared, so a
                    // comma or a dot is accepted depending on the current culture.
                    if (e.KeyChar == System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator[0] || e.KeyChar == '%' || e.KeyChar == '=' || e.KeyChar == '/' || e.KeyChar == '+' || e.KeyChar == '-' || e.KeyChar == '*')
                        e.Handled = false;
                    else
                        e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Enter on the net amount box. Text can be a plain number, a formula starting with =, or
        /// /rate, which derives the net amount from a total. The handler fills VAT due, deductible
        /// and non-deductible boxes and either moves to the next enabled VAT field or adds the line
        /// directly.
        /// </summary>
        private void txtStage03_HTVA_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Enter)
            {
                if (!e.Shift)
                {
                    if (txtStage03_HTVA.Text.Length > 0)
                    {
                        errorMain.SetError(txtStage03_HTVA, null);
                        Double Montant, TVA, NDTVA, result;
                        // "/rate" form: the digits after the slash are a VAT percentage and the
                        // net amount is computed back from a total. A lone "/" has length 1 and
                        // falls to the else branch instead.
                        if (txtStage03_HTVA.Text.Substring(0, 1) == "/" && txtStage03_HTVA.Text.Length > 1)
                        {
                            // If the part after the slash does not parse, nothing happens: no
                            // amount is set and no error is shown.
                            if (Double.TryParse(txtStage03_HTVA.Text.Substring(1, (txtStage03_HTVA.Text.Length - 1)), out result))
                            {
                                // With rows already present the base is the total distributed
                                // label, falling back to the invoice total when that is zero; with
                                // no rows the invoice total is used directly.
                                if (dtgStage03.Rows.Count > 0)
                                {
                                    Double.TryParse(lblStage03_TotRepart.Text, out Montant);
                                    if (Montant == 0)
                                    {
                                        Double.TryParse(lblStage03_TotFact.Text, out Montant);
                                    }
                                }
                                else
                                {
                                    Double.TryParse(lblStage03_TotFact.Text, out Montant);
                                }
                                if (Montant != 0)
                                {
                                    cmbStage03_VatRate.Text = result.ToString("0.00");
                                    // Removes the VAT from the gross total: a total of 121 with
                                    // "/21" gives 121 / 1.21 = 100 net and 100 * 0.21 = 21 VAT
                                    // due.
                                    Montant = Montant / (1 + (result / 100));
                                    txtStage03_HTVA.Text = Montant.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
                                    txtStage03_VATDue.Text = (Montant * (result / 100)).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);

                                    // A NonDedVat of 0 means all VAT is deductible; the
                                    // non-deductible box shows 0 in AmountFormat.
                                    if (NonDedVat == 0)
                                    {
                                        txtStage03_VATDed.Text = (Montant * (result / 100)).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
                                        txtStage03_VATNonDed.Text = 0.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
                                    }
                                    else
                                    {
                                        // Montant is reused to hold the VAT, rounded by formatting
                                        // and parsing it back. With VAT 21.00 and NonDedVat 50,
                                        // NDTVA = 10.50 and TVA = 10.50; with NonDedVat 25, NDTVA
                                        // = 5.25 and TVA = 15.75.
                                        Montant = Convert.ToDouble((Montant * (result / 100)).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat));
                                        NDTVA = Montant * (NonDedVat / 100);
                                        TVA = Montant - NDTVA;
                                        txtStage03_VATDed.Text = TVA.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
                                        txtStage03_VATNonDed.Text = NDTVA.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
                                    }

                                    // Focus goes to the first enabled field among rate, VAT code
                                    // and VAT due. Only when none is enabled is the line added
                                    // immediately and the document marked modified.
                                    if (cmbStage03_VatRate.Enabled)
                                        cmbStage03_VatRate.Focus();
                                    else if (cmbStage03_VatCode.Enabled)
                                        cmbStage03_VatCode.Focus();
                                    else if (txtStage03_VATDue.Enabled)
                                        txtStage03_VATDue.Focus();
                                    else
                                    {
                                        Entries_Stage03_AddRow(TypeSaisie);
                                        if (DocInit)
                                        {
                                            DocModif = true;
                                            pnlCombi.Enabled = false;
                                        }
                                    }

                                }
                                else
                                {
                                    // A total of zero cannot give a net amount, so the amount box
                                    // is flagged instead.
                                    errorMain.SetError(txtStage03_HTVA, VariablesGlobales.Globales.Get_Translation(RM, "msgLab049", "Le champ 'Montant' n'est pas valide !"));
                                }
                            }
                        }
                        else
                        {
                            if (txtStage03_HTVA.Text.Substring(0, 1) == "=" && txtStage03_HTVA.Text.Length > 1)
                            {
                                // "=" form: the formula is evaluated by Get_MontantFormule
                                // together with txtMontant, and its result replaces the box text
                                // before the normal parsing below.
                                txtStage03_HTVA.Text = VariablesGlobales.Globales.Get_MontantFormule(txtStage03_HTVA.Text, txtMontant.Text).ToString();
                            }

                            // Text that does not parse leaves Montant at 0, which is then shown in
                            // AmountFormat and reported as invalid below.
                            Double.TryParse(txtStage03_HTVA.Text, out Montant);
                            txtStage03_HTVA.Text = Montant.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);

                            if (Montant != 0)
                            {
                                errorMain.SetError(txtStage03_Ref, null);
                                // The budget check gates everything that follows; when
                                // Entries_Budget_Alerte returns false no VAT is computed and focus
                                // is not moved.
                                if (Entries_Budget_Alerte(txtStage03_Ref.Text, VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode, Montant))
                                {
                                    // When the rate combo is enabled, the user picks the rate next
                                    // and the VAT is not filled in here.
                                    if (cmbStage03_VatRate.Enabled)
                                        cmbStage03_VatRate.Focus();
                                    else
                                    {
                                        // VAT due is computed only when still empty, so a VAT
                                        // value typed earlier is kept. Example: net 200 with rate
                                        // 6 gives 12 VAT due.
                                        if (txtStage03_VATDue.Text.Length == 0)
                                        {
                                            Double.TryParse(cmbStage03_VatRate.Text, out result);
                                            result = result / 100;
                                            txtStage03_VATDue.Text = (Convert.ToDouble(txtStage03_HTVA.Text) * result).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);

                                            Montant = Convert.ToDouble(txtStage03_HTVA.Text);
                                            if (NonDedVat == 0)
                                            {
                                                txtStage03_VATDed.Text = (Montant * result).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
                                                txtStage03_VATNonDed.Text = 0.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
                                            }
                                            else
                                            {
                                                // Same rounding and split as the /rate path: VAT
                                                // 12.00 with NonDedVat 50 gives 6.00 deductible and
                                                // 6.00 non-deductible.
                                                Montant = Convert.ToDouble((Montant * result).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat));
                                                NDTVA = Montant * (NonDedVat / 100);
                                                TVA = Montant - NDTVA;
                                                txtStage03_VATDed.Text = TVA.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
                                                txtStage03_VATNonDed.Text = NDTVA.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
                                            }

                                        }
                                        // The second argument is 1 for TypeSaisie 1 and 0
                                        // otherwise; it is called first with the supplier country
                                        // type from get_TypePays.
                                        if (TypeSaisie == 1)
                                            Entries_Stage03_SetTvaCode_Simplified(lblStage03_RefCptGen.Text, 1, VariablesGlobales.Globales.get_TypePays(lblSuppCountry.Text), "0.00");
                                        else
                                            Entries_Stage03_SetTvaCode_Simplified(lblStage03_RefCptGen.Text, 0, VariablesGlobales.Globales.get_TypePays(lblSuppCountry.Text), "0.00");

                                        // A second call follows with 0 in place of the country
                                        // type; both calls always run, in this order.
                                        if (TypeSaisie == 1)
                                            Entries_Stage03_SetTvaCode_Simplified(lblStage03_RefCptGen.Text, 1, 0, "0.00");
                                        else
                                            Entries_Stage03_SetTvaCode_Simplified(lblStage03_RefCptGen.Text, 0, 0, "0.00");

                                        // Same fallback as the /rate path: the line is added only
                                        // when neither the VAT code nor the VAT due box is
                                        // enabled.
                                        if (cmbStage03_VatCode.Enabled)
                                            cmbStage03_VatCode.Focus();
                                        else if (txtStage03_VATDue.Enabled)
                                            txtStage03_VATDue.Focus();
                                        else
                                        {
                                            Entries_Stage03_AddRow(TypeSaisie);
                                            if (DocInit)
                                            {
                                                DocModif = true;
                                                pnlCombi.Enabled = false;
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // A zero or unparsable amount is flagged on the amount box and
                                // focus stays put.
                                errorMain.SetError(txtStage03_HTVA, VariablesGlobales.Globales.Get_Translation(RM, "msgLab049", "Le champ 'Montant' n'est pas valide !"));
                            }
                        }
                    }
                    else
                    {
                        // Enter on an empty amount box reports it as invalid.
                        errorMain.SetError(txtStage03_HTVA, VariablesGlobales.Globales.Get_Translation(RM, "msgLab049", "Le champ 'Montant' n'est pas valide !"));
                    }
                }
                else
                {
                    // Shift+Enter goes back to the comment box without checking the amount.
                    txtStage03_Comment.Focus();
                }
            }
        }

        /// <summary>
        /// Filter for the VAT due box: digits, control keys, the culture decimal separator, '-' and
        /// '/' are allowed, so a lone '/' can ask for the VAT to be computed.
        /// </summary>
        private void txtStage03_VATDue_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == ((char)13))
            {
                e.Handled = true;
            }
            else
            {
                if (Char.IsNumber(e.KeyChar))
                {
                    if (e.KeyChar == ((char)178) || e.KeyChar == ((char)179))
                        e.Handled = true;
                    else
                        e.Handled = false;
                }
                else if (Char.IsControl(e.KeyChar))
                {
                    e.Handled = false;
                }
                else
                {
                    // Unlike the net amount box, '%', '=', '+' and '*' are refused here.
                    if (e.KeyChar == System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator[0] || e.KeyChar == '-' || e.KeyChar == '/')
                        e.Handled = false;
                    else
                        e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Enter on the VAT due box. A lone "/" or an empty box recomputes VAT as net times rate;
        /// otherwise the typed value is reformatted. Each path also updates txtStage03_VATCocon.
        /// </summary>
        private void txtStage03_VATDue_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Enter)
            {
                Double TVA, TVARate;
                if (txtStage03_VATDue.Text.Length > 0)
                {
                    // A lone slash means: compute VAT from the net amount and the rate combo, e.g.
                    // 250 at 21 gives 52.50.
                    if (txtStage03_VATDue.Text.Substring(0, 1) == "/" && txtStage03_VATDue.Text.Length == 1)
                    {
                        Double.TryParse(txtStage03_HTVA.Text, out TVA);
                        Double.TryParse(cmbStage03_VatRate.Text, out TVARate);
                        txtStage03_VATDue.Text = (TVA * (TVARate / 100)).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);

                        // The VATCocon box copies the VAT due only when rdbStage2_02, 03 or 04 is
                        // checked; otherwise it is set to the literal "0.00", not formatted with
                        // AmountFormat.
                        if (rdbStage2_02.Checked || rdbStage2_03.Checked || rdbStage2_04.Checked)
                            txtStage03_VATCocon.Text = txtStage03_VATDue.Text;
                        else
                            txtStage03_VATCocon.Text = "0.00";

                        txtStage03_VATDed.Focus();
                    }
                    else
                    {
                        // Unparsable text becomes 0 and is shown as 0 in AmountFormat; no error is
                        // raised.
                        Double.TryParse(txtStage03_VATDue.Text, out TVA);
                        txtStage03_VATDue.Text = TVA.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
                        if (rdbStage2_02.Checked || rdbStage2_03.Checked || rdbStage2_04.Checked)
                            txtStage03_VATCocon.Text = txtStage03_VATDue.Text;
                        else
                            txtStage03_VATCocon.Text = "0.00";


                        if (!e.Shift)
                        {
                            txtStage03_VATDed.Focus();
                        }
                        else
                        {
                            // Shift+Enter goes back to the VAT code, then the rate, then the net
                            // amount, taking the first one enabled.
                            if (cmbStage03_VatCode.Enabled)
                                cmbStage03_VatCode.Focus();
                            else if (cmbStage03_VatRate.Enabled)
                                cmbStage03_VatRate.Focus();
                            else
                            {
                                txtStage03_HTVA.Focus();
                            }
                        }


                    }
                }
                else
                {
                    // An empty box is filled with the computed VAT but focus stays here, so a
                    // second Enter takes the non-empty path above and moves on.
                    Double.TryParse(txtStage03_HTVA.Text, out TVA);
                    Double.TryParse(cmbStage03_VatRate.Text, out TVARate);
                    txtStage03_VATDue.Text = (TVA * (TVARate / 100)).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
                    if (rdbStage2_02.Checked || rdbStage2_03.Checked || rdbStage2_04.Checked)
                        txtStage03_VATCocon.Text = txtStage03_VATDue.Text;
                    else
                        txtStage03_VATCocon.Text = "0.00";

                    txtStage03_VATDue.Focus();
                }

            }
        }

        /// <summary>
        /// Same character filter as the VAT due box.
        /// </summary>
        private void txtStage03_VATDed_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == ((char)13))
            {
                e.Handled = true;
            }
            else
            {
                if (Char.IsNumber(e.KeyChar))
                {
                    if (e.KeyChar == ((char)178) || e.KeyChar == ((char)179))
                        e.Handled = true;
                    else
                        e.Handled = false;
                }
                else if (Char.IsControl(e.KeyChar))
                {
                    e.Handled = false;
                }
                else
                {
                    if (e.KeyChar == System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator[0] || e.KeyChar == '-' || e.KeyChar == '/')
                        e.Handled = false;
                    else
                        e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Enter reformats the deductible VAT; empty or unparsable text becomes 0. Enter moves to
        /// the non-deductible box, Shift+Enter goes back to VAT due.
        /// </summary>
        private void txtStage03_VATDed_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Enter)
            {
                Double d;
                Double.TryParse(txtStage03_VATDed.Text, out d);
                txtStage03_VATDed.Text = d.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);

                if (!e.Shift)
                {
                    txtStage03_VATNonDed.Focus();
                }
                else
                {
                    txtStage03_VATDue.Focus();
                }
            }
        }
        /// <summary>
        /// Same character filter as the other VAT boxes, allowing digits, the culture decimal
        /// separator, '-' and '/'.
        /// </summary>
        private void txtStage03_VATNonDed_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == ((char)13))
            {
                e.Handled = true;
            }
            else
            {
                if (Char.IsNumber(e.KeyChar))
                {
                    if (e.KeyChar == ((char)178) || e.KeyChar == ((char)179))
                        e.Handled = true;
                    else
                        e.Handled = false;
                }
                else if (Char.IsControl(e.KeyChar))
                {
                    e.Handled = false;
                }
                else
                {
                    if (e.KeyChar == System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator[0] || e.KeyChar == '-' || e.KeyChar == '/')
                        e.Handled = false;
                    else
                        e.Handled = true;
                }
            }
        }
        #endregion

        #endregion

        #endregion
    }
}
