namespace MILELIN
{
    partial class frmMandats
    {
        private System.ComponentModel.IContainer components = null;
        private System.Resources.ResourceManager RM = null;

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMandats));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.spcMandats = new System.Windows.Forms.SplitContainer();
            this.grbMand_Option = new System.Windows.Forms.GroupBox();
            this.lblTotSel = new System.Windows.Forms.Label();
            this.rbOption2 = new System.Windows.Forms.RadioButton();
            this.rbOption1 = new System.Windows.Forms.RadioButton();
            this.grbMand_Liste = new System.Windows.Forms.GroupBox();
            this.dtgMand_Liste = new System.Windows.Forms.DataGridView();
            this.grbMand_General = new System.Windows.Forms.GroupBox();
            this.lblMand_Mont = new System.Windows.Forms.Label();
            this.lblMand_ArtNum = new System.Windows.Forms.Label();
            this.lblMand_SupCode = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lblMand_SupName = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtMand_Comment = new System.Windows.Forms.TextBox();
            this.txtMand_Date = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblMand_ArtName = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.tstMandats = new System.Windows.Forms.ToolStrip();
            this.tstMandats_Preview = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tstMandats_New = new System.Windows.Forms.ToolStripButton();
            this.tstMandats_Save = new System.Windows.Forms.ToolStripButton();
            this.tstMandats_Delete = new System.Windows.Forms.ToolStripButton();
            this.tstArticles_Open = new System.Windows.Forms.ToolStripButton();
            this.errorMain = new System.Windows.Forms.ErrorProvider(this.components);
            this.spcMandats.Panel2.SuspendLayout();
            this.spcMandats.SuspendLayout();
            this.grbMand_Option.SuspendLayout();
            this.grbMand_Liste.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgMand_Liste)).BeginInit();
            this.grbMand_General.SuspendLayout();
            this.tstMandats.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorMain)).BeginInit();
            this.SuspendLayout();
            // 
            // spcMandats
            // 
            resources.ApplyResources(this.spcMandats, "spcMandats");
            this.spcMandats.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.spcMandats.Name = "spcMandats";
            // 
            // spcMandats.Panel1
            // 
            this.spcMandats.Panel1.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.spcMandats.Panel1, "spcMandats.Panel1");
            // 
            // spcMandats.Panel2
            // 
            this.spcMandats.Panel2.Controls.Add(this.grbMand_Option);
            this.spcMandats.Panel2.Controls.Add(this.grbMand_Liste);
            this.spcMandats.Panel2.Controls.Add(this.grbMand_General);
            this.spcMandats.TabStop = false;
            // 
            // grbMand_Option
            // 
            this.grbMand_Option.Controls.Add(this.lblTotSel);
            this.grbMand_Option.Controls.Add(this.rbOption2);
            this.grbMand_Option.Controls.Add(this.rbOption1);
            this.grbMand_Option.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.grbMand_Option, "grbMand_Option");
            this.grbMand_Option.Name = "grbMand_Option";
            this.grbMand_Option.TabStop = false;
            // 
            // lblTotSel
            // 
            resources.ApplyResources(this.lblTotSel, "lblTotSel");
            this.lblTotSel.Name = "lblTotSel";
            // 
            // rbOption2
            // 
            resources.ApplyResources(this.rbOption2, "rbOption2");
            this.rbOption2.Checked = true;
            this.rbOption2.Name = "rbOption2";
            this.rbOption2.TabStop = true;
            this.rbOption2.UseVisualStyleBackColor = true;
            // 
            // rbOption1
            // 
            resources.ApplyResources(this.rbOption1, "rbOption1");
            this.rbOption1.Name = "rbOption1";
            this.rbOption1.UseVisualStyleBackColor = true;
            // 
            // grbMand_Liste
            // 
            this.grbMand_Liste.Controls.Add(this.dtgMand_Liste);
            this.grbMand_Liste.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.grbMand_Liste, "grbMand_Liste");
            this.grbMand_Liste.Name = "grbMand_Liste";
            this.grbMand_Liste.TabStop = false;
            // 
            // dtgMand_Liste
            // 
            this.dtgMand_Liste.AllowUserToAddRows = false;
            this.dtgMand_Liste.AllowUserToDeleteRows = false;
            this.dtgMand_Liste.AllowUserToResizeRows = false;
            this.dtgMand_Liste.BackgroundColor = System.Drawing.Color.Silver;
            this.dtgMand_Liste.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dtgMand_Liste.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.dtgMand_Liste.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.dtgMand_Liste.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Red;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dtgMand_Liste.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dtgMand_Liste.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dtgMand_Liste.DefaultCellStyle = dataGridViewCellStyle2;
            this.dtgMand_Liste.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dtgMand_Liste.GridColor = System.Drawing.Color.LightGray;
            resources.ApplyResources(this.dtgMand_Liste, "dtgMand_Liste");
            this.dtgMand_Liste.Name = "dtgMand_Liste";
            this.dtgMand_Liste.RowHeadersVisible = false;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.WhiteSmoke;
            this.dtgMand_Liste.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dtgMand_Liste.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.WhiteSmoke;
            this.dtgMand_Liste.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.DimGray;
            this.dtgMand_Liste.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Blue;
            this.dtgMand_Liste.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.WhiteSmoke;
            this.dtgMand_Liste.RowTemplate.Height = 20;
            this.dtgMand_Liste.RowTemplate.ReadOnly = true;
            this.dtgMand_Liste.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtgMand_Liste.TabStop = false;
            this.dtgMand_Liste.DoubleClick += new System.EventHandler(this.dtgMand_Liste_DoubleClick);
            this.dtgMand_Liste.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dtgMand_Liste_RowPostPaint);
            this.dtgMand_Liste.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dtgMand_Liste_KeyDown);
            this.dtgMand_Liste.Click += new System.EventHandler(this.dtgMand_Liste_Click);
            // 
            // grbMand_General
            // 
            this.grbMand_General.Controls.Add(this.lblMand_Mont);
            this.grbMand_General.Controls.Add(this.lblMand_ArtNum);
            this.grbMand_General.Controls.Add(this.lblMand_SupCode);
            this.grbMand_General.Controls.Add(this.label8);
            this.grbMand_General.Controls.Add(this.lblMand_SupName);
            this.grbMand_General.Controls.Add(this.label5);
            this.grbMand_General.Controls.Add(this.txtMand_Comment);
            this.grbMand_General.Controls.Add(this.txtMand_Date);
            this.grbMand_General.Controls.Add(this.label6);
            this.grbMand_General.Controls.Add(this.label2);
            this.grbMand_General.Controls.Add(this.label4);
            this.grbMand_General.Controls.Add(this.lblMand_ArtName);
            this.grbMand_General.Controls.Add(this.label3);
            this.grbMand_General.Controls.Add(this.label7);
            this.grbMand_General.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.grbMand_General, "grbMand_General");
            this.grbMand_General.Name = "grbMand_General";
            this.grbMand_General.TabStop = false;
            // 
            // lblMand_Mont
            // 
            this.lblMand_Mont.BackColor = System.Drawing.Color.Transparent;
            this.lblMand_Mont.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblMand_Mont, "lblMand_Mont");
            this.lblMand_Mont.Name = "lblMand_Mont";
            // 
            // lblMand_ArtNum
            // 
            this.lblMand_ArtNum.BackColor = System.Drawing.Color.Transparent;
            this.lblMand_ArtNum.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblMand_ArtNum, "lblMand_ArtNum");
            this.lblMand_ArtNum.Name = "lblMand_ArtNum";
            // 
            // lblMand_SupCode
            // 
            this.lblMand_SupCode.BackColor = System.Drawing.Color.Transparent;
            this.lblMand_SupCode.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblMand_SupCode, "lblMand_SupCode");
            this.lblMand_SupCode.Name = "lblMand_SupCode";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // lblMand_SupName
            // 
            this.lblMand_SupName.BackColor = System.Drawing.Color.Transparent;
            this.lblMand_SupName.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblMand_SupName, "lblMand_SupName");
            this.lblMand_SupName.Name = "lblMand_SupName";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // txtMand_Comment
            // 
            resources.ApplyResources(this.txtMand_Comment, "txtMand_Comment");
            this.txtMand_Comment.Name = "txtMand_Comment";
            this.txtMand_Comment.TextChanged += new System.EventHandler(this.txtMand_Date_TextChanged);
            this.txtMand_Comment.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMand_Comment_KeyDown);
            this.txtMand_Comment.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMand_Comment_KeyPress);
            // 
            // txtMand_Date
            // 
            resources.ApplyResources(this.txtMand_Date, "txtMand_Date");
            this.txtMand_Date.Name = "txtMand_Date";
            this.txtMand_Date.TextChanged += new System.EventHandler(this.txtMand_Date_TextChanged);
            this.txtMand_Date.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMand_Date_KeyDown);
            this.txtMand_Date.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMand_Date_KeyPress);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // lblMand_ArtName
            // 
            this.lblMand_ArtName.BackColor = System.Drawing.Color.Transparent;
            this.lblMand_ArtName.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblMand_ArtName, "lblMand_ArtName");
            this.lblMand_ArtName.Name = "lblMand_ArtName";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // tstMandats
            // 
            this.tstMandats.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tstMandats_Preview,
            this.toolStripSeparator1,
            this.tstMandats_New,
            this.tstMandats_Save,
            this.tstMandats_Delete,
            this.tstArticles_Open});
            resources.ApplyResources(this.tstMandats, "tstMandats");
            this.tstMandats.Name = "tstMandats";
            // 
            // tstMandats_Preview
            // 
            this.tstMandats_Preview.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tstMandats_Preview, "tstMandats_Preview");
            this.tstMandats_Preview.Name = "tstMandats_Preview";
            this.tstMandats_Preview.Click += new System.EventHandler(this.tstMandats_Preview_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // tstMandats_New
            // 
            this.tstMandats_New.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tstMandats_New, "tstMandats_New");
            this.tstMandats_New.Name = "tstMandats_New";
            this.tstMandats_New.Click += new System.EventHandler(this.tstMandats_New_Click);
            // 
            // tstMandats_Save
            // 
            this.tstMandats_Save.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tstMandats_Save, "tstMandats_Save");
            this.tstMandats_Save.Name = "tstMandats_Save";
            this.tstMandats_Save.Click += new System.EventHandler(this.tstMandats_Save_Click);
            // 
            // tstMandats_Delete
            // 
            this.tstMandats_Delete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tstMandats_Delete, "tstMandats_Delete");
            this.tstMandats_Delete.Name = "tstMandats_Delete";
            this.tstMandats_Delete.Click += new System.EventHandler(this.tstMandats_Delete_Click);
            // 
            // tstArticles_Open
            // 
            this.tstArticles_Open.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tstArticles_Open, "tstArticles_Open");
            this.tstArticles_Open.Name = "tstArticles_Open";
            this.tstArticles_Open.Click += new System.EventHandler(this.tstArticles_Open_Click);
            // 
            // errorMain
            // 
            this.errorMain.ContainerControl = this;
            // 
            // frmMandats
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.spcMandats);
            this.Controls.Add(this.tstMandats);
            this.KeyPreview = true;
            this.Name = "frmMandats";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmMandats_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMandats_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmMandats_KeyDown);
            this.spcMandats.Panel2.ResumeLayout(false);
            this.spcMandats.ResumeLayout(false);
            this.grbMand_Option.ResumeLayout(false);
            this.grbMand_Option.PerformLayout();
            this.grbMand_Liste.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtgMand_Liste)).EndInit();
            this.grbMand_General.ResumeLayout(false);
            this.grbMand_General.PerformLayout();
            this.tstMandats.ResumeLayout(false);
            this.tstMandats.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorMain)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip tstMandats;
        private System.Windows.Forms.ToolStripButton tstMandats_Preview;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tstMandats_New;
        private System.Windows.Forms.ToolStripButton tstMandats_Save;
        private System.Windows.Forms.ToolStripButton tstMandats_Delete;
        private System.Windows.Forms.ToolStripButton tstArticles_Open;
        private System.Windows.Forms.SplitContainer spcMandats;
        private System.Windows.Forms.GroupBox grbMand_Liste;
        private System.Windows.Forms.DataGridView dtgMand_Liste;
        private System.Windows.Forms.GroupBox grbMand_General;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtMand_Comment;
        private System.Windows.Forms.TextBox txtMand_Date;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblMand_ArtName;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ErrorProvider errorMain;
        private System.Windows.Forms.Label lblMand_SupName;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lblMand_Mont;
        private System.Windows.Forms.Label lblMand_ArtNum;
        private System.Windows.Forms.Label lblMand_SupCode;
        private System.Windows.Forms.GroupBox grbMand_Option;
        private System.Windows.Forms.RadioButton rbOption1;
        private System.Windows.Forms.RadioButton rbOption2;
        private System.Windows.Forms.Label lblTotSel;

        private bool bMandNew = false;
        private bool bMandModif = false;
        private bool bMandLoad = false;
        private bool bMandEnabled = true;
    }
}
