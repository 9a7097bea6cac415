/*
 * Runs the expense-payment tabs of the receipts and payments form. It loads expense lines into
 * grid g7 through stored procedures, turns lines typed into grid g3 into a payment request inside
 * one transaction, and writes a payment voucher PDF from g7 and opens it. Each line grid (g7, g3,
 * g9) has a one-row totals grid (g72, g32, g92) whose column header texts hold the sums. KeyUp
 * handlers copy text-box edits into the current grid row and then recompute totals, while cell
 * clicks copy a row back into the text boxes. The voucher print reads the g7 rows and the g72
 * total left by the last search or recompute, so a search must run first. The shared commands cmdR
 * and cmdT keep their parameters between calls, so each use clears them before adding new ones.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using iTextSharp.text;
using iTextSharp.text.pdf;
using iTextSharp.text.html;
using Microsoft.Win32;   //To Open, Close & Write [The RegisTry]
using System.IO;
using System.Diagnostics;       // To Start & Exit Process [Calling an Exe file]..
using System.Globalization;
using System.Configuration;

namespace ValsaTor
{
	public partial class ReceiptsPayments   : System.Windows.Forms.Form
	{
        //=========================================
        private void btnSearch2_Click(object sender, System.EventArgs e)
        {
            // The sender picks the query: btnSearch2 lists all expense lines ready for payment,
            // and btnEntryNo2 lists one voucher's lines. Whichever button ran, the other one stays
            // disabled until bnClear2_Click re-enables both.
            SqlDataAdapter da = new SqlDataAdapter();
            DataSet ds = new DataSet();
            DataGridViewRow dr = null;
            // tot collects the grand total of the am2 column. It is shown only as header text on
            // g72, not stored in a cell.
            float tot = 0f;int i = 0;
            int pnlWidth = tabMain2.Width;
           
            // The bar runs on a 0–200 scale: 25 at the start, 125 once the data is bound, and
            // hidden after the catch whether or not the load failed.
            mainPgbar.Maximum = 200; mainPgbar.Visible =true;mainPgbar.Value = 25;
            try
            {
                //----------------------------
                //[btnSearch --------------------
                if (sender == btnSearch2)
                {
                    btnEntryNo2.Enabled = false;
                    cmdR.CommandText = "get_expenses_list_for_payment";
                    // The full list takes no parameters, so clearing removes any @pEntryNo left by
                    // an earlier entry-number search.
                    cmdR.Parameters.Clear();
                   
                }
                //[btnEntryNo ---------------------
                else if (sender == btnEntryNo2)
                {
                    btnSearch2.Enabled = false;
                    cmdR.CommandText = "get_expenses_list_on_entryNo";
                    cmdR.Parameters.Clear();
                    // The entry number is trimmed and passed as varchar to the procedure.
                    cmdR.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value =txtEntryNo7.Text.Trim();
                }

                //----------------------
                da.SelectCommand = cmdR;
                // cmdR must already hold an open connection; any failure here drops into the
                // catch, which shows the error message to the user.
                da.Fill(ds);
                //----------------------

                g7.DataSource = ds.Tables[0]; 
                mainPgbar.Value = 125;
                // Each column takes the width of the entry text box that edits it, so the grid
                // columns line up under the editing controls.
                g7.Columns[sl2].Width = (int)txtSl7.Width;
                g7.Columns[ac2].Width = (int)txtAcName7.Width;
                g7.Columns[pa2].Width = (int)txtParticulars7.Width;
                g7.Columns[am2].Width = (int)txtAmount7.Width;
                g7.Columns[pp2].Width = (int)txtPassed7.Width;

                // These columns carry values the code reads but the user doesn't see: the account
                // id in ach2, the date in slh2 (read below) and the srh2 value.
                g7.Columns[srh2].Visible = false;
                g7.Columns[ach2].Visible = false; 
                g7.Columns[slh2].Visible = false;

                g7.Columns[sl2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g7.Columns[am2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                g7.Columns[pp2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                //----------------

                i = 0;
                // Count - 1 skips the grid's trailing new-row placeholder, so only data rows are
                // numbered and summed. Every data row needs a parseable amount; one null or
                // non-numeric amount throws, and the catch below reports it, leaving the grid half
                // set up.
                while (i < (g7.Rows.Count - 1))
                {
                    dr = g7.Rows[i];
                    //
                    dr.Cells[sl2].Value = (i + 1).ToString();
                    //
                    tot += float.Parse(dr.Cells[am2].Value.ToString());
                    i += 1;
                }

                //----------------------
                g72.ColumnCount = g7.ColumnCount;
                // g72 has the same column count as g7 but only one row. Its totals live in the
                // column header texts, not in cells.
                g72.RowCount = 1;
                g72.Columns[srh2].Visible = false;
                g72.Columns[ach2].Visible = false; 
                //----[Widths in Grand Row] -------------------
                for (int j = 0; j < g7.ColumnCount; j++)
                {
                    // Each width is copied index by index so every total header sits exactly under
                    // its g7 column.
                    g72.Columns[j].Width = g7.Columns[j].Width;
                }
                //----------------------
                g72.Columns[ac2].HeaderText = "GRAND TOTAL";
                // am2 and pp2 both show the same sum. For example, amounts 1200.5 and 300 give tot
                // 1500.5, which formats as "1,500.50".
                g72.Columns[am2].HeaderText = tot.ToString("#,##0.00");
                g72.Columns[pp2].HeaderText = tot.ToString("#,##0.00");
                //---------------------
                //[For Entry No]---Display HeaderControls-----------
                if (sender == btnEntryNo2)
                {
                    // A count above one means at least one data row besides the trailing
                    // placeholder row, so the voucher was found.
                    if (g7.Rows.Count > 1)
                    {
                        // The voucher date comes from the hidden slh2 cell of the first row.
                        dtpDate7.Text= g7.Rows[0].Cells[slh2].Value.ToString();
                        // Locking the entry number and Add keeps the loaded voucher unchanged
                        // until bnClear2_Click. Print becomes available only on this found-voucher
                        // path.
                        txtEntryNo7.ReadOnly = true;
                        btnAdd7.Enabled = false;

                        btnPrintPymtVoucher7.Enabled = true;

                    }
                    else
                    {
                       // Reached when the entry-number search returns no data rows; the header
                       // controls are left as they were.
                       MessageBox.Show("Type a Valid Voucher No & Try again  [Caution: To work Search on Voucher No, Never Use / in Voucher No].." ,"[Invalid Reference No]", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                }
                //--------------------
               
            }
            catch(Exception excep)
            {
                MessageBox.Show(excep.Message.ToString());
            }
            mainPgbar.Visible = false;
           
           
        }// END OF btnSearch_Click.................

        //======================
        private void txtAmount7_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Each key release copies the text box into the current g7 row. Amount edits also call
            // findTotals2 to refresh the g72 totals. Any exception, such as having no current row,
            // is swallowed.
            try
            {
                if(sender == txtAmount7)
                {
                    // The raw text goes in as typed. A non-numeric amount makes the float.Parse in
                    // findTotals2 fail, and the totals then keep their previous value.
                    g7.CurrentRow.Cells[am2].Value = txtAmount7.Text;
                    findTotals2();
                }
                else if(sender == txtParticulars7)
                {
                    g7.CurrentRow.Cells[pa2].Value = txtParticulars7.Text;
                }

            }
            catch(Exception excep)
            {
               
            }
		
        }
        //=======================
        private void findTotals2()
        {
            // Sums the g7 amounts into the g72 headers. A row counts only when both its account
            // and its amount are non-empty. For example, rows (A,100), (B,"") and ("",50) give
            // 100, shown as "100.00".
            float tot=0f;
            int i=0;
            DataGridViewRow dr = null;
            //-----------------
            try
            {
                //----------
                i = 0;
                // Count - 1 leaves out the trailing placeholder row.
                while (i < (g7.Rows.Count - 1))
                {
                    dr = g7.Rows[i];
                    // A null cell makes ToString throw, and so does an unparseable amount. The
                    // empty catch then drops the whole recompute, so the headers keep their old
                    // text.
                    if (!(dr.Cells[ac2].Value.ToString().Equals("") || (dr.Cells[am2].Value.ToString().Equals(""))))
                    {
                        tot += float.Parse(dr.Cells[am2].Value.ToString());
                    }
                    i += 1;
                }
                //----------
                g72.Columns[am2].HeaderText = tot.ToString("#,##0.00");
                g72.Columns[pp2].HeaderText = tot.ToString("#,##0.00");
            }
            catch(Exception excep)
            {
            }

        }
        //========================
        private void findTotals9()
        {
            // Works like findTotals2 but over g9, and writes only the am9 header of g92. Any
            // failure leaves that header unchanged.
            float tot = 0f; int i = 0;
            DataGridViewRow dr = null;
            //-----------------
            try
            {
                //----------
                i = 0;
                while (i < (g9.Rows.Count - 1))
                {
                    dr = g9.Rows[i];
                    // Unlike findTotals2, this also checks ac92 for emptiness besides the amount
                    // column, so rows with a blank ac92 or a blank am9 are left out of the sum.
                    if (!(dr.Cells[ac9].Value.ToString().Equals("") || (dr.Cells[ac92].Value.ToString().Equals("")) || (dr.Cells[am9].Value.ToString().Equals(""))))
                    {
                        tot += float.Parse(dr.Cells[am9].Value.ToString());
                    }
                    i += 1;
                }
                //----------
                g92.Columns[am9].HeaderText = tot.ToString("#,##0.00");
            }
            catch (Exception excep)
            {
            }

        }
        //=================================
        private void findTotals3()
        {
            // Repeats findTotals2 for the request grid g3, using the same column index fields
            // (ac2, am2, pp2). g3 and g7 must therefore keep the same column layout. It is called
            // after g3 amount edits and after a request is saved.
            float tot=0f;int i=0;
            DataGridViewRow dr = null;
        //-----------------
            try
            {
              //----------
                i = 0;
                while (i < (g3.Rows.Count - 1))
                {
                    dr = g3.Rows[i];
                    if (!(dr.Cells[ac2].Value.ToString().Equals("") || (dr.Cells[am2].Value.ToString().Equals(""))))
                    {
                        tot += float.Parse(dr.Cells[am2].Value.ToString());
                    }
                    i += 1;
                }
               //----------
                g32.Columns[am2].HeaderText = tot.ToString("#,##0.00");
                // Both headers of g32 get the same sum, as in g72.
                g32.Columns[pp2].HeaderText = tot.ToString("#,##0.00");
             }
            catch(Exception excep)
            {
            }

        }//----[End Of findTotals]........

        //======================================
        private void btnPrintPymtVoucher_Click(object sender, EventArgs e)
        {
            // Builds an A4 payment voucher from the g7 rows and the g72 total. It writes the PDF
            // to the configured printing-media folder as PersonalLedger.pdf and then opens it.
            mainPgbar.Maximum = 200; mainPgbar.Visible = true; mainPgbar.Value = 25;
            //
            int i = 0, j = 0, k = 0; DataGridViewRow dr;
            string filePath = "", companyName = "", secondLine = "", thirdLine = "",tmpString="",usar="",AcName="";
            DataGridView g, g2;
            bool hasData=true; bool brodUse = Tag.ToString().Contains("cust");
            TextInfo myTi = new CultureInfo("en-us", false).TextInfo;
            string docTitle = "[Payment Voucher]"; string showBorder = "0";int fontSize=0;

            // The margins are in points, in the order left, right, top, bottom: 50, 50, 50, 35.
            Document doc = new Document(PageSize.A4, 50f, 50f, 50f, 35f);
            try
            {
                //=================================
                BaseColor contentColor = CModule.getForeColor(int.Parse(ConfigurationManager.AppSettings["pdfReportContentColor"]));
                 //=================================
                iTextSharp.text.Font fntCompany = FontFactory.GetFont(DbModule.pdfFontName, 20f, iTextSharp.text.Font.BOLD, contentColor);
                iTextSharp.text.Font fntBlank = FontFactory.GetFont(DbModule.pdfFontName, 0f, contentColor);
                iTextSharp.text.Font fntDoc = FontFactory.GetFont(DbModule.pdfFontName, 15f, iTextSharp.text.Font.BOLD, contentColor);
                iTextSharp.text.Font fnt = FontFactory.GetFont(DbModule.pdfFontName, 10f, iTextSharp.text.Font.NORMAL, contentColor);
                iTextSharp.text.Font fntP = FontFactory.GetFont(DbModule.pdfFontName, 10f, iTextSharp.text.Font.BOLD, contentColor);
                iTextSharp.text.Font fntHeader = FontFactory.GetFont(DbModule.pdfFontName, 12f, iTextSharp.text.Font.BOLD, contentColor);
                iTextSharp.text.Font fntCell = FontFactory.GetFont(DbModule.pdfFontName, 9f, iTextSharp.text.Font.NORMAL, contentColor);
                iTextSharp.text.Font fntSmall = FontFactory.GetFont(DbModule.pdfFontName, 8f, iTextSharp.text.Font.NORMAL,contentColor);

                //------[Get CompanyDetails]---------
                tmpString = "select fentry,entryvalue from companyTable where fentry in('companyName','secondLine','thirdLine') UNION select fentry,entryvalue from registryTable where fentry in('printingMedia','reportContentBold','reportContentSize','showBorderInLogoPdf','showSalesPages','coExperienceLabel')";
                // Each returned row is a key/value pair. The loop below picks values by key, and
                // keys with no matching branch have no effect.
                this.cmdT.CommandText = tmpString;
                SqlDataReader sdrT = this.cmdT.ExecuteReader();
                //
                while (sdrT.Read())
                {
                    if(sdrT[0].ToString().Equals("companyName"))
                    {
                        companyName =  sdrT[1].ToString();
                    }else if(sdrT[0].ToString().Equals("secondLine"))
                    {
                        secondLine =  sdrT[1].ToString();
                    }else if(sdrT[0].ToString().Equals("thirdLine"))
                    {
                        thirdLine =  sdrT[1].ToString();
                    }
                    else if (sdrT[0].ToString().Equals("reportContentBold"))
                    {
                        // The reportContentBold value lands in showBorder. A value of "1" later
                        // makes the voucher line font bold.
                        showBorder = sdrT[1].ToString();
                    }
                    else if (sdrT[0].ToString().Equals("reportContentSize"))
                    {
                        // reportContentSize must be an integer. Anything else throws into the
                        // outer catch, and that happens before the document is opened.
                        fontSize =int.Parse(sdrT[1].ToString());
                    }
                    else if (sdrT[0].ToString().Equals("showBorderInLogoPdf"))
                    {
                        tmpString = sdrT[1].ToString();
                    }
                }
                // Closing the reader releases cmdT's connection before other commands run on it.
                sdrT.Close();
                //-------------
                filePath = ConfigurationManager.AppSettings["printingMedia"];

                // Looks up the logged-in user's name for the "Taken by" footer line.
                usar = DbModule.getSingleFieldT("users", "usar", "userId="+DbModule.loginUserId);
                //------------------------------------------
                mainPgbar.Value = 125;
                //--------------------------
                iTextSharp.text.Font fontLedger = FontFactory.GetFont(DbModule.pdfFontName,fontSize ,showBorder.Equals("1") ? iTextSharp.text.Font.BOLD : iTextSharp.text.Font.NORMAL, contentColor);

                //--------[To Check For File Accessible].............
                PdfWriter writer ;TwoColumnHeaderFooter tcf;
                // The stream is kept in a variable so it can be closed explicitly after doc.Close.
                FileStream pdfFile = null;
                try
                {
                    // The folder setting is joined directly to the file name, so it must end with
                    // a path separator, as in "E:\Reports\" giving
                    // "E:\Reports\PersonalLedger.pdf". FileMode.Create replaces any earlier
                    // voucher, so only the latest one is kept.
                    writer = PdfWriter.GetInstance(doc, pdfFile = new FileStream(filePath +  "PersonalLedger.pdf", FileMode.Create));
                    tcf = new TwoColumnHeaderFooter();
                    writer.PageEvent = tcf;
                    doc.Open();
                }
                catch(Exception excep)
                {
                    //-------------[To Tell Access Denied For C Drive]---
                    tmpString = "Avoid C Drive/CD Drive as Printing Media..[See Printer Settings->Printing Media]";
                    // An error whose text mentions "privilege" gets the drive advice. Other errors
                    // show their message along with the folder path.
                    MessageBox.Show(excep.ToString().Contains("privilege") ? tmpString : excep.Message.ToString() + " " + filePath +" [To Change this, See Printer Settings->Printing Media]","Drive Error!",MessageBoxButtons.OK,MessageBoxIcon.Stop);
                    return;
                }
                //------------------

                PdfPTable pt = new PdfPTable(5);pt.WidthPercentage = 100.0f;
                // Every header cell spans all five columns, so each phrase forms its own
                // full-width row. Alignment 1 centres the text and 2 right-aligns it.
                PdfPCell pc = new PdfPCell();
                pc = new PdfPCell(new Phrase(companyName, fntCompany)); pc.BorderWidth = 0f; pc.Colspan =5;pc.HorizontalAlignment = 1;
                pt.AddCell(pc);pc = new PdfPCell(new Phrase(secondLine ,fntP)); pc.BorderWidth = 0f; pc.Colspan = 5;pc.HorizontalAlignment = 1;
                pt.AddCell(pc); pc = new PdfPCell(new Phrase(thirdLine,fntCompany)); pc.BorderWidth = 0f; pc.Colspan = 5; pc.HorizontalAlignment = 1;
                pt.AddCell(pc);
                //------[For No Logo]--------
                for(int u=0;u<2;u++)
                    {
                        // Two empty cells, each spanning two rows, add vertical space where a logo
                        // would otherwise sit.
                        pc = new PdfPCell(new Phrase("", fntP)); pc.BorderWidth = 0f; pc.Colspan = 5; pc.Rowspan = 2; pc.HorizontalAlignment = 1;
                        pt.AddCell(pc);
                    }
                pc = new PdfPCell(new Phrase(docTitle, fntDoc)); pc.BorderWidth = 0f; pc.Colspan = 5; pc.HorizontalAlignment = 1;
                pt.AddCell(pc);
                //---For MidPart---
                for (int u = 0; u < 2; u++)
                {
                    // Two more empty spanning cells separate the title from the voucher number
                    // line.
                    pc = new PdfPCell(new Phrase("", fntP)); pc.BorderWidth = 0f; pc.Colspan = 5; pc.Rowspan = 2; pc.HorizontalAlignment = 1;
                    pt.AddCell(pc);
                }

                //-------------------------------
                pc = new PdfPCell(new Phrase("Voucher No:" + txtEntryNo7.Text, fntP)); pc.BorderWidth = 0f; pc.Colspan = 2;
                pt.AddCell(pc);
                // The voucher number fills 2 of the 5 columns, and the right-aligned date fills
                // the other 3.
                pc = new PdfPCell(new Phrase("Date:" + dtpDate7.Text,fntP)); pc.BorderWidth = 0f;pc.Colspan = 3; pc.HorizontalAlignment = 2;
                pt.AddCell(pc);
                //----------------------------
                PdfPTable pt2 = new PdfPTable(4);pt2.WidthPercentage = 100.0f;
                // The relative widths add up to 16.75. Particulars takes 6/16.75, about 36% of the
                // page width, and the payee signature column takes 6.75/16.75, about 40%.
                pt2.SetWidths(new float[] { 1.0f, 6.0f, 3.0f, 4.0f + 2.75f });
                pt2.SpacingBefore = 5f;
                string [] hd = new string[]{"S#","Particulars","Amount ["+ DbModule.gCurrency +"]","Amount Received:  Name & Signature of the Payee"};
                for (int u = 0; u < 4; u++)
                    {pc = new PdfPCell(new Phrase(hd[u])); pc.BackgroundColor = new BaseColor(204, 204, 204); pc.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                    pt2.AddCell(pc);
                    }
                 // HeaderRows = 1 repeats the column headings on every page the table spans. j is
                 // the printed serial and counts only the rows that are actually printed.
                 j = 0;pt2.HeaderRows = 1;
                 
                for (i = 0; i < g7.RowCount-1; i++)
                {
                    dr = g7.Rows[i];
                    // Column index 1 is tested directly. Rows whose cell there is null are skipped
                    // and take no serial.
                    if (dr.Cells[1].Value != null)
                    {
                        //---------------
                        j +=1;
                        pc = new PdfPCell(new Phrase(j.ToString(), fontLedger)); pc.HorizontalAlignment = 1;pc.VerticalAlignment=1;
                        pt2.AddCell(pc);
                        // Particulars are added in brackets only when their trimmed length is over
                        // two characters. For example, "Taxi fare" becomes " [Taxi fare]", while
                        // "NA" adds nothing.
                        tmpString = dr.Cells[pa2].Value.ToString().Trim().Length > 2 ? " [" + dr.Cells[pa2].Value.ToString().Trim() + "]" : "";
                        
                        pc = new PdfPCell(new Phrase(dr.Cells[ac2].Value.ToString() + tmpString, fontLedger)); pc.VerticalAlignment = 1;
                        pt2.AddCell(pc);
                        pc = new PdfPCell(new Phrase(dr.Cells[am2].Value.ToString(), fontLedger)); pc.HorizontalAlignment = 2; pc.VerticalAlignment = 1;
                        pt2.AddCell(pc);
                        // The last column is left blank so the payee can sign on paper.
                        pc = new PdfPCell(new Phrase("", fontLedger)); pc.HorizontalAlignment = 2; pc.VerticalAlignment = 1;
                        pt2.AddCell(pc);
                    }
                 }//================================
                //
                //-----[Total]---
                pc = new PdfPCell(new Phrase("TOTAL", fntP));pc.Colspan = 2; pc.HorizontalAlignment = 1; pc.VerticalAlignment =1;
                pt2.AddCell(pc);
                // The total is copied from the g72 header text. It reflects the last search or
                // findTotals2 run rather than a fresh sum of the printed rows.
                pc = new PdfPCell(new Phrase(g72.Columns[am2].HeaderText, fntP)); pc.HorizontalAlignment = 2; pc.VerticalAlignment = 1;
                pt2.AddCell(pc);
                pc = new PdfPCell(new Phrase("", fntP)); pc.HorizontalAlignment = 1; pc.VerticalAlignment = 1;
                pt2.AddCell(pc);

                //-------------------------
                pc = new PdfPCell(new Phrase("Taken by:"+ usar +".  "+CModule.systemDate.ToShortDateString() + " " + DateTime.Now.ToShortTimeString(), fntSmall)); pc.BorderWidth = 0f;
                pc.Colspan = 4; pc.VerticalAlignment = 1;
                pt2.AddCell(pc);
                //------------
                doc.Add(pt);doc.Add(pt2);doc.Close();
                pdfFile.Close(); // iTextSharp.LGPLv2.Core's Close leaves the file open (the next report fails).

                // Starting the file path as a process opens the PDF in the viewer associated with
                // that file type.
                Process P = new Process();
                ProcessStartInfo PSI = new ProcessStartInfo(filePath +  "PersonalLedger.pdf");
                P.StartInfo = PSI;P.Start();
            }
            catch(Exception excep)
            {
                //---------------
                if (excep.ToString().Contains("used by another process"))
                {
                    // The handler is chosen by matching text in the exception. A lock by an open
                    // viewer asks the user to close the document.
                    MessageBox.Show("Close Open Document..", "Print Screen Error!", MessageBoxButtons.OK, MessageBoxIcon.Stop);

                }
                else if (excep.ToString().Contains("required privilege") || excep.ToString().Contains("UnauthorizedAccess"))
                {
                    MessageBox.Show("Change Printing Media to E/F Drive..\n[Settings->Printer Settings]", "Drive Access Error!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                else
                {
                    MessageBox.Show(excep.Message.ToString());
                }

            }
            mainPgbar.Visible = false;
          
        }//......................
        //====================
        private void btnPymtApproval_Click(object sender, EventArgs e)
        {
            // Collects the qualifying g3 lines and builds SQL and parameters for them before
            // touching the database. Then it writes the request header and all lines in one batch
            // inside one transaction.
            mainPgbar.Maximum = 200; mainPgbar.Visible = true; mainPgbar.Value = 25;
            // sql grows with one INSERT per qualifying line, so every line goes in a single round
            // trip.
            string sql = "";
            int slNo = 0;
            DataGridViewRow dr;
            // Clearing first drops any parameters left on the shared cmdT by an earlier command.
            cmdT.Parameters.Clear();
            try
            {
                // The lines with an account and an amount become one request, approved as they
                // stand (statusId 2), which the expense payment page lists and pays.
                for (int i = 0; i < g3.Rows.Count - 1; i++)
                {
                    dr = g3.Rows[i];
                    // Lines with a zero or negative amount are skipped silently. A null cell or a
                    // non-numeric amount throws into the catch below.
                    if (!dr.Cells[ac2].Value.ToString().Equals("") && !dr.Cells[am2].Value.ToString().Equals("") && float.Parse(dr.Cells[am2].Value.ToString()) > 0)
                    {
                        slNo += 1;
                        // Each line gets its own numbered parameters. Two lines give @pSlNo1,
                        // @pAccId1 and so on, then @pSlNo2 and so on. @pAmount fills both amount
                        // and approvedAmount. @pSrcId is a T-SQL variable declared in the batch,
                        // and @pDate is shared by every line.
                        sql += "INSERT INTO paymentRequestSub(srcId,slNo,accId,particulars,amount,approvedAmount,statusId,statusDate) values(@pSrcId,@pSlNo" + slNo +
                            ",@pAccId" + slNo + ",@pParticulars" + slNo + ",@pAmount" + slNo + ",@pAmount" + slNo + ",2,@pDate);";
                        cmdT.Parameters.AddWithValue("@pSlNo" + slNo, slNo);
                        cmdT.Parameters.AddWithValue("@pAccId" + slNo, dr.Cells[ach2].Value.ToString());
                        // A blank particulars cell is stored as "NA".
                        cmdT.Parameters.AddWithValue("@pParticulars" + slNo, dr.Cells[pa2].Value.ToString().Equals("") ? "NA" : dr.Cells[pa2].Value.ToString());
                        cmdT.Parameters.AddWithValue("@pAmount" + slNo, dr.Cells[am2].Value.ToString());
                    }
                }
            }
            catch (Exception excep)
            {
                // The S# shown is one more than the number of lines accepted so far. For example,
                // a failure after two accepted lines reports S#3.
                MessageBox.Show("Invalid Amount at S#" + (slNo + 1), "[Invalid Data Entry]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Clearing the partly built parameters lets the next attempt start from an empty
                // set.
                cmdT.Parameters.Clear(); mainPgbar.Visible = false;
                return;
            }
            // None of the g3 lines had an account and a positive amount, so nothing is saved.
            if (slNo == 0)
            {
                MessageBox.Show("Amount Missing [Atleast " + DbModule.gCurrency + " 1 must have Requested as Amount]..", "[Invalid Data Entry]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                mainPgbar.Visible = false;
                return;
            }

            // cmdT joins the transaction on DbModule.con, so the header and all lines commit or
            // roll back together.
            SqlTransaction tr = DbModule.con.BeginTransaction();
            cmdT.Transaction = tr;
            try
            {
                // SCOPE_IDENTITY returns the id of the paymentRequest row just inserted. @pSrcId
                // holds it, and every line insert uses it as srcId.
                cmdT.CommandText = "declare @pSrcId int;INSERT INTO paymentRequest(requestDate,locationId,usarId) values(@pDate,@pLocationId,@pUsarId);set @pSrcId=SCOPE_IDENTITY();" + sql;
                // The request date comes from the program's system date, formatted by
                // CModule.yyyymmdd.
                cmdT.Parameters.AddWithValue("@pDate", CModule.yyyymmdd(CModule.systemDate));
                cmdT.Parameters.AddWithValue("@pLocationId", DbModule.loginLocationId);
                cmdT.Parameters.AddWithValue("@pUsarId", DbModule.loginUserId);
                cmdT.ExecuteNonQuery();
                mainPgbar.Value = 195;
                tr.Commit();
                MessageBox.Show("OK..[" + slNo.ToString() + " Entries]");
                // After the commit, findTotals3 refreshes g32 to match the grid's new contents.
                clearGrid(g3, 26);
                findTotals3();
            }
            catch (Exception ex)
            {
                // On any failure neither the header nor any line is kept.
                tr.Rollback();
                MessageBox.Show(ex.Message.ToString());
            }
            // Runs on both the success and the rollback path, so no numbered parameters carry over
            // to the next use of cmdT.
            cmdT.Parameters.Clear();
            mainPgbar.Visible = false;
        }
        //================
       
        //======================================
        private void bnClear2_Click(object sender, System.EventArgs e)
        {
            // Returns the payment tab to entry mode. It blanks and zeros the inputs, unbinds g7,
            // zeros the g72 headers, and restores the buttons that btnSearch2_Click changed: Add
            // on; Edit, Remove and Print off; both search buttons on.
            try
            {
                //-------[XTab3--Payment]------------
                txtSl7.Text = "";
                txtAcName7.Text = "";
                txtPassed7.Text = "0.00";

                txtEntryNo7.ReadOnly = false;
                txtParticulars7.Text = "";
                txtAmount7.Text = "0.00";
                g7.DataSource = null;
                g72.Columns[am2].HeaderText = "0.00";
                g72.Columns[pp2].HeaderText = "0.00";

                btnAdd7.Enabled = true;

                btnEdit7.Enabled = false;btnRemove7.Enabled = false;
 
                btnPrintPymtVoucher7.Enabled = false;

                btnSearch2.Enabled = true;btnEntryNo2.Enabled = true;


            }
            catch(Exception excep)
            {
            }
	    
        }
        //-------------------
        //----[Select All Y / N ]----------------
        private void btnAllY_Click(object sender, System.EventArgs e)
        {
            // One handler serves two buttons. btnAllY sets every yn3 cell to "Y", and any other
            // sender sets them all to "N". The loop stops before the placeholder row.
            int j=0;
            try
            {
                j = 0;
                while(j<(g4.RowCount-1))
                {
                    DataGridViewRow dgr = g4.Rows[j];
                    //--------------
                    dgr.Cells[yn3].Value = sender == btnAllY ?"Y" : "N";
                    //--------
                    j+=1;
                }

            }
            catch(Exception excep)
            {
            }

        }//---------------
        //[Select Ac Name]
        private void cmbAcName8_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // "-Select One-" is the combo's placeholder entry, so choosing it leaves the row
                // unchanged.
                if(!cmbAcName8.Text.Equals("-Select One-"))
                {
                    // The DataItem supplies the account id, which goes into the hidden ach2 column
                    // that the request insert reads.
                    DataItem tmp = (DataItem) cmbAcName8.SelectedItem;
                    g3.CurrentRow.Cells[ac2].Value = cmbAcName8.Text;
                    g3.CurrentRow.Cells[ach2].Value = tmp.idField.ToString();
                    // Status defaults to "To be Paid" only when blank, so an existing status is
                    // kept. A null status cell throws after the account cells are already set.
                    g3.CurrentRow.Cells[pp2].Value = g3.CurrentRow.Cells[pp2].Value.ToString().Equals("") ? "To be Paid" : g3.CurrentRow.Cells[pp2].Value.ToString();
                    txtParticulars8.Focus();
                }
            }
            catch(Exception excep)
            {}
        }//...........
        //[txtParticulars & txtAmount KeyUp]
        private void txtParticulars8_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Mirrors each key release into the current g3 row. Particulars are trimmed, and
            // amount edits recompute the g32 totals through findTotals3.
            try
            {
                if (sender == txtParticulars8)
                {
                    g3.CurrentRow.Cells[pa2].Value = txtParticulars8.Text.Trim();
                }
                else if (sender == txtAmount8)
                {
                    g3.CurrentRow.Cells[am2].Value = txtAmount8.Text;
                    findTotals3();
                }
               
            }
            catch (Exception excep)
            { }
        }//..................
        //-----[txtParticulars Leave]-------------------
        private void txtParticulars8_Leave(object sender, System.EventArgs e)
        {
            TextInfo myTi = null;
            myTi = new CultureInfo("en-us", false).TextInfo;
            
            try
            {
                if (sender == txtParticulars8)
                {
                    // Lowering the text first is needed because ToTitleCase leaves all-capital
                    // words unchanged. For example, "OFFICE tea" becomes "Office Tea".
                    txtParticulars8.Text = myTi.ToTitleCase(myTi.ToLower(txtParticulars8.Text));
                    g3.CurrentRow.Cells[pa2].Value = txtParticulars8.Text;
                    txtAmount8.Focus();
                }

            }
            catch (Exception excep)
            {
            }

        }
        //------[To Edit g3]----------------
        private void g3_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            int i = 0;
            try
            {
                // formLoaded keeps clicks during form setup from running this code.
                if (formLoaded && e.RowIndex >= 0 && e.RowIndex < g3.RowCount)
                {

                    txtSl8.Text = g3.CurrentRow.Cells[sl2].Value.ToString();

                    txtStatus8.Text = "To be Paid";

                    // i is the row above the clicked one, clamped to 0. Clicking row 3 checks row
                    // 2, and clicking row 0 checks row 0 itself.
                    i = e.RowIndex - 1;
                    i = i < 0 ? 0 : i;
                    DataItem tmp = (DataItem)cmbAcName8.SelectedItem;
                    //----------
                    if (g3.CurrentRow.Cells[ac2].Value.ToString().Equals(""))
                    {
                        //------[Edit in Here AcName]
                        if (!(g3.Rows[i].Cells[ac2].Value.ToString().Equals("")) && float.Parse(g3.Rows[i].Cells[am2].Value.ToString()) > 0.0f)
                        {
                            g3.CurrentRow.Cells[ac2].Value = cmbAcName8.Text.Equals("-Select One-") ? "" : cmbAcName8.Text;
                            g3.CurrentRow.Cells[ach2].Value = tmp.idField.ToString();
                            //------[Edit In here Status]..
                            g3.CurrentRow.Cells[pp2].Value = txtStatus8.Text;
                            g3.CurrentRow.Cells[am2].Value = g3.CurrentRow.Cells[am2].Value.ToString().Equals("") ? "0.00" : g3.CurrentRow.Cells[am2].Value.ToString();
                        }
                    }
                    else
                    {
                        // A row that already has an account loads its account and status back into
                        // the editing controls.
                        cmbAcName8.Text = g3.CurrentRow.Cells[ac2].Value.ToString();
                        txtStatus8.Text = g3.CurrentRow.Cells[pp2].Value.ToString();
                    }
                    //---------
                    txtParticulars8.Text = g3.CurrentRow.Cells[pa2].Value.ToString();
                    // A blank amount is shown as "0.00" in the text box, but the cell is left as
                    // it is.
                    txtAmount8.Text = g3.CurrentRow.Cells[am2].Value.ToString().Equals("") ? "0.00" : g3.CurrentRow.Cells[am2].Value.ToString();
                    //----------
                    if (e.ColumnIndex < am2)
                    {
                        txtParticulars8.Focus();
                    }
                    else
                    {
                        txtAmount8.Focus();
                    }
                
                    //-----[btnRemove Access]--
                    if (!(g3.CurrentRow.Cells[ac2].Value.ToString().Equals(""))  && !(g3.CurrentRow.Cells[am2].Value.ToString().Equals("")) && !(g3.CurrentRow.Cells[srh2].Value.ToString().Equals("0")) && float.Parse(g3.CurrentRow.Cells[am2].Value.ToString()) > 0.0f)
                    {
                        btnRemove8.Enabled = true;
                    }
                }


            }
            catch (Exception excep)
            {
            }
        }
        //[Click in Pymt Grid g7..Send to Edit-]
        private void g7_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Unlike g3_CellClick, there is no formLoaded check and no pre-fill; the row is
                // only copied into the text boxes.
                if (e.RowIndex >= 0 && e.RowIndex < g7.RowCount)
                {
                    

                    txtSl7.Text = g7.CurrentRow.Cells[sl2].Value.ToString();
                    txtAcName7.Text = g7.CurrentRow.Cells[ac2].Value.ToString();
                    txtPassed7.Text = g7.CurrentRow.Cells[pp2].Value.ToString();
                    //--------
                    txtParticulars7.Text = g7.CurrentRow.Cells[pa2].Value.ToString();
                    txtAmount7.Text = g7.CurrentRow.Cells[am2].Value.ToString();
                    //--------


                    if (e.ColumnIndex < am2)
                    {
                        txtParticulars7.Focus();
                    }
                    else
                    {
                        txtAmount7.Focus();
                    }
                }



            }
            catch (Exception excep)
            {
            }

        }//------------
        //-----------[Help]
        private void button30_Click(object sender, EventArgs e)
        {
            // Describes the workflow in which requests are created and approved on the payment
            // request tab, and only approved entries appear in this payment list.
            string msg = "[Help] .  1.  See Payment Approval ->Payment Request [Expenses] TAB  \n2. Create Request for Payment against Today's Expenses  \n3. In the Same Page Get Approval by GM.   \n4. Only Approved Entries Shown Here..";
            MessageBox.Show(msg, "[Help]");
        }
        
	}//..................END OF CLASS....

     
}//Finance Name Space... 
