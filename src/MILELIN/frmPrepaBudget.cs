/*
 * Builds and saves the budget carry-over figures for the period after the one stored in the
 * database's header (SignPeriode + 1). The constructor sets the titles, then BudgetPrepa_Calcul
 * reads account totals from period N - 2 and budget totals from period N - 1 and shows them, their
 * signed total and the D49 amount in the form's labels. The user may type an extra amount that
 * BudgetPrepa_Valide adds to the D49 figure. Every save path calls BudgetPrepa_Valide first and
 * saves only if it returns true. BudgetPrepa_Save then reads the two totals back from the label
 * texts and writes them into the detail rows of the period N budget.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Globalization;

namespace MILELIN
{
    public partial class frmPrepaBudget : System.Windows.Forms.Form
    {
        //----
        #region << Déclarations >>

        // Container pour les composants   
        private System.ComponentModel.IContainer components = null;

        // Définition du ResourceManager pour la gestion des traductions
        System.Resources.ResourceManager RM = null;

        // Document modifié
        private bool DocModif = false; // true si le doc a ete modifié

        #endregion


        //----
        #region << Constructeur et destructeur >>

        public frmPrepaBudget()
        {
            // Définition de la source de traduction
            RM = new System.Resources.ResourceManager("MILELIN.frmPrepaBudget",
                System.Reflection.Assembly.GetExecutingAssembly());
            // RM must be created before this point because BudgetPrepa_Init translates every title
            // through it, and InitializeComponent must run before BudgetPrepa_Init because it
            // creates the labels whose Text is set there.
            InitializeComponent();
            // Runs the first calculation at construction time, so the figures are already filled
            // in when the form first appears.
            BudgetPrepa_Init();
        }

        /// <summary>
        /// The components container owns toolTip1 and errorBudgets, which were created with it in
        /// InitializeComponent, so disposing it releases both.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #endregion


        //---
        #region << Méthodes Privées >>

        // Initialisation du formulaire
        private void BudgetPrepa_Init()
        {
            // N is the period after the one stored in the header: with SignPeriode 10,
            // BudgetPeriode is 11, the account titles show 9 (N - 2) and the budget titles show 10
            // (N - 1).
            int BudgetPeriode = Convert.ToInt32(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode) + 1;
            this.Text = VariablesGlobales.Globales.Get_Translation(RM, "msgBox023", "Préparation du budget") + " " + BudgetPeriode.ToString();
            this.TitreExced_01.Text = VariablesGlobales.Globales.Get_Translation(RM, "msgBox004", "Excédent global porté au comptes") + " " + (BudgetPeriode - 2).ToString();
            this.TitreExced_02.Text = VariablesGlobales.Globales.Get_Translation(RM, "msgBox005", "Déficit global porté au comptes") + " " + (BudgetPeriode - 2).ToString();
            this.TitreExced_03.Text = VariablesGlobales.Globales.Get_Translation(RM, "msgBox006", "Boni global porté au budget") + " " + (BudgetPeriode - 1).ToString();
            this.TitreExced_04.Text = VariablesGlobales.Globales.Get_Translation(RM, "msgBox007", "Déficit global porté au budget") + " " + (BudgetPeriode - 1).ToString();
            this.TitreExced_05.Text = VariablesGlobales.Globales.Get_Translation(RM, "msgBox008", "Article R20 porté au budget") + " " + (BudgetPeriode - 1).ToString();
            this.TitreExced_06.Text = VariablesGlobales.Globales.Get_Translation(RM, "msgBox009", "Article D52 porté au budget") + " " + (BudgetPeriode - 1).ToString();
            // The subsidy title uses "<=" because the amount covers all years up to and including
            // N - 2.
            this.TitreExced_07.Text = VariablesGlobales.Globales.Get_Translation(RM, "msgBox010", "Solde des subsides encore à recevoir") + " <= " + (BudgetPeriode - 2).ToString();
            this.TitreR28D_01.Text = VariablesGlobales.Globales.Get_Translation(RM, "msgBox011", "Article D49 - Fonds de réserve porté au budget") + " " + (BudgetPeriode - 1).ToString();

            // The same N value is passed here and, recomputed the same way, by the toolbar, Ctrl+S
            // and PageDown handlers.
            BudgetPrepa_Calcul(BudgetPeriode);

            // The flag is cleared after the labels are filled, so the initial calculation does not
            // count as a user change.
            this.DocModif = false;
        }

        // Calcul des montants de l'écriture
        private void BudgetPrepa_Calcul(int exercice)
        {
            // Only one of each excess/deficit pair ends up non-zero, because each pair is filled
            // by opposite branches of one comparison.
            double MntExcDeb = 0;
            double MntDefDeb = 0;
            double MntExcBud = 0;
            double MntDefBud = 0;
            double MntR20 = 0;
            double MntD52 = 0;
            double MntR28D = 0;

            double mntDebR = 0;
            double mntDebD = 0;
            double mntBudR = 0;
            double mntBudD = 0;

            // Subsidies still to be received, read from the N - 1 budget header as the sum of its
            // two subsidy columns. This value is added to the total unchanged.
            double MntD36 = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select (budgsubspen + budgsubsant) as subside from budgets_items where budgperiode = '" + (exercice - 1).ToString()+"'");

            // Calcul de l'excédent global
            mntDebR = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(entrdetbaseaff) from entries_items,entries_items_details,items where entrid = entrdetdocid and entrdetiteid = cartid and carttype = 1 and entrperiod = '" + (exercice-2).ToString() +"'");
            // Item type 1 holds receipts and type 2 holds expenses, as the tooltip texts built
            // below show. Both sums come from posted entries of period N - 2.
            mntDebD = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(entrdetbaseaff) as tot from entries_items,entries_items_details,items where entrid = entrdetdocid and entrdetiteid = cartid and carttype = 2 and entrperiod = '" + (exercice - 2).ToString() + "'");

            // Equal totals take the else branch, which gives a deficit of 0 and puts the detail
            // text on MontExced_02.
            if (mntDebR > mntDebD) 
            {
                // Example: receipts 1000 and expenses 800 give an excess of 200. The Tag keeps
                // both totals for the hover tooltip, and the other label's Tag is emptied so it
                // shows no stale detail.
                MntExcDeb = mntDebR - mntDebD;
                MontExced_01.Tag = VariablesGlobales.Globales.Get_Translation(RM, "msgBox042", "Recettes portées aux comptes : ") + mntDebR.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat) +"\n" + VariablesGlobales.Globales.Get_Translation(RM, "msgBox041", "Dépenses portées aux comptes : ")+ mntDebD.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
                MontExced_02.Tag = "";
            }
            else
            {
                MntDefDeb = mntDebD - mntDebR;
                MontExced_01.Tag = "";
                MontExced_02.Tag = VariablesGlobales.Globales.Get_Translation(RM, "msgBox041", "Dépenses portées aux comptes : ")+ mntDebD.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat) +"\n"+ VariablesGlobales.Globales.Get_Translation(RM, "msgBox042", "Recettes portées aux comptes : ") +mntDebR.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
            }

            // These two locals are not read again after this reset.
            mntDebR=0;mntDebD = 0;

            // Calcul de l'excédent budget en cours
            mntBudR = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(budgdetbudact) from budgets_items,budgets_items_details,items where budgdetbudid = budgid and budgdetiteid = cartid and carttype = 1 and budgperiode = '" + (exercice-1).ToString()+ "'");
            // The same receipt/expense split, this time on the current (budgdetbudact) amounts of
            // the N - 1 budget.
            mntBudD = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(budgdetbudact) from budgets_items,budgets_items_details,items where budgdetbudid = budgid and budgdetiteid = cartid and carttype = 2 and budgperiode = '" +(exercice-1).ToString() + "'");

            // The same rule as for the accounts: strictly greater receipts give an excess,
            // anything else gives a deficit, possibly 0.
            if (mntBudR > mntBudD)
            {
                MntExcBud = mntBudR - mntBudD;
                MontExced_03.Tag = VariablesGlobales.Globales.Get_Translation(RM, "msgBox044", "Recettes portées au budget : ") + mntBudR.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat)+"\n" + VariablesGlobales.Globales.Get_Translation(RM, "msgBox043", "Dépenses portées au budget : ")+ mntBudD.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
                MontExced_04.Tag = "";
            }
            else
            {
                MntDefBud = mntBudD - mntBudR;
                MontExced_03.Tag = "";
                MontExced_04.Tag = VariablesGlobales.Globales.Get_Translation(RM, "msgBox043", "Dépenses portées au budget : ") +mntBudD.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat)+"\n" + VariablesGlobales.Globales.Get_Translation(RM, "msgBox044", "Recettes portées au budget : ")+mntBudR.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
            }

            // Articles comptables
            MntR20 = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(budgdetbudact) from budgets_items,budgets_items_details,items where budgdetbudid = budgid and budgdetiteid = cartid and carttype = 1 and cartnum = 'R20' and budgperiode = '" + (exercice - 1)+"'");
            // Amounts already put on the R20 and D52 items in the N - 1 budget. The total then
            // subtracts R20 and adds D52.
            MntD52 = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(budgdetbudact) from budgets_items,budgets_items_details,items where budgdetbudid = budgid and budgdetiteid = cartid and carttype = 2 and cartnum = 'D52' and budgperiode = '" + (exercice - 1) + "'");


            // Calcul du montant à reporter
            MntR28D = MntExcDeb - MntDefDeb + MntExcBud - MntDefBud + MntD52 - MntR20 + MntD36;

            // MontExced_Tot.Text set just below is later parsed back by BudgetPrepa_Save, so the
            // saved figure is the displayed one in AmountFormat, not the unrounded double.
            MontExced_01.Text = MntExcDeb.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
            MontExced_02.Text = MntDefDeb.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
            MontExced_03.Text = MntExcBud.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
            MontExced_04.Text = MntDefBud.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
            MontExced_05.Text = MntR20.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
            MontExced_06.Text = MntD52.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
            MontExced_07.Text = MntD36.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
            MontExced_Tot.Text = MntR28D.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);

            // Example: excess 200, budget deficit 150, D52 50, R20 30, subsidies 10 give 200 - 150
            // + 50 - 30 + 10 = 80. That is positive, so it is shown in green and announced for
            // R20.
            if (MntR28D > 0)
            {
                this.lbl_Message01.Text = VariablesGlobales.Globales.Get_Translation(RM, "msgBox014", "Le total est positif, il sera affecté à l'aritcle R20");
                MontExced_Tot.ForeColor = Color.Green;
            }
            else
            {
                if (MntR28D < 0)
                {
                    this.lbl_Message01.Text = VariablesGlobales.Globales.Get_Translation(RM, "msgBox015", "Le total est négatif, il sera porté à l'aritcle D52");
                    MontExced_Tot.ForeColor = Color.Red;
                }
                else
                {
                    this.lbl_Message01.Text = VariablesGlobales.Globales.Get_Translation(RM, "msgBox018", "Le total est égal à zéro");
                    MontExced_Tot.ForeColor = Color.Black;
                }
            }
            // The D49 amount of the N - 1 budget starts the second total. It is shown as the base
            // amount and also as the total, until BudgetPrepa_Valide adds the typed amount.
            double MntR28DBis = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(budgdetbudact) from budgets_items,budgets_items_details,items where budgdetbudid = budgid and budgdetiteid = cartid and carttype = 2 and cartnum = 'D49' and budgperiode = '" + (exercice - 1) + "'");
            this.MontR28D_01.Text = MntR28DBis.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
            this.MontR28D_Tot.Text = MntR28DBis.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
            // Exact comparison with 0: any non-zero value, even a tiny one, is announced for R28D
            // and coloured by its sign.
            if (MntR28DBis == 0)
            {
                lbl_Message02.Text = VariablesGlobales.Globales.Get_Translation(RM, "msgBox018", "Le total est égal à zéro");
                MontR28D_Tot.ForeColor = Color.Black;
            }
            else
            {
                lbl_Message02.Text = VariablesGlobales.Globales.Get_Translation(RM, "msgBox024", "Le total sera porté à l'aritcle R28D");
                if (MntR28DBis < 0)
                {
                    MontR28D_Tot.ForeColor = Color.Red;
                }
                else
                {
                    MontR28D_Tot.ForeColor = Color.Green;
                }
            }
        }

        // Enregistrement des écritures
        private void BudgetPrepa_Save(int exercice)
        {
            // CartID1 receives the amount and CartID2 is reset to 0; which of R20 or D52 takes
            // each role depends on the sign of the total.
            long CartID1 = 0;
            long CartID2 = 0;

            // Lecture de l'id du budget de la période en cours
            long BudgetID = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToLong("select budgid from budgets_items where budgperiode = '" + exercice+ "'");

            double MntR28D = 0;

            string strMsg = "";

            // Ecriture R20 / D52
            if (BudgetID > 0)
            {
                // Parsed with the current culture from the label text written by
                // BudgetPrepa_Calcul, so the label must still hold a value in AmountFormat.
                MntR28D = Convert.ToDouble(this.MontExced_Tot.Text);

                // A zero total writes nothing, so the existing R20 and D52 rows are left as they
                // are.
                if (MntR28D == 0)
                {
                    // L'écriture est nulle donc pas d'enregistrement
                }
                else
                {
                    if (MntR28D > 0)
                    {
                        CartID1 = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = '" + VariablesGlobales.Globales.ArtR20 +"'");
                        CartID2 = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = '" + VariablesGlobales.Globales.ArtD52 +"'");
                        strMsg = VariablesGlobales.Globales.Get_Translation(RM, "msgBox038", "Le budget de l'article R20 a été modifié");
                    }
                    else
                    {
                        // A negative total goes to D52 as a positive amount: -80 writes 80 on D52
                        // and 0 on R20.
                        MntR28D *= -1;
                        CartID1 = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = '" +VariablesGlobales.Globales.ArtD52 + "'");
                        CartID2 = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = '" +VariablesGlobales.Globales.ArtR20 + "'");
                        strMsg = VariablesGlobales.Globales.Get_Translation(RM, "msgBox039", "Le budget de l'article D52 a été modifié");
                    }

                    if (CartID1 > 0)
                    {
                        // InvariantCulture keeps the decimal point in the SQL text whatever the
                        // user's culture; with a comma separator, 80.5 would otherwise become
                        // "80,5".
                        string strQry = "update budgets_items_details set budgdetbudact = " + MntR28D.ToString(CultureInfo.InvariantCulture) + " where budgdetiteid = " + CartID1 + " and budgdetbudid = " + BudgetID;
                        VariablesGlobales.Globales.dbFAEG.Save_DataSet(strQry);
                        strQry = "update budgets_items_details set budgdetbudact = 0 where budgdetiteid = " + CartID2 + " and budgdetbudid = " + BudgetID;
                        VariablesGlobales.Globales.dbFAEG.Save_DataSet(strQry);
                    }
                    else
                    {
                        // The message is cleared so the final information box does not claim the
                        // R20/D52 change. The R28D step below still runs.
                        strMsg = "";
                        System.Windows.Forms.MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgBox032", "Impossible d'enregistrer les valeurs !") + "\n" +
                            VariablesGlobales.Globales.Get_Translation(RM, "msgBox033", "Référence à un article inexistant."),
                                VariablesGlobales.Globales.Get_Translation(RM, "msgBox023", "Préparation du budget"),
                                System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    }
                }

                // Ecriture R28D
                MntR28D = Convert.ToDouble(this.MontR28D_Tot.Text);
                // The R28D write depends only on its own total and does not check whether the
                // R20/D52 step wrote anything.
                if (MntR28D != 0)
                {
                    CartID1 = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = '" + VariablesGlobales.Globales.ArtR28D+ "'");
                    if (CartID1 > 0)
                    {
                        // Only the R28D row is changed here; no other item is reset, unlike the
                        // R20/D52 pair.
                        string strQry = "update budgets_items_details set budgdetbudact = " + MntR28D.ToString(CultureInfo.InvariantCulture) + " where budgdetiteid = " + CartID1 +" and budgdetbudid = " + BudgetID; 
                        VariablesGlobales.Globales.dbFAEG.Save_DataSet(strQry);
                        // Appended with a line break after any R20/D52 message, so both changes
                        // appear in one information box.
                        strMsg += "\n" + VariablesGlobales.Globales.Get_Translation(RM, "msgBox040", "Le budget de l'article R28D a été modifié");
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgBox032", "Impossible d'enregistrer les valeurs !") + "\n" +
                            VariablesGlobales.Globales.Get_Translation(RM, "msgBox033", "Référence à un article inexistant."),
                                VariablesGlobales.Globales.Get_Translation(RM, "msgBox023", "Préparation du budget"),
                                System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    }
                }

                // Information
                System.Windows.Forms.MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgBox037", "L'écriture a été générée avec succès !") +
                    "\n" + strMsg, VariablesGlobales.Globales.Get_Translation(RM, "msgBox023", "Préparation des comptes"),
                         System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);

            }
            else
            {
                //Pas de budget pour cette période
                System.Windows.Forms.MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgBox032", "Impossible d'enregistrer les valeurs !") + "\n" +
                VariablesGlobales.Globales.Get_Translation(RM, "msgBox034", "Vous devez d'abord créer le budget suivant") + " : " + exercice.ToString(),
                                VariablesGlobales.Globales.Get_Translation(RM, "msgBox023", "Préparation du budget"),
                                System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        // Validation de la saisie
        private bool BudgetPrepa_Valide()
        {
            // Returns false only for a negative R28D total. Invalid text does not fail here
            // because it is turned into 0.
            bool returnCode = true;

            // Validation du montant du reprrt de crédit
            double MontRDBis;

            // The TryParse result is ignored: unparsable text gives 0, and the next line rewrites
            // the box as the formatted 0.
            double.TryParse(MontR28D_02.Text, out MontRDBis);
            MontR28D_02.Text = MontRDBis.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
            // Moves the caret to the end of the reformatted text so typing continues after the
            // number.
            MontR28D_02.SelectionStart = MontR28D_02.TextLength;

            // Recalcul du montant final R28D
            double MontR28D = MontRDBis + Convert.ToDouble(MontR28D_01.Text);
            // Example: a D49 amount of 500 and a typed amount of -600 give -100, which is red,
            // shows the error box and blocks the save. The total is 0 when the typed amount is
            // -500, and that passes.
            this.MontR28D_Tot.Text = MontR28D.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
            if (MontR28D == 0)
            {
                lbl_Message02.Text = VariablesGlobales.Globales.Get_Translation(RM, "msgBox018", "Le total est égal à zéro");
                MontR28D_Tot.ForeColor = Color.Black;
            }
            else
            {
                lbl_Message02.Text = VariablesGlobales.Globales.Get_Translation(RM, "msgBox024", "Le total sera porté à l'aritcle R28D");
                if (MontR28D < 0)
                {
                    returnCode = false;
                    MontR28D_Tot.ForeColor = Color.Red;
                    System.Windows.Forms.MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgBox035", "Le montant total a porter à l'article R28D ne peut être négatif !"), VariablesGlobales.Globales.Get_Translation(RM, "msgBox023", "Préparation du budget"),
                     System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
                else
                {
                    MontR28D_Tot.ForeColor = Color.Green;
                }
            }

            return returnCode;
        }

        #endregion


        //----
        #region << Gestion des Evènements >>

        private void frmPrepaBudget_Load(object sender, EventArgs e)
        {
                      

        } //fin load

        //---
        //evenement lié au bouton barre outil
        private void tsbExcedent_Calcul_Click(object sender, EventArgs e)
        {
            // A recalculation from the database puts MontR28D_Tot back to the D49 amount alone.
            // The save paths call BudgetPrepa_Valide first, which adds the typed amount again.
            BudgetPrepa_Calcul(Convert.ToInt32(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode) + 1);
        }//fin evenement

        //---
        //evenement lié à la zone du montant du report crédit
        private void MontR28D_02_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {

            // Contrôle des caractères autorisés
            if (e.KeyChar == (char)13)               // La touche ENTER n'est pas autorisée
            {
                // Enter is swallowed here so it adds no character; the KeyDown handler below turns
                // it into a validation.
                e.Handled = true;
            }
            else
            {
                if (Char.IsNumber(e.KeyChar))
                {
                    // Char.IsNumber accepts the superscript two and three characters as numbers,
                    // so they are rejected here explicitly.
                    if (e.KeyChar == (char)178 || e.KeyChar == (char)179) // Caractères accents 2 et 3
                    {
                        e.Handled = true;
                    }
                    else
                    {
                        e.Handled = false;
                    }
                }
                else
                {
                    // Control characters such as Backspace must pass or the user could not erase
                    // digits.
                    if (Char.IsControl(e.KeyChar))        // Autoriser les caractères de controle
                    {
                        e.Handled = false;
                    }
                    else
                    {
                        // Les caractères "séparateur décimal" et "Signe négatif" sont autorisés dans les montants
                        if (e.KeyChar == CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator[0]
                         || e.KeyChar == Convert.ToChar("-"))
                        {
                            // Only the first character of the culture's decimal separator and the
                            // minus sign are checked, so several separators or a minus inside the
                            // number can still be typed. BudgetPrepa_Valide then parses such text
                            // as 0.
                            e.Handled = false;
                        }
                        else
                        {
                            e.Handled = true;
                        }
                    }
                }
            }
                       
        }//fin evenement
        private void MontR28D_02_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // In WinForms Keys.Return and Keys.Enter have the same value, so either test matches
            // the Enter key.
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
            {
                // The result is not used here: pressing Enter only refreshes the total, the colour
                // and the message, and shows the error box if the total is negative.
                BudgetPrepa_Valide();
                // Focus is put back on the amount box, so after the error box the user can correct
                // the amount at once.
                this.MontR28D_02.Focus();
            }
        }


        //evenement liés aux zones descriptive
        //---
        private void MontExced_01_MouseHover(object sender, EventArgs e)
        {
            // The Tag appended here was set by BudgetPrepa_Calcul and is empty when this label's
            // side of the comparison was not chosen, so only the description is shown then.
            this.toolTip1.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgBox025", "Total des recettes de l'année N - 2 portées aux comptes MOINS le total des dépenses de l'année N - 2 portées aux comptes") + "\n" + MontExced_01.Tag, this.MontExced_01);
        }
        //---
        private void MontExced_02_MouseHover(object sender, EventArgs e)
        {
            // Shows the deficit counterpart of the account comparison; its Tag lists expenses
            // first, then receipts.
            this.toolTip1.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgBox026", "Total des dépenses de l'année N - 2 portées aux comptes MOINS le total des recettes de l'année N - 2 portées aux comptes") + "\n"  + MontExced_02.Tag, this.MontExced_02);
            
        }
        //---
        private void MontExced_03_MouseHover(object sender, EventArgs e)
        {
            // Budget excess tooltip; its detail comes from the N - 1 budget totals stored in the
            // Tag.
            this.toolTip1.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgBox027", "Total des recettes de l'année N - 1 portées au budget MOINS le total des dépenses de l'année N - 1 portées au budget") + "\n"  + MontExced_03.Tag, this.MontExced_03);
        }
        //---
        private void MontExced_04_MouseHover(object sender, EventArgs e)
        {
            // Budget deficit tooltip, with expenses listed before receipts in the Tag.
            this.toolTip1.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgBox028", "Total des dépenses de l'année N - 1 portées au budget MOINS le total des recettes de l'année N - 1 portées au budget") + "\n"  + MontExced_04.Tag, this.MontExced_04);
        }
        //---
        private void MontExced_05_MouseHover(object sender, EventArgs e)
        {
            // The R20, D52 and subsidy labels have no Tag, so their tooltips are only the
            // translated description.
            this.toolTip1.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgBox030", "Montant de l'article R20 porté au budget de l'année N - 1"), this.MontExced_05);
        }
        //---
        private void MontExced_06_MouseHover(object sender, EventArgs e)
        {
            // Describes the D52 amount read from the N - 1 budget.
            this.toolTip1.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgBox029", "Montant de l'article D52 porté au budget de l'année N - 1"), this.MontExced_06);
        }
        //---
        private void MontExced_07_MouseHover(object sender, EventArgs e)
        {
            // Describes the subsidy amount read from the N - 1 budget header.
            this.toolTip1.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgBox031", "Montant des subsides encore à recevoir pour les années antérieures ou égales à N - 2"), this.MontExced_07);
        }

        // ---
        // Evènements des barres de menu, boutons et touches
        private void tsbExcedent_Save_Click(object sender, EventArgs e)
        {
            // A negative R28D total stops the save before anything is written.
            if (BudgetPrepa_Valide())
            {
                BudgetPrepa_Save(Convert.ToInt32(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode) + 1);
            }
        }
        // ---
        private void frmPrepaBudget_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // The designer sets KeyPreview, so the form sees these keys before the focused
            // control, including while the amount box has focus.
            if (e.KeyCode == Keys.Escape || ((e.Alt==true) && (e.KeyCode == Keys.F4)))
                this.Close();
            else
            {
                // Ctrl+S and PageDown below follow the same validate-then-save path as the toolbar
                // button.
                if (e.Control == true)
                {
                    switch (e.KeyCode)
                    {
                        // Any other Ctrl combination falls through the switch and does nothing.
                        case Keys.S:
                            if (BudgetPrepa_Valide())
                                BudgetPrepa_Save(Convert.ToInt32(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode) + 1);
                            break;
                    }
                }
                else
                {
                    switch (e.KeyCode)
                    {
                        // Without Ctrl, only PageDown is acted on; other keys go on to the focused
                        // control as usual.
                        case Keys.PageDown:
                            if (BudgetPrepa_Valide())
                                BudgetPrepa_Save(Convert.ToInt32(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode) + 1);
                            break;
                    }
                }
            }
        }
        #endregion
    }
}
