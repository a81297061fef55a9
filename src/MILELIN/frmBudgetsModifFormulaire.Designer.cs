namespace MILELIN
{
    partial class frmBudgetsModifFormulaire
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBudgetsModifFormulaire));
            this.tstModif = new System.Windows.Forms.ToolStrip();
            this.tsbModif_New = new System.Windows.Forms.ToolStripButton();
            this.tsbModif_Save = new System.Windows.Forms.ToolStripButton();
            this.tsbModif_Print = new System.Windows.Forms.ToolStripButton();
            this.lblNumero = new System.Windows.Forms.Label();
            this.cmbNumero = new System.Windows.Forms.ComboBox();
            this.lblDate = new System.Windows.Forms.Label();
            this.dtpDate = new System.Windows.Forms.DateTimePicker();
            this.lblStatut = new System.Windows.Forms.Label();
            this.cmbStatut = new System.Windows.Forms.ComboBox();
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
            this.Comment = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dtgPresences)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtgItems)).BeginInit();
            this.tstModif.SuspendLayout();
            this.SuspendLayout();
            // 
            // tstModif
            // 
            this.tstModif.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbModif_New,
            this.tsbModif_Save,
            this.tsbModif_Print});
            resources.ApplyResources(this.tstModif, "tstModif");
            this.tstModif.Name = "tstModif";
            // 
            // tsbModif_New
            // 
            this.tsbModif_New.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.tsbModif_New, "tsbModif_New");
            this.tsbModif_New.Name = "tsbModif_New";
            this.tsbModif_New.Click += new System.EventHandler(this.tsbModif_New_Click);
            // 
            // tsbModif_Save
            // 
            this.tsbModif_Save.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.tsbModif_Save, "tsbModif_Save");
            this.tsbModif_Save.Name = "tsbModif_Save";
            this.tsbModif_Save.Click += new System.EventHandler(this.tsbModif_Save_Click);
            // 
            // tsbModif_Print
            // 
            this.tsbModif_Print.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.tsbModif_Print, "tsbModif_Print");
            this.tsbModif_Print.Name = "tsbModif_Print";
            this.tsbModif_Print.Click += new System.EventHandler(this.tsbModif_Print_Click);
            // 
            // lblNumero
            // 
            resources.ApplyResources(this.lblNumero, "lblNumero");
            this.lblNumero.Name = "lblNumero";
            // 
            // cmbNumero
            // 
            this.cmbNumero.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbNumero, "cmbNumero");
            this.cmbNumero.Name = "cmbNumero";
            this.cmbNumero.SelectedIndexChanged += new System.EventHandler(this.cmbNumero_SelectedIndexChanged);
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
            this.MontNew,
            this.Comment});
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
            this.Numero.Width = 90;
            resources.ApplyResources(this.Numero, "Numero");
            this.Numero.Name = "Numero";
            // 
            // Libel
            // 
            this.Libel.Width = 330;
            this.Libel.ReadOnly = true;
            resources.ApplyResources(this.Libel, "Libel");
            this.Libel.Name = "Libel";
            // 
            // MontOld
            // 
            this.MontOld.Width = 110;
            this.MontOld.ValueType = typeof(double);
            resources.ApplyResources(this.MontOld, "MontOld");
            this.MontOld.Name = "MontOld";
            // 
            // MontNew
            // 
            this.MontNew.Width = 110;
            this.MontNew.ValueType = typeof(double);
            resources.ApplyResources(this.MontNew, "MontNew");
            this.MontNew.Name = "MontNew";
            // 
            // Comment
            // 
            this.Comment.Width = 310;
            resources.ApplyResources(this.Comment, "Comment");
            this.Comment.Name = "Comment";
            // 
            // frmBudgetsModifFormulaire
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblNumero);
            this.Controls.Add(this.cmbNumero);
            this.Controls.Add(this.lblDate);
            this.Controls.Add(this.dtpDate);
            this.Controls.Add(this.lblStatut);
            this.Controls.Add(this.cmbStatut);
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
            this.Controls.Add(this.lblJustRais);
            this.Controls.Add(this.txtJustRais);
            this.Controls.Add(this.lblPresences);
            this.Controls.Add(this.dtgPresences);
            this.Controls.Add(this.lblItems);
            this.Controls.Add(this.dtgItems);
            this.Controls.Add(this.tstModif);
            this.Name = "frmBudgetsModifFormulaire";
            this.Load += new System.EventHandler(this.frmBudgetsModifFormulaire_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dtgPresences)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtgItems)).EndInit();
            this.tstModif.ResumeLayout(false);
            this.tstModif.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.ToolStrip tstModif;
        private System.Windows.Forms.ToolStripButton tsbModif_New;
        private System.Windows.Forms.ToolStripButton tsbModif_Save;
        private System.Windows.Forms.ToolStripButton tsbModif_Print;
        private System.Windows.Forms.Label lblNumero;
        private System.Windows.Forms.ComboBox cmbNumero;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.DateTimePicker dtpDate;
        private System.Windows.Forms.Label lblStatut;
        private System.Windows.Forms.ComboBox cmbStatut;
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
        private System.Windows.Forms.DataGridViewTextBoxColumn Comment;
    }
}
