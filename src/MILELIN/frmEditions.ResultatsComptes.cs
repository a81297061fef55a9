/*
 * Builds three account ledger reports for a form's report viewer: a simplified per-account ledger
 * with budget figures, a chronological ledger, and a complete accounts listing. Each method
 * follows the same path. It builds an SQL query filtered on the current period from the shared
 * Signaletique settings, loads a Crystal Reports file into rpdEditions, and sets the report's
 * formula fields. It then binds the first table of the query result as the data source and hands
 * the report to crvEditions before refreshing it. Language is chosen by the region setting, by
 * whether the thread's UI culture is the Dutch culture, or both. Any exception is caught and shown
 * in a message box, so the viewer's source is left unchanged.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Threading;
using System.Data;
using CrystalDecisions.CrystalReports.Engine;

namespace MILELIN
{
	public partial class frmEditions: System.Windows.Forms.Form
	{
		/// <summary>
		/// Builds the simplified per-account ledger, choosing names, report file and title by
		/// SignProvRegion: 1 is French, 3 is Dutch, and 2 uses Dutch only when the UI culture
		/// equals DutchCulture. For any other region value no case matches, so szreq stays empty
		/// and no report file is loaded before the later steps run.
		/// </summary>
		private void Editions_Resultats_Comptes_Simplifies_Detail(int paramcpt)
		{
			String szreq="";
			DataSet DS;

		
			try
			{
				
				
				switch(VariablesGlobales.Globales.dbFAEG.Signaletique.SignProvRegion)
				{
					case 1:
						// The joins start from items, but the WHERE clause tests columns of both
						// budgets_items and entries_items, so a row where either join found no
						// match has a null period and drops out. An item with 3 entry lines and 2
						// budget lines yields 3 × 2 = 6 rows.
						szreq="select cartnum," +
							"cartnamefr as cartnamefr," +
							"carttype," +
							"cartcla," +
							"custname," +
							"entrdetbaseaff," +
							"entrdetcomment," +
							"entrdate," +
							"entrdocnum," +
							"budgdetbudact " +
							"from ((((items left join " +
							"entries_items_details on items.cartid = entries_items_details.entrdetiteid) left join " +
							"entries_items on entries_items_details.entrdetdocid = entries_items.entrid) "+
							"left join budgets_items_details on items.cartid = budgets_items_details.budgdetiteid) "+
							"left join budgets_items on budgets_items_details.budgdetbudid = budgets_items.budgid) "+
							"left join customers on entries_items.entrsupid = customers.custid " +
							"where budgets_items.[budgperiode]='" +
							VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode.Replace("'","''") +
							"' and entries_items.[entrperiod]='" +
							VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode.Replace("'","''") + "'";
						
						rpdEditions.Load(VariablesGlobales.Globales.AppParam.appReportPath + "Report_Comptes_Simplified_FR.rpt");
						// Crystal formula text must be a string literal, hence the surrounding
						// single quotes.
						rpdEditions.DataDefinition.FormulaFields["Formule_Exercice"].Text = "'Grand livre - Exercice " +
							VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "'";

						break;
					
					case 2:

						// Region 2 is the only case that depends on the UI culture; the Dutch
						// branch aliases cartnamenl as cartnamefr so both report files see the
						// same column name.
						if(Thread.CurrentThread.CurrentUICulture == VariablesGlobales.Globales.DutchCulture)
						{
							szreq="select cartnum," +
							"cartnamenl as cartnamefr," +
							"carttype," +
							"cartcla," +
							"custname," +
							"entrdetbaseaff," +
							"entrdetcomment," +
							"entrdate," +
							"entrdocnum," +
							"budgdetbudact " +
							"from ((((items left join " +
							"entries_items_details on items.cartid = entries_items_details.entrdetiteid) left join " +
							"entries_items on entries_items_details.entrdetdocid = entries_items.entrid) "+
							"left join budgets_items_details on items.cartid = budgets_items_details.budgdetiteid) "+
							"left join budgets_items on budgets_items_details.budgdetbudid = budgets_items.budgid) " +
							"left join customers on entries_items.entrsupid = customers.custid "+
							"where budgets_items.[budgperiode]='" +
							VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode.Replace("'","''") +
							"' and entries_items.[entrperiod]='" +
							VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode.Replace("'","''") + "'";
						
						
							rpdEditions.Load(VariablesGlobales.Globales.AppParam.appReportPath + "Report_Comptes_Simplified_NL.rpt");
							rpdEditions.DataDefinition.FormulaFields["Formule_Exercice"].Text = "'Grootboek - Boekjaar " +
								VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "'";
						
						}
						else
						{
							szreq="select cartnum," +
								"cartnamefr as cartnamefr," +
								"carttype," +
								"cartcla," +
								"custname," +
								"entrdetbaseaff," +
								"entrdetcomment," +
								"entrdate," +
								"entrdocnum," +
								"budgdetbudact " +
								"from ((((items left join " +
								"entries_items_details on items.cartid = entries_items_details.entrdetiteid) left join " +
								"entries_items on entries_items_details.entrdetdocid = entries_items.entrid) "+
								"left join budgets_items_details on items.cartid = budgets_items_details.budgdetiteid) "+
								"left join budgets_items on budgets_items_details.budgdetbudid = budgets_items.budgid) " +
								"left join customers on entries_items.entrsupid = customers.custid " +
								"where budgets_items.[budgperiode]='" +
								VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode.Replace("'","''") +
								"' and entries_items.[entrperiod]='" +
								VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode.Replace("'","''") + "'";
						
						
							rpdEditions.Load(VariablesGlobales.Globales.AppParam.appReportPath + "Report_Comptes_Simplified_FR.rpt");
							rpdEditions.DataDefinition.FormulaFields["Formule_Exercice"].Text = "'Grand livre - Exercice " +
								VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "'";

						}
						break;
						
					case 3:
						// Region 3 always uses Dutch names and the NL report, whatever the UI
						// culture.
						szreq="select cartnum," +
							"cartnamenl as cartnamefr," +
							"carttype," +
							"cartcla," +
							"custname," +
							"entrdetbaseaff," +
							"entrdetcomment," +
							"entrdate," +
							"entrdocnum," +
							"budgdetbudact " +
							"from ((((items left join " +
							"entries_items_details on items.cartid = entries_items_details.entrdetiteid) left join " +
							"entries_items on entries_items_details.entrdetdocid = entries_items.entrid) "+
							"left join budgets_items_details on items.cartid = budgets_items_details.budgdetiteid) "+
							"left join budgets_items on budgets_items_details.budgdetbudid = budgets_items.budgid) "+
							"left join customers on entries_items.entrsupid = customers.custid " +
							"where budgets_items.[budgperiode]='" +
							VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode.Replace("'","''") +
							"' and entries_items.[entrperiod]='" +
							VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode.Replace("'","''") + "'";
						
						
						rpdEditions.Load(VariablesGlobales.Globales.AppParam.appReportPath + "Report_Comptes_Simplified_NL.rpt");
						rpdEditions.DataDefinition.FormulaFields["Formule_Exercice"].Text = "'Grootboek - Boekjaar " +
							VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "'";

						break;
				}

				

				// Reads the settings table and uses its first row only; an empty table throws on
				// Rows[0], and an empty or null id turns into "" through ToString, which
				// Convert.ToInt64 rejects. Both end in the catch below.
				DS=VariablesGlobales.Globales.dbFAEG.Get_Dataset("select * from signaletique");
				VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrDioc=VariablesGlobales.Globales.Get_ParamDiocese(Convert.ToInt64(DS.Tables[0].Rows[0]["SignFabrDiocId"].ToString()));
				// Diocese and province names are always requested with "FR", whatever the region
				// chosen above. Quotes are doubled so a name such as ab'c becomes ab''c and stays
				// inside the Crystal string literal.
				rpdEditions.DataDefinition.FormulaFields["FormuleDiocese"].Text= "'"+ VariablesGlobales.Globales.Get_ParamDiocese(Convert.ToInt64(DS.Tables[0].Rows[0]["SignFabrDiocId"].ToString()), "FR").Replace("'","''") + "'";
				rpdEditions.DataDefinition.FormulaFields["FormuleProvince"].Text="'" + VariablesGlobales.Globales.Get_ParamProvince(Convert.ToInt64(DS.Tables[0].Rows[0]["SignFabrProvId"].ToString()), "FR").Replace("'","''") + "'";
				rpdEditions.DataDefinition.FormulaFields["FormuleParoisse"].Text="'" + DS.Tables[0].Rows[0]["signfabrnamefr"].ToString().Replace("'","''") + "'";
				rpdEditions.DataDefinition.FormulaFields["FormuleCommune"].Text="'"+ VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrLoc.Replace("'","''")+"'";
				rpdEditions.DataDefinition.FormulaFields["FormuleExercice2"].Text="'"+ VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode+"'";
				// DS is reused: the settings result is no longer needed once the formulas above
				// are set, so it is replaced by the ledger rows.
				DS=VariablesGlobales.Globales.dbFAEG.Get_Dataset(szreq);
				// Only the first table of the result is bound; the report must already be loaded
				// by the first switch for this to apply to the right file.
				rpdEditions.SetDataSource(DS.Tables[0]);
				// The fabric name follows the same region values as the first switch, with region
				// 2 using SignFabrName rather than a culture-specific field; any other value
				// leaves Formule_NomFabrique unset.
				switch(VariablesGlobales.Globales.dbFAEG.Signaletique.SignProvRegion)
				{
					case 1:
						rpdEditions.DataDefinition.FormulaFields["Formule_NomFabrique"].Text="'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrNameFR.Replace("'","''") + "'";
						break;

					case 2:
						rpdEditions.DataDefinition.FormulaFields["Formule_NomFabrique"].Text="'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrName.Replace("'","''") + "'";
						break;
					
					case 3:
						rpdEditions.DataDefinition.FormulaFields["Formule_NomFabrique"].Text="'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrNameNL.Replace("'","''") + "'";
						break;
				}
				

				// The viewer is pointed at the report only after every formula and the data source
				// are set, so a failure earlier leaves the previous display in place.
				crvEditions.ReportSource=rpdEditions;
				crvEditions.Refresh();

			}
			catch (Exception Ex)
			{
				MessageBox.Show(Ex.Message + "\n" +"Impossible de continuer !");
			}
							

		
		}

		/// <summary>
		/// Builds the chronological ledger, using the Dutch item names and NL report when the UI
		/// culture equals DutchCulture and the French ones otherwise.
		/// </summary>
		private void Editions_Resultats_Comptes_Chrono()
		{
			String szreq="";
			DataSet DS;
		
			try
			{
				if(Thread.CurrentThread.CurrentUICulture == VariablesGlobales.Globales.DutchCulture)
				{
					// Comma joins with equality tests act as inner joins, so only entry lines that
					// have an item, an entry header and a supplier customer appear. Only entries
					// with entrtype below 3 in the current period are kept. Rows are ordered by
					// date, then document number, then detail line and column, so lines of one
					// document keep their layout order.
					szreq="select cartnum," +
						"cartnamenl as cartnamefr," +
						"carttype," +
						"cartcla," +
						"custname," +
						"entrdetbaseaff," +
						"entrdetcomment," +
						"entrdate," +
						"entrdocnum " +
						"from items,entries_items_details,entries_items,customers " +
						"where entrtype < 3 and entrdetdocid = entrid " +
						"and entrdetiteid = cartid and entrsupid = custid and entrperiod= '" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode.Replace("'","''") + 
						"' order by entrdate,entrdocnum,entrdetdoclin,entrdetdoccol" ;
				
					rpdEditions.Load(VariablesGlobales.Globales.AppParam.appReportPath + "Report_Comptes_Chrono_NL.rpt");
					rpdEditions.DataDefinition.FormulaFields["Formule_Exercice"].Text = "'Chronologisch grootboek - Boekjaar " +
						VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "'";
					// The print stamp uses the configured DateFormat for the date and a 24-hour
					// HH:mm:ss time. DateTime.Now is read twice, so the two halves can straddle a
					// clock tick.
					rpdEditions.DataDefinition.FormulaFields["FormulePrintDate"].Text = "'" + System.DateTime.Now.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.DateFormat) + " - " + System.DateTime.Now.ToString("HH:mm:ss") + "'";
				}
				else
				{
					szreq="select cartnum," +
						"cartnamefr as cartnamefr," +
						"carttype," +
						"cartcla," +
						"custname," +
						"entrdetbaseaff," +
						"entrdetcomment," +
						"entrdate," +
						"entrdocnum " +
						"from items,entries_items_details,entries_items,customers " +
						"where entrtype < 3 and entrdetdocid = entrid " +
						"and entrdetiteid = cartid and entrsupid = custid and entrperiod= '" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode.Replace("'","''") + 
						"' order by entrdate,entrdocnum,entrdetdoclin,entrdetdoccol" ;
				
					rpdEditions.Load(VariablesGlobales.Globales.AppParam.appReportPath + "Report_Comptes_Chrono_FR.rpt");
					rpdEditions.DataDefinition.FormulaFields["Formule_Exercice"].Text = "'Grand livre chronologique - Exercice " +
						VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "'";
					rpdEditions.DataDefinition.FormulaFields["FormulePrintDate"].Text = "'" + System.DateTime.Now.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.DateFormat) + " - " + System.DateTime.Now.ToString("HH:mm:ss") + "'";
				}
				
				// The query runs after the report file is loaded, so a query failure leaves a
				// loaded but unbound report in rpdEditions without showing it.
				DS=VariablesGlobales.Globales.dbFAEG.Get_Dataset(szreq);
				rpdEditions.SetDataSource(DS.Tables[0]);

				// The fabric name is chosen by the same culture test as the query, keeping the
				// name language consistent with the item names.
				if(Thread.CurrentThread.CurrentUICulture == VariablesGlobales.Globales.DutchCulture)
				{
					rpdEditions.DataDefinition.FormulaFields["Formule_NomFabrique"].Text="'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrNameNL.Replace("'","''") + "'";

				}
				else
				{
					rpdEditions.DataDefinition.FormulaFields["Formule_NomFabrique"].Text="'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrNameFR.Replace("'","''") + "'";
				}
				crvEditions.ReportSource=rpdEditions;
				crvEditions.Refresh();

			}
			catch (Exception Ex)
			{
				MessageBox.Show(Ex.Message + "\n" +"Impossible de continuer !");
			}
							

		
		}


		/// <summary>
		/// Builds a complete accounts listing from the raw entrdetbase amounts rather than
		/// entrdetbaseaff. It always uses the French simplified report file and French item names,
		/// with no customer join and no culture or region test.
		/// </summary>
		private void Editions_Resultats_Comptes_Complets(int paramcpt)
		{
			String szreq="";
			DataSet DS;
		
			try
			{
				// Only budgperiode is filtered here, not the entry period. The WHERE test on a
				// budgets_items column drops items with no budget line, and rows come out ordered
				// by document number.
				szreq="select cartnum, " +
					"cartnamefr," +
					"carttype," +
					"cartcla," +
					"entrdetbase," +
					"entrdate," +
					"entrdocnum," +
					"budgdetbudact from " +
					"(((items left join entries_items_details on items.cartid=entries_items_details.entrdetiteid) left join " + 
					"entries_items on entries_items_details.entrdetdocid=entries_items.entrid) left join " +
					"budgets_items_details on items.cartid=budgets_items_details.budgdetiteid) left join " +
					"budgets_items on budgets_items_details.budgdetbudid=budgets_items.budgid " +
					"where budgperiode = '" +
					VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode.Replace("'","''") + 
					"' order by entrdocnum";
					
				// Unlike the other two methods, the data is fetched before the report file is
				// loaded. A query failure therefore stops the method before any report is loaded.
				DS=VariablesGlobales.Globales.dbFAEG.Get_Dataset(szreq);
				rpdEditions.Load(VariablesGlobales.Globales.AppParam.appReportPath + "Report_Comptes_Simplified_FR.rpt");
				rpdEditions.SetDataSource(DS.Tables[0]);
				rpdEditions.DataDefinition.FormulaFields["Formule_NomFabrique"].Text="'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrName.Replace("'","''") + "'";
				// The title formula is set after the data source is bound; both must be in place
				// before the viewer is assigned below.
				rpdEditions.DataDefinition.FormulaFields["Formule_Exercice"].Text="'Comptes complets - Exercice " +
					VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "'";
				crvEditions.ReportSource=rpdEditions;
				crvEditions.Refresh();

			}
			catch (Exception Ex)
			{
				MessageBox.Show(Ex.Message + "\n" +"Impossible de continuer !");
			}
							

		
		}

	}
}
