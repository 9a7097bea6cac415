/*
 * Builds a printable KYC (Know Your Client) form as a PDF for one customer, and handles the
 * photo-capture controls of the registration form. printKYC reads font sizes, colours and layout
 * switches from the app settings, lays the whole form out as one six-column iTextSharp table,
 * writes it to KYCform.pdf in the configured printing-media folder and then starts that file as a
 * process; mainPgbar shows progress while this runs. The webcam handlers pass Start, Stop and
 * Continue to the webcam object, copy the current imgVideo frame into the first empty of four
 * capture boxes, and empty every box on Clear. txtAdhar_TextChanged copies a long enough Adhar
 * number into the proof fields when no proof number has been entered yet.
 */
using System;

using System.Windows.Forms;

using System.IO;

using System.Configuration;

using iTextSharp.text;
using iTextSharp.text.pdf;
namespace ValsaTor {
    public partial class CustomerRegistration : Form {
        /// <summary>
        /// Every argument is a ready-made string that is placed into a cell as given; nothing is
        /// parsed or checked. loanNo picks between two layouts of the permanent-address block: an
        /// empty string gives blank writing space, and any other value prints the loan number and
        /// pawnDetails. A null loanNo throws at that test, and the outer catch reports it. Each
        /// call overwrites the same KYCform.pdf.
        /// </summary>
        void printKYC(string custNo, string custName, string guardian, string sex, string age, string mgStatus, string nationality, string pan, string adhar,
            string idProof, string expiry, string adress, string place, string po, string pin, string city, string fstate,
            string phone, string mobile, string income, string job, string loanNo, string pawnDetails) {

            // Progress uses a 0 to 200 scale. It is set to 25 here, 75 after the layout settings
            // are read and 199 once the PDF is closed, and the bar is hidden again at the end.
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;

            // These fonts are filled inside the try below. If a setting is missing or is not a
            // number, int.Parse throws, the empty catch swallows it, and every font not yet
            // assigned stays null for the rest of the method.
            iTextSharp.text.Font normalFont = null, boldFont = null, smallFont = null, contentFont = null;
            int footerRows = 0;

            // dealsIn, pan_uno and flag keep these starting values throughout this method, so the
            // header text built further down gets a line with only ":" and never takes the flag
            // branch.
            string dealsIn = "";
            string zeroLine = "";
            string fourLine = "";
            bool flag = false;
            string code_name = "";
            string code = "";

            iTextSharp.text.Font addrFont = null;

            string pan_uno = "";
            string printerName = "";
            string stat = "";

            // A4 page with 50 pt left, right and top margins and a 35 pt bottom margin. It is
            // created before the writer so that PdfWriter.GetInstance can bind to it.
            Document document = new Document(PageSize.A4, 50, 50, 50, 35);

            try {
                // Each colour setting is an integer that getForeColor turns into a BaseColor. The
                // company-name font is bold, and its size comes from pdfCompanyFontSize.
                BaseColor forecolor = getForeColor(int.Parse(ConfigurationManager.AppSettings["pdfCompanyColor"]));
                boldFont = FontFactory.GetFont(DbModule.pdfFontName, int.Parse(ConfigurationManager.AppSettings["pdfCompanyFontSize"]), iTextSharp.text.Font.BOLD, forecolor);

                forecolor = getForeColor(int.Parse(ConfigurationManager.AppSettings["pdf2ndLineColor"]));
                iTextSharp.text.Font sndHeadFont = FontFactory.GetFont(DbModule.pdfFontName, int.Parse(ConfigurationManager.AppSettings["pdf2ndLineFontSize"]), iTextSharp.text.Font.BOLD, forecolor);

                // Only the exact value "1" makes the body font bold; any other value gives a
                // normal weight.
                string rptBold = ConfigurationManager.AppSettings["reportContentBold"];
                int rptSize = int.Parse(ConfigurationManager.AppSettings["reportContentSize"].ToString());
                forecolor = getForeColor(int.Parse(ConfigurationManager.AppSettings["pdfReportContentColor"]));
                normalFont = FontFactory.GetFont(DbModule.pdfFontName, rptSize, rptBold.Equals("1") ? iTextSharp.text.Font.BOLD : iTextSharp.text.Font.NORMAL, forecolor);

                // smallFont shares the content size but is always bold and keeps the library's
                // default colour. It is used for the filled-in customer values and for the section
                // headings.
                smallFont = FontFactory.GetFont(DbModule.pdfFontName, rptSize, iTextSharp.text.Font.BOLD);
                contentFont = FontFactory.GetFont(DbModule.pdfFontName, 9, iTextSharp.text.Font.ITALIC);
                addrFont = FontFactory.GetFont(DbModule.pdfFontName, 8, iTextSharp.text.Font.ITALIC);
            }
            catch (Exception e1) {
            }

            // These fonts have fixed sizes and sit outside the try, so they exist even when the
            // configured fonts above could not be built.
            Font feeFont = FontFactory.GetFont(DbModule.pdfFontName, 0);
            Font acFont = FontFactory.GetFont(DbModule.pdfFontName, 15, iTextSharp.text.Font.BOLD);
            Font acFont2 = FontFactory.GetFont(DbModule.pdfFontName, 10, iTextSharp.text.Font.NORMAL);
            Font heading = FontFactory.GetFont(DbModule.pdfFontName, 12, iTextSharp.text.Font.BOLD);
            Font heading1 = FontFactory.GetFont(DbModule.pdfFontName, 10, iTextSharp.text.Font.UNDERLINE);
            Font acFont3 = FontFactory.GetFont(DbModule.pdfFontName, 9, iTextSharp.text.Font.NORMAL);
            Font tableHeader = FontFactory.GetFont(DbModule.pdfFontName, 9, iTextSharp.text.Font.BOLD);

            Font footerDetails = FontFactory.GetFont(DbModule.pdfFontName, 8, iTextSharp.text.Font.NORMAL);

            try {
                // This is parsed inside its own try, so a missing or non-numeric setting skips
                // only the progress update at 75 and does not stop the form.
                int printHdrAfterLines = int.Parse(ConfigurationManager.AppSettings["linesBetweenHeaderBody"]);

                bool printCmpHeader = int.Parse(ConfigurationManager.AppSettings["printHeader"]) == 1;
                string showCmpLogo = ConfigurationManager.AppSettings["showCustomerLogo"];

                mainPgbar.Value = 75;
            }
            catch (Exception e) {

            }
            try {
                // Get Header 1st Line... Company Name
                code_name = DbModule.companyName;

                // Get Header 2nd Line
                code = DbModule.secondLine;

                // Get Header 3rd Line
                fourLine = DbModule.thirdLine;

                // The header texts come from shared DbModule fields, so they reflect whatever the
                // rest of the program last stored there.
                zeroLine = DbModule.zeroLine;

                // The folder is joined straight onto the file name, so the setting must end with a
                // path separator. For example, "E:\Reports\" yields "E:\Reports\KYCform.pdf".
                string prPath = @ConfigurationManager.AppSettings["printingMedia"];

                PdfWriter pw = null;
                FileStream pdfFile = null;
                try {
                    // FileMode.Create replaces an existing KYCform.pdf. If a viewer still holds
                    // the file, the FileStream constructor throws, and the catch below handles it
                    // instead of the outer one.
                    pw = PdfWriter.GetInstance(document, pdfFile = new FileStream(prPath + @"KYCform.pdf", FileMode.Create));

                    TwoColumnHeaderFooter PageEventHandler = new TwoColumnHeaderFooter();

                    // Set The Page Event Handler For Header & Footer Content Display
                    pw.PageEvent = PageEventHandler;

                    // The writer has to be attached and the page event set before Open, so that
                    // the header and footer handler sees the first page.
                    document.Open();
                }
                catch (Exception e) {
                    // Exception text containing "privilege" gets the fixed advice about the drive.
                    // Any other error shows its own message with the folder path. The method then
                    // returns without building the table.
                    string wMsg = "Avoid C Drive/CD Drive as Printing Media..[See Printer Settings->Printing Media]";
                    MessageBox.Show(e.ToString().Contains("privilege") ? wMsg : e.Message.ToString() + " " + prPath + " [To Change this, See Printer Settings->Printing Media]", "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Creates a Base Table
                PdfPTable tk = new PdfPTable(6);
                // The table fills the full width between the 50 pt side margins.
                tk.WidthPercentage = 100;
                PdfPCell cell = new PdfPCell();

                // The widths are relative and add up to 15.75. A 2.75 column therefore takes
                // 2.75/15.75, about 17.5% of the width, and a 2.50 column about 15.9%.
                tk.SetWidths(new float[] { 2.75f, 2.75f, 2.50f, 2.75f, 2.50f, 2.50f });

                tk.SpacingBefore = 4f;

                // Cells fill rows from left to right, and a new row starts once six columns are
                // used. Each group of cells below is sized so every row adds up to exactly 6,
                // because an unfinished last row would not be drawn and any leftover width would
                // shift all later cells.
                Phrase ph = new Phrase("Client/Customer No:" + custNo, heading);
                cell = new PdfPCell(ph);
                cell.BorderWidth = 0f;
                footerRows++;
                cell.Colspan = 6;
                cell.HorizontalAlignment = PdfPCell.ALIGN_RIGHT;
                tk.AddCell(cell);

                // The company name takes a full-width, centred row of its own in the bold
                // configured font.
                ph = new Phrase(code_name, boldFont);
                cell = new PdfPCell(ph);
                cell.BorderWidth = 0.1f;
                footerRows++;
                cell.Colspan = 6;
                cell.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                tk.AddCell(cell);

                string line23, line4;

                line4 = "Know Your Client [KYC]";
                ph = new Phrase(line4, heading);

                // The title and the header text block each take 3 columns, so together they fill
                // a 6-wide row. (iText 5 spanned them over 4 rows that nothing else fills, which
                // comes to the same; the LGPL port fails on rows covered wholly by row spans.)
                cell = new PdfPCell(ph);
                // The form title takes the left half of the row, and the header text block built
                // below takes the right half.
                cell.BorderWidth = 0.1f;
                cell.Colspan = 3;
                tk.AddCell(cell);

                // The header block starts with the second line. The third line is added unless it
                // is "NA", then DbModule.dealsIn in brackets unless that is "NA". For example,
                // code "Main Road", fourLine "NA" and dealsIn "Gold" give "Main Road\n[Gold]\n:".
                // The local dealsIn is a different variable from DbModule.dealsIn.
                line23 = code;
                if (!fourLine.Equals("NA")) {
                    line23 = line23 + "\n" + fourLine;
                }
                if (!DbModule.dealsIn.Equals("NA")) {
                    line23 = line23 + "\n[" + DbModule.dealsIn + "]";
                }

                line23 = line23 + "\n" + dealsIn + ":" + pan_uno;

                if (flag) {
                    line23 = line23 + "    " + code_name + ":" + code;
                }
                ph = new Phrase(line23, normalFont);
                cell = new PdfPCell(ph);

                cell.BorderWidth = 0.1f;
                cell.Colspan = 3;
                tk.AddCell(cell);

                stat = "Identity Details [Please see guidelines given overleaf]";
                footerRows++;
                ph = new Phrase(stat, smallFont);
                cell = new PdfPCell(ph);
                cell.BorderWidth = 0.1f;
                cell.Colspan = 6;
                cell.HorizontalAlignment = PdfPCell.ALIGN_LEFT;
                // The grey shading marks section headings; the same colour is used for each
                // section title below.
                cell.BackgroundColor = new BaseColor(204, 204, 204);
                tk.AddCell(cell);

                stat = "1. Name of Applicant [As appearing in supporting Identifiction Document]";
                ph = new Phrase(stat, contentFont);
                cell = new PdfPCell(ph);
                cell.BorderWidth = 0.1f;
                footerRows++;
                // The question takes 5 columns. The empty cell that follows spans 5 rows in the
                // sixth column, so each of the next four rows must add up to 5 columns, not 6:
                // Name 1+4, Father 1+4, Gender/Marital/Age 1+1+1+1+1, and Nationality 2+3.
                cell.Colspan = 5;
                cell.HorizontalAlignment = PdfPCell.ALIGN_LEFT;
                tk.AddCell(cell);

                ph = new Phrase("", smallFont);
                cell = new PdfPCell(ph);
                cell.BorderWidth = 0.1f;
                // This row span covers the question row and the four answer rows below it.
                // Changing it would shift every later row by one or more columns.
                cell.Rowspan = 5;
                tk.AddCell(cell);

                ph = new Phrase("Name", contentFont);
                cell = new PdfPCell(ph);
                cell.BorderWidth = 0.1f;
                footerRows++;
                tk.AddCell(cell);

                // The filled-in customer values use smallFont or tableHeader so they stand out
                // from the italic printed labels.
                ph = new Phrase(custName, smallFont);
                cell = new PdfPCell(ph);
                cell.BorderWidth = 0.1f;
                footerRows++;
                cell.Colspan = 4;
                cell.HorizontalAlignment = PdfPCell.ALIGN_LEFT;
                tk.AddCell(cell);
                ph = new Phrase("Father's/Spouse's Name", contentFont);
                cell = new PdfPCell(ph);
                cell.BorderWidth = 0.1f;
                tk.AddCell(cell);

                ph = new Phrase(guardian, smallFont);
                cell = new PdfPCell(ph);
                cell.BorderWidth = 0.1f;
                footerRows++;
                cell.Colspan = 4;
                cell.HorizontalAlignment = PdfPCell.ALIGN_LEFT;
                tk.AddCell(cell);

                ph = new Phrase("2. Gender:  Male/Female", contentFont);
                cell = new PdfPCell(ph);
                cell.BorderWidth = 0.1f;
                footerRows++;
                cell.HorizontalAlignment = PdfPCell.ALIGN_LEFT;
                tk.AddCell(cell);

                ph = new Phrase(sex, smallFont);
                cell = new PdfPCell(ph);
                cell.BorderWidth = 0.1f;
                footerRows++;
                tk.AddCell(cell);
                ph = new Phrase("B. Marital Status: Single/Married", contentFont);
                cell = new PdfPCell(ph);
                cell.BorderWidth = 0.1f;
                footerRows++;
                cell.HorizontalAlignment = PdfPCell.ALIGN_LEFT;
                tk.AddCell(cell);

                ph = new Phrase(mgStatus, smallFont);
                cell = new PdfPCell(ph);
                cell.BorderWidth = 0.1f;
                footerRows++;
                tk.AddCell(cell);
                // Age is printed inside its label cell instead of in a cell of its own, which
                // keeps this row at five columns.
                ph = new Phrase("C. Age:" + age, tableHeader);
                cell = new PdfPCell(ph);
                cell.BorderWidth = 0.1f;
                footerRows++;
                cell.HorizontalAlignment = PdfPCell.ALIGN_LEFT;
                tk.AddCell(cell);

                ph = new Phrase("3. Nationality:  Indian/Other", contentFont);
                cell = new PdfPCell(ph);
                cell.BorderWidth = 0.1f;
                footerRows++;
                cell.Colspan = 2;
                cell.HorizontalAlignment = PdfPCell.ALIGN_LEFT;

                tk.AddCell(cell);

                ph = new Phrase(nationality, tableHeader);
                cell = new PdfPCell(ph);
                cell.BorderWidth = 0.1f;
                footerRows++;
                cell.Colspan = 3;
                cell.HorizontalAlignment = PdfPCell.ALIGN_LEFT;
                tk.AddCell(cell);

                // From here the sixth column is free again, so this row is 5 columns of text plus
                // 1 column for the fixed "Resident Individual" answer.
                stat = "4. Status:  Please Tick Resident Individual/Non-Resident/Foreign National [Passport copy mandatory for NRIs and Foreign Nationals]";
                ph = new Phrase(stat, contentFont);
                cell = new PdfPCell(ph);
                cell.BorderWidth = 0.1f;
                footerRows++;
                cell.Colspan = 5;
                cell.HorizontalAlignment = PdfPCell.ALIGN_LEFT;
                tk.AddCell(cell);

                ph = new Phrase("Resident Individual", tableHeader);
                cell = new PdfPCell(ph);
                cell.BorderWidth = 0.1f;
                footerRows++;
                cell.Colspan = 1;
                tk.AddCell(cell);

                // The PAN row is label 1 + value 2 + note 3 = 6 columns.
                ph = new Phrase("5. PAN", contentFont);
                cell = new PdfPCell(ph);
                cell.BorderWidth = 0.1f;
                footerRows++;
                cell.HorizontalAlignment = PdfPCell.ALIGN_LEFT;
                tk.AddCell(cell);

                ph = new Phrase(pan, tableHeader);
                cell = new PdfPCell(ph);
                cell.BorderWidth = 0.1f;
                cell.Colspan = 2;
                cell.HorizontalAlignment = PdfPCell.ALIGN_LEFT;
                tk.AddCell(cell);

                ph = new Phrase("[Please enclose a Duly Attested coy of your PAN Card]", contentFont);
                cell = new PdfPCell(ph);
                cell.BorderWidth = 0.1f;
                footerRows++;
                cell.Colspan = 3;
                cell.HorizontalAlignment = PdfPCell.ALIGN_LEFT;
                tk.AddCell(cell);

                stat = "Unique Identification Number UID/Adhar, if any";
                ph = new Phrase(stat, contentFont);
                cell = new PdfPCell(ph);
                cell.BorderWidth = 0.1f;
                footerRows++;
                cell.Colspan = 3;
                cell.HorizontalAlignment = PdfPCell.ALIGN_LEFT;
                tk.AddCell(cell);

                // The Adhar label and value take half the row each.
                ph = new Phrase(adhar, tableHeader);
                cell = new PdfPCell(ph);
                cell.BorderWidth = 0.1f;
                cell.Colspan = 3;
                cell.HorizontalAlignment = PdfPCell.ALIGN_LEFT;
                tk.AddCell(cell);

                stat = "6. Proof of Identity submitted for PAN exempt cases [Please Tick UID/Adhar, Passport, Voter Id, Driving License, Others]";
                ph = new Phrase(stat, contentFont);
                cell = new PdfPCell(ph);
                cell.BorderWidth = 0.1f;
                footerRows++;
                cell.Colspan = 5;
                cell.HorizontalAlignment = PdfPCell.ALIGN_LEFT;
                tk.AddCell(cell);

                // idProof fills the single column left over beside the 5-column question.
                ph = new Phrase(idProof, tableHeader);
                cell = new PdfPCell(ph);
                cell.BorderWidth = 0.1f;
                cell.Colspan = 1;
                cell.HorizontalAlignment = PdfPCell.ALIGN_LEFT;
                tk.AddCell(cell);

                // SPACE
                ph = new Phrase("", smallFont);
                // This borderless full-width empty cell acts as a spacer between sections.
                cell = new PdfPCell(ph);
                cell.BorderWidth = 0f;
                footerRows++;
                cell.Colspan = 6;
                cell.HorizontalAlignment = PdfPCell.ALIGN_LEFT;
                tk.AddCell(cell);

                stat = "B. Address Details [Please see guidelines given overleaf]";
                ph = new Phrase(stat, smallFont);
                cell = new PdfPCell(ph);
                cell.BorderWidth = 0.1f;
                footerRows++;
                cell.Colspan = 6;
                cell.HorizontalAlignment = PdfPCell.ALIGN_LEFT;
                cell.BackgroundColor = new BaseColor(204, 204, 204);

                tk.AddCell(cell);

                stat = "1. Address for Correspondence";
                ph = new Phrase(stat, contentFont);
                cell = new PdfPCell(ph);
                cell.BorderWidth = 0.1f;
                footerRows++;
                cell.HorizontalAlignment = PdfPCell.ALIGN_LEFT;

                // The address row is label 1 + address 3 + contact label 1 + phone 1 = 6 columns.
                tk.AddCell(cell);

                // The address parts go on separate lines. For example, adress "12 Main St", place
                // "Kovil", po "Kovil", city "Town" and pin "600001" give "12 Main St\nKovil, POST:
                // Kovil\nTown PIN:600001\n".
                stat = adress + "\n" + place + ", POST: " + po + "\n" + city + " PIN:" + pin + "\n";
                ph = new Phrase(stat, tableHeader);
                cell = new PdfPCell(ph);
                cell.BorderWidth = 0.1f;
                footerRows++;
                cell.Colspan = 3;
                cell.HorizontalAlignment = PdfPCell.ALIGN_LEFT;
                tk.AddCell(cell);

                ph = new Phrase("2. Contact Details", contentFont);
                cell = new PdfPCell(ph);
                cell.BorderWidth = 0.1f;
                footerRows++;
                cell.HorizontalAlignment = PdfPCell.ALIGN_LEFT;
                tk.AddCell(cell);

                // Phone and mobile are stacked in one narrow cell with short prefixes.
                stat = "Ph:" + phone + "\nMb:" + mobile;
                ph = new Phrase(stat, tableHeader);
                cell = new PdfPCell(ph);
                cell.BorderWidth = 0.1f;
                footerRows++;
                cell.Colspan = 1;
                cell.HorizontalAlignment = PdfPCell.ALIGN_LEFT;
                tk.AddCell(cell);

                // The long list of documents uses the small 8 pt italic font so that it fits in
                // one full-width cell.
                stat = "3. Proof of Address to be provided by Applicant.  Please submit ANY ONE of the following valid Documents & Tick against the document attached (i)Passport, (ii)Ration card, (iii)Registered Lease/Sale Agreement of Residentce, (iv)Voter Id, (v)Driving License, (vi)*Latest Bank A/c or Passbook, (vii)*Latest Telephone Bill [of Land Line only], (viii)*Latest Electricity Bill,(ix)*Latest Gas Bill, (x)UID/Adhar, (xi)Others                                  *Not more than 3 months old.";
                ph = new Phrase(stat, addrFont);
                cell = new PdfPCell(ph);
                cell.BorderWidth = 0.1f;
                footerRows++;
                cell.Colspan = 6;
                cell.HorizontalAlignment = PdfPCell.ALIGN_LEFT;
                tk.AddCell(cell);

                // Label 4 + expiry value 2 makes up the row.
                stat = "Validity of Expiry Date of Proof of Address Submitted [dd/mm/yyyy]";
                ph = new Phrase(stat, contentFont);
                cell = new PdfPCell(ph);
                cell.BorderWidth = 0.1f;
                footerRows++;
                cell.Colspan = 4;
                cell.HorizontalAlignment = PdfPCell.ALIGN_LEFT;

                tk.AddCell(cell);

                ph = new Phrase(expiry, tableHeader);
                cell = new PdfPCell(ph);
                cell.BorderWidth = 0.1f;
                footerRows++;
                cell.Colspan = 2;
                cell.HorizontalAlignment = PdfPCell.ALIGN_LEFT;
                tk.AddCell(cell);

                stat = "4. Permanent Address of Resident Applicant if different from above B1 OR Overseas Address (mandatory) for Non-Resident Applicant";
                // With no loan, the permanent-address question gets a full row, and a row of four
                // blank lines leaves room to write. With a loan, the question shares its row with
                // the shaded loan heading, and an empty half cell sits beside pawnDetails, so both
                // branches add whole 6-column rows.
                if (loanNo.Equals("")) {
                    ph = new Phrase(stat, addrFont);
                    cell = new PdfPCell(ph);
                    cell.Colspan = 6;
                    cell.BorderWidth = 0.1f;
                    footerRows++;
                    cell.HorizontalAlignment = PdfPCell.ALIGN_LEFT;
                    tk.AddCell(cell);

                    ph = new Phrase("\n\n\n\n", tableHeader);
                    cell = new PdfPCell(ph);
                    cell.BorderWidth = 0.1f;
                    cell.Colspan = 6;
                    cell.HorizontalAlignment = PdfPCell.ALIGN_LEFT;
                    tk.AddCell(cell);

                }
                else {
                    ph = new Phrase(stat, addrFont);
                    cell = new PdfPCell(ph);
                    cell.Colspan = 3;
                    cell.BorderWidth = 0.1f;
                    footerRows++;
                    cell.HorizontalAlignment = PdfPCell.ALIGN_LEFT;
                    tk.AddCell(cell);

                    stat = "[Loan Details] Loan No:" + loanNo;
                    ph = new Phrase(stat, smallFont);
                    cell = new PdfPCell(ph);
                    cell.BorderWidth = 0.1f;
                    cell.BackgroundColor = new BaseColor(204, 204, 204);
                    cell.Colspan = 3;
                    cell.HorizontalAlignment = PdfPCell.ALIGN_LEFT;
                    tk.AddCell(cell);

                    ph = new Phrase("", tableHeader);
                    cell = new PdfPCell(ph);
                    cell.BorderWidth = 0.1f;
                    cell.Colspan = 3;
                    cell.HorizontalAlignment = PdfPCell.ALIGN_LEFT;
                    tk.AddCell(cell);

                    ph = new Phrase(pawnDetails, tableHeader);
                    cell = new PdfPCell(ph);
                    cell.BorderWidth = 0.1f;
                    cell.Colspan = 3;
                    cell.HorizontalAlignment = PdfPCell.ALIGN_LEFT;
                    tk.AddCell(cell);

                }

                // This second proof-of-address block goes with the permanent address. Its expiry
                // value cell is left empty to be filled in by hand.
                stat = "5. Proof of Address to be provided by Applicant.  Please submit ANY ONE of the following valid Documents & Tick against the document attached  (i)Passport, (ii)Ration card, (iii)Registered Lease/Sale Agreement of Residentce, (iv)Voter Id, (v)Driving License, (vi)*Latest Bank A/c or Passbook, (vii)*Latest Telephone Bill [of Land Line only], (viii)*Latest Electricity Bill,(ix)*Latest Gas Bill, (x)UID/Adhar, (xi)Others                                  *Not more than 3 months old.";
                ph = new Phrase(stat, addrFont);
                cell = new PdfPCell(ph);
                cell.BorderWidth = 0.1f;
                footerRows++;
                cell.Colspan = 6;
                cell.HorizontalAlignment = PdfPCell.ALIGN_LEFT;
                tk.AddCell(cell);

                stat = "Validity of Expiry Date of Proof of Address Submitted [dd/mm/yyyy]";
                ph = new Phrase(stat, contentFont);
                cell = new PdfPCell(ph);
                cell.BorderWidth = 0.1f;
                footerRows++;
                cell.Colspan = 4;
                cell.HorizontalAlignment = PdfPCell.ALIGN_LEFT;

                tk.AddCell(cell);

                ph = new Phrase("", smallFont);
                cell = new PdfPCell(ph);
                cell.BorderWidth = 0.1f;
                footerRows++;
                cell.Colspan = 2;
                cell.HorizontalAlignment = PdfPCell.ALIGN_LEFT;
                tk.AddCell(cell);

                // SPACE
                ph = new Phrase("", smallFont);
                cell = new PdfPCell(ph);
                cell.BorderWidth = 0f;
                footerRows++;
                cell.Colspan = 6;
                cell.HorizontalAlignment = PdfPCell.ALIGN_LEFT;
                tk.AddCell(cell);

                stat = "C. Other Details [Please see guidelines given overleaf]";
                ph = new Phrase(stat, smallFont);
                cell = new PdfPCell(ph);
                cell.BorderWidth = 0.1f;
                footerRows++;
                cell.Colspan = 6;
                cell.HorizontalAlignment = PdfPCell.ALIGN_LEFT;
                cell.BackgroundColor = new BaseColor(204, 204, 204);
                tk.AddCell(cell);
                // The income, "OR" and net-worth cells keep only their left and right borders, so
                // the three rows read as one boxed area. The top border comes from the heading
                // above and the bottom border from the occupation cell below.
                stat = "1. Gross Annual Income Details [Please Tick (i)Below 1 Lakh (ii)1-5 Lakh](iii)5-10 Lakh (iv)10-25 Lakh (v)>25 Lakhs]]]";
                ph = new Phrase(stat, contentFont);
                cell = new PdfPCell(ph);
                cell.Colspan = 6;
                cell.BorderWidth = 0f;
                cell.BorderWidthLeft = 0.1f;
                cell.BorderWidthRight = 0.1f;
                tk.AddCell(cell);
                footerRows++;

                ph = new Phrase("OR", tableHeader);
                cell = new PdfPCell(ph);
                cell.BorderWidth = 0f;
                cell.HorizontalAlignment = 1;      //0=Left, 1=Centre, 2=Right
                cell.Colspan = 6;
                cell.BorderWidthLeft = 0.1f;
                cell.BorderWidthRight = 0.1f;
                tk.AddCell(cell);

                stat = "Net Worth in Rs                                   as on Date[dd/mm/yyyy]";
                ph = new Phrase(stat, contentFont);
                cell = new PdfPCell(ph);
                cell.Colspan = 6;
                cell.BorderWidth = 0f;
                cell.BorderWidthLeft = 0.1f;
                cell.BorderWidthRight = 0.1f;
                tk.AddCell(cell);

                // The occupation list is long, so it uses the 8 pt address font, as the proof
                // lists above do.
                stat = "2. Occupation Details [Please Tick anyone & give brief details]  (i)Private Sector Service (ii)Public Sector (iii)Govt Service (iv)Business (v)Professional (vi)Agriculturalist (vii)Retired (viii)Housewife (ix)Student (x)Forex Dealer (xi)Others [Please specify]";
                ph = new Phrase(stat, addrFont);
                cell = new PdfPCell(ph);
                cell.Colspan = 6;
                cell.BorderWidth = 0.1f;
                tk.AddCell(cell);

                stat = "3. Please Tick if Applicable  (i)Politically Exposed Person  (ii)Related to Politically Exposed Person";
                ph = new Phrase(stat, contentFont);
                cell = new PdfPCell(ph);
                cell.Colspan = 6;
                cell.BorderWidth = 0.1f;
                tk.AddCell(cell);

                stat = "For definition of PEP, Please refer definition overleaf";
                ph = new Phrase(stat, contentFont);
                cell = new PdfPCell(ph);
                cell.Colspan = 6;
                cell.BorderWidth = 0.1f;
                tk.AddCell(cell);

                stat = "4. Any other Information";
                ph = new Phrase(stat, contentFont);
                cell = new PdfPCell(ph);
                cell.Colspan = 6;
                cell.BorderWidth = 0.1f;
                tk.AddCell(cell);

                // Borderless spacer row before the declaration.
                ph = new Phrase("", tableHeader);
                cell = new PdfPCell(ph);
                cell.BorderWidth = 0f;
                footerRows++;
                cell.Colspan = 6;
                cell.HorizontalAlignment = PdfPCell.ALIGN_LEFT;
                tk.AddCell(cell);

                // The declaration heading takes 4 columns and the signature heading 2. The rows
                // below keep this 4 + 2 split so the signature box sits under its heading.
                ph = new Phrase("DECLARATION", tableHeader);
                cell = new PdfPCell(ph);
                cell.BorderWidth = 0.1f;
                footerRows++;
                cell.Colspan = 4;
                cell.HorizontalAlignment = 1;
                cell.BackgroundColor = new BaseColor(204, 204, 204);
                tk.AddCell(cell);

                ph = new Phrase("SIGNATURE OF APPLICANT", tableHeader);
                cell = new PdfPCell(ph);
                cell.BorderWidth = 0.1f;
                footerRows++;
                cell.Colspan = 2;
                cell.HorizontalAlignment = 1;
                cell.BackgroundColor = new BaseColor(204, 204, 204);
                tk.AddCell(cell);

                // The run of spaces after Place: and Date: leaves room to write by hand.
                stat = "I hereby declare that the details furnished above are true and correct to the best of knowledge and belief I undertake to inform you any changes therein immediately.  In case any of the information is found to be false or untrue or misleading or misrepresenting, I am/we are aware that I/we may be held liable for it.\nPlace:                                                    Date:                        ";
                ph = new Phrase(stat, addrFont);
                cell = new PdfPCell(ph);
                footerRows++;
                cell.Colspan = 4;
                cell.BorderWidth = 0.1f;
                tk.AddCell(cell);

                // This empty cell keeps the default border and becomes the box for the applicant's
                // signature.
                ph = new Phrase("", smallFont);
                cell = new PdfPCell(ph);
                cell.Colspan = 2;
                tk.AddCell(cell);

                // The office block starts with a 4-column heading, so its first row is completed
                // by the 2-column IPV cell.
                ph = new Phrase("FOR OFFICE USE ONLY", smallFont);
                cell = new PdfPCell(ph);
                cell.BorderWidth = 0.1f;
                footerRows++;
                cell.Colspan = 4;
                cell.HorizontalAlignment = 1;
                cell.BackgroundColor = new BaseColor(204, 204, 204);
                tk.AddCell(cell);

                stat = "IPV Done [ ] on [dd/mm/yyyy]";
                ph = new Phrase(stat, normalFont);
                footerRows++;
                cell = new PdfPCell(ph);
                cell.Colspan = 2;
                tk.AddCell(cell);

                // The last two rows are each made of three 2-column cells, so the table ends on a
                // complete row.
                stat = "AMC/Intermediary Name or Code\n\n\n";
                ph = new Phrase(stat, contentFont);
                footerRows++;
                cell = new PdfPCell(ph);
                cell.Colspan = 2;
                tk.AddCell(cell);

                ph = new Phrase("", contentFont);
                cell = new PdfPCell(ph);
                cell.Colspan = 2;
                tk.AddCell(cell);

                ph = new Phrase("", contentFont);
                cell = new PdfPCell(ph);
                cell.Colspan = 2;
                tk.AddCell(cell);

                stat = "[ ] Originals Verified [Self certified document copies received]   [ ] Attested True copies of documents received  Main Intermediary";
                ph = new Phrase(stat, addrFont);
                footerRows++;
                cell = new PdfPCell(ph);
                cell.Colspan = 2;
                tk.AddCell(cell);

                // The same seal text is added twice, once for each of the last two columns.
                stat = "Seal/Stamp of the Intermediary should contain Staff Name, Designation, Name of the Organisation, Signature, Date";
                ph = new Phrase(stat, addrFont);
                cell = new PdfPCell(ph);
                cell.Colspan = 2;
                tk.AddCell(cell);

                ph = new Phrase(stat, addrFont);
                cell = new PdfPCell(ph);
                cell.Colspan = 2;
                tk.AddCell(cell);

                // The whole form is added as one table. If it runs past the bottom margin, iText
                // carries it onto a further page, and the page event draws the header and footer
                // on each page.
                document.Add(tk);

                // Closing the document writes out the remaining PDF content. After this the table
                // can no longer change.
                document.Close();
                pdfFile.Close(); // iTextSharp.LGPLv2.Core's Close leaves the file open (the next report fails).

                mainPgbar.Value = 199;

                // The saved PDF path is started as a process so it opens for viewing or printing.
                // If this fails, the outer catch reports it.
                System.Diagnostics.Process proc = new System.Diagnostics.Process();
                System.Diagnostics.ProcessStartInfo info = new System.Diagnostics.ProcessStartInfo(@prPath + @"KYCform.pdf");
                proc.StartInfo = info;
                proc.Start();
            }
            catch (System.Exception er) {
                // The message is chosen by searching the exception text. A locked file is checked
                // first, then access-rights errors, and any other error shows the full exception
                // text.
                if (er.ToString().Contains("used by another process")) {
                    MessageBox.Show("Close Open Document..", "Print Screen Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                if (er.ToString().Contains("required privilege") || er.ToString().Contains("UnauthorizedAccess")) {
                    MessageBox.Show("Change Printing Media to E/F Drive..\n[Settings->Printer Settings]", "Drive Access Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else {
                    MessageBox.Show(er.ToString());
                }
            }

            // The bar is hidden after success or after a handled error. The early return when the
            // file cannot be created leaves this line unreached.
            mainPgbar.Visible = false;
        }

        /// <summary>
        /// This runs on every edit but acts only after the form has loaded, when the trimmed Adhar
        /// text is 12 or more characters and no proof number has been entered. For example, typing
        /// the twelfth digit of "123412341234" sets the proof type and copies the number. After
        /// that txtProofNo is no longer empty, so later edits leave it alone. The copied text is
        /// the untrimmed Adhar text.
        /// </summary>
        private void txtAdhar_TextChanged(object sender, EventArgs e) {
            if (formLoaded && txtAdhar.Text.Trim().Length > 11 && txtProofNo.Text.Trim().Equals("")) {
                cmbProof.Text = "Adhar Card";
                txtProofNo.Text = txtAdhar.Text;
            }
        }

        /// <summary>
        /// Any exception from the webcam is swallowed, so a press with no working camera simply
        /// does nothing visible.
        /// </summary>
        private void btnStart5_Click(object sender, EventArgs e) {
            try {
                webcam.Start();
            }
            catch (Exception) {
            }
        }

        /// <summary>
        /// Errors while stopping are ignored in the same way as Start.
        /// </summary>
        private void btnStop5_Click(object sender, EventArgs e) {
            try {
                webcam.Stop();
            }
            catch (Exception) {
            }
        }

        /// <summary>
        /// Errors while continuing are ignored in the same way.
        /// </summary>
        private void btnContinue5_Click(object sender, EventArgs e) {
            try {
                webcam.Continue();
            }
            catch (Exception) {
            }
        }

        /// <summary>
        /// The live frame goes into the first empty slot, in the order imgCapture, imgCapture2,
        /// imgCapture3, imgCapture4. Once all four hold an image, further clicks change nothing. If
        /// imgVideo has no image, the slot stays null, and the next click tries the same slot
        /// again.
        /// </summary>
        private void bntCapture5_Click(object sender, EventArgs e) {
            try {
                if (imgCapture.Image == null) {
                    imgCapture.Image = imgVideo.Image;
                }
                else
                if (imgCapture2.Image == null) {
                    imgCapture2.Image = imgVideo.Image;
                }
                else
                if (imgCapture3.Image == null) {
                    imgCapture3.Image = imgVideo.Image;
                }
                else
                if (imgCapture4.Image == null) {
                    imgCapture4.Image = imgVideo.Image;
                }
            }
            catch (Exception) {
            }
        }

        /// <summary>
        /// Clearing every slot and the live picture means the next capture goes into imgCapture
        /// again.
        /// </summary>
        private void bntClear5_Click(object sender, EventArgs e) {
            try {
                imgCapture.Image = null;
                imgCapture2.Image = null;
                imgCapture3.Image = null;
                imgCapture4.Image = null;
                imgVideo.Image = null;
            }
            catch (Exception) {
            }
        }

    }
}
