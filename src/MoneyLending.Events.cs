/*
 * Event handlers for the money-lending form, which connect its buttons, text boxes, date picker
 * and item grid g1 to helper dialogs, stored procedures and the shared findTotals recalculation.
 * The dialogs InterestSchemes and MoneyRedemption are driven through their Tag property: the
 * handler writes a mode string before ShowDialog and reads a result string after it closes.
 * Several handlers call findTotals(true, false, false) after their inputs change, but only once
 * formLoaded is set. Database work goes through the form's shared commands cmdR and cmdT, which
 * are reused by clearing their parameters before each call.
 */
using System;
using System.Resources;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ValsaTor
{
    public partial class MoneyLending : Form
    {
        private void btnFinsettings_Click(object sender, EventArgs e)
        {
            try
            {
                InterestSchemes i = new InterestSchemes();
                // Any other sender opens the dialog in "goldgmrate" mode instead of "goldscheme".
                i.Tag = sender == btnFinsettings? "goldscheme" : "goldgmrate";
                i.ShowDialog();
                // The dialog replaces Tag with its result; only a value containing a dot, such as
                // "45.50", is taken as a rate and copied to txtGmRate.
                if (i.Tag.ToString().Contains("."))
                {
                    txtGmRate.Text = i.Tag.ToString();
                }
            }
            catch (Exception ex)
            {
            }
        }
        private void btnHelp_Click(object sender, EventArgs e)
        {
            string str = "[1]. How to Edit a Loan?\n Type Loan No, then Click Search.  Make changes, Finally Click EDIT\n\n" +
                            "[2]. How to Remove a Loan?\n Type Loan No, then Click Search.  Finally Click REMOVE\n\n" +
                            "[3]. How to Print a duplicate PAWN TIKET?\n Type Loan No, then Click Search.  Finally Click [Print P/Tiket]\n\n" +
                            "[4]. How to Print a duplicate KYC Form?\n Type Loan No, then Click Search.  Finally Click [Print KYC]\n\n" +
                            "[5]. How to Send SMS to Pending Cases?\nSee Pledge Register->Pending Cases.  [Follow the procedure given in that Page]\n\n[Note: KYC could be printed from Customer Registration Page also]\n\n" +
                            "[6]. How to REPLEDGE a Loan?\nMoney lending->Repledge Loan->a. Click [Redemption Page] Button b. Release the Loan &  Close that Page c. Finally Click OK in the [Repledge Loan] Page";
            MessageBox.Show(str, "[Help?]");
        }
        private void chkCollectSvcNow_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The formLoaded guard stops totals from being computed while the form is still
                // being filled during loading.
                if (formLoaded)
                {
                    findTotals(true, false, false);
                }
            }
            catch (Exception ex)
            {
            }
        }

        private void tabControl2_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Index 1 is the second tab, so the cursor lands on its name field.
                if (tabControl2.SelectedIndex == 1)
                {
                    txtName2.Focus();
                }
            }
            catch (Exception ex)
            {
            }
        }

        private void txtOrnament_Leave(object sender, EventArgs e)
        {
            try
            {
                g1.CurrentRow.Cells[1].Value = txtOrnament.Text.Trim();
                // Blank cells get defaults so later totals can parse them: "0" in column 2, "0.00"
                // in columns 3 and 4.
                g1.CurrentRow.Cells[2].Value = g1.CurrentRow.Cells[2].Value.ToString().Equals("") ? "0" : g1.CurrentRow.Cells[2].Value.ToString();
                g1.CurrentRow.Cells[3].Value = g1.CurrentRow.Cells[3].Value.ToString().Equals("") ? "0.00" : g1.CurrentRow.Cells[3].Value.ToString();
                g1.CurrentRow.Cells[4].Value = g1.CurrentRow.Cells[4].Value.ToString().Equals("") ? "0.00" : g1.CurrentRow.Cells[4].Value.ToString();
            }
            catch (Exception ex)
            {
            }
        }
        private void btnRedemption_Click(object sender, EventArgs e)
        {
            DataGridViewRow rowC = null;
            int row = -1;
            SqlDataReader sdr = null;
            try
            {
                MoneyRedemption mr = new MoneyRedemption();
                // The mode string and the loan number are joined with ';' so the redemption dialog
                // receives both through Tag.
                mr.Tag = "goldrepledge;" + txtEntryNo.Text.Trim();
                mr.ShowDialog();
                if (mr.Tag.ToString().Contains("Released"))
                {
                    // After a release the Tag fields are read by position: 0 is the UCR number, 1
                    // the source id for the item query, 2 the advance amount.
                    string[] result = mr.Tag.ToString().Split(';');
                    txtUcrNo.Text = result[0];
                    // Calling the selection handler directly loads the customer for the UCR number
                    // just placed in txtUcrNo.
                    cmbUcrNo_SelectedIndexChanged(txtUcrNo, e);
                    cmdR.CommandText = "get_pledgeSub_on_srcId";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pSrcId", SqlDbType.Int).Value = result[1];
                    cmdR.Parameters.Add("@pGmRate", SqlDbType.Float).Value = txtGmRate.Text;
                    // The decimal-places argument is 2 when amounts use the "{0:0.00}" format and
                    // 3 for any other format.
                    cmdR.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = this.fmtStr == "{0:0.00}" ? 2 : 3;
                    sdr = cmdR.ExecuteReader();
                    while (sdr.Read())
                    {
                        // row starts at -1 and is incremented first, so the first record fills
                        // grid row 0; the grid must already hold at least as many rows as the
                        // query returns.
                        row++;
                        rowC = g1.Rows[row];
                        rowC.Cells[0].Value = sdr[0].ToString();
                        rowC.Cells[1].Value = sdr[1].ToString();
                        rowC.Cells[2].Value = sdr["Pieces"].ToString();
                        rowC.Cells[3].Value = sdr[3].ToString();
                        rowC.Cells[4].Value = sdr[4].ToString();
                    }
                    sdr.Close();
                    txtAdvance.Text = result[2];
                    findTotals(true, false, false);
                    // Auto is switched on and then locked, so the user cannot change it on a
                    // repledged loan.
                    chkAuto.Enabled = false;
                    chkAuto.Checked = true;
                }
            }
            catch (Exception ex)
            {
                // The reader may still be open if a grid assignment failed partway, so it is
                // closed here before the shared command is used again.
                if (sdr != null && !sdr.IsClosed) sdr.Close();
            }
        }
        private void txtAdvance_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Totals are recomputed only when service charges already hold a value, so typing
                // an advance on an empty form does nothing.
                if (formLoaded && !txtSvcCharges.Text.Equals(""))
                {
                    findTotals(true, false, false);
                }
            }
            catch (Exception ex)
            {
            }
        }
        private void btnChangeLonNo6_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 50;
            try
            {

                string cmd;
                string srcId = txtEntryNo.Tag.ToString(); // To get hidden srcId

                // Both prompts must be answered Yes; because && short-circuits, the second prompt
                // is not shown after a No.
                if (MessageBox.Show("Change Loan No, Are You Sure?", "[Change Loan No]", 
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes
                        &&
                    MessageBox.Show("Are You Absolutely Sure?", "[Change Loan No]", 
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Both statements run in one batch: pledgeMaster takes the new number, and
                    // sources the same number, prefixed with "Loan No:", under the same srcId.
                    cmd = "update pledgeMaster set entryNo=@pNewEntryNo where srcId=@pSrcId;"
                               + "update sources set entryNo='Loan No:' + @pNewEntryNo where srcId=@pSrcId;";
                    cmdT.CommandText = cmd;
                    cmdT.Parameters.Clear();
                    cmdT.Parameters.Add("@pNewEntryNo", SqlDbType.NVarChar).Value = txtEntryNo6.Text.Trim();
                    cmdT.Parameters.Add("@pEntryNo", SqlDbType.NVarChar).Value = txtEntryNo.Text.Trim();
                    cmdT.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                    cmdT.ExecuteNonQuery();
                    mainPgbar.Value = 50;
                    MessageBox.Show("OK, Changed..");
                    // The button is disabled after a successful change so the same rename cannot
                    // be submitted twice.
                    btnChangeLonNo6.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                // Error text containing "UQ", as the name of a unique constraint would, is
                // reported as a duplicate loan number and not as a raw error.
                if (ex.ToString().Contains("UQ"))
                {
                    MessageBox.Show("Loan No " + txtEntryNo6.Text + " Exists, Cannot be Changed..", 
                                "[Dupilicate Loan No!!]", MessageBoxButtons.OK, MessageBoxIcon.Hand);

                }
                else
                {
                    MessageBox.Show(ex.Message.ToString());
                }
            }
            // The progress bar is hidden after both success and failure, because the catch block
            // does not rethrow.
            mainPgbar.Visible = false;
        }

        private void txtEntryNo_Leave(object sender, EventArgs e)
        {
            try
            {
                // checkRefNoFormat returns "Y" for a valid reference; any other return value is
                // the message that is shown to the user.
                string s = CModule.checkRefNoFormat(txtEntryNo.Text.Trim());
                if (!s.Equals("Y"))
                {
                    MessageBox.Show(s, "[Reference No " + txtEntryNo.Text.Trim() + " is in Invalid FORMAT]",
                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            catch (Exception ex)
            {
            }
        }

        private void dtpPledgeDate_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Only the pledge date picker is clamped, even if other controls share this
                // handler.
                if (sender == dtpPledgeDate)
                {
                    // A date before the financial year's first day is pulled up to that day;
                    // setting Text raises ValueChanged again, and the second pass finds the date
                    // in range.
                    if (CModule.beginFinYear.CompareTo(dtpPledgeDate.Value) > 0)
                    {
                        dtpPledgeDate.Text = CModule.beginFinYear.ToShortDateString();
                    }
                    else
                    {
                        // The last allowed day is the day before the same date one year later, so
                        // a year that starts on the 1st of a month ends on the last day of the
                        // previous month a year on.
                        DateTime lastDay = CModule.beginFinYear.AddYears(1);
                        DateTime lastDay2 = lastDay.AddDays(-1);
                        if (lastDay2.CompareTo(dtpPledgeDate.Value) < 0)
                        {
                            dtpPledgeDate.Text = CModule.beginFinYear.AddYears(1).AddDays(-1).ToShortDateString();
                        }
                    }
                }

            }
            catch (Exception ex)
            {
            }
        }

        private void chkEnableAuto_Click(object sender, EventArgs e)
        {
            // chkAuto can be edited only while chkEnableAuto is checked.
            chkAuto.Enabled = chkEnableAuto.Checked? true : false;
        }

        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit dispose, not during finalization, and
            // the base form then disposes its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
