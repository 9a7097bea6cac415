using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ValsaTor
{
    public partial class MoneyRedemption : System.Windows.Forms.Form
    {
        private SqlCommand cmdR, cmdW;
        private string fmtStr = "{0:0.00}";
        private bool askB4SavingHp = true, formLoaded = false;
        /// <summary>
        /// Columns of the repayment history (get_pledge_repaymentDetails_on_srcId): 7 notice charges
        /// due, 8 notice charges paid, 13 the flag marking the last repayment, the one that can be
        /// edited.
        /// </summary>
        private int balanceColumn = 7, pmId2 = 8, lastFlagColumn = 13;
        private int amountWidthPct = 10, smallWidthPct = 7;
        /// <summary>
        /// The loan number's size and the loan type the collection tab looks up (micro-finance).
        /// </summary>
        private int entryNoSize = 25;
        private short lnSelectedTypeId = (short)DbModule.LoanType.WORKING_CAPITAL;

        public MoneyRedemption()
        {
            InitializeComponent();
            // The save reads Tag to tell a repledge from MoneyLending; any other opener leaves it
            // empty.
            this.Tag = "";
        }

        private void MoneyRedemption_Load(object sender, EventArgs e)
        {
            cmdR = new SqlCommand();
            cmdR.Connection = DbModule.con;
            cmdR.CommandType = CommandType.StoredProcedure;

            cmdW = new SqlCommand();
            cmdW.Connection = DbModule.con;
            cmdW.CommandType = CommandType.StoredProcedure;
            try
            {
                fmtStr = DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='paisaHas2DigitsOnly'").Equals("1") ? "{0:0.00}" : "{0:0.000}";
                lblLoanNo.Tag = DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='loanNoPrefix'");
                askB4SavingHp = ConfigurationManager.AppSettings["askB4SavingHp"] == "1";
                // The member sheet is written row by row by the collection search: every cell
                // starts as "", with one spare row.
                g21.ColumnCount = 10;
                g21.RowCount = 31;
                string[] heads = { "S#", "CustId", "Cust#", "Due", "Paid", "Instalments", "Dyc", "Paying", "Name", "Mobile" };
                for (int j = 0; j < g21.ColumnCount; j++)
                {
                    g21.Columns[j].HeaderText = heads[j];
                    g21.Columns[j].ReadOnly = j != 7;
                }
                g21.Columns[1].Visible = false;
                g22.ColumnCount = g21.ColumnCount;
                g22.RowCount = 1;
                g22.Columns[1].Visible = false;
                g22.Columns[2].HeaderText = "Total";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            dtpDate2.Text = CModule.systemDate.ToShortDateString();
            btnClear_Click(sender, e);
            clearControls2(true, true, true);
            formLoaded = true;
            // MoneyLending opens this page to release the loan it repledges: "goldrepledge;<loanNo>".
            string[] s = this.Tag.ToString().Split(';');
            if (s[0].Equals("goldrepledge") && s.Length > 1 && !s[1].Trim().Equals(""))
            {
                txtLoanNo.Text = s[1].Trim();
                btnLoanNoSearch_Click(btnLoanNoSearch, e);
            }
        }

        /// <summary>
        /// Clears the gold loan page: the loan and its customer and items, the amounts, the Ref#
        /// (a new one when Auto is ticked, on both pages), and the repayment history.
        /// </summary>
        private void clearControls(bool clearLoanDetails, bool clearAmounts, bool clearRefNo, bool clearHistory)
        {
            if (clearLoanDetails)
            {
                txtLoanNo.Tag = "";
                txtLoanNo.ReadOnly = false;
                lblCustDetails.Text = "";
                lblCustDetails.Tag = "";
                lblStatus.Text = "";
                lblPeriod.Text = "";
                lblTranDate.Tag = "";
                g11.DataSource = null;
                btnAdd.Enabled = true;
            }
            if (clearAmounts)
            {
                foreach (TextBox t in new TextBox[] { txtPrincipalDue, txtPrincipalPaid, txtInterestDue, txtInterestPaid, txtNcDue, txtNcPaid,
                    txtXtraNcomeDue, txtXtraNcomePaid, txtSvcCharges })
                {
                    t.Text = string.Format(fmtStr, 0);
                }
                txtRemarks.Text = "";
                chkRelease.Checked = false;
                chkCollectSvc.Checked = false;
                txtInterestPaid.Tag = "0";
                lblNetTotal.Text = "0.00";
                btnAdd.Tag = "0";
                btnEdit.Enabled = false;
            }
            if (clearRefNo)
            {
                txtEntryNo.ReadOnly = false;
                if (chkAuto.Checked) txtEntryNo.Text = DbModule.getEntryNo("loanRePayNo", DbModule.loginLocationId);
                if (chkAuto2.Checked) txtEntryNo2.Text = DbModule.getEntryNo("loanRePayNo", DbModule.loginLocationId);
            }
            if (clearHistory)
            {
                g13.DataSource = null;
                g13.Tag = "0";
                g14.ColumnCount = 0;
            }
        }

        /// <summary>
        /// Clears the collection page: the loan, its customer and history; the member sheet and
        /// the amounts; the Ref# (a new one when Auto is ticked).
        /// </summary>
        private void clearControls2(bool clearLoanDetails, bool clearAmounts, bool clearRefNo)
        {
            if (clearLoanDetails)
            {
                txtLoanNo2.Tag = "";
                lblCustDetails2.Text = "";
                lblCustDetails2.Tag = "";
                lblStatus2.Text = "";
                txtAdvance2.Text = string.Format(fmtStr, 0);
                txtSvcCharges2.Text = string.Format(fmtStr, 0);
                chkCollectSvc2.Checked = false;
                txtPledgeDate2.Text = "";
                txtScheme2.Text = "";
                txtCurrInstalment.Text = "";
                g31.DataSource = null;
                g31.Tag = "0";
                g32.ColumnCount = 0;
            }
            if (clearAmounts)
            {
                for (int i = 0; i < g21.RowCount; i++)
                {
                    for (int j = 0; j < g21.ColumnCount; j++)
                    {
                        g21.Rows[i].Cells[j].Value = "";
                    }
                }
                for (int j = 0; j < g22.ColumnCount; j++)
                {
                    if (j != 2) g22.Columns[j].HeaderText = "";
                }
                foreach (TextBox t in new TextBox[] { txtPrincipalDue2, txtPrincipalPaid2, txtInterestDue2, txtInterestPaid2, txtNcDue2, txtNcPaid2 })
                {
                    t.Text = string.Format(fmtStr, 0);
                }
                chkRelease2.Checked = false;
                lblNetTotal2.Text = string.Format(fmtStr, 0);
                btnAdd2.Tag = "0";
                btnEdit2.Enabled = false;
            }
            if (clearRefNo && chkAuto2.Checked)
            {
                txtEntryNo2.Text = DbModule.getEntryNo("loanRePayNo", DbModule.loginLocationId);
            }
        }

        /// <summary>
        /// Shows the loan's repayments in g13, their totals in the strip g14 and marks the last
        /// one as editable. Returns the principal paid so far.
        /// </summary>
        private float showRepaymentDetails(string loanSrcId)
        {
            SqlDataAdapter da = new SqlDataAdapter();
            DataSet ds = new DataSet();
            float[] totals = new float[11];
            DataGridViewRow r = null;
            try
            {
                cmdR.CommandText = "get_pledge_repaymentDetails_on_srcId";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pSrcId", SqlDbType.Int).Value = loanSrcId;
                cmdR.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = fmtStr.Equals("{0:0.00}") ? 2 : 3;
                da.SelectCommand = cmdR;
                da.Fill(ds);
                g13.DataSource = ds.Tables[0];
                g13.Tag = "0";
                // The last row is the placeholder for a new row, so the repayments are the rows
                // before it, the last of them flagged "Y".
                for (int i = 0; i < g13.Rows.Count - 1; i++)
                {
                    r = g13.Rows[i];
                    for (int col = 3; col <= 10; col++)
                    {
                        totals[col] += float.Parse(r.Cells[col].Value.ToString());
                    }
                    if (i + 1 == g13.Rows.Count - 1) r.Cells[lastFlagColumn].Value = "Y";
                }
                g13.RowHeadersWidth = g13.Width * 4 / 100;
                g13.Columns[0].Visible = false;
                g13.Columns[1].Width = g13.Width * 16 / 100;
                g14.ColumnCount = g13.ColumnCount;
                g14.RowCount = 1;
                g14.RowHeadersWidth = g13.RowHeadersWidth;
                g14.Columns[0].Visible = false;
                g14.Columns[1].HeaderText = "Total";
                for (int col = 2; col < g13.ColumnCount; col++)
                {
                    g13.Columns[col].Width = g13.Width * (col <= 10 ? amountWidthPct : smallWidthPct) / 100;
                    g14.Columns[col].HeaderText = col >= 3 && col <= 10 ? string.Format(fmtStr, totals[col]) : "";
                    if (col >= 3 && col <= 10) g13.Columns[col].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
                for (int col = 0; col < g14.ColumnCount; col++)
                {
                    g14.Columns[col].Width = g13.Columns[col].Width;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return totals[4];
        }

        /// <summary>
        /// Loads the gold loan typed in txtLoanNo with its customer, items and repayments, and works
        /// out what is due on the transaction date: the principal not yet repaid, and the interest
        /// by the loan's scheme from the date the interest was last paid up to (the pledge date
        /// before any repayment). The rate applied is kept in txtInterestPaid.Tag.
        /// </summary>
        private void btnLoanNoSearch_Click(object sender, EventArgs e)
        {
            SqlDataReader dr = null;
            SqlDataAdapter da = new SqlDataAdapter();
            DataSet ds = new DataSet();
            string loanSrcId = "0", schemeId = "0";
            float amount = 0, principalDue = 0, prevInterestRate = 0, interest = 0;
            float[,] rates = new float[3, 3], rates2 = new float[5, 4];
            int policy = 1, compoundAfter = 0, i = 0, dueDays = 0;
            float dueMonths = 0;
            DateTime fromDate = CModule.systemDate;
            try
            {
                clearControls(true, true, true, true);
                cmdR.CommandText = "get_PledgeMasterDetails_entryNo";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pEntryNo", SqlDbType.VarChar, entryNoSize).Value = txtLoanNo.Text.Trim();
                cmdR.Parameters.Add("@pTypeId", SqlDbType.SmallInt).Value = (int)DbModule.LoanType.GOLD_LOAN;
                dr = cmdR.ExecuteReader();
                if (dr.Read())
                {
                    loanSrcId = dr["srcId"].ToString();
                    txtLoanNo.Tag = dr["ucrNo"].ToString();
                    amount = float.Parse(dr["amount"].ToString());
                    txtSvcCharges.Text = string.Format(fmtStr, float.Parse(dr["svcCharges"].ToString()));
                    chkCollectSvc.Checked = dr["svcCollected"].ToString().Equals("Y");
                    fromDate = DateTime.Parse(dr[dr["lastPaymentDate"] == DBNull.Value ? "pledgeDate" : "lastPaymentDate"].ToString());
                    prevInterestRate = float.Parse(dr["lastInterestRate"].ToString());
                    schemeId = dr["schemeId"].ToString();
                    lblStatus.Text = dr["fstatus"].ToString();
                }
                dr.Close();
                if (loanSrcId.Equals("0"))
                {
                    MessageBox.Show("Type a Valid Loan No & Try again..", "[Invalid Loan No]", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                cmdR.CommandText = "get_customerMaster_on_custNo";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pUcrNo", SqlDbType.VarChar, 25).Value = txtLoanNo.Tag.ToString();
                dr = cmdR.ExecuteReader();
                if (dr.Read())
                {
                    lblCustDetails.Text = "[" + txtLoanNo.Tag.ToString() + "], " + dr["fname"].ToString() + "\n" +
                        dr["adress"].ToString() + "," + dr["place"].ToString() + "," + dr["postOffice"].ToString() +
                        ", Mob:" + dr["mobileNo"].ToString() + ", ID Proof:" + dr["proof"].ToString() +
                        ", Job:" + dr["job"].ToString() + ", Status:" + dr["fstatus"].ToString() + ", Remarks:" + dr["remarks"].ToString();
                    lblCustDetails.Tag = dr["fname"].ToString();
                }
                dr.Close();
                // The pledged items, valued at today's gram rate.
                cmdR.CommandText = "get_pledgeSub_on_srcId";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pSrcId", SqlDbType.Int).Value = loanSrcId;
                cmdR.Parameters.Add("@pGmRate", SqlDbType.Float).Value = DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='goldGmRate'");
                cmdR.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = fmtStr.Equals("{0:0.00}") ? 2 : 3;
                da.SelectCommand = cmdR;
                da.Fill(ds);
                g11.DataSource = ds.Tables[0];
                txtLoanNo.ReadOnly = true;

                principalDue = amount - showRepaymentDetails(loanSrcId);
                txtPrincipalDue.Text = string.Format(fmtStr, principalDue);

                // The scheme: policy, compounding and its rate tiers, as getInterest ({rate, from,
                // to}, three tiers) and getInterest2 ({rate, daily rate, from, to}, five) take them.
                cmdR.CommandText = "get_interestSchemesSub_on_schemeId";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pSchemeId", SqlDbType.SmallInt).Value = schemeId;
                dr = cmdR.ExecuteReader();
                while (dr.Read())
                {
                    policy = int.Parse(dr["policyId"].ToString());
                    compoundAfter = int.Parse(dr["compoundAfter"].ToString());
                    if (i < 3)
                    {
                        rates[i, 0] = float.Parse(dr["rate"].ToString());
                        rates[i, 1] = float.Parse(dr["fromPeriod"].ToString());
                        rates[i, 2] = float.Parse(dr["toPeriod"].ToString());
                    }
                    if (i < 5)
                    {
                        rates2[i, 0] = float.Parse(dr["rate"].ToString());
                        rates2[i, 1] = float.Parse(dr["rate2"].ToString());
                        rates2[i, 2] = float.Parse(dr["fromPeriod"].ToString());
                        rates2[i, 3] = float.Parse(dr["toPeriod"].ToString());
                    }
                    i++;
                }
                dr.Close();

                // Dues are worked out for this transaction date; the save asks for a new search
                // when it has changed. Interest is paid up to the transaction date, or, by a
                // policy that rounds the period, up to the end of the rounded period.
                lblTranDate.Tag = dtpTranDate.Text;
                dtpIntDate.Value = dtpTranDate.Value;
                string[] period = CModule.getLoanPeriod(fromDate, dtpIntDate.Value, policy).Split(';');
                lblPeriod.Text = period[0].Replace("\n", " ");
                dueDays = (dtpIntDate.Value.Date - fromDate.Date).Days;
                dueMonths = policy == 1 || policy == 7 ? 0 : CModule.getNoOfMonths(fromDate, dtpIntDate.Value, policy);
                if (period.Length > 1) dtpIntDate.Text = period[1];
                // Tiers compound every compoundAfter periods; a scheme without compounding charges
                // the one rate of the tier the whole period falls in, never below the rate of the
                // last repayment.
                interest = compoundAfter > 0 ? CModule.getInterest(rates, principalDue, dueDays, dueMonths, compoundAfter, policy, 365)
                    : CModule.getInterest2(true, rates2, principalDue, dueDays, dueMonths, compoundAfter, policy, 365, prevInterestRate);
                txtInterestDue.Text = string.Format(fmtStr, interest);
                txtInterestPaid.Text = txtInterestDue.Text;
                txtInterestPaid.Tag = CModule.getInterestApplied(rates2, dueDays, dueMonths, prevInterestRate).ToString();
                findTotals();
                btnAdd.Enabled = !lblStatus.Text.Equals("Disposed");
                txtPrincipalPaid.Focus();
            }
            catch (Exception ex)
            {
                if (dr != null) dr.Close();
                MessageBox.Show(ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Chooses a repayment of the loan: its figures come back into the boxes, and the last one
        /// can be edited.
        /// </summary>
        private void g13_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Clicks on the header and on the new-row placeholder are ignored.
                if (e.RowIndex < 0 || e.RowIndex > g13.RowCount - 2) return;
                DataGridViewRow r = g13.Rows[e.RowIndex];
                g13.Tag = r.Cells[0].Value.ToString();
                // "Ref#-dd/mm/yy"
                string[] s = r.Cells[1].Value.ToString().Split('-');
                txtEntryNo.Text = s[0];
                txtEntryNo.ReadOnly = true;
                dtpTranDate.Text = CModule.ddmmyyyy(s[1]);
                lblTranDate.Tag = dtpTranDate.Text;
                dtpIntDate.Text = CModule.ddmmyyyy(r.Cells[2].Value.ToString());
                txtPrincipalDue.Text = r.Cells[3].Value.ToString();
                txtPrincipalPaid.Text = r.Cells[4].Value.ToString();
                txtInterestDue.Text = r.Cells[5].Value.ToString();
                txtInterestPaid.Text = r.Cells[6].Value.ToString();
                // The rate the repayment applied, which an edit writes back.
                txtInterestPaid.Tag = DbModule.getSingleFieldT("pledgePayment", "interestRate", "srcId", g13.Tag);
                txtNcDue.Text = r.Cells[balanceColumn].Value.ToString();
                txtNcPaid.Text = r.Cells[pmId2].Value.ToString();
                // A service charge the repayment collected stays with it.
                txtSvcCharges.Text = r.Cells[9].Value.ToString();
                chkCollectSvc.Checked = false;
                txtRemarks.Text = r.Cells[11].Value.ToString().Equals("NA") ? "" : r.Cells[11].Value.ToString();
                chkRelease.Checked = r.Cells[12].Value.ToString().Equals("Y");
                btnAdd.Enabled = false;
                btnEdit.Enabled = r.Cells[lastFlagColumn].Value.ToString().Equals("Y");
                findTotals();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Chooses a collection of the loan on the collection page; the last one can be edited, its
        /// members' payments in the paying column.
        /// </summary>
        private void g31_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            SqlDataReader dr = null;
            try
            {
                if (e.RowIndex < 0 || e.RowIndex > g31.RowCount - 2) return;
                DataGridViewRow r = g31.Rows[e.RowIndex];
                g31.Tag = r.Cells[0].Value.ToString();
                string[] s = r.Cells[1].Value.ToString().Split('-');
                txtEntryNo2.Text = s[0];
                dtpDate2.Text = CModule.ddmmyyyy(s[1]);
                txtInterestDue2.Text = r.Cells[5].Value.ToString();
                txtInterestPaid2.Text = r.Cells[6].Value.ToString();
                txtNcDue2.Text = r.Cells[balanceColumn].Value.ToString();
                txtNcPaid2.Text = r.Cells[pmId2].Value.ToString();
                btnAdd2.Tag = r.Cells[10].Value.ToString();
                chkRelease2.Checked = r.Cells[12].Value.ToString().Equals("Y");
                btnAdd2.Enabled = !r.Cells[lastFlagColumn].Value.ToString().Equals("Y") && !lblStatus2.Text.Equals("Disposed");
                btnEdit2.Enabled = r.Cells[lastFlagColumn].Value.ToString().Equals("Y");
                for (int i = 0; i < g21.RowCount; i++)
                {
                    if (!g21.Rows[i].Cells[0].Value.ToString().Equals("")) g21.Rows[i].Cells[7].Value = string.Format(fmtStr, 0);
                }
                // Each line was saved with its member's row number (S#) on the sheet.
                cmdR.CommandText = "get_pledgePaymentSub_customer_List_details";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pSrcId", SqlDbType.Int).Value = g31.Tag.ToString();
                cmdR.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = fmtStr.Equals("{0:0.00}") ? 2 : 3;
                dr = cmdR.ExecuteReader();
                while (dr.Read())
                {
                    g21.Rows[int.Parse(dr[0].ToString()) - 1].Cells[7].Value = dr["Paid"].ToString();
                }
                dr.Close();
                findTotals2();
            }
            catch (Exception)
            {
                if (dr != null) dr.Close();
            }
        }

        /// <summary>
        /// Formats the amount left (a blank one becomes 0) and works out the collection's totals
        /// again.
        /// </summary>
        private void txtPrincipalPaid2_Leave(object sender, EventArgs e)
        {
            try
            {
                if (sender == txtInterestPaid2)
                {
                    txtInterestPaid2.Text = string.Format(fmtStr, txtInterestPaid2.Text.Equals("") ? 0 : float.Parse(txtInterestPaid2.Text));
                }
                else if (sender == txtNcPaid2)
                {
                    txtNcPaid2.Text = string.Format(fmtStr, txtNcPaid2.Text.Equals("") ? 0 : float.Parse(txtNcPaid2.Text));
                }
                else if (sender == g21)
                {
                    string v = g21.CurrentCell.Value == null ? "" : g21.CurrentCell.Value.ToString().Trim();
                    g21.CurrentCell.Value = string.Format(fmtStr, v.Equals("") ? 0 : float.Parse(v));
                }
                findTotals2();
            }
            catch (Exception)
            {
            }
        }
    }
}
