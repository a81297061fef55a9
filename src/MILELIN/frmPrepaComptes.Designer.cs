namespace MILELIN
{
    partial class frmPrepaComptes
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPrepaComptes));
            this.tsbExcedent_Save = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tstSignal = new System.Windows.Forms.ToolStrip();
            this.tsbExcedent_Calcul = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.lblMontCorrect = new System.Windows.Forms.TextBox();
            this.lblTotalRecettes = new System.Windows.Forms.Label();
            this.lblTotalDepenses = new System.Windows.Forms.Label();
            this.lblBoniCompte = new System.Windows.Forms.Label();
            this.lblCorrect = new System.Windows.Forms.Label();
            this.lblRecettes = new System.Windows.Forms.Label();
            this.lblDepenses = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblTotal = new System.Windows.Forms.Label();
            this.lblResultat = new System.Windows.Forms.Label();
            this.lblCorrige = new System.Windows.Forms.Label();
            this.lblTotalCorrige = new System.Windows.Forms.Label();
            this.lblReport = new System.Windows.Forms.Label();
            this.tstSignal.SuspendLayout();
            this.SuspendLayout();
            // 
            // tsbExcedent_Save
            // 
            this.tsbExcedent_Save.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbExcedent_Save, "tsbExcedent_Save");
            this.tsbExcedent_Save.Name = "tsbExcedent_Save";
            this.tsbExcedent_Save.Click += new System.EventHandler(this.tsbExcedent_Save_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // tstSignal
            // 
            this.tstSignal.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator1,
            this.tsbExcedent_Save,
            this.tsbExcedent_Calcul,
            this.toolStripButton1});
            resources.ApplyResources(this.tstSignal, "tstSignal");
            this.tstSignal.Name = "tstSignal";
            // 
            // tsbExcedent_Calcul
            // 
            this.tsbExcedent_Calcul.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbExcedent_Calcul, "tsbExcedent_Calcul");
            this.tsbExcedent_Calcul.Name = "tsbExcedent_Calcul";
            this.tsbExcedent_Calcul.Click += new System.EventHandler(this.tsbExcedent_Calcul_Click);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButton1, "toolStripButton1");
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // lblMontCorrect
            // 
            this.lblMontCorrect.BackColor = System.Drawing.Color.White;
            this.lblMontCorrect.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblMontCorrect, "lblMontCorrect");
            this.lblMontCorrect.Name = "lblMontCorrect";
            this.lblMontCorrect.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lblMontCorrect_KeyDown);
            this.lblMontCorrect.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lblMontCorrect_KeyPress);
            // 
            // lblTotalRecettes
            // 
            resources.ApplyResources(this.lblTotalRecettes, "lblTotalRecettes");
            this.lblTotalRecettes.Name = "lblTotalRecettes";
            // 
            // lblTotalDepenses
            // 
            resources.ApplyResources(this.lblTotalDepenses, "lblTotalDepenses");
            this.lblTotalDepenses.Name = "lblTotalDepenses";
            // 
            // lblBoniCompte
            // 
            resources.ApplyResources(this.lblBoniCompte, "lblBoniCompte");
            this.lblBoniCompte.Name = "lblBoniCompte";
            // 
            // lblCorrect
            // 
            resources.ApplyResources(this.lblCorrect, "lblCorrect");
            this.lblCorrect.Name = "lblCorrect";
            // 
            // lblRecettes
            // 
            this.lblRecettes.BackColor = System.Drawing.Color.White;
            this.lblRecettes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblRecettes, "lblRecettes");
            this.lblRecettes.Name = "lblRecettes";
            // 
            // lblDepenses
            // 
            this.lblDepenses.BackColor = System.Drawing.Color.White;
            this.lblDepenses.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblDepenses, "lblDepenses");
            this.lblDepenses.Name = "lblDepenses";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // lblTotal
            // 
            this.lblTotal.BackColor = System.Drawing.Color.Silver;
            this.lblTotal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblTotal, "lblTotal");
            this.lblTotal.Name = "lblTotal";
            // 
            // lblResultat
            // 
            resources.ApplyResources(this.lblResultat, "lblResultat");
            this.lblResultat.Name = "lblResultat";
            // 
            // lblCorrige
            // 
            resources.ApplyResources(this.lblCorrige, "lblCorrige");
            this.lblCorrige.Name = "lblCorrige";
            // 
            // lblTotalCorrige
            // 
            this.lblTotalCorrige.BackColor = System.Drawing.Color.Silver;
            this.lblTotalCorrige.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblTotalCorrige, "lblTotalCorrige");
            this.lblTotalCorrige.Name = "lblTotalCorrige";
            // 
            // lblReport
            // 
            this.lblReport.BackColor = System.Drawing.Color.Silver;
            this.lblReport.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblReport, "lblReport");
            this.lblReport.Name = "lblReport";
            // 
            // frmPrepaComptes
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(215)))), ((int)(((byte)(164)))));
            this.Controls.Add(this.lblReport);
            this.Controls.Add(this.lblTotalCorrige);
            this.Controls.Add(this.lblCorrige);
            this.Controls.Add(this.lblTotal);
            this.Controls.Add(this.lblDepenses);
            this.Controls.Add(this.lblRecettes);
            this.Controls.Add(this.lblResultat);
            this.Controls.Add(this.lblCorrect);
            this.Controls.Add(this.lblBoniCompte);
            this.Controls.Add(this.lblTotalDepenses);
            this.Controls.Add(this.lblTotalRecettes);
            this.Controls.Add(this.lblMontCorrect);
            this.Controls.Add(this.tstSignal);
            this.Controls.Add(this.label2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.Name = "frmPrepaComptes";
            this.Load += new System.EventHandler(this.frmPrepaComptes_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmPrepaComptes_KeyDown);
            this.tstSignal.ResumeLayout(false);
            this.tstSignal.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStripButton tsbExcedent_Save;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStrip tstSignal;
        private System.Windows.Forms.ToolStripButton tsbExcedent_Calcul;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.TextBox lblMontCorrect;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.Label lblTotalRecettes;
        private System.Windows.Forms.Label lblTotalDepenses;
        private System.Windows.Forms.Label lblBoniCompte;
        private System.Windows.Forms.Label lblCorrect;
        private System.Windows.Forms.Label lblRecettes;
        private System.Windows.Forms.Label lblDepenses;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblTotal;
        private System.Windows.Forms.Label lblResultat;
        private System.Windows.Forms.Label lblCorrige;
        private System.Windows.Forms.Label lblTotalCorrige;
        private System.Windows.Forms.Label lblReport;
    }
}
