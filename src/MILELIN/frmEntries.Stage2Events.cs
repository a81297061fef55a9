/*
 * Handles keyboard entry for the second stage of the entries form. Amount boxes HTVA01 to HTVA04
 * and tax boxes TVA01, TVA02 and TVA04 accept only numeric characters; on Enter they are
 * reformatted with the global AmountFormat, and focus moves forward on Enter or back on
 * Shift+Enter. Boxes HTVA02 to HTVA04 fill an empty tax box from a fixed rate (6, 12 or 21 %), and
 * accept a leading "/" that turns a gross figure into a net one. For the first line, radio buttons
 * set typeTVA0 and show one of three rate combos, whose Validated handlers write the tax into
 * TVA01. The amount and tax KeyDown handlers end by calling Entries_Stage02_Total, and TypeSaisie
 * chooses between two radio groups and two next-field targets.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MILELIN
{
    public partial class frmEntries : Form
    {
        /// <summary>
        /// Removes any message the errorMain provider shows beside txtMontant once the box has
        /// passed validation; passing null to SetError clears the icon.
        /// </summary>
        private void txtMontant_Validated(object sender, EventArgs e)
        {
            errorMain.SetError((Control)this.txtMontant, null);
        }

        /// <summary>
        /// Removes the errorMain message beside txtSuppCode once it validates, in the same way as
        /// for txtMontant.
        /// </summary>
        private void txtSuppCode_Validated(object sender, EventArgs e)
        {
            errorMain.SetError((Control)this.txtSuppCode, null);
        }

        /// <summary>
        /// Character filter for HTVA01. It keeps digits, control keys such as Backspace, the
        /// culture's decimal separator and the minus sign, and swallows everything else by setting
        /// Handled to true.
        /// </summary>
        private void txtStage2_HTVA01_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter is swallowed so it is never typed into the box. KeyDown fires before KeyPress
            // and already carries the Enter logic.
            if (e.KeyChar == '\r')
                e.Handled = true;
            else if (char.IsNumber(e.KeyChar))
            {
                // char.IsNumber also returns true for superscript two and three, so those two
                // characters are rejected explicitly to keep them out of the amount text.
                if (e.KeyChar == '²' || e.KeyChar == '³')
                    e.Handled = true;
                else
                    e.Handled = false;
            }
            else if (char.IsControl(e.KeyChar))
                e.Handled = false;
            else if (e.KeyChar == System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator[0] || e.KeyChar == '-')
                e.Handled = false;
            else
                e.Handled = true;
        }

        /// <summary>
        /// Enter handler for the first base amount. Plain Enter validates the amount and moves to
        /// the rate choice. Shift+Enter validates but stays here, because HTVA01 is the first field
        /// of the stage.
        /// </summary>
        private void txtStage2_HTVA01_KeyDown(object sender, KeyEventArgs e)
        {
            // Any key other than Return leaves the handler at once, so Entries_Stage02_Total below
            // runs only on Enter or Shift+Enter.
            if (e.KeyCode != Keys.Return && e.KeyCode != Keys.Return)
                return;
            if (!e.Shift)
            {
                double result;
                // Plain Enter path. The three cases are: parseable text, unparseable text, and an
                // empty box.
                if (txtStage2_HTVA01.Text.Length != 0)
                {
                    // Unparseable text is left unformatted, and the box is reselected so the user
                    // can retype it.
                    if (double.TryParse(txtStage2_HTVA01.Text, out result))
                    {
                        this.txtStage2_HTVA01.Text = Convert.ToDouble(this.txtStage2_HTVA01.Text).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
                        // A zero base sets TVA01 to a formatted zero, checks the first radio and
                        // removes it from the tab order. It also sets each combo to index 3, hides
                        // all three, and sends focus straight to HTVA02, skipping the rate choice.
                        if (result == 0.0)
                        {
                            this.txtStage2_TVA01.Text = result.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
                            this.rdbStage2_01.Checked = true;
                            this.rdbStage2_01.TabStop = false;
                            this.cmbStage2_01.SelectedIndex = 3;
                            this.cmbStage2_01.Visible = false;
                            this.cmbStage2_02.SelectedIndex = 3;
                            this.cmbStage2_02.Visible = false;
                            this.cmbStage2_03.SelectedIndex = 3;
                            this.cmbStage2_03.Visible = false;
                            this.txtStage2_HTVA02.SelectAll();
                            this.txtStage2_HTVA02.Focus();
                        }
                        else if (this.TypeSaisie == 1)
                        {
                            if (this.rdbStage2_21.Checked)
                                this.rdbStage2_21.Focus();
                            else if (this.rdbStage2_22.Checked)
                                this.rdbStage2_22.Focus();
                            else if (this.rdbStage2_23.Checked)
                                this.rdbStage2_23.Focus();
                            else if (this.rdbStage2_24.Checked)
                                this.rdbStage2_24.Focus();
                            else if (this.rdbStage2_25.Checked)
                                this.rdbStage2_25.Focus();
                            else if (this.rdbStage2_26.Checked)
                                this.rdbStage2_26.Focus();
                        }
                        else
                        {
                            if (this.rdbStage2_01.Checked)
                                this.rdbStage2_01.Focus();
                            else if (this.rdbStage2_02.Checked)
                                this.rdbStage2_02.Focus();
                            else if (this.rdbStage2_03.Checked)
                                this.rdbStage2_03.Focus();
                            else if (this.rdbStage2_04.Checked)
                                this.rdbStage2_04.Focus();
                        }
                    }
                    else
                    {
                        this.txtStage2_HTVA01.SelectAll();
                        this.txtStage2_HTVA01.Focus();
                    }
                }
                else
                {
                    // An empty base clears its tax box and moves to HTVA02 without asking for a
                    // rate.
                    this.txtStage2_TVA01.Text = "";
                    this.txtStage2_HTVA02.SelectAll();
                    this.txtStage2_HTVA02.Focus();
                }
            }
            else
            {
                // Shift+Enter path. A valid amount is reformatted, and an empty TVA01 is given a
                // formatted zero. Focus stays on HTVA01 whether or not the text parsed.
                double result;
                if (txtStage2_HTVA01.Text.Length != 0)
                {
                    if (double.TryParse(txtStage2_HTVA01.Text, out result))
                    {
                        this.txtStage2_HTVA01.Text = Convert.ToDouble(this.txtStage2_HTVA01.Text).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
                        if (this.txtStage2_TVA01.Text.Length == 0)
                        {
                            result = 0.0;
                            this.txtStage2_TVA01.Text = result.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
                        }
                        this.txtStage2_HTVA01.SelectAll();
                        this.txtStage2_HTVA01.Focus();
                    }
                    else
                    {
                        this.txtStage2_HTVA01.SelectAll();
                        this.txtStage2_HTVA01.Focus();
                    }
                }
                else
                    this.txtStage2_TVA01.Text = "";
            }
            // Runs after whichever branch above ran, including the one where parsing failed.
            // Entries_Stage02_Total therefore always sees the boxes as this handler left them.
            this.Entries_Stage02_Total();
        }

        /// <summary>
        /// The radio's text turns blue while it has focus and returns to black in the matching
        /// Leave handler. Every radio below repeats this pair.
        /// </summary>
        private void rdbStage2_01_Enter(object sender, EventArgs e)
        {
            rdbStage2_01.ForeColor = Color.Blue;
        }

        private void rdbStage2_01_Leave(object sender, EventArgs e)
        {
            rdbStage2_01.ForeColor = Color.Black;
        }

        private void rdbStage2_02_Enter(object sender, EventArgs e)
        {
            rdbStage2_02.ForeColor = Color.Blue;
        }

        private void rdbStage2_02_Leave(object sender, EventArgs e)
        {
            rdbStage2_02.ForeColor = Color.Black;
        }

        private void rdbStage2_03_Enter(object sender, EventArgs e)
        {
            rdbStage2_03.ForeColor = Color.Blue;
        }

        private void rdbStage2_03_Leave(object sender, EventArgs e)
        {
            rdbStage2_03.ForeColor = Color.Black;
        }

        private void rdbStage2_04_Enter(object sender, EventArgs e)
        {
            rdbStage2_04.ForeColor = Color.Blue;
        }

        private void rdbStage2_04_Leave(object sender, EventArgs e)
        {
            this.rdbStage2_04.ForeColor = Color.Black;
        }

        /// <summary>
        /// The 21–26 radios get the same focus colouring. They are the group that HTVA01's Enter
        /// targets when TypeSaisie is 1.
        /// </summary>
        private void rdbStage2_21_Leave(object sender, EventArgs e)
        {
            this.rdbStage2_21.ForeColor = Color.Black;
        }

        private void rdbStage2_22_Leave(object sender, EventArgs e)
        {
            this.rdbStage2_22.ForeColor = Color.Black;
        }

        private void rdbStage2_21_Enter(object sender, EventArgs e)
        {
            this.rdbStage2_21.ForeColor = Color.Blue;
        }

        private void rdbStage2_22_Enter(object sender, EventArgs e)
        {
            this.rdbStage2_22.ForeColor = Color.Blue;
        }

        private void rdbStage2_23_Enter(object sender, EventArgs e)
        {
            this.rdbStage2_23.ForeColor = Color.Blue;
        }

        private void rdbStage2_23_Leave(object sender, EventArgs e)
        {
            this.rdbStage2_23.ForeColor = Color.Black;
        }

        private void rdbStage2_24_Enter(object sender, EventArgs e)
        {
            this.rdbStage2_24.ForeColor = Color.Blue;
        }

        private void rdbStage2_24_Leave(object sender, EventArgs e)
        {
            this.rdbStage2_24.ForeColor = Color.Black;
        }

        private void rdbStage2_25_Enter(object sender, EventArgs e)
        {
            this.rdbStage2_25.ForeColor = Color.Blue;
        }

        private void rdbStage2_25_Leave(object sender, EventArgs e)
        {
            this.rdbStage2_25.ForeColor = Color.Black;
        }

        private void rdbStage2_26_Enter(object sender, EventArgs e)
        {
            this.rdbStage2_26.ForeColor = Color.Blue;
        }

        private void rdbStage2_26_Leave(object sender, EventArgs e)
        {
            this.rdbStage2_26.ForeColor = Color.Black;
        }

        /// <summary>
        /// Choosing the first rate sets typeTVA0 to 0 and hides all three combos, because no rate
        /// list goes with this choice.
        /// </summary>
        private void rdbStage2_01_Click(object sender, EventArgs e)
        {
            this.typeTVA0 = 0;
            this.cmbStage2_01.Visible = false;
            this.cmbStage2_02.Visible = false;
            this.cmbStage2_03.Visible = false;
        }

        /// <summary>
        /// Keyboard confirmation with Enter or Tab sets typeTVA0 as Click does, but leaves combo
        /// visibility untouched.
        /// </summary>
        private void rdbStage2_01_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return && e.KeyCode != Keys.Return && e.KeyCode != Keys.Tab)
                return;
            this.typeTVA0 = 0;
            // Shift returns to HTVA01. Otherwise focus jumps straight to HTVA02, because this
            // choice has no combo to fill.
            if (e.Shift)
            {
                this.txtStage2_HTVA01.SelectAll();
                this.txtStage2_HTVA01.Focus();
            }
            else
            {
                this.txtStage2_HTVA02.SelectAll();
                this.txtStage2_HTVA02.Focus();
            }
        }

        /// <summary>
        /// The second rate sets typeTVA0 to 1 and shows only cmbStage2_01.
        /// </summary>
        private void rdbStage2_02_Click(object sender, EventArgs e)
        {
            this.typeTVA0 = 1;
            this.cmbStage2_01.Visible = true;
            this.cmbStage2_02.Visible = false;
            this.cmbStage2_03.Visible = false;
        }

        /// <summary>
        /// Enter or Tab sets typeTVA0 to 1 and moves to cmbStage2_01, where the rate is picked.
        /// Shift+Enter returns to HTVA01.
        /// </summary>
        private void rdbStage2_02_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return && e.KeyCode != Keys.Return && e.KeyCode != Keys.Tab)
                return;
            this.typeTVA0 = 1;
            if (e.Shift)
            {
                this.txtStage2_HTVA01.SelectAll();
                this.txtStage2_HTVA01.Focus();
            }
            else
                this.cmbStage2_01.Focus();
        }

        /// <summary>
        /// The third rate sets typeTVA0 to 2 and shows only cmbStage2_02.
        /// </summary>
        private void rdbStage2_03_Click(object sender, EventArgs e)
        {
            this.typeTVA0 = 2;
            this.cmbStage2_01.Visible = false;
            this.cmbStage2_02.Visible = true;
            this.cmbStage2_03.Visible = false;
        }

        /// <summary>
        /// Enter or Tab sets typeTVA0 to 2 and moves to cmbStage2_02. Shift+Enter returns to
        /// HTVA01.
        /// </summary>
        private void rdbStage2_03_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return && e.KeyCode != Keys.Return && e.KeyCode != Keys.Tab)
                return;
            this.typeTVA0 = 2;
            if (e.Shift)
            {
                this.txtStage2_HTVA01.SelectAll();
                this.txtStage2_HTVA01.Focus();
            }
            else
                this.cmbStage2_02.Focus();
        }

        /// <summary>
        /// The fourth rate sets typeTVA0 to 3 and shows only cmbStage2_03.
        /// </summary>
        private void rdbStage2_04_Click(object sender, EventArgs e)
        {
            this.typeTVA0 = 3;
            this.cmbStage2_01.Visible = false;
            this.cmbStage2_02.Visible = false;
            this.cmbStage2_03.Visible = true;
        }

        /// <summary>
        /// Enter or Tab sets typeTVA0 to 3 and moves to cmbStage2_03. Shift+Enter returns to
        /// HTVA01.
        /// </summary>
        private void rdbStage2_04_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return && e.KeyCode != Keys.Return && e.KeyCode != Keys.Tab)
                return;
            this.typeTVA0 = 3;
            if (e.Shift)
            {
                this.txtStage2_HTVA01.SelectAll();
                this.txtStage2_HTVA01.Focus();
            }
            else
                this.cmbStage2_03.Focus();
        }

        /// <summary>
        /// After a rate is picked, Enter or Tab moves on to HTVA02. Shift+Enter returns to
        /// rdbStage2_02, the radio whose click made this combo visible.
        /// </summary>
        private void cmbStage2_01_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return && e.KeyCode != Keys.Return && e.KeyCode != Keys.Tab)
                return;
            if (e.Shift)
                this.rdbStage2_02.Focus();
            else
            {
                this.txtStage2_HTVA02.SelectAll();
                this.txtStage2_HTVA02.Focus();
            }
        }

        /// <summary>
        /// Swallows the typed Enter in the combo so that only KeyDown reacts to it.
        /// </summary>
        private void cmbStage2_01_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != '\r')
                return;
            e.Handled = true;
        }

        /// <summary>
        /// Computes the first-line tax as the selected percentage of HTVA01. For example, item 6
        /// with HTVA01 "200" gives 200 * (6 / 100) = 12, which is written to TVA01 in AmountFormat.
        /// </summary>
        private void cmbStage2_01_Validated(object sender, EventArgs e)
        {
            double result1 = 0.0;
            // The item is converted before HTVA01 is checked. If HTVA01 does not parse, the method
            // returns and TVA01 keeps its previous text.
            double result2 = Convert.ToDouble(this.cmbStage2_01.SelectedItem);
            if (!double.TryParse(this.txtStage2_HTVA01.Text, out result1))
                return;
            double num = result1 * (result2 / 100.0);
            this.txtStage2_TVA01.Text = num.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
        }

        /// <summary>
        /// Same navigation as cmbStage2_01. Shift+Enter goes back to rdbStage2_03, which shows this
        /// combo; otherwise focus goes to HTVA02.
        /// </summary>
        private void cmbStage2_02_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return && e.KeyCode != Keys.Return && e.KeyCode != Keys.Tab)
                return;
            if (e.Shift)
                this.rdbStage2_03.Focus();
            else
            {
                this.txtStage2_HTVA02.SelectAll();
                this.txtStage2_HTVA02.Focus();
            }
        }

        private void cmbStage2_02_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != '\r')
                return;
            e.Handled = true;
        }

        /// <summary>
        /// Same tax rule as cmbStage2_01_Validated, using this combo's percentage. The result also
        /// goes into TVA01.
        /// </summary>
        private void cmbStage2_02_Validated(object sender, EventArgs e)
        {
            double result1 = 0.0;
            double result2 = Convert.ToDouble(this.cmbStage2_02.SelectedItem);
            if (!double.TryParse(this.txtStage2_HTVA01.Text, out result1))
                return;
            double num = result1 * (result2 / 100.0);
            this.txtStage2_TVA01.Text = num.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
        }

        /// <summary>
        /// Swallows the typed Enter so that the KeyDown handler alone moves focus.
        /// </summary>
        private void cmbStage2_03_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != '\r')
                return;
            e.Handled = true;
        }

        /// <summary>
        /// Shift+Enter returns to rdbStage2_04, which shows this combo. Enter or Tab moves on to
        /// HTVA02.
        /// </summary>
        private void cmbStage2_03_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return && e.KeyCode != Keys.Return && e.KeyCode != Keys.Tab)
                return;
            if (e.Shift)
                this.rdbStage2_04.Focus();
            else
            {
                this.txtStage2_HTVA02.SelectAll();
                this.txtStage2_HTVA02.Focus();
            }
        }

        /// <summary>
        /// Writes HTVA01 times this combo's percentage over 100 into TVA01, unless HTVA01 fails to
        /// parse.
        /// </summary>
        private void cmbStage2_03_Validated(object sender, EventArgs e)
        {
            double result1 = 0.0;
            double result2 = Convert.ToDouble(this.cmbStage2_03.SelectedItem);
            if (!double.TryParse(this.txtStage2_HTVA01.Text, out result1))
                return;
            double num = result1 * (result2 / 100.0);
            this.txtStage2_TVA01.Text = num.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
        }

        /// <summary>
        /// Same filter as HTVA01, plus '/', which lets an entry start with a slash for the
        /// gross-amount shortcut read in KeyDown.
        /// </summary>
        private void txtStage2_HTVA02_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
                e.Handled = true;
            else if (char.IsNumber(e.KeyChar))
            {
                if (e.KeyChar == '²' || e.KeyChar == '³')
                    e.Handled = true;
                else
                    e.Handled = false;
            }
            else if (char.IsControl(e.KeyChar))
                e.Handled = false;
            else if (e.KeyChar == System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator[0] || e.KeyChar == '-' || e.KeyChar == '/')
                e.Handled = false;
            else
                e.Handled = true;
        }

        /// <summary>
        /// Enter handler for the 6 % line. Enter goes forward to TVA02 and Shift+Enter goes back to
        /// HTVA01, with the tax filled in when its box is empty.
        /// </summary>
        private void txtStage2_HTVA02_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return && e.KeyCode != Keys.Return)
                return;
            if (e.Shift)
            {
                if (this.txtStage2_HTVA02.Text.Length != 0)
                {
                    double result;
                    // "/X" is read as an amount that includes the 6 %, and is replaced by X /
                    // 1.06. For example, "/212" becomes 200. A lone "/" is left as is and fails
                    // the parse below, which keeps focus here.
                    if (this.txtStage2_HTVA02.Text.Substring(0, 1) == "/" && this.txtStage2_HTVA02.Text.Length > 1 && double.TryParse(this.txtStage2_HTVA02.Text.Substring(1, this.txtStage2_HTVA02.Text.Length - 1), out result))
                        this.txtStage2_HTVA02.Text = (result / 1.06).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
                    if (double.TryParse(this.txtStage2_HTVA02.Text, out result))
                    {
                        this.txtStage2_HTVA02.Text = Convert.ToDouble(this.txtStage2_HTVA02.Text).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
                        // Tax is computed only when TVA02 is empty, so a tax typed earlier
                        // survives a later change of the base. For example, a base of 200 gives
                        // 200 * 0.06 = 12.
                        if (this.txtStage2_TVA02.Text.Length == 0)
                        {
                            result = Convert.ToDouble(this.txtStage2_HTVA02.Text) * 0.06;
                            this.txtStage2_TVA02.Text = result.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
                        }
                        // Shift+Enter on a valid base moves back to HTVA01.
                        this.txtStage2_HTVA01.SelectAll();
                        this.txtStage2_HTVA01.Focus();
                    }
                    else
                    {
                        this.txtStage2_HTVA02.SelectAll();
                        this.txtStage2_HTVA02.Focus();
                    }
                }
                else
                {
                    // An empty base clears its tax and moves back to HTVA01.
                    this.txtStage2_TVA02.Text = "";
                    this.txtStage2_HTVA01.SelectAll();
                    this.txtStage2_HTVA01.Focus();
                }
            }
            else
            {
                if (this.txtStage2_HTVA02.Text.Length != 0)
                {
                    double result;
                    if (this.txtStage2_HTVA02.Text.Substring(0, 1) == "/" && this.txtStage2_HTVA02.Text.Length > 1 && double.TryParse(this.txtStage2_HTVA02.Text.Substring(1, this.txtStage2_HTVA02.Text.Length - 1), out result))
                        this.txtStage2_HTVA02.Text = (result / 1.06).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
                    if (double.TryParse(this.txtStage2_HTVA02.Text, out result))
                    {
                        this.txtStage2_HTVA02.Text = Convert.ToDouble(this.txtStage2_HTVA02.Text).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
                        if (this.txtStage2_TVA02.Text.Length == 0)
                        {
                            result = Convert.ToDouble(this.txtStage2_HTVA02.Text) * 0.06;
                            this.txtStage2_TVA02.Text = result.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
                        }
                        // Forward Enter on a valid base lands on TVA02, so the computed tax can be
                        // checked or overwritten before moving on.
                        this.txtStage2_TVA02.SelectAll();
                        this.txtStage2_TVA02.Focus();
                    }
                    else
                    {
                        this.txtStage2_HTVA02.SelectAll();
                        this.txtStage2_HTVA02.Focus();
                    }
                }
                else
                {
                    // An empty base clears its tax and skips TVA02, going straight to HTVA03.
                    this.txtStage2_TVA02.Text = "";
                    this.txtStage2_HTVA03.SelectAll();
                    this.txtStage2_HTVA03.Focus();
                }
            }
            this.Entries_Stage02_Total();
        }

        /// <summary>
        /// Tax boxes use the HTVA01 filter. There is no '/', because the gross shortcut applies
        /// only to base amounts.
        /// </summary>
        private void txtStage2_TVA02_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
                e.Handled = true;
            else if (char.IsNumber(e.KeyChar))
            {
                if (e.KeyChar == '²' || e.KeyChar == '³')
                    e.Handled = true;
                else
                    e.Handled = false;
            }
            else if (char.IsControl(e.KeyChar))
                e.Handled = false;
            else if (e.KeyChar == System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator[0] || e.KeyChar == '-')
                e.Handled = false;
            else
                e.Handled = true;
        }

        /// <summary>
        /// Enter handler for the 6 % tax box. A typed tax is kept and reformatted. An empty tax is
        /// rebuilt as 6 % of HTVA02 when that base parses.
        /// </summary>
        private void txtStage2_TVA02_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return && e.KeyCode != Keys.Return)
                return;
            if (e.Shift)
            {
                if (this.txtStage2_TVA02.Text.Length != 0)
                {
                    double result;
                    // Shift+Enter with a valid tax goes back to HTVA02. Unparseable text is
                    // reselected in place.
                    if (double.TryParse(this.txtStage2_TVA02.Text, out result))
                    {
                        this.txtStage2_TVA02.Text = Convert.ToDouble(this.txtStage2_TVA02.Text).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
                        this.txtStage2_HTVA02.SelectAll();
                        this.txtStage2_HTVA02.Focus();
                    }
                    else
                    {
                        this.txtStage2_TVA02.SelectAll();
                        this.txtStage2_TVA02.Focus();
                    }
                }
                else
                {
                    double result;
                    // An empty tax on Shift+Enter is filled from HTVA02, for example 300 * 0.06 =
                    // 18, and focus ends on HTVA02 in either case.
                    if (double.TryParse(this.txtStage2_HTVA02.Text, out result))
                    {
                        this.txtStage2_TVA02.Text = (Convert.ToDouble(this.txtStage2_HTVA02.Text) * 0.06).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
                        this.txtStage2_HTVA02.SelectAll();
                        this.txtStage2_HTVA02.Focus();
                    }
                    this.txtStage2_HTVA02.SelectAll();
                    this.txtStage2_HTVA02.Focus();
                }
            }
            else
            {
                if (this.txtStage2_TVA02.Text.Length != 0)
                {
                    double result;
                    // Forward Enter with a valid tax reformats it and moves to HTVA03.
                    if (double.TryParse(this.txtStage2_TVA02.Text, out result))
                    {
                        this.txtStage2_TVA02.Text = Convert.ToDouble(this.txtStage2_TVA02.Text).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
                        this.txtStage2_HTVA03.SelectAll();
                        this.txtStage2_HTVA03.Focus();
                    }
                    else
                    {
                        this.txtStage2_TVA02.SelectAll();
                        this.txtStage2_TVA02.Focus();
                    }
                }
                else
                {
                    double result;
                    // An empty tax on forward Enter is filled from HTVA02 when that base parses,
                    // and focus then ends on HTVA03.
                    if (double.TryParse(this.txtStage2_HTVA02.Text, out result))
                    {
                        this.txtStage2_TVA02.Text = (Convert.ToDouble(this.txtStage2_HTVA02.Text) * 0.06).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
                        this.txtStage2_HTVA02.SelectAll();
                        this.txtStage2_HTVA02.Focus();
                    }
                    this.txtStage2_HTVA03.SelectAll();
                    this.txtStage2_HTVA03.Focus();
                }
            }
            // Entries_Stage02_Total runs after every Enter or Shift+Enter in this box.
            this.Entries_Stage02_Total();
        }

        /// <summary>
        /// Enter handler for the 12 % line. It follows HTVA02's rules with a divisor of 1.12 and a
        /// rate of 0.12. Forward goes to TVA03, back goes to HTVA02, and an empty base goes forward
        /// to HTVA04.
        /// </summary>
        private void txtStage2_HTVA03_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return && e.KeyCode != Keys.Return)
                return;
            if (e.Shift)
            {
                if (this.txtStage2_HTVA03.Text.Length != 0)
                {
                    double result;
                    // For example, "/560" becomes 560 / 1.12 = 500, and an empty TVA03 then
                    // receives 500 * 0.12 = 60.
                    if (this.txtStage2_HTVA03.Text.Substring(0, 1) == "/" && this.txtStage2_HTVA03.Text.Length > 1 && double.TryParse(this.txtStage2_HTVA03.Text.Substring(1, this.txtStage2_HTVA03.Text.Length - 1), out result))
                        this.txtStage2_HTVA03.Text = (result / 1.12).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
                    if (double.TryParse(this.txtStage2_HTVA03.Text, out result))
                    {
                        this.txtStage2_HTVA03.Text = Convert.ToDouble(this.txtStage2_HTVA03.Text).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
                        if (this.txtStage2_TVA03.Text.Length == 0)
                        {
                            result = Convert.ToDouble(this.txtStage2_HTVA03.Text) * 0.12;
                            this.txtStage2_TVA03.Text = result.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
                        }
                        this.txtStage2_HTVA02.SelectAll();
                        this.txtStage2_HTVA02.Focus();
                    }
                    else
                    {
                        this.txtStage2_HTVA03.SelectAll();
                        this.txtStage2_HTVA03.Focus();
                    }
                }
                else
                {
                    // An empty base clears TVA03 and moves back to HTVA02.
                    this.txtStage2_TVA03.Text = "";
                    this.txtStage2_HTVA02.SelectAll();
                    this.txtStage2_HTVA02.Focus();
                }
            }
            else
            {
                if (this.txtStage2_HTVA03.Text.Length != 0)
                {
                    double result;
                    if (this.txtStage2_HTVA03.Text.Substring(0, 1) == "/" && this.txtStage2_HTVA03.Text.Length > 1 && double.TryParse(this.txtStage2_HTVA03.Text.Substring(1, this.txtStage2_HTVA03.Text.Length - 1), out result))
                        this.txtStage2_HTVA03.Text = (result / 1.12).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
                    if (double.TryParse(this.txtStage2_HTVA03.Text, out result))
                    {
                        this.txtStage2_HTVA03.Text = Convert.ToDouble(this.txtStage2_HTVA03.Text).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
                        if (this.txtStage2_TVA03.Text.Length == 0)
                        {
                            result = Convert.ToDouble(this.txtStage2_HTVA03.Text) * 0.12;
                            this.txtStage2_TVA03.Text = result.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
                        }
                        // Forward Enter on a valid base lands on TVA03 for checking.
                        this.txtStage2_TVA03.SelectAll();
                        this.txtStage2_TVA03.Focus();
                    }
                    else
                    {
                        this.txtStage2_HTVA03.SelectAll();
                        this.txtStage2_HTVA03.Focus();
                    }
                }
                else
                {
                    // An empty base clears TVA03 and skips it, going to HTVA04.
                    this.txtStage2_TVA03.Text = "";
                    this.txtStage2_HTVA04.SelectAll();
                    this.txtStage2_HTVA04.Focus();
                }
            }
            this.Entries_Stage02_Total();
        }

        /// <summary>
        /// Enter handler for the 21 % line. It follows the same pattern with a divisor of 1.21 and
        /// a rate of 0.21; Shift+Enter goes back to HTVA03.
        /// </summary>
        private void txtStage2_HTVA04_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return && e.KeyCode != Keys.Return)
                return;
            if (e.Shift)
            {
                if (this.txtStage2_HTVA04.Text.Length != 0)
                {
                    double result;
                    // For example, "/1210" becomes 1210 / 1.21 = 1000, and an empty TVA04 then
                    // receives 1000 * 0.21 = 210.
                    if (this.txtStage2_HTVA04.Text.Substring(0, 1) == "/" && this.txtStage2_HTVA04.Text.Length > 1 && double.TryParse(this.txtStage2_HTVA04.Text.Substring(1, this.txtStage2_HTVA04.Text.Length - 1), out result))
                        this.txtStage2_HTVA04.Text = (result / 1.21).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
                    if (double.TryParse(this.txtStage2_HTVA04.Text, out result))
                    {
                        this.txtStage2_HTVA04.Text = Convert.ToDouble(this.txtStage2_HTVA04.Text).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
                        if (this.txtStage2_TVA04.Text.Length == 0)
                        {
                            result = Convert.ToDouble(this.txtStage2_HTVA04.Text) * 0.21;
                            this.txtStage2_TVA04.Text = result.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
                        }
                        this.txtStage2_HTVA03.SelectAll();
                        this.txtStage2_HTVA03.Focus();
                    }
                    else
                    {
                        this.txtStage2_HTVA04.SelectAll();
                        this.txtStage2_HTVA04.Focus();
                    }
                }
                else
                {
                    this.txtStage2_TVA04.Text = "";
                    this.txtStage2_HTVA03.SelectAll();
                    this.txtStage2_HTVA03.Focus();
                }
            }
            else
            {
                if (this.txtStage2_HTVA04.Text.Length != 0)
                {
                    double result;
                    if (this.txtStage2_HTVA04.Text.Substring(0, 1) == "/" && this.txtStage2_HTVA04.Text.Length > 1 && double.TryParse(this.txtStage2_HTVA04.Text.Substring(1, this.txtStage2_HTVA04.Text.Length - 1), out result))
                        this.txtStage2_HTVA04.Text = (result / 1.21).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
                    if (double.TryParse(this.txtStage2_HTVA04.Text, out result))
                    {
                        this.txtStage2_HTVA04.Text = Convert.ToDouble(this.txtStage2_HTVA04.Text).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
                        if (this.txtStage2_TVA04.Text.Length == 0)
                        {
                            result = Convert.ToDouble(this.txtStage2_HTVA04.Text) * 0.21;
                            this.txtStage2_TVA04.Text = result.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
                        }
                        // Forward Enter on a valid base lands on TVA04.
                        this.txtStage2_TVA04.SelectAll();
                        this.txtStage2_TVA04.Focus();
                    }
                    else
                    {
                        this.txtStage2_HTVA04.SelectAll();
                        this.txtStage2_HTVA04.Focus();
                    }
                }
                else
                {
                    // An empty base on this line chooses the next field from TypeSaisie: TVA06
                    // when it is 1, otherwise HTVA05.
                    this.txtStage2_TVA04.Text = "";
                    if (this.TypeSaisie == 1)
                    {
                        this.txtStage2_TVA06.SelectAll();
                        this.txtStage2_TVA06.Focus();
                    }
                    else
                    {
                        this.txtStage2_HTVA05.SelectAll();
                        this.txtStage2_HTVA05.Focus();
                    }
                }
            }
            this.Entries_Stage02_Total();
        }

        /// <summary>
        /// Enter handler for the 21 % tax box. A typed tax is reformatted. An empty tax is rebuilt
        /// as 21 % of HTVA04 when that base parses.
        /// </summary>
        private void txtStage2_TVA04_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return && e.KeyCode != Keys.Return)
                return;
            if (e.Shift)
            {
                if (this.txtStage2_TVA04.Text.Length != 0)
                {
                    double result;
                    if (double.TryParse(this.txtStage2_TVA04.Text, out result))
                    {
                        // On Shift+Enter with a valid tax, Entries_Stage02_Total runs here before
                        // focus returns to HTVA04, and runs again at the end of the handler.
                        this.txtStage2_TVA04.Text = Convert.ToDouble(this.txtStage2_TVA04.Text).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
                        this.Entries_Stage02_Total();
                        this.txtStage2_HTVA04.SelectAll();
                        this.txtStage2_HTVA04.Focus();
                    }
                    else
                    {
                        this.txtStage2_TVA04.SelectAll();
                        this.txtStage2_TVA04.Focus();
                    }
                }
                else
                {
                    double result;
                    // An empty tax on Shift+Enter is filled from HTVA04 when it parses, and focus
                    // ends on HTVA04 in either case.
                    if (double.TryParse(this.txtStage2_HTVA04.Text, out result))
                    {
                        this.txtStage2_TVA04.Text = (Convert.ToDouble(this.txtStage2_HTVA04.Text) * 0.21).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
                        this.txtStage2_HTVA02.SelectAll();
                        this.txtStage2_HTVA02.Focus();
                    }
                    this.txtStage2_HTVA04.SelectAll();
                    this.txtStage2_HTVA04.Focus();
                }
            }
            else if (this.txtStage2_TVA04.Text.Length != 0)
            {
                double result;
                // Forward Enter with a valid tax always moves to HTVA05, whatever the value of
                // TypeSaisie.
                if (double.TryParse(this.txtStage2_TVA04.Text, out result))
                {
                    this.txtStage2_TVA04.Text = Convert.ToDouble(this.txtStage2_TVA04.Text).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
                    this.txtStage2_HTVA05.SelectAll();
                    this.txtStage2_HTVA05.Focus();
                }
                else
                {
                    this.txtStage2_TVA04.SelectAll();
                    this.txtStage2_TVA04.Focus();
                }
            }
            else
            {
                double result;
                // An empty tax on forward Enter is filled as 21 % of HTVA04 and focus moves to
                // HTVA05. If HTVA04 does not parse, both the tax box and the focus stay as they
                // are.
                if (double.TryParse(this.txtStage2_HTVA04.Text, out result))
                {
                    this.txtStage2_TVA04.Text = (Convert.ToDouble(this.txtStage2_HTVA04.Text) * 0.21).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
                    this.txtStage2_HTVA05.SelectAll();
                    this.txtStage2_HTVA05.Focus();
                }
            }
            // Entries_Stage02_Total runs on every Enter or Shift+Enter in TVA04, after the tax box
            // has been reformatted or filled.
            this.Entries_Stage02_Total();
        }
    }
}
