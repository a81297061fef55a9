namespace MILELIN
{
    partial class frmOptions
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

        #region Code généré par le Concepteur Windows Form
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOptions));
            this.chkMultiCommune = new System.Windows.Forms.CheckBox();
            this.tstOptions = new System.Windows.Forms.ToolStrip();
            this.tsbOptions_Save = new System.Windows.Forms.ToolStripButton();
            this.tstOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkMultiCommune
            // 
            resources.ApplyResources(this.chkMultiCommune, "chkMultiCommune");
            this.chkMultiCommune.Name = "chkMultiCommune";
            this.chkMultiCommune.UseVisualStyleBackColor = true;
            // 
            // tstOptions
            // 
            this.tstOptions.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbOptions_Save});
            resources.ApplyResources(this.tstOptions, "tstOptions");
            this.tstOptions.Name = "tstOptions";
            // 
            // tsbOptions_Save
            // 
            this.tsbOptions_Save.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.tsbOptions_Save, "tsbOptions_Save");
            this.tsbOptions_Save.Name = "tsbOptions_Save";
            this.tsbOptions_Save.Click += new System.EventHandler(this.tsbOptions_Save_Click);
            // 
            // frmOptions
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chkMultiCommune);
            this.Controls.Add(this.tstOptions);
            this.Name = "frmOptions";
            this.Load += new System.EventHandler(this.frmOptions_Load);
            this.tstOptions.ResumeLayout(false);
            this.tstOptions.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.CheckBox chkMultiCommune;
        private System.Windows.Forms.ToolStrip tstOptions;
        private System.Windows.Forms.ToolStripButton tsbOptions_Save;
    }
}
