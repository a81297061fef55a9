using System;
using System.Data;
using System.Windows.Forms;
using VariablesGlobales;
using System.IO;

namespace MILELIN
{
	/// <summary>
	/// Choix des dossiers consolidés dans le dossier de base (tables consolidation et consolidation_details).
	/// </summary>
	public class frmConsolidationParam : System.Windows.Forms.Form
	{
		private System.Resources.ResourceManager RM = null;
		private System.Windows.Forms.ToolStrip tstConsolidation;
		private System.Windows.Forms.ToolStripButton tstConsolidation_Save;
		private System.Windows.Forms.DataGridView dtgIn;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label lblDosBaseName;
		private System.Windows.Forms.DataGridViewCheckBoxColumn ChoixIn;
		private System.Windows.Forms.DataGridViewTextBoxColumn NomIn;
		private System.Windows.Forms.DataGridViewTextBoxColumn DossierIn;
		private string consolPeriode = "";
		private long consolID = 0;
		private System.ComponentModel.IContainer components = null;

		public frmConsolidationParam()
		{
			RM = new System.Resources.ResourceManager("MILELIN.frmConsolidationParam", typeof(frmConsolidationParam).Assembly);

			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConsolidationParam));
			this.tstConsolidation = new System.Windows.Forms.ToolStrip();
			this.tstConsolidation_Save = new System.Windows.Forms.ToolStripButton();
			this.dtgIn = new System.Windows.Forms.DataGridView();
			this.ChoixIn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.NomIn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.DossierIn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.label2 = new System.Windows.Forms.Label();
			this.lblDosBaseName = new System.Windows.Forms.Label();
			this.tstConsolidation.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dtgIn)).BeginInit();
			this.SuspendLayout();
			// 
			// tstConsolidation
			// 
			this.tstConsolidation.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tstConsolidation_Save});
			resources.ApplyResources(this.tstConsolidation, "tstConsolidation");
			this.tstConsolidation.Name = "tstConsolidation";
			// 
			// tstConsolidation_Save
			// 
			resources.ApplyResources(this.tstConsolidation_Save, "tstConsolidation_Save");
			this.tstConsolidation_Save.Name = "tstConsolidation_Save";
			this.tstConsolidation_Save.Click += new System.EventHandler(this.tstConsolidation_Save_Click);
			// 
			// dtgIn
			// 
			this.dtgIn.AllowUserToAddRows = false;
			this.dtgIn.AllowUserToDeleteRows = false;
			this.dtgIn.AllowUserToResizeRows = false;
			this.dtgIn.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ChoixIn,
            this.NomIn,
            this.DossierIn});
			resources.ApplyResources(this.dtgIn, "dtgIn");
			this.dtgIn.MultiSelect = false;
			this.dtgIn.Name = "dtgIn";
			this.dtgIn.RowHeadersVisible = false;
			// 
			// ChoixIn
			// 
			resources.ApplyResources(this.ChoixIn, "ChoixIn");
			this.ChoixIn.Name = "ChoixIn";
			// 
			// NomIn
			// 
			this.NomIn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			resources.ApplyResources(this.NomIn, "NomIn");
			this.NomIn.Name = "NomIn";
			this.NomIn.ReadOnly = true;
			// 
			// DossierIn
			// 
			resources.ApplyResources(this.DossierIn, "DossierIn");
			this.DossierIn.Name = "DossierIn";
			this.DossierIn.ReadOnly = true;
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// lblDosBaseName
			// 
			resources.ApplyResources(this.lblDosBaseName, "lblDosBaseName");
			this.lblDosBaseName.Name = "lblDosBaseName";
			// 
			// frmConsolidationParam
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.dtgIn);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.lblDosBaseName);
			this.Controls.Add(this.tstConsolidation);
			this.KeyPreview = true;
			this.Name = "frmConsolidationParam";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmConsolidationParam_KeyDown);
			this.tstConsolidation.ResumeLayout(false);
			this.tstConsolidation.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dtgIn)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		// *** Protection des textes insérés dans les requêtes ***
		private static string SqlText(string value)
		{
			// Doubles single quotes so the text can sit inside a quoted SQL literal; null stays
			// null.
			return value == null ? null : value.Replace("'", "''");
		}

		// *** Initialisation de la feuille : les autres dossiers, cochés s'ils sont déjà consolidés ***
		public void Consolidation_Init(string[] files, string current)
		{
			consolPeriode = Globales.dbFAEG.Signaletique.SignPeriode;
			lblDosBaseName.Text = Globales.dbFAEG.Signaletique.SignFabrName;

			consolID = Globales.dbFAEG.Get_DatasetScalarToLong("select consolid from consolidation where consolperiode = '" + SqlText(consolPeriode) + "'");

			foreach (string file in files)
			{
				// Full paths are compared case-insensitively, so the base file itself is left out
				// even when it is spelled differently in the list.
				if (string.Compare(Path.GetFullPath(file), Path.GetFullPath(current), true) == 0)
					continue;

				Globales.DatabaseFAEG dbBAS = new Globales.DatabaseFAEG(file);

				int dgrow = dtgIn.Rows.Add();

				// Ticked when this consolidation already has a detail row whose stored path text
				// equals this file's path as given.
				dtgIn.Rows[dgrow].Cells["ChoixIn"].Value = Globales.dbFAEG.Get_DatasetScalarToLong("select count(*) from consolidation_details where consoldetconsid = "
					+ consolID + " and consoldetdbfile = '" + SqlText(file) + "'") > 0;
				dtgIn.Rows[dgrow].Cells["NomIn"].Value = dbBAS.Signaletique.SignFabrName + " (" + dbBAS.Signaletique.SignFabrLoc + ")";
				dtgIn.Rows[dgrow].Cells["DossierIn"].Value = file;

				// Each other file is opened only to read its names for the grid.
				dbBAS.Close();
			}
		}

		// *** Enregistrement des dossiers choisis ***
		public void Consolidation_Save()
		{
			// Commits a checkbox still being edited, so the last click counts.
			dtgIn.EndEdit();

			// Zero is taken as no consolidation for this period yet; the row is created and its ID
			// read back before any detail refers to it.
			if (consolID == 0)
			{
				Globales.dbFAEG.Save_DataSet("insert into consolidation (consolperiode, consolstatutbud, consolstatutcpt) values('" + SqlText(consolPeriode) + "',0,0)");
				consolID = Globales.dbFAEG.Get_LastID("consolidation", "consolid");
			}

			// Saving replaces the whole detail set, so unticked files drop out and reticked ones
			// are not duplicated.
			Globales.dbFAEG.Save_DataSet("delete * from consolidation_details where consoldetconsid = " + consolID);

			foreach (DataGridViewRow r in dtgIn.Rows)
			{
				if (Convert.ToBoolean(r.Cells["ChoixIn"].Value))
				{
					Globales.dbFAEG.Save_DataSet("insert into consolidation_details (consoldetconsid, consoldetdbfile, consoldetdbname) values("
						+ consolID + ",'" + SqlText(r.Cells["DossierIn"].Value.ToString()) + "','" + SqlText(r.Cells["NomIn"].Value.ToString()) + "')");
				}
			}

			MessageBox.Show(Globales.Get_Translation(RM, "msgLab002", "Les paramètres de la consolidation ont été enregistrés."), Globales.Get_Translation(RM, "msgLab001", "Paramètres de la consolidation"), MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		// ***** Evènements sur la feuille *****
		private void tstConsolidation_Save_Click(object sender, EventArgs e)
		{
			Consolidation_Save();
		}

		private void frmConsolidationParam_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Fermer la feuille [Escape]
			if (e.KeyCode == Keys.Escape)
			{
				this.Close();
			}
		}
	}
}
