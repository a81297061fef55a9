/*
 * Lets the user pick the current exercice from those flagged open, and stores that choice. On
 * load, DefaultExerc_Init lists the start year of each open exercice in the combo box and
 * preselects the period already held in Globales.dbFAEG.Signaletique. The first command button
 * runs DefaultExerc_Confirm, which writes the chosen year and its 1 January to 31 December bounds
 * into that shared Signaletique object and into the signaletique table, then closes the form. The
 * second button closes the form without writing anything.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Resources;
using VariablesGlobales;

namespace MILELIN
{
    public partial class frmDefaultExerc : Form
    {
        private System.ComponentModel.IContainer components = null;
        #region variables globales
        private ResourceManager RM = new ResourceManager("MILELIN.frmDefaultExerc", typeof(frmDefaultExerc).Assembly);
        #endregion
        public frmDefaultExerc()
        {
            InitializeComponent();
        }

        #region Métodos
        private void DefaultExerc_Init()
        {   
            //////////////////////////////////////////////////////////////////////////////// Entête formulaire
            this.Text = Globales.Get_Translation(RM, "msgLab001", "Sélection d'un exercice");
            // Rows come sorted by exerstart, so the combo items run from the earliest open
            // exercice to the latest.
            DataSet dsetExercices = Globales.dbFAEG.Get_Dataset("select * from exercices where exeropened <> 0 order by exerstart");
            if (dsetExercices.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow row in dsetExercices.Tables[0].Rows)
                {
                    cmbExercices.Items.Add(Convert.ToDateTime(row["exerstart"]).ToString("yyyy"));
                }

                // This selects the latest year, but the next line replaces it; when the stored
                // period matches no item, FindString returns -1 and nothing stays selected.
                cmbExercices.SelectedIndex = cmbExercices.Items.Count - 1;
                cmbExercices.SelectedIndex = cmbExercices.FindString(Globales.dbFAEG.Signaletique.SignPeriode);
            }

        }
        private void DefaultExerc_Confirm()
        {
            if (cmbExercices.SelectedIndex > -1)
            {
                Globales.dbFAEG.Signaletique.SignPeriode = cmbExercices.SelectedItem.ToString();
                // For a chosen year of 2024 this gives 01/01/2024, and the next line gives
                // 31/12/2024.
                Globales.dbFAEG.Signaletique.SignStartEx = "01/01/" + cmbExercices.SelectedItem.ToString();
                Globales.dbFAEG.Signaletique.SignEndEx = "31/12/" + cmbExercices.SelectedItem.ToString();

                // The period has its quotes doubled, and both bounds are parsed back to DateTime
                // before concatenation. The where clause updates every signaletique row with a
                // positive signid.
                Globales.dbFAEG.Save_DataSet("update signaletique set signperiod = '" + Globales.dbFAEG.Signaletique.SignPeriode.Replace("'", "''") + "',signstartex = '" + Convert.ToDateTime(Globales.dbFAEG.Signaletique.SignStartEx) + "',signendex = '" + Convert.ToDateTime(Globales.dbFAEG.Signaletique.SignEndEx) + "' where signid > 0");
            }
            // The form closes even when nothing is selected, and in that case nothing is written.
            this.Close();
        }
        #endregion

        #region Evénements
        private void frmDefaultExerc_Load(object sender, EventArgs e)
        {
            this.DefaultExerc_Init();
        }
        private void but_Cmd01_Click(object sender, EventArgs e)
        {
            this.DefaultExerc_Confirm();
        }
        private void but_Cmd02_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region Code généré par le Concepteur Windows Form
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDefaultExerc));
            this.pnlCmdStage1 = new System.Windows.Forms.Panel();
            this.but_Cmd02 = new System.Windows.Forms.Button();
            this.but_Cmd01 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbExercices = new System.Windows.Forms.ComboBox();
            this.pnlCmdStage1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlCmdStage1
            // 
            this.pnlCmdStage1.AccessibleDescription = null;
            this.pnlCmdStage1.AccessibleName = null;
            resources.ApplyResources(this.pnlCmdStage1, "pnlCmdStage1");
            this.pnlCmdStage1.BackColor = System.Drawing.Color.Gainsboro;
            this.pnlCmdStage1.BackgroundImage = null;
            this.pnlCmdStage1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlCmdStage1.Controls.Add(this.but_Cmd02);
            this.pnlCmdStage1.Controls.Add(this.but_Cmd01);
            this.pnlCmdStage1.Font = null;
            this.pnlCmdStage1.Name = "pnlCmdStage1";
            // 
            // but_Cmd02
            // 
            this.but_Cmd02.AccessibleDescription = null;
            this.but_Cmd02.AccessibleName = null;
            resources.ApplyResources(this.but_Cmd02, "but_Cmd02");
            this.but_Cmd02.BackgroundImage = null;
            this.but_Cmd02.Font = null;
            this.but_Cmd02.Name = "but_Cmd02";
            this.but_Cmd02.UseVisualStyleBackColor = true;
            this.but_Cmd02.Click += new System.EventHandler(this.but_Cmd02_Click);
            // 
            // but_Cmd01
            // 
            this.but_Cmd01.AccessibleDescription = null;
            this.but_Cmd01.AccessibleName = null;
            resources.ApplyResources(this.but_Cmd01, "but_Cmd01");
            this.but_Cmd01.BackgroundImage = null;
            this.but_Cmd01.Font = null;
            this.but_Cmd01.Name = "but_Cmd01";
            this.but_Cmd01.UseVisualStyleBackColor = true;
            this.but_Cmd01.Click += new System.EventHandler(this.but_Cmd01_Click);
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
            // 
            // cmbExercices
            // 
            this.cmbExercices.AccessibleDescription = null;
            this.cmbExercices.AccessibleName = null;
            resources.ApplyResources(this.cmbExercices, "cmbExercices");
            this.cmbExercices.BackgroundImage = null;
            this.cmbExercices.Font = null;
            this.cmbExercices.FormattingEnabled = true;
            this.cmbExercices.Name = "cmbExercices";
            // 
            // frmDefaultExerc
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Gainsboro;
            this.BackgroundImage = null;
            this.Controls.Add(this.cmbExercices);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pnlCmdStage1);
            this.Font = null;
            this.Icon = null;
            this.Name = "frmDefaultExerc";
            this.Load += new System.EventHandler(this.frmDefaultExerc_Load);
            this.pnlCmdStage1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.Panel pnlCmdStage1;
        private System.Windows.Forms.Button but_Cmd02;
        private System.Windows.Forms.Button but_Cmd01;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbExercices;

    }
}
