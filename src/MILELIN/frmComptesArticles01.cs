/*
 * Maintains one type of account item in a Windows Forms screen: the items of that type are listed
 * in a grid, a selected row is copied into edit fields, and the fields are written back by insert,
 * update or delete statements on Globales.dbFAEG, while chapter and class lists come from
 * Globales.dbSys. The constructor stores the type, the Load event runs Articles_Init, and a row
 * click, the open button or a shortcut runs Articles_Load. The flags bArtNew, bArtModif and
 * bArtEnabled are shared by the handlers: the change handlers set bArtModif only while bArtEnabled
 * is true, Articles_Save picks insert or update from bArtNew, and closing prompts while bArtModif
 * is set.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Reflection;
using System.Resources;
using VariablesGlobales;

namespace MILELIN
{
    public partial class frmComptesArticles01 : Form
    {
        /// <summary>
        /// Looks up the form's translated texts; each Get_Translation call passes it together with
        /// a key and a French fallback text.
        /// </summary>
        private ResourceManager RM = null;

        /// <summary>
        /// Item type shown and edited by this form, set once by the constructor. Value 1 selects
        /// the first label set and the "R" number prefix, any other value the second set and "D";
        /// item queries filter carttype by it and chapter and class queries use artType + 100.
        /// </summary>
        private int artType = 1;
        /// <summary>
        /// True after Articles_New and false after Articles_Load; Articles_Save inserts a new row
        /// when it is set and updates the row lgArtID otherwise.
        /// </summary>
        private bool bArtNew = false;
        /// <summary>
        /// Pending-edit flag: set by the change handlers, required by Articles_Save before it
        /// writes, checked by the close prompt, and blocking F6 and Ctrl+O from reloading over
        /// unsaved input.
        /// </summary>
        private bool bArtModif = false;
        /// <summary>
        /// Gate for the change handlers; it is false while code fills the fields (Articles_Init,
        /// the start of Articles_Load) so programmatic changes do not count as user edits.
        /// </summary>
        private bool bArtEnabled = true;
        private bool bArtLoad = false;
        /// <summary>
        /// Database id of the item in the edit fields, 0 for a new one; used in the update's where
        /// clause and by Articles_IsUpDateable.
        /// </summary>
        private long lgArtID = 0;
        /// <summary>
        /// Grid index of the last row loaded; Articles_Save scrolls back to and selects this row
        /// after refreshing the grid.
        /// </summary>
        private int listRowNum = 0;

        /// <summary>
        /// Current grid source, replaced with a fresh query result after each insert, update and
        /// delete rather than edited in place.
        /// </summary>
        DataTable TblArticles = new DataTable();

        public frmComptesArticles01(int paramArtType)
        {
            // Texts are read from the resource set named after this form in the form's own
            // assembly.
            RM = new System.Resources.ResourceManager("MILELIN.frmComptesArticles01", typeof(frmComptesArticles01).Assembly);
            
            // artType has to be stored here because Articles_Init, run later from the Load event,
            // reads it to build the caption and every query.
            artType = paramArtType;
            InitializeComponent();
            Globales.SetBackGroundImage(spcArticles.Panel1);
        }

        /// <summary>
        /// Returns the clascode of the class with the given id as text. The id goes into the where
        /// clause as a bare number, so callers pass the numeric clasid from the class combo; if no
        /// class has that id, Rows[0] throws.
        /// </summary>
        private string Articles_GetIndiceFromClasse(string clasid)
        {
            string iind = "";
            DataSet DsCla01 = Globales.dbSys.Get_Dataset("select clascode from items_classes where clasid = " + clasid + " order by clasid");
            iind = DsCla01.Tables[0].Rows[0]["clascode"].ToString();
            return iind;
        }

        /// <summary>
        /// Rebinds the class combo to the classes of this type whose clascode starts with the given
        /// prefix; prefix "12" keeps codes "120" and "125" but not "130". The display column
        /// follows the current language (NL gives the Dutch name, anything else the French one),
        /// the value is clasid, and the first class is selected, which needs at least one match.
        /// </summary>
        private void Articles_SetClasse(string code)
        {
            DataSet DsCla02 = Globales.dbSys.Get_Dataset("select * from items_classes where clastype = " + (artType + 100) + " and clascode like '" + code + "%' order by clascode");
            // Replacing DataSource changes the class selection, so the class handler sets
            // bArtModif when bArtEnabled is true.
            cmbArticles_Classes.DataSource = DsCla02.Tables[0];
            if (Globales.CurrentLanguage.ToUpper().CompareTo("NL") == 0)
                cmbArticles_Classes.DisplayMember = "clasnamenl";
            else
                cmbArticles_Classes.DisplayMember = "clasnamefr";
            cmbArticles_Classes.ValueMember = "clasid";
            cmbArticles_Classes.SelectedIndex = 0;
        }

        /// <summary>
        /// Makes sure the item numbered itemnum has a budget detail row for every budget period
        /// from periode onward, and one tempo_reprises row. Periods are compared as text, so
        /// periode must use the same fixed-width format as budgperiode. When no period at or after
        /// periode exists, nothing is inserted at all, not even the tempo_reprises row.
        /// </summary>
        private void Articles_NewInBudget(string itemnum, int itemtype, string periode)
        {
            string cpt = "";
            DataSet DsCpt02;
            DataSet DsPer01 = Globales.dbFAEG.Get_Dataset("select budgperiode from budgets_items where budgperiode >= '" + periode + "' order by budgperiode");
            if (DsPer01.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow drPer01 in DsPer01.Tables[0].Rows)
                {
                    cpt = drPer01["budgperiode"].ToString();
                    // Looks for a detail row for this item, type and period; the insert below runs
                    // only when none exists, so running this again for the same item adds no
                    // duplicate rows.
                    DsCpt02 = Globales.dbFAEG.Get_Dataset("select cartid from items,budgets_items_details where cartid = budgdetiteid and cartnum = '" + itemnum + "' and carttype = " + itemtype + " and budgdetperiode = '" + cpt + "' order by cartid");
                    if (DsCpt02.Tables[0].Rows.Count == 0)
                    {
                        // The item id and the budget header id of this period are fetched
                        // separately; the new detail row starts with all eight amount columns at
                        // zero.
                        long iteid = Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = '" + itemnum + "'");
                        long budid = Globales.dbFAEG.Get_DatasetScalarToLong("select budgid from budgets_items where budgperiode = '" + cpt + "'");
                        string sqlSav = "insert into budgets_items_details(budgdetbudid,budgdetiteid,budgdetperiode,budgdetbudact,budgdetcptact,budgdetbudm1,budgdetcptm1,budgdetbudm2,budgdetcptm2,budgdetmod01,budgdetmod02) values(" + budid + "," + iteid + ",'" + cpt + "',0,0,0,0,0,0,0,0)";
                        Globales.dbFAEG.Save_DataSet(sqlSav);
                    }
                    // This check does not depend on the period, so only the first pass of the loop
                    // can insert; later passes find the row just written.
                    DsCpt02 = Globales.dbFAEG.Get_Dataset("select cartid from items,tempo_reprises where cartid = repriteid and cartnum = '" + itemnum + "' and carttype = " + itemtype + " order by cartid");
                    if (DsCpt02.Tables[0].Rows.Count == 0)
                    {
                        long iteid = Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = '" + itemnum + "'");
                        // reprdtcrea receives DateTime.Now in its default string form, which
                        // follows the current culture.
                        string sqlSav = "insert into tempo_reprises(reprdtcrea,repriteid,reprcptm1,reprcptm2,reprbudm1,reprbudm2) values('" + DateTime.Now + "'," + iteid + ",0,0,0,0)";
                        Globales.dbFAEG.Save_DataSet(sqlSav);
                    }
                }
            }
        }

        private void Articles_Init()
        {
            // The change handlers are muted while defaults are written and the combos are bound;
            // bArtEnabled returns to true only after the grid has been filled.
            bArtLoad = false;
            bArtEnabled = false;

            // Caption is the application title and version followed by the name and place from the
            // file's Signaletique record; the type-specific label is appended below.
            this.Text = Globales.AppParam.appTitle + " (" + Globales.AppParam.appVersion + ") - " + Globales.dbFAEG.Signaletique.SignFabrName + " (" + Globales.dbFAEG.Signaletique.SignFabrLoc + ") - ";
            // The two branches differ only in the caption text, the first checkbox label and the
            // one-letter prefix in lblArticles_Code0, which Articles_Save puts at the front of
            // every item number.
            if (artType == 1)
            {
                this.Text = this.Text + Globales.Get_Translation(RM, "msgLab001", "Gestion des articles de recette");
                cbxArticle_01.Text = Globales.Get_Translation(RM, "msgLab002", "Saisies des recettes");
                lblArticles_Code0.Text = "R";
            }
            else
            {
                this.Text = this.Text + Globales.Get_Translation(RM, "msgLab004", "Gestion des articles de dépense");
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
            cbxArticle_01.Checked = true;
            cbxArticle_02.Checked = false;
            cbxArticle_03.Checked = false;
            // Columns are declared by hand so only the listed fields appear; each DataPropertyName
            // equals the column Name, which must match a column of the items table. The hidden
            // columns still carry values because Articles_Load reads them back by name from the
            // selected row, so removing one of them breaks loading.
            dtgArticles.AutoGenerateColumns = false;

            DataGridViewTextBoxColumn TxtBoxCol01 = new DataGridViewTextBoxColumn();
            TxtBoxCol01.Name = "CARTID";
            TxtBoxCol01.DataPropertyName = TxtBoxCol01.Name;
            TxtBoxCol01.ToolTipText = "ID";
            TxtBoxCol01.HeaderText = "ID";
            TxtBoxCol01.Visible = false;
            dtgArticles.Columns.Add(TxtBoxCol01);

            DataGridViewTextBoxColumn TxtBoxCol02 = new DataGridViewTextBoxColumn();
            TxtBoxCol02.Name = "CARTNUM";
            TxtBoxCol02.DataPropertyName = TxtBoxCol02.Name;
            TxtBoxCol02.ToolTipText = Globales.Get_Translation(RM, "msgLab018", "Numéro");
            TxtBoxCol02.HeaderText = Globales.Get_Translation(RM, "msgLab018", "Numéro");
            TxtBoxCol02.Visible = true;
            TxtBoxCol02.Width = 60;
            dtgArticles.Columns.Add(TxtBoxCol02);
            // The number column stays in view while the wide name columns scroll horizontally.
            TxtBoxCol02.Frozen = true;

            DataGridViewTextBoxColumn TxtBoxCol03 = new DataGridViewTextBoxColumn();
            TxtBoxCol03.Name = "CARTCODE";
            TxtBoxCol03.DataPropertyName = TxtBoxCol03.Name;
            TxtBoxCol03.ToolTipText = Globales.Get_Translation(RM, "msgLab019", "Code du plan de comptes");
            TxtBoxCol03.HeaderText = Globales.Get_Translation(RM, "msgLab020", "Code P.C.M.N.");
            TxtBoxCol03.Visible = true;
            TxtBoxCol03.Width = 77;
            dtgArticles.Columns.Add(TxtBoxCol03);

            DataGridViewTextBoxColumn TxtBoxCol4 = new DataGridViewTextBoxColumn();
            TxtBoxCol4.Name = "CARTNAMEBUDFR";
            TxtBoxCol4.DataPropertyName = TxtBoxCol4.Name;
            TxtBoxCol4.ToolTipText = Globales.Get_Translation(RM, "msgLab031", "Nom en français aux budgets");
            TxtBoxCol4.HeaderText = Globales.Get_Translation(RM, "msgLab031", "Nom en français aux budgets");
            TxtBoxCol4.Visible = true;
            TxtBoxCol4.Width = 334;
            dtgArticles.Columns.Add(TxtBoxCol4);

            DataGridViewTextBoxColumn TxtBoxCol5 = new DataGridViewTextBoxColumn();
            TxtBoxCol5.Name = "CARTNAMEBUDNL";
            TxtBoxCol5.DataPropertyName = TxtBoxCol5.Name;
            TxtBoxCol5.ToolTipText = Globales.Get_Translation(RM, "msgLab032", "Nom en néerlandais aux budgets");
            TxtBoxCol5.HeaderText = Globales.Get_Translation(RM, "msgLab032", "Nom en néerlandais aux budgets");
            TxtBoxCol5.Visible = true;
            TxtBoxCol5.Width = 334;
            dtgArticles.Columns.Add(TxtBoxCol5);

            DataGridViewTextBoxColumn TxtBoxCol6 = new DataGridViewTextBoxColumn();
            TxtBoxCol6.Name = "CARTNAMEFR";
            TxtBoxCol6.DataPropertyName = TxtBoxCol6.Name;
            TxtBoxCol6.ToolTipText = Globales.Get_Translation(RM, "msgLab021", "Nom en français aux comptes");
            TxtBoxCol6.HeaderText = Globales.Get_Translation(RM, "msgLab021", "Nom en français aux comptes");
            TxtBoxCol6.Visible = true;
            TxtBoxCol6.Width = 334;
            dtgArticles.Columns.Add(TxtBoxCol6);

            DataGridViewTextBoxColumn TxtBoxCol7 = new DataGridViewTextBoxColumn();
            TxtBoxCol7.Name = "CARTNAMENL";
            TxtBoxCol7.DataPropertyName = TxtBoxCol7.Name;
            TxtBoxCol7.ToolTipText = Globales.Get_Translation(RM, "msgLab022", "Nom en néerlandais aux comptes");
            TxtBoxCol7.HeaderText = Globales.Get_Translation(RM, "msgLab022", "Nom en néerlandais aux comptes");
            TxtBoxCol7.Visible = true;
            TxtBoxCol7.Width = 334;
            dtgArticles.Columns.Add(TxtBoxCol7);

            DataGridViewTextBoxColumn TxtBoxCol8 = new DataGridViewTextBoxColumn();
            TxtBoxCol8.Name = "CARTDIAVIS";
            TxtBoxCol8.DataPropertyName = TxtBoxCol8.Name;
            TxtBoxCol8.ToolTipText = Globales.Get_Translation(RM, "msgLab023", "Journaux");
            TxtBoxCol8.HeaderText = Globales.Get_Translation(RM, "msgLab023", "Journaux");
            TxtBoxCol8.Visible = false;
            dtgArticles.Columns.Add(TxtBoxCol8);

            DataGridViewTextBoxColumn TxtBoxCol9 = new DataGridViewTextBoxColumn();
            TxtBoxCol9.Name = "CARTFINVIS";
            TxtBoxCol9.DataPropertyName = TxtBoxCol9.Name;
            TxtBoxCol9.ToolTipText = Globales.Get_Translation(RM, "msgLab024", "Financiers");
            TxtBoxCol9.HeaderText = Globales.Get_Translation(RM, "msgLab024", "Financiers");
            TxtBoxCol9.Visible = false;
            dtgArticles.Columns.Add(TxtBoxCol9);

            DataGridViewTextBoxColumn TxtBoxCol10 = new DataGridViewTextBoxColumn();
            TxtBoxCol10.Name = "CARTDIVVIS";
            TxtBoxCol10.DataPropertyName = TxtBoxCol10.Name;
            TxtBoxCol10.ToolTipText = Globales.Get_Translation(RM, "msgLab025", "Divers");
            TxtBoxCol10.HeaderText = Globales.Get_Translation(RM, "msgLab025", "Divers");
            TxtBoxCol10.Visible = false;
            dtgArticles.Columns.Add(TxtBoxCol10);

            DataGridViewTextBoxColumn TxtBoxCol11 = new DataGridViewTextBoxColumn();
            TxtBoxCol11.Name = "CARTWORD";
            TxtBoxCol11.DataPropertyName = TxtBoxCol11.Name;
            TxtBoxCol11.ToolTipText = Globales.Get_Translation(RM, "msgLab026", "Mots clé");
            TxtBoxCol11.HeaderText = Globales.Get_Translation(RM, "msgLab026", "Mots clé");
            TxtBoxCol11.Visible = false;
            dtgArticles.Columns.Add(TxtBoxCol11);

            DataGridViewTextBoxColumn TxtBoxCol12 = new DataGridViewTextBoxColumn();
            TxtBoxCol12.Name = "CARTCLA";
            TxtBoxCol12.DataPropertyName = TxtBoxCol12.Name;
            TxtBoxCol12.ToolTipText = Globales.Get_Translation(RM, "msgLab027", "Classe");
            TxtBoxCol12.HeaderText = Globales.Get_Translation(RM, "msgLab027", "Classe");
            TxtBoxCol12.Visible = false;
            dtgArticles.Columns.Add(TxtBoxCol12);

            DataGridViewTextBoxColumn TxtBoxCol13 = new DataGridViewTextBoxColumn();
            TxtBoxCol13.Name = "CARTCHA";
            TxtBoxCol13.DataPropertyName = TxtBoxCol13.Name;
            TxtBoxCol13.ToolTipText = Globales.Get_Translation(RM, "msgLab028", "Chapitre");
            TxtBoxCol13.HeaderText = Globales.Get_Translation(RM, "msgLab028", "Chapitre");
            TxtBoxCol13.Visible = false;
            dtgArticles.Columns.Add(TxtBoxCol13);

            DataGridViewTextBoxColumn TxtBoxCol14 = new DataGridViewTextBoxColumn();
            TxtBoxCol14.Name = "CARTINFOFR";
            TxtBoxCol14.DataPropertyName = TxtBoxCol14.Name;
            TxtBoxCol14.ToolTipText = Globales.Get_Translation(RM, "msgLab029", "Information FR");
            TxtBoxCol14.HeaderText = Globales.Get_Translation(RM, "msgLab029", "Information FR");
            TxtBoxCol14.Visible = false;
            dtgArticles.Columns.Add(TxtBoxCol14);

            DataGridViewTextBoxColumn TxtBoxCol15 = new DataGridViewTextBoxColumn();
            TxtBoxCol15.Name = "CARTINFONL";
            TxtBoxCol15.DataPropertyName = TxtBoxCol15.Name;
            TxtBoxCol15.ToolTipText = Globales.Get_Translation(RM, "msgLab030", "Information NL");
            TxtBoxCol15.HeaderText = Globales.Get_Translation(RM, "msgLab030", "Information NL");
            TxtBoxCol15.Visible = false;
            dtgArticles.Columns.Add(TxtBoxCol15);

            // The budget info columns reuse the translation keys and headers of the account info
            // columns; being hidden, they matter here as a source for Articles_Load.
            DataGridViewTextBoxColumn TxtBoxCol16 = new DataGridViewTextBoxColumn();
            TxtBoxCol16.Name = "CARTINFOBUDFR";
            TxtBoxCol16.DataPropertyName = TxtBoxCol16.Name;
            TxtBoxCol16.ToolTipText = Globales.Get_Translation(RM, "msgLab029", "Information FR");
            TxtBoxCol16.HeaderText = Globales.Get_Translation(RM, "msgLab029", "Information FR");
            TxtBoxCol16.Visible = false;
            dtgArticles.Columns.Add(TxtBoxCol16);

            DataGridViewTextBoxColumn TxtBoxCol17 = new DataGridViewTextBoxColumn();
            TxtBoxCol17.Name = "CARTINFOBUDNL";
            TxtBoxCol17.DataPropertyName = TxtBoxCol17.Name;
            TxtBoxCol17.ToolTipText = Globales.Get_Translation(RM, "msgLab030", "Information NL");
            TxtBoxCol17.HeaderText = Globales.Get_Translation(RM, "msgLab030", "Information NL");
            TxtBoxCol17.Visible = false;
            dtgArticles.Columns.Add(TxtBoxCol17);

            // Chapters are bound first because the class list depends on the chosen chapter: the
            // first two characters of the chapter's displayed text become the clascode prefix
            // passed to Articles_SetClasse.
            DataSet DsChapCHT = Globales.dbSys.Get_Dataset("select * from items_chapters where chaptype = " + (artType + 100) + " order by chapcode");
            cmbArticles_Chapter.DataSource = DsChapCHT.Tables[0];
            if (Globales.CurrentLanguage.ToUpper().CompareTo("NL") == 0)
                cmbArticles_Chapter.DisplayMember = "chapnamenl";
            else
                cmbArticles_Chapter.DisplayMember = "chapnamefr";
            // ValueMember is chaptypeid, so SelectedValue is what Articles_Save stores in cartcha
            // and what Articles_Load sets back from the CARTCHA cell.
            cmbArticles_Chapter.ValueMember = "chaptypeid";
            cmbArticles_Chapter.SelectedIndex = 0;
            Articles_SetClasse(cmbArticles_Chapter.Text.Substring(0, 2));

            // Only items of this type not flagged cartdeleted are listed, ordered by number; the
            // same query is issued again after each write.
            TblArticles = Globales.dbFAEG.Get_Dataset("select * from items where carttype = " + artType + " and cartdeleted = false order by cartnum").Tables[0];
            dtgArticles.DataSource = TblArticles;
            // Fields start read-only until a row is loaded or a new item is started.
            Articles_Enabled(false);

             if (dtgArticles.RowCount > 0)
             {
                 dtgArticles.Enabled = true;
                 dtgArticles.Focus();
             }
            bArtLoad = true;
            bArtEnabled = true;
            lgArtID = 0;

            // With the global item-modification switch on, New, Delete and Save are shown;
            // otherwise their visibility stays as set in the designer.
            if (Globales.AppParam.appItemsModif)
            {
                tstArticles_New.Visible = true;
                tstArticles_Delete.Visible = true;
                tstArticles_Save.Visible = true;
            }
            
            // Save stays disabled until Articles_New or Articles_Load enables it.
            Articles_MaintToolbar(false);
        }

        /// <summary>
        /// Writes the edit fields to the items table. A write happens only when the item may be
        /// updated, bArtModif is set and Articles_Validated passes; then the class id picks the
        /// rubric and level, the item number and account code are built from the prefix label, the
        /// class code in indice and the entered number, and a new item is inserted if its number is
        /// free, or else the loaded one is updated. On every path bArtModif ends false.
        /// </summary>
        private void Articles_Save(string indice)
        {
            string sLibel = "";
            string sCode = "";
            string sSave = "";
            int catRubri = 0;
            int catNiveau = 0;

            if (Articles_IsUpDateable(lgArtID))
            {
                if (bArtModif)
                {
                    if (Articles_Validated())
                    {
                        if (bArtModif)
                        {
                            // Convert.ToInt16 needs the code text to be a whole number within the
                            // Int16 range; Articles_Validated has already rejected an empty field.
                            int sNum = Convert.ToInt16(txtArticles_Code1.Text.Trim());
                            // The account code starts with "70" for type 1 and "61" for other
                            // types; the class id then gives catRubri and catNiveau, which are
                            // stored as cartpageco and cartniv.
                            if (artType == 1)
                            {
                                sLibel = "70";
                                // The (int) unboxing requires clasid values to arrive as Int32.
                                // Ids other than 1 and 2 fall to the default, which gives the same
                                // pair as case 1.
                                switch ((int)cmbArticles_Classes.SelectedValue)
                                {
                                    case 1:
                                        catRubri = 11;
                                        catNiveau = 1;
                                        break;
                                    case 2:
                                        catRubri = 12;
                                        catNiveau = 1;
                                        break;
                                    default:
                                        catRubri = 11;
                                        catNiveau = 1;
                                        break;
                                }
                            }
                            else
                            {
                                sLibel = "61";
                                // For example class id 4 gives rubric 21 with level 2, and id 8
                                // gives 31 with level 1 like id 7; ids not listed take 21 with
                                // level 1.
                                switch ((int)cmbArticles_Classes.SelectedValue)
                                {
                                    case 3:
                                        catRubri = 21;
                                        catNiveau = 1;
                                        break;
                                    case 4:
                                        catRubri = 21;
                                        catNiveau = 2;
                                        break;
                                    case 5:
                                        catRubri = 21;
                                        catNiveau = 3;
                                        break;
                                    case 6:
                                        catRubri = 22;
                                        catNiveau = 1;
                                        break;
                                    case 7:
                                        catRubri = 31;
                                        catNiveau = 1;
                                        break;
                                    case 8:
                                        catRubri = 31;
                                        catNiveau = 1;
                                        break;
                                    case 9:
                                        catRubri = 41;
                                        catNiveau = 2;
                                        break;
                                    default:
                                        catRubri = 21;
                                        catNiveau = 1;
                                        break;
                                }
                            }
                            // Worked example with indice "123" and entered code "5" on type 1:
                            // sLibel = "70" + "12" + "05" = "701205" and sCode = "R" + "123" + "."
                            // + "05" = "R123.05". A code above 99 keeps all its digits, so 123
                            // gives ".123". The Substring needs indice to have at least two
                            // characters.
                            sLibel = sLibel + indice.ToString().Substring(0, 2) + Convert.ToInt16(txtArticles_Code1.Text.Trim()).ToString("00");
                            sCode = lblArticles_Code0.Text.Trim() + indice + "." + sNum.ToString("00");

                            if (bArtNew)
                            {
                                // The duplicate check uses the full number and the type; on a
                                // database error Articles_ExistID returns false, so the insert is
                                // still attempted.
                                if (Articles_ExistID(sCode, artType) == false)
                                {
                                    // Each free-text field has every apostrophe doubled so it
                                    // stays inside its quoted SQL literal, e.g. l'eau is sent as
                                    // 'l''eau'. Checkbox states are written as the text True or
                                    // False, dates as DateTime.Now in default string form,
                                    // cartmemo as an empty string, and cartnumgroup as the first
                                    // three characters of the number, "R12" in the example above.
                                    sSave = "insert into items (cartdatecrea, cartdatemodif, cartpageco, cartniv, carttype, cartnum, cartcode, cartnamefr, cartnamenl, cartnamebudfr, cartnamebudnl, cartdiavis, cartfinvis, cartdivvis, cartword, cartcla, cartcha, cartinfofr, cartinfonl, cartinfobudfr, cartinfobudnl, cartmemo,cartnumgroup) values('" + DateTime.Now + "','" + DateTime.Now + "'," + catRubri + "," + catNiveau + "," + artType + ",'" + sCode + "','" + sLibel + "','" + txtArticles_NameFR.Text.Replace("'", "''").Trim() + "','" + txtArticles_NameNL.Text.Replace("'", "''").Trim() + "','" + txtArticles_NameBudFR.Text.Replace("'", "''").Trim() + "','" + txtArticles_NameBudNL.Text.Replace("'", "''").Trim() + "'," + cbxArticle_01.Checked + "," + cbxArticle_02.Checked + "," + cbxArticle_03.Checked + ",'" + txtArticles_Words.Text.Replace("'", "''").Trim() + "'," + cmbArticles_Classes.SelectedValue.ToString() + "," + cmbArticles_Chapter.SelectedValue.ToString() + ",'" + txtArticles_InfosFR.Text.Replace("'", "''").Trim() + "','" + txtArticles_InfosNL.Text.Replace("'", "''").Trim() + "','" + txtArticles_InfosBudFR.Text.Replace("'", "''").Trim() + "','" + txtArticles_InfosBudNL.Text.Replace("'", "''").Trim() + "','','" + sCode.Substring(0, 3) + "')";
                                    Globales.dbFAEG.Save_DataSet(sSave);
                                    // A new item at once gets zeroed budget rows for the file's
                                    // current period and every later one.
                                    Articles_NewInBudget(sCode, artType, Globales.dbFAEG.Signaletique.SignPeriode);
                                    TblArticles = Globales.dbFAEG.Get_Dataset("select * from items where carttype = " + artType + " and cartdeleted = false order by cartnum").Tables[0];
                                    dtgArticles.DataSource = TblArticles;
                                    // Articles_New clears the fields and sets bArtNew for the next
                                    // entry, then Articles_Enabled(false) locks the name fields
                                    // again.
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
                                // The update rewrites every edited column of row lgArtID,
                                // including number, group and account code, so a changed class or
                                // code renumbers the item; cartmemo receives the French info text.
                                sSave = "update items set cartdatecrea = '" + DateTime.Now + "',cartdatemodif = '" + DateTime.Now + "',carttype = " + artType +
                                ",cartnum = '" + sCode + "',cartnumgroup = '" + sCode.Substring(0, 3) +
                                "',cartcode = '" + sLibel + "',cartnamefr = '" + txtArticles_NameFR.Text.Replace("'", "''").Trim() +
                                "',cartnamenl = '" + txtArticles_NameNL.Text.Replace("'", "''").Trim() +
                                "',cartnamebudfr = '" + txtArticles_NameBudFR.Text.Replace("'", "''").Trim() +
                                "',cartnamebudnl = '" + txtArticles_NameBudNL.Text.Replace("'", "''").Trim() +
                                "',cartdiavis = " + cbxArticle_01.Checked +
                                ",cartfinvis = " + cbxArticle_02.Checked +
                                ",cartdivvis = " + cbxArticle_03.Checked +
                                ",cartword = '" + txtArticles_Words.Text.Replace("'", "''").Trim() +
                                "',cartcla = " + cmbArticles_Classes.SelectedValue.ToString() + ", cartcha = " + cmbArticles_Chapter.SelectedValue.ToString() +
                                ",cartinfofr = '" + txtArticles_InfosFR.Text.Replace("'", "''").Trim() +
                                "',cartinfonl = '" + txtArticles_InfosNL.Text.Replace("'", "''").Trim() +
                                "',cartinfobudfr = '" + txtArticles_InfosBudFR.Text.Replace("'", "''").Trim() +
                                "',cartinfobudnl = '" + txtArticles_InfosBudNL.Text.Replace("'", "''").Trim() +
                                "',cartmemo = '" + txtArticles_InfosFR.Text.Replace("'", "''").Trim() + "' where cartid = " + lgArtID;
                                Globales.dbFAEG.Save_DataSet(sSave);
                                TblArticles = Globales.dbFAEG.Get_Dataset("select * from items where carttype = " + artType + " and cartdeleted = false order by cartnum").Tables[0];
                                dtgArticles.DataSource = TblArticles;
                                Articles_New();
                                Articles_Enabled(false);
                            }
                            
                            // Save's visibility is reapplied from the global switch after each
                            // write.
                            if (Globales.AppParam.appItemsModif)
                               tstArticles_Save.Visible = true;
                            else
                               tstArticles_Save.Visible = false;
                            
                            Articles_MaintToolbar(false);
                            // The grid is scrolled back to the row loaded last; after an insert
                            // this is the previously loaded row, not the new item.
                            dtgArticles.FirstDisplayedScrollingRowIndex = listRowNum;
                            dtgArticles.Rows[listRowNum].Selected = true;
                         }
                    }
                }
                else
                {
                    // Reached when nothing has been edited since the last load, save or reset.
                    MessageBox.Show(Globales.Get_Translation(RM, "msgLab008", "Il n'y a pas de donnée à enregistrer."), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            // After a successful write Articles_New has set bArtNew, so lgArtID is reset; a failed
            // update keeps the loaded id. bArtModif is cleared even when validation or the
            // duplicate check stopped the write.
            if (bArtNew) lgArtID = 0;
            bArtModif = false;
        }

        /// <summary>
        /// Prepares the fields for a new item: default texts and checkboxes, first class and first
        /// chapter, bArtNew on and lgArtID 0. bArtModif is cleared after the resets because those
        /// assignments fire the change handlers; the number, class and chapter controls are enabled
        /// only with the global switch, since Articles_Enabled always disables them.
        /// </summary>
        private void Articles_New()
        {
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
            cmbArticles_Classes.SelectedIndex = 0;
            // Selecting the first chapter also rebuilds the class list through the chapter handler
            // when bArtEnabled is true.
            cmbArticles_Chapter.SelectedIndex = 0;
            bArtModif = false;
            bArtNew = true;
            Articles_Enabled(true);
            lblArticles_Code0.Enabled = Globales.AppParam.appItemsModif;
            txtArticles_Code1.Enabled = Globales.AppParam.appItemsModif;
            cmbArticles_Classes.Enabled = Globales.AppParam.appItemsModif;
            cmbArticles_Chapter.Enabled = Globales.AppParam.appItemsModif;
            txtArticles_Code1.Focus();
            lgArtID = 0;
            Articles_MaintToolbar(true);
        }

        /// <summary>
        /// Deletes the item only when Articles_Deletable finds no use of it and the user answers
        /// Yes; the grid is then refreshed from the database and Save disabled, while the edit
        /// fields keep what they held.
        /// </summary>
        private void Articles_Delete(long artID)
        {
            if (Articles_Deletable(artID))
            {
                if (MessageBox.Show(Globales.Get_Translation(RM, "msgLab009", "Voulez-vous supprimer la fiche article ?"), this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    string sDelete = "delete * from items where cartid = " + artID;
                    Globales.dbFAEG.Save_DataSet(sDelete);
                    TblArticles = Globales.dbFAEG.Get_Dataset("select * from items where carttype = " + artType + " and cartdeleted = false order by cartnum").Tables[0];
                    dtgArticles.DataSource = TblArticles;
                    Articles_MaintToolbar(false);
                }
            }
        }

        /// <summary>
        /// Opens the items list report for this item type as a modal dialog.
        /// </summary>
        private void Articles_Print()
        {
            frmEditions frmEdit = new frmEditions("ITEMSLISTPRINT", artType, "", "", true);
            frmEdit.ShowDialog();
        }

        /// <summary>
        /// Copies the first selected grid row into the edit fields and takes lgArtID and listRowNum
        /// from it. bArtEnabled is false while the fields are filled so the assignments do not set
        /// bArtModif, and it is set back to true at the end of the loaded branch; with no selected
        /// row the fields are disabled and bArtEnabled stays false.
        /// </summary>
        private void Articles_Load()
        {
            lgArtID = 0;
            string numero = "";
            
            bArtEnabled = false;
            bArtModif = false;
            bArtNew = false;
            bArtLoad = true;

            if (dtgArticles.SelectedRows.Count > 0)
            {
                listRowNum = dtgArticles.SelectedRows[0].Index;
                lgArtID = Convert.ToInt64(dtgArticles.SelectedRows[0].Cells["CARTID"].Value.ToString().Trim());
                numero = dtgArticles.SelectedRows[0].Cells["CARTNUM"].Value.ToString().Trim();
                // The entered code is read from characters 5 and 6 of the stored number; for
                // "R123.05" that is "05". This position matches numbers whose class code has three
                // characters.
                txtArticles_Code1.Text = numero.Substring(5, 2);
                txtArticles_NameFR.Text = dtgArticles.SelectedRows[0].Cells["CARTNAMEFR"].Value.ToString().Trim();
                txtArticles_NameNL.Text = dtgArticles.SelectedRows[0].Cells["CARTNAMENL"].Value.ToString().Trim();
                txtArticles_NameBudFR.Text = dtgArticles.SelectedRows[0].Cells["CARTNAMEBUDFR"].Value.ToString().Trim();
                txtArticles_NameBudNL.Text = dtgArticles.SelectedRows[0].Cells["CARTNAMEBUDNL"].Value.ToString().Trim();
                txtArticles_Words.Text = dtgArticles.SelectedRows[0].Cells["CARTWORD"].Value.ToString().Trim();
                cbxArticle_01.Checked = Convert.ToBoolean(dtgArticles.SelectedRows[0].Cells["CARTDIAVIS"].Value);
                txtArticles_InfosFR.Text = dtgArticles.SelectedRows[0].Cells["CARTINFOFR"].Value.ToString().Trim();
                txtArticles_InfosNL.Text = dtgArticles.SelectedRows[0].Cells["CARTINFONL"].Value.ToString().Trim();
                txtArticles_InfosBudFR.Text = dtgArticles.SelectedRows[0].Cells["CARTINFOBUDFR"].Value.ToString().Trim();
                txtArticles_InfosBudNL.Text = dtgArticles.SelectedRows[0].Cells["CARTINFOBUDNL"].Value.ToString().Trim();
                cbxArticle_02.Checked = Convert.ToBoolean(dtgArticles.SelectedRows[0].Cells["CARTFINVIS"].Value);
                cbxArticle_03.Checked = Convert.ToBoolean(dtgArticles.SelectedRows[0].Cells["CARTDIVVIS"].Value);
                // The chapter is set first so the class list can be rebuilt for it before the
                // stored class is selected; the chapter handler does not rebuild it here because
                // bArtEnabled is false.
                cmbArticles_Chapter.SelectedValue = Convert.ToInt32(dtgArticles.SelectedRows[0].Cells["CARTCHA"].Value);

                // The rebuild is skipped when the chapter combo shows no text, for example when
                // the stored chapter value matches no entry.
                if (cmbArticles_Chapter.Text != "")
                {
                    Articles_SetClasse(cmbArticles_Chapter.Text.Substring(0, 2));
                    cmbArticles_Classes.SelectedValue = Convert.ToInt32(dtgArticles.SelectedRows[0].Cells["CARTCLA"].Value);
                }
                // Without the global switch, editing depends on the item's own cartupdate flag.
                if (Globales.AppParam.appItemsModif)
                    Articles_Enabled(true);
                else
                    Articles_Enabled(Articles_IsUpDateable(lgArtID));

                // Number, class and chapter controls reopen only with the global switch, since
                // Articles_Enabled always disables them.
                lblArticles_Code0.Enabled = Globales.AppParam.appItemsModif;
                txtArticles_Code1.Enabled = Globales.AppParam.appItemsModif; 
                cmbArticles_Classes.Enabled = Globales.AppParam.appItemsModif;
                cmbArticles_Chapter.Enabled = Globales.AppParam.appItemsModif;
                bArtEnabled = true;
                Articles_MaintToolbar(true);
                
                if (Globales.AppParam.appItemsModif)
                    tstArticles_Save.Visible = true;
                else
                    tstArticles_Save.Visible = Articles_IsUpDateable(lgArtID);

                txtArticles_Code1.Focus(); 
            }
            else
            {
                Articles_Enabled(false);
            }
        }

        /// <summary>
        /// Turns the name and keyword fields on or off. The number label, number field, class and
        /// chapter combos are always disabled here, so callers that allow them re-enable them
        /// afterwards; the checkboxes and info fields are not touched.
        /// </summary>
        private void Articles_Enabled(bool bEnabled)
        {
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
        /// Checks the required fields in order (number, French name, Dutch name, French budget
        /// name, Dutch budget name) and stops at the first empty one, showing a message and
        /// focusing it. Only length is tested, so a name made of spaces passes here and is trimmed
        /// to an empty string when saved.
        /// </summary>
        private bool Articles_Validated()
        {
            bool bResult = true;
            if (txtArticles_Code1.Text.Length == 0)
            {
                bResult = false;
                MessageBox.Show(Globales.Get_Translation(RM, "msgLab011", "Cette zone doit contenir deux caractères !"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtArticles_Code1.Focus();
            }
            else
            {
                if (txtArticles_NameFR.Text.Length == 0)
                {
                    bResult = false;
                    MessageBox.Show(Globales.Get_Translation(RM, "msgLab012", "Cette zone ne peut être vide !"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtArticles_NameFR.Focus();
                }
                else
                {
                    if (txtArticles_NameNL.Text.Length == 0)
                    {
                        bResult = false;
                        MessageBox.Show(Globales.Get_Translation(RM, "msgLab012", "Cette zone ne peut être vide !"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        txtArticles_NameNL.Focus();
                    }
                    else
                    {
                        if (txtArticles_NameBudFR.Text.Length == 0)
                        {
                            bResult = false;
                            MessageBox.Show(Globales.Get_Translation(RM, "msgLab012", "Cette zone ne peut être vide !"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            txtArticles_NameBudFR.Focus();
                        }
                        else
                        {
                            if (txtArticles_NameBudNL.Text.Length == 0)
                            {
                                bResult = false;
                                MessageBox.Show(Globales.Get_Translation(RM, "msgLab012", "Cette zone ne peut être vide !"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                txtArticles_NameBudNL.Focus();
                            }
                        }
                    }
                }
            }
            return bResult;
        }

        /// <summary>
        /// Reports whether an item with this number and type exists. OleDb binds ? placeholders by
        /// position, so the two parameters must be added in the order they appear and the @ names
        /// carry no meaning. A null number is searched as an empty string; any exception is shown
        /// in a message box and the method returns false.
        /// </summary>
        public bool Articles_ExistID(string artnum, int arttype)
        {
            bool bResult = false;

            DataSet DsArt1 = new DataSet();
            try
            {
                OleDbDataAdapter daArt1 = new OleDbDataAdapter("select cartid from items where cartnum = ? and carttype = ?", Globales.dbFAEG.connection);
                daArt1.SelectCommand.Parameters.AddWithValue("@cartnum", artnum ?? "");
                daArt1.SelectCommand.Parameters.AddWithValue("@carttype", arttype);
                daArt1.Fill(DsArt1, "Table");
                if (DsArt1.Tables["Table"].Rows.Count > 0)
                    bResult = true;
                daArt1.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(Globales.Get_Translation(RM, "msgLab013", "Erreur") + " : " + ex.ToString(), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return bResult;
        }

        /// <summary>
        /// An item is deletable when no budget detail row for it has a nonzero value in any of its
        /// eight amount columns and no entries_items_details row refers to it; the budget check
        /// runs first and shows its own message. All-zero detail rows, such as those added by
        /// Articles_NewInBudget, do not block deletion. An empty result string is taken as no
        /// match.
        /// </summary>
        private bool Articles_Deletable(long paramID)
        {
            bool bResult = true;
            string sWhere;

            sWhere = Globales.dbFAEG.Get_DatasetScalar("select budgdetiteid from budgets_items_details where budgdetiteid = " + paramID +
                        " and (budgdetbudact <> 0 or budgdetcptact <> 0 or budgdetbudm1 <> 0 or budgdetcptm1 <> 0 or budgdetbudm2 <> 0 or budgdetcptm2 <> 0 or budgdetmod01 <> 0 or budgdetmod02 <> 0)");
            if (sWhere.Length == 0)
            {
                sWhere = Globales.dbFAEG.Get_DatasetScalar("select entrdetiteid from entries_items_details where entrdetiteid = " + paramID);
                if (sWhere.Length == 0)
                {
                }
                else
                {
                    bResult = false;
                    MessageBox.Show(Globales.Get_Translation(RM, "msgLab014", "Cet article ne peut être supprimé, il est utilisé dans les saisies."), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                bResult = false;
                MessageBox.Show(Globales.Get_Translation(RM, "msgLab015", "Cet article ne peut être supprimé, il est utilisé dans les budgets."), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            
            return bResult;
        }

        /// <summary>
        /// The global switch allows every item. Otherwise the item's cartupdate column decides; a
        /// value Convert.ToBoolean cannot read, such as an empty string when no row matches,
        /// throws, is caught and gives false.
        /// </summary>
        private bool Articles_IsUpDateable(long paramID)
        {
            bool bResult = false;

            if (Globales.AppParam.appItemsModif)
            {
                bResult = true;
            }
            else
            {
                try
                {
                    bResult = Convert.ToBoolean(Globales.dbFAEG.Get_DatasetScalar("select cartupdate from items where cartid = " + paramID));
                }
                catch
                {
                    bResult = false;
                }                
            }

            return bResult;
        }

        /// <summary>
        /// Only the Save button's enabled state follows paramEnabled; its visibility is set
        /// elsewhere.
        /// </summary>
        private void Articles_MaintToolbar(bool paramEnabled)
        {
            tstArticles_Save.Enabled = paramEnabled;
        }

        /// <summary>
        /// Swallows Enter, lets digits and control characters such as Backspace through, and blocks
        /// every other key, so typed input holds only numbers.
        /// </summary>
        private void OnlyNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
            }
            else
            {
                if (Char.IsNumber(e.KeyChar)) e.Handled = false;
                else
                {
                    if (Char.IsControl(e.KeyChar)) e.Handled = false;
                    else e.Handled = true;
                }
            }
        }

        private void tstArticles_New_Click(object sender, EventArgs e)
        {
            Articles_New();
        }

        /// <summary>
        /// Initialization runs on Load, after the constructor has stored artType and built the
        /// controls.
        /// </summary>
        private void frmComptesArticles_Load(object sender, EventArgs e)
        {
            Articles_Init();
        }

        /// <summary>
        /// The class code of the selected class is looked up first and passed to Articles_Save as
        /// indice.
        /// </summary>
        private void tstArticles_Save_Click(object sender, EventArgs e)
        {
            Articles_Save(Articles_GetIndiceFromClasse(cmbArticles_Classes.SelectedValue.ToString()));
        }

        private void tstArticles_Open_Click(object sender, EventArgs e)
        {
            Articles_Load();
        }

        /// <summary>
        /// Keyboard shortcuts: Alt+F4 closes; with Ctrl, N starts a new item, O loads the selected
        /// row, P prints, S saves and Delete removes the selected item; without Ctrl, Page Down
        /// saves, Insert starts a new item, F6 loads, F9 prints and Escape closes. Loading by key
        /// is refused while bArtModif is set so unsaved input is not overwritten, and closing goes
        /// through FormClosing, which asks before discarding edits.
        /// </summary>
        private void frmComptesArticles_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Alt && e.KeyCode == Keys.F4)
            {
                Close();
            }
            else
            {
                if (e.Control == true)
                {
                    switch (e.KeyCode)
                    {
                        case Keys.N:
                            Articles_New();
                            break;
                        case Keys.O:
                            if (!bArtModif) Articles_Load();
                            break;
                        case Keys.P:
                            Articles_Print();
                            break;
                        case Keys.S:
                            Articles_Save(Articles_GetIndiceFromClasse(cmbArticles_Classes.SelectedValue.ToString()));
                            break;
                        case Keys.Delete:
                            // The CARTID cell is converted with Convert.ToInt32 and widened to
                            // long for Articles_Delete.
                            if (dtgArticles.SelectedRows.Count > 0) Articles_Delete(Convert.ToInt32(dtgArticles.SelectedRows[0].Cells["CARTID"].Value.ToString()));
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
                        case Keys.Next:
                            Articles_Save(Articles_GetIndiceFromClasse(cmbArticles_Classes.SelectedValue.ToString()));
                            break;
                        case Keys.Insert:
                            Articles_New();
                            break;
                        case Keys.F6:
                            if (!bArtModif) Articles_Load();
                            break;
                        case Keys.F9:
                            Articles_Print();
                            break;
                        case Keys.Escape:
                            Close();
                            break;

                        case Keys.Delete:
                            if ((e.Control == true) && (bArtNew == false) && dtgArticles.SelectedRows.Count > 0)
                            {
                                Articles_Delete(Convert.ToInt32(dtgArticles.SelectedRows[0].Cells["CARTID"].Value.ToString()));
                            }
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Any change to the number field counts as an edit, but only while bArtEnabled is true.
        /// </summary>
        private void txtArticles_Code1_TextChanged(object sender, EventArgs e)
        {
            if (bArtEnabled) bArtModif = true;
        }

        /// <summary>
        /// Enter and Tab characters are discarded so they are not typed into the field; focus moves
        /// are done by the KeyDown handler.
        /// </summary>
        private void txtArticles_NameFR_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar == (char)13) || (e.KeyChar == (char)9)) e.Handled = true;
        }

        /// <summary>
        /// On Enter or Tab with a non-empty number, moves on to the French budget name unless Shift
        /// is held and shows the resulting number in label7 as prefix, class code and typed text,
        /// e.g. "(R123.5)" for code 5; the text appears as typed, without the two-digit padding
        /// Articles_Save applies. An empty number only shows a message.
        /// </summary>
        private void txtArticles_Code1_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == (Keys.Enter)) || (e.KeyCode == (Keys.Return)) || (e.KeyCode == (Keys.Tab)) || (e.KeyCode == (Keys.Tab)))
            {
                if (txtArticles_Code1.Text.Length > 0)
                {
                    if (!(e.Shift))
                    {
                        if (txtArticles_NameBudFR.Enabled) txtArticles_NameBudFR.Focus();
                    }
                    label7.Text = "(" + lblArticles_Code0.Text.Trim() + Articles_GetIndiceFromClasse(cmbArticles_Classes.SelectedValue.ToString()) + "." + txtArticles_Code1.Text.Trim() + ")";
                }
                else
                {
                    MessageBox.Show(Globales.Get_Translation(RM, "msgLab011", "Cette doit contenir deux caractères !"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Enter or Tab goes back to the number field with Shift, or on to the French budget name
        /// without it, each only if that control is enabled.
        /// </summary>
        private void txtArticles_Code2_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == (Keys.Enter)) || (e.KeyCode == (Keys.Return)) || (e.KeyCode == (Keys.Tab)))
            {
                if (e.Shift == true)
                {
                    if (txtArticles_Code1.Enabled == true)
                    {
                        txtArticles_Code1.Focus();
                    }
                }
                else
                {
                    if (txtArticles_NameBudFR.Enabled == true)
                    {
                        txtArticles_NameBudFR.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// Part of the Enter/Tab chain: French budget name, Dutch budget name, French name, Dutch
        /// name, keywords, class, chapter, three checkboxes, budget infos, infos, grid, with Shift
        /// going back. An empty French name is filled from the French budget name before moving on;
        /// if that is empty too, a message is shown and focus stays.
        /// </summary>
        private void txtArticles_NameFR_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == (Keys.Enter)) || (e.KeyCode == (Keys.Return)) || (e.KeyCode == (Keys.Tab)))
            {
                if (txtArticles_NameFR.Text.Length > 0)
                {
                    if (e.Shift == true)
                    {
                        if (txtArticles_NameBudNL.Enabled == true)
                        {
                            txtArticles_NameBudNL.Focus();
                        }
                    }
                    else
                    {
                        if (txtArticles_NameNL.Enabled == true)
                        {
                            txtArticles_NameNL.Focus();
                        }
                    }
                }
                else
                {
                    if (txtArticles_NameBudFR.Text.Length > 0)
                    {
                        txtArticles_NameFR.Text = txtArticles_NameBudFR.Text;
                        if (txtArticles_NameNL.Enabled == true)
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

        /// <summary>
        /// An empty Dutch name is filled from the French budget name, not from a Dutch field,
        /// before focus moves to the keywords.
        /// </summary>
        private void txtArticles_NameNL_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == (Keys.Enter)) || (e.KeyCode == (Keys.Return)) || (e.KeyCode == (Keys.Tab)))
            {
                if (txtArticles_NameNL.Text.Length > 0)
                {
                    if (e.Shift == true)
                    {
                        if (txtArticles_NameFR.Enabled == true)
                        {
                            txtArticles_NameFR.Focus();
                        }
                    }
                    else
                    {
                        if (txtArticles_Words.Enabled == true)
                        {
                            txtArticles_Words.Focus();
                        }
                    }
                }
                else
                {
                    if (txtArticles_NameBudFR.Text.Length > 0)
                    {
                        txtArticles_NameNL.Text = txtArticles_NameBudFR.Text;
                        if (txtArticles_Words.Enabled == true)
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

        /// <summary>
        /// The whole target text is selected before focusing so typing replaces it.
        /// </summary>
        private void txtArticles_Words_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == (Keys.Enter)) || (e.KeyCode == (Keys.Return)) || (e.KeyCode == (Keys.Tab)))
            {
                if (e.Shift == true)
                {
                    if (txtArticles_NameNL.Enabled == true)
                    {
                        txtArticles_NameNL.SelectAll();
                        txtArticles_NameNL.Focus();
                    }
                }
                else
                {
                    if (cmbArticles_Classes.Enabled == true)
                    {
                        cmbArticles_Classes.SelectAll();
                        cmbArticles_Classes.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// Shift goes back to the chapter combo, otherwise focus moves on to the second checkbox.
        /// </summary>
        private void cbxArticle_01_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == (Keys.Enter)) || (e.KeyCode == (Keys.Return)) || (e.KeyCode == (Keys.Tab)))
            {
                if (e.Shift == true)
                {
                    if (cmbArticles_Chapter.Enabled == true)
                    {
                        cmbArticles_Chapter.Focus();
                    }
                }
                else
                {
                    if (cbxArticle_02.Enabled == true)
                    {
                        cbxArticle_02.Focus();
                    }

                }
            }
        }

        /// <summary>
        /// Middle checkbox of the chain: Shift goes back to the first, otherwise on to the third.
        /// </summary>
        private void cbxArticle_02_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == (Keys.Enter)) || (e.KeyCode == (Keys.Return)) || (e.KeyCode == (Keys.Tab)))
            {
                if (e.Shift == true)
                {
                    if (cbxArticle_01.Enabled == true)
                    {
                        cbxArticle_01.Focus();
                    }
                }
                else
                {
                    if (cbxArticle_03.Enabled == true)
                    {
                        cbxArticle_03.Focus();
                    }

                }
            }
        }

        /// <summary>
        /// From the last checkbox, Enter or Tab moves on to the French budget info with its text
        /// selected; Shift goes back to the second checkbox.
        /// </summary>
        private void cbxArticle_03_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == (Keys.Enter)) || (e.KeyCode == (Keys.Return)) || (e.KeyCode == (Keys.Tab)))
            {
                if (e.Shift == true)
                {
                    if (cbxArticle_02.Enabled == true)
                    {
                        cbxArticle_02.Focus();
                    }
                }
                else
                {
                    if (txtArticles_InfosBudFR.Enabled == true)
                    {
                        txtArticles_InfosBudFR.SelectAll();
                        txtArticles_InfosBudFR.Focus();
                    }

                }
            }
        }

        /// <summary>
        /// A focused checkbox is drawn in blue and returns to black when focus leaves.
        /// </summary>
        private void cbxArticle_01_Enter(object sender, EventArgs e)
        {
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

        private void txtArticles_Code1_Validating(object sender, CancelEventArgs e)
        {

        }

        private void txtArticles_NameFR_Validating(object sender, CancelEventArgs e)
        {
        }

        /// <summary>
        /// When the Dutch name is blank or only spaces on leaving the field, it takes a copy of the
        /// French name.
        /// </summary>
        private void txtArticles_NameNL_Validating(object sender, CancelEventArgs e)
        {
            if (txtArticles_NameNL.Text.Trim().Length == 0) txtArticles_NameNL.Text = txtArticles_NameFR.Text;
        }

        /// <summary>
        /// Enter is swallowed in the grid; the KeyDown handler decides what Enter does.
        /// </summary>
        private void dtgArticles_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Shift+Enter jumps back to the Dutch info field, closing the field chain into a loop;
        /// Ctrl+Enter loads the selected row as a click does.
        /// </summary>
        private void dtgArticles_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == (Keys.Enter)) || (e.KeyCode == (Keys.Return)))
            {
                if (e.Shift == true)
                {
                    if (txtArticles_InfosNL.Enabled == true)
                    {
                        txtArticles_InfosNL.SelectAll();
                        txtArticles_InfosNL.Focus();
                    }
                }
                else
                {
                    if (e.Control == true)
                    {
                        Articles_Load();
                    }
                }
            }
        }

        private void tstArticles_Preview_Click(object sender, EventArgs e)
        {
            Articles_Print();
        }

        /// <summary>
        /// Uses the CARTID cell of the first selected row; with no selection nothing happens.
        /// </summary>
        private void tstArticles_Delete_Click(object sender, EventArgs e)
        {
            if (dtgArticles.SelectedRows.Count > 0)
                Articles_Delete(Convert.ToInt32(dtgArticles.SelectedRows[0].Cells["CARTID"].Value.ToString()));
        }

        /// <summary>
        /// A class change counts as an edit only while bArtEnabled is true.
        /// </summary>
        private void cmbArticles_Classes_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (bArtEnabled) bArtModif = true;
        }

        /// <summary>
        /// A chapter change made by the user rebuilds the class list for the new chapter's
        /// two-character prefix, which resets the class to the first entry, and marks the form
        /// modified; during programmatic fills bArtEnabled is false and the list is left alone.
        /// </summary>
        private void cmbArticles_Chapter_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (bArtEnabled)
            {
                Articles_SetClasse(cmbArticles_Chapter.Text.Substring(0, 2));
                bArtModif = true;
            }
        }

        /// <summary>
        /// Shift goes back to the keywords with their text selected, otherwise focus moves on to
        /// the chapter combo.
        /// </summary>
        private void cmbArticles_Classes_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == (Keys.Enter)) || (e.KeyCode == (Keys.Return)) || (e.KeyCode == (Keys.Tab)))
            {
                if (e.Shift == true)
                {
                    if (txtArticles_Words.Enabled == true)
                    {
                        txtArticles_Words.SelectAll();
                        txtArticles_Words.Focus();
                    }
                }
                else
                {
                    if (cmbArticles_Chapter.Enabled == true)
                    {
                        cmbArticles_Chapter.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// Shift goes back to the class combo, otherwise focus moves on to the first checkbox.
        /// </summary>
        private void cmbArticles_Chapter_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == (Keys.Enter)) || (e.KeyCode == (Keys.Return)) || (e.KeyCode == (Keys.Tab)))
            {
                if (e.Shift == true)
                {
                    if (cmbArticles_Classes.Enabled == true)
                    {
                        cmbArticles_Classes.Focus();
                    }
                }
                else
                {
                    if (cbxArticle_01.Enabled == true)
                    {
                        cbxArticle_01.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// Enter and Tab characters are discarded so the combo does not receive them; navigation is
        /// done in KeyDown.
        /// </summary>
        private void cmbArticles_Classes_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar == (char)13) || (e.KeyChar == (char)9)) e.Handled = true;
        }

        private void cmbArticles_Chapter_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar == (char)13) || (e.KeyChar == (char)9)) e.Handled = true;
        }

        /// <summary>
        /// Whatever closes the form, unsaved edits raise a Yes/No question whose default button is
        /// No; answering No cancels the close, Yes closes without saving.
        /// </summary>
        private void frmComptesArticles_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (bArtModif)
            {
                if (MessageBox.Show(Globales.Get_Translation(RM, "msgLab016", "Les données actuelles n'ont pas été sauvegardées.") + "\n" + Globales.Get_Translation(RM, "msgLab017", "Voulez-vous continuer sans sauvegarder ?"), this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// A click anywhere in the grid reloads the edit fields from the selected row, discarding
        /// unsaved input without asking.
        /// </summary>
        private void dtgArticles_Click(object sender, EventArgs e)
        {
            Articles_Load();
        }

        /// <summary>
        /// Lets only lowercase letters and control characters through and swallows Enter.
        /// </summary>
        private void txtArticles_Code2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
            }
            else
            {
                if (Char.IsLower(e.KeyChar)) e.Handled = false;
                else
                {
                    if (Char.IsControl(e.KeyChar)) e.Handled = false;
                    else e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Each checkbox change counts as an edit only while bArtEnabled is true.
        /// </summary>
        private void cbxArticle_01_CheckedChanged(object sender, EventArgs e)
        {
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

        /// <summary>
        /// Shift goes back to the Dutch budget info, otherwise on to the Dutch info, each with its
        /// text selected.
        /// </summary>
        private void txtArticles_InfosFR_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == (Keys.Enter)) || (e.KeyCode == (Keys.Return)) || (e.KeyCode == (Keys.Tab)))
            {
                if (e.Shift == true)
                {
                    if (txtArticles_InfosBudNL.Enabled == true)
                    {
                        txtArticles_InfosBudNL.SelectAll();
                        txtArticles_InfosBudNL.Focus();
                    }
                }
                else
                {
                    if (txtArticles_InfosNL.Enabled == true)
                    {
                        txtArticles_InfosNL.SelectAll();
                        txtArticles_InfosNL.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// Last text field of the chain: Enter or Tab moves on to the grid, Shift goes back to the
        /// French info.
        /// </summary>
        private void txtArticles_InfosNL_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == (Keys.Enter)) || (e.KeyCode == (Keys.Return)) || (e.KeyCode == (Keys.Tab)))
            {
                if (e.Shift == true)
                {
                    if (txtArticles_InfosFR.Enabled == true)
                    {
                        txtArticles_InfosFR.SelectAll();
                        txtArticles_InfosFR.Focus();
                    }
                }
                else
                {
                    if (dtgArticles.Enabled == true)
                    {
                        dtgArticles.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// Shift goes back to the third checkbox, otherwise on to the Dutch budget info with its
        /// text selected.
        /// </summary>
        private void txtArticles_InfosBudFR_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == (Keys.Enter)) || (e.KeyCode == (Keys.Return)) || (e.KeyCode == (Keys.Tab)))
            {
                if (e.Shift == true)
                {
                    if (cbxArticle_03.Enabled == true)
                    {
                        cbxArticle_03.Focus();
                    }
                }
                else
                {
                    if (txtArticles_InfosBudNL.Enabled == true)
                    {
                        txtArticles_InfosBudNL.SelectAll();
                        txtArticles_InfosBudNL.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// Shift goes back to the French budget info, otherwise on to the French info, each with
        /// its text selected.
        /// </summary>
        private void txtArticles_InfosBudNL_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == (Keys.Enter)) || (e.KeyCode == (Keys.Return)) || (e.KeyCode == (Keys.Tab)))
            {
                if (e.Shift == true)
                {
                    if (txtArticles_InfosBudFR.Enabled == true)
                    {
                        txtArticles_InfosBudFR.SelectAll();
                        txtArticles_InfosBudFR.Focus();
                    }
                }
                else
                {
                    if (txtArticles_InfosFR.Enabled == true)
                    {
                        txtArticles_InfosFR.SelectAll();
                        txtArticles_InfosFR.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// The French budget name is the first required name in the chain and the source other name
        /// fields copy from when left empty; if it is empty, a message is shown and focus stays.
        /// </summary>
        private void txtArticles_NameBudFR_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == (Keys.Enter)) || (e.KeyCode == (Keys.Return)) || (e.KeyCode == (Keys.Tab)))
            {
                if (txtArticles_NameBudFR.Text.Length > 0)
                {
                    if (e.Shift == true)
                    {
                        if (txtArticles_NameBudFR.Enabled == true)
                        {
                            txtArticles_NameBudFR.Focus();
                        }
                    }
                    else
                    {
                        if (txtArticles_NameBudNL.Enabled == true)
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

        /// <summary>
        /// An empty Dutch budget name is filled from the French budget name before focus moves to
        /// the French name; with both empty, a message is shown.
        /// </summary>
        private void txtArticles_NameBudNL_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == (Keys.Enter)) || (e.KeyCode == (Keys.Return)) || (e.KeyCode == (Keys.Tab)))
            {
                if (txtArticles_NameBudNL.Text.Length > 0)
                {
                    if (e.Shift == true)
                    {
                        if (txtArticles_NameBudFR.Enabled == true)
                        {
                            txtArticles_NameBudFR.Focus();
                        }
                    }
                    else
                    {
                        if (txtArticles_NameFR.Enabled == true)
                        {
                            txtArticles_NameFR.Focus();
                        }
                    }
                }
                else
                {
                    if (txtArticles_NameBudFR.Text.Length > 0)
                    {
                        txtArticles_NameBudNL.Text = txtArticles_NameBudFR.Text;
                        if (txtArticles_NameFR.Enabled == true)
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
            DataSet TblItem;
            string SqlItem = "";
            string lNum = "";
            string lFr = "";
            string lNl = "";

            TblItem = Globales.dbFAEG.Get_Dataset("select * from items order by cartid");
            if (TblItem.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow drItem in TblItem.Tables[0].Rows)
                {
                    lNum = drItem["cartnum"].ToString().Substring(0, 1) + drItem["cartnamefr"].ToString().Substring(0, 6);
                    lFr = drItem["cartnamefr"].ToString().Substring(7, drItem["cartnamefr"].ToString().Length - 7);
                    lNl = drItem["cartnamenl"].ToString().Substring(7, drItem["cartnamenl"].ToString().Length - 7);
                    SqlItem = "update items set cartnum = '" + lNum + "', cartnamefr = '" + lFr.Replace("'", "''").Trim() + "', cartnamenl = '" + lNl.Replace("'", "''").Trim() + "' where cartid = " + drItem["cartid"].ToString();
                }
            }

        }
    }
}
