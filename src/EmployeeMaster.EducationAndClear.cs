/*
 * Saves and clears the education and contract tabs of the employee form. One Click handler serves
 * four buttons: it resolves the employee id from the entered employee number, then inside one SQL
 * transaction either rewrites up to nine education rows plus a checking record, or writes contract
 * details and possibly a status change, committing only when every write succeeds. The clear
 * handlers reset controls to blanks and to "-Select One-", the same placeholder the save handler
 * treats as "nothing chosen", so cleared rows are skipped on the next save. The main clear handler
 * calls the other two when the form is in "normal" mode.
 */
#pragma warning disable 153

namespace ValsaTor
{
    using System;
    using System.Data;
    using System.Data.OleDb;
    using System.Drawing;

    using System.Windows.Forms;
    using System.Data.SqlClient;


    public partial class EmployeeMaster : Form
    {
        /// <summary>
        /// Shared Click handler for btnEducationAdd, btnEducationEdit, btnContractAdd and
        /// btnContractEdit, with sender choosing the branch. The steps run in this order: check the
        /// checker (education only), look up the id, optionally confirm, open the transaction,
        /// write, commit, then update the UI. Every database write goes through cmdW under one
        /// transaction, so a duplicate or an error leaves nothing half-saved.
        /// </summary>
        private void btnEducationAdd_Click(object sender, System.EventArgs e)
        {
            // The bar runs from 0 to 200. The values set below (5, 100, 120, 150) are fixed
            // milestones, not a count of rows done.
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 5;

            // stageId holds the employee id as text, and "0" also serves as the not-found marker
            // checked after the lookup. y receives the scalar that each row insert returns.
            string stageId = "0";
            string y = "0";
            String duplicateMessage = "Certificate File already in use...";
            // Only education saves need a checker employee, and contract saves skip this check.
            // "-Select One-" is what btnClear3_Click writes, so saving straight after a clear
            // stops here.
            if ((sender == btnEducationAdd || sender == btnEducationEdit))
            {
                if (cmbEmpNo.Text.Equals("-Select One-"))
                {
                    MessageBox.Show("Checked by [Emp No] is Compulsory..", cmbEmpNo.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }



            try
            {
                // The lookup uses txtEmpNo.Text. If it throws, the empty catch leaves stageId at
                // "0", so a database error also shows up below as "Incorrect Emp No".
                stageId = DbModule.getSingleFieldP("select_employeeId_on_employeeNo", "@pEmployeeNo", txtEmpNo.Text);
            }
            catch (Exception)
            {
            }
            if (stageId.Equals("0"))
            {
                MessageBox.Show("Incorrect Emp No", txtEmpNo.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }


            // When the askB4SavingHr flag is set, the user can cancel before any transaction is
            // opened, so nothing needs rolling back.
            if (askB4SavingHr)
            {
                if (MessageBox.Show("Continue with Saving?", "Empolyee Management", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }
            }

            // The transaction is begun on DbModule.con and attached to cmdW. SqlClient requires a
            // command on a connection with a pending local transaction to carry that transaction,
            // so cmdW must use this same connection.
            SqlTransaction xTrans = DbModule.con.BeginTransaction();
            this.cmdW.Transaction = xTrans;
            try
            {
                // Editing replaces the rows instead of updating them: every education row for the
                // employee is deleted, then the rows now on screen are inserted. Because this
                // happens inside the transaction, a later rollback brings the deleted rows back.
                if (sender == btnEducationEdit)
                {
                    // remove any pervious education details happened
                    this.cmdW.CommandText = "delete_employeeEducationSub";
                    this.cmdW.Parameters.Clear();
                    this.cmdW.Parameters.Add("@pEmployeeId", SqlDbType.Int).Value = stageId;
                    this.cmdW.ExecuteNonQuery();
                    mainPgbar.Value = 120;

                }
                if (sender == btnEducationAdd || sender == btnEducationEdit)
                {
                    // The parameters are built once and reused by position for each row: 0
                    // employee id, 1 level, 2 university, 3 year, 4 certificate file, 5 degree, 6
                    // specialisation. Inserting or reordering an Add call shifts every
                    // Parameters[n] index used below.
                    this.cmdW.CommandText = "add_employeeEducationSub";
                    this.cmdW.Parameters.Clear();
                    this.cmdW.Parameters.Add("@pEmployeeId", SqlDbType.Int).Value = stageId;
                    this.cmdW.Parameters.Add("@pDegree", SqlDbType.VarChar);
                    this.cmdW.Parameters.Add("@pUniversity", SqlDbType.VarChar);
                    this.cmdW.Parameters.Add("@pYear", SqlDbType.SmallInt);
                    this.cmdW.Parameters.Add("@pCertFile", SqlDbType.VarChar);
                    this.cmdW.Parameters.Add("@pDegreeSpecific", SqlDbType.VarChar); ;
                    this.cmdW.Parameters.Add("@pSpecialisation", SqlDbType.VarChar); ;
                    // Each of the nine row blocks follows this pattern. A row is saved only when
                    // its university text is non-empty and a year is chosen. Degree and
                    // specialisation may still be "-Select One-", and they are then sent as "NA".
                    // Row 1 is stored under the level "Doctorate".
                    if (!(cmbUniversity1.Text.Equals("") || cmbYear1.Text.Equals("-Select One-")))
                    {
                        this.cmdW.Parameters[1].Value = "Doctorate";
                        this.cmdW.Parameters[2].Value = cmbUniversity1.Text.Equals("") ? "NA" : cmbUniversity1.Text;
                        this.cmdW.Parameters[3].Value = cmbYear1.Text;
                        this.cmdW.Parameters[4].Value = txtCvFile1.Text.Equals("") ? "NA" : txtCvFile1.Text;
                        this.cmdW.Parameters[5].Value = cmbDegree1.Text.Equals("-Select One-") ? "NA" : cmbDegree1.Text;
                        this.cmdW.Parameters[6].Value = cmbSpecialisation1.Text.Equals("-Select One-") ? "NA" : cmbSpecialisation1.Text;

                        // A returned "Y" means the certificate file is already in use. The whole
                        // transaction is rolled back, including the edit delete and any rows added
                        // before this one, and the handler returns. Any other value lets saving
                        // continue. A null scalar makes ToString throw, and the catch below then
                        // rolls back.
                        y = this.cmdW.ExecuteScalar().ToString();
                        if (y.Equals("Y"))
                        {
                            xTrans.Rollback();
                            MessageBox.Show(duplicateMessage, ("Duplicate Entry " + txtCvFile1.Text), MessageBoxButtons.OK, MessageBoxIcon.Error);

                            return;
                        }
                    }

                    if (!(cmbUniversity2.Text.Equals("") || cmbYear2.Text.Equals("-Select One-")))
                    {
                        // Row 2 is stored as "Masters". Parameters still hold row 1's values, but
                        // indexes 1 to 6 are all overwritten before the call, so nothing carries
                        // over from one row to the next.
                        this.cmdW.Parameters[1].Value = "Masters";
                        this.cmdW.Parameters[2].Value = cmbUniversity2.Text.Equals("") ? "NA" : cmbUniversity2.Text;
                        this.cmdW.Parameters[3].Value = cmbYear2.Text;
                        this.cmdW.Parameters[4].Value = txtCvFile2.Text.Equals("") ? "NA" : txtCvFile2.Text;
                        this.cmdW.Parameters[5].Value = cmbDegree2.Text.Equals("-Select One-") ? "NA" : cmbDegree2.Text;
                        this.cmdW.Parameters[6].Value = cmbSpecialisation2.Text.Equals("-Select One-") ? "NA" : cmbSpecialisation2.Text;
                        y = this.cmdW.ExecuteScalar().ToString();
                        if (y.Equals("Y"))
                        {
                            xTrans.Rollback();
                             MessageBox.Show(duplicateMessage, ("Duplicate Entry " + txtCvFile2.Text), MessageBoxButtons.OK, MessageBoxIcon.Error);

                            return;
                        }
                    }
                    // Row 3 is stored as "Bachelors". A duplicate here also discards rows 1 and 2,
                    // because they share the transaction.
                    if (!(cmbUniversity3.Text.Equals("") || cmbYear3.Text.Equals("-Select One-")))
                    {
                        this.cmdW.Parameters[1].Value = "Bachelors";
                        this.cmdW.Parameters[2].Value = cmbUniversity3.Text.Equals("") ? "NA" : cmbUniversity3.Text;
                        this.cmdW.Parameters[3].Value = cmbYear3.Text;
                        this.cmdW.Parameters[4].Value = txtCvFile3.Text.Equals("") ? "NA" : txtCvFile3.Text;
                        this.cmdW.Parameters[5].Value = cmbDegree3.Text.Equals("-Select One-") ? "NA" : cmbDegree3.Text;
                        this.cmdW.Parameters[6].Value = cmbSpecialisation3.Text.Equals("-Select One-") ? "NA" : cmbSpecialisation3.Text;
                        y = this.cmdW.ExecuteScalar().ToString();
                        if (y.Equals("Y"))
                        {
                            xTrans.Rollback();
                            MessageBox.Show(duplicateMessage, ("Duplicate Entry " + txtCvFile3.Text), MessageBoxButtons.OK, MessageBoxIcon.Error);

                            return;
                        }
                        mainPgbar.Value = 100;
                    }
                    if (!(cmbUniversity4.Text.Equals("") || cmbYear4.Text.Equals("-Select One-")))
                    {
                        // Row 4 is stored as "Diploma".
                        this.cmdW.Parameters[1].Value = "Diploma";
                        this.cmdW.Parameters[2].Value = cmbUniversity4.Text.Equals("") ? "NA" : cmbUniversity4.Text;
                        this.cmdW.Parameters[3].Value = cmbYear4.Text;
                        this.cmdW.Parameters[4].Value = txtCvFile4.Text.Equals("") ? "NA" : txtCvFile4.Text;
                        this.cmdW.Parameters[5].Value = cmbDegree4.Text.Equals("-Select One-") ? "NA" : cmbDegree4.Text;
                        this.cmdW.Parameters[6].Value = cmbSpecialisation4.Text.Equals("-Select One-") ? "NA" : cmbSpecialisation4.Text;
                        y = this.cmdW.ExecuteScalar().ToString();
                        if (y.Equals("Y"))
                        {
                            xTrans.Rollback();
                            MessageBox.Show(duplicateMessage, ("Duplicate Entry " + txtCvFile4.Text), MessageBoxButtons.OK, MessageBoxIcon.Error);

                            return;
                        }
                    }
                    if (!(cmbUniversity5.Text.Equals("") || cmbYear5.Text.Equals("-Select One-")))
                    {
                        // Row 5 is stored as "Higher Secondary" and row 6 below as "Secondary".
                        // The level labels follow the on-screen row order, so moving a row's
                        // controls changes the level it is saved under.
                        this.cmdW.Parameters[1].Value = "Higher Secondary";
                        this.cmdW.Parameters[2].Value = cmbUniversity5.Text.Equals("") ? "NA" : cmbUniversity5.Text;
                        this.cmdW.Parameters[3].Value = cmbYear5.Text;
                        this.cmdW.Parameters[4].Value = txtCvFile5.Text.Equals("") ? "NA" : txtCvFile5.Text;
                        this.cmdW.Parameters[5].Value = cmbDegree5.Text.Equals("-Select One-") ? "NA" : cmbDegree5.Text;
                        this.cmdW.Parameters[6].Value = cmbSpecialisation5.Text.Equals("-Select One-") ? "NA" : cmbSpecialisation5.Text;
                        y = this.cmdW.ExecuteScalar().ToString();
                        if (y.Equals("Y"))
                        {
                            xTrans.Rollback();
                            MessageBox.Show(duplicateMessage, ("Duplicate Entry " + txtCvFile5.Text), MessageBoxButtons.OK, MessageBoxIcon.Error);

                            return;
                        }
                        mainPgbar.Value = 100;
                    }
                    if (!(cmbUniversity6.Text.Equals("") || cmbYear6.Text.Equals("-Select One-")))
                    {
                        this.cmdW.Parameters[1].Value = "Secondary";
                        this.cmdW.Parameters[2].Value = cmbUniversity6.Text.Equals("") ? "NA" : cmbUniversity6.Text;
                        this.cmdW.Parameters[3].Value = cmbYear6.Text;
                        this.cmdW.Parameters[4].Value = txtCvFile6.Text.Equals("") ? "NA" : txtCvFile6.Text;
                        this.cmdW.Parameters[5].Value = cmbDegree6.Text.Equals("-Select One-") ? "NA" : cmbDegree6.Text;
                        this.cmdW.Parameters[6].Value = cmbSpecialisation6.Text.Equals("-Select One-") ? "NA" : cmbSpecialisation6.Text;
                        y = this.cmdW.ExecuteScalar().ToString();
                        if (y.Equals("Y"))
                        {
                            xTrans.Rollback();
                            MessageBox.Show(duplicateMessage, ("Duplicate Entry " + txtCvFile6.Text), MessageBoxButtons.OK, MessageBoxIcon.Error);

                            return;
                        }
                    }
                    if (!(cmbUniversity7.Text.Equals("") || cmbYear7.Text.Equals("-Select One-")))
                    {
                        // Row 7 is stored as "Certification", and row 8 below as "Training".
                        this.cmdW.Parameters[1].Value = "Certification";
                        this.cmdW.Parameters[2].Value = cmbUniversity7.Text.Equals("") ? "NA" : cmbUniversity7.Text;
                        this.cmdW.Parameters[3].Value = cmbYear7.Text;
                        this.cmdW.Parameters[4].Value = txtCvFile7.Text.Equals("") ? "NA" : txtCvFile7.Text;
                        this.cmdW.Parameters[5].Value = cmbDegree7.Text.Equals("-Select One-") ? "NA" : cmbDegree7.Text;
                        this.cmdW.Parameters[6].Value = cmbSpecialisation7.Text.Equals("-Select One-") ? "NA" : cmbSpecialisation7.Text;
                        y = this.cmdW.ExecuteScalar().ToString();
                        if (y.Equals("Y"))
                        {
                            xTrans.Rollback();
                            MessageBox.Show(duplicateMessage, ("Duplicate Entry " + txtCvFile7.Text), MessageBoxButtons.OK, MessageBoxIcon.Error);

                            return;
                        }
                        mainPgbar.Value = 120;
                    }

                    if (!(cmbUniversity8.Text.Equals("") || cmbYear8.Text.Equals("-Select One-")))
                    {
                        this.cmdW.Parameters[1].Value = "Training";
                        this.cmdW.Parameters[2].Value = cmbUniversity8.Text.Equals("") ? "NA" : cmbUniversity8.Text;
                        this.cmdW.Parameters[3].Value = cmbYear8.Text;
                        this.cmdW.Parameters[4].Value = txtCvFile8.Text.Equals("") ? "NA" : txtCvFile8.Text;
                        this.cmdW.Parameters[5].Value = cmbDegree8.Text.Equals("-Select One-") ? "NA" : cmbDegree8.Text;
                        this.cmdW.Parameters[6].Value = cmbSpecialisation8.Text.Equals("-Select One-") ? "NA" : cmbSpecialisation8.Text;
                        y = this.cmdW.ExecuteScalar().ToString();
                        if (y.Equals("Y"))
                        {
                            xTrans.Rollback();
                            MessageBox.Show(duplicateMessage, ("Duplicate Entry " + txtCvFile8.Text), MessageBoxButtons.OK, MessageBoxIcon.Error);

                            return;
                        }
                    }
                    if (!(cmbUniversity9.Text.Equals("") || cmbYear9.Text.Equals("-Select One-")))
                    {
                        // Row 9, the last, is stored as "Others". When no row qualifies, nothing
                        // is inserted, but an edit has still deleted the old rows and the checking
                        // record below is still written.
                        this.cmdW.Parameters[1].Value = "Others";
                        this.cmdW.Parameters[2].Value = cmbUniversity9.Text.Equals("") ? "NA" : cmbUniversity9.Text;
                        this.cmdW.Parameters[3].Value = cmbYear9.Text;
                        this.cmdW.Parameters[4].Value = txtCvFile9.Text.Equals("") ? "NA" : txtCvFile9.Text;
                        this.cmdW.Parameters[5].Value = cmbDegree9.Text.Equals("-Select One-") ? "NA" : cmbDegree9.Text;
                        this.cmdW.Parameters[6].Value = cmbSpecialisation9.Text.Equals("-Select One-") ? "NA" : cmbSpecialisation9.Text;
                        y = this.cmdW.ExecuteScalar().ToString();
                        if (y.Equals("Y"))
                        {
                            xTrans.Rollback();
                            MessageBox.Show(duplicateMessage, ("Duplicate Entry " + txtCvFile9.Text), MessageBoxButtons.OK, MessageBoxIcon.Error);

                            return;
                        }
                    }

                    if (!cmbEmpNo.Equals("-Select One-"))
                    {
                        // Writes who checked the education, on which date, and the remarks.
                        // Parameters.Clear drops the seven row parameters first. @pAdd is "Y" for
                        // an add and "N" for an edit, which tells the procedure which mode to use.
                        this.cmdW.CommandText = "add_edit_employeeEducationChecking";
                        this.cmdW.Parameters.Clear();
                        this.cmdW.Parameters.Add("@pEmployeeId", SqlDbType.Int).Value = stageId;
                        this.cmdW.Parameters.Add("@pCheckedbyEmpNo", SqlDbType.VarChar).Value = cmbEmpNo.Text;
                        // ToLongDateString sends only the date, as text in the current culture.
                        // The picker's time of day is not sent.
                        this.cmdW.Parameters.Add("@pfdate", SqlDbType.SmallDateTime).Value = dtpCheckDate.Value.ToLongDateString();
                        this.cmdW.Parameters.Add("@pRemarks", SqlDbType.VarChar).Value = txtEdnRemarks.Text.Equals("") ? "NA" : txtEdnRemarks.Text;
                        this.cmdW.Parameters.Add("@pAdd", SqlDbType.Char).Value = sender == btnEducationAdd ? "Y" : "N";


                        this.cmdW.ExecuteNonQuery();
                        mainPgbar.Value = 100;
                    }
                }
                else if (sender == btnContractAdd || sender == btnContractEdit)
                {
                    if (!cmbEmpNo.Equals("-Select One-"))
                    {
                        // Contract branch: one call stores the card number, contract and probation
                        // periods, hire type, family and manager flags, and the name and
                        // profession kept for the Iqama fields. Empty text and placeholders are
                        // sent as "NA".
                        this.cmdW.CommandText = "add_edit_employeeXtraSub";
                        this.cmdW.Parameters.Clear();
                        this.cmdW.Parameters.Add("@pEmployeeId", SqlDbType.Int).Value = stageId;
                        this.cmdW.Parameters.Add("@pCardNo", SqlDbType.VarChar).Value = txtCardNo.Text.Equals("") ? "NA" : txtCardNo.Text;
                        this.cmdW.Parameters.Add("@pContractwef", SqlDbType.SmallDateTime).Value = dtpContractWef.Value.ToLongDateString();
                        this.cmdW.Parameters.Add("@pContractexpiry", SqlDbType.SmallDateTime).Value = dtpContractExpiry.Value.ToLongDateString();
                        this.cmdW.Parameters.Add("@pfdate", SqlDbType.SmallDateTime).Value = dtpCheckDate.Value.ToLongDateString();
                        this.cmdW.Parameters.Add("@pXtraRemarks", SqlDbType.VarChar).Value = txtXtraRemarks.Text.Equals("") ? "NA" : txtXtraRemarks.Text;
                        this.cmdW.Parameters.Add("@pProbationWef", SqlDbType.SmallDateTime).Value = dtpProbationWef.Value.ToLongDateString();
                        this.cmdW.Parameters.Add("@pProbationExpiry", SqlDbType.SmallDateTime).Value = dtpProbationExpiry.Value.ToLongDateString();
                        this.cmdW.Parameters.Add("@pHireType", SqlDbType.VarChar).Value = cmbHireType.Text;
                        // The radio button and the checkbox become single-character "Y"/"N"
                        // values.
                        this.cmdW.Parameters.Add("@pFamilyStatus", SqlDbType.Char).Value = optFamily.Checked ? "Y" : "N";
                        this.cmdW.Parameters.Add("@pManager", SqlDbType.Char).Value = chkManager.Checked ? "Y" : "N";
                        // Only these two parameters get an explicit size of 50. The others take
                        // their size from the value assigned.
                        this.cmdW.Parameters.Add("@pNameInIqama", SqlDbType.VarChar, 50).Value = txtNameInIqama.Text.Equals("") ? "NA" : txtNameInIqama.Text;
                        this.cmdW.Parameters.Add("@pDsgnInIqama", SqlDbType.VarChar, 50).Value = cmbProfession.Text.Equals("-Select One-") ? "NA" : cmbProfession.Text;

                        // Same add/edit flag convention as the education checking record.
                        this.cmdW.Parameters.Add("@pAdd", SqlDbType.Char).Value = sender == btnContractAdd ? "Y" : "N";

                        this.cmdW.ExecuteNonQuery();




                    }
                    // CompareTo is positive only when the contract expiry is later than the check
                    // date. For example, an expiry one day after the check date gives a positive
                    // result and the status is set. The same day gives 0, and the update is
                    // skipped.
                    int compRes = dtpContractExpiry.Value.CompareTo(dtpCheckDate.Value);
                    // A status change also needs a card number, so an empty card leaves the status
                    // unchanged even for a current contract. The update records the login user and
                    // CModule.dateTime() as the modifier, and the check date as the status date.
                    if (!txtCardNo.Text.Equals("") && compRes > 0)
                    {
                        cmdW.CommandText = "update_employees_status_details";
                        cmdW.Parameters.Clear();

                        cmdW.Parameters.Add("@pEmployeeId", SqlDbType.Int).Value = stageId;
                        cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                        cmdW.Parameters.Add("@pLmyDate", SqlDbType.VarChar).Value = CModule.dateTime();
                        cmdW.Parameters.Add("@pStatus", SqlDbType.VarChar).Value = "ON REGULAR";
                        cmdW.Parameters.Add("@pStatusDate", SqlDbType.SmallDateTime).Value = dtpCheckDate.Value.ToLongDateString();
                        this.cmdW.ExecuteNonQuery();
                        mainPgbar.Value = 150;
                    }
                }



                // All writes become permanent together here. The duplicate-file returns above
                // never reach this line.
                xTrans.Commit();






                if (sender == btnContractAdd || sender == btnContractEdit)
                {
                    // The message depends only on txtCardNo. "NA" is treated like empty, because
                    // "NA" is what the save sends for an empty card.
                    if (txtCardNo.Text.Equals("") || txtCardNo.Text.Equals("NA"))
                    {
                        MessageBox.Show("OK..");
                    }
                    else
                    {
                        MessageBox.Show("OK, Temporary Employee No is Replaced by JOB Card No " + txtCardNo.Text);
                    }
                }
                else
                {
                    MessageBox.Show("OK..");
                    // After a first successful education add, Add is disabled and Edit enabled. A
                    // further save then goes through the delete-and-reinsert path instead of
                    // inserting the same rows again. The view then moves to tabPage4.
                    if (sender == btnEducationAdd)
                    {
                        btnEducationAdd.Enabled = false;
                        btnEducationEdit.Enabled = true;
                        tabControl1.SelectedTab = tabPage4;
                    }

                }
            }
            catch (Exception xp)
            {
                // Rollback undoes every write made by this click, including the rows deleted for
                // an edit.
                xTrans.Rollback();
                if (sender == btnContractAdd || sender == btnContractEdit)
                {
                    // For contract saves, an exception whose text contains "UQ" is reported as a
                    // duplicate job card number. Any other error shows the exception message. Both
                    // message boxes use the card number as the caption.
                    if (xp.ToString().Contains("UQ"))
                    {
                        MessageBox.Show("Duplicate Job Card No..", txtCardNo.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);


                    }
                    else
                    {
                        MessageBox.Show(xp.Message.ToString(), txtCardNo.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);

                    }
                }
                else
                {
                    MessageBox.Show(xp.Message.ToString(), txtCardNo.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            // Runs after a commit or after a caught error. The early returns above leave the bar
            // as they found it.
            mainPgbar.Visible = false;
        }

        /// <summary>
        /// Resets the form for a new entry. Tag chooses the mode: "normal" uses the employee number
        /// controls, and any other value uses the dependent ones. New numbers are drawn only while
        /// searchActive is false.
        /// </summary>
        private void cmdClear_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (!searchActive)
                {
                    // A null Tag makes ToString throw. The empty catch below then swallows the
                    // error and leaves every remaining field unchanged.
                    if (this.Tag.ToString().Equals("normal"))
                    {
                        // A new number is fetched only when the auto box is ticked. Otherwise the
                        // previous number stays in place for manual entry.
                        if (chkAuto.Checked) txtEmpNo.Text = DbModule.getEntryNo("employeeNo", 1);
                    }
                    else
                    {
                        if (chkAutoChild.Checked) txtChildEmpNo.Text = DbModule.getEntryNo("dependentNo", 1);

                    }



                    toggleButtons(true);

                }
                // From here on, clearing runs whether or not a search is active.
                txtEmployee.Text = "";


                txtMiddleName.Text = "";
                txtLastName.Text = "";
                txtAge.Text = "";
                txtSlNo.Text = "";
                cmbMgStatus.Text = "-Select One-";
                cmbReligion.Text = "-Select One-";
                cmbPob.Text = "";
                cmbNationality.Text = "-Select One-";
                cmbCitizen.Text = "-Select One-";
                cmbCivilStatus.Text = "-Select One-";
                cmbQualification.Text = "";
                // In the non-normal mode, designation is prefilled with "DEPENDENT" instead of the
                // placeholder.
                cmbDesignation.Text = this.Tag.ToString().Equals("normal") ? "-Select One-" : "DEPENDENT";
                cmbSpecialisation.Text = "-Select One-";
                cmbDepartment.Text = "-Select One-";
                cmbExperience.Text = "";
                cmbPob.Text = "-Select One-";
                cmbQualification.Text = "-Select One-";
                cmbExperience.Text = "-Select One-";
                // SelectedIndex 0 needs at least one item in the list. On an empty list it throws
                // ArgumentOutOfRangeException, the catch below stops the reset, and the later
                // fields keep their values.
                cmbLocation.SelectedIndex = 0;
                cmbSection.SelectedIndex = 0;
                cmbSupervisorNo.Text = "-Select One-";
                txtDependents.Text = "";
                txtDependentDetails.Text = "";
                txtRemarks.Text = "";
                txtPassportNo.Text = "";
                txtInsuranceNo.Text = "";
                txtIqamaNo.Text = "";
                txtVisaNo.Text = "";
                txtCvFile.Text = "";

                // Clearing the dialogs' FileName stops the next open dialog from offering the
                // previous file.
                opnPhotoFile.FileName = "";
                opnCvFile.FileName = "";

                picPhoto.Image = null;
                chkPhotoRemove.Checked = false;

                lblEmpDetails.Text = "";
                lblDescription.Text = "";

                chkSignatureRemove.Checked = false;
                picSign.Image = null;
                txtPassportFile.Text = "";
                chkPassportRemove.Checked = false;
                txtVisaFile.Text = "";
                chkVisaRemove.Checked = false;
                txtIqamaFile.Text = "";
                chKIqamaRemove.Checked = false;

                opnDesignFile.FileName = "";
                opnSignFile.FileName = "";
                opnPassportFile.FileName = "";
                opnVisaFile.FileName = "";
                opnIqamaFile.FileName = "";

                // The address tab and the education/contract tab, along with their group titles,
                // are reset only in normal mode.
                if (this.Tag.ToString().Equals("normal"))
                {
                    this.grp2.Text = "Address Details";
                    this.grp3.Text = "EDUCATION";
                    this.grp4.Text = "JOINING DUTY [Special Permission Required]";
                    this.btnClear2_Click(sender, e);
                    this.btnClear3_Click(sender, e);
                }

                // clickedId goes back to 0 only when every step above succeeded. An earlier
                // exception leaves it as it was.
                clickedId = 0;
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Blanks both addresses and both emergency contacts, and puts the relation combos back to
        /// the placeholder. It is called from cmdClear_Click in normal mode and also runs as its
        /// own Click handler.
        /// </summary>
        private void btnClear2_Click(object sender, System.EventArgs e)
        {
            try
            {
                txtMobile1.Text = "";
                txtPhone1.Text = "";
                txtAddress1.Text = "";
                txtEmail.Text = "";
                txtContactPerson1.Text = "";
                cmbRelation1.Text = "-Select One-";
                cmbRelation2.Text = "-Select One-";
                txtContactMobile1.Text = "";
                txtContactMobile2.Text = "";
                txtContactPhone1.Text = "";
                txtContactPhone2.Text = "";
                txtMobile2.Text = "";
                txtPhone2.Text = "";
                txtAddress2.Text = "";


            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Puts all nine education rows into the state btnEducationAdd_Click skips: empty
        /// university and year "-Select One-". Degree and specialisation go to the placeholder,
        /// which the save would send as "NA".
        /// </summary>
        private void btnClear3_Click(object sender, System.EventArgs e)
        {
            try
            {
                cmbYear1.Text = "-Select One-";
                cmbYear2.Text = "-Select One-";
                cmbYear3.Text = "-Select One-";
                cmbYear4.Text = "-Select One-";
                cmbYear5.Text = "-Select One-";
                cmbYear6.Text = "-Select One-";
                cmbYear7.Text = "-Select One-";
                cmbYear8.Text = "-Select One-";
                cmbYear9.Text = "-Select One-";
                cmbDegree1.Text = "-Select One-";
                cmbDegree2.Text = "-Select One-";
                cmbDegree3.Text = "-Select One-";
                cmbDegree4.Text = "-Select One-";
                cmbDegree5.Text = "-Select One-";
                cmbDegree6.Text = "-Select One-";
                cmbDegree7.Text = "-Select One-";
                cmbDegree8.Text = "-Select One-";
                cmbDegree9.Text = "-Select One-";


                cmbSpecialisation1.Text = "-Select One-";
                cmbSpecialisation2.Text = "-Select One-";
                cmbSpecialisation3.Text = "-Select One-";
                cmbSpecialisation4.Text = "-Select One-";
                cmbSpecialisation5.Text = "-Select One-";
                cmbSpecialisation6.Text = "-Select One-";
                cmbSpecialisation7.Text = "-Select One-";
                cmbSpecialisation8.Text = "-Select One-";
                cmbSpecialisation9.Text = "-Select One-";
                cmbUniversity1.Text = "";
                cmbUniversity2.Text = "";
                cmbUniversity3.Text = "";
                cmbUniversity4.Text = "";
                cmbUniversity5.Text = "";
                cmbUniversity6.Text = "";
                cmbUniversity7.Text = "";
                cmbUniversity8.Text = "";
                cmbUniversity9.Text = "";


                // With the checker reset to the placeholder, the next education save is refused
                // until a checker is chosen. With the card number cleared, a contract save sends
                // "NA" and skips the status update.
                cmbEmpNo.Text = "-Select One-";
                txtCardNo.Text = "";


                txtCvFile1.Text = "";
                txtCvFile2.Text = "";
                txtCvFile3.Text = "";
                txtCvFile4.Text = "";
                txtCvFile5.Text = "";
                txtCvFile6.Text = "";
                txtCvFile7.Text = "";
                txtCvFile8.Text = "";
                txtCvFile9.Text = "";
            }
            catch (Exception)
            {
            }
        }


    }
}
