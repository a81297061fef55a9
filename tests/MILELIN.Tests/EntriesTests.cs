/*
 * Runs the entry, transfer, internal-operation and mandate forms against a Dossier, the way a user
 * would, and checks both the controls and the rows saved in entries_items, entries_items_details,
 * mandats and budgets_items. Each test seeds its own rows with the helpers Diary, Customer and
 * Expense, or goes through the forms with Type, Click, Tool and Key, then reads the data back with
 * Row or Dossier.Scalar. Answers to questions are queued in TestSupport.Answers before the action
 * that asks them, and every message shown is collected in TestSupport.Messages, so the tests can
 * count and index them. Search and print dialogs are handled with TestSupport.WhenShown, which is
 * registered before the click that opens the dialog.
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
    public class EntriesTests
    {
        /// <summary>
        /// Every expected document number is built from this period: the first document of a form
        /// is Year + "/000001", and after a save the next one becomes Year + "/000002".
        /// </summary>
        static string Year => Globales.dbFAEG.Signaletique.SignPeriode;

        // A bank account as frmDiaries creates it, with its opening balance.
        static long Diary(Dossier d, string code, double opening)
        {
            // The diary is written as type 3 with its opening amount in diaryamount. Its id is
            // read back at once so that the opening entry below can point to it.
            d.Exec("insert into diaries (diarydatecrea, diarydatemodif, diarytype, diarycode, diarynamefr, diarynamenl, diaryamount, diarymasked) values ('" + DateTime.Now + "','" + DateTime.Now + "',3,'" + code + "','Banque " + code + "','Bank " + code + "'," + opening + ",False)");
            // This must come right after the diary insert and before the entries insert, because
            // Get_LastID reads the last diaryid.
            long id = Globales.dbFAEG.Get_LastID("diaries", "diaryid");
            // The opening entry uses period '0000' and document '0000/000000'. That is why later
            // queries filter on entrperiod = Year to skip it. Its match code follows the transfer
            // pattern "T-" + code + "&" + number, and entrpaieid is -1, the same value a saved
            // transfer gets.
            d.Exec("insert into entries_items (entrdatecrea, entrdatemodif, entrtype, entrdocnum, entrsupid, entrdiaid, entrperiod, entrdate, entrduedate, entrttcaff, entrttc, entrvcstype, entrvcstxt, entrcomment, entrnumextr, entrnumoper, entrmatch, entrpaieid) values ('" + DateTime.Now + "','" + DateTime.Now + "',3,'0000/000000',0," + id + ",'0000','01/01/2000','01/01/2000'," + opening + "," + opening + ",0,'','Solde à l''ouverture','1','0','T-" + code + "&0000/000000',-1)");
            return id;
        }

        // A customer (1) or supplier (2) as frmComptesClients saves it.
        static void Customer(Dossier d, int type, string code, string name)
        {
            // custid is not given here, so the database assigns it. One test later rewrites the id
            // to check a large value.
            d.Exec("insert into customers (custdatecrea, custtype, custcode, custname, custcountry, custvatnum, custmasked) values ('" + DateTime.Now + "'," + type + ",'" + code + "','" + name + "','BE','',False)");
        }

        /// <summary>
        /// Throughout the tests, a control is looked up by name through TestSupport.Find.
        /// </summary>
        static T C<T>(Control f, string name) where T : Control => TestSupport.Find<T>(f, name);

        // A key pressed in a control, as the user types it.
        static void Key(Control c, Keys key)
        {
            // OnKeyDown is protected, so it is reached by reflection. MethodInfo.Invoke on a
            // virtual method runs the most derived override, and that override raises the
            // control's KeyDown handlers as a real key press would.
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { new KeyEventArgs(key) });
            TestSupport.Pump(20);
        }

        /// <summary>
        /// Only the text is set. That raises TextChanged but no keystrokes, so any check the form
        /// runs on Enter happens only when enter is true. Tests leave enter false to put a value in
        /// a field without triggering that check.
        /// </summary>
        static void Type(Control f, string name, string text, bool enter = false)
        {
            var c = C<Control>(f, name);
            c.Text = text;
            if (enter) Key(c, Keys.Enter);
        }

        /// <summary>
        /// PerformClick raises the button's Click handler without any mouse input.
        /// </summary>
        static void Click(Control f, string name) { C<Button>(f, name).PerformClick(); TestSupport.Pump(20); }

        /// <summary>
        /// The ToolStrip is looked up by name anywhere in the form's control tree, and the first
        /// match is taken. Items[name] returns null for an unknown item, so a wrong name fails with
        /// a NullReferenceException.
        /// </summary>
        static void Tool(Control f, string strip, string name)
        {
            ((ToolStrip)f.Controls.Find(strip, true)[0]).Items[name].PerformClick();
            TestSupport.Pump(20);
        }

        /// <summary>
        /// Returns the first row of the first table. A query that finds nothing throws
        /// IndexOutOfRangeException, which makes the test fail at that read.
        /// </summary>
        static DataRow Row(string sql) => Globales.dbFAEG.Get_Dataset(sql).Tables[0].Rows[0];

        /// <summary>
        /// Goes through the full path of one expense: header, supplier, article line, payment from
        /// BQ1, save, list, reopen, re-save, history, and a refused delete.
        /// </summary>
        [Fact]
        public void ExpenseWithArticleLineAndPaymentIsSavedMatchedAndReadBack()
        {
            using (var d = new Dossier())
            {
                // The opening balance of 1000 is what the payment of 121 is taken from: 1000 − 121
                // gives the 879.00 checked later.
                long bank = Diary(d, "BQ1", 1000);
                Customer(d, 2, "FOUR1", "Fournisseur Un");
                var f = new frmEntries(2, false);
                f.Show();
                TestSupport.Pump();
                string num = C<Label>(f, "lblNumber_").Text;
                // This is the first expense of the period in this Dossier, so it gets number
                // 000001.
                Assert.Equal(Year + "/000001", num);
                Type(f, "txtDate", "15/03/" + Year);
                Type(f, "txtDueDate", "15/04/" + Year);
                Type(f, "txtMontant", "121", true);
                // Once the amount is entered and no line exists yet, the whole 121.00 is still
                // left to share out.
                Assert.Equal("121.00", C<Label>(f, "lblStage03_TotRepart").Text);
                Type(f, "txtComment", "Facture chauffage");
                Type(f, "txtSuppCode", "FOUR1", true);
                Assert.Equal("Fournisseur Un", C<Label>(f, "lblSuppName").Text);
                Click(f, "butStage1_02");
                Assert.True(C<Panel>(f, "pnlStage3").Visible);
                Type(f, "txtStage03_Ref", "D01", true);
                Type(f, "txtStage03_Comment", "Mazout");
                // The queued Yes is used by the question that txtStage03_HTVA raises on Enter. It
                // must be queued before that Type call.
                TestSupport.Answers.Enqueue(DialogResult.Yes); // no budget for this article: confirm the amount
                Type(f, "txtStage03_HTVA", "121", true);
                Click(f, "butStage03_04");
                var lines = C<DataGridView>(f, "dtgStage03");
                Assert.Equal(1, lines.Rows.Count);
                // The line of 121 covers the total, so nothing is left to share out. The payment
                // field is then filled with −121, because an expense is paid out of the journal.
                Assert.Equal("0.00", C<Label>(f, "lblStage03_TotRepart").Text);
                Assert.Equal("-121.00", C<TextBox>(f, "txtStage03_PaieMont").Text);
                Click(f, "butStage03_PaieConfirm");
                Assert.Equal("879.00", C<Label>(f, "lblStage03_PaieNewSolde").Text);
                Tool(f, "tstEntries", "tstEntries_Save");
                // The save produces one message, the budget alert. Assert.Single also proves that
                // no other message came up anywhere in the flow.
                Assert.Contains("Aucun montant n'a été porté au budget", Assert.Single(TestSupport.Messages));

                DataRow doc = Row("select * from entries_items where entrtype = 2");
                Assert.Equal(num, doc["entrdocnum"].ToString());
                Assert.Equal(121.0, Convert.ToDouble(doc["entrttc"]));
                // The document, its detail line and its payment all carry the same match code,
                // diary code + "&" + document number. Transfers instead use the "T-" prefix.
                Assert.Equal("BQ1&" + num, doc["entrmatch"].ToString());
                DataRow line = Row("select * from entries_items_details,items where entrdetiteid = cartid");
                Assert.Equal("D01", line["cartnum"].ToString());
                // Expense lines are stored with a negative base. Compare the receipt test, where
                // the line base is +50.
                Assert.Equal(-121.0, Convert.ToDouble(line["entrdetbase"]));
                Assert.Equal("BQ1&" + num, line["entrdetmatch"].ToString());
                // The payment is a type 3 entry whose entrpaieid holds the entrid of the document
                // it pays.
                DataRow pay = Row("select * from entries_items where entrtype = 3 and entrpaieid = " + doc["entrid"]);
                Assert.Equal(-121.0, Convert.ToDouble(pay["entrttc"]));
                Assert.Equal(bank, Convert.ToInt64(pay["entrdiaid"]));
                Assert.Equal("BQ1&" + num, pay["entrmatch"].ToString());
                // After a save, the form shows the next free number at once.
                Assert.Equal(Year + "/000002", C<Label>(f, "lblNumber_").Text);

                // the list, then the document reopened from it
                Tool(f, "tstEntries", "tstEntries_List");
                // The same list grid is used for tstEntries_List and tstEntries_ListHisto, so the
                // later history check reads this same variable.
                var list = C<DataGridView>(f, "dtgStage04_List");
                Assert.Equal(1, list.Rows.Count);
                Tool(f, "tstEntries", "tstEntries_Open");
                Assert.Equal("121.00", C<TextBox>(f, "txtMontant").Text);
                // lines refers to the same dtgStage03 grid as before the save. After Open it holds
                // the reloaded line.
                Assert.Equal("Mazout", lines.Rows[0].Cells["Comment"].Value.ToString());
                Assert.Equal(1, C<DataGridView>(f, "dtgStage03_PaieGrid").Rows.Count);
                Type(f, "txtComment", "Facture mazout");
                Tool(f, "tstEntries", "tstEntries_Save");
                Assert.Equal("Facture mazout", Row("select entrcomment from entries_items where entrtype = 2")[0]);
                // Saving the reopened document again must leave exactly one detail line, so a
                // re-save replaces the line rather than adding a copy.
                Assert.Equal("1", d.Scalar("select count(*) from entries_items_details"));
                // The period filter skips the opening entry, which also has type 3, and leaves
                // only the payment.
                Assert.Equal("BQ1&" + num, d.Scalar("select entrmatch from entries_items where entrtype = 3 and entrperiod = '" + Year + "'"));
                Tool(f, "tstEntries", "tstEntries_ListHisto");
                Assert.Equal("D01", list.Rows[0].Cells["CARTNUM"].Value.ToString());
                Assert.Equal("Mazout", list.Rows[0].Cells["ENTRDETCOMMENT"].Value.ToString());
                Tool(f, "tstEntries", "tstEntries_Delete"); // paid: it can't be cancelled
                // The delete is refused with a message, and the last message is checked because
                // earlier ones stay in the list.
                Assert.Contains("liée à un paiement", TestSupport.Messages[TestSupport.Messages.Count - 1]);
                Assert.Equal("0", d.Scalar("select entrdeleted from entries_items where entrtype = 2"));
            }
        }

        /// <summary>
        /// Saves a withdrawal of 200 from BQ1 through the transfer form. It checks the balance
        /// shown, the "T-" match code, the entrpaieid of -1, and that the number advances.
        /// </summary>
        [Fact]
        public void TransferBetweenFinancialJournalsIsSavedWithItsMatchingCode()
        {
            using (var d = new Dossier())
            {
                Diary(d, "BQ1", 1000);
                var f = new frmEntries_Transferts();
                f.Show();
                TestSupport.Pump();
                string num = C<Label>(f, "lblStage03_PaieNum").Text;
                Assert.Equal(Year + "/000001", num);
                Type(f, "txtStage03_PaieDate", "20/05/" + Year);
                Type(f, "txtStage03_PaieComment", "Retrait caisse");
                Type(f, "txtStage03_PaieMont", "-200", true);
                // 1000 opening − 200 = 800.00.
                Assert.Equal("800.00", C<Label>(f, "lblStage03_PaieNewSolde").Text);
                Tool(f, "tstTransferts", "tstTransferts_Save");
                Assert.Empty(TestSupport.Messages);
                DataRow t = Row("select * from entries_items where entrtype = 3 and entrperiod = '" + Year + "'");
                Assert.Equal(-200.0, Convert.ToDouble(t["entrttc"]));
                Assert.Equal("T-BQ1&" + num, t["entrmatch"].ToString());
                // A transfer is not tied to any document, so entrpaieid keeps -1 and the match
                // code is built from the diary code and the transfer number.
                Assert.Equal(-1, Convert.ToInt32(t["entrpaieid"]));
                Assert.Equal("1", t["entrnumextr"].ToString());
                Assert.Equal(Year + "/000002", C<Label>(f, "lblStage03_PaieNum").Text);
                Tool(f, "tstTransferts", "tstTransferts_List");
                Assert.Equal(1, C<DataGridView>(f, "dtgStage04_List").Rows.Count);
            }
        }

        /// <summary>
        /// A transfer inserted directly is opened from the list and saved twice, once from the
        /// toolbar and once with Ctrl+S. The test checks that the same row is updated in place.
        /// </summary>
        [Fact]
        public void SavedTransferOpensFromTheList()
        {
            using (var d = new Dossier())
            {
                long bank = Diary(d, "BQ1", 1000);
                // The row is shaped like one saved by the transfer form: type 3, number
                // Year/000001, period Year, amount −50 and match code T-BQ1&number.
                d.Exec("insert into entries_items (entrdatecrea, entrdatemodif, entrtype, entrdocnum, entrsupid, entrdiaid, entrperiod, entrdate, entrduedate, entrttcaff, entrttc, entrvcstype, entrvcstxt, entrcomment, entrnumextr, entrnumoper, entrmatch, entrpaieid, entrdeleted) values ('" + DateTime.Now + "','" + DateTime.Now + "',3,'" + Year + "/000001',0," + bank + ",'" + Year + "','20/05/" + Year + "','20/05/" + Year + "',-50,-50,0,'','Dépôt','1','1','T-BQ1&" + Year + "/000001',-1,0)");
                var f = new frmEntries_Transferts();
                f.Show();
                TestSupport.Pump();
                Tool(f, "tstTransferts", "tstTransferts_List");
                Tool(f, "tstTransferts", "tstTransferts_Open");
                Assert.Equal(Year + "/000001", C<Label>(f, "lblStage03_PaieNum").Text);
                Assert.Equal("-50.00", C<TextBox>(f, "txtStage03_PaieMont").Text);
                // The balance shown is 1000 opening − 50 = 950.00.
                Assert.Equal("950.00", C<Label>(f, "lblStage03_PaieNewSolde").Text);
                // The row is captured before any save so that its id and creation date can be
                // compared afterwards.
                DataRow before = Row("select * from entries_items where entrtype = 3 and entrperiod = '" + Year + "'");
                Type(f, "txtStage03_PaieComment", "Dépôt caisse");
                Tool(f, "tstTransferts", "tstTransferts_Save");
                Type(f, "txtStage03_PaieComment", "Dépôt collecte");
                // Ctrl+S is sent to the form itself rather than to a field, so the form's own
                // KeyDown handling has to catch the shortcut.
                Key(f, Keys.Control | Keys.S);
                DataRow after = Row("select * from entries_items where entrdocnum = '" + Year + "/000001'");
                Assert.Equal("1", d.Scalar("select count(*) from entries_items where entrdocnum = '" + Year + "/000001'"));
                // The same entrid and entrdatecrea, with a count of one, show that both saves
                // updated the existing row and did not insert a new one.
                Assert.Equal(before["entrid"], after["entrid"]);
                Assert.Equal(before["entrdatecrea"], after["entrdatecrea"]);
                Assert.Equal("Dépôt collecte", after["entrcomment"]);
            }
        }

        /// <summary>
        /// No diary is created here, so the Dossier has no financial journal. Both the expense form
        /// and the transfer form must still open without any message.
        /// </summary>
        [Fact]
        public void EntriesOpenInADossierWithoutFinancialJournal()
        {
            using (var d = new Dossier())
            {
                // The seeded expense has a total of 75, which is what the reopened form should
                // show.
                Expense(d, "Facture 12");
                var f = new frmEntries(2, false);
                f.Show();
                TestSupport.Pump();
                Tool(f, "tstEntries", "tstEntries_List");
                Tool(f, "tstEntries", "tstEntries_Open");
                Assert.Equal("75.00", C<TextBox>(f, "txtMontant").Text);
                var t = new frmEntries_Transferts();
                t.Show();
                TestSupport.Pump();
                Assert.True(C<Panel>(t, "pnlStage3").Visible);
                Assert.Empty(TestSupport.Messages);
            }
        }

        /// <summary>
        /// Covers a receipt: choosing the debtor from the popup list, the rule that receipt
        /// articles start with R, the usual article, the sign convention, and the confirmed delete.
        /// </summary>
        [Fact]
        public void ReceiptIsSavedWithNegativeTotalAndPositiveLine()
        {
            using (var d = new Dossier())
            {
                Diary(d, "BQ1", 0);
                Customer(d, 1, "DEB1", "Débiteur Un");
                var f = new frmEntries(1, false);
                f.Show();
                TestSupport.Pump();
                Type(f, "txtDate", "10/02/" + Year);
                Type(f, "txtDueDate", "10/02/" + Year);
                Type(f, "txtMontant", "50");
                Customer(d, 1, "DEB2", "Débiteur Deux");
                // 32767 is the largest signed 16-bit value, so 40000 checks that the party id
                // survives the round trip through the form and the save.
                d.Exec("update customers set custid = 40000 where custcode = 'DEB2'"); // an id beyond 16 bits
                // The prefix DEB matches both DEB1 and DEB2, so the form shows dtgSupplier instead
                // of filling the name directly.
                Type(f, "txtSuppCode", "DEB", true); // two codes start so: the list pops up
                var sup = C<DataGridView>(f, "dtgSupplier");
                Assert.True(sup.Visible);
                // Row 1 is the second match. The assertions that follow expect it to be DEB2.
                sup.CurrentCell = sup.Rows[1].Cells["CUSTCODE"];
                Key(sup, Keys.Enter);
                Assert.Equal("DEB2", C<TextBox>(f, "txtSuppCode").Text);
                Assert.Equal("Débiteur Deux", C<Label>(f, "lblSuppName").Text);
                Click(f, "butStage1_02");
                Type(f, "txtStage03_Ref", "D01", true); // receipts take R articles only
                // D01 is refused on a receipt. The single message proves that nothing else was
                // reported before it.
                Assert.Contains("doit commencer par 'R'", Assert.Single(TestSupport.Messages));
                Type(f, "txtStage03_Ref", "R01", true);
                TestSupport.Answers.Enqueue(DialogResult.Yes);
                Type(f, "txtStage03_HTVA", "50", true);
                Click(f, "butStage03_04");
                Type(f, "txtStage03_Ref", "R01");
                // The reference is typed again without Enter before butStage03_05, so the button
                // works on the text field as it stands.
                Click(f, "butStage03_05"); // R01 becomes the usual article of DEB2
                Tool(f, "tstEntries", "tstEntries_Save");
                // Entering DEB2 again after the save must bring back R01 as its usual article in
                // txtStage03_Ref.
                Type(f, "txtSuppCode", "DEB2", true);
                Assert.Equal("R01", C<TextBox>(f, "txtStage03_Ref").Text);
                DataRow doc = Row("select * from entries_items where entrtype = 1");
                Assert.Equal(d.Scalar("select custid from customers where custcode = 'DEB2'"), doc["entrsupid"].ToString());
                // A receipt is stored with a negative entrttc and a positive entrttcaff and line
                // base, the opposite of an expense. With no payment, entrmatch stays empty.
                Assert.Equal(-50.0, Convert.ToDouble(doc["entrttc"]));
                Assert.Equal(50.0, Convert.ToDouble(doc["entrttcaff"]));
                Assert.Equal(50.0, Convert.ToDouble(Row("select entrdetbase from entries_items_details").ItemArray[0]));
                Assert.Equal("", doc["entrmatch"].ToString());
                Tool(f, "tstEntries", "tstEntries_List");
                Tool(f, "tstEntries", "tstEntries_Open");
                // The delete asks for confirmation, so Yes is queued before the click.
                TestSupport.Answers.Enqueue(DialogResult.Yes);
                Tool(f, "tstEntries", "tstEntries_Delete");
                doc = Row("select * from entries_items where entrtype = 1");
                // A deleted document keeps its row, with entrdeleted set to -1 and a total of 0,
                // and its line bases add up to 0.
                Assert.Equal(-1, Convert.ToInt32(doc["entrdeleted"]));
                Assert.Equal(0.0, Convert.ToDouble(doc["entrttc"]));
                Assert.Equal("0", d.Scalar("select sum(entrdetbase) from entries_items_details"));
            }
        }

        /// <summary>
        /// Runs the header and total checks of the entry form: date inside the period, due date not
        /// before the date, a valid amount, the structured communication, a fully shared-out total,
        /// the "/rate" shortcut, and the warning about unsaved changes on close.
        /// </summary>
        [Fact]
        public void DocumentChecksRefuseWrongDateAmountCommunicationAndTotals()
        {
            using (var d = new Dossier())
            {
                Diary(d, "BQ1", 0);
                Customer(d, 2, "FOUR1", "Fournisseur Un");
                // The second argument opens the combined form. Checking rdbCombi02 switches it to
                // expenses, and the title shows the switch.
                var f = new frmEntries(1, true); // combined entries, switched to expenses
                f.Show();
                TestSupport.Pump();
                C<RadioButton>(f, "rdbCombi02").Checked = true;
                Assert.StartsWith("Saisies des dépenses", f.Text);
                // The queued No answers the question about a date outside the period, so the date
                // is not kept.
                TestSupport.Answers.Enqueue(DialogResult.No);
                Type(f, "txtDate", "15/03/2000", true);
                Assert.Contains("en dehors de l'exercice", TestSupport.Messages[0]);
                // "3103" + Year is expanded to 31/03/Year, and 01/03 is then refused for coming
                // before it.
                Type(f, "txtDate", "3103" + Year, true); // DDMMYYYY typed compact
                Assert.Equal("31/03/" + Year, C<TextBox>(f, "txtDate").Text);
                Type(f, "txtDueDate", "01/03/" + Year, true);
                Assert.Contains("antérieure", TestSupport.Messages[1]);
                Type(f, "txtMontant", "", true);
                Assert.Contains("Le champ 'Montant' n'est pas valide", TestSupport.Messages[2]);
                // Entries_Validate_Communic is reached through GetMethod with default binding, so
                // it must be public. It returns an empty string when valid, and otherwise the
                // message text.
                Assert.Equal("", f.GetType().GetMethod("Entries_Validate_Communic").Invoke(f, new object[] { "123/4567/89002" }));
                Assert.Equal("La communication n'est pas correcte !", f.GetType().GetMethod("Entries_Validate_Communic").Invoke(f, new object[] { "123/4567/89003" }));
                // With 12 non-digit characters (checked further down), the result is "pas
                // correcte", not the 12-digit message. So the length check looks at the character
                // count.
                Assert.Equal("La communication doit comprendre 12 chiffres !", f.GetType().GetMethod("Entries_Validate_Communic").Invoke(f, new object[] { "123" }));

                // a line short of the total: the document is not saved
                Type(f, "txtDueDate", "30/04/" + Year);
                Type(f, "txtMontant", "100");
                Type(f, "txtSuppCode", "FOUR1", true);
                Click(f, "butStage1_02");
                Type(f, "txtStage03_Ref", "D01", true);
                TestSupport.Answers.Enqueue(DialogResult.Yes);
                Type(f, "txtStage03_HTVA", "60", true);
                Click(f, "butStage03_04");
                // The total is 100 and the line is 60, so 100 − 60 = 40.00 is left, and the save
                // is refused.
                Assert.Equal("40.00", C<Label>(f, "lblStage03_TotRepart").Text);
                // Messages is cleared so that Assert.Single counts only the refusal.
                TestSupport.Messages.Clear();
                Tool(f, "tstEntries", "tstEntries_Save");
                Assert.Contains("Impossible d'enregistrer la saisie", Assert.Single(TestSupport.Messages));
                Assert.Equal("0", d.Scalar("select count(*) from entries_items where entrtype = 2"));

                // "/rate": the rest to share out is split into its base and VAT
                Type(f, "txtStage03_HTVA", "/25", true);
                Assert.Equal("32.00", C<TextBox>(f, "txtStage03_HTVA").Text);
                Assert.Equal("8.00", C<TextBox>(f, "txtStage03_VATDue").Text);
                Assert.Equal("8.00", C<TextBox>(f, "txtStage03_VATDed").Text);
                Assert.Equal("25.00", C<ComboBox>(f, "cmbStage03_VatRate").Text);

                // an amount typed without Enter that is no number, then a wrong structured communication
                Type(f, "txtMontant", "60", true);
                // Lowering the total to 60 makes it equal to the saved line of 60, so nothing is
                // left to share out.
                Assert.Equal("0.00", C<Label>(f, "lblStage03_TotRepart").Text);
                TestSupport.Messages.Clear();
                // "5-" is left in the field without Enter, so only the check made at save time
                // catches it.
                Type(f, "txtMontant", "5-");
                Tool(f, "tstEntries", "tstEntries_Save");
                Assert.Contains("Impossible d'enregistrer la saisie", Assert.Single(TestSupport.Messages));
                Assert.Equal("La communication n'est pas correcte !", f.GetType().GetMethod("Entries_Validate_Communic").Invoke(f, new object[] { "abcdefghijkl" }));
                f.Close();
                // Messages[0] is the save refusal, and Messages[1] is the close warning about
                // unsaved changes.
                Assert.Contains("n'ont pas été sauvegardées", TestSupport.Messages[1]);
            }
        }

        /// <summary>
        /// Checks internal operations against a budget of 100 on R01: 150 is refused when the alert
        /// is declined, 80 is saved as type 4, a second one is numbered on its own, and a type 4
        /// document with a party stays out of their list.
        /// </summary>
        [Fact]
        public void InternalOperationIsSavedWithinItsArticleBudget()
        {
            using (var d = new Dossier())
            {
                // A budget of 100 is set for article R01 in the current period, under budget id 1.
                d.Exec("insert into budgets_items_details (budgdetbudid, budgdetiteid, budgdetperiode, budgdetbudact) select 1, cartid, '" + Year + "', 100 from items where cartnum = 'R01'");
                var f = new frmEntries_Internes();
                f.Show();
                TestSupport.Pump();
                string num = C<Label>(f, "lblNumber_").Text;
                Type(f, "txtDate", "30/06/" + Year);
                Type(f, "txtStage03_Ref", "R01", true);
                Type(f, "txtStage03_Comment", "Intérêts");
                Type(f, "txtStage03_HTVA", "150");
                // 150 is above the budget of 100. Answering No leaves the table empty, as the
                // count of 0 confirms.
                TestSupport.Answers.Enqueue(DialogResult.No); // above the budget: not confirmed
                Tool(f, "tstEntriesInternes", "tstEntries_Internes_Save");
                Assert.Contains("n'est pas suffisant", Assert.Single(TestSupport.Messages));
                Assert.Equal("0", d.Scalar("select count(*) from entries_items"));
                Type(f, "txtStage03_HTVA", "80");
                Tool(f, "tstEntriesInternes", "tstEntries_Internes_Save");
                // Still one message: saving 80, which is within 100, adds no alert.
                Assert.Single(TestSupport.Messages);
                DataRow op = Row("select * from entries_items,entries_items_details,items where entrid = entrdetdocid and entrdetiteid = cartid");
                Assert.Equal(4, Convert.ToInt32(op["entrtype"]));
                Assert.Equal(num, op["entrdocnum"].ToString());
                Assert.Equal(80.0, Convert.ToDouble(op["entrttc"]));
                Assert.Equal("R01", op["cartnum"].ToString());
                Assert.Equal("Intérêts", op["entrdetcomment"].ToString());
                // The save button stays enabled, so a second operation can be entered at once.
                Assert.True(((ToolStrip)f.Controls.Find("tstEntriesInternes", true)[0]).Items["tstEntries_Internes_Save"].Enabled);
                string num2 = C<Label>(f, "lblNumber_").Text;
                Type(f, "txtStage03_Ref", "R01", true);
                Type(f, "txtStage03_HTVA", "15");
                Tool(f, "tstEntriesInternes", "tstEntries_Internes_Save");
                // The amount is typed without Enter, yet it is still saved under the new number
                // num2.
                Assert.Equal("15", d.Scalar("select entrttc from entries_items where entrdocnum = '" + num2 + "'"));

                // an Autres pièces document (type 4 with a party) stays out of the list
                d.Exec("update entries_items set entrtype = 4 where entrid = " + Expense(d, "Facture 12"));
                Tool(f, "tstEntriesInternes", "tstEntries_Internes_List");
                // Only the two internal operations are listed, in this order.
                Assert.Equal(new[] { num, num2 }, C<DataGridView>(f, "dtgStage04_List").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["ENTRDOCNUM"].Value.ToString()));
            }
        }

        // An expense with one line, as frmEntries saves it.
        static long Expense(Dossier d, string comm)
        {
            // The supplier FOUR1 is inserted by every call, so each test calls this helper at most
            // once.
            Customer(d, 2, "FOUR1", "Fournisseur Un");
            // The comm argument goes into entrvcstxt, the communication, while entrcomment stays
            // empty. The mandate tests later read comm back as the mandate comment.
            d.Exec("insert into entries_items (entrdatecrea, entrdatemodif, entrtype, entrdocnum, entrsupid, entrperiod, entrdate, entrduedate, entrttcaff, entrttc, entrvcstype, entrvcstxt, entrcomment, entrdeleted) values ('" + DateTime.Now + "','" + DateTime.Now + "',2,'" + Year + "/000001',3," + Year + ",'12/04/" + Year + "','12/04/" + Year + "',75,75,0,'" + comm + "','',0)");
            // The entrid must be read right after the document insert, because the detail insert
            // below points to it.
            long id = Globales.dbFAEG.Get_LastID("entries_items", "entrid");
            // The line is inserted through insert…select from items, so no line is written if
            // article D01 does not exist. It shows 75 (entrdetbaseaff) but stores −75 in
            // entrdetbase, and its comment is Cierges.
            d.Exec("insert into entries_items_details (entrdetdatecrea, entrdetdatemodif, entrdettype, entrdetdocnum, entrdetdocid, entrdetiteid, entrdetdoclin, entrdetdoccol, entrdetvat, entrdetbaseaff, entrdetbase, entrdetvatid, entrdetvatrat, entrdetvatcode, entrdetcomment) select '" + DateTime.Now + "','" + DateTime.Now + "',2,'" + Year + "/000001'," + id + ",cartid,1,0,0,75,-75,0,0,'','Cierges' from items where cartnum = 'D01'");
            return id;
        }

        /// <summary>
        /// A mandate is made from the list of the mandate form, saved and printed. The test checks
        /// that the mandate and the expense line point to each other.
        /// </summary>
        [Fact]
        public void MandateMadeForAnExpenseLineAndPrintedFromTheList()
        {
            using (var d = new Dossier())
            {
                Expense(d, "Facture 12");
                var f = new frmMandats();
                f.Show();
                TestSupport.Pump();
                var list = C<DataGridView>(f, "dtgMand_Liste");
                Assert.Equal(1, list.Rows.Count);
                // A double-click on the list loads the only expense line into the mandate fields,
                // using the document communication as the comment and the displayed amount of
                // 75.00.
                typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(list, new object[] { EventArgs.Empty });
                Assert.Equal("Facture 12", C<TextBox>(f, "txtMand_Comment").Text);
                Assert.Equal("75.00", C<Label>(f, "lblMand_Mont").Text);
                Tool(f, "tstMandats", "tstMandats_Save");
                DataRow m = Row("select * from mandats,entries_items_details where entrdetmandid = mandid");
                Assert.Equal(75.0, Convert.ToDouble(m["mandmont"]));
                // mandentrid holds the detail line id, and the line's entrdetmandid holds mandid,
                // so the link goes both ways.
                Assert.Equal(m["entrdetid"].ToString(), m["mandentrid"].ToString());
                Assert.Equal("Facture 12", m["mandcomment"].ToString());
                string shown = null;
                // The callback is registered before the preview click. It reads the report
                // viewer's text and closes the dialog so the test can go on.
                TestSupport.WhenShown<frmEditions>(e => { shown = TestSupport.Find<Control>(e, "crvEditions").Text; e.Close(); });
                Tool(f, "tstMandats", "tstMandats_Preview");
                Assert.Contains("Mandats", shown);
                Assert.Contains("Facture 12", shown);
                Assert.Empty(TestSupport.Messages);
            }
        }

        // A saved expense paid on a journal, opened from the list of the expense form.
        static frmEntries OpenExpense(Dossier d, string communication)
        {
            Diary(d, "BQ1", 0);
            Expense(d, communication);
            var f = new frmEntries(2, false);
            f.Show();
            TestSupport.Pump();
            Tool(f, "tstEntries", "tstEntries_List");
            Tool(f, "tstEntries", "tstEntries_Open");
            return f;
        }

        [Fact]
        public void MandateFromTheLineOfAnExpenseNeedsItsCommunication()
        {
            using (var d = new Dossier())
            {
                // An empty communication is passed so that the mandate cannot be made from the
                // line.
                var f = OpenExpense(d, "");
                var lines = C<DataGridView>(f, "dtgStage03");
                lines.CurrentCell = lines.Rows[0].Cells["Mandat"];
                TestSupport.Answers.Enqueue(DialogResult.Yes);
                // Column 2, row 0 is the Mandat cell. OnCellClick is protected and is called by
                // reflection, as a click on that cell would call it.
                typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(lines, new object[] { new DataGridViewCellEventArgs(2, 0) });
                // The test expects the missing-comment message at index 1 and no mandats row.
                Assert.Contains("pas de commentaire", TestSupport.Messages[1]);
                Assert.Equal("0", d.Scalar("select count(*) from mandats"));

                // The communication is changed only in the database, and the form is not reopened.
                // The preview showing Facture 13 means the mandate takes it from the stored row.
                d.Exec("update entries_items set entrvcstxt = 'Facture 13'");
                string shown = null;
                TestSupport.WhenShown<frmEditions>(e => { shown = TestSupport.Find<Control>(e, "crvEditions").Text; e.Close(); });
                TestSupport.Answers.Enqueue(DialogResult.Yes);
                typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(lines, new object[] { new DataGridViewCellEventArgs(2, 0) });
                Assert.Equal("1", d.Scalar("select count(*) from mandats"));
                // The mandate id is written back on the expense line.
                Assert.Equal(d.Scalar("select mandid from mandats"), d.Scalar("select entrdetmandid from entries_items_details"));
                Assert.Contains("Facture 13", shown);
            }
        }

        /// <summary>
        /// A real mouse click on the "..." cell must load the line even though the "X" cell was
        /// current, with no message from the cancel action.
        /// </summary>
        [Fact]
        public void MouseClickOnTheEditCellOfALineLoadsThatLine()
        {
            using (var d = new Dossier())
            {
                var f = OpenExpense(d, "Facture 12");
                var lines = C<DataGridView>(f, "dtgStage03");
                lines.CurrentCell = lines.Rows[0].Cells[0]; // "X" (cancel the line) selected before
                // The click point is the centre of the displayed rectangle of cell (1, 0), so the
                // grid's hit test lands on that cell.
                System.Drawing.Rectangle cell = lines.GetCellDisplayRectangle(1, 0, false); // "..." (load the line)
                var e = new MouseEventArgs(MouseButtons.Left, 1, cell.X + cell.Width / 2, cell.Y + cell.Height / 2, 0);
                // Only down and up are sent. DataGridView works out the cell click from that pair.
                foreach (string m in new[] { "OnMouseDown", "OnMouseUp" })
                    typeof(DataGridView).GetMethod(m, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(lines, new object[] { e });
                TestSupport.Pump(20);
                Assert.Empty(TestSupport.Messages);
                Assert.Equal("Cierges", C<TextBox>(f, "txtStage03_Comment").Text);
            }
        }

        /// <summary>
        /// A supplier is created from the entry form, then chosen through the party search. An
        /// article is then chosen through the item search.
        /// </summary>
        [Fact]
        public void SupplierCreatedFromTheEntryThenPartyAndArticleChosenInTheSearchDialogs()
        {
            using (var d = new Dossier())
            {
                Diary(d, "BQ1", 0);
                var f = PartyMadeFromTheEntry(2, "Toitures Martin");
                // The new supplier's code comes from the database, so the test does not depend on
                // how codes are generated.
                string code = d.Scalar("select custcode from customers where custtype = 2 and custname = 'Toitures Martin'");
                Assert.NotEqual("", code);

                // The handler picks the created supplier as soon as frmReferenceSearch is shown,
                // so it must be registered before butSuppSearch is clicked.
                TestSupport.WhenShown<frmReferenceSearch>(r => Pick(C<DataGridView>(r, "dtgSuppResult"), "CUSTCODE", code));
                Click(f, "butSuppSearch");
                Assert.Equal(code, C<TextBox>(f, "txtSuppCode").Text);
                Assert.Equal("Toitures Martin", C<Label>(f, "lblSuppName").Text);
                Type(f, "txtMontant", "10");
                Click(f, "butStage1_02");
                TestSupport.WhenShown<frmItemsSearch>(i => Pick(C<DataGridView>(i, "dtgItemsResult"), "CARTNUM", "D02"));
                Click(f, "butStage03_03");
                Assert.Equal("D02", C<TextBox>(f, "txtStage03_Ref").Text);
                // The label shows the French name of the chosen article.
                Assert.Equal(Row("select cartnamefr from items where cartnum = 'D02'")[0], C<Label>(f, "lblStage03_Lib").Text);
                Assert.Empty(TestSupport.Messages);
            }
        }

        /// <summary>
        /// A type 4 document for a party made from the form takes only D articles and gets its own
        /// number sequence, starting at Year/000001.
        /// </summary>
        [Fact]
        public void OtherDocumentForAPartyMadeFromItTakesAnExpenseArticleAndItsOwnNumber()
        {
            using (var d = new Dossier())
            {
                Diary(d, "BQ1", 0);
                var f = PartyMadeFromTheEntry(4, "Sacristain");
                Type(f, "txtDate", "15/03/" + Year);
                Type(f, "txtDueDate", "15/03/" + Year);
                Type(f, "txtMontant", "80", true);
                Type(f, "txtComment", "Traitement mars");
                // The code of the party created as type 4 is read from the database and typed with
                // Enter.
                Type(f, "txtSuppCode", d.Scalar("select custcode from customers where custtype = 4"), true);
                Assert.Equal("Sacristain", C<Label>(f, "lblSuppName").Text);
                Click(f, "butStage1_02");
                Type(f, "txtStage03_Ref", "R01", true);
                Assert.Contains("doit commencer par 'D'", Assert.Single(TestSupport.Messages));
                Type(f, "txtStage03_Ref", "D01", true);
                TestSupport.Answers.Enqueue(DialogResult.Yes);
                Type(f, "txtStage03_HTVA", "80", true);
                Click(f, "butStage03_04");
                Tool(f, "tstEntries", "tstEntries_Save");
                // Two messages in all: the refused R01 and the budget alert from the save.
                Assert.Equal(2, TestSupport.Messages.Count); // the R article refused, the budget alert

                DataRow line = Row("select * from entries_items,entries_items_details,items where entrid = entrdetdocid and entrdetiteid = cartid");
                Assert.Equal(4, Convert.ToInt32(line["entrtype"]));
                Assert.Equal(Year + "/000001", line["entrdocnum"].ToString());
                Assert.Equal("D01", line["cartnum"].ToString());
                // Like an expense, the line base of this type 4 document is stored as negative.
                Assert.Equal(-80.0, Convert.ToDouble(line["entrdetbase"]));
                Assert.Equal(Year + "/000002", C<Label>(f, "lblNumber_").Text);
                Tool(f, "tstEntries", "tstEntries_List");
                Assert.Equal(1, C<DataGridView>(f, "dtgStage04_List").Rows.Count);
            }
        }

        // An entry form opened as its menu opens it, and a party made with its "Accéder" button.
        static frmEntries PartyMadeFromTheEntry(int type, string name)
        {
            var f = new frmEntries(type, false);
            f.Show();
            TestSupport.Pump();
            Click(f, "butSuppCreat");
            // Assert.Single expects exactly one frmComptesClients among the form's direct child
            // controls.
            var card = Assert.Single(f.Controls.OfType<frmComptesClients>());
            Tool(card, "tstClients", "tstClients_New");
            Type(card, "txtClients_Name", name);
            Tool(card, "tstClients", "tstClients_Save");
            card.Close();
            return f;
        }

        // The row of a search dialog double-clicked.
        static void Pick(DataGridView grid, string column, string value)
        {
            // Every row whose cell matches is selected, and the last match becomes the current
            // cell. A null cell value throws at ToString.
            foreach (DataGridViewRow r in grid.Rows)
                if (r.Cells[column].Value.ToString() == value) { grid.CurrentCell = r.Cells[column]; r.Selected = true; }
            // The double-click is sent to the grid even when nothing matched, so the current row
            // at that point is what gets chosen.
            typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// Opening the entry form finds a budget for the next period whose actuals are out of date,
        /// asks to update them, and, after Yes, writes them and marks the budget final.
        /// </summary>
        [Fact]
        public void OpeningTheEntriesOffersToBringTheNextBudgetsActualsUpToDate()
        {
            using (var d = new Dossier())
            {
                Diary(d, "BQ1", 0);
                Expense(d, "Facture 12");
                // next is the period after Year, for example 2024 when Year is 2023.
                string next = (Convert.ToInt32(Year) + 1).ToString();
                // The budget header of the next period is created with budgstatut 1 and
                // budgstatutdef False. Its budgid is read right away for the detail line.
                d.Exec("insert into budgets_items (budgdatecrea, budgperiode, budgstatut, budgstatutdef) values ('" + DateTime.Now + "','" + next + "',1,False)");
                d.Exec("insert into budgets_items_details (budgdetbudid, budgdetiteid, budgdetperiode, budgdetbudact) select " + Globales.dbFAEG.Get_LastID("budgets_items", "budgid") + ", cartid, '" + next + "', 100 from items where cartnum = 'D01'");
                TestSupport.Answers.Enqueue(DialogResult.Yes);
                var f = new frmEntries(2, false);
                f.Show();
                TestSupport.Pump();
                // Opening the form shows one message, which names the period to update.
                Assert.Contains("doivent être mis à jour : " + next, Assert.Single(TestSupport.Messages));
                // budgdetcptm1 gets the 75 of the seeded expense in the current period, and
                // budgstatutdef becomes true.
                Assert.Equal("75", d.Scalar("select budgdetcptm1 from budgets_items_details"));
                Assert.True(Convert.ToBoolean(Row("select budgstatutdef from budgets_items")[0]));
            }
        }
    }
}
