/*
 * Drives the Transactions Summary window end to end: it enters vouchers into a fresh database,
 * opens the window from the main menu, presses its buttons and checks the grids, footers and the
 * PDF and .xls files it writes. Tab 1 covers accounts of a category with their receipts, payments
 * and balance, and the entries of a clicked account. Tab 2 covers the cash summary built from a
 * typed or running opening cash balance. Each test builds its vouchers before calling Run, and Run
 * redirects report output into a test folder while the forms run on the UI thread that Ui
 * provides.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ValsaTor.Tests
{
    public class TransactionSummaryTests
    {
        /// <summary>
        /// Only the date part of the program's system date is kept, so entries and the period
        /// searched fall on the same day.
        /// </summary>
        private readonly DateTime today = CModule.systemDate.Date;
        private readonly int rent, donations, bank;

        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts on an empty database
        /// with the three accounts below and a period of just today.
        /// </summary>
        public TransactionSummaryTests()
        {
            Ui.FreshDatabase("journal-transactionsummary");
            DbModule.loginLocationId = "1";
            // Each call returns the new account's id, which later entries use as debit or credit
            // account.
            rent = Vouchers.Account("RENT", "EXPENSES", "", "GENERAL");
            donations = Vouchers.Account("DONATIONS", "INCOMES", "", "GENERAL");
            bank = Vouchers.Account("BANK", "CURRENT ASSETS", "CASH AT BANK", "GENERAL");
            // Tab 2 opens on the period last searched, kept in the config from run to run: today.
            DbModule.UpdateAppSettings("transactionSummaryFrom", today.ToString("dd-MM-yyyy"));
            DbModule.UpdateAppSettings("transactionSummaryTo", today.ToString("dd-MM-yyyy"));
        }

        // A run with the reports written into a folder of this test's own.
        private static void Run(Action<string> body)
        {
            // The trailing separator matters because the report file name is appended directly to
            // the folder, as the tests do with folder + "IncExpMain.pdf".
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "valsator-summary") + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(folder);
            // The previous printing folder is saved here and put back in finally, even when the
            // body fails or Ui.Run rethrows.
            string old = ConfigurationManager.AppSettings["printingMedia"];
            DbModule.UpdateAppSettings("printingMedia", folder);
            try
            {
                Ui.Run(() => body(folder));
            }
            finally
            {
                DbModule.UpdateAppSettings("printingMedia", old);
            }
        }

        /// <summary>
        /// Joins the chosen cells of each row with "|". The new-row placeholder is skipped, as is
        /// any row whose first chosen cell is null or an empty string.
        /// </summary>
        private static List<string> Rows(DataGridView g, params int[] cols)
        {
            return g.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow && r.Cells[cols[0]].Value != null && !"".Equals(r.Cells[cols[0]].Value))
                .Select(r => string.Join("|", cols.Select(c => r.Cells[c].Value))).ToList();
        }

        // The rows of this test's accounts and the opening cash (the seeded accounts left out).
        private static List<string> Mine(List<string> rows)
        {
            string[] mine = { "OPENING BALANCE, CASH", "BANK", "DONATIONS", "RENT" };
            // Keeps a row only when its first joined field names one of these, so the result's
            // order follows the grid.
            return rows.Where(r => mine.Contains(r.Split('|')[0])).ToList();
        }

        private static int Row(DataGridView g, string account)
        {
            // Matches on column 2. First throws when no row carries that account.
            return g.Rows.Cast<DataGridViewRow>().First(r => account.Equals(r.Cells[2].Value)).Index;
        }

        /// <summary>
        /// The footer grids carry their totals in column header text, so these are read instead of
        /// cells.
        /// </summary>
        private static string Headers(DataGridView g, params int[] cols)
        {
            return string.Join("|", cols.Select(c => g.Columns[c].HeaderText));
        }

        [Fact]
        public void AccountsOfACategoryShowReceiptsPaymentsAndClosingCashThenTheEntriesOfTheClickedOne()
        {
            // Adds user 2, which the D2 entry below is posted under, so that filtering on ADMIN
            // can drop its 300.
            DbCommandUser2();
            // Yesterday's 10,000 becomes the opening cash once chkShowOpBalance is ticked.
            Vouchers.Entry(today.AddDays(-1), 1, 3, 10000, "C1", "J");
            Vouchers.Entry(today, 1, donations, 2000, "D1", "J");
            Vouchers.Entry(today, 1, donations, 300, "D2", "J", 2);
            Vouchers.Entry(today, rent, 1, 1500, "R1", "J");
            Vouchers.Entry(today, 1, bank, 5000, "W1", "J");
            Vouchers.Entry(today, bank, 1, 1000, "B1", "J");
            Run(folder =>
            {
                MainForm main;
                Form f = Ui.OpenFromMenu(out main, "Transactions Summary");
                DataGridView g1 = Ui.Find<DataGridView>(f, "g1"), g12 = Ui.Find<DataGridView>(f, "g12");
                Assert.Equal("GENERAL", Ui.Find<ComboBox>(f, "cmbCategory").Text);
                Ui.Find<Button>(f, "btnSearch").PerformClick();
                // DONATIONS reads 2,300 because both D1 and D2 count while no user is chosen. BANK
                // nets 5,000 − 1,000 = 4,000.
                Assert.Equal(new List<string> { "BANK|5000.00|1000.00|4000.00", "DONATIONS|2300.00|0.00|2300.00", "RENT|0.00|1500.00|-1500.00" }, Mine(Rows(g1, 2, 3, 4, 5)));

                Ui.Find<CheckBox>(f, "chkShowOpBalance").Checked = true;
                // Filtering on ADMIN leaves out D2, which was entered as user 2.
                Ui.Find<ComboBox>(f, "cmbUser").Text = "ADMIN";
                Ui.Find<Button>(f, "btnSearch").PerformClick();
                Assert.Equal(new List<string> { "OPENING BALANCE, CASH|10000.00", "BANK|5000.00", "DONATIONS|2000.00", "RENT|0.00" }, Mine(Rows(g1, 2, 3)));
                // Receipts 10,000 opening + 5,000 + 2,000 = 17,000. Payments 1,000 + 1,500 =
                // 2,500. Balance 14,500.
                Assert.Equal("TOTAL|17,000.00|2,500.00|14,500.00", Headers(g12, 2, 3, 4, 5));

                Vouchers.Click(g1, Row(g1, "DONATIONS"));
                DataGridView g13 = Ui.Find<DataGridView>(f, "g13");
                // Only D1 remains under the ADMIN filter, with its receipt, an empty payment and
                // the user who entered it.
                Assert.Equal(new List<string> { today.ToString("dd'/'MM'/'yyyy") + "|CASH [D1]|2000.00||ADMIN" }, Rows(g13, 1, 2, 3, 4, 5));
                Assert.Equal("2,000.00|0.00", Headers(Ui.Find<DataGridView>(f, "g14"), 3, 4));
                // A clicked account's chkDebitTeam is ticked by default.
                Assert.True(Ui.Find<CheckBox>(f, "chkDebitTeam").Checked);

                // RENT unticked: left out of the PDF of the accounts.
                int rent = Row(g1, "RENT");
                Vouchers.Click(g1, rent);
                // CheckBox has no public PerformClick, so the protected OnClick is invoked through
                // reflection to toggle the box and raise its Click handler the way a user click
                // would.
                typeof(CheckBox).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Ui.Find<CheckBox>(f, "chkDebitTeam"), new object[] { EventArgs.Empty });
                Assert.Equal("", g1.Rows[rent].HeaderCell.Value);
                // Twice: the second report replaces the first (the first file is closed).
                Ui.Find<Button>(f, "btnPdfMain").PerformClick();
                Ui.Find<Button>(f, "btnPdfMain").PerformClick();
                // Both clicks write to the same file name, so this reads the second report.
                string pdf = Books.PdfText(folder + "IncExpMain.pdf");
                Assert.Contains("(INCOME & EXPENDITURE STATEMENT)", pdf);
                Assert.Contains("(OPENING BALANCE, CASH)", pdf);
                Assert.Contains("(DONATIONS)", pdf);
                Assert.DoesNotContain("(RENT)", pdf);
                Assert.Contains("(17,000.00)", pdf);
                // 16,000 equals 17,000 less BANK's 1,000 payment, with RENT's 1,500 left out.
                Assert.Contains("(16,000.00)", pdf);

                // The sub report covers the clicked account, here BANK with its W1 and B1 entries.
                Vouchers.Click(g1, Row(g1, "BANK"));
                Ui.Find<Button>(f, "btnPdfSub").PerformClick();
                pdf = Books.PdfText(folder + "IncExpSub.pdf");
                Assert.Contains("(TRANSACTION DETAILS)", pdf);
                Assert.Contains("(CASH [W1])", pdf);
                Assert.Contains("(CASH [B1])", pdf);
                Assert.Contains("(5,000.00)", pdf);
            });
        }

        [Fact]
        public void DetailsPdfOfTenEntriesListsEveryOne()
        {
            // Nine entries of 100 and a tenth of 1,234,567.89 are entered, so a long list and a
            // large amount are both covered.
            for (int i = 1; i <= 10; i++)
            {
                Vouchers.Entry(today, 1, donations, i < 10 ? 100 : 1234567.89, "E" + i, "J");
            }
            Run(folder =>
            {
                MainForm main;
                Form f = Ui.OpenFromMenu(out main, "Transactions Summary");
                Ui.Find<Button>(f, "btnSearch").PerformClick();
                DataGridView g1 = Ui.Find<DataGridView>(f, "g1");
                Vouchers.Click(g1, Row(g1, "DONATIONS"));
                // Amounts of ten lakh and more keep their paisa.
                Assert.Equal("1234567.89|12,35,467.89", Ui.Find<DataGridView>(f, "g13").Rows[9].Cells[3].Value + "|" + Headers(Ui.Find<DataGridView>(f, "g14"), 3));
                Ui.Find<Button>(f, "btnPdfSub").PerformClick();
                string pdf = Books.PdfText(folder + "IncExpSub.pdf");
                Assert.Contains("(CASH [E1])", pdf);
                Assert.Contains("(CASH [E10])", pdf);
            });
        }

        private static void DbCommandUser2()
        {
            Vouchers.Scalar("insert into users (userId, usar, accId, locationId) values (2, 'CASHIER', 0, 1)");
        }

        [Fact]
        public void CashSummaryFromTypedOrRunningOpeningCashWithItsDetailAndPdfs()
        {
            // Yesterday's 800 is ignored while an opening balance is typed, and is used only by
            // the running method at the end.
            Vouchers.Entry(today.AddDays(-1), 1, 3, 800, "C1", "J");
            Vouchers.Entry(today, 1, bank, 5000, "W1", "J");
            Vouchers.Entry(today, bank, 1, 1000, "B1", "J");
            Run(folder =>
            {
                MainForm main;
                Form f = Ui.OpenFromMenu(out main, "Transactions Summary");
                DataGridView g2 = Ui.Find<DataGridView>(f, "g2"), g22 = Ui.Find<DataGridView>(f, "g22");
                Ui.Find<TabControl>(f, "tabControl1").SelectedIndex = 1;
                Ui.Find<TextBox>(f, "txtOpCashBalance").Text = "200";
                Ui.Find<Button>(f, "btnSearch2").PerformClick();
                // The typed 200 becomes the first row's receipt.
                Assert.Equal("OPENING BALANCE, CASH|200.00|0.00", Rows(g2, 2, 3, 4)[0]);
                Assert.Contains("Withdrawals from Bank|5,000.00|0.00", Rows(g2, 2, 3, 4));
                Assert.Contains("Deposits to Bank|0.00|1,000.00", Rows(g2, 2, 3, 4));
                // The grand total leaves out the opening 200: 5,000 received and 1,000 paid.
                Assert.Equal("GRAND TOTAL|5,000.00|1,000.00", Headers(g22, 2, 3, 4));
                // The typed opening balance is stored in registryTable, and the searched period is
                // written back to the config.
                Assert.Equal("200", DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='todaysOpCashBalance'"));
                Assert.Equal(today.ToString("dd-MM-yyyy"), ConfigurationManager.AppSettings["transactionSummaryFrom"]);

                Ui.Find<Button>(f, "btnPdfMain2").PerformClick();
                string pdf = Books.PdfText(folder + "IncExpMain.pdf");
                Assert.Contains("(TRANSACTIONS SUMMARY STATEMENT)", pdf);
                Assert.Contains("(Withdrawals from Bank)", pdf);
                // The closing cash is 200 + 5,000 − 1,000 = 4,200.
                Assert.Contains("(Closing Cash Balance as on " + today.ToString("dd-MM-yyyy") + ":Rs 4,200.00)", pdf);

                // Rows are picked by the value in column 1, and the click lands on column 2.
                int row = g2.Rows.Cast<DataGridViewRow>().First(r => "35".Equals(r.Cells[1].Value)).Index;
                Vouchers.Click(g2, row, 2);
                DataGridView g23 = Ui.Find<DataGridView>(f, "g23");
                // Each detail row shows the serial number, the voucher reference joined to a
                // two-digit-year date, and the other account.
                Assert.Equal(new List<string> { "1|W1-" + today.ToString("dd'/'MM'/'yy") + "|BANK [NA]|5000.00|0.00" }, Rows(g23, 0, 1, 2, 3, 4));
                Assert.Equal("5000.00", Ui.Find<DataGridView>(f, "g24").Columns[3].HeaderText);
                Ui.Find<Button>(f, "btnPdfSub2").PerformClick();
                pdf = Books.PdfText(folder + "IncExpSub.pdf");
                // The sub PDF is titled with the clicked row's name followed by its period.
                Assert.Contains("(Withdrawals from Bank [Period ", pdf);
                Assert.Contains("(BANK [NA])", pdf);
                Assert.Contains("(5000.00)", pdf);

                // A row without a detail query leaves the detail empty and hides the progress bar.
                row = g2.Rows.Cast<DataGridViewRow>().First(r => "39".Equals(r.Cells[1].Value)).Index;
                Vouchers.Click(g2, row, 2);
                // The detail grid from the "35" click is unbound again, not left showing the
                // earlier rows.
                Assert.Null(g23.DataSource);
                Assert.False(main.statusStrip.Items[3].Visible);

                Ui.Find<CheckBox>(f, "chkRunningCbMethod").Checked = true;
                Ui.Find<Button>(f, "btnSearch2").PerformClick();
                // With the running method, the opening balance is the 800 carried from yesterday
                // and not the typed 200.
                Assert.Equal("OPENING BALANCE, CASH|800.00", Rows(g2, 2, 3)[0]);
            });
        }

        // The .xls of a grid: the company lines and title, the visible columns' headers, the rows
        // (amounts as numbers) and the footer's totals.
        [Fact]
        public void ExcelOfTheAccountsAndOfTheClickedAccount()
        {
            Vouchers.Entry(today, 1, donations, 2000.5, "D1", "J");
            Vouchers.Entry(today, rent, 1, 1500, "R1", "J");
            Run(folder =>
            {
                MainForm main;
                Form f = Ui.OpenFromMenu(out main, "Transactions Summary");
                string period = " [Period " + today.ToString("dd-MM-yyyy") + " to " + today.ToString("dd-MM-yyyy") + "]";
                Ui.Find<Button>(f, "btnSearch").PerformClick();
                Ui.Find<Button>(f, "btnXLMain").PerformClick();
                string[] rows = Books.XlsRows(folder + "IncExpMain.xls");
                // Each .xls row starts with its row number and a colon. Index 0 and indices 3 to 5
                // are the company line, the title, the category with its period and the headers.
                Assert.Equal(new[] { "1:||VALSATOR FINANCE||", "4:||INCOME & EXPENDITURE STATEMENT||", "5:||A/c Category: GENERAL" + period + "||",
                    "7:S#|A/c|Receipts|Payments|Balance" }, rows.Where((r, i) => i == 0 || (i >= 3 && i <= 5)));
                // Only the five-field rows of these accounts are kept, with the S# field dropped.
                // Amounts are written as numbers, so 2000.5 has no trailing zero, and BANK shows
                // zeros because it has no entries.
                Assert.Equal(new[] { "BANK|0|0|0", "DONATIONS|2000.5|0|2000.5", "RENT|0|1500|-1500" }, rows.Select(r => r.Split('|'))
                    .Where(c => c.Length == 5 && new[] { "BANK", "DONATIONS", "RENT" }.Contains(c[1])).Select(c => string.Join("|", c.Skip(1))));
                // The totals row is 2,000.5 − 1,500 = 500.5.
                Assert.EndsWith(":|TOTAL|2000.5|1500|500.5", rows.Last());

                Vouchers.Click(Ui.Find<DataGridView>(f, "g1"), Row(Ui.Find<DataGridView>(f, "g1"), "DONATIONS"));
                Ui.Find<Button>(f, "btnXLSub").PerformClick();
                // Skip(3) starts at the title. The details sheet has one more column, Entered by,
                // so its rows carry an extra trailing field.
                Assert.Equal(new[] { "4:||TRANSACTION DETAILS|||", "5:||A/c Name: DONATIONS" + period + "|||", "7:S#|Date|Particulars|Receipt|Payment|Entered by",
                    "8:1|" + today.ToString("dd'/'MM'/'yyyy") + "|CASH [D1]|2000.5||ADMIN", "9:||TOTAL|2000.5|0|" }, Books.XlsRows(folder + "IncExpSub.xls").Skip(3));
            });
        }

        [Fact]
        public void ExcelOfTheCashSummaryAndOfTheClickedRow()
        {
            Vouchers.Entry(today, 1, bank, 5000, "W1", "J");
            Run(folder =>
            {
                MainForm main;
                Form f = Ui.OpenFromMenu(out main, "Transactions Summary");
                DataGridView g2 = Ui.Find<DataGridView>(f, "g2");
                string period = " [Period " + today.ToString("dd-MM-yyyy") + " to " + today.ToString("dd-MM-yyyy") + "]";
                Ui.Find<TabControl>(f, "tabControl1").SelectedIndex = 1;
                Ui.Find<TextBox>(f, "txtOpCashBalance").Text = "200";
                Ui.Find<Button>(f, "btnSearch2").PerformClick();
                Ui.Find<Button>(f, "btnXLMain2").PerformClick();
                string[] rows = Books.XlsRows(folder + "IncExpMain.xls");
                // The cash summary sheet has nine columns, and its first data row is the typed
                // opening balance of 200.
                Assert.Equal(new[] { "4:||TRANSACTIONS SUMMARY STATEMENT||||||", "5:||A/c Category: GENERAL" + period + "||||||",
                    "7:S#|Particulars|Receipt|Payment|NB Amount|Svc|Interest|Xtra|Notice", "8:1|OPENING BALANCE, CASH|200|0|0|0|0|0|0" }, rows.Skip(3).Take(4));
                Assert.Contains(rows, r => r.EndsWith("|Withdrawals from Bank|5000|0|0|0|0|0|0"));
                // The pledged items row carries its packet and weight figures as text with their
                // labels.
                Assert.Contains(rows, r => r.EndsWith("|Pledged Items [Today/Period]|0.00 [Pkt]|0.00 [N/Wt]|0|0|0|0|0"));
                // The grand total fills only the receipt and payment columns.
                Assert.EndsWith(":|GRAND TOTAL|5000|0|||||", rows.Last());

                Vouchers.Click(g2, g2.Rows.Cast<DataGridViewRow>().First(r => "35".Equals(r.Cells[1].Value)).Index, 2);
                Ui.Find<Button>(f, "btnXLSub2").PerformClick();
                Assert.Equal(new[] { "4:||TRANSACTION DETAILS||", "5:||Withdrawals from Bank" + period + "||", "7:S#|Ref No & Date|Particulars|Receipt|Payment",
                    "8:1|W1-" + today.ToString("dd'/'MM'/'yy") + "|BANK [NA]|5000|0", "9:||TOTAL|5000|0" }, Books.XlsRows(folder + "IncExpSub.xls").Skip(3));
            });
        }

        [Theory]
        [InlineData(1, "BANK", "J", "Withdrawals from Bank", "700.00", "0.00")]
        [InlineData(0, "BANK", "J", "Deposits to Bank", "0.00", "700.00")]
        [InlineData(0, "RENT", "P", "Other Expenses", "0.00", "700.00")]
        [InlineData(1, "DONATIONS", "R", "Other Incomes", "700.00", "0.00")]
        [InlineData(0, "RENT", "J", "", "0.00", "0.00")]
        [InlineData(1, "DONATIONS", "J", "", "0.00", "0.00")]
        public void CashSummaryCountsBankMovesAndCashCounterEntriesOnly(int cashDebited, string other, string tt, string row, string receipt, string payment)
        {
            // The other account's id is looked up by name, because these tests' fields are not
            // used here.
            int acc = int.Parse(Vouchers.Scalar("select accId from accounts where account='" + other + "'"));
            // With cashDebited 1, account 1 (shown as CASH in the details) is debited and the
            // other account credited, which is a receipt of 700. Otherwise it is a payment of 700.
            Vouchers.Entry(today, cashDebited == 1 ? 1 : acc, cashDebited == 1 ? acc : 1, 700, "X1", tt);
            Ui.Run(() =>
            {
                MainForm main;
                Form f = Ui.OpenFromMenu(out main, "Transactions Summary");
                Ui.Find<TabControl>(f, "tabControl1").SelectedIndex = 1;
                Ui.Find<TextBox>(f, "txtOpCashBalance").Text = "0";
                Ui.Find<Button>(f, "btnSearch2").PerformClick();
                // The last two cases show that a J entry with a non-bank account adds nothing to
                // the cash summary.
                Assert.Equal("GRAND TOTAL|" + receipt + "|" + payment, Headers(Ui.Find<DataGridView>(f, "g22"), 2, 3, 4));
                // An empty row name means no row is expected, so only the zero totals are checked.
                if (row != "")
                    Assert.Contains(row + "|" + receipt + "|" + payment, Rows(Ui.Find<DataGridView>(f, "g2"), 2, 3, 4));
            });
        }

        [Fact]
        public void PrinterSettingsHelpAndCloseOnBothTabs()
        {
            Ui.Run(() =>
            {
                MainForm main;
                Form f = Ui.OpenFromMenu(out main, "Transactions Summary");
                Ui.Find<Button>(f, "btnPrinterSettings").PerformClick();
                // Each printer settings button opens one more PrinterSetting form, and the one
                // from tab 1 stays open after the window closes.
                Assert.Equal(1, Application.OpenForms.OfType<PrinterSetting>().Count());
                Ui.Find<Button>(f, "btnHelp").PerformClick();
                Ui.Find<Button>(f, "btnClose").PerformClick();
                Assert.True(f.IsDisposed);
                f = Ui.OpenFromMenu(out main, "Transactions Summary");
                Ui.Find<TabControl>(f, "tabControl1").SelectedIndex = 1;
                Ui.Find<Button>(f, "button3").PerformClick();
                Assert.Equal(2, Application.OpenForms.OfType<PrinterSetting>().Count());
                Ui.Find<Button>(f, "button5").PerformClick();
                // The help text is recorded once from btnHelp on tab 1 and once from button5 on
                // tab 2.
                Assert.Equal(2, Ui.Messages.Count(m => m.StartsWith("[Help?]|Here displays A/cs")));
                Ui.Find<Button>(f, "button1").PerformClick();
                // button1 on tab 2 closes the window the same way btnClose does on tab 1.
                Assert.True(f.IsDisposed);
            });
        }
    }
}
