/*
 * Builds and shows the consolidated account report for the current period. It loads one report
 * file, binds its subreports to items, observations and deliberation query results, and fills many
 * formula fields with header data, summed amounts and signature texts. The paramreg value picks
 * the language of the header and approval texts, and only value 0 fills the contact page and the
 * deliberation pages. Amounts are sums over non-deleted items, grouped by cartcla or carttype, and
 * several are kept in local doubles so that Page_06 can show them again. Every assignment needs
 * the report file already loaded and must finish before the viewer gets the report at the end.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace MILELIN
{
    public partial class frmEditions : Form
    {
        /// <summary>
        /// paramreg drives three separate switches: the report load, the Page_01 header, and the
        /// approval and deliberation block. Values other than 0, 1 and 2 go to default branches
        /// that write French text. The global Signaletique record, the database connection and the
        /// report path must already be set when this runs. The method returns nothing; its only
        /// outputs are the filled report document and the refreshed viewer.
        /// </summary>
        private void Editions_Consolidate_Compte(int paramreg)
        {
            //0 = Francais, 1 = nl; 2 = bilingue scission
            string d, k;
            // q, r, s, t and u each keep one realised (consolcpt) sum for the Page_06 amounts. v
            // is scratch space for the value just queried and formatted, and it is overwritten at
            // every step.
            double q, r, s, t, u, v;

            // These four fixed French labels go to Page_03 for every paramreg value, the Dutch one
            // included.
            string SignSecTitle = "Secrétaire";
            string SignBourgTitle = "Bourgmestre";
            string SignGreffTitle = "Greffier";
            string SignPresTitle = "Président";

            // k gets a value only in the French manual-deliberation path, where it holds the query
            // for the deliberation text.
            k = "";

            // Runs with the current period before any query on items is issued, since every later
            // items query reads the cartconsolcpt and cartconsolbud columns.
            VariablesGlobales.Globales.Set_Items_Consolidation(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode);

            // Only its MultiCommune flag is used. In the automatic deliberation path it decides
            // whether the Page_06 recipient lines name one commune or two.
            clsOptions OptionCommunes = new clsOptions(VariablesGlobales.Globales.dbFAEG.connection);

            // Delib.Automatic chooses between stored deliberation text and generated
            // Page_05/Page_06 content. The same object supplies names, presence values, votes, the
            // object label and the supporting-document flags.
            clsDeliberation Delib = new clsDeliberation(VariablesGlobales.Globales.dbFAEG.connection, VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode,1);
            clsExcedent cex;

            // A SignDiocSocId of 10 swaps the second and fourth article arguments for another
            // pair. The first and third articles are the same in both constructor calls.
            if (VariablesGlobales.Globales.dbFAEG.Signaletique.SignDiocSocId != 10)
                cex = new clsExcedent(VariablesGlobales.Globales.dbFAEG.connection, VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode, VariablesGlobales.Globales.Art19, VariablesGlobales.Globales.ArtR20, VariablesGlobales.Globales.ArtD51, VariablesGlobales.Globales.ArtD52);
            else
                cex = new clsExcedent(VariablesGlobales.Globales.dbFAEG.connection, VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode, VariablesGlobales.Globales.Art19, VariablesGlobales.Globales.ArtR12002, VariablesGlobales.Globales.ArtD51, VariablesGlobales.Globales.ArtD23002);

            // Must run before BoniBudget and DeficitBudget are read for the Page_06 amounts.
            cex.Load();

            // dscfg is reused further down for the observation and expense queries. That is why
            // signaletique has to be read again before the deliberation section reads the fabrique
            // name from it.
            DataSet dscfg;
            // Only the first row, the lowest signid, is used anywhere below. An empty table makes
            // Rows[0] throw here, before anything else is built.
            dscfg = VariablesGlobales.Globales.dbFAEG.Get_Dataset("select * from signaletique order by signid");
            // The diocese id goes through ToString and Convert.ToInt64 and is then narrowed to
            // int. A null or non-numeric column value throws a conversion error.
            int wDioceseId = (int)Convert.ToInt64(dscfg.Tables[0].Rows[0]["signfabrdiocid"].ToString());

            // Every branch, including both diocese cases inside the French one, loads the same
            // report file. So paramreg, Delib.Automatic and wDioceseId do not change the layout at
            // this stage. The load has to come first because every later step writes into
            // subreports of this document.
            switch (paramreg)
            {
                // In the French case the deliberation mode and the diocese id select among four
                // load calls with identical arguments.
                case 0:
                    if (Delib.Automatic == false)
                    {
                        //FRANCAIS AVEC DELIB
                        if (wDioceseId != 10)
                        {
                            rpdEditions.Load(VariablesGlobales.Globales.AppParam.appReportPath + "Report_comptes_Consolidation.rpt");
                        }
                        else
                        {
                            rpdEditions.Load(VariablesGlobales.Globales.AppParam.appReportPath + "Report_comptes_Consolidation.rpt");
                        }
                            
                    }
                    else
                    {
                        //FRANCAIS AVEC DELIB
                        if (wDioceseId != 10)
                        {
                            rpdEditions.Load(VariablesGlobales.Globales.AppParam.appReportPath + "Report_comptes_Consolidation.rpt");
                        }
                        else
                        {
                            rpdEditions.Load(VariablesGlobales.Globales.AppParam.appReportPath + "Report_comptes_Consolidation.rpt");
                        }
                    }
                    break;
                case 1:
                    //NL
                    rpdEditions.Load(VariablesGlobales.Globales.AppParam.appReportPath + "Report_comptes_Consolidation.rpt");
                    break;
                case 2:
                    rpdEditions.Load(VariablesGlobales.Globales.AppParam.appReportPath + "Report_comptes_Consolidation.rpt");
                    break;
                default:
                    rpdEditions.Load(VariablesGlobales.Globales.AppParam.appReportPath + "Report_comptes_Consolidation.rpt");
                    break;
            }

            // Zeroing the six accumulators gives each one a defined value even though some are
            // only assigned inside later sections.
            q = 0;
            r = 0;
            s = 0;
            t = 0;
            u = 0;
            v = 0;


            // Receipts are the carttype 1 rows not marked deleted, ordered by cartnum. The
            // consolidation columns are aliased as cartrealact and cartbudgact, so report fields
            // bound to those names show the consolidated amounts.
            d = "select carttype,cartcha,cartniv,cartcla,cartnum,cartpageco,cartnamefr,cartnamenl,cartconsolcpt as cartrealact,cartconsolbud as cartbudgact,cartbudgmod01,cartbudgmod02,cartecart,cartecartpct,cartnumgroup from items where carttype = 1 and cartdeleted = false order by cartnum";
            DataSet dsrecettes = VariablesGlobales.Globales.dbFAEG.Get_Dataset(d);
            // OpenSubreport is used to attach data, while formula fields are reached through the
            // Subreports collection. Both refer to the same named subreport.
            rpdEditions.OpenSubreport("Recettes_01").SetDataSource(dsrecettes.Tables[0]);

            // Writes the Page_01 header. Case 0 writes the full French header with office-holder
            // names. Case 1 writes only the Dutch diocese, province and parish. Case 2 writes
            // French values and Dutch values into fields suffixed 2. Any other value writes the
            // short French header.
            switch (paramreg)
            {
                case 0:
                    // Each text becomes a formula string literal: it is wrapped in single quotes
                    // and every embedded single quote is doubled. A name like d'Or becomes
                    // 'd''Or', which keeps the formula valid.
                    rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["FormuleDiocese"].Text = "'" + VariablesGlobales.Globales.Get_ParamDiocese(Convert.ToInt64(dscfg.Tables[0].Rows[0]["signfabrdiocid"].ToString()), "FR").Replace("'", "''") + "'";
                    rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["FormuleProvince"].Text = "'" + VariablesGlobales.Globales.Get_ParamProvince(Convert.ToInt64(dscfg.Tables[0].Rows[0]["signfabrprovid"].ToString()), "FR").Replace("'", "''") + "'";
                    // The French parish name comes from the Signaletique object here, while case 2
                    // reads it from the dscfg row.
                    rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["FormuleParoisse"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrNameFR.Replace("'", "''") + "'";
                    rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["FormuleArrondissement"].Text = "'" + VariablesGlobales.Globales.Get_ParamArrondissement(Convert.ToInt64(dscfg.Tables[0].Rows[0]["SignFabrArroId"].ToString()), "FR").Replace("'", "''") + "'";
                    // Repeats the previous assignment with the same value.
                    rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["FormuleArrondissement"].Text = "'" + VariablesGlobales.Globales.Get_ParamArrondissement(Convert.ToInt64(dscfg.Tables[0].Rows[0]["SignFabrArroId"].ToString()), "FR").Replace("'", "''") + "'";
                    rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["FormuleNumero"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrNum.Replace("'", "''") + "'";
                    rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["FormuleNumeroEntreprise"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrNumEntr.Replace("'", "''") + "'";
                    
                    // The office-holder names reach Page_01 only in case 0; the other cases leave
                    // these fields as the report file defines them.
                    rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["FormuleSecretaire"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignSecName.Replace("'", "''") + "'";
                    rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["FormulePresident"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPresName.Replace("'", "''") + "'";
                    rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["FormuleSecretaireCommunal"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignDirecteurName.Replace("'", "''") + "'";
                    rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["FormuleBourgmestre"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignBourgName.Replace("'", "''") + "'";


                    // The same two Page_05 fields are set again, with the same values, in the
                    // deliberation section of this case.
                    rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["DelibFabrique"].Text = "'" + dscfg.Tables[0].Rows[0]["signfabrnamefr"].ToString().Replace("'", "''") + "'";
                    // The space after the opening quote becomes part of the printed exercise text.
                    rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["DelibExercice"].Text = "' " + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "'";

                    break;
                case 1:
                    // Passes "NL" to the same lookup helpers and uses the Dutch parish name. The
                    // office-holder and number fields are not set in this case.
                    rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["FormuleDiocese"].Text = "'" + VariablesGlobales.Globales.Get_ParamDiocese(Convert.ToInt64(dscfg.Tables[0].Rows[0]["signfabrdiocid"].ToString()), "NL").Replace("'", "''") + "'";
                    rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["FormuleProvince"].Text = "'" + VariablesGlobales.Globales.Get_ParamProvince(Convert.ToInt64(dscfg.Tables[0].Rows[0]["signfabrprovid"].ToString()), "NL").Replace("'", "''") + "'";
                    rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["FormuleParoisse"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrNameNL.Replace("'", "''") + "'";
                    break;
                case 2:
                    //eclatement
                    rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["FormuleDiocese"].Text = "'" + VariablesGlobales.Globales.Get_ParamDiocese(Convert.ToInt64(dscfg.Tables[0].Rows[0]["SignFabrDiocId"].ToString()), "FR").Replace("'", "''") + "'";
                    // The Dutch counterpart uses the same diocese id and goes into the field
                    // suffixed 2.
                    rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["FormuleDiocese2"].Text = "'" + VariablesGlobales.Globales.Get_ParamDiocese(Convert.ToInt64(dscfg.Tables[0].Rows[0]["SignFabrDiocId"].ToString()), "NL").Replace("'", "''") + "'";

                    rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["FormuleProvince"].Text = "'" + VariablesGlobales.Globales.Get_ParamProvince(Convert.ToInt64(dscfg.Tables[0].Rows[0]["SignFabrProvId"].ToString()), "FR").Replace("'", "''") + "'";
                    rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["FormuleProvince2"].Text = "'" + VariablesGlobales.Globales.Get_ParamProvince(Convert.ToInt64(dscfg.Tables[0].Rows[0]["SignFabrProvId"].ToString()), "NL").Replace("'", "''") + "'";

                    rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["FormuleParoisse"].Text = "'" + dscfg.Tables[0].Rows[0]["signfabrnamefr"].ToString().Replace("'", "''") + "'";
                    rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["FormuleParoisse2"].Text = "'" + dscfg.Tables[0].Rows[0]["signfabrnamenl"].ToString().Replace("'", "''") + "'";
                    break;
                default:
                    rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["FormuleDiocese"].Text = "'" + VariablesGlobales.Globales.Get_ParamDiocese(Convert.ToInt64(dscfg.Tables[0].Rows[0]["signfabrdiocid"].ToString()), "FR").Replace("'", "''") + "'";
                    rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["FormuleProvince"].Text = "'" + VariablesGlobales.Globales.Get_ParamProvince(Convert.ToInt64(dscfg.Tables[0].Rows[0]["signfabrprovid"].ToString()), "FR").Replace("'", "''") + "'";
                    rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["FormuleParoisse"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrNameFR.Replace("'", "''") + "'";
                    break;
            }
            // These two fields are set for every paramreg value, after the language switch.
            rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["FormuleCommune"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrLoc.Replace("'", "''") + "'";
            rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["FormuleExercice"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "'";

            //OBSERVATIONS
            d = "select observations from observations where obsperiode = '" + (VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "").Replace("'", "''") + "'order by obsid";
            // Page_02 gets the observation rows of the current period, ordered by obsid. The
            // period is quoted, with its single quotes doubled, before being placed into the SQL
            // text.
            dscfg = VariablesGlobales.Globales.dbFAEG.Get_Dataset(d);
            rpdEditions.OpenSubreport("Page_02").SetDataSource(dscfg.Tables[0]);

            //05022018
            //ON RECUPERE LES MONTANTS

            //RECETTES ORD
            v = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartconsolbud) as total from items where cartcla = 1 and cartdeleted = false");
            // Each figure is the sum of one column over the non-deleted items of one cartcla,
            // formatted with the configured AmountFormat. cartcla 1 is the group under the
            // ordinary-receipts heading.
            rpdEditions.Subreports["Recettes_01"].DataDefinition.FormulaFields["FormuleBudgOrd"].Text = "'" + v.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat) + "'";
            v = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartconsolcpt) as total from items where cartcla = 1 and cartdeleted = false");
            // q keeps the realised cartcla 1 total, which Page_06 prints as DelibMont01.
            q = v;
            rpdEditions.Subreports["Recettes_01"].DataDefinition.FormulaFields["FormuleRealOrd"].Text = "'" + v.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat) + "'";
            v = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmod01) as total from items where cartcla = 1 and cartdeleted = false");
            // The two budget-modification columns are summed the same way and shown beside the
            // consolidated figures.
            rpdEditions.Subreports["Recettes_01"].DataDefinition.FormulaFields["FormuleMod01ROrd"].Text = "'" + v.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat) + "'";
            v = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmod02) as total from items where cartcla = 1 and cartdeleted = false");
            rpdEditions.Subreports["Recettes_01"].DataDefinition.FormulaFields["FormuleMod02ROrd"].Text = "'" + v.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat) + "'";
            //RECETTES EXC
            v = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartconsolbud) as total from items where cartcla = 2 and cartdeleted = false");
            // The same four sums for cartcla 2, the group under the exceptional-receipts heading.
            rpdEditions.Subreports["Recettes_01"].DataDefinition.FormulaFields["FormuleBudgExt"].Text = "'" + v.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat) + "'";
            v = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartconsolcpt) as total from items where cartcla = 2 and cartdeleted = false");
            // r keeps the realised cartcla 2 total, which Page_06 prints as DelibMont03.
            r = v;
            rpdEditions.Subreports["Recettes_01"].DataDefinition.FormulaFields["FormuleRealExt"].Text = "'" + v.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat) + "'";
            // The order of formula assignments does not matter, provided all of them happen before
            // the viewer receives the report.
            rpdEditions.Subreports["Recettes_01"].DataDefinition.FormulaFields["FormuleExercice"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "'";
            v = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmod01) as total from items where cartcla = 2 and cartdeleted = false");
            rpdEditions.Subreports["Recettes_01"].DataDefinition.FormulaFields["FormuleMod01RExt"].Text = "'" + v.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat) + "'";
            v = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmod02) as total from items where cartcla = 2 and cartdeleted = false");
            rpdEditions.Subreports["Recettes_01"].DataDefinition.FormulaFields["FormuleMod02RExt"].Text = "'" + v.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat) + "'";


            //DEPENSES ORDINAIRES
            d = "select carttype,cartcha,cartniv,cartcla,cartnum,cartpageco,cartnamefr,cartnamenl,cartconsolcpt as cartrealact,cartconsolbud as cartbudgact,cartbudgmod01,cartbudgmod02,cartecart,cartecartpct,cartnumgroup from items where carttype = 2 and cartpageco >= 21 and cartpageco <= 29 and cartdeleted = false order by cartnum";
            // Expenses use the same column list and aliases as receipts. This slice is carttype 2
            // with cartpageco from 21 to 29 inclusive.
            dscfg = VariablesGlobales.Globales.dbFAEG.Get_Dataset(d);
            rpdEditions.OpenSubreport("Depenses_01").SetDataSource(dscfg.Tables[0]);
            rpdEditions.Subreports["Depenses_01"].DataDefinition.FormulaFields["FormuleExercice"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "'";
            //Exc
            d = "select carttype,cartcha,cartniv,cartcla,cartnum,cartpageco,cartnamefr,cartnamenl,cartconsolcpt as cartrealact,cartconsolbud as cartbudgact,cartbudgmod01,cartbudgmod02,cartecart,cartecartpct,cartnumgroup from items where carttype = 2 and cartpageco >= 31 and cartpageco <= 39 and cartdeleted = false order by cartnum";
            dscfg = VariablesGlobales.Globales.dbFAEG.Get_Dataset(d);
            // The next slice, cartpageco 31 to 39, feeds Depenses_02.
            rpdEditions.OpenSubreport("Depenses_02").SetDataSource(dscfg.Tables[0]);
            //recup th
            v = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartconsolbud) as total from items where cartcla = 6 and cartdeleted = false");
            // The Report01, Report02 and ReportMod01/02 fields carry cartcla 6 alone. Report03,
            // Report04 and ReportMod03/04 carry the wider range cartcla 6 to 8.
            rpdEditions.Subreports["Depenses_02"].DataDefinition.FormulaFields["FormuleDepenseReport01"].Text = "'" + v.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat) + "'";
            v = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartconsolcpt) as total from items where cartcla = 6 and cartdeleted = false");
            rpdEditions.Subreports["Depenses_02"].DataDefinition.FormulaFields["FormuleDepenseReport02"].Text = "'" + v.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat) + "'";
            v = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmod01) as total from items where cartcla = 6 and cartdeleted = false");
            rpdEditions.Subreports["Depenses_02"].DataDefinition.FormulaFields["FormuleReportMod01"].Text = "'" + v.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat) + "'";
            v = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmod02) as total from items where cartcla = 6 and cartdeleted = false");
            // This value of t is replaced a few steps later by the realised cartcla 6 to 8 sum,
            // and that later sum is what Page_06 prints as DelibMont07.
            t = v;
            rpdEditions.Subreports["Depenses_02"].DataDefinition.FormulaFields["FormuleReportMod02"].Text = "'" + v.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat) + "'";

            // Both bounds are inclusive, so cartcla 6, 7 and 8 are all summed.
            v = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartconsolbud) as total from items where cartcla >= 6 and cartcla <= 8 and cartdeleted = false");
            rpdEditions.Subreports["Depenses_02"].DataDefinition.FormulaFields["FormuleDepenseReport03"].Text = "'" + v.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat) + "'";
            v = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartconsolcpt) as total from items where cartcla >= 6 and cartcla <= 8 and cartdeleted = false");
            // t now holds the realised cartcla 6 to 8 total.
            t = v;
            rpdEditions.Subreports["Depenses_02"].DataDefinition.FormulaFields["FormuleDepenseReport04"].Text = "'" + v.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat) + "'";
            rpdEditions.Subreports["Depenses_02"].DataDefinition.FormulaFields["FormuleExercice"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "'";
            v = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmod01) as total from items where cartcla >= 6 and cartcla <= 8 and cartdeleted = false");
            rpdEditions.Subreports["Depenses_02"].DataDefinition.FormulaFields["FormuleReportMod03"].Text = "'" + v.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat) + "'";
            v = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmod02) as total from items where cartcla >= 6 and cartcla <= 8 and cartdeleted = false");
            rpdEditions.Subreports["Depenses_02"].DataDefinition.FormulaFields["FormuleReportMod04"].Text = "'" + v.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat) + "'";

            //D2
            d = "select carttype,cartcha,cartniv,cartcla,cartnum,cartpageco,cartnamefr,cartnamenl,cartconsolcpt as cartrealact,cartconsolbud as cartbudgact,cartbudgmod01,cartbudgmod02,cartecart,cartecartpct,cartnumgroup from items where carttype = 2 and cartpageco >= 41 and cartpageco <= 49 and cartdeleted = false order by cartnum";
            dscfg = VariablesGlobales.Globales.dbFAEG.Get_Dataset(d);
            // cartpageco 41 to 49 feeds Depenses_03. That subreport also carries the place, the
            // date and all the subtotal and total formulas below.
            rpdEditions.OpenSubreport("Depenses_03").SetDataSource(dscfg.Tables[0]);
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleExercice"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "'";
            // The previous exercise is the period parsed as an integer minus one, so 2024 prints
            // 2023. A period that is not a whole number makes Convert.ToInt32 throw.
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleExercicePenultieme"].Text = "'" + (Convert.ToInt32(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode) - 1).ToString() + "'";
            //LIEU
            if (VariablesGlobales.Globales.dbFAEG.Signaletique.SignCommLoc != "")
            {
                // The commune place takes priority. The fabrique place is used only when the
                // commune place is an empty string.
                rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleLieu"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignCommLoc.Replace("'", "''") + "'";
            }
            else
            {
                rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleLieu"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrLoc.Replace("'", "''") + "'";
            }
            // Reads the date of the delibtype 1 memo for the period. The result comes back as a
            // string, and an empty string leaves FormuleDate as the report file defines it.
            d = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalar("select delibdate from deliberations_memo where delibtype = 1 and delibperiode = '" + (VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "").Replace("'", "''") + "'");
            if (d != "")
            {
                // The stored text is parsed with Convert.ToDateTime and printed as a long date, so
                // its wording follows the current culture. Text that is not a date throws at this
                // point.
                d = Convert.ToDateTime(d).ToLongDateString();
                rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleDate"].Text = "'" + d + "'";
            }

            //SOUS TOTAL 11
            v = 0;
            // The v = 0 before each query is overwritten at once, so each figure is only the query
            // result. Subtotal 1 covers cartcla 3 to 5 inclusive.
            v = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartconsolbud) as total from items where cartcla >= 3 and cartcla <= 5 and cartdeleted = false");
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleSousTot11"].Text = "'" + v.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat) + "'";
            v = 0;
            v = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartconsolcpt) as total from items where cartcla >= 3 and cartcla <= 5 and cartdeleted = false");
            // s keeps the realised cartcla 3 to 5 subtotal, which Page_06 prints as DelibMont06.
            s = v;
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleSousTot12"].Text = "'" + v.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat) + "'";
            v = 0;
            v = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmod01) as total from items where cartcla >= 3 and cartcla <= 5 and cartdeleted = false");
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleSousTot13"].Text = "'" + v.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat) + "'";
            v = 0;
            v = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmod02) as total from items where cartcla >= 3 and cartcla <= 5 and cartdeleted = false");
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleSousTot14"].Text = "'" + v.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat) + "'";

            //SOUS TOTAL 21
            v = 0;
            // Subtotal 2 repeats the cartcla 6 to 8 sums already shown on Depenses_02, this time
            // for Depenses_03.
            v = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartconsolbud) as total from items where cartcla >= 6 and cartcla <= 8 and cartdeleted = false");
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleSousTot21"].Text = "'" + v.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat) + "'";
            v = 0;
            v = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartconsolcpt) as total from items where cartcla >= 6 and cartcla <= 8 and cartdeleted = false");
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleSousTot22"].Text = "'" + v.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat) + "'";
            v = 0;
            v = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmod01) as total from items where cartcla >= 6 and cartcla <= 8 and cartdeleted = false");
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleSousTot23"].Text = "'" + v.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat) + "'";
            v = 0;
            v = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmod02) as total from items where cartcla >= 6 and cartcla <= 8 and cartdeleted = false");
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleSousTot24"].Text = "'" + v.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat) + "'";

            //SOUS TOTAL 31
            v = 0;
            // Subtotal 3 covers cartcla 9 alone.
            v = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartconsolbud) as total from items where cartcla = 9 and cartdeleted = false");
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleSousTot31"].Text = "'" + v.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat) + "'";
            v = 0;
            v = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartconsolcpt) as total from items where cartcla = 9 and cartdeleted = false");
            // u keeps the realised cartcla 9 subtotal, which Page_06 prints as DelibMont08.
            u = v;
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleSousTot32"].Text = "'" + v.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat) + "'";
            v = 0;
            v = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmod01) as total from items where cartcla = 9 and cartdeleted = false");
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleSousTot33"].Text = "'" + v.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat) + "'";
            v = 0;
            v = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmod02) as total from items where cartcla = 9 and cartdeleted = false");
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleSousTot34"].Text = "'" + v.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat) + "'";

            //TOTAL 11
            v = 0;
            // Total 1 sums every non-deleted carttype 2 row whatever its cartcla. Any expense row
            // with a cartcla outside 3 to 9 is therefore counted here but in none of the
            // subtotals.
            v = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartconsolbud) as total from items where carttype = 2 and cartdeleted = false");
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleTot11"].Text = "'" + v.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat) + "'";
            v = 0;
            v = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartconsolcpt) as total from items where carttype = 2 and cartdeleted = false");
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleTot12"].Text = "'" + v.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat) + "'";
            v = 0;
            v = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmod01) as total from items where carttype = 2 and cartdeleted = false");
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleTot13"].Text = "'" + v.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat) + "'";
            v = 0;
            v = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmod02) as total from items where carttype = 2 and cartdeleted = false");
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleTot14"].Text = "'" + v.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat) + "'";

            //SOUS TOTAL 41
            double n1, o1, p1, q1, r1, s1, t1, u1;
            // n1 to q1 hold the four column sums of all receipts, and r1 to u1 the same sums for
            // all expenses. They are kept apart from v because the balance below needs all eight
            // at once.
            n1 = 0;
            o1 = 0;
            p1 = 0;
            q1 = 0;
            r1 = 0;
            s1 = 0;
            t1 = 0;
            u1 = 0;
            // Total receipts per column (carttype 1), shown as subtotal 4.
            n1 = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartconsolbud) as total from items where carttype = 1 and cartdeleted = false");
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleSousTot41"].Text = "'" + n1.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat) + "'";
            o1 = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartconsolcpt) as total from items where carttype = 1 and cartdeleted = false");
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleSousTot42"].Text = "'" + o1.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat) + "'";
            p1 = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmod01) as total from items where carttype = 1 and cartdeleted = false");
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleSousTot43"].Text = "'" + p1.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat) + "'";
            q1 = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmod02) as total from items where carttype = 1 and cartdeleted = false");
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleSousTot44"].Text = "'" + q1.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat) + "'";

            // These four queries are the same as the Total 1 queries, so subtotal 5 shows the same
            // figures as Total 1. Running them again stores the values in r1 to u1.
            r1 = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartconsolbud) as total from items where carttype = 2 and cartdeleted = false");
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleSousTot51"].Text = "'" + r1.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat) + "'";
            s1 = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartconsolcpt) as total from items where carttype = 2 and cartdeleted = false");
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleSousTot52"].Text = "'" + s1.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat) + "'";
            t1 = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmod01) as total from items where carttype = 2 and cartdeleted = false");
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleSousTot53"].Text = "'" + t1.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat) + "'";
            u1 = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmod02) as total from items where carttype = 2 and cartdeleted = false");
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleSousTot54"].Text = "'" + u1.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat) + "'";

            //TOTAL 21
            v = 0;
            // Each balance is receipts minus expenses for the same column. With n1 = 10000 and r1
            // = 8500, FormuleTot21 shows 1500; expenses above receipts give a negative figure.
            v = n1 - r1;
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleTot21"].Text = "'" + v.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat) + "'";
            v = 0;
            v = o1 - s1;
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleTot22"].Text = "'" + v.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat) + "'";
            v = 0;
            v = p1 - t1;
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleTot23"].Text = "'" + v.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat) + "'";
            v = 0;
            v = q1 - u1;
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleTot24"].Text = "'" + v.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat) + "'";




            // Page_03 gets the exercise, the commune and the fixed French signature labels for
            // every paramreg value.
            rpdEditions.Subreports["Page_03"].DataDefinition.FormulaFields["FormuleExercice"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "'";
            rpdEditions.Subreports["Page_03"].DataDefinition.FormulaFields["FormuleCommune"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrLoc.Replace("'", "''") + "'";

            rpdEditions.Subreports["Page_03"].DataDefinition.FormulaFields["FormuleSecretaire"].Text = "'" + SignSecTitle + "'";
            rpdEditions.Subreports["Page_03"].DataDefinition.FormulaFields["FormuleBourgmestre"].Text = "'" + SignBourgTitle + "'";
            rpdEditions.Subreports["Page_03"].DataDefinition.FormulaFields["FormuleGreffier"].Text = "'" + SignGreffTitle + "'";
            rpdEditions.Subreports["Page_03"].DataDefinition.FormulaFields["FormulePresident"].Text = "'" + SignPresTitle + "'";

            // Case 0 fills the French approval text, the contact page and the deliberation pages.
            // Case 1 fills only the Dutch approval text, case 2 fills nothing, and any other value
            // fills the French approval text.
            switch (paramreg)
            {
                case 0:

                    //A.CA
                    rpdEditions.Subreports["Page_03"].DataDefinition.FormulaFields["FormuleProvince01"].Text = "'La Province de " + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrProv.Replace("'", "''") + " approuve, en ce qui la concerne, le présent compte pour l''année'";
                    // The province name has its quotes doubled inside a sentence. The doubled
                    // quote in l''année is the formula escape for an apostrophe.
                    rpdEditions.Subreports["Page_03"].DataDefinition.FormulaFields["FormuleProvince02"].Text = "'Le fonctionnaire délégué au Ministère de la Province de " + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrProv.Replace("'", "''") + ".'";
                    // Page_04 receives the fabrique identity and address, then each office
                    // holder's name, address, phone and e-mail from the Signaletique object.
                    rpdEditions.Subreports["Page_04"].DataDefinition.FormulaFields["NumeroEntreprise"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrNumEntr.Replace("'", "''") + "'";
                    rpdEditions.Subreports["Page_04"].DataDefinition.FormulaFields["Paroisse"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrNameFR.Replace("'", "''") + "'";
                    // Street and number are joined with one space, so an empty part leaves a
                    // leading or trailing space.
                    rpdEditions.Subreports["Page_04"].DataDefinition.FormulaFields["RueNumero"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrRue.Replace("'", "''") + " " + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrNumero.Replace("'", "''") + "'";
                    // The postal code is concatenated without quote doubling, unlike the place
                    // name beside it.
                    rpdEditions.Subreports["Page_04"].DataDefinition.FormulaFields["CpLocalite"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrPoCo + " " + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrLoc.Replace("'", "''") + "'";
                    rpdEditions.Subreports["Page_04"].DataDefinition.FormulaFields["TelGsm"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrPhone.Replace("'", "''") + "'";
                    rpdEditions.Subreports["Page_04"].DataDefinition.FormulaFields["Email"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrEmail.Replace("'", "''") + "'";


                    // The president, secretary and treasurer blocks follow one pattern: name,
                    // street plus number, postal code plus place, phone, e-mail.
                    rpdEditions.Subreports["Page_04"].DataDefinition.FormulaFields["President"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPresName.Replace("'", "''") + "'";
                    rpdEditions.Subreports["Page_04"].DataDefinition.FormulaFields["PreRue"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPresAdrStreet.Replace("'", "''") + " " + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPresAdrNum.Replace("'", "''") + "'";
                    rpdEditions.Subreports["Page_04"].DataDefinition.FormulaFields["PreLoc"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPresAdrCP + " " + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPresAdrLoc.Replace("'", "''") + "'";
                    rpdEditions.Subreports["Page_04"].DataDefinition.FormulaFields["PreGsm"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPresPhone.Replace("'", "''") + "'";
                    rpdEditions.Subreports["Page_04"].DataDefinition.FormulaFields["PreEmail"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPresEmail.Replace("'", "''") + "'";


                    rpdEditions.Subreports["Page_04"].DataDefinition.FormulaFields["Secretaire"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignSecName.Replace("'", "''") + "'";
                    rpdEditions.Subreports["Page_04"].DataDefinition.FormulaFields["SecRue"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignSecAdrStreet.Replace("'", "''") + " " + VariablesGlobales.Globales.dbFAEG.Signaletique.SignSecAdrNum.Replace("'", "''") + "'";
                    rpdEditions.Subreports["Page_04"].DataDefinition.FormulaFields["SecLoc"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignSecAdrCP + " " + VariablesGlobales.Globales.dbFAEG.Signaletique.SignSecAdrLoc.Replace("'", "''") + "'";
                    rpdEditions.Subreports["Page_04"].DataDefinition.FormulaFields["SecGsm"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignSecPhone.Replace("'", "''") + "'";
                    rpdEditions.Subreports["Page_04"].DataDefinition.FormulaFields["SecEmail"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignSecEmail.Replace("'", "''") + "'";



                    // The treasurer fields are read from differently named properties (Rue,
                    // Numero, PoCo, Tel1, Mail) than those used for the president and secretary.
                    rpdEditions.Subreports["Page_04"].DataDefinition.FormulaFields["Tresorier"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignTresName.Replace("'", "''") + "'";
                    rpdEditions.Subreports["Page_04"].DataDefinition.FormulaFields["TreRue"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignTresRue.Replace("'", "''") + " " + VariablesGlobales.Globales.dbFAEG.Signaletique.SignTresNumero.Replace("'", "''") + "'";
                    rpdEditions.Subreports["Page_04"].DataDefinition.FormulaFields["TreLoc"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignTresPoCo + " " + VariablesGlobales.Globales.dbFAEG.Signaletique.SignTresLoc.Replace("'", "''") + "'";
                    rpdEditions.Subreports["Page_04"].DataDefinition.FormulaFields["TreGsm"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignTresTel1.Replace("'", "''") + "'";
                    rpdEditions.Subreports["Page_04"].DataDefinition.FormulaFields["TreEmail"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignTresMail.Replace("'", "''") + "'";

                    // The six other-member names fill slots 1 to 6 in order; an empty name gives
                    // an empty quoted string.
                    rpdEditions.Subreports["Page_04"].DataDefinition.FormulaFields["AutreMembreName1"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignAutName1.Replace("'", "''") + "'";
                    rpdEditions.Subreports["Page_04"].DataDefinition.FormulaFields["AutreMembreName2"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignAutName2.Replace("'", "''") + "'";
                    rpdEditions.Subreports["Page_04"].DataDefinition.FormulaFields["AutreMembreName3"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignAutName3.Replace("'", "''") + "'";
                    rpdEditions.Subreports["Page_04"].DataDefinition.FormulaFields["AutreMembreName4"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignAutName4.Replace("'", "''") + "'";
                    rpdEditions.Subreports["Page_04"].DataDefinition.FormulaFields["AutreMembreName5"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignAutName5.Replace("'", "''") + "'";
                    rpdEditions.Subreports["Page_04"].DataDefinition.FormulaFields["AutreMembreName6"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignAutName6.Replace("'", "''") + "'";

                    // The role phrase is appended after the name inside the same literal.
                    rpdEditions.Subreports["Page_04"].DataDefinition.FormulaFields["Bourgmestre"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignBourgName.Replace("'", "''") + ", Bourgmestre de la Commune'";
                    rpdEditions.Subreports["Page_04"].DataDefinition.FormulaFields["Cure"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignCureName.Replace("'", "''") + ", Curé de la Paroisse'";

                    //SCRIPT TITRE SECRETAIRE/PRESIDENT
                    rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["FormuleSecretaireTitre"].Text = "'" + Get_Titre("4","Le secrétaire").Replace("'", "''") + "'";
                    // Get_Titre receives an id string and a label, and its result is quoted like
                    // every other text. The bourgmestre call passes three ids in one
                    // comma-separated string.
                    rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["FormulePresidentTitre"].Text = "'" + Get_Titre("3","Le Président").Replace("'", "''") + "'";
                    rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["FormuleDirecteurTitre"].Text = "'" + Get_Titre("2", "Le Directeur général").Replace("'", "''") + "'";
                    rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["FormuleBourgmestreTitre"].Text = "'" + Get_Titre("1,5,6", "Le bourgmestre").Replace("'", "''") + "'";

                    // Page_03 and Depenses_03 use the same president title call as Page_01.
                    rpdEditions.Subreports["Page_03"].DataDefinition.FormulaFields["FormulePresidentTitre"].Text = "'" + Get_Titre("3", "Le Président").Replace("'", "''") + "'";

                    // The treasurer title comes from Get_TresorierTitre with the stored title id,
                    // not from Get_Titre.
                    rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["TresorierTitre"].Text = "'" + Get_TresorierTitre(VariablesGlobales.Globales.dbFAEG.Signaletique.SignTresTitrID).Replace("'", "''") + "'";
                    rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["PresidentTitre"].Text = "'" + Get_Titre("3", "Le Président").Replace("'", "''") + "'";

                    //DELIBERATION JUSTIFICATIF
                    dscfg = VariablesGlobales.Globales.dbFAEG.Get_Dataset("select * from signaletique order by signid");
                    // dscfg was reassigned by the observation and expense queries, so the
                    // statement just before reloads signaletique to read the fabrique name from
                    // its first row again.
                    if (Delib.Automatic == false)
                    {
                        // Manual mode: Page_05 is fed the stored delibtype 0 texts for the period,
                        // newest delibid first.
                        k = "select delibtexte from deliberations_memo where delibtype = 0 and delibperiode = '" + (VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "").Replace("'", "''") + "' order by delibid desc";
                        rpdEditions.OpenSubreport("Page_05").SetDataSource(VariablesGlobales.Globales.dbFAEG.Get_Dataset(k).Tables[0]);
                        rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["DelibFabrique"].Text = "'" + dscfg.Tables[0].Rows[0]["signfabrnamefr"].ToString().Replace("'", "''") + "'";
                        rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["DelibExercice"].Text = "' " + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "'";
                    }
                    else
                    {

                        // Automatic mode: Page_05 is bound to rows prepared by the deliberation
                        // object, and its formulas are built from that object's fields.
                        rpdEditions.OpenSubreport("Page_05").SetDataSource(Delib.DataSetItems.Tables[0]);

                        rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["DelibFabrique"].Text = "'" + dscfg.Tables[0].Rows[0]["signfabrnamefr"].ToString().Replace("'", "''") + "'";
                        rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["DelibExercice"].Text = "' " + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "'";
                        rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["DelibType"].Text = "'" + Delib.TypeLabel + "'";
                        // In this mode the date is always printed as a fixed placeholder.
                        rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["DelibDate"].Text = "'--/--/----'";
                        // Each line joins the name, the role in parentheses and the text that
                        // PresenceLabel returns for the stored presence value.
                        rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["DelibPres"].Text = "'" + Delib.PresidentLibelle.Replace("'", "''") + " (Président)" + Delib.PresenceLabel(Delib.PresidentPresence) + "'";
                        rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["DelibSecr"].Text = "'" + Delib.SecretaireLibelle.Replace("'", "''") + " (Secrétaire)" + Delib.PresenceLabel(Delib.SecretairePresence) + "'";
                        rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["DelibTres"].Text = "'" + Delib.TresorierLibelle.Replace("'", "''") + " (Trésorier)" + Delib.PresenceLabel(Delib.TresorierPresence) + "'";
                        rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["DelibBourg"].Text = "'" + Delib.BourgmestreLibelle.Replace("'", "''") + " (Bourgmestre)" + Delib.PresenceLabel(Delib.BourgmestrePresence) + "'";
                        rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["DelibCure"].Text = "'" + Delib.CureLibelle.Replace("'", "''") + " (Curé)" + Delib.PresenceLabel(Delib.CurePresence) + "'";

                        // Intervenant lines carry no role, only a space between the name and the
                        // presence text.
                        rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["DelibInterv1"].Text = "'" + Delib.Intervenant1Libelle.Replace("'", "''") + " " + Delib.PresenceLabel(Delib.Intervenant1Presence) + "'";
                        rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["DelibInterv2"].Text = "'" + Delib.Intervenant2Libelle.Replace("'", "''") + " " + Delib.PresenceLabel(Delib.Intervenant2Presence) + "'";
                        rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["DelibInterv3"].Text = "'" + Delib.Intervenant3Libelle.Replace("'", "''") + " " + Delib.PresenceLabel(Delib.Intervenant3Presence) + "'";
                        rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["DelibInterv4"].Text = "'" + Delib.Intervenant4Libelle.Replace("'", "''") + " " + Delib.PresenceLabel(Delib.Intervenant4Presence) + "'";
                        rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["DelibInterv5"].Text = "'" + Delib.Intervenant5Libelle.Replace("'", "''") + " " + Delib.PresenceLabel(Delib.Intervenant5Presence) + "'";
                        rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["DelibInterv6"].Text = "'" + Delib.Intervenant6Libelle.Replace("'", "''") + " " + Delib.PresenceLabel(Delib.Intervenant6Presence) + "'";

                        // The object line repeats the type label with a leading space.
                        rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["DelibObjet"].Text = "' " + Delib.TypeLabel + "'";

                        //15012025
                        double wDeficitRecCum = 0;
                        // Both cumulative deficit values stay 0 in this method, so DelibMont02 and
                        // DelibMont04 always print 0.00.
                        double wDeficitDepCum = 0;

                        // Page_06 takes the period from the deliberation object and the fabrique
                        // name from SignFabrName, while the other pages use SignPeriode and
                        // SignFabrNameFR.
                        rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibExercice"].Text = "'" + Delib.Periode + "'";
                        rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibFabrique"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrName.Replace("'", "''") + "'";
                        rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibObjet"].Text = "' " + Delib.TypeLabel + "'";
                        // The vote counts are concatenated with a leading space inside the quotes.
                        rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibVoixPour"].Text = "' " + Delib.VoixPour + "'";
                        rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibVoixContre"].Text = "' " + Delib.VoixContre + "'";
                        rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibAbstention"].Text = "' " + Delib.VoixAbstention + "'";
                        // Page_06 amounts use the fixed pattern ###,###,0.00 instead of
                        // AmountFormat. 1234567.5 prints as 1,234,567.50 and 0 prints as 0.00,
                        // with group and decimal separators taken from the current culture.
                        rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibMont01"].Text = "' " + q.ToString("###,###,0.00") + "'";
                        rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibMont02"].Text = "' " + wDeficitRecCum.ToString("###,###,0.00") + "'";
                        rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibMont03"].Text = "' " + r.ToString("###,###,0.00") + "'";
                        rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibMont04"].Text = "' " + wDeficitDepCum.ToString("###,###,0.00") + "'";
                        // The boni and deficit figures come from the excedent object loaded at the
                        // start.
                        rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibMont05"].Text = "' " + cex.BoniBudget.ToString("###,###,0.00") + "'";
                        rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibMont06"].Text = "' " + s.ToString("###,###,0.00") + "'";
                        rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibMont07"].Text = "' " + t.ToString("###,###,0.00") + "'";
                        rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibMont08"].Text = "' " + u.ToString("###,###,0.00") + "'";
                        rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibMont09"].Text = "' " + cex.DeficitBudget.ToString("###,###,0.00") + "'";
                        // DelibMont10 to 12 repeat the realised receipts total, the realised
                        // expenses total and their difference. These are the same values as
                        // FormuleSousTot42, FormuleSousTot52 and FormuleTot22.
                        rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibMont10"].Text = "' " + o1.ToString("###,###,0.00") + "'";
                        rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibMont11"].Text = "' " + s1.ToString("###,###,0.00") + "'";
                        rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibMont12"].Text = "' " + (o1 - s1).ToString("###,###,0.00") + "'";

                        // Only members whose presence value is 0 get a title and a name line on
                        // Page_06. For any other value these fields keep their report-file
                        // content.
                        if (Delib.SecretairePresence == 0) { rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["SecretaireTitre"].Text = "'" + Get_Titre("4", "Le secrétaire").Replace("'", "''") + "'"; rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibSecr_P5"].Text = "'" + Delib.SecretaireLibelle.Replace("'", "''") + Delib.PresenceLabel(Delib.SecretairePresence) + "'"; }
                        if (Delib.PresidentPresence == 0) { rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["PresidentTitre"].Text = "'" + Get_Titre("3", "Le President").Replace("'", "''") + "'"; rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibPres_P5"].Text = "'" + Delib.PresidentLibelle.Replace("'", "''") + Delib.PresenceLabel(Delib.PresidentPresence) + "'"; }
                        if (Delib.TresorierPresence == 0) { rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["TresorierTitre"].Text = "'" + Get_TresorierTitre(VariablesGlobales.Globales.dbFAEG.Signaletique.SignTresTitrID).Replace("'", "''") + "'"; rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibTres_P5"].Text = "'" + Delib.TresorierLibelle.Replace("'", "''") + Delib.PresenceLabel(Delib.TresorierPresence) + "'"; }
                        if (Delib.BourgmestrePresence == 0) { rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["BourgmestreTitre"].Text = "'" + Get_Titre("1,5,6", "Le bourgmestre").Replace("'", "''") + "'"; rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibBourg_P5"].Text = "'" + Delib.BourgmestreLibelle.Replace("'", "''") + Delib.PresenceLabel(Delib.BourgmestrePresence) + "'"; }
                        // The parish-priest title is fixed text, not looked up through Get_Titre.
                        if (Delib.CurePresence == 0) { rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["CureTitre"].Text = "'Le Curé'"; rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibCure_P5"].Text = "'" + Delib.CureLibelle.Replace("'", "''") + Delib.PresenceLabel(Delib.CurePresence) + "'"; }

                        // An intervenant appears only when the presence value is 0 and the name is
                        // not empty. Both conditions must hold, so a blank slot never prints the
                        // Autre membre title.
                        if (Delib.Intervenant1Presence == 0)
                        {
                            if (Delib.Intervenant1Libelle != "")
                            {
                                rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibInterv1_P5"].Text = "'" + Delib.Intervenant1Libelle.Replace("'", "''") + " " + Delib.PresenceLabel(Delib.Intervenant1Presence) + "'";
                                rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibIntervTitre1_P5"].Text = "'Autre membre'";
                            }
                        }
                        if (Delib.Intervenant2Presence == 0)
                        {
                            if (Delib.Intervenant2Libelle != "")
                            {
                                rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibInterv2_P5"].Text = "'" + Delib.Intervenant2Libelle.Replace("'", "''") + " " + Delib.PresenceLabel(Delib.Intervenant2Presence) + "'";
                                rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibIntervTitre2_P5"].Text = "'Autre membre'";
                            }
                        }
                        if (Delib.Intervenant3Presence == 0)
                        {
                            if (Delib.Intervenant3Libelle != "")
                            {
                                rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibInterv3_P5"].Text = "'" + Delib.Intervenant3Libelle.Replace("'", "''") + " " + Delib.PresenceLabel(Delib.Intervenant3Presence) + "'";
                                rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibIntervTitre3_P5"].Text = "'Autre membre'";
                            }
                        }
                        if (Delib.Intervenant4Presence == 0)
                        {
                            if (Delib.Intervenant4Libelle != "")
                            {
                                rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibInterv4_P5"].Text = "'" + Delib.Intervenant4Libelle.Replace("'", "''") + " " + Delib.PresenceLabel(Delib.Intervenant4Presence) + "'";
                                rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibIntervTitre4_P5"].Text = "'Autre membre'";
                            }
                        }
                        if (Delib.Intervenant5Presence == 0)
                        {
                            if (Delib.Intervenant5Libelle != "")
                            {
                                rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibInterv5_P5"].Text = "'" + Delib.Intervenant5Libelle.Replace("'", "''") + " " + Delib.PresenceLabel(Delib.Intervenant5Presence) + "'";
                                rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibIntervTitre5_P5"].Text = "'Autre membre'";
                            }
                        }
                        if (Delib.Intervenant6Presence == 0)
                        {
                            if (Delib.Intervenant6Libelle != "")
                            {
                                rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibInterv6_P5"].Text = "'" + Delib.Intervenant6Libelle.Replace("'", "''") + " " + Delib.PresenceLabel(Delib.Intervenant6Presence) + "'";
                                rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibIntervTitre6_P5"].Text = "'Autre membre'";
                            }
                        }
                        // Each supporting-document flag sends the same sentence to the _N field
                        // when true and to the _S field when false. Exactly one field of each pair
                        // is set; the other keeps its report-file content.
                        if (Delib.Justificatif1 == true)
                        { rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["Texte1_N"].Text = "'- l''ensemble des factures ou souches (en original et en copie)'"; }
                        else
                        { rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["Texte1_S"].Text = "'- l''ensemble des factures ou souches (en original et en copie)'"; }
                        if (Delib.Justificatif2 == true)
                        { rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["Texte2_N"].Text = "'- les mandats de paiement (en copie)'"; }
                        else
                        { rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["Texte2_S"].Text = "'- les mandats de paiement (en copie)'"; }
                        if (Delib.Justificatif3 == true)
                        { rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["Texte3_N"].Text = "'- l''ensemble des extraits de compte (en copie)'"; }
                        else
                        { rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["Texte3_S"].Text = "'- l''ensemble des extraits de compte (en copie)'"; }
                        if (Delib.Justificatif4 == true)
                        { rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["Texte4_N"].Text = "'- les relevés périodiques des collectes reçues (en copie)'"; }
                        else
                        { rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["Texte4_S"].Text = "'- les relevés périodiques des collectes reçues (en copie)'"; }
                        if (Delib.Justificatif5 == true)
                        { rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["Texte5_N"].Text = "'- un relevé détaillé, article par article, des recettes (avec référence aux extraits de compte)'"; }
                        else
                        { rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["Texte5_S"].Text = "'- un relevé détaillé, article par article, des recettes (avec référence aux extraits de compte)'"; }
                        if (Delib.Justificatif6 == true)
                        { rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["Texte6_N"].Text = "'- un état détaillé de la situation patrimoniale'"; }
                        else
                        { rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["Texte6_S"].Text = "'- un état détaillé de la situation patrimoniale'"; }
                        if (Delib.Justificatif7 == true)
                        { rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["Texte7_N"].Text = "'- un tableau de suivi et de financement des travaux extraordinaires'"; }
                        else
                        { rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["Texte7_S"].Text = "'- un tableau de suivi et de financement des travaux extraordinaires'"; }

                        // With MultiCommune, the recipient lines name both communes, the cult body
                        // and the provincial governor on three lines. Otherwise they name one
                        // commune and the cult body, and the third line is cleared.
                        if (OptionCommunes.MultiCommune == true)
                        {
                            rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibCadreL1"].Text = "'- aux Conseils communaux des communes de " + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrLoc.Replace("'", "''") + " et de " + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrLoc2.Replace("'", "''") + ";'";
                            rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibCadreL2"].Text = "'- à l''Organe représentatif du culte reconnu;'";
                            rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibCadreL3"].Text = "'- au Gouverneur de la province de " + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrProv.Replace("'", "''") + ".'";
                        }
                        else
                        {
                            rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibCadreL1"].Text = "'- au Conseil communal de la commune de " + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrLoc.Replace("'", "''") + ";'";
                            rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibCadreL2"].Text = "'- à l''Organe représentatif du culte reconnu.'";
                            // Set to an empty formula text, not to an empty quoted string.
                            rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibCadreL3"].Text = "";
                        }

                        // Quote doubling runs first. Then carriage return and line feed are each
                        // replaced by <br>, so a Windows line break gives two tags: "a\r\nb"
                        // becomes "a<br><br>b".
                        rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibJustRais"].Text = "'" + Delib.JustificatifRaison.Replace("'", "''").Replace("\r", "<br>").Replace("\n", "<br>") + "'";
                    }

                    break;
                case 1:

                    //A.CA
                    rpdEditions.Subreports["Page_03"].DataDefinition.FormulaFields["FormuleProvince01"].Text = "'De Provincie van " + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrProv + " keurt goed, wat hem betreft, de tegenwoordige rekening voor het jaar'";
                    // The Dutch approval texts insert the province name without doubling single
                    // quotes, unlike the French case 0 text.
                    rpdEditions.Subreports["Page_03"].DataDefinition.FormulaFields["FormuleProvince02"].Text = "'De Gemachtigde Ambtenaar van de Provincie " + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrProv + ".'";

                    break;
                // Split bilingual mode sets no approval text, contact page or deliberation data
                // here; those fields keep whatever the report file defines.
                case 2:



                    break;
                default:

                    //A.CA
                    rpdEditions.Subreports["Page_03"].DataDefinition.FormulaFields["FormuleProvince01"].Text = "'La Province de " + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrProv + " approuve, en ce qui la concerne, le présent compte pour l''année'";
                    rpdEditions.Subreports["Page_03"].DataDefinition.FormulaFields["FormuleProvince02"].Text = "'Le fonctionnaire délégué au Ministère de la Province de " + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrProv + ".'";

                    break;
            }

            // The viewer receives the report only after every data source and formula field has
            // been set; Refresh then redraws it from that state.
            crvEditions.ReportSource = rpdEditions;
            crvEditions.Refresh();


        }
    }
}
