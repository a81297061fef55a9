/*
 * Builds and shows budget reports for the selected period (paramperiode) with Crystal Reports: a
 * full budget recap, a simplified budget-versus-actual follow-up, a list of entered budgets and a
 * list of budget corrections. Each report method loads a template into rpdEditions, runs SQL
 * through myGlobals.dbFAEG with the period passed through Get_PeriodeSQL, sets formula fields for
 * titles, dates and totals, then binds the data and hands the document to crvEditions. The
 * template, its formulas and its data source must all be set before the viewer is given the report
 * and refreshed. Errors are caught per method and reported in a message box.
 */
namespace MILELIN
{
    //		--------------------------
    //		Editions
    //		--------------------------
    //		Description	: Editions diverses
    //							
    //		--------------------------
    using System;
    using System.ComponentModel;
    using System.Data ;
    using System.Data.SqlClient;
    using System.Windows.Forms;
    using CrystalDecisions.CrystalReports.Engine;
    using myGlobals = VariablesGlobales.Globales;

    
	// ************************************
	// Déclaration Classe frmEditions
	// ************************************
	public partial class frmEditions : System.Windows.Forms.Form
	{
        // *************************************************************
        // Période préparée pour les requêtes SQL
        // *************************************************************
        private string Get_PeriodeSQL()
        {
            // A null period becomes an empty string, and each single quote is doubled so the value
            // can sit inside a quoted SQL literal; "2024" comes back unchanged, while a value
            // holding one quote comes back holding two.
            return (paramperiode ?? "").Replace("'", "''");
        }

        // *************************************************************
        // Méthode Editions_Budgets - Récapitulatif budget et réalisé
        // *************************************************************
        private void Editions_Budgets()
        {
            // Déclaration variables locales
            string strSQL = "";

            // Sélection Editions
            // -------------------
            try
            {
                // -----------------------
                // Chargement du template
                // ------------------------
                rpdEditions.Load(myGlobals.AppParam.appReportPath + @"Report_Budgets.rpt");

                // -------------
                // Nom Fabrique
                // -------------
                rpdEditions.DataDefinition.FormulaFields["Formule_NomFabrique"].Text = "'" + myGlobals.dbFAEG.Signaletique.SignFabrName.Replace("'", "''") + "'";

                // --------
                // Exercice
                // --------
                rpdEditions.DataDefinition.FormulaFields["Formule_Exercice"].Text = "'Budget simplifié - Exercice " + paramperiode + "'";

                // -------------------------
                // Titres des années
                // -------------------------
                rpdEditions.DataDefinition.FormulaFields["Formule_TitreAc"].Text = "'" + paramperiode + "'";

                // The previous year's heading is computed from the period: "2024" gives "2023". A
                // non-numeric period makes Convert.ToInt32 throw a FormatException, which the
                // catch below reports, and no report is shown.
                rpdEditions.DataDefinition.FormulaFields["Formule_TitreM1"].Text = "'" + (System.Convert.ToInt32(paramperiode)-1).ToString() + "'";

                // Same rule two years back: "2024" gives "2022".
                rpdEditions.DataDefinition.FormulaFields["Formule_TitreM2"].Text = "'" + (System.Convert.ToInt32(paramperiode)-2).ToString() + "'";
             
                // -----------------------
                // Chargement des données 
                // -----------------------

                // En-tête
                strSQL = "select * from budgets_items where budgperiode = '" + Get_PeriodeSQL() + "'";
                // The header rows for the period feed the "Header" subreport further down, not the
                // main report.
                DataSet dstHEADER = myGlobals.dbFAEG.Get_Dataset(strSQL);

                // Détails
                strSQL = "select budgdetbudact,budgdetcptact,budgdetbudm1,budgdetcptm1,budgdetbudm2,budgdetcptm2,cartnum,cartnamebudfr as cartnamefr,cartcha,sum(entrdetbaseaff) as entrdetbaseaff from (((items left join entries_items_details on items.cartid=entries_items_details.entrdetiteid) left join entries_items on entries_items_details.entrdetdocid=entries_items.entrid) left join budgets_items_details on items.cartid=budgets_items_details.budgdetiteid) left join budgets_items on budgets_items_details.budgdetbudid=budgets_items.budgid where budgperiode='" + Get_PeriodeSQL() + "' group by cartnum,budgdetbudact,budgdetcptact,budgdetbudm1,budgdetcptm1,budgdetbudm2,budgdetcptm2,cartnamefr,cartcha";
                // Per item, the received amounts are summed and grouped with the item's budget and
                // account columns for the current year and the two before it. Because the period
                // test is in the WHERE clause on a left-joined table, items with no budget line
                // for this period drop out of the result.
                DataSet dstDETAILS = myGlobals.dbFAEG.Get_Dataset(strSQL);

                // Alimentation du rapport
                rpdEditions.SetDataSource(dstDETAILS.Tables[0]);

                // Alimentation du header
                rpdEditions.OpenSubreport("Header").SetDataSource(dstHEADER.Tables[0]);

                // Affichage du rapport
                crvEditions.ReportSource = rpdEditions;
                // Refresh renders the report only after the source is assigned, so it shows the
                // template and data loaded above.
                crvEditions.Refresh();
            }
            catch (Exception myEexec)
            {
                // Any failure in loading the template, running a query or setting a formula ends
                // up here, and the viewer keeps whatever it showed before.
                MessageBox.Show(myEexec.Message + "\nImpossible de continuer !");
            }
        }

        // *****************************************************************
        // Méthode Editions_BudgetsSimplifie - Récapitulatif budget et réalisé
        // *****************************************************************
        private void Editions_BudgetsSimplifie()
        {
            // Déclaration variables locales
            string strSQL = "";
            // The four totals start at 0. Double.TryParse also sets its output to 0 when the
            // returned scalar text cannot be parsed, for example when a sum over no rows comes
            // back empty, so a missing total is printed as 0.
            double dblBudgRecettes = 0;
            double dblBudgDepenses = 0;
            double dblRealiseRecettes = 0;
            double dblRealiseDepenses = 0;
            // One variable is reused for the three percentages computed at the end, each one
            // overwritten before it is printed.
            double dblPCTRealise = 0;

            // Sélection Editions
            // -------------------
            try
            {
                // Budget recettes
                Double.TryParse(myGlobals.dbFAEG.Get_DatasetScalar("select sum(budgdetbudact) as solde from budgets_items,budgets_items_details,items where budgdetbudid = budgid and budgdetiteid = cartid and budgperiode = '" + Get_PeriodeSQL() + "' and carttype = 1 and cartdeleted = false"), out dblBudgRecettes);

                // Budget Dépenses
                Double.TryParse(myGlobals.dbFAEG.Get_DatasetScalar("select sum(budgdetbudact) as solde from budgets_items,budgets_items_details,items where budgdetbudid = budgid and budgdetiteid = cartid and budgperiode = '" + Get_PeriodeSQL() + "' and carttype = 2 and cartdeleted = false"), out dblBudgDepenses);

                // Réalisé Recettes
                Double.TryParse(myGlobals.dbFAEG.Get_DatasetScalar("select sum(entrdetbaseaff) as solde from entries_items,entries_items_details,items where entrdetdocid = entrid and entrdetiteid = cartid and entrperiod = '" + Get_PeriodeSQL() + "' and carttype = 1 and cartdeleted = false"), out dblRealiseRecettes);

                // Réalisé Dépenses
                Double.TryParse(myGlobals.dbFAEG.Get_DatasetScalar("select sum(entrdetbaseaff) as solde from entries_items,entries_items_details,items where entrdetdocid = entrid and entrdetiteid = cartid and entrperiod = '" + Get_PeriodeSQL() + "' and carttype = 2 and cartdeleted = false"), out dblRealiseDepenses);

                // -----------------------
                // Chargement du template
                // ------------------------
                if (myGlobals.CurrentLanguage.ToUpper().CompareTo("NL") == 0)
                {
                    // The language test uppercases CurrentLanguage, so "nl" and "NL" both pick the
                    // Dutch template; any other value falls to the French one.
                    rpdEditions.Load(myGlobals.AppParam.appReportPath + @"Report_Budgets_Simplified_NL.rpt");
                    // The Dutch budget name is aliased as cartnamefr, so both templates read the
                    // same column name. The ecart column is only a placeholder that the loop below
                    // recomputes; rows are ordered by carttype and then by cartnum.
                    strSQL = "select budgdetbudact,carttype,cartnum,cartnamebudnl as cartnamefr,cartcha,sum(entrdetbaseaff) as entrdetbaseaff, (budgdetbudact - sum(entrdetbaseaff)) as ecart, sum(entrdetbaseaff) as ecartpct from (((items left join entries_items_details on items.cartid=entries_items_details.entrdetiteid) left join entries_items on entries_items_details.entrdetdocid=entries_items.entrid) left join budgets_items_details on items.cartid=budgets_items_details.budgdetiteid) left join budgets_items on budgets_items_details.budgdetbudid=budgets_items.budgid where budgperiode='" + Get_PeriodeSQL() + "' and cartdeleted = false group by cartnum,budgdetbudact,budgdetcptact,budgdetbudm1,budgdetcptm1,budgdetbudm2,budgdetcptm2,cartnamebudnl,cartcha,carttype order by carttype,cartnum";
                }
                else
                {
                    // Default template, used for every language except NL.
                    rpdEditions.Load(myGlobals.AppParam.appReportPath + @"Report_Budgets_Simplified_FR.rpt");
                    // Same query as the Dutch branch, but it reads the French budget name, so both
                    // branches return the same column set.
                    strSQL = "select budgdetbudact,carttype,cartnum,cartnamebudfr as cartnamefr,cartcha,sum(entrdetbaseaff) as entrdetbaseaff, (budgdetbudact - sum(entrdetbaseaff)) as ecart, sum(entrdetbaseaff) as ecartpct from (((items left join entries_items_details on items.cartid=entries_items_details.entrdetiteid) left join entries_items on entries_items_details.entrdetdocid=entries_items.entrid) left join budgets_items_details on items.cartid=budgets_items_details.budgdetiteid) left join budgets_items on budgets_items_details.budgdetbudid=budgets_items.budgid where budgperiode='" + Get_PeriodeSQL() + "' and cartdeleted = false group by cartnum,budgdetbudact,budgdetcptact,budgdetbudm1,budgdetcptm1,budgdetbudm2,budgdetcptm2,cartnamebudfr,cartcha,carttype order by carttype,cartnum";
                }

                

                // --------------------------
                // Chargement des données 
                // --------------------------
                DataSet dstDETAILS = myGlobals.dbFAEG.Get_Dataset(strSQL);

                // Alimentation des suivis réalisés
                for (int i = 0; i < dstDETAILS.Tables[0].Rows.Count; i++)
                {
                    // Each row's realised amount is replaced by a separate query. It sums entries
                    // for the item's cartnum within the entry period, rather than keeping the sum
                    // produced by the joins. That means one extra query per item.
                    DataRow theDR = dstDETAILS.Tables[0].Rows[i];
                    // The cartnum is quote-doubled before it is placed in the literal, in the same
                    // way as the period.
                    theDR["entrdetbaseaff"] = myGlobals.dbFAEG.Get_DatasetScalarToDouble("select sum(entrdetbaseaff) from items,entries_items_details,entries_items where entrdetiteid = cartid and entrdetdocid = entrid and cartnum = '" + dstDETAILS.Tables[0].Rows[i]["cartnum"].ToString().Replace("'", "''") + "'and entrperiod = '" + Get_PeriodeSQL() + "'");

                    // Alimentation des écarts
                    dstDETAILS.Tables[0].Rows[i]["ecart"] = System.Convert.ToDouble(dstDETAILS.Tables[0].Rows[i]["budgdetbudact"].ToString()) - System.Convert.ToDouble(dstDETAILS.Tables[0].Rows[i]["entrdetbaseaff"].ToString());

                    // Chaque budget recettes sera créditeur 
                    if( System.Convert.ToInt16(dstDETAILS.Tables[0].Rows[i]["carttype"].ToString()) == 1)
                    {
                        // Type 1 is the receipts type, the same one used for the receipt totals
                        // above. Its gap is realised minus budget, so a budget of 1000 with 1200
                        // received gives +200.
                        dstDETAILS.Tables[0].Rows[i]["ecart"] = System.Convert.ToDouble(dstDETAILS.Tables[0].Rows[i]["entrdetbaseaff"].ToString()) - System.Convert.ToDouble(dstDETAILS.Tables[0].Rows[i]["budgdetbudact"].ToString());
                    }
                    else
                    {
                        // Every other type is treated as spending, with the gap as budget minus
                        // realised. A budget of 1000 with 1200 spent gives -200, so a positive gap
                        // means receipts above budget or spending below it.
                        dstDETAILS.Tables[0].Rows[i]["ecart"] = System.Convert.ToDouble(dstDETAILS.Tables[0].Rows[i]["budgdetbudact"].ToString()) - System.Convert.ToDouble(dstDETAILS.Tables[0].Rows[i]["entrdetbaseaff"].ToString());
                    }
                }

                // -------------
                // Nom Fabrique
                // -------------
                rpdEditions.DataDefinition.FormulaFields["Formule_NomFabrique"].Text = "'" + myGlobals.dbFAEG.Signaletique.SignFabrName.Replace("'", "''") + "'";

                // --------
                // Exercice
                // --------
                rpdEditions.DataDefinition.FormulaFields["Formule_Exercice"].Text = "'" + myGlobals.Get_Translation(RM, "msgLab001", "Suivi budgétaire - Exercice") + " " + paramperiode + "'";
                // The print stamp joins today's date, in the configured DateFormat, to the 24-hour
                // time, for example "date - 14:05:09".
                rpdEditions.DataDefinition.FormulaFields["FormulePrintDate"].Text = "'" + System.DateTime.Now.ToString(myGlobals.dbFAEG.Signaletique.DateFormat) + " - " + System.DateTime.Now.ToString("HH:mm:ss") + "'";

                // -------------
                // Totaux
                // -------------
                rpdEditions.DataDefinition.FormulaFields["BudgetRecettes"].Text = "'" + dblBudgRecettes.ToString(myGlobals.dbFAEG.Signaletique.AmountFormat) + "'";
                // Amounts are formatted with the configured AmountFormat and wrapped in single
                // quotes, so the template receives them as string literals, not numbers.
                rpdEditions.DataDefinition.FormulaFields["BudgetDepenses"].Text = "'" + dblBudgDepenses.ToString(myGlobals.dbFAEG.Signaletique.AmountFormat) + "'";
                // The budget balance is receipts minus spending: 5000 - 4000 gives 1000.
                rpdEditions.DataDefinition.FormulaFields["BudgetSolde"].Text = "'" + (dblBudgRecettes-dblBudgDepenses).ToString(myGlobals.dbFAEG.Signaletique.AmountFormat) + "'";

                // The realised totals come from entry periods, while the budget totals come from
                // budget periods; both use the same period value.
                rpdEditions.DataDefinition.FormulaFields["RealiseRecettes"].Text = "'" + dblRealiseRecettes.ToString(myGlobals.dbFAEG.Signaletique.AmountFormat) + "'";
                rpdEditions.DataDefinition.FormulaFields["RealiseDepenses"].Text = "'" + dblRealiseDepenses.ToString(myGlobals.dbFAEG.Signaletique.AmountFormat) + "'";
                // The realised balance follows the same rule: 5300 - 4100 gives 1200.
                rpdEditions.DataDefinition.FormulaFields["RealiseSolde"].Text = "'" + (dblRealiseRecettes-dblRealiseDepenses).ToString(myGlobals.dbFAEG.Signaletique.AmountFormat) + "'";

                // The receipts gap is realised minus budget, matching the per-row rule for type 1:
                // 5300 - 5000 gives +300.
                rpdEditions.DataDefinition.FormulaFields["EcartRecettes"].Text = "'" + (dblRealiseRecettes-dblBudgRecettes).ToString(myGlobals.dbFAEG.Signaletique.AmountFormat) + "'";
                // The spending gap is budget minus realised, matching the per-row rule for the
                // other types: 4000 - 4100 gives -100.
                rpdEditions.DataDefinition.FormulaFields["EcartDepenses"].Text = "'" + (dblBudgDepenses - dblRealiseDepenses).ToString(myGlobals.dbFAEG.Signaletique.AmountFormat) + "'";
                // The total gap adds the two signed gaps: +300 + -100 gives +200.
                rpdEditions.DataDefinition.FormulaFields["EcartSolde"].Text = "'" + ((dblRealiseRecettes-dblBudgRecettes) + (dblBudgDepenses - dblRealiseDepenses)).ToString(myGlobals.dbFAEG.Signaletique.AmountFormat) + "'";

                // Pourcentage
                if (dblBudgRecettes != 0) dblPCTRealise = (dblRealiseRecettes / dblBudgRecettes) * 100; else dblPCTRealise = 0;
                // The receipts percentage is realised over budget times 100, for example 5300 /
                // 5000 gives 106. A zero budget prints 0 and avoids a division by zero.
                rpdEditions.DataDefinition.FormulaFields["PctRecettes"].Text = "'" + dblPCTRealise.ToString(myGlobals.dbFAEG.Signaletique.AmountFormat) + "'";
                if (dblBudgDepenses != 0) dblPCTRealise = (dblRealiseDepenses / dblBudgDepenses) * 100; else dblPCTRealise = 0;
                // The spending percentage uses the same rule: 4100 / 4000 gives 102.5, and a zero
                // budget prints 0.
                rpdEditions.DataDefinition.FormulaFields["PctDepenses"].Text = "'" + dblPCTRealise.ToString(myGlobals.dbFAEG.Signaletique.AmountFormat) + "'";
                if ((dblBudgRecettes-dblBudgDepenses) != 0) dblPCTRealise = ((dblRealiseRecettes-dblRealiseDepenses) / (dblBudgRecettes-dblBudgDepenses)) * 100; else dblPCTRealise = 0;
                // The balance percentage divides the two balances: 1200 / 1000 gives 120. Equal
                // budgeted receipts and spending give a zero denominator, which prints 0.
                // Percentages also use AmountFormat.
                rpdEditions.DataDefinition.FormulaFields["PctSolde"].Text = "'" + dblPCTRealise.ToString(myGlobals.dbFAEG.Signaletique.AmountFormat) + "'";

                // Alimentation du rapport
                rpdEditions.SetDataSource(dstDETAILS.Tables[0]);

                // Affichage du rapport
                crvEditions.ReportSource = rpdEditions;
                // The viewer is refreshed only after all formulas and the data source are set.
                crvEditions.Refresh();
            }
            catch (Exception myEexec)
            {
                // Errors are reported the same way as in the other report methods.
                MessageBox.Show(myEexec.Message + "\nImpossible de continuer !");
            }
        }

        // *************************************
        // Méthode Editions_BudgetSaisies - 
        // *************************************
        private void Editions_BudgetSaisies()
        {
            // Déclaration variables locales
            string strSQL = "";

            // Sélection Editions
            // -------------------
            try
            {
                // -----------------------
                // Chargement du template
                // ------------------------
                if (myGlobals.CurrentLanguage.ToUpper().CompareTo("NL") == 0)
                {
                    // The Dutch template for entered budgets, chosen by the same language test as
                    // above.
                    rpdEditions.Load(myGlobals.AppParam.appReportPath + @"Report_Budget_Saisies_NL.rpt");
                    // Budget lines are filtered by their own period column and joined to items for
                    // names and numbers; the Dutch name is aliased as cartname so both templates
                    // share it.
                    strSQL = "select budgdetbudact,budgdetbudm1,budgdetbudm2,budgdetcptact,budgdetcptm1,budgdetcptm2,carttype,cartcha,cartnum,cartnamebudnl as cartname, cartid from budgets_items_details,items where cartid = budgdetiteid and budgdetperiode = '" + Get_PeriodeSQL() + "' order by cartnum asc";
                }
                else
                {
                    // French template, used for every language other than NL.
                    rpdEditions.Load(myGlobals.AppParam.appReportPath + @"Report_Budget_Saisies_FR.rpt");
                    // Same query as the Dutch branch, with the French budget name aliased as
                    // cartname.
                    strSQL = "select budgdetbudact,budgdetbudm1,budgdetbudm2,budgdetcptact,budgdetcptm1,budgdetcptm2,carttype,cartcha,cartnum,cartnamebudfr as cartname, cartid from budgets_items_details,items where cartid = budgdetiteid and budgdetperiode = '" + Get_PeriodeSQL() + "' order by cartnum asc";
                }

                // --------------------------
                // Chargement des données 
                // --------------------------
                DataSet dstDETAILS = myGlobals.dbFAEG.Get_Dataset(strSQL);

                // Mise à jour des réalisés
                double dblREALISE = 0;
                // The realised amounts are only updated when the query returned a table.
                if (dstDETAILS.Tables.Count > 0)
                {
                    // Realised amounts are looked up by cartid, one query per budget line, summing
                    // entries of this period only.
                    foreach (DataRow theDR in dstDETAILS.Tables[0].Rows)
                    {
                        // Suivi réalisé 
                        dblREALISE = myGlobals.dbFAEG.Get_DatasetScalarToDouble("select sum(entrdetbaseaff) from entries_items,entries_items_details where entrdetdocid = entrid and entrdetiteid = " + System.Convert.ToInt64(theDR["cartid"].ToString()) + " and entrperiod = '" + Get_PeriodeSQL() + "'");
                        // The stored current-year account value is overwritten with the live sum.
                        // This method only changes the DataSet row and passes it to the report; it
                        // never writes it back.
                        theDR["budgdetcptact"] = dblREALISE;
                    }
                }


                // -------------
                // Nom Fabrique
                // -------------
                rpdEditions.DataDefinition.FormulaFields["Formule_NomFabrique"].Text = "'" + myGlobals.dbFAEG.Signaletique.SignFabrName.Replace("'", "''") + "'";

                // --------
                // Exercice
                // --------
                rpdEditions.DataDefinition.FormulaFields["Formule_Exercice"].Text = "'" + myGlobals.Get_Translation(RM, "msgLab008", "Saisie des budgets") + " " + paramperiode + "'";
                // The column headings are built from the period: for 2024 the two-years-back pair
                // reads "Compte 2022" and "Budget 2022", with translated labels.
                rpdEditions.DataDefinition.FormulaFields["cptm2"].Text = "'" + myGlobals.Get_Translation(RM, "msgLab006", "Compte") + " " + (System.Convert.ToInt32(paramperiode) - 2).ToString() + "'";
                rpdEditions.DataDefinition.FormulaFields["budm2"].Text = "'" + myGlobals.Get_Translation(RM, "msgLab007", "Budget") + " " + (System.Convert.ToInt32(paramperiode) - 2).ToString() + "'";
                // The previous-year pair uses period minus one, so 2024 gives "Compte 2023" and
                // "Budget 2023".
                rpdEditions.DataDefinition.FormulaFields["cptm1"].Text = "'" + myGlobals.Get_Translation(RM, "msgLab006", "Compte") + " " + (System.Convert.ToInt32(paramperiode) - 1).ToString() + "'";
                rpdEditions.DataDefinition.FormulaFields["budm1"].Text = "'" + myGlobals.Get_Translation(RM, "msgLab007", "Budget") + " " + (System.Convert.ToInt32(paramperiode) -1).ToString() + "'";
                // The current-year pair uses the period text as given, with no numeric conversion.
                rpdEditions.DataDefinition.FormulaFields["cptact"].Text = "'" + myGlobals.Get_Translation(RM, "msgLab006", "Compte") + " " + paramperiode + "'";
                rpdEditions.DataDefinition.FormulaFields["budact"].Text = "'" + myGlobals.Get_Translation(RM, "msgLab007", "Budget") + " " + paramperiode + "'";

                // Alimentation du rapport
                rpdEditions.SetDataSource(dstDETAILS.Tables[0]);

                // Affichage du rapport
                crvEditions.ReportSource = rpdEditions;
                // Refresh comes last, after the data and headings are in place.
                crvEditions.Refresh();
            }
            catch (Exception myEexec)
            {
                // The inner exception is added to the message and prints as empty text when there
                // is none.
                MessageBox.Show(myEexec.Message + "\n" + myEexec.InnerException + "\nImpossible de continuer !");
            }
        }

        // *************************************
        // Méthode Editions_BudgetSaisiesModif - 
        // *************************************
        private void Editions_BudgetSaisiesModif()
        {
            // Déclaration variables locales
            string strSQL = "";

            // Sélection Editions
            // -------------------
            try
            {

                // -----------------------
                // Chargement du template
                // ------------------------
                if (myGlobals.CurrentLanguage.ToUpper().CompareTo("NL") == 0)
                {
                    // Dutch template for budget corrections; the data query below is the same for
                    // both languages.
                    rpdEditions.Load(myGlobals.AppParam.appReportPath + @"Report_Budget_Modif_NL.rpt");
                }
                else
                {
                    // French template for every language other than NL.
                    rpdEditions.Load(myGlobals.AppParam.appReportPath + @"Report_Budget_Modif_FR.rpt"); 
                }

                // --------------------------
                // Chargement des données 
                // --------------------------
                strSQL = "select cartid,cartnum,cartnamebudfr,cartnamebudnl,budgmodtype,budgmodsigne,budgmoddate,budgmodperiode,budgmodcomment,budgmodmont from budgets_items_modif,items where cartid = budgmoditeid and budgmodperiode = '" + Get_PeriodeSQL() + "' order by carttype, cartnum";
                // Both the French and Dutch names are selected so either template finds its name
                // column; corrections are ordered by item type and then item number.
                DataSet dstDETAILS = myGlobals.dbFAEG.Get_Dataset(strSQL);

                // -------------
                // Nom Fabrique
                // -------------
                rpdEditions.DataDefinition.FormulaFields["Formule_NomFabrique"].Text = "'" + myGlobals.dbFAEG.Signaletique.SignFabrName.Replace("'", "''") + "'";

                // --------
                // Exercice
                // --------
                rpdEditions.DataDefinition.FormulaFields["Formule_Exercice"].Text = "'" + myGlobals.Get_Translation(RM, "msgLab015", "Corrections de la tutelle pour l'année").Replace("'", "''") + " " + paramperiode + "'";
                // This template's print-date formula is named Formule_PrintDate, and the value
                // uses the same date-and-time layout as the simplified report.
                rpdEditions.DataDefinition.FormulaFields["Formule_PrintDate"].Text = "'" + System.DateTime.Now.ToString(myGlobals.dbFAEG.Signaletique.DateFormat) + " - " + System.DateTime.Now.ToString("HH:mm:ss") + "'";

                // Alimentation du rapport
                rpdEditions.SetDataSource(dstDETAILS.Tables[0]);

                // Affichage du rapport
                crvEditions.ReportSource = rpdEditions;
                // As in the other methods, the viewer is given the report only after it is fully
                // filled.
                crvEditions.Refresh();
            }
            catch (Exception myEexec)
            {
                // Errors here also include the inner exception text before the closing notice.
                MessageBox.Show(myEexec.Message + "\n" + myEexec.InnerException + "\nImpossible de continuer !");
            }
        }
	}
}
