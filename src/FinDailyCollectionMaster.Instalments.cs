/*
 * Loads a loan by its entry number onto the instalment collection page and saves a collection
 * against it. The search handler reads the loan header, the customer and the current instalment.
 * It then fills g31 with repayment rows, g32 with their totals and g21 with each sub customer's
 * due for that instalment. Edits made through txtPayment2 and the paid boxes are reformatted,
 * copied into g21 and passed to findTotals2. The save handler checks dates and account settings,
 * then in one transaction per attempt writes the source, the payment, the member rows and the cash
 * journal lines. After a commit it calls the search handler again to refresh the grids.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient ;
using System.Data;
using System.IO;

namespace ValsaTor
{
    public partial class FinDailyCollectionMaster : Form
    {
        /// <summary>
        /// Fills the page for the loan number in txtLoanNo2. When sender is btnLoanNoSearch2 it
        /// also clears the controls and reloads the loan header, customer details and current
        /// instalment. For any other sender, as when btnAdd2_Click calls it after a commit, it only
        /// looks up srcId and refreshes the repayment grid, its totals and the collection sheet,
        /// with lsCustId left at "0". Errors anywhere close an open reader and are otherwise
        /// dropped without a message.
        /// </summary>
        private void btnLoanNoSearch2_Click(object sender, EventArgs e)
        {
            SqlDataReader rs = null;
            // llSrcId stays "0" when the loan is not found, which sends control to the invalid
            // reference message further down.
            string llSrcId = "0", lsCustId = "0";
            // Running totals over the g31 repayment rows; they are shown later as header text of
            // g32.
            float lfDue = 0.0F, lfPaid = 0.0F, lfBalance = 0.0F;
            string lsDt = dtpDate2.Text;
            string lsDwm = "D";
            int llSlNo = -1;
            float lfPrinDue = 0.0F, lfPrinPaid = 0.0F, lfSvc = 0.0F;

            SqlDataAdapter da = new SqlDataAdapter();
            DataSet ds = new DataSet();
            DataGridViewRow dgRow = null;
            try
            {
                if (sender == this.btnLoanNoSearch2)
                {
                    clearControls2(true, true, false) ;
                    cmdR.CommandText = "get_PledgeMasterDetails_entryNo";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pEntryNo", SqlDbType.VarChar, entryNoSize).Value = txtLoanNo2.Text.Trim();
                    cmdR.Parameters.Add("@pTypeId", SqlDbType.SmallInt).Value = lnSelectedTypeId;
                    rs = cmdR.ExecuteReader();
                    formLoaded = false;
                    // Only the first row is read; when none comes back llSrcId keeps "0".
                    if (rs.Read())
                    {
                        llSrcId = rs["srcId"].ToString();
                        // The customer number is kept in txtLoanNo2.Tag; the customer lookup below
                        // and the Cust# text of the saved source both read it from there.
                        txtLoanNo2.Tag = rs["ucrNo"].ToString(); 
                        // Amounts are parsed with float.Parse and reformatted with fmtStr, so a
                        // non-numeric value throws and ends the whole search through the outer
                        // catch.
                        txtAdvance2.Text = String.Format(fmtStr, float.Parse(rs["amount"].ToString()));
                        txtSvcCharges2.Text = String.Format(fmtStr, float.Parse(rs["svcCharges"].ToString()));
                        // A svcCollected value of "Y" ticks chkCollectSvc2, and the save then
                        // posts no service charge credit.
                        chkCollectSvc2.Checked = (rs["svcCollected"].ToString().Equals("Y") ? true : false);
                        txtPledgeDate2.Text = rs["pledgeDate"].ToString();
                        txtRemarks2.Text = rs["remarks"].ToString();
                        txtScheme2.Text = rs["fscheme"].ToString();
                        // lsDwm defaults to "D" and is replaced by the loan's dwm value; it goes
                        // with the pledge date to CModule.getCurrentInstallment.
                        lsDwm = rs["dwm"].ToString();
                        string lsSchemeId = rs["schemeId"].ToString();
                        string lsDt2 = rs["lastPaymentDate"].ToString();
                        lblStatus2.Text = rs["fstatus"].ToString();
                    }
                    rs.Close();
                }
                else
                {
                    // Non-search callers get only the source id; quotes in the typed number are
                    // doubled before it goes into the filter text.
                    llSrcId = DbModule.getSingleFieldT("pledgeMaster", "srcId", "entryNo='" + this.txtLoanNo2.Text.Trim().Replace("'", "''") + "'");
                }

                // Any value other than "0" counts as found, whether it came from the header read
                // or from the single-field lookup.
                if (!llSrcId.Equals("0"))
                {
                    if (sender == this.btnLoanNoSearch2)
                    {
                        cmdR.CommandText = "get_customerMaster_on_custNo";
                        cmdR.Parameters.Clear();
                        // On this path llSrcId can only have left "0" through the header read
                        // above, which is also what set this Tag.
                        cmdR.Parameters.Add("@pUcrNo", SqlDbType.VarChar).Value = txtLoanNo2.Tag.ToString();
                        cmdR.Parameters.Add("@pGc", SqlDbType.VarChar).Value = "Y";
                        rs = cmdR.ExecuteReader();
                        if (rs.Read())
                        {
                            lsCustId = rs["custId"].ToString();
                            // Builds the customer card as three text lines: number and name, then
                            // address and place, then post office, city, mobile, proof, job,
                            // status and remarks.
                            lblCustDetails2.Text = "[" + txtLoanNo2.Tag.ToString() + "], " + rs["fname"].ToString() + "\n"
                                + rs["adress"].ToString() + "," + rs["place"].ToString() + "\n" + rs["postOffice"].ToString() + "," + rs["city"].ToString()
                                + ", Mob:" + rs["mobileNo"].ToString() + ", ID Proof:" + rs["proof"].ToString() + ", Job:" + rs["job"].ToString()
                                + ", Status:" + rs["fstatus"].ToString() + ", Remarks:" + rs["remarks"].ToString();
                            // The bare name is kept in the label's Tag; the save joins it into the
                            // Cust# text of the source entry.
                            lblCustDetails2.Tag = rs["fname"].ToString();
                        }
                        rs.Close();
                        cmdR.CommandText = "get_customerPhotoSub_on_custId";
                        cmdR.Parameters.Clear();
                        // If no customer row was read, lsCustId is still "0" for this lookup.
                        cmdR.Parameters.Add("@pCustId", SqlDbType.Int).Value = lsCustId;
                        rs = cmdR.ExecuteReader();
                        if (rs.Read())
                        {
                            MemoryStream memP = new System.IO.MemoryStream((Byte[])rs["photofile"]);
                        }
                        rs.Close();
                        // The current instalment comes from the pledge date and lsDwm; a result of
                        // "0" is shown as "1", so the collection sheet below asks for instalment 1
                        // rather than 0.
                        txtCurrInstalment.Text = CModule.getCurrentInstallment(txtPledgeDate2.Text, lsDwm);
                        txtCurrInstalment.Text = txtCurrInstalment.Text.Equals("0") ? "1" : txtCurrInstalment.Text;
                    }

                    cmdR.CommandText = "get_pledge_repaymentDetails_on_srcId";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pSrcId", SqlDbType.Int).Value = llSrcId;
                    // @pDc is 2 when fmtStr is the two-decimal format and 3 for any other format.
                    cmdR.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = (fmtStr.Equals("{0:0.00}") ? 2 : 3);
                    da.SelectCommand = cmdR;
                    // The adapter reuses cmdR, and the first returned table becomes the data
                    // source of g31.
                    da.Fill(ds);
                    this.g31.DataSource = ds.Tables[0];
                    this.g31.Columns[0].Visible = false;                                    //Repayment SrcId

                    llSlNo = -1;
                    // Pre-increment starts at row 0 and stops before the final grid row. For a
                    // grid of 4 rows, rows 0, 1 and 2 are visited.
                    while (++llSlNo < this.g31.Rows.Count - 1)
                    {
                        dgRow = this.g31.Rows[llSlNo];
                        // Rows with an empty column 3 add nothing to the totals. Per the g32
                        // header comments, columns 3 to 8 hold interest due, interest paid,
                        // principal due, principal paid, service and balance.
                        if (!dgRow.Cells[3].Value.ToString().Equals(""))
                        {
                            lfDue += float.Parse(dgRow.Cells[3].Value.ToString());
                            lfPrinDue += float.Parse(dgRow.Cells[5].Value.ToString());
                            lfSvc += float.Parse(dgRow.Cells[7].Value.ToString());
                            lfPaid += float.Parse(dgRow.Cells[4].Value.ToString());
                            lfPrinPaid += float.Parse(dgRow.Cells[6].Value.ToString());
                            lfBalance += float.Parse(dgRow.Cells[8].Value.ToString());
                        }
                        // Flags the last visited row in column cLastInstal; with 4 grid rows that
                        // is row 2, where llSlNo + 1 equals 3.
                        if (llSlNo + 1 == this.g31.Rows.Count - 1) dgRow.Cells[cLastInstal].Value = "Y";     //Last Installment
                    }

                    if (sender == this.btnLoanNoSearch2)
                    {
                        // g32 is shaped to match g31 column for column only on a fresh search;
                        // other callers reuse its existing layout and change only the total
                        // headers.
                        this.g32.ColumnCount = this.g31.ColumnCount;
                        this.g32.RowCount = 1;
                        for (int i = 0; i < this.g32.ColumnCount; i++) this.g32.Columns[i].Width = this.g31.Columns[i].Width;
                        this.g32.Columns[1].HeaderText = "Total";
                    }

                    this.g32.Columns[3].HeaderText = string.Format(fmtStr, lfDue); //Total IntDue
                    this.g32.Columns[5].HeaderText = string.Format(fmtStr, lfPrinDue); //Total PrinDue
                    this.g32.Columns[7].HeaderText = string.Format(fmtStr, lfSvc); //Total Svc
                    this.g32.Columns[4].HeaderText = string.Format(fmtStr, lfPaid); //Total IntPaid
                    this.g32.Columns[6].HeaderText = string.Format(fmtStr, lfPrinPaid); //Total PrinPaid
                    this.g32.Columns[8].HeaderText = string.Format(fmtStr, lfBalance);  //Total Balance

                    // The collection sheet has its own catch, so a failure here closes the reader
                    // and still lets the headers and btnAdd2 below be set.
                    try     //Collection Sheet
                    {
                        cmdR.CommandText = "get_sub_customer_List_via_pledgePaymentSub";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pLoanSrcId", SqlDbType.Int).Value = llSrcId;
                        // On a refresh from the save, lsCustId is "0" here because the customer
                        // read is skipped.
                        cmdR.Parameters.Add("@pCustId", SqlDbType.Int).Value = lsCustId;
                        // An empty instalment box sends "1".
                        cmdR.Parameters.Add("@pCurrInstalment", SqlDbType.SmallInt).Value = txtCurrInstalment.Text.Equals("") ? "1" : txtCurrInstalment.Text;
                        rs = cmdR.ExecuteReader();
                        llSlNo = -1;
                        while (rs.Read())
                        {
                            llSlNo++;
                            // Rows of g21 are written by position from 0; a reader row beyond the
                            // rows g21 already holds makes the indexer throw, which lands in the
                            // inner catch before findTotals2 runs.
                            dgRow = this.g21.Rows[llSlNo];
                            // This cell layout is what g21_CellClick and the save read back: cell
                            // 1 is sent as @pCustId, cell 3 as principal due and cell 6 as
                            // principal paid.
                            dgRow.Cells[0].Value = rs[0].ToString();                                      //Accounts sub CustId
                            dgRow.Cells[1].Value = rs["subCustId"].ToString();                                  //Sub CustId
                            dgRow.Cells[2].Value = rs[2].ToString();                                                 //CusId
                            // Due, Paid and Balance pass through float.Parse, so a blank value
                            // from the procedure throws and stops filling the sheet.
                            dgRow.Cells[3].Value = String.Format(fmtStr,float.Parse(rs["Due"].ToString())); //Due
                            dgRow.Cells[4].Value = String.Format(fmtStr,float.Parse(rs["Paid"].ToString())); //Paid
                            dgRow.Cells[5].Value = rs[5].ToString();                                                   //Instalment Due
                            // The Balance value seeds cell 6, the payment cell that is edited
                            // through txtPayment2.
                            dgRow.Cells[6].Value = String.Format(fmtStr,float.Parse(rs["Balance"].ToString()));  //Payment
                            dgRow.Cells[7].Value = rs["Name"].ToString();                                        //Name
                            dgRow.Cells[8].Value = rs["Mobile"].ToString();                                    //Mobile
                        }
                        rs.Close();
                        findTotals2() ;
                    }
                    catch (Exception)
                    {
                        if (rs != null && !rs.IsClosed) rs.Close();
                    }

                    this.g32.Columns[4].HeaderText = string.Format(fmtStr, lfPaid);  //IntPaid
                    this.g32.Columns[6].HeaderText = string.Format(fmtStr, lfPrinPaid);    //PrinPaid
                    this.g32.Columns[8].HeaderText = string.Format(fmtStr, lfBalance);    //Total Balance
                    // Saving is disabled for a loan whose status text is exactly "Disposed" and
                    // enabled for any other status.
                    this.btnAdd2.Enabled = (this.lblStatus2.Text.Equals("Disposed") ? false : true) ;
                }
                else
                {
                    // Shown when no source id was found; the method returns without touching the
                    // grids.
                    MessageBox.Show("Type a Valid Ref No & Try again..", "[Invalid Reference No]", 
                                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            }
            catch (Exception)
            {
                if (rs != null && !rs.IsClosed) rs.Close();
            }
        }

        /// <summary>
        /// Saves a collection. A new source starts at id "0"; any other sender, such as btnEdit2,
        /// takes the source id from g31.Tag. After the checks, each attempt writes the source,
        /// payment header, member rows, journal lines and, for an auto numbered add, the stored
        /// counter inside one transaction. At most three attempts are made; on success the page is
        /// refreshed and both save buttons are disabled.
        /// </summary>
        private void btnAdd2_Click(object sender, EventArgs e)      //Loan Installments Collection
        {
            string lsLoanSrcId = "0", lsLoanCreditAccId = "0", lsDiscChargeAccId = "0", lsInterestAccId = "0", lsSvcAccId = "0";
            SqlDataReader rs = null;
            int llSlNo = 0;
            // Every journal line is debited to account id 1, which is also sent as @pOtherAccId.
            int llCashAccId = 1;
            // Attempt counter for the save loop; setting it to 3 inside the loop makes the current
            // attempt the last.
            int llMsgId = 1;
            DataGridViewRow dgRow = null;

            // A date id of "0" is treated as a bad system clock and stops the save before anything
            // else.
            string lsDateId = CModule.dateTimeId();
            if (lsDateId.Equals("0"))
            {
                MessageBox.Show("ERROR!! System Date is Incorrect", "Check Your Computer Date", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            string lsSrcId = (sender == this.btnAdd2 ? "0" : this.g31.Tag.ToString()), lsMessage = "";
            bool lbBool = true;
            try
            {
                // Any non-zero Days value between the bill date and CModule.systemDate needs three
                // separate Yes answers; any No leaves lbBool false, so the save stops with the
                // settings hint.
                if ((this.dtpDate2.Value - CModule.systemDate).Days != 0)
                {
                    lsMessage = "Your Computer Date [" + CModule.systemDate.ToShortDateString() + "] and Bill Date [" + this.dtpDate2.Text.Replace("-", "/")
                        + "] are Different.\nCheck, Whether Financial Year Changed [Month of March to April].";
                    lbBool = false;
                    if (MessageBox.Show(lsMessage + "\nAre You Sure to Save?", "[Different Computer Date & Bill Date!]",
                                            MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        if (MessageBox.Show(lsMessage + "\nAre you Absolutely Sure to Save?", "[Different Computer Date & Bill Date!]",
                                               MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            if (MessageBox.Show(lsMessage + "\nAre you Firm & Absolutely Sure to Save?", "[Different Computer Date & Bill Date!]",
                                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                lbBool = true;
                                // After this confirmation the later "Continue with Saving?" prompt
                                // is skipped, and this method does not set the field back.
                                askB4SavingHp = false;
                            }
                }
                if (!lbBool)
                {
                    MessageBox.Show("Not Saved.  If Financial Year Change Required, See Registration->Regn Settings", "[Different Computer Date & Bill Date!]"
                                    , MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                // An auto numbered add and any edit both need a number already in txtEntryNo2; the
                // auto add replaces it with a fresh one inside the loop.
                if ((sender == this.btnAdd2 && this.chkAuto2.Checked && this.txtEntryNo2.Text.Equals(""))
                    || (sender == this.btnEdit2 && this.txtEntryNo2.Text.Equals("")))
                {
                    MessageBox.Show("Repayment Ref# Missing.. [Solution: Close & Open this Page again]", "Ref# Missing Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                // Closing the loan needs principal paid at least equal to principal due; due 500
                // and paid 450 with the close box ticked is refused. Both boxes must hold numbers,
                // or float.Parse throws into the outer catch.
                if (float.Parse(this.txtPrincipalDue2.Text) > float.Parse(this.txtPrincipalPaid2.Text) && this.chkRelease2.Checked)
                {
                    lsMessage = "Premium Amount not Paid in Full, Loan cannot be Closed..[Solution: Remove Tick against Close]";
                    MessageBox.Show(lsMessage, "[Invalid Data Entry!]", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                /*********Checking for ["Loan a/c Name", "Interest Received a/c Name" & "Notice Charges a/c Name"]*******/
                if (float.Parse(this.lblNetTotal2.Text) > 0 || this.chkRelease2.Checked)
                {
                    // Account ids are read only when money is collected or the loan is closed;
                    // otherwise the ids and lsLoanSrcId keep "0" and llSlNo keeps 0 into the save.
                    try
                    {
                        // A getSingleFieldT result of "0" is taken as an account that is not set
                        // in the registry table.
                        lsLoanCreditAccId = DbModule.getSingleFieldT("registryTable", "entryvalue", "fentry='dailyLoanAccId'");
                        lsInterestAccId = DbModule.getSingleFieldT("registryTable", "entryvalue", "fentry='InterestReceivedAccId'");
                        lsDiscChargeAccId = DbModule.getSingleFieldT("registryTable", "entryvalue", "fentry='noticeChargeAccId'");
                        lsSvcAccId = DbModule.getSingleFieldT("registryTable", "entryvalue", "fentry='loanSvcChgAccId'");

                        cmdR.CommandText = "max_slNo_on_tranDate";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = this.dtpDate2.Value.ToLongDateString();
                        rs = cmdR.ExecuteReader();
                        // llSlNo starts after the highest journal serial for the bill date. The
                        // principal credit uses it as is, and each later credit adds one first.
                        // With a max of 40, the lines are principal 41, notice charges 42,
                        // interest 43 and service charges 44. When a credit is skipped, the lines
                        // after it keep consecutive numbers.
                        if (rs.Read()) llSlNo = int.Parse(rs["slNo"].ToString()) + 1;
                        rs.Close();

                        // The loan source id is looked up again by the typed number, with quotes
                        // doubled, for @pLoanSrcId.
                        lsLoanSrcId = DbModule.getSingleFieldT("pledgeMaster", "srcId", "entryNo='" + this.txtLoanNo2.Text.Trim().Replace("'", "''") + "'");

                        // The loan account is required in every case. The service, interest and
                        // notice accounts are required only when their amount is above zero, and
                        // the service one only when service charges are not marked as collected.
                        // Only the first missing account is reported.
                        if (lsLoanCreditAccId.Equals("0"))
                        {
                            MessageBox.Show("Refer to Voucher Entries->A/c Settings->Select Correct A/c Name.."
                                , "Incorrect Gold Loan A/c Name", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return;
                        }
                        else if (lsSvcAccId.Equals("0") && float.Parse(this.txtSvcCharges2.Text) > 0 && !this.chkCollectSvc2.Checked)
                        {
                            MessageBox.Show("Refer to Voucher Entries->A/c Settings->Select Correct A/c Name.."
                                , "Incorrect Service Charges A/c Name", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return;
                        }
                        else if (lsInterestAccId.Equals("0") && float.Parse(this.txtInterestPaid2.Text) > 0)
                        {
                            MessageBox.Show("Refer to Voucher Entries->A/c Settings->Select Correct A/c Name.."
                                , "Incorrect Interest Received A/c Name", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return;
                        }
                        else if (lsDiscChargeAccId.Equals("0") && float.Parse(this.txtNcDue2.Text) > 0)
                        {
                            MessageBox.Show("Refer to Voucher Entries->A/c Settings->Select Correct A/c Name.."
                                , "Incorrect Notice Charges A/c Name", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return;
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any lookup or parse failure in this block shows its message and ends the
                        // save before any write.
                        MessageBox.Show(ex.Message.ToString()); return;
                    }
                }
                /*********Checking for ["Loan a/c Name", "Interest Received a/c Name" & "Notice Charges a/c Name"]********/

                if (askB4SavingHp && MessageBox.Show("Continue with Saving?", "Collection Details", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    return;

                // A further attempt follows only after a rollback. A duplicate answered with No
                // sets llMsgId to 3, and the increment at the bottom makes it 4, ending the loop;
                // other errors show their message and retry until the third attempt.
                while (llMsgId <= 3)       //upto 3 attampts for auto generation in case of existing reference number generated
                {
                    // An auto numbered add fetches a new number from the loanRePayNo sequence for
                    // the login location on every attempt, so a duplicate reference is replaced on
                    // the next try.
                    if (sender == this.btnAdd2 && this.chkAuto2.Checked)
                    {
                        this.txtEntryNo2.Text = DbModule.getEntryNo("loanRePayNo", DbModule.loginLocationId);
                        if (this.txtEntryNo2.Text.Equals(""))
                        {
                            MessageBox.Show("Loan Ref# not generated.. [Solution: Type a Ref#, then Remove Tick against Auto]", "Auto Generation Error!"
                                , MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return;
                        }
                    }

                    // All writes of one attempt share this transaction through cmdW, so a failure
                    // in any step rolls back the source, payment, member rows, journal and counter
                    // together.
                    SqlTransaction lTran = DbModule.con.BeginTransaction();
                    cmdW.Transaction = lTran;
                    try
                    {
                        cmdW.CommandText = "add_edit_sources";
                        cmdW.Parameters.Clear();
                        cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = lsSrcId;                                               //0 or LinkId (edit)
                        cmdW.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = "Repymt#:" + this.txtEntryNo2.Text.Trim();    //EntryNo for Loan Repayment
                        cmdW.Parameters.Add("@pEntryNo2", SqlDbType.VarChar).Value = "Cust#:" + this.txtLoanNo2.Tag.ToString() + "," + this.lblCustDetails2.Tag.ToString();
                        cmdW.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = this.dtpDate2.Value.ToLongDateString();
                        cmdW.Parameters.Add("@pLocationId", SqlDbType.Int).Value = DbModule.loginLocationId;
                        // The scalar result becomes lsSrcId, the id that every later row in this
                        // attempt is linked to.
                        lsSrcId = cmdW.ExecuteScalar().ToString();

                        // Service charges are saved only when they were not already collected and
                        // the net total is above zero; otherwise "0" is stored and no service
                        // credit is posted.
                        string lsSvcCharges = (!this.chkCollectSvc2.Checked && float.Parse(this.lblNetTotal2.Text) > 0 ? this.txtSvcCharges2.Text : "0");
                        cmdW.CommandText = "add_edit_pledgePayment";
                        cmdW.Parameters.Clear();
                        cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = lsSrcId;
                        cmdW.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = this.txtEntryNo2.Text.Trim();
                        cmdW.Parameters.Add("@pPaymentDate", SqlDbType.SmallDateTime).Value = this.dtpDate2.Value.ToLongDateString();
                        cmdW.Parameters.Add("@pPaymenttime", SqlDbType.Float).Value = CModule.getNow();
                        // Empty amount boxes are sent as "0".
                        cmdW.Parameters.Add("@pPrincipalDue", SqlDbType.Float).Value = this.txtPrincipalDue2.Text == "" ? "0" : this.txtPrincipalDue2.Text;
                        cmdW.Parameters.Add("@pPrincipalPaid", SqlDbType.Float).Value = this.txtPrincipalPaid2.Text == "" ? "0" : this.txtPrincipalPaid2.Text;
                        cmdW.Parameters.Add("@pInterestDue", SqlDbType.Float).Value = this.txtInterestDue2.Text == "" ? "0" : this.txtInterestDue2.Text;
                        cmdW.Parameters.Add("@pInterestPaid", SqlDbType.Float).Value = this.txtInterestPaid2.Text == "" ? "0" : this.txtInterestPaid2.Text;
                        cmdW.Parameters.Add("@pExpenseDue", SqlDbType.Float).Value = this.txtNcDue2.Text == "" ? "0" : this.txtNcDue2.Text;
                        cmdW.Parameters.Add("@pExpensePaid", SqlDbType.Float).Value = this.txtNcPaid2.Text == "" ? "0" : this.txtNcPaid2.Text;
                        cmdW.Parameters.Add("@pSvcCharges", SqlDbType.Float).Value = lsSvcCharges;
                        // btnAdd2.Tag supplies the @pRounded value.
                        cmdW.Parameters.Add("@pRounded", SqlDbType.Float).Value = this.btnAdd2.Tag.ToString();
                        cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                        cmdW.Parameters.Add("@pLmyDateId", SqlDbType.Int).Value = lsDateId;
                        // Ticking chkRelease2 saves the status as "Disposed" and @pDisposed as
                        // "Y"; unticked gives "Being Repaid" and "N".
                        cmdW.Parameters.Add("@pStatus", SqlDbType.VarChar).Value = (this.chkRelease2.Checked ? "Disposed" : "Being Repaid");
                        cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                        cmdW.Parameters.Add("@pLoanSrcId", SqlDbType.Int).Value = lsLoanSrcId;
                        cmdW.Parameters.Add("@pRemarks", SqlDbType.VarChar).Value = this.txtRemarks2.Text.Equals("") ? "NA" : this.txtRemarks2.Text;
                        cmdW.Parameters.Add("@pDisposed", SqlDbType.VarChar).Value = (this.chkRelease2.Checked ? "Y" : "N");
                        cmdW.Parameters.Add("@pTranDate", SqlDbType.SmallDateTime).Value = this.dtpDate2.Value.ToLongDateString();
                        // @pAdd is "Y" only when the sender is btnAdd2.
                        cmdW.Parameters.Add("@pAdd", SqlDbType.Char).Value = (sender == this.btnAdd2 ? "Y" : "N");
                        cmdW.ExecuteNonQuery();

                        cmdW.CommandText = "add_pledgePaymentSub";
                        cmdW.Parameters.Clear();
                        cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = lsSrcId;
                        // Parameters are created once, and only their values change per row.
                        cmdW.Parameters.Add("@pCustId", SqlDbType.Int);
                        cmdW.Parameters.Add("@pPrincipalDue", SqlDbType.Float);
                        cmdW.Parameters.Add("@pPrincipalPaid", SqlDbType.Float);
                        cmdW.Parameters.Add("@pSlNo", SqlDbType.SmallInt);

                        for (int llRow = 0; llRow < g21.RowCount; llRow++)
                        {
                            dgRow = this.g21.Rows[llRow];
                            // Rows with an empty cell 0, and rows whose payment cell 6 is zero or
                            // less, write nothing.
                            if (!dgRow.Cells[0].Value.ToString().Trim().Equals(""))
                            {
                                if (float.Parse(dgRow.Cells[6].Value.ToString()) <= 0)  //Repayment Principal Paid
                                    continue;
                                cmdW.Parameters["@pCustId"].Value = dgRow.Cells[1].Value.ToString();
                                cmdW.Parameters["@pPrincipalDue"].Value = dgRow.Cells[3].Value.ToString();
                                cmdW.Parameters["@pPrincipalPaid"].Value = dgRow.Cells[6].Value.ToString();
                                // The serial is the grid position plus one, so skipped rows leave
                                // gaps: payments in rows 0 and 2 are saved with serials 1 and 3.
                                cmdW.Parameters["@pSlNo"].Value = (llRow + 1).ToString();
                                cmdW.ExecuteNonQuery();

                            }
                        }

                        // Each credit below reuses this command and its parameters, changing only
                        // the credit account, amount and serial.
                        cmdW.CommandText = "add_edit_journal";
                        cmdW.Parameters.Clear();
                        cmdW.Parameters.Add("@pJournalId", SqlDbType.Int).Value = 0;
                        cmdW.Parameters.Add("@pDebitAccId", SqlDbType.Int).Value = llCashAccId;                               //Debit A/c Id
                        cmdW.Parameters.Add("@pCreditAccId", SqlDbType.Int);                                        //Credit A/c Id
                        cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = lsSrcId;
                        cmdW.Parameters.Add("@pAmount", SqlDbType.Float);
                        cmdW.Parameters.Add("@pSlNo", SqlDbType.Int);
                        cmdW.Parameters.Add("@pUsarId", SqlDbType.Int).Value = DbModule.loginUserId;
                        cmdW.Parameters.Add("@pLocationId", SqlDbType.Int).Value = DbModule.loginLocationId;
                        cmdW.Parameters.Add("@pOtherAccId", SqlDbType.Int).Value = llCashAccId;          //If Party A/c differs give here
                        // A fresh date id is taken here instead of reusing lsDateId.
                        cmdW.Parameters.Add("@pLmyDateId", SqlDbType.Int).Value = CModule.dateTimeId();
                        cmdW.Parameters.Add("@pFirmId", SqlDbType.SmallInt).Value = 0;
                        cmdW.Parameters.Add("@pSubFirmId", SqlDbType.SmallInt).Value = 0;

                        if (float.Parse(this.txtPrincipalPaid2.Text) > 0)       //Credits: Loan Principal
                        {
                            cmdW.Parameters["@pCreditAccId"].Value = lsLoanCreditAccId;
                            cmdW.Parameters["@pAmount"].Value = this.txtPrincipalPaid2.Text;
                            cmdW.Parameters["@pSlNo"].Value = llSlNo;
                            cmdW.ExecuteNonQuery();
                        }

                        if (float.Parse(this.txtNcPaid2.Text) > 0)       //Credits: Notice Charges
                        {
                            cmdW.Parameters["@pCreditAccId"].Value = lsDiscChargeAccId;
                            cmdW.Parameters["@pAmount"].Value = this.txtNcPaid2.Text;
                            llSlNo++;
                            cmdW.Parameters["@pSlNo"].Value = llSlNo;
                            cmdW.ExecuteNonQuery();
                        }

                        if (float.Parse(this.txtInterestPaid2.Text) > 0)   //Credits: Interest Received
                        {
                            cmdW.Parameters["@pCreditAccId"].Value = lsInterestAccId;
                            cmdW.Parameters["@pAmount"].Value = this.txtInterestPaid2.Text;
                            llSlNo++;
                            cmdW.Parameters["@pSlNo"].Value = llSlNo;
                            cmdW.ExecuteNonQuery();
                        }

                        // lsSvcCharges is already "0" when service was collected, so the
                        // chkCollectSvc2 test repeats that condition.
                        if (float.Parse(lsSvcCharges) > 0 && !this.chkCollectSvc2.Checked)         //Credits: Service Charges
                        {
                            cmdW.Parameters["@pCreditAccId"].Value = lsSvcAccId;
                            cmdW.Parameters["@pAmount"].Value = lsSvcCharges;
                            llSlNo++;
                            cmdW.Parameters["@pSlNo"].Value = llSlNo;
                            cmdW.ExecuteNonQuery();
                        }

                        // The stored counter moves to the used number only for an auto numbered
                        // add, and only after every earlier write in this attempt succeeded.
                        if (sender == this.btnAdd2 && this.chkAuto2.Checked)
                        {
                            cmdW.CommandText = "update_entryNo_on_locationId";
                            cmdW.Parameters.Clear();
                            cmdW.Parameters.Add("@pFEntry", SqlDbType.VarChar).Value = "loanRePayNo";
                            cmdW.Parameters.Add("@pEntryValue", SqlDbType.VarChar, 25).Value = this.txtEntryNo2.Text.Trim();
                            cmdW.Parameters.Add("@pLocationId", SqlDbType.Int).Value = DbModule.loginLocationId;
                            cmdW.ExecuteNonQuery();
                        }

                        lbBool = true;
                    }
                    catch (Exception ex)
                    {
                        lbBool = false;
                        // Errors are sorted by text: "UQ" anywhere in the exception text is
                        // reported as a duplicate reference, "PK" as a duplicate source id, and
                        // anything else shows its message.
                        if (ex.ToString().Contains("UQ"))
                        {
                            lsMessage = "Duplicate Ref#: " + this.txtEntryNo2.Text + "\n [To Change this Sequence, Settings->Bill/Receipt No]\n [Also Ensure Logged into proper Location]";
                            if (MessageBox.Show(lsMessage + "\nContinue to Save?", "Duplicate Ref No!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                                llMsgId = 3;
                        }
                        else if (ex.ToString().Contains("PK"))
                        {
                            lsMessage = "Duplicate Internal Linking Id#: " + lsSrcId
                                + "\n [It seems Linking Table generates Id which exists in Sales Table]";
                            if (MessageBox.Show(lsMessage + "\nContinue to Save?", "Duplicate Entry!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                                llMsgId = 3;
                        }
                        else
                        {
                            MessageBox.Show(ex.Message.ToString());
                        }
                    }
                    if (lbBool)
                    {
                        // The refresh call passes the same sender, so btnLoanNoSearch2_Click reads
                        // only the source id and refreshes the grids instead of reloading the
                        // header and customer.
                        lTran.Commit();
                        MessageBox.Show("OK..");// Saving..
                        clearControls(false, true, true);
                        btnLoanNoSearch2_Click(sender, e);
                        this.btnAdd2.Enabled = false;
                        this.btnEdit2.Enabled = false;
                        break;
                    }
                    else
                    {
                        lTran.Rollback();
                        // A retry starts again from the id the save began with.
                        lsSrcId = (sender == this.btnAdd2 ? "0" : this.g31.Tag.ToString());
                    }
                    // This also runs after a rollback; a failed third attempt ends the loop with
                    // no further message.
                    llMsgId += 1; //Increment for the next attempt
                }
            }
            catch (Exception ex)
            {
                // Failures outside the attempt loop, such as an amount box that does not parse,
                // show their message and save nothing.
                MessageBox.Show(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Shared Leave handler for the four amount boxes. It rewrites the box that lost focus in
        /// fmtStr, turning empty text into zero, then calls findTotals2. A value that float.Parse
        /// rejects is left as typed and the totals are not recomputed, because the empty catch
        /// swallows the error.
        /// </summary>
        private void txtPrincipalPaid2_Leave(object sender, EventArgs e)
        {
            try
            {
                if (sender == this.txtPrincipalPaid2)
                {
                    this.txtPrincipalPaid2.Text = this.txtPrincipalPaid2.Text.Equals("") ? string.Format(fmtStr, 0) : string.Format(fmtStr, float.Parse(this.txtPrincipalPaid2.Text));
                }
                else if (sender == this.txtInterestPaid2)
                {
                    this.txtInterestPaid2.Text = this.txtInterestPaid2.Text.Equals("") ? string.Format(fmtStr, 0) : string.Format(fmtStr, float.Parse(this.txtInterestPaid2.Text));
                }
                else if (sender == this.txtNcPaid2)
                {
                    this.txtNcPaid2.Text = this.txtNcPaid2.Text.Equals("") ? string.Format(fmtStr, 0) : string.Format(fmtStr, float.Parse(this.txtNcPaid2.Text));
                }
                else if (sender == this.txtPayment2)
                {
                    this.txtPayment2.Text = this.txtPayment2.Text.Equals("") ? string.Format(fmtStr, 0) : string.Format(fmtStr, float.Parse(this.txtPayment2.Text));
                    // The formatted payment also replaces cell 6 of the current g21 row, the cell
                    // the save reads as principal paid.
                    this.g21.CurrentRow.Cells[6].Value = this.txtPayment2.Text;
                }
                findTotals2();
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Loads the clicked g21 row into the edit boxes and moves focus to txtPayment2. Header
        /// clicks (row -1) and clicks on the final grid row are ignored; a null cell throws, and
        /// the empty catch leaves the boxes partly filled.
        /// </summary>
        private void g21_CellClick(object sender, DataGridViewCellEventArgs e)      //Repayment
        {
            try
            {
                if (e.RowIndex >= 0 && e.RowIndex < this.g21.RowCount - 1) 
                {
                    this.txtSl2.Text = this.g21.CurrentRow.Cells[0].Value.ToString();
                    this.txtUcrNo2.Text = this.g21.CurrentRow.Cells[2].Value.ToString();
                    this.txtDue2.Text = this.g21.CurrentRow.Cells[3].Value.ToString();
                    this.txtPaid2.Text = this.g21.CurrentRow.Cells[4].Value.ToString();
                    this.txtInstalmemt2.Text = this.g21.CurrentRow.Cells[5].Value.ToString();
                    this.txtPayment2.Text = this.g21.CurrentRow.Cells[6].Value.ToString();
                    this.txtName2.Text = this.g21.CurrentRow.Cells[7].Value.ToString() + " Mob:" + this.g21.CurrentRow.Cells[8].Value.ToString();
                    this.txtPayment2.Focus();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Copies the raw text into cell 6 after every key release, so the grid follows typing
        /// before the Leave handler formats it.
        /// </summary>
        private void txtPayment2_KeyUp(object sender, KeyEventArgs e)
        {
            this.g21.CurrentRow.Cells[6].Value = this.txtPayment2.Text;
        }

        /// <summary>
        /// Shared KeyPress filter for the four amount boxes: digits, backspace (character 8) and
        /// one decimal point pass; any other key, or a second point when the text already has one,
        /// is marked handled and dropped.
        /// </summary>
        private void txtPrincipalPaid2_KeyPress(object sender, KeyPressEventArgs e)     //Checking for numeric key
        {
            try
            {
                if (sender == this.txtPrincipalPaid2)
                {
                    // Typing "1", ".", "5", "." gives "1.5"; the last point is dropped because the
                    // text already contains one.
                    if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 08 && Convert.ToString(e.KeyChar) != ".")
                    {
                        e.Handled = true;
                    }
                    else if (this.txtPrincipalPaid2.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".")
                    {
                        e.Handled = true;
                    }
                }
                else if (sender == this.txtInterestPaid2)
                {
                    if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 08 && Convert.ToString(e.KeyChar) != ".")
                    {
                        e.Handled = true;
                    }
                    else if (this.txtInterestPaid2.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".")
                    {
                        e.Handled = true;
                    }
                }
                else if (sender == this.txtNcPaid2)
                {
                    if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 08 && Convert.ToString(e.KeyChar) != ".")
                    {
                        e.Handled = true;
                    }
                    else if (this.txtNcPaid2.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".")
                    {
                        e.Handled = true;
                    }
                }
                else if (sender == this.txtPayment2)
                {
                    if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 08 && Convert.ToString(e.KeyChar) != ".")
                    {
                        e.Handled = true;
                    }
                    else if (this.txtPayment2.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".")
                    {
                        e.Handled = true;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private void txtPrincipalPaid2_Enter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens InterestSchemes as a modal dialog with Tag set to "gold"; linkLabel2 does the same
        /// with "mcfin". Any exception while opening is dropped.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                InterestSchemes objInterestSchemes = new InterestSchemes();
                objInterestSchemes.Tag = "gold";
                objInterestSchemes.ShowDialog();
            }
            catch (Exception)
            {
            }
        }

        private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                InterestSchemes objInterestSchemes = new InterestSchemes();
                objInterestSchemes.Tag = "mcfin";
                objInterestSchemes.ShowDialog();
            }
            catch (Exception)
            {
            }
        }
    }
}
