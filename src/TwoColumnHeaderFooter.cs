using System;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace ValsaTor
{
    /// <summary>
    /// The page event the PDF reports set on their writer: on every page a two-column header in
    /// the top margin (company name | print date) and a two-column footer in the bottom margin
    /// (CModule.softwareBy | page number).
    /// </summary>
    public class TwoColumnHeaderFooter : PdfPageEventHelper
    {
        private string printDate;
        private iTextSharp.text.Font hfFont;

        public TwoColumnHeaderFooter()
        {
            printDate = DateTime.Now.ToString("dd-MM-yyyy HH:mm");
            hfFont = FontFactory.GetFont(DbModule.pdfFontName, 8, iTextSharp.text.Font.NORMAL, BaseColor.DarkGray);
        }

        public override void OnEndPage(PdfWriter writer, Document document)
        {
            float width = document.PageSize.Width - document.LeftMargin - document.RightMargin;

            PdfPTable header = twoColumns(DbModule.companyName, "Printed on: " + printDate, Rectangle.BOTTOM_BORDER, width);
            header.WriteSelectedRows(0, -1, document.LeftMargin, document.PageSize.Height - document.TopMargin + header.TotalHeight + 6, writer.DirectContent);

            PdfPTable footer = twoColumns(CModule.softwareBy, "Page " + writer.PageNumber, Rectangle.TOP_BORDER, width);
            footer.WriteSelectedRows(0, -1, document.LeftMargin, document.BottomMargin - 6, writer.DirectContent);
        }

        // One row: left text left-aligned, right text right-aligned, a thin line on the border
        // side that faces the page body.
        private PdfPTable twoColumns(string left, string right, int border, float width)
        {
            PdfPTable table = new PdfPTable(2);
            table.TotalWidth = width;
            PdfPCell cell = new PdfPCell(new Phrase(left, hfFont));
            cell.Border = border; cell.BorderWidth = 0.5f; cell.HorizontalAlignment = Element.ALIGN_LEFT;
            table.AddCell(cell);
            cell = new PdfPCell(new Phrase(right, hfFont));
            cell.Border = border; cell.BorderWidth = 0.5f; cell.HorizontalAlignment = Element.ALIGN_RIGHT;
            table.AddCell(cell);
            return table;
        }
    }
}
