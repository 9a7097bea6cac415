/*
 * Drives the Receipts & payments form through its own controls against a new database and checks
 * what it stores, shows and prints. The constructor seeds four accounts in category 2, each with
 * rpAccount 'Y'. It also sets the login location, the system date and a financial year that begins
 * on 1 April. Line and Request type a row through the edit boxes above grids g0 and g3, then call
 * the controls' protected OnLeave, OnKeyUp or OnCellClick by reflection so the form's own handlers
 * react as they would to real input. Exec and Value read and write the tables straight through
 * DbModule.con, and each test runs its UI steps in Ui.Run and reads the form's replies from
 * Ui.Messages.
 */
using System;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using iTextSharp.text.pdf;
using Xunit;

namespace ValsaTor.Tests
{
    public class ReceiptsPaymentsTests
    {
        /// <summary>
        /// Column indexes in grid g0: ac0 holds the account, rt0 the receipt amount, pt0 the
        /// payment amount and en0 the reference number written after a save. The edit test expects
        /// srh0 to be non-empty in exactly four rows once four lines have been saved.
        /// </summary>
        const int ac0 = 3, rt0 = 4, pt0 = 5, en0 = 9, srh0 = 18;

        public ReceiptsPaymentsTests()
        {
            // xUnit builds a new instance of the class for every test, so this constructor, and
            // FreshDatabase with it, runs before each test.
            Ui.FreshDatabase("receipts-receiptspayments");
            DbModule.loginLocationId = "1";
            CModule.systemDate = DateTime.Now;
            // For example, on 15 March 2025 the month is 3, below 4, so the year starts on 1 April
            // 2024; on 10 May 2025 it starts on 1 April 2025.
            CModule.beginFinYear = new DateTime(DateTime.Today.Month >= 4 ? DateTime.Today.Year : DateTime.Today.Year - 1, 4, 1);
            // Accounts of the Receipt/Payment category: an income, an expense, a party and a bank.
            Exec("INSERT INTO heads (headId, head, headType) VALUES (901, 'RP INCOMES', 'M');" +
                "INSERT INTO heads (headId, head, headType) VALUES (902, 'RP EXPENSES', 'M');" +
                "INSERT INTO heads (headId, head, headType) VALUES (903, 'RP CREDITORS', 'M');" +
                "INSERT INTO heads (headId, head, headType) VALUES (904, 'CASH AT BANK', 'U');" +
                "INSERT INTO accounts (account, mainHeadId, subHeadId) VALUES ('RP SUNDRY INCOME', 901, 0);" +
                "INSERT INTO accounts (account, mainHeadId, subHeadId) VALUES ('RP OFFICE RENT', 902, 0);" +
                "INSERT INTO accounts (account, mainHeadId, subHeadId) VALUES ('RP SUPPLIER', 903, 0);" +
                "INSERT INTO accounts (account, mainHeadId, subHeadId) VALUES ('RP BANK', 903, 904);" +
                "INSERT INTO accountVsCategory (accId, catId, rpAccount) SELECT accId, 2, 'Y' FROM accounts WHERE account LIKE 'RP %'");
        }

        internal static void Exec(string sql)
        {
            // Runs the whole text, which may hold several statements joined in one string, and
            // ignores any result. It takes no parameters, so callers build the SQL text
            // themselves.
            DbCommand cmd = DbModule.con.CreateCommand();
            cmd.CommandText = sql;
            cmd.ExecuteNonQuery();
        }

        internal static string Value(string sql)
        {
            // ExecuteScalar returns the first column of the first row. Convert.ToString turns a
            // missing row or a NULL into an empty string, so the tests compare counts and amounts
            // as text.
            DbCommand cmd = DbModule.con.CreateCommand();
            cmd.CommandText = sql;
            return Convert.ToString(cmd.ExecuteScalar());
        }

        // Raises an event of a control as the user's action would (OnLeave, OnKeyUp, OnCellClick).
        internal static void Raise(Control c, string method, EventArgs e)
        {
            // Looks up the non-public instance method named by method that takes one argument of
            // e's type, then invokes it on c. If no such method is found, GetMethod returns null
            // and the Invoke call throws.
            c.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null).Invoke(c, new object[] { e });
        }

        // Types a line into g0: account (and mode) through the boxes above the grid, amounts in it.
        static void Line(Form f, int row, string account, string mode, string receipt, string payment, string particulars)
        {
            // The row is made current first because the boxes above the grid edit the current row.
            // The account box is then left, so its leave handler can fill in the account before
            // the mode and particulars are set.
            DataGridView g0 = Ui.Find<DataGridView>(f, "g0");
            g0.CurrentCell = g0.Rows[row].Cells[ac0];
            TextBox ac = Ui.Find<TextBox>(f, "txtAcName0");
            ac.Text = account;
            Raise(ac, "OnLeave", EventArgs.Empty);
            // A mode is typed only when the test wants one other than the form's default, as for
            // the bank line.
            if (mode != null)
            {
                Ui.Find<ComboBox>(f, "cmbMode0").Text = mode;
            }
            TextBox pa = Ui.Find<TextBox>(f, "txtParticulars0");
            pa.Text = particulars;
            Raise(pa, "OnLeave", EventArgs.Empty);
            // The amounts go straight into the cells as text, so a value that is not a number
            // reaches the form's save checks unchanged.
            g0.Rows[row].Cells[rt0].Value = receipt;
            g0.Rows[row].Cells[pt0].Value = payment;
        }

        static Form Open()
        {
            // The main window returned through main is not needed here.
            MainForm main;
            return Ui.OpenFromMenu(out main, "Receipts & payments");
        }

        /// <summary>
        /// Saves three lines, adds a fourth with the add-plus button, edits one amount in place,
        /// and then checks that add-plus with nothing new is refused.
        /// </summary>
        [Fact]
        public void BulkReceiptsAndPaymentsAreSavedAppendedAndEdited()
        {
            Ui.Run(() =>
            {
                Form f = Open();
                DataGridView g0 = Ui.Find<DataGridView>(f, "g0");
                Line(f, 0, "RP OFFICE RENT", null, "0", "500", "June rent");
                Line(f, 1, "RP SUNDRY INCOME", null, "200", "0", "");
                Line(f, 2, "RP SUPPLIER", "RP BANK", "0", "300", "");
                // C/Bal is the net of the cash lines: the 200 receipt minus the 500 rent gives
                // -300.00. The supplier line goes through RP BANK, so its 300 shows only as the
                // bank balance, -300.00.
                Assert.Equal("C/Bal: -300.00", Ui.Find<Label>(f, "lblClCashBalance0").Text);
                Assert.Equal("B/Bal: -300.00", Ui.Find<Label>(f, "lblClBankBalance0").Text);
                Ui.Find<Button>(f, "btnAdd0").PerformClick();
                Assert.Contains("[Receipts/Payments]|OK..[3 Entries]", Ui.Messages);
                // Payments take voucher numbers and receipts take receipt numbers, each counted on
                // its own. The two payments are 1/1 and 1/2 and the receipt is 1/1.
                Assert.Equal("Vr#: 1/1|Rt#: 1/1|Vr#: 1/2", string.Join("|", Enumerable.Range(0, 3).Select(i => g0.Rows[i].Cells[en0].Value)));
                // The locations table keeps the last number used for each counter, so after this
                // save both counters hold 1.
                Assert.Equal("1", Value("select entryValue from locations where fentry='VoucherNo'"));
                Assert.Equal("1", Value("select entryValue from locations where fentry='receiptNo'"));
                // The rent payment's particulars are stored as entryNo2 of its source row, and its
                // 500 is credited to accId 1.
                Assert.Equal("500", Value("select j.amount from journal j join sources s on j.srcId=s.srcId where s.entryNo='Vr#: 1/1' and s.entryNo2='June rent' and j.creditAccId=1"));
                // Choosing RP BANK as the mode makes the bank, not accId 1, the credit side of the
                // supplier payment.
                Assert.Equal("300", Value("select j.amount from journal j join sources s on j.srcId=s.srcId join accounts a on a.accId=j.creditAccId where s.entryNo='Vr#: 1/2' and a.account='RP BANK'"));

                Line(f, 3, "RP OFFICE RENT", null, "0", "100", "");
                // Add-plus saves only the line that has no reference yet: one entry, numbered
                // after the last voucher, 1/3.
                Ui.Find<Button>(f, "btnAddPlus0").PerformClick();
                Assert.Contains("[Receipts/Payments]|OK..[1 Entries]", Ui.Messages);
                Assert.Equal("Vr#: 1/3", g0.Rows[3].Cells[en0].Value);

                // The line's serial number is read before the edit so the check afterwards can
                // show the edit kept the journal row in place.
                string slNo = Value("select j.slNo from journal j join sources s on j.srcId=s.srcId where s.entryNo='Rt#: 1/1'");
                g0.CurrentCell = g0.Rows[1].Cells[rt0];
                g0.Rows[1].Cells[rt0].Value = "250";
                Ui.Find<Button>(f, "btnEdit0").PerformClick();
                Assert.Contains("[Receipts/Payments]|OK, Edited", Ui.Messages);
                // The amount changes from 200 to 250 while slNo stays the same, so the edit
                // updates the existing journal row.
                Assert.Equal("250|" + slNo, Value("select convert(varchar,j.amount)+'|'+convert(varchar,j.slNo) from journal j join sources s on j.srcId=s.srcId where s.entryNo='Rt#: 1/1'"));
                // The edit records the amount that was there before, 200, in transEditHistory
                // under the receipt number.
                Assert.Equal("200", Value("select oldAmount from transEditHistory where entryNo='Rt#: 1/1'"));
                Assert.Equal("4", g0.Rows.Cast<DataGridViewRow>().Count(r => !r.Cells[srh0].Value.ToString().Equals("")).ToString());
                // With every row already saved, add-plus finds no new line and answers with a
                // message.
                Ui.Find<Button>(f, "btnAddPlus0").PerformClick();
                Assert.StartsWith("[No New Entries in the Receipt/Payment List!]|", Ui.Messages.Last());
            });
        }
    
        /// <summary>
        /// The second amount is typed with letters O in place of zeros. The save is refused for the
        /// whole list, so even the valid rent line leaves no journal row.
        /// </summary>
        [Fact]
        public void ABulkSaveWithAnAmountThatIsNoNumberSavesNothing()
        {
            Ui.Run(() =>
            {
                Form f = Open();
                Line(f, 0, "RP OFFICE RENT", null, "0", "500", "June rent");
                Line(f, 1, "RP SUNDRY INCOME", null, "2OO", "0", "");
                Ui.Find<Button>(f, "btnAdd0").PerformClick();
                Assert.DoesNotContain(Ui.Messages, m => m.Contains("OK.."));
                Assert.Equal("0", Value("select count(*) from journal"));
            });
        }

        // The text of the content of a PDF the program wrote to its printing media (/tmp here).
        internal static string Pdf(string name)
        {
            // Reads the raw content stream of every page, numbered from 1, and decodes it one byte
            // per character with ISO-8859-1. Text drawn on the page then shows up as literal
            // strings such as "(500.00)", which is why the tests search with parentheses.
            PdfReader reader = new PdfReader(Path.Combine("/tmp", name));
            string text = string.Join("\n", Enumerable.Range(1, reader.NumberOfPages).Select(p => System.Text.Encoding.GetEncoding("ISO-8859-1").GetString(reader.GetPageContent(p))));
            reader.Close();
            return text;
        }

        /// <summary>
        /// Printing the statement is refused while any line differs from what is saved. Once the
        /// lines match, the statement and a payment voucher are written as PDFs in /tmp.
        /// </summary>
        [Fact]
        public void StatementIsRefusedWhileALineIsUnsavedThenPrintedAndAPaymentGetsItsVoucher()
        {
            // Old files are removed so that File.Exists and Pdf see only what this run writes.
            File.Delete("/tmp/PersonalLedger.pdf");
            File.Delete("/tmp/Voucher.pdf");
            Ui.Run(() =>
            {
                Form f = Open();
                Line(f, 0, "RP OFFICE RENT", null, "0", "500", "June rent");
                Line(f, 1, "RP SUNDRY INCOME", null, "200", "0", "");
                // Before any save, the first line (S#1) counts as changed, so printing is refused
                // and no file is written.
                Ui.Find<Button>(f, "btnPrint0").PerformClick();
                Assert.Contains("Print Before Saving Transactions!|Receipt/Payment Amount Changed at S#1\n\n[Solution: Click OK/Edit Button to Save the Changes OR Click Search, then Click Print]", Ui.Messages);
                Assert.False(File.Exists("/tmp/PersonalLedger.pdf"));

                Ui.Find<Button>(f, "btnAdd0").PerformClick();
                DataGridView g0 = Ui.Find<DataGridView>(f, "g0");
                // After the save, changing the receipt on the second line from 200 to 250 makes
                // printing refuse again, this time at S#2.
                g0.Rows[1].Cells[rt0].Value = "250";
                Ui.Find<Button>(f, "btnPrint0").PerformClick();
                Assert.StartsWith("Print Before Saving Transactions!|Receipt/Payment Amount Changed at S#2", Ui.Messages.Last());
                Assert.False(File.Exists("/tmp/PersonalLedger.pdf"));
                // Putting back the saved amount, written as 200.00, makes the line match again and
                // lets the print go ahead.
                g0.Rows[1].Cells[rt0].Value = "200.00";
                Ui.Find<Button>(f, "btnPrint0").PerformClick();
                Ui.Find<Button>(f, "btnPrint0").PerformClick(); // twice: the first file is closed
                string pdf = Pdf("PersonalLedger.pdf");
                Assert.Contains("([Receipt/Payment Statement])", pdf);
                Assert.Contains("(RP OFFICE RENT)", pdf);
                Assert.Contains("([Vr#: 1/1] June rent)", pdf);
                Assert.Contains("(500.00)", pdf);
                Assert.Contains("(RP SUNDRY INCOME)", pdf);
                // The statement's closing figure is the receipt minus the payment: 200 - 500 =
                // -300.00.
                Assert.Contains("( -300.00)", pdf);

                // Clicking the account cell of row 0 selects the rent payment as the line whose
                // voucher is printed.
                Raise(g0, "OnCellClick", new DataGridViewCellEventArgs(ac0, 0));
                Ui.Find<Button>(f, "btnPrintRcptVr0").PerformClick();
                Ui.Find<Button>(f, "btnPrintRcptVr0").PerformClick(); // twice: the first file is closed
                pdf = Pdf("Voucher.pdf");
                Assert.Contains("(PAYMENT VOUCHER)", pdf);
                // The voucher writes the account name in title case, not as stored.
                Assert.Contains("(Payment Head:Rp Office Rent)", pdf);
                Assert.Contains("(Voucher No:Vr#: 1/1)", pdf);
                Assert.Contains("(Amount in [Cash/Cheque]: Rs 500.00/-)", pdf);
            });
        }
    
        static Form OpenOn(string page)
        {
            // Opens the form from the menu and switches to the tab page with the given name.
            Form f = Open();
            TabControl tabs = Ui.Find<TabControl>(f, "tabControl");
            tabs.SelectedTab = tabs.TabPages[page];
            return f;
        }

        /// <summary>
        /// Marks every account for payment in the Receipt/Payment category, then clears them all.
        /// Then it checks that a duplicate account row blocks the whole save.
        /// </summary>
        [Fact]
        public void AccountsForPaymentAreMarkedAllYOrAllNAndADuplicateIsReported()
        {
            Ui.Run(() =>
            {
                Form f = OpenOn("tabPage4");
                ComboBox category = Ui.Find<ComboBox>(f, "cmbCategory4");
                DataGridView g4 = Ui.Find<DataGridView>(f, "g4");
                // The expected count covers every account except accId 1, which is not expected in
                // the list.
                string accounts = Value("select count(*) from accounts where accId>1");
                category.Text = "Receipt/Payment";
                Assert.Equal("1", g4.Rows[0].Cells[0].Value);
                Ui.Find<Button>(f, "btnAllY").PerformClick();
                Ui.Find<Button>(f, "btAdd3").PerformClick();
                Assert.Equal("|OK..", Ui.Messages.Last());
                Assert.Equal(accounts, Value("select count(*) from account4payment where catId=2"));
                // Switching to another category and back reloads g4, so the Y now shown comes from
                // what was stored.
                category.Text = "GENERAL";
                category.Text = "Receipt/Payment";
                Assert.Equal("Y", g4.Rows[0].Cells[4].Value);

                Ui.Find<Button>(f, "btnAllN").PerformClick();
                Ui.Find<Button>(f, "btAdd3").PerformClick();
                // After All N is saved, no account is left marked for category 2.
                Assert.Equal("0", Value("select count(*) from account4payment where catId=2"));

                Ui.Find<Button>(f, "btnAllY").PerformClick();
                // Copying row 0's account into row 1 makes the list hold one account twice. The
                // save is refused as a duplicate and nothing is stored, so the count stays 0.
                g4.Rows[1].Cells[1].Value = g4.Rows[0].Cells[1].Value;
                Ui.Find<Button>(f, "btAdd3").PerformClick();
                Assert.Equal("Duplicate Entry!|Duplicate Entry..", Ui.Messages.Last());
                Assert.Equal("0", Value("select count(*) from account4payment where catId=2"));
            });
        }
    
        // Types a payment request line into g3 through the boxes above it.
        static void Request(Form f, int row, string account, string particulars, string amount)
        {
            // The row is made current and clicked so the boxes above g3 edit it. When account is
            // null, the combo keeps its last choice, which the next line then takes.
            DataGridView g3 = Ui.Find<DataGridView>(f, "g3");
            g3.CurrentCell = g3.Rows[row].Cells[3];
            Raise(g3, "OnCellClick", new DataGridViewCellEventArgs(3, row));
            if (account != null)
            {
                Ui.Find<ComboBox>(f, "cmbAcName8").Text = account;
            }
            TextBox pa = Ui.Find<TextBox>(f, "txtParticulars8"), am = Ui.Find<TextBox>(f, "txtAmount8");
            pa.Text = particulars;
            // The key codes are arbitrary: the key-up handlers run whichever key is given, and the
            // boxes' text has already been set.
            Raise(pa, "OnKeyUp", new KeyEventArgs(Keys.A));
            am.Text = amount;
            Raise(am, "OnKeyUp", new KeyEventArgs(Keys.D0));
        }

        /// <summary>
        /// Two requests are approved, then paid with one amount lowered. The payment is checked in
        /// the journal, in the voucher PDF and when it is looked up again by voucher number.
        /// </summary>
        [Fact]
        public void RequestsAreApprovedThenPaidPrintedAndFoundByVoucherNo()
        {
            // RP OFFICE RENT is marked for payment in category 2 so it can be picked on the
            // request tab.
            Exec("INSERT INTO account4payment SELECT accId, 2 FROM accounts WHERE account='RP OFFICE RENT'");
            File.Delete("/tmp/PersonalLedger.pdf");
            Ui.Run(() =>
            {
                Form f = OpenOn("tabPage8");
                Request(f, 0, "RP OFFICE RENT", "Tea", "150");
                Request(f, 1, null, "Snacks", "50");
                Assert.Equal("RP OFFICE RENT", Ui.Find<DataGridView>(f, "g3").Rows[1].Cells[3].Value);
                // The footer grid g32 shows the total of the requests in column 5's header: 150 +
                // 50 = 200.00.
                Assert.Equal("200.00", Ui.Find<DataGridView>(f, "g32").Columns[5].HeaderText);
                Ui.Find<Button>(f, "btnPymtApproval").PerformClick();
                Assert.Equal("|OK..[2 Entries]", Ui.Messages.Last());
                // Approving sets both request lines to statusId 2.
                Assert.Equal("2", Value("select count(*) from paymentRequestSub where statusId=2"));

                TabControl tabs = Ui.Find<TabControl>(f, "tabControl");
                tabs.SelectedTab = tabs.TabPages["tabPage7"];
                DataGridView g7 = Ui.Find<DataGridView>(f, "g7"), g72 = Ui.Find<DataGridView>(f, "g72");
                // The payment tab lists the approved lines only after its search is run.
                Ui.Find<Button>(f, "btnSearch2").PerformClick();
                Assert.Equal("Snacks", g7.Rows[1].Cells[4].Value);
                Assert.Equal("200.00", g72.Columns[5].HeaderText);
                g7.CurrentCell = g7.Rows[1].Cells[5];
                Raise(g7, "OnCellClick", new DataGridViewCellEventArgs(5, 1));
                TextBox amount = Ui.Find<TextBox>(f, "txtAmount7");
                amount.Text = "40";
                Raise(amount, "OnKeyUp", new KeyEventArgs(Keys.D0));
                // Lowering the Snacks payment from 50 to 40 brings the footer total to 150 + 40 =
                // 190.00.
                Assert.Equal("190.00", g72.Columns[5].HeaderText);
                Ui.Find<Button>(f, "btnAdd7").PerformClick();
                Assert.Equal("|OK..[2 Entries]", Ui.Messages.Last());
                Assert.Equal("1", Ui.Find<TextBox>(f, "txtEntryNo7").Text);
                Assert.Equal("1", Value("select entryValue from locations where fentry='VoucherNo'"));
                // Paying moves both request lines from statusId 2 to 8, and the two lines share
                // voucher 1.
                Assert.Equal("2", Value("select count(*) from paymentRequestSub where statusId=8"));
                // Checks both journal lines in one query: entry 1/1 pays 150 for Tea and 1/2 pays
                // 40 for Snacks, both credited to accId 1, with the second debited to RP OFFICE
                // RENT.
                Assert.Equal("Tea 150|Snacks 40", Value("select s1.entryNo2+' '+convert(varchar,j1.amount)+'|'+s2.entryNo2+' '+convert(varchar,j2.amount) from sources s1 join journal j1 on j1.srcId=s1.srcId, sources s2 join journal j2 on j2.srcId=s2.srcId " +
                    "join accounts a on a.accId=j2.debitAccId where s1.entryNo='1/1' and s2.entryNo='1/2' and j1.creditAccId=1 and j2.creditAccId=1 and a.account='RP OFFICE RENT'"));
                Ui.Find<Button>(f, "btnPrintPymtVoucher7").PerformClick();
                Ui.Find<Button>(f, "btnPrintPymtVoucher7").PerformClick(); // twice: the first file is closed
                string pdf = Pdf("PersonalLedger.pdf");
                Assert.Contains("([Payment Voucher])", pdf);
                Assert.Contains("(Voucher No:1)", pdf);
                Assert.Contains("(RP OFFICE RENT [Snacks])", pdf);
                Assert.Contains("(190.00)", pdf);

                // The tab is cleared first, so the rows shown next can only come from the lookup
                // by voucher number.
                Ui.Find<Button>(f, "bnClear2").PerformClick();
                Ui.Find<TextBox>(f, "txtEntryNo7").Text = "1";
                Ui.Find<Button>(f, "btnEntryNo2").PerformClick();
                // The lookup shows three rows, and the second holds the 40 that was paid, not the
                // 50 that was requested.
                Assert.Equal(3, g7.Rows.Count);
                Assert.Equal("40", g7.Rows[1].Cells[5].Value.ToString());
                Assert.Equal(DateTime.Today.ToString("dd-MM-yyyy"), Ui.Find<DateTimePicker>(f, "dtpDate7").Text);
                Assert.True(Ui.Find<Button>(f, "btnPrintPymtVoucher7").Enabled);
            });
        }
    
        /// <summary>
        /// Searches the saved entries on tab 6 with no filter, then by particulars, by reference
        /// and with a filter that matches nothing, checking the rows and footer totals each time.
        /// </summary>
        [Fact]
        public void FullSearchFiltersByReferenceAndParticularsWithTotals()
        {
            Ui.Run(() =>
            {
                Form f = Open();
                Line(f, 0, "RP OFFICE RENT", null, "0", "500", "June rent");
                Line(f, 1, "RP SUNDRY INCOME", null, "200", "0", "Scrap sale");
                Ui.Find<Button>(f, "btnAdd0").PerformClick();
                TabControl tabs = Ui.Find<TabControl>(f, "tabControl");
                tabs.SelectedTab = tabs.TabPages["tabPage6"];
                DataGridView g6 = Ui.Find<DataGridView>(f, "g6"), g62 = Ui.Find<DataGridView>(f, "g62");
                Button search = Ui.Find<Button>(f, "btnSearch6");
                search.PerformClick();
                // The receipt cell of a payment row is empty, so the test maps an empty cell to
                // 0.00 before comparing.
                Assert.Equal("RP OFFICE RENT|June rent|0.00|500.00", string.Join("|", new[] { 3, 7, 5, 6 }.Select(c => g6.Rows[0].Cells[c].Value).Select(v => v.ToString() == "" ? "0.00" : v)));
                Assert.Equal("RP SUNDRY INCOME|Rt#: 1/1|200.00", string.Join("|", new[] { 3, 4, 5 }.Select(c => g6.Rows[1].Cells[c].Value)));
                // The footer grid g62 holds the receipt total in column 5 and the payment total in
                // column 6: 200.00 and 500.00.
                Assert.Equal("200.00|500.00", g62.Columns[5].HeaderText + "|" + g62.Columns[6].HeaderText);
                Assert.Equal("ADMIN|ADMIN", g6.Rows[0].Cells[8].Value + "|" + g6.Rows[1].Cells[8].Value);

                // The lowercase "june" still finds "June rent", so the filter matches without
                // regard to case and leaves only the 500 payment in the totals.
                Ui.Find<TextBox>(f, "txtParticulars6").Text = "june";
                search.PerformClick();
                Assert.Equal("0.00|500.00", g62.Columns[5].HeaderText + "|" + g62.Columns[6].HeaderText);
                Ui.Find<TextBox>(f, "txtParticulars6").Text = "";
                // Filtering by "Rt#" keeps only the receipt, so the totals become 200.00 and 0.00.
                Ui.Find<TextBox>(f, "txtEntryNo6").Text = "Rt#";
                search.PerformClick();
                Assert.Equal(2, g6.Rows.Count);
                Assert.Equal("200.00|0.00", g62.Columns[5].HeaderText + "|" + g62.Columns[6].HeaderText);
                Ui.Find<TextBox>(f, "txtEntryNo6").Text = "";
                Ui.Find<TextBox>(f, "txtParticulars6").Text = "NOSUCHTHING";
                search.PerformClick();
                // With nothing matching, every cell of every row in g6 is empty.
                Assert.Equal("", string.Concat(g6.Rows.Cast<DataGridViewRow>().SelectMany(r => r.Cells.Cast<DataGridViewCell>()).Select(c => c.Value)));
            });
        }
    
        /// <summary>
        /// Adds a caption through the Miscellaneous dialog, opens the printer settings, shows two
        /// help texts and closes the form.
        /// </summary>
        [Fact]
        public void NewCaptionReachesParticularsThenPrinterSettingsHelpAndClose()
        {
            Ui.Run(() =>
            {
                Form f = Open();
                // The handler is registered before the button is clicked, so it runs when the
                // Miscellaneous dialog is shown and fills it without user input.
                Ui.OnShown.Add(new System.Collections.Generic.KeyValuePair<Type, Action<Form>>(typeof(Miscellaneous), m =>
                {
                    Ui.Find<TextBox>(m, "txtName").Text = "TEA EXPENSES";
                    Ui.Find<Button>(m, "btnOk").PerformClick();
                    Ui.Find<Button>(m, "btnClose").PerformClick();
                }));
                Ui.Find<Button>(f, "btnNewParticulars").PerformClick();
                // The new caption is offered as an autocomplete choice for the particulars box.
                Assert.Contains("TEA EXPENSES", Ui.Find<TextBox>(f, "txtParticulars0").AutoCompleteCustomSource.Cast<string>());

                Ui.Find<Button>(f, "btnPrinterSettings").PerformClick();
                Assert.Contains(Application.OpenForms.Cast<Form>(), o => o is PrinterSetting);
                Ui.Find<Button>(f, "btnHelp").PerformClick();
                // The label opens a second help text, separate from the one shown by the Help
                // button.
                Raise(Ui.Find<Label>(f, "label121"), "OnClick", EventArgs.Empty);
                Assert.Contains(Ui.Messages, m => m.StartsWith("[Help?]|I.  To Add Reciept/Payments"));
                Assert.Contains(Ui.Messages, m => m.StartsWith("[Help?]|How to get, List of Wages Paid"));
                Ui.Find<Button>(f, "btExit").PerformClick();
                Assert.True(f.IsDisposed);
            });
        }
    
        /// <summary>
        /// Four inputs that the save must refuse: no line at all, a receipt through the bank, a
        /// discount on an income receipt, and a discount on a supplier payment while no
        /// discount-received account is set.
        /// </summary>
        [Theory]
        [InlineData(null, null, "0", "0", "0", "[Invalid Data Entry]|Amount Missing")]
        [InlineData("RP SUNDRY INCOME", "RP BANK", "200", "0", "0", "[Invalid Receipt Mode!]|Incorrect Mode of Receipt at S#1")]
        [InlineData("RP SUNDRY INCOME", null, "200", "0", "5", "Incorrect Data Entry!]|Cash Discount OR Bank Charges")]
        [InlineData("RP SUPPLIER", null, "0", "300", "5", "Incorrect Discount Received A/c|Refer to Voucher Entries")]
        public void SaveIsRefusedForAMissingAmountABankReceiptOrADiscountItCannotPost(string account, string mode, string receipt, string payment, string discount, string message)
        {
            Ui.Run(() =>
            {
                // No discount account set: the code refuses to post a discount.
                Value("update registryTable set entryValue='0' where fentry='discountRcvdId'");
                // Each case checks the last message and that no source row with cb R or P was
                // written.
                Form f = Open();
                if (account != null)
                {
                    Line(f, 0, account, mode, receipt, payment, "");
                    // Column 7 of g0 takes the discount.
                    Ui.Find<DataGridView>(f, "g0").Rows[0].Cells[7].Value = discount;
                }
                Ui.Find<Button>(f, "btnAdd0").PerformClick();
                Assert.StartsWith(message, Ui.Messages.Last());
                Assert.Equal("0", Value("select count(*) from sources where cb in('R','P')"));
            });
        }

        /// <summary>
        /// Saves one cash line and reads back its source's tt and cb together with the debit and
        /// credit accounts. Payments debit the account and credit CASH, and receipts do the
        /// reverse. The cb column is P for payments and R for receipts. The tt column is R for the
        /// income and expense accounts, S for a payment to the supplier and C for a receipt from
        /// it.
        /// </summary>
        [Theory]
        [InlineData("RP OFFICE RENT", "0", "500", "R P RP OFFICE RENT CASH")]
        [InlineData("RP SUNDRY INCOME", "200", "0", "R R CASH RP SUNDRY INCOME")]
        [InlineData("RP SUPPLIER", "0", "300", "S P RP SUPPLIER CASH")]
        [InlineData("RP SUPPLIER", "300", "0", "C R CASH RP SUPPLIER")]
        public void ReceiptDebitsCashAndPaymentCreditsItTypedByAccountKind(string account, string receipt, string payment, string posted)
        {
            Ui.Run(() =>
            {
                Form f = Open();
                Line(f, 0, account, null, receipt, payment, "");
                Ui.Find<Button>(f, "btnAdd0").PerformClick();
                Assert.Equal(posted, Value("select s.tt+' '+s.cb+' '+da.account+' '+ca.account from sources s join journal j on j.srcId=s.srcId " +
                    "join accounts da on da.accId=j.debitAccId join accounts ca on ca.accId=j.creditAccId where s.cb in('R','P')"));
            });
        }

        /// <summary>
        /// Checks that the reference numbers follow the stored counters, with the voucher and
        /// receipt counters kept together or apart and with the year suffix on or off. After
        /// reopening the form, it checks that the next numbers are shown.
        /// </summary>
        [Theory]
        [InlineData(false, "0", "Vr#: 1/1|Vr#: 1/2|Rt#: 1/1", "1|1", "2|2")]
        [InlineData(true, "0", "Vr#: 1|Vr#: 2|Rt#: 1", "2|1", "3|2")]
        [InlineData(false, "1", "Vr#: 1/yy/1|Vr#: 1/yy/2|Rt#: 1/yy/1", "1/yy|1/yy", "2/yy|2/yy")]
        public void RefNumbersFollowTheStoredCountersAndTheNextAreShownOnOpening(bool separate, string followsYear, string refs, string kept, string shown)
        {
            // Two digits of the financial year's starting year: for a year starting in 2025, yy is
            // "25". It replaces "yy" in the expected values.
            string yy = (CModule.beginFinYear.Year % 100).ToString("00");
            // Set outside Ui.Run, so the value is stored before the form reads it on opening.
            Exec("update registryTable set entryValue='" + followsYear + "' where fentry='slNoFollowsYear'");
            Ui.Run(() =>
            {
                Form f = Open();
                // On opening, the voucher box starts from 1, with any suffix after a slash
                // ignored.
                Assert.Equal("1", Ui.Find<TextBox>(f, "txtVoucherNo0").Text.Split('/')[0]);
                Ui.Find<CheckBox>(f, "chkSeperateRefNos").Checked = separate;
                Line(f, 0, "RP OFFICE RENT", null, "0", "500", "");
                Line(f, 1, "RP SUPPLIER", null, "0", "300", "");
                Line(f, 2, "RP SUNDRY INCOME", null, "200", "0", "");
                Ui.Find<Button>(f, "btnAdd0").PerformClick();
                DataGridView g0 = Ui.Find<DataGridView>(f, "g0");
                // With the box unticked, both payments share voucher 1 as 1/1 and 1/2. With it
                // ticked, each payment gets its own voucher number, 1 and 2.
                Assert.Equal(refs.Replace("yy", yy), string.Join("|", Enumerable.Range(0, 3).Select(i => g0.Rows[i].Cells[en0].Value)));
                Assert.Equal(kept.Replace("yy", yy), Value("select entryValue from locations where fentry='VoucherNo'") + "|" + Value("select entryValue from locations where fentry='receiptNo'"));
                // Closing and reopening makes the form read the counters again. Unticked, it
                // offers 2 for both; ticked, it offers voucher 3 and receipt 2.
                f.Close();
                f = Open();
                Assert.Equal(shown.Replace("yy", yy), Ui.Find<TextBox>(f, "txtVoucherNo0").Text + "|" + Ui.Find<TextBox>(f, "txtReceiptNo0").Text);
            });
        }

        /// <summary>
        /// Paying an approved expense is refused before a search, and refused above the approved
        /// amount. In both cases the request keeps its status.
        /// </summary>
        [Fact]
        public void ExpensePaymentIsRefusedBeforeASearchAndAboveTheApprovedAmount()
        {
            // A request line for 100, approved for 100 with statusId 2, is inserted straight into
            // the tables.
            Exec("INSERT INTO paymentRequest (requestDate, locationId, usarId) VALUES ('2025-04-01', 1, 1);" +
                "INSERT INTO paymentRequestSub (srcId, slNo, accId, particulars, amount, approvedAmount, statusId, statusDate) SELECT 1, 1, accId, 'Tea', 100, 100, 2, '2025-04-01' FROM accounts WHERE account='RP OFFICE RENT'");
            Ui.Run(() =>
            {
                Form f = OpenOn("tabPage7");
                // Before any search there is no line to pay, so the save reports a missing amount.
                Ui.Find<Button>(f, "btnAdd7").PerformClick();
                Assert.StartsWith("[Invalid Data Entry]|Amount Missing", Ui.Messages.Last());
                Ui.Find<Button>(f, "btnSearch2").PerformClick();
                DataGridView g7 = Ui.Find<DataGridView>(f, "g7");
                g7.CurrentCell = g7.Rows[0].Cells[5];
                TextBox amount = Ui.Find<TextBox>(f, "txtAmount7");
                amount.Text = "120";
                Raise(amount, "OnKeyUp", new KeyEventArgs(Keys.D0));
                Ui.Find<Button>(f, "btnAdd7").PerformClick();
                // 120 is more than the approved 100, so the save is refused at S#1 and the
                // statusId stays 2.
                Assert.StartsWith("[Payment Exceeds Approved Amount!]|At S#1, Approved Amount is Rs 100", Ui.Messages.Last());
                Assert.Equal("2", Value("select statusId from paymentRequestSub"));
            });
        }
    }
}
