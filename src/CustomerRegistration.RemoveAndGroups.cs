/*
 * Implements the customer removal, group creation and location lookup handlers of the customer
 * registration form. The handlers share the form's SQL commands: cmdR for lookups, cmdT for
 * deletion and search, and cmdW for transactional group saves. The formLoaded flag gates the
 * cascade from nationality to state to city and place combo boxes. To build a group, the user
 * first runs btnSearch2 to fill g2, then clicks g2 rows to copy customers into g3. The g3R counter
 * advances with each click, and the first pick supplies the details and address. Finally btnOk3
 * saves the group header and its member rows in one transaction, retrying up to three times.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Printing;
using System.Net.NetworkInformation;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace ValsaTor
{
    public partial class CustomerRegistration : Form
    {
        /// <summary>
        /// Deletes the customer whose id is held in txtUcrNo.Tag, after two Yes/No confirmations
        /// and a dependency check; the visible customer number in txtUcrNo.Text is used only in
        /// messages.
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            // Defaults to "Y" so the flow reads as deletable until check4Deletion says otherwise.
            string deleteable = "Y";
            string msg = "";

            if (MessageBox.Show("Delete Customer Details?", "Customer No: " + txtUcrNo.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                if (MessageBox.Show("Are you Sure?", "Customer No: " + txtUcrNo.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    try
                    {
                        // check4Deletion returns "Y" when nothing depends on the customer; any
                        // other value is a label for the dependent entries, which is placed into
                        // the refusal message below.
                        deleteable = DbModule.check4Deletion("customerMaster", txtUcrNo.Tag.ToString());
                        if (deleteable == "Y")
                        {
                            try
                            {
                                string strSql = "delete from customerMaster where custId=@pCustId";
                                cmdT.CommandText = strSql;
                                cmdT.Parameters.Clear();
                                // The key is taken from the Tag (the database id), not from the
                                // customer number typed in the text box.
                                cmdT.Parameters.Add("@pCustId", SqlDbType.Int).Value = txtUcrNo.Tag.ToString();
                                cmdT.ExecuteNonQuery();

                                MessageBox.Show("OK.. Customer No: " + txtUcrNo.Text + " deleted..", "[Customer Removal]", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                // Reuses the Clear button's handler to reset the form after a
                                // successful delete.
                                cmdClear_Click(sender, e);
                            }
                            catch (Exception ex)
                            {
                            }
                        }
                        else
                        {
                            // With a returned value such as "X", the message reads "One/more X
                            // entries exist[s], Cannot be removed..".
                            msg = "One/more " + deleteable + " entries exist[s], Cannot be removed..";
                            MessageBox.Show(msg, "Customer No: " + txtUcrNo.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                }
            }
        }

        private void txtGuardian_Leave(object sender, EventArgs e)
        {
            // Removing the handler before adding it keeps exactly one copy attached to
            // cmbCareOf.Leave, however many times this runs.
            cmbCareOf.Leave -= new EventHandler(txtGuardian_Leave);
            cmbCareOf.Leave += new EventHandler(txtGuardian_Leave);
            // Defaults the care-of relation to "SELF" only when a guardian is given and no
            // relation was chosen; an existing relation is kept.
            if (txtGuardian.Text != "" && cmbCareOf.Text == "")
            {
                cmbCareOf.Text = "SELF";
            }
        }

        /// <summary>
        /// Looks for registrations similar to the one being entered and returns "N" only when
        /// matches exist and the user declines to continue; in every other case, including errors,
        /// it returns "Y".
        /// </summary>
        private string continueWithSimilarEntries()
        {
            string s = "";
            SqlDataReader dr = null;
            // "Y" is the default answer, so a failed lookup does not block the caller.
            string ans = "Y";
            // Set to 'Y' by the first row read, so the prompt appears only when at least one match
            // is found.
            char exists = 'N';

            #region
            try
            {
                cmdR.CommandText = "similarRegn_Details";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pPatient", SqlDbType.VarChar).Value = txtName.Text;
                cmdR.Parameters.Add("@pGuardian", SqlDbType.VarChar).Value = txtGuardian.Text;
                // The date of birth window spans ten years either side: a birth date in year 1990
                // searches from 1980 to 2000, on the same month and day.
                cmdR.Parameters.Add("@pFromDob", SqlDbType.SmallDateTime).Value = dtpDOB.Value.AddYears(-10).ToLongDateString();
                cmdR.Parameters.Add("@pToDob", SqlDbType.SmallDateTime).Value = dtpDOB.Value.AddYears(10).ToLongDateString();
                // The sex filter is a single character taken from the radio button; any state
                // other than male checked counts as "F".
                cmdR.Parameters.Add("@pSex", SqlDbType.VarChar, 1).Value = optMale.Checked ? "M" : "F";

                dr = cmdR.ExecuteReader();
                while (dr.Read())
                {
                    exists = 'Y';
                    // Each match becomes one line of number, name, guardian, age, place and case
                    // fields separated by two spaces, with a blank line between matches, so the
                    // whole list can be shown in one message box.
                    s += dr["patientNo"].ToString();
                    s += "  " + dr["patient"].ToString();
                    s += "  " + dr["guardian"].ToString();
                    s += "  " + dr["age"].ToString();
                    s += "  " + dr["place"].ToString();
                    s += "  " + dr["casee"].ToString();
                    s += "\n\n";
                }

                // The reader is closed before the message box, which frees cmdR's connection for
                // other commands while the dialog is open.
                dr.Close();

                if (exists == 'Y' && MessageBox.Show(s + "Do you want to continue?", txtName.Text + ": Patient Details Exists", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    ans = "N";
                }
            }
            catch (Exception e)
            {
            }

            #endregion

            return ans;
        }

        private void txtPatientNo_Leave(object sender, EventArgs e)
        {
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {

            // Fixed help text for the registration tab; it only describes the workflow and is
            // shown as is.
            string msg = "I.   How to Register a Patient\n\n"+
                        " 1.   Type in Name, Age etc.\n"+
                        " 2.  Select Department and Main Consulting Doctor\n" +
                        " 3.  Type in Phone No/Mobile No or both for future Search Purpose.\n"+
                        " 4.   Finally Click OK\n" +
                        "      [Note: To change Patient No SEQUENCE refer to HELP PAGE--> User Training 1].\n\n"+
                        "II.  How to Change Patient Details\n\n" +
                        " 1.   Type in Patient# or Phone No or Mobile No and Click Search\n"+
                        " 2.  Make CHANGES\n"+
                        " 3.  Finally Click Edit\n"+
                        "        [Note:  Payment Details not allowed to Change]\n\n"+
                        "III. How to Remove Patient Details\n\n"+
                        " 1.   Follow steps II(1) above\n"+
                        " 2.  Finally Click Remove\n"+
                        " \n" +
                        "IV.  How to Effect Insurance Amount for Registration\n\n" +
                        " 1.   Register the Patient as usual \n" +
                        " 2.   Attach Card /Policy No .Refer Insurance -->Patient Coverages -->Help\n" +
                        " 3.   In this Page ,Type in Patient No.\n" +
                        " 4.   Click  Search,(now insurance amount,if applicable will be showing)\n" +
                        " 5.   Finally Click OK\n\n" +
                        "V.   Main Consulting Doctor not Appearing in the List?\n\n"+
                        "     Reason:  Doctors in the Selected Department are only Appearing in the List.\n"+
                        "       [Note: If Selected Doctor is not in Duty on the Consulting Date, Booking could not be done.]\n"+
                        "     [Refer Duty Register -->Duty Register Bulk]\n\n"+
                        "VI.   How to get a Printout of Payment/Token?\n\n" +
                        "  1.  When OK is Clicked, Print is generated automatically, if Print is Ticked (Here, no Preview available)\n\n" +
                        "  2.  When Print Button is Clicked (Enabled only when Patient# is Typed and Searched),\n"+
                        "       Preview is available (If Print is not Ticked)";

            MessageBox.Show(msg, "Help?");
            
        }

        private void btnPrintWin_Click(object sender, EventArgs e)
        {
           
        }

        private void winprint_PrintPage(object sender, PrintPageEventArgs e)
        {

          
        }

        /// <summary>
        /// Builds a compact sex and age label whose detail depends on the age in years.
        /// </summary>
        private string getSexAge()
        {
            string s;

            s = optMale.Checked ? "M" : "F";

            // Five years or more shows years only: a male aged 7 gives "M 7".
            if (nudAgeYear.Value >= 5)
            {
                s += " " + nudAgeYear.Value.ToString();
            }
            else if (nudAgeYear.Value >= 1)
            {
                // One to four years adds months: 2 years and 3 months gives "M 2 Ys 3 Ms".
                s += " " + nudAgeYear.Value.ToString() + " Ys " + nudAgeMonth.Value.ToString() + " Ms";
            }
            else
            {
                // Under one year switches to months and days: 0 years, 4 months and 10 days for a
                // female gives "F 4 Ms 10 Ds".
                s += " " + nudAgeMonth.Value.ToString() + " Ms " + nudAgeDays.Value.ToString() + " Ds";
            }

             
            return s;
        }

        private void lblTokenNo_MouseHover(object sender, EventArgs e)
        {
            // The current booking message is saved in the Tag so that MouseLeave can put it back
            // after the explanation is shown.
            lblBookingMsg.Tag = lblBookingMsg.Text;
            lblBookingMsg.Text = "[Token 3/2 => 3: Next Token Available for booking under the selected Doctor, 2: Two Tokens already Booked ";
        }

        private void lblTokenNo_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                // If the Tag was never set, ToString throws, the catch swallows it and the
                // explanatory text stays on screen.
                lblBookingMsg.Text = lblBookingMsg.Tag.ToString();
            }
            catch (Exception ex)
            {
            }
        }

        private void txtPatient_KeyPress(object sender, KeyPressEventArgs e)
        {
            
        }

        private void lvwMember_MouseClick(object sender, MouseEventArgs e)
        {
           
        }

        private void lvwMember_KeyPress(object sender, KeyPressEventArgs e)
        {
            
        }

        private void lvwMember_Leave(object sender, EventArgs e)
        {
          
        }

        /// <summary>
        /// Reloads both state lists for the chosen nationality and, except when triggered by
        /// btnSearch, restores the saved state and cascades into cmbState_SelectedIndexChanged.
        /// </summary>
        private void cmbNationality_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (formLoaded)
            {
                try
                {
                    cmbState.Items.Clear();
                    cmbState2.Items.Clear();
                    // Clearing formLoaded while the lists are refilled and their Text is set keeps
                    // this handler and the state handlers from running in response to those
                    // changes.
                    formLoaded = false;

                    cmdR.CommandText = "select_states_all_on_country";
                    cmdR.Parameters.Clear();
                    // The country is passed by its displayed name, not by an id.
                    cmdR.Parameters.Add("@pCountry", SqlDbType.VarChar).Value = cmbNationality.Text;

                    SqlDataReader dr = cmdR.ExecuteReader();
                    while (dr.Read())
                    {
                        cmbState.Items.Add(dr["fstate"].ToString());
                        cmbState2.Items.Add(dr["fstate"].ToString());

                    }

                    dr.Close();
                    // The "-Select One-" placeholder is added last, after the database rows, and
                    // is selected as the default.
                    cmbState.Items.Add("-Select One-");
                    cmbState.Text = "-Select One-";

                    cmbState2.Items.Add("-Select One-");
                    cmbState2.Text = "-Select One-";

                    if (sender != btnSearch)
                    {
                        // The saved state id in lblState.Tag is turned back into a name; a result
                        // of "0" is treated as not found and leaves the placeholder.
                        string state = DbModule.getSingleFieldT("states", "fstate", "stateId=" + lblState.Tag.ToString());
                        cmbState.Text = state == "0" ? "-Select One-" : state;
                        cmbState.Tag = cmbState.Text;

                        // formLoaded must be true before the direct call below, or the state
                        // handler would return at its own formLoaded check.
                        formLoaded = true;
                        cmbState_SelectedIndexChanged(sender, e);
                    }

                    formLoaded = true;
                }
                catch (Exception ex)
                {
                    // Restoring the flag on failure keeps the location cascade working for later
                    // selections.
                    formLoaded = true;
                }
            }
        }

        /// <summary>
        /// Refills city, place, place of birth and post office lists for the selected state, then
        /// restores the customer's saved selections when the state is the one stored in
        /// lblState.Tag.
        /// </summary>
        private void cmbState_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (formLoaded)
            {
                try
                {
                    cmbPlace.Items.Clear();
                    cmbCity.Items.Clear();
                    string s = "";

                    cmbPob.Items.Clear();
                    cmbPostOffice.Items.Clear();

                    cmdR.CommandText = "select_cities_all_on_state";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pState", SqlDbType.VarChar).Value = cmbState.Text;

                    SqlDataReader dr = cmdR.ExecuteReader();
                    while (dr.Read())
                    {
                        cmbCity.Items.Add(dr["city"].ToString());
                    }
                    dr.Close();
                    cmbCity.Items.Add("-Select One-");
                    cmbCity.Text = "-Select One-";

                    // Only CommandText changes here; the @pState parameter added above stays on
                    // cmdR and is reused by the second procedure.
                    cmdR.CommandText = "select_places_all_on_state";
                    dr = cmdR.ExecuteReader();
                    while (dr.Read())
                    {
                        cmbPlace.Items.Add(dr["place"].ToString());
                        // The same place list feeds three combos: place, place of birth and post
                        // office.
                        cmbPob.Items.Add(dr["place"].ToString());
                        cmbPostOffice.Items.Add(dr["place"].ToString());
                    }
                    dr.Close();
                    cmbPlace.Items.Add("-Select One-");
                    cmbPob.Items.Add("-Select One-");
                    cmbPostOffice.Items.Add("-Select One-");

                    cmbPlace.Text = "-Select One-";
                    cmbPob.Text = "-Select One-";
                    cmbPostOffice.Text = "-Select One-";

                    // Looks up the id of the selected state name so it can be compared with the
                    // saved id; single quotes are doubled because the name is spliced into the
                    // condition text.
                    string stateId = DbModule.getSingleFieldT("states", "stateId", "fstate='" + cmbState.Text.Replace("'", "''") + "'");

                    // Saved ids are restored only for the customer's own state; when another state
                    // is picked, the lists keep their placeholders.
                    if (lblState.Tag.ToString().Equals(stateId))
                    {
                        if (cmbCity.Text.Equals("") || cmbCity.Text.Equals("-Select One-"))
                        {
                            // Each saved id sits in the Tag of a matching label; a lookup that
                            // returns "0" falls back to "-Select One-", and the chosen text is
                            // copied into the combo's Tag.
                            s = DbModule.getSingleFieldT("cities", "city", "cityId=" + lblCity.Tag.ToString());
                            cmbCity.Text = s == "0" ? "-Select One-" : s;
                            cmbCity.Tag = cmbCity.Text;
                        }

                        if (cmbPlace.Text.Equals("") || cmbPlace.Text.Equals("-Select One-"))
                        {
                            s = DbModule.getSingleFieldT("places", "place", "placeId=" + lblPlace.Tag.ToString());
                            cmbPlace.Text = s == "0" ? "-Select One-" : s;
                            cmbPlace.Tag = cmbPlace.Text;
                        }



                        if (cmbPob.Text.Equals("") || cmbPob.Text.Equals("-Select One-"))
                        {
                            s = DbModule.getSingleFieldT("places", "place", "placeId=" + lblPob.Tag.ToString());
                            cmbPob.Text = s == "0" ? "-Select One-" : s;
                            cmbPob.Tag = cmbPob.Text;
                        }

                        if (cmbPostOffice.Text.Equals("") || cmbPostOffice.Text.Equals("-Select One-"))
                        {
                            s = DbModule.getSingleFieldT("places", "place", "placeId=" + lblPostOffice.Tag.ToString());
                            cmbPostOffice.Text = s == "0" ? "-Select One-" : s;
                            cmbPostOffice.Tag = cmbPostOffice.Text;
                        }
                    }
                }
                catch (Exception ex)
                {

                }
            }
        }

       

        /// <summary>
        /// Fills the search-tab city and post office lists for cmbState2; unlike the main state
        /// handler, it restores no saved values.
        /// </summary>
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

                    SqlDataReader dr = cmdR.ExecuteReader();
                    while (dr.Read())
                    {
                        cmbCity2.Items.Add(dr["city"].ToString());
                    }
                    dr.Close();
                    cmbCity2.Items.Add("-Select One-");
                    cmbCity2.Text = "-Select One-";

                    // The @pState parameter from the city query is reused by this procedure.
                    cmdR.CommandText = "select_places_all_on_state";
                    dr = cmdR.ExecuteReader();
                    while (dr.Read())
                    {
                        cmbPostOffice2.Items.Add(dr["place"].ToString());
                    }
                    dr.Close();
                    cmbPostOffice2.Items.Add("-Select One-");
                    cmbPostOffice2.Text = "-Select One-";
                }
                catch (Exception ex)
                {

                }
            }
        }

        private void btnHelp1_Click(object sender, EventArgs e)
        {
            // Fixed help text for the group members grid.
            string msg = " Step 1 : Search Patient No  &  Click Search \n"
                        + " Type 'Y' against the Employee Name corresponding to each Patient \n\n"
                        + " eg : If patient No to be appear in the IP list of a Doctor ,\n"
                        + " type 'Y' against the Employee Name after searching the Patient No";

            MessageBox.Show(msg, "Help?");
        }

        /// <summary>
        /// Restores the main window's status text, colour and caption before closing this form.
        /// </summary>
        private void btnClose1_Click(object sender, EventArgs e)
        {
            try
            {
                // The inner catch covers a parent that is not a MainForm or a status strip with
                // fewer than five items; the finally block still closes the form.
                try
                {
                    ((MainForm)ParentForm).statusStrip.Items[4].Text = CModule.softwareBy;
                    ((MainForm)ParentForm).statusStrip.Items[4].ForeColor = Color.Black;

                    ((MainForm)ParentForm).Text = DbModule.mainCaption;
                }
                catch (Exception ex)
                {
                }
            }
            finally
            {
                Close();
            }
        }

        private void groupBox10_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Attaches g3_KeyPress to the cell editor each time one is shown, so keys typed into a g3
        /// cell pass through that filter.
        /// </summary>
        private void g3_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                e.Control.KeyPress += new KeyPressEventHandler(g3_KeyPress);
            }
            catch (Exception ex)
            {
            }
        }

        private void g3_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Converts every typed key to upper case before the digit test.
                e.KeyChar = char.Parse(e.KeyChar.ToString().ToUpper());

                // && binds tighter than ||. A key is rejected when it is neither a digit nor
                // backspace, or when the current cell of g3 already holds text.
                if (!char.IsDigit(e.KeyChar) && e.KeyChar != 8 || g3.CurrentCell.Value.ToString().Length > 0)
                {
                    // Marking the key handled discards it, so the cell editor never receives it.
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Shows a JPG file picker and displays the chosen image; cancelling leaves the current
        /// photo in place.
        /// </summary>
        private void btnPhoto_Click(object sender, EventArgs e)
        {
            try
            {
                opnPhotoFile.Filter = "[JPG,JPEG]|*.jpg";
                System.Windows.Forms.DialogResult dr = opnPhotoFile.ShowDialog();
                if (dr == System.Windows.Forms.DialogResult.OK)
                {
                    // Image.FromFile keeps the file open for as long as the image is alive.
                    Image image = Image.FromFile(opnPhotoFile.FileName);

                    picPhoto.Image = image;
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Searches non-group customers registered between the two picker dates, with optional
        /// name, state, city and post office filters, and shows them in g2 with S# numbering.
        /// </summary>
        private void btnSearch2_Click(object sender, EventArgs e)
        {
            string s = "";
            mainPgbar.Visible = true;
            mainPgbar.Maximum = 200;
            mainPgbar.Value = 5;
            SqlDataAdapter da = new SqlDataAdapter();
            DataSet ds = new DataSet();
            // Dates are built as year-month-day with no zero padding, so month 3, day 5 ends in
            // "-3-5"; they are passed as text parameters.
            string fromDate = dtpFromDate.Value.Year + "-" + dtpFromDate.Value.Month + "-" + dtpFromDate.Value.Day;
            string toDate = dtpToDate.Value.Year + "-" + dtpToDate.Value.Month + "-" + dtpToDate.Value.Day;

            try
            {
                // Column order fixes the grid indices used later: 0 S#, 1 custId, 2 Cust#, 3 Name,
                // 4 Age, 5 Phone, 6 Mobile, 7 Reg Date, 8 Full Address, 9 Status, 10 Address. The
                // age is a difference in calendar years from dob.
                s = "SELECT 0 'S#',custId,ucrNo 'Cust#',fname + ', ' + cm.careOf + ' ' + cm.guardian 'Name',"
                                   + "sex + ' ' + convert(varchar,datediff(year,cm.dob,current_timestamp)) 'Age',"
                                   + "PhoneNo 'Phone',mobileNo 'Mobile',CONVERT(varchar,regDate,3) 'Reg Date',"
                                   + "cm.adress + ','"
                                   + "+ p.place + ',' + p2.place + ' PO Dist:'+c.city + ', Pin:' + cm.pin 'Full Address',"
                                   + "st.fstatus 'Status',cm.adress 'Address' "
                                   + "FROM customerMaster cm JOIN customerStatus st "
                                   + "ON cm.statusId=st.statusId "
                                   + "LEFT JOIN places p ON cm.placeId=p.placeId "
                                   + "LEFT JOIN places p2 ON cm.poId=p2.placeId "
                                   + "LEFT JOIN states s ON cm.stateId=s.stateId "
                                   + "LEFT JOIN cities c ON cm.cityId=c.cityId where gc='N' and cm.regDate BETWEEN @pFromDate AND @pToDate";

                // The parameters are cleared before the optional filters add theirs, so each
                // filter's parameter is added only when its clause is appended.
                cmdT.Parameters.Clear();
                cmdT.Parameters.Add("@pFromDate", SqlDbType.VarChar).Value = fromDate;
                cmdT.Parameters.Add("@pToDate", SqlDbType.VarChar).Value = toDate;

                if (txtName2.Text != "")
                {
                    // A name is matched as a prefix: typing "Ra" finds every first name starting
                    // with "Ra".
                    s += " AND cm.fname LIKE @pName + '%'";
                    cmdT.Parameters.Add("@pName", SqlDbType.VarChar).Value = txtName2.Text.Trim();
                }

                // A combo left at "-Select One-" adds no condition, so that filter is skipped.
                if (!cmbState2.Text.Equals("-Select One-"))
                {
                    s += " AND s.fstate=@pState";
                    cmdT.Parameters.Add("@pState", SqlDbType.VarChar).Value = cmbState2.Text;
                }

                if (!cmbCity2.Text.Equals("-Select One-"))
                {
                    s += " AND c.city=@pCity";
                    cmdT.Parameters.Add("@pCity", SqlDbType.VarChar).Value = cmbCity2.Text;
                }

                if (!cmbPostOffice2.Text.Equals("-Select One-"))
                {
                    s += " AND p2.place=@pPostOffice";
                    cmdT.Parameters.Add("@pPostOffice", SqlDbType.VarChar).Value = cmbPostOffice2.Text;
                }


                cmdT.CommandText = s;
                da.SelectCommand = cmdT;
                da.Fill(ds);

                g2.DataSource = ds.Tables[0];

                mainPgbar.Maximum = g2.RowCount + 200;
                mainPgbar.Value = 150;

                // Widths are percentages of the grid width; for a grid 1000 pixels wide, Name gets
                // 170 and Full Address 350.
                g2.Columns[0].Width = g2.Width * 5 / 100;
                g2.Columns[2].Width = g2.Width * 9 / 100;
                g2.Columns[3].Width = g2.Width * 17 / 100;
                g2.Columns[4].Width = g2.Width * 5 / 100;
                g2.Columns[5].Width = g2.Width * 9 / 100;
                g2.Columns[6].Width = g2.Width * 9 / 100;
                g2.Columns[7].Width = g2.Width * 11 / 100;
                g2.Columns[8].Width = g2.Width * 35 / 100;
                g2.Columns[9].Width = g2.Width * 15 / 100;

                g2.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g2.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g2.Columns[7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                mainPgbar.Maximum = g2.RowCount + 10;

                int i;

                // Numbers every row except the last; g2_CellClick likewise ignores the last row.
                for (i = 0; i < g2.RowCount - 1; i++)
                {
                    g2.Rows[i].Cells[0].Value = (i + 1).ToString();
                    mainPgbar.Value = i;
                }

                // The hidden custId and plain address columns stay in the data and are read by
                // g2_CellClick.
                g2.Columns[1].Visible = false;
                g2.Columns[10].Visible = false;

                
                mainPgbar.Visible = false;

            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Copies the clicked customer into the next free g3 row, numbering it g3R + 1, so the
        /// first customer picked gets S# 1 and becomes the group leader in btnOk3.
        /// </summary>
        private void g2_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Header clicks (row -1) and the last row are ignored.
                if (e.RowIndex >= 0 && e.RowIndex < g2.RowCount - 1)
                {
                    // The id, number and name are taken from CurrentRow, which the click has
                    // already moved to the clicked row.
                    g3.Rows[g3R].Cells[1].Value = g2.CurrentRow.Cells[1].Value.ToString();
                    g3.Rows[g3R].Cells[2].Value = g2.CurrentRow.Cells[2].Value.ToString();
                    g3.Rows[g3R].Cells[3].Value = g2.CurrentRow.Cells[3].Value.ToString();

                    // Only the first pick fills lblDetails3 and txtAddress3; btnOk3 refuses to
                    // save while either of them is blank.
                    if (g3R == 0)
                    {
                        lblDetails3.Text = "[" + g2.CurrentRow.Cells[2].Value.ToString()
                          + "] " + g2.CurrentRow.Cells[3].Value.ToString()
                          + ", Age:" + g2.CurrentRow.Cells[4].Value.ToString()
                          + "\n Address:" + g2.CurrentRow.Cells[8].Value.ToString()
                          + "\n Phone:" + g2.CurrentRow.Cells[5].Value.ToString()
                          + ", Mobile:" + g2.CurrentRow.Cells[6].Value.ToString()
                          + ", Status:" + g2.CurrentRow.Cells[9].Value.ToString();
                        txtAddress3.Text = g2.CurrentRow.Cells[10].Value.ToString();
                    }
                    

                    g3.Rows[g3R].Cells[0].Value = (g3R + 1).ToString();
                    // Once g3R passes the last row of g3, the indexer throws and the catch ignores
                    // further clicks.
                    g3R++;
                }
             
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Saves a customer group: btnAdd3 creates one (custId "0"), and any other sender edits the
        /// group whose id is in txtUcrNo3.Tag. Validation comes first, then up to three
        /// transactional attempts.
        /// </summary>
        private void btnOk3_Click(object sender, EventArgs e)
        {
            string custId = sender == btnAdd3 ? "0" : (txtUcrNo3.Tag.ToString());
            int tot = 0;
            DataGridViewRow dr=null;
            string leaderId = "0";
            string locId = CModule.dateTimeId();
            string msg = "";
            string fstr = "";
            string nstr = "";
            string cstr = "";
            string gleaderP = "0";
            string[] rr = null;
            bool saved = false;

            // dateTimeId returns "0" to signal a date problem; nothing is saved in that case.
            if (locId.Equals("0"))
            {
                MessageBox.Show("ERROR!! System Date is Incorrect", "Check Your Computer Date", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (lblDetails3.Text.Trim().Equals("") || txtAddress3.Text.Trim().Equals(""))
            {
                msg = "[Solution] In Customer Tab, Click S# of Customer, to be included in the Group Loan";
                MessageBox.Show(msg, "Customer List/Group Head/Group Name Missing!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            
            try
            {
                // Counts member rows that have an S# and a customer number longer than two
                // characters; the last grid row is not examined.
                for (int i = 0; i < g3.Rows.Count - 1; i++)
                {
                    dr = g3.Rows[i];

                    if (!Convert.ToString(dr.Cells[0].Value).Equals("") && Convert.ToString(dr.Cells[2].Value).Length > 2)
                    {
                        tot++;
                    }
                }

                // Later loops visit only the first tot rows, which lines up with the count when
                // members were filled from the top, as g2_CellClick does.
                for (int i = 0; i < tot; i++)
                {
                    dr = g3.Rows[i];

                    // The leader is the member whose S# is "1"; its id becomes @pSubCustId on the
                    // group header.
                    if (Convert.ToString(dr.Cells[0].Value).Equals("1") && Convert.ToString(dr.Cells[2].Value).Length > 2)
                    {
                        leaderId = dr.Cells[1].Value.ToString();
                        break;
                    }
                }

                if (tot == 0 || leaderId.Equals("0"))
                {
                    msg = "[Solution] In Customer Tab, Click S# of Customer, to be included in the Group Loan. And in this Page, one  Member should have S# as 1";
                    MessageBox.Show(msg, "Ist Group Member Missing!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (askB4SavingHp && MessageBox.Show("Continue with Saving?", "Group Loan/Customer Details", MessageBoxButtons.YesNo, MessageBoxIcon.Question)== DialogResult.No)
                {
                    return;
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message, "[Error Occured]", MessageBoxButtons.OK, MessageBoxIcon.Error); return; }

            try
            {
                // Splits the group number into the parts sent as @pUcrNoF, @pUcrNoN and @pUcrNoC;
                // a parse error leaves them empty and saving continues.
                if (txtUcrNo3.Text.Contains("/"))
                {
                    rr = txtUcrNo3.Text.Split(new char[] { '/' });
                    if (gleaderP.Equals("1"))
                    {
                        // In this layout the prefix comes before the slash: "AB/12-3" gives fstr
                        // "AB", nstr "12" and cstr "3".
                        fstr = rr[0];
                        rr = rr[1].Split(new char[] { '-' });
                        nstr = rr[0];
                        cstr = rr.Length > 1 ? rr[1] : "0";
                    }
                    else
                    {
                        // Here the prefix follows the slash: "12-3/AB" gives rr {"12-3","AB"},
                        // then fstr "AB", nstr "12", cstr "3"; with no dash, cstr becomes "0".
                        fstr = rr[1];
                        rr = rr[0].Split(new char[] { '-' });
                        nstr = rr[0];
                        cstr = rr.Length > 1 ? rr[1] : "0";
                    }
                }
                else
                {
                    // Without a slash, "AB-7" gives fstr "AB", nstr "0" and cstr "7".
                    rr = txtUcrNo3.Text.Split(new char[] { '-' });
                    fstr = rr[0];
                    nstr = "0";
                    cstr = rr.Length > 1 ? rr[1] : "0";
                }
            }
            catch (Exception ex) { }

            // Each pass is one complete attempt in its own transaction; a successful commit breaks
            // out, and a failure rolls back and retries.
            for (int k = 1; k <= 3; k++)
            {
                // Each new auto-numbered attempt fetches a fresh entry number, so a
                // duplicate-number failure can succeed on the next pass.
                if (sender == btnAdd3 && chkAuto3.Checked) txtUcrNo3.Text = DbModule.getEntryNo("ucrNog", DbModule.loginLocationId);

                SqlTransaction tn = null;
                tn = DbModule.con.BeginTransaction();

                // cmdW joins the transaction so the header, the member rows and the entry-number
                // update commit or roll back together.
                cmdW.Transaction = tn;
                try
                {
                    cmdW.CommandText = "add_Edit_customerGroup_main";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pCustId", SqlDbType.Int).Value = custId;
                    cmdW.Parameters.Add("@pSubCustId", SqlDbType.Int).Value = leaderId;
                    cmdW.Parameters.Add("@pUcrNo", SqlDbType.VarChar).Value = txtUcrNo3.Text.Trim();
                    cmdW.Parameters.Add("@pRegDate", SqlDbType.SmallDateTime).Value = dtpRegDate3.Value.ToLongDateString();
                    cmdW.Parameters.Add("@pAdress", SqlDbType.VarChar).Value = txtAddress3.Text == "" ? "NA" : txtAddress3.Text;
                    cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                    cmdW.Parameters.Add("@pLmyDateId", SqlDbType.Int).Value = locId;

                    cmdW.Parameters.Add("@pRemarks", SqlDbType.VarChar, 200).Value = txtRemarks3.Text == "" ? "NA" : txtRemarks3.Text;
                    cmdW.Parameters.Add("@pStatus", SqlDbType.VarChar).Value = cmbStatus3.Text;

                    cmdW.Parameters.Add("@pUcrNoF", SqlDbType.VarChar).Value = fstr;
                    cmdW.Parameters.Add("@pUcrNoN", SqlDbType.Int).Value = nstr;
                    cmdW.Parameters.Add("@pUcrNoC", SqlDbType.VarChar).Value = cstr;

                    // The header procedure returns the group's id, which then keys every member
                    // row inserted below.
                    custId = cmdW.ExecuteScalar().ToString();

                    cmdW.CommandText = "add_Edit_customerGroup";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pCustId", SqlDbType.Int).Value = custId;
                    // The member parameters are created once without values and refilled per row
                    // through Parameters[1] and Parameters[2].
                    cmdW.Parameters.Add("@pSubCustId", SqlDbType.Int);
                    cmdW.Parameters.Add("@pSlNo", SqlDbType.SmallInt);

                    for (int i = 0; i < tot; i++)
                    {
                        dr = g3.Rows[i];

                        if (!dr.Cells[0].Value.ToString().Equals("") && dr.Cells[2].Value.ToString().Length > 2)
                        {
                            cmdW.Parameters[1].Value = dr.Cells[1].Value.ToString();
                            cmdW.Parameters[2].Value = dr.Cells[0].Value.ToString();
                            cmdW.ExecuteNonQuery();
                        }
                    }

                    if (sender == btnAdd3 && chkAuto3.Checked)
                    {
                        // The entry-number sequence for this location is advanced only for new,
                        // auto-numbered groups and only inside the same transaction.
                        cmdW.CommandText = "update_entryNo_on_locationId";
                        cmdW.Parameters.Clear();
                        cmdW.Parameters.Add("@pFEntry", SqlDbType.VarChar, 25).Value = "ucrNog";
                        cmdW.Parameters.Add("@pLocationId", SqlDbType.Int).Value = DbModule.loginLocationId;
                        cmdW.Parameters.Add("@pEntryValue", SqlDbType.VarChar, 25).Value = txtUcrNo3.Text.Trim();
                        cmdW.ExecuteNonQuery();
                    }

                    saved = true;

                }
                catch (Exception ex)
                {
                    saved = false;

                    // The error text is matched in this order: "PK", then "UQ", then "PRIMARY
                    // KEY"; the first match decides the message.
                    if (ex.ToString().Contains("PK"))
                    {
                        MessageBox.Show("A Customer with same Name, Age & Gaurdian Exists [Solution: Change atleast one letter in Name/Gaurdian]", "Duplicate Customer Details", MessageBoxButtons.OK, MessageBoxIcon.Error);                        
                    }
                    else if (ex.ToString().Contains("UQ"))
                    {
                        msg = "Duplicate Customer #: " + txtUcrNo3.Text + "\n [To Change this Sequence, Settings->Bill/Receipt No]\n [Also Ensure Logged into Office]";
                        if (MessageBox.Show(msg + "\nContinue to Save?", "Duplicate Customer  No!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        {
                            // Setting k to 3 makes this pass the last; the transaction is rolled
                            // back below and the loop ends.
                            k = 3;
                        }
                    }
                    else if (ex.ToString().Contains("PRIMARY KEY"))
                    {
                        MessageBox.Show("A Customer with same Name, Age & Gaurdian Exists [Solution: Change atleast one letter in Name/Gaurdian] ", "Duplicate Customer  Details!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        MessageBox.Show(ex.ToString(), "[Error Occured]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }

                if(saved)
                {
                    // The commit happens only after every command in the attempt has succeeded.
                    tn.Commit();

                    if (sender == btnAdd3)
                    {
                        MessageBox.Show("OK..[Note down Ref#: " + txtUcrNo3.Text + "]");
                        // A new group clears the group tab through its Clear handler, reporting
                        // the number to note down; an edit only confirms.
                        btnClear3_Click(btnClear3, e);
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
                    // A failed attempt is rolled back before the next pass begins its own
                    // transaction.
                    tn.Rollback();
                }

            }
        }

        /// <summary>
        /// Opens the Miscellaneous dialog for either ID proofs or jobs, chosen by which link was
        /// clicked, then appends the current user's temporary master entries to the matching combo
        /// boxes.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 5;

            SqlDataReader dr = null;
            string tableName = "";
            string fdata = "";

            try
            {
                Miscellaneous m = new Miscellaneous();
                // The Tag tells the dialog which master list to edit: lnkIdProof selects
                // "idProofs", any other link "customerJobs".
                m.Tag = (sender == lnkIdProof) ? "idProofs" : "customerJobs";
                m.ShowDialog();
            }
            catch (Exception ex)
            {
                
            }

            #region Retrieve Master Table Contents to Combo Boxes

            try
            {
                // The rows are read after the dialog closes, so entries added in it are available
                // here.
                cmdR.CommandText = "select_tempMasters";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                dr = cmdR.ExecuteReader();
                while (dr.Read())
                {
                    tableName = dr["tableName"].ToString();
                    fdata = dr["fdata"].ToString();
                    

                    // Each row is routed by its table name; rows for any other table are skipped.
                    // The items are appended, and the combos are not cleared first.
                    if (tableName.Equals("idProofs"))
                    {
                        cmbProof.Items.Add(fdata);
                    }
                    else if (tableName.Equals("customerJobs"))
                    {
                        cmbJob.Items.Add(fdata);
                    }
                }
                dr.Close();
                mainPgbar.Value = 100;
            }
            catch (Exception ex)
            {
            }

            #endregion

            mainPgbar.Visible = false;
        }

    }
}
