namespace ValsaTor
{
    public partial class MoneyLending : System.Windows.Forms.Form
    {
        /// <summary>
        /// Writes a KYC form for one customer to printMedia + "KYCform.pdf" and opens it. The form
        /// is a single six-column table. Every argument is printed as given, and the only one that
        /// changes the layout is loanNo. A null loanNo, thirdLine or DbModule.dealsIn throws on its
        /// Equals call, and the outer catch reports it.
        /// </summary>
        private void printKYC(string custNo, string custName, string guardian, string sex, string age, string mgStatus, string nationality, string pan, string adhar, string idProof, string expiry, string adress, string place, string po, string pin, string city, string fstate, string phone, string mobile, string income, string job, string loanNo, string pawnDetails)
        {
            // The bar goes from 25 to 75 to 199 out of 200, and is then hidden.
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
            iTextSharp.text.Font cFont2 = null;
            iTextSharp.text.Font handleFont = null;
            iTextSharp.text.Font headerTblFont = null;
            iTextSharp.text.Font captionFine = null;
            int p = 0;
            string IdName1 = "", IdName2 = "", IdValue1 = "";
            iTextSharp.text.Font caption = null;
            // A4 is 595 x 842 pt. Margins of 50 pt (≈ 17.6 mm) on the left, right and top and 35
            // pt at the bottom leave 495 pt of width for the table.
            iTextSharp.text.Document docu = new iTextSharp.text.Document(iTextSharp.text.PageSize.A4, 50, 50, 50, 35);
            // A missing or non-integer setting throws on the first failing line, and the exception
            // is swallowed. Any font not yet assigned here stays null for the rest of the method.
            try
            {
                var baseColor = getForeColor(int.Parse(System.Configuration.ConfigurationManager.AppSettings["pdfCompanyColor"]));
                handleFont = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, int.Parse(System.Configuration.ConfigurationManager.AppSettings["pdfCompanyFontSize"]), iTextSharp.text.Font.BOLD, baseColor);
                baseColor = getForeColor(int.Parse(System.Configuration.ConfigurationManager.AppSettings["pdf2ndLineColor"]));
                iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, int.Parse(System.Configuration.ConfigurationManager.AppSettings["pdf2ndLineFontSize"]), iTextSharp.text.Font.BOLD, baseColor);
                var reportContentBold = System.Configuration.ConfigurationManager.AppSettings["reportContentBold"];
                var reportContentSize = int.Parse(System.Configuration.ConfigurationManager.AppSettings["reportContentSize"].ToString());
                baseColor = getForeColor(int.Parse(System.Configuration.ConfigurationManager.AppSettings["pdfReportContentColor"]));
                // Only the exact value "1" makes the content font bold. Any other value gives
                // normal weight.
                cFont2 = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, reportContentSize, reportContentBold.Equals("1") ? iTextSharp.text.Font.BOLD : iTextSharp.text.Font.NORMAL, baseColor);
                headerTblFont = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, reportContentSize, iTextSharp.text.Font.BOLD);
                captionFine = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, 9F, iTextSharp.text.Font.ITALIC);
                caption = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, 8F, iTextSharp.text.Font.ITALIC);

            }
            catch (System.Exception) { };
            var catchHead = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, 0F);
            var titleL1 = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, 15F, iTextSharp.text.Font.BOLD);
            var index = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, 10F, iTextSharp.text.Font.NORMAL);
            iTextSharp.text.Font titLik = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, 12F, iTextSharp.text.Font.BOLD);
            var titL = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, 10F, iTextSharp.text.Font.UNDERLINE);
            var printDtCaptionFont = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, 9F, iTextSharp.text.Font.NORMAL);
            var signCaptionFont = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, 9F, iTextSharp.text.Font.BOLD);
            var IpAdressFont = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, 8F, iTextSharp.text.Font.NORMAL);
            try
            {
                // The bar only advances to 75 if all these settings parse.
                var lineWork = int.Parse(System.Configuration.ConfigurationManager.AppSettings["linesBetweenHeaderBody"]);
                var printHeader = int.Parse(System.Configuration.ConfigurationManager.AppSettings["printHeader"]);
                var cLogoAllow = System.Configuration.ConfigurationManager.AppSettings["showCustomerLogo"];
                mainPgbar.Value = 75;
            }
            catch (System.Exception)
            {
            }
            try
            {
                var companyName = DbModule.companyName;
                var secondLine = DbModule.secondLine;
                var thirdLine = DbModule.thirdLine;
                var zeroLine = DbModule.zeroLine;
                var printMedia = System.Configuration.ConfigurationManager.AppSettings["printingMedia"];
                iTextSharp.text.pdf.PdfWriter writer = null;
                System.IO.FileStream pdfFile = null;
                try
                {
                    // FileMode.Create overwrites a previous KYCform.pdf. printMedia is
                    // concatenated directly, so it must end with a path separator, or the file
                    // name merges with the folder name.
                    writer = iTextSharp.text.pdf.PdfWriter.GetInstance(docu, pdfFile = new System.IO.FileStream(printMedia + "KYCform.pdf", System.IO.FileMode.Create));
                    TwoColumnHeaderFooter headerFooterPage;
                    headerFooterPage = new TwoColumnHeaderFooter();
                    // The page event is attached before Open, so the first page already goes
                    // through the header/footer handler.
                    writer.PageEvent = headerFooterPage;
                    docu.Open();
                }
                catch (System.Exception drv)
                {
                    IdName1 = "Avoid C Drive/CD Drive as Printing Media..[See Printer Settings->Printing Media]";
                    System.Windows.Forms.MessageBox.Show(drv.ToString().Contains("privilege") ? IdName1 : (drv.Message.ToString() + " " + printMedia + " [To Change this, See Printer Settings->Printing Media]"), "Drive Error!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    // Returns before any table is built, so no partial PDF is opened.
                    return;
                }
                // Each row's Colspans must add up to 6, or the leftover cells wrap into the next
                // row and misalign everything after them. The only exception is the four rows
                // under the Rowspan = 5 cell.
                var table1 = new iTextSharp.text.pdf.PdfPTable(6);
                table1.WidthPercentage = 100f;
                iTextSharp.text.pdf.PdfPCell cell;
                // These widths are relative. They total 15.75, so on the 495 pt content width the
                // first column is 495 * 2.75 / 15.75 ≈ 86.4 pt and a 2.5 column is ≈ 78.6 pt.
                table1.SetWidths(new float[] { 2.75F, 2.75F, 2.5F, 2.75F, 2.5F, 2.5F });
                table1.SpacingBefore = 4;

                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("Client/Customer No:" + custNo, titLik));
                cell.BorderWidth = 0;
                p++;
                cell.Colspan = 6;
                // This is right-aligned, using the codes listed on the company-name cell below.
                cell.HorizontalAlignment = 2;
                table1.AddCell(cell);
                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(companyName, handleFont));
                cell.BorderWidth = 0.1f;
                p++;
                cell.Colspan = 6;
                cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                table1.AddCell(cell);
                // No Rowspan on these two cells: iTextSharp.LGPLv2.Core fails on rows spanned past
                // the full-width rows that follow.
                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("Know Your Client [KYC]", titLik));
                cell.BorderWidth = 0.1f;
                cell.Colspan = 3;
                table1.AddCell(cell);
                IdName1 = secondLine;
                // "NA" is the marker for an unused company line, and that line is left out rather
                // than printed.
                if (!thirdLine.Equals("NA"))
                {
                    IdName1 += "\n" + thirdLine;
                }
                if (!DbModule.dealsIn.Equals("NA"))
                {
                    IdName1 += "\n" + "[" + DbModule.dealsIn + "]";
                }
                IdName1 += "\n" + IdName2 + ":" + IdValue1;
                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(IdName1, cFont2));
                cell.BorderWidth = 0.1f;
                cell.Colspan = 3;
                table1.AddCell(cell);
                IdName1 = "Identity Details [Please see guidelines given overleaf]";
                p++;
                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(IdName1, headerTblFont));
                cell.BorderWidth = 0.1f;
                cell.Colspan = 6;
                // This light grey marks section headers. The same colour is used for every header
                // band below.
                cell.BackgroundColor = new iTextSharp.text.BaseColor(204, 204, 204);
                table1.AddCell(cell);
                IdName1 = "1. Name of Applicant [As appearing in supporting Identifiction Document]";
                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(IdName1, captionFine));
                cell.BorderWidth = 0.1f;
                p++;
                cell.Colspan = 5;
                table1.AddCell(cell);
                // This empty cell spans five rows: this one plus Name, Father's/Spouse's Name,
                // Gender and Nationality. It holds column 6 of those rows, so each of the four
                // rows below adds up to only 5 columns. If a row is added to or removed from that
                // block, change Rowspan to match, or later cells shift one column.
                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("", headerTblFont));
                cell.BorderWidth = 0.1f;
                cell.Rowspan = 5;
                table1.AddCell(cell);
                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("Name", captionFine));
                cell.BorderWidth = 0.1f;
                p++;
                table1.AddCell(cell);
                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(custName, headerTblFont));
                cell.BorderWidth = 0.1f;
                p++;
                cell.Colspan = 4;
                table1.AddCell(cell);
                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("Father's/Spouse's Name", captionFine));
                cell.BorderWidth = 0.1f;
                table1.AddCell(cell);
                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(guardian, headerTblFont));
                cell.BorderWidth = 0.1f;
                p++;
                cell.Colspan = 4;
                table1.AddCell(cell);
                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("2. Gender:  Male/Female", captionFine));
                cell.BorderWidth = 0.1f;
                p++;
                table1.AddCell(cell);
                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(sex, headerTblFont));
                cell.BorderWidth = 0.1f;
                p++;
                table1.AddCell(cell);
                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("B. Marital Status: Single/Married", captionFine));
                cell.BorderWidth = 0.1f;
                p++;
                table1.AddCell(cell);
                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(mgStatus, headerTblFont));
                cell.BorderWidth = 0.1f;
                p++;
                table1.AddCell(cell);
                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("C. Age:" + age, signCaptionFont));
                cell.BorderWidth = 0.1f;
                p++;
                table1.AddCell(cell);
                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("3. Nationality:  Indian/Other", captionFine));
                cell.BorderWidth = 0.1f;
                p++;
                cell.Colspan = 2;
                table1.AddCell(cell);
                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(nationality, signCaptionFont));
                cell.BorderWidth = 0.1f;
                p++;
                cell.Colspan = 3;
                table1.AddCell(cell);
                IdName1 = "4. Status:  Please Tick Resident Individual/Non-Resident/Foreign National [Passport copy mandatory for NRIs and Foreign Nationals]";
                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(IdName1, captionFine));
                cell.BorderWidth = 0.1f;
                p++;
                cell.Colspan = 5;
                table1.AddCell(cell);
                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("Resident Individual", signCaptionFont));
                cell.BorderWidth = 0.1f;
                p++;
                cell.Colspan = 1;
                table1.AddCell(cell);
                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("5. PAN", captionFine));
                cell.BorderWidth = 0.1f;
                p++;
                table1.AddCell(cell);
                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(pan, signCaptionFont));
                cell.BorderWidth = 0.1f;
                cell.Colspan = 2;
                table1.AddCell(cell);
                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("[Please enclose a Duly Attested coy of your PAN Card]", captionFine));
                cell.BorderWidth = 0.1f;
                p++;
                cell.Colspan = 3;
                table1.AddCell(cell);
                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("Unique Identification Number UID/Adhar, if any", captionFine));
                cell.BorderWidth = 0.1f;
                p++;
                cell.Colspan = 3;
                table1.AddCell(cell);
                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(adhar, signCaptionFont));
                cell.BorderWidth = 0.1f;
                cell.Colspan = 3;
                table1.AddCell(cell);
                IdName1 = "6. Proof of Identity submitted for PAN exempt cases [Please Tick UID/Adhar, Passport, Voter Id, Driving License, Others]";
                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(IdName1, captionFine));
                cell.BorderWidth = 0.1f;
                p++;
                cell.Colspan = 5;
                table1.AddCell(cell);
                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(idProof, signCaptionFont));
                cell.BorderWidth = 0.1f;
                cell.Colspan = 1;
                table1.AddCell(cell);
                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("", headerTblFont));
                cell.BorderWidth = 0;
                p++;
                cell.Colspan = 6;
                table1.AddCell(cell);
                IdName1 = "B. Address Details [Please see guidelines given overleaf]";
                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(IdName1, headerTblFont));
                cell.BorderWidth = 0.1f;
                p++;
                cell.Colspan = 6;
                cell.BackgroundColor = new iTextSharp.text.BaseColor(204, 204, 204);
                table1.AddCell(cell);

                IdName1 = "1. Address for Correspondence";
                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(IdName1, captionFine));
                cell.BorderWidth = 0.1f;
                p++;
                table1.AddCell(cell);
                // This yields four lines: the street address, then "place, POST: po", then "city
                // PIN:pin", then a trailing newline that gives the cell some extra height.
                IdName1 = adress + "\n" + place + ", POST: " + po + "\n" + city
                    + " PIN:" + pin + "\n";
                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(IdName1, signCaptionFont));
                cell.BorderWidth = 0.1f;
                p++;
                cell.Colspan = 3;
                table1.AddCell(cell);
                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("2. Contact Details", captionFine));
                cell.BorderWidth = 0.1f;
                p++;
                table1.AddCell(cell);
                IdName1 = "Ph:" + phone + "\n" + "Mb:" + mobile;
                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(IdName1, signCaptionFont));
                cell.BorderWidth = 0.1f;
                p++;
                cell.Colspan = 1;
                table1.AddCell(cell);
                IdName1 = "3. Proof of Address to be provided by Applicant.  Please submit ANY ONE of the following valid Documents & Tick against the document attached (i)Passport, (ii)Ration card, (iii)Registered Lease/Sale Agreement of Residentce, (iv)Voter Id, (v)Driving License, (vi)*Latest Bank A/c or Passbook, (vii)*Latest Telephone Bill [of Land Line only], (viii)*Latest Electricity Bill,(ix)*Latest Gas Bill, (x)UID/Adhar, (xi)Others" + "                                  *Not more than 3 months old.";
                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(IdName1, caption));
                cell.BorderWidth = 0.1f;
                p++;
                cell.Colspan = 6;
                table1.AddCell(cell);
                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("Validity of Expiry Date of Proof of Address Submitted [dd/mm/yyyy]", captionFine));
                cell.BorderWidth = 0.1f;
                p++;
                cell.Colspan = 4;
                table1.AddCell(cell);
                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(expiry, signCaptionFont));
                cell.BorderWidth = 0.1f;
                p++;
                cell.Colspan = 2;
                table1.AddCell(cell);
                IdName1 = "4. Permanent Address of Resident Applicant if different from above B1 OR Overseas Address (mandatory) for Non-Resident Applicant";
                // An empty loanNo prints the blank permanent-address box across the full width.
                // Otherwise that box shrinks to 3 columns, and the loan number and pawnDetails
                // fill the other 3 columns of two rows.
                if (loanNo.Equals(""))
                {
                    cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(IdName1, caption));
                    cell.Colspan = 6;
                    cell.BorderWidth = 0.1f;
                    p++;
                    table1.AddCell(cell);
                    // The newlines give the blank box room for a handwritten address.
                    cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("\n\n\n\n", signCaptionFont));
                    cell.BorderWidth = 0.1f;
                    cell.Colspan = 6;
                    table1.AddCell(cell);
                }
                else
                {
                    cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(IdName1, caption));
                    cell.Colspan = 3;
                    cell.BorderWidth = 0.1f;
                    p++;
                    table1.AddCell(cell);
                    IdName1 = "[Loan Details] " + "Loan No:" + loanNo;
                    cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(IdName1, headerTblFont));
                    cell.BorderWidth = 0.1f;
                    cell.BackgroundColor = new iTextSharp.text.BaseColor(204, 204, 204);
                    cell.Colspan = 3;
                    table1.AddCell(cell);
                    // This empty cell sits beneath the long label so that the pawnDetails cell
                    // stays in columns 4–6.
                    cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("", signCaptionFont));
                    cell.BorderWidth = 0.1f;
                    cell.Colspan = 3;
                    table1.AddCell(cell);
                    cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(pawnDetails, signCaptionFont));
                    cell.BorderWidth = 0.1f;
                    cell.Colspan = 3;
                    table1.AddCell(cell);
                }
                IdName1 = "5. Proof of Address to be provided by Applicant.  Please submit ANY ONE of the following valid Documents & Tick against the document attached  (i)Passport, (ii)Ration card, (iii)Registered Lease/Sale Agreement of Residentce, (iv)Voter Id, (v)Driving License, (vi)*Latest Bank A/c or Passbook, (vii)*Latest Telephone Bill [of Land Line only], (viii)*Latest Electricity Bill,(ix)*Latest Gas Bill, (x)UID/Adhar, (xi)Others" + "                                  *Not more than 3 months old.";
                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(IdName1, caption));
                cell.BorderWidth = 0.1f;
                p++;
                cell.Colspan = 6;
                table1.AddCell(cell);
                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("Validity of Expiry Date of Proof of Address Submitted [dd/mm/yyyy]", captionFine));
                cell.BorderWidth = 0.1f;
                p++;
                cell.Colspan = 4;
                table1.AddCell(cell);
                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("", headerTblFont));
                cell.BorderWidth = 0.1f;
                p++;
                cell.Colspan = 2;
                table1.AddCell(cell);
                // This borderless full-width empty row leaves a gap between the address and
                // other-details sections.
                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("", headerTblFont));
                cell.BorderWidth = 0;
                p++;
                cell.Colspan = 6;
                table1.AddCell(cell);
                IdName1 = "C. Other Details [Please see guidelines given overleaf]";
                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(IdName1, headerTblFont));
                cell.BorderWidth = 0.1f;
                p++;
                cell.Colspan = 6;
                cell.BackgroundColor = new iTextSharp.text.BaseColor(204, 204, 204);
                table1.AddCell(cell);
                IdName1 = "1. Gross Annual Income Details [Please Tick (i)Below 1 Lakh (ii)1-5 Lakh](iii)5-10 Lakh (iv)10-25 Lakh (v)>25 Lakhs]]]";
                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(IdName1, captionFine));
                // The income, "OR" and net-worth rows keep only left and right borders, so the
                // three read as one boxed question.
                cell.Colspan = 6;
                cell.BorderWidth = 0;
                cell.BorderWidthLeft = 0.1f;
                cell.BorderWidthRight = 0.1f;
                table1.AddCell(cell);
                p++;
                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("OR", signCaptionFont));
                cell.BorderWidth = 0;
                cell.HorizontalAlignment = 1;
                cell.Colspan = 6;
                cell.BorderWidthLeft = 0.1f;
                cell.BorderWidthRight = 0.1f;
                table1.AddCell(cell);
                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("Net Worth in Rs                                   as on Date[dd/mm/yyyy]", captionFine));
                cell.BorderWidth = 0.1f;
                cell.Colspan = 6;
                cell.BorderWidth = 0;
                cell.BorderWidthLeft = 0.1f;
                cell.BorderWidthRight = 0.1f;
                table1.AddCell(cell);
                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("2. Occupation Details [Please Tick anyone & give brief details]  (i)Private Sector Service (ii)Public Sector (iii)Govt Service (iv)Business (v)Professional (vi)Agriculturalist (vii)Retired (viii)Housewife (ix)Student (x)Forex Dealer (xi)Others [Please specify]", caption));
                cell.Colspan = 6;
                cell.BorderWidth = 0.1f;
                table1.AddCell(cell);
                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("3. Please Tick if Applicable  (i)Politically Exposed Person  (ii)Related to Politically Exposed Person", captionFine));
                cell.Colspan = 6;
                cell.BorderWidth = 0.1f;
                table1.AddCell(cell);
                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("For definition of PEP, Please refer definition overleaf", captionFine));
                cell.Colspan = 6;
                cell.BorderWidth = 0.1f;
                table1.AddCell(cell);
                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("4. Any other Information", captionFine));
                cell.Colspan = 6;
                cell.BorderWidth = 0.1f;
                table1.AddCell(cell);
                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("", signCaptionFont));
                cell.BorderWidth = 0;
                p++;
                cell.Colspan = 6;
                table1.AddCell(cell);
                // The DECLARATION (4) and SIGNATURE (2) headers form one row. The declaration text
                // and the empty signature cell below them follow the same 4 + 2 split.
                IdName1 = "DECLARATION";
                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(IdName1, signCaptionFont));
                cell.BorderWidth = 0.1f;
                p++;
                cell.Colspan = 4;
                cell.HorizontalAlignment = 1;
                cell.BackgroundColor = new iTextSharp.text.BaseColor(204, 204, 204);
                table1.AddCell(cell);
                IdName1 = "SIGNATURE OF APPLICANT";
                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(IdName1, signCaptionFont));
                cell.BorderWidth = 0.1f;
                p++;
                cell.Colspan = 2;
                cell.HorizontalAlignment = 1;
                cell.BackgroundColor = new iTextSharp.text.BaseColor(204, 204, 204);
                table1.AddCell(cell);
                IdName1 = "I hereby declare that the details furnished above are true and correct to the best of knowledge and belief I undertake to inform you any changes therein immediately.  In case any of the information is found to be false or untrue or misleading or misrepresenting, I am/we are aware that I/we may be held liable for it.\nPlace:                                                    Date:                        ";
                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(IdName1, caption));
                p++;
                cell.Colspan = 4;
                cell.BorderWidth = 0.1f;
                table1.AddCell(cell);
                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("", headerTblFont));
                cell.Colspan = 2;
                table1.AddCell(cell);
                // FOR OFFICE USE ONLY (4) and the IPV cell (2) make one row. The next two rows are
                // 2 + 2 + 2.
                IdName1 = "FOR OFFICE USE ONLY";
                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(IdName1, headerTblFont));
                cell.BorderWidth = 0.1f;
                p++;
                cell.Colspan = 4;
                cell.HorizontalAlignment = 1;
                cell.BackgroundColor = new iTextSharp.text.BaseColor(204, 204, 204);
                table1.AddCell(cell);
                IdName1 = "IPV Done [ ] on [dd/mm/yyyy]";
                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(IdName1, cFont2));
                p++;
                cell.Colspan = 2;
                table1.AddCell(cell);
                IdName1 = "AMC/Intermediary Name or Code\n\n\n";
                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(IdName1, captionFine));
                p++;
                cell.Colspan = 2;
                table1.AddCell(cell);
                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("", captionFine));
                cell.Colspan = 2;
                table1.AddCell(cell);
                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("", captionFine));
                cell.Colspan = 2;
                table1.AddCell(cell);
                IdName1 = "[ ] Originals Verified [Self certified document copies received]   [ ] Attested True copies of documents received  Main Intermediary";
                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(IdName1, caption));
                p++;
                cell.Colspan = 2;
                table1.AddCell(cell);
                IdName1 = "Seal/Stamp of the Intermediary should contain Staff Name, Designation, Name of the Organisation, Signature, Date";
                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(IdName1, caption));
                cell.Colspan = 2;
                table1.AddCell(cell);
                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(IdName1, caption));
                cell.Colspan = 2;
                table1.AddCell(cell);

                // The table is added to the document in one piece only after every cell exists.
                // The document is closed before the file, so the PDF is complete on disk before it
                // is opened.
                docu.Add(table1);
                docu.Close();
                // iTextSharp.LGPLv2.Core closes the PDF but leaves its file open.
                pdfFile.Close();

                mainPgbar.Value = 199;
                System.Diagnostics.Process prc = new System.Diagnostics.Process();
                System.Diagnostics.ProcessStartInfo prc2 = new System.Diagnostics.ProcessStartInfo(printMedia + "KYCform.pdf");
                prc.StartInfo = prc2;
                // This starts only after both closes, so the viewer never gets a half-written
                // file.
                prc.Start();
            }
            catch (System.Exception e)
            {
                // These checks match on the exception text. A message in any other wording falls
                // through to the full exception dump in the else branch.
                if (e.ToString().Contains("used by another process"))
                {
                    System.Windows.Forms.MessageBox.Show("Close Open Document..", "Print Screen Error!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
                else if (e.ToString().Contains("required privilege") || e.ToString().Contains("UnauthorizedAccess"))
                {
                    System.Windows.Forms.MessageBox.Show("Change Printing Media to E/F Drive..\n[Settings->Printer Settings]", "Drive Access Error!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(e.ToString());
                }
            }
            // Hidden after success and after any error caught just above.
            mainPgbar.Visible = false;
        }

        /// <summary>
        /// Opens customer registration as a modal dialog. Tag is used as the return channel: it is
        /// set to "lending" before showing. If the dialog leaves Tag unchanged, nothing is loaded.
        /// Any other value is taken as the customer number.
        /// </summary>
        private void btnCustomer_Click(object sender, System.EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 5;
            try
            {
                var fp = new CustomerRegistration();
                fp.Tag = "lending";
                fp.WindowState = System.Windows.Forms.FormWindowState.Maximized;
                fp.ShowDialog();
                // A null Tag throws here. The empty catch swallows it, and the progress bar is
                // still hidden below.
                if (!fp.Tag.ToString().Equals("lending"))
                {
                    txtUcrNo.Text = fp.Tag.ToString();
                    // The selection handler is called directly, with the text box as sender, to
                    // load the returned customer.
                    cmbUcrNo_SelectedIndexChanged(txtUcrNo, e);
                }
            }
            catch (System.Exception)
            {

            }
            mainPgbar.Visible = false;
        }
    }
}
