/*
 * Fills a Crystal Reports budget report for the current period and shows it in the form's viewer.
 * It loads one of two .rpt templates by the region code of the signaletique record, then fills the
 * title page, the receipts page and three expense pages. Each of these gets a data table read from
 * the items table and formula fields holding quoted text or totals formatted as strings. The
 * period, region and names come from the shared global signaletique object, and every query and
 * sum runs against the global database connection. Only after every subreport is filled is the
 * report handed to the viewer and refreshed.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace MILELIN
{
    public partial class frmEditions : System.Windows.Forms.Form
    {
        //---------------------------
        //-- CALCUL/IMPRIM LE RAPPORT
        //---------------------------

        private void Editions_Budgets_Officiels_Comm01(int paramcpt)
        {
            // The four signature labels are read through the form's resource manager, with the
            // French text as the fallback. They go unchanged into Page_02's formulas at the end.
            string paramSecr = VariablesGlobales.Globales.Get_Translation(this.RM, "msgLab002", "Secrétaire");
            string paramBourg = VariablesGlobales.Globales.Get_Translation(this.RM, "msgLab003", "Bourgmestre");
            string paramGreffier = VariablesGlobales.Globales.Get_Translation(this.RM, "msgLab004", "Greffier");
            string paramPresident = VariablesGlobales.Globales.Get_Translation(this.RM, "msgLab005", "Président");
            // Two periods before the current one, as text. For example, a SignPeriode of "2024"
            // gives "2022". A SignPeriode that is not numeric throws here, before the try block,
            // so that exception escapes this method.
            string paramException = (Convert.ToInt32(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode) -2).ToString();

            //--- Récupéré l'ensemble des Ettiquettes qui est français et éditées en FR et les Etiquettes qui sont en Flamand pour les éditions en Flam
            VariablesGlobales.Globales.Set_Items_Budgets(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode);

            // nombreLignes is reused as the holder of each single sum before it is formatted into
            // a formula. It does not count lines.
            string Requetesql = "";
            double nombreLignes = 0.00;
            DataSet dstSignaletique, temp01;
            double totalgene10; 
            double totalgene20; 
            double totalgene30; 
            double totalgene40; 
            double totalgene50; 
            double totalgene60;

            try
            {

                // Region 1 loads template 01 and region 3 loads template 03. For any other value
                // no Load runs here, so the code below acts on whatever rpdEditions already holds.
                switch (VariablesGlobales.Globales.dbFAEG.Signaletique.SignProvRegion)
                {
                    case 1:
                        this.rpdEditions.Load(VariablesGlobales.Globales.AppParam.appReportPath + "Report01_Budget_Officiel.rpt");
                        break;

                    case 3:
                        this.rpdEditions.Load(VariablesGlobales.Globales.AppParam.appReportPath + "Report03_Budget_Officiel.rpt");
                        break;
                }

                nombreLignes = 0.00;
                // Only the first row of this table is read below. An empty table throws on
                // Rows[0], and the catch block reports it.
                dstSignaletique = VariablesGlobales.Globales.dbFAEG.Get_Dataset("select * from signaletique order by signid");

                switch (VariablesGlobales.Globales.dbFAEG.Signaletique.SignProvRegion)
                {
                    case 1:
                        // The diocese and province ids are read as text, then parsed to long, then
                        // looked up in French. Each single quote is doubled because the result is
                        // wrapped in a Crystal formula string literal delimited by single quotes.
                        this.rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleDiocese"].Text = "'" + VariablesGlobales.Globales.Get_ParamDiocese(Convert.ToInt64(dstSignaletique.Tables[0].Rows[0]["signfabrdiocid"].ToString()), "FR").Replace("'", "''") + "'";
                        this.rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleProvince"].Text = "'" + VariablesGlobales.Globales.Get_ParamProvince(Convert.ToInt64(dstSignaletique.Tables[0].Rows[0]["signfabrprovid"].ToString()), "FR").Replace("'", "''") + "'";
                        this.rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleParoisse"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrNameFR.Replace("'", "''") + "'";
                        break;

                    case 3:
                        // Same as region 1, but the diocese and province lookups use "NL" and the
                        // parish name comes from the Dutch name field.
                        this.rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleDiocese"].Text = "'" + VariablesGlobales.Globales.Get_ParamDiocese(Convert.ToInt64(dstSignaletique.Tables[0].Rows[0]["signfabrdiocid"].ToString()), "NL").Replace("'", "''") + "'";
                        this.rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleProvince"].Text = "'" + VariablesGlobales.Globales.Get_ParamProvince(Convert.ToInt64(dstSignaletique.Tables[0].Rows[0]["signfabrprovid"].ToString()), "NL").Replace("'", "''") + "'";
                        this.rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleParoisse"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrNameNL.Replace("'", "''") + "'";
                        break;
                }

                // The commune and the current period are set for every region, after the
                // region-specific title fields.
                this.rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleCommune"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrLoc.Replace("'", "''") + "'";
                this.rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleExercice"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "'";
                // Page_01 shows the previous period, one less than SignPeriode. For example, 2024
                // gives "2023".
                this.rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["FormuleExercice"].Text = "'" + (Convert.ToInt32(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode)-1).ToString() + "'";

                // Receipts are the non-deleted items with carttype 1, in cartnum order. The
                // budget-specific name columns are aliased to cartnamefr and cartnamenl, so this
                // table has the same column names as the expense queries further down.
                Requetesql = "select carttype,cartcha,cartniv,cartcla,cartnum,cartpageco,cartnamebudfr as cartnamefr,cartnamebudnl as cartnamenl,cartrealact,cartbudgact,cartbudgmod,cartecart,cartecartpct from items where carttype = 1 and cartdeleted = false order by cartnum";
                temp01 = VariablesGlobales.Globales.dbFAEG.Get_Dataset(Requetesql);
                this.rpdEditions.OpenSubreport("Recettes_01").SetDataSource(temp01.Tables[0]);
                // The receipts page carries two periods: SignPeriode minus two from
                // paramException, and SignPeriode itself.
                this.rpdEditions.Subreports["Recettes_01"].DataDefinition.FormulaFields["FormuleRecettesExercicePenult"].Text = "'" + paramException + "'";
                this.rpdEditions.Subreports["Recettes_01"].DataDefinition.FormulaFields["FormuleRecettesExercice"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "'";
                // These sums split receipts by cartcla: class 1 feeds the Ord formulas and class 2
                // feeds the Ext formulas. cartbudgact feeds the Budg fields and cartrealact feeds
                // the Real fields. With the pattern ###,###,##0.00 and an en-US culture,
                // 1234567.891 prints as 1,234,567.89 and zero prints as 0.00. The separators
                // follow the current culture.
                nombreLignes = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgact) as total from items where cartcla = 1 and cartdeleted = false");
                this.rpdEditions.Subreports["Recettes_01"].DataDefinition.FormulaFields["FormuleBudgOrd"].Text = "'" + nombreLignes.ToString("###,###,##0.00") + "'";
                nombreLignes = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartrealact) as total from items where cartcla = 1 and cartdeleted = false");
                this.rpdEditions.Subreports["Recettes_01"].DataDefinition.FormulaFields["FormuleRealOrd"].Text = "'" + nombreLignes.ToString("###,###,##0.00") + "'";

                nombreLignes = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgact) as total from items where cartcla = 2 and cartdeleted = false");
                this.rpdEditions.Subreports["Recettes_01"].DataDefinition.FormulaFields["FormuleBudgExt"].Text = "'" + nombreLignes.ToString("###,###,##0.00") + "'";
                nombreLignes = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartrealact) as total from items where cartcla = 2 and cartdeleted = false");
                this.rpdEditions.Subreports["Recettes_01"].DataDefinition.FormulaFields["FormuleRealExt"].Text = "'" + nombreLignes.ToString("###,###,##0.00") + "'";

                // Expenses (carttype 2) are split across three subreports by cartpageco ranges:
                // 21–29 here, then 31–39 and 41–49. An expense item with a cartpageco outside
                // these ranges, such as 30 or 40, appears in none of the three tables. It is still
                // counted in the carttype 2 grand totals further down.
                Requetesql = "select carttype,cartcha,cartniv,cartcla,cartnum,cartpageco,cartnamefr,cartnamenl,cartrealact,cartbudgact,cartbudgmod,cartecart,cartecartpct from items where carttype = 2 and cartpageco >= 21 and cartpageco <= 29 and cartdeleted = false order by cartnum";
                temp01 = VariablesGlobales.Globales.dbFAEG.Get_Dataset(Requetesql);
                this.rpdEditions.OpenSubreport("Depenses_01").SetDataSource(temp01.Tables[0]);
                this.rpdEditions.Subreports["Depenses_01"].DataDefinition.FormulaFields["FormuleDepensesExercice"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "'";

                Requetesql = "select carttype,cartcha,cartniv,cartcla,cartnum,cartpageco,cartnamefr,cartnamenl,cartrealact,cartbudgact,cartbudgmod,cartecart,cartecartpct from items where carttype = 2 and cartpageco >= 31 and cartpageco <= 39 and cartdeleted = false order by cartnum";
                temp01 = VariablesGlobales.Globales.dbFAEG.Get_Dataset(Requetesql);
                this.rpdEditions.OpenSubreport("Depenses_02").SetDataSource(temp01.Tables[0]);
                this.rpdEditions.Subreports["Depenses_02"].DataDefinition.FormulaFields["FormuleDepensesExercice"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "'";

                // Depenses_02 gets two kinds of total: class 6 alone in Report01/02, and classes 6
                // to 8 together in Report03/04. In each pair the first is the budget and the
                // second is the realised amount.
                nombreLignes = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgact) as total from items where cartcla = 6 and cartdeleted = false");
                this.rpdEditions.Subreports["Depenses_02"].DataDefinition.FormulaFields["FormuleDepenseReport01"].Text = "'" + nombreLignes.ToString("###,###,##0.00") + "'";
                nombreLignes = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartrealact) as total from items where cartcla = 6 and cartdeleted = false");
                this.rpdEditions.Subreports["Depenses_02"].DataDefinition.FormulaFields["FormuleDepenseReport02"].Text = "'" + nombreLignes.ToString("###,###,##0.00") + "'";
                nombreLignes = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgact) as total from items where cartcla >= 6 and cartcla <= 8 and cartdeleted = false");
                this.rpdEditions.Subreports["Depenses_02"].DataDefinition.FormulaFields["FormuleDepenseReport03"].Text = "'" + nombreLignes.ToString("###,###,##0.00") + "'";
                nombreLignes = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartrealact) as total from items where cartcla >= 6 and cartcla <= 8 and cartdeleted = false");
                this.rpdEditions.Subreports["Depenses_02"].DataDefinition.FormulaFields["FormuleDepenseReport04"].Text = "'" + nombreLignes.ToString("###,###,##0.00") + "'";

                Requetesql = "select carttype,cartcha,cartniv,cartcla,cartnum,cartpageco,cartnamefr,cartnamenl,cartrealact,cartbudgact,cartbudgmod,cartecart,cartecartpct from items where carttype = 2 and cartpageco >= 41 and cartpageco <= 49 and cartdeleted = false order by cartnum";
                temp01 = VariablesGlobales.Globales.dbFAEG.Get_Dataset(Requetesql);
                this.rpdEditions.OpenSubreport("Depenses_03").SetDataSource(temp01.Tables[0]);
                // Depenses_03 shows the current period and the previous one. For example, 2024 and
                // 2023.
                this.rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleExercice"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "'";
                this.rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleExercicePenultieme"].Text = "'" + (Convert.ToInt32(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode) - 1).ToString() + "'";
                // This place label is a fixed literal for both templates. It does not come from
                // the commune field.
                this.rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleLieu"].Text = "'Commune'";

                nombreLignes = 0.00;
                // The summary block on Depenses_03 groups classes 3–5, 6–8 and 9. Each group has a
                // budget sum (x1) and a realised sum (x2). Resetting nombreLignes to zero before
                // each query has no effect on the result, because the next line overwrites it.
                nombreLignes = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgact) as total from items where cartcla >= 3 and cartcla <= 5 and cartdeleted = false");
                this.rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleSousTot11"].Text = "'" + nombreLignes.ToString("###,###,##0.00") + "'";
                nombreLignes = 0.00;
                nombreLignes = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartrealact) as total from items where cartcla >= 3 and cartcla <= 5 and cartdeleted = false");
                this.rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleSousTot12"].Text = "'" + nombreLignes.ToString("###,###,##0.00") + "'";

                nombreLignes = 0.00;
                nombreLignes = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgact) as total from items where cartcla >= 6 and cartcla <= 8 and cartdeleted = false");
                this.rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleSousTot21"].Text = "'" + nombreLignes.ToString("###,###,##0.00") + "'";
                nombreLignes = 0.00;
                nombreLignes =  VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartrealact) as total from items where cartcla >= 6 and cartcla <= 8 and cartdeleted = false");
                this.rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleSousTot22"].Text = "'" + nombreLignes.ToString("###,###,##0.00") + "'";

                nombreLignes = 0.00;
                nombreLignes =  VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgact) as total from items where cartcla = 9 and cartdeleted = false");
                this.rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleSousTot31"].Text = "'" + nombreLignes.ToString("###,###,##0.00") + "'";
                nombreLignes = 0.00;
                nombreLignes = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartrealact) as total from items where cartcla = 9 and cartdeleted = false");
                this.rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleSousTot32"].Text = "'" + nombreLignes.ToString("###,###,##0.00") + "'";

                nombreLignes = 0.00;
                // These are the grand totals over all non-deleted expense items, regardless of
                // class or cartpageco.
                nombreLignes = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgact) as total from items where carttype = 2 and cartdeleted = false");
                this.rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleTot11"].Text = "'" + nombreLignes.ToString("###,###,##0.00") + "'";
                nombreLignes = 0.00;
                nombreLignes = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartrealact) as total from items where carttype = 2 and cartdeleted = false");
                this.rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleTot12"].Text = "'" + nombreLignes.ToString("###,###,##0.00") + "'";

                totalgene10 = 0.00;
                totalgene20 = 0.00;
                totalgene30 = 0.00;
                totalgene40 = 0.00;
                totalgene50 = 0.00;
                totalgene60 = 0.00;
                // The receipts and expense totals are kept in separate variables because the
                // balances below are computed from them. The expense sums repeat the queries used
                // for FormuleTot11 and FormuleTot12, so the two pairs of fields show the same
                // figures.
                totalgene10 = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgact) as total from items where carttype = 1 and cartdeleted = false");
                this.rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleSousTot41"].Text = "'" + totalgene10.ToString("###,###,##0.00") + "'";
                totalgene20 = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartrealact) as total from items where carttype = 1 and cartdeleted = false");
                this.rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleSousTot42"].Text = "'" + totalgene20.ToString("###,###,##0.00") + "'";
                totalgene30 = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgact) as total from items where carttype = 2 and cartdeleted = false");
                this.rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleSousTot51"].Text = "'" + totalgene30.ToString("###,###,##0.00") + "'";
                totalgene40 = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartrealact) as total from items where carttype = 2 and cartdeleted = false");
                this.rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleSousTot52"].Text = "'" + totalgene40.ToString("###,###,##0.00") + "'";
                // The budget balance is total budgeted receipts minus total budgeted expenses. For
                // example, 10,000.00 − 9,500.00 gives 500.00. When expenses exceed receipts the
                // value is negative and prints with a leading minus.
                totalgene50 = totalgene10 - totalgene30;
                this.rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleTot21"].Text = "'" + totalgene50.ToString("###,###,##0.00") + "'";
                // The realised balance is worked out the same way, from the actual amounts.
                totalgene60 = totalgene20 - totalgene40;
                this.rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleTot22"].Text = "'" + totalgene60.ToString("###,###,##0.00") + "'";

                // The signature page repeats the period and commune, and takes the four translated
                // labels read at the start. These labels are inserted without doubling their
                // quotes.
                this.rpdEditions.Subreports["Page_02"].DataDefinition.FormulaFields["FormuleExercice"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "'";
                this.rpdEditions.Subreports["Page_02"].DataDefinition.FormulaFields["FormuleCommune"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrLoc.Replace("'", "''") + "'";
                this.rpdEditions.Subreports["Page_02"].DataDefinition.FormulaFields["FormuleSecretaire"].Text = "'" + paramSecr + "'";
                this.rpdEditions.Subreports["Page_02"].DataDefinition.FormulaFields["FormuleBourgmestre"].Text = "'" + paramBourg + "'";
                this.rpdEditions.Subreports["Page_02"].DataDefinition.FormulaFields["FormuleGreffier"].Text = "'" + paramGreffier + "'";
                this.rpdEditions.Subreports["Page_02"].DataDefinition.FormulaFields["FormulePresident"].Text = "'" + paramPresident + "'";

                // The source is assigned only after every subreport and formula is set. Refresh
                // then makes the viewer render the filled report.
                this.crvEditions.ReportSource = this.rpdEditions;
                this.crvEditions.Refresh();
            }
            catch (Exception ex)
            {
                // Any failure in the try block, such as a missing subreport or formula name, an
                // empty signaletique table or a failed query, stops the filling at that point. The
                // message is shown, and the viewer is not given a new source in that call.
                System.Windows.Forms.MessageBox.Show(ex.Message + "\n" + "Impossible de continuer !");
            }
        }
    }
}
