namespace MILELIN
{
    partial class frmDeleberations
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDeleberations));
            this.tstDelib = new System.Windows.Forms.ToolStrip();
            this.tsbDelib_Save = new System.Windows.Forms.ToolStripButton();
            this.tsbDelib_Print = new System.Windows.Forms.ToolStripButton();
            this.lblDate = new System.Windows.Forms.Label();
            this.dtpDate = new System.Windows.Forms.DateTimePicker();
            this.lblStatut = new System.Windows.Forms.Label();
            this.cmbStatut = new System.Windows.Forms.ComboBox();
            this.chkAuto = new System.Windows.Forms.CheckBox();
            this.lblTexte = new System.Windows.Forms.Label();
            this.txtTexte = new System.Windows.Forms.TextBox();
            this.lblVoix = new System.Windows.Forms.Label();
            this.txtVoixPour = new System.Windows.Forms.TextBox();
            this.txtVoixContre = new System.Windows.Forms.TextBox();
            this.txtVoixAbst = new System.Windows.Forms.TextBox();
            this.lblJust = new System.Windows.Forms.Label();
            this.chkJust01 = new System.Windows.Forms.CheckBox();
            this.chkJust02 = new System.Windows.Forms.CheckBox();
            this.chkJust03 = new System.Windows.Forms.CheckBox();
            this.chkJust04 = new System.Windows.Forms.CheckBox();
            this.chkJust05 = new System.Windows.Forms.CheckBox();
            this.chkJust06 = new System.Windows.Forms.CheckBox();
            this.chkJust07 = new System.Windows.Forms.CheckBox();
            this.lblJustRais = new System.Windows.Forms.Label();
            this.txtJustRais = new System.Windows.Forms.TextBox();
            this.lblPresences = new System.Windows.Forms.Label();
            this.dtgPresences = new System.Windows.Forms.DataGridView();
            this.FONCTION = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LIBELLE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PRESENCE = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.lblItems = new System.Windows.Forms.Label();
            this.dtgItems = new System.Windows.Forms.DataGridView();
            this.ItemId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Numero = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Libel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MontOld = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MontNew = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dtgPresences)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtgItems)).BeginInit();
            this.tstDelib.SuspendLayout();
            this.SuspendLayout();
            // 
            // tstDelib
            // 
            this.tstDelib.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbDelib_Save,
            this.tsbDelib_Print});
            resources.ApplyResources(this.tstDelib, "tstDelib");
            this.tstDelib.Name = "tstDelib";
            // 
            // tsbDelib_Save
            // 
            this.tsbDelib_Save.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.tsbDelib_Save, "tsbDelib_Save");
            this.tsbDelib_Save.Name = "tsbDelib_Save";
            this.tsbDelib_Save.Click += new System.EventHandler(this.tsbDelib_Save_Click);
            // 
            // tsbDelib_Print
            // 
            this.tsbDelib_Print.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.tsbDelib_Print, "tsbDelib_Print");
            this.tsbDelib_Print.Name = "tsbDelib_Print";
            this.tsbDelib_Print.Click += new System.EventHandler(this.tsbDelib_Print_Click);
            // 
            // lblDate
            // 
            resources.ApplyResources(this.lblDate, "lblDate");
            this.lblDate.Name = "lblDate";
            // 
            // dtpDate
            // 
            this.dtpDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            resources.ApplyResources(this.dtpDate, "dtpDate");
            this.dtpDate.Name = "dtpDate";
            // 
            // lblStatut
            // 
            resources.ApplyResources(this.lblStatut, "lblStatut");
            this.lblStatut.Name = "lblStatut";
            // 
            // cmbStatut
            // 
            this.cmbStatut.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbStatut, "cmbStatut");
            this.cmbStatut.Name = "cmbStatut";
            // 
            // chkAuto
            // 
            resources.ApplyResources(this.chkAuto, "chkAuto");
            this.chkAuto.Name = "chkAuto";
            // 
            // lblTexte
            // 
            resources.ApplyResources(this.lblTexte, "lblTexte");
            this.lblTexte.Name = "lblTexte";
            // 
            // txtTexte
            // 
            this.txtTexte.Multiline = true;
            this.txtTexte.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            resources.ApplyResources(this.txtTexte, "txtTexte");
            this.txtTexte.Name = "txtTexte";
            // 
            // lblVoix
            // 
            resources.ApplyResources(this.lblVoix, "lblVoix");
            this.lblVoix.Name = "lblVoix";
            // 
            // txtVoixPour
            // 
            resources.ApplyResources(this.txtVoixPour, "txtVoixPour");
            this.txtVoixPour.Name = "txtVoixPour";
            // 
            // txtVoixContre
            // 
            resources.ApplyResources(this.txtVoixContre, "txtVoixContre");
            this.txtVoixContre.Name = "txtVoixContre";
            // 
            // txtVoixAbst
            // 
            resources.ApplyResources(this.txtVoixAbst, "txtVoixAbst");
            this.txtVoixAbst.Name = "txtVoixAbst";
            // 
            // lblJust
            // 
            resources.ApplyResources(this.lblJust, "lblJust");
            this.lblJust.Name = "lblJust";
            // 
            // chkJust01
            // 
            resources.ApplyResources(this.chkJust01, "chkJust01");
            this.chkJust01.Name = "chkJust01";
            // 
            // chkJust02
            // 
            resources.ApplyResources(this.chkJust02, "chkJust02");
            this.chkJust02.Name = "chkJust02";
            // 
            // chkJust03
            // 
            resources.ApplyResources(this.chkJust03, "chkJust03");
            this.chkJust03.Name = "chkJust03";
            // 
            // chkJust04
            // 
            resources.ApplyResources(this.chkJust04, "chkJust04");
            this.chkJust04.Name = "chkJust04";
            // 
            // chkJust05
            // 
            resources.ApplyResources(this.chkJust05, "chkJust05");
            this.chkJust05.Name = "chkJust05";
            // 
            // chkJust06
            // 
            resources.ApplyResources(this.chkJust06, "chkJust06");
            this.chkJust06.Name = "chkJust06";
            // 
            // chkJust07
            // 
            resources.ApplyResources(this.chkJust07, "chkJust07");
            this.chkJust07.Name = "chkJust07";
            // 
            // lblJustRais
            // 
            resources.ApplyResources(this.lblJustRais, "lblJustRais");
            this.lblJustRais.Name = "lblJustRais";
            // 
            // txtJustRais
            // 
            this.txtJustRais.Multiline = true;
            this.txtJustRais.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            resources.ApplyResources(this.txtJustRais, "txtJustRais");
            this.txtJustRais.Name = "txtJustRais";
            // 
            // lblPresences
            // 
            resources.ApplyResources(this.lblPresences, "lblPresences");
            this.lblPresences.Name = "lblPresences";
            // 
            // dtgPresences
            // 
            this.dtgPresences.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.FONCTION,
            this.LIBELLE,
            this.PRESENCE});
            this.dtgPresences.AllowUserToAddRows = false;
            this.dtgPresences.AllowUserToDeleteRows = false;
            this.dtgPresences.RowHeadersVisible = false;
            resources.ApplyResources(this.dtgPresences, "dtgPresences");
            this.dtgPresences.Name = "dtgPresences";
            // 
            // FONCTION
            // 
            this.FONCTION.Width = 90;
            this.FONCTION.ReadOnly = true;
            resources.ApplyResources(this.FONCTION, "FONCTION");
            this.FONCTION.Name = "FONCTION";
            // 
            // LIBELLE
            // 
            this.LIBELLE.Width = 170;
            resources.ApplyResources(this.LIBELLE, "LIBELLE");
            this.LIBELLE.Name = "LIBELLE";
            // 
            // PRESENCE
            // 
            this.PRESENCE.Width = 95;
            resources.ApplyResources(this.PRESENCE, "PRESENCE");
            this.PRESENCE.Name = "PRESENCE";
            // 
            // lblItems
            // 
            resources.ApplyResources(this.lblItems, "lblItems");
            this.lblItems.Name = "lblItems";
            // 
            // dtgItems
            // 
            this.dtgItems.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ItemId,
            this.Numero,
            this.Libel,
            this.MontOld,
            this.MontNew});
            this.dtgItems.RowHeadersVisible = false;
            resources.ApplyResources(this.dtgItems, "dtgItems");
            this.dtgItems.Name = "dtgItems";
            this.dtgItems.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dtgItems_CellEndEdit);
            // 
            // ItemId
            // 
            this.ItemId.Width = 40;
            this.ItemId.Visible = false;
            resources.ApplyResources(this.ItemId, "ItemId");
            this.ItemId.Name = "ItemId";
            // 
            // Numero
            // 
            this.Numero.Width = 70;
            resources.ApplyResources(this.Numero, "Numero");
            this.Numero.Name = "Numero";
            // 
            // Libel
            // 
            this.Libel.Width = 130;
            this.Libel.ReadOnly = true;
            resources.ApplyResources(this.Libel, "Libel");
            this.Libel.Name = "Libel";
            // 
            // MontOld
            // 
            this.MontOld.Width = 85;
            this.MontOld.ValueType = typeof(double);
            resources.ApplyResources(this.MontOld, "MontOld");
            this.MontOld.Name = "MontOld";
            // 
            // MontNew
            // 
            this.MontNew.Width = 85;
            this.MontNew.ValueType = typeof(double);
            resources.ApplyResources(this.MontNew, "MontNew");
            this.MontNew.Name = "MontNew";
            // 
            // frmDeleberations
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblDate);
            this.Controls.Add(this.dtpDate);
            this.Controls.Add(this.lblStatut);
            this.Controls.Add(this.cmbStatut);
            this.Controls.Add(this.chkAuto);
            this.Controls.Add(this.lblTexte);
            this.Controls.Add(this.txtTexte);
            this.Controls.Add(this.lblVoix);
            this.Controls.Add(this.txtVoixPour);
            this.Controls.Add(this.txtVoixContre);
            this.Controls.Add(this.txtVoixAbst);
            this.Controls.Add(this.lblJust);
            this.Controls.Add(this.chkJust01);
            this.Controls.Add(this.chkJust02);
            this.Controls.Add(this.chkJust03);
            this.Controls.Add(this.chkJust04);
            this.Controls.Add(this.chkJust05);
            this.Controls.Add(this.chkJust06);
            this.Controls.Add(this.chkJust07);
            this.Controls.Add(this.lblJustRais);
            this.Controls.Add(this.txtJustRais);
            this.Controls.Add(this.lblPresences);
            this.Controls.Add(this.dtgPresences);
            this.Controls.Add(this.lblItems);
            this.Controls.Add(this.dtgItems);
            this.Controls.Add(this.tstDelib);
            this.Name = "frmDeleberations";
            this.Load += new System.EventHandler(this.frmDeleberations_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dtgPresences)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtgItems)).EndInit();
            this.tstDelib.ResumeLayout(false);
            this.tstDelib.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.ToolStrip tstDelib;
        private System.Windows.Forms.ToolStripButton tsbDelib_Save;
        private System.Windows.Forms.ToolStripButton tsbDelib_Print;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.DateTimePicker dtpDate;
        private System.Windows.Forms.Label lblStatut;
        private System.Windows.Forms.ComboBox cmbStatut;
        private System.Windows.Forms.CheckBox chkAuto;
        private System.Windows.Forms.Label lblTexte;
        private System.Windows.Forms.TextBox txtTexte;
        private System.Windows.Forms.Label lblVoix;
        private System.Windows.Forms.TextBox txtVoixPour;
        private System.Windows.Forms.TextBox txtVoixContre;
        private System.Windows.Forms.TextBox txtVoixAbst;
        private System.Windows.Forms.Label lblJust;
        private System.Windows.Forms.CheckBox chkJust01;
        private System.Windows.Forms.CheckBox chkJust02;
        private System.Windows.Forms.CheckBox chkJust03;
        private System.Windows.Forms.CheckBox chkJust04;
        private System.Windows.Forms.CheckBox chkJust05;
        private System.Windows.Forms.CheckBox chkJust06;
        private System.Windows.Forms.CheckBox chkJust07;
        private System.Windows.Forms.Label lblJustRais;
        private System.Windows.Forms.TextBox txtJustRais;
        private System.Windows.Forms.Label lblPresences;
        private System.Windows.Forms.DataGridView dtgPresences;
        private System.Windows.Forms.DataGridViewTextBoxColumn FONCTION;
        private System.Windows.Forms.DataGridViewTextBoxColumn LIBELLE;
        private System.Windows.Forms.DataGridViewComboBoxColumn PRESENCE;
        private System.Windows.Forms.Label lblItems;
        private System.Windows.Forms.DataGridView dtgItems;
        private System.Windows.Forms.DataGridViewTextBoxColumn ItemId;
        private System.Windows.Forms.DataGridViewTextBoxColumn Numero;
        private System.Windows.Forms.DataGridViewTextBoxColumn Libel;
        private System.Windows.Forms.DataGridViewTextBoxColumn MontOld;
        private System.Windows.Forms.DataGridViewTextBoxColumn MontNew;
    }
}
