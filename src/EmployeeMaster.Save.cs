/*
 * Saves an employee or dependent record from this form inside one SQL transaction, and keeps the
 * age and date-of-birth fields in step with each other. btnAdd_Click serves both the add and edit
 * buttons, branching on sender and on the form's Tag ("normal" for employees, anything else for
 * dependents). It validates the inputs, resolves ids, then runs a chain of stored procedures on
 * the shared command cmdW, where hrFull selects either the address path ("0") or the
 * expiry-and-dependents path ("1"). The age and date-of-birth handlers use the ageChanging and
 * dobChanging flags, set on Enter and cleared on Leave, so a field only rewrites the other while
 * the user is in it.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.OleDb;

namespace ValsaTor
{
    public partial class EmployeeMaster : Form
    {

        /// <summary>
        /// Handles both btnAdd and btnEdit: sender == btnAdd means insert, anything else is treated
        /// as an edit of an existing row. Every database write after validation shares one
        /// transaction, so a failure in any step rolls back the employee row, sub-records, user
        /// account and counter update together.
        /// </summary>
        void btnAdd_Click(object sender, EventArgs e)
        {
            // The progress bar runs on a 0–200 scale and is moved to 5, 150 and 100 as steps
            // finish.
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 5;
            // An empId of "0" tells add_Edit_Employees to insert; parentId stays "0" for employees
            // and is only resolved for dependents.
            string empId = "0";
            string parentId = "0";

            string saveType;
            string morPs;
            string depart = "";
            // Passed later as @pLocation when a user account is created; it becomes "HOSPITAL"
            // only for DOCTOR or NURSE.
            string doctorDepartment = "-Select One-";

            // Shared id from CModule.dateTimeId, sent as the int @pLmyDateId on the main save.
            string stiId = CModule.dateTimeId();

            // The "AS IN PASSPORT" placeholder is cleared before validation, so a name left at the
            // placeholder counts as empty and fails the compulsory check below.
            if (txtEmployee.Text.Trim().Equals("AS IN PASSPORT")) txtEmployee.Text = "";
            if (txtMiddleName.Text.Trim().Equals("AS IN PASSPORT")) txtMiddleName.Text = "";
            if (txtLastName.Text.Trim().Equals("AS IN PASSPORT")) txtLastName.Text = "";
            if (txtPassportNo.Text.Trim().Equals("AS IN PASSPORT")) txtPassportNo.Text = "";

            if (cmbDesignation.Text.Equals("DOCTOR") || cmbDesignation.Text.Equals("NURSE")) doctorDepartment = "HOSPITAL";
            // Employee number is required only when chkAuto is off; name, designation and relation
            // must all be filled for both employees and dependents.
            if ((txtEmpNo.Text.Trim().Equals("") && !chkAuto.Checked) || txtEmployee.Text.Trim().Equals("") || cmbDesignation.Text.Equals("-Select One-") || cmbRelation.Text.Equals("-Select One-"))
            {
                MessageBox.Show("Check * Compulsory Entries..", DbModule.companyName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Confirmation is optional and controlled by askB4SavingHr; the caption names Employee
            // or Dependent from the Tag.
            if (askB4SavingHr)
            {
                saveType = (Tag.ToString() == "normal") ? "Employee" : "Dependent";
                if (MessageBox.Show("Continue with Saving?", saveType + "  Management", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;
            }

            // Lookups run before the transaction starts, so any failure here shows a generic error
            // and returns without writing anything.
            try
            {
                if (Tag.ToString() == "normal")
                {
                    if (sender == btnAdd)
                    {
                        // On add, a DOCTOR or NURSE needs a location row named HOSPITAL; a lookup
                        // result of "0" is treated as not found and aborts the save.
                        if (cmbDesignation.Text.Equals("DOCTOR") || cmbDesignation.Text.Equals("NURSE"))
                        {
                            morPs = DbModule.getSingleFieldT("locationMaster", "locationId", "location='HOSPITAL'");
                            if (morPs.Equals("0"))
                            {
                                MessageBox.Show("Designation [" + cmbDesignation.Text + "] selected, " +
                                    "but [Hospital] Location missing, Contact Admin", "[Hospital] Location Missing!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                        }
                    }
                    if (sender == btnAdd)
                    {
                        // The next auto number is only read here; the counter itself is advanced
                        // inside the transaction near the end, so an aborted save does not consume
                        // a number.
                        if (chkAuto.Checked) txtEmpNo.Text = DbModule.getEntryNo("employeeNo", 1);
                    }
                    else
                    {
                        // On edit, the record id comes from the typed employee number; "0" means
                        // no match and the edit stops.
                        empId = DbModule.getSingleFieldP("select_employeeId_on_employeeNo", "@pEmployeeNo", txtEmpNo.Text);
                        if (empId.Equals("0"))
                        {
                            MessageBox.Show("Incorrect Emp No", txtEmpNo.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }
                }
                else
                {
                    if (sender == btnAdd)
                    {
                        if (chkAutoChild.Checked) txtChildEmpNo.Text = DbModule.getEntryNo("dependentNo", 1);
                    }
                    else
                    {
                        // Dependent edits use clickedId, the row chosen earlier, instead of a
                        // number lookup.
                        empId = clickedId.ToString();
                        if (empId.Equals("0"))
                        {
                            MessageBox.Show("No Entry Selected to Change..", "Change Dependent Details!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }
                    // For dependents, txtEmpNo holds the parent employee's number, and it must
                    // resolve to an existing employee id or the save stops.
                    parentId = DbModule.getSingleFieldP("select_employeeId_on_employeeNo", "@pEmployeeNo", txtEmpNo.Text);
                    if (parentId.Equals("0"))
                    {
                        MessageBox.Show("Incorrect Parent Emp No", txtEmpNo.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show("Error occured, Try again Later", txtEmpNo.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The transaction belongs to DbModule.con and is attached to cmdW, so every command
            // below must run on cmdW and that connection must already be open.
            SqlTransaction myTrans = DbModule.con.BeginTransaction();
            cmdW.Transaction = myTrans;
            try
            {
                // An unselected department defaults to HUMAN RESOURCES, or MEDICAL for DOCTOR and
                // NURSE.
                morPs = cmbDepartment.Text;
                if (cmbDepartment.Text.Equals("-Select One-"))
                {
                    morPs = "HUMAN RESOURCES";
                    if (cmbDesignation.Text.Equals("DOCTOR") || cmbDesignation.Text.Equals("NURSE")) morPs = "MEDICAL";
                }
                // The procedure's scalar result replaces empId, so on add the new id (for example
                // "0" becoming the inserted id) is what every later sub-record and user row is
                // keyed on.
                cmdW.CommandText = "add_Edit_Employees";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pEmployeeId", SqlDbType.Int).Value = empId;
                // Employees store txtEmpNo; dependents store their own number from txtChildEmpNo.
                cmdW.Parameters.Add("@pEmployeeNo", SqlDbType.VarChar).Value = (Tag.ToString() == "normal") ? txtEmpNo.Text : txtChildEmpNo.Text;
                cmdW.Parameters.Add("@pEmployee", SqlDbType.VarChar).Value = txtEmployee.Text.Trim();
                // Blank optional text fields are sent as "NA" throughout, while numeric fields
                // fall back to "0" or "1".
                cmdW.Parameters.Add("@pQualification", SqlDbType.VarChar).Value = (cmbQualification.Text.Equals("")) ? "NA" : cmbQualification.Text;
                cmdW.Parameters.Add("@pExperience", SqlDbType.VarChar).Value = (cmbExperience.Text.Equals("")) ? "NA" : cmbExperience.Text;
                cmdW.Parameters.Add("@pDesignation", SqlDbType.VarChar).Value = cmbDesignation.Text;
                cmdW.Parameters.Add("@pGender", SqlDbType.VarChar).Value = (optFemale.Checked) ? "F" : "M";
                // Dates are sent as long date strings; conversion to SmallDateTime happens when
                // the command runs.
                cmdW.Parameters.Add("@pDob", SqlDbType.SmallDateTime).Value = dtpDob.Value.ToLongDateString();
                cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                cmdW.Parameters.Add("@pLmyDateId", SqlDbType.Int).Value = stiId;
                cmdW.Parameters.Add("@pRemarks", SqlDbType.VarChar).Value = (txtRemarks.Text.Equals("")) ? "NA" : txtRemarks.Text;
                cmdW.Parameters.Add("@pParentId", SqlDbType.VarChar).Value = parentId;
                cmdW.Parameters.Add("@pCvfile", SqlDbType.VarChar).Value = (txtCvFile.Text.Equals("")) ? "NA" : txtCvFile.Text;
                cmdW.Parameters.Add("@pCountry", SqlDbType.VarChar).Value = cmbNationality.Text;
                cmdW.Parameters.Add("@pReligion", SqlDbType.VarChar).Value = cmbReligion.Text;
                cmdW.Parameters.Add("@pLastName", SqlDbType.VarChar).Value = (txtLastName.Text.Equals("")) ? "NA" : txtLastName.Text.Trim();
                cmdW.Parameters.Add("@pMgStatus", SqlDbType.VarChar).Value = cmbMgStatus.Text;
                cmdW.Parameters.Add("@pPob", SqlDbType.VarChar).Value = cmbPob.Text;
                cmdW.Parameters.Add("@pCitizen", SqlDbType.VarChar).Value = cmbCitizen.Text;
                cmdW.Parameters.Add("@pCivilStatus", SqlDbType.VarChar).Value = cmbCivilStatus.Text;
                cmdW.Parameters.Add("@pSpecialisation", SqlDbType.VarChar).Value = cmbSpecialisation.Text;
                cmdW.Parameters.Add("@pDepartment", SqlDbType.VarChar).Value = morPs;
                cmdW.Parameters.Add("@pDependents", SqlDbType.VarChar).Value = (txtDependents.Text.Equals("")) ? "0" : txtDependents.Text;
                cmdW.Parameters.Add("@pSlNo", SqlDbType.SmallInt).Value = (txtSlNo.Text.Equals("")) ? "1" : txtSlNo.Text;
                cmdW.Parameters.Add("@pMiddleName", SqlDbType.VarChar).Value = (txtMiddleName.Text.Equals("")) ? "NA" : txtMiddleName.Text;
                // Employees are always saved with relation SELF; only dependents use the chosen
                // relation.
                cmdW.Parameters.Add("@pRelation", SqlDbType.VarChar).Value = (Tag.ToString() == "normal") ? "SELF" : cmbRelation.Text;
                empId = cmdW.ExecuteScalar().ToString();


                // With hrFull "0", an edit first deletes the existing address row and then re-adds
                // it only when txtAddress2 is not blank, so clearing the address on edit removes
                // it.
                if (hrFull.Equals("0"))
                {
                    if (sender == btnEdit)
                    {
                        cmdW.CommandText = "delete_employeeAddressSub";
                        cmdW.Parameters.Clear();
                        cmdW.Parameters.Add("@pEmployeeId", SqlDbType.Int).Value = empId;
                        cmdW.ExecuteNonQuery();
                    }
                    if (!txtAddress2.Text.Trim().Equals(""))
                    {
                        cmdW.CommandText = "add_employeeAddressSub";
                        cmdW.Parameters.Clear();
                        cmdW.Parameters.Add("@pEmployeeId", SqlDbType.Int).Value = empId;
                        cmdW.Parameters.Add("@pAddress", SqlDbType.VarChar).Value = txtAddress2.Text.Trim();
                        cmdW.Parameters.Add("@pPhone", SqlDbType.VarChar).Value = (txtPhone2.Text.Equals("")) ? "NA" : txtPhone2.Text;
                        cmdW.Parameters.Add("@pMobile", SqlDbType.VarChar).Value = (txtMobile2.Text.Equals("")) ? "NA" : txtMobile2.Text;
                        cmdW.Parameters.Add("@pEmail", SqlDbType.VarChar).Value = (txtEmail.Text.Equals("")) ? "NA" : txtEmail.Text;
                        cmdW.Parameters.Add("@pContactName", SqlDbType.VarChar).Value = (txtContactPerson2.Text.Equals("")) ? "NA" : txtContactPerson2.Text;
                        cmdW.Parameters.Add("@pRelation", SqlDbType.VarChar).Value = cmbRelation2.Text;
                        cmdW.Parameters.Add("@pContactPhone", SqlDbType.VarChar).Value = (txtContactPhone2.Text.Equals("")) ? "NA" : txtContactPhone2.Text;
                        cmdW.Parameters.Add("@pContactMobile", SqlDbType.VarChar).Value = (txtContactMobile2.Text.Equals("")) ? "NA" : txtContactMobile2.Text;
                        // The address row is always flagged "N" for @pKsa.
                        cmdW.Parameters.Add("@pKsa", SqlDbType.Char).Value = "N";
                        cmdW.ExecuteNonQuery();
                    }
                }

                // With hrFull "1", passport, visa, iqama and insurance expiries and the dependents
                // text are written instead; @pAdd is "Y" on add and "N" on edit.
                if (hrFull.Equals("1"))
                {
                    cmdW.CommandText = "add_Edit_EmployeeExpirySub";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pEmployeeId", SqlDbType.Int).Value = empId;
                    cmdW.Parameters.Add("@pPassportNo", SqlDbType.VarChar).Value = (txtPassportNo.Text.Equals("")) ? "NA" : txtPassportNo.Text;
                    cmdW.Parameters.Add("@pPpExpiry", SqlDbType.SmallDateTime).Value = dtpPpExpiry.Value.ToLongDateString();
                    cmdW.Parameters.Add("@pVisaNo", SqlDbType.VarChar).Value = (txtVisaNo.Text.Equals("")) ? "NA" : txtVisaNo.Text;
                    cmdW.Parameters.Add("@pVisaExpiry", SqlDbType.SmallDateTime).Value = dtpVisaExpiry.Value.ToLongDateString();
                    cmdW.Parameters.Add("@pIqamaNo", SqlDbType.VarChar).Value = (txtIqamaNo.Text.Equals("")) ? "NA" : txtIqamaNo.Text;
                    cmdW.Parameters.Add("@pIqExpiry", SqlDbType.SmallDateTime).Value = dtpIqExpiry.Value.ToLongDateString();
                    cmdW.Parameters.Add("@pInsuranceNo", SqlDbType.VarChar).Value = (txtInsuranceNo.Text.Equals("")) ? "NA" : txtInsuranceNo.Text;
                    cmdW.Parameters.Add("@pInsExpiry", SqlDbType.SmallDateTime).Value = dtpInsExpiry.Value.ToLongDateString();
                    cmdW.Parameters.Add("@pAdd", SqlDbType.Char).Value = (sender == btnAdd) ? "Y" : "N";
                    cmdW.ExecuteNonQuery();
                    mainPgbar.Value = 150;
                    cmdW.CommandText = "add_edit_employeeDependentsSub";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pEmployeeId", SqlDbType.Int).Value = empId;
                    cmdW.Parameters.Add("@pDetails", SqlDbType.VarChar).Value = (txtDependentDetails.Text.Equals("")) ? "NA" : txtDependentDetails.Text;
                    cmdW.Parameters.Add("@pAdd", SqlDbType.Char).Value = (sender == btnAdd) ? "Y" : "N";
                    cmdW.ExecuteNonQuery();
                }


                // On edit, the stored photo is deleted when removal is ticked or a new .jpg has
                // been chosen. Combined with the check below: remove ticked deletes and stores
                // nothing, and a new .jpg without removal replaces the old photo.
                if (sender == btnEdit)
                {
                    if (chkPhotoRemove.Checked || opnPhotoFile.FileName.Contains(".jpg"))
                    {
                        cmdW.CommandText = "delete_employeePhotoSub";
                        cmdW.Parameters.Clear();
                        cmdW.Parameters.Add("@pEmployeeId", SqlDbType.Int).Value = empId;
                        cmdW.ExecuteNonQuery();
                    }
                }
                // A photo is stored only when removal is not ticked and the chosen file name
                // contains ".jpg"; with no file chosen nothing is written.
                if (!chkPhotoRemove.Checked)
                {
                    if (opnPhotoFile.FileName.Contains(".jpg"))
                    {
                        // The whole image file is read into memory and sent as an Image parameter.
                        FileStream fs = new FileStream(opnPhotoFile.FileName, FileMode.Open, FileAccess.Read);
                        byte[] imgByteArr = new byte[fs.Length];
                        fs.Read(imgByteArr, 0, Convert.ToInt32(fs.Length));
                        fs.Close();
                        cmdW.CommandText = "add_employeePhotoSub";
                        cmdW.Parameters.Clear();
                        cmdW.Parameters.Add("@pEmployeeId", SqlDbType.Int).Value = empId;
                        cmdW.Parameters.Add("@pPhotoFile", SqlDbType.Image).Value = imgByteArr;
                        cmdW.ExecuteNonQuery();
                        mainPgbar.Value = 100;
                    }
                }


                // Default completion text; replaced below when a login account and permissions are
                // created.
                string tempStr;
                tempStr = "OK, Note Down Ref#:";
                if (sender == btnAdd)
                {
                    // On add, a login is created for DOCTOR or PHARMACYST, and for OFFICE STAFF
                    // only when hrFull is "0". The user name is the employee number, and the
                    // password is that same number passed through DbModule.Encryption with
                    // DbModule.key and then Base64-encoded.
                    if (cmbDesignation.Text.Equals("DOCTOR") || cmbDesignation.Text.Equals("PHARMACYST")
                        || (hrFull.Equals("0") && cmbDesignation.Text.Equals("OFFICE STAFF")))
                    {
                        byte[] p = DbModule.Encryption(txtEmpNo.Text, DbModule.key);
                        morPs = Convert.ToBase64String(p);
                        cmdW.CommandText = "add_edit_User";
                        cmdW.Parameters.Clear();
                        cmdW.Parameters.Add("@pUserId", SqlDbType.SmallInt).Value = 0;
                        cmdW.Parameters.Add("@pUser", SqlDbType.VarChar).Value = txtEmpNo.Text;
                        cmdW.Parameters.Add("@pPazword", SqlDbType.VarChar).Value = morPs;
                        cmdW.Parameters.Add("@pAccId", SqlDbType.SmallInt).Value = empId;
                        cmdW.Parameters.Add("@pLocation", SqlDbType.VarChar).Value = doctorDepartment;

                        // add_edit_User returns the new user id, used as @pUserId for the
                        // permission grants.
                        string myUserId = cmdW.ExecuteScalar().ToString();
                        // DOCTOR gets CONSULTING ROOM; the only other designation reaching the
                        // grant below is PHARMACYST, which gets SALES.
                        string post = cmbDesignation.Text.Equals("DOCTOR") ? "CONSULTING ROOM" : "SALES";
                        if (hrFull.Equals("0") && cmbDesignation.Text.Equals("OFFICE STAFF"))
                        {
                            // OFFICE STAFF receives every permission for its designation through
                            // one call.
                            cmdW.CommandText = "assign_all_permission_to_user";
                            cmdW.Parameters.Clear();
                            cmdW.Parameters.Add("@pUserId", SqlDbType.SmallInt).Value = myUserId;
                            cmdW.Parameters.Add("@pDesignation", SqlDbType.VarChar).Value = cmbDesignation.Text;
                            cmdW.ExecuteNonQuery();
                            tempStr = "OK, [Necessary Permissions granted] Note Down UserId & Pwd";
                        }
                        else
                        {
                            if (cmbDesignation.Text.Equals("DOCTOR") || cmbDesignation.Text.Equals("PHARMACYST"))
                            {
                                cmdW.CommandText = "assign_permission_to_user";
                                cmdW.Parameters.Clear();
                                cmdW.Parameters.Add("@pUserId", SqlDbType.SmallInt).Value = myUserId;
                                cmdW.Parameters.Add("@pPermission", SqlDbType.VarChar).Value = post;
                                cmdW.ExecuteNonQuery();

                                // Reuses the same command and parameters, changing only index 1
                                // (@pPermission), so the user also gets CHANGE PASSWORD.
                                cmdW.Parameters[1].Value = "CHANGE PASSWORD";
                                cmdW.ExecuteNonQuery();
                                tempStr = "OK, [" + post + " Permission granted] Note Down UserId & Pwd:";
                            }
                        }
                    }
                }
                // Duty sessions are added for new records unless the Tag is exactly "depends".
                if (sender == btnAdd && !Tag.ToString().Equals("depends"))
                {
                    cmdW.CommandText = "add_employeesVsDutySessions";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pEmployeeId", SqlDbType.Int).Value = empId;
                    cmdW.ExecuteNonQuery();
                }



                // The entry counter for location 1, the same location passed to getEntryNo, is set
                // to the number just saved. Employees update employeeNo only when chkAuto is on;
                // dependents always update dependentNo, whether or not chkAutoChild is ticked.
                if (sender == btnAdd)
                {
                    if (chkAuto.Checked || Tag.ToString().Equals("depends"))
                    {
                        depart = (Tag.ToString() == "normal") ? "employeeNo" : "dependentNo";
                        cmdW.CommandText = "update_entryNo_on_locationId";
                        cmdW.Parameters.Clear();
                        cmdW.Parameters.Add("@pFEntry", SqlDbType.VarChar).Value = depart;
                        cmdW.Parameters.Add("@pLocationId", SqlDbType.Int).Value = 1;
                        depart = (Tag.ToString() == "normal") ? txtEmpNo.Text : txtChildEmpNo.Text;
                        cmdW.Parameters.Add("@pEntryValue", SqlDbType.VarChar).Value = depart;
                        cmdW.ExecuteNonQuery();
                    }
                }
                // Commit happens only after every step above succeeds; the messages and UI updates
                // come after it.
                myTrans.Commit();

                // The add message shows txtEmpNo, which for dependents is the parent's number.
                if (sender == btnAdd) MessageBox.Show(tempStr + " " + txtEmpNo.Text);
                else MessageBox.Show("OK..");

                // The picture box is cleared only after a committed save with removal ticked.
                if (chkPhotoRemove.Checked) picPhoto.Image = null;

                // Group captions are retitled with the saved number and name.
                depart = "[Emp No: " + txtEmpNo.Text + "  Name:" + txtEmployee.Text + "]";
                grp2.Text = "Address Details " + depart;
                grp3.Text = "EDUCATION  " + depart;
                grp4.Text = "JOINING DUTY [Special Permission Required]  " + depart;
                // After adding an employee with hrFull "1", the form moves to the second tab and
                // disables Add, which stops a second insert from the same entries.
                if (sender == btnAdd && Tag.ToString().Equals("normal") && hrFull.Equals("1"))
                {
                    tabControl1.SelectedTab = tabPage2;
                    btnAdd.Enabled = false;
                }
                // For dependents, the list is refreshed and the form cleared, with searchActive
                // set to true only for the duration of cmdClear_Click.
                if (!Tag.ToString().Equals("normal"))
                {
                    btnSearchDependent_Click(sender, e);
                    searchActive = true;
                    cmdClear_Click(sender, e);
                    searchActive = false;
                }
            }
            catch (Exception exp)
            {
                // Any failure undoes all writes in the transaction. The message is chosen by
                // searching the exception text: "duplicate_name" means a repeated name, and "UQ"
                // or "UN" is reported as a duplicate number.
                myTrans.Rollback();
                String errStr;
                errStr = (Tag.ToString() == "normal") ? txtEmpNo.Text : "";
                if (exp.ToString().Contains("duplicate_name"))
                {
                    MessageBox.Show("Duplicate Name", txtEmployee.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (exp.ToString().Contains("UQ") || exp.ToString().Contains("UN"))
                {
                    MessageBox.Show("Duplicate Employee/Ref No", errStr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(exp.Message.ToString(), errStr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            // Hides the progress bar after both the committed and the rolled-back path.
            mainPgbar.Visible = false;
        }

        /// <summary>
        /// Leaving the age box blank or at 0 sets it to 18; clearing ageChanging stops further age
        /// edits from rewriting the birth date.
        /// </summary>
        void txtAge_Leave(object sender, EventArgs e)
        {
            txtAge.Text = (txtAge.Text.Equals("") || txtAge.Text == "0") ? "18" : txtAge.Text;
            ageChanging = false;
        }

        /// <summary>
        /// While the user is in the age box, the birth date becomes the 1st of the current month in
        /// the current year minus the age; for age 30, the year is 30 below the current year. Parse
        /// or date errors are ignored, leaving the date unchanged.
        /// </summary>
        void txtAge_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (!txtAge.Text.Equals("") && ageChanging)
                    dtpDob.Text = "01-" + CModule.systemDate.Month + "-" + (CModule.systemDate.Year - Int32.Parse(txtAge.Text)).ToString();
            }
            catch (Exception exp)
            {
            }
        }

        /// <summary>
        /// While the date picker has focus, age is whole days since birth divided by 365 with
        /// integer division; 3652 days gives 10. Without the dobChanging check this would fire
        /// whenever txtAge_TextChanged sets the date.
        /// </summary>
        void dtpDob_ValueChanged(object sender, EventArgs e)
        {
            if (dobChanging)
            {
                TimeSpan t = CModule.systemDate.Subtract(dtpDob.Value);
                txtAge.Text = (t.Days / 365).ToString();
            }
        }

        /// <summary>
        /// Ends date-driven age updates once the picker loses focus.
        /// </summary>
        void dtpDob_Leave(object sender, EventArgs e)
        {
            dobChanging = false;
        }

        /// <summary>
        /// Starts date-driven age updates when the picker gains focus.
        /// </summary>
        void dtpDob_Enter(object sender, EventArgs e)
        {
            dobChanging = true;
        }

        /// <summary>
        /// Starts age-driven birth date updates when the age box gains focus.
        /// </summary>
        void txtAge_Enter(object sender, EventArgs e)
        {
            ageChanging = true;
        }

        /// <summary>
        /// Only digits and backspace (char 8) reach the age box, which keeps Int32.Parse in
        /// txtAge_TextChanged working for typed input.
        /// </summary>
        void txtAge_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsDigit(e.KeyChar) && (e.KeyChar != 8))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Place of birth accepts letters, backspace, hyphen and space; any other key is marked
        /// handled and dropped.
        /// </summary>
        void cmbPob_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (!Char.IsLetter(e.KeyChar) && (e.KeyChar != 8) && Convert.ToString(e.KeyChar) != "-" && Convert.ToString(e.KeyChar) != " ")
                {
                    e.Handled = true;
                }
                // Every key is upper-cased, whether or not it was rejected above; errors from the
                // conversion are swallowed.
                e.KeyChar = Char.Parse(e.KeyChar.ToString().ToUpper());
            }
            catch (Exception exp)
            {
            }
        }

        /// <summary>
        /// Closes the form without saving.
        /// </summary>
        void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

    }

}
