/*
 * A Windows Forms screen for entering, listing, reopening, updating and deleting single-line
 * internal entries. Each entry is stored as one entries_items header plus one
 * entries_items_details line, tied to an item number and an amount. Init builds the grid columns,
 * then either opens a blank entry or, when the period cannot be updated, shows the saved list.
 * DocInit, DocModif and DocNew are shared by the text handlers, the toolbar and the keyboard
 * shortcuts: they decide whether an edit is pending and whether Save inserts or updates. Item
 * lookup goes through the popup grid dtgStage03_Account, amounts are checked against the item's
 * budget, and closing may rerun budget updates through frmAutoBudgets.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Resources;

namespace MILELIN
{
    /// <summary>
    /// Both work panels, pnlStage1 for editing one entry and pnlStage4 for the list of entries, are
    /// docked to fill the same area. Entries_Internes_View switches between them by toggling their
    /// visibility.
    /// </summary>
    public class frmEntries_Internes : System.Windows.Forms.Form
    {
        /// <summary>
        /// Shows per-control validation messages. Entries_Internes_New and Entries_Internes_Load
        /// clear the date and amount errors, and Entries_Internes_Validated sets or clears one
        /// error per checked field.
        /// </summary>
        System.Windows.Forms.ErrorProvider errorMain;
        System.Windows.Forms.ToolStrip tstEntriesInternes;
        System.Windows.Forms.ToolStripButton tstEntries_Internes_New;
        System.Windows.Forms.ToolStripButton tstEntries_Internes_List;
        System.Windows.Forms.ToolStripButton tstEntries_Internes_Save;
        System.Windows.Forms.ToolStripButton tstEntries_Internes_Preview;
        System.Windows.Forms.ToolStripButton tstEntries_Internes_Delete;
        System.Windows.Forms.SplitContainer spcJournalSaisies;
        System.Windows.Forms.Panel pnlJournalSaisies;
        System.Windows.Forms.ToolStripButton tstEntries_Internes_Open;
        System.Windows.Forms.Panel pnlStage4;
        System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        System.Windows.Forms.ToolStripLabel tslInternesStatut;
        System.Windows.Forms.Panel pnlStage1;
        System.Windows.Forms.Panel pnlCmdStage1;
        System.Windows.Forms.GroupBox grbDocument;
        /// <summary>
        /// Item picker grid. It is shown only when a lookup returns more than one row. While it is
        /// visible, the form-level key handler ignores keys, so Enter and Escape reach the grid's
        /// own KeyDown.
        /// </summary>
        System.Windows.Forms.DataGridView dtgStage03_Account;
        /// <summary>
        /// Amount field. Its KeyPress filter limits the characters typed, and its KeyDown reformats
        /// the value with AmountFormat and runs the budget check.
        /// </summary>
        System.Windows.Forms.TextBox txtStage03_HTVA;
        System.Windows.Forms.TextBox txtStage03_Comment;
        System.Windows.Forms.TextBox txtStage03_Ref;
        System.Windows.Forms.Label label22;
        System.Windows.Forms.Label label21;
        System.Windows.Forms.Label label20;
        System.Windows.Forms.Label label17;
        /// <summary>
        /// Document number label. Entries_Internes_New fills it from Get_NewEntryDocNum,
        /// Entries_Internes_Load fills it from entrdocnum, and Entries_Internes_Validated rejects
        /// it when empty.
        /// </summary>
        System.Windows.Forms.Label lblNumber_;
        /// <summary>
        /// Entry date as text. Enter reformats it through Entries_Internes_ValideDocDate, and Save
        /// writes it into both entrdate and entrduedate.
        /// </summary>
        System.Windows.Forms.TextBox txtDate;
        System.Windows.Forms.ListBox lstDocName;
        System.Windows.Forms.Label label3;
        System.Windows.Forms.Label lblDate;
        System.Windows.Forms.GroupBox grbSelect;
        System.Windows.Forms.Label lblDocName;
        System.Windows.Forms.Label lblDocument;
        System.Windows.Forms.Label lblDocCurrent;
        System.Windows.Forms.Label lblStage03_Lib;
        System.Windows.Forms.Label lblTotal;
        System.Windows.Forms.GroupBox grpStage04_Liste;
        /// <summary>
        /// List of saved entries. The hidden ENTRID cell of its selected row is the key used by
        /// Open, Delete, the shortcuts and the update branch of Entries_Internes_Save.
        /// </summary>
        System.Windows.Forms.DataGridView dtgStage04_List;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Entry type written into entrtype and used to filter the list. Entries_Internes_Load
        /// overwrites it with the loaded row's entrtype.
        /// </summary>
        private int TypeSaisie = 4;
        /// <summary>
        /// Resource manager handed to Get_Translation. Each call also passes a French fallback
        /// text.
        /// </summary>
        private ResourceManager RM = null;
        private int rowloadednum = -1;
        private int rowloadednumpaie = -1;
        /// <summary>
        /// Set by the TextChanged handlers only while DocInit is true. Save, the discard prompts
        /// and Delete check it.
        /// </summary>
        private bool DocModif = false;
        /// <summary>
        /// Kept false while New and Load fill the fields in code, so those assignments do not raise
        /// DocModif. It is set to true once filling ends.
        /// </summary>
        private bool DocInit = false;
        /// <summary>
        /// True after Entries_Internes_New, false after Load or after switching to the list. Save
        /// uses it to choose between insert and update.
        /// </summary>
        private bool DocNew = false;
        /// <summary>
        /// Becomes true after a successful save. On close it is passed to
        /// Entries_Internes_BudgetsMaintainOnEntries, which then checks the budget two periods
        /// ahead before the general pass.
        /// </summary>
        private bool UpDateBud = false;
        /// <summary>
        /// Replaced with a fresh query result after a delete and bound to the list grid.
        /// </summary>
        private DataTable TblEntries = new DataTable();

        /// <summary>
        /// Disposes the designer components container when called with disposing true. The base
        /// class handles the controls themselves.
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
        /// Builds the control tree, applies localized resources and hooks the event handlers.
        /// KeyPreview is set to true so frmEntries_Internes_KeyDown sees keystrokes before the
        /// focused control; the shortcut switch depends on this.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEntries_Internes));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.spcJournalSaisies = new System.Windows.Forms.SplitContainer();
            this.pnlJournalSaisies = new System.Windows.Forms.Panel();
            this.pnlStage1 = new System.Windows.Forms.Panel();
            this.pnlCmdStage1 = new System.Windows.Forms.Panel();
            this.grbDocument = new System.Windows.Forms.GroupBox();
            this.lblTotal = new System.Windows.Forms.Label();
            this.dtgStage03_Account = new System.Windows.Forms.DataGridView();
            this.lblStage03_Lib = new System.Windows.Forms.Label();
            this.txtStage03_HTVA = new System.Windows.Forms.TextBox();
            this.txtStage03_Comment = new System.Windows.Forms.TextBox();
            this.txtStage03_Ref = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.lblNumber_ = new System.Windows.Forms.Label();
            this.txtDate = new System.Windows.Forms.TextBox();
            this.lstDocName = new System.Windows.Forms.ListBox();
            this.label3 = new System.Windows.Forms.Label();
            this.lblDate = new System.Windows.Forms.Label();
            this.grbSelect = new System.Windows.Forms.GroupBox();
            this.lblDocName = new System.Windows.Forms.Label();
            this.lblDocument = new System.Windows.Forms.Label();
            this.lblDocCurrent = new System.Windows.Forms.Label();
            this.pnlStage4 = new System.Windows.Forms.Panel();
            this.grpStage04_Liste = new System.Windows.Forms.GroupBox();
            this.dtgStage04_List = new System.Windows.Forms.DataGridView();
            this.errorMain = new System.Windows.Forms.ErrorProvider(this.components);
            this.tstEntriesInternes = new System.Windows.Forms.ToolStrip();
            this.tstEntries_Internes_Preview = new System.Windows.Forms.ToolStripButton();
            this.tstEntries_Internes_New = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tstEntries_Internes_Open = new System.Windows.Forms.ToolStripButton();
            this.tstEntries_Internes_Save = new System.Windows.Forms.ToolStripButton();
            this.tstEntries_Internes_Delete = new System.Windows.Forms.ToolStripButton();
            this.tstEntries_Internes_List = new System.Windows.Forms.ToolStripButton();
            this.tslInternesStatut = new System.Windows.Forms.ToolStripLabel();
            this.spcJournalSaisies.Panel2.SuspendLayout();
            this.spcJournalSaisies.SuspendLayout();
            this.pnlJournalSaisies.SuspendLayout();
            this.pnlStage1.SuspendLayout();
            this.grbDocument.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgStage03_Account)).BeginInit();
            this.grbSelect.SuspendLayout();
            this.pnlStage4.SuspendLayout();
            this.grpStage04_Liste.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgStage04_List)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorMain)).BeginInit();
            this.tstEntriesInternes.SuspendLayout();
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
            this.pnlJournalSaisies.Controls.Add(this.pnlStage1);
            resources.ApplyResources(this.pnlJournalSaisies, "pnlJournalSaisies");
            this.pnlJournalSaisies.Name = "pnlJournalSaisies";
            // 
            // pnlStage1
            // 
            this.pnlStage1.BackColor = System.Drawing.Color.White;
            this.pnlStage1.Controls.Add(this.pnlCmdStage1);
            this.pnlStage1.Controls.Add(this.grbDocument);
            this.pnlStage1.Controls.Add(this.grbSelect);
            resources.ApplyResources(this.pnlStage1, "pnlStage1");
            this.pnlStage1.Name = "pnlStage1";
            // 
            // pnlCmdStage1
            // 
            this.pnlCmdStage1.BackColor = System.Drawing.Color.Gainsboro;
            this.pnlCmdStage1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.pnlCmdStage1, "pnlCmdStage1");
            this.pnlCmdStage1.Name = "pnlCmdStage1";
            // 
            // grbDocument
            // 
            resources.ApplyResources(this.grbDocument, "grbDocument");
            this.grbDocument.Controls.Add(this.lblTotal);
            this.grbDocument.Controls.Add(this.dtgStage03_Account);
            this.grbDocument.Controls.Add(this.lblStage03_Lib);
            this.grbDocument.Controls.Add(this.txtStage03_HTVA);
            this.grbDocument.Controls.Add(this.txtStage03_Comment);
            this.grbDocument.Controls.Add(this.txtStage03_Ref);
            this.grbDocument.Controls.Add(this.label22);
            this.grbDocument.Controls.Add(this.label21);
            this.grbDocument.Controls.Add(this.label20);
            this.grbDocument.Controls.Add(this.label17);
            this.grbDocument.Controls.Add(this.lblNumber_);
            this.grbDocument.Controls.Add(this.txtDate);
            this.grbDocument.Controls.Add(this.lstDocName);
            this.grbDocument.Controls.Add(this.label3);
            this.grbDocument.Controls.Add(this.lblDate);
            this.grbDocument.ForeColor = System.Drawing.Color.Blue;
            this.grbDocument.Name = "grbDocument";
            this.grbDocument.TabStop = false;
            // 
            // lblTotal
            // 
            this.lblTotal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTotal.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.lblTotal, "lblTotal");
            this.lblTotal.Name = "lblTotal";
            // 
            // dtgStage03_Account
            // 
            this.dtgStage03_Account.AllowUserToAddRows = false;
            this.dtgStage03_Account.AllowUserToDeleteRows = false;
            this.dtgStage03_Account.AllowUserToResizeColumns = false;
            this.dtgStage03_Account.AllowUserToResizeRows = false;
            this.dtgStage03_Account.BackgroundColor = System.Drawing.Color.White;
            this.dtgStage03_Account.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.dtgStage03_Account.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.dtgStage03_Account.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Red;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dtgStage03_Account.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dtgStage03_Account.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Blue;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dtgStage03_Account.DefaultCellStyle = dataGridViewCellStyle2;
            this.dtgStage03_Account.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dtgStage03_Account.GridColor = System.Drawing.Color.LightGray;
            resources.ApplyResources(this.dtgStage03_Account, "dtgStage03_Account");
            this.dtgStage03_Account.MultiSelect = false;
            this.dtgStage03_Account.Name = "dtgStage03_Account";
            this.dtgStage03_Account.RowHeadersVisible = false;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.WhiteSmoke;
            this.dtgStage03_Account.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dtgStage03_Account.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.WhiteSmoke;
            this.dtgStage03_Account.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.DimGray;
            this.dtgStage03_Account.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Blue;
            this.dtgStage03_Account.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.WhiteSmoke;
            this.dtgStage03_Account.RowTemplate.Height = 20;
            this.dtgStage03_Account.RowTemplate.ReadOnly = true;
            this.dtgStage03_Account.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtgStage03_Account.TabStop = false;
            this.dtgStage03_Account.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dtgStage03_Account_KeyDown);
            // 
            // lblStage03_Lib
            // 
            this.lblStage03_Lib.BackColor = System.Drawing.Color.Transparent;
            this.lblStage03_Lib.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblStage03_Lib, "lblStage03_Lib");
            this.lblStage03_Lib.Name = "lblStage03_Lib";
            // 
            // txtStage03_HTVA
            // 
            resources.ApplyResources(this.txtStage03_HTVA, "txtStage03_HTVA");
            this.txtStage03_HTVA.Name = "txtStage03_HTVA";
            this.txtStage03_HTVA.TabStop = false;
            this.txtStage03_HTVA.TextChanged += new System.EventHandler(this.txtStage03_HTVA_TextChanged);
            this.txtStage03_HTVA.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtStage03_HTVA_KeyDown);
            this.txtStage03_HTVA.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtStage03_HTVA_KeyPress);
            // 
            // txtStage03_Comment
            // 
            resources.ApplyResources(this.txtStage03_Comment, "txtStage03_Comment");
            this.txtStage03_Comment.Name = "txtStage03_Comment";
            this.txtStage03_Comment.TabStop = false;
            this.txtStage03_Comment.TextChanged += new System.EventHandler(this.txtStage03_Comment_TextChanged);
            this.txtStage03_Comment.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtStage03_Comment_KeyDown);
            this.txtStage03_Comment.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtStage03_Comment_KeyPress);
            // 
            // txtStage03_Ref
            // 
            resources.ApplyResources(this.txtStage03_Ref, "txtStage03_Ref");
            this.txtStage03_Ref.Name = "txtStage03_Ref";
            this.txtStage03_Ref.TabStop = false;
            this.txtStage03_Ref.TextChanged += new System.EventHandler(this.txtStage03_Ref_TextChanged);
            this.txtStage03_Ref.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtStage03_Ref_KeyDown);
            this.txtStage03_Ref.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtStage03_Ref_KeyPress);
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.ForeColor = System.Drawing.Color.Black;
            this.label22.Name = "label22";
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.ForeColor = System.Drawing.Color.Black;
            this.label21.Name = "label21";
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.ForeColor = System.Drawing.Color.Black;
            this.label20.Name = "label20";
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.ForeColor = System.Drawing.Color.Black;
            this.label17.Name = "label17";
            // 
            // lblNumber_
            // 
            this.lblNumber_.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.lblNumber_, "lblNumber_");
            this.lblNumber_.Name = "lblNumber_";
            // 
            // txtDate
            // 
            resources.ApplyResources(this.txtDate, "txtDate");
            this.txtDate.Name = "txtDate";
            this.txtDate.TextChanged += new System.EventHandler(this.txtDate_TextChanged);
            this.txtDate.Validated += new System.EventHandler(this.txtDate_Validated);
            this.txtDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDate_KeyDown);
            this.txtDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDate_KeyPress);
            // 
            // lstDocName
            // 
            this.lstDocName.FormattingEnabled = true;
            resources.ApplyResources(this.lstDocName, "lstDocName");
            this.lstDocName.Name = "lstDocName";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Name = "label3";
            // 
            // lblDate
            // 
            resources.ApplyResources(this.lblDate, "lblDate");
            this.lblDate.ForeColor = System.Drawing.Color.Black;
            this.lblDate.Name = "lblDate";
            // 
            // grbSelect
            // 
            this.grbSelect.Controls.Add(this.lblDocName);
            this.grbSelect.Controls.Add(this.lblDocument);
            this.grbSelect.Controls.Add(this.lblDocCurrent);
            resources.ApplyResources(this.grbSelect, "grbSelect");
            this.grbSelect.Name = "grbSelect";
            this.grbSelect.TabStop = false;
            // 
            // lblDocName
            // 
            this.lblDocName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDocName.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblDocName, "lblDocName");
            this.lblDocName.Name = "lblDocName";
            // 
            // lblDocument
            // 
            resources.ApplyResources(this.lblDocument, "lblDocument");
            this.lblDocument.ForeColor = System.Drawing.Color.Black;
            this.lblDocument.Name = "lblDocument";
            // 
            // lblDocCurrent
            // 
            resources.ApplyResources(this.lblDocCurrent, "lblDocCurrent");
            this.lblDocCurrent.BackColor = System.Drawing.Color.White;
            this.lblDocCurrent.ForeColor = System.Drawing.Color.Black;
            this.lblDocCurrent.Name = "lblDocCurrent";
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
            // errorMain
            // 
            this.errorMain.ContainerControl = this;
            // 
            // tstEntriesInternes
            // 
            this.tstEntriesInternes.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tstEntries_Internes_Preview,
            this.tstEntries_Internes_New,
            this.toolStripSeparator1,
            this.tstEntries_Internes_Open,
            this.tstEntries_Internes_Save,
            this.tstEntries_Internes_Delete,
            this.tstEntries_Internes_List,
            this.tslInternesStatut});
            resources.ApplyResources(this.tstEntriesInternes, "tstEntriesInternes");
            this.tstEntriesInternes.Name = "tstEntriesInternes";
            // 
            // tstEntries_Internes_Preview
            // 
            this.tstEntries_Internes_Preview.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tstEntries_Internes_Preview, "tstEntries_Internes_Preview");
            this.tstEntries_Internes_Preview.Name = "tstEntries_Internes_Preview";
            // 
            // tstEntries_Internes_New
            // 
            this.tstEntries_Internes_New.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tstEntries_Internes_New, "tstEntries_Internes_New");
            this.tstEntries_Internes_New.Name = "tstEntries_Internes_New";
            this.tstEntries_Internes_New.Click += new System.EventHandler(this.tstEntries_Internes_New_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // tstEntries_Internes_Open
            // 
            this.tstEntries_Internes_Open.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tstEntries_Internes_Open, "tstEntries_Internes_Open");
            this.tstEntries_Internes_Open.Name = "tstEntries_Internes_Open";
            this.tstEntries_Internes_Open.Click += new System.EventHandler(this.tstEntries_Internes_Open_Click);
            // 
            // tstEntries_Internes_Save
            // 
            this.tstEntries_Internes_Save.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tstEntries_Internes_Save, "tstEntries_Internes_Save");
            this.tstEntries_Internes_Save.Name = "tstEntries_Internes_Save";
            this.tstEntries_Internes_Save.Click += new System.EventHandler(this.tstEntries_Internes_Save_Click);
            // 
            // tstEntries_Internes_Delete
            // 
            this.tstEntries_Internes_Delete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tstEntries_Internes_Delete, "tstEntries_Internes_Delete");
            this.tstEntries_Internes_Delete.Name = "tstEntries_Internes_Delete";
            this.tstEntries_Internes_Delete.Click += new System.EventHandler(this.tstEntries_Internes_Delete_Click);
            // 
            // tstEntries_Internes_List
            // 
            this.tstEntries_Internes_List.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tstEntries_Internes_List, "tstEntries_Internes_List");
            this.tstEntries_Internes_List.Name = "tstEntries_Internes_List";
            this.tstEntries_Internes_List.Click += new System.EventHandler(this.tstEntries_Internes_List_Click);
            // 
            // tslInternesStatut
            // 
            resources.ApplyResources(this.tslInternesStatut, "tslInternesStatut");
            this.tslInternesStatut.ForeColor = System.Drawing.Color.Red;
            this.tslInternesStatut.Name = "tslInternesStatut";
            // 
            // frmEntries_Internes
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.spcJournalSaisies);
            this.Controls.Add(this.tstEntriesInternes);
            this.KeyPreview = true;
            this.Name = "frmEntries_Internes";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Shown += new System.EventHandler(this.frmEntries_Internes_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmEntries_Internes_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmEntries_Internes_KeyDown);
            this.spcJournalSaisies.Panel2.ResumeLayout(false);
            this.spcJournalSaisies.ResumeLayout(false);
            this.pnlJournalSaisies.ResumeLayout(false);
            this.pnlStage1.ResumeLayout(false);
            this.pnlStage1.PerformLayout();
            this.grbDocument.ResumeLayout(false);
            this.grbDocument.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgStage03_Account)).EndInit();
            this.grbSelect.ResumeLayout(false);
            this.grbSelect.PerformLayout();
            this.pnlStage4.ResumeLayout(false);
            this.grpStage04_Liste.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtgStage04_List)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorMain)).EndInit();
            this.tstEntriesInternes.ResumeLayout(false);
            this.tstEntriesInternes.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// RM is created first because Entries_Internes_Init translates column headers with it.
        /// InitializeComponent must run before Init because Init sizes, binds and fills controls
        /// that it creates.
        /// </summary>
        public frmEntries_Internes()
        {
            RM = new System.Resources.ResourceManager("MILELIN.frmEntries_Internes", typeof(frmEntries_Internes).Assembly);
            this.InitializeComponent();
            VariablesGlobales.Globales.SetBackGroundImage(this.spcJournalSaisies.Panel1);
            this.Entries_Internes_Init();
        }

        /// <summary>
        /// Prepares the form for a period. It resets the budget and init flags, prefills the date,
        /// declares the columns of both grids, picks the first view and sets the toolbar from the
        /// period's status.
        /// </summary>
        private void Entries_Internes_Init()
        {
            UpDateBud = false;
            DocInit = false;
            // Both panels fill the same space; only their Visible flags, set in
            // Entries_Internes_View, decide which one shows.
            pnlStage1.Dock = System.Windows.Forms.DockStyle.Fill;
            pnlStage4.Dock = System.Windows.Forms.DockStyle.Fill;
            // The date starts from the last entry date recorded for this type and period, so
            // consecutive entries keep the same date.
            txtDate.Text = VariablesGlobales.Globales.dbFAEG.Get_LastEntryDate(TypeSaisie, VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode);
            dtgStage03_Account.Dock = System.Windows.Forms.DockStyle.Fill;
            // Turning off column generation means only the columns declared below appear. Each
            // column's DataPropertyName equals its Name, so a bound table has to supply a field
            // with that name.
            dtgStage03_Account.AutoGenerateColumns = false;

            // CARTID is hidden but read by Entries_Internes_Account_Find and
            // Entries_Internes_Account_Load to get the item id of a picked row.
            System.Windows.Forms.DataGridViewColumn colCARTID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colCARTID.Name = "CARTID";
            colCARTID.DataPropertyName = colCARTID.Name;
            colCARTID.ToolTipText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab024", "Numéro");
            colCARTID.HeaderText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab024", "Numéro");
            colCARTID.Visible = false;
            dtgStage03_Account.Columns.Add(colCARTID);

            var _with1 = dtgStage03_Account;
            System.Windows.Forms.DataGridViewColumn col = new System.Windows.Forms.DataGridViewTextBoxColumn();
            col.Name = "CARTNUM";
            col.DataPropertyName = col.Name;
            col.ToolTipText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab025", "Numéro de l'article");
            col.HeaderText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab026", "Numéro");
            col.Width = 150;
            _with1.Columns.Add(col);

            // Under the Dutch UI culture the Dutch name column comes first. Either way both
            // CARTNAMENL and CARTNAMEFR exist, because the lookup code reads the cell "CARTNAME"
            // plus CurrentLanguage.
            if ((System.Threading.Thread.CurrentThread.CurrentUICulture == VariablesGlobales.Globales.DutchCulture))
            {
                System.Windows.Forms.DataGridViewColumn col1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                col1.Name = "CARTNAMENL";
                col1.DataPropertyName = col1.Name;
                col1.ToolTipText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab074", "Libellé de l'article en Néerlandais");
                col1.HeaderText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab075", "Néerlandais");
                col1.Width = 329;
                _with1.Columns.Add(col1);

                System.Windows.Forms.DataGridViewColumn col5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                col5.Name = "CARTNAMEFR";
                col5.DataPropertyName = col5.Name;
                col5.ToolTipText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab027", "Libellé de l'article");
                col5.HeaderText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab028", "Libellé");
                col5.Width = 329;
                _with1.Columns.Add(col5);

                System.Windows.Forms.DataGridViewColumn col6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                col6.Name = "CARTINFONL";
                col6.DataPropertyName = col6.Name;
                col6.ToolTipText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab097", "Information en Néerlandais");
                col6.HeaderText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab097", "Information en Néerlandais");
                col6.Width = 300;
                col6.Visible = false;
                _with1.Columns.Add(col6);

                System.Windows.Forms.DataGridViewColumn col7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                col7.Name = "CARTINFOFR";
                col7.DataPropertyName = col7.Name;
                col7.ToolTipText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab096", "Information en Français");
                col7.HeaderText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab096", "Information en Français");
                col7.Width = 300;
                col7.Visible = false;
                _with1.Columns.Add(col7);
            }
            else
            {
                System.Windows.Forms.DataGridViewColumn col5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                col5.Name = "CARTNAMEFR";
                col5.DataPropertyName = col5.Name;
                col5.ToolTipText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab027", "Libellé de l'article");
                col5.HeaderText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab028", "Libellé");
                col5.Width = 329;
                _with1.Columns.Add(col5);

                System.Windows.Forms.DataGridViewColumn col1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                col1.Name = "CARTNAMENL";
                col1.DataPropertyName = col1.Name;
                col1.ToolTipText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab074", "Libellé de l'article en Néerlandais");
                col1.HeaderText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab075", "Néerlandais");
                col1.Width = 329;
                _with1.Columns.Add(col1);

                System.Windows.Forms.DataGridViewColumn col7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                col7.Name = "CARTINFOFR";
                col7.DataPropertyName = col7.Name;
                col7.ToolTipText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab096", "Information en Français");
                col7.HeaderText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab096", "Information en Français");
                col7.Width = 300;
                col7.Visible = false;
                _with1.Columns.Add(col7);

                System.Windows.Forms.DataGridViewColumn col6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                col6.Name = "CARTINFONL";
                col6.DataPropertyName = col6.Name;
                col6.ToolTipText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab097", "Information en Néerlandais");
                col6.HeaderText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab097", "Information en Néerlandais");
                col6.Width = 300;
                col6.Visible = false;
                _with1.Columns.Add(col6);
            }
            // CARTCODE, CARTCHA and CARTCLA are hidden. They exist so the picker's query results
            // bind to named columns.
            System.Windows.Forms.DataGridViewColumn col8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            col8.Name = "CARTCODE";
            col8.DataPropertyName = col8.Name;
            col8.ToolTipText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab029", "Compte général");
            col8.HeaderText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab029", "Compte général");
            col8.Width = 522;
            col8.Visible = false;
            _with1.Columns.Add(col8);

            System.Windows.Forms.DataGridViewColumn col9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            col9.Name = "CARTCHA";
            col9.DataPropertyName = col9.Name;
            col9.Width = 80;
            col9.Visible = false;
            _with1.Columns.Add(col9);

            System.Windows.Forms.DataGridViewColumn col10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            col10.Name = "CARTCLA";
            col10.DataPropertyName = col10.Name;
            col10.Width = 80;
            col10.Visible = false;
            _with1.Columns.Add(col10);

            // The list grid also uses only declared columns. They match fields of the header,
            // detail and items join run by Entries_Internes_List.
            dtgStage04_List.Dock = System.Windows.Forms.DockStyle.Fill;
            dtgStage04_List.AutoGenerateColumns = false;

            System.Windows.Forms.DataGridViewColumn colENTRID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colENTRID.Name = "ENTRID";
            colENTRID.DataPropertyName = colENTRID.Name;
            colENTRID.ToolTipText = "ENTRID";
            colENTRID.HeaderText = "ENTRID";
            colENTRID.Visible = false;
            dtgStage04_List.Columns.Add(colENTRID);

            System.Windows.Forms.DataGridViewColumn colENTRTYPE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colENTRTYPE.Name = "ENTRTYPE";
            colENTRTYPE.DataPropertyName = colENTRTYPE.Name;
            colENTRTYPE.ToolTipText = "CUSTID";
            colENTRTYPE.HeaderText = "CUSTID";
            colENTRTYPE.Visible = false;
            dtgStage04_List.Columns.Add(colENTRTYPE);

            System.Windows.Forms.DataGridViewColumn col2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            col2.Name = "ENTRDOCNUM";
            col2.DataPropertyName = col2.Name;
            col2.ToolTipText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab030", "Numéro de la pièce");
            col2.HeaderText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab031", "Numéro");
            col2.Visible = true;
            dtgStage04_List.Columns.Add(col2);

            System.Windows.Forms.DataGridViewColumn col3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            col3.Name = "ENTRDATE";
            col3.DataPropertyName = col3.Name;
            col3.ToolTipText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab032", "Date de la pièce");
            col3.HeaderText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab033", "Date");
            // Dates and amounts in the list follow the formats stored in Signaletique, the same
            // formats used when loading an entry into the edit fields.
            col3.DefaultCellStyle.Format = VariablesGlobales.Globales.dbFAEG.Signaletique.DateFormat;
            col3.Width = 75;
            col3.Visible = true;
            dtgStage04_List.Columns.Add(col3);

            System.Windows.Forms.DataGridViewColumn col4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            col4.Name = "ENTRTTCAFF";
            col4.DataPropertyName = col4.Name;
            col4.ToolTipText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab034", "Montant total");
            col4.HeaderText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab035", "Montant");
            col4.DefaultCellStyle.Format = VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat;
            col4.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            col4.Visible = true;
            dtgStage04_List.Columns.Add(col4);

            System.Windows.Forms.DataGridViewColumn col4L1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            col4L1.Name = "CARTNUM";
            col4L1.DataPropertyName = col4L1.Name;
            col4L1.ToolTipText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab086", "Numéro de l'article");
            col4L1.HeaderText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab087", "Numéro");
            col4L1.Width = 60;
            col4L1.Visible = true;
            dtgStage04_List.Columns.Add(col4L1);

            // The list shows a single name column, in Dutch under the Dutch UI culture and in
            // French otherwise.
            if ((System.Threading.Thread.CurrentThread.CurrentUICulture == VariablesGlobales.Globales.DutchCulture))
            {
                System.Windows.Forms.DataGridViewColumn col4L2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                col4L2.Name = "CARTNAMENL";
                col4L2.DataPropertyName = col4L2.Name;
                col4L2.ToolTipText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab015", "Nom");
                col4L2.HeaderText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab015", "Nom");
                col4L2.Width = 170;
                col4L2.Visible = true;
                dtgStage04_List.Columns.Add(col4L2);
            }
            else
            {
                System.Windows.Forms.DataGridViewColumn col4L2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                col4L2.Name = "CARTNAMEFR";
                col4L2.DataPropertyName = col4L2.Name;
                col4L2.ToolTipText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab015", "Nom");
                col4L2.HeaderText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab015", "Nom");
                col4L2.Width = 170;
                col4L2.Visible = true;
                dtgStage04_List.Columns.Add(col4L2);
            }

            System.Windows.Forms.DataGridViewColumn col4L3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            col4L3.Name = "ENTRDETCOMMENT";
            col4L3.DataPropertyName = col4L3.Name;
            col4L3.ToolTipText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab092", "Commentaire");
            col4L3.HeaderText = VariablesGlobales.Globales.Get_Translation(RM, "msgLab092", "Commentaire");
            col4L3.Width = 290;
            col4L3.Visible = true;
            dtgStage04_List.Columns.Add(col4L3);

            // A period that can still be updated opens on a blank new entry. Otherwise the form
            // opens on the list, and the edit panel can only be reached by opening an entry.
            if ((VariablesGlobales.Globales.IsExercice_UpDatable(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode)))
            {
                Entries_Internes_New();
            }
            else
            {
                Entries_Internes_View(2);
                Entries_Internes_List();
            }

            // The status label shows only when the period's status equals 99. New, Save and Delete
            // are enabled only for an updatable period.
            tslInternesStatut.Visible = (VariablesGlobales.Globales.Get_Exercice_Statut(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode) == 99);
            tstEntries_Internes_New.Enabled = VariablesGlobales.Globales.IsExercice_UpDatable(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode);
            tstEntries_Internes_Save.Enabled = VariablesGlobales.Globales.IsExercice_UpDatable(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode);
            tstEntries_Internes_Delete.Enabled = VariablesGlobales.Globales.IsExercice_UpDatable(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode);
            // Passing false skips the check for the budget two periods ahead. It goes straight to
            // offering updates for every budget with budgstatutdef false and budgstatut below 3,
            // so those prompts appear when the form opens.
            Entries_Internes_BudgetsMaintainOnEntries(false);
        }

        /// <summary>
        /// Resets the edit panel for a fresh entry and marks it as new so the next save inserts.
        /// </summary>
        public void Entries_Internes_New()
        {
            // Clears the total and the date and amount errors left by an earlier entry.
            lblTotal.Text = "0";
            errorMain.SetError(txtDate, null);
            errorMain.SetError(txtStage03_HTVA, null);
            // DocInit is lowered before the fields are filled so their TextChanged events leave
            // DocModif false. It is raised again once filling is done.
            DocInit = false;
            DocModif = false;
            DocNew = true;
            // A new document number is fetched each time a blank entry starts, including right
            // after an insert.
            lblNumber_.Text = VariablesGlobales.Globales.dbFAEG.Get_NewEntryDocNum(4);
            txtDate.Text = VariablesGlobales.Globales.dbFAEG.Get_LastEntryDate(TypeSaisie, VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode);
            txtStage03_Ref.Text = "";
            txtStage03_Comment.Text = "";
            txtStage03_HTVA.Text = "";
            DocInit = true;
            // View 1 shows the edit panel and focuses the date. The Save button is then enabled
            // unless the period status is 99.
            Entries_Internes_View(1);
            Entries_Internes_MaintToolbar(true);
        }

        /// <summary>
        /// Saves the current entry. The steps run in order: field validation, which also returns
        /// the item id, then the budget confirmation, then an insert or an update. Any refusal
        /// stops before the database is touched.
        /// </summary>
        public void Entries_Internes_Save()
        {
            Int64 itemID = 0;
            string sSQL = "";
            if (Entries_Internes_Validated(out itemID))
            {
                if (Entries_Internes_Budget_Alerte(txtStage03_Ref.Text, VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode, Convert.ToDouble(txtStage03_HTVA.Text)))
                {
                    // Validation fills itemID from the item's cartid. A value of 0 leads to the
                    // "item number not valid" message instead of a write.
                    if ((itemID > 0))
                    {
                        Int64 DOCID = 0;
                        if ((DocNew))
                        {
                            // The header stores supplier 0, which is what Entries_Internes_List
                            // filters on. It also stores the date twice, as entry and due date,
                            // and the amount twice, as entrttcaff and entrttc.
                            sSQL = "insert into entries_items (entrdatecrea, entrdatemodif, entrtype, entrdocnum, entrsupid, entrperiod, entrdate, entrduedate, entrttcaff, entrttc, entrvcstype, entrvcstxt, entrcomment) values('" + DateTime.Now + "','" + DateTime.Now + "'," + TypeSaisie + ",'" + lblNumber_.Text + "'," + 0 + "," + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + ",'" + txtDate.Text.Replace("'", "''") + "','" + txtDate.Text.Replace("'", "''") + "'," + Convert.ToDouble(txtStage03_HTVA.Text) + "," + Convert.ToDouble(txtStage03_HTVA.Text) + ",0,'','')";
                            VariablesGlobales.Globales.dbFAEG.Save_DataSet(sSQL);
                            // Reads back the id of the header just inserted. It becomes
                            // entrdetdocid, the link from the detail line to its header.
                            DOCID = VariablesGlobales.Globales.dbFAEG.Get_LastID("entries_items", "entrid");
                            // Exactly one detail line is written, with line number 0. It carries
                            // the amount as entrdetbase and holds the user's comment.
                            sSQL = "insert into entries_items_details (entrdetdatecrea,entrdetdatemodif,entrdettype,entrdetdocnum,entrdetdocid,entrdetiteid,entrdetdoclin,entrdetdoccol,entrdetvat,entrdetbaseaff,entrdetbase,entrdetvatid,entrdetvatrat,entrdetvatcode,entrdetcomment) values('" + DateTime.Now + "','" + DateTime.Now + "'," + TypeSaisie + ",'" + lblNumber_.Text + "'," + DOCID + "," + itemID + "," + 0 + ",0,0," + Convert.ToDouble(txtStage03_HTVA.Text) + "," + Convert.ToDouble(txtStage03_HTVA.Text) + ",0,0,'','" + txtStage03_Comment.Text.Replace("'", "''") + "')";
                            VariablesGlobales.Globales.dbFAEG.Save_DataSet(sSQL);
                            // After an insert the form starts a new blank entry: a new number,
                            // DocModif cleared, and Save enabled again.
                            Entries_Internes_New();
                        }
                        else
                        {
                            // The update targets the ENTRID of the list's selected row. It assumes
                            // that row is still the one opened through Entries_Internes_Load.
                            sSQL = "update entries_items set entrdatemodif = '" + DateTime.Now + "',entrtype = " + TypeSaisie + ",entrdocnum = '" + lblNumber_.Text + "',entrsupid = " + 0 + ",entrperiod = " + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + ",entrdate = '" + txtDate.Text.Replace("'", "''") + "',entrduedate = '" + txtDate.Text.Replace("'", "''") + "',entrttcaff = " + Convert.ToDouble(txtStage03_HTVA.Text) + ",entrttc = " + Convert.ToDouble(txtStage03_HTVA.Text) + ",entrvcstype = 0,entrvcstxt = '',entrcomment = '' where entrid = " + dtgStage04_List.SelectedRows[0].Cells["ENTRID"].Value;
                            VariablesGlobales.Globales.dbFAEG.Save_DataSet(sSQL);
                            DOCID = System.Convert.ToInt64(dtgStage04_List.SelectedRows[0].Cells["ENTRID"].Value.ToString());
                            // The entry's existing detail lines are removed and replaced by the
                            // single line inserted next, so an update leaves exactly one detail
                            // line.
                            VariablesGlobales.Globales.dbFAEG.Get_Dataset("delete * from entries_items_details where entrdetdocid = " + DOCID);
                            sSQL = "insert into entries_items_details (entrdetdatecrea,entrdetdatemodif,entrdettype,entrdetdocnum,entrdetdocid,entrdetiteid,entrdetdoclin,entrdetdoccol,entrdetvat,entrdetbaseaff,entrdetbase,entrdetvatid,entrdetvatrat,entrdetvatcode,entrdetcomment) values('" + DateTime.Now + "','" + DateTime.Now + "'," + TypeSaisie + ",'" + lblNumber_.Text + "'," + DOCID + "," + itemID + "," + 0 + ",0,0," + Convert.ToDouble(txtStage03_HTVA.Text) + "," + Convert.ToDouble(txtStage03_HTVA.Text) + ",0,0,'','" + txtStage03_Comment.Text.Replace("'", "''") + "')";
                            VariablesGlobales.Globales.dbFAEG.Save_DataSet(sSQL);
                            // After an update the form stays on the same document, with DocModif
                            // cleared and Save disabled until the next edit.
                            DocModif = false;
                            Entries_Internes_MaintToolbar(false);
                        }
                        // Set only on the insert and update paths, so closing the form will check
                        // the budget two periods ahead.
                        UpDateBud = true;
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab039", "Impossible d'enregistrer la saisie !") + "\n" + VariablesGlobales.Globales.Get_Translation(RM, "msgLab085", "Le champ 'Numéro d'article' n'est pas valide !"), this.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    }
                }
                else
                {
                    txtStage03_HTVA.SelectAll();
                    txtStage03_HTVA.Focus();
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab039", "Impossible d'enregistrer la saisie !") + "\n" + VariablesGlobales.Globales.Get_Translation(RM, "msgLab040", "(Certaines zones ne sont pas valides)"), this.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Fills the edit panel from a saved entry and marks it as existing, so the next save
        /// updates it.
        /// </summary>
        public void Entries_Internes_Load(Int64 entryID)
        {
            errorMain.SetError(txtDate, null);
            errorMain.SetError(txtStage03_HTVA, null);
            DocInit = false;
            DocModif = false;
            DocNew = false;
            // The join returns one row per detail line whose item exists. Only the first row is
            // read. With no row, the fields keep their previous contents, but DocNew is still
            // cleared.
            var _with3 = VariablesGlobales.Globales.dbFAEG.Get_Dataset("select * from entries_items,entries_items_details,items where entrid = " + entryID + " and entrid = entrdetdocid and entrdetiteid = cartid order by entrid");
            if (_with3.Tables[0].Rows.Count > 0)
            {
                // TypeSaisie takes the loaded entry's type, so a later save or list uses that
                // type.
                TypeSaisie = System.Convert.ToInt32(_with3.Tables[0].Rows[0]["entrtype"].ToString());
                lblNumber_.Text = _with3.Tables[0].Rows[0]["entrdocnum"].ToString();
                // The stored date and base amount are reformatted with the Signaletique formats,
                // the same formats the Enter handlers produce.
                txtDate.Text = System.Convert.ToDateTime(_with3.Tables[0].Rows[0]["entrdate"]).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.DateFormat);
                txtStage03_Ref.Text = _with3.Tables[0].Rows[0]["cartnum"].ToString();
                txtStage03_Comment.Text = _with3.Tables[0].Rows[0]["entrdetcomment"].ToString();
                txtStage03_HTVA.Text = Convert.ToDouble(_with3.Tables[0].Rows[0]["entrdetbase"].ToString()).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
            }
            DocInit = true;
            Entries_Internes_View(1);
            // For a period that can no longer be updated, the whole document group is disabled, so
            // the entry can be viewed but not edited.
            grbDocument.Enabled = VariablesGlobales.Globales.IsExercice_UpDatable(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode);
            Entries_Internes_MaintToolbar(true);
        }

        /// <summary>
        /// Offers to refresh realised amounts in budgets by opening frmAutoBudgets modally, once
        /// for each budget the user accepts.
        /// </summary>
        private void Entries_Internes_BudgetsMaintainOnEntries(bool isEntries)
        {
            bool mustUpdate = false;
            DataSet tblBudget = new DataSet();
            DataRow rowBudget = null;
            // With true, it first looks for a budget of the current period plus two whose
            // budgstatut is below 3; for period N, that is budgperiode N+2. Each row found is
            // offered. Yes runs the update, and No marks the budget with budgstatutdef false. The
            // answer for the last row decides whether the general pass below runs.
            if ((isEntries))
            {
                tblBudget = VariablesGlobales.Globales.dbFAEG.Get_Dataset("select budgperiode from budgets_items where budgperiode = '" + (System.Convert.ToInt32(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode) + 2).ToString() + "' and budgstatut < 3 order by budgperiode");
                if ((tblBudget.Tables.Count > 0))
                {
                    if ((tblBudget.Tables[0].Rows.Count > 0))
                    {
                        foreach (DataRow rowBudget_loopVariable in tblBudget.Tables[0].Rows)
                        {
                            rowBudget = rowBudget_loopVariable;
                            if (System.Windows.Forms.MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab100", "Les montants réalisés renseignés dans le budget suivant doivent être mis à jour :") + " " + rowBudget["budgperiode"].ToString() + "\n" + VariablesGlobales.Globales.Get_Translation(RM, "msgLab099", "Voulez-vous mettre ces montants à jour ?"), this.Text, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes)
                            {
                                this.Refresh();
                                frmAutoBudgets frmAutoBudgets_ = new frmAutoBudgets("CPT", rowBudget["budgperiode"].ToString());
                                frmAutoBudgets_.ShowDialog();
                                frmAutoBudgets_.Close();
                                mustUpdate = true;
                            }
                            else
                            {
                                // Budgets declined here are marked budgstatutdef false. The
                                // general pass below and the one run at the next form opening will
                                // offer them again.
                                VariablesGlobales.Globales.dbFAEG.Save_DataSet("update budgets_items set budgstatutdef = false where budgperiode = '" + rowBudget["budgperiode"].ToString() + "'");
                                mustUpdate = false;
                            }
                        }
                    }
                }
            }
            else
            {
                // With false, the general pass runs unconditionally.
                mustUpdate = true;
            }

            if ((mustUpdate))
            {
                // Offers every budget still marked budgstatutdef false and below status 3, in
                // period order, one prompt per budget. No is the default button.
                tblBudget = VariablesGlobales.Globales.dbFAEG.Get_Dataset("select budgperiode from budgets_items where budgstatutdef = false and budgstatut < 3 order by budgperiode");
                if ((tblBudget.Tables.Count > 0))
                {
                    if ((tblBudget.Tables[0].Rows.Count > 0))
                    {
                        foreach (DataRow rowBudget_loopVariable in tblBudget.Tables[0].Rows)
                        {
                            rowBudget = rowBudget_loopVariable;
                            if (System.Windows.Forms.MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab100", "Les montants réalisés renseignés dans le budget suivant doivent être mis à jour :") + " " + rowBudget["budgperiode"].ToString() + "\n" + VariablesGlobales.Globales.Get_Translation(RM, "msgLab099", "Voulez-vous mettre ces montants à jour ?"), this.Text, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes)
                            {
                                this.Refresh();
                                frmAutoBudgets frmAutoBudgets_ = new frmAutoBudgets("CPT", rowBudget["budgperiode"].ToString());
                                frmAutoBudgets_.ShowDialog();
                                frmAutoBudgets_.Close();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the cartid of the item whose cartnum equals the text, with a null argument
        /// treated as empty.
        /// </summary>
        private Int64 Entries_Internes_GetItemID(string paramID)
        {
            Int64 _getEntries_Internes_GetItemID = 0;
            _getEntries_Internes_GetItemID = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = '" + (paramID ?? "").Replace("'", "''") + "'");
            return _getEntries_Internes_GetItemID;
        }

        /// <summary>
        /// Returns true for any entry id, so Entries_Internes_Delete goes straight on to its
        /// confirmation prompt.
        /// </summary>
        public bool Entries_Internes_DeleteOk(Int64 entryID)
        {
            bool _getEntries_Internes_DeleteOk = false;
            _getEntries_Internes_DeleteOk = true;
            return _getEntries_Internes_DeleteOk;
        }

        /// <summary>
        /// Deletes a saved entry after a Yes confirmation. Nothing happens while DocModif is set,
        /// so unsaved edits must be saved or discarded first.
        /// </summary>
        public void Entries_Internes_Delete(Int64 entryID)
        {
            if ((DocModif == false))
            {
                if ((Entries_Internes_DeleteOk(entryID)))
                {
                    if (System.Windows.Forms.MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab082", "Voulez-vous supprimer cette saisie ?"), this.Text, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.Yes)
                    {
                        // Both the header and its detail lines are removed, keyed by the same
                        // entry id.
                        VariablesGlobales.Globales.dbFAEG.Save_DataSet("delete * from entries_items where entrID = " + entryID);
                        VariablesGlobales.Globales.dbFAEG.Save_DataSet("delete * from entries_items_details where entrdetdocid = " + entryID);
                        // The list grid is rebound to a fresh query before a blank entry is
                        // started.
                        TblEntries = VariablesGlobales.Globales.dbFAEG.Get_Dataset("select * from entries_items,customers where entrtype = " + TypeSaisie + " and entrsupid = custid order by entrdocnum").Tables[0];
                        dtgStage04_List.DataSource = TblEntries;
                        Entries_Internes_New();
                    }
                }
                // Runs whether or not the user confirmed, so Save ends disabled even when
                // Entries_Internes_New had enabled it.
                Entries_Internes_MaintToolbar(false);
            }
        }

        /// <summary>
        /// Loads the saved entries of the current type and period into the list grid.
        /// </summary>
        private void Entries_Internes_List()
        {
            // sSQL first holds the period text, which the next statement embeds in the query.
            string sSQL = VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode;
            DataTable W_TBLTMP = new DataTable();
            try
            {
                // Joining details and items gives one grid row per detail line. An entry without a
                // detail line, or whose item no longer exists, does not appear.
                sSQL = "select * from entries_items,entries_items_details,items where entrtype = " + TypeSaisie + " and entrsupid = 0 and entrperiod = '" + sSQL + "' and entrid = entrdetdocid and cartid = entrdetiteid order by entrdocnum";
                W_TBLTMP = VariablesGlobales.Globales.dbFAEG.Get_Dataset(sSQL).Tables[0];
                dtgStage04_List.DataSource = W_TBLTMP;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.ToString());
            }

            // Focus moves to the list only when it has rows.
            if ((dtgStage04_List.RowCount > 0))
                dtgStage04_List.Focus();
        }

        /// <summary>
        /// Looks up the typed item number among non-deleted items whose cartimputable is false.
        /// </summary>
        public void Entries_Internes_Account_Find()
        {
            string sSQL = "";
            DataTable W_TBLTMP = new DataTable();
            try
            {
                // An empty field builds a query that is never executed. The table stays empty, so
                // the prefix search below runs with just '%' and lists every matching item.
                if (txtStage03_Ref.Text.Length == 0)
                {
                    sSQL = "select cartid,cartnum,cartnamefr,cartnamenl,cartcode,cartcha,cartcla from items where cartdeleted = false and cartimputable = false order by carttype,cartnum";
                }
                else
                {
                    // A non-empty field is first matched exactly. When no row matches, the prefix
                    // search runs instead; for example, "R1" with no exact match becomes cartnum
                    // like 'R1%'.
                    sSQL = "select cartid,cartnum,cartnamefr,cartnamenl,cartcode,cartcha,cartcla from items where cartnum = '" + txtStage03_Ref.Text.Replace("'", "''") + "' and cartdeleted = false and cartimputable = false order by carttype,cartnum";
                    W_TBLTMP = VariablesGlobales.Globales.dbFAEG.Get_Dataset(sSQL).Tables[0];
                    dtgStage03_Account.DataSource = W_TBLTMP;
                }

                if ((W_TBLTMP.Rows.Count == 0))
                {
                    sSQL = "select cartid,cartnum,cartnamefr,cartnamenl,cartcode,cartcha,cartcla from items where cartnum like('" + txtStage03_Ref.Text.Replace("'", "''") + "%') and cartdeleted = false and cartimputable = false order by carttype,cartnum";
                    W_TBLTMP = VariablesGlobales.Globales.dbFAEG.Get_Dataset(sSQL).Tables[0];
                    dtgStage03_Account.DataSource = W_TBLTMP;
                }

                if (W_TBLTMP.Rows.Count > 0)
                {
                    errorMain.SetError(txtStage03_Ref, null);
                    // Several matches open the picker for the user to choose. A single match fills
                    // the field directly.
                    if ((W_TBLTMP.Rows.Count > 1))
                    {
                        dtgStage03_Account.Visible = true;
                        dtgStage03_Account.Focus();
                    }
                    else
                    {
                        // Entries_Internes_Item_Imputable returns true for every item, so a single
                        // match always fills the field. The number is trimmed, the label is read
                        // from the CARTNAME column of the current language, the picker is hidden
                        // and focus moves to the comment.
                        if (Entries_Internes_Item_Imputable(System.Convert.ToInt64(dtgStage03_Account.Rows[0].Cells["CARTID"].Value.ToString()), VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode))
                        {
                            txtStage03_Ref.Text = dtgStage03_Account.Rows[0].Cells["CARTNUM"].Value.ToString().Trim();
                            lblStage03_Lib.Text = dtgStage03_Account.Rows[0].Cells["CARTNAME" + VariablesGlobales.Globales.CurrentLanguage].Value.ToString().Trim();
                            dtgStage03_Account.Visible = false;
                            txtStage03_Comment.Focus();
                        }
                        else
                        {
                            lblStage03_Lib.Text = "";
                            System.Windows.Forms.MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab084", "Impossible d'imputer sur cet article !") + "\n" + "(" + txtStage03_Ref.Text.Trim() + ")", this.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                            errorMain.SetError(txtStage03_Ref, VariablesGlobales.Globales.Get_Translation(RM, "msgLab082", "Impossible d'imputer sur cet article !"));
                        }
                    }
                }
                else
                {
                    // With no match at all, the item is looked up again without the cartimputable
                    // filter, to tell an existing item apart from an unknown number.
                    dtgStage03_Account.Visible = false;
                    sSQL = "select cartimputable from items where cartnum = '" + txtStage03_Ref.Text.Replace("'", "''") + "' and cartdeleted = false order by carttype,cartnum";
                    W_TBLTMP = VariablesGlobales.Globales.dbFAEG.Get_Dataset(sSQL).Tables[0];
                    dtgStage03_Account.DataSource = W_TBLTMP;

                    if ((W_TBLTMP.Rows.Count > 0))
                    {
                        // The boolean flag's text is upper-cased, so "False" compares equal to
                        // "FALSE". A missing item number produces the "does not exist" message
                        // instead.
                        if (W_TBLTMP.Rows[0]["cartimputable"].ToString().ToUpper().CompareTo("FALSE") == 0)
                        {
                            lblStage03_Lib.Text = "";
                            System.Windows.Forms.MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab084", "Impossible d'imputer sur cet article !") + "\n" + "(" + txtStage03_Ref.Text.Trim() + ")", this.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                            errorMain.SetError(txtStage03_Ref, VariablesGlobales.Globales.Get_Translation(RM, "msgLab084", "Impossible d'imputer sur cet article !"));
                        }
                    }
                    else
                    {
                        lblStage03_Lib.Text = "";
                        System.Windows.Forms.MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab054", "Ce numéro d'article n'existe pas !"), this.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    }
                    // On every no-match path the reference text is selected and focused for
                    // retyping.
                    txtStage03_Ref.SelectAll();
                    txtStage03_Ref.Focus();
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Same lookup as the version without arguments, but over every non-deleted item whatever
        /// its cartimputable flag. It is chosen when SignProvRegion equals 1.
        /// </summary>
        public void Entries_Internes_Account_Find(bool AllItem)
        {
            string sSQL = "";
            DataTable W_TBLTMP = new DataTable();
            try
            {
                // Unlike the version without arguments, an empty field runs a query for all
                // non-deleted items. The prefix search follows only if that returns nothing.
                if (txtStage03_Ref.Text.Length == 0)
                {
                    sSQL = "select cartid,cartnum,cartnamefr,cartnamenl,cartcode,cartcha,cartcla from items where cartdeleted = false order by carttype,cartnum";
                }
                else
                {
                    sSQL = "select cartid,cartnum,cartnamefr,cartnamenl,cartcode,cartcha,cartcla from items where cartnum = '" + txtStage03_Ref.Text.Replace("'", "''") + "' and cartdeleted = false order by carttype,cartnum";
                }
                W_TBLTMP = VariablesGlobales.Globales.dbFAEG.Get_Dataset(sSQL).Tables[0];
                dtgStage03_Account.DataSource = W_TBLTMP;

                if ((W_TBLTMP.Rows.Count == 0))
                {
                    sSQL = "select cartid,cartnum,cartnamefr,cartnamenl,cartcode,cartcha,cartcla from items where cartnum like('" + txtStage03_Ref.Text.Replace("'", "''") + "%') and cartdeleted = false order by carttype,cartnum";
                    W_TBLTMP = VariablesGlobales.Globales.dbFAEG.Get_Dataset(sSQL).Tables[0];
                    dtgStage03_Account.DataSource = W_TBLTMP;
                }

                if (W_TBLTMP.Rows.Count > 0)
                {
                    errorMain.SetError(txtStage03_Ref, null);
                    // Several rows open the picker. One row fills the number and label, hides the
                    // picker and moves to the comment.
                    if ((W_TBLTMP.Rows.Count > 1))
                    {
                        dtgStage03_Account.Visible = true;
                        dtgStage03_Account.Focus();
                    }
                    else
                    {
                        txtStage03_Ref.Text = dtgStage03_Account.Rows[0].Cells["CARTNUM"].Value.ToString().Trim();
                        lblStage03_Lib.Text = dtgStage03_Account.Rows[0].Cells["CARTNAME" + VariablesGlobales.Globales.CurrentLanguage].Value.ToString().Trim();
                        dtgStage03_Account.Visible = false;
                        txtStage03_Comment.Focus();
                    }
                }
                else
                {
                    // With no rows, the label is cleared and an "item does not exist" message and
                    // error are shown.
                    lblStage03_Lib.Text = "";
                    System.Windows.Forms.MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab101", "Article inexistant !") + "\n" + "(" + txtStage03_Ref.Text.Trim() + ")", this.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    errorMain.SetError(txtStage03_Ref, VariablesGlobales.Globales.Get_Translation(RM, "msgLab101", "Article inexistant !"));
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Copies the picker's selected row into the reference field and label. Callers check that
        /// a row is selected; any exception is shown in a message box.
        /// </summary>
        public void Entries_Internes_Account_Load()
        {
            try
            {
                // Entries_Internes_Item_Imputable returns true for every item, so the fill branch
                // runs and focus moves to the comment.
                if (Entries_Internes_Item_Imputable(System.Convert.ToInt64(dtgStage03_Account.SelectedRows[0].Cells["CARTID"].Value.ToString()), VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode))
                {
                    txtStage03_Ref.Text = dtgStage03_Account.SelectedRows[0].Cells["CARTNUM"].Value.ToString().Trim();
                    lblStage03_Lib.Text = dtgStage03_Account.SelectedRows[0].Cells["CARTNAME" + VariablesGlobales.Globales.CurrentLanguage].Value.ToString().Trim();
                    txtStage03_Comment.Focus();
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab084", "Impossible d'imputer sur cet article !") + "\n" + "(" + dtgStage03_Account.SelectedRows[0].Cells["CARTNUM"].Value.ToString().Trim() + ")", this.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    errorMain.SetError(txtStage03_Ref, VariablesGlobales.Globales.Get_Translation(RM, "msgLab084", "Impossible d'imputer sur cet article !"));
                    txtStage03_Ref.Focus();
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.ToString());
            }

        }

        /// <summary>
        /// Copies the selected picker row without the imputability call. It is used when
        /// SignProvRegion equals 1.
        /// </summary>
        public void Entries_Internes_Account_Load(bool AllItems)
        {
            try
            {
                txtStage03_Ref.Text = dtgStage03_Account.SelectedRows[0].Cells["CARTNUM"].Value.ToString().Trim();
                lblStage03_Lib.Text = dtgStage03_Account.SelectedRows[0].Cells["CARTNAME" + VariablesGlobales.Globales.CurrentLanguage].Value.ToString().Trim();
                txtStage03_Comment.Focus();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.ToString());
            }

        }

        /// <summary>
        /// Returns true for every item and period, without a database lookup.
        /// </summary>
        private bool Entries_Internes_Item_Imputable(Int64 ItemID, string Periode)
        {
            bool _getEntries_Internes_Item_Imputable = false;
            _getEntries_Internes_Item_Imputable = true;
            return _getEntries_Internes_Item_Imputable;
        }

        /// <summary>
        /// Reads cartimputable for the item and returns false when the text is "TRUE" in any case
        /// or when it is empty. Any other text, such as "False", returns true.
        /// </summary>
        private bool Entries_Internes_Item_Not_Imputable(Int64 ItemID, string Periode)
        {
            bool _getEntries_Internes_Item_Not_Imputable = true;
            string imputable = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalar("select cartimputable from items where cartid = " + ItemID);
            if (imputable.Length > 0)
            {
                if (imputable.ToUpper().CompareTo("TRUE") == 0)
                {
                    _getEntries_Internes_Item_Not_Imputable = false;
                }
            }
            else
            {
                _getEntries_Internes_Item_Not_Imputable = false;
            }
            return _getEntries_Internes_Item_Not_Imputable;
        }

        /// <summary>
        /// Checks the amount against the budget recorded for the item in the period. It returns
        /// false only when the user answers No to a warning, and No is the default button.
        /// </summary>
        private bool Entries_Internes_Budget_Alerte(string ItemNum, string Periode, double ItemAmount)
        {
            bool _getEntries_Internes_Budget_Alerte = false;
            // Reads budgdetbudact for the item number in this period, among details with a
            // non-zero budgdetbudid.
            double ItemBudget = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select budgdetbudact from budgets_items_details,items where budgdetiteid = cartid and cartnum = '" + (ItemNum ?? "").Replace("'", "''") + "' and budgdetbudid <> " + 0 + " and budgdetperiode = '" + Periode + "'");
            _getEntries_Internes_Budget_Alerte = true;
            // A zero budget triggers a confirmation whatever the amount.
            if ((ItemBudget == 0d))
            {
                if (System.Windows.Forms.MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab093", "Aucun montant n'a été porté au budget de cet article !") + "\n" + VariablesGlobales.Globales.Get_Translation(RM, "msgLab095", "Voulez-vous confirmer ce montant ?"), this.Text, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.No)
                {
                    _getEntries_Internes_Budget_Alerte = false;
                }
            }
            else
            {
                // A non-zero budget below the amount also asks for confirmation. For example, a
                // budget of 500 with an amount of 650 prompts, while 400 passes silently.
                if ((ItemBudget < ItemAmount))
                {
                    if (System.Windows.Forms.MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab094", "Le montant porté au budget de cet article n'est pas suffisant !") + "\n" + VariablesGlobales.Globales.Get_Translation(RM, "msgLab095", "Voulez-vous confirmer ce montant ?"), this.Text, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.No)
                    {
                        _getEntries_Internes_Budget_Alerte = false;
                    }
                }
            }
            return _getEntries_Internes_Budget_Alerte;
        }

        /// <summary>
        /// Switches between the two panels.
        /// </summary>
        public void Entries_Internes_View(int viewnumparam)
        {
            switch (viewnumparam)
            {
                // View 1 shows the edit panel and focuses the date.
                case 1:
                    {
                        pnlStage1.Visible = true;
                        pnlStage4.Visible = false;
                        txtDate.Focus();
                        break;
                    }

                // View 2 shows the list and clears DocNew and DocModif. From there Save reports
                // nothing to save until a field is edited.
                case 2:
                    {
                        DocNew = false;
                        DocModif = false;
                        pnlStage1.Visible = false;
                        pnlStage4.Visible = true;
                        txtDate.Focus();
                        break;
                    }

                // Any other value shows the edit panel without moving focus.
                default:
                    {
                        pnlStage1.Visible = true;
                        pnlStage4.Visible = false;
                        break;
                    }
            }
        }

        /// <summary>
        /// Checks the date, document number, amount and item, setting or clearing one error per
        /// field. Every check runs even after a failure, so all invalid fields are flagged
        /// together. itemID is set only when the item exists.
        /// </summary>
        public bool Entries_Internes_Validated(out Int64 itemID)
        {
            itemID = 0;
            bool _getEntries_Internes_Validated = true;
            if (txtDate.TextLength == 0)
            {
                errorMain.SetError(txtDate, VariablesGlobales.Globales.Get_Translation(RM, "msgLab046", "Le champ 'Date' ne peut pas être vide !"));
                _getEntries_Internes_Validated = false;
            }
            else
            {
                errorMain.SetError(txtDate, null);
            }

            if (lblNumber_.Text.Length == 0)
            {
                errorMain.SetError(lblNumber_, VariablesGlobales.Globales.Get_Translation(RM, "msgLab050", "Le champ 'Numéro de la pièce' ne peut pas être vide !"));
                _getEntries_Internes_Validated = false;
            }
            else
            {
                errorMain.SetError(lblNumber_, null);
            }

            if (txtStage03_HTVA.Text.Length == 0)
            {
                errorMain.SetError(txtStage03_HTVA, VariablesGlobales.Globales.Get_Translation(RM, "msgLab083", "Le champ 'Montant' ne peut pas être vide !"));
                _getEntries_Internes_Validated = false;
            }
            else
            {
                errorMain.SetError(txtStage03_HTVA, null);
                if (!double.TryParse(txtStage03_HTVA.Text, out double parsedAmount))
                {
                    errorMain.SetError(txtStage03_HTVA, VariablesGlobales.Globales.Get_Translation(RM, "msgLab049", "Le champ 'Montant' n'est pas valide !"));
                    _getEntries_Internes_Validated = false;
                }
            }

            // Any non-deleted item with this exact number is accepted, whatever its cartimputable
            // value; both branches clear the error and return its cartid.
            DataSet tblItem = VariablesGlobales.Globales.dbFAEG.Get_Dataset("select cartid,cartimputable from items where cartnum = '" + txtStage03_Ref.Text.Replace("'", "''") + "' and cartdeleted = false");
            if (tblItem.Tables[0].Rows.Count > 0)
            {
                if (tblItem.Tables[0].Rows[0]["cartimputable"].ToString().ToUpper().CompareTo("FALSE") == 0)
                {
                    errorMain.SetError(txtStage03_Ref, null);
                    itemID = Convert.ToInt64(tblItem.Tables[0].Rows[0]["cartid"].ToString());
                }
                else
                {
                    errorMain.SetError(txtStage03_Ref, null);
                    itemID = Convert.ToInt64(tblItem.Tables[0].Rows[0]["cartid"].ToString());
                }
            }
            else
            {
                // An unknown item number fails validation and leaves itemID at 0.
                errorMain.SetError(txtStage03_Ref, VariablesGlobales.Globales.Get_Translation(RM, "msgLab054", "Ce numéro d'article n'existe pas !"));
                _getEntries_Internes_Validated = false;
            }
            return _getEntries_Internes_Validated;
        }

        /// <summary>
        /// Normalizes typed date text into the Signaletique DateFormat and returns false when it
        /// cannot.
        /// </summary>
        private bool Entries_Internes_ValideDocDate(string docdateparam, out string docdateformat)
        {
            bool _getEntries_Internes_ValideDocDate = true;
            docdateformat = "";

            // Empty input becomes today's date and counts as valid.
            if (docdateparam.Length == 0)
            {
                docdateformat = System.DateTime.Now.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.DateFormat);
            }
            else
            {
                // Text that DateTime.TryParse accepts under the current culture is reformatted as
                // it is.
                if ((DateTime.TryParse(docdateparam, out DateTime value)))
                {
                    docdateformat = Convert.ToDateTime(value).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.DateFormat);
                }
                else
                {
                    // Otherwise only digit strings of 4 or 8 characters are tried. Four characters
                    // get the period text appended to make eight. The eight characters are split
                    // as 2/2/4 with slashes and parsed again, so the culture decides whether the
                    // first pair is read as day or month.
                    if (docdateparam.Length == 4 | docdateparam.Length == 8)
                    {
                        if (docdateparam.Length == 4)
                        {
                            docdateparam = docdateparam + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode;
                        }
                        if ((DateTime.TryParse(docdateparam.Substring(0, 2) + "/" + docdateparam.Substring(2, 2) + "/" + docdateparam.Substring(4, 4), out value)))
                        {
                            docdateformat = Convert.ToDateTime(value).ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.DateFormat);
                        }
                        else
                        {
                            _getEntries_Internes_ValideDocDate = false;
                        }
                    }
                    else
                    {
                        _getEntries_Internes_ValideDocDate = false;
                    }
                }
            }
            return _getEntries_Internes_ValideDocDate;
        }

        /// <summary>
        /// Enables or disables Save only when the period status is not 99. At status 99, Save keeps
        /// the state set by Init.
        /// </summary>
        private void Entries_Internes_MaintToolbar(bool paramEnabled)
        {
            if ((VariablesGlobales.Globales.Get_Exercice_Statut(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode) != 99))
            {
                tstEntries_Internes_Save.Enabled = paramEnabled;
            }
        }

        /// <summary>
        /// Save runs only when DocModif shows an edit since the entry was opened or last saved.
        /// </summary>
        private void tstEntries_Internes_Save_Click(object sender, System.EventArgs e)
        {
            if (DocModif)
                Entries_Internes_Save();
            else
                System.Windows.Forms.MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab058", "Il n'y a aucune saisie à enregistrer !"), this.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
        }

        /// <summary>
        /// Delete requires a selected list row and a document that is not new. The Int32 id widens
        /// to the Int64 parameter.
        /// </summary>
        private void tstEntries_Internes_Delete_Click(object sender, System.EventArgs e)
        {
            if ((dtgStage04_List.SelectedRows.Count > 0 && (DocNew == false)))
            {
                Entries_Internes_Delete(System.Convert.ToInt32(dtgStage04_List.SelectedRows[0].Cells["ENTRID"].Value.ToString()));
            }
        }

        /// <summary>
        /// Opens the entry whose ENTRID is in the selected list row.
        /// </summary>
        private void tstEntries_Internes_Open_Click(object sender, System.EventArgs e)
        {
            if ((dtgStage04_List.SelectedRows.Count > 0))
                Entries_Internes_Load(System.Convert.ToInt32(dtgStage04_List.SelectedRows[0].Cells["ENTRID"].Value.ToString()));
        }

        /// <summary>
        /// Shows the list panel, then reloads the list from the database.
        /// </summary>
        private void tstEntries_Internes_List_Click(object sender, System.EventArgs e)
        {
            Entries_Internes_View(2);
            Entries_Internes_List();
        }

        /// <summary>
        /// When there are unsaved edits, a new entry starts only after the user confirms the
        /// discard. No is the default button.
        /// </summary>
        private void tstEntries_Internes_New_Click(object sender, System.EventArgs e)
        {
            if (DocModif)
            {
                if (System.Windows.Forms.MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab041", "Les données actuelles n'ont pas été sauvegardées.") + "\n" + VariablesGlobales.Globales.Get_Translation(RM, "msgLab042", "Voulez-vous continuer sans sauvegarder ?"), this.Text, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes)
                {
                    Entries_Internes_New();
                }
            }
            else
            {
                Entries_Internes_New();
            }
        }

        /// <summary>
        /// Clears the date error once the field passes validation.
        /// </summary>
        private void txtDate_Validated(object sender, System.EventArgs e)
        {
            errorMain.SetError(txtDate, null);
        }

        /// <summary>
        /// Counts typing as an edit only after New or Load has finished filling the fields.
        /// </summary>
        private void txtDate_TextChanged(object sender, System.EventArgs e)
        {
            if (DocInit)
            {
                DocModif = true;
            }
        }

        /// <summary>
        /// ConsoleKey.Enter converts to 13, the carriage-return character Enter produces. Marking
        /// it handled stops the TextBox from processing it, while KeyDown does the navigation.
        /// </summary>
        private void txtDate_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if ((e.KeyChar == (char)Convert.ToInt16(ConsoleKey.Enter)))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// On Enter without Shift, the date is normalized and written back, then compared by year
        /// with the period. Shift+Enter does nothing here.
        /// </summary>
        private void txtDate_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            string docdateformat = "";
            if ((e.KeyCode == System.Windows.Forms.Keys.Enter | e.KeyCode == System.Windows.Forms.Keys.Return))
            {
                if (!e.Shift)
                {
                    if (Entries_Internes_ValideDocDate(txtDate.Text, out docdateformat))
                    {
                        txtDate.Text = docdateformat;
                        // The formatted text is parsed back under the current culture, so
                        // DateFormat output must be readable in that culture. A year different
                        // from the period text asks for confirmation; answering No leaves focus in
                        // the date.
                        if (Convert.ToDateTime(txtDate.Text).ToString("yyyy").CompareTo(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode) != 0)
                        {
                            if (System.Windows.Forms.MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab062", "Cette date est en dehors de l'exercice en cours !") + "\n" + VariablesGlobales.Globales.Get_Translation(RM, "msgLab063", "Voulez-vous confirmer cette date ?"), this.Text, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.Yes)
                            {
                                txtStage03_Ref.SelectAll();
                                txtStage03_Ref.Focus();
                            }
                        }
                        else
                        {
                            txtStage03_Ref.SelectAll();
                            txtStage03_Ref.Focus();
                        }
                    }
                    else
                    {
                        // An unusable date shows a format message and reselects the text.
                        System.Windows.Forms.MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab064", "Le format de la date n'est pas valide"), this.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                        txtDate.SelectAll();
                        txtDate.Focus();
                    }
                }
            }
        }

        private void txtStage03_Ref_TextChanged(object sender, System.EventArgs e)
        {
            if (DocInit)
            {
                DocModif = true;
            }
        }

        private void txtStage03_Ref_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if ((e.KeyChar == (char)Convert.ToInt16(ConsoleKey.Enter)))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// On Enter, starts an item lookup. SignProvRegion equal to 1 selects the lookup over all
        /// items; any other value selects the one restricted to cartimputable false.
        /// </summary>
        private void txtStage03_Ref_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if ((e.KeyCode == System.Windows.Forms.Keys.Enter | e.KeyCode == System.Windows.Forms.Keys.Return))
            {
                if (!e.Shift)
                {
                    // An empty field lists every candidate item in the picker.
                    if (txtStage03_Ref.Text.Length == 0)
                    {
                        if ((VariablesGlobales.Globales.dbFAEG.Signaletique.SignProvRegion == 1))
                        {
                            Entries_Internes_Account_Find(true);
                        }
                        else
                        {
                            Entries_Internes_Account_Find();
                        }
                    }
                    else
                    {
                        // A non-empty number must start with R or D, in either case. Any other
                        // first letter is refused before querying.
                        if (txtStage03_Ref.Text.Substring(0, 1).ToUpper() == "R" | txtStage03_Ref.Text.Substring(0, 1).ToUpper() == "D")
                        {
                            if ((VariablesGlobales.Globales.dbFAEG.Signaletique.SignProvRegion == 1))
                            {
                                Entries_Internes_Account_Find(true);
                            }
                            else
                            {
                                Entries_Internes_Account_Find();
                            }
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab081", "Le champ 'Numéro d'article' doit commencer par 'R' ou 'D' !"), this.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                            txtStage03_Ref.SelectAll();
                            txtStage03_Ref.Focus();
                        }
                    }
                }
                else
                {
                    // Shift+Enter moves back to the date when it is enabled.
                    if (txtDate.Enabled)
                    {
                        txtDate.SelectAll();
                        txtDate.Focus();
                    }
                }
            }
        }

        private void txtStage03_Comment_TextChanged(object sender, System.EventArgs e)
        {
            if (DocInit)
            {
                DocModif = true;
            }
        }

        private void txtStage03_Comment_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if ((e.KeyChar == (char)Convert.ToInt16(ConsoleKey.Enter)))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Enter moves forward to the amount, and Shift+Enter moves back to the item number.
        /// </summary>
        private void txtStage03_Comment_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if ((e.KeyCode == System.Windows.Forms.Keys.Enter | e.KeyCode == System.Windows.Forms.Keys.Return))
            {
                if (!e.Shift)
                {
                    txtStage03_HTVA.Focus();
                }
                else
                {
                    txtStage03_Ref.Focus();
                }
            }
        }

        private void txtStage03_HTVA_TextChanged(object sender, System.EventArgs e)
        {
            if (DocInit)
            {
                DocModif = true;
            }
        }

        /// <summary>
        /// Filters keys typed in the amount. Enter is swallowed; digits, control keys, the current
        /// culture's decimal separator, '-' and '/' pass; everything else is blocked.
        /// </summary>
        private void txtStage03_HTVA_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if ((e.KeyChar == (char)Convert.ToInt16(ConsoleKey.Enter)))
            {
                e.Handled = true;
            }
            else
            {
                if (char.IsNumber(e.KeyChar))
                {
                    // The two character codes 178 and 179 are blocked even though char.IsNumber
                    // accepts them.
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
                    if (char.IsControl(e.KeyChar))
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
        /// On Enter, reformats the amount with AmountFormat and runs the budget check. Shift+Enter
        /// moves back to the comment.
        /// </summary>
        private void txtStage03_HTVA_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if ((e.KeyCode == System.Windows.Forms.Keys.Enter | e.KeyCode == System.Windows.Forms.Keys.Return))
            {
                if (!e.Shift)
                {
                    if (txtStage03_HTVA.Text.Length > 0)
                    {
                        errorMain.SetError(txtStage03_HTVA, null);
                        // A failed parse leaves testValue at 0, so unparseable text is replaced by
                        // a formatted zero and flagged as invalid. For example, "12,5" under a
                        // comma-decimal culture becomes 12.5 formatted.
                        double.TryParse(txtStage03_HTVA.Text, out double testValue);
                        txtStage03_HTVA.Text = testValue.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
                        if (testValue != 0)
                        {
                            txtStage03_HTVA.Text = testValue.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
                            // When the budget warning is accepted, the edit is marked and focus
                            // wraps back to the date for the next pass through the fields. When it
                            // is declined, focus stays on the amount.
                            if (Entries_Internes_Budget_Alerte(txtStage03_Ref.Text, VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode, testValue))
                            {
                                if (DocInit)
                                {
                                    DocModif = true;
                                }
                                txtDate.Focus();
                            }
                        }
                        else
                        {
                            errorMain.SetError(txtStage03_HTVA, VariablesGlobales.Globales.Get_Translation(RM, "msgLab049", "Le champ 'Montant' n'est pas valide !"));
                        }
                    }
                    else
                    {
                        errorMain.SetError(txtStage03_HTVA, VariablesGlobales.Globales.Get_Translation(RM, "msgLab083", "Le champ 'Montant' ne peut pas être vide !"));
                    }
                }
                else
                {
                    txtStage03_Comment.Focus();
                }
            }
        }

        /// <summary>
        /// Enter hides the picker and copies the selected row, choosing the load variant by
        /// SignProvRegion like the lookup. Escape hides it and returns to the item number. Hiding
        /// the picker re-enables the form shortcuts.
        /// </summary>
        private void dtgStage03_Account_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if ((e.KeyCode == System.Windows.Forms.Keys.Enter | e.KeyCode == System.Windows.Forms.Keys.Return))
            {
                dtgStage03_Account.Visible = false;
                if ((dtgStage03_Account.SelectedRows.Count != 0))
                {
                    if ((VariablesGlobales.Globales.dbFAEG.Signaletique.SignProvRegion == 1))
                    {
                        Entries_Internes_Account_Load(true);
                    }
                    else
                    {
                        Entries_Internes_Account_Load();
                    }
                }
            }
            else
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Escape)
                {
                    dtgStage03_Account.Visible = false;
                    txtStage03_Ref.Focus();
                }
            }
        }

        /// <summary>
        /// Does the same as Enter in the picker: hides it and loads the selected row.
        /// </summary>
        private void dtgStage03_DoubleClick(object sender, System.EventArgs e)
        {
            dtgStage03_Account.Visible = false;
            if ((dtgStage03_Account.SelectedRows.Count != 0))
            {
                if ((VariablesGlobales.Globales.dbFAEG.Signaletique.SignProvRegion == 1))
                {
                    Entries_Internes_Account_Load(true);
                }
                else
                {
                    Entries_Internes_Account_Load();
                }
            }
        }

        /// <summary>
        /// Once the form is shown, focus goes to the date, with its text selected, when the date
        /// can be edited.
        /// </summary>
        private void frmEntries_Internes_Shown(object sender, System.EventArgs e)
        {
            if (txtDate.Enabled)
            {
                txtDate.SelectAll();
                txtDate.Focus();
            }
        }

        /// <summary>
        /// When there are unsaved edits, No cancels the close. Any close that goes ahead first runs
        /// the budget maintenance, with UpDateBud deciding whether the budget two periods ahead is
        /// checked.
        /// </summary>
        private void frmEntries_Internes_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            if (DocModif)
            {
                if (System.Windows.Forms.MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab041", "Les données actuelles n'ont pas été sauvegardées.") + "\n" + VariablesGlobales.Globales.Get_Translation(RM, "msgLab042", "Voulez-vous continuer sans sauvegarder ?"), this.Text, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.No)
                {
                    e.Cancel = true;
                }
                else
                {
                    Entries_Internes_BudgetsMaintainOnEntries(UpDateBud);
                }
            }
            else
            {
                Entries_Internes_BudgetsMaintainOnEntries(UpDateBud);
            }
        }

        /// <summary>
        /// Form-wide shortcuts, active only while the item picker is hidden. Escape and Alt+F4
        /// close the form, which still goes through the unsaved-edit prompt in FormClosing.
        /// </summary>
        private void frmEntries_Internes_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (dtgStage03_Account.Visible == false)
            {
                if ((e.KeyCode == System.Windows.Forms.Keys.Escape | (e.Alt && e.KeyCode == System.Windows.Forms.Keys.F4)))
                {
                    this.Close();
                }
                else
                {
                    if (e.Control)
                    {
                        switch (e.KeyCode)
                        {
                            // Ctrl+N starts a new entry after the discard prompt, Ctrl+S saves
                            // when edited, and Ctrl+O opens the selected list row. Ctrl+Delete
                            // deletes it, without the DocNew check used by the toolbar button.
                            // Ctrl+P, Ctrl+Q and Ctrl+R do nothing.
                            case System.Windows.Forms.Keys.P:
                                break;
                            case System.Windows.Forms.Keys.N:
                                if (DocModif)
                                {
                                    if (System.Windows.Forms.MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab041", "Les données actuelles n'ont pas été sauvegardées.") + "\n" + VariablesGlobales.Globales.Get_Translation(RM, "msgLab042", "Voulez-vous continuer sans sauvegarder ?"), this.Text, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes)
                                    {
                                        Entries_Internes_New();
                                    }
                                }
                                else
                                {
                                    Entries_Internes_New();
                                }
                                break;
                            case System.Windows.Forms.Keys.S:
                                if (DocModif)
                                    Entries_Internes_Save();
                                else
                                    System.Windows.Forms.MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab058", "Il n'y a aucune saisie à enregistrer !"), this.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                                break;
                            case System.Windows.Forms.Keys.O:
                                if ((dtgStage04_List.SelectedRows.Count > 0))
                                    Entries_Internes_Load(System.Convert.ToInt32(dtgStage04_List.SelectedRows[0].Cells["ENTRID"].Value.ToString()));
                                break;
                            case System.Windows.Forms.Keys.Delete:
                                if ((dtgStage04_List.SelectedRows.Count > 0))
                                    Entries_Internes_Delete(System.Convert.ToInt32(dtgStage04_List.SelectedRows[0].Cells["ENTRID"].Value.ToString()));
                                break;
                            case System.Windows.Forms.Keys.Q:
                                break;
                            case System.Windows.Forms.Keys.R:
                                break;
                            default:
                                break;
                        }
                    }
                    else
                    {
                        switch (e.KeyCode)
                        {
                            // Without Ctrl: Insert starts a new entry, Page Down (Keys.Next)
                            // saves, F6 opens the selected row and F7 shows the list. F9 and F8 do
                            // nothing.
                            case System.Windows.Forms.Keys.F9:
                                break;
                            case System.Windows.Forms.Keys.Insert:
                                if (DocModif)
                                {
                                    if (System.Windows.Forms.MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab041", "Les données actuelles n'ont pas été sauvegardées.") + "\n" + VariablesGlobales.Globales.Get_Translation(RM, "msgLab042", "Voulez-vous continuer sans sauvegarder ?"), this.Text, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes)
                                    {
                                        Entries_Internes_New();
                                    }
                                }
                                else
                                {
                                    Entries_Internes_New();
                                }
                                break;
                            case System.Windows.Forms.Keys.Next:
                                if (DocModif)
                                    Entries_Internes_Save();
                                else
                                    System.Windows.Forms.MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab058", "Il n'y a aucune saisie à enregistrer !"), this.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                                break;
                            case System.Windows.Forms.Keys.F6:
                                if ((dtgStage04_List.SelectedRows.Count > 0))
                                    Entries_Internes_Load(System.Convert.ToInt32(dtgStage04_List.SelectedRows[0].Cells["ENTRID"].Value.ToString()));
                                break;
                            case System.Windows.Forms.Keys.F7:
                                Entries_Internes_View(2);
                                Entries_Internes_List();
                                break;
                            case System.Windows.Forms.Keys.F8:
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Double-clicking the list opens the selected entry, like the Open button.
        /// </summary>
        private void dtgStage04_List_DoubleClick(object sender, System.EventArgs e)
        {
            if ((dtgStage04_List.SelectedRows.Count > 0))
                Entries_Internes_Load(System.Convert.ToInt32(dtgStage04_List.SelectedRows[0].Cells["ENTRID"].Value.ToString()));
        }

    }
}
