namespace MILELIN
{
    partial class frmObservations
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmObservations));
            this.txtObservations = new System.Windows.Forms.TextBox();
            this.tstObservations = new System.Windows.Forms.ToolStrip();
            this.tsbObservations_Save = new System.Windows.Forms.ToolStripButton();
            this.tstObservations.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtObservations
            // 
            resources.ApplyResources(this.txtObservations, "txtObservations");
            this.txtObservations.Multiline = true;
            this.txtObservations.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtObservations.Name = "txtObservations";
            // 
            // tstObservations
            // 
            this.tstObservations.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbObservations_Save});
            resources.ApplyResources(this.tstObservations, "tstObservations");
            this.tstObservations.Name = "tstObservations";
            // 
            // tsbObservations_Save
            // 
            this.tsbObservations_Save.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.tsbObservations_Save, "tsbObservations_Save");
            this.tsbObservations_Save.Name = "tsbObservations_Save";
            this.tsbObservations_Save.Click += new System.EventHandler(this.tsbObservations_Save_Click);
            // 
            // frmObservations
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtObservations);
            this.Controls.Add(this.tstObservations);
            this.Name = "frmObservations";
            this.Load += new System.EventHandler(this.frmObservations_Load);
            this.tstObservations.ResumeLayout(false);
            this.tstObservations.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.TextBox txtObservations;
        private System.Windows.Forms.ToolStrip tstObservations;
        private System.Windows.Forms.ToolStripButton tsbObservations_Save;
    }
}
