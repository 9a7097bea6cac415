/*
 * Builds a two-copy pawn ticket as a PDF with iTextSharp and then starts a process on the file.
 * Fonts and colours come from application settings, the company text from static fields on
 * DbModule, and the ticket data from the parameters and the form's controls: the pledge date
 * picker, the scheme combo, the advance text box, the item grid g1 and the totals grid g12.
 * Everything goes into one six-column PdfPTable: a first copy, a configurable number of blank
 * separator rows, then a second copy built the same way. The form's showCustNoInPawnTiket and
 * showDeclarationInBox strings choose between two header layouts and two item-section layouts. The
 * table is written to KYCform.pdf in the folder named by the printingMedia setting, replacing any
 * earlier file, while mainPgbar shows progress.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using System.Configuration;
using System.Globalization;
using System.Drawing.Printing;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Management;
using WebCam_Capture;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace ValsaTor
{
    public partial class MoneyLending : Form
    {
        /// <summary>
        /// Writes the ticket PDF and starts it. The text uses custNo, custName, adress, place, po,
        /// mobile, loanNo and nominee from the parameters, and the date, scheme, amount and item
        /// rows from the form's controls. The file must open before any cell is built: if creating
        /// it fails, the method shows a message and returns. Later failures, such as a bad grid
        /// value or a non-numeric button Tag, are caught by the outer handler and shown in a
        /// message box.
        /// </summary>
        private void PrintPawnTicket(string custNo, string custName, string guardian, string sex, string age, string mgStatus,
                    string nationality, string pan, string adhar, string idProof, string expiry, string adress, string place,
                    string po, string pin, string city, string fstate, string phone, string mobile, string income, string job, 
                    string loanNo, string pawnDetails, string nominee)
        {

            // Progress runs on a scale of 0 to 200. It starts at 25, so the bar is about one
            // eighth full while the table is built. It jumps to 199 once the PDF is closed, and
            // the bar is hidden at the end of the method.
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;

            // These fonts depend on settings and are filled in inside the try below. Any of them
            // whose assignment is not reached there keeps null.
            iTextSharp.text.Font font_clientDetails = null;
            iTextSharp.text.Font font_Title = null;
            iTextSharp.text.Font HelvFont = null;
            iTextSharp.text.Font font_tableRow = null;
            iTextSharp.text.Font font_tableRow_Bold = null;
            iTextSharp.text.Font font_clientDetails_Minus3 = null;
            int headerRows = 0;
            // The labels and names start as empty strings and surenameDefined starts false.
            // Nothing later in the method changes them before they are put into the slogan line of
            // each copy.
            string fatherLabel, husbandLabel, fatherName, husbandName;
            fatherLabel = "";
            fatherName = "";
            bool surenameDefined = false;
            husbandLabel = "";
            husbandName = "";
            string line = "";
            string line2 = "";
            string line3 = "";
            string inword = "";
            String fonttype;
            int fontsize;

            // escross is the shared loop index for every grid loop and for the separator loop.
            // rowticks counts grid rows that pass the item filter.
            int escross, rowticks;
            escross = 0;
            rowticks = 0;

            DataGridViewRow dgRow;

            TextInfo textInfo = null;
            // Passing false for useUserOverride keeps the culture's stock casing rules, so the
            // title-casing of item descriptions does not change with the user's regional settings.
            CultureInfo cultureInfo = new CultureInfo("en-us", false);
            textInfo = cultureInfo.TextInfo;

            // A4 page with margins given in points, in iText's left, right, top, bottom order: 50,
            // 50, 50 and 35.
            Document document1 = new Document(PageSize.A4, 50, 50, 50, 35);

            BaseColor pdfFontColor;
            try
            {
                // The settings are parsed in order, and Int32.Parse throws on a missing or
                // non-numeric value. The empty catch then skips every later assignment. For
                // example, if pdf2ndLineColor is bad, font_Title is already set but HelvFont and
                // every font after it stay null.
                pdfFontColor = getForeColor(Int32.Parse(ConfigurationManager.AppSettings["pdfCompanyColor"]));
                font_Title = FontFactory.GetFont(DbModule.pdfFontName, Int32.Parse(ConfigurationManager.AppSettings["pdfCompanyFontSize"]), iTextSharp.text.Font.BOLD, pdfFontColor);

                pdfFontColor = getForeColor(Int32.Parse(ConfigurationManager.AppSettings["pdf2ndLineColor"]));
                HelvFont = FontFactory.GetFont(DbModule.pdfFontName, Int32.Parse(ConfigurationManager.AppSettings["pdf2ndLineFontSize"]), iTextSharp.text.Font.BOLD, pdfFontColor);

                // reportContentBold equal to "1" makes the client-detail font bold; any other
                // value gives normal weight. reportContentSize sets the point size of both
                // client-detail fonts.
                fonttype = ConfigurationManager.AppSettings["reportContentBold"];
                fontsize = Int32.Parse(ConfigurationManager.AppSettings["reportContentSize"].ToString());
                pdfFontColor = getForeColor(Int32.Parse(ConfigurationManager.AppSettings["pdfReportContentColor"]));

                font_clientDetails = FontFactory.GetFont(DbModule.pdfFontName, fontsize, fonttype.Equals("1") ? iTextSharp.text.Font.BOLD : iTextSharp.text.Font.NORMAL, pdfFontColor);
                // Same configured size as font_clientDetails, but always bold and with no colour
                // argument. It is used for the filled-in values and the table headings.
                font_clientDetails_Minus3 = FontFactory.GetFont(DbModule.pdfFontName, fontsize, iTextSharp.text.Font.BOLD);

                // Fixed italic fonts at 9 and 8 points. Of the two, only the 9-point one is used:
                // for the scheme value, the nominee and the signature line.
                font_tableRow_Bold = FontFactory.GetFont(DbModule.pdfFontName, 9, iTextSharp.text.Font.ITALIC);
                font_tableRow = FontFactory.GetFont(DbModule.pdfFontName, 8, iTextSharp.text.Font.ITALIC);
            }
            catch (Exception exp)
            {
            }

            // These fonts take fixed sizes and sit outside any try, so they are assigned even when
            // the settings above fail to parse.
            iTextSharp.text.Font k7Font = FontFactory.GetFont(DbModule.pdfFontName, 0);
            iTextSharp.text.Font heading = FontFactory.GetFont(DbModule.pdfFontName, 15, iTextSharp.text.Font.BOLD);
            iTextSharp.text.Font CourierName = FontFactory.GetFont(DbModule.pdfFontName, 10, iTextSharp.text.Font.NORMAL);
            iTextSharp.text.Font data = FontFactory.GetFont(DbModule.pdfFontName, 12, iTextSharp.text.Font.BOLD);
            iTextSharp.text.Font golden = FontFactory.GetFont(DbModule.pdfFontName, 10, iTextSharp.text.Font.UNDERLINE);
            iTextSharp.text.Font sarabun_Small = FontFactory.GetFont(DbModule.pdfFontName, 9, iTextSharp.text.Font.NORMAL);
            iTextSharp.text.Font sarabun_Small_Bold = FontFactory.GetFont(DbModule.pdfFontName, 9, iTextSharp.text.Font.BOLD);
            iTextSharp.text.Font cambo_Small = FontFactory.GetFont(DbModule.pdfFontName, 8, iTextSharp.text.Font.NORMAL);

            int linesBetweenHeaderAndBody = 0, printHeader = 0;
            try
            {
                // Both values default to 0. Since linesBetweenHeaderBody is parsed first, a bad
                // value there also leaves printHeader at 0.
                linesBetweenHeaderAndBody = Int32.Parse(ConfigurationManager.AppSettings["linesBetweenHeaderBody"]);

                printHeader = Int32.Parse(ConfigurationManager.AppSettings["printHeader"]);
            }
            catch (Exception exp)
            {
            }

            try
            {
                // The company name (line2) and the second line (line3) come from static DbModule
                // fields. line2 appears both as the title cell and inside the pledge sentence.
                line2 = DbModule.companyName;
                line3 = DbModule.secondLine;
                string thirdLineText = DbModule.thirdLine;
                string fourthLine = DbModule.zeroLine;
                // The printing-media setting is joined straight onto "KYCform.pdf" with no
                // separator, so it has to end in one. For example, "E:\" yields "E:\KYCform.pdf".
                // FileMode.Create replaces any file already at that path.
                string printingMedia = ConfigurationManager.AppSettings["printingMedia"];

                PdfWriter writer = null;
                FileStream pdfFile = null;
                try
                {
                    //Specify File and Open Document
                    writer = PdfWriter.GetInstance(document1, pdfFile = new FileStream(printingMedia + "KYCform.pdf", FileMode.Create));
                    // The page event handler is attached before document1.Open so that it sees the
                    // document from its first page onward.
                    TwoColumnHeaderFooter PageEventHandler = new TwoColumnHeaderFooter();
                    writer.PageEvent = PageEventHandler;
                    document1.Open();
                }
                catch (Exception exp)
                {
                    // If the full exception text contains "privilege", the message only asks the
                    // user to avoid the C or CD drive. Otherwise it shows the exception message
                    // followed by the path that was tried.
                    String exceptionInst = "Avoid C Drive/CD Drive as Printing Media..[See Printer Settings->Printing Media]";
                    MessageBox.Show(exp.ToString().Contains("privilege") ? exceptionInst : exp.Message.ToString() + " " + printingMedia + " [To Change this, See Printer Settings->Printing Media]", "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Returning here leaves the method before any table is built, so no PDF is
                    // started.
                    return;
                }

                // Header Starts Here
                PdfPTable kycTable = new PdfPTable(6);
                // The table spans the full width between the margins.
                kycTable.WidthPercentage = 100;
                PdfPCell cell = new PdfPCell();
                // Relative widths totalling 15.75. The S# column gets .75/15.75, about 4.8% of the
                // width, and the description column about 30%. Cells fill rows left to right, so
                // the column spans in every row must add up to 6 or the following cells shift into
                // the wrong columns.
                kycTable.SetWidths(new float[] { .75f, 4.75f, 2.5f, 2.75f, 2.5f, 2.5f });
                kycTable.SpacingBefore = 4;

                // showCustNoInPawnTiket "1" gives two rows: a caption and the customer number
                // split 3+3, then the company name across all six columns. Any other value gives
                // one row: the company name over five columns and a "Pawn Ticket" cell in the last
                // column.
                if (showCustNoInPawnTiket.Equals("1"))
                {
                    cell = new PdfPCell(new Phrase("PAWN TICKET", data));
                    cell.BorderWidth = 0f;
                    headerRows++;
                    cell.Colspan = 3;
                    kycTable.AddCell(cell);

                    cell = new PdfPCell(new Phrase("Client/Customer No:" + custNo, data));
                    cell.BorderWidth = 0f;
                    cell.Colspan = 3;
                    // Alignment 2 right-aligns the customer number, and 1 centres the company name
                    // below it.
                    cell.HorizontalAlignment = 2;
                    kycTable.AddCell(cell);

                    cell = new PdfPCell(new Phrase(line2, font_Title));
                    cell.BorderWidth = .1f;
                    headerRows++;
                    cell.Colspan = 6;
                    cell.HorizontalAlignment = 1;
                    kycTable.AddCell(cell);
                }
                else
                {
                    //kyc_name
                    cell = new PdfPCell(new Phrase(line2, font_Title));
                    cell.BorderWidth = .1f;
                    headerRows++;
                    // 5 columns for the name plus 1 for the caption closes the row at 6.
                    cell.Colspan = 5;
                    cell.HorizontalAlignment = 1;
                    kycTable.AddCell(cell);

                    cell = new PdfPCell(new Phrase("Pawn Ticket", HelvFont));
                    cell.BorderWidth = .1f;
                    cell.HorizontalAlignment = 1;
                    cell.VerticalAlignment = 1;
                    kycTable.AddCell(cell);
                }

                // line is reset from line3 for each copy, so text added for one copy does not
                // carry into the other. A value of "NA" for the third line or for dealsIn leaves
                // that line out. dealsIn is wrapped in square brackets.
                line = line3;

                if (!thirdLineText.Equals("NA"))
                {
                    line += "\n" + thirdLineText;
                }
                if (!DbModule.dealsIn.Equals("NA"))
                {
                    line += "\n[" + DbModule.dealsIn + "]";
                }
                //kyc_slogan
                line += "\n" + fatherLabel + ":" + fatherName;
                // With fatherLabel and fatherName still empty, the line appended above holds just
                // ":". surenameDefined is false, so the husband part is not added.
                if (surenameDefined)
                {
                    line += "    " + husbandLabel + ":" + husbandName;
                }

                // This block spans 4 columns and 3 rows. The three label/value pairs that follow
                // fill the last two columns of those same three rows: pledge number, then date,
                // then scheme.
                cell = new PdfPCell(new Phrase(line, font_clientDetails));
                cell.BorderWidth = .1f;
                cell.Rowspan = 3;
                cell.Colspan = 4;
                kycTable.AddCell(cell);

                //pawnticket_no
                cell = new PdfPCell(new Phrase("Pedge No:", font_clientDetails));
                cell.BorderWidth = .1f;
                kycTable.AddCell(cell);

                // The pledge number is in the bold value font, beside its label cell.
                cell = new PdfPCell(new Phrase(loanNo, font_clientDetails_Minus3));
                cell.BorderWidth = .1f;
                kycTable.AddCell(cell);

                //pawnticket_date
                cell = new PdfPCell(new Phrase("Date:", font_clientDetails));
                cell.BorderWidth = .1f;
                kycTable.AddCell(cell);

                // The date is printed as the picker's displayed text, so its format follows the
                // picker's format setting.
                cell = new PdfPCell(new Phrase(dtpPledgeDate.Text, font_clientDetails_Minus3));
                cell.BorderWidth = .1f;
                kycTable.AddCell(cell);

                //pawnticket_scheme
                cell = new PdfPCell(new Phrase("Scheme:", font_clientDetails));
                cell.BorderWidth = .1f;
                kycTable.AddCell(cell);

                // The scheme name is taken as the combo box text and printed in the 9-point italic
                // font.
                cell = new PdfPCell(new Phrase(cmbScheme.Text, font_tableRow_Bold));
                cell.BorderWidth = .1f;
                kycTable.AddCell(cell);

                //Row BLANK
                cell = new PdfPCell(new Phrase("\n", font_clientDetails_Minus3));
                // A "\n" phrase in a borderless six-column cell gives one blank line of vertical
                // space. The same pattern is used for every spacer row below.
                cell.BorderWidth = 0f;
                headerRows++;
                cell.Colspan = 6;
                kycTable.AddCell(cell);

                // pldge_details

                cell = new PdfPCell(new Phrase("I, ", font_clientDetails));
                // "I, " is right-aligned in the narrow first column so it sits against the
                // customer line in the five columns beside it.
                cell.BorderWidth = 0f;
                cell.HorizontalAlignment = 2;
                kycTable.AddCell(cell);

                // The customer parts are joined with bare commas. An empty part leaves two commas
                // together, as in "Name,,Town,PO Mob:98...".
                cell = new PdfPCell(new Phrase(custName + "," + adress + "," + place + "," + po + " Mob:" + mobile, sarabun_Small_Bold));
                cell.BorderWidth = 0f;
                cell.Colspan = 5;
                kycTable.AddCell(cell);

                // emp_details

                cell = new PdfPCell(new Phrase("hereby pawn my article this day, the ", font_clientDetails));
                // The pledge sentence is split over cells of widths 2, 1, 1 and 2, which fills one
                // six-column row. The date and company name go in the bold value font.
                cell.BorderWidth = 0f;
                cell.Colspan = 2;
                kycTable.AddCell(cell);

                cell = new PdfPCell(new Phrase(dtpPledgeDate.Text, font_clientDetails_Minus3));
                cell.BorderWidth = 0f;
                cell.Colspan = 1;
                kycTable.AddCell(cell);

                cell = new PdfPCell(new Phrase(" with M/s ", font_clientDetails));
                cell.BorderWidth = 0f;
                cell.Colspan = 1;
                kycTable.AddCell(cell);

                cell = new PdfPCell(new Phrase(line2, font_clientDetails_Minus3));
                cell.BorderWidth = 0f;
                cell.Colspan = 2;
                kycTable.AddCell(cell);

                cell = new PdfPCell(new Phrase("for a Principal Amount of Rs.", font_clientDetails));
                cell.BorderWidth = 0f;
                cell.Colspan = 2;
                kycTable.AddCell(cell);

                // The advance amount is printed as typed, followed by "/-", so "5000" appears as
                // "5000/-".
                cell = new PdfPCell(new Phrase(txtAdvance.Text + "/-", font_clientDetails_Minus3));
                cell.BorderWidth = 0f;
                cell.Colspan = 1;
                kycTable.AddCell(cell);

                cell = new PdfPCell(new Phrase("at an Annual Interest Rate of", font_clientDetails));
                cell.BorderWidth = 0f;
                cell.Colspan = 2;
                kycTable.AddCell(cell);

                // With the 2+1 cells before it and the 2-column label, this empty one-column cell
                // completes the six columns of the principal row.
                cell = new PdfPCell(new Phrase("", font_clientDetails_Minus3));
                cell.BorderWidth = 0f;
                cell.Colspan = 1;
                kycTable.AddCell(cell);

                //Row BLANK
                cell = new PdfPCell(new Phrase("\n", font_clientDetails_Minus3));
                cell.BorderWidth = 0f;
                headerRows++;
                cell.Colspan = 6;
                kycTable.AddCell(cell);

                // A full-width line introduces the item section.
                cell = new PdfPCell(new Phrase("The details regarding the article[s] is/are as follows", font_clientDetails));
                cell.BorderWidth = 0f;
                cell.Colspan = 6;
                kycTable.AddCell(cell);


                // showDeclarationInBox "0" gives a full-width item table with the promise sentence
                // below it. Any other value narrows the items to four columns and puts the promise
                // in a box spanning the right two columns beside them.
                if (showDeclarationInBox.Equals("0"))
                {
                    // bankheader
                    cell = new PdfPCell(new Phrase("S#", font_clientDetails_Minus3));
                    cell.BorderWidth = .1f;
                    cell.HorizontalAlignment = 1;
                    kycTable.AddCell(cell);

                    cell = new PdfPCell(new Phrase("Description", font_clientDetails_Minus3));
                    cell.BorderWidth = .1f;
                    cell.Colspan = 3;
                    kycTable.AddCell(cell);

                    cell = new PdfPCell(new Phrase("Piece[s]", font_clientDetails_Minus3));
                    cell.BorderWidth = .1f;
                    cell.HorizontalAlignment = 1;
                    kycTable.AddCell(cell);

                    cell = new PdfPCell(new Phrase("Net Weight", font_clientDetails_Minus3));
                    cell.BorderWidth = .1f;
                    cell.HorizontalAlignment = 1;
                    kycTable.AddCell(cell);

                    // This layout stops one short of RowCount, so the grid's last row is never
                    // printed here.
                    for (escross = 0; escross < g1.RowCount - 1; escross++)
                    {
                        dgRow = g1.Rows[escross];

                        // A row is printed only if its description (cell 1) is non-blank after
                        // trimming and its pieces (cell 2) parse as a float greater than 0. A
                        // blank description short-circuits before the parse. A null cell value or
                        // a non-numeric piece count throws, and the outer catch ends the print.
                        if (!(dgRow.Cells[1].Value.ToString().Trim().Equals("") || float.Parse(dgRow.Cells[2].Value.ToString()) <= 0))
                        {
                            // S# is the grid row index plus one, not a running count, so skipped
                            // rows leave gaps. If only rows 0 and 2 pass, they print as 1 and 3.
                            cell = new PdfPCell(new Phrase((escross + 1).ToString(), font_clientDetails));
                            cell.BorderWidth = .0f;
                            cell.BorderWidthLeft = .1f;
                            cell.HorizontalAlignment = 1;
                            kycTable.AddCell(cell);

                            // Lowering first matters because ToTitleCase leaves words that are
                            // fully in capitals unchanged. "GOLD CHAIN" becomes "gold chain" and
                            // then "Gold Chain".
                            inword = textInfo.ToTitleCase(textInfo.ToLower(dgRow.Cells[1].Value.ToString().Trim()));
                            cell = new PdfPCell(new Phrase(inword, font_clientDetails));
                            cell.BorderWidth = .0f;
                            cell.Colspan = 3;
                            cell.BorderWidthLeft = .1f;
                            kycTable.AddCell(cell);

                            // Each item cell sets BorderWidth to 0 and then adds only a left
                            // border, plus a right one on the last column. Item rows therefore
                            // show column lines but no lines between rows.
                            cell = new PdfPCell(new Phrase(dgRow.Cells[2].Value.ToString(), font_clientDetails));
                            cell.BorderWidth = .0f;
                            cell.HorizontalAlignment = 1;
                            cell.BorderWidthLeft = .1f;
                            kycTable.AddCell(cell);

                            // The weight is printed only when g1's Tag (eachWtInPawnTiket) is "1".
                            // Otherwise the cell stays empty but keeps its borders, so the column
                            // structure holds.
                            cell = new PdfPCell(new Phrase(g1.Tag.ToString().Equals("1") ? dgRow.Cells[3].Value.ToString() : "", font_clientDetails));
                            cell.BorderWidth = .0f;
                            cell.HorizontalAlignment = 2;
                            cell.BorderWidthLeft = .1f;
                            cell.BorderWidthRight = .1f;
                            kycTable.AddCell(cell);
                            rowticks++;
                        }
                    }

                    // The total row puts a blank under S# and "Total" across the description
                    // columns. The pieces and weight totals are read from the header texts of
                    // g12's third and fourth columns, not summed here.
                    cell = new PdfPCell(new Phrase("", font_clientDetails_Minus3));
                    cell.BorderWidth = .1f;
                    kycTable.AddCell(cell);

                    cell = new PdfPCell(new Phrase("Total", font_clientDetails_Minus3));
                    cell.BorderWidth = .1f;
                    cell.Colspan = 3;
                    kycTable.AddCell(cell);

                    cell = new PdfPCell(new Phrase(g12.Columns[2].HeaderText, font_clientDetails_Minus3));
                    cell.BorderWidth = .1f;
                    cell.HorizontalAlignment = 1;
                    kycTable.AddCell(cell);

                    cell = new PdfPCell(new Phrase(g12.Columns[3].HeaderText, font_clientDetails_Minus3));
                    cell.BorderWidth = .1f;
                    cell.HorizontalAlignment = 2;
                    kycTable.AddCell(cell);

                    //Row BLANK
                    cell = new PdfPCell(new Phrase("\n", font_clientDetails_Minus3));
                    cell.BorderWidth = 0f;
                    headerRows++;
                    cell.Colspan = 6;
                    kycTable.AddCell(cell);

                    // In this layout the promise sentence takes its own full-width borderless row
                    // below the item table.
                    cell = new PdfPCell(new Phrase("I hereby promise to redeem the pawn after paying the Principal Amount and Interest on or before the agreed redumption date of", font_clientDetails));
                    cell.BorderWidth = 0f;
                    cell.Colspan = 6;
                    kycTable.AddCell(cell);
                }
                else
                {
                    // The rows that will be printed are counted first, because the promise box
                    // added before the item rows needs its rowspan fixed in advance.
                    rowticks = 0;
                    // This count and the rendering loop below both run to RowCount. The rowspan
                    // only fits when both loops accept the same rows.
                    for (escross = 0; escross < g1.RowCount; escross++)
                    {
                        dgRow = g1.Rows[escross];

                        if (!(dgRow.Cells[1].Value.ToString().Trim().Equals("") || float.Parse(dgRow.Cells[2].Value.ToString()) <= 0))
                        {
                            rowticks++;
                        }
                    }

                    // bankheader
                    cell = new PdfPCell(new Phrase("S#", font_clientDetails_Minus3));
                    cell.BorderWidth = .1f;
                    cell.HorizontalAlignment = 1;
                    kycTable.AddCell(cell);

                    // Description takes one column here, since the promise box occupies columns 4
                    // and 5 of every row in this section.
                    cell = new PdfPCell(new Phrase("Description", font_clientDetails_Minus3));
                    cell.BorderWidth = .1f;
                    cell.Colspan = 1;
                    cell.HorizontalAlignment = 1;
                    kycTable.AddCell(cell);

                    cell = new PdfPCell(new Phrase("Piece[s]", font_clientDetails_Minus3));
                    cell.BorderWidth = .1f;
                    cell.HorizontalAlignment = 1;
                    kycTable.AddCell(cell);

                    cell = new PdfPCell(new Phrase("Net Weight", font_clientDetails_Minus3));
                    cell.BorderWidth = .1f;
                    cell.HorizontalAlignment = 1;
                    kycTable.AddCell(cell);

                    // The box spans the heading row, each accepted item row and the total row.
                    // With 3 accepted items the rowspan is 3 + 2 = 5. Each of those rows adds only
                    // four cells of its own.
                    cell = new PdfPCell(new Phrase("I hereby promise to redeem the pawn after paying the Principal Amount and Interest on or before the agreed redumption date of", font_clientDetails));
                    cell.Rowspan = (rowticks + 2);
                    cell.Colspan = 2;
                    cell.BorderWidthLeft = .1f;
                    kycTable.AddCell(cell);
                    escross = 0;
                    for (escross = 0; escross < g1.RowCount; escross++)
                    {
                        dgRow = g1.Rows[escross];

                        if (!(dgRow.Cells[1].Value.ToString().Trim().Equals("") || float.Parse(dgRow.Cells[2].Value.ToString()) <= 0))
                        {
                            // These item cells match the other layout except that the description
                            // spans one column instead of three.
                            cell = new PdfPCell(new Phrase((escross + 1).ToString(), font_clientDetails));
                            cell.BorderWidth = .0f;
                            cell.BorderWidthLeft = .1f;
                            cell.HorizontalAlignment = 1;
                            kycTable.AddCell(cell);

                            inword = textInfo.ToTitleCase(textInfo.ToLower(dgRow.Cells[1].Value.ToString().Trim()));
                            cell = new PdfPCell(new Phrase(inword, font_clientDetails));
                            cell.BorderWidth = .0f;
                            cell.Colspan = 1;
                            cell.BorderWidthLeft = .1f;
                            kycTable.AddCell(cell);

                            cell = new PdfPCell(new Phrase(dgRow.Cells[2].Value.ToString(), font_clientDetails));
                            cell.BorderWidth = .0f;
                            cell.HorizontalAlignment = 1;
                            cell.BorderWidthLeft = .1f;
                            kycTable.AddCell(cell);

                            cell = new PdfPCell(new Phrase(g1.Tag.ToString().Equals("1") ? dgRow.Cells[3].Value.ToString() : "", font_clientDetails));
                            cell.BorderWidth = .0f;
                            cell.HorizontalAlignment = 2;
                            cell.BorderWidthLeft = .1f;
                            cell.BorderWidthRight = .1f;
                            kycTable.AddCell(cell);
                            // The rowspan was fixed when the promise box was added, so counting on
                            // here does not change the layout.
                            rowticks++;
                        }
                    }

                    // Four one-column total cells close the last row that the promise box spans.
                    cell = new PdfPCell(new Phrase("", font_clientDetails_Minus3));
                    cell.BorderWidth = .1f;
                    cell.HorizontalAlignment = 1;
                    kycTable.AddCell(cell);

                    cell = new PdfPCell(new Phrase("Total", font_clientDetails_Minus3));
                    cell.BorderWidth = .1f;
                    kycTable.AddCell(cell);

                    cell = new PdfPCell(new Phrase(g12.Columns[2].HeaderText, font_clientDetails_Minus3));
                    cell.BorderWidth = .1f;
                    cell.HorizontalAlignment = 1;
                    kycTable.AddCell(cell);

                    cell = new PdfPCell(new Phrase(g12.Columns[3].HeaderText, font_clientDetails_Minus3));
                    cell.BorderWidth = .1f;
                    cell.HorizontalAlignment = 2;
                    kycTable.AddCell(cell);
                }


                //Row BLANK
                cell = new PdfPCell(new Phrase("\n", font_clientDetails_Minus3));
                // This spacer follows either layout and leads into the signature area.
                cell.BorderWidth = 0f;
                headerRows++;
                cell.Colspan = 6;
                kycTable.AddCell(cell);

                // The nominee takes two columns, the repledge marker one, and the right-aligned
                // signature caption the remaining three.
                cell = new PdfPCell(new Phrase("Nominee:" + nominee, font_tableRow_Bold));
                cell.BorderWidth = 0f;
                cell.Colspan = 2;
                kycTable.AddCell(cell);

                // "Repledge [ ]" is printed as plain text with an empty bracket pair.
                cell = new PdfPCell(new Phrase("Repledge [ ]", font_clientDetails_Minus3));
                cell.BorderWidth = 0f;
                cell.Colspan = 1;
                kycTable.AddCell(cell);

                cell = new PdfPCell(new Phrase("Signature/Thump Impression of the Pawnee", font_tableRow_Bold));
                cell.BorderWidth = 0f;
                cell.HorizontalAlignment = 2;
                cell.Colspan = 3;
                kycTable.AddCell(cell);

                //Row BLANK
                cell = new PdfPCell(new Phrase("\n", font_clientDetails_Minus3));
                cell.BorderWidth = 0f;
                headerRows++;
                cell.Colspan = 6;
                kycTable.AddCell(cell);

                // The officer captions split the row 3+1+2. This row completes the first copy.
                cell = new PdfPCell(new Phrase("Appreaiser/Accountant", font_clientDetails_Minus3));
                cell.BorderWidth = 0f;
                cell.Colspan = 3;
                kycTable.AddCell(cell);

                cell = new PdfPCell(new Phrase("CASHIER", font_clientDetails_Minus3));
                cell.BorderWidth = 0f;
                kycTable.AddCell(cell);

                cell = new PdfPCell(new Phrase("BR. MANAGER", font_clientDetails_Minus3));
                cell.BorderWidth = 0f;
                cell.Colspan = 2;
                kycTable.AddCell(cell);

                // The Tag (linesBetweenTikets) is parsed as a whole number and sets how many blank
                // full-width rows separate the two copies. A non-numeric Tag throws here and ends
                // the print in the outer catch.
                escross = 0;
                // Int32.Parse runs on every pass. A Tag of "2" adds two spacer rows, and "0" puts
                // the second copy directly under the first.
                while (escross < Int32.Parse(btnPrintPawn.Tag.ToString()))
                {
                    //Row BLANK
                    cell = new PdfPCell(new Phrase("\n", font_clientDetails_Minus3));
                    cell.BorderWidth = 0f;
                    headerRows++;
                    cell.Colspan = 6;
                    kycTable.AddCell(cell);
                    escross++;
                }

                // The second copy starts here. Its header is built from the same flag and text, so
                // both copies have the same header layout.
                if (showCustNoInPawnTiket.Equals("1"))
                {
                    cell = new PdfPCell(new Phrase("PAWN TICKET", data));
                    cell.BorderWidth = 0f;
                    headerRows++;
                    cell.Colspan = 3;
                    kycTable.AddCell(cell);

                    cell = new PdfPCell(new Phrase("Client/Customer No:" + custNo, data));
                    cell.BorderWidth = 0f;
                    cell.Colspan = 3;
                    cell.HorizontalAlignment = 2;
                    kycTable.AddCell(cell);

                    cell = new PdfPCell(new Phrase(line2, font_Title));
                    cell.BorderWidth = .1f;
                    headerRows++;
                    cell.Colspan = 6;
                    cell.HorizontalAlignment = 1;
                    kycTable.AddCell(cell);
                }
                else
                {
                    //kyc_name
                    cell = new PdfPCell(new Phrase(line2, font_Title));
                    cell.BorderWidth = .1f;
                    headerRows++;
                    cell.Colspan = 5;
                    cell.HorizontalAlignment = 1;
                    kycTable.AddCell(cell);

                    cell = new PdfPCell(new Phrase("Pawn Ticket", HelvFont));
                    cell.BorderWidth = .1f;
                    cell.HorizontalAlignment = 1;
                    cell.VerticalAlignment = 1;
                    kycTable.AddCell(cell);
                }

                // Rebuilding from line3 gives the second copy the same block as the first. Without
                // the reset, the first copy's extra lines would appear twice.
                line = line3;

                if (!thirdLineText.Equals("NA"))
                {
                    line += "\n" + thirdLineText;
                }
                if (!DbModule.dealsIn.Equals("NA"))
                {
                    line += "\n[" + DbModule.dealsIn + "]";
                }
                //kyc_slogan
                line += "\n" + fatherLabel + ":" + fatherName;
                if (surenameDefined)
                {
                    line += "    " + husbandLabel + ":" + husbandName;
                }

                // The second copy's 4-column by 3-row block is paired with its three label/value
                // pairs on the right, as in the first copy.
                cell = new PdfPCell(new Phrase(line, font_clientDetails));
                cell.BorderWidth = .1f;
                cell.Rowspan = 3;
                cell.Colspan = 4;
                kycTable.AddCell(cell);

                //pawnticket_no
                cell = new PdfPCell(new Phrase("Pedge No:", font_clientDetails));
                cell.BorderWidth = .1f;
                kycTable.AddCell(cell);

                cell = new PdfPCell(new Phrase(loanNo, font_clientDetails_Minus3));
                cell.BorderWidth = .1f;
                kycTable.AddCell(cell);

                //pawnticket_date
                cell = new PdfPCell(new Phrase("Date:", font_clientDetails));
                cell.BorderWidth = .1f;
                kycTable.AddCell(cell);

                cell = new PdfPCell(new Phrase(dtpPledgeDate.Text, font_clientDetails_Minus3));
                cell.BorderWidth = .1f;
                kycTable.AddCell(cell);

                //pawnticket_scheme
                cell = new PdfPCell(new Phrase("Scheme:", font_clientDetails));
                cell.BorderWidth = .1f;
                kycTable.AddCell(cell);

                cell = new PdfPCell(new Phrase(cmbScheme.Text, font_tableRow_Bold));
                cell.BorderWidth = .1f;
                kycTable.AddCell(cell);

                //Row BLANK
                cell = new PdfPCell(new Phrase("\n", font_clientDetails_Minus3));
                cell.BorderWidth = 0f;
                headerRows++;
                cell.Colspan = 6;
                kycTable.AddCell(cell);

                // pldge_details

                cell = new PdfPCell(new Phrase("I, ", font_clientDetails));
                cell.BorderWidth = 0f;
                cell.HorizontalAlignment = 2;
                kycTable.AddCell(cell);

                // The same comma-joined customer line as the first copy, in the 9-point bold font.
                cell = new PdfPCell(new Phrase(custName + "," + adress + "," + place + "," + po + " Mob:" + mobile, sarabun_Small_Bold));
                cell.BorderWidth = 0f;
                cell.Colspan = 5;
                kycTable.AddCell(cell);

                // emp_details

                cell = new PdfPCell(new Phrase("hereby pawn my article this day, the ", font_clientDetails));
                cell.BorderWidth = 0f;
                cell.Colspan = 2;
                kycTable.AddCell(cell);

                cell = new PdfPCell(new Phrase(dtpPledgeDate.Text, font_clientDetails_Minus3));
                cell.BorderWidth = 0f;
                cell.Colspan = 1;
                kycTable.AddCell(cell);

                cell = new PdfPCell(new Phrase(" with M/s ", font_clientDetails));
                cell.BorderWidth = 0f;
                cell.Colspan = 1;
                kycTable.AddCell(cell);

                cell = new PdfPCell(new Phrase(line2, font_clientDetails_Minus3));
                cell.BorderWidth = 0f;
                cell.Colspan = 2;
                kycTable.AddCell(cell);

                cell = new PdfPCell(new Phrase("for a Principal Amount of Rs.", font_clientDetails));
                cell.BorderWidth = 0f;
                cell.Colspan = 2;
                kycTable.AddCell(cell);

                cell = new PdfPCell(new Phrase(txtAdvance.Text + "/-", font_clientDetails_Minus3));
                cell.BorderWidth = 0f;
                cell.Colspan = 1;
                kycTable.AddCell(cell);

                cell = new PdfPCell(new Phrase("at an Annual Interest Rate of", font_clientDetails));
                cell.BorderWidth = 0f;
                cell.Colspan = 2;
                kycTable.AddCell(cell);

                cell = new PdfPCell(new Phrase("", font_clientDetails_Minus3));
                cell.BorderWidth = 0f;
                cell.Colspan = 1;
                kycTable.AddCell(cell);

                //Row BLANK
                cell = new PdfPCell(new Phrase("\n", font_clientDetails_Minus3));
                cell.BorderWidth = 0f;
                headerRows++;
                cell.Colspan = 6;
                kycTable.AddCell(cell);

                cell = new PdfPCell(new Phrase("The details regarding the article[s] is/are as follows", font_clientDetails));
                cell.BorderWidth = 0f;
                cell.Colspan = 6;
                kycTable.AddCell(cell);

                // The second copy checks showDeclarationInBox again, so it always uses the same
                // item layout as the first.
                if (showDeclarationInBox.Equals("0"))
                {
                    // bankheader
                    cell = new PdfPCell(new Phrase("S#", font_clientDetails_Minus3));
                    cell.BorderWidth = .1f;
                    cell.HorizontalAlignment = 1;
                    kycTable.AddCell(cell);

                    cell = new PdfPCell(new Phrase("Description", font_clientDetails_Minus3));
                    cell.BorderWidth = .1f;
                    cell.Colspan = 3;
                    kycTable.AddCell(cell);

                    cell = new PdfPCell(new Phrase("Piece[s]", font_clientDetails_Minus3));
                    cell.BorderWidth = .1f;
                    cell.HorizontalAlignment = 1;
                    kycTable.AddCell(cell);

                    cell = new PdfPCell(new Phrase("Net Weight", font_clientDetails_Minus3));
                    cell.BorderWidth = .1f;
                    cell.HorizontalAlignment = 1;
                    kycTable.AddCell(cell);

                    // As in the first copy's full-width layout, the loop ends at RowCount - 1 and
                    // skips the grid's last row.
                    for (escross = 0; escross < g1.RowCount - 1; escross++)
                    {
                        dgRow = g1.Rows[escross];

                        // The second copy re-reads the grid with the same test, so the same rows
                        // appear in both copies as long as the grid does not change in between.
                        if (!(dgRow.Cells[1].Value.ToString().Trim().Equals("") || float.Parse(dgRow.Cells[2].Value.ToString()) <= 0))
                        {
                            cell = new PdfPCell(new Phrase((escross + 1).ToString(), font_clientDetails));
                            cell.BorderWidth = .0f;
                            cell.HorizontalAlignment = 1;
                            cell.BorderWidthLeft = .1f;
                            kycTable.AddCell(cell);

                            inword = textInfo.ToTitleCase(textInfo.ToLower(dgRow.Cells[1].Value.ToString().Trim()));
                            cell = new PdfPCell(new Phrase(inword, font_clientDetails));
                            cell.BorderWidth = .0f;
                            cell.BorderWidthLeft = .1f;
                            cell.Colspan = 3;
                            kycTable.AddCell(cell);

                            cell = new PdfPCell(new Phrase(dgRow.Cells[2].Value.ToString(), font_clientDetails));
                            cell.BorderWidth = .0f;
                            cell.HorizontalAlignment = 1;
                            cell.BorderWidthLeft = .1f;
                            kycTable.AddCell(cell);

                            cell = new PdfPCell(new Phrase(g1.Tag.ToString().Equals("1") ? dgRow.Cells[3].Value.ToString() : "", font_clientDetails));
                            cell.BorderWidth = .0f;
                            cell.HorizontalAlignment = 2;
                            cell.BorderWidthLeft = .1f;
                            cell.BorderWidthRight = .1f;
                            kycTable.AddCell(cell);
                            rowticks++;
                        }
                    }

                    cell = new PdfPCell(new Phrase("", font_clientDetails_Minus3));
                    cell.BorderWidth = .1f;
                    kycTable.AddCell(cell);

                    cell = new PdfPCell(new Phrase("Total", font_clientDetails_Minus3));
                    cell.BorderWidth = .1f;
                    cell.Colspan = 3;
                    kycTable.AddCell(cell);

                    cell = new PdfPCell(new Phrase(g12.Columns[2].HeaderText, font_clientDetails_Minus3));
                    cell.BorderWidth = .1f;
                    cell.HorizontalAlignment = 1;
                    kycTable.AddCell(cell);

                    cell = new PdfPCell(new Phrase(g12.Columns[3].HeaderText, font_clientDetails_Minus3));
                    cell.BorderWidth = .1f;
                    cell.HorizontalAlignment = 2;
                    kycTable.AddCell(cell);

                    //Row BLANK
                    cell = new PdfPCell(new Phrase("\n", font_clientDetails_Minus3));
                    cell.BorderWidth = 0f;
                    headerRows++;
                    cell.Colspan = 6;
                    kycTable.AddCell(cell);

                    cell = new PdfPCell(new Phrase("I hereby promise to redeem the pawn after paying the Principal Amount and Interest on or before the agreed redumption date of", font_clientDetails));
                    cell.BorderWidth = 0f;
                    cell.Colspan = 6;
                    kycTable.AddCell(cell);
                }
                else
                {
                    // rowticks is reset so that the second copy's box is sized only from the rows
                    // counted here, not from the running total left by the first copy.
                    rowticks = 0;
                    for (escross = 0; escross < g1.RowCount; escross++)
                    {
                        dgRow = g1.Rows[escross];

                        if (!(dgRow.Cells[1].Value.ToString().Trim().Equals("") || float.Parse(dgRow.Cells[2].Value.ToString()) <= 0))
                        {
                            rowticks++;
                        }
                    }

                    // bankheader
                    cell = new PdfPCell(new Phrase("S#", font_clientDetails_Minus3));
                    cell.BorderWidth = .1f;
                    cell.HorizontalAlignment = 1;
                    kycTable.AddCell(cell);

                    cell = new PdfPCell(new Phrase("Description", font_clientDetails_Minus3));
                    cell.BorderWidth = .1f;
                    cell.Colspan = 1;
                    cell.HorizontalAlignment = 1;
                    kycTable.AddCell(cell);

                    cell = new PdfPCell(new Phrase("Piece[s]", font_clientDetails_Minus3));
                    cell.BorderWidth = .1f;
                    cell.HorizontalAlignment = 1;
                    kycTable.AddCell(cell);

                    cell = new PdfPCell(new Phrase("Net Weight", font_clientDetails_Minus3));
                    cell.BorderWidth = .1f;
                    cell.HorizontalAlignment = 1;
                    kycTable.AddCell(cell);

                    cell = new PdfPCell(new Phrase("I hereby promise to redeem the pawn after paying the Principal Amount and Interest on or before the agreed redumption date of", font_clientDetails));
                    // Sized as in the first copy: accepted items plus the heading and total rows.
                    cell.Rowspan = (rowticks + 2);
                    cell.Colspan = 2;
                    cell.BorderWidthLeft = .1f;
                    kycTable.AddCell(cell);

                    for (escross = 0; escross < g1.RowCount; escross++)
                    {
                        dgRow = g1.Rows[escross];

                        if (!(dgRow.Cells[1].Value.ToString().Trim().Equals("") || float.Parse(dgRow.Cells[2].Value.ToString()) <= 0))
                        {
                            cell = new PdfPCell(new Phrase((escross + 1).ToString(), font_clientDetails));
                            cell.BorderWidth = .0f;
                            cell.BorderWidthLeft = .1f;
                            cell.HorizontalAlignment = 1;
                            kycTable.AddCell(cell);

                            inword = textInfo.ToTitleCase(textInfo.ToLower(dgRow.Cells[1].Value.ToString().Trim()));
                            cell = new PdfPCell(new Phrase(inword, font_clientDetails));
                            cell.BorderWidth = .0f;
                            cell.Colspan = 1;
                            cell.BorderWidthLeft = .1f;
                            kycTable.AddCell(cell);

                            cell = new PdfPCell(new Phrase(dgRow.Cells[2].Value.ToString(), font_clientDetails));
                            cell.BorderWidth = .0f;
                            cell.HorizontalAlignment = 1;
                            cell.BorderWidthLeft = .1f;
                            kycTable.AddCell(cell);

                            cell = new PdfPCell(new Phrase(g1.Tag.ToString().Equals("1") ? dgRow.Cells[3].Value.ToString() : "", font_clientDetails));
                            cell.BorderWidth = .0f;
                            cell.HorizontalAlignment = 2;
                            cell.BorderWidthLeft = .1f;
                            cell.BorderWidthRight = .1f;
                            kycTable.AddCell(cell);
                            rowticks++;
                        }
                    }

                    // The total row again reads g12's third and fourth column headers and closes
                    // the span of the second copy's promise box.
                    cell = new PdfPCell(new Phrase("", font_clientDetails_Minus3));
                    cell.BorderWidth = .1f;
                    cell.HorizontalAlignment = 1;
                    kycTable.AddCell(cell);

                    cell = new PdfPCell(new Phrase("Total", font_clientDetails_Minus3));
                    cell.BorderWidth = .1f;
                    kycTable.AddCell(cell);

                    cell = new PdfPCell(new Phrase(g12.Columns[2].HeaderText, font_clientDetails_Minus3));
                    cell.BorderWidth = .1f;
                    cell.HorizontalAlignment = 1;
                    kycTable.AddCell(cell);

                    cell = new PdfPCell(new Phrase(g12.Columns[3].HeaderText, font_clientDetails_Minus3));
                    cell.BorderWidth = .1f;
                    cell.HorizontalAlignment = 2;
                    kycTable.AddCell(cell);
                }

                //Row BLANK
                cell = new PdfPCell(new Phrase("\n", font_clientDetails_Minus3));
                // From here the second copy's closing rows repeat the nominee, signature and
                // officer rows of the first copy.
                cell.BorderWidth = 0f;
                headerRows++;
                cell.Colspan = 6;
                kycTable.AddCell(cell);

                cell = new PdfPCell(new Phrase("Nominee:" + nominee, font_tableRow_Bold));
                cell.BorderWidth = 0f;
                cell.Colspan = 2;
                kycTable.AddCell(cell);

                cell = new PdfPCell(new Phrase("Repledge [ ]", font_clientDetails_Minus3));
                cell.BorderWidth = 0f;
                cell.Colspan = 1;
                kycTable.AddCell(cell);

                cell = new PdfPCell(new Phrase("Signature/Thump Impression of the Pawnee", font_tableRow_Bold));
                cell.BorderWidth = 0f;
                cell.HorizontalAlignment = 2;
                cell.Colspan = 3;
                kycTable.AddCell(cell);

                //Row BLANK
                cell = new PdfPCell(new Phrase("\n", font_clientDetails_Minus3));
                cell.BorderWidth = 0f;
                headerRows++;
                cell.Colspan = 6;
                kycTable.AddCell(cell);

                // This officer row is the last row of the table. It adds up to six columns, so the
                // table ends on a complete row.
                cell = new PdfPCell(new Phrase("Appreaiser/Accountant", font_clientDetails_Minus3));
                cell.BorderWidth = 0f;
                cell.Colspan = 3;
                kycTable.AddCell(cell);

                cell = new PdfPCell(new Phrase("CASHIER", font_clientDetails_Minus3));
                cell.BorderWidth = 0f;
                kycTable.AddCell(cell);

                cell = new PdfPCell(new Phrase("BR. MANAGER", font_clientDetails_Minus3));
                cell.BorderWidth = 0f;
                cell.Colspan = 2;
                kycTable.AddCell(cell);

                // The whole table, with both copies, is added in one call. Closing the document
                // finishes writing the PDF.
                document1.Add(kycTable);
                document1.Close();
                // iTextSharp.LGPLv2.Core closes the PDF but leaves its file open.
                pdfFile.Close();
                // 199 out of 200 marks the file as written, just before it is started.
                mainPgbar.Value = 199;

                // A process is started with the PDF's path as its file name. If this throws, the
                // exception is handled by the catch below.
                Process proc = new Process();
                ProcessStartInfo startInfo = new ProcessStartInfo(printingMedia + "KYCform.pdf");
                proc.StartInfo = startInfo;
                proc.Start();
            }
            catch (Exception exp)
            {
                // The handler decides on its message by searching the full exception text. Text
                // about a file in use by another process asks the user to close the open document.
                if (exp.ToString().Contains("used by another process"))
                {
                    MessageBox.Show("Close Open Document..", "Print Screen Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (exp.ToString().Contains("required privilege") || exp.ToString().Contains("UnauthorizedAccess"))
                {
                    // Privilege or unauthorized-access errors point the user to a different
                    // printing-media drive.
                    MessageBox.Show("Change Printing Media to E/F Drive..\n[Settings->Printer Settings]", "Drive Access Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    // Anything else, such as a bad grid value or a non-numeric button Tag, is
                    // shown as the full exception text.
                    MessageBox.Show(exp.ToString());
                }
            }
            // Reached after a successful run or after any error caught by the outer handler, so
            // the bar is hidden in both cases.
            mainPgbar.Visible = false;
        }
    }
}
