/*
 * Builds two Crystal Reports budget editions for the current period and shows them in the form's
 * report viewer. Both methods follow the same path: they load an .rpt file into rpdEditions, fill
 * each subreport through data sources from SQL queries and through formula fields set to quoted
 * string literals, compute running totals from scalar sums, and only then attach the document to
 * crvEditions and refresh it. The period, the church council's identity fields and the amount
 * format come from the shared VariablesGlobales.Globales.dbFAEG.Signaletique object, which one
 * method also writes back to. The first method catches and displays errors; the second lets them
 * propagate to its caller.
 */
using System;
using CrystalDecisions.CrystalReports.Engine;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Windows.Forms;


namespace MILELIN
{
    public partial class frmEditions : Form
    {
        /// <summary>
        /// Fills the official budget report page by page: identity header, period summary with a
        /// reconciled total, receipt list, three expense lists split by cartpageco range, a balance
        /// block and a signature page. Every formula value is wrapped in single quotes because
        /// Crystal reads the field text as a formula, so it must be a string literal.
        /// </summary>
        private void Editions_Budgets_Officiels_Modele2(int paramcpt)
        {

            string w_SecrFR, w_MaireFR, w_GreffFR, w_PresiFR,w_exerciceprec;
            System.Data.DataSet mydataset;

            string strsqlliste = null;
            double montant = 0;
            double valeur = 0;
            // Period minus two, used for the receipt page's earlier-year column; for period "2024"
            // this gives "2022". Convert.ToInt32 throws on a non-numeric period, and because this
            // line sits outside the try block that exception reaches the caller rather than the
            // message box.
            w_exerciceprec = (Convert.ToInt32(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode) - 2).ToString();
            // Signature titles are fixed French strings, not read from the database, and are
            // inserted unescaped, so they must not contain an apostrophe.
            w_SecrFR = "Secrétaire";
            w_MaireFR = "Bourgmestre";
            w_GreffFR = "Greffier";
            w_PresiFR = "Président";

            // Called with the current period before the report is loaded and outside the try
            // block, so anything it throws is not caught here.
            VariablesGlobales.Globales.Set_Items_Budgets(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode);
            try
            {
                // Chargement du rapport
                rpdEditions.Load(VariablesGlobales.Globales.AppParam.appReportPath + "Report_Budgets_Officiels_FR.rpt");
                // Initialisation des données a passer
                montant = 0;

                // Page 00
                rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleProvince"].Text = "'Province de " + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrProv.Replace("'", "''") + "'";
                // Replace doubles each apostrophe so that a place name such as "Val-d'Or" does not
                // close the Crystal string literal early and break the formula.
                rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleArrondissement"].Text = "'Arrondissement de " + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrArro.Replace("'", "''") + "'";
                rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleDiocese"].Text = "'Diocèse de " + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrDioc.Replace("'", "''") + "'";
                rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleCommune"].Text = "'Commune de " + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrLoc.Replace("'", "''") + "'";
                // The period goes in without escaping, so it is expected to be plain digits, as
                // the Convert.ToInt32 calls elsewhere also require.
                rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleExercice"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "'";
                rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleNomCourt"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrName.Replace("'", "''") + "'";
                // The apostrophe belonging to the fixed text is already written doubled inside the
                // literal, while the name itself is escaped separately.
                rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleNomLong"].Text = "' FABRIQUE DE L''EGLISE " + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrName.Replace("'", "''") + "'";
                // Street and number are joined with a space before escaping, so one Replace covers
                // both parts; the locality line below does the same with " - " between postcode
                // and town.
                rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleAdresse"].Text = "'" + (VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrRue + " " + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrNumero).Replace("'", "''") + "'";
                rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleLocalite"].Text = "'" + (VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrPoCo + " - " + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrLoc).Replace("'", "''") + "'";

                // Page 01
                strsqlliste = "select budgjust01,budgjust02,budgjust03,budgjust04 from budgets_items where budgperiode = '" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "'";
                // The Page_01 rows come only from budgets_items rows whose budgperiode equals the
                // current period.
                mydataset = VariablesGlobales.Globales.dbFAEG.Get_Dataset(strsqlliste);
                // OpenSubreport returns the subreport's own document, and binding the first table
                // of the DataSet is what feeds the subreport's detail fields.
                rpdEditions.OpenSubreport("Page_01").SetDataSource(mydataset.Tables[0]);
                rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["FormuleExercice"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "'";
                // Earlier-year headings are derived from the period by subtraction; for 2024 the
                // three fields show 2023, 2022 and 2021.
                rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["FormuleExerciceM1"].Text = "'" + (Convert.ToInt32(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode) - 1).ToString() + "'";
                rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["FormuleExerciceM2"].Text = "'" + (Convert.ToInt32(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode) - 2).ToString() + "'";
                rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["FormuleExerciceM3"].Text = "'" + (Convert.ToInt32(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode) - 3).ToString() + "'";

                // Each scalar query reads one column of the period's budgets_items row; montant
                // was reset to 0 at the start of the try block, so it accumulates only this page's
                // figures.
                valeur = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select budgreliq as total from budgets_items where budgperiode = '" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "'");
                montant += valeur;
                // Page_01 amounts use the configurable AmountFormat, whereas every later page uses
                // the fixed "###,###,##0.00" pattern.
                rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["FormuleReliquatM2"].Text = "'" + valeur.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat) + "'";

                valeur = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select budgsubspen as total from budgets_items where budgperiode = '" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "'");
                montant += valeur;
                rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["FormuleSubsideM2"].Text = "'" + valeur.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat) + "'";

                valeur = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select budgsubsant as total from budgets_items where budgperiode = '" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "'");
                montant += valeur;
                rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["FormuleSubsideM3"].Text = "'" + valeur.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat) + "'";

                // The article 52 value is added to the running total like the three previous
                // amounts.
                valeur = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select budgart52 as total from budgets_items where budgperiode = '" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "'");
                montant += valeur;
                rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["FormuleArt52M1"].Text = "'" + valeur.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat) + "'";
                // The article 20 value is the only one subtracted from the running total.
                valeur = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select budgart20 as total from budgets_items where budgperiode = '" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "'");
                montant -= valeur;
                rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["FormuleArt20M1"].Text = "'" + valeur.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat) + "'";
                // Reconciled total is reliquat + two subsidies + art52 − art20; with 1000, 200,
                // 300, 50 and 100 it shows 1450 in AmountFormat.
                rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["FormuleTotal"].Text = "'" + montant.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat) + "'";

                // Page 02.01
                strsqlliste = "select carttype,cartcha,cartniv,cartcla,cartnum,cartpageco,cartnamebudfr as cartnamefr,cartnamebudnl as cartnamenl,cartrealact,cartbudgact,cartbudgmod,cartecart,cartecartpct from items where carttype = 1 and cartdeleted = false order by cartnum";
                // Receipt items are rows with carttype 1 that are not flagged deleted, ordered by
                // cartnum; the budget-name columns are aliased to cartnamefr and cartnamenl so the
                // subreport sees the same column names as the expense pages, which select those
                // columns directly.
                mydataset = VariablesGlobales.Globales.dbFAEG.Get_Dataset(strsqlliste);
                rpdEditions.OpenSubreport("Recettes_01").SetDataSource(mydataset.Tables[0]);
                // Despite its field name, this heading receives the period minus two computed at
                // the top of the method.
                rpdEditions.Subreports["Recettes_01"].DataDefinition.FormulaFields["FormuleRecettesExercicePenult"].Text = "'" + w_exerciceprec + "'";
                rpdEditions.Subreports["Recettes_01"].DataDefinition.FormulaFields["FormuleRecettesExercice"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "'";
                // From here montant is overwritten by each query instead of accumulated. These
                // sums filter only on cartcla and the deleted flag, with no carttype or period
                // condition.
                montant = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgact) as total from items where cartcla = 1 and cartdeleted = false");
                // Grouped with two decimals, using the current culture's separators; 1234567.5
                // becomes "1,234,567.50" under an English culture.
                rpdEditions.Subreports["Recettes_01"].DataDefinition.FormulaFields["FormuleBudgOrd"].Text = "'" + montant.ToString("###,###,##0.00") + "'";
                montant = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartrealact) as total from items where cartcla = 1 and cartdeleted = false");
                rpdEditions.Subreports["Recettes_01"].DataDefinition.FormulaFields["FormuleRealOrd"].Text = "'" + montant.ToString("###,###,##0.00") + "'";
                // Class 2 totals mirror the class 1 pair above: budgeted amount first, realised
                // amount second.
                montant = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgact) as total from items where cartcla = 2 and cartdeleted = false");
                rpdEditions.Subreports["Recettes_01"].DataDefinition.FormulaFields["FormuleBudgExt"].Text = "'" + montant.ToString("###,###,##0.00") + "'";
                montant = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartrealact) as total from items where cartcla = 2 and cartdeleted = false");
                rpdEditions.Subreports["Recettes_01"].DataDefinition.FormulaFields["FormuleRealExt"].Text = "'" + montant.ToString("###,###,##0.00") + "'";

                // Page 02.02
                strsqlliste = "select carttype,cartcha,cartniv,cartcla,cartnum,cartpageco,cartnamefr,cartnamenl,cartrealact,cartbudgact,cartbudgmod,cartecart,cartecartpct from items where carttype = 2 and cartpageco >= 21 and cartpageco <= 29 and cartdeleted = false order by cartnum";
                // First expense page takes carttype 2 items whose cartpageco lies between 21 and
                // 29 inclusive; unlike the receipt page it uses cartnamefr/cartnamenl, not the
                // budget-name columns.
                mydataset = VariablesGlobales.Globales.dbFAEG.Get_Dataset(strsqlliste);
                rpdEditions.OpenSubreport("Depenses_01").SetDataSource(mydataset.Tables[0]);
                rpdEditions.Subreports["Depenses_01"].DataDefinition.FormulaFields["FormuleDepensesExercice"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "'";

                // Page 02.03
                strsqlliste = "select carttype,cartcha,cartniv,cartcla,cartnum,cartpageco,cartnamefr,cartnamenl,cartrealact,cartbudgact,cartbudgmod,cartecart,cartecartpct from items where carttype = 2 and cartpageco >= 31 and cartpageco <= 39 and cartdeleted = false order by cartnum";
                // Second expense page covers cartpageco 31 to 39, so the three expense pages split
                // carttype 2 items into disjoint bands; an item with a cartpageco outside 21–29,
                // 31–39 and 41–49 appears on none of them.
                mydataset = VariablesGlobales.Globales.dbFAEG.Get_Dataset(strsqlliste);
                rpdEditions.OpenSubreport("Depenses_02").SetDataSource(mydataset.Tables[0]);
                rpdEditions.Subreports["Depenses_02"].DataDefinition.FormulaFields["FormuleDepensesExercice"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "'";
                // The first pair of carry-over fields sums class 6 alone, budgeted and realised.
                montant = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgact) as total from items where cartcla = 6 and cartdeleted = false");
                rpdEditions.Subreports["Depenses_02"].DataDefinition.FormulaFields["FormuleDepenseReport01"].Text = "'" + montant.ToString("###,###,##0.00") + "'";
                montant = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartrealact) as total from items where cartcla = 6 and cartdeleted = false");
                rpdEditions.Subreports["Depenses_02"].DataDefinition.FormulaFields["FormuleDepenseReport02"].Text = "'" + montant.ToString("###,###,##0.00") + "'";
                // The second pair widens the range to classes 6 through 8 inclusive.
                montant = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgact) as total from items where cartcla >= 6 and cartcla <= 8 and cartdeleted = false");
                rpdEditions.Subreports["Depenses_02"].DataDefinition.FormulaFields["FormuleDepenseReport03"].Text = "'" + montant.ToString("###,###,##0.00") + "'";
                montant = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartrealact) as total from items where cartcla >= 6 and cartcla <= 8 and cartdeleted = false");
                rpdEditions.Subreports["Depenses_02"].DataDefinition.FormulaFields["FormuleDepenseReport04"].Text = "'" + montant.ToString("###,###,##0.00") + "'";

                // Page 02.04
                strsqlliste = "select carttype,cartcha,cartniv,cartcla,cartnum,cartpageco,cartnamefr,cartnamenl,cartrealact,cartbudgact,cartbudgmod,cartecart,cartecartpct from items where carttype = 2 and cartpageco >= 41 and cartpageco <= 49 and cartdeleted = false order by cartnum";
                // Third expense page covers cartpageco 41 to 49 and also carries the summary and
                // balance fields.
                mydataset = VariablesGlobales.Globales.dbFAEG.Get_Dataset(strsqlliste);
                rpdEditions.OpenSubreport("Depenses_03").SetDataSource(mydataset.Tables[0]);
                rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleExercice"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "'";
                // This page's earlier-year field uses period minus one, not the minus two used on
                // the receipt page.
                rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleExercicePenultieme"].Text = "'" + (Convert.ToInt32(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode) - 1).ToString() + "'";
                // The place label is a fixed literal, unlike the Page_00 commune, which comes from
                // Signaletique.
                rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleLieu"].Text = "'Commune'";

                montant = 0;
                // Subtotal pairs by class range: 3–5, then 6–8, then 9 alone; each pair gives the
                // budgeted sum (…1) and the realised sum (…2).
                montant = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgact) as total from items where cartcla >= 3 and cartcla <= 5 and cartdeleted = false");
                rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleSousTot11"].Text = "'" + montant.ToString("###,###,##0.00") + "'";
                montant = 0;
                montant = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartrealact) as total from items where cartcla >= 3 and cartcla <= 5 and cartdeleted = false");
                rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleSousTot12"].Text = "'" + montant.ToString("###,###,##0.00") + "'";
                montant = 0;
                montant = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgact) as total from items where cartcla >= 6 and cartcla <= 8 and cartdeleted = false");
                rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleSousTot21"].Text = "'" + montant.ToString("###,###,##0.00") + "'";
                montant = 0;
                montant = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartrealact) as total from items where cartcla >= 6 and cartcla <= 8 and cartdeleted = false");
                rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleSousTot22"].Text = "'" + montant.ToString("###,###,##0.00") + "'";
                montant = 0;
                montant = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgact) as total from items where cartcla = 9 and cartdeleted = false");
                rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleSousTot31"].Text = "'" + montant.ToString("###,###,##0.00") + "'";
                montant = 0;
                montant = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartrealact) as total from items where cartcla = 9 and cartdeleted = false");
                rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleSousTot32"].Text = "'" + montant.ToString("###,###,##0.00") + "'";
                montant = 0;
                // The expense grand totals cover every non-deleted carttype 2 item, whatever its
                // cartpageco band or class.
                montant = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgact) as total from items where carttype = 2 and cartdeleted = false");
                rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleTot11"].Text = "'" + montant.ToString("###,###,##0.00") + "'";
                montant = 0;
                montant = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartrealact) as total from items where carttype = 2 and cartdeleted = false");
                rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleTot12"].Text = "'" + montant.ToString("###,###,##0.00") + "'";

                // Receipt and expense totals are kept in separate variables because the balance
                // below needs both after they have been displayed.
                double st01 = 0, st02 = 0, st51 = 0, st52 = 0;
                st01 = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgact) as total from items where carttype = 1 and cartdeleted = false");
                rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleSousTot41"].Text = "'" + st01.ToString("###,###,##0.00") + "'";
                st02 = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartrealact) as total from items where carttype = 1 and cartdeleted = false");
                rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleSousTot42"].Text = "'" + st02.ToString("###,###,##0.00") + "'";
                // Same query as the one behind FormuleTot11, so the expense subtotal here matches
                // that grand total.
                st51 = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgact) as total from items where carttype = 2 and cartdeleted = false");
                rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleSousTot51"].Text = "'" + st51.ToString("###,###,##0.00") + "'";
                st52 = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartrealact) as total from items where carttype = 2 and cartdeleted = false");
                rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleSousTot52"].Text = "'" + st52.ToString("###,###,##0.00") + "'";
                // Balance is receipts minus expenses; budgeted receipts of 10,000.00 against
                // budgeted expenses of 9,500.00 show 500.00, and a deficit shows with a leading
                // minus sign.
                montant = (st01 - st51);
                rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleTot21"].Text = "'" + montant.ToString("###,###,##0.00") + "'";
                montant = (st02 - st52);
                rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleTot22"].Text = "'" + montant.ToString("###,###,##0.00") + "'";

                // Page 03
                rpdEditions.Subreports["Page_02"].DataDefinition.FormulaFields["FormuleExercice"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "'";
                rpdEditions.Subreports["Page_02"].DataDefinition.FormulaFields["FormuleCommune"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrLoc.Replace("'", "''") + "'";
                // Each signature field takes one of the fixed titles assigned at the start of the
                // method.
                rpdEditions.Subreports["Page_02"].DataDefinition.FormulaFields["FormuleSecretaire"].Text = "'" + w_SecrFR + "'";
                rpdEditions.Subreports["Page_02"].DataDefinition.FormulaFields["FormuleBourgmestre"].Text = "'" + w_MaireFR + "'";
                rpdEditions.Subreports["Page_02"].DataDefinition.FormulaFields["FormuleGreffier"].Text = "'" + w_GreffFR + "'";
                rpdEditions.Subreports["Page_02"].DataDefinition.FormulaFields["FormulePresident"].Text = "'" + w_PresiFR + "'";

                // The document is attached to the viewer only after every subreport has its data
                // and formulas, so an exception earlier in the block leaves the viewer's previous
                // source in place.
                crvEditions.ReportSource = rpdEditions;
                crvEditions.Refresh();
            }
            catch
                (Exception Ex)
            {
                // Any failure inside the try block, from loading the .rpt to a missing subreport
                // or formula field name or a failed query, is reported here with the exception
                // text, and the method then returns normally.
                MessageBox.Show(Ex.Message + "\nImpossible de continuer !");
            }
        }

        /// <summary>
        /// Builds the budget-modification report: a bilingual header, four lists of positive and
        /// negative modifications for receipts and expenses, and a balance of initial budget plus
        /// modifications. It has no try/catch, so a failing query, a missing subreport or an empty
        /// signaletique table throws to the caller.
        /// </summary>
        private void Editions_BudgetsModif_Executif(int paramreg)
        {
            System.Data.DataSet mydataset, dt;
            string strsqlliste;

            // Runs for the current period before the report is loaded.
            VariablesGlobales.Globales.Set_Items_BudgetsModif(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode);
            // Chargement du rapport
            rpdEditions.Load(VariablesGlobales.Globales.AppParam.appReportPath + "Report_Budgets_ModifExecutif.rpt");
            // Initialisation des données a passer
            // Page 00
            dt = VariablesGlobales.Globales.dbFAEG.Get_Dataset("select * from signaletique");
            // Side effect on shared state: the diocese value in the global Signaletique object is
            // replaced from the stored diocese id, so later code reading SignFabrDioc sees this
            // value. Rows[0] requires at least one row in signaletique; an empty table throws
            // IndexOutOfRangeException.
            VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrDioc = VariablesGlobales.Globales.Get_ParamDiocese(Convert.ToInt64(dt.Tables[0].Rows[0]["SignFabrDiocId"].ToString()));
            // Each header label comes as a pair, the plain field taking the "FR" lookup and the
            // field suffixed 2 the "NL" lookup, both escaped for the Crystal literal.
            rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleDiocese"].Text = "'" + VariablesGlobales.Globales.Get_ParamDiocese(Convert.ToInt64(dt.Tables[0].Rows[0]["SignFabrDiocId"].ToString()), "FR").Replace("'", "''") + "'"; 
            rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleDiocese2"].Text = "'" + VariablesGlobales.Globales.Get_ParamDiocese(Convert.ToInt64(dt.Tables[0].Rows[0]["SignFabrDiocId"].ToString()), "NL").Replace("'", "''") + "'"; 
            rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleProvince"].Text = "'" + VariablesGlobales.Globales.Get_ParamProvince(Convert.ToInt64(dt.Tables[0].Rows[0]["SignFabrProvId"].ToString()), "FR").Replace("'", "''") + "'"; 
            rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleProvince2"].Text = "'" + VariablesGlobales.Globales.Get_ParamProvince(Convert.ToInt64(dt.Tables[0].Rows[0]["SignFabrProvId"].ToString()), "NL").Replace("'", "''") + "'";
            // Commune and parish names are read from the freshly loaded signaletique row rather
            // than from the in-memory Signaletique object.
            rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleCommune"].Text = "'" + dt.Tables[0].Rows[0]["signfabrloc"].ToString().Replace("'", "''") + "'";
            rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleParoisse"].Text = "'" + dt.Tables[0].Rows[0]["signfabrnamefr"].ToString().Replace("'", "''") + "'";
            rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleParoisse2"].Text = "'" + dt.Tables[0].Rows[0]["signfabrnamenl"].ToString().Replace("'", "''") + "'";
            // Here the period is escaped, although a numeric period has no apostrophes to double.
            rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleExercice"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode.Replace("'", "''") + "'"; 
            rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleNomCourt"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrName.Replace("'", "''") + "'";
            // Page 01
            rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["FormuleExercice"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "'";
            // Expense modifications joined to their items through budgmoditeid = cartid,
            // restricted to the period and to non-deleted items; only strictly positive amounts go
            // to the increase list.
            strsqlliste = "select cartnum,cartcla,cartnamebudfr,cartnamebudnl,cartbudgact,budgmodmont from budgets_items_modif,items " +
                    "where budgmoditeid = cartid " +
                    "and carttype = 2 " +
                    "and cartdeleted = false " +
                    "and budgmodperiode = '" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode.Replace("'", "''") +
                    "' and budgmodmont > 0 " +
                    "order by cartnum";
            mydataset = VariablesGlobales.Globales.dbFAEG.Get_Dataset(strsqlliste);
            // Unlike the first method, the data source is set through the Subreports indexer
            // instead of OpenSubreport; both hand the table to the same subreport.
            rpdEditions.Subreports["DepensesP"].SetDataSource(mydataset.Tables[0]);

            // Negative modifications are negated in SQL so the decrease list shows positive
            // figures; a modification of −250 appears as 250. Rows with budgmodmont exactly 0 fall
            // into neither list.
            strsqlliste = "select cartnum,cartcla,cartnamebudfr,cartnamebudnl,cartbudgact,(-budgmodmont) as budgmodmont from budgets_items_modif,items " +
                    "where budgmoditeid = cartid " +
                    "and carttype = 2 " +
                    "and cartdeleted = false " +
                    "and budgmodperiode = '" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode.Replace("'", "''") +
                    "' and budgmodmont < 0 " +
                    "order by cartnum";
            mydataset = VariablesGlobales.Globales.dbFAEG.Get_Dataset(strsqlliste);
            rpdEditions.Subreports["DepensesM"].SetDataSource(mydataset.Tables[0]);
            // The receipt lists repeat the same positive and negative split with carttype 1.
            strsqlliste = "select cartnum,cartcla,cartnamebudfr,cartnamebudnl,cartbudgact,budgmodmont from budgets_items_modif,items " +
                    "where budgmoditeid = cartid " +
                    "and carttype = 1 " +
                    "and cartdeleted = false " +
                    "and budgmodperiode = '" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode.Replace("'", "''") +
                    "' and budgmodmont > 0 " +
                    "order by cartnum";
            mydataset = VariablesGlobales.Globales.dbFAEG.Get_Dataset(strsqlliste);
            rpdEditions.Subreports["RecettesP"].SetDataSource(mydataset.Tables[0]);

            strsqlliste = "select cartnum,cartcla,cartnamebudfr,cartnamebudnl,cartbudgact,(-budgmodmont) as budgmodmont from budgets_items_modif,items " +
                    "where budgmoditeid = cartid " +
                    "and carttype = 1 " +
                    "and cartdeleted = false " +
                    "and budgmodperiode = '" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode.Replace("'", "''") +
                    "' and budgmodmont < 0 " +
                    "order by cartnum";
            mydataset = VariablesGlobales.Globales.dbFAEG.Get_Dataset(strsqlliste);
            rpdEditions.Subreports["RecettesM"].SetDataSource(mydataset.Tables[0]);
            // Page 02
            double montant = 0, total = 0, total1 = 0;
            // Initial receipt budget comes from budgets_items_details for the period, not from the
            // modification table.
            montant = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(budgdetbudact) as total from budgets_items_details,items " +
                    "where budgdetiteid = cartid " +
                    "and carttype = 1 " +
                    "and budgdetperiode = '" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode.Replace("'", "''") + "'");
            // total accumulates the receipts side and total1 the expenses side, so the two sides
            // are computed independently before the final difference.
            total = montant;
            rpdEditions.Subreports["Balance"].DataDefinition.FormulaFields["BudInitRec"].Text = "'" + montant.ToString("###,###,##0.00") + "'";

            montant = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(budgmodmont) as total from budgets_items_modif,items " +
                    "where budgmoditeid = cartid " +
                    "and carttype = 1 " +
                    "and budgmodperiode = '" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode.Replace("'", "''") + "' and budgmodmont > 0");
            total += montant;
            rpdEditions.Subreports["Balance"].DataDefinition.FormulaFields["RecettesP"].Text = "'" + montant.ToString("###,###,##0.00") + "'";

            // sum(-budgmodmont) over negative rows yields the size of the decreases as a positive
            // number, which is then subtracted from the running total.
            montant = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(-budgmodmont) as total from budgets_items_modif,items " +
                    "where budgmoditeid = cartid " +
                    "and carttype = 1 " +
                    "and budgmodperiode = '" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode.Replace("'", "''") + "' and budgmodmont < 0");
            total -= montant;
            rpdEditions.Subreports["Balance"].DataDefinition.FormulaFields["RecettesM"].Text = "'" + montant.ToString("###,###,##0.00") + "'";
            // Revised receipts = initial + increases − decreases; 10,000.00 + 1,500.00 − 400.00
            // gives 11,100.00.
            rpdEditions.Subreports["Balance"].DataDefinition.FormulaFields["RecettesTot"].Text = "'" + total.ToString("###,###,##0.00") + "'";

            montant = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(budgdetbudact) as total from budgets_items_details,items " +
                    "where budgdetiteid = cartid " +
                    "and carttype = 2 " +
                    "and budgdetperiode = '" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode.Replace("'", "''") + "'");
            // Expense side starts from the initial expense budget in the same way, from
            // budgets_items_details with carttype 2.
            total1 = montant;
            rpdEditions.Subreports["Balance"].DataDefinition.FormulaFields["BudInitDep"].Text = "'" + montant.ToString("###,###,##0.00") + "'";

            montant = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(budgmodmont) as total from budgets_items_modif,items " +
                    "where budgmoditeid = cartid " +
                    "and carttype = 2 " +
                    "and budgmodperiode = '" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode.Replace("'", "''") + "' and budgmodmont > 0");
            total1 += montant;
            rpdEditions.Subreports["Balance"].DataDefinition.FormulaFields["DepensesP"].Text = "'" + montant.ToString("###,###,##0.00") + "'";

            montant = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(-budgmodmont) as total from budgets_items_modif,items " +
                    "where budgmoditeid = cartid " +
                    "and carttype = 2 " +
                    "and budgmodperiode = '" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode.Replace("'", "''") + "' and budgmodmont < 0");
            total1 -= montant;
            rpdEditions.Subreports["Balance"].DataDefinition.FormulaFields["DepensesM"].Text = "'" + montant.ToString("###,###,##0.00") + "'";
            rpdEditions.Subreports["Balance"].DataDefinition.FormulaFields["DepensesTot"].Text = "'" + total1.ToString("###,###,##0.00") + "'";

            // Final balance is revised receipts minus revised expenses; 11,100.00 against
            // 10,800.00 gives 300.00.
            total -= total1;
            rpdEditions.Subreports["Balance"].DataDefinition.FormulaFields["Solde"].Text = "'" + total.ToString("###,###,##0.00") + "'";

            // As in the first method, the viewer receives the document only after every subreport
            // has been filled.
            crvEditions.ReportSource = rpdEditions;
            crvEditions.Refresh();
        }

    }
}
