/*
 * Supports the group, master-list and KYC parts of the customer registration form. It refreshes
 * the place and state combos after a master-entry dialog closes. It searches group customers and
 * lists their members, loads one group into the g3 grid for editing, and clears that tab. It also
 * filters and totals the share inputs and sends the personal-details fields to printKYC. The
 * handlers share the commands cmdR and cmdT, clearing their parameters before each use, and
 * several of them show the mainPgbar progress bar while they work.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using System.Management;
using System.IO.Ports;
using System.Drawing.Printing;
using System.Drawing.Imaging;
using iTextSharp.text.pdf;
using iTextSharp.text;

namespace ValsaTor
{
    public partial class CustomerRegistration : Form
    {
        /// <summary>
        /// After the places dialog closes, reads select_tempMasters for the logged-in user and adds
        /// each row whose tableName is "places" to the place, place-of-birth and post-office
        /// combos. Items are only added, so entries already in those lists are kept.
        /// </summary>
        private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // reload list of places
            mainPgbar.Maximum = 200; mainPgbar.Visible = true;
            mainPgbar.Value = 5;
            SqlDataReader dr = null; string tname = ""; string fdata = "";

            try
            {
                // ShowDialog blocks until the dialog closes, so the query below runs only after
                // the user leaves it; the Tag value matches the tableName filtered for below.
                Master2FieldFrn frm = new Master2FieldFrn(); frm.Tag = "places"; frm.ShowDialog();
            }
            catch (Exception) { }

            try
            {
                // The procedure returns rows for more than one master, each marked by tableName,
                // and only the matching ones are kept.
                cmdR.CommandText = "select_tempMasters";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                dr = cmdR.ExecuteReader();
                while (dr.Read())
                {
                    tname = dr["tableName"].ToString();
                    fdata = dr["fdata"].ToString();
                    if (tname.Equals("places"))
                    {
                        cmbPlace.Items.Add(fdata);
                        cmbPob.Items.Add(fdata);
                        cmbPostOffice.Items.Add(fdata);
                    }
                }
                dr.Close(); mainPgbar.Value = 100;

            }
            catch (Exception) { }
            mainPgbar.Visible = false;
        }
        /// <summary>
        /// Same flow as the places link, for the "states" master, adding matching rows to cmbState
        /// only.
        /// </summary>
        private void btnState_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200; mainPgbar.Visible = true;
            mainPgbar.Value = 5;
            SqlDataReader dr = null; string tname = ""; string fdata = "";

            try
            {
                Master2FieldFrn frm = new Master2FieldFrn(); frm.Tag = "states"; frm.ShowDialog();
            }
            catch (Exception) { }

            try
            {
                cmdR.CommandText = "select_tempMasters";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                dr = cmdR.ExecuteReader();
                while (dr.Read())
                {
                    tname = dr["tableName"].ToString();
                    fdata = dr["fdata"].ToString();
                    if (tname.Equals("states"))
                    {
                        cmbState.Items.Add(fdata);
                    }
                }
                dr.Close(); mainPgbar.Value = 100;

            }
            catch (Exception) { }
            mainPgbar.Visible = false;
        }
        /// <summary>
        /// Lists group customers (gc='Y') registered between the two pickers' dates, optionally
        /// narrowed by a name prefix and by a member's registration number, then numbers the rows
        /// and loads the first group's members.
        /// </summary>
        private void btnSearch4_Click(object sender, EventArgs e)
        {
            string sqry = "";
            mainPgbar.Visible = true;
            mainPgbar.Maximum = 200; mainPgbar.Value = 5;
            SqlDataAdapter da = new SqlDataAdapter();
            DataSet ds = new DataSet();
            string FromDate, ToDate; int i;
            // Parts are joined without zero padding, so day 5 of month 3 gives year-3-5; the
            // string goes to the server as varchar for the BETWEEN comparison.
            FromDate = dtpFromDate4.Value.Year + "-" + dtpFromDate4.Value.Month + "-" +
                       dtpFromDate4.Value.Day;
            ToDate = dtpToDate4.Value.Year + "-" + dtpToDate4.Value.Month + "-" +
                     dtpToDate4.Value.Day;

            try
            {
                cmdT.Parameters.Clear();
                // The first column is a literal 0 that the loop below overwrites with serial
                // numbers. DATEDIFF(year) counts year boundaries crossed, so a December dob
                // checked in the following January gives Age 1. The left joins keep customers with
                // no place, post office or city, while the inner join drops any customer without a
                // matching customerStatus row.
                sqry = "SELECT 0 'S#',custId,ucrNo 'Cust#',fname + ', ' + cm.careOf + ' ' + cm.guardian 'Name'," +
                        @"sex + ' ' + convert(varchar,datediff(year,cm.dob,current_timestamp)) 'Age'," +                        
                        @"PhoneNo 'Phone',mobileNo,CONVERT(varchar,regDate,3) 'Regn Date'," +
                        @"cm.adress + ',' + p.place + ',' + p2.place + ' PO Dist:'+c.city + ', Pin:' + cm.pin," +
                        @"st.fstatus 'Status' FROM customerMaster cm JOIN customerStatus st ON cm.statusId=st.statusId " +
                        @"LEFT JOIN places p ON cm.placeId=p.placeId LEFT JOIN places p2 ON cm.poId=p2.placeId " +
                        @"LEFT JOIN cities c ON cm.cityId=c.cityId where gc='Y' and cm.regDate BETWEEN @pFromDate AND @pToDate";
                cmdT.Parameters.Add("@pFromDate", SqlDbType.VarChar).Value = FromDate;
                cmdT.Parameters.Add("@pToDate", SqlDbType.VarChar).Value = ToDate;
                // LIKE with a trailing % matches names that start with the trimmed text.
                if (txtName4.Text != "") { sqry += " AND cm.fname LIKE @pName + '%'"; cmdT.Parameters.Add("@pName", SqlDbType.VarChar).Value = txtName4.Text.Trim(); }
                // Keeps only groups that list, in customerGroup, the customer whose ucrNo is the
                // chosen one as a sub-customer. The inner subquery is compared with =, so it
                // expects at most one customerMaster row per ucrNo.
                if (!cmbUcrNo4.Text.Equals("-Select One-")) { sqry += " AND custId in(select custId from customerGroup where subCustId=(select custId FROM customerMaster where ucrNo=@pUcrNo))"; cmdT.Parameters.Add("@pUcrNo", SqlDbType.VarChar).Value = cmbUcrNo4.Text; }
                cmdT.CommandText = sqry;
                da.SelectCommand = cmdT;
                da.Fill(ds);
                g4.DataSource = ds.Tables[0]; mainPgbar.Maximum = g4.RowCount + 200;
                mainPgbar.Value = 150;
                mainPgbar.Maximum = g4.RowCount + ad;
                // Writes 1, 2, 3… into the S# column and stops one short of RowCount, so the last
                // row gets no number.
                for (i = 0; i < g4.RowCount - 1; i++)
                {
                    g4.Rows[i].Cells[0].Value = (i + 1).ToString();
                    mainPgbar.Value = i;
                }
                // Selects the first row and loads its members when a group was found (the grid's
                // last row is its new-row slot).
                if (g4.RowCount > 1)
                {
                    // Calls the click handler directly so g42 shows the first group's members.
                    // g4_CellClick reads CurrentRow, so CurrentCell must be set first.
                    g4.CurrentCell = g4.Rows[0].Cells[0]; g4_CellClick(sender, new DataGridViewCellEventArgs(0, 0));
                }
                mainPgbar.Visible = false;
            }
            catch (Exception) { }
        }

        private void g4_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            mainPgbar.Visible = true;
            mainPgbar.Maximum = 200; mainPgbar.Value = 5;
            SqlDataAdapter da = new SqlDataAdapter();
            DataSet ds = new DataSet();

            try
            {
                cmdR.CommandText = "get_sub_customer_List_on_groupNo";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pUcrNo", SqlDbType.VarChar).Value = g4.CurrentRow.Cells[2].Value.ToString();
                da.SelectCommand = cmdR;
                da.Fill(ds);
                g42.DataSource = ds.Tables[0]; mainPgbar.Maximum = g42.RowCount + 200;
                mainPgbar.Value = 150;
                mainPgbar.Visible = false;
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Loads the members of the group number typed in txtUcrNo3 into g3, writing into existing
        /// rows in place and showing the first member's details. When at least one member is found,
        /// it locks the number, switches the buttons to edit mode and reads the group's own record.
        /// </summary>
        private void btnSearch3_Click(object sender, EventArgs e)
        {
            mainPgbar.Visible = true;
            mainPgbar.Maximum = 200; mainPgbar.Value = 5;

            if (!txtUcrNo3.Text.Trim().Equals(""))
            {
                SqlDataReader dr = null;
                try
                {
                    cmdR.CommandText = "get_sub_customer_List_on_groupNo";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pUcrNo", SqlDbType.VarChar).Value = txtUcrNo3.Text.Trim();
                    dr = cmdR.ExecuteReader();
                    // g3R is both the write index and the count of members loaded. Rows are filled
                    // rather than added, so g3 needs at least as many rows as the group has
                    // members.
                    g3R = 0;
                    while (dr.Read())
                    {
                        g3.Rows[g3R].Cells[0].Value = dr[0].ToString();                        
                        g3.Rows[g3R].Cells[1].Value = dr["custId"].ToString();
                        g3.Rows[g3R].Cells[2].Value = dr[2].ToString();
                        g3.Rows[g3R].Cells[3].Value = dr[3].ToString();
                        // Only the first member fills the details label and the address box. The
                        // label takes the number and name from g3.CurrentRow and the rest from the
                        // reader.
                        if (g3R == 0) { lblDetails3.Text = "[" + g3.CurrentRow.Cells[2].Value.ToString() + "] " + g3.CurrentRow.Cells[3].Value.ToString() + ", Age:" + dr["Age"].ToString() + "\n Address:" + dr[cm + 5].ToString() + "\n Phone:" + dr["Phone"].ToString() + ", Mobile:" + dr["Mobile"].ToString() + ", Status:" + dr["Status"].ToString(); txtAddress3.Text = dr[cm + 7].ToString(); }
                        g3R++;
                    }
                    dr.Close();
                    if (g3R > 0)
                    {
                        // Tag stores the group's custId, looked up by ucrNo with single quotes
                        // doubled inside the literal; btnClear3 resets it to "0".
                        txtUcrNo3.Tag = DbModule.getSingleFieldT("customerMaster", "custId", "ucrNo='" + txtUcrNo3.Text.Trim().Replace("'", "''") + "'");
                        btnAdd3.Enabled = false; btnEdit3.Enabled = true; btnRemove3.Enabled = true; txtUcrNo3.ReadOnly = true;
                        // The group's own registration date, status and remarks, which an edit writes back.
                        cmdR.CommandText = "get_customerMaster_on_custNo";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pUcrNo", SqlDbType.VarChar).Value = txtUcrNo3.Text.Trim();
                        cmdR.Parameters.Add("@pGc", SqlDbType.VarChar).Value = "Y";
                        dr = cmdR.ExecuteReader();
                        if (dr.Read())
                        {
                            dtpRegDate3.Text = dr["regDate"].ToString();
                            cmbStatus3.Text = dr["fstatus"].ToString();
                            // A stored "NA" is shown as an empty remarks box.
                            txtRemarks3.Text = dr["remarks"].ToString().Equals("NA") ? "" : dr["remarks"].ToString();
                        }
                        dr.Close();
                    }
                    mainPgbar.Visible = false;
                }
                catch (Exception) { if (dr != null && !dr.IsClosed) { dr.Close(); } }
            }
        }
        /// <summary>
        /// Resets the group tab for a new entry. It unlocks the number, sets Tag to "0", and blanks
        /// the details, address, remarks and the g3 cells up to the last row. Only a click on
        /// btnClear3 itself fetches a fresh number from DbModule.getEntryNo; any other sender keeps
        /// the current text.
        /// </summary>
        private void btnClear3_Click(object sender, EventArgs e)
        {
            try
            {
                txtUcrNo3.Enabled = true; txtUcrNo3.Tag = "0"; 
                txtUcrNo3.ReadOnly = false;
                if (sender == btnClear3) { txtUcrNo3.Text = DbModule.getEntryNo("ucrNog", DbModule.loginLocationId); }
                lblDetails3.Text = "";
                txtAddress3.Text = "";
                txtRemarks3.Text = "";
                // Resetting g3R makes the next load write from the first row again.
                g3R = 0;
                for (int i = 0; i < g3.RowCount - 1; i++)
                {
                    for (int j = 0; j < g3.ColumnCount; j++)
                    {
                        g3.Rows[i].Cells[j].Value = "";
                    }
                }
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Key filter shared by two boxes. txtShares accepts only digits and backspace (char 8).
        /// txtShareValue also accepts a decimal point, but rejects a second "." once the text
        /// already contains one.
        /// </summary>
        private void txtValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (sender == txtShares)
                {
                    if (!char.IsDigit(e.KeyChar) && e.KeyChar != 8) { e.Handled = true; }
                }
                else if (sender == txtShareValue)
                {
                    if (!char.IsDigit(e.KeyChar) && e.KeyChar != 8 && (Convert.ToString(e.KeyChar) != ".")) { e.Handled = true; }
                    else if (txtShareValue.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".") { e.Handled = true; }
                }
            }
            catch (Exception) { }
        }
        /// <summary>
        /// When focus leaves either share box, an empty shares box becomes 1 and the value is
        /// reformatted to two decimals: empty becomes 0.00 and 12.5 becomes 12.50. txtTotal is then
        /// recomputed as shares × value through fmtStr, so 3 shares at 12.50 gives 37.5 before
        /// formatting. If either box fails float.Parse, the exception is swallowed and the total
        /// stays unchanged.
        /// </summary>
        private void txtShares_Leave(object sender, EventArgs e)
        {
            try
            {
                if (sender == txtShares)
                {
                    if (txtShares.Text.Equals("")) { txtShares.Text = "1"; }
                }
                else if (sender == txtShareValue)
                {
                    if (txtShareValue.Text.Equals("")) { txtShareValue.Text = string.Format("{0:0.00}", 0); }
                    else { txtShareValue.Text = string.Format("{0:0.00}", float.Parse(txtShareValue.Text)); }
                }

                txtTotal.Text = string.Format(fmtStr, float.Parse(txtShares.Text) * float.Parse(txtShareValue.Text));
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Maps colour codes 1 to 10 to black, blue, cyan, gray, green, magenta, orange, pink, red
        /// and yellow in that order; any other code, including 0, stays black.
        /// </summary>
        private iTextSharp.text.BaseColor getForeColor(int forecolr)
        {
            BaseColor fcolor = iTextSharp.text.BaseColor.Black;
            try
            {
                switch (forecolr)
                {
                    case 1:
                        fcolor = iTextSharp.text.BaseColor.Black;
                        break;
                    case 2:
                        fcolor = iTextSharp.text.BaseColor.Blue;
                        break;
                    case 3:
                        fcolor = iTextSharp.text.BaseColor.Cyan;
                        break;
                    case 4:
                        fcolor = iTextSharp.text.BaseColor.Gray;
                        break;
                    case 5:
                        fcolor = iTextSharp.text.BaseColor.Green;
                        break;
                    case 6:
                        fcolor = iTextSharp.text.BaseColor.Magenta;
                        break;
                    case 7:
                        fcolor = iTextSharp.text.BaseColor.Orange;
                        break;
                    case 8:
                        fcolor = iTextSharp.text.BaseColor.Pink;
                        break;
                    case 9:
                        fcolor = iTextSharp.text.BaseColor.Red;
                        break;
                    case 10:
                        fcolor = iTextSharp.text.BaseColor.Yellow;
                        break;
                }
            }
            catch (Exception) { }
            return fcolor;
        }

        /// <summary>
        /// Gathers the personal-details fields into printKYC's arguments, title-casing the
        /// free-text ones and sending an empty string for any combo still showing "-Select One-".
        /// The last two arguments are always empty.
        /// </summary>
        private void btnPdfPrint_Click(object sender, EventArgs e)
        {
            System.Globalization.TextInfo myTI = null;
            // Lowering the text first lets ToTitleCase recapitalise all-caps input, so "NEW ROAD"
            // becomes "New Road"; ToTitleCase alone leaves fully uppercase words as they are.
            myTI = new System.Globalization.CultureInfo("en-us", false).TextInfo;
            string gender="",marital = "", nationality = "", city = "", state = "", income = "", job = "";
            string coGuardian="", coAddress="", coPost="", coCity="";
            try
            {
                // If the male option is not checked, the gender is "Female", including when
                // neither option is checked.
                gender = optMale.Checked ? "Male" : "Female";
                coGuardian = myTI.ToTitleCase(myTI.ToLower(txtGuardian.Text));
                coAddress = myTI.ToTitleCase(myTI.ToLower(txtAddress.Text));
                coPost = myTI.ToTitleCase(myTI.ToLower(cmbPlace.Text));
                // coCity is taken from the post office combo, not from cmbCity, which supplies
                // city below.
                coCity = myTI.ToTitleCase(myTI.ToLower(cmbPostOffice.Text));
                marital = cmbMarital.Text.Equals("-Select One-") ? "" : myTI.ToTitleCase(myTI.ToLower(cmbMarital.Text));
                nationality = cmbNationality.Text.Equals("-Select One-") ? "" : myTI.ToTitleCase(myTI.ToLower(cmbNationality.Text));
                city = cmbCity.Text.Equals("-Select One-") ? "" : myTI.ToTitleCase(myTI.ToLower(cmbCity.Text));
                state = cmbState.Text.Equals("-Select One-") ? "" : myTI.ToTitleCase(myTI.ToLower(cmbState.Text));
                income = cmbIncome.Text.Equals("-Select One-") ? "" : myTI.ToTitleCase(myTI.ToLower(cmbIncome.Text));
                job = cmbJob.Text.Equals("-Select One-") ? "" : myTI.ToTitleCase(myTI.ToLower(cmbJob.Text));
                printKYC(
                txtUcrNo.Text, txtName.Text, coGuardian, gender, nudAgeYear.Value.ToString(), marital, nationality,
                txtPan.Text, txtAdhar.Text, cmbProof.Text, dtpExpiryDate.Text,
                coAddress, coPost, coCity, txtPin.Text, city, state,
                txtPhoneNo.Text, txtMobileNo.Text, income, job, 
                "", "");
            }
            catch (Exception) { }
        }
    }
}
