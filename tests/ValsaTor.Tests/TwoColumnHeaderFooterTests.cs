/*
 * Writes a real 60-paragraph A4 PDF with TwoColumnHeaderFooter as the writer's page event. It then
 * reads each page's raw content stream and checks that both pages carry the company name, a
 * "Printed on: " label and their own "Page n". The constructor loads the company name the header
 * is expected to show.
 */
using System.IO;
using System.Text;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Xunit;

namespace ValsaTor.Tests
{
    public class TwoColumnHeaderFooterTests
    {
        public TwoColumnHeaderFooterTests()
        {
            Ui.FreshDatabase("twocolumnheaderfooter");
            // The expected header text comes from companyTable of the fresh database, so
            // DbModule.companyName is loaded from it first.
            DbModule.companyName = DbModule.getSingleFieldT("companyTable", "entryValue", "fentry='companyName'");
        }

        [Fact]
        public void EveryPageOfATwoPageReportCarriesHeaderAndFooter()
        {
            string path = Path.Combine(Path.GetTempPath(), "valsator-headerfooter.pdf");
            Document doc = new Document(PageSize.A4, 50, 50, 50, 35);
            PdfWriter writer = PdfWriter.GetInstance(doc, new FileStream(path, FileMode.Create));
            TwoColumnHeaderFooter PageEventHandler = new TwoColumnHeaderFooter();
            // Setting PageEvent before Open lets the handler see every page, including the first.
            writer.PageEvent = PageEventHandler;
            doc.Open();
            // Sixty lines with these margins overflow one A4 page, which gives exactly the two
            // pages checked below.
            for (int i = 1; i <= 60; i++)
            {
                doc.Add(new Paragraph("Ledger line " + i));
            }
            doc.Close();

            PdfReader reader = new PdfReader(path);
            Assert.Equal(2, reader.NumberOfPages);
            for (int page = 1; page <= 2; page++)
            {
                // ISO-8859-1 maps each byte to one character, so the stream's literal strings can
                // be searched as plain text.
                string text = Encoding.GetEncoding("ISO-8859-1").GetString(reader.GetPageContent(page));
                Assert.Contains("(VALSATOR FINANCE)", text);
                Assert.Contains("(Printed on: ", text);
                Assert.Contains("(Page " + page + ")", text);
            }
            reader.Close();
        }
    }
}
