/*
 * Builds the official account report for the current period in rpdEditions and shows it in
 * crvEditions. The paramreg value picks the layout: 1 is French with deliberation pages, 2 carries
 * both FR and NL names, 3 is Dutch, and any other value is the default French one. The method
 * loads a report file, binds item lists to Recettes_01 and Depenses_01 to Depenses_03 and binds
 * observations to Page_02. It then writes sums from scalar queries into formula fields and fills
 * header, contact and signature texts per layout. Texts go in as single-quoted formula literals
 * with inner quotes doubled. A type 1 clsDeliberation picks the case 1 file and, together with
 * clsExcedent, feeds pages 05 and 06.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using VariablesGlobales;

namespace MILELIN
{
    /// <summary>
    /// Class frmEditions.
    /// </summary>
    public partial class frmEditions : Form
    {
        /// <summary>
        /// All data comes from Globales.dbFAEG and its Signaletique for the current period. The
        /// report is handed to the viewer only at the end, after every formula field is set.
        /// </summary>
        private void Editions_Resultats_Comptes_Officiels(int paramreg)
        {
            // Fixed French labels written into Page_03 for every layout, including the Dutch one.
            string Secretaire = "Secrétaire";
            string strBourgmestre = "Bourgmestre";
            string strGreffier = "Greffier";
            string strPresident = "Président";

            string strSelect;
            // ds is reused three times: first for the signaletique rows, then for the observations
            // bound to Page_02, then for signaletique again inside case 1.
            DataSet ds = new DataSet();
            var _with2 = VariablesGlobales.Globales.dbFAEG.Signaletique;
            // Called with the period before any items query in this method runs.
            VariablesGlobales.Globales.Set_Items_Comptes(_with2.SignPeriode);

            // Used only for its MultiCommune flag when the Page_06 addressee lines are filled.
            clsOptions opt = new clsOptions(VariablesGlobales.Globales.dbFAEG.connection);
            var _with3 = VariablesGlobales.Globales.dbFAEG.Signaletique;
            // Type 1 is the value for which frmDeleberations shows the account title and all seven
            // justification boxes. Its Automatic flag picks the case 1 report file and decides how
            // pages 05 and 06 are filled.
            clsDeliberation deliberation = new clsDeliberation(VariablesGlobales.Globales.dbFAEG.connection, _with3.SignPeriode, 1);
            clsExcedent excedent;
            var _with4 = VariablesGlobales.Globales.dbFAEG.Signaletique;
            // When SignDiocSocId is 10, the second and fourth article arguments become ArtR12002
            // and ArtD23002 instead of ArtR20 and ArtD52. The connection, period, Art19 and ArtD51
            // arguments stay the same in both branches.
            if (_with4.SignDiocSocId != 10)
            {
                excedent = new clsExcedent(VariablesGlobales.Globales.dbFAEG.connection, _with4.SignPeriode, VariablesGlobales.Globales.Art19, VariablesGlobales.Globales.ArtR20, VariablesGlobales.Globales.ArtD51, VariablesGlobales.Globales.ArtD52);
            }
            else
            {
                excedent = new clsExcedent(VariablesGlobales.Globales.dbFAEG.connection, _with4.SignPeriode, VariablesGlobales.Globales.Art19, VariablesGlobales.Globales.ArtR12002, VariablesGlobales.Globales.ArtD51, VariablesGlobales.Globales.ArtD23002);
            }

            // Must run before BoniBudget and DeficitBudget are read for DelibMont05 and
            // DelibMont09.
            excedent.Load();

            // Only the first row in signid order is used, and an empty table makes Rows[0] throw.
            // The id is parsed from the column's text, so a null value gives an empty string and
            // Convert.ToInt32 throws FormatException.
            ds = VariablesGlobales.Globales.dbFAEG.Get_Dataset("select * from signaletique order by signid");
            int diocid = Convert.ToInt32(ds.Tables[0].Rows[0]["signfabrdiocid"].ToString());
            // Picks the report file. Case 1 has four variants: Details or Executif depending on
            // whether diocid is 10, with an _Auto suffix when the deliberation is automatic. For
            // example, automatic with diocid 10 loads
            // Report_Comptes_Officiels02_Executif_Auto.rpt. diocid comes from the signfabrdiocid
            // column, a different field from the SignDiocSocId tested above.
            switch (paramreg)
            {
                case 1:
                    if (!deliberation.Automatic)
                    {
                        if (diocid != 10)
                        {
                            rpdEditions.Load(VariablesGlobales.Globales.AppParam.appReportPath + "Report_Comptes_Officiels02_Details.rpt");
                        }
                        else
                        {
                            rpdEditions.Load(VariablesGlobales.Globales.AppParam.appReportPath + "Report_Comptes_Officiels02_Executif.rpt");
                        }
                    }
                    else
                    {
                        if (diocid != 10)
                        {
                            rpdEditions.Load(VariablesGlobales.Globales.AppParam.appReportPath + "Report_Comptes_Officiels02_Details_Auto.rpt");
                        }
                        else
                        {
                            rpdEditions.Load(VariablesGlobales.Globales.AppParam.appReportPath + "Report_Comptes_Officiels02_Executif_Auto.rpt");
                        }
                    }

                    break;
                // The file numbers do not follow paramreg: case 3 loads the 03 file, case 2 the 01
                // file, and any unlisted value the plain 02 file.
                case 3:
                    rpdEditions.Load(VariablesGlobales.Globales.AppParam.appReportPath + @"Report_Comptes_Officiels03.rpt");
                    break;
                case 2:
                    rpdEditions.Load(VariablesGlobales.Globales.AppParam.appReportPath + @"Report_Comptes_Officiels01.rpt");
                    break;
                default:
                    rpdEditions.Load(VariablesGlobales.Globales.AppParam.appReportPath + @"Report_Comptes_Officiels02.rpt");
                    break;
            }

            // Amounts kept for the Page_06 deliberation figures. Each is set by one query below
            // and is read only in the automatic branch of case 1.
            double AmortissNouvelAnnee = 0;
            double ResultatBrut = 0;
            double ResultatAnterieurBrut = 0;
            double Report01 = 0;
            double Report02 = 0;
            double ResultatAnterieur = 0;
            double Intercalaire01 = 0;
            // Revenue items (carttype 1), ordered by number, feed Recettes_01. The items lists and
            // sums here skip rows whose cartdeleted is true.
            strSelect = "select carttype,cartcha,cartniv,cartcla,cartnum,cartpageco,cartnamefr,cartnamenl,cartrealact,cartbudgact,cartbudgmod01,cartbudgmod02,cartecart,cartecartpct,cartnumgroup from items where carttype = 1 and cartdeleted = false order by cartnum";
            DataSet dsItems = VariablesGlobales.Globales.dbFAEG.Get_Dataset(strSelect);
            // OpenSubreport returns the subreport document, and SetDataSource binds the table rows
            // that subreport prints.
            rpdEditions.OpenSubreport("Recettes_01").SetDataSource(dsItems.Tables[0]);
            switch (paramreg)
            {
                case 1:
                    // Case 1 fills the Page_01 header in French. Diocese, province and district
                    // names are looked up with the "FR" code, from ids parsed as Int64 out of the
                    // signaletique row. The other values come directly from Signaletique. Each
                    // Replace doubles single quotes so a name containing one stays inside the
                    // quoted formula literal; e.g. A'B is written as 'A''B'.
                    rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["FormuleDiocese"].Text = "'" + VariablesGlobales.Globales.Get_ParamDiocese(Convert.ToInt64(ds.Tables[0].Rows[0]["signfabrdiocid"].ToString()), "FR").Replace("'", "''") + "'";
                    rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["FormuleProvince"].Text = "'" + VariablesGlobales.Globales.Get_ParamProvince(Convert.ToInt64(ds.Tables[0].Rows[0]["signfabrprovid"].ToString()), "FR").Replace("'", "''") + "'";
                    rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["FormuleParoisse"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrNameFR.Replace("'", "''") + "'";
                    rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["FormuleArrondissement"].Text = "'" + VariablesGlobales.Globales.Get_ParamArrondissement(Convert.ToInt64(ds.Tables[0].Rows[0]["SignFabrArroId"].ToString()), "FR").Replace("'", "''") + "'";
                    rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["FormuleArrondissement"].Text = "'" + VariablesGlobales.Globales.Get_ParamArrondissement(Convert.ToInt64(ds.Tables[0].Rows[0]["SignFabrArroId"].ToString()), "FR").Replace("'", "''") + "'";
                    rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["FormuleNumero"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrNum.Replace("'", "''") + "'";
                    rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["FormuleNumeroEntreprise"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrNumEntr.Replace("'", "''") + "'";
                    // Secretary, president, communal secretary and bourgmestre names for the
                    // Page_01 signatures, taken from Signaletique.
                    rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["FormuleSecretaire"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignSecName.Replace("'", "''") + "'";
                    rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["FormulePresident"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPresName.Replace("'", "''") + "'";
                    rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["FormuleSecretaireCommunal"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignDirecteurName.Replace("'", "''") + "'";
                    rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["FormuleBourgmestre"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignBourgName.Replace("'", "''") + "'";

                    // The fabric name and period on Page_05 are set here and set again further
                    // down in both deliberation branches, from a fresh read of the same
                    // signaletique row.
                    rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["DelibFabrique"].Text = "'" + ds.Tables[0].Rows[0]["signfabrnamefr"].ToString().Replace("'", "''") + "'";
                    rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["DelibExercice"].Text = "' " + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "'";

                    break;
                case 3:
                    // The Dutch layout uses the same lookups with the "NL" code, plus the NL
                    // fabric name.
                    rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["FormuleDiocese"].Text = "'" + VariablesGlobales.Globales.Get_ParamDiocese(Convert.ToInt64(ds.Tables[0].Rows[0]["signfabrdiocid"].ToString()), "NL").Replace("'", "''") + "'";
                    rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["FormuleProvince"].Text = "'" + VariablesGlobales.Globales.Get_ParamProvince(Convert.ToInt64(ds.Tables[0].Rows[0]["signfabrprovid"].ToString()), "NL").Replace("'", "''") + "'";
                    rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["FormuleParoisse"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrNameNL.Replace("'", "''") + "'";
                    break;
                case 2:
                    // Case 2 puts the FR names in the base fields and the NL names in the fields
                    // ending in 2. Here the fabric names come from the ds row rather than from
                    // Signaletique.
                    rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["FormuleDiocese"].Text = "'" + VariablesGlobales.Globales.Get_ParamDiocese(Convert.ToInt64(ds.Tables[0].Rows[0]["SignFabrDiocId"].ToString()), "FR").Replace("'", "''") + "'";
                    rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["FormuleDiocese2"].Text = "'" + VariablesGlobales.Globales.Get_ParamDiocese(Convert.ToInt64(ds.Tables[0].Rows[0]["SignFabrDiocId"].ToString()), "NL").Replace("'", "''") + "'";
                    rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["FormuleProvince"].Text = "'" + VariablesGlobales.Globales.Get_ParamProvince(Convert.ToInt64(ds.Tables[0].Rows[0]["SignFabrProvId"].ToString()), "FR").Replace("'", "''") + "'";
                    rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["FormuleProvince2"].Text = "'" + VariablesGlobales.Globales.Get_ParamProvince(Convert.ToInt64(ds.Tables[0].Rows[0]["SignFabrProvId"].ToString()), "NL").Replace("'", "''") + "'";
                    rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["FormuleParoisse"].Text = "'" + ds.Tables[0].Rows[0]["signfabrnamefr"].ToString().Replace("'", "''") + "'";
                    rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["FormuleParoisse2"].Text = "'" + ds.Tables[0].Rows[0]["signfabrnamenl"].ToString().Replace("'", "''") + "'";
                    break;
                default:
                    // The default layout sets only the three French fields that also open case 1,
                    // without the numbers and signatory names.
                    rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["FormuleDiocese"].Text = "'" + VariablesGlobales.Globales.Get_ParamDiocese(Convert.ToInt64(ds.Tables[0].Rows[0]["signfabrdiocid"].ToString()), "FR").Replace("'", "''") + "'";
                    rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["FormuleProvince"].Text = "'" + VariablesGlobales.Globales.Get_ParamProvince(Convert.ToInt64(ds.Tables[0].Rows[0]["signfabrprovid"].ToString()), "FR").Replace("'", "''") + "'";
                    rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["FormuleParoisse"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrNameFR.Replace("'", "''") + "'";
                    break;
            }

            // These two Page_01 fields are set for every layout.
            rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["FormuleCommune"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrLoc.Replace("'", "''") + "'";
            rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["FormuleExercice"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "'";

            // Observations for the current period, in obsid order, become Page_02's data. The
            // period is turned into text with its quotes doubled before it goes into the SQL
            // literal.
            ds = VariablesGlobales.Globales.dbFAEG.Get_Dataset("select observations from observations where obsperiode = '" + Convert.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode).Replace("'", "''") + "'order by obsid");
            rpdEditions.OpenSubreport("Page_02").SetDataSource(ds.Tables[0]);

            // Each query below returns one sum as a double, which is formatted with
            // Signaletique.AmountFormat and quoted. For cartcla 1, the columns cartbudgact,
            // cartrealact, cartbudgmod01 and cartbudgmod02 go to FormuleBudgOrd, FormuleRealOrd,
            // FormuleMod01ROrd and FormuleMod02ROrd.
            double total = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgact) as total from items where cartcla = 1 and cartdeleted = false");
            rpdEditions.Subreports["Recettes_01"].DataDefinition.FormulaFields["FormuleBudgOrd"].Text = "'" + total.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat) + "'";

            total = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartrealact) as total from items where cartcla = 1 and cartdeleted = false");
            // The realised total of cartcla 1 is also kept for DelibMont01.
            ResultatBrut = total;
            rpdEditions.Subreports["Recettes_01"].DataDefinition.FormulaFields["FormuleRealOrd"].Text = "'" + total.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat) + "'";

            total = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmod01) as total from items where cartcla = 1 and cartdeleted = false");
            rpdEditions.Subreports["Recettes_01"].DataDefinition.FormulaFields["FormuleMod01ROrd"].Text = "'" + total.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat) + "'";

            total = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmod02) as total from items where cartcla = 1 and cartdeleted = false");
            rpdEditions.Subreports["Recettes_01"].DataDefinition.FormulaFields["FormuleMod02ROrd"].Text = "'" + total.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat) + "'";

            // The same four columns for cartcla 2 go into the fields ending in Ext.
            total = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgact) as total from items where cartcla = 2 and cartdeleted = false");
            rpdEditions.Subreports["Recettes_01"].DataDefinition.FormulaFields["FormuleBudgExt"].Text = "'" + total.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat) + "'";

            total = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartrealact) as total from items where cartcla = 2 and cartdeleted = false");
            // The realised total of cartcla 2 is kept for DelibMont03.
            ResultatAnterieurBrut = total;
            rpdEditions.Subreports["Recettes_01"].DataDefinition.FormulaFields["FormuleRealExt"].Text = "'" + total.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat) + "'";

            // Recettes_01 receives the period as text, like every other subreport that has a
            // FormuleExercice field.
            rpdEditions.Subreports["Recettes_01"].DataDefinition.FormulaFields["FormuleExercice"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "'";

            total = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmod01) as total from items where cartcla = 2 and cartdeleted = false");
            rpdEditions.Subreports["Recettes_01"].DataDefinition.FormulaFields["FormuleMod01RExt"].Text = "'" + total.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat) + "'";

            total = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmod02) as total from items where cartcla = 2 and cartdeleted = false");
            rpdEditions.Subreports["Recettes_01"].DataDefinition.FormulaFields["FormuleMod02RExt"].Text = "'" + total.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat) + "'";

            // Expense items (carttype 2) are split over three subreports by cartpageco: 21–29 go
            // to Depenses_01, 31–39 to Depenses_02 and 41–49 to Depenses_03. Items with any other
            // cartpageco appear in none of these lists, but they still count in the carttype
            // totals further down.
            strSelect = "select carttype,cartcha,cartniv,cartcla,cartnum,cartpageco,cartnamefr,cartnamenl,cartrealact,cartbudgact,cartbudgmod01,cartbudgmod02,cartecart,cartecartpct,cartnumgroup from items where carttype = 2 and cartpageco >= 21 and cartpageco <= 29 and cartdeleted = false order by cartnum";
            dsItems = VariablesGlobales.Globales.dbFAEG.Get_Dataset(strSelect);
            rpdEditions.OpenSubreport("Depenses_01").SetDataSource(dsItems.Tables[0]);

            rpdEditions.Subreports["Depenses_01"].DataDefinition.FormulaFields["FormuleExercice"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "'";

            strSelect = "select carttype,cartcha,cartniv,cartcla,cartnum,cartpageco,cartnamefr,cartnamenl,cartrealact,cartbudgact,cartbudgmod01,cartbudgmod02,cartecart,cartecartpct,cartnumgroup from items where carttype = 2 and cartpageco >= 31 and cartpageco <= 39 and cartdeleted = false order by cartnum";
            dsItems = VariablesGlobales.Globales.dbFAEG.Get_Dataset(strSelect);
            rpdEditions.OpenSubreport("Depenses_02").SetDataSource(dsItems.Tables[0]);

            // cartcla 6 alone: the budget sum goes into FormuleDepenseReport01, the realised sum
            // into FormuleDepenseReport02, and the two modification columns into
            // FormuleReportMod01 and FormuleReportMod02.
            total = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgact) as total from items where cartcla = 6 and cartdeleted = false");
            rpdEditions.Subreports["Depenses_02"].DataDefinition.FormulaFields["FormuleDepenseReport01"].Text = "'" + total.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat) + "'";

            total = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartrealact) as total from items where cartcla = 6 and cartdeleted = false");
            rpdEditions.Subreports["Depenses_02"].DataDefinition.FormulaFields["FormuleDepenseReport02"].Text = "'" + total.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat) + "'";

            total = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmod01) as total from items where cartcla = 6 and cartdeleted = false");
            rpdEditions.Subreports["Depenses_02"].DataDefinition.FormulaFields["FormuleReportMod01"].Text = "'" + total.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat) + "'";

            total = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmod02) as total from items where cartcla = 6 and cartdeleted = false");
            // AmortissNouvelAnnee takes this cartbudgmod02 sum of cartcla 6. The assignment a few
            // lines down replaces it with the realised cartcla 6 to 8 sum, and that later value is
            // the one DelibMont07 prints.
            AmortissNouvelAnnee = total;
            rpdEditions.Subreports["Depenses_02"].DataDefinition.FormulaFields["FormuleReportMod02"].Text = "'" + total.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat) + "'";


            // cartcla 6 to 8 together: the budget sum goes into FormuleDepenseReport03, the
            // realised sum into FormuleDepenseReport04, and the modification columns into
            // FormuleReportMod03 and FormuleReportMod04.
            total = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgact) as total from items where cartcla >= 6 and cartcla <= 8 and cartdeleted = false");
            rpdEditions.Subreports["Depenses_02"].DataDefinition.FormulaFields["FormuleDepenseReport03"].Text = "'" + total.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat) + "'";

            total = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartrealact) as total from items where cartcla >= 6 and cartcla <= 8 and cartdeleted = false");
            AmortissNouvelAnnee = total;
            rpdEditions.Subreports["Depenses_02"].DataDefinition.FormulaFields["FormuleDepenseReport04"].Text = "'" + total.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat) + "'";

            rpdEditions.Subreports["Depenses_02"].DataDefinition.FormulaFields["FormuleExercice"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "'";

            total = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmod01) as total from items where cartcla >= 6 and cartcla <= 8 and cartdeleted = false");
            rpdEditions.Subreports["Depenses_02"].DataDefinition.FormulaFields["FormuleReportMod03"].Text = "'" + total.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat) + "'";

            total = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmod02) as total from items where cartcla >= 6 and cartcla <= 8 and cartdeleted = false");
            rpdEditions.Subreports["Depenses_02"].DataDefinition.FormulaFields["FormuleReportMod04"].Text = "'" + total.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat) + "'";

            strSelect = "select carttype,cartcha,cartniv,cartcla,cartnum,cartpageco,cartnamefr,cartnamenl,cartrealact,cartbudgact,cartbudgmod01,cartbudgmod02,cartecart,cartecartpct,cartnumgroup from items where carttype = 2 and cartpageco >= 41 and cartpageco <= 49 and cartdeleted = false order by cartnum";
            dsItems = VariablesGlobales.Globales.dbFAEG.Get_Dataset(strSelect);
            rpdEditions.OpenSubreport("Depenses_03").SetDataSource(dsItems.Tables[0]);

            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleExercice"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "'";
            // The period is parsed as an integer, reduced by one and written back without leading
            // zeros. A period that is not a whole number makes Convert.ToInt32 throw.
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleExercicePenultieme"].Text = "'" + ((Convert.ToInt32(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode)) - 1).ToString() + "'";

            // The place printed on Depenses_03 is SignCommLoc when it is not empty, and
            // SignFabrLoc otherwise.
            if (VariablesGlobales.Globales.dbFAEG.Signaletique.SignCommLoc != "")
            {
                rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleLieu"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignCommLoc.Replace("'", "''") + "'";
            }
            else
            {
                rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleLieu"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrLoc.Replace("'", "''") + "'";
            }


            // Reads the date of the type 1 deliberation for this period. When a value comes back,
            // it is parsed with Convert.ToDateTime and printed in the current culture's long date
            // format. Otherwise FormuleDate is left as the report file defines it.
            string strdate = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalar("select delibdate from deliberations_memo where delibtype = 1 and delibperiode = '" + Convert.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode).Replace("'", "''") + "'");
            if (strdate != "")
            {
                strdate = Convert.ToDateTime(strdate).ToLongDateString();
                rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleDate"].Text = "'" + strdate + "'";
            }




            // Sub-totals on Depenses_03 by class group: FormuleSousTot1n covers cartcla 3 to 5, 2n
            // covers 6 to 8, 3n covers 9, and FormuleTot1n covers every carttype 2 item. The last
            // digit n picks the column: 1 is cartbudgact, 2 cartrealact, 3 cartbudgmod01 and 4
            // cartbudgmod02. For example, FormuleSousTot23 is the cartbudgmod01 sum of classes 6
            // to 8. Each total = 0 is overwritten by the query on the next line.
            total = 0;
            total = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgact) as total from items where cartcla >= 3 and cartcla <= 5 and cartdeleted = false");

            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleSousTot11"].Text = "'" + total.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat) + "'";
            total = 0;
            total = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartrealact) as total from items where cartcla >= 3 and cartcla <= 5 and cartdeleted = false");
            // The realised total of classes 3 to 5 is kept for DelibMont06.
            Report01 = total;
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleSousTot12"].Text = "'" + total.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat) + "'";

            total = 0;
            total = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmod01) as total from items where cartcla >= 3 and cartcla <= 5 and cartdeleted = false");
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleSousTot13"].Text = "'" + total.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat) + "'";

            total = 0;
            total = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmod02) as total from items where cartcla >= 3 and cartcla <= 5 and cartdeleted = false");
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleSousTot14"].Text = "'" + total.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat) + "'";

            // Classes 6 to 8 repeat the four queries already run for Depenses_02, this time for
            // the Depenses_03 fields.
            total = 0;
            total = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgact) as total from items where cartcla >= 6 and cartcla <= 8 and cartdeleted = false");
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleSousTot21"].Text = "'" + total.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat) + "'";

            total = 0;
            total = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartrealact) as total from items where cartcla >= 6 and cartcla <= 8 and cartdeleted = false");
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleSousTot22"].Text = "'" + total.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat) + "'";

            total = 0;
            total = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmod01) as total from items where cartcla >= 6 and cartcla <= 8 and cartdeleted = false");
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleSousTot23"].Text = "'" + total.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat) + "'";

            total = 0;
            total = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmod02) as total from items where cartcla >= 6 and cartcla <= 8 and cartdeleted = false");
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleSousTot24"].Text = "'" + total.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat) + "'";

            total = 0;
            total = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgact) as total from items where cartcla = 9 and cartdeleted = false");
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleSousTot31"].Text = "'" + total.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat) + "'";

            total = 0;
            total = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartrealact) as total from items where cartcla = 9 and cartdeleted = false");
            // The realised total of class 9 is kept for DelibMont08.
            Report02 = total;
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleSousTot32"].Text = "'" + total.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat) + "'";

            total = 0;
            total = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmod01) as total from items where cartcla = 9 and cartdeleted = false");
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleSousTot33"].Text = "'" + total.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat) + "'";

            total = 0;
            total = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmod02) as total from items where cartcla = 9 and cartdeleted = false");
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleSousTot34"].Text = "'" + total.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat) + "'";

            total = 0;
            // FormuleTot11 to FormuleTot14 cover all expense items, whatever their class or page.
            total = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgact) as total from items where carttype = 2 and cartdeleted = false");
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleTot11"].Text = "'" + total.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat) + "'";

            total = 0;
            total = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartrealact) as total from items where carttype = 2 and cartdeleted = false");
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleTot12"].Text = "'" + total.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat) + "'";

            total = 0;
            total = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmod01) as total from items where carttype = 2 and cartdeleted = false");
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleTot13"].Text = "'" + total.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat) + "'";

            total = 0;
            total = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmod02) as total from items where carttype = 2 and cartdeleted = false");
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleTot14"].Text = "'" + total.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat) + "'";


            // These eight sums cover every non-deleted item of carttype 1 (revenue) or carttype 2
            // (expense), with all classes together. They fill FormuleSousTot41–44 and 51–54 and
            // then feed the differences FormuleTot21–24. The four named with Mod hold the
            // cartbudgmod01 and cartbudgmod02 sums.
            double TotalRecBudgActuelRecettesOrdinaires = 0;
            double TotalRealActuelRecettesOrdinaires = 0;
            double TotalRecBudgActuelDepensesOrdinaires = 0;
            double TotalRealActuelDepensesOrdinaires = 0;
            double TotalRecBudgModRecettesOrdinaires = 0;
            double TotalRealModRecettesOrdinaires = 0;
            double TotalRecBudgModDepensesOrdinaires = 0;
            double TotalRealModDepensesOrdinaires = 0;

            TotalRecBudgActuelRecettesOrdinaires = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgact) as total from items where carttype = 1 and cartdeleted = false");
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleSousTot41"].Text = "'" + TotalRecBudgActuelRecettesOrdinaires.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat) + "'";

            TotalRealActuelRecettesOrdinaires = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartrealact) as total from items where carttype = 1 and cartdeleted = false");
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleSousTot42"].Text = "'" + TotalRealActuelRecettesOrdinaires.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat) + "'";

            TotalRecBudgModRecettesOrdinaires = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmod01) as total from items where carttype = 1 and cartdeleted = false");
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleSousTot43"].Text = "'" + TotalRecBudgModRecettesOrdinaires.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat) + "'";

            TotalRealModRecettesOrdinaires = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmod02) as total from items where carttype = 1 and cartdeleted = false");
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleSousTot44"].Text = "'" + TotalRealModRecettesOrdinaires.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat) + "'";

            // The expense sums repeat the FormuleTot11 to FormuleTot14 queries, so the 5n fields
            // print the same figures as the Tot1n fields.
            TotalRecBudgActuelDepensesOrdinaires = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgact) as total from items where carttype = 2 and cartdeleted = false");
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleSousTot51"].Text = "'" + TotalRecBudgActuelDepensesOrdinaires.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat) + "'";

            TotalRealActuelDepensesOrdinaires = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartrealact) as total from items where carttype = 2 and cartdeleted = false");
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleSousTot52"].Text = "'" + TotalRealActuelDepensesOrdinaires.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat) + "'";

            TotalRecBudgModDepensesOrdinaires = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmod01) as total from items where carttype = 2 and cartdeleted = false");
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleSousTot53"].Text = "'" + TotalRecBudgModDepensesOrdinaires.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat) + "'";

            TotalRealModDepensesOrdinaires = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmod02) as total from items where carttype = 2 and cartdeleted = false");
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleSousTot54"].Text = "'" + TotalRealModDepensesOrdinaires.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat) + "'";

            // FormuleTot21 to FormuleTot24 are revenue minus expense for each column. For example,
            // realised revenue of 12,000.00 and realised expenses of 9,500.00 give 2,500.00 in
            // FormuleTot22; the result is negative when expenses are larger.
            total = TotalRecBudgActuelRecettesOrdinaires - TotalRecBudgActuelDepensesOrdinaires;
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleTot21"].Text = "'" + total.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat) + "'";

            total = TotalRealActuelRecettesOrdinaires - TotalRealActuelDepensesOrdinaires;
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleTot22"].Text = "'" + total.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat) + "'";

            total = TotalRecBudgModRecettesOrdinaires - TotalRecBudgModDepensesOrdinaires;
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleTot23"].Text = "'" + total.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat) + "'";

            total = TotalRealModRecettesOrdinaires - TotalRealModDepensesOrdinaires;
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleTot24"].Text = "'" + total.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat) + "'";

            // The Page_03 period, commune and the four fixed role labels are set for every layout.
            rpdEditions.Subreports["Page_03"].DataDefinition.FormulaFields["FormuleExercice"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "'";
            rpdEditions.Subreports["Page_03"].DataDefinition.FormulaFields["FormuleCommune"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrLoc.Replace("'", "''") + "'";

            rpdEditions.Subreports["Page_03"].DataDefinition.FormulaFields["FormuleSecretaire"].Text = "'" + Secretaire + "'";
            rpdEditions.Subreports["Page_03"].DataDefinition.FormulaFields["FormuleBourgmestre"].Text = "'" + strBourgmestre + "'";
            rpdEditions.Subreports["Page_03"].DataDefinition.FormulaFields["FormuleGreffier"].Text = "'" + strGreffier + "'";
            rpdEditions.Subreports["Page_03"].DataDefinition.FormulaFields["FormulePresident"].Text = "'" + strPresident + "'";

            // Layout-specific texts: case 1 fills Page_03 to Page_06, case 3 and the default fill
            // only the two Page_03 province lines, and case 2 adds nothing.
            switch (paramreg)
            {
                case 1:
                    // The literal already contains l''année with a doubled quote, because the
                    // whole formula value is single-quoted.
                    rpdEditions.Subreports["Page_03"].DataDefinition.FormulaFields["FormuleProvince01"].Text = "'La Province de " + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrProv.Replace("'", "''") + " approuve, en ce qui la concerne, le présent compte pour l''année'";
                    rpdEditions.Subreports["Page_03"].DataDefinition.FormulaFields["FormuleProvince02"].Text = "'Le fonctionnaire délégué au Ministère de la Province de " + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrProv.Replace("'", "''") + ".'";

                    // Page_04 holds a contact block for the fabric, then for the president,
                    // secretary and treasurer. Each block has a name, street plus number, postcode
                    // plus locality, phone and email, with one space joining the two parts of each
                    // address line.
                    rpdEditions.Subreports["Page_04"].DataDefinition.FormulaFields["NumeroEntreprise"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrNumEntr.Replace("'", "''") + "'";
                    rpdEditions.Subreports["Page_04"].DataDefinition.FormulaFields["Paroisse"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrNameFR.Replace("'", "''") + "'";
                    rpdEditions.Subreports["Page_04"].DataDefinition.FormulaFields["RueNumero"].Text = "'"
                        + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrRue.Replace("'", "''") + " "
                        + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrNumero.Replace("'", "''") +
                        "'";
                    rpdEditions.Subreports["Page_04"].DataDefinition.FormulaFields["CpLocalite"].Text = "'"
                            + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrPoCo + " "
                            + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrLoc.Replace("'", "''") +
                            "'";
                    rpdEditions.Subreports["Page_04"].DataDefinition.FormulaFields["TelGsm"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrPhone.Replace("'", "''") + "'";
                    rpdEditions.Subreports["Page_04"].DataDefinition.FormulaFields["Email"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrEmail.Replace("'", "''") + "'";

                    // The president's block takes its address parts from the SignPres fields.
                    rpdEditions.Subreports["Page_04"].DataDefinition.FormulaFields["President"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPresName.Replace("'", "''") + "'";
                    rpdEditions.Subreports["Page_04"].DataDefinition.FormulaFields["PreRue"].Text = "'"
                        + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPresAdrStreet.Replace("'", "''") + " "
                        + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPresAdrNum.Replace("'", "''") +
                        "'";
                    rpdEditions.Subreports["Page_04"].DataDefinition.FormulaFields["PreLoc"].Text = "'"
                            + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPresAdrCP + " "
                            + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPresAdrLoc.Replace("'", "''") +
                            "'";
                    rpdEditions.Subreports["Page_04"].DataDefinition.FormulaFields["PreGsm"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPresPhone.Replace("'", "''") + "'";
                    rpdEditions.Subreports["Page_04"].DataDefinition.FormulaFields["PreEmail"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPresEmail.Replace("'", "''") + "'";

                    // The secretary's block takes its address parts from the SignSec fields.
                    rpdEditions.Subreports["Page_04"].DataDefinition.FormulaFields["Secretaire"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignSecName.Replace("'", "''") + "'";
                    rpdEditions.Subreports["Page_04"].DataDefinition.FormulaFields["SecRue"].Text = "'"
                        + VariablesGlobales.Globales.dbFAEG.Signaletique.SignSecAdrStreet.Replace("'", "''") + " "
                        + VariablesGlobales.Globales.dbFAEG.Signaletique.SignSecAdrNum.Replace("'", "''") +
                        "'";
                    rpdEditions.Subreports["Page_04"].DataDefinition.FormulaFields["SecLoc"].Text = "'"
                            + VariablesGlobales.Globales.dbFAEG.Signaletique.SignSecAdrCP + " "
                            + VariablesGlobales.Globales.dbFAEG.Signaletique.SignSecAdrLoc.Replace("'", "''") +
                            "'";
                    rpdEditions.Subreports["Page_04"].DataDefinition.FormulaFields["SecGsm"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignSecPhone.Replace("'", "''") + "'";
                    rpdEditions.Subreports["Page_04"].DataDefinition.FormulaFields["SecEmail"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignSecEmail.Replace("'", "''") + "'";

                    // The treasurer's block uses the SignTres fields, with SignTresTel1 as the
                    // phone.
                    rpdEditions.Subreports["Page_04"].DataDefinition.FormulaFields["Tresorier"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignTresName.Replace("'", "''") + "'";
                    rpdEditions.Subreports["Page_04"].DataDefinition.FormulaFields["TreRue"].Text = "'"
                        + VariablesGlobales.Globales.dbFAEG.Signaletique.SignTresRue.Replace("'", "''") + " "
                        + VariablesGlobales.Globales.dbFAEG.Signaletique.SignTresNumero.Replace("'", "''") +
                        "'";
                    rpdEditions.Subreports["Page_04"].DataDefinition.FormulaFields["TreLoc"].Text = "'"
                            + VariablesGlobales.Globales.dbFAEG.Signaletique.SignTresPoCo + " "
                            + VariablesGlobales.Globales.dbFAEG.Signaletique.SignTresLoc.Replace("'", "''") +
                            "'";
                    rpdEditions.Subreports["Page_04"].DataDefinition.FormulaFields["TreGsm"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignTresTel1.Replace("'", "''") + "'";
                    rpdEditions.Subreports["Page_04"].DataDefinition.FormulaFields["TreEmail"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignTresMail.Replace("'", "''") + "'";

                    // Six other member names, one field each, with no address.
                    rpdEditions.Subreports["Page_04"].DataDefinition.FormulaFields["AutreMembreName1"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignAutName1.Replace("'", "''") + "'";
                    rpdEditions.Subreports["Page_04"].DataDefinition.FormulaFields["AutreMembreName2"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignAutName2.Replace("'", "''") + "'";
                    rpdEditions.Subreports["Page_04"].DataDefinition.FormulaFields["AutreMembreName3"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignAutName3.Replace("'", "''") + "'";
                    rpdEditions.Subreports["Page_04"].DataDefinition.FormulaFields["AutreMembreName4"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignAutName4.Replace("'", "''") + "'";
                    rpdEditions.Subreports["Page_04"].DataDefinition.FormulaFields["AutreMembreName5"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignAutName5.Replace("'", "''") + "'";
                    rpdEditions.Subreports["Page_04"].DataDefinition.FormulaFields["AutreMembreName6"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignAutName6.Replace("'", "''") + "'";

                    // The role text is appended inside the same literal, so the field reads the
                    // name, a comma and the role.
                    rpdEditions.Subreports["Page_04"].DataDefinition.FormulaFields["Bourgmestre"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignBourgName.Replace("'", "''") + ", Bourgmestre de la Commune'";
                    rpdEditions.Subreports["Page_04"].DataDefinition.FormulaFields["Cure"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignCureName.Replace("'", "''") + ", Curé de la Paroisse'";

                    // Role titles come from Get_Titre, called with an id string and a French text.
                    // The bourgmestre title passes the list "1,5,6".
                    rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["FormuleSecretaireTitre"].Text = "'" + this.Get_Titre("4", "Le secrétaire").Replace("'", "''") + "'";
                    rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["FormulePresidentTitre"].Text = "'" + this.Get_Titre("3", "Le Président").Replace("'", "''") + "'";
                    rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["FormuleDirecteurTitre"].Text = "'" + this.Get_Titre("2", "Le Directeur général").Replace("'", "''") + "'";
                    rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["FormuleBourgmestreTitre"].Text = "'" + this.Get_Titre("1,5,6", "Le bourgmestre").Replace("'", "''") + "'";
                    rpdEditions.Subreports["Page_03"].DataDefinition.FormulaFields["FormulePresidentTitre"].Text = "'" + this.Get_Titre("3", "Le Président").Replace("'", "''") + "'";
                    // The treasurer title comes from Get_TresorierTitre with SignTresTitrID, and
                    // the president title is repeated for Depenses_03.
                    rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["TresorierTitre"].Text = "'" + this.Get_TresorierTitre(VariablesGlobales.Globales.dbFAEG.Signaletique.SignTresTitrID).Replace("'", "''") + "'";
                    rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["PresidentTitre"].Text = "'" + this.Get_Titre("3", "Le Président").Replace("'", "''") + "'";

                    // Re-read because ds now holds the observations; the Page_05 fields below need
                    // the signfabrnamefr column of the signaletique row.
                    ds = VariablesGlobales.Globales.dbFAEG.Get_Dataset("select * from signaletique order by signid");

                    // A non-automatic deliberation prints the stored delibtexte rows of the type 1
                    // deliberation for this period, newest delibid first, and sets only the fabric
                    // name and period.
                    if (!deliberation.Automatic)
                    {
                        strSelect = "select delibtexte from deliberations_memo where delibtype = 1 and delibperiode = '" + Convert.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode).Replace("'", "''") + "' order by delibid desc";
                        rpdEditions.OpenSubreport("Page_05").SetDataSource(VariablesGlobales.Globales.dbFAEG.Get_Dataset(strSelect).Tables[0]);
                        rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["DelibFabrique"].Text = "'" + ds.Tables[0].Rows[0]["signfabrnamefr"].ToString().Replace("'", "''") + "'";
                        rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["DelibExercice"].Text = "' " + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "'";
                    }
                    else
                    {
                        // An automatic deliberation prints its items instead. Page_05 is bound to
                        // the first table of deliberation.DataSetItems, which must exist, and the
                        // header fields are built from the deliberation's own values.
                        rpdEditions.OpenSubreport("Page_05").SetDataSource(deliberation.DataSetItems.Tables[0]);
                        rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["DelibFabrique"].Text = "'" + ds.Tables[0].Rows[0]["signfabrnamefr"].ToString().Replace("'", "''") + "'";
                        rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["DelibExercice"].Text = "' " + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "'";
                        rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["DelibType"].Text = "'" + deliberation.TypeLabel + "'";
                        // No real date is printed here; the field gets a fixed placeholder.
                        rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["DelibDate"].Text = "'" + "--/--/----" + "'";
                        // Each participant line is the name with quotes doubled, the role in
                        // parentheses, then PresenceLabel for the stored code. The six other
                        // members get a space instead of a role.
                        rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["DelibPres"].Text = "'" + deliberation.PresidentLibelle.Replace("'", "''") + " (Président)" + deliberation.PresenceLabel(deliberation.PresidentPresence) + "'";
                        rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["DelibSecr"].Text = "'" + deliberation.SecretaireLibelle.Replace("'", "''") + " (Secrétaire)" + deliberation.PresenceLabel(deliberation.SecretairePresence) + "'";
                        rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["DelibTres"].Text = "'" + deliberation.TresorierLibelle.Replace("'", "''") + " (Trésorier)" + deliberation.PresenceLabel(deliberation.TresorierPresence) + "'";
                        rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["DelibBourg"].Text = "'" + deliberation.BourgmestreLibelle.Replace("'", "''") + " (Bourgmestre)" + deliberation.PresenceLabel(deliberation.BourgmestrePresence) + "'";
                        rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["DelibCure"].Text = "'" + deliberation.CureLibelle.Replace("'", "''") + " (Curé)" + deliberation.PresenceLabel(deliberation.CurePresence) + "'";
                        rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["DelibInterv1"].Text = "'" + deliberation.Intervenant1Libelle.Replace("'", "''") + " " + deliberation.PresenceLabel(deliberation.Intervenant1Presence) + "'";
                        rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["DelibInterv2"].Text = "'" + deliberation.Intervenant2Libelle.Replace("'", "''") + " " + deliberation.PresenceLabel(deliberation.Intervenant2Presence) + "'";
                        rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["DelibInterv3"].Text = "'" + deliberation.Intervenant3Libelle.Replace("'", "''") + " " + deliberation.PresenceLabel(deliberation.Intervenant3Presence) + "'";
                        rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["DelibInterv4"].Text = "'" + deliberation.Intervenant4Libelle.Replace("'", "''") + " " + deliberation.PresenceLabel(deliberation.Intervenant4Presence) + "'";
                        rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["DelibInterv5"].Text = "'" + deliberation.Intervenant5Libelle.Replace("'", "''") + " " + deliberation.PresenceLabel(deliberation.Intervenant5Presence) + "'";
                        rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["DelibInterv6"].Text = "'" + deliberation.Intervenant6Libelle.Replace("'", "''") + " " + deliberation.PresenceLabel(deliberation.Intervenant6Presence) + "'";
                        rpdEditions.Subreports["Page_05"].DataDefinition.FormulaFields["DelibObjet"].Text = "' " + deliberation.TypeLabel + "'";

                        // The Page_06 header holds the period from the deliberation, the fabric
                        // name, the object and the three vote counts. Each vote count has a
                        // leading space inside the quotes.
                        rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibExercice"].Text = "'" + deliberation.Periode + "'";
                        rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibFabrique"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrName.Replace("'", "''") + "'";
                        rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibObjet"].Text = "' " + deliberation.TypeLabel + "'";
                        rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibVoixPour"].Text = "' " + deliberation.VoixPour + "'";
                        rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibVoixContre"].Text = "' " + deliberation.VoixContre + "'";
                        rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibAbstention"].Text = "' " + deliberation.VoixAbstention + "'";
                        // Single-article realised amounts are looked up among revenue items by the
                        // article numbers in Art17 and ArtR25, with quotes doubled in the SQL
                        // literal. Intercalaire01 feeds DelibMont02 and ResultatAnterieur feeds
                        // DelibMont04.
                        Intercalaire01 = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select cartrealact as total from items where cartnum = '" + Convert.ToString(VariablesGlobales.Globales.Art17).Replace("'", "''") + "' and carttype = 1");
                        ResultatAnterieur = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select cartrealact as total from items where cartnum = '" + Convert.ToString(VariablesGlobales.Globales.ArtR25).Replace("'", "''") + "' and carttype = 1");
                        // The twelve Page_06 amounts use the fixed format ###,###,0.00 rather than
                        // AmountFormat. That gives at least one integer digit, two decimals and
                        // group separators; e.g. 1234567.5 prints as 1,234,567.50 under a culture
                        // using comma and point.
                        rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibMont01"].Text = "' " + ResultatBrut.ToString("###,###,0.00") + "'";
                        rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibMont02"].Text = "' " + Intercalaire01.ToString("###,###,0.00") + "'";
                        rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibMont03"].Text = "' " + ResultatAnterieurBrut.ToString("###,###,0.00") + "'";
                        rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibMont04"].Text = "' " + ResultatAnterieur.ToString("###,###,0.00") + "'";
                        // DelibMont05 and DelibMont09 come from the clsExcedent object loaded near
                        // the start.
                        rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibMont05"].Text = "' " + excedent.BoniBudget.ToString("###,###,0.00") + "'";
                        rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibMont06"].Text = "' " + Report01.ToString("###,###,0.00") + "'";
                        rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibMont07"].Text = "' " + AmortissNouvelAnnee.ToString("###,###,0.00") + "'";
                        rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibMont08"].Text = "' " + Report02.ToString("###,###,0.00") + "'";
                        rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibMont09"].Text = "' " + excedent.DeficitBudget.ToString("###,###,0.00") + "'";
                        rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibMont10"].Text = "' " + TotalRealActuelRecettesOrdinaires.ToString("###,###,0.00") + "'";
                        rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibMont11"].Text = "' " + TotalRealActuelDepensesOrdinaires.ToString("###,###,0.00") + "'";
                        // DelibMont12 is the same realised revenue minus realised expense as
                        // FormuleTot22.
                        rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibMont12"].Text = "' " + (TotalRealActuelRecettesOrdinaires - TotalRealActuelDepensesOrdinaires).ToString("###,###,0.00") + "'";
                        // Page_06 signature blocks are filled only for roles whose presence code
                        // is 0, the first choice in the frmDeleberations presence list. Other
                        // roles leave their title and name fields as the report file defines them.
                        if (deliberation.SecretairePresence == 0)
                        {
                            rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["SecretaireTitre"].Text = "'" + this.Get_Titre("4", "Le secrétaire").Replace("'", "''") + "'";
                            rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibSecr_P5"].Text = "'" + deliberation.SecretaireLibelle.Replace("'", "''") + deliberation.PresenceLabel(deliberation.SecretairePresence) + "'";
                        }
                        if (deliberation.PresidentPresence == 0)
                        {
                            rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["PresidentTitre"].Text = "'" + this.Get_Titre("3", "Le President").Replace("'", "''") + "'";
                            rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibPres_P5"].Text = "'" + deliberation.PresidentLibelle.Replace("'", "''") + deliberation.PresenceLabel(deliberation.PresidentPresence) + "'";
                        }
                        if (deliberation.TresorierPresence == 0)
                        {
                            rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["TresorierTitre"].Text = "'" + this.Get_TresorierTitre(VariablesGlobales.Globales.dbFAEG.Signaletique.SignTresTitrID).Replace("'", "''") + "'";
                            rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibTres_P5"].Text = "'" + deliberation.TresorierLibelle.Replace("'", "''") + deliberation.PresenceLabel(deliberation.TresorierPresence) + "'";
                        }
                        if (deliberation.BourgmestrePresence == 0)
                        {
                            rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["BourgmestreTitre"].Text = "'" + this.Get_Titre("1,5,6", "Le bourgmestre").Replace("'", "''") + "'";
                            rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibBourg_P5"].Text = "'" + deliberation.BourgmestreLibelle.Replace("'", "''") + deliberation.PresenceLabel(deliberation.BourgmestrePresence) + "'";
                        }
                        if (deliberation.CurePresence == 0)
                        {
                            // The curé title is a fixed literal rather than coming from Get_Titre.
                            rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["CureTitre"].Text = "'Le Curé'";
                            rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibCure_P5"].Text = "'" + deliberation.CureLibelle.Replace("'", "''") + deliberation.PresenceLabel(deliberation.CurePresence) + "'";
                        }
                        // Other members need presence code 0 and a non-empty name, and each gets
                        // the fixed title Autre membre.
                        if (deliberation.Intervenant1Presence == 0)
                        {
                            if (deliberation.Intervenant1Libelle != "")
                            {
                                rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibInterv1_P5"].Text = "'" + deliberation.Intervenant1Libelle.Replace("'", "''") + " " + deliberation.PresenceLabel(deliberation.Intervenant1Presence) + "'";
                                rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibIntervTitre1_P5"].Text = "'Autre membre'";
                            }
                        }
                        if (deliberation.Intervenant2Presence == 0)
                        {
                            if (deliberation.Intervenant2Libelle != "")
                            {
                                rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibInterv2_P5"].Text = "'" + deliberation.Intervenant2Libelle.Replace("'", "''") + " " + deliberation.PresenceLabel(deliberation.Intervenant2Presence) + "'";
                                rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibIntervTitre2_P5"].Text = "'Autre membre'";
                            }
                        }
                        if (deliberation.Intervenant3Presence == 0)
                        {
                            if (deliberation.Intervenant3Libelle != "")
                            {
                                rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibInterv3_P5"].Text = "'" + deliberation.Intervenant3Libelle.Replace("'", "''") + " " + deliberation.PresenceLabel(deliberation.Intervenant3Presence) + "'";
                                rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibIntervTitre3_P5"].Text = "'Autre membre'";
                            }
                        }
                        if (deliberation.Intervenant4Presence == 0)
                        {
                            if (deliberation.Intervenant4Libelle != "")
                            {
                                rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibInterv4_P5"].Text = "'" + deliberation.Intervenant4Libelle.Replace("'", "''") + " " + deliberation.PresenceLabel(deliberation.Intervenant4Presence) + "'";
                                rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibIntervTitre4_P5"].Text = "'Autre membre'";
                            }
                        }
                        if (deliberation.Intervenant5Presence == 0)
                        {
                            if (deliberation.Intervenant5Libelle != "")
                            {
                                rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibInterv5_P5"].Text = "'" + deliberation.Intervenant5Libelle.Replace("'", "''") + " " + deliberation.PresenceLabel(deliberation.Intervenant5Presence) + "'";
                                rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibIntervTitre5_P5"].Text = "'Autre membre'";
                            }
                        }
                        if (deliberation.Intervenant6Presence == 0)
                        {
                            if (deliberation.Intervenant6Libelle != "")
                            {
                                rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibInterv6_P5"].Text = "'" + deliberation.Intervenant6Libelle.Replace("'", "''") + " " + deliberation.PresenceLabel(deliberation.Intervenant6Presence) + "'";
                                rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibIntervTitre6_P5"].Text = "'Autre membre'";
                            }
                        }
                        // For each of the seven justification flags, the same sentence goes to
                        // Texte{n}_N when the flag is set and to Texte{n}_S when it is not, so one
                        // field of each pair is written per run. All seven apply because this
                        // deliberation is type 1, for which the form shows seven boxes.
                        if (deliberation.Justificatif1)
                        {
                            rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["Texte1_N"].Text = "'- l''ensemble des factures ou souches (en original et en copie)'";
                        }
                        else
                        {
                            rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["Texte1_S"].Text = "'- l''ensemble des factures ou souches (en original et en copie)'";
                        }
                        if (deliberation.Justificatif2)
                        {
                            rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["Texte2_N"].Text = "'- les mandats de paiement (en copie)'";
                        }
                        else
                        {
                            rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["Texte2_S"].Text = "'- les mandats de paiement (en copie)'";
                        }
                        if (deliberation.Justificatif3)
                        {
                            rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["Texte3_N"].Text = "'- l''ensemble des extraits de compte (en copie)'";
                        }
                        else
                        {
                            rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["Texte3_S"].Text = "'- l''ensemble des extraits de compte (en copie)'";
                        }
                        if (deliberation.Justificatif4)
                        {
                            rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["Texte4_N"].Text = "'- les relevés périodiques des collectes reçues (en copie)'";
                        }
                        else
                        {
                            rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["Texte4_S"].Text = "'- les relevés périodiques des collectes reçues (en copie)'";
                        }
                        if (deliberation.Justificatif5)
                        {
                            rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["Texte5_N"].Text = "'- un relevé détaillé, article par article, des recettes (avec référence aux extraits de compte)'";
                        }
                        else
                        {
                            rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["Texte5_S"].Text = "'- un relevé détaillé, article par article, des recettes (avec référence aux extraits de compte)'";
                        }
                        if (deliberation.Justificatif6)
                        {
                            rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["Texte6_N"].Text = "'- un état détaillé de la situation patrimoniale'";
                        }
                        else
                        {
                            rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["Texte6_S"].Text = "'- un état détaillé de la situation patrimoniale'";
                        }
                        if (deliberation.Justificatif7)
                        {
                            rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["Texte7_N"].Text = "'- un tableau de suivi et de financement des travaux extraordinaires'";
                        }
                        else
                        {
                            rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["Texte7_S"].Text = "'- un tableau de suivi et de financement des travaux extraordinaires'";
                        }

                        // With MultiCommune, the addressee lines name the councils of both
                        // localities, the representative body and the province governor. Otherwise
                        // they name one commune council and the representative body, and
                        // DelibCadreL3 is set to an empty string.
                        if (opt.MultiCommune)
                        {
                            rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibCadreL1"].Text = "'- aux Conseils communaux des communes de " + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrLoc.Replace("'", "''") + " et de " + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrLoc2.Replace("'", "''") + ";'";
                            rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibCadreL2"].Text = "'- à l''Organe représentatif du culte reconnu;'";
                            rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibCadreL3"].Text = "'- au Gouverneur de la province de " + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrProv.Replace("'", "''") + ".'";
                        }
                        else
                        {
                            rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibCadreL1"].Text = "'- au Conseil communal de la commune de " + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrLoc.Replace("'", "''") + ";'";
                            rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibCadreL2"].Text = "'- à l''Organe représentatif du culte reconnu.'";
                            rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibCadreL3"].Text = "";
                        }
                        // Quotes are doubled, then each carriage return and each line feed becomes
                        // <br>, so a Windows line break in a\r\nb prints as a<br><br>b.
                        rpdEditions.Subreports["Page_06"].DataDefinition.FormulaFields["DelibJustRais"].Text = "'" + deliberation.JustificatifRaison.Replace("'", "''").Replace("\r", "<br>").Replace("\n", "<br>") + "'";
                    }

                    break;
                case 3:

                    // Dutch province approval texts on Page_03, with SignFabrProv inserted as it
                    // is.
                    rpdEditions.Subreports["Page_03"].DataDefinition.FormulaFields["FormuleProvince01"].Text = "'De Provincie van " + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrProv + " keurt goed, wat hem betreft, de tegenwoordige rekening voor het jaar'";
                    rpdEditions.Subreports["Page_03"].DataDefinition.FormulaFields["FormuleProvince02"].Text = "'De Gemachtigde Ambtenaar van de Provincie " + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrProv + ".'";
                    break;
                // Layout 2 adds no Page_03 province text.
                case 2:

                    break;
                default:
                    // The default layout uses the French province texts of case 1.
                    rpdEditions.Subreports["Page_03"].DataDefinition.FormulaFields["FormuleProvince01"].Text = "'La Province de " + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrProv + " approuve, en ce qui la concerne, le présent compte pour l''année'";
                    rpdEditions.Subreports["Page_03"].DataDefinition.FormulaFields["FormuleProvince02"].Text = "'Le fonctionnaire délégué au Ministère de la Province de " + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrProv + ".'";

                    break;
            }


            // The viewer gets the report only after every data source and formula field is set;
            // Refresh then redraws it.
            crvEditions.ReportSource = rpdEditions;
            crvEditions.Refresh();
        }


    }
}
