/*
 * Validates, saves and loads customer records on the registration form, talking to the database
 * only through stored procedures. A save runs the form's checks first, then a duplicate
 * phone/mobile check on cmdR, then up to three write attempts on cmdW. Each attempt runs in its
 * own transaction, covering the master row, the photo row and the number counter. A search fills
 * the form from cmdR and keeps the database id in txtUcrNo.Tag, where "0" means no customer is
 * loaded; clearControls writes that "0", and Edit reads the id back. The formLoaded, ageChanging
 * and dobChanging flags stop event handlers from firing while values are set in code.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace ValsaTor
{
    public partial class CustomerRegistration : System.Windows.Forms.Form
    {
        /// <summary>
        /// Handles both Add and Edit, telling them apart by comparing sender with btnAdd. Each
        /// check below shows a message and returns before any database call, so a failed check
        /// writes nothing. Only the Yes/No prompts let the user go on past a warning.
        /// </summary>
        private void btnAdd_Click(object sender, System.EventArgs e)
        {
            // For Add the id sent to add_Edit_customerMaster is "0"; for Edit it is the custId
            // that btnSearch_Click stored in txtUcrNo.Tag.
            String lCustomerNo = (sender == btnAdd) ? "0" : txtUcrNo.Tag.ToString();
            // A result of "0" from dateTimeId is treated as a bad system date, and the method
            // stops just below.
            String lSystemDateId = CModule.dateTimeId();
            String lMsg = "";
            String lMsg2 = "";
            // These three hold the pieces of the customer number that are parsed further down and
            // sent as @pUcrNoF, @pUcrNoN and @pUcrNoC.
            String luCrNoF = "";
            String luCrNoN = "";
            String luCrNoC = "";
            // Nothing in this method changes lCustomerType, so the number split below always takes
            // its else branch.
            String lCustomerType = "0";
            String[] ln = null;

            if (lSystemDateId.Equals("0"))
            {
                MessageBox.Show("ERROR!! System Date is Incorrect",
                 "Check Your Computer Date", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The name needs at least 4 characters after trimming, so "Al" or "  Bob  " is
            // refused.
            if (txtName.Text.Trim().Length < 4)
            {
                MessageBox.Show("Customer Name Missing! [Min $ Characters]",
                        "Check * Compulsory Entries", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // lblJob.Tag holds true (set in Load from jobMust) when the job is compulsory.
            // Otherwise "-Select One-" is let through.
            if (lblJob.Tag.Equals(true) && cmbJob.Text.Equals("-Select One-"))
            {
                MessageBox.Show("Customer Job/Profession Missing!",
                        "Check * Compulsory Entries", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Place and post office are compulsory in every case, unlike job and ID proof, which
            // depend on their Tag settings.
            if (cmbPlace.Text.Equals("-Select One-") || cmbPostOffice.Text.Equals("-Select One-"))
            {
                MessageBox.Show("Place/Post Office Missing!",
                        "Check * Compulsory Entries", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // A cmbProof.Tag of "1" makes the ID proof compulsory: both a proof type and a
            // non-blank proof number are then required.
            if (cmbProof.Tag.ToString().Equals("1"))
            {
                if (cmbProof.Text.Equals("-Select One-") || txtProofNo.Text.Trim().Equals(""))
                {
                    MessageBox.Show("ID Proof/Number in ID [Ex., Driving Lic.No/Election ID No] Missing!",
                            "Check * Compulsory Entries", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            // The expiry check applies only when proof is compulsory, and it fails when the system
            // date is later than the picker value. Both values are compared as full DateTime
            // values, time included.
            if (cmbProof.Tag.ToString().Equals("1") && CModule.systemDate.CompareTo(dtpExpiryDate.Value) > 0)
            {
                MessageBox.Show("ID Proof Expiry Date, before ToDays's Date", "[Check Proof Expiry Date]",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // All three age spinners at zero only triggers a prompt; answering No cancels the
            // save.
            if (nudAgeYear.Value == 0 && nudAgeMonth.Value == 0 && nudAgeDays.Value == 0)
            {
                if (MessageBox.Show("Age not Given, Continue?", "Age Missing!",
                                       MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }
            }

            // Because && binds tighter than ||, these are two separate tests: a number that is
            // non-empty but too short is refused. With iMobileLen at 10, a mobile of "12345"
            // fails, while an empty mobile passes.
            if (txtMobileNo.Text.Trim().Length < iMobileLen && txtMobileNo.Text.Trim().Length > 0
                || txtPhoneNo.Text.Trim().Length < 6 && txtPhoneNo.Text.Trim().Length > 0)
            {
                MessageBox.Show("Have Typed Mobile No Min Length 10/Phone No Min Lenth 6"
                    + "? [Solution: avoid one/both]", "[Invalid Mobile/Phone No]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // After the check above, a mobile shorter than iMobileLen can only be empty here, so
            // this prompt fires when both numbers are blank.
            if (txtMobileNo.Text.Trim().Length < iMobileLen && txtPhoneNo.Text.Trim().Equals(""))
            {
                if (MessageBox.Show("Mobile No/Phone No Missing, Continue? "
                                , "Mobile/Phone No Missing", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }
            }

            // A date of birth later than the system date is refused outright.
            if (CModule.systemDate.CompareTo(dtpDOB.Value) < 0)
            {
                MessageBox.Show("DoB cannot be beyond Today..", "Incorrect Age!",
                                       MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The number splits on '/' and '-'. For "123-A/XY", F is "XY", N is "123" and C is
            // "A". Without a slash, "XY-5" gives F "XY", N "0" and C "5", and a plain "XY" gives C
            // "0".
            try
            {
                if (txtUcrNo.Text.Contains("/"))
                {
                    String[] ln1 = txtUcrNo.Text.Split('/');
                    if (lCustomerType.Equals("1"))
                    {
                        luCrNoF = ln1[0];
                        ln = ln1[1].Split('-');
                        luCrNoN = ln[0];
                        luCrNoC = ln.Length > 1 ? ln[1] : "0";
                    }
                    else
                    {
                        luCrNoF = ln1[1];
                        ln = ln1[0].Split('-');
                        luCrNoN = ln[0];
                        luCrNoC = ln.Length > 1 ? ln[1] : "0";
                    }
                }
                else
                {
                    ln = txtUcrNo.Text.Split('-');
                    luCrNoF = ln[0];
                    luCrNoN = "0";
                    luCrNoC = ln.Length > 1 ? ln[1] : "0";
                }

                // The confirmation is asked only when askB4SavingHp is set. An exception anywhere
                // in this block is swallowed, and the save then goes on with whatever parts were
                // assigned before it.
                if (askB4SavingHp && MessageBox.Show("Continue with Saving?", "Customer Details",
                                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }
            }
            catch (Exception ex)
            {
            }

            try
            {
                // The duplicate check runs only when at least one of phone or mobile is neither
                // blank nor "NA". A blank value is sent as "NA", the same placeholder the save
                // stores.
                if (!txtPhoneNo.Text.Trim().Equals("") && !txtPhoneNo.Text.Trim().Equals("NA")
                    || !txtMobileNo.Text.Trim().Equals("") && !txtMobileNo.Text.Trim().Equals("NA"))
                {
                    cmdR.CommandText = "check_duplicate_phone_or_mobile_no_in_customerMaster";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pPhoneNo", SqlDbType.VarChar).Value = (txtPhoneNo.Text.Trim().Equals("")) ? "NA" : txtPhoneNo.Text.Trim();
                    cmdR.Parameters.Add("@pMobileNo", SqlDbType.VarChar).Value = (txtMobileNo.Text.Trim().Trim().Equals("")) ? "NA" : txtMobileNo.Text.Trim();
                    cmdR.Parameters.Add("@pUcrNo", SqlDbType.VarChar).Value = txtUcrNo.Text.Trim();
                    // @pAdd tells the procedure whether this is a new customer ("Y") or an edit
                    // ("N"); @pUcrNo goes with it.
                    cmdR.Parameters.Add("@pAdd", SqlDbType.Char).Value = (sender == btnAdd) ? "Y" : "N";

                    // "N" means no clash. Any other text is shown as the message caption, and the
                    // save stops. If the check itself throws, the empty catch lets the save
                    // continue unchecked.
                    lMsg = cmdR.ExecuteScalar().ToString();
                    if (!lMsg.Equals("N"))
                    {
                        lMsg2 = "[Solution] If same Phone/Mobile# is to be given for 2 Customers, type this No in Phone# of 1st Customer & Mobile# of 2nd Customer";
                        MessageBox.Show(lMsg2, lMsg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
            }
            catch (Exception exc)
            {
            }

            // i is declared outside the loop so the catch can set it to 3, which ends the loop
            // after its increment. lSaved ends the loop on success.
            int i = 1;
            bool lSaved = false;
            for (; i <= 3 && !lSaved; i++)
            {
                if (sender == btnAdd && chkAuto.Checked)
                {
                    // On an auto-numbered Add, each attempt fetches a fresh number. A retry after
                    // a duplicate-number error therefore uses the next entry number rather than
                    // the same one.
                    txtUcrNo.Text = DbModule.getEntryNo("ucrNo", DbModule.loginLocationId);
                }

                // Every write in one attempt runs under this transaction: the master row, the
                // photo delete and insert, and the counter update. They are committed or rolled
                // back together below.
                SqlTransaction trans = DbModule.con.BeginTransaction();
                cmdW.Transaction = trans;

                try
                {
                    cmdW.CommandText = "add_Edit_customerMaster";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pCustId", SqlDbType.Int).Value = lCustomerNo;
                    cmdW.Parameters.Add("@pUcrNo", SqlDbType.VarChar).Value = txtUcrNo.Text.Trim();
                    // ToLongDateString sends only the date part of the picker, as text in the
                    // current culture's long-date format, for SQL Server to convert to
                    // smalldatetime.
                    cmdW.Parameters.Add("@pRegDate", SqlDbType.SmallDateTime).Value = dtpRegDate.Value.ToLongDateString();
                    // Blank optional fields are stored as "NA". btnSearch_Click turns "NA" back
                    // into an empty box when it loads a record.
                    cmdW.Parameters.Add("@pPhoneNo", SqlDbType.VarChar).Value = (txtPhoneNo.Text.Trim().Equals("")) ? "NA" : txtPhoneNo.Text.Trim();
                    cmdW.Parameters.Add("@pName", SqlDbType.VarChar).Value = txtName.Text.Trim();
                    cmdW.Parameters.Add("@pDob", SqlDbType.SmallDateTime).Value = dtpDOB.Value.ToLongDateString();
                    // Anything other than the female option being checked is saved as "M".
                    cmdW.Parameters.Add("@pSex", SqlDbType.VarChar, 1).Value = optFemale.Checked ? "F" : "M";
                    cmdW.Parameters.Add("@pGuardian", SqlDbType.VarChar).Value = (txtGuardian.Text == "") ? "NA" : txtGuardian.Text;
                    cmdW.Parameters.Add("@pAdress", SqlDbType.VarChar).Value = (txtAddress.Text == "") ? "NA" : txtAddress.Text;
                    cmdW.Parameters.Add("@pCity", SqlDbType.VarChar).Value = (cmbCity.Text);
                    cmdW.Parameters.Add("@pPlace", SqlDbType.VarChar).Value = cmbPlace.Text;
                    cmdW.Parameters.Add("@pState", SqlDbType.VarChar).Value = cmbState.Text;
                    cmdW.Parameters.Add("@pCountry", SqlDbType.VarChar).Value = cmbNationality.Text;
                    cmdW.Parameters.Add("@pPin", SqlDbType.VarChar, iMobileLen).Value = (txtPin.Text == "") ? "NA" : txtPin.Text;
                    cmdW.Parameters.Add("@pRemarks", SqlDbType.VarChar, 200).Value = (txtRemarks.Text == "") ? "NA" : txtRemarks.Text;
                    cmdW.Parameters.Add("@pStatus", SqlDbType.VarChar).Value = cmbStatus.Text;
                    cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                    cmdW.Parameters.Add("@pLmyDateId", SqlDbType.Int).Value = lSystemDateId;
                    cmdW.Parameters.Add("@pMobileNo", SqlDbType.VarChar, 30).Value = (txtMobileNo.Text.Trim().Equals("")) ? "NA" : txtMobileNo.Text.Trim();
                    cmdW.Parameters.Add("@pPostOffice", SqlDbType.VarChar).Value = cmbPostOffice.Text;
                    cmdW.Parameters.Add("@pPob", SqlDbType.VarChar).Value = cmbPob.Text;
                    cmdW.Parameters.Add("@pProof", SqlDbType.VarChar).Value = cmbProof.Text;
                    cmdW.Parameters.Add("@pProofNo", SqlDbType.VarChar).Value = (txtProofNo.Text.Trim().Equals("")) ? "NA" : txtProofNo.Text.Trim();
                    cmdW.Parameters.Add("@pJob", SqlDbType.VarChar).Value = cmbJob.Text;
                    cmdW.Parameters.Add("@pCareof", SqlDbType.VarChar).Value = cmbCareOf.Text;
                    cmdW.Parameters.Add("@pUcrNoF", SqlDbType.VarChar).Value = luCrNoF;
                    cmdW.Parameters.Add("@pUcrNoN", SqlDbType.Int).Value = luCrNoN;
                    cmdW.Parameters.Add("@pUcrNoC", SqlDbType.VarChar).Value = luCrNoC;
                    // An empty shares box saves 1 share, and an empty share value saves 10.
                    cmdW.Parameters.Add("@pShares", SqlDbType.SmallInt).Value = (txtShares.Text.Equals("")) ? "1" : txtShares.Text;
                    cmdW.Parameters.Add("@pShareValue", SqlDbType.Float).Value = (txtShareValue.Text.Equals("")) ? "10" : txtShareValue.Text;
                    cmdW.Parameters.Add("@pPan", SqlDbType.VarChar).Value = (txtPan.Text == "") ? "NA" : txtPan.Text;
                    cmdW.Parameters.Add("@pAdhar", SqlDbType.VarChar).Value = (txtAdhar.Text == "") ? "NA" : txtAdhar.Text;
                    cmdW.Parameters.Add("@pIncome", SqlDbType.VarChar).Value = cmbIncome.Text;
                    cmdW.Parameters.Add("@pMgStatus", SqlDbType.VarChar).Value = cmbMarital.Text;
                    cmdW.Parameters.Add("@pProofExpiry", SqlDbType.SmallDateTime).Value = dtpExpiryDate.Value.ToLongDateString();
                    cmdW.Parameters.Add("@pNominee", SqlDbType.VarChar).Value = (txtNominee.Text == "") ? "NA" : txtNominee.Text;

                    // The procedure returns the customer id. For Add, that is the new id used for
                    // the photo rows below.
                    lCustomerNo = cmdW.ExecuteScalar().ToString();

                    // On Edit, the stored photo for this id is deleted whenever the user removes
                    // it, picks a .jpg or has any image in the box. The insert below then puts in
                    // the current one, if there is one.
                    if (sender == btnEdit)
                    {
                        if (chkPhotoRemove.Checked || opnPhotoFile.FileName.Contains(".jpg") || picPhoto.Image != null)
                        {
                            //..if customerno already has Photo Saved, delete first..
                            cmdW.CommandText = "delete_customerPhotoSub";
                            cmdW.Parameters.Clear();
                            cmdW.Parameters.Add("@pCustId", SqlDbType.Int).Value = lCustomerNo;
                            cmdW.ExecuteNonQuery();
                        }
                    }

                    // A chosen .jpg file takes precedence over the image in the picture box. The
                    // whole file is read into an array sized to the file length.
                    if (!chkPhotoRemove.Checked && opnPhotoFile.FileName.Contains(".jpg"))
                    {

                        System.IO.FileStream lFileStream = new System.IO.FileStream(opnPhotoFile.FileName,
                                System.IO.FileMode.Open, System.IO.FileAccess.Read);

                        byte[] barrImg = new byte[lFileStream.Length];
                        lFileStream.Read(barrImg, 0, Convert.ToInt32(lFileStream.Length));
                        lFileStream.Close();

                        cmdW.CommandText = "add_customerPhotoSub";
                        cmdW.Parameters.Clear();
                        cmdW.Parameters.Add("@pCustId", SqlDbType.Int).Value = lCustomerNo;
                        cmdW.Parameters.Add("@pPhotoFile", SqlDbType.Image).Value = barrImg;
                        cmdW.ExecuteNonQuery();
                    }
                    else if (!chkPhotoRemove.Checked && this.picPhoto.Image != null)
                    {
                        System.Drawing.Image lImage = this.picPhoto.Image;
                        System.Drawing.ImageConverter lConverter = new System.Drawing.ImageConverter();
                        byte[] barrImg = (byte[])lConverter.ConvertTo(lImage, typeof(byte[]));

                        cmdW.CommandText = "add_customerPhotoSub";
                        cmdW.Parameters.Clear();
                        cmdW.Parameters.Add("@pCustId", SqlDbType.Int).Value = lCustomerNo;
                        cmdW.Parameters.Add("@pPhotoFile", SqlDbType.Image).Value = barrImg;
                        cmdW.ExecuteNonQuery();
                    }

                    // Once an auto number has been used, the location's "ucrNo" counter is set to
                    // it inside the same transaction. A rolled-back attempt therefore does not
                    // advance the counter.
                    if (sender == btnAdd && chkAuto.Checked)
                    {
                        cmdW.CommandText = "update_entryNo_on_locationId";
                        cmdW.Parameters.Clear();
                        cmdW.Parameters.Add("@pFEntry", SqlDbType.VarChar, 25).Value = "ucrNo";
                        cmdW.Parameters.Add("@pLocationId", SqlDbType.Int).Value = DbModule.loginLocationId;
                        cmdW.Parameters.Add("@pEntryValue", SqlDbType.VarChar, 25).Value = txtUcrNo.Text.Trim();
                        cmdW.ExecuteNonQuery();
                    }

                    // lSaved is reached only when every command above ran without throwing.
                    lSaved = true;
                }
                catch (Exception ex)
                {

                    // Errors are sorted by searching the exception text. "PK" is tested first,
                    // then "UQ" for a duplicate customer number, then "PRIMARY KEY", which
                    // contains no "PK" and so needs its own test.
                    if (ex.ToString().Contains("PK"))
                    {
                        MessageBox.Show("A Customer with same Name, Age & Gaurdian Exists [Solution: Change atleast one letter in Name/Gaurdian]"
                                , "Duplicate Customer Details", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else if (ex.ToString().Contains("UQ"))
                    {
                        // With an auto number, answering Yes lets the loop try again, using a new
                        // number from getEntryNo.
                        lMsg = "Duplicate Customer #: " + txtUcrNo.Text
                            + "\n [To Change this Sequence, Settings->Bill/Receipt No]"
                            + "\n [Also Ensure Logged into Office]";

                        //If Customer no is auto generated & a dup # is generated due to network reasons..
                        //then search in db & find next seq & insert..
                        if (MessageBox.Show(lMsg + "\nContinue to Save?", "Duplicate Customer  No!",
                                   MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        {
                            // Only the UQ branch ends the loop early. The other branches leave i
                            // alone, so the same data is tried again, for up to three attempts in
                            // all.
                            i = 3; //save not required, close loop..
                        }
                    }
                    else if (ex.ToString().Contains("PRIMARY KEY"))
                    {
                        MessageBox.Show("A Customer with same Name, Age & Gaurdian Exists [Solution: Change atleast one letter in Name/Gaurdian] "
                               , "Duplicate Customer  Details!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        MessageBox.Show(ex.ToString(), txtName.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    lSaved = false;
                }

                if (lSaved)
                {
                    // The commit happens only after a successful attempt; the loop then breaks
                    // right after clearControls below.
                    trans.Commit();

                    // When the form's Tag is "lending", it is replaced with the saved customer
                    // number.
                    if (Tag.ToString().Equals("lending"))
                    {
                        this.Tag = txtUcrNo.Text.Trim();
                    }

                    if (chkPhotoRemove.Checked)
                    {
                        picPhoto.Image = null;
                    }

                    // After Add, the form shows the new reference number and closes. After Edit,
                    // it stays open and is reset for a new entry.
                    if (sender == btnAdd)
                    {
                        MessageBox.Show("OK..[Note down Ref#: " + txtUcrNo.Text + "]");
                        Close();
                    }
                    else
                    {
                        MessageBox.Show("OK..Customer Details modified..");
                    }

                    clearControls(false, true);
                    break;
                }
                else
                {
                    // The rollback discards this attempt's master row, photo and counter changes
                    // before the next try.
                    trans.Rollback();
                    // A retry starts again from the id the save began with.
                    lCustomerNo = (sender == btnAdd) ? "0" : txtUcrNo.Tag.ToString();
                }
            }//..eof for i=1..3
        }

        /// <summary>
        /// Resets every entry field. Combos that carry a default in their Tag go back to it, and
        /// the rest go back to "-Select One-". The Tag on txtUcrNo returns to "0", so no customer
        /// counts as loaded afterwards. Any exception is swallowed.
        /// </summary>
        private void clearControls(bool clearCustomerNo, bool newCustomerNo)
        {
            try
            {
                txtUcrNo.Enabled = true;
                txtUcrNo.Tag = "0";
                txtUcrNo.ReadOnly = false;
                if (newCustomerNo)
                {
                    // With newCustomerNo set, the next entry number for the login location is
                    // fetched, ready for an Add.
                    txtUcrNo.Text = DbModule.getEntryNo("ucrNo", DbModule.loginLocationId);
                }
                txtName.Text = "";
                txtGuardian.Text = "";
                txtPin.Text = "";
                txtAddress.Text = "";
                txtRemarks.Text = "";
                txtPhoneNo.Text = "";
                txtPan.Text = "";
                txtAdhar.Text = "";
                cmbCareOf.Text = cmbCareOf.Tag.ToString();
                txtMobileNo.Text = "";
                cmbState.Text = cmbState.Tag.ToString();
                cmbNationality.Text = cmbNationality.Tag.ToString();
                cmbCity.Text = cmbCity.Tag.ToString();
                cmbPlace.Text = cmbPlace.Tag.ToString();
                cmbIncome.Text = "-Select One-";
                cmbMarital.Text = "-Select One-";
                cmbProof.Text = "-Select One-";
                txtProofNo.Text = "";
                cmbJob.Text = "-Select One-";
                dtpDOB.Text = CModule.systemDate.ToLongDateString();
                dtpRegDate.Text = CModule.systemDate.ToLongDateString();
                opnPhotoFile.FileName = "";
                picPhoto.Image = null;
                //..for a nre customerNo..give option to add, else to edit..
                if (newCustomerNo)
                {
                    // A new number allows only Add. The false case enables Edit and Remove
                    // instead; btnSearch_Click uses it just before loading a record.
                    btnAdd.Enabled = true;
                    btnEdit.Enabled = false;
                    btnRemove.Enabled = false;
                }
                else
                {
                    btnAdd.Enabled = false;
                    btnEdit.Enabled = true;
                    btnRemove.Enabled = true;
                }

                lblBookingMsg.Text = "Help: If Booking Ticked, Token generated for Regn Date in General Session.   No: Not in Duty";
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// With fromDob, the days between the system date and the birth date are split using
        /// 365-day years and 30-day months. For example, 800 days gives 2 years (730), then 2
        /// months (60), then 10 days. Otherwise the spinner values are subtracted from the system
        /// date as calendar years, months and days. A conversion both ways can therefore shift the
        /// result by a few days. Any exception, such as a value a spinner rejects, is swallowed.
        /// </summary>
        private void getDob(bool fromDob)
        {
            try
            {
                if (fromDob)
                {
                    TimeSpan lTimeSpan = CModule.systemDate - dtpDOB.Value;
                    int lTotalDays = lTimeSpan.Days;
                    nudAgeYear.Value = lTotalDays / 365;
                    lTotalDays -= (int)nudAgeYear.Value * 365;
                    nudAgeMonth.Value = lTotalDays / 30;
                    lTotalDays -= (int)nudAgeMonth.Value * 30;
                    nudAgeDays.Value = lTotalDays;

                }
                else
                {
                    dtpDOB.Value = CModule.systemDate.Date.AddYears(-1 * (int)nudAgeYear.Value);
                    dtpDOB.Value = dtpDOB.Value.Date.AddMonths(-1 * (int)nudAgeMonth.Value);
                    dtpDOB.Value = dtpDOB.Value.Date.AddDays(-1 * (int)nudAgeDays.Value);
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Setting the birth date from the age raises this event. ageChanging makes this handler
        /// skip that change, and dobChanging does the same in the other direction, so the two never
        /// call each other back.
        /// </summary>
        private void dtpDOB_ValueChanged(object sender, EventArgs e)
        {
            if (!ageChanging)
            {
                dobChanging = true;
                getDob(true);
                dobChanging = false;
            }
        }

        /// <summary>
        /// Only the year spinner is handled here. getDob(false) still reads all three spinners.
        /// </summary>
        private void nudAgeYear_ValueChanged(object sender, EventArgs e)
        {
            if (!dobChanging)
            {
                ageChanging = true;
                getDob(false);
                ageChanging = false;
            }
        }

        /// <summary>
        /// Serves btnSearch, btnPhoneNo and btnMobile. The phone and mobile buttons first look up a
        /// customer number, and the shared code below then loads whatever number is in txtUcrNo.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            SqlDataReader cmdReader = null;
            String lMsg = "";
            String lState = "-Select One-";
            String lPlace = "-Select One-";
            String lPostOffice = "-Select One-";
            String lPob = "-Select One-";
            String lCity = "-Select One-";
            String lCustomerNo = "";

            // Any sender other than btnSearch clears the number first, so a phone or mobile search
            // that finds nothing leaves nothing to load.
            if (sender != btnSearch)
            {
                txtUcrNo.Text = "";
            }

            if (sender == btnPhoneNo && txtPhoneNo.Text.Trim().Length > 5)
            {
                // Phone and mobile lookups need at least 6 characters and only match rows where gc
                // is 'N'. Single quotes are doubled because the value is built into the filter
                // text. A "0" result is treated as not found.
                lCustomerNo = DbModule.getSingleFieldT("customerMaster", "ucrNo", "phoneNo='" + txtPhoneNo.Text.Trim().Replace("'", "''") + "' and gc='N'");
                txtUcrNo.Text = (lCustomerNo.Equals("0")) ? "" : lCustomerNo;
            }
            else if (sender == btnMobile && txtMobileNo.Text.Trim().Length > 5)
            {
                lCustomerNo = DbModule.getSingleFieldT("customerMaster", "ucrNo", "mobileNo='" + txtMobileNo.Text.Trim().Replace("'", "''") + "' and gc='N'");
                txtUcrNo.Text = (lCustomerNo.Equals("0")) ? "" : lCustomerNo;
            }

            if (!txtUcrNo.Text.Trim().Equals(""))
            {
                // The form is reset without fetching a new number, and Edit/Remove are enabled.
                // The Tag goes back to "0" until a row is actually read.
                clearControls(false, false);
                //..so that onSelectedIndex of DOB & state not get called on loading data..
                formLoaded = false;

                try
                {
                    cmdR.CommandText = "get_customerMaster_on_custNo";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pUcrNo", SqlDbType.VarChar, 25).Value = txtUcrNo.Text.Trim();
                    // If no row comes back, the Tag stays "0" and the "Not a Registered Customer"
                    // branch below runs.
                    cmdReader = cmdR.ExecuteReader();

                    if (cmdReader.Read())
                    {
                        txtName.Text = cmdReader["fname"].ToString();
                        dtpDOB.Text = cmdReader["dob"].ToString();
                        dtpRegDate.Text = cmdReader["regDate"].ToString();
                        txtPhoneNo.Text = (cmdReader["phoneNo"].ToString().Equals("NA")) ? "" : cmdReader["phoneNo"].ToString();
                        txtMobileNo.Text = (cmdReader["mobileNo"].ToString().Equals("NA")) ? "" : cmdReader["mobileNo"].ToString();
                        // The database id goes into the Tag, where Edit and the photo query below
                        // read it.
                        txtUcrNo.Tag = cmdReader["custId"].ToString();
                        cmbStatus.Text = cmdReader["fstatus"].ToString();
                        txtGuardian.Text = (cmdReader["guardian"].ToString().Equals("NA")) ? "" : cmdReader["guardian"].ToString();
                        cmbCareOf.Text = cmdReader["careOf"].ToString();
                        txtAddress.Text = cmdReader["adress"].ToString();
                        // Any stored sex value other than "M" checks the female option.
                        if (cmdReader["sex"].ToString().Equals("M"))
                        {
                            optMale.Checked = true;
                        }
                        else
                        {
                            optFemale.Checked = true;
                        }

                        cmbProof.Text = cmdReader["proof"].ToString();
                        txtProofNo.Text = (cmdReader["proofNo"].ToString().Equals("NA")) ? "" : cmdReader["proofNo"].ToString();
                        cmbJob.Text = cmdReader["job"].ToString();

                        //..order of setting of state,nationality,place..is of imp..
                        //..becoz, the nationality,state,place..controls will get set auto when set to respective values..
                        if (cmdReader["country"] != DBNull.Value)
                        {
                            cmbNationality.Text = cmdReader["country"].ToString();
                        }

                        // Place, post office, birthplace, city and state are held back here. They
                        // are applied only after the nationality handler has refilled the
                        // dependent lists.
                        if (cmdReader["place"] != DBNull.Value)
                        {
                            lPlace = cmdReader["place"].ToString();
                        }
                        if (cmdReader["postOffice"] != DBNull.Value)
                        {
                            lPostOffice = cmdReader["postOffice"].ToString();
                        }
                        if (cmdReader["pob"] != DBNull.Value)
                        {
                            lPob = cmdReader["pob"].ToString();
                        }

                        if (cmdReader["fstate"] != DBNull.Value)
                        {
                            lState = cmdReader["fstate"].ToString();
                        }
                        if (cmdReader["city"] != DBNull.Value)
                        {
                            lCity = cmdReader["city"].ToString();
                        }

                        txtPin.Text = (cmdReader["pin"].ToString().Equals("NA")) ? "" : cmdReader["pin"].ToString();
                        txtRemarks.Text = cmdReader["remarks"].ToString().Equals("NA") ? "" : cmdReader["remarks"].ToString();
                        txtShares.Text = cmdReader["shares"].ToString();
                        // The share value is parsed as a float and formatted with fmtStr. An empty
                        // or non-numeric value throws here, and the catch below reports it and
                        // clears the form.
                        txtShareValue.Text = String.Format(fmtStr, float.Parse(cmdReader["shareValue"].ToString()));
                        txtPan.Text = (cmdReader["pan"].ToString().Equals("NA")) ? "" : cmdReader["pan"].ToString();
                        txtAdhar.Text = (cmdReader["adhar"].ToString().Equals("NA")) ? "" : cmdReader["adhar"].ToString();
                        txtNominee.Text = (cmdReader["nominee"].ToString().Equals("NA")) ? "" : cmdReader["nominee"].ToString();
                        if (cmdReader["income"] != DBNull.Value)
                        {
                            cmbIncome.Text = cmdReader["income"].ToString();
                        }
                        if (cmdReader["mgStatus"] != DBNull.Value)
                        {
                            cmbMarital.Text = cmdReader["mgStatus"].ToString();
                        }

                        dtpExpiryDate.Text = cmdReader["proofExpiry"].ToString();

                    }
                    // The reader is closed before cmdR is reused for the photo query.
                    cmdReader.Close();

                    //photo not found in searches..so done here..
                    if (!txtUcrNo.Tag.ToString().Equals("0"))
                    {
                        picPhoto.Image = null;

                        //..Put Customer Photo..
                        cmdR.CommandText = "get_customerPhotoSub_on_custId";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pCustId", SqlDbType.Int).Value = txtUcrNo.Tag.ToString();
                        cmdReader = cmdR.ExecuteReader();
                        if (cmdReader.Read())
                        {
                            // The stored bytes are wrapped in a MemoryStream, and the picture box
                            // shows the decoded image stretched to fit.
                            MemoryStream lMemoryStream =
                                new MemoryStream((byte[])cmdReader["photofile"]);
                            picPhoto.Image = Image.FromStream(lMemoryStream);
                            picPhoto.SizeMode = PictureBoxSizeMode.StretchImage;
                            picPhoto.Refresh();
                        }
                        cmdReader.Close();

                        //..to avoid slow performance of nationality_selectedIndex..second time..
                        formLoaded = true;
                        cmbNationality_SelectedIndexChanged(sender, e);
                        cmbState.Text = lState;
                        cmbCity.Text = lCity;
                        cmbPlace.Text = lPlace;
                        cmbPostOffice.Text = lPostOffice;
                        cmbPob.Text = lPob;

                        btnAdd.Enabled = false;
                        btnEdit.Enabled = true;
                        btnRemove.Enabled = true;

                        //..to avoid errors due to changing of custno..
                        txtUcrNo.ReadOnly = true;

                        // Calls the shares Leave handler directly, as if focus had left that box.
                        txtShares_Leave(sender, e);

                    }
                    else
                    {
                        lMsg = "Not a Registered Customer [Group Customer No cannot be Checked/Modified here]";
                        MessageBox.Show(lMsg, "Incorrect Cust#!!",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // An unknown number resets the form to a fresh auto number, ready for an
                        // Add.
                        clearControls(false, true);
                    }
                }
                catch (Exception ex)
                {
                    // The reader is closed first if still open, so cmdR can run again later.
                    if (cmdReader != null && !cmdReader.IsClosed)
                    {
                        cmdReader.Close();
                    }
                    MessageBox.Show(ex.Message, "Customer Details Not Loaded",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    clearControls(false, true);
                }
                // formLoaded is restored on both the success and failure paths once a load has
                // been tried.
                formLoaded = true;
            }
        }

        private void cmdClear_Click(object sender, EventArgs e)
        {
            clearControls(false, true);
        }

        /// <summary>
        /// Enter moves focus to remarks. Only digits and backspace (code 8) get through; the Enter
        /// key itself is swallowed too.
        /// </summary>
        private void txtPhoneNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                txtRemarks.Focus();
            }

            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 8)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// The PIN box takes letters, digits and control keys, so backspace still works.
        /// </summary>
        private void txtPin_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                txtPhoneNo.Focus();
            }

            if (!Char.IsLetter(e.KeyChar) && !Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Any exception raised while the form closes is swallowed.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Enter moves on to city, and each typed character is uppercased before the combo shows
        /// it. City, state and nationality below follow the same pattern.
        /// </summary>
        private void cmbPlace_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                cmbCity.Focus();
            }

            //..to change every char to UPPERcase..
            e.KeyChar = Char.Parse(e.KeyChar.ToString().ToUpper());

        }

        private void cmbCity_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                cmbState.Focus();
            }

            //..to change every char to UPPERcase..
            e.KeyChar = Char.Parse(e.KeyChar.ToString().ToUpper());

        }

        private void cmbState_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                cmbNationality.Focus();
            }

            //..to change every char to UPPERcase..
            e.KeyChar = Char.Parse(e.KeyChar.ToString().ToUpper());

        }

        private void cmbNationality_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // From nationality, Enter goes to PIN, then phone, then remarks, then the Add
                // button.
                txtPin.Focus();
            }

            //..to change every char to UPPERcase..
            e.KeyChar = Char.Parse(e.KeyChar.ToString().ToUpper());

        }

        private void nudAgeYear_Leave(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The number box accepts letters, digits, backspace and '/', matching the slash and dash
        /// format that btnAdd_Click splits. Enter moves to the name.
        /// </summary>
        private void txtPatientNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                txtName.Focus();
            }
            if (!Char.IsDigit(e.KeyChar) && !char.IsLetter(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != '/')
            {
                e.Handled = true;
            }
        }

        private void txtGuardian_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                cmbCareOf.Focus();
            }
        }

        /// <summary>
        /// Enter steps through year, month and days into the birth date, then on to ID proof.
        /// </summary>
        private void cmbRelation_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                nudAgeYear.Focus();
            }
        }

        private void nudAgeYear_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                nudAgeMonth.Focus();
            }
        }

        private void nudAgeMonth_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                nudAgeDays.Focus();
            }
        }

        private void nudAgeDays_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                dtpDOB.Focus();
            }
        }

        private void dtpDOB_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                cmbProof.Focus();
            }
        }

        private void cmbCase_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                cmbJob.Focus();
            }
        }

        /// <summary>
        /// Enter moves to address, and the address box then sends focus to place.
        /// </summary>
        private void cmbDoctor_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                txtAddress.Focus();
            }
        }

        private void txtAddress_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                cmbPlace.Focus();
            }
        }

        private void txtRemarks_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                btnAdd.Focus();
            }
        }

        private void findTotals()
        {
        }

        private void txtDiscount_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void txtPaid_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

    }//..eof class
}//..eof namespace
