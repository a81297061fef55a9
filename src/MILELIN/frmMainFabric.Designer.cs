using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Resources;
using System.Net.Mail;



namespace MILELIN
{
    public partial class frmMainFabric : Form
    {
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMainFabric));
            this.spcMain = new System.Windows.Forms.SplitContainer();
            this.panel1 = new System.Windows.Forms.Panel();
            this.mnuStripLangues = new System.Windows.Forms.MenuStrip();
            this.tstLang_01 = new System.Windows.Forms.ToolStripMenuItem();
            this.tstLang_02 = new System.Windows.Forms.ToolStripMenuItem();
            this.picLogo = new System.Windows.Forms.PictureBox();
            this.saisirLesDonnéesDuJournalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.rechercherDansLeJournalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aperçuAvantImpressionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.quitterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.préparerLesMandatsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripSeparator();
            this.imprimerLesMandatsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.grandLivreToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.détailDunArticleDeRecetteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.détailDunArticleDeDépenseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripSeparator();
            this.situationDesComptesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.extraitsBancairesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.signalétiqueDeLaFabriqueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.optionDImpressionEtMargesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionDAffichageDesRapportsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
            this.gestionDesComptesFinanciersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gestionDesComptesDeRecetteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gestionDesComptesDeDépenseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gestionDesComptesBénéficiairesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripSeparator();
            this.clôtureDexerciceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripSeparator();
            this.modificationDuMotDePasseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.agendaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMain = new System.Windows.Forms.MenuStrip();
            this.tsmSystem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmSystem_Creer = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator24 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmSystem_Layout = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmSystem_LayoutMandat = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmSystem_Amalgame = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmSystem_BudgetCadre = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmSystem_Reouverture = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmSystem_Saisie = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmSystem_Exercices = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator22 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmSystem_Licence = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator27 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmSystem_Options = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator28 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmSystem_Quitter = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmParamGen = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmParamGen_Signal = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmParamGen_Financiers = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmParamGen_ModePaie = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmParamGen_Periodes = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmParamGen_ArticlesRecette = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmParamGen_ArticlesDepense = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmParamGen_Clients = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmParamGen_Fournisseurs = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmEdition = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmEdition_Couper = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmEdition_Copier = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmEdition_Coller = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmSaisies = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmSaisies_Recettes = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmSaisies_Depenses = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmSaisies_Combines = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmSaisies_Transferts = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmSaisies_OpInternes = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmSaisies_Autres = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator19 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmSaisies_Abonnements = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmBudgets = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmBudget_Saisie = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmOutilBenefice = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmDelibeBudgets = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmBudget_ModifTutelle = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmBudget_Row = new System.Windows.Forms.ToolStripSeparator();
            this.tsmDelibeModifBudget = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator29 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmDelibeReafectBudget = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator23 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmAjustementBudget = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmDeliberations = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmDelibeComptes = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmPrepaComptes = new System.Windows.Forms.ToolStripMenuItem();
            this.observationsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmConsolidation = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmConsolidationParam = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator26 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmConsolidationBudgets = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator30 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmConsolidationComptes = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmOutils = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmOutilExcedent = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmOutilPrepaBudget = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmOutilPrepaComptes = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmOutilObservations = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmOutilReprise = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmOutilDescript = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmImpressions = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmDocLeg = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmDocLeg_Budget = new System.Windows.Forms.ToolStripMenuItem();
            this.budgetModèle2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmDocLeg_ModifBudget = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmDocLeg_CorrectTutelle = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmDocLeg_Comptes = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmDocLeg_Mandats = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmDocLeg_GrandLivre = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmDocLeg_Livrejournal = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmDocLeg_Intercalaires = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem12 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmDocLeg_Consolidations = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmDocLeg_ConsolidateBudget = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmDocLeg_ConsolidateCompte = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmDocInt = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmDocInt_Budget = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmDocInt_GrandLivre = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator20 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmDocInt_Debiteurs = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmDocInt_Fournisseurs = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator18 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmDocInt_Articles = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator21 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmDocInt_Banques = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmDocInt_Banques_Journal = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmDocInt_Banques_Date = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmDocInt_Banques_JournalComplet = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmDocInt_Banques_DateComplet = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem15 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmDocInt_Reaffectations = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmDocExp = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmResultats = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmResultats_Budget = new System.Windows.Forms.ToolStripMenuItem();
            this.simplifiéToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.officielToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmResultats_Comptes = new System.Windows.Forms.ToolStripMenuItem();
            this.simplifiésToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.completsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmResultats_Journal = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmResultats_Mandats = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.financiersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmResultats_Realise = new System.Windows.Forms.ToolStripMenuItem();
            this.articlesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.débiteursEtFournisseursToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.débiteursToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fournisseursToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmResultats_BudgReal = new System.Windows.Forms.ToolStripMenuItem();
            this.tsCombo_SocList = new System.Windows.Forms.ToolStripComboBox();
            this.tsmAide = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmHelpManuel = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmHelpFormulaire = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem11 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmHelpLicence = new System.Windows.Forms.ToolStripMenuItem();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.spcMain.Panel2.SuspendLayout();
            this.spcMain.SuspendLayout();
            this.panel1.SuspendLayout();
            this.mnuStripLangues.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            this.mnuMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // spcMain
            // 
            resources.ApplyResources(this.spcMain, "spcMain");
            this.spcMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.spcMain.Name = "spcMain";
            // 
            // spcMain.Panel1
            // 
            resources.ApplyResources(this.spcMain.Panel1, "spcMain.Panel1");
            this.spcMain.Panel1.DoubleClick += new System.EventHandler(this.spcMain_Panel1_DoubleClick);
            // 
            // spcMain.Panel2
            // 
            this.spcMain.Panel2.BackColor = System.Drawing.Color.Silver;
            this.spcMain.Panel2.Controls.Add(this.panel1);
            this.spcMain.Panel2.Controls.Add(this.picLogo);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.mnuStripLangues);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // mnuStripLangues
            // 
            this.mnuStripLangues.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.mnuStripLangues, "mnuStripLangues");
            this.mnuStripLangues.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tstLang_01,
            this.tstLang_02});
            this.mnuStripLangues.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.mnuStripLangues.Name = "mnuStripLangues";
            // 
            // tstLang_01
            // 
            resources.ApplyResources(this.tstLang_01, "tstLang_01");
            this.tstLang_01.Name = "tstLang_01";
            this.tstLang_01.Click += new System.EventHandler(this.tstLang_01_Click);
            // 
            // tstLang_02
            // 
            resources.ApplyResources(this.tstLang_02, "tstLang_02");
            this.tstLang_02.Name = "tstLang_02";
            this.tstLang_02.Click += new System.EventHandler(this.tstLang_02_Click);
            // 
            // picLogo
            // 
            this.picLogo.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.picLogo, "picLogo");
            this.picLogo.Name = "picLogo";
            this.picLogo.TabStop = false;
            this.picLogo.DoubleClick += new System.EventHandler(this.picLogo_DoubleClick);
            // 
            // saisirLesDonnéesDuJournalToolStripMenuItem
            // 
            this.saisirLesDonnéesDuJournalToolStripMenuItem.Name = "saisirLesDonnéesDuJournalToolStripMenuItem";
            resources.ApplyResources(this.saisirLesDonnéesDuJournalToolStripMenuItem, "saisirLesDonnéesDuJournalToolStripMenuItem");
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
            // 
            // rechercherDansLeJournalToolStripMenuItem
            // 
            this.rechercherDansLeJournalToolStripMenuItem.Name = "rechercherDansLeJournalToolStripMenuItem";
            resources.ApplyResources(this.rechercherDansLeJournalToolStripMenuItem, "rechercherDansLeJournalToolStripMenuItem");
            // 
            // aperçuAvantImpressionToolStripMenuItem
            // 
            this.aperçuAvantImpressionToolStripMenuItem.Name = "aperçuAvantImpressionToolStripMenuItem";
            resources.ApplyResources(this.aperçuAvantImpressionToolStripMenuItem, "aperçuAvantImpressionToolStripMenuItem");
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            // 
            // quitterToolStripMenuItem
            // 
            this.quitterToolStripMenuItem.Name = "quitterToolStripMenuItem";
            resources.ApplyResources(this.quitterToolStripMenuItem, "quitterToolStripMenuItem");
            // 
            // préparerLesMandatsToolStripMenuItem
            // 
            this.préparerLesMandatsToolStripMenuItem.Name = "préparerLesMandatsToolStripMenuItem";
            resources.ApplyResources(this.préparerLesMandatsToolStripMenuItem, "préparerLesMandatsToolStripMenuItem");
            // 
            // toolStripMenuItem9
            // 
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            resources.ApplyResources(this.toolStripMenuItem9, "toolStripMenuItem9");
            // 
            // imprimerLesMandatsToolStripMenuItem
            // 
            this.imprimerLesMandatsToolStripMenuItem.Name = "imprimerLesMandatsToolStripMenuItem";
            resources.ApplyResources(this.imprimerLesMandatsToolStripMenuItem, "imprimerLesMandatsToolStripMenuItem");
            // 
            // grandLivreToolStripMenuItem
            // 
            this.grandLivreToolStripMenuItem.Name = "grandLivreToolStripMenuItem";
            resources.ApplyResources(this.grandLivreToolStripMenuItem, "grandLivreToolStripMenuItem");
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            resources.ApplyResources(this.toolStripMenuItem3, "toolStripMenuItem3");
            // 
            // détailDunArticleDeRecetteToolStripMenuItem
            // 
            this.détailDunArticleDeRecetteToolStripMenuItem.Name = "détailDunArticleDeRecetteToolStripMenuItem";
            resources.ApplyResources(this.détailDunArticleDeRecetteToolStripMenuItem, "détailDunArticleDeRecetteToolStripMenuItem");
            // 
            // détailDunArticleDeDépenseToolStripMenuItem
            // 
            this.détailDunArticleDeDépenseToolStripMenuItem.Name = "détailDunArticleDeDépenseToolStripMenuItem";
            resources.ApplyResources(this.détailDunArticleDeDépenseToolStripMenuItem, "détailDunArticleDeDépenseToolStripMenuItem");
            // 
            // toolStripMenuItem10
            // 
            this.toolStripMenuItem10.Name = "toolStripMenuItem10";
            resources.ApplyResources(this.toolStripMenuItem10, "toolStripMenuItem10");
            // 
            // situationDesComptesToolStripMenuItem
            // 
            this.situationDesComptesToolStripMenuItem.Name = "situationDesComptesToolStripMenuItem";
            resources.ApplyResources(this.situationDesComptesToolStripMenuItem, "situationDesComptesToolStripMenuItem");
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            resources.ApplyResources(this.toolStripMenuItem4, "toolStripMenuItem4");
            // 
            // extraitsBancairesToolStripMenuItem
            // 
            this.extraitsBancairesToolStripMenuItem.Name = "extraitsBancairesToolStripMenuItem";
            resources.ApplyResources(this.extraitsBancairesToolStripMenuItem, "extraitsBancairesToolStripMenuItem");
            // 
            // signalétiqueDeLaFabriqueToolStripMenuItem
            // 
            this.signalétiqueDeLaFabriqueToolStripMenuItem.Name = "signalétiqueDeLaFabriqueToolStripMenuItem";
            resources.ApplyResources(this.signalétiqueDeLaFabriqueToolStripMenuItem, "signalétiqueDeLaFabriqueToolStripMenuItem");
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            resources.ApplyResources(this.toolStripMenuItem5, "toolStripMenuItem5");
            // 
            // optionDImpressionEtMargesToolStripMenuItem
            // 
            this.optionDImpressionEtMargesToolStripMenuItem.Name = "optionDImpressionEtMargesToolStripMenuItem";
            resources.ApplyResources(this.optionDImpressionEtMargesToolStripMenuItem, "optionDImpressionEtMargesToolStripMenuItem");
            // 
            // optionDAffichageDesRapportsToolStripMenuItem
            // 
            this.optionDAffichageDesRapportsToolStripMenuItem.Name = "optionDAffichageDesRapportsToolStripMenuItem";
            resources.ApplyResources(this.optionDAffichageDesRapportsToolStripMenuItem, "optionDAffichageDesRapportsToolStripMenuItem");
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            resources.ApplyResources(this.toolStripMenuItem6, "toolStripMenuItem6");
            // 
            // gestionDesComptesFinanciersToolStripMenuItem
            // 
            this.gestionDesComptesFinanciersToolStripMenuItem.Name = "gestionDesComptesFinanciersToolStripMenuItem";
            resources.ApplyResources(this.gestionDesComptesFinanciersToolStripMenuItem, "gestionDesComptesFinanciersToolStripMenuItem");
            // 
            // gestionDesComptesDeRecetteToolStripMenuItem
            // 
            this.gestionDesComptesDeRecetteToolStripMenuItem.Name = "gestionDesComptesDeRecetteToolStripMenuItem";
            resources.ApplyResources(this.gestionDesComptesDeRecetteToolStripMenuItem, "gestionDesComptesDeRecetteToolStripMenuItem");
            // 
            // gestionDesComptesDeDépenseToolStripMenuItem
            // 
            this.gestionDesComptesDeDépenseToolStripMenuItem.Name = "gestionDesComptesDeDépenseToolStripMenuItem";
            resources.ApplyResources(this.gestionDesComptesDeDépenseToolStripMenuItem, "gestionDesComptesDeDépenseToolStripMenuItem");
            // 
            // gestionDesComptesBénéficiairesToolStripMenuItem
            // 
            this.gestionDesComptesBénéficiairesToolStripMenuItem.Name = "gestionDesComptesBénéficiairesToolStripMenuItem";
            resources.ApplyResources(this.gestionDesComptesBénéficiairesToolStripMenuItem, "gestionDesComptesBénéficiairesToolStripMenuItem");
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            resources.ApplyResources(this.toolStripMenuItem7, "toolStripMenuItem7");
            // 
            // clôtureDexerciceToolStripMenuItem
            // 
            this.clôtureDexerciceToolStripMenuItem.Name = "clôtureDexerciceToolStripMenuItem";
            resources.ApplyResources(this.clôtureDexerciceToolStripMenuItem, "clôtureDexerciceToolStripMenuItem");
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            resources.ApplyResources(this.toolStripMenuItem8, "toolStripMenuItem8");
            // 
            // modificationDuMotDePasseToolStripMenuItem
            // 
            this.modificationDuMotDePasseToolStripMenuItem.Name = "modificationDuMotDePasseToolStripMenuItem";
            resources.ApplyResources(this.modificationDuMotDePasseToolStripMenuItem, "modificationDuMotDePasseToolStripMenuItem");
            // 
            // agendaToolStripMenuItem
            // 
            this.agendaToolStripMenuItem.Name = "agendaToolStripMenuItem";
            resources.ApplyResources(this.agendaToolStripMenuItem, "agendaToolStripMenuItem");
            // 
            // mnuMain
            // 
            this.mnuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmSystem,
            this.tsmParamGen,
            this.tsmEdition,
            this.tsmSaisies,
            this.tsmBudgets,
            this.tsmDeliberations,
            this.tsmConsolidation,
            this.tsmOutils,
            this.tsmImpressions,
            this.tsmResultats,
            this.tsCombo_SocList,
            this.tsmAide});
            resources.ApplyResources(this.mnuMain, "mnuMain");
            this.mnuMain.Name = "mnuMain";
            // 
            // tsmSystem
            // 
            this.tsmSystem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmSystem_Creer,
            this.toolStripSeparator24,
            this.tsmSystem_Layout,
            this.tsmSystem_Amalgame,
            this.tsmSystem_BudgetCadre,
            this.tsmSystem_Reouverture,
            this.tsmSystem_Saisie,
            this.tsmSystem_Exercices,
            this.toolStripSeparator22,
            this.tsmSystem_Licence,
            this.toolStripSeparator27,
            this.tsmSystem_Options,
            this.toolStripSeparator28,
            this.tsmSystem_Quitter});
            resources.ApplyResources(this.tsmSystem, "tsmSystem");
            this.tsmSystem.Name = "tsmSystem";
            // 
            // tsmSystem_Creer
            // 
            this.tsmSystem_Creer.Name = "tsmSystem_Creer";
            resources.ApplyResources(this.tsmSystem_Creer, "tsmSystem_Creer");
            this.tsmSystem_Creer.Click += new System.EventHandler(this.tsmSystem_Creer_Click);
            // 
            // toolStripSeparator24
            // 
            this.toolStripSeparator24.Name = "toolStripSeparator24";
            resources.ApplyResources(this.toolStripSeparator24, "toolStripSeparator24");
            // 
            // tsmSystem_Layout
            // 
            this.tsmSystem_Layout.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmSystem_LayoutMandat});
            this.tsmSystem_Layout.Name = "tsmSystem_Layout";
            resources.ApplyResources(this.tsmSystem_Layout, "tsmSystem_Layout");
            // 
            // tsmSystem_LayoutMandat
            // 
            this.tsmSystem_LayoutMandat.Name = "tsmSystem_LayoutMandat";
            resources.ApplyResources(this.tsmSystem_LayoutMandat, "tsmSystem_LayoutMandat");
            // 
            // tsmSystem_Amalgame
            // 
            this.tsmSystem_Amalgame.Name = "tsmSystem_Amalgame";
            resources.ApplyResources(this.tsmSystem_Amalgame, "tsmSystem_Amalgame");
            // 
            // tsmSystem_BudgetCadre
            // 
            this.tsmSystem_BudgetCadre.Name = "tsmSystem_BudgetCadre";
            resources.ApplyResources(this.tsmSystem_BudgetCadre, "tsmSystem_BudgetCadre");
            // 
            // tsmSystem_Reouverture
            // 
            this.tsmSystem_Reouverture.Name = "tsmSystem_Reouverture";
            resources.ApplyResources(this.tsmSystem_Reouverture, "tsmSystem_Reouverture");
            this.tsmSystem_Reouverture.Click += new System.EventHandler(this.tsmSystem_Reouverture_Click);
            // 
            // tsmSystem_Saisie
            // 
            this.tsmSystem_Saisie.Name = "tsmSystem_Saisie";
            resources.ApplyResources(this.tsmSystem_Saisie, "tsmSystem_Saisie");
            // 
            // tsmSystem_Exercices
            // 
            this.tsmSystem_Exercices.Name = "tsmSystem_Exercices";
            resources.ApplyResources(this.tsmSystem_Exercices, "tsmSystem_Exercices");
            this.tsmSystem_Exercices.Click += new System.EventHandler(this.tsmSystem_Exercices_Click);
            // 
            // toolStripSeparator22
            // 
            this.toolStripSeparator22.Name = "toolStripSeparator22";
            resources.ApplyResources(this.toolStripSeparator22, "toolStripSeparator22");
            // 
            // tsmSystem_Licence
            // 
            this.tsmSystem_Licence.Name = "tsmSystem_Licence";
            resources.ApplyResources(this.tsmSystem_Licence, "tsmSystem_Licence");
            this.tsmSystem_Licence.Click += new System.EventHandler(this.tsmSystem_Licence_Click);
            // 
            // toolStripSeparator27
            // 
            this.toolStripSeparator27.Name = "toolStripSeparator27";
            resources.ApplyResources(this.toolStripSeparator27, "toolStripSeparator27");
            // 
            // tsmSystem_Options
            // 
            this.tsmSystem_Options.Name = "tsmSystem_Options";
            resources.ApplyResources(this.tsmSystem_Options, "tsmSystem_Options");
            this.tsmSystem_Options.Click += new System.EventHandler(this.tsmSystem_Options_Click);
            // 
            // toolStripSeparator28
            // 
            this.toolStripSeparator28.Name = "toolStripSeparator28";
            resources.ApplyResources(this.toolStripSeparator28, "toolStripSeparator28");
            // 
            // tsmSystem_Quitter
            // 
            this.tsmSystem_Quitter.Name = "tsmSystem_Quitter";
            resources.ApplyResources(this.tsmSystem_Quitter, "tsmSystem_Quitter");
            this.tsmSystem_Quitter.Click += new System.EventHandler(this.tsmSystem_Quitter_Click);
            // 
            // tsmParamGen
            // 
            this.tsmParamGen.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmParamGen_Signal,
            this.tsmParamGen_Financiers,
            this.tsmParamGen_ModePaie,
            this.tsmParamGen_Periodes,
            this.tsmParamGen_ArticlesRecette,
            this.tsmParamGen_ArticlesDepense,
            this.tsmParamGen_Clients,
            this.tsmParamGen_Fournisseurs});
            resources.ApplyResources(this.tsmParamGen, "tsmParamGen");
            this.tsmParamGen.Name = "tsmParamGen";
            // 
            // tsmParamGen_Signal
            // 
            this.tsmParamGen_Signal.Name = "tsmParamGen_Signal";
            resources.ApplyResources(this.tsmParamGen_Signal, "tsmParamGen_Signal");
            this.tsmParamGen_Signal.Click += new System.EventHandler(this.tsmParamGen_Signal_Click);
            // 
            // tsmParamGen_Financiers
            // 
            this.tsmParamGen_Financiers.Name = "tsmParamGen_Financiers";
            resources.ApplyResources(this.tsmParamGen_Financiers, "tsmParamGen_Financiers");
            this.tsmParamGen_Financiers.Click += new System.EventHandler(this.tsmParamGen_Financiers_Click);
            // 
            // tsmParamGen_ModePaie
            // 
            this.tsmParamGen_ModePaie.Name = "tsmParamGen_ModePaie";
            resources.ApplyResources(this.tsmParamGen_ModePaie, "tsmParamGen_ModePaie");
            // 
            // tsmParamGen_Periodes
            // 
            this.tsmParamGen_Periodes.Name = "tsmParamGen_Periodes";
            resources.ApplyResources(this.tsmParamGen_Periodes, "tsmParamGen_Periodes");
            // 
            // tsmParamGen_ArticlesRecette
            // 
            this.tsmParamGen_ArticlesRecette.Name = "tsmParamGen_ArticlesRecette";
            resources.ApplyResources(this.tsmParamGen_ArticlesRecette, "tsmParamGen_ArticlesRecette");
            this.tsmParamGen_ArticlesRecette.Click += new System.EventHandler(this.tsmParamGen_Articles_Click);
            // 
            // tsmParamGen_ArticlesDepense
            // 
            this.tsmParamGen_ArticlesDepense.Name = "tsmParamGen_ArticlesDepense";
            resources.ApplyResources(this.tsmParamGen_ArticlesDepense, "tsmParamGen_ArticlesDepense");
            this.tsmParamGen_ArticlesDepense.Click += new System.EventHandler(this.tsmParamGen_ArticlesDepense_Click);
            // 
            // tsmParamGen_Clients
            // 
            this.tsmParamGen_Clients.Name = "tsmParamGen_Clients";
            resources.ApplyResources(this.tsmParamGen_Clients, "tsmParamGen_Clients");
            this.tsmParamGen_Clients.Click += new System.EventHandler(this.tsmParamGen_Clients_Click);
            // 
            // tsmParamGen_Fournisseurs
            // 
            this.tsmParamGen_Fournisseurs.Name = "tsmParamGen_Fournisseurs";
            resources.ApplyResources(this.tsmParamGen_Fournisseurs, "tsmParamGen_Fournisseurs");
            this.tsmParamGen_Fournisseurs.Click += new System.EventHandler(this.tsmParamGen_Fournisseurs_Click);
            // 
            // tsmEdition
            // 
            this.tsmEdition.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmEdition_Couper,
            this.tsmEdition_Copier,
            this.tsmEdition_Coller});
            resources.ApplyResources(this.tsmEdition, "tsmEdition");
            this.tsmEdition.Name = "tsmEdition";
            // 
            // tsmEdition_Couper
            // 
            this.tsmEdition_Couper.Name = "tsmEdition_Couper";
            resources.ApplyResources(this.tsmEdition_Couper, "tsmEdition_Couper");
            // 
            // tsmEdition_Copier
            // 
            this.tsmEdition_Copier.Name = "tsmEdition_Copier";
            resources.ApplyResources(this.tsmEdition_Copier, "tsmEdition_Copier");
            // 
            // tsmEdition_Coller
            // 
            this.tsmEdition_Coller.Name = "tsmEdition_Coller";
            resources.ApplyResources(this.tsmEdition_Coller, "tsmEdition_Coller");
            // 
            // tsmSaisies
            // 
            this.tsmSaisies.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmSaisies_Recettes,
            this.tsmSaisies_Depenses,
            this.toolStripSeparator9,
            this.tsmSaisies_Combines,
            this.toolStripSeparator1,
            this.tsmSaisies_Transferts,
            this.toolStripSeparator8,
            this.tsmSaisies_OpInternes,
            this.toolStripSeparator2,
            this.tsmSaisies_Autres,
            this.toolStripSeparator19,
            this.tsmSaisies_Abonnements});
            resources.ApplyResources(this.tsmSaisies, "tsmSaisies");
            this.tsmSaisies.Name = "tsmSaisies";
            // 
            // tsmSaisies_Recettes
            // 
            this.tsmSaisies_Recettes.Name = "tsmSaisies_Recettes";
            resources.ApplyResources(this.tsmSaisies_Recettes, "tsmSaisies_Recettes");
            this.tsmSaisies_Recettes.Click += new System.EventHandler(this.tsmJournal_Saisies_Click);
            // 
            // tsmSaisies_Depenses
            // 
            this.tsmSaisies_Depenses.Name = "tsmSaisies_Depenses";
            resources.ApplyResources(this.tsmSaisies_Depenses, "tsmSaisies_Depenses");
            this.tsmSaisies_Depenses.Click += new System.EventHandler(this.tsmSaisies_Depenses_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            resources.ApplyResources(this.toolStripSeparator9, "toolStripSeparator9");
            // 
            // tsmSaisies_Combines
            // 
            this.tsmSaisies_Combines.Name = "tsmSaisies_Combines";
            resources.ApplyResources(this.tsmSaisies_Combines, "tsmSaisies_Combines");
            this.tsmSaisies_Combines.Click += new System.EventHandler(this.combinéesToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // tsmSaisies_Transferts
            // 
            this.tsmSaisies_Transferts.Name = "tsmSaisies_Transferts";
            resources.ApplyResources(this.tsmSaisies_Transferts, "tsmSaisies_Transferts");
            this.tsmSaisies_Transferts.Click += new System.EventHandler(this.tsmSaisies_Transferts_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            resources.ApplyResources(this.toolStripSeparator8, "toolStripSeparator8");
            // 
            // tsmSaisies_OpInternes
            // 
            this.tsmSaisies_OpInternes.Name = "tsmSaisies_OpInternes";
            resources.ApplyResources(this.tsmSaisies_OpInternes, "tsmSaisies_OpInternes");
            this.tsmSaisies_OpInternes.Click += new System.EventHandler(this.tsmSaisies_OpInternes_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // tsmSaisies_Autres
            // 
            this.tsmSaisies_Autres.Name = "tsmSaisies_Autres";
            resources.ApplyResources(this.tsmSaisies_Autres, "tsmSaisies_Autres");
            this.tsmSaisies_Autres.Click += new System.EventHandler(this.tsmSaisies_Autres_Click);
            // 
            // toolStripSeparator19
            // 
            this.toolStripSeparator19.Name = "toolStripSeparator19";
            resources.ApplyResources(this.toolStripSeparator19, "toolStripSeparator19");
            // 
            // tsmSaisies_Abonnements
            // 
            this.tsmSaisies_Abonnements.Name = "tsmSaisies_Abonnements";
            resources.ApplyResources(this.tsmSaisies_Abonnements, "tsmSaisies_Abonnements");
            this.tsmSaisies_Abonnements.Click += new System.EventHandler(this.tsmSaisies_Abonnements_Click);
            // 
            // tsmBudgets
            // 
            this.tsmBudgets.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmBudget_Saisie,
            this.tsmOutilBenefice,
            this.tsmDelibeBudgets,
            this.toolStripSeparator3,
            this.tsmBudget_ModifTutelle,
            this.tsmBudget_Row,
            this.tsmDelibeModifBudget,
            this.toolStripSeparator29,
            this.tsmDelibeReafectBudget,
            this.toolStripSeparator23,
            this.tsmAjustementBudget});
            resources.ApplyResources(this.tsmBudgets, "tsmBudgets");
            this.tsmBudgets.Name = "tsmBudgets";
            // 
            // tsmBudget_Saisie
            // 
            this.tsmBudget_Saisie.Name = "tsmBudget_Saisie";
            resources.ApplyResources(this.tsmBudget_Saisie, "tsmBudget_Saisie");
            this.tsmBudget_Saisie.Click += new System.EventHandler(this.tsmBudget_Saisie_Click);
            // 
            // tsmOutilBenefice
            // 
            this.tsmOutilBenefice.Name = "tsmOutilBenefice";
            resources.ApplyResources(this.tsmOutilBenefice, "tsmOutilBenefice");
            this.tsmOutilBenefice.Click += new System.EventHandler(this.tsmOutilBenefice_Click);
            // 
            // tsmDelibeBudgets
            // 
            this.tsmDelibeBudgets.Name = "tsmDelibeBudgets";
            resources.ApplyResources(this.tsmDelibeBudgets, "tsmDelibeBudgets");
            this.tsmDelibeBudgets.Click += new System.EventHandler(this.tsmDelibeBudgets_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // tsmBudget_ModifTutelle
            // 
            this.tsmBudget_ModifTutelle.Name = "tsmBudget_ModifTutelle";
            resources.ApplyResources(this.tsmBudget_ModifTutelle, "tsmBudget_ModifTutelle");
            this.tsmBudget_ModifTutelle.Click += new System.EventHandler(this.tsmBudget_ModifTutelle_Click);
            // 
            // tsmBudget_Row
            // 
            this.tsmBudget_Row.Name = "tsmBudget_Row";
            resources.ApplyResources(this.tsmBudget_Row, "tsmBudget_Row");
            // 
            // tsmDelibeModifBudget
            // 
            this.tsmDelibeModifBudget.Name = "tsmDelibeModifBudget";
            resources.ApplyResources(this.tsmDelibeModifBudget, "tsmDelibeModifBudget");
            this.tsmDelibeModifBudget.Click += new System.EventHandler(this.tsmDelibeModifBudget_Click);
            // 
            // toolStripSeparator29
            // 
            this.toolStripSeparator29.Name = "toolStripSeparator29";
            resources.ApplyResources(this.toolStripSeparator29, "toolStripSeparator29");
            // 
            // tsmDelibeReafectBudget
            // 
            this.tsmDelibeReafectBudget.Name = "tsmDelibeReafectBudget";
            resources.ApplyResources(this.tsmDelibeReafectBudget, "tsmDelibeReafectBudget");
            this.tsmDelibeReafectBudget.Click += new System.EventHandler(this.tsmDelibeReafectBudget_Click);
            // 
            // toolStripSeparator23
            // 
            this.toolStripSeparator23.Name = "toolStripSeparator23";
            resources.ApplyResources(this.toolStripSeparator23, "toolStripSeparator23");
            // 
            // tsmAjustementBudget
            // 
            this.tsmAjustementBudget.Name = "tsmAjustementBudget";
            resources.ApplyResources(this.tsmAjustementBudget, "tsmAjustementBudget");
            this.tsmAjustementBudget.Click += new System.EventHandler(this.tsmAjustementBudget_Click);
            // 
            // tsmDeliberations
            // 
            this.tsmDeliberations.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmDelibeComptes,
            this.tsmPrepaComptes,
            this.observationsToolStripMenuItem});
            resources.ApplyResources(this.tsmDeliberations, "tsmDeliberations");
            this.tsmDeliberations.Name = "tsmDeliberations";
            // 
            // tsmDelibeComptes
            // 
            this.tsmDelibeComptes.Name = "tsmDelibeComptes";
            resources.ApplyResources(this.tsmDelibeComptes, "tsmDelibeComptes");
            this.tsmDelibeComptes.Click += new System.EventHandler(this.tsmDelibeComptes_Click);
            // 
            // tsmPrepaComptes
            // 
            this.tsmPrepaComptes.Name = "tsmPrepaComptes";
            resources.ApplyResources(this.tsmPrepaComptes, "tsmPrepaComptes");
            this.tsmPrepaComptes.Click += new System.EventHandler(this.tsmPrepaComptes_Click);
            // 
            // observationsToolStripMenuItem
            // 
            this.observationsToolStripMenuItem.Name = "observationsToolStripMenuItem";
            resources.ApplyResources(this.observationsToolStripMenuItem, "observationsToolStripMenuItem");
            this.observationsToolStripMenuItem.Click += new System.EventHandler(this.observationsToolStripMenuItem_Click);
            // 
            // tsmConsolidation
            // 
            this.tsmConsolidation.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmConsolidationParam,
            this.toolStripSeparator26,
            this.tsmConsolidationBudgets,
            this.toolStripSeparator30,
            this.tsmConsolidationComptes});
            resources.ApplyResources(this.tsmConsolidation, "tsmConsolidation");
            this.tsmConsolidation.Name = "tsmConsolidation";
            // 
            // tsmConsolidationParam
            // 
            this.tsmConsolidationParam.Name = "tsmConsolidationParam";
            resources.ApplyResources(this.tsmConsolidationParam, "tsmConsolidationParam");
            this.tsmConsolidationParam.Click += new System.EventHandler(this.tsmConsolidationParam_Click);
            // 
            // toolStripSeparator26
            // 
            this.toolStripSeparator26.Name = "toolStripSeparator26";
            resources.ApplyResources(this.toolStripSeparator26, "toolStripSeparator26");
            // 
            // tsmConsolidationBudgets
            // 
            this.tsmConsolidationBudgets.Name = "tsmConsolidationBudgets";
            resources.ApplyResources(this.tsmConsolidationBudgets, "tsmConsolidationBudgets");
            this.tsmConsolidationBudgets.Click += new System.EventHandler(this.tsmConsolidationBudgets_Click);
            // 
            // toolStripSeparator30
            // 
            this.toolStripSeparator30.Name = "toolStripSeparator30";
            resources.ApplyResources(this.toolStripSeparator30, "toolStripSeparator30");
            // 
            // tsmConsolidationComptes
            // 
            this.tsmConsolidationComptes.Name = "tsmConsolidationComptes";
            resources.ApplyResources(this.tsmConsolidationComptes, "tsmConsolidationComptes");
            this.tsmConsolidationComptes.Click += new System.EventHandler(this.tsmConsolidationComptes_Click);
            // 
            // tsmOutils
            // 
            this.tsmOutils.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmOutilExcedent,
            this.tsmOutilPrepaBudget,
            this.tsmOutilPrepaComptes,
            this.tsmOutilObservations,
            this.tsmOutilReprise,
            this.tsmOutilDescript});
            resources.ApplyResources(this.tsmOutils, "tsmOutils");
            this.tsmOutils.Name = "tsmOutils";
            // 
            // tsmOutilExcedent
            // 
            this.tsmOutilExcedent.Name = "tsmOutilExcedent";
            resources.ApplyResources(this.tsmOutilExcedent, "tsmOutilExcedent");
            this.tsmOutilExcedent.Click += new System.EventHandler(this.tsmOutilExcedent_Click);
            // 
            // tsmOutilPrepaBudget
            // 
            this.tsmOutilPrepaBudget.Name = "tsmOutilPrepaBudget";
            resources.ApplyResources(this.tsmOutilPrepaBudget, "tsmOutilPrepaBudget");
            this.tsmOutilPrepaBudget.Click += new System.EventHandler(this.tsmOutilPrepaBudget_Click);
            // 
            // tsmOutilPrepaComptes
            // 
            this.tsmOutilPrepaComptes.Name = "tsmOutilPrepaComptes";
            resources.ApplyResources(this.tsmOutilPrepaComptes, "tsmOutilPrepaComptes");
            this.tsmOutilPrepaComptes.Click += new System.EventHandler(this.tsmOutilPrepaComptes_Click);
            // 
            // tsmOutilObservations
            // 
            this.tsmOutilObservations.Name = "tsmOutilObservations";
            resources.ApplyResources(this.tsmOutilObservations, "tsmOutilObservations");
            this.tsmOutilObservations.Click += new System.EventHandler(this.tsmOutilObservations_Click);
            // 
            // tsmOutilReprise
            // 
            this.tsmOutilReprise.Name = "tsmOutilReprise";
            resources.ApplyResources(this.tsmOutilReprise, "tsmOutilReprise");
            this.tsmOutilReprise.Click += new System.EventHandler(this.tsmOutilReprise_Click);
            // 
            // tsmOutilDescript
            // 
            this.tsmOutilDescript.Name = "tsmOutilDescript";
            resources.ApplyResources(this.tsmOutilDescript, "tsmOutilDescript");
            this.tsmOutilDescript.Click += new System.EventHandler(this.tsmOutilDescript_Click);
            // 
            // tsmImpressions
            // 
            this.tsmImpressions.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmDocLeg,
            this.toolStripSeparator10,
            this.tsmDocInt,
            this.toolStripSeparator11,
            this.tsmDocExp});
            resources.ApplyResources(this.tsmImpressions, "tsmImpressions");
            this.tsmImpressions.Name = "tsmImpressions";
            // 
            // tsmDocLeg
            // 
            this.tsmDocLeg.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmDocLeg_Budget,
            this.budgetModèle2ToolStripMenuItem,
            this.tsmDocLeg_ModifBudget,
            this.tsmDocLeg_CorrectTutelle,
            this.toolStripSeparator12,
            this.tsmDocLeg_Comptes,
            this.toolStripSeparator13,
            this.tsmDocLeg_Mandats,
            this.toolStripSeparator14,
            this.tsmDocLeg_GrandLivre,
            this.toolStripSeparator15,
            this.tsmDocLeg_Livrejournal,
            this.toolStripSeparator16,
            this.tsmDocLeg_Intercalaires,
            this.toolStripMenuItem12,
            this.tsmDocLeg_Consolidations});
            this.tsmDocLeg.Name = "tsmDocLeg";
            resources.ApplyResources(this.tsmDocLeg, "tsmDocLeg");
            // 
            // tsmDocLeg_Budget
            // 
            this.tsmDocLeg_Budget.Name = "tsmDocLeg_Budget";
            resources.ApplyResources(this.tsmDocLeg_Budget, "tsmDocLeg_Budget");
            this.tsmDocLeg_Budget.Click += new System.EventHandler(this.tsmDocLeg_Budget_Click);
            // 
            // budgetModèle2ToolStripMenuItem
            // 
            this.budgetModèle2ToolStripMenuItem.Name = "budgetModèle2ToolStripMenuItem";
            resources.ApplyResources(this.budgetModèle2ToolStripMenuItem, "budgetModèle2ToolStripMenuItem");
            this.budgetModèle2ToolStripMenuItem.Click += new System.EventHandler(this.budgetModèle2ToolStripMenuItem_Click);
            // 
            // tsmDocLeg_ModifBudget
            // 
            this.tsmDocLeg_ModifBudget.Name = "tsmDocLeg_ModifBudget";
            resources.ApplyResources(this.tsmDocLeg_ModifBudget, "tsmDocLeg_ModifBudget");
            this.tsmDocLeg_ModifBudget.MouseHover += new System.EventHandler(this.tsmDocLeg_ModifBudget_MouseHover);
            this.tsmDocLeg_ModifBudget.Click += new System.EventHandler(this.tsmDocLeg_ModifBudget_Click);
            // 
            // tsmDocLeg_CorrectTutelle
            // 
            this.tsmDocLeg_CorrectTutelle.Name = "tsmDocLeg_CorrectTutelle";
            resources.ApplyResources(this.tsmDocLeg_CorrectTutelle, "tsmDocLeg_CorrectTutelle");
            this.tsmDocLeg_CorrectTutelle.Click += new System.EventHandler(this.tsmDocLeg_CorrectTutelle_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            resources.ApplyResources(this.toolStripSeparator12, "toolStripSeparator12");
            // 
            // tsmDocLeg_Comptes
            // 
            this.tsmDocLeg_Comptes.Name = "tsmDocLeg_Comptes";
            resources.ApplyResources(this.tsmDocLeg_Comptes, "tsmDocLeg_Comptes");
            this.tsmDocLeg_Comptes.Click += new System.EventHandler(this.tsmDocLeg_Comptes_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            resources.ApplyResources(this.toolStripSeparator13, "toolStripSeparator13");
            // 
            // tsmDocLeg_Mandats
            // 
            this.tsmDocLeg_Mandats.Name = "tsmDocLeg_Mandats";
            resources.ApplyResources(this.tsmDocLeg_Mandats, "tsmDocLeg_Mandats");
            this.tsmDocLeg_Mandats.Click += new System.EventHandler(this.tsmDocLeg_Mandats_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            resources.ApplyResources(this.toolStripSeparator14, "toolStripSeparator14");
            // 
            // tsmDocLeg_GrandLivre
            // 
            this.tsmDocLeg_GrandLivre.Name = "tsmDocLeg_GrandLivre";
            resources.ApplyResources(this.tsmDocLeg_GrandLivre, "tsmDocLeg_GrandLivre");
            this.tsmDocLeg_GrandLivre.Click += new System.EventHandler(this.tsmDocLeg_GrandLivre_Click);
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            resources.ApplyResources(this.toolStripSeparator15, "toolStripSeparator15");
            // 
            // tsmDocLeg_Livrejournal
            // 
            this.tsmDocLeg_Livrejournal.Name = "tsmDocLeg_Livrejournal";
            resources.ApplyResources(this.tsmDocLeg_Livrejournal, "tsmDocLeg_Livrejournal");
            this.tsmDocLeg_Livrejournal.Click += new System.EventHandler(this.tsmDocLeg_Livrejournal_Click);
            // 
            // toolStripSeparator16
            // 
            this.toolStripSeparator16.Name = "toolStripSeparator16";
            resources.ApplyResources(this.toolStripSeparator16, "toolStripSeparator16");
            // 
            // tsmDocLeg_Intercalaires
            // 
            this.tsmDocLeg_Intercalaires.Name = "tsmDocLeg_Intercalaires";
            resources.ApplyResources(this.tsmDocLeg_Intercalaires, "tsmDocLeg_Intercalaires");
            this.tsmDocLeg_Intercalaires.Click += new System.EventHandler(this.tsmDocLeg_Intercalaires_Click);
            // 
            // toolStripMenuItem12
            // 
            this.toolStripMenuItem12.Name = "toolStripMenuItem12";
            resources.ApplyResources(this.toolStripMenuItem12, "toolStripMenuItem12");
            // 
            // tsmDocLeg_Consolidations
            // 
            this.tsmDocLeg_Consolidations.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmDocLeg_ConsolidateBudget,
            this.tsmDocLeg_ConsolidateCompte});
            this.tsmDocLeg_Consolidations.Name = "tsmDocLeg_Consolidations";
            resources.ApplyResources(this.tsmDocLeg_Consolidations, "tsmDocLeg_Consolidations");
            // 
            // tsmDocLeg_ConsolidateBudget
            // 
            this.tsmDocLeg_ConsolidateBudget.Name = "tsmDocLeg_ConsolidateBudget";
            resources.ApplyResources(this.tsmDocLeg_ConsolidateBudget, "tsmDocLeg_ConsolidateBudget");
            this.tsmDocLeg_ConsolidateBudget.Click += new System.EventHandler(this.tsmDocLeg_ConsolidateBudget_Click);
            // 
            // tsmDocLeg_ConsolidateCompte
            // 
            this.tsmDocLeg_ConsolidateCompte.Name = "tsmDocLeg_ConsolidateCompte";
            resources.ApplyResources(this.tsmDocLeg_ConsolidateCompte, "tsmDocLeg_ConsolidateCompte");
            this.tsmDocLeg_ConsolidateCompte.Click += new System.EventHandler(this.tsmDocLeg_ConsolidateCompte_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            resources.ApplyResources(this.toolStripSeparator10, "toolStripSeparator10");
            // 
            // tsmDocInt
            // 
            this.tsmDocInt.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmDocInt_Budget,
            this.toolStripSeparator17,
            this.tsmDocInt_GrandLivre,
            this.toolStripSeparator20,
            this.tsmDocInt_Debiteurs,
            this.tsmDocInt_Fournisseurs,
            this.toolStripSeparator18,
            this.tsmDocInt_Articles,
            this.toolStripSeparator21,
            this.tsmDocInt_Banques,
            this.toolStripMenuItem15,
            this.tsmDocInt_Reaffectations});
            this.tsmDocInt.Name = "tsmDocInt";
            resources.ApplyResources(this.tsmDocInt, "tsmDocInt");
            // 
            // tsmDocInt_Budget
            // 
            this.tsmDocInt_Budget.Name = "tsmDocInt_Budget";
            resources.ApplyResources(this.tsmDocInt_Budget, "tsmDocInt_Budget");
            this.tsmDocInt_Budget.Click += new System.EventHandler(this.tsmDocInt_Budget_Click);
            // 
            // toolStripSeparator17
            // 
            this.toolStripSeparator17.Name = "toolStripSeparator17";
            resources.ApplyResources(this.toolStripSeparator17, "toolStripSeparator17");
            // 
            // tsmDocInt_GrandLivre
            // 
            this.tsmDocInt_GrandLivre.Name = "tsmDocInt_GrandLivre";
            resources.ApplyResources(this.tsmDocInt_GrandLivre, "tsmDocInt_GrandLivre");
            this.tsmDocInt_GrandLivre.Click += new System.EventHandler(this.tsmDocInt_GrandLivre_Click);
            // 
            // toolStripSeparator20
            // 
            this.toolStripSeparator20.Name = "toolStripSeparator20";
            resources.ApplyResources(this.toolStripSeparator20, "toolStripSeparator20");
            // 
            // tsmDocInt_Debiteurs
            // 
            this.tsmDocInt_Debiteurs.Name = "tsmDocInt_Debiteurs";
            resources.ApplyResources(this.tsmDocInt_Debiteurs, "tsmDocInt_Debiteurs");
            this.tsmDocInt_Debiteurs.Click += new System.EventHandler(this.tsmDocInt_Debiteurs_Click);
            // 
            // tsmDocInt_Fournisseurs
            // 
            this.tsmDocInt_Fournisseurs.Name = "tsmDocInt_Fournisseurs";
            resources.ApplyResources(this.tsmDocInt_Fournisseurs, "tsmDocInt_Fournisseurs");
            this.tsmDocInt_Fournisseurs.Click += new System.EventHandler(this.tsmDocInt_Fournisseurs_Click);
            // 
            // toolStripSeparator18
            // 
            this.toolStripSeparator18.Name = "toolStripSeparator18";
            resources.ApplyResources(this.toolStripSeparator18, "toolStripSeparator18");
            // 
            // tsmDocInt_Articles
            // 
            this.tsmDocInt_Articles.Name = "tsmDocInt_Articles";
            resources.ApplyResources(this.tsmDocInt_Articles, "tsmDocInt_Articles");
            this.tsmDocInt_Articles.Click += new System.EventHandler(this.tsmDocInt_Articles_Click);
            // 
            // toolStripSeparator21
            // 
            this.toolStripSeparator21.Name = "toolStripSeparator21";
            resources.ApplyResources(this.toolStripSeparator21, "toolStripSeparator21");
            // 
            // tsmDocInt_Banques
            // 
            this.tsmDocInt_Banques.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmDocInt_Banques_Journal,
            this.tsmDocInt_Banques_Date,
            this.tsmDocInt_Banques_JournalComplet,
            this.tsmDocInt_Banques_DateComplet});
            this.tsmDocInt_Banques.Name = "tsmDocInt_Banques";
            resources.ApplyResources(this.tsmDocInt_Banques, "tsmDocInt_Banques");
            // 
            // tsmDocInt_Banques_Journal
            // 
            this.tsmDocInt_Banques_Journal.Name = "tsmDocInt_Banques_Journal";
            resources.ApplyResources(this.tsmDocInt_Banques_Journal, "tsmDocInt_Banques_Journal");
            this.tsmDocInt_Banques_Journal.Click += new System.EventHandler(this.tsmDocInt_Banques_Journal_Click);
            // 
            // tsmDocInt_Banques_Date
            // 
            this.tsmDocInt_Banques_Date.Name = "tsmDocInt_Banques_Date";
            resources.ApplyResources(this.tsmDocInt_Banques_Date, "tsmDocInt_Banques_Date");
            this.tsmDocInt_Banques_Date.Click += new System.EventHandler(this.tsmDocInt_Banques_Date_Click);
            // 
            // tsmDocInt_Banques_JournalComplet
            // 
            this.tsmDocInt_Banques_JournalComplet.Name = "tsmDocInt_Banques_JournalComplet";
            resources.ApplyResources(this.tsmDocInt_Banques_JournalComplet, "tsmDocInt_Banques_JournalComplet");
            this.tsmDocInt_Banques_JournalComplet.Click += new System.EventHandler(this.tsmDocInt_Banques_JournalComplet_Click);
            // 
            // tsmDocInt_Banques_DateComplet
            // 
            this.tsmDocInt_Banques_DateComplet.Name = "tsmDocInt_Banques_DateComplet";
            resources.ApplyResources(this.tsmDocInt_Banques_DateComplet, "tsmDocInt_Banques_DateComplet");
            this.tsmDocInt_Banques_DateComplet.Click += new System.EventHandler(this.tsmDocInt_Banques_DateComplet_Click);
            // 
            // toolStripMenuItem15
            // 
            this.toolStripMenuItem15.Name = "toolStripMenuItem15";
            resources.ApplyResources(this.toolStripMenuItem15, "toolStripMenuItem15");
            // 
            // tsmDocInt_Reaffectations
            // 
            this.tsmDocInt_Reaffectations.Name = "tsmDocInt_Reaffectations";
            resources.ApplyResources(this.tsmDocInt_Reaffectations, "tsmDocInt_Reaffectations");
            this.tsmDocInt_Reaffectations.MouseHover += new System.EventHandler(this.tsmDocInt_Reaffectations_MouseHover);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            resources.ApplyResources(this.toolStripSeparator11, "toolStripSeparator11");
            // 
            // tsmDocExp
            // 
            this.tsmDocExp.Name = "tsmDocExp";
            resources.ApplyResources(this.tsmDocExp, "tsmDocExp");
            // 
            // tsmResultats
            // 
            this.tsmResultats.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmResultats_Budget,
            this.tsmResultats_Comptes,
            this.tsmResultats_Journal,
            this.toolStripSeparator6,
            this.tsmResultats_Mandats,
            this.toolStripSeparator5,
            this.financiersToolStripMenuItem,
            this.toolStripSeparator7,
            this.tsmResultats_Realise,
            this.toolStripSeparator4,
            this.tsmResultats_BudgReal});
            resources.ApplyResources(this.tsmResultats, "tsmResultats");
            this.tsmResultats.Name = "tsmResultats";
            // 
            // tsmResultats_Budget
            // 
            this.tsmResultats_Budget.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.simplifiéToolStripMenuItem,
            this.officielToolStripMenuItem});
            this.tsmResultats_Budget.Name = "tsmResultats_Budget";
            resources.ApplyResources(this.tsmResultats_Budget, "tsmResultats_Budget");
            // 
            // simplifiéToolStripMenuItem
            // 
            this.simplifiéToolStripMenuItem.Name = "simplifiéToolStripMenuItem";
            resources.ApplyResources(this.simplifiéToolStripMenuItem, "simplifiéToolStripMenuItem");
            this.simplifiéToolStripMenuItem.Click += new System.EventHandler(this.simplifiéToolStripMenuItem_Click);
            // 
            // officielToolStripMenuItem
            // 
            this.officielToolStripMenuItem.Name = "officielToolStripMenuItem";
            resources.ApplyResources(this.officielToolStripMenuItem, "officielToolStripMenuItem");
            this.officielToolStripMenuItem.Click += new System.EventHandler(this.officielToolStripMenuItem_Click);
            // 
            // tsmResultats_Comptes
            // 
            this.tsmResultats_Comptes.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.simplifiésToolStripMenuItem,
            this.completsToolStripMenuItem});
            this.tsmResultats_Comptes.Name = "tsmResultats_Comptes";
            resources.ApplyResources(this.tsmResultats_Comptes, "tsmResultats_Comptes");
            // 
            // simplifiésToolStripMenuItem
            // 
            this.simplifiésToolStripMenuItem.Name = "simplifiésToolStripMenuItem";
            resources.ApplyResources(this.simplifiésToolStripMenuItem, "simplifiésToolStripMenuItem");
            this.simplifiésToolStripMenuItem.Click += new System.EventHandler(this.simplifiésToolStripMenuItem_Click);
            // 
            // completsToolStripMenuItem
            // 
            this.completsToolStripMenuItem.Name = "completsToolStripMenuItem";
            resources.ApplyResources(this.completsToolStripMenuItem, "completsToolStripMenuItem");
            this.completsToolStripMenuItem.Click += new System.EventHandler(this.completsToolStripMenuItem_Click);
            // 
            // tsmResultats_Journal
            // 
            this.tsmResultats_Journal.Name = "tsmResultats_Journal";
            resources.ApplyResources(this.tsmResultats_Journal, "tsmResultats_Journal");
            this.tsmResultats_Journal.Click += new System.EventHandler(this.tsmResultats_Journal_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            // 
            // tsmResultats_Mandats
            // 
            this.tsmResultats_Mandats.Name = "tsmResultats_Mandats";
            resources.ApplyResources(this.tsmResultats_Mandats, "tsmResultats_Mandats");
            this.tsmResultats_Mandats.Click += new System.EventHandler(this.tsmResultats_Mandats_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // financiersToolStripMenuItem
            // 
            this.financiersToolStripMenuItem.Name = "financiersToolStripMenuItem";
            resources.ApplyResources(this.financiersToolStripMenuItem, "financiersToolStripMenuItem");
            this.financiersToolStripMenuItem.Click += new System.EventHandler(this.financiersToolStripMenuItem_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
            // 
            // tsmResultats_Realise
            // 
            this.tsmResultats_Realise.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.articlesToolStripMenuItem,
            this.débiteursEtFournisseursToolStripMenuItem,
            this.débiteursToolStripMenuItem,
            this.fournisseursToolStripMenuItem});
            this.tsmResultats_Realise.Name = "tsmResultats_Realise";
            resources.ApplyResources(this.tsmResultats_Realise, "tsmResultats_Realise");
            // 
            // articlesToolStripMenuItem
            // 
            this.articlesToolStripMenuItem.Name = "articlesToolStripMenuItem";
            resources.ApplyResources(this.articlesToolStripMenuItem, "articlesToolStripMenuItem");
            this.articlesToolStripMenuItem.Click += new System.EventHandler(this.articlesToolStripMenuItem_Click);
            // 
            // débiteursEtFournisseursToolStripMenuItem
            // 
            this.débiteursEtFournisseursToolStripMenuItem.Name = "débiteursEtFournisseursToolStripMenuItem";
            resources.ApplyResources(this.débiteursEtFournisseursToolStripMenuItem, "débiteursEtFournisseursToolStripMenuItem");
            this.débiteursEtFournisseursToolStripMenuItem.Click += new System.EventHandler(this.débiteursEtFournisseursToolStripMenuItem_Click);
            // 
            // débiteursToolStripMenuItem
            // 
            this.débiteursToolStripMenuItem.Name = "débiteursToolStripMenuItem";
            resources.ApplyResources(this.débiteursToolStripMenuItem, "débiteursToolStripMenuItem");
            this.débiteursToolStripMenuItem.Click += new System.EventHandler(this.débiteursToolStripMenuItem_Click);
            // 
            // fournisseursToolStripMenuItem
            // 
            this.fournisseursToolStripMenuItem.Name = "fournisseursToolStripMenuItem";
            resources.ApplyResources(this.fournisseursToolStripMenuItem, "fournisseursToolStripMenuItem");
            this.fournisseursToolStripMenuItem.Click += new System.EventHandler(this.fournisseursToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // tsmResultats_BudgReal
            // 
            this.tsmResultats_BudgReal.Name = "tsmResultats_BudgReal";
            resources.ApplyResources(this.tsmResultats_BudgReal, "tsmResultats_BudgReal");
            // 
            // tsCombo_SocList
            // 
            this.tsCombo_SocList.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            resources.ApplyResources(this.tsCombo_SocList, "tsCombo_SocList");
            this.tsCombo_SocList.AutoToolTip = true;
            this.tsCombo_SocList.BackColor = System.Drawing.Color.White;
            this.tsCombo_SocList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tsCombo_SocList.DropDownWidth = 20;
            this.tsCombo_SocList.Name = "tsCombo_SocList";
            this.tsCombo_SocList.Padding = new System.Windows.Forms.Padding(0, 0, 15, 0);
            this.tsCombo_SocList.DropDownClosed += new System.EventHandler(this.tsCombo_SocList_DropDownClosed);
            // 
            // tsmAide
            // 
            this.tsmAide.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmHelpManuel,
            this.tsmHelpFormulaire,
            this.toolStripMenuItem11,
            this.tsmHelpLicence});
            resources.ApplyResources(this.tsmAide, "tsmAide");
            this.tsmAide.Name = "tsmAide";
            this.tsmAide.Click += new System.EventHandler(this.tsmAide_Click);
            // 
            // tsmHelpManuel
            // 
            this.tsmHelpManuel.Name = "tsmHelpManuel";
            resources.ApplyResources(this.tsmHelpManuel, "tsmHelpManuel");
            this.tsmHelpManuel.Click += new System.EventHandler(this.tsmHelpManuel_Click);
            // 
            // tsmHelpFormulaire
            // 
            this.tsmHelpFormulaire.Name = "tsmHelpFormulaire";
            resources.ApplyResources(this.tsmHelpFormulaire, "tsmHelpFormulaire");
            this.tsmHelpFormulaire.Click += new System.EventHandler(this.tsmHelpFormulaire_Click);
            // 
            // toolStripMenuItem11
            // 
            this.toolStripMenuItem11.Name = "toolStripMenuItem11";
            resources.ApplyResources(this.toolStripMenuItem11, "toolStripMenuItem11");
            // 
            // tsmHelpLicence
            // 
            this.tsmHelpLicence.Name = "tsmHelpLicence";
            resources.ApplyResources(this.tsmHelpLicence, "tsmHelpLicence");
            this.tsmHelpLicence.Click += new System.EventHandler(this.tsmHelpLicence_Click);
            // 
            // frmMainFabric
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Silver;
            this.Controls.Add(this.mnuMain);
            this.Controls.Add(this.spcMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.IsMdiContainer = true;
            this.KeyPreview = true;
            this.Name = "frmMainFabric";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmMainFabric_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMainFabric_FormClosing);
            this.spcMain.Panel2.ResumeLayout(false);
            this.spcMain.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.mnuStripLangues.ResumeLayout(false);
            this.mnuStripLangues.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            this.mnuMain.ResumeLayout(false);
            this.mnuMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }




    }
}
