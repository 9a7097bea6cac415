/*
 * Lists one account's journal entries for a date range in the g13 grid and writes two PDF reports:
 * a category statement built from the g1 grid and a transaction report built from g13.
 * displayItemwise counts the entries, sizes g13, fills it, and stores the receipt and payment
 * totals as g14's column header texts. btnPdfSub_Click prints those header texts as its totals, so
 * displayItemwise must run first; it is also the only code shown that enables btnPdfSub. Both PDF
 * handlers read company and report settings from the database, build a title table and a body
 * table, and write a fixed file name under the printingMedia app setting. chkDebitTeam_Click sets
 * the "Y" row flags that decide which g1 rows btnPdfMain_Click prints.
 */
using Microsoft.Win32;
using System;
using System.Data;
using System.Configuration;
using System.IO;
using System.IO.Ports;
using System.Diagnostics;
using System.Data.SqlClient;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using iTextSharp.text.pdf;
using iTextSharp.text.pdf.draw;
using iTextSharp.text.xml;
using iTextSharp.text;
using System.Timers;
using iTextSharp.text.xml.xmp;
namespace ValsaTor
{
    public partial class TransactionSummary : System.Windows.Forms.Form
    { 
        /// <summary>
        /// Runs two stored procedures with the same parameters: one counts the entries, the other
        /// lists them. An exception at any step shows its message, hides the progress bar and
        /// leaves export disabled.
        /// </summary>
        private void displayItemwise(int accId)
        {
            SqlDataReader dr = null;
            DataGridViewRow gr;
            // x is the zero-based index of the grid row being filled. It starts at -1 so that the
            // first Read moves it to row 0.
            int x = -1;
            int n = 0, l = 0;
            // t sums receipt amounts and t2 the other amounts. With no entries both stay 0 and the
            // g14 headers show "0.00".
            double t = 0, t2 = 0;
            
            // Export stays disabled unless this call finds at least one entry, so btnPdfSub_Click
            // only runs on a listing that has rows.
            this.btnPdfSub.Enabled = false;

            // Value must lie within Minimum..Maximum or the ProgressBar throws, so Maximum is
            // raised before Value is set to 25.
            this.mainPgbar.Maximum = 200;
            this.mainPgbar.Visible = true;
            this.mainPgbar.Value = 25;
            try
            {
                // Shrinks the grid to one row and blanks its cells, so an earlier listing doesn't
                // survive a failed or empty query.
                g13.RowCount = 1;
                for (l = 0; l < g13.ColumnCount; l++)
                {
                    g13.Rows[0].Cells[l].Value = "";
                }
                // Parameters are set once here. Only CommandText changes at the second call, so
                // the listing reuses the same account, dates and user filter.
                cmdR.CommandText = "select_count_journal_entries_between_dates_on_accId";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pAccId", SqlDbType.Int).Value = accId;
                // ToLongDateString drops the time of day, so only the calendar dates of both
                // pickers reach the procedure.
                cmdR.Parameters.Add("@pFrom", SqlDbType.SmallDateTime).Value = dtpFrom.Value.ToLongDateString();
                cmdR.Parameters.Add("@pTo", SqlDbType.SmallDateTime).Value = dtpTo.Value.ToLongDateString();
                // The "-Select One-" placeholder is sent as "NA" rather than as a user name.
                cmdR.Parameters.Add("@pUsar", SqlDbType.VarChar).Value = (this.cmbUser.Text.Equals("-Select One-") ? "NA" : this.cmbUser.Text);
                // A null or non-numeric result throws here and goes to the catch, so export stays
                // disabled.
                n = int.Parse(cmdR.ExecuteScalar().ToString());

                // The loop sets Value to x, which is at most n-1 when the listing matches the
                // count, so n+10 keeps it in range.
                this.mainPgbar.Maximum = n + 10;
                if (n > 0)
                {
                    // The grid always shows at least 10 rows and one row after the last entry,
                    // which btnPdfSub_Click never exports. Padding rows beyond the entries keep
                    // null cells, and btnPdfSub_Click skips rows whose cell 1 is null, so padding
                    // never reaches the PDF.
                    g13.RowCount = (n < 10 ? 10 : n + 1);
                    this.btnPdfSub.Enabled = true;
                    cmdR.CommandText = "select_journal_entries_between_dates_on_accId";
                    dr = cmdR.ExecuteReader();
                    while (dr.Read())
                    {
                        x++;
                        gr = g13.Rows[x];
                        // The serial column is 1-based: the row at index 0 shows 1.
                        gr.Cells[sL2].Value = x + 1;
                        this.mainPgbar.Value = x;
                        gr.Cells[en].Value = dr["Particulars"].ToString();
                        // "Y" in receipt puts the amount in the dr2 column and adds it to t; any
                        // other value uses cr2 and t2. Example: receipts 100 and 50 and one
                        // payment of 30 give t=150 and t2=30.
                        if (dr["receipt"].ToString() == "Y")
                        {
                            gr.Cells[dr2].Value = string.Format(fmtStr, double.Parse(dr["amount"].ToString()));
                            t += double.Parse(dr["amount"].ToString());
                            // The unused amount column gets "" rather than null, so
                            // btnPdfSub_Click can call ToString on every exported cell.
                            gr.Cells[cr2].Value = "";
                        }
                        else
                        {
                            gr.Cells[cr2].Value = string.Format(fmtStr, double.Parse(dr["amount"].ToString()));
                            t2 += double.Parse(dr["amount"].ToString());
                            gr.Cells[dr2].Value = "";
                        }

                        gr.Cells[dt].Value = dr["tranDate"].ToString();
                        gr.Cells[eb].Value = dr["usar"].ToString();
                    }
                    // Closing the reader frees cmdR's connection for the next command.
                    dr.Close();
                }
                // Totals become g14 column header texts with grouping and two decimals, e.g.
                // 1234.5 becomes "1,234.50" in an en-US culture. btnPdfSub_Click prints these
                // strings as its totals.
                this.g14.Columns[dr2].HeaderText = t.ToString("#,##0.00");
                this.g14.Columns[cr2].HeaderText = t2.ToString("#,##0.00");
                this.mainPgbar.Visible = false;
            }
            catch (Exception exc)
            {
                // The reader may still be open when Read or a parse throws. Closing it here stops
                // it from blocking later commands on the same connection.
                if (dr != null && !dr.IsClosed) dr.Close();
                this.btnPdfSub.Enabled = false;
                this.mainPgbar.Visible = false;
                MessageBox.Show(exc.Message.ToString());
            }
        }
        /// <summary>
        /// Writes IncExpMain.pdf: a centred title block, then one numbered line for each flagged g1
        /// row, then a grey total row holding the sums of g1 cells 3 and 4 and their difference.
        /// </summary>
        private void btnPdfMain_Click(object sender, System.EventArgs e)
        {
            int i = 0, j = 0;
            DataGridViewRow gr;

            // strBoldContent defaults to "0", so report content is normal weight unless the
            // setting is exactly "1".
            string strm = "", strCompany = "", strCmpAdd = "", headerStr = "INCOME & EXPENDITURE STATEMENT", strBoldContent = "0";


            // setContentSize stays 0 if no reportContentSize row comes back, and that 0 is passed
            // as the content font size.
            int setContentSize = 0;
            // The "-Select One-" placeholder category prints as "GENERAL".
            string strSubhead1 = "A/c Category: " + (this.cmbCategory.Text=="-Select One-"?"GENERAL":this.cmbCategory.Text) + " [Period " + this.dtpFrom.Text + " to " + this.dtpTo.Text + "]";
            string fontName = DbModule.pdfFontName;
            // A4 page with margins of 50 points left, right and top and 35 points at the bottom.
            iTextSharp.text.Document document = new iTextSharp.text.Document(iTextSharp.text.PageSize.A4, 50, 50, 50, 35);
            iTextSharp.text.Font headerFont = iTextSharp.text.FontFactory.GetFont(fontName, 20, iTextSharp.text.Font.BOLD);
            iTextSharp.text.Font contentFont = iTextSharp.text.FontFactory.GetFont(fontName, 15, iTextSharp.text.Font.NORMAL);
            iTextSharp.text.Font headFonBold = iTextSharp.text.FontFactory.GetFont(fontName, 15, iTextSharp.text.Font.BOLD);
            iTextSharp.text.Font subHedFont = iTextSharp.text.FontFactory.GetFont(fontName, 10, iTextSharp.text.Font.NORMAL);
            iTextSharp.text.Font subHedFonBold = iTextSharp.text.FontFactory.GetFont(fontName, 10, iTextSharp.text.Font.BOLD);
            iTextSharp.text.Font subHedFonBold2 = iTextSharp.text.FontFactory.GetFont(fontName, 12, iTextSharp.text.Font.BOLD);
            try
            {
                // UNION stacks key/value rows from both tables: column 0 is the key and column 1
                // the value. Unmatched keys, including printingMedia, fall through the loop, and
                // the output path comes from app config instead.
                string sString = "select * from companyTable where fentry in('companyName','secondLine','thirdLine') UNION select * from registryTable where fentry in('printingMedia','reportContentBold','reportContentSize')";

                cmdT.CommandText = sString;
                SqlDataReader dr = cmdT.ExecuteReader();
                while (dr.Read())
                {
                    if (dr[0].ToString().Equals("companyName"))
                    {
                        strCompany = dr[1].ToString();
                    }
                    else if (dr[0].ToString().Equals("secondLine"))
                    {
                        strCmpAdd = dr[1].ToString();
                    }
                    else if (dr[0].ToString().Equals("thirdLine"))
                    {
                        dr[1].ToString();
                    }
                    else if (dr[0].ToString().Equals("reportContentBold"))
                    {
                        strBoldContent = dr[1].ToString();
                    }
                    else if (dr[0].ToString().Equals("reportContentSize"))
                    {
                        // A non-numeric size throws and ends up in the generic message branch of
                        // the catch.
                        setContentSize = int.Parse(dr[1].ToString());
                    }                    
                    
                }
                dr.Close();

                // The setting is joined directly to the file name, so it needs a trailing
                // separator, e.g. "D:\Reports\" gives "D:\Reports\IncExpMain.pdf". If the setting
                // is missing, the null joins as empty and the path is relative.
                strm = System.Configuration.ConfigurationManager.AppSettings["printingMedia"];
                fontName = DbModule.pdfFontName;
                // Content rows use the database size and weight. Title, subtitle and total cells
                // use the fixed fonts above.
                iTextSharp.text.Font fontContent = iTextSharp.text.FontFactory.GetFont(fontName, setContentSize, (strBoldContent.Equals("1") ? iTextSharp.text.Font.BOLD : iTextSharp.text.Font.NORMAL));
                
                // FileMode.Create overwrites the previous report. If a viewer still holds the
                // file, the IOException's text contains "used by another process", and the catch
                // looks for that text.
                FileStream pdfFile = new FileStream(strm + "IncExpMain.pdf", FileMode.Create);
                PdfWriter pw = iTextSharp.text.pdf.PdfWriter.GetInstance(document, pdfFile);
                // The page event handler is attached before document.Open so that it applies from
                // the first page.
                TwoColumnHeaderFooter PageEventHandler = new TwoColumnHeaderFooter();

                pw.PageEvent = PageEventHandler;

                document.Open();

                // Every cell in this table spans all 5 columns, so each cell is one centred
                // full-width line of the title block.
                iTextSharp.text.pdf.PdfPTable table = new iTextSharp.text.pdf.PdfPTable(5);

                table.WidthPercentage = 100;

                iTextSharp.text.pdf.PdfPCell cproot = new iTextSharp.text.pdf.PdfPCell();
                cproot = new iTextSharp.text.pdf.PdfPCell(new Phrase(strCompany, headerFont));
                cproot.BorderWidth = 0;
                cproot.Colspan = 5;
                cproot.HorizontalAlignment = 1;
                table.AddCell(cproot);

                cproot = new iTextSharp.text.pdf.PdfPCell(new Phrase(strCmpAdd, subHedFonBold));

                cproot.BorderWidth = 0;
                cproot.Colspan = 5;
                cproot.HorizontalAlignment = 1;
                table.AddCell(cproot);

                // A cell holding only a newline gives a blank spacer line between the company
                // lines and the statement title.
                cproot = new iTextSharp.text.pdf.PdfPCell(new Phrase("\n", subHedFonBold));
                cproot.BorderWidth = 0;
                cproot.Colspan = 5;
                table.AddCell(cproot);

                cproot = new iTextSharp.text.pdf.PdfPCell(new Phrase(headerStr, headFonBold));
                cproot.BorderWidth = 0;
                cproot.Colspan = 5;
                cproot.HorizontalAlignment = 1;
                table.AddCell(cproot);


                
                cproot = new iTextSharp.text.pdf.PdfPCell(new Phrase(strSubhead1, subHedFonBold2));
                cproot.BorderWidth = 0;
                cproot.Colspan = 5;
                cproot.HorizontalAlignment = 1;
                table.AddCell(cproot);

                cproot = new iTextSharp.text.pdf.PdfPCell(new Phrase("\n", subHedFonBold));
                cproot.BorderWidth = 0;
                cproot.Colspan = 5;
                table.AddCell(cproot);

                // Relative widths 1:6.5:2.5:2.5:3.75 total 16.25, so the account column takes
                // 6.5/16.25 = 40% of the table width.
                iTextSharp.text.pdf.PdfPTable table1 = new iTextSharp.text.pdf.PdfPTable(5);
                table1.WidthPercentage = 100;
                table1.SetWidths(new float[] { 1f, 6.5f,2.5f, 2.5f, 3.75f });
                table1.SpacingBefore = 4;
                // Captions come from g1's own column headers, so the PDF labels follow the grid.
                string[] headers1 = new string[] { this.g1.Columns[sL1].HeaderText, this.g1.Columns[ac].HeaderText, this.g1.Columns[dr1].HeaderText, this.g1.Columns[cr1].HeaderText, this.g1.Columns[ba].HeaderText };
                for (int k = 0; k < 5; k++)
                {
                    cproot = new iTextSharp.text.pdf.PdfPCell(new Phrase(headers1[k]));
                    cproot.BackgroundColor = new BaseColor(204, 204, 204);
                    cproot.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                    table1.AddCell(cproot);
                }
                j = 0;
                // The first row is a header row, repeated at the top of each page when the table
                // breaks across pages.
                table1.HeaderRows = 1;
                decimal decAmt = 0, decAmt2 = 0;
                // The grid's last row is never printed.
                for (i = 0; i < (g1.RowCount - 1); i++)
                {
                    gr = g1.Rows[i];
                    // A row prints only if cell 1 has a value and its header cell holds "Y", set
                    // by chkDebitTeam_Click. j counts printed rows only, so serial numbers stay
                    // consecutive when rows are skipped.
                    if ((gr.Cells[1].Value != null)&&(g1.Rows[i].HeaderCell.Value.Equals("Y")))
                    {
                        j++;

                        cproot = new iTextSharp.text.pdf.PdfPCell(new Phrase(j.ToString(), fontContent));
                        cproot.HorizontalAlignment = 1;
                        table1.AddCell(cproot);

                        cproot = new iTextSharp.text.pdf.PdfPCell(new Phrase(gr.Cells[2].Value.ToString(), fontContent));
                        table1.AddCell(cproot);

                        cproot = new iTextSharp.text.pdf.PdfPCell(new Phrase(gr.Cells[3].Value.ToString(), fontContent));
                        cproot.HorizontalAlignment = 2;  //0=Left, 1=Centre, 2=Right
                        cproot.VerticalAlignment = 1; //0=Top, 1=Middle, 2=Bottom"
                        table1.AddCell(cproot);


                        cproot = new iTextSharp.text.pdf.PdfPCell(new Phrase(gr.Cells[4].Value.ToString(), fontContent));
                        cproot.HorizontalAlignment = 2;  //0=Left, 1=Centre, 2=Right
                        cproot.VerticalAlignment = 1; //0=Top, 1=Middle, 2=Bottom"
                        table1.AddCell(cproot);
                        cproot = new iTextSharp.text.pdf.PdfPCell(new Phrase(gr.Cells[5].Value.ToString(), fontContent));
                        cproot.HorizontalAlignment = 2;  //0=Left, 1=Centre, 2=Right
                        cproot.VerticalAlignment = 1; //0=Top, 1=Middle, 2=Bottom"
                        table1.AddCell(cproot);
                        // The sums parse the displayed cell text. decimal.Parse accepts group
                        // separators in the current culture, so "1,000.00" adds 1000.
                        decAmt += decimal.Parse(gr.Cells[3].Value.ToString());
                        decAmt2 += decimal.Parse(gr.Cells[4].Value.ToString());

                    }
                }
                // The total row fills all five columns: a blank cell, "Total", the two sums and
                // their difference.
                BaseColor bcol = new iTextSharp.text.BaseColor(204, 204, 204);
                cproot = new iTextSharp.text.pdf.PdfPCell(new Phrase("", fontContent));
                cproot.BackgroundColor = bcol;
                cproot.VerticalAlignment = 1;
                table1.AddCell(cproot);
                cproot = new iTextSharp.text.pdf.PdfPCell(new Phrase("Total", subHedFonBold));
                cproot.BackgroundColor = bcol;
                cproot.HorizontalAlignment = 1;
                cproot.VerticalAlignment = 1;
                table1.AddCell(cproot);
                cproot = new iTextSharp.text.pdf.PdfPCell(new Phrase(decAmt.ToString("#,##0.00"), subHedFonBold));
                cproot.BackgroundColor =bcol;
                cproot.HorizontalAlignment = 2;  //0=Left, 1=Centre, 2=Right
                cproot.VerticalAlignment = 1; //0=Top, 1=Middle, 2=Bottom"
                table1.AddCell(cproot);
                cproot = new iTextSharp.text.pdf.PdfPCell(new Phrase(decAmt2.ToString("#,##0.00"), subHedFonBold));
                cproot.BackgroundColor = bcol;
                cproot.HorizontalAlignment = 2;  //0=Left, 1=Centre, 2=Right
                cproot.VerticalAlignment = 1; //0=Top, 1=Middle, 2=Bottom"
                table1.AddCell(cproot);
                // Balance is decAmt minus decAmt2. Example: 1500 and 200 print as "1,300.00", and
                // a larger second sum prints with a leading minus.
                cproot = new iTextSharp.text.pdf.PdfPCell(new Phrase((decAmt - decAmt2).ToString("#,##0.00"), subHedFonBold));
                cproot.BackgroundColor = bcol;
                cproot.HorizontalAlignment = 2;  //0=Left, 1=Centre, 2=Right
                cproot.VerticalAlignment = 1; //0=Top, 1=Middle, 2=Bottom"
                table1.AddCell(cproot);

                // The title table is added before the body table so that it sits above it on the
                // first page.
                document.Add(table);
                document.Add(table1);

                document.Close();
                pdfFile.Close(); // iTextSharp.LGPLv2.Core's Close leaves the file open (the next report fails).
                // Starts a process on the written file's path to show the report.
                System.Diagnostics.Process p = new System.Diagnostics.Process();
                System.Diagnostics.ProcessStartInfo info = new System.Diagnostics.ProcessStartInfo(strm + "IncExpMain.pdf");
                p.StartInfo = info;
                p.Start();
            }
            catch (Exception exp)
            {
               // The error is classified by searching the exception text. A file held open by a
               // viewer asks the user to close it, and access or privilege errors point to the
               // printing media setting.
               if (exp.ToString().Contains("used by another process"))
                {
                    MessageBox.Show("Close Open Document..", "Print Screen Error!",MessageBoxButtons.OK,MessageBoxIcon.Hand);
                }
                else if ((exp.ToString().Contains("required privilege")) || (exp.ToString().Contains("UnauthorizedAccess")))
                {
                    MessageBox.Show("Change Printing Media to E/F Drive..\n[Settings->Printer Settings]", "Drive Access Error!",MessageBoxButtons.OK,MessageBoxIcon.Hand);
                }
                else
                MessageBox.Show(exp.Message.ToString());
            }
        }

        /// <summary>
        /// Writes IncExpSub.pdf from the g13 listing filled by displayItemwise. Its total row
        /// reuses the g14 header totals instead of adding up the printed cells.
        /// </summary>
        private void btnPdfSub_Click(object sender, System.EventArgs e)
        {
            int i = 0, j = 0;
            DataGridViewRow gr;

            string strm = "", strCompany = "", strCmpAdd = "", headerStr = "TRANSACTION DETAILS", strBoldContent = "0";

            string strSubhead1 = "";
            try
            {
                // The subtitle names the current g1 row's account. If g1 has no current row or the
                // cell is empty, the exception is ignored and the subtitle stays "".
                strSubhead1 = "A/c Name: " + this.g1.CurrentRow.Cells[ac].Value.ToString() + " [Period " + this.dtpFrom.Text + " to " + this.dtpTo.Text + "]";
            }
            catch (Exception)
            {
            }
            int setContentSize = 0;


            string fontName = DbModule.pdfFontName;
            iTextSharp.text.Document document = new iTextSharp.text.Document(iTextSharp.text.PageSize.A4, 50, 50, 50, 35);
            iTextSharp.text.Font headerFont = iTextSharp.text.FontFactory.GetFont(fontName, 20, iTextSharp.text.Font.BOLD);
            iTextSharp.text.Font contentFont = iTextSharp.text.FontFactory.GetFont(fontName, 15, iTextSharp.text.Font.NORMAL);
            iTextSharp.text.Font headFonBold = iTextSharp.text.FontFactory.GetFont(fontName, 15, iTextSharp.text.Font.BOLD);
            iTextSharp.text.Font subHedFont = iTextSharp.text.FontFactory.GetFont(fontName, 10, iTextSharp.text.Font.NORMAL);
            iTextSharp.text.Font subHedFonBold = iTextSharp.text.FontFactory.GetFont(fontName, 10, iTextSharp.text.Font.BOLD);
            iTextSharp.text.Font subHedFonBold2 = iTextSharp.text.FontFactory.GetFont(fontName, 11, iTextSharp.text.Font.BOLD);
            try
            {
                // Same key/value settings query as the summary report. Only the company lines and
                // the content font settings are used here.
                string sString = "select * from companyTable where fentry in('companyName','secondLine','thirdLine') UNION select * from registryTable where fentry in('printingMedia','reportContentBold','reportContentSize')";

                cmdT.CommandText = sString;
                SqlDataReader dr = cmdT.ExecuteReader();
                while (dr.Read())
                {
                    if (dr[0].ToString().Equals("companyName"))
                    {
                        strCompany = dr[1].ToString();
                    }
                    else if (dr[0].ToString().Equals("secondLine"))
                    {
                        strCmpAdd = dr[1].ToString();
                    }
                    else if (dr[0].ToString().Equals("thirdLine"))
                    {
                        dr[1].ToString();
                    }
                    else if (dr[0].ToString().Equals("reportContentBold"))
                    {
                        strBoldContent = dr[1].ToString();
                    }
                    else if (dr[0].ToString().Equals("reportContentSize"))
                    {
                        setContentSize = int.Parse(dr[1].ToString());
                    }                    
                    
                }
                dr.Close();

                strm = System.Configuration.ConfigurationManager.AppSettings["printingMedia"];
                fontName = DbModule.pdfFontName;
                iTextSharp.text.Font fontContent = iTextSharp.text.FontFactory.GetFont(fontName, setContentSize, (strBoldContent.Equals("1") ? iTextSharp.text.Font.BOLD : iTextSharp.text.Font.NORMAL));
                
                // Overwrites the previous IncExpSub.pdf. If a viewer holds it open, the catch
                // shows the "Close Open Document" message.
                FileStream pdfFile = new FileStream(strm + "IncExpSub.pdf", FileMode.Create);
                PdfWriter pw = iTextSharp.text.pdf.PdfWriter.GetInstance(document, pdfFile);
                TwoColumnHeaderFooter PageEventHandler = new TwoColumnHeaderFooter();

                pw.PageEvent = PageEventHandler;

                document.Open();

                iTextSharp.text.pdf.PdfPTable table = new iTextSharp.text.pdf.PdfPTable(5);

                table.WidthPercentage = 100;

                iTextSharp.text.pdf.PdfPCell cproot = new iTextSharp.text.pdf.PdfPCell();
                cproot = new iTextSharp.text.pdf.PdfPCell(new Phrase(strCompany, headerFont));
                cproot.BorderWidth = 0;
                cproot.Colspan = 5;
                cproot.HorizontalAlignment = 1;
                table.AddCell(cproot);

                cproot = new iTextSharp.text.pdf.PdfPCell(new Phrase(strCmpAdd, subHedFonBold));

                cproot.BorderWidth = 0;
                cproot.Colspan = 5;
                cproot.HorizontalAlignment = 1;
                table.AddCell(cproot);

                // An empty full-width cell separates the company lines from the report title.
                cproot = new iTextSharp.text.pdf.PdfPCell(new Phrase("", subHedFonBold));
                cproot.BorderWidth = 0;
                cproot.Colspan = 5;
                // No Rowspan here: iTextSharp.LGPLv2.Core hides the next full-width cell (the title)
                // under it.
                cproot.HorizontalAlignment = 1;
                table.AddCell(cproot);



                cproot = new iTextSharp.text.pdf.PdfPCell(new Phrase(headerStr, headFonBold));
                cproot.BorderWidth = 0;
                cproot.Colspan = 5;
                cproot.HorizontalAlignment = 1;
                table.AddCell(cproot);


                cproot = new iTextSharp.text.pdf.PdfPCell(new Phrase(strSubhead1, subHedFonBold2));
                cproot.BorderWidth = 0;
                cproot.Colspan = 5;
                cproot.HorizontalAlignment = 1;
                table.AddCell(cproot);

                // A trailing full-width empty cell spanning two rows ends the title block.
                cproot = new iTextSharp.text.pdf.PdfPCell(new Phrase("", subHedFonBold));
                cproot.BorderWidth = 0;
                cproot.Colspan = 5;
                cproot.Rowspan = 2;
                cproot.HorizontalAlignment = 1;
                table.AddCell(cproot);

                iTextSharp.text.pdf.PdfPTable table1 = new iTextSharp.text.pdf.PdfPTable(5);
                table1.WidthPercentage = 100;
                // Relative widths 1:2.25:8:2.5:2.5 total 16.25, so the particulars column takes
                // about 49% of the table width.
                table1.SetWidths(new float[] { 1f, 2.25f, 8f, 2.5f, 2.5f });
                table1.SpacingBefore = 4;
                // Header order is serial, date, particulars, receipt amount, other amount, taken
                // from g13's captions.
                string[] headers1 = new string[] { this.g13.Columns[sL2].HeaderText, this.g13.Columns[dt].HeaderText, this.g13.Columns[en].HeaderText, this.g13.Columns[dr2].HeaderText, this.g13.Columns[cr2].HeaderText };
                for (int k = 0; k < 5; k++)
                {

                    cproot = new iTextSharp.text.pdf.PdfPCell(new Phrase(headers1[k]));

                    cproot.BackgroundColor = new BaseColor(204, 204, 204);
                    cproot.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                    table1.AddCell(cproot);

                }
                j = 0;
                table1.HeaderRows = 1;
                // The grid's last row is skipped. Every row displayItemwise filled has a value in
                // cell 1, and j renumbers the printed lines from 1.
                for (i = 0; i < (g13.RowCount - 1); i++)
                {
                    gr = g13.Rows[i];
                    if (gr.Cells[1].Value != null)
                    {
                        j++;
                        cproot = new iTextSharp.text.pdf.PdfPCell(new Phrase(j.ToString(), fontContent));
                        cproot.HorizontalAlignment = 1;
                        cproot.VerticalAlignment = 1; //0=Top, 1=Middle, 2=Bottom"

                        table1.AddCell(cproot);
                        cproot = new iTextSharp.text.pdf.PdfPCell(new Phrase(gr.Cells[1].Value.ToString(), fontContent));
                        cproot.VerticalAlignment = 1; //0=Top, 1=Middle, 2=Bottom"
                        table1.AddCell(cproot);

                        cproot = new iTextSharp.text.pdf.PdfPCell(new Phrase(gr.Cells[2].Value.ToString(), fontContent));
                        cproot.VerticalAlignment = 1; //0=Top, 1=Middle, 2=Bottom"
                        table1.AddCell(cproot);

                        cproot = new iTextSharp.text.pdf.PdfPCell(new Phrase(gr.Cells[3].Value.ToString(), fontContent));
                        cproot.HorizontalAlignment = 2;  //0=Left, 1=Centre, 2=Right
                        cproot.VerticalAlignment = 1; //0=Top, 1=Middle, 2=Bottom"
                        table1.AddCell(cproot);


                        cproot = new iTextSharp.text.pdf.PdfPCell(new Phrase(gr.Cells[4].Value.ToString(), fontContent));
                        cproot.HorizontalAlignment = 2;  //0=Left, 1=Centre, 2=Right
                        cproot.VerticalAlignment = 1; //0=Top, 1=Middle, 2=Bottom"
                        table1.AddCell(cproot);
                    }
                }
                BaseColor bcol = new iTextSharp.text.BaseColor(204, 204, 204);
                cproot = new iTextSharp.text.pdf.PdfPCell(new Phrase("", fontContent));

                cproot.BackgroundColor = bcol;
                cproot.VerticalAlignment = 1;
                table1.AddCell(cproot);
                cproot = new iTextSharp.text.pdf.PdfPCell(new Phrase("", fontContent));

                cproot.BackgroundColor = bcol;
                cproot.VerticalAlignment = 1;
                table1.AddCell(cproot);
                cproot = new iTextSharp.text.pdf.PdfPCell(new Phrase("Total", subHedFonBold));
                cproot.BackgroundColor = bcol;
                cproot.HorizontalAlignment = 1;
                cproot.VerticalAlignment = 1;
                table1.AddCell(cproot);
                // These totals are the strings displayItemwise stored, already formatted. They
                // match the printed rows only if g13 hasn't been edited since that call.
                cproot = new iTextSharp.text.pdf.PdfPCell(new Phrase(g14.Columns[dr2].HeaderText, subHedFonBold));
                cproot.BackgroundColor = bcol;
                cproot.HorizontalAlignment = 2;  //0=Left, 1=Centre, 2=Right
                cproot.VerticalAlignment = 1; //0=Top, 1=Middle, 2=Bottom"
                table1.AddCell(cproot);
                cproot = new iTextSharp.text.pdf.PdfPCell(new Phrase(g14.Columns[cr2].HeaderText, subHedFonBold));
                cproot.BackgroundColor = bcol;
                cproot.HorizontalAlignment = 2;  //0=Left, 1=Centre, 2=Right
                cproot.VerticalAlignment = 1; //0=Top, 1=Middle, 2=Bottom"
                table1.AddCell(cproot);
                document.Add(table);
                document.Add(table1);

                document.Close();
                pdfFile.Close(); // iTextSharp.LGPLv2.Core's Close leaves the file open (the next report fails).
                System.Diagnostics.Process p = new System.Diagnostics.Process();
                System.Diagnostics.ProcessStartInfo info = new System.Diagnostics.ProcessStartInfo(strm + "IncExpSub.pdf");
                p.StartInfo = info;
                p.Start();
            }
            catch (Exception exp)
            {
                if (exp.ToString().Contains("used by another process"))
                {
                    MessageBox.Show("Close Open Document..", "Print Screen Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else if ((exp.ToString().Contains("required privilege")) || (exp.ToString().Contains("UnauthorizedAccess")))
                {
                    MessageBox.Show("Change Printing Media to E/F Drive..\n[Settings->Printer Settings]", "Drive Access Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                    MessageBox.Show(exp.Message.ToString());
            }
        }

        /// <summary>
        /// Opens the printer settings form without blocking this one. Any exception while creating
        /// or showing it is ignored.
        /// </summary>
        private void btnPrinterSettings_Click(object sender, EventArgs e)
        {
            try
            {
                PrinterSetting ps = new PrinterSetting();
                ps.Show();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Click is raised after the box toggles, so Checked is the new state. The current g1 row
        /// is flagged "Y" or cleared to "", and btnPdfMain_Click prints only rows flagged "Y". With
        /// no current row, the exception is ignored.
        /// </summary>
        private void chkDebitTeam_Click(object sender, EventArgs e)
        {
            try
            {
                this.g1.CurrentRow.HeaderCell.Value=(this.chkDebitTeam.Checked?"Y":"");
            }
            catch (Exception)
            {
            }
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            // Fixed help text explaining which accounts appear here and how their S# values in the
            // Accounts In category page set the display order.
            string Msg = "Here displays A/cs, under the Selected A/c Category [See Accounts In category Page]\nPLUS Selected A/c Category in the Accounts Management Page, when an A/c Created/Edited\n\nTo change Display Order of A/cs listed here, see [Accounts In category] Page and type under S#\n[Ex., to display Sales Returns A/c below Sales A/c, S# of the former must greater than the latter\ni,e  S#11. Sales Returns A/c,    S#10. Sales A/c]";



            MessageBox.Show(Msg, "[Help?]");
        }
    }
}
