/*
 * Drives the data-entry forms end to end. Each test opens a form modally through Show, fills its
 * controls and clicks toolbar buttons, then checks the rows stored in the dossier with
 * Dossier.Scalar and the messages collected in TestSupport.Messages. Show and Print rely on
 * TestSupport.WhenShown callbacks that are registered before the form is opened, because
 * ShowDialog does not return until the form closes. Several tests open the same form a second time
 * to check that the saved rows load back into the controls. Print buttons are checked through the
 * text of the report viewer in frmEditions, and year filters use the dossier's current period.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using VariablesGlobales;
using Xunit;

namespace MILELIN.Tests
{
    public class FormsTests
    {
        static T Find<T>(Control parent, string name) where T : Control => TestSupport.Find<T>(parent, name);

        // Types an article number in a grid cell as the user does (the cell's end of edit looks the article up).
        static void TypeCell(DataGridView grid, int row, string column, string text)
        {
            // When the target row is the grid's placeholder new row, Rows.Add first makes a real
            // row at that index, so the edit lands in a committed row.
            if (grid.Rows[row].IsNewRow) grid.Rows.Add();
            grid.CurrentCell = grid.Rows[row].Cells[column];
            grid.BeginEdit(true);
            grid.EditingControl.Text = text;
            // Marking the cell dirty makes EndEdit commit the typed text as a change, which runs
            // the form's end-of-edit handling that looks up the article.
            grid.NotifyCurrentCellDirty(true);
            grid.EndEdit();
        }

        /// <summary>
        /// The button is looked up by name in the toolbar's Items. A name that is not there gives
        /// null, and the cast-and-click then fails.
        /// </summary>
        static void Click(Form form, string toolStrip, string button)
        {
            ((ToolStripButton)Find<ToolStrip>(form, toolStrip).Items[button]).PerformClick();
        }

        // Shows the form modally as its menu handler does, and runs the action on it before closing it.
        static void Show<T>(T form, Action<T> action) where T : Form
        {
            Exception error = null;
            // The action is queued with BeginInvoke, so it runs from the dialog's own message loop
            // after the form is shown rather than inside the show notification.
            TestSupport.WhenShown<T>(f => f.BeginInvoke(new Action(() =>
            {
                // A failure is kept instead of being thrown inside the modal loop. Close still
                // runs afterwards, so ShowDialog returns even when an assertion fails.
                try { action(f); } catch (Exception ex) { error = ex; }
                f.Close();
            })));
            form.ShowDialog();
            // The error is rethrown with the same message once the dialog has returned, so a
            // failed assertion inside the form fails the test.
            if (error != null) throw new Exception(error.Message, error);
        }

        // Clicks a print button and returns what the report viewer of frmEditions shows.
        static string Print(Form form, string toolStrip, string button)
        {
            string shown = null;
            // The callback is registered before the click, so it is in place when frmEditions
            // appears. It reads the viewer's text and closes the window itself.
            TestSupport.WhenShown<frmEditions>(e =>
            {
                // Pumping first lets the viewer finish loading before its Text is read.
                TestSupport.Pump();
                shown = Find<Control>(e, "crvEditions").Text;
                e.Close();
            });
            Click(form, toolStrip, button);
            // The result stays null if no frmEditions was shown.
            return shown;
        }

        [Fact]
        public void DeliberationOfTheBudgetIsSavedAndReloaded()
        {
            using (var d = new Dossier())
            {
                // This is the open dossier's current period, used to pick out this exercise's
                // saved rows.
                string year = Globales.dbFAEG.Signaletique.SignPeriode;
                Show(new frmDeleberations(0), f =>
                {
                    Find<DateTimePicker>(f, "dtpDate").Value = new DateTime(2025, 3, 12);
                    Find<TextBox>(f, "txtTexte").Text = "Le conseil approuve le budget.";
                    DataGridView pres = Find<DataGridView>(f, "dtgPresences");
                    pres.Rows[0].Cells["LIBELLE"].Value = "Jean Dupont";
                    pres.Rows[1].Cells["PRESENCE"].Value = "Excusé";
                    Find<TextBox>(f, "txtVoixPour").Text = "5";
                    Find<TextBox>(f, "txtVoixAbst").Text = "1";
                    Find<CheckBox>(f, "chkJust02").Checked = true;
                    // Type 0 hides chkJust06, whereas type 1 shows chkJust07 in the next test.
                    Assert.False(Find<CheckBox>(f, "chkJust06").Visible);
                    DataGridView items = Find<DataGridView>(f, "dtgItems");
                    // Typing R02 looks the article up, so its id and label come from the items
                    // table. The two amounts are then set directly on the cells.
                    TypeCell(items, 0, "Numero", "R02");
                    items.Rows[0].Cells["MontOld"].Value = 100.0;
                    items.Rows[0].Cells["MontNew"].Value = 250.0;
                    Click(f, "tstDelib", "tsbDelib_Save");
                });
                // An empty message list means the save passed every check.
                Assert.Empty(TestSupport.Messages);
                Assert.Equal("Le conseil approuve le budget.", d.Scalar("select delibtexte from deliberations_memo where delibtype = 0 and delibperiode = '" + year + "'"));
                // The fields are joined with '|' in select order: the name, delibsecrpres as 1, 5
                // votes for, 1 abstention, chkJust02 ticked as 1 and delibjust01 left at 0.
                Assert.Equal("Jean Dupont|1|5|1|1|0", d.Scalar("select delibpreslib & '|' & delibsecrpres & '|' & delibvoixpour & '|' & delibvoixabstention & '|' & delibjust02 & '|' & delibjust01 from deliberations_memo"));
                // The item rows keep the article's id, so joining back to items on cartid = itemid
                // finds R02 and its new amount of 250.
                Assert.Equal("250", d.Scalar("select montnew from deliberations_items, items where cartid = itemid and cartnum = 'R02' and type = 0 and periode = '" + year + "'"));

                // A fresh form of the same type 0 must load back what was just saved.
                Show(new frmDeleberations(0), f =>
                {
                    Assert.Equal(new DateTime(2025, 3, 12), Find<DateTimePicker>(f, "dtpDate").Value.Date);
                    Assert.Equal("Excusé", Find<DataGridView>(f, "dtgPresences").Rows[1].Cells["PRESENCE"].Value);
                    Assert.True(Find<CheckBox>(f, "chkJust02").Checked);
                    DataGridView items = Find<DataGridView>(f, "dtgItems");
                    Assert.Equal("R02", items.Rows[0].Cells["Numero"].Value);
                    // The label comes from the article lookup, not from anything typed.
                    Assert.Equal("Fermages de biens en argent", items.Rows[0].Cells["Libel"].Value);
                    string shown = Print(f, "tstDelib", "tsbDelib_Print");
                    Assert.Contains("Report_Delibe_Compte", shown);
                    Assert.Contains("Le conseil approuve le budget.", shown);
                });
            }
        }

        [Fact]
        public void DeliberationRefusesUnknownArticleAndVotesThatAreNoNumber()
        {
            using (var d = new Dossier())
            {
                Show(new frmDeleberations(1), f =>
                {
                    Assert.True(Find<CheckBox>(f, "chkJust07").Visible);
                    DataGridView items = Find<DataGridView>(f, "dtgItems");
                    // An article number that is not in the items table leaves ItemId empty and
                    // adds a message.
                    TypeCell(items, 0, "Numero", "X999");
                    Assert.Null(items.Rows[0].Cells["ItemId"].Value);
                    Find<TextBox>(f, "txtVoixContre").Text = "deux";
                    Click(f, "tstDelib", "tsbDelib_Save");
                });
                Assert.Contains(TestSupport.Messages, m => m.EndsWith("Ce numéro d'article n'existe pas !"));
                Assert.Contains(TestSupport.Messages, m => m.EndsWith("Le nombre de voix n'est pas valide !"));
                // With both errors present, no deliberation row is written.
                Assert.Equal("0", d.Scalar("select count(*) from deliberations_memo"));
            }
        }

        [Fact]
        public void BudgetModificationWithTwoArticleLinesIsSavedReloadedAndPrinted()
        {
            using (var d = new Dossier())
            {
                string year = Globales.dbFAEG.Signaletique.SignPeriode;
                // Seeds article 1 with a budget of 100 and a first modification of 20. The form
                // adds these up to show the old amount.
                d.Exec("insert into budgets_items_details (budgdetbudid, budgdetiteid, budgdetperiode, budgdetbudact, budgdetmod01) values (1, 1, '" + year + "', 100, 20)");
                Show(new frmBudgetsModifFormulaire(), f =>
                {
                    Find<TextBox>(f, "txtTexte").Text = "Première modification.";
                    Find<TextBox>(f, "txtVoixPour").Text = "4";
                    Find<DataGridView>(f, "dtgPresences").Rows[2].Cells["PRESENCE"].Value = "Absent";
                    DataGridView items = Find<DataGridView>(f, "dtgItems");
                    TypeCell(items, 0, "Numero", "R01");
                    // The old amount is 100 + 20 = 120, taken from the seeded row.
                    Assert.Equal(120.0, items.Rows[0].Cells["MontOld"].Value);
                    items.Rows[0].Cells["MontNew"].Value = 150.0;
                    TypeCell(items, 1, "Numero", "R02");
                    items.Rows[1].Cells["MontNew"].Value = 30.0;
                    items.Rows[1].Cells["Comment"].Value = "Nouveau fermage";
                    Click(f, "tstModif", "tsbModif_Save");
                });
                Assert.Empty(TestSupport.Messages);
                // One head row numbered 1 is stored, with status 0, 4 votes for and the typed
                // text.
                Assert.Equal("1|0|4|2|Première modification.", d.Scalar("select modifnum & '|' & modifstatut & '|' & modifvoixpour & '|' & modiftrespres & '|' & modiftexte from modificationform_head where modiftype = 0 and modifperiode = '" + year + "'"));
                // R01 goes from 120 to 150 and R02 from 0 to 30. Both the stored modification
                // amounts and new minus old therefore total 30 + 30 = 60.
                Assert.Equal("60.0|60.0", d.Scalar("select sum(montmodif) & '|' & sum(montnew - montold) from modificationform_items where modiftype = 0"));

                Show(new frmBudgetsModifFormulaire(), f =>
                {
                    ComboBox numero = Find<ComboBox>(f, "cmbNumero");
                    // After one saved modification the number list holds 1 and 2. Choosing 1
                    // reloads its text and its lines.
                    Assert.Equal(new object[] { 1, 2 }, numero.Items.Cast<object>());
                    numero.SelectedItem = 1;
                    Assert.Equal("Première modification.", Find<TextBox>(f, "txtTexte").Text);
                    DataGridView items = Find<DataGridView>(f, "dtgItems");
                    Assert.Equal("Nouveau fermage", items.Rows[1].Cells["Comment"].Value);
                    string shown = Print(f, "tstModif", "tsbModif_Print");
                    Assert.Contains("Report_Budgets_Modifications", shown);
                    Assert.Contains("Première modification.", shown);
                });
            }
        }

        [Fact]
        public void BudgetReallocationIsKeptApartFromModifications()
        {
            using (var d = new Dossier())
            {
                Show(new frmBudgetsReafectation(), f =>
                {
                    // This is the same kind of form under a reallocation title, and its rows are
                    // stored with modiftype 1.
                    Assert.StartsWith("Réaffectations budgétaires", f.Text);
                    DataGridView items = Find<DataGridView>(f, "dtgItems");
                    TypeCell(items, 0, "Numero", "R02");
                    items.Rows[0].Cells["MontNew"].Value = 10.0;
                    TypeCell(items, 1, "Numero", "R999");
                    Assert.Null(items.Rows[1].Cells["ItemId"].Value);
                    // No save button is clicked in this test, yet the head and line asserted below
                    // exist once the form has closed.
                    Assert.Contains("Report_Budget_Reaffectation", Print(f, "tstModif", "tsbModif_Print"));
                });
                // The unknown article R999 gives the only message, prefixed by the window title.
                Assert.Equal(new[] { "Réaffectations budgétaires de l'exercice 2025: Ce numéro d'article n'existe pas !" }, TestSupport.Messages);
                Assert.Equal("1|1", d.Scalar("select modifnum & '|' & modiftype from modificationform_head"));
                // Only the R02 line is stored; the line without an article id is not.
                Assert.Equal("1", d.Scalar("select count(*) from modificationform_items where modiftype = 1"));
                // The modification form lists a single number, so reallocation heads are not
                // counted among the modifications.
                Show(new frmBudgetsModifFormulaire(), f => Assert.Equal(1, Find<ComboBox>(f, "cmbNumero").Items.Count));
            }
        }

        [Fact]
        public void ObservationsOfTheExerciseAreSavedAndReloaded()
        {
            using (var d = new Dossier())
            {
                string year = Globales.dbFAEG.Signaletique.SignPeriode;
                Show(new frmObservations(), f =>
                {
                    Find<TextBox>(f, "txtObservations").Text = "Compte conforme.";
                    Click(f, "tstObservations", "tsbObservations_Save");
                    Find<TextBox>(f, "txtObservations").Text = "Compte conforme aux pièces.";
                    // Saving a second time updates the exercise's row rather than adding a new
                    // one.
                    Click(f, "tstObservations", "tsbObservations_Save");
                });
                Assert.Equal("1", d.Scalar("select count(*) from observations"));
                Assert.Equal("Compte conforme aux pièces.", d.Scalar("select observations from observations where obsperiode = '" + year + "'order by obsid"));
                Show(new frmObservations(), f => Assert.Equal("Compte conforme aux pièces.", Find<TextBox>(f, "txtObservations").Text));
            }
        }

        [Fact]
        public void OptionMultiCommuneIsSavedAndReloaded()
        {
            using (var d = new Dossier())
            {
                Show(new frmOptions(), f =>
                {
                    Assert.False(Find<CheckBox>(f, "chkMultiCommune").Checked);
                    Find<CheckBox>(f, "chkMultiCommune").Checked = true;
                    Click(f, "tstOptions", "tsbOptions_Save");
                });
                Show(new frmOptions(), f => Assert.True(Find<CheckBox>(f, "chkMultiCommune").Checked));
                // The option is kept in the options table as 1 under the name MULTICOM.
                Assert.Equal("1", d.Scalar("select description from options where name = 'MULTICOM'"));
                Assert.Empty(TestSupport.Messages);
            }
        }

        [Fact]
        public void LicenceRefusesACodeThatDoesNotDecodeAndAnEmptyEnterpriseNumber()
        {
            using (var d = new Dossier())
            {
                // as the menu handler opens it (tsmSystem_Licence_Click)
                var frm = new frmSaisieLic(0);
                Show(frm, f =>
                {
                    Find<TextBox>(f, "txtEntrNum").Text = "0417.497.106";
                    Find<TextBox>(f, "txtCode").Text = "1234567-1234567-1234567";
                    // The code does not decode, so validation fails, ValRet stays false and the
                    // form stays open for another try.
                    Find<Button>(f, "butValide").PerformClick();
                    Assert.False(f.ValRet);
                    Find<TextBox>(f, "txtEntrNum").Text = "";
                    // With the enterprise number emptied, the second message appears.
                    Find<Button>(f, "butValide").PerformClick();
                });
                Assert.Equal(new[] { "Code licence: Veuillez saisir un code licence valide !", "Code licence: Impossible de continuer, cetraines zone ne sont pas valides !" }, TestSupport.Messages);
                // Neither attempt writes a licence, either to the dossier or to the licences
                // table.
                Assert.Equal("", d.Scalar("select signfabrlicence from signaletique"));
                Assert.Equal("", Globales.dbDat.Get_DatasetScalar("select paramid from licences"));
            }
        }
    }
}
