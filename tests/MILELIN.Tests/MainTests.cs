/*
 * Runs the whole program from its entry against a throwaway DATA folder. Start lays out the system
 * files and template-based dossiers where the program looks for them, and lets a test write into a
 * dossier before it is opened. It then shows the main window and finds menu items by name at any
 * depth. Its Dispose closes the forms and the three global databases before deleting every file it
 * made. Tests register TestSupport.WhenShown handlers before the call that opens a dialog, then
 * check the window title, menu state, stored rows and raised messages.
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
    // The program's start: beside the program (its shadow copy here), the system files and the DATA folder
    // with the given dossiers, found as Main_Init finds them; then the main window shown.
    sealed class Start : IDisposable
    {
        /// <summary>
        /// This is the folder holding the program's assembly, where the system files are copied.
        /// </summary>
        static readonly string Folder = Path.GetDirectoryName(typeof(frmMainFabric).Assembly.Location);
        /// <summary>
        /// The path is cut at the first "bin" after the start, so an assembly in
        /// …\MILELIN.Tests\bin\Debug gives …\MILELIN.Tests\DATA. Without "bin" in the path, DATA
        /// sits beside the assembly.
        /// </summary>
        public static readonly string Data = Path.Combine(Folder.IndexOf("bin") > 0 ? Folder.Substring(0, Folder.IndexOf("bin")) : Folder, "DATA");
        /// <summary>
        /// Show sets this field; it is null until then.
        /// </summary>
        public frmMainFabric Main;

        public Start(params string[] dossiers)
        {
            // Each start begins with a fresh culture, no messages and an empty DATA folder, so
            // tests do not see each other's dossiers.
            TestSupport.SetCulture();
            TestSupport.Messages.Clear();
            if (Directory.Exists(Data)) Directory.Delete(Data, true);
            Directory.CreateDirectory(Data);
            // Any copies already beside the program are overwritten, so every run starts from the
            // files in TestSupport.BinFolder.
            foreach (string name in new[] { "FABREGL.SYS", "FABREGL.DAT" }) File.Copy(Path.Combine(TestSupport.BinFolder, name), Path.Combine(Folder, name), true);
            // The template is also placed as FEBASE.PLA. Each named dossier is a copy of that same
            // template, so all dossiers start with identical content.
            File.Copy(TestSupport.Template, Path.Combine(Data, "FEBASE.PLA"));
            foreach (string name in dossiers) File.Copy(TestSupport.Template, Path.Combine(Data, name));
        }

        // Writes into a dossier before the program opens it.
        public void Exec(string dossier, string sql)
        {
            using (var connection = new Mono.Data.Sqlite.SqliteConnection("Data Source=" + Path.Combine(Data, dossier)))
            {
                connection.Open();
                // Statements are split on every ';', so none of them may contain a ';' inside a
                // literal.
                foreach (string s in sql.Split(';')) new Mono.Data.Sqlite.SqliteCommand(s, connection).ExecuteNonQuery();
            }
        }

        public frmMainFabric Show()
        {
            Main = new frmMainFabric();
            Main.Show();
            // Pumping lets the start-up handling run, including any dialog it opens, before the
            // test asserts anything.
            TestSupport.Pump();
            return Main;
        }

        public ToolStripMenuItem Item(string name) => Find(Main.mnuMain.Items, name);

        static ToolStripMenuItem Find(ToolStripItemCollection items, string name)
        {
            // The search is depth first in menu order. An item is returned if its own name
            // matches, otherwise the match found in its drop-down; the result is null when no item
            // anywhere has the name.
            foreach (ToolStripMenuItem item in items.OfType<ToolStripMenuItem>())
                if (item.Name == name || Find(item.DropDownItems, name) != null) return item.Name == name ? item : Find(item.DropDownItems, name);
            return null;
        }

        public void Dispose()
        {
            // The open forms are copied to a list first, because disposing a form removes it from
            // OpenForms while that collection is being enumerated. Forms and connections are
            // closed before the files are deleted.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList()) form.Dispose();
            Globales.dbFAEG?.Close();
            Globales.dbDat?.Close();
            Globales.dbSys?.Close();
            Directory.Delete(Data, true);
            foreach (string name in new[] { "FABREGL.SYS", "FABREGL.DAT" }) File.Delete(Path.Combine(Folder, name));
        }
    }

    public class MainTests
    {
        [Fact]
        public void StartWithOneDossierOpensIt()
        {
            using (var s = new Start("A.FAEG"))
            {
                // The name and place are written before Show, so the program reads them when it
                // opens the dossier. With a single dossier present, it opens straight away.
                s.Exec("A.FAEG", "update signaletique set signfabrnamefr = 'Saint-Remacle', signfabrloc = 'Liège'");
                s.Show();
                // The title is the program name and version, then the name with the place in
                // brackets, then the current exercise.
                Assert.Equal("FabriSoft (1.98) - Saint-Remacle (Liège) - Exercice en cours : 2025", s.Main.Text);
                Assert.True(s.Item("tsmSaisies").Enabled);
                Assert.True(s.Item("tsmSystem_Exercices").Enabled);
                Assert.Empty(TestSupport.Messages);
            }
        }

        [Fact]
        public void FirstStartMakesADossierFromTheTemplate()
        {
            using (var s = new Start())
            {
                // With no dossier in DATA, the start shows frmNewDoss. The first click with empty
                // fields gives the one message, and the second click creates the dossier.
                TestSupport.WhenShown<frmNewDoss>(f => f.BeginInvoke((Action)(() =>
                {
                    TestSupport.Find<Button>(f, "butValide").PerformClick();
                    TestSupport.Find<TextBox>(f, "txtName").Text = "Notre-Dame";
                    TestSupport.Find<TextBox>(f, "txtLoc").Text = "Namur";
                    TestSupport.Find<TextBox>(f, "txtFirstEx").Text = "2024";
                    TestSupport.Find<Button>(f, "butValide").PerformClick();
                })));
                s.Show();
                Assert.Equal("Création d'un nouveau dossier: Veuillez saisir le nom, la localité et l'année du premier exercice.", TestSupport.Messages.Single());
                Assert.Equal("FabriSoft (1.98) - Notre-Dame (Namur) - Exercice en cours : 2024", s.Main.Text);
                Assert.Equal(Path.Combine(Start.Data, "FABRIQUE01.FAEG"), Globales.dbFAEG.connection.DataSource);
                // Each exercise appears as year:exeropened. The first exercise, 2024, is marked 1,
                // and the rows run from two years before it to five after, all the others at 0.
                Assert.Equal("2022:0 2023:0 2024:1 2025:0 2026:0 2027:0 2028:0 2029:0", Exercises());
                Assert.True(s.Item("tsmOutilReprise").Available);
            }
        }

        /// <summary>
        /// Lists each exercise as year:exeropened in order of start date, for example 2024:1.
        /// </summary>
        static string Exercises() => string.Join(" ", Globales.dbFAEG.Get_Dataset("select exerstart, exeropened from exercices order by exerstart").Tables[0]
            .Rows.Cast<System.Data.DataRow>().Select(r => Convert.ToDateTime(r[0]).Year + ":" + r[1]));

        /// <summary>
        /// Queues the filling of frmNewDoss with the given first year, for when the start shows it.
        /// </summary>
        static void NewDossier(string year) => TestSupport.WhenShown<frmNewDoss>(f => f.BeginInvoke((Action)(() =>
        {
            TestSupport.Find<TextBox>(f, "txtName").Text = "Saint-Aubain";
            TestSupport.Find<TextBox>(f, "txtLoc").Text = "Namur";
            TestSupport.Find<TextBox>(f, "txtFirstEx").Text = year;
            TestSupport.Find<Button>(f, "butValide").PerformClick();
        })));

        [Fact]
        public void NewDossierTakenOverThenBudgetsItsFirstExercise()
        {
            using (var s = new Start())
            {
                NewDossier("2024");
                s.Show();
                // The handler is registered before the menu click, so it is ready when the
                // takeover form appears. It saves, runs the transfer and closes the form.
                TestSupport.WhenShown<frmFirstRepris>(f => f.BeginInvoke((Action)(() =>
                {
                    ToolStrip bar = TestSupport.Find<ToolStrip>(f, "tstReprises");
                    bar.Items["tsbReprises_Save"].PerformClick();
                    bar.Items["tsbReprises_Work"].PerformClick();
                    f.Close();
                })));
                s.Item("tsmOutilReprise").PerformClick();
                int lines = 0;
                TestSupport.WhenShown<frmBudgetsSaisie>(f => f.BeginInvoke((Action)(() =>
                {
                    TestSupport.Find<ToolStrip>(f, "tstBudgets").Items["tsbBudgets_New"].PerformClick();
                    lines = TestSupport.Find<DataGridView>(f, "dtgBudgets_ReOrd").RowCount;
                    f.Close();
                })));
                // After the takeover, the first exercise's budget is created without asking for a
                // previous budget, and the new budget has lines.
                s.Item("tsmBudget_Saisie").PerformClick();
                Assert.Contains(TestSupport.Messages, m => m.Contains("Le transfert des données des reprises est terminé."));
                Assert.DoesNotContain(TestSupport.Messages, m => m.Contains("Vous devez d'abord créer le budget de l'exercice précédent"));
                Assert.True(lines > 0);
            }
        }

        [Fact]
        public void NewDossierOpensItsNextExercisesTwice()
        {
            using (var s = new Start())
            {
                NewDossier("2024");
                s.Show();
                TestSupport.WhenShown<frmExercices>(f => f.BeginInvoke((Action)(() =>
                {
                    // Going by the expected list below, two clicks open 2025 and then 2026,
                    // leaving 2024 and 2025 at 2 and 2026 at 1.
                    TestSupport.Find<Button>(f, "butOpenNext").PerformClick();
                    TestSupport.Find<Button>(f, "butOpenNext").PerformClick();
                    f.Close();
                })));
                s.Item("tsmSystem_Exercices").PerformClick();
                Assert.Equal("2022:0 2023:0 2024:2 2025:2 2026:1 2027:0 2028:0 2029:0", Exercises());
            }
        }

        [Fact]
        public void CancelAtTheFirstStartEndsTheProgram()
        {
            using (var s = new Start())
            {
                TestSupport.WhenShown<frmNewDoss>(f => f.BeginInvoke((Action)(() => TestSupport.Find<Button>(f, "butCancel").PerformClick())));
                // Calls the program's own entry point with no arguments. Cancelling the
                // new-dossier form ends it with no dossier file and no open form left.
                typeof(frmMainFabric).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] });
                Assert.Empty(Directory.GetFiles(Start.Data, "*.FAEG"));
                Assert.Empty(Application.OpenForms.Cast<Form>());
            }
        }

        [Fact]
        public void LicenceFormClosedGivesTheMainWindowBack()
        {
            using (var s = new Start("A.FAEG"))
            {
                s.Show();
                // Clicking butEnd as soon as the form shows closes it.
                TestSupport.WhenShown<frmSaisieLic>(f => TestSupport.Find<Button>(f, "butEnd").PerformClick());
                s.Item("tsmSystem_Licence").PerformClick();
                // The main window is enabled again, and no other form is left visible.
                Assert.True(s.Main.Enabled);
                Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f.Visible && f != s.Main);
            }
        }

        [Fact]
        public void OlderDossierIsBroughtTo198StepByStep()
        {
            using (var s = new Start("A.FAEG"))
            {
                // a 1.81 dossier: no modification tables yet
                s.Exec("A.FAEG", "update signaletique set signversion = '1.81';drop table modificationform_items;drop table modificationform_head");
                // Opening the dossier upgrades it step by step up to 1.98.
                s.Show();
                Assert.Equal("1.98", Globales.dbFAEG.Get_DatasetScalar("select signversion from signaletique"));
                // The recreated table numbers its rows itself, so the first insert gets id 1.
                Globales.dbFAEG.Save_DataSet("insert into modificationform_items (headid, montmodif, comment) values (1, 5.5, 'x')");
                Assert.Equal("1", Globales.dbFAEG.Get_DatasetScalar("select id from modificationform_items where comment = 'x'"));
                Assert.True(s.Item("tsmSaisies").Enabled);
                Assert.Empty(TestSupport.Messages);
            }
        }

        [Fact]
        public void DossierOfOtherVersionsShowTheirMessages()
        {
            // a step that meets a column already there says so and the others go on
            using (var s = new Start("A.FAEG"))
            {
                s.Exec("A.FAEG", "update signaletique set signversion = '1.83'");
                s.Show();
                // There is exactly one message, for the 1.83 to 1.84 step, and the version still
                // reaches 1.98.
                Assert.StartsWith("Error: UpDate error - 1.83 to 1.84", TestSupport.Messages.Single());
                Assert.Equal("1.98", Globales.dbFAEG.Get_DatasetScalar("select signversion from signaletique"));
            }
            // a dossier of a newer program is not opened
            using (var s = new Start("A.FAEG"))
            {
                s.Exec("A.FAEG", "update signaletique set signversion = '1.99'");
                s.Show();
                Assert.Equal("Mauvaise version du programme: Impossible d'ouvrir ce dossier, il a été ouvert avec un version plus récente du programme !", TestSupport.Messages.Single());
                // The entries menu stays disabled for a dossier that was refused.
                Assert.False(s.Item("tsmSaisies").Enabled);
            }
        }

        [Fact]
        public void StartOnAnExerciseNotOpenedAsksForOne()
        {
            using (var s = new Start("A.FAEG"))
            {
                // The stored period of 2027 leads the start to show frmDefaultExerc. Choosing 2025
                // there and confirming stores that period instead.
                s.Exec("A.FAEG", "update signaletique set signperiod = '2027'");
                TestSupport.WhenShown<frmDefaultExerc>(f =>
                {
                    TestSupport.Find<ComboBox>(f, "cmbExercices").SelectedItem = "2025";
                    TestSupport.Find<Button>(f, "but_Cmd01").PerformClick();
                });
                s.Show();
                Assert.Equal("2025", Globales.dbFAEG.Get_DatasetScalar("select signperiod from signaletique"));
                Assert.EndsWith("Exercice en cours : 2025", s.Main.Text);
            }
        }

        [Fact]
        public void SignaletiqueRenamesTheOpenDossier()
        {
            using (var s = new Start("A.FAEG"))
            {
                s.Show();
                TestSupport.WhenShown<frmNewDoss>(f =>
                {
                    TestSupport.Find<TextBox>(f, "txtName").Text = "Saint-Lambert";
                    TestSupport.Find<TextBox>(f, "txtLoc").Text = "Huy";
                    TestSupport.Find<Button>(f, "butValide").PerformClick();
                });
                s.Item("tsmParamGen_Signal").PerformClick();
                // Aggregate joins the two columns with '|'.
                Assert.Equal("Saint-Lambert|Huy", Globales.dbFAEG.Get_Dataset("select signfabrnamefr, signfabrloc from signaletique").Tables[0].Rows[0].ItemArray.Aggregate((x, y) => x + "|" + y));
                Assert.Equal("FabriSoft (1.98) - Saint-Lambert (Huy) - Exercice en cours : 2025", s.Main.Text);
                // Renaming changes the stored name and the title only; DATA still holds a single
                // dossier file.
                Assert.Single(Directory.GetFiles(Start.Data, "*.FAEG"));
            }
        }

        [Fact]
        public void ChoosingAmongTwoDossiersOpensTheChosenOne()
        {
            using (var s = new Start("A.FAEG", "B.FAEG"))
            {
                s.Exec("A.FAEG", "update signaletique set signfabrnamefr = 'Saint-Pierre', signfabrloc = 'Arlon'");
                s.Exec("B.FAEG", "update signaletique set signfabrnamefr = 'Saint-Paul', signfabrloc = 'Mons'");
                s.Show();
                ToolStripComboBox combo = (ToolStripComboBox)s.Main.mnuMain.Items["tsCombo_SocList"];
                // With two dossiers, nothing is opened yet. The list starts with a prompt, then
                // has one entry per dossier as name (place), and the entries menu is disabled.
                Assert.Equal(new[] { "Sélectionner un dossier...", "Saint-Pierre (Arlon)", "Saint-Paul (Mons)" }, combo.Items.Cast<string>());
                Assert.False(s.Item("tsmSaisies").Enabled);
                combo.SelectedIndex = 2;
                // The choice takes effect when the drop-down closes. OnDropDownClosed is raised
                // through reflection because no list is actually dropped down here.
                typeof(ToolStripComboBox).GetMethod("OnDropDownClosed", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(combo, new object[] { EventArgs.Empty });
                Assert.Equal("FabriSoft (1.98) - Saint-Paul (Mons) - Exercice en cours : 2025", s.Main.Text);
                Assert.Equal(Path.Combine(Start.Data, "B.FAEG"), Globales.dbFAEG.connection.DataSource);
                Assert.True(s.Item("tsmSaisies").Enabled);
            }
        }

        [Fact]
        public void ExerciseChangedInFrmExercices()
        {
            using (var s = new Start("A.FAEG"))
            {
                // Exercises before 2025 get exeropened 2 before the start, and the switch to 2024
                // then succeeds.
                s.Exec("A.FAEG", "update exercices set exeropened = 2 where exerstart < '2025-01-01'");
                s.Show();
                TestSupport.WhenShown<frmExercices>(f =>
                {
                    ComboBox combo = TestSupport.Find<ComboBox>(f, "cmbOpenedExerc");
                    combo.SelectedIndex = combo.FindString("2024");
                    TestSupport.Find<Button>(f, "butChange").PerformClick();
                    f.Close();
                });
                s.Item("tsmSystem_Exercices").PerformClick();
                Assert.Equal("2024", Globales.dbFAEG.Get_DatasetScalar("select signperiod from signaletique"));
                Assert.EndsWith("Exercice en cours : 2024", s.Main.Text);
                // On 2024 the takeover item is hidden, whereas a new dossier on its first exercise
                // shows it.
                Assert.False(s.Item("tsmOutilReprise").Available);
            }
        }

        [Fact]
        public void MenuItemsReachTheirForms()
        {
            using (var s = new Start("A.FAEG"))
            {
                s.Show();
                // a form: the dossier's description
                ToolStripItemDisplayStyle descriptSave = ToolStripItemDisplayStyle.None, reouvSave = ToolStripItemDisplayStyle.None;
                TestSupport.WhenShown<frmDescriptif>(f =>
                {
                    descriptSave = TestSupport.Find<ToolStrip>(f, "tstDescript").Items["tsbDescript_Save"].DisplayStyle;
                    TestSupport.Find<TextBox>(f, "txtDescript").Text = "Église du XIIe siècle";
                    TestSupport.Find<ToolStrip>(f, "tstDescript").Items["tsbDescript_Save"].PerformClick();
                    f.Close();
                });
                s.Item("tsmOutilDescript").PerformClick();
                Assert.Equal("Église du XIIe siècle", Globales.dbFAEG.Get_DatasetScalar("select signdescript from signaletique"));
                TestSupport.WhenShown<frmParamReouv>(f => { reouvSave = TestSupport.Find<ToolStrip>(f, "tstParamReouv").Items["tstParamReouv_Save"].DisplayStyle; f.Close(); });
                s.Item("tsmSystem_Reouverture").PerformClick();
                // Both save buttons are shown as text only.
                Assert.Equal(ToolStripItemDisplayStyle.Text, descriptSave);
                Assert.Equal(ToolStripItemDisplayStyle.Text, reouvSave);
                // a report, and the sub-items of the modifications, each printing its own
                string shown = "";
                // Only the report name is read, and the viewer is closed on the next pass of the
                // message loop.
                TestSupport.WhenShown<frmEditions>(f => { shown = f.reportname; f.BeginInvoke((Action)f.Close); });
                s.Item("tsmDocLeg_Budget").PerformClick();
                Assert.Equal("BUDGETSOFFICIELS", shown);
                // Inserts a modification head numbered 3 for 2025, which must appear in the
                // sub-menu.
                Globales.dbFAEG.Save_DataSet("insert into modificationform_head (modifdeleted, modiftype, modifnum, modifperiode, modifdate) values (0, 0, 3, '2025', '01/03/2025')");
                ToolStripMenuItem modif = s.Item("tsmDocLeg_ModifBudget");
                // Hovering builds the sub-items from the stored heads, one per modification and
                // labelled with its number. The hover is raised through reflection because no
                // mouse is involved.
                typeof(ToolStripItem).GetMethod("OnMouseHover", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(modif, new object[] { EventArgs.Empty });
                Assert.Equal("Modification budgétaire n° 3", modif.DropDownItems.Cast<ToolStripItem>().Single().Text);
                TestSupport.WhenShown<frmEditions>(f => { shown = f.reportname + " " + f.paramid; f.BeginInvoke((Action)f.Close); });
                modif.DropDownItems[0].PerformClick();
                // The sub-item opens the modification report with its number as the parameter.
                Assert.Equal("BUDGETMODIFBUDGETAIRE 3", shown);
                Assert.Empty(TestSupport.Messages);
            }
        }

        [Fact]
        public void PreparationsNeedTheirExercises()
        {
            using (var s = new Start("A.FAEG"))
            {
                s.Show();
                s.Item("tsmOutilPrepaBudget").PerformClick();
                // Budget preparation needs the next exercise, which is 2026 for the current 2025.
                Assert.Equal("Préparation du budget: Le budget de l'exercice suivant n'existe pas encore. (2026)", TestSupport.Messages.Single());
                // Setting the period to 2023 in memory makes account preparation look for 2022.
                Globales.dbFAEG.Signaletique.SignPeriode = "2023";
                s.Item("tsmPrepaComptes").PerformClick();
                Assert.Equal("Préparation des comptes: L'exercice précédent n'existe pas. (2022)", TestSupport.Messages.Last());
            }
        }

        [Fact]
        public void LanguageButtonsTranslateTheMenus()
        {
            using (var s = new Start("A.FAEG"))
            {
                s.Show();
                // The second language button turns the menus and the title into Dutch and stores
                // NL as preference 1. The first button brings back French and stores FR.
                s.Main.Controls.Find("mnuStripLangues", true).Cast<MenuStrip>().Single().Items["tstLang_02"].PerformClick();
                Assert.Equal("&Systeem", s.Item("tsmSystem").Text);
                Assert.Equal("Beheer van de dienstjaren", s.Item("tsmSystem_Exercices").Text);
                Assert.EndsWith("Lopend dienstjaar : 2025", s.Main.Text);
                Assert.Equal("NL", Globales.dbDat.Get_Pref(1));
                s.Main.Controls.Find("mnuStripLangues", true).Cast<MenuStrip>().Single().Items["tstLang_01"].PerformClick();
                Assert.Equal("&Système", s.Item("tsmSystem").Text);
                Assert.Equal("FR", Globales.dbDat.Get_Pref(1));
            }
        }
    }
}
