/*
 * Event handlers for a form with five groups (RO, RE, DO1, DO2, DE). Each group has a grid and
 * four amount boxes, chained in the order CptM2, CptM1, BudM2, BudM1. Clicking column 1 of a grid
 * calls that group's LoadRowCells method. Pressing Enter in a box checks that it is not empty,
 * rewrites the number with the shared AmountFormat, calls the group's AddRow and moves focus
 * forward, or backward with Shift. The errorBudgets provider both shows the empty-field error and
 * decides whether focus moves on. The BudModif flag is raised by txtROCptM2's TextChanged once
 * BudInit is on. The close guard, the Ctrl+S shortcut and the work button all read it before
 * unsaved data could be lost.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace MILELIN
{
   public partial class frmFirstRepris : Form
   {
      #region ============= Methods =============

      /// <summary>
      /// Runs on every close path, including the Close() call made by the Escape and Alt+F4
      /// shortcut below. When BudModif is set, the user must confirm. Answering No sets e.Cancel,
      /// so the form stays open with its entries intact. With no pending changes the form closes
      /// without asking.
      /// </summary>
      private void frmFirstRepris_FormClosing(object sender, FormClosingEventArgs e)
      {
         // ==========> Protection de fermeture du formulaire
         if (BudModif)
         {
            // Button2 (No) is the default, so pressing Enter by reflex keeps the form open rather
            // than discarding edits. The two message parts are translated separately through RM,
            // each with its own French fallback, and joined with a newline.
            if (MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab009", "Les données actuelles n'ont pas été sauvegardées.") + "\n" + VariablesGlobales.Globales.Get_Translation(RM, "msgLab010", "Voulez-vous continuer sans sauvegarder ?"), this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.No)
            {
               e.Cancel = true;
            }
         }
      }

      /// <summary>
      /// Handles clicks in the RO grid. Header clicks arrive with RowIndex -1 and are ignored, so
      /// clicking a column header never loads a row.
      /// </summary>
      private void dtg_ReOrd_CellClick(object sender, DataGridViewCellEventArgs e)
      {
         if (e.RowIndex >= 0)
         {
            // The position is read from the first selected cell rather than from e. With a
            // single-cell selection this is the cell just clicked.
            Int32 rowIndex = dtg_ReOrd.SelectedCells[0].RowIndex;
            Int32 colIndex = dtg_ReOrd.SelectedCells[0].ColumnIndex;

            // Only column 1 reacts. Clicks on any other column of a data row do nothing.
            switch (colIndex)
            {
               //===== Cellule "Libelle"
               case 1:
                  {
                     FirstRepris_RO_LoadRowCells();
                     break;
                  }
            }
         }
      }

      /// <summary>
      /// Filters typed characters for txtROCptM2 before they reach the text. Digits, control keys,
      /// the culture's decimal separator, '-' and '/' get through. Everything else is dropped by
      /// setting e.Handled.
      /// </summary>
      private void txtROCptM2_KeyPress(object sender, KeyPressEventArgs e)
      {
         // Enter is marked handled so the box does not insert it or beep. The real Enter
         // processing happens in txtROCptM2_KeyDown, which fires before KeyPress.
         if (e.KeyChar == (char)Keys.Enter)
            e.Handled = true;
         else
         {
            // char.IsNumber is true for more than 0-9, including superscript two and three. Those
            // two are therefore rejected here: typing '²' passes IsNumber but ends with e.Handled
            // = true.
            if (char.IsNumber(e.KeyChar))
            {
               if ((int)e.KeyChar == '²' || (int)e.KeyChar == '³') // Seuls les chiffres sont acceptes
                  e.Handled = true;
               else
                  e.Handled = false;
            }
            else
            {
               // Control characters such as Backspace must pass, or the user could not delete what
               // was typed.
               if (char.IsControl(e.KeyChar))
                  e.Handled = false; // on laisse passer bouton/fleche etc...
               else
               {
                  // Only the first character of NumberDecimalSeparator is compared, for example
                  // ',' under a culture that uses a comma. Characters are checked one at a time,
                  // not by position or count. So the parse in KeyDown is what finally decides the
                  // value.
                  if (e.KeyChar == CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator[0] || e.KeyChar == '-' || e.KeyChar == '/') // on laisse passer le point (valeur décimale)
                     e.Handled = false;
                  else
                     e.Handled = true; // on bloque le reste
               }
            }
         }
      }

      /// <summary>
      /// Marks the form as modified whenever txtROCptM2's text changes. That includes the
      /// reformatting written back by its own KeyDown handler when the formatted string differs
      /// from what was typed.
      /// </summary>
      private void txtROCptM2_TextChanged(object sender, EventArgs e)
      {
         // Changes made while BudInit is false, for example while values are being loaded into the
         // box, do not set BudModif. Loading therefore does not trigger the unsaved-data prompts.
         if (BudInit)
         {
            BudModif = true;
            CellModif = true;
            // CellModif is set together with BudModif. FirstRepris_MaintToolbar(true) is called on
            // every change that passes the BudInit gate.
            FirstRepris_MaintToolbar(true);
         }
      }

      /// <summary>
      /// First box of the RO chain. Enter moves on to txtROCptM1; Shift+Enter leaves the chain
      /// backward to tabBudget.
      /// </summary>
      private void txtROCptM2_KeyDown(object sender, KeyEventArgs e)
      {
         if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
         {
            // An empty box gets the error and stops here. Any non-empty text clears the error,
            // even text that will not parse.
            if (txtROCptM2.Text.Length > 0)
            {
               errorBudgets.SetError(txtROCptM2, null);
               // Formatage du montant avec séparateur de décimales even if a local is does not take decimales into account (exemple fr-CH)
               double dblbudget;
               // The TryParse result is ignored. On failure dblbudget stays 0, so unparsable text
               // such as "1-2" is rewritten as zero in AmountFormat. Parsing uses the current
               // culture.
               double.TryParse(txtROCptM2.Text, out dblbudget);
               // Rewriting the text with AmountFormat shows the amount in one shape whatever the
               // user typed, even under locales whose default format would drop the decimals.
               txtROCptM2.Text = dblbudget.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
            }
            else
            {
               errorBudgets.SetError(txtROCptM2, "Le champ n'est pas valide !");
            }
            // ErrorProvider.GetError returns an empty string when no error is set. So this test
            // passes only when the branch above cleared the error, that is, when the box was not
            // empty.
            if (errorBudgets.GetError(txtROCptM2) == "")
            {
               // Plain Enter walks forward through the chain, and Shift+Enter walks backward.
               // Here, in the first box, backward means leaving the chain.
               if (!e.Shift)
               {
                  // AddRow(false) runs before focus moves. Focus is only given if the next box is
                  // enabled, otherwise it stays where it is.
                  FirstRepris_RO_AddRow(false);
                  if (txtROCptM1.Enabled) txtROCptM1.Focus();
               }
               else
               {
                  // AddRow(true) is used only when input leaves a chain at either end: Shift+Enter
                  // in CptM2, or plain Enter in BudM1. Focus then goes to tabBudget instead of
                  // another box.
                  FirstRepris_RO_AddRow(true);
                  tabBudget.Focus();
               }
            }
         }
      }
      /// <summary>
      /// Second box of the RO chain. Unlike CptM2, AddRow(false) runs inside the non-empty branch,
      /// so it runs before the error gate and for either Shift state.
      /// </summary>
      private void txtROCptM1_KeyDown(object sender, KeyEventArgs e)
      {
         if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
         {
            if (txtROCptM1.Text.Length > 0)
            {
               errorBudgets.SetError(txtROCptM1, null);
               // Formatage du montant avec séparateur de décimales even if a local is does not take decimales into account (exemple fr-CH)
               double dblbudget;
               double.TryParse(txtROCptM1.Text, out dblbudget);
               txtROCptM1.Text = dblbudget.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
               // Because AddRow is called here, a valid entry in this box is pushed even when
               // Shift+Enter then sends focus back to txtROCptM2.
               FirstRepris_RO_AddRow(false);
            }
            else
            {
               errorBudgets.SetError(txtROCptM1, "Le champ n'est pas valide !");
            }
            if (errorBudgets.GetError(txtROCptM1) == "")
            {
               if (!e.Shift)
               {
                  // Forward goes to txtROBudM2. Focus is skipped when that box is disabled.
                  if (txtROBudM2.Enabled) txtROBudM2.Focus();
               }
               else
               {
                  // Backward returns to txtROCptM2, the previous box in the chain.
                  if (txtROCptM2.Enabled) txtROCptM2.Focus();
               }
            }
         }
      }

      /// <summary>
      /// Third box of the RO chain. It follows the same pattern as txtROCptM1: AddRow(false) runs
      /// on any non-empty entry, then focus moves to BudM1, or back to CptM1 with Shift.
      /// </summary>
      private void txtROBudM2_KeyDown(object sender, KeyEventArgs e)
      {
         if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
         {
            if (txtROBudM2.Text.Length > 0)
            {
               errorBudgets.SetError(txtROBudM2, null);
               // Formatage du montant avec séparateur de décimales even if a local is does not take decimales into account (exemple fr-CH)
               double dblbudget;
               double.TryParse(txtROBudM2.Text, out dblbudget);
               txtROBudM2.Text = dblbudget.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
               // AddRow runs before the Shift check, so both directions push the entry.
               FirstRepris_RO_AddRow(false);
            }
            else
            {
               errorBudgets.SetError(txtROBudM2, "Le champ n'est pas valide !");
            }
            if (errorBudgets.GetError(txtROBudM2) == "")
            {
               if (!e.Shift)
               {
                  if (txtROBudM1.Enabled) txtROBudM1.Focus();
               }
               else
               {
                  if (txtROCptM1.Enabled) txtROCptM1.Focus();
               }
            }
         }
      }

      /// <summary>
      /// Last box of the RO chain. Nothing is added in the non-empty branch. The AddRow call
      /// depends on the direction instead.
      /// </summary>
      private void txtROBudM1_KeyDown(object sender, KeyEventArgs e)
      {
         if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
         {
            if (txtROBudM1.Text.Length > 0)
            {
               errorBudgets.SetError(txtROBudM1, null);
               // Formatage du montant avec séparateur de décimales even if a local is does not take decimales into account (exemple fr-CH)
               double dblbudget;
               double.TryParse(txtROBudM1.Text, out dblbudget);
               txtROBudM1.Text = dblbudget.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
            }
            else
            {
               errorBudgets.SetError(txtROBudM1, "Le champ n'est pas valide !");
            }
            if (errorBudgets.GetError(txtROBudM1) == "")
            {
               if (!e.Shift)
               {
                  // Plain Enter on the last box calls AddRow(true) and sets no focus here, so
                  // focus is left to whatever AddRow does.
                  FirstRepris_RO_AddRow(true);
               }
               else
               {
                  // Shift+Enter adds with false and steps back to txtROBudM2, the same way the
                  // middle boxes do.
                  FirstRepris_RO_AddRow(false);
                  if (txtROBudM2.Enabled) txtROBudM2.Focus();
               }
            }
         }
      }

      /// <summary>
      /// RE grid click. Same rule as the RO grid: only data rows, only column 1, and the position
      /// comes from the first selected cell.
      /// </summary>
      private void dtg_ReExt_CellClick(object sender, DataGridViewCellEventArgs e)
      {
         if (e.RowIndex >= 0)
         {
            Int32 rowIndex = dtg_ReExt.SelectedCells[0].RowIndex;
            Int32 colIndex = dtg_ReExt.SelectedCells[0].ColumnIndex;

            switch (colIndex)
            {
               //===== Cellule "Libelle"
               case 1:
                  {
                     FirstRepris_RE_LoadRowCells();
                     break;
                  }
            }
         }
      }

      /// <summary>
      /// First box of the RE chain. It mirrors txtROCptM2_KeyDown but calls the FirstRepris_RE_*
      /// methods and moves focus to the RE boxes.
      /// </summary>
      private void txtRECptM2_KeyDown(object sender, KeyEventArgs e)
      {
         if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
         {
            if (txtRECptM2.Text.Length > 0)
            {
               errorBudgets.SetError(txtRECptM2, null);
               // Formatage du montant avec séparateur de décimales even if a local is does not take decimales into account (exemple fr-CH)
               double dblbudget;
               // Failed parses leave 0, which is then formatted, just as in the RO chain.
               double.TryParse(txtRECptM2.Text, out dblbudget);
               txtRECptM2.Text = dblbudget.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
            }
            else
            {
               errorBudgets.SetError(txtRECptM2, "Le champ n'est pas valide !");
            }
            // The move happens only when the error is empty, which here means the box was not
            // empty.
            if (errorBudgets.GetError(txtRECptM2) == "")
            {
               if (!e.Shift)
               {
                  FirstRepris_RE_AddRow(false);
                  if (txtRECptM1.Enabled) txtRECptM1.Focus();
               }
               else
               {
                  // Shift+Enter from the first box ends the chain with AddRow(true) and sends
                  // focus to tabBudget.
                  FirstRepris_RE_AddRow(true);
                  tabBudget.Focus();
               }
            }
         }
      }
      /// <summary>
      /// Second RE box. AddRow(false) runs on every non-empty entry, before the Shift test chooses
      /// txtREBudM2 or txtRECptM2.
      /// </summary>
      private void txtRECptM1_KeyDown(object sender, KeyEventArgs e)
      {
         if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
         {
            if (txtRECptM1.Text.Length > 0)
            {
               errorBudgets.SetError(txtRECptM1, null);
               // Formatage du montant avec séparateur de décimales even if a local is does not take decimales into account (exemple fr-CH)
               double dblbudget;
               double.TryParse(txtRECptM1.Text, out dblbudget);
               txtRECptM1.Text = dblbudget.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
               // Called inside the non-empty branch, so an empty box neither adds nor moves.
               FirstRepris_RE_AddRow(false);
            }
            else
            {
               errorBudgets.SetError(txtRECptM1, "Le champ n'est pas valide !");
            }
            if (errorBudgets.GetError(txtRECptM1) == "")
            {
               if (!e.Shift)
               {
                  if (txtREBudM2.Enabled) txtREBudM2.Focus();
               }
               else
               {
                  if (txtRECptM2.Enabled) txtRECptM2.Focus();
               }
            }
         }
      }

      /// <summary>
      /// Third RE box. It adds on any non-empty entry, then goes forward to txtREBudM1 or back to
      /// txtRECptM1.
      /// </summary>
      private void txtREBudM2_KeyDown(object sender, KeyEventArgs e)
      {
         if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
         {
            if (txtREBudM2.Text.Length > 0)
            {
               errorBudgets.SetError(txtREBudM2, null);
               // Formatage du montant avec séparateur de décimales even if a local is does not take decimales into account (exemple fr-CH)
               double dblbudget;
               double.TryParse(txtREBudM2.Text, out dblbudget);
               txtREBudM2.Text = dblbudget.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
               FirstRepris_RE_AddRow(false);
            }
            else
            {
               errorBudgets.SetError(txtREBudM2, "Le champ n'est pas valide !");
            }
            if (errorBudgets.GetError(txtREBudM2) == "")
            {
               if (!e.Shift)
               {
                  if (txtREBudM1.Enabled) txtREBudM1.Focus();
               }
               else
               {
                  if (txtRECptM1.Enabled) txtRECptM1.Focus();
               }
            }
         }
      }

      /// <summary>
      /// Last RE box. Plain Enter ends the chain with AddRow(true), and Shift+Enter adds with false
      /// and steps back to txtREBudM2.
      /// </summary>
      private void txtREBudM1_KeyDown(object sender, KeyEventArgs e)
      {
         if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
         {
            if (txtREBudM1.Text.Length > 0)
            {
               errorBudgets.SetError(txtREBudM1, null);
               // Formatage du montant avec séparateur de décimales even if a local is does not take decimales into account (exemple fr-CH)
               double dblbudget;
               double.TryParse(txtREBudM1.Text, out dblbudget);
               txtREBudM1.Text = dblbudget.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
            }
            else
            {
               errorBudgets.SetError(txtREBudM1, "Le champ n'est pas valide !");
            }
            if (errorBudgets.GetError(txtREBudM1) == "")
            {
               if (!e.Shift)
               {
                  // No focus call follows AddRow(true), as in the RO chain.
                  FirstRepris_RE_AddRow(true);
               }
               else
               {
                  FirstRepris_RE_AddRow(false);
                  if (txtREBudM2.Enabled) txtREBudM2.Focus();
               }
            }
         }
      }

      /// <summary>
      /// DO1 grid click. Only column 1 of a data row calls FirstRepris_DO1_LoadRowCells.
      /// </summary>
      private void dtg_DeOrd1_CellClick(object sender, DataGridViewCellEventArgs e)
      {
         if (e.RowIndex >= 0)
         {
            Int32 rowIndex = dtg_DeOrd1.SelectedCells[0].RowIndex;
            Int32 colIndex = dtg_DeOrd1.SelectedCells[0].ColumnIndex;

            switch (colIndex)
            {
               //===== Cellule "Libelle"
               case 1:
                  {
                     FirstRepris_DO1_LoadRowCells();
                     break;
                  }
            }
         }
      }

      /// <summary>
      /// First box of the DO1 chain. Enter adds with false and moves to txtDO1CptM1; Shift+Enter
      /// adds with true and leaves to tabBudget.
      /// </summary>
      private void txtDO1CptM2_KeyDown(object sender, KeyEventArgs e)
      {
         if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
         {
            if (txtDO1CptM2.Text.Length > 0)
            {
               errorBudgets.SetError(txtDO1CptM2, null);
               // Formatage du montant avec séparateur de décimales even if a local is does not take decimales into account (exemple fr-CH)
               double dblbudget;
               // Uses the same parse-and-format step as every box. Input that fails TryParse
               // becomes 0 in AmountFormat.
               double.TryParse(txtDO1CptM2.Text, out dblbudget);
               txtDO1CptM2.Text = dblbudget.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
            }
            else
            {
               errorBudgets.SetError(txtDO1CptM2, "Le champ n'est pas valide !");
            }
            if (errorBudgets.GetError(txtDO1CptM2) == "")
            {
               if (!e.Shift)
               {
                  FirstRepris_DO1_AddRow(false);
                  if (txtDO1CptM1.Enabled) txtDO1CptM1.Focus();
               }
               else
               {
                  FirstRepris_DO1_AddRow(true);
                  tabBudget.Focus();
               }
            }
         }
      }
      /// <summary>
      /// Second DO1 box. The add runs for any non-empty entry; the Shift state then only decides
      /// where focus goes.
      /// </summary>
      private void txtDO1CptM1_KeyDown(object sender, KeyEventArgs e)
      {
         if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
         {
            if (txtDO1CptM1.Text.Length > 0)
            {
               errorBudgets.SetError(txtDO1CptM1, null);
               // Formatage du montant avec séparateur de décimales even if a local is does not take decimales into account (exemple fr-CH)
               double dblbudget;
               double.TryParse(txtDO1CptM1.Text, out dblbudget);
               txtDO1CptM1.Text = dblbudget.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
               // Runs before the error gate, so it uses the freshly formatted text.
               FirstRepris_DO1_AddRow(false);
            }
            else
            {
               errorBudgets.SetError(txtDO1CptM1, "Le champ n'est pas valide !");
            }
            if (errorBudgets.GetError(txtDO1CptM1) == "")
            {
               if (!e.Shift)
               {
                  if (txtDO1BudM2.Enabled) txtDO1BudM2.Focus();
               }
               else
               {
                  if (txtDO1CptM2.Enabled) txtDO1CptM2.Focus();
               }
            }
         }
      }

      /// <summary>
      /// Third DO1 box. It adds on any non-empty entry, then goes to txtDO1BudM1 forward or to
      /// txtDO1CptM1 backward.
      /// </summary>
      private void txtDO1BudM2_KeyDown(object sender, KeyEventArgs e)
      {
         if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
         {
            if (txtDO1BudM2.Text.Length > 0)
            {
               errorBudgets.SetError(txtDO1BudM2, null);
               // Formatage du montant avec séparateur de décimales even if a local is does not take decimales into account (exemple fr-CH)
               double dblbudget;
               double.TryParse(txtDO1BudM2.Text, out dblbudget);
               txtDO1BudM2.Text = dblbudget.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
               FirstRepris_DO1_AddRow(false);
            }
            else
            {
               errorBudgets.SetError(txtDO1BudM2, "Le champ n'est pas valide !");
            }
            if (errorBudgets.GetError(txtDO1BudM2) == "")
            {
               if (!e.Shift)
               {
                  if (txtDO1BudM1.Enabled) txtDO1BudM1.Focus();
               }
               else
               {
                  if (txtDO1CptM1.Enabled) txtDO1CptM1.Focus();
               }
            }
         }
      }

      /// <summary>
      /// Last DO1 box. Plain Enter closes the chain with AddRow(true); Shift+Enter adds with false
      /// and returns to txtDO1BudM2.
      /// </summary>
      private void txtDO1BudM1_KeyDown(object sender, KeyEventArgs e)
      {
         if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
         {
            if (txtDO1BudM1.Text.Length > 0)
            {
               errorBudgets.SetError(txtDO1BudM1, null);
               // Formatage du montant avec séparateur de décimales even if a local is does not take decimales into account (exemple fr-CH)
               double dblbudget;
               double.TryParse(txtDO1BudM1.Text, out dblbudget);
               txtDO1BudM1.Text = dblbudget.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
            }
            else
            {
               errorBudgets.SetError(txtDO1BudM1, "Le champ n'est pas valide !");
            }
            if (errorBudgets.GetError(txtDO1BudM1) == "")
            {
               if (!e.Shift)
               {
                  FirstRepris_DO1_AddRow(true);
               }
               else
               {
                  FirstRepris_DO1_AddRow(false);
                  if (txtDO1BudM2.Enabled) txtDO1BudM2.Focus();
               }
            }
         }
      }

      /// <summary>
      /// DO2 grid click. Header clicks and columns other than 1 are ignored.
      /// </summary>
      private void dtg_DeOrd2_CellClick(object sender, DataGridViewCellEventArgs e)
      {
         if (e.RowIndex >= 0)
         {
            Int32 rowIndex = dtg_DeOrd2.SelectedCells[0].RowIndex;
            Int32 colIndex = dtg_DeOrd2.SelectedCells[0].ColumnIndex;

            switch (colIndex)
            {
               //===== Cellule "Libelle"
               case 1:
                  {
                     FirstRepris_DO2_LoadRowCells();
                     break;
                  }
            }
         }
      }

      /// <summary>
      /// First box of the DO2 chain. It follows the same forward and backward rules as the other
      /// first boxes, using the FirstRepris_DO2_* methods.
      /// </summary>
      private void txtDO2CptM2_KeyDown(object sender, KeyEventArgs e)
      {
         if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
         {
            if (txtDO2CptM2.Text.Length > 0)
            {
               errorBudgets.SetError(txtDO2CptM2, null);
               // Formatage du montant avec séparateur de décimales even if a local is does not take decimales into account (exemple fr-CH)
               double dblbudget;
               double.TryParse(txtDO2CptM2.Text, out dblbudget);
               txtDO2CptM2.Text = dblbudget.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
            }
            else
            {
               errorBudgets.SetError(txtDO2CptM2, "Le champ n'est pas valide !");
            }
            if (errorBudgets.GetError(txtDO2CptM2) == "")
            {
               if (!e.Shift) 
               {
                  FirstRepris_DO2_AddRow(false);
                  if (txtDO2CptM1.Enabled) txtDO2CptM1.Focus();
               }
               else
               {
                  // Leaving backward from the first box is the only path in this chain that sends
                  // focus to tabBudget.
                  FirstRepris_DO2_AddRow(true);
                  tabBudget.Focus();
               }
            }
         }
      }
      /// <summary>
      /// Second DO2 box. It adds on any non-empty entry, then Enter goes to txtDO2BudM2 and
      /// Shift+Enter to txtDO2CptM2.
      /// </summary>
      private void txtDO2CptM1_KeyDown(object sender, KeyEventArgs e)
      {
         if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
         {
            if (txtDO2CptM1.Text.Length > 0)
            {
               errorBudgets.SetError(txtDO2CptM1, null);
               // Formatage du montant avec séparateur de décimales even if a local is does not take decimales into account (exemple fr-CH)
               double dblbudget;
               double.TryParse(txtDO2CptM1.Text, out dblbudget);
               txtDO2CptM1.Text = dblbudget.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
               FirstRepris_DO2_AddRow(false);
            }
            else
            {
               errorBudgets.SetError(txtDO2CptM1, "Le champ n'est pas valide !");
            }
            if (errorBudgets.GetError(txtDO2CptM1) == "")
            {
               if (!e.Shift)
               {
                  if (txtDO2BudM2.Enabled) txtDO2BudM2.Focus();
               }
               else
               {
                  if (txtDO2CptM2.Enabled) txtDO2CptM2.Focus();
               }
            }
         }
      }

      /// <summary>
      /// Third DO2 box. The add runs inside the non-empty branch; focus goes to txtDO2BudM1 forward
      /// or to txtDO2CptM1 backward.
      /// </summary>
      private void txtDO2BudM2_KeyDown(object sender, KeyEventArgs e)
      {
         if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
         {
            if (txtDO2BudM2.Text.Length > 0)
            {
               errorBudgets.SetError(txtDO2BudM2, null);
               // Formatage du montant avec séparateur de décimales even if a local is does not take decimales into account (exemple fr-CH)
               double dblbudget;
               double.TryParse(txtDO2BudM2.Text, out dblbudget);
               txtDO2BudM2.Text = dblbudget.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
               FirstRepris_DO2_AddRow(false);
            }
            else
            {
               errorBudgets.SetError(txtDO2BudM2, "Le champ n'est pas valide !");
            }
            if (errorBudgets.GetError(txtDO2BudM2) == "")
            {
               if (!e.Shift)
               {
                  if (txtDO2BudM1.Enabled) txtDO2BudM1.Focus();
               }
               else
               {
                  if (txtDO2CptM1.Enabled) txtDO2CptM1.Focus();
               }
            }
         }
      }

      /// <summary>
      /// Last DO2 box. AddRow(true) on plain Enter; AddRow(false) and a step back to txtDO2BudM2 on
      /// Shift+Enter.
      /// </summary>
      private void txtDO2BudM1_KeyDown(object sender, KeyEventArgs e)
      {
         if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
         {
            if (txtDO2BudM1.Text.Length > 0)
            {
               errorBudgets.SetError(txtDO2BudM1, null);
               // Formatage du montant avec séparateur de décimales even if a local is does not take decimales into account (exemple fr-CH)
               double dblbudget;
               double.TryParse(txtDO2BudM1.Text, out dblbudget);
               txtDO2BudM1.Text = dblbudget.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
            }
            else
            {
               errorBudgets.SetError(txtDO2BudM1, "Le champ n'est pas valide !");
            }
            if (errorBudgets.GetError(txtDO2BudM1) == "")
            {
               if (!e.Shift)
               {
                  FirstRepris_DO2_AddRow(true);
               }
               else
               {
                  FirstRepris_DO2_AddRow(false);
                  if (txtDO2BudM2.Enabled) txtDO2BudM2.Focus();
               }
            }
         }
      }

      /// <summary>
      /// DE grid click. Only column 1 of a data row calls FirstRepris_DE_LoadRowCells.
      /// </summary>
      private void dtg_DeExt_CellClick(object sender, DataGridViewCellEventArgs e)
      {
         if (e.RowIndex >= 0)
         {
            Int32 rowIndex = dtg_DeExt.SelectedCells[0].RowIndex;
            Int32 colIndex = dtg_DeExt.SelectedCells[0].ColumnIndex;

            switch (colIndex)
            {
               //===== Cellule "Libelle"
               case 1:
                  {
                     FirstRepris_DE_LoadRowCells();
                     break;
                  }
            }
         }
      }

      /// <summary>
      /// First box of the DE chain. Enter adds with false and moves to txtDECptM1; Shift+Enter adds
      /// with true and leaves to tabBudget.
      /// </summary>
      private void txtDECptM2_KeyDown(object sender, KeyEventArgs e)
      {
         if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
         {
            if (txtDECptM2.Text.Length > 0)
            {
               errorBudgets.SetError(txtDECptM2, null);
               // Formatage du montant avec séparateur de décimales even if a local is does not take decimales into account (exemple fr-CH)
               double dblbudget;
               double.TryParse(txtDECptM2.Text, out dblbudget);
               txtDECptM2.Text = dblbudget.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
            }
            else
            {
               errorBudgets.SetError(txtDECptM2, "Le champ n'est pas valide !");
            }
            if (errorBudgets.GetError(txtDECptM2) == "")
            {
               if (!e.Shift)
               {
                  FirstRepris_DE_AddRow(false);
                  if (txtDECptM1.Enabled) txtDECptM1.Focus();
               }
               else
               {
                  FirstRepris_DE_AddRow(true);
                  tabBudget.Focus();
               }
            }
         }
      }
      /// <summary>
      /// Second DE box. It adds on any non-empty entry, then moves to txtDEBudM2, or back to
      /// txtDECptM2 with Shift.
      /// </summary>
      private void txtDECptM1_KeyDown(object sender, KeyEventArgs e)
      {
         if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
         {
            if (txtDECptM1.Text.Length > 0)
            {
               errorBudgets.SetError(txtDECptM1, null);
               // Formatage du montant avec séparateur de décimales even if a local is does not take decimales into account (exemple fr-CH)
               double dblbudget;
               double.TryParse(txtDECptM1.Text, out dblbudget);
               txtDECptM1.Text = dblbudget.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
               FirstRepris_DE_AddRow(false);
            }
            else
            {
               errorBudgets.SetError(txtDECptM1, "Le champ n'est pas valide !");
            }
            if (errorBudgets.GetError(txtDECptM1) == "")
            {
               if (!e.Shift)
               {
                  if (txtDEBudM2.Enabled) txtDEBudM2.Focus();
               }
               else
               {
                  if (txtDECptM2.Enabled) txtDECptM2.Focus();
               }
            }
         }
      }

      /// <summary>
      /// Third DE box. It adds on any non-empty entry, then goes to txtDEBudM1 forward or to
      /// txtDECptM1 backward.
      /// </summary>
      private void txtDEBudM2_KeyDown(object sender, KeyEventArgs e)
      {
         if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
         {
            if (txtDEBudM2.Text.Length > 0)
            {
               errorBudgets.SetError(txtDEBudM2, null);
               // Formatage du montant avec séparateur de décimales even if a local is does not take decimales into account (exemple fr-CH)
               double dblbudget;
               double.TryParse(txtDEBudM2.Text, out dblbudget);
               txtDEBudM2.Text = dblbudget.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
               FirstRepris_DE_AddRow(false);
            }
            else
            {
               errorBudgets.SetError(txtDEBudM2, "Le champ n'est pas valide !");
            }
            if (errorBudgets.GetError(txtDEBudM2) == "")
            {
               if (!e.Shift)
               {
                  if (txtDEBudM1.Enabled) txtDEBudM1.Focus();
               }
               else
               {
                  if (txtDECptM1.Enabled) txtDECptM1.Focus();
               }
            }
         }
      }

      /// <summary>
      /// Last DE box. Plain Enter ends the chain with AddRow(true); Shift+Enter adds with false and
      /// returns to txtDEBudM2.
      /// </summary>
      private void txtDEBudM1_KeyDown(object sender, KeyEventArgs e)
      {
         if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
         {
            if (txtDEBudM1.Text.Length > 0)
            {
               errorBudgets.SetError(txtDEBudM1, null);
               // Formatage du montant avec séparateur de décimales even if a local is does not take decimales into account (exemple fr-CH)
               double dblbudget;
               double.TryParse(txtDEBudM1.Text, out dblbudget);
               txtDEBudM1.Text = dblbudget.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
            }
            else
            {
               errorBudgets.SetError(txtDEBudM1, "Le champ n'est pas valide !");
            }
            if (errorBudgets.GetError(txtDEBudM1) == "")
            {
               if (!e.Shift)
               {
                  FirstRepris_DE_AddRow(true);
               }
               else
               {
                  FirstRepris_DE_AddRow(false);
                  if (txtDEBudM2.Enabled) txtDEBudM2.Focus();
               }
            }
         }
      }

      #endregion

      #region "Events"

      /// <summary>
      /// Form-level shortcuts. In WinForms these keys reach the form before the focused control
      /// only when KeyPreview is enabled. Escape and Alt+F4 call Close, which still passes through
      /// the FormClosing guard above, so unsaved changes are never dropped without a prompt.
      /// </summary>
      private void frmFirstRepris_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
      {
         // Escape key pressed : quit
         if (e.KeyCode == Keys.Escape || (e.Alt == true && e.KeyCode == Keys.F4)) Close();
         else
         {
            // Page down key pressed : save
            if (e.KeyCode == Keys.Next) tsbReprises_Save_Click(sender, e);
            else
            {
               // Ctrl combinations are checked only after Escape, Alt+F4 and PageDown have been
               // ruled out. Only Ctrl+S is mapped; other Ctrl keys fall through untouched.
               if (e.Control == true)
               {
                  switch (e.KeyCode)
                  {
                     case Keys.S:
                        // Ctrl+S saves only when BudModif is set. Otherwise it shows a translated
                        // "nothing to save" warning instead of calling FirstRepris_Save.
                        if (BudModif) FirstRepris_Save();
                        else MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab011", "Il n'y a aucune saisie à enregistrer !"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        break;
                  }
               }
            }
         }
      }

      /// <summary>
      /// Before FirstRepris_ToEntries runs, a pending modification (BudModif) prompts the user to
      /// save. Answering No does not cancel: the switch to entries goes ahead without saving. The
      /// No button is the default.
      /// </summary>
      private void tsbReprises_Work_Click_1(object sender, System.EventArgs e)
      {
         if (BudModif)
         { // Sauvegarde ?
            if (System.Windows.Forms.MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab009", "Les données actuelles doivent être sauvegardées.") + "\n" + VariablesGlobales.Globales.Get_Translation(RM, "msgLab004", "Voulez-vous sauvegarder les données ?"), this.Text, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes)
            {
               FirstRepris_Save();
            }
         }
         // BudSaved is reset on every click, whether or not the save above ran, and always before
         // FirstRepris_ToEntries is called.
         BudSaved = false;
         FirstRepris_ToEntries();
      }

      #endregion
   }
}
