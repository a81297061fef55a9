namespace MILELIN
{
    partial class frmExercices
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmExercices));
            this.lblExStatut = new System.Windows.Forms.Label();
            this.lblCurrentEx = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.butChange = new System.Windows.Forms.Button();
            this.butBloq = new System.Windows.Forms.Button();
            this.butOpenNext = new System.Windows.Forms.Button();
            this.cmbOpenedExerc = new System.Windows.Forms.ComboBox();
            this.label28 = new System.Windows.Forms.Label();
            this.lblExPeriod = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.lblExEnd = new System.Windows.Forms.Label();
            this.lblExStart = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblExStatut
            // 
            resources.ApplyResources(this.lblExStatut, "lblExStatut");
            this.lblExStatut.ForeColor = System.Drawing.Color.Red;
            this.lblExStatut.Name = "lblExStatut";
            // 
            // lblCurrentEx
            // 
            resources.ApplyResources(this.lblCurrentEx, "lblCurrentEx");
            this.lblCurrentEx.Name = "lblCurrentEx";
            // 
            // label31
            // 
            resources.ApplyResources(this.label31, "label31");
            this.label31.BackColor = System.Drawing.Color.Transparent;
            this.label31.Name = "label31";
            // 
            // butChange
            // 
            this.butChange.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.butChange, "butChange");
            this.butChange.Name = "butChange";
            this.butChange.UseVisualStyleBackColor = true;
            this.butChange.Click += new System.EventHandler(this.butChange_Click);
            // 
            // butBloq
            // 
            this.butBloq.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.butBloq, "butBloq");
            this.butBloq.Name = "butBloq";
            this.butBloq.UseVisualStyleBackColor = true;
            this.butBloq.Click += new System.EventHandler(this.butBloq_Click);
            // 
            // butOpenNext
            // 
            this.butOpenNext.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.butOpenNext, "butOpenNext");
            this.butOpenNext.Name = "butOpenNext";
            this.butOpenNext.UseVisualStyleBackColor = true;
            this.butOpenNext.Click += new System.EventHandler(this.butOpenNext_Click);
            // 
            // cmbOpenedExerc
            // 
            this.cmbOpenedExerc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOpenedExerc.FormattingEnabled = true;
            resources.ApplyResources(this.cmbOpenedExerc, "cmbOpenedExerc");
            this.cmbOpenedExerc.Name = "cmbOpenedExerc";
            this.cmbOpenedExerc.SelectedIndexChanged += new System.EventHandler(this.cmbOpenedExerc_SelectedIndexChanged);
            // 
            // label28
            // 
            resources.ApplyResources(this.label28, "label28");
            this.label28.BackColor = System.Drawing.Color.Transparent;
            this.label28.Name = "label28";
            // 
            // lblExPeriod
            // 
            this.lblExPeriod.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblExPeriod, "lblExPeriod");
            this.lblExPeriod.Name = "lblExPeriod";
            // 
            // label29
            // 
            resources.ApplyResources(this.label29, "label29");
            this.label29.BackColor = System.Drawing.Color.Transparent;
            this.label29.Name = "label29";
            // 
            // lblExEnd
            // 
            this.lblExEnd.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblExEnd, "lblExEnd");
            this.lblExEnd.Name = "lblExEnd";
            // 
            // lblExStart
            // 
            this.lblExStart.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblExStart, "lblExStart");
            this.lblExStart.Name = "lblExStart";
            // 
            // label26
            // 
            resources.ApplyResources(this.label26, "label26");
            this.label26.BackColor = System.Drawing.Color.Transparent;
            this.label26.Name = "label26";
            // 
            // label27
            // 
            resources.ApplyResources(this.label27, "label27");
            this.label27.BackColor = System.Drawing.Color.Transparent;
            this.label27.Name = "label27";
            // 
            // frmExercices
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightGray;
            this.Controls.Add(this.lblExStatut);
            this.Controls.Add(this.lblCurrentEx);
            this.Controls.Add(this.label31);
            this.Controls.Add(this.butChange);
            this.Controls.Add(this.butBloq);
            this.Controls.Add(this.butOpenNext);
            this.Controls.Add(this.cmbOpenedExerc);
            this.Controls.Add(this.label28);
            this.Controls.Add(this.lblExPeriod);
            this.Controls.Add(this.label29);
            this.Controls.Add(this.lblExEnd);
            this.Controls.Add(this.lblExStart);
            this.Controls.Add(this.label26);
            this.Controls.Add(this.label27);
            this.KeyPreview = true;
            this.Name = "frmExercices";
            this.Load += new System.EventHandler(this.frmExercices_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblExStatut;
        private System.Windows.Forms.Label lblCurrentEx;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Button butChange;
        private System.Windows.Forms.Button butBloq;
        private System.Windows.Forms.Button butOpenNext;
        private System.Windows.Forms.ComboBox cmbOpenedExerc;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label lblExPeriod;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label lblExEnd;
        private System.Windows.Forms.Label lblExStart;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label27;
    }
}
