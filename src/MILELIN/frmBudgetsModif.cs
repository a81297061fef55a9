/*
 * Drives the budget modification form: it sets up its controls, builds five item grids for a
 * period, fills them with actual, prior-budget and prior-account amounts, and keeps dependent
 * budget periods in step. Init runs first, with the grids disabled; NewCreateList enables them and
 * fills one row per active item; GetPrevious then overwrites the current-budget column with the
 * previous period's saved amounts and totals. The Maintain methods check budgets_items flags and
 * statuses and open frmAutoBudgets modally to recompute amounts, either on the user's choice or on
 * save. All SQL is built as text, with string values passed through BudgetsModif_SqlText.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Resources;

using VariablesGlobales;

namespace MILELIN
{
    public partial class frmBudgetsModif : Form
    {

        /// <summary>
        /// Looks up translated labels under the "MILELIN.frmBudgetsModif" resources of this
        /// assembly; each Get_Translation call also passes a French fallback text.
        /// </summary>
        ResourceManager RM = new ResourceManager("MILELIN.frmBudgetsModif", typeof(frmBudgetsModif).Assembly);


        private bool CellModif = false;
        /// <summary>
        /// Cleared by every loader before it fills the grids.
        /// </summary>
        private bool BudModif = false;
        private bool BudInit = false;
        /// <summary>
        /// Set back to false at the end of BudgetsModif_Init.
        /// </summary>
        private bool ModifRaz = false;
        /// <summary>
        /// The five row markers start at -1, outside the valid row index range of 0 and up.
        /// </summary>
        private int rowloadedROnum = -1;
        private int rowloadedREnum = -1;
        private int rowloadedDO1num = -1;
        private int rowloadedDO2num = -1;
        private int rowloadedDEnum = -1;
        private int OldIndex = 0;

        //
        // Create and load the active form
        public frmBudgetsModif()
        {
            // Controls exist only after InitializeComponent, so none of the setup methods below
            // may run before the constructor finishes.
            InitializeComponent();
        }

        // valeur texte pour une requête
        private static string BudgetsModif_SqlText(string pValue)
        {
            // Doubles each single quote so the value can sit inside a quoted SQL literal, and
            // turns null into an empty string. Example: "l'an" becomes "l''an".
            return (pValue ?? "").Replace("'", "''");
        }

        //
        private void BudgetsModif_View(int pViewNum)
        {
            // Only 1 and 2 are handled; any other number leaves both panels' visibility as it was.
            switch (pViewNum)
            {
                case 1:
                    pnlBudModif_View01.Visible = true;
                    pnlBudModif_View02.Visible = false;
                    break;
                case 2:
                    pnlBudModif_View01.Visible = false;
                    pnlBudModif_View02.Visible = true;
                    break;
            }
        }

        //
        private void BudgetsModif_Init()
        {
            // The title combines two translated labels with the current SignPeriode, so it
            // reflects the period loaded at init time.
            this.Text = Globales.Get_Translation(RM, "msgLab001", "Modifications budgétaires") + " - " + Globales.Get_Translation(RM, "msgLab043", "Exercice en cours") + " : " + Globales.dbFAEG.Signaletique.SignPeriode;

            // toolTip
            toolTip1.AutoPopDelay = 25000;
            // Delays are in milliseconds: a half-second wait before showing, and tips stay up for
            // up to 25 seconds.
            toolTip1.InitialDelay = 500;
            toolTip1.ReshowDelay = 500;
            toolTip1.ShowAlways = true;

            // The help tip text is set to an empty string here and again by
            // BudgetsModif_NewCreateList.
            toolTip1.SetToolTip(this.butRO_Help, "");

            // budget
            tabBudget.Enabled = false;
            // Budget inputs stay disabled until BudgetsModif_NewCreateList enables them for a
            // chosen period.
            txtBudgetRO_Bud.Enabled = false;
            txtBudgetRE_Bud.Enabled = false;
            txtBudgetDO1_Bud.Enabled = false;
            txtBudgetDO2_Bud.Enabled = false;
            txtBudgetDE_Bud.Enabled = false;

            // position des panels
            pnlBudModif_View01.Dock = DockStyle.Fill;
            // Both panels fill the same area, so only their Visible flags, set by
            // BudgetsModif_View, decide which one shows.
            pnlBudModif_View02.Dock = DockStyle.Fill;

            // raz des vues en mode début
            BudgetsModif_View(2);
            // The form starts on view 2 with the toolbar in its false state.
            BudgetsModif_MaintToolbar(false);
            ModifRaz = false;
        }

        // maintenance budget
        private void BudgetsModif_Maintain(string paramExercice)
        {
            // Looks for budgets of the given period whose budgstatutdef is false and whose status
            // is below 3; only those rows lead to a prompt.
            DataSet tmpData = null;

            // maintain budget - update statut as it was as créé or modifié or validé
            tmpData = Globales.dbFAEG.Get_Dataset("select budgperiode from budgets_items where budgperiode = '" + BudgetsModif_SqlText(paramExercice) + "' and budgstatutdef = false and budgstatut < 3 order by budgperiode");
            // Both the Tables and the Rows count are checked before indexing, so an empty result
            // skips the whole prompt.
            if (tmpData.Tables.Count > 0)
            {
                if (tmpData.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow tmpRow01 in tmpData.Tables[0].Rows)
                    {
                        // The prompt defaults to No (Button2), so pressing Enter does not start a
                        // recalculation.
                        if (MessageBox.Show(Globales.Get_Translation(RM, "msgLab027", "Les montants réalisés renseignés dans le budget doivent être mis à jour :") + "\n" + Globales.Get_Translation(RM, "msgLab026", "Voulez-vous mettre ces montants à jour ?"), this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                        {
                            // Refresh repaints the form so it is drawn cleanly behind the modal
                            // dialog.
                            this.Refresh();
                            // "CPT" mode works on the period read from the matching row;
                            // ShowDialog blocks until that form closes.
                            frmAutoBudgets tmpAutoBud = new frmAutoBudgets("CPT", tmpRow01["budgperiode"].ToString());
                            tmpAutoBud.ShowDialog();
                            tmpAutoBud.Close();
                        }
                        else
                        {
                            // On No, budgstatutdef is written as false for that period and no
                            // amounts are recomputed.
                            Globales.dbFAEG.Save_DataSet("update budgets_items set budgstatutdef = false where budgperiode = '" + BudgetsModif_SqlText(tmpRow01["budgperiode"].ToString()) + "'");
                        }
                    }
                }
            }
        }

        // maintenance budget
        private void BudgetsModif_MaintainBudM1OnLoad(string periode)
        {
            // Runs when a budget is loaded: it only acts when the period's budgstatutmod is false
            // and its status is below 3.
            DataSet tmpData = null;
            frmAutoBudgets tmpnewfrm = null;

            // The period value is escaped here, but the next-period query below uses a number
            // computed with Convert.ToInt32, which throws on non-numeric text.
            tmpData = Globales.dbFAEG.Get_Dataset("select budgperiode from budgets_items where budgperiode = '" + BudgetsModif_SqlText(periode) + "' and budgstatutmod = false and budgstatut < 3 order by budgperiode");
            if (tmpData.Tables.Count > 0)
            {
                // Only when such a row exists is the following period checked.
                if (tmpData.Tables[0].Rows.Count > 0)
                {
                    // il exciste le budget suivant ???
                    tmpData = Globales.dbFAEG.Get_Dataset("select budgperiode from budgets_items where budgperiode = '" + (Convert.ToInt32(periode) + 1).ToString() + "' and budgstatut < 3 order by budgperiode");
                    // Example: periode "7" checks whether period '8' exists with a status below 3.
                    if (tmpData.Tables.Count > 0)
                    {
                        if (tmpData.Tables[0].Rows.Count > 0)
                        {
                            // When the following period exists, the prompt covers both
                            // prior-budget columns and uses BUDMODM2 mode; both prompts default to
                            // No.
                            if (MessageBox.Show(Globales.Get_Translation(RM, "msgLab038", "Les montants repris dans les colonnes 'Budget - 1' et 'Budget - 2' des budgets doivent être mis à jour.") + "\n" + Globales.Get_Translation(RM, "msgLab034", "Voulez-vous mettre ces montants à jour ?"), this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                            {
                                this.Refresh();
                                // BUDMODM2 mode runs on the loaded period itself, not on the
                                // following one.
                                tmpnewfrm = new frmAutoBudgets("BUDMODM2", periode);
                                tmpnewfrm.ShowDialog();
                                tmpnewfrm.Close();
                            }
                            else
                            {
                                // Declining writes budgstatutmod false for the loaded period
                                // without recomputing.
                                Globales.dbFAEG.Save_DataSet("update budgets_items set budgstatutmod = false where budgperiode = '" + BudgetsModif_SqlText(periode) + "'");
                            }
                        }
                        else
                        {
                            // Without a following period, only the first prior-budget column is
                            // offered, in BUDMODM1 mode.
                            if (MessageBox.Show(Globales.Get_Translation(RM, "msgLab037", "Les montants repris dans la colonne 'Budget - 1'  du budget doivent être mis à jour.") + "\n" + Globales.Get_Translation(RM, "msgLab034", "Voulez-vous mettre ces montants à jour ?"), this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                            {
                                this.Refresh();
                                // BUDMODM1 mode also runs on the loaded period itself.
                                tmpnewfrm = new frmAutoBudgets("BUDMODM1", periode);
                                tmpnewfrm.ShowDialog();
                                tmpnewfrm.Close();
                            }
                            else
                            {
                                // Same update as in the two-period case when the user declines.
                                Globales.dbFAEG.Save_DataSet("update budgets_items set budgstatutmod = false where budgperiode = '" + BudgetsModif_SqlText(periode) + "'");
                            }
                        }
                    }
                }
            }
        }

        // maintenance budget
        private void BudgetsModif_MaintainBudM1OnSave(string periode)
        {
            // Runs on save and, unlike the OnLoad version, does not ask: it informs the user and
            // then recomputes later periods.
            DataSet tmpData = null;
            frmAutoBudgets tmpnewfrm = null;

            // il exciste le budget suivant ???
            tmpData = Globales.dbFAEG.Get_Dataset("select budgperiode from budgets_items where budgperiode = '" + (Convert.ToInt32(periode) + 1).ToString() + "' and budgstatut < 3 order by budgperiode");
            if (tmpData.Tables.Count > 0)
            {
                // Only when the next period exists is the one after it checked.
                if (tmpData.Tables[0].Rows.Count > 0)
                {
                    // il existe aussi le budget suivant
                    tmpData = Globales.dbFAEG.Get_Dataset("select budgperiode from budgets_items where budgperiode = '" + (Convert.ToInt32(periode) + 2).ToString() + "' and budgstatut < 3 order by budgperiode");
                    if (tmpData.Tables.Count > 0)
                    {
                        // Both later periods exist: BUDMODM2 runs on periode + 1, so "7"
                        // recomputes from '8'.
                        if (tmpData.Tables[0].Rows.Count > 0)
                        {
                            // The message lists both affected periods, for example "8 - 9", and
                            // offers only OK.
                            MessageBox.Show(Globales.Get_Translation(RM, "msgLab040", "Les montants repris dans les colonnes 'Budget - 1' et 'Budget - 2' vont être mis à jour.") + " " + (Convert.ToInt32(periode) + 1).ToString() + " - " + (Convert.ToInt32(periode) + 2).ToString(), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            this.Refresh();
                            tmpnewfrm = new frmAutoBudgets("BUDMODM2", (Convert.ToInt32(periode) + 1).ToString());
                            tmpnewfrm.ShowDialog();
                            tmpnewfrm.Close();
                        }
                        else
                        {
                            // Only the next period exists: BUDMODM1 runs on periode + 1 after an
                            // OK-only notice naming it.
                            MessageBox.Show(Globales.Get_Translation(RM, "msgLab039", "Les montants repris dans la colonne 'Budget - 1'  vont être mis à jour.") + " " + (Convert.ToInt32(periode) + 1).ToString(), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            this.Refresh();
                            tmpnewfrm = new frmAutoBudgets("BUDMODM1", (Convert.ToInt32(periode) + 1).ToString());
                            tmpnewfrm.ShowDialog();
                            tmpnewfrm.Close();
                        }
                    }
                }
            }
        }

        //
        public bool BudgetsModif_Before()
        {
            // Defaults to true, so only the check below can refuse.
            bool tmpRefour = true;

            // Reads exeropenedbud for the exercise whose exerstart year equals SignPeriode - 1; a
            // value of 0 or less makes the method return false. Example: SignPeriode "10" looks up
            // year '9'. A non-numeric SignPeriode throws FormatException.
            if (Globales.dbFAEG.Get_DatasetScalarToInt("select exeropenedbud from exercices where format(exerstart,'yyyy') = '" + (Convert.ToInt32(Globales.dbFAEG.Signaletique.SignPeriode) - 1).ToString() + "'") <= 0) tmpRefour = false;

            return tmpRefour;
        }

        //
        public void BudgetsModif_NewCreateList(string paramExercice)
        {
            // The help tip is cleared again each time a new list is built.
            toolTip1.SetToolTip(this.butRO_Help, "");

            // budget
            tabBudget.Enabled = true;
            // Enables the budget inputs that BudgetsModif_Init disabled, so editing is possible
            // only after a list has been built.
            txtBudgetRO_Bud.Enabled = true;
            txtBudgetRE_Bud.Enabled = true;
            txtBudgetDO1_Bud.Enabled = true;
            txtBudgetDO2_Bud.Enabled = true;
            txtBudgetDE_Bud.Enabled = true;

            // Clears BudModif before filling, so the new list starts as unmodified.
            BudModif = false;
            DataSet tmpData01 = null;
            int tmpIndex = 0;
            // Example: paramExercice "12" reads account amounts for 12, 11 and 10 and budget
            // amounts for 11 and 10; a non-numeric value throws here before any grid is filled.
            int tmpNum = Convert.ToInt32(paramExercice);

            // titles des recettes ordinaires
            lblBudgetRO_BU01.Text = "0.00";
            lblBudgetRO_BU02.Text = "0.00";
            lblBudgetRO_CP00.Text = "0.00";
            lblBudgetRO_CP01.Text = "0.00";
            lblBudgetRO_CP02.Text = "0.00";
            dtgBudgets_ReOrd.Rows.Clear();
            // Lists every item with cartcha = 1 that is not deleted and has cartdiavis true,
            // ordered by cartnum, whether or not it has budget details yet.
            tmpData01 = Globales.dbFAEG.Get_Dataset("select * from items where cartcha = 1 and cartdeleted = false and cartdiavis = true order by cartnum");
            foreach (DataRow tmpRow01 in tmpData01.Tables[0].Rows)
            {
                // Rows.Add returns the new row's index, which the following cell writes use.
                tmpIndex = dtgBudgets_ReOrd.Rows.Add();
                dtgBudgets_ReOrd.Rows[tmpIndex].Cells["budroiteid"].Value = tmpRow01["cartid"].ToString();
                dtgBudgets_ReOrd.Rows[tmpIndex].Cells["budroitenum"].Value = tmpRow01["cartnum"].ToString();
                // The Dutch name is used when the upper-cased language is "NL"; otherwise the
                // French name is used.
                if (Globales.CurrentLanguage.ToUpper().CompareTo("NL") == 0) dtgBudgets_ReOrd.Rows[tmpIndex].Cells["budroitename"].Value = tmpRow01["cartnamebudnl"].ToString();
                else dtgBudgets_ReOrd.Rows[tmpIndex].Cells["budroitename"].Value = tmpRow01["cartnamebudfr"].ToString();

                // The current budget column starts at the literal "0.00", not formatted by
                // AmountFormat; BudgetsModif_GetPrevious may overwrite it later.
                dtgBudgets_ReOrd.Rows[tmpIndex].Cells["budrobudact"].Value = "0.00";
                // Account amount for the same period; the id is parsed again from text for every
                // helper call.
                dtgBudgets_ReOrd.Rows[tmpIndex].Cells["budrocptact"].Value = BudgetsModif_GetCompte(Convert.ToInt32(tmpRow01["cartid"].ToString()), tmpNum).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                // Budget and account columns for one and two periods back come from
                // BudgetsModif_GetBudget and BudgetsModif_GetCompte with tmpNum - 1 and tmpNum -
                // 2.
                dtgBudgets_ReOrd.Rows[tmpIndex].Cells["budrobudm1"].Value = BudgetsModif_GetBudget(Convert.ToInt32(tmpRow01["cartid"].ToString()), tmpNum - 1).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                dtgBudgets_ReOrd.Rows[tmpIndex].Cells["budrocptm1"].Value = BudgetsModif_GetCompte(Convert.ToInt32(tmpRow01["cartid"].ToString()), tmpNum - 1).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                dtgBudgets_ReOrd.Rows[tmpIndex].Cells["budrobudm2"].Value = BudgetsModif_GetBudget(Convert.ToInt32(tmpRow01["cartid"].ToString()), tmpNum - 2).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                dtgBudgets_ReOrd.Rows[tmpIndex].Cells["budrocptm2"].Value = BudgetsModif_GetCompte(Convert.ToInt32(tmpRow01["cartid"].ToString()), tmpNum - 2).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
            }

            // titles des recettes extraordinaires
            lblBudgetRE_BU01.Text = "0.00";
            lblBudgetRE_BU02.Text = "0.00";
            lblBudgetRE_CP00.Text = "0.00";
            lblBudgetRE_CP01.Text = "0.00";
            lblBudgetRE_CP02.Text = "0.00";
            dtgBudgets_ReExt.Rows.Clear();
            // The item filter is the same as above except for cartcha = 2.
            tmpData01 = Globales.dbFAEG.Get_Dataset("select * from items where cartcha = 2 and cartdeleted = false and cartdiavis = true order by cartnum");
            foreach (DataRow tmpRow01 in tmpData01.Tables[0].Rows)
            {
                tmpIndex = dtgBudgets_ReExt.Rows.Add();
                dtgBudgets_ReExt.Rows[tmpIndex].Cells["budreiteid"].Value = tmpRow01["cartid"].ToString();
                dtgBudgets_ReExt.Rows[tmpIndex].Cells["budreitenum"].Value = tmpRow01["cartnum"].ToString();
                if (Globales.CurrentLanguage.ToUpper().CompareTo("NL") == 0) dtgBudgets_ReExt.Rows[tmpIndex].Cells["budreitename"].Value = tmpRow01["cartnamebudnl"].ToString();
                else dtgBudgets_ReExt.Rows[tmpIndex].Cells["budreitename"].Value = tmpRow01["cartnamebudfr"].ToString();

                dtgBudgets_ReExt.Rows[tmpIndex].Cells["budrebudact"].Value = "0.00";
                dtgBudgets_ReExt.Rows[tmpIndex].Cells["budrecptact"].Value = BudgetsModif_GetCompte(Convert.ToInt32(tmpRow01["cartid"].ToString()), tmpNum).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                dtgBudgets_ReExt.Rows[tmpIndex].Cells["budrebudm1"].Value = BudgetsModif_GetBudget(Convert.ToInt32(tmpRow01["cartid"].ToString()), tmpNum - 1).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                dtgBudgets_ReExt.Rows[tmpIndex].Cells["budrecptm1"].Value = BudgetsModif_GetCompte(Convert.ToInt32(tmpRow01["cartid"].ToString()), tmpNum - 1).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                dtgBudgets_ReExt.Rows[tmpIndex].Cells["budrebudm2"].Value = BudgetsModif_GetBudget(Convert.ToInt32(tmpRow01["cartid"].ToString()), tmpNum - 2).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                dtgBudgets_ReExt.Rows[tmpIndex].Cells["budrecptm2"].Value = BudgetsModif_GetCompte(Convert.ToInt32(tmpRow01["cartid"].ToString()), tmpNum - 2).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
            }

            // titles des dépenses ordinaires
            lblBudgetDO1_BU01.Text = "0.00";
            lblBudgetDO1_BU02.Text = "0.00";
            lblBudgetDO1_CP00.Text = "0.00";
            lblBudgetDO1_CP01.Text = "0.00";
            lblBudgetDO1_CP02.Text = "0.00";
            dtgBudgets_DeOrd1.Rows.Clear();
            // Items with cartcha = 3 go to dtgBudgets_DeOrd1.
            tmpData01 = Globales.dbFAEG.Get_Dataset("select * from items where cartcha = 3 and cartdeleted = false and cartdiavis = true order by cartnum");
            foreach (DataRow tmpRow01 in tmpData01.Tables[0].Rows)
            {
                tmpIndex = dtgBudgets_DeOrd1.Rows.Add();
                dtgBudgets_DeOrd1.Rows[tmpIndex].Cells["buddo1iteid"].Value = tmpRow01["cartid"].ToString();
                dtgBudgets_DeOrd1.Rows[tmpIndex].Cells["buddo1itenum"].Value = tmpRow01["cartnum"].ToString();
                if (Globales.CurrentLanguage.ToUpper().CompareTo("NL") == 0) dtgBudgets_DeOrd1.Rows[tmpIndex].Cells["buddo1itename"].Value = tmpRow01["cartnamebudnl"].ToString();
                else dtgBudgets_DeOrd1.Rows[tmpIndex].Cells["buddo1itename"].Value = tmpRow01["cartnamebudfr"].ToString();

                dtgBudgets_DeOrd1.Rows[tmpIndex].Cells["buddo1budact"].Value = "0.00";
                dtgBudgets_DeOrd1.Rows[tmpIndex].Cells["buddo1cptact"].Value = BudgetsModif_GetCompte(Convert.ToInt32(tmpRow01["cartid"].ToString()), tmpNum).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                dtgBudgets_DeOrd1.Rows[tmpIndex].Cells["buddo1budm1"].Value = BudgetsModif_GetBudget(Convert.ToInt32(tmpRow01["cartid"].ToString()), tmpNum - 1).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                dtgBudgets_DeOrd1.Rows[tmpIndex].Cells["buddo1cptm1"].Value = BudgetsModif_GetCompte(Convert.ToInt32(tmpRow01["cartid"].ToString()), tmpNum - 1).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                dtgBudgets_DeOrd1.Rows[tmpIndex].Cells["buddo1budm2"].Value = BudgetsModif_GetBudget(Convert.ToInt32(tmpRow01["cartid"].ToString()), tmpNum - 2).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                dtgBudgets_DeOrd1.Rows[tmpIndex].Cells["buddo1cptm2"].Value = BudgetsModif_GetCompte(Convert.ToInt32(tmpRow01["cartid"].ToString()), tmpNum - 2).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
            }

            // titles des dépenses ordinaires (2)
            lblBudgetDO2_BU01.Text = "0.00";
            lblBudgetDO2_BU02.Text = "0.00";
            lblBudgetDO2_CP00.Text = "0.00";
            lblBudgetDO2_CP01.Text = "0.00";
            lblBudgetDO2_CP02.Text = "0.00";
            dtgBudgets_DeOrd2.Rows.Clear();
            // Items with cartcha = 4 go to dtgBudgets_DeOrd2.
            tmpData01 = Globales.dbFAEG.Get_Dataset("select * from items where cartcha = 4 and cartdeleted = false and cartdiavis = true order by cartnum");
            foreach (DataRow tmpRow01 in tmpData01.Tables[0].Rows)
            {
                tmpIndex = dtgBudgets_DeOrd2.Rows.Add();
                dtgBudgets_DeOrd2.Rows[tmpIndex].Cells["buddo2iteid"].Value = tmpRow01["cartid"].ToString();
                dtgBudgets_DeOrd2.Rows[tmpIndex].Cells["buddo2itenum"].Value = tmpRow01["cartnum"].ToString();
                if (Globales.CurrentLanguage.ToUpper().CompareTo("NL") == 0) dtgBudgets_DeOrd2.Rows[tmpIndex].Cells["buddo2itename"].Value = tmpRow01["cartnamebudnl"].ToString();
                else dtgBudgets_DeOrd2.Rows[tmpIndex].Cells["buddo2itename"].Value = tmpRow01["cartnamebudfr"].ToString();

                dtgBudgets_DeOrd2.Rows[tmpIndex].Cells["buddo2budact"].Value = "0.00";
                dtgBudgets_DeOrd2.Rows[tmpIndex].Cells["buddo2cptact"].Value = BudgetsModif_GetCompte(Convert.ToInt32(tmpRow01["cartid"].ToString()), tmpNum).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                dtgBudgets_DeOrd2.Rows[tmpIndex].Cells["buddo2budm1"].Value = BudgetsModif_GetBudget(Convert.ToInt32(tmpRow01["cartid"].ToString()), tmpNum - 1).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                dtgBudgets_DeOrd2.Rows[tmpIndex].Cells["buddo2cptm1"].Value = BudgetsModif_GetCompte(Convert.ToInt32(tmpRow01["cartid"].ToString()), tmpNum - 1).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                dtgBudgets_DeOrd2.Rows[tmpIndex].Cells["buddo2budm2"].Value = BudgetsModif_GetBudget(Convert.ToInt32(tmpRow01["cartid"].ToString()), tmpNum - 2).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                dtgBudgets_DeOrd2.Rows[tmpIndex].Cells["buddo2cptm2"].Value = BudgetsModif_GetCompte(Convert.ToInt32(tmpRow01["cartid"].ToString()), tmpNum - 2).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
            }

            // titles des dépenses extraordinaires
            lblBudgetDE_BU01.Text = "0.00";
            lblBudgetDE_BU02.Text = "0.00";
            lblBudgetDE_CP00.Text = "0.00";
            lblBudgetDE_CP01.Text = "0.00";
            lblBudgetDE_CP02.Text = "0.00";
            dtgBudgets_DeExt.Rows.Clear();
            // Items with cartcha = 5 go to dtgBudgets_DeExt.
            tmpData01 = Globales.dbFAEG.Get_Dataset("select * from items where cartcha = 5 and cartdeleted = false and cartdiavis = true order by cartnum");
            foreach (DataRow tmpRow01 in tmpData01.Tables[0].Rows)
            {
                tmpIndex = dtgBudgets_DeExt.Rows.Add();
                dtgBudgets_DeExt.Rows[tmpIndex].Cells["buddeiteid"].Value = tmpRow01["cartid"].ToString();
                dtgBudgets_DeExt.Rows[tmpIndex].Cells["buddeitenum"].Value = tmpRow01["cartnum"].ToString();
                if (Globales.CurrentLanguage.ToUpper().CompareTo("NL") == 0) dtgBudgets_DeExt.Rows[tmpIndex].Cells["buddeitename"].Value = tmpRow01["cartnamebudnl"].ToString();
                else dtgBudgets_DeExt.Rows[tmpIndex].Cells["buddeitename"].Value = tmpRow01["cartnamebudfr"].ToString();

                dtgBudgets_DeExt.Rows[tmpIndex].Cells["buddebudact"].Value = "0.00";
                dtgBudgets_DeExt.Rows[tmpIndex].Cells["buddecptact"].Value = BudgetsModif_GetCompte(Convert.ToInt32(tmpRow01["cartid"].ToString()), tmpNum).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                dtgBudgets_DeExt.Rows[tmpIndex].Cells["buddebudm1"].Value = BudgetsModif_GetBudget(Convert.ToInt32(tmpRow01["cartid"].ToString()), tmpNum - 1).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                dtgBudgets_DeExt.Rows[tmpIndex].Cells["buddecptm1"].Value = BudgetsModif_GetCompte(Convert.ToInt32(tmpRow01["cartid"].ToString()), tmpNum - 1).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                dtgBudgets_DeExt.Rows[tmpIndex].Cells["buddebudm2"].Value = BudgetsModif_GetBudget(Convert.ToInt32(tmpRow01["cartid"].ToString()), tmpNum - 2).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                dtgBudgets_DeExt.Rows[tmpIndex].Cells["buddecptm2"].Value = BudgetsModif_GetCompte(Convert.ToInt32(tmpRow01["cartid"].ToString()), tmpNum - 2).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
            }

            // calcul total montants repris dans les tableaux
            BudgetsModif_Total();

            // maintenance.toolbar
            BudgetsModif_MaintToolbar(false);

            // Hypo (tabPage selection & toolbar <- budget
            tabBudget.SelectedIndex = 0;
        }

        //
        public void BudgetsModif_GetPrevious(string paramExercice)
        {
            // Reads the item ids from the grids, so BudgetsModif_NewCreateList must have filled
            // them first; on empty grids only the overall totals below change.
            BudModif = false;
            int tmpNum = Convert.ToInt32(paramExercice);
            double tmpMontant = 0;
            DataSet tmpData01 = null;

            // items - récup dans buddet des articles déjà existants ...
            for (int i = 0; i < dtgBudgets_ReOrd.Rows.Count; i++)
            {
                // One query per grid row, for that item's budgdetbudact in period tmpNum - 1.
                // Example: paramExercice "12" reads period '11'.
                tmpData01 = Globales.dbFAEG.Get_Dataset("select budgdetbudact from budgets_items_details where budgdetiteid = " + dtgBudgets_ReOrd.Rows[i].Cells["budroiteid"].Value.ToString() + " and budgdetperiode = '" + (tmpNum - 1).ToString() + "'");
                // Rows with no saved detail keep their current value (the "0.00" set by
                // NewCreateList) and add nothing to the total.
                if (tmpData01.Tables[0].Rows.Count > 0)
                {
                    // Only the first detail row is used; a DBNull amount throws FormatException
                    // here.
                    dtgBudgets_ReOrd.Rows[i].Cells["budrobudact"].Value = Convert.ToDouble(tmpData01.Tables[0].Rows[0]["budgdetbudact"].ToString()).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                    // Running sum of the amounts found; it feeds the grid's _BuAc label once the
                    // loop ends.
                    tmpMontant = tmpMontant + Convert.ToDouble(tmpData01.Tables[0].Rows[0]["budgdetbudact"].ToString());
                }
            }
            // Example: amounts 100 and 250 found for two rows, with a third row missing, give 350.
            lblBudgets_ReOrd_BuAc.Text = tmpMontant.ToString(Globales.dbFAEG.Signaletique.AmountFormat);

            // The sum is reset before each grid so totals do not carry over.
            tmpMontant = 0;
            for (int i = 0; i < dtgBudgets_ReExt.Rows.Count; i++)
            {
                tmpData01 = Globales.dbFAEG.Get_Dataset("select budgdetbudact from budgets_items_details where budgdetiteid = " + dtgBudgets_ReExt.Rows[i].Cells["budreiteid"].Value.ToString() + " and budgdetperiode = '" + (tmpNum - 1).ToString() + "'");
                if (tmpData01.Tables[0].Rows.Count > 0)
                {
                    dtgBudgets_ReExt.Rows[i].Cells["budrebudact"].Value = Convert.ToDouble(tmpData01.Tables[0].Rows[0]["budgdetbudact"].ToString()).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                    tmpMontant = tmpMontant + Convert.ToDouble(tmpData01.Tables[0].Rows[0]["budgdetbudact"].ToString());
                }
            }
            // Total of the second grid's previous-period amounts.
            lblBudgets_ReExt_BuAc.Text = tmpMontant.ToString(Globales.dbFAEG.Signaletique.AmountFormat);

            tmpMontant = 0;
            for (int i = 0; i < dtgBudgets_DeOrd1.Rows.Count; i++)
            {
                tmpData01 = Globales.dbFAEG.Get_Dataset("select budgdetbudact from budgets_items_details where budgdetiteid = " + dtgBudgets_DeOrd1.Rows[i].Cells["buddo1iteid"].Value.ToString() + " and budgdetperiode = '" + (tmpNum - 1).ToString() + "'");
                if (tmpData01.Tables[0].Rows.Count > 0)
                {
                    dtgBudgets_DeOrd1.Rows[i].Cells["buddo1budact"].Value = Convert.ToDouble(tmpData01.Tables[0].Rows[0]["budgdetbudact"].ToString()).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                    tmpMontant = tmpMontant + Convert.ToDouble(tmpData01.Tables[0].Rows[0]["budgdetbudact"].ToString());
                }
            }
            // Total of the third grid.
            lblBudgets_DeOrd1_BuAc.Text = tmpMontant.ToString(Globales.dbFAEG.Signaletique.AmountFormat);

            tmpMontant = 0;
            for (int i = 0; i < dtgBudgets_DeOrd2.Rows.Count; i++)
            {
                tmpData01 = Globales.dbFAEG.Get_Dataset("select budgdetbudact from budgets_items_details where budgdetiteid = " + dtgBudgets_DeOrd2.Rows[i].Cells["buddo2iteid"].Value.ToString() + " and budgdetperiode = '" + (tmpNum - 1).ToString() + "'");
                if (tmpData01.Tables[0].Rows.Count > 0)
                {
                    dtgBudgets_DeOrd2.Rows[i].Cells["buddo2budact"].Value = Convert.ToDouble(tmpData01.Tables[0].Rows[0]["budgdetbudact"].ToString()).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                    tmpMontant = tmpMontant + Convert.ToDouble(tmpData01.Tables[0].Rows[0]["budgdetbudact"].ToString());
                }
            }
            // Total of the fourth grid.
            lblBudgets_DeOrd2_BuAc.Text = tmpMontant.ToString(Globales.dbFAEG.Signaletique.AmountFormat);

            tmpMontant = 0;
            for (int i = 0; i < dtgBudgets_DeExt.Rows.Count; i++)
            {
                tmpData01 = Globales.dbFAEG.Get_Dataset("select budgdetbudact from budgets_items_details where budgdetiteid = " + dtgBudgets_DeExt.Rows[i].Cells["buddeiteid"].Value.ToString() + " and budgdetperiode = '" + (tmpNum - 1).ToString() + "'");
                if (tmpData01.Tables[0].Rows.Count > 0)
                {
                    dtgBudgets_DeExt.Rows[i].Cells["buddebudact"].Value = Convert.ToDouble(tmpData01.Tables[0].Rows[0]["budgdetbudact"].ToString()).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                    tmpMontant = tmpMontant + Convert.ToDouble(tmpData01.Tables[0].Rows[0]["budgdetbudact"].ToString());
                }
            }
            // Total of the fifth grid.
            lblBudgets_DeExt_BuAc.Text = tmpMontant.ToString(Globales.dbFAEG.Signaletique.AmountFormat);

            // items - récup des totaux dan budgets_items
            tmpData01 = Globales.dbFAEG.Get_Dataset("select * from budgets_items where budgperiode = '" + (tmpNum - 1).ToString() + "'");
            // Without a budgets_items row for the previous period, the three overall labels keep
            // their current text.
            if (tmpData01.Tables[0].Rows.Count > 0)
            {
                lblTotRecettes.Text = Convert.ToDouble(tmpData01.Tables[0].Rows[0]["budgtotrec"].ToString()).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                lblTotDepenses.Text = Convert.ToDouble(tmpData01.Tables[0].Rows[0]["budgtotdep"].ToString()).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                // The balance is recomputed as receipts minus expenses, not read from the table.
                // Example: 1000 minus 800 shows 200 in AmountFormat.
                lblSolde.Text = (Convert.ToDouble(tmpData01.Tables[0].Rows[0]["budgtotrec"].ToString()) - Convert.ToDouble(tmpData01.Tables[0].Rows[0]["budgtotdep"].ToString())).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
            }

            // maintenance.toolbar
            BudgetsModif_MaintToolbar(false);
        }


    }
}
