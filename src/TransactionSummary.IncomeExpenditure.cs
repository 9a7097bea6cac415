/*
 * Builds the two tabs of an income and expenditure view: the load handler creates three commands
 * on the shared DbModule.con connection, reads the decimal-place setting, the default category and
 * the opening cash from registryTable, and fills the category and user lists. btnSearch_Click runs
 * a stored procedure for the first tab and writes its rows into g1 and its totals into the header
 * texts of g12. Each main grid (g1, g13, g2, g23) is paired with a header-only footer grid (g12,
 * g14, g22, g24) whose header texts hold the totals. The PDF and Excel exports read those grids
 * and footers rather than the database. The load handler must run first, because cmdR, cmdT and
 * mainPgbar are only assigned there.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace ValsaTor
{
    /// <summary>
    /// The start of the transaction summary: its settings and lists, the accounts of a category
    /// with their receipts and payments (tab 1), the entries of a clicked account, the PDF of a
    /// clicked summary row's details (tab 2) and the Excel files of the four grids.
    /// </summary>
    public partial class TransactionSummary : System.Windows.Forms.Form
    {
        // g1 columns: S#, accId (hidden), A/c, receipts, payments, balance.
        private const int sL1 = 0;
        /// <summary>
        /// Column 1 has no constant: it is the hidden accId that g1_CellClick parses and that
        /// gridToExcel checks to tell filled rows from blank ones.
        /// </summary>
        private const int ac = 2;
        private const int dr1 = 3;
        private const int cr1 = 4;
        private const int ba = 5;
        // g13 columns: S#, date, particulars, receipt, payment, entered by.
        private const int dt = 1;
        private const int en = 2;
        private const int dr2 = 3;
        private const int cr2 = 4;
        private const int eb = 5;
        /// <summary>
        /// This is a composite format for string.Format on grid cells; the registry switches it
        /// between two and three decimals.
        /// </summary>
        private string fmtStr = "{0:0.00}";
        /// <summary>
        /// Holds the same choice as a plain numeric pattern, used as the cell format for numbers
        /// written to Excel.
        /// </summary>
        private string fmtStr2 = "0.00";

        public TransactionSummary()
        {
            InitializeComponent();
        }

        private void TransactionSummary_Load(object sender, EventArgs e)
        {
            // If the registry has no dfA/cCatId row, category id 1 is used. If no category
            // matches, the combos keep the "-Select One-" entry.
            SqlDataReader dr = null;
            string sel = "-Select One-", catId = "1", category = sel;

            // cmdR and cmdW run stored procedures and cmdT runs text queries. All three share one
            // connection, so each reader below is closed before the next command executes on it.
            cmdR = new SqlCommand();
            cmdR.Connection = DbModule.con;
            cmdR.CommandType = CommandType.StoredProcedure;
            cmdW = new SqlCommand();
            cmdW.Connection = DbModule.con;
            cmdW.CommandType = CommandType.StoredProcedure;
            cmdT = new SqlCommand();
            cmdT.Connection = DbModule.con;
            try
            {
                // Takes the fourth item of the main form's status strip as the progress bar. Any
                // failure here is ignored and mainPgbar stays as it was.
                Form tmp = Application.OpenForms["MainForm"];
                StatusStrip stp = (StatusStrip)tmp.Controls["statusStrip"];
                mainPgbar = (ToolStripProgressBar)stp.Items[3];
            }
            catch (Exception) { }

            // The four pickers show day-month-year and start at the application's system date. The
            // tab-2 pair may be replaced by the saved period below.
            dtpFrom.Format = DateTimePickerFormat.Custom;
            dtpFrom.CustomFormat = "dd-MM-yyyy";
            dtpTo.Format = DateTimePickerFormat.Custom;
            dtpTo.CustomFormat = "dd-MM-yyyy";
            dtpFrom2.Format = DateTimePickerFormat.Custom;
            dtpFrom2.CustomFormat = "dd-MM-yyyy";
            dtpTo2.Format = DateTimePickerFormat.Custom;
            dtpTo2.CustomFormat = "dd-MM-yyyy";
            dtpFrom.Value = CModule.systemDate.Date;
            dtpTo.Value = CModule.systemDate.Date;
            dtpFrom2.Value = CModule.systemDate.Date;
            dtpTo2.Value = CModule.systemDate.Date;
            try
            {
                // The period of the last cash summary, saved by btnSearch2_Click.
                if (ConfigurationManager.AppSettings["transactionSummaryFrom"] != null)
                    dtpFrom2.Text = ConfigurationManager.AppSettings["transactionSummaryFrom"];
                if (ConfigurationManager.AppSettings["transactionSummaryTo"] != null)
                    dtpTo2.Text = ConfigurationManager.AppSettings["transactionSummaryTo"];
            }
            catch (Exception) { }

            try
            {
                // Reads three settings in one pass. Rows come back in no set order, so each is
                // matched by its key in column 0 and its value is taken from column 1.
                cmdT.CommandText = "select * from registryTable WHERE fentry in('paisaHas2DigitsOnly','dfA/cCatId','todaysOpCashBalance')";
                dr = cmdT.ExecuteReader();
                while (dr.Read())
                {
                    if (dr[0].ToString().Equals("paisaHas2DigitsOnly"))
                    {
                        // A stored "1" gives two decimals, for example 12.5 shows as "12.50". Any
                        // other value gives three decimals, so 12.5 shows as "12.500".
                        fmtStr = dr[1].ToString() == "1" ? "{0:0.00}" : "{0:0.000}";
                        fmtStr2 = dr[1].ToString() == "1" ? "0.00" : "0.000";
                    }
                    else if (dr[0].ToString().Equals("dfA/cCatId"))
                        catId = dr[1].ToString();
                    else if (dr[0].ToString().Equals("todaysOpCashBalance"))
                    {
                        txtOpCashBalance.Text = dr[1].ToString();
                        // Tag keeps a copy of the stored opening cash, so the loaded value is
                        // still available after the text box is edited.
                        txtOpCashBalance.Tag = dr[1].ToString();
                    }
                }
                dr.Close();

                // 'ac' rows are the categories, 'sc' the default one, 'us' the users.
                cmdT.CommandText = "select 'ac' 'ftype',fcategory 'fentry' from accountCategories where fcategory<>'Receipt/Payment' UNION select 'sc' 'ftype',fcategory 'fentry' from accountCategories where catId=@pCatId UNION select 'us' 'ftype',usar 'fentry' from users order by ftype,fentry";
                cmdT.Parameters.Clear();
                // The registry value is a string bound to a SmallInt parameter, so a non-numeric
                // value fails when the query executes and ends in the error message below.
                cmdT.Parameters.Add("@pCatId", SqlDbType.SmallInt).Value = catId;
                dr = cmdT.ExecuteReader();
                while (dr.Read())
                {
                    if (dr[0].ToString().Equals("ac"))
                    {
                        cmbCategory.Items.Add(dr[1].ToString());
                        cmbCategory2.Items.Add(dr[1].ToString());
                    }
                    else if (dr[0].ToString().Equals("sc"))
                        category = dr[1].ToString();
                    else if (dr[0].ToString().Equals("us"))
                    {
                        cmbUser.Items.Add(dr[1].ToString());
                        cmbUser2.Items.Add(dr[1].ToString());
                    }
                }
                dr.Close();
                cmdT.Parameters.Clear();
                // The placeholder is added after the loaded names, so it sits at the end of each
                // list. Choosing it means GENERAL for the category and all users for the user.
                cmbCategory.Items.Add(sel);
                cmbCategory2.Items.Add(sel);
                cmbUser.Items.Add(sel);
                cmbUser2.Items.Add(sel);
                cmbCategory.Text = category;
                cmbCategory2.Text = category;
                cmbUser.Text = sel;
                cmbUser2.Text = sel;
            }
            catch (Exception)
            {
                // Closing a reader left open by the failure frees the shared connection for later
                // commands.
                if (dr != null) dr.Close();
                MessageBox.Show("Error, try again..");
            }

            // @pViewXi of the summary: 1 counts the extra income paid with the loan receipts.
            g22.Tag = "1";

            // g1 gets six columns set by the constants above. Only the amount columns are
            // right-aligned, and gridToExcel uses that alignment to decide which cells become
            // numbers.
            g1.ColumnCount = 6;
            g1.Columns[sL1].HeaderText = "S#";
            g1.Columns[sL1].Width = 35;
            g1.Columns[1].Visible = false;
            g1.Columns[ac].HeaderText = "A/c";
            g1.Columns[ac].Width = 150;
            g1.Columns[dr1].HeaderText = "Receipts";
            g1.Columns[dr1].Width = 85;
            g1.Columns[cr1].HeaderText = "Payments";
            g1.Columns[cr1].Width = 85;
            g1.Columns[ba].HeaderText = "Balance";
            g1.Columns[ba].Width = 85;
            g1.Columns[dr1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            g1.Columns[cr1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            g1.Columns[ba].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            g13.ColumnCount = 6;
            g13.Columns[sL2].HeaderText = "S#";
            g13.Columns[sL2].Width = 40;
            g13.Columns[dt].HeaderText = "Date";
            g13.Columns[dt].Width = 75;
            g13.Columns[en].HeaderText = "Particulars";
            g13.Columns[en].Width = 170;
            g13.Columns[dr2].HeaderText = "Receipt";
            g13.Columns[cr2].HeaderText = "Payment";
            g13.Columns[eb].HeaderText = "Entered by";
            g13.Columns[dr2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            g13.Columns[cr2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            // Each footer grid needs exactly as many columns as its main grid, because gridToExcel
            // reads the footer's header text by the main grid's column index.
            g12.ColumnCount = g1.ColumnCount;
            g14.ColumnCount = g13.ColumnCount;
            g2.ColumnCount = 10;
            g2.Columns[sL2].HeaderText = "S#";
            g2.Columns[sL2].Width = 40;
            g2.Columns[tp2].HeaderText = "S#";
            g2.Columns[tp2].Visible = false;
            g2.Columns[en2].HeaderText = "Particulars";
            g2.Columns[en2].Width = 250;
            g2.Columns[rp2].HeaderText = "Receipt";
            g2.Columns[py2].HeaderText = "Payment";
            g2.Columns[ad2].HeaderText = "NB Amount";
            g2.Columns[sv2].HeaderText = "Svc";
            g2.Columns[nt2].HeaderText = "Interest";
            g2.Columns[xt2].HeaderText = "Xtra";
            g2.Columns[nc2].HeaderText = "Notice";
            // Every column from Receipt to Notice is right-aligned, so all of them export to Excel
            // as numbers.
            for (int k = rp2; k <= nc2; k++)
                g2.Columns[k].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            g22.ColumnCount = g2.ColumnCount;
            g22.Columns[tp2].Visible = false;
            // Copies widths and visibility so the totals in the footer headers line up under their
            // columns. The headers start empty until a search fills them. g13 also has six
            // columns, so the g1 count covers both pairs.
            for (int k = 0; k < g1.ColumnCount; k++)
            {
                g12.Columns[k].Width = g1.Columns[k].Width;
                g12.Columns[k].Visible = g1.Columns[k].Visible;
                g12.Columns[k].HeaderText = "";
                g14.Columns[k].Width = g13.Columns[k].Width;
                g14.Columns[k].HeaderText = "";
            }
            for (int k = 0; k < g2.ColumnCount; k++)
            {
                g22.Columns[k].Width = g2.Columns[k].Width;
                g22.Columns[k].HeaderText = "";
            }
            g12.Columns[1].Visible = false;
            // Set only after every grid is configured.
            formLoaded = true;
        }

        /// <summary>
        /// The category's accounts (all but Cash, account 1) with their receipts (the A/c
        /// credited) and payments (the A/c debited) in the period, by the chosen user or all; with
        /// [Show Op. Balance] the opening cash comes first, so that the Balance total is the
        /// closing cash.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            SqlDataAdapter da = new SqlDataAdapter();
            DataSet ds = new DataSet();
            DataGridViewRow gr;
            // x starts at -1 so the first increment fills row 0. l is just the loop counter for
            // clearing cells.
            int x = -1, l = 0;
            decimal receipts = 0, payments = 0, totRcpt = 0, totPmnt = 0;

            // Disabled on each new search, since the detail grid it would print is emptied below.
            btnPdfSub.Enabled = false;
            mainPgbar.Maximum = 200; mainPgbar.Visible = true; mainPgbar.Value = 25;
            try
            {
                // Cuts both grids down to one row and blanks its cells, so nothing from an earlier
                // search is left.
                g1.RowCount = 1;
                g13.RowCount = 1;
                for (l = 0; l < g1.ColumnCount; l++)
                {
                    g1.Rows[0].Cells[l].Value = null;
                    g13.Rows[0].Cells[l].Value = null;
                }
                cmdR.CommandText = "select_accounts_summary_on_category";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pCategory", SqlDbType.VarChar).Value = (cmbCategory.Text == "-Select One-" ? "GENERAL" : cmbCategory.Text);
                // Only the date part of each picker is sent, as a long date string that SqlClient
                // converts to SmallDateTime.
                cmdR.Parameters.Add("@pFrom", SqlDbType.SmallDateTime).Value = dtpFrom.Value.ToLongDateString();
                cmdR.Parameters.Add("@pTo", SqlDbType.SmallDateTime).Value = dtpTo.Value.ToLongDateString();
                cmdR.Parameters.Add("@pUsar", SqlDbType.VarChar).Value = (cmbUser.Text.Equals("-Select One-") ? "NA" : cmbUser.Text);
                da.SelectCommand = cmdR;
                da.Fill(ds);
                da.Dispose();
                mainPgbar.Value = 100;

                // Reserves one row per account plus two: one for the optional opening row and one
                // blank row. The count is trimmed again after filling.
                g1.RowCount = ds.Tables[0].Rows.Count + 2;
                if (chkShowOpBalance.Checked)
                {
                    x++;
                    // Takes the opening cash balance as of the From date and shows it as a receipt
                    // with no payment.
                    receipts = DbModule.getOpeningBalance(1, dtpFrom.Value.ToLongDateString(), 1, 0, 0);
                    gr = g1.Rows[x];
                    gr.Cells[sL1].Value = x + 1;
                    // Account id "0" makes this row count as filled in gridToExcel, and clicking
                    // it passes 0 to displayItemwise.
                    gr.Cells[1].Value = "0";
                    gr.Cells[ac].Value = "OPENING BALANCE, CASH";
                    gr.Cells[dr1].Value = string.Format(fmtStr, receipts);
                    gr.Cells[cr1].Value = string.Format(fmtStr, 0);
                    gr.Cells[ba].Value = string.Format(fmtStr, receipts);
                    gr.HeaderCell.Value = "Y";
                    // The opening amount is added to the receipts total only. For example, opening
                    // 500, receipts 1,200 and payments 900 give a Balance total of 800, the
                    // closing cash.
                    totRcpt += receipts;
                }
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    x++;
                    // An empty or non-numeric value throws here. The catch below shows the message
                    // and leaves the rows filled so far.
                    receipts = decimal.Parse(dr["receipt"].ToString());
                    payments = decimal.Parse(dr["payment"].ToString());
                    gr = g1.Rows[x];
                    gr.Cells[sL1].Value = x + 1;
                    gr.Cells[1].Value = dr["accId"].ToString();
                    gr.Cells[ac].Value = dr["account"].ToString();
                    gr.Cells[dr1].Value = string.Format(fmtStr, receipts);
                    gr.Cells[cr1].Value = string.Format(fmtStr, payments);
                    gr.Cells[ba].Value = string.Format(fmtStr, receipts - payments);
                    // Every listed A/c goes into the PDF until it is unticked (chkDebitTeam).
                    gr.HeaderCell.Value = "Y";
                    totRcpt += receipts;
                    totPmnt += payments;
                }
                // Leaves x+1 filled rows plus one blank row. For example, with an opening row and
                // three accounts, x ends at 3 and RowCount is 5.
                g1.RowCount = x + 2;
                g12.Columns[ac].HeaderText = "TOTAL";
                // Totals use grouped two-decimal text such as "1,234.50" whatever fmtStr is.
                // gridToExcel still reads this text back as a number.
                g12.Columns[dr1].HeaderText = totRcpt.ToString("#,##0.00");
                g12.Columns[cr1].HeaderText = totPmnt.ToString("#,##0.00");
                g12.Columns[ba].HeaderText = (totRcpt - totPmnt).ToString("#,##0.00");
                // The detail grid was emptied above, so its receipt and payment totals are cleared
                // to match.
                g14.Columns[dr2].HeaderText = "";
                g14.Columns[cr2].HeaderText = "";
                mainPgbar.Visible = false;
            }
            catch (Exception ex)
            {
                mainPgbar.Visible = false;
                MessageBox.Show(ex.Message);
            }
        }

        private void g1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // A row whose cell 1 is null, such as the trailing blank row, is ignored.
                if (e.RowIndex >= 0 && g1.CurrentRow.Cells[1].Value != null)
                {
                    // The checkbox shows whether the clicked account is marked "Y" for the PDF.
                    // Then the account id loads its entries.
                    chkDebitTeam.Checked = "Y".Equals(g1.CurrentRow.HeaderCell.Value);
                    displayItemwise(int.Parse(g1.CurrentRow.Cells[1].Value.ToString()));
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Tag is the firm the running opening cash is taken for: the category's id where the
        /// journal keeps one (charity, JournalInput's firmId), else 0, all entries.
        /// </summary>
        private void cmbCategory2_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // With charityAc off, Tag is "0", meaning all entries. Otherwise Tag is the catId
                // that the lookup returns for the chosen category name.
                cmbCategory2.Tag = !DbModule.charityAc ? "0" : DbModule.getSingleFieldT("accountCategories", "catId", "fcategory", cmbCategory2.Text);
            }
            catch (Exception) { }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The detail (g23) of the clicked summary row to IncExpSub.pdf, with the totals of the
        /// g24 headers.
        /// </summary>
        private void btnPdfSub2_Click(object sender, EventArgs e)
        {
            // The PDF table takes its column count from g23, so it follows whatever columns the
            // detail grid has.
            int i = 0, k = 0, cols = g23.ColumnCount;
            DataGridViewRow row;
            string pdfDr = "", cName = "", sLine = "", BOLD = "0", midLine = "";
            int contentFontSize = 0;
            // A4 page with margins of 50 points on the left, right and top and 35 at the bottom.
            Document pdfDoc = new Document(PageSize.A4, 50, 50, 50, 35);
            iTextSharp.text.Font pdfPageHeadFont1 = FontFactory.GetFont(DbModule.pdfFontName, 20, 1);
            iTextSharp.text.Font pdfPageHeadFont3 = FontFactory.GetFont(DbModule.pdfFontName, 15, 1);
            iTextSharp.text.Font pdfBottomTextFontB = FontFactory.GetFont(DbModule.pdfFontName, 10, 1);
            iTextSharp.text.Font pdfNormalFont = FontFactory.GetFont(DbModule.pdfFontName, 12, 1);
            try
            {
                // The subtitle comes from the selected g2 row. With no current row this throws,
                // and the catch shows the message.
                midLine = g2.CurrentRow.Cells[en2].Value.ToString() + " [Period " + dtpFrom2.Text + " to " + dtpTo2.Text + "]";
                // The UNION returns company lines and registry settings in one reader, matched by
                // key below. The output folder is read from the app config, not from the registry
                // row.
                cmdT.CommandText = "select * from companyTable where fentry in('companyName','secondLine','thirdLine') "
                    + "UNION select * from registryTable where fentry in('printingMedia','reportContentBold','reportContentSize')";
                SqlDataReader sqldr = cmdT.ExecuteReader();
                while (sqldr.Read())
                {
                    if (sqldr[0].ToString().Equals("companyName"))
                        cName = sqldr[1].ToString();
                    else if (sqldr[0].ToString().Equals("secondLine"))
                        sLine = sqldr[1].ToString();
                    else if (sqldr[0].ToString().Equals("reportContentBold"))
                        BOLD = sqldr[1].ToString();
                    else if (sqldr[0].ToString().Equals("reportContentSize"))
                        contentFontSize = int.Parse(sqldr[1].ToString());
                }
                sqldr.Close();
                pdfDr = ConfigurationManager.AppSettings["printingMedia"];
                iTextSharp.text.Font pdfPageContentFont = FontFactory.GetFont(DbModule.pdfFontName, contentFontSize, BOLD.Equals("1") ? 1 : 0);

                // FileMode.Create overwrites any earlier IncExpSub.pdf. If a viewer still holds
                // it, the exception text contains "used by another process", handled below.
                FileStream pdfFile = new FileStream(pdfDr + "IncExpSub.pdf", FileMode.Create);
                PdfWriter docWriter = PdfWriter.GetInstance(pdfDoc, pdfFile);
                docWriter.PageEvent = new TwoColumnHeaderFooter();
                pdfDoc.Open();

                // A one-column table with no borders and centered text (alignment 1) stacks the
                // company name, second line, a blank line, the title and the subtitle.
                PdfPTable tab1 = new PdfPTable(1);
                tab1.WidthPercentage = 100;
                string[] heads = { cName, sLine, "\n", "TRANSACTION DETAILS", midLine };
                iTextSharp.text.Font[] headFonts = { pdfPageHeadFont1, pdfBottomTextFontB, pdfBottomTextFontB, pdfPageHeadFont3, pdfNormalFont };
                for (k = 0; k < heads.Length; k++)
                {
                    PdfPCell c = new PdfPCell(new Phrase(heads[k], headFonts[k]));
                    c.BorderWidth = 0;
                    c.HorizontalAlignment = 1;
                    tab1.AddCell(c);
                }

                // S#, Ref No & Date, Particulars, then the amount (or count) columns.
                PdfPTable tab2 = new PdfPTable(cols);
                tab2.WidthPercentage = 100;
                float[] widths = new float[cols];
                for (k = 0; k < cols; k++)
                    widths[k] = k == 0 ? 1f : (k == 1 ? 3f : (k == 2 ? 6f : 2.5f));
                tab2.SetWidths(widths);
                tab2.SpacingBefore = 4f;
                for (k = 0; k < cols; k++)
                {
                    PdfPCell c = new PdfPCell(new Phrase(g23.Columns[k].HeaderText));
                    c.BackgroundColor = new BaseColor(204, 204, 204);
                    c.HorizontalAlignment = 1;
                    tab2.AddCell(c);
                }
                // The grey header row repeats at the top of each page.
                tab2.HeaderRows = 1;
                // The last grid row is skipped because it is the blank row left after the filled
                // ones.
                for (i = 0; i < g23.Rows.Count - 1; i++)
                {
                    row = g23.Rows[i];
                    for (k = 0; k < cols; k++)
                    {
                        PdfPCell c = new PdfPCell(new Phrase(row.Cells[k].Value.ToString(), pdfPageContentFont));
                        // S# is centered, columns from index 3 on are right-aligned, and the rest
                        // are left-aligned.
                        c.HorizontalAlignment = k == 0 ? 1 : (k >= 3 ? 2 : 0);
                        tab2.AddCell(c);
                    }
                }
                BaseColor baseClr = new BaseColor(204, 204, 204);
                for (k = 0; k < cols; k++)
                {
                    // "Total" spans columns 0 and 1, so column 1 gets no cell of its own. With
                    // column 2 blank and one g24 total per amount column, the row has exactly cols
                    // cells.
                    if (k == 1) continue;
                    PdfPCell c = new PdfPCell(new Phrase(k == 0 ? "Total" : (k == 2 ? "" : g24.Columns[k].HeaderText), pdfBottomTextFontB));
                    c.BackgroundColor = baseClr;
                    c.Colspan = k == 0 ? 2 : 1;
                    c.HorizontalAlignment = k >= 3 ? 2 : 1;
                    tab2.AddCell(c);
                }
                pdfDoc.Add(tab1);
                pdfDoc.Add(tab2);
                pdfDoc.Close();
                pdfFile.Close(); // iTextSharp.LGPLv2.Core's Close leaves the file open (the next report fails).
                System.Diagnostics.Process myprocess = new System.Diagnostics.Process();
                // Hands the new file to Process.Start so it opens outside the application.
                myprocess.StartInfo = new System.Diagnostics.ProcessStartInfo(pdfDr + "IncExpSub.pdf");
                myprocess.Start();
            }
            catch (Exception ex)
            {
                // The cause is recognised from the exception text: a locked file or a folder
                // without write access each get their own message.
                if (ex.ToString().Contains("used by another process"))
                {
                    MessageBox.Show("Close Open Document..", "Print Screen Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (ex.ToString().Contains("required privilege") || ex.ToString().Contains("UnauthorizedAccess"))
                {
                    MessageBox.Show("Change Printing Media to E/F Drive..\n[Settings->Printer Settings]", "Drive Access Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        private void btnXLMain_Click(object sender, EventArgs e)
        {
            // Tab-1 export: the summary grid with the g12 totals. The subtitle uses the same
            // placeholder-to-GENERAL rule as the search.
            gridToExcel(g1, g12, "INCOME & EXPENDITURE STATEMENT", "A/c Category: " + (cmbCategory.Text == "-Select One-" ? "GENERAL" : cmbCategory.Text) + " [Period " + dtpFrom.Text + " to " + dtpTo.Text + "]", "IncExpMain.xls");
        }

        private void btnXLSub_Click(object sender, EventArgs e)
        {
            string subHead = "";
            try
            {
                // With no current row the subtitle stays empty and the export still runs.
                subHead = "A/c Name: " + g1.CurrentRow.Cells[ac].Value.ToString() + " [Period " + dtpFrom.Text + " to " + dtpTo.Text + "]";
            }
            catch (Exception) { }
            gridToExcel(g13, g14, "TRANSACTION DETAILS", subHead, "IncExpSub.xls");
        }

        private void btnXLMain2_Click(object sender, EventArgs e)
        {
            // Tab-2 export. It writes to the same IncExpMain.xls as the tab-1 export, so each
            // export replaces the other's file.
            gridToExcel(g2, g22, "TRANSACTIONS SUMMARY STATEMENT", "A/c Category: " + (cmbCategory2.Text == "-Select One-" ? "GENERAL" : cmbCategory2.Text) + " [Period " + dtpFrom2.Text + " to " + dtpTo2.Text + "]", "IncExpMain.xls");
        }

        private void btnXLSub2_Click(object sender, EventArgs e)
        {
            // Detail of the selected tab-2 row with the g24 totals. The subtitle is that row's
            // particulars and the tab-2 period.
            gridToExcel(g23, g24, "TRANSACTION DETAILS", g2.CurrentRow.Cells[en2].Value.ToString() + " [Period " + dtpFrom2.Text + " to " + dtpTo2.Text + "]", "IncExpSub.xls");
        }

        /// <summary>
        /// The visible columns of grid g to printingMedia + fileName, as the ledger's Excel does:
        /// the company lines, title and subHead in rows 1 to 5, the headers in row 7, the filled
        /// rows (cell 1 set) from row 8 and the footer grid's totals below them. Amounts (the right
        /// aligned columns) are written as numbers.
        /// </summary>
        private void gridToExcel(DataGridView g, DataGridView footer, string title, string subHead, string fileName)
        {
            // Data rows start at sheet row 8, under the five title rows, a blank row 6 and the
            // header row 7.
            int x, y, rowNo = 8;
            string d, printingMedia = "", companyName = "", secondLine = "", thirdLine = "", text;
            decimal amount;
            List<DataGridViewColumn> cols = new List<DataGridViewColumn>();
            ExcelLibrary.ExcelDocument workbook = new ExcelLibrary.ExcelDocument();
            System.Drawing.Font titleFont2 = new System.Drawing.Font("Verdana", 14, System.Drawing.FontStyle.Bold);
            System.Drawing.Font titleFont3 = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);
            System.Drawing.Font titleFont4 = new System.Drawing.Font("Arial", 13, System.Drawing.FontStyle.Bold);
            try
            {
                cmdT.CommandText = "select fentry,entryvalue from companyTable where fentry in('companyName','secondLine','thirdLine')";
                SqlDataReader dr = cmdT.ExecuteReader();
                while (dr.Read())
                {
                    if (dr[0].ToString().Equals("companyName"))
                        companyName = dr[1].ToString();
                    else if (dr[0].ToString().Equals("secondLine"))
                        secondLine = dr[1].ToString();
                    else if (dr[0].ToString().Equals("thirdLine"))
                        thirdLine = dr[1].ToString();
                }
                dr.Close();
                printingMedia = ConfigurationManager.AppSettings["printingMedia"];
                // Only visible columns are written, so hidden ones such as g1's account id are
                // left out. The cell-1 test below still reads them.
                foreach (DataGridViewColumn c in g.Columns)
                    if (c.Visible) cols.Add(c);
                // The workbook's user name is the first status-strip item of the main form. If
                // that form is missing, the outer catch reports the failure.
                workbook.UserName = ((MainForm)Application.OpenForms["MainForm"]).statusStrip.Items[0].Text;
                workbook.CodePage = System.Globalization.CultureInfo.CurrentCulture.TextInfo.ANSICodePage;
                // Every exported column gets dark red centered title cells in rows 1 to 5, larger
                // in rows 1 and 5, and a dark blue header in row 7.
                for (y = 0; y < cols.Count; y++)
                {
                    workbook.ColumnWidth(y, cols[y].Width);
                    for (x = 1; x <= 5; x++)
                    {
                        workbook[x, y].Font = (x == 1 || x == 5) ? titleFont2 : titleFont3;
                        workbook[x, y].ForeColor = ExcelLibrary.ExcelColor.DarkRed;
                        workbook[x, y].Alignment = ExcelLibrary.Alignment.Centered;
                    }
                    workbook[7, y].Font = titleFont4;
                    workbook[7, y].ForeColor = ExcelLibrary.ExcelColor.DarkBlue;
                    workbook[7, y].Value = cols[y].HeaderText;
                }
                // Title text goes into sheet column 2, the third visible column. Row 5 there is
                // set back to the smaller font for the subtitle.
                workbook[1, 2].Value = companyName;
                workbook[2, 2].Value = secondLine;
                workbook[3, 2].Value = thirdLine;
                workbook[4, 2].Value = title;
                workbook[5, 2].Font = titleFont3;
                workbook[5, 2].Value = subHead;
                // x == g.RowCount is the totals row, from the footer's headers ("TOTAL" under
                // particulars, column 2, where the footer names none).
                for (x = 0; x <= g.RowCount; x++)
                {
                    // Grid rows with an empty cell 1, such as the trailing blank row, are skipped,
                    // so sheet rows stay contiguous.
                    if (x < g.RowCount && (g.Rows[x].Cells[1].Value == null || g.Rows[x].Cells[1].Value.ToString() == ""))
                        continue;
                    for (y = 0; y < cols.Count; y++)
                    {
                        if (x < g.RowCount)
                            text = g.Rows[x].Cells[cols[y].Index].Value == null ? "" : g.Rows[x].Cells[cols[y].Index].Value.ToString();
                        else
                        {
                            // The footer is read by the same column index as the grid, so the
                            // footer must have at least as many columns.
                            text = footer.Columns[cols[y].Index].HeaderText;
                            if (cols[y].Index == 2 && text == "") text = "TOTAL";
                            workbook[rowNo, y].Font = titleFont3;
                            workbook[rowNo, y].ForeColor = ExcelLibrary.ExcelColor.DarkRed;
                        }
                        // A cell becomes a number only if its column is right-aligned and its text
                        // parses. "1,234.50" is stored as 1234.50 with the fmtStr2 format.
                        // Anything else stays text.
                        if (cols[y].DefaultCellStyle.Alignment == DataGridViewContentAlignment.MiddleRight && decimal.TryParse(text, out amount))
                        {
                            workbook[rowNo, y].Value = amount;
                            workbook[rowNo, y].Format = fmtStr2;
                            workbook[rowNo, y].Alignment = ExcelLibrary.Alignment.Right;
                        }
                        else
                            workbook[rowNo, y].Value = text;
                    }
                    // rowNo only advances for written rows, so the totals row sits right under the
                    // last filled row.
                    rowNo++;
                }
                try
                {
                    // FileMode.Create replaces an existing file of that name before the workbook
                    // is saved.
                    FileStream workFile = new FileStream(printingMedia + fileName, FileMode.Create);
                    workbook.Save(workFile);
                    workFile.Close();
                    System.Diagnostics.Process p = new System.Diagnostics.Process();
                    p.StartInfo = new System.Diagnostics.ProcessStartInfo(printingMedia + fileName);
                    p.Start();
                }
                catch (Exception exc)
                {
                    // An access error whose text mentions "privilege" gets the advice on the
                    // printing folder. Other errors show their message with the folder path.
                    d = "Avoid C Drive as Printing Media..[See Printer Settings->Printing Media]";
                    MessageBox.Show(exc.ToString().Contains("privilege") ? d : exc.Message.ToString() + " " + printingMedia + " [To Change this, See Printer Settings->Printing Media]",
                        "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            catch (Exception wrk)
            {
                // Any failure before saving, such as a reader or cast error, ends here, and no
                // file is written.
                MessageBox.Show("Error: " + wrk.Message + " Line: " + wrk.Source, "Error");
            }
        }
    }
}
