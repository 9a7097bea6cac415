/*
 * Drives the second tab of the transaction summary form. Clicking a row of the summary grid g2
 * fills the detail grid g23 with the entries behind that row. A button prints the g2 summary
 * itself to a PDF. The click handler reads a numeric code from the current g2 row's second cell
 * and picks a SQL query for it. It puts a shared block of T-SQL variables for the date range and
 * user filter in front of that query and binds the result to g23, while the header texts of the
 * footer grid g24 hold per-column running totals. Both handlers send their SQL through the same
 * command object, cmdT.
 */
namespace ValsaTor
{
    #region USING DIRECTIVES

    using System;
    using System.Configuration;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing.Printing;
    using System.IO;
    using System.IO.Ports;
    using System.Management;
    using System.Windows.Forms;

    using iTextSharp.text;
    using iTextSharp.text.pdf;

    using Microsoft.Win32;


    #endregion

    /// <summary>
    /// The transaction summary.
    /// </summary>
    public partial class TransactionSummary : Form
    {
        /// <summary>
        /// The g 2_ cell click.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void g2_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // The adapter and data set are local to this click, so each click builds a fresh
            // result table for g23.
            var dAdap = new SqlDataAdapter();
            var dSet = new DataSet();
            this.mainPgbar.Visible = true;
            this.mainPgbar.Maximum = 200;
            this.mainPgbar.Value = 100;
            var j = 0;
            DataGridViewRow row = null;

            // The sub-report export buttons stay disabled until a detail query has loaded and been
            // totalled without an exception; they are re-enabled only at the end of the try block.
            this.btnPdfSub2.Enabled = false;
            this.btnXLSub2.Enabled = false;
            // Tc selects the column-width layout: 5 for code 6, 4 for codes 35 to 42, and the
            // default 8 for the other codes, which only get the S# and Particulars widths set.
            var Tc = 8;
            var i = -1;
            var sqlP = String.Empty;
            var sqlS = string.Empty;
            this.cmbCategory2.Tag.ToString();
            this.btnPdfSub2.Enabled = false;

            this.mainPgbar.Maximum = 200;
            this.mainPgbar.Visible = true;
            this.mainPgbar.Value = 25;
            var GRAND = new decimal(0);
            this.btnXLSub2.Enabled = false;
            // Decimal scale for every CAST(... AS DECIMAL(12,n)) in the queries: 2 when the form's
            // format string is "{0:0.00}", otherwise 3, so the SQL rounds amounts to match the
            // grid's display format.
            var xFormat = this.fmtStr == "{0:0.00}" ? "2" : "3";
            string fd, td;

            // The From and To dates go into the SQL as literal strings built from year, month and
            // day without zero padding, and the server converts them to smalldatetime.
            fd = this.dtpFrom2.Value.Year + "-" + this.dtpFrom2.Value.Month + "-" + this.dtpFrom2.Value.Day;
            td = this.dtpTo2.Value.Year + "-" + this.dtpTo2.Value.Month + "-" + this.dtpTo2.Value.Day;

            // The old detail rows are cleared and the footer totals reset before the query runs,
            // so a failed or skipped query leaves an empty grid and zero totals rather than stale
            // figures.
            this.g23.DataSource = null;

            // Footer columns from index 3 carry the amount totals; columns 0 to 2 are S#,
            // reference and particulars and are never summed.
            for (var k = 3; k < this.g24.ColumnCount; k++)
            {
                this.g24.Columns[k].HeaderText = "0.00";
            }

            try
            {
                // Clicks on row 0, on header cells (index -1) or past the last row do nothing
                // beyond the reset above.
                if (e.RowIndex >= 1 && e.RowIndex <= this.g2.RowCount - 1)
                {
                    // Shared T-SQL preamble that every detail query relies on. @pUsar becomes 'NA'
                    // when no user is picked, and a chosen name has its quotes doubled. @pUsarId1
                    // and @pUsarId2 default to 0 and 9999 so "between" matches every user, and
                    // naming a user sets both to that user's id. The two sub-head ids are looked
                    // up for the bank queries of codes 35 to 38.
                    sqlS =
                        "declare @pFrom smalldatetime,@pTo smalldatetime,@pUsar varchar(40),@pDc tinyint;set @pDc=" + xFormat + ";"
                        + "SET @pFrom='" + fd + "';SET @pTo='" + td + "';SET @pUsar='"
                        + (this.cmbUser2.Text.Equals("-Select One-") ? "NA" : this.cmbUser2.Text.Replace("'", "''")) + "'; declare "
                        + "@pCashAtBankSubheadId smallint;set @pCashAtBankSubheadId=(select headId from heads where head='CASH AT BANK' AND headType='U') "
                        + "declare @pBankWithOverDraftSubHeadId smallint;set @pBankWithOverDraftSubHeadId=(select headId from heads where head='BANK WITH OVERDRAFT' "
                        + "AND headType='U') declare @pUsarId1 smallint,@pUsarId2 smallint,@pViewXi smallint;set @pUsarId1=0;set @pUsarId2=9999;set @pViewXi="
                        + this.g22.Tag.ToString() + "; if @pUsar<>'NA' begin set @pUsarId1=(select userId from users where usar=@pUsar);set "
                        + "@pUsarId2=@pUsarId1;end ";
                    // The code comes from CurrentRow, not from e.RowIndex. A non-numeric or empty
                    // cell makes int.Parse throw, which lands in the catch.
                    if (int.Parse(this.g2.CurrentRow.Cells[1].Value.ToString()) == 6)
                    {
                        // Code 6 lists pledges made in the period. Net Payment is the amount minus
                        // the service charge when svcCollected is 'Y'. For example, an amount of
                        // 1000 with a collected charge of 20 shows 1000 advance, 20 charges and
                        // 980 net.
                        Tc = 5;
                        sqlP =
                            "select 0 'S#',sm.entryNo+' - '+convert(varchar,sm.pledgeDate,3) 'Ref No & Date',c.ucrNo + ',' + c.fname 'Particulars',convert(varchar,CAST(amount-case "
                            + "when svcCollected='Y' then svcCharges else 0 end AS DECIMAL(12," + xFormat + "))) 'Net Payment',convert(varchar,CAST(amount AS DECIMAL(12,"
                            + xFormat + "))) 'Advance',convert(varchar,CAST(case when svcCollected='Y' then svcCharges else 0 end AS DECIMAL(12," + xFormat
                            + "))) 'Svc Charges' from pledgeMaster sm join customerMaster c on "
                            + "sm.custId=c.custId where pledgeDate between @pFrom and @pTo and sm.lmyUserId between @pUsarId1 and @pUsarId2 order by "
                            + "sm.pledgeDate,sm.srcId";
                    }
                    else if (int.Parse(this.g2.CurrentRow.Cells[1].Value.ToString()) == 7)
                    {
                        // Code 7 lists pledge payments where the principal due was paid in full
                        // (principalDue equals principalPaid). The Principal column repeats the
                        // receipt, and the four 'NA' columns are zero.
                        sqlP =
                            "select 0 'S#',sm.entryNo+' - '+convert(varchar,sm.tranDate,3) 'Ref No & Date',pm.entryNo + ' [' + c.ucrNo + ',' + c.fname+']' "
                            + "'Particulars',convert(varchar,CAST(principalPaid AS DECIMAL(12," + xFormat + "))) 'Net/Receipt',convert(varchar,CAST(principalPaid AS DECIMAL("
                            + "12," + xFormat + "))) 'Principal',convert(varchar,CAST(0 AS DECIMAL(12," + xFormat + "))) 'NA',convert(varchar,CAST(0 AS DECIMAL(12,"
                            + xFormat + "))) 'NA',convert(varchar,CAST(0 AS DECIMAL(12," + xFormat + "))) 'NA',convert(varchar,CAST(0 AS DECIMAL(12," + xFormat
                            + "))) 'NA' from pledgePayment sm join "
                            + "pledgeMaster pm on sm.loanSrcId=pm.srcId join customerMaster c on pm.custId=c.custId where tranDate between @pFrom and @pTo and principalDue=principalPaid and sm.lmyUserId "
                            + "between @pUsarId1 and @pUsarId2 order by sm.tranDate,sm.srcId";
                    }
                    else if (int.Parse(this.g2.CurrentRow.Cells[1].Value.ToString()) == 8)
                    {
                        // Code 8 lists part payments, meaning principal paid above zero but not
                        // equal to the principal due.
                        sqlP =
                            "select 0 'S#',sm.entryNo+' - '+convert(varchar,sm.tranDate,3) 'Ref No & Date',pm.entryNo + ' [' + c.ucrNo + ',' + c.fname+']' 'Particulars',convert(varchar,"
                            + "CAST(principalPaid AS DECIMAL(12," + xFormat + "))) 'Net/Receipt',convert(varchar,CAST(principalPaid AS DECIMAL(12," + xFormat
                            + "))) 'Principal',convert(varchar,CAST(0 AS DECIMAL(12," + xFormat + ")))  'NA',convert(varchar,CAST(0 AS DECIMAL(12," + xFormat
                            + ")))  'NA',convert(varchar,CAST(0 AS DECIMAL(12," + xFormat + ")))  'NA',convert(varchar,CAST(0 AS DECIMAL(12," + xFormat
                            + ")))  'NA' from pledgePayment sm join "
                            + "pledgeMaster pm on sm.loanSrcId=pm.srcId join customerMaster c on pm.custId=c.custId where tranDate between @pFrom and @pTo and principalDue<>principalPaid and "
                            + "principalPaid>0 and sm.lmyUserId between @pUsarId1 and @pUsarId2 order by sm.tranDate,sm.srcId";
                    }
                    else if (int.Parse(this.g2.CurrentRow.Cells[1].Value.ToString()) == 9)
                    {
                        // Code 9 lists interest on every pledge payment in the period. The last
                        // 'NA' column carries expensePaid instead of zero, so it is summed into
                        // the footer too.
                        sqlP =
                            "select 0 'S#',sm.entryNo+' - '+convert(varchar,sm.tranDate,3) 'Ref No & Date',pm.entryNo + ' [' + c.ucrNo + ',' + c.fname+']' 'Particulars',convert"
                            + "(varchar,CAST(interestpaid AS DECIMAL(12," + xFormat + "))) 'Net/Receipt',convert(varchar,CAST(interestpaid AS DECIMAL(12," + xFormat
                            + "))) 'Interest',convert(varchar,CAST(0 AS DECIMAL(12," + xFormat + "))) 'NA',convert(varchar,CAST(0 AS DECIMAL(12," + xFormat
                            + "))) 'NA',convert(varchar,CAST(0 AS DECIMAL(12," + xFormat + "))) 'NA',convert(varchar,CAST(expensePaid AS DECIMAL(12," + xFormat
                            + "))) 'NA' from pledgePayment sm join "
                            + "pledgeMaster pm on sm.loanSrcId=pm.srcId join customerMaster c on pm.custId=c.custId where tranDate between @pFrom and @pTo and sm.lmyUserId between @pUsarId1 and "
                            + "@pUsarId2 order by sm.tranDate,sm.srcId";
                    }
                    else if (int.Parse(this.g2.CurrentRow.Cells[1].Value.ToString()) == 11)
                    {
                        // Code 11 reads local bank pledges by fdate. Unlike the customer queries,
                        // it has no user filter, so the selected user does not narrow it.
                        sqlP =
                            "select 0 'S#',sm.entryNo+' - '+convert(varchar,sm.fdate,3) 'Ref No & Date',c.bank 'Particulars',convert(varchar,CAST(amount AS DECIMAL(12," + xFormat
                            + "))) 'Net Receipt',convert(varchar,CAST(amount AS DECIMAL(12," + xFormat + "))) 'Principal',convert(varchar,CAST(0 AS DECIMAL(12,"
                            + xFormat + "))) 'NA',convert(varchar,CAST(0 AS DECIMAL(12," + xFormat + "))) 'NA',convert(varchar,CAST(0 AS DECIMAL(12," + xFormat
                            + "))) 'NA',convert(varchar,CAST(0 AS DECIMAL(12," + xFormat + "))) 'NA' from localPledgeMaster sm join "
                            + "localbanks c on sm.bankId=c.bankId where fdate between @pFrom and @pTo order by sm.fdate,sm.srcId";
                    }
                    else if (int.Parse(this.g2.CurrentRow.Cells[1].Value.ToString()) == 12)
                    {
                        // Code 12 lists local bank pledges released in the period, with principal
                        // and interest paid, again without the user filter.
                        sqlP =
                            "select 0 'S#',sm.entryNo+' - '+convert(varchar,sm.releasedate,3) 'Ref No & Date',c.bank 'Particulars',convert(varchar,CAST(amount AS "
                            + "DECIMAL(12," + xFormat + "))) 'Payment',convert(varchar,CAST(amount AS DECIMAL(12," + xFormat + "))) 'Principal',convert(varchar,CAST(interest AS DECIMAL("
                            + "12," + xFormat + "))) 'Interest Paid',convert(varchar,CAST(0 AS DECIMAL(12," + xFormat + "))) 'NA',convert(varchar,CAST(0 AS DECIMAL(12,"
                            + xFormat + "))) 'NA',convert(varchar,CAST(0 AS DECIMAL(12," + xFormat + "))) 'NA' from localPledgeMaster sm join "
                            + "localbanks c on sm.bankId=c.bankId where releasedate between @pFrom and @pTo and released='Y' order by sm.releasedate,sm.srcId";
                    }
                    else if (int.Parse(this.g2.CurrentRow.Cells[1].Value.ToString()) == 35)
                    {
                        // Code 35 lists receipts into account 1 (the debit side) whose credit
                        // account sits under the cash-at-bank or bank-overdraft sub-heads found in
                        // the preamble.
                        Tc = 4;
                        sqlP = "select 0 'S#',s.entryNo+'-'+convert(varchar,s.fdate,3) 'Ref No & Date',a.account + ' [' + s.entryNo2+']' 'Particulars',"
                               + "convert(varchar,CAST(amount AS DECIMAL(12," + xFormat + "))) 'Receipt',convert(varchar,CAST(0 AS DECIMAL(12," + xFormat
                               + "))) 'Payment' from journal j join sources s on j.srcId=s.srcId join accounts a on j.creditAccId=a.accId where s.fdate between "
                               + "@pFrom and @pTo and j.debitAccId=1 and j.creditAccId in(select accId From   accounts WHERE subHeadId "
                               + "in(@pCashAtBankSubheadId,@pBankWithOverDraftSubHeadId))  and j.usarId between @pUsarId1 and @pUsarId2 order by s.fdate,s.srcId";
                    }
                    else if (int.Parse(this.g2.CurrentRow.Cells[1].Value.ToString()) == 36)
                    {
                        // Code 36 is the mirror of 35. It lists payments out of account 1 (the
                        // credit side) into accounts under the two bank sub-heads.
                        Tc = 4;
                        sqlP = "select 0 'S#',s.entryNo+'-'+convert(varchar,s.fdate,3) 'Ref No & Date',a.account + ' [' + s.entryNo2+']' 'Particulars', convert(varchar,CAST"
                               + "(amount AS DECIMAL(12," + xFormat + "))) 'Payment',convert(varchar,CAST(0 AS DECIMAL(12," + xFormat
                               + "))) 'Receipt' from journal j join sources s on j.srcId=s.srcId "
                               + "join accounts a on j.debitAccId=a.accId where s.fdate between @pFrom and @pTo and j.debitAccId "
                               + "in(select accId From accounts WHERE    subHeadId in(@pCashAtBankSubheadId,@pBankWithOverDraftSubHeadId)) and j.creditAccId=1   and j.usarId between @pUsarId1 and "
                               + "@pUsarId2 order by s.fdate,s.srcId";
                    }
                    else if (int.Parse(this.g2.CurrentRow.Cells[1].Value.ToString()) == 37)
                    {
                        // Code 37 lists payments from account 1 to any account not under the bank
                        // sub-heads, limited to sources whose tt is one of the six listed types.
                        Tc = 4;
                        sqlP = "select 0 'S#',s.entryNo+'-'+convert(varchar,s.fdate,3) 'Ref No & Date',a.account + ' [' + s.entryNo2+']' 'Particulars',convert(varchar,CAST(0 AS DECIMAL"
                               + "(12," + xFormat + ")))  'Receipt', convert(varchar,CAST(amount AS DECIMAL(12," + xFormat + ")))  'Payment' from journal j join sources s on j.srcId=s.srcId "
                               + "join accounts a on j.debitAccId=a.accId where s.fdate between @pFrom and @pTo and j.debitAccId "
                               + "not in(select accId From accounts WHERE subHeadId  in(@pCashAtBankSubheadId,@pBankWithOverDraftSubHeadId)) and j.creditAccId=1 and s.tt in('R','P','Y','E','A','B')  "
                               + "and j.usarId between @pUsarId1 and @pUsarId2 order by s.fdate,s.srcId";
                    }
                    else if (int.Parse(this.g2.CurrentRow.Cells[1].Value.ToString()) == 38)
                    {
                        // Code 38 lists receipts into account 1 from accounts not under the bank
                        // sub-heads, with the same tt restriction as code 37.
                        Tc = 4;
                        sqlP = "select 0 'S#',s.entryNo+'-'+convert(varchar,s.fdate,3) 'Ref No & Date',a.account + ' [' + s.entryNo2+']' 'Particulars', convert(varchar,CAST(amount AS "
                               + "DECIMAL(12," + xFormat + ")))  'Receipt',convert(varchar,CAST(0 AS DECIMAL(12," + xFormat + ")))  'Payment' from journal j join sources s on j.srcId=s.srcId "
                               + "join accounts a on j.creditAccId=a.accId where s.fdate between @pFrom and @pTo and j.debitAccId"
                               + "=1 and j.creditAccId not in(select accId From accounts WHERE subHeadId   in(@pCashAtBankSubheadId,@pBankWithOverDraftSubHeadId)) and "
                               + "s.tt in('R','P','Y','E','A','B')   and j.usarId between @pUsarId1 and @pUsarId2 order by s.fdate,s.srcId";
                    }
                    else if (int.Parse(this.g2.CurrentRow.Cells[1].Value.ToString()) == 41)
                    {
                        // Code 41 lists pledges with their summed piece count and weight from
                        // pledgesub. The date range is spliced in from fd and td directly instead
                        // of @pFrom and @pTo.
                        Tc = 4;
                        sqlP = "select 0 'S#',sm.entryNo+' - '+convert(varchar,sm.pledgeDate,3) 'Ref No & Date',c.ucrNo + ',' + c.fname 'Particulars', pb.qty 'Piece[s]',pb.weigt 'Net Weight' "
                               + "from pledgeMaster sm join (select srcId,sum(qty) 'qty',sum(weight) 'weigt' from pledgesub group by srcId)pb    on sm.srcId=pb.srcId join customerMaster c "
                               + "on sm.custId=c.custId where pledgedate between '" + fd + "' and '" + td
                               + "' and sm.lmyUserId between @pUsarId1 and @pUsarId2 order by sm.pledgeDate,sm.srcId";
                    }
                    else if (int.Parse(this.g2.CurrentRow.Cells[1].Value.ToString()) == 42)
                    {
                        // Code 42 is the same layout as 41 but for pledges closed in the period,
                        // filtered and ordered by closeddate.
                        Tc = 4;
                        sqlP = "select 0 'S#',sm.entryNo+' - '+convert(varchar,sm.pledgeDate,3) 'Ref No & Date',c.ucrNo + ',' + c.fname 'Particulars', pb.qty 'Piece[s]',pb.weigt 'Net Weight' from "
                               + "pledgeMaster sm join (select srcId,sum(qty) 'qty',sum(weight) 'weigt' from pledgesub group by srcId)pb   on sm.srcId=pb.srcId join "
                               + "customerMaster c on sm.custId=c.custId where sm.closed='Y' and closeddate between '" + fd + "' and '" + td
                               + "' and sm.lmyUserId between @pUsarId1 and @pUsarId2 order by sm.closeddate,sm.srcId";
                    }

                    // Codes at or below zero skip the query. A positive code with no branch above
                    // leaves sqlP empty, so only the preamble runs.
                    if (int.Parse(this.g2.CurrentRow.Cells[1].Value.ToString()) > 0)
                    {
                        this.cmdT.CommandText = sqlS + sqlP;
                        dAdap.SelectCommand = this.cmdT;
                        // Fill opens and closes the command's connection only if it was closed;
                        // the result is a single table, which is bound at index 0.
                        dAdap.Fill(dSet);
                        dAdap.Dispose();
                        this.g23.DataSource = dSet.Tables[0];
                        this.mainPgbar.Value = 190;
                        // g24 gets exactly as many columns as the result so its widths and totals
                        // line up column by column under g23.
                        this.g24.ColumnCount = this.g23.ColumnCount;
                        var w = this.tabMain2.Width;
                        // Widths are integer percentages of the tab width. With a 1000-pixel tab,
                        // w * 5 / 100 gives 50 for S# and w * 25 / 100 gives 250 for Particulars.
                        this.g23.Columns[0].Width = Convert.ToInt16(w * 5 / 100); // S#
                        this.g23.Columns[2].Width = Convert.ToInt16(w * 25 / 100);

                        // PARTICULARS
                        if (Tc == 5)
                        {
                            // The Tc 5 layout covers six columns: 5 + 15 + 32 + 15 + 15 + 15 = 97
                            // percent of the tab, overriding the 25 percent set for Particulars.
                            this.g23.Columns[1].Width = Convert.ToInt16(w * 15 / 100);

                            // REF NO & DATE
                            this.g23.Columns[2].Width = Convert.ToInt16(w * 32 / 100);

                            // PARTICULARS
                            this.g23.Columns[3].Width = Convert.ToInt16(w * 15 / 100);

                            // net payment
                            this.g23.Columns[4].Width = Convert.ToInt16(w * 15 / 100);

                            // advnc
                            this.g23.Columns[5].Width = Convert.ToInt16(w * 15 / 100); // svc charges
                        }
                        else if (Tc == 4)
                        {
                            // The Tc 4 layout covers five columns: 5 + 15 + 45 + 15 + 15 = 95
                            // percent.
                            this.g23.Columns[1].Width = Convert.ToInt16(w * 15 / 100); // REF NO & DATE
                            this.g23.Columns[2].Width = Convert.ToInt16(w * 45 / 100); // PARTICULARS
                            this.g23.Columns[3].Width = Convert.ToInt16(w * 15 / 100); // RECEIPT
                            this.g23.Columns[4].Width = Convert.ToInt16(w * 15 / 100); // PAYMENT
                        }

                        // Each footer total starts as zero in the form's display format before the
                        // rows are summed into it.
                        for (var kl = 3; kl < this.g23.ColumnCount; kl++)
                        {
                            this.g24.Columns[kl].HeaderText = string.Format(this.fmtStr, 0);
                            // Money columns for codes below 41 align right. Piece and weight
                            // columns for codes 41 and 42 are centred.
                            if (int.Parse(this.g2.CurrentRow.Cells[1].Value.ToString()) < 41)
                            {
                                this.g23.Columns[kl].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                            }
                            else
                            {
                                this.g23.Columns[kl].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                            }
                        }

                        // Footer widths copy the detail widths so each total sits under its
                        // column.
                        for (var kl = 0; kl < this.g23.ColumnCount; kl++)
                        {
                            this.g24.Columns[kl].Width = this.g23.Columns[kl].Width;
                        }

                        // The loop stops one short of Rows.Count, so the grid's last row is
                        // neither numbered nor summed.
                        for (i = 0; i < this.g23.Rows.Count - 1; i++)
                        {
                            row = this.g23.Rows[i];
                            // The query returns 0 for S#, and the grid numbers the rows from 1
                            // here.
                            row.Cells[0].Value = (i + 1).ToString();
                            for (j = 3; j < this.g23.ColumnCount; j++)
                            {
                                // Blank cells are skipped; any other value must parse as a decimal
                                // or the catch ends the totalling.
                                if (!row.Cells[j].Value.ToString().Equals(""))
                                {
                                    if (!this.g24.Columns[j].HeaderText.Equals(""))
                                    {
                                        // The footer header is the column's running total, so
                                        // GRAND is reloaded from it for each cell and one variable
                                        // serves every column. For example, cells of 100.50 and 20
                                        // in a column turn its header from 0.00 to 100.50 and then
                                        // to 120.50.
                                        GRAND = decimal.Parse(this.g24.Columns[j].HeaderText);
                                    }

                                    GRAND += decimal.Parse(row.Cells[j].Value.ToString());
                                    // The total is written back with fmtStr2, and the next cell's
                                    // decimal.Parse reads it again.
                                    this.g24.Columns[j].HeaderText = GRAND.ToString(this.fmtStr2);
                                }
                            }
                        }
                    }

                    // Any exception (a row with no detail query among them) jumps to the catch
                    // below, which hides the progress bar; both export buttons stay disabled.
                    this.mainPgbar.Visible = false;
                    this.btnPdfSub2.Enabled = true;
                    this.btnXLSub2.Enabled = true;
                }
            }
            catch (Exception)
            {
                // Every failure, whether parsing, a missing result table or a database error, ends
                // here silently with the export buttons still disabled.
                this.mainPgbar.Visible = false;
            }
        }

        /// <summary>
        /// The btn pdf main 2_ click.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void btnPdfMain2_Click(object sender, EventArgs e)
        {
            var i = 0;
            var j = 0;
            DataGridViewRow row;
            var pdfDr = string.Empty;
            var cName = string.Empty;
            var sLine = string.Empty;
            var tLine = string.Empty;
            // Fixed report title printed as the fourth header line.
            var cashBalanceAsOn = "TRANSACTIONS SUMMARY STATEMENT";
            var BOLD = "0";
            var contentFontSize = 0;
            // The category falls back to GENERAL when the combo still shows its placeholder; the
            // period uses the pickers' displayed text.
            var midLine = "A/c Category: " + (this.cmbCategory2.Text == "-Select One-" ? "GENERAL" : this.cmbCategory2.Text) + " [Period "
                          + this.dtpFrom2.Text + " to " + this.dtpTo2.Text + "]";

            // A4 page with 50-point left, right and top margins and a 35-point bottom margin.
            var pdfDoc = new Document(PageSize.A4, 50, 50, 50, 35);
            // A third argument of 1 is the iTextSharp bold style, so these headings print in bold.
            var pdfPageHeadFont1 = FontFactory.GetFont(DbModule.pdfFontName, 20, 1);
            var pdfPageHeadFont2 = FontFactory.GetFont(DbModule.pdfFontName, 15);
            var pdfPageHeadFont3 = FontFactory.GetFont(DbModule.pdfFontName, 15, 1);
            var pdfCellFont = FontFactory.GetFont(DbModule.pdfFontName, 10);
            var pdfBottomTextFont = FontFactory.GetFont(DbModule.pdfFontName, 8);
            var pdfBottomTextFontB = FontFactory.GetFont(DbModule.pdfFontName, 10, 1);
            var pdfNormalFont = FontFactory.GetFont(DbModule.pdfFontName, 12, 1);

            try
            {
                // Company header lines and report settings come back as name/value rows from two
                // tables merged with UNION. Rows are matched by the first column's text, so the
                // order of rows does not matter.
                string sqlP = "select * from companyTable where fentry in('companyName','secondLine','thirdLine') "
                              + "UNION select * from registryTable where fentry in('printingMedia','reportContentBold','reportContentSize')";
                this.cmdT.CommandText = sqlP;
                var sqldr = this.cmdT.ExecuteReader();
                while (sqldr.Read())
                {
                    if (sqldr[0].ToString().Equals("companyName"))
                    {
                        cName = sqldr[1].ToString();
                    }
                    else if (sqldr[0].ToString().Equals("secondLine"))
                    {
                        sLine = sqldr[1].ToString();
                    }
                    else if (sqldr[0].ToString().Equals("thirdLine"))
                    {
                        // The third line is read but not kept, so it never reaches the PDF.
                        sqldr[1].ToString();
                    }
                    else if (sqldr[0].ToString().Equals("reportContentBold"))
                    {
                        BOLD = sqldr[1].ToString();
                    }
                    else if (sqldr[0].ToString().Equals("reportContentSize"))
                    {
                        // The content size stays 0 when the settings have no reportContentSize
                        // row; a non-numeric value throws and is reported by the catch.
                        contentFontSize = int.Parse(sqldr[1].ToString());
                    }
                }

                // The reader is closed before anything else uses cmdT, because the command's
                // connection cannot serve a second query while it is open.
                sqldr.Close();
                // The output folder comes from the application config, not from the printingMedia
                // row just read. The file name is appended directly, so the setting has to end
                // with a path separator.
                pdfDr = ConfigurationManager.AppSettings["printingMedia"];
                // Body text is bold only when reportContentBold is "1".
                var pdfPageContentFont = FontFactory.GetFont(DbModule.pdfFontName, contentFontSize, BOLD.Equals("1") ? 1 : 0);

                // FileMode.Create overwrites the previous report. If a viewer still holds the
                // file, this throws the "used by another process" error handled below.
                var pdfFile = new FileStream(pdfDr + "IncExpMain.pdf", FileMode.Create);
                var docWriter = PdfWriter.GetInstance(pdfDoc, pdfFile);
                var headerFooter = new TwoColumnHeaderFooter();
                // The header/footer page event has to be attached before Open so it applies from
                // the first page.
                docWriter.PageEvent = headerFooter;
                pdfDoc.Open();

                // Five columns with every cell spanning all five, so each cell in this table
                // prints as one centred full-width line.
                var tab1 = new PdfPTable(5);
                tab1.WidthPercentage = 100;
                var pdfCell = new PdfPCell();

                // FIRST HEADER LINE
                pdfCell = new PdfPCell(new Phrase(cName, pdfPageHeadFont1));
                pdfCell.BorderWidth = 0;
                pdfCell.Colspan = 5;
                pdfCell.HorizontalAlignment = 1;
                tab1.AddCell(pdfCell);

                // SECOND HEADER LINE
                pdfCell = new PdfPCell(new Phrase(sLine, pdfBottomTextFontB));
                pdfCell.BorderWidth = 0;
                pdfCell.Colspan = 5;
                pdfCell.HorizontalAlignment = 1;
                tab1.AddCell(pdfCell);

                // EMPTY LINE
                pdfCell = new PdfPCell(new Phrase("\n", pdfBottomTextFontB));
                pdfCell.BorderWidth = 0;
                pdfCell.Colspan = 5;
                tab1.AddCell(pdfCell);

                // fourth HEADER LINE
                pdfCell = new PdfPCell(new Phrase(cashBalanceAsOn, pdfPageHeadFont3));
                pdfCell.BorderWidth = 0;
                pdfCell.Colspan = 5;
                pdfCell.HorizontalAlignment = 1;
                tab1.AddCell(pdfCell);

                // third HEADER LINE
                pdfCell = new PdfPCell(new Phrase(midLine, pdfNormalFont));
                pdfCell.BorderWidth = 0;
                pdfCell.Colspan = 5;
                pdfCell.HorizontalAlignment = 1;
                tab1.AddCell(pdfCell);

                // SECOND PDF PTABLE
                var tab2 = new PdfPTable(4);
                tab2.WidthPercentage = 100;
                tab2.SetWidths(new[] { 2f, (5f * 1.45f), 3f, 3f });
                tab2.SpacingBefore = 4f;

                // Headings come from g2 columns 1 to 4, while the body prints a serial number and
                // then cells 2 to 4, so the column 1 heading sits over the serial number.
                string[] hdrCell = { this.g2.Columns[1].HeaderText, this.g2.Columns[2].HeaderText, this.g2.Columns[3].HeaderText, this.g2.Columns[4].HeaderText };
                for (j = 0; j < 4; j++)
                {
                    pdfCell = new PdfPCell(new Phrase(hdrCell[j]));
                    pdfCell.BackgroundColor = new BaseColor(204, 204, 204);
                    pdfCell.HorizontalAlignment = 1;
                    tab2.AddCell(pdfCell);
                }

                j = 0;
                // The first row is the heading and repeats at the top of every page the table
                // spills onto.
                tab2.HeaderRows = 1;
                var grand = new decimal(0);
                var tot = new decimal(0);

                for (i = 0; i < this.g2.RowCount - 1; i++)
                {
                    row = this.g2.Rows[i];
                    // Only rows whose row-header cell holds "Y" are printed, and j numbers just
                    // those rows, so the serials stay consecutive when rows are skipped.
                    if (row.Cells[1].Value != null && this.g2.Rows[i].HeaderCell.Value.Equals("Y"))
                    {
                        j++;
                        pdfCell = new PdfPCell(new Phrase(j.ToString(), pdfPageContentFont));
                        pdfCell.HorizontalAlignment = 1;
                        tab2.AddCell(pdfCell);
                        pdfCell = new PdfPCell(new Phrase(row.Cells[2].Value.ToString(), pdfPageContentFont));
                        tab2.AddCell(pdfCell);
                        pdfCell = new PdfPCell(new Phrase(row.Cells[3].Value.ToString(), pdfPageContentFont));
                        pdfCell.HorizontalAlignment = 2;
                        tab2.AddCell(pdfCell);
                        pdfCell = new PdfPCell(new Phrase(row.Cells[4].Value.ToString(), pdfPageContentFont));
                        pdfCell.HorizontalAlignment = 2;
                        tab2.AddCell(pdfCell);

                        // Only codes below 40 feed the totals, so the piece and weight rows of
                        // codes 41 and 42 print but do not count. Cells 3 and 4 must parse as
                        // decimals.
                        if (int.Parse(row.Cells[1].Value.ToString()) < 40)
                        {
                            grand += decimal.Parse(row.Cells[3].Value.ToString());
                            tot += decimal.Parse(row.Cells[4].Value.ToString());
                        }
                    }
                }

                // GRAND TOTAL
                var baseClr = new BaseColor(204, 204, 204);
                // The label spans two columns so that, with the two total cells, the row fills all
                // four columns.
                pdfCell = new PdfPCell(new Phrase("GRAND TOTAL", pdfBottomTextFontB));
                pdfCell.BackgroundColor = baseClr;
                pdfCell.Colspan = 2;
                pdfCell.HorizontalAlignment = 1;
                pdfCell.VerticalAlignment = 1;
                tab2.AddCell(pdfCell);

                // TOTAL RECEIPT
                pdfCell = new PdfPCell(new Phrase(grand.ToString("#,##0.00"), pdfBottomTextFontB));
                pdfCell.BackgroundColor = baseClr;
                pdfCell.HorizontalAlignment = 2;
                pdfCell.VerticalAlignment = 1;
                tab2.AddCell(pdfCell);

                // TOTAL PAYMENT
                pdfCell = new PdfPCell(new Phrase(tot.ToString("#,##0.00"), pdfBottomTextFontB));
                pdfCell.BackgroundColor = baseClr;
                pdfCell.HorizontalAlignment = 2;
                pdfCell.VerticalAlignment = 1;
                tab2.AddCell(pdfCell);

                // 4TH ROW
                tLine = "Closing Cash Balance as on " + this.dtpTo2.Text + ":" + DbModule.gCurrency + " " + (grand - tot).ToString("#,##0.00");
                pdfCell = new PdfPCell(new Phrase(tLine, pdfBottomTextFontB));
                pdfCell.BackgroundColor = baseClr;
                pdfCell.Colspan = 4;
                pdfCell.HorizontalAlignment = 1;
                pdfCell.VerticalAlignment = 1;
                tab2.AddCell(pdfCell);

                // 4TH ROW
                tLine =
                    "Note: 2,Advance is Net Payment [Svc may/may not be collected]. 3,Release/Part Payment is Net Receipt [Interest etc included]";
                pdfCell = new PdfPCell(new Phrase(tLine, pdfBottomTextFont));
                pdfCell.BorderWidth = 0;
                pdfCell.Colspan = 4;
                tab2.AddCell(pdfCell);

                // ADD BOTH PTABLES
                pdfDoc.Add(tab1);
                pdfDoc.Add(tab2);

                // The document is closed first so it flushes the finished PDF into the stream
                // before the stream itself is closed.
                pdfDoc.Close();
                pdfFile.Close(); // iTextSharp.LGPLv2.Core's Close leaves the file open (the next report fails).
                var myprocess = new System.Diagnostics.Process();
                // The file path is handed to Process.Start so the system opens the saved report.
                var pdfDrInfo = new System.Diagnostics.ProcessStartInfo(pdfDr + "IncExpMain.pdf");
                myprocess.StartInfo = pdfDrInfo;
                myprocess.Start();
            }
            catch (Exception ex)
            {
                // Errors are sorted by their text. A report still open in a viewer blocks the
                // overwrite.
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
                    // Any other failure, including a bad setting value or a g2 row that cannot be
                    // parsed, shows its raw message and no file is opened.
                    MessageBox.Show(ex.Message);
                }
            }
        }
    }
}
