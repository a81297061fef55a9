/*
 * Handles events for the customer accounts form. History rows are colored by the code in their
 * first cell. The code fields' text-change handlers raise the bCliModif flag, but only while
 * bCliEnabled is true, and closing the form asks for confirmation if that flag is set. Clicking
 * the customer grid reloads the customer, then its history and contact from the selected row's
 * CUSTID.
 */
using System;
using System.Drawing;
using System.ServiceModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using VariablesGlobales;
using System.Resources;


namespace MILELIN
{
    public partial class frmComptesClients : Form
    {
        private void dtgClients_Histo_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // The first cell holds a code. "1" gives PaleGreen, "2" LemonChiffon and "3"
            // DeepSkyBlue; any other value leaves the row's current color.
            string OP = dtgClients_Histo.Rows[e.RowIndex].Cells[0].Value.ToString();

            switch (OP)
            {
                case "1":
                    dtgClients_Histo.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.PaleGreen;
                    break;
                case "2":
                    dtgClients_Histo.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.LemonChiffon;
                    break;
                case "3":
                    dtgClients_Histo.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.DeepSkyBlue;
                    break;
            }
        }
        private void dtgClients_Histo_DoubleClick(object sender, EventArgs e)
        {
            
        }
        private void frmComptesClients_FormClosing(object sender, FormClosingEventArgs e)
        {
            //On vérifie qu'il n'y a pas eu de modification sur le formulaire, s'il y en a une, on demande confirmation avant de fermer
            if (bCliModif == true)
            {
                // Button2 (No) is the default, so pressing Enter keeps the form open. Only No
                // cancels the close; Yes closes and discards the edits.
                if (MessageBox.Show(Globales.Get_Translation(RM, "msgLab021", "Les données actuelles n'ont pas été sauvegardées.") + "\n" + Globales.Get_Translation(RM, "msgLab022", "Voulez-vous continuer sans sauvegarder ?"),
                    this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    e.Cancel = true;
                }
            }
        }
        private void txtClients_VatCode_TextChanged(object sender, EventArgs e)
        {
            // While bCliEnabled is false, text changes do not mark the form as modified.
            if (bCliEnabled == true) bCliModif = true;
        }
        private void dtgClients_Click(object sender, EventArgs e)
        {
            // This runs on every click, even when no row is selected.
            Clients_Load();
            if (dtgClients.SelectedRows.Count > 0)
            {
                // The same CUSTID value, parsed from its text to an int, is passed to both the
                // history and contact loaders.
                Clients_Load_Histo(Convert.ToInt32(dtgClients.SelectedRows[0].Cells["CUSTID"].Value.ToString()));
                Clients_Contact_Set(Convert.ToInt32(dtgClients.SelectedRows[0].Cells["CUSTID"].Value.ToString()));
            }
        }
        private void txtClients_Code_TextChanged(object sender, EventArgs e)
        {
            if (bCliEnabled == true) bCliModif = true;
        }
        protected override void Dispose(bool disposing)
        {
            // components is only released on an explicit dispose, not from a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
