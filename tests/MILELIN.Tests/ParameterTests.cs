/*
 * Drives the parameter screens (financial journals, customers and suppliers, revenue and expense
 * articles, and the two search dialogs) as a user would, then checks the database rows and the
 * messages shown. Each test runs inside a Dossier, whose Scalar and Exec run SQL against the data
 * that Globales.dbFAEG also reads. Forms are shown with Open, filled through named TextBoxes and
 * driven by clicking named ToolStrip items; TestSupport.Pump is called after each action. Expected
 * dialogs are checked through TestSupport.Messages, in the order they appeared, and questions get
 * their answers from TestSupport.Answers, which is filled before the action that asks.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using VariablesGlobales;
using Xunit;

namespace MILELIN.Tests
{
    public class ParameterTests
    {
        /// <summary>
        /// Returns the same form it was given, so a test can create, show and keep it in one
        /// expression.
        /// </summary>
        static T Open<T>(T form) where T : Form { form.Show(); TestSupport.Pump(); return form; }
        static TextBox Txt(Form f, string name) => TestSupport.Find<TextBox>(f, name);
        /// <summary>
        /// Looks the item up by its key in the strip's Items; a wrong name gives null, so
        /// PerformClick fails with an exception rather than doing nothing.
        /// </summary>
        static void Click(Form f, string strip, string button)
        {
            TestSupport.Find<ToolStrip>(f, strip).Items[button].PerformClick();
            TestSupport.Pump();
        }
        /// <summary>
        /// Calls a protected On* handler through reflection with EventArgs.Empty, so the control
        /// raises its event as if the user had acted; it only fits handlers that take a single
        /// EventArgs, such as OnClick or OnDoubleClick.
        /// </summary>
        static void Raise(Control c, string method)
        {
            c.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { EventArgs.Empty });
            TestSupport.Pump();
        }
        /// <summary>
        /// Makes one row current and selected, the state that Open, Delete and click handlers read;
        /// First throws if no row has that value.
        /// </summary>
        static void Select(DataGridView g, string column, string value)
        {
            DataGridViewRow row = g.Rows.Cast<DataGridViewRow>().First(r => r.Cells[column].Value.ToString() == value);
            g.ClearSelection();
            // CurrentCell must be set to a cell in a visible column, so the first visible column
            // is used; setting it can change the selection, which is why the row is marked
            // Selected only afterwards.
            g.CurrentCell = row.Cells[g.Columns.Cast<DataGridViewColumn>().First(c => c.Visible).Index];
            row.Selected = true;
        }

        /// <summary>
        /// Joins one column across every row with single spaces, so tests can check which rows
        /// appear and in what order.
        /// </summary>
        static string Listed(DataGridView g, string column) => string.Join(" ", g.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[column].Value));

        [Fact]
        public void FinancialJournalCreatedWithOpeningBalanceAndReadBack()
        {
            using (var d = new Dossier())
            {
                // The 3 given to the form is the diarytype stored on the saved row.
                var f = Open(new frmDiaries(3));
                Click(f, "tstClients", "tstDiaries_New");
                // Typed in lower case; the query below looks for 'BQ2', so the save stores the
                // code in upper case.
                Txt(f, "txtDiaries_Code").Text = "bq2";
                Txt(f, "txtDiaries_NameFR").Text = "Banque Deux";
                Txt(f, "txtDiaries_Iban").Text = "BE68539007547034";
                Txt(f, "txtDiaries_Solde").Text = "1250.5";
                Click(f, "tstClients", "tstDiaries_Save");
                Assert.Empty(TestSupport.Messages);
                DataRow row = Globales.dbFAEG.Get_Dataset("select * from diaries where diarycode = 'BQ2'").Tables[0].Rows[0];
                // Only the French name is typed, yet the Dutch column holds the same text.
                Assert.Equal("Banque Deux", row["diarynamenl"]);
                Assert.Equal(3, Convert.ToInt32(row["diarytype"]));
                // The opening balance is kept as an entries_items row of period '0000' linked to
                // the journal, not as a column of diaries.
                Assert.Equal("1250.5", d.Scalar("select entrttc from entries_items where entrperiod = '0000' and entrdiaid = " + row["diaryid"]));

                var grid = TestSupport.Find<DataGridView>(f, "dtgDiaries");
                Select(grid, "DIARYCODE", "BQ2");
                Click(f, "tstClients", "tstDiaries_Open");
                Assert.Equal("BE68539007547034", Txt(f, "txtDiaries_Iban").Text);
                // When reopened, the balance is shown with a space as thousands separator and two
                // decimals: 1250.5 becomes "1 250.50", both in the box and in the label.
                Assert.Equal("1 250.50", Txt(f, "txtDiaries_Solde").Text);
                Assert.Equal("1 250.50", TestSupport.Find<Label>(f, "lblDiaries_Solde").Text);
            }
        }

        /// <summary>
        /// Fills only the fields every test needs and does not save, so callers can add fields,
        /// save, or save with an empty name.
        /// </summary>
        static frmComptesClients NewClient(int type, string name)
        {
            var f = Open(new frmComptesClients(type, 0));
            Click(f, "tstClients", "tstClients_New");
            Txt(f, "txtClients_Name").Text = name;
            Txt(f, "txtClients_Adr1").Text = "Rue de la Loi";
            Txt(f, "txtClients_PoCo").Text = "1000";
            Txt(f, "txtClients_Loc").Text = "Bruxelles";
            return f;
        }

        [Fact]
        public void CustomerAndSupplierSavedAndSaveWithoutNameRefused()
        {
            using (var d = new Dossier())
            {
                var f = NewClient(1, "Dupont Jean");
                Txt(f, "txtClients_VatCode").Text = "BE";
                // 97 − (1234567 mod 97) = 97 − 48 = 49, so this number meets the Belgian mod-97
                // check, while the same number ending in 48, used by other tests, does not.
                Txt(f, "txtClients_VatNum").Text = "0123456749";
                // Under the old Belgian account rule the last two digits are the first ten mod 97,
                // with 0 written as 97: 0970000000 is 97 × 10000000, so its check is 97.
                Txt(f, "txtClients_BankNum").Text = "097-0000000-97";
                Txt(f, "txtClients_BankName").Text = "Banque de la Poste";
                Txt(f, "txtClients_BankAgence").Text = "Namur";
                Click(f, "tstClients", "tstClients_Save");
                var s = NewClient(2, "Toitures Martin");
                Click(s, "tstClients", "tstClients_Save");
                Assert.Empty(TestSupport.Messages);
                DataRow cust = Globales.dbFAEG.Get_Dataset("select * from customers where custname = 'Dupont Jean'").Tables[0].Rows[0];
                Assert.Equal(1, Convert.ToInt32(cust["custtype"]));
                // Country code and number are stored together in one column, separated by a space.
                Assert.Equal("BE 0123456749", cust["custvatnum"]);
                Assert.Equal("Bruxelles", cust["custloc"]);
                Assert.Equal("BE", cust["custcountry"]);
                Assert.Equal("097-0000000-97 Banque de la Poste Namur", cust["custbanknum"] + " " + cust["custbankname"] + " " + cust["custbankagenc"]);
                DataRow supp = Globales.dbFAEG.Get_Dataset("select * from customers where custname = 'Toitures Martin'").Tables[0].Rows[0];
                Assert.Equal(2, Convert.ToInt32(supp["custtype"]));
                // The supplier is saved without a typed code, so a code is generated, an activity
                // is linked, and the same code is left in Globales.referenceSearch.RefCode.
                Assert.NotEqual("", supp["custcode"].ToString());
                Assert.True(Convert.ToInt64(supp["custactid"]) > 0);
                Assert.Equal(supp["custcode"].ToString(), Globales.referenceSearch.RefCode);

                // reopened, renamed and saved again: its rubric and activity kept
                Select(TestSupport.Find<DataGridView>(s, "dtgClients"), "CUSTNAME", "Toitures Martin");
                Click(s, "tstClients", "tstClients_Open");
                Txt(s, "txtClients_Name").Text = "Toitures Martin et Fils";
                Click(s, "tstClients", "tstClients_Save");
                Assert.Empty(TestSupport.Messages);
                DataRow again = Globales.dbFAEG.Get_Dataset("select * from customers where custid = " + supp["custid"]).Tables[0].Rows[0];
                Assert.Equal("Toitures Martin et Fils", again["custname"]);
                // Rubric and activity ids are compared as one "rubric/activity" string, so a
                // change to either fails the test.
                Assert.Equal(supp["custrubid"].ToString() + "/" + supp["custactid"], again["custrubid"].ToString() + "/" + again["custactid"]);

                var e = NewClient(2, "");
                Click(e, "tstClients", "tstClients_Save");
                // A type 2 card uses the supplier title for its messages; the empty-name card is
                // refused before anything is written, which the count of two rows confirms.
                Assert.Equal(new[] { "Gestion des fournisseurs: Cette zone ne peut être vide !" }, TestSupport.Messages);
                Assert.Equal("2", d.Scalar("select count(*) from customers where custloc = 'Bruxelles'"));
            }
        }

        [Fact]
        public void SystemCardsStayOutOfTheListAfterASave()
        {
            using (new Dossier())
            {
                var f = NewClient(2, "Toitures Martin");
                Click(f, "tstClients", "tstClients_Save");
                // The grid must hold exactly one row, the card just saved; any other row of the
                // dossier listed after the save would lengthen the string.
                Assert.Equal("Toitures Martin", Listed(TestSupport.Find<DataGridView>(f, "dtgClients"), "CUSTNAME"));
            }
        }

        [Fact]
        public void VatNumberCheckedThroughVies()
        {
            using (new Dossier())
            {
                var f = NewClient(1, "Dupont Jean");
                Txt(f, "txtClients_VatCode").Text = "BE";
                // Spaces are typed inside the number; the first lookup still reaches the question,
                // so they are accepted.
                Txt(f, "txtClients_VatNum").Text = "0123 456 749";
                // No is queued for the question that the first lookup asks, so no data are copied
                // into the card, which the name check at the end confirms.
                TestSupport.Answers.Enqueue(DialogResult.No);
                TestSupport.Find<Button>(f, "butClients_Vies").PerformClick();
                // Fails the mod-97 check, so the second lookup only reports an invalid number and
                // asks nothing.
                Txt(f, "txtClients_VatNum").Text = "0123456748";
                TestSupport.Find<Button>(f, "butClients_Vies").PerformClick();
                TestSupport.Pump();
                Assert.Equal(new[] { "Recherche des coordonnées: \n\n\n\n\nVoulez-vous récupérer les données ?",
                    "Recherche des coordonnées: Numéro de T.V.A. non valide !" }, TestSupport.Messages);
                Assert.Equal("Dupont Jean", Txt(f, "txtClients_Name").Text);
            }
        }

        [Fact]
        public void SaveRefusesBadVatAndBankNumbersAndExistingCode()
        {
            using (var d = new Dossier())
            {
                // One card is saved five times, each time with a single fault, and each save must
                // be refused with its own message before the next field is changed.
                var f = NewClient(1, "Dupont Jean");
                Txt(f, "txtClients_VatCode").Text = "FR";
                Txt(f, "txtClients_VatNum").Text = "0123456749";
                Click(f, "tstClients", "tstClients_Save");
                Txt(f, "txtClients_VatCode").Text = "BE";
                Txt(f, "txtClients_VatNum").Text = "0123456748";
                Click(f, "tstClients", "tstClients_Save");
                // Six digits with a valid country code: refused for length, as the number needs 10
                // digits.
                Txt(f, "txtClients_VatNum").Text = "012345";
                Click(f, "tstClients", "tstClients_Save");
                Txt(f, "txtClients_VatNum").Text = "";
                // 1234567890 mod 97 = 2, so the check digits should be 02 and 00 is refused.
                Txt(f, "txtClients_BankNum").Text = "123-4567890-00";
                Click(f, "tstClients", "tstClients_Save");
                Txt(f, "txtClients_BankNum").Text = "";
                Txt(f, "txtClients_Code").Text = "DUPJE";
                // With all fields now valid, this save passes and adds no message, leaving a card
                // with code DUPJE.
                Click(f, "tstClients", "tstClients_Save");
                var g = NewClient(1, "Dupont Jeanne");
                // The lower-case code still collides with DUPJE, so codes are compared without
                // regard to case.
                Txt(g, "txtClients_Code").Text = "dupje";
                Click(g, "tstClients", "tstClients_Save");
                // Each message is cut after its first ": " so only the text is compared; a message
                // without ": " would be cut after its first character.
                Assert.Equal(new[] { "Le numéro de T.V.A. doit commencer par le code du pays !\n(BE)", "Le numéro de T.V.A. n'est pas correct !",
                    "Le numéro de T.V.A. doit comprendre 10 chiffres !", "Le numéro de compte n'est pas correct !",
                    "Impossible d'enregistrer cette fiche, le code existe déjà !" }, TestSupport.Messages.Select(m => m.Substring(m.IndexOf(": ") + 2)));
                // Only the fifth save of the first card reached the table.
                Assert.Equal("1", d.Scalar("select count(*) from customers where custloc = 'Bruxelles'"));
            }
        }

        [Fact]
        public void CustomerContactSavedAndHistoryShown()
        {
            using (var d = new Dossier())
            {
                var f = NewClient(1, "Dupont Jean");
                Click(f, "tstClients", "tstClients_Save");
                string id = d.Scalar("select custid from customers where custname = 'Dupont Jean'");
                // Adds one open entry for the new customer: shown amount 150, signed amount −150,
                // with a due date.
                d.Exec("insert into entries_items (entrtype, entrdocnum, entrsupid, entrperiod, entrdate, entrduedate, entrttcaff, entrttc, entrcomment, entrdeleted) values (1, '2024/000001', " + id + ", '2024', '10/01/2024', '10/02/2024', 150, -150, 'Location salle', 0)");
                var grid = TestSupport.Find<DataGridView>(f, "dtgClients");
                Select(grid, "CUSTID", id);
                // Clicking the row is enough to load the card and its history; no Open button is
                // used.
                Raise(grid, "OnClick");
                Assert.Equal("Dupont Jean", Txt(f, "txtClients_Name").Text);
                var histo = TestSupport.Find<DataGridView>(f, "dtgClients_Histo");
                Assert.Equal("Location salle", histo.Rows[0].Cells["ENTRCOMMENT"].Value);
                // Total and overdue amounts both show the entry as a positive 150.00.
                Assert.Equal("150.00", TestSupport.Find<Label>(f, "lblClients_MontTot").Text);
                Assert.Equal("150.00", TestSupport.Find<Label>(f, "lblClients_MontEchu").Text);

                Click(f, "tstClients_Contacts", "tstClients_CoNew");
                Txt(f, "txtClients_CoName").Text = "Marie Dupont";
                Txt(f, "txtClients_CoTele").Text = "02 123 45 67";
                // Contacts use their own strip; the contact row is linked to the customer by
                // cuscocustid.
                Click(f, "tstClients_Contacts", "tstClients_CoSave");
                Assert.Empty(TestSupport.Messages);
                Assert.Equal("02 123 45 67", d.Scalar("select cuscotele from customers_contacts where cuscocustid = " + id));
                Assert.Equal("Marie Dupont", TestSupport.Find<DataGridView>(f, "dtgClients_Contacts").Rows[0].Cells["CUSCONAME"].Value);
            }
        }

        /// <summary>
        /// Unlike NewClient, this saves at once; the same name goes into all four name boxes, so a
        /// test cannot tell which box a stored name came from.
        /// </summary>
        static frmComptesArticlesGen NewArticle(int type, string num, string name, string infoBud = "")
        {
            var f = Open(new frmComptesArticlesGen(type));
            Click(f, "tstArticles", "tstArticles_New");
            Txt(f, "txtArticles_Code1").Text = num;
            foreach (string t in new[] { "txtArticles_NameFR", "txtArticles_NameNL", "txtArticles_NameBudFR", "txtArticles_NameBudNL" })
                Txt(f, t).Text = name;
            Txt(f, "txtArticles_InfosBudFR").Text = infoBud;
            Click(f, "tstArticles", "tstArticles_Save");
            return f;
        }

        [Fact]
        public void ShippedArticleOpenedFromTheMenuKeepsItsNumber()
        {
            // Starts from the main window on a shipped file so that the articles screen is the one
            // opened from its menu.
            using (var s = new Start("A.FAEG"))
            {
                s.Show();
                string reopened = "";
                // The callback runs on the next form shown, the one the menu click opens; the test
                // relies on it having edited, saved, reopened and closed that form by the time
                // PerformClick returns, since reopened is read right after.
                TestSupport.WhenShown<Form>(f =>
                {
                    var grid = TestSupport.Find<DataGridView>(f, "dtgArticles");
                    // R28d is a shipped revenue article; it is selected again after the save
                    // because the grid can be reloaded by it.
                    Select(grid, "CARTNUM", "R28d");
                    Raise(grid, "OnClick");
                    Txt(f, "txtArticles_NameBudFR").Text = "Fonds de réserve";
                    Click(f, "tstArticles", "tstArticles_Save");
                    Select(grid, "CARTNUM", "R28d");
                    Raise(grid, "OnClick");
                    // The two code boxes together give "28d", the stored number without its R
                    // prefix.
                    reopened = Txt(f, "txtArticles_Code1").Text + Txt(f, "txtArticles_Code2").Text + " " + Txt(f, "txtArticles_NameBudFR").Text;
                    f.Close();
                });
                s.Item("tsmParamGen_ArticlesRecette").PerformClick();
                Assert.Equal("28d Fonds de réserve", reopened);
                DataRow r = Globales.dbFAEG.Get_Dataset("select * from items where cartnamebudfr = 'Fonds de réserve'").Tables[0].Rows[0];
                // The stored number, group, code and the two trailing columns must be unchanged
                // after only the budget name was edited.
                Assert.Equal("R28d R28 702804 2 2", r["cartnum"] + " " + r["cartnumgroup"] + " " + r["cartcode"] + " " + r["cartcla"] + " " + r["cartcha"]);
                Assert.Empty(TestSupport.Messages);
            }
        }

        [Fact]
        public void ArticleCreatedInEachType()
        {
            using (var d = new Dossier())
            {
                // Type 1 stores number 77 as R77 with code 707700; type 2 stores 78 as D78 with
                // code 617800.
                NewArticle(1, "77", "Dons divers", "Dons des paroissiens");
                NewArticle(2, "78", "Frais divers");
                Assert.Empty(TestSupport.Messages);
                DataRow r = Globales.dbFAEG.Get_Dataset("select * from items where cartnum = 'R77'").Tables[0].Rows[0];
                Assert.Equal(1, Convert.ToInt32(r["carttype"]));
                Assert.Equal("707700", r["cartcode"]);
                Assert.Equal("Dons divers", r["cartnamebudnl"]);
                Assert.Equal("Dons des paroissiens", r["cartinfobudfr"]);
                DataRow e = Globales.dbFAEG.Get_Dataset("select * from items where cartnum = 'D78'").Tables[0].Rows[0];
                Assert.Equal(2, Convert.ToInt32(e["carttype"]));
                Assert.Equal("617800", e["cartcode"]);
            }
        }

        [Fact]
        public void DeletedArticlesStayOutOfTheListAfterSaveAndDelete()
        {
            using (new Dossier())
            {
                var f = NewArticle(2, "77", "Frais divers");
                var grid = TestSupport.Find<DataGridView>(f, "dtgArticles");
                string saved = Listed(grid, "CARTNUM");
                Select(grid, "CARTNUM", "D77");
                // Yes is queued for the delete confirmation of the article just created.
                TestSupport.Answers.Enqueue(DialogResult.Yes);
                Click(f, "tstArticles", "tstArticles_Delete");
                // D11b and D12 must be next to each other in the list both after the save and
                // after the delete, so no other row is listed between them on either reload.
                Assert.Contains("D11b D12", saved);
                Assert.Contains("D11b D12", Listed(grid, "CARTNUM"));
            }
        }

        [Fact]
        public void ArticleNumberUniqueAndArticleInUseNotDeleted()
        {
            using (var d = new Dossier())
            {
                NewArticle(1, "77", "Dons divers");
                // Same number and type as the first article, so this save is refused and the form
                // is only used for the delete steps below.
                var f = NewArticle(1, "77", "Autres dons");
                string id = d.Scalar("select cartid from items where cartnum = 'R77'");
                // A detail line pointing at the article makes it "in use", so the first delete is
                // refused before any question, which is why no answer is queued for it.
                d.Exec("insert into entries_items_details (entrdettype, entrdetiteid, entrdetbaseaff) values (1, " + id + ", 10)");
                var grid = TestSupport.Find<DataGridView>(f, "dtgArticles");
                Select(grid, "CARTID", id);
                Click(f, "tstArticles", "tstArticles_Delete");
                d.Exec("delete from entries_items_details");
                TestSupport.Answers.Enqueue(DialogResult.Yes);
                Click(f, "tstArticles", "tstArticles_Delete");
                // The confirmation question is also recorded in Messages, as the third entry.
                Assert.Equal(new[] { "Impossible d'enregistrer cet article, le numéro existe déjà !", "Cet article ne peut être supprimé, il est utilisé dans les saisies.",
                    "Voulez-vous supprimer la fiche article ?" }, TestSupport.Messages.Select(m => m.Substring(m.IndexOf(": ") + 2)));
                // Scalar returns an empty string when the query finds no row.
                Assert.Equal("", d.Scalar("select cartid from items where cartnum = 'R77'"));
            }
        }

        [Fact]
        public void JournalBalanceChangedMaskedAndDeletedOnlyWhenUnused()
        {
            using (var d = new Dossier())
            {
                var f = Open(new frmDiaries(3));
                Click(f, "tstClients", "tstDiaries_New");
                Txt(f, "txtDiaries_Code").Text = "BQ2";
                Txt(f, "txtDiaries_NameFR").Text = "Banque Deux";
                Txt(f, "txtDiaries_Solde").Text = "100";
                Click(f, "tstClients", "tstDiaries_Save");
                string id = d.Scalar("select diaryid from diaries where diarycode = 'BQ2'");
                var grid = TestSupport.Find<DataGridView>(f, "dtgDiaries");
                Select(grid, "DIARYCODE", "BQ2");
                Click(f, "tstClients", "tstDiaries_Open");
                // After Open the window title carries the journal name, and that title is reused
                // as the prefix of the empty-name message below.
                Assert.Equal("Gestion des financiers : Banque Deux", f.Text);
                Txt(f, "txtDiaries_NameFR").Text = "";
                Click(f, "tstClients", "tstDiaries_Save");
                Txt(f, "txtDiaries_NameFR").Text = "Banque Deux bis";
                Txt(f, "txtDiaries_Solde").Text = "200";
                TestSupport.Find<RadioButton>(f, "rbtDiaries_Mask01").Checked = true;
                // Yes answers the question asked because the new balance differs from the stored
                // one.
                TestSupport.Answers.Enqueue(DialogResult.Yes);
                Click(f, "tstClients", "tstDiaries_Save");
                Assert.Equal("200", d.Scalar("select entrttc from entries_items where entrperiod = '0000' and entrdiaid = " + id));
                // The opening-balance row is updated in place: the journal still has exactly one
                // entries_items row.
                Assert.Equal("1", d.Scalar("select count(*) from entries_items where entrdiaid = " + id));
                Assert.True(Convert.ToBoolean(Globales.dbFAEG.Get_Dataset("select diarymasked from diaries where diaryid = " + id).Tables[0].Rows[0][0]));
                Assert.Equal("Banque Deux bis", d.Scalar("select diarynamefr from diaries where diaryid = " + id));

                // An entry of period 2024 makes the journal in use, so the first delete is refused
                // without asking.
                d.Exec("insert into entries_items (entrtype, entrdocnum, entrdiaid, entrperiod, entrttc, entrdeleted) values (3, '2024/000001', " + id + ", '2024', 5, 0)");
                Select(grid, "DIARYCODE", "BQ2");
                Click(f, "tstClients", "tstDiaries_Delete");
                d.Exec("delete from entries_items where entrperiod = '2024'");
                TestSupport.Answers.Enqueue(DialogResult.Yes);
                Click(f, "tstClients", "tstDiaries_Delete");
                Assert.Equal(new[] { "Gestion des financiers : Banque Deux: Cette zone ne peut être vide !", "Attention: Attention, le montant saisi est différent de celui du solde actuel !\nVoulez-vous enregistrer le NOUVEAU solde ?",
                    "Gestion des financiers: Cette fiche ne peut être supprimée, elle est utilisée dans les saisies.",
                    "Gestion des financiers: Voulez-vous supprimer la fiche ?" }, TestSupport.Messages);
                Assert.Equal("", d.Scalar("select diaryid from diaries where diarycode = 'BQ2'"));
                // Deleting the journal also removed its period '0000' opening-balance row.
                Assert.Equal("0", d.Scalar("select count(*) from entries_items where entrdiaid = " + id));
            }
        }

        [Fact]
        public void ReferenceSearchReturnsChosenSupplier()
        {
            using (var d = new Dossier())
            {
                // Three suppliers, two of them in Namur, so the locality search below can be
                // checked by its row count.
                foreach (string[] c in new[] { new[] { "MART", "Toitures Martin", "Namur" }, new[] { "LECO", "Lecomte", "Dinant" }, new[] { "DUB", "Dubois", "Namur" } })
                    d.Exec("insert into customers (custtype, custcode, custname, custloc, custmasked, custsyst) values (2, '" + c[0] + "', '" + c[1] + "', '" + c[2] + "', False, False)");
                int rows = 0;
                string arrowed = null;
                // ShowDialog below blocks, so the dialog is driven from this callback; ShowDialog
                // only returns once the dialog closes, which the test expects the double click to
                // do.
                TestSupport.WhenShown<frmReferenceSearch>(f =>
                {
                    TestSupport.Find<RadioButton>(f, "rbCrit_03").PerformClick();
                    // Typed in lower case against stored "Namur", yet two rows come back, so this
                    // criterion ignores case.
                    Txt(f, "txtCible").Text = "namur";
                    TestSupport.Find<ToolStrip>(f, "tstSuppl").Items["tsbSearch"].PerformClick();
                    var grid = TestSupport.Find<DataGridView>(f, "dtgSuppResult");
                    rows = grid.Rows.Count;
                    Select(grid, "CUSTCODE", "DUB");
                    // Moving with the Down key does not choose a supplier: RefCode stays empty.
                    grid.GetType().GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { new KeyEventArgs(Keys.Down) });
                    arrowed = Globales.referenceSearch.RefCode;
                    Select(grid, "CUSTCODE", "MART");
                    // A double click chooses the row: its code, name and id are left in
                    // Globales.referenceSearch.
                    Raise(grid, "OnDoubleClick");
                });
                new frmReferenceSearch(2).ShowDialog();
                Assert.Equal(2, rows);
                Assert.Equal("", arrowed);
                Assert.Equal("MART", Globales.referenceSearch.RefCode);
                Assert.Equal("Toitures Martin", Globales.referenceSearch.RefLibel);
                Assert.Equal(d.Scalar("select custid from customers where custcode = 'MART'"), Globales.referenceSearch.RefNum.ToString());
            }
        }

        [Fact]
        public void ItemsSearchByKeywordsReturnsChosenArticle()
        {
            using (var d = new Dossier())
            {
                // Gives two expense articles keyword lists separated by semicolons.
                d.Exec("update items set cartword = 'chauffage;fioul' where cartnum = 'D01'");
                d.Exec("update items set cartword = 'eclairage' where cartnum = 'D02'");
                int rows = 0, trailing = 0;
                // BeginInvoke delays the work until the dialog has finished showing and its
                // message loop is running.
                TestSupport.WhenShown<frmItemsSearch>(f => f.BeginInvoke((Action)(() =>
                {
                    TestSupport.Find<RadioButton>(f, "rbCrit_02").PerformClick();
                    // A trailing semicolon leaves an empty keyword; the count must still be two,
                    // so it does not widen the search.
                    Txt(f, "txtCible").Text = "fioul;eclairage;";
                    TestSupport.Find<ToolStrip>(f, "tstItems").Items["tsbSearch"].PerformClick();
                    trailing = TestSupport.Find<DataGridView>(f, "dtgItemsResult").Rows.Count;
                    // Either keyword matches: D01 holds fioul among its keywords and D02 holds
                    // eclairage.
                    Txt(f, "txtCible").Text = "fioul;eclairage";
                    TestSupport.Find<ToolStrip>(f, "tstItems").Items["tsbSearch"].PerformClick();
                    var grid = TestSupport.Find<DataGridView>(f, "dtgItemsResult");
                    rows = grid.Rows.Count;
                    Select(grid, "CARTNUM", "D02");
                    Raise(grid, "OnDoubleClick");
                })));
                new frmItemsSearch(2).ShowDialog();
                Assert.Equal(2, rows);
                Assert.Equal(2, trailing);
                Assert.Empty(TestSupport.Messages);
                // The chosen article is left in EntriesItems rather than in
                // Globales.referenceSearch.
                Assert.Equal("D02", EntriesItems.ItemNum);
                Assert.Equal(d.Scalar("select cartid from items where cartnum = 'D02'"), EntriesItems.ItemID.ToString());
            }
        }

        /// <summary>
        /// Captures the Text of the report control on the editions form opened by the button, then
        /// closes that form; it returns null if no editions form is shown.
        /// </summary>
        static string Printed(Form f, string strip, string button)
        {
            string text = null;
            TestSupport.WhenShown<frmEditions>(e =>
            {
                text = TestSupport.Find<Control>(e, "crvEditions").Text;
                e.Close();
            });
            Click(f, strip, button);
            return text;
        }
        [Fact]
        public void PrintButtonsOpenTheirEditions()
        {
            using (var d = new Dossier())
            {
                d.Exec("insert into diaries (diarycode, diarytype, diarynamefr, diarymasked) values ('BQ7', 3, 'Banque Sept', False)");
                string id = d.Scalar("select diaryid from diaries where diarycode = 'BQ7'");
                // Adds the opening-balance row of period '0000' with amount 321 that the journal
                // preview must print.
                d.Exec("insert into entries_items (entrtype, entrdocnum, entrdiaid, entrperiod, entrdate, entrttc, entrcomment, entrdeleted) values (3, '0000/000000', " + id + ", '0000', '01/01/2000', 321, 'Solde', 0)");
                var f = Open(new frmDiaries(3));
                Select(TestSupport.Find<DataGridView>(f, "dtgDiaries"), "DIARYCODE", "BQ7");
                string histo = Printed(f, "tstClients", "tstDiaries_Preview");
                // The preview text carries report formula values, checked here as name = 'value'
                // pairs.
                Assert.Contains("Formule_FinNom = 'Banque Sept'", histo);
                Assert.Contains("Formule_FinAncienSolde = '321'", histo);

                d.Exec("insert into customers (custtype, custcode, custname, custmasked, custsyst) values (1, 'DUP', 'Dupont Jean', False, False)");
                string list = Printed(Open(new frmComptesClients(1, 0)), "tstClients", "tstClients_Preview");
                Assert.Contains("ListTitre = 'Liste des débiteurs'", list);
                Assert.Contains("custname=Dupont Jean", list);
                // A shipped revenue article must appear in the article list preview.
                Assert.Contains("Loyers de maisons", Printed(Open(new frmComptesArticlesGen(1)), "tstArticles", "tstArticles_Preview"));
                Assert.Empty(TestSupport.Messages);
            }
        }
    }
}
