/*
 * Lets a user record budget adjustments, as positive or negative amounts, against a budgeted item
 * of the current period, list that item's earlier adjustments, reopen one and save it to the
 * database. Entry runs by keyboard through date, item reference, comment and amount: Enter in each
 * box validates it and moves focus, while the TextChanged handlers raise DocModif once DocInit is
 * set. A reference starting with R or D is resolved by BudgetsModif_Account_Find, either directly
 * or through the dtg_Account picker, which fills the budget labels and the adjustment list.
 * BudgetsModif_Save validates, warns when a decrease exceeds what is left, writes the adjustment,
 * recomputes the item's stored modification total and may open frmAutoBudgets for later periods.
 * DocNew and lgDocID, set by BudgetsModif_New or BudgetsModif_Load, decide whether a save inserts
 * or updates.
 */
namespace MILELIN
{
  using System;
  using System.ComponentModel;
  using System.Data;
  using System.Windows.Forms;

  public partial class frmBudgetsAjustement : Form
  {
    /// <summary>
    /// Holds the per-field error icons set by BudgetsModif_Validated and the key handlers;
    /// BudgetsModif_New and BudgetsModif_Load clear the date and amount icons.
    /// </summary>
    private System.Windows.Forms.ErrorProvider errorMain;
    /// <summary>
    /// Container for components the designer creates with it, such as errorMain and toolTip1;
    /// Dispose releases it when the form is disposed with managed resources.
    /// </summary>
    private IContainer components = null; //Required by the Windows Form Designer

    private ToolStrip tstEntriesInternes;
    private ToolStripButton tstEntries_Internes_New;
    private ToolStripButton tstEntries_Internes_List;
    private ToolStripButton tstEntries_Internes_Save;
    private ToolStripButton tstEntries_Internes_Preview;
    private ToolStripButton tstEntries_Internes_Delete;
    private SplitContainer spcJournalSaisies;
    private Panel pnlJournalSaisies;
    private Panel pnlStage1;
    private Panel pnlCmdStage1;
    private GroupBox grbDocument;
    private DataGridView dtg_Account;
    private TextBox txtMont;
    private TextBox txtComment;
    private TextBox txtRef;
    private Label label22;
    private Label label21;
    private Label label20;
    private Label label17;
    private TextBox txtDate;
    private ListBox lstDocName;
    private Label lblDate;
    private GroupBox grbSelect;
    private Label lblDocName;
    private Label lblDocument;
    private ToolStripButton tstEntries_Internes_Open;
    private ToolStripSeparator toolStripSeparator1;
    private ToolStripLabel tslInternesStatut;
    private Label lblLib;
    private Label lblTotal;
    private Button Help01;
    private Label lblNouv;
    private Label label6;
    private Label lblPreced;
    private Label label4;
    private Label lblBudget;
    private Label label2;
    private DataGridView dtg_List;
    private GroupBox groupBox1;
    /// <summary>
    /// Resource manager over this form's resources, passed to every Get_Translation call; the
    /// constructor creates it before BudgetsModif_Init builds the translated grid headers.
    /// </summary>
    private System.Resources.ResourceManager RM = null;

    /// <summary>
    /// Id (budgmodid) of the adjustment being edited, or 0 for a new one; the update branch of
    /// BudgetsModif_Save uses it as its where key.
    /// </summary>
    private long lgDocID = 0;
    /// <summary>
    /// Set when the user changes a field after initialisation; Save only proceeds when it is true,
    /// and New, Insert, Ctrl+N and closing ask before discarding. A successful save, New, Load and
    /// view 2 reset it.
    /// </summary>
    private bool DocModif = false;
    /// <summary>
    /// Suppresses DocModif while fields are written by code: New and Load set it false before
    /// filling the text boxes and true afterwards, so only user edits mark the entry as modified.
    /// </summary>
    private bool DocInit = false;
    /// <summary>
    /// Chooses the insert branch of BudgetsModif_Save when true (after BudgetsModif_New) and the
    /// update by lgDocID when false (after BudgetsModif_Load or view 2).
    /// </summary>
    private bool DocNew = false;
    /// <summary>
    /// Passed to BudgetsModif_BudgetsMaintainOnEntries when the form closes; true would add the
    /// check on the period two ahead before the pending-period pass. Init sets it to false.
    /// </summary>
    private bool UpDateBud = false;
    private System.Data.DataTable TblEntries = new System.Data.DataTable();

    /// <summary>
    /// Order matters: the resource manager first, then the designer controls, then the background
    /// of the collapsed left split panel, then the grid columns and a blank entry through
    /// BudgetsModif_Init.
    /// </summary>
    public frmBudgetsAjustement()
    {
      RM = new System.Resources.ResourceManager("MILELIN.frmBudgetsAjustement", typeof(frmBudgetsAjustement).Assembly);

      InitializeComponent();

      VariablesGlobales.Globales.SetBackGroundImage(spcJournalSaisies.Panel1);

      // Must follow InitializeComponent, since it adds grid columns and writes into controls that
      // only exist afterwards.
      BudgetsModif_Init();
    }

    //Variables pour la gestion des boutons sur le document
    private Label lblDocCurrent;

    private void BudgetsModif_Init()
    {
      //Intialisation
      lgDocID = 0;
      UpDateBud = false;

      DocInit = false;

      //PANEL 1
      pnlStage1.Dock = System.Windows.Forms.DockStyle.Fill;

      //Date
      txtDate.Text = System.DateTime.Now.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.DateFormat);

      //Compte
      dtg_Account.Dock = DockStyle.Fill;
      // With AutoGenerateColumns off, only the columns added below exist; each binds to the query
      // field of the same name through DataPropertyName, and the hidden ones still carry values
      // that BudgetsModif_Account_Find and BudgetsModif_Account_Load read back by name.
      dtg_Account.AutoGenerateColumns = false;

      // Declare a DataGridViewTextBoxColumn object.
      DataGridViewColumn ColumnTmp1 = new DataGridViewTextBoxColumn();
      // Initialize the DataGridViewColumn.
      ColumnTmp1.Name = "BUDGDETBUDID";
      ColumnTmp1.DataPropertyName = ColumnTmp1.Name;
      ColumnTmp1.Width = 80;
      ColumnTmp1.Visible = false;
      dtg_Account.Columns.Add(ColumnTmp1);

      // Declare a DataGridViewTextBoxColumn object.
      ColumnTmp1 = new DataGridViewTextBoxColumn();
      // Initialize the DataGridViewColumn.
      ColumnTmp1.Name = "CARTID";
      ColumnTmp1.DataPropertyName = ColumnTmp1.Name;
      ColumnTmp1.ToolTipText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab024", "Numéro");
      ColumnTmp1.HeaderText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab024", "Numéro");
      // Hidden, but its value is read by name to test whether the item can be posted to and to
      // query the item's adjustments.
      ColumnTmp1.Visible = false;
      dtg_Account.Columns.Add(ColumnTmp1);

      // Declare a DataGridViewTextBoxColumn object.
      ColumnTmp1 = new DataGridViewTextBoxColumn();
      // Initialize the DataGridViewColumn.
      ColumnTmp1.Name = "CARTNUM";
      ColumnTmp1.DataPropertyName = ColumnTmp1.Name;
      ColumnTmp1.ToolTipText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab025", "Numéro de l'article");
      ColumnTmp1.HeaderText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab026", "Numéro");
      ColumnTmp1.Width = 150;
      dtg_Account.Columns.Add(ColumnTmp1);

      // Under the Dutch UI culture the Dutch name column comes first, otherwise the French one.
      // Both languages are added in either case because later code reads cells named "CARTNAME" or
      // "CARTINFO" plus CurrentLanguage, so whichever suffix that holds must match one of these
      // columns.
      if (System.Threading.Thread.CurrentThread.CurrentUICulture == VariablesGlobales.Globales.DutchCulture)
      {
        // Declare a DataGridViewTextBoxColumn object.
        ColumnTmp1 = new DataGridViewTextBoxColumn();
        // Initialize the DataGridViewColumn.
        ColumnTmp1.Name = "CARTNAMENL";
        ColumnTmp1.DataPropertyName = ColumnTmp1.Name;
        ColumnTmp1.ToolTipText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab074", "Libellé de l'article en Néerlandais");
        ColumnTmp1.HeaderText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab075", "Néerlandais");
        ColumnTmp1.Width = 329;
        dtg_Account.Columns.Add(ColumnTmp1);

        // Declare a DataGridViewTextBoxColumn object.
        ColumnTmp1 = new DataGridViewTextBoxColumn();
        // Initialize the DataGridViewColumn.
        ColumnTmp1.Name = "CARTNAMEFR";
        ColumnTmp1.DataPropertyName = ColumnTmp1.Name;
        ColumnTmp1.ToolTipText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab027", "Libellé de l'article");
        ColumnTmp1.HeaderText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab028", "Libellé");
        ColumnTmp1.Width = 329;
        dtg_Account.Columns.Add(ColumnTmp1);

        // Declare a DataGridViewTextBoxColumn object.
        ColumnTmp1 = new DataGridViewTextBoxColumn();
        // Initialize the DataGridViewColumn.
        ColumnTmp1.Name = "CARTINFONL";
        ColumnTmp1.DataPropertyName = ColumnTmp1.Name;
        ColumnTmp1.ToolTipText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab097", "Information en Néerlandais");
        ColumnTmp1.HeaderText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab097", "Information en Néerlandais");
        ColumnTmp1.Width = 300;
        // The information texts stay hidden; the one matching CurrentLanguage goes into the Help01
        // tooltip once an item is chosen.
        ColumnTmp1.Visible = false;
        dtg_Account.Columns.Add(ColumnTmp1);

        // Declare a DataGridViewTextBoxColumn object.
        ColumnTmp1 = new DataGridViewTextBoxColumn();
        // Initialize the DataGridViewColumn.
        ColumnTmp1.Name = "CARTINFOFR";
        ColumnTmp1.DataPropertyName = ColumnTmp1.Name;
        ColumnTmp1.ToolTipText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab096", "Information en Français");
        ColumnTmp1.HeaderText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab096", "Information en Français");
        ColumnTmp1.Width = 300;
        ColumnTmp1.Visible = false;
        dtg_Account.Columns.Add(ColumnTmp1);
      }
      else
      {
        // Declare a DataGridViewTextBoxColumn object.
        ColumnTmp1 = new DataGridViewTextBoxColumn();
        // Initialize the DataGridViewColumn.
        ColumnTmp1.Name = "CARTNAMEFR";
        ColumnTmp1.DataPropertyName = ColumnTmp1.Name;
        ColumnTmp1.ToolTipText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab027", "Libellé de l'article");
        ColumnTmp1.HeaderText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab028", "Libellé");
        ColumnTmp1.Width = 329;
        dtg_Account.Columns.Add(ColumnTmp1);

        // Declare a DataGridViewTextBoxColumn object.
        ColumnTmp1 = new DataGridViewTextBoxColumn();
        // Initialize the DataGridViewColumn.
        ColumnTmp1.Name = "CARTNAMENL";
        ColumnTmp1.DataPropertyName = ColumnTmp1.Name;
        ColumnTmp1.ToolTipText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab074", "Libellé de l'article en Néerlandais");
        ColumnTmp1.HeaderText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab075", "Néerlandais");
        ColumnTmp1.Width = 329;
        dtg_Account.Columns.Add(ColumnTmp1);

        // Declare a DataGridViewTextBoxColumn object.
        ColumnTmp1 = new DataGridViewTextBoxColumn();
        // Initialize the DataGridViewColumn.
        ColumnTmp1.Name = "CARTINFOFR";
        ColumnTmp1.DataPropertyName = ColumnTmp1.Name;
        ColumnTmp1.ToolTipText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab096", "Information en Français");
        ColumnTmp1.HeaderText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab096", "Information en Français");
        ColumnTmp1.Width = 300;
        ColumnTmp1.Visible = false;
        dtg_Account.Columns.Add(ColumnTmp1);

        // Declare a DataGridViewTextBoxColumn object.
        ColumnTmp1 = new DataGridViewTextBoxColumn();
        // Initialize the DataGridViewColumn.
        ColumnTmp1.Name = "CARTINFONL";
        ColumnTmp1.DataPropertyName = ColumnTmp1.Name;
        ColumnTmp1.ToolTipText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab097", "Information en Néerlandais");
        ColumnTmp1.HeaderText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab097", "Information en Néerlandais");
        ColumnTmp1.Width = 300;
        ColumnTmp1.Visible = false;
        dtg_Account.Columns.Add(ColumnTmp1);
      }

      // Declare a DataGridViewTextBoxColumn object.
      ColumnTmp1 = new DataGridViewTextBoxColumn();
      // Initialize the DataGridViewColumn.
      ColumnTmp1.Name = "CARTCODE";
      ColumnTmp1.DataPropertyName = ColumnTmp1.Name;
      ColumnTmp1.ToolTipText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab029", "Compte général");
      ColumnTmp1.HeaderText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab029", "Compte général");
      ColumnTmp1.Width = 522;
      ColumnTmp1.Visible = false;
      dtg_Account.Columns.Add(ColumnTmp1);

      // Declare a DataGridViewTextBoxColumn object.
      ColumnTmp1 = new DataGridViewTextBoxColumn();
      // Initialize the DataGridViewColumn.
      ColumnTmp1.Name = "CARTCHA";
      ColumnTmp1.DataPropertyName = ColumnTmp1.Name;
      ColumnTmp1.Width = 80;
      ColumnTmp1.Visible = false;
      dtg_Account.Columns.Add(ColumnTmp1);

      // Declare a DataGridViewTextBoxColumn object.
      ColumnTmp1 = new DataGridViewTextBoxColumn();
      // Initialize the DataGridViewColumn.
      ColumnTmp1.Name = "CARTCLA";
      ColumnTmp1.DataPropertyName = ColumnTmp1.Name;
      ColumnTmp1.Width = 80;
      ColumnTmp1.Visible = false;
      dtg_Account.Columns.Add(ColumnTmp1);

      // Declare a DataGridViewTextBoxColumn object.
      ColumnTmp1 = new DataGridViewTextBoxColumn();
      // Initialize the DataGridViewColumn.
      ColumnTmp1.Name = "BUDGDETMOD01";
      // BUDGDETMOD01, BUDGDETMOD02 and BUDGDETBUDACT are hidden but feed the 'previous' and 'new'
      // totals and the budget label when an item is chosen.
      ColumnTmp1.DataPropertyName = ColumnTmp1.Name;
      ColumnTmp1.Width = 80;
      ColumnTmp1.Visible = false;
      dtg_Account.Columns.Add(ColumnTmp1);

      // Declare a DataGridViewTextBoxColumn object.
      ColumnTmp1 = new DataGridViewTextBoxColumn();
      // Initialize the DataGridViewColumn.
      ColumnTmp1.Name = "BUDGDETMOD02";
      ColumnTmp1.DataPropertyName = ColumnTmp1.Name;
      ColumnTmp1.Width = 80;
      ColumnTmp1.Visible = false;
      dtg_Account.Columns.Add(ColumnTmp1);

      // Declare a DataGridViewTextBoxColumn object.
      ColumnTmp1 = new DataGridViewTextBoxColumn();
      // Initialize the DataGridViewColumn.
      ColumnTmp1.Name = "BUDGDETBUDACT";
      ColumnTmp1.DataPropertyName = ColumnTmp1.Name;
      ColumnTmp1.Width = 80;
      ColumnTmp1.Visible = false;
      dtg_Account.Columns.Add(ColumnTmp1);

      //Liste
      dtg_List.AutoGenerateColumns = false;

      // Declare a DataGridViewTextBoxColumn object.
      ColumnTmp1 = new DataGridViewTextBoxColumn();
      // Initialize the DataGridViewColumn.
      ColumnTmp1.Name = "BUDGMODID";
      ColumnTmp1.DataPropertyName = ColumnTmp1.Name;
      ColumnTmp1.Visible = false;
      dtg_List.Columns.Add(ColumnTmp1);

      // Declare a DataGridViewTextBoxColumn object.
      ColumnTmp1 = new DataGridViewTextBoxColumn();
      // Initialize the DataGridViewColumn.
      ColumnTmp1.Name = "BUDGMODTYPE";
      ColumnTmp1.DataPropertyName = ColumnTmp1.Name;
      ColumnTmp1.Visible = false;
      dtg_List.Columns.Add(ColumnTmp1);

      // Declare a DataGridViewTextBoxColumn object.
      ColumnTmp1 = new DataGridViewTextBoxColumn();
      // Initialize the DataGridViewColumn.
      ColumnTmp1.Name = "BUDGMODDATE";
      ColumnTmp1.DataPropertyName = ColumnTmp1.Name;
      ColumnTmp1.ToolTipText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab104", "Date");
      ColumnTmp1.HeaderText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab104", "Date");
      ColumnTmp1.Width = 120;
      // Dates and amounts display with the DateFormat and AmountFormat of Signaletique, the same
      // formats BudgetsModif_Load uses to fill the text boxes from these cells.
      ColumnTmp1.DefaultCellStyle.Format = VariablesGlobales.Globales.dbFAEG.Signaletique.DateFormat;
      ColumnTmp1.Visible = true;
      dtg_List.Columns.Add(ColumnTmp1);

      // Declare a DataGridViewTextBoxColumn object.
      ColumnTmp1 = new DataGridViewTextBoxColumn();
      // Initialize the DataGridViewColumn.
      ColumnTmp1.Name = "BUDGMODMONT";
      ColumnTmp1.DataPropertyName = ColumnTmp1.Name;
      ColumnTmp1.ToolTipText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab105", "Montant");
      ColumnTmp1.HeaderText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab105", "Montant");
      ColumnTmp1.Width = 120;
      ColumnTmp1.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
      ColumnTmp1.DefaultCellStyle.Format = VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat;
      ColumnTmp1.Visible = true;
      dtg_List.Columns.Add(ColumnTmp1);

      // Declare a DataGridViewTextBoxColumn object.
      ColumnTmp1 = new DataGridViewTextBoxColumn();
      // Initialize the DataGridViewColumn.
      ColumnTmp1.Name = "BUDGMODCOMMENT";
      ColumnTmp1.DataPropertyName = ColumnTmp1.Name;
      ColumnTmp1.ToolTipText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab106", "Commentaire");
      ColumnTmp1.HeaderText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab106", "Commentaire");
      ColumnTmp1.Width = 545;
      ColumnTmp1.Visible = true;
      dtg_List.Columns.Add(ColumnTmp1);

      // Starts a blank entry only after the columns exist. Its MaintToolbar(true) call may enable
      // Save, but the lines below set Save again from IsExercice_UpDatable, so they decide the
      // final state.
      BudgetsModif_New();

      //Statut exercice
      tslInternesStatut.Visible = VariablesGlobales.Globales.Get_Exercice_Statut(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode) == 99;
      tstEntries_Internes_New.Enabled = VariablesGlobales.Globales.IsExercice_UpDatable(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode);
      tstEntries_Internes_Save.Enabled = VariablesGlobales.Globales.IsExercice_UpDatable(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode);
      tstEntries_Internes_Delete.Enabled = VariablesGlobales.Globales.IsExercice_UpDatable(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode);

      //Vérification si des mise à jour de budget doivent être faites
      BudgetsModif_BudgetsMaintainOnEntries(false);
    }

    //Initialisation d'une nouvelle saisie
    public void BudgetsModif_New()
    {
      // Resets to an empty entry dated today: DocNew true, lgDocID 0, reference box unlocked, then
      // view 1 and Save enabled unless the exercise status is 99.
      lgDocID = 0;
      lblTotal.Text = "0";
      errorMain.SetError(txtDate, null);
      errorMain.SetError(txtMont, null);
      // DocInit must be false before the text boxes are written, or their TextChanged handlers
      // would mark the blank entry as modified.
      DocInit = false;
      DocModif = false;
      DocNew = true;

      lblLib.Text = "";

      txtDate.Text = System.DateTime.Now.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.DateFormat);
      txtRef.Text = "";
      txtComment.Text = "";
      txtMont.Text = "";

      txtRef.Enabled = true;

      txtDate.SelectAll();
      txtDate.Focus();

      // From here on, any user edit sets DocModif.
      DocInit = true;

      BudgetsModif_View(1);
      BudgetsModif_MaintToolbar(true);
    }
	
	//Ouverture/chargement d'une saisie existante
    public void BudgetsModif_Load(long budgetID)
    {
      // Fills date, comment and amount from the selected row of dtg_List rather than from
      // budgetID, which is only kept in lgDocID for the later update; a row must be selected, as
      // dtg_List_CellDoubleClick checks.
      lgDocID = budgetID;

      errorMain.SetError(txtDate, null);
      errorMain.SetError(txtMont, null);
      DocInit = false;
      DocModif = false;
      DocNew = false;

      // Cell values pass through their string form and are reformatted with the Signaletique
      // formats; a value Convert cannot parse throws here.
      txtDate.Text = System.Convert.ToDateTime(dtg_List.SelectedRows[0].Cells["BUDGMODDATE"].Value.ToString()).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.DateFormat);
      txtComment.Text = dtg_List.SelectedRows[0].Cells["BUDGMODCOMMENT"].Value.ToString();
      txtMont.Text = System.Convert.ToDouble(dtg_List.SelectedRows[0].Cells["BUDGMODMONT"].Value.ToString()).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);

      // The reference keeps the item whose list is shown and is locked, so the item of an existing
      // adjustment cannot change; Enter in the date box then jumps to the comment.
      txtRef.Enabled = false;

      txtDate.SelectAll();
      txtDate.Focus();

      DocInit = true;
    }
	
	//Sauvegarde de la saisie
    public void BudgetsModif_Save()
    {
      // Budget header of the current period; zero or less means there is no budget to adjust and
      // the save is refused after the other checks pass.
      long budgID = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToLong("select budgid from budgets_items where budgperiode = '" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "'");
      long itemID = 0;
      double ItemAmount = 0;
      // Parsed again for the SQL text; BudgetsModif_Validated has already rejected text that does
      // not parse.
      double.TryParse(txtMont.Text, out ItemAmount);

      string strSql = "";

      // Order: field validation, the shortfall warning, budget and item checks, write of the
      // adjustment, recomputation of BUDGDETMOD01, refresh of later budgets, reload of the list.
      // Each check that fails stops before anything is written.
      if (BudgetsModif_Validated(out itemID))
      {
        if (BudgetsModif_Budget_Alerte(txtRef.Text, VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode, System.Convert.ToDouble(txtMont.Text)))
        {
          if (budgID > 0)
          {
            if (itemID > 0)
            {
              if (DocNew)
              {
                // Type 1, with sign 1 or -1 taken from the amount, zero counting as positive. The
                // creation timestamp and the typed date text are stored as strings, and quotes in
                // date and comment are doubled.
                strSql = "insert into budgets_items_modif (budgmoddtcrea, budgmodtype, budgmodsigne, budgmodbudid, budgmoditeid, budgmoddate, budgmodmont, budgmodperiode, budgmodcomment) values('";
                strSql += System.DateTime.Now + "',1,";
                if (ItemAmount >= 0) strSql += "1"; else strSql += "-1";
                strSql += "," + budgID + "," + itemID + ",'" + txtDate.Text.Replace("'", "''") + "'," + ItemAmount + ",'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "','" + txtComment.Text.Replace("'", "''") + "')";
              }
              else
              {
                // Editing keeps type, budget and item and rewrites timestamp, sign, date, amount
                // and comment of row lgDocID.
                strSql = "update budgets_items_modif set budgmoddtcrea = '" + System.DateTime.Now + "',";
                if (ItemAmount >= 0) strSql += "budgmodsigne = 1,"; else strSql += "budgmodsigne = -1,";
                strSql += "budgmoddate = '" + txtDate.Text.Replace("'", "''") + "',budgmodmont = " + ItemAmount + ",budgmodcomment = '" + txtComment.Text.Replace("'", "''") + "' where budgmodid = " + lgDocID;
              }
              //Edition de la requête
              if (strSql != "") VariablesGlobales.Globales.dbFAEG.Save_DataSet(strSql);

              // Stores the sum of every type-1 adjustment for this budget and item instead of
              // adding the new amount, so editing an entry does not count it twice. Example:
              // adjustments +500 and -200 give BUDGDETMOD01 = 300.
              strSql = "update budgets_items_details set budgdetmod01 = " + BudgetsModif_GetNewCredit(1, budgID, itemID) + " where budgdetbudid = " + budgID + " and budgdetiteid = " + itemID;
              if (strSql != "") VariablesGlobales.Globales.dbFAEG.Save_DataSet(strSql);

              //Mise à jour éventuelle des colonnes Budget -1 et -2
              BudgetsModif_MaintainBudM1OnSave(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode);

              // Reloads the item's adjustments by item number, ordered by date then id, so the new
              // or changed row appears in the list.
              strSql = "select * from budgets_items_modif,items where budgmoditeid = cartid and cartnum = '" + txtRef.Text.Replace("'", "''") + "' and budgmodperiode = '" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "' order by budgmoddate,budgmodid";
              System.Data.DataTable TblTemp1 = VariablesGlobales.Globales.dbFAEG.Get_Dataset(strSql).Tables[0];
              dtg_List.DataSource = TblTemp1;

              // DocNew itself is left unchanged, so a further save on this form takes the insert
              // branch again until an existing entry is loaded or view 2 is shown.
              if (DocNew) lgDocID = 0;
              DocModif = false;
              // The Save button stays disabled until BudgetsModif_New re-enables it, while the
              // keyboard shortcuts save again once an edit sets DocModif.
              BudgetsModif_MaintToolbar(false);
            }
            else
            {
              System.Windows.Forms.MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab039", "Impossible d'enregistrer la saisie !") + "\n" + VariablesGlobales.Globales.Get_Translation(RM, "msgLab085", "Le champ 'Numéro d'article' n'est pas valide !"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
          }
          else
          {
            System.Windows.Forms.MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab039", "Impossible d'enregistrer la saisie !") + "\n" + VariablesGlobales.Globales.Get_Translation(RM, "msgLab108", "Budget non valide"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
          }
        }
        else
        {
          txtMont.SelectAll();
          txtMont.Focus();
        }
      }
      else
      {
        System.Windows.Forms.MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab039", "Impossible d'enregistrer la saisie !") + "\n" + VariablesGlobales.Globales.Get_Translation(RM, "msgLab040", "(Certaines zones ne sont pas valides)"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
      }
    }
        
    #region "FONCTIONS PERSONNALISEES"    

    /// <summary>
    /// Offers to refresh later budgets through frmAutoBudgets in mode "CPT". With isEntries true it
    /// first checks the budget two periods ahead with budgstatut below 3: Yes opens the refresh, No
    /// flags that period budgstatutdef = false. The second pass, over every flagged period in
    /// period order, runs when isEntries is false or when the last first-stage answer was Yes;
    /// finding no row in the first stage skips it.
    /// </summary>
    private void BudgetsModif_BudgetsMaintainOnEntries(bool isEntries)
    {
      bool mwfResult = false;

      if (isEntries)
      {
        // Treats SignPeriode as an integer: for period P this looks for budget P+2; a non-numeric
        // period makes Convert.ToInt32 throw.
        System.Data.DataSet tmpDst = VariablesGlobales.Globales.dbFAEG.Get_Dataset("select budgperiode from budgets_items where budgperiode = '" + (Convert.ToInt32(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode) + 2).ToString() + "' and budgstatut < 3 order by budgperiode");
        if (tmpDst.Tables.Count > 0)
        {
          if (tmpDst.Tables[0].Rows.Count > 0)
          {
            foreach (System.Data.DataRow tmpRow in tmpDst.Tables[0].Rows)
            {
              // Each matching row gets its own prompt with No as default, and mwfResult keeps the
              // outcome of the last one.
              if (System.Windows.Forms.MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab100", "Les montants réalisés renseignés dans le budget suivant doivent être mis à jour :") + " " + tmpRow["budgperiode"].ToString() + "\n" + VariablesGlobales.Globales.Get_Translation(RM, "msgLab099", "Voulez-vous mettre ces montants à jour ?"), this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes)
              {
                this.Refresh();
                frmAutoBudgets tmpAutoBudgets = new frmAutoBudgets("CPT", tmpRow["budgperiode"].ToString());
                // The dialog is modal, so the loop waits for each refresh before the next prompt.
                tmpAutoBudgets.ShowDialog();
                tmpAutoBudgets.Close();
                mwfResult = true;
              }
              else
              {
                // Declining only flags the period; the flag is what the second pass, including the
                // one run when the form opens, looks for.
                VariablesGlobales.Globales.dbFAEG.Save_DataSet("update budgets_items set budgstatutdef = false where budgperiode = '" + tmpRow["budgperiode"].ToString() + "'");
                mwfResult = false;
              }
            }
          }
        }
      }
      else
      {
        // Without the first stage, the pending periods below are offered.
        mwfResult = true;
      }

      if (mwfResult)
      {
        // No here changes nothing in the database, so the period is offered again the next time
        // this runs.
        System.Data.DataSet tmpDst = VariablesGlobales.Globales.dbFAEG.Get_Dataset("select budgperiode from budgets_items where budgstatutdef = false and budgstatut < 3 order by budgperiode");
        if (tmpDst.Tables.Count > 0)
        {
          if (tmpDst.Tables[0].Rows.Count > 0)
          {
            foreach (System.Data.DataRow tmpRow in tmpDst.Tables[0].Rows)
            {
              if (System.Windows.Forms.MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab100", "Les montants réalisés renseignés dans le budget suivant doivent être mis à jour :") + " " + tmpRow["budgperiode"].ToString() + "\n" + VariablesGlobales.Globales.Get_Translation(RM, "msgLab099", "Voulez-vous mettre ces montants à jour ?"), this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes)
              {
                this.Refresh();
                frmAutoBudgets tmpAutoBudgets = new frmAutoBudgets("CPT", tmpRow["budgperiode"].ToString());
                tmpAutoBudgets.ShowDialog();
                tmpAutoBudgets.Close();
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
    /// After a save, refreshes the 'Budget - 1' and, when present, 'Budget - 2' columns of the next
    /// period's budget. For period P nothing happens unless budget P+1 exists with budgstatut below
    /// 3; if P+2 also exists the mode is "BUDMODM2", else "BUDMODM1", and both pass P+1. The user
    /// is informed but cannot decline.
    /// </summary>
    private void BudgetsModif_MaintainBudM1OnSave(string periode)
    {
      //Mise à jour de -1 ?
      System.Data.DataSet tmpDst = VariablesGlobales.Globales.dbFAEG.Get_Dataset("select budgperiode from budgets_items where budgperiode = '" + (Convert.ToInt32(periode) + 1).ToString() + "' and budgstatut < 3 order by budgperiode");
      if (tmpDst.Tables.Count > 0)
      {
        if (tmpDst.Tables[0].Rows.Count > 0)
        {
          //Mise à jour de -2 ?
          tmpDst = VariablesGlobales.Globales.dbFAEG.Get_Dataset("select budgperiode from budgets_items where budgperiode = '" + (Convert.ToInt32(periode) + 2).ToString() + "' and budgstatut < 3 order by budgperiode");
          if (tmpDst.Tables.Count > 0)
          {
            if (tmpDst.Tables[0].Rows.Count > 0)
            {
              // Refresh repaints this form before the modal refresh dialog opens.
              System.Windows.Forms.MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab114", "Les montants repris dans les colonnes 'Budget - 1' et 'Budget - 2' vont être mis à jour."), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
              this.Refresh();
              frmAutoBudgets tmpAutoBudgets = new frmAutoBudgets("BUDMODM2", (Convert.ToInt32(periode) + 1).ToString());
              tmpAutoBudgets.ShowDialog();
              tmpAutoBudgets.Close();
            }
            else
            {
              System.Windows.Forms.MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab113", "Les montants repris dans la colonne 'Budget - 1' vont être mis à jour."), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
              this.Refresh();
              frmAutoBudgets tmpAutoBudgets = new frmAutoBudgets("BUDMODM1", (Convert.ToInt32(periode) + 1).ToString());
              tmpAutoBudgets.ShowDialog();
              tmpAutoBudgets.Close();
            }
          }
        }
      }
    }

    private long BudgetsModif_GetItemID(string paramID)
    {
      // Exact match on the item number; a null argument becomes an empty string so Replace does
      // not throw.
      long tmpItemID = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = '" + (paramID ?? "").Replace("'", "''") + "'");

      return tmpItemID;
    }

    /// <summary>
    /// Resolves the typed reference to a budgeted item of the current period. The first letter
    /// picks the item type (R gives 1, D gives 2) and the text serves as a prefix, limited to
    /// non-deleted items with cartdiavis true and cartimputable false that have a budget detail row
    /// this period. Several matches open dtg_Account for picking, one fills the form directly, none
    /// reports an unknown number. Exceptions are shown in a message box instead of propagating.
    /// </summary>
    public void BudgetsModif_Account_Find()
    {
      int CartType = 1;
      string strSql = "";
      lblLib.Text = "";

      double Budget = 0;
      double Modif_01 = 0;
      double Modif_02 = 0;

      System.Data.DataTable TblItems = new DataTable();
      System.Data.DataTable TblTemp = new DataTable();

      try
      {				
        // The R/D test is repeated here as well as in txtRef_KeyDown; an empty box gets the same
        // message.
        if (txtRef.Text.Length > 0)
				{
          if (txtRef.Text.Substring(0, 1).ToUpper() == "R" || txtRef.Text.Substring(0, 1).ToUpper() == "D")
          {
            if (txtRef.Text.Substring(0, 1).ToUpper() == "R") CartType = 1; else CartType = 2;

            // Prefix match: "R1" finds R1, R10, R123 and so on, so a single hit may be a longer
            // number, which then replaces the typed text.
            strSql = "select cartid,cartnum,cartnamefr,cartnamenl,cartcode,cartinfofr,cartinfonl,cartcha,cartcla,budgdetbudid,budgdetbudact,budgdetmod01,budgdetmod02 from items,budgets_items_details where cartid = budgdetiteid and budgdetperiode = '" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "' and carttype = " + CartType + " and cartnum like('" + txtRef.Text.Replace("'", "''") + "%') and cartdeleted = false and cartdiavis = ";
            strSql += "true";
            strSql += " and cartimputable = false";
            strSql += " order by cartnum";
            TblItems = VariablesGlobales.Globales.dbFAEG.Get_Dataset(strSql).Tables[0];
            // Bound before the count is checked, because both the picker and the single-match
            // branch read values from the grid rows.
            dtg_Account.DataSource = TblItems;

            if (TblItems.Rows.Count > 0)
            {
              errorMain.SetError(txtRef, null);

              if (TblItems.Rows.Count > 1)
              {
                // The picker takes focus; its KeyDown handler loads the chosen row through
                // BudgetsModif_Account_Load, and the form KeyDown ignores keys while it is
                // visible.
                dtg_Account.Visible = true;
                dtg_Account.Focus();
              }
              else
              {
                // Proceeds when the item's cartimputable value is non-empty and not "TRUE" (case
                // ignored), in line with the query's cartimputable = false filter.
                if (BudgetsModif_Item_Not_Imputable(System.Convert.ToInt64(dtg_Account.Rows[0].Cells["CARTID"].Value.ToString()), VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode))
                {
                  // Tooltip text combines what Get_Classe returns for CARTCLA with the item
                  // information in the current language.
                  toolTip1.SetToolTip(Help01, VariablesGlobales.Globales.dbSys.Get_Classe(Convert.ToInt64(dtg_Account.Rows[0].Cells["CARTCLA"].Value.ToString())) + "\n" + dtg_Account.Rows[0].Cells["CARTINFO" + VariablesGlobales.Globales.CurrentLanguage].Value.ToString().Trim());

                  txtRef.Text = dtg_Account.Rows[0].Cells["CARTNUM"].Value.ToString().Trim();
                  lblLib.Text = dtg_Account.Rows[0].Cells["CARTNAME" + VariablesGlobales.Globales.CurrentLanguage].Value.ToString().Trim();

                  // A null figure reads as an empty string, so TryParse leaves 0.
                  double.TryParse(dtg_Account.Rows[0].Cells["BUDGDETBUDACT"].Value.ToString().Trim(), out Budget);
                  lblBudget.Text = Budget.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);

                  double.TryParse(dtg_Account.Rows[0].Cells["BUDGDETMOD01"].Value.ToString().Trim(), out Modif_01);
                  double.TryParse(dtg_Account.Rows[0].Cells["BUDGDETMOD02"].Value.ToString().Trim(), out Modif_02);
                  // 'Previous' is the sum of both stored modification columns and 'new' adds the
                  // base budget. Example: budget 1000, BUDGDETMOD01 300 and BUDGDETMOD02 0 give
                  // 300 and 1300.
                  lblPreced.Text = (Modif_01 + Modif_02).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);

                  lblNouv.Text = (Budget + Modif_01 + Modif_02).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);

                  // Adjustments of this item within this budget and period, ordered by date then
                  // id, for picking one to edit.
                  strSql = "select * from budgets_items_modif where budgmoditeid = " + dtg_Account.Rows[0].Cells["CARTID"].Value.ToString() + " and budgmodbudid = " + dtg_Account.Rows[0].Cells["BUDGDETBUDID"].Value.ToString() + " and budgmodperiode = '" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "' order by budgmoddate,budgmodid";
                  TblTemp = VariablesGlobales.Globales.dbFAEG.Get_Dataset(strSql).Tables[0];
                  dtg_List.DataSource = TblTemp;

                  // The picker is docked to fill the document group box, so it must be hidden to
                  // reveal the entry fields again.
                  dtg_Account.Visible = false;
                  txtComment.Focus();
                }
                else
                {
                  System.Windows.Forms.MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab082", "Impossible d'imputer sur cet article !") + "\n" + "(" + TblItems.Rows[0]["CARTNUM"].ToString().Trim() + ")", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                  errorMain.SetError(txtRef, VariablesGlobales.Globales.Get_Translation(RM, "msgLab082", "Impossible d'imputer sur cet article !"));
                }
              }
            }
            else
            {
              dtg_Account.Visible = false;
              System.Windows.Forms.MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab054", "Ce numéro d'article n'existe pas !"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
          }
          else
          {
            System.Windows.Forms.MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab103", "Le champ 'Numéro d'article' doit commencer par 'D' ou 'R' !"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            errorMain.SetError(txtRef, VariablesGlobales.Globales.Get_Translation(RM, "msgLab103", "Le champ 'Numéro d'article' doit commencer par 'D' ou 'R' !"));
          }
				}
				else
				{
          System.Windows.Forms.MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab103", "Le champ 'Numéro d'article' doit commencer par 'D' ou 'R' !"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
          errorMain.SetError(txtRef, VariablesGlobales.Globales.Get_Translation(RM, "msgLab103", "Le champ 'Numéro d'article' doit commencer par 'D' ou 'R' !"));
				}
      }
      catch (Exception excp)
      {
        System.Windows.Forms.MessageBox.Show(excp.ToString());
      }
    }

    /// <summary>
    /// Same as the single-match branch of BudgetsModif_Account_Find, but for the row chosen in the
    /// picker; callers hide the picker and check that a row is selected first.
    /// </summary>
    public void BudgetsModif_Account_Load()
    {
      double Budget = 0;
      double Modif_01 = 0;
      double Modif_02 = 0;
      System.Data.DataTable TblTemp = new DataTable();

      try
      {
        if (BudgetsModif_Item_Not_Imputable(System.Convert.ToInt64(dtg_Account.SelectedRows[0].Cells["CARTID"].Value.ToString()), VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode))
        {
          toolTip1.SetToolTip(Help01, VariablesGlobales.Globales.dbSys.Get_Classe(Convert.ToInt64(dtg_Account.SelectedRows[0].Cells["CARTCLA"].Value.ToString())) + "\n" + dtg_Account.SelectedRows[0].Cells["CARTINFO" + VariablesGlobales.Globales.CurrentLanguage].Value.ToString().Trim());

          txtRef.Text = dtg_Account.SelectedRows[0].Cells["CARTNUM"].Value.ToString().Trim();
          lblLib.Text = dtg_Account.SelectedRows[0].Cells["CARTNAME" + VariablesGlobales.Globales.CurrentLanguage].Value.ToString().Trim();

          double.TryParse(dtg_Account.SelectedRows[0].Cells["BUDGDETBUDACT"].Value.ToString().Trim(), out Budget);
          lblBudget.Text = Budget.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);

          double.TryParse(dtg_Account.SelectedRows[0].Cells["BUDGDETMOD01"].Value.ToString().Trim(), out Modif_01);
          double.TryParse(dtg_Account.SelectedRows[0].Cells["BUDGDETMOD02"].Value.ToString().Trim(), out Modif_02);
          lblPreced.Text = (Modif_01 + Modif_02).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);

          lblNouv.Text = (Budget + Modif_01 + Modif_02).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);


          string strSql = "select * from budgets_items_modif where budgmoditeid = " + dtg_Account.SelectedRows[0].Cells["CARTID"].Value.ToString() + " and budgmodbudid = " + dtg_Account.SelectedRows[0].Cells["BUDGDETBUDID"].Value.ToString() + " and budgmodperiode = '" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "' order by budgmoddate,budgmodid";
          TblTemp = VariablesGlobales.Globales.dbFAEG.Get_Dataset(strSql).Tables[0];
          dtg_List.DataSource = TblTemp;

          txtComment.Focus();
        }
        else
        {
          // The message shows the reference box text, which at this point is still what was typed
          // before the picker opened.
          System.Windows.Forms.MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab082", "Impossible d'imputer sur cet article !") + "\n" + "(" + txtRef.Text.Trim() + ")", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
          errorMain.SetError(txtRef, VariablesGlobales.Globales.Get_Translation(RM, "msgLab082", "Impossible d'imputer sur cet article !"));
          txtRef.Focus();
        }
      }
      catch (Exception excp)
      {
        System.Windows.Forms.MessageBox.Show(excp.ToString());
      }
    }

    /// <summary>
    /// Sums all adjustments of one type for a budget and item across every date; BudgetsModif_Save
    /// stores the type-1 sum in BUDGDETMOD01.
    /// </summary>
    private double BudgetsModif_GetNewCredit(int modifType, long budgID, long itemID)
    {
      double tmpModif = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(budgmodmont) as total from budgets_items_modif where budgmodbudid = " + budgID + " and budgmoditeid = " + itemID + " and budgmodtype = " + modifType);
      return tmpModif;
    }

    /// <summary>
    /// Returns false when cartimputable reads "FALSE" (case ignored) or the lookup gives an empty
    /// string; any other value gives true.
    /// </summary>
    private bool BudgetsModif_Item_Imputable(long ItemID, string Periode)
    {
      bool Imputable = true;

      string Strtmp = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalar("select cartimputable from items where cartid = " + ItemID);
      if (Strtmp.Length > 0)
      {
        if (Strtmp.ToUpper().CompareTo("FALSE") == 0) Imputable = false;
      }
      else
      {
        Imputable = false;
      }
      return Imputable;
    }

    /// <summary>
    /// Returns true when cartimputable is non-empty and not "TRUE" (case ignored), and false for
    /// "TRUE" or an empty lookup; callers proceed with the item only on true.
    /// </summary>
    private bool BudgetsModif_Item_Not_Imputable(long ItemID, string Periode)
    {
      bool Imputable = true;

      string Strtmp = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalar("select cartimputable from items where cartid = " + ItemID);
      if (Strtmp.Length > 0)
      {
        if (Strtmp.ToUpper().CompareTo("TRUE") == 0) Imputable = false;
      }
      else
      {
        Imputable = false;
      }
      return Imputable;
    }

    /// <summary>
    /// Warns only for decreases: a negative amount whose absolute value exceeds the base budget
    /// plus all recorded adjustments of the item in the period asks for confirmation, and No
    /// returns false. Example: budget 1000, adjustments -300, amount -800 give 700 &lt; 800, so the
    /// prompt appears.
    /// </summary>
    private bool BudgetsModif_Budget_Alerte(string ItemNum, string Periode, double ItemAmount)
    {
      double Budget = 0;
      double Modif_01 = 0;
      bool Continue = true;

      Budget = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(budgdetbudact) from budgets_items_details,items where budgdetiteid = cartid and cartnum = '" + (ItemNum ?? "").Replace("'", "''") + "' and budgdetperiode = '" + Periode + "'");
      // Covers every adjustment of the item in the period, whatever its type or budget id; when an
      // existing entry is being updated, its stored amount is still part of this sum.
      Modif_01 = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(budgmodmont) from budgets_items_modif,items where budgmoditeid = cartid and cartnum = '" + (ItemNum ?? "").Replace("'", "''") + "' and budgmodperiode = '" + Periode + "'");

      if (ItemAmount < 0)
        if (Budget + Modif_01 < Math.Abs(ItemAmount))
        {
          if (System.Windows.Forms.MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab094", "Le montant porté au budget de cet article n'est pas suffisant !") + "\n" + VariablesGlobales.Globales.Get_Translation(RM, "msgLab095", "Voulez-vous confirmer ce montant ?"), this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.No)
          {
            Continue = false;
          }
        }

      return Continue;
    }

    public void BudgetsModif_View(int viewnumparam)
    {
      // 1 shows the entry panel and focuses the date, 2 hides it and clears DocNew and DocModif,
      // any other value only shows the panel.
      switch (viewnumparam)
      {
        case 1:
          pnlStage1.Visible = true;
          txtDate.Focus();
          break;
        case 2:
          DocNew = false;
          DocModif = false;
          pnlStage1.Visible = false;
          txtDate.Focus();
          break;
        default:
          pnlStage1.Visible = true;
          break;
      }
    }

    public bool BudgetsModif_Validated(out long itemID)
    {
      // Checks all three fields even after a failure, so each invalid box gets its error icon;
      // itemID receives the id of the non-deleted item with exactly this reference, or 0. The date
      // is only checked for emptiness here.
      itemID = 0;
      bool retUD = true;

      if (txtDate.TextLength == 0)
      {
        errorMain.SetError(txtDate, VariablesGlobales.Globales.Get_Translation(RM, "msgLab046", "Le champ 'Date' ne peut pas être vide !"));
        retUD = false;
      }
      else
      {
        errorMain.SetError(txtDate, null);
      }

      if (txtMont.Text.Length == 0)
      {
        errorMain.SetError(txtMont, VariablesGlobales.Globales.Get_Translation(RM, "msgLab083", "Le champ 'Montant' ne peut pas être vide !"));
        retUD = false;
      }
      else
      {
        errorMain.SetError(txtMont, null);
        double result;
        if (!double.TryParse(txtMont.Text, out result))
        {
          errorMain.SetError(txtMont, VariablesGlobales.Globales.Get_Translation(RM, "msgLab049", "Le champ 'Montant' n'est pas valide !"));
          retUD = false;
        }
      }

      if (txtRef.Text.Length > 0)
      {
        itemID = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = '" + txtRef.Text.Replace("'", "''") + "' and cartdeleted = false");
        if (!(itemID > 0))
        {
          errorMain.SetError(txtRef, VariablesGlobales.Globales.Get_Translation(RM, "msgLab054", "Ce numéro d'article n'existe pas !"));
          retUD = false;
        }
      }
      else
      {
        errorMain.SetError(txtRef, VariablesGlobales.Globales.Get_Translation(RM, "msgLab107", "Le champ 'Numéro de l'article' ne peut pas être vide !"));
        retUD = false;
      }

      return retUD;
    }

    /// <summary>
    /// Normalises typed date text to DateFormat: empty gives today, text DateTime.TryParse accepts
    /// is reformatted, and otherwise four or eight characters are split 2+2+4 with slashes, so the
    /// current culture decides which part is day and which is month. Returns false with
    /// docdateformat empty when none works.
    /// </summary>
    private bool BudgetsModif_ValideDocDate(string docdateparam, out string docdateformat)
    {
      bool retUD = true;
      docdateformat = "";
      System.DateTime tmpDocDate;

      if (docdateparam.Length == 0)
      {
        docdateformat = System.DateTime.Now.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.DateFormat);
      }
      else
      {
        if (System.DateTime.TryParse(docdateparam, out tmpDocDate))
        {
          docdateformat = System.Convert.ToDateTime(tmpDocDate).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.DateFormat);
        }
        else
        {
          if (docdateparam.Length == 4 || docdateparam.Length == 8)
          {
            if (docdateparam.Length == 4)
            {
              // Four characters get the period appended as the year part; Substring below expects
              // eight characters, so a period shorter than four characters makes it throw.
              docdateparam = docdateparam + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode;
            }

            if (System.DateTime.TryParse(docdateparam.Substring(0, 2) + "/" + docdateparam.Substring(2, 2) + "/" + docdateparam.Substring(4, 4), out tmpDocDate))
            {
              docdateformat = System.Convert.ToDateTime(tmpDocDate).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.DateFormat);
            }
            else
            {
              retUD = false;
            }
          }
          else
          {
            retUD = false;
          }
        }
      }
      return retUD;
    }

    //Enabled ou non des différents boutons du document
    private void BudgetsModif_MaintToolbar(bool paramEnabled)
    {
      //Si le budget est vérouillé pas de maintenance de la sauvegarde
      if (!(VariablesGlobales.Globales.Get_Exercice_Statut(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode) == 99))
      {
        // Save follows paramEnabled only when the exercise status is not 99; otherwise its state
        // is left as it is.
        tstEntries_Internes_Save.Enabled = paramEnabled;
      }
    }
    #endregion
    #region Gestion du menu : Brouillard | Sauvegarde

    private void tstEntries_Internes_Save_Click(object sender, EventArgs e)
    {
      // Saves only when something changed; Ctrl+S and Page Down in the form KeyDown follow the
      // same rule.
      if (DocModif) BudgetsModif_Save(); else System.Windows.Forms.MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab058", "Il n'y a aucune saisie à enregistrer !"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
    }

    #region Gestion du menu : Brouillard | Nouvelle saisie

    private void tstEntries_Internes_New_Click(object sender, EventArgs e)
    {
      // Unsaved changes need a Yes before the form is reset; No keeps the current entry.
      if (DocModif)
      {
        if (System.Windows.Forms.MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab041", "Les données actuelles n'ont pas été sauvegardées.") + "\n" + VariablesGlobales.Globales.Get_Translation(RM, "msgLab042", "Voulez-vous continuer sans sauvegarder ?"), this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes)
        {
          BudgetsModif_New();
        }
      }
      else BudgetsModif_New();
    }
    #endregion

    private void txtDate_Validated(object sender, EventArgs e)
    {
      // Clears the date error once the box passes validation on leaving it.
      errorMain.SetError(txtDate, null);
    }

    private void txtDate_TextChanged(object sender, EventArgs e)
    {
      // Marks the entry modified, except while code fills the box with DocInit false.
      if (DocInit)
      {
        DocModif = true;
      }
    }

    private void txtDate_KeyPress(object sender, KeyPressEventArgs e)
    {
      // Enter is swallowed here; the KeyDown handler does validation and navigation.
      if (e.KeyChar == 13)
      {
        e.Handled = true;
      }
    }

    private void txtDate_KeyDown(object sender, KeyEventArgs e)
    {
      string referencedate = "";

      // Enter validates and normalises the date, then moves to the reference for a new entry or to
      // the comment when the reference is locked. A year other than the period asks for
      // confirmation: Yes moves to the reference box, No stays. Shift+Enter keeps focus on the
      // date, the first field.
      if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
      {
        if (!e.Shift)
        {
          if (BudgetsModif_ValideDocDate(txtDate.Text, out referencedate))
          {
            txtDate.Text = referencedate;
            // Compares the four-digit year with SignPeriode as strings; Convert.ToDateTime
            // re-reads text produced with DateFormat, so that format must parse back under the
            // current culture.
            if (System.Convert.ToDateTime(txtDate.Text).ToString("yyyy").CompareTo(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode) != 0)
            {
              if (System.Windows.Forms.MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab062", "Cette date est en dehors de l'exercice en cours !") + "\n" + VariablesGlobales.Globales.Get_Translation(RM, "msgLab063", "Voulez-vous confirmer cette date ?"), this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.Yes)
              {
                txtRef.SelectAll();
                txtRef.Focus();
              }
            }
            else
            {
              if (txtRef.Enabled)
              {
                txtRef.SelectAll();
                txtRef.Focus();
              }
              else
              {
                txtComment.SelectAll();
                txtComment.Focus();
              }
            }
          }
          else
          {
            System.Windows.Forms.MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab064", "Le format de la date n'est pas valide"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            txtDate.SelectAll();
            txtDate.Focus();
          }
        }
        else
        {
          txtDate.Focus();
        }
      }
    }

    private void txtStage03_Ref_KeyPress(object sender, KeyPressEventArgs e)
    {
      if (e.KeyChar == 13)
      {
        e.Handled = true;
      }
    }

    private void txtRef_KeyDown(object sender, KeyEventArgs e)
    {
      // Enter with text starting R or D (any case) searches for the item; other or empty text
      // shows a message and reselects. Shift+Enter goes back to the date.
      if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
      {
        if (!e.Shift)
        {
          if (txtRef.Text.Length > 0)
          {
            if (txtRef.Text.Substring(0, 1).ToUpper() == "R" || txtRef.Text.Substring(0, 1).ToUpper() == "D")
            {
              BudgetsModif_Account_Find();
            }
            else
            {
              System.Windows.Forms.MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab081", "Le champ 'Numéro d'article' doit commencer par 'R' ou 'D' !"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
              txtRef.SelectAll();
              txtRef.Focus();
            }
          }
          else
          {
            System.Windows.Forms.MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab081", "Le champ 'Numéro d'article' doit commencer par 'R' ou 'D' !"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            txtRef.SelectAll();
            txtRef.Focus();
          }
        }
        else
        {
          if (txtDate.Enabled)
          {
            txtDate.SelectAll();
            txtDate.Focus();
          }
        }
      }
    }

    private void txtComment_TextChanged(object sender, EventArgs e)
    {
      if (DocInit)
      {
        DocModif = true;
      }
    }

    private void txtComment_KeyPress(object sender, KeyPressEventArgs e)
    {
      if (e.KeyChar == 13)
      {
        e.Handled = true;
      }
    }

    private void txtComment_KeyDown(object sender, KeyEventArgs e)
    {                   
      // Enter goes to the amount; Shift+Enter goes back to the reference, or to the date when the
      // reference is locked.
      if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
      {
        if (!e.Shift)
        {
          txtMont.Focus();
        }
        else
        {
          if (txtRef.Enabled)
          {
            txtRef.SelectAll();
            txtRef.Focus();
          }
          else
          {
            txtDate.SelectAll();
            txtDate.Focus();
          }
        }
      }
    }

    private void txtMont_TextChanged(object sender, EventArgs e)
    {
      if (DocInit)
      {
        DocModif = true;
      }
    }

    private void txtMont_KeyPress(object sender, KeyPressEventArgs e)
    {
      // Enter is swallowed for KeyDown. Otherwise digits pass except codes 178 and 179, control
      // keys such as Backspace pass, and the only other accepted characters are the first
      // character of the culture's decimal separator, '-' and '/'.
      if (e.KeyChar == 13)
      {
        e.Handled = true;
      }
      else
      {
        if (Char.IsNumber(e.KeyChar))
        {
          if (e.KeyChar == 178 || e.KeyChar == 179)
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
            if (e.KeyChar == System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator[0] || e.KeyChar == '-' || e.KeyChar == '/')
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

    private void txtMont_KeyDown(object sender, KeyEventArgs e)
    {      
      // Enter reformats the amount, updates the 'new' total, runs the shortfall warning and
      // returns to the comment; Shift+Enter also returns to the comment.
      if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
      {
        if (!e.Shift)
        {
          if (txtMont.Text.Length > 0)
          {
            errorMain.SetError(txtMont, null);
            double val;
            double.TryParse(txtMont.Text, out val);
            txtMont.Text = val.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
            // Text that fails to parse, such as a lone '-', is rewritten as a formatted 0 and then
            // flagged as invalid, like a typed 0.
            if (val != 0)
            {
              txtMont.Text = val.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);

              double tmpBudget, tmpModifs;
              double.TryParse(lblBudget.Text, out tmpBudget);
              double.TryParse(lblPreced.Text, out tmpModifs);
              // Recomputed from the label texts, parsed back from AmountFormat. Example: budget
              // 1000, previous 300 and amount -200 give a new total of 1100.
              lblNouv.Text = (val + tmpBudget + tmpModifs).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);

              // If the user declines the warning, focus stays in the amount box.
              if (BudgetsModif_Budget_Alerte(txtRef.Text, VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode, val))
              {
                if (DocInit)
                {
                  DocModif = true;
                }

                txtComment.Focus();
              }
            }
            else
            {
              errorMain.SetError(txtMont, VariablesGlobales.Globales.Get_Translation(RM, "msgLab049", "Le champ 'Montant' n'est pas valide !"));
            }
          }
          else
          {
            errorMain.SetError(txtMont, VariablesGlobales.Globales.Get_Translation(RM, "msgLab083", "Le champ 'Montant' ne peut pas être vide !"));
          }
        }
        else
        {
          txtComment.Focus();
        }
      }
    }

    private void dtgStage03_Account_KeyDown(object sender, KeyEventArgs e)
    {
      // Enter closes the picker and loads the selected item; Escape closes it and returns to the
      // reference box; other keys keep the grid's normal navigation.
      if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
      {
        dtg_Account.Visible = false;
        if (dtg_Account.SelectedRows.Count != 0)
        {
          BudgetsModif_Account_Load();
        }
      }
      else
      {
        if (e.KeyCode == Keys.Escape)
        {
          dtg_Account.Visible = false;
          txtRef.Focus();
        }
      }
    }

    private void dtgStage03_DoubleClick(object sender, EventArgs e)
    {
      // Mouse counterpart of Enter in the picker.
      dtg_Account.Visible = false;
      if (dtg_Account.SelectedRows.Count != 0)
      {
        BudgetsModif_Account_Load();
      }
    }

    private void frmBudgetsModif_Shown(object sender, EventArgs e)
    {
      // Once the form is displayed, typing starts in the date box.
      if (txtDate.Enabled)
      {
        txtDate.SelectAll();
        txtDate.Focus();
      }
    }

    private void frmBudgetsModif_FormClosing(object sender, FormClosingEventArgs e)
    {
      // With unsaved changes, No cancels closing; otherwise, and when nothing changed, pending
      // budget refreshes are offered before the form closes.
      if (DocModif)
      {
        if (System.Windows.Forms.MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab041", "Les données actuelles n'ont pas été sauvegardées.") + "\n" + VariablesGlobales.Globales.Get_Translation(RM, "msgLab042", "Voulez-vous continuer sans sauvegarder ?"), this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.No)
        {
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

    private void frmBudgetsModif_KeyDown(object sender, KeyEventArgs e)
    {
      // The form sees keys first because KeyPreview is set, but acts only while the picker is
      // hidden, leaving Enter and Escape to the grid there.
      if (!dtg_Account.Visible)
      {

        // Escape or Alt+F4 close the form and so pass through FormClosing; Ctrl+N and Insert start
        // a new entry, Ctrl+S and Page Down save, and Ctrl+P, Ctrl+O and F9 do nothing.
        if (e.KeyCode == Keys.Escape || (e.Alt && e.KeyCode == Keys.F4))
        {
          this.Close();
        }
        else
        {
          if (e.Control)
          {
            switch (e.KeyCode)
            {
              case Keys.P:
                break;
              case Keys.N:
                if (DocModif)
                {
                  if (System.Windows.Forms.MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab041", "Les données actuelles n'ont pas été sauvegardées.") + "\n" + VariablesGlobales.Globales.Get_Translation(RM, "msgLab042", "Voulez-vous continuer sans sauvegarder ?"), this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes)
                  {
                    BudgetsModif_New();
                  }
                }
                else BudgetsModif_New();
                break;
              case Keys.S:
                if (DocModif) BudgetsModif_Save(); else System.Windows.Forms.MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab058", "Il n'y a aucune saisie à enregistrer !"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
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
                  if (System.Windows.Forms.MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab041", "Les données actuelles n'ont pas été sauvegardées.") + "\n" + VariablesGlobales.Globales.Get_Translation(RM, "msgLab042", "Voulez-vous continuer sans sauvegarder ?"), this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes)
                  {
                    BudgetsModif_New();
                  }
                }
                else BudgetsModif_New();
                break;
              case Keys.Next:
                if (DocModif) BudgetsModif_Save(); else System.Windows.Forms.MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab058", "Il n'y a aucune saisie à enregistrer !"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                break;
            }
          }
        }
      }
    }

    private void Help01_MouseHover(object sender, EventArgs e)
    {
      // Hovering shows the sign rule for amounts: positive increases the budget, negative
      // decreases it.
      toolTip1.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab101", "Un montant POSITIF pour une AUGMENTATION ou un montant NEGATIF pour une DIMINUTION"), Help01);
    }

    private void dtgStage04_List_DoubleClick(object sender, EventArgs e)
    {
    }
    #endregion

    private void txtRef_TextChanged(object sender, EventArgs e)
    {
      // Typing a reference counts as a change, so an item looked up but not saved still triggers
      // the unsaved-data prompt.
      if (DocInit)
      {
        DocModif = true;
      }
    }

    private void tstEntries_Internes_Preview_Click(object sender, EventArgs e)
    {
      // Opens frmEditions modally with the key "BUDGETSAISIESMODIF" and the current period.
      frmEditions tmpfrmEditions = new frmEditions("BUDGETSAISIESMODIF", 0, VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode, "", true);
      tmpfrmEditions.ShowDialog();
    }

    private void rdbChoix01_KeyDown(object sender, KeyEventArgs e)
    {      
      // Enter moves to the date box when it is enabled.
      if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
      {
        if (txtDate.Enabled)
        {
          txtDate.SelectAll();
          txtDate.Focus();
        }
      }
    }

    private void tstEntries_Internes_List_Click(object sender, EventArgs e)
    {
      // View 2 hides the entry panel and clears DocNew and DocModif.
      BudgetsModif_View(2);
    }

    private void dtg_List_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
    {
      // Reopens the double-clicked adjustment; the id comes from the hidden BUDGMODID cell and
      // must fit an int, and BudgetsModif_Load reads the other fields from the same selected row.
      if (dtg_List.SelectedRows.Count > 0)
      {
        BudgetsModif_Load(Convert.ToInt32(dtg_List.SelectedRows[0].Cells["BUDGMODID"].Value.ToString()));
      }
    }

    private void frmBudgetsAjustement_Load(object sender, EventArgs e)
    {

    }
  }
}
