/*
 * Builds a printable receipt/payment statement as a PDF, runs a date-ranged journal search, and
 * keeps the entry page's balances, serial numbers and row cells in step as the user edits.
 * Printing first checks the rows against their saved values, then may write today's opening cash
 * back to registryTable, reads the company and report settings, and writes two iTextSharp tables
 * to a file that it then opens. All database work goes through the shared cmdT command, whose
 * Parameters are cleared before and after each use so one handler's values never reach another's
 * SQL. The category handler sets the opening balances and the "C/Bal:" and "B/Bal:" labels that
 * the print handler later splits on ':' for the closing totals, so it must run before a same-day
 * print. Most handlers do nothing until formLoaded is set, and several swallow every exception.
 */
using iTextSharp.text;
using iTextSharp.text.pdf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using Font = iTextSharp.text.Font;

namespace ValsaTor
{
    public partial class ReceiptsPayments : Form
    {
        /// <summary>
        /// Flow: check that the rows are saved, optionally store today's opening cash, load the
        /// header and font settings, create the PDF, fill the header and body tables, then open the
        /// file. Unsaved rows or a file that cannot be created end the method early with a message;
        /// other failures land in the outer catch, which picks a message from the exception text.
        /// </summary>
        private void btnPrint0_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
            //---------
            int i = 0, j = 0;
            DataGridViewRow dgvr;
            string cpnyName = "", companyAddr = "", logFilter = "";
            string cellValue = "";

            //----
            bool boutSrc0 = Tag.ToString().Contains("cust");
            TextInfo ti = new CultureInfo("en-us", false).TextInfo;
            //---
            string titlestr = "[Receipt/Payment Statement]";
            string[] headerInfo;
            // Defaults apply when the registry has no matching row; only the text "1" makes the
            // body font bold when f5 is built.
            string reportContentBold = "0";
            int reportContentSize = 0;
            Document document = new Document(PageSize.A4, 50, 50, 50, 35); //(left, right, top, bottom)
            try
            {
                // The colour code comes from AppSettings and is parsed as an int, so a missing or
                // non-numeric setting throws into the outer catch before anything is written.
                BaseColor brContentColor = CModule.getForeColor(int.Parse(ConfigurationManager.AppSettings["pdfReportContentColor"]));
                Font f1 = FontFactory.GetFont(DbModule.pdfFontName, 20, iTextSharp.text.Font.BOLD, brContentColor);	// Company name font
                Font f1b = FontFactory.GetFont(DbModule.pdfFontName, 0, brContentColor);
                Font f2 = FontFactory.GetFont(DbModule.pdfFontName, 15, iTextSharp.text.Font.BOLD, brContentColor);	// Heading font
                Font f3 = FontFactory.GetFont(DbModule.pdfFontName, 10f, iTextSharp.text.Font.NORMAL, brContentColor); // Report normal
                Font f3c = FontFactory.GetFont(DbModule.pdfFontName, 10f, iTextSharp.text.Font.BOLD, brContentColor); // f3c-base
                Font f3d = FontFactory.GetFont(DbModule.pdfFontName, 12, iTextSharp.text.Font.BOLD, brContentColor);
                Font footerFont = FontFactory.GetFont(DbModule.pdfFontName, 9, iTextSharp.text.Font.NORMAL, brContentColor);
                Font f4 = FontFactory.GetFont(DbModule.pdfFontName, 8, iTextSharp.text.Font.NORMAL, brContentColor);
                cellValue = "";
                // The check covers rows where an0, ac0, rt0 and pt0 are all filled. For such rows
                // the rt02 and pt02 cells must equal the current rt0 and pt0 values, and srh0 must
                // not be empty. Otherwise printing stops and names the 1-based row, so an edit on
                // row index 2 reports "S#3".
                for (i = 0; i < g0.Rows.Count - 1; i++)
                {
                    dgvr = g0.Rows[i];
                    if (!dgvr.Cells[an0].Value.ToString().Equals("") && !dgvr.Cells[ac0].Value.ToString().Equals("")
                        && !dgvr.Cells[rt0].Value.ToString().Equals("") && !dgvr.Cells[pt0].Value.ToString().Equals(""))
                    {
                        // cellValue and cpnyName serve as scratch here; the company query further
                        // down overwrites cpnyName before it is printed.
                        cellValue = dgvr.Cells[rt02].Value.ToString();
                        cpnyName = dgvr.Cells[pt02].Value.ToString();
                        if (dgvr.Cells[srh0].Value.ToString().Equals("") || !cellValue.Equals(dgvr.Cells[rt0].Value.ToString()) ||
                            !cpnyName.Equals(dgvr.Cells[pt0].Value.ToString()))
                        {
                            cellValue = "Receipt/Payment Amount Changed at S#" + (i + 1).ToString();
                            MessageBox.Show(cellValue + "\n\n[Solution: Click OK/Edit Button to Save the Changes OR Click Search, then Click Print]",
                                "Print Before Saving Transactions!",
                                MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return;
                        }
                    }
                }
                // The SQL batch is built by appending, so cellValue has to start empty; the two
                // registry updates go in front only when the statement date equals the system
                // date.
                cellValue = "";
                cmdT.Parameters.Clear();
                // Both dates are compared as short-date strings, so the time of day plays no part.
                if (CModule.systemDate.ToShortDateString().Equals(dtpDate0.Value.ToShortDateString()))
                {
                    cellValue = "update registryTable set entryValue=@pOpCash where fentry='todaysOpCashBalance';" +
                        "update registryTable set entryValue=@pClDate where fentry='cLCashBalanceDate';";
                    cmdT.Parameters.AddWithValue("@pOpCash", txtOpCashBalance0.Text);
                    cmdT.Parameters.AddWithValue("@pClDate", dtpDate0.Text);
                }
                // Each branch of the UNION returns (fentry, entryvalue) pairs, and the user's row
                // is labelled 'users' so the loop below can tell it apart from the others.
                cellValue += "select fentry,entryvalue from companyTable where fentry in('companyName','secondLine','thirdLine') " +
                    "UNION select fentry,entryvalue from registryTable where fentry in('printingMedia','reportContentBold'," +
                    "'reportContentSize','showBorderInLogoPdf','showSalesPages','coExperienceLabel') " +
                    "UNION select 'users' 'fentry',usar 'entryvalue' from users where userId=" + DbModule.loginUserId;
                cmdT.CommandText = cellValue;
                var reader = cmdT.ExecuteReader();
                // Rows are matched by key name, and keys with no branch are ignored.
                // reportContentSize goes through int.Parse, so a non-numeric registry value throws
                // into the outer catch.
                while (reader.Read())
                {
                    if (reader[0].ToString().Equals("companyName"))
                        cpnyName = reader[1].ToString();
                    else if (reader[0].ToString().Equals("secondLine"))
                        companyAddr = reader[1].ToString();
                    else if (reader[0].ToString().Equals("thirdLine"))
                        cellValue = reader[1].ToString();
                    else if (reader[0].ToString().Equals("users"))
                        cellValue = reader[1].ToString();
                    else if (reader[0].ToString().Equals("reportContentBold"))
                        reportContentBold = reader[1].ToString();
                    else if (reader[0].ToString().Equals("reportContentSize"))
                        reportContentSize = int.Parse(reader[1].ToString());
                    else if (reader[0].ToString().Equals("showBorderInLogoPdf"))
                        cellValue = reader[1].ToString();
                }
                // Closing the reader and clearing the parameters leaves cmdT free for the next
                // command on its connection.
                reader.Close();
                cmdT.Parameters.Clear();
                // The printing-media setting is joined directly to the file name, so it must end
                // with a path separator for the file to land inside that folder.
                logFilter = ConfigurationManager.AppSettings["printingMedia"];
                // f5 is the body font: its size and weight come from the registry values read
                // above.
                Font f5 = FontFactory.GetFont(DbModule.pdfFontName, reportContentSize, (reportContentBold.Equals("1") ? iTextSharp.text.Font.BOLD : iTextSharp.text.Font.NORMAL), brContentColor);
                FileStream pdfFile = null;
                try
                {
                    // The FileStream is kept in pdfFile so it can be closed explicitly once the
                    // document is finished. FileMode.Create overwrites any earlier statement at
                    // the same path.
                    PdfWriter writer = PdfWriter.GetInstance(document,
                        pdfFile = new FileStream(logFilter + "PersonalLedger.pdf", System.IO.FileMode.Create));
                    TwoColumnHeaderFooter evnt = new TwoColumnHeaderFooter();
                    // Setting the page event makes the writer call this object's handlers as each
                    // page is written.
                    writer.PageEvent = evnt;
                    document.Open();
                }
                catch (Exception driveException)
                {
                    // When the exception text mentions "privilege", the fixed drive advice is
                    // shown; any other failure shows its own message together with the configured
                    // path.
                    cellValue = "Avoid C Drive/CD Drive as Printing Media..[See Printer Settings->Printing Media]";
                    MessageBox.Show(driveException.ToString().Contains("privilege") ? cellValue : driveException.Message.ToString() + " " + logFilter + " [To Change this, See Printer Settings->Printing Media]",
                        "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                //---
                PdfPTable table1 = new PdfPTable(5);
                table1.WidthPercentage = 100;
                PdfPCell cell = new PdfPCell();
                cell = new PdfPCell(new Phrase(cpnyName, f1));
                cell.BorderWidth = 0; cell.Colspan = 5; cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                table1.AddCell(cell);
                cell = new PdfPCell(new Phrase(companyAddr, f3c)); cell.BorderWidth = 0; cell.Colspan = 5; cell.HorizontalAlignment = 1;
                table1.AddCell(cell);
                cell = new PdfPCell(new Phrase("\n", f5)); cell.BorderWidth = 0; cell.Colspan = 5;
                table1.AddCell(cell);
                cell = new PdfPCell(new Phrase(titlestr, f3d)); cell.BorderWidth = 0; cell.Colspan = 3;
                table1.AddCell(cell);
                cell = new PdfPCell(new Phrase("Date:" + dtpDate0.Text, f3c)); cell.BorderWidth = 0; cell.Colspan = 2; cell.HorizontalAlignment = 2;
                table1.AddCell(cell);
                // The relative widths add up to 16.25, so the S# column gets 0.75/16.25, about
                // 4.6% of the page width, and Particulars gets about 31%.
                PdfPTable table3 = new PdfPTable(6);
                table3.WidthPercentage = 100;
                table3.SetWidths(new float[] { .75f, 5.0f, 2.50f, 2.50f, .75f, 4.75f });
                table3.SpacingBefore = 5f;
                string[] headerNames = new string[] { "S#", "Particulars", "Receipt", "Payment", "CB", "Amount Received:Name & Signature of Payee" };
                for (j = 0; j < 6; j++)
                {
                    cell = new PdfPCell(new Phrase(headerNames[j]));
                    cell.BackgroundColor = new iTextSharp.text.BaseColor(204, 204, 204); cell.HorizontalAlignment = 1;
                    table3.AddCell(cell);
                }

                int slNo = 0;
                // With HeaderRows set to 1, iTextSharp repeats the grey header row at the top of
                // each page the table runs onto.
                table3.HeaderRows = 1;
                // Only rows with both sl0 and an0 filled are printed, and slNo counts printed
                // rows, so the serial numbers have no gaps. If rows 0 and 2 are filled but row 1
                // is empty, they print as 1 and 2.
                for (i = 0; i < g0.RowCount - 1; i++)
                {
                    dgvr = g0.Rows[i];
                    if (!dgvr.Cells[sl0].Value.ToString().Equals("") && !dgvr.Cells[an0].Value.ToString().Equals(""))
                    {
                        //---------
                        slNo++;
                        cell = new PdfPCell(new Phrase(slNo.ToString(), f5));
                        cell.HorizontalAlignment = 1;
                        table3.AddCell(cell);
                        // The particulars cell is ac0, a line break, then en0 in brackets if
                        // present, then a space and pa0 if present. For example, "Rent", "R12" and
                        // "March" give "Rent\n[R12] March".
                        cellValue = dgvr.Cells[ac0].Value.ToString() + "\n" +
                            (!dgvr.Cells[en0].Value.ToString().Equals("") ? "[" + dgvr.Cells[en0].Value.ToString() +
                            "]" : "") + (!dgvr.Cells[pa0].Value.ToString().Equals("") ? " " + dgvr.Cells[pa0].Value.ToString() : "");
                        cell = new PdfPCell(new Phrase(cellValue, f5));
                        table3.AddCell(cell);
                        cell = new PdfPCell(new Phrase(dgvr.Cells[rt0].Value.ToString(), f5));
                        cell.HorizontalAlignment = 2;
                        table3.AddCell(cell);
                        cell = new PdfPCell(new Phrase(dgvr.Cells[pt0].Value.ToString(), f5));
                        cell.HorizontalAlignment = 2;
                        table3.AddCell(cell);
                        // The CB column shows "C" only when the md0 text is exactly "Cash"; any
                        // other mode shows "B".
                        cellValue = (dgvr.Cells[md0].Value.ToString().Equals("Cash") ? "C" : "B");
                        cell = new PdfPCell(new Phrase(cellValue, f5));
                        cell.HorizontalAlignment = 1;
                        table3.AddCell(cell);
                        // The last column is left empty for the payee's handwritten name and
                        // signature.
                        cell = new PdfPCell(new Phrase("", f5));
                        table3.AddCell(cell);
                    }
                    //---------
                }
                // The totals row spans the S# and Particulars columns, and the amounts are read
                // from the header texts of g02's rt0 and pt0 columns.
                cell = new PdfPCell(new Phrase("TOTAL [" + DbModule.gCurrency + "]", f3c));
                cell.Colspan = 2; cell.HorizontalAlignment = 1;
                table3.AddCell(cell);
                cell = new PdfPCell(new Phrase(g02.Columns[rt0].HeaderText, f3c));
                cell.HorizontalAlignment = 2;
                table3.AddCell(cell);
                cell = new PdfPCell(new Phrase(g02.Columns[pt0].HeaderText, f3c));
                cell.HorizontalAlignment = 2;
                table3.AddCell(cell);
                cell = new PdfPCell(new Phrase("", f3c));
                table3.AddCell(cell);
                cell = new PdfPCell(new Phrase("", f3c));
                table3.AddCell(cell);
                // The balance summary appears only on a same-day statement. Each summary row fills
                // all six columns (label over two, two amounts, "/-" over two), so the cells stay
                // aligned.
                if (CModule.systemDate.ToShortDateString().Equals(dtpDate0.Value.ToShortDateString()))
                {
                    // g02.Tag must hold at least four ';'-separated parts. The first two fill the
                    // amount columns of the receipts line and the next two fill the payments line;
                    // fewer parts throw an index error into the outer catch.
                    headerInfo = g02.Tag.ToString().Split(new char[] { ';' });
                    cell = new PdfPCell(new Phrase("\n", f3c));
                    cell.Colspan = 6; cell.BorderWidth = 0;
                    table3.AddCell(cell);
                    cell = new PdfPCell(new Phrase("Opening Cash & Bank Balance [" + DbModule.gCurrency + "]", f3c));
                    cell.Colspan = 2;
                    cell.BorderWidth = 0;
                    table3.AddCell(cell);
                    cell = new PdfPCell(new Phrase(txtOpCashBalance0.Text, f3c)); cell.BorderWidth = 0;
                    cell.HorizontalAlignment = 2; //1-centre, 2-right
                    table3.AddCell(cell);
                    cell = new PdfPCell(new Phrase(txtOpBankBalance0.Text, f3c)); cell.BorderWidth = 0;
                    cell.HorizontalAlignment = 2; //1-centre, 2-right
                    table3.AddCell(cell);
                    cell = new PdfPCell(new Phrase("/-", f5)); cell.Colspan = 2; cell.BorderWidth = 0;
                    table3.AddCell(cell);
                    cell = new PdfPCell(new Phrase("Add: Receipts [" + DbModule.gCurrency + "]", f5)); cell.Colspan = 2;
                    cell.BorderWidth = 0;
                    table3.AddCell(cell);
                    cell = new PdfPCell(new Phrase(headerInfo[0], f5)); cell.BorderWidth = 0;
                    cell.HorizontalAlignment = 2; //1-centre, 2-right
                    table3.AddCell(cell);
                    cell = new PdfPCell(new Phrase(headerInfo[1], f5)); cell.BorderWidth = 0;
                    cell.HorizontalAlignment = 2; //1-centre, 2-right
                    table3.AddCell(cell);
                    cell = new PdfPCell(new Phrase("/-", f5)); cell.Colspan = 2; cell.BorderWidth = 0;
                    table3.AddCell(cell);
                    cell = new PdfPCell(new Phrase("Less: Payments [" + DbModule.gCurrency + "]", f5)); cell.Colspan = 2;
                    cell.BorderWidth = 0;
                    table3.AddCell(cell);
                    cell = new PdfPCell(new Phrase(headerInfo[2], f5)); cell.BorderWidth = 0;
                    cell.HorizontalAlignment = 2; //1-centre, 2-right
                    table3.AddCell(cell);
                    cell = new PdfPCell(new Phrase(headerInfo[3], f5)); cell.BorderWidth = 0;
                    cell.HorizontalAlignment = 2; //1-centre, 2-right
                    table3.AddCell(cell);
                    cell = new PdfPCell(new Phrase("/-", f5)); cell.Colspan = 2; cell.BorderWidth = 0;
                    table3.AddCell(cell);
                    cell = new PdfPCell(new Phrase("Closing Cash & Bank Balance [" + DbModule.gCurrency + "]", f3c));
                    cell.Colspan = 2;
                    cell.BorderWidth = 0;
                    table3.AddCell(cell);
                    // The closing labels have the form "C/Bal: amount", so the part after ':' is
                    // the amount with its leading space. For example, "C/Bal: 1,250.00" prints "
                    // 1,250.00".
                    cell = new PdfPCell(new Phrase(lblClCashBalance0.Text.Split(new char[] { ':' })[1], f3c)); cell.BorderWidth = 0;
                    cell.HorizontalAlignment = 2; //1-centre, 2-right
                    table3.AddCell(cell);
                    cell = new PdfPCell(new Phrase(lblClBankBalance0.Text.Split(new char[] { ':' })[1], f3c)); cell.BorderWidth = 0;
                    cell.HorizontalAlignment = 2; //1-centre, 2-right
                    table3.AddCell(cell);
                    cell = new PdfPCell(new Phrase("/-", f5)); cell.Colspan = 2; cell.BorderWidth = 0;
                    table3.AddCell(cell);
                }
                // A borderless spacer row, then two three-column signature captions, finish the
                // six-column grid.
                cell = new PdfPCell(new Phrase("\n", f3c));
                cell.Colspan = 6; cell.BorderWidth = 0;
                table3.AddCell(cell);
                cell = new PdfPCell(new Phrase("Prepared & Printed by", f5));
                cell.Colspan = 3; cell.BorderWidth = 0;
                table3.AddCell(cell);
                cell = new PdfPCell(new Phrase("Checked & Verified by", f5));
                cell.Colspan = 3; cell.BorderWidth = 0;
                table3.AddCell(cell);
                //------
                document.Add(table1);
                document.Add(table3);
                document.Close();
                pdfFile.Close(); // iTextSharp.LGPLv2.Core's Close leaves the file open (the next report fails).
                //-------------
                Process p = new System.Diagnostics.Process();
                ProcessStartInfo sInfo = new ProcessStartInfo(logFilter + "PersonalLedger.pdf");   //opens the pdf file
                p.StartInfo = sInfo;
                p.Start();
            }
            catch (Exception ex)
            {
                //----
                if (ex.ToString().Contains("used by another process"))
                {
                    MessageBox.Show("Close Open Document..", "Print Screen Error!",
                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else if (ex.ToString().Contains("required privilege") || ex.ToString().Contains("UnauthorizedAccess"))
                {
                    MessageBox.Show("Change Printing Media to E/F Drive..\n[Settings->Printer Settings]", "Drive Access Error!",
                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                    MessageBox.Show(ex.Message.ToString());
            }
            mainPgbar.Visible = false;
        }
        /// <summary>
        /// Focus moves to the account name box once the form is first displayed.
        /// </summary>
        private void ReceiptsPayments_Shown(object sender, EventArgs e)
        {
            txtAcName0.Focus();
        }
        /// <summary>
        /// The search runs two queries with the same joins and filters: a count that sizes g6, then
        /// the row query that fills it. Totals of the receipt and payment amounts go into g62's
        /// column headers.
        /// </summary>
        private void btnSearch6_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 100;
            float amountTotal = 0, amtTotal = 0;
            int colCount = -1, rowCount = 0;
            DataGridViewRow dgvr;
            // Transfer entries (s.tt 'T') are excluded unless chkTranAlso6 is checked. The dates
            // are year-month-day joined by '-' with no zero padding and are embedded as literals.
            string condStr2 = "", condStr = chkTranAlso6.Checked ? "" : " and s.tt<>'T' ",
                dateStr = dtpFrom6.Value.Year + "-" + dtpFrom6.Value.Month + "-" + dtpFrom6.Value.Day,
                dateStr2 = dtpTo6.Value.Year + "-" + dtpTo6.Value.Month + "-" + dtpTo6.Value.Day;
            SqlDataReader reader;
            try
            {
                // Resetting to one row clears the previous results before the grid is resized to
                // the new count.
                g6.RowCount = 1;
                cmdT.Parameters.Clear();
                // The entry-number and particulars filters apply only when the Search button
                // itself raised the event; any other sender searches by date range and transfer
                // setting alone.
                if (sender == btnSearch6)
                {
                    if (!txtEntryNo6.Text.Trim().Equals(""))
                    {
                        // The wildcards on both sides make this a substring match, so "12" matches
                        // "A123". Both queries reuse these parameters because they are cleared
                        // only after the reader is closed.
                        condStr2 = " and s.entryNo like @pEntryNo";
                        cmdT.Parameters.AddWithValue("@pEntryNo", "%" + txtEntryNo6.Text.Trim() + "%");
                    }
                    if (!txtParticulars6.Text.Trim().Equals(""))
                    {
                        condStr2 += " and s.entryNo2 like @pEntryNo2";
                        cmdT.Parameters.AddWithValue("@pEntryNo2", "%" + txtParticulars6.Text.Trim() + "%");
                    }
                }
                cmdT.CommandText = "declare @pCatId smallint,@pEntries int; set @pCatId=(select catId from accountCategories " +
                    "where fcategory='" + Tag.ToString() + "'); set @pEntries=(select count(*) from journal j left join accounts " +
                    "da on j.debitAccId =da.accId left join accounts ca on j.creditAccId =ca.accId " +
                    " left join sources s on j.srcId=s.srcId left join users u on j.usarId=u.userId where debitAccId>0 and creditAccId>0" +
                    condStr + "and s.fdate between '" + dateStr + "' and '" + dateStr2 + "'" + condStr2 + ") if @pEntries is null " +
                    "set @pEntries=0 select @pEntries";
                // The grid gets one row more than the count. The progress maximum becomes count +
                // 60, and the loop sets 50 + index, so with 10 rows the bar runs up to 59 of 70.
                rowCount = int.Parse(cmdT.ExecuteScalar().ToString());
                g6.RowCount = rowCount + 1;
                mainPgbar.Maximum = rowCount + 60;
                mainPgbar.Value = 25;
                // When the debit account id is 1, the row counts as a receipt and shows the credit
                // account's name; otherwise it is a payment and shows the debit account's name.
                // Convert style 3 formats the date as dd/mm/yy.
                cmdT.CommandText = "declare @pCatId smallint;set @pCatId=(select catId from accountCategories where fcategory='" + Tag.ToString() +
                    "'); select j.srcId,journalId,CASE WHEN debitAccId=1 THEN ca.account ELSE da.account END 'particulars',s.entryNo, " +
                    "s.entryNo2, convert(varchar,fdate,3) 'tranDate',amount, CASE WHEN debitAccId=1 THEN 'Y' ELSE 'N' END 'receipt', " +
                    "u.usar,j.lmyDateId from journal j left join accounts da on j.debitAccId =da.accId " +
                    " left join accounts ca on  j.creditAccId =ca.accId  left join sources s on j.srcId=s.srcId left join " +
                    " users u on j.usarId=u.userId where debitAccId>0 and creditAccId>0" + condStr + "and s.fdate between '" + dateStr +
                    "' and '" + dateStr2 + "'" + condStr2 + " ORDER BY s.fdate,j.srcId,j.slNo";
                reader = cmdT.ExecuteReader();
                mainPgbar.Value = 50;
                while (reader.Read())
                {
                    // colCount starts at -1, so the first row read goes to grid row 0. If more
                    // rows come back than were counted, indexing past the grid throws and the
                    // catch shows the "Increase Rows" message.
                    colCount++;
                    dgvr = g6.Rows[colCount];
                    dgvr.Cells[sL].Value = (colCount + 1);
                    mainPgbar.Value = 50 + colCount;
                    dgvr.Cells[jih].Value = reader["journalId"].ToString();	// Journal Id
                    dgvr.Cells[pr].Value = reader["particulars"].ToString();	// Particulars
                    dgvr.Cells[en2].Value = reader["entryNo2"].ToString();		// Src Name
                    // Each receipt amount goes into the dr cell and amountTotal, and each payment
                    // goes into the cr cell and amtTotal. The opposite cell is set to empty, so
                    // each row shows exactly one amount.
                    if (reader["receipt"].ToString() == "Y")
                    {
                        dgvr.Cells[dr].Value = string.Format(fmtStr, float.Parse(reader["amount"].ToString()));
                        amountTotal += float.Parse(reader["amount"].ToString());
                        dgvr.Cells[cr].Value = "";		// Cr Amount
                    }
                    else
                    {
                        dgvr.Cells[cr].Value = string.Format(fmtStr, float.Parse(reader["amount"].ToString()));
                        amtTotal += float.Parse(reader["amount"].ToString());
                        dgvr.Cells[dr].Value = "";		// Dr Amount
                    }
                    dgvr.Cells[dt].Value = reader["tranDate"].ToString();		// Tran Date
                    dgvr.Cells[en].Value = reader["entryNo"].ToString();		// Src No
                    dgvr.Cells[eb].Value = reader["usar"].ToString();		// Entered by
                }
                reader.Close();
                cmdT.Parameters.Clear();

                // The totals are shown with thousands separators and two decimals, so 1234.5
                // becomes "1,234.50".
                g62.Columns[dr].HeaderText = amountTotal.ToString("#,##0.00");
                g62.Columns[cr].HeaderText = amtTotal.ToString("#,##0.00");
                g62.Invalidate();
            }
            catch (Exception ex)
            {
                // An exception whose text mentions "Index" is reported as more entries than grid
                // rows; anything else shows its own message.
                if (ex.ToString().Contains("Index"))
                {
                    condStr = "All entries not Listed, Increase Rows to 100,150 or more, and again Click Search";
                    MessageBox.Show(condStr, "Entries exceeds Rows given ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    MessageBox.Show(ex.Message.ToString());
                }
            }
            mainPgbar.Visible = false;
        }

        /// <summary>
        /// A fixed help text explains how to list the payments made to one person through the Full
        /// Search page.
        /// </summary>
        private void label121_Click(object sender, EventArgs e)
        {
            string helpText = "How to get, List of Wages Paid to a Worker?" +
                "\n1. Click [Particulars [New - Click here]]" +
                "\n2. Type his/her Name in the new Page & Close that Page" +
                "\n3. In this page, type his/her Name under Particulars, whenever wages given to him/her" +
                "\n4. Finally type his/her Name against Particulars in [Full Search] Page, Click Search";
            MessageBox.Show(helpText, "[Help?]");
        }

        /// <summary>
        /// Reloads today's opening and closing cash and bank balances and the slNoFollowsYear flag,
        /// then formats the balance boxes and labels and sets the next receipt and voucher numbers.
        /// Any failure is swallowed, which can leave the fields partly updated.
        /// </summary>
        private void cmbCategory7_SelectedIndexChanged(object sender, EventArgs e)
        {
            string slFollowsYear = "0";
            string acId;
            if (formLoaded)
            {
                try
                {
                    cmdT.Parameters.Clear();
                    cmdT.CommandText = "select catId from accountCategories where fcategory=@pCategory";
                    cmdT.Parameters.AddWithValue("@pCategory", cmbCategory7.Text);
                    object catId = cmdT.ExecuteScalar();
                    cmdT.Parameters.Clear();
                    acId = (catId == null || catId == DBNull.Value) ? "" : catId.ToString();
                    if (acId.Equals("1"))
                        acId = "";
                    // The UNION also returns this location's receiptNo and voucherNo rows, which
                    // the loop below does not match.
                    string cmdTxt = "select fentry,entryvalue from registryTable where fentry in('todaysOpCashBalance','todaysClCashBalance'," +
                        "'todaysOpBankBalance','todaysClBankBalance','slNoFollowsYear') UNION SELECT fentry,entryValue FROM locations " +
                        "WHERE fentry in('receiptNo','voucherNo') AND locationId=" + DbModule.loginLocationId;
                    cmdT.CommandText = cmdTxt;
                    var reader = cmdT.ExecuteReader();
                    mainPgbar.Value = 100;
                    while (reader.Read())
                    {
                        if (reader[0].ToString().Equals("todaysOpCashBalance"))
                        {
                            txtOpCashBalance0.Text = reader[1].ToString();
                        }
                        else if (reader[0].ToString().Equals("todaysClCashBalance"))
                        {
                            // The closing balances are kept in the Tag of the opening boxes so
                            // they can become the next day's opening figures.
                            txtOpCashBalance0.Tag = reader[1].ToString();
                        }
                        else if (reader[0].ToString().Equals("todaysOpBankBalance"))
                        {
                            txtOpBankBalance0.Text = reader[1].ToString();
                        }
                        else if (reader[0].ToString().Equals("todaysClBankBalance"))
                        {
                            txtOpBankBalance0.Tag = reader[1].ToString();
                        }
                        else if (reader[0].ToString().Equals("slNoFollowsYear"))
                        {
                            slFollowsYear = reader[1].ToString();
                        }
                    }
                    reader.Close();
                    //----------
                    if ((DateTime.Parse(dtpDate0.Tag.ToString()) - CModule.systemDate).Days < 0)
                    {
                        txtOpCashBalance0.Text = txtOpCashBalance0.Tag.ToString();
                        txtOpBankBalance0.Text = txtOpBankBalance0.Tag.ToString();
                    }
                    // float.Parse throws on an empty or non-numeric balance, and the empty catch
                    // then skips the remaining steps. The labels start equal to the openings, with
                    // the "C/Bal: " and "B/Bal: " prefixes that printing splits on ':'.
                    txtOpCashBalance0.Text = string.Format(fmtStr, float.Parse(txtOpCashBalance0.Text));
                    lblClCashBalance0.Text = "C/Bal: " + txtOpCashBalance0.Text;
                    txtOpBankBalance0.Text = string.Format(fmtStr, float.Parse(txtOpBankBalance0.Text));
                    lblClBankBalance0.Text = "B/Bal: " + txtOpBankBalance0.Text;
                    //--
                    txtReceiptNo0.Text = DbModule.getEntryNoWithYear2(txtReceiptNo0.Tag.ToString(), slFollowsYear);
                    txtVoucherNo0.Text = DbModule.getEntryNoWithYear2(txtVoucherNo0.Tag.ToString(), slFollowsYear);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Copies the chosen mode's text into the current row's md0 cell and its id into mdh0. Any
        /// mode other than "Cash" makes the charges box editable, and choosing "Cash" again does
        /// not make it read-only. A failed cast or a missing current row is swallowed.
        /// </summary>
        private void cmbMode0_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (formLoaded)
            {
                try
                {
                    DataItem dataItem = (DataItem)cmbMode0.SelectedItem;
                    g0.CurrentRow.Cells[md0].Value = cmbMode0.Text;
                    g0.CurrentRow.Cells[mdh0].Value = dataItem.idField.ToString();
                    if (!cmbMode0.Text.Equals("Cash"))
                    {
                        txtCharges0.ReadOnly = false;
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// The Down key copies the Particulars value from the row above the current one; nothing
        /// happens on the first row.
        /// </summary>
        private void txtParticulars0_KeyDown(object sender, KeyEventArgs e)
        {
            if (formLoaded)
            {
                try
                {
                    if (e.KeyCode == Keys.Down)
                    {
                        int currentRowIdx = g0.CurrentRow.Index;
                        if (currentRowIdx > 0)
                        {
                            txtParticulars0.Text = g0.Rows[currentRowIdx - 1].Cells[pa0].Value.ToString();
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
        }
        /// <summary>
        /// Keeps dtpDate0 inside the financial year, from beginFinYear up to one year later minus
        /// one day. A date before the start is set to the start, and a date after the end is set to
        /// the last day. Setting Text raises this event again, but the new value is in range, so
        /// the second pass changes nothing.
        /// </summary>
        private void dtpDate0_ValueChanged(object sender, EventArgs e)
        {
            DateTime opDate, clDate;
            try
            {
                if (sender == dtpDate0)
                {
                    if (CModule.beginFinYear.CompareTo(dtpDate0.Value) > 0)
                    {
                        dtpDate0.Text = CModule.beginFinYear.ToShortDateString();
                    }
                    else
                    {
                        opDate = (CModule.beginFinYear).AddYears(1);
                        clDate = (opDate).AddDays(-1);
                        if (clDate.CompareTo(dtpDate0.Value) < 0)
                        {
                            dtpDate0.Text = (CModule.beginFinYear).AddYears(1).AddDays(-1).ToShortDateString();
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Looks up the account typed in either name box when focus leaves it, but only if the
        /// trimmed text differs from the last name handled. The lookup result must split on ';'
        /// into at least two parts: the first goes to the hidden id cell, the second to the
        /// account-number box and cell. The last name handled is remembered even when no match is
        /// found.
        /// </summary>
        private void txtAcName9_Leave(object sender, EventArgs e)
        {
            string txt = "";
            string[] acRow = null;
            try
            {
                if (sender == txtAcName9 && !prevAcName9.Equals(txtAcName9.Text.Trim()))
                {
                    txt = acAcNoList2.getKeyat2(acAcNoList2, txtAcName9.Text.Trim());
                    acRow = txt.Split(new char[] { ';' });
                    if (acRow.Length > 1)
                    {
                        g9.CurrentRow.Cells[ach9].Value = acRow[0];
                        txtAcNo9.Text = acRow[1];
                        g9.CurrentRow.Cells[an9].Value = acRow[1];
                        g9.CurrentRow.Cells[ac9].Value = txtAcName9.Text.Trim();
                        // Focus jumps to the amount box only after a match on the first account
                        // box; the second box just fills its cells.
                        txtAmount9.Focus();
                    }
                    prevAcName9 = txtAcName9.Text;
                }
                else if (sender == txtAcName92 && !prevAcName92.Equals(txtAcName92.Text.Trim()))
                {
                    txt = acAcNoList2.getKeyat2(acAcNoList2, txtAcName92.Text.Trim());
                    acRow = txt.Split(new char[] { ';' });
                    if (acRow.Length > 1)
                    {
                        g9.CurrentRow.Cells[ach92].Value = acRow[0];
                        txtAcNo92.Text = acRow[1];
                        g9.CurrentRow.Cells[an92].Value = acRow[1];
                        g9.CurrentRow.Cells[ac92].Value = txtAcName92.Text.Trim();
                    }
                    prevAcName92 = txtAcName92.Text;
                }
            }
            catch (Exception)
            { }
        }
        /// <summary>
        /// Pressing Return in the account name box moves focus to the amount box.
        /// </summary>
        private void txtAcName9_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    txtAmount9.Focus();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// On entering the account name box, a row with an empty am9 cell is seeded with a
        /// formatted zero amount, and the entry number is cleared. A null cell value throws and is
        /// swallowed, so such a row is left unchanged.
        /// </summary>
        private void txtAcName9_Enter(object sender, EventArgs e)
        {
            try
            {
                if (formLoaded && g9.CurrentRow.Cells[am9].Value.ToString().Equals(""))
                {
                    txtAmount9.Text = string.Format(fmtStr, 0);
                    txtEntryNo9.Text = "";
                    g9.CurrentRow.Cells[am9].Value = txtAmount9.Text;
                }
            }
            catch (Exception)
            { }
        }
    }
}
