/*
 * Checks the trial balance report against small books posted in the constructor: capital brought
 * in, rent and electricity paid from cash, a sale received in cash, and cash paid into bank. Each
 * test opens the report through the main menu, sets the period and searches. It then reads the
 * grid, the PDF or XLS export, the year-end button, or the ledger opened by clicking a row. The
 * year-end tests also query journal and sources directly to see the opening entries posted for the
 * next year.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ValsaTor.Tests
{
    public class TrialBalanceReportTests
    {
        /// <summary>
        /// With the financial year starting 1 April 2024, as the expected heading shows, this is 31
        /// March 2025.
        /// </summary>
        private static readonly DateTime YearEnd = Books.FinYear.AddYears(1).AddDays(-1);

        public TrialBalanceReportTests()
        {
            Ui.FreshDatabase("ledger-trialbalancereport");
            // The report's year start must match the books so the whole-year search counts as the
            // full financial year.
            CModule.beginFinYear = Books.FinYear;
            int capital = Books.Id("CAPITAL A/C"), bank = Books.Account("BANK", 17), sales = Books.Account("SALES", 31);
            int rent = Books.Account("RENT", 33), power = Books.Account("ELECTRICITY", 33);
            // Account id 1 is CASH (later queries read it by accId=1), and the expected rows show
            // the second argument is debited and the third credited, so here cash takes 50,000
            // from capital.
            Books.Entry(new DateTime(2024, 4, 1), 1, capital, 50000m, "NA", "NA");
            Books.Entry(new DateTime(2024, 5, 5), rent, 1, 1500m, "1/24", "May rent");
            Books.Entry(new DateTime(2024, 5, 20), 1, sales, 123456.78m, "2/24", "Gold sale");
            Books.Entry(new DateTime(2024, 6, 3), power, 1, 2000m, "3/24", "NA");
            Books.Entry(new DateTime(2024, 6, 10), bank, 1, 100000m, "4/24", "NA");
        }

        // Opens the trial balance from the menu and searches the period.
        private static Form Search(out MainForm main, DateTime from, DateTime to, bool subTotals = false)
        {
            Form f = Ui.OpenFromMenu(out main, "Trial Balance");
            Ui.Find<DateTimePicker>(f, "dtpFrom").Value = from;
            Ui.Find<DateTimePicker>(f, "dtpTo").Value = to;
            // Sub totals change only the grid layout; the year-end theory runs both ways to show
            // sub total rows post nothing.
            Ui.Find<CheckBox>(f, "chkShowSubTotal").Checked = subTotals;
            Ui.Find<Button>(f, "btnSearch").PerformClick();
            return f;
        }

        /// <summary>
        /// Cash debits 50,000 + 1,23,456.78 = 1,73,456.78 and credits 1,500 + 2,000 + 1,00,000 =
        /// 1,03,500, leaving 69,956.78. Total debits 1,00,000 + 1,73,456.78 + 2,000 + 1,500 =
        /// 2,76,956.78 equal total credits, and both sides' balances come to 1,73,456.78. Amounts
        /// use Indian digit grouping.
        /// </summary>
        private static readonly string[] WholeYear = {
            "CAPITAL ACCOUNT|CAPITAL A/C|0.00|50,000.00|0.00|50,000.00",
            "BANK ACCOUNTS|BANK|1,00,000.00|0.00|1,00,000.00|0.00",
            "CASH-IN-HAND|CASH|1,73,456.78|1,03,500.00|69,956.78|0.00",
            "INCOMES|SALES|0.00|1,23,456.78|0.00|1,23,456.78",
            "EXPENSES|ELECTRICITY|2,000.00|0.00|2,000.00|0.00",
            "|RENT|1,500.00|0.00|1,500.00|0.00",
            "|GRAND TOTAL|2,76,956.78|2,76,956.78|1,73,456.78|1,73,456.78" };

        [Fact]
        public void TrialBalanceGivesEachAccountsTotalsAndBalanceAndTheTotalsAgree()
        {
            Ui.Run(() =>
            {
                MainForm main;
                Form f = Search(out main, Books.FinYear, YearEnd);
                Assert.Equal(WholeYear, Books.Rows(Ui.Find<DataGridView>(f, "g1"), 6));
                Assert.Equal("TRIAL BALANCES as at 31-03-2025", Ui.Find<TextBox>(f, "txtHeading").Text);
                // The search stores its period in registryTable as dd-MM-yyyy text.
                Assert.Equal("01-04-2024|31-03-2025", Books.Scalar("select entryValue from registryTable where fentry='trialBalanceFrom'")
                    + "|" + Books.Scalar("select entryValue from registryTable where fentry='trialBalanceTo'"));
            });
        }

        [Fact]
        public void TrialBalancePdfHoldsTheHeadingAndTheRows()
        {
            File.Delete("/tmp/TrialBalance.pdf");
            Ui.Run(() =>
            {
                MainForm main;
                Form f = Search(out main, Books.FinYear, YearEnd);
                Ui.Find<Button>(f, "btnPdfMain").PerformClick();
                Ui.Find<Button>(f, "btnPdfMain").PerformClick(); // twice: the first file is closed
                string text = Books.PdfText("/tmp/TrialBalance.pdf");
                // Each string is looked for as a PDF show-text literal "(...)Tj", so it must be
                // written as one piece in the content stream.
                Assert.Contains("(TRIAL BALANCES as at 31-03-2025)Tj", text);
                Assert.Contains("(SALES)Tj", text);
                Assert.Contains("(1,23,456.78)Tj", text);
                Assert.Contains("(GRAND TOTAL)Tj", text);
            });
        }

        [Fact]
        public void TrialBalanceXlsHoldsTheHeadingAndTheAmountsAsNumbers()
        {
            File.Delete("/tmp/Trial_Balances.xls");
            Ui.Run(() =>
            {
                MainForm main;
                Form f = Search(out main, Books.FinYear, YearEnd);
                Ui.Find<Button>(f, "btnExcel").PerformClick();
                // In the sheet the amounts are plain numbers without grouping, e.g. 1,73,456.78
                // becomes 173456.78 and 1,03,500.00 becomes 103500. The leading "n:" is the sheet
                // row, so rows[4] is sheet row 5.
                string[] rows = Books.XlsRows("/tmp/Trial_Balances.xls");
                Assert.Equal("1:||VALSATOR FINANCE|||", rows[0]);
                Assert.Equal("5:||TRIAL BALANCES as at 31-03-2025|||", rows[4]);
                Assert.Equal("7:Main Head|A/C Name|Debit Total|Credit Total|Debit Balance|Credit Balance", rows[5]);
                Assert.Equal("10:CASH-IN-HAND|CASH|173456.78|103500|69956.78|0", rows[8]);
                Assert.Equal("14:|GRAND TOTAL|276956.78|276956.78|173456.78|173456.78|", rows.Last());
            });
        }

        // The year end posts each real account's balance (but capital's) as an opening entry on the
        // first day of the next year, once however often it runs; sub total rows post nothing.
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void YearEndCarriesTheClosingBalancesForwardAsTheNextYearsOpeningEntries(bool subTotals)
        {
            Ui.Run(() =>
            {
                MainForm main;
                // Two runs show the posting happens once: each click disables the button, and a
                // fresh search enables it again, yet no second set of entries appears.
                for (int run = 0; run < 2; run++)
                {
                    Form f = Search(out main, Books.FinYear, YearEnd, subTotals);
                    Button yearEnd = Ui.Find<Button>(f, "btnUpdateOpBalance");
                    Assert.True(yearEnd.Enabled);
                    yearEnd.PerformClick();
                    Assert.False(yearEnd.Enabled);
                    f.Close();
                }
                // BANK and CASH are the only balances carried, at their closing figures 1,00,000
                // and 69,956.78, both on the debit side.
                Assert.Equal(new[] { "BANK|100000|0", "CASH|69956.78|0" }, OpeningEntries(new DateTime(2025, 4, 1)));
                Assert.Equal("2", Books.Scalar("select count(*) from sources where entryNo='Op. Balance'").ToString());
                Assert.Equal("69956.78", Books.Scalar("select closingBalance from accounts where accId=1").ToString());
                // Both runs report finishing, though only the first posted entries.
                Assert.Equal(2, Ui.Messages.Count(m => m.StartsWith("[Year End Processing!]|OK, Finished..")));

                // The next year's ledger starts from them, counted once.
                CModule.beginFinYear = Books.FinYear.AddYears(1);
                // Opening balance of cash (id 1) as at 01-05-2025 equals the opening entry alone,
                // 69956.78, not that entry plus the year's closing balance again.
                Assert.Equal(69956.78m, DbModule.getOpeningBalance(1, "01-05-2025", 1, 0, 0));
                Form ledger = Ui.OpenFromMenu(out main, "Ledger");
                Ui.Find<ComboBox>(ledger, "cmbAccount").Text = "CASH";
                Ui.Find<DateTimePicker>(ledger, "dtpFrom").Value = CModule.beginFinYear;
                Ui.Find<DateTimePicker>(ledger, "dtpTo").Value = CModule.beginFinYear.AddMonths(1).AddDays(-1);
                Ui.Find<Button>(ledger, "btnSearch").PerformClick();
                // The ledger's opening row is 0.00 because the balance now arrives as the Op.
                // Balance entry dated 01-04-2025.
                Assert.Equal(new[] { "01-04-2025|O/p Balance|0.00||", "|, [Op. Balance]|69,956.78||69,956.78", "04/2025|TOTAL|69,956.78|0.00|69,956.78" },
                    Books.Rows(Ui.Find<DataGridView>(ledger, "g1"), 5));
            });
        }

        // Account, debit and credit of the opening entries dated date.
        private static string[] OpeningEntries(DateTime date)
        {
            List<string> rows = new List<string>();
            System.Data.Common.DbCommand cmd = DbModule.con.CreateCommand();
            // Joining on debitAccId+creditAccId and the two case expressions rely on one of the
            // ids being zero, so the sum is the account and the nonzero side takes the amount.
            cmd.CommandText = "select a.account, case when j.debitAccId>0 then j.amount else 0 end, case when j.creditAccId>0 then j.amount else 0 end "
                + "from journal j join sources s on j.srcId=s.srcId join accounts a on a.accId=j.debitAccId+j.creditAccId "
                + "where s.entryNo='Op. Balance' and s.fdate='" + date.ToString("yyyy-MM-dd") + "' order by a.account";
            using (System.Data.Common.DbDataReader dr = cmd.ExecuteReader())
            {
                while (dr.Read())
                {
                    // Each row reads account|debit|credit, e.g. "BANK|100000|0".
                    rows.Add(dr[0] + "|" + dr[1] + "|" + dr[2]);
                }
            }
            return rows.ToArray();
        }

        // The year end is offered for exactly the whole financial year, and not while cash is in credit.
        [Theory]
        [InlineData("2024-04-01", "2025-03-31", 0, true)]
        [InlineData("2024-05-01", "2025-03-31", 0, false)]
        [InlineData("2024-04-01", "2025-03-31", 80000, false)]
        public void YearEndIsOfferedForTheWholeYearWithCashNotInCredit(string from, string to, int cashPaid, bool offered)
        {
            // Paying 80,000 from cash into bank takes cash from 69,956.78 to 10,043.22 in credit,
            // which must hide the year end.
            if (cashPaid > 0)
            {
                Books.Entry(new DateTime(2024, 7, 1), Books.Id("BANK"), 1, cashPaid, "5/24", "NA");
            }
            Ui.Run(() =>
            {
                MainForm main;
                Form f = Search(out main, DateTime.Parse(from), DateTime.Parse(to));
                Assert.Equal(offered, Ui.Find<Button>(f, "btnUpdateOpBalance").Enabled);
            });
        }

        [Fact]
        public void ClickingARowOpensTheLedgerOfThatAccountForThePeriodOfItsCategory()
        {
            Books.Scalar("insert into accountCategories (catId, fcategory) values (3, 'BRANCH')");
            Books.Entry(new DateTime(2024, 8, 2), Books.Account("BRANCH RENT", 33, 3), 1, 700m, "6/24", "NA");
            string[] ledger = null;
            Ui.Run(() =>
            {
                MainForm main;
                Form f = Ui.OpenFromMenu(out main, "Trial Balance");
                Ui.Find<ComboBox>(f, "cmbCategory").Text = "BRANCH";
                Ui.Find<DateTimePicker>(f, "dtpFrom").Value = new DateTime(2024, 8, 1);
                // Only dtpFrom is set; dtpTo keeps the form's own default end date.
                Ui.Find<Button>(f, "btnSearch").PerformClick();
                DataGridView g1 = Ui.Find<DataGridView>(f, "g1");
                // The grid row is found by its account name, since category rows can shift its
                // position.
                int row = Books.Rows(g1, 2).ToList().FindIndex(r => r.EndsWith("|BRANCH RENT"));
                Ui.OnShown.Add(new KeyValuePair<Type, Action<Form>>(typeof(LedgerReport), l =>
                {
                    ledger = Books.Rows(Ui.Find<DataGridView>(l, "g1"), 5);
                    l.Close();
                }));
                // The current cell is set first and the protected OnCellClick is invoked by
                // reflection, raising CellClick as a user click would. The queued job then reads
                // the ledger and closes it.
                g1.CurrentCell = g1.Rows[row].Cells[1];
                typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(g1, new object[] { new DataGridViewCellEventArgs(1, row) });
            });
            // The ledger starts at 1 August 2024 with a 0.00 opening balance and holds just the
            // 700 paid from cash.
            Assert.Equal(new[] { "01-08-2024|O/p Balance|0.00||", "02/08/2024|CASH, [6/24]|700.00||700.00", "08/2024|TOTAL|700.00|0.00|700.00" }, ledger);
        }

        [Fact]
        public void HelpShowsTheAccountingNotesAndCloseClosesTheForm()
        {
            Ui.Run(() =>
            {
                MainForm main;
                Form f = Ui.OpenFromMenu(out main, "Trial Balance");
                // button1 is the help button; its text arrives as a message box answered by Ui's
                // timer.
                Ui.Find<Button>(f, "button1").PerformClick();
                Assert.Contains(Ui.Messages, m => m.StartsWith("[HELP:FINANCIAL ACCOUNTING]|") && m.EndsWith("Check Opening Balance Position"));
                Ui.Find<Button>(f, "btnClose").PerformClick();
                // Clicking Close must dispose the form, not just hide it.
                Assert.True(f.IsDisposed);
            });
        }
    }
}
