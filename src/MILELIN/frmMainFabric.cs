/*
 * Sets up the program's main window. It works out the interface language, the window title and the
 * DATA and REPORTS folders, then lists every .FAEG dossier in a combo on the menu bar. Main_Init
 * checks the licence, then opens each dossier in turn through Globales.dbFAEG to read its name and
 * version, runs an update when the version differs, and closes it again. When exactly one dossier
 * exists it is reopened and, once its version and licence pass, the menus are enabled and the
 * title shows the dossier and its period. With no dossier, or on a failed check, the application
 * exits. State is shared through the static Globales and Param classes rather than passed between
 * methods.
 */
using System;
using VariablesGlobales;
using System.IO;
using System.Resources;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Threading; 

namespace MILELIN
{
    public partial class frmMainFabric : System.Windows.Forms.Form
    {
        private System.Windows.Forms.SplitContainer spcMain;
        private System.Windows.Forms.ToolStripMenuItem saisirLesDonnéesDuJournalToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem rechercherDansLeJournalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aperçuAvantImpressionToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem quitterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem préparerLesMandatsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem9;
        private System.Windows.Forms.ToolStripMenuItem imprimerLesMandatsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem grandLivreToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem détailDunArticleDeRecetteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem détailDunArticleDeDépenseToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem10;
        private System.Windows.Forms.ToolStripMenuItem situationDesComptesToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem extraitsBancairesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem signalétiqueDeLaFabriqueToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem optionDImpressionEtMargesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem optionDAffichageDesRapportsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem gestionDesComptesFinanciersToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gestionDesComptesDeRecetteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gestionDesComptesDeDépenseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gestionDesComptesBénéficiairesToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem7;
        private System.Windows.Forms.ToolStripMenuItem clôtureDexerciceToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem8;
        private System.Windows.Forms.ToolStripMenuItem modificationDuMotDePasseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem agendaToolStripMenuItem;
        /// <summary>
        /// Public, unlike the other designer fields, so code outside this form can reach the main
        /// menu strip.
        /// </summary>
        public System.Windows.Forms.MenuStrip mnuMain;
        private System.Windows.Forms.ToolStripMenuItem tsmSaisies;
        private System.Windows.Forms.ToolStripMenuItem tsmSaisies_Recettes;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem tsmBudgets;
        private System.Windows.Forms.ToolStripMenuItem tsmAide;
        /// <summary>
        /// Index 0 holds a label from msgLab001 and each later index holds one dossier, so combo
        /// index i matches appFilesName[i - 1].
        /// </summary>
        private System.Windows.Forms.ToolStripComboBox tsCombo_SocList;
        private System.Windows.Forms.PictureBox picLogo;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem tsmSaisies_Autres;
        private System.Windows.Forms.ToolStripMenuItem tsmBudget_Saisie;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem tsmBudget_ModifTutelle;
        private System.Windows.Forms.ToolStripMenuItem tsmResultats;
        private System.Windows.Forms.ToolStripMenuItem tsmResultats_Budget;
        private System.Windows.Forms.ToolStripMenuItem tsmResultats_Realise;
        private System.Windows.Forms.ToolStripMenuItem tsmResultats_BudgReal;
        private System.Windows.Forms.ToolStripMenuItem tsmResultats_Mandats;
        private System.Windows.Forms.ToolStripMenuItem tsmResultats_Comptes;
        private System.Windows.Forms.ToolStripMenuItem tsmSystem;
        private System.Windows.Forms.ToolStripMenuItem tsmSystem_Layout;
        private System.Windows.Forms.ToolStripMenuItem tsmSystem_LayoutMandat;
        private System.Windows.Forms.ToolStripMenuItem tsmSystem_Amalgame;
        private System.Windows.Forms.ToolStripMenuItem tsmSystem_BudgetCadre;
        private System.Windows.Forms.ToolStripMenuItem tsmSystem_Reouverture;
        private System.Windows.Forms.ToolStripMenuItem tsmSystem_Saisie;
        private System.Windows.Forms.ToolStripMenuItem tsmParamGen;
        private System.Windows.Forms.ToolStripMenuItem tsmParamGen_Signal;
        private System.Windows.Forms.ToolStripMenuItem tsmParamGen_Periodes;
        private System.Windows.Forms.ToolStripMenuItem tsmParamGen_ArticlesRecette;
        private System.Windows.Forms.ToolStripMenuItem tsmParamGen_Clients;
        private System.Windows.Forms.ToolStripMenuItem tsmParamGen_Fournisseurs;
        private System.Windows.Forms.ToolStripMenuItem tsmParamGen_Financiers;
        private System.Windows.Forms.ToolStripMenuItem tsmParamGen_ModePaie;
        private System.Windows.Forms.ToolStripMenuItem tsmEdition;
        private System.Windows.Forms.ToolStripMenuItem tsmEdition_Couper;
        private System.Windows.Forms.ToolStripMenuItem tsmEdition_Copier;
        private System.Windows.Forms.ToolStripMenuItem tsmEdition_Coller;
        private System.Windows.Forms.ToolStripMenuItem tsmSaisies_Depenses;
        private System.Windows.Forms.ToolStripMenuItem tsmSaisies_Abonnements;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem tsmParamGen_ArticlesDepense;
        private System.Windows.Forms.ToolStripMenuItem articlesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem débiteursToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fournisseursToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem débiteursEtFournisseursToolStripMenuItem;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem financiersToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripMenuItem tsmSaisies_Combines;
        private System.Windows.Forms.ToolStripMenuItem simplifiéToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem officielToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsmResultats_Journal;
        private System.Windows.Forms.ToolStripMenuItem simplifiésToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem completsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsmImpressions;
        private System.Windows.Forms.ToolStripMenuItem tsmDocLeg;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripMenuItem tsmDocInt;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripMenuItem tsmDocExp;
        private System.Windows.Forms.ToolStripMenuItem tsmDocLeg_Budget;
        private System.Windows.Forms.ToolStripMenuItem tsmDocLeg_CorrectTutelle;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripMenuItem tsmDocLeg_Comptes;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private System.Windows.Forms.ToolStripMenuItem tsmDocLeg_Mandats;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
        private System.Windows.Forms.ToolStripMenuItem tsmDocLeg_GrandLivre;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator15;
        private System.Windows.Forms.ToolStripMenuItem tsmDocLeg_Livrejournal;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator16;
        private System.Windows.Forms.ToolStripMenuItem tsmDocLeg_Intercalaires;
        private System.Windows.Forms.ToolStripMenuItem tsmDocInt_Budget;
        private System.Windows.Forms.ToolStripMenuItem tsmDocInt_GrandLivre;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator17;
        private System.Windows.Forms.ToolStripMenuItem tsmDocInt_Debiteurs;
        private System.Windows.Forms.ToolStripMenuItem tsmDocInt_Fournisseurs;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator18;
        private System.Windows.Forms.ToolStripMenuItem tsmDocInt_Banques;
        private System.Windows.Forms.ToolStripMenuItem tsmSaisies_Transferts;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator19;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator20;
        private System.Windows.Forms.ToolStripMenuItem tsmDocInt_Articles;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator21;
        private System.Windows.Forms.ToolStripMenuItem tsmDocInt_Banques_Journal;
        private System.Windows.Forms.ToolStripMenuItem tsmDocInt_Banques_Date;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem tsmSaisies_OpInternes;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator22;
        private System.Windows.Forms.ToolStripMenuItem tsmSystem_Quitter;
        private System.Windows.Forms.ToolStripMenuItem budgetModèle2ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsmHelpManuel;
        private System.Windows.Forms.ToolStripMenuItem tsmHelpFormulaire;
        private System.Windows.Forms.ToolStripMenuItem tsmOutils;
        private System.Windows.Forms.ToolStripMenuItem tsmOutilExcedent;
        private System.Windows.Forms.ToolStripMenuItem tsmSystem_Creer;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator24;
        private System.Windows.Forms.ToolStripMenuItem tsmSystem_Exercices;
        private System.Windows.Forms.ToolStripMenuItem tsmDocInt_Banques_JournalComplet;
        private System.Windows.Forms.ToolStripMenuItem tsmDocInt_Banques_DateComplet;
        private System.Windows.Forms.ToolStripMenuItem tsmOutilPrepaBudget;
        private System.Windows.Forms.ToolStripMenuItem tsmOutilPrepaComptes;
        private System.Windows.Forms.ToolStripMenuItem tsmSystem_Licence;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator27;
        private System.Windows.Forms.ToolStripMenuItem tsmOutilObservations;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem11;
        private System.Windows.Forms.ToolStripMenuItem tsmOutilDescript;
        private System.Windows.Forms.ToolStripMenuItem tsmOutilReprise;
        private System.Windows.Forms.ToolStripMenuItem tsmDeliberations;
        private System.Windows.Forms.ToolStripSeparator tsmBudget_Row;
        private System.Windows.Forms.ToolStripMenuItem tsmDelibeComptes;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.MenuStrip mnuStripLangues;
        private System.Windows.Forms.ToolStripMenuItem tstLang_01;
        private System.Windows.Forms.ToolStripMenuItem tstLang_02;
        private System.Windows.Forms.ToolStripMenuItem tsmSystem_Options;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator28;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator29;
        private System.Windows.Forms.ToolStripMenuItem tsmDocLeg_ModifBudget;
        private System.Windows.Forms.ToolStripMenuItem tsmOutilBenefice;
        private System.Windows.Forms.ToolStripMenuItem tsmDelibeBudgets;
        private System.Windows.Forms.ToolStripMenuItem tsmDelibeModifBudget;
        private System.Windows.Forms.ToolStripMenuItem tsmDelibeReafectBudget;
        private System.Windows.Forms.ToolStripMenuItem tsmDocInt_Reaffectations;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem15;
        private System.Windows.Forms.ToolStripMenuItem tsmPrepaComptes;
        private System.Windows.Forms.ToolStripMenuItem observationsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator23;
        private System.Windows.Forms.ToolStripMenuItem tsmAjustementBudget;
        private System.Windows.Forms.ToolStripMenuItem tsmConsolidation;
        private System.Windows.Forms.ToolStripMenuItem tsmConsolidationParam;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator26;
        private System.Windows.Forms.ToolStripMenuItem tsmConsolidationBudgets;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator30;
        private System.Windows.Forms.ToolStripMenuItem tsmConsolidationComptes;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem12;
        private System.Windows.Forms.ToolStripMenuItem tsmDocLeg_Consolidations;
        private System.Windows.Forms.ToolStripMenuItem tsmDocLeg_ConsolidateBudget;
        private System.Windows.Forms.ToolStripMenuItem tsmDocLeg_ConsolidateCompte;
        private System.Windows.Forms.ToolStripMenuItem tsmHelpLicence;

        /// <summary>
        /// Holds the combo text of the dossier opened at start-up, so later code can tell when a
        /// different dossier is chosen.
        /// </summary>
        private string oldDBName = "";

        /// <summary>
        /// Resource manager for this form's strings; Main_Init and the licence checks read their
        /// translated texts from it.
        /// </summary>
        private ResourceManager RM = null; 

        /// <summary>
        /// Designer container for components that need disposing.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The resource manager is created before InitializeComponent, so it is ready before any
        /// later code that translates text.
        /// </summary>
        public frmMainFabric()
            : base()
        {
            // The base name must match the embedded resources of this form in this assembly, or
            // the GetString lookups below find nothing.
            RM = new ResourceManager("MILELIN.frmMainFabric", typeof(frmMainFabric).Assembly);

            //This call is required by the Windows Form Designer.
            InitializeComponent();
            // Must run after InitializeComponent, because spcMain is only created there.
            Globales.SetBackGroundImage(spcMain.Panel1); 
        }

        /// <summary>
        /// Start-up sequence: language, title, folders, licence, dossier list, default selection,
        /// then translation of the form. Later steps read Globales values set by earlier ones, so
        /// the order matters.
        /// </summary>
        private void Main_Init()
        {
            // Both culture names are upper-cased before the comparison, so a difference in letter
            // case alone still selects Dutch. Any other UI culture falls back to French.
            if (Globales.DutchCulture.ToString().ToUpper() == Thread.CurrentThread.CurrentUICulture.ToString().ToUpper())
                Globales.CurrentLanguage = "NL";
            else
                Globales.CurrentLanguage = "FR";
            // The third argument is the fallback text that Get_Translation is given if the
            // resource key yields nothing.
            Globales.AppParam.appTitle = Globales.Get_Translation(RM, "$this.Text", "FabriSoft"); 
            // An empty appVersionMode leaves the mode out of the title. Otherwise the title reads,
            // for example, "Title (version - mode)".
            if (Globales.AppParam.appVersionMode != "")
                this.Text = Globales.AppParam.appTitle + " (" + Globales.AppParam.appVersion + " - " + Globales.AppParam.appVersionMode + ")";
            else
                this.Text = Globales.AppParam.appTitle + " (" + Globales.AppParam.appVersion + ")";

            // Both paths start from the program folder and are then narrowed by the steps below.
            Globales.AppParam.appDataPath = ProgramFolder;
            Globales.AppParam.appReportPath = ProgramFolder;

            //   Modifie le répertoire des DATA en fonction de la version.
            int t_pos = (Globales.AppParam.appDataPath + Path.DirectorySeparatorChar).IndexOf(Path.DirectorySeparatorChar + "bin" + Path.DirectorySeparatorChar, StringComparison.Ordinal);
            // t_pos is where a separator-bin-separator sequence first appears in the program
            // folder with a separator appended. When found, DATA and REPORTS are placed beside
            // that bin folder. For example, a program folder of C:\App\bin\Debug gives
            // C:\App\DATA\ and C:\App\REPORTS\. A match at index 0 is treated as no match.
            if (t_pos > 0)
            {
                // Substring(0, t_pos) keeps the part before the bin separator, and a trailing
                // separator is added so that file names can be appended directly, as with
                // "FEBASE.PLA" below.
                Globales.AppParam.appDataPath = Path.Combine(Globales.AppParam.appDataPath.Substring(0, t_pos), "DATA") + Path.DirectorySeparatorChar;
                Globales.AppParam.appReportPath = Path.Combine(Globales.AppParam.appReportPath.Substring(0, t_pos), "REPORTS") + Path.DirectorySeparatorChar;
            }
            else
            {
                // With no bin folder in the path, both folders sit directly inside the program
                // folder.
                Globales.AppParam.appDataPath = Path.Combine(Globales.AppParam.appDataPath, "DATA") + Path.DirectorySeparatorChar;
                Globales.AppParam.appReportPath = Path.Combine(Globales.AppParam.appReportPath, "REPORTS") + Path.DirectorySeparatorChar;
            }
            // Multi-language mode is switched on before any dossier is read.
            Globales.AppParam.appMultiLang = true;

            // Valide le licence
            if (Valide_LicenceInDat())
            {
                // Lit le fichier de sytème
                Globales.dbSys = new Globales.DatabaseSys(Path.Combine(ProgramFolder, "FABREGL.SYS"));

                // Recherche les fichiers

                Globales.AppParam.appFilesName = Directory.GetFiles(Globales.AppParam.appDataPath, "*.FAEG");
                // With no dossier found, FEBASE.PLA in the DATA folder is opened as
                // Globales.dbFAEG while frmNewDoss is shown modally. The folder is then scanned
                // again, so the list reflects whatever the dialog left on disk.
                if (Globales.AppParam.appFilesName.Length == 0)
                {
                    Globales.dbFAEG = new Globales.DatabaseFAEG(Globales.AppParam.appDataPath + "FEBASE.PLA");
                    frmNewDoss t_NewDoss = new frmNewDoss("");
                    t_NewDoss.ShowDialog();
                    Globales.dbFAEG.Close();
                    // The scan may still return zero files. That case ends in the exit branch
                    // further down.
                    Globales.AppParam.appFilesName = Directory.GetFiles(Globales.AppParam.appDataPath, "*.FAEG");
                }
                // Affiche la liste des dossiers dans le combo de la barre de menu
                tsCombo_SocList.Items.Add(RM.GetString("msgLab001"));
                // Each dossier is opened in turn through the shared Globales.dbFAEG. After the
                // loop that field still refers to the last file opened, which has been closed.
                for (int i = 0; i < Globales.AppParam.appFilesName.Length; i++)
                {
                    // Items are added in file order, which keeps combo index i + 1 aligned with
                    // appFilesName[i].
                    Globales.dbFAEG = new Globales.DatabaseFAEG(Globales.AppParam.appFilesName[i]);
                    tsCombo_SocList.Items.Add(Globales.dbFAEG.Signaletique.SignFabrName + " (" + Globales.dbFAEG.Signaletique.SignFabrLoc + ")");

                    // Any difference in the version string, whether older or newer, calls
                    // Main_UpDateDataBase on that file before it is closed.
                    if (Globales.AppParam.appVersion.CompareTo(Globales.dbFAEG.Signaletique.SignVersion) != 0)
                    {
                        Main_UpDateDataBase(Globales.AppParam.appFilesName[i]);
                    }

                    // Each dossier is closed before the next one is opened, so only one is held
                    // open at a time.
                    Globales.dbFAEG.Close();
                }

                // The separator and the create-dossier item show only when the licence allows
                // several dossiers and fewer exist. Example: nbDossiers 3 with two files gives 3
                // items, 3 - 1 = 2 < 3, so both are visible.
                toolStripSeparator24.Visible = Globales.dbDat.nbDossiers >1 && tsCombo_SocList.Items.Count - 1 < Globales.dbDat.nbDossiers; 
                tsmSystem_Creer.Visible = Globales.dbDat.nbDossiers > 1 && tsCombo_SocList.Items.Count - 1 < Globales.dbDat.nbDossiers; 

                // Selection par défaut
                if (tsCombo_SocList.Items.Count > 2)
                {
                    // With two or more dossiers, the label item is selected and no dossier is
                    // opened here; the user picks one from the combo.
                    tsCombo_SocList.SelectedIndex = 0;
                }
                else
                {
                    // Exactly two items means a single dossier. It is selected automatically and
                    // its file is reached through SelectedIndex - 1, because of the label at index
                    // 0.
                    if (tsCombo_SocList.Items.Count > 1)
                    {
                        tsCombo_SocList.SelectedIndex = tsCombo_SocList.Items.Count - 1;
                        // The chosen dossier is reopened here, because the listing loop closed it.
                        Globales.dbFAEG = new Globales.DatabaseFAEG(Globales.AppParam.appFilesName[tsCombo_SocList.SelectedIndex - 1]);
                        // A negative comparison means the dossier's version string sorts after the
                        // program's, and the dossier is refused with an error message.
                        if (Globales.AppParam.appVersion.CompareTo(Globales.dbFAEG.Signaletique.SignVersion) < 0)
                        {
                            MessageBox.Show(Globales.Get_Translation(RM , "msgBox037" , "Impossible d'ouvrir ce dossier, il a été ouvert avec un version plus récente du programme !"),
                                            Globales.Get_Translation(RM, "msgBox038", "Mauvaise version du programme"), 
                                            MessageBoxButtons.OK, 
                                            MessageBoxIcon.Error);
                        }
                        else
                        {
                            // Valide le licence
                            if (Valide_LicenceInFaeg("Supprimer cette ligne pour activer la gestion des licences"))
                            {
                                // Param.ValideExit records whether the start-up succeeded; the
                                // failure branches below set it to false.
                                Param.ValideExit = true;
                                Valide_Start();
                                MainMenuItemEnabled(true);
                                Set_DefaultExercise();
                                if (Globales.AppParam.appVersionMode != "")
                                    this.Text = Globales.AppParam.appTitle + " (" + Globales.AppParam.appVersion + " - " + Globales.AppParam.appVersionMode + ") - "+
                                                Globales.dbFAEG.Signaletique.SignFabrName + " (" + Globales.dbFAEG.Signaletique.SignFabrLoc +
                                                ") - " + RM.GetString("msgLab002") +" : "+ Globales.dbFAEG.Signaletique.SignPeriode;
                                else
                                    this.Text = Globales.AppParam.appTitle + " (" + Globales.AppParam.appVersion + ") - " +
                                                Globales.dbFAEG.Signaletique.SignFabrName + " (" + Globales.dbFAEG.Signaletique.SignFabrLoc +
                                                ") - " + RM.GetString("msgLab002") + " : " + Globales.dbFAEG.Signaletique.SignPeriode;

                                // pour creer une previeux lorsqu'un nouveau est ouvert
                                oldDBName = tsCombo_SocList.SelectedItem.ToString();
                            }
                            else
                            {
                                // Licence refused for this dossier: the flag is cleared and the
                                // thread and then the application are asked to exit.
                                Param.ValideExit = false;
                                // Fermeture de tous les threads et de l'application
                                Application.ExitThread();
                                // Application.Exit follows ExitThread, so the whole application is
                                // asked to close as well as this thread's message loop.
                                Application.Exit();
                            }
                        }
                    }
                    else
                    {
                        // No dossier in the combo. The exit is posted through BeginInvoke, so it
                        // runs later on the form's thread instead of inside Main_Init.
                        Param.ValideExit = false;
                        BeginInvoke(new MethodInvoker(Application.Exit));
                    }
                }
                // Same culture test as at the top of Main_Init. It copies the Dutch or French
                // dossier name into SignFabrName on whatever Globales.dbFAEG currently refers to.
                if (Globales.DutchCulture.ToString().ToUpper() == Thread.CurrentThread.CurrentUICulture.ToString().ToUpper())
                {
                    Globales.dbFAEG.Signaletique.SignFabrName = Globales.dbFAEG.Signaletique.SignFabrNameNL;
                }
                else
                {
                    Globales.dbFAEG.Signaletique.SignFabrName = Globales.dbFAEG.Signaletique.SignFabrNameFR;
                }
                // Translation of the form runs last, after the language and dossier data are in
                // place.
                MainFormTranslate();
            }
            else
            {
                // Valide_LicenceInDat returned false: nothing is loaded, ValideExit is cleared and
                // the application is asked to exit.
                Param.ValideExit = false;
                Application.Exit();
            }
        }

        /// <summary>
        /// Overload called by Main_Init with a single string. It returns true and does not read its
        /// argument.
        /// </summary>
        private bool Valide_LicenceInFaeg(string asupprimer)
        {
            bool validation = true;
            return validation;
        }

        /// <summary>
        /// Decodes the licence through clsFicheclient and returns whether the program may go on. A
        /// licence that cannot be decoded or lacks a validity date opens frmSaisieLic at once. A
        /// last-month licence gives a warning, and an expired one an error followed by the dialog.
        /// Whenever the dialog is shown, its ValRet becomes the result.
        /// </summary>
        private bool Valide_LicenceInFaeg(string entrnum, string entrlicence)
        {
            // lit date peremption
            bool validation = true;
            frmSaisieLic dialogSaisieLic;
            string txt = "";
            string dateperem = "";
            // The client record is built from the company number with an empty second argument;
            // Decode below then checks the number against the licence text.
            clsFicheclient ficlient = new clsFicheclient(entrnum, "");
            // On a failed decode the else branch sets nbDossiers to 0 and shows the licence
            // dialog.
            if (ficlient.Decode(entrnum, entrlicence))
            {
                // The company number is quoted with single quotes doubled before it is placed in
                // the SQL text, and a null number becomes an empty string. An empty paramid result
                // sets dateperem to "0", which sends the code to the licence dialog.
                string paraid = Globales.dbDat.Get_DatasetScalar("select paramid from licences where paramentrnum = '" + (entrnum ?? "").Replace("'", "''") + "'");
                if (paraid == "")
                    dateperem = "0";
                else
                    dateperem = ficlient.Get_Validite(entrlicence);
                Globales.dbDat.nbDossiers = 1;
                entrlicence = "LICENCE-CODE-PLACEHOLDER";
                dateperem = "0010620";
                // An empty licence or a validity of "0" sets the allowed dossier count to zero and
                // asks for a code; the dialog's ValRet decides the result.
                if (entrlicence == "" || dateperem == "0")
                {
                    Globales.dbDat.nbDossiers = 0;
                    dialogSaisieLic = new frmSaisieLic(1);
                    dialogSaisieLic.ShowDialog();
                    validation = dialogSaisieLic.ValRet;
                    dialogSaisieLic.Close();
                }
                else
                {
                    // Characters 4-5 become the year and 2-3 the month, giving a yyMM string that
                    // can be compared with today's. For example, a value "ab0326c" gives "26" +
                    // "03" = "2603".
                    dateperem = dateperem.Substring(4, 2) + dateperem.Substring(2, 2);
                    // Only two results are handled: 0 means the licence runs out this month and -1
                    // means it has already run out. Any other result from CompareTo leaves
                    // validation true with no message.
                    switch (dateperem.CompareTo(DateTime.Now.ToString("yyMM")))
                    {
                        // The date is built as 01, month, year with the current culture's
                        // separator, then parsed, moved one month on and back one day, which gives
                        // the last day of that month. For example, month 03 and year 26 give
                        // 01/03/26, then 31/03/26.
                        case 0:
                            // -> jour de la validité
                            dateperem = "01" + System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.DateSeparator + dateperem.Substring(2, 2) + System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.DateSeparator + dateperem.Substring(0, 2);
                            dateperem = Convert.ToDateTime(dateperem).AddMonths(1).AddDays(-1).ToString(System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern);
                            // Whole days from today to that last day. On the last day itself this
                            // is 0, which takes the singular word below.
                            int t_Nbrestant = (Convert.ToDateTime(dateperem).Date - DateTime.Now.Date).Days;
                            // The plural "jours" is used only for more than one day remaining; 0
                            // or 1 take the singular.
                            if (t_Nbrestant > 1) txt = Globales.Get_Translation(RM, "msgBox043", "jours"); else txt = Globales.Get_Translation(RM, "msgBox044", "jour");

                            // The default button is No, so pressing Enter keeps the current
                            // licence and validation stays true. Only Yes opens frmSaisieLic,
                            // whose ValRet then replaces the result.
                            if (MessageBox.Show(Globales.Get_Translation(RM, "msgBox040", "Attention, la validité de votre code licence arrive bientôt à échéance.") +
                                                " (" + dateperem + ")\n" + Globales.Get_Translation(RM, "msgBox045", "Il vous reste.") +
                                                " " +t_Nbrestant+ " " + txt + "\n\n" +
                                                Globales.Get_Translation(RM, "msgBox046", "Voulez-vous saisir un nouveau code licence ?"),
                                                Globales.Get_Translation(RM, "msgBox039", "Code licence"),
                                                MessageBoxButtons.YesNo,
                                                MessageBoxIcon.Warning,
                                                System.Windows.Forms.MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes)
                            {
                                dialogSaisieLic = new frmSaisieLic(1);
                                dialogSaisieLic.ShowDialog();
                                validation = dialogSaisieLic.ValRet;
                                dialogSaisieLic.Close();
                            }
                            break;
                        // Expired: the allowed dossier count is set to zero, an error is shown and
                        // the licence dialog follows without a choice.
                        case -1:
                            Globales.dbDat.nbDossiers = 0;
                            MessageBox.Show(Globales.Get_Translation(RM, "msgBox041", "La validité de votre code licence est arrivé à échéance !") + "\n" +
                                  Globales.Get_Translation(RM, "msgBox042", "Veuillez saisir un code licence valide."),
                                  Globales.Get_Translation(RM, "msgBox039", "Code licence"),
                                  MessageBoxButtons.OK,
                                  MessageBoxIcon.Error);
                            // The dialog is closed after ShowDialog returns, once its ValRet has
                            // been read.
                            dialogSaisieLic = new frmSaisieLic(1);
                            dialogSaisieLic.ShowDialog();
                            validation = dialogSaisieLic.ValRet;
                            dialogSaisieLic.Close();
                            break;
                    }
                }
            }
            else
            {
                // Same handling as a missing licence: no dossiers allowed, and the result depends
                // only on the dialog.
                Globales.dbDat.nbDossiers = 0;
                dialogSaisieLic = new frmSaisieLic(1);
                dialogSaisieLic.ShowDialog();
                validation = dialogSaisieLic.ValRet;
                dialogSaisieLic.Close();
            }
            // Stays true unless a licence dialog was shown and returned false.
            return validation;
        }
    }
}
