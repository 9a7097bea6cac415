/*
 * Keeps the gold page's item grid g1 and its totals, the customer and group lookups, clearing,
 * search and the saves of gold and micro-finance loans, along with the personal loan's KYC print.
 * Figures typed in the entry boxes go into g1's current row, and each change reruns findTotals.
 * findTotals fills g12's headers, the eligible amount, the tariff service charge and the net
 * total. Lookups leave their results in control Tags (the customer name in txtUcrNo.Tag, the group
 * name in cmbUcrNo2.Tag, the KYC record in btnPrintKYC.Tag, the loan's srcId in txtEntryNo.Tag),
 * and the saves and prints read them later. The formLoaded flag gates recalculation, and
 * btnSearchReciept clears it while a stored loan loads. Each save confirms the bill date and
 * checks the accounts. It then writes sources, pledgeMaster, the items, the journal rows and the
 * number sequence in one transaction on DbModule.con through cmdW, with up to three attempts.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace ValsaTor
{
    public partial class MoneyLending : Form
    {
        /// <summary>
        /// The flags name the page whose totals are found; only the gold page has items, an
        /// eligible amount and a service charge tariff, and every caller asks for it. The items'
        /// pieces, weight and value go to g12's headers (the pawn ticket prints them), the eligible
        /// amount is loanAmntInPercentage % of the value, and the net total is the advance less a
        /// service charge collected now. While a loan is being loaded (formLoaded false) the charge
        /// stays as loaded; otherwise it is the tariff's: the smallest band that holds the advance,
        /// or the largest band for an advance beyond them all.
        /// </summary>
        private void findTotals(bool goldLoan, bool microLoan, bool personalLoan)
        {
            // The sums start at zero on every call, so the totals always reflect the whole grid
            // and never accumulate across calls.
            float pieces = 0, weight = 0, value = 0, advance = 0;
            // A band of -1 means no tariff row has been chosen yet; it stays -1 only when no row
            // has a positive upper limit.
            int band = -1;
            try
            {
                if (goldLoan)
                {
                    foreach (DataGridViewRow r in g1.Rows)
                    {
                        // Only rows with a named item count, so the 15 blank rows btnClear leaves
                        // (empty strings) add nothing.
                        if (!r.Cells[om].Value.ToString().Trim().Equals(""))
                        {
                            // Pieces, weight and value must parse as numbers; txtOrnament_Leave
                            // and txtQty_Leave write "0" or formatted numbers into these cells for
                            // that reason.
                            pieces += float.Parse(r.Cells[pc].Value.ToString());
                            weight += float.Parse(r.Cells[tw].Value.ToString());
                            value += float.Parse(r.Cells[tv].Value.ToString());
                        }
                    }
                    // Pieces are shown as a plain number, while weight and value go through
                    // fmtStr, so they get two or three decimals as the form's format asks.
                    g12.Columns[pc].HeaderText = pieces.ToString();
                    g12.Columns[tw].HeaderText = string.Format(fmtStr, weight);
                    g12.Columns[tv].HeaderText = string.Format(fmtStr, value);
                    // Mono leaves the header texts stale until the next paint.
                    g12.Invalidate();
                    // The percentage comes from lblEligible.Tag; for a value of 10000 and a Tag of
                    // "75" the eligible amount is 7500.
                    txtEligible.Text = string.Format(fmtStr, value * float.Parse(lblEligible.Tag.ToString()) / 100);
                    // An advance that is not a number throws here, and the catch leaves the
                    // service charge and net total as they were.
                    advance = float.Parse(txtAdvance.Text);
                    // With formLoaded false (a stored loan being loaded), the charge loaded from
                    // the database is kept instead of being replaced from the tariff.
                    if (formLoaded)
                    {
                        // First pass: each row's column 0 is a band's upper limit and column 1 its
                        // charge; rows with a limit of zero or less are ignored.
                        for (int i = 0; i < loanSvcTarif.GetLength(0); i++)
                        {
                            // Takes the smallest limit that is not below the advance. With rows
                            // (1000, 10) and (5000, 25), an advance of 3000 fails 1000 and fits
                            // 5000, so band 1 and a charge of 25.
                            if (loanSvcTarif[i, 0] > 0 && advance <= loanSvcTarif[i, 0] && (band < 0 || loanSvcTarif[i, 0] < loanSvcTarif[band, 0])) band = i;
                        }
                        // Second pass, only when nothing held the advance: it takes the largest
                        // limit, so with the rows above an advance of 8000 still gets band 1 and
                        // 25.
                        for (int i = 0; i < loanSvcTarif.GetLength(0) && band < 0; i++)
                        {
                            if (loanSvcTarif[i, 0] > 0 && (band < 0 || loanSvcTarif[i, 0] > loanSvcTarif[band, 0])) band = i;
                        }
                        // A zero or negative advance writes a charge of 0 even though a band was
                        // found; with no usable tariff row the charge box is left untouched.
                        if (band >= 0) txtSvcCharges.Text = string.Format(fmtStr, advance > 0 ? loanSvcTarif[band, 1] : 0);
                    }
                    // Net total is the advance less the charge only when the charge is collected
                    // now; 5000 with a charge of 25 gives 4975, or 5000 when unticked.
                    lblNetTotal.Text = string.Format(fmtStr, advance - (chkCollectSvcNow.Checked ? float.Parse(txtSvcCharges.Text) : 0));
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Keeps the entry row in g1's current row: pieces, weight and value, the value being the
        /// weight at the gram rate when the weight is left. Leaving the value of a named item goes
        /// on to the next row.
        /// </summary>
        private void txtQty_Leave(object sender, EventArgs e)
        {
            // Any parse failure (for example a fractional piece count) throws, and the rest of the
            // step, including the totals, is skipped.
            try
            {
                // Only leaving the weight recomputes the value; for example 10.5 g at a gram rate
                // of 4000 gives 42000. A value typed directly is kept when the value box is left.
                if (sender == txtWeight)
                    txtValue.Text = string.Format(fmtStr, float.Parse(txtWeight.Text) * float.Parse(txtGmRate.Text));
                // Pieces go through int.Parse, so the cell always holds a whole number.
                g1.CurrentRow.Cells[pc].Value = int.Parse(txtQty.Text).ToString();
                g1.CurrentRow.Cells[tw].Value = string.Format(fmtStr, float.Parse(txtWeight.Text));
                g1.CurrentRow.Cells[tv].Value = string.Format(fmtStr, float.Parse(txtValue.Text));
                // Moving on needs three things: the value box was left, the row has an item name,
                // and the row is not the grid's last one.
                if (sender == txtValue && !g1.CurrentRow.Cells[om].Value.ToString().Equals("") && g1.CurrentRow.Index < g1.RowCount - 1)
                {
                    // Setting CurrentCell moves CurrentRow, so the next lines already refer to the
                    // new row; from row 0 the serial becomes "2".
                    g1.CurrentCell = g1.Rows[g1.CurrentRow.Index + 1].Cells[om];
                    txtSl.Text = (g1.CurrentRow.Index + 1).ToString();
                    g1.CurrentRow.Cells[sl].Value = txtSl.Text;
                    txtOrnament.Text = "";
                    // The entry boxes are reset to the same zero texts btnClear uses, so the new
                    // row starts parseable.
                    txtQty.Text = "0";
                    txtWeight.Text = "0.00";
                    txtValue.Text = "0.00";
                }
                // Totals are rerun on every leave, whichever box was left and whether or not the
                // row moved.
                findTotals(true, false, false);
            }
            catch (Exception)
            {
            }
        }

        private void cmbScheme_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The lookup returns the schemeId whose fscheme equals the shown text, and the save
            // later sends cmbScheme.Text itself as @pScheme.
            try
            {
                // As dfSchemeId at Load, the Tag holds the chosen gold scheme's id.
                cmbScheme.Tag = DbModule.getSingleFieldT("interestSchemes", "schemeId", "fscheme", cmbScheme.Text);
            }
            catch (Exception)
            {
            }
        }

        private void cmbScheme2_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Skipped while the form is loading, so filling the combo does not query a scheme.
                if (formLoaded)
                {
                    cmdR.CommandText = "get_microSchemes_on_scheme";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pScheme", SqlDbType.VarChar).Value = cmbScheme2.Text;
                    SqlDataReader dr1 = cmdR.ExecuteReader();
                    // Only the first matching scheme row is read; with no match the members,
                    // advance and charge boxes keep their previous values.
                    if (dr1.Read())
                    {
                        txtMembers2.Text = dr1["members"].ToString();
                        // The advance is members times the per-member amount, for example 10
                        // members at 5000 give 50000.
                        txtAdvance2.Text = String.Format(fmtStr, (int.Parse(txtMembers2.Text) * float.Parse(dr1["amount"].ToString())));
                        txtSvcCharges2.Text = String.Format(fmtStr, float.Parse(dr1["svc"].ToString()));
                        // txtAdvance2.Tag holds the loan account, so the premium is kept here.
                        cmbScheme2.Tag = dr1["premium"].ToString();
                    }
                    // The reader is closed here because cmdR is reused for further queries on its
                    // connection.
                    dr1.Close();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The gold page's customer, by mobile number (sender txtMobileNo) or by customer number:
        /// the number and mobile boxes, the details, the photo, the name in txtUcrNo.Tag ("0" when
        /// none is found) and the KYC record of the prints in btnPrintKYC.Tag, as cmbUcrNo3 does.
        /// </summary>
        private void cmbUcrNo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The KYC fields start as "NA" so values that are DBNull in the record still yield a
            // field. custId "0" makes the photo query use 0 when no customer is found.
            string custId = "0", dob = "NA", sex = "NA", mgStatus = "NA", country = "NA", fstate = "NA", city = "NA";
            try
            {
                // Only the mobile-number box looks up the number first, and only among non-group
                // customers (gc='N').
                if (sender == txtMobileNo)
                {
                    cmdT.CommandText = "select ucrNo from customerMaster where mobileNo=@pMobileNo and gc='N'";
                    cmdT.Parameters.Clear();
                    cmdT.Parameters.Add("@pMobileNo", SqlDbType.VarChar).Value = txtMobileNo.Text.Trim();
                    object o = cmdT.ExecuteScalar();
                    // No match blanks the number, so the customer query below finds nothing and
                    // the Tags stay "0".
                    txtUcrNo.Text = o == null ? "" : o.ToString();
                }
                cmdR.CommandText = "get_customerMaster_on_custNo";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pUcrNo", SqlDbType.VarChar).Value = txtUcrNo.Text.Trim();
                SqlDataReader dr1 = cmdR.ExecuteReader();
                // Resetting before the read means a miss leaves "0", which btnAddLending takes as
                // no customer and refuses to save.
                txtUcrNo.Tag = "0";
                btnPrintKYC.Tag = "0";
                lblCustDetails.Text = "";
                if (dr1.Read())
                {
                    txtUcrNo.Tag = dr1["fname"].ToString();
                    custId = dr1["custId"].ToString();
                    // The mobile box is refilled from the record, so a search by number also shows
                    // the stored mobile number.
                    txtMobileNo.Text = dr1["mobileNo"].ToString();
                    lblCustDetails.Text = "[" + txtUcrNo.Text.Trim() + "] " + dr1["fname"].ToString() + "\n" + dr1["adress"].ToString() + "," + dr1["place"].ToString() + "\n" +
                                dr1["postOffice"].ToString() + "," + dr1["city"].ToString() + ", Mob:" + dr1["mobileNo"].ToString() + ", ID Proof:" + dr1["proof"].ToString() +
                                 ", Job:" + dr1["job"].ToString() + ", Status:" + dr1["fstatus"].ToString() + ", Remarks:" + dr1["remarks"].ToString();
                    dob = dr1["dob"].ToString();
                    sex = dr1["sex"].ToString();
                    if (dr1["mgStatus"] != DBNull.Value) mgStatus = dr1["mgStatus"].ToString();
                    if (dr1["country"] != DBNull.Value) country = dr1["country"].ToString();
                    if (dr1["fstate"] != DBNull.Value) fstate = dr1["fstate"].ToString();
                    if (dr1["city"] != DBNull.Value) city = dr1["city"].ToString();
                    // The record has 21 ';'-separated fields that the KYC prints read by position
                    // (0 name, 3 date of birth, 17 mobile and so on), so this order must match
                    // their indices.
                    btnPrintKYC.Tag = dr1["fname"].ToString() + ";" + dr1["guardian"].ToString() + ";" + sex + ";" + dob + ";" + mgStatus + ";" + country + ";" + dr1["pan"].ToString() + ";" + dr1["adhar"].ToString() +
                        ";" + dr1["proof"].ToString() + ";" + dr1["proofExpiry"].ToString() + ";" + dr1["adress"].ToString() +
                        ";" + dr1["place"].ToString() + ";" + dr1["postOffice"].ToString() + ";" + dr1["pin"].ToString() + ";" + city + ";" +
                        fstate + ";" + dr1["phoneNo"].ToString() + ";" + dr1["mobileNo"].ToString() + ";" + dr1["income"].ToString() + ";" + dr1["job"].ToString() + ";" + dr1["nominee"].ToString();
                }
                dr1.Close();
                // The photo is cleared first so a customer without a stored photo does not show
                // the previous customer's picture.
                picPhoto.Image = null;
                cmdR.CommandText = "get_customerPhotoSub_on_custId";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pCustId", SqlDbType.Int).Value = custId;
                dr1 = cmdR.ExecuteReader();
                if (dr1.Read())
                {
                    // The photofile column's bytes are decoded as an image through a MemoryStream.
                    MemoryStream mst = new MemoryStream((byte[])dr1["photofile"]);
                    picPhoto.Image = Image.FromStream(mst);
                }
                dr1.Close();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The micro-finance page's group: its name in cmbUcrNo2.Tag (the save writes it), its
        /// details and its members in g2.
        /// </summary>
        private void cmbUcrNo2_SelectedIndexChanged(object sender, EventArgs e)
        {
            SqlDataAdapter da1 = new SqlDataAdapter();
            DataSet ds1 = new DataSet();
            // Skipped while loading and for the placeholder text, which btnAdd2 also treats as no
            // group chosen.
            if (formLoaded && !cmbUcrNo2.Text.Equals("-Select One-"))
            {
                try
                {
                    cmdR.CommandText = "get_customerMaster_on_custNo";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pUcrNo", SqlDbType.VarChar).Value = cmbUcrNo2.Text;
                    // @pGc "Y" asks for group customers, where the gold page's lookup passes no
                    // such parameter.
                    cmdR.Parameters.Add("@pGc", SqlDbType.VarChar).Value = "Y";
                    SqlDataReader dr1 = cmdR.ExecuteReader();
                    // "0" is kept when no group record is found, and the save then writes that
                    // into the sources entry.
                    cmbUcrNo2.Tag = "0";
                    if (dr1.Read())
                    {
                        cmbUcrNo2.Tag = dr1["fname"].ToString();
                        lblCustDetails2.Text = dr1["fname"].ToString() + "\n" + dr1["adress"].ToString() + "," + dr1["place"].ToString() + "\n" +
                                    dr1["postOffice"].ToString() + "," + dr1["city"].ToString() + ", Mob:" + dr1["mobileNo"].ToString() +
                                    ", Status:" + dr1["fstatus"].ToString() + ", Remarks:" + dr1["remarks"].ToString();
                    }
                    dr1.Close();
                    cmdR.CommandText = "get_sub_customer_List_on_groupNo";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pUcrNo", SqlDbType.VarChar).Value = cmbUcrNo2.Text;
                    // The adapter runs cmdR with the parameters just set, so the member list uses
                    // the same group number.
                    da1.SelectCommand = cmdR;
                    da1.Fill(ds1);
                    g2.DataSource = ds1.Tables[0];
                    // Columns exist only after binding, so the second column can be hidden only
                    // after DataSource is set.
                    g2.Columns[1].Visible = false;
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// The micro-finance page's twin of clearControls3.
        /// </summary>
        private void clearControls2(bool clearAdvanceDetails, bool clearCustomerDetails, bool clearRefNo)
        {
            // The three flags act independently, so callers can clear the loan, the customer or
            // the number alone.
            if (clearAdvanceDetails)
            {
                // A Tag of "0" means no loan is loaded, so an edit has no srcId to work on.
                txtEntryNo2.Tag = "0";
                txtAdvance2.Text = String.Format(fmtStr, 0);
                txtSvcCharges2.Text = String.Format(fmtStr, 0);
                chkCollectSvcNow2.Checked = true;
                txtRemarks2.Text = "";
                // If this changes the index while formLoaded, cmbScheme2's handler refills
                // members, advance and charge from the first scheme, overriding the zeros set
                // above.
                cmbScheme2.SelectedIndex = 0;
                cmbDay2.SelectedIndex = 6;
                // The placeholder text is what btnAdd2 and cmbUcrNo2 treat as no group.
                cmbUcrNo2.Text = "-Select One-";
                // Button states for a new loan: Add on, Edit and Remove off until a search loads
                // one.
                btnAdd2.Enabled = true;
                btnEdit2.Enabled = false;
                btnRemove2.Enabled = false;
            }
            if (clearCustomerDetails)
            {
                lblCustDetails2.Text = "";
                cmbUcrNo2.Tag = "";
                g2.DataSource = null;
                picPhoto2.Image = null;
            }
            if (clearRefNo)
            {
                // The next number comes from the "loanNoMf" sequence of the login location;
                // btnAdd2 fetches it again when saving with Auto.
                txtEntryNo2.Text = DbModule.getEntryNo("loanNoMf", DbModule.loginLocationId);
                chkAuto2.Checked = true;
            }
        }

        /// <summary>
        /// Clears the gold page for the next loan: items, amounts, customer and a new loan number.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            try
            {
                txtEntryNo.Tag = "0";
                // The grid is reset to 15 item rows, and every cell, serial included, is emptied.
                g1.RowCount = 15;
                foreach (DataGridViewRow r in g1.Rows)
                {
                    foreach (DataGridViewCell cl in r.Cells) cl.Value = "";
                }
                // Entry restarts at the first row's item column with serial 1.
                g1.CurrentCell = g1.Rows[0].Cells[om];
                txtSl.Text = "1";
                g1.CurrentRow.Cells[sl].Value = txtSl.Text;
                txtOrnament.Text = "";
                txtQty.Text = "0";
                txtWeight.Text = "0.00";
                txtValue.Text = "0.00";
                txtRemarks.Text = "";
                // Collect-now returns to the default kept in its Tag, ticked only for "1".
                chkCollectSvcNow.Checked = chkCollectSvcNow.Tag.ToString().Equals("1");
                txtMobileNo.Text = "";
                txtUcrNo.Text = "";
                // Both Tags back to "0": no customer for the save and no KYC record for the print.
                txtUcrNo.Tag = "0";
                btnPrintKYC.Tag = "0";
                lblCustDetails.Text = "";
                picPhoto.Image = null;
                // The number shown is for display; a new save with Auto fetches it again.
                txtEntryNo.Text = DbModule.getEntryNo("loanNo", DbModule.loginLocationId);
                btnAdd.Enabled = true;
                btnEdit.Enabled = false;
                btnRemove.Enabled = false;
                // Setting the advance raises txtAdvance_TextChanged, which may run findTotals on
                // its own.
                txtAdvance.Text = String.Format(fmtStr, 0);
                // Totals are rerun so the headers, eligible amount and net show zero for the empty
                // grid.
                findTotals(true, false, false);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Loads the gold loan typed in txtEntryNo: its srcId in txtEntryNo.Tag (the edit and the
        /// loan number change read it), customer, amounts and items, for Edit and the prints.
        /// </summary>
        private void btnSearchReciept_Click(object sender, EventArgs e)
        {
            SqlDataReader dr1 = null;
            string ucrNo = "", scheme = "", gmRate = "";
            int row = 0;
            // Cleared before searching, so a loan number that finds nothing leaves no srcId for
            // Edit or the loan number change.
            txtEntryNo.Tag = "0";
            try
            {
                cmdR.CommandText = "get_PledgeMasterDetails_entryNo";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = txtEntryNo.Text.Trim();
                // Only gold loans are searched; a micro or personal loan number finds nothing
                // here.
                cmdR.Parameters.Add("@pTypeId", SqlDbType.SmallInt).Value = (int)DbModule.LoanType.GOLD_LOAN;
                dr1 = cmdR.ExecuteReader();
                // Cleared while the loan is loaded, so the totals keep its service charge.
                formLoaded = false;
                // Only the first row is read; the values are kept in locals and applied after the
                // reader closes.
                if (dr1.Read())
                {
                    txtEntryNo.Tag = dr1["srcId"].ToString();
                    ucrNo = dr1["ucrNo"].ToString();
                    txtAdvance.Text = String.Format(fmtStr, float.Parse(dr1["amount"].ToString()));
                    txtSvcCharges.Text = String.Format(fmtStr, float.Parse(dr1["svcCharges"].ToString()));
                    chkCollectSvcNow.Checked = dr1["svcCollected"].ToString().Equals("Y");
                    // Setting the date text raises dtpPledgeDate_ValueChanged, which pulls a date
                    // outside the financial year back inside it.
                    dtpPledgeDate.Text = dr1["pledgeDate"].ToString();
                    txtRemarks.Text = dr1["remarks"].ToString();
                    scheme = dr1["fscheme"].ToString();
                    gmRate = dr1["gmRate"].ToString();
                }
                dr1.Close();
                // A number that finds nothing changes no other field and shows no message.
                if (!txtEntryNo.Tag.ToString().Equals("0"))
                {
                    cmbScheme.Text = scheme;
                    // The gram rate is always shown with two decimals, whatever fmtStr is.
                    txtGmRate.Text = String.Format("{0:0.00}", float.Parse(gmRate));
                    txtUcrNo.Text = ucrNo;
                    // The customer is loaded as if the number had been chosen, filling details,
                    // photo and KYC record.
                    cmbUcrNo_SelectedIndexChanged(txtUcrNo, e);
                    g1.RowCount = 15;
                    foreach (DataGridViewRow r in g1.Rows)
                    {
                        foreach (DataGridViewCell cl in r.Cells) cl.Value = "";
                    }
                    cmdT.CommandText = "select slNo, ornament, qty, weight, value from pledgeSub where srcId=@pSrcId order by slNo";
                    cmdT.Parameters.Clear();
                    cmdT.Parameters.Add("@pSrcId", SqlDbType.Int).Value = txtEntryNo.Tag.ToString();
                    dr1 = cmdT.ExecuteReader();
                    // At most 15 items (RowCount) are loaded; any further stored items are not
                    // shown.
                    while (dr1.Read() && row < g1.RowCount)
                    {
                        // Serials are renumbered from 1 by position, in the stored slNo order.
                        g1.Rows[row].Cells[sl].Value = (row + 1).ToString();
                        g1.Rows[row].Cells[om].Value = dr1["ornament"].ToString();
                        g1.Rows[row].Cells[pc].Value = dr1["qty"].ToString();
                        g1.Rows[row].Cells[tw].Value = String.Format(fmtStr, float.Parse(dr1["weight"].ToString()));
                        g1.Rows[row].Cells[tv].Value = String.Format(fmtStr, float.Parse(dr1["value"].ToString()));
                        row++;
                    }
                    dr1.Close();
                    // With formLoaded still false, findTotals keeps the loaded service charge.
                    findTotals(true, false, false);
                    // A found loan can be edited, removed or renumbered, but not added again.
                    btnAdd.Enabled = false;
                    btnEdit.Enabled = true;
                    btnRemove.Enabled = true;
                    btnChangeLonNo6.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                // Close is also called when the reader is already closed, which a data reader
                // allows.
                if (dr1 != null) dr1.Close();
                MessageBox.Show(ex.Message.ToString());
            }
            // formLoaded is set back outside the try, so it is restored after an error as well.
            formLoaded = true;
        }

        /// <summary>
        /// A bill dated other than today is saved only after three Yes answers, as btnAdd3_Click
        /// asks them; after those the "Continue with Saving?" question is not asked again.
        /// </summary>
        private bool billDateConfirmed(DateTimePicker pledgeDate)
        {
            // TimeSpan.Days truncates, so a difference of less than a whole day in either
            // direction counts as the same date.
            if ((pledgeDate.Value - CModule.systemDate).Days == 0) return true;
            // Dashes in the shown bill date are turned into slashes for the message.
            string strMsg = "Your Computer Date [" + CModule.systemDate.ToShortDateString() + "] and Bill Date [" + pledgeDate.Text.Replace("-", "/") + "] are Different." +
                "\nCheck, Whether Financial Year Changed [Month of March to April].";
            // The && chain stops at the first No, so the later questions are asked only after a
            // Yes.
            if (MessageBox.Show(strMsg + "\nAre You Sure to Save?", "[Different Computer Date & Bill Date!]", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes
                && MessageBox.Show(strMsg + "\nAre you Absolutely Sure to Save?", "[Different Computer Date & Bill Date!]", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes
                && MessageBox.Show(strMsg + "\nAre you Firm & Absolutely Sure to Save?", "[Different Computer Date & Bill Date!]", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                askB4SavingHp = false;
                return true;
            }
            // Any No ends here with the reason and false, and the caller saves nothing.
            MessageBox.Show("Not Saved.  If Financial Year Change Required, See Registration->Regn Settings", "[Different Computer Date & Bill Date!]", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
        }

        /// <summary>
        /// The loan's journal rows in cmdW's transaction, as btnAdd3_Click posts them from the serial
        /// add_edit_pledgeMaster returned: the advance debits the loan account against cash (1); a
        /// service charge collected now (svc not null) debits cash against the service charges
        /// account under the next serial.
        /// </summary>
        private void postLoanJournal(string refId, string advanceAccId, string advance, string svcAccId, string svc, int voucherSlNo)
        {
            int voucherTypeId = 1;
            cmdW.CommandText = "add_edit_journal";
            cmdW.Parameters.Clear();
            // The parameters are added in a fixed order because the index assignments below depend
            // on it: 1 debit, 2 credit, 4 amount, 5 serial, 8 other account.
            cmdW.Parameters.Add("@pJournalId", SqlDbType.Int).Value = 0;
            cmdW.Parameters.Add("@pDebitAccId", System.Data.SqlDbType.Int);
            cmdW.Parameters.Add("@pCreditAccId", System.Data.SqlDbType.Int);
            cmdW.Parameters.Add("@pSrcId", System.Data.SqlDbType.Int).Value = refId;
            cmdW.Parameters.Add("@pAmount", System.Data.SqlDbType.Float);
            cmdW.Parameters.Add("@pSlNo", System.Data.SqlDbType.Int);
            cmdW.Parameters.Add("@pUsarId", SqlDbType.Int).Value = DbModule.loginUserId;
            cmdW.Parameters.Add("@pLocationId", SqlDbType.Int).Value = DbModule.loginLocationId;
            cmdW.Parameters.Add("@pOtherAccId", System.Data.SqlDbType.Int);
            // The date id is taken again here, separately from the caller's dtm.
            cmdW.Parameters.Add("@pLmyDateId", SqlDbType.Int).Value = CModule.dateTimeId();
            cmdW.Parameters.Add("@pFirmId", SqlDbType.SmallInt).Value = 0;
            cmdW.Parameters.Add("@pSubFirmId", SqlDbType.SmallInt).Value = 0;
            cmdW.Parameters[1].Value = advanceAccId;
            // On the advance row the credit and the other account are both voucherTypeId (1).
            cmdW.Parameters[2].Value = voucherTypeId;
            cmdW.Parameters[4].Value = advance;
            cmdW.Parameters[5].Value = voucherSlNo;
            cmdW.Parameters[8].Value = voucherTypeId;
            cmdW.ExecuteNonQuery();
            // The callers pass svc as null unless a positive charge is collected now, so then only
            // the advance row is posted.
            if (svc != null)
            {
                cmdW.Parameters[1].Value = voucherTypeId;
                cmdW.Parameters[2].Value = svcAccId;
                cmdW.Parameters[4].Value = svc;
                // The second row takes the next serial, for example 41 and then 42.
                cmdW.Parameters[5].Value = voucherSlNo + 1;
                // On the charge row the other account is the service charges account, the row's
                // credit side.
                cmdW.Parameters[8].Value = svcAccId;
                cmdW.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Tells a failed save attempt as btnAdd3_Click tells it (a duplicate Ref# "UQ", a duplicate
        /// linking id "PK", any other error as it is); true when the user stops the retries.
        /// </summary>
        private bool loanSaveStopped(Exception err, string entryNo, string refId)
        {
            string strMsg;
            // The whole exception text is searched, so a constraint name containing "UQ" is enough
            // to match.
            if (err.ToString().Contains("UQ"))
            {
                strMsg = "Duplicate Ref#: " + entryNo + "\n [To Change this Sequence, Settings->Bill/Receipt No]\n [Also Ensure Logged into proper Location]";
                // Yes lets the caller retry, and No returns true and stops the retries.
                return MessageBox.Show(strMsg + "\nContinue to Save?", "Duplicate Ref No!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No;
            }
            if (err.ToString().Contains("PK"))
            {
                strMsg = "Duplicate Internal Linking Id#: " + refId + "\n [It seems Linking Table generates Id which exists in Loan Table]";
                return MessageBox.Show(strMsg + "\nContinue to Save?", "Duplicate Entry!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No;
            }
            // Any other error is shown and false returned, so the caller keeps retrying up to its
            // three attempts.
            MessageBox.Show(err.Message.ToString());
            return false;
        }

        /// <summary>
        /// Saves the gold loan as btnAdd3_Click saves a personal loan (sender btnAdd a new one, btnEdit
        /// the one found), with its items and the gold loan account; a new loan with Auto takes the
        /// next loanNo. The page is then cleared for the next loan, after the pawn ticket when it is
        /// printed continuously.
        /// </summary>
        private void btnAddLending_Click(object sender, EventArgs e)
        {
            // For an edit this is the srcId the search stored; a new loan starts at "0".
            string refId = sender == btnAdd ? "0" : txtEntryNo.Tag.ToString();
            // The gold loan account comes from the registry entry goldLoanAccId; the check below
            // stops the save when it is "0".
            string advanceAccId = DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='goldLoanAccId'");
            int voucherSlNo = 0, item = 0;
            // A dtm of "0" is taken as an incorrect system date and stops the save before anything
            // is written.
            string dtm = CModule.dateTimeId();
            // The service charges account id is kept in txtSvcCharges.Tag, and the micro-finance
            // save reads the same Tag.
            string svcAccId = txtSvcCharges.Tag.ToString();
            if (dtm.Equals("0"))
            {
                MessageBox.Show("ERROR!! System Date is Incorrect", "Check Your Computer Date", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The bill date is confirmed before any other check, so a refusal there ends the save
            // at once.
            if (!billDateConfirmed(dtpPledgeDate)) return;
            // A new loan with Auto, or an edit, with an empty number cannot be saved.
            if ((sender == btnAdd && chkAuto.Checked && txtEntryNo.Text.Equals("")) || (sender == btnEdit && txtEntryNo.Text.Equals("")))
            {
                MessageBox.Show("Loan Ref# Missing.. [Solution: Close & Open this Page again]", "Ref# Missing Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Nothing is saved until a customer is found and the advance is above zero.
            float advance = 0;
            // The advance is parsed only when a customer is found; otherwise advance stays 0 and
            // the next test skips the save without a message.
            if (txtUcrNo.Tag != null && !txtUcrNo.Tag.ToString().Equals("0") && !float.TryParse(txtAdvance.Text, out advance))
            { MessageBox.Show("Advance Amount is not a Number..", "[Invalid Data Entry!]", MessageBoxButtons.OK, MessageBoxIcon.Error); return; }
            if (txtUcrNo.Tag != null && !txtUcrNo.Tag.ToString().Equals("0") && advance > 0)
            {
                try
                {
                    if (advanceAccId.Equals("0"))
                    {
                        MessageBox.Show("Refer to Voucher Entries->A/c Settings->Select Correct A/c Name..", "Incorrect Gold Loan A/c Name", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    // A service charges account is required only when a positive charge is
                    // collected now; a charge that does not parse throws into the catch below.
                    if (svcAccId.Equals("0") && float.Parse(txtSvcCharges.Text) > 0 && chkCollectSvcNow.Checked)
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
                // The extra question appears only until billDateConfirmed has had three Yes
                // answers.
                if (askB4SavingHp)
                    if (MessageBox.Show("Continue with Saving?", "Loan Details", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        return;
                // Up to three attempts; each failed attempt rolls back its own transaction.
                int i = 1;
                bool saved = false;
                while (i <= 3 && !saved)
                {
                    // The number is fetched again on each attempt, so a retry after a duplicate
                    // Ref# asks the sequence afresh.
                    if (sender == btnAdd && chkAuto.Checked)
                    {
                        txtEntryNo.Text = DbModule.getEntryNo("loanNo", DbModule.loginLocationId);
                        if (txtEntryNo.Text.Equals(""))
                        {
                            MessageBox.Show("Loan Ref# not generated.. [Solution: Type a Ref#, then Remove Tick against Auto]", "Auto Generation Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }
                    // Each attempt begins a transaction on DbModule.con and gives it to cmdW, so
                    // every write below commits or rolls back together.
                    SqlTransaction tr = DbModule.con.BeginTransaction();
                    cmdW.Transaction = tr;
                    try
                    {
                        cmdW.CommandText = "add_edit_sources";
                        cmdW.Parameters.Clear();
                        cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = sender == btnAdd ? "0" : txtEntryNo.Tag.ToString();
                        // The "Loan No:" prefix matches what btnChangeLonNo6 writes to sources.
                        cmdW.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = "Loan No:" + txtEntryNo.Text;
                        // The customer number and the name kept in txtUcrNo.Tag go into the second
                        // entry.
                        cmdW.Parameters.Add("@pEntryNo2", SqlDbType.VarChar).Value = "Cust#:" + txtUcrNo.Text + "," + txtUcrNo.Tag.ToString();
                        cmdW.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = dtpPledgeDate.Value.ToLongDateString();
                        cmdW.Parameters.Add("@pLocationId", SqlDbType.Int).Value = DbModule.loginLocationId;
                        // add_edit_sources returns the srcId, which links the loan, its items and
                        // its journal rows.
                        refId = cmdW.ExecuteScalar().ToString();
                        cmdW.CommandText = "add_edit_pledgeMaster";
                        cmdW.Parameters.Clear();
                        cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = refId;
                        cmdW.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = txtEntryNo.Text;
                        cmdW.Parameters.Add("@pAmount", SqlDbType.Float).Value = txtAdvance.Text;
                        cmdW.Parameters.Add("@pPledgeDate", SqlDbType.SmallDateTime).Value = dtpPledgeDate.Value.ToLongDateString();
                        cmdW.Parameters.Add("@pPledgeTime", SqlDbType.Float).Value = CModule.getNow();
                        cmdW.Parameters.Add("@pUcrNo", SqlDbType.VarChar).Value = txtUcrNo.Text;
                        cmdW.Parameters.Add("@pLmyDateId", SqlDbType.Int).Value = dtm;
                        cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                        // Blank charges are sent as "0" and blank remarks, below, as "NA".
                        cmdW.Parameters.Add("@pSvcCharges", SqlDbType.Float).Value = txtSvcCharges.Text.Equals("") ? "0" : txtSvcCharges.Text;
                        cmdW.Parameters.Add("@pSvcCollected", SqlDbType.Char).Value = chkCollectSvcNow.Checked ? "Y" : "N";
                        cmdW.Parameters.Add("@pLocationId", SqlDbType.Int).Value = DbModule.loginLocationId;
                        cmdW.Parameters.Add("@pRemarks", SqlDbType.VarChar).Value = txtRemarks.Text.Equals("") ? "NA" : txtRemarks.Text;
                        cmdW.Parameters.Add("@pScheme", SqlDbType.VarChar).Value = cmbScheme.Text;
                        cmdW.Parameters.Add("@pTypeId", SqlDbType.SmallInt).Value = (int)DbModule.LoanType.GOLD_LOAN;
                        cmdW.Parameters.Add("@pGmRate", SqlDbType.Float).Value = txtGmRate.Text;
                        cmdW.Parameters.Add("@pGc", SqlDbType.Char).Value = "N";
                        cmdW.Parameters.Add("@pColnStartDate", SqlDbType.SmallDateTime).Value = dtpPledgeDate.Value.ToLongDateString();
                        // The collection day is derived from the pledge date's weekday name.
                        cmdW.Parameters.Add("@pColnDay", SqlDbType.TinyInt).Value = CModule.getDayId(dtpPledgeDate.Value.DayOfWeek.ToString());
                        cmdW.Parameters.Add("@pAdd", SqlDbType.Char).Value = sender == btnAdd ? "Y" : "N";
                        // add_edit_pledgeMaster returns the serial that the journal rows are
                        // numbered from.
                        voucherSlNo = int.Parse(cmdW.ExecuteScalar().ToString());
                        // The items, numbered in the grid's order.
                        cmdW.CommandText = "add_pledgeSub";
                        // The counter restarts on each attempt, so a retry numbers the items from
                        // 1 again.
                        item = 0;
                        foreach (DataGridViewRow r in g1.Rows)
                        {
                            // Blank rows are skipped and the rest numbered consecutively; named
                            // items in grid rows 0 and 2 are saved as 1 and 2.
                            if (r.Cells[om].Value.ToString().Trim().Equals("")) continue;
                            item++;
                            cmdW.Parameters.Clear();
                            cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = refId;
                            cmdW.Parameters.Add("@pSlNo", SqlDbType.SmallInt).Value = item;
                            cmdW.Parameters.Add("@pOrnament", SqlDbType.VarChar).Value = r.Cells[om].Value.ToString().Trim();
                            cmdW.Parameters.Add("@pQty", SqlDbType.Int).Value = r.Cells[pc].Value.ToString();
                            cmdW.Parameters.Add("@pWeight", SqlDbType.Float).Value = r.Cells[tw].Value.ToString();
                            cmdW.Parameters.Add("@pValue", SqlDbType.Float).Value = r.Cells[tv].Value.ToString();
                            cmdW.ExecuteNonQuery();
                        }
                        // The charge is passed only when it is positive and collected now;
                        // otherwise null posts the advance row alone.
                        postLoanJournal(refId, advanceAccId, txtAdvance.Text, svcAccId, float.Parse(txtSvcCharges.Text) > 0 && chkCollectSvcNow.Checked ? txtSvcCharges.Text : null, voucherSlNo);
                        // The sequence moves on only for an Auto number on a new loan, inside the
                        // same transaction, so a rollback leaves it unchanged.
                        if (sender == btnAdd && chkAuto.Checked)
                        {
                            cmdW.CommandText = "update_entryNo_on_locationId";
                            cmdW.Parameters.Clear();
                            cmdW.Parameters.Add("@pFEntry", SqlDbType.VarChar).Value = "loanNo";
                            cmdW.Parameters.Add("@pEntryValue", SqlDbType.VarChar).Value = txtEntryNo.Text;
                            cmdW.Parameters.Add("@pLocationId", SqlDbType.Int).Value = DbModule.loginLocationId;
                            cmdW.ExecuteNonQuery();
                        }
                        saved = true;
                    }
                    catch (Exception err)
                    {
                        saved = false;
                        // A stop sets i to 3, and the increment below makes it 4, ending the loop.
                        if (loanSaveStopped(err, txtEntryNo.Text, refId))
                            i = 3;
                    }
                    if (saved)
                    {
                        // Nothing is committed until every step of the attempt has succeeded.
                        tr.Commit();
                        MessageBox.Show("OK..");
                        if (chkPrintContinously.Checked)
                            btnPrintPawn_Click(btnPrintPawn, e);
                        // The page is cleared only after a commit; a failed attempt keeps the
                        // typed data for the retry.
                        btnClear_Click(btnClear, e);
                    }
                    else
                    {
                        tr.Rollback();
                        // Resetting refId means a failure before add_edit_sources returns reports
                        // the starting id rather than the rolled-back one.
                        refId = sender == btnAdd ? "0" : txtEntryNo.Tag.ToString();
                        i = i + 1;
                    }
                }
            }
        }

        /// <summary>
        /// Saves the micro-finance loan of a group as btnAdd3_Click saves a personal loan (sender
        /// btnAdd2 a new one, btnEdit2 the one found), with type 11.
        /// </summary>
        private void btnAdd2_Click(object sender, EventArgs e)
        {
            string refId = sender == btnAdd2 ? "0" : txtEntryNo2.Tag.ToString();
            // The micro loan account is kept in txtAdvance2.Tag, which is why the scheme's premium
            // goes to cmbScheme2.Tag.
            string advanceAccId = txtAdvance2.Tag.ToString();
            int voucherSlNo = 0;
            string dtm = CModule.dateTimeId();
            // The service charges account is the gold page's txtSvcCharges.Tag, the same account
            // the gold save uses.
            string svcAccId = txtSvcCharges.Tag.ToString();
            if (dtm.Equals("0"))
            {
                MessageBox.Show("ERROR!! System Date is Incorrect", "Check Your Computer Date", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The micro-finance page's own bill date picker is confirmed.
            if (!billDateConfirmed(dtpPledgeDate2)) return;
            if ((sender == btnAdd2 && chkAuto2.Checked && txtEntryNo2.Text.Equals("")) || (sender == btnEdit2 && txtEntryNo2.Text.Equals("")))
            {
                MessageBox.Show("Loan Ref# Missing.. [Solution: Close & Open this Page again]", "Ref# Missing Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            float advance = 0;
            // A group counts as chosen when the combo is off its placeholder; the advance is
            // parsed only then.
            if (!cmbUcrNo2.Text.Equals("-Select One-") && !float.TryParse(txtAdvance2.Text, out advance))
            { MessageBox.Show("Advance Amount is not a Number..", "[Invalid Data Entry!]", MessageBoxButtons.OK, MessageBoxIcon.Error); return; }
            if (!cmbUcrNo2.Text.Equals("-Select One-") && advance > 0)
            {
                try
                {
                    if (advanceAccId.Equals("0"))
                    {
                        MessageBox.Show("Refer to Voucher Entries->A/c Settings->Select Correct A/c Name..", "Incorrect Daily/Micro Loan A/c Name", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    if (svcAccId.Equals("0") && float.Parse(txtSvcCharges2.Text) > 0 && chkCollectSvcNow2.Checked)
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
                while (i <= 3 && !saved)
                {
                    if (sender == btnAdd2 && chkAuto2.Checked)
                    {
                        txtEntryNo2.Text = DbModule.getEntryNo("loanNoMf", DbModule.loginLocationId);
                        if (txtEntryNo2.Text.Equals(""))
                        {
                            MessageBox.Show("Loan Ref# not generated.. [Solution: Type a Ref#, then Remove Tick against Auto]", "Auto Generation Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }
                    SqlTransaction tr = DbModule.con.BeginTransaction();
                    cmdW.Transaction = tr;
                    try
                    {
                        cmdW.CommandText = "add_edit_sources";
                        cmdW.Parameters.Clear();
                        cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = sender == btnAdd2 ? "0" : txtEntryNo2.Tag.ToString();
                        cmdW.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = "Loan No:" + txtEntryNo2.Text;
                        // The group number and the name cmbUcrNo2 stored in its Tag go into the
                        // second entry.
                        cmdW.Parameters.Add("@pEntryNo2", SqlDbType.VarChar).Value = "Cust#:" + cmbUcrNo2.Text + "," + cmbUcrNo2.Tag.ToString();
                        cmdW.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = dtpPledgeDate2.Value.ToLongDateString();
                        cmdW.Parameters.Add("@pLocationId", SqlDbType.Int).Value = DbModule.loginLocationId;
                        refId = cmdW.ExecuteScalar().ToString();
                        cmdW.CommandText = "add_edit_pledgeMaster";
                        cmdW.Parameters.Clear();
                        cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = refId;
                        cmdW.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = txtEntryNo2.Text;
                        cmdW.Parameters.Add("@pAmount", SqlDbType.Float).Value = txtAdvance2.Text;
                        cmdW.Parameters.Add("@pPledgeDate", SqlDbType.SmallDateTime).Value = dtpPledgeDate2.Value.ToLongDateString();
                        cmdW.Parameters.Add("@pPledgeTime", SqlDbType.Float).Value = CModule.getNow();
                        cmdW.Parameters.Add("@pUcrNo", SqlDbType.VarChar).Value = cmbUcrNo2.Text;
                        cmdW.Parameters.Add("@pLmyDateId", SqlDbType.Int).Value = dtm;
                        cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                        cmdW.Parameters.Add("@pSvcCharges", SqlDbType.Float).Value = txtSvcCharges2.Text.Equals("") ? "0" : txtSvcCharges2.Text;
                        cmdW.Parameters.Add("@pSvcCollected", SqlDbType.Char).Value = chkCollectSvcNow2.Checked ? "Y" : "N";
                        cmdW.Parameters.Add("@pLocationId", SqlDbType.Int).Value = DbModule.loginLocationId;
                        cmdW.Parameters.Add("@pRemarks", SqlDbType.VarChar).Value = txtRemarks2.Text.Equals("") ? "NA" : txtRemarks2.Text;
                        cmdW.Parameters.Add("@pScheme", SqlDbType.VarChar).Value = cmbScheme2.Text;
                        cmdW.Parameters.Add("@pTypeId", SqlDbType.SmallInt).Value = (int)DbModule.LoanType.WORKING_CAPITAL;
                        // The scheme's premium travels in @pGmRate, with "1" when no scheme has
                        // been read.
                        cmdW.Parameters.Add("@pGmRate", SqlDbType.Float).Value = cmbScheme2.Tag == null || cmbScheme2.Tag.ToString().Equals("") ? "1" : cmbScheme2.Tag.ToString();
                        cmdW.Parameters.Add("@pGc", SqlDbType.Char).Value = "Y";
                        // Unlike the gold loan, the collection start date and day come from their
                        // own controls.
                        cmdW.Parameters.Add("@pColnStartDate", SqlDbType.SmallDateTime).Value = dtpStartDate2.Value.ToLongDateString();
                        cmdW.Parameters.Add("@pColnDay", SqlDbType.TinyInt).Value = CModule.getDayId(cmbDay2.Text);
                        cmdW.Parameters.Add("@pAdd", SqlDbType.Char).Value = sender == btnAdd2 ? "Y" : "N";
                        voucherSlNo = int.Parse(cmdW.ExecuteScalar().ToString());
                        // No items are saved for a micro loan, so the journal follows the master
                        // row directly.
                        postLoanJournal(refId, advanceAccId, txtAdvance2.Text, svcAccId, float.Parse(txtSvcCharges2.Text) > 0 && chkCollectSvcNow2.Checked ? txtSvcCharges2.Text : null, voucherSlNo);
                        if (sender == btnAdd2 && chkAuto2.Checked)
                        {
                            cmdW.CommandText = "update_entryNo_on_locationId";
                            cmdW.Parameters.Clear();
                            // The micro-finance sequence "loanNoMf" is updated, separately from
                            // the gold "loanNo".
                            cmdW.Parameters.Add("@pFEntry", SqlDbType.VarChar).Value = "loanNoMf";
                            cmdW.Parameters.Add("@pEntryValue", SqlDbType.VarChar).Value = txtEntryNo2.Text;
                            cmdW.Parameters.Add("@pLocationId", SqlDbType.Int).Value = DbModule.loginLocationId;
                            cmdW.ExecuteNonQuery();
                        }
                        saved = true;
                    }
                    catch (Exception err)
                    {
                        saved = false;
                        if (loanSaveStopped(err, txtEntryNo2.Text, refId))
                            i = 3;
                    }
                    if (saved)
                    {
                        tr.Commit();
                        MessageBox.Show("OK..");
                        // All three parts are cleared, which also fetches the next micro-finance
                        // number.
                        clearControls2(true, true, true);
                    }
                    else
                    {
                        tr.Rollback();
                        refId = sender == btnAdd2 ? "0" : txtEntryNo2.Tag.ToString();
                        i = i + 1;
                    }
                }
            }
        }

        /// <summary>
        /// The personal loan's KYC form, from the record cmbUcrNo3 keeps in btnPrintKYC3.Tag, read
        /// as btnPrintKYC_Click reads the gold page's.
        /// </summary>
        private void btnPrintKYC3_Click(object sender, EventArgs e)
        {
            // An en-us TextInfo gives the title casing used for names and places.
            TextInfo ti = new CultureInfo("en-us", false).TextInfo;
            try
            {
                // Fields are taken by position from the ';'-joined record; a Tag with fewer fields
                // throws, and the catch prints nothing.
                string[] a = btnPrintKYC3.Tag.ToString().Split(';');
                // Text is lowercased before title casing, so "MAIN ROAD" becomes "Main Road"; "NA"
                // prints as empty.
                Func<int, string> title = n => a[n].Equals("NA") ? "" : ti.ToTitleCase(ti.ToLower(a[n]));
                Func<int, string> plain = n => a[n].Equals("NA") ? "" : a[n];
                // The age is the current year less characters 6 to 9 of the birth date (the year
                // in a dd/MM/yyyy text), ignoring month and day; "M" prints Male and anything else
                // Female.
                printKYC(cmbUcrNo3.Text, a[0], title(1), a[2].Equals("M") ? "Male" : "Female", (DateTime.Now.Year - int.Parse(a[3].Substring(6, 4))).ToString(),
                    title(4), plain(5), plain(6), plain(7), plain(8), a[9], title(10), title(11), title(12), plain(13), title(14), title(15),
                    plain(16), plain(17), title(18), title(19), txtEntryNo3.Text + " dtd " + dtpPledgeDate3.Text,
                    cmbScheme3.Text + "     Rs." + txtAdvance3.Text + "\n\n\n\n");
            }
            catch (Exception)
            {
            }
        }
    }
}
