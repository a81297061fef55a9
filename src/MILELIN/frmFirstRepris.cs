/*
 * Manages the opening carry-over figures entered per budget item in five grids: ordinary receipts
 * (RO), extraordinary receipts (RE), two ordinary expense grids (DO1, DO2) and extraordinary
 * expenses (DE). Each grid row holds an item id, number and name, plus two account-year values
 * (CptM1, CptM2) and two budget-year values (BudM1, BudM2). On construction, the form reads
 * tempo_reprises. If that table is empty, FirstRepris_Create builds every grid from the items
 * table with zero amounts; otherwise FirstRepris_Load fills them. FirstRepris_Save replaces the
 * whole content of tempo_reprises with one row per grid row, then clears the selection and editing
 * state of all five grids.
 */
using System;
using System.Data;
using System.Resources;
using System.Windows.Forms;
using VariablesGlobales;


namespace MILELIN
{
    public partial class frmFirstRepris : Form
    {
        /// <summary>
        /// Set in the constructor before any translation runs. Each Globales.Get_Translation call
        /// passes it with a message key and a French default text.
        /// </summary>
        ResourceManager RM = null;
        /// <summary>
        /// Only reset here, to false after a successful save; nothing in this file sets it to true.
        /// </summary>
        private bool CellModif = false;
        /// <summary>
        /// Cleared at the start of FirstRepris_Create and again after a successful save.
        /// </summary>
        private bool BudModif = false;
        /// <summary>
        /// Stays false while the constructor fills the grids, and becomes true only after
        /// FirstRepris_Init has finished either the create or the load path.
        /// </summary>
        private bool BudInit = false;
        /// <summary>
        /// Set to true only at the end of a save the user did not cancel.
        /// </summary>
        private bool BudSaved = false;
        /// <summary>
        /// Row marker for the RO grid, where -1 means no row. Save puts it back to -1 together with
        /// clearing lblRO_Num/lblRO_Lib and disabling the four RO text boxes.
        /// </summary>
        private int rowloadedROnum = -1;
        /// <summary>
        /// Same -1 convention for the RE grid, reset by Save alongside the RE labels and text
        /// boxes.
        /// </summary>
        private int rowloadedREnum = -1;
        /// <summary>
        /// Same -1 convention for the DO1 grid.
        /// </summary>
        private int rowloadedDO1num = -1;
        /// <summary>
        /// Same -1 convention for the DO2 grid.
        /// </summary>
        private int rowloadedDO2num = -1;
        /// <summary>
        /// Same -1 convention for the DE grid.
        /// </summary>
        private int rowloadedDEnum = -1;

        /// <summary>
        /// The order matters: RM must exist before FirstRepris_Create translates captions, and
        /// InitializeComponent must create the controls before FirstRepris_Init touches them.
        /// </summary>
        public frmFirstRepris()
        {
            // The base name "MILELIN.frmFirstRepris" is looked up in the assembly that defines
            // this form.
            RM = new ResourceManager("MILELIN.frmFirstRepris", typeof(frmFirstRepris).Assembly);
            // Creates the grids, labels and text boxes used by every method below.
            InitializeComponent();
            // Runs inside the constructor, so the grids are already filled when the form is first
            // shown.
            FirstRepris_Init();

        }//constructor 

        /// <summary>
        /// Initialisation
        /// </summary>
        private void FirstRepris_Init()
        {
            // A tooltip stays up for 5000 ms and appears after 500 ms, both initially and when
            // moving between controls. ShowAlways makes it appear even when the form is not
            // active.
            toolTip1.AutoPopDelay = 5000;
            toolTip1.InitialDelay = 500;
            toolTip1.ReshowDelay = 500;
            toolTip1.ShowAlways = true;
            // The RO help button gets an empty tooltip text here; Save clears all five help
            // buttons the same way.
            toolTip1.SetToolTip(this.butRO_Help, "");

            // Only the row count of this query is used, to choose between building fresh grids and
            // loading the stored ones. Tables[0] assumes Get_Dataset returns at least one table.
            DataSet DSTemp = Globales.dbFAEG.Get_Dataset("select * from tempo_reprises");
            if (DSTemp.Tables[0].Rows.Count == 0)
            {
                // An empty table means nothing was saved yet, so every grid is rebuilt from the
                // items table with zero amounts.
                FirstRepris_Create();
            }
            else
            {
                FirstRepris_Load();
            }
            // Set after either path, so BudInit is true from here on for the life of the form.
            BudInit = true;
        }
        /// <summary>
        /// Sauvegarde les modif du tableau original vers sauvegarde
        /// </summary>
        private void FirstRepris_Save()
        {
            // Clears the tooltip text of all five help buttons before saving.
            toolTip1.SetToolTip(this.butRO_Help, "");
            toolTip1.SetToolTip(this.butRE_Help, "");
            toolTip1.SetToolTip(this.butDO1_Help, "");
            toolTip1.SetToolTip(this.butDO2_Help, "");
            toolTip1.SetToolTip(this.butDE_Help, "");

            bool isOK = false;
            if ( (Convert.ToDouble(lblSoldeBudM1.Text) == 0d) && (Convert.ToDouble(lblSoldeBudM2.Text) == 0d) )
            {
                isOK = true;
            }
            else
            {
                // A nonzero balance asks for confirmation. Button2 (No) is the default, so
                // pressing Enter does not save; only an explicit Yes sets isOK.
                if (MessageBox.Show(Globales.Get_Translation(RM, "msgLab003", "Les soldes à porter aux budgets ne sont pas égaux à zéro.") + "\n" +
                                    Globales.Get_Translation(RM, "msgLab004", "Voulez-vous sauvegarder les données ?"), this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                { isOK = true; }
            }


            // When the user answered No, nothing below runs: the table, the grids and all flags
            // keep their state.
            if ( isOK == true )
            {
                string strQuery = "";
                // The whole table is emptied first, so afterwards it holds exactly the rows
                // written by this save and nothing from earlier ones.
                Globales.dbFAEG.Save_DataSet("delete * from tempo_reprises");

                for (int i = 0; i < dtg_ReOrd.Rows.Count; i++)
                {
                    strQuery = "insert into tempo_reprises(reprdtcrea,repriteid,reprcptm1,reprcptm2,reprbudm1,reprbudm2) values('" +
                                                        System.DateTime.Now + "'," + dtg_ReOrd.Rows[i].Cells["roiteid"].Value + ","
                                                        + Convert.ToDouble(dtg_ReOrd.Rows[i].Cells["rocptm1"].Value) + ","
                                                        + Convert.ToDouble(dtg_ReOrd.Rows[i].Cells["rocptm2"].Value) + ","
                                                        + Convert.ToDouble(dtg_ReOrd.Rows[i].Cells["robudm1"].Value) + ","
                                                        + Convert.ToDouble(dtg_ReOrd.Rows[i].Cells["robudm2"].Value) + ")";
                    // Each row is sent as its own statement through Save_DataSet, the same call
                    // used for the delete above.
                    Globales.dbFAEG.Save_DataSet(strQuery);
                }
                // Same insert for the RE grid, using its re-prefixed cell names.
                for (int i = 0; i < dtg_ReExt.Rows.Count; i++)
                {
                    strQuery = "insert into tempo_reprises(reprdtcrea,repriteid,reprcptm1,reprcptm2,reprbudm1,reprbudm2) values('" +
                                                        System.DateTime.Now + "'," + dtg_ReExt.Rows[i].Cells["reiteid"].Value + ","
                                                        + Convert.ToDouble(dtg_ReExt.Rows[i].Cells["recptm1"].Value) + ","
                                                        + Convert.ToDouble(dtg_ReExt.Rows[i].Cells["recptm2"].Value) + ","
                                                        + Convert.ToDouble(dtg_ReExt.Rows[i].Cells["rebudm1"].Value) + ","
                                                        + Convert.ToDouble(dtg_ReExt.Rows[i].Cells["rebudm2"].Value) + ")";
                    Globales.dbFAEG.Save_DataSet(strQuery);
                }
                // Same insert for the DO1 grid; the do1 prefix distinguishes its cells from the
                // DO2 grid.
                for (int i = 0; i < dtg_DeOrd1.Rows.Count; i++)
                {
                    strQuery = "insert into tempo_reprises(reprdtcrea,repriteid,reprcptm1,reprcptm2,reprbudm1,reprbudm2) values('" +
                                                        System.DateTime.Now + "'," + dtg_DeOrd1.Rows[i].Cells["do1iteid"].Value + ","
                                                        + Convert.ToDouble(dtg_DeOrd1.Rows[i].Cells["do1cptm1"].Value) + ","
                                                        + Convert.ToDouble(dtg_DeOrd1.Rows[i].Cells["do1cptm2"].Value) + ","
                                                        + Convert.ToDouble(dtg_DeOrd1.Rows[i].Cells["do1budm1"].Value) + ","
                                                        + Convert.ToDouble(dtg_DeOrd1.Rows[i].Cells["do1budm2"].Value) + ")";
                    Globales.dbFAEG.Save_DataSet(strQuery);
                }
                // Same insert for the DO2 grid.
                for (int i = 0; i < dtg_DeOrd2.Rows.Count; i++)
                {
                    strQuery = "insert into tempo_reprises(reprdtcrea,repriteid,reprcptm1,reprcptm2,reprbudm1,reprbudm2) values('" +
                                                        System.DateTime.Now + "'," + dtg_DeOrd2.Rows[i].Cells["do2iteid"].Value + ","
                                                        + Convert.ToDouble(dtg_DeOrd2.Rows[i].Cells["do2cptm1"].Value) + ","
                                                        + Convert.ToDouble(dtg_DeOrd2.Rows[i].Cells["do2cptm2"].Value) + ","
                                                        + Convert.ToDouble(dtg_DeOrd2.Rows[i].Cells["do2budm1"].Value) + ","
                                                        + Convert.ToDouble(dtg_DeOrd2.Rows[i].Cells["do2budm2"].Value) + ")";
                    Globales.dbFAEG.Save_DataSet(strQuery);
                }
                // Same insert for the DE grid, the last of the five written to tempo_reprises.
                for (int i = 0; i < dtg_DeExt.Rows.Count; i++)
                {
                    strQuery = "insert into tempo_reprises(reprdtcrea,repriteid,reprcptm1,reprcptm2,reprbudm1,reprbudm2) values('" +
                                                        System.DateTime.Now + "'," + dtg_DeExt.Rows[i].Cells["deiteid"].Value + ","
                                                        + Convert.ToDouble(dtg_DeExt.Rows[i].Cells["decptm1"].Value) + ","
                                                        + Convert.ToDouble(dtg_DeExt.Rows[i].Cells["decptm2"].Value) + ","
                                                        + Convert.ToDouble(dtg_DeExt.Rows[i].Cells["debudm1"].Value) + ","
                                                        + Convert.ToDouble(dtg_DeExt.Rows[i].Cells["debudm2"].Value) + ")";
                    Globales.dbFAEG.Save_DataSet(strQuery);
                }
                // After a save the grid contents match the table, so the cell-modified flag is
                // cleared.
                CellModif = false;

                // The RO grid returns to its no-row state: the marker goes to -1, the number and
                // name labels are blanked, the selected row is deselected and the four RO text
                // boxes are disabled. The same pattern repeats for each grid below.
                rowloadedROnum = -1; lblRO_Num.Text = ""; lblRO_Lib.Text = "";
                // The check avoids indexing SelectedRows[0] when nothing is selected. Only the
                // first selected row is deselected.
                if (dtg_ReOrd.SelectedRows.Count > 0)
                    dtg_ReOrd.SelectedRows[0].Selected = false;
                txtROCptM1.Enabled = false; txtROCptM2.Enabled = false;
                txtROBudM1.Enabled = false; txtROBudM2.Enabled = false;

                // Same reset for the RE grid.
                rowloadedREnum = -1; lblRE_Num.Text = ""; lblRE_Lib.Text = "";
                if (dtg_ReExt.SelectedRows.Count > 0)
                    dtg_ReExt.SelectedRows[0].Selected = false;
                txtRECptM1.Enabled = false; txtRECptM2.Enabled = false;
                txtREBudM1.Enabled = false; txtREBudM2.Enabled = false;

                // Same reset for the DO1 grid.
                rowloadedDO1num = -1; lblDO1_Num.Text = ""; lblDO1_Lib.Text = "";
                if (dtg_DeOrd1.SelectedRows.Count > 0)
                    dtg_DeOrd1.SelectedRows[0].Selected = false;
                txtDO1CptM1.Enabled = false; txtDO1CptM2.Enabled = false;
                txtDO1BudM1.Enabled = false; txtDO1BudM2.Enabled = false;

                // Same reset for the DO2 grid.
                rowloadedDO2num = -1; lblDO2_Num.Text = ""; lblDO2_Lib.Text = "";
                if (dtg_DeOrd2.SelectedRows.Count > 0)
                    dtg_DeOrd2.SelectedRows[0].Selected = false;
                txtDO2CptM1.Enabled = false; txtDO2CptM2.Enabled = false;
                txtDO2BudM1.Enabled = false; txtDO2BudM2.Enabled = false;

                // Same reset for the DE grid.
                rowloadedDEnum = -1; lblDE_Num.Text = ""; lblDE_Lib.Text = "";
                if (dtg_DeExt.SelectedRows.Count > 0)
                    dtg_DeExt.SelectedRows[0].Selected = false;
                txtDECptM1.Enabled = false; txtDECptM2.Enabled = false;
                txtDEBudM1.Enabled = false; txtDEBudM2.Enabled = false;

                // Focus moves to the DE grid once the other four have been reset.
                dtg_DeExt.Focus();

                // Called with false, the same argument FirstRepris_Create passes at its end.
                FirstRepris_MaintToolbar(false);
                BudModif = false;
                // Set last, after the flags and controls have been reset, marking a completed
                // save.
                BudSaved = true;
            }
        }
        /// <summary>
        /// Initialise les tableaux originaux
        /// </summary>
        private void FirstRepris_Create()
        {
            // The fresh grids start unmodified.
            BudModif = false;

            // Takes the year of exerstart from the first row (by exerid) whose exeropened is not
            // 99. The other three years are derived from it, so this line must come first. For a
            // start year N: BudM1 = N, BudM2 = N-1, CptM1 = N-1, CptM2 = N-2.
            Param.BudM1 = Convert.ToDateTime(Globales.dbFAEG.Get_DatasetScalar("select exerstart from exercices where exeropened <> 99 order by exerid")).ToString("yyyy");
            Param.BudM2 = (Convert.ToInt32(Param.BudM1) - 1).ToString();
            Param.CptM1 = (Convert.ToInt32(Param.BudM1) - 1).ToString();
            Param.CptM2 = (Convert.ToInt32(Param.BudM1) - 2).ToString();
            //Libellés des compte et budgets du JOURNAL
            grbTotCompteM2.Text = Globales.Get_Translation(RM, "msgLab012", "A porter aux comptes") + " " + Param.CptM2;
            grbTotCompteM1.Text = Globales.Get_Translation(RM, "msgLab012", "A porter aux comptes") + " " + Param.CptM1;
            grbTotBudgetM2.Text = Globales.Get_Translation(RM, "msgLab013", "A porter aux budgets") + " " + Param.BudM2;
            grbTotBudgetM1.Text = Globales.Get_Translation(RM, "msgLab013", "A porter aux budgets") + " " + Param.BudM1;
            //RECETTES ORDINAIRES
            lblROCptM1.Text = Param.CptM1; lblROCptM2.Text = Param.CptM2;
            lblROBudM1.Text = Param.BudM1; lblROBudM2.Text = Param.BudM2;
            dtg_ReOrd.Columns["ROCPTM2"].HeaderText = Globales.Get_Translation(RM, "msgLab001", "Compte") + " " + Param.CptM2;
            dtg_ReOrd.Columns["ROCPTM1"].HeaderText = Globales.Get_Translation(RM, "msgLab001", "Compte") + " " + Param.CptM1;
            dtg_ReOrd.Columns["ROBUDM2"].HeaderText = Globales.Get_Translation(RM, "msgLab002", "Budget") + " " + Param.BudM2;
            dtg_ReOrd.Columns["ROBUDM1"].HeaderText = Globales.Get_Translation(RM, "msgLab002", "Budget") + " " + Param.BudM1;
            //RECETTES EXTRAORDINAIRES
            lblRECptM1.Text = Param.CptM1; lblRECptM2.Text = Param.CptM2;
            lblREBudM1.Text = Param.BudM1; lblREBudM2.Text = Param.BudM2;
            dtg_ReExt.Columns["RECPTM2"].HeaderText = Globales.Get_Translation(RM, "msgLab001", "Compte") + " " + Param.CptM2;
            dtg_ReExt.Columns["RECPTM1"].HeaderText = Globales.Get_Translation(RM, "msgLab001", "Compte") + " " + Param.CptM1;
            dtg_ReExt.Columns["REBUDM2"].HeaderText = Globales.Get_Translation(RM, "msgLab002", "Budget") + " " + Param.BudM2;
            dtg_ReExt.Columns["REBUDM1"].HeaderText = Globales.Get_Translation(RM, "msgLab002", "Budget") + " " + Param.BudM1;
            //DEPENSES ORDINAIRES 1
            lblDO1CptM1.Text = Param.CptM1; lblDO1CptM2.Text = Param.CptM2;
            lblDO1BudM1.Text = Param.BudM1; lblDO1BudM2.Text = Param.BudM2;
            dtg_DeOrd1.Columns["DO1CPTM2"].HeaderText = Globales.Get_Translation(RM, "msgLab001", "Compte") + " " + Param.CptM2;
            dtg_DeOrd1.Columns["DO1CPTM1"].HeaderText = Globales.Get_Translation(RM, "msgLab001", "Compte") + " " + Param.CptM1;
            dtg_DeOrd1.Columns["DO1BUDM2"].HeaderText = Globales.Get_Translation(RM, "msgLab002", "Budget") + " " + Param.BudM2;
            dtg_DeOrd1.Columns["DO1BUDM1"].HeaderText = Globales.Get_Translation(RM, "msgLab002", "Budget") + " " + Param.BudM1;
            //DEPENSES ORDINAIRES 2
            lblDO2CptM1.Text = Param.CptM1; lblDO2CptM2.Text = Param.CptM2;
            lblDO2BudM1.Text = Param.BudM1; lblDO2BudM2.Text = Param.BudM2;
            dtg_DeOrd2.Columns["DO2CPTM2"].HeaderText = Globales.Get_Translation(RM, "msgLab001", "Compte") + " " + Param.CptM2;
            dtg_DeOrd2.Columns["DO2CPTM1"].HeaderText = Globales.Get_Translation(RM, "msgLab001", "Compte") + " " + Param.CptM1;
            dtg_DeOrd2.Columns["DO2BUDM2"].HeaderText = Globales.Get_Translation(RM, "msgLab002", "Budget") + " " + Param.BudM2;
            dtg_DeOrd2.Columns["DO2BUDM1"].HeaderText = Globales.Get_Translation(RM, "msgLab002", "Budget") + " " + Param.BudM1;
            //DEPENSES EXTRAORDINAIRES
            lblDECptM1.Text = Param.CptM1; lblDECptM2.Text = Param.CptM2;
            lblDEBudM1.Text = Param.BudM1; lblDEBudM2.Text = Param.BudM2;
            dtg_DeExt.Columns["DECPTM2"].HeaderText = Globales.Get_Translation(RM, "msgLab001", "Compte") + " " + Param.CptM2;
            dtg_DeExt.Columns["DECPTM1"].HeaderText = Globales.Get_Translation(RM, "msgLab001", "Compte") + " " + Param.CptM1;
            dtg_DeExt.Columns["DEBUDM2"].HeaderText = Globales.Get_Translation(RM, "msgLab002", "Budget") + " " + Param.BudM2;
            dtg_DeExt.Columns["DEBUDM1"].HeaderText = Globales.Get_Translation(RM, "msgLab002", "Budget") + " " + Param.BudM1;
            //NOTE: Recettes ordinaires
            txtROCptM1.Text = "0.00"; txtROCptM2.Text = "0.00"; txtROBudM1.Text = "0.00"; txtROBudM2.Text = "0.00";
            txtROCptM1.Enabled = false; txtROCptM2.Enabled = false; txtROBudM1.Enabled = false; txtROBudM2.Enabled = false;
            lblTot_ReOrd_CptM1.Text = "0.00"; lblTot_ReOrd_CptM2.Text = "0.00"; lblTot_ReOrd_BudM1.Text = "0.00"; lblTot_ReOrd_BudM2.Text = "0.00";

            // Clearing first means calling this method again replaces the rows instead of
            // appending duplicates.
            dtg_ReOrd.Rows.Clear();
            int num = 0;
            // RO rows come from items with cartcha = 1 that are not deleted and have cartdiavis
            // true. Because of the order by clause, grid order follows cartnum.
            DataSet DSItems = Globales.dbFAEG.Get_Dataset("select * from items where cartcha = 1 and cartdeleted = false and cartdiavis = true order by cartnum");
            foreach (DataRow rowItems in DSItems.Tables[0].Rows)
            {
                // Rows.Add returns the index of the new row, which the following lines use to
                // address its cells.
                num = dtg_ReOrd.Rows.Add();
                dtg_ReOrd.Rows[num].Cells["roiteid"].Value = rowItems["cartid"].ToString();
                dtg_ReOrd.Rows[num].Cells["roitenum"].Value = rowItems["cartnum"].ToString();
                // Only a current language of "NL", in any letter case, selects the Dutch name
                // column; every other language gets the French one.
                if (Globales.CurrentLanguage.ToUpper().CompareTo("NL") == 0)
                    dtg_ReOrd.Rows[num].Cells["roitename"].Value = rowItems["cartnamebudnl"].ToString();
                else
                    dtg_ReOrd.Rows[num].Cells["roitename"].Value = rowItems["cartnamebudfr"].ToString();

                dtg_ReOrd.Rows[num].Cells["rocptm1"].Value = "0.00";
                dtg_ReOrd.Rows[num].Cells["rocptm2"].Value = "0.00";
                dtg_ReOrd.Rows[num].Cells["robudm1"].Value = "0.00";
                dtg_ReOrd.Rows[num].Cells["robudm2"].Value = "0.00";
            }

            //NOTE: Recettes extraordinaires
            txtRECptM1.Text = "0.00"; txtRECptM2.Text = "0.00"; txtREBudM1.Text = "0.00"; txtREBudM2.Text = "0.00";
            txtRECptM1.Enabled = false; txtRECptM2.Enabled = false; txtREBudM1.Enabled = false; txtREBudM2.Enabled = false;
            lblTot_ReExt_CptM1.Text = "0.00"; lblTot_ReExt_CptM2.Text = "0.00"; lblTot_ReExt_BudM1.Text = "0.00"; lblTot_ReExt_BudM2.Text = "0.00";

            // Clearing first again prevents duplicate rows on a second call.
            dtg_ReExt.Rows.Clear();
            num = 0;
            // cartcha = 2 selects the RE items; the filters and the cartnum ordering match the RO
            // query.
            DSItems = Globales.dbFAEG.Get_Dataset("select * from items where cartcha = 2 and cartdeleted = false and cartdiavis = true order by cartnum");
            foreach (DataRow rowItems in DSItems.Tables[0].Rows)
            {
                num = dtg_ReExt.Rows.Add();
                dtg_ReExt.Rows[num].Cells["reiteid"].Value = rowItems["cartid"].ToString();
                dtg_ReExt.Rows[num].Cells["reitenum"].Value = rowItems["cartnum"].ToString();
                if (Globales.CurrentLanguage.ToUpper().CompareTo("NL") == 0)
                    dtg_ReExt.Rows[num].Cells["reitename"].Value = rowItems["cartnamebudnl"].ToString();
                else
                    dtg_ReExt.Rows[num].Cells["reitename"].Value = rowItems["cartnamebudfr"].ToString();

                dtg_ReExt.Rows[num].Cells["recptm1"].Value = "0.00";
                dtg_ReExt.Rows[num].Cells["recptm2"].Value = "0.00";
                dtg_ReExt.Rows[num].Cells["rebudm1"].Value = "0.00";
                dtg_ReExt.Rows[num].Cells["rebudm2"].Value = "0.00";
            }

            //NOTE: Dépenses ordinaires
            txtDO1CptM1.Text = "0.00"; txtDO1CptM2.Text = "0.00"; txtDO1BudM1.Text = "0.00"; txtDO1BudM2.Text = "0.00";
            txtDO1CptM1.Enabled = false; txtDO1CptM2.Enabled = false; txtDO1BudM1.Enabled = false; txtDO1BudM2.Enabled = false;
            lblTot_DeOrd1_CptM1.Text = "0.00"; lblTot_DeOrd1_CptM2.Text = "0.00"; lblTot_DeOrd1_BudM1.Text = "0.00"; lblTot_DeOrd1_BudM2.Text = "0.00";

            dtg_DeOrd1.Rows.Clear();
            num = 0;
            // cartcha = 3 feeds the DO1 grid.
            DSItems = Globales.dbFAEG.Get_Dataset("select * from items where cartcha = 3 and cartdeleted = false and cartdiavis = true order by cartnum");
            foreach (DataRow rowItems in DSItems.Tables[0].Rows)
            {
                num = dtg_DeOrd1.Rows.Add();
                dtg_DeOrd1.Rows[num].Cells["do1iteid"].Value = rowItems["cartid"].ToString();
                dtg_DeOrd1.Rows[num].Cells["do1itenum"].Value = rowItems["cartnum"].ToString();
                if (Globales.CurrentLanguage.ToUpper().CompareTo("NL") == 0)
                    dtg_DeOrd1.Rows[num].Cells["do1itename"].Value = rowItems["cartnamebudnl"].ToString();
                else
                    dtg_DeOrd1.Rows[num].Cells["do1itename"].Value = rowItems["cartnamebudfr"].ToString();

                dtg_DeOrd1.Rows[num].Cells["do1cptm1"].Value = "0.00";
                dtg_DeOrd1.Rows[num].Cells["do1cptm2"].Value = "0.00";
                dtg_DeOrd1.Rows[num].Cells["do1budm1"].Value = "0.00";
                dtg_DeOrd1.Rows[num].Cells["do1budm2"].Value = "0.00";
            }

            //NOTE: Dépenses ordinaires
            txtDO2CptM1.Text = "0.00"; txtDO2CptM2.Text = "0.00"; txtDO2BudM1.Text = "0.00"; txtDO2BudM2.Text = "0.00";
            txtDO2CptM1.Enabled = false; txtDO2CptM2.Enabled = false; txtDO2BudM1.Enabled = false; txtDO2BudM2.Enabled = false;
            lblTot_DeOrd2_CptM1.Text = "0.00"; lblTot_DeOrd2_CptM2.Text = "0.00"; lblTot_DeOrd2_BudM1.Text = "0.00"; lblTot_DeOrd2_BudM2.Text = "0.00";

            dtg_DeOrd2.Rows.Clear();
            num = 0;
            // cartcha = 4 feeds the DO2 grid.
            DSItems = Globales.dbFAEG.Get_Dataset("select * from items where cartcha = 4 and cartdeleted = false and cartdiavis = true order by cartnum");
            foreach (DataRow rowItems in DSItems.Tables[0].Rows)
            {
                num = dtg_DeOrd2.Rows.Add();
                dtg_DeOrd2.Rows[num].Cells["do2iteid"].Value = rowItems["cartid"].ToString();
                dtg_DeOrd2.Rows[num].Cells["do2itenum"].Value = rowItems["cartnum"].ToString();
                if (Globales.CurrentLanguage.ToUpper().CompareTo("NL") == 0)
                    dtg_DeOrd2.Rows[num].Cells["do2itename"].Value = rowItems["cartnamebudnl"].ToString();
                else
                    dtg_DeOrd2.Rows[num].Cells["do2itename"].Value = rowItems["cartnamebudfr"].ToString();

                dtg_DeOrd2.Rows[num].Cells["do2cptm1"].Value = "0.00";
                dtg_DeOrd2.Rows[num].Cells["do2cptm2"].Value = "0.00";
                dtg_DeOrd2.Rows[num].Cells["do2budm1"].Value = "0.00";
                dtg_DeOrd2.Rows[num].Cells["do2budm2"].Value = "0.00";
            }

            //NOTE: Dépenses extraordinaires
            txtDECptM1.Text = "0.00"; txtDECptM2.Text = "0.00"; txtDEBudM1.Text = "0.00"; txtDEBudM2.Text = "0.00";
            txtDECptM1.Enabled = false; txtDECptM2.Enabled = false; txtDEBudM1.Enabled = false; txtDEBudM2.Enabled = false;
            lblTot_DeExt_CptM1.Text = "0.00"; lblTot_DeExt_CptM2.Text = "0.00"; lblTot_DeExt_BudM1.Text = "0.00"; lblTot_DeExt_BudM2.Text = "0.00";

            dtg_DeExt.Rows.Clear();
            num = 0;
            // cartcha = 5 feeds the DE grid, the last of the five cartcha values used.
            DSItems = Globales.dbFAEG.Get_Dataset("select * from items where cartcha = 5 and cartdeleted = false and cartdiavis = true order by cartnum");
            foreach (DataRow rowItems in DSItems.Tables[0].Rows)
            {
                num = dtg_DeExt.Rows.Add();
                dtg_DeExt.Rows[num].Cells["deiteid"].Value = rowItems["cartid"].ToString();
                dtg_DeExt.Rows[num].Cells["deitenum"].Value = rowItems["cartnum"].ToString();
                if (Globales.CurrentLanguage.ToUpper().CompareTo("NL") == 0)
                    dtg_DeExt.Rows[num].Cells["deitename"].Value = rowItems["cartnamebudnl"].ToString();
                else
                    dtg_DeExt.Rows[num].Cells["deitename"].Value = rowItems["cartnamebudfr"].ToString();

                dtg_DeExt.Rows[num].Cells["decptm1"].Value = "0.00";
                dtg_DeExt.Rows[num].Cells["decptm2"].Value = "0.00";
                dtg_DeExt.Rows[num].Cells["debudm1"].Value = "0.00";
                dtg_DeExt.Rows[num].Cells["debudm2"].Value = "0.00";
            }

            // Same false argument that Save passes after a successful save.
            FirstRepris_MaintToolbar(false);
        }

    }//class frmFirstRepris
}//Namespace
