/*
 * Lets the user manage the years recorded in the exercices table. On load the combo lists every
 * open year (exeropened > 0) by start date, showing each date as its year. Every action takes that
 * year text from the combo. Change makes the year the current period in the global Signaletique
 * record, saves it and retitles the main form. Open-next marks the year 2 and the following year
 * 1. Block toggles a year between 2 and 99. Selection changes decide which of these buttons is
 * enabled.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Resources;

namespace MILELIN
{
    public partial class frmExercices : Form
    {
        #region "Services"

        //Form principale
        private frmMainFabric frmParamForm = null;

        //Traduction
        private ResourceManager RM = null;

        //variables
        private bool bSignalInit = false;
        private bool bSignalModif = false;

        //******************************************************************
        //Constructeur
        //******************************************************************
        public frmExercices(frmMainFabric paramForm)
        {
            frmParamForm = paramForm;
            RM = new ResourceManager("MILELIN.frmExercices", typeof(frmExercices).Assembly);
            InitializeComponent();
        }

        /// <summary>
        /// Doubles single quotes so the text can sit inside a quoted SQL literal, for example
        /// O'Neil becomes O''Neil. Null gives an empty string.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        //****************************************************************
        //Procédure pour initialiser l'affichage des exercices
        //****************************************************************
        private void Exercices_Init()
        {
            bSignalInit = true;
            bSignalModif = false;
            this.Text = VariablesGlobales.Globales.Get_Translation(RM, "msgLab001", "Gestions des exercices");
            lblCurrentEx.Text = VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode;
            // Sorting by exerstart puts the latest year last, which the button logic relies on.
            System.Data.DataSet dSet = VariablesGlobales.Globales.dbFAEG.Get_Dataset("select exerid,exerstart from exercices where exeropened > 0 order by exerstart");
            cmbOpenedExerc.DataSource = dSet.Tables[0];
            cmbOpenedExerc.DisplayMember = "EXERSTART";
            cmbOpenedExerc.ValueMember = "EXERID";
            // With "yyyy" the combo's Text is a year such as "2023", and every action method
            // receives that string.
            cmbOpenedExerc.FormatString = "yyyy";
            // Each assignment fires SelectedIndexChanged and refreshes the buttons. If FindString
            // does not match the stored period, it returns -1 and the combo ends with no
            // selection.
            cmbOpenedExerc.SelectedIndex = (cmbOpenedExerc.Items.Count - 1);
            cmbOpenedExerc.SelectedIndex = cmbOpenedExerc.FindString(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode);
            lblExStart.Text = VariablesGlobales.Globales.dbFAEG.Signaletique.SignStartEx;
            lblExEnd.Text = VariablesGlobales.Globales.dbFAEG.Signaletique.SignEndEx;
            lblExPeriod.Text = VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode;
            bSignalInit = false;
        }

        private void Exercices_OpenExerc(string paramEx)
        {
            DateTime dd;
            // The date is parsed with the current culture, so "2023" becomes 1 January 2023 only
            // where day/month order applies.
            dd = Convert.ToDateTime("01/01/" + paramEx);
            if (Exercices_ClotureExerc(paramEx) == true)
            {
                // The #…# delimiters wrap the DateTime's culture-formatted text as a date literal.
                // The selected year gets status 2 and the next year, for example 2024, gets status
                // 1.
                VariablesGlobales.Globales.dbFAEG.Save_DataSet("update exercices set exeropened = 2 where exerstart = #" + dd + "#");
                dd = Convert.ToDateTime("01/01/" + paramEx).AddYears(1);
                VariablesGlobales.Globales.dbFAEG.Save_DataSet("update exercices set exeropened = 1 where exerstart = #" + dd + "#");
                // Rewrites every signaletique row with the unchanged current period and dates,
                // converted back through DateTime.
                VariablesGlobales.Globales.dbFAEG.Save_DataSet("update signaletique set signperiod = '" + SqlText(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode) + "',signstartex = '" + Convert.ToDateTime(VariablesGlobales.Globales.dbFAEG.Signaletique.SignStartEx) + "',signendex = '" + Convert.ToDateTime(VariablesGlobales.Globales.dbFAEG.Signaletique.SignEndEx) + "' where signid > 0");
                // This reload leaves out blocked years (99), unlike the one in Exercices_Init.
                System.Data.DataSet dSet = VariablesGlobales.Globales.dbFAEG.Get_Dataset("select exerid,exerstart from exercices where exeropened > 0 and exeropened < 99 order by exerstart");
                cmbOpenedExerc.DataSource = dSet.Tables[0];
                cmbOpenedExerc.DisplayMember = "EXERSTART";
                cmbOpenedExerc.ValueMember = "EXERID";
                cmbOpenedExerc.FormatString = "yyyy";
                // Selecting the last entry re-enables open-next for the newly opened year. The
                // message shows dd, which is now the following year.
                cmbOpenedExerc.SelectedIndex = (cmbOpenedExerc.Items.Count - 1);
                MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab011", "L'exercice est ouvert...") + dd.ToString("yyyy"));
            }
        }

        private void Exercices_ChangeExerc(string paramEx)
        {
            // The period and its bounds are kept as strings, so "2023" gives "01/01/2023" and
            // "31/12/2023".
            VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode = paramEx;
            VariablesGlobales.Globales.dbFAEG.Signaletique.SignStartEx = "01/01/" + paramEx;
            VariablesGlobales.Globales.dbFAEG.Signaletique.SignEndEx = "31/12/" + paramEx;
            lblCurrentEx.Text = paramEx;
            VariablesGlobales.Globales.dbFAEG.Save_DataSet("update signaletique set signperiod = '" + SqlText(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode) + "',signstartex = '" + Convert.ToDateTime(VariablesGlobales.Globales.dbFAEG.Signaletique.SignStartEx) + "',signendex = '" + Convert.ToDateTime(VariablesGlobales.Globales.dbFAEG.Signaletique.SignEndEx) + "' where signid > 0");
            // The version-mode part appears in the main title only when appVersionMode is
            // non-empty. The rest of the title is identical in both branches.
            if (VariablesGlobales.Globales.AppParam.appVersionMode != "") frmParamForm.Text = VariablesGlobales.Globales.AppParam.appTitle + " (" + VariablesGlobales.Globales.AppParam.appVersion + " - " + VariablesGlobales.Globales.AppParam.appVersionMode + ") - " + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrName + " (" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrLoc + ") - " + VariablesGlobales.Globales.Get_Translation(RM, "msgLab009", "Exercice en cours") + " : " + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode;
            else frmParamForm.Text = VariablesGlobales.Globales.AppParam.appTitle + " (" + VariablesGlobales.Globales.AppParam.appVersion + ") - " + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrName + " (" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrLoc + ") - " + VariablesGlobales.Globales.Get_Translation(RM, "msgLab009", "Exercice en cours") + " : " + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode;
        }

        /// <summary>
        /// Sums entrttc for entry types 1 and 2 in the given period. The result returned is bRes.
        /// </summary>
        private bool Exercices_ClotureExerc(string paramEx)
        {
            bool bRes = true;
            double dTot = 0;
            double dTotFac = 0;
            string sVal = "";

            sVal = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalar("select sum(entrttc) as total from entries_items where entrtype = 1 and entrperiod = '" + SqlText(paramEx) + "'");
            // An empty scalar string leaves the total at 0 and avoids converting "".
            if (sVal.Length > 0) dTot = Convert.ToDouble(sVal);
            sVal = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalar("select sum(entrttc) as total from entries_items where entrtype = 2 and entrperiod = '" + SqlText(paramEx) + "'");
            if (sVal.Length > 0) dTotFac = Convert.ToDouble(sVal);

            return bRes;
        }

        private void Exercices_BloqExerc(string paramEx)
        {
            DateTime dd;
            dd = Convert.ToDateTime("01/01/" + paramEx);
            // If no row matches the year, nothing happens and no message appears.
            System.Data.DataSet dSet = VariablesGlobales.Globales.dbFAEG.Get_Dataset("select exeropened from exercices where exerstart = #" + dd + "#");
            if (dSet.Tables[0].Rows.Count > 0)
            {
                if (Convert.ToInt32(dSet.Tables[0].Rows[0]["exeropened"].ToString()) != 99)
                {
                    // Only a year with status 2 can be blocked. Any other status except 99 gets
                    // the refusal message.
                    if (Convert.ToInt32(dSet.Tables[0].Rows[0]["exeropened"].ToString()) == 2)
                    {
                        // Button2 (No) is the default, so pressing Enter does not confirm the
                        // block.
                        if (MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab004", "Attention, si vous bloquez cet exercice, il ne sera plus possible de saisir des pièces et le budget ne pourra plus être modifié.") + "\n\n" + VariablesGlobales.Globales.Get_Translation(RM, "msgLab005", "Voulez-vous bloquer l'exercice ?"), this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes)
                        {
                            // lblExStatut is not shown here. It appears on the next selection
                            // change that reads status 99.
                            VariablesGlobales.Globales.dbFAEG.Save_DataSet("update exercices set exeropened = 99 where exerstart = #" + dd + "#");
                        }
                    }
                    else
                    {
                        MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab006", "L'exercice ne peut être bloqué qu'après avoir été clôturé !"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                else
                {
                    if (MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab007", "Attention, un exercice ne devrait pas être débloqué !") + "\n\n" + VariablesGlobales.Globales.Get_Translation(RM, "msgLab008", "Débloquer et travailler dans un exercice préalablement bloquer peut entrainer des discordances comptables dans TOUS les exercices.") + "\n\n" + VariablesGlobales.Globales.Get_Translation(RM, "msgLab010", "Voulez-vous débloquer l'exercice ?"), this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes)
                    {
                        // Unblocking returns the year to status 2 and hides the blocked label
                        // right away.
                        VariablesGlobales.Globales.dbFAEG.Save_DataSet("update exercices set exeropened = 2 where exerstart = #" + dd + "#");
                        lblExStatut.Visible = false;
                    }
                }
            }
        }

        #endregion

        private void frmExercices_Load(object sender, EventArgs e)
        {
            Exercices_Init();
        }

        private void cmbOpenedExerc_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Open-next is enabled only for the last, latest listed year. Block is enabled only
            // for earlier years.
            butOpenNext.Enabled = (cmbOpenedExerc.SelectedIndex == (cmbOpenedExerc.Items.Count - 1));
            butBloq.Enabled = (cmbOpenedExerc.SelectedIndex < (cmbOpenedExerc.Items.Count - 1));
            // Status 99 means blocked, so the button switches to its unblock caption and the
            // status label is shown.
            if (VariablesGlobales.Globales.Get_Exercice_Statut(cmbOpenedExerc.Text) == 99)
            {
                butBloq.Text = VariablesGlobales.Globales.Get_Translation(RM, "msgLab002", "Débloquer l'exercice");
                lblExStatut.Visible = true;
            }
            else
            {
                butBloq.Text = VariablesGlobales.Globales.Get_Translation(RM, "msgLab003", "Bloquer l'exercice");
                butBloq.Enabled = (cmbOpenedExerc.SelectedIndex < (cmbOpenedExerc.Items.Count - 1));
                lblExStatut.Visible = false;
            }
        }

        private void butChange_Click(object sender, EventArgs e)
        {
            Exercices_ChangeExerc(cmbOpenedExerc.Text);
        }

        private void butOpenNext_Click(object sender, EventArgs e)
        {
            Exercices_OpenExerc(cmbOpenedExerc.Text);
        }

        private void butBloq_Click(object sender, EventArgs e)
        {
            Exercices_BloqExerc(cmbOpenedExerc.Text);
        }
    }
}
