/*
 * Shows a maximized form with two radio-button choices and a save toolbar button; on load it only
 * sets its translated title. KeyPreview lets the form see keystrokes before its controls, so
 * Escape closes it whichever control has focus.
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
	/// Description résumée de frmParamReouv.
	/// </summary>
	public class frmParamReouv : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ToolStrip tstParamReouv;
		private System.Windows.Forms.ToolStripButton tstParamReouv_Save;
		private System.Windows.Forms.ErrorProvider errorMain;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.RadioButton rdbParam_02;
		private System.Windows.Forms.RadioButton rdbParam_01;
		private System.Windows.Forms.Label label1;
    private System.ComponentModel.IContainer components = null;

    private System.Resources.ResourceManager RM = null;	
		public frmParamReouv()
		{
            // Created before InitializeComponent and read by ParamReouv_Init when the form loads.
            RM = new System.Resources.ResourceManager("MILELIN.frmParamReouv", typeof(frmParamReouv).Assembly);
			//
			// Requis pour la prise en charge du Concepteur Windows Forms
			//
			InitializeComponent();
		}

		private void  ParamReouv_Init()
		{
			Text = VariablesGlobales.Globales.Get_Translation(this.RM, "msgLab001", "Paramètres de réouverture");
		}
		
    private void frmParamReouv_Load(object sender, System.EventArgs e)
		{
			ParamReouv_Init();
		}

		private void frmParamReouv_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{		
			// Any other key passes on to the focused control unchanged.
			if(e.KeyCode == Keys.Escape) Close();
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
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmParamReouv));
      this.tstParamReouv = new System.Windows.Forms.ToolStrip();
      this.tstParamReouv_Save = new System.Windows.Forms.ToolStripButton();
      this.errorMain = new System.Windows.Forms.ErrorProvider(this.components);
      this.panel1 = new System.Windows.Forms.Panel();
      this.rdbParam_02 = new System.Windows.Forms.RadioButton();
      this.rdbParam_01 = new System.Windows.Forms.RadioButton();
      this.label1 = new System.Windows.Forms.Label();
      this.tstParamReouv.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.errorMain)).BeginInit();
      this.panel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // tstParamReouv
      // 
      this.tstParamReouv.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tstParamReouv_Save});
      resources.ApplyResources(this.tstParamReouv, "tstParamReouv");
      this.tstParamReouv.Name = "tstParamReouv";
      // 
      // tstParamReouv_Save
      // 
      this.tstParamReouv_Save.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      resources.ApplyResources(this.tstParamReouv_Save, "tstParamReouv_Save");
      this.tstParamReouv_Save.Name = "tstParamReouv_Save";
      // 
      // errorMain
      // 
      this.errorMain.ContainerControl = this;
      // 
      // panel1
      // 
      this.panel1.Controls.Add(this.rdbParam_02);
      this.panel1.Controls.Add(this.rdbParam_01);
      resources.ApplyResources(this.panel1, "panel1");
      this.panel1.Name = "panel1";
      // 
      // rdbParam_02
      // 
      resources.ApplyResources(this.rdbParam_02, "rdbParam_02");
      this.rdbParam_02.Name = "rdbParam_02";
      this.rdbParam_02.UseVisualStyleBackColor = true;
      this.rdbParam_02.Leave += new System.EventHandler(this.rdbParam_02_Leave);
      // 
      // rdbParam_01
      // 
      resources.ApplyResources(this.rdbParam_01, "rdbParam_01");
      this.rdbParam_01.Checked = true;
      this.rdbParam_01.Name = "rdbParam_01";
      this.rdbParam_01.TabStop = true;
      this.rdbParam_01.UseVisualStyleBackColor = true;
      this.rdbParam_01.Leave += new System.EventHandler(this.rdbParam_01_Leave);
      // 
      // label1
      // 
      resources.ApplyResources(this.label1, "label1");
      this.label1.Name = "label1";
      // 
      // frmParamReouv
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.White;
      this.Controls.Add(this.panel1);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.tstParamReouv);
      this.KeyPreview = true;
      this.Name = "frmParamReouv";
      this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
      this.Load += new System.EventHandler(this.frmParamReouv_Load);
      this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmParamReouv_KeyDown);
      this.tstParamReouv.ResumeLayout(false);
      this.tstParamReouv.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.errorMain)).EndInit();
      this.panel1.ResumeLayout(false);
      this.panel1.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Once focus leaves rdbParam_01 it drops out of the tab order; the designer had set its
		/// TabStop to true so it could be reached first.
		/// </summary>
		private void rdbParam_01_Leave(object sender, System.EventArgs e)
		{
			rdbParam_01.TabStop=false;
		}

		/// <summary>
		/// Leaving rdbParam_02 likewise removes it from tab navigation.
		/// </summary>
		private void rdbParam_02_Leave(object sender, System.EventArgs e)
		{
			rdbParam_02.TabStop=false;
		}

	}
}
