/*
 * Lets a user enter, list, open, edit and cancel type 3 rows of entries_items, each tied to one
 * diary of diarytype 3 picked in a combobox, and shows that diary's balance before and after the
 * current amount. The constructor builds the designer controls, then Entries_Transferts_Init binds
 * the diaries, builds the grid columns and opens either a blank entry or the list, depending on
 * whether the current period can still be updated. Three flags hold the document state: DocInit
 * gates the TextChanged handlers so that only user edits set DocModif, and DocNew makes Save
 * insert rather than update. Every diary lookup reads dsDiaries row number SelectedIndex, so the
 * combobox must stay bound to that table in its original order. Toolbar buttons and form-level
 * shortcut keys both lead to the same New, Save, Load, Delete and List methods.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

using VariablesGlobales;

namespace MILELIN
{
    /// <summary>
    /// A maximized form with KeyPreview on, so frmEntries_Transferts_KeyDown sees every key before
    /// the focused control does; the entry panel and the list panel share the right side of a split
    /// container.
    /// </summary>
    public class frmEntries_Transferts : System.Windows.Forms.Form
    {
        /// <summary>
        /// Shows the red warning icon next to the document number of a cancelled entry and next to
        /// an amount that is empty or zero.
        /// </summary>
        private System.Windows.Forms.ErrorProvider errorMain;
        private System.Windows.Forms.ToolStrip tstTransferts;
        private System.Windows.Forms.ToolStripButton tstTransferts_New;
        private System.Windows.Forms.ToolStripButton tstTransferts_List;
        private System.Windows.Forms.ToolStripButton tstTransferts_Save;
        private System.Windows.Forms.ToolStripButton tstTransferts_Preview;
        private System.Windows.Forms.ToolStripButton tstTransferts_Delete;
        /// <summary>
        /// Panel1 only gets the shared background image; Panel2 holds pnlJournalSaisies, which
        /// carries both the entry and the list panels.
        /// </summary>
        private System.Windows.Forms.SplitContainer spcJournalSaisies;
        private System.Windows.Forms.Panel pnlJournalSaisies;
        /// <summary>
        /// Entry view holding the payment group box; Entries_Transferts_View(1) shows it and hides
        /// pnlStage4.
        /// </summary>
        private System.Windows.Forms.Panel pnlStage3;
        private System.Windows.Forms.Panel pnlCmdStage3;
        private System.Windows.Forms.ToolStripButton tstTransferts_Open;
        /// <summary>
        /// List view holding the grid; Entries_Transferts_View(2) shows it and hides pnlStage3.
        /// </summary>
        private System.Windows.Forms.Panel pnlStage4;
        private System.Windows.Forms.GroupBox grpStage04_Liste;
        /// <summary>
        /// Read-only, single full-row selection grid whose columns are built by hand in
        /// Entries_Transferts_Init; the hidden ENTRID cell of the selected row is the id passed to
        /// Load, Save and Delete.
        /// </summary>
        private System.Windows.Forms.DataGridView dtgStage04_List;
        private ToolStripSeparator toolStripSeparator1;
        private GroupBox grpStage03_Paiement;
        private Label lblStage03_PaieNum;
        private Label label39;
        private TextBox txtStage03_PaieComment;
        private Label label43;
        private TextBox txtStage03_PaieExtrNum;
        private Label label41;
        private TextBox txtStage03_PaieDate;
        private TextBox txtStage03_PaieOperNum;
        private Label label40;
        private Label label42;
        private TextBox txtStage03_PaieMont;
        private Label label44;
        private Label label37;
        /// <summary>
        /// DropDownList bound to dsDiaries.Tables[0]; its SelectedIndex is used as a row number
        /// into that table throughout the form.
        /// </summary>
        private ComboBox cmbStage03_PaieFinancier;
        /// <summary>
        /// Made visible in Entries_Transferts_Init only when the period status equals 99.
        /// </summary>
        private ToolStripLabel tslTransferts_Statut;
        private System.ComponentModel.IContainer components = null;
        private Label lblStage03_PaieNewSolde;
        private Label lblStage03_PaieOldSolde;
        private Label label48;
        private Label label46;
        /// <summary>
        /// Read as a number by Entries_Transferts_PaieSetSolde as the total from which the entered
        /// amount is subtracted.
        /// </summary>
        private Label lblStage03_PaieMontTot;
        private Label lblStage03_PaieSolde;
        /// <summary>
        /// Source of the translated labels and messages; every Get_Translation call passes it
        /// together with a French fallback text.
        /// </summary>
        ResourceManager RM = null;

        private int rowloadednum = -1;
        private int rowloadednumpaie = -1;
        /// <summary>
        /// Entry type written to entrtype and used to filter the list and to look up the last entry
        /// date.
        /// </summary>
        private int TypeSaisie = 3;
        /// <summary>
        /// Set by the TextChanged handlers once DocInit is true; New, Save, Close and the shortcut
        /// keys check it before discarding or writing data.
        /// </summary>
        private bool DocModif = false;
        /// <summary>
        /// Starts false, so text set during construction does not count as a user change; methods
        /// clear it before filling fields from code and set it again at the end.
        /// </summary>
        private bool DocInit = false;
        /// <summary>
        /// Chooses insert (true) or update (false) in Entries_Transferts_Save and which balance
        /// query the solde methods run.
        /// </summary>
        private bool DocNew = false;
        /// <summary>
        /// Receives the refreshed list only after a cancellation; Entries_Transferts_List binds a
        /// local table to the grid instead.
        /// </summary>
        private DataTable TblEntries = new DataTable();
        /// <summary>
        /// Diaries of diarytype 3 ordered by diarycode; both the combobox binding and every diaryid
        /// lookup by index read its first table.
        /// </summary>
        private DataSet dsDiaries = new DataSet();

        public frmEntries_Transferts()
        {
            //
            // Required for Windows Form Designer support
            //
            RM = new ResourceManager("MILELIN.frmEntries_Transferts", typeof(frmEntries_Transferts).Assembly);		
            // Must run before Entries_Transferts_Init, which reads and configures the controls
            // created here.
            InitializeComponent();
            VariablesGlobales.Globales.SetBackGroundImage(spcJournalSaisies.Panel1);
            Entries_Transferts_Init();
        }

        /// <summary>
        /// Loads the diary list, builds the grid columns, opens the first view and sets the toolbar
        /// from the period state; DocInit is true only when it returns.
        /// </summary>
        private void Entries_Transferts_Init()
        {
            // The order by diarycode fixes the combobox order, which keeps SelectedIndex aligned
            // with the row numbers used later.
            this.dsDiaries = VariablesGlobales.Globales.dbFAEG.Get_Dataset("select * from diaries where diarytype = 3 order by diarycode");   
            
            // Binding a non-empty table can select the first item and raise SelectedIndexChanged
            // here, while DocNew is still false.
            cmbStage03_PaieFinancier.DataSource = dsDiaries.Tables[0];
            // The combobox text follows CurrentLanguage, whereas the grid column order further
            // down follows the thread's UI culture.
            if (VariablesGlobales.Globales.CurrentLanguage == "NL")
                cmbStage03_PaieFinancier.DisplayMember = "diarynamenl";
            else
                cmbStage03_PaieFinancier.DisplayMember = "diarynamefr";
            // Lets Entries_Transferts_Load select a diary by its id through SelectedValue.
            cmbStage03_PaieFinancier.ValueMember = "diaryid";
            
            // Pre-fills the date with the last entry date for this type and period; DocInit is
            // still false, so this does not mark the document modified.
            txtStage03_PaieDate.Text = VariablesGlobales.Globales.dbFAEG.Get_LastEntryDate(this.TypeSaisie, VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode);   

            // Keeps DocInit false while the view and column setup below runs.
            this.DocInit = false;

            // Both panels fill the same area; only their Visible flags decide which one the user
            // sees.
            this.pnlStage3.Dock = DockStyle.Fill;
            this.pnlStage4.Dock = DockStyle.Fill;

            this.dtgStage04_List.Dock = DockStyle.Fill;
            // With automatic columns off, only the columns added below appear, each bound by
            // DataPropertyName to the column of the same name in the query result.
            this.dtgStage04_List.AutoGenerateColumns = false;

            // Hidden id column; handlers read it through Cells["ENTRID"], so its Name must not
            // change.
            DataGridViewColumn tblEntries_ENTRID = new DataGridViewTextBoxColumn();
            tblEntries_ENTRID.Name = "ENTRID"; tblEntries_ENTRID.DataPropertyName = tblEntries_ENTRID.Name;
            tblEntries_ENTRID.ToolTipText = "ENTRID"; tblEntries_ENTRID.HeaderText = "ENTRID"; 
            tblEntries_ENTRID.Visible = false; 
            this.dtgStage04_List.Columns.Add(tblEntries_ENTRID);

            // Hidden column bound to the entry type.
            DataGridViewColumn tblEntries_ENTRTYPE = new DataGridViewTextBoxColumn();
            tblEntries_ENTRTYPE.Name = "ENTRTYPE"; tblEntries_ENTRTYPE.DataPropertyName = tblEntries_ENTRTYPE.Name;
            tblEntries_ENTRTYPE.ToolTipText = "CUSTID"; tblEntries_ENTRTYPE.HeaderText = "CUSTID"; 
            tblEntries_ENTRTYPE.Visible = false;
            this.dtgStage04_List.Columns.Add(tblEntries_ENTRTYPE);

            // Document number column; the list query sorts on this value.
            DataGridViewColumn tblEntries_ENTRDOCNUM = new DataGridViewTextBoxColumn();
            tblEntries_ENTRDOCNUM.Name = "ENTRDOCNUM"; tblEntries_ENTRDOCNUM.DataPropertyName = tblEntries_ENTRDOCNUM.Name;
            tblEntries_ENTRDOCNUM.ToolTipText = VariablesGlobales.Globales.Get_Translation(RM,"msgLab030","Numéro de la pièce"); 
            tblEntries_ENTRDOCNUM.HeaderText = VariablesGlobales.Globales.Get_Translation(RM,"msgLab031","Numéro"); 
            tblEntries_ENTRDOCNUM.Visible = true; 
            this.dtgStage04_List.Columns.Add(tblEntries_ENTRDOCNUM);

            DataGridViewColumn tblEntries_ENTRDATE = new DataGridViewTextBoxColumn();
            tblEntries_ENTRDATE.Name = "ENTRDATE"; tblEntries_ENTRDATE.DataPropertyName = tblEntries_ENTRDATE.Name;
            tblEntries_ENTRDATE.ToolTipText = VariablesGlobales.Globales.Get_Translation(RM,"msgLab032","Date de la pièce"); 
            tblEntries_ENTRDATE.HeaderText = VariablesGlobales.Globales.Get_Translation(RM,"msgLab033","Date");
            // Dates are displayed with the company's DateFormat from Signaletique.
            tblEntries_ENTRDATE.DefaultCellStyle.Format = VariablesGlobales.Globales.dbFAEG.Signaletique.DateFormat;
            tblEntries_ENTRDATE.Width = 75;
            tblEntries_ENTRDATE.Visible = true;
            this.dtgStage04_List.Columns.Add(tblEntries_ENTRDATE);

            // Amount column, right-aligned and shown with the company's AmountFormat.
            DataGridViewColumn tblEntries_ENTRTTC = new DataGridViewTextBoxColumn();
            tblEntries_ENTRTTC.Name = "ENTRTTC"; tblEntries_ENTRTTC.DataPropertyName = tblEntries_ENTRTTC.Name;
            tblEntries_ENTRTTC.ToolTipText = VariablesGlobales.Globales.Get_Translation(RM,"msgLab034","Montant total"); 
            tblEntries_ENTRTTC.HeaderText = VariablesGlobales.Globales.Get_Translation(RM,"msgLab035","Montant");
            tblEntries_ENTRTTC.Width = 98;
            tblEntries_ENTRTTC.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            tblEntries_ENTRTTC.DefaultCellStyle.Format = VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat;
            tblEntries_ENTRTTC.Visible = true;
            this.dtgStage04_List.Columns.Add(tblEntries_ENTRTTC);

            // A Dutch UI culture puts the Dutch diary name column first; any other culture puts
            // the French one first, with the same widths and texts.
            if (Thread.CurrentThread.CurrentUICulture == VariablesGlobales.Globales.DutchCulture)
            {
                DataGridViewColumn tblEntries_DIARYNAMENL = new DataGridViewTextBoxColumn();
                tblEntries_DIARYNAMENL.Name = "DIARYNAMENL"; 
                tblEntries_DIARYNAMENL.DataPropertyName = tblEntries_DIARYNAMENL.Name;
                tblEntries_DIARYNAMENL.ToolTipText = VariablesGlobales.Globales.Get_Translation(RM,"msgLab084","Nom en néerlandais"); 
                tblEntries_DIARYNAMENL.HeaderText = VariablesGlobales.Globales.Get_Translation(RM,"msgLab082","Néerlandais");
                tblEntries_DIARYNAMENL.Width = 250;
                this.dtgStage04_List.Columns.Add(tblEntries_DIARYNAMENL);

                DataGridViewColumn tblEntries_DIARYNAMEFR = new DataGridViewTextBoxColumn();
                tblEntries_DIARYNAMEFR.Name = "DIARYNAMEFR"; 
                tblEntries_DIARYNAMEFR.DataPropertyName = tblEntries_DIARYNAMEFR.Name;
                tblEntries_DIARYNAMEFR.ToolTipText = VariablesGlobales.Globales.Get_Translation(RM,"msgLab083","Nom en français"); 
                tblEntries_DIARYNAMEFR.HeaderText = VariablesGlobales.Globales.Get_Translation(RM,"msgLab081","Français");
                tblEntries_DIARYNAMEFR.Width = 250;
                this.dtgStage04_List.Columns.Add(tblEntries_DIARYNAMEFR);
            }
            else
            {
                DataGridViewColumn tblEntries_DIARYNAMEFR = new DataGridViewTextBoxColumn();
                tblEntries_DIARYNAMEFR.Name = "DIARYNAMEFR"; 
                tblEntries_DIARYNAMEFR.DataPropertyName = tblEntries_DIARYNAMEFR.Name;
                tblEntries_DIARYNAMEFR.ToolTipText = VariablesGlobales.Globales.Get_Translation(RM,"msgLab083","Nom en français"); 
                tblEntries_DIARYNAMEFR.HeaderText = VariablesGlobales.Globales.Get_Translation(RM,"msgLab081","Français");
                tblEntries_DIARYNAMEFR.Width = 250;
                this.dtgStage04_List.Columns.Add(tblEntries_DIARYNAMEFR);

                DataGridViewColumn tblEntries_DIARYNAMENL = new DataGridViewTextBoxColumn();
                tblEntries_DIARYNAMENL.Name = "DIARYNAMENL"; 
                tblEntries_DIARYNAMENL.DataPropertyName = tblEntries_DIARYNAMENL.Name;
                tblEntries_DIARYNAMENL.ToolTipText = VariablesGlobales.Globales.Get_Translation(RM,"msgLab084","Nom en néerlandais"); 
                tblEntries_DIARYNAMENL.HeaderText = VariablesGlobales.Globales.Get_Translation(RM,"msgLab082","Néerlandais");
                tblEntries_DIARYNAMENL.Width = 250;
                this.dtgStage04_List.Columns.Add(tblEntries_DIARYNAMENL);

            }

            // An updatable period opens straight on a blank entry with the cursor in the statement
            // number; otherwise the form opens on the list for the selected diary.
            if (VariablesGlobales.Globales.IsExercice_UpDatable(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode))
            {
                this.Entries_Transferts_New();
                this.txtStage03_PaieExtrNum.SelectAll();
                this.txtStage03_PaieExtrNum.Focus();
            }
            else
            {
                this.Entries_Transferts_View(2);
                this.Entries_Transferts_List();
            }

            // The status label appears only for status 99; the same value blocks
            // Entries_Transferts_MaintToolbar from changing the Save button.
            this.tslTransferts_Statut.Visible = (VariablesGlobales.Globales.Get_Exercice_Statut(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode) == 99);

            // New, Save and Delete follow whether the period is updatable; Open and List keep
            // their designer state.
            this.tstTransferts_New.Enabled = VariablesGlobales.Globales.IsExercice_UpDatable(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode);
            this.tstTransferts_Save.Enabled = VariablesGlobales.Globales.IsExercice_UpDatable(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode);
            this.tstTransferts_Delete.Enabled = VariablesGlobales.Globales.IsExercice_UpDatable(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode);

            // From here on, every TextChanged event on the entry fields sets DocModif.
            this.DocInit = true;

        }

        /// <summary>
        /// Resets the entry panel to a fresh document with a new number and the first diary's next
        /// statement and operation numbers, then shows the entry view.
        /// </summary>
        private void Entries_Transferts_New()
        {
            // DocInit goes false first so that clearing the fields below does not set DocModif,
            // and DocNew goes true so that the next Save inserts.
            this.DocInit = false;
            this.DocModif = false;
            this.DocNew = true;

            // Asks the database layer for the next document number for type 3.
            lblStage03_PaieNum.Text = VariablesGlobales.Globales.dbFAEG.Get_NewEntryDocNum(3);
            txtStage03_PaieDate.Text = VariablesGlobales.Globales.dbFAEG.Get_LastEntryDate(this.TypeSaisie, VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode);
            txtStage03_PaieExtrNum.Text = "";
            txtStage03_PaieOperNum.Text = "";
            txtStage03_PaieComment.Text = "";
            txtStage03_PaieMont.Text = "";
            // With no diaries loaded, the combobox is left empty and the statement and operation
            // numbers stay blank.
            if (cmbStage03_PaieFinancier.Items.Count > 0)
            {
                // Setting index 0 raises SelectedIndexChanged only if the index changes, so the
                // two lines below fill the numbers whichever index was selected before.
                cmbStage03_PaieFinancier.SelectedIndex = 0;
                // Looks up the diaryid of the row at SelectedIndex and writes the last statement
                // number for that diary; the next line does the same for the operation number.
                txtStage03_PaieExtrNum.Text = VariablesGlobales.Globales.Get_LastExtraitNum(3, Convert.ToInt32(((DataRow) this.dsDiaries.Tables[0].Rows[this.cmbStage03_PaieFinancier.SelectedIndex])["diaryid"].ToString())).ToString();
                txtStage03_PaieOperNum.Text = VariablesGlobales.Globales.Get_LastOperationNum(3, Convert.ToInt32(((DataRow) this.dsDiaries.Tables[0].Rows[this.cmbStage03_PaieFinancier.SelectedIndex])["diaryid"].ToString())).ToString();
            }
            cmbStage03_PaieFinancier.Enabled = true;
            
            // DocInit is restored before the balances, which are shown in labels and raise no
            // tracked TextChanged event.
            this.DocInit = true;

            // With paramNew true the start balance is the sum of every entrttc already in this
            // diary; it stays unchanged when no diary is selected.
            if (this.cmbStage03_PaieFinancier.SelectedIndex >= 0)
                lblStage03_PaieOldSolde.Text = this.Entries_Transferts_Financial_StartSolde(Convert.ToInt32(((DataRow) this.dsDiaries.Tables[0].Rows[this.cmbStage03_PaieFinancier.SelectedIndex])["diaryid"].ToString()), true, VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode, lblStage03_PaieNum.Text).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
            // The amount box is empty, so the new balance equals the old one; for a diary whose
            // entries sum to 1250 both labels show 1250 in AmountFormat.
            lblStage03_PaieNewSolde.Text = lblStage03_PaieOldSolde.Text;

            // Shows the entry panel; View(1) leaves the three flags as they were set above.
            this.Entries_Transferts_View(1);

            cmbStage03_PaieFinancier.Focus();

            // Enables Save unless the period status is 99.
            Entries_Transferts_MaintToolbar(true);

        }

        /// <summary>
        /// Fills the entry panel from the entry with the given id; Open, F6, Ctrl+O and a grid
        /// double-click call it with the ENTRID of the selected grid row.
        /// </summary>
        public void Entries_Transferts_Load(long entryID)
        {
            // DocNew false makes the next Save an update, and DocInit false keeps the field
            // filling below from setting DocModif.
            this.DocInit = false;
            this.DocModif = false;
            this.DocNew = false;

            // Only the first returned row is read; if the id matches nothing, the fields and the
            // current view are left as they were.
            DataSet dtItems = VariablesGlobales.Globales.dbFAEG.Get_Dataset("select * from entries_items where entrid = " + entryID + " order by entrid");
            if (dtItems.Tables[0].Rows.Count > 0)
            {
                // The diary is set before the text fields because SelectedIndexChanged overwrites
                // the statement and operation numbers; the two lines after the date then restore
                // the stored values.
                cmbStage03_PaieFinancier.SelectedValue = Convert.ToInt32(((DataRow)dtItems.Tables[0].Rows[0])["entrdiaid"].ToString());
                // The stored date is re-shown in the company's DateFormat.
                txtStage03_PaieDate.Text = Convert.ToDateTime(((DataRow)dtItems.Tables[0].Rows[0])["entrdate"]).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.DateFormat);
                lblStage03_PaieNum.Text = ((DataRow) dtItems.Tables[0].Rows[0])["entrdocnum"].ToString();
                txtStage03_PaieExtrNum.Text = ((DataRow) dtItems.Tables[0].Rows[0])["entrnumextr"].ToString();
                txtStage03_PaieOperNum.Text = ((DataRow) dtItems.Tables[0].Rows[0])["entrnumoper"].ToString();
                txtStage03_PaieComment.Text = ((DataRow) dtItems.Tables[0].Rows[0])["entrcomment"].ToString();
                // The stored amount is parsed and shown again in AmountFormat.
                txtStage03_PaieMont.Text = Convert.ToDouble(((DataRow) dtItems.Tables[0].Rows[0])["entrttc"].ToString()).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
                // entrdeleted -1 is the value Entries_Transferts_Delete writes; such an entry
                // keeps its fields but gets a red number and an error icon.
                if (Convert.ToInt32(((DataRow) dtItems.Tables[0].Rows[0])["entrdeleted"].ToString()) == -1)
                {
                    lblStage03_PaieNum.ForeColor = Color.Red;
                    this.errorMain.SetError(lblStage03_PaieNum,VariablesGlobales.Globales.Get_Translation(RM,"msgLab085","Cette pièce a été annulée précédemment"));
                }
                else
                {
                    lblStage03_PaieNum.ForeColor = Color.Black;
                    // An empty error text removes any icon left by a previously loaded cancelled
                    // entry.
                    this.errorMain.SetError(lblStage03_PaieNum, "");
                }
                // Switches to the entry panel only when a row was found.
                this.Entries_Transferts_View(1);
            }

            this.DocInit = true;

            // Recomputed here because the SelectedIndexChanged raised above still used the
            // previous document number; with DocNew false only entries whose entrdocnum sorts
            // below this one as text are summed.
            lblStage03_PaieOldSolde.Text = this.Entries_Transferts_Financial_StartSolde(Convert.ToInt32(((DataRow) this.dsDiaries.Tables[0].Rows[this.cmbStage03_PaieFinancier.SelectedIndex])["diaryid"].ToString()), this.DocNew, VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode, lblStage03_PaieNum.Text).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
            // Same prior sum plus the loaded amount: a prior sum of 1000 and an amount of 250 show
            // 1250.
            lblStage03_PaieNewSolde.Text = this.Entries_Transferts_Financial_FinalSolde(Convert.ToInt32(((DataRow) this.dsDiaries.Tables[0].Rows[this.cmbStage03_PaieFinancier.SelectedIndex])["diaryid"].ToString()), this.DocNew, VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode, lblStage03_PaieNum.Text).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
            // In a period that can no longer be updated, the fields are shown but cannot be
            // edited.
            grpStage03_Paiement.Enabled = VariablesGlobales.Globales.IsExercice_UpDatable(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode); 

            // Maintenance de la barre d'outils
            Entries_Transferts_MaintToolbar(true);

        }

        /// <summary>
        /// Writes the entry panel to entries_items, inserting when DocNew is true and otherwise
        /// updating the entry of the selected grid row, then clears DocModif.
        /// </summary>
        private void Entries_Transferts_Save()
        {

            string sqlstr = "";
            long entryID = -1;

            // Both branches below run only when Entries_Transferts_Validated returns true;
            // otherwise a warning is shown and nothing is written.
            if (this.Entries_Transferts_Validated())
            {
                if (DocNew)
                {
                    // The match code joins "T-", the diary code, "&" and the document number, so
                    // diary code BQ and document 12 give T-BQ&12; it is stored in entrmatch.
                    string entryCode = "T-" + ((DataRow) this.dsDiaries.Tables[0].Rows[this.cmbStage03_PaieFinancier.SelectedIndex])["diarycode"].ToString() + "&" + lblStage03_PaieNum.Text;
                    sqlstr = "insert into entries_items (entrdatecrea,entrdatemodif,entrtype,entrdocnum,entrsupid,entrdiaid,entrperiod,entrdate,entrduedate,entrttcaff,entrttc,entrvcstype,entrvcstxt,entrcomment,entrnumextr,entrnumoper,entrmatch,entrpaieid,entrdeleted) values('" + DateTime.Now + "','" + DateTime.Now + "',3,'" + this.lblStage03_PaieNum.Text.Replace("'","''") + "',0," + ((DataRow) this.dsDiaries.Tables[0].Rows[this.cmbStage03_PaieFinancier.SelectedIndex])["diaryID"].ToString() + ",'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "','" + this.txtStage03_PaieDate.Text.Replace("'","''") + "','" + this.txtStage03_PaieDate.Text.Replace("'","''") + "'," + Convert.ToDouble(this.txtStage03_PaieMont.Text) + "," + Convert.ToDouble(this.txtStage03_PaieMont.Text) + ",0,'',";
                    // A blank comment is replaced by the diary name shown in the combobox.
                    if (this.txtStage03_PaieComment.Text.Trim().Length > 0)
                        sqlstr += "'" + this.txtStage03_PaieComment.Text.Replace("'","''") + "',";
                    else
                        sqlstr += "'" + this.cmbStage03_PaieFinancier.Text.Replace("'","''") + "',";
                    // entrpaieid -1 is the value the list query selects on, and entrdeleted 0
                    // marks the entry as active.
                    sqlstr += "'" + this.txtStage03_PaieExtrNum.Text.Replace("'","''") + "','" + this.txtStage03_PaieOperNum.Text.Replace("'","''") + "','" + entryCode.Replace("'","''") + "',-1,0)";
                    // Runs the built insert statement through the database layer.
                    VariablesGlobales.Globales.dbFAEG.Save_DataSet(sqlstr);
                    // After an insert the form starts the next blank document with a new number.
                    Entries_Transferts_New();
                }
                else
                {
                    // The id comes from the selected grid row, so the row selected in the list
                    // must be the entry that was opened; with no selected row, SelectedRows[0]
                    // throws.
                    entryID = System.Convert.ToInt32(this.dtgStage04_List.SelectedRows[0].Cells["ENTRID"].Value.ToString());
                    string entryCode = "T-" + ((DataRow) this.dsDiaries.Tables[0].Rows[this.cmbStage03_PaieFinancier.SelectedIndex])["diarycode"].ToString() + "&" + lblStage03_PaieNum.Text;
                    // Rewrites every field of the row from the panel, the same way as the insert
                    // above.
                    sqlstr = "update entries_items set entrdatemodif = '" + DateTime.Now + "',entrdocnum = '" + this.lblStage03_PaieNum.Text.Replace("'","''") + "',entrsupid = 0,entrdiaid = " + ((DataRow) this.dsDiaries.Tables[0].Rows[this.cmbStage03_PaieFinancier.SelectedIndex])["diaryID"].ToString() + ",entrperiod = '" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "',entrdate = '" + this.txtStage03_PaieDate.Text.Replace("'","''") + "',entrduedate = '" + this.txtStage03_PaieDate.Text.Replace("'","''") + "',entrttcaff = " + Convert.ToDouble(this.txtStage03_PaieMont.Text) + ",entrttc = " + Convert.ToDouble(this.txtStage03_PaieMont.Text) + ",entrvcstype = 0,entrvcstxt = '',entrcomment = ";
                    if (txtStage03_PaieComment.Text.Trim() != "")
                        sqlstr += "'" + this.txtStage03_PaieComment.Text.Replace("'","''") + "',";
                    else
                        sqlstr += "'" + this.cmbStage03_PaieFinancier.Text.Replace("'","''") + "',";
                    // Setting entrdeleted to 0 makes saving an opened cancelled entry reactivate
                    // it; the where clause also requires entrtype 3.
                    sqlstr += "entrnumextr = '" + this.txtStage03_PaieExtrNum.Text.Replace("'","''") + "',entrnumoper = '" + this.txtStage03_PaieOperNum.Text.Replace("'","''") + "',entrmatch = '" + entryCode.Replace("'","''") + "',entrpaieid = -1,entrdeleted = 0 where entrid = " + entryID + " and entrtype = 3";
                    VariablesGlobales.Globales.dbFAEG.Save_DataSet(sqlstr);
                }

            }
            else
            {
                // Joins two translated lines into one warning.
                MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM,"msgLab039","Impossible d'enregistrer la saisie !") + "\n" + VariablesGlobales.Globales.Get_Translation(RM,"msgLab040","(Certaines zones ne sont pas valides)"),this.Text,MessageBoxButtons.OK,MessageBoxIcon.Warning);
            }

            // Runs after both branches, including the warning branch, so the unsaved flag is
            // cleared either way.
            this.DocModif = false;
            // Disables Save, including the Save that Entries_Transferts_New just enabled after an
            // insert, unless the period status is 99.
            Entries_Transferts_MaintToolbar(false);

        }

        /// <summary>
        /// Cancels an entry by zeroing it rather than removing the row, then reloads the list for
        /// the selected diary; it does nothing while the document has unsaved edits.
        /// </summary>
        public void Entries_Transferts_Delete(long entryID)
        {

            // Confirmation de la suppression
            if (!this.DocModif)
            {
                // Yes is the default button of this confirmation.
                if (MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM,"msgLab043","Voulez-vous annuler cette saisie ?"),this.Text,MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    // Amounts, comment and match code are cleared and entrdeleted set to -1; the
                    // row remains and is shown again by the reload below.
                    string sqlstr = "update entries_items set entrdatemodif = '" + DateTime.Now + "',entrttcaff = 0,entrttc = 0,entrvcstype = 0,entrvcstxt = '',entrcomment = '',entrmatch = '', entrdeleted = -1 where entrid = " + entryID;
                    VariablesGlobales.Globales.dbFAEG.Save_DataSet(sqlstr);
                    // Same filter as Entries_Transferts_List: this type, the current period,
                    // entrpaieid -1 and the selected diary, joined with diaries for the names.
                    this.TblEntries = VariablesGlobales.Globales.dbFAEG.Get_Dataset("select * from entries_items,diaries where entrtype = " + this.TypeSaisie + " and entrperiod = '" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "' and entrpaieid = -1 and entrdiaid = " + ((DataRow) this.dsDiaries.Tables[0].Rows[this.cmbStage03_PaieFinancier.SelectedIndex])["diaryid"].ToString() + " and entrdiaid = diaryid order by entrdocnum").Tables[0];
                    dtgStage04_List.DataSource = this.TblEntries;
                }

                // Maintenance de la barre d'outils
                Entries_Transferts_MaintToolbar(false);

            }

        }

        /// <summary>
        /// Returns the balance shown before the current document: id 0 sums every entry of the
        /// table, a new document sums the whole diary, and an existing document sums only entries
        /// whose number sorts below paramPaieNum.
        /// </summary>
        public double Entries_Transferts_Financial_StartSolde(long paramID, bool paramNew, string paramPeriode, string paramPaieNum)
        {
            double soldeval = 0;

            if (paramID == 0)
            {
                soldeval = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(entrttc) as solde from entries_items");
            }
            else
            {
                // A new document has no number in the table yet, so every entry of the diary
                // counts.
                if (paramNew)
                {
                    soldeval = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(entrttc) as solde from entries_items where entrdiaid = " + paramID);
                }
                else
                {
                    // The comparison is done on text in SQL, so numbers of different lengths are
                    // compared character by character; a null number is sent as an empty string.
                    soldeval = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(entrttc) as solde from entries_items where entrdiaid = " + paramID + " and entrdocnum < '" + (paramPaieNum ?? "").Replace("'","''") + "'");
                }
            }

            return soldeval;
        }

        /// <summary>
        /// Runs the same queries as Entries_Transferts_Financial_StartSolde, then adds the amount
        /// typed in the entry panel.
        /// </summary>
        public double Entries_Transferts_Financial_FinalSolde(long paramID, bool paramNew, string paramPeriode, string paramPaieNum)
        {
            double soldeval = 0;
            double montimputtot = 0;

            if (paramID == 0)
            {
                soldeval = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(entrttc) as solde from entries_items");
            }
            else
            {
                if (paramNew)
                {
                    soldeval = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(entrttc) as solde from entries_items where entrdiaid = " + paramID);
                }
                else
                {
                    soldeval = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(entrttc) as solde from entries_items where entrdiaid = " + paramID + " and entrdocnum < '" + (paramPaieNum ?? "").Replace("'","''") + "'");
                }
            }

            // An empty amount adds nothing; a non-empty one is converted with the current culture
            // and throws if it is not a number.
            if (txtStage03_PaieMont.Text.Trim().Length > 0)
                montimputtot += Convert.ToDouble(txtStage03_PaieMont.Text);
            
            // A base of 1000 and an amount of -200 give 800.
            soldeval = soldeval + montimputtot;

            return soldeval;
        }

        /// <summary>
        /// Binds the grid to the entries of the selected diary for the current period, ordered by
        /// document number.
        /// </summary>
        public void Entries_Transferts_List()
        {

            // ********************
            // Affichage appropriés
            // ********************

            DataTable entries = new DataTable();

            // With no diary selected the grid keeps its current content.
            if (this.cmbStage03_PaieFinancier.SelectedIndex < 0) return;
            string journal = ((DataRow) this.dsDiaries.Tables[0].Rows[this.cmbStage03_PaieFinancier.SelectedIndex])["diaryid"].ToString();

            try
            {
                
                // Only rows with entrpaieid -1 are listed; the join with diaries supplies the
                // DIARYNAMEFR and DIARYNAMENL columns bound in Init.
                string sqlEntries = "select * from entries_items,diaries where entrtype = " + this.TypeSaisie + " and entrperiod = '" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "' and entrpaieid = -1 and entrdiaid = " + ((DataRow) this.dsDiaries.Tables[0].Rows[this.cmbStage03_PaieFinancier.SelectedIndex])["diaryid"].ToString() + " and entrdiaid = diaryid order by entrdocnum";
                entries = VariablesGlobales.Globales.dbFAEG.Get_Dataset(sqlEntries).Tables[0];
                dtgStage04_List.DataSource = entries;
                
            }
            catch (Exception exc)
            {
                // A failed query shows the full exception text and leaves the previous grid source
                // in place.
                MessageBox.Show(exc.ToString());
            }

            // Focus moves to the grid only when it has rows, so arrow keys and the open shortcuts
            // work at once.
            if (dtgStage04_List.RowCount > 0) dtgStage04_List.Focus();

        }

        /// <summary>
        /// Switches panels: 1 shows the entry panel, 2 shows the list, and any other value hides
        /// both.
        /// </summary>
        public void Entries_Transferts_View(int viewnumparam)
        {

            if (viewnumparam == 1)
            {
                this.pnlStage3.Visible = true;
                this.pnlStage4.Visible = false;
            }

            // Going to the list clears DocModif and DocNew without a prompt, so unsaved edits are
            // dropped and the next Save would update.
            if (viewnumparam == 2)
            {
                DocModif = false;
                DocNew = false;
                this.pnlStage3.Visible = false;
                this.pnlStage4.Visible = true;
            }

            if (viewnumparam != 1 && viewnumparam != 2)
            {
                this.pnlStage3.Visible = false;
                this.pnlStage4.Visible = false;
            }
        }

        /// <summary>
        /// Shows in lblStage03_PaieSolde the total from lblStage03_PaieMontTot minus the entered
        /// amount, e.g. 500 minus 120 gives 380.
        /// </summary>
        public void Entries_Transferts_PaieSetSolde()
        {
            double montimputtot = 0;
            // The total label is parsed with the current culture.
            double montreste = Convert.ToDouble(lblStage03_PaieMontTot.Text);

            if (txtStage03_PaieMont.Text.Trim().Length > 0)
                montimputtot += Convert.ToDouble(txtStage03_PaieMont.Text);
            
            montreste -= montimputtot;
            lblStage03_PaieSolde.Text = montreste.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);

        }

        /// <summary>
        /// Save calls this before writing; its result decides between writing the entry and showing
        /// the invalid-fields warning.
        /// </summary>
        public bool Entries_Transferts_Validated()
        {

            bool valid = true;

            return valid;

        }

        /// <summary>
        /// Normalises a typed date into DateFormat through docdateformat and returns false when it
        /// cannot be read; an empty entry yields today's date.
        /// </summary>
        private bool Entries_ValideDocDate(string docdateparam,out string docdateformat)
        {
            bool valid = true;
            docdateformat = "";
            DateTime dtDate;

            // An empty field is accepted and replaced by the current date.
            if (docdateparam.Length == 0)
            {
                docdateformat = DateTime.Now.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.DateFormat);
            }
            else
            {
                // Any form the current culture can parse is accepted directly.
                if (DateTime.TryParse(docdateparam,out dtDate))
                {
                    docdateformat = Convert.ToDateTime(dtDate).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.DateFormat);
                }
                else
                {
                    // Date compactée MMYY
                    if (docdateparam.Length == 4 || docdateparam.Length == 8)
                    {
                        // Four characters get the period appended, so the compact form becomes
                        // eight characters before it is split.
                        if (docdateparam.Length == 4)
                        {
                            docdateparam += VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode;
                        }
                        // The eight characters are split two, two and four, so XXYY plus the
                        // period becomes XX/YY/period and is parsed with the current culture; any
                        // other length, or a split that does not parse, returns false.
                        if (DateTime.TryParse(docdateparam.Substring(0,2) + "/" + docdateparam.Substring(2,2) + "/" + docdateparam.Substring(4,4), out dtDate))
                        {
                            docdateformat = Convert.ToDateTime(dtDate).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.DateFormat);
                        }
                        else
                        {
                            valid = false;
                        }
                    }
                    else
                    {
                        valid = false;
                    }

                }
            }


            return valid;

        }
        
        /// <summary>
        /// Only the Save button is touched, and only when the period status is not 99; with status
        /// 99 it keeps the state set in Entries_Transferts_Init.
        /// </summary>
        private void Entries_Transferts_MaintToolbar(bool paramEnabled)
        {

            // Sauvegarder le document
            if (VariablesGlobales.Globales.Get_Exercice_Statut(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode) != 99)
            {
                tstTransferts_Save.Enabled = ((paramEnabled));
            }

        }

        #region Barre d'outils
        /// <summary>
        /// Starts a new document, first asking for confirmation when there are unsaved edits.
        /// </summary>
        private void tstTransferts_New_Click(object sender, System.EventArgs e)
        {

            // The warning defaults to No, so pressing Enter keeps the current data.
            if (DocModif)
            {
                if (MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM,"msgLab041","Les données actuelles n'ont pas été sauvegardées.") + "\n" + VariablesGlobales.Globales.Get_Translation(RM,"msgLab042","Voulez-vous continuer sans sauvegarder ?"),this.Text,MessageBoxButtons.YesNo,MessageBoxIcon.Warning,MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    Entries_Transferts_New();
                }
            }
            else
            {
                Entries_Transferts_New();
            }

        }

        /// <summary>
        /// Saves only when something changed; otherwise it warns that there is nothing to save.
        /// </summary>
        private void tstTransferts_Save_Click(object sender, System.EventArgs e)
        {
            if (DocModif)
                Entries_Transferts_Save();
            else
                MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM,"msgLab058","Il n'y a aucune saisie à enregistrer !"),this.Text,MessageBoxButtons.OK,MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Cancels the entry of the selected grid row; nothing happens with no selection or while a
        /// new document is being entered.
        /// </summary>
        private void tstTransferts_Delete_Click(object sender, System.EventArgs e)
        {
            if (this.dtgStage04_List.SelectedRows.Count > 0)
            {
                if (!DocNew)
                {
                    Entries_Transferts_Delete(System.Convert.ToInt32(this.dtgStage04_List.SelectedRows[0].Cells["ENTRID"].Value.ToString()));
                }
            }

        }
        #endregion Barre d'outils

        /// <summary>
        /// On a diary change, refreshes the next statement and operation numbers and both balances;
        /// once DocInit is true, those text updates also set DocModif.
        /// </summary>
        private void cmbStage03_PaieFinancier_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            txtStage03_PaieExtrNum.Text = VariablesGlobales.Globales.Get_LastExtraitNum(3, Convert.ToInt32(((DataRow) this.dsDiaries.Tables[0].Rows[this.cmbStage03_PaieFinancier.SelectedIndex])["diaryid"].ToString())).ToString();
            txtStage03_PaieOperNum.Text = VariablesGlobales.Globales.Get_LastOperationNum(3, Convert.ToInt32(((DataRow) this.dsDiaries.Tables[0].Rows[this.cmbStage03_PaieFinancier.SelectedIndex])["diaryid"].ToString())).ToString();
            lblStage03_PaieOldSolde.Text = this.Entries_Transferts_Financial_StartSolde(Convert.ToInt32(((DataRow) this.dsDiaries.Tables[0].Rows[this.cmbStage03_PaieFinancier.SelectedIndex])["diaryid"].ToString()), this.DocNew, VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode, lblStage03_PaieNum.Text).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
            // A new document has no amount counted yet, so the new balance simply repeats the old
            // one; an existing one is recomputed with its amount.
            if (DocNew)
            {
                lblStage03_PaieNewSolde.Text = lblStage03_PaieOldSolde.Text;
            }
            else
            {
                lblStage03_PaieNewSolde.Text = this.Entries_Transferts_Financial_FinalSolde(Convert.ToInt32(((DataRow) this.dsDiaries.Tables[0].Rows[this.cmbStage03_PaieFinancier.SelectedIndex])["diaryid"].ToString()), this.DocNew, VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode, lblStage03_PaieNum.Text).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
            }

        }

        /// <summary>
        /// Enter moves forward through diary, statement number, date, operation number, comment and
        /// amount; Shift+Enter moves one field back. Here Enter goes to the statement number.
        /// </summary>
        private void cmbStage03_PaieFinancier_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
            {
                if (!e.Shift)
                {
                    if (txtStage03_PaieExtrNum.Enabled)
                    {
                        this.txtStage03_PaieExtrNum.SelectAll();
                        this.txtStage03_PaieExtrNum.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// Marks the Enter character handled so the control does not process it further; the other
        /// fields do the same.
        /// </summary>
        private void cmbStage03_PaieFinancier_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == (char) 13) e.Handled = true;
        }

        /// <summary>
        /// Counts only user edits, since DocInit is false whenever the code fills this field.
        /// </summary>
        private void txtStage03_PaieExtrNum_TextChanged(object sender, System.EventArgs e)
        {
            if (this.DocInit)
            {
                this.DocModif = true;
            }
        }

        private void txtStage03_PaieExtrNum_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == (char) 13) e.Handled = true;
        }

        /// <summary>
        /// Enter goes to the date, Shift+Enter back to the diary.
        /// </summary>
        private void txtStage03_PaieExtrNum_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
            {
                if (!e.Shift)
                {
                    if (txtStage03_PaieDate.Enabled)
                    {
                        this.txtStage03_PaieDate.SelectAll();
                        this.txtStage03_PaieDate.Focus();
                    }
                }
                else
                {
                    if (cmbStage03_PaieFinancier.Enabled)
                    {
                        this.cmbStage03_PaieFinancier.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// Puts the cursor on the diary once the form is displayed.
        /// </summary>
        private void frmEntries_Transferts_Shown(object sender, System.EventArgs e)
        {
            if (cmbStage03_PaieFinancier.Enabled)
                cmbStage03_PaieFinancier.Focus();
        }

        /// <summary>
        /// On Enter, validates and normalises the date, rewrites the field, and asks for
        /// confirmation when its year differs from the period; Shift+Enter goes back to the
        /// statement number.
        /// </summary>
        private void txtStage03_PaieDate_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            string docdate = "";

            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
            {
                if (!e.Shift)
                {
                    // Rewriting the field with the normalised text raises TextChanged, so DocModif
                    // is set when DocInit is true.
                    if (Entries_ValideDocDate(txtStage03_PaieDate.Text,out docdate))
                    {
                        this.txtStage03_PaieDate.Text = docdate;
                        // The year of the date is compared as text with SignPeriode; a date from
                        // another year needs a Yes before the cursor moves on.
                        if (System.Convert.ToDateTime(txtStage03_PaieDate.Text).ToString("yyyy").CompareTo(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode) != 0)
                        {
                            if (MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM,"msgLab062","Cette date est en dehors de l'exercice en cours !") + "\n" + VariablesGlobales.Globales.Get_Translation(RM,"msgLab063","Voulez-vous confirmer cette date ?"),this.Text,MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                            {
                                if (this.txtStage03_PaieOperNum.Enabled)
                                {
                                    this.txtStage03_PaieOperNum.SelectAll();
                                    this.txtStage03_PaieOperNum.Focus();
                                }
                            }
                            else
                            {
                                // Answering No puts the cursor back on the date with its text
                                // selected for retyping.
                                if (this.txtStage03_PaieDate.Enabled)
                                {
                                    this.txtStage03_PaieDate.SelectAll();
                                    this.txtStage03_PaieDate.Focus();
                                }
                            }
                        }
                        else
                        {
                            if (this.txtStage03_PaieOperNum.Enabled)
                            {
                                this.txtStage03_PaieOperNum.SelectAll();
                                this.txtStage03_PaieOperNum.Focus();
                            }
                        }
                    }
                    else
                    {
                        // An unreadable date shows a warning and leaves the text selected.
                        MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM,"msgLab064","Le format de la date n'est pas valide"),this.Text,MessageBoxButtons.OK,MessageBoxIcon.Warning);
                        this.txtStage03_PaieDate.SelectAll();
                        this.txtStage03_PaieDate.Focus();
                    }
                }
                else
                {
                    if (txtStage03_PaieExtrNum.Enabled)
                    {
                        this.txtStage03_PaieExtrNum.SelectAll();
                        this.txtStage03_PaieExtrNum.Focus();
                    }
                }
            }
        }

        private void txtStage03_PaieDate_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == (char) 13) e.Handled = true;
        }

        private void txtStage03_PaieDate_TextChanged(object sender, System.EventArgs e)
        {
            if (this.DocInit)
            {
                this.DocModif = true;
            }
        }

        /// <summary>
        /// Enter goes to the comment, Shift+Enter back to the date.
        /// </summary>
        private void txtStage03_PaieOperNum_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
            {
                if (!e.Shift)
                {
                    if (txtStage03_PaieComment.Enabled)
                    {
                        this.txtStage03_PaieComment.SelectAll();
                        this.txtStage03_PaieComment.Focus();
                    }
                }
                else
                {
                    if (txtStage03_PaieDate.Enabled)
                    {
                        this.txtStage03_PaieDate.SelectAll();
                        this.txtStage03_PaieDate.Focus();
                    }
                }
            }
        }

        private void txtStage03_PaieOperNum_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == (char) 13) e.Handled = true;
        }

        private void txtStage03_PaieOperNum_TextChanged(object sender, System.EventArgs e)
        {
            if (this.DocInit)
            {
                this.DocModif = true;
            }
        }

        /// <summary>
        /// Enter goes to the amount, Shift+Enter back to the operation number.
        /// </summary>
        private void txtStage03_PaieComment_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
            {
                if (!e.Shift)
                {
                    if (txtStage03_PaieMont.Enabled)
                    {
                        this.txtStage03_PaieMont.SelectAll();
                        this.txtStage03_PaieMont.Focus();
                    }
                }
                else
                {
                    if (txtStage03_PaieOperNum.Enabled)
                    {
                        this.txtStage03_PaieOperNum.SelectAll();
                        this.txtStage03_PaieOperNum.Focus();
                    }
                }
            }
        }

        private void txtStage03_PaieComment_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == (char) 13) e.Handled = true;
        }

        private void txtStage03_PaieComment_TextChanged(object sender, System.EventArgs e)
        {
            if (this.DocInit)
            {
                this.DocModif = true;
            }
        }

        /// <summary>
        /// On Enter, parses and reformats the amount, refuses zero or empty, updates the new
        /// balance and returns the cursor to the statement number to start the next entry;
        /// Shift+Enter goes back to the comment.
        /// </summary>
        private void txtStage03_PaieMont_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
            {
                if (!e.Shift)
                {
                    // An empty field skips parsing and shows the invalid-amount icon.
                    if (txtStage03_PaieMont.Text.Length > 0)
                    {
                        errorMain.SetError(txtStage03_PaieMont, null);
                        double montant;
                        // If parsing fails, montant stays 0, so the field is rewritten as zero in
                        // AmountFormat and then rejected below.
                        Double.TryParse(txtStage03_PaieMont.Text, out montant);
                        txtStage03_PaieMont.Text = montant.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
                        // Only a non-zero amount updates lblStage03_PaieNewSolde through
                        // Entries_Transferts_Financial_FinalSolde.
                        if (montant != 0)
                        {
                            lblStage03_PaieNewSolde.Text = this.Entries_Transferts_Financial_FinalSolde(Convert.ToInt32(((DataRow) this.dsDiaries.Tables[0].Rows[this.cmbStage03_PaieFinancier.SelectedIndex])["diaryid"].ToString()), this.DocNew, VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode, lblStage03_PaieNum.Text).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
                            if (txtStage03_PaieExtrNum.Enabled)
                            {
                                this.txtStage03_PaieExtrNum.SelectAll();
                                this.txtStage03_PaieExtrNum.Focus();
                            }
                        }
                        else
                        {
                            // A zero amount keeps the cursor here and shows the error icon.
                            errorMain.SetError(txtStage03_PaieMont, VariablesGlobales.Globales.Get_Translation(RM,"msgLab049","Le champ 'Montant' n'est pas valide !"));
                        }
                    }
                    else
                    {
                        errorMain.SetError(txtStage03_PaieMont, VariablesGlobales.Globales.Get_Translation(RM, "msgLab049", "Le champ 'Montant' n'est pas valide !"));
                    }
                }
                else
                {
                    if (txtStage03_PaieComment.Enabled)
                    {
                        this.txtStage03_PaieComment.SelectAll();
                        this.txtStage03_PaieComment.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// Filters typed characters: Enter is swallowed, and only number characters, control keys
        /// such as Backspace, the first character of the culture's decimal separator, '-' and '/'
        /// are let through.
        /// </summary>
        private void txtStage03_PaieMont_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == (char) 13)
            {
                e.Handled = true;
            }
            else
            {
                if (Char.IsNumber(e.KeyChar))
                {
                    // Codes 178 and 179 pass Char.IsNumber but are refused here.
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
                        // Only the first character of the culture's decimal separator is compared.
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
        }

        private void txtStage03_PaieMont_TextChanged(object sender, System.EventArgs e)
        {
            if (this.DocInit)
            {
                this.DocModif = true;
            }
        }

        /// <summary>
        /// Asks before closing with unsaved edits; the default answer is No, and No cancels the
        /// close.
        /// </summary>
        private void frmEntries_Transferts_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {

            if (DocModif)
            {
                if (MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM,"msgLab041","Les données actuelles n'ont pas été sauvegardées.") + "\n" + VariablesGlobales.Globales.Get_Translation(RM,"msgLab042","Voulez-vous continuer sans sauvegarder ?"),this.Text,MessageBoxButtons.YesNo,MessageBoxIcon.Warning,MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    e.Cancel = true;
                }
            }

        }

        /// <summary>
        /// Form-level shortcuts: Escape or Alt+F4 close, Ctrl+N or Insert start a new document,
        /// Ctrl+S or Page Down save, Ctrl+O or F6 open the selected row, Ctrl+Delete cancels it,
        /// and F7 shows the list.
        /// </summary>
        private void frmEntries_Transferts_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Close goes through frmEntries_Transferts_FormClosing, so the unsaved-changes prompt
            // still applies.
            if (e.KeyCode == Keys.Escape || (e.Alt && e.KeyCode == Keys.F4))
            {
                this.Close();
            }
            else if (e.Control)
            {
                switch (e.KeyCode)
                {
                    // The P, Q and R cases have no action.
                    case Keys.P: // CTRL + P = Prévisualiser
                        break;
                    case Keys.N: // CTRL + N = New
                        if (DocModif)
                        {
                            if (MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM,"msgLab041","Les données actuelles n'ont pas été sauvegardées.") + "\n" + VariablesGlobales.Globales.Get_Translation(RM,"msgLab042","Voulez-vous continuer sans sauvegarder ?"),this.Text,MessageBoxButtons.YesNo,MessageBoxIcon.Warning,MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                            {
                                Entries_Transferts_New();
                            }
                        }
                        else
                        {
                            Entries_Transferts_New();
                        }
                        break;
                    case Keys.S: // CTRL + S = Save
                        if (DocModif)
                            Entries_Transferts_Save();
                        else
                            MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM,"msgLab058","Il n'y a aucune saisie à enregistrer !"),this.Text,MessageBoxButtons.OK,MessageBoxIcon.Warning);
                        break;
                    // Opens the entry of the selected grid row, as the toolbar Open button does.
                    case Keys.O: // CTRL + O = Open
                        if (this.dtgStage04_List.SelectedRows.Count > 0)
                            Entries_Transferts_Load(System.Convert.ToInt32(this.dtgStage04_List.SelectedRows[0].Cells["ENTRID"].Value.ToString()));
                        break;
                    // Calls Entries_Transferts_Delete directly, without the DocNew check that
                    // tstTransferts_Delete_Click applies.
                    case Keys.Delete: // CTRL + SUPP
                        if (this.dtgStage04_List.SelectedRows.Count > 0)
                            Entries_Transferts_Delete(Convert.ToInt32(this.dtgStage04_List.SelectedRows[0].Cells["ENTRID"].Value.ToString()));
                        break;
                    case Keys.Q: // CTRL + Q = Quitter
                        break;
                    case Keys.R: // CTRL + R = Recherche
                        break;
                    default:
                        break;
                }
            }
            else
            {
                // Keys pressed without Control; F9 and F8 have no action.
                switch (e.KeyCode)
                {
                    case Keys.F9: // F9
                        break;
                    case Keys.Insert: // INSERT
                        if (DocModif)
                        {
                            if (MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM,"msgLab041","Les données actuelles n'ont pas été sauvegardées.") + "\n" + VariablesGlobales.Globales.Get_Translation(RM,"msgLab042","Voulez-vous continuer sans sauvegarder ?"),this.Text,MessageBoxButtons.YesNo,MessageBoxIcon.Warning,MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                            {
                                Entries_Transferts_New();
                            }
                        }
                        else
                        {
                            Entries_Transferts_New();
                        }
                        break;
                    // Keys.Next is the Page Down key.
                    case Keys.Next: // PAGE DOWN
                        if (DocModif)
                            Entries_Transferts_Save();
                        else
                            MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM,"msgLab058","Il n'y a aucune saisie à enregistrer !"),this.Text,MessageBoxButtons.OK,MessageBoxIcon.Warning);
                        break;
                    case Keys.F6: // F6
                        if (this.dtgStage04_List.SelectedRows.Count > 0)
                            Entries_Transferts_Load(System.Convert.ToInt32(this.dtgStage04_List.SelectedRows[0].Cells["ENTRID"].Value.ToString()));
                        break;
                    // Shows the list panel and reloads it for the selected diary, like the List
                    // button.
                    case Keys.F7: // F7
                        Entries_Transferts_View(2);
                        Entries_Transferts_List();
                        break;
                    case Keys.F8: // F8
                        break;
                    default:
                        break;
                }
            }

        }

        /// <summary>
        /// Opens the entry of the selected grid row; with no selection nothing happens.
        /// </summary>
        private void tstTransferts_Open_Click(object sender, EventArgs e)
        {
            if (this.dtgStage04_List.SelectedRows.Count > 0)
                Entries_Transferts_Load(System.Convert.ToInt32(this.dtgStage04_List.SelectedRows[0].Cells["ENTRID"].Value.ToString()));
        }

        /// <summary>
        /// Switching to the list also clears DocModif and DocNew, through
        /// Entries_Transferts_View(2).
        /// </summary>
        private void tstTransferts_List_Click(object sender, EventArgs e)
        {
            Entries_Transferts_View(2);
            Entries_Transferts_List();
        }

        /// <summary>
        /// Double-clicking the grid opens the selected row, as F6 and the Open button do.
        /// </summary>
        private void dtgStage04_List_DoubleClick(object sender, EventArgs e)
        {
            if (this.dtgStage04_List.SelectedRows.Count > 0)
                Entries_Transferts_Load(System.Convert.ToInt32(this.dtgStage04_List.SelectedRows[0].Cells["ENTRID"].Value.ToString()));
        }

        /// <summary>
        /// The components container owns the ErrorProvider created in InitializeComponent, so it is
        /// disposed here along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Form
        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEntries_Transferts));
            this.spcJournalSaisies = new System.Windows.Forms.SplitContainer();
            this.pnlJournalSaisies = new System.Windows.Forms.Panel();
            this.pnlStage4 = new System.Windows.Forms.Panel();
            this.grpStage04_Liste = new System.Windows.Forms.GroupBox();
            this.dtgStage04_List = new System.Windows.Forms.DataGridView();
            this.pnlStage3 = new System.Windows.Forms.Panel();
            this.pnlCmdStage3 = new System.Windows.Forms.Panel();
            this.grpStage03_Paiement = new System.Windows.Forms.GroupBox();
            this.lblStage03_PaieSolde = new System.Windows.Forms.Label();
            this.lblStage03_PaieMontTot = new System.Windows.Forms.Label();
            this.lblStage03_PaieNewSolde = new System.Windows.Forms.Label();
            this.lblStage03_PaieOldSolde = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.cmbStage03_PaieFinancier = new System.Windows.Forms.ComboBox();
            this.label37 = new System.Windows.Forms.Label();
            this.txtStage03_PaieMont = new System.Windows.Forms.TextBox();
            this.label44 = new System.Windows.Forms.Label();
            this.txtStage03_PaieComment = new System.Windows.Forms.TextBox();
            this.label43 = new System.Windows.Forms.Label();
            this.txtStage03_PaieExtrNum = new System.Windows.Forms.TextBox();
            this.label41 = new System.Windows.Forms.Label();
            this.txtStage03_PaieDate = new System.Windows.Forms.TextBox();
            this.txtStage03_PaieOperNum = new System.Windows.Forms.TextBox();
            this.label40 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.lblStage03_PaieNum = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.errorMain = new System.Windows.Forms.ErrorProvider(this.components);
            this.tstTransferts = new System.Windows.Forms.ToolStrip();
            this.tstTransferts_Preview = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tstTransferts_New = new System.Windows.Forms.ToolStripButton();
            this.tstTransferts_Save = new System.Windows.Forms.ToolStripButton();
            this.tstTransferts_Delete = new System.Windows.Forms.ToolStripButton();
            this.tstTransferts_Open = new System.Windows.Forms.ToolStripButton();
            this.tstTransferts_List = new System.Windows.Forms.ToolStripButton();
            this.tslTransferts_Statut = new System.Windows.Forms.ToolStripLabel();
            this.spcJournalSaisies.Panel2.SuspendLayout();
            this.spcJournalSaisies.SuspendLayout();
            this.pnlJournalSaisies.SuspendLayout();
            this.pnlStage4.SuspendLayout();
            this.grpStage04_Liste.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgStage04_List)).BeginInit();
            this.pnlStage3.SuspendLayout();
            this.grpStage03_Paiement.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorMain)).BeginInit();
            this.tstTransferts.SuspendLayout();
            this.SuspendLayout();
            // 
            // spcJournalSaisies
            // 
            resources.ApplyResources(this.spcJournalSaisies, "spcJournalSaisies");
            this.spcJournalSaisies.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.spcJournalSaisies.Name = "spcJournalSaisies";
            // 
            // spcJournalSaisies.Panel1
            // 
            resources.ApplyResources(this.spcJournalSaisies.Panel1, "spcJournalSaisies.Panel1");
            // 
            // spcJournalSaisies.Panel2
            // 
            this.spcJournalSaisies.Panel2.Controls.Add(this.pnlJournalSaisies);
            // 
            // pnlJournalSaisies
            // 
            this.pnlJournalSaisies.BackColor = System.Drawing.Color.Transparent;
            this.pnlJournalSaisies.Controls.Add(this.pnlStage4);
            this.pnlJournalSaisies.Controls.Add(this.pnlStage3);
            resources.ApplyResources(this.pnlJournalSaisies, "pnlJournalSaisies");
            this.pnlJournalSaisies.Name = "pnlJournalSaisies";
            // 
            // pnlStage4
            // 
            this.pnlStage4.Controls.Add(this.grpStage04_Liste);
            resources.ApplyResources(this.pnlStage4, "pnlStage4");
            this.pnlStage4.Name = "pnlStage4";
            // 
            // grpStage04_Liste
            // 
            this.grpStage04_Liste.Controls.Add(this.dtgStage04_List);
            resources.ApplyResources(this.grpStage04_Liste, "grpStage04_Liste");
            this.grpStage04_Liste.Name = "grpStage04_Liste";
            this.grpStage04_Liste.TabStop = false;
            // 
            // dtgStage04_List
            // 
            this.dtgStage04_List.AllowUserToAddRows = false;
            this.dtgStage04_List.AllowUserToDeleteRows = false;
            this.dtgStage04_List.AllowUserToResizeColumns = false;
            this.dtgStage04_List.AllowUserToResizeRows = false;
            this.dtgStage04_List.BackgroundColor = System.Drawing.Color.White;
            this.dtgStage04_List.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgStage04_List.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            resources.ApplyResources(this.dtgStage04_List, "dtgStage04_List");
            this.dtgStage04_List.MultiSelect = false;
            this.dtgStage04_List.Name = "dtgStage04_List";
            this.dtgStage04_List.RowHeadersVisible = false;
            this.dtgStage04_List.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtgStage04_List.TabStop = false;
            this.dtgStage04_List.DoubleClick += new System.EventHandler(this.dtgStage04_List_DoubleClick);
            // 
            // pnlStage3
            // 
            this.pnlStage3.BackColor = System.Drawing.Color.White;
            this.pnlStage3.Controls.Add(this.pnlCmdStage3);
            this.pnlStage3.Controls.Add(this.grpStage03_Paiement);
            resources.ApplyResources(this.pnlStage3, "pnlStage3");
            this.pnlStage3.Name = "pnlStage3";
            // 
            // pnlCmdStage3
            // 
            this.pnlCmdStage3.BackColor = System.Drawing.Color.Gainsboro;
            this.pnlCmdStage3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.pnlCmdStage3, "pnlCmdStage3");
            this.pnlCmdStage3.Name = "pnlCmdStage3";
            // 
            // grpStage03_Paiement
            // 
            this.grpStage03_Paiement.Controls.Add(this.lblStage03_PaieSolde);
            this.grpStage03_Paiement.Controls.Add(this.lblStage03_PaieMontTot);
            this.grpStage03_Paiement.Controls.Add(this.lblStage03_PaieNewSolde);
            this.grpStage03_Paiement.Controls.Add(this.lblStage03_PaieOldSolde);
            this.grpStage03_Paiement.Controls.Add(this.label48);
            this.grpStage03_Paiement.Controls.Add(this.label46);
            this.grpStage03_Paiement.Controls.Add(this.cmbStage03_PaieFinancier);
            this.grpStage03_Paiement.Controls.Add(this.label37);
            this.grpStage03_Paiement.Controls.Add(this.txtStage03_PaieMont);
            this.grpStage03_Paiement.Controls.Add(this.label44);
            this.grpStage03_Paiement.Controls.Add(this.txtStage03_PaieComment);
            this.grpStage03_Paiement.Controls.Add(this.label43);
            this.grpStage03_Paiement.Controls.Add(this.txtStage03_PaieExtrNum);
            this.grpStage03_Paiement.Controls.Add(this.label41);
            this.grpStage03_Paiement.Controls.Add(this.txtStage03_PaieDate);
            this.grpStage03_Paiement.Controls.Add(this.txtStage03_PaieOperNum);
            this.grpStage03_Paiement.Controls.Add(this.label40);
            this.grpStage03_Paiement.Controls.Add(this.label42);
            this.grpStage03_Paiement.Controls.Add(this.lblStage03_PaieNum);
            this.grpStage03_Paiement.Controls.Add(this.label39);
            resources.ApplyResources(this.grpStage03_Paiement, "grpStage03_Paiement");
            this.grpStage03_Paiement.Name = "grpStage03_Paiement";
            this.grpStage03_Paiement.TabStop = false;
            // 
            // lblStage03_PaieSolde
            // 
            resources.ApplyResources(this.lblStage03_PaieSolde, "lblStage03_PaieSolde");
            this.lblStage03_PaieSolde.ForeColor = System.Drawing.Color.Red;
            this.lblStage03_PaieSolde.Name = "lblStage03_PaieSolde";
            // 
            // lblStage03_PaieMontTot
            // 
            this.lblStage03_PaieMontTot.BackColor = System.Drawing.Color.White;
            this.lblStage03_PaieMontTot.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblStage03_PaieMontTot.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.lblStage03_PaieMontTot, "lblStage03_PaieMontTot");
            this.lblStage03_PaieMontTot.Name = "lblStage03_PaieMontTot";
            // 
            // lblStage03_PaieNewSolde
            // 
            this.lblStage03_PaieNewSolde.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.lblStage03_PaieNewSolde, "lblStage03_PaieNewSolde");
            this.lblStage03_PaieNewSolde.ForeColor = System.Drawing.Color.Red;
            this.lblStage03_PaieNewSolde.Name = "lblStage03_PaieNewSolde";
            // 
            // lblStage03_PaieOldSolde
            // 
            this.lblStage03_PaieOldSolde.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.lblStage03_PaieOldSolde, "lblStage03_PaieOldSolde");
            this.lblStage03_PaieOldSolde.ForeColor = System.Drawing.Color.Red;
            this.lblStage03_PaieOldSolde.Name = "lblStage03_PaieOldSolde";
            // 
            // label48
            // 
            resources.ApplyResources(this.label48, "label48");
            this.label48.ForeColor = System.Drawing.Color.Black;
            this.label48.Name = "label48";
            // 
            // label46
            // 
            resources.ApplyResources(this.label46, "label46");
            this.label46.ForeColor = System.Drawing.Color.Black;
            this.label46.Name = "label46";
            // 
            // cmbStage03_PaieFinancier
            // 
            this.cmbStage03_PaieFinancier.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStage03_PaieFinancier.FormattingEnabled = true;
            resources.ApplyResources(this.cmbStage03_PaieFinancier, "cmbStage03_PaieFinancier");
            this.cmbStage03_PaieFinancier.Name = "cmbStage03_PaieFinancier";
            this.cmbStage03_PaieFinancier.SelectedIndexChanged += new System.EventHandler(this.cmbStage03_PaieFinancier_SelectedIndexChanged);
            this.cmbStage03_PaieFinancier.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbStage03_PaieFinancier_KeyPress);
            this.cmbStage03_PaieFinancier.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbStage03_PaieFinancier_KeyDown);
            // 
            // label37
            // 
            resources.ApplyResources(this.label37, "label37");
            this.label37.ForeColor = System.Drawing.Color.Black;
            this.label37.Name = "label37";
            // 
            // txtStage03_PaieMont
            // 
            resources.ApplyResources(this.txtStage03_PaieMont, "txtStage03_PaieMont");
            this.txtStage03_PaieMont.Name = "txtStage03_PaieMont";
            this.txtStage03_PaieMont.TextChanged += new System.EventHandler(this.txtStage03_PaieMont_TextChanged);
            this.txtStage03_PaieMont.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtStage03_PaieMont_KeyDown);
            this.txtStage03_PaieMont.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtStage03_PaieMont_KeyPress);
            // 
            // label44
            // 
            resources.ApplyResources(this.label44, "label44");
            this.label44.ForeColor = System.Drawing.Color.Black;
            this.label44.Name = "label44";
            // 
            // txtStage03_PaieComment
            // 
            resources.ApplyResources(this.txtStage03_PaieComment, "txtStage03_PaieComment");
            this.txtStage03_PaieComment.Name = "txtStage03_PaieComment";
            this.txtStage03_PaieComment.TextChanged += new System.EventHandler(this.txtStage03_PaieComment_TextChanged);
            this.txtStage03_PaieComment.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtStage03_PaieComment_KeyDown);
            this.txtStage03_PaieComment.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtStage03_PaieComment_KeyPress);
            // 
            // label43
            // 
            resources.ApplyResources(this.label43, "label43");
            this.label43.ForeColor = System.Drawing.Color.Black;
            this.label43.Name = "label43";
            // 
            // txtStage03_PaieExtrNum
            // 
            resources.ApplyResources(this.txtStage03_PaieExtrNum, "txtStage03_PaieExtrNum");
            this.txtStage03_PaieExtrNum.Name = "txtStage03_PaieExtrNum";
            this.txtStage03_PaieExtrNum.TextChanged += new System.EventHandler(this.txtStage03_PaieExtrNum_TextChanged);
            this.txtStage03_PaieExtrNum.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtStage03_PaieExtrNum_KeyDown);
            this.txtStage03_PaieExtrNum.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtStage03_PaieExtrNum_KeyPress);
            // 
            // label41
            // 
            resources.ApplyResources(this.label41, "label41");
            this.label41.ForeColor = System.Drawing.Color.Black;
            this.label41.Name = "label41";
            // 
            // txtStage03_PaieDate
            // 
            resources.ApplyResources(this.txtStage03_PaieDate, "txtStage03_PaieDate");
            this.txtStage03_PaieDate.Name = "txtStage03_PaieDate";
            this.txtStage03_PaieDate.TextChanged += new System.EventHandler(this.txtStage03_PaieDate_TextChanged);
            this.txtStage03_PaieDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtStage03_PaieDate_KeyDown);
            this.txtStage03_PaieDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtStage03_PaieDate_KeyPress);
            // 
            // txtStage03_PaieOperNum
            // 
            resources.ApplyResources(this.txtStage03_PaieOperNum, "txtStage03_PaieOperNum");
            this.txtStage03_PaieOperNum.Name = "txtStage03_PaieOperNum";
            this.txtStage03_PaieOperNum.TextChanged += new System.EventHandler(this.txtStage03_PaieOperNum_TextChanged);
            this.txtStage03_PaieOperNum.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtStage03_PaieOperNum_KeyDown);
            this.txtStage03_PaieOperNum.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtStage03_PaieOperNum_KeyPress);
            // 
            // label40
            // 
            resources.ApplyResources(this.label40, "label40");
            this.label40.ForeColor = System.Drawing.Color.Black;
            this.label40.Name = "label40";
            // 
            // label42
            // 
            resources.ApplyResources(this.label42, "label42");
            this.label42.ForeColor = System.Drawing.Color.Black;
            this.label42.Name = "label42";
            // 
            // lblStage03_PaieNum
            // 
            this.lblStage03_PaieNum.BackColor = System.Drawing.Color.White;
            this.lblStage03_PaieNum.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.lblStage03_PaieNum, "lblStage03_PaieNum");
            this.lblStage03_PaieNum.Name = "lblStage03_PaieNum";
            // 
            // label39
            // 
            resources.ApplyResources(this.label39, "label39");
            this.label39.ForeColor = System.Drawing.Color.Black;
            this.label39.Name = "label39";
            // 
            // errorMain
            // 
            this.errorMain.ContainerControl = this;
            // 
            // tstTransferts
            // 
            this.tstTransferts.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tstTransferts_Preview,
            this.toolStripSeparator1,
            this.tstTransferts_New,
            this.tstTransferts_Save,
            this.tstTransferts_List,
            this.tstTransferts_Delete,
            this.tstTransferts_Open,
            this.tslTransferts_Statut});
            resources.ApplyResources(this.tstTransferts, "tstTransferts");
            this.tstTransferts.Name = "tstTransferts";
            // 
            // tstTransferts_Preview
            // 
            this.tstTransferts_Preview.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tstTransferts_Preview, "tstTransferts_Preview");
            this.tstTransferts_Preview.Name = "tstTransferts_Preview";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // tstTransferts_New
            // 
            this.tstTransferts_New.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tstTransferts_New, "tstTransferts_New");
            this.tstTransferts_New.Name = "tstTransferts_New";
            this.tstTransferts_New.Click += new System.EventHandler(this.tstTransferts_New_Click);
            // 
            // tstTransferts_Save
            // 
            this.tstTransferts_Save.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tstTransferts_Save, "tstTransferts_Save");
            this.tstTransferts_Save.Name = "tstTransferts_Save";
            this.tstTransferts_Save.Click += new System.EventHandler(this.tstTransferts_Save_Click);
            // 
            // tstTransferts_Delete
            // 
            this.tstTransferts_Delete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tstTransferts_Delete, "tstTransferts_Delete");
            this.tstTransferts_Delete.Name = "tstTransferts_Delete";
            this.tstTransferts_Delete.Click += new System.EventHandler(this.tstTransferts_Delete_Click);
            // 
            // tstTransferts_Open
            // 
            this.tstTransferts_Open.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tstTransferts_Open, "tstTransferts_Open");
            this.tstTransferts_Open.Name = "tstTransferts_Open";
            this.tstTransferts_Open.Click += new System.EventHandler(this.tstTransferts_Open_Click);
            // 
            // tstTransferts_List
            // 
            this.tstTransferts_List.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tstTransferts_List, "tstTransferts_List");
            this.tstTransferts_List.Name = "tstTransferts_List";
            this.tstTransferts_List.Click += new System.EventHandler(this.tstTransferts_List_Click);
            // 
            // tslTransferts_Statut
            // 
            resources.ApplyResources(this.tslTransferts_Statut, "tslTransferts_Statut");
            this.tslTransferts_Statut.ForeColor = System.Drawing.Color.Red;
            this.tslTransferts_Statut.Name = "tslTransferts_Statut";
            // 
            // frmEntries_Transferts
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.spcJournalSaisies);
            this.Controls.Add(this.tstTransferts);
            this.KeyPreview = true;
            this.Name = "frmEntries_Transferts";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Shown += new System.EventHandler(this.frmEntries_Transferts_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmEntries_Transferts_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmEntries_Transferts_KeyDown);
            this.spcJournalSaisies.Panel2.ResumeLayout(false);
            this.spcJournalSaisies.ResumeLayout(false);
            this.pnlJournalSaisies.ResumeLayout(false);
            this.pnlStage4.ResumeLayout(false);
            this.grpStage04_Liste.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtgStage04_List)).EndInit();
            this.pnlStage3.ResumeLayout(false);
            this.grpStage03_Paiement.ResumeLayout(false);
            this.grpStage03_Paiement.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorMain)).EndInit();
            this.tstTransferts.ResumeLayout(false);
            this.tstTransferts.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
