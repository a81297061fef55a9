/*
 * Builds the consolidated budget report for the current period and shows it in the viewer. Header
 * text comes from the first signaletique row and the shared Signaletique object. Totals come from
 * SQL sums over items rows where cartdeleted is false, and three item queries are bound as rows to
 * the receipt and expense subreports. All values are written into subreport formula fields as
 * single-quoted literals, mostly with apostrophes doubled, before the viewer gets the report. When
 * paramReg is 0, a further block adds province titles, clsExcedent balance figures, contact data
 * and role titles; other values print only the common parts.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace MILELIN
{
    public partial class frmEditions : Form
    {
        //
        // Gestion de l'impression du tableau consolidé du Budget
        //

        private void Editions_Consolidate_Budget(int paramReg)
        {
            // Variables de traduction du pdf        
            string sMsg2 = VariablesGlobales.Globales.Get_Translation(RM, "msgLab002", "Secrétaire");
            // These translated labels, together with sMsg2, are used only for the Page_02 role
            // captions below. They go in without apostrophe doubling. When paramReg is 0, the
            // secretary and bourgmestre captions are overwritten later with names, because the
            // last assignment to a formula field is the one the report shows.
            string sMsg3 = VariablesGlobales.Globales.Get_Translation(RM, "msgLab003", "Bourgmestre");
            string sMsg4 = VariablesGlobales.Globales.Get_Translation(RM, "msgLab004", "Greffier");
            string sMsg5 = VariablesGlobales.Globales.Get_Translation(RM, "msgLab005", "Président");

            // Exercice Precedant
            string sPeriodePenult = (Convert.ToInt32(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode) - 2).ToString();

            // This runs before any query below reads items.cartconsolbud, which every subreport
            // and total in this method uses as its budget column, so it must stay ahead of those
            // queries.
            VariablesGlobales.Globales.Set_Items_Consolidation(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode);

            clsOptions ofpbOptions = new clsOptions(VariablesGlobales.Globales.dbFAEG.connection);
            clsDeliberation ofpbDeliberation = new clsDeliberation(VariablesGlobales.Globales.dbFAEG.connection, VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode, 0);

            string mysql = "";

            // Only Rows[0] of this result is read, and the ORDER BY signid decides which row that
            // is. With an empty table, the Rows[0] access on the next line throws before any
            // report is loaded.
            DataSet dssrc = VariablesGlobales.Globales.dbFAEG.Get_Dataset("select * from signaletique order by signid");

            // The column value goes through ToString, Convert.ToInt64 and then a cast to int. A
            // non-numeric or empty value throws a FormatException here. This id is compared only
            // in the first switch; the clsExcedent choice further down tests
            // Signaletique.SignDiocSocId instead.
            int iDiocese = (int)Convert.ToInt64(dssrc.Tables[0].Rows[0]["signfabrdiocid"].ToString());

            //
            // Selon le paramètre les fichiers RPT sont différents aussi
            //
            switch (paramReg)
            {
                // The report template must be loaded before any Subreports or OpenSubreport call
                // below. Every case, including default, loads Report_Budgets_Consolidation.rpt
                // from appReportPath, so paramReg does not change the template file. It only
                // changes which formula fields get filled.
                case 0: // fichiers comme pour le budget normal
                    if (iDiocese == 10) // Namur
                    {
                        this.rpdEditions.Load(VariablesGlobales.Globales.AppParam.appReportPath + "Report_Budgets_Consolidation.rpt");
                    }
                    else
                    {
                        this.rpdEditions.Load(VariablesGlobales.Globales.AppParam.appReportPath + "Report_Budgets_Consolidation.rpt");
                    }
                    break;
                case 1: // fichier comme pour le budget normal
                    // Case 1 loads the same template as case 0. Everything after this switch runs
                    // for every paramReg value.
                    this.rpdEditions.Load(VariablesGlobales.Globales.AppParam.appReportPath + "Report_Budgets_Consolidation.rpt");
                    break;
                case 2:
                    this.rpdEditions.Load(VariablesGlobales.Globales.AppParam.appReportPath + "Report_Budgets_Consolidation.rpt");
                    break;
                default:
                    this.rpdEditions.Load(VariablesGlobales.Globales.AppParam.appReportPath + "Report_Budgets_Consolidation.rpt");
                    break;
            }

            //
            // calcul des totaux recettes et depenses pour chaque ligne du compte (consacré à la num 31 sous Consolid Budget.)
            //
            double dWantedSum = 0;

            //
            // traitements pour la page de garde rpt 
            //
            VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrDioc = VariablesGlobales.Globales.Get_ParamDiocese(Convert.ToInt64(dssrc.Tables[0].Rows[0]["SignFabrDiocId"].ToString())).Replace("'", "''");

            // The diocese and province names are fetched twice, once with "FR" and once with "NL",
            // so the cover page carries both language versions. Each is wrapped in quotes with
            // embedded apostrophes doubled, so the formula stays one string literal.
            this.rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleDiocese"].Text = "'" + VariablesGlobales.Globales.Get_ParamDiocese(Convert.ToInt64(dssrc.Tables[0].Rows[0]["SignFabrDiocId"].ToString()), "FR").Replace("'", "''") + "'";
            this.rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleDiocese2"].Text = "'" + VariablesGlobales.Globales.Get_ParamDiocese(Convert.ToInt64(dssrc.Tables[0].Rows[0]["SignFabrDiocId"].ToString()), "NL").Replace("'", "''") + "'";
            // The province id comes from SignFabrProvId of the same first signaletique row. The
            // same lookup is repeated for the receipt and expense title fields when paramReg is 0.
            this.rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleProvince"].Text = "'" + VariablesGlobales.Globales.Get_ParamProvince(Convert.ToInt64(dssrc.Tables[0].Rows[0]["SignFabrProvId"].ToString()), "FR").Replace("'", "''") + "'";
            this.rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleProvince2"].Text = "'" + VariablesGlobales.Globales.Get_ParamProvince(Convert.ToInt64(dssrc.Tables[0].Rows[0]["SignFabrProvId"].ToString()), "NL").Replace("'", "''") + "'";
            // The commune, and the French and Dutch parish names, are read from the dataset row
            // rather than from Signaletique. When paramReg is 0, FormuleParoisse is overwritten
            // later with Signaletique.SignFabrNameFR.
            this.rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleCommune"].Text = "'" + dssrc.Tables[0].Rows[0]["signfabrloc"].ToString().Replace("'", "''") + "'";
            this.rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleParoisse"].Text = "'" + dssrc.Tables[0].Rows[0]["signfabrnamefr"].ToString().Replace("'", "''") + "'";
            this.rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleParoisse2"].Text = "'" + dssrc.Tables[0].Rows[0]["signfabrnamenl"].ToString().Replace("'", "''") + "'";
            // SignPeriode is inserted without apostrophe doubling. This relies on it being a plain
            // year string, which the Convert.ToInt32 call in sPeriodePenult also requires.
            this.rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleExercice"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "'";


            //
            // Sélection des justificatifs pour la Page 01 du rpt
            //

            DataSet dsBudgJust = VariablesGlobales.Globales.dbFAEG.Get_Dataset("select budgjust01,budgjust02,budgjust03,budgjust04,budgsubspen,budgsubsant,budgreliq,budgart20,budgart52 from budgets_items where budgperiode = '" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode.Replace("'", "''") + "'");

            // Only the first budgets_items row for the period is used. When there is none, the
            // four Justificatif fields keep whatever the loaded template defines. The other
            // columns selected here are not read in this method.
            if (dsBudgJust.Tables[0].Rows.Count > 0)
            {
                // Apostrophes are doubled first; then "\r" and "\n" are each replaced separately.
                // For example, "a\r\nb" becomes "a<br><br>b", so a Windows line break gives two
                // markers while a lone "\n" gives one.
                this.rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["Justificatif01"].Text = "'" + dsBudgJust.Tables[0].Rows[0]["budgjust01"].ToString().Replace("'", "''").Replace("\r", "<br>").Replace("\n", "<br>") + "'";
                this.rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["Justificatif02"].Text = "'" + dsBudgJust.Tables[0].Rows[0]["budgjust02"].ToString().Replace("'", "''").Replace("\r", "<br>").Replace("\n", "<br>") + "'";
                this.rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["Justificatif03"].Text = "'" + dsBudgJust.Tables[0].Rows[0]["budgjust03"].ToString().Replace("'", "''").Replace("\r", "<br>").Replace("\n", "<br>") + "'";
                this.rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["Justificatif04"].Text = "'" + dsBudgJust.Tables[0].Rows[0]["budgjust04"].ToString().Replace("'", "''").Replace("\r", "<br>").Replace("\n", "<br>") + "'";
            }

            //
            // Recettes
            //
            mysql = "select carttype,cartcha,cartniv,cartcla,cartnum,cartpageco,cartnamebudfr as cartnamefr,cartnamebudnl as cartnamenl," +
                    "cartrealact,cartconsolbud as cartbudgact,cartbudgmod01,cartbudgmod02,cartecart,cartecartpct,cartnumgroup from items " +
                    "where carttype = 1 and cartdeleted = false order by cartnum";

            // The query keeps items with carttype 1 that are not deleted, ordered by cartnum. It
            // renames cartnamebudfr, cartnamebudnl and cartconsolbud to cartnamefr, cartnamenl and
            // cartbudgact, so the bound subreport sees consolidated figures under those names.
            DataSet dstrans = VariablesGlobales.Globales.dbFAEG.Get_Dataset(mysql);

            // OpenSubreport returns the Recettes_01 subreport, and SetDataSource binds it to the
            // query's only table. Rows then print in cartnum order.
            this.rpdEditions.OpenSubreport("Recettes_01").SetDataSource(dstrans.Tables[0]);

            // Column headers get the period two years back and the current period. For SignPeriode
            // "2024", that gives "2022" and "2024".
            this.rpdEditions.Subreports["Recettes_01"].DataDefinition.FormulaFields["FormuleRecettesExercicePenult"].Text = "'" + sPeriodePenult + "'";
            this.rpdEditions.Subreports["Recettes_01"].DataDefinition.FormulaFields["FormuleRecettesExercice"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "'";

            //
            // Recettes ordinaires
            //
            if (paramReg == 0)
            {
                // Only paramReg 0 sets this title, built as "La province de " followed by the
                // French province name. For other values, the field keeps its template text.
                this.rpdEditions.Subreports["Recettes_01"].DataDefinition.FormulaFields["FormuleRecetteTitreModif"].Text = "'La province de " + VariablesGlobales.Globales.Get_ParamProvince(Convert.ToInt64(dssrc.Tables[0].Rows[0]["SignFabrProvId"].ToString()), "FR").Replace("'", "''") + "'";
            }

            // Each total sums one column over non-deleted items of a given cartcla, then formats
            // it with "###,###,##0.00" under the current culture. For example, 1234567.891 prints
            // as 1,234,567.89 with en-US separators, and 0 prints as 0.00. dWantedSum is reused as
            // scratch for every total.
            dWantedSum = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartconsolbud) as total from items where cartcla = 1 and cartdeleted = false");
            this.rpdEditions.Subreports["Recettes_01"].DataDefinition.FormulaFields["FormuleBudgOrd"].Text = "'" + dWantedSum.ToString("###,###,##0.00") + "'";

            // This follows the same pattern for cartrealact with cartcla 1. Each of the four
            // figures is its own SQL round trip, so four queries are issued per class block.
            dWantedSum = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartrealact) as total from items where cartcla = 1 and cartdeleted = false");
            this.rpdEditions.Subreports["Recettes_01"].DataDefinition.FormulaFields["FormuleRealOrd"].Text = "'" + dWantedSum.ToString("###,###,##0.00") + "'";

            dWantedSum = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmod01) as total from items where cartcla = 1 and cartdeleted = false");
            this.rpdEditions.Subreports["Recettes_01"].DataDefinition.FormulaFields["FormuleMod01ROrd"].Text = "'" + dWantedSum.ToString("###,###,##0.00") + "'";

            dWantedSum = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmod02) as total from items where cartcla = 1 and cartdeleted = false");
            this.rpdEditions.Subreports["Recettes_01"].DataDefinition.FormulaFields["FormuleMod02ROrd"].Text = "'" + dWantedSum.ToString("###,###,##0.00") + "'";

            //
            // Recettes extraordinaires
            //
            dWantedSum = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartconsolbud) as total from items where cartcla = 2 and cartdeleted = false");
            // The cartcla 2 block repeats the four sums used for cartcla 1: cartconsolbud,
            // cartrealact, cartbudgmod01 and cartbudgmod02. The results feed the ...Ext fields of
            // the same Recettes_01 subreport.
            this.rpdEditions.Subreports["Recettes_01"].DataDefinition.FormulaFields["FormuleBudgExt"].Text = "'" + dWantedSum.ToString("###,###,##0.00") + "'";

            dWantedSum = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartrealact) as total from items where cartcla = 2 and cartdeleted = false");
            this.rpdEditions.Subreports["Recettes_01"].DataDefinition.FormulaFields["FormuleRealExt"].Text = "'" + dWantedSum.ToString("###,###,##0.00") + "'";

            dWantedSum = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmod01) as total from items where cartcla = 2 and cartdeleted = false");
            this.rpdEditions.Subreports["Recettes_01"].DataDefinition.FormulaFields["FormuleMod01RExt"].Text = "'" + dWantedSum.ToString("###,###,##0.00") + "'";

            dWantedSum = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmod02) as total from items where cartcla = 2 and cartdeleted = false");
            this.rpdEditions.Subreports["Recettes_01"].DataDefinition.FormulaFields["FormuleMod02RExt"].Text = "'" + dWantedSum.ToString("###,###,##0.00") + "'";


            //
            // Dépenses
            //

            //
            // Dépenses Ordinaires Cycle 02 (avant 20)
            // 
            mysql = "select carttype,cartcha,cartniv,cartcla,cartnum,cartpageco,cartnamebudfr as cartnamefr,cartnamebudnl as cartnamenl," +
                    "cartrealact,cartconsolbud as cartbudgact,cartbudgmod01,cartbudgmod02,cartecart,cartecartpct,cartnumgroup from items " +
                    "where carttype = 2 and cartpageco >= 21 and cartpageco <= 29 and cartdeleted = false order by cartnum";

            // Depenses_01 receives carttype 2 items whose cartpageco lies between 21 and 29,
            // bounds included. The column list and aliases are the same as in the receipts query,
            // so the three expense subreports share one field layout.
            dstrans = VariablesGlobales.Globales.dbFAEG.Get_Dataset(mysql);

            // Rebinding reuses the dstrans variable. The previous dataset has already been handed
            // to Recettes_01 through SetDataSource, so reassigning the variable does not change
            // that binding.
            this.rpdEditions.OpenSubreport("Depenses_01").SetDataSource(dstrans.Tables[0]);

            this.rpdEditions.Subreports["Depenses_01"].DataDefinition.FormulaFields["FormuleDepensesExercicePenult"].Text = "'" + sPeriodePenult + "'";
            this.rpdEditions.Subreports["Depenses_01"].DataDefinition.FormulaFields["FormuleDepensesExercice"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "'";

            if (paramReg == 0)
            {
                // This uses the same province title as the receipts page, again only when paramReg
                // is 0.
                this.rpdEditions.Subreports["Depenses_01"].DataDefinition.FormulaFields["FormuleDepensesTitreModif"].Text = "'La province de " + VariablesGlobales.Globales.Get_ParamProvince(Convert.ToInt64(dssrc.Tables[0].Rows[0]["SignFabrProvId"].ToString()), "FR").Replace("'", "''") + "'";
            }

            //
            // Dépenses Ordinaires Cycle 03 (après 20)
            // 
            mysql = "select carttype,cartcha,cartniv,cartcla,cartnum,cartpageco,cartnamebudfr as cartnamefr,cartnamebudnl as cartnamenl," +
                    "cartrealact,cartconsolbud as cartbudgact,cartbudgmod01,cartbudgmod02,cartecart,cartecartpct,cartnumgroup from items " +
                    "where carttype = 2 and cartpageco >= 31 and cartpageco <= 39 and cartdeleted = false order by cartnum";

            // Depenses_02 takes cartpageco 31 to 39 inclusive. An item with a cartpageco outside
            // 21–29, 31–39 and 41–49 appears in none of the three expense subreports, yet it still
            // counts in the carttype 2 totals further down.
            dstrans = VariablesGlobales.Globales.dbFAEG.Get_Dataset(mysql);

            this.rpdEditions.OpenSubreport("Depenses_02").SetDataSource(dstrans.Tables[0]);

            this.rpdEditions.Subreports["Depenses_02"].DataDefinition.FormulaFields["FormuleDepensesExercicePenult"].Text = "'" + sPeriodePenult + "'";
            this.rpdEditions.Subreports["Depenses_02"].DataDefinition.FormulaFields["FormuleDepensesExercice"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "'";

            // The four FormuleDepenseReport01/02 and FormuleReportMod01/02 fields hold sums over
            // cartcla 6 alone. The next four hold the same columns summed over cartcla 6 to 8
            // inclusive.
            dWantedSum = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartconsolbud) as total from items where cartcla = 6 and cartdeleted = false");
            this.rpdEditions.Subreports["Depenses_02"].DataDefinition.FormulaFields["FormuleDepenseReport01"].Text = "'" + dWantedSum.ToString("###,###,##0.00") + "'";

            dWantedSum = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartrealact) as total from items where cartcla = 6 and cartdeleted = false");
            this.rpdEditions.Subreports["Depenses_02"].DataDefinition.FormulaFields["FormuleDepenseReport02"].Text = "'" + dWantedSum.ToString("###,###,##0.00") + "'";

            dWantedSum = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmod01) as total from items where cartcla = 6 and cartdeleted = false");
            this.rpdEditions.Subreports["Depenses_02"].DataDefinition.FormulaFields["FormuleReportMod01"].Text = "'" + dWantedSum.ToString("###,###,##0.00") + "'";

            dWantedSum = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmod02) as total from items where cartcla = 6 and cartdeleted = false");
            this.rpdEditions.Subreports["Depenses_02"].DataDefinition.FormulaFields["FormuleReportMod02"].Text = "'" + dWantedSum.ToString("###,###,##0.00") + "'";

            // The cartcla 6–8 sums computed here are computed again, by the same queries, for
            // FormuleSousTot21–24 on Depenses_03.
            dWantedSum = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartconsolbud) as total from items where cartcla >= 6 and cartcla <= 8 and cartdeleted = false");
            this.rpdEditions.Subreports["Depenses_02"].DataDefinition.FormulaFields["FormuleDepenseReport03"].Text = "'" + dWantedSum.ToString("###,###,##0.00") + "'";

            dWantedSum = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartrealact) as total from items where cartcla >= 6 and cartcla <= 8 and cartdeleted = false");
            this.rpdEditions.Subreports["Depenses_02"].DataDefinition.FormulaFields["FormuleDepenseReport04"].Text = "'" + dWantedSum.ToString("###,###,##0.00") + "'";

            dWantedSum = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmod01) as total from items where cartcla >= 6 and cartcla <= 8 and cartdeleted = false");
            this.rpdEditions.Subreports["Depenses_02"].DataDefinition.FormulaFields["FormuleReportMod03"].Text = "'" + dWantedSum.ToString("###,###,##0.00") + "'";

            dWantedSum = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmod02) as total from items where cartcla >= 6 and cartcla <= 8 and cartdeleted = false");
            this.rpdEditions.Subreports["Depenses_02"].DataDefinition.FormulaFields["FormuleReportMod04"].Text = "'" + dWantedSum.ToString("###,###,##0.00") + "'";

            //
            // Depenses extraordinaires
            //
            mysql = "select carttype,cartcha,cartniv,cartcla,cartnum,cartpageco,cartnamebudfr as cartnamefr,cartnamebudnl as cartnamenl," +
                    "cartrealact,cartconsolbud as cartbudgact,cartbudgmod01,cartbudgmod02,cartecart,cartecartpct,cartnumgroup from items " +
                    "where carttype = 2 and cartpageco >= 41 and cartpageco <= 49 and cartdeleted = false order by cartnum";

            // Depenses_03 takes cartpageco 41 to 49 inclusive. It also carries the subtotals,
            // grand totals, differences, signature place and, when paramReg is 0, the signing
            // block.
            dstrans = VariablesGlobales.Globales.dbFAEG.Get_Dataset(mysql);

            this.rpdEditions.OpenSubreport("Depenses_03").SetDataSource(dstrans.Tables[0]);

            this.rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleDepensesExercicePenult"].Text = "'" + sPeriodePenult + "'";
            // On this subreport, the current-period field is named FormuleExercice rather than
            // FormuleDepensesExercice as on Depenses_01 and Depenses_02.
            this.rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleExercice"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "'";

            //
            // Le lieu de signature peut être différent de la commune ... dans certain cas
            //
            if (VariablesGlobales.Globales.dbFAEG.Signaletique.SignCommLoc != "")
            {
                // When SignCommLoc is a non-empty string it is the signing place; otherwise the
                // fabric locality SignFabrLoc is used. Both are apostrophe-doubled.
                this.rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleLieu"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignCommLoc.Replace("'", "''") + "'";
            }
            else
            {
                this.rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleLieu"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrLoc.Replace("'", "''") + "'";
            }

            // La totalité de l'affichage du cumul du doc est fixée par paramètre dans la DLL des rapports pour les valeurs numériques

            dWantedSum = 0;
            // The FormuleSousTotXY fields follow a grid. X is the row (1 = cartcla 3–5, 2 =
            // cartcla 6–8, 3 = cartcla 9, 4 = all carttype 1, 5 = all carttype 2). Y is the column
            // (1 cartconsolbud, 2 cartrealact, 3 cartbudgmod01, 4 cartbudgmod02).
            dWantedSum = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartconsolbud) as total from items where cartcla >= 3 and cartcla <= 5 and cartdeleted = false");
            this.rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleSousTot11"].Text = "'" + dWantedSum.ToString("###,###,##0.00") + "'";

            dWantedSum = 0;
            dWantedSum = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartrealact) as total from items where cartcla >= 3 and cartcla <= 5 and cartdeleted = false");
            this.rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleSousTot12"].Text = "'" + dWantedSum.ToString("###,###,##0.00") + "'";

            dWantedSum = 0;
            dWantedSum = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmod01) as total from items where cartcla >= 3 and cartcla <= 5 and cartdeleted = false");
            this.rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleSousTot13"].Text = "'" + dWantedSum.ToString("###,###,##0.00") + "'";

            dWantedSum = 0;
            dWantedSum = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmod02) as total from items where cartcla >= 3 and cartcla <= 5 and cartdeleted = false");
            this.rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleSousTot14"].Text = "'" + dWantedSum.ToString("###,###,##0.00") + "'";

            dWantedSum = 0;
            // This is row 2 of the grid, cartcla 6 to 8 inclusive, which uses the same ranges as
            // FormuleDepenseReport03/04 and FormuleReportMod03/04 on Depenses_02.
            dWantedSum = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartconsolbud) as total from items where cartcla >= 6 and cartcla <= 8 and cartdeleted = false");
            this.rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleSousTot21"].Text = "'" + dWantedSum.ToString("###,###,##0.00") + "'";

            dWantedSum = 0;
            dWantedSum = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartrealact) as total from items where cartcla >= 6 and cartcla <= 8 and cartdeleted = false");
            this.rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleSousTot22"].Text = "'" + dWantedSum.ToString("###,###,##0.00") + "'";

            dWantedSum = 0;
            dWantedSum = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmod01) as total from items where cartcla >= 6 and cartcla <= 8 and cartdeleted = false");
            this.rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleSousTot23"].Text = "'" + dWantedSum.ToString("###,###,##0.00") + "'";

            dWantedSum = 0;
            dWantedSum = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmod02) as total from items where cartcla >= 6 and cartcla <= 8 and cartdeleted = false");
            this.rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleSousTot24"].Text = "'" + dWantedSum.ToString("###,###,##0.00") + "'";

            dWantedSum = 0;
            // Row 3 of the grid covers cartcla 9 only.
            dWantedSum = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartconsolbud) as total from items where cartcla = 9 and cartdeleted = false");
            this.rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleSousTot31"].Text = "'" + dWantedSum.ToString("###,###,##0.00") + "'";

            dWantedSum = 0;
            dWantedSum = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartrealact) as total from items where cartcla = 9 and cartdeleted = false");
            this.rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleSousTot32"].Text = "'" + dWantedSum.ToString("###,###,##0.00") + "'";

            dWantedSum = 0;
            dWantedSum = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmod01) as total from items where cartcla = 9 and cartdeleted = false");
            this.rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleSousTot33"].Text = "'" + dWantedSum.ToString("###,###,##0.00") + "'";

            dWantedSum = 0;
            dWantedSum = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmod02) as total from items where cartcla = 9 and cartdeleted = false");
            this.rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleSousTot34"].Text = "'" + dWantedSum.ToString("###,###,##0.00") + "'";

            // Total des dépenses

            dWantedSum = 0;
            // FormuleTot11–14 sum the four columns over every non-deleted carttype 2 item,
            // whatever its cartpageco or cartcla. These are the same values that sum3, sum4, sum7
            // and sum8 compute again below for row 5 of the grid.
            dWantedSum = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartconsolbud) as total from items where carttype = 2 and cartdeleted = false");
            this.rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleTot11"].Text = "'" + dWantedSum.ToString("###,###,##0.00") + "'";

            dWantedSum = 0;
            dWantedSum = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartrealact) as total from items where carttype = 2 and cartdeleted = false");
            this.rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleTot12"].Text = "'" + dWantedSum.ToString("###,###,##0.00") + "'";

            dWantedSum = 0;
            dWantedSum = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmod01) as total from items where carttype = 2 and cartdeleted = false");
            this.rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleTot13"].Text = "'" + dWantedSum.ToString("###,###,##0.00") + "'";

            dWantedSum = 0;
            dWantedSum = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmod02) as total from items where carttype = 2 and cartdeleted = false");
            this.rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleTot14"].Text = "'" + dWantedSum.ToString("###,###,##0.00") + "'";


            // Recherche des excédents et calcul du BNI



            double sum1 = 0;
            double sum2 = 0;
            double sum3 = 0;
            double sum4 = 0;
            double sum5 = 0;
            double sum6 = 0;
            double sum7 = 0;
            double sum8 = 0;



            // Totaux des TAB (Recettes - Dépenses pour chq Exercice ...)

            sum1 = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartconsolbud) as total from items where carttype = 1 and cartdeleted = false");
            // The sum variables are named out of column order. sum1, sum2, sum5 and sum6 hold the
            // carttype 1 totals of cartconsolbud, cartrealact, cartbudgmod01 and cartbudgmod02.
            // sum3, sum4, sum7 and sum8 hold the same four for carttype 2. The differences below
            // pair them accordingly.
            this.rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleSousTot41"].Text = "'" + sum1.ToString("###,###,##0.00") + "'";

            sum2 = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartrealact) as total from items where carttype = 1 and cartdeleted = false");
            this.rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleSousTot42"].Text = "'" + sum2.ToString("###,###,##0.00") + "'";

            sum5 = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmod01) as total from items where carttype = 1 and cartdeleted = false");
            this.rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleSousTot43"].Text = "'" + sum5.ToString("###,###,##0.00") + "'";

            sum6 = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmod02) as total from items where carttype = 1 and cartdeleted = false");
            this.rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleSousTot44"].Text = "'" + sum6.ToString("###,###,##0.00") + "'";

            // This repeats the FormuleTot11 query. Keeping the value in sum3 lets the difference
            // below use it without another lookup.
            sum3 = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartconsolbud) as total from items where carttype = 2 and cartdeleted = false");
            this.rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleSousTot51"].Text = "'" + sum3.ToString("###,###,##0.00") + "'";

            sum4 = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartrealact) as total from items where carttype = 2 and cartdeleted = false");
            this.rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleSousTot52"].Text = "'" + sum4.ToString("###,###,##0.00") + "'";

            sum7 = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmod01) as total from items where carttype = 2 and cartdeleted = false");
            this.rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleSousTot53"].Text = "'" + sum7.ToString("###,###,##0.00") + "'";

            sum8 = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmod02) as total from items where carttype = 2 and cartdeleted = false");
            this.rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleSousTot54"].Text = "'" + sum8.ToString("###,###,##0.00") + "'";


            // Each FormuleTot2Y is carttype 1 total minus carttype 2 total for one column. For
            // example, with receipts of 10000 and expenses of 12500 in cartconsolbud, FormuleTot21
            // is -2500, printed as -2,500.00.
            dWantedSum = sum1 - sum3;
            this.rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleTot21"].Text = "'" + dWantedSum.ToString("###,###,##0.00") + "'";

            // The pairing matches columns: realised receipts minus realised expenses here, then
            // cartbudgmod01 (sum5 - sum7) and cartbudgmod02 (sum6 - sum8).
            dWantedSum = sum2 - sum4;
            this.rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleTot22"].Text = "'" + dWantedSum.ToString("###,###,##0.00") + "'";

            dWantedSum = sum5 - sum7;
            this.rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleTot23"].Text = "'" + dWantedSum.ToString("###,###,##0.00") + "'";

            dWantedSum = sum6 - sum8;
            this.rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleTot24"].Text = "'" + dWantedSum.ToString("###,###,##0.00") + "'";

            //
            // Page 2 - Signatures
            //

            this.rpdEditions.Subreports["Page_02"].DataDefinition.FormulaFields["FormuleExercice"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "'";
            // These Page_02 values apply to every paramReg. When paramReg is 0, FormuleExercice,
            // FormuleCommune, FormuleSecretaire and FormuleBourgmestre are assigned again below,
            // and the later values are the ones printed.
            this.rpdEditions.Subreports["Page_02"].DataDefinition.FormulaFields["FormuleCommune"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrLoc.Replace("'", "''") + "'";

            // The captions take the translated labels as they stand. Only FormuleGreffier and
            // FormulePresident keep these values when paramReg is 0.
            this.rpdEditions.Subreports["Page_02"].DataDefinition.FormulaFields["FormuleSecretaire"].Text = "'" + sMsg2 + "'";
            this.rpdEditions.Subreports["Page_02"].DataDefinition.FormulaFields["FormuleBourgmestre"].Text = "'" + sMsg3 + "'";
            this.rpdEditions.Subreports["Page_02"].DataDefinition.FormulaFields["FormuleGreffier"].Text = "'" + sMsg4 + "'";
            this.rpdEditions.Subreports["Page_02"].DataDefinition.FormulaFields["FormulePresident"].Text = "'" + sMsg5 + "'";


            // Only case 0 exists. For any other paramReg value, this block is skipped entirely,
            // and the report is shown with only the common fields set above.
            switch (paramReg)
            {
                case 0: // budget consolidé
                    // The arrondissement name is taken in its "NL" version from SignFabrArroId of
                    // the first signaletique row.
                    this.rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleArrondissement"].Text = "'" + VariablesGlobales.Globales.Get_ParamArrondissement(Convert.ToInt64(dssrc.Tables[0].Rows[0]["SignFabrArroId"].ToString()), "NL").Replace("'", "''") + "'";
                    this.rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleArrondissement"].Text = "'" + VariablesGlobales.Globales.Get_ParamArrondissement(Convert.ToInt64(dssrc.Tables[0].Rows[0]["SignFabrArroId"].ToString()), "NL").Replace("'", "''") + "'";
                    //
                    // Préparation des données de talon Page 00
                    //
                    this.rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleParoisse"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrNameFR.Replace("'", "''") + "'";
                    // The cover-page fields from here take the fabric number, company number and
                    // people's names from the shared Signaletique object. The company number is
                    // inserted without apostrophe doubling.
                    this.rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleNumero"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrNum.Replace("'", "''") + "'";
                    this.rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleNumeroEntreprise"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrNumEntr + "'";
                    // The secretary and president names here are also written into Depenses_03 and
                    // Page_03 below. A change to the source field therefore affects all three
                    // subreports.
                    this.rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleSecretaire"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignSecName.Replace("'", "''") + "'";
                    this.rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormulePresident"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPresName.Replace("'", "''") + "'";
                    // FormuleSecretaireCommunal takes SignDirecteurName. The same name also
                    // becomes the Page_02 FormuleSecretaire value further down.
                    this.rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleSecretaireCommunal"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignDirecteurName.Replace("'", "''") + "'";
                    this.rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleBourgmestre"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignBourgName.Replace("'", "''") + "'";

                    //
                    // Page 1.0 rappel des années suivant le calcul de l'exercice du budget.
                    //
                    this.rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["AnneeN"].Text = "'(" + (Convert.ToInt32(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode) - 1).ToString() + ")'";
                    // Page_01 shows three earlier years in parentheses. For SignPeriode "2024",
                    // AnneeN is "(2023)", AnneeN-1 is "(2022)" and AnneeN-2 is "(2021)". A
                    // non-numeric period makes Convert.ToInt32 throw.
                    this.rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["AnneeN-1"].Text = "'(" + (Convert.ToInt32(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode) - 2).ToString() + ")'";
                    this.rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["AnneeN-2"].Text = "'(" + (Convert.ToInt32(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode) - 3).ToString() + ")'";

                    //
                    // Gestion de la détermination du boni mali à reprendre en début d'exercice
                    // via la méthode excédent de la class excédent.
                    // Les chiffrages des recettes & dépenses ont été reporté dans le compte (annexe 01)
                    // afin de pouvoir les imputer sur les comptes ... 
                    // Dans le cas d'un boni .... 04/11/2011

                    clsExcedent ofbExcedent;

                    // The constructor's article arguments depend on SignDiocSocId rather than on
                    // the signfabrdiocid value tested in the first switch. Both branches pass the
                    // same connection, period, Art19 and ArtD51.
                    if (VariablesGlobales.Globales.dbFAEG.Signaletique.SignDiocSocId != 10) // Namur
                    {
                        // Any diocese other than 10 passes ArtR20 and ArtD52 as the third and
                        // sixth arguments.
                        ofbExcedent = new clsExcedent(VariablesGlobales.Globales.dbFAEG.connection, VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode, VariablesGlobales.Globales.Art19, VariablesGlobales.Globales.ArtR20, VariablesGlobales.Globales.ArtD51, VariablesGlobales.Globales.ArtD52);
                    }
                    else
                    {
                        // Diocese 10 passes ArtR12002 and ArtD23002 in those positions instead.
                        ofbExcedent = new clsExcedent(VariablesGlobales.Globales.dbFAEG.connection, VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode, VariablesGlobales.Globales.Art19, VariablesGlobales.Globales.ArtR12002, VariablesGlobales.Globales.ArtD51, VariablesGlobales.Globales.ArtD23002);
                    }

                    // Load is called once, before any of the clsExcedent values are read. Every
                    // Page_01 balance field below takes its number from this loaded object.
                    ofbExcedent.Load();


                    // Boni du compte

                    this.rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["BoniCptN-1"].Text = "'" + ofbExcedent.BoniCompte.ToString("###,###,##0.00") + "'";

                    // The subsidy balances for the two earlier periods come from
                    // SoldeSubsideRecevoirPenultieme and SoldeSubsideRecevoirAnte. They use the
                    // same number format as the totals.
                    this.rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["SubsN-1"].Text = "'" + ofbExcedent.SoldeSubsideRecevoirPenultieme.ToString("###,###,##0.00") + "'";

                    // SoldeSubsideRecevoirAnte fills SubsN-2, and the value before it fills
                    // SubsN-1. Swapping the two would put them under the wrong Page_01 year
                    // labels.
                    this.rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["SubsN-2"].Text = "'" + ofbExcedent.SoldeSubsideRecevoirAnte.ToString("###,###,##0.00") + "'";


                    // Boni présumé de l'exercice
                    this.rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["BoniBudN"].Text = "'" + ofbExcedent.BoniBudget.ToString("###,###,##0.00") + "'";

                    // Crédit à l'article 52 si NAMUR ou 53 autres
                    this.rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["Art52"].Text = "'" + ofbExcedent.CreditArticle52.ToString("###,###,##0.00") + "'";

                    // Gestion du DEFICIT

                    this.rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["DefCptN-1"].Text = "'"  + ofbExcedent.DeficitCompte.ToString("###,###,##0.00") + "'";
                    // The deficit values come from DeficitCompte and DeficitBudget, next to the
                    // boni values above. Both kinds are always written, whichever of them is zero.
                    this.rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["DefBudN"].Text = "'" + ofbExcedent.DeficitBudget.ToString("###,###,##0.00") + "'";
                    // Crédit autre, cas d'intervention communale
                    this.rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["Art20"].Text = "'" + ofbExcedent.CreditArticle20.ToString("###,###,##0.00") + "'";

                    
                    // Totaux A & B
                    this.rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["TotalA"].Text = "'" + ofbExcedent.TotalA.ToString("###,###,##0.00") + "'"; 
                    // TotalA and TotalB are written exactly as clsExcedent provides them. Nothing
                    // in this method recomputes them from the fields above.
                    this.rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["TotalB"].Text = "'" + ofbExcedent.TotalB.ToString("###,###,##0.00") + "'";

                    // At most one of Boni and Mali is filled. If BoniPresume is positive, only
                    // Boni is set. Otherwise Mali is set when MaliPresume is positive. When both
                    // are zero, both fields keep their template text.
                    if (ofbExcedent.BoniPresume > 0)
                    {
                        this.rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["Boni"].Text = "'" + ofbExcedent.BoniPresume.ToString("###,###,##0.00") + "'";
                    }
                    else 
                    {
                        // For example, with BoniPresume at 0 and MaliPresume at 150, only Mali is
                        // set, to "150.00".
                        if (ofbExcedent.MaliPresume > 0)
                        {
                            this.rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["Mali"].Text = "'" + ofbExcedent.MaliPresume.ToString("###,###,##0.00") + "'";
                        }
                    }

                    //
                    // imputation Page 02
                    // comme avec annuite
                    this.rpdEditions.Subreports["Page_02"].DataDefinition.FormulaFields["FormuleProvince"].Text = "'Le Gouvernement de la province de " + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrProv.Replace("'", "''") + ", approuve, en ce qui le concerne, les allocations en recettes et dépenses du budget pour l''année, sous réserve des modifications y apportées dans la dernière colonne sous les numéros :'";
                    // These overwrite the Page_02 values set earlier for every paramReg. The
                    // secretary caption becomes SignDirecteurName and the bourgmestre caption
                    // becomes SignBourgName, replacing the translated labels.
                    this.rpdEditions.Subreports["Page_02"].DataDefinition.FormulaFields["FormuleExercice"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "'";
                    this.rpdEditions.Subreports["Page_02"].DataDefinition.FormulaFields["FormuleCommune"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrLoc.Replace("'", "''") + "'";
                    this.rpdEditions.Subreports["Page_02"].DataDefinition.FormulaFields["FormuleSecretaire"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignDirecteurName.Replace("'", "''") + "'";
                    this.rpdEditions.Subreports["Page_02"].DataDefinition.FormulaFields["FormuleBourgmestre"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignBourgName.Replace("'", "''") + "'";

                    //
                    // Préparation des données de talon Page 03
                    //
                    this.rpdEditions.Subreports["Page_03"].DataDefinition.FormulaFields["NumeroFabrique"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrNum.Replace("'", "''") + "'";

                    //
                    // Page 3.3 - Tableau du bureau
                    //

                    this.rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleDepensesExercicePenult02"].Text = "'" + sPeriodePenult + "'";

                    // The signing block of Depenses_03 is filled only for paramReg 0 and uses the
                    // fabric secretary and president names.
                    this.rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleSecretaire"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignSecName.Replace("'", "''") + "'";
                    this.rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormulePresident"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPresName.Replace("'", "''") + "'";

                    // The date comes from deliberations_memo rows with delibtype 0 for the current
                    // period. The result is read back as a string.
                    string shortDateString = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalar("select delibdate from deliberations_memo where delibtype = 0 and delibperiode = '" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode.Replace("'", "''") + "'");

                    // An empty result leaves FormuleDate unset, so the template's own value prints
                    // instead.
                    if (shortDateString != "")
                    {
                        // The text is parsed by Convert.ToDateTime under the current culture and
                        // reformatted as a long date in that culture. A string that cannot be
                        // parsed as a date throws a FormatException here.
                        shortDateString = Convert.ToDateTime(shortDateString).ToLongDateString();

                        this.rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleDate"].Text = "'" + shortDateString + "'";
                    }

                    // The Page_03 contact sheet takes every value from Signaletique. Each address
                    // is built as two fields joined by one space: street and number, or postal
                    // code and locality.
                    this.rpdEditions.Subreports["Page_03"].DataDefinition.FormulaFields["NumeroEntreprise"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrNumEntr.Replace("'", "''") + "'";
                    this.rpdEditions.Subreports["Page_03"].DataDefinition.FormulaFields["Paroisse"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrNameFR.Replace("'", "''") + "'";
                    // Street names and localities are apostrophe-doubled. Some numbers and postal
                    // codes are inserted as they stand.
                    this.rpdEditions.Subreports["Page_03"].DataDefinition.FormulaFields["RueNumero"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrRue.Replace("'", "''") + " " + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrNumero + "'";
                    this.rpdEditions.Subreports["Page_03"].DataDefinition.FormulaFields["CpLocalite"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrPoCo + " " + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrLoc.Replace("'", "''") + "'";
                    this.rpdEditions.Subreports["Page_03"].DataDefinition.FormulaFields["TelGsm"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrPhone.Replace("'", "''") + "'";
                    this.rpdEditions.Subreports["Page_03"].DataDefinition.FormulaFields["Email"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrEmail.Replace("'", "''") + "'";
                    this.rpdEditions.Subreports["Page_03"].DataDefinition.FormulaFields["President"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPresName.Replace("'", "''") + "'";
                    this.rpdEditions.Subreports["Page_03"].DataDefinition.FormulaFields["PreRue"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPresAdrStreet.Replace("'", "''") + " " + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPresAdrNum + "'";
                    this.rpdEditions.Subreports["Page_03"].DataDefinition.FormulaFields["PreLoc"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPresAdrCP + " " + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPresAdrLoc.Replace("'", "''") + "'";
                    this.rpdEditions.Subreports["Page_03"].DataDefinition.FormulaFields["PreGsm"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPresPhone.Replace("'", "''") + "'";
                    this.rpdEditions.Subreports["Page_03"].DataDefinition.FormulaFields["PreEmail"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPresEmail.Replace("'", "''") + "'";
                    this.rpdEditions.Subreports["Page_03"].DataDefinition.FormulaFields["Secretaire"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignSecName.Replace("'", "''") + "'";
                    this.rpdEditions.Subreports["Page_03"].DataDefinition.FormulaFields["SecRue"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignSecAdrStreet.Replace("'", "''") + " " + VariablesGlobales.Globales.dbFAEG.Signaletique.SignSecAdrNum + "'";
                    // The secretary's locality line is built like the president's: postal code, a
                    // space, then the locality with apostrophes doubled.
                    this.rpdEditions.Subreports["Page_03"].DataDefinition.FormulaFields["SecLoc"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignSecAdrCP + " " + VariablesGlobales.Globales.dbFAEG.Signaletique.SignSecAdrLoc.Replace("'", "''") + "'";
                    this.rpdEditions.Subreports["Page_03"].DataDefinition.FormulaFields["SecGsm"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignSecPhone.Replace("'", "''") + "'";
                    this.rpdEditions.Subreports["Page_03"].DataDefinition.FormulaFields["SecEmail"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignSecEmail.Replace("'", "''") + "'";
                    this.rpdEditions.Subreports["Page_03"].DataDefinition.FormulaFields["Tresorier"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignTresName.Replace("'", "''") + "'";
                    // For the treasurer, both street and house number are apostrophe-doubled. The
                    // phone and e-mail come from SignTresTel1 and SignTresMail.
                    this.rpdEditions.Subreports["Page_03"].DataDefinition.FormulaFields["TreRue"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignTresRue.Replace("'", "''") + " " + VariablesGlobales.Globales.dbFAEG.Signaletique.SignTresNumero.Replace("'", "''") + "'";
                    this.rpdEditions.Subreports["Page_03"].DataDefinition.FormulaFields["TreLoc"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignTresPoCo + " " + VariablesGlobales.Globales.dbFAEG.Signaletique.SignTresLoc.Replace("'", "''") + "'";
                    this.rpdEditions.Subreports["Page_03"].DataDefinition.FormulaFields["TreGsm"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignTresTel1.Replace("'", "''") + "'";
                    this.rpdEditions.Subreports["Page_03"].DataDefinition.FormulaFields["TreEmail"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignTresMail.Replace("'", "''") + "'";
                    // The six other member names go into AutreMembreName1 to AutreMembreName6 in
                    // the same order as SignAutName1 to SignAutName6.
                    this.rpdEditions.Subreports["Page_03"].DataDefinition.FormulaFields["AutreMembreName1"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignAutName1.Replace("'", "''") + "'";
                    this.rpdEditions.Subreports["Page_03"].DataDefinition.FormulaFields["AutreMembreName2"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignAutName2.Replace("'", "''") + "'";
                    this.rpdEditions.Subreports["Page_03"].DataDefinition.FormulaFields["AutreMembreName3"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignAutName3.Replace("'", "''") + "'";
                    this.rpdEditions.Subreports["Page_03"].DataDefinition.FormulaFields["AutreMembreName4"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignAutName4.Replace("'", "''") + "'";
                    this.rpdEditions.Subreports["Page_03"].DataDefinition.FormulaFields["AutreMembreName5"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignAutName5.Replace("'", "''") + "'";
                    this.rpdEditions.Subreports["Page_03"].DataDefinition.FormulaFields["AutreMembreName6"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignAutName6.Replace("'", "''") + "'";
                    // The role text is appended inside the literal, so the name, comma and role
                    // print as one string.
                    this.rpdEditions.Subreports["Page_03"].DataDefinition.FormulaFields["Bourgmestre"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignBourgName.Replace("'", "''") + ", Bourgmestre de la Commune'";
                    this.rpdEditions.Subreports["Page_03"].DataDefinition.FormulaFields["Cure"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignCureName.Replace("'", "''") + ", Curé de la Paroisse'";


                    //
                    // gestion des prénoms nom annoncés dans 
                    //

                    this.rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleSecretaireTitre"].Text = "'" + Get_Titre("4", "Le secrétaire").Replace("'", "''") + "'";
                    // Get_Titre takes a code list and a French title text. The result has
                    // apostrophes doubled before being quoted into the formula.
                    this.rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormulePresidentTitre"].Text = "'" + Get_Titre("3", "Le Président").Replace("'", "''") + "'";
                    this.rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleDirecteurTitre"].Text = "'" + Get_Titre("2", "Le Directeur général").Replace("'", "''") + "'";
                    // The bourgmestre title passes the list "1,5,6" as one string. The same two
                    // calls are repeated for Page_02, so both pages show the same titles.
                    this.rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleBourgmestreTitre"].Text = "'" + Get_Titre("1,5,6", "Le bourgmestre").Replace("'", "''") + "'";

                    this.rpdEditions.Subreports["Page_02"].DataDefinition.FormulaFields["FormuleDirecteurTitre"].Text = "'" + Get_Titre("2", "Le Directeur général").Replace("'", "''") + "'";
                    this.rpdEditions.Subreports["Page_02"].DataDefinition.FormulaFields["FormuleBourgmestreTitre"].Text = "'" + Get_Titre("1,5,6", "Le bourgmestre").Replace("'", "''") + "'";

                    // Depenses_03 receives the secretary and president titles only, matching the
                    // two names written into its signing block above.
                    this.rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleSecretaireTitre"].Text = "'" + Get_Titre("4", "Le secrétaire").Replace("'", "''") + "'";
                    this.rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormulePresidentTitre"].Text = "'" + Get_Titre("3", "Le Président").Replace("'", "''") + "'";

                    // Leaving case 0 here means the Page_01 excedent figures, Page_03 contact data
                    // and titles are never set for other paramReg values.
                    break;
            }

            // The viewer gets the report only after all formula fields and data sources are set.
            // Values assigned after this line would not be part of this display.
            crvEditions.ReportSource = this.rpdEditions;

            // Refresh redraws the viewer with the report just assigned.
            crvEditions.Refresh();

        }


    }
}
