/*
 * Builds Crystal Reports editions on the form's shared rpdEditions document and shows them in the
 * crvEditions viewer. It also offers to refresh budget amounts before printing. Each report method
 * follows the same order: load a .rpt template, query the database through dbFAEG for the current
 * period in Signaletique.SignPeriode, bind the result tables as data sources, fill formula fields
 * with quoted text, then hand the document to the viewer and refresh it. Loading must come first
 * because it replaces the template with its formula fields and subreports. The two Maintain
 * methods only query budget status rows and, on confirmation, open frmAutoBudgets modally for the
 * period.
 */
using System;
using System.Data;
using System.Resources;
using System.Windows.Forms;
using System.Xml.Serialization;
using CrystalDecisions.CrystalReports.Engine;
using VariablesGlobales;

namespace MILELIN
{
	public partial class frmEditions : System.Windows.Forms.Form
	{
		/// <summary>
		/// Prints the official budget modifications with a summary balance. Unlike the other
		/// editions it has no try/catch, so a failed load, a missing signaletique row or a bad
		/// identifier throws to the caller. paramreg picks the template: 1 uses the FR template, 2
		/// and 3 both use the 01 template, and any other value loads nothing, leaving whatever
		/// rpdEditions already held.
		/// </summary>
		private void Editions_BudgetsModif_Officiels(int paramreg)
		{
			// Runs before any query, with the current period; the reads of budgets_items_modif
			// below use the same period.
			VariablesGlobales.Globales.Set_Items_BudgetsModif((VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode));

			// charge le modèle de document par rapport adéquat
			switch (paramreg)
			{
			    case 1 :
				    rpdEditions.Load(VariablesGlobales.Globales.AppParam.appReportPath + "Report_Budgets_ModifOff_FR.rpt");
				    break;
			    case 3 :
				    rpdEditions.Load(VariablesGlobales.Globales.AppParam.appReportPath + "Report_Budgets_ModifOff01.rpt");
				    break;
			    case 2 :
				    rpdEditions.Load(VariablesGlobales.Globales.AppParam.appReportPath + "Report_Budgets_ModifOff01.rpt");
				    break;
			}

			// Reads the first signaletique row. An empty table makes Rows[0] throw, and an empty
			// or non-numeric SignFabrDiocId or SignFabrProvId makes Convert.ToInt64 throw a
			// FormatException.
			DataSet cDs = VariablesGlobales.Globales.dbFAEG.Get_Dataset("select * from signaletique");
			VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrDioc = VariablesGlobales.Globales.Get_ParamDiocese(System.Convert.ToInt64(cDs.Tables[0].Rows[0]["SignFabrDiocId"].ToString()));

			// Formula text must be a Crystal string literal, so each value is wrapped in single
			// quotes and embedded quotes are doubled: a value a'b becomes 'a''b'. The FR and NL
			// variants feed paired fields such as FormuleDiocese and FormuleDiocese2.
			rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleDiocese"].Text = "'" + VariablesGlobales.Globales.Get_ParamDiocese(System.Convert.ToInt64(cDs.Tables[0].Rows[0]["SignFabrDiocId"].ToString()), "FR").Replace("'", "''") + "'";
			rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleDiocese2"].Text = "'" + VariablesGlobales.Globales.Get_ParamDiocese(System.Convert.ToInt64(cDs.Tables[0].Rows[0]["SignFabrDiocId"].ToString()), "NL").Replace("'", "''") + "'";
			rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleProvince"].Text = "'" + VariablesGlobales.Globales.Get_ParamProvince(System.Convert.ToInt64(cDs.Tables[0].Rows[0]["SignFabrProvId"].ToString()), "FR").Replace("'", "''") + "'";
			rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleProvince2"].Text = "'" + VariablesGlobales.Globales.Get_ParamProvince(System.Convert.ToInt64(cDs.Tables[0].Rows[0]["SignFabrProvId"].ToString()), "NL").Replace("'", "''") + "'";
			rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleCommune"].Text = "'" + cDs.Tables[0].Rows[0]["signfabrloc"].ToString().Replace("'", "''") + "'";
			rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleParoisse"].Text = "'" + cDs.Tables[0].Rows[0]["signfabrnamefr"].ToString().Replace("'", "''") + "'";
			rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleParoisse2"].Text = "'" + cDs.Tables[0].Rows[0]["signfabrnamenl"].ToString().Replace("'", "''") + "'";
			rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleExercice"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode.Replace("'", "''") + "'";
			rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleNomCourt"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrName.Replace("'", "''") + "'";
			rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["FormuleExercice"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "'";

			// Increases and decreases go to separate subreports. Rows with budgmodmont > 0 feed
			// DepensesP, rows below zero feed DepensesM, and rows equal to zero appear in neither.
			// The same split is repeated for carttype 1 into RecettesP and RecettesM.
			string strRQ = "select cartnum,cartcla,cartnamebudfr,cartnamebudnl,cartbudgact,budgmodmont from budgets_items_modif,items where budgmoditeid = cartid and carttype = 2 and cartdeleted = false";
			strRQ = strRQ + " and budgmodperiode = '" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode.Replace("'", "''") + "' and budgmodmont > 0 order by cartnum";
			// cDs is reused for each query, so SetDataSource is called right after each fetch,
			// before cDs is overwritten.
			cDs = VariablesGlobales.Globales.dbFAEG.Get_Dataset(strRQ);
			rpdEditions.Subreports["DepensesP"].SetDataSource(cDs.Tables[0]);
			// Negating the amount in SQL makes decreases print as positive numbers, e.g. a stored
			// -250 shows as 250; the alias keeps the field name the subreport expects.
			strRQ = "select cartnum,cartcla,cartnamebudfr,cartnamebudnl,cartbudgact,(-budgmodmont) as budgmodmont from budgets_items_modif,items where budgmoditeid = cartid and carttype = 2 and cartdeleted = false";
			strRQ = strRQ + " and budgmodperiode = '" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode.Replace("'", "''") + "' and budgmodmont < 0 order by cartnum";
			cDs = VariablesGlobales.Globales.dbFAEG.Get_Dataset(strRQ);
			rpdEditions.Subreports["DepensesM"].SetDataSource(cDs.Tables[0]);

			strRQ = "select cartnum,cartcla,cartnamebudfr,cartnamebudnl,cartbudgact,budgmodmont from budgets_items_modif,items where budgmoditeid = cartid and carttype = 1 and cartdeleted = false";
			strRQ = strRQ + " and budgmodperiode = '" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode.Replace("'", "''") + "' and budgmodmont > 0 order by cartnum";
			cDs = VariablesGlobales.Globales.dbFAEG.Get_Dataset(strRQ);
			rpdEditions.Subreports["RecettesP"].SetDataSource(cDs.Tables[0]);
			strRQ = "select cartnum,cartcla,cartnamebudfr,cartnamebudnl,cartbudgact,(-budgmodmont) as budgmodmont from budgets_items_modif,items where budgmoditeid = cartid and carttype = 1 and cartdeleted = false";
			strRQ = strRQ + " and budgmodperiode = '" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode.Replace("'", "''") + "' and budgmodmont < 0 order by cartnum";
			cDs = VariablesGlobales.Globales.dbFAEG.Get_Dataset(strRQ);
			rpdEditions.Subreports["RecettesM"].SetDataSource(cDs.Tables[0]);

			// The balance is computed here rather than from the subreports: for each carttype,
			// total = initial budget + sum of increases - sum of negated decreases. Example:
			// receipts with initial 1000, increases 200 and decreases stored as -50 give 1000 +
			// 200 - 50 = 1150; expenses 900 + 100 - 30 = 970; Solde = 1150 - 970 = 180.
			double wBudgetI = 0;
			double wRecettes = 0;
			double wDepenses = 0;
			// wBudgetI is a scratch value reused for each partial sum, while wRecettes and
			// wDepenses carry the running totals. Initial amounts come from
			// budgets_items_details.budgdetbudact, not from the modification table.
			wBudgetI = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(budgdetbudact) as total from budgets_items_details,items where budgdetiteid = cartid and carttype = 1 and budgdetperiode = '" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode.Replace("'", "''") + "'");
			wRecettes = wBudgetI;
			// The pattern "###,###,##0.00" always gives two decimals and at least one integer
			// digit, using the current culture's separators. For example, 1150 prints as 1,150.00
			// under an English culture.
			rpdEditions.Subreports["Balance"].DataDefinition.FormulaFields["BudInitRec"].Text = "'" + wBudgetI.ToString("###,###,##0.00") + "'";
			wBudgetI = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(budgmodmont) as total from budgets_items_modif,items where budgmoditeid = cartid and carttype = 1 and budgmodperiode = '" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode.Replace("'", "''") + "' and budgmodmont > 0");
			wRecettes = wRecettes + wBudgetI;
			rpdEditions.Subreports["Balance"].DataDefinition.FormulaFields["RecettesP"].Text = "'" + wBudgetI.ToString("###,###,##0.00") + "'";
			// sum(-budgmodmont) over the negative rows yields a positive figure, so it is
			// subtracted from the running total and printed unsigned.
			wBudgetI = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(-budgmodmont) as total from budgets_items_modif,items where budgmoditeid = cartid and carttype = 1 and budgmodperiode = '" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode.Replace("'", "''") + "' and budgmodmont < 0");
			wRecettes = wRecettes - wBudgetI;
			rpdEditions.Subreports["Balance"].DataDefinition.FormulaFields["RecettesM"].Text = "'" + wBudgetI.ToString("###,###,##0.00") + "'";
			rpdEditions.Subreports["Balance"].DataDefinition.FormulaFields["RecettesTot"].Text = "'" + wRecettes.ToString("###,###,##0.00") + "'";
			wBudgetI = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(budgdetbudact) as total from budgets_items_details,items where budgdetiteid = cartid and carttype = 2 and budgdetperiode = '" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode.Replace("'", "''") + "'");
			wDepenses = wBudgetI;
			rpdEditions.Subreports["Balance"].DataDefinition.FormulaFields["BudInitDep"].Text = "'" + wBudgetI.ToString("###,###,##0.00") + "'";
			wBudgetI = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(budgmodmont) as total from budgets_items_modif,items where budgmoditeid = cartid and carttype = 2 and budgmodperiode = '" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode.Replace("'", "''") + "' and budgmodmont > 0");
			wDepenses = wDepenses + wBudgetI;
			rpdEditions.Subreports["Balance"].DataDefinition.FormulaFields["DepensesP"].Text = "'" + wBudgetI.ToString("###,###,##0.00") + "'";
			wBudgetI = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(-budgmodmont) as total from budgets_items_modif,items where budgmoditeid = cartid and carttype = 2 and budgmodperiode = '" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode.Replace("'", "''") + "' and budgmodmont < 0");
			wDepenses = wDepenses - wBudgetI;
			rpdEditions.Subreports["Balance"].DataDefinition.FormulaFields["DepensesM"].Text = "'" + wBudgetI.ToString("###,###,##0.00") + "'";
			rpdEditions.Subreports["Balance"].DataDefinition.FormulaFields["DepensesTot"].Text = "'" + wDepenses.ToString("###,###,##0.00") + "'";

			// wRecettes is reused to hold the final balance, the receipts total minus the expenses
			// total; a negative result prints with a leading minus sign.
			wRecettes = wRecettes - wDepenses;
			rpdEditions.Subreports["Balance"].DataDefinition.FormulaFields["Solde"].Text = "'" + wRecettes.ToString("###,###,##0.00") + "'";

			// Assigning the source and refreshing come last so the viewer renders the fully
			// parameterised document.
			crvEditions.ReportSource = rpdEditions;
			crvEditions.Refresh();

		}
		/// <summary>
		/// Asks whether the realised amounts in the budget should be updated when budgets_items has
		/// rows for the current period with budgstatutdef false and budgstatut below 3. The prompt
		/// appears once per matching row, so several rows for the same period give several prompts.
		/// Each Yes opens frmAutoBudgets in "CPT" mode for that row's period, and No is the default
		/// button.
		/// </summary>
		private void Editions_BudgetsSaisie_Maintain()
		{
			DataSet cDs = VariablesGlobales.Globales.dbFAEG.Get_Dataset("select budgperiode from budgets_items where budgperiode = '" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode.Replace("'", "''") + "' and budgstatutdef = false and budgstatut < 3 order by budgperiode");
			// An empty result skips the prompt; both the table count and the row count are checked
			// before any row is read.
			if (cDs.Tables.Count > 0)
			{
				if (cDs.Tables[0].Rows.Count > 0)
				{
					System.Windows.Forms.DialogResult Msg;
					frmAutoBudgets LocalForm;
					foreach (DataRow LocalRow in cDs.Tables[0].Rows)
					{
						Msg = System.Windows.Forms.MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab012", "Les montants réalisés renseignés dans le budget doivent être mis à jour.") + "\n" + VariablesGlobales.Globales.Get_Translation(RM, "msgLab011", "Voulez-vous mettre ces montants à jour ?"), VariablesGlobales.Globales.Get_Translation(RM, "msgLab013", "Editions"), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
						if (Msg == System.Windows.Forms.DialogResult.Yes)
						{
							// Redraws this form after the message box closes, so it is repainted
							// before the modal dialog blocks the thread.
							base.Refresh();
							LocalForm = new frmAutoBudgets("CPT",LocalRow["budgperiode"].ToString());
							// ShowDialog blocks until the user closes frmAutoBudgets; Close runs
							// only after the dialog has returned.
							LocalForm.ShowDialog();
							LocalForm.Close();
						}
					}
				}
			}

		}
		/// <summary>
		/// Performs the same check as the realised-amount prompt but on budgstatutmod. It asks once
		/// whatever the row count and opens frmAutoBudgets in "BUDMODM1" mode with the period of
		/// the first row only. The caption is the form's own title rather than a translated label.
		/// </summary>
		private void Editions_BudgetsBudM1_Maintain()
		{
			DataSet cDs = VariablesGlobales.Globales.dbFAEG.Get_Dataset("select budgperiode from budgets_items where budgperiode = '" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode.Replace("'", "''") + "' and budgstatutmod = false and budgstatut < 3 order by budgperiode");
			if (cDs.Tables.Count > 0)
			{
				if (cDs.Tables[0].Rows.Count > 0)
				{
					System.Windows.Forms.DialogResult Msg;
					Msg = System.Windows.Forms.MessageBox.Show(VariablesGlobales.Globales.Get_Translation(RM, "msgLab033", "Les montants de la colonne 'Budget - 1' portés au budget doivent être mis à jour.") + "\n" + VariablesGlobales.Globales.Get_Translation(RM, "msgLab034", "Voulez-vous mettre ces montants à jour ?"), this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
					if (Msg == System.Windows.Forms.DialogResult.Yes)
					{
						base.Refresh();
						frmAutoBudgets LocalForm;
						LocalForm = new frmAutoBudgets("BUDMODM1", cDs.Tables[0].Rows[0]["budgperiode"].ToString());
						LocalForm.ShowDialog();
						LocalForm.Close();
					}
				}
			}
		}
		/// <summary>
		/// Prints the entry listings for the period, grouped by item. NL selects the Dutch template
		/// and matching labels; every other language gets the French ones.
		/// </summary>
		private void Editions_Intercalaires()
		{
			try
			{
				// CompareTo returning 0 means the upper-cased language code equals "NL" exactly:
				// "nl" matches, "NL-BE" does not.
				if (VariablesGlobales.Globales.CurrentLanguage.ToUpper().CompareTo("NL") == 0)
				{
					rpdEditions.Load(VariablesGlobales.Globales.AppParam.appReportPath + "Report_Items_Interc_NL.rpt");
				}
				else
				{
					rpdEditions.Load(VariablesGlobales.Globales.AppParam.appReportPath + "Report_Items_Interc_FR.rpt");
				}

				string strRQ;
				// Joins items, entries and entry details so each detail line carries its item
				// number and both item names. The sort on carttype, cartnum, entrdate and
				// entrdocnum gives rows in item order, then date and document order within each
				// item.
				strRQ = "select carttype,cartnum,cartnamefr,cartnamenl,entrdate,entrdocnum,entrduedate,entrdetbase,entrdetbaseaff,entrdetcomment";
				strRQ = strRQ + " from items,entries_items,entries_items_details where entrid = entrdetdocid ";
				strRQ = strRQ + "and cartid = entrdetiteid and entrperiod = '" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode.Replace("'", "''") + "'";
				strRQ = strRQ + " order by carttype,cartnum,entrdate,entrdocnum";

				DataSet cDs = VariablesGlobales.Globales.dbFAEG.Get_Dataset(strRQ);
				rpdEditions.SetDataSource(cDs.Tables[0]);

				if (VariablesGlobales.Globales.CurrentLanguage.ToUpper().CompareTo("NL") == 0)
				{
					rpdEditions.DataDefinition.FormulaFields["Commune"].Text = "'" + "Gemeente  van " + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrLoc.Replace("'", "''") + "'";
					rpdEditions.DataDefinition.FormulaFields["Fabrique"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrName.Replace("'", "''") + "'";
					rpdEditions.DataDefinition.FormulaFields["Exercice"].Text = "'" + "Boekjaar " + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "'";
				}
				else
				{
					rpdEditions.DataDefinition.FormulaFields["Commune"].Text = "'" + "Commune de " + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrLoc.Replace("'", "''") + "'";
					rpdEditions.DataDefinition.FormulaFields["Fabrique"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrName.Replace("'", "''") + "'";
					rpdEditions.DataDefinition.FormulaFields["Exercice"].Text = "'" + "Exercice " + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "'";
				}
				crvEditions.ReportSource = rpdEditions;
				crvEditions.Refresh();
			}
			catch (Exception ex)
			{
				// Any failure, such as a missing template or a query error, is reported in a
				// message box, and the lines that set the viewer source are skipped.
				MessageBox.Show(ex.Message + "\nImpossible de continuer !");
			}
		}
		/// <summary>
		/// type selects both the title and the custtype filter: 1 lists debtors and 2 suppliers.
		/// Any other value leaves the title empty but still queries custtype equal to that value.
		/// Rows with custsyst other than 0 are excluded.
		/// </summary>
		private void Editions_CustSuppList(long type)
		{
			try
			{
				string strRQ;
				string strTitle;
				strTitle = "";
				switch (type)
				{
					case 1:
						strTitle = "Liste des débiteurs";
						break;
					case 2:
						strTitle = "Liste des fournisseurs";
						break;
				}
				rpdEditions.Load(VariablesGlobales.Globales.AppParam.appReportPath + "Report_List_CustAndSuppl.rpt");
				// Set after Load because loading replaces the template's formula fields.
				rpdEditions.DataDefinition.FormulaFields["ListTitre"].Text = "'" + strTitle + "'";
				// type is numeric, so it is concatenated without quotes.
				strRQ = "select custid,custtype,custrubid,custactid,custcode,custname,custadr01,custadr02,custadrnum,custpoco,custloc,custstate,custcountry,custtele,custfax,custgsm,custemail,custurl,custvatnum,custnatreg,custnatnum,custiban,custbic,custbankname,custbankagenc from customers where custsyst = 0 and custtype = " + type + " order by custcode";
				DataSet cDs;
				cDs = VariablesGlobales.Globales.dbFAEG.Get_Dataset(strRQ);
				rpdEditions.SetDataSource(cDs.Tables[0]);
				crvEditions.ReportSource = rpdEditions;
				crvEditions.Refresh();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message + "\nImpossible de continuer !");
			}
		}
		/// <summary>
		/// Lists the items whose carttype equals paramid, with names and notes in the UI language.
		/// The SQL aliases map the FR or NL columns to the same names, such as cartnamecpt and
		/// cartnamebud, so one template serves both languages.
		/// </summary>
		private void Editions_ItemsList()
		{
			try
			{
				rpdEditions.Load(VariablesGlobales.Globales.AppParam.appReportPath + "List_Items_List.rpt");

				DataSet cDs;
				if (VariablesGlobales.Globales.CurrentLanguage.ToUpper().CompareTo("NL") == 0)
				{
					cDs = VariablesGlobales.Globales.dbFAEG.Get_Dataset("select cartnum,cartnamenl as cartnamecpt,cartinfonl as cartinfocpt,cartnamebudnl as cartnamebud,cartinfobudnl as cartinfobud,cartcomm,cartword,cartmemo " + "from items where carttype = " + paramid + " and cartdeleted = false order by cartnum");
				}
				else
				{
					cDs = VariablesGlobales.Globales.dbFAEG.Get_Dataset("select cartnum,cartnamefr as cartnamecpt,cartinfofr as cartinfocpt,cartnamebudfr as cartnamebud,cartinfobudfr as cartinfobud,cartcomm,cartword,cartmemo " + "from items where carttype = " + paramid + " and cartdeleted = false order by cartnum");
				}
				rpdEditions.SetDataSource(cDs.Tables[0]);
				// SignProvRegion decides the label language: 1 is always French, 3 is always
				// Dutch, and 2 follows the current UI language. Any other value leaves the
				// template's own formula text. The print stamp uses DateTime.Now in the current
				// culture's short date and time formats.
				switch (VariablesGlobales.Globales.dbFAEG.Signaletique.SignProvRegion)
				{
					case 1 :
						rpdEditions.DataDefinition.FormulaFields["FormuleNomFabrique"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrLoc.Replace("'", "''") + "'";
						rpdEditions.DataDefinition.FormulaFields["DateImpression"].Text = "'Imprimé le " + System.DateTime.Now.ToShortDateString() + " à " + System.DateTime.Now.ToShortTimeString() + "'";
						rpdEditions.DataDefinition.FormulaFields["TitreBudget"].Text = "'Aux budgets'";
						rpdEditions.DataDefinition.FormulaFields["TitreCompte"].Text = "'Aux comptes'";
						break ;
					case 2 :
						if (VariablesGlobales.Globales.CurrentLanguage.ToUpper().CompareTo("NL") == 0)
						{
							rpdEditions.DataDefinition.FormulaFields["FormuleNomFabrique"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrLoc.Replace("'", "''") + "'";
							rpdEditions.DataDefinition.FormulaFields["DateImpression"].Text = "'" + "Drukwerk " + System.DateTime.Now.ToShortDateString() + " - " + System.DateTime.Now.ToShortTimeString() + "'";
							rpdEditions.DataDefinition.FormulaFields["TitreBudget"].Text = "'" + "Voor de begroting" + "'";
							rpdEditions.DataDefinition.FormulaFields["TitreCompte"].Text = "'" + "Voor de rekeningen" + "'";
						}
						else
						{
							rpdEditions.DataDefinition.FormulaFields["FormuleNomFabrique"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrLoc.Replace("'", "''") + "'";
							rpdEditions.DataDefinition.FormulaFields["DateImpression"].Text = "'Imprimé le " + System.DateTime.Now.ToShortDateString() + " à " + System.DateTime.Now.ToShortTimeString() + "'";
							rpdEditions.DataDefinition.FormulaFields["TitreBudget"].Text = "'Aux budgets'";
							rpdEditions.DataDefinition.FormulaFields["TitreCompte"].Text = "'Aux comptes'";
						}
						break ;
					case 3 :
						rpdEditions.DataDefinition.FormulaFields["FormuleNomFabrique"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrLoc.Replace("'", "''") + "'";
						rpdEditions.DataDefinition.FormulaFields["DateImpression"].Text = "'" + "Drukwerk " + System.DateTime.Now.ToShortDateString() + " - " + System.DateTime.Now.ToShortTimeString() + "'";
						rpdEditions.DataDefinition.FormulaFields["TitreBudget"].Text = "'" + "Voor de begroting" + "'";
						rpdEditions.DataDefinition.FormulaFields["TitreCompte"].Text = "'" + "Voor de rekeningen" + "'";
						break ;
				}

				crvEditions.ReportSource = rpdEditions;
				crvEditions.Refresh();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message + "\nImpossible de continuer !");
			}
		}
		/// <summary>
		/// Prints the deliberations of the given type for the current period, newest first by
		/// delibid. paramid maps to the subject label: 0 Budgets, 1 Comptes, 2 budget
		/// modifications, 3 budget reallocations. Any other value leaves wItem empty, giving "Objet
		/// :  - exercice ...".
		/// </summary>
		private void Editions_Deliberation(long paramid)
		{
			string wItem;
			wItem = "";
			try
			{
				// Both language branches load the same template.
				if (VariablesGlobales.Globales.CurrentLanguage.ToUpper().CompareTo("NL") == 0)
				{
					rpdEditions.Load(VariablesGlobales.Globales.AppParam.appReportPath + "Report_Delibe_Compte.rpt");
				}
				else
				{
					rpdEditions.Load(VariablesGlobales.Globales.AppParam.appReportPath + "Report_Delibe_Compte.rpt");
				}

				// paramid is used both as the delibtype filter and, below, to choose the subject
				// label, so the printed subject always matches the rows selected.
				DataSet cDs = VariablesGlobales.Globales.dbFAEG.Get_Dataset("select * from deliberations_memo where delibtype = " + paramid + " and delibperiode = '" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode.Replace("'", "''") + "' order by delibid desc");
				rpdEditions.SetDataSource(cDs.Tables[0]);
				rpdEditions.SetDataSource(cDs.Tables[0]);
				switch (paramid)
				{
					case 0 :
						wItem = "Budgets";
						break ;
					case 1 :
						wItem = "Comptes";
						break ;
					case 2 :
						wItem = "Modifications budgétaires";
						break ;
					case 3 :
						wItem = "Réaffectations budgétaires";
						break ;
				}
				// Each signaletique column is read with its own query, taking the first column of
				// the first row. An empty signaletique table throws inside the try and ends in the
				// error message. The period shown here comes from the signperiod column in the
				// database, not from the in-memory SignPeriode used for the filter.
				rpdEditions.DataDefinition.FormulaFields["DelibObjet"].Text = "' Objet : " + wItem + " - exercice " + VariablesGlobales.Globales.dbFAEG.Get_Dataset("select signperiod from signaletique").Tables[0].Rows[0][0].ToString().Replace("'", "''") + "'";
				rpdEditions.DataDefinition.FormulaFields["DelibFabrique"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Get_Dataset("select signfabrnamefr from signaletique").Tables[0].Rows[0][0].ToString().Replace("'", "''") + "'";
				rpdEditions.DataDefinition.FormulaFields["DelibExercice"].Text = "'Exercice " + VariablesGlobales.Globales.dbFAEG.Get_Dataset("select signperiod from signaletique").Tables[0].Rows[0][0].ToString().Replace("'", "''") + "'";
				// Role labels such as (Président) are appended inside the quoted literal, so they
				// follow the escaped name within the same Crystal string.
				rpdEditions.DataDefinition.FormulaFields["DelibPresName"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Get_Dataset("select signprename from signaletique").Tables[0].Rows[0][0].ToString().Replace("'", "''") + " (Président)'";
				rpdEditions.DataDefinition.FormulaFields["DelibTresName"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Get_Dataset("select signtresname from signaletique").Tables[0].Rows[0][0].ToString().Replace("'", "''") + " (Trésorier)'";
				rpdEditions.DataDefinition.FormulaFields["DelibSecName"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Get_Dataset("select signsecname from signaletique").Tables[0].Rows[0][0].ToString().Replace("'", "''") + " (Secrétaire)'";
				rpdEditions.DataDefinition.FormulaFields["DelibAutName1"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Get_Dataset("select signautname1 from signaletique").Tables[0].Rows[0][0].ToString().Replace("'", "''") + "'";
				rpdEditions.DataDefinition.FormulaFields["DelibAutName2"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Get_Dataset("select signautname2 from signaletique").Tables[0].Rows[0][0].ToString().Replace("'", "''") + "'";
				rpdEditions.DataDefinition.FormulaFields["DelibAutName3"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Get_Dataset("select signautname3 from signaletique").Tables[0].Rows[0][0].ToString().Replace("'", "''") + "'";
				rpdEditions.DataDefinition.FormulaFields["DelibAutName4"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Get_Dataset("select signautname4 from signaletique").Tables[0].Rows[0][0].ToString().Replace("'", "''") + "'";
				rpdEditions.DataDefinition.FormulaFields["DelibAutName5"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Get_Dataset("select signautname5 from signaletique").Tables[0].Rows[0][0].ToString().Replace("'", "''") + "'";
				rpdEditions.DataDefinition.FormulaFields["DelibAutName6"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Get_Dataset("select signautname6 from signaletique").Tables[0].Rows[0][0].ToString().Replace("'", "''") + "'";

				crvEditions.ReportSource = rpdEditions;
				crvEditions.Refresh();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message + "\nImpossible de continuer !");
			}
		}
	}
}
