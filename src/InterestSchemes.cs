/*
 * Settings dialog that edits general entries stored as name/value rows (lines between tickets,
 * customer logo, collecting the service charge with gold loans, gold gram rate), lists and deletes
 * gold loan schemes, and maintains micro-finance group schemes. On load it builds two
 * stored-procedure commands on the shared DbModule connection, cmdR for reads and cmdW for writes,
 * which every handler reuses after clearing their parameters; the caller's Tag picks the opening
 * tab. For micro-finance schemes, a grid click loads a row into the entry fields and keeps its id
 * in g4.Tag, the fields' Leave handler recomputes total, principal, interest and cc, and
 * btnOk4_Click saves with id "0" or the kept id. Numeric boxes share Enter, KeyPress and Leave
 * handlers that branch on sender and swallow parse errors.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace ValsaTor
{
    public partial class InterestSchemes : Form
    {
        /// <summary>
        /// cmdR runs the reads and cmdW the writes; both are created in InterestSchemes_Load, so no
        /// handler may use them before the form loads. Each use sets CommandText and clears
        /// Parameters first, because the previous caller's parameters are still attached.
        /// </summary>
        SqlCommand cmdR, cmdW;
        /// <summary>
        /// Two-decimal format for the computed micro-finance amounts, e.g. 10000 / 52 = 192.3077
        /// shows as "192.31".
        /// </summary>
        string fmtStr = "{0:0.00}";
        // The interest policies CModule's interest functions take by number (enum interestPolicy):
        // row i is policy i + 1, {name shown in cmbPolicy, help text}.
        string[,] interestPolicies = {
            { "Daily Basis", "Interest for the days the loan ran, over the days in the year." },
            { "Monthly Basis, Part of 7 Days as 7 Days", "Interest by months. Days left over up to 7 count as one week, more than 7 as a full month." },
            { "Monthly Basis, Part of 7 Days on Daily Basis", "Interest by months. Days left over up to 7 are charged by the day, more than 7 as a full month." },
            { "Monthly Basis, Part of 15 Days as 15 Days", "Interest by months. Days left over up to 15 count as half a month, more than 15 as a full month." },
            { "Monthly Basis, Part of 15 Days on Daily Basis", "Interest by months. Days left over up to 15 are charged by the day, more than 15 as a full month." },
            { "Monthly Basis, Part of a Month as One Month", "Interest by months. Any days left over count as a full month." },
            { "Daily Basis, Minimum 7 Days", "Interest for the days the loan ran, but never for less than 7 days." },
            { "Daily Basis, 7/14/21 Days, 30 Days Rounding", "Interest by days, the days rounded up to 7, 14, 21 or 30." },
            { "Monthly Basis, 7/15/22 Days, 30 Days Rounding", "Interest by months of 30 days. Days left over are rounded up to 7, 15 or 22 days (a quarter, half or three quarters of a month), or a full month." },
            { "Monthly Basis, 7/15/22 Days, Calendar Month Rounding", "Interest by calendar months (28 to 31 days). Days left over are rounded up to 7, 15 or 22 days (a quarter, half or three quarters of a month), or a full month." }
        };

        public InterestSchemes()
        {
            InitializeComponent();
        }

        private void InterestSchemes_Load(object sender, EventArgs e)
        {
            // ExecuteScalar and ExecuteReader below need DbModule.con to be open already; nothing
            // in this form opens it.
            cmdR = new SqlCommand();
            cmdR.Connection = DbModule.con;
            cmdR.CommandType = CommandType.StoredProcedure;
            cmdW = new SqlCommand();
            cmdW.Connection = DbModule.con;
            cmdW.CommandType = CommandType.StoredProcedure;
            for (int i = 0; i < interestPolicies.GetLength(0); i++)
            {
                cmbPolicy.Items.Add(interestPolicies[i, 0]);
            }
            // A null Tag or a failing read lands in the catch below, which shows the message and
            // skips the remaining reads and fillSchemes3, so the gold scheme combo is left
            // unfilled.
            try
            {
                // The Tag picks the page: the gram rate on the general entries, the gold schemes,
                // or the micro-finance schemes ("mcfin").
                if (this.Tag.ToString().Equals("goldgmrate"))
                {
                    tabControl1.SelectedTab = tabPage2;
                }
                else if (this.Tag.ToString().Contains("gold"))
                {
                    tabControl1.SelectedTab = tabPage1;
                }
                else
                {
                    tabControl1.SelectedTab = tabPage3;
                }
                // Each general setting is read by name through one parameter whose value is
                // swapped between calls; if ExecuteScalar returns null, ToString throws into the
                // catch.
                cmdR.CommandText = "select_entryValue";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pFEntry", SqlDbType.VarChar, 50).Value = "linesBetweenTikets";
                txtLinesBetweenTikets.Text = cmdR.ExecuteScalar().ToString();
                cmdR.Parameters[0].Value = "showCustomerLogo";
                // Flags are stored as the text "1" or "0"; any value other than "1" leaves the box
                // unchecked.
                chkShowCustomerLogo.Checked = cmdR.ExecuteScalar().ToString().Equals("1");
                cmdR.Parameters[0].Value = "collectSvcWithGoldLoan";
                chkCollectSvcWithGoldLoan.Checked = cmdR.ExecuteScalar().ToString().Equals("1");
                cmdR.Parameters[0].Value = "goldGmRate";
                txtGoldGmRate.Text = cmdR.ExecuteScalar().ToString();

                // fillSchemes3 has no catch of its own, so its errors are reported by this catch.
                fillSchemes3();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // fillSchemes2 runs outside the try because it catches its own errors, so the grid is
            // still filled when the reads above fail.
            fillSchemes2();
            // Puts the micro-finance fields into the new-scheme state before the user sees them.
            btnClear4_Click(null, null);
        }

        /// <summary>
        /// Lists the micro-finance schemes in g4, in the column order g4_CellClick reads.
        /// </summary>
        private void fillSchemes2()
        {
            SqlDataAdapter ad = new SqlDataAdapter();
            DataSet ds = new DataSet();
            try
            {
                cmdR.CommandText = "select_microSchemes_all";
                cmdR.Parameters.Clear();
                ad.SelectCommand = cmdR;
                ad.Fill(ds);
                g4.DataSource = ds.Tables[0];
                ad.Dispose();
                // Column 0 is the scheme id; it is hidden from view but g4_CellClick still reads
                // it into g4.Tag.
                g4.Columns[0].Visible = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Lists the gold loan schemes in cmbScheme3.
        /// </summary>
        private void fillSchemes3()
        {
            // Cleared first so a reload after a delete does not add the names a second time.
            cmbScheme3.Items.Clear();
            cmdR.CommandText = "select_interestSchemes_all";
            cmdR.Parameters.Clear();
            SqlDataReader dr = cmdR.ExecuteReader();
            while (dr.Read())
            {
                cmbScheme3.Items.Add(dr["fscheme"].ToString());
            }
            // The reader must be closed before cmdR or cmdW runs again on the same connection, as
            // a SqlConnection without MARS allows one open reader at a time.
            dr.Close();
        }

        // Opened for the gold gram rate, the dialog hands the rate back to its caller in Tag.
        private void InterestSchemes_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // The Leave handler is run by hand so a blank rate becomes 2000.00 and any other
                // value gets two decimals before that text replaces the Tag; errors, including a
                // null Tag, are swallowed so they don't stop the form from closing.
                if (this.Tag.ToString().Equals("goldgmrate"))
                {
                    txtGoldGmRate_Leave(txtGoldGmRate, e);
                    this.Tag = txtGoldGmRate.Text;
                }
            }
            catch (Exception ex) { }
        }

        #region FOR GOLD LOAN SCHEMES
        /// <summary>
        /// Shared Enter handler for the five micro-finance amount boxes: a value that parses to
        /// zero, such as "0.00", is cleared so typing starts on an empty box; text that doesn't
        /// parse throws and is left as it is.
        /// </summary>
        private void txtLoan4_Enter(object sender, EventArgs e)
        {
            try
            {
                if (sender == txtLoan4)
                {
                    if (float.Parse(txtLoan4.Text) == 0) { txtLoan4.Text = ""; }
                }
                else if (sender == txtInterest4)
                {
                    if (float.Parse(txtInterest4.Text) == 0) { txtInterest4.Text = ""; }
                }
                else if (sender == txtPremium4)
                {
                    if (float.Parse(txtPremium4.Text) == 0) { txtPremium4.Text = ""; }
                }

                else if (sender == txtCc4)
                {
                    if (float.Parse(txtCc4.Text) == 0) { txtCc4.Text = ""; }
                }
                else if (sender == txtSvc4)
                {
                    if (float.Parse(txtSvc4.Text) == 0) { txtSvc4.Text = ""; }
                }
            }
            catch (Exception ex) { }
        }


        /// <summary>
        /// Shared KeyPress filter: a key is dropped (Handled = true) unless it is a digit,
        /// Backspace (char 8) or a dot, and a dot is also dropped when the box already holds one,
        /// so "12.5" can be typed but not "12.5.".
        /// </summary>
        private void txtLoan4_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (sender == txtLoan4)
                {
                    if (!(System.Char.IsDigit(e.KeyChar)) && e.KeyChar != (Char)8 && System.Convert.ToString(e.KeyChar) != ".")
                    {
                        e.Handled = true;
                    }
                    else if (txtLoan4.Text.Contains(".") && System.Convert.ToString(e.KeyChar) == ".")
                    {
                        e.Handled = true;
                    }
                }
                else if (sender == txtPremium4)
                {
                    if (!(System.Char.IsDigit(e.KeyChar)) && e.KeyChar != (Char)8 && System.Convert.ToString(e.KeyChar) != ".")
                    {
                        e.Handled = true;
                    }
                    else if (txtPremium4.Text.Contains(".") && System.Convert.ToString(e.KeyChar) == ".")
                    {
                        e.Handled = true;
                    }
                }
                else if (sender == txtInterest4)
                {
                    if (!(System.Char.IsDigit(e.KeyChar)) && e.KeyChar != (Char)8 && System.Convert.ToString(e.KeyChar) != ".")
                    {
                        e.Handled = true;
                    }
                    else if (txtInterest4.Text.Contains(".") && System.Convert.ToString(e.KeyChar) == ".")
                    {
                        e.Handled = true;
                    }
                }
                else if (sender == txtCc4)
                {
                    if (!(System.Char.IsDigit(e.KeyChar)) && e.KeyChar != (Char)8 && System.Convert.ToString(e.KeyChar) != ".")
                    {
                        e.Handled = true;
                    }
                    else if (txtCc4.Text.Contains(".") && System.Convert.ToString(e.KeyChar) == ".")
                    {
                        e.Handled = true;
                    }
                }
                else if (sender == txtSvc4)
                {
                    if (!(System.Char.IsDigit(e.KeyChar)) && e.KeyChar != (Char)8 && System.Convert.ToString(e.KeyChar) != ".")
                    {
                        e.Handled = true;
                    }
                    else if (txtSvc4.Text.Contains(".") && System.Convert.ToString(e.KeyChar) == ".")
                    {
                        e.Handled = true;
                    }
                }
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Shared Leave handler: a blank amount box becomes "0.00", then the derived fields are
        /// recomputed from the box that was left. Any parse failure is swallowed and stops the
        /// updates that follow it.
        /// </summary>
        private void txtLoan4_Leave(object sender, EventArgs e)
        {
            try
            {
                if (sender == txtLoan4)
                {
                    if (txtLoan4.Text.Equals(""))
                    { txtLoan4.Text = string.Format("{0:0.00}", 0); }
                }
                else if (sender == txtPremium4)
                {
                    if (txtPremium4.Text.Equals(""))
                    { txtPremium4.Text = string.Format("{0:0.00}", 0); }
                }
                else if (sender == txtInterest4)
                {
                    if (txtInterest4.Text.Equals(""))
                    { txtInterest4.Text = string.Format("{0:0.00}", 0); }
                }
                else if (sender == txtCc4)
                {
                    if (txtCc4.Text.Equals(""))
                    { txtCc4.Text = string.Format("{0:0.00}", 0); }
                }
                else if (sender == txtSvc4)
                {
                    if (txtSvc4.Text.Equals(""))
                    { txtSvc4.Text = string.Format("{0:0.00}", 0); }
                }
                
                
                
                // Group total = loan per member x members, with a blank member count set to 1
                // first. Example: loan 10000 and 10 members give 100000.00.
                if (sender == txtLoan4 || sender == txtMembers4)
                {
                    txtMembers4.Text = txtMembers4.Text.Trim().Equals("") ? "1" : txtMembers4.Text;
                    txtTotalLoan4.Text = string.Format(fmtStr, float.Parse(txtLoan4.Text) * int.Parse(txtMembers4.Text));
                }
                // Principal per installment = loan / installments, e.g. 10000 / 52 = 192.31. The
                // divisor is promoted to float, so 0 installments gives infinity rather than an
                // exception; btnOk4_Click refuses a count of 0.
                if (sender == txtLoan4 || sender == txtInstallment4)
                {
                    txtInstallment4.Text = txtInstallment4.Text.Trim().Equals("") ? "1" : txtInstallment4.Text;
                    txtPrincipal4.Text = string.Format(fmtStr, float.Parse(txtLoan4.Text) / int.Parse(txtInstallment4.Text));
                }
                // Each installment premium is split as principal + interest + cc, and the field
                // not being edited takes the difference: leaving interest recomputes cc, e.g.
                // premium 250, principal 192.31, interest 40 gives cc 17.69. txtSvc4 takes no part
                // in the split.
                if (sender == txtInterest4)
                {
                    txtCc4.Text = string.Format(fmtStr, (float.Parse(txtPremium4.Text) - (float.Parse(txtPrincipal4.Text) + float.Parse(txtInterest4.Text))));
                }
                else if (sender == txtCc4)
                {
                    txtInterest4.Text = string.Format(fmtStr, (float.Parse(txtPremium4.Text) - (float.Parse(txtPrincipal4.Text) + float.Parse(txtCc4.Text))));
                }
                else if (sender == txtLoan4 || sender == txtInstallment4 || sender == txtPremium4)
                {
                    // A change to loan, installments or premium keeps cc and recomputes interest,
                    // e.g. premium 250, principal 192.31, cc 10 gives interest 47.69; a premium
                    // below principal + cc gives a negative interest.
                    txtInterest4.Text = string.Format(fmtStr, (float.Parse(txtPremium4.Text) - (float.Parse(txtPrincipal4.Text) + float.Parse(txtCc4.Text))));
                }
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Loads the clicked scheme into the entry fields and switches the buttons to edit mode.
        /// Header clicks (RowIndex -1) and the grid's last row are ignored. Cells follow the
        /// select_microSchemes_all order: id, name, loan, members, the cmbDwm value, installments,
        /// premium, interest, cc, svc.
        /// </summary>
        private void g4_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex >= 0 && e.RowIndex < g4.RowCount - 1)
                {
                    // The hidden id is kept in g4.Tag for the edit path of btnOk4_Click.
                    g4.Tag = g4.CurrentRow.Cells[0].Value.ToString();
                    txtScheme4.Text = g4.CurrentRow.Cells[1].Value.ToString();
                    txtLoan4.Text = g4.CurrentRow.Cells[2].Value.ToString();
                    txtMembers4.Text = g4.CurrentRow.Cells[3].Value.ToString();
                    cmbDwm.Text = g4.CurrentRow.Cells[4].Value.ToString();
                    txtInstallment4.Text = g4.CurrentRow.Cells[5].Value.ToString();
                    txtPremium4.Text = g4.CurrentRow.Cells[6].Value.ToString();
                    txtInterest4.Text = g4.CurrentRow.Cells[7].Value.ToString();
                    txtCc4.Text = g4.CurrentRow.Cells[8].Value.ToString();
                    txtSvc4.Text = g4.CurrentRow.Cells[9].Value.ToString();
                    btnOk4.Enabled = false;
                    btnEdit4.Enabled = true;
                    btnRemove4.Enabled = true;
                    // Total and principal are not read from the grid, so they are recomputed with
                    // the same formulas as txtLoan4_Leave; a parse error leaves their old values.
                    txtTotalLoan4.Text = string.Format(fmtStr, float.Parse(txtLoan4.Text) * int.Parse(txtMembers4.Text));
                    txtPrincipal4.Text = string.Format(fmtStr, float.Parse(txtLoan4.Text) / int.Parse(txtInstallment4.Text));
                }
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// With btnOk4 as sender the id sent is "0"; any other sender sends g4.Tag, which
        /// g4_CellClick sets to the selected row's id and btnClear4_Click resets to "0".
        /// </summary>
        private void btnOk4_Click(object sender, EventArgs e)
        {
            string schemeId = (sender == btnOk4) ? "0" : g4.Tag.ToString();
            string emsg = "";
            try
            {
                // The name needs at least 4 characters, and loan, premium, members and
                // installments must be non-zero. A box that doesn't parse, such as a blank one,
                // throws here and the catch shows the exception message instead.
                if (txtScheme4.Text.Length < 4 || float.Parse(txtLoan4.Text) == 0 || float.Parse(txtPremium4.Text) == 0 || int.Parse(txtMembers4.Text) == 0 || int.Parse(txtInstallment4.Text) == 0)
                {
                    emsg = "Name of Scheme [min 4 Chars Required]/Loan Amount/Premium/No of Members in Group/No of Installments Missing..";
                    MessageBox.Show(emsg, "[Compulsory * Entries Missing!]", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                cmdW.CommandText = "add_edit_microSchemes";
                cmdW.Parameters.Clear();
                // Values are passed as text and converted by SqlClient to the declared types when
                // the command runs; text that doesn't convert fails there and is reported by the
                // catch.
                cmdW.Parameters.Add("@pSchemeId", System.Data.SqlDbType.SmallInt).Value = schemeId;
                cmdW.Parameters.Add("@pScheme", System.Data.SqlDbType.VarChar).Value = txtScheme4.Text;
                cmdW.Parameters.Add("@pAmount", System.Data.SqlDbType.Float).Value = (txtLoan4.Text.Equals("") ? "1" : txtLoan4.Text);
                cmdW.Parameters.Add("@pMembers", System.Data.SqlDbType.SmallInt).Value = (txtMembers4.Text.Equals("") ? "1" : txtMembers4.Text);
                // Only the first character of cmbDwm's text is stored; an empty combo makes
                // Substring throw, which the catch reports.
                cmdW.Parameters.Add("@pDwm", System.Data.SqlDbType.Char).Value = cmbDwm.Text.Substring(0, 1);
                cmdW.Parameters.Add("@pInstallments", System.Data.SqlDbType.SmallInt).Value = (txtInstallment4.Text.Equals("") ? "1" : txtInstallment4.Text);
                cmdW.Parameters.Add("@pPremium", System.Data.SqlDbType.Float).Value = (txtPremium4.Text.Equals("") ? "1" : txtPremium4.Text);
                cmdW.Parameters.Add("@pInterest", System.Data.SqlDbType.Float).Value = (txtInterest4.Text.Equals("") ? "0" : txtInterest4.Text);
                cmdW.Parameters.Add("@pCc", System.Data.SqlDbType.Float).Value = (txtCc4.Text.Equals("") ? "0" : txtCc4.Text);
                cmdW.Parameters.Add("@pSvc", System.Data.SqlDbType.Float).Value = (txtSvc4.Text.Equals("") ? "0" : txtSvc4.Text);
                cmdW.ExecuteNonQuery();
                MessageBox.Show("OK..");
                // After a save the grid is reloaded and the fields return to the new-scheme state.
                fillSchemes2();
                btnClear4_Click(sender, e);
            }
            catch (Exception ex)
            {
                // An error message containing "PK" is taken as a primary key clash and shown as a
                // duplicate scheme name; every other error is shown as it is.
                if (ex.Message.ToString().Contains("PK"))
                { MessageBox.Show(txtScheme4.Text + " is Deplicate Entry..", "[Duplicate Entry]", MessageBoxButtons.OK, MessageBoxIcon.Hand); }
                else
                { MessageBox.Show(ex.Message.ToString()); }
            }
        }

        /// <summary>
        /// Resets the micro-finance fields for a new scheme: g4.Tag "0" drops the selected id,
        /// members default to 10 and installments to 52, and only the add button is enabled.
        /// InterestSchemes_Load calls it with null arguments, which it doesn't use.
        /// </summary>
        private void btnClear4_Click(object sender, EventArgs e)
        {
            g4.Tag = "0";
            txtScheme4.Text = "";
            txtLoan4.Text = "0.00";
            txtMembers4.Text = "10";
            txtInstallment4.Text = "52";
            txtPremium4.Text = "0.00";
            txtInterest4.Text = "0.00";
            txtCc4.Text = "0.00";
            txtSvc4.Text = "0.00";
            txtTotalLoan4.Text = "0.00";
            txtPrincipal4.Text = "0.00";
            btnOk4.Enabled = true;
            btnEdit4.Enabled = false;
            btnRemove4.Enabled = false;
        }
        #endregion

        #region EVENTS FOR GENERAL ENTRIES
        /// <summary>
        /// Saves the four general entries with update_entryValue, reusing one pair of parameters
        /// and swapping their values. Each update runs on its own, so when one fails the earlier
        /// ones stay saved, the later ones are skipped and the error is shown.
        /// </summary>
        private void button14_Click(object sender, EventArgs e)
        {
            try
            {
                cmdW.CommandText = "update_entryValue";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pFEntry", System.Data.SqlDbType.VarChar).Value = "linesBetweenTikets";
                cmdW.Parameters.Add("@pEntryValue", System.Data.SqlDbType.VarChar, 40).Value = txtLinesBetweenTikets.Text;
                cmdW.ExecuteNonQuery();
                cmdW.Parameters[0].Value = "showCustomerLogo";
                cmdW.Parameters[1].Value = chkShowCustomerLogo.Checked ? "1" : "0";
                cmdW.ExecuteNonQuery();
                // The forms that show the logo read it from the config file.
                DbModule.UpdateAppSettings("showCustomerLogo", cmdW.Parameters[1].Value.ToString());
                cmdW.Parameters[0].Value = "collectSvcWithGoldLoan";
                cmdW.Parameters[1].Value = chkCollectSvcWithGoldLoan.Checked ? "1" : "0";
                cmdW.ExecuteNonQuery();
                cmdW.Parameters[0].Value = "goldGmRate";
                cmdW.Parameters[1].Value = txtGoldGmRate.Text;
                cmdW.ExecuteNonQuery();
                MessageBox.Show("OK..");
            }
            catch (Exception ex)
            { MessageBox.Show(ex.Message.ToString()); }
        }
        /// <summary>
        /// Same clear-on-zero Enter behaviour for the gold gram rate and today's opening cash
        /// balance.
        /// </summary>
        private void txtGoldGmRate_Enter(object sender, EventArgs e)
        {
            try
            {
                if (sender == txtGoldGmRate)
                {
                    if (float.Parse(txtGoldGmRate.Text) == 0) { txtGoldGmRate.Text = ""; }
                }
                else if (sender == txtTodaysOpCashBalance)
                {
                    if (float.Parse(txtTodaysOpCashBalance.Text) == 0) { txtTodaysOpCashBalance.Text = ""; }
                }
            }
            catch (Exception ex) { }
        }


        /// <summary>
        /// Rate and cash balance accept digits, Backspace and one dot; lines between tickets and
        /// days in year accept digits and Backspace only, so they take whole numbers.
        /// </summary>
        private void txtGoldGmRate_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (sender == txtGoldGmRate)
                {
                    if (!(System.Char.IsDigit(e.KeyChar)) && e.KeyChar != (Char)8 && System.Convert.ToString(e.KeyChar) != ".")
                    {
                        e.Handled = true;
                    }
                    else if (txtGoldGmRate.Text.Contains(".") && System.Convert.ToString(e.KeyChar) == ".")
                    {
                        e.Handled = true;
                    }
                }
                else if (sender == txtTodaysOpCashBalance)
                {
                    if (!(System.Char.IsDigit(e.KeyChar)) && e.KeyChar != (Char)8 && System.Convert.ToString(e.KeyChar) != ".")
                    {
                        e.Handled = true;
                    }
                    else if (txtTodaysOpCashBalance.Text.Contains(".") && System.Convert.ToString(e.KeyChar) == ".")
                    {
                        e.Handled = true;
                    }
                }
                else if (sender == txtLinesBetweenTikets || sender == txtDaysInYear)
                {
                    if (!(System.Char.IsDigit(e.KeyChar)) && e.KeyChar != (Char)8)
                    { e.Handled = true; }
                }
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Blank boxes get defaults on leave: gold rate 2000.00, cash balance 0.00, 4 lines between
        /// tickets, 365 days in year. Rate and cash balance are also reformatted to two decimals,
        /// e.g. "4850.5" becomes "4850.50"; text that doesn't parse is left unchanged.
        /// </summary>
        private void txtGoldGmRate_Leave(object sender, EventArgs e)
        {
            try
            {
                if (sender == txtGoldGmRate)
                {
                    if (txtGoldGmRate.Text.Equals(""))
                    { txtGoldGmRate.Text = string.Format("{0:0.00}", 2000); }
                    else
                    { txtGoldGmRate.Text = string.Format("{0:0.00}", float.Parse(txtGoldGmRate.Text)); }
                }
                else if (sender == txtTodaysOpCashBalance)
                {
                    if (txtTodaysOpCashBalance.Text.Equals(""))
                    { txtTodaysOpCashBalance.Text = string.Format("{0:0.00}", 0); }
                    else
                    { txtTodaysOpCashBalance.Text = string.Format("{0:0.00}", float.Parse(txtTodaysOpCashBalance.Text)); }
                }
                else if (sender == txtLinesBetweenTikets)
                {
                    if (txtLinesBetweenTikets.Text.Equals(""))
                    { txtLinesBetweenTikets.Text = "4"; }
                }
                else if (sender == txtDaysInYear)
                {
                    if (txtDaysInYear.Text.Equals(""))
                    { txtDaysInYear.Text = "365"; }
                }
            }
            catch (Exception ex) { }
        }
        /// <summary>
        /// Shows the help text of the policy whose name equals the combo text, found by a linear
        /// search of interestPolicies; no match leaves lblHelp as it was.
        /// </summary>
        private void cmbPolicy_SelectedIndexChanged(object sender, EventArgs e)
        {
            
            try
            {
                for (int i = 0; i < interestPolicies.GetLength(0); i++)
                {
                    if (cmbPolicy.Text.Equals(interestPolicies[i, 0]))
                    {
                        lblHelp.Text = interestPolicies[i, 1];
                        break;
                    }
                }
            }
            catch (Exception ex) { }
        }        
        #endregion
       
        private void cmbScheme3_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Looks up the selected gold scheme's id by name and keeps it in cmbScheme3.Tag
                // for btnRemove_Click. Single quotes in the name are doubled so it stays one SQL
                // string literal; errors are swallowed, leaving the previous Tag.
                cmbScheme3.Tag = DbModule.getSingleFieldT("interestSchemes", "schemeId", "fscheme='" + cmbScheme3.Text.Replace("'", "''") + "'");                
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Deletes the selected gold scheme after two Yes answers. The id comes from
        /// cmbScheme3.Tag, set when the selection changed; a null Tag throws on ToString and the
        /// catch reports it.
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (cmbScheme3.SelectedIndex < 0) return;
            if (MessageBox.Show("Delete Scheme?", cmbScheme3.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                if (MessageBox.Show("Are you sure?", cmbScheme3.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    try
                    {
                        // The scheme goes with its rate tiers, then the list is read again.
                        cmdW.CommandText = "delete_interestSchemes";
                        cmdW.Parameters.Clear();
                        cmdW.Parameters.Add("@pSchemeId", SqlDbType.SmallInt).Value = cmbScheme3.Tag.ToString();
                        cmdW.ExecuteNonQuery();
                        MessageBox.Show("OK..");
                        fillSchemes3();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

       
        #region Dispose Complete Form
        /// <summary>
        /// Designer Dispose: releases the components container when disposing, then lets the Form
        /// base release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
