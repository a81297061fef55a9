/*
 * Maintains the income or expense items stored in the items table: a grid lists every non-deleted
 * item of one type, and the fields beside it edit either the selected item or a new one. The type
 * passed to the constructor (1 for income, any other value for expense) sets the code prefix, the
 * window title, the class and chapter lists and every items query. Clicking a row or pressing
 * Ctrl+O or F6 copies that row into the fields, Ctrl+N or Insert clears them for a new item, and
 * Ctrl+S or Page Down validates and then inserts or updates before reloading the grid. Shared
 * flags record whether the fields hold a new item and whether they changed since they were filled,
 * and closing with unsaved changes asks for confirmation. A newly inserted item also gets zeroed
 * rows in budgets_items_details for the current and later budget periods, plus one row in
 * tempo_reprises.
 */
using System;
using System.Data.OleDb;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.Reflection;
using System.Resources;
using System.Data;
using System.Windows.Forms;

namespace MILELIN
{
    /// <summary>
    /// Edit form for one kind of item. The kind is fixed for the form's lifetime by the constructor
    /// argument held in artType, and every query, title and code prefix depends on it.
    /// </summary>
    public class frmComptesArticlesGen : Form
    {
        /// <summary>
        /// Toolbar holding the preview, save, new, delete and open buttons; each Click handler
        /// calls the matching Articles_ method.
        /// </summary>
        private System.Windows.Forms.ToolStrip tstArticles;
        private System.Windows.Forms.ToolStripButton tstArticles_New;
        private System.Windows.Forms.ToolStripButton tstArticles_Open;
        private System.Windows.Forms.ToolStripButton tstArticles_Save;
        private System.Windows.Forms.ToolStripButton tstArticles_Preview;
        /// <summary>
        /// Split container whose second panel holds the tab pages of edit fields and the item grid;
        /// the first panel only receives the background image set in the constructor.
        /// </summary>
        private System.Windows.Forms.SplitContainer spcArticles;
        private System.Windows.Forms.GroupBox grbArticles_Utilis;
        /// <summary>
        /// These three check boxes map, in order 01 to 03, to the columns cartdiavis, cartfinvis
        /// and cartdivvis, both when saving and when loading.
        /// </summary>
        private System.Windows.Forms.CheckBox cbxArticle_03;
        private System.Windows.Forms.CheckBox cbxArticle_02;
        private System.Windows.Forms.CheckBox cbxArticle_01;
        /// <summary>
        /// Free text stored in cartword.
        /// </summary>
        private System.Windows.Forms.TextBox txtArticles_Words;
        private System.Windows.Forms.Label Art_Lab4;
        /// <summary>
        /// The Dutch and French account names (cartnamenl, cartnamefr); Articles_Validated requires
        /// both to be non-empty.
        /// </summary>
        private System.Windows.Forms.TextBox txtArticles_NameNL;
        private System.Windows.Forms.TextBox txtArticles_NameFR;
        /// <summary>
        /// Optional suffix of the item number; its KeyPress handler lets only lowercase letters
        /// through, and only its first letter feeds into cartcode.
        /// </summary>
        private System.Windows.Forms.TextBox txtArticles_Code2;
        /// <summary>
        /// Shows the one-letter prefix, 'R' or 'D', that Articles_Init chooses from artType and
        /// that Articles_Save puts at the start of every item number.
        /// </summary>
        private System.Windows.Forms.Label lblArticles_Code0;
        /// <summary>
        /// Two-digit numeric part of the item number; characters 2 and 3 of cartnum are loaded back
        /// into it.
        /// </summary>
        private System.Windows.Forms.TextBox txtArticles_Code1;
        private System.Windows.Forms.Label Art_Lab3;
        private System.Windows.Forms.Label Art_Lab2;
        private System.Windows.Forms.Label Art_Lab1;
        private System.Windows.Forms.GroupBox grbArticles_Liste;
        /// <summary>
        /// Read-only grid bound to TblArticles; its columns are added in code by Articles_Init
        /// rather than generated from the table.
        /// </summary>
        private System.Windows.Forms.DataGridView dtgArticles;
        private System.Windows.Forms.ToolStripButton tstArticles_Delete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        /// <summary>
        /// Bound to items_classes with clasid as the value; the selected clasid is saved in cartcla
        /// and chooses cartpageco and cartniv in Articles_Save.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbArticles_Classes;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Bound to items_chapters with chaptypeid as the value, which is saved in cartcha.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbArticles_Chapter;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox grbArticles_Infos;
        private System.Windows.Forms.TextBox txtArticles_InfosNL;
        private System.Windows.Forms.TextBox txtArticles_InfosFR;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtArticles_InfosBudNL;
        private System.Windows.Forms.TextBox txtArticles_InfosBudFR;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        /// <summary>
        /// The French and Dutch budget names (cartnamebudfr, cartnamebudnl), which are also
        /// required by Articles_Validated.
        /// </summary>
        private System.Windows.Forms.TextBox txtArticles_NameBudFR;
        private System.Windows.Forms.TextBox txtArticles_NameBudNL;
        private System.Windows.Forms.Label Art_Lab5;
        private System.Windows.Forms.Label Art_Lab6;
        /// <summary>
        /// Designer container released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Item type: 1 selects income, with prefix 'R' and classes of type 101; any other value
        /// selects expense, with prefix 'D' and classes of type artType + 100.
        /// </summary>
        int artType = 1;
        /// <summary>
        /// True once Articles_New has cleared the fields, so Articles_Save inserts instead of
        /// updating; Articles_Load sets it back to false.
        /// </summary>
        bool bArtNew = false;
        /// <summary>
        /// Unsaved-changes flag. Every change handler sets it while bArtEnabled is true;
        /// Articles_New and Articles_Load clear it, and Articles_Save, the Ctrl+O/F6 shortcuts and
        /// FormClosing read it.
        /// </summary>
        bool bArtModif = false;
        /// <summary>
        /// Gate for change tracking. It is held false while code fills fields, so the TextChanged,
        /// CheckedChanged and SelectedIndexChanged handlers do not count those fills as user edits.
        /// </summary>
        bool bArtEnabled = true;
        /// <summary>
        /// Set to false at the start of Articles_Init, then true at its end and in Articles_Load.
        /// </summary>
        bool bArtLoad = false;
        /// <summary>
        /// cartid of the item being edited, or 0 when none is loaded or a new item is being
        /// entered; the update statement and Articles_IsUpDateable use it.
        /// </summary>
        long lgArtID = 0;
        /// <summary>
        /// Grid index of the row last loaded, which Articles_Save uses to scroll back and select
        /// after reloading; it starts at 0.
        /// </summary>
        int listRowNum = 0;
        /// <summary>
        /// Resource manager for translated messages and labels, passed to each Get_Translation call
        /// along with a key and a French text.
        /// </summary>
        System.Resources.ResourceManager RM = null;
        /// <summary>
        /// Items of the current type currently shown in the grid; it is replaced, not refreshed,
        /// after each save or delete.
        /// </summary>
        DataTable TblArticles = new DataTable();

        /// <summary>
        /// paramArtType decides between income and expense for the whole life of the form.
        /// </summary>
        public frmComptesArticlesGen(int paramArtType)
        {
            // The translations are read from the resource set named MILELIN.frmComptesArticles in
            // this assembly, not from this form's own designer resources.
            RM = new System.Resources.ResourceManager("MILELIN.frmComptesArticles", typeof(frmComptesArticlesGen).Assembly);
            this.artType = paramArtType;

            // Creates the controls, so it must run before any line below that touches spcArticles.
            InitializeComponent();

            // Applies the shared background image to the empty first panel of the split container.
            VariablesGlobales.Globales.SetBackGroundImage(this.spcArticles.Panel1);
        }

        //*********************************************************************
        //*********************************************************************
        //****************** GESTION DE l'objet articles **********************
        //*********************************************************************
        //*********************************************************************

        private void Articles_NewInBudget(string itemnum, int itemtype, string periode)
        {
            // Makes sure a newly saved item has a zeroed detail row in every budget period from
            // periode onward. The periods come from budgets_items and are compared and sorted as
            // text, so periode must use the same text format; if no period matches, nothing is
            // written. The item is looked up again by cartnum, so this must run after its insert
            // into items has been saved, as Articles_Save does.
            string strPlan = "";
            string strSelect;
            DataSet tblSelect = null;
            // Because the >= comparison is on text, a period equal to periode is included, and
            // later periods are those that sort after it as strings.
            DataSet dstBudget = VariablesGlobales.Globales.dbFAEG.Get_Dataset("select budgperiode from budgets_items where budgperiode >= '" + periode + "' order by budgperiode");

            if (dstBudget.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in dstBudget.Tables[0].Rows)
                {
                    strPlan = dr["budgperiode"].ToString();

                    // Looks for an existing detail row that joins this item number and type to the
                    // current period through cartid = budgdetiteid; a row found here means nothing
                    // needs inserting.
                    tblSelect = VariablesGlobales.Globales.dbFAEG.Get_Dataset("select cartid from items,budgets_items_details where cartid = budgdetiteid and cartnum = '" + itemnum.Replace("'", "''") + "' and carttype = " + itemtype + " and budgdetperiode = '" + strPlan + "' order by cartid");

                    if (tblSelect.Tables[0].Rows.Count == 0)
                    {
                        //on ajoute l'article
                        long lnacartid = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = '" + itemnum.Replace("'", "''") + "'");
                        // The budgid of this period's budget row becomes budgdetbudid, so each new
                        // detail row points both to its budget and, through budgdetiteid, to the
                        // item.
                        long lnabudgid = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToLong("select budgid from budgets_items where budgperiode = '" + strPlan + "'");

                        // Every current, previous and second-previous amount column, and both mod
                        // columns, start at zero.
                        strSelect = "insert into budgets_items_details(budgdetbudid,budgdetiteid,budgdetperiode,budgdetbudact,budgdetcptact,budgdetbudm1,budgdetcptm1,budgdetbudm2,budgdetcptm2,budgdetmod01,budgdetmod02) values(" + lnabudgid + "," + lnacartid + ",'" + strPlan + "',0,0,0,0,0,0,0,0)";

                        VariablesGlobales.Globales.dbFAEG.Save_DataSet(strSelect);
                    }

                    // This check ignores the period, so the tempo_reprises row is inserted at most
                    // once, on the first pass of the loop; every later pass finds it and skips.
                    tblSelect = VariablesGlobales.Globales.dbFAEG.Get_Dataset("select cartid from items,tempo_reprises where cartid = repriteid and cartnum = '" + itemnum.Replace("'", "''") + "' and carttype = " + itemtype + " order by cartid");

                    if (tblSelect.Tables[0].Rows.Count == 0)
                    {
                        //on ajoute l'article
                        long lnacartid = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = '" + itemnum.Replace("'", "''") + "'");

                        // reprdtcrea receives the current time turned to text by the string
                        // concatenation, so its format follows the machine's culture settings.
                        strSelect = "insert into tempo_reprises(reprdtcrea,repriteid,reprcptm1,reprcptm2,reprbudm1,reprbudm2) values('" + System.DateTime.Now + "'," + lnacartid + ",0,0,0,0)";

                        VariablesGlobales.Globales.dbFAEG.Save_DataSet(strSelect);
                    }
                }
            }
        }

        /// <summary>
        /// Called once from the form's Load event to set the title, the blank fields, the grid
        /// columns, the combo lists and the first grid contents. Columns are added here, so a
        /// second call would add another set. bArtEnabled stays false until the end, so clearing
        /// the fields and binding the combos does not set bArtModif.
        /// </summary>
        private void Articles_Init()
        {
            bArtLoad = false;
            bArtEnabled = false;

            //---------------------------------------            
            this.Text = "";
            // artType 1 takes the income branch, and every other value takes the expense branch.
            if (artType == 1)
            {
                this.Text = this.Text + VariablesGlobales.Globales.Get_Translation(RM, "msgLab001", "Gestion des articles de recette");
                cbxArticle_01.Text = VariablesGlobales.Globales.Get_Translation(RM, "msgLab002", "Saisies des recettes");
                // This letter becomes the first character of every item number saved by this form,
                // so a saved income number looks like 'R05b'.
                this.lblArticles_Code0.Text = "R";
            }
            else
            {
                this.Text = this.Text + VariablesGlobales.Globales.Get_Translation(RM, "msgLab004", "Gestion des articles de dépense");
                cbxArticle_01.Text = VariablesGlobales.Globales.Get_Translation(RM, "msgLab005", "Saisies des dépenses");
                this.lblArticles_Code0.Text = "D";
            }


            // Setting each text box fires the shared TextChanged handler, which has no effect here
            // because bArtEnabled is false.
            this.txtArticles_Code1.Text = "";
            this.txtArticles_Code2.Text = "";
            this.txtArticles_NameFR.Text = "";
            this.txtArticles_NameNL.Text = "";
            this.txtArticles_NameBudFR.Text = "";
            this.txtArticles_NameBudNL.Text = "";
            this.txtArticles_InfosFR.Text = "";
            this.txtArticles_InfosNL.Text = "";
            this.txtArticles_InfosBudFR.Text = "";
            this.txtArticles_InfosBudNL.Text = "";
            this.txtArticles_Words.Text = "";
            // A blank item starts with only the first usage box checked; Articles_New applies the
            // same defaults.
            this.cbxArticle_01.Checked = true;
            this.cbxArticle_02.Checked = false;
            this.cbxArticle_03.Checked = false;

            // With AutoGenerateColumns off, only the columns added below appear. Each column's
            // DataPropertyName equals its Name, which must match a column returned by 'select *
            // from items'. Articles_Load reads cells by these names, hidden ones included.
            this.dtgArticles.AutoGenerateColumns = false;
            DataGridViewColumn dgvCol0 = new DataGridViewTextBoxColumn();
            dgvCol0.Name = "CARTID";
            dgvCol0.DataPropertyName = dgvCol0.Name;
            dgvCol0.ToolTipText = "ID";
            dgvCol0.HeaderText = "ID";
            // Hidden, but it holds the cartid that Articles_Load, the delete shortcuts and the
            // delete button read from the selected row.
            dgvCol0.Visible = false;
            this.dtgArticles.Columns.Add(dgvCol0);
            DataGridViewColumn dgvCol1 = new DataGridViewTextBoxColumn();
            dgvCol1.Name = "CARTNUM";
            dgvCol1.DataPropertyName = dgvCol1.Name;
            dgvCol1.ToolTipText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab018", "Numéro");
            dgvCol1.HeaderText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab018", "Numéro");
            dgvCol1.Visible = true;
            dgvCol1.Width = 60;
            this.dtgArticles.Columns.Add(dgvCol1);
            // Freezing is set after the column is added, so the number column, together with the
            // hidden ID column on its left, stays in place while the wide name columns scroll
            // sideways.
            dgvCol1.Frozen = true;
            //----------------------------------------------------------------
            DataGridViewColumn dgvCol2 = new DataGridViewTextBoxColumn();
            dgvCol2.Name = "CARTCODE";
            dgvCol2.DataPropertyName = dgvCol2.Name;
            dgvCol2.ToolTipText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab019", "Code du plan de comptes");
            dgvCol2.HeaderText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab020", "Code P.C.M.N.");
            dgvCol2.Visible = true;
            dgvCol2.Width = 77;
            this.dtgArticles.Columns.Add(dgvCol2);
            //----------------------------------------------------------------
            DataGridViewColumn dgvCol3 = new DataGridViewTextBoxColumn();
            dgvCol3.Name = "CARTNAMEBUDFR";
            dgvCol3.DataPropertyName = dgvCol3.Name;
            dgvCol3.ToolTipText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab031", "Nom en français aux budgets");
            dgvCol3.HeaderText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab031", "Nom en français aux budgets");
            dgvCol3.Visible = true;
            dgvCol3.Width = 334;
            this.dtgArticles.Columns.Add(dgvCol3);
            //----------------------------------------------------------------
            DataGridViewColumn dgvCol4 = new DataGridViewTextBoxColumn();
            dgvCol4.Name = "CARTNAMEBUDNL";
            dgvCol4.DataPropertyName = dgvCol4.Name;
            dgvCol4.ToolTipText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab032", "Nom en néerlandais aux budgets");
            dgvCol4.HeaderText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab032", "Nom en néerlandais aux budgets");
            dgvCol4.Visible = true;
            dgvCol4.Width = 334;
            this.dtgArticles.Columns.Add(dgvCol4);
            //----------------------------------------------------------------
            DataGridViewColumn dgvCol5 = new DataGridViewTextBoxColumn();
            dgvCol5.Name = "CARTNAMEFR";
            dgvCol5.DataPropertyName = dgvCol5.Name;
            dgvCol5.ToolTipText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab021", "Nom en français aux comptes");
            dgvCol5.HeaderText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab021", "Nom en français aux comptes");
            dgvCol5.Visible = true;
            dgvCol5.Width = 334;
            this.dtgArticles.Columns.Add(dgvCol5);
            //----------------------------------------------------------------
            DataGridViewColumn dgvCol6 = new DataGridViewTextBoxColumn();
            dgvCol6.Name = "CARTNAMENL";
            dgvCol6.DataPropertyName = dgvCol6.Name;
            dgvCol6.ToolTipText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab022", "Nom en néerlandais aux comptes");
            dgvCol6.HeaderText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab022", "Nom en néerlandais aux comptes");
            dgvCol6.Visible = true;
            dgvCol6.Width = 334;
            this.dtgArticles.Columns.Add(dgvCol6);
            //----------------------------------------------------------------
            DataGridViewColumn dgvCol7 = new DataGridViewTextBoxColumn();
            dgvCol7.Name = "CARTDIAVIS";
            dgvCol7.DataPropertyName = dgvCol7.Name;
            dgvCol7.ToolTipText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab023", "Journaux");
            dgvCol7.HeaderText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab023", "Journaux");
            // This column and the following hidden ones exist only so that Articles_Load can read
            // their values from the selected row into the check boxes, the keyword box, the combos
            // and the information boxes.
            dgvCol7.Visible = false;
            this.dtgArticles.Columns.Add(dgvCol7);
            //----------------------------------------------------------------
            DataGridViewColumn dgvCol8 = new DataGridViewTextBoxColumn();
            dgvCol8.Name = "CARTFINVIS";
            dgvCol8.DataPropertyName = dgvCol8.Name;
            dgvCol8.ToolTipText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab024", "Financiers");
            dgvCol8.HeaderText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab024", "Financiers");
            dgvCol8.Visible = false;
            this.dtgArticles.Columns.Add(dgvCol8);
            //----------------------------------------------------------------
            DataGridViewColumn dgvCol9 = new DataGridViewTextBoxColumn();
            dgvCol9.Name = "CARTDIVVIS";
            dgvCol9.DataPropertyName = dgvCol9.Name;
            dgvCol9.ToolTipText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab025", "Divers");
            dgvCol9.HeaderText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab025", "Divers");
            dgvCol9.Visible = false;
            this.dtgArticles.Columns.Add(dgvCol9);
            //----------------------------------------------------------------
            DataGridViewColumn dgvCol10 = new DataGridViewTextBoxColumn();
            dgvCol10.Name = "CARTWORD";
            dgvCol10.DataPropertyName = dgvCol10.Name;
            dgvCol10.ToolTipText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab026", "Mots clé");
            dgvCol10.HeaderText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab026", "Mots clé");
            dgvCol10.Visible = false;
            this.dtgArticles.Columns.Add(dgvCol10);
            //----------------------------------------------------------------
            DataGridViewColumn dgvCol11 = new DataGridViewTextBoxColumn();
            dgvCol11.Name = "CARTCLA";
            dgvCol11.DataPropertyName = dgvCol11.Name;
            dgvCol11.ToolTipText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab027", "Classe");
            dgvCol11.HeaderText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab027", "Classe");
            dgvCol11.Visible = false;
            this.dtgArticles.Columns.Add(dgvCol11);
            //----------------------------------------------------------------
            DataGridViewColumn dgvCol12 = new DataGridViewTextBoxColumn();
            dgvCol12.Name = "CARTCHA";
            dgvCol12.DataPropertyName = dgvCol12.Name;
            dgvCol12.ToolTipText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab028", "Chapitre");
            dgvCol12.HeaderText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab028", "Chapitre");
            dgvCol12.Visible = false;
            this.dtgArticles.Columns.Add(dgvCol12);
            //----------------------------------------------------------------
            DataGridViewColumn dgvCol13 = new DataGridViewTextBoxColumn();
            dgvCol13.Name = "CARTINFOFR";
            dgvCol13.DataPropertyName = dgvCol13.Name;
            dgvCol13.ToolTipText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab029", "Information FR");
            dgvCol13.HeaderText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab029", "Information FR");
            dgvCol13.Visible = false;
            this.dtgArticles.Columns.Add(dgvCol13);
            //----------------------------------------------------------------
            DataGridViewColumn dgvCol14 = new DataGridViewTextBoxColumn();
            dgvCol14.Name = "CARTINFONL";
            dgvCol14.DataPropertyName = dgvCol14.Name;
            dgvCol14.ToolTipText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab030", "Information NL");
            dgvCol14.HeaderText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab030", "Information NL");
            dgvCol14.Visible = false;
            this.dtgArticles.Columns.Add(dgvCol14);
            //----------------------------------------------------------------
            DataGridViewColumn dgvCol15 = new DataGridViewTextBoxColumn();
            dgvCol15.Name = "CARTINFOBUDFR";
            dgvCol15.DataPropertyName = dgvCol15.Name;
            dgvCol15.ToolTipText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab029", "Information FR");
            dgvCol15.HeaderText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab029", "Information FR");
            // The budget information columns reuse the same headers as the account information
            // columns; all four are hidden.
            dgvCol15.Visible = false;
            this.dtgArticles.Columns.Add(dgvCol15);
            //----------------------------------------------------------------
            DataGridViewColumn dgvCol16 = new DataGridViewTextBoxColumn();
            dgvCol16.Name = "CARTINFOBUDNL";
            dgvCol16.DataPropertyName = dgvCol16.Name;
            dgvCol16.ToolTipText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab030", "Information NL");
            dgvCol16.HeaderText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab030", "Information NL");
            dgvCol16.Visible = false;
            this.dtgArticles.Columns.Add(dgvCol16);
            //----------------------------------------------------------------
            //liste des classes
            DataSet tblClasses = VariablesGlobales.Globales.dbSys.Get_Dataset("select * from items_classes where clastype = " + (artType + 100) + " order by clascode");
            // Classes are filtered by artType + 100, so income (1) reads class type 101 and an
            // expense type of 2 would read 102. They come from dbSys, while the items come from
            // dbFAEG.
            this.cmbArticles_Classes.DataSource = tblClasses.Tables[0];
            // An NL language code, in any letter case, shows the Dutch names; any other language
            // shows the French names.
            if (VariablesGlobales.Globales.CurrentLanguage.ToUpper().CompareTo("NL") == 0)
                this.cmbArticles_Classes.DisplayMember = "clasnamenl";
            else
                this.cmbArticles_Classes.DisplayMember = "clasnamefr";
            this.cmbArticles_Classes.ValueMember = "clasid";
            // Selecting index 0 assumes at least one class row, since index 0 is out of range on
            // an empty bound list.
            this.cmbArticles_Classes.SelectedIndex = 0;

            //liste des chapitres
            DataSet tblChapter = VariablesGlobales.Globales.dbSys.Get_Dataset("select * from items_chapters where chaptype = " + (artType + 100) + " order by chapcode");
            // The chapters use the same artType + 100 filter as the classes; their value member
            // chaptypeid is what goes into cartcha.
            this.cmbArticles_Chapter.DataSource = tblChapter.Tables[0];
            if (VariablesGlobales.Globales.CurrentLanguage.ToUpper().CompareTo("NL") == 0)
                this.cmbArticles_Chapter.DisplayMember = "chapnamenl";
            else
                this.cmbArticles_Chapter.DisplayMember = "chapnamefr";
            this.cmbArticles_Chapter.ValueMember = "chaptypeid";
            this.cmbArticles_Chapter.SelectedIndex = 0;

            // Only non-deleted items of this type, sorted by number. The same query runs again
            // after every save and delete to rebind the grid.
            DataSet tblData = VariablesGlobales.Globales.dbFAEG.Get_Dataset("select * from items where carttype = " + artType + " and cartdeleted = false order by cartnum");
            TblArticles = tblData.Tables[0];
            this.dtgArticles.DataSource = TblArticles;

            Articles_Enabled(false);

            // The grid gets focus only when there is at least one item to select.
            if (this.dtgArticles.RowCount > 0)
            {
                this.dtgArticles.Enabled = true;
                this.dtgArticles.Focus();
            }

            // Change tracking starts only here, after every programmatic change to the fields and
            // combos is done.
            bArtLoad = true;
            bArtEnabled = true;
            lgArtID = 0;

            // The save button stays disabled until an item is loaded or a new one is started.
            this.Articles_MaintToolbar(false);
        }

        //Sauvegarde des données
        private void Articles_Save()
        {
            // Writes the edit fields to items. Nothing happens unless Articles_IsUpDateable allows
            // lgArtID; after that, a message is shown when no tracked change exists, and
            // Articles_Validated stops at the first bad field. bArtNew selects an insert, and a
            // number already taken for this type blocks it; otherwise the row with cartid =
            // lgArtID is updated. After a successful write the grid is reloaded and the fields
            // reset to a blank new item.
            string strPlan = "";
            string strSelect = "";

            // Defaults for cartpageco and cartniv; the class switch below always assigns both
            // again.
            int newanafiche = 11;
            int newananiv = 1;

            // When updating is not allowed, the method returns without any message.
            if (Articles_IsUpDateable(lgArtID))
            {
                if (bArtModif)
                {
                    if (Articles_Validated())
                    {
                        if (bArtModif)
                        {
                            // The numeric text is converted here once more before cartcode is
                            // built; text that is not a number makes Convert.ToInt16 throw a
                            // FormatException at this point.
                            int lnaCode1 = Convert.ToInt16(this.txtArticles_Code1.Text.Trim());

                            //-----------------------------------------
                            //DEFINITION DU CODE PLUS DES ARTICLES
                            //-----------------------------------------
                            if (artType == 1)
                            {
                                // Income cartcode values begin with 70, and expense values, below,
                                // begin with 61.
                                strPlan = "70";

                                // The selected clasid picks the cartpageco and cartniv pair, and a
                                // clasid not listed falls to default. The cast requires
                                // SelectedValue to hold a boxed int.
                                switch ((int)this.cmbArticles_Classes.SelectedValue)
                                {
                                    case 1:
                                        //produit
                                        newanafiche = 11;
                                        newananiv = 1;
                                        break;
                                    case 2:
                                        //subsides
                                        newanafiche = 12;
                                        newananiv = 1;
                                        break;
                                    default:
                                        //pas de classe
                                        newanafiche = 11;
                                        newananiv = 1;
                                        break;
                                }
                            }
                            else
                            {
                                strPlan = "61";

                                // Expense classes 3 to 9 map to their own pairs, but classes 7 and
                                // 8 both give 31 and 1, and an unlisted class gives 21 and 1 like
                                // class 3.
                                switch ((int)this.cmbArticles_Classes.SelectedValue)
                                {
                                    case 3:
                                        //service
                                        newanafiche = 21;
                                        newananiv = 1;
                                        break;
                                    case 4:
                                        //location
                                        newanafiche = 21;
                                        newananiv = 2;
                                        break;
                                    case 5:
                                        //sst
                                        newanafiche = 21;
                                        newananiv = 3;
                                        break;
                                    case 6:
                                        //interim
                                        newanafiche = 22;
                                        newananiv = 1;
                                        break;
                                    case 7:
                                        //fb_arti
                                        newanafiche = 31;
                                        newananiv = 1;
                                        break;
                                    case 8:
                                        //fb_cons
                                        newanafiche = 31;
                                        newananiv = 1;
                                        break;
                                    case 9:
                                        //charsoc
                                        newanafiche = 41;
                                        newananiv = 2;
                                        break;
                                    default:
                                        //pas de classe
                                        newanafiche = 21;
                                        newananiv = 1;
                                        break;
                                }
                            }
                            //-----------------------------------------

                            strPlan = strPlan + Convert.ToInt16(this.txtArticles_Code1.Text.Trim()).ToString("00");
                            // cartcode is the two-digit prefix, then Code1 formatted to two
                            // digits, then the alphabet position of Code2's first letter. Example
                            // for income with Code1 '05' and Code2 'b': '70' + '05' + ('b' is 98,
                            // and 98 - 96 = 2) '02' gives '700502'. An empty Code2 gives '700500'.
                            if (this.txtArticles_Code2.Text.Trim().Length > 0)
                            {
                                // Only the first character of Code2 counts here, and subtracting
                                // 96 maps 'a' to 01 through 'z' to 26, which is why Code2's
                                // KeyPress handler lets only lowercase letters through.
                                strPlan = strPlan + ((Convert.ToChar(this.txtArticles_Code2.Text.Substring(0, 1))) - 96).ToString("00");
                            }
                            else
                                strPlan = strPlan + "00";

                            // The item number is the prefix plus Code1 plus all of Code2, for
                            // example 'R' + '05' + 'b' = 'R05b'. Articles_Load splits it back with
                            // Substring(1, 2) and Substring(3), so Code1 must stay two characters
                            // long.
                            var articleNum = this.lblArticles_Code0.Text.Trim() + this.txtArticles_Code1.Text.Trim() + this.txtArticles_Code2.Text.Trim();

                            if (bArtNew)
                            {

                                // Duplicates are checked against items of the same type only,
                                // using the number just built.
                                if (!(Articles_ExistID(articleNum, artType)))
                                {
                                    // The booleans become True or False through string
                                    // concatenation, the class and chapter values go in unquoted,
                                    // cartmemo starts empty, and cartnumgroup takes the first
                                    // three characters of the number, for example 'R05' for
                                    // 'R05b'.
                                    strSelect = "insert into items (cartdatecrea, cartdatemodif, cartpageco, cartniv, carttype, cartnum, cartcode, cartnamefr, cartnamenl, cartnamebudfr, cartnamebudnl, cartdiavis, cartfinvis, cartdivvis, cartword, cartcla, cartcha, cartinfofr, cartinfonl, cartinfobudfr, cartinfobudnl, cartmemo,cartnumgroup) values('" +
                                                    System.DateTime.Now + "','" +
                                                    System.DateTime.Now + "'," +
                                                    newanafiche + "," +
                                                    newananiv + "," +
                                                    artType + ",'" +
                                                    articleNum.Replace("'", "''") + "','" +
                                                    strPlan + "','" +
                                                    this.txtArticles_NameFR.Text.Replace("'", "''").Trim() + "','" +
                                                    this.txtArticles_NameNL.Text.Replace("'", "''").Trim() + "','" +
                                                    this.txtArticles_NameBudFR.Text.Replace("'", "''").Trim() + "','" +
                                                    this.txtArticles_NameBudNL.Text.Replace("'", "''").Trim() + "'," +
                                                    this.cbxArticle_01.Checked + "," +
                                                    this.cbxArticle_02.Checked + "," +
                                                    this.cbxArticle_03.Checked + ",'" +
                                                    this.txtArticles_Words.Text.Replace("'", "''").Trim() + "'," +
                                                    this.cmbArticles_Classes.SelectedValue.ToString() + "," +
                                                    this.cmbArticles_Chapter.SelectedValue.ToString() + ",'" +
                                                    this.txtArticles_InfosFR.Text.Replace("'", "''").Trim() + "','" +
                                                    this.txtArticles_InfosNL.Text.Replace("'", "''").Trim() + "','" +
                                                    this.txtArticles_InfosBudFR.Text.Replace("'", "''").Trim() + "','" +
                                                    this.txtArticles_InfosBudNL.Text.Replace("'", "''").Trim() + "','','" +
                                                    articleNum.Substring(0, 3).Replace("'", "''") + "')";

                                    VariablesGlobales.Globales.dbFAEG.Save_DataSet(strSelect);

                                    // This must come after the insert, because
                                    // Articles_NewInBudget finds the new item by its number. The
                                    // starting period is SignPeriode from the signaletique data.
                                    Articles_NewInBudget(articleNum, artType, VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode);

                                    // Rebinds the grid to a fresh table so that the new item
                                    // appears in number order.
                                    DataSet tblData = VariablesGlobales.Globales.dbFAEG.Get_Dataset("select * from items where carttype = " + artType + " and cartdeleted = false order by cartnum");
                                    TblArticles = tblData.Tables[0];
                                    this.dtgArticles.DataSource = TblArticles;

                                    // Clears the fields and sets bArtNew, so the next save is
                                    // again an insert unless a row is loaded first.
                                    Articles_New();
                                    Articles_Enabled(false);
                                }
                                else
                                {
                                    // On a duplicate number the fields and flags stay as they
                                    // were, so the user can change the number and save again.
                                    MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab007", "Impossible d'enregistrer cet article, le numéro existe déjà !"), this.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
                                }
                            }
                            else
                            {
                                // The update rewrites every editable column from the fields,
                                // including carttype, cartnum, cartnumgroup and cartcode, which
                                // are recomputed exactly as for an insert. cartmemo receives the
                                // French information text.
                                strSelect = "update items set " +
                                                    "cartdatemodif = '" + System.DateTime.Now +
                                                    "',carttype = " + artType +
                                                    ",cartnum = '" + articleNum.Replace("'", "''") +
                                                    "',cartnumgroup = '" + articleNum.Substring(0, 3).Replace("'", "''") +
                                                    "',cartcode = '" + strPlan +
                                                    "',cartnamefr = '" + this.txtArticles_NameFR.Text.Replace("'", "''").Trim() +
                                                    "',cartnamenl = '" + this.txtArticles_NameNL.Text.Replace("'", "''").Trim() +
                                                    "',cartnamebudfr = '" + this.txtArticles_NameBudFR.Text.Replace("'", "''").Trim() +
                                                    "',cartnamebudnl = '" + this.txtArticles_NameBudNL.Text.Replace("'", "''").Trim() +
                                                    "',cartdiavis = " + this.cbxArticle_01.Checked +
                                                    ",cartfinvis = " + this.cbxArticle_02.Checked +
                                                    ",cartdivvis = " + this.cbxArticle_03.Checked +
                                                    ",cartword = '" + this.txtArticles_Words.Text.Replace("'", "''").Trim() +
                                                    "',cartcla = " + this.cmbArticles_Classes.SelectedValue.ToString() +
                                                    ", cartcha = " + this.cmbArticles_Chapter.SelectedValue.ToString() +
                                                    ",cartinfofr = '" + this.txtArticles_InfosFR.Text.Replace("'", "''").Trim() +
                                                    "',cartinfonl = '" + this.txtArticles_InfosNL.Text.Replace("'", "''").Trim() +
                                                    "',cartinfobudfr = '" + this.txtArticles_InfosBudFR.Text.Replace("'", "''").Trim() +
                                                    "',cartinfobudnl = '" + this.txtArticles_InfosBudNL.Text.Replace("'", "''").Trim() +
                                                    "',cartmemo = '" + this.txtArticles_InfosFR.Text.Replace("'", "''").Trim() +
                                                    "' where cartid = " + lgArtID;

                                VariablesGlobales.Globales.dbFAEG.Save_DataSet(strSelect);

                                DataSet tblData = VariablesGlobales.Globales.dbFAEG.Get_Dataset("select * from items where carttype = " + artType + " and cartdeleted = false order by cartnum");
                                TblArticles = tblData.Tables[0];
                                this.dtgArticles.DataSource = TblArticles;

                                // As after an insert, the form returns to a blank new item once
                                // the update is written.
                                Articles_New();
                                Articles_Enabled(false);
                            }

                            // Disables saving after Articles_New has just enabled it, so a fresh
                            // edit or load is needed before the next save.
                            this.Articles_MaintToolbar(false);

                            // Scrolls back to the index kept by the last Articles_Load (0 if
                            // none). The rows were reloaded in number order, so this index marks
                            // the same position, not necessarily the same item.
                            this.dtgArticles.FirstDisplayedScrollingRowIndex = listRowNum;
                            this.dtgArticles.Rows[listRowNum].Selected = true;
                        }
                    }
                }
                else
                {
                    // Reached when no tracked field changed since the last load or reset.
                    MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab008", "Il n'y a pas de donnée à enregistrer."), this.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                }
            }

        }

        /// <summary>
        /// Resets the fields to a blank new item. Clearing the boxes and combos fires the change
        /// handlers, which set bArtModif while bArtEnabled is true, so the flag is cleared only
        /// after every field is reset. lgArtID 0 records that no existing row is being edited.
        /// </summary>
        private void Articles_New()
        {
            this.txtArticles_Code1.Text = "";
            this.txtArticles_Code2.Text = "";
            this.txtArticles_NameFR.Text = "";
            this.txtArticles_NameNL.Text = "";
            this.txtArticles_NameBudFR.Text = "";
            this.txtArticles_NameBudNL.Text = "";
            this.txtArticles_Words.Text = "";
            this.txtArticles_InfosFR.Text = "";
            this.txtArticles_InfosNL.Text = "";
            this.txtArticles_InfosBudFR.Text = "";
            this.txtArticles_InfosBudNL.Text = "";
            this.cbxArticle_01.Checked = true;
            this.cbxArticle_02.Checked = false;
            this.cbxArticle_03.Checked = false;

            // Selecting index 0 fires SelectedIndexChanged, another change that the reset of
            // bArtModif below undoes.
            this.cmbArticles_Classes.SelectedIndex = 0;
            this.cmbArticles_Chapter.SelectedIndex = 0;

            this.bArtModif = false;
            this.bArtNew = true;

            Articles_Enabled(true);
            this.txtArticles_Code1.Focus();

            lgArtID = 0;

            // Enables the save button so the blank item can be saved once it has been filled in.
            this.Articles_MaintToolbar(true);
        }

        /// <summary>
        /// Refuses when Articles_Deletable finds the item used in budgets or entries, then asks for
        /// confirmation with Yes as the default button. The row is removed from items outright, the
        /// grid is reloaded and saving is disabled; the edit fields keep what they held.
        /// </summary>
        private void Articles_Delete(long artID)
        {
            if (Articles_Deletable(artID))
            {
                if (MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab009", "Voulez-vous supprimer la fiche article ?"), this.Text, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.Yes)
                {
                    string strSelect = "delete * from items where cartid = " + artID;
                    VariablesGlobales.Globales.dbFAEG.Save_DataSet(strSelect);

                    DataSet tblData = VariablesGlobales.Globales.dbFAEG.Get_Dataset("select * from items where carttype = " + artType + " and cartdeleted = false order by cartnum");
                    TblArticles = tblData.Tables[0];
                    this.dtgArticles.DataSource = TblArticles;

                    this.Articles_MaintToolbar(false);
                }
            }
        }

        /// <summary>
        /// Opens the report form modally with the key ITEMSLISTPRINT and artType, so the printed
        /// list matches the type of item this form shows.
        /// </summary>
        private void Articles_Print()
        {
            frmEditions frmEdit = new frmEditions("ITEMSLISTPRINT", artType, "", "", false);
            frmEdit.ShowDialog();
        }

        /// <summary>
        /// Copies the selected grid row into the fields. bArtEnabled is false while the fields are
        /// filled, so the change handlers do not mark the item as modified, and it becomes true
        /// only after every field and combo is set. lgArtID and listRowNum record which row is
        /// being edited, for Articles_Save.
        /// </summary>
        private void Articles_Load()
        {
            lgArtID = 0;

            string strCrypNum = "";

            bArtEnabled = false;
            bArtModif = false;
            bArtNew = false;
            bArtLoad = true;

            // The grid allows only full-row, single selection, so SelectedRows[0] is the one
            // selected row; with no selection, only the fields' enabled state changes.
            if (this.dtgArticles.SelectedRows.Count > 0)
            {
                listRowNum = this.dtgArticles.SelectedRows[0].Index;
                // Both values come from the hidden CARTID and the visible CARTNUM columns added in
                // Articles_Init.
                lgArtID = Convert.ToInt64(this.dtgArticles.SelectedRows[0].Cells["CARTID"].Value.ToString().Trim());
                strCrypNum = this.dtgArticles.SelectedRows[0].Cells["CARTNUM"].Value.ToString().Trim();

                // Splits the number built by Articles_Save: 'R05b' gives Code1 '05' and Code2 'b',
                // while 'R05' gives an empty Code2. A number shorter than three characters would
                // make Substring(1, 2) throw.
                this.txtArticles_Code1.Text = strCrypNum.Substring(1, 2);
                if (strCrypNum.Length > 3)
                    this.txtArticles_Code2.Text = strCrypNum.Substring(3);
                else
                    this.txtArticles_Code2.Text = "";

                this.txtArticles_NameFR.Text = this.dtgArticles.SelectedRows[0].Cells["CARTNAMEFR"].Value.ToString().Trim();
                this.txtArticles_NameNL.Text = this.dtgArticles.SelectedRows[0].Cells["CARTNAMENL"].Value.ToString().Trim();
                this.txtArticles_NameBudFR.Text = this.dtgArticles.SelectedRows[0].Cells["CARTNAMEBUDFR"].Value.ToString().Trim();
                this.txtArticles_NameBudNL.Text = this.dtgArticles.SelectedRows[0].Cells["CARTNAMEBUDNL"].Value.ToString().Trim();
                this.txtArticles_Words.Text = this.dtgArticles.SelectedRows[0].Cells["CARTWORD"].Value.ToString().Trim();
                this.cbxArticle_01.Checked = Convert.ToBoolean(this.dtgArticles.SelectedRows[0].Cells["CARTDIAVIS"].Value);
                this.txtArticles_InfosFR.Text = this.dtgArticles.SelectedRows[0].Cells["CARTINFOFR"].Value.ToString().Trim();
                this.txtArticles_InfosNL.Text = this.dtgArticles.SelectedRows[0].Cells["CARTINFONL"].Value.ToString().Trim();
                this.txtArticles_InfosBudFR.Text = this.dtgArticles.SelectedRows[0].Cells["CARTINFOBUDFR"].Value.ToString().Trim();
                this.txtArticles_InfosBudNL.Text = this.dtgArticles.SelectedRows[0].Cells["CARTINFOBUDNL"].Value.ToString().Trim();
                this.cbxArticle_02.Checked = Convert.ToBoolean(this.dtgArticles.SelectedRows[0].Cells["CARTFINVIS"].Value);
                this.cbxArticle_03.Checked = Convert.ToBoolean(this.dtgArticles.SelectedRows[0].Cells["CARTDIVVIS"].Value);
                // The class and chapter are selected through the combos' value members, clasid and
                // chaptypeid, using the ids stored in cartcla and cartcha.
                this.cmbArticles_Classes.SelectedValue = Convert.ToInt32(this.dtgArticles.SelectedRows[0].Cells["CARTCLA"].Value);
                this.cmbArticles_Chapter.SelectedValue = Convert.ToInt32(this.dtgArticles.SelectedRows[0].Cells["CARTCHA"].Value);

                // The fields become editable only when the global switch or the item's cartupdate
                // allows changes.
                Articles_Enabled(Articles_IsUpDateable(lgArtID));

                bArtEnabled = true;

                // Saving is enabled after a load, but Articles_Save still writes nothing until a
                // tracked field changes.
                Articles_MaintToolbar(true);

                this.txtArticles_Code1.Focus();
            }
            else
            {
                Articles_Enabled(false);
            }
        }

        private void Articles_Enabled(bool bEnabled)
        {

        }

        /// <summary>
        /// Checks the fields in order and stops at the first failure: Code1 needs at least two
        /// characters, then the French name, Dutch name, French budget name and Dutch budget name
        /// must each be non-empty. Each failure shows a message and moves focus to the field that
        /// failed.
        /// </summary>
        private bool Articles_Validated()
        {
            bool blnIsOK = true;
            // Code1 accepts only digits, Backspace and other control keys through
            // OnlyNumber_KeyPress, so two typed characters form a number such as '05'.
            if (this.txtArticles_Code1.Text.Length < 2)
            {
                blnIsOK = false;
                MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab011", "Cette zone doit contenir deux caractères !"), this.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
                this.txtArticles_Code1.Focus();
            }
            else
            {
                if (this.txtArticles_NameFR.Text.Length == 0)
                {
                    blnIsOK = false;
                    MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab012", "Cette zone ne peut être vide !"), this.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
                    this.txtArticles_NameFR.Focus();
                }
                else
                {
                    if (this.txtArticles_NameNL.Text.Length == 0)
                    {
                        blnIsOK = false;
                        MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab012", "Cette zone ne peut être vide !"), this.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
                        this.txtArticles_NameNL.Focus();
                    }
                    else
                    {
                        if (this.txtArticles_NameBudFR.Text.Length == 0)
                        {
                            blnIsOK = false;
                            MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab012", "Cette zone ne peut être vide !"), this.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
                            this.txtArticles_NameBudFR.Focus();
                        }
                        else
                        {
                            if (this.txtArticles_NameBudNL.Text.Length == 0)
                            {
                                blnIsOK = false;
                                MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab012", "Cette zone ne peut être vide !"), this.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
                                this.txtArticles_NameBudNL.Focus();
                            }
                        }
                    }
                }
            }

            return blnIsOK;
        }

        /// <summary>
        /// Returns true when an item with this number and type already exists. This query uses
        /// OleDb parameters, and OleDb binds '?' placeholders by position, so the two AddWithValue
        /// calls must stay in the order cartnum then carttype whatever names they carry.
        /// </summary>
        public bool Articles_ExistID(string artnum, int arttype)
        {

            bool articles_ExistID = false;

            DataSet dtsTemp = new DataSet();
            try
            {
                OleDbDataAdapter oledbaTemp
                    = new OleDbDataAdapter(
                        "select cartid from items where cartnum = ? and carttype = ?",
                        VariablesGlobales.Globales.dbFAEG.connection);
                oledbaTemp.SelectCommand.Parameters.AddWithValue("@cartnum", artnum);
                oledbaTemp.SelectCommand.Parameters.AddWithValue("@carttype", arttype);
                // Fill opens and closes the connection itself when it is not already open, so this
                // works whatever the shared connection's state is.
                oledbaTemp.Fill(dtsTemp, "Table");

                if (dtsTemp.Tables["Table"].Rows.Count > 0)
                    articles_ExistID = true;

                oledbaTemp.Dispose();

            }
            catch (Exception err)
            {
                // On any error the full exception text is shown and the method returns false, so
                // Articles_Save carries on as if the number were free.
                System.Windows.Forms.MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab013", "Erreur") + " : " + err.ToString(), this.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
            }

            return articles_ExistID;
        }

        /// <summary>
        /// Budget usage is checked first, and entries are checked only when there is none, so at
        /// most one message appears. A zero-length result from Get_DatasetScalar is taken to mean
        /// that no row refers to the item.
        /// </summary>
        private bool Articles_Deletable(long paramID)
        {
            bool deletable = true;
            string strTemp = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalar("select budgdetiteid from budgets_items_details where budgdetiteid = " + paramID);

            if (strTemp.Length == 0)
            {
                strTemp = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalar("select entrdetiteid from entries_items_details where entrdetiteid = " + paramID);
                if (strTemp.Length != 0)
                {
                    deletable = false;
                    MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab014", "Cet article ne peut être supprimé, il est utilisé dans les saisies."), this.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
                }
            }
            else
            {
                deletable = false;
                MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab015", "Cet article ne peut être supprimé, il est utilisé dans les budgets."), this.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
            }

            return deletable;
        }

        /// <summary>
        /// The global appItemsModif switch allows every item; otherwise the item's own cartupdate
        /// column decides. Any exception, such as a result that Convert.ToBoolean cannot read,
        /// gives false, which makes Articles_Save do nothing and leaves Articles_Load's fields
        /// disabled.
        /// </summary>
        private bool Articles_IsUpDateable(long paramID)
        {
            bool photocopyable = false;
            try
            {
                photocopyable = VariablesGlobales.Globales.AppParam.appItemsModif || Convert.ToBoolean(VariablesGlobales.Globales.dbFAEG.Get_DatasetScalar("select cartupdate from items where cartid = " + paramID));
            }
            catch
            {
                photocopyable = false;
            }

            return photocopyable;
        }

        /// <summary>
        /// Only the save button follows the edit state; the other toolbar buttons keep their
        /// designer settings.
        /// </summary>
        private void Articles_MaintToolbar(bool paramEnabled)
        {
            this.tstArticles_Save.Enabled = paramEnabled;
        }

        //*********************************************************************
        //*********************************************************************
        //************************* FIN GESTION ARTICLES  *********************
        //*********************************************************************
        //*********************************************************************

        private void OnlyNumber_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // KeyPress filter for Code1: Enter is swallowed, digits and control characters such as
            // Backspace pass, and every other character is blocked.
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
            }
            else
            {
                if (Char.IsNumber(e.KeyChar))
                    e.Handled = false;
                else
                {
                    if (Char.IsControl(e.KeyChar))
                        e.Handled = false;
                    else
                        e.Handled = true;
                }
            }
        }

        private void tstArticles_New_Click(object sender, EventArgs e)
        {
            Articles_New();
        }

        /// <summary>
        /// Load runs after InitializeComponent, so Articles_Init can bind lists and add columns to
        /// controls that already exist.
        /// </summary>
        private void frmComptesArticles_Load(object sender, EventArgs e)
        {
            Articles_Init();
        }

        private void tstArticles_Save_Click(object sender, EventArgs e)
        {
            Articles_Save();
        }

        private void tstArticles_Open_Click(object sender, EventArgs e)
        {
            Articles_Load();
        }

        /// <summary>
        /// KeyPreview is on, so these shortcuts reach the form before the focused control. Alt+F4
        /// closes the form and returns at once; like Escape, it still goes through the FormClosing
        /// prompt when there are unsaved changes.
        /// </summary>
        private void frmComptesArticles_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Alt && (e.KeyCode == Keys.F4))
            {
                this.Close();
                return;
            }

            // With Ctrl held: N starts a new item, O opens the selected row only if nothing is
            // unsaved, P prints, S saves and Delete removes the selected row.
            if (e.Control == true)
            {
                switch (e.KeyCode)
                {
                    case Keys.N:
                        Articles_New();
                        break;
                    case Keys.O:
                        if (!bArtModif)
                            Articles_Load();
                        break;
                    case Keys.P:
                        Articles_Print();
                        break;
                    case Keys.S:
                        Articles_Save();
                        break;
                    case Keys.Delete:
                        // The CARTID cell text is converted to int and widened to long for
                        // Articles_Delete.
                        if (this.dtgArticles.SelectedRows.Count > 0) Articles_Delete(Convert.ToInt32(this.dtgArticles.SelectedRows[0].Cells["CARTID"].Value.ToString()));
                        break;
                    case Keys.Q:
                        break;
                    case Keys.R:
                        break;
                }
            }
            else
            {
                // Without Ctrl: Escape closes, Page Down (Keys.Next) saves, Insert starts a new
                // item, F6 opens the selected row when nothing is unsaved, and F9 prints.
                switch (e.KeyCode)
                {
                    case Keys.Escape:
                        this.Close();
                        break;
                    case Keys.Next:
                        Articles_Save();
                        break;
                    case Keys.Insert:
                        Articles_New();
                        break;
                    case Keys.F6:
                        if (!bArtModif)
                            Articles_Load();
                        break;
                    case Keys.F9:
                        Articles_Print();
                        break;
                    case Keys.Delete:
                        if ((e.Control) && (!bArtNew) && this.dtgArticles.SelectedRows.Count > 0)
                        {
                            Articles_Delete(Convert.ToInt32(this.dtgArticles.SelectedRows[0].Cells["CARTID"].Value.ToString()));
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Wired to the TextChanged event of every edit text box, not just Code1. It marks unsaved
        /// changes only while bArtEnabled is true, so fills done by code in Articles_Init,
        /// Articles_New and Articles_Load are not counted.
        /// </summary>
        private void txtArticles_Code1_TextChanged(object sender, EventArgs e)
        {
            if (bArtEnabled)
                bArtModif = true;
        }


        /// <summary>
        /// Shared KeyPress handler for the name, keyword and information boxes. Swallowing Enter
        /// and Tab characters keeps them out of the text, including in the information boxes that
        /// accept Return, while the KeyDown handlers move focus instead.
        /// </summary>
        private void txtArticles_NameFR_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r' || e.KeyChar == '\t')
                e.Handled = true;
        }

        /// <summary>
        /// Every field has TabStop off, and the KeyDown handlers set the Enter order instead:
        /// Code1, Code2, French budget name, Dutch name, keywords, class, chapter, the three check
        /// boxes, French and Dutch budget information, French and Dutch information, then the grid;
        /// Shift walks the chain backwards. Here an empty Code1 shows the two-character message and
        /// focus stays put.
        /// </summary>
        private void txtArticles_Code1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
            {
                if (this.txtArticles_Code1.Text.Length > 0)
                {
                    if (!e.Shift)
                    {
                        if (this.txtArticles_Code2.Enabled)
                            this.txtArticles_Code2.Focus();
                    }
                }
                else
                {
                    MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab011", "Cette doit contenir deux caractères !"), this.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
                }
            }
        }

        /// <summary>
        /// Code2 may be left empty, so it moves on without a check: forward to the French budget
        /// name, or back to Code1 with Shift.
        /// </summary>
        private void txtArticles_Code2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
            {
                if (e.Shift)
                {
                    if (this.txtArticles_Code1.Enabled)
                    {
                        this.txtArticles_Code1.Focus();
                    }
                }
                else
                {
                    if (this.txtArticles_NameBudFR.Enabled)
                    {
                        this.txtArticles_NameBudFR.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// The French name is reached from the Dutch budget name. An empty field shows a message
        /// and keeps focus; otherwise Enter goes to the Dutch name, or back to the Dutch budget
        /// name with Shift.
        /// </summary>
        private void txtArticles_NameFR_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
            {
                if (this.txtArticles_NameFR.Text.Length > 0)
                {
                    if (e.Shift)
                    {
                        if (this.txtArticles_NameBudNL.Enabled)
                        {
                            this.txtArticles_NameBudNL.Focus();
                        }
                    }
                    else
                    {
                        if (this.txtArticles_NameNL.Enabled)
                        {
                            this.txtArticles_NameNL.Focus();
                        }
                    }
                }
                else
                {
                    MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab012", "Cette zone ne peut-être vide !"), this.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
                }
            }
        }

        /// <summary>
        /// An empty Dutch name shows a message; otherwise Enter moves to the keywords, or back to
        /// the French budget name with Shift.
        /// </summary>
        private void txtArticles_NameNL_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
            {
                if (this.txtArticles_NameNL.Text.Length > 0)
                {
                    if (e.Shift)
                    {
                        if (this.txtArticles_NameBudFR.Enabled)
                        {
                            this.txtArticles_NameBudFR.Focus();
                        }
                    }
                    else
                    {
                        if (this.txtArticles_Words.Enabled)
                        {
                            this.txtArticles_Words.Focus();
                        }
                    }
                }
                else
                {
                    MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab012", "Cette zone ne peut-être vide !"), this.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
                }
            }
        }

        /// <summary>
        /// The keywords may be empty. Enter moves to the class list and selects its text, and
        /// Shift+Enter returns to the Dutch name with its text selected.
        /// </summary>
        private void txtArticles_Words_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
            {
                if (e.Shift)
                {
                    if (this.txtArticles_NameNL.Enabled)
                    {
                        this.txtArticles_NameNL.SelectAll();
                        this.txtArticles_NameNL.Focus();
                    }
                }
                else
                {
                    if (this.cmbArticles_Classes.Enabled)
                    {
                        this.cmbArticles_Classes.SelectAll();
                        this.cmbArticles_Classes.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// The check boxes pass focus along 01, 02, 03; Shift+Enter on the first one goes back to
        /// the chapter list.
        /// </summary>
        private void cbxArticle_01_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
            {
                if (e.Shift)
                {
                    if (this.cmbArticles_Chapter.Enabled)
                    {
                        this.cmbArticles_Chapter.Focus();
                    }
                }
                else
                {
                    if (this.cbxArticle_02.Enabled)
                    {
                        this.cbxArticle_02.Focus();
                    }
                }
            }
        }

        private void cbxArticle_02_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
            {
                if (e.Shift)
                {
                    if (this.cbxArticle_01.Enabled)
                    {
                        this.cbxArticle_01.Focus();
                    }
                }
                else
                {
                    if (this.cbxArticle_03.Enabled)
                    {
                        this.cbxArticle_03.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// The last check box hands focus forward to the French budget information, with its text
        /// selected.
        /// </summary>
        private void cbxArticle_03_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
            {

                if (e.Shift)
                {
                    if (this.cbxArticle_02.Enabled)
                    {
                        this.cbxArticle_02.Focus();
                    }
                }
                else
                {
                    if (this.txtArticles_InfosBudFR.Enabled)
                    {
                        this.txtArticles_InfosBudFR.SelectAll();
                        this.txtArticles_InfosBudFR.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// Each check box turns blue while it has focus and black again when it loses it, going
        /// back to the colour set in InitializeComponent.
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

        private void txtArticles_Code1_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        private void txtArticles_NameFR_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        private void txtArticles_NameNL_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // When the Dutch name is blank or only spaces, the French name is copied into it.
            if (this.txtArticles_NameNL.Text.Trim().Length == 0)
                this.txtArticles_NameNL.Text = this.txtArticles_NameFR.Text;
        }

        /// <summary>
        /// Swallows the Enter character so that, in the grid, only the KeyDown handler below reacts
        /// to Enter.
        /// </summary>
        private void dtgArticles_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
                e.Handled = true;
        }

        /// <summary>
        /// Shift+Enter goes back to the Dutch information box, and Ctrl+Enter opens the selected
        /// row the same way a click does; plain Enter is left to the grid's own handling.
        /// </summary>
        private void dtgArticles_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
            {
                if (e.Shift)
                {
                    if (this.txtArticles_InfosNL.Enabled)
                    {
                        this.txtArticles_InfosNL.SelectAll();
                        this.txtArticles_InfosNL.Focus();
                    }
                }
                else
                {
                    if (e.Control)
                    {
                        this.Articles_Load();
                    }
                }
            }
        }

        private void tstArticles_Preview_Click(object sender, EventArgs e)
        {
            this.Articles_Print();
        }

        /// <summary>
        /// The delete button works on the selected row and does nothing when no row is selected.
        /// </summary>
        private void tstArticles_Delete_Click(object sender, EventArgs e)
        {
            if (this.dtgArticles.SelectedRows.Count > 0)
                this.Articles_Delete(Convert.ToInt32(this.dtgArticles.SelectedRows[0].Cells["CARTID"].Value.ToString()));
        }

        /// <summary>
        /// Both combos mark unsaved changes only after loading; the selection changes made by
        /// binding and by Articles_New are excluded or reset.
        /// </summary>
        private void cmbArticles_Classes_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (bArtEnabled)
                bArtModif = true;
        }

        private void cmbArticles_Chapter_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (bArtEnabled)
                bArtModif = true;
        }

        private void cmbArticles_Classes_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
            {
                if (e.Shift)
                {
                    if (this.txtArticles_Words.Enabled)
                    {
                        this.txtArticles_Words.SelectAll();
                        this.txtArticles_Words.Focus();
                    }
                }
                else
                {
                    if (this.cmbArticles_Chapter.Enabled)
                    {
                        this.cmbArticles_Chapter.Focus();
                    }
                }
            }
        }

        private void cmbArticles_Chapter_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
            {
                if (e.Shift)
                {
                    if (this.cmbArticles_Classes.Enabled)
                    {
                        this.cmbArticles_Classes.Focus();
                    }
                }
                else
                {
                    if (this.cbxArticle_01.Enabled)
                    {
                        this.cbxArticle_01.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// Both combos swallow Enter and Tab characters, leaving focus movement to their KeyDown
        /// handlers.
        /// </summary>
        private void cmbArticles_Classes_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r' || e.KeyChar == '\t')
                e.Handled = true;
        }

        private void cmbArticles_Chapter_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r' || e.KeyChar == '\t')
                e.Handled = true;
        }

        /// <summary>
        /// Escape, Alt+F4 and the window's close button all pass through here. With unsaved changes
        /// the prompt's default button is No, and answering No cancels the close.
        /// </summary>
        private void frmComptesArticles_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (bArtModif)
            {
                if (MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab016", "Les données actuelles n'ont pas été sauvegardées.") + "\n" +
                                VariablesGlobales.Globales.Get_Translation(RM, "msgLab017", "Voulez-vous continuer sans sauvegarder ?"), this.Text, System.Windows.Forms.MessageBoxButtons.YesNo,
                                System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.No)
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Any click on the grid loads the currently selected row into the fields, replacing what
        /// they held.
        /// </summary>
        private void dtgArticles_Click(object sender, EventArgs e)
        {
            this.Articles_Load();
        }

        /// <summary>
        /// Only lowercase letters and control characters pass, which matches Articles_Save turning
        /// the first letter into a number where 'a' gives 01 and 'z' gives 26.
        /// </summary>
        private void txtArticles_Code2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
            }
            else
            {
                if (Char.IsLower(e.KeyChar))
                    e.Handled = false;
                else
                {
                    if (Char.IsControl(e.KeyChar))
                        e.Handled = false;
                    else
                        e.Handled = true;
                }
            }
        }

        /// <summary>
        /// The check boxes' CheckedChanged events feed the same unsaved-changes flag as the text
        /// boxes.
        /// </summary>
        private void cbxArticle_01_CheckedChanged(object sender, EventArgs e)
        {
            if (bArtEnabled)
                bArtModif = true;
        }

        private void cbxArticle_02_CheckedChanged(object sender, EventArgs e)
        {
            if (bArtEnabled)
                bArtModif = true;
        }

        private void cbxArticle_03_CheckedChanged(object sender, EventArgs e)
        {
            if (bArtEnabled)
                bArtModif = true;
        }

        /// <summary>
        /// The French information sits between the Dutch budget information (Shift) and the Dutch
        /// information (forward), and each target's text is selected as focus moves.
        /// </summary>
        private void txtArticles_InfosFR_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
            {
                if (e.Shift)
                {
                    if (this.txtArticles_InfosBudNL.Enabled)
                    {
                        this.txtArticles_InfosBudNL.SelectAll();
                        this.txtArticles_InfosBudNL.Focus();
                    }
                }
                else
                {
                    if (this.txtArticles_InfosNL.Enabled)
                    {
                        this.txtArticles_InfosNL.SelectAll();
                        this.txtArticles_InfosNL.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// The Dutch information is the last field in the Enter chain; going forward gives focus to
        /// the grid, but only when the grid is enabled.
        /// </summary>
        private void txtArticles_InfosNL_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
            {

                if (e.Shift)
                {
                    if (this.txtArticles_InfosFR.Enabled)
                    {
                        this.txtArticles_InfosFR.SelectAll();
                        this.txtArticles_InfosFR.Focus();
                    }
                }
                else
                {
                    if (this.dtgArticles.Enabled)
                    {
                        this.dtgArticles.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// The French budget information follows the third check box; forward it goes to the Dutch
        /// budget information with its text selected.
        /// </summary>
        private void txtArticles_InfosBudFR_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
            {

                if (e.Shift)
                {
                    if (this.cbxArticle_03.Enabled)
                    {
                        cbxArticle_03.Focus();
                    }
                }
                else
                {
                    if (this.txtArticles_InfosBudNL.Enabled)
                    {
                        this.txtArticles_InfosBudNL.SelectAll();
                        this.txtArticles_InfosBudNL.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// The Dutch budget information leads forward to the French account information, keeping
        /// the account information after the budget information in the chain.
        /// </summary>
        private void txtArticles_InfosBudNL_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
            {
                if (e.Shift)
                {
                    if (this.txtArticles_InfosBudFR.Enabled)
                    {
                        this.txtArticles_InfosBudFR.SelectAll();
                        this.txtArticles_InfosBudFR.Focus();
                    }
                }
                else
                {
                    if (this.txtArticles_InfosFR.Enabled)
                    {
                        this.txtArticles_InfosFR.SelectAll();
                        this.txtArticles_InfosFR.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// From the French budget name, focus goes back to Code2 with Shift or forward to the Dutch
        /// name. The check here reads the Dutch name's length, and a zero length shows the
        /// empty-field message.
        /// </summary>
        private void txtArticles_NameBudFR_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
            {
                if (this.txtArticles_NameNL.Text.Length > 0)
                {
                    if (e.Shift)
                    {
                        if (this.txtArticles_Code2.Enabled)
                        {
                            this.txtArticles_Code2.Focus();
                        }
                    }
                    else
                    {
                        if (this.txtArticles_NameNL.Enabled)
                        {
                            this.txtArticles_NameNL.Focus();
                        }
                    }
                }
                else
                {
                    MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab012", "Cette zone ne peut-être vide !"), this.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
                }
            }
        }

        /// <summary>
        /// From the Dutch budget name, focus goes back to the French budget name with Shift or
        /// forward to the French name, again subject to a check on the Dutch name's length.
        /// </summary>
        private void txtArticles_NameBudNL_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
            {
                if (this.txtArticles_NameNL.Text.Length > 0)
                {
                    if (e.Shift)
                    {
                        if (this.txtArticles_NameBudFR.Enabled)
                        {
                            this.txtArticles_NameBudFR.Focus();
                        }
                    }
                    else
                    {
                        if (this.txtArticles_NameFR.Enabled)
                        {
                            this.txtArticles_NameFR.Focus();
                        }
                    }
                }
                else
                {
                    MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab012", "Cette zone ne peut-être vide !"), this.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
                }
            }
        }

        /// <summary>
        /// Releases the designer components before the base form cleans up its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a split container whose second panel holds two tab pages of fields
        /// and the item grid, with the toolbar above. Texts, positions and images come from this
        /// form's resources. Every field has TabStop off and shares txtArticles_Code1_TextChanged
        /// for change tracking, and the grid is read-only with single, full-row selection.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmComptesArticlesGen));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.spcArticles = new System.Windows.Forms.SplitContainer();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.txtArticles_NameBudFR = new System.Windows.Forms.TextBox();
            this.txtArticles_NameBudNL = new System.Windows.Forms.TextBox();
            this.Art_Lab5 = new System.Windows.Forms.Label();
            this.Art_Lab6 = new System.Windows.Forms.Label();
            this.txtArticles_Code2 = new System.Windows.Forms.TextBox();
            this.lblArticles_Code0 = new System.Windows.Forms.Label();
            this.txtArticles_NameFR = new System.Windows.Forms.TextBox();
            this.txtArticles_Code1 = new System.Windows.Forms.TextBox();
            this.txtArticles_NameNL = new System.Windows.Forms.TextBox();
            this.Art_Lab1 = new System.Windows.Forms.Label();
            this.txtArticles_Words = new System.Windows.Forms.TextBox();
            this.Art_Lab4 = new System.Windows.Forms.Label();
            this.Art_Lab2 = new System.Windows.Forms.Label();
            this.cmbArticles_Classes = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.Art_Lab3 = new System.Windows.Forms.Label();
            this.cmbArticles_Chapter = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.grbArticles_Utilis = new System.Windows.Forms.GroupBox();
            this.cbxArticle_03 = new System.Windows.Forms.CheckBox();
            this.cbxArticle_02 = new System.Windows.Forms.CheckBox();
            this.cbxArticle_01 = new System.Windows.Forms.CheckBox();
            this.grbArticles_Infos = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtArticles_InfosBudNL = new System.Windows.Forms.TextBox();
            this.txtArticles_InfosBudFR = new System.Windows.Forms.TextBox();
            this.txtArticles_InfosNL = new System.Windows.Forms.TextBox();
            this.txtArticles_InfosFR = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.grbArticles_Liste = new System.Windows.Forms.GroupBox();
            this.dtgArticles = new System.Windows.Forms.DataGridView();
            this.tstArticles = new System.Windows.Forms.ToolStrip();
            this.tstArticles_Preview = new System.Windows.Forms.ToolStripButton();
            this.tstArticles_Save = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tstArticles_New = new System.Windows.Forms.ToolStripButton();
            this.tstArticles_Delete = new System.Windows.Forms.ToolStripButton();
            this.tstArticles_Open = new System.Windows.Forms.ToolStripButton();
            this.spcArticles.Panel2.SuspendLayout();
            this.spcArticles.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.grbArticles_Utilis.SuspendLayout();
            this.grbArticles_Infos.SuspendLayout();
            this.grbArticles_Liste.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgArticles)).BeginInit();
            this.tstArticles.SuspendLayout();
            this.SuspendLayout();
            // 
            // spcArticles
            // 
            resources.ApplyResources(this.spcArticles, "spcArticles");
            this.spcArticles.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.spcArticles.Name = "spcArticles";
            // 
            // spcArticles.Panel1
            // 
            this.spcArticles.Panel1.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.spcArticles.Panel1, "spcArticles.Panel1");
            // 
            // spcArticles.Panel2
            // 
            this.spcArticles.Panel2.Controls.Add(this.tabControl1);
            this.spcArticles.Panel2.Controls.Add(this.grbArticles_Liste);
            this.spcArticles.TabStop = false;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.txtArticles_NameBudFR);
            this.tabPage1.Controls.Add(this.txtArticles_NameBudNL);
            this.tabPage1.Controls.Add(this.Art_Lab5);
            this.tabPage1.Controls.Add(this.Art_Lab6);
            this.tabPage1.Controls.Add(this.txtArticles_Code2);
            this.tabPage1.Controls.Add(this.lblArticles_Code0);
            this.tabPage1.Controls.Add(this.txtArticles_NameFR);
            this.tabPage1.Controls.Add(this.txtArticles_Code1);
            this.tabPage1.Controls.Add(this.txtArticles_NameNL);
            this.tabPage1.Controls.Add(this.Art_Lab1);
            this.tabPage1.Controls.Add(this.txtArticles_Words);
            this.tabPage1.Controls.Add(this.Art_Lab4);
            this.tabPage1.Controls.Add(this.Art_Lab2);
            this.tabPage1.Controls.Add(this.cmbArticles_Classes);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.Art_Lab3);
            this.tabPage1.Controls.Add(this.cmbArticles_Chapter);
            this.tabPage1.Controls.Add(this.label2);
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // txtArticles_NameBudFR
            // 
            this.txtArticles_NameBudFR.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtArticles_NameBudFR, "txtArticles_NameBudFR");
            this.txtArticles_NameBudFR.Name = "txtArticles_NameBudFR";
            this.txtArticles_NameBudFR.TabStop = false;
            this.txtArticles_NameBudFR.TextChanged += new System.EventHandler(this.txtArticles_Code1_TextChanged);
            this.txtArticles_NameBudFR.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtArticles_NameBudFR_KeyDown);
            this.txtArticles_NameBudFR.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtArticles_NameFR_KeyPress);
            // 
            // txtArticles_NameBudNL
            // 
            this.txtArticles_NameBudNL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtArticles_NameBudNL, "txtArticles_NameBudNL");
            this.txtArticles_NameBudNL.Name = "txtArticles_NameBudNL";
            this.txtArticles_NameBudNL.TabStop = false;
            this.txtArticles_NameBudNL.TextChanged += new System.EventHandler(this.txtArticles_Code1_TextChanged);
            this.txtArticles_NameBudNL.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtArticles_NameBudNL_KeyDown);
            this.txtArticles_NameBudNL.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtArticles_NameFR_KeyPress);
            // 
            // Art_Lab5
            // 
            resources.ApplyResources(this.Art_Lab5, "Art_Lab5");
            this.Art_Lab5.Name = "Art_Lab5";
            // 
            // Art_Lab6
            // 
            resources.ApplyResources(this.Art_Lab6, "Art_Lab6");
            this.Art_Lab6.Name = "Art_Lab6";
            // 
            // txtArticles_Code2
            // 
            this.txtArticles_Code2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtArticles_Code2, "txtArticles_Code2");
            this.txtArticles_Code2.Name = "txtArticles_Code2";
            this.txtArticles_Code2.TabStop = false;
            this.txtArticles_Code2.TextChanged += new System.EventHandler(this.txtArticles_Code1_TextChanged);
            this.txtArticles_Code2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtArticles_Code2_KeyDown);
            this.txtArticles_Code2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtArticles_Code2_KeyPress);
            // 
            // lblArticles_Code0
            // 
            this.lblArticles_Code0.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblArticles_Code0, "lblArticles_Code0");
            this.lblArticles_Code0.Name = "lblArticles_Code0";
            // 
            // txtArticles_NameFR
            // 
            this.txtArticles_NameFR.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtArticles_NameFR, "txtArticles_NameFR");
            this.txtArticles_NameFR.Name = "txtArticles_NameFR";
            this.txtArticles_NameFR.TabStop = false;
            this.txtArticles_NameFR.TextChanged += new System.EventHandler(this.txtArticles_Code1_TextChanged);
            this.txtArticles_NameFR.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtArticles_NameFR_KeyDown);
            this.txtArticles_NameFR.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtArticles_NameFR_KeyPress);
            // 
            // txtArticles_Code1
            // 
            this.txtArticles_Code1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtArticles_Code1, "txtArticles_Code1");
            this.txtArticles_Code1.Name = "txtArticles_Code1";
            this.txtArticles_Code1.TabStop = false;
            this.txtArticles_Code1.TextChanged += new System.EventHandler(this.txtArticles_Code1_TextChanged);
            this.txtArticles_Code1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtArticles_Code1_KeyDown);
            this.txtArticles_Code1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnlyNumber_KeyPress);
            // 
            // txtArticles_NameNL
            // 
            this.txtArticles_NameNL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtArticles_NameNL, "txtArticles_NameNL");
            this.txtArticles_NameNL.Name = "txtArticles_NameNL";
            this.txtArticles_NameNL.TabStop = false;
            this.txtArticles_NameNL.TextChanged += new System.EventHandler(this.txtArticles_Code1_TextChanged);
            this.txtArticles_NameNL.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtArticles_NameNL_KeyDown);
            this.txtArticles_NameNL.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtArticles_NameFR_KeyPress);
            // 
            // Art_Lab1
            // 
            resources.ApplyResources(this.Art_Lab1, "Art_Lab1");
            this.Art_Lab1.Name = "Art_Lab1";
            // 
            // txtArticles_Words
            // 
            this.txtArticles_Words.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtArticles_Words, "txtArticles_Words");
            this.txtArticles_Words.Name = "txtArticles_Words";
            this.txtArticles_Words.TabStop = false;
            this.txtArticles_Words.TextChanged += new System.EventHandler(this.txtArticles_Code1_TextChanged);
            this.txtArticles_Words.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtArticles_Words_KeyDown);
            this.txtArticles_Words.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtArticles_NameFR_KeyPress);
            // 
            // Art_Lab4
            // 
            resources.ApplyResources(this.Art_Lab4, "Art_Lab4");
            this.Art_Lab4.Name = "Art_Lab4";
            // 
            // Art_Lab2
            // 
            resources.ApplyResources(this.Art_Lab2, "Art_Lab2");
            this.Art_Lab2.Name = "Art_Lab2";
            // 
            // cmbArticles_Classes
            // 
            this.cmbArticles_Classes.FormattingEnabled = true;
            resources.ApplyResources(this.cmbArticles_Classes, "cmbArticles_Classes");
            this.cmbArticles_Classes.Name = "cmbArticles_Classes";
            this.cmbArticles_Classes.SelectedIndexChanged += new System.EventHandler(this.cmbArticles_Classes_SelectedIndexChanged);
            this.cmbArticles_Classes.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbArticles_Classes_KeyPress);
            this.cmbArticles_Classes.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbArticles_Classes_KeyDown);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // Art_Lab3
            // 
            resources.ApplyResources(this.Art_Lab3, "Art_Lab3");
            this.Art_Lab3.Name = "Art_Lab3";
            // 
            // cmbArticles_Chapter
            // 
            this.cmbArticles_Chapter.FormattingEnabled = true;
            resources.ApplyResources(this.cmbArticles_Chapter, "cmbArticles_Chapter");
            this.cmbArticles_Chapter.Name = "cmbArticles_Chapter";
            this.cmbArticles_Chapter.SelectedIndexChanged += new System.EventHandler(this.cmbArticles_Chapter_SelectedIndexChanged);
            this.cmbArticles_Chapter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbArticles_Chapter_KeyPress);
            this.cmbArticles_Chapter.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbArticles_Chapter_KeyDown);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.grbArticles_Utilis);
            this.tabPage2.Controls.Add(this.grbArticles_Infos);
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // grbArticles_Utilis
            // 
            this.grbArticles_Utilis.Controls.Add(this.cbxArticle_03);
            this.grbArticles_Utilis.Controls.Add(this.cbxArticle_02);
            this.grbArticles_Utilis.Controls.Add(this.cbxArticle_01);
            this.grbArticles_Utilis.ForeColor = System.Drawing.Color.Blue;
            resources.ApplyResources(this.grbArticles_Utilis, "grbArticles_Utilis");
            this.grbArticles_Utilis.Name = "grbArticles_Utilis";
            this.grbArticles_Utilis.TabStop = false;
            // 
            // cbxArticle_03
            // 
            resources.ApplyResources(this.cbxArticle_03, "cbxArticle_03");
            this.cbxArticle_03.ForeColor = System.Drawing.Color.Black;
            this.cbxArticle_03.Name = "cbxArticle_03";
            this.cbxArticle_03.TabStop = false;
            this.cbxArticle_03.UseVisualStyleBackColor = true;
            this.cbxArticle_03.Leave += new System.EventHandler(this.cbxArticle_03_Leave);
            this.cbxArticle_03.Enter += new System.EventHandler(this.cbxArticle_03_Enter);
            this.cbxArticle_03.CheckedChanged += new System.EventHandler(this.cbxArticle_03_CheckedChanged);
            this.cbxArticle_03.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbxArticle_03_KeyDown);
            // 
            // cbxArticle_02
            // 
            resources.ApplyResources(this.cbxArticle_02, "cbxArticle_02");
            this.cbxArticle_02.ForeColor = System.Drawing.Color.Black;
            this.cbxArticle_02.Name = "cbxArticle_02";
            this.cbxArticle_02.TabStop = false;
            this.cbxArticle_02.UseVisualStyleBackColor = true;
            this.cbxArticle_02.Leave += new System.EventHandler(this.cbxArticle_02_Leave);
            this.cbxArticle_02.Enter += new System.EventHandler(this.cbxArticle_02_Enter);
            this.cbxArticle_02.CheckedChanged += new System.EventHandler(this.cbxArticle_02_CheckedChanged);
            this.cbxArticle_02.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbxArticle_02_KeyDown);
            // 
            // cbxArticle_01
            // 
            resources.ApplyResources(this.cbxArticle_01, "cbxArticle_01");
            this.cbxArticle_01.ForeColor = System.Drawing.Color.Black;
            this.cbxArticle_01.Name = "cbxArticle_01";
            this.cbxArticle_01.TabStop = false;
            this.cbxArticle_01.UseVisualStyleBackColor = true;
            this.cbxArticle_01.Leave += new System.EventHandler(this.cbxArticle_01_Leave);
            this.cbxArticle_01.Enter += new System.EventHandler(this.cbxArticle_01_Enter);
            this.cbxArticle_01.CheckedChanged += new System.EventHandler(this.cbxArticle_01_CheckedChanged);
            this.cbxArticle_01.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbxArticle_01_KeyDown);
            // 
            // grbArticles_Infos
            // 
            this.grbArticles_Infos.Controls.Add(this.label6);
            this.grbArticles_Infos.Controls.Add(this.label5);
            this.grbArticles_Infos.Controls.Add(this.txtArticles_InfosBudNL);
            this.grbArticles_Infos.Controls.Add(this.txtArticles_InfosBudFR);
            this.grbArticles_Infos.Controls.Add(this.txtArticles_InfosNL);
            this.grbArticles_Infos.Controls.Add(this.txtArticles_InfosFR);
            this.grbArticles_Infos.Controls.Add(this.label4);
            this.grbArticles_Infos.Controls.Add(this.label3);
            this.grbArticles_Infos.ForeColor = System.Drawing.Color.Blue;
            resources.ApplyResources(this.grbArticles_Infos, "grbArticles_Infos");
            this.grbArticles_Infos.Name = "grbArticles_Infos";
            this.grbArticles_Infos.TabStop = false;
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Name = "label6";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Name = "label5";
            // 
            // txtArticles_InfosBudNL
            // 
            this.txtArticles_InfosBudNL.AcceptsReturn = true;
            this.txtArticles_InfosBudNL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtArticles_InfosBudNL, "txtArticles_InfosBudNL");
            this.txtArticles_InfosBudNL.Name = "txtArticles_InfosBudNL";
            this.txtArticles_InfosBudNL.TabStop = false;
            this.txtArticles_InfosBudNL.TextChanged += new System.EventHandler(this.txtArticles_Code1_TextChanged);
            this.txtArticles_InfosBudNL.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtArticles_InfosBudNL_KeyDown);
            this.txtArticles_InfosBudNL.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtArticles_NameFR_KeyPress);
            // 
            // txtArticles_InfosBudFR
            // 
            this.txtArticles_InfosBudFR.AcceptsReturn = true;
            this.txtArticles_InfosBudFR.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtArticles_InfosBudFR, "txtArticles_InfosBudFR");
            this.txtArticles_InfosBudFR.Name = "txtArticles_InfosBudFR";
            this.txtArticles_InfosBudFR.TabStop = false;
            this.txtArticles_InfosBudFR.TextChanged += new System.EventHandler(this.txtArticles_Code1_TextChanged);
            this.txtArticles_InfosBudFR.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtArticles_InfosBudFR_KeyDown);
            this.txtArticles_InfosBudFR.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtArticles_NameFR_KeyPress);
            // 
            // txtArticles_InfosNL
            // 
            this.txtArticles_InfosNL.AcceptsReturn = true;
            this.txtArticles_InfosNL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtArticles_InfosNL, "txtArticles_InfosNL");
            this.txtArticles_InfosNL.Name = "txtArticles_InfosNL";
            this.txtArticles_InfosNL.TabStop = false;
            this.txtArticles_InfosNL.TextChanged += new System.EventHandler(this.txtArticles_Code1_TextChanged);
            this.txtArticles_InfosNL.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtArticles_InfosNL_KeyDown);
            this.txtArticles_InfosNL.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtArticles_NameFR_KeyPress);
            // 
            // txtArticles_InfosFR
            // 
            this.txtArticles_InfosFR.AcceptsReturn = true;
            this.txtArticles_InfosFR.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtArticles_InfosFR, "txtArticles_InfosFR");
            this.txtArticles_InfosFR.Name = "txtArticles_InfosFR";
            this.txtArticles_InfosFR.TabStop = false;
            this.txtArticles_InfosFR.TextChanged += new System.EventHandler(this.txtArticles_Code1_TextChanged);
            this.txtArticles_InfosFR.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtArticles_InfosFR_KeyDown);
            this.txtArticles_InfosFR.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtArticles_NameFR_KeyPress);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Name = "label4";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Name = "label3";
            // 
            // grbArticles_Liste
            // 
            this.grbArticles_Liste.Controls.Add(this.dtgArticles);
            this.grbArticles_Liste.ForeColor = System.Drawing.Color.Blue;
            resources.ApplyResources(this.grbArticles_Liste, "grbArticles_Liste");
            this.grbArticles_Liste.Name = "grbArticles_Liste";
            this.grbArticles_Liste.TabStop = false;
            // 
            // dtgArticles
            // 
            this.dtgArticles.AllowUserToAddRows = false;
            this.dtgArticles.AllowUserToDeleteRows = false;
            this.dtgArticles.AllowUserToResizeColumns = false;
            this.dtgArticles.AllowUserToResizeRows = false;
            this.dtgArticles.BackgroundColor = System.Drawing.Color.Silver;
            this.dtgArticles.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dtgArticles.CausesValidation = false;
            this.dtgArticles.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.dtgArticles.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.dtgArticles.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Red;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dtgArticles.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dtgArticles.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Blue;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dtgArticles.DefaultCellStyle = dataGridViewCellStyle2;
            this.dtgArticles.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dtgArticles.GridColor = System.Drawing.Color.LightGray;
            resources.ApplyResources(this.dtgArticles, "dtgArticles");
            this.dtgArticles.MultiSelect = false;
            this.dtgArticles.Name = "dtgArticles";
            this.dtgArticles.RowHeadersVisible = false;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.WhiteSmoke;
            this.dtgArticles.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dtgArticles.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.WhiteSmoke;
            this.dtgArticles.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.DimGray;
            this.dtgArticles.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Blue;
            this.dtgArticles.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.WhiteSmoke;
            this.dtgArticles.RowTemplate.Height = 20;
            this.dtgArticles.RowTemplate.ReadOnly = true;
            this.dtgArticles.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtgArticles.TabStop = false;
            this.dtgArticles.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dtgArticles_KeyDown);
            this.dtgArticles.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dtgArticles_KeyPress);
            this.dtgArticles.Click += new System.EventHandler(this.dtgArticles_Click);
            // 
            // tstArticles
            // 
            this.tstArticles.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tstArticles_Preview,
            this.tstArticles_Save,
            this.toolStripSeparator1,
            this.tstArticles_New,
            this.tstArticles_Delete,
            this.tstArticles_Open});
            resources.ApplyResources(this.tstArticles, "tstArticles");
            this.tstArticles.Name = "tstArticles";
            // 
            // tstArticles_Preview
            // 
            this.tstArticles_Preview.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tstArticles_Preview, "tstArticles_Preview");
            this.tstArticles_Preview.Name = "tstArticles_Preview";
            this.tstArticles_Preview.Click += new System.EventHandler(this.tstArticles_Preview_Click);
            // 
            // tstArticles_Save
            // 
            this.tstArticles_Save.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tstArticles_Save, "tstArticles_Save");
            this.tstArticles_Save.Name = "tstArticles_Save";
            this.tstArticles_Save.Click += new System.EventHandler(this.tstArticles_Save_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // tstArticles_New
            // 
            this.tstArticles_New.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tstArticles_New, "tstArticles_New");
            this.tstArticles_New.Name = "tstArticles_New";
            this.tstArticles_New.Click += new System.EventHandler(this.tstArticles_New_Click);
            // 
            // tstArticles_Delete
            // 
            this.tstArticles_Delete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tstArticles_Delete, "tstArticles_Delete");
            this.tstArticles_Delete.Name = "tstArticles_Delete";
            this.tstArticles_Delete.Click += new System.EventHandler(this.tstArticles_Delete_Click);
            // 
            // tstArticles_Open
            // 
            this.tstArticles_Open.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tstArticles_Open, "tstArticles_Open");
            this.tstArticles_Open.Name = "tstArticles_Open";
            this.tstArticles_Open.Click += new System.EventHandler(this.tstArticles_Open_Click);
            // 
            // frmComptesArticlesGen
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.spcArticles);
            this.Controls.Add(this.tstArticles);
            this.KeyPreview = true;
            this.Name = "frmComptesArticlesGen";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmComptesArticles_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmComptesArticles_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmComptesArticles_KeyDown);
            this.spcArticles.Panel2.ResumeLayout(false);
            this.spcArticles.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.grbArticles_Utilis.ResumeLayout(false);
            this.grbArticles_Utilis.PerformLayout();
            this.grbArticles_Infos.ResumeLayout(false);
            this.grbArticles_Infos.PerformLayout();
            this.grbArticles_Liste.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtgArticles)).EndInit();
            this.tstArticles.ResumeLayout(false);
            this.tstArticles.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
