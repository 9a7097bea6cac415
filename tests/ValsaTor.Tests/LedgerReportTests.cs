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
            CModule.beginFinYear = Books.FinYear;
            int capital = Books.Id("CAPITAL A/C"), rent = Books.Account("RENT", 33), sales = Books.Account("SALES", 31);
            Books.Entry(new DateTime(2024, 4, 10), 1, capital, 50000m, "NA", "NA");
            Books.Entry(new DateTime(2024, 5, 5), rent, 1, 1500m, "1/24", "May rent");
            Books.Entry(new DateTime(2024, 5, 20), 1, sales, 123456.78m, "2/24", "Gold sale");
            Books.Entry(new DateTime(2024, 6, 3), rent, 1, 2000m, "3/24", "NA");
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
        public void LedgerPdfHoldsTheTitlesAndTheRows()
        {
            File.Delete("/tmp/Ledger.pdf");
            Ui.Run(() =>
            {
                Form f = Search("CASH", new DateTime(2024, 5, 1), new DateTime(2024, 6, 30));
                Ui.Find<Button>(f, "btnPdfMain").PerformClick();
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
                string[] rows = Books.XlsRows("/tmp/Cash_Book.xls");
                Assert.Equal("1:||VALSATOR FINANCE||", rows[0]);
                Assert.Equal("5:|| A/c: CASH [from 01-05-2024 to 30-06-2024]||", rows[4]);
                Assert.Equal("7:Date|Particulars|Debit Amount|Credit Amount|Balance", rows[5]);
                Assert.Equal("10:20/05/2024|SALES, [2/24, Gold sale]|123456.78||171956.78", rows[8]);
                Assert.Equal("14:06/2024|TOTAL|171956.78|2000|169956.78|", rows.Last());
            });
        }
    }
}
