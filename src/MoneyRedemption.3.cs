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
    }
}
