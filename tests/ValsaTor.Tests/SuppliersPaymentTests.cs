/*
 * Drives the forms opened from the Supplier payment, Customer receipt and Team payment menu items,
 * which share the control names used here, against a new database. It checks the journal lines,
 * cheque records, counters, messages and PDFs that their saves leave. The constructor seeds a
 * supplier, a customer and a team, each with its account, plus a bank account linked to category
 * 1. Fill, Click, Find and Open reach controls by name; Query, Lines and NonCash read rows back as
 * "a|b|c" strings with arguments bound as @p0, @p1 and so on. Books builds accounts and entries
 * and reads grid rows and PDF text.
 */
using System;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ValsaTor.Tests
{
    public class SuppliersPaymentTests
    {
        public SuppliersPaymentTests()
        {
            // xUnit creates a new instance for every test, so each test starts from a new database
            // and the seed rows below.
            Ui.FreshDatabase("suppliers-supplierspayment");
            Ui.StartFromProgramFolder(); // the voucher's logo is read beside the exe
            CModule.systemDate = DateTime.Now;
            // The year starts on 1 April: this year's if today is in April or later, otherwise
            // last year's.
            CModule.beginFinYear = new DateTime(DateTime.Today.Month >= 4 ? DateTime.Today.Year : DateTime.Today.Year - 1, 4, 1);
            // A supplier, a customer and a team with their accounts, and a bank.
            Party("ACME TRADERS", 16, "S");
            Party("RAVI KUMAR", 15, "C");
            // The team is given an account of its own first, and that account id is bound as @p0
            // of the teams row.
            int team = Books.Account("MASON TEAM", 16);
            Books.Scalar("insert into teams (accId, teamNo, teamName, internal) values (@p0, 'T01', 'MASON TEAM', 'N')", team);
            // STATE BANK is the bank the cheque and DD tests pick in cmbBank.
            Books.Scalar("insert into accounts (account, mainHeadId, subHeadId) values ('STATE BANK', 17, 61)");
            Books.Scalar("insert into accountVsCategory (accId, catId) select accId, 1 from accounts where account='STATE BANK'");
        }

        static void Party(string name, int head, string csb)
        {
            // The account is created first and its id goes into the customers row. The number is
            // "C" plus the head, so head 16 gives "C16", and csb holds the letter passed in.
            Books.Scalar("insert into customers (accId, custNo, customer, csb) values (@p0, @p1, @p2, @p3)", Books.Account(name, head), "C" + head, name, csb);
        }

        static void Setting(string key, object value)
        {
            // The key is bound as @p0 and the value as @p1, turned to text, so 1 is stored as "1".
            Books.Scalar("update registryTable set entryValue=@p1 where fentry=@p0", key, value.ToString());
        }

        // The rows of a query, each as "a|b|c".
        static string[] Query(string sql, params object[] args)
        {
            DbCommand cmd = DbModule.con.CreateCommand();
            cmd.CommandText = sql;
            // Arguments are bound by position, so the SQL must name them @p0, @p1 and so on, in
            // order.
            for (int i = 0; i < args.Length; i++)
            {
                DbParameter p = cmd.CreateParameter(); p.ParameterName = "@p" + i; p.Value = args[i]; cmd.Parameters.Add(p);
            }
            using (DbDataReader r = cmd.ExecuteReader())
            {
                // Each record's columns are joined with "|", and a NULL column becomes an empty
                // part. ToArray reads every row while the reader is still open; a deferred query
                // would run only after the using block had closed it.
                return r.Cast<IDataRecord>().Select(x => string.Join("|", Enumerable.Range(0, x.FieldCount).Select(c => Convert.ToString(x[c])))).ToArray();
            }
        }

        // The journal lines of an entry as "debit|credit|amount|other account", in their order.
        static string[] Lines(string entryNo)
        {
            // Inner joins on all three accounts mean a line whose otherAccId matches no account is
            // left out. Ordering by slNo keeps the lines in the order they were saved.
            return Query("select d.account, c.account, j.amount, o.account from journal j join sources s on s.srcId=j.srcId join accounts d on d.accId=j.debitAccId "
                + "join accounts c on c.accId=j.creditAccId join accounts o on o.accId=j.otherAccId where s.entryNo=@p0 order by j.slNo", entryNo);
        }

        // The cheque / DD record of an entry: number, mode, bank, amount, charges, type.
        static string[] NonCash(string entryNo)
        {
            // The cheque row is found through the entry that owns it, by parentSrcId, and the bank
            // is named through bankAccId.
            return Query("select n.entryNo, m.paymentMode, b.account, n.amount, n.ownCharges, n.partyCharges, n.type from nonCashSources n join sources s on s.srcId=n.parentSrcId "
                + "join paymentModes m on m.paymentModeId=n.paymentModeId join accounts b on b.accId=n.bankAccId where s.entryNo=@p0", entryNo);
        }

        // Types the amounts and, for another mode than CASH, the number and bank.
        static void Fill(Form f, string amount, string discount, string mode = "CASH", string number = "", string bank = "-Select One-", string own = "0.00", string party = "0.00")
        {
            // All seven fields are overwritten on every call, so the defaults describe a cash save
            // with no number, no bank and no charges. Fill(f, "0.00", "0.00") is used to blank the
            // amounts before a search.
            Ui.Find<TextBox>(f, "txtAmount").Text = amount;
            Ui.Find<TextBox>(f, "txtCashDiscount").Text = discount;
            Ui.Find<ComboBox>(f, "cmbPaymentMode").Text = mode;
            Ui.Find<TextBox>(f, "txtTransactionNo").Text = number;
            Ui.Find<ComboBox>(f, "cmbBank").Text = bank;
            Ui.Find<TextBox>(f, "txtOwnCharges").Text = own;
            Ui.Find<TextBox>(f, "txtPartyCharges").Text = party;
        }

        static void Click(Form f, string button)
        {
            Ui.Find<Button>(f, button).PerformClick();
        }

        static string Text(Form f, string name)
        {
            return Ui.Find<Control>(f, name).Text;
        }

        // Finds the saved entry by its number, as the search button does.
        static void Find(Form f, string number)
        {
            // The number is typed without a prefix; the form finds the entry saved as "Vr No: 1"
            // or "Rt No: 1".
            Ui.Find<TextBox>(f, "txtEntryNo").Text = number;
            Click(f, "btnVoucherSearch");
        }

        // Opens the form from the menu item and picks the party.
        static Form Open(string item, string party)
        {
            MainForm main;
            // The party is picked as soon as the form opens, which loads that party's ledger and
            // settings before the test types anything.
            Form f = Ui.OpenFromMenu(out main, item);
            Ui.Find<ComboBox>(f, "cmbParty").Text = party;
            return f;
        }

        /// <summary>
        /// The April bill falls before the from date of 1 May, so it appears only in the opening
        /// balance. The footer then adds 10000 + 2500 = 12,500.00 payable against 4,000.00 paid,
        /// leaving 8,500.00.
        /// </summary>
        [Fact]
        public void ChoosingAPartyShowsItsLedgerFromTheDateWithTheOpeningBalance()
        {
            int acme = Books.Id("ACME TRADERS"), purchases = Books.Account("PURCHASES", 33);
            Books.Entry(new DateTime(2024, 4, 20), purchases, acme, 10000m, "Bill 1", "NA");
            Books.Entry(new DateTime(2024, 5, 10), purchases, acme, 2500m, "Bill 2", "NA");
            Books.Entry(new DateTime(2024, 5, 15), acme, 1, 4000m, "Vr No: 1", "NA");
            Ui.Run(() =>
            {
                MainForm main;
                Form f = Ui.OpenFromMenu(out main, "Supplier payment");
                Ui.Find<DateTimePicker>(f, "dtpFromDate").Value = new DateTime(2024, 5, 1);
                Ui.Find<ComboBox>(f, "cmbParty").Text = "ACME TRADERS";
                Assert.Equal(new[] {
                    "0|01-05-24|By Op Balance..|0.00|10000.00|",
                    "2|10-05-24|By Cash [Bill 2]|0.00|2500.00|",
                    "3|15-05-24|To Cash [Vr No: 1]|4000.00|0.00|" }, Books.Rows(Ui.Find<DataGridView>(f, "g1"), 6));
                DataGridView g2 = Ui.Find<DataGridView>(f, "g2");
                Assert.Equal("Balance Payable|4,000.00|12,500.00|8,500.00", string.Join("|", Enumerable.Range(2, 4).Select(i => g2.Columns[i].HeaderText)));
                Assert.Equal("Paid", Ui.Find<DataGridView>(f, "g1").Columns[3].HeaderText);
            });
        }
    
        /// <summary>
        /// A cash payment with a discount writes three lines: the payment, the discount debited to
        /// the supplier, and the discount taken back from cash. A cheque payment also writes a
        /// cheque record. Reusing the cheque number CHQ1 is refused without writing entry 3 or
        /// moving the voucher counter, which stays at 2. Editing voucher 1 changes only its amount.
        /// </summary>
        [Fact]
        public void PayingASupplierSavesTheVoucherLinesAndNextNumberRefusesAChequeNumberTwiceAndEdits()
        {
            Ui.Run(() =>
            {
                Form f = Open("Supplier payment", "ACME TRADERS");
                Assert.Equal("1", Text(f, "txtEntryNo"));
                Fill(f, "1000", "50");
                Click(f, "btnAddIssue");
                Assert.Equal(new[] { "ACME TRADERS|CASH|1000|CASH", "ACME TRADERS|CASH|50|DISCOUNT RECEIVED", "CASH|DISCOUNT RECEIVED|50|ACME TRADERS" }, Lines("Vr No: 1"));
                Assert.Equal("|OK..", Ui.Messages.Last());
                Assert.Equal("2", Text(f, "txtEntryNo"));
                Fill(f, "2000", "0", "CHEQUE", "CHQ1", "STATE BANK");
                Click(f, "btnAddIssue");
                Assert.Equal(new[] { "ACME TRADERS|CASH|2000|CASH" }, Lines("Vr No: 2"));
                Assert.Equal(new[] { "CHQ1|CHEQUE|STATE BANK|2000|0|0|U" }, NonCash("Vr No: 2"));
                Fill(f, "300", "0", "CHEQUE", "CHQ1", "STATE BANK");
                Click(f, "btnAddIssue");
                Assert.Equal("Duplicate Entry!|Duplicate  Chq/DD/Ref# CHQ1", Ui.Messages.Last());
                Assert.Empty(Lines("Vr No: 3"));
                Assert.Equal(new[] { "2" }, Query("select entryValue from locations where fentry='VoucherNo'"));
                // The amounts are blanked so the values checked next can only come from the
                // lookup.
                Fill(f, "0.00", "0.00");
                Find(f, "1");
                Assert.Equal("1000|50", Text(f, "txtAmount") + "|" + Text(f, "txtCashDiscount"));
                Ui.Find<TextBox>(f, "txtAmount").Text = "1200";
                Click(f, "btnEditIssue");
                Assert.Equal(new[] { "ACME TRADERS|CASH|1200|CASH", "ACME TRADERS|CASH|50|DISCOUNT RECEIVED", "CASH|DISCOUNT RECEIVED|50|ACME TRADERS" }, Lines("Vr No: 1"));
                Assert.Equal(new[] { "2" }, Query("select entryValue from locations where fentry='VoucherNo'"));
            });
        }

        /// <summary>
        /// A receipt reverses the supplier payment: cash is debited, and the discount is booked to
        /// DISCOUNT ALLOWED. It uses the receiptNo counter and the "Rt No:" prefix.
        /// </summary>
        [Fact]
        public void ReceivingFromACustomerSavesTheReceiptAndEditsIt()
        {
            Ui.Run(() =>
            {
                Form f = Open("Customer receipt", "RAVI KUMAR");
                Assert.Equal("* Receipt No|1|Print Receipt", Text(f, "lblEntryNo") + "|" + Text(f, "txtEntryNo") + "|" + Text(f, "btnPrint"));
                Fill(f, "500", "20");
                Click(f, "btnReceiptAdd");
                Assert.Equal(new[] { "CASH|RAVI KUMAR|500|CASH", "DISCOUNT ALLOWED|CASH|20|RAVI KUMAR", "CASH|RAVI KUMAR|20|DISCOUNT ALLOWED" }, Lines("Rt No: 1"));
                Assert.Equal(new[] { "1" }, Query("select entryValue from locations where fentry='receiptNo'"));
                Find(f, "1");
                Assert.Equal("500|20", Text(f, "txtAmount") + "|" + Text(f, "txtCashDiscount"));
                Ui.Find<TextBox>(f, "txtAmount").Text = "600";
                Click(f, "btnReceiptEdit");
                Assert.Equal("CASH|RAVI KUMAR|600|CASH", Lines("Rt No: 1")[0]);
            });
        }

        [Fact]
        public void PayingATeamShowsItsWorkInProgressAndSavesThePayment()
        {
            // The job is dated three days back, and the team form lists it in g3 with the team
            // number T01.
            Books.Scalar("insert into workInProgress (accId, jobRefNo, jobDate, amount, particulars) values (@p0, 'JOB-7', @p1, 4500, 'Wall plastering')",
                Books.Id("MASON TEAM"), DateTime.Today.AddDays(-3));
            Ui.Run(() =>
            {
                Form f = Open("Team payment", "MASON TEAM");
                Assert.Equal("* Name of Team [Payee]", Text(f, "lblSupplier"));
                Assert.Equal(new[] { "|JOB-7|" + DateTime.Today.AddDays(-3).ToString("dd-MM-yyyy") + "|4500|T01|Wall plastering" }, Books.Rows(Ui.Find<DataGridView>(f, "g3"), 6));
                Fill(f, "3000", "0");
                Click(f, "btnAddIssue");
                Assert.Equal(new[] { "MASON TEAM|CASH|3000|CASH" }, Lines("Vr No: 1"));
                // The payment shows up as the last row of the team's ledger in g1.
                Assert.Contains("To Cash [Vr No: 1]|3000.00", Books.Rows(Ui.Find<DataGridView>(f, "g1"), 4).Last());
            });
        }
    
        /// <summary>
        /// For each of the three forms, a DD saved with remarks is found again by number. Every
        /// field is reloaded, and only then are the edit and print buttons enabled.
        /// </summary>
        [Theory]
        [InlineData("Supplier payment", "ACME TRADERS", "btnAddIssue", "btnEditIssue")]
        [InlineData("Customer receipt", "RAVI KUMAR", "btnReceiptAdd", "btnReceiptEdit")]
        [InlineData("Team payment", "MASON TEAM", "btnAddIssue", "btnEditIssue")]
        public void FindingASavedEntryByNumberLoadsItsAmountAndChequeDetails(string item, string party, string add, string edit)
        {
            Ui.Run(() =>
            {
                Form f = Open(item, party);
                Fill(f, "750", "0", "DD", "DD77", "STATE BANK");
                Ui.Find<TextBox>(f, "txtRemarks").Text = "by post";
                Click(f, add);
                Fill(f, "0.00", "0.00");
                Assert.False(Ui.Find<Button>(f, edit).Enabled);
                Find(f, "1");
                Assert.Equal("750|DD|STATE BANK|DD77|by post", string.Join("|", new[] { "txtAmount", "cmbPaymentMode", "cmbBank", "txtTransactionNo", "txtRemarks" }.Select(c => Text(f, c))));
                Assert.True(Ui.Find<Button>(f, edit).Enabled && Ui.Find<Button>(f, "btnPrint").Enabled);
            });
        }

        /// <summary>
        /// Entry 1 is a cheque and entry 2 is cash. Removing entry 1 leaves only entry 2's source,
        /// its single 400 line and no cheque record.
        /// </summary>
        [Theory]
        [InlineData("Supplier payment", "ACME TRADERS", "btnAddIssue", "btnRemoveIssue")]
        [InlineData("Customer receipt", "RAVI KUMAR", "btnReceiptAdd", "btnReceiptRemove")]
        public void RemovingAFoundEntryDeletesItsLinesAndChequeRecord(string item, string party, string add, string remove)
        {
            Ui.Run(() =>
            {
                Form f = Open(item, party);
                Fill(f, "750", "0", "CHEQUE", "Q9", "STATE BANK");
                Click(f, add);
                Fill(f, "400", "0");
                Click(f, add);
                Find(f, "1");
                Click(f, remove);
                Assert.Equal("|Ok, deleted", Ui.Messages.Last());
                Assert.Equal(new[] { item.StartsWith("S") ? "Vr No: 2" : "Rt No: 2" }, Query("select entryNo from sources order by srcId"));
                Assert.Equal(new[] { "400" }, Query("select amount from journal"));
                Assert.Empty(Query("select entryNo from nonCashSources"));
            });
        }

        /// <summary>
        /// With no bills booked, paying 1000 leaves the supplier owing 1,000.00, which the ledger
        /// PDF prints with the date shown in dtpDate.
        /// </summary>
        [Fact]
        public void LedgerPdfHoldsThePartysRowsAndBalance()
        {
            File.Delete("/tmp/PersonalLedger.pdf");
            Ui.Run(() =>
            {
                Form f = Open("Supplier payment", "ACME TRADERS");
                Fill(f, "1000", "0");
                Click(f, "btnAddIssue");
                Click(f, "btnPdf");
                Click(f, "btnPdf"); // twice: the first file is closed
                string text = Books.PdfText("/tmp/PersonalLedger.pdf");
                Assert.Contains("(Supplier/Creditor - ACME TRADERS)", text);
                Assert.Contains("([Personal Ledger])", text);
                Assert.Contains("(To Cash [Vr No: 1])Tj", text);
                Assert.Contains("(Balance Receivable as on [" + Text(f, "dtpDate") + "] Rs 1,000.00/-)", text);
            });
        }

        [Fact]
        public void WorkInProgressPdfListsTheTeamsJobs()
        {
            File.Delete("/tmp/WorkInProgress.pdf");
            Books.Scalar("insert into workInProgress (accId, jobRefNo, jobDate, amount, particulars) values (@p0, 'JOB-7', @p1, 4500, 'Wall plastering')",
                Books.Id("MASON TEAM"), DateTime.Today);
            Ui.Run(() =>
            {
                Form f = Open("Team payment", "MASON TEAM");
                // Within reach: on top at its middle, and inside its panel and the form.
                Button wip = Ui.Find<Button>(f, "btnWorkInProgress");
                // The control found at the button's centre must be the button itself, so no
                // sibling covers it.
                Assert.Same(wip, wip.Parent.GetChildAtPoint(new System.Drawing.Point(wip.Left + wip.Width / 2, wip.Top + wip.Height / 2)));
                // Walks up from the button to the form, checking that each control lies wholly
                // inside its parent's client area.
                for (Control c = wip; c != f; c = c.Parent) Assert.True(c.Parent.ClientRectangle.Contains(c.Bounds), c.Name);
                Click(f, "btnWorkInProgress");
                Click(f, "btnWorkInProgress"); // twice: the first file is closed
                string text = Books.PdfText("/tmp/WorkInProgress.pdf");
                Assert.Contains("(Team:MASON TEAM)", text);
                Assert.Contains("(JOB-7)Tj", text);
                Assert.Contains("(Wall plastering)Tj", text);
            });
        }

        /// <summary>
        /// With chk1 ticked, the save itself writes the voucher or receipt PDF, without a separate
        /// print click.
        /// </summary>
        [Theory]
        [InlineData("Supplier payment", "ACME TRADERS", "btnAddIssue", "PAYMENT VOUCHER")]
        [InlineData("Customer receipt", "RAVI KUMAR", "btnReceiptAdd", "RECEIPT")]
        public void TickingPrintWritesTheVoucherOrReceiptOfTheSave(string item, string party, string add, string title)
        {
            File.Delete("/tmp/Voucher.pdf");
            Ui.Run(() =>
            {
                Form f = Open(item, party);
                Ui.Find<CheckBox>(f, "chk1").Checked = true;
                Fill(f, "640", "0");
                // Leaving the amount box lets the form's leave handler run on the typed 640 before
                // the save.
                ReceiptsPaymentsTests.Raise(Ui.Find<TextBox>(f, "txtAmount"), "OnLeave", EventArgs.Empty);
                Click(f, add);
                string text = Books.PdfText("/tmp/Voucher.pdf");
                Assert.Contains("(" + title + ")Tj", text);
                Assert.Contains("(Payee       : " + party + ")Tj", text);
                Assert.Contains("(Amount for Payment : 640.00)Tj", text);
                Assert.Contains("(GRAND TOTAL)Tj", text);
                Assert.Contains("(640.00)Tj", text);
            });
        }

        [Fact]
        public void ShowBankAccountOpensTheLedgerOfTheBank()
        {
            string[] rows = null;
            string account = null;
            // The handler is registered before the run. It copies the ledger's account and rows
            // when LedgerReport is shown and then closes it, so the values are checked after
            // Ui.Run returns.
            Ui.OnShown.Add(new System.Collections.Generic.KeyValuePair<Type, Action<Form>>(typeof(LedgerReport), l =>
            {
                account = Text(l, "cmbAccount");
                rows = Books.Rows(Ui.Find<DataGridView>(l, "g1"), 5);
                l.Close();
            }));
            Ui.Run(() =>
            {
                Form f = Open("Supplier payment", "ACME TRADERS");
                // The own charges of 10.00 go to the bank, so the bank's ledger shows a 10.00 row
                // for voucher 1.
                Fill(f, "1000", "0", "CHEQUE", "Q1", "STATE BANK", "10.00");
                Click(f, "btnAddIssue");
                // The bank is picked again, because the save clears the form and the button opens
                // the ledger of the bank that is chosen.
                Ui.Find<ComboBox>(f, "cmbBank").Text = "STATE BANK";
                Click(f, "btnBankAcc");
            });
            Assert.Equal("STATE BANK", account);
            Assert.Contains(rows, r => r.EndsWith("|CASH, [Vr No: 1]||10.00|10.00"));
        }

        [Theory]
        [InlineData("Supplier payment", "[Help?]|(1) How to make Payment In Cash to a Supplier/Creditor ?")]
        [InlineData("Customer receipt", "[Help?]|(1) How to receive Payment from Customer/Debitor ?")]
        public void HelpExplainsTheRoleAndCloseRestoresTheMainWindow(string item, string help)
        {
            Ui.Run(() =>
            {
                MainForm main;
                Form f = Ui.OpenFromMenu(out main, item);
                Click(f, "button2");
                Assert.StartsWith(help, Ui.Messages.Last());
                // The caption is blanked so the check after closing shows that the close itself
                // restores DbModule.mainCaption.
                main.Text = "";
                Click(f, "btnClose");
                Assert.True(f.IsDisposed);
                Assert.Equal(DbModule.mainCaption, main.Text);
            });
        }

        [Theory]
        [InlineData("Supplier payment", "ACME TRADERS", "btnAddIssue", "Vr No: 1", "BANK CHARGES PAID|CASH|5|ACME TRADERS;CASH|ACME TRADERS|5|BANK CHARGES PAID", "U")]
        [InlineData("Customer receipt", "RAVI KUMAR", "btnReceiptAdd", "Rt No: 1", "RAVI KUMAR|CASH|5|BANK CHARGES COLLECTED;CASH|BANK CHARGES COLLECTED|5|RAVI KUMAR", "C")]
        [InlineData("Team payment", "MASON TEAM", "btnAddIssue", "Vr No: 1", "BANK CHARGES PAID|CASH|5|MASON TEAM;CASH|MASON TEAM|5|BANK CHARGES PAID", "T")]
        public void AChequeSavesItsChargesAndRecordUnderThePartysLetterAndAnEditReplacesThem(string item, string party, string add, string entry, string partyCharges, string type)
        {
            Ui.Run(() =>
            {
                Form f = Open(item, party);
                Fill(f, "1000", "0", "CHEQUE", "CQ5", "STATE BANK", "10", "5");
                Click(f, add);
                // The main line depends on the button: a payment debits the party and credits
                // CASH, while a receipt debits CASH and credits the party.
                string main = add == "btnAddIssue" ? party + "|CASH|1000|CASH" : "CASH|" + party + "|1000|CASH";
                // Own charges of 10 add two lines against STATE BANK. Party charges of 5 add the
                // two lines given in the case, split on ";".
                string[] lines = new[] { main, "BANK CHARGES PAID|CASH|10|STATE BANK", "CASH|STATE BANK|10|BANK CHARGES PAID" }.Concat(partyCharges.Split(';')).ToArray();
                Assert.Equal(lines, Lines(entry));
                Assert.Equal(new[] { "CQ5|CHEQUE|STATE BANK|1000|10|5|" + type }, NonCash(entry));
                Find(f, "1");
                Ui.Find<TextBox>(f, "txtTransactionNo").Text = "CQ6";
                // Builds the edit button's name from the add button's: "btnReceiptAdd" becomes
                // "btnReceiptEdit" and "btnAddIssue" becomes "btnEditIssue". The second Replace
                // changes nothing once the first has been applied.
                Click(f, add.Replace("Add", "Edit").Replace("btnAddIssue", "btnEditIssue"));
                Assert.Equal(lines, Lines(entry));
                // The edit keeps the same journal lines and replaces the cheque number in the
                // cheque record with CQ6.
                Assert.Equal(new[] { "CQ6|CHEQUE|STATE BANK|1000|10|5|" + type }, NonCash(entry));
            });
        }

        /// <summary>
        /// Refuses a save with no amount, a cheque with no number, or a receipt cheque with no
        /// bank, writing nothing in any case.
        /// </summary>
        [Theory]
        [InlineData("Supplier payment", "btnAddIssue", "0", "CASH", "", "STATE BANK", "|No Amount Given..?")]
        [InlineData("Supplier payment", "btnAddIssue", "100", "CHEQUE", null, "STATE BANK", "| Chq/DD/Ref# Missing?")]
        [InlineData("Customer receipt", "btnReceiptAdd", "100", "CHEQUE", "Q1", "-Select One-", "| Chq/DD/Ref#/Business Bank Missing")]
        public void ASaveWithoutAmountNumberOrBankIsRefused(string item, string add, string amount, string mode, string number, string bank, string message)
        {
            Ui.Run(() =>
            {
                Form f = Open(item, item.StartsWith("S") ? "ACME TRADERS" : "RAVI KUMAR");
                // A cash save first: clearing after it leaves no number behind.
                Fill(f, "50", "0");
                Click(f, add);
                // A null number keeps whatever the box holds after the first save and its
                // clearing.
                Fill(f, amount, "0.00", mode, number ?? Text(f, "txtTransactionNo"), bank);
                Click(f, add);
                Assert.Equal(message, Ui.Messages.Last());
                // Only the first cash save is stored, so there is one source row.
                Assert.Equal(new[] { "1" }, Query("select count(*) from sources"));
            });
        }

        /// <summary>
        /// With paymentOnApprovalOnly set to 1, a request approved for 700 yesterday is offered as
        /// the amount. A payment of 800 is refused; 700 is saved and marks the request as Availed.
        /// </summary>
        [Fact]
        public void WithApprovalsOnlyTheApprovedAmountIsOfferedAndThePaymentAvailsTheRequests()
        {
            Setting("paymentOnApprovalOnly", 1);
            Books.Scalar("insert into paymentRequestMaster (entryNo, accId, amount, fstatus, approvedDate) values ('PR-1', @p0, 700, 'GM Approved', @p1)", Books.Id("ACME TRADERS"), DateTime.Today.AddDays(-1));
            Ui.Run(() =>
            {
                Form f = Open("Supplier payment", "ACME TRADERS");
                // The form fills in the approved 700 and lists the request as "1. PR-1  700" in
                // lblDetails.
                Assert.Equal("700|Approved Amount:  700/-|1. PR-1  700    ", Text(f, "txtAmount") + "|" + Text(f, "lblApproved") + "|" + Text(f, "lblDetails"));
                Ui.Find<TextBox>(f, "txtAmount").Text = "800";
                Click(f, "btnAddIssue");
                Assert.Equal("|Amount is more than the Approved Amount:  700/-", Ui.Messages.Last());
                Assert.Equal(new[] { "0" }, Query("select count(*) from sources"));
                Ui.Find<TextBox>(f, "txtAmount").Text = "700";
                Click(f, "btnAddIssue");
                Assert.Equal(new[] { "ACME TRADERS|CASH|700|CASH" }, Lines("Vr No: 1"));
                // The request is marked Availed, and journalSrcId holds the srcId of the voucher's
                // source row.
                Assert.Equal(new[] { "Availed|" + Query("select srcId from sources where entryNo='Vr No: 1'")[0] }, Query("select fstatus, journalSrcId from paymentRequestMaster"));
            });
        }
    }
}
