/*
 * Maintains the items table for one article type chosen when the form is built, showing the
 * existing articles in a grid beside a bilingual edit form. Loading fills the grid and both combo
 * boxes. Clicking a row copies its cells into the fields, and edits mark the form dirty through
 * shared change handlers gated by bArtEnabled. Saving validates the fields, builds the article
 * number and account code from the selected class code, then inserts or updates through positional
 * OleDb parameters. A new article is also linked to each budget period from the current one on.
 * Deletion is refused while budget amounts or entries still refer to the article.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Resources;
using System.Data.OleDb;
using VariablesGlobales;

namespace MILELIN
{
    public partial class frmComptesArticles_EmBwl : Form
    {
        #region Membres

        /// <summary>
        /// Looks up captions and messages through Globales.Get_Translation; each call passes a key
        /// plus the French text used when no translation is found.
        /// </summary>
        private ResourceManager RM = null;

        /// <summary>
        /// Article type from the constructor. 1 selects revenue captions and the "R" prefix, and
        /// any other value selects the expense ones and "D". Item queries filter on this value,
        /// while chapters and classes filter on artType + 100.
        /// </summary>
        private int artType = 1;
        /// <summary>
        /// True after Articles_New and false after Articles_Load; Articles_Save uses it to choose
        /// between the insert and the update by lgArtID.
        /// </summary>
        private bool bArtNew = false;
        /// <summary>
        /// Dirty flag. The change handlers set it, and Articles_New, Articles_Load and the end of
        /// Articles_Save clear it. The close prompt and the Ctrl+O and F6 guards read it.
        /// </summary>
        private bool bArtModif = false;
        /// <summary>
        /// Gate for the change handlers: while false, filling fields from code does not set
        /// bArtModif. Articles_Init and Articles_Load turn it off while they write the controls and
        /// back on afterwards.
        /// </summary>
        private bool bArtEnabled = true;
        /// <summary>
        /// Set to false at the start of Articles_Init, and to true once the grid is filled or a row
        /// is loaded.
        /// </summary>
        private bool bArtLoad = false;
        /// <summary>
        /// cartid of the article loaded from the grid, or 0 when none is loaded or a new one is
        /// being typed; it feeds the update's where clause and Articles_IsUpDateable.
        /// </summary>
        private long lgArtID = 0;
        /// <summary>
        /// Grid index of the last row opened by Articles_Load; Articles_Save scrolls back to that
        /// index and selects it after reloading the grid.
        /// </summary>
        private int listRowNum = 0;
        /// <summary>
        /// Outcome of the latest Articles_Execute call; Articles_Save returns right after an insert
        /// or update when this is false.
        /// </summary>
        private bool bArtExecOk = true;

        /// <summary>
        /// Rows of items for the current type whose cartdeleted is false, ordered by cartnum. The
        /// table is bound to dtgArticles and replaced by a fresh query after each insert, update or
        /// delete.
        /// </summary>
        private DataTable TblArticles = new DataTable();

        #endregion

        #region Constructeur, Initialisation, Redim

        /// <summary>
        /// Constructeur, initialisation, redimentionnements
        /// </summary>
        public frmComptesArticles_EmBwl(int paramArtType)
        {
            // Created before InitializeComponent so translation lookups are ready by the time any
            // handler of the form runs.
            RM = new ResourceManager("MILELIN.frmComptesArticles_EmBwl", typeof(frmComptesArticles_EmBwl).Assembly);

            // Stored before the form loads; frmComptesArticles_Load calls Articles_Init, which
            // reads it to pick captions, prefix and queries.
            artType = paramArtType;

            InitializeComponent();

            // Panel1 of the split container gets the shared background image, while the edit
            // controls and grid sit in Panel2.
            Globales.SetBackGroundImage(spcArticles.Panel1);
        }        

        /// <summary>
        /// Retourne l'indice en fonction de l'id de la classe
        /// </summary>
        /// <param name="clasid"></param>
        /// <returns></returns>
        private string Articles_GetIndiceFromClasse(string clasid)
        {
            string retval = "";
            // Reads the class code for a clasid from the system database. The id goes into the SQL
            // text unchanged, so callers pass the SelectedValue of cmbArticles_Classes converted
            // to a string.
            DataSet ds = Globales.dbSys.Get_Dataset("select clascode from items_classes where clasid = " + clasid + " order by clasid");

            // Takes the first row, so a clasid with no match makes Rows[0] throw. The returned
            // code, for example "11", becomes the middle part of the article number and account
            // code built in Articles_Save.
            retval = ds.Tables[0].Rows[0]["clascode"].ToString();

            return retval;
        }

        private void Articles_SetClasse(string code)
        {
            // Keeps every class of this type whose code starts with the given prefix, sorted by
            // clascode. With prefix "21", classes coded "21" and "215" both match.
            DataSet ds = Globales.dbSys.Get_Dataset("select * from items_classes where clastype = " + (artType + 100) + " and clascode like '" + code + "%' order by clascode");
            // Replacing the DataSource changes the selection, which raises SelectedIndexChanged;
            // when bArtEnabled is true, that handler marks the form as modified.
            cmbArticles_Classes.DataSource = ds.Tables[0];
                    
            // The display column follows the UI language: "NL" in any case shows the Dutch name,
            // and any other language shows the French one.
            if (Globales.CurrentLanguage.ToUpper().CompareTo("NL") == 0) cmbArticles_Classes.DisplayMember = "clasnamenl";
            else cmbArticles_Classes.DisplayMember = "clasnamefr";
            
            // The value is clasid, which Articles_Save casts to int and
            // Articles_GetIndiceFromClasse turns back into a class code.
            cmbArticles_Classes.ValueMember = "clasid";
            // Selecting index 0 needs at least one matching class; an empty result throws here.
            cmbArticles_Classes.SelectedIndex = 0;
        }

        /// <summary>
        /// Ajout dans les budgets
        /// </summary>
        /// <param name="itemnum"></param>
        /// <param name="itemtype"></param>
        /// <param name="periode"></param>
        private void Articles_NewInBudget(string itemnum, int itemtype, string periode)
        {
            // For each budget period equal to or later than the given one, adds a zeroed
            // budgets_items_details row unless the item already has one for that period. It also
            // adds a tempo_reprises row for the item when none exists.
            string sqlPeriode = "";

            // When no budget period is at or after periode, the loop never runs and nothing is
            // added, not even the tempo_reprises row.
            DataSet budget = Articles_GetDataset("select budgperiode from budgets_items where budgperiode >= ? order by budgperiode", periode); 
                        
            if (budget.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow row in budget.Tables[0].Rows)
                {
                    sqlPeriode = row["budgperiode"].ToString();
                    
                    // Joins items to budget details by cartid, so the article is matched by number
                    // and type for this period only.
                    DataSet dsItem = Articles_GetDataset("select cartid from items,budgets_items_details where cartid = budgdetiteid and cartnum = ? and carttype = ? and budgdetperiode = ? order by cartid", itemnum, itemtype, sqlPeriode);

                    if (dsItem.Tables[0].Rows.Count == 0)
                    {
                        // Both ids are read again on each pass; Articles_GetLong returns 0 when no
                        // row matches.
                        long itemID = Articles_GetLong("select cartid from items where cartnum = ?", itemnum);
                        long budgID = Articles_GetLong("select budgid from budgets_items where budgperiode = ?", sqlPeriode);

                        // All eight amount columns start at 0. Only the period is passed as a
                        // parameter, while the two ids are written into the text as numbers.
                        string sql = "insert into budgets_items_details(budgdetbudid,budgdetiteid,budgdetperiode,budgdetbudact,budgdetcptact,budgdetbudm1,budgdetcptm1,budgdetbudm2,budgdetcptm2,budgdetmod01,budgdetmod02) values(" + budgID + "," + itemID + ",?,0,0,0,0,0,0,0,0)";

                        // A failure shows a message through Articles_Execute and sets bArtExecOk
                        // to false, but the loop goes on with the next period.
                        Articles_Execute(sql, sqlPeriode);
                    }

                    // This lookup is by number and type only, not by period, so it targets a
                    // single tempo_reprises row per article rather than one per period.
                    DataSet dsTempoReprises = Articles_GetDataset("select cartid from items,tempo_reprises where cartid = repriteid and cartnum = ? and carttype = ? order by cartid", itemnum, itemtype);

                    if (dsTempoReprises.Tables[0].Rows.Count == 0)
                    {
                        long itemID = Articles_GetLong("select cartid from items where cartnum = ?", itemnum);
                        // DateTime.Now is written into the text, quoted, in the current culture's
                        // format; the four amount columns start at 0.
                        string sql = "insert into tempo_reprises(reprdtcrea,repriteid,reprcptm1,reprcptm2,reprbudm1,reprbudm2) values('" + DateTime.Now + "'," + itemID + ",0,0,0,0)";

                        // Runs through Globales.dbFAEG.Save_DataSet rather than Articles_Execute,
                        // so bArtExecOk says nothing about this insert.
                        Globales.dbFAEG.Save_DataSet(sql);
                    }
                }
            }
        }

        /// <summary>
        /// Ajoute les valeurs de la requête
        /// </summary>
        private void Articles_AddParameters(OleDbCommand cmd, object[] values)
        {
            // Adds one parameter per value, in the order given. OleDb binds ? placeholders by
            // position, so the values must follow the placeholder order in the SQL text; the names
            // p0, p1 and so on are only labels.
            foreach (object value in values)
            {
                // A null value is sent as DBNull.Value, so the database receives NULL.
                OleDbParameter p = cmd.Parameters.AddWithValue("p" + cmd.Parameters.Count, value ?? DBNull.Value);
                // DateTime values are forced to OleDbType.Date so they are bound as dates.
                if (value is DateTime) p.OleDbType = OleDbType.Date;
            }
        }

        /// <summary>
        /// Lecture avec valeurs en paramètres
        /// </summary>
        private DataSet Articles_GetDataset(string sql, params object[] values)
        {
            // Runs a parameterised select on the dbFAEG connection and returns a new DataSet
            // holding one table named "Table".
            DataSet ds = new DataSet();

            using (OleDbDataAdapter adapter = new OleDbDataAdapter(sql, Globales.dbFAEG.connection))
            {
                Articles_AddParameters(adapter.SelectCommand, values);
                // Fill opens a closed connection for the duration of the read and closes it again.
                adapter.Fill(ds, "Table");
            }

            return ds;
        }

        /// <summary>
        /// Lecture d'une valeur numérique
        /// </summary>
        private long Articles_GetLong(string sql, params object[] values)
        {
            // Returns the first column of the first row as a long. No rows and a NULL first value
            // both give 0, so a caller cannot tell these apart from a stored 0.
            DataSet ds = Articles_GetDataset(sql, values);

            if (ds.Tables[0].Rows.Count == 0 || ds.Tables[0].Rows[0][0] == DBNull.Value) return 0;

            // Convert.ToInt64 throws if the value cannot be read as a number.
            return Convert.ToInt64(ds.Tables[0].Rows[0][0]);
        }

        /// <summary>
        /// Exécution avec valeurs en paramètres
        /// </summary>
        private void Articles_Execute(string sql, params object[] values)
        {
            // The adapter only supplies a command bound to the dbFAEG connection; its
            // SelectCommand carries the insert or update text and is run with ExecuteNonQuery.
            using (OleDbDataAdapter adapter = new OleDbDataAdapter(sql, Globales.dbFAEG.connection))
            {
                OleDbCommand cmd = adapter.SelectCommand;
                Articles_AddParameters(cmd, values);

                // Remembers whether the connection was closed, so it is opened only for this call
                // and closed again in finally. An already open connection is left open.
                bool wasClosed = cmd.Connection.State == ConnectionState.Closed;
                // Reset before each run so the flag reflects only this statement.
                bArtExecOk = true;

                try
                {
                    if (wasClosed) cmd.Connection.Open();
                    cmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    // Errors are not rethrown: the caller learns of them only through bArtExecOk,
                    // after the user has seen the full exception text.
                    bArtExecOk = false;
                    MessageBox.Show(Globales.Get_Translation(RM, "msgLab013", "Erreur") + " : " + ex.ToString(), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    if (wasClosed) cmd.Connection.Close();
                }
            }
        }

        /// <summary>
        /// Initialisation de la grille des articles
        /// </summary>
        private void Articles_Init()
        {
            // Both flags stay off while the form is filled. That keeps the TextChanged,
            // CheckedChanged and SelectedIndexChanged events raised below from marking it
            // modified.
            bArtLoad = false;
            bArtEnabled = false;

            // The window title holds the application title and version, then the manufacturer name
            // and location from the dbFAEG signaletique, and finally the type caption added below.
            this.Text = Globales.AppParam.appTitle + " (" + Globales.AppParam.appVersion + ") - " + Globales.dbFAEG.Signaletique.SignFabrName + " (" + Globales.dbFAEG.Signaletique.SignFabrLoc + ") - ";

            if (artType == 1) // 1 = Recette
            {
                this.Text += Globales.Get_Translation(RM, "msgLab001", "Gestion des articles de recette");
                cbxArticle_01.Text = Globales.Get_Translation(RM, "msgLab002", "Saisies des recettes");

                // The one-letter prefix shown before the code box is also the first character of
                // every article number built in Articles_Save and previewed in label7.
                lblArticles_Code0.Text = "R";
            }
            else
            {
                this.Text += Globales.Get_Translation(RM, "msgLab004", "Gestion des articles de dépense");
                cbxArticle_01.Text = Globales.Get_Translation(RM, "msgLab005", "Saisies des dépenses");

                lblArticles_Code0.Text = "D";
            }         
            
            txtArticles_Code1.Text = "";
            txtArticles_NameFR.Text = "";
            txtArticles_NameNL.Text = "";
            txtArticles_NameBudFR.Text = "";
            txtArticles_NameBudNL.Text = "";
            txtArticles_InfosFR.Text = "";
            txtArticles_InfosNL.Text = "";
            txtArticles_InfosBudFR.Text = "";
            txtArticles_InfosBudNL.Text = "";
            txtArticles_Words.Text = "";

            // Defaults for a blank article: the first usage box on and the other two off, the same
            // values Articles_New sets.
            cbxArticle_01.Checked = true;
            cbxArticle_02.Checked = false;
            cbxArticle_03.Checked = false;

            // Only the columns added below appear; each binds to the DataTable column of the same
            // name through DataPropertyName.
            dtgArticles.AutoGenerateColumns = false;

            //
            // La liste des colonnes
            //

            DataGridViewTextBoxColumn col;

            // Hidden columns still carry their values, so Articles_Load can read CARTID, the usage
            // flags, class, chapter and info texts from the selected row.
            col = new DataGridViewTextBoxColumn();

            col.Name = "CARTID";
            col.DataPropertyName = col.Name;
            col.ToolTipText = "ID";
            col.HeaderText = "ID";
            col.Visible = false;

            dtgArticles.Columns.Add(col);

            col = new DataGridViewTextBoxColumn();

            col.Name = "CARTNUM";
            col.DataPropertyName = col.Name;
            col.ToolTipText = Globales.Get_Translation(RM, "msgLab018", "Numéro");
            col.HeaderText = Globales.Get_Translation(RM, "msgLab018", "Numéro");
            col.Visible = true;
            col.Width = 60;

            dtgArticles.Columns.Add(col);
            // Frozen after it is added, so the number column stays in view while the wide name
            // columns scroll sideways.
            col.Frozen = true;

            col = new DataGridViewTextBoxColumn();

            col.Name = "CARTCODE";
            col.DataPropertyName = col.Name;
            col.ToolTipText = Globales.Get_Translation(RM, "msgLab019", "Code du plan de comptes");
            col.HeaderText = Globales.Get_Translation(RM, "msgLab020", "Code P.C.M.N.");
            col.Visible = true;
            col.Width = 77;
            
            dtgArticles.Columns.Add(col);

            col = new DataGridViewTextBoxColumn();

            col.Name = "CARTNAMEBUDFR";
            col.DataPropertyName = col.Name;
            col.ToolTipText = Globales.Get_Translation(RM, "msgLab031", "Nom en français aux budgets");
            col.HeaderText = Globales.Get_Translation(RM, "msgLab031", "Nom en français aux budgets");
            col.Visible = true;
            col.Width = 334;

            dtgArticles.Columns.Add(col);

            col = new DataGridViewTextBoxColumn();

            col.Name = "CARTNAMEBUDNL";
            col.DataPropertyName = col.Name;
            col.ToolTipText = Globales.Get_Translation(RM, "msgLab032", "Nom en néerlandais aux budgets");
            col.HeaderText = Globales.Get_Translation(RM, "msgLab032", "Nom en néerlandais aux budgets");
            col.Visible = true;
            col.Width = 334;

            dtgArticles.Columns.Add(col);

            col = new DataGridViewTextBoxColumn();

            col.Name = "CARTNAMEFR";
            col.DataPropertyName = col.Name;
            col.ToolTipText = Globales.Get_Translation(RM, "msgLab021", "Nom en français aux comptes");
            col.HeaderText = Globales.Get_Translation(RM, "msgLab021", "Nom en français aux comptes");
            col.Visible = true;
            col.Width = 334;

            dtgArticles.Columns.Add(col);

            col = new DataGridViewTextBoxColumn();

            col.Name = "CARTNAMENL";
            col.DataPropertyName = col.Name;
            col.ToolTipText = Globales.Get_Translation(RM, "msgLab022", "Nom en néerlandais aux comptes");
            col.HeaderText = Globales.Get_Translation(RM, "msgLab022", "Nom en néerlandais aux comptes");
            col.Visible = true;
            col.Width = 334;

            dtgArticles.Columns.Add(col);

            col = new DataGridViewTextBoxColumn();

            col.Name = "CARTDIAVIS";
            col.DataPropertyName = col.Name;
            col.ToolTipText = Globales.Get_Translation(RM, "msgLab023", "Journaux");
            col.HeaderText = Globales.Get_Translation(RM, "msgLab023", "Journaux");
            // CARTDIAVIS, CARTFINVIS and CARTDIVVIS hold the three usage flags that Articles_Load
            // reads back into the check boxes.
            col.Visible = false;

            dtgArticles.Columns.Add(col);

            col = new DataGridViewTextBoxColumn();

            col.Name = "CARTFINVIS";
            col.DataPropertyName = col.Name;
            col.ToolTipText = Globales.Get_Translation(RM, "msgLab024", "Financiers");
            col.HeaderText = Globales.Get_Translation(RM, "msgLab024", "Financiers");
            col.Visible = false;

            dtgArticles.Columns.Add(col);

            col = new DataGridViewTextBoxColumn();

            col.Name = "CARTDIVVIS";
            col.DataPropertyName = col.Name;
            col.ToolTipText = Globales.Get_Translation(RM, "msgLab025", "Divers");
            col.HeaderText = Globales.Get_Translation(RM, "msgLab025", "Divers");
            col.Visible = false;

            dtgArticles.Columns.Add(col);

            col = new DataGridViewTextBoxColumn();

            col.Name = "CARTWORD";
            col.DataPropertyName = col.Name;
            col.ToolTipText = Globales.Get_Translation(RM, "msgLab026", "Mots clé");
            col.HeaderText = Globales.Get_Translation(RM, "msgLab026", "Mots clé");
            col.Visible = false;

            dtgArticles.Columns.Add(col);

            col = new DataGridViewTextBoxColumn();

            col.Name = "CARTCLA";
            col.DataPropertyName = col.Name;
            col.ToolTipText = Globales.Get_Translation(RM, "msgLab027", "Classe");
            col.HeaderText = Globales.Get_Translation(RM, "msgLab027", "Classe");
            col.Visible = false;

            dtgArticles.Columns.Add(col);

            col = new DataGridViewTextBoxColumn();

            col.Name = "CARTCHA";
            col.DataPropertyName = col.Name;
            col.ToolTipText = Globales.Get_Translation(RM, "msgLab028", "Chapitre");
            col.HeaderText = Globales.Get_Translation(RM, "msgLab028", "Chapitre");
            col.Visible = false;

            dtgArticles.Columns.Add(col);

            col = new DataGridViewTextBoxColumn();

            col.Name = "CARTINFOFR";
            col.DataPropertyName = col.Name;
            col.ToolTipText = Globales.Get_Translation(RM, "msgLab029", "Information FR");
            col.HeaderText = Globales.Get_Translation(RM, "msgLab029", "Information FR");
            col.Visible = false;

            dtgArticles.Columns.Add(col);

            col = new DataGridViewTextBoxColumn();

            col.Name = "CARTINFONL";
            col.DataPropertyName = col.Name;
            col.ToolTipText = Globales.Get_Translation(RM, "msgLab030", "Information NL");
            col.HeaderText = Globales.Get_Translation(RM, "msgLab030", "Information NL");
            col.Visible = false;

            dtgArticles.Columns.Add(col);

            col = new DataGridViewTextBoxColumn();

            col.Name = "CARTINFOBUDFR";
            col.DataPropertyName = col.Name;
            col.ToolTipText = Globales.Get_Translation(RM, "msgLab029", "Information FR");
            col.HeaderText = Globales.Get_Translation(RM, "msgLab029", "Information FR");
            col.Visible = false;

            dtgArticles.Columns.Add(col);

            col = new DataGridViewTextBoxColumn();

            col.Name = "CARTINFOBUDNL";
            col.DataPropertyName = col.Name;
            col.ToolTipText = Globales.Get_Translation(RM, "msgLab030", "Information NL");
            col.HeaderText = Globales.Get_Translation(RM, "msgLab030", "Information NL");
            col.Visible = false;

            dtgArticles.Columns.Add(col);
            
            //
            // Remplissage de la combo chapitres et classes
            //

            DataSet ds;

            // Chapters use the same type code as classes, artType + 100, and are sorted by
            // chapcode.
            ds = Globales.dbSys.Get_Dataset("select * from items_chapters where chaptype = " + (artType + 100) + " order by chapcode");
            cmbArticles_Chapter.DataSource = ds.Tables[0];
                    
            // Same language rule as the class combo: "NL" shows Dutch names, anything else shows
            // French.
            if (Globales.CurrentLanguage.ToUpper().CompareTo("NL") == 0) cmbArticles_Chapter.DisplayMember = "chapnamenl";
            else cmbArticles_Chapter.DisplayMember = "chapnamefr";

            // The chapter value is chaptypeid, the number Articles_Load matches against CARTCHA
            // and Articles_Save writes to cartcha.
            cmbArticles_Chapter.ValueMember = "chaptypeid";

            // Needs at least one chapter; index 0 on an empty list throws.
            cmbArticles_Chapter.SelectedIndex = 0;

            // The first two characters of the displayed chapter name serve as the class code
            // prefix, so the chapter text must be at least two characters long.
            Articles_SetClasse(cmbArticles_Chapter.Text.Substring(0, 2));
         

            //
            // Alimentation de la grille des articles
            //

            TblArticles = Globales.dbFAEG.Get_Dataset("select * from items where carttype = " + artType + " and cartdeleted = false order by cartnum").Tables[0];

            // Binding the fresh table fills the grid through the columns defined above.
            dtgArticles.DataSource = TblArticles;

            // The form starts locked until a row is opened or a new article is started.
            Articles_Enabled(false);

            // Focus goes to the grid only when it has rows, so the user can pick one at once.
            if (dtgArticles.RowCount > 0)
            {
                dtgArticles.Enabled = true;
                dtgArticles.Focus();
            }

            bArtLoad = true;
            bArtEnabled = true;
            // No article is loaded yet.
            lgArtID = 0;

            Articles_MaintToolbar(false);
        }

        #endregion
        
        #region Méthodes

        /// <summary>
        /// Sauvegarde de la fiche article
        /// </summary>
        private void Articles_Save(string indice)
        {
            // indice is the class code from Articles_GetIndiceFromClasse, for example "11".
            // Nothing is written unless the article may be updated, the form is dirty and
            // Articles_Validated passes.
            string compte = "";
            string cpt = "";

            string sqlResult = "";

            int idx = 0;

            // Defaults for the values derived from the selected class below. On insert they go to
            // cartpageco and cartniv; the update leaves those two columns untouched.
            int cla = 11;
            int cha = 1;

            // With appItemsModif off, this reads cartupdate for lgArtID, which is 0 while a new
            // article is being typed.
            if (Articles_IsUpDateable(lgArtID))
            {
                if (bArtModif)
                {
                    // On failure, validation has already shown its message and moved the focus to
                    // the first empty field.
                    if (Articles_Validated())
                    {
                        if (bArtModif)
                        {
                            // Convert.ToInt16 throws when the trimmed code is not a whole number
                            // or does not fit in a short.
                            int item = Convert.ToInt16(txtArticles_Code1.Text.Trim());
                                                        
                            if (artType == 1)
                            {
                                // For type 1 the account code starts with "70". Class ids 1 and 2
                                // map to cla 11 and 12, any other id falls back to 11, and cha is
                                // 1 in every case.
                                compte = "70";

                                // SelectedValue is the clasid; the cast to int expects the bound
                                // column to hold Int32 values.
                                switch ((int)cmbArticles_Classes.SelectedValue)
                                {
                                    case 1:
                                        cla = 11;
                                        cha = 1;
                                       
                                        break;
                                        
                                    case 2:
                                        cla = 12;
                                        cha = 1;

                                        break;

                                    default:
                                        cla = 11;
                                        cha = 1;
                                        
                                        break;
                                }
                            }
                            else
                            {
                                // For any other type the account code starts with "61". Class ids
                                // 3 to 9 map to fixed cla and cha pairs; for example id 4 gives 21
                                // and 2, and any other id falls back to 21 and 1.
                                compte = "61";

                                switch ((int)cmbArticles_Classes.SelectedValue)
                                {
                                    case 3:
                                        cla = 21;
                                        cha = 1;
                                        break;
                                    case 4:
                                        cla = 21;
                                        cha = 2;
                                        break;
                                    case 5:
                                        cla = 21;
                                        cha = 3;
                                        break;
                                    case 6:
                                        cla = 22;
                                        cha = 1;
                                        break;
                                    case 7:
                                        cla = 31;
                                        cha = 1;
                                        break;
                                    case 8:
                                        cla = 31;
                                        cha = 1;
                                        break; 
                                    case 9:
                                        cla = 41;
                                        cha = 2;
                                        break;
                                    default:
                                        cla = 21;
                                        cha = 1;
                                        break;
                                }
                            }

                            // Account code: prefix, first two characters of indice, then the code
                            // padded to two digits. For type 1, indice "11" and code "5", this
                            // gives "70" + "11" + "05" = "701105". A code above 99 stays three
                            // digits long, and an indice shorter than two characters makes
                            // Substring throw.
                            compte = compte + indice.ToString().Substring(0, 2) + Convert.ToInt16(txtArticles_Code1.Text.Trim()).ToString("00");
                            // Article number: prefix letter, full indice, a dot and the code as
                            // typed, so "R" + "11" + "." + "5" = "R11.5". Its first three
                            // characters, "R11", are stored in cartnumgroup.
                            cpt = lblArticles_Code0.Text.Trim() + indice + "." + txtArticles_Code1.Text.Trim();

                            if (bArtNew)
                            {
                                // Duplicate check on article number and type. A match blocks the
                                // insert with a message, and the fields keep what the user typed.
                                if (!Articles_ExistID(cpt, artType))
                                {
                                    // The 23 placeholders are bound by position, so the value list
                                    // in the next call must keep exactly this column order.
                                    sqlResult = "insert into items (cartdatecrea, cartdatemodif, cartpageco, cartniv, carttype, cartnum, cartcode, cartnamefr, cartnamenl, cartnamebudfr, cartnamebudnl, cartdiavis, cartfinvis, cartdivvis, cartword, cartcla, cartcha, cartinfofr, cartinfonl, cartinfobudfr, cartinfobudnl, cartmemo,cartnumgroup) values(?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";

                                    // cartcla and cartcha receive the combo values (clasid and
                                    // chaptypeid), while the derived cla and cha go to cartpageco
                                    // and cartniv; cartmemo starts empty.
                                    Articles_Execute(sqlResult, DateTime.Now, DateTime.Now, cla, cha, artType, cpt, compte, txtArticles_NameFR.Text.Trim(), txtArticles_NameNL.Text.Trim(), txtArticles_NameBudFR.Text.Trim(), txtArticles_NameBudNL.Text.Trim(), cbxArticle_01.Checked, cbxArticle_02.Checked, cbxArticle_03.Checked, txtArticles_Words.Text.Trim(), cmbArticles_Classes.SelectedValue, cmbArticles_Chapter.SelectedValue, txtArticles_InfosFR.Text.Trim(), txtArticles_InfosNL.Text.Trim(), txtArticles_InfosBudFR.Text.Trim(), txtArticles_InfosBudNL.Text.Trim(), "", cpt.Substring(0, 3));
                                    // After a failed insert the method returns before the budget
                                    // links and the final resets, so the fields and flags stay as
                                    // they were.
                                    if (!bArtExecOk) return;

                                    // Links the new article to each budget period from the current
                                    // signaletique period on.
                                    Articles_NewInBudget(cpt, artType, Globales.dbFAEG.Signaletique.SignPeriode);

                                    // Reloading from the database brings in the new row together
                                    // with the cartid the database gave it.
                                    TblArticles = Globales.dbFAEG.Get_Dataset("select * from items where carttype = " + artType + " and cartdeleted = false order by cartnum").Tables[0];

                                    dtgArticles.DataSource = TblArticles;

                                    // Articles_New clears the fields and marks the next save as an
                                    // insert, then Articles_Enabled(false) locks the name fields
                                    // until the user starts another edit.
                                    Articles_New();
                                    Articles_Enabled(false);
                                }
                                else
                                {
                                    MessageBox.Show(Globales.Get_Translation(RM, "msgLab007", "Impossible d'enregistrer cet article, le numéro existe déjà !"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                            else
                            {
                                // The 20 placeholders are bound by position, and cartid is
                                // appended as a number. cartdatecrea = cartdatecrea keeps the
                                // creation date unchanged.
                                sqlResult = "update items set cartdatecrea = cartdatecrea,cartdatemodif = ?,carttype = ?,cartnum = ?,cartnumgroup = ?,cartcode = ?,cartnamefr = ?,cartnamenl = ?,cartnamebudfr = ?,cartnamebudnl = ?,cartdiavis = ?,cartfinvis = ?,cartdivvis = ?,cartword = ?,cartcla = ?, cartcha = ?,cartinfofr = ?,cartinfonl = ?,cartinfobudfr = ?,cartinfobudnl = ?,cartmemo = ? where cartid = " + lgArtID;
                                
                                Articles_Execute(sqlResult, DateTime.Now, artType, cpt, cpt.Substring(0, 3), compte, txtArticles_NameFR.Text.Trim(), txtArticles_NameNL.Text.Trim(), txtArticles_NameBudFR.Text.Trim(), txtArticles_NameBudNL.Text.Trim(), cbxArticle_01.Checked, cbxArticle_02.Checked, cbxArticle_03.Checked, txtArticles_Words.Text.Trim(), cmbArticles_Classes.SelectedValue, cmbArticles_Chapter.SelectedValue, txtArticles_InfosFR.Text.Trim(), txtArticles_InfosNL.Text.Trim(), txtArticles_InfosBudFR.Text.Trim(), txtArticles_InfosBudNL.Text.Trim(), txtArticles_InfosFR.Text.Trim());
                                // After a failed update the method returns before reloading and
                                // before the final resets, so the user can correct the fields and
                                // try again.
                                if (!bArtExecOk) return;

                                TblArticles = Globales.dbFAEG.Get_Dataset("select * from items where carttype = " + artType + " and cartdeleted = false order by cartnum").Tables[0];

                                dtgArticles.DataSource = TblArticles;
                                
                                Articles_New();
                                Articles_Enabled(false);
                            }

                            if (Globales.AppParam.appItemsModif) tstArticles_Save.Visible = false;
                            else tstArticles_Save.Visible = false;

                            Articles_MaintToolbar(false);

                            // Returns to the row opened last. listRowNum comes from Articles_Load,
                            // so the reloaded grid needs a row at that index.
                            dtgArticles.FirstDisplayedScrollingRowIndex = listRowNum;
                            dtgArticles.Rows[listRowNum].Selected = true;
                        }
                    }
                }
                else
                {
                    MessageBox.Show(Globales.Get_Translation(RM, "msgLab008", "Il n'y a pas de donnée à enregistrer."), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }

            // These resets run on every path that reaches them, including a refused update and
            // failed validation, so the form no longer counts as modified.
            lgArtID = 0;
            bArtModif = false;
        }

        /// <summary>
        /// Préparation d'une nouvelle fiche information
        /// </summary>
        private void Articles_New()
        {
            // Clearing the boxes raises TextChanged, which sets bArtModif while bArtEnabled is
            // true; that is why the flag is reset only after all the assignments.
            txtArticles_Code1.Text = "";
            txtArticles_NameFR.Text = "";
            txtArticles_NameNL.Text = "";
            txtArticles_NameBudFR.Text = "";
            txtArticles_NameBudNL.Text = "";
            txtArticles_Words.Text = "";
            txtArticles_InfosFR.Text = "";
            txtArticles_InfosNL.Text = "";
            txtArticles_InfosBudFR.Text = "";
            txtArticles_InfosBudNL.Text = "";

            cbxArticle_01.Checked = true;
            cbxArticle_02.Checked = false;
            cbxArticle_03.Checked = false;

            // Resetting the combos needs non-empty lists. When bArtEnabled is true, the chapter's
            // change handler also rebuilds the class list from the first chapter.
            cmbArticles_Classes.SelectedIndex = 0;
            cmbArticles_Chapter.SelectedIndex = 0;

            bArtModif = false;
            // Marks the next save as an insert.
            bArtNew = true;

            // Articles_Enabled disables the code box and combos whatever its argument, so the code
            // pair is re-enabled right after, according to appItemsModif.
            Articles_Enabled(true);

            lblArticles_Code0.Enabled = Globales.AppParam.appItemsModif;
            txtArticles_Code1.Enabled = Globales.AppParam.appItemsModif;

            // Focus has no effect when the code box has just been disabled.
            txtArticles_Code1.Focus();

            // No loaded article: the insert path does not use lgArtID.
            lgArtID = 0;

            Articles_MaintToolbar(true);
        }

        /// <summary>
        /// Suppression de la fiche article
        /// </summary>
        private void Articles_Delete(long artID)
        {
            // Articles_Deletable shows its own message when the article is still used in budgets
            // or entries.
            if (Articles_Deletable(artID))
            {
                // Yes is the default button; any other answer leaves the article in place.
                if (MessageBox.Show(Globales.Get_Translation(RM, "msgLab009", "Voulez-vous supprimer la fiche article ?"), this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    // artID is written into the SQL text as a number, and the row is removed from
                    // items outright rather than flagged through cartdeleted.
                    string sqlResult = "delete * from items where cartid = " + artID;

                    Globales.dbFAEG.Save_DataSet(sqlResult);

                    // Reloads so the grid no longer shows the removed row; the form fields keep
                    // whatever was loaded before.
                    TblArticles = Globales.dbFAEG.Get_Dataset("select * from items where carttype = " + artType + " and cartdeleted = false order by cartnum").Tables[0];

                    dtgArticles.DataSource = TblArticles;

                    Articles_MaintToolbar(false);
                }
            }
        }

        /// <summary>
        /// Impression de la liste des articles
        /// </summary>
        private void Articles_Print()
        {
            // Opens the report form modally with the key "ITEMSLISTPRINT" and the current article
            // type.
            frmEditions start = new frmEditions("ITEMSLISTPRINT", artType, "", "", true);

            start.ShowDialog();
        }

        /// <summary>
        /// Chargement d'une fiche article
        /// </summary>
        private void Articles_Load()
        {
            // Copies the selected grid row into the form. The flags are set first: bArtEnabled
            // false keeps the assignments below from marking the form as modified, and bArtNew
            // false sends the next save down the update path.
            lgArtID = 0;

            string indice = "";

            bArtEnabled = false;
            bArtModif = false;
            bArtNew = false;
            bArtLoad = true;

            if (dtgArticles.SelectedRows.Count > 0)
            {
                // Remembered so Articles_Save can return to this row after reloading.
                listRowNum = dtgArticles.SelectedRows[0].Index;
                // CARTID must hold a number; a NULL cell becomes an empty string and makes
                // Convert.ToInt64 throw.
                lgArtID = Convert.ToInt64(dtgArticles.SelectedRows[0].Cells["CARTID"].Value.ToString().Trim());

                indice = dtgArticles.SelectedRows[0].Cells["CARTNUM"].Value.ToString().Trim();

                // The code box receives the stored cartnum value as it is.
                txtArticles_Code1.Text = indice;

                txtArticles_NameFR.Text = dtgArticles.SelectedRows[0].Cells["CARTNAMEFR"].Value.ToString().Trim();
                txtArticles_NameNL.Text = dtgArticles.SelectedRows[0].Cells["CARTNAMENL"].Value.ToString().Trim();
                txtArticles_NameBudFR.Text = dtgArticles.SelectedRows[0].Cells["CARTNAMEBUDFR"].Value.ToString().Trim();
                txtArticles_NameBudNL.Text = dtgArticles.SelectedRows[0].Cells["CARTNAMEBUDNL"].Value.ToString().Trim();
                txtArticles_Words.Text = dtgArticles.SelectedRows[0].Cells["CARTWORD"].Value.ToString().Trim();

                // Convert.ToBoolean expects a boolean in the cell; a NULL there throws
                // InvalidCastException.
                cbxArticle_01.Checked = Convert.ToBoolean(dtgArticles.SelectedRows[0].Cells["CARTDIAVIS"].Value);

                txtArticles_InfosFR.Text = dtgArticles.SelectedRows[0].Cells["CARTINFOFR"].Value.ToString().Trim();
                txtArticles_InfosNL.Text = dtgArticles.SelectedRows[0].Cells["CARTINFONL"].Value.ToString().Trim();

                txtArticles_InfosBudFR.Text = dtgArticles.SelectedRows[0].Cells["CARTINFOBUDFR"].Value.ToString().Trim();
                txtArticles_InfosBudNL.Text = dtgArticles.SelectedRows[0].Cells["CARTINFOBUDNL"].Value.ToString().Trim();

                cbxArticle_02.Checked = Convert.ToBoolean(dtgArticles.SelectedRows[0].Cells["CARTFINVIS"].Value);
                cbxArticle_03.Checked = Convert.ToBoolean(dtgArticles.SelectedRows[0].Cells["CARTDIVVIS"].Value);

                // The chapter must be set first, because Articles_SetClasse replaces the class
                // list. The class can be selected only after that list is rebuilt for this
                // chapter.
                cmbArticles_Chapter.SelectedValue = Convert.ToInt32(dtgArticles.SelectedRows[0].Cells["CARTCHA"].Value);
                // The class list is rebuilt and the class selected only when a chapter is shown.
                if (cmbArticles_Chapter.Text != "")
                {
                    Articles_SetClasse(cmbArticles_Chapter.Text.Substring(0, 2));

                    cmbArticles_Classes.SelectedValue = Convert.ToInt32(dtgArticles.SelectedRows[0].Cells["CARTCLA"].Value);
                }

                // With appItemsModif every article is editable; otherwise the article's own
                // cartupdate value decides.
                if (Globales.AppParam.appItemsModif) Articles_Enabled(true);
                else Articles_Enabled(Articles_IsUpDateable(lgArtID));
                            
                lblArticles_Code0.Enabled = Globales.AppParam.appItemsModif;
                txtArticles_Code1.Enabled = Globales.AppParam.appItemsModif;

                // From here on, the change handlers may mark the form as modified again.
                bArtEnabled = true;

                Articles_MaintToolbar(true);

                if (Globales.AppParam.appItemsModif) tstArticles_Save.Visible = false;
                else tstArticles_Save.Visible = false;

                txtArticles_Code1.Focus();
            }
            else
            {
                // With no selected row, the fields are locked but keep their current text.
                Articles_Enabled(false);
            }
        }

        /// <summary>
        /// Mise à enabled
        /// </summary>
        private void Articles_Enabled(bool bEnabled)
        {
            // The code pair and both combos are disabled whatever the argument, and callers
            // re-enable the code pair themselves. Only the four name boxes and the key-word box
            // follow bEnabled; the info boxes and check boxes are not changed here.
            lblArticles_Code0.Enabled = false;
            txtArticles_Code1.Enabled = false;

            cmbArticles_Classes.Enabled = false;
            cmbArticles_Chapter.Enabled = false;

            txtArticles_NameFR.Enabled = bEnabled;
            txtArticles_NameNL.Enabled = bEnabled;
            txtArticles_NameBudFR.Enabled = bEnabled;
            txtArticles_NameBudNL.Enabled = bEnabled;
            txtArticles_Words.Enabled = bEnabled;
        }
        
        /// <summary>
        /// Validation de la fiche avant enregistrement
        /// </summary>
        /// <returns></returns>
        private bool Articles_Validated()
        {
            // Checks the fields in form order and stops at the first empty one, showing one
            // message and moving the focus there. Lengths are untrimmed, so a field of spaces
            // passes, and Articles_Save trims it before storing. Info fields and key words are
            // optional.
            bool retval = true;

            if (txtArticles_Code1.Text.Length == 0)
            {
                retval = false;

                MessageBox.Show(Globales.Get_Translation(RM, "msgLab011", "Cette zone doit contenir deux caractères !"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);

                txtArticles_Code1.Focus();
            }
            else if (txtArticles_NameFR.Text.Length == 0)
            {
                retval = false;

                MessageBox.Show(Globales.Get_Translation(RM, "msgLab012", "Cette zone ne peut être vide !"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);

                txtArticles_NameFR.Focus();
            }
            else if (txtArticles_NameNL.Text.Length == 0)
            {
                retval = false;

                MessageBox.Show(Globales.Get_Translation(RM, "msgLab012", "Cette zone ne peut être vide !"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);

                txtArticles_NameNL.Focus();
            }
            else if (txtArticles_NameBudFR.Text.Length == 0)
            {
                retval = false;

                MessageBox.Show(Globales.Get_Translation(RM, "msgLab012", "Cette zone ne peut être vide !"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);

                txtArticles_NameBudFR.Focus();
            }
            else if (txtArticles_NameBudNL.Text.Length == 0)
            {
                retval = false;

                MessageBox.Show(Globales.Get_Translation(RM, "msgLab012", "Cette zone ne peut être vide !"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);

                txtArticles_NameBudNL.Focus();
            }
            
            return retval;
        }
        
        /// <summary>
        /// Vérifie l'existence de l'ID
        /// </summary>
        /// <param name="artnum"></param>
        /// <param name="arttype"></param>
        /// <returns></returns>
        public bool Articles_ExistID(string artnum, int arttype)
        {
            // True when an article with this number and type exists. The two parameters are
            // positional and must stay in placeholder order.
            bool result = false;

            DataSet ds = new DataSet();

            try
            {
                OleDbDataAdapter adapter = new OleDbDataAdapter("select cartid from items where cartnum = ? and carttype = ?", Globales.dbFAEG.connection);
                adapter.SelectCommand.Parameters.AddWithValue("cartnum", artnum);
                adapter.SelectCommand.Parameters.AddWithValue("carttype", arttype);

                adapter.Fill(ds, "Table");

                if (ds.Tables["Table"].Rows.Count > 0)
                    result = true;

                adapter.Dispose();
            }
            catch (Exception ex)
            {
                // A failed query shows the error and returns false, the same result as no match.
                MessageBox.Show(Globales.Get_Translation(RM, "msgLab013", "Erreur") + " : " + ex.ToString(), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return result;
        }

        /// <summary>
        /// Contrôle si l'article peut être supprimé
        /// </summary>
        /// <param name="paramID"></param>
        /// <returns></returns>
        private bool Articles_Deletable(long paramID)
        {
            // An article may be deleted only when no budget detail for it has a non-zero amount in
            // any of the eight columns and no entry detail refers to it. Budget rows whose amounts
            // are all zero do not block deletion. An empty scalar string means no row was found.
            bool retval = true;

            string budgetItemsDetails = Globales.dbFAEG.Get_DatasetScalar("select budgdetiteid from budgets_items_details where budgdetiteid = " + paramID + " and (budgdetbudact <> 0 or budgdetcptact <> 0 or budgdetbudm1 <> 0 or budgdetcptm1 <> 0 or budgdetbudm2 <> 0 or budgdetcptm2 <> 0 or budgdetmod01 <> 0 or budgdetmod02 <> 0)");

            if (budgetItemsDetails.Length == 0)
            {
                string entriesItemsDetails = Globales.dbFAEG.Get_DatasetScalar("select entrdetiteid from entries_items_details where entrdetiteid = " + paramID);

                if (entriesItemsDetails.Length == 0)
                {
                }
                else
                {
                    retval = false;

                    MessageBox.Show(Globales.Get_Translation(RM, "msgLab014", "Cet article ne peut être supprimé, il est utilisé dans les saisies."), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                retval = false;

                MessageBox.Show(Globales.Get_Translation(RM, "msgLab015", "Cet article ne peut être supprimé, il est utilisé dans les budgets."), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return retval;
        }

        /// <summary>
        /// Vérifie si l'article peut être modifier
        /// </summary>
        /// <param name="paramID"></param>
        /// <returns></returns>
        private bool Articles_IsUpDateable(long paramID)
        {
            // appItemsModif overrides the article's own flag. Otherwise cartupdate decides, and
            // any value Convert.ToBoolean cannot read, including a failed lookup, counts as not
            // updateable.
            bool retval = false;

            if (Globales.AppParam.appItemsModif)
            {
                retval = true;
            }
            else
            {
                try
                {
                    retval = Convert.ToBoolean(Globales.dbFAEG.Get_DatasetScalar("select cartupdate from items where cartid = " + paramID));
                }
                catch
                {
                    retval = false;
                }
            }

            return retval;
        }
        
        /// <summary>
        /// Maintient les options toolbar à jour
        /// </summary>
        private void Articles_MaintToolbar(bool paramEnabled)
        {
            // Save stays disabled for either argument; saving is still reachable through Ctrl+S
            // and Page Down in frmComptesArticles_KeyDown.
            tstArticles_Save.Enabled = false;
        }

        private void OnlyNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
           // Key filter for the code box: Enter is swallowed, digits and control characters such
           // as Backspace pass, and everything else is dropped. char.IsNumber also accepts numeric
           // characters outside 0-9, such as superscripts, which Convert.ToInt16 later rejects.
           if (e.KeyChar == (char)13)
            {
                e.Handled = true;
            }
            else if (char.IsNumber(e.KeyChar)) // digit
            {
                e.Handled = false;
            }
            else if (char.IsControl(e.KeyChar))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            } 
        }

        #endregion

        #region Evènements

        private void tstArticles_New_Click(object sender, EventArgs e)
        {
            Articles_New();
        }

        /// <summary>
        /// Builds columns, combos and grid when the form is first shown.
        /// </summary>
        private void frmComptesArticles_Load(object sender, EventArgs e)
        {
            Articles_Init();
        }

        private void tstArticles_Save_Click(object sender, EventArgs e)
        {
            // Looks up the class code for the selected class first and passes it as the indice
            // from which Articles_Save builds the number.
            Articles_Save(Articles_GetIndiceFromClasse(cmbArticles_Classes.SelectedValue.ToString()));
        }

        private void tstArticles_Open_Click(object sender, EventArgs e)
        {
            Articles_Load();
        }

        /// <summary>
        /// KeyPreview is on, so these shortcuts reach the form before the focused control.
        /// </summary>
        private void frmComptesArticles_KeyDown(object sender, KeyEventArgs e)
        {
            // Alt+F4 and Escape both close the form, which goes through the unsaved-changes prompt
            // in FormClosing.
            if (e.Alt && e.KeyCode == Keys.F4)
            {
                this.Close();
            }
            else
            {
                if (e.Control)
                {
                    switch (e.KeyCode)
                    {
                        case Keys.N:
                            Articles_New();
                            break;

                        case Keys.O:
                            // Opening another row is blocked while the form holds unsaved changes.
                            if (!bArtModif) Articles_Load();
                            break;

                        case Keys.P:
                            Articles_Print();
                            break;

                        case Keys.S:
                            Articles_Save(Articles_GetIndiceFromClasse(cmbArticles_Classes.SelectedValue.ToString()));
                            break;

                        case Keys.Delete:
                            // Ctrl+Delete deletes the selected row's article after the usage
                            // checks and the confirmation.
                            Articles_Delete(Convert.ToInt32(dtgArticles.SelectedRows[0].Cells["CARTID"].Value.ToString()));
                            break;

                        case Keys.Q:
                            break;
                            
                        case Keys.R:
                            break;
                    }
                }
                else
                {
                    switch (e.KeyCode)
                    {
                        case Keys.Escape:
                            this.Close();
                            break;

                        // Insert starts a new article, like Ctrl+N and the toolbar button.
                        case Keys.Insert:
                            Articles_New();
                            break;

                        case Keys.F6:
                            if (!bArtModif) Articles_Load();
                            break;

                        case Keys.F9:
                            Articles_Print();
                            break;

                        // Keys.Next is Page Down, which saves like Ctrl+S.
                        case Keys.Next:
                            Articles_Save(Articles_GetIndiceFromClasse(cmbArticles_Classes.SelectedValue.ToString()));
                            break;

                        case Keys.Delete:
                            if (e.Control && !bArtNew)
                            {
                                Articles_Delete(Convert.ToInt32(dtgArticles.SelectedRows[0].Cells["CARTID"].Value.ToString()));
                            }

                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Shared TextChanged handler for the code, name, key-word and info boxes: it marks the
        /// form modified, but only while bArtEnabled is true.
        /// </summary>
        private void txtArticles_Code1_TextChanged(object sender, EventArgs e)
        {
            if (bArtEnabled) bArtModif = true;
        }

        /// <summary>
        /// Shared KeyPress handler for the name, key-word and info boxes. It swallows Enter and Tab
        /// characters so they are not inserted; moving between fields happens in the KeyDown
        /// handlers.
        /// </summary>
        private void txtArticles_NameFR_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13 || e.KeyChar == (char)9) // Enter + TAB
                e.Handled = true;
        }

        private void txtArticles_Code1_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter or Tab with a code moves on to the French budget name unless Shift is held,
            // and shows the resulting article number in label7.
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab || e.KeyCode == Keys.Tab)
            {
                if (txtArticles_Code1.Text.Length > 0)
                {
                    if (!e.Shift)
                    {
                        if (txtArticles_NameBudFR.Enabled) txtArticles_NameBudFR.Focus();
                    }

                    // Preview of the number Articles_Save will build, for example "(R11.5)" for
                    // prefix R, class code 11 and code 5.
                    label7.Text = "(" + lblArticles_Code0.Text.Trim() + Articles_GetIndiceFromClasse(cmbArticles_Classes.SelectedValue.ToString()) + "." + txtArticles_Code1.Text.Trim() + ")";
                }
                else
                {
                    // An empty code keeps the focus here and shows an error message.
                    MessageBox.Show(Globales.Get_Translation(RM, "msgLab011", "Cette doit contenir deux caractères !"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void txtArticles_Code2_KeyDown(object sender, KeyEventArgs e)
        {
            // Moves forward to the French budget name, or back to the code box with Shift.
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
            {
                if (e.Shift)
                {
                    if (txtArticles_Code1.Enabled)
                    {
                        txtArticles_Code1.Focus();
                    }
                }
                else
                {
                    if (txtArticles_NameBudFR.Enabled)
                    {
                        txtArticles_NameBudFR.Focus();
                    }
                }
            }
        }

        private void txtArticles_NameFR_KeyDown(object sender, KeyEventArgs e)
        {
            // Forward goes to the Dutch name, and Shift goes back to the Dutch budget name.
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
            {
                if (txtArticles_NameFR.Text.Length > 0)
                {
                    if (e.Shift)
                    {
                        if (txtArticles_NameBudNL.Enabled)
                        {
                            txtArticles_NameBudNL.Focus();
                        }
                    }
                    else
                    {
                        if (txtArticles_NameNL.Enabled)
                        {
                            txtArticles_NameNL.Focus();
                        }
                    }
                }
                else
                {
                    // An empty French name is filled from the French budget name before moving on.
                    // If that is empty too, an error appears and the focus stays.
                    if (txtArticles_NameBudFR.Text.Length > 0)
                    {
                        txtArticles_NameFR.Text = txtArticles_NameBudFR.Text;

                        if (txtArticles_NameNL.Enabled)
                        {
                            txtArticles_NameNL.Focus();
                        }                            
                    }
                    else
                    {
                        MessageBox.Show(Globales.Get_Translation(RM, "msgLab012", "Cette zone ne peut-être vide !"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        private void txtArticles_NameNL_KeyDown(object sender, KeyEventArgs e)
        {
            // Forward goes to key words, and Shift goes back to the French name.
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
            {
                if (txtArticles_NameNL.Text.Length > 0)
                {
                    if (e.Shift)
                    {
                        if (txtArticles_NameFR.Enabled)
                        {
                            txtArticles_NameFR.Focus();
                        }
                    }
                    else
                    {
                        if (txtArticles_Words.Enabled)
                        {
                            txtArticles_Words.Focus();
                        }
                    }
                }
                else
                {
                    // An empty Dutch name is filled from the French budget name. If that is empty
                    // too, an error appears and the focus stays.
                    if (txtArticles_NameBudFR.Text.Length > 0)
                    {
                        txtArticles_NameNL.Text = txtArticles_NameBudFR.Text;

                        if (txtArticles_Words.Enabled)
                        {
                            txtArticles_Words.Focus();
                        }
                    }
                    else
                    {
                        MessageBox.Show(Globales.Get_Translation(RM, "msgLab012", "Cette zone ne peut-être vide !"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        private void txtArticles_Words_KeyDown(object sender, KeyEventArgs e)
        {
            // Forward goes to the class combo and Shift goes back to the Dutch name; SelectAll
            // before Focus selects the text being entered.
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
            {
                if (e.Shift)
                {
                    if (txtArticles_NameNL.Enabled)
                    {
                        txtArticles_NameNL.SelectAll();
                        txtArticles_NameNL.Focus();
                    }
                }
                else
                {
                    if (cmbArticles_Classes.Enabled)
                    {
                        cmbArticles_Classes.SelectAll();
                        cmbArticles_Classes.Focus();
                    }                            
                }
            }
        }

        private void cbxArticle_01_KeyDown(object sender, KeyEventArgs e)
        {
            // Usage boxes chain: the first box goes back to the chapter combo and forward to the
            // second box.
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
            {
                if (e.Shift)
                {
                    if (cmbArticles_Chapter.Enabled)
                    {
                        cmbArticles_Chapter.Focus();
                    }
                }
                else
                {
                    if (cbxArticle_02.Enabled)
                    {
                        cbxArticle_02.Focus();
                    }
                }
            }
        }

        private void cbxArticle_02_KeyDown(object sender, KeyEventArgs e)
        {
            // The second box goes back to the first and forward to the third.
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
            {
                if (e.Shift)
                {
                    if (cbxArticle_01.Enabled)
                    {
                        cbxArticle_01.Focus();
                    }
                }
                else
                {
                    if (cbxArticle_03.Enabled)
                    {
                        cbxArticle_03.Focus();
                    }                            
                }
            }
        }

        private void cbxArticle_03_KeyDown(object sender, KeyEventArgs e)
        {
            // The third box goes back to the second and forward to the French budget info.
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
            {
                if (e.Shift)
                {
                    if (cbxArticle_02.Enabled)
                    {
                        cbxArticle_02.Focus();
                    }
                }
                else
                {
                    if (txtArticles_InfosBudFR.Enabled)
                    {
                        txtArticles_InfosBudFR.SelectAll();
                        txtArticles_InfosBudFR.Focus();
                    }
                }
            }
        }

        private void cbxArticle_01_Enter(object sender, EventArgs e)
        {
            // The focused check box turns blue and goes back to black on leave, the colour the
            // designer gives it.
            cbxArticle_01.ForeColor = Color.Blue;
        }

        private void cbxArticle_01_Leave(object sender, EventArgs e)
        {
            cbxArticle_01.ForeColor = Color.Black;
        }

        private void cbxArticle_02_Enter(object sender, EventArgs e)
        {
            cbxArticle_02.ForeColor = Color.Blue;
        }

        private void cbxArticle_02_Leave(object sender, EventArgs e)
        {
            cbxArticle_02.ForeColor = Color.Black;
        }

        private void cbxArticle_03_Enter(object sender, EventArgs e)
        {
            cbxArticle_03.ForeColor = Color.Blue;
        }

        private void cbxArticle_03_Leave(object sender, EventArgs e)
        {
            cbxArticle_03.ForeColor = Color.Black;
        }

        /// <summary>
        /// Validation du code article
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtArticles_Code1_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        /// <summary>
        /// Validation du libellé Article FR
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtArticles_NameFR_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        /// <summary>
        /// Validation du libellé Artilce NL
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtArticles_NameNL_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Leaving the Dutch name blank, or spaces only, copies the French name into it.
            if (txtArticles_NameNL.Text.Trim().Length == 0) txtArticles_NameNL.Text = txtArticles_NameFR.Text;
        }

        /// <summary>
        /// Evènement sur la grille des articles
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dtgArticles_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Swallows Enter in the grid; in KeyDown, Ctrl+Enter opens the selected row and
            // Shift+Enter jumps to the Dutch info box.
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Evènement sur la grille des articles.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dtgArticles_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
            {
                if (e.Shift)
                {
                    if (txtArticles_InfosNL.Enabled)
                    {
                        txtArticles_InfosNL.SelectAll();
                        txtArticles_InfosNL.Focus();
                    }
                }
                else
                {
                    if (e.Control)
                    {
                        Articles_Load();
                    }
                }
            }
        }

        /// <summary>
        /// Bouton Imprimer la liste des articles de la toolbar
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tstArticles_Preview_Click(object sender, EventArgs e)
        {
            // Toolbar preview prints the list, like Ctrl+P and F9.
            Articles_Print();
        }

        /// <summary>
        /// Supprime un article en fonction de l'index selectionné.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tstArticles_Delete_Click(object sender, EventArgs e)
        {
            // Toolbar delete acts only when a row is selected.
            if (dtgArticles.SelectedRows.Count > 0) Articles_Delete(Convert.ToInt32(dtgArticles.SelectedRows[0].Cells["CARTID"].Value.ToString()));
        }

        private void cmbArticles_Classes_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A class change marks the form modified only while bArtEnabled is true.
            if (bArtEnabled) bArtModif = true;
        }

        private void cmbArticles_Chapter_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A user change of chapter rebuilds the class list from the first two characters of
            // the new chapter text, which reselects the first class. While bArtEnabled is false,
            // Articles_Init and Articles_Load do this themselves.
            if (bArtEnabled)
            {
                Articles_SetClasse(cmbArticles_Chapter.Text.Substring(0, 2));
                bArtModif = true;
            }
        }

        private void cmbArticles_Classes_KeyDown(object sender, KeyEventArgs e)
        {
            // Forward goes to the chapter combo, and Shift goes back to key words.
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
            {
                if (e.Shift)
                {
                    if (txtArticles_Words.Enabled)
                    {
                        txtArticles_Words.SelectAll();
                        txtArticles_Words.Focus();
                    }
                }
                else
                {
                    if (cmbArticles_Chapter.Enabled)
                    {
                        cmbArticles_Chapter.Focus();
                    }
                }
            }
        }

        private void cmbArticles_Chapter_KeyDown(object sender, KeyEventArgs e)
        {
            // Forward goes to the first usage box, and Shift goes back to the class combo.
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
            {
                if (e.Shift)
                {
                    if (cmbArticles_Classes.Enabled)
                    {
                        cmbArticles_Classes.Focus();
                    }
                }
                else
                {
                    if (cbxArticle_01.Enabled)
                    {
                        cbxArticle_01.Focus();
                    }
                }
            }
        }

        private void cmbArticles_Classes_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Stops Enter and Tab characters in the combo; moving on is handled in KeyDown.
            if (e.KeyChar == (char)13 || e.KeyChar == (char)9) // Enter + TAB
                e.Handled = true;
        }

        private void cmbArticles_Chapter_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13 || e.KeyChar == (char)9) // Enter + TAB
                e.Handled = true;
        }

        /// <summary>
        /// Evènement formClosing
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmComptesArticles_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // With unsaved changes, closing asks for confirmation. No is the default button and
            // cancels the close, while Yes closes without saving.
            if (bArtModif)
            {
                if (MessageBox.Show(Globales.Get_Translation(RM, "msgLab016", "Les données actuelles n'ont pas été sauvegardées.") +"\n"+ Globales.Get_Translation(RM, "msgLab017", "Voulez-vous continuer sans sauvegarder ?"), this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    e.Cancel = true;
                }
            }
        }

        private void dtgArticles_Click(object sender, EventArgs e)
        {
            // Any click on the grid loads the selected row into the form, replacing unsaved edits
            // without a prompt.
            Articles_Load();
        }

        private void txtArticles_Code2_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Key filter: Enter is swallowed, lower-case letters and control characters pass, and
            // anything else is dropped.
            if (e.KeyChar == (char)13) // Enter
            {
                e.Handled = true;
            }
            else if (char.IsLower(e.KeyChar)) // minuscule
            {
                e.Handled = false;
            }
            else if (char.IsControl(e.KeyChar))
                e.Handled = false;
            else
                e.Handled = true; //lettre, simbole, ... = Rien
        }

        private void cbxArticle_01_CheckedChanged(object sender, EventArgs e)
        {
            // A check box change marks the form modified only while bArtEnabled is true.
            if (bArtEnabled) bArtModif = true;
        }

        private void cbxArticle_02_CheckedChanged(object sender, EventArgs e)
        {
            if (bArtEnabled) bArtModif = true;
        }

        private void cbxArticle_03_CheckedChanged(object sender, EventArgs e)
        {
            if (bArtEnabled) bArtModif = true;
        }

        private void txtArticles_InfosFR_KeyDown(object sender, KeyEventArgs e)
        {
            // Info chain: French info goes forward to Dutch info and back to Dutch budget info
            // with Shift.
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
            {
                if (e.Shift)
                {
                    if (txtArticles_InfosBudNL.Enabled)
                    {
                        txtArticles_InfosBudNL.SelectAll();
                        txtArticles_InfosBudNL.Focus();
                    }
                }
                else
                {
                    if (txtArticles_InfosNL.Enabled)
                    {
                        txtArticles_InfosNL.SelectAll();
                        txtArticles_InfosNL.Focus();
                    }
                }
            }
        }

        private void txtArticles_InfosNL_KeyDown(object sender, KeyEventArgs e)
        {
            // Dutch info goes forward to the grid and back to French info with Shift.
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
            {
                if (e.Shift)
                {
                    if (txtArticles_InfosFR.Enabled)
                    {
                        txtArticles_InfosFR.SelectAll();
                        txtArticles_InfosFR.Focus();
                    }
                }
                else
                {
                    if (dtgArticles.Enabled)
                    {
                        dtgArticles.Focus();
                    }
                }
            }
        }

        private void txtArticles_InfosBudFR_KeyDown(object sender, KeyEventArgs e)
        {
            // French budget info goes forward to Dutch budget info and back to the third usage box
            // with Shift.
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
            {
                if (e.Shift)
                {
                    if (cbxArticle_03.Enabled)
                    {
                        cbxArticle_03.Focus();
                    }
                }
                else
                {
                    if (txtArticles_InfosBudNL.Enabled)
                    {
                        txtArticles_InfosBudNL.SelectAll();
                        txtArticles_InfosBudNL.Focus();
                    }
                }
            }
        }

        private void txtArticles_InfosBudNL_KeyDown(object sender, KeyEventArgs e)
        {
            // Dutch budget info goes forward to French info and back to French budget info with
            // Shift.
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
            {
                if (e.Shift)
                {
                    if (txtArticles_InfosBudFR.Enabled)
                    {
                        txtArticles_InfosBudFR.SelectAll();
                        txtArticles_InfosBudFR.Focus();
                    }
                }
                else
                {
                    if (txtArticles_InfosFR.Enabled)
                    {
                        txtArticles_InfosFR.SelectAll();
                        txtArticles_InfosFR.Focus();
                    }
                }
            }
        }

        private void txtArticles_NameBudFR_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
            {
                // A non-empty French budget name moves forward to the Dutch budget name. An empty
                // one shows an error and keeps the focus, since the other name fields fall back on
                // it.
                if (txtArticles_NameBudFR.Text.Length > 0)
                {
                    if (e.Shift)
                    {
                        if (txtArticles_NameBudFR.Enabled)
                        {
                            txtArticles_NameBudFR.Focus();
                        }
                    }
                    else
                    {
                        if (txtArticles_NameBudNL.Enabled)
                        {
                            txtArticles_NameBudNL.Focus();
                        }
                    }
                }
                else
                {
                    MessageBox.Show(Globales.Get_Translation(RM, "msgLab012", "Cette zone ne peut-être vide !"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void txtArticles_NameBudNL_KeyDown(object sender, KeyEventArgs e)
        {
            // Forward goes to the French name, and Shift goes back to the French budget name.
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
            {
                if (txtArticles_NameBudNL.Text.Length > 0)
                {
                    if (e.Shift)
                    {
                        if (txtArticles_NameBudFR.Enabled)
                        {
                            txtArticles_NameBudFR.Focus();
                        }
                    }
                    else
                    {
                        if (txtArticles_NameFR.Enabled)
                        {
                            txtArticles_NameFR.Focus();
                        }
                    }
                }
                else
                {
                    // An empty Dutch budget name is filled from the French one. If both are empty,
                    // an error appears and the focus stays.
                    if (txtArticles_NameBudFR.Text.Length > 0)
                    {
                        txtArticles_NameBudNL.Text = txtArticles_NameBudFR.Text;

                        if (txtArticles_NameFR.Enabled)
                        {
                            txtArticles_NameFR.Focus();
                        }
                    }
                    else
                    {
                        MessageBox.Show(Globales.Get_Translation(RM, "msgLab012", "Cette zone ne peut-être vide !"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            
                DataSet ds;
                string sql = "";
                string cpt = "";
                string fra = "";
                string nld = "";
                                           
                ds = Globales.dbFAEG.Get_Dataset("select * from items order by cartid");

                if (ds.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow row in ds.Tables[0].Rows)
                    {
                        cpt = row["cartnum"].ToString().Substring(0, 1) + row["cartnamefr"].ToString().Substring(0, 6);
                        fra = row["cartnamefr"].ToString().Substring(7, row["cartnamefr"].ToString().Length - 7);
                        nld = row["cartnamenl"].ToString().Substring(7, row["cartnamenl"].ToString().Length - 7);

                        sql = "update items set cartnum = '" + cpt + "', cartnamefr = '" + fra.Replace("'", "''").Trim() + "', cartnamenl = '" + nld.Replace("'", "''").Trim() + "' where cartid = " + row["cartid"].ToString();
                    }
                }
                
        }
        #endregion
      
    }
}
