namespace MILELIN
{
    partial class frmDescriptif
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDescriptif));
            this.txtDescript = new System.Windows.Forms.TextBox();
            this.tstDescript = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbDescript_Save = new System.Windows.Forms.ToolStripButton();
            this.tstDescript.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtDescript
            // 
            resources.ApplyResources(this.txtDescript, "txtDescript");
            this.txtDescript.Name = "txtDescript";
            // 
            // tstDescript
            // 
            this.tstDescript.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator1,
            this.tsbDescript_Save});
            resources.ApplyResources(this.tstDescript, "tstDescript");
            this.tstDescript.Name = "tstDescript";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // tsbDescript_Save
            // 
            this.tsbDescript_Save.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbDescript_Save, "tsbDescript_Save");
            this.tsbDescript_Save.Name = "tsbDescript_Save";
            this.tsbDescript_Save.Click += new System.EventHandler(this.tsbDescript_Save_Click);
            // 
            // frmDescriptif
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tstDescript);
            this.Controls.Add(this.txtDescript);
            this.Name = "frmDescriptif";
            this.Load += new System.EventHandler(this.frmDescriptif_Load);
            this.tstDescript.ResumeLayout(false);
            this.tstDescript.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox txtDescript;
        private System.Windows.Forms.ToolStrip tstDescript;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbDescript_Save;
    }
}
