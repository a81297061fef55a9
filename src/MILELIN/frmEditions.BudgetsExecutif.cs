/*
 * Builds and shows the executive budget report in the form's Crystal Reports viewer. It loads a
 * fixed report file into rpdEditions, reads the first signaletique row and the current period, and
 * pushes text values into named formula fields of the subreports Page_00, Page_01, Recettes_01 and
 * Depenses_01 to _03. The four item tables are bound as data sources, and the totals are computed
 * by separate SUM queries on the items table. Every formula value is written as a quoted Crystal
 * string literal with apostrophes doubled. The report is attached to crvEditions only after every
 * formula has been set.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using VariablesGlobales;

namespace MILELIN
{
	/// <summary>
	/// Description résumée de frmEditions.
	/// </summary>
	public partial class frmEditions : System.Windows.Forms.Form
	{

		/// <summary>
		/// paramreg is compared only against 1, which adds a province-based heading to Depenses_01.
		/// Everything else runs the same for any value. The method depends on rpdEditions,
		/// crvEditions and RM belonging to the form. It also reads Globales.dbFAEG with its
		/// Signaletique already loaded, and SignPeriode must be a string that Convert.ToInt32 can
		/// parse, otherwise a FormatException is thrown before anything is shown.
		/// </summary>
		private void Editions_Budgets_Executif(int paramreg)
		{

			// Each label is looked up through Globales.Get_Translation with the resource manager
			// RM and a message key, and the third argument is the French text given alongside the
			// key.
			string MotSecretaire="";
			string MotBourgmestre="";
			string MotGreffier="";
			string MotPresident="";

			// These hold period labels as strings. For a period of "10", lyear is "10", lyear2 is
			// "9", and both lyear1 and lyear3 are "8".
			string lyear1,lyear,lyear2,lyear3;

            
			MotSecretaire=Globales.Get_Translation(RM,"msgLab002","Secrétaire");
			MotBourgmestre=Globales.Get_Translation(RM,"msgLab003","Bourgmestre");
			MotGreffier=Globales.Get_Translation(RM,"msgLab004","Greffier");
			MotPresident=Globales.Get_Translation(RM,"msgLab005","Président");
			// Convert.ToInt32 parses SignPeriode before subtracting. A non-numeric period throws
			// here, and a null period makes Convert.ToInt32 return 0, which gives "-2".
			lyear1=Convert.ToString(Convert.ToInt32(Globales.dbFAEG.Signaletique.SignPeriode)-2);
			lyear=Globales.dbFAEG.Signaletique.SignPeriode;


			lyear2=Convert.ToString(Convert.ToInt32(Globales.dbFAEG.Signaletique.SignPeriode)-1);
			lyear3=Convert.ToString(Convert.ToInt32(Globales.dbFAEG.Signaletique.SignPeriode)-2);

            
			// This runs with the current period before any query on items or budgets_items further
			// down.
			Globales.Set_Items_Budgets(Globales.dbFAEG.Signaletique.SignPeriode);

			clsOptions options=new clsOptions(Globales.dbFAEG.connection);
            	
			clsDeliberation delib=new clsDeliberation(Globales.dbFAEG.connection,Globales.dbFAEG.Signaletique.SignPeriode,0);
			string sql="";
			// Only Rows[0] is used, so with "order by signid" the row with the lowest signid
			// supplies all parish data. An empty signaletique table makes the Rows[0] accesses
			// below throw.
			DataSet ds=Globales.dbFAEG.Get_Dataset("select * from signaletique order by signid");
				int Signfabrdiocid=(int)Convert.ToInt64(ds.Tables[0].Rows[0]["signfabrdiocid"].ToString());
				// The report file is loaded from the configured report folder. Every
				// Subreports[...] and FormulaFields[...] name used below must exist in this .rpt,
				// or the lookup fails at run time.
				rpdEditions.Load(Globales.AppParam.appReportPath + "Report_Budgets_Officiels02_Executif_Auto.rpt") ;
		
			double dtemp=0;

			// Information sur le diocese

			Globales.dbFAEG.Signaletique.SignFabrDioc=Globales.Get_ParamDiocese(Convert.ToInt64(ds.Tables[0].Rows[0]["SignFabrDiocId"].ToString())).Replace("'","''");
			// The diocese name is written back into the shared Signaletique object with its
			// apostrophes already doubled, so any later reader of SignFabrDioc gets the escaped
			// form. The next lines wrap each value in single quotes so Crystal treats the formula
			// as a string literal, and they double inner apostrophes so a name like d'Arc stays
			// one literal instead of ending early.
			rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleDiocese"].Text="'" + Globales.Get_ParamDiocese(Convert.ToInt64(ds.Tables[0].Rows[0]["SignFabrDiocId"].ToString()),"FR").Replace("'","''") + "'";
			rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleProvince"].Text="'" + Globales.Get_ParamProvince(Convert.ToInt64(ds.Tables[0].Rows[0]["SignFabrProvId"].ToString()),"FR").Replace("'","''") + "'";
			rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleCommune"].Text="'" + ds.Tables[0].Rows[0]["signfabrloc"].ToString().Replace("'","''") + "'";
			// The postal code is the only Page_00 field from the row whose apostrophes are not
			// doubled before quoting.
			rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleCP"].Text="'" + ds.Tables[0].Rows[0]["signfabrpoco"].ToString() + "'";
		// Street and number are joined with one space into a single literal. Each part is escaped
		// separately before the join.
		rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleAdr"].Text="'" + ds.Tables[0].Rows[0]["signfabradrrue"].ToString().Replace("'","''") + " " + ds.Tables[0].Rows[0]["signfabradrnum"].ToString().Replace("'","''") + "'";
			rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleParoisse"].Text="'" + ds.Tables[0].Rows[0]["signfabrnamefr"].ToString().Replace("'","''") + "'";
			rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleParoisse2"].Text="'" + ds.Tables[0].Rows[0]["signfabrnamenl"].ToString().Replace("'","''") + "'";
			// The period goes in as stored, with no escaping and no arithmetic.
			rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleExercice"].Text="'" + Globales.dbFAEG.Signaletique.SignPeriode + "'";

            // The first argument of Get_Titre is a string key, and the mayor title below passes
            // the list "1,5,6". The returned title is escaped like the other Page_00 texts.
            rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleSecretaireTitre"].Text = "'" + Get_Titre(  "4", "Le secrétaire").Replace("'","''") + "'";
            rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormulePresidentTitre"].Text = "'" + Get_Titre(  "3", "Le Président").Replace("'","''") + "'";
            rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleDirecteurTitre"].Text = "'" + Get_Titre(  "2", "Le Directeur général").Replace("'","''") + "'";
            rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleBourgmestreTitre"].Text = "'" + Get_Titre("1,5,6", "Le bourgmestre").Replace("'","''") + "'";


	
			// Donnees generales
			rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["AnneeN"].Text="'(" + (Convert.ToInt32(Globales.dbFAEG.Signaletique.SignPeriode)-1).ToString() + ")'";
			// Page_01's year labels run one year behind the period and are wrapped in parentheses.
			// For period 10, AnneeN is "(9)", AnneeN-1 is "(8)" and AnneeN-2 is "(7)". The
			// Recettes and Depenses headers use lyear, which is the period itself.
			rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["AnneeN-1"].Text="'(" + (Convert.ToInt32(Globales.dbFAEG.Signaletique.SignPeriode)-2).ToString() + ")'";
			rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["AnneeN-2"].Text="'(" + (Convert.ToInt32(Globales.dbFAEG.Signaletique.SignPeriode)-3).ToString() + ")'";

			// Boni - Subsides

			// Excedent
			clsExcedent exc;
			// When SignDiocSocId equals 10, clsExcedent gets ArtR12002 and ArtD23002 as its second
			// and fourth article arguments instead of ArtR20 and ArtD52. Art19 and ArtD51 are
			// passed in both branches.
			if (Globales.dbFAEG.Signaletique.SignDiocSocId!=10) {					
				exc=new clsExcedent(Globales.dbFAEG.connection,Globales.dbFAEG.Signaletique.SignPeriode,Globales.Art19,Globales.ArtR20,Globales.ArtD51,Globales.ArtD52);
				} else {
				exc=new clsExcedent(Globales.dbFAEG.connection,Globales.dbFAEG.Signaletique.SignPeriode,Globales.Art19,Globales.ArtR12002,Globales.ArtD51,Globales.ArtD23002);
				}
			// Load must run before any of the exc properties below are read, since they are
			// formatted right after.
			exc.Load();
				
			// The format "###,###,##0.00" always shows two decimals and at least one integer
			// digit, with separators taken from the current culture. For example, 1234567.891
			// becomes "1,234,567.89" under an English culture, 0 becomes "0.00", and a negative
			// value keeps its minus sign.
			rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["BoniCptN-1"].Text="'" + exc.BoniCompte.ToString("###,###,##0.00") + "'";
			rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["SubsN-1"].Text="'" + exc.SoldeSubsideRecevoirPenultieme.ToString("###,###,##0.00") + "'";
			rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["SubsN-2"].Text="'" + exc.SoldeSubsideRecevoirAnte.ToString("###,###,##0.00") + "'";
				
			rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["BoniBudN"].Text="'" + exc.BoniBudget.ToString("###,###,##0.00") + "'";
			rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["Art52"].Text="'" + exc.CreditArticle52.ToString("###,###,##0.00") + "'";
				
			dtemp=200; 

			// Deficit figures are set unconditionally next to the boni figures, so both appear
			// with whatever values exc computed, including 0.00.
			rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["DefCptN-1"].Text="'" + exc.DeficitCompte.ToString("###,###,##0.00") + "'";
			rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["DefBudN"].Text="'" + exc.DeficitBudget.ToString("###,###,##0.00") + "'";
			rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["Art20"].Text="'" + exc.CreditArticle20.ToString("###,###,##0.00") + "'";
				
			rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["TotalA"].Text="'" + exc.TotalA.ToString("###,###,##0.00") + "'";
			rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["TotalB"].Text="'" + exc.TotalB.ToString("###,###,##0.00") + "'";

			// Only one of Boni and Mali is filled. Boni wins when BoniPresume is positive, and
			// Mali is set only when BoniPresume is not positive and MaliPresume is. When both are
			// zero or negative, neither formula is touched and the report shows the text stored in
			// the .rpt.
			if (exc.BoniPresume>0) {
				rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["Boni"].Text="'" + exc.BoniPresume.ToString("###,###,##0.00") + "'";
				} else {
				if (exc.MaliPresume>0) {
					rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["Mali"].Text="'" + exc.MaliPresume.ToString("###,###,##0.00") + "'";
					}
				}
		
			// Justificatifs
			DataSet dsJustif;
			// This query selects nine columns, but only the four justification texts are read
			// below. The period is matched as a quoted string against budgperiode.
			dsJustif=Globales.dbFAEG.Get_Dataset("select budgjust01,budgjust02,budgjust03,budgjust04,budgsubspen,budgsubsant,budgreliq,budgart20,budgart52 from budgets_items where budgperiode = '" + Globales.dbFAEG.Signaletique.SignPeriode + "'");
			// With no budgets_items row for the period, the four Justificatif formulas keep their
			// design-time text. If several rows match, only the first is used.
			if (dsJustif.Tables[0].Rows.Count>0) {
				// Apostrophes are doubled before the line breaks are changed. Each CR and each LF
				// is replaced by "<br>" separately, so a Windows CRLF pair becomes "<br><br>".
				rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["Justificatif01"].Text="'" + dsJustif.Tables[0].Rows[0]["budgjust01"].ToString().Replace("'","''").Replace("\r","<br>").Replace("\n","<br>") + "'";
				rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["Justificatif02"].Text="'" + dsJustif.Tables[0].Rows[0]["budgjust02"].ToString().Replace("'","''").Replace("\r","<br>").Replace("\n","<br>") + "'";
				rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["Justificatif03"].Text="'" + dsJustif.Tables[0].Rows[0]["budgjust03"].ToString().Replace("'","''").Replace("\r","<br>").Replace("\n","<br>")  + "'";
				rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["Justificatif04"].Text="'" + dsJustif.Tables[0].Rows[0]["budgjust04"].ToString().Replace("'","''").Replace("\r","<br>").Replace("\n","<br>") + "'";
				}

			// Recettes
			// Tableau des recettes ORDINAIRES
			sql="select carttype,cartcha,cartniv,cartcla,cartnum,cartpageco,cartnamebudfr as cartnamefr,cartnamebudnl as cartnamenl,cartrealact,cartrealmin1,cartbudgact,cartbudgmin1,cartbudgmod01,cartbudgmod02,cartecart,cartecartpct,cartnumgroup from items where carttype = 1 and cartvisbud = 0 and cartdeleted = false order by cartnum";
  			// The query selects the receipt rows: carttype 1, visible in the budget (cartvisbud 0)
  			// and not deleted, sorted by cartnum. The budget names are aliased to cartnamefr and
  			// cartnamenl, which are the same column names the expense queries return.
  			DataSet ds1=Globales.dbFAEG.Get_Dataset(sql);
			// OpenSubreport returns the Recettes_01 subreport document, and the DataTable becomes
			// its row source. The header formulas that follow are set on the same subreport.
			rpdEditions.OpenSubreport("Recettes_01").SetDataSource(ds1.Tables[0]);
			rpdEditions.Subreports["Recettes_01"].DataDefinition.FormulaFields["FormuleRecettesExercice"].Text="'" + lyear + "'";
			rpdEditions.Subreports["Recettes_01"].DataDefinition.FormulaFields["FormuleRecettesExercicePenult"].Text="'" + lyear2 + "'";
			rpdEditions.Subreports["Recettes_01"].DataDefinition.FormulaFields["FormuleRecettesExerciceAntPen"].Text="'" + lyear3 + "'";
	
			// Totaux ordinaires
			
			dtemp=Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartrealmin1) as total from items where cartcla = 10 and cartdeleted = false");
			// Each receipt total is its own SUM over every non-deleted item of class 10 or 11,
			// independent of carttype and cartvisbud, so a total can include rows that the
			// Recettes_01 table does not list. Class 10 feeds the "Ord" formulas and class 11
			// feeds the "Ext" ones, for four columns: cartrealmin1, cartbudgmin1, cartbudgact and
			// cartbudgmod01.
			rpdEditions.Subreports["Recettes_01"].DataDefinition.FormulaFields["FormuleRealOrd"].Text="'" + dtemp.ToString("###,###,##0.00") + "'";
			
			dtemp=Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartrealmin1) as total from items where cartcla = 11 and cartdeleted = false");
			rpdEditions.Subreports["Recettes_01"].DataDefinition.FormulaFields["FormuleRealExt"].Text="'" + dtemp.ToString("###,###,##0.00") + "'";
			
			dtemp=Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmin1) as total from items where cartcla = 10 and cartdeleted = false");
			rpdEditions.Subreports["Recettes_01"].DataDefinition.FormulaFields["FormuleBudgMin1Ord"].Text="'" + dtemp.ToString("###,###,##0.00") + "'";
			
			dtemp=Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmin1) as total from items where cartcla = 11 and cartdeleted = false");
			rpdEditions.Subreports["Recettes_01"].DataDefinition.FormulaFields["FormuleBudgMin1Ext"].Text="'" + dtemp.ToString("###,###,##0.00") + "'";
			
			dtemp=Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgact) as total from items where cartcla = 10 and cartdeleted = false");
			rpdEditions.Subreports["Recettes_01"].DataDefinition.FormulaFields["FormuleBudgOrd"].Text="'" + dtemp.ToString("###,###,##0.00") + "'";
			
			dtemp=Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgact) as total from items where cartcla = 11 and cartdeleted = false");
			rpdEditions.Subreports["Recettes_01"].DataDefinition.FormulaFields["FormuleBudgExt"].Text="'" + dtemp.ToString("###,###,##0.00") + "'";
			
			dtemp=Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmod01) as total from items where cartcla = 10 and cartdeleted = false");
			rpdEditions.Subreports["Recettes_01"].DataDefinition.FormulaFields["FormuleMod01ROrd"].Text="'" + dtemp.ToString("###,###,##0.00") + "'";
			
			dtemp=Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmod01) as total from items where cartcla = 11 and cartdeleted = false");
			rpdEditions.Subreports["Recettes_01"].DataDefinition.FormulaFields["FormuleMod01RExt"].Text="'" + dtemp.ToString("###,###,##0.00") + "'";
			
			// With paramreg equal to 1, the Depenses_01 modification title is built from "La
			// province de " and the province name, looked up again from the signaletique row's
			// SignFabrProvId.
			if (paramreg==1) {
				rpdEditions.Subreports["Depenses_01"].DataDefinition.FormulaFields["FormuleDepensesTitreModif"].Text="'La province de " + Globales.Get_ParamProvince(Convert.ToInt64(ds.Tables[0].Rows[0]["SignFabrProvId"].ToString()),"FR").Replace("'","''") + "'";
				}
			
			// Tableau des dépenses ORDINAIRES EN COURS DE SERVICE
			
			sql="select carttype,cartcha,cartniv,cartcla,cartnum,cartpageco,cartnamefr,cartnamenl,cartrealact,cartrealmin1,cartbudgact,cartbudgmin1,cartbudgmod01,cartbudgmod02,cartecart,cartecartpct,cartnumgroup from items where carttype = 2 and cartpageco >= 21 and cartpageco <= 29 and cartvisbud = 0 and cartdeleted = false order by cartnum";
			// Depenses_01 is bound to the expense rows (carttype 2) whose cartpageco lies between
			// 21 and 29 inclusive, with the same visibility and deletion filters as the receipts.
			DataSet ds2=Globales.dbFAEG.Get_Dataset(sql);
			rpdEditions.OpenSubreport("Depenses_01").SetDataSource(ds2.Tables[0]);
			rpdEditions.Subreports["Depenses_01"].DataDefinition.FormulaFields["FormuleDepensesExerciceAntPen"].Text="'" + lyear3 + "'";
			rpdEditions.Subreports["Depenses_01"].DataDefinition.FormulaFields["FormuleDepensesExercicePenult"].Text="'" + lyear2 + "'";
			rpdEditions.Subreports["Depenses_01"].DataDefinition.FormulaFields["FormuleDepensesExercice"].Text="'" + lyear + "'";
			rpdEditions.Subreports["Depenses_01"].DataDefinition.FormulaFields["FormuleDepensesTitreModif"].Text="'Province'";
			
			// Tableau des dépenses ORDINAIRES EN COURS DE SERVICE - totaux
			sql="select carttype,cartcha,cartniv,cartcla,cartnum,cartpageco,cartnamefr,cartnamenl,cartrealact,cartrealmin1,cartbudgact,cartbudgmod01,cartbudgmod02,cartecart,cartecartpct,cartnumgroup from items where carttype = 2 and cartpageco >= 31 and cartpageco <= 39 and cartvisbud = 0 and cartdeleted = false order by cartnum";
			DataSet ds3=Globales.dbFAEG.Get_Dataset(sql);

			
			dtemp=Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartrealmin1) as total from items where cartcla = 12 and cartdeleted = false");
			// The Depenses_01 totals come in groups T01 to T05, one group per class from 12 to 16
			// in order. Each group has four SUMs, on cartrealmin1, cartbudgmin1, cartbudgact and
			// cartbudgmod01.
			rpdEditions.Subreports["Depenses_01"].DataDefinition.FormulaFields["T01Real"].Text="'" + dtemp.ToString("###,###,##0.00") + "'";
			
			dtemp=Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmin1) as total from items where cartcla = 12 and cartdeleted = false");
			rpdEditions.Subreports["Depenses_01"].DataDefinition.FormulaFields["T01BudMin1"].Text="'" + dtemp.ToString("###,###,##0.00") + "'";
			
			dtemp=Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgact) as total from items where cartcla = 12 and cartdeleted = false");
			rpdEditions.Subreports["Depenses_01"].DataDefinition.FormulaFields["T01BudAct"].Text="'" + dtemp.ToString("###,###,##0.00") + "'";
			
			dtemp=Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmod01) as total from items where cartcla = 12 and cartdeleted = false");
			rpdEditions.Subreports["Depenses_01"].DataDefinition.FormulaFields["T01BudMod"].Text="'" + dtemp.ToString("###,###,##0.00") + "'";
			
			dtemp=Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartrealmin1) as total from items where cartcla = 13 and cartdeleted = false");
			rpdEditions.Subreports["Depenses_01"].DataDefinition.FormulaFields["T02Real"].Text="'" + dtemp.ToString("###,###,##0.00") + "'";
			
			dtemp=Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmin1) as total from items where cartcla = 13 and cartdeleted = false");
			rpdEditions.Subreports["Depenses_01"].DataDefinition.FormulaFields["T02BudMin1"].Text="'" + dtemp.ToString("###,###,##0.00") + "'";
			
			dtemp=Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgact) as total from items where cartcla = 13 and cartdeleted = false");
			rpdEditions.Subreports["Depenses_01"].DataDefinition.FormulaFields["T02BudAct"].Text="'" + dtemp.ToString("###,###,##0.00") + "'";
			
			dtemp=Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmod01) as total from items where cartcla = 13 and cartdeleted = false");
			rpdEditions.Subreports["Depenses_01"].DataDefinition.FormulaFields["T02BudMod"].Text="'" + dtemp.ToString("###,###,##0.00") + "'";
			
			dtemp=Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartrealmin1) as total from items where cartcla = 14 and cartdeleted = false");
			rpdEditions.Subreports["Depenses_01"].DataDefinition.FormulaFields["T03Real"].Text="'" + dtemp.ToString("###,###,##0.00") + "'";
			
			dtemp=Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmin1) as total from items where cartcla = 14 and cartdeleted = false");
			rpdEditions.Subreports["Depenses_01"].DataDefinition.FormulaFields["T03BudMin1"].Text="'" + dtemp.ToString("###,###,##0.00") + "'";
			
			dtemp=Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgact) as total from items where cartcla = 14 and cartdeleted = false");
			rpdEditions.Subreports["Depenses_01"].DataDefinition.FormulaFields["T03BudAct"].Text="'" + dtemp.ToString("###,###,##0.00") + "'";
			
			dtemp=Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmod01) as total from items where cartcla = 14 and cartdeleted = false");
			rpdEditions.Subreports["Depenses_01"].DataDefinition.FormulaFields["T03BudMod"].Text="'" + dtemp.ToString("###,###,##0.00") + "'";
			
			dtemp=Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartrealmin1) as total from items where cartcla = 15 and cartdeleted = false");
			rpdEditions.Subreports["Depenses_01"].DataDefinition.FormulaFields["T04Real"].Text="'" + dtemp.ToString("###,###,##0.00") + "'";
			
			dtemp=Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmin1) as total from items where cartcla = 15 and cartdeleted = false");
			rpdEditions.Subreports["Depenses_01"].DataDefinition.FormulaFields["T04BudMin1"].Text="'" + dtemp.ToString("###,###,##0.00") + "'";
			
			dtemp=Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgact) as total from items where cartcla = 15 and cartdeleted = false");
			rpdEditions.Subreports["Depenses_01"].DataDefinition.FormulaFields["T04BudAct"].Text="'" + dtemp.ToString("###,###,##0.00") + "'";
			
			dtemp=Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmod01) as total from items where cartcla = 15 and cartdeleted = false");
			rpdEditions.Subreports["Depenses_01"].DataDefinition.FormulaFields["T04BudMod"].Text="'" + dtemp.ToString("###,###,##0.00") + "'";
			
			dtemp=Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartrealmin1) as total from items where cartcla = 16 and cartdeleted = false");
			rpdEditions.Subreports["Depenses_01"].DataDefinition.FormulaFields["T05Real"].Text="'" + dtemp.ToString("###,###,##0.00") + "'";
			
			dtemp=Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmin1) as total from items where cartcla = 16 and cartdeleted = false");
			rpdEditions.Subreports["Depenses_01"].DataDefinition.FormulaFields["T05BudMin1"].Text="'" + dtemp.ToString("###,###,##0.00") + "'";
			
			dtemp=Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgact) as total from items where cartcla = 16 and cartdeleted = false");
			rpdEditions.Subreports["Depenses_01"].DataDefinition.FormulaFields["T05BudAct"].Text="'" + dtemp.ToString("###,###,##0.00") + "'";
			
			dtemp=Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmod01) as total from items where cartcla = 16 and cartdeleted = false");
			rpdEditions.Subreports["Depenses_01"].DataDefinition.FormulaFields["T05BudMod"].Text="'" + dtemp.ToString("###,###,##0.00") + "'";

			// Tableau des dépenses de l'exercice propre - services ordinaires
			sql="select carttype,cartcha,cartniv,cartcla,cartnum,cartpageco,cartnamefr,cartnamenl,cartrealact,cartrealmin1,cartbudgact,cartbudgmin1,cartbudgmod01,cartbudgmod02,cartecart,cartecartpct,cartnumgroup from items where carttype = 2 and cartpageco >= 31 and cartpageco <= 39 and cartvisbud = 0 and cartdeleted = false order by cartnum";
			// Depenses_02 takes expense rows with cartpageco 31 to 39. Its totals below use
			// classes 17 (T01) and 18 (T02).
			DataSet ds5=Globales.dbFAEG.Get_Dataset(sql);
			rpdEditions.OpenSubreport("Depenses_02").SetDataSource(ds5.Tables[0]);
			rpdEditions.Subreports["Depenses_02"].DataDefinition.FormulaFields["FormuleDepensesExerciceAntPen"].Text="'" + lyear3 + "'";
			rpdEditions.Subreports["Depenses_02"].DataDefinition.FormulaFields["FormuleDepensesExercicePenult"].Text="'" + lyear2 + "'";
			rpdEditions.Subreports["Depenses_02"].DataDefinition.FormulaFields["FormuleDepensesExercice"].Text="'" + lyear + "'";
			
			// Tableau des dépenses de l'exercice propre - services ordinaires - totaux
			
			dtemp=Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartrealmin1) as total from items where cartcla = 17 and cartdeleted = false");
			rpdEditions.Subreports["Depenses_02"].DataDefinition.FormulaFields["T01Real"].Text="'" + dtemp.ToString("###,###,##0.00") + "'";
			
			dtemp=Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmin1) as total from items where cartcla = 17 and cartdeleted = false");
			// This formula name is spelled "T01Budmin1" and the one for T02 is "T02Budmin1", so
			// they must match the fields as named in Depenses_02, which differ in case from
			// Depenses_01's "BudMin1".
			rpdEditions.Subreports["Depenses_02"].DataDefinition.FormulaFields["T01Budmin1"].Text="'" + dtemp.ToString("###,###,##0.00") + "'";
			
			dtemp=Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgact) as total from items where cartcla = 17 and cartdeleted = false");
			rpdEditions.Subreports["Depenses_02"].DataDefinition.FormulaFields["T01BudAct"].Text="'" + dtemp.ToString("###,###,##0.00") + "'";
			
			dtemp=Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmod01) as total from items where cartcla = 17 and cartdeleted = false");
			rpdEditions.Subreports["Depenses_02"].DataDefinition.FormulaFields["T01BudMod"].Text="'" + dtemp.ToString("###,###,##0.00") + "'";
			
			dtemp=Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartrealmin1) as total from items where cartcla = 18 and cartdeleted = false");
			rpdEditions.Subreports["Depenses_02"].DataDefinition.FormulaFields["T02Real"].Text="'" + dtemp.ToString("###,###,##0.00") + "'";
			
			dtemp=Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmin1) as total from items where cartcla = 18 and cartdeleted = false");
			rpdEditions.Subreports["Depenses_02"].DataDefinition.FormulaFields["T02Budmin1"].Text="'" + dtemp.ToString("###,###,##0.00") + "'";
			
			dtemp=Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgact) as total from items where cartcla = 18 and cartdeleted = false");
			rpdEditions.Subreports["Depenses_02"].DataDefinition.FormulaFields["T02BudAct"].Text="'" + dtemp.ToString("###,###,##0.00") + "'";
			
			dtemp=Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmod01) as total from items where cartcla = 18 and cartdeleted = false");
			rpdEditions.Subreports["Depenses_02"].DataDefinition.FormulaFields["T02BudMod"].Text="'" + dtemp.ToString("###,###,##0.00") + "'";

			// Tableau des DEPENSES EXTRAORDINAIRES pour ordre
			sql="select carttype,cartcha,cartniv,cartcla,cartnum,cartpageco,cartnamefr,cartnamenl,cartrealact,cartrealmin1,cartbudgact,cartbudgmin1,cartbudgmod01,cartbudgmod02,cartecart,cartecartpct,cartnumgroup from items where carttype = 2 and cartpageco >= 41 and cartpageco <= 49 and cartvisbud = 0 and cartdeleted = false order by cartnum";
			// Depenses_03 takes expense rows with cartpageco 41 to 49. Besides its own headers, it
			// carries the grouped totals and the overall receipt/expense comparison.
			DataSet ds4=Globales.dbFAEG.Get_Dataset(sql);
			rpdEditions.OpenSubreport("Depenses_03").SetDataSource(ds4.Tables[0]);
			rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleDepensesExerciceAntPen"].Text="'" + lyear3 + "'";
			rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleDepensesExercicePenult"].Text="'" + lyear2 + "'";
			rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleExercice"].Text="'" + lyear + "'";
			rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleDepensesExercicePenult"].Text="'" + lyear2 + "'";
			// FormuleLieu is set to a fixed literal, not to the commune read from signaletique.
			rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleLieu"].Text="'Commune'";
			// The print date comes from the local clock and is formatted with the current
			// culture's long date pattern.
			rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleDate"].Text="'" + DateTime.Now.ToLongDateString() + "'";
			
	

			// The Depenses_03 totals group classes as follows: T01 covers 12 to 16, T02 covers 17
			// and 18, T03 covers class 19 alone, and T04 covers 12 to 19. Each group is computed
			// for the same four columns. When no SUM returns null, T04 equals T01 plus T02 plus
			// T03, because the class sets split 12 to 19 with no overlap.
			dtemp=Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartrealmin1) as total from items where cartcla in(12,13,14,15,16) and cartdeleted = false");
			rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["T01Real"].Text="'" + dtemp.ToString("###,###,##0.00") + "'";
			
			dtemp=Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartrealmin1) as total from items where cartcla in(17,18) and cartdeleted = false");
			rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["T02Real"].Text="'" + dtemp.ToString("###,###,##0.00") + "'";
			
			dtemp=Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartrealmin1) as total from items where cartcla in(19) and cartdeleted = false");
			rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["T03Real"].Text="'" + dtemp.ToString("###,###,##0.00") + "'";
			
			dtemp=Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartrealmin1) as total from items where cartcla in(12,13,14,15,16,17,18,19) and cartdeleted = false");
			rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["T04Real"].Text="'" + dtemp.ToString("###,###,##0.00") + "'";

			
			dtemp=Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmin1) as total from items where cartcla in(12,13,14,15,16) and cartdeleted = false");
			rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["T01BudMin1"].Text="'" + dtemp.ToString("###,###,##0.00") + "'";
			
			dtemp=Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmin1) as total from items where cartcla in(17,18) and cartdeleted = false");
			rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["T02BudMin1"].Text="'" + dtemp.ToString("###,###,##0.00") + "'";
			
			dtemp=Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmin1) as total from items where cartcla in(19) and cartdeleted = false");
			rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["T03BudMin1"].Text="'" + dtemp.ToString("###,###,##0.00") + "'";
			
			dtemp=Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmin1) as total from items where cartcla in(12,13,14,15,16,17,18,19) and cartdeleted = false");
			rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["T04BudMin1"].Text="'" + dtemp.ToString("###,###,##0.00") + "'";

			
			dtemp=Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgact) as total from items where cartcla in(12,13,14,15,16) and cartdeleted = false");
			rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["T01BudAct"].Text="'" + dtemp.ToString("###,###,##0.00") + "'";
			
			dtemp=Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgact) as total from items where cartcla in(17,18) and cartdeleted = false");
			rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["T02BudAct"].Text="'" + dtemp.ToString("###,###,##0.00") + "'";
			
			dtemp=Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgact) as total from items where cartcla in(19) and cartdeleted = false");
			rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["T03BudAct"].Text="'" + dtemp.ToString("###,###,##0.00") + "'";
			
			dtemp=Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgact) as total from items where cartcla in(12,13,14,15,16,17,18,19) and cartdeleted = false");
			rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["T04BudAct"].Text="'" + dtemp.ToString("###,###,##0.00") + "'";

			
			dtemp=Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgMod01) as total from items where cartcla in(12,13,14,15,16) and cartdeleted = false");
			rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["T01BudMod"].Text="'" + dtemp.ToString("###,###,##0.00") + "'";
			
			dtemp=Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgMod01) as total from items where cartcla in(17,18) and cartdeleted = false");
			rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["T02BudMod"].Text="'" + dtemp.ToString("###,###,##0.00") + "'";
			
			dtemp=Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgMod01) as total from items where cartcla in(19) and cartdeleted = false");
			rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["T03BudMod"].Text="'" + dtemp.ToString("###,###,##0.00") + "'";
			
			dtemp=Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgMod01) as total from items where cartcla in(12,13,14,15,16,17,18,19) and cartdeleted = false");
			rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["T04BudMod"].Text="'" + dtemp.ToString("###,###,##0.00") + "'";
			
			
			// Total general
			double dTotalGeneralRecRec=0;
			// Despite their names, the "Ext" variables declared below hold expense sums over
			// classes 12 to 19. The variables without "Ext" hold receipt sums over classes 10 and
			// 11. Each pair is compared per column to decide between boni and mali.
			double dTotalGeneralRecBudMin1=0;
			double dTotalGeneralRecBudAct=0;
			double dTotalGeneralRecBudMod=0;

			double dTotalGeneralRecRecExt=0;
			double dTotalGeneralRecBudMin1Ext=0;
			double dTotalGeneralRecBudActExt=0;
			double dTotalGeneralRecBudModExt=0;

			// These are the receipt grand totals for classes 10 and 11 together. They are kept in
			// variables because each value is used twice: once for display and once in the
			// comparison further down.
			dTotalGeneralRecRec=Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartrealmin1) as total from items where cartcla in(10,11) and cartdeleted = false");
			dTotalGeneralRecBudMin1=Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgMin1) as total from items where cartcla in(10,11) and cartdeleted = false");
			dTotalGeneralRecBudAct=Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgAct) as total from items where cartcla in(10,11) and cartdeleted = false");
			dTotalGeneralRecBudMod=Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgMod01) as total from items where cartcla in(10,11) and cartdeleted = false");

			rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["TGRReal"].Text="'" + dTotalGeneralRecRec.ToString("###,###,##0.00") + "'";
			rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["TGRBudMin1"].Text="'" + dTotalGeneralRecBudMin1.ToString("###,###,##0.00") + "'";
			rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["TGRBudAct"].Text="'" + dTotalGeneralRecBudAct.ToString("###,###,##0.00") + "'";
			rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["TGRBudMod"].Text="'" + dTotalGeneralRecBudMod.ToString("###,###,##0.00") + "'";

			// These expense grand totals repeat the class 12 to 19 SUMs already sent to the T04
			// formulas, and here they are kept for the comparison.
			dTotalGeneralRecRecExt=Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartrealmin1) as total from items where cartcla in(12,13,14,15,16,17,18,19) and cartdeleted = false");
			dTotalGeneralRecBudMin1Ext=Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgMin1) as total from items where cartcla in(12,13,14,15,16,17,18,19) and cartdeleted = false");
			dTotalGeneralRecBudActExt=Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgAct) as total from items where cartcla in(12,13,14,15,16,17,18,19) and cartdeleted = false");
			dTotalGeneralRecBudModExt=Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgMod01) as total from items where cartcla in(12,13,14,15,16,17,18,19) and cartdeleted = false");

			rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["TGDReal"].Text="'" + dTotalGeneralRecRecExt.ToString("###,###,##0.00") + "'";
			rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["TGDBudMin1"].Text="'" + dTotalGeneralRecBudMin1Ext.ToString("###,###,##0.00") + "'";
			rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["TGDBudAct"].Text="'" + dTotalGeneralRecBudActExt.ToString("###,###,##0.00") + "'";
			rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["TGDBudMod"].Text="'" + dTotalGeneralRecBudModExt.ToString("###,###,##0.00") + "'";


			// All eight boni and mali fields are first reset to "0.00". The comparisons below then
			// overwrite only one field per column, so the side that is not chosen shows zero
			// instead of the value stored in the .rpt.
			rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["TBoniReal"].Text="'" + 0.ToString("###,###,##0.00") + "'";
			rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["TBoniBudMin1"].Text="'" + 0.ToString("###,###,##0.00") + "'";
			rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["TBoniBudAct"].Text="'" + 0.ToString("###,###,##0.00") + "'";
			rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["TBoniBudMod"].Text="'" + 0.ToString("###,###,##0.00") + "'";

			rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["TMaliReal"].Text="'" + 0.ToString("###,###,##0.00") + "'";
			rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["TMaliBudMin1"].Text="'" + 0.ToString("###,###,##0.00") + "'";
			rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["TMaliBudAct"].Text="'" + 0.ToString("###,###,##0.00") + "'";
			rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["TMaliBudMod"].Text="'" + 0.ToString("###,###,##0.00") + "'";


			// A strict greater-than decides each column. If receipts are 1000 and expenses are
			// 1200, TMaliReal becomes "200.00" and TBoniReal stays "0.00". If receipts are 1500
			// and expenses are 1200, TBoniReal becomes "300.00". When the totals are equal, the
			// else branch runs and TMaliReal is written as "0.00".
			if (dTotalGeneralRecRec>dTotalGeneralRecRecExt)
			{
				rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["TBoniReal"].Text="'" + (dTotalGeneralRecRec-dTotalGeneralRecRecExt).ToString("###,###,##0.00") + "'";
			}
			else
			{
				rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["TMaliReal"].Text="'" + (dTotalGeneralRecRecExt-dTotalGeneralRecRec).ToString("###,###,##0.00") + "'";
			}

			// The same receipt-versus-expense rule is applied to the previous budget column,
			// cartbudgmin1. Only the positive difference is ever written, to either boni or mali.
			if (dTotalGeneralRecBudMin1>dTotalGeneralRecBudMin1Ext)
			{
				rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["TBoniBudMin1"].Text="'" + (dTotalGeneralRecBudMin1-dTotalGeneralRecBudMin1Ext).ToString("###,###,##0.00") + "'";
			}
			else
			{
				rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["TMaliBudMin1"].Text="'" + (dTotalGeneralRecBudMin1Ext-dTotalGeneralRecBudMin1).ToString("###,###,##0.00") + "'";
			}

			// The same rule is applied to the current budget column, cartbudgact.
			if (dTotalGeneralRecBudAct>dTotalGeneralRecBudActExt)
			{
				rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["TBoniBudAct"].Text="'" + (dTotalGeneralRecBudAct-dTotalGeneralRecBudActExt).ToString("###,###,##0.00") + "'";
			}
			else
			{
				rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["TMaliBudAct"].Text="'" + (dTotalGeneralRecBudActExt-dTotalGeneralRecBudAct).ToString("###,###,##0.00") + "'";
			}

			// The same rule is applied to the first modification column, cartbudgmod01, which
			// completes all four pairs of boni and mali fields.
			if (dTotalGeneralRecBudMod>dTotalGeneralRecBudModExt)
			{
				rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["TBoniBudMod"].Text="'" + (dTotalGeneralRecBudMod-dTotalGeneralRecBudModExt).ToString("###,###,##0.00") + "'";
			}
			else
			{
				rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["TMaliBudMod"].Text="'" + (dTotalGeneralRecBudModExt-dTotalGeneralRecBudMod).ToString("###,###,##0.00") + "'";
			}
	
			// The viewer is given the report only after every data source and formula has been
			// set. Refresh then makes the viewer render it with those values.
			crvEditions.ReportSource = rpdEditions;
			crvEditions.Refresh();	
	
		}
						
	}
}
