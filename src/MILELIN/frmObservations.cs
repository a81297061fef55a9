using System;
using System.Data;
using System.Windows.Forms;
using System.Resources;

using VariablesGlobales;

namespace MILELIN
{
    public partial class frmObservations : Form
    {
        private ResourceManager RM;

        public frmObservations()
        {
            // The base name must match this form's embedded resources so that the keys passed to
            // Get_Translation, such as "msgLab001", can be found.
            RM = new ResourceManager("MILELIN.frmObservations", typeof(frmObservations).Assembly);
            InitializeComponent();
        }

        #region Mes méthodes
        private void Observations_Load()
        {
            DataSet dsetObs;
            this.Text = Globales.Get_Translation(RM, "msgLab001", "Observations sur les comptes de l'exercice") + " " + Globales.dbFAEG.Signaletique.SignPeriode;
            dsetObs = Globales.dbFAEG.Get_Dataset("select * from observations where obsperiode = '" + Globales.dbFAEG.Signaletique.SignPeriode + "' order by obsid");
            // Only the first row, the one with the lowest obsid, is shown. When the period has no
            // row, the box keeps its designer text.
            if (dsetObs.Tables[0].Rows.Count > 0)
            {
                txtObservations.Text = dsetObs.Tables[0].Rows[0]["observations"].ToString();
            }
            // Puts the caret after the loaded text so typing continues at the end.
            txtObservations.SelectionStart = txtObservations.TextLength;
        }

        private void Observations_Save()
        {
            string vSQL;

            // The save replaces rather than updates. Every row of the period is deleted, then one
            // row is inserted, so the period ends with a single observation row.
            vSQL = "delete * from observations where obsperiode = '" + Globales.dbFAEG.Signaletique.SignPeriode + "'";
            Globales.dbFAEG.Save_DataSet(vSQL);
            vSQL = "insert into observations(obsperiode, observations) values('";
            vSQL += Globales.dbFAEG.Signaletique.SignPeriode + "','";
            // Single quotes are doubled to stay inside the SQL literal, so l'exercice is sent as
            // l''exercice.
            vSQL += txtObservations.Text.Replace("'", "''") + "')";
            Globales.dbFAEG.Save_DataSet(vSQL);
        }
        #endregion

        #region Evénements
        private void frmObservations_Load(object sender, EventArgs e)
        {
            this.Observations_Load();
        }
        private void tsbObservations_Save_Click(object sender, EventArgs e)
        {
            this.Observations_Save();
        }
        #endregion
    }
}
