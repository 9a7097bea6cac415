/*
 * Builds a trial balance for a chosen date range from journal totals per account, shows it in a
 * grid, and can export it, open an account's ledger, or post the balances as opening entries for
 * the next financial year. Load reads settings rows into control Tags, which then hold account and
 * category ids for the other handlers, fills the category list and formats a nine-column grid
 * whose hidden columns 6 to 8 carry balance type, account id and main head id. The search handler
 * fills the grid, and only there can the year-end button become enabled. The PDF, Excel and
 * year-end handlers read the grid as the last search left it, with the grand total at index
 * RowCount - 2, so a search must run first. All database work goes through commands on the shared
 * DbModule.con connection.
 */
using System;
using System.Globalization;
using System.IO;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;
using iTextSharp.text.pdf;
using iTextSharp.text;
using System.Configuration;
using System.Data;
using ExcelLibrary;
using Font = System.Drawing.Font;
using Image = System.Drawing.Image;

namespace ValsaTor
{
    public partial class TrialBalanceReport : Form
    {
        /// <summary>
        /// All three commands share DbModule.con. cmdT runs the ad-hoc text batches and readers,
        /// and cmdW is switched to stored-procedure mode in Load for the balance-type update during
        /// search.
        /// </summary>
        private SqlCommand cmdR, cmdW, cmdT;
        /// <summary>
        /// Borrowed from the main form's status strip in Load. Each long handler sets Maximum to
        /// 200, moves Value through fixed steps such as 25, 125 and 195, and hides the bar when it
        /// finishes.
        /// </summary>
        private ToolStripProgressBar mainPgbar;
        /// <summary>
        /// Format that amounts pass through before they are summed. Load switches it to three
        /// decimals unless the paisaHas2DigitsOnly setting is "1"; for example 12.3456 gives
        /// "12.35" with the default and "12.346" with the three-decimal form.
        /// </summary>
        private string fmtStr = "{0:0.00}";
        /// <summary>
        /// While false, the date and category change handlers return at once, so values set from
        /// code do not trigger a lookup or re-clamp themselves. It starts true, so the dates that
        /// Load copies from settings still pass through the date handler's clamping.
        /// </summary>
        private bool formLoaded = true;
        public TrialBalanceReport()
        {
            InitializeComponent();
            //disable flickering
            this.DoubleBuffered = true;
        }
        /* For disable flickering */
        protected override CreateParams CreateParams
        {
            // The extended style is ORed onto the base class's value, so every other style it
            // returns is kept each time the window handle is created.
            get
            {
                CreateParams ret = base.CreateParams;
                ret.ExStyle |= 0x02000000;
                return ret;
            }
        }
        /// <summary>
        /// Order matters here: the commands are wired first, the progress bar is found before it is
        /// used, and the settings are read before the category query, which needs the default
        /// category id in cmbCategory.Tag.
        /// </summary>
        private void TrialBalanceReport_Load(object sender, EventArgs e)
        {
            cmdR = new SqlCommand();
            cmdR.Connection = DbModule.con;
            // One reader variable is reused for each query; each reader is closed before the next
            // query runs on the same connection.
            SqlDataReader dr = null;//for every command

            cmdW = new SqlCommand();
            cmdW.Connection = DbModule.con;
            cmdR.CommandType = CommandType.StoredProcedure;

            cmdT = new SqlCommand();
            cmdT.Connection = DbModule.con;
            cmdW.CommandType = CommandType.StoredProcedure;

            try//mainprogressbar
            {
                // The bar is taken as the fourth item of the statusStrip on the open form named
                // MainForm; lookup errors are swallowed here.
                Form tmp = Application.OpenForms["MainForm"];
                StatusStrip stp = (StatusStrip)tmp.Controls["statusStrip"];
                mainPgbar = (ToolStripProgressBar)stp.Items[3];
            }
            catch (Exception) { }
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true; mainPgbar.Value = 25;

            // The designer's short format is replaced with a numeric day-month-year custom format,
            // so Text takes that form when it is saved to the registry at search time and when it
            // is passed to the ledger form.
            dtpFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            dtpFrom.CustomFormat = "dd-MM-yyyy";
            dtpTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            dtpTo.CustomFormat = "dd-MM-yyyy";
            string querystr = "";
            try
            {
                // The code takes column 0 of each row as the key and column 1 as its value. Each
                // key is stored where the other handlers look for it: 'dfA/cCatId' in
                // cmbCategory.Tag, 'pAndLaccId' in g1.Tag, 'capitalAccId' in btnSearch.Tag,
                // 'cbAdjustAccId' in dtpFrom.Tag and 'stockInTradeAccId' in
                // btnUpdateOpBalance.Tag. If a key is missing, the Tag keeps its designer value.
                string tmpstr = "select * from registryTable WHERE fentry in('paisaHas2DigitsOnly','dfA/cCatId','cbAdjustAccId','trialBalanceFrom','trialBalanceTo','pAndLaccId','capitalAccId','stockInTradeAccId')";
                cmdT.CommandText = tmpstr;
                dr = cmdT.ExecuteReader();
                while (dr.Read())
                {
                    if (dr[0].ToString().Equals("paisaHas2DigitsOnly"))
                        fmtStr = dr[1].ToString() == "1" ? "{0:0.00}" : "{0:0.000}";
                    else if (dr[0].ToString().Equals("dfA/cCatId"))
                        cmbCategory.Tag = dr[1].ToString();
                    else if (dr[0].ToString().Equals("trialBalanceFrom"))
                        dtpFrom.Text = dr[1].ToString();
                    else if (dr[0].ToString().Equals("trialBalanceTo"))
                        dtpTo.Text = dr[1].ToString();
                    else if (dr[0].ToString().Equals("pAndLaccId"))
                        g1.Tag = dr[1].ToString();
                    else if (dr[0].ToString().Equals("capitalAccId"))
                        btnSearch.Tag = dr[1].ToString();
                    else if (dr[0].ToString().Equals("cbAdjustAccId"))
                        dtpFrom.Tag = dr[1].ToString();
                    else if (dr[0].ToString().Equals("stockInTradeAccId"))
                        btnUpdateOpBalance.Tag = dr[1].ToString();
                }
                dr.Close();

                // The guard is dropped so that adding the placeholder and setting Text do not run
                // the category lookup, which would overwrite the id already in cmbCategory.Tag.
                formLoaded = false;cmbCategory.Items.Add("-Select One-");cmbCategory.Text = "-Select One-";
                // The UNION returns two kinds of row: an 'ac' row of the form "catId:name" for
                // each category except Receipt/Payment, and an 'sc' row with the name of the
                // default category. Ordering by ftype puts every 'ac' row before the 'sc' row, so
                // the list is complete before the default name is read.
                tmpstr = "select 'ac' 'ftype',convert(varchar,catId)+':'+fcategory 'fentry' from accountcategories where fcategory<>'Receipt/Payment' UNION select 'sc' 'ftype',fcategory 'fentry' from accountcategories where catId=" + cmbCategory.Tag.ToString();
                cmdT.CommandText = tmpstr + " order by ftype";
                dr = cmdT.ExecuteReader();
                mainPgbar.Value = 125;
                while (dr.Read())
                {
                    if (dr[0].ToString().Equals("ac"))
                    {
                        // The id prefix is stripped before display. For "3:Trading", tk[1] is
                        // "Trading"; a name that itself contains a colon keeps only the part up to
                        // its first colon.
                        string[] tk = dr[1].ToString().Split(':');
                        cmbCategory.Items.Add(tk[1]);
                    }
                    else if (dr[0].ToString().Equals("sc"))
                        querystr = dr[1].ToString();
                }
                dr.Close();
                // Selects the default category by name. If no 'sc' row came back, querystr is
                // still empty here.
                cmbCategory.Text = querystr;
                formLoaded = true;
            }
            catch (Exception) { MessageBox.Show("Error, try again.."); }
            //=======================================================
            g1.ColumnCount = 9;
            // Widths are percentages of the grid width at load time, 15 + 24 + 4 × 14 = 95 percent
            // in all, leaving room for the row header. At 837 pixels this gives 125, 200 and 117
            // pixels.
            g1.Columns[0].HeaderText = "Main Head";g1.Columns[0].Width = g1.Width * 15 / 100;
            g1.Columns[1].HeaderText = "A/C Name";g1.Columns[1].Width = g1.Width * 24 / 100;
            g1.Columns[2].HeaderText = "Debit Total";g1.Columns[2].Width = g1.Width * 14 / 100;
            g1.Columns[3].HeaderText = "Credit Total";g1.Columns[3].Width = g1.Width * 14 / 100;
            g1.Columns[4].HeaderText = "Debit Balance";g1.Columns[4].Width = g1.Width * 14 / 100;
            g1.Columns[5].HeaderText = "Credit Balance";g1.Columns[5].Width = g1.Width * 14 / 100;
            // The hidden columns are filled by the search with balance type, account id and main
            // head id; the year-end handler reads columns 7 and 8.
            g1.Columns[6].Visible = false;g1.Columns[7].Visible = false;g1.Columns[8].Visible = false;
            // Users cannot type into cells; only code changes values.
            g1.EditMode = DataGridViewEditMode.EditProgrammatically;
            g1.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            g1.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", (float)9.0, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            g1.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", (float)8.0, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            g1.BackgroundColor = this.BackColor;
            g1.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g1.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            g1.CellBorderStyle = DataGridViewCellBorderStyle.None;
            g1.DefaultCellStyle.SelectionBackColor = Color.DarkOrange;
            g1.DefaultCellStyle.SelectionForeColor = Color.Yellow;
            g1.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            g1.ColumnHeadersHeight = 30;
            g1.DefaultCellStyle.WrapMode = DataGridViewTriState.False;
            g1.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            g1.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            g1.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            g1.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            g1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            g1.ColumnHeadersHeight = 30;
            // The image file depends on DbModule.rensalin, and a missing file is ignored.
            try { BackgroundImage = Image.FromFile(Application.StartupPath + "\\Images\\" + (!DbModule.rensalin ? "veltenex2.jpg" : "frntlogo3.jpg")); }
            catch (Exception) { }

            lblHelp.Text = "Note: [1] If Trial Balances does not Tally,  Check Opening Financial Position->All Accounts TAB [and Ensure Debit && Credit Sides Equal there.\n[2] This Transfering Closing Balance may not make a Balanced Op Balance for the Next Fin Year,  to do so, Run Balance Sheet, Click Similar Button given there";

            formLoaded = true;
            mainPgbar.Visible = false;
        }

        /// <summary>
        /// Runs one SQL batch that cleans up journal rows, saves the chosen dates and selects
        /// per-account totals. It then writes account, subtotal and grand total rows into the grid
        /// by index, flips balance types through a stored procedure, and enables the year-end
        /// button only for a full financial-year range with no flagged row.
        /// </summary>
        private void btnGenrateBill_Click(object sender, EventArgs e)
        {
            //counters:
            mainPgbar.Maximum = 200; mainPgbar.Visible = true; mainPgbar.Value = 25;
            // Counts the accounts read so far under the current head. It is reset when the head
            // changes, and a subtotal row is written only when the finished head had more than one
            // account.
            int i = 0;
            string debStr = "0", creStr = "0"; decimal tmpBalance = 0;
            bool errorExists = false;
            //
            string querystr = "";
            SqlDataReader dr = null;
            // The subtotal pair collects the raw sums of the current head and is reset on each
            // head change.
            decimal idebitTotal = 0, icreditTotal = 0, subTotaldebitTotal = 0, subTotalcreditTotal = 0;
            string preHead = "NA"; string showHead = "";
            // debitBalanceTotal and creditBalanceTotal collect the raw debit and credit sums shown
            // in columns 2 and 3 of the grand total. idebitTotal and icreditTotal collect each
            // account's net balance for columns 4 and 5.
            decimal debitBalanceTotal = 0, creditBalanceTotal = 0;
            // Year, month and day are joined by hyphens without zero padding, so month 4 and day 1
            // appear as "-4-1". They go into the query as string literals for an inclusive
            // BETWEEN.
            string openingBalanceDate = dtpFrom.Value.Year + "-" + dtpFrom.Value.Month + "-" + dtpFrom.Value.Day;
            string closingBalanceDate = dtpTo.Value.Year + "-" + dtpTo.Value.Month + "-" + dtpTo.Value.Day;
            txtHeading.Text = "TRIAL BALANCES as at " + dtpTo.Text;
            int rowIndex = -1;
            // Rows are preallocated and filled by index, and earlier values stay in rows that are
            // reused. After the loop, RowCount is cut to the rows used plus one.
            g1.RowCount = 1000;
            try//accounts trial balance now
            {
                //company hra na ydy tempfile ma hu add kari ne pachi delete che..
                querystr = "declare @pPandLId smallint;set @pPandLId="+g1.Tag.ToString()+";" +

                    "declare @pAdjustId smallint;set @pAdjustId=" + dtpFrom.Tag.ToString() + ";" +
                    "insert into tempSrcIds select s.srcId from journal j join sources s on j.srcId=s.srcId where (j.debitAccId=0 or j.creditAccId=0) and s.entryNo not in('Op. Balance','CL. Balance');" +
                    "delete from sources where srcId in(select srcId from tempSrcIds);delete from journal where srcId in(select srcId from tempSrcIds);delete from tempSrcIds;" +

                    "update registrytable set entryvalue='"+dtpFrom.Text+"' where fentry='trialBalanceFrom';"+
                    "update registrytable set entryvalue='" + dtpTo.Text + "' where fentry='trialBalanceTo';" +

                    "select h.head,a.accId,account,a.balanceType,mainHeadId," +
                    "CASE WHEN j1.debitTotal is NULL THEN 0 ELSE j1.debitTotal END 'debitTotal', " +
                    "CASE WHEN j2.creditTotal is NULL THEN 0 ELSE j2.creditTotal END 'creditTotal' from Accounts a join heads h on a.mainHeadId=h.headId and h.headType='M' " +
                    "left join (select debitAccId,sum(amount) as debitTotal from journal j join sources s on j.srcid = s.srcId where s.fdate between '" + openingBalanceDate + "' and '" + closingBalanceDate + "' and debitaccId not in(@pPandLId) and creditaccId not in(@pPandLId) group by debitAccId) j1 on j1.debitAccId=a.accId " +
                    "left join (select creditAccId,sum(amount) as creditTotal from journal j join sources s on j.srcid = s.srcId where s.fdate between '" + openingBalanceDate + "' and '" + closingBalanceDate + "' and debitaccId not in(@pPandLId) and creditaccId not in(@pPandLId) group by creditAccId) j2 on j2.creditAccId=a.accId " +
                    "where j1.debitTotal>0 or j2.creditTotal>0 order by h.slno,a.account";
                // The batch first collects the ids of sources rows whose journal lines use account
                // id 0, other than 'Op. Balance' and 'CL. Balance' entries, and deletes them. It
                // then stores both picker texts in registryTable and selects, for every account
                // under a head of type 'M', its debit and credit sums in the date range. Journal
                // lines that touch the g1.Tag account are left out, and so are accounts whose sums
                // are both zero. Sorting by head slno and then by account name keeps each head's
                // accounts together, which the subtotal logic depends on.
                cmdT.CommandText = querystr;
                dr = cmdT.ExecuteReader();
                mainPgbar.Value = 125;
                while (dr.Read())
                {
                    // The subtotal for the previous head is written before the first row of a new
                    // head. "NA" marks that no row has been read yet, so no subtotal comes before
                    // the first head.
                    if (i > 1 && chkShowSubTotal.Checked && !preHead.Equals("NA") && !preHead.Equals(dr["head"].ToString()))
                    {
                        rowIndex++;
                        DataGridViewRow idgrow = g1.Rows[rowIndex];
                        // Both balance cells start at zero and only one is replaced. For example,
                        // a head with debits of 1,500 and credits of 2,000 shows 500.00 in the
                        // credit balance column.
                        idgrow.Cells[0].Value = "[Sub Total]"; idgrow.Cells[4].Value = string.Format(fmtStr, 0); idgrow.Cells[1].Value = "";
                        idgrow.Cells[5].Value = string.Format(fmtStr, 0); idgrow.DefaultCellStyle.ForeColor = Color.Blue;
                        idgrow.Cells[2].Value = subTotaldebitTotal.ToString("#,##0.00");
                        tmpBalance = subTotaldebitTotal - subTotalcreditTotal;
                        idgrow.Cells[3].Value = subTotalcreditTotal.ToString("#,##0.00");
                        if (tmpBalance >= 0)
                            idgrow.Cells[4].Value = tmpBalance.ToString("#,##0.00");
                        else
                            idgrow.Cells[5].Value = Math.Abs(tmpBalance).ToString("#,##0.00");
                    }
                    // The head has changed, so the per-head sums and count start again.
                    if (!preHead.Equals(dr["head"].ToString()))
                    {
                        subTotaldebitTotal = 0; subTotalcreditTotal = 0;i = 0;
                    }
                    // Each amount is rounded through fmtStr and parsed back before it is summed,
                    // so the totals add the rounded figures. With two decimals, 10.006 counts as
                    // 10.01.
                    debStr = string.Format(fmtStr, decimal.Parse(dr["debitTotal"].ToString()));
                    creStr = string.Format(fmtStr, decimal.Parse(dr["creditTotal"].ToString()));
                    debitBalanceTotal += decimal.Parse(debStr); subTotaldebitTotal += decimal.Parse(debStr);
                    creditBalanceTotal += decimal.Parse(creStr); subTotalcreditTotal += decimal.Parse(creStr);
                    tmpBalance = decimal.Parse(debStr) - decimal.Parse(creStr);
                    i++;
                    //totals finished..
                    showHead = preHead.Equals(dr["head"].ToString()) ? "" : dr["head"].ToString();
                    rowIndex++;
                    DataGridViewRow dgrow = g1.Rows[rowIndex];
                    dgrow.Cells[0].Value = showHead; dgrow.Cells[4].Value = string.Format(fmtStr, 0);
                    dgrow.Cells[1].Value = dr["account"].ToString();
                    dgrow.Cells[5].Value = string.Format(fmtStr, 0);
                    // Display always uses two decimals with thousands separators, even when fmtStr
                    // has three decimals; for example, 1234.567 shows as "1,234.57".
                    dgrow.Cells[2].Value = decimal.Parse(debStr).ToString("#,##0.00");
                    dgrow.Cells[3].Value = decimal.Parse(creStr).ToString("#,##0.00");
                    // A net balance of exactly zero goes to the debit side as 0.00.
                    if (tmpBalance >= 0)
                    {
                        dgrow.Cells[4].Value = tmpBalance.ToString("#,##0.00");
                        idebitTotal += tmpBalance;
                    }
                    else
                    {
                        dgrow.Cells[5].Value = Math.Abs(tmpBalance).ToString("#,##0.00");
                        icreditTotal += Math.Abs(tmpBalance);
                    }
                    dgrow.Cells[6].Value = dr["balanceType"].ToString();
                    dgrow.Cells[7].Value = dr["accId"].ToString();
                    dgrow.Cells[8].Value = dr["mainHeadId"].ToString();
                    preHead = dr["head"].ToString();
                    // A credit balance on the account whose id is "1" is shown in red, and it
                    // keeps the year-end button disabled for this search.
                    if (dgrow.Cells[7].Value.ToString().Equals("1") && tmpBalance<0)
                    {
                        dgrow.DefaultCellStyle.ForeColor = Color.Red;
                        errorExists = true;
                    }
                }
                dr.Close();
                // After the last row no head change follows, so the last head's subtotal is
                // written here, under the same more-than-one-account rule.
                if (i > 1 && chkShowSubTotal.Checked && !preHead.Equals("NA"))
                {
                    rowIndex++;
                    DataGridViewRow idgrow = g1.Rows[rowIndex];
                    idgrow.Cells[0].Value = "[Sub Total]"; idgrow.Cells[4].Value = string.Format(fmtStr, 0); idgrow.Cells[1].Value = "";
                    idgrow.Cells[5].Value = string.Format(fmtStr, 0); idgrow.DefaultCellStyle.ForeColor = Color.Blue;
                    idgrow.Cells[2].Value = subTotaldebitTotal.ToString("#,##0.00");
                    tmpBalance = subTotaldebitTotal - subTotalcreditTotal;
                    idgrow.Cells[3].Value = subTotalcreditTotal.ToString("#,##0.00");
                    if (tmpBalance >= 0)
                        idgrow.Cells[4].Value = tmpBalance.ToString("#,##0.00");
                    else
                        idgrow.Cells[5].Value = Math.Abs(tmpBalance).ToString("#,##0.00");
                }
                rowIndex++;
                // RowCount becomes the grand total's index plus two, so exactly one row follows
                // the grand total. For example, if the total lands at index 12, RowCount becomes
                // 14.
                DataGridViewRow igrow1 = g1.Rows[rowIndex]; g1.RowCount = rowIndex+2;
                igrow1.Cells[0].Value = "";igrow1.Cells[1].Value = "GRAND TOTAL";
                igrow1.Cells[2].Value = debitBalanceTotal.ToString("#,##0.00");
                igrow1.Cells[3].Value = creditBalanceTotal.ToString("#,##0.00");
                igrow1.Cells[4].Value = idebitTotal.ToString("#,##0.00");
                igrow1.Cells[5].Value = icreditTotal.ToString("#,##0.00");
                igrow1.MinimumHeight = 30;igrow1.DefaultCellStyle.Font = new Font("Arial", 11, FontStyle.Bold);

                //===update balanceType now
                i = 0;
                for (; i < g1.RowCount - 2; i++)
                {
                    DataGridViewRow igrow2 = g1.Rows[i];
                    // A row calls the stored procedure when column 5 holds the text "Cr." with
                    // balance type 1, or "Dr." with balance type 2. The procedure gets the account
                    // name and the opposite type, 1 for 2 and 2 for 1. The loop stops before the
                    // grand total row.
                    if ((igrow2.Cells[5].Value.ToString().Equals("Cr.") && igrow2.Cells[6].Value.ToString().Equals("1")) || (igrow2.Cells[5].Value.ToString().Equals("Dr.") && igrow2.Cells[6].Value.ToString().Equals("2")))
                    {
                        cmdW.CommandText = "update_balanceType_mainHead_from_trialBalances";
                        cmdW.Parameters.Clear();
                        cmdW.Parameters.Add("@pAccount", SqlDbType.VarChar).Value = igrow2.Cells[1].Value.ToString();
                        cmdW.Parameters.Add("@pBalanceType", SqlDbType.SmallInt).Value = igrow2.Cells[6].Value.ToString().Equals("1") ? "2" : "1";
                        cmdW.ExecuteNonQuery();
                        mainPgbar.Value = 195;
                    }
                }
                //date diff than fin year may not update opbalance for fin year
                btnUpdateOpBalance.Enabled = false;
                // The button is enabled only when From equals the start of the financial year and
                // To equals one year later minus one day. For example, a year that starts on day 1
                // of month 4 must end on the last day of month 3 of the next year. Any other
                // range, or a red-flagged row, leaves it disabled.
                if (CModule.beginFinYear.CompareTo(dtpFrom.Value) == 0 && (CModule.beginFinYear.AddYears(1)).AddDays(-1).CompareTo(dtpTo.Value) == 0)
                    btnUpdateOpBalance.Enabled = errorExists ? false : true;

            }
            catch (Exception)
            {
            }
            mainPgbar.Visible = false;
        }

        /// <summary>
        /// Writes the grid to an A4 PDF named TrialBalance.pdf in the printingMedia folder, then
        /// opens it. The title table comes first, then a six-column table with a header row and one
        /// row for each grid row up to and including the grand total. querystr here only holds the
        /// fixed title text.
        /// </summary>
        private void btnPdfMain_Click(object sender, EventArgs e)
        {
            int i = 0, r = 0, f = 0; //i=all forloop counter
            DataGridViewRow dgrow;

            string printingMedia = "", companyName = "", secondLine = "";
            string querystr = "GENERAL LEDGER";
            string pWorldGender = "0";

            int toFontSize = 0;
            string printHeader = txtHeading.Text;

            Document document = new Document(PageSize.A4, 50, 50, 50, 35);
            try
            {
                // The colour setting must parse as an integer; if it does not, the outer catch
                // shows the error.
                BaseColor forecolor = CModule.getForeColor(Int32.Parse(ConfigurationManager.AppSettings["pdfReportContentColor"]));

                iTextSharp.text.Font bigFont = FontFactory.GetFont("Courier-Bold", 20, iTextSharp.text.Font.BOLD, forecolor);
                iTextSharp.text.Font midFont = FontFactory.GetFont("Courier-Bold", 15, iTextSharp.text.Font.NORMAL, forecolor);
                iTextSharp.text.Font midFontB = FontFactory.GetFont("Courier-Bold", 15, iTextSharp.text.Font.BOLD, forecolor);
                iTextSharp.text.Font lilFont = FontFactory.GetFont("Courier-Bold", 10, iTextSharp.text.Font.NORMAL, forecolor);
                iTextSharp.text.Font lilFontB = FontFactory.GetFont("Courier-Bold", 10, iTextSharp.text.Font.BOLD, forecolor);
                iTextSharp.text.Font btimes = FontFactory.GetFont("Courier-Bold", 12, iTextSharp.text.Font.BOLD, forecolor);
                companyName = DbModule.getSingleFieldT("companyTable", "entryValue", "fentry='companyName'");
                secondLine = DbModule.getSingleFieldT("companyTable", "entryValue", "fentry='secondLine'");
                printingMedia = DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='printingMedia'");
                pWorldGender = DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='reportContentBold'");
                toFontSize = Int32.Parse(DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='reportContentSize'"));
                // The content font size comes from reportContentSize, and the font is bold only
                // when reportContentBold is "1".
                iTextSharp.text.Font midFont1 = FontFactory.GetFont("Courier-Bold", toFontSize, pWorldGender.Equals("1") ? iTextSharp.text.Font.BOLD : iTextSharp.text.Font.NORMAL, forecolor);

                PdfWriter writer = null;
                FileStream pdfFile = null;
                try
                {
                     // FileMode.Create overwrites an existing file. A failure here, such as a
                     // folder that cannot be written or a file locked by a viewer, shows a message
                     // and ends the handler before anything is written.
                     writer = PdfWriter.GetInstance(document, pdfFile = new FileStream(printingMedia + "TrialBalance.pdf", FileMode.Create));
                    TwoColumnHeaderFooter PageEventHandler = new TwoColumnHeaderFooter();
                    writer.PageEvent = PageEventHandler;
                    document.Open();
                }
                catch (Exception ex)
                {
                    string errStr = "Avoid C Drive as Printing Media..[See Printer Settings->Printing Media]";
                    MessageBox.Show(ex.ToString().Contains("privilege") ? errStr : ex.Message.ToString() + " " + printingMedia + " [To Change this, See Printer Settings->Printing Media]",
                        "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // The five-column table is used only for full-width lines: each cell spans all
                // five columns and is centred, since 1 is iText's centre alignment.
                PdfPTable Ptable1 = new PdfPTable(5);
                Ptable1.WidthPercentage = 100;

                PdfPCell cell1 = new PdfPCell();
                cell1 = new PdfPCell(new Phrase(companyName, bigFont));
                cell1.BorderWidth = 0;
                cell1.Colspan = 5;
                cell1.HorizontalAlignment = 1;
                Ptable1.AddCell(cell1);
                cell1 = new PdfPCell(new Phrase(secondLine, lilFontB));
                cell1.BorderWidth = 0;
                cell1.Colspan = 5;
                cell1.HorizontalAlignment = 1;
                Ptable1.AddCell(cell1);
                // Two empty cells add blank spacer lines between the company lines and the title.
                for (f = 0; f < 2; f++)
                {
                    cell1 = new PdfPCell(new Phrase("", lilFontB));
                    cell1.BorderWidth = 0;
                    cell1.Colspan = 5;
                    cell1.HorizontalAlignment = 1;
                    Ptable1.AddCell(cell1);
                }
                cell1 = new PdfPCell(new Phrase(querystr, midFontB));
                cell1.BorderWidth = 0;
                cell1.Colspan = 5;
                cell1.HorizontalAlignment = 1;
                Ptable1.AddCell(cell1);
                cell1 = new PdfPCell(new Phrase("", lilFontB));
                cell1.BorderWidth = 0;
                cell1.Colspan = 5;
                cell1.HorizontalAlignment = 1;
                Ptable1.AddCell(cell1);
                cell1 = new PdfPCell(new Phrase(printHeader, btimes));
                cell1.BorderWidth = 0;
                cell1.Colspan = 5;
                cell1.HorizontalAlignment = 1;
                Ptable1.AddCell(cell1);
                for (f = 0; f < 1; f++)
                {
                    cell1 = new PdfPCell(new Phrase("", lilFontB));
                    cell1.BorderWidth = 0;
                    cell1.Colspan = 5;
                    cell1.HorizontalAlignment = 1;
                    Ptable1.AddCell(cell1);
                }
                //===========================================================
                PdfPTable Ptable2 = new PdfPTable(6);
                Ptable2.WidthPercentage = 100;
                // The relative widths add up to 16, so the account name column gets 4/16, a
                // quarter of the page width, and each amount column gets 2.5/16.
                Ptable2.SetWidths(new float[] { 2f, 4f, 2.5f, 2.5f, 2.5f, 2.5f });
                Ptable2.SpacingBefore = 4;
                //headers
                string[] headers = new string[] { g1.Columns[0].HeaderText, g1.Columns[1].HeaderText, g1.Columns[2].HeaderText, g1.Columns[3].HeaderText, g1.Columns[4].HeaderText, g1.Columns[5].HeaderText };
                for (r = 0; r < 6; r++)
                {
                    cell1 = new PdfPCell(new Phrase(headers[r], btimes));
                    cell1.BackgroundColor = new BaseColor(204, 204, 204);
                    cell1.HorizontalAlignment = 1;
                    Ptable2.AddCell(cell1);
                }
                // HeaderRows = 1 repeats the grey header row at the top of every page of a
                // multi-page table.
                f = 1; Ptable2.HeaderRows = 1;//corrected for header income at next pages in multipage pdfs..
                i = 0;
                // Rows 0 to RowCount - 2 are printed, which includes the grand total and leaves
                // out the single row that search keeps after it.
                for (; i < g1.RowCount - 1; i++)
                {
                    dgrow = g1.Rows[i];
                    cell1 = new PdfPCell(new Phrase(dgrow.Cells[0].Value.ToString(), midFont1));
                    // Rows whose account cell reads "GRAND TOTAL" or "C/L Balance" get a light
                    // blue background on all six cells.
                    if ((dgrow.Cells[1].Value.ToString().Equals("GRAND TOTAL") || dgrow.Cells[1].Value.ToString().Equals("C/L Balance")))
                        cell1.BackgroundColor = new BaseColor(219, 219, 255);
                    Ptable2.AddCell(cell1);
                    cell1 = new PdfPCell(new Phrase(dgrow.Cells[1].Value.ToString(), midFont1));
                    if ((dgrow.Cells[1].Value.ToString().Equals("GRAND TOTAL") || dgrow.Cells[1].Value.ToString().Equals("C/L Balance")))
                        cell1.BackgroundColor = new BaseColor(219, 219, 255);
                    Ptable2.AddCell(cell1);
                    cell1 = new PdfPCell(new Phrase(dgrow.Cells[2].Value.ToString(), midFont1));
                    // Alignment 2 is iText's right alignment, which keeps the amount columns
                    // aligned.
                    cell1.HorizontalAlignment=2;
                    if ((dgrow.Cells[1].Value.ToString().Equals("GRAND TOTAL") || dgrow.Cells[1].Value.ToString().Equals("C/L Balance")))
                        cell1.BackgroundColor = new BaseColor(219, 219, 255);
                    Ptable2.AddCell(cell1);
                    cell1 = new PdfPCell(new Phrase(dgrow.Cells[3].Value.ToString(), midFont1));
                    cell1.HorizontalAlignment = 2;
                    if ((dgrow.Cells[1].Value.ToString().Equals("GRAND TOTAL") || dgrow.Cells[1].Value.ToString().Equals("C/L Balance")))
                        cell1.BackgroundColor = new BaseColor(219, 219, 255);
                    Ptable2.AddCell(cell1);
                    cell1 = new PdfPCell(new Phrase(dgrow.Cells[4].Value.ToString(), midFont1));
                    cell1.HorizontalAlignment = 2;
                    if ((dgrow.Cells[1].Value.ToString().Equals("GRAND TOTAL") || dgrow.Cells[1].Value.ToString().Equals("C/L Balance")))
                        cell1.BackgroundColor = new BaseColor(219, 219, 255);
                    Ptable2.AddCell(cell1);
                    cell1 = new PdfPCell(new Phrase(dgrow.Cells[5].Value.ToString(), midFont1));
                    cell1.HorizontalAlignment = 2;
                    if ((dgrow.Cells[1].Value.ToString().Equals("GRAND TOTAL") || dgrow.Cells[1].Value.ToString().Equals("C/L Balance")))
                        cell1.BackgroundColor = new BaseColor(219, 219, 255);
                    Ptable2.AddCell(cell1);
                }
                // The tables are added only after they are fully built, and closing the document
                // writes the file before it is opened.
                document.Add(Ptable1);
                document.Add(Ptable2);
                document.Close();
                pdfFile.Close(); // iTextSharp.LGPLv2.Core's Close leaves the file open (the next report fails).
                Process p = new Process();
                ProcessStartInfo psi = new ProcessStartInfo(printingMedia + "TrialBalance.pdf");
                p.StartInfo = psi;
                p.Start();
            }
            catch (Exception e1)
            {
                // Errors are sorted by their text: a file in use, an access or privilege error,
                // and then any other error.
                if (e1.ToString().Contains("used by another process"))
                {
                    MessageBox.Show("Close Open Document..", "Print Screen Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (e1.ToString().Contains("required privilege") || e1.ToString().Contains("UnauthorizedAccess"))
                {
                    MessageBox.Show("Change Printing Media to E/F Drive..\n[Settings->Printer Settings]", "Drive Access Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(e1.Message.ToString());
                }
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void txtCount_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marks every key other than a digit or backspace (character code 8) as handled, so
            // only digits reach the box.
            try { if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 8) e.Handled = true; }
            catch (Exception) { }
        }

        /// <summary>
        /// Posts the searched balances as opening entries on the first day of the next financial
        /// year. Each account with a balance gets a sources row marked 'Op. Balance' and a journal
        /// row against account id 0; its heads may be switched and its closingBalance is set. All
        /// of this is built into one batch and sent in one call.
        /// </summary>
        private void btnUpdateOpBalance_Click(object sender, EventArgs e)
        {
            //counters:
            mainPgbar.Maximum = 200; mainPgbar.Visible = true; mainPgbar.Value = 25;
            // cmbCategory.Tag, the selected category's id, is written into every new journal row's
            // firmId column.
            string closingBalDate = "", querystr = ""; string financialYear = cmbCategory.Tag.ToString();
            DataGridViewRow dgrow = null;
            string dtStr = CModule.dateTimeId(); //lmy dateId
            int i = 0;
            string mHeadId="";
            try
            {
                // One year after the start of the financial year, formatted as unpadded
                // year-month-day; all new entries are dated on this day.
                closingBalDate = CModule.beginFinYear.AddYears(1).Year + "-" + CModule.beginFinYear.AddYears(1).Month + "-" + CModule.beginFinYear.AddYears(1).Day;
                // Collects the journal srcIds dated on that day that use account id 0, except
                // those whose debit is the btnUpdateOpBalance.Tag account or whose credit is the
                // btnSearch.Tag account. Deleting these lets a repeat run replace earlier opening
                // entries instead of adding to them.
                querystr = "delete from tempSrcIds;INSERT INTO tempSrcIds select srcId from journal where (debitAccId=0 OR creditAccId=0) and debitAccId<>" + btnUpdateOpBalance.Tag.ToString() + " and  creditAccId<>" + btnSearch.Tag.ToString() + " and srcId in(select srcId from sources where fdate='" + closingBalDate + "')";
                cmdT.CommandText = querystr;
                cmdT.ExecuteNonQuery();
                mainPgbar.Value = 100;
                // @pSrcId takes the identity of each sources row as it is inserted, and the journal
                // row that follows is linked to it.
                querystr = "declare @pSrcId int;delete from sources where srcId in(select srcId from tempSrcIds);delete from journal where srcId in(select srcId from tempSrcIds);update accounts set closingBalance=0;";
                i = 0;
                // RowCount - 2 skips the grand total row and the trailing row. Subtotal rows carry
                // no account (or one left from an earlier search) and are skipped.
                for (; i < g1.RowCount - 2; i++)
                {
                    if (g1.Rows[i].Cells[0].Value.ToString().Equals("[Sub Total]")) continue;
                    dgrow = g1.Rows[i]; mHeadId = dgrow.Cells[7].Value.ToString();
                    // mHeadId holds the account id from column 7. A nonzero debit balance in
                    // column 4 takes this branch; a row with both balances zero adds nothing to
                    // the batch.
                    if (decimal.Parse(dgrow.Cells[4].Value.ToString()) != 0)
                    {
                        // No debit entry is written for the btnUpdateOpBalance.Tag account or for
                        // rows whose main head id fails isRealAc. For example, account 42 with a
                        // debit balance of 1,500.00 gets a journal row with debit 42, credit 0,
                        // amount 1500.00 and slNo -1.
                        if (!mHeadId.Equals(btnUpdateOpBalance.Tag.ToString()) && isRealAc(dgrow.Cells[8].Value.ToString()))
                            querystr = querystr + "INSERT INTO sources(entryNo,fdate,locationId,entryNo2) values('Op. Balance','" + closingBalDate + "'," + DbModule.loginLocationId + ",'NA');set @pSrcId=SCOPE_IDENTITY();INSERT INTO journal(debitAccId,creditAccId,srcId,amount,slNo,usarId,locationId,otherAccId,lmyDateId,firmId,subFirmId) values(" + mHeadId + ",0,@pSrcId," + decimal.Parse(dgrow.Cells[4].Value.ToString()) + ",-1," + DbModule.loginUserId + "," + DbModule.loginLocationId + ",1," + dtStr + "," + financialYear + ",0);";
                        // For accounts whose main head is in the listed ids, the main and sub
                        // heads are moved to their dualHeadId values (a missing sub head becomes
                        // 0) and the balance type is set to 1. Either way, closingBalance takes
                        // the debit balance.
                        querystr = querystr + "update a set a.mainHeadId=m.dualHeadId,a.subHeadId=case when s.dualHeadId is null then 0 else s.dualHeadId end,a.balancetype=1 from accounts a join heads m on a.mainHeadId=m.headId and m.headtype='M' left join heads s on a.subHeadId=s.headId and s.headtype='U' where a.mainHeadId in(12,16,18) and accId=" + mHeadId + ";update accounts set closingBalance=" + decimal.Parse(dgrow.Cells[4].Value.ToString()) + " where accId=" + mHeadId + ";";
                    }
                    else if (decimal.Parse(dgrow.Cells[5].Value.ToString()) != 0)
                    {
                        // The credit branch mirrors the debit one: the btnSearch.Tag account gets
                        // no entry, and the journal row has account 0 on the debit side, the
                        // account on the credit side and slNo 0.
                        if (!mHeadId.Equals(btnSearch.Tag.ToString()) && isRealAc(dgrow.Cells[8].Value.ToString()))
                            querystr = querystr + "INSERT INTO sources(entryNo,fdate,locationId,entryNo2) values('Op. Balance','" + closingBalDate + "'," + DbModule.loginLocationId + ",'NA');set @pSrcId=SCOPE_IDENTITY();INSERT INTO journal(debitAccId,creditAccId,srcId,amount,slNo,usarId,locationId,otherAccId,lmyDateId,firmId,subFirmId) values(0," + mHeadId + ",@pSrcId," + decimal.Parse(dgrow.Cells[5].Value.ToString()) + ",0," + DbModule.loginUserId + "," + DbModule.loginLocationId + ",1," + dtStr + "," + financialYear + ",0);";
                        // The credit side uses a different set of main head ids and sets the
                        // balance type to 2.
                        querystr = querystr + "update a set a.mainHeadId=m.dualHeadId,a.subHeadId=case when s.dualHeadId is null then 0 else s.dualHeadId end,a.balancetype=2 from accounts a join heads m on a.mainHeadId=m.headId and m.headtype='M' left join heads s on a.subHeadId=s.headId and s.headtype='U' where a.mainHeadId in(11,13,15,17) and accId=" + mHeadId + ";update accounts set closingBalance=" + decimal.Parse(dgrow.Cells[5].Value.ToString()) + " where accId=" + mHeadId + ";";
                    }
                }
                cmdT.CommandText = querystr;
                // The deletions, inserts and updates for every row run in this one call.
                cmdT.ExecuteNonQuery();
                mainPgbar.Value = 195;
                string msg2 = "[Now Change Financial Year for the Next Year.  See Voucher Entries->A/c Settings Page]";
                MessageBox.Show("OK, Finished.." + "\n" + msg2, "[Year End Processing!]", MessageBoxButtons.OK,MessageBoxIcon.Information);
            }
            catch (Exception exc) { mainPgbar.Visible = false; MessageBox.Show(exc.Message.ToString(), "[Year End Processing!]", MessageBoxButtons.OK, MessageBoxIcon.Error); return; }
            // This line is reached only on success; a failure has already returned from the catch
            // and left the button enabled.
            mainPgbar.Visible = false;
            // The button is disabled after a run that finished, so repeating it needs a fresh
            // search.
            btnUpdateOpBalance.Enabled = false;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            string forBalAdjust = @"Note: If Debit Balance and Credit Balance does not Tally, Check Opening Balance Position";
            
            // Shows the shared accounting help text from CModule followed by a local note about
            // balancing.
            MessageBox.Show(CModule.finAccountsHelp() + "\n\n" + forBalAdjust, "[HELP:FINANCIAL ACCOUNTING]");
        }

        /// <summary>
        /// Handles both pickers. The guard is dropped while values are set from code, so setting
        /// Text does not run this handler again.
        /// </summary>
        private void dtpFrom_ValueChanged(object sender, EventArgs e)
        {
            if (formLoaded)
            {
                try
                {
                    if (sender.Equals(dtpFrom))
                    {
                        formLoaded = false;
                        // From is pulled back to the first day of the financial year if it is
                        // earlier, set to the last day if it is later, and otherwise moved to the
                        // first of its month. For example, day 15 of month 6 within the year
                        // becomes day 1 of month 6.
                        if (CModule.beginFinYear.CompareTo(dtpFrom.Value) > 0)
                            dtpFrom.Text =  CModule.beginFinYear.ToShortDateString();
                        else if (((CModule.beginFinYear.AddYears(1)).AddDays(-1)).CompareTo(dtpFrom.Value) < 0)
                            dtpFrom.Text = CModule.beginFinYear.AddYears(1).AddDays(-1).ToShortDateString();
                        else if (dtpFrom.Value.Day > 1)
                            dtpFrom.Text ="01-" + dtpFrom.Value.Month.ToString() + "-" + dtpFrom.Value.Year.ToString();

                        // Any change to From resets To to the last day of the financial year.
                        dtpTo.Text = CModule.beginFinYear.AddYears(1).AddDays(-1).ToShortDateString();
                        formLoaded = true;
                    }
                    else if (sender.Equals(dtpTo))
                    {
                        formLoaded = false;
                        // A To earlier than From, or later than the end of the financial year, is
                        // reset to the year's last day.
                        if (dtpFrom.Value.CompareTo(dtpTo.Value) > 0)
                            dtpTo.Text = CModule.beginFinYear.AddYears(1).AddDays(-1).ToShortDateString();
                        else if (((CModule.beginFinYear.AddYears(1)).AddDays(-1)).CompareTo(dtpTo.Value) < 0)
                            dtpTo.Text = CModule.beginFinYear.AddYears(1).AddDays(-1).ToShortDateString();
                        formLoaded = true;
                    }
                }
                catch (Exception) { }
            }
        }

        private void cmbCategory_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (formLoaded)
            {
                try
                {
                    // Looks up the category id by name, doubling single quotes so that a name
                    // containing an apostrophe stays one literal. The year-end handler reads the
                    // id from the Tag.
                    cmbCategory.Tag = DbModule.getSingleFieldT("accountCategories", "catId", "fcategory='" + cmbCategory.Text.Replace("'", "''") + "'");
                }
                catch (Exception) { }
            }
        }
        private bool isRealAc(string mainHeadId)
        {
            bool isAllowed = false;
            try
            {
                string ids = "27,26,11,12,50,17,13,18,15,16";
                // Both the list and the id are wrapped in commas, so only whole ids match: "17"
                // becomes ",17," and is found, while "1" becomes ",1," and is not matched by 11 or
                // 18.
                isAllowed = ("," + ids + ",").Contains("," + mainHeadId + ",") ? true : false;
            }
            catch (Exception) { }
            return isAllowed;
        }

        /// <summary>
        /// Writes the grid to Trial_Balances.xls in the printingMedia folder and opens it. Rows 1
        /// to 3 hold the company lines and row 5 the heading, all in column 2. Row 7 holds the
        /// column headers, and grid rows follow from row 8 on.
        /// </summary>
        private void btnExcel_Click(object sender, EventArgs e)
        {
            //counters:
            int cols = 0, totCol = 0;
            int i = 0, i1 = 0, rows=0; string companyName = "", printingMedia = "", secondLine = "", thirdLine = "";
            string tmpStr = "";
            
            ExcelDocument workbook = new ExcelDocument();
            DataGridViewRow dgrow; Font boldFont = new Font("Verdana", 14.0f, FontStyle.Bold), midFontB = new Font("Arial", 12.0f, FontStyle.Bold), lilFontB = new Font("Arial", 10.0f, FontStyle.Bold);
            string tempDate = "";
            try
            {
                string querystr = "";
                tempDate = txtHeading.Text;
                querystr = "select fentry,entryvalue from companyTable where fentry in('companyName','secondLine','thirdLine') " +
                    "UNION select fentry,entryvalue from registryTable where fentry in('printingMedia','reportContentBold','reportContentSize')";
                cmdT.CommandText = querystr;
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
                // The PDF export reads printingMedia from registryTable, but this export reads it
                // from the application config.
                printingMedia = ConfigurationManager.AppSettings["printingMedia"];
                
                //
                rows = g1.RowCount - 1; totCol = g1.ColumnCount - 3;
                // The form must be hosted in a MainForm; if it is not, the cast throws and the
                // outer catch reports the error.
                workbook.UserName = ((MainForm)ParentForm).statusStrip.Items[0].Text;
                workbook.CodePage = CultureInfo.CurrentCulture.TextInfo.ANSICodePage;//for unicode/hi language types
                workbook.ColumnWidth(0, 140);
                workbook.ColumnWidth(1, 200);
                workbook.ColumnWidth(2, 120);
                workbook.ColumnWidth(3, 120);
                workbook.ColumnWidth(4, 120);
                workbook.ColumnWidth(5, 120);
                //
                for (cols = 1; cols <= 5; cols++)
                    for (i = 0; i < totCol; i++)
                    {
                        if (cols == 1 || cols == 5)
                            workbook[cols, i].Font = boldFont; else workbook[cols, i].Font = midFontB;//headers
                        workbook[cols, i].ForeColor = ExcelColor.DarkRed;
                        workbook[cols, i].Alignment = ExcelLibrary.Alignment.Centered;
                    }
                workbook[1, 2].Value = companyName;
                workbook[2, 2].Value = secondLine;
                workbook[3, 2].Value = thirdLine;
                workbook.WriteCell(4, 2, "");
                workbook[5, 2].Font = midFontB;
                workbook.WriteCell(5, 2, tempDate);
                //
                for (i = 0; i < totCol; i++)
                {
                    // Grid header texts go into row 7 in bold.
                    workbook[7, i].Font = lilFontB;
                    workbook[7, i].Value = g1.Columns[i].HeaderText;
                }
                // i walks the grid rows and i1 the sheet rows; data starts on sheet row 8.
                i = 0; i1 = 8; 
                while (i < rows)
                {
                    dgrow = g1.Rows[i];
                    for (cols = 0; cols < totCol; cols++)
                    {
                        // Empty grid cells are written as empty strings instead of failing on
                        // null.
                        workbook[i1, cols].Value = dgrow.Cells[cols].Value!=null ? dgrow.Cells[cols].Value.ToString() : "";
                    }
                    i++;i1++;
                }
                // The amount columns 2 to 5 are converted from grid text back to numbers so the
                // spreadsheet can calculate with them. The grid's thousands separators are
                // accepted by decimal.Parse, so "1,234.50" becomes 1234.5.
                for (i = 0; i < i1; i++)
                {
                    // Rows above 8 hold titles and headers, which are not numeric, so only data
                    // rows are converted.
                    if (i >= 8 && i < i1)
                    {
                        for (cols = 2; cols <= 5; cols++)
                        {
                            workbook[i, cols].Alignment = ExcelLibrary.Alignment.RightCentered;
                            workbook[i, cols].Value = decimal.Parse(workbook[i, cols].Value.ToString());
                            workbook[i, cols].Format = "0.00";
                        }
                    }
                }
                // After the loop, i equals i1, so i - 1 is the last written row, the grand total.
                // For example, with 10 data rows i1 is 18 and row 17 is styled, through column
                // totCol.
                for (cols = 0; cols <= totCol; cols++)//for total row at the bottom
                {
                    workbook[i - 1, cols].Font = midFontB;
                    workbook[i - 1, cols].ForeColor = ExcelColor.DarkRed;
                }
                //
                try
                {
                    // FileMode.Create overwrites an existing file. If the file is open elsewhere,
                    // the message below is shown.
                    FileStream output_file = new FileStream(printingMedia + "Trial_Balances.xls", FileMode.Create);
                    workbook.Save(output_file);
                    output_file.Close();
                    Process p = new Process();
                    ProcessStartInfo psi = new ProcessStartInfo(printingMedia + "Trial_Balances.xls");
                    p.StartInfo = psi;
                    p.Start();
                }
                catch (Exception c)
                {
                    tmpStr = "Avoid C Drive as Printing Media..[See Printer Settings->Printing Media]";
                    MessageBox.Show(c.ToString().Contains("privilege") ? tmpStr : c.Message.ToString() + " " + printingMedia + " [To Change this, See Printer Settings->Printing Media]", "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }                
            }
            catch (Exception ex)
            {
                string strMessg = "Error: ";
                strMessg += ex.Message;
                strMessg += " Line: ";
                strMessg += ex.Source;
                MessageBox.Show(strMessg, "Error");
            }
            return;
        }

        private void g1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Header clicks, which have row index -1, and the row after the grand total are
                // ignored.
                if (e.RowIndex >= 0 && e.RowIndex < g1.RowCount - 1)
                {
                    string fieldC = g1.CurrentRow.Cells[1].Value.ToString();
                    LedgerReport acFrm = new LedgerReport();
                    // The ledger form gets category, account name, From and To as one
                    // semicolon-separated Tag and opens modally.
                    acFrm.Tag = cmbCategory.Text + ";" + fieldC + ";" + dtpFrom.Text + ";" + dtpTo.Text;
                    acFrm.ShowDialog();
                }
            }
            catch (Exception) { }
        }

        private void tableLayoutPanel2_Paint(object sender, PaintEventArgs e)
        {

        }
    }
}
