/*
 * Event handlers of the employee form save an employee's addresses and joining details, reload
 * master lists, search an employee with their dependents, show one dependent's data and files, and
 * delete a record. Reads go through the shared cmdR and writes through cmdW. The multi-step saves
 * run in one transaction begun on DbModule.con and are committed only after all their commands
 * succeed. Edit buttons reuse the Add handlers, and those handlers branch on sender. searchActive,
 * dobChanging and clickedId pass state between handlers; for example, g1_CellClick sets clickedId
 * and btnRemove_Click later deletes that record.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Globalization;
using System.IO;
using System.Drawing;


namespace ValsaTor
{
    public partial class EmployeeMaster : Form
    {
        /// <summary>
        /// Saves up to two address rows for the employee whose number is in txtEmpNo.
        /// btnAddressEdit_Click also calls this handler, passing btnAddressEdit as sender. In that
        /// case all existing address rows of the employee are deleted first, so an edit is a delete
        /// followed by fresh inserts. All of it runs in one transaction, so a failure restores the
        /// old rows.
        /// </summary>
        private void btnAddressAdd_Click(object sender, EventArgs e)
        {
            // Progress uses a 0–200 scale: 5 at the start and 120 after the first address insert.
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 5;
            string sEmployeeId = "0";

            // Address 1 is compulsory and must have at least 5 characters; for example "Main" (4)
            // is rejected before any database work.
            if (txtAddress1.Text.Equals("") || txtAddress1.Text.Length < 5)
            {
                MessageBox.Show("Check * Compulsory Entries..", DbModule.companyName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            try
            {
                // A failed lookup is swallowed and leaves sEmployeeId at "0", so the check below
                // treats it like an unknown employee number.
                sEmployeeId = DbModule.getSingleFieldP("select_employeeId_on_employeeNo", "@pEmployeeNo", txtEmpNo.Text);
            }
            catch (Exception)
            { }
            if (sEmployeeId.Equals("0"))
            {
                MessageBox.Show("Incorrect Emp No", txtEmpNo.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Here the confirmation depends on askB4SavingHr, while btnDojSubmit_Click always
            // asks.
            if (askB4SavingHr)
            {
                if (MessageBox.Show("Continue with Saving?", "Empolyee Management", MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question) == DialogResult.No)
                    return;
            }

            // The transaction is begun on the shared connection and attached to cmdW, so every
            // ExecuteNonQuery below runs inside it until Commit or Rollback.
            SqlTransaction transRecord = DbModule.con.BeginTransaction();
            cmdW.Transaction = transRecord;
            try
            {
                // Comparing sender tells an edit from an add, because both buttons end up in this
                // handler.
                if (sender == btnAddressEdit)
                {
                    cmdW.CommandText = "delete_employeeAddressSub";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pEmployeeId", SqlDbType.Int).Value = sEmployeeId;
                    cmdW.ExecuteNonQuery();
                }
                if (!txtAddress1.Text.Equals(""))
                {
                    cmdW.CommandText = "add_employeeAddressSub";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pEmployeeId", SqlDbType.Int).Value = sEmployeeId;
                    cmdW.Parameters.Add("@pAddress", SqlDbType.VarChar).Value = txtAddress1.Text;
                    // Empty optional fields are stored as the literal "NA" rather than as an empty
                    // string; the relation is stored exactly as typed.
                    cmdW.Parameters.Add("@pPhone", SqlDbType.VarChar).Value = txtPhone1.Text.Equals("") ? "NA" : txtPhone1.Text;
                    cmdW.Parameters.Add("@pMobile", SqlDbType.VarChar).Value = txtMobile1.Text.Equals("") ? "NA" : txtMobile1.Text;
                    cmdW.Parameters.Add("@pEmail", SqlDbType.VarChar).Value = txtEmail.Text.Equals("") ? "NA" : txtEmail.Text;
                    cmdW.Parameters.Add("@pContactName", SqlDbType.VarChar).Value = txtContactPerson1.Text.Equals("") ? "NA" : txtContactPerson1.Text;
                    cmdW.Parameters.Add("@pRelation", SqlDbType.VarChar).Value = cmbRelation1.Text;
                    cmdW.Parameters.Add("@pContactPhone", SqlDbType.VarChar).Value = txtContactPhone1.Text.Equals("") ? "NA" : txtContactPhone1.Text;
                    cmdW.Parameters.Add("@pContactMobile", SqlDbType.VarChar).Value = txtContactMobile1.Text.Equals("") ? "NA" : txtContactMobile1.Text;
                    // The two inserts differ in @pKsa: "Y" for address 1 here and "N" for address
                    // 2 below.
                    cmdW.Parameters.Add("@pKsa", SqlDbType.Char).Value = "Y";
                    cmdW.ExecuteNonQuery();
                    mainPgbar.Value = 120;
                }

                // Address 2 is optional and is inserted only when its text is not empty. It reuses
                // the same txtEmail value as address 1.
                if (!txtAddress2.Text.Equals(""))
                {
                    cmdW.CommandText = "add_employeeAddressSub";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pEmployeeId", SqlDbType.Int).Value = sEmployeeId;
                    cmdW.Parameters.Add("@pAddress", SqlDbType.VarChar).Value = txtAddress2.Text;
                    cmdW.Parameters.Add("@pPhone", SqlDbType.VarChar).Value = txtPhone2.Text.Equals("") ? "NA" : txtPhone2.Text;
                    cmdW.Parameters.Add("@pMobile", SqlDbType.VarChar).Value = txtMobile2.Text.Equals("") ? "NA" : txtMobile2.Text;
                    cmdW.Parameters.Add("@pEmail", SqlDbType.VarChar).Value = txtEmail.Text.Equals("") ? "NA" : txtEmail.Text;
                    cmdW.Parameters.Add("@pContactName", SqlDbType.VarChar).Value = txtContactPerson2.Text.Equals("") ? "NA" : txtContactPerson2.Text;
                    cmdW.Parameters.Add("@pRelation", SqlDbType.VarChar).Value = cmbRelation2.Text;
                    cmdW.Parameters.Add("@pContactPhone", SqlDbType.VarChar).Value = txtContactPhone2.Text.Equals("") ? "NA" : txtContactPhone2.Text;
                    cmdW.Parameters.Add("@pContactMobile", SqlDbType.VarChar).Value = txtContactMobile2.Text.Equals("") ? "NA" : txtContactMobile2.Text;
                    cmdW.Parameters.Add("@pKsa", SqlDbType.Char).Value = "N";
                    cmdW.ExecuteNonQuery();
                }
                // Commit runs only after every command above succeeded, so the delete (on edit)
                // and both inserts are kept together or not at all.
                transRecord.Commit();
                MessageBox.Show("OK..");
                // After a first-time add, the add button is disabled so a second click cannot
                // insert the same rows again, and the user moves on to tabPage3. An edit leaves
                // the buttons unchanged.
                if (sender == btnAddressAdd)
                {
                    btnAddressAdd.Enabled = false;
                    tabControl1.SelectedTab = tabPage3;
                }
            }
            catch (Exception)
            {
                // Any exception from any command rolls back the whole transaction; the message
                // shown does not include the exception detail.
                transRecord.Rollback();
                MessageBox.Show("Error occured, Try again Later", txtEmpNo.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            mainPgbar.Visible = false;
        }
        /// <summary>
        /// Opens the Miscellaneous dialog modally, then appends the rows that select_tempMasters
        /// returns for the logged-in user to the matching combo boxes.
        /// </summary>
        private void btnMasters_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 5;

            string sTableName = ""; string sData = "";

            SqlDataReader cmdTemp = null;

            try
            {
                // ShowDialog blocks, so the reload below runs only after the dialog closes. An
                // error while opening it is ignored, and the reload still runs.
                Form _a = new Miscellaneous();
                _a.Tag = "NA";
                _a.ShowDialog();                
            }
            catch (Exception)
            { }

            try
            {
                cmdR.CommandText = "select_tempMasters";
                cmdR.Parameters.Clear();
                // The temporary master rows are selected by @pLmyUserId, the id of the logged-in
                // user.
                cmdR.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                cmdTemp = cmdR.ExecuteReader();
                // Each row carries a table name and one value, and the table name decides the
                // target. A countries row feeds both the nationality and the citizen lists, and
                // unrecognised table names are skipped. Values are appended to the existing items
                // without clearing them.
                while (cmdTemp.Read())
                {
                    sTableName = cmdTemp["tableName"].ToString();
                    sData = cmdTemp["fdata"].ToString();

                    if (sTableName.Equals("religions"))
                    {
                        cmbReligion.Items.Add(sData);
                        continue;
                    }
                    
                    if (sTableName.Equals("countries"))
                    {
                        cmbNationality.Items.Add(sData);
                        cmbCitizen.Items.Add(sData);
                        continue;
                    }
                    if (sTableName.Equals("civilStatus"))
                    {
                        cmbCivilStatus.Items.Add(sData);
                        continue;
                    }
                    if (sTableName.Equals("specialisations"))
                    {
                        cmbSpecialisation.Items.Add(sData);
                        continue;
                    }
                }
                // The reader must be closed before cmdR runs another query on the same connection.
                cmdTemp.Close();
                mainPgbar.Value = 100;
            }
            catch (Exception)
            { }
            mainPgbar.Visible = false;
        }
        /// <summary>
        /// One Leave handler serves three remark boxes and picks the box from sender. Any sender
        /// other than txtRemarks or txtXtraRemarks falls through to txtEdnRemarks.
        /// </summary>
        private void txtRemarks_Leave(object sender, EventArgs e)
        {
            try
            {
                TextInfo _txtInfo = null;
                // ToTitleCase leaves all-caps words unchanged, so the text is lower-cased first;
                // for example "JOHN SMITH" becomes "John Smith". The fixed en-US culture with
                // useUserOverride false gives the same result whatever the machine's culture
                // settings are.
                _txtInfo = new CultureInfo("en-us", false).TextInfo;
                if (sender == txtRemarks)
                {
                    txtRemarks.Text = _txtInfo.ToTitleCase(_txtInfo.ToLower(txtRemarks.Text));
                    return;
                }
                if (sender == txtXtraRemarks)
                {
                    txtXtraRemarks.Text = _txtInfo.ToTitleCase(_txtInfo.ToLower(txtXtraRemarks.Text));
                    return;
                }
                txtEdnRemarks.Text = _txtInfo.ToTitleCase(_txtInfo.ToLower(txtEdnRemarks.Text));
            }
            catch (Exception)
            { }
        }
        private void btnEdit_Click(object sender, EventArgs e)
        {
            // The original sender is passed on, so btnAdd_Click receives btnEdit rather than
            // btnAdd.
            btnAdd_Click(sender, e);
        }
        private void txtMobile1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Allows digits, backspace (char 8), '-', '+' and space. Any other key is marked
            // handled and so never reaches the box. Pasted text does not raise KeyPress and is not
            // filtered here.
            if ((!char.IsDigit(e.KeyChar)) && (e.KeyChar != 8) && (e.KeyChar != '-') && e.KeyChar != '+' && e.KeyChar != ' ')
            {
                e.Handled = true;
            }
        }
        private void txtEmail_Leave(object sender, EventArgs e)
        {
            // An empty box is accepted; otherwise the address is shown in an error message and the
            // box is emptied when the test below holds.
            if (!txtEmail.Text.Equals("") && !txtEmail.Text.Contains("@") && !txtEmail.Text.Contains("."))
            {
                MessageBox.Show("Incorrect Email Id..", txtEmail.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtEmail.Text = "";
            }
        }
        private void txtEmployee_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Allows letters, backspace, '-' and space only; digits and punctuation such as '.' or
            // an apostrophe are dropped.
            if ((!char.IsLetter(e.KeyChar)) && (e.KeyChar != 8) && (e.KeyChar != '-') && (e.KeyChar != ' '))
            {
                e.Handled = true;
            }
        }
        private void btnClose2_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void btnClose3_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void btnAddressEdit_Click(object sender, EventArgs e)
        {
            // Passing btnAddressEdit as sender makes btnAddressAdd_Click delete the existing
            // addresses before it inserts again.
            btnAddressAdd_Click(sender, e);
        }
        private void btnEducationEdit_Click(object sender, EventArgs e)
        {
            // Passes the edit button as sender to btnEducationAdd_Click.
            btnEducationAdd_Click(sender, e);
        }       
        /// <summary>
        /// Shows the name of the employee chosen in cmbEmpNo. btnSearchDependent_Click keeps
        /// searchActive true while it runs, so selection changes raised during that time make no
        /// lookup.
        /// </summary>
        private void cmbEmployee_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!searchActive)
            {
                try
                {
                    // The placeholder "-Select One-" clears the label instead of querying.
                    if (cmbEmpNo.Text.Equals("-Select One-"))
                    {
                        lblEmployee.Text = "";
                        return;
                    }
                    // The number is embedded in a filter string, so single quotes are doubled; for
                    // example A'1 becomes employeeNo='A''1'.
                    lblEmployee.Text = DbModule.getSingleFieldT("employees", "employee", "employeeNo='" + cmbEmpNo.Text.Replace("'", "''") + "'");
                }
                catch (Exception)
                { }
            }
        }
        /// <summary>
        /// Saves joining details and sets the employee's status to ON PROBATION, dated on the
        /// joining date. Both updates run in one transaction.
        /// </summary>
        private void btnDojSubmit_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 5;
            string sEmployeeId = "0";
            // Location and section are compulsory, and the placeholder "-Select One-" counts as
            // empty.
            if (cmbLocation.Text.Equals("-Select One-") || cmbSection.Text.Equals("-Select One-"))
            {
                MessageBox.Show("Check * Compulsory Entries..", DbModule.companyName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            try
            {
                sEmployeeId = DbModule.getSingleFieldP("select_employeeId_on_employeeNo", "@pEmployeeNo", txtEmpNo.Text);
            }
            catch (Exception)
            { }
            if (sEmployeeId.Equals("0"))
            {
                MessageBox.Show("Incorrect Emp No", txtEmpNo.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Unlike the address save, this confirmation is always asked.
            if (MessageBox.Show("Continue with Saving?", "Empolyee Management", MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question) == DialogResult.No)
                return;

            SqlTransaction transRecord = DbModule.con.BeginTransaction();
            cmdW.Transaction = transRecord;
            try
            {
                // Both updates stamp @pLmyUserId and @pLmyDate with the logged-in user and
                // CModule.dateTime().
                cmdW.CommandText = "update_employees_joining_details";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pEmployeeId", SqlDbType.Int).Value = sEmployeeId;
                cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                cmdW.Parameters.Add("@pLmyDate", SqlDbType.VarChar).Value = CModule.dateTime();

                cmdW.Parameters.Add("@pLocation", SqlDbType.VarChar).Value = cmbLocation.Text;
                // The joining date and the salary-effective date are passed as long date strings
                // to SmallDateTime parameters.
                cmdW.Parameters.Add("@pJoiningDate", SqlDbType.SmallDateTime).Value = dtpDoj.Value.ToLongDateString();
                cmdW.Parameters.Add("@pJoiningTime", SqlDbType.VarChar).Value = txtToj.Text;
                cmdW.Parameters.Add("@pSupervisorNo", SqlDbType.VarChar).Value = cmbSupervisorNo.Text;
                cmdW.Parameters.Add("@pSection", SqlDbType.VarChar).Value = cmbSection.Text;
                cmdW.Parameters.Add("@pSalarywef", SqlDbType.SmallDateTime).Value = dtpSalary.Value.ToLongDateString();
                // "Y" when optAm is checked, otherwise "N".
                cmdW.Parameters.Add("@pSwefAm", SqlDbType.VarChar).Value = optAm.Checked ? "Y" : "N";
                cmdW.ExecuteNonQuery();
                mainPgbar.Value = 50;

                // The second update reuses cmdW after clearing its parameters. It shares the
                // transaction, so a failure here also undoes the joining details.
                cmdW.CommandText = "update_employees_status_details";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pEmployeeId", SqlDbType.Int).Value = sEmployeeId;
                cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                cmdW.Parameters.Add("@pLmyDate", SqlDbType.VarChar).Value = CModule.dateTime();
                // The status is fixed to ON PROBATION and dated on the joining date taken from
                // dtpDoj.
                cmdW.Parameters.Add("@pStatus", SqlDbType.VarChar).Value = "ON PROBATION";
                cmdW.Parameters.Add("@pStatusDate", SqlDbType.SmallDateTime).Value = dtpDoj.Value.ToLongDateString();
                cmdW.ExecuteNonQuery();
                transRecord.Commit();
                MessageBox.Show("OK..");
            }
            catch (Exception)
            {
                transRecord.Rollback();
                MessageBox.Show("Error occured, Try again Later", txtEmpNo.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            mainPgbar.Visible = false;
        }
        private void btnClose4_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void txtToj_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Allows digits, backspace and ':' only.
            if ((!char.IsDigit(e.KeyChar)) && (e.KeyChar != 8) && Convert.ToString(e.KeyChar)!=":")
            {
                e.Handled = true;
            }
        }
        private void txtToj_Leave(object sender, EventArgs e)
        {
            // Any text that is not exactly five characters including a colon falls back to
            // "08:00". For example "9:30" (4 characters) becomes "08:00", while "09:30" stays as
            // typed.
            if (txtToj.Text.Length != 5 || !txtToj.Text.Contains(":"))
            {
                txtToj.Text = "08:00";
            }
        }
        /// <summary>
        /// Sets the Add, Edit and Remove buttons of the main, address, education and contract
        /// groups together. true means a new record: only Add is enabled. false means an existing
        /// record: Add is disabled and Edit and Remove are enabled.
        /// </summary>
        private void toggleButtons(bool enableAdd)
        {
            try
            {
                if (enableAdd)
                {
                    btnAdd.Enabled = true;
                    btnAddressAdd.Enabled = true;
                    btnEducationAdd.Enabled = true;
                    btnContractAdd.Enabled = true;

                    btnEdit.Enabled = false;
                    btnAddressEdit.Enabled = false;
                    btnEducationEdit.Enabled = false;
                    btnContractEdit.Enabled = false;
                    
                    btnRemove.Enabled = false;
                    btnAddressRemove.Enabled = false;
                    btnEducationRemove.Enabled = false;
                    btnContractRemove.Enabled = false;

                }
                else
                {
                    btnAdd.Enabled = false;
                    btnAddressAdd.Enabled = false;
                    btnEducationAdd.Enabled = false;
                    btnContractAdd.Enabled = false;

                    btnEdit.Enabled = true;
                    btnAddressEdit.Enabled = true;
                    btnEducationEdit.Enabled = true;
                    btnContractEdit.Enabled = true;

                    btnRemove.Enabled = true;
                    btnAddressRemove.Enabled = true;
                    btnEducationRemove.Enabled = true;
                    btnContractRemove.Enabled = true;
                }
            }
            catch (Exception)
            { }
        }
        private void chkAuto_CheckedChanged(object sender, EventArgs e)
        {
            // Auto numbering and manual entry exclude each other: the number box can be edited
            // only while chkAuto is cleared.
            txtEmpNo.Enabled = !chkAuto.Checked;
        }
        /// <summary>
        /// Looks up the employee in txtEmpNo, updates the buttons and the name label, then loads
        /// that employee's dependents into g1. When btnSearch is the sender, the dependents go into
        /// g2 instead. Any other sender first clears the form through cmdClear_Click.
        /// </summary>
        private void btnSearchDependent_Click(object sender, EventArgs e)
        {
            SqlDataReader cmdTemp = null;
            string sEmployeeId = "0";
            string sEmployeeFirstName = "";
            // searchActive stays true for the whole method. It is reset at the end even after an
            // exception, because the outer catch falls through to that line.
            searchActive = true;
            SqlDataAdapter sda = new SqlDataAdapter();
            DataSet dsDependent = new DataSet();

            // rv holds the employee's statusId and stays 0 when no employee is found.
            int rv = 0;
            try
            {
                if (sender != btnSearch)
                {
                    cmdClear_Click(sender, e);
                }
                if (!txtEmpNo.Text.Equals(""))
                {
                    cmdR.CommandText = "select_employeeDetails_on_employeeNo";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pEmployeeNo", SqlDbType.VarChar).Value = txtEmpNo.Text;
                    cmdTemp = cmdR.ExecuteReader();
                    if (cmdTemp.Read())
                    {
                        sEmployeeId = cmdTemp["employeeId"].ToString();
                        // int.Parse throws on a null or non-numeric statusId; the outer catch then
                        // takes over and the rest of the load is skipped.
                        rv = int.Parse(cmdTemp["statusId"].ToString());
                        // The name label is rewritten only for senders other than btnSearch,
                        // btnAdd and btnEdit, and only when statuse is not null. The result looks
                        // like "name [status]".
                        if ((sender != btnSearch) && (sender != btnAdd) && (sender != btnEdit))
                        {
                            sEmployeeFirstName = cmdTemp["employee"].ToString();
                            if (cmdTemp["statuse"] != DBNull.Value)
                            {
                                lblName.Text = sEmployeeFirstName + " [" + cmdTemp["statuse"].ToString() + "]";
                            }
                        }
                        // Finding the employee switches the form to edit mode; for
                        // btnSearchDependent, Add is changed again just below.
                        btnAdd.Enabled = false;
                        btnEdit.Enabled = true;
                        btnRemove.Enabled = true;
                    }
                    cmdTemp.Close();
                }
                if (sender == btnSearchDependent)
                {
                    // A dependent search re-enables Add for a new dependent. With chkAutoChild
                    // checked, the next dependent number comes from DbModule.getEntryNo.
                    btnAdd.Enabled = true;
                    if (chkAutoChild.Checked)
                    {
                        txtChildEmpNo.Text = DbModule.getEntryNo("dependentNo", 1);
                    }
                    // Add stays enabled only when the parent's statusId is at least the key of "On
                    // Probation" and below the key of "On Annual Leave", as returned by
                    // empStatus.getKeyat.
                    if (rv < empStatus.getKeyat(empStatus, "On Probation") || rv >= empStatus.getKeyat(empStatus, "On Annual Leave"))
                    {
                        btnAdd.Enabled = false;
                    }
                }
                // Dependents are queried only when an employee id was found.
                if (!sEmployeeId.Equals("0"))
                {
                    try
                    {
                        cmdR.CommandText = "select_employeeDependentDetails_on_parentId";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pParentId", SqlDbType.VarChar).Value = sEmployeeId;

                        sda.SelectCommand = cmdR;
                        // sda.Fill runs cmdR with its current parameters and puts the rows into a
                        // new table in dsDependent, read below as Tables[0].
                        sda.Fill(dsDependent);
                        // g1 and g2 get the same layout: column 1 is hidden and column 0 is
                        // narrowed to 40.
                        if (sender != btnSearch)
                        {
                            g1.DataSource = dsDependent.Tables[0];
                            g1.Columns[1].Visible = false;
                            g1.Columns[0].Width = 40;
                            // The loop stops at RowCount - 1 to skip the last row, which is the
                            // new-row placeholder when the grid allows adding rows. With three
                            // dependents the sl cells get 1, 2 and 3.
                            for (int i = 0; i < g1.RowCount - 1; i++)
                            {
                                g1.Rows[i].Cells[sl].Value = (i + 1).ToString();
                            }
                            g1.Columns[ei].Visible = false;
                            g1.Columns[en].Visible = false;
                            g1.Columns[sl].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                            g1.Columns[sx].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                            g1.Columns[db].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        }
                        else
                        {
                            g2.DataSource = dsDependent.Tables[0];
                            g2.Columns[1].Visible = false;
                            g2.Columns[0].Width = 40;
                            for (int i = 0; i < g2.RowCount - 1; i++)
                            {
                                g2.Rows[i].Cells[sl].Value = (i + 1).ToString();
                            }
                            g2.Columns[ei].Visible = false;
                            g2.Columns[en].Visible = false;
                            g2.Columns[sl].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                            g2.Columns[sx].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                            g2.Columns[db].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        }
                    }
                    catch (Exception)
                    { }
                }
                // This runs even if the dependent load failed, because that block has its own
                // catch.
                lblEmpDetails.Text = "Emp No: " + txtEmpNo.Text + " \n\nEmp Name: " + lblName.Text;
                lblEmpDetails.Visible = true;
            }
            catch (Exception)
            {
                // On an outer failure only the reader is closed; searchActive is still reset after
                // this.
                if (cmdTemp != null && !cmdTemp.IsClosed)
                {
                    cmdTemp.Close();
                }
            }
            searchActive = false;
        }
        /// <summary>
        /// Copies the clicked row into the dependent fields and stores its id in clickedId for
        /// btnRemove_Click. It then fetches the photo, the signature and the passport, visa and
        /// iqama file names with separate queries on cmdR.
        /// </summary>
        private void g1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            SqlDataReader cmdTemp = null;
            string temp = "";
            try
            {
                // Header clicks give RowIndex -1 and are ignored. The values themselves are read
                // from CurrentRow, not from e.RowIndex.
                if ((e.RowIndex >= 0) && (e.RowIndex < g1.RowCount))
                {
                    
                    // Images and file names are cleared first, so a dependent with no stored photo
                    // or file does not keep showing the previous one's.
                    picPhoto.Image = null;
                    picSign.Image = null;
                    txtPassportFile.Text = "";
                    txtVisaFile.Text = "";
                    txtIqamaFile.Text = "";
                    txtEmployee.Text = g1.CurrentRow.Cells[fn].Value.ToString();
                    txtChildEmpNo.Text = g1.CurrentRow.Cells[en].Value.ToString();
                    dtpDoj.Text = g1.CurrentRow.Cells[jd].Value.ToString();
                    temp = g1.CurrentRow.Cells[sx].Value.ToString();
                    // The sex is stored as "M" or "F"; any other value leaves both options
                    // unchecked.
                    optMale.Checked = (temp == "M" ? true : false);
                    optFemale.Checked = (temp == "F" ? true : false);
                    // dobChanging is true only while dtpDob is set from the row and is reset right
                    // after.
                    dobChanging = true;
                    dtpDob.Text = g1.CurrentRow.Cells[db].Value.ToString();
                    dobChanging = false;
                    if (g1.CurrentRow.Cells[ny].Value != null)
                    {
                        cmbNationality.Text = g1.CurrentRow.Cells[ny].Value.ToString();
                    }
                    temp = g1.CurrentRow.Cells[Ln].Value.ToString();
                    // A stored "NA" is shown as an empty box. The passport, visa, iqama and
                    // insurance numbers below follow the same rule.
                    txtLastName.Text = temp.Equals("NA") ? "" : temp;
                    if (g1.CurrentRow.Cells[pb].Value != null)
                    {
                        cmbPob.Text = g1.CurrentRow.Cells[pb].Value.ToString();
                    }
                    if (g1.CurrentRow.Cells[cz].Value != null)
                    {
                        cmbCitizen.Text = g1.CurrentRow.Cells[cz].Value.ToString();
                    }
                    if (g1.CurrentRow.Cells[cs].Value != null)
                    {
                        cmbCivilStatus.Text = g1.CurrentRow.Cells[cs].Value.ToString();
                    }
                    // The relation is read from the fixed column index 20.
                    if (g1.CurrentRow.Cells[20].Value != null)
                    {
                        cmbRelation.Text = g1.CurrentRow.Cells[20].Value.ToString();
                    }
                    
                    temp = g1.CurrentRow.Cells[pn].Value.ToString();
                    txtPassportNo.Text = temp.Equals("NA") ? "" : temp;
                    dtpPpExpiry.Text = g1.CurrentRow.Cells[pe].Value.ToString();
                    
                    temp = g1.CurrentRow.Cells[vn].Value.ToString();
                    txtVisaNo.Text = temp.Equals("NA") ? "" : temp;
                    dtpVisaExpiry.Text = g1.CurrentRow.Cells[ve].Value.ToString();

                    temp = g1.CurrentRow.Cells[qn].Value.ToString();
                    txtIqamaNo.Text = temp.Equals("NA") ? "" : temp;
                    dtpIqExpiry.Text = g1.CurrentRow.Cells[qe].Value.ToString();

                    temp = g1.CurrentRow.Cells[ns].Value.ToString();
                    txtInsuranceNo.Text = temp.Equals("NA") ? "" : temp;
                    dtpInsExpiry.Text = g1.CurrentRow.Cells[ne].Value.ToString();

                    // clickedId holds the value from column ei; btnRemove_Click deletes that id
                    // when the form's Tag is not "normal".
                    clickedId = int.Parse(g1.CurrentRow.Cells[ei].Value.ToString());
                    btnAdd.Enabled = false;
                    btnEdit.Enabled = true;
                    btnRemove.Enabled = true;
                    //photo
                    cmdR.CommandText = "get_employeePhotoSub_on_employeeId";
                    cmdR.Parameters.Clear();
                    // The photo and the signature are looked up by the value in column ei. The
                    // signature query below reuses this parameter, because Parameters is not
                    // cleared in between.
                    cmdR.Parameters.Add("@pEmployeeId", SqlDbType.SmallInt).Value = g1.CurrentRow.Cells[ei].Value.ToString();
                    cmdTemp = cmdR.ExecuteReader();
                    if (cmdTemp.Read())
                    {
                        // The stored bytes are decoded with Image.FromStream. The MemoryStream
                        // stays open, since GDI+ needs the stream for as long as the image lives.
                        MemoryStream ms = new MemoryStream((byte[])cmdTemp["photofile"]);
                        picPhoto.Image = Image.FromStream(ms);
                        picPhoto.SizeMode = PictureBoxSizeMode.StretchImage;
                        picPhoto.Refresh();
                    }
                    cmdTemp.Close();
                    //signature
                    cmdR.CommandText = "get_employeeSignatureSub_on_employeeId";
                    cmdTemp = cmdR.ExecuteReader();
                    if (cmdTemp.Read())
                    {
                        MemoryStream ms = new MemoryStream((byte[])cmdTemp["signaturefile"]);
                        picSign.Image = Image.FromStream(ms);
                        picSign.SizeMode = PictureBoxSizeMode.StretchImage;
                        picSign.Refresh();
                    }
                    cmdTemp.Close();
                    //passport file
                    cmdR.CommandText = "get_employeePassportSub_on_employeeNo";
                    cmdR.Parameters.Clear();
                    // The passport, visa and iqama files are looked up by the value in column en.
                    // Only the stored file name is shown in the text box.
                    cmdR.Parameters.Add("@pEmployeeNo", SqlDbType.VarChar,50).Value = g1.CurrentRow.Cells[en].Value.ToString();
                    cmdTemp = cmdR.ExecuteReader();
                    if (cmdTemp.Read())
                    {
                        Byte[] data = new Byte[0];
                        data = (Byte[])cmdTemp["passportfile"];
                        
                        txtPassportFile.Text = cmdTemp["fFileName"].ToString();
                    }
                    cmdTemp.Close();
                    //Visa file
                    cmdR.CommandText = "get_employeeVisaSub_on_employeeNo";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pEmployeeNo ", SqlDbType.VarChar,50).Value = g1.CurrentRow.Cells[en].Value.ToString();
                    cmdTemp = cmdR.ExecuteReader();
                    if (cmdTemp.Read())
                    {
                        Byte[] data = new Byte[0];
                        data = (Byte[])cmdTemp["visafile"];
                        txtVisaFile.Text = cmdTemp["fFileName"].ToString();
                    }
                    cmdTemp.Close();
                    //Iqama file
                    cmdR.CommandText = "get_employeeIqamaSub_on_employeeNo";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pEmployeeNo", SqlDbType.VarChar,50).Value = g1.CurrentRow.Cells[en].Value.ToString();
                    cmdTemp = cmdR.ExecuteReader();
                    if (cmdTemp.Read())
                    {
                        Byte[] data = new Byte[0];
                        data = (Byte[])cmdTemp["Iqamafile"];
                        txtIqamaFile.Text = cmdTemp["fFileName"].ToString();
                    }
                    cmdTemp.Close();
                    // Each Show button is enabled only when a file name was found.
                    btnShowPassport.Enabled = txtPassportFile.Text.Equals("") ? false : true;
                    btnShowVisa.Enabled = txtVisaFile.Text.Equals("") ? false : true;
                    btnShowIqama.Enabled = txtIqamaFile.Text.Equals("") ? false : true;
                    // The description label combines the values of columns sl and fn.
                    lblDescription.Text = "S#: " + g1.CurrentRow.Cells[sl].Value.ToString() + "\n\nName of Dependent: " + g1.CurrentRow.Cells[fn].Value.ToString();
                    lblDescription.Visible = true;
                }
            }
            catch (Exception)
            {
                // Any failure, such as a null cell or undecodable image bytes, stops the remaining
                // loading. The reader is closed so cmdR can run later queries.
                if (cmdTemp != null && !cmdTemp.IsClosed)
                {
                    cmdTemp.Close();
                }
            }
        }
        /// <summary>
        /// The probation end date is the start date plus the given months, minus one day. For
        /// example, a start of 1 January with 6 months gives 1 July and then 30 June.
        /// </summary>
        private void txtMonths_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Empty or non-numeric text makes int.Parse throw; the catch leaves the end date
                // unchanged.
                dtpProbationExpiry.Value = dtpProbationWef.Value.AddMonths(int.Parse(txtMonths.Text));
                dtpProbationExpiry.Value = dtpProbationExpiry.Value.AddDays(-1);
            }
            catch (Exception)
            { }
        }
        /// <summary>
        /// Deletes an employee or a dependent after two confirmations, but only when
        /// DbModule.check4Deletion reports that deletion may go ahead.
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 5;
            string sEmployeeId = "0";
            string sCanDelete = "0";
            string rv = "0";
            if (MessageBox.Show("Delete Employee Details?", txtEmployee.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                if (MessageBox.Show("Are you sure?", txtEmployee.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    try
                    {
                        // The id is first resolved from the employee number in txtEmpNo and stays
                        // "0" if no row matches.
                        cmdR.CommandText = "select_employeeDetails_on_employeeNo";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pEmployeeNo", SqlDbType.VarChar).Value = txtEmpNo.Text;
                        SqlDataReader cmdTemp = cmdR.ExecuteReader();
                        if (cmdTemp.Read())
                        {
                            sEmployeeId = cmdTemp["employeeId"].ToString();
                        }
                        cmdTemp.Close();
                        // For dependents txtEmpNo holds the parent: the dependent picked in g1 is removed.
                        if (!this.Tag.ToString().Equals("normal")) sEmployeeId = clickedId.ToString();
                        // check4Deletion returns "Y" when deletion may go ahead. Any other value
                        // is shown to the user as the name of the entries that block it.
                        sCanDelete = DbModule.check4Deletion("employees", sEmployeeId);
                        if (sCanDelete == "Y")
                        {
                            // A single stored-procedure call on cmdW removes the record; no
                            // transaction is begun in this handler.
                            cmdW.CommandText = "delete_employeeDetails";
                            cmdW.Parameters.Clear();
                            cmdW.Parameters.Add("@pEmployeeId", System.Data.SqlDbType.Int).Value = sEmployeeId;
                            cmdW.ExecuteNonQuery();
                            MessageBox.Show("Removed Successfuly");
                        }
                        else
                        {
                            // For example, a returned value X gives "One/more X entries exist[s],
                            // Cannot be removed..".
                            rv = "One/more " + sCanDelete + " entries exist[s], Cannot be removed..";
                            MessageBox.Show(rv, txtEmployee.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    catch (Exception)
                    { }
                }
            }
            // The progress bar is hidden after a cancel, a success, a refusal or a swallowed error
            // alike; none of these paths reports the exception.
            mainPgbar.Visible = false;
        }
    }
}
