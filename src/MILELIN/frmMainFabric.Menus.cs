/*
 * Holds the main window's menu handlers. Most of them open a modal dialog or print a report
 * through Main_Edition for the current period taken from Signaletique.SignPeriode.
 * Set_MenuEditions fills a submenu with one entry per modification or reallocation, and each entry
 * passes its number as the report parameter. Two checks show a stop message when budget or account
 * preparation has no source period. Main_Language switches the interface culture, stores the
 * choice and translates the window again.
 */
using System;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using VariablesGlobales;

namespace MILELIN
{
    public partial class frmMainFabric : Form
    {
        #region Système
        private void tsmSystem_Reouverture_Click(object sender, EventArgs e)
        {
            frmParamReouv frm = new frmParamReouv();
            frm.ShowDialog();
        }

        private void tsmSystem_Quitter_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region Paramètres
        private void tsmParamGen_Signal_Click(object sender, EventArgs e)
        {
            // The dialog gets the data source of the current connection, and the window title is
            // rebuilt after it closes.
            frmNewDoss frm = new frmNewDoss(Globales.dbFAEG.connection.DataSource);
            frm.ShowDialog();
            Main_Title();
        }

        private void tsmParamGen_Financiers_Click(object sender, EventArgs e)
        {
            frmDiaries frm = new frmDiaries(3);
            frm.ShowDialog();
        }

        private void tsmParamGen_Articles_Click(object sender, EventArgs e)
        {
            // The same dialog opens with argument 1 for the Articles entry and 2 for the expense
            // articles entry below.
            frmComptesArticlesGen frm = new frmComptesArticlesGen(1);
            frm.ShowDialog();
        }

        private void tsmParamGen_ArticlesDepense_Click(object sender, EventArgs e)
        {
            frmComptesArticlesGen frm = new frmComptesArticlesGen(2);
            frm.ShowDialog();
        }

        private void tsmParamGen_Clients_Click(object sender, EventArgs e)
        {
            // Clients use argument 1, and the supplier entry below uses 2. Both pass 0 as the
            // second argument.
            frmComptesClients frm = new frmComptesClients(1, 0);
            frm.ShowDialog();
        }

        private void tsmParamGen_Fournisseurs_Click(object sender, EventArgs e)
        {
            frmComptesClients frm = new frmComptesClients(2, 0);
            frm.ShowDialog();
        }
        #endregion

        #region Saisies
        private void tsmJournal_Saisies_Click(object sender, EventArgs e)
        {
            // frmEntries takes 1, 2 or 4 as its first argument depending on the menu. Its second
            // argument is true only for the combined entry menu.
            frmEntries frm = new frmEntries(1, false);
            frm.ShowDialog();
        }

        private void tsmSaisies_Depenses_Click(object sender, EventArgs e)
        {
            frmEntries frm = new frmEntries(2, false);
            frm.ShowDialog();
        }

        private void combinéesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmEntries frm = new frmEntries(1, true);
            frm.ShowDialog();
        }

        private void tsmSaisies_Transferts_Click(object sender, EventArgs e)
        {
            frmEntries_Transferts frm = new frmEntries_Transferts();
            frm.ShowDialog();
        }

        private void tsmSaisies_OpInternes_Click(object sender, EventArgs e)
        {
            frmEntries_Internes frm = new frmEntries_Internes();
            frm.ShowDialog();
        }

        private void tsmSaisies_Autres_Click(object sender, EventArgs e)
        {
            frmEntries frm = new frmEntries(4, false);
            frm.ShowDialog();
        }

        // Aucun formulaire d'abonnements n'existe
        private void tsmSaisies_Abonnements_Click(object sender, EventArgs e)
        {
        }
        #endregion

        #region Budgets et outils
        private void tsmBudget_Saisie_Click(object sender, EventArgs e)
        {
            frmBudgetsSaisie frm = new frmBudgetsSaisie();
            frm.ShowDialog();
        }

        private void tsmOutilExcedent_Click(object sender, EventArgs e)
        {
            frmExcedent frm = new frmExcedent();
            frm.ShowDialog();
        }

        private bool IsFirstExercice(string periode)
        {
            // This is a plain string comparison with the first exercise stored in the
            // signaletique.
            return periode == Globales.dbFAEG.Signaletique.SignFirstEx;
        }

        private bool IsBudgetPrepaValide(string periode)
        {
            // An empty scalar result means no budget row exists for the period. In that case a
            // stop message shows and the method returns false.
            if (Globales.dbFAEG.Get_DatasetScalar("select budgid from budgets_items where budgperiode = '" + periode.Replace("'", "''") + "'") != "") return true;
            MessageBox.Show(Globales.Get_Translation(RM, "msgBox047", "Le budget de l'exercice suivant n'existe pas encore.") + " (" + periode + ")",
                            Globales.Get_Translation(RM, "tsmOutilPrepaBudget.Text", "Préparation du budget"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
            return false;
        }

        private bool IsComptesPrepaValide(string periode)
        {
            // periode must parse as a year, so "2024" checks "2023". An exercise status of 0 is
            // treated as nonexistent.
            string previous = (Convert.ToInt32(periode) - 1).ToString();
            if (Globales.Get_Exercice_Statut(previous) != 0) return true;
            MessageBox.Show(Globales.Get_Translation(RM, "msgBox048", "L'exercice précédent n'existe pas.") + " (" + previous + ")",
                            Globales.Get_Translation(RM, "tsmPrepaComptes.Text", "Préparation des comptes"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
            return false;
        }
        #endregion

        #region Impressions et résultats
        private void Main_Edition(string report, long paramid)
        {
            // Every printout uses the current period. Plain reports pass 0 as the parameter, and
            // modification entries pass their number.
            frmEditions frm = new frmEditions(report, paramid, Globales.dbFAEG.Signaletique.SignPeriode, "", true);
            frm.ShowDialog();
        }

        /// <summary>
        /// Several menu entries print the same report code, for example BUDGETSOFFICIELS and
        /// REALITEM.
        /// </summary>
        private void tsmDocLeg_Budget_Click(object sender, EventArgs e) { Main_Edition("BUDGETSOFFICIELS", 0); }
        private void budgetModèle2ToolStripMenuItem_Click(object sender, EventArgs e) { Main_Edition("BUDGETSOFFICIELSM2", 0); }
        private void tsmDocLeg_Comptes_Click(object sender, EventArgs e) { Main_Edition("COMPTESOFFICIELS", 0); }
        private void tsmDocLeg_GrandLivre_Click(object sender, EventArgs e) { Main_Edition("COMPTES", 0); }
        private void tsmDocLeg_Livrejournal_Click(object sender, EventArgs e) { Main_Edition("JOURNALOFFDATE", 0); }
        private void tsmDocLeg_Intercalaires_Click(object sender, EventArgs e) { Main_Edition("INTERCALAIRES", 0); }
        private void tsmDocInt_Budget_Click(object sender, EventArgs e) { Main_Edition("BUDGETS", 0); }
        private void tsmDocInt_GrandLivre_Click(object sender, EventArgs e) { Main_Edition("COMPTESCOMPLETS", 0); }
        private void tsmDocInt_Debiteurs_Click(object sender, EventArgs e) { Main_Edition("REALDEB", 0); }
        private void tsmDocInt_Fournisseurs_Click(object sender, EventArgs e) { Main_Edition("REALFOU", 0); }
        private void tsmDocInt_Articles_Click(object sender, EventArgs e) { Main_Edition("REALITEM", 0); }
        private void tsmDocInt_Banques_Journal_Click(object sender, EventArgs e) { Main_Edition("JOURNALCODEPERIODE", 0); }
        private void tsmDocInt_Banques_Date_Click(object sender, EventArgs e) { Main_Edition("JOURNALDATEPERIODE", 0); }
        private void tsmDocInt_Banques_JournalComplet_Click(object sender, EventArgs e) { Main_Edition("JOURNALCODE", 0); }
        private void tsmDocInt_Banques_DateComplet_Click(object sender, EventArgs e) { Main_Edition("JOURNALDATE", 0); }
        private void simplifiéToolStripMenuItem_Click(object sender, EventArgs e) { Main_Edition("BUDGETSSIMPLIFIED", 0); }
        private void officielToolStripMenuItem_Click(object sender, EventArgs e) { Main_Edition("BUDGETSOFFICIELS", 0); }
        private void simplifiésToolStripMenuItem_Click(object sender, EventArgs e) { Main_Edition("COMPTES", 0); }
        private void completsToolStripMenuItem_Click(object sender, EventArgs e) { Main_Edition("COMPTESCOMPLETS", 0); }
        private void tsmResultats_Journal_Click(object sender, EventArgs e) { Main_Edition("COMPTESCHRONO", 0); }
        private void financiersToolStripMenuItem_Click(object sender, EventArgs e) { Main_Edition("HISTOFIN", 0); }
        private void articlesToolStripMenuItem_Click(object sender, EventArgs e) { Main_Edition("REALITEM", 0); }
        private void débiteursEtFournisseursToolStripMenuItem_Click(object sender, EventArgs e) { Main_Edition("REALDEBFOU", 0); }
        private void débiteursToolStripMenuItem_Click(object sender, EventArgs e) { Main_Edition("REALDEB", 0); }
        private void fournisseursToolStripMenuItem_Click(object sender, EventArgs e) { Main_Edition("REALFOU", 0); }

        private void tsmDocLeg_Mandats_Click(object sender, EventArgs e)
        {
            frmMandats frm = new frmMandats();
            frm.ShowDialog();
        }

        private void tsmResultats_Mandats_Click(object sender, EventArgs e)
        {
            // Both mandate menus open the same dialog.
            tsmDocLeg_Mandats_Click(sender, e);
        }

        private void Set_MenuModifications(object sender)
        {
            // Type 0 lists budget modifications, and type 1 below lists reallocations.
            Set_MenuEditions((ToolStripMenuItem)sender, 0, "BUDGETMODIFBUDGETAIRE", Globales.Get_Translation(RM, "msgLab003", "Modification budgétaire n°"));
        }

        private void Set_MenuReaffectations(object sender)
        {
            Set_MenuEditions((ToolStripMenuItem)sender, 1, "BUDGETREAFFECTATIONBUDGETAIRE", Globales.Get_Translation(RM, "msgLab004", "Réaffectation budgétaire n°"));
        }

        // Un sous-menu par modification (ou réaffectation) de l'exercice, qui l'imprime
        private void Set_MenuEditions(ToolStripMenuItem menu, int type, string report, string label)
        {
            // Clearing first stops repeated calls from adding duplicate entries.
            menu.DropDownItems.Clear();
            // Lists the non-deleted headers of the current period in number order. Single quotes
            // in the period are doubled.
            DataSet ds = Globales.dbFAEG.Get_Dataset("select modifnum from modificationform_head where modiftype = " + type + " and modifdeleted = false and modifperiode = '" + Globales.dbFAEG.Signaletique.SignPeriode.Replace("'", "''") + "' order by modifnum");
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                ToolStripMenuItem item = new ToolStripMenuItem(label + " " + row["modifnum"]);
                item.Tag = Convert.ToInt64(row["modifnum"]);
                // The handler reads the number from the clicked item's Tag, which holds a boxed
                // long, so the cast matches. Clicking number 2 calls Main_Edition(report, 2).
                item.Click += delegate(object s, EventArgs a) { Main_Edition(report, (long)((ToolStripItem)s).Tag); };
                menu.DropDownItems.Add(item);
            }
        }
        #endregion

        #region Aide et langues
        // Menu principal de l'aide : ses sous-menus s'ouvrent seuls
        private void tsmAide_Click(object sender, EventArgs e)
        {
        }

        private void tsmHelpManuel_Click(object sender, EventArgs e)
        {
            // Both help entries open the same configured address.
            Globales.URL_Laucher(Globales.AppParam.appWebSeviceURL);
        }

        private void tsmHelpFormulaire_Click(object sender, EventArgs e)
        {
            Globales.URL_Laucher(Globales.AppParam.appWebSeviceURL);
        }

        private void picLogo_DoubleClick(object sender, EventArgs e)
        {
            spcMain_Panel1_DoubleClick(sender, e);
        }

        private void tstLang_01_Click(object sender, EventArgs e)
        {
            Main_Language(Globales.FrenchCulture, "FR");
        }

        private void tstLang_02_Click(object sender, EventArgs e)
        {
            Main_Language(Globales.DutchCulture, "NL");
        }

        /// <summary>
        /// The UI culture is set before MainFormTranslate so the texts use it, and the choice is
        /// stored as preference 1. The fabric name is switched only when a dossier is selected and
        /// oldDBName is set: "NL" takes the Dutch name, and any other code takes the French one.
        /// </summary>
        private void Main_Language(System.Globalization.CultureInfo culture, string language)
        {
            Thread.CurrentThread.CurrentUICulture = culture;
            Globales.CurrentLanguage = language;
            Globales.dbDat.Put_Pref(1, language);
            MainFormTranslate();
            if (tsCombo_SocList.SelectedIndex < 1 || oldDBName == "") return;
            Globales.dbFAEG.Signaletique.SignFabrName = language == "NL" ? Globales.dbFAEG.Signaletique.SignFabrNameNL : Globales.dbFAEG.Signaletique.SignFabrNameFR;
            Main_Title();
        }
        #endregion
    }
}
