namespace MILELIN
{
	partial class frmItemsSearch
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmItemsSearch));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			this.dtgItemsResult = new System.Windows.Forms.DataGridView();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.rbCrit_01 = new System.Windows.Forms.RadioButton();
			this.rbCrit_02 = new System.Windows.Forms.RadioButton();
			this.txtCible = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.tstItems = new System.Windows.Forms.ToolStrip();
			this.tsbSearch = new System.Windows.Forms.ToolStripButton();
			((System.ComponentModel.ISupportInitialize)(this.dtgItemsResult)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.panel1.SuspendLayout();
			this.tstItems.SuspendLayout();
			this.SuspendLayout();
			// 
			// dtgItemsResult
			// 
			this.dtgItemsResult.AllowUserToAddRows = false;
			this.dtgItemsResult.AllowUserToDeleteRows = false;
			this.dtgItemsResult.AllowUserToResizeRows = false;
			this.dtgItemsResult.BackgroundColor = System.Drawing.Color.White;
			this.dtgItemsResult.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dtgItemsResult.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
			this.dtgItemsResult.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
			this.dtgItemsResult.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.Color.DimGray;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Red;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.WhiteSmoke;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dtgItemsResult.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.dtgItemsResult.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Silver;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.WhiteSmoke;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dtgItemsResult.DefaultCellStyle = dataGridViewCellStyle2;
			this.dtgItemsResult.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
			this.dtgItemsResult.GridColor = System.Drawing.Color.LightGray;
			resources.ApplyResources(this.dtgItemsResult, "dtgItemsResult");
			this.dtgItemsResult.MultiSelect = false;
			this.dtgItemsResult.Name = "dtgItemsResult";
			this.dtgItemsResult.RowHeadersVisible = false;
			dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
			dataGridViewCellStyle3.ForeColor = System.Drawing.Color.DimGray;
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.Silver;
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.WhiteSmoke;
			this.dtgItemsResult.RowsDefaultCellStyle = dataGridViewCellStyle3;
			this.dtgItemsResult.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.WhiteSmoke;
			this.dtgItemsResult.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.DimGray;
			this.dtgItemsResult.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Blue;
			this.dtgItemsResult.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.WhiteSmoke;
			this.dtgItemsResult.RowTemplate.Height = 20;
			this.dtgItemsResult.RowTemplate.ReadOnly = true;
			this.dtgItemsResult.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dtgItemsResult.TabStop = false;
			this.dtgItemsResult.DoubleClick += new System.EventHandler(this.dtgSuppResult_DoubleClick);
			this.dtgItemsResult.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dtgSuppResult_KeyDown);
			// 
			// groupBox1
			// 
			this.groupBox1.BackColor = System.Drawing.Color.Silver;
			this.groupBox1.Controls.Add(this.panel1);
			this.groupBox1.Controls.Add(this.txtCible);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.ForeColor = System.Drawing.Color.Red;
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.rbCrit_01);
			this.panel1.Controls.Add(this.rbCrit_02);
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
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
			// rbCrit_02
			// 
			resources.ApplyResources(this.rbCrit_02, "rbCrit_02");
			this.rbCrit_02.ForeColor = System.Drawing.Color.Black;
			this.rbCrit_02.Name = "rbCrit_02";
			this.rbCrit_02.UseVisualStyleBackColor = true;
			this.rbCrit_02.Click += new System.EventHandler(this.rbCrit_02_Click);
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
			// tstItems
			// 
			this.tstItems.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tsbSearch});
			resources.ApplyResources(this.tstItems, "tstItems");
			this.tstItems.Name = "tstItems";
			// 
			// tsbSearch
			// 
			resources.ApplyResources(this.tsbSearch, "tsbSearch");
			this.tsbSearch.Name = "tsbSearch";
			this.tsbSearch.Click += new System.EventHandler(this.tsbSearch_Click);
			// 
			// frmItemsSearch
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Silver;
			this.Controls.Add(this.dtgItemsResult);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.tstItems);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmItemsSearch";
			this.Load += new System.EventHandler(this.frmItemsSearch_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmItemsSearch_KeyDown);
			((System.ComponentModel.ISupportInitialize)(this.dtgItemsResult)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.tstItems.ResumeLayout(false);
			this.tstItems.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.DataGridView dtgItemsResult;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.RadioButton rbCrit_01;
		private System.Windows.Forms.RadioButton rbCrit_02;
		private System.Windows.Forms.TextBox txtCible;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ToolStrip tstItems;
		private System.Windows.Forms.ToolStripButton tsbSearch;
	}
}
