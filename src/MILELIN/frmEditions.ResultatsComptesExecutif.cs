/*
 * Builds the executive version of the official accounts report in a Crystal Reports document and
 * shows it in the form's viewer. One method reads the parish identity row from signaletique, the
 * excess figures from clsExcedent, the period's observations and many sums over the items table.
 * It writes each value as a quoted string literal into a named formula field of a subreport.
 * Page_00 receives identity and signatory titles, Page_01 the excess computation, Recettes_01 the
 * revenue rows, and Depenses_01 to Depenses_03 the expense rows with class totals and the final
 * balance. The template must be loaded first, because every subreport and formula lookup goes
 * through it, and the viewer is bound and refreshed only after all fields are set.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Net.Mail;
using VariablesGlobales;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;


namespace MILELIN {
	public partial class frmEditions : Form {
        /// <summary>
        /// Fills the executive accounts report for the period held in
        /// Globales.dbFAEG.Signaletique.SignPeriode and displays it. The work runs strictly in
        /// sequence: load the template, set the header and summary formulas, bind each subreport to
        /// its own items query, set the matching totals, then hand the document to the viewer.
        /// Every formula name used here must match the spelling in the .rpt template, including
        /// case differences such as T01Budmin1 on Depenses_02.
        /// </summary>
        void Editions_Resultats_Comptes_Executif(int paramreg)
        {
            string LabSec = Globales.Get_Translation((System.Resources.ResourceManager)RM, "msgLab002", "Secrétaire");
            string LabBourg = Globales.Get_Translation((System.Resources.ResourceManager)RM, "msgLab003", "Bourgmestre");
            string LabGreff = Globales.Get_Translation((System.Resources.ResourceManager)RM, "msgLab004", "Greffier");
            string LabPresidente = Globales.Get_Translation((System.Resources.ResourceManager)RM, "msgLab005", "Président");
            // Each year offset passes SignPeriode through Convert.ToInt32, which throws on text
            // that is not a whole number. With SignPeriode 2023, anteCurrent stays 2023, anteNext
            // becomes 2022 and ante becomes 2021. These three strings label the year columns of
            // the Recettes and Depenses subreports.
            var anteAnte = (Convert.ToInt32(Globales.dbFAEG.Signaletique.SignPeriode) - 2).ToString();
            var anteCurrent = (Globales.dbFAEG.Signaletique.SignPeriode);
            var anteNext = (Convert.ToInt32(Globales.dbFAEG.Signaletique.SignPeriode) - 1).ToString();
            var ante = (Convert.ToInt32(Globales.dbFAEG.Signaletique.SignPeriode) - 2).ToString();

            // This call receives the current period and runs before every query on the items table
            // below. None of those queries carries a period filter of its own.
            Globales.Set_Items_Comptes(Globales.dbFAEG.Signaletique.SignPeriode);

            clsOptions Options = new clsOptions(Globales.dbFAEG.connection);
            clsDeliberation clsDelib = new clsDeliberation(Globales.dbFAEG.connection, Globales.dbFAEG.Signaletique.SignPeriode, 0);
            var rptSelDelib = "";

            // Only the first row of signaletique, taken in signid order, supplies the parish
            // identity for every header field below. An empty table makes Rows[0] throw before
            // anything is printed.
            DataSet ds = Globales.dbFAEG.Get_Dataset("select * from signaletique order by signid");
            var DioceseId = (int)Convert.ToInt64(ds.Tables[0].Rows[0]["signfabrdiocid"].ToString());

            // The template must be loaded before any access to Subreports or OpenSubreport,
            // because those read the loaded document. The file name is appended directly to
            // appReportPath, so that setting must end with a path separator.
            this.rpdEditions.Load(((string)Globales.AppParam.appReportPath + "Report_Comptes_Officiels02_Executif_Auto.rpt"));
            // Scratch variable reused for each scalar sum below. Each value is formatted and
            // written to its formula field before the next query replaces it.
            double total = 0.0;

            // Besides feeding the report, this writes the diocese name back into the shared
            // Signaletique object with its apostrophes already doubled. Later readers of
            // SignFabrDioc in the same session therefore see the escaped form. Here
            // Get_ParamDiocese is called without a language argument, unlike the FR lookup on the
            // next line.
            Globales.dbFAEG.Signaletique.SignFabrDioc = Globales.Get_ParamDiocese(((Int64)Convert.ToInt64(ds.Tables[0].Rows[0]["SignFabrDiocId"].ToString()))).Replace("'", "''");
            // Each formula text is built as a Crystal string literal: the value goes between
            // single quotes and any apostrophe inside it is doubled. A name containing d'Or is
            // sent as 'd''Or', which the formula engine reads back as d'Or. Without the doubling,
            // the inner quote would end the literal early.
            rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleDiocese"].Text = "'" + Globales.Get_ParamDiocese(((Int64)Convert.ToInt64(ds.Tables[0].Rows[0]["SignFabrDiocId"].ToString())), "FR").Replace("'", "''") + "'";
            // The province and diocese ids are read as text and converted with Convert.ToInt64
            // before the parameter lookup. A null column value gives an empty string through
            // ToString, and that empty string makes the conversion throw.
            rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleProvince"].Text = "'" + Globales.Get_ParamProvince(((Int64)Convert.ToInt64(ds.Tables[0].Rows[0]["SignFabrProvId"].ToString())), "FR").Replace("'", "''") + "'";
            rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleCommune"].Text = "'" + ds.Tables[0].Rows[0]["signfabrloc"].ToString().Replace("'", "''") + "'";
            rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleCP"].Text = "'" + ds.Tables[0].Rows[0]["signfabrpoco"].ToString() + "'";
            // The street and house number are escaped separately and joined with a single space. A
            // street value followed by a number value of 12 prints as the street, a space and 12.
            // An empty number leaves a trailing space.
            rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleAdr"].Text = "'" + ds.Tables[0].Rows[0]["signfabradrrue"].ToString().Replace("'", "''") + " " + ds.Tables[0].Rows[0]["signfabradrnum"].ToString().Replace("'", "''") + "'";
            // The two name columns, the fr and nl variants, go to two separate formula fields,
            // FormuleParoisse and FormuleParoisse2.
            rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleParoisse"].Text = "'" + ds.Tables[0].Rows[0]["signfabrnamefr"].ToString().Replace("'", "''") + "'";
            rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleParoisse2"].Text = "'" + ds.Tables[0].Rows[0]["signfabrnamenl"].ToString().Replace("'", "''") + "'";
            // FormuleExercice shows the period itself, whereas the Page_01 year labels below start
            // one year earlier.
            rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleExercice"].Text = "'" + Globales.dbFAEG.Signaletique.SignPeriode + "'";

            // Each signatory title comes from Get_Titre, which receives a code list and a default
            // text. The bourgmestre entry passes three codes at once as "1,5,6". The result is
            // escaped like the other literals before it enters the formula.
            rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleSecretaireTitre"].Text = "'" + Get_Titre("4", "Le secrétaire").Replace("'", "''") + "'";
            rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormulePresidentTitre"].Text = "'" + Get_Titre("3", "Le Président").Replace("'", "''") + "'";
            rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleDirecteurTitre"].Text = "'" + Get_Titre("2", "Le Directeur général").Replace("'", "''") + "'";
            rpdEditions.Subreports["Page_00"].DataDefinition.FormulaFields["FormuleBourgmestreTitre"].Text = "'" + Get_Titre("1,5,6", "Le bourgmestre").Replace("'", "''") + "'";


            // The Page_01 year labels sit one year behind the report period and are wrapped in
            // parentheses. With SignPeriode 2023, AnneeN shows (2022), AnneeN-1 shows (2021) and
            // AnneeN-2 shows (2020). They are therefore shifted one year further back than the
            // anteCurrent, anteNext and ante headers used on the Recettes and Depenses pages.
            rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["AnneeN"].Text = "'(" + (Convert.ToInt32(Globales.dbFAEG.Signaletique.SignPeriode) - 1).ToString() + ")'";
            rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["AnneeN-1"].Text = "'(" + (Convert.ToInt32(Globales.dbFAEG.Signaletique.SignPeriode) - 2).ToString() + ")'";
            rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["AnneeN-2"].Text = "'(" + (Convert.ToInt32(Globales.dbFAEG.Signaletique.SignPeriode) - 3).ToString() + ")'";

            clsExcedent clsExcedent;
            // The excess calculation uses a different pair of articles depending on SignDiocSocId.
            // Any value other than 10 passes ArtR20 and ArtD52, while 10 passes ArtR12002 and
            // ArtD23002. Art19 and ArtD51 are the same in both branches.
            if (Globales.dbFAEG.Signaletique.SignDiocSocId != 10)
            {
                clsExcedent = new clsExcedent(Globales.dbFAEG.connection, Globales.dbFAEG.Signaletique.SignPeriode, Globales.Art19, Globales.ArtR20, Globales.ArtD51, Globales.ArtD52);
            }
            else
            {
                clsExcedent = new clsExcedent(Globales.dbFAEG.connection, Globales.dbFAEG.Signaletique.SignPeriode, Globales.Art19, Globales.ArtR12002, Globales.ArtD51, Globales.ArtD23002);
            }

            // Load must run before any of the excess properties below are read. The constructor
            // only receives the connection, the period and the article codes.
            clsExcedent.Load();

            // All amounts use the pattern ###,###,##0.00: at least one integer digit, exactly two
            // decimals and digit grouping, with the separators of the current culture. Under
            // en-US, 1234567.5 prints as 1,234,567.50 and 0 prints as 0.00. A negative amount
            // keeps its leading minus sign.
            rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["BoniCptN-1"].Text = "'" + clsExcedent.BoniCompte.ToString("###,###,##0.00") + "'";
            rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["SubsN-1"].Text = "'" + clsExcedent.SoldeSubsideRecevoirPenultieme.ToString("###,###,##0.00") + "'";
            rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["SubsN-2"].Text = "'" + clsExcedent.SoldeSubsideRecevoirAnte.ToString("###,###,##0.00") + "'";
            rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["BoniBudN"].Text = "'" + clsExcedent.BoniBudget.ToString("###,###,##0.00") + "'";
            rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["Art52"].Text = "'" + clsExcedent.CreditArticle52.ToString("###,###,##0.00") + "'";
            rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["DefCptN-1"].Text = "'" + clsExcedent.DeficitCompte.ToString("###,###,##0.00") + "'";
            rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["DefBudN"].Text = "'" + clsExcedent.DeficitBudget.ToString("###,###,##0.00") + "'";
            rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["Art20"].Text = "'" + clsExcedent.CreditArticle20.ToString("###,###,##0.00") + "'";
            // TotalA and TotalB are printed exactly as clsExcedent computed them; nothing in this
            // method adds them up.
            rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["TotalA"].Text = "'" + clsExcedent.TotalA.ToString("###,###,##0.00") + "'";
            rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["TotalB"].Text = "'" + clsExcedent.TotalB.ToString("###,###,##0.00") + "'";

            // Boni and mali are exclusive: the boni is written when it is positive, otherwise the
            // mali is written when it is positive. When both are zero or below, neither field is
            // set and both keep whatever text the template gives them.
            if (clsExcedent.BoniPresume > 0)
            {
                rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["Boni"].Text = "'" + clsExcedent.BoniPresume.ToString("###,###,##0.00") + "'";
            }
            else if (clsExcedent.MaliPresume > 0)
            {
                rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["Mali"].Text = "'" + clsExcedent.MaliPresume.ToString("###,###,##0.00") + "'";
            }

            // Observations are read only for the current period. The period is placed between
            // quotes inside the SQL text, so it is compared with obsperiode as text.
            DataSet dsObservations = Globales.dbFAEG.Get_Dataset("select * from observations where obsperiode = '" + Globales.dbFAEG.Signaletique.SignPeriode + "'");

            // With no observation row for the period, Justificatif01 is left untouched. With
            // several rows, only the first one returned is used.
            if (dsObservations.Tables[0].Rows.Count > 0)
            {
                // Apostrophes are doubled for the literal, and every carriage return and every
                // line feed is replaced separately by <br>, so the text stays on one line inside
                // the quotes. A Windows line end therefore becomes two tags: a\r\nb turns into
                // a<br><br>b.
                rpdEditions.Subreports["Page_01"].DataDefinition.FormulaFields["Justificatif01"].Text = "'" + dsObservations.Tables[0].Rows[0]["observations"].ToString().Replace("'", "''").Replace("\r", "<br>").Replace("\n", "<br>") + "'";
            }

            // Revenue rows are the non-deleted items with carttype 1 and cartviscpt 0, sorted by
            // cartnum. The budget-name columns cartnamebudfr and cartnamebudnl are aliased to
            // cartnamefr and cartnamenl, so this table exposes the same column names as the
            // expense queries further down.
            rptSelDelib = "select carttype,cartcha,cartniv,cartcla,cartnum,cartpageco,cartnamebudfr as cartnamefr,cartnamebudnl as cartnamenl,cartrealact,cartrealmin1,cartbudgact,cartbudgmin1,cartbudgmod01,cartbudgmod02,cartecart,cartecartpct,cartnumgroup from items where carttype = 1 and cartviscpt = 0 and cartdeleted = false order by cartnum";
            // tDs is reused for successive queries, so a table must be bound with SetDataSource
            // before the next query replaces the variable.
            DataSet tDs = Globales.dbFAEG.Get_Dataset(rptSelDelib);


            // OpenSubreport returns the subreport document, and SetDataSource makes this DataTable
            // its row source.
            rpdEditions.OpenSubreport("Recettes_01").SetDataSource(tDs.Tables[0]);

            // The three year headers of the revenue page; with period 2023 they read 2023, 2022
            // and 2021.
            rpdEditions.Subreports["Recettes_01"].DataDefinition.FormulaFields["FormuleRecettesExercice"].Text = "'" + anteCurrent + "'";
            rpdEditions.Subreports["Recettes_01"].DataDefinition.FormulaFields["FormuleRecettesExercicePenult"].Text = "'" + anteNext + "'";
            rpdEditions.Subreports["Recettes_01"].DataDefinition.FormulaFields["FormuleRecettesExerciceAntPen"].Text = "'" + ante + "'";

            // Revenue totals are separate scalar sums over the items table, keyed on cartcla:
            // class 10 feeds the Ord fields and class 11 the Ext fields. These sums filter only on
            // cartcla and cartdeleted, so the carttype and cartviscpt conditions of the row query
            // do not apply to them.
            total = Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartrealmin1) as total from items where cartcla = 10 and cartdeleted = false");
            this.rpdEditions.Subreports["Recettes_01"].DataDefinition.FormulaFields["FormuleRealMin1Ord"].Text = "'" + total.ToString("###,###,##0.00") + "'";
            total = Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartrealact) as total from items where cartcla = 10 and cartdeleted = false");
            this.rpdEditions.Subreports["Recettes_01"].DataDefinition.FormulaFields["FormuleRealOrd"].Text = "'" + total.ToString("###,###,##0.00") + "'";
            total = Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartrealact) as total from items where cartcla = 11 and cartdeleted = false");
            this.rpdEditions.Subreports["Recettes_01"].DataDefinition.FormulaFields["FormuleRealExt"].Text = "'" + total.ToString("###,###,##0.00") + "'";
            total = Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartrealmin1) as total from items where cartcla = 11 and cartdeleted = false");
            this.rpdEditions.Subreports["Recettes_01"].DataDefinition.FormulaFields["FormuleRealMin1Ext"].Text = "'" + total.ToString("###,###,##0.00") + "'";

            // Budget
            total = Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmin1) as total from items where cartcla = 10 and cartdeleted = false");
            // The budget columns follow the same pattern. cartbudgmin1 fills the BudgMin1 fields
            // and cartbudgact the BudgOrd and BudgExt fields, each computed once for class 10 and
            // once for class 11.
            this.rpdEditions.Subreports["Recettes_01"].DataDefinition.FormulaFields["FormuleBudgMin1Ord"].Text = "'" + total.ToString("###,###,##0.00") + "'";

            total = Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmin1) as total from items where cartcla = 11 and cartdeleted = false");
            this.rpdEditions.Subreports["Recettes_01"].DataDefinition.FormulaFields["FormuleBudgMin1Ext"].Text = "'" + total.ToString("###,###,##0.00") + "'";

            total = Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgact) as total from items where cartcla = 10 and cartdeleted = false");
            this.rpdEditions.Subreports["Recettes_01"].DataDefinition.FormulaFields["FormuleBudgOrd"].Text = "'" + total.ToString("###,###,##0.00") + "'";

            total = Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgact) as total from items where cartcla = 11 and cartdeleted = false");
            this.rpdEditions.Subreports["Recettes_01"].DataDefinition.FormulaFields["FormuleBudgExt"].Text = "'" + total.ToString("###,###,##0.00") + "'";
            // MOdif01

            total = Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmod01) as total from items where cartcla = 10 and cartdeleted = false");
            // Only the first modification column, cartbudgmod01, is totalled for revenues, once
            // for each of classes 10 and 11.
            this.rpdEditions.Subreports["Recettes_01"].DataDefinition.FormulaFields["FormuleMod01ROrd"].Text = "'" + total.ToString("###,###,##0.00") + "'";

            total = Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmod01) as total from items where cartcla = 11 and cartdeleted = false");
            this.rpdEditions.Subreports["Recettes_01"].DataDefinition.FormulaFields["FormuleMod01RExt"].Text = "'" + total.ToString("###,###,##0.00") + "'";

            if (paramreg == 1)
            {
                rpdEditions.Subreports["Depenses_01"].DataDefinition.FormulaFields["FormuleDepensesTitreModif"].Text = "'La province de " + Globales.Get_ParamProvince(((Int64)Convert.ToInt64(ds.Tables[0].Rows[0]["SignFabrProvId"].ToString())), "FR").Replace("'", "''") + "'";
            }

            // The first expense page takes type-2 items whose cartpageco lies between 21 and 29
            // inclusive. The later pages use 31 to 39 and 41 to 49, so each item's page code
            // places it on at most one Depenses subreport.
            rptSelDelib = "select carttype,cartcha,cartniv,cartcla,cartnum,cartpageco,cartnamefr,cartnamenl,cartrealact,cartrealmin1,cartbudgact,cartbudgmin1,cartbudgmod01,cartbudgmod02,cartecart,cartecartpct,cartnumgroup from items where carttype = 2 and cartpageco >= 21 and cartpageco <= 29 and cartviscpt = 0 and cartdeleted = false order by cartnum";
            tDs = Globales.dbFAEG.Get_Dataset(rptSelDelib);
            rpdEditions.OpenSubreport("Depenses_01").SetDataSource(tDs.Tables[0]);


            // These are the same three year headers as on the revenue page, in the order two years
            // back, one year back, then the current period.
            rpdEditions.Subreports["Depenses_01"].DataDefinition.FormulaFields["FormuleDepensesExerciceAntPen"].Text = "'" + ante + "'";
            rpdEditions.Subreports["Depenses_01"].DataDefinition.FormulaFields["FormuleDepensesExercicePenult"].Text = "'" + anteNext + "'";
            rpdEditions.Subreports["Depenses_01"].DataDefinition.FormulaFields["FormuleDepensesExercice"].Text = "'" + anteCurrent + "'";
            rpdEditions.Subreports["Depenses_01"].DataDefinition.FormulaFields["FormuleDepensesTitreModif"].Text = "'Province'";



            rptSelDelib = "select carttype,cartcha,cartniv,cartcla,cartnum,cartpageco,cartnamefr,cartnamenl,cartrealact,cartrealmin1,cartbudgact,cartbudgmod01,cartbudgmod02,cartecart,cartecartpct,cartnumgroup from items where carttype = 2 and cartpageco >= 31 and cartpageco <= 39 and cartviscpt = 0 and cartdeleted = false order by cartnum";
            tDs = Globales.dbFAEG.Get_Dataset(rptSelDelib);

            // Depenses_01 carries five total groups, T01 to T05, one for each class from 12 to 16.
            // Each group holds five sums: cartrealmin1, cartrealact, cartbudgmin1, cartbudgact and
            // cartbudgmod01. For example, T03Real is the sum of cartrealact over non-deleted items
            // with cartcla 14.
            total = Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartrealmin1) as total from items where cartcla = 12 and cartdeleted = false");
            this.rpdEditions.Subreports["Depenses_01"].DataDefinition.FormulaFields["T01RealMin1"].Text = "'" + total.ToString("###,###,##0.00") + "'";

            total = Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartrealact) as total from items where cartcla = 12 and cartdeleted = false");
            this.rpdEditions.Subreports["Depenses_01"].DataDefinition.FormulaFields["T01Real"].Text = "'" + total.ToString("###,###,##0.00") + "'";

            total = Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmin1) as total from items where cartcla = 12 and cartdeleted = false");
            this.rpdEditions.Subreports["Depenses_01"].DataDefinition.FormulaFields["T01BudMin1"].Text = "'" + total.ToString("###,###,##0.00") + "'";

            total = Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgact) as total from items where cartcla = 12 and cartdeleted = false");
            this.rpdEditions.Subreports["Depenses_01"].DataDefinition.FormulaFields["T01BudAct"].Text = "'" + total.ToString("###,###,##0.00") + "'";

            total = Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmod01) as total from items where cartcla = 12 and cartdeleted = false");
            this.rpdEditions.Subreports["Depenses_01"].DataDefinition.FormulaFields["T01BudMod"].Text = "'" + total.ToString("###,###,##0.00") + "'";


            // Class 13 feeds the T02 group.
            total = Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartrealmin1) as total from items where cartcla = 13 and cartdeleted = false");
            this.rpdEditions.Subreports["Depenses_01"].DataDefinition.FormulaFields["T02RealMin1"].Text = "'" + total.ToString("###,###,##0.00") + "'";

            total = Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartrealact) as total from items where cartcla = 13 and cartdeleted = false");
            this.rpdEditions.Subreports["Depenses_01"].DataDefinition.FormulaFields["T02Real"].Text = "'" + total.ToString("###,###,##0.00") + "'";

            total = Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmin1) as total from items where cartcla = 13 and cartdeleted = false");
            this.rpdEditions.Subreports["Depenses_01"].DataDefinition.FormulaFields["T02BudMin1"].Text = "'" + total.ToString("###,###,##0.00") + "'";

            total = Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgact) as total from items where cartcla = 13 and cartdeleted = false");
            this.rpdEditions.Subreports["Depenses_01"].DataDefinition.FormulaFields["T02BudAct"].Text = "'" + total.ToString("###,###,##0.00") + "'";

            total = Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmod01) as total from items where cartcla = 13 and cartdeleted = false");
            this.rpdEditions.Subreports["Depenses_01"].DataDefinition.FormulaFields["T02BudMod"].Text = "'" + total.ToString("###,###,##0.00") + "'";

            // Class 14 feeds the T03 group.
            total = Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartrealmin1) as total from items where cartcla = 14 and cartdeleted = false");
            this.rpdEditions.Subreports["Depenses_01"].DataDefinition.FormulaFields["T03RealMin1"].Text = "'" + total.ToString("###,###,##0.00") + "'";

            total = Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartrealact) as total from items where cartcla = 14 and cartdeleted = false");
            this.rpdEditions.Subreports["Depenses_01"].DataDefinition.FormulaFields["T03Real"].Text = "'" + total.ToString("###,###,##0.00") + "'";

            total = Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmin1) as total from items where cartcla = 14 and cartdeleted = false");
            this.rpdEditions.Subreports["Depenses_01"].DataDefinition.FormulaFields["T03BudMin1"].Text = "'" + total.ToString("###,###,##0.00") + "'";

            total = Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgact) as total from items where cartcla = 14 and cartdeleted = false");
            this.rpdEditions.Subreports["Depenses_01"].DataDefinition.FormulaFields["T03BudAct"].Text = "'" + total.ToString("###,###,##0.00") + "'";

            total = Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmod01) as total from items where cartcla = 14 and cartdeleted = false");
            this.rpdEditions.Subreports["Depenses_01"].DataDefinition.FormulaFields["T03BudMod"].Text = "'" + total.ToString("###,###,##0.00") + "'";

            // Class 15 feeds the T04 group.
            total = Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartrealmin1) as total from items where cartcla = 15 and cartdeleted = false");
            this.rpdEditions.Subreports["Depenses_01"].DataDefinition.FormulaFields["T04RealMin1"].Text = "'" + total.ToString("###,###,##0.00") + "'";

            total = Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartrealact) as total from items where cartcla = 15 and cartdeleted = false");
            this.rpdEditions.Subreports["Depenses_01"].DataDefinition.FormulaFields["T04Real"].Text = "'" + total.ToString("###,###,##0.00") + "'";

            total = Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmin1) as total from items where cartcla = 15 and cartdeleted = false");
            this.rpdEditions.Subreports["Depenses_01"].DataDefinition.FormulaFields["T04BudMin1"].Text = "'" + total.ToString("###,###,##0.00") + "'";

            total = Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgact) as total from items where cartcla = 15 and cartdeleted = false");
            this.rpdEditions.Subreports["Depenses_01"].DataDefinition.FormulaFields["T04BudAct"].Text = "'" + total.ToString("###,###,##0.00") + "'";

            total = Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmod01) as total from items where cartcla = 15 and cartdeleted = false");
            this.rpdEditions.Subreports["Depenses_01"].DataDefinition.FormulaFields["T04BudMod"].Text = "'" + total.ToString("###,###,##0.00") + "'";

            // Class 16 feeds the T05 group, the last one on this page.
            total = Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartrealmin1) as total from items where cartcla = 16 and cartdeleted = false");
            this.rpdEditions.Subreports["Depenses_01"].DataDefinition.FormulaFields["T05RealMin1"].Text = "'" + total.ToString("###,###,##0.00") + "'";

            total = Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartrealact) as total from items where cartcla = 16 and cartdeleted = false");
            this.rpdEditions.Subreports["Depenses_01"].DataDefinition.FormulaFields["T05Real"].Text = "'" + total.ToString("###,###,##0.00") + "'";

            total = Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmin1) as total from items where cartcla = 16 and cartdeleted = false");
            this.rpdEditions.Subreports["Depenses_01"].DataDefinition.FormulaFields["T05BudMin1"].Text = "'" + total.ToString("###,###,##0.00") + "'";

            total = Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgact) as total from items where cartcla = 16 and cartdeleted = false");
            this.rpdEditions.Subreports["Depenses_01"].DataDefinition.FormulaFields["T05BudAct"].Text = "'" + total.ToString("###,###,##0.00") + "'";

            total = Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmod01) as total from items where cartcla = 16 and cartdeleted = false");
            this.rpdEditions.Subreports["Depenses_01"].DataDefinition.FormulaFields["T05BudMod"].Text = "'" + total.ToString("###,###,##0.00") + "'";


            rptSelDelib = "select carttype,cartcha,cartniv,cartcla,cartnum,cartpageco,cartnamefr,cartnamenl,cartrealact,cartrealmin1,cartbudgact,cartbudgmin1,cartbudgmod01,cartbudgmod02,cartecart,cartecartpct,cartnumgroup from items where carttype = 2 and cartpageco >= 31 and cartpageco <= 39 and cartviscpt = 0 and cartdeleted = false order by cartnum";
            tDs = Globales.dbFAEG.Get_Dataset(rptSelDelib);
            // Depenses_02 is bound to the type-2 items with page codes 31 to 39.
            rpdEditions.OpenSubreport("Depenses_02").SetDataSource(tDs.Tables[0]);

            rpdEditions.Subreports["Depenses_02"].DataDefinition.FormulaFields["FormuleDepensesExerciceAntPen"].Text = "'" + ante + "'";
            rpdEditions.Subreports["Depenses_02"].DataDefinition.FormulaFields["FormuleDepensesExercicePenult"].Text = "'" + anteNext + "'";
            rpdEditions.Subreports["Depenses_02"].DataDefinition.FormulaFields["FormuleDepensesExercice"].Text = "'" + anteCurrent + "'";


            // Depenses_02 reuses the T01 and T02 field names of Depenses_01, but here they hold
            // classes 17 and 18. Formula fields are looked up per subreport, so the same name in
            // two subreports holds two separate values.
            total = Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartrealmin1) as total from items where cartcla = 17 and cartdeleted = false");
            this.rpdEditions.Subreports["Depenses_02"].DataDefinition.FormulaFields["T01RealMin1"].Text = "'" + total.ToString("###,###,##0.00") + "'";

            total = Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartrealact) as total from items where cartcla = 17 and cartdeleted = false");
            this.rpdEditions.Subreports["Depenses_02"].DataDefinition.FormulaFields["T01Real"].Text = "'" + total.ToString("###,###,##0.00") + "'";

            total = Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmin1) as total from items where cartcla = 17 and cartdeleted = false");
            this.rpdEditions.Subreports["Depenses_02"].DataDefinition.FormulaFields["T01Budmin1"].Text = "'" + total.ToString("###,###,##0.00") + "'";

            total = Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgact) as total from items where cartcla = 17 and cartdeleted = false");
            this.rpdEditions.Subreports["Depenses_02"].DataDefinition.FormulaFields["T01BudAct"].Text = "'" + total.ToString("###,###,##0.00") + "'";

            total = Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmod01) as total from items where cartcla = 17 and cartdeleted = false");
            this.rpdEditions.Subreports["Depenses_02"].DataDefinition.FormulaFields["T01BudMod"].Text = "'" + total.ToString("###,###,##0.00") + "'";


            // Class 18 feeds the T02 group of this page.
            total = Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartrealmin1) as total from items where cartcla = 18 and cartdeleted = false");
            this.rpdEditions.Subreports["Depenses_02"].DataDefinition.FormulaFields["T02RealMin1"].Text = "'" + total.ToString("###,###,##0.00") + "'";

            total = Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartrealact) as total from items where cartcla = 18 and cartdeleted = false");
            this.rpdEditions.Subreports["Depenses_02"].DataDefinition.FormulaFields["T02Real"].Text = "'" + total.ToString("###,###,##0.00") + "'";

            total = Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmin1) as total from items where cartcla = 18 and cartdeleted = false");
            this.rpdEditions.Subreports["Depenses_02"].DataDefinition.FormulaFields["T02Budmin1"].Text = "'" + total.ToString("###,###,##0.00") + "'";

            total = Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgact) as total from items where cartcla = 18 and cartdeleted = false");
            this.rpdEditions.Subreports["Depenses_02"].DataDefinition.FormulaFields["T02BudAct"].Text = "'" + total.ToString("###,###,##0.00") + "'";

            total = Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmod01) as total from items where cartcla = 18 and cartdeleted = false");
            this.rpdEditions.Subreports["Depenses_02"].DataDefinition.FormulaFields["T02BudMod"].Text = "'" + total.ToString("###,###,##0.00") + "'";

            // The last expense page, with page codes 41 to 49, also carries the place, the date
            // and the grand totals.
            rptSelDelib = "select carttype,cartcha,cartniv,cartcla,cartnum,cartpageco,cartnamefr,cartnamenl,cartrealact,cartrealmin1,cartbudgact,cartbudgmin1,cartbudgmod01,cartbudgmod02,cartecart,cartecartpct,cartnumgroup from items where carttype = 2 and cartpageco >= 41 and cartpageco <= 49 and cartviscpt = 0 and cartdeleted = false order by cartnum";
            tDs = Globales.dbFAEG.Get_Dataset(rptSelDelib);
            rpdEditions.OpenSubreport("Depenses_03").SetDataSource(tDs.Tables[0]);


            // Unlike the other expense pages, the current-year header on this page is named
            // FormuleExercice.
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleDepensesExerciceAntPen"].Text = "'" + ante + "'";
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleDepensesExercicePenult"].Text = "'" + anteNext + "'";
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleExercice"].Text = "'" + anteCurrent + "'";
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleDepensesExercicePenult"].Text = "'" + anteNext + "'";

            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleLieu"].Text = "'Commune'";
            // FormuleDate is the date at the moment the report is built, in the long date format
            // of the current culture. FormuleLieu is the fixed text Commune.
            rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["FormuleDate"].Text = "'" + DateTime.Now.ToLongDateString() + "'";

            // Depenses_03 groups the expense classes instead of listing them one by one: T01 sums
            // classes 12 to 16, T02 classes 17 and 18, T03 class 19 alone, and T04 all of 12 to
            // 19. Because the groups do not overlap, T04 equals T01 + T02 + T03 in each column.
            // With T01Real 80,000, T02Real 15,000 and T03Real 5,000, T04Real is 100,000. Class 19
            // appears only in these grouped totals.
            total = Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartrealmin1) as total from items where cartcla in(12,13,14,15,16) and cartdeleted = false");
            this.rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["T01RealMin1"].Text = "'" + total.ToString("###,###,##0.00") + "'";

            total = Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartrealmin1) as total from items where cartcla in(17,18) and cartdeleted = false");
            this.rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["T02RealMin1"].Text = "'" + total.ToString("###,###,##0.00") + "'";

            total = Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartrealmin1) as total from items where cartcla in(19) and cartdeleted = false");
            this.rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["T03RealMin1"].Text = "'" + total.ToString("###,###,##0.00") + "'";

            total = Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartrealmin1) as total from items where cartcla in(12,13,14,15,16,17,18,19) and cartdeleted = false");
            this.rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["T04RealMin1"].Text = "'" + total.ToString("###,###,##0.00") + "'";

            total = Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartrealact) as total from items where cartcla in(12,13,14,15,16) and cartdeleted = false");
            this.rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["T01Real"].Text = "'" + total.ToString("###,###,##0.00") + "'";

            total = Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartrealact) as total from items where cartcla in(17,18) and cartdeleted = false");
            this.rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["T02Real"].Text = "'" + total.ToString("###,###,##0.00") + "'";

            total = Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartrealact) as total from items where cartcla in(19) and cartdeleted = false");
            this.rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["T03Real"].Text = "'" + total.ToString("###,###,##0.00") + "'";

            total = Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartrealact) as total from items where cartcla in(12,13,14,15,16,17,18,19) and cartdeleted = false");
            this.rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["T04Real"].Text = "'" + total.ToString("###,###,##0.00") + "'";

            total = Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmin1) as total from items where cartcla in(12,13,14,15,16) and cartdeleted = false");
            this.rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["T01BudMin1"].Text = "'" + total.ToString("###,###,##0.00") + "'";

            total = Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmin1) as total from items where cartcla in(17,18) and cartdeleted = false");
            this.rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["T02BudMin1"].Text = "'" + total.ToString("###,###,##0.00") + "'";

            total = Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmin1) as total from items where cartcla in(19) and cartdeleted = false");
            this.rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["T03BudMin1"].Text = "'" + total.ToString("###,###,##0.00") + "'";

            total = Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgmin1) as total from items where cartcla in(12,13,14,15,16,17,18,19) and cartdeleted = false");
            this.rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["T04BudMin1"].Text = "'" + total.ToString("###,###,##0.00") + "'";

            total = Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgact) as total from items where cartcla in(12,13,14,15,16) and cartdeleted = false");
            this.rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["T01BudAct"].Text = "'" + total.ToString("###,###,##0.00") + "'";

            total = Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgact) as total from items where cartcla in(17,18) and cartdeleted = false");
            this.rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["T02BudAct"].Text = "'" + total.ToString("###,###,##0.00") + "'";

            total = Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgact) as total from items where cartcla in(19) and cartdeleted = false");
            this.rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["T03BudAct"].Text = "'" + total.ToString("###,###,##0.00") + "'";

            total = Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgact) as total from items where cartcla in(12,13,14,15,16,17,18,19) and cartdeleted = false");
            this.rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["T04BudAct"].Text = "'" + total.ToString("###,###,##0.00") + "'";

            // The same four groups are computed for the first budget modification column.
            total = Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgMod01) as total from items where cartcla in(12,13,14,15,16) and cartdeleted = false");
            this.rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["T01BudMod"].Text = "'" + total.ToString("###,###,##0.00") + "'";

            total = Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgMod01) as total from items where cartcla in(17,18) and cartdeleted = false");
            this.rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["T02BudMod"].Text = "'" + total.ToString("###,###,##0.00") + "'";

            total = Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgMod01) as total from items where cartcla in(19) and cartdeleted = false");
            this.rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["T03BudMod"].Text = "'" + total.ToString("###,###,##0.00") + "'";

            total = Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgMod01) as total from items where cartcla in(12,13,14,15,16,17,18,19) and cartdeleted = false");
            this.rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["T04BudMod"].Text = "'" + total.ToString("###,###,##0.00") + "'";

            // TGR holds the revenue grand totals over classes 10 and 11, and TGD the expense grand
            // totals over classes 12 to 19, each for the same five columns. They are kept in
            // locals rather than the shared total variable because each one is used twice: once to
            // print it and once to compute the balance below.
            var TGRRealMin1 = Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartrealmin1) as total from items where cartcla in(10,11) and cartdeleted = false");
            var TGRReal = Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartrealact) as total from items where cartcla in(10,11) and cartdeleted = false");

            var TGRBudMin1 = Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgMin1) as total from items where cartcla in(10,11) and cartdeleted = false");
            var TGRBudAct = Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgAct) as total from items where cartcla in(10,11) and cartdeleted = false");
            var TGRBudMod = Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgMod01) as total from items where cartcla in(10,11) and cartdeleted = false");

            this.rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["TGRRealMin1"].Text = "'" + TGRRealMin1.ToString("###,###,##0.00") + "'";
            this.rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["TGRReal"].Text = "'" + TGRReal.ToString("###,###,##0.00") + "'";

            this.rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["TGRBudMin1"].Text = "'" + TGRBudMin1.ToString("###,###,##0.00") + "'";
            this.rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["TGRBudAct"].Text = "'" + TGRBudAct.ToString("###,###,##0.00") + "'";
            this.rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["TGRBudMod"].Text = "'" + TGRBudMod.ToString("###,###,##0.00") + "'";

            // These sums cover the same classes and columns as the T04 fields just written.
            var TGDRealMin1 = Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartrealmin1) as total from items where cartcla in(12,13,14,15,16,17,18,19) and cartdeleted = false");
            var TGDReal = Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartrealact) as total from items where cartcla in(12,13,14,15,16,17,18,19) and cartdeleted = false");

            var TGDBudMin1 = Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgMin1) as total from items where cartcla in(12,13,14,15,16,17,18,19) and cartdeleted = false");
            var TGDBudAct = Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgAct) as total from items where cartcla in(12,13,14,15,16,17,18,19) and cartdeleted = false");
            var TGDBudMod = Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(cartbudgMod01) as total from items where cartcla in(12,13,14,15,16,17,18,19) and cartdeleted = false");

            this.rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["TGDRealMin1"].Text = "'" + TGDRealMin1.ToString("###,###,##0.00") + "'";
            this.rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["TGDReal"].Text = "'" + TGDReal.ToString("###,###,##0.00") + "'";

            this.rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["TGDBudMin1"].Text = "'" + TGDBudMin1.ToString("###,###,##0.00") + "'";
            this.rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["TGDBudAct"].Text = "'" + TGDBudAct.ToString("###,###,##0.00") + "'";
            this.rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["TGDBudMod"].Text = "'" + TGDBudMod.ToString("###,###,##0.00") + "'";

            // Every boni and mali field is first set to 0.00. The side not chosen by the
            // comparisons below then prints a zero instead of the template's own default.
            this.rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["TBoniRealMin1"].Text = "'" + 0.ToString("###,###,##0.00") + "'";
            this.rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["TBoniReal"].Text = "'" + 0.ToString("###,###,##0.00") + "'";

            this.rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["TBoniBudMin1"].Text = "'" + 0.ToString("###,###,##0.00") + "'";
            this.rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["TBoniBudAct"].Text = "'" + 0.ToString("###,###,##0.00") + "'";
            this.rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["TBoniBudMod"].Text = "'" + 0.ToString("###,###,##0.00") + "'";

            this.rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["TMaliRealMin1"].Text = "'" + 0.ToString("###,###,##0.00") + "'";
            this.rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["TMaliReal"].Text = "'" + 0.ToString("###,###,##0.00") + "'";


            this.rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["TMaliBudMin1"].Text = "'" + 0.ToString("###,###,##0.00") + "'";
            this.rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["TMaliBudAct"].Text = "'" + 0.ToString("###,###,##0.00") + "'";
            this.rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["TMaliBudMod"].Text = "'" + 0.ToString("###,###,##0.00") + "'";

            // For each of the five columns, exactly one side is overwritten. If revenues exceed
            // expenses, the difference goes to TBoni; otherwise expenses minus revenues goes to
            // TMali. With TGRRealMin1 150,000 and TGDRealMin1 120,000, TBoniRealMin1 prints
            // 30,000.00 and TMaliRealMin1 stays 0.00. Equal totals take the else branch and print
            // 0.00 as the mali.
            if (TGRRealMin1 > TGDRealMin1)
            {
                this.rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["TBoniRealMin1"].Text = "'" + (TGRRealMin1 - TGDRealMin1).ToString("###,###,##0.00") + "'";
            }
            else
            {
                this.rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["TMaliRealMin1"].Text = "'" + (TGDRealMin1 - TGRRealMin1).ToString("###,###,##0.00") + "'";
            }
            // The same comparison for the realised amounts of the current year, cartrealact.
            if (TGRReal > TGDReal)
            {
                this.rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["TBoniReal"].Text = "'" + (TGRReal - TGDReal).ToString("###,###,##0.00") + "'";
            }
            else
            {
                this.rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["TMaliReal"].Text = "'" + (TGDReal - TGRReal).ToString("###,###,##0.00") + "'";
            }

            // The same comparison for the budget column cartbudgmin1.
            if (TGRBudMin1 > TGDBudMin1)
            {
                this.rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["TBoniBudMin1"].Text = "'" + (TGRBudMin1 - TGDBudMin1).ToString("###,###,##0.00") + "'";
            }
            else
            {
                this.rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["TMaliBudMin1"].Text = "'" + (TGDBudMin1 - TGRBudMin1).ToString("###,###,##0.00") + "'";
            }
            // The same comparison for the budget column cartbudgact.
            if (TGRBudAct > TGDBudAct)
            {
                this.rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["TBoniBudAct"].Text = "'" + (TGRBudAct - TGDBudAct).ToString("###,###,##0.00") + "'";
            }
            else
            {
                this.rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["TMaliBudAct"].Text = "'" + (TGDBudAct - TGRBudAct).ToString("###,###,##0.00") + "'";
            }
            // The same comparison for the first modification column, cartbudgmod01.
            if (TGRBudMod > TGDBudMod)
            {
                this.rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["TBoniBudMod"].Text = "'" + (TGRBudMod - TGDBudMod).ToString("###,###,##0.00") + "'";
            }
            else
            {
                this.rpdEditions.Subreports["Depenses_03"].DataDefinition.FormulaFields["TMaliBudMod"].Text = "'" + (TGDBudMod - TGRBudMod).ToString("###,###,##0.00") + "'";
            }



            // The viewer receives the document only after every formula and data source has been
            // set, and Refresh then asks it to display the report with those values.
            crvEditions.ReportSource = (object)rpdEditions;
            crvEditions.Refresh();
        }
    }
}
