namespace MILELIN
{
    partial class frmExcedent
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmExcedent));
            this.tsbExcedent_Save = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tstSignal = new System.Windows.Forms.ToolStrip();
            this.tsbExcedent_Calcul = new System.Windows.Forms.ToolStripButton();
            this.txtExced_Sld01 = new System.Windows.Forms.TextBox();
            this.txtExced_Sld02 = new System.Windows.Forms.TextBox();
            this.txtExced_Sld03 = new System.Windows.Forms.TextBox();
            this.txtExced_Art52Cpt = new System.Windows.Forms.TextBox();
            this.txtExced_Art20Cpt = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtExced_Art52Bud = new System.Windows.Forms.TextBox();
            this.txtExced_Art20Bud = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtExced_Art52Dif = new System.Windows.Forms.TextBox();
            this.txtExced_Art20Dif = new System.Windows.Forms.TextBox();
            this.lblExced_Art20Bud = new System.Windows.Forms.Label();
            this.lblExced_Art52Bud = new System.Windows.Forms.Label();
            this.lblExced_Art52Cpt = new System.Windows.Forms.Label();
            this.lblExced_Art20Cpt = new System.Windows.Forms.Label();
            this.lblExced_Sld02 = new System.Windows.Forms.Label();
            this.lblExced_Sld01 = new System.Windows.Forms.Label();
            this.lblExced_Sld03 = new System.Windows.Forms.Label();
            this.txtExced_Art19Resultat = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.lblExced_Art19Dep = new System.Windows.Forms.Label();
            this.lblExced_Art19Rec = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label_Message = new System.Windows.Forms.Label();
            this.but_Help01 = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tstSignal.SuspendLayout();
            this.SuspendLayout();
            // 
            // tsbExcedent_Save
            // 
            this.tsbExcedent_Save.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbExcedent_Save, "tsbExcedent_Save");
            this.tsbExcedent_Save.Name = "tsbExcedent_Save";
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
            // txtExced_Sld01
            // 
            resources.ApplyResources(this.txtExced_Sld01, "txtExced_Sld01");
            this.txtExced_Sld01.Name = "txtExced_Sld01";
            // 
            // txtExced_Sld02
            // 
            resources.ApplyResources(this.txtExced_Sld02, "txtExced_Sld02");
            this.txtExced_Sld02.Name = "txtExced_Sld02";
            // 
            // txtExced_Sld03
            // 
            resources.ApplyResources(this.txtExced_Sld03, "txtExced_Sld03");
            this.txtExced_Sld03.Name = "txtExced_Sld03";
            // 
            // txtExced_Art52Cpt
            // 
            resources.ApplyResources(this.txtExced_Art52Cpt, "txtExced_Art52Cpt");
            this.txtExced_Art52Cpt.Name = "txtExced_Art52Cpt";
            // 
            // txtExced_Art20Cpt
            // 
            resources.ApplyResources(this.txtExced_Art20Cpt, "txtExced_Art20Cpt");
            this.txtExced_Art20Cpt.Name = "txtExced_Art20Cpt";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // txtExced_Art52Bud
            // 
            resources.ApplyResources(this.txtExced_Art52Bud, "txtExced_Art52Bud");
            this.txtExced_Art52Bud.Name = "txtExced_Art52Bud";
            // 
            // txtExced_Art20Bud
            // 
            resources.ApplyResources(this.txtExced_Art20Bud, "txtExced_Art20Bud");
            this.txtExced_Art20Bud.Name = "txtExced_Art20Bud";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // txtExced_Art52Dif
            // 
            resources.ApplyResources(this.txtExced_Art52Dif, "txtExced_Art52Dif");
            this.txtExced_Art52Dif.Name = "txtExced_Art52Dif";
            // 
            // txtExced_Art20Dif
            // 
            resources.ApplyResources(this.txtExced_Art20Dif, "txtExced_Art20Dif");
            this.txtExced_Art20Dif.Name = "txtExced_Art20Dif";
            // 
            // lblExced_Art20Bud
            // 
            this.lblExced_Art20Bud.BackColor = System.Drawing.Color.White;
            this.lblExced_Art20Bud.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblExced_Art20Bud, "lblExced_Art20Bud");
            this.lblExced_Art20Bud.Name = "lblExced_Art20Bud";
            // 
            // lblExced_Art52Bud
            // 
            this.lblExced_Art52Bud.BackColor = System.Drawing.Color.White;
            this.lblExced_Art52Bud.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblExced_Art52Bud, "lblExced_Art52Bud");
            this.lblExced_Art52Bud.Name = "lblExced_Art52Bud";
            // 
            // lblExced_Art52Cpt
            // 
            this.lblExced_Art52Cpt.BackColor = System.Drawing.Color.White;
            this.lblExced_Art52Cpt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblExced_Art52Cpt, "lblExced_Art52Cpt");
            this.lblExced_Art52Cpt.Name = "lblExced_Art52Cpt";
            // 
            // lblExced_Art20Cpt
            // 
            this.lblExced_Art20Cpt.BackColor = System.Drawing.Color.White;
            this.lblExced_Art20Cpt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblExced_Art20Cpt, "lblExced_Art20Cpt");
            this.lblExced_Art20Cpt.Name = "lblExced_Art20Cpt";
            // 
            // lblExced_Sld02
            // 
            this.lblExced_Sld02.BackColor = System.Drawing.Color.White;
            this.lblExced_Sld02.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblExced_Sld02, "lblExced_Sld02");
            this.lblExced_Sld02.Name = "lblExced_Sld02";
            // 
            // lblExced_Sld01
            // 
            this.lblExced_Sld01.BackColor = System.Drawing.Color.White;
            this.lblExced_Sld01.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblExced_Sld01, "lblExced_Sld01");
            this.lblExced_Sld01.Name = "lblExced_Sld01";
            // 
            // lblExced_Sld03
            // 
            this.lblExced_Sld03.BackColor = System.Drawing.Color.White;
            this.lblExced_Sld03.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblExced_Sld03, "lblExced_Sld03");
            this.lblExced_Sld03.Name = "lblExced_Sld03";
            // 
            // txtExced_Art19Resultat
            // 
            resources.ApplyResources(this.txtExced_Art19Resultat, "txtExced_Art19Resultat");
            this.txtExced_Art19Resultat.Name = "txtExced_Art19Resultat";
            this.txtExced_Art19Resultat.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtExced_Art19Resultat_KeyDown);
            this.txtExced_Art19Resultat.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtExced_Art19Resultat_KeyPress);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // lblExced_Art19Dep
            // 
            this.lblExced_Art19Dep.BackColor = System.Drawing.Color.White;
            this.lblExced_Art19Dep.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblExced_Art19Dep, "lblExced_Art19Dep");
            this.lblExced_Art19Dep.Name = "lblExced_Art19Dep";
            // 
            // lblExced_Art19Rec
            // 
            this.lblExced_Art19Rec.BackColor = System.Drawing.Color.White;
            this.lblExced_Art19Rec.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblExced_Art19Rec, "lblExced_Art19Rec");
            this.lblExced_Art19Rec.Name = "lblExced_Art19Rec";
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
            // label_Message
            // 
            resources.ApplyResources(this.label_Message, "label_Message");
            this.label_Message.ForeColor = System.Drawing.Color.Red;
            this.label_Message.Name = "label_Message";
            // 
            // but_Help01
            // 
            resources.ApplyResources(this.but_Help01, "but_Help01");
            this.but_Help01.FlatAppearance.BorderSize = 0;
            this.but_Help01.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.but_Help01.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.but_Help01.ForeColor = System.Drawing.Color.Black;
            this.but_Help01.Name = "but_Help01";
            this.but_Help01.TabStop = false;
            this.but_Help01.UseVisualStyleBackColor = true;
            // 
            // frmExcedent
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.PowderBlue;
            this.Controls.Add(this.but_Help01);
            this.Controls.Add(this.label_Message);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.lblExced_Art19Dep);
            this.Controls.Add(this.lblExced_Art19Rec);
            this.Controls.Add(this.txtExced_Art19Resultat);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lblExced_Sld03);
            this.Controls.Add(this.lblExced_Sld02);
            this.Controls.Add(this.lblExced_Sld01);
            this.Controls.Add(this.lblExced_Art52Cpt);
            this.Controls.Add(this.lblExced_Art20Cpt);
            this.Controls.Add(this.lblExced_Art52Bud);
            this.Controls.Add(this.lblExced_Art20Bud);
            this.Controls.Add(this.txtExced_Art52Dif);
            this.Controls.Add(this.txtExced_Art20Dif);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtExced_Art52Bud);
            this.Controls.Add(this.txtExced_Art20Bud);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtExced_Sld01);
            this.Controls.Add(this.txtExced_Sld02);
            this.Controls.Add(this.txtExced_Sld03);
            this.Controls.Add(this.txtExced_Art52Cpt);
            this.Controls.Add(this.txtExced_Art20Cpt);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.tstSignal);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "frmExcedent";
            this.Load += new System.EventHandler(this.frmExcedent_Load);
            this.tstSignal.ResumeLayout(false);
            this.tstSignal.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStripButton tsbExcedent_Save;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStrip tstSignal;
        private System.Windows.Forms.TextBox txtExced_Sld01;
        private System.Windows.Forms.TextBox txtExced_Sld02;
        private System.Windows.Forms.TextBox txtExced_Sld03;
        private System.Windows.Forms.TextBox txtExced_Art52Cpt;
        private System.Windows.Forms.TextBox txtExced_Art20Cpt;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ToolStripButton tsbExcedent_Calcul;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtExced_Art52Bud;
        private System.Windows.Forms.TextBox txtExced_Art20Bud;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtExced_Art52Dif;
        private System.Windows.Forms.TextBox txtExced_Art20Dif;
        private System.Windows.Forms.Label lblExced_Art20Bud;
        private System.Windows.Forms.Label lblExced_Art52Bud;
        private System.Windows.Forms.Label lblExced_Art52Cpt;
        private System.Windows.Forms.Label lblExced_Art20Cpt;
        private System.Windows.Forms.Label lblExced_Sld02;
        private System.Windows.Forms.Label lblExced_Sld01;
        private System.Windows.Forms.Label lblExced_Sld03;
        private System.Windows.Forms.TextBox txtExced_Art19Resultat;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblExced_Art19Dep;
        private System.Windows.Forms.Label lblExced_Art19Rec;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label_Message;
        private System.Windows.Forms.Button but_Help01;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
