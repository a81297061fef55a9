/*
 * Runs the entry form for one kind of accounting document, chosen by the constructor's TypeSaisie
 * value: 1 for receipts, 2 for expenses, 3 for banks and 4 for other documents, with a flag that
 * shows the combined-entry panel. The constructor stores both values and builds the controls, then
 * calls Entries_Init. Entries_Init sets titles, labels, rate lists and grid columns to fit that
 * type, loads the financial diaries and VAT codes from the shared database object, and then either
 * calls Entries_New or opens the list stage if the current period cannot be updated. Entries_New
 * clears every field, fetches fresh document and payment numbers and default dates, selects a
 * diary and shows stage 1. Both methods hold DocInit false while they fill controls and set it
 * true when they finish.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Threading;
using System.Reflection;
using System.Resources;

namespace MILELIN
{
    public partial class frmEntries : Form
    {
        /// <summary>
        /// Container for designer-created components, null until the designer code fills it.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// Entry type given by the constructor; Entries_Init and Entries_New use it for titles,
        /// column layout, dates, numbering and VAT code filtering.
        /// </summary>
        private int TypeSaisie = 0;
        /// <summary>
        /// When true, the combined-entry panel is shown and enabled.
        /// </summary>
        private bool TypeCombi = false;
        /// <summary>
        /// Resource manager for "MILELIN.frmEntries", passed with a key and a French default text
        /// to every Get_Translation call.
        /// </summary>
        private ResourceManager RM = null;
        private int typeTVA0 = 0;
        private double NonDedVat = 0;
        /// <summary>
        /// Starts at -1, which is below any valid grid row index.
        /// </summary>
        private int rowloadednum = -1;
        /// <summary>
        /// Starts at -1 like rowloadednum, which is below any valid grid row index.
        /// </summary>
        private int rowloadednumpaie = -1;
        /// <summary>
        /// Entries_New resets this to 0 for each new document.
        /// </summary>
        private int listRowNum = 0;
        /// <summary>
        /// Entries_New resets this to false when a new document starts.
        /// </summary>
        private bool DocModif = false;
        /// <summary>
        /// False while Entries_Init or Entries_New is filling controls; each sets it back to true
        /// when the filling is done.
        /// </summary>
        private bool DocInit = false;
        /// <summary>
        /// Entries_Init resets this to false at its start.
        /// </summary>
        private bool UpDateBud = false;
        private DataTable TblEntries = new DataTable();
        /// <summary>
        /// Holds the financial diaries loaded in Entries_Init; its first table is the data source
        /// of cmbStage03_PaieFinancier, so both share one row order.
        /// </summary>
        private DataSet dsDiaries = new DataSet();

        /// <summary>
        /// RM must exist before Entries_Init runs its translations, and TypeSaisie and TypeCombi
        /// must be set first because Entries_Init branches on them. InitializeComponent comes
        /// before Entries_Init because that method sets the controls the designer creates.
        /// </summary>
        public frmEntries(int paramTypeSaisie, bool paramCombinee)
        {
            this.RM = new ResourceManager("MILELIN.frmEntries", Assembly.GetExecutingAssembly());
            this.TypeSaisie = paramTypeSaisie;
            this.TypeCombi = paramCombinee;
            this.InitializeComponent();
            VariablesGlobales.Globales.SetBackGroundImage(this.spcJournalSaisies.Panel1);
            this.Entries_Init();
        }

        /// <summary>
        /// Entries_Init runs once from the constructor. It sets type-dependent captions and layout,
        /// adds grid columns by hand because AutoGenerateColumns is off, binds the rate and diary
        /// lists, and finishes by starting a new entry or by showing the list.
        /// </summary>
        private void Entries_Init()
        {
            this.UpDateBud = false;

            // The tooltip stays up for 25 seconds, with half a second before it first appears and
            // between reshows; ShowAlways keeps it active when the form is not focused.
            this.toolTip1.AutoPopDelay = 25000;
            this.toolTip1.InitialDelay = 500;
            this.toolTip1.ReshowDelay = 500;
            this.toolTip1.ShowAlways = true;
            this.toolTip1.SetToolTip(this.butStage03_Help02, "");

            // Each instance gets its own entry record; Entries_New later resets it with
            // EntryDataInit for the current type.
            this.EntryData = new VariablesGlobales.Globales.EntryData();

            this.DocInit = false;

            // The title is built in two parts: a type-specific caption from the switch, then the
            // period suffix added after it.
            this.Text = "";
            // Only types 1 and 2 relabel the party group box and buttons and change the Mandat
            // column. Types 3 and 4 change the caption only. Any other value leaves the title
            // empty before the period suffix.
            switch (this.TypeSaisie)
            {
                case 1: //"Saisies des documents recettes"
                    this.Text += VariablesGlobales.Globales.Get_Translation(this.RM, "msgLab001", "Saisies des recettes");
                    this.grbSupp.Text = VariablesGlobales.Globales.Get_Translation(this.RM, "msgLab002", "Débiteur");
                    this.butSuppSearch.Text = VariablesGlobales.Globales.Get_Translation(this.RM, "msgLab003", "Chercher un débiteur");
                    this.butSuppCreat.Text = VariablesGlobales.Globales.Get_Translation(this.RM, "msgLab004", "Accéder aux débiteurs");
                    // Receipts hide the Mandat column, and Comment grows from 276 to 301 pixels to
                    // use the 25 pixels that are freed.
                    this.dtgStage03.Columns["Mandat"].Visible = false;
                    this.dtgStage03.Columns["Comment"].Width = 301;
                    break;
                case 2: // "Saisies des documents dépenses"
                    this.Text += VariablesGlobales.Globales.Get_Translation(this.RM, "msgLab005", "Saisies des dépenses");
                    this.grbSupp.Text = VariablesGlobales.Globales.Get_Translation(this.RM, "msgLab006", "Fournisseur");
                    this.butSuppSearch.Text = VariablesGlobales.Globales.Get_Translation(this.RM, "msgLab007", "Chercher un fournisseur");
                    this.butSuppCreat.Text = VariablesGlobales.Globales.Get_Translation(this.RM, "msgLab008", "Accéder aux fournisseurs");
                    this.dtgStage03.Columns["Mandat"].Visible = true;
                    this.dtgStage03.Columns["Comment"].Width = 276;
                    break;
                case 3: // "Saisies des banques"
                    this.Text += VariablesGlobales.Globales.Get_Translation(this.RM, "msgLab009", "Saisies des banques");
                    break;
                case 4: // "Saisies des documents autres"
                    this.Text += VariablesGlobales.Globales.Get_Translation(this.RM, "msgLab010", "Saisies des autres pièces");
                    break;
                default:
                    break;
            }
            // For example, with type 2 and the default texts the title becomes "Saisies des
            // dépenses - Exercice en cours : " followed by the period value from
            // Signaletique.SignPeriode.
            this.Text += " - "
                + VariablesGlobales.Globales.Get_Translation(this.RM, "msgLab086", "Exercice en cours")
                + " : "
                + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode;
            this.rdbCombi01.Checked = true;
            // The combined-entry choice starts on its first option, and its panel is shown only
            // for a combined entry.
            this.pnlCombi.Visible = this.TypeCombi;
            // Only one stage-2 panel is visible: Ventes for receipts, Achats for expenses. Types 3
            // and 4 show neither. Both panels are placed at the same top, 48, so the visible one
            // takes the same spot.
            this.Stage02_Ventes.Visible = (this.TypeSaisie == 1);
            this.Stage02_Achats.Visible = (this.TypeSaisie == 2);
            this.Stage02_Ventes.Top = 48;
            this.Stage02_Achats.Top = 48;
            // Receipts drop the fifth base/VAT row and move rows 2 to 4 up to even 36-pixel steps
            // (196, 232, 268). Each label sits 3 pixels lower than its text boxes (199, 235, 271).
            if (this.TypeSaisie == 1)
            {
                this.label31.Visible = false;
                this.txtStage2_HTVA05.Visible = false;
                this.txtStage2_TVA05.Visible = false;
                this.label11.Top = 199;
                this.label12.Top = 235;
                this.label13.Top = 271;
                this.txtStage2_HTVA02.Top = 196;
                this.txtStage2_HTVA03.Top = 232;
                this.txtStage2_HTVA04.Top = 268;
                this.txtStage2_TVA02.Top = 196;
                this.txtStage2_TVA03.Top = 232;
                this.txtStage2_TVA04.Top = 268;
            }
            // All four stage panels fill the form. Which one the user sees is decided by
            // Entries_StageView.
            this.pnlStage1.Dock = DockStyle.Fill;
            this.pnlStage2.Dock = DockStyle.Fill;
            this.pnlStage3.Dock = DockStyle.Fill;
            this.pnlStage4.Dock = DockStyle.Fill;

            // L2Taux feeds the three stage-2 rate combos. L3Invoices feeds the goods/services
            // combo. L3Taux feeds the stage-3 rate combo and adds "Autre" and "100.00" to the four
            // basic rates.
            string[] L2Taux = { "0.00", "6.00", "12.00", "21.00" };
            string[] L3Invoices = { "Biens", "Services", "Biens et services" };
            string[] L3Taux = { "0.00", "6.00", "12.00", "21.00", "Autre", "100.00" };

            this.dtgSupplier.Dock = DockStyle.Fill;
            // Columns are added by hand, and each column's DataPropertyName equals its Name, so
            // each column binds to the source field with the same name. Only code and name are
            // visible in the party grid.
            this.dtgSupplier.AutoGenerateColumns = false;

            DataGridViewColumn col01 = new DataGridViewTextBoxColumn();
            col01.Name = "CUSTID"; col01.DataPropertyName = col01.Name;
            col01.ToolTipText = VariablesGlobales.Globales.Get_Translation(this.RM, "msgLab011", "Numéro");
            col01.HeaderText = VariablesGlobales.Globales.Get_Translation(this.RM, "msgLab011", "Numéro");
            col01.Visible = false;
            this.dtgSupplier.Columns.Add(col01);

            DataGridViewColumn col02 = new DataGridViewTextBoxColumn();
            col02.Name = "CUSTCODE"; col02.DataPropertyName = col02.Name;
            col02.ToolTipText = VariablesGlobales.Globales.Get_Translation(this.RM, "msgLab012", "Code du bénéficiaire");
            col02.HeaderText = VariablesGlobales.Globales.Get_Translation(this.RM, "msgLab013", "Code");
            this.dtgSupplier.Columns.Add(col02);

            DataGridViewColumn col03 = new DataGridViewTextBoxColumn();
            col03.Name = "CUSTNAME"; col03.DataPropertyName = col03.Name;
            col03.ToolTipText = VariablesGlobales.Globales.Get_Translation(this.RM, "msgLab014", "Nom du bénéficiaire");
            col03.HeaderText = VariablesGlobales.Globales.Get_Translation(this.RM, "msgLab015", "Nom");
            this.dtgSupplier.Columns.Add(col03);

            DataGridViewColumn col04 = new DataGridViewTextBoxColumn();
            col04.Name = "CUSTVATNUM"; col04.DataPropertyName = col04.Name;
            col04.ToolTipText = VariablesGlobales.Globales.Get_Translation(this.RM, "msgLab016", "Numéro de T.V.A.");
            col04.HeaderText = VariablesGlobales.Globales.Get_Translation(this.RM, "msgLab017", "T.V.A.");
            col04.Visible = false;
            this.dtgSupplier.Columns.Add(col04);

            DataGridViewColumn col05 = new DataGridViewTextBoxColumn();
            col05.Name = "CUSTPOCO"; col05.DataPropertyName = col05.Name;
            col05.ToolTipText = VariablesGlobales.Globales.Get_Translation(this.RM, "msgLab018", "Code postal");
            col05.HeaderText = VariablesGlobales.Globales.Get_Translation(this.RM, "msgLab019", "Cde. post.");
            col05.Visible = false;
            this.dtgSupplier.Columns.Add(col05);

            DataGridViewColumn col06 = new DataGridViewTextBoxColumn();
            col06.Name = "CUSTLOC"; col06.DataPropertyName = col06.Name;
            col06.ToolTipText = VariablesGlobales.Globales.Get_Translation(this.RM, "msgLab020", "Localité");
            col06.HeaderText = VariablesGlobales.Globales.Get_Translation(this.RM, "msgLab020", "Localité");
            col06.Visible = false;
            this.dtgSupplier.Columns.Add(col06);

            DataGridViewColumn col07 = new DataGridViewTextBoxColumn();
            col07.Name = "CUSTADR01"; col07.DataPropertyName = col07.Name;
            col07.ToolTipText = VariablesGlobales.Globales.Get_Translation(this.RM, "msgLab021", "Adresse");
            col07.HeaderText = VariablesGlobales.Globales.Get_Translation(this.RM, "msgLab021", "Adresse");
            col07.Visible = false;
            this.dtgSupplier.Columns.Add(col07);

            DataGridViewColumn col08 = new DataGridViewTextBoxColumn();
            col08.Name = "CUSTADRNUM"; col08.DataPropertyName = col08.Name;
            col08.ToolTipText = VariablesGlobales.Globales.Get_Translation(this.RM, "msgLab022", "Numéro");
            col08.HeaderText = VariablesGlobales.Globales.Get_Translation(this.RM, "msgLab022", "Numéro");
            col08.Visible = false;
            this.dtgSupplier.Columns.Add(col08);

            DataGridViewColumn col09 = new DataGridViewTextBoxColumn();
            col09.Name = "CUSTCOUNTRY"; col09.DataPropertyName = col09.Name;
            col09.ToolTipText = VariablesGlobales.Globales.Get_Translation(this.RM, "msgLab023", "Pays");
            col09.HeaderText = VariablesGlobales.Globales.Get_Translation(this.RM, "msgLab023", "Pays");
            col09.Visible = false;
            this.dtgSupplier.Columns.Add(col09);

            // Both the document date and the due date start at the last entry date recorded for
            // this entry type in the current period.
            this.txtDate.Text = VariablesGlobales.Globales.dbFAEG.Get_LastEntryDate(this.TypeSaisie, VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode);
            this.txtDueDate.Text = VariablesGlobales.Globales.dbFAEG.Get_LastEntryDate(this.TypeSaisie, VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode);

            // All three stage-2 rate combos share the same array and default to index 3, which is
            // "21.00".
            this.cmbStage2_01.DataSource = L2Taux;
            this.cmbStage2_01.SelectedIndex = 3;
            this.cmbStage2_02.DataSource = L2Taux;
            this.cmbStage2_02.SelectedIndex = 3;
            this.cmbStage2_03.DataSource = L2Taux;
            this.cmbStage2_03.SelectedIndex = 3;

            this.cmbStage2_05.DataSource = L3Invoices;
            // Index 0 selects "Biens".
            this.cmbStage2_05.SelectedIndex = 0;

            this.dtgStage03_Account.Dock = DockStyle.Fill;
            // The account grid gets its columns by hand. The name columns come in a different
            // order depending on the UI culture.
            this.dtgStage03_Account.AutoGenerateColumns = false;

            DataGridViewColumn colC01 = new DataGridViewTextBoxColumn();
            colC01.Name = "CARTID"; colC01.DataPropertyName = colC01.Name;
            colC01.ToolTipText = VariablesGlobales.Globales.Get_Translation(this.RM, "msgLab024", "Numéro");
            colC01.HeaderText = VariablesGlobales.Globales.Get_Translation(this.RM, "msgLab024", "Numéro");
            colC01.Visible = false;
            this.dtgStage03_Account.Columns.Add(colC01);

            DataGridViewColumn colC02 = new DataGridViewTextBoxColumn();
            colC02.Name = "CARTNUM"; colC02.DataPropertyName = colC02.Name;
            colC02.ToolTipText = VariablesGlobales.Globales.Get_Translation(this.RM, "msgLab025", "Numéro de l'article");
            colC02.HeaderText = VariablesGlobales.Globales.Get_Translation(this.RM, "msgLab026", "Numéro");
            colC02.Width = 150;
            this.dtgStage03_Account.Columns.Add(colC02);

            // When the current UI culture matches the Dutch culture held in the globals, the Dutch
            // label column is added before the French one. Otherwise French comes first. The two
            // information columns follow in the same language order and stay hidden in both
            // branches.
            if (Thread.CurrentThread.CurrentUICulture == VariablesGlobales.Globales.DutchCulture)
            {
                DataGridViewColumn colC06 = new DataGridViewTextBoxColumn();
                colC06.Name = "CARTNAMENL"; colC06.DataPropertyName = colC06.Name;
                colC06.ToolTipText = VariablesGlobales.Globales.Get_Translation(this.RM, "msgLab074", "Libellé de l'article en Néerlandais");
                colC06.HeaderText = VariablesGlobales.Globales.Get_Translation(this.RM, "msgLab075", "Néerlandais");
                colC06.Width = 329;
                this.dtgStage03_Account.Columns.Add(colC06);

                DataGridViewColumn colC03 = new DataGridViewTextBoxColumn();
                colC03.Name = "CARTNAMEFR"; colC03.DataPropertyName = colC03.Name;
                colC03.ToolTipText = VariablesGlobales.Globales.Get_Translation(this.RM, "msgLab027", "Libellé de l'article");
                colC03.HeaderText = VariablesGlobales.Globales.Get_Translation(this.RM, "msgLab028", "Libellé");
                colC03.Width = 329;
                this.dtgStage03_Account.Columns.Add(colC03);

                DataGridViewColumn colC08 = new DataGridViewTextBoxColumn();
                colC08.Name = "CARTINFONL"; colC08.DataPropertyName = colC08.Name;
                colC08.ToolTipText = VariablesGlobales.Globales.Get_Translation(this.RM, "msgLab089", "Information en Néerlandais");
                colC08.HeaderText = VariablesGlobales.Globales.Get_Translation(this.RM, "msgLab089", "Information en Néerlandais");
                colC08.Width = 300;
                colC08.Visible = false;
                this.dtgStage03_Account.Columns.Add(colC08);

                DataGridViewColumn colC07 = new DataGridViewTextBoxColumn();
                colC07.Name = "CARTINFOFR"; colC07.DataPropertyName = colC07.Name;
                colC07.ToolTipText = VariablesGlobales.Globales.Get_Translation(this.RM, "msgLab088", "Information en Français");
                colC07.HeaderText = VariablesGlobales.Globales.Get_Translation(this.RM, "msgLab088", "Information en Français");
                colC07.Width = 300;
                colC07.Visible = false;
                this.dtgStage03_Account.Columns.Add(colC07);
            }
            else
            {
                DataGridViewColumn colC03 = new DataGridViewTextBoxColumn();
                colC03.Name = "CARTNAMEFR"; colC03.DataPropertyName = colC03.Name;
                colC03.ToolTipText = VariablesGlobales.Globales.Get_Translation(this.RM, "msgLab027", "Libellé de l'article");
                colC03.HeaderText = VariablesGlobales.Globales.Get_Translation(this.RM, "msgLab028", "Libellé");
                colC03.Width = 329;
                this.dtgStage03_Account.Columns.Add(colC03);

                DataGridViewColumn colC06 = new DataGridViewTextBoxColumn();
                colC06.Name = "CARTNAMENL"; colC06.DataPropertyName = colC06.Name;
                colC06.ToolTipText = VariablesGlobales.Globales.Get_Translation(this.RM, "msgLab074", "Libellé de l'article en Néerlandais");
                colC06.HeaderText = VariablesGlobales.Globales.Get_Translation(this.RM, "msgLab075", "Néerlandais");
                colC06.Width = 329;
                this.dtgStage03_Account.Columns.Add(colC06);

                DataGridViewColumn colC07 = new DataGridViewTextBoxColumn();
                colC07.Name = "CARTINFOFR"; colC07.DataPropertyName = colC07.Name;
                colC07.ToolTipText = VariablesGlobales.Globales.Get_Translation(this.RM, "msgLab088", "Information en Français");
                colC07.HeaderText = VariablesGlobales.Globales.Get_Translation(this.RM, "msgLab088", "Information en Français");
                colC07.Width = 300;
                colC07.Visible = false;
                this.dtgStage03_Account.Columns.Add(colC07);

                DataGridViewColumn colC08 = new DataGridViewTextBoxColumn();
                colC08.Name = "CARTINFONL"; colC08.DataPropertyName = colC08.Name;
                colC08.ToolTipText = VariablesGlobales.Globales.Get_Translation(this.RM, "msgLab089", "Information en Néerlandais");
                colC08.HeaderText = VariablesGlobales.Globales.Get_Translation(this.RM, "msgLab089", "Information en Néerlandais");
                colC08.Width = 300;
                colC08.Visible = false;
                this.dtgStage03_Account.Columns.Add(colC08);
            }

            // The general-account, chapter and class columns are bound but hidden, so their values
            // stay in the rows without being displayed.
            DataGridViewColumn colC09 = new DataGridViewTextBoxColumn();
            colC09.Name = "CARTCODE"; colC09.DataPropertyName = colC09.Name;
            colC09.ToolTipText = VariablesGlobales.Globales.Get_Translation(this.RM, "msgLab029", "Compte général");
            colC09.HeaderText = VariablesGlobales.Globales.Get_Translation(this.RM, "msgLab029", "Compte général");
            colC09.Width = 522;
            colC09.Visible = false;
            this.dtgStage03_Account.Columns.Add(colC09);

            DataGridViewColumn colC10 = new DataGridViewTextBoxColumn();
            colC10.Name = "CARTCHA"; colC10.DataPropertyName = colC10.Name;
            // These two headers are fixed text and are not passed through Get_Translation.
            colC10.HeaderText = "Chapitre";
            colC10.Width = 80;
            colC10.Visible = false;
            this.dtgStage03_Account.Columns.Add(colC10);

            DataGridViewColumn colC11 = new DataGridViewTextBoxColumn();
            colC11.Name = "CARTCLA"; colC11.DataPropertyName = colC11.Name;
            colC11.HeaderText = "Classe";
            colC11.Width = 80;
            colC11.Visible = false;
            this.dtgStage03_Account.Columns.Add(colC11);

            this.cmbStage03_VatRate.DataSource = L3Taux;
            // Index 0 selects the "0.00" rate.
            this.cmbStage03_VatRate.SelectedIndex = 0;

            // The payment date uses the last entry date of type 3 (bank entries), whatever the
            // form's own type.
            this.txtStage03_PaieDate.Text = VariablesGlobales.Globales.dbFAEG.Get_LastEntryDate(3, VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode);
            // Only diaries of type 3 are loaded, ordered by code. The combo shows the Dutch or
            // French diary name according to the current language, and its SelectedValue is the
            // diaryid.
            this.dsDiaries = VariablesGlobales.Globales.dbFAEG.Get_Dataset("select * from diaries where diarytype = 3 order by diarycode");
            this.cmbStage03_PaieFinancier.DataSource = this.dsDiaries.Tables[0];
            if (VariablesGlobales.Globales.CurrentLanguage == "NL")
                this.cmbStage03_PaieFinancier.DisplayMember = "diarynamenl";
            else
                this.cmbStage03_PaieFinancier.DisplayMember = "diarynamefr";
            this.cmbStage03_PaieFinancier.ValueMember = "diaryid";

            this.dtgStage04_List.Dock = DockStyle.Fill;
            // The list grid's columns are added in display order; the ids, type and supplier id
            // stay hidden but remain bound.
            this.dtgStage04_List.AutoGenerateColumns = false;

            DataGridViewColumn colL02 = new DataGridViewTextBoxColumn();
            colL02.Name = "ENTRID"; colL02.DataPropertyName = colL02.Name;
            colL02.ToolTipText = "ENTRID";
            colL02.HeaderText = "ENTRID";
            colL02.Visible = false;
            this.dtgStage04_List.Columns.Add(colL02);

            DataGridViewColumn colL03 = new DataGridViewTextBoxColumn();
            colL03.Name = "ENTRTYPE"; colL03.DataPropertyName = colL03.Name;
            colL03.ToolTipText = "CUSTID";
            colL03.HeaderText = "CUSTID";
            colL03.Visible = false;
            this.dtgStage04_List.Columns.Add(colL03);

            DataGridViewColumn colL04 = new DataGridViewTextBoxColumn();
            colL04.Name = "ENTRDOCNUM"; colL04.DataPropertyName = colL04.Name;
            colL04.ToolTipText = VariablesGlobales.Globales.Get_Translation(this.RM, "msgLab030", "Numéro de la pièce");
            colL04.HeaderText = VariablesGlobales.Globales.Get_Translation(this.RM, "msgLab031", "Numéro");
            colL04.Visible = true;
            this.dtgStage04_List.Columns.Add(colL04);
            // Freezing the document number keeps it in view during horizontal scrolling. A frozen
            // column also freezes the columns to its left, and here those are the hidden ENTRID
            // and ENTRTYPE.
            colL04.Frozen = true;

            DataGridViewColumn colL05 = new DataGridViewTextBoxColumn();
            colL05.Name = "ENTRDATE"; colL05.DataPropertyName = colL05.Name;
            colL05.ToolTipText = VariablesGlobales.Globales.Get_Translation(this.RM, "msgLab032", "Date de la pièce");
            colL05.HeaderText = VariablesGlobales.Globales.Get_Translation(this.RM, "msgLab033", "Date");
            // Date and amount cells use the formats stored in Signaletique, so the list follows
            // the settings of the open file.
            colL05.DefaultCellStyle.Format = VariablesGlobales.Globales.dbFAEG.Signaletique.DateFormat;
            colL05.Width = 75;
            colL05.Visible = true;
            this.dtgStage04_List.Columns.Add(colL05);

            DataGridViewColumn colL06 = new DataGridViewTextBoxColumn();
            colL06.Name = "ENTRTTCAFF"; colL06.DataPropertyName = colL06.Name;
            colL06.ToolTipText = VariablesGlobales.Globales.Get_Translation(this.RM, "msgLab034", "Montant total");
            colL06.HeaderText = VariablesGlobales.Globales.Get_Translation(this.RM, "msgLab035", "Montant");
            colL06.DefaultCellStyle.Format = VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat;
            colL06.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            colL06.Visible = true;
            this.dtgStage04_List.Columns.Add(colL06);

            DataGridViewColumn colL07 = new DataGridViewTextBoxColumn();
            colL07.Name = "ENTRSUPID"; colL07.DataPropertyName = colL07.Name;
            colL07.ToolTipText = "ENTRSUPID";
            colL07.HeaderText = "ENTRSUPID";
            colL07.Visible = false;
            this.dtgStage04_List.Columns.Add(colL07);

            DataGridViewColumn colL08 = new DataGridViewTextBoxColumn();
            colL08.Name = "CUSTNAME"; colL08.DataPropertyName = colL08.Name;
            // The tooltip says client for receipts, supplier for expenses, and contractant for
            // types 3 and 4. The header is "Nom" in all cases.
            if (TypeSaisie == 1) colL08.ToolTipText = VariablesGlobales.Globales.Get_Translation(this.RM, "msgLab036", "Nom du client");
            else if (TypeSaisie == 2) colL08.ToolTipText = VariablesGlobales.Globales.Get_Translation(this.RM, "msgLab037", "Nom du fournisseur");
            else colL08.ToolTipText = VariablesGlobales.Globales.Get_Translation(this.RM, "msgLab038", "Nom du contractant");
            colL08.HeaderText = VariablesGlobales.Globales.Get_Translation(this.RM, "msgLab015", "Nom");
            colL08.Width = 413;
            colL08.Visible = true;
            this.dtgStage04_List.Columns.Add(colL08);

            DataGridViewColumn colL09 = new DataGridViewTextBoxColumn();
            colL09.Name = "ENTRCOMMENT"; colL09.DataPropertyName = colL09.Name;
            colL09.ToolTipText = VariablesGlobales.Globales.Get_Translation(this.RM, "msgLab091", "Commentaire");
            colL09.HeaderText = VariablesGlobales.Globales.Get_Translation(this.RM, "msgLab091", "Commentaire");
            colL09.Width = 413;
            colL09.Visible = true;
            this.dtgStage04_List.Columns.Add(colL09);

            DataGridViewColumn colL10 = new DataGridViewTextBoxColumn();
            colL10.Name = "CARTNUM"; colL10.DataPropertyName = colL10.Name;
            colL10.ToolTipText = VariablesGlobales.Globales.Get_Translation(this.RM, "msgLab093", "Article");
            colL10.HeaderText = VariablesGlobales.Globales.Get_Translation(this.RM, "msgLab093", "Article");
            colL10.Visible = true;
            this.dtgStage04_List.Columns.Add(colL10);

            DataGridViewColumn colL11 = new DataGridViewTextBoxColumn();
            colL11.Name = "ENTRDETBASEAFF"; colL11.DataPropertyName = colL11.Name;
            colL11.ToolTipText = VariablesGlobales.Globales.Get_Translation(this.RM, "msgLab092", "Mt H.T.V.A.");
            colL11.HeaderText = VariablesGlobales.Globales.Get_Translation(this.RM, "msgLab092", "Mt H.T.V.A.");
            colL11.DefaultCellStyle.Format = VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat;
            colL11.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            colL11.Visible = true;
            this.dtgStage04_List.Columns.Add(colL11);

            DataGridViewColumn colL12 = new DataGridViewTextBoxColumn();
            colL12.Name = "ENTRDETCOMMENT"; colL12.DataPropertyName = colL12.Name;
            colL12.ToolTipText = VariablesGlobales.Globales.Get_Translation(this.RM, "msgLab091", "Commentaire");
            colL12.HeaderText = VariablesGlobales.Globales.Get_Translation(this.RM, "msgLab091", "Commentaire");
            colL12.Width = 370;
            colL12.Visible = true;
            this.dtgStage04_List.Columns.Add(colL12);

            this.txtStage03_PaieDate.Text = VariablesGlobales.Globales.dbFAEG.Get_LastEntryDate(3, VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode);

            // The VAT code table is filtered by typetva, 1 for receipts and 0 for every other
            // type, and always by champtva = 0. The query joins code and description with the &
            // operator, so a code "A" with description "B" gives a code column of "A - B".
            if (TypeSaisie == 1)
                this.dataVATCodes = VariablesGlobales.Globales.dbFAEG.Get_Dataset("select num,code_lang1,(code_lang1 & ' - ' & desc_lang1) as code" +
                                    " from fabreg_tva_codes where typetva = 1 and champtva = 0 order by code_lang1").Tables[0];
            else
                this.dataVATCodes = VariablesGlobales.Globales.dbFAEG.Get_Dataset("select num,code_lang1,(code_lang1 & ' - ' & desc_lang1) as code" +
                                    " from fabreg_tva_codes where typetva = 0 and champtva = 0 order by code_lang1").Tables[0];

            // DocInit is set true once the setup is finished. Entries_New, called next on
            // updatable periods, sets it false again for its own filling and then back to true.
            this.DocInit = true;

            // For an updatable period the form opens on a blank new entry. Otherwise it jumps to
            // stage 4 and loads the existing entries into the list.
            if (VariablesGlobales.Globales.IsExercice_UpDatable(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode))
            {
                this.Entries_New();
            }
            else
            {
                this.Entries_StageView(4);
                this.Entries_List();
            }

            // The status label is shown only when the exercise status equals 99.
            this.tslStatut.Visible = (VariablesGlobales.Globales.Get_Exercice_Statut(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode) == 99);
            // New and Delete follow the same updatable test as the branch above. Save starts
            // disabled whatever the period.
            this.tstEntries_New.Enabled = VariablesGlobales.Globales.IsExercice_UpDatable(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode);
            this.tstEntries_Save.Enabled = false;
            this.tstEntries_Delete.Enabled = VariablesGlobales.Globales.IsExercice_UpDatable(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode);
            // This call comes last, with false, after the toolbar state has been set.
            this.Entries_BudgetsMaintainOnEntries(false);
        }

        /// <summary>
        /// Entries_New resets the form to an empty document of the current type. It can be called
        /// from Entries_Init and from outside, since it is public. It fetches new document and
        /// payment numbers, restores default dates and diary, computes the opening balance and
        /// returns to stage 1.
        /// </summary>
        public void Entries_New()
        {
            this.listRowNum = 0;

            // Resets the shared entry record for the current type before any field is refilled.
            this.EntryData.EntryDataInit(this.TypeSaisie);

            // Passing null clears the error icon, so marks left by a previous document do not
            // carry over.
            this.errorMain.SetError(this.txtDate, null);
            this.errorMain.SetError(this.txtDueDate, null);
            this.errorMain.SetError(this.txtMontant, null);
            this.errorMain.SetError(this.txtSuppCode, null);
            this.errorMain.SetError(this.txtStage03_HTVA, null);
            this.errorMain.SetError(this.lblStage03_TotRepart, null);


            // The combined panel can be used only in combined mode, matching the visibility set in
            // Entries_Init.
            this.pnlCombi.Enabled = this.TypeCombi;
            // DocInit stays false while the fields below are refilled, and DocModif is cleared
            // because a new document has no changes yet.
            this.DocInit = false;
            this.DocModif = false;
            this.txtDate.Text = VariablesGlobales.Globales.dbFAEG.Get_LastEntryDate(this.TypeSaisie, VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode);
            // The due date starts the same as the document date.
            this.txtDueDate.Text = this.txtDate.Text;
            this.txtMontant.Text = "";
            // Type 4 asks for numbering sequence 4. Every other type asks for sequence 0, so
            // receipts, expenses and banks with types 1, 2 and 3 share one sequence here.
            this.lblNumber_.Text = VariablesGlobales.Globales.dbFAEG.Get_NewEntryDocNum(this.TypeSaisie == 4 ? 4 : 0);
            this.txtSuppCode.Text = "";
            this.txtCommSimple.Text = "";
            this.txtCommStruct.Text = "";
            this.txtComment.Text = "";
            this.lblSuppName.Text = "";
            this.lblSuppVatNum.Text = "";
            this.lblSuppCountry.Text = "";
            this.dtgStage03.Rows.Clear();
            this.toolTip1.SetToolTip(this.butStage03_Help02, "");
            this.txtStage03_Ref.Text = "";
            this.txtStage03_Comment.Text = "";
            this.txtStage03_HTVA.Text = "";
            this.lblStage03_TotFact.Text = "";
            this.lblStage03_TotRepart.Text = "";
            this.lblStage03_Lib.Text = "";

            // FINANCIER
            this.lblStage03_PaieNum.Text = VariablesGlobales.Globales.dbFAEG.Get_NewEntryDocNum(3);
            // Payment fields use sequence 3 and the last type-3 date, matching the bank diaries
            // loaded into the combo.
            this.txtStage03_PaieDate.Text = VariablesGlobales.Globales.dbFAEG.Get_LastEntryDate(3, VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode);
            this.txtStage03_PaieExtrNum.Text = "";
            this.txtStage03_PaieOperNum.Text = "";
            this.txtStage03_PaieComment.Text = "";
            this.txtStage03_PaieMont.Text = "";
            // Clearing the payment grid leaves no payment lines, so the new balance set below can
            // equal the opening balance.
            this.dtgStage03_PaieGrid.Rows.Clear();

            // Runs only when at least one financial diary is loaded. It selects the first diary,
            // then the last diary used in the period if that id is positive.
            if (this.cmbStage03_PaieFinancier.Items.Count > 0)
            {
                long DiaryUsesID = VariablesGlobales.Globales.Get_LastDiaryUsesID(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode);
                this.cmbStage03_PaieFinancier.SelectedIndex = 0;
                // The stored id is a long and is converted to int before being used as
                // SelectedValue, which is matched against the diaryid column.
                if (DiaryUsesID > 0) this.cmbStage03_PaieFinancier.SelectedValue = Convert.ToInt32(DiaryUsesID);
                // The extract number and operation number are read for the diary at the combo's
                // SelectedIndex. This index can address dsDiaries.Tables[0] directly because that
                // table is the combo's data source, so both share one row order.
                txtStage03_PaieExtrNum.Text = VariablesGlobales.Globales.Get_LastExtraitNum(3, Convert.ToInt32(this.dsDiaries.Tables[0].Rows[this.cmbStage03_PaieFinancier.SelectedIndex]["diaryid"].ToString())).ToString();
                this.txtStage03_PaieOperNum.Text = VariablesGlobales.Globales.Get_LastOperationNum(3, Convert.ToInt32(this.dsDiaries.Tables[0].Rows[this.cmbStage03_PaieFinancier.SelectedIndex]["diaryid"].ToString())).ToString();
            }

            this.cmbStage03_PaieFinancier.Enabled = true;
            // Both selectors go back to index 0, "Biens" and the "0.00" rate.
            this.cmbStage2_05.SelectedIndex = 0;
            this.cmbStage03_VatRate.SelectedIndex = 0;
            // Setting TabStop to false on each of these radio buttons takes them out of the tab
            // order.
            this.rbtCommunic_01.TabStop = false;
            this.rbtCommunic_02.TabStop = false;
            this.rdbStage2_01.TabStop = false;
            this.rdbStage2_02.TabStop = false;
            this.rdbStage2_03.TabStop = false;
            this.rdbStage2_04.TabStop = false;
            this.rdbStage2_21.TabStop = false;
            this.rdbStage2_22.TabStop = false;
            this.rdbStage2_23.TabStop = false;
            this.rdbStage2_24.TabStop = false;
            this.rdbStage2_25.TabStop = false;
            this.rdbStage2_26.TabStop = false;
            // DocInit is set back to true before the opening balance is computed and the stage is
            // changed.
            this.DocInit = true;
            // The opening balance is computed only when a diary is selected. It uses that diary's
            // id, the new-entry flag, the period and the new payment number, and is formatted with
            // the file's amount format. With no diary selected, the label keeps its previous text.
            if (this.cmbStage03_PaieFinancier.SelectedIndex >= 0)
                this.lblStage03_PaieOldSolde.Text = this.Entries_Financial_StartSolde(Convert.ToInt32(this.dsDiaries.Tables[0].Rows[this.cmbStage03_PaieFinancier.SelectedIndex]["diaryid"].ToString()), this.EntryData.entryNew, VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode, this.lblStage03_PaieNum.Text).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat); 
            // With no payment lines yet, the new balance starts equal to the opening balance.
            this.lblStage03_PaieNewSolde.Text = this.lblStage03_PaieOldSolde.Text;
            // Every new document starts again at the first stage, whichever stage was showing
            // before.
            this.Entries_StageView(1);


            // Entries_MaintToolbar is called last, with true, once all the fields have been reset.
            this.Entries_MaintToolbar(true);

        }


    }
}
