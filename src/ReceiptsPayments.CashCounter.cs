/*
 * Backs a receipts and payments form: it frees the form's slot in CModule.displayorder on exit,
 * shows help text, reloads autocomplete captions, builds a PDF payment voucher with iTextSharp,
 * saves which accounts a category offers for payment, and posts approved payments. Reads go
 * through cmdR and writes through cmdT. The save handlers begin their transactions on the shared
 * DbModule.con and clear cmdT's parameters at the end, so one batch's numbered parameters do not
 * reach the next command. mainPgbar, given a maximum of 200, shows progress in the longer
 * handlers. The voucher is printed from the tab-0 fields, while payments are posted from the rows
 * of g7.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Configuration;
using System.Reflection;
using System.Drawing.Imaging;
using iTextSharp.text;
using iTextSharp.text.pdf;


namespace ValsaTor
{
    public partial class ReceiptsPayments : Form
    {

        #region Settings List
        private void btAdd_Click(object sender, EventArgs e)
        {

        }

        private void btClear_Click(object sender, EventArgs e)
        {
            clearControls();
        }

        private void g1_CellClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void btChange_Click(object sender, EventArgs e)
        {
            btAdd_Click(sender, e);
        }
        private void clearControls()
        {

        }

        private void btRemove_Click(object sender, EventArgs e)
        {

        }
        #endregion

        #region Nav. Buttons

        private void btnClear_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The form's Tag is split on ';' and its second field is parsed as an int. The first
        /// CModule.displayorder entry equal to it is set to 0. For example, a Tag of "x;3" zeroes
        /// the first entry holding 3. A null Tag, a missing field or a non-numeric field throws,
        /// and the empty catch swallows it.
        /// </summary>
        private void btExit_Click(object sender, EventArgs e)
        {
            //it must reset the corresponding Items(Tab Pages to NOT IN USE->0) 
            //in Array
            try
            {
                string[] qtString = this.Tag.ToString().Split(';');
                // The qtString.Length > 1 test stops the search at once when the Tag has no ';',
                // so the second field is never indexed out of range.
                for (int i = 0; i < CModule.displayorder.Length && qtString.Length > 1; i++)
                {
                    if (CModule.displayorder[i] == int.Parse(qtString[1]))
                    {
                        CModule.displayorder[i] = 0;
                        // Only the first matching slot is released; any later entry with the same
                        // value keeps it.
                        break;
                    }
                }
            }
            catch (Exception) { }

            // Close sits outside the try, so the form closes even when the Tag could not be read
            // or parsed.
            this.Close();
        }
        #endregion

        private void optReceipt1_Click(object sender, EventArgs e)
        {

        }

        private void cmbCategory_SelectedIndexChanged(object sender, EventArgs e)
        {

        }



        private void btnSearch_Click(object sender, EventArgs e)
        {

        }

        private void cmbAccount1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void txtAmount1_Enter(object sender, EventArgs e)
        {
         
        }

        private void txtAmount1_KeyPress(object sender, KeyPressEventArgs e)
        {

        }

        private void txtAmount1_Leave(object sender, EventArgs e)
        {

        }



        private void txtEntryNo2_TextChanged(object sender, EventArgs e)
        {
        }

        private void dtpFrom_ValueChanged(object sender, EventArgs e)
        {

        }





        private void btnHelp_Click(object sender, EventArgs e)
        {
            string helpstr = "I.  To Add Reciept/Payments\n" +
               "      (i).  Select Account Head\n" +
               "      (ii). Specify Reciept/Payment, Type Receipt/Voucher No, Particulars, Amount\n" +
               "      (iii). Finally Click Add\n" +
               "       Maximum 5 Nos: at a time. Follow the same step for others .\n\n" +
               "II. To Edit the Existing List\n" +
               "      (i). Click the Serial No: in the List, Make Changes\n" +
               "      (ii). Finally Click Edit.\n\n" +
               "III. To Remove the Existing list\n" +
               "       (i). Click the Serial No: in the List\n" +
               "      (ii). Finally Click Remove\n\n\n" +
               "IV. How To Fill Account Heads ?\n" +
               "      (i). Refer to Voucher Entries ->Account Categories\n" +
               "      (ii). Select Account Category, Press Y Against the desired A/c in both Columns\n" +
               "      (iii). Then Click OK [See A/c Help for more details]\n\n" +
               "Note : To Search on Receipt No, Type Receipt No [Full/Partial] & Click Search.\n" +
               "   If Receipt No not given, entries in the Date Range [Set Date Range for showing entries in a Period] is Listed.\n\n" +
               "How to get, List of Wages Paid to a Worker?\n" +
               "1. Click New Entry [see the Button under Search]\n" +
               "2. Type his/her Name in the new Page & Close that Page\n" +
               "3. In this page, type his/her Name under Particulars, whenever wages given to him/her\n" +
               "4. Finally type his/her Name against Particulars in SEARCH BOX, Click Search";

            // The text is fixed. It is shown in a plain message box titled "[Help?]" and does not
            // depend on the form's state.
            MessageBox.Show(helpstr, "[Help?]");
        }

        private void txtReceiptNo_MouseHover(object sender, EventArgs e)
        {
        }

        private void txtReceiptNo_MouseLeave(object sender, EventArgs e)
        {
            // Clears the hint once the pointer leaves the receipt number box.
            lblHelp.Text = "";
        }

        private void g1_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Setting ThrowException to false makes the grid drop a cell value it cannot format or
            // parse, rather than raising an exception for it.
            e.ThrowException = false;
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {

        }



        private void btnPrinterSettings_Click(object sender, EventArgs e)
        {
            try
            {
                // PrinterSetting opens modelessly, so this form stays usable while it is open. Any
                // failure to create or show it is ignored.
                PrinterSetting pst = new PrinterSetting();
                pst.Show();
            }
            catch (Exception) { }
        }

        private void chkAuto1_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void btnAcHelp_Click(object sender, EventArgs e)
        {
            string helpstr = "Step 1. Click New A/c,  Add Income/Expense A/c [See the Help given in that Page]\n\n\n" +
                "Step 2. Click A/c Category        Select Account Category [ex., GENERAL],\n" +
                "       Press Y Against the desired A/c    under Type[Y/N] & Rcpt/Pymnt[Y/N]\n" +
                "         Then Click OK\n\n" +
                "[Note:  if Y not given under Rcpt/Pymnt, then A/c will not appear in this Page]\n\n\n" +
                "Step 3.  Type transactions in this page [See Help? for more details]\n\n\n" +
                "[Note: Sales/Purchases, Payment from/to Customers/Suppliers does not appear here]" +
                "To see all transactions for the Day, click [Transaction Summary]";


            // The account help is shown with the same "[Help?]" caption as the entry help.
            MessageBox.Show(helpstr, "[Help?]");
        }


        #region Fdeposits, News/Views/Associate PayMents

        /// <summary>
        /// The particulars boxes 0, 6, 7 and 8 take their suggestions from ccCapList, and the
        /// account name boxes 0, 9 and 92 take theirs from acAcNoList. With SuggestAppend and
        /// CustomSource, only entries of the assigned list are suggested and appended as the user
        /// types.
        /// </summary>
        private void setAutoComplete()
        {
            txtParticulars0.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtParticulars0.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtParticulars0.AutoCompleteCustomSource = ccCapList;

            txtParticulars6.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtParticulars6.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtParticulars6.AutoCompleteCustomSource = ccCapList;

            txtParticulars7.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtParticulars7.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtParticulars7.AutoCompleteCustomSource = ccCapList;

            txtParticulars8.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtParticulars8.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtParticulars8.AutoCompleteCustomSource = ccCapList;

            txtAcName0.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtAcName0.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtAcName0.AutoCompleteCustomSource = acAcNoList;

            txtAcName9.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtAcName9.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtAcName9.AutoCompleteCustomSource = acAcNoList;

            txtAcName92.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtAcName92.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtAcName92.AutoCompleteCustomSource = acAcNoList;
        }


        /// <summary>
        /// The Miscellaneous dialog opens with Tag "cashCounterCaptions". After it closes,
        /// ccCapList is rebuilt from the first column of each row returned by
        /// get_cashCounterCaptions. Progress goes from 25 to 100 out of 200. Errors in the dialog
        /// and in the reload are both swallowed, and the reload runs even if the dialog failed to
        /// open.
        /// </summary>
        private void btnNewParticulars_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true; mainPgbar.Value = 25;
            SqlDataReader sdr = null;

            try
            {
                Miscellaneous mscl = new Miscellaneous();
                mscl.Tag = "cashCounterCaptions";
                // ShowDialog blocks, so the caption reload below runs only after the dialog is
                // closed.
                mscl.ShowDialog();
            }
            catch (Exception) { }

            try
            {

                cmdR.CommandText = "get_cashCounterCaptions";
                cmdR.Parameters.Clear();
                sdr = cmdR.ExecuteReader();

                // The list is emptied first, so a second refresh replaces the captions instead of
                // appending duplicates.
                ccCapList.Clear();
                while (sdr.Read())
                {
                    ccCapList.Add(sdr[0].ToString());
                }

                // The reader is closed before the method ends, so cmdR is free for the next
                // command on the connection.
                sdr.Close(); sdr.Dispose();
                mainPgbar.Value = 100;
            }
            catch (Exception) { }

            // The bar is hidden whether or not the reload succeeded.
            mainPgbar.Visible = false;
        }

        /// <summary>
        /// Both print buttons share this handler. PrimaryTab is true only when the sender is
        /// btnPrintRcptVr0. Whether a voucher or a receipt is printed depends on btnPrintRcptVr0's
        /// caption: text containing "Vr" prints a voucher, and any other text prints a receipt.
        /// </summary>
        private void btnPrintRcptVr_Click(object sender, EventArgs e)
        {
            try
            {
                bool PrimaryTab = sender == btnPrintRcptVr0 ? true : false;
                string btnName = btnPrintRcptVr0.Text;
                if (btnName.Contains("Vr"))
                {
                    printVoucher(PrimaryTab);
                }
                else
                {
                    printReceipt(PrimaryTab);
                }
            }
            catch (Exception) { }
        }

        private void printReceipt(bool mainPage)
        {

        }

        /// <summary>
        /// Writes Voucher.pdf into the printMedia folder and opens it. The document is A4 and holds
        /// one five-column table: an optional logo, the company name and second line, a "PAYMENT
        /// VOUCHER" title, the head and voucher number, details and date, the amount, and signature
        /// lines. Company and report settings come from a single UNION query. If the file cannot be
        /// created, a drive message is shown and nothing else happens. Other errors are mapped to
        /// messages by the text of the exception.
        /// </summary>
        private void printVoucher(bool mainPage)
        {
            int fSize = 0;
            string configStr = "";
            string coName = "", secLine = "", printMedia = "", bottomLine = "";
            string showLogoTop = "0";

            string coAddress = "";


            string reportContentBold = "";


            TextInfo txtInfo = null;
            // An en-us TextInfo gives title casing for names. Text is lowered before ToTitleCase
            // because ToTitleCase leaves all-capital words as they are. For example, "CASH PAID"
            // becomes "cash paid" and then "Cash Paid".
            txtInfo = new System.Globalization.CultureInfo("en-us", false).TextInfo;

                       
            // The margins are 50 points on the left, right and top and 35 points at the bottom.
            iTextSharp.text.Document doc = new iTextSharp.text.Document(iTextSharp.text.PageSize.A4, 50, 50, 50, 35);

            try
            {

                iTextSharp.text.BaseColor foreColor = CModule.getForeColor(1);

                iTextSharp.text.Font font2 = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, 20, iTextSharp.text.Font.BOLD, foreColor);
                iTextSharp.text.Font PAYMENTVOUCHER = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, 0, foreColor);
               
                iTextSharp.text.Font paymentSubHeadFont = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, 15, iTextSharp.text.Font.BOLD, foreColor);
                iTextSharp.text.Font PaymentDetailsFont = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, 10, iTextSharp.text.Font.NORMAL, foreColor);
                iTextSharp.text.Font coDetailsFont = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, 10, iTextSharp.text.Font.BOLD, foreColor);

                iTextSharp.text.Font mediumFont = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, 12, iTextSharp.text.Font.BOLD, foreColor);
                iTextSharp.text.Font smallFont = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, 9, iTextSharp.text.Font.NORMAL, foreColor);


                // Each branch returns (fentry, entryvalue) pairs, and the third branch adds a row
                // keyed 'users' for the logged-in user. The loop below matches rows on the first
                // column, so rows whose key it does not test are skipped.
                string sql = "select fentry,entryvalue from companyTable where fentry in('companyName','secondLine','thirdLine') "+
                    "UNION select fentry,entryvalue from registryTable where fentry in('printingMedia','reportContentBold','reportContentSize','showBorderInLogoPdf','showSalesPages','coExperienceLabel') " +
                    "UNION select 'users' 'fentry',usar 'entryvalue' from users where userId=" + DbModule.loginUserId;

                
                         
                cmdT.CommandText = sql;
                SqlDataReader entryInfoDr = cmdT.ExecuteReader();
                while (entryInfoDr.Read())
                {
                    if (entryInfoDr[0].ToString().Equals("companyName"))
                    {
                        coName = entryInfoDr[1].ToString();
                    }
                    else if (entryInfoDr[0].ToString().Equals("secondLine"))
                    {
                        secLine = entryInfoDr[1].ToString();
                    }
                    else if (entryInfoDr[0].ToString().Equals("thirdLine"))
                    {
                        bottomLine = entryInfoDr[1].ToString();
                    }
                   
                    else if (entryInfoDr[0].ToString().Equals("reportContentBold"))
                    {
                        reportContentBold = entryInfoDr[1].ToString();
                    }
                    else if (entryInfoDr[0].ToString().Equals("reportContentSize"))
                    {
                        // reportContentSize must be an integer string. Any other text throws, and
                        // the outer catch shows the message. If the row is absent, fSize stays 0.
                        fSize = int.Parse(entryInfoDr[1].ToString());
                    }
                }
                // The reader is closed before the PDF work, which frees cmdT's connection for
                // other commands.
                entryInfoDr.Close();


               

                // For a charity account, printMedia stays "", so the file path is just
                // "Voucher.pdf" relative to the current directory, and showLogoTop stays "0", so
                // no logo is drawn.
                if (!DbModule.charityAc)
                {
                    printMedia = System.Configuration.ConfigurationManager.AppSettings["printingMedia"];
                    showLogoTop = System.Configuration.ConfigurationManager.AppSettings["showCustomerLogo"];
                }
               

                
                // font7 is the body font. Its size comes from reportContentSize, and it is bold
                // only when reportContentBold is exactly "1".
                iTextSharp.text.Font font7 = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, fSize, reportContentBold.Equals("1") ? iTextSharp.text.Font.BOLD : iTextSharp.text.Font.NORMAL, foreColor);
                iTextSharp.text.pdf.PdfWriter writer;
                FileStream pdfFile = null;
                TwoColumnHeaderFooter PageEventHandler;

                try
                {
                    // printMedia is joined to the file name without a separator, so it must end
                    // with one; "E:\\Reports\\" gives "E:\\Reports\\Voucher.pdf". FileMode.Create
                    // overwrites the previous voucher file.
                    writer = iTextSharp.text.pdf.PdfWriter.GetInstance(doc, pdfFile = new FileStream(printMedia + "Voucher.pdf", FileMode.Create));
                    PageEventHandler = new TwoColumnHeaderFooter();

                    writer.PageEvent = PageEventHandler;
                    doc.Open();

                }
                catch (Exception e3)
                {
                    // coAddress is reused here as message text. If the exception text mentions
                    // "privilege", that advice is shown; otherwise the error message and the path
                    // are shown. The method then returns before anything is drawn.
                    coAddress = "Avoid C Drive/CD Drive as Printing Media..[See Printer Settings->Printing Media]";
                    MessageBox.Show(e3.ToString().Contains("privilege") ? coAddress : (e3.Message.ToString() + " " + printMedia) + " [To Change this, See Printer Settings->Printing Media]", "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }


                // The table has five columns at full page width. Header rows span all five; the
                // detail rows split them 3 and 2, for example head on the left and voucher number
                // on the right.
                PdfPTable table1 = new PdfPTable(5);
                table1.WidthPercentage = 100;

                PdfPCell cell = new PdfPCell();

                // The logo file Images\LOGO100x60.jpg is read from under the startup folder and
                // re-encoded as JPEG in memory for iTextSharp. It is scaled to 100 by 61 points,
                // given a 1-point black box border, and spans five rows.
                if (showLogoTop.Equals("1"))
                    {
                    string logoNameFile = Application.StartupPath + "\\Images\\LOGO100x60.jpg";
                    System.Drawing.Image returnImage = System.Drawing.Image.FromFile(logoNameFile);

                    MemoryStream logoStream = new MemoryStream();
                    returnImage.Save(logoStream, ImageFormat.Jpeg);
                    iTextSharp.text.Image gif = iTextSharp.text.Image.GetInstance(logoStream.ToArray());

                    gif.ScaleAbsolute(100f, 61f);

                    gif.Border = iTextSharp.text.Rectangle.BOX;

                    gif.BorderColor = iTextSharp.text.BaseColor.Black;

                    //Sets the border width
                    gif.BorderWidth = 1f;

                    cell = new PdfPCell(gif);
                    cell.Rowspan = 5;
                    table1.AddCell(cell);
                }

                //COMPANY NAME
                cell = new PdfPCell(new Phrase(coName, font2));
                // A border width of 0 hides the cell edges, and Colspan 5 with centring puts the
                // line across the whole table.
                cell.BorderWidth = 0;
                cell.Colspan = 5;
                cell.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                table1.AddCell(cell);

                //SECOND LINE
                cell = new PdfPCell(new Phrase(secLine, coDetailsFont));
                cell.BorderWidth = 0;
                cell.Colspan = 5;
                cell.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                table1.AddCell(cell);

                //blank line
                cell = new PdfPCell(new Phrase("\n", coDetailsFont));
                // A cell holding only "\n" acts as a vertical spacer between blocks.
                cell.BorderWidth = 0;
                cell.Colspan = 5;
                cell.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                table1.AddCell(cell);

                //PAYMENT VOUCHER
                cell = new PdfPCell(new Phrase("PAYMENT VOUCHER", paymentSubHeadFont));
                cell.BorderWidth = 0;
                cell.Colspan = 5;
                cell.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                table1.AddCell(cell);



                //blank line
                cell = new PdfPCell(new Phrase("\n", coDetailsFont));
                cell.BorderWidth = 0;
                cell.Colspan = 5;
                cell.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                table1.AddCell(cell);

                //Paymrent Name
                configStr = txtInfo.ToTitleCase(txtInfo.ToLower(txtAcName0.Text));
                // The payment head takes three columns, leaving two for the voucher number cell
                // that follows.
                cell = new PdfPCell(new Phrase("Payment Head:" + configStr, font7));
                cell.BorderWidth = 0;
                cell.Colspan = 3;
                table1.AddCell(cell);

                // The voucher number is printed exactly as typed in txtEntryNo0.
                cell = new PdfPCell(new Phrase("Voucher No:" + txtEntryNo0.Text, font7));
                cell.BorderWidth = 0;
                cell.Colspan = 2;
                table1.AddCell(cell);

                //Payment Mode [Cash in Counter/Bank]
                configStr = txtInfo.ToTitleCase(txtInfo.ToLower(txtParticulars0.Text));
                cell = new PdfPCell(new Phrase("Payment Details:" + configStr, font7));
                cell.BorderWidth = 0;
                cell.Colspan = 3;
                table1.AddCell(cell);

                // Each hyphen in the date picker's text becomes a slash before printing.
                configStr = dtpDate0.Text.Replace("-","/");
                cell = new PdfPCell(new Phrase("Voucher Date:" + configStr, font7));
                cell.BorderWidth = 0;
                cell.Colspan = 2;
                table1.AddCell(cell);


                //blank line
                cell = new PdfPCell(new Phrase("\n", coDetailsFont));
                cell.BorderWidth = 0;
                cell.Colspan = 5;
                cell.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                table1.AddCell(cell);

                    // txtPayment0 is parsed as a decimal and formatted with group separators and
                    // two decimals, then given a "/-" suffix; 12500.5 becomes "12,500.50/-".
                    // Non-numeric text throws, and the outer catch shows the message.
                    configStr = "Amount in [Cash/Cheque]: " + DbModule.gCurrency + " " + decimal.Parse(txtPayment0.Text).ToString("#,##0.00")+"/-";
                cell = new PdfPCell(new Phrase(configStr, mediumFont));
                cell.BorderWidth = 0;
                cell.Colspan = 3;
                table1.AddCell(cell);

                    configStr = "";


                //blank line
                cell = new PdfPCell(new Phrase("\n", coDetailsFont));
                cell.BorderWidth = 0;
                cell.Colspan = 5;
                cell.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                table1.AddCell(cell);

                // The payee block is left unbordered so the printed page has room to sign.
                cell = new PdfPCell(new Phrase("Received:", coDetailsFont));
                cell.BorderWidth = 0;
                cell.Colspan = 5;
                cell.VerticalAlignment = PdfPCell.ALIGN_CENTER;
                table1.AddCell(cell);

                cell = new PdfPCell(new Phrase("Signature[Name,Designaton of the Payee]", coDetailsFont));
                cell.BorderWidth = 0;
                cell.Colspan = 5;
                cell.VerticalAlignment = PdfPCell.ALIGN_CENTER;

                table1.AddCell(cell);

                // This blank cell spans two rows to leave vertical space for the authorised
                // signature.
                cell = new PdfPCell(new Phrase("\n\n", coDetailsFont));
                cell.BorderWidth = 0;
                cell.Colspan = 5;
                cell.Rowspan = 2;
                cell.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                table1.AddCell(cell);

                // The trailing spaces keep the right-aligned signatory text off the table's right
                // edge.
                configStr = "Authorised Signatory [with Status & Seal]     ";
                cell = new PdfPCell(new Phrase(configStr, coDetailsFont));
                cell.BorderWidth = 0;
                cell.Colspan = 5;
                cell.HorizontalAlignment = PdfPCell.ALIGN_RIGHT;
                cell.VerticalAlignment = PdfPCell.ALIGN_CENTER;
                table1.AddCell(cell);

                // The table is added in one piece, and closing the document finishes writing the
                // PDF.
                doc.Add(table1);
                doc.Close();
                pdfFile.Close(); // iTextSharp.LGPLv2.Core's Close leaves the file open (the next report fails).

                // The saved PDF path is handed to Process.Start so that it opens for viewing or
                // printing.
                System.Diagnostics.Process proc = new System.Diagnostics.Process();
                System.Diagnostics.ProcessStartInfo procStartInfo = new System.Diagnostics.ProcessStartInfo(printMedia + "Voucher.pdf");
                proc.StartInfo = procStartInfo;
                proc.Start();

            }
            catch (Exception e)
            {
                // Errors are sorted by exception text. A file locked by another process asks for
                // the open document to be closed. A privilege or unauthorized-access failure asks
                // for another printing drive. Anything else shows the plain message.
                if (e.ToString().Contains("used by another process"))
                {
                    MessageBox.Show("Close Open Document..", "Print Screen Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (e.ToString().Contains("required privilege") || e.ToString().Contains("UnauthorizedAccess"))
                {
                    MessageBox.Show("Change Printing Media to E/F Drive..\n[Settings->Printer Settings]", "Drive Access Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(e.Message.ToString());
                }
            }
        }

        /// <summary>
        /// g4 is unbound first. After formLoaded is true and a real category is chosen, the
        /// accounts come from get_accounts_for_payment_all for that category, and the first table
        /// returned is bound to g4. Columns ach3 and hih3 are hidden. The sl3, ac3 and yn3 columns
        /// get 10%, 60% and 25% of tabMain4's width; a width of 800 gives 80, 480 and 200.
        /// </summary>
        private void cmbCategory4_SelectedIndexChanged(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true; mainPgbar.Value = 25;
            SqlDataAdapter adp = new SqlDataAdapter();
            DataSet ds = new DataSet();
            g4.DataSource = null;
            // While formLoaded is false, no query runs, but g4 stays unbound and the bar is still
            // hidden.
            if (formLoaded)
            {
                try
                {
                    if (!cmbCategory4.Text.Equals("-Select One-"))
                    {

                        cmdR.CommandText = "get_accounts_for_payment_all";
                        cmdR.Parameters.Clear();

                        cmdR.Parameters.Add("@pCategory", SqlDbType.VarChar).Value = cmbCategory4.Text;
                        adp.SelectCommand = cmdR;
                        adp.Fill(ds);
                        g4.DataSource = ds.Tables[0];
                        adp.Dispose();
                        mainPgbar.Value = 125;

                        //Set Style
                        int tabCoWidth = tabMain4.Width;

                        //Invisible
                        g4.Columns[ach3].Visible = false;
                        g4.Columns[hih3].Visible = false;

                        //VisiblewithWidth
                        g4.Columns[sl3].Width = tabCoWidth * 10 / 100;
                        g4.Columns[ac3].Width = tabCoWidth * 60 / 100;
                        g4.Columns[yn3].Width = tabCoWidth * 25 / 100;


                        // The row count minus one leaves the last grid row unnumbered. Four rows
                        // are numbered "1" to "3", which matches the save loop that also stops
                        // before the last row.
                        for (int i = 0; i < g4.RowCount - 1; i++)
                            g4.Rows[i].Cells[sl3].Value = (i + 1).ToString();


                        g4.Columns[sl3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        g4.Columns[yn3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;


                    }
                }
                catch (Exception) { }
            }
            mainPgbar.Visible = false;
        }

        /// <summary>
        /// Replaces a category's payable-account list inside one transaction. A single batch finds
        /// the category's catId, deletes all of its account4payment rows and returns the id. Each
        /// g4 row whose yn3 starts with Y then gets an INSERT. A failure rolls back both the delete
        /// and the inserts. An exception text containing "PK" is reported as a duplicate.
        /// </summary>
        private void btAdd3_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true; mainPgbar.Value = 25;
            string catId = "0";
            string sql = "";
            if (cmbCategory4.Text.Equals("-Select One-"))
            {
                MessageBox.Show("Category Missing!", "Check * Compulsory Entries", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The transaction is opened on the shared connection and attached to cmdT, so the
            // delete and the inserts commit or roll back together.
            SqlTransaction tr = DbModule.con.BeginTransaction();
            cmdT.Transaction = tr;

            try
            {
                sql = "declare @pCatId smallint;set @pCatId=(select catId from accountcategories where fcategory=@pCategory);delete from account4payment where catId=@pCatId;select @pCatId;";

                cmdT.CommandText = sql;
                cmdT.Parameters.Clear();
                cmdT.Parameters.Add("@pCategory", SqlDbType.VarChar).Value = cmbCategory4.Text;
                // catId is spliced into the INSERT text, so it must be the numeric id returned by
                // the lookup batch.
                catId = cmdT.ExecuteScalar().ToString();
                sql = "";
                mainPgbar.Value = 125;
                DataGridViewRow r;
                for (int i = 0; i < g4.RowCount - 1; i++)
                {
                    r = g4.Rows[i];
                    // A row is saved when yn3 has a value that starts with Y after upper-casing,
                    // and ach3 is not empty. Both "y" and "Yes" count.
                    if (r.Cells[yn3].Value != null && !r.Cells[ach3].Value.ToString().Equals("")
                        && !r.Cells[yn3].Value.ToString().Equals("") && r.Cells[yn3].Value.ToString().ToUpper().StartsWith("Y"))
                    {
                        // Each parameter name carries the row index, so the names stay unique
                        // within the one batch. Marked rows 0 and 2 give @pAccId0 and @pAccId2.
                        sql += "INSERT INTO account4payment VALUES(@pAccId" + i.ToString() + "," + catId + ");";
                        cmdT.Parameters.AddWithValue("@pAccId" + i.ToString(), r.Cells[ach3].Value.ToString());
                    }
                }

                // When no row is marked, only the delete has run, so committing leaves the
                // category with no accounts listed.
                if (!sql.Equals(""))
                {
                    cmdT.CommandText = sql;
                    cmdT.ExecuteNonQuery();
                    mainPgbar.Value = 195;
                }


                tr.Commit();
                MessageBox.Show("OK..");
            }
            catch (Exception ex)
            {
                tr.Rollback();
                if (ex.ToString().Contains("PK"))
                {
                    MessageBox.Show("Duplicate Entry..", "Duplicate Entry!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(ex.Message.ToString());
                }
            }
            // The numbered parameters are removed whether the save committed or rolled back.
            cmdT.Parameters.Clear();
            mainPgbar.Visible = false;
        }

        /// <summary>
        /// Each time a cell editor appears, g3_KeyPress is attached to its KeyPress event, so key
        /// filtering applies while the user types in a cell.
        /// </summary>
        private void g3_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                e.Control.KeyPress += new KeyPressEventHandler(g3_KeyPress);
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Each key is upper-cased first. In column yn3 of g4's current cell, only Y or N is
        /// accepted, and only while the cell's current value is at most one character long. Keys in
        /// every other column are discarded. Any exception, such as a null cell value, is swallowed
        /// and the key goes through unchanged.
        /// </summary>
        private void g3_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                e.KeyChar = char.Parse(e.KeyChar.ToString().ToUpper());

                if (g4.CurrentCell.ColumnIndex == yn3)
                {
                    if (e.KeyChar != 'Y' && e.KeyChar != 'N' || g4.CurrentCell.Value.ToString().Length > 1)
                    {
                        e.Handled = true;
                    }
                }
                else
                {
                    e.Handled = true;
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Posts the payment rows of g7. The checks run in this order: a valid dateTimeId, the bill
        /// date against the system date, a non-zero total, each amount within its approved amount,
        /// and an optional confirmation. The serial base and any auto voucher number are then
        /// fetched, and one SQL batch is built for all included rows. The batch runs as a single
        /// command in one transaction.
        /// </summary>
        private void btnAdd7_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true; mainPgbar.Value = 25;
            string tranDate = CModule.yyyymmdd(dtpDate7.Text);

           

            string dateTimeId = CModule.dateTimeId();
            string cashCounterCaption="";
            string srcId = "";
            string srcYear = "";
            string stIds = "";
            DataGridViewRow r = null;
            int i = 0;
            int srcNo = 0;
            bool hasNoError = true;
            int slNo = 0;
            // supId comes from cmbCategory4's Tag and is written as firmId on every journal row.
            string supId = cmbCategory4.Tag.ToString();

            // CModule.dateTimeId returning "0" means no usable id, and saving stops before
            // anything else is checked.
            if (dateTimeId.Equals("0"))
            {
                MessageBox.Show("ERROR!! System Date is Incorrect", "Check Your Computer Date", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }


            //Bill Date Check
            if ((dtpDate7.Value - CModule.systemDate).Days != 0)
            {
                cashCounterCaption = "Your Computer Date [" + CModule.systemDate.ToShortDateString() + "] and Bill Date [" + dtpDate7.Text.Replace("-", "/") + "] are Different.\nCheck, Whether Financial Year Changed [Month of March to April].";
                hasNoError = false;

                if (MessageBox.Show(cashCounterCaption + "\nAre You Sure to Save?", "[Different Computer Date & Bill Date!]",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    if (MessageBox.Show(cashCounterCaption + "\nAre you Absolutely Sure to Save?", "[Different Computer Date & Bill Date!]",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        if (MessageBox.Show(cashCounterCaption + "\nAre you Firm & Absolutely Sure to Save?", "[Different Computer Date & Bill Date!]",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {

                            hasNoError = true;
                            // After the triple confirmation, askB4SavingIm is set to false, which
                            // skips the later "Continue with Saving?" prompt.
                            askB4SavingIm = false;
                            
                        }
                    }

                }

            }


            if (!hasNoError)
            {
                // Any No among the three confirmations leaves hasNoError false and ends here
                // without saving.
                MessageBox.Show("Not Saved.  If Financial Year Change Required, See Voucher Entries->A/c Settings", "[Different Computer Date & Bill Date!]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            //Amount ==0 check
            if (float.Parse(g72.Columns[am2].HeaderText) == 0)
            {
                // The total is read from the header text of g72's am2 column. A total of 0 blocks
                // saving, and header text that is not a number throws.
                cashCounterCaption = "Amount Missing [Atleast " + DbModule.gCurrency + " 1 must have Paid as Amount]..";

                MessageBox.Show(cashCounterCaption, "[Invalid Data Entry]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }


            for (i = 0; i < g7.Rows.Count - 1; i++)
            {
                r = g7.Rows[i];
                if (!r.Cells[ac2].Value.ToString().Equals("") && !r.Cells[am2].Value.ToString().Equals("") && float.Parse(r.Cells[am2].Value.ToString()) > float.Parse(r.Cells[pp2].Value.ToString()))
                {
                    // The loop stops at the first row whose amount exceeds its pp2 approved
                    // amount. The S# shown counts from 1, so the first grid row is S#1.
                    cashCounterCaption = "At S#" + (i + 1) + ", Approved Amount is " + DbModule.gCurrency + " " + r.Cells[pp2].Value.ToString() + " Only.  See Payment Request/Approval Page";

                    MessageBox.Show(cashCounterCaption, "[Payment Exceeds Approved Amount!]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            // The final prompt appears only while askB4SavingIm is true. A No answer returns with
            // nothing written.
            if (askB4SavingIm && MessageBox.Show("Continue with Saving?", "Payment towards Expenses!",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }


            //check the slNO on Selected Date .. if found, +the(Slno)

            try
            {

                cmdR.CommandText = "max_slNo_on_tranDate";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = dtpDate7.Value.ToLongDateString();
                // This gets the highest journal serial already used on the chosen date. If the
                // call fails, the error is shown and nothing is saved.
                slNo = int.Parse(cmdR.ExecuteScalar().ToString());
                mainPgbar.Value = 100;
                // An auto voucher number is drawn only when btnAdd7 is the sender and chkAuto7 is
                // ticked. getEntryNo reads the "VoucherNo" entry for the login location. An empty
                // result stops the save and asks for a typed number.
                if ((sender == btnAdd7 && chkAuto7.Checked))
                {
                    txtEntryNo7.Text = DbModule.getEntryNo("VoucherNo", DbModule.loginLocationId);

                    mainPgbar.Value = 150;
                    if (txtEntryNo7.Text.Trim().Equals(""))
                    {
                        MessageBox.Show("Voucher Ref# not generated.. [Solution: Type a Ref#, then Remove Tick against Auto]", "Auto Generation Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
                return;
            }



            try
            {
                cmdT.Parameters.Clear();
                // After each sources insert @pSrcId takes the identity of the row just written,
                // so the journal insert that follows uses its id.
                srcYear = "declare @pSrcId int;";

                // A row is included when it has an account and an amount greater than 0. srcNo
                // numbers the included rows from 1. With voucher "V12", two rows get the source
                // references "V12/1" and "V12/2". If the day's highest serial was 40, their
                // journal slNo values are 41 and 42.
                for (i = 0; i < g7.Rows.Count - 1; i++)
                {
                    r = g7.Rows[i];

                    if (!r.Cells[ac2].Value.ToString().Equals("") && !r.Cells[am2].Value.ToString().Equals("")
                        && float.Parse(r.Cells[am2].Value.ToString()) > 0)
                    {
                        srcNo += 1;
                        srcId = txtEntryNo7.Text + "/" + srcNo.ToString();


                        // An empty pa2 cell is stored as the particulars "NA".
                        stIds = r.Cells[pa2].Value.ToString().Equals("") ? "NA" : r.Cells[pa2].Value.ToString();

                        // Each included row adds three statements: a sources row, a journal row
                        // debiting the row's ach2 account against account 1, and an update setting
                        // the matching paymentRequestSub line (srh2, slh2) to status 8 with the
                        // transaction date.
                        srcYear += "INSERT INTO sources values(@pSrcRef" + srcNo.ToString() + ",'" + tranDate + "'," +
                            DbModule.loginLocationId + ",@pParticulars" + srcNo.ToString() + ",'P','C',0" + ");set @pSrcId=SCOPE_IDENTITY();" +
                            "INSERT INTO journal(debitAccId,creditAccId,srcId,amount,slNo,usarId,locationId,otherAccId,lmyDateId,firmId,subFirmId) values(" +
                            "@pDebitAccId" + srcNo.ToString() + ",1,@pSrcId," +
                            "@pAmount" + srcNo.ToString() + "," + (slNo + srcNo).ToString() + "," + DbModule.loginUserId + "," + DbModule.loginLocationId + ",1," + dateTimeId + "," + supId +",0);" +

                            //Update status of PaymentRequest
                            "update paymentRequestSub set statusId=8,statusDate='" + tranDate + "' where srcId=@pReqSrcId" + srcNo.ToString() + " and slNo=@pReqSlNo" + srcNo.ToString() + ";";
                        // Every parameter name ends with srcNo, so the values of different rows
                        // stay apart within the one batch.
                        cmdT.Parameters.AddWithValue("@pSrcRef" + srcNo.ToString(), srcId);
                        cmdT.Parameters.AddWithValue("@pParticulars" + srcNo.ToString(), stIds);
                        cmdT.Parameters.AddWithValue("@pDebitAccId" + srcNo.ToString(), r.Cells[ach2].Value.ToString());
                        cmdT.Parameters.AddWithValue("@pAmount" + srcNo.ToString(), r.Cells[am2].Value.ToString());
                        cmdT.Parameters.AddWithValue("@pReqSrcId" + srcNo.ToString(), r.Cells[srh2].Value.ToString());
                        cmdT.Parameters.AddWithValue("@pReqSlNo" + srcNo.ToString(), r.Cells[slh2].Value.ToString());
                    }
                }

                // The new voucher number is written back in the same batch. It commits or rolls
                // back together with the entries.
                if (sender == btnAdd7 && chkAuto7.Checked)
                {
                    srcYear += "update locations set entryValue=@pEntryNo where fentry='VoucherNo' and locationId=" +
                        DbModule.loginLocationId;
                    cmdT.Parameters.AddWithValue("@pEntryNo", txtEntryNo7.Text);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
                return;
            }


            // The transaction starts only after the whole batch is built, so no earlier validation
            // failure leaves anything written.
            System.Data.SqlClient.SqlTransaction tr = DbModule.con.BeginTransaction();
            cmdT.Transaction = tr;

            try
            {
                // All statements go to the server in a single ExecuteNonQuery. Any failure rolls
                // everything back, and the message shows the first 25 characters of the exception
                // text under the error message as caption.
                cmdT.CommandText = srcYear;
                cmdT.ExecuteNonQuery();
                mainPgbar.Value = 195;
                tr.Commit();
                MessageBox.Show("OK..[" + srcNo.ToString() + " Entries]");

                // After a successful save, add, edit, remove and search are disabled and only the
                // voucher print is enabled.
                btnAdd7.Enabled = false;
                btnEdit7.Enabled = false;
                btnRemove7.Enabled = false;
                btnPrintPymtVoucher7.Enabled = true;
                btnSearch2.Enabled = false;

            }
            catch (Exception ex)
            {
                tr.Rollback();
                MessageBox.Show(ex.ToString().Substring(0, 25), ex.Message.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // The parameters are cleared after both commit and rollback, so the next command built
            // on cmdT starts empty.
            cmdT.Parameters.Clear();
            mainPgbar.Visible = false;
        }
        #endregion
    }
}
