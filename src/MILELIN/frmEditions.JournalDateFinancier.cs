/*
 * Produces the financial journal report editions for this form with Crystal Reports. Each method
 * first queries an opening balance, then loads a .rpt layout chosen by UI culture or region and
 * sets its formula fields (title, company name, print date). It then runs SQL queries whose tables
 * feed the main report and, in most methods, the Header and Footer subreports, and finally hands
 * rpdEditions to the crvEditions viewer and refreshes it. Load must come before every formula
 * field or data source assignment, because loading a layout replaces the report definition those
 * later steps write into.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Threading;
using System.Security.Cryptography;

namespace MILELIN
{
    public partial class frmEditions : System.Windows.Forms.Form
    {
        /// <summary>
        /// Escapes a value for use inside a single-quoted SQL literal by doubling each apostrophe,
        /// so "d'Or" becomes "d''Or". A null value becomes the empty string, which yields the
        /// literal '' in the query.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        private void Editions_Journal_Date_OnDate()
        {
            // Kept outside the try block so every query string can be built and reassigned in
            // turn.
            string requete = "";
            try
            {
                // Sums entrttc over all earlier years for diary id 0. format(entrdate,"YYYY")
                // gives the four-digit year as text, and four-digit years compare correctly as
                // strings: '2022' < '2023'.
                string valsolde = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalar("select sum(entrttc) as solde from entries_items where entrdiaid = 0 and format(entrdate,\"YYYY\") < '" + EscapeSqlLiteral(this.paramperiode) + "'");
                // An empty scalar result, as when no rows match, falls back to zero written in the
                // configured amount format.
                if (valsolde.Length == 0) valsolde = 0.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);

                // Uses the Dutch layout and title when the current UI culture is the DutchCulture
                // object, and the French ones otherwise.
                if (Thread.CurrentThread.CurrentUICulture == VariablesGlobales.Globales.DutchCulture)
                {
                    this.rpdEditions.Load(VariablesGlobales.Globales.AppParam.appReportPath + "Report_Journal_Date_NL.rpt");
                    // Formula field text is a Crystal string literal, so the title is wrapped in
                    // single quotes.
                    this.rpdEditions.DataDefinition.FormulaFields["Formule_Exercice"].Text = "'Financieel dagboek gesorteerd per datum - Boekjaar " + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "'";
                }
                else
                {
                    this.rpdEditions.Load(VariablesGlobales.Globales.AppParam.appReportPath + "Report_Journal_Date.rpt");
                    this.rpdEditions.DataDefinition.FormulaFields["Formule_Exercice"].Text = "'Journaux bancaires triés par dates - Exercice " + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "'";
                }
                // Wraps the company name in quotes and doubles any apostrophe inside it, so
                // "L'Usine" becomes 'L''Usine' and remains one valid formula string.
                this.rpdEditions.DataDefinition.FormulaFields["Formule_NomFabrique"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrName.Replace("'", "''") + "'";
                // Builds the print stamp from the configured date format plus a 24-hour time, for
                // example "<date> - 14:05:09".
                this.rpdEditions.DataDefinition.FormulaFields["FormulePrintDate"].Text = "'" + DateTime.Now.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.DateFormat) + " - " + DateTime.Now.ToString("HH:mm:ss") + "'";
                // The Header subreport gets every diary entry from years before the current
                // period. Its matching Footer query below uses <= so that it also includes the
                // current year.
                requete = "select * from entries_items,diaries where entrdiaid = diaryid and format(entrdate,\"YYYY\") < '" + EscapeSqlLiteral(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode) + "'";
                DataSet headerds = VariablesGlobales.Globales.dbFAEG.Get_Dataset(requete);
                requete = "select * from entries_items,diaries where entrdiaid = diaryid and format(entrdate,\"YYYY\") <= '" + EscapeSqlLiteral(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode) + "'";
                DataSet footerds = VariablesGlobales.Globales.dbFAEG.Get_Dataset(requete);
                // Picks the document number of the payment entry linked through entrpaieid when it
                // is non-empty. When the left join finds no linked entry, the comparison is not
                // true, so the entry's own entrdocnum is used. Only entries of type 3 dated in the
                // period's year are kept, ordered by date, extract number and operation number.
                requete = "select c.custname,d.*,iif(i.entrdocnum <> '',i.entrdocnum,e.entrdocnum) as entrdocnum,e.entrdate,e.entrnumextr,e.entrnumoper,e.entrttc,e.entrttcaff,e.entrcomment from ((entries_items e left join diaries d on e.entrdiaid = d.diaryid) left join customers c on e.entrsupid = c.custid) left join entries_items i on e.entrpaieid = i.entrid" +
                          "  where format(e.entrdate,\"YYYY\") = '" + EscapeSqlLiteral(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode) + "' and e.entrtype = 3 order by e.entrdate,e.entrnumextr,e.entrnumoper";
                DataSet reportds = VariablesGlobales.Globales.dbFAEG.Get_Dataset(requete);
                // The main report is bound to the period's entries, and each subreport is bound to
                // its own table. Every name passed to OpenSubreport must exist in the loaded
                // layout, or an exception ends up in the catch below.
                this.rpdEditions.SetDataSource(reportds.Tables[0]);
                this.rpdEditions.OpenSubreport("Header").SetDataSource(headerds.Tables[0]);
                this.rpdEditions.OpenSubreport("Footer").SetDataSource(footerds.Tables[0]);
                // Setting ReportSource and then calling Refresh makes the viewer render the report
                // with the data just bound.
                this.crvEditions.ReportSource = this.rpdEditions;
                this.crvEditions.Refresh();
            }
            catch (System.Exception ex)
            {
                // Any failure, such as a missing .rpt file, a SQL error or an unknown formula
                // field, is shown with the suffix "cannot continue". The viewer is then left
                // without the new report.
                MessageBox.Show(ex.Message + "\nImpossible de continuer !");
            }
        }

        /// <summary>
        /// Follows the same flow as Editions_Journal_Date_OnDate but uses the "Off" layouts with
        /// shorter year-only titles. Its main query also differs in how the document number is
        /// chosen.
        /// </summary>
        private void Editions_Journal_Off_Date_OnDate(int paramreg)
        {
            string requete = "";
            try
            {
                // Sums entrttc for diary id 0 over years before paramperiode, using the same
                // string comparison of four-digit years. An empty result becomes a formatted zero.
                string valsolde = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalar("select sum(entrttc) as solde from entries_items where entrdiaid = 0 and format(entrdate,\"YYYY\") < '" + EscapeSqlLiteral(this.paramperiode) + "'");
                if (valsolde.Length == 0) valsolde = 0.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);

                // Chooses between the Dutch and French "Off" layouts and year titles.
                if (Thread.CurrentThread.CurrentUICulture == VariablesGlobales.Globales.DutchCulture)
                {
                    this.rpdEditions.Load(VariablesGlobales.Globales.AppParam.appReportPath + "Report_Journal_Off_Date_NL.rpt");
                    this.rpdEditions.DataDefinition.FormulaFields["Formule_Exercice"].Text = "'Boekjaar " + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "'";
                }
                else
                {
                    this.rpdEditions.Load(VariablesGlobales.Globales.AppParam.appReportPath + "Report_Journal_Off_Date.rpt");
                    this.rpdEditions.DataDefinition.FormulaFields["Formule_Exercice"].Text = "'Exercice " + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "'";
                }
                this.rpdEditions.DataDefinition.FormulaFields["Formule_NomFabrique"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrName.Replace("'", "''") + "'";
                this.rpdEditions.DataDefinition.FormulaFields["FormulePrintDate"].Text = "'" + DateTime.Now.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.DateFormat) + " - " + DateTime.Now.ToString("HH:mm:ss") + "'";
                // The Header gets entries from prior years and the Footer gets entries up to and
                // including the current year, with the same year-as-text comparison.
                requete = "select * from entries_items,diaries where entrdiaid = diaryid and format(entrdate,\"YYYY\") < '" + EscapeSqlLiteral(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode) + "'";
                DataSet headerds = VariablesGlobales.Globales.dbFAEG.Get_Dataset(requete);
                requete = "select * from entries_items,diaries where entrdiaid = diaryid and format(entrdate,\"YYYY\") <= '" + EscapeSqlLiteral(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode) + "'";
                DataSet footerds = VariablesGlobales.Globales.dbFAEG.Get_Dataset(requete);
                // Takes the document number only from the payment entry linked through entrpaieid.
                // An entry with no linked payment therefore gets a null entrdocnum here, not its
                // own number.
                requete = "select c.custname,d.*,i.entrdocnum,e.entrdate,e.entrnumextr,e.entrnumoper,e.entrttc,e.entrttcaff,e.entrcomment from ((entries_items e left join diaries d on e.entrdiaid = d.diaryid) left join customers c on e.entrsupid = c.custid) left join entries_items i on e.entrpaieid = i.entrid" +
                          "  where format(e.entrdate,\"YYYY\") = '" + EscapeSqlLiteral(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode) + "' and e.entrtype = 3 order by e.entrdate,e.entrnumextr,e.entrnumoper";
                DataSet reportds = VariablesGlobales.Globales.dbFAEG.Get_Dataset(requete);
                this.rpdEditions.SetDataSource(reportds.Tables[0]);
                this.rpdEditions.OpenSubreport("Header").SetDataSource(headerds.Tables[0]);
                this.rpdEditions.OpenSubreport("Footer").SetDataSource(footerds.Tables[0]);
                this.crvEditions.ReportSource = this.rpdEditions;
                this.crvEditions.Refresh();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message + "\nImpossible de continuer !");
            }
        }

        /// <summary>
        /// Selects by the stored entrperiod column instead of the year of entrdate. When paramid is
        /// 0, the layout is chosen by the company's region setting rather than only by culture.
        /// </summary>
        private void Editions_Journal_Date_OnPeriode()
        {
            string requete = "";
            try
            {
                // Computes the opening balance for diary id 0 as the sum of entrttc over periods
                // earlier than paramperiode. An empty result becomes a formatted zero.
                string valsolde= VariablesGlobales.Globales.dbFAEG.Get_DatasetScalar("select sum(entrttc) as solde from entries_items where entrdiaid = 0 and entrperiod < '" + EscapeSqlLiteral(this.paramperiode) + "'");
                if (valsolde.Length == 0) valsolde = 0.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
                if (this.paramid == 0)
                {
                    // Region 1 always uses the French layout with the French company name, and
                    // region 3 always uses the Dutch layout with the Dutch name. Region 2 follows
                    // the UI culture and uses the general company name. Any other value loads
                    // nothing here, so the later steps work on whatever report rpdEditions already
                    // holds.
                    switch (VariablesGlobales.Globales.dbFAEG.Signaletique.SignProvRegion)
                    {
                        case 1:
                            this.rpdEditions.Load(VariablesGlobales.Globales.AppParam.appReportPath + "Report_Journal_Date.rpt");
                            this.rpdEditions.DataDefinition.FormulaFields["Formule_NomFabrique"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrNameFR.Replace("'", "''") + "'";
                            this.rpdEditions.DataDefinition.FormulaFields["Formule_Exercice"].Text = "'Trié par dates - Exercice " + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "'";
                            break;
                        case 2:
                            if (Thread.CurrentThread.CurrentUICulture == VariablesGlobales.Globales.DutchCulture)
                            {
                                this.rpdEditions.Load(VariablesGlobales.Globales.AppParam.appReportPath + "Report_Journal_Date_NL.rpt");
                                this.rpdEditions.DataDefinition.FormulaFields["Formule_Exercice"].Text = "'Gesorteerd per datum - Boekjaar " + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "'";
                            }
                            else
                            {
                                this.rpdEditions.Load(VariablesGlobales.Globales.AppParam.appReportPath + "Report_Journal_Date.rpt");
                                this.rpdEditions.DataDefinition.FormulaFields["Formule_Exercice"].Text = "'Trié par dates - Exercice " + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "'";
                            }
                            this.rpdEditions.DataDefinition.FormulaFields["Formule_NomFabrique"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrName.Replace("'", "''") + "'";
                            break;
                        case 3:
                            this.rpdEditions.Load(VariablesGlobales.Globales.AppParam.appReportPath + "Report_Journal_Date_NL.rpt");
                            this.rpdEditions.DataDefinition.FormulaFields["Formule_NomFabrique"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrNameNL.Replace("'", "''") + "'";
                            this.rpdEditions.DataDefinition.FormulaFields["Formule_Exercice"].Text = "'Gesorteerd per datum - Boekjaar " + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "'";
                            break;
                    }
                }
                else
                {
                    // When a specific diary id is set, the layout follows the UI culture alone, as
                    // in region 2.
                    if (Thread.CurrentThread.CurrentUICulture == VariablesGlobales.Globales.DutchCulture)
                    {
                        this.rpdEditions.Load(VariablesGlobales.Globales.AppParam.appReportPath + "Report_Journal_Date_NL.rpt");
                        this.rpdEditions.DataDefinition.FormulaFields["Formule_Exercice"].Text = "'Gesorteerd per datum - Boekjaar " + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "'";
                    }
                    else
                    {
                        this.rpdEditions.Load(VariablesGlobales.Globales.AppParam.appReportPath + "Report_Journal_Date.rpt");
                        this.rpdEditions.DataDefinition.FormulaFields["Formule_Exercice"].Text = "'Trié par dates - Exercice " + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "'";
                    }
                    this.rpdEditions.DataDefinition.FormulaFields["Formule_NomFabrique"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrName.Replace("'", "''") + "'";
                }
                // The Header and Footer queries cover periods before, and up to and including, the
                // company's current period, compared as strings on entrperiod.
                requete = "select * from entries_items,diaries where entrdiaid = diaryid and entrperiod < '" + EscapeSqlLiteral(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode) + "'";
                DataSet headerds = VariablesGlobales.Globales.dbFAEG.Get_Dataset(requete);
                requete = "select * from entries_items,diaries where entrdiaid = diaryid and entrperiod <= '" + EscapeSqlLiteral(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode) + "'";
                DataSet footerds = VariablesGlobales.Globales.dbFAEG.Get_Dataset(requete);
                // Joins each entry to its diary and, when entrsupid matches, to its customer, and
                // returns all columns of the three tables. It keeps type 3 entries of the current
                // period, ordered by date, extract number and operation number.
                requete = "select * from (entries_items left join diaries on entries_items.entrdiaid = diaries.diaryid) left join customers on entries_items.entrsupid = customers.custid" +
                          " where entries_items.entrperiod='" + EscapeSqlLiteral(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode) + "' and entrtype = 3 order by entrdate,entrnumextr,entrnumoper";
                DataSet reportds = VariablesGlobales.Globales.dbFAEG.Get_Dataset(requete);
                this.rpdEditions.SetDataSource(reportds.Tables[0]);
                this.rpdEditions.OpenSubreport("Header").SetDataSource(headerds.Tables[0]);
                this.rpdEditions.OpenSubreport("Footer").SetDataSource(footerds.Tables[0]);
                this.crvEditions.ReportSource = this.rpdEditions;
                this.crvEditions.Refresh();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message + "\nImpossible de continuer !");
            }
        }

        /// <summary>
        /// Builds the French-only multi-diary bank extract. The main report lists entries of every
        /// diary in the current period, with the same Header and Footer period split as the other
        /// editions.
        /// </summary>
        private void Editions_Financier_Multiple()
        {
            string requete = "";
            try
            {
                // Computes the balance for diary paramid over periods before paramperiode. paramid
                // is a number placed into the query as it is, not quoted.
                string valsolde = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalar("select sum(entrttc) as solde from entries_items where entrdiaid = " + this.paramid + " and entrperiod < '" + EscapeSqlLiteral(this.paramperiode) + "'");
                if (valsolde.Length == 0) valsolde = 0.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);

                this.rpdEditions.Load(VariablesGlobales.Globales.AppParam.appReportPath + "Report_Financier_Multiple.rpt");
                this.rpdEditions.DataDefinition.FormulaFields["Formule_NomFabrique"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrName.Replace("'", "''") + "'";
                this.rpdEditions.DataDefinition.FormulaFields["Formule_Exercice"].Text = "'Extrait bancaire - Exercice " + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "'";
                requete = "select * from entries_items,diaries where entrdiaid = diaryid and entrperiod < '" + EscapeSqlLiteral(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode) + "'";
                DataSet headerds = VariablesGlobales.Globales.dbFAEG.Get_Dataset(requete);
                requete = "select * from entries_items,diaries where entrdiaid = diaryid and entrperiod <= '" + EscapeSqlLiteral(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode) + "'";
                DataSet footerds = VariablesGlobales.Globales.dbFAEG.Get_Dataset(requete);
                // Uses the joined entries of all diaries for the current period, with no entry
                // type filter.
                requete = "select * from entries_items,diaries where entrdiaid = diaryid and entrperiod = '" + EscapeSqlLiteral(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode) + "'";
                DataSet reportds = VariablesGlobales.Globales.dbFAEG.Get_Dataset(requete);
                this.rpdEditions.SetDataSource(reportds.Tables[0]);
                this.rpdEditions.OpenSubreport("Header").SetDataSource(headerds.Tables[0]);
                this.rpdEditions.OpenSubreport("Footer").SetDataSource(footerds.Tables[0]);
                this.crvEditions.ReportSource = this.rpdEditions;
                this.crvEditions.Refresh();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message + "\nImpossible de continuer !");
            }
        }

        /// <summary>
        /// Prints the extract for the single diary paramid. Its opening balance is shown through a
        /// formula field, and it uses no Header or Footer subreports.
        /// </summary>
        private void Editions_Financier_Unique()
        {
            string requete = "";
            try
            {
                // This balance is shown later in Formule_FinAncienSolde, so its zero fallback is
                // what prints when the diary has no earlier entries.
                string valsolde= VariablesGlobales.Globales.dbFAEG.Get_DatasetScalar("select sum(entrttc) as solde from entries_items where entrdiaid = " + this.paramid + " and entrperiod < '" + EscapeSqlLiteral(this.paramperiode) + "'");
                if (valsolde.Length == 0) valsolde = 0.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
                if (Thread.CurrentThread.CurrentUICulture == VariablesGlobales.Globales.DutchCulture)
                {
                    this.rpdEditions.Load(VariablesGlobales.Globales.AppParam.appReportPath + "Report_Financier_Single_NL.rpt");
                    this.rpdEditions.DataDefinition.FormulaFields["Formule_Exercice"].Text = "'Bankuittreksel  - Boekjaar " + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "'";
                    // Reads the diary's Dutch name and wraps it as a quoted formula string,
                    // doubling any apostrophes. The French branch reads diarynamefr the same way.
                    this.rpdEditions.DataDefinition.FormulaFields["Formule_FinNom"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Get_DatasetScalar("select diarynamenl from diaries where diaryid = " + paramid).Replace("'", "''") + "'";
                }
                else
                {
                    this.rpdEditions.Load(VariablesGlobales.Globales.AppParam.appReportPath + "Report_Financier_Single.rpt");
                    this.rpdEditions.DataDefinition.FormulaFields["Formule_Exercice"].Text = "'Extrait bancaire - Exercice " + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "'";
                    this.rpdEditions.DataDefinition.FormulaFields["Formule_FinNom"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Get_DatasetScalar("select diarynamefr from diaries where diaryid = " + paramid).Replace("'", "''") + "'";
                }
                this.rpdEditions.DataDefinition.FormulaFields["Formule_NomFabrique"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrName.Replace("'", "''") + "'";
                // Puts the balance text exactly as returned, or the formatted zero, into a quoted
                // formula string for display.
                this.rpdEditions.DataDefinition.FormulaFields["Formule_FinAncienSolde"].Text = "'" + valsolde + "'";
                // Uses the customer name when entrsupid is positive and the entry comment
                // otherwise, under the single column custname. It filters on diary paramid and
                // period paramperiode, and orders by document number descending, then extract
                // number and operation number.
                requete = "select iif(entrsupid > 0, customers.custname,entrcomment)as custname, entries_items.* from entries_items left join customers on entries_items.entrsupid = customers.custid where entrdiaid = " + paramid + " and entrperiod = '" + EscapeSqlLiteral(this.paramperiode) + "' order by entrdocnum desc,entrnumextr,entrnumoper";
                DataSet reportds = VariablesGlobales.Globales.dbFAEG.Get_Dataset(requete);
                // Only the main data source is set, because this layout is handled without
                // subreports.
                this.rpdEditions.SetDataSource(reportds.Tables[0]);
                this.crvEditions.ReportSource = this.rpdEditions;
                this.crvEditions.Refresh();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message + "\nImpossible de continuer !");
            }
        }
    }
}
