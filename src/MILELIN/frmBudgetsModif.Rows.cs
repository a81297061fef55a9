/*
 * Moves budget lines between four section grids (dtgBudgets_ReExt, dtgBudgets_DeOrd1,
 * dtgBudgets_DeOrd2, dtgBudgets_DeExt) and an entry area for each section, and routes the form's
 * toolbar, keyboard and closing events to the BudgetsModif_* routines. For a section, LoadRowCells
 * stores the selected row index in its rowloaded*num field and copies that row into labels and a
 * budget text box. AddRow parses the box and writes the values back into the same row. NewRow
 * clears the area and sets the index to -1, so AddRow stops writing. The three AddRow methods
 * shown end with BudgetsModif_Total, and the shared flags BudModif and BudInit control printing,
 * closing and change tracking.
 */
using System;
using System.Windows.Forms;
using VariablesGlobales;

namespace MILELIN
{
    public partial class frmBudgetsModif : Form
    {
        //----------------------------------------------------------------------------
        // [ BudgetsModif_RE_LoadRowCells ]
        //
        // Description : Charger la ligne de détail dans le zone de saisie des budgets
        // pour la section "Recettes en Exploitation"
        //----------------------------------------------------------------------------
        void BudgetsModif_RE_LoadRowCells()
        {
            //Positionner le pointeur sur l'enregistrement courant
            rowloadedREnum = dtgBudgets_ReExt.SelectedCells[0].RowIndex;

            //Verifier si on a pas cliqué sur une ligne vide
            if (dtgBudgets_ReExt.Rows[rowloadedREnum].Cells["budreiteid"].Value != null)
            {
                //Valeurs
                lblBudgetRE_Num.Text = dtgBudgets_ReExt.Rows[rowloadedREnum].Cells["budreitenum"].Value.ToString();
                // Cells become text through ToString, and only budreiteid is tested for null, so
                // any other cell left null in that row raises a NullReferenceException.
                // budrebudact goes to the editable box, budrebudm1 and budrebudm2 go to BU01 and
                // BU02, and budrecptact, budrecptm1 and budrecptm2 go to CP00, CP01 and CP02.
                lblBudgetRE_Lib.Text = dtgBudgets_ReExt.Rows[rowloadedREnum].Cells["budreitename"].Value.ToString();
                txtBudgetRE_Bud.Text = dtgBudgets_ReExt.Rows[rowloadedREnum].Cells["budrebudact"].Value.ToString();
                lblBudgetRE_BU01.Text = dtgBudgets_ReExt.Rows[rowloadedREnum].Cells["budrebudm1"].Value.ToString();
                lblBudgetRE_BU02.Text = dtgBudgets_ReExt.Rows[rowloadedREnum].Cells["budrebudm2"].Value.ToString();
                lblBudgetRE_CP00.Text = dtgBudgets_ReExt.Rows[rowloadedREnum].Cells["budrecptact"].Value.ToString();
                lblBudgetRE_CP01.Text = dtgBudgets_ReExt.Rows[rowloadedREnum].Cells["budrecptm1"].Value.ToString();
                // After the values, the help button tooltip comes from BudgetsModif_GetInfoBulle.
                // It is given the row's budreiteid, converted from its text to Int64 (a
                // non-numeric id throws FormatException), and the key "cartinfobud" joined with
                // Globales.CurrentLanguage, so the key changes with the current language.
                lblBudgetRE_CP02.Text = dtgBudgets_ReExt.Rows[rowloadedREnum].Cells["budrecptm2"].Value.ToString();

                //ToolTip...
                toolTip1.SetToolTip(butRE_Help, BudgetsModif_GetInfoBulle(Convert.ToInt64(dtgBudgets_ReExt.Rows[rowloadedREnum].Cells["budreiteid"].Value.ToString()), "cartinfobud" + Globales.CurrentLanguage));
            }
        }

        //----------------------------------------------------------------------------
        // [ BudgetsModif_DO1_NewRow ]
        //
        // Description : Initialiser une nouvelle ligne pour la section 
        // "Dépenses en Exploitation"
        //----------------------------------------------------------------------------
        public void BudgetsModif_DO1_NewRow()
        {
            // -1 means no grid row is loaded; BudgetsModif_DO1_AddRow writes only when
            // rowloadedDO1num >= 0, so after this call AddRow only validates and recomputes
            // totals.
            rowloadedDO1num = -1;
            lblBudgetDO1_Num.Text = "";
            txtBudgetDO1_Bud.Text = "";
            lblBudgetDO1_Lib.Text = "";
            // The number, label and budget box are blanked, while the five figure labels reset to
            // the text "0.00"; AddRow would copy these texts into cells, but only while an index
            // >= 0 is held, and that index has just been cleared.
            lblBudgetDO1_BU01.Text = "0.00";
            lblBudgetDO1_BU02.Text = "0.00";
            lblBudgetDO1_CP00.Text = "0.00";
            lblBudgetDO1_CP01.Text = "0.00";
            lblBudgetDO1_CP02.Text = "0.00";

            //On deselectionne la ligne active (lecture seule)
            if (dtgBudgets_DeOrd1.SelectedRows.Count > 0) dtgBudgets_DeOrd1.SelectedRows[0].Selected = false;
            // Only the first entry of SelectedRows is deselected, and only when one exists; the
            // budget box is then disabled and focus returns to the grid, so the next entry starts
            // with picking a row.
            txtBudgetDO1_Bud.Enabled = false;
            dtgBudgets_DeOrd1.Focus();
        }

        //----------------------------------------------------------------------------
        // [ BudgetsModif_DO1_AddRow ]
        //
        // Description : Ajouter une ligne dans la liste des budgets de la section 
        // "Dépenses en Exploitation"
        //----------------------------------------------------------------------------
        public void BudgetsModif_DO1_AddRow()
        {
            // ValCtl only receives the parse result; the cells below get the raw text of the box,
            // not this number.
            double ValCtl;

            //Controle au préable standards...
            if (!double.TryParse(txtBudgetDO1_Bud.Text, out ValCtl))
            {
                // double.TryParse follows the current culture, so an empty box, "abc", or a number
                // with the other decimal separator fails here and flags the box with the
                // translated msgLab025 message (French fallback); no cell is written and
                // rowloadedDO1num is kept.
                errorBudgets.SetError(txtBudgetDO1_Bud, Globales.Get_Translation(RM, "msgLab025", "Le champ 'Budget' ne peut être vide !"));
            }
            //On ajoute l'enregistrement
            else if (rowloadedDO1num >= 0)
            {
                // The typed text and the five label texts go back into the row the index points
                // to; within this file the labels are set only by LoadRowCells and NewRow.
                // Example: a row loaded with buddo1budact "100.00", user types "120.50": parsing
                // succeeds, buddo1budact becomes "120.50" and the other five cells get back the
                // values they were read from.
                dtgBudgets_DeOrd1.Rows[rowloadedDO1num].Cells["buddo1budact"].Value = txtBudgetDO1_Bud.Text;
                dtgBudgets_DeOrd1.Rows[rowloadedDO1num].Cells["buddo1cptact"].Value = lblBudgetDO1_CP00.Text;
                dtgBudgets_DeOrd1.Rows[rowloadedDO1num].Cells["buddo1budm1"].Value = lblBudgetDO1_BU01.Text;
                dtgBudgets_DeOrd1.Rows[rowloadedDO1num].Cells["buddo1cptm1"].Value = lblBudgetDO1_CP01.Text;
                dtgBudgets_DeOrd1.Rows[rowloadedDO1num].Cells["buddo1budm2"].Value = lblBudgetDO1_BU02.Text;
                dtgBudgets_DeOrd1.Rows[rowloadedDO1num].Cells["buddo1cptm2"].Value = lblBudgetDO1_CP02.Text;

                // Clearing right after the write puts rowloadedDO1num back to -1, so repeating
                // AddRow without loading a row cannot overwrite the same row again.
                BudgetsModif_DO1_NewRow();
            }

            // Totals are recomputed on every call, also when parsing failed or no row was loaded.
            BudgetsModif_Total();
        }

        //----------------------------------------------------------------------------
        // [ BudgetsModif_DO1_LoadRowCells ]
        //
        // Description : Charger la ligne de détail dans le zone de saisie des budgets
        // pour la section "Dépenses en Exploitation"
        //----------------------------------------------------------------------------
        void BudgetsModif_DO1_LoadRowCells()
        {
            //Positionner le pointeur sur l'enregistrement courant
            rowloadedDO1num = dtgBudgets_DeOrd1.SelectedCells[0].RowIndex;

            //Verifier si on a pas cliqué sur une ligne vide
            if (dtgBudgets_DeOrd1.Rows[rowloadedDO1num].Cells["buddo1iteid"].Value != null)
            {
                //Valeurs
                lblBudgetDO1_Num.Text = dtgBudgets_DeOrd1.Rows[rowloadedDO1num].Cells["buddo1itenum"].Value.ToString();
                // rowloadedDO1num is assigned before the null test and SelectedCells[0] needs at
                // least one selected cell; when buddo1iteid is null the index is still recorded
                // while the entry area keeps whatever it showed before.
                lblBudgetDO1_Lib.Text = dtgBudgets_DeOrd1.Rows[rowloadedDO1num].Cells["buddo1itename"].Value.ToString();
                txtBudgetDO1_Bud.Text = dtgBudgets_DeOrd1.Rows[rowloadedDO1num].Cells["buddo1budact"].Value.ToString();
                lblBudgetDO1_BU01.Text = dtgBudgets_DeOrd1.Rows[rowloadedDO1num].Cells["buddo1budm1"].Value.ToString();
                lblBudgetDO1_BU02.Text = dtgBudgets_DeOrd1.Rows[rowloadedDO1num].Cells["buddo1budm2"].Value.ToString();
                lblBudgetDO1_CP00.Text = dtgBudgets_DeOrd1.Rows[rowloadedDO1num].Cells["buddo1cptact"].Value.ToString();
                lblBudgetDO1_CP01.Text = dtgBudgets_DeOrd1.Rows[rowloadedDO1num].Cells["buddo1cptm1"].Value.ToString();
                // CP00, CP01 and CP02 read buddo1cptact, buddo1cptm1 and buddo1cptm2, the same
                // pairing AddRow writes back, so a load followed by an add returns each cell to
                // its own column.
                lblBudgetDO1_CP02.Text = dtgBudgets_DeOrd1.Rows[rowloadedDO1num].Cells["buddo1cptm2"].Value.ToString();

                //ToolTip...
                toolTip1.SetToolTip(butDO1_Help, BudgetsModif_GetInfoBulle(Convert.ToInt64(dtgBudgets_DeOrd1.Rows[rowloadedDO1num].Cells["buddo1iteid"].Value.ToString()), "cartinfobud" + Globales.CurrentLanguage));
            }
        }

        //----------------------------------------------------------------------------
        // [ BudgetsModif_DO2_NewRow ]
        //
        // Description : Initialiser une nouvelle ligne pour la section 
        // "Dépenses en Exploitation de Qualité et Force"
        //----------------------------------------------------------------------------
        public void BudgetsModif_DO2_NewRow()
        {
            // Same reset as the DO1 section, applied to dtgBudgets_DeOrd2; the -1 in
            // rowloadedDO2num is what BudgetsModif_DO2_AddRow checks before writing.
            rowloadedDO2num = -1;
            lblBudgetDO2_Num.Text = "";
            txtBudgetDO2_Bud.Text = "";
            lblBudgetDO2_Lib.Text = "";
            lblBudgetDO2_BU01.Text = "0.00";
            lblBudgetDO2_BU02.Text = "0.00";
            lblBudgetDO2_CP00.Text = "0.00";
            lblBudgetDO2_CP01.Text = "0.00";
            lblBudgetDO2_CP02.Text = "0.00";

            //On deselectionne la ligne active (lecture seule)
            if (dtgBudgets_DeOrd2.SelectedRows.Count > 0) dtgBudgets_DeOrd2.SelectedRows[0].Selected = false;
            // The box stays disabled here; nothing in this method enables it again.
            txtBudgetDO2_Bud.Enabled = false;
            dtgBudgets_DeOrd2.Focus();
        }

        //----------------------------------------------------------------------------
        // [ BudgetsModif_DO2_AddRow ]
        //
        // Description : Ajouter une ligne dans la liste des budgets de la section 
        // "Dépenses en Exploitation de Qualité et Force"
        //----------------------------------------------------------------------------
        public void BudgetsModif_DO2_AddRow()
        {
            // Same validation rule as DO1: a failed parse flags txtBudgetDO2_Bud and leaves the
            // grid untouched.
            double ValCtl;

            //Controle au préable standards...
            if (!double.TryParse(txtBudgetDO2_Bud.Text, out ValCtl))
            {
                errorBudgets.SetError(txtBudgetDO2_Bud, Globales.Get_Translation(RM, "msgLab025", "Le champ 'Budget' ne peut être vide !"));
            }
            //On ajoute l'enregistrement
            else if (rowloadedDO2num >= 0)
            {
                // The write-back pairs budact with the box, cptact with CP00, budm1 and cptm1 with
                // BU01 and CP01, and budm2 and cptm2 with BU02 and CP02, mirroring
                // BudgetsModif_DO2_LoadRowCells.
                dtgBudgets_DeOrd2.Rows[rowloadedDO2num].Cells["buddo2budact"].Value = txtBudgetDO2_Bud.Text;
                dtgBudgets_DeOrd2.Rows[rowloadedDO2num].Cells["buddo2cptact"].Value = lblBudgetDO2_CP00.Text;
                dtgBudgets_DeOrd2.Rows[rowloadedDO2num].Cells["buddo2budm1"].Value = lblBudgetDO2_BU01.Text;
                dtgBudgets_DeOrd2.Rows[rowloadedDO2num].Cells["buddo2cptm1"].Value = lblBudgetDO2_CP01.Text;
                dtgBudgets_DeOrd2.Rows[rowloadedDO2num].Cells["buddo2budm2"].Value = lblBudgetDO2_BU02.Text;
                dtgBudgets_DeOrd2.Rows[rowloadedDO2num].Cells["buddo2cptm2"].Value = lblBudgetDO2_CP02.Text;

                BudgetsModif_DO2_NewRow();
            }

            // Runs whichever branch was taken, so section and global totals reflect the grid after
            // any write.
            BudgetsModif_Total();
        }

        //----------------------------------------------------------------------------
        // [ BudgetsModif_DO2_LoadRowCells ]
        //
        // Description : Charger la ligne de détail dans le zone de saisie des budgets
        // pour la section "Dépenses en Exploitation de Qualité et Force"
        //----------------------------------------------------------------------------
        void BudgetsModif_DO2_LoadRowCells()
        {
            //Positionner le pointeur sur l'enregistrement courant
            rowloadedDO2num = dtgBudgets_DeOrd2.SelectedCells[0].RowIndex;

            //Verifier si on a pas cliqué sur une ligne vide
            if (dtgBudgets_DeOrd2.Rows[rowloadedDO2num].Cells["buddo2iteid"].Value != null)
            {
                //Valeurs
                lblBudgetDO2_Num.Text = dtgBudgets_DeOrd2.Rows[rowloadedDO2num].Cells["buddo2itenum"].Value.ToString();
                // As in the other sections, every cell except buddo2iteid goes through ToString
                // unchecked, and rowloadedDO2num was already set to the selected row even if that
                // row has no item id.
                lblBudgetDO2_Lib.Text = dtgBudgets_DeOrd2.Rows[rowloadedDO2num].Cells["buddo2itename"].Value.ToString();
                txtBudgetDO2_Bud.Text = dtgBudgets_DeOrd2.Rows[rowloadedDO2num].Cells["buddo2budact"].Value.ToString();
                lblBudgetDO2_BU01.Text = dtgBudgets_DeOrd2.Rows[rowloadedDO2num].Cells["buddo2budm1"].Value.ToString();
                lblBudgetDO2_BU02.Text = dtgBudgets_DeOrd2.Rows[rowloadedDO2num].Cells["buddo2budm2"].Value.ToString();
                lblBudgetDO2_CP00.Text = dtgBudgets_DeOrd2.Rows[rowloadedDO2num].Cells["buddo2cptact"].Value.ToString();
                lblBudgetDO2_CP01.Text = dtgBudgets_DeOrd2.Rows[rowloadedDO2num].Cells["buddo2cptm1"].Value.ToString();
                lblBudgetDO2_CP02.Text = dtgBudgets_DeOrd2.Rows[rowloadedDO2num].Cells["buddo2cptm2"].Value.ToString();

                //ToolTip...
                toolTip1.SetToolTip(butDO2_Help, BudgetsModif_GetInfoBulle(Convert.ToInt64(dtgBudgets_DeOrd2.Rows[rowloadedDO2num].Cells["buddo2iteid"].Value.ToString()), "cartinfobud" + Globales.CurrentLanguage));
            }
        }

        //----------------------------------------------------------------------------
        // [ BudgetsModif_DE_NewRow ]
        //
        // Description : Initialiser une nouvelle ligne pour la section 
        // "Dépenses en Exploitation"
        //----------------------------------------------------------------------------
        public void BudgetsModif_DE_NewRow()
        {
            // Clears the dtgBudgets_DeExt entry area; rowloadedDEnum = -1 disables writing in
            // BudgetsModif_DE_AddRow until a row is loaded again.
            rowloadedDEnum = -1;
            lblBudgetDE_Num.Text = "";
            txtBudgetDE_Bud.Text = "";
            lblBudgetDE_Lib.Text = "";
            lblBudgetDE_BU01.Text = "0.00";
            lblBudgetDE_BU02.Text = "0.00";
            lblBudgetDE_CP00.Text = "0.00";
            lblBudgetDE_CP01.Text = "0.00";
            lblBudgetDE_CP02.Text = "0.00";

            //On deselectionne la ligne active (lecture seule)
            if (dtgBudgets_DeExt.SelectedRows.Count > 0) dtgBudgets_DeExt.SelectedRows[0].Selected = false;
            // Only the first selected row is unselected; the box is disabled and focus goes back
            // to the grid.
            txtBudgetDE_Bud.Enabled = false;
            dtgBudgets_DeExt.Focus();
        }

        //----------------------------------------------------------------------------
        // [ BudgetsModif_DE_AddRow ]
        //
        // Description : Ajouter une ligne dans la liste des budgets de la section 
        // "Dépenses en Exploitation"
        //----------------------------------------------------------------------------
        public void BudgetsModif_DE_AddRow()
        {
            // The parse result is not used beyond the test; the grid receives the box text as
            // typed.
            double ValCtl;

            //Controle au préable standards...
            if (!double.TryParse(txtBudgetDE_Bud.Text, out ValCtl))
            {
                errorBudgets.SetError(txtBudgetDE_Bud, Globales.Get_Translation(RM, "msgLab025", "Le champ 'Budget' ne peut être vide !"));
            }
            //On ajoute l'enregistrement
            else if (rowloadedDEnum >= 0)
            {
                // Writes into whichever row rowloadedDEnum designates, using the buddebud* and
                // buddecpt* columns in the same pairing LoadRowCells reads.
                dtgBudgets_DeExt.Rows[rowloadedDEnum].Cells["buddebudact"].Value = txtBudgetDE_Bud.Text;
                dtgBudgets_DeExt.Rows[rowloadedDEnum].Cells["buddecptact"].Value = lblBudgetDE_CP00.Text;
                dtgBudgets_DeExt.Rows[rowloadedDEnum].Cells["buddebudm1"].Value = lblBudgetDE_BU01.Text;
                dtgBudgets_DeExt.Rows[rowloadedDEnum].Cells["buddecptm1"].Value = lblBudgetDE_CP01.Text;
                dtgBudgets_DeExt.Rows[rowloadedDEnum].Cells["buddebudm2"].Value = lblBudgetDE_BU02.Text;
                dtgBudgets_DeExt.Rows[rowloadedDEnum].Cells["buddecptm2"].Value = lblBudgetDE_CP02.Text;

                // Resetting the area also drops rowloadedDEnum to -1 for the next entry.
                BudgetsModif_DE_NewRow();
            }

            // Totals are refreshed even after a rejected entry.
            BudgetsModif_Total();
        }

        //----------------------------------------------------------------------------
        // [ BudgetsModif_DE_LoadRowCells ]
        //
        // Description : Charger la ligne de détail dans le zone de saisie des budgets
        // pour la section "Dépenses en Exploitation"
        //----------------------------------------------------------------------------
        void BudgetsModif_DE_LoadRowCells()
        {
            //Positionner le pointeur sur l'enregistrement courant
            rowloadedDEnum = dtgBudgets_DeExt.SelectedCells[0].RowIndex;

            //Verifier si on a pas cliqué sur une ligne vide
            if (dtgBudgets_DeExt.Rows[rowloadedDEnum].Cells["buddeiteid"].Value != null)
            {
                //Valeurs
                lblBudgetDE_Num.Text = dtgBudgets_DeExt.Rows[rowloadedDEnum].Cells["buddeitenum"].Value.ToString();
                // The id cell buddeiteid is the only null guard; the index in rowloadedDEnum is
                // taken from SelectedCells[0] before that guard.
                lblBudgetDE_Lib.Text = dtgBudgets_DeExt.Rows[rowloadedDEnum].Cells["buddeitename"].Value.ToString();
                txtBudgetDE_Bud.Text = dtgBudgets_DeExt.Rows[rowloadedDEnum].Cells["buddebudact"].Value.ToString();
                lblBudgetDE_BU01.Text = dtgBudgets_DeExt.Rows[rowloadedDEnum].Cells["buddebudm1"].Value.ToString();
                lblBudgetDE_BU02.Text = dtgBudgets_DeExt.Rows[rowloadedDEnum].Cells["buddebudm2"].Value.ToString();
                lblBudgetDE_CP00.Text = dtgBudgets_DeExt.Rows[rowloadedDEnum].Cells["buddecptact"].Value.ToString();
                lblBudgetDE_CP01.Text = dtgBudgets_DeExt.Rows[rowloadedDEnum].Cells["buddecptm1"].Value.ToString();
                lblBudgetDE_CP02.Text = dtgBudgets_DeExt.Rows[rowloadedDEnum].Cells["buddecptm2"].Value.ToString();

                //ToolTip...
                toolTip1.SetToolTip(butDE_Help, BudgetsModif_GetInfoBulle(Convert.ToInt64(dtgBudgets_DeExt.Rows[rowloadedDEnum].Cells["buddeiteid"].Value.ToString()), "cartinfobud" + Globales.CurrentLanguage));
            }
        }

        private void txtBudgetRO_Bud_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void txtBudgetRO_Bud_TextChanged(object sender, EventArgs e)
        {
        }

        private void txtBudgetRO_Bud_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void dtgBudgets_ReOrd_CellClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void txtBudgetRE_Bud_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void dtgBudgets_ReExt_CellClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void txtBudgetDO1_Bud_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void dtgBudget_DeOrd1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void txtBudgetDO2_Bud_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void dtgBudget_DeOrd2_CellClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void txtBudgetDE_Bud_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void dtgBudget_DeExt_CellClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// BudgetsModif_Init runs when the form loads, before any of the row methods can be
        /// triggered from the grids.
        /// </summary>
        private void frmBudgetsModif_Load(object sender, EventArgs e)
        {
            //Init...
            BudgetsModif_Init();
        }

        private void tsbBudgets_Save_Click(object sender, EventArgs e)
        {
            // Each save path in this file (this button, Ctrl+S and PageDown) passes the same
            // period, Globales.dbFAEG.Signaletique.SignPeriode.
            BudgetsModif_Save(Globales.dbFAEG.Signaletique.SignPeriode);
        }

        private void txtBudget_Just01_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void tabBudget_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void txtBudget_Just01_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void txtBudget_Just02_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void txtBudget_Just03_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void txtBudget_Just04_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void txtBudget_Sld01_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void txtBudget_Sld02_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void txtBudget_Sld03_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void txtBudget_Art20_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void txtBudget_Art52_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void tsbBudgets_Print_Click(object sender, EventArgs e)
        {
            // Printing requires BudModif to be false; with pending changes only the msgLab008
            // warning appears and nothing is printed.
            if (!BudModif)
            {
                if (Convert.ToDouble(lblSolde.Text) != 0)
                {
                    // Button2 (No) is the default, so pressing Enter on this warning cancels the
                    // print.
                    if (MessageBox.Show(Globales.Get_Translation(RM, "msgLab019", "Le solde du budget n'est pas égal à zéro.") + "\n" + Globales.Get_Translation(RM, "msgLab021", "Voulez-vous l'imprimer ?"), this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        //Appel form. paramètrage/impression...
                        frmEditions frm = new frmEditions("BUDGETSAISIES", 0, Globales.dbFAEG.Signaletique.SignPeriode, "", true);
                        // Shows frmEditions modally with the "BUDGETSAISIES" code and the current
                        // period; the branch without a balance warning builds the same dialog.
                        frm.ShowDialog();
                    }
                }
                else
                {
                    //Appel form. paramètrage/impression...
                    frmEditions frm = new frmEditions("BUDGETSAISIES", 0, Globales.dbFAEG.Signaletique.SignPeriode, "", true);
                    frm.ShowDialog();
                }
            }
            else
            {
                // The same msgLab008 warning is used by F9 when BudModif is set.
                MessageBox.Show(Globales.Get_Translation(RM, "msgLab008", "Vous devez d'abord enregistrer les données !"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void tsbBudgets_Initial_Click(object sender, EventArgs e)
        {
            // Passes the current period to BudgetsModif_GetPrevious, with no confirmation or
            // BudModif check in this handler.
            BudgetsModif_GetPrevious(Globales.dbFAEG.Signaletique.SignPeriode);
        }

        private void frmBudgetsModif_KeyDown(object sender, KeyEventArgs e)
        {
            // Alt+F4 is tested before the Ctrl keys and calls Close, which runs FormClosing and
            // its unsaved-changes prompt, as Escape does below.
            if (e.Alt && (e.KeyCode == Keys.F4))
            {
                Close();
            }
            else if (e.Control)
            {
                switch (e.KeyCode)
                {
                    // Ctrl+P reuses the print button handler, passing the KeyEventArgs as its
                    // EventArgs, so the same BudModif and balance checks apply.
                    case Keys.P:    //Ctrl+P
                        tsbBudgets_Print_Click(sender, e);
                        break;

                    case Keys.N:    //Ctrl+N
                        // The prompt appears only when dtgBudgets_ReOrd already has rows. Unlike
                        // tsbBudgets_New_Click, this path does not call BudgetsModif_Before, does
                        // not set ModifRaz and does not call BudgetsModif_View.
                        if (dtgBudgets_ReOrd.RowCount > 0)
                        {
                            if (MessageBox.Show(Globales.Get_Translation(RM, "msgLab005", "Vous allez créer un nouveau budget, les valeurs actuelles seront réinitialisées.") + "\n" + Globales.Get_Translation(RM, "msgLab006", "Voulez-vous continuer ?"), Globales.Get_Translation(RM, "msgLab007", "Initialisation"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                            {
                                BudgetsModif_NewCreateList(Globales.dbFAEG.Signaletique.SignPeriode);
                            }
                        }
                        else
                        {
                            BudgetsModif_NewCreateList(Globales.dbFAEG.Signaletique.SignPeriode);
                        }
                        break;

                    case Keys.S:    //Ctrl+S
                        BudgetsModif_Save(Globales.dbFAEG.Signaletique.SignPeriode);
                        break;

                    // Ctrl+O is caught with no action; other Ctrl combinations match no case and
                    // do nothing.
                    case Keys.O:    //Ctrl+O
                        break;
                }
            }
            else
            {
                switch (e.KeyCode)
                {
                    // Insert follows exactly the Ctrl+N logic, prompt included.
                    case Keys.Insert:   //Inser
                        if (dtgBudgets_ReOrd.RowCount > 0)
                        {
                            if (MessageBox.Show(Globales.Get_Translation(RM, "msgLab005", "Vous allez créer un nouveau budget, les valeurs actuelles seront réinitialisées.") + "\n" + Globales.Get_Translation(RM, "msgLab006", "Voulez-vous continuer ?"), Globales.Get_Translation(RM, "msgLab007", "Initialisation"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                            {
                                BudgetsModif_NewCreateList(Globales.dbFAEG.Signaletique.SignPeriode);
                            }
                        }
                        else
                        {
                            BudgetsModif_NewCreateList(Globales.dbFAEG.Signaletique.SignPeriode);
                        }
                        break;

                    // F9 prints with the "BUDGETS" code instead of "BUDGETSAISIES" and checks only
                    // BudModif, not the balance in lblSolde.
                    case Keys.F9:   //F9
                        if (!BudModif)
                        {
                            //Appel form. paramètrage/impression...
                            frmEditions frm = new frmEditions("BUDGETS", 0, Globales.dbFAEG.Signaletique.SignPeriode, "", true);
                            frm.ShowDialog();
                        }
                        else
                        {
                            MessageBox.Show(Globales.Get_Translation(RM, "msgLab008", "Vous devez d'abord enregistrer les données !"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        break;

                    // PageDown saves for the current period just as Ctrl+S does.
                    case Keys.PageDown:  //PgDown
                        BudgetsModif_Save(Globales.dbFAEG.Signaletique.SignPeriode);
                        break;

                    // Escape goes through Close, so FormClosing can still cancel it.
                    case Keys.Escape:
                        Close();
                        break;
                }
            }
        }


        private void frmBudgetsModif_FormClosing(object sender, FormClosingEventArgs e)
        {
            //Vérifier s'il y a eu modif si oui requerir l'utilisateur à confirmer la
            //fermeture du formu.....
            if (BudModif)
            {
                // With BudModif set, answering No (also the default button) keeps the form open;
                // Yes closes and drops the unsaved values. Without BudModif the form closes with
                // no prompt.
                if (MessageBox.Show(Globales.Get_Translation(RM, "msgLab009", "Les données actuelles n'ont pas été sauvegardées.") + "\n" + Globales.Get_Translation(RM, "msgLab010", "Voulez-vous continuer sans sauvegarder ?"), this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    e.Cancel = true;
                }
            }
        }

        private void cmbBudgets_Statut_SelectedIndexChanged(object sender, EventArgs e)
        {
            //Si on a chargé les données alors modif == true
            //sauf pour les budgets soldés.....
            if (BudInit)
            {
                // A status change counts as an edit only once BudInit is set, so changes made
                // before then are ignored, and only when Globales.Get_Exercice_Statut for the
                // period returns a value other than 99.
                if (Globales.Get_Exercice_Statut(Globales.dbFAEG.Signaletique.SignPeriode) != 99)
                {
                    // Setting BudModif blocks printing and makes closing ask for confirmation
                    // until the flag is cleared; the toolbar is refreshed through
                    // BudgetsModif_MaintToolbar(true).
                    BudModif = true;
                    BudgetsModif_MaintToolbar(true);
                }
            }
        }

        private void tsbBudgets_ModifCpt_Click(object sender, EventArgs e)
        {
        }

        private void dtgBudgets_ReOrd_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
        }

        private void dtgBudgets_ReExt_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
        }

        private void dtgBudgets_DeOrd1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
        }

        private void dtgBudgets_DeOrd2_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
        }

        private void dtgBudgets_DeExt_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
        }

        private void butRO_Help_MouseHover(object sender, EventArgs e)
        {
        }

        private void butRE_Help_MouseHover(object sender, EventArgs e)
        {
        }

        private void butDO1_Help_MouseHover(object sender, EventArgs e)
        {
        }

        private void butDO2_Help_MouseHover(object sender, EventArgs e)
        {
        }

        private void butDE_Help_MouseHover(object sender, EventArgs e)
        {
        }

        private void tsbBudgets_New_Click(object sender, EventArgs e)
        {
            //Controler si on a chargé les valeurs
            ModifRaz = false;
            // ModifRaz is cleared first and set only after a confirmed rebuild of an existing
            // list; nothing is rebuilt unless BudgetsModif_Before returns true.
            if (BudgetsModif_Before())
            {
                if (dtgBudgets_ReOrd.RowCount > 0)
                {
                    //Confirmation
                    if (MessageBox.Show(Globales.Get_Translation(RM, "msgLab005", "Vous allez créer un nouveau budget, les valeurs actuelles seront réinitialisées.") + "\n" + Globales.Get_Translation(RM, "msgLab006", "Voulez-vous continuer ?"), Globales.Get_Translation(RM, "msgLab007", "Initialisation"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                        BudgetsModif_NewCreateList(Globales.dbFAEG.Signaletique.SignPeriode);
                        // ModifRaz is true only on this path, where existing rows were replaced
                        // after the user agreed.
                        ModifRaz = true;
                    }
                }
                else
                {
                    // With an empty dtgBudgets_ReOrd the list is built without a prompt and
                    // ModifRaz stays false.
                    BudgetsModif_NewCreateList(Globales.dbFAEG.Signaletique.SignPeriode);
                }
            }
            // View 1 is shown whatever BudgetsModif_Before returned or the user answered, so the
            // view switches even when no list was built.
            BudgetsModif_View(1);
        }

        private void tstBudgets_List_Click(object sender, EventArgs e)
        {
            // Switches the form to view 2 with no check on BudModif.
            BudgetsModif_View(2);
        }
    }
}
