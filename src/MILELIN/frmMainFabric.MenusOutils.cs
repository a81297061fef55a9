/*
 * Menu and tool-strip handlers of the main form, most of which open a modal dialog and return once
 * it closes. They share static state in Globales: the open database dbFAEG with its Signaletique
 * record, the data-file list appFilesName and the folder count dbDat.nbDossiers. After its dialog,
 * the create handler rebuilds the folder combo by opening each data file in turn, upgrading any
 * whose stored version differs from the application's, and closing it. A few handlers first check
 * the period or the consolidation state before opening their dialog, and some just forward to
 * another handler so two menu entries share one action.
 */
using System;
using System.Windows.Forms;
using System.IO;

using System.Resources;
using System.Text;
using System.Net.Mail;

using VariablesGlobales;

namespace MILELIN
{
    public partial class frmMainFabric : Form
    {
        private void tsmSystem_Creer_Click(object sender, EventArgs e)
        {
            frmNewDoss frm = new frmNewDoss("");
            frm.ShowDialog();

            // The folder is rescanned after the dialog closes so that a file it created shows up
            // in the list.
            Globales.AppParam.appFilesName = Directory.GetFiles(Globales.AppParam.appDataPath, "*.FAEG");
            
            this.tsCombo_SocList.Items.Clear();
            // Index 0 holds a label from the resources, so folder entries start at index 1; this
            // is why the visibility tests below use Items.Count - 1.
            this.tsCombo_SocList.Items.Add(RM.GetString("msgLab001"));
            for (int i = 0; i < Globales.AppParam.appFilesName.Length; i++)
            {
                // This reassigns the shared dbFAEG, so after the loop it refers to the last file
                // handled, on which Close has been called.
                Globales.dbFAEG = new Globales.DatabaseFAEG(Globales.AppParam.appFilesName[i]);
                // Only the first nbDossiers files get a combo entry. For example, with nbDossiers
                // 2 and three files, the third is not listed but is still version-checked and
                // upgraded.
                if (i < Globales.dbDat.nbDossiers) tsCombo_SocList.Items.Add(Globales.dbFAEG.Signaletique.SignFabrName + " (" + Globales.dbFAEG.Signaletique.SignFabrLoc + ")");

                // CompareTo is non-zero for any difference, so a file is upgraded whether its
                // stored version is older or newer than the application's.
                if (Globales.AppParam.appVersion.CompareTo(Globales.dbFAEG.Signaletique.SignVersion) != 0)
                {
                    Main_UpDateDataBase(Globales.AppParam.appFilesName[i]);
                }

                Globales.dbFAEG.Close();
            }
            
            // This selects the label entry rather than a folder, and the main menu items are then
            // disabled.
            this.tsCombo_SocList.SelectedIndex = 0;
            MainMenuItemEnabled(false);
            // The item shows only when more than one folder is allowed and fewer are listed than
            // allowed. For example, with nbDossiers 3 and two folders listed, Items.Count is 3, 3
            // - 1 = 2 < 3, so it is visible.
            toolStripSeparator24.Visible = (Globales.dbDat.nbDossiers > 1 && tsCombo_SocList.Items.Count - 1 < Globales.dbDat.nbDossiers);
            tsmSystem_Creer.Visible = (Globales.dbDat.nbDossiers > 1 && tsCombo_SocList.Items.Count - 1 < Globales.dbDat.nbDossiers);
        }
        private void tsmSystem_Exercices_Click(object sender, EventArgs e)
        {
            frmExercices frm = new frmExercices(this);
            frm.ShowDialog();
            // The dialog may change the current period, so the reprise item is re-evaluated
            // against the period now held in Signaletique.
            tsmOutilReprise.Visible = IsFirstExercice(Globales.dbFAEG.Signaletique.SignPeriode);
        }

        private void tsmOutilPrepaBudget_Click(object sender, EventArgs e)
        {
            // Budget preparation targets the period after the current one: a SignPeriode of "7" is
            // checked as "8". Convert.ToInt32 throws if the period is not numeric.
            if (IsBudgetPrepaValide((Convert.ToInt32(Globales.dbFAEG.Signaletique.SignPeriode) + 1).ToString()))
            {
                frmPrepaBudget frm = new frmPrepaBudget();
                frm.ShowDialog();
            }
        }

        private void tsmOutilPrepaComptes_Click(object sender, EventArgs e)
        {
            tsmPrepaComptes_Click(sender, e);

        }

        private void tsmSystem_Licence_Click(object sender, EventArgs e)
        {
            // Mode 0 of the licence dialog; tsmHelpLicence_Click opens the same dialog in mode 1.
            frmSaisieLic frm = new frmSaisieLic(0);
            frm.ShowDialog();
            frm.Close();
        }
        private void tsmOutilObservations_Click(object sender, EventArgs e)
        {
            observationsToolStripMenuItem_Click(sender, e);

        }

        private void tsmOutilDescript_Click(object sender, EventArgs e)
        {
            frmDescriptif frm = new frmDescriptif();
            frm.ShowDialog();
        }

        private void tsmOutilReprise_Click(object sender, EventArgs e)
        {
            frmFirstRepris frmFirstRepris = new frmFirstRepris();
            frmFirstRepris.ShowDialog();
        }

        private void tsmDelibeBudgets_Click(object sender, EventArgs e)
        {
            // Mode 0 opens the budget deliberations, and mode 1 (used below) the accounts
            // deliberations.
            frmDeleberations frm = new frmDeleberations(0);
            frm.ShowDialog();
        }

        private void tsmDelibeComptes_Click(object sender, EventArgs e)
        {
            frmDeleberations frm = new frmDeleberations(1);
            frm.ShowDialog();
        }

        private void tsmDelibeModifBudget_Click(object sender, EventArgs e)
        {
            frmBudgetsModifFormulaire frm = new frmBudgetsModifFormulaire();
            frm.ShowDialog();
        }

        private void tsmDelibeReafectBudget_Click(object sender, EventArgs e)
        {
            frmBudgetsReafectation frm = new frmBudgetsReafectation();
            frm.ShowDialog();
        }

        private void tsmOutilBenefice_Click(object sender, EventArgs e)
        {
            // The calculation is refused unless every budget modification for the current period
            // has been consolidated.
            clsModifBudget cBudget = new clsModifBudget(Globales.dbFAEG.connection, Globales.dbFAEG.Signaletique.SignPeriode, 0);
            if (cBudget.IsAllConsolidate())
            {
                frmExcedent frm = new frmExcedent();
                frm.ShowDialog();
            }
            else
            {
                MessageBox.Show("Impossible de continuer.\nToutes les modifications budgétaires n'ont pas été consolidées.", "Calcul de l'excédent ou du déficit présumé", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        private void spcMain_Panel1_DoubleClick(object sender, EventArgs e)
        {
            // The executable's last write time is shown as a build stamp next to the two version
            // strings.
            DateTime dtm = File.GetLastWriteTime(Path.Combine(Application.StartupPath.ToString(), Globales.AppParam.appName + ".exe"));
            // Both the application's own version string and the assembly ProductVersion are shown,
            // so a mismatch between them is visible.
            MessageBox.Show("Version du programme : \n" + Globales.AppParam.appVersion + "\n" + Application.ProductVersion + "\n" + dtm);
        }

        private void tsmSystem_Options_Click(object sender, EventArgs e)
        {
            frmOptions frm = new frmOptions();
            frm.ShowDialog();
        }

        private void tsmBudget_ModifTutelle_Click(object sender, EventArgs e)
        {
            frmBudgetsModifTutelle frm = new frmBudgetsModifTutelle();
            frm.ShowDialog();
        }

        private void tsmDocLeg_ModifBudget_Click(object sender, EventArgs e)
        {

        }
        private void tsmDocLeg_CorrectTutelle_Click(object sender, EventArgs e)
        {
            // The editions dialog is opened on the current period's tutelle-modification report.
            frmEditions frm = new frmEditions("BUDGETSMODIFTUTELLE", 0, Globales.dbFAEG.Signaletique.SignPeriode, "", true);
            frm.ShowDialog();
        }
        private void tsmDocLeg_ModifBudget_MouseHover(object sender, EventArgs e)
        {
            // The submenu is built on hover, just before it opens, so it reflects the current
            // data.
            Set_MenuModifications(sender);
        }
        private void tsmDocInt_Reaffectations_MouseHover(object sender, EventArgs e)
        {
            Set_MenuReaffectations(sender);
        }

        private void tsmPrepaComptes_Click(object sender, EventArgs e)
        {
            // Unlike budget preparation, this checks the current period itself. The
            // Convert.ToInt32 round trip normalises the text, so "08" becomes "8".
            if (IsComptesPrepaValide(Convert.ToInt32(Globales.dbFAEG.Signaletique.SignPeriode).ToString()))
            {
                frmPrepaComptes frm = new frmPrepaComptes();
                frm.ShowDialog();
            }

        }

        private void observationsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmObservations frm = new frmObservations();
            frm.ShowDialog();
        }

        private void tsmAjustementBudget_Click(object sender, EventArgs e)
        {
            frmBudgetsAjustement frm = new frmBudgetsAjustement();
            frm.ShowDialog();
        }
        private void tsmConsolidationParam_Click(object sender, EventArgs e)
        {
            frmConsolidationParam frm = new frmConsolidationParam();
            // The dialog gets every known data file plus the data source of the open one,
            // presumably so it can tell the current folder apart.
            frm.Consolidation_Init(Globales.AppParam.appFilesName, Globales.dbFAEG.connection.DataSource.ToString());
            frm.ShowDialog();
        }
        private void tsmConsolidationBudgets_Click(object sender, EventArgs e)
        {
            frmConsolidationConsolidate frm = new frmConsolidationConsolidate();
            // Code 1 means budgets and 2 means accounts, matching the codes the consolidation
            // editions pass below.
            frm.ConsolidationConsolidate_Init(Globales.dbFAEG.Signaletique.SignFabrName, Globales.dbFAEG.Signaletique.SignPeriode, 1);
            frm.ShowDialog();
        }
        private void tsmConsolidationComptes_Click(object sender, EventArgs e)
        {
            frmConsolidationConsolidate frm = new frmConsolidationConsolidate();
            frm.ConsolidationConsolidate_Init(Globales.dbFAEG.Signaletique.SignFabrName, Globales.dbFAEG.Signaletique.SignPeriode, 2);
            frm.ShowDialog();
        }
        private void tsmDocLeg_ConsolidateBudget_Click(object sender, EventArgs e)
        {
            frmEditions frm = new frmEditions("CONSOLIDATION", 1, Globales.dbFAEG.Signaletique.SignPeriode, "", true);
            frm.ShowDialog();
        }
        private void tsmDocLeg_ConsolidateCompte_Click(object sender, EventArgs e)
        {
            frmEditions frm = new frmEditions("CONSOLIDATION", 2, Globales.dbFAEG.Signaletique.SignPeriode, "", true);
            frm.ShowDialog();
        }
        private void tsmHelpLicence_Click(object sender, EventArgs e)
        {
            // The folder count is reset before the licence is entered again in mode 1.
            Globales.dbDat.nbDossiers = 0;
            frmSaisieLic frm = new frmSaisieLic(1);
            frm.ShowDialog();
            Boolean ValRetour = frm.ValRet;
            frm.Close();            
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on an explicit Dispose call, not during
            // finalisation.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
