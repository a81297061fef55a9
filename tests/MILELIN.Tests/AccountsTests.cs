/*
 * Drives the take-over, accounts-preparation, presumed-surplus and consolidation forms the way a
 * user would, then checks both what the forms show and what they wrote to the database. The
 * helpers find controls by name, raise protected key and cell events through reflection and click
 * tool-strip buttons. Saved results are read back with scalar SQL through Globales.dbFAEG. Each
 * test runs inside a Dossier that is disposed when its using block ends. Answers to questions are
 * queued in TestSupport.Answers before the action that asks, and the texts shown are checked in
 * TestSupport.Messages.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using VariablesGlobales;
using Xunit;

namespace MILELIN.Tests
{
    public class AccountsTests
    {
        /// <summary>
        /// OnKeyDown and OnCellClick are protected instance methods in WinForms, so they can only
        /// be reached through reflection with these flags.
        /// </summary>
        const BindingFlags Hidden = BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// T must be a Control; the search itself is done by TestSupport.Find.
        /// </summary>
        static T Get<T>(Control form, string name) where T : Control => TestSupport.Find<T>(form, name);

        // The key the user presses in a control.
        static void Press(Control control, Keys key) =>
            typeof(Control).GetMethod("OnKeyDown", Hidden).Invoke(control, new object[] { new KeyEventArgs(key) });

        // A click on a grid cell.
        static void ClickCell(DataGridView grid, int row, int col)
        {
            // The current cell is set first so that a handler reading CurrentCell sees the clicked
            // row rather than the grid's previous cell.
            grid.CurrentCell = grid.Rows[row].Cells[col];
            // DataGridViewCellEventArgs takes the column index before the row index, so (col, row)
            // is the right order here even though the method takes row first.
            typeof(DataGridView).GetMethod("OnCellClick", Hidden).Invoke(grid, new object[] { new DataGridViewCellEventArgs(col, row) });
        }

        /// <summary>
        /// The ToolStrip items indexer looks an item up by its Name, and PerformClick raises that
        /// item's Click handlers as a real click would.
        /// </summary>
        static void Click(Form form, string strip, string button) => Get<ToolStrip>(form, strip).Items[button].PerformClick();

        // Take-over grid row: edit icon clicked, the four amounts typed, Enter on the last one.
        static void TypeRow(Form form, string grid, string box, int row, string cptM2, string cptM1, string budM2, string budM1)
        {
            // The box names are built from the prefix, so "RO" targets txtROCptM2, txtROCptM1,
            // txtROBudM2 and txtROBudM1. Enter is pressed only after all four texts are set, so
            // the form reads them together.
            ClickCell(Get<DataGridView>(form, grid), row, 1);
            Get<TextBox>(form, "txt" + box + "CptM2").Text = cptM2;
            Get<TextBox>(form, "txt" + box + "CptM1").Text = cptM1;
            Get<TextBox>(form, "txt" + box + "BudM2").Text = budM2;
            Get<TextBox>(form, "txt" + box + "BudM1").Text = budM1;
            Press(Get<TextBox>(form, "txt" + box + "BudM1"), Keys.Enter);
        }

        /// <summary>
        /// Runs a single-value query and returns it as a double, so the asserts can compare amounts
        /// numerically.
        /// </summary>
        static double Amount(string sql) => Globales.dbFAEG.Get_DatasetScalarToDouble(sql);

        /// <summary>
        /// Returns the cartid of an article as text, and the tests paste it straight into later
        /// SQL.
        /// </summary>
        static string Item(string num) => Globales.dbFAEG.Get_DatasetScalar("select cartid from items where cartnum = '" + num + "'");

        [Fact]
        public void FirstTakeOverSavedReloadedAndTransferredIntoBudgetsAndEntries()
        {
            using (var d = new Dossier())
            {
                // budM1 is the start year of the first exercice by exerid whose exeropened is not
                // 99. If that year is Y, the M-2 column is headed "Compte Y-2".
                int budM1 = Convert.ToDateTime(d.Scalar("select exerstart from exercices where exeropened <> 99 order by exerid")).Year;
                string r01 = Item("R01"), d01 = Item("D01");
                var f = new frmFirstRepris();
                f.Show();
                Assert.Equal("Compte " + (budM1 - 2), Get<DataGridView>(f, "dtg_ReOrd").Columns["ROCPTM2"].HeaderText);
                // The recettes row is typed as 1250.5, 1100, 900 and 1000, and the first dépenses
                // row as 800, 700, 900 and 1000.
                TypeRow(f, "dtg_ReOrd", "RO", 0, "1250.5", "1100", "900", "1000");
                TypeRow(f, "dtg_DeOrd1", "DO1", 0, "800", "700", "900", "1000");
                // The BudM1 balance is 1000 - 1000 = 0 and the CptM2 balance is 1250.5 - 800 =
                // 450.50, each shown with two decimals.
                Assert.Equal("0.00", Get<Label>(f, "lblSoldeBudM1").Text);
                Assert.Equal("450.50", Get<Label>(f, "lblSoldeCptM2").Text);
                Click(f, "tstReprises", "tsbReprises_Save");
                f.Close();
                // The saved take-over is read back from tempo_reprises by the R01 article id.
                Assert.Equal(1250.5, Amount("select reprcptm2 from tempo_reprises where repriteid = " + r01));

                f = new frmFirstRepris();
                f.Show();
                // A new form loads the saved row and shows it with a space as the thousands
                // separator.
                Assert.Equal("1 250.50", Get<DataGridView>(f, "dtg_ReOrd").Rows[0].Cells["ROCPTM2"].Value);
                Click(f, "tstReprises", "tsbReprises_Save");
                // The messages are cleared after the second save, so the asserts below only see
                // what the transfer showed.
                TestSupport.Messages.Clear();
                Click(f, "tstReprises", "tsbReprises_Work");

                // This is the shared tail of the budget-detail queries; the article id is appended
                // to it.
                string budget = " from budgets_items_details where budgdetperiode = '" + budM1 + "' and budgdetiteid = ";
                // The values typed as BudM1 land in budgdetbudact, those typed as BudM2 land in
                // budgdetbudm1, and CptM2 is kept as budgdetcptm2.
                Assert.Equal(1000, Amount("select budgdetbudact" + budget + r01));
                Assert.Equal(900, Amount("select budgdetbudm1" + budget + r01));
                Assert.Equal(1250.5, Amount("select budgdetcptm2" + budget + r01));
                // The budget's total of dépenses equals the single dépenses row's BudM1 of 1000.
                Assert.Equal(1000, Amount("select budgtotdep from budgets_items where budgperiode = '" + budM1 + "'"));
                Assert.Equal("1", d.Scalar("select exeropenedbud from exercices where exerstart like '" + budM1 + "%'"));
                // The CptM2 recettes become the first entry of year Y-2, and the CptM2 dépenses
                // become the second.
                Assert.Equal(1250.5, Amount("select entrttcaff from entries_items where entrdocnum = '" + (budM1 - 2) + "/000001'"));
                Assert.Equal(800, Amount("select entrttcaff from entries_items where entrdocnum = '" + (budM1 - 2) + "/000002'"));
                // The D01 detail of entry 000004 in year Y-1 carries the CptM1 dépenses of 700
                // with a negative sign.
                Assert.Equal(-700, Amount("select entrdetbase from entries_items_details where entrdetdocnum = '" + (budM1 - 1) + "/000004' and entrdetiteid = " + d01));
                Assert.Contains(TestSupport.Messages, m => m.Contains("Le transfert des données des reprises est terminé."));
                Assert.DoesNotContain(TestSupport.Messages, m => m.Contains("Voulez-vous transférer les données ?")); // not asked again as it closes
            }
        }

        [Fact]
        public void TakeOverNotSavedNorTransferredWhileBudgetSoldesAreNotZero()
        {
            using (var d = new Dossier())
            {
                var f = new frmFirstRepris();
                f.Show();
                // Only a recettes row is typed, so the BudM1 balance is 40 - 0 and not zero, which
                // blocks both saving and the transfer.
                TypeRow(f, "dtg_ReOrd", "RO", 0, "10", "20", "30", "40");
                // Each answer is queued just before the action expected to ask. The last Yes
                // answers the closing question checked at the end of the test.
                TestSupport.Answers.Enqueue(DialogResult.No);
                Click(f, "tstReprises", "tsbReprises_Save");
                TestSupport.Answers.Enqueue(DialogResult.No);
                Click(f, "tstReprises", "tsbReprises_Work");
                TestSupport.Answers.Enqueue(DialogResult.Yes);
                f.Close();
                // Neither the take-over table nor the budgets received any row.
                Assert.Equal("0", d.Scalar("select count(*) from tempo_reprises"));
                Assert.Equal("0", d.Scalar("select count(*) from budgets_items"));
                Assert.Contains(TestSupport.Messages, m => m.EndsWith("Les soldes à porter aux budgets ne sont pas égaux à zéro."));
                Assert.Contains(TestSupport.Messages, m => m.Contains("Voulez-vous continuer sans sauvegarder ?"));
            }
        }

        // Entries of a year on an article (recettes positive, dépenses negative, as the entry forms write them).
        static void Entry(Dossier d, string year, string article, double amount)
        {
            // A type 1 entry is written with a fixed document number year/0 and a date of 15 March
            // of that year.
            d.Exec("insert into entries_items (entrtype, entrdocnum, entrperiod, entrdate, entrttc) values (1, '" + year + "/0', '" + year + "', '15/03/" + year + "', " + amount + ")");
            // The detail is linked to the entry just inserted. It keeps the absolute amount in
            // entrdetbaseaff and the signed amount in entrdetbase, so D01 at -3000 gives 3000 and
            // -3000.
            d.Exec("insert into entries_items_details (entrdetdocid, entrdetiteid, entrdetbaseaff, entrdetbase) values (" + Globales.dbFAEG.Get_LastID("entries_items", "entrid")
                + ", " + Item(article) + ", " + Math.Abs(amount) + ", " + amount + ")");
        }

        [Fact]
        public void AccountsPreparedCorrectedSavedAndCarriedToArticle19()
        {
            using (var d = new Dossier())
            {
                // The entries go to the year before the dossier's period, and the result is
                // carried into that period.
                int year = Convert.ToInt32(Globales.dbFAEG.Signaletique.SignPeriode);
                Entry(d, (year - 1).ToString(), "R01", 5000);
                Entry(d, (year - 1).ToString(), "D01", -3000);
                var f = new frmPrepaComptes();
                f.Show();
                // Recettes of 5000 minus dépenses of 3000 give a boni of 2000.
                Assert.Equal("5 000.00", Get<Label>(f, "lblRecettes").Text);
                Assert.Equal("Boni du compte " + (year - 1), Get<Label>(f, "lblBoniCompte").Text);
                Assert.Equal("2 000.00", Get<Label>(f, "lblTotal").Text);
                // The correction box is a TextBox even though its name starts with lbl.
                Get<TextBox>(f, "lblMontCorrect").Text = "-150";
                Press(Get<TextBox>(f, "lblMontCorrect"), Keys.Enter);
                // The carried amount is 2000 + (-150) = 1850.
                Assert.Equal("1 850.00", Get<Label>(f, "lblReport").Text);
                Click(f, "tstSignal", "tsbExcedent_Save");
                // The second button generates the carry entry, whose success message is checked
                // further down.
                Click(f, "tstSignal", "toolStripButton1");
                f.Close();
                Assert.Equal(-150, Amount("select correction from comptes_prepa where periode = '" + (year - 1) + "'"));
                Assert.Equal(Item("R19"), d.Scalar("select item from comptes_prepa"));
                // The carry is a type 4 entry numbered year/000000, on the R19 article, for 1850.
                Assert.Equal(1850, Amount("select entrdetbase from entries_items, entries_items_details where entrdetdocid = entrid and entrtype = 4 and entrdocnum = '" + year + "/000000' and entrdetiteid = " + Item("R19")));
                Assert.Contains(TestSupport.Messages, m => m.Contains("L'écriture a été générée avec succès !"));

                // opened again: the saved figures, not the entries
                Entry(d, (year - 1).ToString(), "R01", 100);
                f = new frmPrepaComptes();
                f.Show();
                Assert.Equal("5 000.00", Get<Label>(f, "lblRecettes").Text);
                Assert.Equal("-150.00", Get<TextBox>(f, "lblMontCorrect").Text);
                f.Close();
            }
        }

        [Fact]
        public void AccountsDeficitNotCarriedWhileTheYearIsNotOpened()
        {
            using (var d = new Dossier())
            {
                int year = Convert.ToInt32(Globales.dbFAEG.Signaletique.SignPeriode);
                // 1000 of recettes against 1600 of dépenses gives a deficit of 600, which goes to
                // D51.
                Entry(d, (year - 1).ToString(), "R01", 1000);
                Entry(d, (year - 1).ToString(), "D01", -1600);
                // The next exercice is marked not opened, so the carry must be refused.
                d.Exec("update exercices set exeropened = 0 where exerstart like '" + year + "%'");
                var f = new frmPrepaComptes();
                f.Show();
                Assert.Equal("Déficit du compte " + (year - 1), Get<Label>(f, "lblBoniCompte").Text);
                Assert.Equal("A porter à l’article D51 du compte de " + year, Get<Label>(f, "lblResultat").Text);
                // recomputed from the articles' realised amounts
                Entry(d, (year - 1).ToString(), "D02", -400);
                Click(f, "tstSignal", "tsbExcedent_Calcul");
                Assert.Equal("2 000.00", Get<Label>(f, "lblDepenses").Text);
                Assert.Equal("1 000.00", Get<Label>(f, "lblTotal").Text);
                Click(f, "tstSignal", "toolStripButton1");
                f.Close();
                Assert.Contains(TestSupport.Messages, m => m.EndsWith("Vous devez d'abord ouvrir l'exercice suivant : " + year));
                // No carry entry of type 4 was written.
                Assert.Equal("0", d.Scalar("select count(*) from entries_items where entrtype = 4"));
            }
        }

        // Calculer names the year the result goes to, as the form does on opening.
        [Fact]
        public void AccountsRecomputedStillCarriedToTheNextYear()
        {
            using (var d = new Dossier())
            {
                int year = Convert.ToInt32(Globales.dbFAEG.Signaletique.SignPeriode);
                var f = new frmPrepaComptes();
                f.Show();
                // Recomputing must leave the target year on the label unchanged.
                Click(f, "tstSignal", "tsbExcedent_Calcul");
                Assert.Equal("A porter à l’article D51 du compte de " + year, Get<Label>(f, "lblResultat").Text);
                f.Close();
            }
        }

        [Fact]
        public void PresumedSurplusFromTheYearsEntriesAndBudget()
        {
            using (var d = new Dossier())
            {
                string year = Globales.dbFAEG.Signaletique.SignPeriode;
                // Recettes are 400 + 600 + 250 = 1250 and dépenses are 700, so the presumed result
                // is 550.
                Entry(d, year, "R01", 400);
                Entry(d, year, "R02", 600);
                Entry(d, year, "R20", 250);
                Entry(d, year, "D01", -700);
                // A budget with statut 3 gives R20 a budgeted 300; the realised 250 leaves a
                // difference of 50.
                d.Exec("insert into budgets_items (budgperiode, budgstatut) values ('" + year + "', 3)");
                d.Exec("insert into budgets_items_details (budgdetbudid, budgdetiteid, budgdetperiode, budgdetbudact) values (" + Globales.dbFAEG.Get_LastID("budgets_items", "budgid") + ", " + Item("R20") + ", '" + year + "', 300)");
                var f = new frmExcedent();
                f.Show();
                Assert.Equal("1 250.00", Get<Label>(f, "lblExced_Art19Rec").Text);
                Assert.Equal("700.00", Get<Label>(f, "lblExced_Art19Dep").Text);
                Assert.Equal("550.00", Get<TextBox>(f, "txtExced_Art19Resultat").Text);
                Assert.Equal("250.00", Get<Label>(f, "lblExced_Art20Cpt").Text);
                Assert.Equal("50.00", Get<TextBox>(f, "txtExced_Art20Dif").Text);
                // Emptying the amount and pressing Enter must produce the empty-field message.
                Get<TextBox>(f, "txtExced_Art19Resultat").Text = "";
                Press(Get<TextBox>(f, "txtExced_Art19Resultat"), Keys.Enter);
                f.Close();
                Assert.Contains(TestSupport.Messages, m => m.EndsWith("Le champ 'Montant' ne peut pas être vide !"));
            }
        }

        // Another dossier in the data folder, with its name and a balanced budget of the year.
        static string OtherDossier(Dossier d, string name, double amount)
        {
            // The copy is placed in the DATA folder of the test dossier, where the consolidation
            // forms later look for *.FAEG files.
            string file = Path.Combine(d.Folder, "DATA", name + ".FAEG");
            File.Copy(TestSupport.Template, file);
            var db = new Globales.DatabaseFAEG(file);
            string year = db.Signaletique.SignPeriode;
            db.Save_DataSet("update signaletique set signfabrnamefr = '" + name + "'", true);
            db.Save_DataSet("insert into budgets_items (budgperiode, budgstatut) values ('" + year + "', 3)", true);
            // Both articles of the budget get the same amount, so recettes and dépenses balance.
            long budget = db.Get_LastID("budgets_items", "budgid");
            foreach (string article in new[] { "R01", "D01" })
                db.Save_DataSet("insert into budgets_items_details (budgdetbudid, budgdetiteid, budgdetperiode, budgdetbudact) values (" + budget + ", "
                    + db.Get_DatasetScalar("select cartid from items where cartnum = '" + article + "'") + ", '" + year + "', " + amount + ")", true);
            // The connection is closed before the path is returned; the test opens file A again
            // later to add an entry.
            db.Close();
            return file;
        }

        static frmConsolidationConsolidate Consolidation(int type)
        {
            var f = new frmConsolidationConsolidate();
            // The form is initialised with the current dossier's name and period and with the
            // type: 1 consolidates budgets and 2 consolidates accounts, as the end messages show.
            f.ConsolidationConsolidate_Init(Globales.dbFAEG.Signaletique.SignFabrName, Globales.dbFAEG.Signaletique.SignPeriode, type);
            f.Show();
            return f;
        }

        [Fact]
        public void TwoDossiersChosenThenTheirBudgetsAndAccountsConsolidated()
        {
            using (var d = new Dossier())
            {
                // Dossier A budgets 100 per article and dossier B budgets 200.
                string a = OtherDossier(d, "Fabrique A", 100), b = OtherDossier(d, "Fabrique B", 200);
                string year = Globales.dbFAEG.Signaletique.SignPeriode, r01 = Item("R01");
                d.Exec("insert into budgets_items (budgperiode, budgstatut) values ('" + year + "', 3)");
                // Get_LastID is read on each pass; both details go to the one budget just
                // inserted, at 50 each.
                foreach (string article in new[] { r01, Item("D01") })
                    d.Exec("insert into budgets_items_details (budgdetbudid, budgdetiteid, budgdetperiode, budgdetbudact) values (" + Globales.dbFAEG.Get_LastID("budgets_items", "budgid") + ", " + article + ", '" + year + "', 50)");
                // The current dossier realises 10 on R01, and dossier A realises 30, written
                // directly in entrdetbaseaff.
                Entry(d, year, "R01", 10);
                var other = new Globales.DatabaseFAEG(a);
                other.Save_DataSet("insert into entries_items (entrperiod) values ('" + year + "')", true);
                other.Save_DataSet("insert into entries_items_details (entrdetdocid, entrdetiteid, entrdetbaseaff) values (" + other.Get_LastID("entries_items", "entrid") + ", " + r01 + ", 30)", true);
                other.Close();
                // The file list is read again so that it includes the two new dossiers.
                Globales.AppParam.appFilesName = Directory.GetFiles(Globales.AppParam.appDataPath, "*.FAEG");

                var f = new frmConsolidationParam();
                f.Consolidation_Init(Globales.AppParam.appFilesName, Globales.dbFAEG.connection.DataSource.ToString());
                f.Show();
                DataGridView grid = Get<DataGridView>(f, "dtgIn");
                // The grid lists two rows, and both are ticked before saving.
                Assert.Equal(2, grid.Rows.Count);
                foreach (DataGridViewRow row in grid.Rows) row.Cells["ChoixIn"].Value = true;
                Click(f, "tstConsolidation", "tstConsolidation_Save");
                f.Close();
                string consol = d.Scalar("select consolid from consolidation where consolperiode = '" + year + "'");
                Assert.Equal("2", d.Scalar("select count(*) from consolidation_details where consoldetconsid = " + consol));
                Assert.Equal("Fabrique A ()", d.Scalar("select consoldetdbname from consolidation_details where consoldetdbfile = '" + a + "'"));
                Assert.Contains(TestSupport.Messages, m => m.EndsWith("Les paramètres de la consolidation ont été enregistrés."));

                TestSupport.Answers.Enqueue(DialogResult.Yes);
                var budgets = Consolidation(1);
                Click(budgets, "tstConsolidation", "tstConsolidation_Start");
                // The consolidated budget on R01 is 50 + 100 + 200 = 350.
                Assert.Equal(350, Amount("select budgdetconsolbud from budgets_items_details where budgdetiteid = " + r01));
                Assert.Equal("Consolidation des budgets: Consolidation terminée !", TestSupport.Messages.Last());
                string shown = null;
                // When the report form opens, messages are pumped so the viewer can render, then
                // its text is kept and the form is closed.
                TestSupport.WhenShown<frmEditions>(e => { TestSupport.Pump(); shown = TestSupport.Find<Control>(e, "crvEditions").Text; e.Close(); });
                Click(budgets, "tstConsolidation", "tstConsolidation_Print");
                Assert.Contains("cartnum=R01 cartpageco=11 cartnamefr=Loyers de maisons cartnamenl=Huishuren cartrealact=0 cartbudgact=350", shown);
                TestSupport.Answers.Enqueue(DialogResult.Yes);
                Click(Consolidation(2), "tstConsolidation", "tstConsolidation_Start");
                // The consolidated accounts on R01 are 10 + 30 = 40; dossier B has no entries.
                Assert.Equal(40, Amount("select budgdetconsolcpt from budgets_items_details where budgdetiteid = " + r01));
                Assert.Equal("Consolidation des comptes: Consolidation terminée !", TestSupport.Messages.Last());

                // a chosen dossier moved away: shown in red, with a warning
                File.Delete(b);
                // A new budgets consolidation is opened, and the row of the deleted file B is
                // picked out by its path.
                DataGridViewRow moved = Get<DataGridView>(Consolidation(1), "dtgIn").Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["DossierIn"].Value == b);
                Assert.Equal("Dossier supprimé ou déplacé", moved.Cells["StatutIn"].Value);
                Assert.Contains(TestSupport.Messages, m => m.EndsWith("Attention, certains dossiers ont été supprimés ou déplacés !"));
                // consolidated without it, and not made again as an empty file
                TestSupport.Answers.Enqueue(DialogResult.Yes);
                // FindForm returns the consolidation form that owns that grid, so the run happens
                // on that same form.
                Click((Form)moved.DataGridView.FindForm(), "tstConsolidation", "tstConsolidation_Start");
                // Without B, the total is 50 + 100 = 150.
                Assert.Equal(150, Amount("select budgdetconsolbud from budgets_items_details where budgdetiteid = " + r01));
                Assert.False(File.Exists(b));
                Assert.Equal("Dossier supprimé ou déplacé", moved.Cells["StatutIn"].Value);
            }
        }
    }
}
