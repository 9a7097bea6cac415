using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Resources;
using System.IO;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace ValsaTor
{
    /// <summary>
    /// Tag must hold the category name before the form loads: Load, showItems, btAdd_Click and
    /// btnPrint_Click all call this.Tag.ToString().
    /// </summary>
    public class JournalInput : Form
    {
        /// <summary>
        /// Column indices shared by g1 and g2. The grid has eb + 1 = 9 columns, and index 0 is the
        /// hidden id column jih. On screen the numbers fix the order, so Ref# (5) and Amount (6)
        /// come before Particulars (7).
        /// </summary>
        short sL = 1, dt = 2, pr = 3, pr2 = 4, en2 = 7, en = 5, am = 6, eb = 8;
        bool[] entryNoByHand = new bool[6];
        bool searchActive = true;
        /// <summary>
        /// journalId of the g1 row last clicked. 0 means nothing is selected, and clearControls
        /// resets it to 0. Change and Remove refuse to run while it is 0.
        /// </summary>
        int clickedId;
        /// <summary>
        /// When true, btAdd_Click asks for confirmation after reading the inputs and before any
        /// write.
        /// </summary>
        bool askB4SavingIm = true;
        /// <summary>
        /// Key of the running reference-number counter. Load sets it, getEntryNoWithYear reads it,
        /// and btAdd_Click stores the last number used back under it.
        /// </summary>
        string receiptEntryNo = "";
        string voucherEntryNo = "";
        float totalReceipts, totalPayments;
        /// <summary>
        /// Never assigned, so it keeps its default 0 and the journal id sits in the first column of
        /// g1.
        /// </summary>
        short jih; //hidden journal id column
        /// <summary>
        /// Set only at the end of Load. cmbCategory_SelectedIndexChanged does nothing until then,
        /// so combo events raised during setup cannot reload the lists.
        /// </summary>
        bool formLoaded;
        /// <summary>
        /// Format chosen in Load: "{0:0.00}" when paisaHas2DigitsOnly is "1", otherwise
        /// "{0:0.000}". For example 12.5 shows as 12.50 or 12.500. It formats the grid amounts and
        /// the amount boxes on Leave.
        /// </summary>
        string fmtStr = "";
        string checkLocation = "";
        bool charity;
        /// <summary>
        /// Both are built in Load as stored-procedure commands on DbModule.con and reused by every
        /// handler. Each new call first clears the parameters. cmdW also carries the save
        /// transaction.
        /// </summary>
        SqlCommand cmdR, cmdW;
        /// <summary>
        /// Builds the controls only; all database work waits for the Load event.
        /// </summary>
        public JournalInput()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Settings are read first, then the account lists are filled, then the grids are set up,
        /// and finally the first listing is shown. A failure in the settings-and-accounts block
        /// shows "Error, try again.." and skips the rest of that block, but grid setup and listing
        /// still run.
        /// </summary>
        private void ReceiptsPayments_Load(object sender, EventArgs e)
        {
            SqlDataReader dr = null;
            string sel = "-Select One-";

            // The commands must exist before showItems or any button handler runs, because those
            // handlers only change CommandText and parameters.
            cmdR = new SqlCommand();
            cmdR.Connection = DbModule.con;
            cmdW = new SqlCommand();
            cmdW.Connection = DbModule.con;
            cmdR.CommandType = CommandType.StoredProcedure;
            cmdW.CommandType = CommandType.StoredProcedure;

            try
            {
                // select_entryValue takes a single @pFEntry parameter, so the next two reads only
                // change its Value. Each result counts as on only when its text is exactly "1".
                cmdR.CommandText = "select_entryValue";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pFEntry", SqlDbType.VarChar, 50);
                cmdR.Parameters[0].Value = "paisaHas2DigitsOnly";
                fmtStr = cmdR.ExecuteScalar().ToString().Equals("1") ? "{0:0.00}" : "{0:0.000}";

                cmdR.Parameters[0].Value = "singleRtBook";
                bool singleRts = cmdR.ExecuteScalar().ToString().Equals("1");

                cmdR.Parameters[0].Value = "charity";
                charity = cmdR.ExecuteScalar().ToString().Equals("1") ? true : false;
                // Without the setting the counter key is the plain "jRefNo". With it, each
                // category gets its own counter: a Tag of "GENERAL" gives "GENERALjRefNo".
                if (!charity)
                {
                    receiptEntryNo = "jRefNo";
                }
                else
                {
                    receiptEntryNo = this.Tag.ToString() + "jRefNo";
                }

                //Refno
                lblReceiptNo.Text = "Ref# " + DbModule.getEntryNoWithYear(receiptEntryNo, (short)1);

                // Every account returned for the category is added to all ten combo boxes: debit
                // heads 1 to 5 and credit heads 12 to 52 all offer the same list.
                cmdR.CommandText = "select_accounts_all_on_account_Category_4journal";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pCategory", SqlDbType.VarChar).Value = this.Tag.ToString();

                dr = cmdR.ExecuteReader();
                while (dr.Read())
                {
                    cmbAccount1.Items.Add(dr["account"].ToString());
                    cmbAccount2.Items.Add(dr["account"].ToString());
                    cmbAccount3.Items.Add(dr["account"].ToString());
                    cmbAccount4.Items.Add(dr["account"].ToString());
                    cmbAccount5.Items.Add(dr["account"].ToString());
                    cmbAccount12.Items.Add(dr["account"].ToString());
                    cmbAccount22.Items.Add(dr["account"].ToString());
                    cmbAccount32.Items.Add(dr["account"].ToString());
                    cmbAccount42.Items.Add(dr["account"].ToString());
                    cmbAccount52.Items.Add(dr["account"].ToString());
                }
                dr.Close();

                // "-Select One-" is appended after the accounts and selected. btAdd_Click and
                // g1_CellClick treat this exact text as "no account", so the three strings must
                // stay identical.
                cmbAccount1.Items.Add(sel);
                cmbAccount1.Text = sel;
                cmbAccount2.Items.Add(sel);
                cmbAccount2.Text = sel;
                cmbAccount3.Items.Add(sel);
                cmbAccount3.Text = sel;
                cmbAccount4.Items.Add(sel);
                cmbAccount4.Text = sel;
                cmbAccount5.Items.Add(sel);
                cmbAccount5.Text = sel;

                cmbAccount12.Items.Add(sel);
                cmbAccount12.Text = sel;
                cmbAccount22.Items.Add(sel);
                cmbAccount22.Text = sel;
                cmbAccount32.Items.Add(sel);
                cmbAccount32.Text = sel;
                cmbAccount42.Items.Add(sel);
                cmbAccount42.Text = sel;
                cmbAccount52.Items.Add(sel);
                cmbAccount52.Text = sel;
            }
            catch (Exception eR)
            {
                MessageBox.Show("Error, try again..");
            }

            //Grid setup
            //************
            g1.RowCount = 25;
            // eb + 1 = 9 columns, so eb is the last index. Rows come from showItems, which sets
            // RowCount from a count query.
            g1.ColumnCount = eb + 1;
            // .NET raises a width below the minimum to the minimum; Mono throws.
            g1.Columns[jih].Width = g1.Columns[jih].MinimumWidth;
            // Hidden, but it still holds the journalId that g1_CellClick parses into clickedId.
            g1.Columns[jih].Visible = false;
            g1.Columns[sL].HeaderText = "S#";
            g1.Columns[sL].Width = 40;
            g1.Columns[dt].HeaderText = "Date";
            g1.Columns[dt].Width = 70;
            g1.Columns[pr].HeaderText = "Debit A/c Head";
            g1.Columns[pr].Width = 190;
            g1.Columns[pr2].HeaderText = "Credit A/c Head";
            g1.Columns[pr2].Width = 190;
            g1.Columns[en2].HeaderText = "Particulars";
            g1.Columns[en2].Width = 130;
            g1.Columns[en].HeaderText = "Ref#";
            g1.Columns[en].Width = 80;
            g1.Columns[am].HeaderText = "Amount";
            g1.Columns[am].Width = 110;
            g1.Columns[eb].HeaderText = "Entered by";
            g1.Columns[eb].Width = 120;

            // Cells cannot be typed into; changes go through the input lines and the Change
            // button.
            g1.EditMode = DataGridViewEditMode.EditProgrammatically;
            g1.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            g1.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8f, FontStyle.Bold);
            g1.BackgroundColor = this.BackColor;
            g1.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g1.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            g1.CellBorderStyle = DataGridViewCellBorderStyle.None;
            g1.DefaultCellStyle.SelectionBackColor = Color.DarkOrange;
            g1.DefaultCellStyle.SelectionForeColor = Color.Yellow;
            g1.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            g1.DefaultCellStyle.WrapMode = DataGridViewTriState.False;
            g1.Columns[sL].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            g1.Columns[dt].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            g1.Columns[pr].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            g1.Columns[am].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            g1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            g1.AllowUserToResizeColumns = false;

            // g2 is a one-row strip under g1 with the same columns. showItems writes the total
            // into the header of its Amount column.
            g2.ColumnCount = g1.ColumnCount;
            g2.RowCount = 1;
            g2.Columns[jih].Visible = false;
            g2.Columns[pr].HeaderText = "TOTAL";
            g2.Columns[eb].Width = g1.Columns[eb].Width + 20;
            g2.Columns[am].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            g2.Columns[am].SortMode = DataGridViewColumnSortMode.NotSortable;
            g2.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8f, FontStyle.Bold);
            // Copies widths for indices 0 to 7 only; the last column was set just above to eb's
            // width plus 20.
            for (int ij = 0; ij < g1.ColumnCount - 1; ij++)
                g2.Columns[ij].Width = g1.Columns[ij].Width;
            //**********

            dtpDate.Format = DateTimePickerFormat.Custom;
            // All three pickers use dd-MM-yyyy, so the Text copies below parse back into the same
            // date.
            dtpDate.CustomFormat = "dd-MM-yyyy";
            dtpFrom.Format = DateTimePickerFormat.Custom;
            dtpFrom.CustomFormat = "dd-MM-yyyy";
            dtpTo.Format = DateTimePickerFormat.Custom;
            dtpTo.CustomFormat = "dd-MM-yyyy";

            // The entry date and both search bounds start at the system date from CModule, so the
            // first listing shows that single day.
            // Mono's picker parses Text in its own format only, so the date is given as a value.
            dtpDate.Value = CModule.systemDate.Date;
            // Setting Text changes Value, which raises dtpFrom_ValueChanged; that handler keeps To
            // no earlier than From.
            dtpFrom.Text = dtpDate.Text;
            dtpTo.Text = dtpDate.Text;
            try
            {
                // search = false lists only the entry date, since txtReceiptNo starts empty.
                // Errors are swallowed so the form still opens.
                showItems(false);
            }
            catch (Exception e6) { }
            txtEntryNo22.KeyPress += new KeyPressEventHandler(txtEntryNo1_KeyPress);
            txtEntryNo23.KeyPress += new KeyPressEventHandler(txtEntryNo1_KeyPress);
            txtEntryNo24.KeyPress += new KeyPressEventHandler(txtEntryNo1_KeyPress);
            txtEntryNo25.KeyPress += new KeyPressEventHandler(txtEntryNo1_KeyPress);

            // The account lists are filled by now, so category changes may reload them from here
            // on.
            formLoaded = true;
            searchActive = false;

            try
            {
                // The image path is built from the startup folder. A missing or unreadable file is
                // ignored and the form keeps its plain BackColor.
                this.BackgroundImage = System.Drawing.Image.FromFile(Application.StartupPath + @"\Images\frntlogo3.jpg");
            }
            catch (Exception ershuT) { }
        }

        private void btAdd_Click(object sender, EventArgs e)
        {
            int i = 0, j = 0;
            string sel = "-Select One-";
            string src = "0", vch = "0";
            bool gridUpdated = false;
            int cTo = 5;
            string autoVchNo = "";
            bool[] recovery = new bool[6];
            string vtno = "";
            string[] account = new string[12], entryNos = new string[12];
            int[] accid = new int[12];
            decimal[] amounts = new decimal[12];

            account[1] = cmbAccount1.Text;
            account[2] = cmbAccount2.Text;
            account[3] = cmbAccount3.Text;
            account[4] = cmbAccount4.Text;
            account[5] = cmbAccount5.Text;

            account[7] = cmbAccount12.Text;
            account[8] = cmbAccount22.Text;
            account[9] = cmbAccount32.Text;
            account[10] = cmbAccount42.Text;
            account[11] = cmbAccount52.Text;

            cTo = sender.Equals(btnAdd) ? 5 : 1;
            // "0" from dateTimeId means the computer date is rejected, and nothing is read or
            // written. Otherwise the value is sent later as @pLmyDateId.
            string lmyId = CModule.dateTimeId();
            if (lmyId.Equals("0"))
            {
                MessageBox.Show("ERROR!! System Date is Incorrect", "Check Your Computer Date", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return;
            }
            for (i = 1; i <= cTo; i++) //initialise
            {
                amounts[i] = 0;
                accid[i] = 0;
            }
            // KeyPress filtering keeps these boxes to digits and one dot. A blank box leaves the
            // amount at 0, and the loop below then skips that line.
            if (!txtAmount1.Text.Equals(""))
                amounts[1] = decimal.Parse(txtAmount1.Text);
            if (!txtAmount2.Text.Equals(""))
                amounts[2] = decimal.Parse(txtAmount2.Text);
            if (!txtAmount3.Text.Equals(""))
                amounts[3] = decimal.Parse(txtAmount3.Text);
            if (!txtAmount4.Text.Equals(""))
                amounts[4] = decimal.Parse(txtAmount4.Text);
            if (!txtAmount5.Text.Equals(""))
                amounts[5] = decimal.Parse(txtAmount5.Text);

            autoVchNo = "";
            // On OK, a line with Auto checked qualifies even though its Ref# box was blank before
            // numbering.
            recovery[1] = chkAuto1.Checked; recovery[2] = chkAuto2.Checked; recovery[3] = chkAuto3.Checked;
            recovery[4] = chkAuto4.Checked; recovery[5] = chkAuto5.Checked;
            try
            {
                // Highest serial number already stored for the entry date. Each written line takes
                // the next one, so if the maximum is 4, two new lines get 5 and 6.
                cmdR.CommandText = "max_slNo_on_tranDate";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = dtpDate.Value.ToLongDateString();
                j = int.Parse(cmdR.ExecuteScalar().ToString());

                // Quotes in the category name are doubled before it goes into the filter text.
                // Without the setting, vch stays "0".
                if (charity)
                    vch = DbModule.getSingleFieldT("accountCategories", "catId", "fcategory='" + this.Tag.ToString().Replace("'", "''") + "'");

                // Change needs a selected row. Its existing srcId is sent to add_edit_sources in
                // place of "0".
                if (sender.Equals(btnEdit))
                {
                    if (clickedId == 0)
                    {
                        MessageBox.Show("No Entry Selected to Change..", "Change Entry", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    src = DbModule.getSingleFieldT("journal", "srcId", "journalId=" + clickedId);
                }

                //Receipts should follow Receipt-JournalRefNo Link Enabled
                if (sender.Equals(btnAdd))
                {
                    vtno = DbModule.getEntryNoWithYear(receiptEntryNo, (short)1);
                    if (chkAuto1.Checked && !account[1].Equals(sel))
                    {
                        txtEntryNo1.Text = vtno; autoVchNo = vtno; vtno = DbModule.getNetRefNoWithYear(vtno);
                    }
                    if (chkAuto2.Checked && !account[2].Equals(sel))
                    {
                        txtEntryNo2.Text = vtno; autoVchNo = vtno; vtno = DbModule.getNetRefNoWithYear(vtno);
                    }
                    if (chkAuto3.Checked && !account[3].Equals(sel))
                    {
                        txtEntryNo3.Text = vtno; autoVchNo = vtno; vtno = DbModule.getNetRefNoWithYear(vtno);
                    }
                    if (chkAuto4.Checked && !account[4].Equals(sel))
                    {
                        txtEntryNo4.Text = vtno; autoVchNo = vtno; vtno = DbModule.getNetRefNoWithYear(vtno);
                    }
                    if (chkAuto5.Checked && !account[5].Equals(sel))
                    {
                        txtEntryNo5.Text = vtno; autoVchNo = vtno; vtno = DbModule.getNetRefNoWithYear(vtno);
                    }
                }
                entryNos[1] = txtEntryNo1.Text; entryNos[2] = txtEntryNo2.Text.Trim(); entryNos[3] = txtEntryNo3.Text;
                entryNos[4] = txtEntryNo4.Text; entryNos[5] = txtEntryNo5.Text;
                entryNos[7] = txtEntryNo21.Text; entryNos[8] = txtEntryNo22.Text; entryNos[9] = txtEntryNo23.Text;
                entryNos[10] = txtEntryNo24.Text; entryNos[11] = txtEntryNo25.Text;

                // Looks up each chosen name's accId, debit in slot i and credit in slot i + 6.
                // "-Select One-" leaves the id at 0. A failed lookup is swallowed, so that id also
                // stays 0.
                for (i = 1; i <= cTo; i++) //1
                {
                    if (!account[i].Equals(sel))
                        accid[i] = int.Parse(DbModule.getSingleFieldT("accounts", "accId", "account='" + account[i].Replace("'", "''") + "'"));
                    if (!account[i + 6].Equals(sel))
                        accid[i + 6] = int.Parse(DbModule.getSingleFieldT("accounts", "accId", "account='" + account[i + 6].Replace("'", "''") + "'"));
                }
            }
            catch (Exception eqq1) { }

            if (askB4SavingIm)
                if (MessageBox.Show("Continue with Saving?", "Receipts/Payments!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    return; ;

            SqlTransaction MyTran = null;
            try
            {
                // A line is written when it has at least one account id, an amount above 0, and
                // either (on OK) a Ref# or Auto checked, or (on Change) a Ref#. For example, a
                // line with both accounts and an amount but Auto unchecked and a blank Ref# is
                // skipped.
                for (i = 1; i <= cTo; i++) //2
                {
                    if (accid[i] > 0 || accid[i + 6] > 0)// atleast one on any account
                    {
                        if (amounts[i] > 0)
                        {
                            //in both insert and edit
                            if ((sender.Equals(btnAdd) && (!entryNos[i].Equals("") || recovery[i])) || (sender.Equals(btnEdit) && !entryNos[i].Equals("")))
                            {
                                // The transaction is started by the first row that qualifies; later
                                // rows join it through cmdW.Transaction.
                                if (MyTran == null)
                                {
                                    MyTran = DbModule.con.BeginTransaction();
                                    cmdW.Transaction = MyTran;
                                }
                                // The serial number only advances for lines actually written, so
                                // the stored serials stay consecutive.
                                j = j + 1;
                                gridUpdated = true;

                                //sources
                                cmdW.CommandText = "add_edit_sources";
                                // The sources row is written first, holding the Ref#, the
                                // Particulars, the date and type "J". Its scalar result becomes
                                // src, the source id that the journal row points to.
                                cmdW.Parameters.Clear();
                                cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = src;
                                cmdW.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = entryNos[i];
                                cmdW.Parameters.Add("@pEntryNo2", SqlDbType.VarChar).Value = entryNos[i + 6];
                                cmdW.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = dtpDate.Value.ToLongDateString();
                                cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = 1;
                                cmdW.Parameters.Add("@pTt", SqlDbType.Char).Value = "J";
                                src = cmdW.ExecuteScalar().ToString();

                                // @pJournalId is 0 on OK and clickedId on Change. The row takes
                                // both account ids, the source id, the amount, the serial j, the
                                // login user and location, and vch as @pFirmId.
                                cmdW.CommandText = "add_edit_journal";
                                cmdW.Parameters.Clear();
                                cmdW.Parameters.Add("@pJournalId", SqlDbType.Int).Value = sender.Equals(btnAdd) ? 0 : clickedId;
                                cmdW.Parameters.Add("@pDebitAccId", SqlDbType.SmallInt).Value = accid[i];
                                cmdW.Parameters.Add("@pCreditAccId", SqlDbType.SmallInt).Value = accid[i + 6];
                                cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = src;
                                cmdW.Parameters.Add("@pAmount", SqlDbType.Float).Value = amounts[i];
                                cmdW.Parameters.Add("@pSlNo", SqlDbType.SmallInt).Value = j;
                                cmdW.Parameters.Add("@pUsarId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                                cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                                cmdW.Parameters.Add("@pOtherAccId", SqlDbType.SmallInt).Value = 1;
                                cmdW.Parameters.Add("@pLmyDateId", SqlDbType.Int).Value = lmyId;
                                cmdW.Parameters.Add("@pFirmId", SqlDbType.SmallInt).Value = vch;
                                cmdW.Parameters.Add("@pSubFirmId", SqlDbType.SmallInt).Value = 0;
                                cmdW.ExecuteNonQuery();
                                // Resets src so the next line's add_edit_sources call is sent "0"
                                // rather than this line's id.
                                src = "0";
                            }
                        }
                    }
                }
                // Stores the last auto number used as the counter value for this key and the login
                // location. It runs on cmdW, so it joins the transaction when one was started. The
                // next getEntryNoWithYear then continues after it.
                if (sender.Equals(btnAdd) && !autoVchNo.Equals(""))
                {
                    cmdW.CommandText = "update_entryNo_on_locationId";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pFEntry", SqlDbType.VarChar).Value = receiptEntryNo;
                    cmdW.Parameters.Add("@pLocationId", SqlDbType.Int).Value = DbModule.loginLocationId;
                    cmdW.Parameters.Add("@pEntryValue", SqlDbType.VarChar).Value = autoVchNo;
                    cmdW.ExecuteNonQuery();
                }
                // Commits only when at least one line was written, then clears the inputs and
                // relists the entry date.
                if (gridUpdated)
                {
                    MyTran.Commit();
                    MessageBox.Show("OK..");
                    clearControls();
                    showItems(false);
                }
                else
                    MessageBox.Show("Receipt/Payment Head/[Rcpt/Vr No]/Amount must be given and In the Order 1,2,3", "Check * Compulsory Entries!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                // Rolls back when a line had been written. The message body is the first 25
                // characters of the exception text, with its Message as the caption.
                if (gridUpdated) MyTran.Rollback();
                MessageBox.Show(ex.ToString().Substring(0, 25), ex.Message.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Empties the inputs and leaves g1 with a single row.
        /// </summary>
        private void btClear_Click(object sender, EventArgs e)
        {
            clearControls();
            g1.RowCount = 1;
        }

        private void g1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex >= 0 && e.RowIndex <= g1.RowCount - 1)
                {
                    clickedId = int.Parse(g1.CurrentRow.Cells[jih].Value.ToString());
                    if (g1.CurrentRow.Cells[pr].Value.ToString().Equals(""))
                        cmbAccount1.Text = "-Select One-";
                    else
                        cmbAccount1.Text = g1.CurrentRow.Cells[pr].Value.ToString();
                    if (g1.CurrentRow.Cells[pr2].Value.ToString().Equals(""))
                        cmbAccount12.Text = "-Select One-";
                    else
                        cmbAccount12.Text = g1.CurrentRow.Cells[pr2].Value.ToString();
                    txtEntryNo21.Text = g1.CurrentRow.Cells[en2].Value.ToString();
                    dtpDate.Text = g1.CurrentRow.Cells[dt].Value.ToString();
                    txtEntryNo1.Text = g1.CurrentRow.Cells[en].Value.ToString();
                    txtAmount1.Text = g1.CurrentRow.Cells[am].Value.ToString();

                }
                // From here only Change and Remove are offered; btnClear_Click re-enables OK.
                btnAdd.Enabled = false;
                btnEdit.Enabled = true;
                btnRemove.Enabled = true;
            }
            catch (Exception ex) { }
        }
        /// <summary>
        /// Passes sender on unchanged, so btAdd_Click sees btnEdit and takes its Change path.
        /// </summary>
        private void btChange_Click(object sender, EventArgs e)
        {
            btAdd_Click(sender, e);
        }
        /// <summary>
        /// Refills g1 for the form's category. With txtReceiptNo blank it lists between two dates:
        /// the From/To pickers when search is true, otherwise the entry date as both bounds. With
        /// text there it searches on that number and ignores dates. A count query first sizes the
        /// grid to count + 1 rows, and the reader then fills them.
        /// </summary>
        private void showItems(bool search)
        {
            SqlDataReader dr = null;
            DataGridViewRow rows;
            int ik = -1, j = 0;
            decimal total = 0;
            try
            {
                clearControls();
                g1.RowCount = 1;
                if (txtReceiptNo.Text.Equals(""))
                {
                    cmdR.CommandText = "count_select_journal_entries_between_dates";
                    cmdR.Parameters.Clear();
                    if (search)
                    {
                        cmdR.Parameters.Add("@pFrom", SqlDbType.SmallDateTime).Value = dtpFrom.Value.ToLongDateString();
                        cmdR.Parameters.Add("@pTo", SqlDbType.SmallDateTime).Value = dtpTo.Value.ToLongDateString();
                    }
                    else
                    {
                        cmdR.Parameters.Add("@pFrom", SqlDbType.SmallDateTime).Value = dtpDate.Value.ToLongDateString();
                        cmdR.Parameters.Add("@pTo", SqlDbType.SmallDateTime).Value = dtpDate.Value.ToLongDateString();
                    }
                    cmdR.Parameters.Add("@pCategory", SqlDbType.VarChar).Value = this.Tag.ToString();
                    cmdR.Parameters.Add("@pTt", SqlDbType.Char).Value = "j";
                    j = int.Parse(cmdR.ExecuteScalar().ToString());
                    g1.RowCount = j + 1;
                    // CommandText changes without clearing, so the list procedure receives the
                    // same parameters as the count.
                    cmdR.CommandText = "select_journal_entries_between_dates_4journal";
                    dr = cmdR.ExecuteReader();
                }
                else
                {
                    cmdR.CommandText = "count_select_journal_entries_on_receiptNo";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = txtReceiptNo.Text.Trim();
                    cmdR.Parameters.Add("@pCategory", SqlDbType.VarChar, 75).Value = this.Tag.ToString();
                    cmdR.Parameters.Add("@pTt", SqlDbType.Char).Value = "J";
                    j = int.Parse(cmdR.ExecuteScalar().ToString());
                    g1.RowCount = j + 1;
                    cmdR.CommandText = "select_journal_entries_on_receiptNo_4journal";
                    dr = cmdR.ExecuteReader();
                }
                // ik starts at -1, so the first record fills row 0. The S# shown is ik + 1, which
                // restarts at 1 for every listing.
                while (dr.Read())
                {
                    ik = ik + 1;
                    rows = g1.Rows[ik];
                    rows.Cells[sL].Value = ik + 1;
                    rows.Cells[jih].Value = dr["journalId"].ToString();
                    rows.Cells[pr].Value = dr["particulars"].ToString();
                    rows.Cells[pr2].Value = dr["particulars2"].ToString();
                    rows.Cells[en2].Value = dr["entryNo2"].ToString();
                    rows.Cells[am].Value = string.Format(fmtStr, decimal.Parse(dr["amount"].ToString()));
                    rows.Cells[dt].Value = dr["tranDate"].ToString();
                    rows.Cells[en].Value = dr["entryNo"].ToString();
                    rows.Cells[eb].Value = dr["usar"].ToString();
                    // The total ignores fmtStr: for example, 1234.5 and 10 give a header of
                    // 1,244.50.
                    total += decimal.Parse(dr["amount"].ToString());
                }
                dr.Close();
                g2.Columns[am].HeaderText = total.ToString("#,##0.00");
            }
            catch (Exception ex)
            {
                // An index error means the reader returned more rows than the count made room for.
                // Rows filled so far stay, and the user is told not all entries were listed.
                if (ex.ToString().Contains("Index"))
                {
                    string str = "All entries not Listed, Increase Rows to 100,150 or more, and again Click Search";
                    MessageBox.Show(str, "Entries exceeds Rows given ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                    MessageBox.Show(ex.Message.ToString());
            }
        }
        /// <summary>
        /// Resets g1 to a single row, clickedId to 0, the heads to "-Select One-", amounts to
        /// "0.00" and the Ref# and Particulars boxes to blank. The Auto boxes and the OK button are
        /// left as they are.
        /// </summary>
        private void clearControls()
        {
            g1.RowCount = 1;
            DataGridViewRow rows;
            int i, j;
            for (i = 0; i < g1.RowCount - 1; i++)
            {
                rows = g1.Rows[i];
                for (j = 0; j < g1.ColumnCount; j++)
                    rows.Cells[j].Value = "";
            }
            clickedId = 0;
            string sel = "-Select One-";
            txtEntryNo21.Text = "";
            txtAmount1.Text = "0.00";
            txtAmount2.Text = "0.00";
            txtAmount3.Text = "0.00";
            txtAmount4.Text = "0.00";
            txtAmount5.Text = "0.00";
            cmbAccount1.Text = sel;
            cmbAccount2.Text = sel;
            cmbAccount3.Text = sel;
            cmbAccount4.Text = sel;
            cmbAccount5.Text = sel;

            txtEntryNo1.Text = "";
            txtEntryNo2.Text = "";
            txtEntryNo3.Text = "";
            txtEntryNo4.Text = "";
            txtEntryNo5.Text = "";

            txtEntryNo21.Text = "";
            txtEntryNo22.Text = "";
            txtEntryNo23.Text = "";
            txtEntryNo24.Text = "";
            txtEntryNo25.Text = "";
        }

        /// <summary>
        /// Needs a selected row. The row's srcId is looked up, and after two confirmations one
        /// procedure deletes by both the journal id and the source id. If the lookup fails, src
        /// stays 0 and the deletion is still offered. The relist uses showItems(true), so the
        /// From/To range or the receipt number applies.
        /// </summary>
        private void btRemove_Click(object sender, EventArgs e)
        {
            int src = 0;
            if (clickedId == 0)
            {
                MessageBox.Show("No Entries Selected");
                return;
            }
            try
            {
                src = int.Parse(DbModule.getSingleFieldT("journal", "srcId", "journalId=" + clickedId));
            }
            catch (Exception e21) { MessageBox.Show("Error, try again.."); }

            if (MessageBox.Show("Delete Entry?", cmbAccount1.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                if (MessageBox.Show("Are you sure?", cmbAccount1.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    try
                    {
                        cmdW.CommandText = "delete_journal_Sorces_on_journalId";
                        cmdW.Parameters.Clear();
                        cmdW.Parameters.Add("@pJournalId", SqlDbType.Int, 0).Value = clickedId;
                        cmdW.Parameters.Add("@pSrcId", SqlDbType.Int, 0).Value = src;
                        cmdW.ExecuteNonQuery();
                        MessageBox.Show("OK..");
                        clearControls();
                        showItems(true);
                    }
                    catch (Exception e3)
                    {
                        MessageBox.Show("Error, try again..");
                    }
                }
            }
        }

        /// <summary>
        /// Does the same as clearControls, then unchecks every Auto box, which through
        /// chkAuto1_CheckedChanged enables the Ref# boxes, and re-enables OK.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            clearControls(); clickedId = 0;
            string sel = "-Select One-";
            txtEntryNo21.Text = "";
            txtEntryNo22.Text = "";
            txtEntryNo23.Text = "";
            txtEntryNo24.Text = "";
            txtEntryNo25.Text = "";

            txtEntryNo1.Text = "";
            txtEntryNo2.Text = "";
            txtEntryNo3.Text = "";
            txtEntryNo4.Text = "";
            txtEntryNo5.Text = "";

            txtAmount1.Text = "0.00";
            txtAmount2.Text = "0.00";
            txtAmount3.Text = "0.00";
            txtAmount4.Text = "0.00";
            txtAmount5.Text = "0.00";

            cmbAccount1.Text = sel;
            cmbAccount2.Text = sel;
            cmbAccount3.Text = sel;
            cmbAccount4.Text = sel;
            cmbAccount5.Text = sel;

            chkAuto1.Checked = false;
            chkAuto2.Checked = false;
            chkAuto3.Checked = false;
            chkAuto4.Checked = false;
            chkAuto5.Checked = false;
            btnAdd.Enabled = true;
        }

        private void txtCode_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void txtEntryNo1_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void btExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// After load, refills only the debit combo boxes 1 to 5, using the catId found in
        /// accountCategories. The credit boxes keep their lists, and "-Select One-" is again
        /// appended and selected.
        /// </summary>
        private void cmbCategory_SelectedIndexChanged(object sender, EventArgs e)
        {
            string sel = "-Select One-";
            string catid = "0";

            SqlDataReader dr = null;
            if (formLoaded)
            {
                try
                {
                    cmbAccount1.Items.Clear();
                    cmbAccount2.Items.Clear();
                    cmbAccount3.Items.Clear();
                    cmbAccount4.Items.Clear();
                    cmbAccount5.Items.Clear();
                    catid = DbModule.getSingleFieldT("accountCategories", "catId", "fcategory=''");
                    cmdR.CommandText = "select_account_for_receipts_payments";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pCatId", SqlDbType.SmallInt).Value = catid;
                    dr = cmdR.ExecuteReader();
                    while (dr.Read())
                    {
                        cmbAccount1.Items.Add(dr["account"].ToString());
                        cmbAccount2.Items.Add(dr["account"].ToString());
                        cmbAccount3.Items.Add(dr["account"].ToString());
                        cmbAccount4.Items.Add(dr["account"].ToString());
                        cmbAccount5.Items.Add(dr["account"].ToString());
                    }
                    dr.Close();

                    cmbAccount1.Items.Add(sel);
                    cmbAccount1.Text = sel;
                    cmbAccount2.Items.Add(sel);
                    cmbAccount2.Text = sel;
                    cmbAccount3.Items.Add(sel);
                    cmbAccount3.Text = sel;
                    cmbAccount4.Items.Add(sel);
                    cmbAccount4.Text = sel;
                    cmbAccount5.Items.Add(sel);
                    cmbAccount5.Text = sel;
                }
                catch (Exception e41)
                {
                }
            }
        }

        /// <summary>
        /// search = true uses the From/To pickers, unless txtReceiptNo has text.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            showItems(true);
        }

        private void grpHeader_Enter(object sender, EventArgs e)
        {

        }

        private void txtEntryNo5_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Shared Enter handler for the five amount boxes. A box whose value is 0 is blanked so
        /// typing starts fresh. Text that does not parse throws and is ignored.
        /// </summary>
        private void txtAmount1_Enter(object sender, EventArgs e)
        {
            try
            {
                if (sender.Equals(txtAmount1))
                    if (float.Parse(txtAmount1.Text) == 0)
                        txtAmount1.Text = "";
                if (sender.Equals(txtAmount2))
                    if (float.Parse(txtAmount2.Text) == 0)
                        txtAmount2.Text = "";
                if (sender.Equals(txtAmount3))
                    if (float.Parse(txtAmount3.Text) == 0)
                        txtAmount3.Text = "";
                if (sender.Equals(txtAmount4))
                    if (float.Parse(txtAmount4.Text) == 0)
                        txtAmount4.Text = "";
                if (sender.Equals(txtAmount5))
                    if (float.Parse(txtAmount5.Text) == 0)
                        txtAmount5.Text = "";
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Shared KeyPress filter: only digits, backspace (char 8) and one dot are accepted. With
        /// "12." already typed, a second "." is rejected, and so is a minus sign.
        /// </summary>
        private void txtAmount1_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (sender.Equals(txtAmount1))
                {
                    if (!char.IsDigit(e.KeyChar) && e.KeyChar != 8 && Convert.ToString(e.KeyChar) != ".")//also allow back space
                        e.Handled = true;
                    else
                        if (txtAmount1.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".")//only one dot
                        e.Handled = true;
                }
                if (sender.Equals(txtAmount2))
                {
                    if (!char.IsDigit(e.KeyChar) && e.KeyChar != 8 && Convert.ToString(e.KeyChar) != ".")//also allow back space
                        e.Handled = true;
                    else
                        if (txtAmount2.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".")//only one dot
                        e.Handled = true;
                }
                if (sender.Equals(txtAmount3))
                {
                    if (!char.IsDigit(e.KeyChar) && e.KeyChar != 8 && Convert.ToString(e.KeyChar) != ".")//also allow back space
                        e.Handled = true;
                    else
                        if (txtAmount3.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".")//only one dot
                        e.Handled = true;
                }
                if (sender.Equals(txtAmount4))
                {
                    if (!char.IsDigit(e.KeyChar) && e.KeyChar != 8 && Convert.ToString(e.KeyChar) != ".")//also allow back space
                        e.Handled = true;
                    else
                        if (txtAmount4.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".")//only one dot
                        e.Handled = true;
                }
                if (sender.Equals(txtAmount5))
                {
                    if (!char.IsDigit(e.KeyChar) && e.KeyChar != 8 && Convert.ToString(e.KeyChar) != ".")//also allow back space
                        e.Handled = true;
                    else
                        if (txtAmount5.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".")//only one dot
                        e.Handled = true;
                }
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Shared Leave handler that reformats with fmtStr. A blank box becomes zero, and "5"
        /// becomes "5.00" or "5.000". Text that does not parse throws and is left as typed.
        /// </summary>
        private void txtAmount1_Leave(object sender, EventArgs e)
        {
            try
            {
                if (sender.Equals(txtAmount1))
                {
                    if (txtAmount1.Text.Equals(""))
                        txtAmount1.Text = string.Format(fmtStr, 0);
                    else
                        txtAmount1.Text = string.Format(fmtStr, decimal.Parse(txtAmount1.Text));
                }
                if (sender.Equals(txtAmount2))
                {
                    if (txtAmount2.Text.Equals(""))
                        txtAmount2.Text = string.Format(fmtStr, 0);
                    else
                        txtAmount2.Text = string.Format(fmtStr, decimal.Parse(txtAmount2.Text));
                }
                if (sender.Equals(txtAmount3))
                {
                    if (txtAmount3.Text.Equals(""))
                        txtAmount3.Text = string.Format(fmtStr, 0);
                    else
                        txtAmount3.Text = string.Format(fmtStr, decimal.Parse(txtAmount3.Text));
                }
                if (sender.Equals(txtAmount4))
                {
                    if (txtAmount4.Text.Equals(""))
                        txtAmount4.Text = string.Format(fmtStr, 0);
                    else
                        txtAmount4.Text = string.Format(fmtStr, decimal.Parse(txtAmount4.Text));
                }
                if (sender.Equals(txtAmount5))
                {
                    if (txtAmount5.Text.Equals(""))
                        txtAmount5.Text = string.Format(fmtStr, 0);
                    else
                        txtAmount5.Text = string.Format(fmtStr, decimal.Parse(txtAmount5.Text));
                }
            }
            catch (Exception ex) { }
        }

        private void txtEntryNo2_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Handles changes on both pickers. When From is a full day or more after To, To is set to
        /// From, so changing either never leaves an inverted range.
        /// </summary>
        private void dtpFrom_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                TimeSpan span = dtpFrom.Value - dtpTo.Value;
                int days = span.Days;
                if (days > 0)
                    dtpTo.Text = dtpFrom.Text;
            }
            catch (Exception e78) { }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            string sb;
            sb = "I.  To Add Reciept/Payments" +
                  "\n      (i).  Select Account Head" +
                  "\n      (ii). Specify Reciept/Payment, Type Receipt/Voucher No, Particulars, Amount" +
                      "\n      (iii). Finally Click Add" +
                      "\n       Maximum 5 Nos: at a time. Follow the same step for others ." +
                      "\n\nII. To Edit the Existing List" +
                      "\n      (i). Click on the Serial no: of the list, Make Changes" +
                      "\n      (ii). Finally Click Edit." +
                      "\n\nIII. To Remove the Existing list" +
                      "\n       (i). Click on the Serial no: of the list" +
                      "\n      (ii). Finally Click Remove" +
                "\n\n\nIV. How To Fill Account Heads ?" +
                      "\n      (i). Refer to Voucher Entries ->Account Categories" +
                      "\n      (ii). Select Account Category, Press Y Against the desired A/c in both Columns" +
                      "\n      (iii). Then Click OK [See A/c Help for more details]" +
                "\n\nNote : To Search on Receipt No, Type Receipt No & Click Search." +
                "\n           If Receipt No not given, Date range is used.";
            MessageBox.Show(sb, "[Help?]");
        }

        /// <summary>
        /// Also wired to both date pickers. txtReceiptNo shows the receipt-search hint; the pickers
        /// show the date-range hint.
        /// </summary>
        private void txtReceiptNo_MouseHover(object sender, EventArgs e)
        {
            if (sender.Equals(txtReceiptNo))
                lblHelp.Text = "To Search on Receipt#, Type Receipt# [Full/Partial] and Click Search [Date Range Discarded..]";
            else
                lblHelp.Text = "To Search Between Dates, Remove Receipt#, and Select From/To Dates, then Click Search";
        }

        private void txtReceiptNo_MouseLeave(object sender, EventArgs e)
        {
            lblHelp.Text = "";
        }

        /// <summary>
        /// Hides the grid's default error dialog for cell value errors.
        /// </summary>
        private void g1_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            e.ThrowException = false;
        }

        /// <summary>
        /// Writes what g1 currently shows to a PDF on A4 and opens it. A title table carries the
        /// company name, the second line, the heading and the category with the From-To period. A
        /// four-column table follows with S#, Date, debit head with Ref#, and Amount, then a total
        /// row. Body font size and weight come from registry settings.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            int i = 0;
            int del = 0;
            int slNo = 0;
            DataGridViewRow rows;
            string prnLoc = "";
            string fileName = "";
            string pagewidth = "", reportHead = "RECEIPT/PAYMENT DETAILS", reportHead2 = "", Category = "";
            string cBold = "0";
            int cSize = 0;
            try
            {
                Category = this.Tag.ToString() + " [Period " + dtpFrom.Text + " to " + dtpTo.Text + "]";
            }
            catch (Exception df) { }

            iTextSharp.text.Document doc = new iTextSharp.text.Document(PageSize.A4, 50f, 50f, 50f, 35f);
            iTextSharp.text.Font fontker = FontFactory.GetFont("Courier-Bold", 20, iTextSharp.text.Font.BOLD);
            iTextSharp.text.Font fontkerb1 = FontFactory.GetFont("Courier-Bold", 15, iTextSharp.text.Font.NORMAL);
            iTextSharp.text.Font fontkerb = FontFactory.GetFont("Courier-Bold", 15, iTextSharp.text.Font.BOLD);
            iTextSharp.text.Font fontker3 = FontFactory.GetFont("Courier-Bold", 10, iTextSharp.text.Font.NORMAL);
            iTextSharp.text.Font fontker1 = FontFactory.GetFont("Courier-Bold", 10, iTextSharp.text.Font.BOLD);
            iTextSharp.text.Font fontker2 = FontFactory.GetFont("Courier-Bold", 11, iTextSharp.text.Font.BOLD);

            try
            {
                prnLoc = DbModule.getSingleFieldT("companyTable", "entryValue", "fentry='companyName'");
                reportHead2 = DbModule.getSingleFieldT("companyTable", "entryValue", "fentry='secondLine'");
                pagewidth = DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='printingMedia'");
                cBold = DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='reportContentBold'");
                cSize = int.Parse(DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='reportContentSize'"));

                iTextSharp.text.Font fontker4 = FontFactory.GetFont("Courier-Bold", cSize, cBold.Equals("1") ? iTextSharp.text.Font.BOLD : 0);

                // The file name is appended directly to printingMedia, which must therefore end
                // with a separator: "E:\" gives "E:\IncExpSub.pdf". FileMode.Create overwrites the
                // previous report.
                FileStream pdfFile = new FileStream(pagewidth + "IncExpSub.pdf", FileMode.Create);
                PdfWriter docWrite = PdfWriter.GetInstance(doc, pdfFile);
                // Attached before doc.Open so the handler sees every page.
                TwoColumnHeaderFooter PageEventHandler = new TwoColumnHeaderFooter();
                docWrite.PageEvent = PageEventHandler;
                doc.Open();
                // Every cell spans all five columns, so each title entry is one centred line.
                PdfPTable table = new PdfPTable(5);
                table.WidthPercentage = 100; iTextSharp.text.pdf.PdfPCell cell = new iTextSharp.text.pdf.PdfPCell();
                cell = new iTextSharp.text.pdf.PdfPCell(new Phrase(prnLoc, fontker)); cell.BorderWidth = 0; cell.Colspan = 5; cell.HorizontalAlignment = Element.ALIGN_CENTER; table.AddCell(cell);
                cell = new iTextSharp.text.pdf.PdfPCell(new Phrase(reportHead2, fontker1)); cell.BorderWidth = 0; cell.Colspan = 5; cell.HorizontalAlignment = Element.ALIGN_CENTER; table.AddCell(cell);
                // No Rowspan here: iTextSharp.LGPLv2.Core hides the next full-width cell (the title)
                // under it.
                cell = new iTextSharp.text.pdf.PdfPCell(new Phrase("", fontker1)); cell.BorderWidth = 0; cell.Colspan = 5; cell.HorizontalAlignment = Element.ALIGN_CENTER; table.AddCell(cell);
                cell = new iTextSharp.text.pdf.PdfPCell(new Phrase(reportHead, fontkerb)); cell.BorderWidth = 0; cell.Colspan = 5; cell.HorizontalAlignment = Element.ALIGN_CENTER; table.AddCell(cell);
                cell = new iTextSharp.text.pdf.PdfPCell(new Phrase(Category, fontker2)); cell.BorderWidth = 0; cell.Colspan = 5; cell.HorizontalAlignment = Element.ALIGN_CENTER; table.AddCell(cell);
                cell = new iTextSharp.text.pdf.PdfPCell(new Phrase("", fontker1)); cell.BorderWidth = 0; cell.Colspan = 5; cell.Rowspan = 2; cell.HorizontalAlignment = Element.ALIGN_CENTER; table.AddCell(cell);
                //------------
                PdfPTable table2 = new PdfPTable(4);
                // Relative widths 1 : 2.25 : 8 : 2.5, so the head column gets 8 of 13.75 parts,
                // about 58 percent.
                table2.WidthPercentage = 100; float[] width = { 1f, 2.25f, 8f, 2.5f };
                table2.SetWidths(width); table2.SpacingBefore = 4;
                //******
                slNo = 1;
                // Header texts come from g1's columns. HeaderRows = 1 repeats them at the top of
                // each page.
                foreach (short col in new short[] { sL, dt, pr, am })
                {
                    cell = new iTextSharp.text.pdf.PdfPCell(new Phrase(g1.Columns[col].HeaderText, fontker1));
                    cell.BackgroundColor = new iTextSharp.text.BaseColor(204, 204, 204); cell.HorizontalAlignment = Element.ALIGN_CENTER; table2.AddCell(cell);
                }
                table2.HeaderRows = 1;
                string dte = "", dte2 = "";
                // RowCount - 1 leaves out the trailing row, and rows with nothing in column 1 are
                // skipped. A date is printed only when it differs from the previous printed row's,
                // so three entries on one day show the date once.
                for (i = 0; i < g1.RowCount - 1; i++)
                {
                    rows = g1.Rows[i];
                    if (rows.Cells[1].Value != null)
                    {
                        cell = new iTextSharp.text.pdf.PdfPCell(new Phrase(slNo.ToString(), fontker4));
                        cell.HorizontalAlignment = Element.ALIGN_CENTER; cell.VerticalAlignment = Element.ALIGN_MIDDLE; table2.AddCell(cell);
                        dte2 = (dte.Equals(rows.Cells[dt].Value.ToString())) ? "" : rows.Cells[dt].Value.ToString();
                        cell = new iTextSharp.text.pdf.PdfPCell(new Phrase(dte2, fontker4));
                        cell.HorizontalAlignment = Element.ALIGN_CENTER; cell.VerticalAlignment = Element.ALIGN_MIDDLE; table2.AddCell(cell);
                        // The third column joins the debit head and the Ref# with a comma.
                        dte2 = rows.Cells[pr].Value.ToString() + ", " + rows.Cells[en].Value.ToString();
                        cell = new iTextSharp.text.pdf.PdfPCell(new Phrase(dte2, fontker4));
                        cell.VerticalAlignment = Element.ALIGN_MIDDLE; table2.AddCell(cell);
                        cell = new iTextSharp.text.pdf.PdfPCell(new Phrase(rows.Cells[am].Value.ToString(), fontker4));
                        cell.HorizontalAlignment = Element.ALIGN_RIGHT; cell.VerticalAlignment = Element.ALIGN_MIDDLE; table2.AddCell(cell);

                        slNo = slNo + 1;
                        dte = rows.Cells[dt].Value.ToString();
                    }
                }
                iTextSharp.text.BaseColor myColor = new iTextSharp.text.BaseColor(204, 204, 204);

                cell = new iTextSharp.text.pdf.PdfPCell(new Phrase("", fontker4));
                cell.BackgroundColor = myColor; cell.VerticalAlignment = Element.ALIGN_MIDDLE; table2.AddCell(cell);
                cell = new iTextSharp.text.pdf.PdfPCell(new Phrase("", fontker4));
                cell.BackgroundColor = myColor; cell.VerticalAlignment = Element.ALIGN_MIDDLE; table2.AddCell(cell);
                cell = new iTextSharp.text.pdf.PdfPCell(new Phrase("Total", fontker1));
                cell.BackgroundColor = myColor; cell.HorizontalAlignment = Element.ALIGN_CENTER; cell.VerticalAlignment = Element.ALIGN_MIDDLE; table2.AddCell(cell);
                // The total is the g2 header text set by the last showItems, not a sum over the
                // printed rows.
                cell = new iTextSharp.text.pdf.PdfPCell(new Phrase(g2.Columns[am].HeaderText, fontker1));
                cell.BackgroundColor = myColor; cell.HorizontalAlignment = Element.ALIGN_RIGHT; cell.VerticalAlignment = Element.ALIGN_MIDDLE; table2.AddCell(cell);
                //*******
                doc.Add(table); doc.Add(table2);
                doc.Close();
                pdfFile.Close(); // iTextSharp.LGPLv2.Core's Close leaves the file open (the next report fails).
                // Hands the file path to Process.Start to open the finished PDF.
                System.Diagnostics.Process process = new System.Diagnostics.Process();
                System.Diagnostics.ProcessStartInfo info = new System.Diagnostics.ProcessStartInfo(pagewidth + "IncExpSub.pdf");
                process.StartInfo = info;
                process.Start();
            }
            catch (Exception er)
            {
                // Errors are sorted by their text. A file still open elsewhere asks the user to
                // close it, and an access error points to the Printing Media setting.
                if (er.ToString().Contains("used by another process"))
                {
                    MessageBox.Show("Close Open Document..", "Print Screen Error!",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (er.ToString().Contains("required privilege") || er.ToString().Contains("UnauthorizedAccess"))
                {
                    MessageBox.Show("Change Printing Media to E/F Drive..\n[Settings->Printer Settings]",
                        "Drive Access Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(er.ToString());
                }
            }
        }

        /// <summary>
        /// Opens the printer settings form without blocking this one.
        /// </summary>
        private void btnPrinterSettings_Click(object sender, EventArgs e)
        {
            try
            {
                PrinterSetting ss = new PrinterSetting();
                ss.Show();
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Shared by the five Auto boxes. Checked disables the line's Ref# box because the number
        /// is generated on save; unchecked lets the user type one.
        /// </summary>
        private void chkAuto1_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (sender.Equals(chkAuto1))
                    txtEntryNo1.Enabled = !chkAuto1.Checked;
                if (sender.Equals(chkAuto2))
                    txtEntryNo2.Enabled = !chkAuto2.Checked;
                if (sender.Equals(chkAuto3))
                    txtEntryNo3.Enabled = !chkAuto3.Checked;
                if (sender.Equals(chkAuto4))
                    txtEntryNo4.Enabled = !chkAuto4.Checked;
                if (sender.Equals(chkAuto5))
                    txtEntryNo5.Enabled = !chkAuto5.Checked;
            }
            catch (Exception ez) { }
        }

        /// <summary>
        /// Shared by New A/c, A/c Category and Transactions Summary; sender picks the dialog. Each
        /// opens modally, so this form waits until it closes.
        /// </summary>
        private void btnNewAc_Click(object sender, EventArgs e)
        {
            try
            {
                if (sender.Equals(btnNewAc))
                {
                    AccountsManagement frm = new AccountsManagement();
                    frm.ShowDialog();
                }
                else if (sender.Equals(btnAcCategory))
                {
                    AccountInCategory frm = new AccountInCategory();
                    frm.ShowDialog();
                }
                else if (sender.Equals(btnSummary))
                {
                    TransactionSummary frm = new TransactionSummary();
                    frm.ShowDialog();
                }
            }
            catch (Exception ee) { }
        }

        private void btnAcHelp_Click(object sender, EventArgs e)
        {
            string sb;
            sb = "Step 1. Click New A/c,  Add Income/Expense A/c [See the Help given in that Page]" +
                "\n\n\nStep 2. Click A/c Category" +
                    "        Select Account Category [ex., GENERAL]," +
                    "\n       Press Y Against the desired A/c " +
                    "   under Type[Y/N] & Rcpt/Pymnt[Y/N]" +
                    "\n         Then Click OK" +
                "\n\n[Note:  if Y not given under Rcpt/Pymnt, then A/c will not appear in this Page]" +
                    "\n\n\nStep 3.  Type transactions in this page [See Help? for more details]" +
                "\n\n\n[Note: Sales/Purchases, Payment from/to Customers/Suppliers does not appear here]" +
                "To see all transactions for the Day, click [Transaction Summary]";
            MessageBox.Show(sb, "[Help?]");
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Holds toolTip1 and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblHelp;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.TextBox txtReceiptNo;
        private DateTimePicker dtpTo;
        private DateTimePicker dtpFrom;
        private DateTimePicker dtpDate;
        private System.Windows.Forms.Label lblWef;
        private System.Windows.Forms.Label lblTax;
        private System.Windows.Forms.Label lblCode;
        private System.Windows.Forms.Label lblDiscount;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox chkAuto2;
        private System.Windows.Forms.CheckBox chkAuto3;
        private System.Windows.Forms.CheckBox chkAuto4;
        private System.Windows.Forms.CheckBox chkAuto5;
        private System.Windows.Forms.CheckBox chkAuto1;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label17;
        /// <summary>
        /// Shows the next reference number, set in Load.
        /// </summary>
        private System.Windows.Forms.Label lblReceiptNo;
        private System.Windows.Forms.TextBox txtEntryNo5;
        private System.Windows.Forms.TextBox txtEntryNo4;
        private System.Windows.Forms.TextBox txtEntryNo3;
        private System.Windows.Forms.TextBox txtEntryNo2;
        private System.Windows.Forms.TextBox txtEntryNo1;
        private System.Windows.Forms.TextBox txtAmount5;
        private System.Windows.Forms.TextBox txtEntryNo25;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox cmbAccount5;
        private System.Windows.Forms.TextBox txtAmount4;
        private System.Windows.Forms.TextBox txtEntryNo24;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox cmbAccount4;
        private System.Windows.Forms.TextBox txtAmount3;
        private System.Windows.Forms.TextBox txtEntryNo23;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cmbAccount3;
        private System.Windows.Forms.TextBox txtAmount2;
        private System.Windows.Forms.TextBox txtEntryNo22;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cmbAccount2;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtAmount1;
        private System.Windows.Forms.TextBox txtEntryNo21;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cmbAccount1;
        private System.Windows.Forms.Label lblCommodity;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btExit;
        private System.Windows.Forms.Button btnEdit;
        /// <summary>
        /// One-row totals strip laid out under g1.
        /// </summary>
        private System.Windows.Forms.DataGridView g2;
        /// <summary>
        /// Entry list filled by showItems; g1_CellClick and btnPrint_Click read its cells.
        /// </summary>
        private System.Windows.Forms.DataGridView g1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.TableLayoutPanel tabMain;
        private System.Windows.Forms.TableLayoutPanel tabTop1;
        private System.Windows.Forms.TableLayoutPanel tabTop2;
        private System.Windows.Forms.TableLayoutPanel tabMid1;
        private System.Windows.Forms.TableLayoutPanel tabBottom;
        private System.Windows.Forms.Button btnAcHelp;
        private System.Windows.Forms.Button btnNewAc;
        private System.Windows.Forms.Button btnAcCategory;
        private System.Windows.Forms.Button btnSummary;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ComboBox cmbAccount12;
        private System.Windows.Forms.ComboBox cmbAccount22;
        private System.Windows.Forms.ComboBox cmbAccount32;
        private System.Windows.Forms.ComboBox cmbAccount42;
        private System.Windows.Forms.ComboBox cmbAccount52;

        /// <summary>
        /// Disposes the designer container, which holds the tooltip, before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout and event wiring. The amount boxes share the three amount handlers, the
        /// Auto boxes share chkAuto1_CheckedChanged, both pickers share dtpFrom_ValueChanged and
        /// the hover handlers, and three buttons share btnNewAc_Click. Change and Remove start
        /// disabled, and every Auto box starts checked.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.tabTop2 = new System.Windows.Forms.TableLayoutPanel();
            this.txtReceiptNo = new System.Windows.Forms.TextBox();
            this.dtpFrom = new DateTimePicker();
            this.dtpTo = new DateTimePicker();
            this.btnSearch = new System.Windows.Forms.Button();
            this.dtpDate = new DateTimePicker();
            this.lblWef = new System.Windows.Forms.Label();
            this.lblTax = new System.Windows.Forms.Label();
            this.lblCode = new System.Windows.Forms.Label();
            this.lblDiscount = new System.Windows.Forms.Label();
            this.lblHelp = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tabMid1 = new System.Windows.Forms.TableLayoutPanel();
            this.txtAmount2 = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.chkAuto2 = new System.Windows.Forms.CheckBox();
            this.chkAuto3 = new System.Windows.Forms.CheckBox();
            this.chkAuto4 = new System.Windows.Forms.CheckBox();
            this.txtAmount5 = new System.Windows.Forms.TextBox();
            this.chkAuto5 = new System.Windows.Forms.CheckBox();
            this.txtAmount4 = new System.Windows.Forms.TextBox();
            this.lblCommodity = new System.Windows.Forms.Label();
            this.txtAmount3 = new System.Windows.Forms.TextBox();
            this.txtEntryNo5 = new System.Windows.Forms.TextBox();
            this.txtAmount1 = new System.Windows.Forms.TextBox();
            this.txtEntryNo4 = new System.Windows.Forms.TextBox();
            this.lblReceiptNo = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtEntryNo21 = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtEntryNo25 = new System.Windows.Forms.TextBox();
            this.chkAuto1 = new System.Windows.Forms.CheckBox();
            this.txtEntryNo22 = new System.Windows.Forms.TextBox();
            this.txtEntryNo24 = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtEntryNo23 = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.cmbAccount1 = new System.Windows.Forms.ComboBox();
            this.cmbAccount2 = new System.Windows.Forms.ComboBox();
            this.txtEntryNo3 = new System.Windows.Forms.TextBox();
            this.cmbAccount3 = new System.Windows.Forms.ComboBox();
            this.cmbAccount4 = new System.Windows.Forms.ComboBox();
            this.cmbAccount5 = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtEntryNo2 = new System.Windows.Forms.TextBox();
            this.txtEntryNo1 = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.cmbAccount12 = new System.Windows.Forms.ComboBox();
            this.cmbAccount22 = new System.Windows.Forms.ComboBox();
            this.cmbAccount32 = new System.Windows.Forms.ComboBox();
            this.cmbAccount42 = new System.Windows.Forms.ComboBox();
            this.cmbAccount52 = new System.Windows.Forms.ComboBox();
            this.tabBottom = new System.Windows.Forms.TableLayoutPanel();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btExit = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.btnAcHelp = new System.Windows.Forms.Button();
            this.btnNewAc = new System.Windows.Forms.Button();
            this.btnAcCategory = new System.Windows.Forms.Button();
            this.btnSummary = new System.Windows.Forms.Button();
            this.g2 = new System.Windows.Forms.DataGridView();
            this.g1 = new System.Windows.Forms.DataGridView();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tabMain = new System.Windows.Forms.TableLayoutPanel();
            this.tabTop1 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox7.SuspendLayout();
            this.tabTop2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabMid1.SuspendLayout();
            this.tabBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.g2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.g1)).BeginInit();
            this.tabMain.SuspendLayout();
            this.tabTop1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.tabTop2);
            this.groupBox7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox7.Location = new System.Drawing.Point(580, 2);
            this.groupBox7.Margin = new System.Windows.Forms.Padding(0);
            this.groupBox7.Name = "groupBox7";
            this.tabTop1.SetRowSpan(this.groupBox7, 2);
            this.groupBox7.Size = new System.Drawing.Size(365, 63);
            this.groupBox7.TabIndex = 72;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Type Ref# [Full/Partial]/Date [Click Search]";
            // 
            // tabTop2
            // 
            this.tabTop2.ColumnCount = 4;
            this.tabTop2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tabTop2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 28F));
            this.tabTop2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 28F));
            this.tabTop2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 19F));
            this.tabTop2.Controls.Add(this.txtReceiptNo, 0, 0);
            this.tabTop2.Controls.Add(this.dtpFrom, 1, 0);
            this.tabTop2.Controls.Add(this.dtpTo, 2, 0);
            this.tabTop2.Controls.Add(this.btnSearch, 3, 0);
            this.tabTop2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabTop2.Location = new System.Drawing.Point(3, 16);
            this.tabTop2.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.tabTop2.Name = "tabTop2";
            this.tabTop2.RowCount = 1;
            this.tabTop2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tabTop2.Size = new System.Drawing.Size(359, 44);
            this.tabTop2.TabIndex = 0;
            // 
            // txtReceiptNo
            // 
            this.txtReceiptNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtReceiptNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtReceiptNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtReceiptNo.Location = new System.Drawing.Point(3, 11);
            this.txtReceiptNo.Name = "txtReceiptNo";
            this.txtReceiptNo.Size = new System.Drawing.Size(83, 22);
            this.txtReceiptNo.TabIndex = 235;
            this.txtReceiptNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtReceiptNo.MouseLeave += new System.EventHandler(this.txtReceiptNo_MouseLeave);
            this.txtReceiptNo.MouseHover += new System.EventHandler(this.txtReceiptNo_MouseHover);
            // 
            // dtpFrom
            // 
            this.dtpFrom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dtpFrom.CustomFormat = "";
            this.dtpFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFrom.Location = new System.Drawing.Point(92, 12);
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.Size = new System.Drawing.Size(94, 20);
            this.dtpFrom.TabIndex = 18;
            this.dtpFrom.ValueChanged += new System.EventHandler(this.dtpFrom_ValueChanged);
            this.dtpFrom.MouseLeave += new System.EventHandler(this.txtReceiptNo_MouseLeave);
            this.dtpFrom.MouseHover += new System.EventHandler(this.txtReceiptNo_MouseHover);
            // 
            // dtpTo
            // 
            this.dtpTo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dtpTo.CustomFormat = "";
            this.dtpTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpTo.Location = new System.Drawing.Point(192, 12);
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.Size = new System.Drawing.Size(94, 20);
            this.dtpTo.TabIndex = 19;
            this.dtpTo.ValueChanged += new System.EventHandler(this.dtpFrom_ValueChanged);
            this.dtpTo.MouseLeave += new System.EventHandler(this.txtReceiptNo_MouseLeave);
            this.dtpTo.MouseHover += new System.EventHandler(this.txtReceiptNo_MouseHover);
            // 
            // btnSearch
            // 
            this.btnSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSearch.Location = new System.Drawing.Point(289, 0);
            this.btnSearch.Margin = new System.Windows.Forms.Padding(0);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(70, 44);
            this.btnSearch.TabIndex = 236;
            this.btnSearch.Text = "Search";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // dtpDate
            // 
            this.dtpDate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtpDate.CustomFormat = "";
            this.dtpDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDate.Location = new System.Drawing.Point(53, 31);
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.Size = new System.Drawing.Size(86, 20);
            this.dtpDate.TabIndex = 17;
            // 
            // lblWef
            // 
            this.lblWef.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblWef.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWef.Location = new System.Drawing.Point(5, 28);
            this.lblWef.Name = "lblWef";
            this.lblWef.Size = new System.Drawing.Size(40, 14);
            this.lblWef.TabIndex = 16;
            this.lblWef.Text = "Date";
            this.lblWef.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTax
            // 
            this.lblTax.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTax.Location = new System.Drawing.Point(730, 605);
            this.lblTax.Name = "lblTax";
            this.lblTax.Size = new System.Drawing.Size(72, 18);
            this.lblTax.TabIndex = 12;
            this.lblTax.Text = "Closing";
            this.lblTax.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTax.Visible = false;
            // 
            // lblCode
            // 
            this.lblCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCode.Location = new System.Drawing.Point(442, 605);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(58, 15);
            this.lblCode.TabIndex = 7;
            this.lblCode.Text = "Receipts";
            this.lblCode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblCode.Visible = false;
            // 
            // lblDiscount
            // 
            this.lblDiscount.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDiscount.Location = new System.Drawing.Point(576, 617);
            this.lblDiscount.Name = "lblDiscount";
            this.lblDiscount.Size = new System.Drawing.Size(83, 15);
            this.lblDiscount.TabIndex = 5;
            this.lblDiscount.Text = "Payments";
            this.lblDiscount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblDiscount.Visible = false;
            // 
            // lblHelp
            // 
            this.lblHelp.AutoSize = true;
            this.lblHelp.BackColor = System.Drawing.Color.Transparent;
            this.lblHelp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHelp.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblHelp.Location = new System.Drawing.Point(753, 10);
            this.lblHelp.Name = "lblHelp";
            this.lblHelp.Size = new System.Drawing.Size(75, 13);
            this.lblHelp.TabIndex = 28;
            this.lblHelp.Text = "                 ";
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.tabMid1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 73);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(953, 237);
            this.groupBox1.TabIndex = 27;
            this.groupBox1.TabStop = false;
            // 
            // tabMid1
            // 
            this.tabMid1.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Inset;
            this.tabMid1.ColumnCount = 7;
            this.tabMid1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 2F));
            this.tabMid1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tabMid1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tabMid1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11F));
            this.tabMid1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tabMid1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22F));
            this.tabMid1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tabMid1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tabMid1.Controls.Add(this.txtAmount2, 6, 2);
            this.tabMid1.Controls.Add(this.label17, 0, 0);
            this.tabMid1.Controls.Add(this.label11, 0, 5);
            this.tabMid1.Controls.Add(this.chkAuto2, 4, 2);
            this.tabMid1.Controls.Add(this.chkAuto3, 4, 3);
            this.tabMid1.Controls.Add(this.chkAuto4, 4, 4);
            this.tabMid1.Controls.Add(this.txtAmount5, 6, 5);
            this.tabMid1.Controls.Add(this.chkAuto5, 4, 5);
            this.tabMid1.Controls.Add(this.txtAmount4, 6, 4);
            this.tabMid1.Controls.Add(this.lblCommodity, 1, 0);
            this.tabMid1.Controls.Add(this.txtAmount3, 6, 3);
            this.tabMid1.Controls.Add(this.txtEntryNo5, 3, 5);
            this.tabMid1.Controls.Add(this.txtAmount1, 6, 1);
            this.tabMid1.Controls.Add(this.txtEntryNo4, 3, 4);
            this.tabMid1.Controls.Add(this.lblReceiptNo, 3, 0);
            this.tabMid1.Controls.Add(this.label18, 4, 0);
            this.tabMid1.Controls.Add(this.label6, 5, 0);
            this.tabMid1.Controls.Add(this.label5, 0, 1);
            this.tabMid1.Controls.Add(this.txtEntryNo21, 5, 1);
            this.tabMid1.Controls.Add(this.label8, 0, 2);
            this.tabMid1.Controls.Add(this.txtEntryNo25, 5, 5);
            this.tabMid1.Controls.Add(this.chkAuto1, 4, 1);
            this.tabMid1.Controls.Add(this.txtEntryNo22, 5, 2);
            this.tabMid1.Controls.Add(this.txtEntryNo24, 5, 4);
            this.tabMid1.Controls.Add(this.label9, 0, 3);
            this.tabMid1.Controls.Add(this.txtEntryNo23, 5, 3);
            this.tabMid1.Controls.Add(this.label10, 0, 4);
            this.tabMid1.Controls.Add(this.cmbAccount1, 1, 1);
            this.tabMid1.Controls.Add(this.cmbAccount2, 1, 2);
            this.tabMid1.Controls.Add(this.txtEntryNo3, 3, 3);
            this.tabMid1.Controls.Add(this.cmbAccount3, 1, 3);
            this.tabMid1.Controls.Add(this.cmbAccount4, 1, 4);
            this.tabMid1.Controls.Add(this.cmbAccount5, 1, 5);
            this.tabMid1.Controls.Add(this.label7, 6, 0);
            this.tabMid1.Controls.Add(this.txtEntryNo2, 3, 2);
            this.tabMid1.Controls.Add(this.txtEntryNo1, 3, 1);
            this.tabMid1.Controls.Add(this.label15, 2, 0);
            this.tabMid1.Controls.Add(this.cmbAccount12, 2, 1);
            this.tabMid1.Controls.Add(this.cmbAccount22, 2, 2);
            this.tabMid1.Controls.Add(this.cmbAccount32, 2, 3);
            this.tabMid1.Controls.Add(this.cmbAccount42, 2, 4);
            this.tabMid1.Controls.Add(this.cmbAccount52, 2, 5);
            this.tabMid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMid1.Location = new System.Drawing.Point(3, 16);
            this.tabMid1.Name = "tabMid1";
            this.tabMid1.RowCount = 6;
            this.tabMid1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.53792F));
            this.tabMid1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 17.49242F));
            this.tabMid1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 17.49242F));
            this.tabMid1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 17.49242F));
            this.tabMid1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 17.49242F));
            this.tabMid1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 17.49242F));
            this.tabMid1.Size = new System.Drawing.Size(947, 218);
            this.tabMid1.TabIndex = 0;
            // 
            // txtAmount2
            // 
            this.txtAmount2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAmount2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAmount2.Location = new System.Drawing.Point(851, 72);
            this.txtAmount2.Name = "txtAmount2";
            this.txtAmount2.Size = new System.Drawing.Size(91, 22);
            this.txtAmount2.TabIndex = 80;
            this.txtAmount2.Text = "0.00";
            this.txtAmount2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtAmount2.Leave += new System.EventHandler(this.txtAmount1_Leave);
            this.txtAmount2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAmount1_KeyPress);
            this.txtAmount2.Enter += new System.EventHandler(this.txtAmount1_Enter);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.Location = new System.Drawing.Point(2, 2);
            this.label17.Margin = new System.Windows.Forms.Padding(0);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(18, 25);
            this.label17.TabIndex = 240;
            this.label17.Text = "S#";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label11
            // 
            this.label11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(5, 185);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(12, 22);
            this.label11.TabIndex = 92;
            this.label11.Text = "5.";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chkAuto2
            // 
            this.chkAuto2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.chkAuto2.AutoSize = true;
            this.chkAuto2.Checked = true;
            this.chkAuto2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAuto2.Location = new System.Drawing.Point(609, 76);
            this.chkAuto2.Name = "chkAuto2";
            this.chkAuto2.Size = new System.Drawing.Size(15, 14);
            this.chkAuto2.TabIndex = 246;
            this.chkAuto2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkAuto2.UseVisualStyleBackColor = true;
            this.chkAuto2.CheckedChanged += new System.EventHandler(this.chkAuto1_CheckedChanged);
            // 
            // chkAuto3
            // 
            this.chkAuto3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.chkAuto3.AutoSize = true;
            this.chkAuto3.Checked = true;
            this.chkAuto3.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAuto3.Location = new System.Drawing.Point(609, 113);
            this.chkAuto3.Name = "chkAuto3";
            this.chkAuto3.Size = new System.Drawing.Size(15, 14);
            this.chkAuto3.TabIndex = 245;
            this.chkAuto3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkAuto3.UseVisualStyleBackColor = true;
            this.chkAuto3.CheckedChanged += new System.EventHandler(this.chkAuto1_CheckedChanged);
            // 
            // chkAuto4
            // 
            this.chkAuto4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.chkAuto4.AutoSize = true;
            this.chkAuto4.Checked = true;
            this.chkAuto4.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAuto4.Location = new System.Drawing.Point(609, 150);
            this.chkAuto4.Name = "chkAuto4";
            this.chkAuto4.Size = new System.Drawing.Size(15, 14);
            this.chkAuto4.TabIndex = 244;
            this.chkAuto4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkAuto4.UseVisualStyleBackColor = true;
            this.chkAuto4.CheckedChanged += new System.EventHandler(this.chkAuto1_CheckedChanged);
            // 
            // txtAmount5
            // 
            this.txtAmount5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAmount5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAmount5.Location = new System.Drawing.Point(851, 185);
            this.txtAmount5.Name = "txtAmount5";
            this.txtAmount5.Size = new System.Drawing.Size(91, 22);
            this.txtAmount5.TabIndex = 95;
            this.txtAmount5.Text = "0.00";
            this.txtAmount5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtAmount5.Leave += new System.EventHandler(this.txtAmount1_Leave);
            this.txtAmount5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAmount1_KeyPress);
            this.txtAmount5.Enter += new System.EventHandler(this.txtAmount1_Enter);
            // 
            // chkAuto5
            // 
            this.chkAuto5.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.chkAuto5.AutoSize = true;
            this.chkAuto5.Checked = true;
            this.chkAuto5.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAuto5.Location = new System.Drawing.Point(609, 189);
            this.chkAuto5.Name = "chkAuto5";
            this.chkAuto5.Size = new System.Drawing.Size(15, 14);
            this.chkAuto5.TabIndex = 243;
            this.chkAuto5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkAuto5.UseVisualStyleBackColor = true;
            this.chkAuto5.CheckedChanged += new System.EventHandler(this.chkAuto1_CheckedChanged);
            // 
            // txtAmount4
            // 
            this.txtAmount4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAmount4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAmount4.Location = new System.Drawing.Point(851, 146);
            this.txtAmount4.Name = "txtAmount4";
            this.txtAmount4.Size = new System.Drawing.Size(91, 22);
            this.txtAmount4.TabIndex = 90;
            this.txtAmount4.Text = "0.00";
            this.txtAmount4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtAmount4.Leave += new System.EventHandler(this.txtAmount1_Leave);
            this.txtAmount4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAmount1_KeyPress);
            this.txtAmount4.Enter += new System.EventHandler(this.txtAmount1_Enter);
            // 
            // lblCommodity
            // 
            this.lblCommodity.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCommodity.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCommodity.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblCommodity.Location = new System.Drawing.Point(25, 10);
            this.lblCommodity.Name = "lblCommodity";
            this.lblCommodity.Size = new System.Drawing.Size(226, 17);
            this.lblCommodity.TabIndex = 0;
            this.lblCommodity.Text = "* Debit A/c Head";
            this.lblCommodity.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtAmount3
            // 
            this.txtAmount3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAmount3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAmount3.Location = new System.Drawing.Point(851, 109);
            this.txtAmount3.Name = "txtAmount3";
            this.txtAmount3.Size = new System.Drawing.Size(91, 22);
            this.txtAmount3.TabIndex = 85;
            this.txtAmount3.Text = "0.00";
            this.txtAmount3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtAmount3.Leave += new System.EventHandler(this.txtAmount1_Leave);
            this.txtAmount3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAmount1_KeyPress);
            this.txtAmount3.Enter += new System.EventHandler(this.txtAmount1_Enter);
            // 
            // txtEntryNo5
            // 
            this.txtEntryNo5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtEntryNo5.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtEntryNo5.Enabled = false;
            this.txtEntryNo5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtEntryNo5.Location = new System.Drawing.Point(493, 185);
            this.txtEntryNo5.Name = "txtEntryNo5";
            this.txtEntryNo5.Size = new System.Drawing.Size(96, 22);
            this.txtEntryNo5.TabIndex = 238;
            this.txtEntryNo5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtAmount1
            // 
            this.txtAmount1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAmount1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAmount1.Location = new System.Drawing.Point(851, 35);
            this.txtAmount1.Name = "txtAmount1";
            this.txtAmount1.Size = new System.Drawing.Size(91, 22);
            this.txtAmount1.TabIndex = 74;
            this.txtAmount1.Text = "0.00";
            this.txtAmount1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtAmount1.Leave += new System.EventHandler(this.txtAmount1_Leave);
            this.txtAmount1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAmount1_KeyPress);
            this.txtAmount1.Enter += new System.EventHandler(this.txtAmount1_Enter);
            // 
            // txtEntryNo4
            // 
            this.txtEntryNo4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtEntryNo4.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtEntryNo4.Enabled = false;
            this.txtEntryNo4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtEntryNo4.Location = new System.Drawing.Point(493, 146);
            this.txtEntryNo4.Name = "txtEntryNo4";
            this.txtEntryNo4.Size = new System.Drawing.Size(96, 22);
            this.txtEntryNo4.TabIndex = 237;
            this.txtEntryNo4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblReceiptNo
            // 
            this.lblReceiptNo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblReceiptNo.AutoSize = true;
            this.lblReceiptNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblReceiptNo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblReceiptNo.Location = new System.Drawing.Point(493, 14);
            this.lblReceiptNo.Name = "lblReceiptNo";
            this.lblReceiptNo.Size = new System.Drawing.Size(96, 13);
            this.lblReceiptNo.TabIndex = 239;
            this.lblReceiptNo.Text = "* Ref No";
            this.lblReceiptNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label18
            // 
            this.label18.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.Location = new System.Drawing.Point(597, 12);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(40, 15);
            this.label18.TabIndex = 241;
            this.label18.Text = "Auto";
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.Maroon;
            this.label6.Location = new System.Drawing.Point(645, 10);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(198, 17);
            this.label6.TabIndex = 73;
            this.label6.Text = "Particulars[200 Chrs]";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(5, 36);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(12, 21);
            this.label5.TabIndex = 70;
            this.label5.Text = "1. ";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtEntryNo21
            // 
            this.txtEntryNo21.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtEntryNo21.Location = new System.Drawing.Point(645, 36);
            this.txtEntryNo21.Name = "txtEntryNo21";
            this.txtEntryNo21.Size = new System.Drawing.Size(198, 20);
            this.txtEntryNo21.TabIndex = 72;
            this.txtEntryNo21.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(5, 73);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(12, 21);
            this.label8.TabIndex = 77;
            this.label8.Text = "2.";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtEntryNo25
            // 
            this.txtEntryNo25.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtEntryNo25.Location = new System.Drawing.Point(645, 186);
            this.txtEntryNo25.Name = "txtEntryNo25";
            this.txtEntryNo25.Size = new System.Drawing.Size(198, 20);
            this.txtEntryNo25.TabIndex = 94;
            this.txtEntryNo25.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // chkAuto1
            // 
            this.chkAuto1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.chkAuto1.AutoSize = true;
            this.chkAuto1.Checked = true;
            this.chkAuto1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAuto1.Location = new System.Drawing.Point(609, 39);
            this.chkAuto1.Name = "chkAuto1";
            this.chkAuto1.Size = new System.Drawing.Size(15, 14);
            this.chkAuto1.TabIndex = 242;
            this.chkAuto1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkAuto1.UseVisualStyleBackColor = true;
            this.chkAuto1.CheckedChanged += new System.EventHandler(this.chkAuto1_CheckedChanged);
            // 
            // txtEntryNo22
            // 
            this.txtEntryNo22.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtEntryNo22.Location = new System.Drawing.Point(645, 73);
            this.txtEntryNo22.Name = "txtEntryNo22";
            this.txtEntryNo22.Size = new System.Drawing.Size(198, 20);
            this.txtEntryNo22.TabIndex = 79;
            this.txtEntryNo22.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtEntryNo24
            // 
            this.txtEntryNo24.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtEntryNo24.Location = new System.Drawing.Point(645, 147);
            this.txtEntryNo24.Name = "txtEntryNo24";
            this.txtEntryNo24.Size = new System.Drawing.Size(198, 20);
            this.txtEntryNo24.TabIndex = 89;
            this.txtEntryNo24.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label9
            // 
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(5, 110);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(12, 21);
            this.label9.TabIndex = 82;
            this.label9.Text = "3.";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtEntryNo23
            // 
            this.txtEntryNo23.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtEntryNo23.Location = new System.Drawing.Point(645, 110);
            this.txtEntryNo23.Name = "txtEntryNo23";
            this.txtEntryNo23.Size = new System.Drawing.Size(198, 20);
            this.txtEntryNo23.TabIndex = 84;
            this.txtEntryNo23.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label10
            // 
            this.label10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(5, 147);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(12, 21);
            this.label10.TabIndex = 87;
            this.label10.Text = "4.";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cmbAccount1
            // 
            this.cmbAccount1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbAccount1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAccount1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbAccount1.FormattingEnabled = true;
            this.cmbAccount1.Location = new System.Drawing.Point(25, 35);
            this.cmbAccount1.Name = "cmbAccount1";
            this.cmbAccount1.Size = new System.Drawing.Size(226, 23);
            this.cmbAccount1.TabIndex = 1;
            // 
            // cmbAccount2
            // 
            this.cmbAccount2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbAccount2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAccount2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbAccount2.FormattingEnabled = true;
            this.cmbAccount2.Location = new System.Drawing.Point(25, 72);
            this.cmbAccount2.Name = "cmbAccount2";
            this.cmbAccount2.Size = new System.Drawing.Size(226, 23);
            this.cmbAccount2.TabIndex = 76;
            // 
            // txtEntryNo3
            // 
            this.txtEntryNo3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtEntryNo3.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtEntryNo3.Enabled = false;
            this.txtEntryNo3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtEntryNo3.Location = new System.Drawing.Point(493, 109);
            this.txtEntryNo3.Name = "txtEntryNo3";
            this.txtEntryNo3.Size = new System.Drawing.Size(96, 22);
            this.txtEntryNo3.TabIndex = 236;
            this.txtEntryNo3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // cmbAccount3
            // 
            this.cmbAccount3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbAccount3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAccount3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbAccount3.FormattingEnabled = true;
            this.cmbAccount3.Location = new System.Drawing.Point(25, 109);
            this.cmbAccount3.Name = "cmbAccount3";
            this.cmbAccount3.Size = new System.Drawing.Size(226, 23);
            this.cmbAccount3.TabIndex = 81;
            // 
            // cmbAccount4
            // 
            this.cmbAccount4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbAccount4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAccount4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbAccount4.FormattingEnabled = true;
            this.cmbAccount4.Location = new System.Drawing.Point(25, 146);
            this.cmbAccount4.Name = "cmbAccount4";
            this.cmbAccount4.Size = new System.Drawing.Size(226, 23);
            this.cmbAccount4.TabIndex = 86;
            // 
            // cmbAccount5
            // 
            this.cmbAccount5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbAccount5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAccount5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbAccount5.FormattingEnabled = true;
            this.cmbAccount5.Location = new System.Drawing.Point(25, 185);
            this.cmbAccount5.Name = "cmbAccount5";
            this.cmbAccount5.Size = new System.Drawing.Size(226, 23);
            this.cmbAccount5.TabIndex = 91;
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label7.Location = new System.Drawing.Point(851, 12);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(91, 15);
            this.label7.TabIndex = 75;
            this.label7.Text = "* Amount";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtEntryNo2
            // 
            this.txtEntryNo2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtEntryNo2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtEntryNo2.Enabled = false;
            this.txtEntryNo2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtEntryNo2.Location = new System.Drawing.Point(493, 72);
            this.txtEntryNo2.Name = "txtEntryNo2";
            this.txtEntryNo2.Size = new System.Drawing.Size(96, 22);
            this.txtEntryNo2.TabIndex = 235;
            this.txtEntryNo2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtEntryNo1
            // 
            this.txtEntryNo1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtEntryNo1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtEntryNo1.Enabled = false;
            this.txtEntryNo1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtEntryNo1.Location = new System.Drawing.Point(493, 35);
            this.txtEntryNo1.Name = "txtEntryNo1";
            this.txtEntryNo1.Size = new System.Drawing.Size(96, 22);
            this.txtEntryNo1.TabIndex = 234;
            this.txtEntryNo1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label15
            // 
            this.label15.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label15.Location = new System.Drawing.Point(259, 10);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(226, 17);
            this.label15.TabIndex = 0;
            this.label15.Text = "* Credit A/c Head";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cmbAccount12
            // 
            this.cmbAccount12.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbAccount12.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAccount12.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbAccount12.FormattingEnabled = true;
            this.cmbAccount12.Location = new System.Drawing.Point(259, 35);
            this.cmbAccount12.Name = "cmbAccount12";
            this.cmbAccount12.Size = new System.Drawing.Size(226, 23);
            this.cmbAccount12.TabIndex = 1;
            // 
            // cmbAccount22
            // 
            this.cmbAccount22.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbAccount22.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAccount22.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbAccount22.FormattingEnabled = true;
            this.cmbAccount22.Location = new System.Drawing.Point(259, 72);
            this.cmbAccount22.Name = "cmbAccount22";
            this.cmbAccount22.Size = new System.Drawing.Size(226, 23);
            this.cmbAccount22.TabIndex = 76;
            // 
            // cmbAccount32
            // 
            this.cmbAccount32.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbAccount32.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAccount32.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbAccount32.FormattingEnabled = true;
            this.cmbAccount32.Location = new System.Drawing.Point(259, 109);
            this.cmbAccount32.Name = "cmbAccount32";
            this.cmbAccount32.Size = new System.Drawing.Size(226, 23);
            this.cmbAccount32.TabIndex = 81;
            // 
            // cmbAccount42
            // 
            this.cmbAccount42.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbAccount42.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAccount42.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbAccount42.FormattingEnabled = true;
            this.cmbAccount42.Location = new System.Drawing.Point(259, 146);
            this.cmbAccount42.Name = "cmbAccount42";
            this.cmbAccount42.Size = new System.Drawing.Size(226, 23);
            this.cmbAccount42.TabIndex = 86;
            // 
            // cmbAccount52
            // 
            this.cmbAccount52.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbAccount52.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAccount52.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbAccount52.FormattingEnabled = true;
            this.cmbAccount52.Location = new System.Drawing.Point(259, 185);
            this.cmbAccount52.Name = "cmbAccount52";
            this.cmbAccount52.Size = new System.Drawing.Size(226, 23);
            this.cmbAccount52.TabIndex = 91;
            // 
            // tabBottom
            // 
            this.tabBottom.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Inset;
            this.tabBottom.ColumnCount = 11;
            this.tabBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.025736F));
            this.tabBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.248783F));
            this.tabBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10.31098F));
            this.tabBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.248783F));
            this.tabBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.248783F));
            this.tabBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.248783F));
            this.tabBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.12571F));
            this.tabBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 18.18857F));
            this.tabBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.217685F));
            this.tabBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10.04289F));
            this.tabBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 3.093294F));
            this.tabBottom.Controls.Add(this.btnClear, 4, 0);
            this.tabBottom.Controls.Add(this.btnPrint, 3, 0);
            this.tabBottom.Controls.Add(this.btnAdd, 0, 0);
            this.tabBottom.Controls.Add(this.btnEdit, 1, 0);
            this.tabBottom.Controls.Add(this.btnRemove, 2, 0);
            this.tabBottom.Controls.Add(this.btExit, 10, 0);
            this.tabBottom.Controls.Add(this.btnHelp, 8, 0);
            this.tabBottom.Controls.Add(this.btnAcHelp, 9, 0);
            this.tabBottom.Controls.Add(this.btnNewAc, 5, 0);
            this.tabBottom.Controls.Add(this.btnAcCategory, 6, 0);
            this.tabBottom.Controls.Add(this.btnSummary, 7, 0);
            this.tabBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabBottom.Location = new System.Drawing.Point(0, 701);
            this.tabBottom.Margin = new System.Windows.Forms.Padding(0);
            this.tabBottom.Name = "tabBottom";
            this.tabBottom.RowCount = 1;
            this.tabBottom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tabBottom.Size = new System.Drawing.Size(953, 40);
            this.tabBottom.TabIndex = 0;
            // 
            // btnClear
            // 
            this.btnClear.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnClear.Location = new System.Drawing.Point(312, 2);
            this.btnClear.Margin = new System.Windows.Forms.Padding(0);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(76, 36);
            this.btnClear.TabIndex = 24;
            this.btnClear.Text = "&Clear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPrint.Location = new System.Drawing.Point(234, 2);
            this.btnPrint.Margin = new System.Windows.Forms.Padding(0);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(76, 36);
            this.btnPrint.TabIndex = 26;
            this.btnPrint.Text = "&Print";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAdd.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAdd.ForeColor = System.Drawing.Color.Firebrick;
            this.btnAdd.Location = new System.Drawing.Point(2, 2);
            this.btnAdd.Margin = new System.Windows.Forms.Padding(0);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(55, 36);
            this.btnAdd.TabIndex = 18;
            this.btnAdd.Text = "&OK";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btAdd_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnEdit.Enabled = false;
            this.btnEdit.ForeColor = System.Drawing.Color.Firebrick;
            this.btnEdit.Location = new System.Drawing.Point(59, 2);
            this.btnEdit.Margin = new System.Windows.Forms.Padding(0);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(76, 36);
            this.btnEdit.TabIndex = 19;
            this.btnEdit.Text = "&Change";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btChange_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRemove.Enabled = false;
            this.btnRemove.ForeColor = System.Drawing.Color.Firebrick;
            this.btnRemove.Location = new System.Drawing.Point(137, 2);
            this.btnRemove.Margin = new System.Windows.Forms.Padding(0);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(95, 36);
            this.btnRemove.TabIndex = 20;
            this.btnRemove.Text = "&Remove";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btRemove_Click);
            // 
            // btExit
            // 
            this.btExit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btExit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btExit.ForeColor = System.Drawing.Color.OrangeRed;
            this.btExit.Location = new System.Drawing.Point(916, 2);
            this.btExit.Margin = new System.Windows.Forms.Padding(0);
            this.btExit.Name = "btExit";
            this.btExit.Size = new System.Drawing.Size(35, 36);
            this.btExit.TabIndex = 23;
            this.btExit.Text = "X";
            this.btExit.UseVisualStyleBackColor = true;
            this.btExit.Click += new System.EventHandler(this.btExit_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnHelp.ForeColor = System.Drawing.Color.Firebrick;
            this.btnHelp.Location = new System.Drawing.Point(752, 2);
            this.btnHelp.Margin = new System.Windows.Forms.Padding(0);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(67, 36);
            this.btnHelp.TabIndex = 25;
            this.btnHelp.Text = "Help?";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnAcHelp
            // 
            this.btnAcHelp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAcHelp.ForeColor = System.Drawing.Color.DarkBlue;
            this.btnAcHelp.Location = new System.Drawing.Point(821, 2);
            this.btnAcHelp.Margin = new System.Windows.Forms.Padding(0);
            this.btnAcHelp.Name = "btnAcHelp";
            this.btnAcHelp.Size = new System.Drawing.Size(93, 36);
            this.btnAcHelp.TabIndex = 25;
            this.btnAcHelp.Text = "A/c Help?";
            this.btnAcHelp.UseVisualStyleBackColor = true;
            this.btnAcHelp.Click += new System.EventHandler(this.btnAcHelp_Click);
            // 
            // btnNewAc
            // 
            this.btnNewAc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnNewAc.ForeColor = System.Drawing.Color.DarkBlue;
            this.btnNewAc.Location = new System.Drawing.Point(390, 2);
            this.btnNewAc.Margin = new System.Windows.Forms.Padding(0);
            this.btnNewAc.Name = "btnNewAc";
            this.btnNewAc.Size = new System.Drawing.Size(76, 36);
            this.btnNewAc.TabIndex = 24;
            this.btnNewAc.Text = "New A/c";
            this.btnNewAc.UseVisualStyleBackColor = true;
            this.btnNewAc.Click += new System.EventHandler(this.btnNewAc_Click);
            // 
            // btnAcCategory
            // 
            this.btnAcCategory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAcCategory.ForeColor = System.Drawing.Color.DarkBlue;
            this.btnAcCategory.Location = new System.Drawing.Point(468, 2);
            this.btnAcCategory.Margin = new System.Windows.Forms.Padding(0);
            this.btnAcCategory.Name = "btnAcCategory";
            this.btnAcCategory.Size = new System.Drawing.Size(112, 36);
            this.btnAcCategory.TabIndex = 24;
            this.btnAcCategory.Text = "A/c Category";
            this.btnAcCategory.UseVisualStyleBackColor = true;
            this.btnAcCategory.Click += new System.EventHandler(this.btnNewAc_Click);
            // 
            // btnSummary
            // 
            this.btnSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSummary.ForeColor = System.Drawing.Color.DarkBlue;
            this.btnSummary.Location = new System.Drawing.Point(582, 2);
            this.btnSummary.Margin = new System.Windows.Forms.Padding(0);
            this.btnSummary.Name = "btnSummary";
            this.btnSummary.Size = new System.Drawing.Size(168, 36);
            this.btnSummary.TabIndex = 24;
            this.btnSummary.Text = "Transactions Summay";
            this.btnSummary.UseVisualStyleBackColor = true;
            this.btnSummary.Click += new System.EventHandler(this.btnNewAc_Click);
            // 
            // g2
            // 
            this.g2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.g2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.g2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.g2.Location = new System.Drawing.Point(0, 679);
            this.g2.Margin = new System.Windows.Forms.Padding(0);
            this.g2.Name = "g2";
            this.g2.RowHeadersWidth = 18;
            this.g2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.g2.Size = new System.Drawing.Size(953, 22);
            this.g2.TabIndex = 30;
            // 
            // g1
            // 
            this.g1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.g1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.g1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.g1.Location = new System.Drawing.Point(3, 313);
            this.g1.Name = "g1";
            this.g1.RowHeadersWidth = 18;
            this.g1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.g1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.g1.Size = new System.Drawing.Size(947, 363);
            this.g1.TabIndex = 29;
            this.g1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.g1_CellClick);
            this.g1.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.g1_DataError);
            // 
            // tabMain
            // 
            this.tabMain.ColumnCount = 1;
            this.tabMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tabMain.Controls.Add(this.tabBottom, 0, 4);
            this.tabMain.Controls.Add(this.tabTop1, 0, 0);
            this.tabMain.Controls.Add(this.groupBox1, 0, 1);
            this.tabMain.Controls.Add(this.g2, 0, 3);
            this.tabMain.Controls.Add(this.g1, 0, 2);
            this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain.Location = new System.Drawing.Point(0, 0);
            this.tabMain.Name = "tabMain";
            this.tabMain.RowCount = 5;
            this.tabMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.950611F));
            this.tabMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 32.07592F));
            this.tabMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 49.9289F));
            this.tabMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 3.051687F));
            this.tabMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 4.992889F));
            this.tabMain.Size = new System.Drawing.Size(953, 741);
            this.tabMain.TabIndex = 32;
            // 
            // tabTop1
            // 
            this.tabTop1.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Inset;
            this.tabTop1.ColumnCount = 10;
            this.tabTop1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tabTop1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tabTop1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 2F));
            this.tabTop1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tabTop1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 2F));
            this.tabTop1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tabTop1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 2F));
            this.tabTop1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tabTop1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tabTop1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 39F));
            this.tabTop1.Controls.Add(this.groupBox7, 9, 0);
            this.tabTop1.Controls.Add(this.dtpDate, 1, 1);
            this.tabTop1.Controls.Add(this.lblWef, 0, 1);
            this.tabTop1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabTop1.Location = new System.Drawing.Point(3, 3);
            this.tabTop1.Name = "tabTop1";
            this.tabTop1.RowCount = 2;
            this.tabTop1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tabTop1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tabTop1.Size = new System.Drawing.Size(947, 67);
            this.tabTop1.TabIndex = 0;
            // 
            // JournalInput
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(222)))), ((int)(((byte)(232)))));
            this.ClientSize = new System.Drawing.Size(953, 741);
            this.Controls.Add(this.tabMain);
            this.Controls.Add(this.lblHelp);
            this.Controls.Add(this.lblTax);
            this.Controls.Add(this.lblCode);
            this.Controls.Add(this.lblDiscount);
            this.Name = "JournalInput";
            this.Text = "ReceiptsPayments";
            this.Load += new System.EventHandler(this.ReceiptsPayments_Load);
            this.groupBox7.ResumeLayout(false);
            this.tabTop2.ResumeLayout(false);
            this.tabTop2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.tabMid1.ResumeLayout(false);
            this.tabMid1.PerformLayout();
            this.tabBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.g2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.g1)).EndInit();
            this.tabMain.ResumeLayout(false);
            this.tabTop1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
