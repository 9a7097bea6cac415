/*
 * Opens the Customers report from the main menu over a fresh database that holds four extra
 * customers. Each case searches by one filter box, then checks both the grid and the PDF that the
 * export button writes.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ValsaTor.Tests
{
    public class CustomersReportTests
    {
        public CustomersReportTests()
        {
            Ui.FreshDatabase("customers-report");
            DbModule.loginLocationId = "1";
            // The tests expect placeId 1 to be KOCHI in the fresh database and the inserted ALUVA
            // to appear in cmbPlace. RAMA SUPPLIERS has csb 'S', so although it starts with RA it
            // must not be in the 'RA' result.
            CustomerRegistrationTests.Scalar("insert into places (place, stateId) values ('ALUVA', 1); "
                + "insert into customers (accId, custNo, customer, phone, adress, placeId, csb) values (1, '0', 'CASH', 'NA', 'NA', 1, 'B'); "
                + "insert into customers (accId, custNo, customer, phone, adress, placeId, csb) values (2, 'C1', 'RAJAN TRADERS', '0484111', 'MARKET ROAD', 1, 'C'); "
                + "insert into customers (accId, custNo, customer, phone, adress, placeId, csb) values (3, 'C2', 'RAVI STORES', '0484222', 'MG ROAD', 2, 'B'); "
                + "insert into customers (accId, custNo, customer, phone, adress, placeId, csb) values (4, 'S1', 'RAMA SUPPLIERS', '0484333', 'PORT', 2, 'S')");
        }

        [Theory]
        [InlineData("txtCustomer", "RA", "C1;C2")]
        [InlineData("txtPhone", "0484222", "C2")]
        [InlineData("cmbPlace", "KOCHI", "C1")]
        [InlineData("txtCustNo", "C2", "C2")]
        public void CustomersAreSearchedAndTheirListWrittenAsPdf(string filter, string value, string found)
        {
            string pdf = Path.Combine(Path.GetTempPath(), "SalesReport.pdf");
            // Deleted first so that a PDF left by an earlier run can't pass the checks below.
            File.Delete(pdf);
            Ui.Run(() =>
            {
                MainForm main;
                Form f = Ui.OpenFromMenu(out main, "Customers report");
                Assert.Contains("ALUVA", Ui.Find<ComboBox>(f, "cmbPlace").Items.Cast<string>());
                Ui.Find<Control>(f, filter).Text = value;
                Ui.Find<Button>(f, "btnSearch").PerformClick();
                DataGridView g1 = Ui.Find<DataGridView>(f, "g1");
                Assert.Equal(found, CustomerRegistrationTests.Rows(g1, 2));
                Ui.Find<TextBox>(f, "txtCaption").Text = "CUSTOMER LIST";
                Ui.Find<Button>(f, "btnExporttoExcel").PerformClick();
                Ui.Find<Button>(f, "btnExporttoExcel").PerformClick(); // twice: the first file is closed
            });
            string text = CustomerRegistrationTests.PdfText(pdf);
            // A PDF content stream writes text as literal strings in parentheses, so wrapping the
            // expected text in them matches one whole string.
            Assert.Contains("(CUSTOMER LIST)", text);
            foreach (string row in found.Split(';'))
            {
                Assert.Contains("(" + row + ")", text);
            }
            // The address is printed joined to its place name, so "MARKET ROAD, KOCHI" appears
            // only when C1 is among the rows found.
            Assert.Equal(found.Contains("C1"), text.Contains("(MARKET ROAD, KOCHI)"));
        }
    }
}
