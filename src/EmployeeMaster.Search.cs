/*
 * Loads one employee's full record into the EmployeeMaster form, and lets the user pick a photo or
 * CV file. The search handler runs a fixed series of queries on the shared command cmdR, with one
 * open reader at a time. The first query uses the employee number and returns the internal id.
 * Later queries use that id or the number to fetch documents, dependents, two addresses, nine
 * education levels, contract data, the education check, the photo, the signature and the
 * attachment file names. Each block replaces CommandText and usually the parameters, but some
 * blocks reuse parameters left by the block before, so the order of the blocks matters. The
 * searchActive flag stays raised while the load runs.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.IO;
using System.Management;

namespace ValsaTor
{
    public partial class EmployeeMaster : Form
    {
        /// <summary>
        /// Fills every tab of the form for the number in txtEmpNo and switches the Add/Edit/Remove
        /// buttons of the loaded sections to edit mode. Each query reads at most one row, and a
        /// missing row leaves its fields as cmdClear_Click left them. Any exception is shown in a
        /// message box and the load stops where it failed.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)  
        {
            // Declared outside the try so that the catch block can close a reader that was still
            // open when a query failed.
            SqlDataReader d = null;
            String empid = "0", fname = "", supervisorNo = "";
            // Raised before anything is loaded, and lowered both on the invalid-number return and
            // after the try/catch.
            searchActive = true;
            try
            {
                // Runs before any query, so every field that a later query finds no row for stays
                // in the state this call leaves it.
                cmdClear_Click(sender, e);
                if (txtEmpNo.Text.Equals("") == false)
                {
                    cmdR.CommandText = "select_employeeDetails_on_employeeNo_Lastname_Seperate";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pEmployeeNo", SqlDbType.VarChar).Value = txtEmpNo.Text;
                    // Only the first row is read. Any further rows for the same number are
                    // ignored.
                    d = cmdR.ExecuteReader();
                    if (d.Read())
                    {
                        empid = d["employeeId"].ToString();
                        txtEmployee.Text = d["employee"].ToString();                        
                        // Shared caption suffix for the group boxes. For number 105 and first name
                        // X it gives "[Emp No: 105  Name:X]".
                        fname = "[Emp No: " + txtEmpNo.Text + "  Name:" + txtEmployee.Text + "]";
                        grp2.Text = "Address Details " + fname;
                        grp3.Text = "EDUCATION  " + fname;
                        grp4.Text = "JOINING DUTY [Special Permission Required]  " + fname;
                        dtpDoj.Text = d["joiningDate"].ToString();
                        dtpSalary.Text = d["Salarywef"].ToString();
                        optAm.Checked = d["SwefAm"].ToString() == "Y" ? true : false;
                        optPm.Checked = d["SwefAm"].ToString() == "N" ? true : false;
                        cmbQualification.Text = !d["qualification"].Equals(System.DBNull.Value) ? d["qualification"].ToString() : "";
                        cmbExperience.Text = !d["experience"].Equals(System.DBNull.Value) ? d["experience"].ToString() : "";
                        if (!d["designation"].Equals(System.DBNull.Value))
                        {
                            cmbDesignation.Text = d["designation"].ToString();
                        }
                        if (!d["statuse"].Equals(System.DBNull.Value))
                        {
                            lblName.Text = d["statuse"].ToString();
                        }
                        optMale.Checked = (d["gender"].ToString() == "M") ? true : false;
                        optFemale.Checked = (d["gender"].ToString() == "F") ? true : false;
                        // The flag is true only while the birth date is assigned and is reset at
                        // once, so other code in the class that reads it can tell this assignment
                        // apart from other changes.
                        dobChanging = true;
                        dtpDob.Text = d["dob"].ToString();
                        dobChanging = false;
                        // "NA" is stored for an empty value, so it is shown as a blank box. Many
                        // fields below use the same convention.
                        txtRemarks.Text = !d["remarks"].ToString().Equals("NA") ? d["remarks"].ToString() : "";
                        txtCvFile.Text = d["cvFile"].ToString();
                        if (!d["country"].Equals(System.DBNull.Value))
                        {
                            cmbNationality.Text = d["country"].ToString();
                        }
                        if (!d["religion"].Equals(System.DBNull.Value))
                        {
                            cmbReligion.Text = d["religion"].ToString();
                        }
                        txtLastName.Text = !d["lastName"].Equals("NA") ? d["lastName"].ToString() : "";
                        if (!d["mgStatus"].Equals(System.DBNull.Value))
                        {
                            cmbMgStatus.Text = d["mgStatus"].ToString();
                        }
                        if (!d["pob"].Equals(System.DBNull.Value))
                        {
                            cmbPob.Text = d["pob"].ToString();
                        }
                        if (!d["citizen"].Equals(System.DBNull.Value))
                        {
                            cmbCitizen.Text = d["citizen"].ToString();
                        }
                        if (!d["cvStatus"].Equals(System.DBNull.Value))
                        {
                            cmbCivilStatus.Text = d["cvStatus"].ToString();
                        }
                        if (!d["specialisation"].Equals(System.DBNull.Value))
                        {
                            cmbSpecialisation.Text = d["specialisation"].ToString();
                        }
                        if (!d["department"].Equals(System.DBNull.Value))
                        {
                            cmbDepartment.Text = d["department"].ToString();
                        }
                        txtDependents.Text = !d["dependents"].Equals("0") ? d["dependents"].ToString() : "";
                        txtToj.Text = d["joiningTime"].ToString();
                        cmbLocation.Text = d["location"].ToString();
                        cmbSection.Text = d["section"].ToString();
                        txtSlNo.Text = !d["slNo"].Equals("0") ? d["slNo"].ToString() :"";
                        txtMiddleName.Text = !d["middleName"].Equals("NA") ? d["middleName"].ToString() : "";
                        if (!d["supervisorNo"].Equals(System.DBNull.Value))
                        {
                            supervisorNo = d["supervisorNo"].ToString();
                        }
                        cmbRelation.Text = d["relation"].ToString();
                    }
                    // The reader must be closed before cmdR runs its next query, because a
                    // connection normally allows only one open reader.
                    d.Close();
                    // Assigned only after the reader is closed. It is empty when no row matched or
                    // the supervisor column was NULL.
                    cmbSupervisorNo.Text = supervisorNo;
                    // These buttons switch to edit mode whenever a number was entered, even if no
                    // row matched. In that case the else branch below reports the number as
                    // invalid.
                    btnAdd.Enabled = false;
                    btnEdit.Enabled = true;
                    btnRemove.Enabled = true;
                }
                // True only when the first query returned a row. This covers both an empty number
                // box and an unknown number.
                if (empid.Equals("0") == false)
                {
                    // This query is keyed by employee number. Most of the queries that follow use
                    // the numeric id.
                    cmdR.CommandText = "select_employeeExpirySub_on_employeeNo";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pEmployeeNo", SqlDbType.VarChar).Value = txtEmpNo.Text;
                    d = cmdR.ExecuteReader();
                    if (d.Read())
                    {
                        txtPassportNo.Text = !d["passportNo"].ToString().Equals("NA") ? d["passportNo"].ToString() : "";
                        // Expiry dates are assigned as text, so the date pickers parse whatever
                        // string the column holds.
                        dtpPpExpiry.Text = d["ppExpiry"].ToString();
                        txtVisaNo.Text = !d["VisaNo"].ToString().Equals("NA") ? d["VisaNo"].ToString() : "";
                        dtpVisaExpiry.Text = d["VisaExpiry"].ToString();
                        txtIqamaNo.Text = !d["iqamaNo"].ToString().Equals("NA") ? d["iqamaNo"].ToString() : "";
                        dtpIqExpiry.Text = d["iqExpiry"].ToString();
                        txtInsuranceNo.Text = !d["insuranceNo"].ToString().Equals("NA") ? d["insuranceNo"].ToString() : "";
                        dtpInsExpiry.Text = d["insExpiry"].ToString();
                    }
                    d.Close();

                    cmdR.CommandText = "select_employeeDependentsSub_on_employeeId";
                    cmdR.Parameters.Clear();
                    // The id is sent as SmallInt, so it is converted from the string when the
                    // command runs. Ids outside -32768..32767 fail that conversion and end up in
                    // the catch block.
                    cmdR.Parameters.Add("@pEmployeeId", SqlDbType.SmallInt).Value = empid;
                    d = cmdR.ExecuteReader();
                    if (d.Read())
                    {
                        txtDependentDetails.Text = !d["details"].ToString().Equals("NA") ? d["details"].ToString() : "";
                    }
                    d.Close();

                    cmdR.CommandText = "select_employeeAddressSub_on_employeeId_ksa";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pEmployeeId", SqlDbType.SmallInt).Value = empid;
                    cmdR.Parameters.Add("@pKsa", SqlDbType.Char).Value = "Y";
                    d = cmdR.ExecuteReader();
                    if (d.Read())
                    {
                        txtPhone1.Text = !d["phone"].ToString().Equals("NA") ? d["phone"].ToString() : "";
                        txtMobile1.Text = !d["mobile"].ToString().Equals("NA") ? d["mobile"].ToString() : "";
                        txtAddress1.Text = !d["faddress"].ToString().Equals("NA") ? d["faddress"].ToString() : "";
                        txtEmail.Text = !d["email"].ToString().Equals("NA") ? d["email"].ToString() : "";
                        txtContactPerson1.Text = !d["contactName"].ToString().Equals("NA") ? d["contactName"].ToString() : "";
                        txtContactPhone1.Text = !d["contactphone"].ToString().Equals("NA") ? d["contactphone"].ToString() : "";
                        if (!d["relation"].Equals(System.DBNull.Value))
                        {
                            cmbRelation1.Text = d["relation"].ToString();
                        }                        
                        txtContactMobile1.Text = !d["contactmobile"].ToString().Equals("NA") ? d["contactmobile"].ToString() : "";
                    }
                    d.Close();

                    // Parameters[1] is @pKsa, left in place from the block above. Only its value
                    // changes, so the id parameter is reused as is.
                    cmdR.Parameters[1].Value = "N";
                    d = cmdR.ExecuteReader();
                    if (d.Read())
                    {
                        txtPhone2.Text = !d["phone"].ToString().Equals("NA") ? d["phone"].ToString() : "";
                        txtMobile2.Text = !d["mobile"].ToString().Equals("NA") ? d["mobile"].ToString() : "";
                        txtAddress2.Text = !d["faddress"].ToString().Equals("NA") ? d["faddress"].ToString() : "";
                        txtEmail.Text = !d["email"].ToString().Equals("NA") ? d["email"].ToString() : "";
                        txtContactPerson2.Text = !d["contactName"].ToString().Equals("NA") ? d["contactName"].ToString() : "";
                        txtContactPhone2.Text = !d["contactphone"].ToString().Equals("NA") ? d["contactphone"].ToString() : "";
                        if (!d["relation"].Equals(System.DBNull.Value))
                        {
                            cmbRelation2.Text = d["relation"].ToString();
                        }
                        txtContactMobile2.Text = !d["contactmobile"].ToString().Equals("NA") ? d["contactmobile"].ToString() : "";
                    }
                    d.Close();
                    // The address buttons switch to edit mode if either address has text. When
                    // both are empty they keep the state set by cmdClear_Click.
                    if (txtAddress1.Text.Equals("") == false || txtAddress2.Text.Equals("") == false)
                    {
                        btnAddressAdd.Enabled = false;
                        btnAddressEdit.Enabled = true;
                        btnAddressRemove.Enabled = true;

                    }

                    // The nine education levels share this procedure and fill slots 1 to 9 in a
                    // fixed order. Doctorate goes to slot 1, then Masters, Bachelors, Diploma,
                    // Higher Secondary, Secondary, Certification, Training and Others.
                    cmdR.CommandText = "select_employeeEducationSub_on_employeeId_degree";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pEmployeeId", SqlDbType.SmallInt).Value = empid;
                    cmdR.Parameters.Add("@pDegree", SqlDbType.VarChar).Value = "Doctorate";
                    d = cmdR.ExecuteReader();
                    if (d.Read())
                    {
                        cmbYear1.Text = d["fyear"].ToString();
                        cmbUniversity1.Text = d["university"].ToString();
                        if (!d["certFile"].Equals(System.DBNull.Value))
                        {
                            txtCvFile1.Text = d["certFile"].ToString();
                        }
                        cmbDegree1.Text = d["specificName"].ToString();
                        cmbSpecialisation1.Text = d["specialisation"].ToString();
                    }
                    d.Close();

                    cmdR.Parameters[1].Value = "Masters";
                    d = cmdR.ExecuteReader();
                    if (d.Read())
                    {
                        cmbYear2.Text = d["fyear"].ToString();
                        cmbUniversity2.Text = d["university"].ToString();
                        if (!d["certFile"].Equals(System.DBNull.Value))
                        {
                            txtCvFile2.Text = d["certFile"].ToString();
                        }
                        cmbDegree2.Text = d["specificName"].ToString();
                        cmbSpecialisation2.Text = d["specialisation"].ToString();
                    }
                    d.Close();

                    cmdR.Parameters[1].Value = "Bachelors";
                    d = cmdR.ExecuteReader();
                    if (d.Read())
                    {
                        cmbYear3.Text = d["fyear"].ToString();
                        cmbUniversity3.Text = d["university"].ToString();
                        if (!d["certFile"].Equals(System.DBNull.Value))
                        {
                            txtCvFile3.Text = d["certFile"].ToString();
                        }
                        cmbDegree3.Text = d["specificName"].ToString();
                        cmbSpecialisation3.Text = d["specialisation"].ToString();
                    }
                    d.Close();

                    cmdR.Parameters[1].Value = "Diploma";
                    d = cmdR.ExecuteReader();
                    if (d.Read())
                    {
                        cmbYear4.Text = d["fyear"].ToString();
                        cmbUniversity4.Text = d["university"].ToString();
                        if (!d["certFile"].Equals(System.DBNull.Value))
                        {
                            txtCvFile4.Text = d["certFile"].ToString();
                        }
                        cmbDegree4.Text = d["specificName"].ToString();
                        cmbSpecialisation4.Text = d["specialisation"].ToString();
                    }
                    d.Close();

                    cmdR.Parameters[1].Value = "Higher Secondary";
                    d = cmdR.ExecuteReader();
                    if (d.Read())
                    {
                        cmbYear5.Text = d["fyear"].ToString();
                        cmbUniversity5.Text = d["university"].ToString();
                        if (!d["certFile"].Equals(System.DBNull.Value))
                        {
                            txtCvFile5.Text = d["certFile"].ToString();
                        }
                        cmbDegree5.Text = d["specificName"].ToString();
                        cmbSpecialisation5.Text = d["specialisation"].ToString();
                    }
                    d.Close();

                    cmdR.Parameters[1].Value = "Secondary";
                    d = cmdR.ExecuteReader();
                    if (d.Read())
                    {
                        cmbYear6.Text = d["fyear"].ToString();
                        cmbUniversity6.Text = d["university"].ToString();
                        if (!d["certFile"].Equals(System.DBNull.Value))
                        {
                            txtCvFile6.Text = d["certFile"].ToString();
                        }
                        cmbDegree6.Text = d["specificName"].ToString();
                        cmbSpecialisation6.Text = d["specialisation"].ToString();
                    }
                    d.Close();

                    cmdR.Parameters[1].Value = "Certification";
                    d = cmdR.ExecuteReader();
                    if (d.Read())
                    {
                        cmbYear7.Text = d["fyear"].ToString();
                        cmbUniversity7.Text = d["university"].ToString();
                        if (!d["certFile"].Equals(System.DBNull.Value))
                        {
                            txtCvFile7.Text = d["certFile"].ToString();
                        }
                        cmbDegree7.Text = d["specificName"].ToString();
                        cmbSpecialisation7.Text = d["specialisation"].ToString();
                    }
                    d.Close();

                    cmdR.Parameters[1].Value = "Training";
                    d = cmdR.ExecuteReader();
                    if (d.Read())
                    {
                        cmbYear8.Text = d["fyear"].ToString();
                        cmbUniversity8.Text = d["university"].ToString();
                        if (!d["certFile"].Equals(System.DBNull.Value))
                        {
                            txtCvFile8.Text = d["certFile"].ToString();
                        }
                        cmbDegree8.Text = d["specificName"].ToString();
                        cmbSpecialisation8.Text = d["specialisation"].ToString();
                    }
                    d.Close();

                    cmdR.Parameters[1].Value = "Others";
                    d = cmdR.ExecuteReader();
                    if (d.Read())
                    {
                        cmbYear9.Text = d["fyear"].ToString();
                        cmbUniversity9.Text = d["university"].ToString();
                        if (!d["certFile"].Equals(System.DBNull.Value))
                        {
                            txtCvFile9.Text = d["certFile"].ToString();
                        }
                        cmbDegree9.Text = d["specificName"].ToString();
                        cmbSpecialisation9.Text = d["specialisation"].ToString();
                    }
                    d.Close();

                    // Contract, probation and other details. Unlike the address buttons, the
                    // contract buttons switch to edit mode only when this row exists.
                    cmdR.CommandText = "select_employeeXtraSub_on_employeeId";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pEmployeeId", SqlDbType.SmallInt).Value = empid;
                    d = cmdR.ExecuteReader();
                    if (d.Read())
                    {
                        txtCardNo.Text = !d["cardNo"].ToString().Equals("NA") ? d["cardNo"].ToString() : "";
                        dtpContractWef.Text = d["contractwef"].ToString();
                        dtpContractExpiry.Text = d["contractexpiry"].ToString();
                        dtpProbationWef.Text = d["Probationwef"].ToString();
                        dtpProbationExpiry.Text = d["Probationexpiry"].ToString();
                        txtXtraRemarks.Text = !d["xtraRemarks"].ToString().Equals("NA") ? d["xtraRemarks"].ToString() : "";
                        txtNameInIqama.Text = d["nameInIqama"].ToString();
                        cmbProfession.Text = d["designation"].ToString();
                        if (!d["hireType"].Equals(System.DBNull.Value))
                        {
                            cmbHireType.Text = d["hireType"].ToString();
                        }
                        optFamily.Checked = d["familyStatus"].ToString() == "Y" ? true : false;
                        optBachelor.Checked = d["familyStatus"].ToString() == "N" ? true : false;
                        chkManager.Checked = d["manager"].ToString() == "Y" ? true : false;
                        btnContractAdd.Enabled = false;
                        btnContractEdit.Enabled = true;
                        btnContractRemove.Enabled = true;
                    }
                    d.Close();

                    // Education checking record: who checked it, the checker's name, the check
                    // date and the remarks. The education buttons switch to edit mode only when a
                    // row exists.
                    cmdR.CommandText = "select_employeeEducationChecking_on_employeeId";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pEmployeeId", SqlDbType.SmallInt).Value = empid;
                    d = cmdR.ExecuteReader();
                    if (d.Read())
                    {
                        cmbEmpNo.Text = d["checkedBy"].ToString();
                        lblEmployee.Text = d["employee"].ToString();
                        dtpCheckDate.Text = d["fdate"].ToString();
                        txtEdnRemarks.Text = !d["remarks"].ToString().Equals("NA") ? d["remarks"].ToString() : "";
                        btnEducationAdd.Enabled = false;
                        btnEducationEdit.Enabled = true;
                        btnEducationRemove.Enabled = true;
                    }
                    d.Close();

                    cmdR.CommandText = "get_employeePhotoSub_on_employeeId";
                    d = cmdR.ExecuteReader();
                    if (d.Read())
                    {
                        // The photo bytes are wrapped in a stream that is not disposed.
                        // Image.FromStream needs its stream to stay open for as long as the image
                        // is used.
                        MemoryStream ms1 = new MemoryStream((byte[])d["photofile"]);
                        picPhoto.Image = Image.FromStream(ms1);
                        picPhoto.SizeMode = PictureBoxSizeMode.StretchImage;
                        picPhoto.Refresh();
                    }
                    d.Close();

                    cmdR.CommandText = "get_employeeSignatureSub_on_employeeId";
                    d = cmdR.ExecuteReader();
                    if (d.Read())
                    {
                        MemoryStream ms1 = new MemoryStream((byte[])d["signaturefile"]);
                        picSign.Image = Image.FromStream(ms1);
                        picSign.SizeMode = PictureBoxSizeMode.StretchImage;
                        picSign.Refresh();
                    }
                    d.Close();

                    cmdR.CommandText = "get_employeePassportSub_on_employeeNo";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pEmployeeNo", SqlDbType.VarChar, 50).Value = txtEmpNo.Text;
                    d = cmdR.ExecuteReader();
                    if (d.Read())
                    {
                        byte[] imgByteArray = (byte[])d["passportfile"];
                        txtPassportFile.Text = d["fFileName"].ToString();
                    }
                    d.Close();
                    cmdR.CommandText = "get_employeeVisaSub_on_employeeNo";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pEmployeeNo", SqlDbType.VarChar, 50).Value = txtEmpNo.Text;
                    d = cmdR.ExecuteReader();
                    if (d.Read())
                    {
                        byte[] imgByteArray = (byte[])d["visafile"];
                        txtVisaFile.Text = d["fFileName"].ToString();
                    }
                    d.Close();
                    cmdR.CommandText = "get_employeeIqamaSub_on_employeeNo";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pEmployeeNo", SqlDbType.VarChar, 50).Value = txtEmpNo.Text;
                    d = cmdR.ExecuteReader();
                    if (d.Read())
                    {
                        byte[] imgByteArray = (byte[])d["Iqamafile"];
                        txtIqamaFile.Text = d["fFileName"].ToString();
                    }
                    d.Close();
                }
                else
                {
                    // Reached when the number is empty or unknown. The return skips the dependent
                    // search and the summary labels.
                    MessageBox.Show("Invalid Employee No " + txtEmpNo.Text, "Check Employee No!!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    searchActive = false;
                    return;
                }

                // Each Show button is enabled only when the matching attachment query produced a
                // file name.
                btnShowPassport.Enabled = txtPassportFile.Text.Equals("") ? false : true;
                btnShowVisa.Enabled = txtVisaFile.Text.Equals("") ? false : true;
                btnShowIqama.Enabled = txtIqamaFile.Text.Equals("") ? false : true;

                // btnSearch is passed as the sender so the dependent search runs for the employee
                // that was just loaded.
                btnSearchDependent_Click(btnSearch, e);

                
                // Builds a summary label. For number 105 and names X, Y and Z it shows "Emp No:
                // 105 " and then, after a blank line, "Emp Name: X Y Z". An empty middle name
                // leaves a double space.
                lblEmpDetails.Text = "Emp No: " + txtEmpNo.Text + " \n\nEmp Name: " + txtEmployee.Text+" "+txtMiddleName.Text+" "+txtLastName.Text;
                lblEmpDetails.Visible = true;
                lblDescription.Text = "Signature is used for Digital Signing. \nEx: Purchase Request Approval (In Print),\nPayment Request Approval etc..";
                lblDescription.Visible =true;
                // The age is computed only when txtAge is still empty. The handler is called
                // directly while dobChanging is true, and the flag is reset afterwards.
                if (txtAge.Text.Equals(""))
                {
                    dobChanging = true;
                    dtpDob_ValueChanged(sender, e);
                    dobChanging = false;
                }

            }
            catch(Exception exc)
            {
                // Closes a reader left open by the failing query so that later use of cmdR's
                // connection is not blocked by it.
                if (d != null && !d.IsClosed) d.Close();
                MessageBox.Show(exc.Message.ToString());
            }
            // Lowers the flag after loading (the early return for an invalid number lowers it itself).
            searchActive = false;
        }

        /// <summary>
        /// Shows a JPG picker and puts the chosen image in picPhoto. If the dialog or the image
        /// load throws, the exception is caught and the current picture stays.
        /// </summary>
        private void btnPhoto_Click(object sender, EventArgs e)
        {
            try
            {
                opnPhotoFile.Filter = "[JPG,JPEG]|*.jpg";
                DialogResult dr= opnPhotoFile.ShowDialog();
                if (dr == DialogResult.OK) 
                {
                    // Image.FromFile keeps the chosen file open for as long as the image exists.
                    Image img = Image.FromFile(opnPhotoFile.FileName);
                    picPhoto.Image = img;
                }
            }
            catch(Exception) { }
        }

        /// <summary>
        /// Stores only the chosen path in txtCvFile. The file is not read here, and cancelling the
        /// dialog keeps the previous path.
        /// </summary>
        private void btnCv_Click(object sender, EventArgs e)
        {
            try
            {
                opnCvFile.Filter = ("[Doc,Docx]|*.Doc");
                DialogResult dr = opnCvFile.ShowDialog();
                if (dr == DialogResult.OK) 
                {
                    txtCvFile.Text = opnCvFile.FileName;
                }
            }
            catch(Exception) { }
        }
    }
}
