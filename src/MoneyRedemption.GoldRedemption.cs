/*
 * Saves a repayment or release against a gold loan, prints a receipt for it, fills in customer
 * details and controls typing in the payment boxes. The save handler validates the form, reads
 * account ids and the day's highest journal serial, then makes up to three tries inside one
 * transaction on DbModule.con. Each try writes a source row, a pledge payment row, up to four
 * journal rows and, for auto-numbered adds, the stored entry number. Reads go through cmdR and
 * writes through cmdW, and values travel between handlers on control Tags. The Enter, KeyPress and
 * Leave handlers clear zero amounts on focus, restrict input to decimals, reformat on exit and
 * then call findTotals.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Diagnostics;

namespace ValsaTor
{
    public partial class MoneyRedemption : System.Windows.Forms.Form
    {
        /// <summary>
        /// Serves both btnAdd and btnEdit, told apart by sender. Any early return leaves the
        /// database untouched, because the only writes happen inside the transaction loop further
        /// down. A failed float.Parse on an empty or non-numeric box throws to the outer catch,
        /// which shows the message and saves nothing.
        /// </summary>
        private void btnAddRedemption_Click(object sender, EventArgs e)
        {
            // sid, sidChg, sidInc and oldValues take the gold loan, service charge, interest
            // received and notice charge account ids from registryTable, and "0" marks an id that
            // is not configured. They stay "0" when the lookup block is skipped.
            string sid = "0", sidChg = "0", sidInc = "0", et = "", oldValues = "0";
            // oldValuePaid ends up holding the loan's srcId from pledgeMaster, and oldValDue the
            // service charge amount that gets posted.
            string oldValuePaid = "0", oldValDue = "0";
            SqlDataReader dr9 = null;
            int slNo = 0;
            // Passed as both the debit and the other account id of every journal row written
            // below.
            int slNoForCashTran = 1;
            // The check further down treats "0" as a bad system date, so this value must be read
            // before any validation uses it.
            string dateId = CModule.dateTimeId();
            // "0" asks add_edit_sources for a new source row. When editing, the id held in g13.Tag
            // is updated instead. It is replaced by the id the procedure returns.
            string pk = sender == btnAdd ? "0" : g13.Tag.ToString();
            // Cleared when the bill date and the computer date differ, and set again only if the
            // user confirms twice.
            bool ee = true;
            // Checks
            try
            {
                // Validation
                et = CModule.checkRefNoFormat(txtEntryNo.Text.Trim());
                // checkRefNoFormat returns "Y" when the format is accepted. Any other value is
                // itself the text shown to the user.
                if (!et.Equals("Y"))
                {
                    MessageBox.Show(et, "[Reference No " + txtEntryNo.Text.Trim() +
                        " is in Invalid FORMAT]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // Compared as floats, so "5000.00" due against "5000" paid counts as equal.
                if (float.Parse(txtPrincipalDue.Text) < float.Parse(txtPrincipalPaid.Text))
                {
                    MessageBox.Show("Principal Payment " + txtPrincipalPaid.Text +
                        " cannot be More than Principal Due", "[Invalid Data Entry!!]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (dateId.Equals("0"))
                {
                    MessageBox.Show("ERROR!! System Date is Incorrect", "Check Your Computer Date",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // The date text kept in lblTranDate.Tag must match the picker exactly. Otherwise
                // the due figures on screen may belong to another date.
                if (!lblTranDate.Tag.ToString().Equals(dtpTranDate.Text))
                {
                    et = "Transaction Date Changed, Click Search Again...  Otherwise Incorrect Calculations will Occur..";
                    MessageBox.Show(et, "[Invalid Data Entry!]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // TimeSpan.Days drops part days, so a gap shorter than 24 hours counts as the same
                // day.
                if ((dtpTranDate.Value - CModule.systemDate).Days != 0)
                {
                    et = "Your Computer Date [" + CModule.systemDate.ToShortDateString() + "] and Bill Date [" +
                        dtpTranDate.Text.Replace("-", "/") +
                        "] are Different.\nCheck, Whether Financial Year Changed [Month of March to April].";
                    ee = false;
                    // Two Yes answers in a row are needed. Answering No to either leaves ee false
                    // and the save stops with the message below.
                    if (MessageBox.Show(et + "\nAre You Sure to Save?", "[Different Computer Date & Bill Date!]",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        if (MessageBox.Show(et + "\nAre you Absolutely Sure to Save?", "[Different Computer Date & Bill Date!]",
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            ee = true;
                            // Turning off this form field also skips the later "Continue with
                            // Saving?" prompt, and it stays off for later saves made from this
                            // form.
                            askB4SavingHp = false;
                        }
                    }
                }
                if (!ee)
                {
                    MessageBox.Show("Not Saved.  If Financial Year Change Required, See Registration->Regn Settings",
                        "[Different Computer Date & Bill Date!]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // && binds tighter than ||, so this reads as (auto add with an empty ref) or (edit
                // with an empty ref).
                if (sender == btnAdd && chkAuto.Checked && txtEntryNo.Text.Equals("") || (sender == btnEdit &&
                    txtEntryNo.Text.Equals("")))
                {
                    MessageBox.Show("Repayment Ref# Missing.. [Solution: Close & Open this Page again]", "Ref# Missing Error!",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // Release must be ticked exactly when the principal is paid in full. For example,
                // due 5000 with 3000 paid and release ticked is refused. Due 5000 with 5000 paid
                // and release unticked is also refused.
                if (float.Parse(txtPrincipalDue.Text) > float.Parse(txtPrincipalPaid.Text) && chkRelease.Checked)
                {
                    et = "Principal Amount not Paid in Full, Pledged Items cannot be Released..[Solution: Remove Tick against Release]";
                    MessageBox.Show(et, "[Invalid Data Entry!]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                else if (float.Parse(txtPrincipalDue.Text) == float.Parse(txtPrincipalPaid.Text) && !chkRelease.Checked)
                {
                    et = "Principal Amount Paid in Full, Pledged Items must be Released & Loan be Disposed off.. [Solution: Put Tick against Release]";
                    MessageBox.Show(et, "[Invalid Data Entry!]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // Only a gap of more than one day is refused. For example, a transaction on the
                // 10th allows interest paid up to the 9th (gap 1) but refuses the 8th (gap 2).
                // Same-day or later interest dates give 0 or less and pass.
                TimeSpan intGap = dtpTranDate.Value - dtpIntDate.Value;
                if (intGap.Days > 1)
                {
                    et = "[Interest Paid Upto] can only be the Previous Date of [Transaction Date]..[Solution: Make Just One Day before]";
                    MessageBox.Show(et, "[Invalid Data Entry!]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // Account ids are looked up only when money is taken or items are released.
                // Otherwise they stay "0" and the journal steps rely on their amounts being zero.
                if (float.Parse(lblNetTotal.Text) > 0 || chkRelease.Checked)
                {
                    try
                    {
                        sid = DbModule.getSingleFieldT("registryTable", "entryvalue",
                            "fentry='goldLoanAccId'");
                        sidChg = DbModule.getSingleFieldT("registryTable", "entryvalue",
                            "fentry='loanSvcChgAccId'");
                        sidInc = DbModule.getSingleFieldT("registryTable", "entryvalue",
                            "fentry='InterestReceivedAccId'");
                        oldValues = DbModule.getSingleFieldT("registryTable", "entryvalue",
                            "fentry='noticeChargeAccId'");
                        ///////////Add On.. Generating Bill/Journal No
                        cmdR.CommandText = "max_slNo_on_tranDate";
                        cmdR.Parameters.Clear();
                        // The procedure returns the current highest journal serial for the date.
                        // Entries below number on from it, so it must be read before any journal
                        // row is written.
                        cmdR.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value =
                                dtpTranDate.Value.ToLongDateString();
                        // If no row comes back, slNo stays 0 and the first journal row gets 0. A
                        // NULL column gives an empty string, and int.Parse then throws into the
                        // catch below.
                        dr9 = cmdR.ExecuteReader();
                        if (dr9.Read())
                        {
                            slNo = int.Parse(dr9["slNo"].ToString()) + 1;
                        }
                        dr9.Close();
                        /////////// Finalizing Loan Source Id
                        oldValuePaid = DbModule.getSingleFieldT("pledgeMaster",
                                "srcId", "entryNo='" + txtLoanNo.Text.Trim().Replace("'", "''") + "'");
                        // Various Checks
                        if (sid.Equals("0"))
                        {
                            MessageBox.Show("Refer to Voucher Entries->A/c Settings->Select Correct A/c Name..",
                                "Incorrect Gold Loan A/c Name", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        if (sidChg.Equals("0") && float.Parse(txtSvcCharges.Text) > 0 && !chkCollectSvc.Checked)
                        {
                            MessageBox.Show("Refer to Voucher Entries->A/c Settings->Select Correct A/c Name..",
                                "Incorrect Service Charges A/c Name", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        if (sidInc.Equals("0") && float.Parse(txtInterestPaid.Text) > 0)
                        {
                            MessageBox.Show("Refer to Voucher Entries->A/c Settings->Select Correct A/c Name..",
                                "Incorrect Interest Received A/c Name", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        if (oldValues.Equals("0") && float.Parse(txtNcDue.Text) > 0)
                        {
                            MessageBox.Show("Refer to Voucher Entries->A/c Settings->Select Correct A/c Name..",
                                "Incorrect Notice Charges A/c Name", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }
                    catch (Exception ee1)
                    {
                        MessageBox.Show(ee1.Message.ToString());
                        return;
                    }
                }
                // Skipped once the date-mismatch confirmation has turned askB4SavingHp off.
                if (askB4SavingHp)
                {
                    if (MessageBox.Show("Continue with Saving?",
                        "Repayment Details", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        return;
                    }
                }
                // mm counts tries, up to three. The catch sets mm to 3 when the user declines to
                // continue, so the mm++ at the loop's end makes it 4 and stops the loop.
                int mm = 1;
                bool allOk = false;
                SqlTransaction tn;
                while (mm <= 3 && !allOk)
                {
                    if (sender == btnAdd && chkAuto.Checked)
                    {
                        // Asked for again on each try, so a retry after a duplicate error uses
                        // whatever number getEntryNo gives back at that point.
                        txtEntryNo.Text = DbModule.getEntryNo("loanRePayNo", DbModule.loginLocationId);
                        // Double Check
                        if (txtEntryNo.Text.Equals(""))
                        {
                            MessageBox.Show("Loan Ref# not generated.. [Solution: Type a Ref#, then Remove Tick against Auto]"
                                , "Auto Generation Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }
                    // Auto Is Completed
                    tn = DbModule.con.BeginTransaction();
                    cmdW.Transaction = tn;
                    try
                    {
                        // The release or part-payment prefix goes into the source's entry number,
                        // while the pledge payment row stores the bare reference.
                        et = chkRelease.Checked ? "Release#:" : "Part Pmt#:";
                        cmdW.CommandText = "add_edit_sources";
                        cmdW.Parameters.Clear();
                        cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = pk;
                        cmdW.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = et + txtEntryNo.Text.Trim();
                        cmdW.Parameters.Add("@pEntryNo2", SqlDbType.VarChar).Value =
                            "Loan#:" + txtLoanNo.Text + " [" + txtLoanNo.Tag.ToString() + "," +
                            lblCustDetails.Tag.ToString() + "]";
                        cmdW.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value =
                            dtpTranDate.Value.ToLongDateString();
                        cmdW.Parameters.Add("@pLocationId", SqlDbType.Int).Value = DbModule.loginLocationId;
                        // From here on pk is the returned source id, and the pledge payment row
                        // and each journal row link to it.
                        pk = cmdW.ExecuteScalar().ToString();
                        // Svc charges
                        oldValDue = !chkCollectSvc.Checked && float.Parse(lblNetTotal.Text) > 0 ? txtSvcCharges.Text : "0";
                        // Pledge
                        cmdW.CommandText = "add_edit_pledgePayment";
                        cmdW.Parameters.Clear();
                        cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = pk;
                        cmdW.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = txtEntryNo.Text.Trim();
                        cmdW.Parameters.Add("@pPaymentDate", SqlDbType.SmallDateTime).Value =
                            dtpIntDate.Value.ToLongDateString();
                        // Empty amount boxes are sent as "0". The text values are then converted
                        // to the Float parameters when the command runs.
                        cmdW.Parameters.Add("@pPaymenttime", SqlDbType.Float).Value = CModule.getNow();
                        cmdW.Parameters.Add("@pPrincipalDue", SqlDbType.Float).Value = 
                            txtPrincipalDue.Text == "" ? "0" : txtPrincipalDue.Text;
                        cmdW.Parameters.Add("@pPrincipalPaid", SqlDbType.Float).Value =
                            txtPrincipalPaid.Text == "" ? "0" : txtPrincipalPaid.Text;
                        cmdW.Parameters.Add("@pInterestDue", SqlDbType.Float).Value =
                            txtInterestDue.Text == "" ? "0" : txtInterestDue.Text;
                        cmdW.Parameters.Add("@pInterestPaid", SqlDbType.Float).Value =
                            txtInterestPaid.Text == "" ? "0" : txtInterestPaid.Text;
                        cmdW.Parameters.Add("@pExpenseDue", SqlDbType.Float).Value =
                            txtNcDue.Text == "" ? "0" : txtNcDue.Text;
                        cmdW.Parameters.Add("@pExpensePaid", SqlDbType.Float).Value =
                            txtNcPaid.Text == "" ? "0" : txtNcPaid.Text;
                        cmdW.Parameters.Add("@pSvcCharges", SqlDbType.Float).Value = oldValDue;
                        // The rounding amount is read from btnAdd.Tag, and the same value is
                        // printed on the receipt as "Rounded Off".
                        cmdW.Parameters.Add("@pRounded", SqlDbType.Float).Value = btnAdd.Tag.ToString();
                        cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                        cmdW.Parameters.Add("@pLmyDateId", SqlDbType.Int).Value = dateId;
                        cmdW.Parameters.Add("@pStatus", SqlDbType.VarChar).Value =
                            chkRelease.Checked ? "Disposed" : "Being Repaid";
                        cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                        // Links the payment to the loan's own source row. It stays "0" when the
                        // lookup block was skipped.
                        cmdW.Parameters.Add("@pLoanSrcId", SqlDbType.Int).Value = oldValuePaid;
                        cmdW.Parameters.Add("@pRemarks", SqlDbType.VarChar).Value =
                            txtRemarks.Text.Equals("") ? "NA" : txtRemarks.Text;
                        cmdW.Parameters.Add("@pDisposed", SqlDbType.VarChar).Value = chkRelease.Checked ? "Y" : "N";
                        cmdW.Parameters.Add("@pXtraIncDue", SqlDbType.Float).Value =
                            txtXtraNcomeDue.Text == "" ? "0" : txtXtraNcomeDue.Text;
                        cmdW.Parameters.Add("@pXtraIncPaid", SqlDbType.Float).Value =
                            txtXtraNcomePaid.Text == "" ? "0" : txtXtraNcomePaid.Text;
                        // The interest rate rides on txtInterestPaid.Tag, and btnClear resets it
                        // to "0".
                        cmdW.Parameters.Add("@pInterestRate", SqlDbType.Float).Value =
                            txtInterestPaid.Tag.ToString().Equals("") ? "0" : txtInterestPaid.Tag.ToString();
                        cmdW.Parameters.Add("@pTranDate", SqlDbType.SmallDateTime).Value = dtpTranDate.Value.ToLongDateString();
                        // Tells the procedure whether this is a new payment ("Y", btnAdd) or an
                        // edit ("N").
                        cmdW.Parameters.Add("@pAdd", SqlDbType.Char, 1).Value = sender == btnAdd ? "Y" : "N";
                        cmdW.ExecuteNonQuery();
                        // Journal
                        // Add Journal for Principal Amount
                        cmdW.CommandText = "add_edit_journal";
                        cmdW.Parameters.Clear();
                        // The steps below set parameters by position: 2 is the credit account, 4
                        // the amount and 5 the serial. Adding or reordering parameters here would
                        // send values to the wrong ones.
                        cmdW.Parameters.Add("@pJournalId", SqlDbType.Int).Value = 0;
                        cmdW.Parameters.Add("@pDebitAccId", SqlDbType.Int).Value = slNoForCashTran;
                        cmdW.Parameters.Add("@pCreditAccId", SqlDbType.Int);
                        cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = pk;
                        cmdW.Parameters.Add("@pAmount", SqlDbType.Float);
                        cmdW.Parameters.Add("@pSlNo", SqlDbType.Int);
                        cmdW.Parameters.Add("@pUsarId", SqlDbType.Int).Value = DbModule.loginUserId;
                        cmdW.Parameters.Add("@pLocationId", SqlDbType.Int).Value = DbModule.loginLocationId;
                        cmdW.Parameters.Add("@pOtherAccId", SqlDbType.Int).Value = slNoForCashTran;
                        // A fresh date-time id is taken here, not the dateId read at the start of
                        // the save.
                        cmdW.Parameters.Add("@pLmyDateId", SqlDbType.Int).Value = CModule.dateTimeId();
                        cmdW.Parameters.Add("@pFirmId", SqlDbType.SmallInt).Value = 0;
                        cmdW.Parameters.Add("@pSubFirmId", SqlDbType.SmallInt).Value = 0;
                        if (float.Parse(txtPrincipalPaid.Text) > 0)
                        {
                            // Each posted amount is credited to its own account, with the same
                            // debit account id on every row.
                            cmdW.Parameters[2].Value = sid;
                            cmdW.Parameters[4].Value = txtPrincipalPaid.Text;
                            // The first row posted takes the serial after the day's highest,
                            // and each later row adds one. For example, with a highest serial of
                            // 6 and all four amounts posted, the rows get 7, 8, 9 and 10. With no
                            // principal paid, the notice charge gets 8.
                            cmdW.Parameters[5].Value = slNo;
                            cmdW.ExecuteNonQuery();
                        }
                        // Notice Charge
                        if (float.Parse(txtNcPaid.Text) > 0)
                        {
                            cmdW.Parameters[2].Value = oldValues;
                            cmdW.Parameters[4].Value = txtNcPaid.Text;
                            // slNo goes up before each later row, so serials stay consecutive
                            // whichever amounts are posted.
                            slNo++;
                            cmdW.Parameters[5].Value = slNo;
                            cmdW.ExecuteNonQuery();
                        }
                        // Add Journal for Interest & Svc Charges
                        if (float.Parse(txtInterestPaid.Text) > 0)
                        {
                            cmdW.Parameters[2].Value = sidInc;
                            cmdW.Parameters[4].Value = txtInterestPaid.Text;
                            slNo++;
                            cmdW.Parameters[5].Value = slNo;
                            cmdW.ExecuteNonQuery();
                        }
                        // oldValDue is already "0" when chkCollectSvc is ticked, so this row is
                        // posted only for service charges taken in this payment.
                        if (float.Parse(oldValDue) > 0 && !chkCollectSvc.Checked)
                        {
                            cmdW.Parameters[2].Value = sidChg;
                            cmdW.Parameters[4].Value = oldValDue;
                            slNo++;
                            cmdW.Parameters[5].Value = slNo;
                            cmdW.ExecuteNonQuery();
                        }
                        // The stored sequence for auto-numbered adds is moved on inside the same
                        // transaction, so a rolled-back try leaves it unchanged.
                        if (sender == btnAdd && chkAuto.Checked)
                        {
                            cmdW.CommandText = "update_entryNo_on_locationId";
                            cmdW.Parameters.Clear();
                            cmdW.Parameters.Add("@pFEntry", SqlDbType.VarChar).Value = "loanRePayNo";
                            cmdW.Parameters.Add("@pEntryValue", SqlDbType.VarChar, 25).Value = txtEntryNo.Text.Trim();
                            cmdW.Parameters.Add("@pLocationId", SqlDbType.Int).Value = DbModule.loginLocationId;
                            cmdW.ExecuteNonQuery();
                        }
                        allOk = true;
                    }
                    catch (Exception ee1)
                    {
                        allOk = false;
                        // The error is sorted by searching its full text, stack trace included,
                        // for "UQ" (duplicate reference) or "PK" (duplicate linking id).
                        if (ee1.ToString().Contains("UQ"))
                        {
                            et = "Duplicate Ref#: " + txtEntryNo.Text + "\n [To Change this Sequence, Settings->Bill/Receipt No]\n [Also Ensure Logged into proper Location]";
                            if (MessageBox.Show(et + "\nContinue to Save?"
                                , "Duplicate Ref No!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                            {
                                // Declining ends the loop. Accepting leads to a rollback and
                                // another try, as long as fewer than three have been made.
                                mm = 3;
                            }
                        }
                        else if (ee1.ToString().Contains("PK"))
                        {
                            et = "Duplicate Internal Linking Id#: " + pk +
                                "\n [It seems Linking Table generates Id which exists in Sales Table]";
                            if (MessageBox.Show(et + "\nContinue to Save?"
                                , "Duplicate Entry!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                            {
                                mm = 3;
                            }
                        }
                        else
                        {
                            // Other errors show their message but do not change mm, so the loop
                            // still rolls back and tries again up to three times.
                            MessageBox.Show(ee1.Message.ToString());
                        }
                    }
                    if (allOk)
                    {
                        // Commit
                        et = chkRelease.Checked ? "[Pldged Items Released]" : "[Part Payment Made]";
                        tn.Commit();
                        MessageBox.Show("OK.." + et, "[Loan Redemption]", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        lblStatus.Text = chkRelease.Checked ? "Disposed" : "Being Repaid";
                        // When opened for repledging, a release returns the loan tag, source id,
                        // net total and "Released" through its Tag, separated by semicolons, and
                        // closes.
                        if (this.Tag.ToString().Contains("goldrepledge") && chkRelease.Checked)
                        {
                            // Example of the returned text: loan tag C12, source id 45 and net
                            // total 5200.00 give "C12;45;5200.00;Released".
                            this.Tag = txtLoanNo.Tag.ToString() + ";" + oldValuePaid + ";" + lblNetTotal.Text + ";Released";
                            Close();
                        }
                        // After the commit the form is refreshed from the database using the
                        // loan's source id, and both buttons are disabled so the same entry cannot
                        // be saved twice.
                        clearControls(false, true, false, true);
                        showRepaymentDetails(oldValuePaid);
                        // Button State
                        btnAdd.Enabled = false;
                        btnEdit.Enabled = false;
                        break;
                    }
                    else
                    {
                        // The rollback undoes the source row and any journal rows written in the
                        // failed attempt, so a retry starts again from the id the save began with.
                        tn.Rollback();
                        // Puts back the id the save started with, so an add retries as a new
                        // source row instead of reusing the id from the rolled-back try.
                        pk = sender == btnAdd ? "0" : g13.Tag.ToString();
                    }
                    mm++;
                }
            }
            catch (Exception ee1)
            {
                MessageBox.Show(ee1.Message.ToString());
            }
        }

        /// <summary>
        /// Resets the form for a new entry. The loan number box is given the text held in
        /// lblLoanNo.Tag, with the caret placed after its first two characters. The interest rate
        /// tag is set back to "0". Errors are ignored.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            try
            {
                clearControls(true, true, true, true);
                dtpTranDate.Text = CModule.systemDate.ToShortDateString();
                txtEntryNo.ReadOnly = false;
                txtLoanNo.Text = lblLoanNo.Tag.ToString();
                txtLoanNo.SelectionStart = 2;
                txtLoanNo.Focus();
                txtInterestPaid.Tag = "0";
            }
            catch (Exception ee1)
            {
            }
        }

        /// <summary>
        /// Builds the receipt as a text file under the folder stored as printingMedia, then runs
        /// pbat.bat. The reset and compressed characters are put at the start of lines to choose
        /// the print style for each line.
        /// </summary>
        private void btnPrintRepay_Click(object sender, EventArgs e)
        {
            string reset;
            reset = ((char)14).ToString();
            string compressed;
            compressed = ((char)15).ToString();
            string companyName = ""; string secondLine = ""; string thirdLine = ""; string unwanted = "NA"; string newArrival = "NA";
            string media; string userName; string topBottomHeader = "";
            StreamWriter streamWriter = null;
            FileStream fileStream = null;
            
            // Fetch Details
            try
            {
                media = DbModule.getSingleFieldT("registryTable", "entryValue", "fEntry='printingMedia'");
                // media is joined straight onto the file name, so it must end with a path
                // separator to point inside the folder. FileMode.Create overwrites the file left
                // by the previous print.
                fileStream = new FileStream(media + "printOutDoc.prn", FileMode.Create);
                streamWriter = new StreamWriter(fileStream);
            }
            catch (Exception ee1)
            {
                // A failure to open the file stops the print here, before the main try. Because of
                // this, the finally block below only runs with both streams open.
                MessageBox.Show(ee1.ToString().Contains("privilege") ? "Avoid C Drive as Printing Media.." : ee1.ToString());
                return;
            }
            // Layout settings come from registryTable as whole numbers. A missing or non-numeric
            // value throws, and the print is quietly dropped.
            int topEmptyLines = 0; int bottomEmptyLines = 0; int printHeader = 0; int linesBetweenHeaderBody = 0;
            
            try
            {
                /////////// topEmptyLines
                topEmptyLines = int.Parse(DbModule.getSingleFieldT("registryTable", "entryValue",
                        "fEntry='pullPaperDown'"));
                bottomEmptyLines = int.Parse(DbModule.getSingleFieldT("registryTable", "entryValue",
                        "fEntry='pushPaperUp'"));
                /////////// printHeader - blob=0 means not printing
                printHeader = int.Parse(DbModule.getSingleFieldT("registryTable", "entryValue",
                        "fEntry='printHeader'"));
                /////////// linesBetweenHeaderBody
                linesBetweenHeaderBody = int.Parse(DbModule.getSingleFieldT("registryTable", "entryValue",
                        "fEntry='linesBetweenHeaderBody'"));
                int leftMargin = int.Parse(DbModule.getSingleFieldT("registryTable", "entryValue",
                        "fEntry='leftMargin'"));
                string loanName = DbModule.getSingleFieldT("registryTable", "entryValue",
                        "fEntry='loanName'");
                // The company header is fetched and printed only when printHeader is exactly 1.
                if (printHeader == 1)
                {
                    companyName = DbModule.getSingleFieldT("companyTable", "entryValue", "fEntry='companyName'");
                    // PrincipalName
                    string principalName = DbModule.getSingleFieldT("companyTable", "entryValue", "fEntry='DealerName'");
                    secondLine = DbModule.getSingleFieldT("companyTable", "entryValue", "fEntry='secondLine'");
                    thirdLine = DbModule.getSingleFieldT("companyTable", "entryValue", "fEntry='thirdLine'");
                }
                // "NA" means no message, so the greeting and new-arrival lines are printed only
                // when the stored text is something else.
                unwanted = DbModule.getSingleFieldT("miselanias", "entryValue", "entries='greetings'");
                newArrival = DbModule.getSingleFieldT("miselanias", "entryValue", "entries='newArrival'");
                userName = DbModule.getSingleFieldT("users", "usar", "userId=" + DbModule.loginUserId);
                // Adjust Paper in the New_MATRIX_PRINTER
                for (int mm = 1; mm <= topEmptyLines; mm++)
                {
                    // One identical control line is written for each top empty line set in
                    // registryTable.
                    streamWriter.WriteLine(((char)27).ToString() + "j" + ((char)72).ToString());
                }
                streamWriter.WriteLine("");
                if (printHeader == 1)
                {
                    // Lines starting with reset are formatted to 46 characters and compressed
                    // lines to 92, and every line is shifted right by leftMargin spaces.
                    streamWriter.WriteLine(reset + new string(' ', leftMargin) + CModule.acc(companyName, 46)); // 46 Chars for Paper Length 9
                    streamWriter.WriteLine(compressed + new string(' ', leftMargin) + CModule.acc(secondLine, 92));
                    streamWriter.WriteLine(compressed + new string(' ', leftMargin) + CModule.acc(thirdLine, 92));
                    topBottomHeader = new string('-', 92);
                    streamWriter.WriteLine(compressed + new string(' ', leftMargin) + topBottomHeader);
                }
                // linesBetween
                for (int mm = 1; mm <= linesBetweenHeaderBody; mm++)
                {
                    streamWriter.WriteLine("");
                }
                /////////// Repayment
                streamWriter.WriteLine(reset + new string(' ', leftMargin) + CModule.acc(loanName + (chkRelease.Checked ? " - RELEASE" : " - PART PAYMENT"), 46));
                streamWriter.WriteLine(compressed + new string(' ', leftMargin) + CModule.Ljj("Ref#: " + txtEntryNo.Text.Trim() + "   Date: " + dtpTranDate.Text, 46) +
                    "Loan#: " + txtLoanNo.Text.Trim());
                streamWriter.WriteLine(compressed + new string(' ', leftMargin) + CModule.Ljj("Customer: [" + txtLoanNo.Tag.ToString() + "] " + lblCustDetails.Tag.ToString(), 46) +
                    "Interest Paid Upto: " + dtpIntDate.Text);
                streamWriter.WriteLine(compressed + new string(' ', leftMargin) + CModule.Ljj("", 30) + CModule.rjj("Due", 15) + CModule.rjj("Paid", 15));
                // Each row holds a label, a due amount and a paid amount. For example, principal
                // due 5000 and paid 3000 print a balance of 2000 formatted with fmtStr. Service
                // charges print as zero when chkCollectSvc is ticked, matching what the save
                // posts.
                string[,] amounts = { { "Principal", txtPrincipalDue.Text, txtPrincipalPaid.Text }, { "Interest", txtInterestDue.Text, txtInterestPaid.Text },
                    { "Notice Charges", txtNcDue.Text, txtNcPaid.Text }, { "Extra Income", txtXtraNcomeDue.Text, txtXtraNcomePaid.Text },
                    { "Service Charges", "", chkCollectSvc.Checked ? string.Format(fmtStr, 0) : txtSvcCharges.Text }, { "Rounded Off", "", btnAdd.Tag.ToString() },
                    { "Net Total", "", lblNetTotal.Text },
                    { "Principal Balance", "", string.Format(fmtStr, float.Parse(txtPrincipalDue.Text) - float.Parse(txtPrincipalPaid.Text)) } };
                // Labels take 30 characters and each amount column 15, so the table fills 60 of
                // the 92 compressed columns.
                for (int mm = 0; mm < amounts.GetLength(0); mm++)
                {
                    streamWriter.WriteLine(compressed + new string(' ', leftMargin) + CModule.Ljj(amounts[mm, 0], 30) + CModule.rjj(amounts[mm, 1], 15) +
                        CModule.rjj(amounts[mm, 2], 15));
                }
                streamWriter.WriteLine(""); streamWriter.WriteLine("");
                streamWriter.WriteLine(compressed + new string(' ', leftMargin) + topBottomHeader);
                streamWriter.WriteLine("");
                streamWriter.WriteLine(compressed + new string(' ', leftMargin) + topBottomHeader);
                // Signature
                streamWriter.WriteLine(""); streamWriter.WriteLine(""); streamWriter.WriteLine(""); streamWriter.WriteLine("");
                streamWriter.WriteLine(DbModule.spc(0, 75) + "Authorised Signatory");
                topBottomHeader = new string('-', 92);
                streamWriter.WriteLine(compressed + new string(' ', leftMargin) + topBottomHeader);
                // "Taken By" follows a 63-character left column and shows the name of the
                // logged-in user.
                topBottomHeader = CModule.Ljj("E & OE",63) + "Taken By: " + userName;
                streamWriter.WriteLine(compressed + new string(' ', leftMargin) + topBottomHeader);
                streamWriter.WriteLine("");
                streamWriter.WriteLine("");
                // Notice Messages
                if (unwanted != "NA")
                {
                    streamWriter.WriteLine(reset + new string(' ', leftMargin) + CModule.acc(unwanted, 46));
                    streamWriter.WriteLine("");
                }
                if (newArrival != "NA")
                {
                    streamWriter.WriteLine(reset + new string(' ', leftMargin) + CModule.acc(newArrival, 46));
                    streamWriter.WriteLine("");
                }
                // Forwarding Space before Closing
                for (int mm = 1; mm <= bottomEmptyLines; mm++)
                {
                    streamWriter.WriteLine("");
                }
                // Send to Printer, once the file holds every line
                streamWriter.Flush();
                // The batch file is started while the writer is still open. The streams are closed
                // only in finally, after this call returns.
                Process.Start("pbat.bat");
            }
            catch (Exception ee1)
            {
            }
            finally
            {
                // Writer then stream are closed whether or not printing failed. Any error inside
                // the print try is ignored.
                streamWriter.Close();
                fileStream.Close();
            }
        }
        /// <summary>
        /// Runs only after formLoaded is set, and looks up the customer number held in
        /// txtLoanNo.Tag. If no row matches, the label keeps its earlier text, and errors are
        /// ignored.
        /// </summary>
        private void cmbUcrNo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (formLoaded)
            {
                try
                {
                    // Customer Details
                    cmdR.CommandText = "get_customerMaster_on_custNo";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pUcrNo", SqlDbType.VarChar, 25).Value = txtLoanNo.Tag.ToString();
                    SqlDataReader dr13 = cmdR.ExecuteReader();
                    if (dr13.Read())
                    {
                        // The label is built on three lines: name, then address and place, then
                        // post office, city and the remaining details.
                        lblCustDetails.Text = dr13["fname"].ToString() + "\n" +
                                dr13["adress"].ToString() + "," + dr13["place"].ToString() + "\n" +
                                dr13["postOffice"].ToString() + "," + dr13["city"].ToString() +
                                ", Mob:" + dr13["mobileNo"].ToString() +
                                ", ID Proof:" + dr13["proof"].ToString() +
                                ", Job:" + dr13["job"].ToString() +
                                ", Status:" + dr13["fstatus"].ToString() +
                                ", Remarks:" + dr13["remarks"].ToString();
                    }
                    dr13.Close();
                }
                catch (Exception ex)
                {
                }
            }
        }
        private void txtOrnament_Enter(object sender, EventArgs e)
        {
        }

        private void txtOrnament_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void txtOrnament_KeyUp(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// One shared handler for the payment boxes. Enter moves focus through service charges,
        /// principal, interest and notice charges, then to extra income when tabXtraNcome.Tag is
        /// "1", or else to btnAdd.
        /// </summary>
        private void txtQty_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == (char)13)
                {
                    if (sender == txtSvcCharges)
                    {
                        txtPrincipalPaid.Focus();
                    }
                    else if (sender == txtPrincipalPaid)
                    {
                        txtInterestPaid.Focus();
                    }
                    else if (sender == txtInterestPaid)
                    {
                        txtNcPaid.Focus();
                    }
                    else if (sender == txtNcPaid)
                    {
                        // "1" in the tab's Tag marks extra income as in use. Any other value skips
                        // that box.
                        if (tabXtraNcome.Tag.ToString().Equals("1"))
                        {
                            txtXtraNcomePaid.Focus();
                        }
                        else
                        {
                            btnAdd.Focus();
                        }
                    }
                    else if (sender == txtXtraNcomePaid)
                    {
                        btnAdd.Focus();
                    }
                }
                else
                {
                    // Allow only digits, backspace and a single decimal point
                    if (sender == txtPrincipalPaid)
                    {
                        if (!Char.IsDigit(e.KeyChar) && e.KeyChar != (char)8 && Convert.ToString(e.KeyChar) != ".")
                        {
                            e.Handled = true;
                        }
                        else if (txtPrincipalPaid.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".")
                        {
                            e.Handled = true;
                        }
                    }
                    else if (sender == txtInterestPaid)
                    {
                        if (!Char.IsDigit(e.KeyChar) && e.KeyChar != (char)8 && Convert.ToString(e.KeyChar) != ".")
                        {
                            e.Handled = true;
                        }
                        else if (txtInterestPaid.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".")
                        {
                            e.Handled = true;
                        }
                    }
                    else if (sender == txtNcPaid)
                    {
                        if (!Char.IsDigit(e.KeyChar) && e.KeyChar != (char)8 && Convert.ToString(e.KeyChar) != ".")
                        {
                            e.Handled = true;
                        }
                        else if (txtNcPaid.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".")
                        {
                            e.Handled = true;
                        }
                    }
                    else if (sender == txtXtraNcomePaid)
                    {
                        if (!Char.IsDigit(e.KeyChar) && e.KeyChar != (char)8 && Convert.ToString(e.KeyChar) != ".")
                        {
                            e.Handled = true;
                        }
                        else if (txtXtraNcomePaid.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".")
                        {
                            e.Handled = true;
                        }
                    }
                    else if (sender == txtSvcCharges)
                    {
                        if (!Char.IsDigit(e.KeyChar) && e.KeyChar != (char)8 && Convert.ToString(e.KeyChar) != ".")
                        {
                            e.Handled = true;
                        }
                        else if (txtSvcCharges.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".")
                        {
                            e.Handled = true;
                        }
                    }
                }
            }
            catch (Exception ee1)
            {
            }
        }

        /// <summary>
        /// Shared Leave handler. An empty box becomes a formatted zero, and any other text is
        /// parsed and reformatted with fmtStr. findTotals then runs, but only if parsing succeeded,
        /// because a bad value throws past it and the error is ignored.
        /// </summary>
        private void txtPrincipalPaid_Leave(object sender, EventArgs e)
        {
            try
            {
                if (sender == txtPrincipalPaid)
                {
                    if (txtPrincipalPaid.Text.Equals(""))
                    {
                        txtPrincipalPaid.Text = string.Format(fmtStr, 0);
                    }
                    else
                    {
                        txtPrincipalPaid.Text = string.Format(fmtStr, float.Parse(txtPrincipalPaid.Text));
                    }
                }
                else if (sender == txtInterestPaid)
                {
                    if (txtInterestPaid.Text.Equals(""))
                    {
                        txtInterestPaid.Text = string.Format(fmtStr, 0);
                    }
                    else
                    {
                        txtInterestPaid.Text = string.Format(fmtStr, float.Parse(txtInterestPaid.Text));
                    }
                }
                else if (sender == txtNcPaid)
                {
                    if (txtNcPaid.Text.Equals(""))
                    {
                        txtNcPaid.Text = string.Format(fmtStr, 0);
                    }
                    else
                    {
                        txtNcPaid.Text = string.Format(fmtStr, float.Parse(txtNcPaid.Text));
                    }
                }
                else if (sender == txtXtraNcomePaid)
                {
                    if (txtXtraNcomePaid.Text.Equals(""))
                    {
                        txtXtraNcomePaid.Text = string.Format(fmtStr, 0);
                    }
                    else
                    {
                        txtXtraNcomePaid.Text = string.Format(fmtStr, float.Parse(txtXtraNcomePaid.Text));
                    }
                }
                else if (sender == txtSvcCharges)
                {
                    if (txtSvcCharges.Text.Equals(""))
                    {
                        txtSvcCharges.Text = string.Format(fmtStr, 0);
                    }
                    else
                    {
                        txtSvcCharges.Text = string.Format(fmtStr, float.Parse(txtSvcCharges.Text));
                    }
                }
            findTotals();
            }
            catch (Exception ee1)
            {
            }
        }

        /// <summary>
        /// Clears a box whose value is zero when it gains focus, so typing starts fresh. The Leave
        /// handler writes the zero back if nothing is typed, and non-numeric text throws and is
        /// ignored.
        /// </summary>
        private void txtPrincipalPaid_Enter(object sender, EventArgs e)
        {
            try
            {
                if (sender == txtPrincipalPaid)
                {
                    if (float.Parse(txtPrincipalPaid.Text) == 0)
                    {
                        txtPrincipalPaid.Text = "";
                    }
                }
                else if (sender == txtInterestPaid)
                {
                    if (float.Parse(txtInterestPaid.Text) == 0)
                    {
                        txtInterestPaid.Text = "";
                    }
                }
                else if (sender == txtNcPaid)
                {
                    if (float.Parse(txtNcPaid.Text) == 0)
                    {
                        txtNcPaid.Text = "";
                    }
                }
                else if (sender == txtSvcCharges)
                {
                    if (float.Parse(txtSvcCharges.Text) == 0)
                    {
                        txtSvcCharges.Text = "";
                    }
                }
                else if (sender == txtXtraNcomePaid)
                {
                    if (float.Parse(txtXtraNcomePaid.Text) == 0)
                    {
                        txtXtraNcomePaid.Text = "";
                    }
                }
            }
            catch (Exception ee1)
            {
            }
        }
    }
}
