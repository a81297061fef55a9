/*
 * Builds a multi-page budget report, fills every value from the database, and shows it in the
 * form's Crystal Reports viewer. The single method first reads the parish identity row from
 * signaletique and derives year labels from the current period on the global signaletique object.
 * It then loads the .rpt template and fills its subreports in page order: two cover pages, an
 * identity page, a surplus page, a receipts page and three expense pages. Detail sections get
 * DataTables from queries on items; every heading, label and total goes in as a Crystal formula
 * string literal. Each literal is wrapped in single quotes with inner quotes doubled, and amounts
 * use the "###,###,##0.00" format. The template must be loaded before any formula is set, and the
 * viewer is bound only at the end, once every subreport is filled.
 */
using System;
using System.Data;
using System.Windows.Forms;



using System.Drawing.Printing;
using CrystalDecisions.CrystalReports.Engine;

namespace MILELIN
{
    public partial class frmEditions : Form
    {






        #region "Compatibilité 2009"

        /// <summary>
        /// Fills the report for the current period and displays it; paramreg is read only once,
        /// further down, where the value 1 selects a province-named expense title. Every step reads
        /// the global database connection and the Signaletique fields held on it, so both must
        /// already be loaded. Nothing is returned, and since there is no try/catch, any database,
        /// conversion or report exception reaches the caller.
        /// </summary>
        private void Editions_Budgets_Executif_Bwl(int paramreg)
        {
            string strSecretaire = VariablesGlobales.Globales.Get_Translation(RM, "msgLab002", "Secrétaire");
            string strBourgmestre = VariablesGlobales.Globales.Get_Translation(RM, "msgLab003", "Bourgmestre");
            string strGreffier = VariablesGlobales.Globales.Get_Translation(RM, "msgLab004", "Greffier");
            string strPresident = VariablesGlobales.Globales.Get_Translation(RM, "msgLab005", "Président");

            // Year labels come from integer arithmetic on the period string. With SignPeriode
            // "2024", strExPeriode is "2024", strExPeriodUn "2023" and strExPeriodDeux "2022".
            // Convert.ToInt32 throws FormatException if the period is not a plain integer, which
            // stops the report before any template is loaded.
            string strExPeriodTrois = (Convert.ToInt32(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode) - 2).ToString();
            string strExPeriode = VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode;
            string strExPeriodUn = (Convert.ToInt32(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode) - 1).ToString();
            string strExPeriodDeux = (Convert.ToInt32(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode) - 2).ToString();

            // This call gets the current period and runs before any query on items or
            // budgets_items in this method; keep it ahead of those queries if steps are reordered.
            VariablesGlobales.Globales.Set_Items_Budgets(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode);

            clsOptions Opt = new clsOptions(VariablesGlobales.Globales.dbFAEG.connection);
            clsDeliberation curdelib = new clsDeliberation(VariablesGlobales.Globales.dbFAEG.connection, VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode, 0);

            string query = "";



            // Only the first row of signaletique, ordered by signid, is used, so the row with the
            // lowest signid supplies every identity field below. An empty table makes Rows[0]
            // throw IndexOutOfRangeException. An empty or non-numeric signfabrdiocid makes
            // Convert.ToInt64 throw FormatException.
            DataSet dts = VariablesGlobales.Globales.dbFAEG.Get_Dataset("select * from signaletique order by signid");
            Int64 diocid = Convert.ToInt64(dts.Tables[0].Rows[0]["signfabrdiocid"].ToString());

            // The path is plain string concatenation, so appReportPath must already end with a
            // directory separator. Loading must come before every Subreports and OpenSubreport
            // access below. Those calls address subreports and formula fields by name strings that
            // must match the template; a misspelt name is only caught at run time.
            rpdEditions.Load(VariablesGlobales.Globales.AppParam.appReportPath + "Report_Budgets_Officiels02_Executif_Bwl_Auto.rpt");
            // total holds no running sum: each scalar query below overwrites it, and only its
            // latest value is formatted into the next formula.
            double total = 0;

            // Each formula text is a Crystal string literal: the value is wrapped in single quotes
            // and each quote inside it is doubled first. A locality such as l'Eau therefore
            // becomes the formula 'l''Eau'; without the Replace the literal would end early and
            // the formula would not parse.
            rpdEditions.Subreports["PageGarde_01"].DataDefinition.FormulaFields["Commune"].Text = "'" + dts.Tables[0].Rows[0]["signfabrloc"].ToString().Replace("'", "''") + "'";
            rpdEditions.Subreports["PageGarde_01"].DataDefinition.FormulaFields["Exercice"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "'";
            // First cover page years for period 2024: Exercice is '2024', Exercice-1 '2023' and
            // Exercice-2 '2022'.
            rpdEditions.Subreports["PageGarde_01"].DataDefinition.FormulaFields["Exercice-1"].Text = "'" + (Convert.ToInt32(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode) - 1).ToString() + "'";
            rpdEditions.Subreports["PageGarde_01"].DataDefinition.FormulaFields["Exercice-2"].Text = "'" + (Convert.ToInt32(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode) - 2).ToString() + "'";

            // The second cover page repeats the locality and period but takes a single earlier
            // year, Exercice-3, which for period 2024 is '2021'.
            rpdEditions.Subreports["PageGarde_02"].DataDefinition.FormulaFields["Commune"].Text = "'" + dts.Tables[0].Rows[0]["signfabrloc"].ToString().Replace("'", "''") + "'";
            rpdEditions.Subreports["PageGarde_02"].DataDefinition.FormulaFields["Exercice"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "'";
            rpdEditions.Subreports["PageGarde_02"].DataDefinition.FormulaFields["Exercice-3"].Text = "'" + (Convert.ToInt32(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode) - 3).ToString() + "'";

            // Writes the quote-doubled diocese value back into the shared Signaletique object. Any
            // later reader of SignFabrDioc on that object gets the form with doubled quotes, not
            // the raw text.
            VariablesGlobales.Globales.dbFAEG.Signaletique.SignFabrDioc = VariablesGlobales.Globales.Get_ParamDiocese(Convert.ToInt64(dts.Tables[0].Rows[0]["SignFabrDiocId"].ToString())).Replace("'", "''");

            // The identity page asks for the "FR" variants of the diocese and province parameters,
            // looked up by the ids on the signaletique row. Both ids go through Convert.ToInt64
            // and must therefore be numeric.
            rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleDiocese"].Text = "'" + VariablesGlobales.Globales.Get_ParamDiocese(Convert.ToInt64(dts.Tables[0].Rows[0]["SignFabrDiocId"].ToString()), "FR").Replace("'", "''") + "'";
            rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleProvince"].Text = "'" + VariablesGlobales.Globales.Get_ParamProvince(Convert.ToInt64(dts.Tables[0].Rows[0]["SignFabrProvId"].ToString()), "FR").Replace("'", "''") + "'";
            rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleCommune"].Text = "'" + dts.Tables[0].Rows[0]["signfabrloc"].ToString().Replace("'", "''") + "'";
            rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleCP"].Text = "'" + dts.Tables[0].Rows[0]["signfabrpoco"].ToString() + "'";
            // Street and house number are escaped separately and joined with a single space, so a
            // street value followed by number 12 prints as that street, a space, then 12.
            rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleAdr"].Text = "'" + dts.Tables[0].Rows[0]["signfabradrrue"].ToString().Replace("'", "''") + " " + dts.Tables[0].Rows[0]["signfabradrnum"].ToString().Replace("'", "''") + "'";
            // The fr and nl name columns go to two separate formulas, escaped the same way.
            rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleParoisse"].Text = "'" + dts.Tables[0].Rows[0]["signfabrnamefr"].ToString().Replace("'", "''") + "'";
            rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleParoisse2"].Text = "'" + dts.Tables[0].Rows[0]["signfabrnamenl"].ToString().Replace("'", "''") + "'";

            // The period string is inserted as is, without the integer conversion used for the
            // earlier years.
            rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleExercice"].Text = "'" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "'";

            // The four signatory titles come from Get_Titre, called with a code string and a
            // French title. The bourgmestre title passes three codes at once as "1,5,6". Each
            // result is quote-doubled before being wrapped.
            rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleSecretaireTitre"].Text = "'" + Get_Titre("4", "Le secrétaire").Replace("'", "''") + "'";
            rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormulePresidentTitre"].Text = "'" + Get_Titre("3", "Le Président").Replace("'", "''") + "'";
            rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleDirecteurTitre"].Text = "'" + Get_Titre("2", "Le Directeur général").Replace("'", "''") + "'";
            rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleBourgmestreTitre"].Text = "'" + Get_Titre("1,5,6", "Le bourgmestre").Replace("'", "''") + "'";


            // Page_01 column years are wrapped in parentheses inside the literal: for period 2024,
            // AnneeN shows '(2023)', AnneeN-1 '(2022)' and AnneeN-2 '(2021)'.
            rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["AnneeN"].Text = "'(" + (Convert.ToInt32(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode) - 1).ToString() + ")'";
            rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["AnneeN-1"].Text = "'(" + (Convert.ToInt32(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode) - 2).ToString() + ")'";
            rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["AnneeN-2"].Text = "'(" + (Convert.ToInt32(VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode) - 3).ToString() + ")'";

            clsExcedent curexcedent;
            // Both branches build the surplus object with the same connection, period and first
            // and third article arguments. Only the second and fourth arguments change: ArtR20 and
            // ArtD52 unless SignDiocSocId equals 10, in which case ArtR12002 and ArtD23002 are
            // passed.
            if (VariablesGlobales.Globales.dbFAEG.Signaletique.SignDiocSocId != 10)
            {
                curexcedent = new clsExcedent(VariablesGlobales.Globales.dbFAEG.connection, VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode, VariablesGlobales.Globales.Art19, VariablesGlobales.Globales.ArtR20, VariablesGlobales.Globales.ArtD51, VariablesGlobales.Globales.ArtD52);
            }
            else
            {
                curexcedent = new clsExcedent(VariablesGlobales.Globales.dbFAEG.connection, VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode, VariablesGlobales.Globales.Art19, VariablesGlobales.Globales.ArtR12002, VariablesGlobales.Globales.ArtD51, VariablesGlobales.Globales.ArtD23002);
            }
            // Every figure read from curexcedent below is read after this Load call; keep any new
            // reads after it too.
            curexcedent.Load();

            // The custom format "###,###,##0.00" groups digits by three, keeps at least one
            // integer digit and rounds to exactly two decimals, using the current culture's
            // separators. For example, 1234567.891 prints as 1,234,567.89 under an English
            // culture, 0 prints as 0.00, and a negative value keeps its minus sign.
            rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["BoniCptN-1"].Text = "'" + curexcedent.BoniCompte.ToString("###,###,##0.00") + "'";
            rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["SubsN-1"].Text = "'" + curexcedent.SoldeSubsideRecevoirPenultieme.ToString("###,###,##0.00") + "'";
            rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["SubsN-2"].Text = "'" + curexcedent.SoldeSubsideRecevoirAnte.ToString("###,###,##0.00") + "'";
            rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["BoniBudN"].Text = "'" + curexcedent.BoniBudget.ToString("###,###,##0.00") + "'";
            rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["Art52"].Text = "'" + curexcedent.CreditArticle52.ToString("###,###,##0.00") + "'";
            total = 200;
            rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["DefCptN-1"].Text = "'" + curexcedent.DeficitCompte.ToString("###,###,##0.00") + "'";
            rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["DefBudN"].Text = "'" + curexcedent.DeficitBudget.ToString("###,###,##0.00") + "'";
            rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["Art20"].Text = "'" + curexcedent.CreditArticle20.ToString("###,###,##0.00") + "'";

            // TotalA and TotalB are taken ready-made from curexcedent and not recomputed from the
            // figures above.
            rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["TotalA"].Text = "'" + curexcedent.TotalA.ToString("###,###,##0.00") + "'";
            rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["TotalB"].Text = "'" + curexcedent.TotalB.ToString("###,###,##0.00") + "'";

            // At most one of Boni and Mali is set: Boni when BoniPresume is positive, otherwise
            // Mali when MaliPresume is positive. When both are zero or negative, neither formula
            // is touched and both keep the text stored in the template.
            if (curexcedent.BoniPresume > 0)
            {
                rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["Boni"].Text = "'" + curexcedent.BoniPresume.ToString("###,###,##0.00") + "'";
            }
            else {
                if (curexcedent.MaliPresume > 0)
                {
                    rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["Mali"].Text = "'" + curexcedent.MaliPresume.ToString("###,###,##0.00") + "'";
                }
            }
            //récupération des justifcatifs

            DataSet dsjust = VariablesGlobales.Globales.dbFAEG.Get_Dataset("select budgjust01,budgjust02,budgjust03,budgjust04,budgsubspen,budgsubsant,budgreliq,budgart20,budgart52 from budgets_items where budgperiode = '" + VariablesGlobales.Globales.dbFAEG.Signaletique.SignPeriode + "'");
            // The justification query reads budgets_items for the current period. With no row, the
            // four justification formulas keep their template text; with several rows, only
            // Rows[0] is used.
            if (dsjust.Tables[0].Rows.Count > 0)
            {
                // Free text is quote-doubled, then each carriage return and each line feed is
                // replaced by <br> on its own. A Windows line break therefore yields two tags:
                // "a\r\nb" becomes a<br><br>b, while a bare "\n" yields one.
                rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["Justificatif01"].Text = "'" + dsjust.Tables[0].Rows[0]["budgjust01"].ToString().Replace("'", "''").Replace("\r", "<br>").Replace("\n", "<br>") + "'";
                rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["Justificatif02"].Text = "'" + dsjust.Tables[0].Rows[0]["budgjust02"].ToString().Replace("'", "''").Replace("\r", "<br>").Replace("\n", "<br>") + "'";
                rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["Justificatif03"].Text = "'" + dsjust.Tables[0].Rows[0]["budgjust03"].ToString().Replace("'", "''").Replace("\r", "<br>").Replace("\n", "<br>") + "'";
                rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["Justificatif04"].Text = "'" + dsjust.Tables[0].Rows[0]["budgjust04"].ToString().Replace("'", "''").Replace("\r", "<br>").Replace("\n", "<br>") + "'";
            }


            // Receipts are items with carttype 1, cartvisbud 0 and not deleted, ordered by
            // cartnum. cartnamebudfr and cartnamebudnl are aliased to cartnamefr and cartnamenl,
            // so this table carries the same column names as the expense queries.
            query = "select carttype,cartcha,cartniv,cartcla,cartnum,cartpageco,cartnamebudfr as cartnamefr,cartnamebudnl as cartnamenl,cartrealact,cartrealmin1,cartbudgact,cartbudgmin1,cartbudgmod01,cartbudgmod02,cartecart,cartecartpct,cartnumgroup from items where carttype = 1 and cartvisbud = 0 and cartdeleted = false order by cartnum";
            DataSet ds1 = VariablesGlobales.Globales.dbFAEG.Get_Dataset(query);

            // OpenSubreport returns the subreport document that receives the table as its data
            // source. Its formulas are then set through the Subreports collection under the same
            // name.
            rpdEditions.OpenSubreport("Recettes_01").SetDataSource(ds1.Tables[0]);
            // Receipt year headings reuse the strings computed at the top: the period, then period
            // minus 1, then period minus 2.
            rpdEditions.Subreports["Recettes_01"].DataDefinition.FormulaFields["FormuleRecettesExercice"].Text = "'" + strExPeriode + "'";
            rpdEditions.Subreports["Recettes_01"].DataDefinition.FormulaFields["FormuleRecettesExercicePenult"].Text = "'" + strExPeriodUn + "'";
            rpdEditions.Subreports["Recettes_01"].DataDefinition.FormulaFields["FormuleRecettesExerciceAntPen"].Text = "'" + strExPeriodDeux + "'";

            // Receipt totals are separate SUM queries per class and column: cartcla 10 feeds the
            // Ord formulas and cartcla 11 the Ext formulas, each for cartrealmin1, cartbudgmin1,
            // cartbudgact and cartbudgmod01. These sums filter only on class and cartdeleted, not
            // on carttype or cartvisbud, so they cover every non-deleted item of the class,
            // including any rows absent from the detail table.
            total = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartrealmin1) as total from items where cartcla = 10 and cartdeleted = false");
            rpdEditions.Subreports["Recettes_01"].DataDefinition.FormulaFields["FormuleRealOrd"].Text = "'" + total.ToString("###,###,##0.00") + "'";

            total = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartrealmin1) as total from items where cartcla = 11 and cartdeleted = false");
            rpdEditions.Subreports["Recettes_01"].DataDefinition.FormulaFields["FormuleRealExt"].Text = "'" + total.ToString("###,###,##0.00") + "'";

            total = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmin1) as total from items where cartcla = 10 and cartdeleted = false");
            rpdEditions.Subreports["Recettes_01"].DataDefinition.FormulaFields["FormuleBudgMin1Ord"].Text = "'" + total.ToString("###,###,##0.00") + "'";

            total = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmin1) as total from items where cartcla = 11 and cartdeleted = false");
            rpdEditions.Subreports["Recettes_01"].DataDefinition.FormulaFields["FormuleBudgMin1Ext"].Text = "'" + total.ToString("###,###,##0.00") + "'";

            total = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgact) as total from items where cartcla = 10 and cartdeleted = false");
            rpdEditions.Subreports["Recettes_01"].DataDefinition.FormulaFields["FormuleBudgOrd"].Text = "'" + total.ToString("###,###,##0.00") + "'";

            total = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgact) as total from items where cartcla = 11 and cartdeleted = false");
            rpdEditions.Subreports["Recettes_01"].DataDefinition.FormulaFields["FormuleBudgExt"].Text = "'" + total.ToString("###,###,##0.00") + "'";

            total = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmod01) as total from items where cartcla = 10 and cartdeleted = false");
            rpdEditions.Subreports["Recettes_01"].DataDefinition.FormulaFields["FormuleMod01ROrd"].Text = "'" + total.ToString("###,###,##0.00") + "'";

            total = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmod01) as total from items where cartcla = 11 and cartdeleted = false");
            rpdEditions.Subreports["Recettes_01"].DataDefinition.FormulaFields["FormuleMod01RExt"].Text = "'" + total.ToString("###,###,##0.00") + "'";

            // paramreg is consulted only here.
            if (paramreg == 1){
                rpdEditions.Subreports["Depenses_01"].DataDefinition.FormulaFields["FormuleDepensesTitreModif"].Text = "'La province de " + VariablesGlobales.Globales.Get_ParamProvince(Convert.ToInt64(dts.Tables[0].Rows[0]["SignFabrProvId"].ToString()),"FR").Replace("'","''") + "'";
            }

            // The first expense page takes carttype 2 items whose cartpageco lies between 21 and
            // 29 inclusive, with cartvisbud 0 and not deleted, ordered by cartnum.
            query = "select carttype,cartcha,cartniv,cartcla,cartnum,cartpageco,cartnamefr,cartnamenl,cartrealact,cartrealmin1,cartbudgact,cartbudgmin1,cartbudgmod01,cartbudgmod02,cartecart,cartecartpct,cartnumgroup from items where carttype = 2 and cartpageco >= 21 and cartpageco <= 29 and cartvisbud = 0 and cartdeleted = false order by cartnum";
            DataSet ds2 = VariablesGlobales.Globales.dbFAEG.Get_Dataset(query);
            rpdEditions.OpenSubreport("Depenses_01").SetDataSource(ds2.Tables[0]);
            // Expense year headings use the strings computed at the top: AntPen gets period minus
            // 2, Penult period minus 1, and Exercice the period itself.
            rpdEditions.Subreports["Depenses_01"].DataDefinition.FormulaFields["FormuleDepensesExerciceAntPen"].Text = "'" + strExPeriodDeux + "'";
            rpdEditions.Subreports["Depenses_01"].DataDefinition.FormulaFields["FormuleDepensesExercicePenult"].Text = "'" + strExPeriodUn + "'";
            rpdEditions.Subreports["Depenses_01"].DataDefinition.FormulaFields["FormuleDepensesExercice"].Text = "'" + strExPeriode + "'";
            rpdEditions.Subreports["Depenses_01"].DataDefinition.FormulaFields["FormuleDepensesTitreModif"].Text = "'Province'";
            
            query = "select carttype,cartcha,cartniv,cartcla,cartnum,cartpageco,cartnamefr,cartnamenl,cartrealact,cartrealmin1,cartbudgact,cartbudgmod01,cartbudgmod02,cartecart,cartecartpct,cartnumgroup from items where carttype = 2 and cartpageco >= 31 and cartpageco <= 39 and cartvisbud = 0 and cartdeleted = false order by cartnum";
            DataSet ds3 = VariablesGlobales.Globales.dbFAEG.Get_Dataset(query);
            //Totaux sections
            total = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartrealmin1) as total from items where cartcla = 12 and cartdeleted = false");
            // Section totals for this page map classes to formulas in order: cartcla 12 to T01, 13
            // to T02, 14 to T03, 15 to T04 and 16 to T05. Each section gets Real from
            // cartrealmin1, BudMin1 from cartbudgmin1, BudAct from cartbudgact and BudMod from
            // cartbudgmod01.
            rpdEditions.Subreports["Depenses_01"].DataDefinition.FormulaFields["T01Real"].Text = "'" + total.ToString("###,###,##0.00") + "'";

            total = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmin1) as total from items where cartcla = 12 and cartdeleted = false");
            rpdEditions.Subreports["Depenses_01"].DataDefinition.FormulaFields["T01BudMin1"].Text = "'" + total.ToString("###,###,##0.00") + "'";

            total = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgact) as total from items where cartcla = 12 and cartdeleted = false");
            rpdEditions.Subreports["Depenses_01"].DataDefinition.FormulaFields["T01BudAct"].Text = "'" + total.ToString("###,###,##0.00") + "'";

            total = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmod01) as total from items where cartcla = 12 and cartdeleted = false");
            rpdEditions.Subreports["Depenses_01"].DataDefinition.FormulaFields["T01BudMod"].Text = "'" + total.ToString("###,###,##0.00") + "'";

            total = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartrealmin1) as total from items where cartcla = 13 and cartdeleted = false");
            rpdEditions.Subreports["Depenses_01"].DataDefinition.FormulaFields["T02Real"].Text = "'" + total.ToString("###,###,##0.00") + "'";

            total = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmin1) as total from items where cartcla = 13 and cartdeleted = false");
            rpdEditions.Subreports["Depenses_01"].DataDefinition.FormulaFields["T02BudMin1"].Text = "'" + total.ToString("###,###,##0.00") + "'";

            total = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgact) as total from items where cartcla = 13 and cartdeleted = false");
            rpdEditions.Subreports["Depenses_01"].DataDefinition.FormulaFields["T02BudAct"].Text = "'" + total.ToString("###,###,##0.00") + "'";

            total = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmod01) as total from items where cartcla = 13 and cartdeleted = false");
            rpdEditions.Subreports["Depenses_01"].DataDefinition.FormulaFields["T02BudMod"].Text = "'" + total.ToString("###,###,##0.00") + "'";

            total = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartrealmin1) as total from items where cartcla = 14 and cartdeleted = false");
            rpdEditions.Subreports["Depenses_01"].DataDefinition.FormulaFields["T03Real"].Text = "'" + total.ToString("###,###,##0.00") + "'";

            total = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmin1) as total from items where cartcla = 14 and cartdeleted = false");
            rpdEditions.Subreports["Depenses_01"].DataDefinition.FormulaFields["T03BudMin1"].Text = "'" + total.ToString("###,###,##0.00") + "'";

            total = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgact) as total from items where cartcla = 14 and cartdeleted = false");
            rpdEditions.Subreports["Depenses_01"].DataDefinition.FormulaFields["T03BudAct"].Text = "'" + total.ToString("###,###,##0.00") + "'";

            total = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmod01) as total from items where cartcla = 14 and cartdeleted = false");
            rpdEditions.Subreports["Depenses_01"].DataDefinition.FormulaFields["T03BudMod"].Text = "'" + total.ToString("###,###,##0.00") + "'";

            total = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartrealmin1) as total from items where cartcla = 15 and cartdeleted = false");
            rpdEditions.Subreports["Depenses_01"].DataDefinition.FormulaFields["T04Real"].Text = "'" + total.ToString("###,###,##0.00") + "'";

            total = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmin1) as total from items where cartcla = 15 and cartdeleted = false");
            rpdEditions.Subreports["Depenses_01"].DataDefinition.FormulaFields["T04BudMin1"].Text = "'" + total.ToString("###,###,##0.00") + "'";

            total = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgact) as total from items where cartcla = 15 and cartdeleted = false");
            rpdEditions.Subreports["Depenses_01"].DataDefinition.FormulaFields["T04BudAct"].Text = "'" + total.ToString("###,###,##0.00") + "'";

            total = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmod01) as total from items where cartcla = 15 and cartdeleted = false");
            rpdEditions.Subreports["Depenses_01"].DataDefinition.FormulaFields["T04BudMod"].Text = "'" + total.ToString("###,###,##0.00") + "'";

            total = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartrealmin1) as total from items where cartcla = 16 and cartdeleted = false");
            rpdEditions.Subreports["Depenses_01"].DataDefinition.FormulaFields["T05Real"].Text = "'" + total.ToString("###,###,##0.00") + "'";

            total = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmin1) as total from items where cartcla = 16 and cartdeleted = false");
            rpdEditions.Subreports["Depenses_01"].DataDefinition.FormulaFields["T05BudMin1"].Text = "'" + total.ToString("###,###,##0.00") + "'";

            total = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgact) as total from items where cartcla = 16 and cartdeleted = false");
            rpdEditions.Subreports["Depenses_01"].DataDefinition.FormulaFields["T05BudAct"].Text = "'" + total.ToString("###,###,##0.00") + "'";

            total = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmod01) as total from items where cartcla = 16 and cartdeleted = false");
            rpdEditions.Subreports["Depenses_01"].DataDefinition.FormulaFields["T05BudMod"].Text = "'" + total.ToString("###,###,##0.00") + "'";

            // The second expense page covers cartpageco 31 to 39 inclusive, with the same type,
            // cartvisbud, deletion and ordering filters as the first page, and its column list
            // includes cartbudgmin1.
            query = "select carttype,cartcha,cartniv,cartcla,cartnum,cartpageco,cartnamefr,cartnamenl,cartrealact,cartrealmin1,cartbudgact,cartbudgmin1,cartbudgmod01,cartbudgmod02,cartecart,cartecartpct,cartnumgroup from items where carttype = 2 and cartpageco >= 31 and cartpageco <= 39 and cartvisbud = 0 and cartdeleted = false order by cartnum";
            DataSet ds4 = VariablesGlobales.Globales.dbFAEG.Get_Dataset(query);
            // Binding goes through OpenSubreport as on the earlier pages; the year headings below
            // use the same three strings.
            rpdEditions.OpenSubreport("Depenses_02").SetDataSource(ds4.Tables[0]);
            rpdEditions.Subreports["Depenses_02"].DataDefinition.FormulaFields["FormuleDepensesExerciceAntPen"].Text = "'" + strExPeriodDeux + "'";
            rpdEditions.Subreports["Depenses_02"].DataDefinition.FormulaFields["FormuleDepensesExercicePenult"].Text = "'" + strExPeriodUn + "'";
            rpdEditions.Subreports["Depenses_02"].DataDefinition.FormulaFields["FormuleDepensesExercice"].Text = "'" + strExPeriode + "'";

            //Totaux sections
            total = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartrealmin1) as total from items where cartcla = 17 and cartdeleted = false");
            // On this page cartcla 17 feeds the T01 formulas and cartcla 18 feeds T02. The BudMin1
            // formulas are addressed here as T01Budmin1 and T02Budmin1, with a lowercase m, unlike
            // on the first expense page.
            rpdEditions.Subreports["Depenses_02"].DataDefinition.FormulaFields["T01Real"].Text = "'" + total.ToString("###,###,##0.00") + "'";

            total = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmin1) as total from items where cartcla = 17 and cartdeleted = false");
            rpdEditions.Subreports["Depenses_02"].DataDefinition.FormulaFields["T01Budmin1"].Text = "'" + total.ToString("###,###,##0.00") + "'";

            total = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgact) as total from items where cartcla = 17 and cartdeleted = false");
            rpdEditions.Subreports["Depenses_02"].DataDefinition.FormulaFields["T01BudAct"].Text = "'" + total.ToString("###,###,##0.00") + "'";

            total = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmod01) as total from items where cartcla = 17 and cartdeleted = false");
            rpdEditions.Subreports["Depenses_02"].DataDefinition.FormulaFields["T01BudMod"].Text = "'" + total.ToString("###,###,##0.00") + "'";

            total = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartrealmin1) as total from items where cartcla = 18 and cartdeleted = false");
            rpdEditions.Subreports["Depenses_02"].DataDefinition.FormulaFields["T02Real"].Text = "'" + total.ToString("###,###,##0.00") + "'";

            total = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmin1) as total from items where cartcla = 18 and cartdeleted = false");
            rpdEditions.Subreports["Depenses_02"].DataDefinition.FormulaFields["T02Budmin1"].Text = "'" + total.ToString("###,###,##0.00") + "'";

            total = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgact) as total from items where cartcla = 18 and cartdeleted = false");
            rpdEditions.Subreports["Depenses_02"].DataDefinition.FormulaFields["T02BudAct"].Text = "'" + total.ToString("###,###,##0.00") + "'";

            total = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmod01) as total from items where cartcla = 18 and cartdeleted = false");
            rpdEditions.Subreports["Depenses_02"].DataDefinition.FormulaFields["T02BudMod"].Text = "'" + total.ToString("###,###,##0.00") + "'";

            // The third expense page covers cartpageco 41 to 49 inclusive, with the same filters
            // and ordering.
            query = "select carttype,cartcha,cartniv,cartcla,cartnum,cartpageco,cartnamefr,cartnamenl,cartrealact,cartrealmin1,cartbudgact,cartbudgmin1,cartbudgmod01,cartbudgmod02,cartecart,cartecartpct,cartnumgroup from items where carttype = 2 and cartpageco >= 41 and cartpageco <= 49 and cartvisbud = 0 and cartdeleted = false order by cartnum";
            DataSet ds5 = VariablesGlobales.Globales.dbFAEG.Get_Dataset(query);

            rpdEditions.OpenSubreport("Depenses_03").SetDataSource(ds5.Tables[0]);
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleDepensesExerciceAntPen"].Text = "'" + strExPeriodDeux + "'";
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleDepensesExercicePenult"].Text = "'" + strExPeriodUn + "'";
            // On this page the current year goes to FormuleExercice, not FormuleDepensesExercice
            // as on the two earlier expense pages.
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleExercice"].Text = "'" + strExPeriode + "'";
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleDepensesExercicePenult"].Text = "'" + strExPeriodUn + "'";

            // FormuleLieu is the fixed literal 'Commune', not the locality read from signaletique.
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleLieu"].Text = "'Commune'";

            // The date is today's, in the current culture's long form, so its wording follows the
            // machine's regional settings at print time.
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleDate"].Text = "'" + DateTime.Now.ToLongDateString() + "'";

            //Totaux sections
            total = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartrealmin1) as total from items where cartcla in(12,13,14,15,16) and cartdeleted = false");
            // Recap totals by column: T01 sums classes 12 to 16, T02 classes 17 and 18, T03 class
            // 19 and T04 all of 12 to 19, each from its own query. With 12 to 16 summing to 1000,
            // 17 and 18 to 200 and 19 to 50, T04 shows 1,250.00.
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["T01Real"].Text = "'" + total.ToString("###,###,##0.00") + "'";

            total = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartrealmin1) as total from items where cartcla in(17,18) and cartdeleted = false");
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["T02Real"].Text = "'" + total.ToString("###,###,##0.00") + "'";

            total = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartrealmin1) as total from items where cartcla in(19) and cartdeleted = false");
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["T03Real"].Text = "'" + total.ToString("###,###,##0.00") + "'";

            total = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartrealmin1) as total from items where cartcla in(12,13,14,15,16,17,18,19) and cartdeleted = false");
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["T04Real"].Text = "'" + total.ToString("###,###,##0.00") + "'";

            // The same four groupings are repeated for cartbudgmin1, then cartbudgact, then
            // cartbudgMod01, giving twelve more formulas with the same T01 to T04 pattern.
            total = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmin1) as total from items where cartcla in(12,13,14,15,16) and cartdeleted = false");
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["T01BudMin1"].Text = "'" + total.ToString("###,###,##0.00") + "'";

            total = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmin1) as total from items where cartcla in(17,18) and cartdeleted = false");
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["T02BudMin1"].Text = "'" + total.ToString("###,###,##0.00") + "'";

            total = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmin1) as total from items where cartcla in(19) and cartdeleted = false");
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["T03BudMin1"].Text = "'" + total.ToString("###,###,##0.00") + "'";

            total = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmin1) as total from items where cartcla in(12,13,14,15,16,17,18,19) and cartdeleted = false");
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["T04BudMin1"].Text = "'" + total.ToString("###,###,##0.00") + "'";

            total = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgact) as total from items where cartcla in(12,13,14,15,16) and cartdeleted = false");
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["T01BudAct"].Text = "'" + total.ToString("###,###,##0.00") + "'";

            total = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgact) as total from items where cartcla in(17,18) and cartdeleted = false");
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["T02BudAct"].Text = "'" + total.ToString("###,###,##0.00") + "'";

            total = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgact) as total from items where cartcla in(19) and cartdeleted = false");
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["T03BudAct"].Text = "'" + total.ToString("###,###,##0.00") + "'";

            total = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgact) as total from items where cartcla in(12,13,14,15,16,17,18,19) and cartdeleted = false");
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["T04BudAct"].Text = "'" + total.ToString("###,###,##0.00") + "'";

            total = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgMod01) as total from items where cartcla in(12,13,14,15,16) and cartdeleted = false");
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["T01BudMod"].Text = "'" + total.ToString("###,###,##0.00") + "'";

            total = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgMod01) as total from items where cartcla in(17,18) and cartdeleted = false");
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["T02BudMod"].Text = "'" + total.ToString("###,###,##0.00") + "'";

            total = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgMod01) as total from items where cartcla in(19) and cartdeleted = false");
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["T03BudMod"].Text = "'" + total.ToString("###,###,##0.00") + "'";

            total = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgMod01) as total from items where cartcla in(12,13,14,15,16,17,18,19) and cartdeleted = false");
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["T04BudMod"].Text = "'" + total.ToString("###,###,##0.00") + "'";

            // The grand totals are kept in their own doubles instead of the reused total variable,
            // because after being written out they are compared again to pick boni or mali.
            double totalrec = 0;
            double totalrecmin1 = 0;
            double totalrecact = 0;
            double totalrecmod = 0;

            double totaldep = 0;
            double totaldepmin1 = 0;
            double totaldepact = 0;
            double totaldepmod = 0;






            // Receipt grand totals cover classes 10 and 11 together, one query per column,
            // matching the columns used for expenses below.
            totalrec = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartrealmin1) as total from items where cartcla in(10,11) and cartdeleted = false");
            totalrecmin1 = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgMin1) as total from items where cartcla in(10,11) and cartdeleted = false");
            totalrecact = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgAct) as total from items where cartcla in(10,11) and cartdeleted = false");
            totalrecmod = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgMod01) as total from items where cartcla in(10,11) and cartdeleted = false");


            // The TGR formulas print the four receipt grand totals in the same column order as the
            // section totals: cartrealmin1, cartbudgMin1, cartbudgAct, cartbudgMod01.
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["TGRReal"].Text = "'" + totalrec.ToString("###,###,##0.00") + "'";
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["TGRBudMin1"].Text = "'" + totalrecmin1.ToString("###,###,##0.00") + "'";
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["TGRBudAct"].Text = "'" + totalrecact.ToString("###,###,##0.00") + "'";
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["TGRBudMod"].Text = "'" + totalrecmod.ToString("###,###,##0.00") + "'";

            // Expense grand totals cover classes 12 through 19, the same set as the T04 recap
            // formulas above, and feed the TGD formulas.
            totaldep = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartrealmin1) as total from items where cartcla in(12,13,14,15,16,17,18,19) and cartdeleted = false");
            totaldepmin1 = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgMin1) as total from items where cartcla in(12,13,14,15,16,17,18,19) and cartdeleted = false");
            totaldepact = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgAct) as total from items where cartcla in(12,13,14,15,16,17,18,19) and cartdeleted = false");
            totaldepmod = VariablesGlobales.Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgMod01) as total from items where cartcla in(12,13,14,15,16,17,18,19) and cartdeleted = false");
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["TGDReal"].Text = "'" + totaldep.ToString("###,###,##0.00") + "'";
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["TGDBudMin1"].Text = "'" + totaldepmin1.ToString("###,###,##0.00") + "'";
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["TGDBudAct"].Text = "'" + totaldepact.ToString("###,###,##0.00") + "'";
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["TGDBudMod"].Text = "'" + totaldepmod.ToString("###,###,##0.00") + "'";


            // All eight Boni and Mali formulas are first set to 0.00. After the comparisons below,
            // each column then shows the difference on one side and 0.00 on the other, instead of
            // keeping the template text.
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["TBoniReal"].Text = "'" + 0.ToString("###,###,##0.00") + "'";
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["TBoniBudMin1"].Text = "'" + 0.ToString("###,###,##0.00") + "'";
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["TBoniBudAct"].Text = "'" + 0.ToString("###,###,##0.00") + "'";
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["TBoniBudMod"].Text = "'" + 0.ToString("###,###,##0.00") + "'";

            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["TMaliReal"].Text = "'" + 0.ToString("###,###,##0.00") + "'";
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["TMaliBudMin1"].Text = "'" + 0.ToString("###,###,##0.00") + "'";
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["TMaliBudAct"].Text = "'" + 0.ToString("###,###,##0.00") + "'";
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["TMaliBudMod"].Text = "'" + 0.ToString("###,###,##0.00") + "'";

            // Each column is compared independently. With receipts 5000 and expenses 4200,
            // TBoniReal gets 800.00 and TMaliReal stays 0.00; with 4200 against 5000, TMaliReal
            // gets 800.00. Equal totals take the else branch and write 0.00 to the Mali formula.
            if (totalrec > totaldep) {
                rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["TBoniReal"].Text = "'" + (totalrec - totaldep).ToString("###,###,##0.00") + "'";
            }
            else {
                rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["TMaliReal"].Text = "'" + (totaldep - totalrec).ToString("###,###,##0.00") + "'";
            }

            // Same rule for the cartbudgMin1 column: the positive difference goes to TBoniBudMin1
            // or TMaliBudMin1.
            if (totalrecmin1 > totaldepmin1)
            {
                rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["TBoniBudMin1"].Text = "'" + (totalrecmin1 - totaldepmin1).ToString("###,###,##0.00") + "'";
            }
            else {
                rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["TMaliBudMin1"].Text = "'" + (totaldepmin1 - totalrecmin1).ToString("###,###,##0.00") + "'";
            }

            // Same rule for the cartbudgAct column.
            if (totalrecact > totaldepact)
            {
                rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["TBoniBudAct"].Text = "'" + (totalrecact - totaldepact).ToString("###,###,##0.00") + "'";
            }
            else
            {
                rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["TMaliBudAct"].Text = "'" + (totaldepact - totalrecact).ToString("###,###,##0.00") + "'";
            }

            // Same rule for the cartbudgMod01 column.
            if (totalrecmod > totaldepmod)
            {
                rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["TBoniBudMod"].Text = "'" + (totalrecmod - totaldepmod).ToString("###,###,##0.00") + "'";
            }
            else
            {
                rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["TMaliBudMod"].Text = "'" + (totaldepmod - totalrecmod).ToString("###,###,##0.00") + "'";
            }

            // The viewer is bound only after every data source and formula is set, and Refresh
            // makes it render the report with those values.
            crvEditions.ReportSource = rpdEditions;
            crvEditions.Refresh();

        }
        #endregion

    }
}
