namespace MILELIN
{
    partial class frmReferenceSearch
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmReferenceSearch));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dtgSuppResult = new System.Windows.Forms.DataGridView();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cmbClients_Activites = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rbCrit_06 = new System.Windows.Forms.RadioButton();
            this.rbCrit_01 = new System.Windows.Forms.RadioButton();
            this.rbCrit_04 = new System.Windows.Forms.RadioButton();
            this.rbCrit_05 = new System.Windows.Forms.RadioButton();
            this.rbCrit_02 = new System.Windows.Forms.RadioButton();
            this.rbCrit_03 = new System.Windows.Forms.RadioButton();
            this.txtCible = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tstSuppl = new System.Windows.Forms.ToolStrip();
            this.tsbSearch = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.dtgSuppResult)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tstSuppl.SuspendLayout();
            this.SuspendLayout();
            // 
            // dtgSuppResult
            // 
            this.dtgSuppResult.AllowUserToAddRows = false;
            this.dtgSuppResult.AllowUserToDeleteRows = false;
            this.dtgSuppResult.AllowUserToResizeRows = false;
            this.dtgSuppResult.BackgroundColor = System.Drawing.Color.White;
            this.dtgSuppResult.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dtgSuppResult.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.dtgSuppResult.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.dtgSuppResult.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Red;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dtgSuppResult.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dtgSuppResult.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dtgSuppResult.DefaultCellStyle = dataGridViewCellStyle2;
            this.dtgSuppResult.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dtgSuppResult.GridColor = System.Drawing.Color.LightGray;
            resources.ApplyResources(this.dtgSuppResult, "dtgSuppResult");
            this.dtgSuppResult.MultiSelect = false;
            this.dtgSuppResult.Name = "dtgSuppResult";
            this.dtgSuppResult.RowHeadersVisible = false;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.WhiteSmoke;
            this.dtgSuppResult.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dtgSuppResult.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.WhiteSmoke;
            this.dtgSuppResult.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.DimGray;
            this.dtgSuppResult.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Blue;
            this.dtgSuppResult.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.WhiteSmoke;
            this.dtgSuppResult.RowTemplate.Height = 20;
            this.dtgSuppResult.RowTemplate.ReadOnly = true;
            this.dtgSuppResult.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtgSuppResult.TabStop = false;
            this.dtgSuppResult.DoubleClick += new System.EventHandler(this.dtgSuppResult_DoubleClick);
            this.dtgSuppResult.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dtgSuppResult_KeyDown);
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Silver;
            this.groupBox1.Controls.Add(this.cmbClients_Activites);
            this.groupBox1.Controls.Add(this.panel1);
            this.groupBox1.Controls.Add(this.txtCible);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // cmbClients_Activites
            // 
            this.cmbClients_Activites.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbClients_Activites.FormattingEnabled = true;
            resources.ApplyResources(this.cmbClients_Activites, "cmbClients_Activites");
            this.cmbClients_Activites.Name = "cmbClients_Activites";
            this.cmbClients_Activites.TabStop = false;
            this.cmbClients_Activites.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbClients_Activites_KeyDown);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rbCrit_06);
            this.panel1.Controls.Add(this.rbCrit_01);
            this.panel1.Controls.Add(this.rbCrit_04);
            this.panel1.Controls.Add(this.rbCrit_05);
            this.panel1.Controls.Add(this.rbCrit_02);
            this.panel1.Controls.Add(this.rbCrit_03);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // rbCrit_06
            // 
            resources.ApplyResources(this.rbCrit_06, "rbCrit_06");
            this.rbCrit_06.ForeColor = System.Drawing.Color.Black;
            this.rbCrit_06.Name = "rbCrit_06";
            this.rbCrit_06.UseVisualStyleBackColor = true;
            this.rbCrit_06.Click += new System.EventHandler(this.rbCrit_06_Click);
            // 
            // rbCrit_01
            // 
            resources.ApplyResources(this.rbCrit_01, "rbCrit_01");
            this.rbCrit_01.Checked = true;
            this.rbCrit_01.ForeColor = System.Drawing.Color.Black;
            this.rbCrit_01.Name = "rbCrit_01";
            this.rbCrit_01.TabStop = true;
            this.rbCrit_01.UseVisualStyleBackColor = true;
            this.rbCrit_01.Click += new System.EventHandler(this.rbCrit_01_Click);
            // 
            // rbCrit_04
            // 
            resources.ApplyResources(this.rbCrit_04, "rbCrit_04");
            this.rbCrit_04.ForeColor = System.Drawing.Color.Black;
            this.rbCrit_04.Name = "rbCrit_04";
            this.rbCrit_04.UseVisualStyleBackColor = true;
            this.rbCrit_04.Click += new System.EventHandler(this.rbCrit_04_Click);
            // 
            // rbCrit_05
            // 
            resources.ApplyResources(this.rbCrit_05, "rbCrit_05");
            this.rbCrit_05.ForeColor = System.Drawing.Color.Black;
            this.rbCrit_05.Name = "rbCrit_05";
            this.rbCrit_05.UseVisualStyleBackColor = true;
            this.rbCrit_05.Click += new System.EventHandler(this.rbCrit_05_Click);
            // 
            // rbCrit_02
            // 
            resources.ApplyResources(this.rbCrit_02, "rbCrit_02");
            this.rbCrit_02.ForeColor = System.Drawing.Color.Black;
            this.rbCrit_02.Name = "rbCrit_02";
            this.rbCrit_02.UseVisualStyleBackColor = true;
            this.rbCrit_02.Click += new System.EventHandler(this.rbCrit_02_Click);
            // 
            // rbCrit_03
            // 
            resources.ApplyResources(this.rbCrit_03, "rbCrit_03");
            this.rbCrit_03.ForeColor = System.Drawing.Color.Black;
            this.rbCrit_03.Name = "rbCrit_03";
            this.rbCrit_03.UseVisualStyleBackColor = true;
            this.rbCrit_03.Click += new System.EventHandler(this.rbCrit_03_Click);
            // 
            // txtCible
            // 
            resources.ApplyResources(this.txtCible, "txtCible");
            this.txtCible.Name = "txtCible";
            this.txtCible.TabStop = false;
            this.txtCible.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCible_KeyDown);
            this.txtCible.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCible_KeyPress);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Name = "label1";
            // 
            // tstSuppl
            // 
            this.tstSuppl.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbSearch});
            resources.ApplyResources(this.tstSuppl, "tstSuppl");
            this.tstSuppl.Name = "tstSuppl";
            // 
            // tsbSearch
            // 
            resources.ApplyResources(this.tsbSearch, "tsbSearch");
            this.tsbSearch.Name = "tsbSearch";
            this.tsbSearch.Click += new System.EventHandler(this.tsbSearch_Click);
            // 
            // frmReferenceSearch
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Silver;
            this.Controls.Add(this.dtgSuppResult);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.tstSuppl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmReferenceSearch";
            this.Load += new System.EventHandler(this.frmReferenceSearch_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmReferenceSearch_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dtgSuppResult)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tstSuppl.ResumeLayout(false);
            this.tstSuppl.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView dtgSuppResult;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton rbCrit_01;
        private System.Windows.Forms.RadioButton rbCrit_04;
        private System.Windows.Forms.RadioButton rbCrit_05;
        private System.Windows.Forms.RadioButton rbCrit_02;
        private System.Windows.Forms.RadioButton rbCrit_03;
        private System.Windows.Forms.TextBox txtCible;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolStrip tstSuppl;
        private System.Windows.Forms.ToolStripButton tsbSearch;
        private System.Windows.Forms.RadioButton rbCrit_06;
        private System.Windows.Forms.ComboBox cmbClients_Activites;
    }
}
