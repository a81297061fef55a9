namespace MILELIN
{
    partial class frmPrepaBudget
    {
        //----
        #region << Contrôles du formulaire >>

        private System.Windows.Forms.ToolStripButton tsbExcedent_Save;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStrip tstSignal;
        private System.Windows.Forms.Label TitreExced_01;
        private System.Windows.Forms.Label TitreExced_02;
        private System.Windows.Forms.Label TitreExced_05;
        private System.Windows.Forms.Label TitreExced_04;
        private System.Windows.Forms.Label TitreExced_03;
        private System.Windows.Forms.ToolStripButton tsbExcedent_Calcul;
        private System.Windows.Forms.Label MontExced_01;
        private System.Windows.Forms.Label MontExced_02;
        private System.Windows.Forms.Label MontExced_04;
        private System.Windows.Forms.Label MontExced_03;
        private System.Windows.Forms.Label MontExced_06;
        private System.Windows.Forms.Label MontExced_05;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label TitreExced_06;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label TitreExced_07;
        private System.Windows.Forms.Label MontExced_07;
        private System.Windows.Forms.Label TitreExced_08;
        private System.Windows.Forms.Label MontExced_Tot;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label TitreR28D_01;
        private System.Windows.Forms.Label MontR28D_01;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label lbl_Message01;
        private System.Windows.Forms.Label TitreR28D_02;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox MontR28D_02;
        private System.Windows.Forms.Label lbl_Message02;
        private System.Windows.Forms.Label MontR28D_Tot;
        private System.Windows.Forms.Label TitreR28D_03;
        private System.Windows.Forms.ErrorProvider errorBudgets;

        #endregion

        //----
        #region << Initialisation des composants >>

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPrepaBudget));
            this.tsbExcedent_Save = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tstSignal = new System.Windows.Forms.ToolStrip();
            this.tsbExcedent_Calcul = new System.Windows.Forms.ToolStripButton();
            this.TitreExced_01 = new System.Windows.Forms.Label();
            this.TitreExced_02 = new System.Windows.Forms.Label();
            this.TitreExced_05 = new System.Windows.Forms.Label();
            this.TitreExced_04 = new System.Windows.Forms.Label();
            this.TitreExced_03 = new System.Windows.Forms.Label();
            this.MontExced_01 = new System.Windows.Forms.Label();
            this.MontExced_02 = new System.Windows.Forms.Label();
            this.MontExced_04 = new System.Windows.Forms.Label();
            this.MontExced_03 = new System.Windows.Forms.Label();
            this.MontExced_06 = new System.Windows.Forms.Label();
            this.MontExced_05 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.TitreExced_06 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.TitreExced_07 = new System.Windows.Forms.Label();
            this.MontExced_07 = new System.Windows.Forms.Label();
            this.TitreExced_08 = new System.Windows.Forms.Label();
            this.MontExced_Tot = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.TitreR28D_01 = new System.Windows.Forms.Label();
            this.MontR28D_01 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.lbl_Message01 = new System.Windows.Forms.Label();
            this.TitreR28D_02 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.MontR28D_02 = new System.Windows.Forms.TextBox();
            this.lbl_Message02 = new System.Windows.Forms.Label();
            this.MontR28D_Tot = new System.Windows.Forms.Label();
            this.TitreR28D_03 = new System.Windows.Forms.Label();
            this.errorBudgets = new System.Windows.Forms.ErrorProvider(this.components);
            this.tstSignal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorBudgets)).BeginInit();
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
            this.tsbExcedent_Calcul});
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
            // TitreExced_01
            // 
            resources.ApplyResources(this.TitreExced_01, "TitreExced_01");
            this.TitreExced_01.Name = "TitreExced_01";
            // 
            // TitreExced_02
            // 
            resources.ApplyResources(this.TitreExced_02, "TitreExced_02");
            this.TitreExced_02.Name = "TitreExced_02";
            // 
            // TitreExced_05
            // 
            resources.ApplyResources(this.TitreExced_05, "TitreExced_05");
            this.TitreExced_05.Name = "TitreExced_05";
            // 
            // TitreExced_04
            // 
            resources.ApplyResources(this.TitreExced_04, "TitreExced_04");
            this.TitreExced_04.Name = "TitreExced_04";
            // 
            // TitreExced_03
            // 
            resources.ApplyResources(this.TitreExced_03, "TitreExced_03");
            this.TitreExced_03.Name = "TitreExced_03";
            // 
            // MontExced_01
            // 
            this.MontExced_01.BackColor = System.Drawing.Color.White;
            this.MontExced_01.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.MontExced_01, "MontExced_01");
            this.MontExced_01.Name = "MontExced_01";
            this.MontExced_01.MouseHover += new System.EventHandler(this.MontExced_01_MouseHover);
            // 
            // MontExced_02
            // 
            this.MontExced_02.BackColor = System.Drawing.Color.White;
            this.MontExced_02.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.MontExced_02, "MontExced_02");
            this.MontExced_02.Name = "MontExced_02";
            this.MontExced_02.MouseHover += new System.EventHandler(this.MontExced_02_MouseHover);
            // 
            // MontExced_04
            // 
            this.MontExced_04.BackColor = System.Drawing.Color.White;
            this.MontExced_04.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.MontExced_04, "MontExced_04");
            this.MontExced_04.Name = "MontExced_04";
            this.MontExced_04.MouseHover += new System.EventHandler(this.MontExced_04_MouseHover);
            // 
            // MontExced_03
            // 
            this.MontExced_03.BackColor = System.Drawing.Color.White;
            this.MontExced_03.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.MontExced_03, "MontExced_03");
            this.MontExced_03.Name = "MontExced_03";
            this.MontExced_03.MouseHover += new System.EventHandler(this.MontExced_03_MouseHover);
            // 
            // MontExced_06
            // 
            this.MontExced_06.BackColor = System.Drawing.Color.White;
            this.MontExced_06.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.MontExced_06, "MontExced_06");
            this.MontExced_06.Name = "MontExced_06";
            this.MontExced_06.MouseHover += new System.EventHandler(this.MontExced_06_MouseHover);
            // 
            // MontExced_05
            // 
            this.MontExced_05.BackColor = System.Drawing.Color.White;
            this.MontExced_05.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.MontExced_05, "MontExced_05");
            this.MontExced_05.Name = "MontExced_05";
            this.MontExced_05.MouseHover += new System.EventHandler(this.MontExced_05_MouseHover);
            // 
            // TitreExced_06
            // 
            resources.ApplyResources(this.TitreExced_06, "TitreExced_06");
            this.TitreExced_06.Name = "TitreExced_06";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // TitreExced_07
            // 
            resources.ApplyResources(this.TitreExced_07, "TitreExced_07");
            this.TitreExced_07.Name = "TitreExced_07";
            // 
            // MontExced_07
            // 
            this.MontExced_07.BackColor = System.Drawing.Color.White;
            this.MontExced_07.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.MontExced_07, "MontExced_07");
            this.MontExced_07.Name = "MontExced_07";
            this.MontExced_07.MouseHover += new System.EventHandler(this.MontExced_07_MouseHover);
            // 
            // TitreExced_08
            // 
            resources.ApplyResources(this.TitreExced_08, "TitreExced_08");
            this.TitreExced_08.Name = "TitreExced_08";
            // 
            // MontExced_Tot
            // 
            this.MontExced_Tot.BackColor = System.Drawing.Color.Silver;
            this.MontExced_Tot.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.MontExced_Tot, "MontExced_Tot");
            this.MontExced_Tot.Name = "MontExced_Tot";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // TitreR28D_01
            // 
            resources.ApplyResources(this.TitreR28D_01, "TitreR28D_01");
            this.TitreR28D_01.Name = "TitreR28D_01";
            // 
            // MontR28D_01
            // 
            this.MontR28D_01.BackColor = System.Drawing.Color.White;
            this.MontR28D_01.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.MontR28D_01, "MontR28D_01");
            this.MontR28D_01.Name = "MontR28D_01";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // lbl_Message01
            // 
            resources.ApplyResources(this.lbl_Message01, "lbl_Message01");
            this.lbl_Message01.Name = "lbl_Message01";
            // 
            // TitreR28D_02
            // 
            resources.ApplyResources(this.TitreR28D_02, "TitreR28D_02");
            this.TitreR28D_02.Name = "TitreR28D_02";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // MontR28D_02
            // 
            this.MontR28D_02.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.MontR28D_02, "MontR28D_02");
            this.MontR28D_02.Name = "MontR28D_02";
            this.MontR28D_02.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MontR28D_02_KeyDown);
            this.MontR28D_02.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.MontR28D_02_KeyPress);
            // 
            // lbl_Message02
            // 
            resources.ApplyResources(this.lbl_Message02, "lbl_Message02");
            this.lbl_Message02.Name = "lbl_Message02";
            // 
            // MontR28D_Tot
            // 
            this.MontR28D_Tot.BackColor = System.Drawing.Color.Silver;
            this.MontR28D_Tot.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.MontR28D_Tot, "MontR28D_Tot");
            this.MontR28D_Tot.Name = "MontR28D_Tot";
            // 
            // TitreR28D_03
            // 
            resources.ApplyResources(this.TitreR28D_03, "TitreR28D_03");
            this.TitreR28D_03.Name = "TitreR28D_03";
            // 
            // errorBudgets
            // 
            this.errorBudgets.ContainerControl = this;
            // 
            // frmPrepaBudget
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(169, 215, 164);
            this.Controls.Add(this.lbl_Message02);
            this.Controls.Add(this.MontR28D_Tot);
            this.Controls.Add(this.TitreR28D_03);
            this.Controls.Add(this.MontR28D_02);
            this.Controls.Add(this.TitreR28D_02);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.TitreExced_03);
            this.Controls.Add(this.TitreExced_04);
            this.Controls.Add(this.tstSignal);
            this.Controls.Add(this.TitreExced_05);
            this.Controls.Add(this.TitreExced_02);
            this.Controls.Add(this.TitreExced_01);
            this.Controls.Add(this.MontExced_01);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.MontExced_02);
            this.Controls.Add(this.MontExced_03);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.MontExced_04);
            this.Controls.Add(this.MontExced_05);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.MontExced_06);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.TitreExced_06);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.TitreR28D_01);
            this.Controls.Add(this.MontExced_07);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.lbl_Message01);
            this.Controls.Add(this.MontR28D_01);
            this.Controls.Add(this.TitreExced_07);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.MontExced_Tot);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.TitreExced_08);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.Name = "frmPrepaBudget";
            this.Load += new System.EventHandler(this.frmPrepaBudget_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmPrepaBudget_KeyDown);
            this.tstSignal.ResumeLayout(false);
            this.tstSignal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorBudgets)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
