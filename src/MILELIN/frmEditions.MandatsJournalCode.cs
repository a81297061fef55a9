/*
 * Builds Crystal Reports printouts and shows them in the form's viewer. It prints payment orders
 * (mandats), either one order or a list of ids, and bank journals sorted by diary for the current
 * period, selected either by entry year or by the entries' period column. Each method reads its
 * settings, queries rows with Access-style SQL and adjusts the resulting DataTable in memory. It
 * then loads a .rpt template, binds the data, sets the formula fields, and hands rpdEditions to
 * crvEditions before calling Refresh. All four methods share rpdEditions and crvEditions, so each
 * call replaces whatever the previous one loaded. Any exception raised inside their try blocks is
 * shown in a message box and not rethrown.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using CrystalDecisions.CrystalReports.Engine;

namespace MILELIN
{
	/// <summary>
	/// Description résumée de frmEditions.
	/// </summary>
	public partial class frmEditions : System.Windows.Forms.Form
	{
		#region "FONCTIONS DE GESTION DES EDITIONS"

		/// <summary>
		/// Prints the single payment order whose mandid equals paramid. The template and the header
		/// texts are chosen by SignProvRegion and, in region 2, also by the current language.
		/// </summary>
		private void Editions_Mandats_Single()
		{
			string g_sqlstring = "";

			try
			{
				// Lecture des paramètres
				System.Data.DataSet ds_signaletique = VariablesGlobales.Globales.dbFAEG.Get_Dataset("select * from signaletique order by signid");

				// Joins the order to its item, supplier and entry detail. The entrdetdocnum of the
				// first row later becomes MandNumero, so an empty result makes Rows[0] throw, and
				// the catch below turns that into a message box.
				g_sqlstring = "select * from mandats, items, customers,entries_items_details where entrdetid = mandentrid and mandsupid = custid and mandid = " + paramid + " and manditeid = cartid order by manddate desc, mandid desc";
				System.Data.DataSet ds_mandats = VariablesGlobales.Globales.dbFAEG.Get_Dataset(g_sqlstring);

				// Each row's mandmontlettr is overwritten in the in-memory table only, before
				// SetDataSource, so the report reads the amount spelled out in Dutch or French.
				// The language test is case-insensitive, so "nl" also selects Dutch.
				foreach (System.Data.DataRow dr in ds_mandats.Tables[0].Rows)
				{
					//   Monte le montant en lettres
					if (VariablesGlobales.Globales.CurrentLanguage.ToUpper().CompareTo("NL") == 0)
					{
						dr["mandmontlettr"] = AmountToLettres.Get_AmountToLettresNL("EUR", System.Convert.ToDouble(dr["mandmont"]), "###,###,##0.00", 0);
					}
					else
					{
						dr["mandmontlettr"] = AmountToLettres.Get_AmountToLettresFR("EUR", System.Convert.ToDouble(dr["mandmont"]), "###,###,##0.00", 0);
					}
				}

				// Regions 1 and 3 fix the template language whatever the user's language is, while
				// region 2 follows CurrentLanguage. Any other value matches no case, so nothing is
				// loaded here and the viewer is given rpdEditions as it already stands.
				switch (VariablesGlobales.Globales.dbFAEG.Signaletique.SignProvRegion) 
				{
					// ===================
					// Mandats Province FR
					// ===================
					case 1:
						// Load replaces the whole document, so the data source and every formula
						// field must be set after it. Values set before the Load would belong to
						// the previous document.
						rpdEditions.Load(VariablesGlobales.Globales.AppParam.appReportPath + @"Report_Mandats_Single_FR.rpt");
						rpdEditions.SetDataSource(ds_mandats.Tables[0]);

						// Formula texts are Crystal string literals: each value is wrapped in
						// single quotes with embedded quotes doubled, so L'Est becomes 'L''Est'.
						// The province and diocese ids come from the first signaletique row in
						// signid order.
						rpdEditions.DataDefinition.FormulaFields["MandProvince"].Text		= "'" + VariablesGlobales.Globales.Get_ParamProvince(System.Convert.ToInt64(ds_signaletique.Tables[0].Rows[0]["signfabrprovid"].ToString()), "FR").Replace("'","''").ToString() + "'";
						rpdEditions.DataDefinition.FormulaFields["MandDiocese"].Text		= "'" + VariablesGlobales.Globales.Get_ParamDiocese(System.Convert.ToInt64(ds_signaletique.Tables[0].Rows[0]["signfabrdiocid"].ToString()), "FR").Replace("'","''").ToString() + "'";
						// The parish line joins the French name and the locality, both uppercased,
						// with " A ". For example, Saint Martin and Namur give 'SAINT MARTIN A
						// NAMUR'.
						rpdEditions.DataDefinition.FormulaFields["MandFabrique"].Text		= "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrNameFR.ToUpper().Replace("'","''") + " A " + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrLoc.Replace("'","''").ToUpper() + "'";
						rpdEditions.DataDefinition.FormulaFields["MandCommune"].Text		= "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrLoc.Replace("'","''") + "'";
						rpdEditions.DataDefinition.FormulaFields["MandExercice"].Text		= "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "'";
						// Left blank on purpose, because the spelled-out amount reaches the report
						// through the mandmontlettr column filled above.
						rpdEditions.DataDefinition.FormulaFields["MandMontLettres"].Text	= "''";
						// Only the single-order printout sets MandNumero; the list printout has no
						// single document number to show.
						rpdEditions.DataDefinition.FormulaFields["MandNumero"].Text			= "'" + ds_mandats.Tables[0].Rows[0]["entrdetdocnum"] + "'";
						break;

					// ===================
					// Mandats Province NL
					// ===================
					case 3:
						// Dutch counterpart of region 1, with the same formula fields. Names come
						// from Get_ParamProvince and Get_ParamDiocese with "NL", and the joining
						// word is " AAN ".
						rpdEditions.Load(VariablesGlobales.Globales.AppParam.appReportPath + @"Report_Mandats_Single_NL.rpt");
						rpdEditions.SetDataSource(ds_mandats.Tables[0]);

						rpdEditions.DataDefinition.FormulaFields["MandProvince"].Text		= "'" + VariablesGlobales.Globales.Get_ParamProvince(System.Convert.ToInt64(ds_signaletique.Tables[0].Rows[0]["signfabrprovid"].ToString()), "NL").Replace("'","''").ToString() + "'";
						rpdEditions.DataDefinition.FormulaFields["MandDiocese"].Text		= "'" + VariablesGlobales.Globales.Get_ParamDiocese(System.Convert.ToInt64(ds_signaletique.Tables[0].Rows[0]["signfabrdiocid"].ToString()), "NL").Replace("'","''").ToString() + "'";
						rpdEditions.DataDefinition.FormulaFields["MandFabrique"].Text		= "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrNameNL.ToUpper().Replace("'","''") + " AAN " + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrLoc.Replace("'","''").ToUpper() + "'";
						rpdEditions.DataDefinition.FormulaFields["MandCommune"].Text		= "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrLoc.Replace("'","''") + "'";
						rpdEditions.DataDefinition.FormulaFields["MandExercice"].Text		= "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "'";
						rpdEditions.DataDefinition.FormulaFields["MandMontLettres"].Text	= "''";
						rpdEditions.DataDefinition.FormulaFields["MandNumero"].Text			= "'" + ds_mandats.Tables[0].Rows[0]["entrdetdocnum"] + "'";
						break;

					// ===================
					// Mandats non-Belgique
					// ===================
					case 2:
						// Region 2 reads province and diocese names straight from the dbSys tables
						// rather than through Get_ParamProvince/Get_ParamDiocese. It picks the nl
						// or fr name column to match the language and uses SignFabrName instead of
						// a language-specific name.
						if (VariablesGlobales.Globales.CurrentLanguage.ToUpper().CompareTo("NL") == 0)
						{
							rpdEditions.Load(VariablesGlobales.Globales.AppParam.appReportPath + @"Report_Mandats_Single_NL.rpt");
							rpdEditions.SetDataSource(ds_mandats.Tables[0]);

							rpdEditions.DataDefinition.FormulaFields["MandProvince"].Text		= "'" + VariablesGlobales.Globales.dbSys.Get_DatasetScalar("select provnamenl from provinces where provid = " + ds_signaletique.Tables[0].Rows[0]["signfabrprovid"]).Replace("'","''") + "'";
							rpdEditions.DataDefinition.FormulaFields["MandDiocese"].Text		= "'" + VariablesGlobales.Globales.dbSys.Get_DatasetScalar("select diocnamenl from dioceses where diocid = " + ds_signaletique.Tables[0].Rows[0]["signfabrdiocid"]).Replace("'","''") + "'";
							// The Dutch text here joins the name and the locality with " VAN ",
							// not the " AAN " used in region 3.
							rpdEditions.DataDefinition.FormulaFields["MandFabrique"].Text		= "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrName.ToUpper().Replace("'","''") + " VAN " + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrLoc.Replace("'","''").ToUpper() + "'";
							rpdEditions.DataDefinition.FormulaFields["MandCommune"].Text		= "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrLoc.Replace("'","''") + "'";
							rpdEditions.DataDefinition.FormulaFields["MandExercice"].Text		= "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "'";
							rpdEditions.DataDefinition.FormulaFields["MandMontLettres"].Text	= "''";
							rpdEditions.DataDefinition.FormulaFields["MandNumero"].Text			= "'" + ds_mandats.Tables[0].Rows[0]["entrdetdocnum"] + "'";
						
						}
						else // ===========
						{	 // FRENCH !! 
							 // ===========
							rpdEditions.Load(VariablesGlobales.Globales.AppParam.appReportPath + @"Report_Mandats_Single_FR.rpt");
							rpdEditions.SetDataSource(ds_mandats.Tables[0]);

							rpdEditions.DataDefinition.FormulaFields["MandProvince"].Text		= "'" + VariablesGlobales.Globales.dbSys.Get_DatasetScalar("select provnamefr from provinces where provid = " + ds_signaletique.Tables[0].Rows[0]["signfabrprovid"]).Replace("'","''") + "'";
							rpdEditions.DataDefinition.FormulaFields["MandDiocese"].Text		= "'" + VariablesGlobales.Globales.dbSys.Get_DatasetScalar("select diocnamefr from dioceses where diocid = " + ds_signaletique.Tables[0].Rows[0]["signfabrdiocid"]).Replace("'","''") + "'";
							rpdEditions.DataDefinition.FormulaFields["MandFabrique"].Text		= "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrName.ToUpper().Replace("'","''") + " A " + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrLoc.Replace("'","''").ToUpper() + "'";
							rpdEditions.DataDefinition.FormulaFields["MandCommune"].Text		= "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrLoc.Replace("'","''") + "'";
							rpdEditions.DataDefinition.FormulaFields["MandExercice"].Text		= "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "'";
							rpdEditions.DataDefinition.FormulaFields["MandMontLettres"].Text	= "''";
							rpdEditions.DataDefinition.FormulaFields["MandNumero"].Text			= "'" + ds_mandats.Tables[0].Rows[0]["entrdetdocnum"] + "'";
						}
						break;
				}

				// Affiche le document
				crvEditions.ReportSource = rpdEditions;
				// The viewer takes the fully configured document, and Refresh renders it with the
				// bound table and formula values.
				crvEditions.Refresh();
			}
			catch (System.Exception err)
			{
				// Query failures, a missing row, a missing template and a formula name absent from
				// the .rpt all end here. If the failure comes before ReportSource is assigned, the
				// viewer keeps its previous document.
				System.Windows.Forms.MessageBox.Show(err.Message + "\nImpossible de continuer !");
			}
		}


		/// <summary>
		/// Prints the orders whose ids are listed in paramlist, following the same flow as the
		/// single printout. It adds template choices for the multi layout and for diocese id 10,
		/// and sets no MandNumero formula.
		/// </summary>
		private void Editions_Mandats_Liste()
		{
			string g_sqlstring = "";

			try
			{
				// Lecture des paramètres
				System.Data.DataSet ds_signaletique = VariablesGlobales.Globales.dbFAEG.Get_Dataset("select * from signaletique order by signid");

				// paramlist passes through Get_SafeIdList, so only pieces that parse as whole
				// numbers reach the IN list. Orders are sorted newest date first, then by
				// descending id.
				g_sqlstring = "select * from mandats, items, customers,entries_items_details where entrdetid = mandentrid and mandsupid = custid and mandid in (" + Get_SafeIdList(paramlist) + ") and manditeid = cartid order by manddate desc, mandid desc";
				System.Data.DataSet ds_mandats = VariablesGlobales.Globales.dbFAEG.Get_Dataset(g_sqlstring);

				// Same in-memory spelling of each amount as in the single printout, done before
				// any template is bound.
				foreach (System.Data.DataRow dr in ds_mandats.Tables[0].Rows)
				{
					//   Monte le montant en lettres
					if (VariablesGlobales.Globales.CurrentLanguage.ToUpper().CompareTo("NL") == 0)
					{
						dr["mandmontlettr"] = AmountToLettres.Get_AmountToLettresNL("EUR", System.Convert.ToDouble(dr["mandmont"]), "###,###,##0.00", 0);
					}
					else
					{
						dr["mandmontlettr"] = AmountToLettres.Get_AmountToLettresFR("EUR", System.Convert.ToDouble(dr["mandmont"]), "###,###,##0.00", 0);
					}
				}

				switch (VariablesGlobales.Globales.dbFAEG.Signaletique.SignProvRegion) 
				{
					// ===================
					// Mandats Province FR
					// ===================
					case 1:
						// paramMulti is consulted only in region 1, where it chooses between the
						// multi and single FR layouts. The other branches ignore it.
						if (paramMulti)
						{
							rpdEditions.Load(VariablesGlobales.Globales.AppParam.appReportPath + @"Report_Mandats_Multi_FR.rpt");
						}
						else
						{
							rpdEditions.Load(VariablesGlobales.Globales.AppParam.appReportPath + @"Report_Mandats_Single_FR.rpt");
						}
						rpdEditions.SetDataSource(ds_mandats.Tables[0]);

						rpdEditions.DataDefinition.FormulaFields["MandProvince"].Text		= "'" + VariablesGlobales.Globales.Get_ParamProvince(System.Convert.ToInt64(ds_signaletique.Tables[0].Rows[0]["signfabrprovid"].ToString()), "FR").Replace("'","''").ToString() + "'";
						rpdEditions.DataDefinition.FormulaFields["MandDiocese"].Text		= "'" + VariablesGlobales.Globales.Get_ParamDiocese(System.Convert.ToInt64(ds_signaletique.Tables[0].Rows[0]["signfabrdiocid"].ToString()), "FR").Replace("'","''").ToString() + "'";
						rpdEditions.DataDefinition.FormulaFields["MandFabrique"].Text		= "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrNameFR.ToUpper().Replace("'","''") + " A " + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrLoc.Replace("'","''").ToUpper() + "'";
						rpdEditions.DataDefinition.FormulaFields["MandCommune"].Text		= "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrLoc.Replace("'","''") + "'";
						rpdEditions.DataDefinition.FormulaFields["MandExercice"].Text		= "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "'";
						rpdEditions.DataDefinition.FormulaFields["MandMontLettres"].Text	= "''";
						break;

					// ===================
					// Mandats Province NL
					// ===================
					case 3:
						// Region 3 always loads the single NL layout here, even when several ids
						// are listed.
						rpdEditions.Load(VariablesGlobales.Globales.AppParam.appReportPath + @"Report_Mandats_Single_NL.rpt");
						rpdEditions.SetDataSource(ds_mandats.Tables[0]);

						rpdEditions.DataDefinition.FormulaFields["MandProvince"].Text		= "'" + VariablesGlobales.Globales.Get_ParamProvince(System.Convert.ToInt64(ds_signaletique.Tables[0].Rows[0]["signfabrprovid"].ToString()), "NL").Replace("'","''").ToString() + "'";
						rpdEditions.DataDefinition.FormulaFields["MandDiocese"].Text		= "'" + VariablesGlobales.Globales.Get_ParamDiocese(System.Convert.ToInt64(ds_signaletique.Tables[0].Rows[0]["signfabrdiocid"].ToString()), "NL").Replace("'","''").ToString() + "'";
						rpdEditions.DataDefinition.FormulaFields["MandFabrique"].Text		= "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrNameNL.ToUpper().Replace("'","''") + " AAN " + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrLoc.Replace("'","''").ToUpper() + "'";
						rpdEditions.DataDefinition.FormulaFields["MandCommune"].Text		= "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrLoc.Replace("'","''") + "'";
						rpdEditions.DataDefinition.FormulaFields["MandExercice"].Text		= "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "'";
						rpdEditions.DataDefinition.FormulaFields["MandMontLettres"].Text	= "''";
						break;

					// ===================
					// Mandats non-Belgique
					// ===================
					case 2:
						if (VariablesGlobales.Globales.CurrentLanguage.ToUpper().CompareTo("NL") == 0)
						{
							rpdEditions.Load(VariablesGlobales.Globales.AppParam.appReportPath + @"Report_Mandats_Single_NL.rpt");
							rpdEditions.SetDataSource(ds_mandats.Tables[0]);

							// Same dbSys name lookups as the single printout's region 2, in the
							// Dutch columns.
							rpdEditions.DataDefinition.FormulaFields["MandProvince"].Text		= "'" + VariablesGlobales.Globales.dbSys.Get_DatasetScalar("select provnamenl from provinces where provid = " + ds_signaletique.Tables[0].Rows[0]["signfabrprovid"]).Replace("'","''") + "'";
							rpdEditions.DataDefinition.FormulaFields["MandDiocese"].Text		= "'" + VariablesGlobales.Globales.dbSys.Get_DatasetScalar("select diocnamenl from dioceses where diocid = " + ds_signaletique.Tables[0].Rows[0]["signfabrdiocid"]).Replace("'","''") + "'";
							rpdEditions.DataDefinition.FormulaFields["MandFabrique"].Text		= "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrName.ToUpper().Replace("'","''") + " VAN " + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrLoc.Replace("'","''").ToUpper() + "'";
							rpdEditions.DataDefinition.FormulaFields["MandCommune"].Text		= "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrLoc.Replace("'","''") + "'";
							rpdEditions.DataDefinition.FormulaFields["MandExercice"].Text		= "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "'";
							rpdEditions.DataDefinition.FormulaFields["MandMontLettres"].Text	= "''";
						
						}
						else // ===========
						{	 // FRENCH !! 
							 // ===========
							if (Get_DioceseId() == 10)
							{
								rpdEditions.Load(VariablesGlobales.Globales.AppParam.appReportPath + @"Report_Mandats_Executif_FR.rpt");
							}
							else
							{
								rpdEditions.Load(VariablesGlobales.Globales.AppParam.appReportPath + @"Report_Mandats_Single_FR.rpt");
							}
							rpdEditions.SetDataSource(ds_mandats.Tables[0]);

							rpdEditions.DataDefinition.FormulaFields["MandProvince"].Text		= "'" + VariablesGlobales.Globales.dbSys.Get_DatasetScalar("select provnamefr from provinces where provid = " + ds_signaletique.Tables[0].Rows[0]["signfabrprovid"]).Replace("'","''") + "'";
							rpdEditions.DataDefinition.FormulaFields["MandDiocese"].Text		= "'" + VariablesGlobales.Globales.dbSys.Get_DatasetScalar("select diocnamefr from dioceses where diocid = " + ds_signaletique.Tables[0].Rows[0]["signfabrdiocid"]).Replace("'","''") + "'";
							// In this branch the parish text gets a leading "CIR " before the
							// uppercased name, which the single-order printout does not add.
							rpdEditions.DataDefinition.FormulaFields["MandFabrique"].Text		= "'CIR " + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrName.ToUpper().Replace("'","''") + " A " + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrLoc.Replace("'","''").ToUpper() + "'";
							rpdEditions.DataDefinition.FormulaFields["MandCommune"].Text		= "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrLoc.Replace("'","''") + "'";
							rpdEditions.DataDefinition.FormulaFields["MandExercice"].Text		= "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "'";
							rpdEditions.DataDefinition.FormulaFields["MandMontLettres"].Text	= "''";
						}
						break;
				}

				// Affiche le document
				crvEditions.ReportSource = rpdEditions;
				crvEditions.Refresh();
			}
			catch (System.Exception err)
			{
				System.Windows.Forms.MessageBox.Show(err.Message + "\nImpossible de continuer !");
			}
		}


		/// <summary>
		/// Prints type-3 entries of the SignPeriode year with Header and Footer subreports. Each
		/// entry's year is taken from entrdate through Access's format(...,"YYYY").
		/// </summary>
		private void Editions_Journal_Code_OnDate()
		{
			string g_sqlstring = "";
			// Runs before the try block, so a SignPeriode that is not an integer throws out of the
			// method instead of reaching the message box. It passes one less than SignPeriode, as
			// a string.
			VariablesGlobales.Globales.Set_Diaries_Solde_OnDate((System.Convert.ToInt32(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode) - 1).ToString());
			
			try
			{
				// Sums the entries of diary paramid from years before paramperiode by comparing
				// four-digit year texts; text order matches numeric order only while both sides
				// have four digits. A null paramperiode is treated as an empty string.
				string solde = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalar("select sum(entrttc) as solde from entries_items where entrdiaid = " + paramid + 
					" and format(entrdate," + '"' + "YYYY" + '"' + ") < '" + (paramperiode ?? "").Replace("'","''") + "'");
				// An empty scalar is replaced by zero written in the file's amount format.
				if (solde.Length == 0) 
				{
					solde = 0.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
				}

				// The == test compares references, since CultureInfo has no == overload, so Dutch
				// is chosen only when the UI culture is the very DutchCulture instance.
				if (System.Threading.Thread.CurrentThread.CurrentUICulture == VariablesGlobales.Globales.DutchCulture)
				{
					rpdEditions.Load(VariablesGlobales.Globales.AppParam.appReportPath + @"Report_Journal_Code_NL.rpt");
					rpdEditions.DataDefinition.FormulaFields["Formule_Exercice"].Text		= "'Financieel dagboek gesorteerd per dagboek - Boekjaar " + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "'";
				}
				else
				{
					rpdEditions.Load(VariablesGlobales.Globales.AppParam.appReportPath + @"Report_Journal_Code.rpt");
					rpdEditions.DataDefinition.FormulaFields["Formule_Exercice"].Text		= "'Journaux bancaires triés par journaux - Exercice " + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "'";
				}
				// The parish name keeps its case here and has its quotes doubled for the Crystal
				// string literal.
				rpdEditions.DataDefinition.FormulaFields["Formule_NomFabrique"].Text		= "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrName.Replace("'","''") + "'";
				// The print stamp is today's date in the file's DateFormat, then " - " and the
				// 24-hour time.
				rpdEditions.DataDefinition.FormulaFields["FormulePrintDate"].Text = "'" + System.DateTime.Now.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.DateFormat) + " - "
					+ System.DateTime.Now.ToString("HH:mm:ss") + "'";

				// Every entry of every diary from earlier years, whatever its type, feeds the
				// Header subreport. The Footer set below uses <= and so adds the current year.
				g_sqlstring = "select * from entries_items,diaries where entrdiaid = diaryid and format(entrdate," + '"' + "YYYY" + '"' + ") < '" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "'";
				System.Data.DataSet ds_report_report = VariablesGlobales.Globales.dbFAEG.Get_Dataset(g_sqlstring);

				g_sqlstring = "select * from entries_items,diaries where entrdiaid = diaryid and format(entrdate," + '"' + "YYYY" + '"' + ") <= '" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "'";
				System.Data.DataSet ds_report_footer = VariablesGlobales.Globales.dbFAEG.Get_Dataset(g_sqlstring);

				// Main rows are type-3 entries of the current year, each left-joined to its diary,
				// its supplier and, through entrpaieid, to another entry. iif takes the linked
				// entry's document number when it is non-empty and the entry's own otherwise. Left
				// joins keep entries that have no diary, supplier or linked entry, and Access
				// requires the nested parentheses for chained joins.
				g_sqlstring = "select c.custname,d.*,iif(i.entrdocnum <> '',i.entrdocnum,e.entrdocnum) as entrdocnum,e.entrdate,e.entrnumextr,e.entrnumoper,e.entrttc,e.entrttcaff,e.entrcomment"
					+ " from ((entries_items e left join diaries d on e.entrdiaid = d.diaryid) left join customers c on e.entrsupid = c.custid) left join entries_items i on e.entrpaieid = i.entrid "
					+ " where format(e.entrdate," + '"' + "YYYY" + '"' + ") = '" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "' and e.entrtype = 3 order by e.entrdate,e.entrnumextr,e.entrnumoper";
				System.Data.DataSet ds_report = VariablesGlobales.Globales.dbFAEG.Get_Dataset(g_sqlstring);

				Double solde_todo = 0;

				// For each row, diaryamount is replaced in memory by the formatted total of that
				// diary's type-3 entries from earlier years. The query runs once per row, so rows
				// of the same diary get the same figure. A row whose left-joined diaryid is null
				// makes Convert.ToInt64 throw on the empty string.
				foreach (System.Data.DataRow dr in ds_report.Tables[0].Rows)
				{
					solde_todo = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(entrttc) from entries_items where entrdiaid = " + System.Convert.ToInt64(dr["diaryid"].ToString()) + 
						" and format(entries_items.entrdate," + '"' + "YYYY" + '"' + ") < '" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "' and entrtype = 3");
					dr["diaryamount"] = solde_todo.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
				}

				// Both templates must contain subreports named Header and Footer. Each subreport
				// gets its own table, bound after the main source.
				rpdEditions.SetDataSource(ds_report.Tables[0]);
				rpdEditions.OpenSubreport("Header").SetDataSource(ds_report_report.Tables[0]);
				rpdEditions.OpenSubreport("Footer").SetDataSource(ds_report_footer.Tables[0]);

				crvEditions.ReportSource = rpdEditions;
				crvEditions.Refresh();
			}
			catch (System.Exception err)
			{
				System.Windows.Forms.MessageBox.Show(err.Message + "\nImpossible de continuer !");
			}
		}


		/// <summary>
		/// Same journal printout, but entries are selected by their entrperiod column instead of
		/// the entrdate year, and the balance helper is Set_Diaries_SoldeOnPeriode. It has no
		/// per-diary carry-forward loop, print-date formula or linked document number.
		/// </summary>
		private void Editions_Journal_Code_OnPeriode()
		{
			string g_sqlstring = "";
			// Like the date variant, this runs outside the try block, so a non-numeric SignPeriode
			// escapes the message box.
			VariablesGlobales.Globales.Set_Diaries_SoldeOnPeriode((System.Convert.ToInt32(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode) - 1).ToString());

			try
			{

				// entrperiod is compared as text with the quoted paramperiode, and an empty result
				// is replaced by a formatted zero below.
				string solde = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalar("select sum(entrttc) as solde from entries_items where entrdiaid = " + paramid + " and entrperiod < '" + (paramperiode ?? "").Replace("'","''") + "'");
				if (solde.Length == 0) 
				{
					solde = 0.ToString(VariablesGlobales.Globales.dbFAEG.Signaletique.AmountFormat);
				}
				
				if (System.Threading.Thread.CurrentThread.CurrentUICulture == VariablesGlobales.Globales.DutchCulture)
				{
					rpdEditions.Load(VariablesGlobales.Globales.AppParam.appReportPath + @"Report_Journal_Code_NL.rpt");
					rpdEditions.DataDefinition.FormulaFields["Formule_Exercice"].Text		= "'Gesorteerd per dagboek - Boekjaar " + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "'";
				}
				else
				{
					rpdEditions.Load(VariablesGlobales.Globales.AppParam.appReportPath + @"Report_Journal_Code.rpt");
					rpdEditions.DataDefinition.FormulaFields["Formule_Exercice"].Text		= "'Trié par journal - Exercice " + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "'";
				}
				rpdEditions.DataDefinition.FormulaFields["Formule_NomFabrique"].Text		= "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrName.Replace("'","''") + "'";

				// Header takes periods strictly before SignPeriode and Footer takes those up to
				// and including it, both across all entry types.
				g_sqlstring = "select * from entries_items,diaries where entrdiaid = diaryid and entrperiod < '" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "'";
				System.Data.DataSet ds_report_report = VariablesGlobales.Globales.dbFAEG.Get_Dataset(g_sqlstring);

				g_sqlstring = "select * from entries_items,diaries where entrdiaid = diaryid and entrperiod <= '" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "'";
				System.Data.DataSet ds_report_footer = VariablesGlobales.Globales.dbFAEG.Get_Dataset(g_sqlstring);

				// Main rows are type-3 entries of exactly SignPeriode, with diary and supplier
				// left-joined, ordered by date, extract number and operation number. Their
				// diaryamount is the value read from the diaries table.
				g_sqlstring = "select * from (entries_items left join diaries on entries_items.entrdiaid = diaries.diaryid)"
					+ " left join customers on entries_items.entrsupid = customers.custid where entries_items.entrperiod='" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "' and entrtype = 3 order by entrdate,entrnumextr,entrnumoper";
				System.Data.DataSet ds_report = VariablesGlobales.Globales.dbFAEG.Get_Dataset(g_sqlstring);

				// Same binding order and subreport names as the date variant.
				rpdEditions.SetDataSource(ds_report.Tables[0]);
				rpdEditions.OpenSubreport("Header").SetDataSource(ds_report_report.Tables[0]);
				rpdEditions.OpenSubreport("Footer").SetDataSource(ds_report_footer.Tables[0]);

				crvEditions.ReportSource = rpdEditions;
				crvEditions.Refresh();
			}
			catch (System.Exception err)
			{
				System.Windows.Forms.MessageBox.Show(err.Message + "\nImpossible de continuer !");
			}
		}

		// Ne garde que les identifiants numériques de la liste
		private static string Get_SafeIdList(string list)
		{
			// Null gives an empty string. Otherwise each comma-separated piece is trimmed and kept
			// only if long.TryParse accepts it, then written back from the parsed value, which
			// drops leading zeros and a plus sign. For example, " 007,abc, -3,,+4" becomes
			// "7,-3,4", and if nothing parses the result is empty.
			if (list == null)
			{
				return "";
			}
			System.Collections.ArrayList ids = new System.Collections.ArrayList();
			foreach (string item in list.Split(','))
			{
				long id;
				if (long.TryParse(item.Trim(), out id))
				{
					ids.Add(id.ToString());
				}
			}
			// ArrayList.ToArray(typeof(string)) returns an Array whose runtime type is string[],
			// so the cast succeeds and string.Join receives the ids in input order.
			return string.Join(",", (string[])ids.ToArray(typeof(string)));
		}

		#endregion
	}
}
