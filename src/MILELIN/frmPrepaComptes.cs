/*
 * Works out the result of the previous year (the period held in Signaletique minus one) as a
 * surplus or a deficit, lets the user type a correction, then stores the figures or posts the
 * corrected amount as an entry in the current period. Figures come first from the comptes_prepa
 * row saved for that year, otherwise from entry totals, and the calculate button recomputes them
 * from item totals. ComptesPrepa_Valide must run before saving or transferring: it turns the typed
 * correction into the corrected total and the lblReport text that ComptesPrepa_Transfert posts.
 * The fields Loaded, State and isBoni are shared by every step: isBoni, set by the last load or
 * calculation, chooses which article the save and the transfer use.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using VariablesGlobales;

namespace MILELIN
{
    public partial class frmPrepaComptes : Form
    {

        // Mise à jour du statut
        // 0 = rien de fait
        // 2 = proposition enregistrée modifiée non sauvegardée
        private int State = 0;
        /// <summary>
        /// Stays false while the window is being filled, so Maintain_Icones leaves the save button
        /// alone until loading or recalculation has finished.
        /// </summary>
        private bool Loaded = false;

        /// <summary>
        /// True for a surplus (receipts above expenses); false for a deficit, including the case
        /// where both totals are equal.
        /// </summary>
        private bool isBoni = true;

        // Utilisé pour l'affichage des caractères internationaux
        private System.Resources.ResourceManager RM = null;

        /// <summary>
        /// The resource manager is created before anything else because ComptesPrepa_Init reads its
        /// translations, and the init runs after InitializeComponent because it writes into the
        /// controls that method creates.
        /// </summary>
        public frmPrepaComptes()
        {
            RM = new System.Resources.ResourceManager("MILELIN.frmPrepaComptes", typeof(frmPrepaComptes).Assembly);
            InitializeComponent();
            ComptesPrepa_Init();
        }

        // Initialisation de l'ensemble de la fenetre
        private void ComptesPrepa_Init()
        {
            // Resets the shared flags so that a window opened again starts with no pending change.
            Loaded = false;
            State = 0;
            isBoni = true;

            // The year shown in the title is the current period; every figure on the form belongs
            // to the year before it, e.g. period 2024 gives exercice 2023.
            int annee = Convert.ToInt32(Globales.dbFAEG.Signaletique.SignPeriode);
            int exercice = Convert.ToInt32(Globales.dbFAEG.Signaletique.SignPeriode) - 1;
            // Translated texts fall back to the French default passed as the third argument.
            this.Text = Globales.Get_Translation(RM, "msgBox023", "Préparation des comptes") + " " + annee.ToString();
            lblTotalRecettes.Text = Globales.Get_Translation(RM, "msgBox044", "Total des recettes de") + " " + exercice.ToString();
            lblTotalDepenses.Text = Globales.Get_Translation(RM, "msgBox045", "Total des recettes de") + " " + exercice.ToString();
            lblMontCorrect.Text = "";
            lblTotalCorrige.Text = "";
            lblReport.Text = "";

            // Loading runs while Loaded is false, so no icon is changed during it.
            ComptesPrepa_Load(exercice);

            Loaded = true;
        }

        // Chargement des donnees
        private void ComptesPrepa_Load(int exercice)
        {
            // Total holds the surplus and DiffTotal the deficit; only the one matching the branch
            // taken below is filled, the other stays zero.
            double Recettes = 0;
            double Depenses = 0;
            double Total = 0;
            double DiffTotal = 0;
            double Corrige = 0;
            // Lecture stays true when the totals come from entries; it turns false only when a
            // saved comptes_prepa row was read, and only then is a correction shown.
            bool Lecture = true;

            // Three cases follow: a saved row for the year, a result table without rows, and a
            // result with no table at all.
            DataSet myD = Globales.dbFAEG.Get_Dataset("select * from comptes_prepa where periode = '" + exercice.ToString() + "'");
            if (myD.Tables.Count > 0)
            {
                // With a saved row, the stored receipts, expenses and correction are reused
                // instead of being recomputed.
                if (myD.Tables[0].Rows.Count > 0)
                {
                    Lecture = false;
                    Recettes = Convert.ToDouble(myD.Tables[0].Rows[0]["recettes"].ToString());
                    Depenses = Convert.ToDouble(myD.Tables[0].Rows[0]["depenses"].ToString());
                    Corrige = Convert.ToDouble(myD.Tables[0].Rows[0]["correction"].ToString());
                }
                else
                {
                    // Without a saved row, receipts are the sum of entrdetbaseaff over entry lines
                    // whose item has carttype 1, and expenses the same sum over carttype 2, for
                    // the year.
                    Recettes = Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(entrdetbaseaff) from entries_items,entries_items_details,items where entrid = entrdetdocid and entrdetiteid = cartid and carttype = 1 and entrperiod = '" + exercice.ToString() + "'");
                    Depenses = Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(entrdetbaseaff) as tot from entries_items,entries_items_details,items where entrid = entrdetdocid and entrdetiteid = cartid and carttype = 2 and entrperiod = '" + exercice.ToString() + "'");
                }
            }
            else
            {
                // When no table came back at all, the sums use entrdetbase instead, and the
                // expense sum is negated by the query itself.
                Recettes = Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(entrdetbase) from entries_items,entries_items_details,items where entrdetdocid = entrid and entrdetiteid = cartid and carttype = 1 and entrperiod = '" + exercice.ToString() + "'");
                Depenses = Globales.dbFAEG.Get_DatasetScalarToDouble("select -sum(entrdetbase) from entries_items,entries_items_details,items where entrdetdocid = entrid and entrdetiteid = cartid and carttype = 2 and entrperiod = '" + exercice.ToString() + "'");
            }

            // Strictly greater only: with receipts 1000 and expenses 1000 the deficit branch is
            // taken and shows 0.
            if (Recettes > Depenses)
            {
                isBoni = true;
                Total = Recettes - Depenses;
                lblBoniCompte.Text = Globales.Get_Translation(RM, "msgBox046", "Boni du compte") + " " + exercice.ToString();
                // Example: receipts 1200 and expenses 1000 give a surplus of 200, formatted with
                // the configured amount format.
                lblTotal.Text = Total.ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                lblCorrect.Text = Globales.Get_Translation(RM, "msgBox047", "Correction à apporter au boni du compte") + " " + exercice.ToString();
                lblCorrige.Text = Globales.Get_Translation(RM, "msgBox053", "Boni corrigé du compte") + " " + exercice.ToString();

                // The article named in the result label depends on whether SignDiocSocId equals
                // 10; the same test picks the article in the transfer messages.
                if (Globales.dbFAEG.Signaletique.SignDiocSocId != 10)
                    lblResultat.Text = Globales.Get_Translation(RM, "msgBox055", "A porter à l’article R19 du compte de") + " " + (exercice + 1).ToString();
                else
                    lblResultat.Text = Globales.Get_Translation(RM, "msgBox057", "A porter à l’article R120.01 du compte de") + " " + (exercice + 1).ToString();

                // The report amount is green for a surplus and red for a deficit; the colour is
                // set even when the report text is still empty.
                lblReport.ForeColor = Color.Green;
            }
            else
            {
                isBoni = false;
                DiffTotal = Depenses - Recettes;
                lblBoniCompte.Text = Globales.Get_Translation(RM, "msgBox051", "Déficit du compte") + " " + exercice.ToString();
                lblTotal.Text = DiffTotal.ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                lblCorrect.Text = Globales.Get_Translation(RM, "msgBox052", "Correction à apporter au déficit du compte") + " " + exercice.ToString();
                lblCorrige.Text = Globales.Get_Translation(RM, "msgBox054", "Déficit corrigé du compte") + " " + exercice.ToString();
                if (Globales.dbFAEG.Signaletique.SignDiocSocId != 10)
                    lblResultat.Text = Globales.Get_Translation(RM, "msgBox056", "A porter à l’article D51 du compte de") + " " + (exercice + 1).ToString();
                else
                    lblResultat.Text = Globales.Get_Translation(RM, "msgBox058", "A porter à l’article D230.01 du compte de") + " " + (exercice + 1).ToString();

                lblReport.ForeColor = Color.Red;
            }

            // Receipts and expenses are shown as positive amounts in both branches;
            // ComptesPrepa_Save later parses these same texts back.
            lblRecettes.Text = Recettes.ToString(Globales.dbFAEG.Signaletique.AmountFormat);
            lblDepenses.Text = Depenses.ToString(Globales.dbFAEG.Signaletique.AmountFormat);

            // Only a saved row fills the correction and corrected fields. Example: surplus 200 and
            // stored correction -50 give 150 in both the corrected total and the report.
            if (!Lecture)
            {
                lblMontCorrect.Text = Corrige.ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                if (Recettes > Depenses)
                {
                    lblTotalCorrige.Text = (Total + Corrige).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                    lblReport.Text = (Total + Corrige).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                }
                else
                {
                    lblTotalCorrige.Text = (DiffTotal + Corrige).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                    lblReport.Text = (DiffTotal + Corrige).ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                }
            }
        }

        // Chargement des donnees
        private void ComptesPrepa_Calcul(int exercice)
        {
            // Recomputes the year's totals from item amounts; unlike ComptesPrepa_Load it writes
            // neither the correction nor the corrected or report fields.
            double Recettes = 0;
            double Depenses = 0;
            double Total = 0;
            double DiffTotal = 0;

            // Set_Items_Comptes is called for the previous period before the sums below read
            // cartrealact from items.
            Globales.Set_Items_Comptes((Convert.ToInt32(Globales.dbFAEG.Signaletique.SignPeriode) - 1).ToString());

            // Only items not marked deleted are summed, carttype 1 as receipts and carttype 2 as
            // expenses.
            Recettes = Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartrealact) as total from items where carttype = 1 and cartdeleted = false");
            Depenses = Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartrealact) as total from items where carttype = 2 and cartdeleted = false");

            // Same surplus or deficit choice and label texts as in ComptesPrepa_Load, without
            // changing the report colour.
            if (Recettes > Depenses)
            {
                isBoni = true;
                Total = Recettes - Depenses;
                lblBoniCompte.Text = Globales.Get_Translation(RM, "msgBox046", "Boni du compte") + " " + exercice.ToString();
                lblTotal.Text = Total.ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                lblCorrect.Text = Globales.Get_Translation(RM, "msgBox047", "Correction à apporter au boni du compte") + " " + exercice.ToString();
                lblCorrige.Text = Globales.Get_Translation(RM, "msgBox053", "Boni corrigé du compte") + " " + exercice.ToString();

                if (Globales.dbFAEG.Signaletique.SignDiocSocId != 10)
                    lblResultat.Text = Globales.Get_Translation(RM, "msgBox055", "A porter à l’article R19 du compte de") + " " + (exercice + 1).ToString();
                else
                    lblResultat.Text = Globales.Get_Translation(RM, "msgBox057", "A porter à l’article R120.01 du compte de") + " " + (exercice + 1).ToString();
            }
            else
            {
                isBoni = false;
                DiffTotal = Depenses - Recettes;
                lblBoniCompte.Text = Globales.Get_Translation(RM, "msgBox051", "Déficit du compte") + " " + exercice.ToString();
                lblTotal.Text = DiffTotal.ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                lblCorrect.Text = Globales.Get_Translation(RM, "msgBox052", "Correction à apporter au déficit du compte") + " " + exercice.ToString();
                lblCorrige.Text = Globales.Get_Translation(RM, "msgBox054", "Déficit corrigé du compte") + " " + exercice.ToString();
                if (Globales.dbFAEG.Signaletique.SignDiocSocId != 10)
                    lblResultat.Text = Globales.Get_Translation(RM, "msgBox056", "A porter à l’article D51 du compte de") + " " + (exercice + 1).ToString();
                else
                    lblResultat.Text = Globales.Get_Translation(RM, "msgBox058", "A porter à l’article D230.01 du compte de") + " " + (exercice + 1).ToString();
            }

            // The correction, corrected total and report stay as the click handler cleared them
            // until ComptesPrepa_Valide runs.
            lblRecettes.Text = Recettes.ToString(Globales.dbFAEG.Signaletique.AmountFormat);
            lblDepenses.Text = Depenses.ToString(Globales.dbFAEG.Signaletique.AmountFormat);
        }

        // Chargement des donnees
        private void ComptesPrepa_Calcul_Old(int exercice)
        {
            // Computes the surplus or deficit from entry lines of the year before the given one
            // and updates only the total and correction caption.
            double Recettes = 0;
            double Depenses = 0;
            double Total = 0;
            double DiffTotal = 0;

            // The expense sum is negated by the query, so both totals are compared as positive
            // amounts.
            Recettes = Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(entrdetbase) from entries_items,entries_items_details,items where entrdetdocid = entrid and entrdetiteid = cartid and carttype = 1 and entrperiod = '" + (exercice - 1).ToString() + "'");
            Depenses = Globales.dbFAEG.Get_DatasetScalarToDouble("select -sum(entrdetbase) from entries_items,entries_items_details,items where entrdetdocid = entrid and entrdetiteid = cartid and carttype = 2 and entrperiod = '" + (exercice - 1).ToString() + "'");

            // The correction caption names article R19 for a surplus and D51 for a deficit, with
            // no year appended.
            if (Recettes > Depenses)
            {
                isBoni = true;
                Total = Recettes - Depenses;
                lblTotal.Text = Total.ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                lblCorrect.Text = Globales.Get_Translation(RM, "msgBox027", "Correction au montant de l'article R19 (si necessaire)");
            }
            else
            {
                isBoni = false;
                DiffTotal = Depenses - Recettes;
                lblTotal.Text = DiffTotal.ToString(Globales.dbFAEG.Signaletique.AmountFormat);
                lblCorrect.Text = Globales.Get_Translation(RM, "msgBox028", "Correction au montant de l'article D51 (si necessaire)");
            }
        }



        // Transfert des données
        private void ComptesPrepa_Transfert(int exercice)
        {
            // Here exercice is the current period, not the previous year; the document number is
            // the year followed by "/000000", e.g. "2024/000000".
            string NumeroDocument = exercice.ToString() + "/000000";
            // The entry is dated on the first of January of that year, written day first.
            string DateOpe = "01/01/" + exercice.ToString();
            string Libelle = "";
            Int64 ArticleID = 0;
            // Reads the exeropened value of the financial year whose start falls in this year,
            // ordered by exerid.
            Int64 Exer = Globales.dbFAEG.Get_DatasetScalarToLong("select exeropened from exercices where format(exerstart,'yyyy') = '" + exercice.ToString() + "' order by exerid");

            double Montant = 0;

            // Only the values 1 and 2 allow the posting; any other value, including no matching
            // year, goes to the final message asking to open the year.
            if (Exer == 1 || Exer == 2)
            {
                // The amount posted is the report text, so ComptesPrepa_Valide must have filled it
                // first; the toolbar button handler does that.
                Montant = Convert.ToDouble(lblReport.Text);
                // A zero amount posts nothing and shows a message instead.
                if (Montant != 0)
                {
                    // A type 4 entry with the same document number in that period is looked up so
                    // it can be replaced.
                    long LastEcrID = Globales.dbFAEG.Get_DatasetScalarToLong("select entrid from entries_items where entrtype = 4 and entrperiod = '" + exercice.ToString() + "' and entrdocnum = '" + NumeroDocument + "'");

                    // Deleting the previous header and its detail lines first means running the
                    // transfer again leaves one posting instead of two.
                    if (LastEcrID > 0)
                    {
                        Globales.dbFAEG.Save_DataSet("delete * from entries_items where entrid = " + LastEcrID);
                        Globales.dbFAEG.Save_DataSet("delete * from entries_items_details where entrdetdocid = " + LastEcrID);
                    }

                    // isBoni, set by the last load or calculation, decides which article receives
                    // the amount and which text labels the entry.
                    if (isBoni)
                    {
                        ArticleID = Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = '" + Globales.Art19 + "'");
                        Libelle = Globales.Get_Translation(RM, "msgBox035", "Reliquat de l'année") + " " + exercice.ToString();
                    }
                    else
                    {
                        ArticleID = Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = '" + Globales.ArtD51 + "'");
                        Libelle = Globales.Get_Translation(RM, "msgBox036", "Déficit de l'année") + " " + exercice.ToString();
                    }

                    // An article number with no matching item gives zero and stops the posting
                    // with an error message.
                    if (ArticleID > 0)
                    {
                        string sSQl = "";
                        // Single quotes in the label are doubled so they fit inside the quoted SQL
                        // literal.
                        string LibelleSql = (Libelle ?? "").Replace("'", "''");

                        // The header carries type 4, the document number, the year, the same date
                        // for entry and due date, and the amount as both the displayed and the
                        // stored total.
                        sSQl = "insert into entries_items (entrdatecrea, entrdatemodif, entrtype, entrdocnum, entrsupid, entrperiod, entrdate, entrduedate, entrttcaff, entrttc, entrvcstype, entrvcstxt, entrcomment) values('" + DateTime.Now + "','" + DateTime.Now + "',4,'" + NumeroDocument + "'," + 0 + "," + exercice.ToString() + ",'" + DateOpe + "','" + DateOpe + "'," + Montant + "," + Montant + "," + 0 + ",'','" + LibelleSql + "')";
                        Globales.dbFAEG.Save_DataSet(sSQl);

                        // The id of the header just inserted links the single detail line to it.
                        Int64 myID = Globales.dbFAEG.Get_LastID("entries_items", "entrid");
                        sSQl = "insert into entries_items_details (entrdetdatecrea,entrdetdatemodif,entrdettype,entrdetdocnum,entrdetdocid,entrdetiteid,entrdetdoclin,entrdetdoccol,entrdetvat,entrdetbaseaff,entrdetbase,entrdetvatid,entrdetvatrat,entrdetvatcode,entrdetcomment) values('" + DateTime.Now + "','" + DateTime.Now + "',4,'" + NumeroDocument + "'," + myID + "," + ArticleID + "," + 0 + "," + 0 + "," + 0 + "," + Montant + "," + Montant + "," + 0 + ",0,'','" + LibelleSql + "')";
                        Globales.dbFAEG.Save_DataSet(sSQl);

                        // The confirmation names the article that was changed, chosen the same way
                        // as in the result label.
                        if (isBoni)
                        {
                            if (Globales.dbFAEG.Signaletique.SignDiocSocId != 10)
                                MessageBox.Show(Globales.Get_Translation(RM, "msgBox037", "L'écriture a été générée avec succès !") + "\n" + Globales.Get_Translation(RM, "msgBox038", "Le compte de l''article R19 a été modifié") + "\n" + "(" + NumeroDocument + ")", Globales.Get_Translation(RM, "msgBox023", "Préparation des comptes"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                            else
                                MessageBox.Show(Globales.Get_Translation(RM, "msgBox037", "L'écriture a été générée avec succès !") + "\n" + Globales.Get_Translation(RM, "msgBox059", "Le compte de l''article R120.01 a été modifié") + "\n" + "(" + NumeroDocument + ")", Globales.Get_Translation(RM, "msgBox023", "Préparation des comptes"), MessageBoxButtons.OK, MessageBoxIcon.Information);

                        }
                        else
                        {
                            if (Globales.dbFAEG.Signaletique.SignDiocSocId != 10)
                                MessageBox.Show(Globales.Get_Translation(RM, "msgBox037", "L'écriture a été générée avec succès !") + "\n" + Globales.Get_Translation(RM, "msgBox039", "Le compte de l''article D51 a été modifié") + "\n" + "(" + NumeroDocument + ")", Globales.Get_Translation(RM, "msgBox023", "Préparation des comptes"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                            else
                                MessageBox.Show(Globales.Get_Translation(RM, "msgBox037", "L'écriture a été générée avec succès !") + "\n" + Globales.Get_Translation(RM, "msgBox060", "Le compte de l''article D230.01 a été modifié") + "\n" + "(" + NumeroDocument + ")", Globales.Get_Translation(RM, "msgBox023", "Préparation des comptes"), MessageBoxButtons.OK, MessageBoxIcon.Information);

                        }
                        // Enregistrement Trace
                        Globales.dbFAEG.Save_DataSet("insert into traces (tracedtcrea,tracetype,tracetxt) values('" + DateTime.Now + "',2,'Préparation des comptes - Transfert " + Globales.dbFAEG.Signaletique.SignPeriode + "')");
                    }
                    else
                    {
                        // Reached when the article lookup returned no id; nothing has been
                        // inserted, but any earlier entry with this document number was already
                        // deleted.
                        MessageBox.Show(Globales.Get_Translation(RM, "msgBox032", "Impossible d'enregistrer les valeurs !") + "\n" + Globales.Get_Translation(RM, "msgBox033", "Référence à un article inexistant."), Globales.Get_Translation(RM, "msgBox023", "Préparation du budget"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    MessageBox.Show(Globales.Get_Translation(RM, "msgBox031", "Le total est égal à zéro, aucun article ne sera affecté !"), Globales.Get_Translation(RM, "msgBox023", "Préparation du budget"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                MessageBox.Show(Globales.Get_Translation(RM, "msgBox032", "Impossible d'enregistrer les valeurs !") + "\n" + Globales.Get_Translation(RM, "msgBox034", "Vous devez d'abord ouvrir l'exercice suivant") + " : " + exercice.ToString(), Globales.Get_Translation(RM, "msgBox023", "Préparation du budget"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        // Enregistrer les valeurs affichées
        private void ComptesPrepa_Save(int exercice)
        {
            // The article id stored with the row follows isBoni: Art19 for a surplus, ArtD51 for a
            // deficit.
            Int64 CarticleID = 0;
            if (isBoni)
                CarticleID = Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = '" + Globales.Art19 + "'");
            else
                CarticleID = Globales.dbFAEG.Get_DatasetScalarToLong("select cartid from items where cartnum = '" + Globales.ArtD51 + "'");

            double Recettes = 0;
            double Depenses = 0;
            double Corrige = 0;

            // Text that does not parse leaves the value at 0, so an empty correction is saved as
            // 0.
            Double.TryParse(lblRecettes.Text, out Recettes);
            Double.TryParse(lblDepenses.Text, out Depenses);
            Double.TryParse(lblMontCorrect.Text, out Corrige);

            // Deleting before inserting keeps a single comptes_prepa row per year, which
            // ComptesPrepa_Load reads back on the next opening.
            Globales.dbFAEG.Save_DataSet("delete * from comptes_prepa where periode = '" + exercice.ToString() + "'");

            string sSQl;

            sSQl = "insert into comptes_prepa (dtcrea, periode,recettes,depenses,correction,item) values('" + DateTime.Now + "','" + exercice.ToString() + "'," + Recettes + "," + Depenses + "," + Corrige + "," + CarticleID + ")";
            // A failure of the insert is shown in a message box; the state reset and the trace
            // below still run afterwards.
            try
            {
                Globales.dbFAEG.Save_DataSet(sSQl);
            }
            catch (Exception e)
            {
                MessageBox.Show("Erreur de connexion " + e.Message);
            }

            // Back to state 0, which disables the save button through Maintain_Icones.
            State = 0;
            Maintain_Icones();

            Globales.dbFAEG.Save_DataSet("insert into traces (tracedtcrea,tracetype,tracetxt) values('" + DateTime.Now + "',2,'Préparation des comptes - Transfert " + Globales.dbFAEG.Signaletique.SignPeriode + "')");

        }

        /// <summary>
        /// Applies the typed correction: parses the total and the correction, adds them, and
        /// rewrites the correction, corrected total and report fields. It always returns true.
        /// </summary>
        private bool ComptesPrepa_Valide(int exercice)
        {
            bool NoErr = true;
            double Correction;
            double Total;

            // An unparsable or empty field counts as 0, e.g. an empty correction leaves the
            // corrected total equal to the total.
            Double.TryParse(lblTotal.Text, out Total);
            Double.TryParse(lblMontCorrect.Text, out Correction);

            // The correction is added in both cases. Example: a deficit of 300 with correction 20
            // gives 320, and with correction -20 gives 280.
            Total = Total + Correction;

            // The correction is rewritten in the amount format, and the caret is moved to its end
            // so typing can go on.
            lblMontCorrect.Text = Correction.ToString(Globales.dbFAEG.Signaletique.AmountFormat);
            lblMontCorrect.SelectionStart = lblMontCorrect.TextLength;
            lblTotalCorrige.Text = Total.ToString(Globales.dbFAEG.Signaletique.AmountFormat);
            lblReport.Text = Total.ToString(Globales.dbFAEG.Signaletique.AmountFormat);

            // Marks a pending change so the save button becomes available.
            State = 2;
            Maintain_Icones();

            return NoErr;
        }

        // Maintenance des icones dans le gestionnaire d'icones
        private void Maintain_Icones()
        {
            // While loading or recalculating, the button keeps its current state.
            if (Loaded)
            {
                this.tsbExcedent_Save.Enabled = (State == 2);
            }
        }


        /// <summary>
        /// Runs on the Load event; all setup is done in the constructor.
        /// </summary>
        private void frmPrepaComptes_Load(System.Object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Repeats the field reset of ComptesPrepa_Init, then takes the totals from
        /// ComptesPrepa_Calcul instead of the saved row.
        /// </summary>
        private void tsbExcedent_Calcul_Click(System.Object sender, System.EventArgs e)
        {

            // Loaded is cleared so the recalculation does not touch the save button.
            Loaded = false;
            State = 0;
            isBoni = true;

            int annee = Convert.ToInt32(Globales.dbFAEG.Signaletique.SignPeriode);
            int exercice = Convert.ToInt32(Globales.dbFAEG.Signaletique.SignPeriode) - 1;
            this.Text = Globales.Get_Translation(RM, "msgBox023", "Préparation des comptes") + " " + annee.ToString();
            lblTotalRecettes.Text = Globales.Get_Translation(RM, "msgBox044", "Total des recettes de") + " " + exercice.ToString();
            lblTotalDepenses.Text = Globales.Get_Translation(RM, "msgBox045", "Total des recettes de") + " " + exercice.ToString();
            lblMontCorrect.Text = "";
            lblTotalCorrige.Text = "";
            lblReport.Text = "";
            // The report is left empty here; the transfer button fills it through
            // ComptesPrepa_Valide before posting.
            ComptesPrepa_Calcul(exercice);
            Loaded = true;
        }

        /// <summary>
        /// Handles a key press by doing nothing.
        /// </summary>
        private void MontR28D_02_KeyPress(Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// Filters what can be typed as the correction: digits, control characters such as
        /// backspace, the culture's decimal separator and the minus sign.
        /// </summary>
        private void lblMontCorrect_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // The return character (13) is swallowed here; validation on Enter is done in the
            // KeyDown handler.
            if (e.KeyChar == Convert.ToChar(13))
            {
                e.Handled = true;
                return;
            }

            // Char.IsNumber accepts more than the ASCII digits, so two such characters are
            // rejected explicitly.
            if (Char.IsNumber(e.KeyChar))
            {
                if (e.KeyChar == Convert.ToChar(178) || e.KeyChar == Convert.ToChar(179))
                    e.Handled = true;
                else
                    e.Handled = false;
                return;
            }

            // Control characters pass so that editing keys keep working.
            if (Char.IsControl(e.KeyChar))
            {
                e.Handled = false;
                return;
            }

            // Only the first character of the current culture's decimal separator is accepted, and
            // a minus sign may be typed anywhere.
            if (e.KeyChar == System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator[0] || e.KeyChar == '-')
            {
                e.Handled = false;
                return;
            }

            // Every other character is rejected.
            e.Handled = true;
            return;

        }

        /// <summary>
        /// Enter applies the correction at once, refreshing the corrected total and report, and
        /// keeps focus in the field.
        /// </summary>
        private void lblMontCorrect_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
            {
                // The argument is the previous year, matching the one the form displays.
                ComptesPrepa_Valide(Convert.ToInt32(Globales.dbFAEG.Signaletique.SignPeriode) - 1);
                Maintain_Icones();
                lblMontCorrect.Focus();
            }
        }

        /// <summary>
        /// Validation runs first so the saved correction matches the displayed totals; its result
        /// is always true.
        /// </summary>
        private void tsbExcedent_Save_Click(System.Object sender, System.EventArgs e)
        {
            if (ComptesPrepa_Valide(Convert.ToInt32(Globales.dbFAEG.Signaletique.SignPeriode) - 1))
                ComptesPrepa_Save(Convert.ToInt32(Globales.dbFAEG.Signaletique.SignPeriode) - 1);
        }

        /// <summary>
        /// KeyPreview is on, so these shortcuts reach the form even while the correction field has
        /// focus.
        /// </summary>
        private void frmPrepaComptes_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Escape or Alt+F4 closes the window without saving.
            if (e.KeyCode == Keys.Escape || (e.Alt && (e.KeyCode == Keys.F4)))
            {
                this.Close();
            }
            else if (e.Control)
            {
                // Ctrl+S saves straight away, without the ComptesPrepa_Valide step the toolbar
                // button runs first.
                switch (e.KeyCode)
                {
                    case Keys.S:
                        ComptesPrepa_Save(Convert.ToInt32(Globales.dbFAEG.Signaletique.SignPeriode) - 1);
                        break;
                }
            }
            else
            {
                // Without Ctrl, the Page Down key (Keys.Next) also saves directly.
                switch (e.KeyCode)
                {
                    case Keys.Next:
                        ComptesPrepa_Save(Convert.ToInt32(Globales.dbFAEG.Signaletique.SignPeriode) - 1);
                        break;
                }
            }
        }

        /// <summary>
        /// Handles a mouse hover by doing nothing, as does the next handler.
        /// </summary>
        private void lblR19_01_MouseHover(System.Object sender, EventArgs e)
        {
        }
        private void lblD51_01_MouseHover(System.Object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Posts the corrected result as an entry in the current period.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            // Validation uses the previous year while the transfer receives the current period,
            // which is the year the entry is posted in.
            if (ComptesPrepa_Valide(Convert.ToInt32(Globales.dbFAEG.Signaletique.SignPeriode) - 1))
                ComptesPrepa_Transfert(Convert.ToInt32(Globales.dbFAEG.Signaletique.SignPeriode));

        }
    }
}
