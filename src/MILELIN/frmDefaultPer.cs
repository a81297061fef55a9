/*
 * Lets the user pick the working period: on load it lists every month of each open fiscal year and
 * preselects the month held in Signaletique.SignPeriode. Confirming parses the chosen entry back
 * into a date and stores it in SignPeriode as month/year text before closing. Cancelling closes
 * without touching it. The list text and the stored value use different formats, so the round trip
 * relies on the current culture.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;

namespace MILELIN
{
	/// <summary>
	/// Description résumée de frmDefaultPer.
	/// </summary>
	public class frmDefaultPer : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel pnlCmdStage1;
		private System.Windows.Forms.Button but_Cmd02;
		private System.Windows.Forms.Button but_Cmd01;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cmbPeriodes;
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Used by DefaultPer_Init to look up the translated form title.
    /// </summary>
    private System.Resources.ResourceManager RM = new System.Resources.ResourceManager("MILELIN.frmDefaultPer", typeof(frmDefaultPer).Assembly);
		public frmDefaultPer()
		{
			//
			// Requis pour la prise en charge du Concepteur Windows Forms
			//
			InitializeComponent();
		}

		private void  DefaultPer_Init()
		{
			Text = VariablesGlobales.Globales.Get_Translation(this.RM,"msgLab001", "Sélection d'une période");

			DateTime vmDtStrStart, vmDtStrEnd;

			System.Data.DataSet dtsExercices=VariablesGlobales.Globales.dbFAEG.Get_Dataset("select * from exercices where exeropened <> 0 order by exerstart");
			// With no open fiscal year the list stays empty, so confirming finds no selection and
			// only closes.
			if(dtsExercices.Tables[0].Rows.Count>0)
			{
				foreach(System.Data.DataRow drExercice in dtsExercices.Tables[0].Rows)
				{
					vmDtStrStart=Convert.ToDateTime(drExercice["exerstart"]);
					vmDtStrEnd=Convert.ToDateTime(drExercice["exerend"]);
					// The comparison is strict, so a year from 1 January to 31 December gives
					// twelve entries, but an end date of 1 January of the next year does not add
					// that January.
					while(DateTime.Compare(vmDtStrStart,vmDtStrEnd)<0)
					{
						cmbPeriodes.Items.Add(VariablesGlobales.Globales.FirstLetterUpper(vmDtStrStart.ToString("yyyy MMMM").ToLower()));
						vmDtStrStart=Convert.ToDateTime(vmDtStrStart).AddMonths(1);
					}
				}
				// FindString matches a prefix and ignores case, so the upper-cased text still
				// finds the item; if nothing matches it returns -1 and no entry is selected.
				cmbPeriodes.SelectedIndex=cmbPeriodes.FindString(Convert.ToDateTime(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode).ToString("yyyy MMMM").ToUpper());
			}
		}

		private void  DefaultPer_Confirm()
		{
			// With no selection the stored period is left as it was.
			if(cmbPeriodes.SelectedIndex >-1)VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode= Convert.ToDateTime(cmbPeriodes.SelectedItem).ToString("MM/yyyy");
			Close();
		}

		private void frmDefaultPer_Load(object sender, System.EventArgs e)
		{
			DefaultPer_Init();
		}

		private void but_Cmd01_Click(object sender, System.EventArgs e)
		{
			DefaultPer_Confirm();
		}

		private void but_Cmd02_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Nettoyage des ressources utilisées.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Code généré par le Concepteur Windows Form
		/// <summary>
		/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDefaultPer));
      this.pnlCmdStage1 = new System.Windows.Forms.Panel();
      this.but_Cmd02 = new System.Windows.Forms.Button();
      this.but_Cmd01 = new System.Windows.Forms.Button();
      this.label1 = new System.Windows.Forms.Label();
      this.cmbPeriodes = new System.Windows.Forms.ComboBox();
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
      // cmbPeriodes
      // 
      this.cmbPeriodes.AccessibleDescription = null;
      this.cmbPeriodes.AccessibleName = null;
      resources.ApplyResources(this.cmbPeriodes, "cmbPeriodes");
      this.cmbPeriodes.BackgroundImage = null;
      this.cmbPeriodes.Font = null;
      this.cmbPeriodes.FormattingEnabled = true;
      this.cmbPeriodes.Name = "cmbPeriodes";
      // 
      // frmDefaultPer
      // 
      this.AccessibleDescription = null;
      this.AccessibleName = null;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.MediumTurquoise;
      this.BackgroundImage = null;
      this.Controls.Add(this.cmbPeriodes);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.pnlCmdStage1);
      this.Font = null;
      this.Icon = null;
      this.Name = "frmDefaultPer";
      this.Load += new System.EventHandler(this.frmDefaultPer_Load);
      this.pnlCmdStage1.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();

		}
		#endregion
	}
}
