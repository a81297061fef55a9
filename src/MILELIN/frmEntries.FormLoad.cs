/*
 * Part of frmEntries that holds event handlers; the load and PreviewKeyDown handlers have empty
 * bodies.
 */
using System;
using System.Windows.Forms;
using VariablesGlobales;

namespace MILELIN
{
	public partial class frmEntries : System.Windows.Forms.Form
	{
		#region Event Handlers

		private void butStage03_Help05_MouseHover(object sender,EventArgs e)
		{
			// Hovering over the help button shows a tooltip saying the zone takes only four
			// digits.
			toolTip1.Show(Globales.Get_Translation(this.RM,"msgLab097","Cette zone ne peut contenir que quatre caractères numériques"),(IWin32Window)butStage03_Help05);
		}

		private void frmEntries_Load(object sender, EventArgs e)
		{

		}
		#endregion

		private void txtMontant_PreviewKeyDown(object sender,PreviewKeyDownEventArgs e)
		{

		}
	}
}
