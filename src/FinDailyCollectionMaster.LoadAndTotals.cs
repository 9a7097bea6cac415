using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using System.Windows.Forms;

namespace ValsaTor
{
    public partial class FinDailyCollectionMaster : Form
    {
        /// <summary>
        /// Columns of the collection sheet g1 after S# (sl, 0), in the order its queries return them:
        /// type, loan Ref#, member number, customer, bill#, amount, total so far, and the hidden
        /// type id and loan srcId.
        /// </summary>
        const int tp = 1, en = 2, mn = 3, cu = 4, bn = 5, am = 6, tt = 7, tph = 8, mrh = 9;
        /// <summary>
        /// The column of the collection history g31 that flags the loan's last collection, the one
        /// that can be edited.
        /// </summary>
        const int cLastInstal = ee;
        private string fmtStr = "{0:0.00}";
        private bool askB4SavingHp = true;
        /// <summary>
        /// The loan number's size, and the loan type chosen in cmbType (micro-finance or personal).
        /// </summary>
        private int entryNoSize = 25;
        private short lnSelectedTypeId = (short)LoanTypes.microFinance;

        public FinDailyCollectionMaster()
        {
            InitializeComponent();
        }

        private void FinDailyCollectionMaster_Load(object sender, EventArgs e)
        {
            SqlDataReader dr = null;
            try
            {
                Form frm = Application.OpenForms["MainForm"];
                StatusStrip statusStrip = (StatusStrip)frm.Controls["statusStrip"];
                mainPgbar = (ToolStripProgressBar)statusStrip.Items[3];
            }
            catch (Exception) { }
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 5;
            cmdR = new SqlCommand();
            cmdR.Connection = DbModule.con;
            cmdR.CommandType = CommandType.StoredProcedure;
            cmdW = new SqlCommand();
            cmdW.Connection = DbModule.con;
            cmdW.CommandType = CommandType.StoredProcedure;
            cmdT = new SqlCommand();
            cmdT.Connection = DbModule.con;
            cmdT.CommandType = CommandType.Text;
            try
            {
                fmtStr = DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='paisaHas2DigitsOnly'").Equals("1") ? "{0:0.00}" : "{0:0.000}";
                askB4SavingHp = ConfigurationManager.AppSettings["askB4SavingHp"] == "1";
                // The routes and the agents who collect on them.
                cmdR.CommandText = "select_routes_all";
                cmdR.Parameters.Clear();
                dr = cmdR.ExecuteReader();
                while (dr.Read()) cmbRoute.Items.Add(dr[0].ToString());
                dr.Close();
                cmdR.CommandText = "select_employees_all";
                dr = cmdR.ExecuteReader();
                while (dr.Read()) cmbEmployee.Items.Add(dr[0].ToString());
                dr.Close();
                cmbType.Items.Add("Micro Finance");
                cmbType.Items.Add("Personal Loan");
                // The sheet's totals strip, one column for each of the sheet's.
                g12.ColumnCount = 10;
                g12.Columns[tph].Visible = false;
                g12.Columns[mrh].Visible = false;
                // The member sheet is written row by row by the loan search: every cell starts as
                // "", with a spare row after the largest group.
                g21.ColumnCount = 9;
                g21.RowCount = 31;
                string[] heads = { "S#", "CustId", "Cust#", "Due", "Paid", "Instalments", "Payment", "Name", "Mobile" };
                g22.ColumnCount = g21.ColumnCount;
                for (int j = 0; j < g21.ColumnCount; j++)
                {
                    g21.Columns[j].HeaderText = heads[j];
                    g22.Columns[j].Width = g21.Columns[j].Width;
                }
                g21.Columns[cih2].Visible = false;
                g22.Columns[cih2].Visible = false;
                g22.Columns[uc2].HeaderText = "Total";
            }
            catch (Exception ex)
            {
                if (dr != null) dr.Close();
                MessageBox.Show(ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            cmbType.SelectedIndex = 0;
            btnClear_Click(sender, e);
            clearControls2(true, true, true);
            formLoaded = true;
            mainPgbar.Visible = false;
        }

        /// <summary>
        /// Totals the collection sheet: each row's Total is the amount collected up to it, and the
        /// strip g12 shows the sheet's total under the amounts.
        /// </summary>
        private void findTotals()
        {
            decimal total = 0;
            DataGridViewRow row = null;
            try
            {
                for (int i = 0; i < g1.RowCount - 1; i++)
                {
                    row = g1.Rows[i];
                    // A row the user opened below the accounts has no loan.
                    if (Convert.ToString(row.Cells[mrh].Value).Equals("")) continue;
                    if (!row.Cells[am].Value.ToString().Trim().Equals(""))
                        total += decimal.Parse(row.Cells[am].Value.ToString());
                    row.Cells[tt].Value = string.Format(fmtStr, total);
                }
                g12.Columns[cu].HeaderText = "Total";
                g12.Columns[am].HeaderText = string.Format(fmtStr, total);
                g12.Invalidate(); // Mono repaints changed header texts only when told
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Mono's grid, once the user has moved into the sheet's new-row line, holds (in its field
        /// new_row_editing) that it is adding a row until a cancel or commit made on that very line,
        /// which Mono's own moves leave undone. Still held, the next list bound to the grid gets no
        /// new-row line and its last row is taken for it: hidden from the sheet, its totals and its
        /// save. It is let go before g1 is bound anew (the .NET grid has no such field).
        /// </summary>
        private void dropPendingRow()
        {
            FieldInfo addingRow = typeof(DataGridView).GetField("new_row_editing", BindingFlags.NonPublic | BindingFlags.Instance);
            if (addingRow != null) addingRow.SetValue(g1, false);
        }

        /// <summary>
        /// Totals the member sheet into the strip g22 (dues, paid so far, payments now) and works out
        /// the collection: the principal due and paid, the net total with the service charge not yet
        /// collected, interest and notice charges, rounded to a whole unit when lblNetTotal2.Tag is
        /// "1" (the rounding kept in btnAdd2.Tag for the save).
        /// </summary>
        private void findTotals2()
        {
            float roundedOff = 0, dueTotal = 0, paidTotal = 0, payingTotal = 0;
            string[] arryNetTotal = null;
            DataGridViewRow r = null;
            try
            {
                // The last row is the spare; rows with no member are left out.
                for (int i = 0; i < g21.Rows.Count - 1; i++)
                {
                    r = g21.Rows[i];
                    if (!r.Cells[sl2].Value.ToString().Trim().Equals(""))
                    {
                        dueTotal += float.Parse(r.Cells[du2].Value.ToString());
                        paidTotal += float.Parse(r.Cells[pd2].Value.ToString());
                        if (float.Parse(r.Cells[py2].Value.ToString()) > 0)
                            payingTotal += float.Parse(r.Cells[py2].Value.ToString());
                    }
                }
                g22.Columns[du2].HeaderText = string.Format(fmtStr, dueTotal);
                g22.Columns[pd2].HeaderText = string.Format(fmtStr, paidTotal);
                g22.Columns[py2].HeaderText = string.Format(fmtStr, payingTotal);
                g22.Invalidate();
                txtPrincipalDue2.Text = string.Format(fmtStr, dueTotal);
                txtPrincipalPaid2.Text = string.Format(fmtStr, payingTotal);

                float svcCharges = chkCollectSvc2.Checked ? 0 : float.Parse(txtSvcCharges2.Text);
                lblNetTotal2.Text = string.Format(fmtStr, float.Parse(txtPrincipalPaid2.Text) + svcCharges + float.Parse(txtInterestPaid2.Text) + float.Parse(txtNcPaid2.Text));
                if (lblNetTotal2.Tag.ToString().Equals("1"))
                {
                    // By the fraction's value: below a half rounds down, a half or more up.
                    arryNetTotal = lblNetTotal2.Text.Split('.');
                    if (float.Parse(arryNetTotal[1]) > 0)
                    {
                        if (float.Parse("0." + arryNetTotal[1]) < 0.5)
                            roundedOff = -1 * float.Parse("0." + arryNetTotal[1]);
                        else
                            roundedOff = 1 - float.Parse("0." + arryNetTotal[1]);
                    }
                }
                lblNetTotal2.Text = string.Format(fmtStr, float.Parse(lblNetTotal2.Text) + roundedOff);
                btnAdd2.Tag = roundedOff.ToString();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Clears the instalment collection's entries: the loan's details, the amounts (interest,
        /// notice charges, remarks, close), the Ref# (the next one when Auto is ticked).
        /// </summary>
        private void clearControls(bool clearLoanDetails, bool clearAmounts, bool clearRefNo)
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
            }
            if (clearAmounts)
            {
                foreach (TextBox t in new TextBox[] { txtPrincipalDue2, txtPrincipalPaid2, txtInterestDue2, txtInterestPaid2, txtNcDue2, txtNcPaid2 })
                {
                    t.Text = string.Format(fmtStr, 0);
                }
                txtRemarks2.Text = "";
                chkRelease2.Checked = false;
                lblNetTotal2.Text = string.Format(fmtStr, 0);
                btnAdd2.Tag = "0";
                btnEdit2.Enabled = false;
                btnRemove2.Enabled = false;
            }
            if (clearRefNo && chkAuto2.Checked)
            {
                txtEntryNo2.Text = DbModule.getEntryNo("loanRePayNo", DbModule.loginLocationId);
            }
        }

        /// <summary>
        /// Clears the instalment collection as clearControls does, with the loan its collections
        /// (g31-g34), with the amounts the member sheet and the member's boxes.
        /// </summary>
        private void clearControls2(bool clearLoanDetails, bool clearAmounts, bool clearRefNo)
        {
            clearControls(clearLoanDetails, clearAmounts, clearRefNo);
            if (clearLoanDetails)
            {
                g31.DataSource = null;
                g31.Tag = "0";
                g32.ColumnCount = 0;
                g33.DataSource = null;
                g34.ColumnCount = 0;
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
                for (int j = du2; j < g22.ColumnCount; j++)
                {
                    g22.Columns[j].HeaderText = "";
                }
                foreach (TextBox t in new TextBox[] { txtSl2, txtUcrNo2, txtDue2, txtPaid2, txtInstalmemt2, txtPayment2, txtName2 })
                {
                    t.Text = "";
                }
            }
        }
    }
}
