/*
 * Computes payment totals and saves loan repayments on a form whose second tab splits a loan's
 * repayment across sub-customer rows. The search handler loads the loan, the customer, the
 * repayment history into g31 with a totals strip in g32, and the sub-customer grid g21, then calls
 * findTotals2. findTotals2 sums g21 and sets the net total and the rounding amount kept in
 * btnAdd2.Tag. The save handler reads those values and writes source, payment, per-row and journal
 * records in one transaction, with up to three attempts, then reruns the search handler to reload
 * the tab. findTotals does the same net-total and rounding work for the controls without the 2
 * suffix, and exceptions in both totals methods and at the outer level of both handlers are caught
 * without a message.
 */
namespace ValsaTor
{
	using System;
	using System.ComponentModel;
	using System.Data;
	using System.Windows.Forms;
    using System.Data.SqlClient;
    using System.Management;
	using System.Net.NetworkInformation;

    public partial class MoneyRedemption : System.Windows.Forms.Form
	{
        /// <summary>
        /// Adds up the paid fields into lblNetTotal and, when txtInterestDue.Tag is "1", rounds the
        /// result to a whole amount, leaving the signed rounding difference in btnAdd.Tag. Any
        /// parse failure, such as a blank box, lands in the empty catch, so the label keeps
        /// whatever it held at that point and the tag is not updated.
        /// </summary>
        private void findTotals()
        {
            // Stays 0 unless rounding applies, so the final step adds nothing and the tag records
            // "0".
            float roundedOff = 0;
            string netTotal = "";
            string[] arryNetTotal = null;
            try
            {
                // Service charges are left out only when the collect box is ticked and its Tag is
                // "0" as well; otherwise the typed amount is added.
                float svcCharges = chkCollectSvc.Checked && chkCollectSvc.Tag.ToString().Equals("0") ? 0 : float.Parse(txtSvcCharges.Text);
                lblNetTotal.Text = string.Format(fmtStr, float.Parse(txtPrincipalPaid.Text) + svcCharges + float.Parse(txtInterestPaid.Text) + float.Parse(txtNcPaid.Text) + float.Parse(txtXtraNcomePaid.Text));
                // Tag "1" turns rounding on; any other tag value keeps the exact sum.
                if (txtInterestDue.Tag.ToString().Equals("1"))
                {
                    netTotal = string.Format(fmtStr, float.Parse(lblNetTotal.Text));
                    // Splits the fmtStr text at the decimal point so element 1 holds the
                    // fractional digits; text with no decimal point makes element 1 throw, and the
                    // catch ends the method.
                    arryNetTotal = netTotal.Split('.');
                    if (float.Parse(arryNetTotal[1]) > 0)
                    {
                        // The fraction is rebuilt as "0." plus the digits and rounded to the
                        // nearest whole: below one half it is subtracted, otherwise the shortfall
                        // to 1 is added. Example: 1234.40 gives -0.40 and 1234.00; 1234.60 gives
                        // +0.40 and 1235.00; exactly .50 takes the else branch and rounds up.
                        if (float.Parse(arryNetTotal[1]) > 0 && float.Parse("0." + arryNetTotal[1]) < 0.5)
                            roundedOff = -1 * float.Parse("0." + arryNetTotal[1]);
                        else
                            roundedOff = 1 - float.Parse("0." + arryNetTotal[1]);
                    }
                }
                // Written with the fixed pattern "#,##0.00" rather than fmtStr, so it shows two
                // decimals with group separators.
                lblNetTotal.Text = (float.Parse(lblNetTotal.Text) + roundedOff).ToString("#,##0.00");
                btnAdd.Tag = roundedOff.ToString();
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Totals the sub-customer grid g21 into the strip g22 and the principal boxes, then builds
        /// lblNetTotal2 with the same optional whole-number rounding as findTotals and keeps the
        /// difference in btnAdd2.Tag. The save handler reads the label, the boxes and the tag, so
        /// they are only current after this has run on the latest grid and charge values. A failure
        /// leaves whatever was set before it.
        /// </summary>
        private void findTotals2()
        {
            float roundedOff = 0, dueTotal = 0, paidTotal = 0, payingTotal = 0;
            string netTotal = "";
            string[] arryNetTotal = null;
            DataGridViewRow r = null;
            try
            {
                // Stops one short of Rows.Count, leaving out the grid's final row; rows with a
                // blank first cell are skipped too. Example: 5 rows give i = 0..3.
                for (int i = 0; i < g21.Rows.Count - 1; i++)
                {
                    r = g21.Rows[i];
                    if (!r.Cells[0].Value.ToString().Trim().Equals(""))
                    {
                        dueTotal += float.Parse(r.Cells[3].Value.ToString());
                        paidTotal += float.Parse(r.Cells[4].Value.ToString());
                        // Column 7 holds the amount being paid now; only positive values count, so
                        // a zero or negative entry adds nothing to payingTotal.
                        if (float.Parse(r.Cells[7].Value.ToString()) > 0)
                            payingTotal += float.Parse(r.Cells[7].Value.ToString());
                    }
                }
                // g22 shows the sums as the header text of columns 3, 4 and 7, the same columns
                // summed from g21.
                g22.Columns[3].HeaderText = string.Format(fmtStr, dueTotal);
                g22.Columns[4].HeaderText = string.Format(fmtStr, paidTotal);
                g22.Columns[7].HeaderText = string.Format(fmtStr, payingTotal);
                // Principal due is the column 3 sum, while principal paid is the positive column 7
                // sum, not paidTotal from column 4.
                txtPrincipalDue2.Text = string.Format(fmtStr, dueTotal);
                txtPrincipalPaid2.Text = string.Format(fmtStr, payingTotal);

                // A ticked collect box alone drops the service charge here; there is no Tag test
                // as in findTotals.
                float svcCharges = chkCollectSvc2.Checked ? 0 : float.Parse(txtSvcCharges2.Text);
                lblNetTotal2.Text = string.Format(fmtStr, float.Parse(txtPrincipalPaid2.Text) + svcCharges + float.Parse(txtInterestPaid2.Text) + float.Parse(txtNcPaid2.Text));
                // The rounding switch for this total is lblNetTotal2.Tag.
                if (lblNetTotal2.Tag.ToString().Equals("1"))
                {
                    netTotal = string.Format(fmtStr, float.Parse(lblNetTotal2.Text));
                    arryNetTotal = netTotal.Split('.');
                    if (float.Parse(arryNetTotal[1]) > 0)
                    {
                        // Same rule as findTotals: 980.25 gives -0.25 and 980.00, while 980.75
                        // gives +0.25 and 981.00.
                        if (float.Parse(arryNetTotal[1]) > 0 && float.Parse("0." + arryNetTotal[1]) < 0.5)
                            roundedOff = -1 * float.Parse("0." + arryNetTotal[1]);
                        else
                            roundedOff = 1 - float.Parse("0." + arryNetTotal[1]);
                    }
                }
                // Written back with fmtStr; btnAdd2.Tag receives the rounding amount the save
                // sends as @pRounded.
                lblNetTotal2.Text = string.Format(fmtStr, (float.Parse(lblNetTotal2.Text) + roundedOff));
                btnAdd2.Tag = roundedOff.ToString();
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Loads a loan into the second tab. With the search button as sender it clears the tab and
        /// reads loan and customer details; any other sender, as when btnAdd2_Click reruns it after
        /// saving, skips those reads and only looks up the loan id by entry number. Both paths then
        /// reload g31 with its totals strip g32 and refill g21.
        /// </summary>
        private void btnLoanNoSearch2_Click(object sender, System.EventArgs e)
        {
            SqlDataReader dr = null;
            // "0" means no loan found; custId stays "0" unless the customer read runs, which
            // happens only for the search button.
            string loanSrcId="0",custId="0";
            float chitDue = 0, bonusPaid = 0, premium = 0;
            // Receipt mode used for the current instalment; "D" is kept when no loan row is read.
            string VmodeOfReceipt = "D";
            int i = -1;
            float total = 0, paid = 0, balance=0;
            DataGridViewRow r = null;
            SqlDataAdapter myda = new SqlDataAdapter();
            DataSet myds = new DataSet();
            try
            {
                if (sender == btnLoanNoSearch2)
                {
                    clearControls2(true, true, false);
                    cmdR.CommandText = "get_PledgeMasterDetails_entryNo";
                    cmdR.Parameters.Clear();
                    // The entry number is sized to entryNoSize and the search is limited to loans
                    // of type lnSelectedTypeId.
                    cmdR.Parameters.Add("@pEntryNo", SqlDbType.VarChar, entryNoSize).Value = txtLoanNo2.Text.Trim();
                    cmdR.Parameters.Add("@pTypeId", SqlDbType.SmallInt).Value = lnSelectedTypeId;
                    dr = cmdR.ExecuteReader();
                    formLoaded = false;
                    if (dr.Read())
                    {
                        loanSrcId = dr["srcId"].ToString();
                        // The customer number goes into txtLoanNo2.Tag; it drives the customer
                        // read below and the Cust# text written by the save.
                        txtLoanNo2.Tag = dr["ucrNo"].ToString();
                        txtAdvance2.Text = string.Format(fmtStr, float.Parse(dr["amount"].ToString()));
                        txtSvcCharges2.Text = string.Format(fmtStr, float.Parse(dr["svcCharges"].ToString()));
                        // Ticked when the loan row's svcCollected is "Y", which makes findTotals2
                        // and the save leave service charges out.
                        chkCollectSvc2.Checked = dr["svcCollected"].ToString().Equals("Y");
                        txtPledgeDate2.Text = dr["pledgeDate"].ToString();
                        txtScheme2.Text = dr["fscheme"].ToString();
                        VmodeOfReceipt = dr["dwm"].ToString();
                        lblStatus2.Text = dr["fstatus"].ToString();
                    }
                    dr.Close();
                }
                else
                    loanSrcId = DbModule.getSingleFieldT("pledgeMaster", "srcId", "entryNo='" + txtLoanNo2.Text.Trim().Replace("'", "''") + "'");

                // On the search path an entry number with no matching row keeps "0" and ends in
                // the invalid-reference message.
                if (!loanSrcId.Equals("0"))
                {
                    if (sender == btnLoanNoSearch2)
                    {
                        cmdR.CommandText = "get_customerMaster_on_custNo";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pUcrNo", SqlDbType.VarChar).Value = txtLoanNo2.Tag.ToString();
                        cmdR.Parameters.Add("@pGc", SqlDbType.VarChar).Value = "Y";
                        dr = cmdR.ExecuteReader();
                        if (dr.Read())
                        {
                            custId = dr["custId"].ToString();
                            // Builds a multi-line summary for display, while lblCustDetails2.Tag
                            // keeps just the name for the save's Cust# text.
                            lblCustDetails2.Text = "[" + txtLoanNo2.Tag.ToString() + "], "
                                + dr["fname"].ToString() + "\n"
                                + dr["adress"].ToString() + "," + dr["place"].ToString() + "\n"
                                + dr["postOffice"].ToString() + "," + dr["city"].ToString() + ", Mob:"
                                + dr["mobileNo"].ToString() + ", ID Proof:"
                                + dr["proof"].ToString() + ", Job:" + dr["job"].ToString() + ", Status:" + dr["fstatus"].ToString()
                                + ", Remarks:" + dr["remarks"].ToString();
                            lblCustDetails2.Tag = dr["fname"].ToString();
                        }
                        dr.Close();
                        txtLoanNo.ReadOnly = true;
                        // The instalment number comes from the pledge date and receipt mode; "0"
                        // is raised to "1" so the sub-customer query gets at least the first
                        // instalment.
                        txtCurrInstalment.Text = CModule.getCurrentInstallment(txtPledgeDate2.Text, VmodeOfReceipt);
                        txtCurrInstalment.Text = txtCurrInstalment.Text.Equals("0") ? "1" : txtCurrInstalment.Text;
                    }
                    cmdR.CommandText = "get_pledge_repaymentDetails_on_srcId";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pSrcId", SqlDbType.Int).Value = loanSrcId;
                    // Asks the procedure for 2 decimals when fmtStr is the two-place pattern,
                    // otherwise 3.
                    cmdR.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = fmtStr.Equals("{0:0.00}") ? 2 : 3;
                    myda.SelectCommand = cmdR;
                    myda.Fill(myds);
                    g31.DataSource = myds.Tables[0];
                    g31.Columns[0].Visible = false;
                    // Sums every row but the grid's final one, skipping rows with a blank column
                    // 3, and flags the last position looped over. Example: 6 rows give i = 0..4,
                    // and i = 4 satisfies i + 1 == 5, so that row gets "Y" in lastFlagColumn
                    // whether or not its column 3 is blank.
                    for (i = 0; i < g31.Rows.Count - 1; i++)
                    {
                        r = g31.Rows[i];
                        if (!r.Cells[3].Value.ToString().Equals(""))
                        {
                            total += float.Parse(r.Cells[3].Value.ToString());
                            paid += float.Parse(r.Cells[5].Value.ToString());
                            balance += float.Parse(r.Cells[balanceColumn].Value.ToString());
                            chitDue += float.Parse(r.Cells[4].Value.ToString());
                            bonusPaid += float.Parse(r.Cells[6].Value.ToString());
                            premium += float.Parse(r.Cells[pmId2].Value.ToString());
                        }
                        if (i + 1 == g31.Rows.Count - 1)
                            r.Cells[lastFlagColumn].Value = "Y";
                    }
                    if (sender == btnLoanNoSearch2)
                    {
                        // Only a fresh search reshapes the strip to g31's column count and widths
                        // with one row; reloads from other senders keep that layout and only
                        // update the header totals.
                        g32.ColumnCount = g31.ColumnCount;
                        g32.RowCount = 1;
                        for (int col = 0; col < g32.ColumnCount; col++)
                            g32.Columns[col].Width = g31.Columns[col].Width;
                        g32.Columns[1].HeaderText = "Total";
                    }
                    g32.Columns[3].HeaderText = string.Format(fmtStr, total);
                    g32.Columns[5].HeaderText = string.Format(fmtStr, paid);
                    g32.Columns[balanceColumn].HeaderText = string.Format(fmtStr, balance);
                    g32.Columns[4].HeaderText = string.Format(fmtStr, chitDue);
                    g32.Columns[6].HeaderText = string.Format(fmtStr, bonusPaid);
                    g32.Columns[pmId2].HeaderText = string.Format(fmtStr, premium);

                    // Errors here are kept apart from the outer catch so the repayment grid and
                    // strip already filled stay in place; the reader is closed and findTotals2 is
                    // skipped.
                    try
                    {
                        cmdR.CommandText = "get_sub_customer_List_via_pledgePaymentSub";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pLoanSrcId", SqlDbType.Int).Value = loanSrcId;
                        cmdR.Parameters.Add("@pCustId", SqlDbType.Int).Value = custId;
                        cmdR.Parameters.Add("@pCurrInstalment", SqlDbType.SmallInt).Value = txtCurrInstalment.Text.Equals("") ? "1" : txtCurrInstalment.Text;
                        dr = cmdR.ExecuteReader();
                        // Writes into existing g21 rows by position from 0, so the grid needs at
                        // least as many rows as the query returns; otherwise the row indexer
                        // throws into the catch below.
                        i = -1;
                        while (dr.Read())
                        {
                            i++;
                            r = g21.Rows[i];
                            r.Cells[0].Value = dr[0].ToString();
                            r.Cells[1].Value = dr["subCustId"].ToString();
                            r.Cells[2].Value = dr[2].ToString();
                            r.Cells[3].Value = string.Format(fmtStr, float.Parse(dr["Due"].ToString()));
                            r.Cells[4].Value = string.Format(fmtStr, float.Parse(dr["Paid"].ToString()));
                            r.Cells[5].Value = dr[5].ToString();
                            r.Cells[6].Value = string.Format(fmtStr, float.Parse(dr["dyc"].ToString()));
                            // Column 7, the amount being paid now, starts at the outstanding
                            // balance, so findTotals2 counts each sub-customer as paying that full
                            // balance until the cell is changed.
                            r.Cells[7].Value = string.Format(fmtStr, float.Parse(dr["Balance"].ToString()));
                            r.Cells[8].Value = dr["Name"].ToString();
                            r.Cells[9].Value = dr["Mobile"].ToString();
                        }
                        dr.Close();
                        findTotals2();
                    }
                    catch (Exception ex2)
                    {
                        if (dr != null && !dr.IsClosed) dr.Close();
                    }

                    // Column layout for g13 and g14 runs only when the sender is btnLoanNoSearch,
                    // a different button from this tab's btnLoanNoSearch2. The header totals below
                    // go to this tab's strip g32 on every call.
                    if (sender == btnLoanNoSearch)
                    {
                        // Widths are percentages of the grid width, multiplied before dividing so
                        // integer division does not drop them to zero; a width of 810 gives 810 *
                        // 20 / 100 = 162 for column 1 and 810 * 4 / 100 = 32 for the row headers.
                        g13.RowHeadersWidth = g13.Width * 4 / 100;
                        g13.Columns[0].Visible = false;
                        g13.Columns[1].Width = g13.Width * 20 / 100;
                        g13.Columns[3].Width = g13.Width * amountWidthPct / 100;
                        g13.Columns[4].Width = g13.Width * amountWidthPct / 100;
                        g13.Columns[5].Width = g13.Width * smallWidthPct / 100;
                        g13.Columns[6].Width = g13.Width * smallWidthPct / 100;
                        g13.Columns[balanceColumn].Width = g13.Width * smallWidthPct / 100;
                        g13.Columns[pmId2].Width = g13.Width * smallWidthPct / 100;
                        g13.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        g13.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        g13.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        g13.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        g13.Columns[balanceColumn].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        g13.Columns[pmId2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        // g14 copies g13's column count and widths so its single row lines up
                        // under g13's columns.
                        g14.ColumnCount = g13.ColumnCount;
                        g14.RowCount = 1;
                        g14.Columns[0].Visible = false;
                        for (int col = 0; col < g14.ColumnCount; col++)
                            g14.Columns[col].Width = g13.Columns[col].Width;
                    }
                    g32.Columns[4].HeaderText = string.Format(fmtStr, chitDue);
                    g32.Columns[6].HeaderText = string.Format(fmtStr, bonusPaid);
                    g32.Columns[pmId2].HeaderText = string.Format(fmtStr, premium);
                    // Adding stays blocked while the status text reads "Disposed".
                    btnAdd2.Enabled = lblStatus2.Text.Equals("Disposed") ? false : true;
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Type a Valid Ref No & Try again..", "[Invalid Reference No]", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
                }
            }
            catch (Exception ex)
            {
                // Any error in the load closes an open reader and is otherwise dropped without a
                // message.
                if (dr != null && !dr.IsClosed) dr.Close();
            }
        }
        
/// <summary>
/// Saves a repayment for btnAdd2 (new, source id 0) and btnEdit2 (existing, source id from
/// g31.Tag). After date, reference and closure checks and account lookups, it writes a source row,
/// the payment row, one line per paying sub-customer and up to four journal lines in one
/// transaction, trying up to three times; on commit it reloads the tab through
/// btnLoanNoSearch2_Click.
/// </summary>
private void btnAdd2_Click(object sender, System.EventArgs e)
{
    string pId = "0";
    string vArcId = "0";
    string vSvcAccId = "0";
    string vMsg = "";
    string vIntrAccId = "0";
    string vNcAccId = "0";
    SqlDataReader dr = null;
    int slNo = 0;
    int debitAccId = 1;
    DataGridViewRow r = null;
    // A "0" from dateTimeId stops the save; otherwise the value is stored as @pLmyDateId.
    string pTranDate = CModule.dateTimeId();
    string vpId= sender.Equals(btnAdd2) ? "0" : g31.Tag.ToString();
    bool continueSave = true;

    try
    {
        if (pTranDate.Equals("0"))
        {
            System.Windows.Forms.MessageBox.Show("ERROR!! System Date is Incorrect", "Check Your Computer Date", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
            return;
        }
        // TimeSpan.Days counts whole days only, so a 20-hour gap gives 0 and passes, while a
        // 30-hour gap gives 1 and needs three Yes answers in a row.
        if ((dtpDate2.Value - CModule.systemDate).Days != 0)
        {
            vMsg = "Your Computer Date [" + CModule.systemDate.ToShortDateString() + "] and Bill Date [" + dtpDate2.Text.Replace("-", "/") + "] are Different.\nCheck, Whether Financial Year Changed [Month of March to April].";
            continueSave = false;
            if (System.Windows.Forms.MessageBox.Show(vMsg + "\nAre You Sure to Save?", "[Different Computer Date & Bill Date!]", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                if (System.Windows.Forms.MessageBox.Show(vMsg + "\nAre you Absolutely Sure to Save?", "[Different Computer Date & Bill Date!]", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    if (System.Windows.Forms.MessageBox.Show(vMsg + "\nAre you Firm & Absolutely Sure to Save?", "[Different Computer Date & Bill Date!]", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                    {
                        continueSave = true;
                        // After all three confirmations, askB4SavingHp is cleared, so the
                        // "Continue with Saving?" prompt below is skipped for this save.
                        askB4SavingHp = false;
                    }
                }
            }
        }
        if (!continueSave)
        {
            System.Windows.Forms.MessageBox.Show("Not Saved.  If Financial Year Change Required, See Registration->Regn Settings", "[Different Computer Date & Bill Date!]", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
            return;
        }
        // An auto-numbered add or any edit needs a reference number already on screen; a manually
        // numbered add is not checked here.
        if ((sender.Equals(btnAdd2) && chkAuto2.Checked && txtEntryNo2.Text.Equals("")) || (sender.Equals(btnEdit2) && txtEntryNo2.Text.Equals("")))
        {
            System.Windows.Forms.MessageBox.Show("Repayment Ref# Missing.. [Solution: Close & Open this Page again]", "Ref# Missing Error!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            return;
        }
        // Closing is refused while the paying total in txtPrincipalPaid2 is below the due total in
        // txtPrincipalDue2, both filled by findTotals2.
        if (float.Parse(txtPrincipalDue2.Text) > float.Parse(txtPrincipalPaid2.Text) && chkRelease2.Checked)
        {
            vMsg = "Premium Amount not Paid in Full, Loan cannot be Closed..[Solution: Remove Tick against Close]";
            MessageBox.Show(vMsg, "[Invalid Data Entry!]", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
            return;
        }
        // Account ids, the starting serial number and the loan id are fetched only when money is
        // being collected or the loan is being closed.
        if (float.Parse(lblNetTotal2.Text) > 0 || chkRelease2.Checked)
        {
            try
            {
                // Each id is read from registryTable by its key, and the checks below treat "0" as
                // not set.
                vArcId = DbModule.getSingleFieldT("registryTable", "entryvalue", "fentry='dailyLoanAccId'");
                vIntrAccId = DbModule.getSingleFieldT("registryTable", "entryvalue", "fentry='InterestReceivedAccId'");
                vNcAccId = DbModule.getSingleFieldT("registryTable", "entryvalue", "fentry='noticeChargeAccId'");
                vSvcAccId = DbModule.getSingleFieldT("registryTable", "entryvalue", "fentry='loanSvcChgAccId'");

                cmdR.CommandText = "max_slNo_on_tranDate";
                cmdR.Parameters.Clear();
                // slNo starts after the highest serial number for the bill date. Each later journal
                // line in the transaction takes the next number.
                cmdR.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = dtpDate2.Value.ToLongDateString();
                dr = cmdR.ExecuteReader();
                // With no row for the date, slNo stays 0; a highest serial of 41 gives 42.
                if (dr.Read())
                    slNo = int.Parse(dr["slNo"].ToString()) + 1;
                dr.Close();

                // The loan's source id, later sent as @pLoanSrcId, is found by entry number with
                // quotes doubled.
                pId = DbModule.getSingleFieldT("pledgeMaster", "srcId", "entryNo='" + txtLoanNo2.Text.Trim().Replace("'", "''") + "'");

                // The loan account is required whenever this block runs; the other three are
                // checked only when their amount applies: service charges when not already
                // collected, interest when some is paid, notice charges when some is due.
                if (vArcId.Equals("0"))
                {
                    System.Windows.Forms.MessageBox.Show("Refer to Voucher Entries->A/c Settings->Select Correct A/c Name..", "Incorrect Gold Loan A/c Name", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
                    return;
                }
                if (vSvcAccId.Equals("0") && float.Parse(txtSvcCharges2.Text) > 0 && !chkCollectSvc2.Checked)
                {
                    System.Windows.Forms.MessageBox.Show("Refer to Voucher Entries->A/c Settings->Select Correct A/c Name..", "Incorrect Service Charges A/c Name", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
                    return;
                }
                if (vIntrAccId.Equals("0") && float.Parse(txtInterestPaid2.Text) > 0)
                {
                    System.Windows.Forms.MessageBox.Show("Refer to Voucher Entries->A/c Settings->Select Correct A/c Name..", "Incorrect Interest Received A/c Name", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
                    return;
                }
                if (vNcAccId.Equals("0") && float.Parse(txtNcDue2.Text) > 0)
                {
                    System.Windows.Forms.MessageBox.Show("Refer to Voucher Entries->A/c Settings->Select Correct A/c Name..", "Incorrect Notice Charges A/c Name", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
                    return;
                }
            }
            catch (Exception ex1)
            {
                // A lookup failure shows its message and stops before anything is written.
                System.Windows.Forms.MessageBox.Show(ex1.Message.ToString());
                return;
            }
        }
        if (askB4SavingHp)
            if (System.Windows.Forms.MessageBox.Show("Continue with Saving?", "Collection Details", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
                return;
        
        int vStartLoop = 1;
        SqlTransaction sqlTran;
        bool rb = false;
        string vServiceCharge;
        int i;

        // Up to three attempts: success sets rb and breaks, and a No answer to a duplicate prompt
        // sets vStartLoop to 3 so the increment ends the loop. Any other error shows its message
        // and the next attempt follows.
        for (; vStartLoop <= 3 && !rb; vStartLoop++)
        {
            if (sender.Equals(btnAdd2) && chkAuto2.Checked)
            {
                // Each attempt asks again for an automatic number for the login location; a blank
                // result stops the save before a transaction starts.
                txtEntryNo2.Text = DbModule.getEntryNo("loanRePayNo", DbModule.loginLocationId);
                if (txtEntryNo2.Text.Equals(""))
                {
                    System.Windows.Forms.MessageBox.Show("Loan Ref# not generated.. [Solution: Type a Ref#, then Remove Tick against Auto]", "Auto Generation Error!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
                    return;
                }
            }

            // Every write on cmdW below joins this transaction, which is committed or rolled back
            // after the try.
            sqlTran = DbModule.con.BeginTransaction();
            cmdW.Transaction = sqlTran;

            try
            {
                cmdW.CommandText = "add_edit_sources";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = vpId;
                cmdW.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = "Repymt#:" + txtEntryNo2.Text.Trim();
                cmdW.Parameters.Add("@pEntryNo2", SqlDbType.VarChar).Value = "Cust#:" + txtLoanNo2.Tag.ToString() + "," + lblCustDetails2.Tag.ToString();
                cmdW.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = dtpDate2.Value.ToLongDateString();
                cmdW.Parameters.Add("@pLocationId", SqlDbType.Int).Value = DbModule.loginLocationId;
                // The returned source id links the payment, the sub-customer lines and the
                // journals. A later try starts again from the original value.
                vpId = cmdW.ExecuteScalar().ToString();

                // Service charges are charged only when not already collected and the net total is
                // positive; otherwise "0" goes into the payment row and the service journal line
                // is skipped.
                vServiceCharge = !chkCollectSvc2.Checked && float.Parse(lblNetTotal2.Text) > 0
                                        ? txtSvcCharges2.Text
                                        : "0";

                cmdW.CommandText = "add_edit_pledgePayment";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = vpId;
                cmdW.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = txtEntryNo2.Text.Trim();
                cmdW.Parameters.Add("@pPaymentDate", SqlDbType.SmallDateTime).Value = dtpDate2.Value.ToLongDateString();
                cmdW.Parameters.Add("@pPaymenttime", SqlDbType.Float).Value = CModule.getNow();
                // Blank boxes are sent to the Float parameters as "0".
                cmdW.Parameters.Add("@pPrincipalDue", SqlDbType.Float).Value = txtPrincipalDue2.Text == "" ? "0" : txtPrincipalDue2.Text;
                cmdW.Parameters.Add("@pPrincipalPaid", SqlDbType.Float).Value = txtPrincipalPaid2.Text == "" ? "0" : txtPrincipalPaid2.Text;
                cmdW.Parameters.Add("@pInterestDue", SqlDbType.Float).Value = txtInterestDue2.Text == "" ? "0" : txtInterestDue2.Text;
                cmdW.Parameters.Add("@pInterestPaid", SqlDbType.Float).Value = txtInterestPaid2.Text == "" ? "0" : txtInterestPaid2.Text;
                cmdW.Parameters.Add("@pExpenseDue", SqlDbType.Float).Value = txtNcDue2.Text == "" ? "0" : txtNcDue2.Text;
                cmdW.Parameters.Add("@pExpensePaid", SqlDbType.Float).Value = txtNcPaid2.Text == "" ? "0" : txtNcPaid2.Text;
                cmdW.Parameters.Add("@pSvcCharges", SqlDbType.Float).Value = vServiceCharge;
                // The rounding difference findTotals2 left in btnAdd2.Tag.
                cmdW.Parameters.Add("@pRounded", SqlDbType.Float).Value = btnAdd2.Tag.ToString();
                cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                cmdW.Parameters.Add("@pLmyDateId", SqlDbType.Int).Value = pTranDate;
                // Ticking release records the status "Disposed", which disables btnAdd2 on later
                // loads.
                cmdW.Parameters.Add("@pStatus", SqlDbType.VarChar).Value = chkRelease2.Checked ? "Disposed" : "Being Repaid";
                cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                cmdW.Parameters.Add("@pLoanSrcId", SqlDbType.Int).Value = pId;
                cmdW.Parameters.Add("@pRemarks", SqlDbType.VarChar).Value = "NA";
                cmdW.Parameters.Add("@pDisposed", SqlDbType.VarChar).Value =    chkRelease2.Checked ? "Y" : "N";
                cmdW.Parameters.Add("@pTranDate", SqlDbType.SmallDateTime).Value = dtpDate2.Value.ToLongDateString();
                // "Y" marks a new payment from btnAdd2, "N" an edit from btnEdit2.
                cmdW.Parameters.Add("@pAdd", SqlDbType.Char).Value = sender.Equals(btnAdd2) ? "Y" : "N";
                cmdW.ExecuteNonQuery();

                // Parameters are built once with the source id fixed; customer, due, paid and
                // serial are refilled for each row.
                cmdW.CommandText = "add_pledgePaymentSub";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = vpId;
                cmdW.Parameters.Add("@pCustId", SqlDbType.Int);
                cmdW.Parameters.Add("@pPrincipalDue", SqlDbType.Float);
                cmdW.Parameters.Add("@pPrincipalPaid", SqlDbType.Float);
                cmdW.Parameters.Add("@pSlNo", SqlDbType.SmallInt);
                // Every grid row is visited; rows with a blank first cell or a non-positive column
                // 7 are skipped. The serial is the grid position plus one, so skipped rows leave
                // gaps: paying rows at positions 0 and 2 get 1 and 3.
                for (i = 0; i < g21.RowCount; i++)
                {
                    r = g21.Rows[i];
                    if (!r.Cells[0].Value.ToString().Trim().Equals("") && float.Parse(r.Cells[7].Value.ToString()) > 0)
                    {
                        cmdW.Parameters[1].Value = r.Cells[1].Value.ToString();
                        cmdW.Parameters[2].Value = r.Cells[3].Value.ToString();
                        cmdW.Parameters[3].Value = r.Cells[7].Value.ToString();
                        cmdW.Parameters[4].Value = (i + 1).ToString();
                        cmdW.ExecuteNonQuery();
                    }
                }

                // Each journal line debits account debitAccId (1) and credits one income account;
                // indices 2, 4 and 5 are the credit account, amount and serial refilled per line.
                cmdW.CommandText = "add_edit_journal";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pJournalId", SqlDbType.Int).Value = 0;
                cmdW.Parameters.Add("@pDebitAccId", SqlDbType.Int).Value = debitAccId;
                cmdW.Parameters.Add("@pCreditAccId", SqlDbType.Int);
                cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = vpId;
                cmdW.Parameters.Add("@pAmount", SqlDbType.Float);
                cmdW.Parameters.Add("@pSlNo", SqlDbType.Int);
                cmdW.Parameters.Add("@pUsarId", SqlDbType.Int).Value = DbModule.loginUserId;
                cmdW.Parameters.Add("@pLocationId", SqlDbType.Int).Value = DbModule.loginLocationId;
                cmdW.Parameters.Add("@pOtherAccId", SqlDbType.Int).Value = debitAccId;
                cmdW.Parameters.Add("@pLmyDateId", SqlDbType.Int).Value = CModule.dateTimeId();
                cmdW.Parameters.Add("@pFirmId", SqlDbType.SmallInt).Value = 0;
                cmdW.Parameters.Add("@pSubFirmId", SqlDbType.SmallInt).Value = 0;

                // Lines go in a fixed order, principal, notice charges, interest, service charges,
                // each only for a positive amount. Principal uses slNo as read and each later line
                // increments first: from 42, principal is 42 and interest 43 when no notice charge
                // is paid; with no principal the first line posted takes 43.
                if (float.Parse(txtPrincipalPaid2.Text) > 0)
                {
                    cmdW.Parameters[2].Value = vArcId;
                    cmdW.Parameters[4].Value = txtPrincipalPaid2.Text;
                    cmdW.Parameters[5].Value = slNo;
                    cmdW.ExecuteNonQuery();
                }
                if (float.Parse(txtNcPaid2.Text) > 0)
                {
                    cmdW.Parameters[2].Value = vNcAccId;
                    cmdW.Parameters[4].Value = txtNcPaid2.Text;
                    slNo++;
                    cmdW.Parameters[5].Value = slNo;
                    cmdW.ExecuteNonQuery();
                }
                if (float.Parse(txtInterestPaid2.Text) > 0)
                {
                    cmdW.Parameters[2].Value = vIntrAccId;
                    cmdW.Parameters[4].Value = txtInterestPaid2.Text;
                    slNo++;
                    cmdW.Parameters[5].Value = slNo;
                    cmdW.ExecuteNonQuery();
                }
                if (float.Parse(vServiceCharge) > 0 && !chkCollectSvc2.Checked)
                {
                    cmdW.Parameters[2].Value = vSvcAccId;
                    cmdW.Parameters[4].Value = vServiceCharge;
                    slNo++;
                    cmdW.Parameters[5].Value = slNo;
                    cmdW.ExecuteNonQuery();
                }

                // The used automatic number is stored inside the transaction, so a rollback leaves
                // the stored counter as it was.
                if ((sender.Equals(btnAdd2)) && chkAuto2.Checked)
                {
                    cmdW.CommandText = "update_entryNo_on_locationId";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pFEntry", SqlDbType.VarChar).Value = "loanRePayNo";
                    cmdW.Parameters.Add("@pEntryValue", SqlDbType.VarChar, 25).Value = txtEntryNo2.Text.Trim();
                    cmdW.Parameters.Add("@pLocationId", SqlDbType.Int).Value = DbModule.loginLocationId;
                    cmdW.ExecuteNonQuery();
                }
                rb = true;
            }
            catch (Exception ex)
            {
                rb = false;
                // The kind of failure is judged from the exception text: "UQ" is reported as a
                // duplicate reference and "PK" as a duplicate linking id.
                if (ex.ToString().Contains("UQ"))
                {
                    vMsg = "Duplicate Ref#: " + txtEntryNo2.Text + "\n [To Change this Sequence, Settings->Bill/Receipt No]\n [Also Ensure Logged into proper Location]";
                    if (System.Windows.Forms.MessageBox.Show(vMsg + "\nContinue to Save?", "Duplicate Ref No!", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
                        vStartLoop = 3;
                }
                else if (ex.ToString().Contains("PK"))
                {
                    vMsg = "Duplicate Internal Linking Id#: " + vpId + "\n [It seems Linking Table generates Id which exists in Sales Table]";
                    if (System.Windows.Forms.MessageBox.Show(vMsg + "\nContinue to Save?", "Duplicate Entry!", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
                        vStartLoop = 3;
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message.ToString());
                }
            }
            if (rb)
            {
                // On success the transaction is committed, the form cleared, and
                // btnLoanNoSearch2_Click rerun with this sender, so it takes the non-search path
                // and reloads g31, g32 and g21 for the entry number then in txtLoanNo2.
                sqlTran.Commit();
                System.Windows.Forms.MessageBox.Show("OK..");
                clearControls(false, true, true, true);
                btnLoanNoSearch2_Click(sender, e);
                // Set after the reload, so this overrides the status-based enable done by
                // btnLoanNoSearch2_Click.
                btnAdd2.Enabled = false;
                btnEdit2.Enabled = false;
                break;
            }
            else
            {
                // Rolling back discards every write of this attempt; for an edit the id returns to
                // g31.Tag, for an add to "0".
                sqlTran.Rollback();
                vpId = sender.Equals(btnAdd2) ? "0" : g31.Tag.ToString();
            }

        }
    }
    catch (Exception ex)
    {
    }
}
    }
}
