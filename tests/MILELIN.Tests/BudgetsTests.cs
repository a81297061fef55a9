/*
 * Tests that drive the budget forms as a user would and check what reaches the database. Each test
 * opens a Dossier in a using block and seeds rows with SQL through d.Exec, SavedBudget and Detail.
 * It then opens a form with Open and types, presses keys and clicks through the helpers, which
 * raise the controls' protected event methods by reflection. Finally it asserts on labels, grids,
 * TestSupport.Messages and values read back through d.Scalar or Globales.dbFAEG. Any answer to a
 * question box is queued in TestSupport.Answers before the action that asks it, and the answers
 * are consumed in order.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using VariablesGlobales;
using Xunit;

namespace MILELIN.Tests
{
    public class BudgetsTests
    {
        /// <summary>
        /// Raises only OnKeyDown, which is protected, by reflection, with k as the key data. A
        /// combination such as Keys.Control | Keys.S therefore reaches the handler as one Ctrl+S
        /// press.
        /// </summary>
        static void Key(Control c, Keys k) =>
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { new KeyEventArgs(k) });

        /// <summary>
        /// The item is found by its Name in the Items collection, so a wrong name fails here rather
        /// than in the form.
        /// </summary>
        static void Click(ToolStrip bar, string item) => bar.Items[item].PerformClick();

        // A click in a grid cell, as the user does it.
        static void CellClick(DataGridView g, int col, int row)
        {
            // CurrentCell is set first so that handlers reading the current cell or row see the
            // clicked one, since raising OnCellClick by itself does not move the selection.
            g.CurrentCell = g.Rows[row].Cells[col];
            typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(g, new object[] { new DataGridViewCellEventArgs(col, row) });
        }

        /// <summary>
        /// The form needs a parameterless constructor; TestSupport.Pump runs after Show and before
        /// the test reads any control.
        /// </summary>
        static T Open<T>() where T : Form, new()
        {
            var f = new T();
            f.Show();
            TestSupport.Pump();
            return f;
        }

        // The budget amount of one article typed in the edit box of its chapter.
        static void EnterBudget(Form f, string grid, string box, string num, string amount)
        {
            var g = TestSupport.Find<DataGridView>(f, grid);
            // Column index 3 holds the article number; First throws if no row carries num, so a
            // missing article fails the test at this point.
            int row = g.Rows.Cast<DataGridViewRow>().First(r => r.Cells[3].Value.ToString() == num).Index;
            // Column 1 of the article's row is clicked, and the amount box named by box is then
            // filled.
            CellClick(g, 1, row);
            var txt = TestSupport.Find<TextBox>(f, box);
            txt.Text = amount;
            // Enter is what submits the typed amount; the text alone is not asserted anywhere as
            // taken.
            Key(txt, Keys.Enter);
        }

        [Fact]
        public void BudgetEnteredSavedReloadedAndApprovedLocksIt()
        {
            using (var d = new Dossier())
            {
                var f = Open<frmBudgetsSaisie>();
                var bar = TestSupport.Find<ToolStrip>(f, "tstBudgets");
                // without the budget of the year before, no new budget
                Click(bar, "tsbBudgets_New");
                // The first New is refused because the previous year's exercise row does not yet
                // have exeropenedbud set.
                Assert.Contains("Vous devez d'abord créer le budget de l'exercice précédent !", TestSupport.Messages.Last());
                // Once the previous year is marked as having a budget, the second New is accepted.
                d.Exec("update exercices set exeropenedbud = 1 where format(exerstart,'yyyy') = '" + Prev + "'");
                Click(bar, "tsbBudgets_New");
                EnterBudget(f, "dtgBudgets_ReOrd", "txtBudgetRO_Bud", "R17", "1500");
                EnterBudget(f, "dtgBudgets_DeOrd1", "txtBudgetDO1_Bud", "D01", "1500");
                // "1.5.0" is not a number, so R17 keeps 1500 and the balance against D01 stays at
                // zero.
                EnterBudget(f, "dtgBudgets_ReOrd", "txtBudgetRO_Bud", "R17", "1.5.0");
                Assert.Equal("0.00", TestSupport.Find<Label>(f, "lblSolde").Text);
                // Index 1 is saved as budgstatut "1", as the assertion below checks.
                TestSupport.Find<ComboBox>(f, "cmbBudgets_Statut").SelectedIndex = 1;
                Click(bar, "tsbBudgets_Save");
                Assert.Equal("1", d.Scalar("select budgstatut from budgets_items where budgperiode = '" + Year + "'"));
                Assert.Equal(1500.0, Globales.dbFAEG.Get_DatasetScalarToDouble("select budgdetbudact from budgets_items_details, items where budgdetiteid = cartid and cartnum = 'R17'"));
                // Saving also sets exeropenedbud on the current year's exercise row.
                Assert.Equal("1", d.Scalar("select exeropenedbud from exercices where format(exerstart,'yyyy') = '" + Year + "'"));
                f.Close();

                f = Open<frmBudgetsSaisie>();
                var g = TestSupport.Find<DataGridView>(f, "dtgBudgets_ReOrd");
                // Reloaded amounts are shown with a space as thousands separator and two decimals,
                // so 1500 reads "1 500.00".
                Assert.Equal("1 500.00", g.Rows.Cast<DataGridViewRow>().First(r => r.Cells[3].Value.ToString() == "R17").Cells["BUDROBUDACT"].Value);
                Assert.Equal(1, TestSupport.Find<ComboBox>(f, "cmbBudgets_Statut").SelectedIndex);
                var sld = TestSupport.Find<TextBox>(f, "txtBudget_Sld01");
                sld.Text = "1.5.0"; // no number: refused, the saved budget stays
                Click(TestSupport.Find<ToolStrip>(f, "tstBudgets"), "tsbBudgets_Save");
                // The save with a malformed balance box leaves the stored 1500 unchanged.
                Assert.Equal(1500.0, Globales.dbFAEG.Get_DatasetScalarToDouble("select budgdetbudact from budgets_items_details, items where budgdetiteid = cartid and cartnum = 'R17'"));
                sld.Text = "0.00";
                // Status index 3 is the one the next block treats as approved by the supervising
                // authority.
                TestSupport.Find<ComboBox>(f, "cmbBudgets_Statut").SelectedIndex = 3;
                Click(TestSupport.Find<ToolStrip>(f, "tstBudgets"), "tsbBudgets_Save");
                f.Close();

                // approved by the supervising authority: the budget is locked
                f = Open<frmBudgetsSaisie>();
                bar = TestSupport.Find<ToolStrip>(f, "tstBudgets");
                // On reopening, both New and Save are disabled, and the edit boxes below stay
                // disabled even after a cell click.
                Assert.False(bar.Items["tsbBudgets_New"].Enabled);
                Assert.False(bar.Items["tsbBudgets_Save"].Enabled);
                CellClick(TestSupport.Find<DataGridView>(f, "dtgBudgets_ReOrd"), 1, 0);
                Assert.False(TestSupport.Find<TextBox>(f, "txtBudgetRO_Bud").Enabled);
                Assert.False(TestSupport.Find<TextBox>(f, "txtBudget_Just01").Enabled);
            }
        }

        // Budget of the year as frmBudgetsSaisie saves it: R17 and D01 at 1000.
        static long SavedBudget(Dossier d, string year, int statut = 1)
        {
            // The header holds the totals 1000 receipts and 1000 expenses, with budgstatutdef and
            // budgstatutmod true. DateTime.Now is concatenated into the SQL text in the current
            // culture's format.
            d.Exec("insert into budgets_items (budgdatecrea,budgstatut,budgstatutdef,budgstatutmod,budgperiode,budgtotrec,budgtotdep,budgsubspen,budgsubsant,budgreliq,budgart20,budgart52) values('" + DateTime.Now + "'," + statut + ",True,True,'" + year + "',1000,1000,0,0,0,0,0)");
            // Get_LastID supplies the id of the header just inserted, which the detail rows below
            // link to.
            long id = Globales.dbFAEG.Get_LastID("budgets_items", "budgid");
            foreach (string num in new[] { "R17", "D01" })
                d.Exec("insert into budgets_items_details (budgdetbudid,budgdetiteid,budgdetperiode,budgdetbudact,budgdetcptact,budgdetbudm1,budgdetcptm1,budgdetbudm2,budgdetcptm2,budgdetmod01,budgdetmod02) select " + id + ",cartid,'" + year + "',1000,0,0,0,0,0,0,0 from items where cartnum = '" + num + "'");
            return id;
        }

        // One correction typed as the user does: date, article, amount, then Save.
        static void Correct(Form f, string num, string amount, bool enter = true)
        {
            var bar = TestSupport.Find<ToolStrip>(f, "tstEntriesInternes");
            // The sequence is New, then date with Enter, article number with Enter, amount, and
            // Save. The date is always 15 June of the current Year.
            Click(bar, "tstEntries_Internes_New");
            var date = TestSupport.Find<TextBox>(f, "txtDate");
            date.Text = "15/06/" + Year;
            Key(date, Keys.Enter);
            var txtRef = TestSupport.Find<TextBox>(f, "txtRef");
            txtRef.Text = num;
            Key(txtRef, Keys.Enter);
            var mont = TestSupport.Find<TextBox>(f, "txtMont");
            mont.Text = amount;
            // With enter false the amount is never submitted, so Save alone has to deal with the
            // raw text.
            if (enter) Key(mont, Keys.Enter);
            Click(bar, "tstEntries_Internes_Save");
        }

        /// <summary>
        /// Reads the summed modification column of one article for the current Year only.
        /// </summary>
        static double Mod01(string num) => Globales.dbFAEG.Get_DatasetScalarToDouble("select budgdetmod01 from budgets_items_details, items where budgdetiteid = cartid and cartnum = '" + num + "' and budgdetperiode = '" + Year + "'");

        [Fact]
        public void CorrectionByTheAuthoritySavedListedAndSummedIntoTheBudget()
        {
            using (var d = new Dossier())
            {
                SavedBudget(d, Year);
                var f = Open<frmBudgetsModifTutelle>();
                // The two corrections add up: 200 + (-50) = 150 in budgmod01 of R17.
                Correct(f, "R17", "200");
                Correct(f, "R17", "-50");
                Assert.Equal(150.0, Mod01("R17"));
                // the article looked up shows its own modifications
                var txtRef = TestSupport.Find<TextBox>(f, "txtRef");
                txtRef.Text = "D01";
                Key(txtRef, Keys.Enter);
                // Looking up D01 fills dtg_List with D01's own modifications, and it has none.
                Assert.Equal(0, TestSupport.Find<DataGridView>(f, "dtg_List").Rows.Count);
                Assert.Equal("1", d.Scalar("select budgmodorig from budgets_items_modif where budgmodmont = 200"));
                // dtg_ListModif still holds both R17 corrections after the D01 lookup.
                Assert.Equal(2, TestSupport.Find<DataGridView>(f, "dtg_ListModif").Rows.Count);
                // The preview is captured through Edition; the expected title has its apostrophe
                // doubled in the shown text.
                string shown = Edition(() => Click(TestSupport.Find<ToolStrip>(f, "tstEntriesInternes"), "tstEntries_Internes_Preview"));
                Assert.Contains("Corrections de la tutelle pour l''année " + Year, shown);
                Assert.Contains("budgmodmont=-50", shown);
                // Nothing so far has raised a message box.
                Assert.Empty(TestSupport.Messages);
                // an amount that is not a number, saved without Enter: refused
                Correct(f, "R17", "1.2.3", false);
                Assert.Contains("Impossible d'enregistrer la saisie !", TestSupport.Messages.Last());
                // The refused save adds no row, so the table still holds the two earlier
                // corrections.
                Assert.Equal("2", d.Scalar("select count(*) from budgets_items_modif"));
            }
        }

        [Fact]
        public void AdjustmentSavedAndADecreaseLargerThanTheBudgetWarned()
        {
            using (var d = new Dossier())
            {
                SavedBudget(d, Year);
                var f = Open<frmBudgetsAjustement>();
                Correct(f, "D01", "300");
                // lblNouv shows the new amount of D01: budget 1000 + correction 300 = "1 300.00".
                Assert.Equal(300.0, Mod01("D01"));
                Assert.Equal("1 300.00", TestSupport.Find<Label>(f, "lblNouv").Text);
                // the line reopened from the list by a double-click and changed
                var list = TestSupport.Find<DataGridView>(f, "dtg_List");
                list.Rows[0].Selected = true;
                // Row 0 is selected first, then OnCellDoubleClick is raised on column 1 of that
                // row to reopen the saved line in the edit boxes.
                typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(list, new object[] { new DataGridViewCellEventArgs(1, 0) });
                var mont = TestSupport.Find<TextBox>(f, "txtMont");
                Assert.Equal("300.00", mont.Text);
                mont.Text = "250";
                Key(mont, Keys.Enter);
                Click(TestSupport.Find<ToolStrip>(f, "tstEntriesInternes"), "tstEntries_Internes_Save");
                // Saving the reopened line replaces 300 by 250 instead of adding a second
                // correction, as the single list row confirms.
                Assert.Equal(250.0, Mod01("D01"));
                Assert.Equal(1, list.Rows.Count);
                // 1000 + 250 is less than 2000: asked twice (amount, then save), refused the second time
                TestSupport.Answers.Enqueue(DialogResult.Yes);
                TestSupport.Answers.Enqueue(DialogResult.No);
                Correct(f, "D01", "-2000");
                Assert.Contains("Le montant porté au budget de cet article n'est pas suffisant !", TestSupport.Messages.Last());
                // The refusal leaves D01 at its earlier 250.
                Assert.Equal(250.0, Mod01("D01"));
                Correct(f, "D01", "1.2.3", false);
                Assert.Contains("Impossible d'enregistrer la saisie !", TestSupport.Messages.Last());
                // The malformed amount is refused too, and D01 still holds 250.
                Assert.Equal(250.0, Mod01("D01"));
            }
        }

        /// <summary>
        /// budgdetperiode is copied from the header's budgperiode through the join on budgid, so
        /// the detail row always carries the period of the budget it belongs to.
        /// </summary>
        static void Detail(Dossier d, long budget, string num, double amount) =>
            d.Exec("insert into budgets_items_details (budgdetbudid,budgdetiteid,budgdetperiode,budgdetbudact,budgdetmod01,budgdetmod02) select " + budget + ",cartid,budgperiode," + amount + ",0,0 from items, budgets_items where cartnum = '" + num + "' and budgid = " + budget);

        /// <summary>
        /// Reads the budget amount of one article for the given year, which may differ from the
        /// current Year.
        /// </summary>
        static double Budact(string year, string num) => Globales.dbFAEG.Get_DatasetScalarToDouble("select budgdetbudact from budgets_items_details, items where budgdetiteid = cartid and cartnum = '" + num + "' and budgdetperiode = '" + year + "'");

        [Fact]
        public void NextYearBudgetPreparedFromAccountsAndBudget()
        {
            using (var d = new Dossier())
            {
                // accounts of the year before: 400 received; budget of the year: 1100 receipts (R20 100), 1250 expenses (D49 250), 30 subsidies due
                d.Exec("insert into entries_items (entrtype, entrdocnum, entrperiod, entrdate, entrttc, entrdeleted) values (1, '" + Prev + "/000001', '" + Prev + "', '15/03/" + Prev + "', 400, 0)");
                // max(entrid) links this detail to the entry just inserted; item 23 is the article
                // that the later R17 assertions read as realised.
                d.Exec("insert into entries_items_details (entrdetdocid, entrdetiteid, entrdetbaseaff) select max(entrid), 23, 400 from entries_items");
                long budget = SavedBudget(d, Year);
                d.Exec("update budgets_items set budgsubspen = 30 where budgid = " + budget);
                Detail(d, budget, "R20", 100);
                Detail(d, budget, "D49", 250);
                // Prev + 2 is the year after Year, since Prev is Year - 1.
                string next = (Prev + 2).ToString();
                long nextBudget = SavedBudget(d, next, 0);
                // The next year's budget starts with 5 on R20, D52 and R28d, so the values
                // asserted after saving show what the form wrote over them.
                foreach (string num in new[] { "R20", "D52", "R28d" }) Detail(d, nextBudget, num, 5);

                var f = Open<frmPrepaBudget>();
                // 400 - 150 (budget deficit) - 100 (R20) + 30 = 180 to R20
                Assert.Equal("180.00", TestSupport.Find<Label>(f, "MontExced_Tot").Text);
                var report = TestSupport.Find<TextBox>(f, "MontR28D_02");
                report.Text = "20";
                Key(report, Keys.Enter);
                // After the typed report of 20 and Enter, the R28D total label reads 270.00.
                Assert.Equal("270.00", TestSupport.Find<Label>(f, "MontR28D_Tot").Text);
                Click(TestSupport.Find<ToolStrip>(f, "tstSignal"), "tsbExcedent_Save");
                Assert.Contains("L'écriture a été générée avec succès !", TestSupport.Messages.Last());
                Assert.Equal(180.0, Budact(next, "R20"));
                Assert.Equal(0.0, Budact(next, "D52"));
                // The detail was inserted as R28d and is read back as R28D, so this check relies
                // on the article lookup matching either case.
                Assert.Equal(270.0, Budact(next, "R28D"));

                // a negative R28D total is refused
                report.Text = "-300";
                Click(TestSupport.Find<ToolStrip>(f, "tstSignal"), "tsbExcedent_Save");
                Assert.Contains("ne peut être négatif", TestSupport.Messages.Last());
                Assert.Equal(270.0, Budact(next, "R28D"));
            }
        }

        [Fact]
        public void ModifiedBudgetSavedWithCtrlSKeepsItsStatusAndItsModifications()
        {
            using (var d = new Dossier())
            {
                d.Exec("update exercices set exeropenedbud = 1 where format(exerstart,'yyyy') = '" + Prev + "'");
                long old = SavedBudget(d, Year, 2);
                // Modification of 75 on item 23, tied to the old budget id; the later Mod01("R17")
                // check treats item 23 as R17.
                d.Exec("insert into budgets_items_modif (budgmodtype, budgmodbudid, budgmoditeid, budgmodmont, budgmodperiode) values (1, " + old + ", 23, 75, '" + Year + "')");
                var f = Open<frmBudgetsModif>();
                Click(TestSupport.Find<ToolStrip>(f, "tstBudgets"), "tsbBudgets_New");
                TestSupport.Find<TextBox>(f, "txtBudget_Art52").Text = "-"; // no number: refused, the saved budget stays
                Key(f, Keys.Control | Keys.S);
                // After the refused Ctrl+S, the last header id is still the old one, so no new
                // budget was written.
                Assert.Equal(old, Globales.dbFAEG.Get_LastID("budgets_items", "budgid"));
                TestSupport.Find<TextBox>(f, "txtBudget_Art52").Text = "0.00";
                Key(f, Keys.Control | Keys.S);
                long id = Globales.dbFAEG.Get_LastID("budgets_items", "budgid");
                // The accepted save writes a new header row with a new id.
                Assert.NotEqual(old, id);
                // The new budget keeps status 2 from the one it replaces.
                Assert.Equal("2", d.Scalar("select budgstatut from budgets_items where budgperiode = '" + Year + "'"));
                // The existing modification is moved onto the new budget id, and its 75 still
                // shows in budgetmod01 of R17.
                Assert.Equal(id.ToString(), d.Scalar("select budgmodbudid from budgets_items_modif"));
                Assert.Equal(75.0, Mod01("R17"));
                // The new budget gets one detail row per article that is not deleted, has
                // cartdiavis set and lies in chapters 1 to 5.
                Assert.Equal(d.Scalar("select count(*) from items where cartdeleted = false and cartdiavis = true and cartcha between 1 and 5"), d.Scalar("select count(*) from budgets_items_details where budgdetbudid = " + id));
            }
        }

        // The text the report viewer of frmEditions shows when the code opens it.
        static string Edition(Action open)
        {
            string shown = null;
            // The callback is registered before open() because frmEditions appears during that
            // call. It pumps, reads the viewer's Text, then closes the form.
            TestSupport.WhenShown<frmEditions>(e =>
            {
                TestSupport.Pump();
                shown = TestSupport.Find<Control>(e, "crvEditions").Text;
                e.Close();
            });
            open();
            // shown stays null unless a frmEditions was shown before open() returned.
            return shown;
        }

        [Fact]
        public void BudgetPrintedAndArticleHistoryShown()
        {
            using (var d = new Dossier())
            {
                SavedBudget(d, Year);
                d.Exec("insert into customers (custname) values ('Commune')");
                // entrsupid is taken from the customer just inserted, so the history line can show
                // its name "Commune".
                d.Exec("insert into entries_items (entrtype, entrdocnum, entrperiod, entrdate, entrsupid, entrttc, entrdeleted) select 1, '" + Prev + "/000001', '" + Prev + "', '15/03/" + Prev + "', max(custid), 400, 0 from customers");
                d.Exec("insert into entries_items_details (entrdetdocid, entrdetiteid, entrdetbase, entrdetbaseaff) select max(entrid), 23, 400, 400 from entries_items");
                var f = Open<frmBudgetsSaisie>();
                Assert.Contains("Budget_Saisies", Edition(() => Click(TestSupport.Find<ToolStrip>(f, "tstBudgets"), "tsbBudgets_Print")));
                // F9 on the form opens the simplified budget report of the current Year.
                Assert.Contains("Budget simplifié - Exercice " + Year, Edition(() => Key(f, Keys.F9)));
                var g = TestSupport.Find<DataGridView>(f, "dtgBudgets_ReOrd");
                int row = g.Rows.Cast<DataGridViewRow>().First(r => r.Cells[3].Value.ToString() == "R17").Index;
                // Clicking column 2 of the R17 row opens that article's history, which lists the
                // previous year's entry of 400.
                string hist = Edition(() => CellClick(g, 2, row));
                Assert.Contains("cartnum=R17", hist);
                Assert.Contains("entrdetbaseaff=400 custname=Commune", hist);
            }
        }

        [Fact]
        public void SavingABudgetUpdatesTheBudgetMinusOneColumnOfTheNextYear()
        {
            using (var d = new Dossier())
            {
                SavedBudget(d, Year);
                // Modification of 50 on item 23 for the current Year, not linked to any budget id.
                d.Exec("insert into budgets_items_modif (budgmodtype, budgmoditeid, budgmodmont, budgmodperiode) values (1, 23, 50, '" + Year + "')");
                string next = (Prev + 2).ToString();
                SavedBudget(d, next, 0);
                var f = Open<frmBudgetsSaisie>();
                // R17 becomes 1200 against 1000 expenses, so the budget no longer balances.
                EnterBudget(f, "dtgBudgets_ReOrd", "txtBudgetRO_Bud", "R17", "1200");
                // not balanced: saved only when the user confirms
                TestSupport.Answers.Enqueue(DialogResult.No);
                Click(TestSupport.Find<ToolStrip>(f, "tstBudgets"), "tsbBudgets_Save");
                Assert.Contains("Le budget n'est pas équilibré !", TestSupport.Messages.Last());
                // Answering No leaves the stored 1000.
                Assert.Equal(1000.0, Budact(Year, "R17"));
                TestSupport.Answers.Enqueue(DialogResult.Yes);
                Click(TestSupport.Find<ToolStrip>(f, "tstBudgets"), "tsbBudgets_Save");
                // The Pump lets the save finish before the stored amount and the message are read.
                TestSupport.Pump();
                Assert.Equal(1200.0, Budact(Year, "R17"));
                Assert.Contains("vont être mis à jour. " + next, TestSupport.Messages.Last());
                // Next year's previous-year budget column becomes the new amount plus the year's
                // modifications: 1200 + 50 = 1250.
                Assert.Equal(1250.0, Globales.dbFAEG.Get_DatasetScalarToDouble("select budgdetbudm1 from budgets_items_details where budgdetiteid = 23 and budgdetperiode = '" + next + "'"));
            }
        }

        [Fact]
        public void OpeningABudgetWithOutdatedRealisedColumnsRefreshesThemOnRequest()
        {
            using (var d = new Dossier())
            {
                SavedBudget(d, Year);
                // budgstatutdef false is the state in which opening the form asks to refresh the
                // realised amounts.
                d.Exec("update budgets_items set budgstatutdef = false");
                d.Exec("insert into entries_items (entrtype, entrdocnum, entrperiod, entrdate, entrttc, entrdeleted) values (1, '" + Prev + "/000001', '" + Prev + "', '15/03/" + Prev + "', 400, 0)");
                d.Exec("insert into entries_items_details (entrdetdocid, entrdetiteid, entrdetbaseaff) select max(entrid), 23, 400 from entries_items");
                // Yes is queued before Open because the question is asked while the form is
                // loading.
                TestSupport.Answers.Enqueue(DialogResult.Yes);
                var f = Open<frmBudgetsSaisie>();
                Assert.Contains("Les montants réalisés renseignés dans le budget doivent être mis à jour :", TestSupport.Messages.First());
                var g = TestSupport.Find<DataGridView>(f, "dtgBudgets_ReOrd");
                // After the refresh, the previous-year realised column of R17 shows the 400
                // entered in the previous year.
                Assert.Equal("400.00", g.Rows.Cast<DataGridViewRow>().First(r => r.Cells[3].Value.ToString() == "R17").Cells["BUDROCPTM1"].Value);
                // The refresh sets budgstatutdef back to true.
                Assert.Equal("True", d.Scalar("select budgstatutdef from budgets_items"));
            }
        }

        /// <summary>
        /// Year is the period of the file's signaletique, used as a string in every query. If it is
        /// N, Prev is N - 1 and the tests' next year is N + 1.
        /// </summary>
        static string Year => Globales.dbFAEG.Signaletique.SignPeriode;
        static int Prev => Convert.ToInt32(Year) - 1;
    }
}
