/*
 * Runs one tab of a Windows Forms money-lending screen, plus a customer search used by another
 * tab. A loan is saved through stored procedures inside one SQL transaction, with up to three
 * attempts. Choosing a customer number loads that customer's details and photo. A loan can be
 * reloaded by its reference for editing, and choosing a scheme fills in the amounts. The
 * formLoaded flag switches the selection handlers on and off while code sets controls. Control
 * Tags carry ids between handlers; for example, txtEntryNo3.Tag holds the loan's source id, or "0"
 * for a new loan. Reads go through cmdR, writes through cmdW and the search query through cmdT.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;

namespace ValsaTor
{
    public partial class MoneyLending : Form
    {
        /// <summary>
        /// Both adding and editing run through this handler; the sender is compared with btnAdd3
        /// and btnEdit3 to tell which one it is. It runs every check first and then tries the save
        /// up to three times, rolling back any attempt that fails.
        /// </summary>
        private void btnAdd3_Click(object sender, EventArgs e)
        {
            // A new loan sends source id "0". An edit sends the srcId that btnSearch3_Click stored
            // in txtEntryNo3.Tag.
            string refId = sender == btnAdd3 ? "0" : txtEntryNo3.Tag.ToString();
            string advanceAccId = txtAdvance2.Tag.ToString();
            int voucherSlNo = 0, voucherTypeId = 1;
            bool dateConfirm = true;
            // A returned "0" is treated as a bad computer date, and the handler stops before
            // anything is checked or saved.
            string dtm = CModule.dateTimeId();
            string strMsg = "";
            string svcAccId = txtSvcCharges.Tag.ToString();
            if (dtm.Equals("0"))
            {
                MessageBox.Show("ERROR!! System Date is Incorrect", "Check Your Computer Date", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // TimeSpan.Days is the whole-day part of the difference, so two values less than 24
            // hours apart count as the same day.
            if ((dtpPledgeDate3.Value - CModule.systemDate).Days != 0)
            {
                strMsg = "Your Computer Date [" + CModule.systemDate.ToShortDateString() + "] and Bill Date [" + dtpPledgeDate3.Text.Replace("-", "/") + "] are Different." +
                    "\nCheck, Whether Financial Year Changed [Month of March to April].";
                dateConfirm = false;
                // The save goes ahead only if all three prompts are answered Yes. A single No
                // leaves dateConfirm false, which leads to the "Not Saved" message below.
                if (MessageBox.Show(strMsg + "\nAre You Sure to Save?", "[Different Computer Date & Bill Date!]", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    if (MessageBox.Show(strMsg + "\nAre you Absolutely Sure to Save?", "[Different Computer Date & Bill Date!]", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        if (MessageBox.Show(strMsg + "\nAre you Firm & Absolutely Sure to Save?", "[Different Computer Date & Bill Date!]", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            dateConfirm = true;
                            // After three confirmations, the later "Continue with Saving?"
                            // question is turned off. It stays off until askB4SavingHp is set
                            // again elsewhere.
                            askB4SavingHp = false;
                        }
                    }
                }
            }
            if (!dateConfirm)
            {
                MessageBox.Show("Not Saved.  If Financial Year Change Required, See Registration->Regn Settings", "[Different Computer Date & Bill Date!]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // An automatic add and any edit both need a reference number already in the box. A
            // manual add gets its number from what the user typed.
            if ((sender == btnAdd3 && chkAuto3.Checked && txtEntryNo3.Text.Equals("")) || (sender == btnEdit3 && txtEntryNo3.Text.Equals("")))
            {
                MessageBox.Show("Loan Ref# Missing.. [Solution: Close & Open this Page again]", "Ref# Missing Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Nothing is saved until a customer is chosen and the advance is above zero. An
            // advance that is no number is refused.
            float advance = 0;
            if (!cmbUcrNo3.Text.Equals("-Select One-") && !float.TryParse(txtAdvance3.Text, out advance))
            { MessageBox.Show("Advance Amount is not a Number..", "[Invalid Data Entry!]", MessageBoxButtons.OK, MessageBoxIcon.Error); return; }
            // If no customer is chosen, or the advance is zero or less, the handler reaches the
            // final else and returns without any message.
            if (!cmbUcrNo3.Text.Equals("-Select One-") && advance > 0)
            {
                try
                {
                    // An account id of "0" in a Tag means no ledger account has been set, so the
                    // voucher postings could not be made.
                    if (advanceAccId.Equals("0"))
                    {
                        MessageBox.Show("Refer to Voucher Entries->A/c Settings->Select Correct A/c Name..", "Incorrect Daily/Micro Loan A/c Name", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    // float.Parse throws on empty or non-numeric service charges. The catch below
                    // shows that error text and ends the save.
                    if (svcAccId.Equals("0") && float.Parse(txtSvcCharges3.Text) > 0 && chkCollectSvcNow3.Checked)
                    {
                        MessageBox.Show("Refer to Voucher Entries->A/c Settings->Select Correct A/c Name..", "Incorrect Service Charges A/c Name", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                catch (Exception err)
                {
                    MessageBox.Show(err.Message.ToString());
                    return;
                }
                if (askB4SavingHp)
                    if (MessageBox.Show("Continue with Saving?", "Loan Details", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        return;
                int i = 1;
                bool saved = false;
                // Each pass is one attempt in its own transaction. A No answer in a duplicate
                // prompt sets i to 3, and the increment after the rollback then ends the loop.
                while (i <= 3 && !saved)
                {
                    if (sender == btnAdd3 && chkAuto3.Checked)
                    {
                        // The automatic number is fetched again on every attempt, so a retry after
                        // a duplicate-number error uses whatever the sequence returns now.
                        txtEntryNo3.Text = DbModule.getEntryNo("loanNoMf", DbModule.loginLocationId);
                        if (txtEntryNo3.Text.Equals(""))
                        {
                            MessageBox.Show("Loan Ref# not generated.. [Solution: Type a Ref#, then Remove Tick against Auto]", "Auto Generation Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }
                    // The transaction is begun on the shared connection and attached to cmdW.
                    // Every command below then commits or rolls back as one unit.
                    SqlTransaction tr = DbModule.con.BeginTransaction();
                    cmdW.Transaction = tr;
                    try
                    {
                        // add_edit_sources returns the source id that links the loan row and both
                        // journal rows. That id replaces refId for the rest of the attempt.
                        cmdW.CommandText = "add_edit_sources";
                        cmdW.Parameters.Clear();
                        cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = refId;
                        cmdW.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = "Loan No:" + txtEntryNo3.Text;
                        // The customer name stored in cmbUcrNo3.Tag by
                        // cmbUcrNo3_SelectedIndexChanged is carried into this label.
                        cmdW.Parameters.Add("@pEntryNo2", SqlDbType.VarChar).Value = "Cust#:" + cmbUcrNo3.Text + "," + cmbUcrNo3.Tag.ToString();
                        cmdW.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = dtpPledgeDate3.Value.ToLongDateString();
                        cmdW.Parameters.Add("@pLocationId", SqlDbType.Int).Value = DbModule.loginLocationId;
                        refId = cmdW.ExecuteScalar().ToString();
                        // The scalar returned by add_edit_pledgeMaster is parsed as an int and
                        // used as the serial number of the first journal line.
                        cmdW.CommandText = "add_edit_pledgeMaster";
                        cmdW.Parameters.Clear();
                        cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = refId;
                        cmdW.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = txtEntryNo3.Text;
                        cmdW.Parameters.Add("@pAmount", SqlDbType.Float).Value = txtAdvance3.Text;
                        cmdW.Parameters.Add("@pPledgeDate", SqlDbType.SmallDateTime).Value = dtpPledgeDate3.Value.ToLongDateString();
                        cmdW.Parameters.Add("@pPledgeTime", SqlDbType.Float).Value = CModule.getNow();
                        cmdW.Parameters.Add("@pUcrNo", SqlDbType.VarChar).Value = cmbUcrNo3.Text;
                        cmdW.Parameters.Add("@pLmyDateId", SqlDbType.Int).Value = dtm;
                        cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                        // Empty service charges are sent as "0" and empty remarks as "NA".
                        cmdW.Parameters.Add("@pSvcCharges", SqlDbType.Float).Value = txtSvcCharges3.Text.Equals("") ? "0" : txtSvcCharges3.Text;
                        cmdW.Parameters.Add("@pSvcCollected", SqlDbType.Char).Value = chkCollectSvcNow3.Checked ? "Y" : "N";
                        cmdW.Parameters.Add("@pLocationId", SqlDbType.Int).Value = DbModule.loginLocationId;
                        cmdW.Parameters.Add("@pRemarks", SqlDbType.VarChar).Value = txtRemarks3.Text.Equals("") ? "NA" : txtRemarks3.Text;
                        cmdW.Parameters.Add("@pScheme", SqlDbType.VarChar).Value = cmbScheme3.Text;
                        cmdW.Parameters.Add("@pTypeId", SqlDbType.SmallInt).Value = (int)DbModule.LoanType.PAWN;
                        // The rate comes from txtAdvance3.Tag, which holds the scheme premium or a
                        // reloaded loan's gmRate. An empty Tag sends "1".
                        cmdW.Parameters.Add("@pGmRate", SqlDbType.Float).Value = txtAdvance3.Tag.ToString().Equals("") ? "1" : txtAdvance3.Tag.ToString(); ;
                        cmdW.Parameters.Add("@pGc", SqlDbType.Char).Value = "Y";
                        cmdW.Parameters.Add("@pColnStartDate", SqlDbType.SmallDateTime).Value = dtpStartDate3.Value.ToLongDateString();
                        cmdW.Parameters.Add("@pColnDay", SqlDbType.TinyInt).Value = CModule.getDayId(cmbDay3.Text);
                        cmdW.Parameters.Add("@pAdd", SqlDbType.Char).Value = sender == btnAdd3 ? "Y" : "N";
                        voucherSlNo = int.Parse(cmdW.ExecuteScalar().ToString());
                        // Journal parameters are added once and then reached by position: 1 is
                        // debit, 2 is credit, 4 is amount, 5 is serial and 8 is the other account.
                        // Reordering the Add calls would shift these indexes.
                        cmdW.CommandText = "add_edit_journal";
                        cmdW.Parameters.Clear();
                        cmdW.Parameters.Add("@pJournalId", SqlDbType.Int).Value = 0;
                        cmdW.Parameters.Add("@pDebitAccId", System.Data.SqlDbType.Int);
                        cmdW.Parameters.Add("@pCreditAccId", System.Data.SqlDbType.Int);
                        cmdW.Parameters.Add("@pSrcId", System.Data.SqlDbType.Int).Value = refId;
                        cmdW.Parameters.Add("@pAmount", System.Data.SqlDbType.Float);
                        cmdW.Parameters.Add("@pSlNo", System.Data.SqlDbType.Int);
                        cmdW.Parameters.Add("@pUsarId", SqlDbType.Int).Value = DbModule.loginUserId;
                        cmdW.Parameters.Add("@pLocationId", SqlDbType.Int).Value = DbModule.loginLocationId;
                        cmdW.Parameters.Add("@pOtherAccId", System.Data.SqlDbType.Int);
                        cmdW.Parameters.Add("@pLmyDateId", SqlDbType.Int).Value = CModule.dateTimeId();
                        cmdW.Parameters.Add("@pFirmId", SqlDbType.SmallInt).Value = 0;
                        cmdW.Parameters.Add("@pSubFirmId", SqlDbType.SmallInt).Value = 0;
                        // First line: the advance account is debited for the advance amount. The
                        // credit side and the other account both take voucherTypeId, which is 1.
                        cmdW.Parameters[1].Value = advanceAccId;
                        cmdW.Parameters[2].Value = voucherTypeId;
                        cmdW.Parameters[4].Value = txtAdvance3.Text;
                        cmdW.Parameters[5].Value = voucherSlNo;
                        cmdW.Parameters[8].Value = voucherTypeId;
                        cmdW.ExecuteNonQuery();
                        // Second line, only when service charges are above zero and collected now.
                        // The sides swap and the serial goes up by one; for example, if
                        // pledgeMaster returned 40, the advance line is 40 and this line is 41.
                        if (float.Parse(txtSvcCharges3.Text) > 0 && chkCollectSvcNow3.Checked)
                        {
                            cmdW.Parameters[1].Value = voucherTypeId;
                            cmdW.Parameters[2].Value = svcAccId;
                            cmdW.Parameters[4].Value = txtSvcCharges3.Text;
                            voucherSlNo = voucherSlNo + 1;
                            cmdW.Parameters[5].Value = voucherSlNo;
                            cmdW.Parameters[8].Value = svcAccId;
                            cmdW.ExecuteNonQuery();
                        }
                        // The location's number sequence is updated only for automatic adds.
                        // Because this runs inside the transaction, it is undone if the attempt
                        // fails.
                        if (sender == btnAdd3 && chkAuto3.Checked)
                        {
                            cmdW.CommandText = "update_entryNo_on_locationId";
                            cmdW.Parameters.Clear();
                            cmdW.Parameters.Add("@pFEntry", SqlDbType.VarChar).Value = "loanNoMf";
                            cmdW.Parameters.Add("@pEntryValue", SqlDbType.VarChar).Value = txtEntryNo3.Text;
                            cmdW.Parameters.Add("@pLocationId", SqlDbType.Int).Value = DbModule.loginLocationId;
                            cmdW.ExecuteNonQuery();
                        }
                        saved = true;
                    }
                    catch (Exception err)
                    {
                        saved = false;
                        // Errors are classed by searching the exception text for "UQ", which is
                        // reported as a duplicate reference number, or "PK", a duplicate linking
                        // id. Any other error only shows its message, and the loop continues while
                        // attempts remain.
                        if (err.ToString().Contains("UQ"))
                        {
                            strMsg = "Duplicate Ref#: " + txtEntryNo3.Text + "\n [To Change this Sequence, Settings->Bill/Receipt No]\n [Also Ensure Logged into proper Location]";
                            if (MessageBox.Show(strMsg + "\nContinue to Save?", "Duplicate Ref No!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                                i = 3;
                        }
                        else if (err.ToString().Contains("PK"))
                        {
                            strMsg = "Duplicate Internal Linking Id#: " + refId + "\n [It seems Linking Table generates Id which exists in Loan Table]";
                            if (MessageBox.Show(strMsg + "\nContinue to Save?", "Duplicate Entry!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                                i = 3;
                        }
                        else
                            MessageBox.Show(err.Message.ToString());
                    }
                    if (saved)
                    {
                        // Commit happens only after every command in the attempt has succeeded.
                        // Both print branches show the same message.
                        tr.Commit();
                        if (chkPrintContinously3.Checked == true)
                            MessageBox.Show("OK..");
                        else
                            MessageBox.Show("OK..");
                        // Clearing also fetches the next automatic reference number for the
                        // following loan.
                        clearControls3(true, true, true);
                        cmbUcrNo3.Text = "-Select One-";
                    }
                    else
                    {
                        tr.Rollback();
                        // The source id returned by the failed attempt is dropped. The next
                        // attempt sends "0" again for an add, or the loaded srcId for an edit.
                        refId = sender == btnAdd3 ? "0" : txtEntryNo3.Tag.ToString();
                        i = i + 1;
                    }
                }
            }
            else
                return;
        }

        /// <summary>
        /// Loads the chosen customer's record into the details label and fills two Tags.
        /// cmbUcrNo3.Tag gets the name used by the save, and btnPrintKYC3.Tag gets a
        /// semicolon-joined KYC string. The handler then loads the photo and does nothing while
        /// formLoaded is false.
        /// </summary>
        private void cmbUcrNo3_SelectedIndexChanged(object sender, EventArgs e)
        {
            string custId = "0", kycStr = "", dob = "NA", sex = "NA", mgStatus = "NA", country = "NA", fstate = "NA", city = "NA";
            if (formLoaded && !cmbUcrNo3.Text.Equals("-Select One-"))
            {
                try
                {
                    cmdR.CommandText = "get_customerMaster_on_custNo";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pUcrNo", SqlDbType.VarChar).Value = cmbUcrNo3.Text;
                    SqlDataReader dr1;
                    dr1 = cmdR.ExecuteReader();
                    // Both Tags are reset to "0" before the read, so a number with no matching
                    // record leaves "0" in them.
                    cmbUcrNo3.Tag = "0";
                    btnPrintKYC3.Tag = "0";
                    if (dr1.Read())
                    {
                        cmbUcrNo3.Tag = dr1["fname"].ToString();
                        custId = dr1["custId"].ToString();
                        lblCustDetails3.Text = dr1["fname"].ToString() + "\n" + dr1["adress"].ToString() + "," + dr1["place"].ToString() + "\n" +
                                    dr1["postOffice"].ToString() + "," + dr1["city"].ToString() + ", Mob:" + dr1["mobileNo"].ToString() + ", ID Proof:" + dr1["proof"].ToString() +
                                     ", Job:" + dr1["job"].ToString() + ", Status:" + dr1["fstatus"].ToString() + ", Remarks:" + dr1["remarks"].ToString();
                        dob = dr1["dob"].ToString();
                        sex = dr1["sex"].ToString();
                        // These four fields fall back to "NA" when the column is NULL. dob and sex
                        // are copied as read.
                        if (dr1["mgStatus"] != DBNull.Value) mgStatus = dr1["mgStatus"].ToString();
                        if (dr1["country"] != DBNull.Value) country = dr1["country"].ToString();
                        if (dr1["fstate"] != DBNull.Value) fstate = dr1["fstate"].ToString();
                        if (dr1["city"] != DBNull.Value) city = dr1["city"].ToString();

                        // Fields are joined with ";" in a fixed order. Anything that splits this
                        // string depends on that order.
                        kycStr = dr1["fname"].ToString() + ";" + dr1["guardian"].ToString() + ";" + sex + ";" + dob + ";" + mgStatus + ";" + country + ";" + dr1["pan"].ToString() + ";" + dr1["adhar"].ToString() +
                            ";" + dr1["proof"].ToString() + ";" + dr1["proofExpiry"].ToString() + ";" + dr1["adress"].ToString() +
                            ";" + dr1["place"].ToString() + ";" + dr1["postOffice"].ToString() + ";" + dr1["pin"].ToString() + ";" + city + ";" +
                            fstate + ";" + dr1["phoneNo"].ToString() + ";" + dr1["mobileNo"].ToString() + ";" + dr1["income"].ToString() + ";" + dr1["job"].ToString() + ";" + dr1["nominee"].ToString();
                        btnPrintKYC3.Tag = kycStr;
                    }
                    dr1.Close();
                    picPhoto3.Image = null;
                    cmdR.CommandText = "get_customerPhotoSub_on_custId";
                    cmdR.Parameters.Clear();
                    // If no customer was found, custId is still "0" and the photo is looked up for
                    // id 0.
                    cmdR.Parameters.Add("@pCustId", SqlDbType.Int).Value = custId;
                    dr1 = cmdR.ExecuteReader();
                    if (dr1.Read())
                    {
                        // The photofile column is read as a byte array and decoded into an image
                        // through a memory stream.
                        MemoryStream mst = new MemoryStream((byte[])dr1["photofile"]);
                        picPhoto3.Image = Image.FromStream(mst);
                        picPhoto3.SizeMode = PictureBoxSizeMode.StretchImage;
                        picPhoto3.Refresh();
                    }
                    dr1.Close();
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Finds a pawn-type loan by its trimmed reference number and copies its stored values into
        /// the tab's controls. If one is found, the form switches to edit mode.
        /// </summary>
        private void btnSearch3_Click(object sender, EventArgs e)
        {
            SqlDataReader dr1 = null;
            string ucrNo = "", scheme = "";
            txtEntryNo3.Tag = "0";
            try
            {
                cmdR.CommandText = "get_PledgeMasterDetails_entryNo";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = txtEntryNo3.Text.Trim();
                cmdR.Parameters.Add("@pTypeId", SqlDbType.SmallInt).Value = (int)DbModule.LoanType.PAWN;
                dr1 = cmdR.ExecuteReader();
                // Handlers stay off while the reader fills controls, so setting the scheme, date
                // or day does not set off lookups that would overwrite the loaded values.
                formLoaded = false;
                if (dr1.Read())
                {
                    txtEntryNo3.Tag = dr1["srcId"].ToString();
                    ucrNo = dr1["ucrNo"].ToString();
                    // Amounts are shown through fmtStr, the same format used when clearing and
                    // when choosing a scheme.
                    txtAdvance3.Text = String.Format(fmtStr, float.Parse(dr1["amount"].ToString()));
                    txtSvcCharges3.Text = String.Format(fmtStr, float.Parse(dr1["svcCharges"].ToString()));
                    chkCollectSvcNow3.Checked = dr1["svcCollected"].ToString().Equals("Y") ? true : false;
                    dtpPledgeDate3.Text = dr1["pledgeDate"].ToString();
                    txtRemarks3.Text = dr1["remarks"].ToString();
                    scheme = dr1["fscheme"].ToString();
                    // The loan's own premium and its scheme's members, which the scheme handler
                    // (off here) would otherwise leave from the scheme chosen before.
                    txtAdvance3.Tag = dr1["gmRate"].ToString();
                    txtMembers3.Text = dr1["members"].ToString();
                    dtpStartDate3.Text = dr1["colnStartDate"].ToString();
                    cmbDay3.Text = dr1["fday"].ToString();
                }
                dr1.Close();
                // The scheme is set after the reader closes, while formLoaded is still false. This
                // keeps the scheme handler from replacing the loaded advance, charges and premium
                // with the scheme's defaults.
                cmbScheme3.Text = scheme;
                // The customer lookup is turned back on. A Tag other than "0" means a loan was
                // found; only then is the form switched into edit mode.
                formLoaded = true;
                if (!txtEntryNo3.Tag.ToString().Equals("0"))
                {
                    cmbUcrNo3.Text = ucrNo;
                    btnAdd3.Enabled = false;
                    btnEdit3.Enabled = true;
                    btnRemove3.Enabled = true;
                }
            }
            catch (Exception)
            {
                // Any error only closes a reader that is still open, and the controls keep
                // whatever was copied before the failure.
                if (dr1 != null && !dr1.IsClosed) dr1.Close();
            }
        }

        /// <summary>
        /// Fills the loan amounts from the chosen scheme. The advance is members times the
        /// per-member amount; for example, 10 members at 500 gives 5000. The premium is kept in
        /// txtAdvance3.Tag for the save, and any parse or database error is ignored.
        /// </summary>
        private void cmbScheme3_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (formLoaded)
                {
                    cmdR.CommandText = "get_microSchemes_on_scheme";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pScheme", SqlDbType.VarChar).Value = cmbScheme3.Text;
                    SqlDataReader dr1 = cmdR.ExecuteReader();
                    if (dr1.Read())
                    {
                        txtMembers3.Text = dr1["members"].ToString();
                        txtAdvance3.Text = String.Format(fmtStr, (int.Parse(txtMembers3.Text) * float.Parse(dr1["amount"].ToString())));
                        txtSvcCharges3.Text = String.Format(fmtStr, float.Parse(dr1["svc"].ToString()));
                        txtAdvance3.Tag = dr1["premium"].ToString();
                    }
                    dr1.Close();
                }
            }
            catch (Exception)
            {
            }
        }

        private void btnClear3_Click(object sender, EventArgs e)
        {
            clearControls3(true, true, true);
        }
        /// <summary>
        /// The three flags clear, separately, the loan fields and buttons, the customer display,
        /// and the reference number. Each part is reset only when its flag is true.
        /// </summary>
        private void clearControls3(bool clearAdvanceDetails, bool clearCustomerDetails, bool clearRefNo)
        {
            if (clearAdvanceDetails)
            {
                // A Tag of "0" marks the loan as new again; the save reads it for edits.
                txtEntryNo3.Tag = "0";
                txtAdvance3.Text = String.Format(fmtStr, 0);
                txtSvcCharges3.Text = String.Format(fmtStr, 0);
                chkCollectSvcNow3.Checked = true;
                txtRemarks3.Text = "";
                // If formLoaded is true and this changes the index, the scheme handler runs and
                // may replace the zeroed advance and charges with the first scheme's values.
                cmbScheme3.SelectedIndex = 0;
                cmbDay3.SelectedIndex = 6;
                cmbUcrNo3.Text = "-Select One-";
                // Clearing puts the tab back into add mode, with edit and remove disabled.
                btnAdd3.Enabled = true;
                btnEdit3.Enabled = false;
                btnRemove3.Enabled = false;
            }
            if (clearCustomerDetails)
            {
                lblCustDetails3.Text = "";
                cmbUcrNo3.Tag = "";
                g3.DataSource = null;
                picPhoto3.Image = null;
            }
            if (clearRefNo)
            {
                // A fresh automatic reference is fetched and Auto is ticked, ready for the next
                // add.
                txtEntryNo3.Text = DbModule.getEntryNo("loanNoMf", DbModule.loginLocationId);
                oldEntryNo2 = "";
                chkAuto3.Checked = true;
            }
        }
        /// <summary>
        /// F1 starts a new lending entry, F11 opens help and F12 opens the customer screen. Each
        /// call passes its own button as the sender.
        /// </summary>
        private void MoneyLending_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.F1) btnAddLending_Click(btnAdd, e);
                if (e.KeyCode == Keys.F11) btnHelp_Click(btnHelp, e);
                if (e.KeyCode == Keys.F12) btnCustomer_Click(btnCustomer, e);

            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// On Enter in the mobile or customer-number box, the customer lookup runs with that box as
        /// the sender. Enter in an empty mobile box moves focus to the customer number.
        /// </summary>
        private void txtMobileNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == 13)
                {
                    if (sender == txtMobileNo && !txtMobileNo.Text.Trim().Equals(""))
                        cmbUcrNo_SelectedIndexChanged(txtMobileNo, e);
                    else if (sender == txtUcrNo && !txtUcrNo.Text.Trim().Equals(""))
                        cmbUcrNo_SelectedIndexChanged(txtUcrNo, e);
                    else if (sender == txtMobileNo && txtMobileNo.Text.Trim().Equals(""))
                        txtUcrNo.Focus();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Builds a customer search over a registration date range, adding each optional filter
        /// only when it is set. It then shows the results in g4, numbers the rows and hides the id
        /// columns. A progress bar runs during the search, and any error is ignored.
        /// </summary>
        private void btnSearch4_Click(object sender, EventArgs e)
        {
            string strSql = "";
            mainPgbar.Visible = true;
            mainPgbar.Maximum = 200;
            mainPgbar.Value = 5;
            SqlDataAdapter da1 = new SqlDataAdapter();
            DataSet ds1 = new DataSet();
            // Dates are joined as year-month-day without zero padding; for example, month 3 and
            // day 5 end in "-3-5". The server converts the string when it compares.
            string fromDate = dtpFromDate.Value.Year + "-" + dtpFromDate.Value.Month + "-" + dtpFromDate.Value.Day;
            string toDate = dtpToDate.Value.Year + "-" + dtpToDate.Value.Month + "-" + dtpToDate.Value.Day;
            try
            {
                cmdT.Parameters.Clear();
                // The column order is fixed: S#, custId, Cust#, Name, Age, Phone, Mobile, Full
                // Address, Status, Address, Reg Date. The width, hide and cell-click code use
                // these positions as indexes 0 to 10. Age is a DATEDIFF in years, counting year
                // boundaries crossed.
                strSql = "SELECT 0 'S#',custId,ucrNo 'Cust#',fname + ', ' + cm.careOf + ' ' + cm.guardian 'Name',sex + ' ' + convert(varchar,datediff(year,cm.dob,current_timestamp)) 'Age',PhoneNo 'Phone',mobileNo 'Mobile',cm.adress + ',' + p.place + ',' + p2.place + ' PO Dist:'+c.city + ', Pin:' + cm.pin 'Full Address',st.fstatus 'Status',cm.adress 'Address',CONVERT(varchar,regDate,3) 'Reg Date' FROM customerMaster cm JOIN customerStatus st ON cm.statusId=st.statusId LEFT JOIN places p ON cm.placeId=p.placeId LEFT JOIN places p2 ON cm.poId=p2.placeId LEFT JOIN states s ON cm.stateId=s.stateId LEFT JOIN cities c ON cm.cityId=c.cityId where gc='N' and cm.regDate BETWEEN @pFromDate AND @pToDate";
                cmdT.Parameters.Add("@pFromDate", SqlDbType.VarChar).Value = fromDate;
                cmdT.Parameters.Add("@pToDate", SqlDbType.VarChar).Value = toDate;
                // Each filter appends its own condition and parameter only when set. The name
                // filter is a prefix match, and "-Select One-" in a combo box means no filter.
                if (!txtName2.Text.Equals(""))
                {
                    strSql = strSql + " AND cm.fname LIKE @pName + '%'";
                    cmdT.Parameters.Add("@pName", SqlDbType.VarChar).Value = txtName2.Text.Trim();
                }
                if (!cmbState2.Text.Equals("-Select One-"))
                {
                    strSql = strSql + " AND s.fstate=@pState";
                    cmdT.Parameters.Add("@pState", SqlDbType.VarChar).Value = cmbState2.Text;
                }
                if (!cmbCity2.Text.Equals("-Select One-"))
                {
                    strSql = strSql + " AND c.city=@pCity";
                    cmdT.Parameters.Add("@pCity", SqlDbType.VarChar).Value = cmbCity2.Text;
                }
                if (!cmbPostOffice2.Text.Equals("-Select One-"))
                {
                    strSql = strSql + " AND p2.place=@pPostOffice";
                    cmdT.Parameters.Add("@pPostOffice", SqlDbType.VarChar).Value = cmbPostOffice2.Text;
                }
                if (!cmbStatus2.Text.Equals("-Select One-"))
                {
                    strSql = strSql + " AND st.fstatus=@pStatus";
                    cmdT.Parameters.Add("@pStatus", SqlDbType.VarChar).Value = cmbStatus2.Text;
                }
                cmdT.CommandText = strSql;
                da1.SelectCommand = cmdT;
                da1.Fill(ds1);
                g4.DataSource = ds1.Tables[0];
                mainPgbar.Maximum = g4.RowCount + 200;
                mainPgbar.Value = 150;

                // Column widths are percentages of the grid width, with the full address given the
                // widest share.
                g4.Columns[0].Width = g4.Width * 5 / 100;
                g4.Columns[2].Width = g4.Width * 9 / 100;
                g4.Columns[3].Width = g4.Width * 17 / 100;
                g4.Columns[4].Width = g4.Width * 5 / 100;
                g4.Columns[5].Width = g4.Width * 9 / 100;
                g4.Columns[6].Width = g4.Width * 9 / 100;
                g4.Columns[10].Width = g4.Width * 11 / 100;
                g4.Columns[7].Width = g4.Width * 35 / 100;
                g4.Columns[8].Width = g4.Width * 15 / 100;

                g4.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g4.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g4.Columns[10].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                mainPgbar.Maximum = g4.RowCount + 10;
                // The loop stops one row early, so the last grid row gets no serial number.
                for (int i = 0; i < g4.RowCount - 1; i++)
                {
                    g4.Rows[i].Cells[0].Value = (i + 1).ToString();
                    mainPgbar.Value = i;
                }
                // The custId column stays in the grid for g4_CellClick to read, but is hidden
                // along with the short address.
                g4.Columns[1].Visible = false;
                g4.Columns[9].Visible = false;
                mainPgbar.Visible = false;
            }
            catch (Exception)
            {
            }
        }

        private void cmbState2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (formLoaded)
            {
                try
                {
                    cmbCity2.Items.Clear();
                    cmbPostOffice2.Items.Clear();
                    cmdR.CommandText = "select_cities_all_on_state";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pState", SqlDbType.VarChar).Value = cmbState2.Text;
                    SqlDataReader dr1 = cmdR.ExecuteReader();
                    while (dr1.Read())
                    {
                        cmbCity2.Items.Add(dr1["city"].ToString());
                    }
                    dr1.Close();
                    cmbCity2.Items.Add("-Select One-");
                    cmbCity2.Text = "-Select One-";
                    cmdR.CommandText = "select_places_all_on_state";
                    dr1 = cmdR.ExecuteReader();
                    while (dr1.Read())
                    {
                        cmbPostOffice2.Items.Add(dr1["place"].ToString());
                    }
                    dr1.Close();
                    cmbPostOffice2.Items.Add("-Select One-");
                    cmbPostOffice2.Text = "-Select One-";
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Picks a customer from the search grid, filling the lending tab's customer fields and
        /// loading the photo, then returns to the first tab. The last grid row and header clicks
        /// are ignored.
        /// </summary>
        private void g4_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            string kyc;
            try
            {
                if (e.RowIndex >= 0 && e.RowIndex < (g4.RowCount - 1))
                {
                    // Cell indexes follow the column order of the search query: 1 is custId, 2 is
                    // Cust#, 3 is Name, 4 is Age, 5 is Phone, 6 is Mobile, 7 is Full Address and 8
                    // is Status.
                    txtUcrNo.Tag = g4.CurrentRow.Cells[3].Value.ToString();
                    kyc = "[" + g4.CurrentRow.Cells[2].Value.ToString() + "] " + g4.CurrentRow.Cells[3].Value.ToString() + ", " +
                        "Age:" + g4.CurrentRow.Cells[4].Value.ToString() + "\n" +
                        " Address:" + g4.CurrentRow.Cells[7].Value.ToString() + "\n" +
                        " Phone:" + g4.CurrentRow.Cells[5].Value.ToString() + ", Mobile:" + g4.CurrentRow.Cells[6].Value.ToString() +
                        ", Status:" + g4.CurrentRow.Cells[8].Value.ToString();
                    lblCustDetails.Text = kyc;
                    btnPrintKYC.Tag = kyc;
                    txtMobileNo.Text = g4.CurrentRow.Cells[6].Value.ToString();
                    // The customer number handler then loads the customer for this row, which
                    // also gives the prints the full record.
                    formLoaded = true;
                    txtUcrNo.Text = g4.CurrentRow.Cells[2].Value.ToString();
                    cmbUcrNo_SelectedIndexChanged(txtUcrNo, e);
                    cmdR.CommandText = "get_customerPhotoSub_on_custId";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pCustId", SqlDbType.Int).Value = g4.CurrentRow.Cells[1].Value.ToString();
                    SqlDataReader dr1 = cmdR.ExecuteReader();
                    picPhoto.Image = null;
                    if (dr1.Read())
                    {
                        MemoryStream mst = new MemoryStream((byte[])dr1["photofile"]);
                        picPhoto.Image = Image.FromStream(mst);
                        picPhoto.SizeMode = PictureBoxSizeMode.StretchImage;
                        picPhoto.Refresh();
                    }
                    dr1.Close();
                    tabControl2.SelectedIndex = 0;
                    txtOrnament.Focus();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Removes the current ornament row from g1 and clears the item entry boxes. It then moves
        /// the cursor to the first row with an empty cell 1 or 2 and renumbers the filled rows.
        /// Handlers are suppressed while formLoaded is false, and totals are recalculated at the
        /// end.
        /// </summary>
        private void btnX_Click(object sender, EventArgs e)
        {
            int totRowCount = g1.Rows.Count;
            int newCurrentRow = 0;
            DataGridViewRow firstEmptyRow = null;
            formLoaded = false;
            try
            {
                g1.Rows.Remove(g1.CurrentRow);
                txtSl.Text = "";
                txtOrnament.Text = "";
                txtQty.Text = "0";
                txtWeight.Text = "0.00";
                txtValue.Text = "0.00";
                // newCurrentRow counts the filled rows before the first empty one. For example,
                // two filled rows followed by an empty row gives index 2.
                for (int i = 0; i < g1.Rows.Count - 1; i++)
                {
                    firstEmptyRow = g1.Rows[i] as DataGridViewRow;
                    if (firstEmptyRow.Cells[1].Value.ToString().Equals("") || firstEmptyRow.Cells[2].Value.ToString().Equals(""))
                        break;
                    newCurrentRow++;
                }
                for (int i = 0; i < g1.RowCount - 1; i++)
                {
                    g1.Rows[i].Cells[0].Value = (i + 1).ToString();
                }
                // Rows with no item text have their serial cleared, so only filled rows carry a
                // number.
                for (int i = 0; i < g1.RowCount - 1; i++)
                {
                    if (g1.Rows[i].Cells[1].Value.ToString().Equals(""))
                        g1.Rows[i].Cells[0].Value = "";
                }
            }
            catch (Exception)
            {
            }
            txtOrnament.Focus();
            // These steps sit outside the try, so they run even when the removal fails.
            g1.CurrentCell = g1.Rows[newCurrentRow].Cells[1];
            formLoaded = true;
            findTotals(true, false, false);
        }

        private void MoneyLending_Activated(object sender, EventArgs e)
        {
            try
            {
                // Each time the form is activated, the cursor goes to the mobile number box.
                txtMobileNo.Focus();
            }
            catch (Exception)
            {
            }
        }

        private void txtMobileNo_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // The link turns green once the text is exactly 10 characters long and is blue at
                // any other length.
                if (txtMobileNo.Text.Length == 10)
                    lnkMobileNo.LinkColor = Color.Green;
                else
                    lnkMobileNo.LinkColor = Color.Blue;
            }
            catch (Exception)
            {
            }
        }

        private void txtName2_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Pressing Enter in the name box runs the customer search.
                if (e.KeyChar == 13)
                    btnSearch4_Click(btnSearch4, e);
            }
            catch (Exception)
            {
            }
        }
    }
}
