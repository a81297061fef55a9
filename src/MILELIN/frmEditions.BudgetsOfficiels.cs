/*
 * Builds the official budget printout: a Crystal Reports layout file is loaded into the form's
 * rpdEditions document, its subreports are bound to item tables and their formula fields are
 * filled, and the finished document is handed to the crvEditions viewer. The paramreg argument
 * picks the layout. A value of 1 also fills the extra identity, excess, member and deliberation
 * pages, while other values get only the shared pages. Identity data comes from the first
 * signaletique row and the shared Signaletique object. Amounts come from sums over the items
 * table, and case 1 adds deliberation and excess figures. Load must come first, because every
 * later subreport lookup resolves against the loaded file. Handing the document to the viewer
 * comes last.
 */
using System;
using System.Windows.Forms;
using System.Data;

using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;

using System.Data.SqlClient;
using System.Data.OleDb;

using VariablesGlobales;

namespace MILELIN
{
	/// <summary>
	/// Description résumée de frmEditions.
	/// </summary>
	public partial class frmEditions : System.Windows.Forms.Form
	{
        #region Traitement Editions émanant des Parametres

        /// <summary>
        /// Formula values are written as single-quoted Crystal string literals, and embedded
        /// apostrophes are doubled so that a name such as l'Église becomes 'l''Église' and does not
        /// close the literal early. Most figures are computed here in C# and passed in as already
        /// formatted text, so the layouts display strings, not numbers. The method returns nothing.
        /// The only result is the state of rpdEditions and the viewer.
        /// </summary>
        private void Editions_Budgets_Officiels(int paramreg)
        {
            // These four captions feed only the shared Page_02 signature fields. With paramreg 1,
            // the Secretaire and Bourgmestre fields are later overwritten with names from the
            // Signaletique object, while Greffier and President keep these captions.
            string tmpTresorier = VariablesGlobales.Globales.Get_Translation(RM, "msgLab002", "Secrétaire"); // Secrétaire du Conseil / Trésorier
            string tmpBourgmestre = VariablesGlobales.Globales.Get_Translation(RM, "msgLab003", "Bourgmestre");
            string tmpGreffier = VariablesGlobales.Globales.Get_Translation(RM, "msgLab004", "Greffier");
            string tmpPresident = VariablesGlobales.Globales.Get_Translation(RM, "msgLab005", "Président"); // Secrétaire Général

            // This is the year two before the edited period, kept as text: a SignPeriode of 2024
            // gives "2022". Convert.ToInt32 throws FormatException when SignPeriode is not a whole
            // number, so a numeric period is a precondition for every edition. The value feeds the
            // Penult formula of each line subreport.
            string periodepenult = (System.Convert.ToInt32(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode) - 2).ToString();

            // This call runs before any items query. The item sums below filter on class, type and
            // cartdeleted but not on a period, so the printed figures are whatever the items table
            // holds once this call has run for SignPeriode.
            VariablesGlobales.Globales.Set_Items_Budgets(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode);

            // Only its MultiCommune flag is read, when the automatic branch of paramreg 1 fills
            // the distribution lines of Page_05.
            clsOptions objOptions = new clsOptions(VariablesGlobales.Globales.dbFAEG.connection);
            // Built for SignPeriode. Its Automatic flag picks the layout file in case 1 and the
            // Page_04 data source. The automatic branch also reads its member names, presence
            // codes, vote counts and justificatif flags.
            clsDeliberation objDelib = new clsDeliberation(VariablesGlobales.Globales.dbFAEG.connection, VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode, 0);

            string sqlRequest = "";
            // The first row of signaletique, ordered by signid, supplies the diocese, province and
            // arrondissement ids and the FR/NL parish names. An empty table makes Rows[0] throw
            // before any layout has been loaded.
            DataSet dstSignaletique = VariablesGlobales.Globales.dbFAEG.Get_Dataset(@"select * from signaletique order by signid");

            // The id goes through ToString, so a DBNull column becomes an empty string and
            // Convert.ToInt64 throws FormatException. The value only decides between the Details
            // and Executif layouts in case 1. The excess calculation further down tests
            // SignDiocSocId of the Signaletique object instead.
            Int64 diocese = (Int64)Convert.ToInt64(dstSignaletique.Tables[0].Rows[0]["signfabrdiocid"].ToString());

            // Every later Subreports and OpenSubreport call resolves against the file loaded in
            // this switch. Each file must therefore contain the subreports and formula fields
            // named below, including the paramreg 1 ones when case 1 is taken.
            switch (paramreg)
            {
                case 1: // Editons budgets officiels : Détails par articles
                    // Case 1 picks one of four files with two tests. A true objDelib.Automatic
                    // adds the _Auto suffix, and a diocese id of 10 swaps Details for Executif. A
                    // manual deliberation with diocese 3 loads
                    // Report_Budgets_Officiels02_Details.rpt, while an automatic one with diocese
                    // 10 loads Report_Budgets_Officiels02_Executif_Auto.rpt.
                    if (!objDelib.Automatic)
                    {
                        if (diocese != 10)
                        {
                            rpdEditions.Load(VariablesGlobales.Globales.AppParam.appReportPath + "Report_Budgets_Officiels02_Details.rpt");
                        }
                        else
                        {
                            rpdEditions.Load(VariablesGlobales.Globales.AppParam.appReportPath + "Report_Budgets_Officiels02_Executif.rpt");
                        }
                    }
                    else
                    {
                        if (diocese != 10)
                        {
                            rpdEditions.Load(VariablesGlobales.Globales.AppParam.appReportPath + @"Report_Budgets_Officiels02_Details_Auto.rpt");
                        }
                        else
                        {
                            rpdEditions.Load(VariablesGlobales.Globales.AppParam.appReportPath + @"Report_Budgets_Officiels02_Executif_Auto.rpt");
                        }
                    }
                    break;

                // Cases 3, 2 and the default all load Report_Budgets_Officiels01.rpt, so they
                // differ only by their label here. Everything after the switch tests paramreg == 1
                // alone, which means these three values produce the same output.
                case 3: // Editons budgets officiels : Pages 0 à 5. Page 0 imprimée avant que le budget ne soit voté
                    rpdEditions.Load(VariablesGlobales.Globales.AppParam.appReportPath + "Report_Budgets_Officiels01.rpt");
                    break;

                case 2: // Editons budgets officiels : Page 0. impressions des pages renseignées
                    rpdEditions.Load(VariablesGlobales.Globales.AppParam.appReportPath + "Report_Budgets_Officiels01.rpt");
                    break;

                default: // Les pages renseignées
                    rpdEditions.Load(VariablesGlobales.Globales.AppParam.appReportPath + "Report_Budgets_Officiels01.rpt");
                    break;
            }

            // This is a scratch value reused for each scalar sum and difference below. Each use
            // assigns it before formatting, so a figure from one field does not carry into the
            // next.
            double montant = 0;

            // The diocese label is stored back into the shared Signaletique object with its
            // apostrophes already doubled. Any later reader of SignFabrDioc in this session
            // therefore sees the escaped form.
            VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrDioc = VariablesGlobales.Globales.Get_ParamDiocese(Convert.ToInt64(dstSignaletique.Tables[0].Rows[0]["SignFabrDiocId"].ToString())).Replace("'","''");
            // The diocese and province are each looked up twice, once with "FR" and once with
            // "NL", into paired Page_00 formulas. Both lookups re-read the id from row 0 of
            // dstSignaletique.
            rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleDiocese"].Text = "'" + VariablesGlobales.Globales.Get_ParamDiocese(Convert.ToInt64(dstSignaletique.Tables[0].Rows[0]["SignFabrDiocId"].ToString()), "FR").Replace("'", "''") + "'";
            rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleDiocese2"].Text = "'" + VariablesGlobales.Globales.Get_ParamDiocese(Convert.ToInt64(dstSignaletique.Tables[0].Rows[0]["SignFabrDiocId"].ToString()), "NL").Replace("'", "''") + "'";

            // These use the same FR/NL pairing as the diocese, with the id taken from the
            // SignFabrProvId column of row 0.
            rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleProvince"].Text = "'" + VariablesGlobales.Globales.Get_ParamProvince(Convert.ToInt64(dstSignaletique.Tables[0].Rows[0]["SignFabrProvId"].ToString()), "FR").Replace("'", "''") + "'";
            rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleProvince2"].Text = "'" + VariablesGlobales.Globales.Get_ParamProvince(Convert.ToInt64(dstSignaletique.Tables[0].Rows[0]["SignFabrProvId"].ToString()), "NL").Replace("'", "''") + "'";

            // The commune and the two parish names come straight from row 0 of the dataset, not
            // from the Signaletique object. With paramreg 1, FormuleParoisse is written again
            // later from SignFabrNameFR, and that second value is the one the report uses.
            rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleCommune"].Text = "'" + dstSignaletique.Tables[0].Rows[0]["signfabrloc"].ToString().Replace("'", "''") + "'";
            rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleParoisse"].Text = "'" + dstSignaletique.Tables[0].Rows[0]["signfabrnamefr"].ToString().Replace("'", "''") + "'";
            rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleParoisse2"].Text = "'" + dstSignaletique.Tables[0].Rows[0]["signfabrnamenl"].ToString().Replace("'", "''") + "'";

            // The period needs no escaping because the Convert.ToInt32 at the top has already
            // required it to be an integer such as 2024.
            rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleExercice"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "'";

            // Reads the budgets_items row of the current period, whose four budgjust texts feed
            // Page_01.
            DataSet dstJustif = VariablesGlobales.Globales.dbFAEG.Get_Dataset("select budgjust01,budgjust02,budgjust03,budgjust04,budgsubspen,budgsubsant,budgreliq,budgart20,budgart52 from budgets_items where budgperiode = '" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "'");

            // With no budgets_items row for the period, the four Justificatif formulas keep
            // whatever the layout defines. When several rows match, only the first is used.
            if (dstJustif.Tables[0].Rows.Count > 0)
            {
                // Quotes are doubled first, and then each line-break character becomes <br> on its
                // own. A Windows CRLF pair therefore turns into two tags: "Ligne 1\r\nLigne 2" is
                // written as 'Ligne 1<br><br>Ligne 2'.
                rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["Justificatif01"].Text = "'" + dstJustif.Tables[0].Rows[0]["budgjust01"].ToString().Replace("'", "''").Replace("\r", "<br>").Replace("\n", "<br>") + "'";
                rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["Justificatif02"].Text = "'" + dstJustif.Tables[0].Rows[0]["budgjust02"].ToString().Replace("'", "''").Replace("\r", "<br>").Replace("\n", "<br>") + "'";
                rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["Justificatif03"].Text = "'" + dstJustif.Tables[0].Rows[0]["budgjust03"].ToString().Replace("'", "''").Replace("\r", "<br>").Replace("\n", "<br>") + "'";
                rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["Justificatif04"].Text = "'" + dstJustif.Tables[0].Rows[0]["budgjust04"].ToString().Replace("'", "''").Replace("\r", "<br>").Replace("\n", "<br>") + "'";
            }

            // *****************************************
            // ***** RECETTES ORDINAIRES
            // *****************************************

            sqlRequest = "select carttype,cartcha,cartniv,cartcla,cartnum,cartpageco,cartnamebudfr as cartnamefr,cartnamebudnl as cartnamenl,cartrealact,cartbudgact,cartbudgmod01,cartbudgmod02,cartecart,cartecartpct,cartnumgroup from items where carttype = 1 and cartdeleted = false order by cartnum";
            // Recettes_01 is bound to all non-deleted type 1 items, ordered by cartnum. The
            // cartnamebudfr/nl columns are aliased to cartnamefr/nl, so the subreport reads the
            // budget-specific names under the plain column names.
            DataSet dstReportSub = VariablesGlobales.Globales.dbFAEG.Get_Dataset(sqlRequest);
            // The DataTable is bound through OpenSubreport, and the formula fields of the same
            // subreport are then reached by name through the Subreports collection. Both routes
            // address the same subreport.
            rpdEditions.OpenSubreport("Recettes_01").SetDataSource(dstReportSub.Tables[0]);
            // The penultimate year and the current period head the receipt columns as text: for
            // 2024 these are '2022' and '2024'.
            rpdEditions.Subreports["Recettes_01"].DataDefinition.FormulaFields["FormuleRecettesExercicePenult"].Text = "'" + periodepenult + "'";
            rpdEditions.Subreports["Recettes_01"].DataDefinition.FormulaFields["FormuleRecettesExercice"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "'";

            // Only paramreg 1 sets the province title line, for example 'La province de Namur'.
            // The other paramreg values leave this field at its layout default.
            if (paramreg == 1)
            {
                rpdEditions.Subreports["Recettes_01"].DataDefinition.FormulaFields["FormuleRecetteTitreModif"].Text = "'La province de " + VariablesGlobales.Globales.Get_ParamProvince(Convert.ToInt64(dstSignaletique.Tables[0].Rows[0]["SignFabrProvId"].ToString()), "FR").Replace("'", "''") + "'";
            }

            // The eight sums that follow give the receipt subreport four figures each for class 1
            // (Ord fields) and class 2 (Ext fields). The columns come in the fixed order
            // cartbudgact, cartrealact, cartbudgmod01, cartbudgmod02. Deleted items are excluded,
            // and no type or period filter is applied.
            montant = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgact) as total from items where cartcla = 1 and cartdeleted = false");
            // The pattern gives grouped thousands and exactly two decimals in the current culture.
            // Under an English culture 1234567.5 prints as 1,234,567.50, 0 prints as 0.00, and a
            // negative sum keeps its minus sign. Other cultures use their own separators.
            rpdEditions.Subreports["Recettes_01"].DataDefinition.FormulaFields["FormuleBudgOrd"].Text = "'" + montant.ToString("###,###,##0.00") + "'";

            montant = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartrealact) as total from items where cartcla = 1 and cartdeleted = false");
            rpdEditions.Subreports["Recettes_01"].DataDefinition.FormulaFields["FormuleRealOrd"].Text = "'" + montant.ToString("###,###,##0.00") + "'";

            montant = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmod01) as total from items where cartcla = 1 and cartdeleted = false");
            rpdEditions.Subreports["Recettes_01"].DataDefinition.FormulaFields["FormuleMod01ROrd"].Text = "'" + montant.ToString("###,###,##0.00") + "'";

            montant = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmod02) as total from items where cartcla = 1 and cartdeleted = false");
            rpdEditions.Subreports["Recettes_01"].DataDefinition.FormulaFields["FormuleMod02ROrd"].Text = "'" + montant.ToString("###,###,##0.00") + "'";

            // Class 2 follows the same four-column order as class 1 above, written to the Ext
            // formulas.
            montant = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgact) as total from items where cartcla = 2 and cartdeleted = false");
            rpdEditions.Subreports["Recettes_01"].DataDefinition.FormulaFields["FormuleBudgExt"].Text = "'" + montant.ToString("###,###,##0.00") + "'";

            montant = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartrealact) as total from items where cartcla = 2 and cartdeleted = false");
            rpdEditions.Subreports["Recettes_01"].DataDefinition.FormulaFields["FormuleRealExt"].Text = "'" + montant.ToString("###,###,##0.00") + "'";

            montant = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmod01) as total from items where cartcla = 2 and cartdeleted = false");
            rpdEditions.Subreports["Recettes_01"].DataDefinition.FormulaFields["FormuleMod01RExt"].Text = "'" + montant.ToString("###,###,##0.00") + "'";

            montant = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmod02) as total from items where cartcla = 2 and cartdeleted = false");
            rpdEditions.Subreports["Recettes_01"].DataDefinition.FormulaFields["FormuleMod02RExt"].Text = "'" + montant.ToString("###,###,##0.00") + "'";

            // *****************************************
            // ***** DEPENSES ORDINAIRES PARTIE 1
            // *****************************************


            sqlRequest = "select carttype,cartcha,cartniv,cartcla,cartnum,cartpageco,cartnamebudfr as cartnamefr,cartnamebudnl as cartnamenl,cartrealact,cartbudgact,cartbudgmod01,cartbudgmod02,cartecart,cartecartpct,cartnumgroup from items where carttype = 2 and cartpageco >= 21 and cartpageco <= 29 and cartdeleted = false order by cartnum";
            // Depenses_01 takes type 2 items whose cartpageco is 21 to 29. Depenses_02 and
            // Depenses_03 take 31 to 39 and 41 to 49. A type 2 row therefore lands in at most one
            // line subreport, and rows with cartpageco outside these ranges appear in none of
            // them.
            dstReportSub = VariablesGlobales.Globales.dbFAEG.Get_Dataset(sqlRequest);
            rpdEditions.OpenSubreport("Depenses_01").SetDataSource(dstReportSub.Tables[0]);
            // The same two year headers as the receipts are repeated for this subreport.
            rpdEditions.Subreports["Depenses_01"].DataDefinition.FormulaFields["FormuleDepensesExercicePenult"].Text = "'" + periodepenult + "'";
            rpdEditions.Subreports["Depenses_01"].DataDefinition.FormulaFields["FormuleDepensesExercice"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "'";

            // This is the same paramreg 1 province title as on the receipt page, under the
            // Depenses field name.
            if (paramreg == 1)
            {
                rpdEditions.Subreports["Depenses_01"].DataDefinition.FormulaFields["FormuleDepensesTitreModif"].Text = "'La province de " + VariablesGlobales.Globales.Get_ParamProvince(Convert.ToInt64(dstSignaletique.Tables[0].Rows[0]["SignFabrProvId"].ToString()), "FR").Replace("'", "''") + "'";
            }
            // *****************************************
            // ***** DEPENSES ORDINAIRES PARTIE 2
            // *****************************************

            sqlRequest = "select carttype,cartcha,cartniv,cartcla,cartnum,cartpageco,cartnamefr,cartnamenl,cartrealact,cartbudgact,cartbudgmod01,cartbudgmod02,cartecart,cartecartpct,cartnumgroup from items where carttype = 2 and cartpageco >= 31 and cartpageco <= 39 and cartdeleted = false order by cartnum";
            // Unlike the other three line subreports, this query selects cartnamefr and cartnamenl
            // themselves instead of aliasing the cartnamebud columns. Depenses_02 therefore lists
            // the plain item names.
            dstReportSub = VariablesGlobales.Globales.dbFAEG.Get_Dataset(sqlRequest);
            rpdEditions.OpenSubreport("Depenses_02").SetDataSource(dstReportSub.Tables[0]);
            rpdEditions.Subreports["Depenses_02"].DataDefinition.FormulaFields["FormuleDepensesExercicePenult"].Text = "'" + periodepenult + "'";
            rpdEditions.Subreports["Depenses_02"].DataDefinition.FormulaFields["FormuleDepensesExercice"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "'";

            // Depenses_02 gets two sets of totals. Report01, Report02, ReportMod01 and ReportMod02
            // sum class 6 alone, while Report03, Report04, ReportMod03 and ReportMod04 sum classes
            // 6 to 8. For example, a class 6 cartbudgact total of 10,000 with 2,500 each in
            // classes 7 and 8 gives 10,000.00 for FormuleDepenseReport01 and 15,000.00 for
            // FormuleDepenseReport03.
            montant = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgact) as total from items where cartcla = 6 and cartdeleted = false");
            rpdEditions.Subreports["Depenses_02"].DataDefinition.FormulaFields["FormuleDepenseReport01"].Text = "'" + montant.ToString("###,###,##0.00") + "'";

            montant = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartrealact) as total from items where cartcla = 6 and cartdeleted = false");
            rpdEditions.Subreports["Depenses_02"].DataDefinition.FormulaFields["FormuleDepenseReport02"].Text = "'" + montant.ToString("###,###,##0.00") + "'";

            montant = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmod01) as total from items where cartcla = 6 and cartdeleted = false");
            rpdEditions.Subreports["Depenses_02"].DataDefinition.FormulaFields["FormuleReportMod01"].Text = "'" + montant.ToString("###,###,##0.00") + "'";

            montant = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmod02) as total from items where cartcla = 6 and cartdeleted = false");
            rpdEditions.Subreports["Depenses_02"].DataDefinition.FormulaFields["FormuleReportMod02"].Text = "'" + montant.ToString("###,###,##0.00") + "'";

            // The inclusive range 6 to 8 takes classes 6, 7 and 8. The same range is queried again
            // for the summary grid on Depenses_03.
            montant = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgact) as total from items where cartcla >= 6 and cartcla <= 8 and cartdeleted = false");
            rpdEditions.Subreports["Depenses_02"].DataDefinition.FormulaFields["FormuleDepenseReport03"].Text = "'" + montant.ToString("###,###,##0.00") + "'";

            montant = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartrealact) as total from items where cartcla >= 6 and cartcla <= 8 and cartdeleted = false");
            rpdEditions.Subreports["Depenses_02"].DataDefinition.FormulaFields["FormuleDepenseReport04"].Text = "'" + montant.ToString("###,###,##0.00") + "'";

            montant = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmod01) as total from items where cartcla >= 6 and cartcla <= 8 and cartdeleted = false");
            rpdEditions.Subreports["Depenses_02"].DataDefinition.FormulaFields["FormuleReportMod03"].Text = "'" + montant.ToString("###,###,##0.00") + "'";

            montant = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmod02) as total from items where cartcla >= 6 and cartcla <= 8 and cartdeleted = false");
            rpdEditions.Subreports["Depenses_02"].DataDefinition.FormulaFields["FormuleReportMod04"].Text = "'" + montant.ToString("###,###,##0.00") + "'";

            // *****************************************
            // ***** TOTAL GENERAL RECETTES ET DEPENSES
            // *****************************************

            sqlRequest = "select carttype,cartcha,cartniv,cartcla,cartnum,cartpageco,cartnamebudfr as cartnamefr,cartnamebudnl as cartnamenl,cartrealact,cartbudgact,cartbudgmod01,cartbudgmod02,cartecart,cartecartpct,cartnumgroup from items where carttype = 2 and cartpageco >= 41 and cartpageco <= 49 and cartdeleted = false order by cartnum";
            // Depenses_03 holds the last expense range together with the summary grid of receipts,
            // expenses and their differences, so most of the remaining totals are written to it.
            dstReportSub = VariablesGlobales.Globales.dbFAEG.Get_Dataset(sqlRequest);
            rpdEditions.OpenSubreport("Depenses_03").SetDataSource(dstReportSub.Tables[0]);
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleDepensesExercicePenult"].Text = "'" + periodepenult + "'";
            // This subreport names its period formula FormuleExercice, not FormuleDepensesExercice
            // as in the two earlier expense subreports.
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleExercice"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "'";

            // FormuleLieu prefers SignCommLoc and falls back to SignFabrLoc when SignCommLoc is
            // the empty string.
            if (VariablesGlobales.Globales.dbFAEG.Signaletique.SignCommLoc != "")
            {
                rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleLieu"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignCommLoc.Replace("'", "''") + "'";
            }
            else
            {
                rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleLieu"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrLoc.Replace("'", "''") + "'";
            }
            montant = 0;
            // This is the summary grid. Row 1 sums classes 3 to 5, row 2 classes 6 to 8, row 3
            // class 9, and the Tot1 row every type 2 item. The second digit of each field name
            // picks the column: 1 is cartbudgact, 2 cartrealact, 3 cartbudgmod01 and 4
            // cartbudgmod02. FormuleSousTot23, for instance, is the cartbudgmod01 sum for classes
            // 6 to 8.
            montant = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgact) as total from items where cartcla >= 3 and cartcla <= 5 and cartdeleted = false");
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleSousTot11"].Text = "'" + montant.ToString("###,###,##0.00") + "'";
            montant = 0;
            montant = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartrealact) as total from items where cartcla >= 3 and cartcla <= 5 and cartdeleted = false");
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleSousTot12"].Text = "'" + montant.ToString("###,###,##0.00") + "'";
            montant = 0;
            montant = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmod01) as total from items where cartcla >= 3 and cartcla <= 5 and cartdeleted = false");
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleSousTot13"].Text = "'" + montant.ToString("###,###,##0.00") + "'";
            montant = 0;
            montant = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmod02) as total from items where cartcla >= 3 and cartcla <= 5 and cartdeleted = false");
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleSousTot14"].Text = "'" + montant.ToString("###,###,##0.00") + "'";

            montant = 0;
            // Row 2 repeats the 6 to 8 range already summed for the Report03/04 fields of
            // Depenses_02. The queries run again here instead of reusing those values.
            montant = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgact) as total from items where cartcla >= 6 and cartcla <= 8 and cartdeleted = false");
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleSousTot21"].Text = "'" + montant.ToString("###,###,##0.00") + "'";
            montant = 0;
            montant = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartrealact) as total from items where cartcla >= 6 and cartcla <= 8 and cartdeleted = false");
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleSousTot22"].Text = "'" + montant.ToString("###,###,##0.00") + "'";
            montant = 0;
            montant = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmod01) as total from items where cartcla >= 6 and cartcla <= 8 and cartdeleted = false");
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleSousTot23"].Text = "'" + montant.ToString("###,###,##0.00") + "'";
            montant = 0;
            montant = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmod02) as total from items where cartcla >= 6 and cartcla <= 8 and cartdeleted = false");
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleSousTot24"].Text = "'" + montant.ToString("###,###,##0.00") + "'";

            montant = 0;
            // Row 3 covers class 9 alone, with the same four columns.
            montant = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgact) as total from items where cartcla = 9 and cartdeleted = false");
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleSousTot31"].Text = "'" + montant.ToString("###,###,##0.00") + "'";
            montant = 0;
            montant = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartrealact) as total from items where cartcla = 9 and cartdeleted = false");
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleSousTot32"].Text = "'" + montant.ToString("###,###,##0.00") + "'";
            montant = 0;
            montant = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmod01) as total from items where cartcla = 9 and cartdeleted = false");
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleSousTot33"].Text = "'" + montant.ToString("###,###,##0.00") + "'";
            montant = 0;
            montant = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmod02) as total from items where cartcla = 9 and cartdeleted = false");
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleSousTot34"].Text = "'" + montant.ToString("###,###,##0.00") + "'";

            montant = 0;
            // FormuleTot1x sums every non-deleted type 2 item regardless of class or cartpageco,
            // so it is not built from the three rows above. It equals their sum only when classes
            // 3 to 9 hold exactly the type 2 items.
            montant = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgact) as total from items where carttype = 2 and cartdeleted = false");
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleTot11"].Text = "'" + montant.ToString("###,###,##0.00") + "'";
            montant = 0;
            montant = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartrealact) as total from items where carttype = 2 and cartdeleted = false");
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleTot12"].Text = "'" + montant.ToString("###,###,##0.00") + "'";
            montant = 0;
            montant = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmod01) as total from items where carttype = 2 and cartdeleted = false");
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleTot13"].Text = "'" + montant.ToString("###,###,##0.00") + "'";
            montant = 0;
            montant = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmod02) as total from items where carttype = 2 and cartdeleted = false");
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleTot14"].Text = "'" + montant.ToString("###,###,##0.00") + "'";


            // Totaux des Recettes

            double mobudact = 0;
            // These eight totals live in their own variables because they are used twice. They
            // fill the SousTot4x/5x fields and the Tot2x differences just below. In the automatic
            // deliberation branch, the two cartbudgact totals feed DelibMont10 to DelibMont12 on
            // Page_05 as well.
            double morealact = 0;
            double momod1 = 0;
            double momod2 = 0;

            double mobudact2 = 0;
            double morealact2 = 0;
            double momod12 = 0;
            double momod22 = 0;

            // SousTot41 to SousTot44 carry the four column sums over all non-deleted type 1 items,
            // whatever their class.
            mobudact = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgact) as total from items where carttype = 1 and cartdeleted = false");
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleSousTot41"].Text = "'" + mobudact.ToString("###,###,##0.00") + "'";

            morealact = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartrealact) as total from items where carttype = 1 and cartdeleted = false");
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleSousTot42"].Text = "'" + morealact.ToString("###,###,##0.00") + "'";

            momod1 = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmod01) as total from items where carttype = 1 and cartdeleted = false");
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleSousTot43"].Text = "'" + momod1.ToString("###,###,##0.00") + "'";

            momod2 = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmod02) as total from items where carttype = 1 and cartdeleted = false");
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleSousTot44"].Text = "'" + momod2.ToString("###,###,##0.00") + "'";

            // SousTot51 to SousTot54 run the same type 2 queries as FormuleTot11 to FormuleTot14,
            // so both rows show the same figures unless the table changes between the calls.
            mobudact2 = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgact) as total from items where carttype = 2 and cartdeleted = false");
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleSousTot51"].Text = "'" + mobudact2.ToString("###,###,##0.00") + "'";

            morealact2 = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartrealact) as total from items where carttype = 2 and cartdeleted = false");
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleSousTot52"].Text = "'" + morealact2.ToString("###,###,##0.00") + "'";

            momod12 = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmod01) as total from items where carttype = 2 and cartdeleted = false");
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleSousTot53"].Text = "'" + momod12.ToString("###,###,##0.00") + "'";

            momod22 = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmod02) as total from items where carttype = 2 and cartdeleted = false");
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleSousTot54"].Text = "'" + momod22.ToString("###,###,##0.00") + "'";

            // Each FormuleTot2x is the type 1 total minus the type 2 total for the same column.
            // Type 1 cartbudgact of 50,000 and type 2 of 48,500 give FormuleTot21 = 1,500.00. If
            // type 2 were 52,000 the field would show -2,000.00, because the single-section
            // pattern keeps the minus sign.
            montant = mobudact - mobudact2;
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleTot21"].Text = "'" + montant.ToString("###,###,##0.00") + "'";

            montant = morealact - morealact2;
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleTot22"].Text = "'" + montant.ToString("###,###,##0.00") + "'";

            // The same subtraction is applied to the two modification columns, cartbudgmod01 and
            // then cartbudgmod02.
            montant = momod1 - momod12;
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleTot23"].Text = "'" + montant.ToString("###,###,##0.00") + "'";

            montant = momod2 - momod22;
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleTot24"].Text = "'" + montant.ToString("###,###,##0.00") + "'";

            // Page 2

            rpdEditions.Subreports["Page_02"].DataDefinition.FormulaFields["FormuleExercice"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "'";

            // The commune here comes from SignFabrLoc of the Signaletique object, while Page_00
            // took signfabrloc from row 0 of the dataset.
            rpdEditions.Subreports["Page_02"].DataDefinition.FormulaFields["FormuleCommune"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrLoc.Replace("'", "''") + "'";

            rpdEditions.Subreports["Page_02"].DataDefinition.FormulaFields["FormuleSecretaire"].Text = "'" + tmpTresorier + "'";
            rpdEditions.Subreports["Page_02"].DataDefinition.FormulaFields["FormuleBourgmestre"].Text = "'" + tmpBourgmestre + "'";
            rpdEditions.Subreports["Page_02"].DataDefinition.FormulaFields["FormuleGreffier"].Text = "'" + tmpGreffier + "'";
            rpdEditions.Subreports["Page_02"].DataDefinition.FormulaFields["FormulePresident"].Text = "'" + tmpPresident + "'";


            // This switch has only case 1. Paramreg values 2, 3 and any others skip all the
            // remaining page setup and go straight to the viewer.
            switch (paramreg)
            {

                case 1:

                    // The arrondissement, in FR and NL, is looked up only here, from the
                    // SignFabrArroId column of row 0. The other layouts do not receive it.
                    rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleArrondissement"].Text = "'" + VariablesGlobales.Globales.Get_ParamArrondissement(Convert.ToInt64(dstSignaletique.Tables[0].Rows[0]["SignFabrArroId"].ToString()), "FR").Replace("'", "''") + "'";

                    rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleArrondissement2"].Text = "'" + VariablesGlobales.Globales.Get_ParamArrondissement(Convert.ToInt64(dstSignaletique.Tables[0].Rows[0]["SignFabrArroId"].ToString()), "NL").Replace("'", "''") + "'";


                    // From here on, the Page_00 identity fields come from the Signaletique object.
                    // FormuleParoisse replaces the value set earlier from signfabrnamefr.
                    rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleParoisse"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrNameFR.Replace("'", "''") + "'";
                    rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleNumero"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrNum.Replace("'", "''") + "'";
                    rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleNumeroEntreprise"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrNumEntr + "'";
                    rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleSecretaire"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignSecName.Replace("'", "''") + "'";
                    rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormulePresident"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPresName.Replace("'", "''") + "'";
                    rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleSecretaireCommunal"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignDirecteurName.Replace("'", "''") + "'";
                    rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleBourgmestre"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignBourgName.Replace("'", "''") + "'";

                    // ***** Page 01

                    rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["AnneeN"].Text = "'(" + (System.Convert.ToInt32(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode) - 1).ToString() + ")'";
                    rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["AnneeN-1"].Text = "'(" + (System.Convert.ToInt32(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode) - 2).ToString() + ")'";
                    rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["AnneeN-2"].Text = "'(" + (System.Convert.ToInt32(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode) - 3).ToString() + ")'";

                    clsExcedent objExced;

                    // SignDiocSocId picks the article pair passed to clsExcedent. A value of 10
                    // gives ArtR12002 and ArtD23002, and any other id gives ArtR20 and ArtD52.
                    // Art19 and ArtD51 are passed in both cases. This test reads the Signaletique
                    // object, not the diocese variable that chose the layout.
                    if (VariablesGlobales.Globales.dbFAEG.Signaletique.SignDiocSocId != 10)
                    {
                        objExced = new clsExcedent(VariablesGlobales.Globales.dbFAEG.connection,
                                                          VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode,
                                                          VariablesGlobales.Globales.Art19, VariablesGlobales.Globales.ArtR20, VariablesGlobales.Globales.ArtD51, VariablesGlobales.Globales.ArtD52);
                    }
                    else
                    {
                        objExced = new clsExcedent(VariablesGlobales.Globales.dbFAEG.connection,
                                                          VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode,
                                                          VariablesGlobales.Globales.Art19, VariablesGlobales.Globales.ArtR12002, VariablesGlobales.Globales.ArtD51, VariablesGlobales.Globales.ArtD23002);
                    }

                    // Load runs before any of the properties below are read. Every excess figure
                    // on Page_01 comes from this one object.
                    objExced.Load();

                    // The account surplus, the two subsidy balances, the budget surplus and the
                    // article credit are formatted with the same grouped two-decimal pattern as
                    // the totals.
                    rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["BoniCptN-1"].Text = "'" + objExced.BoniCompte.ToString("###,###,##0.00") + "'";
                    rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["SubsN-1"].Text = "'" + objExced.SoldeSubsideRecevoirPenultieme.ToString("###,###,##0.00") + "'";
                    rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["SubsN-2"].Text = "'" + objExced.SoldeSubsideRecevoirAnte.ToString("###,###,##0.00") + "'";
                    rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["BoniBudN"].Text = "'" + objExced.BoniBudget.ToString("###,###,##0.00") + "'";
                    rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["Art52"].Text = "'" + objExced.CreditArticle52.ToString("###,###,##0.00") + "'";

                    montant = 200;

                    // The deficit fields, the article 20 credit and the two totals come from the
                    // same loaded object, with no further calculation here.
                    rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["DefCptN-1"].Text = "'" + objExced.DeficitCompte.ToString("###,###,##0.00") + "'";
                    rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["DefBudN"].Text = "'" + objExced.DeficitBudget.ToString("###,###,##0.00") + "'";
                    rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["Art20"].Text = "'" + objExced.CreditArticle20.ToString("###,###,##0.00") + "'";
                    rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["TotalA"].Text = "'" + objExced.TotalA.ToString("###,###,##0.00") + "'";
                    rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["TotalB"].Text = "'" + objExced.TotalB.ToString("###,###,##0.00") + "'";

                    // At most one of Boni and Mali is filled. A positive BoniPresume wins;
                    // otherwise a positive MaliPresume fills Mali. When neither is positive, both
                    // formulas keep the layout's defaults. For example, BoniPresume 0 with
                    // MaliPresume 820.5 writes '820.50' to Mali and leaves Boni untouched.
                    if (objExced.BoniPresume > 0)
                    {
                        rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["Boni"].Text = "'" + objExced.BoniPresume.ToString("###,###,##0.00") + "'";
                    }
                    else
                    {
                        if (objExced.MaliPresume > 0)
                        {
                            rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["Mali"].Text = "'" + objExced.MaliPresume.ToString("###,###,##0.00") + "'";
                        }
                    }

                    // ***** Page 02

                    rpdEditions.Subreports["Page_02"].DataDefinition.FormulaFields["FormuleProvince"].Text = "'Le Gouvernement de la province de " + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrProv.Replace("'", "''") + ", approuve, en ce qui le concerne, les allocations en recettes et dépenses du budget pour l''année, sous réserve des modifications y apportées dans la dernière colonne sous les numéros :'";
                    rpdEditions.Subreports["Page_02"].DataDefinition.FormulaFields["FormuleExercice"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "'";

                    rpdEditions.Subreports["Page_02"].DataDefinition.FormulaFields["FormuleCommune"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrLoc.Replace("'", "''") + "'";

                    // The Page_02 secretary and mayor slots now get SignDirecteurName and
                    // SignBourgName, replacing the translated captions set earlier. The Greffier
                    // and President slots keep their captions.
                    rpdEditions.Subreports["Page_02"].DataDefinition.FormulaFields["FormuleSecretaire"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignDirecteurName.Replace("'", "''") + "'";
                    rpdEditions.Subreports["Page_02"].DataDefinition.FormulaFields["FormuleBourgmestre"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignBourgName.Replace("'", "''") + "'";

                    // ******* Page 03
                    rpdEditions.Subreports["Page_03"].DataDefinition.FormulaFields["NumeroFabrique"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrNum.Replace("'", "''") + "'";
                    rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleDepensesExercicePenult02"].Text = "'" + periodepenult + "'";
                    rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleSecretaire"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignSecName.Replace("'", "''") + "'";
                    rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormulePresident"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPresName.Replace("'", "''") + "'";

                    // Get_DatasetScalar returns text, and an empty result counts as no type 0
                    // deliberation date for the period. In that case FormuleDate keeps its layout
                    // default. A non-empty value must be parseable by Convert.ToDateTime, and
                    // ToLongDateString writes it in the current culture's long date format.
                    string delibdate = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalar("select delibdate from deliberations_memo where delibtype = 0 and delibperiode = '" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "'");

                    if (delibdate != "")
                    {
                        delibdate = System.Convert.ToDateTime(delibdate).ToLongDateString();
                        rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleDate"].Text = "'" + delibdate + "'";
                    }

                    rpdEditions.Subreports["Page_03"].DataDefinition.FormulaFields["NumeroEntreprise"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrNumEntr.Replace("'", "''") + "'";
                    rpdEditions.Subreports["Page_03"].DataDefinition.FormulaFields["Paroisse"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrNameFR.Replace("'", "''") + "'";
                    // Street and number, and postcode and locality, are each joined with a single
                    // space, giving for example 'Rue Haute 12' and '5000 Namur'.
                    rpdEditions.Subreports["Page_03"].DataDefinition.FormulaFields["RueNumero"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrRue.Replace("'", "''") + " " + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrNumero + "'";
                    rpdEditions.Subreports["Page_03"].DataDefinition.FormulaFields["CpLocalite"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrPoCo + " " + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrLoc.Replace("'", "''") + "'";
                    rpdEditions.Subreports["Page_03"].DataDefinition.FormulaFields["TelGsm"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrPhone.Replace("'", "''") + "'";
                    rpdEditions.Subreports["Page_03"].DataDefinition.FormulaFields["Email"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrEmail.Replace("'", "''") + "'";

                    // The president, secretary and treasurer blocks repeat the same pattern: name,
                    // street line, postcode-and-locality line, phone and e-mail. The treasurer's
                    // values come from differently named properties (Rue, Numero, PoCo, Tel1,
                    // Mail).
                    rpdEditions.Subreports["Page_03"].DataDefinition.FormulaFields["President"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPresName.Replace("'", "''") + "'";
                    rpdEditions.Subreports["Page_03"].DataDefinition.FormulaFields["PreRue"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPresAdrStreet.Replace("'", "''") + " " + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPresAdrNum + "'";
                    rpdEditions.Subreports["Page_03"].DataDefinition.FormulaFields["PreLoc"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPresAdrCP + " " + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPresAdrLoc.Replace("'", "''") + "'";
                    rpdEditions.Subreports["Page_03"].DataDefinition.FormulaFields["PreGsm"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPresPhone.Replace("'", "''") + "'";
                    rpdEditions.Subreports["Page_03"].DataDefinition.FormulaFields["PreEmail"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPresEmail.Replace("'", "''") + "'";

                    rpdEditions.Subreports["Page_03"].DataDefinition.FormulaFields["Secretaire"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignSecName.Replace("'", "''") + "'";
                    rpdEditions.Subreports["Page_03"].DataDefinition.FormulaFields["SecRue"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignSecAdrStreet.Replace("'", "''") + " " + VariablesGlobales.Globales.dbFAEG.Signaletique.SignSecAdrNum + "'";
                    rpdEditions.Subreports["Page_03"].DataDefinition.FormulaFields["SecLoc"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignSecAdrCP + " " + VariablesGlobales.Globales.dbFAEG.Signaletique.SignSecAdrLoc.Replace("'", "''") + "'";
                    rpdEditions.Subreports["Page_03"].DataDefinition.FormulaFields["SecGsm"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignSecPhone.Replace("'", "''") + "'";
                    rpdEditions.Subreports["Page_03"].DataDefinition.FormulaFields["SecEmail"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignSecEmail.Replace("'", "''") + "'";

                    rpdEditions.Subreports["Page_03"].DataDefinition.FormulaFields["Tresorier"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignTresName.Replace("'", "''") + "'";
                    rpdEditions.Subreports["Page_03"].DataDefinition.FormulaFields["TreRue"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignTresRue.Replace("'", "''") + " " + VariablesGlobales.Globales.dbFAEG.Signaletique.SignTresNumero.Replace("'", "''") + "'";
                    rpdEditions.Subreports["Page_03"].DataDefinition.FormulaFields["TreLoc"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignTresPoCo + " " + VariablesGlobales.Globales.dbFAEG.Signaletique.SignTresLoc.Replace("'", "''") + "'";
                    rpdEditions.Subreports["Page_03"].DataDefinition.FormulaFields["TreGsm"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignTresTel1.Replace("'", "''") + "'";
                    rpdEditions.Subreports["Page_03"].DataDefinition.FormulaFields["TreEmail"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignTresMail.Replace("'", "''") + "'";

                    // The six other member names are written as they stand, so an empty name gives
                    // an empty literal ''.
                    rpdEditions.Subreports["Page_03"].DataDefinition.FormulaFields["AutreMembreName1"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignAutName1.Replace("'", "''") + "'";
                    rpdEditions.Subreports["Page_03"].DataDefinition.FormulaFields["AutreMembreName2"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignAutName2.Replace("'", "''") + "'";
                    rpdEditions.Subreports["Page_03"].DataDefinition.FormulaFields["AutreMembreName3"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignAutName3.Replace("'", "''") + "'";
                    rpdEditions.Subreports["Page_03"].DataDefinition.FormulaFields["AutreMembreName4"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignAutName4.Replace("'", "''") + "'";
                    rpdEditions.Subreports["Page_03"].DataDefinition.FormulaFields["AutreMembreName5"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignAutName5.Replace("'", "''") + "'";
                    rpdEditions.Subreports["Page_03"].DataDefinition.FormulaFields["AutreMembreName6"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignAutName6.Replace("'", "''") + "'";
                    // The Bourgmestre and Cure lines append a fixed French function title after
                    // the name, for example a name followed by ', Bourgmestre de la Commune'.
                    rpdEditions.Subreports["Page_03"].DataDefinition.FormulaFields["Bourgmestre"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignBourgName.Replace("'", "''") + ", Bourgmestre de la Commune'";
                    rpdEditions.Subreports["Page_03"].DataDefinition.FormulaFields["Cure"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignCureName.Replace("'", "''") + ", Curé de la Paroisse'";

                    // Get_Titre supplies the role titles for Page_00, Page_02 and Depenses_03, and
                    // each result is escaped and quoted like the names. The code strings such as
                    // "1,5,6" are passed exactly as written.
                    rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleSecretaireTitre"].Text = "'" + Get_Titre("4", "Le secrétaire").Replace("'", "''") + "'";
                    rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormulePresidentTitre"].Text = "'" + Get_Titre("3", "Le Président").Replace("'", "''") + "'";
                    rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleDirecteurTitre"].Text = "'" + Get_Titre("2", "Le Directeur général").Replace("'", "''") + "'";
                    rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleBourgmestreTitre"].Text = "'" + Get_Titre("1,5,6", "Le bourgmestre").Replace("'", "''") + "'";

                    rpdEditions.Subreports["Page_02"].DataDefinition.FormulaFields["FormuleDirecteurTitre"].Text = "'" + Get_Titre("2", "Le Directeur général").Replace("'", "''") + "'";
                    rpdEditions.Subreports["Page_02"].DataDefinition.FormulaFields["FormuleBourgmestreTitre"].Text = "'" + Get_Titre("1,5,6", "Le bourgmestre").Replace("'", "''") + "'";

                    rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleSecretaireTitre"].Text = "'" + Get_Titre("4", "Le secrétaire").Replace("'", "''") + "'";
                    rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormulePresidentTitre"].Text = "'" + Get_Titre("3", "Le Président").Replace("'", "''") + "'";

                    // Page 04
                    if (!objDelib.Automatic)
                    {
                        // In manual mode, Page_04 is bound to the deliberation texts of type 0 for
                        // the period, highest delibid first. Only the parish and period formulas
                        // are set. The attendance, vote and Page_05 fields are filled only in
                        // automatic mode.
                        sqlRequest = "select delibtexte from deliberations_memo where delibtype = 0 and delibperiode = '" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "' order by delibid desc";
                        rpdEditions.OpenSubreport("Page_04").SetDataSource(VariablesGlobales.Globales.dbFAEG.Get_Dataset(sqlRequest).Tables[0]);
                        rpdEditions.Subreports["Page_04"].DataDefinition.FormulaFields["DelibFabrique"].Text = "'" + dstSignaletique.Tables[0].Rows[0]["signfabrnamefr"].ToString().Replace("'", "''") + "'";
                        // DelibExercice starts its literal with a space, as DelibObjet and the
                        // Page_05 vote counts do, so the report shows ' 2024' with a leading
                        // blank.
                        rpdEditions.Subreports["Page_04"].DataDefinition.FormulaFields["DelibExercice"].Text = "' " + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "'";
                    }
                    else
                    {
                        // In automatic mode, the first table of objDelib.DataSetItems is bound in
                        // place of the stored deliberation text, and the whole attendance block is
                        // filled from objDelib.
                        rpdEditions.OpenSubreport("Page_04").SetDataSource(objDelib.DataSetItems.Tables[0]);
                        rpdEditions.Subreports["Page_04"].DataDefinition.FormulaFields["DelibFabrique"].Text = "'" + dstSignaletique.Tables[0].Rows[0]["signfabrnamefr"].ToString().Replace("'", "''") + "'";
                        rpdEditions.Subreports["Page_04"].DataDefinition.FormulaFields["DelibExercice"].Text = "' " + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "'";
                        rpdEditions.Subreports["Page_04"].DataDefinition.FormulaFields["DelibType"].Text = "'" + objDelib.TypeLabel + "'";
                        // DelibDate is a fixed '--/--/----' mask, not a date taken from the
                        // deliberation.
                        rpdEditions.Subreports["Page_04"].DataDefinition.FormulaFields["DelibDate"].Text = "'--/--/----'";
                        // Each officer line is the escaped name, the role in parentheses, then
                        // PresenceLabel for that member's presence code. The intervenant lines
                        // carry no role and put a single space before the label.
                        rpdEditions.Subreports["Page_04"].DataDefinition.FormulaFields["DelibPres"].Text = "'" + objDelib.PresidentLibelle.Replace("'", "''") + " (Président)" + objDelib.PresenceLabel(objDelib.PresidentPresence) + "'";
                        rpdEditions.Subreports["Page_04"].DataDefinition.FormulaFields["DelibSecr"].Text = "'" + objDelib.SecretaireLibelle.Replace("'", "''") + " (Secrétaire)" + objDelib.PresenceLabel(objDelib.SecretairePresence) + "'";
                        rpdEditions.Subreports["Page_04"].DataDefinition.FormulaFields["DelibTres"].Text = "'" + objDelib.TresorierLibelle.Replace("'", "''") + " (Trésorier)" + objDelib.PresenceLabel(objDelib.TresorierPresence) + "'";
                        rpdEditions.Subreports["Page_04"].DataDefinition.FormulaFields["DelibBourg"].Text = "'" + objDelib.BourgmestreLibelle.Replace("'", "''") + " (Bourgmestre)" + objDelib.PresenceLabel(objDelib.BourgmestrePresence) + "'";
                        rpdEditions.Subreports["Page_04"].DataDefinition.FormulaFields["DelibCure"].Text = "'" + objDelib.CureLibelle.Replace("'", "''") + " (Curé)" + objDelib.PresenceLabel(objDelib.CurePresence) + "'";
                        rpdEditions.Subreports["Page_04"].DataDefinition.FormulaFields["DelibInterv1"].Text = "'" + objDelib.Intervenant1Libelle.Replace("'", "''") + " " + objDelib.PresenceLabel(objDelib.Intervenant1Presence) + "'";
                        rpdEditions.Subreports["Page_04"].DataDefinition.FormulaFields["DelibInterv2"].Text = "'" + objDelib.Intervenant2Libelle.Replace("'", "''") + " " + objDelib.PresenceLabel(objDelib.Intervenant2Presence) + "'";
                        rpdEditions.Subreports["Page_04"].DataDefinition.FormulaFields["DelibInterv3"].Text = "'" + objDelib.Intervenant3Libelle.Replace("'", "''") + " " + objDelib.PresenceLabel(objDelib.Intervenant3Presence) + "'";
                        rpdEditions.Subreports["Page_04"].DataDefinition.FormulaFields["DelibInterv4"].Text = "'" + objDelib.Intervenant4Libelle.Replace("'", "''") + " " + objDelib.PresenceLabel(objDelib.Intervenant4Presence) + "'";
                        rpdEditions.Subreports["Page_04"].DataDefinition.FormulaFields["DelibInterv5"].Text = "'" + objDelib.Intervenant5Libelle.Replace("'", "''") + " " + objDelib.PresenceLabel(objDelib.Intervenant5Presence) + "'";
                        rpdEditions.Subreports["Page_04"].DataDefinition.FormulaFields["DelibInterv6"].Text = "'" + objDelib.Intervenant6Libelle.Replace("'", "''") + " " + objDelib.PresenceLabel(objDelib.Intervenant6Presence) + "'";
                        // DelibObjet repeats TypeLabel with a leading space. Like DelibType above,
                        // it is quoted without apostrophe doubling.
                        rpdEditions.Subreports["Page_04"].DataDefinition.FormulaFields["DelibObjet"].Text = "' " + objDelib.TypeLabel + "'";


                        // Page 05

                        if (objDelib.SecretairePresence == 0)
                        {
                            // Page_05 lists an officer only when that member's presence code is 0.
                            // Otherwise both the title and the name field keep their layout
                            // defaults. Unlike Page_04, the name and PresenceLabel are joined with
                            // no space and no role.
                            rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["SecretaireTitre"].Text = "'" + Get_Titre("4", "Le secrétaire").Replace("'", "''") + "'";
                            rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["DelibSecr_P5"].Text = "'" + objDelib.SecretaireLibelle.Replace("'", "''") + objDelib.PresenceLabel(objDelib.SecretairePresence) + "'";
                        }

                        if (objDelib.PresidentPresence == 0)
                        {
                            rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["PresidentTitre"].Text = "'" + Get_Titre("3", "Le President").Replace("'", "''") + "'";
                            rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["DelibPres_P5"].Text = "'" + objDelib.PresidentLibelle.Replace("'", "''") + objDelib.PresenceLabel(objDelib.PresidentPresence) + "'";
                        }

                        if (objDelib.TresorierPresence == 0)
                        {
                            // The treasurer's title comes from Get_TresorierTitre with the
                            // SignTresTitrID of the Signaletique object, instead of a Get_Titre
                            // code list.
                            rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["TresorierTitre"].Text = "'" + Get_TresorierTitre(VariablesGlobales.Globales.dbFAEG.Signaletique.SignTresTitrID).Replace("'", "''") + "'";
                            rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["DelibTres_P5"].Text = "'" + objDelib.TresorierLibelle.Replace("'", "''") + objDelib.PresenceLabel(objDelib.TresorierPresence) + "'";
                        }

                        if (objDelib.BourgmestrePresence == 0)
                        {
                            rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["BourgmestreTitre"].Text = "'" + Get_Titre("1,5,6", "Le bourgmestre").Replace("'", "''") + "'";
                            rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["DelibBourg_P5"].Text = "'" + objDelib.BourgmestreLibelle.Replace("'", "''") + objDelib.PresenceLabel(objDelib.BourgmestrePresence) + "'";
                        }

                        if (objDelib.CurePresence == 0)
                        {
                            // The curé title is a fixed literal, not a lookup.
                            rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["CureTitre"].Text = "'Le Curé'";
                            rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["DelibCure_P5"].Text = "'" + objDelib.CureLibelle.Replace("'", "''") + objDelib.PresenceLabel(objDelib.CurePresence) + "'";
                        }

                        // Each of the six other members needs presence code 0 and a non-empty
                        // name. An empty name suppresses the line even when the code is 0, and the
                        // 'Autre membre' title is written only together with the name.
                        if (objDelib.Intervenant1Presence == 0)
                        {
                            if (objDelib.Intervenant1Libelle != "")
                            {
                                rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["DelibInterv1_P5"].Text = "'" + objDelib.Intervenant1Libelle.Replace("'", "''") + " " + objDelib.PresenceLabel(objDelib.Intervenant1Presence) + "'";
                                rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["DelibIntervTitre1_P5"].Text = "'Autre membre'";
                            }
                        }

                        if (objDelib.Intervenant2Presence == 0)
                        {
                            if (objDelib.Intervenant2Libelle != "")
                            {
                                rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["DelibInterv2_P5"].Text = "'" + objDelib.Intervenant2Libelle.Replace("'", "''") + " " + objDelib.PresenceLabel(objDelib.Intervenant2Presence) + "'";
                                rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["DelibIntervTitre2_P5"].Text = "'Autre membre'";
                            }
                        }

                        if (objDelib.Intervenant3Presence == 0)
                        {
                            if (objDelib.Intervenant3Libelle != "")
                            {
                                rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["DelibInterv3_P5"].Text = "'" + objDelib.Intervenant3Libelle.Replace("'", "''") + " " + objDelib.PresenceLabel(objDelib.Intervenant3Presence) + "'";
                                rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["DelibIntervTitre3_P5"].Text = "'Autre membre'";
                            }
                        }

                        if (objDelib.Intervenant4Presence == 0)
                        {
                            if (objDelib.Intervenant4Libelle != "")
                            {
                                rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["DelibInterv4_P5"].Text = "'" + objDelib.Intervenant4Libelle.Replace("'", "''") + " " + objDelib.PresenceLabel(objDelib.Intervenant4Presence) + "'";
                                rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["DelibIntervTitre4_P5"].Text = "'Autre membre'";
                            }
                        }

                        if (objDelib.Intervenant5Presence == 0)
                        {
                            if (objDelib.Intervenant5Libelle != "")
                            {
                                rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["DelibInterv5_P5"].Text = "'" + objDelib.Intervenant5Libelle.Replace("'", "''") + " " + objDelib.PresenceLabel(objDelib.Intervenant5Presence) + "'";
                                rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["DelibIntervTitre5_P5"].Text = "'Autre membre'";
                            }
                        }

                        if (objDelib.Intervenant6Presence == 0)
                        {
                            if (objDelib.Intervenant6Libelle != "")
                            {
                                rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["DelibInterv6_P5"].Text = "'" + objDelib.Intervenant6Libelle.Replace("'", "''") + " " + objDelib.PresenceLabel(objDelib.Intervenant6Presence) + "'";
                                rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["DelibIntervTitre6_P5"].Text = "'Autre membre'";
                            }
                        }

                        // DelibExercice here takes objDelib.Periode, while the earlier formulas
                        // use SignPeriode.
                        rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["DelibExercice"].Text = "'" + objDelib.Periode + "'";
                        // DelibFabrique on Page_05 uses SignFabrName, whereas Page_04 uses
                        // signfabrnamefr from row 0 of the dataset.
                        rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["DelibFabrique"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrName.Replace("'", "''") + "'";
                        rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["DelibObjet"].Text = "' " + objDelib.TypeLabel + "'";
                        // The vote counts are written as text with a leading space, so 7 votes for
                        // shows as ' 7'.
                        rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["DelibVoixPour"].Text = "' " + objDelib.VoixPour + "'";
                        rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["DelibVoixContre"].Text = "' " + objDelib.VoixContre + "'";
                        rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["DelibAbstention"].Text = "' " + objDelib.VoixAbstention + "'";

                        // These four amounts read budgdetbudact from budgets_items_details joined
                        // to items, for the current period and one article each: Art17, ArtR25 and
                        // ArtR20 as type 1, and ArtD52 as type 2. Unlike the items sums, these are
                        // filtered by period. Each query returns a single column value, not a SUM.
                        double mondepart = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble(@"select budgdetbudact as total from budgets_items_details,items where budgdetiteid = cartid and budgdetperiode = '" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + @"' and cartnum = '" + VariablesGlobales.Globales.Art17 + @"' and carttype = 1");
                        double mosupp = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble(@"select budgdetbudact as total from budgets_items_details,items where budgdetiteid = cartid and budgdetperiode = '" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + @"' and cartnum = '" + VariablesGlobales.Globales.ArtR25 + @"' and carttype = 1");
                        double moart20 = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble(@"select budgdetbudact as total from budgets_items_details,items where budgdetiteid = cartid and budgdetperiode = '" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + @"' and cartnum = '" + VariablesGlobales.Globales.ArtR20 + @"' and carttype = 1");
                        double moart52 = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble(@"select budgdetbudact as total from budgets_items_details,items where budgdetiteid = cartid and budgdetperiode = '" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + @"' and cartnum = '" + VariablesGlobales.Globales.ArtD52 + @"' and carttype = 2");

                        double moRe = 0;
                        double moDe = 0;
                        double moartEXTre = 0;
                        double moartOrdDe = 0;
                        double moartExtDe = 0;

                        // These five sums repeat, as separate queries, the class totals printed
                        // earlier: class 1, class 2, classes 3 to 5, 6 to 8 and class 9. The IN
                        // lists select the same rows as the inclusive ranges used above whenever
                        // cartcla holds whole numbers.
                        moRe = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgact) as total from items where cartcla = 1 and cartdeleted = false");
                        moDe = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgact) as total from items where cartcla = 2 and cartdeleted = false");
                        moartEXTre = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgact) as total from items where cartcla in (3,4,5)  and cartdeleted = false");
                        moartOrdDe = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgact) as total from items where cartcla in (6,7,8) and cartdeleted = false");
                        moartExtDe = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgact) as total from items where cartcla = 9 and cartdeleted = false");

                        // The pattern ###,###,0.00 gives the same text as ###,###,##0.00: grouped
                        // thousands, two decimals, and 0 shown as 0.00. Each value also gets a
                        // leading space inside the literal.
                        rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["DelibMont01"].Text = "' " + moRe.ToString("###,###,0.00") + "'";
                        rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["DelibMont02"].Text = "' " + mondepart.ToString("###,###,0.00") + "'";
                        rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["DelibMont03"].Text = "' " + moDe.ToString("###,###,0.00") + "'";
                        rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["DelibMont04"].Text = "' " + mosupp.ToString("###,###,0.00") + "'";
                        rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["DelibMont05"].Text = "' " + moart20.ToString("###,###,0.00") + "'";
                        rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["DelibMont06"].Text = "' " + moartEXTre.ToString("###,###,0.00") + "'";
                        rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["DelibMont07"].Text = "' " + moartOrdDe.ToString("###,###,0.00") + "'";
                        rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["DelibMont08"].Text = "' " + moartExtDe.ToString("###,###,0.00") + "'";
                        rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["DelibMont09"].Text = "' " + moart52.ToString("###,###,0.00") + "'";
                        // DelibMont10 to DelibMont12 reuse the type 1 and type 2 cartbudgact
                        // totals from the summary grid. DelibMont12, their difference, therefore
                        // equals FormuleTot21, for example 1,500.00 for 50,000 against 48,500.
                        rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["DelibMont10"].Text = "' " + mobudact.ToString("###,###,0.00") + "'";
                        rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["DelibMont11"].Text = "' " + mobudact2.ToString("###,###,0.00") + "'";
                        rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["DelibMont12"].Text = "' " + (mobudact - mobudact2).ToString("###,###,0.00") + "'";

                        // The two communes and the province come from the Signaletique object.
                        // DelibCommune2 is SignFabrLoc2, which the multi-commune wording below
                        // also uses.
                        rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["DelibCommune1"].Text = "' " + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrLoc.Replace("'", "''") + "'";
                        rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["DelibCommune2"].Text = "' " + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrLoc2.Replace("'", "''") + "'";
                        rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["DelibProvince"].Text = "' " + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrProv.Replace("'", "''") + "'";

                        // Each justificatif flag routes the same sentence to one of two fields: _N
                        // when the flag is true and _S when it is false. The other field of the
                        // pair is not set and keeps its layout default. Five flags give five such
                        // pairs.
                        if (objDelib.Justificatif1)
                        {
                            rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["Texte1_N"].Text = "'- un tableau explicatif sommaire des prévisions budgétaires;'";
                        }
                        else
                        {
                            rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["Texte1_S"].Text = "'- un tableau explicatif sommaire des prévisions budgétaires;'";
                        }

                        if (objDelib.Justificatif2)
                        {
                            rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["Texte2_N"].Text = "'- un tableau prévisionnel de l’évolution des charges salariales;'";

                        }
                        else
                        {
                            rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["Texte2_S"].Text = "'- un tableau prévisionnel de l’évolution des charges salariales;'";
                        }

                        if (objDelib.Justificatif3)
                        {
                            rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["Texte3_N"].Text = "'- un état détaillé de la situation patrimoniale;'";
                        }
                        else
                        {
                            rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["Texte3_S"].Text = "'- un état détaillé de la situation patrimoniale;'";
                        }

                        if (objDelib.Justificatif4)
                        {
                            rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["Texte4_N"].Text = "'- un tableau des voies et moyens pour le financement des dépenses extraordinaires;'";
                        }
                        else
                        {
                            rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["Texte4_S"].Text = "'- un tableau des voies et moyens pour le financement des dépenses extraordinaires;'";
                        }

                        if (objDelib.Justificatif5)
                        {
                            rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["Texte5_N"].Text = "'- un relevé des célébrations cultuelles privées prévues avec les tarifications d’application.'";
                        }
                        else
                        {
                            rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["Texte5_S"].Text = "'- un relevé des célébrations cultuelles privées prévues avec les tarifications d’application.'";
                        }

                        if (objOptions.MultiCommune)
                        {
                            rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["DelibCadreL1"].Text = "'- aux Conseils communaux des communes de " + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrLoc.Replace("'", "''") + " et de " + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrLoc2.Replace("'", "''") + ";'";
                            rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["DelibCadreL2"].Text = "'- à l''Organe représentatif du culte reconnu;'";
                            rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["DelibCadreL3"].Text = "'- au Gouverneur de la province de " + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrProv.Replace("'", "''") + ".'";
                        }
                        else
                        {
                            rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["DelibCadreL1"].Text = "'- au Conseil communal de la commune de " + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrLoc.Replace("'", "''") + ";'";
                            rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["DelibCadreL2"].Text = "'- à l''Organe représentatif du culte reconnu.'";
                            // DelibCadreL3 is set to an empty formula text, not to a quoted empty
                            // literal.
                            rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["DelibCadreL3"].Text = "";
                        }

                        // The justification reason gets the same treatment as the budgjust texts
                        // on Page_01: quotes are doubled, then each \r and each \n becomes <br>,
                        // so a CRLF yields two tags.
                        rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["DelibJustRais"].Text = "'" + objDelib.JustificatifRaison.Replace("'", "''").Replace("\r", "<br>").Replace("\n", "<br>") + "'";
                    }

                    break;
            }

            // *****************************************

            crvEditions.ReportSource = rpdEditions;
            // The viewer receives rpdEditions only after every data source and formula has been
            // set, so what it renders reflects all of them. Refresh makes the viewer run the
            // report again from that state.
            crvEditions.Refresh();
        }

        #endregion
    }
}
