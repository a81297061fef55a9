/*
 * Consolidates budget or account amounts from several affiliated database files into the current
 * database, `Globales.dbFAEG`, and shows progress per file in a grid.
 * `ConsolidationConsolidate_Init` must run first. It sets `consolType` and `consolStatut` and
 * fills the grid with one row per affiliated file, marking missing files in red. The Start button
 * asks for confirmation, then calls the budget or account routine. Each routine seeds the
 * consolidated column in the current database, opens each listed file and adds its per-item
 * amounts, matching items by `cartnum`, and closes the file again. The budget path also compares
 * receipts with expenses, per file and overall.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using VariablesGlobales;
using System.Resources;
using System.IO;

namespace MILELIN
{
	/// <summary>
	/// Description résumée de frmConsolidationConsolidate.
	/// </summary>
	public class frmConsolidationConsolidate : System.Windows.Forms.Form
	{
		/// <summary>
		/// Built in the constructor before `InitializeComponent`; `Init` passes it to
		/// `Get_Translation` for the missing-file warning text.
		/// </summary>
		private System.Resources.ResourceManager RM = null;
		private System.Windows.Forms.ToolStrip tstConsolidation;
		private System.Windows.Forms.ToolStripButton tstConsolidation_Start;
		private System.Windows.Forms.DataGridView dtgIn;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label lblDosBaseName;
		private System.Windows.Forms.DataGridViewTextBoxColumn NomIn;
		private System.Windows.Forms.DataGridViewTextBoxColumn StatutIn;
		private System.Windows.Forms.DataGridViewTextBoxColumn DossierIn;
		private System.Windows.Forms.ToolStripButton tstConsolidation_Print;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		/// <summary>
		/// Status read in `Init` and passed by the Start button to the consolidation routines,
		/// which do their work only when it is 0.
		/// </summary>
		private int consolStatut = 0;
		/// <summary>
		/// Set by `Init`; 1 selects budgets, and the Start button treats any other value as
		/// accounts. It is also passed to the print dialog.
		/// </summary>
		private int consolType = 0;
		/// <summary>
		/// Recreated at the start of `Init` and of each consolidation routine, so a code set with
		/// `Set` (1101 for a missing file, 1001 for an unbalanced total) only reflects the latest
		/// call.
		/// </summary>
		private clsConsolidationError consolErr;
		/// <summary>
		/// Variable nécessaire au concepteur.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public frmConsolidationConsolidate()
		{
			// Needed before `InitializeComponent` and before any translated message is looked up.
			RM = new System.Resources.ResourceManager("MILELIN.frmConsolidationConsolidate", typeof(frmEntries).Assembly);

			//
			// Requis pour la prise en charge du Concepteur Windows Forms
			//
			InitializeComponent();

		}

		/// <summary>
		/// Dispose subroutine:
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			// The designer container is disposed only on an explicit dispose, not during
			// finalization.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConsolidationConsolidate));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			this.tstConsolidation = new System.Windows.Forms.ToolStrip();
			this.tstConsolidation_Print = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.tstConsolidation_Start = new System.Windows.Forms.ToolStripButton();
			this.dtgIn = new System.Windows.Forms.DataGridView();
			this.NomIn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.StatutIn = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
            this.tstConsolidation_Print,
            this.toolStripSeparator1,
            this.tstConsolidation_Start});
			resources.ApplyResources(this.tstConsolidation, "tstConsolidation");
			this.tstConsolidation.Name = "tstConsolidation";
			// 
			// tstConsolidation_Print
			// 
			this.tstConsolidation_Print.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.tstConsolidation_Print, "tstConsolidation_Print");
			this.tstConsolidation_Print.Name = "tstConsolidation_Print";
			this.tstConsolidation_Print.Click += new System.EventHandler(this.tstConsolidation_Print_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
			// 
			// tstConsolidation_Start
			// 
			this.tstConsolidation_Start.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.tstConsolidation_Start, "tstConsolidation_Start");
			this.tstConsolidation_Start.Name = "tstConsolidation_Start";
			this.tstConsolidation_Start.Click += new System.EventHandler(this.tstConsolidation_Start_Click);
			// 
			// dtgIn
			// 
			this.dtgIn.AllowDrop = true;
			this.dtgIn.AllowUserToAddRows = false;
			this.dtgIn.AllowUserToResizeColumns = false;
			this.dtgIn.AllowUserToResizeRows = false;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.White;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.RoyalBlue;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dtgIn.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.dtgIn.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.dtgIn.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.NomIn,
            this.StatutIn,
            this.DossierIn});
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Blue;
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.White;
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Blue;
			dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dtgIn.DefaultCellStyle = dataGridViewCellStyle3;
			this.dtgIn.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			resources.ApplyResources(this.dtgIn, "dtgIn");
			this.dtgIn.MultiSelect = false;
			this.dtgIn.Name = "dtgIn";
			this.dtgIn.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
			this.dtgIn.RowHeadersVisible = false;
			this.dtgIn.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			// 
			// NomIn
			// 
			this.NomIn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.White;
			this.NomIn.DefaultCellStyle = dataGridViewCellStyle2;
			resources.ApplyResources(this.NomIn, "NomIn");
			this.NomIn.Name = "NomIn";
			// 
			// StatutIn
			// 
			this.StatutIn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			resources.ApplyResources(this.StatutIn, "StatutIn");
			this.StatutIn.Name = "StatutIn";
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
			// frmConsolidationConsolidate
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.dtgIn);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.lblDosBaseName);
			this.Controls.Add(this.tstConsolidation);
			this.KeyPreview = true;
			this.Name = "frmConsolidationConsolidate";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmConsolidationConsolidate_KeyDown);
			this.tstConsolidation.ResumeLayout(false);
			this.tstConsolidation.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dtgIn)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		// *** Protection des textes insérés dans les requêtes ***
		private static string SqlText(string value)
		{
			// Doubles single quotes so the value can sit inside a quoted SQL literal; for example,
			// l'an becomes l''an. A null value stays null.
			return value == null ? null : value.Replace("'", "''");
		}

		// *** Initialisation de la feuille ***
		public void ConsolidationConsolidate_Init(string basename, string periode, int consoltype)
		{
			// Prepares the form: it sets the title, reads the consolidation status for `periode`,
			// then lists the affiliated files of the current signalétique period in the grid.
			DataSet ds;
			string sqlrequest = "";

			consolErr = new clsConsolidationError();

			lblDosBaseName.Text = basename;

			// Only 1 and 2 choose a status column. The column name is spliced directly into the
			// query below.
			switch (consoltype)
			{
				case 1: this.Text = "Consolidation des budgets";
					sqlrequest = "consolstatutbud";
					break;
				case 2: this.Text = "Consolidation des comptes";
					sqlrequest = "consolstatutcpt";
					break;
			}

			consolType = consoltype;

			// The value read here later gates consolidation: only 0 lets
			// `ConsolidationConsolidate_Budgets` or `ConsolidationConsolidate_Comptes` do any
			// work.
			consolStatut = (int)Globales.dbFAEG.Get_DatasetScalarToInt("select " + sqlrequest
				+ " as consolstatut from consolidation where consolperiode = '" + SqlText(periode) + "'");


			// Joins the header and detail tables, filtered on the signalétique period rather than
			// the `periode` argument.
			ds = Globales.dbFAEG.Get_Dataset("select * from consolidation c, consolidation_details cd where c.consolid = cd.consoldetconsid and consolperiode = '"
				+ SqlText(Globales.dbFAEG.Signaletique.SignPeriode) + "'");

			if (ds.Tables[0].Rows.Count > 0)
			{
				foreach (DataRow r in ds.Tables[0].Rows)
				{
					// Each detail row becomes one grid row, with the file path in `DossierIn` and
					// the display name in `NomIn`; the routines read the path back from that cell.
					int dgrow = dtgIn.Rows.Add();

					dtgIn.Rows[dgrow].Cells["DossierIn"].Value = r["consoldetdbfile"].ToString();
					dtgIn.Rows[dgrow].Cells["NomIn"].Value = r["consoldetdbname"].ToString();

					// Files that exist keep an empty status. A missing file gets a message, a red
					// row and error 1101.
					if (File.Exists(r["consoldetdbfile"].ToString()))
					{
					}
					else
					{
						dtgIn.Rows[dgrow].Cells["StatutIn"].Value = "Dossier supprimé ou déplacé";

						dtgIn.Rows[dgrow].DefaultCellStyle.BackColor = Color.Red;

						consolErr.Set(1101);
					}
				}

				// A single warning is shown after the loop, however many files are missing.
				if (consolErr.Number != 0)
				{
					MessageBox.Show(Globales.Get_Translation(RM, "msgLab001", "Attention, certains dossiers ont été supprimés ou déplacés !"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
		}

		// *** Initialisation des items à zéro ***
		private void ConsolidationConsolidate_InitItems(string paramExercice)
		{
			// Seeds `budgdetconsolcpt` in the current database with its own booked totals. For
			// each item detail of the period, it sums `entrdetbaseaff` over that item's entries;
			// two entries of 100 and 50 store 150.
			double iCpt = 0;

			DataSet dsItems = Globales.dbFAEG.Get_Dataset("select * from budgets_items_details where budgdetperiode = '"
				+ SqlText(paramExercice) + "' order by budgdetiteid");

			if (dsItems.Tables[0].Rows.Count > 0)
			{
				foreach (DataRow r in dsItems.Tables[0].Rows)
				{
					// The item id is converted from the row's text with `Convert.ToInt64`, so a
					// non-numeric id throws before the query is sent.
					iCpt = Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(entrdetbaseaff) from entries_items,entries_items_details where entrdetdocid = entrid and entrdetiteid = "
						+ Convert.ToInt64(r["budgdetiteid"].ToString()) + " and entrperiod = '" + SqlText(paramExercice) + "'");

					Globales.dbFAEG.Save_DataSet("update budgets_items_details set budgdetconsolcpt = " 
						+ iCpt + " where budgdetiteid = " + Convert.ToInt64(r["budgdetiteid"].ToString())
						+ " and budgdetperiode = '" + SqlText(paramExercice) + "'");
				}
			}
		}

		// *** Consolidation ***
		public bool ConsolidationConsolidate_Consolidate(string consPeriode, int consStatut, int consType)
		{
			// Combined budget/account routine driven by `consType`. When `consStatut` is not 0 it
			// skips everything and returns true.
			DataSet city;
			string sqlrequest;
			long budgetid;
			string erreur = "";
			double drecettes = 0, ddepenses = 0, dsolde = 0;
			bool IsOK = true;

			consolErr = new clsConsolidationError();

			if (consStatut == 0)
			{
				// Initialisation
				Globales.Set_Items_Budgets(consPeriode);
				// Both global item set-ups run here, whatever the type.
				Globales.Set_Items_Comptes(consPeriode);

				// Seeds the consolidated column with the current database's own actual amount so
				// affiliated amounts are added on top. With a base of 1000 and files adding 200
				// and 300, the result is 1500.
				if (consType == 1)
					sqlrequest = "update budgets_items_details set budgdetconsolbud = budgdetbudact where budgdetperiode = '" + SqlText(consPeriode) + "'";
				else
					sqlrequest = "update budgets_items_details set budgdetconsolcpt = budgdetcptact where budgdetperiode = '" + SqlText(consPeriode) + "'";

				Globales.dbFAEG.Save_DataSet(sqlrequest);

				for (int i = 0; i < dtgIn.Rows.Count; i++)
				{
					// Missing files are skipped silently, so their red status from `Init` stays.
					if (!File.Exists(Convert.ToString(dtgIn.Rows[i].Cells["DossierIn"].Value))) continue; // supprimé ou déplacé
					dtgIn.Rows[i].Cells["StatutIn"].Value = "Ouverture du dossier";
					dtgIn.Refresh();

					// One connection is opened per file and closed after its totals are read.
					Globales.DatabaseFAEG dbBAS = new Globales.DatabaseFAEG(Convert.ToString(dtgIn.Rows[i].Cells["DossierIn"].Value));

					dtgIn.Rows[i].Cells["StatutIn"].Value = "Liste des articles";
					dtgIn.Refresh();

					// `budgdetbudid > 0` keeps only detail rows attached to a budget.
					if (consType == 1)
						sqlrequest = "select cartnum, budgdetbudact as montant from items, budgets_items_details where cartid = budgdetiteid and budgdetbudid > 0 and budgdetperiode = '"
							+ SqlText(consPeriode) + "' order by cartid";
					else
						sqlrequest = "select cartnum, budgdetcptact as montant from items, budgets_items_details where cartid = budgdetiteid and budgdetbudid > 0 and budgdetperiode = '"
							+ SqlText(consPeriode) + "' order by cartid";

					city = dbBAS.Get_Dataset(sqlrequest);

					foreach (DataRow r in city.Tables[0].Rows)
					{
						// Items are matched across databases by `cartnum`; the id found in the
						// current database is the one updated.
						budgetid = Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = '" + SqlText(r["cartnum"].ToString()) + "'");

						// The amount is wrapped in parentheses so a negative value still adds
						// correctly, as in `+ (-20)`.
						if (consType == 1)
							sqlrequest = "update budgets_items_details set budgdetconsolbud = budgdetconsolbud + ("
								+ r["montant"] + ") where budgdetiteid = " + budgetid + " and budgdetperiode = '" + SqlText(consPeriode) + "'";
						else
							sqlrequest = "update budgets_items_details set budgdetconsolcpt = budgdetconsolcpt + ("
								+ r["montant"] + ") where budgdetiteid = " + budgetid + " and budgdetperiode = '" + SqlText(consPeriode) + "'";

						Globales.dbFAEG.Save_DataSet(sqlrequest);
					}

					city.Clear();

					// In this file, `carttype` 1 is summed as receipts and `carttype` 2 as
					// expenses.
					if (consType == 1)
					{
						sqlrequest = "select sum(budgdetbudact) as montant from items, budgets_items_details where cartid = budgdetiteid and budgdetbudid > 0 and carttype = 1 and budgdetperiode = '"
							+ SqlText(consPeriode) + "'";
						drecettes = dbBAS.Get_DatasetScalarToDouble(sqlrequest);

						sqlrequest = "select sum(budgdetbudact) as montant from items, budgets_items_details where cartid = budgdetiteid and budgdetbudid > 0 and carttype = 2 and budgdetperiode = '"
							+ SqlText(consPeriode) + "'";
						ddepenses = dbBAS.Get_DatasetScalarToDouble(sqlrequest);
					}
					else
					{
						sqlrequest = "select sum(budgdetcptact) as montant from items, budgets_items_details where cartid = budgdetiteid and budgdetbudid > 0 and carttype = 1 and budgdetperiode = '"
							+ SqlText(consPeriode) + "'";
						drecettes = dbBAS.Get_DatasetScalarToDouble(sqlrequest);

						sqlrequest = "select sum(budgdetcptact) as montant from items, budgets_items_details where cartid = budgdetiteid and budgdetbudid > 0 and carttype = 2 and budgdetperiode = '"
							+ SqlText(consPeriode) + "'";
						ddepenses = dbBAS.Get_DatasetScalarToDouble(sqlrequest);
					}

					// `dsolde` is the absolute difference and `erreur` names the larger side. With
					// receipts of 500 and expenses of 450, `dsolde` is 50 under "recettes >
					// dépenses"; equal totals give 0 and the row reads "Terminé".
					if (drecettes > ddepenses)
					{
						dsolde = drecettes - ddepenses;

						erreur = "Total recettes > Total dépenses : ";
					}
					else
					{
						dsolde = ddepenses - drecettes;

						erreur = "Total dépenses > Total recettes : ";
					}
						
					dtgIn.Rows[i].Cells["StatutIn"].Value = "Fermeture du dossier";
					dtgIn.Refresh();

					// The file is closed before its final status is written, whatever the balance.
					dbBAS.Close();

					// A per-file imbalance only appears in the grid and leaves `IsOK` unchanged.
					if (dsolde != 0)
					{
						if (consType == 1)
							dtgIn.Rows[i].Cells["StatutIn"].Value = "Budget non équilibré (" + erreur + dsolde.ToString(Globales.dbFAEG.Signaletique.AmountFormat) + ")";
						else
							dtgIn.Rows[i].Cells["StatutIn"].Value = "Compte non équilibré (" + erreur + dsolde.ToString(Globales.dbFAEG.Signaletique.AmountFormat) + ")";
					}
					else
						dtgIn.Rows[i].Cells["StatutIn"].Value = "Terminé";

					dtgIn.Refresh();
				}

				// The overall check runs on the consolidated column of the current database after
				// all files have been added.
				if (consType == 1)
				{
					sqlrequest = "select sum(budgdetconsolbud) as montant from items, budgets_items_details where cartid = budgdetiteid and budgdetbudid > 0 and carttype = 1 and budgdetperiode = '"
						+ SqlText(consPeriode) + "'";
					drecettes = Globales.dbFAEG.Get_DatasetScalarToDouble(sqlrequest);

					sqlrequest = "select sum(budgdetconsolbud) as montant from items, budgets_items_details where cartid = budgdetiteid and budgdetbudid > 0 and carttype = 2 and budgdetperiode = '"
						+ SqlText(consPeriode) + "'";
					ddepenses = Globales.dbFAEG.Get_DatasetScalarToDouble(sqlrequest);

					if (drecettes > ddepenses)
					{
						dsolde = drecettes - ddepenses;

						erreur = "Total recettes > Total dépenses : ";
					}
					else
					{
						dsolde = ddepenses - drecettes;

						erreur = "Total dépenses > Total recettes : ";
					}

					// Only a nonzero overall difference makes the routine return false and records
					// error 1001.
					if (dsolde != 0)
					{
						MessageBox.Show("Consolidation des budgets non équilibrée ! (" + erreur + dsolde.ToString(Globales.dbFAEG.Signaletique.AmountFormat) + ")", "Consolidation des budgets", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						
						IsOK = false;

						consolErr.Set(1001);
					}
				}
				else
				{
					sqlrequest = "select sum(budgdetconsolcpt) as montant from items, budgets_items_details where cartid = budgdetiteid and budgdetbudid > 0 and carttype = 1 and budgdetperiode = '"
						+ SqlText(consPeriode) + "'";
					drecettes = Globales.dbFAEG.Get_DatasetScalarToDouble(sqlrequest);

					sqlrequest = "select sum(budgdetconsolcpt) as montant from items, budgets_items_details where cartid = budgdetiteid and budgdetbudid > 0 and carttype = 2 and budgdetperiode = '"
						+ SqlText(consPeriode) + "'";
					ddepenses = Globales.dbFAEG.Get_DatasetScalarToDouble(sqlrequest);

					if (drecettes > ddepenses)
					{
						dsolde = drecettes - ddepenses;

						erreur = "Total recettes > Total dépenses : ";
					}
					else
					{
						dsolde = ddepenses - drecettes;

						erreur = "Total dépenses > Total recettes : ";
					}

					if (dsolde != 0)
					{
						MessageBox.Show("Consolidation des comptes non équilibrée ! (" + erreur + dsolde.ToString(Globales.dbFAEG.Signaletique.AmountFormat) + ")", "Consolidation des budgets", MessageBoxButtons.OK, MessageBoxIcon.Warning);

						IsOK = false;

						consolErr.Set(1001);
					}
				}
			}

			return IsOK;
		}

		/// <summary>
		/// Account consolidation. It returns false only when the grid is empty, and returns true
		/// without work when `consStatut` is not 0.
		/// </summary>
		public bool ConsolidationConsolidate_Comptes(string consPeriode, int consStatut)
		{
			DataSet cds;
			string sqlrequest;
			long budgetid;
			double wmontant;
			bool IsOK = true;

			consolErr = new clsConsolidationError();

			if (consStatut == 0)
			{
				if (dtgIn.Rows.Count > 0)
				{
					// Traitement du dossier de base
					dtgIn.Rows[0].Cells["StatutIn"].Value = "Dossier de base";
					// Row 0 is labelled as the base file while the current database is seeded.
					dtgIn.Refresh();

					// Must run before the loop, because it overwrites `budgdetconsolcpt` for every
					// item of the period, and the loop then adds to it.
					ConsolidationConsolidate_InitItems(consPeriode);

					// Traitement des dossiers affiliés
					for (int i = 0; i < dtgIn.Rows.Count; i++)
					{
						// The loop starts at row 0, so the first grid row is also opened and added
						// like the others.
						if (!File.Exists(Convert.ToString(dtgIn.Rows[i].Cells["DossierIn"].Value))) continue; // supprimé ou déplacé
						dtgIn.Rows[i].Cells["StatutIn"].Value = "Ouverture du dossier";
						dtgIn.Refresh();

						Globales.DatabaseFAEG dbBAS = new Globales.DatabaseFAEG(Convert.ToString(dtgIn.Rows[i].Cells["DossierIn"].Value));

						dtgIn.Rows[i].Cells["StatutIn"].Value = "Liste des articles";
						dtgIn.Refresh();
		
						// Unlike the budget path, there is no `budgdetbudid` filter: every item
						// detail of the period is taken.
						cds = dbBAS.Get_Dataset("select * from budgets_items_details,items where budgdetiteid = cartid and budgdetperiode = '"
							+ SqlText(consPeriode) + "' order by budgdetiteid");

						if (cds.Tables[0].Rows.Count > 0)
						{
							foreach (DataRow r in cds.Tables[0].Rows)
							{
								// The amount is recomputed from the affiliated file's entries
								// instead of being read from `budgdetcptact`.
								wmontant = dbBAS.Get_DatasetScalarToDouble("select sum(entrdetbaseaff) from entries_items,entries_items_details where entrdetdocid = entrid and entrdetiteid = "
									+ Convert.ToInt64(r["budgdetiteid"].ToString()) + " and entrperiod = '" + SqlText(consPeriode) + "'");

								// Items are mapped by `cartnum` into the current database's item
								// id before the update.
								budgetid = Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = '" + SqlText(r["cartnum"].ToString()) + "'");

								sqlrequest = "update budgets_items_details set budgdetconsolcpt = budgdetconsolcpt + ("
									+ wmontant + ") where budgdetiteid = " + budgetid + " and budgdetperiode = '" + SqlText(consPeriode) + "'";

								Globales.dbFAEG.Save_DataSet(sqlrequest);
							
							}
						}

						cds.Clear();

						dtgIn.Rows[i].Cells["StatutIn"].Value = "Fermeture du dossier";
						dtgIn.Refresh();

						dbBAS.Close();

						// No balance check is made for accounts, so every processed file ends as
						// "Terminé".
						dtgIn.Rows[i].Cells["StatutIn"].Value = "Terminé";
						dtgIn.Refresh();
					}
				}
				else
				{
					IsOK = false;
				}
			}

			return IsOK;
		}

		/// <summary>
		/// Budget consolidation. It resets `budgdetconsolbud` to the current database's
		/// `budgdetbudact`, adds each affiliated file's actual budget per item, then checks that
		/// receipts equal expenses, per file and overall. It returns false only on an overall
		/// imbalance.
		/// </summary>
		public bool ConsolidationConsolidate_Budgets(string consPeriode, int consStatut)
		{
			DataSet city;
			string sqlrequest;
			long budgetid;
			string erreur = "";
			double drecettes = 0, ddepenses = 0, dsolde = 0;
			bool IsOK = true;

			consolErr = new clsConsolidationError();

			if (consStatut == 0)
            { 
				// Initialisation
				sqlrequest = "update budgets_items_details set budgdetconsolbud = budgdetbudact where budgdetperiode = '" + SqlText(consPeriode) + "'";

				// Must precede the loop, which only adds to this column; running the loop twice
				// without the reset would double the affiliated amounts.
				Globales.dbFAEG.Save_DataSet(sqlrequest);

				for (int i = 0; i < dtgIn.Rows.Count; i++)
				{
					if (!File.Exists(Convert.ToString(dtgIn.Rows[i].Cells["DossierIn"].Value))) continue; // supprimé ou déplacé
					dtgIn.Rows[i].Cells["StatutIn"].Value = "Ouverture du dossier";
					dtgIn.Refresh();

					// The path comes from the grid cell filled by `Init`.
					Globales.DatabaseFAEG dbBAS = new Globales.DatabaseFAEG(Convert.ToString(dtgIn.Rows[i].Cells["DossierIn"].Value));

					dtgIn.Rows[i].Cells["StatutIn"].Value = "Liste des articles";
					dtgIn.Refresh();

					sqlrequest = "select cartnum, budgdetbudact as montant from items, budgets_items_details where cartid = budgdetiteid and budgdetbudid > 0 and budgdetperiode = '"
						+ SqlText(consPeriode) + "' order by cartid";

					city = dbBAS.Get_Dataset(sqlrequest);

					foreach (DataRow r in city.Tables[0].Rows)
					{
						budgetid = Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = '" + SqlText(r["cartnum"].ToString()) + "'");

						// The parentheses keep negative amounts correct in the sum.
						sqlrequest = "update budgets_items_details set budgdetconsolbud = budgdetconsolbud + ("
									+ r["montant"] + ") where budgdetiteid = " + budgetid + " and budgdetperiode = '" + SqlText(consPeriode) + "'";

						Globales.dbFAEG.Save_DataSet(sqlrequest);
					}

					city.Clear();

					sqlrequest = "select sum(budgdetbudact) as montant from items, budgets_items_details where cartid = budgdetiteid and budgdetbudid > 0 and carttype = 1 and budgdetperiode = '"
						+ SqlText(consPeriode) + "'";
					drecettes = dbBAS.Get_DatasetScalarToDouble(sqlrequest);

					sqlrequest = "select sum(budgdetbudact) as montant from items, budgets_items_details where cartid = budgdetiteid and budgdetbudid > 0 and carttype = 2 and budgdetperiode = '"
						+ SqlText(consPeriode) + "'";
					ddepenses = dbBAS.Get_DatasetScalarToDouble(sqlrequest);

					// The same absolute-difference rule is used per file: receipts of 300 and
					// expenses of 320 give 20 under "dépenses > recettes".
					if (drecettes > ddepenses)
					{
						dsolde = drecettes - ddepenses;

						erreur = "Total recettes > Total dépenses : ";
					}
					else
					{
						dsolde = ddepenses - drecettes;

						erreur = "Total dépenses > Total recettes : ";
					}
						
					dtgIn.Rows[i].Cells["StatutIn"].Value = "Fermeture du dossier";
					dtgIn.Refresh();

					dbBAS.Close();

					// A per-file imbalance is shown in the grid only.
					if (dsolde != 0)
						dtgIn.Rows[i].Cells["StatutIn"].Value = "Budget non équilibré (" + erreur + dsolde.ToString(Globales.dbFAEG.Signaletique.AmountFormat) + ")";
					else
						dtgIn.Rows[i].Cells["StatutIn"].Value = "Terminé";

					dtgIn.Refresh();
				}

				// The overall totals come from the consolidated column in the current database,
				// not from the affiliated files.
				sqlrequest = "select sum(budgdetconsolbud) as montant from items, budgets_items_details where cartid = budgdetiteid and budgdetbudid > 0 and carttype = 1 and budgdetperiode = '"
					+ SqlText(consPeriode) + "'";
				drecettes = Globales.dbFAEG.Get_DatasetScalarToDouble(sqlrequest);

				sqlrequest = "select sum(budgdetconsolbud) as montant from items, budgets_items_details where cartid = budgdetiteid and budgdetbudid > 0 and carttype = 2 and budgdetperiode = '"
					+ SqlText(consPeriode) + "'";
				ddepenses = Globales.dbFAEG.Get_DatasetScalarToDouble(sqlrequest);

				if (drecettes > ddepenses)
				{
					dsolde = drecettes - ddepenses;

					erreur = "Total recettes > Total dépenses : ";
				}
				else
				{
					dsolde = ddepenses - drecettes;

					erreur = "Total dépenses > Total recettes : ";
				}

				// An overall imbalance warns the user, records error 1001 and makes the caller
				// skip its success message.
				if (dsolde != 0)
				{
					MessageBox.Show("Consolidation des budgets non équilibrée ! (" + erreur + dsolde.ToString(Globales.dbFAEG.Signaletique.AmountFormat) + ")", "Consolidation des budgets", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						
					IsOK = false;

					consolErr.Set(1001);
				}
			}
			
			return IsOK;
		}

		public void ConsolidationConsolidate_Print()
		{
			// Opens a modal report dialog for the consolidation type and the current period; the
			// call blocks until the dialog closes.
			frmEditions f = new frmEditions("CONSOLIDATION", consolType, Globales.dbFAEG.Signaletique.SignPeriode, "", true);
			f.ShowDialog();
		}

		// ***** Evènements sur la feuille *****
		private void tstConsolidation_Start_Click(object sender, EventArgs e)
		{
			// The signalétique period is used both in the confirmation text and for the run;
			// `consolStatut` comes from `Init`.
			string wPeriode = Globales.dbFAEG.Signaletique.SignPeriode;

			if (consolType == 1)
			{
				if (MessageBox.Show("Attention, la consolidation des budgets peut prendre plusieurs minutes.\n (Période sélectionnée : " + wPeriode + ")\n\nVoulez-vous continuer ?", "Consolidation des budgets", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
				{
					// On false, this handler shows nothing more; for budgets, the warning has
					// already come from inside the routine.
					if (ConsolidationConsolidate_Budgets(wPeriode, consolStatut))
					{
						MessageBox.Show("Consolidation terminée !", "Consolidation des budgets", MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
					else
					{
						
					}
				}
			}
			else
			{
				if (MessageBox.Show("Attention, la consolidation des comptes peut prendre plusieurs minutes.\n (Période sélectionnée : " + wPeriode + ")\n\nVoulez-vous continuer ?", "Consolidation des comptes", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
				{
					// False here means the grid was empty, and no message is shown.
					if (ConsolidationConsolidate_Comptes(wPeriode, consolStatut))
					{
						MessageBox.Show("Consolidation terminée !", "Consolidation des comptes", MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
					else
					{

					}
				}
			}
		}

		/// <summary>
		/// Works because `KeyPreview` is true, so the form sees keys before its controls do.
		/// </summary>
		private void frmConsolidationConsolidate_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// *** Raccourcis clavier sur la feuille ***

			// Fermer la feuille [Alt+F4]
			if (e.Alt && e.KeyCode == Keys.F4)
			{
				this.Close();
			}
			else
			{
				// Ctrl + [...]
				if (e.Control)
				{
					// With Ctrl held, only P prints. Ctrl+F9 falls into this branch, matches no
					// case and does nothing.
					switch(e.KeyCode)
					{
						case Keys.P:
							ConsolidationConsolidate_Print();
							break;
					}
				}
				else
				{
					// Imprimer [F9]
					if (e.KeyCode == Keys.F9)
					{
						// F9 without Ctrl prints, the same as the toolbar button.
						ConsolidationConsolidate_Print();
					}
					else
					{
						// Fermer la feuille [Escape]
						if (e.KeyCode == Keys.Escape)
						{
							this.Close();
						}
					}
				}
			}
		}

		private void tstConsolidation_Print_Click(object sender, EventArgs e)
		{
			// Same action as Ctrl+P and F9.
			ConsolidationConsolidate_Print();
		}
	}
}
