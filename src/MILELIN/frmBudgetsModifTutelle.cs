/*
 * Records budget amendment entries against budget items for the current period (SignPeriode): each
 * entry is a dated, signed amount with a comment and a choice between two origins. It also keeps
 * each item's total of amendments in budgets_items_details current. The constructor builds the
 * grid columns, loads the period's amendment list and opens a blank entry. The user then moves
 * through Date, item number, Comment and Amount with Enter, and picks the item from a pop-up grid
 * when a prefix matches several. Saving validates the fields, asks for confirmation on a decrease
 * larger than the item's budget, inserts or updates the row, recomputes the item's total and may
 * open frmAutoBudgets dialogs for later periods. Every handler shares the flags DocInit, DocModif
 * and DocNew, which decide whether an edit counts, whether prompts appear and whether a save
 * inserts or updates.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Threading;

namespace MILELIN
{
    public partial class frmBudgetsModifTutelle : Form
    {
        #region "#### DECLARATIONS ####"
        /// <summary>
        /// Resource lookup for this form's translated texts. Every Get_Translation call passes it
        /// with a key and a French fallback, so it must exist before BudgetsModif_Init builds the
        /// translated column headers.
        /// </summary>
        private System.Resources.ResourceManager RM = null;

        /// <summary>
        /// Key (BUDGMODID) of the amendment loaded for editing; it is 0 while a new one is being
        /// composed. BudgetsModif_Save puts it in the WHERE clause of its update, so it must hold
        /// the loaded row's id whenever DocNew is false.
        /// </summary>
        private long lgDocID = 0;
        /// <summary>
        /// True once the user has changed a field after loading. Saving only proceeds, and New,
        /// Ctrl+N, Insert and closing only ask for confirmation, while it is true. A completed save
        /// and BudgetsModif_View(2) clear it.
        /// </summary>
        private bool DocModif = false;
        /// <summary>
        /// Gate for the TextChanged handlers. It is false while code fills the fields, so those
        /// programmatic changes do not set DocModif, and it is set back to true once filling is
        /// done.
        /// </summary>
        private bool DocInit = false;
        /// <summary>
        /// Chooses between insert and update in BudgetsModif_Save. BudgetsModif_New sets it;
        /// BudgetsModif_Load and BudgetsModif_View(2) clear it.
        /// </summary>
        private bool DocNew = false;
        /// <summary>
        /// Passed to BudgetsModif_BudgetsMaintainOnEntries when the form closes. Init sets it to
        /// false, and with false that method skips its first pass over the period two years ahead.
        /// </summary>
        private bool UpDateBud = false;

        /// <summary>
        /// BudgetsModif_Account_Find and BudgetsModif_Account_Load each declare a local of the same
        /// name, so the grids they bind show those locals rather than this table.
        /// </summary>
        private DataTable TblEntries = new DataTable();

        /// <summary>
        /// Creates the resource manager first, because BudgetsModif_Init translates headers through
        /// it. It then builds the designer controls, sets the background of the collapsed Panel1
        /// and runs BudgetsModif_Init. That call already loads data and can show message boxes
        /// before the form appears.
        /// </summary>
        public frmBudgetsModifTutelle()
        {
            // RESOURCES
            RM = new System.Resources.ResourceManager("MILELIN.frmBudgetsModifTutelle", typeof(frmBudgetsModifTutelle).Assembly);

            InitializeComponent();
            VariablesGlobales.Globales.SetBackGroundImage(spcJournalSaisies.Panel1);

            BudgetsModif_Init();
        }

        /// <summary>
        /// Resets the form state, builds the columns of the three grids by hand, loads the
        /// amendment list, opens a blank entry and enables the toolbar according to the period's
        /// status. Each column's Name is also its DataPropertyName, so the names must match the SQL
        /// columns the grids are bound to. They are also the names the handlers use in Cells[...]
        /// lookups.
        /// </summary>
        private void BudgetsModif_Init()
        {
            lgDocID = 0;
            UpDateBud = false;

            DocInit = false;

            // STAGE 1
            pnlStage1.Dock = DockStyle.Fill;

            // Defaults the date to today in the database's configured date format;
            // BudgetsModif_New repeats this for every new entry.
            txtDate.Text = DateTime.Now.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.DateFormat);

            // DTG LIST STAGE 2
            dtg_Account.Dock = DockStyle.Fill;

            // GRID COLUMNS STAGE 2
            dtg_Account.AutoGenerateColumns = false;

            // Hidden key columns come first. BUDGDETBUDID is read after an item is picked, to
            // restrict the entries list to that item's budget.
            DataGridViewColumn dtcBDETID_DGA = new DataGridViewTextBoxColumn();
            dtcBDETID_DGA.Name = "BUDGDETBUDID";
            dtcBDETID_DGA.DataPropertyName = dtcBDETID_DGA.Name;
            dtcBDETID_DGA.Width = 80;
            dtcBDETID_DGA.Visible = false;
            dtg_Account.Columns.Add(dtcBDETID_DGA);

            // CARTID stays hidden but is read by name in BudgetsModif_Account_Find,
            // BudgetsModif_Account_Load and BudgetsModif_ItemsValues to look up the chosen item.
            DataGridViewColumn dtcDetID_DGA = new DataGridViewTextBoxColumn();
            dtcDetID_DGA.Name = "CARTID";
            dtcDetID_DGA.DataPropertyName = dtcDetID_DGA.Name;
            dtcDetID_DGA.ToolTipText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab024", "Numéro");
            dtcDetID_DGA.HeaderText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab024", "Numéro");
            dtcDetID_DGA.Visible = false;
            dtg_Account.Columns.Add(dtcDetID_DGA);

            DataGridViewColumn dtcPlanA_DGA = new DataGridViewTextBoxColumn();
            dtcPlanA_DGA.Name = "CARTNUM";
            dtcPlanA_DGA.DataPropertyName = dtcPlanA_DGA.Name;
            dtcPlanA_DGA.ToolTipText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab025", "Numéro de l'article");
            dtcPlanA_DGA.HeaderText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab026", "Numéro");
            dtcPlanA_DGA.Width = 150;
            dtg_Account.Columns.Add(dtcPlanA_DGA);

            // Under the Dutch UI culture the Dutch name column comes first. Both branches add the
            // same four columns (CARTNAMENL, CARTNAMEFR and the two hidden info columns); only
            // their order differs. Later code looks up "CARTNAME" or "CARTINFO" plus
            // CurrentLanguage, so that suffix must match one of these column names.
            if (System.Threading.Thread.CurrentThread.CurrentUICulture == VariablesGlobales.Globales.DutchCulture)
            {
                DataGridViewColumn dtcPlanB_DGA = new DataGridViewTextBoxColumn();
                dtcPlanB_DGA.Name = "CARTNAMENL";
                dtcPlanB_DGA.DataPropertyName = dtcPlanB_DGA.Name;
                dtcPlanB_DGA.ToolTipText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab074", "Libellé de l'article en Néerlandais");
                dtcPlanB_DGA.HeaderText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab075", "Néerlandais");
                dtcPlanB_DGA.Width = 329;
                dtg_Account.Columns.Add(dtcPlanB_DGA);

                DataGridViewColumn dtcPlanD_DGA = new DataGridViewTextBoxColumn();
                dtcPlanD_DGA.Name = "CARTNAMEFR";
                dtcPlanD_DGA.DataPropertyName = dtcPlanD_DGA.Name;
                dtcPlanD_DGA.ToolTipText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab027", "Libellé de l'article");
                dtcPlanD_DGA.HeaderText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab028", "Libellé");
                dtcPlanD_DGA.Width = 329;
                dtg_Account.Columns.Add(dtcPlanD_DGA);

                DataGridViewColumn dtcPlanE_DGA = new DataGridViewTextBoxColumn();
                dtcPlanE_DGA.Name = "CARTINFONL";
                dtcPlanE_DGA.DataPropertyName = dtcPlanE_DGA.Name;
                dtcPlanE_DGA.ToolTipText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab097", "Information en Néerlandais");
                dtcPlanE_DGA.HeaderText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab097", "Information en Néerlandais");
                dtcPlanE_DGA.Width = 300;
                dtcPlanE_DGA.Visible = false;
                dtg_Account.Columns.Add(dtcPlanE_DGA);

                DataGridViewColumn dtcPlanF_DGA = new DataGridViewTextBoxColumn();
                dtcPlanF_DGA.Name = "CARTINFOFR";
                dtcPlanF_DGA.DataPropertyName = dtcPlanF_DGA.Name;
                dtcPlanF_DGA.ToolTipText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab096", "Information en Français");
                dtcPlanF_DGA.HeaderText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab096", "Information en Français");
                dtcPlanF_DGA.Width = 300;
                dtcPlanF_DGA.Visible = false;
                dtg_Account.Columns.Add(dtcPlanF_DGA);
            }
            else
            {
                DataGridViewColumn dtcPlanD_DGA = new DataGridViewTextBoxColumn();
                dtcPlanD_DGA.Name = "CARTNAMEFR";
                dtcPlanD_DGA.DataPropertyName = dtcPlanD_DGA.Name;
                dtcPlanD_DGA.ToolTipText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab027", "Libellé de l'article");
                dtcPlanD_DGA.HeaderText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab028", "Libellé");
                dtcPlanD_DGA.Width = 329;
                dtg_Account.Columns.Add(dtcPlanD_DGA);

                DataGridViewColumn dtcPlanB_DGA = new DataGridViewTextBoxColumn();
                dtcPlanB_DGA.Name = "CARTNAMENL";
                dtcPlanB_DGA.DataPropertyName = dtcPlanB_DGA.Name;
                dtcPlanB_DGA.ToolTipText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab074", "Libellé de l'article en Néerlandais");
                dtcPlanB_DGA.HeaderText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab075", "Néerlandais");
                dtcPlanB_DGA.Width = 329;
                dtg_Account.Columns.Add(dtcPlanB_DGA);

                DataGridViewColumn dtcPlanF_DGA = new DataGridViewTextBoxColumn();
                dtcPlanF_DGA.Name = "CARTINFOFR";
                dtcPlanF_DGA.DataPropertyName = dtcPlanF_DGA.Name;
                dtcPlanF_DGA.ToolTipText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab096", "Information en Français");
                dtcPlanF_DGA.HeaderText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab096", "Information en Français");
                dtcPlanF_DGA.Width = 300;
                dtcPlanF_DGA.Visible = false;
                dtg_Account.Columns.Add(dtcPlanF_DGA);

                DataGridViewColumn dtcPlanE_DGA = new DataGridViewTextBoxColumn();
                dtcPlanE_DGA.Name = "CARTINFONL";
                dtcPlanE_DGA.DataPropertyName = dtcPlanE_DGA.Name;
                dtcPlanE_DGA.ToolTipText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab097", "Information en Néerlandais");
                dtcPlanE_DGA.HeaderText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab097", "Information en Néerlandais");
                dtcPlanE_DGA.Width = 300;
                dtcPlanE_DGA.Visible = false;
                dtg_Account.Columns.Add(dtcPlanE_DGA);
            }

            // The remaining hidden columns carry values read by name after a pick. CARTCLA feeds
            // the help tooltip's class text, and the budget columns below feed the amount labels.
            DataGridViewColumn dtcPlanC_DGA = new DataGridViewTextBoxColumn();
            dtcPlanC_DGA.Name = "CARTCODE";
            dtcPlanC_DGA.DataPropertyName = dtcPlanC_DGA.Name;
            dtcPlanC_DGA.ToolTipText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab029", "Compte général");
            dtcPlanC_DGA.HeaderText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab029", "Compte général");
            dtcPlanC_DGA.Width = 522;
            dtcPlanC_DGA.Visible = false;
            dtg_Account.Columns.Add(dtcPlanC_DGA);

            DataGridViewColumn dtcDiviA_DGA = new DataGridViewTextBoxColumn();
            dtcDiviA_DGA.Name = "CARTCHA";
            dtcDiviA_DGA.DataPropertyName = dtcDiviA_DGA.Name;
            dtcDiviA_DGA.Width = 80;
            dtcDiviA_DGA.Visible = false;
            dtg_Account.Columns.Add(dtcDiviA_DGA);

            DataGridViewColumn dtcDiviC_DGA = new DataGridViewTextBoxColumn();
            dtcDiviC_DGA.Name = "CARTCLA";
            dtcDiviC_DGA.DataPropertyName = dtcDiviC_DGA.Name;
            dtcDiviC_DGA.Width = 80;
            dtcDiviC_DGA.Visible = false;
            dtg_Account.Columns.Add(dtcDiviC_DGA);

            // BUDGDETMOD01 and BUDGDETMOD02 are summed into lblPreced, BUDGDETBUDACT is shown in
            // lblBudget, and all three are added up for lblNouv.
            DataGridViewColumn dtcMon01_DGA = new DataGridViewTextBoxColumn();
            dtcMon01_DGA.Name = "BUDGDETMOD01";
            dtcMon01_DGA.DataPropertyName = dtcMon01_DGA.Name;
            dtcMon01_DGA.Width = 80;
            dtcMon01_DGA.Visible = false;
            dtg_Account.Columns.Add(dtcMon01_DGA);

            DataGridViewColumn dtcMon02_DGA = new DataGridViewTextBoxColumn();
            dtcMon02_DGA.Name = "BUDGDETMOD02";
            dtcMon02_DGA.DataPropertyName = dtcMon02_DGA.Name;
            dtcMon02_DGA.Width = 80;
            dtcMon02_DGA.Visible = false;
            dtg_Account.Columns.Add(dtcMon02_DGA);

            DataGridViewColumn dtcMon03_DGA = new DataGridViewTextBoxColumn();
            dtcMon03_DGA.Name = "BUDGDETBUDACT";
            dtcMon03_DGA.DataPropertyName = dtcMon03_DGA.Name;
            dtcMon03_DGA.Width = 80;
            dtcMon03_DGA.Visible = false;
            dtg_Account.Columns.Add(dtcMon03_DGA);

            // COLONNE LIST STAGE 4
            dtg_List.AutoGenerateColumns = false;

            // dtg_List shows the amendments of one item. Its hidden BUDGMODID and BUDGMODORIG
            // columns are read by dtg_List_CellDoubleClick and BudgetsModif_Load, so they must
            // stay in the grid even though they are not visible.
            DataGridViewColumn dtcEntriesID_DGL = new DataGridViewTextBoxColumn();
            dtcEntriesID_DGL.Name = "BUDGMODID";
            dtcEntriesID_DGL.DataPropertyName = dtcEntriesID_DGL.Name;
            dtcEntriesID_DGL.Visible = false;
            dtg_List.Columns.Add(dtcEntriesID_DGL);

            DataGridViewColumn dtcEntriesType_DGL = new DataGridViewTextBoxColumn();
            dtcEntriesType_DGL.Name = "BUDGMODTYPE";
            dtcEntriesType_DGL.DataPropertyName = dtcEntriesType_DGL.Name;
            dtcEntriesType_DGL.Visible = false;
            dtg_List.Columns.Add(dtcEntriesType_DGL);

            DataGridViewColumn dtcEntriesOrig_DGL = new DataGridViewTextBoxColumn();
            dtcEntriesOrig_DGL.Name = "BUDGMODORIG";
            dtcEntriesOrig_DGL.DataPropertyName = dtcEntriesOrig_DGL.Name;
            dtcEntriesOrig_DGL.Visible = false;
            dtg_List.Columns.Add(dtcEntriesOrig_DGL);

            DataGridViewColumn dtcEntriesDate_DGL = new DataGridViewTextBoxColumn();
            dtcEntriesDate_DGL.Name = "BUDGMODDATE";
            dtcEntriesDate_DGL.DataPropertyName = dtcEntriesDate_DGL.Name;
            dtcEntriesDate_DGL.ToolTipText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab104", "Date");
            dtcEntriesDate_DGL.HeaderText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab104", "Date");
            dtcEntriesDate_DGL.Width = 120;
            // The date and amount columns use the database's configured formats, so they display
            // the same way as the text boxes.
            dtcEntriesDate_DGL.DefaultCellStyle.Format = VariablesGlobales.Globales.dbFAEG.Signaletique.DateFormat;
            dtcEntriesDate_DGL.Visible = true;
            dtg_List.Columns.Add(dtcEntriesDate_DGL);

            DataGridViewColumn dtcEntriesMont_DGL = new DataGridViewTextBoxColumn();
            dtcEntriesMont_DGL.Name = "BUDGMODMONT";
            dtcEntriesMont_DGL.DataPropertyName = dtcEntriesMont_DGL.Name;
            dtcEntriesMont_DGL.ToolTipText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab105", "Montant");
            dtcEntriesMont_DGL.HeaderText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab105", "Montant");
            dtcEntriesMont_DGL.Width = 120;
            dtcEntriesMont_DGL.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dtcEntriesMont_DGL.DefaultCellStyle.Format = VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat;
            dtcEntriesMont_DGL.Visible = true;
            dtg_List.Columns.Add(dtcEntriesMont_DGL);

            DataGridViewColumn dtcEntriesComment_DGL = new DataGridViewTextBoxColumn();
            dtcEntriesComment_DGL.Name = "BUDGMODCOMMENT";
            dtcEntriesComment_DGL.DataPropertyName = dtcEntriesComment_DGL.Name;
            dtcEntriesComment_DGL.ToolTipText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab106", "Commentaire");
            dtcEntriesComment_DGL.HeaderText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab106", "Commentaire");
            dtcEntriesComment_DGL.Width = 545;
            dtcEntriesComment_DGL.Visible = true;
            dtg_List.Columns.Add(dtcEntriesComment_DGL);

            // COLONNE LIST STAGE 4
            dtg_ListModif.AutoGenerateColumns = false;

            // dtg_ListModif lists every amendment of the period across all items;
            // BudgetsModif_Reload fills it from a join that adds the item number CARTNUM.
            DataGridViewColumn dtcEntriesIDM1_DGL = new DataGridViewTextBoxColumn();
            dtcEntriesIDM1_DGL.Name = "BUDGMODID";
            dtcEntriesIDM1_DGL.DataPropertyName = dtcEntriesIDM1_DGL.Name;
            dtcEntriesIDM1_DGL.Visible = false;
            dtg_ListModif.Columns.Add(dtcEntriesIDM1_DGL);

            DataGridViewColumn dtcEntriesTypeM1_DGL = new DataGridViewTextBoxColumn();
            dtcEntriesTypeM1_DGL.Name = "BUDGMODTYPE";
            dtcEntriesTypeM1_DGL.DataPropertyName = dtcEntriesTypeM1_DGL.Name;
            dtcEntriesTypeM1_DGL.Visible = false;
            dtg_ListModif.Columns.Add(dtcEntriesTypeM1_DGL);

            DataGridViewColumn dtcEntriesDateM1_DGL = new DataGridViewTextBoxColumn();
            dtcEntriesDateM1_DGL.Name = "BUDGMODDATE";
            dtcEntriesDateM1_DGL.DataPropertyName = dtcEntriesDateM1_DGL.Name;
            dtcEntriesDateM1_DGL.ToolTipText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab104", "Date");
            dtcEntriesDateM1_DGL.HeaderText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab104", "Date");
            dtcEntriesDateM1_DGL.Width = 80;
            dtcEntriesDateM1_DGL.DefaultCellStyle.Format = VariablesGlobales.Globales.dbFAEG.Signaletique.DateFormat;
            dtcEntriesDateM1_DGL.Visible = true;
            dtg_ListModif.Columns.Add(dtcEntriesDateM1_DGL);

            DataGridViewColumn dtcEntriesRefM1_DGL = new DataGridViewTextBoxColumn();
            dtcEntriesRefM1_DGL.Name = "CARTNUM";
            dtcEntriesRefM1_DGL.DataPropertyName = dtcEntriesRefM1_DGL.Name;
            // Unlike the other headers, this one is a literal and is not translated through RM.
            dtcEntriesRefM1_DGL.ToolTipText = "Numéro";
            dtcEntriesRefM1_DGL.HeaderText = "Numéro";
            dtcEntriesRefM1_DGL.Width = 60;
            dtcEntriesRefM1_DGL.Visible = true;
            dtg_ListModif.Columns.Add(dtcEntriesRefM1_DGL);

            DataGridViewColumn dtcEntriesMontM1_DGL = new DataGridViewTextBoxColumn();
            dtcEntriesMontM1_DGL.Name = "BUDGMODMONT";
            dtcEntriesMontM1_DGL.DataPropertyName = dtcEntriesMontM1_DGL.Name;
            dtcEntriesMontM1_DGL.ToolTipText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab105", "Montant");
            dtcEntriesMontM1_DGL.HeaderText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab105", "Montant");
            dtcEntriesMontM1_DGL.Width = 70;
            dtcEntriesMontM1_DGL.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dtcEntriesMontM1_DGL.DefaultCellStyle.Format = VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat;
            dtcEntriesMontM1_DGL.Visible = true;
            dtg_ListModif.Columns.Add(dtcEntriesMontM1_DGL);

            DataGridViewColumn dtcEntriesCommentM1_DGL = new DataGridViewTextBoxColumn();
            dtcEntriesCommentM1_DGL.Name = "BUDGMODCOMMENT";
            dtcEntriesCommentM1_DGL.DataPropertyName = dtcEntriesCommentM1_DGL.Name;
            dtcEntriesCommentM1_DGL.ToolTipText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab106", "Commentaire");
            dtcEntriesCommentM1_DGL.HeaderText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab106", "Commentaire");
            dtcEntriesCommentM1_DGL.Width = 545;
            dtcEntriesCommentM1_DGL.Visible = true;
            dtg_ListModif.Columns.Add(dtcEntriesCommentM1_DGL);

            // CHARGEMENT DU STAGE 1
            BudgetsModif_Reload();
            // BudgetsModif_New runs inside Init, so the form opens on a blank entry with DocInit
            // already true.
            BudgetsModif_New();

            // The red status label is visible only when the period's status equals 99; in that
            // same case BudgetsModif_MaintToolbar leaves the Save button unchanged.
            tslInternesStatut.Visible = VariablesGlobales.Globales.Get_Exercice_Statut(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode) == 99;
            // These lines run after BudgetsModif_New, whose BudgetsModif_MaintToolbar(true) call
            // may already have enabled Save. At startup IsExercice_UpDatable therefore has the
            // last word on New, Save and Delete.
            tstEntries_Internes_New.Enabled = VariablesGlobales.Globales.IsExercice_UpDatable(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode);
            tstEntries_Internes_Save.Enabled = VariablesGlobales.Globales.IsExercice_UpDatable(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode);
            tstEntries_Internes_Delete.Enabled = VariablesGlobales.Globales.IsExercice_UpDatable(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode);

            // With false the first pass is skipped and result starts true. At startup the user is
            // therefore offered every budget still flagged budgstatutdef = false with a status
            // below 3.
            BudgetsModif_BudgetsMaintainOnEntries(false);
        }
        #endregion

        #region "#### REMPLISSAGE STAGE 1 ####"
        /// <summary>
        /// Fills the lower list with every amendment of the current period joined to its item,
        /// newest date first and then by item number. BudgetsModif_Save calls it again after each
        /// write so the new row appears.
        /// </summary>
        public void BudgetsModif_Reload()
        {
            // CHARGEMENT DE LA LIST DES ECRITURES
            string reqSql = "select * from budgets_items_modif,items where budgmoditeid = cartid and budgmodperiode = '" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "' order by budgmoddate desc,cartnum";
            // Tables[0] is read without a count check, so Get_Dataset must return at least one
            // table here.
            DataTable MyTable = VariablesGlobales.Globales.dbFAEG.Get_Dataset(reqSql).Tables[0];
            dtg_ListModif.DataSource = MyTable;
        }

        /// <summary>
        /// Clears the form for a new amendment: id 0, empty fields, today's date, the first origin
        /// option and an editable item number. It then shows stage 1 and enables Save unless the
        /// status is 99. DocInit is false while the fields are filled, so their TextChanged events
        /// do not mark the entry as changed, and is set true at the end.
        /// </summary>
        public void BudgetsModif_New()
        {
            lgDocID = 0;
            lblTotal.Text = "0";

            // INITIALISATION DES ERRORPROVIDER
            errorMain.SetError(txtDate, null);
            errorMain.SetError(txtMont, null);

            // INITIALISATION DES CHAMPS
            DocInit = false;
            DocModif = false;
            DocNew = true;

            // rbOrigine1 corresponds to budgmodorig = 1 on save and rbOrigine2 to 0.
            rbOrigine1.Checked = true;
            lblLib.Text = "";
            txtDate.Text = DateTime.Now.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.DateFormat);
            txtRef.Text = "";
            txtComment.Text = "";
            txtMont.Text = "";
            // A new entry may choose its item. BudgetsModif_Load disables this box, so an edited
            // amendment keeps its item.
            txtRef.Enabled = true;

            txtDate.SelectAll();
            txtDate.Focus();
            DocInit = true;

            BudgetsModif_View(1);
            BudgetsModif_MaintToolbar(true);
        }

        /// <summary>
        /// Puts an existing amendment into the fields for editing. Only budgetID is kept, as
        /// lgDocID for the later update; the values themselves come from the row selected in
        /// dtg_List, so that row must be the one with this id. The item number box is disabled and
        /// its text left as it is.
        /// </summary>
        public void BudgetsModif_Load(long budgetID)
        {
            lgDocID = budgetID;

            // INITIALISATION DES ERRORPROVIDER
            errorMain.SetError(txtDate, null);
            errorMain.SetError(this.txtMont, null);

            // INITIALISATION DES CHAMPS
            DocInit = false;
            DocModif = false;
            DocNew = false;

            // A BUDGMODORIG of 1 selects the first option. Any other value, such as the 0 written
            // by Save, selects the second.
            if (Convert.ToInt32(dtg_List.SelectedRows[0].Cells["BUDGMODORIG"].Value) == 1)
                rbOrigine1.Checked = true;
            else
                rbOrigine2.Checked = true;

            // The date and amount are reformatted to the configured formats so they read like
            // freshly typed values. Convert throws if the cell text is not a date or number.
            txtDate.Text = Convert.ToDateTime(dtg_List.SelectedRows[0].Cells["BUDGMODDATE"].Value.ToString()).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.DateFormat);
            txtComment.Text = dtg_List.SelectedRows[0].Cells["BUDGMODCOMMENT"].Value.ToString();
            txtMont.Text = Convert.ToDouble(dtg_List.SelectedRows[0].Cells["BUDGMODMONT"].Value.ToString()).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
            txtRef.Enabled = false;

            txtDate.SelectAll();
            txtDate.Focus();
            DocInit = true;
        }

        /// <summary>
        /// Writes the current entry, in a fixed order. BudgetsModif_Validated fills itemID and
        /// marks bad fields, then BudgetsModif_Budget_Alerte can veto a decrease. The period's
        /// budget id and the item id must both be positive before the insert (DocNew) or the update
        /// (by lgDocID) runs. After the write, the item's budgdetmod01 is recomputed from all its
        /// type 1 amendments, later budgets may be refreshed and both lists reload. Any failed
        /// check shows a message and writes nothing.
        /// </summary>
        public void BudgetsModif_Save()
        {
            // Looked up before validation. If this gives a value that is not above 0, the save
            // stops with the 'Budget non valide' message.
            long budgetID = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToLong("select budgid from budgets_items where budgperiode = '" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "'");
            long itemID = 0;
            double docMontant = 0;
            string reqSql = "";

            if (BudgetsModif_Validated(out itemID))
            {
                // Only a negative amount can make this return false. When the user declines the
                // warning, focus returns to the amount and nothing is saved.
                if (BudgetsModif_Budget_Alerte(txtRef.Text, VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode, System.Convert.ToDouble(txtMont.Text)))
                {
                    if (budgetID > 0)
                    {
                        if (itemID > 0)
                        {
                            // txtMont already passed double.TryParse in BudgetsModif_Validated
                            // with the same current culture, so this conversion succeeds.
                            docMontant = Convert.ToDouble(txtMont.Text);

                            if (DocNew)
                            {
                                // New rows are always amendment type 1, which is the type that
                                // BudgetsModif_GetNewCredit sums into budgdetmod01 below.
                                reqSql = "insert into budgets_items_modif " +
                                    " (budgmoddtcrea, budgmodtype, budgmodsigne, budgmodbudid, budgmoditeid, budgmoddate, budgmodmont, budgmodperiode, budgmodcomment,budgmodorig) " +
                                    "values(" +
                                    "'" + DateTime.Now + "'," +
                                    "1," +
                                    "";

                                // The sign column follows the amount: zero and positive amounts
                                // store 1, negative amounts store -1. For example, -250 stores
                                // budgmodsigne -1 and budgmodmont -250.
                                if (docMontant >= 0)
                                    reqSql += "1";
                                else
                                    reqSql += "-1";

                                // The values follow the column list above: budget id, item id, the
                                // date text as typed, amount, period and comment. Quotes in the
                                // texts are doubled to keep the SQL literals intact.
                                reqSql += "," +
                                "" + budgetID + "," +
                                "" + itemID + "," +
                                "'" + txtDate.Text.Replace("'", "''") + "'," +
                                "" + docMontant + "," +
                                "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "'," +
                                "'" + txtComment.Text.Replace("'", "''") + "'," +
                                "";

                                // The origin is 1 for the first radio button and 0 for the second;
                                // BudgetsModif_Load reads it back the same way.
                                if (rbOrigine1.Checked)
                                    reqSql += "1";
                                else
                                    reqSql += "0";

                                reqSql += ")";
                            }
                            else
                            {
                                // The update rewrites the creation timestamp, sign, date, amount,
                                // comment and origin. It does not change the item, budget or type,
                                // which matches txtRef being locked while editing.
                                reqSql = "update budgets_items_modif set " +
                                    "budgmoddtcrea = '" + System.DateTime.Now + "'," +
                                    "";

                                if (docMontant >= 0)
                                    reqSql += "budgmodsigne = 1,";
                                else
                                    reqSql += "budgmodsigne = -1,";

                                reqSql += "" +
                                            "budgmoddate = '" + txtDate.Text.Replace("'", "''") + "'," +
                                            "budgmodmont = " + docMontant + "," +
                                            "budgmodcomment = '" + txtComment.Text.Replace("'", "''") + "', " +
                                            "";

                                if (rbOrigine1.Checked)
                                    reqSql += "budgmodorig = 1 ";
                                else
                                    reqSql += "budgmodorig = 0 ";

                                // Only the row loaded by BudgetsModif_Load, identified by lgDocID,
                                // is updated.
                                reqSql += "" +
                                            "where budgmodid = " + lgDocID + "";
                            }

                            // One of the branches above always fills reqSql, so the write always
                            // runs here.
                            if (reqSql != "")
                            {
                                VariablesGlobales.Globales.dbFAEG.Save_DataSet(reqSql);

                                // budgdetmod01 is recomputed from scratch after each write as the
                                // sum of all type 1 amendments of this item in this budget. With
                                // entries of 500 and -200 it becomes 300.
                                reqSql = "update budgets_items_details set " +
                                            "budgdetmod01 = " + BudgetsModif_GetNewCredit(1, budgetID, itemID) + " " +
                                            "where budgdetbudid = " + budgetID + " and budgdetiteid = " + itemID + "";

                                if (reqSql != "")
                                    VariablesGlobales.Globales.dbFAEG.Save_DataSet(reqSql);
                            }

                            // MISE A JOUR AUTOMATIQUE DU BUDGET M1 ?
                            BudgetsModif_MaintainBudM1OnSave(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode);

                            // CHARGEMENT DE LA LIST DES ECRITURES
                            reqSql = "select * from budgets_items_modif,items where budgmoditeid = cartid and cartnum = '" + txtRef.Text.Replace("'", "''") + "' and budgmodperiode = '" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "' order by budgmoddate,budgmodid";
                            // Before this query, BudgetsModif_MaintainBudM1OnSave may have opened
                            // frmAutoBudgets for the next period. dtg_List is then rebound to
                            // every amendment of the saved item in the period, oldest first, so it
                            // includes the row just written.
                            DataTable MyTable = VariablesGlobales.Globales.dbFAEG.Get_Dataset(reqSql).Tables[0];
                            dtg_List.DataSource = MyTable;

                            BudgetsModif_Reload();

                            // VARIABLES PAR DEFAUT
                            if (DocNew) lgDocID = 0;
                            // Clearing DocModif stops the close and New prompts. lgDocID is reset
                            // only after a new entry, so an edited row keeps its id.
                            DocModif = false;

                            // INITIALISATION DES BOUTONS
                            BudgetsModif_MaintToolbar(false);
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab039", "Impossible d'enregistrer la saisie !") + "\n" + VariablesGlobales.Globales.Get_Translation(RM, "msgLab085", "Le champ 'Numéro d'article' n'est pas valide !"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab039", "Impossible d'enregistrer la saisie !") + "\n" + VariablesGlobales.Globales.Get_Translation(RM, "msgLab108", "Budget non valide"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
                else
                {
                    // Declining the warning leaves the entry unsaved, with the amount selected for
                    // correction.
                    txtMont.SelectAll();
                    txtMont.Focus();
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab039", "Impossible d'enregistrer la saisie !") + "\n" + VariablesGlobales.Globales.Get_Translation(RM, "msgLab040", "(Certaines zones ne sont pas valides)"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Offers to refresh budgets that depend on the entries. With isEntries true it first looks
        /// for a budget two periods ahead with a status below 3. For each, Yes opens frmAutoBudgets
        /// in CPT mode and No marks that budget budgstatutdef = false; result keeps only the last
        /// answer. When result ends true, or isEntries is false, every budget flagged budgstatutdef
        /// = false with a status below 3 is offered the same refresh.
        /// </summary>
        private void BudgetsModif_BudgetsMaintainOnEntries(bool isEntries)
        {
            bool result = false;
            DataSet RetRear = new DataSet();
            DataRow MyRow;
            frmAutoBudgets frmCpta;
            if (isEntries)
            {
                // SignPeriode holds a four-digit year (txtDate_KeyDown compares it with a yyyy
                // date), so +2 turns 2021 into 2023. A period that is not numeric makes
                // Convert.ToInt32 throw.
                RetRear = VariablesGlobales.Globales.dbFAEG.Get_Dataset("select budgperiode from budgets_items where budgperiode = '" + (Convert.ToInt32(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode) + 2).ToString() + "' and budgstatut < 3 order by budgperiode");
                if (RetRear.Tables.Count > 0)
                {
                    if (RetRear.Tables[0].Rows.Count > 0)
                    {
                        foreach (object oRow in RetRear.Tables[0].Rows)
                        {
                            MyRow = (DataRow)oRow;
                            // The default button is No, so pressing Enter declines.
                            if (System.Windows.Forms.MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab100", "Les montants réalisés renseignés dans le budget suivant doivent être mis à jour :") + " " + MyRow["budgperiode"].ToString() + "\n" + VariablesGlobales.Globales.Get_Translation(RM, "msgLab099", "Voulez-vous mettre ces montants à jour ?"), this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes)
                            {
                                // Repaints this form after the message box closes and before the
                                // modal dialog opens over it.
                                this.Refresh();
                                // OPEN/CREATE BUDGET
                                frmCpta = new frmAutoBudgets("CPT", MyRow["budgperiode"].ToString());
                                // ShowDialog blocks until the dialog is dismissed, so budgets are
                                // refreshed one at a time in period order.
                                frmCpta.ShowDialog();
                                frmCpta.Close();
                                result = true;
                            }
                            else
                            {
                                // Declining marks that budget as not up to date. The budgstatutdef
                                // = false query will then offer it again on a later pass, such as
                                // the next time this form opens.
                                VariablesGlobales.Globales.dbFAEG.Save_DataSet("update budgets_items set budgstatutdef = false where budgperiode = '" + MyRow["budgperiode"].ToString() + "'");
                                result = false;
                            }
                        }
                    }
                }
            }
            else
            {
                // Without the first pass, the flagged budgets are always offered.
                result = true;
            }

            if (result)
            {
                // Covers every period, not only the current one, in period order so earlier
                // budgets are offered first.
                RetRear = VariablesGlobales.Globales.dbFAEG.Get_Dataset("select budgperiode from budgets_items where budgstatutdef = false and budgstatut < 3 order by budgperiode");
                if (RetRear.Tables.Count > 0)
                {
                    if (RetRear.Tables[0].Rows.Count > 0)
                    {
                        foreach (object oRow in RetRear.Tables[0].Rows)
                        {
                            MyRow = (DataRow)oRow;
                            // Same prompt as in the first pass, but here No changes nothing, so
                            // the budget stays flagged and is offered again next time.
                            if (System.Windows.Forms.MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab100", "Les montants réalisés renseignés dans le budget suivant doivent être mis à jour :") + " " + MyRow["budgperiode"].ToString() + "\n" + VariablesGlobales.Globales.Get_Translation(RM, "msgLab099", "Voulez-vous mettre ces montants à jour ?"), this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes)
                            {
                                this.Refresh();
                                // OPEN/CREATE BUDGET
                                frmCpta = new frmAutoBudgets("CPT", MyRow["budgperiode"].ToString());
                                frmCpta.ShowDialog();
                                frmCpta.Close();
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
        /// After a save, refreshes later budgets from this period's amendments. If a budget for
        /// periode + 1 with a status below 3 exists, the mode depends on periode + 2. When that
        /// budget also exists, the message announces an update of 'Budget - 1' and 'Budget - 2' and
        /// frmAutoBudgets opens in BUDMODM2 mode; otherwise it announces 'Budget - 1' only and
        /// opens in BUDMODM1 mode. Both modes open on periode + 1; saving in 2021 with budgets for
        /// 2022 and 2023 opens BUDMODM2 for 2022.
        /// </summary>
        private void BudgetsModif_MaintainBudM1OnSave(string periode)
        {
            // Without a next-period budget nothing happens, even if a budget for periode + 2
            // exists.
            DataSet RetRear = VariablesGlobales.Globales.dbFAEG.Get_Dataset("select budgperiode from budgets_items where budgperiode = '" + (Convert.ToInt32(periode) + 1).ToString() + "' and budgstatut < 3 order by budgperiode");
            frmAutoBudgets frmCpta;
            if (RetRear.Tables.Count > 0)
            {
                if (RetRear.Tables[0].Rows.Count > 0)
                {
                    RetRear = VariablesGlobales.Globales.dbFAEG.Get_Dataset("select budgperiode from budgets_items where budgperiode = '" + (Convert.ToInt32(periode) + 2).ToString() + "' and budgstatut < 3 order by budgperiode");
                    if (RetRear.Tables.Count > 0)
                    {
                        if (RetRear.Tables[0].Rows.Count > 0)
                        {
                            System.Windows.Forms.MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab114", "Les montants repris dans les colonnes 'Budget - 1' et 'Budget - 2' vont être mis à jour."), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            this.Refresh();
                            // OPEN/CREATE BUDGET
                            frmCpta = new frmAutoBudgets("BUDMODM2", (Convert.ToInt32(periode) + 1).ToString());
                            frmCpta.ShowDialog();
                            frmCpta.Close();
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab113", "Les montants repris dans la colonne 'Budget - 1' vont être mis à jour."), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            this.Refresh();
                            // OPEN/CREATE BUDGET
                            frmCpta = new frmAutoBudgets("BUDMODM1", (Convert.ToInt32(periode) + 1).ToString());
                            frmCpta.ShowDialog();
                            frmCpta.Close();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the cartid for an item number, with quotes doubled for the SQL literal. Unlike
        /// the query in BudgetsModif_Validated, this one does not exclude deleted items.
        /// </summary>
        private long BudgetsModif_GetItemID(string paramID)
        {
            long result = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = '" + paramID.Replace("'", "''") + "'");
            return result;
        }

        /// <summary>
        /// Fills the amount labels after the user picks a row in the dtg_Account pop-up, by Enter
        /// or double-click. It copies the selected item's number and name and runs a check query on
        /// items and budget details for the period. When that query returns rows and the selected
        /// item passes BudgetsModif_Item_Not_Imputable, it sets the tooltip, lblBudget, lblPreced
        /// and lblNouv and hides the grid. Unlike BudgetsModif_Account_Load, it does not rebind
        /// dtg_List.
        /// </summary>
        private void BudgetsModif_ItemsValues()
        {
            double budget;
            double budgetModif;
            double budgetModif2;

            DataTable TblItems = new DataTable();

            this.txtRef.Text = dtg_Account.SelectedRows[0].Cells["CARTNUM"].Value.ToString().Trim();
            // The column name is built from the UI language suffix, so CurrentLanguage must give
            // FR or NL to match a column created in Init.
            this.lblLib.Text = dtg_Account.SelectedRows[0].Cells["CARTNAME" + VariablesGlobales.Globales.CurrentLanguage].Value.ToString().Trim();

            TblItems = VariablesGlobales.Globales.dbFAEG.Get_Dataset("select cartid,cartnum,cartnamefr,cartnamenl,cartcode,cartinfofr,cartinfonl,cartcha,cartcla,budgdetbudid,budgdetbudact,budgdetmod01,budgdetmod02 " +
                                    "from items,budgets_items_details " +
                                    "where cartid = budgdetiteid " +
                                    "and budgdetperiode = '" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "' " +
                                    "and cartid  = " + Convert.ToInt64(dtg_Account.Rows[0].Cells["CARTID"].Value.ToString()) + " " +
                                    "and cartdeleted = false and cartdiavis = true and cartimputable = false order by cartnum").Tables[0];

            // When the check query returns no rows, nothing is shown and the txtRef error icon
            // keeps whatever state it had.
            if (TblItems.Rows.Count > 0)
            {
                errorMain.SetError(txtRef, null);

                if (BudgetsModif_Item_Not_Imputable(Convert.ToInt64(dtg_Account.SelectedRows[0].Cells["CARTID"].Value.ToString()), VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode))
                {
                    // TOOLTIPTEXT
                    toolTip1.SetToolTip(Help01, VariablesGlobales.Globales.dbSys.Get_Classe(Convert.ToInt64(dtg_Account.SelectedRows[0].Cells["CARTCLA"].Value.ToString())) + "\n" + dtg_Account.SelectedRows[0].Cells["CARTINFO" + VariablesGlobales.Globales.CurrentLanguage].Value.ToString().Trim());

                    // TryParse leaves 0 when the cell text is empty or not a number, so such a
                    // budget shows as zero instead of throwing.
                    double.TryParse(dtg_Account.SelectedRows[0].Cells["BUDGDETBUDACT"].Value.ToString().Trim(), out budget);
                    lblBudget.Text = budget.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);

                    double.TryParse(dtg_Account.SelectedRows[0].Cells["BUDGDETMOD01"].Value.ToString().Trim(), out budgetModif);
                    double.TryParse(dtg_Account.SelectedRows[0].Cells["BUDGDETMOD02"].Value.ToString().Trim(), out budgetModif2);

                    // lblPreced is the sum of both modification columns, and lblNouv adds the
                    // active budget to it. A budget of 1000 with mod01 200 and mod02 -50 gives 150
                    // and 1150.
                    lblPreced.Text = (budgetModif + budgetModif2).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);

                    lblNouv.Text = (budget + budgetModif + budgetModif2).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);

                    dtg_Account.Visible = false;

                    txtComment.Focus();
                }
                else
                {
                    // SI L'ARTICLE NE PEUT ETRE IMPUTE
                    System.Windows.Forms.MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab082", "Impossible d'imputer sur cet article !") + "\n(" + TblItems.Rows[0]["CARTNUM"].ToString().Trim() + ")", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                    errorMain.SetError(this.txtRef, VariablesGlobales.Globales.Get_Translation(RM, "msgLab082", "Impossible d'imputer sur cet article !"));
                }
            }
        }

        /// <summary>
        /// Looks up the items whose number starts with the typed text, for the current period. The
        /// first letter picks the item type: R gives carttype 1, D gives 2. Only items that are not
        /// deleted, have cartdiavis true and cartimputable false are listed, together with their
        /// budget detail. One match fills the labels and the entries list at once, several open
        /// dtg_Account for a choice, and none shows a 'does not exist' message; any exception is
        /// shown in a message box.
        /// </summary>
        public void BudgetsModif_Account_Find()
        {
            int type = 1;
            string reqSql = "";

            lblLib.Text = "";

            double budget = 0;
            double budgetModif = 0;
            double budgetModif2 = 0;

            DataTable TblItems = new DataTable();
            // A local table that hides the field of the same name.
            DataTable TblEntries = new DataTable();

            //---- TRAITEMENT
            try
            {
                // The budget labels are cleared first so a failed lookup does not leave the
                // previous item's values on screen.
                lblBudget.Text = "";
                lblPreced.Text = "";

                if (this.txtRef.Text.Length > 0)
                {
                    // CHARGEMENT DE LA LIST DES COMPTES
                    if (this.txtRef.Text.Substring(0, 1).ToUpper() == "R" || this.txtRef.Text.Substring(0, 1).ToUpper() == "D")
                    {
                        if (txtRef.Text.Substring(0, 1).ToUpper() == "R")
                            type = 1;
                        else
                            type = 2;

                        reqSql = "select cartid,cartnum,cartnamefr,cartnamenl,cartcode,cartinfofr,cartinfonl,cartcha,cartcla,budgdetbudid,budgdetbudact,budgdetmod01,budgdetmod02 " +
                                " from items,budgets_items_details where cartid = budgdetiteid " +
                                "and budgdetperiode = '" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "' " +
                                "and carttype = " + type + " " +
                                "and cartnum like('" + this.txtRef.Text.Replace("'", "''") + "%') and cartdeleted = false and cartdiavis = true and cartimputable = false " +
                                "order by cartnum";

                        TblItems = VariablesGlobales.Globales.dbFAEG.Get_Dataset(reqSql).Tables[0];
                        // The grid is bound even for a single match, because the single-match
                        // branch reads its values from Rows[0].
                        this.dtg_Account.DataSource = TblItems;

                        if (TblItems.Rows.Count > 0)
                        {
                            errorMain.SetError(this.txtRef, null);
                            // With several matches the pop-up grid takes over, and its Enter or
                            // double-click handlers finish the choice through
                            // BudgetsModif_ItemsValues.
                            if (TblItems.Rows.Count > 1)
                            {
                                this.dtg_Account.Visible = true;
                                this.dtg_Account.Focus();
                            }
                            else
                            {
                                // Proceeds when the item's cartimputable text is not empty and
                                // does not read TRUE.
                                if (BudgetsModif_Item_Not_Imputable(Convert.ToInt64(dtg_Account.Rows[0].Cells["CARTID"].Value.ToString()), VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode))
                                {
                                    // TOOLTIPTEXT
                                    toolTip1.SetToolTip(Help01, VariablesGlobales.Globales.dbSys.Get_Classe(Convert.ToInt64(dtg_Account.Rows[0].Cells["CARTCLA"].Value.ToString())) + "\n" + dtg_Account.Rows[0].Cells["CARTINFO" + VariablesGlobales.Globales.CurrentLanguage].Value.ToString().Trim());

                                    // A partial number is replaced by the full number found, so
                                    // BudgetsModif_Validated and Save later look up the complete
                                    // item number.
                                    txtRef.Text = dtg_Account.Rows[0].Cells["CARTNUM"].Value.ToString().Trim();
                                    lblLib.Text = dtg_Account.Rows[0].Cells["CARTNAME" + VariablesGlobales.Globales.CurrentLanguage].Value.ToString().Trim();

                                    double.TryParse(dtg_Account.Rows[0].Cells["BUDGDETBUDACT"].Value.ToString().Trim(), out budget);
                                    lblBudget.Text = budget.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);

                                    double.TryParse(dtg_Account.Rows[0].Cells["BUDGDETMOD01"].Value.ToString().Trim(), out budgetModif);
                                    double.TryParse(dtg_Account.Rows[0].Cells["BUDGDETMOD02"].Value.ToString().Trim(), out budgetModif2);

                                    lblPreced.Text = (budgetModif + budgetModif2).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);

                                    lblNouv.Text = (budget + budgetModif + budgetModif2).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);

                                    // CHARGEMENT DE LA LIST DES ECRITURES
                                    reqSql = "select * from budgets_items_modif where budgmoditeid = " + dtg_Account.Rows[0].Cells["CARTID"].Value.ToString() + " and budgmodbudid = " + dtg_Account.Rows[0].Cells["BUDGDETBUDID"].Value.ToString() + " and budgmodperiode = '" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "' order by budgmoddate,budgmodid";
                                    // dtg_List is rebound to this item's amendments within its
                                    // budget and period, oldest first, so a later double-click can
                                    // load one of them for editing.
                                    TblEntries = VariablesGlobales.Globales.dbFAEG.Get_Dataset(reqSql).Tables[0];
                                    dtg_List.DataSource = TblEntries;
                                    dtg_Account.Visible = false;

                                    txtComment.Focus();
                                }
                                else
                                {
                                    System.Windows.Forms.MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab082", "Impossible d'imputer sur cet article !") + "\n(" + TblItems.Rows[0]["CARTNUM"].ToString().Trim() + ")", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                                    errorMain.SetError(this.txtRef, VariablesGlobales.Globales.Get_Translation(RM, "msgLab082", "Impossible d'imputer sur cet article !"));
                                }
                            }
                        }
                        else
                        {
                            // With no match, any open pop-up is hidden before the unknown number
                            // is reported.
                            this.dtg_Account.Visible = false;
                            System.Windows.Forms.MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab054", "Ce numéro d'article n'existe pas !"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab103", "Le champ 'Numéro d'article' doit commencer par 'D' ou 'R' !"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        errorMain.SetError(this.txtRef, VariablesGlobales.Globales.Get_Translation(RM, "msgLab103", "Le champ 'Numéro d'article' doit commencer par 'D' ou 'R' !"));
                    }
                }
                else
                {
                    // Reached only when the field is empty; txtRef_KeyDown makes the same checks
                    // before calling this method.
                    System.Windows.Forms.MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab103", "Le champ 'Numéro d'article' doit commencer par 'D' ou 'R' !"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    errorMain.SetError(this.txtRef, VariablesGlobales.Globales.Get_Translation(RM, "msgLab103", "Le champ 'Numéro d'article' doit commencer par 'D' ou 'R' !"));
                }
            }
            catch (Exception ex)
            {
                // Shows the full exception text, stack trace included, and leaves the fields as
                // they are.
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Does the same filling as the single-match branch of BudgetsModif_Account_Find, but reads
        /// the row selected in dtg_Account. It checks whether the item can be charged, sets the
        /// tooltip, item number, name and the three amount labels, rebinds dtg_List to that item's
        /// amendments and moves focus to the comment. A refused item shows a message, marks txtRef
        /// with an error and puts focus back on it.
        /// </summary>
        public void BudgetsModif_Account_Load()
        {
            double budget = 0;
            double budgetModif = 0;
            double budgetModif2 = 0;

            DataTable TblEntries = new DataTable();
            string reqSql = "";

            //---- TRAITEMENT
            try
            {
                // SelectedRows[0] throws when no row is selected; the callers check
                // SelectedRows.Count first.
                if (BudgetsModif_Item_Not_Imputable(Convert.ToInt64(dtg_Account.SelectedRows[0].Cells["CARTID"].Value.ToString()), VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode))
                {

                    // TOOLTIPTEXT
                    toolTip1.SetToolTip(Help01, VariablesGlobales.Globales.dbSys.Get_Classe(Convert.ToInt64(dtg_Account.SelectedRows[0].Cells["CARTCLA"].Value.ToString())) + "\n" + dtg_Account.SelectedRows[0].Cells["CARTINFO" + VariablesGlobales.Globales.CurrentLanguage].Value.ToString().Trim());

                    this.txtRef.Text = dtg_Account.SelectedRows[0].Cells["CARTNUM"].Value.ToString().Trim();
                    this.lblLib.Text = dtg_Account.SelectedRows[0].Cells["CARTNAME" + VariablesGlobales.Globales.CurrentLanguage].Value.ToString().Trim();

                    double.TryParse(dtg_Account.SelectedRows[0].Cells["BUDGDETBUDACT"].Value.ToString().Trim(), out budget);
                    lblBudget.Text = budget.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);

                    double.TryParse(dtg_Account.SelectedRows[0].Cells["BUDGDETMOD01"].Value.ToString().Trim(), out budgetModif);
                    double.TryParse(dtg_Account.SelectedRows[0].Cells["BUDGDETMOD02"].Value.ToString().Trim(), out budgetModif2);

                    lblPreced.Text = (budgetModif + budgetModif2).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);

                    lblNouv.Text = (budget + budgetModif + budgetModif2).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);

                    // CHARGEMENT DE LA LIST DES ECRITURES
                    reqSql = "select * from budgets_items_modif where budgmoditeid = " + dtg_Account.SelectedRows[0].Cells["CARTID"].Value.ToString() + " and budgmodbudid = " + dtg_Account.SelectedRows[0].Cells["BUDGDETBUDID"].Value.ToString() + " and budgmodperiode = '" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "' order by budgmoddate,budgmodid";
                    TblEntries = VariablesGlobales.Globales.dbFAEG.Get_Dataset(reqSql).Tables[0];

                    dtg_List.DataSource = TblEntries;

                    txtComment.Focus();
                }
                else
                {
                    // SI L'ARTICLE NE PEUT ETRE IMPUTE
                    System.Windows.Forms.MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab082", "Impossible d'imputer sur cet article !") + "\n(" + this.txtRef.Text.Trim() + ")", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                    errorMain.SetError(this.txtRef, VariablesGlobales.Globales.Get_Translation(RM, "msgLab082", "Impossible d'imputer sur cet article !"));
                    txtRef.Focus();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        //---- RECUPERE LE CREDIT EN COURS
        private double BudgetsModif_GetCurrentBudget(long cartid, string periode)
        {
            // Gives an item's current credit for a period. This is the montnew of the
            // highest-numbered modification form with modifstatut 0 that lists the item. When
            // there is none, it falls back to the active budget budgdetbudact.
            double result = 0;
            DataSet RetVal = new DataSet();

            RetVal = VariablesGlobales.Globales.dbFAEG.Get_Dataset("select montnew from modificationform_head, modificationform_items where modifid = headid and modifstatut = 0 and modifperiode = '" + periode + "' and itemid = " + cartid + " order by modifnum desc");
            if (RetVal.Tables.Count > 0)
            {
                if (RetVal.Tables[0].Rows.Count > 0)
                {
                    // Sorting by modifnum descending makes the first row the highest-numbered
                    // form.
                    result = Convert.ToDouble(RetVal.Tables[0].Rows[0]["montnew"].ToString());
                }
                else
                {
                    // TryParse leaves 0 when the lookup gives no number.
                    double.TryParse(VariablesGlobales.Globales.dbFAEG.Get_DatasetScalar("select budgdetbudact as solde from budgets_items_details where budgdetiteid = " + cartid + " and budgdetperiode = '" + periode + "'"), out result);
                }
            }
            else
            {
                double.TryParse(VariablesGlobales.Globales.dbFAEG.Get_DatasetScalar("select budgdetbudact as solde from budgets_items_details where budgdetiteid = " + cartid + " and budgdetperiode = '" + periode + "'"), out result);
            }

            return result;
        }

        /// <summary>
        /// Sums budgmodmont over all amendments of the given type for one item in one budget; Save
        /// writes the type 1 total into budgdetmod01.
        /// </summary>
        private double BudgetsModif_GetNewCredit(int modifType, long budgID, long itemID)
        {
            double result = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(budgmodmont) as total from budgets_items_modif where budgmodbudid = " + budgID + " and budgmoditeid = " + itemID + " and budgmodtype = " + modifType);
            return result;
        }

        /// <summary>
        /// Reads the item's cartimputable text. It returns false when the text reads FALSE in any
        /// case or when the lookup gives no text, and true for any other value. Periode is not used
        /// in the query.
        /// </summary>
        private bool BudgetsModif_Item_Imputable(long ItemID, string Periode)
        {
            bool result = true;
            string RetVal = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalar("select cartimputable from items where cartid = " + ItemID);
            if (RetVal.Length > 0)
            {
                if (RetVal.ToUpper().CompareTo("FALSE") == 0)
                    result = false;
            }
            else
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// The check used before an item's values are shown. It returns true when cartimputable is
        /// not empty and does not read TRUE, and false when it reads TRUE or the lookup gives no
        /// text. The item lists already filter on cartimputable = false, so this reads the flag
        /// again for the chosen id; Periode is not used in the query.
        /// </summary>
        private bool BudgetsModif_Item_Not_Imputable(long ItemID, string Periode)
        {
            bool result = true;
            string RetVal = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalar("select cartimputable from items where cartid = " + ItemID);
            if (RetVal.Length > 0)
            {
                if (RetVal.ToUpper().CompareTo("TRUE") == 0)
                    result = false;
            }
            else
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Asks for confirmation when a decrease exceeds what is left on the item's budget. What is
        /// left is the active budget plus all amendments already recorded for the item number in
        /// the period. Only negative amounts are tested: 1000 + (-300) = 700 against -800 triggers
        /// the question, and No (the default) returns false. Zero and positive amounts always
        /// return true.
        /// </summary>
        private bool BudgetsModif_Budget_Alerte(string ItemNum, string Periode, double ItemAmount)
        {
            bool result = true;

            double budgetDetail = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(budgdetbudact) from budgets_items_details,items where budgdetiteid = cartid and cartnum = '" + ItemNum.Replace("'", "''") + "' and budgdetperiode = '" + Periode + "'");

            double budgetModif = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(budgmodmont) from budgets_items_modif,items where budgmoditeid = cartid and cartnum = '" + ItemNum.Replace("'", "''") + "' and budgmodperiode = '" + Periode + "'");

            if (ItemAmount < 0)
            {
                if (budgetDetail + budgetModif < Math.Abs(ItemAmount))
                {
                    if (MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab094", "Le montant porté au budget de cet article n'est pas suffisant !") + "\n" + VariablesGlobales.Globales.Get_Translation(RM, "msgLab095", "Voulez-vous confirmer ce montant ?"), this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.No)
                    {
                        result = false;
                    }
                }
            }

            return result;
        }

        #endregion

        #region "#### AFFICHAGE STAGE 1 & 2 ####"
        /// <summary>
        /// Switches between stage 1, with the entry panel visible, and stage 2, with the panel
        /// hidden. Stage 2 also clears DocNew and DocModif, so the unsaved-changes state is
        /// dropped. Any other number only shows the panel.
        /// </summary>
        public void BudgetsModif_View(int viewnumparam)
        {
            switch (viewnumparam)
            {
                case 1: //------------>> STAGE 1: SAISIE
                    this.pnlStage1.Visible = true;

                    //---- FOCUS SUR LES CHAMPS
                    this.txtDate.Focus();

                    break;
                case 2: //------------>> STAGE 2: SELECTION

                    //---- VARIABLES PAR DEFAUT
                    this.DocNew = false;
                    this.DocModif = false;

                    //---- AFFICHAGE DU STAGE 1
                    this.pnlStage1.Visible = false;

                    //---- FOCUS SUR LES CHAMPS
                    this.txtDate.Focus();

                    break;
                default:
                    this.pnlStage1.Visible = true;
                    break;
            }
        }
        #endregion

        #region "#### VALIDATION ####"
        //---- VERIFIE QUE LE DOCUMENT EST PRET A ETRE ENREGISTRE
        public bool BudgetsModif_Validated(out long itemID)
        {
            // Every check runs even after a failure, so all invalid fields get their error icon at
            // once. itemID stays 0 unless the item number resolves.
            itemID = 0;
            //---- PREPARATION DES VARIABLES
            bool result = true;

            //---- TRAITEMENT
            //------ VALIDATION DE LA DATE
            if (txtDate.TextLength == 0)
            {
                errorMain.SetError(this.txtDate, VariablesGlobales.Globales.Get_Translation(RM, "msgLab046", "Le champ 'Date' ne peut pas être vide !"));
                result = false;
            }
            else
            {
                errorMain.SetError(this.txtDate, null);
            }

            //------ VALIDATION DU MONTANT
            if (this.txtMont.Text.Length == 0)
            {
                errorMain.SetError(this.txtMont, VariablesGlobales.Globales.Get_Translation(RM, "msgLab083", "Le champ 'Montant' ne peut pas être vide !"));
                result = false;
            }
            else
            {
                errorMain.SetError(this.txtMont, null);

                double checkValue;
                if (!double.TryParse(txtMont.Text, out checkValue))
                {
                    errorMain.SetError(this.txtMont, VariablesGlobales.Globales.Get_Translation(RM, "msgLab049", "Le champ 'Montant' n'est pas valide !"));
                    result = false;
                }
            }

            //------ VALIDATION DU COMPTE
            if (this.txtRef.Text.Length > 0)
            {
                // Deleted items are excluded, so an item deleted since it was picked fails
                // validation here.
                itemID = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = '" + this.txtRef.Text.Replace("'", "''") + "' and cartdeleted = false");
                if (itemID > 0)
                {

                }
                else
                {
                    errorMain.SetError(this.txtRef, VariablesGlobales.Globales.Get_Translation(RM, "msgLab054", "Ce numéro d'article n'existe pas !"));
                    result = false;
                }
            }
            else
            {
                errorMain.SetError(this.txtRef, VariablesGlobales.Globales.Get_Translation(RM, "msgLab107", "Le champ 'Numéro de l'article' ne peut pas être vide !"));
                result = false;
            }

            //------ RENVOI LE RESULTAT
            return result;
        }

        //---- VERIFIE QUE L'EXERCICE CONTIENT LA DATE
        private bool BudgetsModif_ValideDocDate(string docdateparam, out string docdateformat)
        {
            //---- PREPARATION DES VARIABLES
            bool result = true;
            // Turns typed date text into the configured date format. Empty text becomes today, and
            // text that DateTime.TryParse accepts is reformatted. Otherwise four or eight
            // characters are read as ddmm or ddmmyyyy: four get SignPeriode appended, so '1503' in
            // period 2021 becomes '15032021' and then '15/03/2021', which is parsed with the
            // current culture and reformatted. Any other text, or a rebuilt date that does not
            // parse, returns false with an empty docdateformat.
            docdateformat = "";
            DateTime docdate;

            //---- TRAITEMENT
            if (docdateparam.Length == 0)
            {
                docdateformat = DateTime.Now.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.DateFormat);
            }
            else
            {
                if (DateTime.TryParse(docdateparam, out docdate))
                {
                    docdateformat = System.Convert.ToDateTime(docdate).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.DateFormat);
                }
                else
                {
                    if (docdateparam.Length == 4 | docdateparam.Length == 8)
                    {
                        if (docdateparam.Length == 4)
                        {
                            docdateparam = docdateparam + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode;
                        }

                        // Characters 0-1 are taken as the day, 2-3 as the month and 4-7 as the
                        // year, so the rebuilt text needs eight characters.
                        string tmpdate = docdateparam.Substring(0, 2) + "/" + docdateparam.Substring(2, 2) + "/" + docdateparam.Substring(4, 4);

                        if (DateTime.TryParse(tmpdate, out docdate))
                        {
                            docdateformat = System.Convert.ToDateTime(docdate).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.DateFormat);
                        }
                        else
                        {
                            result = false;
                        }
                    }
                    else
                    {
                        result = false;
                    }
                }
            }
            //---- RENVOI LE RESULTAT
            return result;
        }

        /// <summary>
        /// Sets the Save button only when the period's status is not 99; with status 99 the button
        /// keeps its current state.
        /// </summary>
        private void BudgetsModif_MaintToolbar(bool paramEnabled)
        {
            if (VariablesGlobales.Globales.Get_Exercice_Statut(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode) != 99)
            {
                this.tstEntries_Internes_Save.Enabled = paramEnabled;
            }
        }
        #endregion

        #region "toolStrip"
        /// <summary>
        /// A save is refused with a message when nothing has changed since loading or the last
        /// save. Ctrl+S and PageDown follow the same rule.
        /// </summary>
        private void tstEntries_Internes_Save_Click(object sender, EventArgs e)
        {
            //---- TRAITEMENT
            if (this.DocModif)
                BudgetsModif_Save();
            else
                MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab058", "Il n'y a aucune saisie à enregistrer !"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        /// <summary>
        /// With unsaved changes, the user must confirm (the default is No) before the entry is
        /// cleared.
        /// </summary>
        private void tstEntries_Internes_New_Click(object sender, EventArgs e)
        {
            //---- TRAITEMENT
            if (this.DocModif)
            {
                if (MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab041", "Les données actuelles n'ont pas été sauvegardées.") + "\n" + VariablesGlobales.Globales.Get_Translation(RM, "msgLab042", "Voulez-vous continuer sans sauvegarder ?"), this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes)
                {
                    BudgetsModif_New();
                }
            }
            else
            {
                BudgetsModif_New();
            }
        }
        #endregion

        #region "DATE"
        private void txtDate_Validated(object sender, EventArgs e)
        {
            // Leaving the date box clears its error icon whatever its content;
            // BudgetsModif_Validated sets it again on save if the box is still empty.
            errorMain.SetError(this.txtDate, null);
        }

        private void txtDate_TextChanged(object sender, EventArgs e)
        {
            // Only edits made after BudgetsModif_New or BudgetsModif_Load finished filling the
            // fields count as changes.
            if (this.DocInit)
            {
                this.DocModif = true;
            }
        }

        private void txtDate_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter is marked handled so the text box does no default processing of it; navigation
            // happens in txtDate_KeyDown instead.
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Enter checks and normalises the date, then moves on: to the item number if it is
        /// editable, otherwise to the comment. A date outside the period's year asks for
        /// confirmation, and on Yes focus goes to the item number. A date that cannot be read shows
        /// a message and reselects the text. Shift+Enter keeps focus on the date.
        /// </summary>
        private void txtDate_KeyDown(object sender, KeyEventArgs e)
        {
            //---- PREPARATION DES VARIABLES
            string docDateFormat = "";

            if (e.KeyCode == Keys.Return | e.KeyCode == Keys.Return)
            {
                //------ VALIDATION DE LA DATE
                if (!e.Shift)
                {
                    if (BudgetsModif_ValideDocDate(this.txtDate.Text, out docDateFormat))
                    {
                        this.txtDate.Text = docDateFormat;

                        // Compares the date's four-digit year with SignPeriode as strings, so
                        // 15/03/2020 in period 2021 triggers the question. Convert.ToDateTime
                        // reads the reformatted text with the current culture.
                        if (System.Convert.ToDateTime(txtDate.Text).ToString("yyyy").CompareTo(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode) != 0)
                        {
                            // The default button is Yes. On No, focus stays in the date box for
                            // correction.
                            if (System.Windows.Forms.MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab062", "Cette date est en dehors de l'exercice en cours !") + "\n" + VariablesGlobales.Globales.Get_Translation(RM, "msgLab063", "Voulez-vous confirmer cette date ?"), this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.Yes)
                            {
                                txtRef.SelectAll();
                                txtRef.Focus();
                            }
                        }
                        else
                        {
                            if (this.txtRef.Enabled)
                            {
                                txtRef.SelectAll();
                                txtRef.Focus();
                            }
                            else
                            {
                                this.txtComment.SelectAll();
                                this.txtComment.Focus();
                            }
                        }
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab064", "Le format de la date n'est pas valide"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        txtDate.SelectAll();
                        txtDate.Focus();
                    }
                }
                else
                {
                    this.txtDate.Focus();
                }
            }
        }
        #endregion

        #region "RÉFÉRENCE"
        /// <summary>
        /// Swallows Enter the same way as the date box; the designer wires this handler to txtRef.
        /// </summary>
        private void txtStage03_Ref_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Enter on a number starting with R or D, in either case, runs BudgetsModif_Account_Find.
        /// Any other or empty text clears the budget labels and reports that the number must start
        /// with R or D. Shift+Enter goes back to the date.
        /// </summary>
        private void txtRef_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return | e.KeyCode == Keys.Return)
            {
                //------ CHARGEMENT DES COMPTES SI NECESSAIRE
                if (!e.Shift)
                {
                    if (this.txtRef.Text.Length > 0)
                    {
                        if (this.txtRef.Text.Substring(0, 1).ToUpper() == "R" || this.txtRef.Text.Substring(0, 1).ToUpper() == "D")
                        {
                            BudgetsModif_Account_Find();
                        }
                        else
                        {
                            lblBudget.Text = "";
                            lblPreced.Text = "";

                            System.Windows.Forms.MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab081", "Le champ 'Numéro d'article' doit commencer par 'R' ou 'D' !"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            txtRef.SelectAll();
                            txtRef.Focus();
                        }
                    }
                    else
                    {
                        lblBudget.Text = "";
                        lblPreced.Text = "";

                        System.Windows.Forms.MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab081", "Le champ 'Numéro d'article' doit commencer par 'R' ou 'D' !"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        txtRef.SelectAll();
                        txtRef.Focus();
                    }
                }
                else
                {
                    if (txtDate.Enabled)
                    {
                        this.txtDate.SelectAll();
                        this.txtDate.Focus();
                    }
                }
            }
        }
        #endregion

        #region "COMMENTAIRE"
        private void txtComment_TextChanged(object sender, EventArgs e)
        {
            // As with the other fields, only user edits made after loading mark the entry as
            // changed.
            if (this.DocInit)
            {
                this.DocModif = true;
            }
        }

        private void txtComment_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Enter moves to the amount. Shift+Enter goes back to the item number, or to the date when
        /// the item number is locked for an edited entry.
        /// </summary>
        private void txtComment_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return | e.KeyCode == Keys.Return)
            {
                if (!e.Shift)
                {
                    this.txtMont.Focus();
                }
                else
                {
                    if (this.txtRef.Enabled)
                    {
                        this.txtRef.SelectAll();
                        this.txtRef.Focus();
                    }
                    else
                    {
                        txtDate.SelectAll();
                        txtDate.Focus();
                    }
                }
            }
        }
        #endregion

        #region "MONTANT"
        private void txtMont_TextChanged(object sender, EventArgs e)
        {
            // Changes to the amount count only after loading has finished, like the other fields.
            if (this.DocInit)
            {
                this.DocModif = true;
            }
        }

        /// <summary>
        /// Filters the characters typed into the amount. Digits pass except the superscripts ² and
        /// ³, which Char.IsNumber also counts as numbers. Control keys such as Backspace pass, and
        /// of the remaining characters only the first character of the culture's decimal separator,
        /// '-' and '/' are allowed. Enter is swallowed as in the other boxes.
        /// </summary>
        private void txtMont_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
            }
            else
            {
                if (Char.IsNumber(e.KeyChar))
                {
                    if (e.KeyChar == '²' | e.KeyChar == '³')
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
                    if (Char.IsControl(e.KeyChar))
                    {
                        e.Handled = false;
                    }
                    else
                    {
                        if (e.KeyChar == System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator[0] | e.KeyChar == '-' | e.KeyChar == '/')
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
        /// Enter reformats and checks the amount. Text that does not parse becomes 0 and, like a
        /// typed zero, gets an error icon without moving on. A non-zero amount recomputes lblNouv
        /// and runs the budget check; when accepted, it marks the entry changed and moves to the
        /// comment. Empty text gets an error icon, and Shift+Enter moves to the comment.
        /// </summary>
        private void txtMont_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return | e.KeyCode == Keys.Return)
            {
                //------ VERIFICATION DE DU MONTANT
                if (!e.Shift)
                {
                    if (txtMont.Text.Length > 0)
                    {
                        errorMain.SetError(this.txtMont, null);

                        double checkMontant;
                        // A failed parse leaves checkMontant at 0, which the zero test below turns
                        // into the invalid-amount error.
                        double.TryParse(txtMont.Text, out checkMontant);
                        txtMont.Text = checkMontant.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);

                        if (checkMontant == 0)
                        {
                            errorMain.SetError(this.txtMont, VariablesGlobales.Globales.Get_Translation(RM, "msgLab049", "Le champ 'Montant' n'est pas valide !"));
                        }
                        else
                        {
                            txtMont.Text = checkMontant.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);

                            double double1;
                            double double2;


                            // The labels are parsed back from their formatted text, and a label
                            // that does not parse counts as 0. For example, an amount of -200 with
                            // a budget of 1000 and previous amendments of 150 shows 950.
                            double.TryParse(lblBudget.Text, out double1);
                            double.TryParse(lblPreced.Text, out double2);

                            lblNouv.Text = (checkMontant + double1 + double2).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);

                            if (BudgetsModif_Budget_Alerte(txtRef.Text, VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode, checkMontant))
                            {
                                // The reformatting above may already have set DocModif through
                                // TextChanged; this also counts the accepted amount as a change.
                                if (this.DocInit)
                                {
                                    this.DocModif = true;
                                }

                                txtComment.Focus();
                            }
                        }
                    }
                    else
                    {
                        errorMain.SetError(this.txtMont, VariablesGlobales.Globales.Get_Translation(RM, "msgLab083", "Le champ 'Montant' ne peut pas être vide !"));
                    }
                }
                else
                {
                    txtComment.Focus();
                }
            }
        }
        #endregion


        /// <summary>
        /// Enter on the pick grid hides it and, when a row is selected, loads that item through
        /// BudgetsModif_Account_Load. Escape hides it and returns focus to the item number.
        /// </summary>
        private void dtgStage03_Account_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return | e.KeyCode == Keys.Return)
            {
                this.dtg_Account.Visible = false;
                if (dtg_Account.SelectedRows.Count != 0)
                {
                    BudgetsModif_Account_Load();
                }
            }
            else if (e.KeyCode == Keys.Escape)
            {
                this.dtg_Account.Visible = false;
                this.txtRef.Focus();
            }
        }

        /// <summary>
        /// A double-click does the same as Enter in dtgStage03_Account_KeyDown.
        /// </summary>
        private void dtgStage03_DoubleClick(object sender, EventArgs e)
        {
            this.dtg_Account.Visible = false;
            if (dtg_Account.SelectedRows.Count != 0)
            {
                BudgetsModif_Account_Load();
            }
        }

        /// <summary>
        /// Focus set during construction happens before the form is visible, so the date is
        /// selected again here, letting typing replace it.
        /// </summary>
        private void frmBudgetsModif_Shown(object sender, EventArgs e)
        {
            //---- FOCUS
            if (txtDate.Enabled)
            {
                txtDate.SelectAll();
                txtDate.Focus();
            }
        }

        /// <summary>
        /// Unsaved changes ask for confirmation; the default is No, which cancels the close.
        /// Whenever the close goes ahead, BudgetsModif_BudgetsMaintainOnEntries runs with UpDateBud
        /// and may open refresh dialogs before the form goes away.
        /// </summary>
        private void frmBudgetsModif_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.DocModif)
            {
                if (MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab041", "Les données actuelles n'ont pas été sauvegardées.") + "\n" + VariablesGlobales.Globales.Get_Translation(RM, "msgLab042", "Voulez-vous continuer sans sauvegarder ?"), this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.No)
                {
                    /* ANNULATION CLOSE FORM */
                    e.Cancel = true;
                }
                else
                {
                    BudgetsModif_BudgetsMaintainOnEntries(UpDateBud);
                }
            }
            else
            {
                BudgetsModif_BudgetsMaintainOnEntries(UpDateBud);
            }
        }

        /// <summary>
        /// KeyPreview lets the form see keys before the focused control. While the item pick grid
        /// is visible this handler does nothing, so Enter and Escape reach the grid. Otherwise
        /// Escape or Alt+F4 closes the form through the FormClosing prompt, and Ctrl+N or Insert
        /// starts a new entry after confirming unsaved changes. Ctrl+S or PageDown (Keys.Next)
        /// saves when something has changed.
        /// </summary>
        private void frmBudgetsModif_KeyDown(object sender, KeyEventArgs e)
        {
            if (!dtg_Account.Visible)
            {
                if (e.KeyCode == Keys.Escape || (e.Alt && e.KeyCode == Keys.F4))
                {
                    this.Close();
                }
                else if (e.Control)
                {
                    switch (e.KeyCode)
                    {
                        case Keys.P:
                            break;
                        case Keys.N:
                            if (DocModif)
                            {
                                if (MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab041", "Les données actuelles n'ont pas été sauvegardées.") + "\n" + VariablesGlobales.Globales.Get_Translation(RM, "msgLab042", "Voulez-vous continuer sans sauvegarder ?"), this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes)
                                {
                                    BudgetsModif_New();
                                }
                            }
                            else
                            {
                                BudgetsModif_New();
                            }
                            break;
                        case Keys.S:
                            if (this.DocModif)
                                BudgetsModif_Save();
                            else
                                MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab058", "Il n'y a aucune saisie à enregistrer !"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            break;
                        case Keys.O:
                            break;
                    }
                }
                else
                {
                    switch (e.KeyCode)
                    {
                        case Keys.F9:

                            break;
                        case Keys.Insert:
                            if (DocModif)
                            {
                                if (MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab041", "Les données actuelles n'ont pas été sauvegardées.") + "\n" + VariablesGlobales.Globales.Get_Translation(RM, "msgLab042", "Voulez-vous continuer sans sauvegarder ?"), this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes)
                                {
                                    BudgetsModif_New();
                                }
                            }
                            else
                            {
                                BudgetsModif_New();
                            }
                            break;
                        case Keys.Next:
                            if (this.DocModif)
                                BudgetsModif_Save();
                            else
                                MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab058", "Il n'y a aucune saisie à enregistrer !"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                            break;
                    }
                }
            }
        }

        private void Help01_MouseHover(object sender, EventArgs e)
        {
            // Hovering the help button shows the sign rule: a positive amount increases the budget
            // and a negative one decreases it, which matches budgmodsigne in Save.
            toolTip1.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab101", "Un montant POSITIF pour une AUGMENTATION ou un montant NEGATIF pour une DIMINUTION"), Help01);
        }

        private void dtgStage04_List_DoubleClick(object sender, EventArgs e)
        {
        }

        private void txtRef_TextChanged(object sender, EventArgs e)
        {
            // Editing the item number counts as a change once loading has finished. This includes
            // the full number written back by BudgetsModif_Account_Find and
            // BudgetsModif_ItemsValues.
            if (this.DocInit)
            {
                this.DocModif = true;
            }
        }

        private void tstEntries_Internes_Preview_Click(object sender, EventArgs e)
        {
            // Opens the report form for the period's budget amendments as a modal dialog; the
            // other arguments are passed as they stand.
            frmEditions myfrmEditions = new frmEditions("BUDGETSAISIESMODIF", 0, VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode, "", false);
            myfrmEditions.ShowDialog();
        }

        private void rdbChoix01_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves to the date box when it is enabled, with its text selected.
            if (e.KeyCode == Keys.Return | e.KeyCode == Keys.Return)
            {
                if (this.txtDate.Enabled)
                {
                    this.txtDate.SelectAll();
                    this.txtDate.Focus();
                }
            }
        }

        private void tstEntries_Internes_List_Click(object sender, EventArgs e)
        {
            // The List button hides the entry panel through BudgetsModif_View(2), which also
            // clears the changed and new flags.
            BudgetsModif_View(2);
        }

        private void dtg_List_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Double-clicking an amendment loads it for editing. The id is read from the selected
            // row, converted to Int32 and then widened to long for BudgetsModif_Load.
            BudgetsModif_Load(Convert.ToInt32(dtg_List.SelectedRows[0].Cells["BUDGMODID"].Value.ToString()));
        }

        private void dtg_Account_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter on the pop-up hides it and, when a row is selected, fills the labels through
            // BudgetsModif_ItemsValues. It then moves to the amount with its text selected for
            // overtyping. Escape only hides the pop-up and moves to the amount.
            if (e.KeyCode == Keys.Return | e.KeyCode == Keys.Return)
            {
                this.dtg_Account.Visible = false;
                if (dtg_Account.SelectedRows.Count != 0)
                {
                    BudgetsModif_ItemsValues();
                    txtMont.Focus();
                    txtMont.SelectionStart = 0;
                    txtMont.SelectionLength = txtMont.Text.Length;
                }
            }
            else if (e.KeyCode == Keys.Escape)
            {
                this.dtg_Account.Visible = false;
                this.txtMont.Focus();
            }
        }

        private void dtg_Account_DoubleClick(object sender, EventArgs e)
        {
            // Does the same as Enter in dtg_Account_KeyDown: hides the pop-up, fills the labels
            // from the selected row and selects the amount.
            this.dtg_Account.Visible = false;
            if (dtg_Account.SelectedRows.Count != 0)
            {
                BudgetsModif_ItemsValues();
                txtMont.Focus();
                txtMont.SelectionStart = 0;
                txtMont.SelectionLength = txtMont.Text.Length;
            }
        }
    }
}
