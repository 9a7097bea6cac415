/*
 * Runs the transaction summary search. It can save an edited opening cash balance, then takes the
 * opening balance either from DbModule or from the text box. It runs one batched SQL query whose
 * UNIONed branches each return a single aggregate row, and writes the opening row plus every
 * result row into g2. Receipts and payments of rows with typeId below 40 are totalled into g22's
 * column headers. The progress bar is shown while this runs. Whether or not the search succeeds,
 * it finally saves the text of both date pickers as application settings.
 */
using System;
using System.Windows.Forms;

namespace ValsaTor {
    public partial class TransactionSummary : System.Windows.Forms.Form {
        /// <summary>
        /// The whole search is skipped when the category combo still shows "-Select One-"; in that
        /// case only the grid reset and the settings save take effect.
        /// </summary>
        private void btnSearch2_Click(object sender, System.EventArgs e) {
            // The adapter and dataset are local to one search; the adapter is disposed straight
            // after Fill, and the shared command object cmdT is kept.
            System.Data.SqlClient.SqlDataAdapter da = new System.Data.SqlClient.SqlDataAdapter();
            System.Data.DataSet ds = new System.Data.DataSet();
            
            // Stays 0 when no category is selected, because both places that assign it are inside
            // the category check.
            decimal OpeningBalance = 0;
            
            // rowMain starts at -1, becomes 0 for the opening row, and grows by one for each
            // result row, so after the loop it is the index of the last filled row.
            int rowMain = -1, iCol = 0;
            // The category id comes from the combo's Tag, not its text; it is later passed through
            // int.Parse to the running opening-balance lookup.
            string cCategory0 = cmbCategory2.Tag.ToString();

            // Both export buttons are disabled here, and nothing in this method enables them
            // again.
            btnPdfSub2.Enabled = false;
            // The bar runs 25 of 200 at first and moves to 50 once the balance is known; its
            // Maximum is reset after the query returns.
            mainPgbar.Maximum = 200; mainPgbar.Visible = true; mainPgbar.Value = 25;

            // Only rows with typeId below 40 add to these totals, so the count, weight and balance
            // rows never reach the grand total.
            decimal totRcpt = 0, totPmnt = 0;
            btnXLSub2.Enabled = false;
            // Year, month and day are joined without zero padding, so month 3 and day 5 give
            // "Y-3-5". The time of day is dropped. Both strings are spliced into the SQL as
            // literals that SQL Server converts.
            string dateFrom = dtpFrom2.Value.Year + "-" + dtpFrom2.Value.Month + "-" + dtpFrom2.Value.Day;
            string dateTo = dtpTo2.Value.Year + "-" + dtpTo2.Value.Month + "-" + dtpTo2.Value.Day;
            try {
                // Shrinking to 1 row and then growing to 25 discards the old rows 1 to 24. Row 0
                // keeps its old values until the column loop below overwrites it.
                g2.RowCount = 1;
                g2.RowCount = 25;

                if (!cmbCategory2.Text.Equals("-Select One-")) {

                    #region opening_cash_balance
                    // Only in manual mode, and only when the typed value differs from the Tag (the
                    // last value saved). It writes the value to registryTable and then copies it
                    // into the Tag, so a repeated search with the same value does not write again.
                    // Non-numeric text makes float.Parse throw, and the outer catch shows the
                    // message.
                    if (!chkRunningCbMethod.Checked && float.Parse(txtOpCashBalance.Text) != float.Parse(txtOpCashBalance.Tag.ToString())) {
                        // cmdT is shared with the main query, so its parameters are cleared before
                        // and after this update to keep the two statements from leaking into each
                        // other.
                        cmdT.CommandText = "update registryTable set entryvalue=@pEntryValue WHERE fentry = 'todaysOpCashBalance'";
                        cmdT.Parameters.Clear();
                        cmdT.Parameters.AddWithValue("@pEntryValue", txtOpCashBalance.Text);
                        cmdT.ExecuteNonQuery();
                        cmdT.Parameters.Clear();
                        txtOpCashBalance.Tag = txtOpCashBalance.Text;
                    }
                    if (chkRunningCbMethod.Checked) {
                        // Running mode asks DbModule for the balance as of the From date, passing
                        // the date as a long date string and the parsed category id; the literal
                        // arguments are passed as they stand.
                        OpeningBalance = DbModule.getOpeningBalance(1, dtpFrom2.Value.ToLongDateString(), 1, int.Parse(cCategory0), 0);
                    } else {
                        OpeningBalance = decimal.Parse(txtOpCashBalance.Text);
                    }
                    #endregion

                    mainPgbar.Value = 50;

                    rowMain = 0;
                    // Every cell of row 0 is set to "0.00" first, so the columns the opening row
                    // does not use still show a zero amount. The named cells are then overwritten.
                    DataGridViewRow openingRow = g2.Rows[rowMain];
                    for (iCol = 0; iCol < g2.ColumnCount; iCol++) {
                        g2.Rows[0].Cells[iCol].Value = "0.00";
                    }
                    openingRow.Cells[sL2].Value = rowMain + 1;
                    // typeId "0" puts the opening row below the 40 threshold used for money
                    // formatting. It is written directly and never summed, so it does not enter
                    // totRcpt.
                    openingRow.Cells[1].Value = "0";
                    openingRow.Cells[ac].Value = "OPENING BALANCE, CASH";
                    openingRow.Cells[dr1].Value = string.Format(fmtStr, OpeningBalance);
                    // Each filled row gets "Y" in its row header, the same marker the result loop
                    // writes. Rows left blank get none.
                    g2.Rows[rowMain].HeaderCell.Value = "Y";
                    g2.Rows[rowMain].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

                    string oSql;

                    #region sqls
                    // @pUsarId1 and @pUsarId2 default to 0 and 9999 so that the user filter spans
                    // every id. When a user name is given, both narrow to that user's id. @pViewXi
                    // comes from g22's Tag; when it is 0, xtraIncPaid is left out of "Other
                    // Incomes Received". Every branch is an aggregate with no GROUP BY, so each
                    // returns exactly one row even when nothing matches. The CASE WHEN … IS NULL
                    // wrappers turn an empty SUM into 0. Every branch has its own typeId, so UNION
                    // removes no rows; there is no ORDER BY.
                    oSql = "declare @pFrom smalldatetime,@pTo smalldatetime,@pUsar varchar(40);"
                    + "SET @pFrom='" + dateFrom + "';SET @pTo='" + dateTo + "';SET @pUsar=@pUsarName;"

                    + "declare @pCashAtBankSubheadId smallint;"
                    + "set @pCashAtBankSubheadId=(select headId from heads where head='CASH AT BANK' AND headType='U') "

                    + "declare @pBankWithOverDraftSubHeadId smallint;"
                    + "set @pBankWithOverDraftSubHeadId=(select headId from heads where head='BANK WITH OVERDRAFT' AND headType='U') "

                    + "declare @pUsarId1 smallint,@pUsarId2 smallint,@pViewXi smallint;set @pUsarId1=0;set @pUsarId2=9999;set @pViewXi=" + g22.Tag.ToString() + "; "
                    + "if @pUsar<>'NA' begin set @pUsarId1=(select userId from users where usar=@pUsar);set @pUsarId2=@pUsarId1; end "

                    + "select 0 'S#',6 'typeId','Total Loan Amount/Payment' 'Particulars',0 'receipt',case when sum(amount) is null then 0 else sum(amount) end-"
                    + "CASE WHEN sum(case when svcCollected='Y' then svcCharges else 0 end) IS NULL THEN 0 ELSE sum(case when svcCollected='Y' then svcCharges else 0 end) END 'payment',"
                    + "case when sum(amount) is null then 0 else sum(amount) end 'nbAmount',CASE WHEN sum(case when svcCollected='Y' then svcCharges else 0 end) IS NULL THEN 0 ELSE sum(case when svcCollected='Y' then svcCharges else 0 end) END 'svc', 0 'interest',0 'xtra',0 'notice' "
                    + "from pledgeMaster where pledgeDate between @pFrom and @pTo and lmyUserId between @pUsarId1 and @pUsarId2 "

                    + "UNION select 0 'S#',7 'typeId','Release/Redeemed' 'Particulars',case when sum(principalPaid) is null then 0 else sum(principalPaid) end 'receipt',0 'payment',"
                    + "case when sum(principalPaid) is null then 0 else sum(principalPaid) end 'nbAmount',0,0,0,0  from pledgePayment where principalDue=principalPaid and tranDate between @pFrom and @pTo and lmyUserId between @pUsarId1 and @pUsarId2 "

                    + "UNION select 0 'S#',8 'typeId','Part Payment' 'Particulars',case when sum(principalPaid) is null then 0 else sum(principalPaid) end 'receipt',0 'payment',"
                    + "case when sum(principalPaid) is null then 0 else sum(principalPaid) end 'nbAmount',0,0,0,0  from pledgePayment where principalDue<>principalPaid and tranDate between @pFrom and @pTo and lmyUserId between @pUsarId1 and @pUsarId2 "

                    + "UNION select 0 'S#',9 'typeId','Interest Received [Loan]' 'Particulars',case when sum(interestpaid) is null then 0 else sum(interestpaid) end 'receipt',0 'payment',"
                    + "case when sum(interestpaid) is null then 0 else sum(interestpaid) end 'nbAmount',0,0,0,0  from pledgePayment where tranDate between @pFrom and @pTo and lmyUserId between @pUsarId1 and @pUsarId2 "

                    + "UNION select 0 'S#',10 'typeId','Other Incomes Received [Loan]' 'Particulars',case when sum(expensePaid+svcCharges+case when @pViewXi=0 then 0 else xtraIncPaid end) is null then 0 else sum(expensePaid+svcCharges+case when @pViewXi=0 then 0 else xtraIncPaid end) end 'receipt',0 'payment',"
                    + "case when sum(expensePaid+svcCharges+case when @pViewXi=0 then 0 else xtraIncPaid end) is null then 0 else sum(expensePaid+svcCharges+case when @pViewXi=0 then 0 else xtraIncPaid end) end 'nbAmount',0,0,0,0  from pledgePayment where tranDate between @pFrom and @pTo and lmyUserId between @pUsarId1 and @pUsarId2 "

                    + "UNION select 0 'S#',11 'typeId','Re-Arrangement Amount Received' 'Particulars',case when sum(amount) is null then 0 else sum(amount) end 'receipt',0 'payment',"
                    + "0 'nbAmount',0,0,0,0 from localPledgeMaster where fdate between @pFrom and @pTo "

                    + "UNION select 0 'S#',12 'typeId','Re-Arrangement Repayment' 'Particulars',0 'receipt',case when sum(amount) is null then 0 else sum(amount) end 'payment',"
                    + "0 'nbAmount',0,0,0,0 from localPledgeMaster where releasedate between @pFrom and @pTo and released='Y' "

                    + "UNION select 0 'S#',13 'typeId','Re-Arrangement Interest Paid' 'Particulars',0 'receipt',case when sum(interest) is null then 0 else sum(interest) end 'payment',"
                    + "0 'nbAmount',0,0,0,0 from localPledgeMaster where releasedate between @pFrom and @pTo and released='Y' "

                    + " UNION "
                    + "  select 0 'S#',35 'typeId','Withdrawals from Bank' 'Particulars', "
                    + "case when sum(amount) is null then 0 else sum(amount) end 'receipt',0 'payment',0 'nbAmount',0 'svc', 0 'interest',0 'xtra',0 'notice' " 
                    + " from journal j join sources s on j.srcId=s.srcId " 
                    + "  where s.fdate between @pFrom and @pTo and j.debitAccId=1 and j.creditAccId in(select accId From "
                    + "  accounts WHERE subHeadId in(@pCashAtBankSubheadId,@pBankWithOverDraftSubHeadId))" 
                    + " and j.usarId between @pUsarId1 and @pUsarId2 "
                    
                    + "  UNION "
                    + "  select 0 'S#',36 'typeId','Deposits to Bank' 'Particulars', 0 'receipt', "
                    + " case when sum(amount) is null then 0 else sum(amount) end 'payment', 0 'nbAmount',0 'svc', 0 'interest',0 'xtra',0 'notice' " 
                    + "  from journal j join sources s on j.srcId=s.srcId "
                    + " where s.fdate between @pFrom and @pTo and j.debitAccId in(select accId From accounts WHERE  " 
                    + "  subHeadId in(@pCashAtBankSubheadId,@pBankWithOverDraftSubHeadId)) and j.creditAccId=1" 
                    + "    and j.usarId between @pUsarId1 and @pUsarId2 "

                    + " UNION "
                    + "  select 0 'S#',37 'typeId','Other Expenses' 'Particulars', 0 'receipt', "
                    + " case when sum(amount) is null then 0 else sum(amount) end 'payment',0 'nbAmount',0 'svc', 0 'interest',0 'xtra',0 'notice' " 
                    + " from journal j join sources s on j.srcId=s.srcId "
                    + "  where s.fdate between @pFrom and @pTo and j.debitAccId not in(select accId From accounts WHERE subHeadId " 
                    + " in(@pCashAtBankSubheadId,@pBankWithOverDraftSubHeadId)) and j.creditAccId=1 and s.tt in('R','P','Y','E','A','B') " 
                    + " and j.usarId between @pUsarId1 and @pUsarId2 "
                    
                    + "  UNION "
                    + "  select 0 'S#',38 'typeId','Other Incomes' 'Particulars', case when sum(amount) is null then 0 else sum(amount) end 'receipt', "
                    + "  0 'payment',0 'nbAmount',0 'svc', 0 'interest',0 'xtra',0 'notice' " 
                    + " from journal j join sources s on j.srcId=s.srcId "
                    + "   where s.fdate between @pFrom and @pTo and j.debitAccId=1 and j.creditAccId not in(select accId " 
                    + "   From accounts WHERE subHeadId " 
                    + "   in(@pCashAtBankSubheadId,@pBankWithOverDraftSubHeadId)) and s.tt in('R','P','Y','E','A','B') " 
                    + "  and j.usarId between @pUsarId1 and @pUsarId2 "

                    + "  UNION " +
                    "  select 0 'S#',39 'typeId','Expenses through Bank' 'Particulars', " +
                    "case when sum(amount) is null then 0 else sum(amount) end 'receipt',0 'payment',0 'nbAmount',0 'svc', 0 'interest',0 'xtra',0 'notice' " +
                    " from journal j join sources s on j.srcId=s.srcId " +
                    "  where s.fdate between @pFrom and @pTo and j.debitAccId>1 and j.creditAccId in(select accId From " +
                    "  accounts WHERE subHeadId in(@pCashAtBankSubheadId,@pBankWithOverDraftSubHeadId)) " +
                    " and j.usarId between @pUsarId1 and @pUsarId2 "

                    + "UNION select 0 'S#',40 'typeId','Pledged Items [Opening Balance]' 'Particulars',max(t.qty)-min(t.qty) 'receipt',max(t.weigt)-min(t.weigt) 'payment',"
                    + "0 'nbAmount',0,0,0,0 from( "
                    + "select case when count(*) is null then 0 else count(*) end 'qty',case when sum(pb.weight) is null then 0 else sum(pb.weight) end 'weigt' "
                    + "from pledgeMaster pm join pledgesub pb on pm.srcid=pb.srcid where pledgedate<'" + dateFrom + "' "
                    + "union "
                    + "select case when count(*) is null then 0 else count(*) end 'qty',case when sum(pb.weight) is null then 0 else sum(pb.weight) end 'weigt'"
                    + " from pledgeMaster pm join pledgesub pb on pm.srcid=pb.srcid where pm.closed='Y'  "
                    + " and closeddate<'" + dateFrom + "') t "

                    + "UNION select 0 'S#',41 'typeId','Pledged Items [Today/Period]' 'Particulars',case when count(*) is null then 0 else count(*) end 'receipt',case when sum(pb.weight) is null then 0 else sum(pb.weight) end 'payment',"
                    + "0 'nbAmount',0,0,0,0 from pledgeMaster pm join pledgesub pb on pm.srcid=pb.srcid where pledgedate between '" + dateFrom + "' and '" + dateTo + "' and lmyUserId between @pUsarId1 and @pUsarId2 "

                    + "UNION select 0 'S#',42 'typeId','Released Items [Today/Period]' 'Particulars',case when count(*) is null then 0 else count(*) end 'receipt',case when sum(pb.weight) is null then 0 else sum(pb.weight) end 'payment',"
                    + "0 'nbAmount',0,0,0,0 from pledgeMaster pm join pledgesub pb on pm.srcid=pb.srcid where pm.closed='Y' and closeddate between '" + dateFrom + "' and '" + dateTo + "' and lmyUserId between @pUsarId1 and @pUsarId2 "

                    + " UNION " +
                    " select 0 'S#',43 'typeId','Pledged Items [Closing Balance]' 'Particulars',max(t.qty)-min(t.qty) 'receipt',max(t.weigt)-min(t.weigt) 'payment',"
                    + "0 'nbAmount',0,0,0,0 from( " +
                    "select case when count(*) is null then 0 else count(*) end 'qty',case when sum(pb.weight) is null then 0 else sum(pb.weight) end 'weigt' " +
                    "from pledgeMaster pm join pledgesub pb on pm.srcid=pb.srcid where pledgedate<='" + dateTo + "' " +
                    "union " +
                    "select case when count(*) is null then 0 else count(*) end 'qty',case when sum(pb.weight) is null then 0 else sum(pb.weight) end 'weigt'" +
                    " from pledgeMaster pm join pledgesub pb on pm.srcid=pb.srcid where pm.closed='Y'  " +
                    " and closeddate<='" + dateTo + "') t "

                    + " UNION select 0 'S#',50 'typeId','O/s Loan Amount/Payment [Opening Balance]' 'Particulars',0.00 'receipt',"
                    + "max(t.amt)-min(t.amt) 'payment',0 'nbAmount',0,0,0,0 from "
                    + "( "
                    + "select case when sum(pm.amount) is null then 0 else sum(pm.amount) end 'amt' from pledgeMaster pm where pledgedate<'" + dateFrom + "' "

                    + " union "

                    + " select case when sum(pm.principalPaid) is null then 0 else sum(pm.principalPaid) end 'amt' from pledgepayment pm where pm.principalPaid>0 and tranDate<'" + dateFrom + "'"
                    + ") t "

                    + " UNION select 0 'S#',51 'typeId','Loan Amount/Payment [Today/Period]' 'Particulars',0 'receipt',"
                    + "case when sum(pm.amount) is null then 0 else sum(pm.amount) end 'payment',0 'nbAmount',0,0,0,0 from pledgeMaster pm where pledgedate between '" + dateFrom + "' and '" + dateTo + "' "

                    + " UNION select 0 'S#',52 'typeId','Release/Part Payment [Today/Period]' 'Particulars',0 'receipt',"
                    + "case when sum(pm.principalPaid) is null then 0 else sum(pm.principalPaid) end 'payment',0 'nbAmount',0,0,0,0 from pledgepayment pm where pm.principalPaid>0 and tranDate between '" + dateFrom + "' and '" + dateTo + "'"

                    + " UNION select 0 'S#',53 'typeId','O/s Loan Amount/Payment [Closing Balance]' 'Particulars',0.00 'receipt',"
                    + "max(t.amt)-min(t.amt) 'payment',0 'nbAmount',0,0,0,0 from "
                    + "( "
                    + "select case when sum(pm.amount) is null then 0 else sum(pm.amount) end 'amt' from pledgeMaster pm where pledgedate<='" + dateTo + "' "

                    + " union "

                    + " select case when sum(pm.principalPaid) is null then 0 else sum(pm.principalPaid) end 'amt' from pledgepayment pm where pm.principalPaid>0 and tranDate<='" + dateTo + "') t";
                    #endregion
                    // The balance branches (40, 43, 50, 53) take max minus min over a two-row
                    // union of totals. For example, 120 packets pledged and 45 closed gives 120 −
                    // 45 = 75. If both totals are equal, the inner UNION keeps one row and the
                    // result is still 0. Branch 6 reports amount minus collected service charges
                    // as payment and keeps the gross in nbAmount. The localPledgeMaster branches
                    // and branches 40 and 50 to 53 are not filtered by user.
                    this.cmdT.CommandText = oSql;
                    this.cmdT.Parameters.Clear();
                    // "-Select One-" becomes "NA", which the SQL treats as "all users" by leaving
                    // the id range at 0 to 9999.
                    this.cmdT.Parameters.AddWithValue("@pUsarName", cmbUser2.Text.Equals("-Select One-") ? "NA" : cmbUser2.Text);
                    da.SelectCommand = this.cmdT;
                    // Fill puts all UNION rows into a single table, read below as ds.Tables[0].
                    da.Fill(ds);
                    da.Dispose();
                    this.cmdT.Parameters.Clear();

                    // With 21 result rows the Maximum becomes 46. The loop never advances Value,
                    // so the bar stays at 50 until it is hidden.
                    mainPgbar.Maximum = (ds.Tables[0].Rows.Count) + 25;

                    // The query has 21 branches, so rowMain runs from 1 to 21. That fits inside
                    // the 25 rows prepared earlier, indices 0 to 24.
                    for (int iRow = 0; iRow < ds.Tables[0].Rows.Count; iRow++) {
                        rowMain++;
                        DataGridViewRow dgRow = g2.Rows[rowMain];
                        System.Data.DataRow dr = ds.Tables[0].Rows[iRow];
                        dgRow.Cells[sL2].Value = (rowMain + 1).ToString();
                        // Column 1 holds the typeId as text, and each formatting decision below
                        // parses it back to an int.
                        dgRow.Cells[1].Value = dr["typeId"].ToString();
                        dgRow.Cells[2].Value = dr["particulars"].ToString();
                        // Below 40 the row is money, shown as "#,##0.00". From 40 to 49 the two
                        // values are a packet count and a weight, tagged [Pkt] and [N/Wt]. From 50
                        // up they are loan balances and movements.
                        if (int.Parse(dgRow.Cells[1].Value.ToString()) < 40) {
                            dgRow.Cells[3].Value = decimal.Parse(dr[3].ToString()).ToString("#,##0.00");
                            dgRow.Cells[4].Value = decimal.Parse(dr[4].ToString()).ToString("#,##0.00");
                        } else if (int.Parse(dgRow.Cells[1].Value.ToString()) < 50) {
                            // Counts and weights are parsed as float and shown through fmtStr, so
                            // a count such as 75 is shown however fmtStr formats it.
                            dgRow.Cells[3].Value = string.Format(fmtStr, float.Parse(dr[3].ToString())) + " [Pkt]";
                            dgRow.Cells[4].Value = string.Format(fmtStr, float.Parse(dr[4].ToString())) + " [N/Wt]";
                        } else {
                            // For typeIds 51 and 52 the SQL always returns 0 as receipt; that
                            // column goes through fmtStr instead of the money format.
                            if (int.Parse(dgRow.Cells[1].Value.ToString()) == 51 || int.Parse(dgRow.Cells[1].Value.ToString()) == 52) {
                                dgRow.Cells[3].Value = string.Format(fmtStr, float.Parse(dr[3].ToString()));
                            } else {
                                dgRow.Cells[3].Value = decimal.Parse(dr[3].ToString()).ToString("#,##0.00");
                            }
                            dgRow.Cells[4].Value = decimal.Parse(dr[4].ToString()).ToString("#,##0.00");
                        }

                        // Columns 5 to 9 take nbAmount, svc, interest, xtra and notice in the
                        // order the SQL selects them; most branches return 0 for all five.
                        dgRow.Cells[5].Value = decimal.Parse(dr[5].ToString()).ToString("#,##0.00");
                        dgRow.Cells[6].Value = decimal.Parse(dr[6].ToString()).ToString("#,##0.00");
                        dgRow.Cells[7].Value = decimal.Parse(dr[7].ToString()).ToString("#,##0.00");
                        dgRow.Cells[8].Value = decimal.Parse(dr[8].ToString()).ToString("#,##0.00");
                        dgRow.Cells[9].Value = decimal.Parse(dr[9].ToString()).ToString("#,##0.00");
                        // Same threshold as the formatting: only receipt and payment rows below 40
                        // add to the grand totals.
                        if (int.Parse(dgRow.Cells[1].Value.ToString()) < 40) {
                            totRcpt += decimal.Parse(dr[3].ToString());
                            totPmnt += decimal.Parse(dr[4].ToString());
                        }
                        g2.Rows[rowMain].HeaderCell.Value = "Y";
                        g2.Rows[rowMain].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    }
                    // Trims the grid to the filled rows plus one. For example, rowMain 21 gives 23
                    // rows: the opening row, 21 result rows and one blank row.
                    g2.RowCount = rowMain + 2;
                    // The grand total is shown in g22's column header text, not in a grid row.
                    g22.Columns[2].HeaderText = "GRAND TOTAL";
                    g22.Columns[3].HeaderText = totRcpt.ToString("#,##0.00");
                    g22.Columns[4].HeaderText = totPmnt.ToString("#,##0.00");
                    // The check is false only when the query returned no rows, since rowMain would
                    // stay 0 and RowCount would be 2.
                    if (g2.RowCount > 2) {
                        // The first result row is made current and the click handler is called
                        // directly. DataGridViewCellEventArgs takes the column index first, so the
                        // handler receives column 1 and row 2, while CurrentCell is column 2 and
                        // row 1.
                        g2.CurrentCell = g2[2, 1];
                        g2_CellClick(sender, new DataGridViewCellEventArgs(1, 2));
                    }
                }
                mainPgbar.Visible = false;
            } catch (Exception ex) {
                // Any parse, SQL or grid error lands here. The bar is hidden and the message
                // shown, and rows written before the error stay in the grid.
                mainPgbar.Visible = false;
                MessageBox.Show(ex.Message);
            }

            //saving form settings
            try {
                // This runs after every search, including failed ones and ones with no category.
                // Slashes in the picker text are replaced by dashes before saving.
                string fFrom = "";
                fFrom = dtpFrom2.Text.Replace("/", "-");
                // Each picker text is saved under its own key, so the two values are stored
                // separately.
                DbModule.UpdateAppSettings("transactionSummaryFrom", fFrom);
                fFrom = dtpTo2.Text.Replace("/", "-");
                // Any failure while saving is swallowed by the empty catch, so the user sees no
                // error and the earlier settings stay as they were.
                DbModule.UpdateAppSettings("transactionSummaryTo", fFrom);
            } catch (Exception) {
            }
        }
    }
}
