/*
 * Drives the ledger form end to end on a fresh database. The constructor sets the financial year,
 * adds the RENT and SALES accounts and posts four entries through the journal form. Each test then
 * opens the ledger from the main menu, fills its controls, clicks its buttons and reads the grids
 * back as pipe-joined rows, or reads the PDF and XLS files the exports write. Tests that assert
 * Ui.Messages is empty rely on the constructor clearing it after the postings.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ValsaTor.Tests
{
    public class LedgerReportTests
    {
        public LedgerReportTests()
        {
            Ui.FreshDatabase("ledger-ledgerreport");
            // Set before any form opens, because the pickers and the opening balances below are
            // judged against this financial year.
            CModule.beginFinYear = Books.FinYear;
            Books.Account("RENT", 33);
            Books.Account("SALES", 31);
            // The entries made on JournalInput as MainForm opens it, each on its day with its OK.
            Ui.Run(() =>
            {
                MainForm main;
                Form f = Ui.OpenFromMenu(out main, "Journal - GENERAL");
                // Each string is date|debit|credit|amount|reference|particulars; for example,
                // RENT|CASH makes RENT appear on CASH's credit side in the ledger rows below.
                foreach (string entry in new[] { "2024-04-10|CASH|CAPITAL A/C|50000|NA|NA", "2024-05-05|RENT|CASH|1500|1/24|May rent",
                    "2024-05-20|CASH|SALES|123456.78|2/24|Gold sale", "2024-06-03|RENT|CASH|2000|3/24|NA" })
                {
                    string[] v = entry.Split('|');
                    Ui.Find<DateTimePicker>(f, "dtpDate").Value = DateTime.Parse(v[0]);
                    JournalInputTests.Row(f, 1, v[1], v[2], v[3], v[4], v[5]);
                    Ui.Find<Button>(f, "btnAdd").PerformClick();
                }
            });
            // Cleared so that any message raised while posting is not counted against the tests
            // that expect no message.
            Ui.Messages.Clear();
        }

        // Opens the ledger from the menu and searches account for the period.
        private static Form Search(string account, DateTime from, DateTime to)
        {
            MainForm main;
            Form f = Ui.OpenFromMenu(out main, "Ledger");
            Ui.Find<ComboBox>(f, "cmbAccount").Text = account;
            Ui.Find<DateTimePicker>(f, "dtpFrom").Value = from;
            Ui.Find<DateTimePicker>(f, "dtpTo").Value = to;
            Ui.Find<Button>(f, "btnSearch").PerformClick();
            return f;
        }

        [Fact]
        public void LedgerOfAnAccountHasItsOpeningBalanceRunningBalanceAndMonthlyTotals()
        {
            Ui.Run(() =>
            {
                Form f = Search("CASH", new DateTime(2024, 5, 1), new DateTime(2024, 6, 30));
                // Worked balance: the April capital gives the May opening of 50,000.00; minus
                // 1,500.00 gives 48,500.00; plus 1,23,456.78 gives 1,71,956.78. The May debit
                // total 1,73,456.78 includes the opening balance, that month's closing becomes
                // June's opening, and June's 2,000.00 payment leaves 1,69,956.78. Amounts use lakh
                // grouping, and particulars of NA are left out of the bracket.
                Assert.Equal(new[] {
                    "01-05-2024|O/p Balance|50,000.00||",
                    "05/05/2024|RENT, [1/24, May rent]||1,500.00|48,500.00",
                    "20/05/2024|SALES, [2/24, Gold sale]|1,23,456.78||1,71,956.78",
                    "05/2024|TOTAL|1,73,456.78|1,500.00|1,71,956.78",
                    "01/06/2024|O/p Balance|1,71,956.78||",
                    "03/06/2024|RENT, [3/24]||2,000.00|1,69,956.78",
                    "06/2024|TOTAL|1,71,956.78|2,000.00|1,69,956.78" }, Books.Rows(Ui.Find<DataGridView>(f, "g1"), 5));
                Assert.Empty(Ui.Messages);
            });
        }
    
        [Fact]
        public void AYearOfMonthlyEntriesIsListedInFull()
        {
            for (int m = 0; m < 12; m++)
            {
                // Twelve entries on the 15th of each month of the year, so the listing must run
                // through to the final month's total row without raising a message.
                Books.Entry(Books.FinYear.AddMonths(m).AddDays(14), Books.Id("RENT"), 1, 100m, "M" + m, "NA");
            }
            Ui.Run(() =>
            {
                Form f = Search("RENT", Books.FinYear, Books.FinYear.AddYears(1).AddDays(-1));
                Assert.Empty(Ui.Messages);
                Assert.StartsWith("03/2025|TOTAL|", Books.Rows(Ui.Find<DataGridView>(f, "g1"), 5).Last());
            });
        }

        [Fact]
        public void LedgerPdfHoldsTheTitlesAndTheRows()
        {
            File.Delete("/tmp/Ledger.pdf");
            Ui.Run(() =>
            {
                Form f = Search("CASH", new DateTime(2024, 5, 1), new DateTime(2024, 6, 30));
                Ui.Find<Button>(f, "btnPdfMain").PerformClick();
                Ui.Find<Button>(f, "btnPdfMain").PerformClick(); // twice: the first file is closed
                // The raw PDF text is searched, so the row cells are matched as strings shown with
                // the PDF Tj operator, with amounts still in grouped form.
                string text = Books.PdfText("/tmp/Ledger.pdf");
                Assert.Contains("(GENERAL LEDGER [A/c Category: GENERAL])", text);
                Assert.Contains("( A/c: CASH [from 01-05-2024 to 30-06-2024])", text);
                Assert.Contains("(SALES, [2/24, Gold sale])Tj", text);
                Assert.Contains("(1,69,956.78)Tj", text);
            });
        }

        [Fact]
        public void LedgerXlsHoldsTheTitlesAndTheAmountsAsNumbers()
        {
            File.Delete("/tmp/Cash_Book.xls");
            Ui.Run(() =>
            {
                Form f = Search("CASH", new DateTime(2024, 5, 1), new DateTime(2024, 6, 30));
                Ui.Find<Button>(f, "btnExel").PerformClick();
                // In each row the number before the colon is the sheet row, which can differ from
                // the array index: index 5 holds sheet row 7.
                string[] rows = Books.XlsRows("/tmp/Cash_Book.xls");
                Assert.Equal("1:||VALSATOR FINANCE||", rows[0]);
                Assert.Equal("5:|| A/c: CASH [from 01-05-2024 to 30-06-2024]||", rows[4]);
                Assert.Equal("7:Date|Particulars|Debit Amount|Credit Amount|Balance", rows[5]);
                Assert.Equal("10:20/05/2024|SALES, [2/24, Gold sale]|123456.78||171956.78", rows[8]);
                // Unlike the grid, the sheet holds plain numbers (171956.78, 2000), and the total
                // row ends with an empty cell.
                Assert.Equal("14:06/2024|TOTAL|171956.78|2000|169956.78|", rows.Last());
            });
        }

        /// <summary>
        /// Nine columns: entry number, serial within the result, date, the other account,
        /// reference, receipt, payment, particulars and user. Totals: receipts 50000 + 123456.78 =
        /// 1,73,456.78 and payments 1500 + 2000 = 3,500.00, both read from g62's column headers.
        /// The particulars filter "rent" finds only entry 2 and not entry 4, so it does not match
        /// the account name RENT.
        /// </summary>
        [Theory]
        [InlineData("", "", "1|1|10/04/24|CAPITAL A/C|NA|50000.00||NA|ADMIN;2|2|05/05/24|RENT|1/24||1500.00|May rent|ADMIN;"
            + "3|3|20/05/24|SALES|2/24|123456.78||Gold sale|ADMIN;4|4|03/06/24|RENT|3/24||2000.00|NA|ADMIN", "1,73,456.78", "3,500.00")]
        [InlineData("2/24", "", "3|1|20/05/24|SALES|2/24|123456.78||Gold sale|ADMIN", "1,23,456.78", "0.00")]
        [InlineData("", "rent", "2|1|05/05/24|RENT|1/24||1500.00|May rent|ADMIN", "0.00", "1,500.00")]
        public void FullSearchListsEntriesByReferenceAndParticulars(string refNo, string particulars, string rows, string receipts, string payments)
        {
            Ui.Run(() =>
            {
                MainForm main;
                Form f = Ui.OpenFromMenu(out main, "Ledger");
                // The full search lives on the second tab, with its own pickers and grids suffixed
                // 6.
                Ui.Find<TabControl>(f, "tabControl1").SelectedIndex = 1;
                Ui.Find<DateTimePicker>(f, "dtpFrom6").Value = Books.FinYear;
                Ui.Find<DateTimePicker>(f, "dtpTo6").Value = Books.FinYear.AddYears(1).AddDays(-1);
                Ui.Find<TextBox>(f, "txtEntryNo6").Text = refNo;
                Ui.Find<TextBox>(f, "txtParticulars6").Text = particulars;
                Ui.Find<Button>(f, "btnSearch6").PerformClick();
                Assert.Equal(rows.Split(';'), Books.Rows(Ui.Find<DataGridView>(f, "g6"), 9));
                DataGridView g62 = Ui.Find<DataGridView>(f, "g62");
                Assert.Equal(receipts + "|" + payments, g62.Columns[5].HeaderText + "|" + g62.Columns[6].HeaderText);
            });
        }

        [Fact]
        public void ChangingTheCategoryListsItsAccountsAndTheLedgerFindsThem()
        {
            // The category is inserted straight into the table, and the new account is created
            // under catId 3.
            Books.Scalar("insert into accountCategories (catId, fcategory) values (3, 'BRANCH')");
            int branchRent = Books.Account("BRANCH RENT", 33, 3);
            Books.Entry(new DateTime(2024, 5, 9), branchRent, 1, 700m, "4/24", "NA");
            Ui.Run(() =>
            {
                MainForm main;
                Form f = Ui.OpenFromMenu(out main, "Ledger");
                ComboBox account = Ui.Find<ComboBox>(f, "cmbAccount");
                Assert.Contains("CASH", account.Items.Cast<string>());
                Ui.Find<ComboBox>(f, "cmbCategory").Text = "BRANCH";
                // Choosing the category narrows the account list to that category's accounts,
                // followed by the "-Select One-" entry.
                Assert.Equal(new[] { "BRANCH RENT", "-Select One-" }, account.Items.Cast<string>());
                account.Text = "BRANCH RENT";
                Ui.Find<DateTimePicker>(f, "dtpFrom").Value = new DateTime(2024, 5, 1);
                Ui.Find<DateTimePicker>(f, "dtpTo").Value = new DateTime(2024, 5, 31);
                Ui.Find<Button>(f, "btnSearch").PerformClick();
                // Row 1 is read because row 0 is the opening-balance row.
                Assert.Equal("09/05/2024|CASH, [4/24]|700.00||700.00", Books.Rows(Ui.Find<DataGridView>(f, "g1"), 5)[1]);
                Ui.Find<ComboBox>(f, "cmbCategory").Text = "-Select One-";
                // After the category is reset, the fourth status-strip item is expected to be
                // hidden.
                Assert.False(main.statusStrip.Items[3].Visible);
            });
        }

        // The pickers keep From on the 1st of a month inside the financial year and To inside it,
        // not before From.
        [Theory]
        [InlineData("dtpFrom", "2024-07-15", "2024-07-01")]
        [InlineData("dtpFrom", "2023-05-10", "2024-04-01")]
        [InlineData("dtpFrom", "2025-06-01", "2025-03-01")]
        [InlineData("dtpTo", "2025-06-01", "2025-03-31")]
        [InlineData("dtpTo", "2024-04-20", "2024-05-01")]
        public void LedgerDatesStayInsideTheFinancialYear(string picker, string value, string kept)
        {
            Ui.Run(() =>
            {
                MainForm main;
                Form f = Ui.OpenFromMenu(out main, "Ledger");
                // A valid range is set first, so the To check has a lower bound of 1 May 2024.
                // Worked values: 2023-05-10 comes back as the year's start, 2024-04-01. 2025-06-01
                // in From becomes 2025-03-01, the last month's 1st. 2024-04-20 in To is lifted to
                // From.
                Ui.Find<DateTimePicker>(f, "dtpFrom").Value = new DateTime(2024, 5, 1);
                Ui.Find<DateTimePicker>(f, "dtpTo").Value = new DateTime(2024, 6, 30);
                DateTimePicker p = Ui.Find<DateTimePicker>(f, picker);
                p.Value = DateTime.Parse(value);
                Assert.Equal(DateTime.Parse(kept), p.Value.Date);
            });
        }

        // The balance before a date counts the entries of its financial year up to the day before:
        // debit side positive, credit side negative.
        [Theory]
        [InlineData("CASH", "10-04-2024", 0)]
        [InlineData("CASH", "11-04-2024", 50000)]
        [InlineData("CASH", "01-06-2024", 171956.78)]
        [InlineData("SALES", "01-06-2024", -123456.78)]
        [InlineData("CASH", "01-05-2025", 0)]
        public void OpeningBalanceIsTheYearsBalanceBeforeTheDate(string account, string date, double balance)
        {
            // The expected balance is cast because attribute arguments cannot be decimal
            // constants. Worked value: CASH on 01-06-2024 is 50000 - 1500 + 123456.78 = 171956.78.
            // On 10-04-2024 it is 0 because that day's own entry is excluded, and on 01-05-2025 it
            // is 0 because the date is in the next financial year.
            Assert.Equal((decimal)balance, DbModule.getOpeningBalance(Books.Id(account), date, 1, 0, 0));
        }

        [Fact]
        public void PrinterSettingsOpenAndBothCloseButtonsCloseTheLedger()
        {
            Ui.Run(() =>
            {
                bool shown = false;
                // The handler is keyed by form type, so the printer dialog closes as soon as it is
                // shown and the flag records that it opened.
                Ui.OnShown.Add(new System.Collections.Generic.KeyValuePair<Type, Action<Form>>(typeof(PrinterSetting), p => { shown = true; p.Close(); }));
                MainForm main;
                Form f = Ui.OpenFromMenu(out main, "Ledger");
                Ui.Find<Button>(f, "btnPrinterSettings").PerformClick();
                Assert.True(shown);
                Ui.Find<Button>(f, "btnClose").PerformClick();
                Assert.True(f.IsDisposed);
                f = Ui.OpenFromMenu(out main, "Ledger");
                Ui.Find<TabControl>(f, "tabControl1").SelectedIndex = 1;
                // The second tab has its own close button, which is checked on a freshly opened
                // ledger because the first one was disposed.
                Ui.Find<Button>(f, "button20").PerformClick();
                Assert.True(f.IsDisposed);
            });
        }
    }
}
