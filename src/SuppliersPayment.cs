/*
 * Records payments to suppliers or teams and receipts from customers as double-entry journal rows
 * in SQL Server, shows the chosen party's ledger with totals, and writes ledger, work-in-progress
 * and voucher PDFs with iTextSharp. The form's Tag string sets the mode ("sup", "cust", "Teams",
 * and ';'-separated "msg"/"Inner" variants), and most handlers branch on it. Load reads registry
 * settings and fills the lists; choosing a party runs cmbSupplier_SelectedIndexChanged, which
 * rebuilds g1 and g2 and, with approvals on, maxPayable. The save handlers write in one
 * transaction, then clear and reload; a search fills the fields and sets srcIdFound for Remove.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Management;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Font = iTextSharp.text.Font;

namespace ValsaTor
{
    public partial class SuppliersPayment : Form
    {
        /// <summary>
        /// All four commands share DbModule.con. cmdR runs stored-procedure reads and gets a new
        /// parameter list before each call. cmdW runs the writes and is the only command given the
        /// save transaction. cmdJ keeps the four-parameter list built once in Load, and the ledger
        /// loop only changes its values. cmdT is set to plain text type.
        /// </summary>
        SqlCommand cmdR, cmdW, cmdJ, cmdT;//R-Collect  W=Save
        /// <summary>
        /// fmtStr is set in Load from the paisaHas2DigitsOnly registry value: "1" gives "{0:0.00}",
        /// anything else "{0:0.000}", so 12.5 shows as "12.50" or "12.500". The loader also
        /// compares it to "{0:0.00}" to send 2 or 3 as the decimal count to its procedures.
        /// </summary>
        string fmtStr = "{0:0.000}", currency = "";
        /// <summary>
        /// mainPgbar is taken from the main form's status strip in Load, and the long handlers
        /// drive it on a 0–200 scale.
        /// </summary>
        ToolStripProgressBar mainPgbar; const int srh = 0, pt = 2, td = 1, bl = 5, dr = 3, cr = 4, cdh = 6;
        /// <summary>
        /// Read from the registry in Load. When true, the loader sums approved requests into
        /// maxPayable, a new voucher above that sum is refused, and both save paths mark the
        /// party's approved requests as availed.
        /// </summary>
        bool paymentOnApprovalOnly ;//if true, only Payment Request release will be allowed 
        /// <summary>
        /// maxPayable is reset to 0 on every ledger load and then summed from approved requests up
        /// to dtpApprovedUpto. askB4SavingIm starts from the registry, and btnAddIssue_Click turns
        /// it off after the user confirms a date mismatch three times; it then stays off while the
        /// form is open.
        /// </summary>
        float maxPayable ; bool askB4SavingIm;
        /// <summary>
        /// oldEntryNo holds the last voucher or receipt number seen by txtEntryNo_Leave. Load and
        /// clearControls reset it to "" so that the next leave does not start a search. TeamCode is
        /// filled by the voucher print from the teams table.
        /// </summary>
        string oldEntryNo = "",TeamCode="";
        // The srcId of the entry the last search found, which Remove deletes.
        int srcIdFound = 0;
        public SuppliersPayment()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The setup order matters: commands first, then registry flags and number format, then
        /// lists and mode-specific labels and buttons, then date pickers, grid columns, background,
        /// and the layout that depends on approvals. The registry reads sit in a try with an empty
        /// catch, so if any read fails, the rest of that block is skipped and the defaults stay:
        /// three decimals and both flags false.
        /// </summary>
        private void PaymentSuppliers_Load(object sender, EventArgs e)
        {
            Form mf; StatusStrip ss;
            try
            {
                // The main form is found by name among the open forms, and item 3 of its
                // "statusStrip" control is taken as the shared progress bar. If the lookup fails,
                // the exception is swallowed.
                mf = Application.OpenForms["MainForm"]; ss = (StatusStrip)mf.Controls["statusStrip"];
                mainPgbar = (ToolStripProgressBar)ss.Items[3];
            }
            catch (Exception ex)
            { }

            // Maximum 200 lets each stage set a fixed value: 5 at start, 100 mid-way, 150 and 175
            // near the end, then the bar is hidden.
            mainPgbar.Maximum = 200; mainPgbar.Visible = true; mainPgbar.Value = 5;

            SqlDataReader dr = null;
            // Every command uses the one shared connection. SqlClient allows only one open reader
            // per connection unless the connection string enables multiple active result sets,
            // which is why every reader in this form is closed before the next command runs.
            cmdR = new SqlCommand();
            cmdR.Connection = DbModule.con;
            cmdW = new SqlCommand();
            cmdW.Connection = DbModule.con;
            cmdJ = new SqlCommand();
            cmdJ.Connection = DbModule.con;
            cmdT = new SqlCommand();
            cmdT.Connection = DbModule.con;

            // cmdR, cmdW and cmdJ are stored-procedure commands, so each CommandText assigned to
            // them later is a procedure name.
            cmdT.CommandType = CommandType.Text;
            cmdR.CommandType = CommandType.StoredProcedure;
            cmdW.CommandType = CommandType.StoredProcedure;
            cmdJ.CommandType = CommandType.StoredProcedure;

            string deb = "", cre = "";
            try
            {
                // When the deleteOldPdf setting is "Y", the three report files that this form
                // writes are deleted from the printingMedia folder. If the setting is missing,
                // Equals is called on null, the exception is caught, and nothing is deleted.
                string strVal = System.Configuration.ConfigurationManager.AppSettings["deleteOldPdf"];
                if (strVal.Equals("Y"))
                {
                    strVal = System.Configuration.ConfigurationManager.AppSettings["printingMedia"];
                    // The printingMedia value is joined to the file name with no separator added,
                    // so it must already end with one; for example "E:\Reports\" gives
                    // "E:\Reports\Voucher.pdf".
                    System.IO.File.Delete(strVal + "PersonalLedger.pdf");
                    System.IO.File.Delete(strVal + "Voucher.pdf");
                    System.IO.File.Delete(strVal + "WorkInProgress.pdf");
                }
            }
            catch (Exception ex) { }
            try
            {
                try
                {
                    mainPgbar.Value = 100;
                    // select_entryValue returns one registry value per key. The single @pFEntry
                    // parameter is reused by changing only its Value for each key that follows.
                    cmdR.CommandText = "select_entryValue"; cmdR.Parameters.Clear(); cmdR.Parameters.Add("@pFEntry", SqlDbType.VarChar);
                    cmdR.Parameters[0].Value = "paisaHas2DigitsOnly"; string ns = cmdR.ExecuteScalar().ToString();
                    fmtStr = (ns.Equals("1") ? "{0:0.00}" : "{0:0.000}");

                    // Both flags are true only when the stored value is exactly "1".
                    cmdR.Parameters[0].Value = "askB4SavingIM"; askB4SavingIm = cmdR.ExecuteScalar().ToString().Equals("1");
                    cmdR.Parameters[0].Value = "paymentOnApprovalOnly"; paymentOnApprovalOnly = cmdR.ExecuteScalar().ToString().Equals("1");
                    cmdR.Parameters[0].Value = "currency"; currency = cmdR.ExecuteScalar().ToString();

                    // Tags containing "sup" take the supplier column names. Every other tag, team
                    // tags included, takes the customer names, and these become the debit and
                    // credit headings of g1.
                    if (Tag.ToString().Contains("sup"))
                    {
                        cmdR.Parameters[0].Value = "supDebitName"; deb = cmdR.ExecuteScalar().ToString();
                        cmdR.Parameters[0].Value = "supCreditName"; cre = cmdR.ExecuteScalar().ToString();
                    }
                    else
                    {
                        cmdR.Parameters[0].Value = "custDebitName"; deb = cmdR.ExecuteScalar().ToString();
                        cmdR.Parameters[0].Value = "custCreditName"; cre = cmdR.ExecuteScalar().ToString();
                    }

                    // Bank accounts come first, then the "-Select One-" sentinel is appended and
                    // selected. A non-cash receipt is refused while the sentinel is still
                    // selected.
                    cmdR.CommandText = "get_bank_accounts";
                    cmdR.Parameters.Clear();
                    dr = cmdR.ExecuteReader();
                    while (dr.Read())
                        cmbBank.Items.Add(dr["account"].ToString());
                    dr.Close();
                    cmbBank.Items.Add("-Select One-"); cmbBank.Text = "-Select One-";

                    // Payment modes are loaded and "CASH" is preselected. Elsewhere the form
                    // compares against the exact text "CASH" to decide whether cheque or transfer
                    // details and bank charges apply.
                    cmdR.CommandText = "get_paymentmodes";
                    cmdR.Parameters.Clear();
                    dr = cmdR.ExecuteReader();
                    while (dr.Read())
                        cmbPaymentMode.Items.Add(dr["paymentMode"].ToString());
                    cmbPaymentMode.Text = "CASH";
                    dr.Close();

                    // Team mode lists teams flagged as not internal (@pInternal "N") and relabels
                    // the payee caption.
                    if (Tag.ToString().Contains("Teams"))
                    {
                        cmdR.CommandText = "teamNo_name_all_on_internal";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pInternal", SqlDbType.VarChar).Value = "N";
                        dr = cmdR.ExecuteReader();
                        while (dr.Read())
                            cmbParty.Items.Add(dr["teamName"].ToString());
                        dr.Close();
                        lblSupplier.Text = "* Name of Team [Payee]";
                    }
                    else if (Tag.ToString().Contains("sup") || Tag.ToString().Contains("cust"))
                    {
                        // Supplier or customer parties are listed by type letter "S" or "C". The
                        // name is read by position (column 3), so the column order of this
                        // procedure matters.
                        cmdR.CommandText = "select_customers_all";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pCsb", SqlDbType.Char).Value = Tag.ToString().Contains("sup") ? "S" : "C";
                        cmdR.Parameters.Add("@pFromAccId", SqlDbType.Int).Value = 2;
                        dr = cmdR.ExecuteReader();
                        while (dr.Read())
                            cmbParty.Items.Add(dr[3].ToString());
                        dr.Close();
                        btnWorkInProgress.Visible = false;
                    }
                    // The sentinel is selected last. Setting Text fires
                    // cmbSupplier_SelectedIndexChanged, which sees the sentinel and only resets g1
                    // to a single row.
                    cmbParty.Items.Add("-Select One-"); cmbParty.Text = "-Select One-";

                    oldEntryNo = "";
                    // Suppliers and teams use the VoucherNo counter and the voucher buttons.
                    // Customers use the receiptNo counter, the receipt buttons and receipt
                    // wording. Each mode stores its Grand Total formula in txtGrandTotal.Tag for
                    // the hover help.
                    if (Tag.ToString().Contains("Teams") || Tag.ToString().Contains("sup"))
                    {

                        txtEntryNo.Text = DbModule.getEntryNo("VoucherNo", 1);
                        btnAddIssue.Visible = true; btnEditIssue.Visible = true; btnRemoveIssue.Visible = true;
                        txtGrandTotal.Tag = "Total:    Amount + OwnCharges + PartyCharges  [Cash Discount need not to Show]";
                        toolTip2.SetToolTip(txtGrandTotal, txtGrandTotal.Tag.ToString());
                    }
                    else if (Tag.ToString().Contains("cust"))
                    {
                        txtEntryNo.Text = DbModule.getEntryNo("receiptNo", 1);
                        lblEntryNo.Text = "* Receipt No";
                        btnPrint.Text = "Print Receipt";
                        lblSupplier.Text = "* Name of Customer/Debtor";
                        btnReceiptAdd.Visible = true; btnReceiptEdit.Visible = true; btnReceiptRemove.Visible = true;
                        btnVoucherSearch.Text = "Search[R]";
                        // A Label shows "&&" as a literal "&", so this turns "Company Bank &
                        // Party" into "Company Bank & Collected from Party".
                        lblDetails.Text = lblDetails.Text.Replace("&&", "&& Collected from");
                        txtGrandTotal.Tag = "Total:    Amount + PartyCharges  [Cash Discount need not to Show]";
                        toolTip2.SetToolTip(txtGrandTotal, txtGrandTotal.Tag.ToString());
                    }
                }
                catch (Exception ex) { }
            }
            finally
            {
                // The finally block closes whichever reader was opened last, in case an exception
                // skipped its own Close.
                if (dr != null) dr.Close();
            }
            mainPgbar.Value = 150;

            // cmdJ's parameters are created once in this fixed order: 0 account id, 1 srcId, 2
            // amount, 3 debit-side flag. The ledger loop sets them by index for each journal row.
            cmdJ.CommandText = "account_name_on_journalEntry"; cmdJ.Parameters.Add("@pAccId", SqlDbType.SmallInt);
            cmdJ.Parameters.Add("@pSrcId", SqlDbType.Int); cmdJ.Parameters.Add("@pAmount", SqlDbType.Float);
            cmdJ.Parameters.Add("@pDebitSide", SqlDbType.Char);

            // The pickers switch to the custom format "dd-MM-yyyy" and start at the application's
            // system date. The "from" date starts 60 days earlier, so the ledger opens on two
            // months of entries.
            dtpDate.Format = DateTimePickerFormat.Custom; dtpDate.CustomFormat = "dd-MM-yyyy"; dtpDate.Text = CModule.systemDate.ToLongDateString();

            dtpFromDate.Format = DateTimePickerFormat.Custom; dtpFromDate.CustomFormat = "dd-MM-yyyy";
            dtpFromDate.Text = CModule.systemDate.AddDays(-60).ToLongDateString();

            dtpChequeDate.Format = DateTimePickerFormat.Custom; dtpChequeDate.CustomFormat = "dd-MM-yyyy"; dtpChequeDate.Text = CModule.systemDate.ToLongDateString();

            dtpApprovedUpto.Format = DateTimePickerFormat.Custom; dtpApprovedUpto.CustomFormat = "dd-MM-yyyy";
            dtpApprovedUpto.Text = CModule.systemDate.ToLongDateString();

            // These boxes already have txtAmount_KeyPress from InitializeComponent. The added
            // handler runs after it, rejects the same keys, and also moves focus on Enter.
            txtAmount.KeyPress += new KeyPressEventHandler(txtIntDiscount_KeyPress);
            txtCashDiscount.KeyPress += new KeyPressEventHandler(txtIntDiscount_KeyPress); txtOwnCharges.KeyPress += new KeyPressEventHandler(txtIntDiscount_KeyPress);
            txtCashDiscount.KeyPress += new KeyPressEventHandler(txtIntDiscount_KeyPress);
            // Cells change only through code, so the ledger cannot be edited by typing.
            g1.EditMode = DataGridViewEditMode.EditProgrammatically;
            
            string[] ss2;
            // A tag like "Title;TeamsInner;Team1" is split on ';'. Field 1 is the mode and field 2
            // the party to preselect. For "TeamsInner", field 0 becomes the window title and the
            // control panel is disabled, so the ledger is view-only.
            if (this.Tag.ToString().Contains("msg") || Tag.ToString().Contains("Inner"))
            {
                ss2 = this.Tag.ToString().Split(';');
                if (ss2[1].Equals("Teams") || ss2[1].Equals("TeamsInner"))
                {
                    cmbParty.Text = ss2[2] ;
                    if (ss2[1].Equals("TeamsInner"))
                    {
                        this.Text = ss2[0] ; gpbControlPanel1.Enabled = false;
                    }
                }
            }
            // g1 layout: 0 is the hidden srcId, 1 the date, 2 the particulars, 3 the debit, 4 the
            // credit and 5 the balance. Hidden column 6 holds a contra flag of 1 or 0. The PDF and
            // the loader use these indices.
            // The sentinel party above already cleared g1 to one row, which gave it a column;
            // Mono keeps that row's single cell when more columns come, so the columns start anew.
            g1.ColumnCount = 0; g1.ColumnCount = 7;
            // Column 0 holds the srcId of each row. Columns 3 and 4 are titled with the debit and
            // credit names read from the registry, and the ledger PDF reuses those titles.
            g1.Columns[0].HeaderText = "srcId"; g1.Columns[1].HeaderText = "Date"; g1.Columns[2].HeaderText = "Particulars"; g1.Columns[3].HeaderText = deb;
            g1.Columns[4].HeaderText = cre; g1.Columns[5].HeaderText = "Balance";
            g1.Columns[0].Visible = false; g1.Columns[6].Visible = false;
            // These widths are copied into g2 below, so the totals line up under the ledger
            // columns.
            g1.Columns[0].Width = g1.Columns[0].MinimumWidth; g1.Columns[1].Width = 75; g1.Columns[2].Width = 330;
            g1.Columns[3].Width = 100; g1.Columns[4].Width = 100; g1.Columns[5].Width = 100;
            g1.ReadOnly = true;
            g1.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8, FontStyle.Bold);
            g1.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            g1.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9, FontStyle.Bold);
            g1.BackgroundColor = this.BackColor;
            g1.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g1.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            g1.CellBorderStyle = DataGridViewCellBorderStyle.None;
            g1.DefaultCellStyle.SelectionBackColor = Color.Orange;
            g1.DefaultCellStyle.SelectionForeColor = Color.Yellow;
            g1.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            g1.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            g1.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            g1.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            g1.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            // g2 shows its totals in column header texts rather than rows. The loader writes the
            // balance label into column 2, the debit and credit totals into 3 and 4, and the
            // absolute balance into 5, and the ledger PDF reads them back from there.
            g2.ColumnCount = 6;
            g2.Columns[0].Visible = false; g2.Columns[1].HeaderText = "TOTAL";
            g2.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8, FontStyle.Bold);
            
            // g2's six columns take the widths of g1's first six, so each total sits under its own
            // ledger column.
            for(int i=0;i<g2.ColumnCount;i++ )
                g2.Columns[i].Width = g1.Columns[i].Width;

            // The amount headers are right-aligned like g1's amount cells, and sorting is turned
            // off so a header click cannot reorder anything.
            for (int i = 3; i <= 5; i++)
            {
                g2.Columns[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                g2.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            try
            {
                // The background image is loaded from the working folder, and DbModule.rensalin
                // picks which file. If it is missing, the exception is swallowed and the plain
                // back colour stays.
                this.BackgroundImage = System.Drawing.Image.FromFile(DbModule.rensalin == false ? "veltenex2.jpg" : "frntlogo3.jpg");
                grpMain.BackgroundImage = this.BackgroundImage;
            }
            catch (Exception ex)
            {

            }

            mainPgbar.Visible = false;
            //for Payment Request Release
            if (paymentOnApprovalOnly==true)
            {
                // With approvals on, the Apvd Upto picker and the approved-amount label stay
                // visible, and this help text explains the rule.
                lblHelp.Text = "Help: All Payments require Approval [See Payment Request]. Even if Amount is Due, cannot be disbursed without Approval";
            }
            else
            {
                // Without approvals, the search button is shown. It sits over the date picker, so
                // the date label and picker move up into the row left free by the hidden Apvd Upto
                // controls.
                btnVoucherSearch.Visible = true;
                lblApprovedUpto.Visible = false;
                dtpApprovedUpto.Visible = false;
                lblDate.Top = lblApprovedUpto.Top; dtpDate.Top = dtpApprovedUpto.Top;
                lblApproved.Visible = false;
                lblVoucherSearch.Visible = false;
            }
            
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Before closing, the main form's status item 4 and caption are restored through
        /// ParentForm. If this form has no MainForm parent, the cast fails, the exception is
        /// swallowed, and the form still closes.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                ((MainForm)this.ParentForm).statusStrip.Items[4].Text = CModule.softwareBy;
                ((MainForm)this.ParentForm).statusStrip.Items[4].ForeColor = Color.Black;
                ((MainForm)this.ParentForm).Text = DbModule.mainCaption;              
            }
            catch (Exception ex) { }
            try { this.Close(); }
            catch (Exception ex) { }
        }

        private void txtDTotal_KeyPress(object sender, KeyPressEventArgs e)
        {

        }

        private void txtCTotal_TextChanged(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// Accepts only digits, backspace (char 8) and '.'; every other key is marked handled and
        /// dropped.
        /// </summary>
        private void txtCTotal_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((!char.IsDigit(e.KeyChar)) && (e.KeyChar != 8) && (Convert.ToString(e.KeyChar) != "."))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// InitializeComponent wires both "OK [V]" and "Edit [V]" to this handler, and the sender
        /// decides between adding and editing. The order is fixed: date check, validation, optional
        /// confirm, then all lookups through cmdR, and only then the transaction on cmdW. Once the
        /// transaction is open, SqlClient refuses any command on the connection that is not
        /// enlisted in it.
        /// </summary>
        private void btnAddIssue_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200; mainPgbar.Visible = true; mainPgbar.Value = 25;
            
            // srId stays 1 and is the account id each journal pair balances against. srcId is 0
            // for a new entry and the found id for an edit.
            Int32 srId = 1, refSrcId = 0, slNo = 0; Int32 srcId = 0;
            SqlDataReader dr = null;
            string cashDisId="0";   
            string refEntryNo2, joType3Text = "0";
            // CModule.dateTimeId returns "0" when the computer date is unusable. Any other value
            // is stored in @pLmyDateId.
            string presentDate = CModule.dateTimeId();
            if (presentDate.Equals("0")) { MessageBox.Show("ERROR!! System Date is Incorrect", "Check Your Computer Date", MessageBoxButtons.OK, MessageBoxIcon.Error); return; }
            string msg = "";
            string ownChargesPaidId = "0", bankId = "0";
            bool allow = true;
            // Compares whole days between the bill date and the system date. For example, a 31 Mar
            // bill on a 1 Apr system date gives -1, which brings up three prompts. Three Yes
            // answers allow the save and also switch off the usual "Continue with Saving?" prompt.
            if ((dtpDate.Value - CModule.systemDate).Days != 0)
            {
                msg = "Your Computer Date [" + CModule.systemDate.ToShortDateString() + "] and Bill Date [" + dtpDate.Text.Replace("-", "/") + "] are Different.\nCheck, Whether Financial Year Changed [Month of March to April].";
                allow = false;
                if (MessageBox.Show(msg + "\nAre You Sure to Save?", "[Different Computer Date & Bill Date!]", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    if (MessageBox.Show(msg + "\nAre you Absolutely Sure to Save?", "[Different Computer Date & Bill Date!]", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        if (MessageBox.Show(msg + "\nAre you Firm & Absolutely Sure to Save?", "[Different Computer Date & Bill Date!]", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            allow = true;
                            askB4SavingIm = false;
                        }
            }

            // Any No in that chain leaves allow false, and the save stops here with the guidance
            // message.
            if (allow == false)
            { MessageBox.Show("Not Saved.  If Financial Year Change Required, See Registration->Regn Settings", "[Different Computer Date & Bill Date!]", MessageBoxButtons.OK, MessageBoxIcon.Error); return; }
            try
            {
                // These checks share one try with an empty catch. If a box holds text that
                // float.Parse cannot read, the remaining checks are skipped and the method carries
                // on to the confirm step.
                if (float.Parse(txtAmount.Text) == 0 && float.Parse(txtCashDiscount.Text) == 0)
                { MessageBox.Show("No Amount Given..?"); return; }
                // With approvals on, a new payment can be no more than the approved total.
                if (paymentOnApprovalOnly && sender == btnAddIssue && float.Parse(txtAmount.Text) > maxPayable)
                { MessageBox.Show("Amount is more than the Approved Amount:  " + maxPayable.ToString() + "/-"); return; }
                
                // A non-cash mode needs a reference number. The message reuses the label text with
                // its "*" removed, giving " Chq/DD/Ref# Missing?".
                if (cmbPaymentMode.Text != "CASH" && txtTransactionNo.Text.Equals(""))
                { MessageBox.Show(lblTransactionNo.Text.Replace("*", "") + " Missing?"); return; }
                // Adding with Auto ticked, or editing, needs a number in the box; an auto add
                // replaces it with a fresh number just before writing.
                if ((sender == btnAddIssue && chkAuto.Checked == true && txtEntryNo.Text.Equals("")) || (sender == btnEditIssue && txtEntryNo.Text.Equals("")))
                { MessageBox.Show("Voucher No?"); return; }


            }
            catch (Exception exd)
            { }
            // The optional confirm prompt takes its title from the mode: team or supplier.
            if (askB4SavingIm == true)
            {
                msg = this.Tag.ToString().Contains("Teams") ? "Payment to Team" : "Payment to Supplier/Creditor";
                if (MessageBox.Show("Continue with Saving?", msg, MessageBoxButtons.YesNo) == DialogResult.No)
                    return;
            }
            // Nothing is written unless the party text and the entry number are both non-empty.
            if (cmbParty.Text != "" && !txtEntryNo.Text.Equals(""))
            {
                try
                {
                    
                    // Single quotes in the party name are doubled so it fits inside the SQL string
                    // literal; "A'B" becomes 'A''B'.
                    refSrcId = Int32.Parse(DbModule.getSingleFieldT("accounts", "accId", "account='" + cmbParty.Text.Replace("'", "''") + "'"));
                    // Registry ids for the discount-received and bank-charges-paid accounts, which
                    // are used as counter accounts in the journal pairs below.
                    cashDisId = DbModule.getSingleFieldT("registryTable", "entryvalue", "fentry='discountRcvdId'");
                    ownChargesPaidId = DbModule.getSingleFieldT("registryTable", "entryvalue", "fentry='bankChargesPaidId'");
                    if (Tag.ToString().Contains("Teams"))
                    {
                        joType3Text = DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='servicePaidId'");
                        DbModule.getSingleFieldT("accounts", "account", "accId=" + joType3Text);
                    }

                    mainPgbar.Value = 100;

                    // For non-cash payments, the company bank account id is looked up. The
                    // payment-mode lookup acts as validation: an unknown mode returns null,
                    // ToString throws, and the catch below shows the error and returns before any
                    // write.
                    if (cmbPaymentMode.Text != "CASH")
                    {
                        bankId = DbModule.getSingleFieldT("accounts", "accId", "account='" + cmbBank.Text.Replace("'", "''") + "'");
                        cmdR.CommandText = "select_paymentModeId_paymentMode";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pPaymentMode", SqlDbType.VarChar).Value = cmbPaymentMode.Text;
                        Int32.Parse(cmdR.ExecuteScalar().ToString());                       
                    }

                    // Serial numbers continue the day's sequence. If the highest serial on the
                    // bill date is 7, the main row gets 8 and every further row increments first,
                    // so a discount pair gets 9 and 10.
                    cmdR.CommandText = "max_slNo_on_tranDate";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = dtpDate.Value.ToLongDateString();
                    slNo = Int32.Parse(cmdR.ExecuteScalar().ToString()) + 1;

                    // An auto add takes the next voucher number again just before saving. The
                    // counter itself is advanced inside the transaction further down, so a
                    // rollback leaves it unchanged.
                    if (sender == btnAddIssue && chkAuto.Checked == true)
                        txtEntryNo.Text = DbModule.getEntryNo("VoucherNo", 1);
                    else if (sender == btnEditIssue)
                    {
                        // An edit finds the saved srcId by "Vr No: " plus the number, with the
                        // party on the debit side and "CASH" on the credit and other sides. If no
                        // row matches, srcId stays 0, and the edit is refused before the
                        // transaction starts.
                        cmdR.CommandText = "get_journal_details_on_entryNo_debit_credit_account";
                        cmdR.Parameters.Clear(); cmdR.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = "Vr No: " + txtEntryNo.Text.Trim();
                        cmdR.Parameters.Add("@pDebitAccont", SqlDbType.VarChar).Value = cmbParty.Text;
                        cmdR.Parameters.Add("@pCreditAccont", SqlDbType.VarChar).Value = "CASH";
                        cmdR.Parameters.Add("@pOtherAccont", SqlDbType.VarChar).Value = "CASH";
                        dr = cmdR.ExecuteReader();
                        if (dr.Read())
                            srcId = Int32.Parse(dr["srcId"].ToString());
                        dr.Close();
                        if (srcId == 0)
                        {
                            msg = " OR it does'nt belong to " + cmbParty.Text;
                            MessageBox.Show("Invalid " + lblEntryNo.Text.Replace("*", "") + " " + txtEntryNo.Text + msg, "Invalid Entry!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }


                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message.ToString());
                    return;
                }

                // The transaction is set only on cmdW, so every statement from here to Commit goes
                // through cmdW.
                SqlTransaction trans = DbModule.con.BeginTransaction();
                cmdW.Transaction = trans;
                try
                {
                    // An edit first deletes the entry's journal rows and then writes them again
                    // under the same srcId. A rollback restores the deleted rows along with
                    // everything else.
                    if (sender == btnEditIssue)
                    {
                        cmdW.CommandText = "delete_payment_to_debtor_creditor_journal_entries_only"; cmdW.Parameters.Clear();
                        cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId; cmdW.ExecuteNonQuery();
                    }
                    // add_edit_sources returns the source id: a new id when srcId is 0, or the id
                    // passed in for an edit. Every journal and non-cash row below is tied to that
                    // id.
                    cmdW.CommandText = "add_edit_sources";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                    cmdW.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = "Vr No: " + txtEntryNo.Text.Trim();
                    cmdW.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = dtpDate.Value.ToLongDateString();
                    cmdW.Parameters.Add("@pLocationId", SqlDbType.Int).Value = DbModule.loginLocationId;
                    srcId = Int32.Parse(cmdW.ExecuteScalar().ToString());
                    
                    // The duplicate check runs after the source row is written. A "Y" rolls back
                    // the whole transaction, edit deletions included, and tells the user to untick
                    // Auto and type a number.
                    cmdW.CommandText = "check_duplicate_entryNo_in_sources"; cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = "Vr No: " + txtEntryNo.Text.Trim();
                    refEntryNo2 = cmdW.ExecuteScalar().ToString();
                    if (refEntryNo2.Equals("Y"))
                    {
                        trans.Rollback();
                        msg = "Duplicate " + lblEntryNo.Text.Replace("*", "") + " " + txtEntryNo.Text.Trim();
                        MessageBox.Show(msg + " [Solution: Type a Ref#, and Remove Tick against Auto]", "Duplicate Entry!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    // The journal parameter list is built once. Each row below only sets positions
                    // 1 (debit), 2 (credit), 4 (amount), 5 (serial) and 8 (other account), so any
                    // value not set again carries over from the previous row.
                    cmdW.CommandText = "add_edit_journal";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pJournalId", SqlDbType.Int).Value = 0;
                    cmdW.Parameters.Add("@pDebitAccId", SqlDbType.Int);//1
                    cmdW.Parameters.Add("@pCreditAccId", SqlDbType.Int);//2
                    cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                    cmdW.Parameters.Add("@pAmount", SqlDbType.Float);//4
                    cmdW.Parameters.Add("@pSlNo", SqlDbType.Int);//5
                    cmdW.Parameters.Add("@pUsarId", SqlDbType.Int).Value = DbModule.loginUserId;
                    cmdW.Parameters.Add("@pLocationId", SqlDbType.Int).Value = DbModule.loginLocationId;
                    cmdW.Parameters.Add("@pOtherAccId", SqlDbType.Int);//8
                    cmdW.Parameters.Add("@pLmyDateId", SqlDbType.Int).Value = presentDate;
                    cmdW.Parameters.Add("@pFirmId", SqlDbType.SmallInt).Value = 0;
                    cmdW.Parameters.Add("@pSubFirmId", SqlDbType.SmallInt).Value = 0;

                    // The main row debits the party and credits account srId, with srId as the
                    // other account. An amount of 1000 gives a single 1000 row with the first
                    // serial.
                    if (float.Parse(txtAmount.Text)!=0)
                    {
                        cmdW.Parameters[1].Value = refSrcId;
                        cmdW.Parameters[2].Value = srId;
                        cmdW.Parameters[4].Value = txtAmount.Text;
                        cmdW.Parameters[5].Value = slNo;
                        cmdW.Parameters[8].Value = srId;
                        cmdW.ExecuteNonQuery();
                        mainPgbar.Value = 150;
                    }

                    // The discount is written as two rows with the same amount: party to srId with
                    // the discount account as other, then srId to the discount account with the
                    // party as other. Serials rise by one before each row.
                    if (float.Parse(txtCashDiscount.Text) != 0)
                    {
                        cmdW.Parameters[1].Value = refSrcId;
                        cmdW.Parameters[2].Value = srId;
                        slNo++;
                        cmdW.Parameters[4].Value = txtCashDiscount.Text;
                        cmdW.Parameters[5].Value = slNo;
                        cmdW.Parameters[8].Value = cashDisId;
                        cmdW.ExecuteNonQuery();
                        cmdW.Parameters[1].Value = srId;
                        cmdW.Parameters[2].Value = cashDisId;
                        slNo++;
                        cmdW.Parameters[5].Value = slNo;
                        cmdW.Parameters[8].Value = refSrcId;
                        cmdW.ExecuteNonQuery();
                    }

                    // Bank charges are written only for non-cash modes. Own charges pair the
                    // charges account with the company bank, and party charges pair the same
                    // account with the party, each as two rows that reuse the charge amount.
                    if (cmbPaymentMode.Text != "CASH")
                    {
                        if (float.Parse(txtOwnCharges.Text) != 0)
                        {
                            cmdW.Parameters[1].Value = ownChargesPaidId;
                            cmdW.Parameters[2].Value = srId;
                            slNo++;
                            cmdW.Parameters[4].Value = txtOwnCharges.Text;
                            cmdW.Parameters[5].Value = slNo;
                            cmdW.Parameters[8].Value = bankId;
                            cmdW.ExecuteScalar().ToString();
                            cmdW.Parameters[1].Value = srId;
                            cmdW.Parameters[2].Value = bankId;
                            slNo++;
                            cmdW.Parameters[5].Value = slNo;
                            cmdW.Parameters[8].Value = ownChargesPaidId;
                            cmdW.ExecuteNonQuery();
                        }

                        if (float.Parse(txtPartyCharges.Text) != 0)
                        {
                            cmdW.Parameters[1].Value = ownChargesPaidId;
                            cmdW.Parameters[2].Value = srId;
                            slNo++;
                            cmdW.Parameters[4].Value = txtPartyCharges.Text;
                            cmdW.Parameters[5].Value = slNo;
                            cmdW.Parameters[8].Value = refSrcId;
                            cmdW.ExecuteScalar().ToString();
                            cmdW.Parameters[1].Value = srId;
                            cmdW.Parameters[2].Value = refSrcId;
                            slNo++;
                            cmdW.Parameters[5].Value = slNo;
                            cmdW.Parameters[8].Value = ownChargesPaidId;
                            cmdW.ExecuteNonQuery();
                        }

                        // One non-cash row per payment stores the reference, mode, cheque date,
                        // bank, amounts and remarks under the new srcId. The type letter "T" for
                        // teams or "U" otherwise is the key the search uses to read it back.
                        // Status is "C" when Cashed is ticked, else "P"; empty remarks are stored
                        // as "NA".
                        cmdW.CommandText = "add_edit_nonCashSources";
                        cmdW.Parameters.Clear();
                        cmdW.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = txtTransactionNo.Text.Trim();
                        cmdW.Parameters.Add("@pPaymentMode", SqlDbType.VarChar).Value = cmbPaymentMode.Text;
                        cmdW.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = dtpDate.Value.ToLongDateString();
                        cmdW.Parameters.Add("@pParentSrcId", SqlDbType.Int).Value = srcId;
                        cmdW.Parameters.Add("@pType", SqlDbType.Char).Value = Tag.ToString().Contains("Team") ? "T" : "U";
                        cmdW.Parameters.Add("@pCheckOrDdDate", SqlDbType.SmallDateTime).Value = dtpChequeDate.Value.ToLongDateString();
                        cmdW.Parameters.Add("@pBank", SqlDbType.VarChar).Value = cmbBank.Text;
                        cmdW.Parameters.Add("@pAmount", SqlDbType.Float).Value = txtAmount.Text;
                        cmdW.Parameters.Add("@pOwnCharges", SqlDbType.Float).Value = txtOwnCharges.Text.Equals("") ? "0" : txtOwnCharges.Text;
                        cmdW.Parameters.Add("@pAccId", SqlDbType.Int).Value = refSrcId;
                        cmdW.Parameters.Add("@pStatusDate", SqlDbType.SmallDateTime).Value = dtpDate.Value.ToLongDateString();
                        cmdW.Parameters.Add("@pStatus", SqlDbType.Char).Value = chkCashed.Checked ? "C" : "P";
                        cmdW.Parameters.Add("@pLocationId", SqlDbType.Int).Value = DbModule.loginLocationId;
                        cmdW.Parameters.Add("@pPartyCharges", SqlDbType.Float).Value = txtPartyCharges.Text.Equals("") ? "0" : txtPartyCharges.Text;
                        cmdW.Parameters.Add("@pRemarks", SqlDbType.VarChar).Value = txtRemarks.Text.Equals("") ? "NA" : txtRemarks.Text;
                        cmdW.Parameters.Add("@pLmyUserId", SqlDbType.Int).Value = DbModule.loginUserId;
                        cmdW.Parameters.Add("@pLmyDateId", SqlDbType.Int).Value = presentDate;
                        cmdW.Parameters.Add("@pAdd", SqlDbType.Char).Value = sender == btnAddIssue ? "Y" : "N";
                        cmdW.ExecuteNonQuery();
                        mainPgbar.Value = 175;
                    }
                    //script to update status ->>receiptAvailed, if paymentonApprovalof==true AND PR Released...
                    if (paymentOnApprovalOnly == true)
                    {
                        // With approvals on, the party's "GM Approved" requests up to the Apvd
                        // Upto date are marked "Availed" and linked to this srcId, inside the same
                        // transaction.
                        cmdW.CommandText = "update_paymentRequestMaster_status_on_avail"; cmdW.Parameters.Clear();
                        cmdW.Parameters.Add("@pAccId", SqlDbType.Int).Value = refSrcId;
                        cmdW.Parameters.Add("@pGmApvdStatus", SqlDbType.Char).Value = "GM Approved";
                        cmdW.Parameters.Add("@pStatus", SqlDbType.Char).Value = "Availed";
                        cmdW.Parameters.Add("@pApprovedDate", SqlDbType.SmallDateTime).Value = dtpApprovedUpto.Value.ToLongDateString();
                        cmdW.Parameters.Add("@pJournalSrcId ", SqlDbType.Int).Value = srcId;
                        cmdW.ExecuteNonQuery(); 
                    }

                    if (sender == btnAddIssue && chkAuto.Checked == true)
                    {
                        // The voucher counter for location 1 is set to the number just used, but
                        // only for auto-numbered adds; typed numbers and edits leave it alone.
                        cmdW.CommandText = "update_entryNo_on_locationId";
                        cmdW.Parameters.Clear();
                        cmdW.Parameters.Add("@pFEntry", SqlDbType.VarChar).Value = "voucherNo";
                        cmdW.Parameters.Add("@pEntryValue", SqlDbType.VarChar).Value = txtEntryNo.Text.Trim();
                        cmdW.Parameters.Add("@pLocationId", SqlDbType.Int).Value = 1;
                        cmdW.ExecuteNonQuery();
                    }
                    // After the commit, the order matters. The optional print runs while the
                    // fields still hold the saved values, then clearControls empties them, and the
                    // ledger reload shows the new entry for the party, which clearing does not
                    // change.
                    trans.Commit();
                    mainPgbar.Visible = false;

                    MessageBox.Show("OK..");
                    if (chk1.Checked == true) btnPrint_Click_1(sender, e);
                    clearControls(true, true);
                    cmbSupplier_SelectedIndexChanged(sender, e);                    
                }
                catch (Exception ex)
                {
                    // Every write is undone. An exception text containing "UQ__nonCash" is
                    // reported as a duplicate reference number; any other error shows its message.
                    trans.Rollback();
                    if (ex.ToString().Contains("UQ__nonCash"))
                        MessageBox.Show("Duplicate " + lblTransactionNo.Text.Replace("*", "") + " " + txtTransactionNo.Text, "Duplicate Entry!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    else
                        MessageBox.Show(ex.Message.ToString());

                }
            }
        }

        /// <summary>
        /// Builds the Grand Total from the four boxes, counting empty boxes as 0. Suppliers and
        /// teams add both charges; customers add only party charges; the cash discount is never
        /// added. With amount 1000, own 15 and party 10 and three decimals, that gives "1025.000"
        /// or "1010.000". If a value cannot be parsed, the total stays as it was.
        /// </summary>
        private void findTotals()
        {
            float ownCharges = 0, partyCharges = 0, amount = 0, cashdiscount = 0, fTotal = 0;
            try
            {
                if (txtAmount.Text != "")
                    amount = float.Parse(txtAmount.Text);
                if (txtCashDiscount.Text != "")
                    cashdiscount = float.Parse(txtCashDiscount.Text );
                if (txtOwnCharges.Text != "")
                    ownCharges = float.Parse(txtOwnCharges.Text);
                if (txtPartyCharges.Text != "")
                    partyCharges = float.Parse(txtPartyCharges.Text);
                if (!Tag.ToString().Contains("cust"))
                    fTotal = amount + ownCharges + partyCharges;
                else
                    fTotal = amount  + partyCharges;

                txtGrandTotal.Text = string.Format(fmtStr, fTotal);
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Turns each typed character to upper case before the box receives it.
        /// </summary>
        private void txtTransactionNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.KeyChar = Char.Parse(e.KeyChar.ToString().ToUpper());
        }

        private void txtBalance_KeyPress(object sender, KeyPressEventArgs e)
        {

        }

        private void showItems(int patientId, int crId)
        {
         
        }

        private void txtDiscount_KeyPress(object sender, KeyPressEventArgs e)
        {

        }

        private void txtDiscount_Leave(object sender, EventArgs e)
        {

        }

        private void printReciept()
        {
          
        }

        private int fillPatientDetails(int patientId, string ipNo)
        {
            int prevBalAmount = 0;
            return prevBalAmount;
        }

        /// <summary>
        /// clearControls(details, refNo) resets the form after a save or delete. The first flag
        /// clears the amounts, reference, remarks and ledger and sets the mode back to CASH; the
        /// second fetches the next number for the mode. In both cases Add is enabled and Edit,
        /// Remove and Print are disabled until a search succeeds. The party and the dates stay as
        /// they are.
        /// </summary>
        private void clearControls(bool clearPaymentDetails, bool clearRefNo)
        {
            try
            {
                if (clearPaymentDetails == true)
                {
                    
                    txtCashDiscount.Text = "0.00";txtAmount.Text = "0.00";txtTransactionNo.Text = "";txtOwnCharges.Text = "0.00";
                    txtPartyCharges.Text = "0.00"; txtGrandTotal.Text = "0.00";
                    // The grid allows adding rows, so its last row is the empty new-row. A
                    // RowCount of 1 leaves only that row, which is why the loops here stop at
                    // RowCount - 1.
                    g1.RowCount = 1;
                    cmbPaymentMode.Text = "CASH"; txtRemarks.Text = "";
                }

                if (clearRefNo == true)
                {
                    oldEntryNo = "";
                    if (Tag.ToString().Contains("Teams") || Tag.ToString().Contains("sup"))
                        txtEntryNo.Text = DbModule.getEntryNo("VoucherNo", 1);
                    else if (Tag.ToString().Contains("cust"))
                        txtEntryNo.Text = DbModule.getEntryNo("receiptNo", 1);
                }

                if (Tag.ToString().Contains("cust") == false)
                {
                    btnAddIssue.Enabled = true; btnEditIssue.Enabled = false; btnRemoveIssue.Enabled = false;
                }
                else
                {
                    btnReceiptAdd.Enabled = true; btnReceiptEdit.Enabled = false; btnReceiptRemove.Enabled = false;
                }
                    
                btnPrint.Enabled = false;
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Formats the amount with fmtStr when the box loses focus, writing a zero in the current
        /// format when it is empty.
        /// </summary>
        private void txtPaid_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtAmount.Text != "")
                    txtAmount.Text = string.Format(fmtStr, float.Parse(txtAmount.Text));
                else
                    txtAmount.Text = string.Format(fmtStr, 0);
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Both remove buttons use this handler. It deletes the entry whose srcId the last search
        /// stored. That id is 0 until a search succeeds; only a successful search enables Remove,
        /// and clearControls disables it again.
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            Int32 srId = srcIdFound;
            
            try
            {
                // The same amount and reference checks as saving. A parse failure is swallowed and
                // the method goes on to the confirmations.
                if (float.Parse(txtAmount.Text) == 0 && float.Parse(txtCashDiscount.Text) == 0)
                { MessageBox.Show("No Amount Given..?"); return; }
                if (cmbPaymentMode.Text != "CASH" && txtTransactionNo.Text.Equals(""))
                { MessageBox.Show("Transaction No?"); return; }

            }
            catch (Exception exd)
            { }

            if (cmbParty.Text != "" && !txtEntryNo.Text.Equals(""))
            {
                // Two Yes answers are needed. A failure inside the delete is swallowed with no
                // message, and the form stays as it was.
                if (MessageBox.Show("Delete Payment Entry?" + txtEntryNo.Text, cmbParty.Text, MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    if (MessageBox.Show("Continue, Are you sure?", txtEntryNo.Text, MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        try
                        {                         
                            cmdW.CommandText = "delete_payment_to_supplier";
                            cmdW.Parameters.Clear();
                            cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srId;
                            cmdW.ExecuteNonQuery();
                            MessageBox.Show("Ok, deleted");
                            clearControls(true, true);
                            cmbSupplier_SelectedIndexChanged(sender, e);
                        }
                        catch (Exception ex) { }
                    }
                }

            }

        }

        /// <summary>
        /// Enter (char 13) moves focus from amount to discount and from discount to payment mode.
        /// Enter is not a digit, so it is also marked handled. After that the filter keeps digits,
        /// backspace and a single '.': with "12.5" in the box, another '.' is dropped.
        /// </summary>
        private void txtIntDiscount_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox tb = (TextBox)sender;
            if (e.KeyChar == 13)
            {
                if (sender == txtAmount) txtCashDiscount.Focus();
                if (sender == txtCashDiscount) cmbPaymentMode.Focus();
            }

            if ((!char.IsDigit(e.KeyChar)) && (e.KeyChar != 8) && (Convert.ToString(e.KeyChar) != "."))
            {
                e.Handled = true; return;
            }
            else if (tb.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".")
            {
                e.Handled = true; return;
            }
        }

        /// <summary>
        /// Formats a box with fmtStr unless it is empty or holds only "."; for the amount box, the
        /// formatted text is also copied into Grand Total.
        /// </summary>
        private void txtIntDiscount_Leave(object sender, EventArgs e)
        {
            TextBox tb = (TextBox)sender;
            if (tb.Text != "" && tb.Text != ".")
            {
                tb.Text = string.Format(fmtStr, float.Parse(tb.Text));
                if (sender == txtAmount)
                    txtGrandTotal.Text = txtAmount.Text;
            }
        }

        private void btnSearchPayment_Click(object sender, EventArgs e)
        {
          
        }

        /// <summary>
        /// Rebuilds the ledger for the selected party. It runs when the party changes, when the
        /// From date or Apvd Upto picker loses focus, and after each save or delete. Steps: opening
        /// balance row, one row per journal entry, totals in g2, then the team work list, then the
        /// approved limit. An error in the ledger part is swallowed and can leave the grid partly
        /// filled; the approval step still runs.
        /// </summary>
        private void cmbSupplier_SelectedIndexChanged(object sender, EventArgs e)
        {
            int supAccId = 0;
            Int32 sn = 0, pId, pId2, srId, busiAccId = 1; Int32 amntFr = 0, amntTo = 0;
            SqlDataReader dr = null; DataGridViewRow r;
            SqlDataAdapter da = new SqlDataAdapter(); DataSet ds = new DataSet(); DataTable dtParent; DataRow drParent;
            decimal drAmt = 0, crAmt = 0, srcAmt=0, amnt;
            string str2, prtculrs, refEntryNo;
            Int32 custDocDaysTop = 0;

            System.Globalization.CultureInfo cultureInfo = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Globalization.TextInfo textInfo = cultureInfo.TextInfo;

            SqlDataAdapter da3 = new SqlDataAdapter();
            DataSet ds3 = new DataSet();
            try
            {
                // The grid is reset first, so choosing the sentinel leaves an empty ledger.
                g1.RowCount = 1;
                if (!cmbParty.Text.Equals("-Select One-"))
                {                    
                    // Teams are looked up in the teams table and everyone else in the customers
                    // table, both by name with quotes doubled. The result is the account id used
                    // by every query below.
                    if (Tag.ToString().Contains("Teams"))
                        supAccId = Int32.Parse(DbModule.getSingleFieldT("teams", "accId", "teamName='" + cmbParty.Text.Replace("'", "''") + "'"));
                    else
                        supAccId = Int32.Parse(DbModule.getSingleFieldT("customers", "accId", "customer='" + cmbParty.Text.Replace("'", "''") + "'"));

                    try
                    {

                        // The opening balance is taken as of the From date. A positive balance
                        // becomes a "To" row in the debit column, and zero or less becomes a "By"
                        // row in the credit column. +250 gives debit 250.000 and starts drAmt at
                        // 250; -250 gives credit 250.000 and starts crAmt at 250.
                        decimal openingBalance = DbModule.getOpeningBalance(supAccId, dtpFromDate.Value.ToLongDateString(), 1, 0, 0);
                        // Raising RowCount turns the old new-row into a real row and adds a fresh
                        // new-row after it, so the opening row is Rows[0] and journal row sn goes
                        // into Rows[sn + 1].
                        g1.RowCount = g1.RowCount + 1;
                        r = g1.Rows[sn];
                        r.Cells[0].Value = 0;
                        str2 = (openingBalance > 0) ? "To" : "By";
                        r.Cells[2].Value = str2 + " Op Balance..";
                        r.Cells[1].Value = CModule.ddmmyy(dtpFromDate.Value.ToShortDateString());
                        if (openingBalance > 0)
                        {
                            r.Cells[3].Value = string.Format(fmtStr, Math.Abs(openingBalance));
                            r.Cells[4].Value = "0.00";
                            drAmt = openingBalance;
                        }
                        else
                        {
                            r.Cells[3].Value = "0.00";
                            crAmt = Math.Abs(openingBalance);
                            r.Cells[4].Value = string.Format(fmtStr, Math.Abs(openingBalance));
                        }
                        
                        cmdR.CommandText = "select_journalEntries_on_accId_fromdate";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pAccId", SqlDbType.SmallInt).Value = supAccId;
                        cmdR.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = dtpFromDate.Value.ToLongDateString();
                        da.SelectCommand = cmdR;
                        da.Fill(ds);
                        dtParent = ds.Tables[0];
                        sn = 0;
                        // Each journal row lands in the debit column when the party is its debit
                        // account and in the credit column otherwise, and its amount is added to
                        // drAmt or crAmt.
                        for (; sn < dtParent.Rows.Count; sn++)
                        {
                            drParent = dtParent.Rows[sn];
                            g1.RowCount = g1.RowCount + 1;
                            r = g1.Rows[sn + 1];
                            custDocDaysTop = 0;amntFr = 0; amntTo = 0;
                            str2 = "";
                            srId = Int32.Parse(drParent["srcId"].ToString());
                            r.Cells[1].Value = CModule.ddmmyy(drParent["date"].ToString());
                            refEntryNo = drParent["entryNo"].ToString();
                            pId = Int32.Parse(drParent["debitAccId"].ToString());
                            pId2 = Int32.Parse(drParent["creditAccId"].ToString());
                            amnt = decimal.Parse(drParent["amount"].ToString());
                            r.Cells[3].Value = "0.00"; r.Cells[4].Value = "0.00";
                            r.Cells[0].Value = srId;
                            
                            if (pId == supAccId)
                            {
                                // Only the values of cmdJ's fixed parameters change here. Flag "Y"
                                // asks for the credit-side account behind a debit to the party,
                                // and "N" asks for the debit side behind a credit. The reader is
                                // closed before the next row, because the connection allows one
                                // open reader.
                                cmdJ.Parameters[0].Value = busiAccId; cmdJ.Parameters[1].Value = srId; cmdJ.Parameters[2].Value = amnt;
                                cmdJ.Parameters[3].Value = "Y";
                                dr = cmdJ.ExecuteReader();
                                if (dr.Read())
                                {
                                    amntTo = Int32.Parse(dr["actualCreditAccId"].ToString());
                                    str2 = "To " + dr["account"].ToString();
                                }
                                dr.Close();
                                // When no counter account comes back, the row is labelled as cash.
                                if (amntTo > 0)
                                    r.Cells[6].Value = (amntTo == custDocDaysTop) ? 1 : 0;//contra=1,other=0
                                else
                                    str2 = "To Cash";
                                
                                r.Cells[2].Value = textInfo.ToTitleCase(str2.ToLower());
                                r.Cells[3].Value = string.Format(fmtStr,amnt);
                                drAmt = drAmt + amnt;                               
                            }
                            else
                            {
                                cmdJ.Parameters[0].Value = busiAccId; cmdJ.Parameters[1].Value = srId; cmdJ.Parameters[2].Value = amnt;
                                cmdJ.Parameters[3].Value = "N";
                                dr = cmdJ.ExecuteReader();
                                if (dr.Read())
                                {
                                    amntFr = Int32.Parse(dr["actualDebitAccId"].ToString());
                                    str2 = "By " + dr["account"].ToString();
                                }
                                dr.Close();
                                if (amntFr > 0)
                                    r.Cells[6].Value = (amntTo == custDocDaysTop)?1:0;//contra=1,other=0
                                else
                                    str2 = "By Cash";
                                
                                // Credit rows put the amount in the credit column and leave the
                                // debit column at the "0.00" set earlier.
                                r.Cells[4].Value = string.Format(fmtStr,amnt);
                                crAmt = crAmt + amnt;                                                                 
                            }
                                                        
                            // The particulars are lower-cased and title-cased, then the entry
                            // number is appended unchanged: an account "SALES RETURN" on entry "Vr
                            // No: 12" gives "To Sales Return [Vr No: 12]".
                            r.Cells[2].Value = textInfo.ToTitleCase(str2.ToLower()) + " [" + refEntryNo + "]";
                        }

                        // The balance is debits minus credits, and a negative result is labelled
                        // Payable. Debits 250 and credits 1000 give -750, shown as "Balance
                        // Payable" and "750.00". These headers always use two decimals, whatever
                        // fmtStr says.
                        srcAmt = drAmt-crAmt;
                        g2.Columns[2].HeaderText = "Balance " + ((srcAmt< 0) ? "Payable" : "Receivable");
                        g2.Columns[3].HeaderText = drAmt.ToString("#,##0.00");
                        g2.Columns[4].HeaderText = crAmt.ToString("#,##0.00");
                        g2.Columns[5].HeaderText = Math.Abs(srcAmt).ToString("#,##0.00");
                        g2.Invalidate(); // Mono repaints changed header texts only when told

                        // In team mode, the hidden g3 is bound to the team's work list from the
                        // From date. btnWorkInProgress_Click prints from g3, so that report has
                        // data only in this mode.
                        if (Tag.ToString().Contains("Teams"))
                        {
                            cmdR.CommandText = "select_workInProgress_on_TeamName";
                            cmdR.Parameters.Clear();
                            cmdR.Parameters.Add("@pTeamName", SqlDbType.VarChar, 50).Value = cmbParty.Text;
                            cmdR.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = dtpFromDate.Value.ToLongDateString();
                            cmdR.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = fmtStr == "{0:0.00}" ? 2 : 3;
                            da3.SelectCommand = cmdR;
                            da3.Fill(ds3);
                            g3.DataSource = ds3.Tables[0];
                        }
                    }
                    catch (Exception ex) { }
                    // maxPayable and the request list are rebuilt on each load, so the limit
                    // follows the current party and Apvd Upto date.
                    maxPayable = 0;prtculrs = "";Int32 sn2 = 0;
                    if (paymentOnApprovalOnly == true)
                    {
                        try
                        {
                            // Sums the party's "GM Approved" requests up to the Apvd Upto date.
                            // Two requests of 300 and 200 give maxPayable 500 and details text "1.
                            // <no>  300    2. <no>  200    ". The total is also put in the amount
                            // box and shown as "Approved Amount:  500/-".
                            cmdR.CommandText = "get_passed_payments_on_accId_approvedDate";
                            cmdR.Parameters.Clear();
                            cmdR.Parameters.Add("@pAccId", SqlDbType.SmallInt).Value = supAccId;
                            cmdR.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = fmtStr == "{0:0.00}" ? 2 : 3;
                            cmdR.Parameters.Add("@pStatus", SqlDbType.Char).Value = "GM Approved";
                            cmdR.Parameters.Add("@pApprovedDate", SqlDbType.SmallDateTime).Value = dtpApprovedUpto.Value.ToLongDateString();
                            dr = cmdR.ExecuteReader();
                            while (dr.Read())
                            {
                                sn2++;
                                maxPayable = maxPayable + float.Parse(dr["amount"].ToString());
                                prtculrs = prtculrs + sn2.ToString() + ". " + dr["entryNo"].ToString() + "  " + dr["amount"].ToString() + "    ";
                            }
                            dr.Close();
                            lblDetails.Text = prtculrs;
                            txtAmount.Text = maxPayable.ToString();
                            lblApproved.Text = "Approved Amount:  " + maxPayable.ToString() + "/-";

                        }
                        catch (Exception ex) { }
                    }
                }
            }
            catch (Exception ex) { }
            
        }

        /// <summary>
        /// Returns the text after the first ':' in the string; "Vr No: 12" gives " 12", leading
        /// space included. Without a colon, the loop reaches j equal to Length, Substring throws,
        /// the catch swallows it, and "" is returned; a null argument also returns "".
        /// </summary>
        private string getEntryNoFromParticulars(string particulars)
        {
            string sRet = ""; int j = 0;
            try
            {
                for (j = 0; j <= (particulars.Length); j++)
                {
                    if (particulars.Substring(j, 1) == ":")
                        break;
                }
                if (j > particulars.Length)
                    sRet = "";
                else
                    sRet = particulars.Substring(j + 1);
            }
            catch (Exception ex)
            { }
            return sRet;
        }

        /// <summary>
        /// Recomputes the grand total through findTotals.
        /// </summary>
        private void txtCashDiscount_Leave(object sender, EventArgs e)
        {
            findTotals();
        }

        private void txtBankCharges1_Leave(object sender, EventArgs e)
        {
            findTotals();
        }

        private void txtBankCharges2_TextChanged(object sender, EventArgs e)
        {
            findTotals();
        }

        /// <summary>
        /// Writes the personal ledger PDF from what is on screen: a heading table, a four-column
        /// table of g1 rows (date, particulars, debit, credit), and a closing balance line taken
        /// from g2's header texts. The file is printingMedia + "PersonalLedger.pdf", overwritten
        /// each time and then opened.
        /// </summary>
        private void btnPdf_Click(object sender, EventArgs e)
        {
            int i = 0, j = 0; DataGridViewRow r;
            string documentFilePath = ""; string cName = "", cName2 = "", cName3 = "";
            string c1 = "Name of Team - ", c2 = "";
            // The party caption reads "Name of Team - ", "Supplier/Creditor - " or
            // "Customer/Debtor - " depending on the tag.
            if (!Tag.ToString().Contains("Teams")) c1 = Tag.ToString().Contains("sup") ? "Supplier/Creditor - " : "Customer/Debtor - ";
            string rName = "[Personal Ledger]";
            string reportContentBold = "0"; int reportContentSize = 0;
            // A4 page with margins of 50 on the left, right and top and 35 at the bottom, in
            // points.
            Document document = new Document(PageSize.A4, 50, 50, 50, 35);
            string gFonts = "Courier-Bold";
            Font h1 = FontFactory.GetFont(gFonts, 20, iTextSharp.text.Font.BOLD);
            Font h1Border = FontFactory.GetFont(gFonts, 0);

            Font h2 = FontFactory.GetFont(gFonts, 15, iTextSharp.text.Font.BOLD);
            Font h2H = FontFactory.GetFont(gFonts, 10, iTextSharp.text.Font.NORMAL);

            Font h3 = FontFactory.GetFont(gFonts, 10, iTextSharp.text.Font.BOLD);
            Font h4 = FontFactory.GetFont(gFonts, 12, iTextSharp.text.Font.BOLD);
            Font h5 = FontFactory.GetFont(gFonts, 9, iTextSharp.text.Font.NORMAL);

            try
            {
                cName = DbModule.getSingleFieldT("companyTable", "entryValue", "fentry='companyName'");
                cName2 = DbModule.getSingleFieldT("companyTable", "entryValue", "fentry='secondLine'");                
                documentFilePath = System.Configuration.ConfigurationManager.AppSettings["printingMedia"];
                // The body font's size and weight come from the registry: reportContentBold "1"
                // means bold. If the size value is not a number, the outer catch shows the
                // exception.
                reportContentBold = DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='reportContentBold'");
                reportContentSize = Int32.Parse(DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='reportContentSize'"));
                if (reportContentBold.Equals("1"))
                    h5 = FontFactory.GetFont(gFonts, reportContentSize, iTextSharp.text.Font.BOLD);
                else
                    h5 = FontFactory.GetFont(gFonts, reportContentSize, iTextSharp.text.Font.NORMAL);

                FileStream pdfFile = null;
                try
                {

                    // FileMode.Create replaces any earlier report. If opening the file fails, the
                    // user sees a message, where an error text containing "privilege" gets the
                    // advice to avoid system drives, and no PDF is written.
                    PdfWriter wri = PdfWriter.GetInstance(document, pdfFile = new FileStream(documentFilePath + "PersonalLedger" + ".pdf", FileMode.Create));
                    // The header and footer handler is attached before Open, so it sees every page
                    // of the document.
                    TwoColumnHeaderFooter PageEventHandler = new TwoColumnHeaderFooter();
                    wri.PageEvent = PageEventHandler;
                    document.Open();
                }
                catch (Exception ex)
                {
                    c2 = "Avoid C Drive/CD Drive as Printing Media..[See Printer Settings->Printing Media]";
                    MessageBox.Show(ex.ToString().Contains("privilege") ? c2 : ex.Message.ToString() + " " + documentFilePath + " [To Change this, See Printer Settings->Printing Media]", "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Each heading cell spans all five columns and so fills a row of its own. The
                // empty cells with Rowspan 2 add blank space between the company lines, the party
                // line and the report title.
                PdfPTable table = new PdfPTable(5);
                table.WidthPercentage = 100;
                PdfPCell cell = new PdfPCell();
                cell = new PdfPCell(new Phrase(cName, h1));
                cell.BorderWidth = 0f; cell.Colspan = 5;
                cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                table.AddCell(cell);
                cell = new PdfPCell(new Phrase(cName2, h3));
                cell.BorderWidth = 0f; cell.Colspan = 5;
                cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                table.AddCell(cell);
                cell = new PdfPCell(new Phrase(cName3, h1));
                cell.BorderWidth = 0f; cell.Colspan = 5;
                cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                table.AddCell(cell);
                cell = new PdfPCell(new Phrase(c1 + cmbParty.Text, h2));
                cell.BorderWidth = 0f; cell.Colspan = 5;
                cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                table.AddCell(cell);
                for (i = 0; i < 2; i++)
                {
                    cell = new PdfPCell(new Phrase("", h3));
                    cell.BorderWidth = 0f; cell.Colspan = 5; cell.Rowspan = 2;
                    cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                    table.AddCell(cell);
                }
                cell = new PdfPCell(new Phrase(rName, h2));
                cell.BorderWidth = 0f; cell.Colspan = 5;
                cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                table.AddCell(cell);
               
                for (i = 0; i < 1; i++)
                {
                    cell = new PdfPCell(new Phrase("", h3));
                    cell.BorderWidth = 0f; cell.Colspan = 5; cell.Rowspan = 2;
                    cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                    table.AddCell(cell);
                }

                PdfPTable table2 = new PdfPTable(4);
                table2.WidthPercentage = 100;
                // Relative widths 2 : 9.25 : 3 : 2.75 give most of the page to particulars. The
                // amount headers reuse g1's debit and credit titles with the currency added, and
                // HeaderRows 1 repeats them at the top of every page.
                table2.SetWidths(new float[] { 2f, 9.25f, 3f, 2.75f });
                table2.SpacingBefore = 5;
                string[] arrFish = { "Date", "Particulars", g1.Columns[3].HeaderText + " " + DbModule.gCurrency, g1.Columns[4].HeaderText + " " + DbModule.gCurrency };
                            
                for (j = 0; j < 4; j++)
                {
                    cell = new PdfPCell(new Phrase(arrFish[j]));
                    cell.BackgroundColor = new BaseColor(204, 204, 204);

                    cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                    table2.AddCell(cell);
                }
                j = 0; table2.HeaderRows = 1; //'THE FIRST ROW ONLY WILL BE REPEATED ON EACH PAGE

                // The loop stops before the grid's new-row, and rows with no date are skipped. The
                // balance column is not printed.
                for (i = 0; i < g1.RowCount - 1; i++)
                {
                    r = g1.Rows[i];

                    if (r.Cells[1].Value != null)
                    {
                        j++;
                        cell = new PdfPCell(new Phrase(r.Cells[1].Value.ToString(), h5));
                        cell.HorizontalAlignment = 1; cell.VerticalAlignment = 1; table2.AddCell(cell);cell = new PdfPCell(new Phrase(r.Cells[2].Value.ToString(), h5));
                        cell.VerticalAlignment = 1; table2.AddCell(cell);cell = new PdfPCell(new Phrase(r.Cells[3].Value.ToString(), h5));
                        cell.HorizontalAlignment = 2; cell.VerticalAlignment = 1;                       
                        table2.AddCell(cell);
                        cell = new PdfPCell(new Phrase(r.Cells[4].Value.ToString(), h5));
                        cell.HorizontalAlignment = 2; cell.VerticalAlignment = 1;
                        table2.AddCell(cell);
                    }
                }

                cell = new PdfPCell(new Phrase("", h1));
                cell.BorderWidth = 0f; cell.Colspan = 4; cell.HorizontalAlignment = 1; table2.AddCell(cell);

                // The closing line rebuilds the balance from g2's header texts, giving "Balance
                // Payable as on [<date>] <currency> 750.00/-".
                string balType = g2.Columns[2].HeaderText.Contains("Payable") ? "Payable" : "Receivable";
                cell = new PdfPCell(new Phrase("Balance " + balType + " as on [" + dtpDate.Text + "] " + DbModule.gCurrency + " " + g2.Columns[5].HeaderText + "/-", h4));
                cell.BorderWidth = 0f; cell.Colspan = 4;
                cell.HorizontalAlignment = 2; //0=Left, 1=Centre, 2=Right
                table2.AddCell(cell);


                document.Add(table);
                document.Add(table2);               

                // The document is closed before the stream, then the file path is passed to
                // Process.Start so it opens in the program the system associates with PDF files.
                document.Close();
                pdfFile.Close(); // iTextSharp.LGPLv2.Core's Close leaves the file open (the next report fails).
                System.Diagnostics.Process pro = new System.Diagnostics.Process();
                System.Diagnostics.ProcessStartInfo ss = new System.Diagnostics.ProcessStartInfo(documentFilePath + "PersonalLedger" + ".pdf");
                pro.StartInfo = ss;
                pro.Start();
            }
            catch (Exception ex)
            {

                // Errors are told apart by their text: a file held by another program, a drive
                // without write permission, or anything else, which is shown in full.
                if (ex.ToString().Contains("used by another process"))
                    MessageBox.Show("Close Open Document..", "Print Screen Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else if (ex.ToString().Contains("required privilege") || ex.ToString().Contains("UnauthorizedAccess"))
                    MessageBox.Show("Change Printing Media to E/F Drive..\n[Settings->Printer Settings]", "Drive Access Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
                    MessageBox.Show(ex.ToString());

            }
        }

        /// <summary>
        /// On entering a money box, a zero value is cleared so typing starts fresh; txtAmount_Leave
        /// puts a formatted zero back if the box is left empty.
        /// </summary>
        private void txtAmount_Enter(object sender, EventArgs e)
        {
            try
            {
                if (sender == txtAmount)
                { if (float.Parse(txtAmount.Text) == 0) txtAmount.Text = ""; }
                else if (sender == txtCashDiscount)
                { if (float.Parse(txtCashDiscount.Text) == 0) txtCashDiscount.Text = ""; }
                else if (sender == txtOwnCharges)
                { if (float.Parse(txtOwnCharges.Text) == 0) txtOwnCharges.Text = ""; }
                else if (sender == txtPartyCharges)
                { if (float.Parse(txtPartyCharges.Text) == 0) txtPartyCharges.Text = ""; }
                else if (sender == txtGrandTotal)
                { if (float.Parse(txtGrandTotal.Text) == 0) txtGrandTotal.Text = ""; }
            }
            catch (Exception ex)
            { }
        }

        /// <summary>
        /// Each money box has the same filter: digits, backspace and one '.'. A second '.' is
        /// dropped when the box already holds one, so "10.5" cannot become "10.5.".
        /// </summary>
        private void txtAmount_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (sender == txtAmount)
                {
                    if ((!char.IsDigit(e.KeyChar)) && (e.KeyChar != 8) && (Convert.ToString(e.KeyChar) != "."))
                    {
                        e.Handled = true;
                    }
                    else if (txtAmount.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".")
                    {
                        e.Handled = true;
                    }
                }
                else if (sender == txtCashDiscount)
                {
                    if ((!char.IsDigit(e.KeyChar)) && (e.KeyChar != 8) && (Convert.ToString(e.KeyChar) != "."))
                    {
                        e.Handled = true;
                    }
                    else if (txtCashDiscount.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".")
                    {
                        e.Handled = true;
                    }
                }
                else if (sender == txtOwnCharges)
                {
                    if ((!char.IsDigit(e.KeyChar)) && (e.KeyChar != 8) && (Convert.ToString(e.KeyChar) != "."))
                    {
                        e.Handled = true;
                    }
                    else if (txtOwnCharges.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".")
                    {
                        e.Handled = true;
                    }
                }
                else if (sender == txtPartyCharges)
                {
                    if ((!char.IsDigit(e.KeyChar)) && (e.KeyChar != 8) && (Convert.ToString(e.KeyChar) != "."))
                    {
                        e.Handled = true;
                    }
                    else if (txtPartyCharges.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".")
                    {
                        e.Handled = true;
                    }
                }
                else if (sender == txtGrandTotal)
                {
                    if ((!char.IsDigit(e.KeyChar)) && (e.KeyChar != 8) && (Convert.ToString(e.KeyChar) != "."))
                    {
                        e.Handled = true;
                    }
                    else if (txtGrandTotal.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".")
                    {
                        e.Handled = true;
                    }
                }
            }
            catch (Exception ex)
            { }
        }

        /// <summary>
        /// On leaving a money box, it gets a formatted zero when empty or its value formatted with
        /// fmtStr, and then findTotals refreshes Grand Total. Text that cannot be parsed is left as
        /// typed and the total is not refreshed.
        /// </summary>
        private void txtAmount_Leave(object sender, EventArgs e)
        {
            try
            {
                if (sender == txtAmount)
                {
                    if (txtAmount.Text.Equals(""))
                        txtAmount.Text = string.Format(fmtStr, 0);
                    else
                        txtAmount.Text = string.Format(fmtStr, float.Parse(txtAmount.Text));
                }
                else if (sender == txtCashDiscount)
                {
                    if (txtCashDiscount.Text.Equals(""))
                        txtCashDiscount.Text = string.Format(fmtStr, 0);
                    else
                        txtCashDiscount.Text = string.Format(fmtStr, float.Parse(txtCashDiscount.Text));
                }
                else if (sender == txtOwnCharges)
                {
                    if (txtOwnCharges.Text.Equals(""))
                        txtOwnCharges.Text = string.Format(fmtStr, 0);
                    else
                        txtOwnCharges.Text = string.Format(fmtStr, float.Parse(txtOwnCharges.Text));
                }
                else if (sender == txtPartyCharges)
                {
                    if (txtPartyCharges.Text.Equals(""))
                        txtPartyCharges.Text = string.Format(fmtStr, 0);
                    else
                        txtPartyCharges.Text = string.Format(fmtStr, float.Parse(txtPartyCharges.Text));
                }
                else if (sender == txtGrandTotal)
                {
                    if (txtGrandTotal.Text.Equals(""))
                        txtGrandTotal.Text = string.Format(fmtStr, 0);
                    else
                        txtGrandTotal.Text = string.Format(fmtStr, float.Parse(txtGrandTotal.Text));
                }

                findTotals();
            }
            catch (Exception ex)
            { }
        }

        /// <summary>
        /// Writes the team work-in-progress PDF from the hidden g3 grid, which the loader fills
        /// only in team mode. Each row prints a running serial, the job reference (column 1), the
        /// date (column 2) and the particulars (column 5). The file is printingMedia +
        /// "WorkInProgress.pdf".
        /// </summary>
        private void btnWorkInProgress_Click(object sender, EventArgs e)
        {
            int i = 0, j = 0; DataGridViewRow r;
            string documentFilePath = "", cName = "", cName2 = "", cName3 = "", c1 = "Team:", c2 = "";
            // The title carries the From date, because g3 holds work from that date on.
            string rName = "Work In Progress & Amount Payable [From:" + dtpFromDate.Text + "]";
            string reportContentBold = "0"; int reportContentSize = 0;
            Document document = new Document(PageSize.A4, 50, 50, 50, 35);
            string gFonts="Courier-Bold";
            Font h1 = FontFactory.GetFont(gFonts, 20, iTextSharp.text.Font.BOLD);
            Font h1Border = FontFactory.GetFont(gFonts, 0);
            Font h2 = FontFactory.GetFont(gFonts, 15, iTextSharp.text.Font.BOLD);
            Font h2H = FontFactory.GetFont(gFonts, 10, iTextSharp.text.Font.NORMAL);
            Font h3 = FontFactory.GetFont(gFonts, 10, iTextSharp.text.Font.BOLD);
            Font h4 = FontFactory.GetFont(gFonts, 12, iTextSharp.text.Font.BOLD);
           
            Font h5 = FontFactory.GetFont(gFonts, 9, iTextSharp.text.Font.NORMAL);

            try
            {
                cName = DbModule.getSingleFieldT("companyTable", "entryValue", "fentry='companyName'");
                cName2 = DbModule.getSingleFieldT("companyTable", "entryValue", "fentry='secondLine'");
                documentFilePath = System.Configuration.ConfigurationManager.AppSettings["printingMedia"];
                reportContentBold = DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='reportContentBold'");
                reportContentSize = Int32.Parse(DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='reportContentSize'"));
                if (reportContentBold.Equals("1"))
                    h5 = FontFactory.GetFont(gFonts, reportContentSize, iTextSharp.text.Font.BOLD);
                else
                    h5 = FontFactory.GetFont(gFonts, reportContentSize, iTextSharp.text.Font.NORMAL);

                FileStream pdfFile = null;
                try
                {

                    PdfWriter wri = PdfWriter.GetInstance(document, pdfFile = new FileStream(documentFilePath + "WorkInProgress" + ".pdf", FileMode.Create));
                    TwoColumnHeaderFooter PageEventHandler = new TwoColumnHeaderFooter();
                    wri.PageEvent = PageEventHandler;
                    document.Open();
                }
                catch (Exception ex)
                {
                    c2 = "Avoid C Drive/CD Drive as Printing Media..[See Printer Settings->Printing Media]";
                    MessageBox.Show(ex.ToString().Contains("privilege") ? c2 : ex.Message.ToString() + " " + documentFilePath + " [To Change this, See Printer Settings->Printing Media]", "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                PdfPTable table = new PdfPTable(4);
                table.WidthPercentage = 100;
                PdfPCell cell = new PdfPCell();
                cell = new PdfPCell(new Phrase(cName, h1));
                cell.BorderWidth = 0f; cell.Colspan = 5;
                cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                table.AddCell(cell);
                cell = new PdfPCell(new Phrase(cName2, h3));
                cell.BorderWidth = 0f; cell.Colspan = 5;
                cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                table.AddCell(cell);
                cell = new PdfPCell(new Phrase(cName3, h1));
                cell.BorderWidth = 0f; cell.Colspan = 5;
                cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                table.AddCell(cell);
                cell = new PdfPCell(new Phrase(c1 + cmbParty.Text, h2));
                cell.BorderWidth = 0f; cell.Colspan = 5;
                cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                table.AddCell(cell);
                for (i = 0; i < 2; i++)
                {
                    cell = new PdfPCell(new Phrase("", h3));
                    cell.BorderWidth = 0f; cell.Colspan = 5; cell.Rowspan = 2;
                    cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                    table.AddCell(cell);
                }
                cell = new PdfPCell(new Phrase(rName, h2));
                cell.BorderWidth = 0f; cell.Colspan = 5;
                cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                table.AddCell(cell);

                for (i = 0; i < 1; i++)
                {
                    cell = new PdfPCell(new Phrase("", h3));
                    cell.BorderWidth = 0f; cell.Colspan = 5; cell.Rowspan = 2;
                    cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                    table.AddCell(cell);
                }

                PdfPTable table2 = new PdfPTable(4);
                table2.WidthPercentage = 100;
                table2.SetWidths(new float[] { 0.8f, 2.8f, 2f,10f});
                table2.SpacingBefore = 5;
                string[] arrFish = { "S#", "Job Ref#", "Date", "Particulars" };

                for (j = 0; j < 4; j++)
                {
                    cell = new PdfPCell(new Phrase(arrFish[j]));
                    cell.BackgroundColor = new BaseColor(204, 204, 204);
                    cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                    table2.AddCell(cell);
                }
                // Serial numbers printed in the first column start at 1.
                j = 1; table2.HeaderRows = 1; //'THE FIRST ROW ONLY WILL BE REPEATED ON EACH PAGE

                // Stops before the grid's new-row, and also at the first row whose job reference
                // is empty.
                for (i = 0; i < g3.RowCount - 1; i++)
                {
                    r = g3.Rows[i];

                    if (r.Cells[1].Value == null) break;

                    cell = new PdfPCell(new Phrase(j.ToString(), h5));
                    cell.HorizontalAlignment = 1; cell.VerticalAlignment = 1; table2.AddCell(cell); cell = new PdfPCell(new Phrase(r.Cells[1].Value.ToString(), h5));
                    cell.VerticalAlignment = 1; table2.AddCell(cell); cell = new PdfPCell(new Phrase(r.Cells[2].Value.ToString(), h5));
                    cell.HorizontalAlignment = 1; cell.VerticalAlignment = 1;
                    table2.AddCell(cell);
                    cell = new PdfPCell(new Phrase(r.Cells[5].Value.ToString(), h5));
                    cell.VerticalAlignment = 1;
                    table2.AddCell(cell);
                    j++;                    
                }

                document.Add(table);
                document.Add(table2);

                document.Close();
                pdfFile.Close();
                System.Diagnostics.Process pro = new System.Diagnostics.Process();
                System.Diagnostics.ProcessStartInfo ss = new System.Diagnostics.ProcessStartInfo(documentFilePath + "WorkInProgress" + ".pdf");
                pro.StartInfo = ss;
                pro.Start();
            }
            catch (Exception ex)
            {

                if (ex.ToString().Contains("used by another process"))
                    MessageBox.Show("Close Open Document..", "Print Screen Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else if (ex.ToString().Contains("required privilege") || ex.ToString().Contains("UnauthorizedAccess"))
                    MessageBox.Show("Change Printing Media to E/F Drive..\n[Settings->Printer Settings]", "Drive Access Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
                    MessageBox.Show(ex.ToString());

            }
        }

        /// <summary>
        /// Writes the payment voucher or receipt PDF from the current fields. It runs from the
        /// Print button and right after a save when the Print box is ticked, before the fields are
        /// cleared. Parts: logo and heading, a block of payee and payment details, one expense line
        /// with a grand total, and signature lines. The file is printingMedia + "Voucher.pdf".
        /// </summary>
        private void btnPrint_Click_1(object sender, EventArgs e)
        {
            int i = 0, j = 0; 
            string documentFilePath = "", cName = "", cName2 = "", accName = "";
            string c1 = "";
            string accId = "0";
            float totVal = 0;
            System.Globalization.CultureInfo cultureInfo = new System.Globalization.CultureInfo("en-us", false);
            System.Globalization.TextInfo textInfo = cultureInfo.TextInfo;
            // The expense head printed on the line item is the account whose id is stored under
            // servicePaidId. The vendor code is the party's team number, looked up by name with
            // quotes doubled.
            accId = DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='servicePaidId'");
            accName = DbModule.getSingleFieldT("accounts", "account", "accId=" + accId);
            TeamCode = DbModule.getSingleFieldT("teams", "teamNo", "teamName='" + cmbParty.Text.Replace("'", "''") + "'");
            string rName = "Expenses Report [Work Order#: " + txtEntryNo.Text + "]";
            string reportContentBold = "0"; int reportContentSize = 0;
            Document document = new Document(PageSize.A4, 50, 50, 50, 35);
            string gFonts = "Courier-Bold";
            Font h1 = FontFactory.GetFont(gFonts, 20, iTextSharp.text.Font.BOLD);
            Font h1Border = FontFactory.GetFont(gFonts, 0);

            Font h2 = FontFactory.GetFont(gFonts, 15, iTextSharp.text.Font.BOLD);
            Font h2H = FontFactory.GetFont(gFonts, 10, iTextSharp.text.Font.NORMAL);
            Font h22 = FontFactory.GetFont(gFonts, 12, iTextSharp.text.Font.BOLD);
            Font h3 = FontFactory.GetFont(gFonts, 10, iTextSharp.text.Font.BOLD);

            Font h5 = FontFactory.GetFont(gFonts, 9, iTextSharp.text.Font.NORMAL);

            try
            {
                cName = DbModule.getSingleFieldT("companyTable", "entryValue", "fentry='companyName'");
                cName2 = DbModule.getSingleFieldT("companyTable", "entryValue", "fentry='secondLine'");
                documentFilePath = System.Configuration.ConfigurationManager.AppSettings["printingMedia"];
                reportContentBold = DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='reportContentBold'");
                reportContentSize = Int32.Parse(DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='reportContentSize'"));
                if (reportContentBold.Equals("1"))
                    h5 = FontFactory.GetFont(gFonts, reportContentSize, iTextSharp.text.Font.BOLD);
                else
                    h5 = FontFactory.GetFont(gFonts, reportContentSize, iTextSharp.text.Font.NORMAL);

                FileStream pdfFile = null;
                try
                {

                    PdfWriter wri = PdfWriter.GetInstance(document, pdfFile = new FileStream(documentFilePath + "Voucher" + ".pdf", FileMode.Create));
                    TwoColumnHeaderFooter PageEventHandler = new TwoColumnHeaderFooter();
                    wri.PageEvent = PageEventHandler;
                    document.Open();
                }
                catch (Exception ex)
                {
                    c1 = "Avoid C Drive/CD Drive as Printing Media..[See Printer Settings->Printing Media]";
                    MessageBox.Show(ex.ToString().Contains("privilege") ? c1 : ex.Message.ToString() + " " + documentFilePath + " [To Change this, See Printer Settings->Printing Media]", "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                PdfPTable table = new PdfPTable(5);
                table.WidthPercentage = 100;
                PdfPCell cell = new PdfPCell();

                // The logo LOGO100x60.jpg is read from the program's startup folder, encoded to
                // JPEG in memory, and handed to iTextSharp as bytes. It is scaled to 100 × 61
                // points, and Border 15 sets all four sides to form a box.
                string imagepath =System.Windows.Forms. Application.StartupPath + "\\LOGO100x60.jpg";
                // Read through a FileStream: Mono's GDI+ opens a named file itself, without
                // MONO_IOMAP's mapping of the backslash.
                System.Drawing.Image img = System.Drawing.Image.FromStream(new FileStream(imagepath, FileMode.Open, FileAccess.Read));
                MemoryStream logoStream = new MemoryStream();
                img.Save(logoStream, System.Drawing.Imaging.ImageFormat.Jpeg);
                iTextSharp.text.Image gif = iTextSharp.text.Image.GetInstance(logoStream.ToArray());
                gif.ScaleAbsolute(100f, 61f);
                gif.Border = 15;
                gif.BorderColor = iTextSharp.text.BaseColor.Black;
                gif.BorderWidth =1;
                cell = new PdfPCell(gif);
                cell.Rowspan = 5;
                table.AddCell(cell);

                cell = new PdfPCell(new Phrase(cName, h1));
                cell.BorderWidth = 0f; cell.Colspan = 5;
                cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                table.AddCell(cell);
                cell = new PdfPCell(new Phrase(cName2, h3));
                cell.BorderWidth = 0f; cell.Colspan = 5;
                cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                table.AddCell(cell);

                for (i = 0; i < 2; i++)
                {
                    cell = new PdfPCell(new Phrase("", h3));
                    cell.BorderWidth = 0f; cell.Colspan = 5; cell.Rowspan = 2;
                    cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                    table.AddCell(cell);
                }
                // The title follows the mode: "RECEIPT" for customers, "PAYMENT VOUCHER"
                // otherwise.
                cell = new PdfPCell(new Phrase(Tag.ToString().Contains("cust") ? "RECEIPT" : "PAYMENT VOUCHER", h2));
                cell.BorderWidth = 0f; cell.Colspan = 5;
                cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                table.AddCell(cell);
                for (i = 0; i < 5; i++)
                {
                    cell = new PdfPCell(new Phrase("", h3));
                    cell.BorderWidth = 0f; cell.Colspan =5;
                    cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                    table.AddCell(cell);
                }
                
                // The details come in pairs: a three-column cell on the left and a two-column cell
                // on the right fill each five-column row.
                cell = new PdfPCell(new Phrase("Payee       : " + cmbParty.Text ,  h5));
                cell.BorderWidth = 0f;cell.Colspan = 3;
                table.AddCell(cell);

                cell = new PdfPCell(new Phrase("Document#          : " + txtEntryNo.Text, h5 ));
                cell.BorderWidth = 0f; cell.Colspan = 2;
                table.AddCell(cell);

                cell = new PdfPCell(new Phrase("Vendor/Team : " + cmbParty.Text, h5 ));
                cell.BorderWidth = 0f; cell.Colspan = 3;
                table.AddCell(cell);

                cell = new PdfPCell(new Phrase("Date               : " + dtpDate.Text.Replace("-","/"), h5 ));
                cell.BorderWidth = 0f; cell.Colspan = 2;
                table.AddCell(cell);

                cell = new PdfPCell(new Phrase("Vendor Code : " + TeamCode, h5 ));
                cell.BorderWidth = 0f; cell.Colspan = 3;
                table.AddCell(cell);

                cell = new PdfPCell(new Phrase("Cheque#            : " + txtTransactionNo.Text, h5));
                cell.BorderWidth = 0f; cell.Colspan = 2;
                table.AddCell(cell);

                cell = new PdfPCell(new Phrase("Reference   : " + txtEntryNo.Text, h5 ));
                cell.BorderWidth = 0f; cell.Colspan = 3;
                table.AddCell(cell);

                cell = new PdfPCell(new Phrase("Amount for Payment : " + txtAmount.Text, h5));
                cell.BorderWidth = 0f; cell.Colspan = 2;
                table.AddCell(cell);

                cell = new PdfPCell(new Phrase("Particilars : Team Payment", h5));
                cell.BorderWidth = 0f; cell.Colspan = 3;
                table.AddCell(cell);

                cell = new PdfPCell(new Phrase("Deduction          : 0.00", h5 ));
                cell.BorderWidth = 0f; cell.Colspan = 2;
                table.AddCell(cell);

                cell = new PdfPCell(new Phrase("", h5));
                cell.BorderWidth = 0f; cell.Colspan = 3;
                table.AddCell(cell);

                cell = new PdfPCell(new Phrase("Net Payment        : " + txtAmount.Text, h5 ));
                cell.BorderWidth = 0f; cell.Colspan = 2;
                table.AddCell(cell);

                for (i = 0; i < 4; i++)
                {
                    cell = new PdfPCell(new Phrase("", h3));
                    cell.BorderWidth = 0f; cell.Colspan = 5; cell.Rowspan = 2;
                    cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                    table.AddCell(cell);
                }

                PdfPTable table2 = new PdfPTable(5);
                table2.WidthPercentage = 100;
                table2.SetWidths(new float[] { 0.75f, 1.75f, 4f, 3f, 2f });
                table2.SpacingBefore = 4;
                string[] arrFish = { "S#", "Date", "Expenses Head", "Voucher#","Amount" };

                for (i = 0; i < 5; i++)
                {
                    cell = new PdfPCell(new Phrase(arrFish[i]));
                    cell.BackgroundColor = new BaseColor(204, 204, 204);
                    cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                    table2.AddCell(cell);
                }
                j = 1; table2.HeaderRows = 1; //'THE FIRST ROW ONLY WILL BE REPEATED ON EACH PAGE

                // One line item is printed only when the amount is above zero, and the total then
                // comes from Grand Total, charges included. Amount 1000 with own charges 15 for a
                // supplier shows a line of 1000.000 and a total of 1,015.00; a zero amount prints
                // a total of 0.00.
                if ( float.Parse( txtAmount.Text.ToString()) > 0)
                 
                {
                    cell = new PdfPCell(new Phrase(j.ToString(), h5));
                    cell.HorizontalAlignment = 1; cell.VerticalAlignment = 1; table2.AddCell(cell);
                    cell = new PdfPCell(new Phrase(dtpDate.Text, h5)); cell.HorizontalAlignment = 1;
                    cell.VerticalAlignment = 1; table2.AddCell(cell);
                    cell = new PdfPCell(new Phrase(accName, h5));
                    cell.VerticalAlignment = 1;
                    table2.AddCell(cell);
                    cell = new PdfPCell(new Phrase(txtEntryNo.Text, h5));
                    cell.HorizontalAlignment = 1; cell.VerticalAlignment = 1;
                    table2.AddCell(cell);
                    cell = new PdfPCell(new Phrase(txtAmount.Text, h5));
                    cell.HorizontalAlignment = 2; cell.VerticalAlignment = 1;
                    table2.AddCell(cell);
                    totVal = float.Parse(txtGrandTotal.Text); 
                }

                    cell = new PdfPCell(new Phrase("GRAND TOTAL", h22));
                    cell.Colspan = 4; cell.HorizontalAlignment = 1; cell.VerticalAlignment = 1; table2.AddCell(cell);
                    cell = new PdfPCell(new Phrase(totVal.ToString("#,##0.00"), h22));
                    cell.HorizontalAlignment = 2; cell.VerticalAlignment = 1;
                    table2.AddCell(cell);

                // Ten empty spanning cells leave space above the receipt and signature lines.
                for (i = 0; i < 10; i++)
                {
                    cell = new PdfPCell(new Phrase("", h3));
                    cell.BorderWidth = 0f; cell.Colspan =5; cell.Rowspan = 2;
                    cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                    table2.AddCell(cell);
                }

                cell = new PdfPCell(new Phrase("Recieved :", h22 ));
                cell.BorderWidth = 0f; cell.Colspan=5;
                cell.VerticalAlignment = 1; 
                table2.AddCell(cell);

                cell = new PdfPCell(new Phrase("Signature[Name,Designaton on behalf of the Payee Company]", h22));
                cell.BorderWidth = 0f; cell.Colspan=5;
                cell.VerticalAlignment = 1; 
                table2.AddCell(cell);


                document.Add(table);
                document.Add(table2);

                document.Close();
                pdfFile.Close();
                System.Diagnostics.Process pro = new System.Diagnostics.Process();
                System.Diagnostics.ProcessStartInfo ss = new System.Diagnostics.ProcessStartInfo(documentFilePath + "Voucher" + ".pdf");
                pro.StartInfo = ss;
                pro.Start();
            }
            catch (Exception ex)
            {

                if (ex.ToString().Contains("used by another process"))
                    MessageBox.Show("Close Open Document..", "Print Screen Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else if (ex.ToString().Contains("required privilege") || ex.ToString().Contains("UnauthorizedAccess"))
                    MessageBox.Show("Change Printing Media to E/F Drive..\n[Settings->Printer Settings]", "Drive Access Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
                    MessageBox.Show(ex.ToString());

            }
        }

        /// <summary>
        /// Loads a saved entry by its number. InitializeComponent wires the search button and the
        /// "Search" label to it, and txtEntryNo_Leave calls it when the number changes. Vouchers
        /// are matched as "Vr No: " + number with the party debited, and receipts as "Rt No: " +
        /// number with the party credited. A match fills the amount and date, then looks for the
        /// discount row, then the non-cash details. It switches the buttons to Edit, Remove and
        /// Print.
        /// </summary>
        private void btnVoucherSearch_Click(object sender, EventArgs e)
        {
            SqlDataReader dr = null;
            int srcId = 0; string cashDisId="0",cashDisAc="";
            try
            {
                cmdR.CommandText = "get_journal_details_on_entryNo_debit_credit_account";                
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pEntryNo", SqlDbType.VarChar);
                cmdR.Parameters.Add("@pDebitAccont", SqlDbType.VarChar);
                cmdR.Parameters.Add("@pCreditAccont", SqlDbType.VarChar);
                cmdR.Parameters.Add("@pOtherAccont", SqlDbType.VarChar);

                // For suppliers and teams, the first query looks for a row with the party on the
                // debit side and "CASH" on the credit and other sides.
                if (Tag.ToString().Contains("cust") == false) //if supp or team
                {
                    cmdR.Parameters[0].Value = "Vr No: "+txtEntryNo.Text.Trim();
                    cmdR.Parameters[1].Value = cmbParty.Text; cmdR.Parameters[2].Value = "CASH"; cmdR.Parameters[3].Value = "CASH";
                    dr = cmdR.ExecuteReader();
                    if (dr.Read())
                    {
                        txtAmount.Text = dr["amount"].ToString(); dtpDate.Text = dr["Date"].ToString();
                        srcId = Int32.Parse(dr["srcId"].ToString());
                    }
                    dr.Close();

                    if (srcId > 0)
                    {
                        cashDisId = DbModule.getSingleFieldT("registryTable", "entryvalue", "fentry='discountRcvdId'");
                        cashDisAc = DbModule.getSingleFieldT("accounts", "account", "accId=" + cashDisId);
                        
                        // The discount query sets "CASH" as debit, the discount-received account
                        // as credit and the party as other. A missing row leaves the discount box
                        // as it was.
                        cmdR.Parameters[1].Value = "CASH"; cmdR.Parameters[2].Value = cashDisAc; cmdR.Parameters[3].Value = cmbParty.Text;
                        dr = cmdR.ExecuteReader();
                        if (dr.Read())
                            txtCashDiscount.Text = dr["amount"].ToString();
                        dr.Close();
                        btnAddIssue.Enabled = false; btnEditIssue.Enabled = true; btnRemoveIssue.Enabled = true;
                        btnPrint.Enabled = true;
                    }
                }
                else //for Customer
                {
                    // For receipts, the first query looks for a row with "CASH" as debit and the
                    // party as credit, under the "Rt No: " prefix.
                    cmdR.Parameters[0].Value = "Rt No: " + txtEntryNo.Text.Trim();
                    cmdR.Parameters[1].Value ="CASH" ; cmdR.Parameters[2].Value = cmbParty.Text; cmdR.Parameters[3].Value ="CASH" ;
                    dr = cmdR.ExecuteReader();
                    if (dr.Read())
                    {
                        txtAmount.Text = dr["amount"].ToString(); dtpDate.Text = dr["Date"].ToString();
                        srcId = Int32.Parse(dr["srcId"].ToString());
                    }
                    dr.Close();

                    if (srcId > 0)
                    {
                        cashDisId = DbModule.getSingleFieldT("registryTable", "entryvalue", "fentry='discountAllowedId'");
                        cashDisAc = DbModule.getSingleFieldT("accounts", "account", "accId=" + cashDisId);

                        // The receipt discount query sets the discount-allowed account as debit,
                        // "CASH" as credit and the party as other.
                        cmdR.Parameters[1].Value = cashDisAc; cmdR.Parameters[2].Value = "CASH"; cmdR.Parameters[3].Value = cmbParty.Text;
                        dr = cmdR.ExecuteReader();
                        if (dr.Read())
                            txtCashDiscount.Text = dr["amount"].ToString();
                        dr.Close();
                        btnReceiptAdd.Enabled = false; btnReceiptEdit.Enabled = true; btnReceiptRemove.Enabled = true;
                        btnPrint.Enabled = true;
                    }
                }
   
                // srcIdFound is set even when nothing matched, so after a failed search Remove
                // would target srcId 0; Remove stays disabled in that case.
                srcIdFound = srcId;
                if (srcId > 0)
                {
                    // Non-cash details are looked up by parent srcId with the letter they are saved
                    // with: "T" for teams, "C" for customer receipts and "U" otherwise.
                    cmdR.CommandText = "get_nonCashSources_on_SrcId";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pParentSrcId", SqlDbType.Int).Value = srcId;
                    cmdR.Parameters.Add("@pType", SqlDbType.Char).Value = Tag.ToString().Contains("Teams") ? "T" : Tag.ToString().Contains("cust") ? "C" : "U";
                    dr = cmdR.ExecuteReader();
                    if (dr.Read())
                    {
                        cmbPaymentMode.Text = dr["paymentMode"].ToString(); cmbBank.Text = dr["account"].ToString();
                        txtTransactionNo.Text = dr["entryNo"].ToString(); dtpChequeDate.Text = dr["checkORddDate"].ToString();
                        // string.Format with a numeric pattern leaves a string argument unchanged,
                        // so these boxes show the stored text as it is, for example "1000" rather
                        // than "1000.000".
                        txtAmount.Text = string.Format(fmtStr, dr["amount"].ToString());
                        txtOwnCharges.Text = string.Format(fmtStr, dr["ownCharges"].ToString());
                        txtPartyCharges.Text = string.Format(fmtStr, dr["partyCharges"].ToString());
                        txtRemarks.Text = dr["remarks"].ToString();
                    }
                    dr.Close();
                    
                }else
                {
                    // Shown when no entry matched the number for this party, for example " Voucher
                    // No 15 OR it does'nt belong to <party>".
                    string msg = " OR it does'nt belong to " + cmbParty.Text;
                    MessageBox.Show("Invalid " + lblEntryNo.Text.Replace("*", "") + " " + txtEntryNo.Text + msg, "Invalid Entry!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
            catch (Exception ex)
            { }
        }

        /// <summary>
        /// Shows step-by-step help: the payment steps for suppliers and teams, or the receipt steps
        /// for customers.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            string helpText="";
            if (Tag.ToString().Contains("cust") == false)//for Supplier Payment
                helpText = "(1) How to make Payment In Cash to a Supplier/Creditor ?\n\n i.  Select Supplier" +
                "      ii. Type Amount, Cash Discount Received, if any\n\n iii. Finally Click OK\n\n" +
                 "(2) How to Edit a Payment ?\n\n i.  Select Supplier     ii. Type Voucher No, and Click Search & make Changes" +
                "\n\niii. Finally Click Edit\n\n(3) How to Remove a Payment ?\n\n i. Follow Steps 2(i) & (ii)\n\n ii. Finally Click Remove\n\n" +
                "(4) How to make Payment in CHEQUE?\n\n i. Follow Steps 1(i) & (ii)     " +
                " ii. Select Cheque under Payment\n\n iii. Type Cheque No & Select Business Bank (of which " +
                "Cheque is given)\n\n iv. Type any other expenses incurred if any towards this CHEQUE\n\n  v. Finally Click OK\n\n(5) How to make Payment to a Supplier via Bank Transfer " +
                "?\n\n i. " +
                "Follow Steps 1(i) & (ii)    ii. Select BANK TRANSFER under PAYMENT " +"\n\n iii. Type " +
                "Transaction Ref No under Ref No , Select Business Bank (from " +
                " where amount transferred)\n\n iv. Follow Steps 4(iv)    v. Finally Click OK(3)  " +
                "How to get Duplicate Payment Voucher?\n\n.     a. Follow the Steps (1)a.  Then, Click Print Voucher\n\n" +
                "\n(6)  How to get Duplicate Payment Voucher?\n\n.     a. Follow the Steps 2(i) & (ii) " +
                " Then, Click Print Voucher\n\n\n";
            else //for Customer Payment Receipt
                helpText = "(1) How to receive Payment from Customer/Debitor ?\n\n i.  Select Customer" +
                 "      ii. Type Amount, Cash Discount Allowed, if any\n\n iii. Finally Click OK\n\n" +
                  "(2) How to Edit a Payment ?\n\n i.  Select Customer     ii. Type Voucher No, and Click Search & make Changes" +
                 "\n\niii. Finally Click Edit\n\n(3) How to Remove a Payment ?\n\n i. Follow Steps 2(i) & (ii)\n\n ii. Finally Click Remove\n\n" +
                 "(4) How to receive Payment from CHEQUE?\n\n i. Follow Steps 1(i) & (ii)     " +
                 " ii. Select Cheque under Payment\n\n iii. Type Cheque No & Select Business Bank (to which " +
                 "Cheque is presented)\n\n iv. Type any other expenses incurred if any towards this CHEQUE\n\n  v. Finally Click OK\n\n(5) How to receive Payment from a Customer via Bank Transfer " +
                 "?\n\n i. " +
                 "Follow Steps 1(i) & (ii)    ii. Select BANK TRANSFER under PAYMENT " + "\n\n iii. Type " +
                 "Transaction Ref No under Ref No , Select Business Bank (to which " +
                 "amount is transferred)\n\n iv. Follow Steps  4(iv) \n \n  v. Finally Click OK";
            
            MessageBox.Show(helpText, "[Help?]");
        }
        /// <summary>
        /// Runs a search only when the number has changed from a non-empty earlier value. After a
        /// reset oldEntryNo is "", so the first leave just records the number; changing "12" to
        /// "15" then searches.
        /// </summary>
        private void txtEntryNo_Leave(object sender, EventArgs e)
        {
            try
            {
                if (oldEntryNo.Equals(txtEntryNo.Text) == false && oldEntryNo.Equals("") == false)
                    btnVoucherSearch_Click(sender, e);

                oldEntryNo = txtEntryNo.Text.Trim();
            }
            catch (Exception ex) { }            
        }

        /// <summary>
        /// Saves a customer receipt; InitializeComponent wires both "Add[R]" and "Edit[R]" to it,
        /// and the sender decides between adding and editing. It follows btnAddIssue_Click step for
        /// step with these differences: the "Rt No: " prefix, the receiptNo counter, journal sides
        /// reversed, discount-allowed and bank-charges-collected accounts, type "C", a required
        /// bank selection, no date-mismatch check, and no cap at the approved total.
        /// </summary>
        private void btnReceiptAdd_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200; mainPgbar.Visible = true; mainPgbar.Value = 5;

            Int32 srId = 1, refSrcId = 0, slNo = 0; int srcId = 0;
            SqlDataReader dr = null;
            string msg = ""; string cashDisId="0", bankId="0";
            string bankChargesPaidId = "0", bankChargesCollectedId = "0";
            string presentDate = CModule.dateTimeId();
            if (presentDate.Equals("0")) { MessageBox.Show("ERROR!! System Date is Incorrect", "Check Your Computer Date", MessageBoxButtons.OK, MessageBoxIcon.Error); return; }
            try
            {
                if (float.Parse(txtAmount.Text) == 0 && float.Parse(txtCashDiscount.Text) == 0)
                { MessageBox.Show("No Amount Given..?"); return; }
                if (cmbPaymentMode.Text != "CASH")
                {
                    // A non-cash receipt needs both a reference number and a real bank account,
                    // not the "-Select One-" sentinel.
                    if (txtTransactionNo.Text.Equals("") || cmbBank.Text.Equals("-Select One-"))
                    { MessageBox.Show(lblTransactionNo.Text.Replace("*", "") + "/Business Bank Missing"); return; }
                }
                if ((sender == btnReceiptAdd && chkAuto.Checked == true && txtEntryNo.Text.Equals("")) || (sender == btnReceiptEdit && txtEntryNo.Text.Equals("")))
                { MessageBox.Show("Receipt No?"); return; }
            }
            catch (Exception exd)
            { }
            if (askB4SavingIm == true)
            {
                msg = this.Tag.ToString().Contains("Teams") ? "Payment from Customer/Debitor" : "Payment to Supplier/Creditor";
                if (MessageBox.Show("Continue with Saving?", msg, MessageBoxButtons.YesNo) == DialogResult.No)
                    return;
            }
            if (cmbParty.Text != "" && !txtEntryNo.Text.Equals(""))
            {
                try
                {
                    
                    // The discount-allowed account is the counter account for discounts given to
                    // customers.
                    refSrcId = Int32.Parse(DbModule.getSingleFieldT("accounts", "accId", "account='" + cmbParty.Text.Replace("'", "''") + "'"));
                    cashDisId = DbModule.getSingleFieldT("registryTable", "entryvalue", "fentry='discountAllowedId'");
                    slNo = 1;
                    cmdR.CommandText = "select_paymentModeId_paymentMode";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pPaymentMode", SqlDbType.VarChar).Value = cmbPaymentMode.Text;
                    // Looked up for every mode, cash included. An unknown mode makes the parse
                    // throw, and the catch below stops the save before the transaction.
                    Int32.Parse(cmdR.ExecuteScalar().ToString());

                    mainPgbar.Value = 100;
                    
                    // Party charges on receipts go to the bank-charges-collected account, and own
                    // charges to the bank-charges-paid account.
                    bankChargesPaidId = DbModule.getSingleFieldT("registryTable", "entryvalue", "fentry='bankChargesPaidId'");
                    bankChargesCollectedId = DbModule.getSingleFieldT("registryTable", "entryvalue", "fentry='bankChargesCollectedId'");
                    
                    if (cmbPaymentMode.Text != "CASH")
                    {
                        bankId = DbModule.getSingleFieldT("accounts", "accId", "account='" + cmbBank.Text.Replace("'", "''") + "'");
                    }

                    //this is for slNo after Master Saving..
                    cmdR.CommandText = "max_slNo_on_tranDate";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = dtpDate.Value.ToLongDateString();
                    slNo = Int32.Parse(cmdR.ExecuteScalar().ToString()) + 1;

                    // An auto add takes the next receipt number; the counter is advanced only at
                    // the end of the transaction.
                    if (sender == btnReceiptAdd && chkAuto.Checked == true)
                        txtEntryNo.Text = DbModule.getEntryNo("receiptNo", 1);
                    else if (sender == btnReceiptEdit)
                    {
                        cmdR.CommandText = "get_journal_details_on_entryNo_debit_credit_account";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = "Rt No: " + txtEntryNo.Text.Trim();
                        cmdR.Parameters.Add("@pDebitAccont", SqlDbType.VarChar).Value = "CASH";
                        cmdR.Parameters.Add("@pCreditAccont", SqlDbType.VarChar).Value =cmbParty.Text;
                        cmdR.Parameters.Add("@pOtherAccont", SqlDbType.VarChar).Value = "CASH";
                        dr = cmdR.ExecuteReader();
                        // For an edit, the srcId of the last matching row is kept. If none match,
                        // srcId stays 0 and the edit is refused.
                        while (dr.Read())
                        {
                            srcId = Int32.Parse(dr["srcId"].ToString());
                        }
                        dr.Close();
                        if (srcId == 0)
                        {
                            msg = " OR it does'nt belong to " + cmbParty.Text;
                            MessageBox.Show("Invalid " + lblEntryNo.Text.Replace("*", "") + " " + txtEntryNo.Text + msg, "Invalid Entry!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }

                    
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message.ToString());
                    return;
                }
               
                SqlTransaction trans = DbModule.con.BeginTransaction();
                cmdW.Transaction = trans;
                try
                {
                    // An edit removes the old journal rows first and then writes them again under
                    // the same srcId, all inside the transaction.
                    if (sender == btnReceiptEdit)
                    {
                        cmdW.CommandText = "delete_payment_to_debtor_creditor_journal_entries_only";
                        cmdW.Parameters.Clear();
                        cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                        cmdW.ExecuteNonQuery();
                    }
                    cmdW.CommandText = "add_edit_sources";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                    cmdW.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = "Rt No: " + txtEntryNo.Text.Trim();
                    cmdW.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = dtpDate.Value.ToLongDateString();
                    cmdW.Parameters.Add("@pLocationId", SqlDbType.Int).Value = DbModule.loginLocationId;
                    // The returned source id ties all the receipt's rows together.
                    srcId = Int32.Parse(cmdW.ExecuteScalar().ToString());
                    
                    cmdW.CommandText = "check_duplicate_entryNo_in_sources";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pEntryNo", SqlDbType.VarChar,50).Value = "Rt No: " + txtEntryNo.Text.Trim();
                    string refEntryNo = cmdW.ExecuteScalar().ToString();
                    // A duplicate receipt number rolls everything back, deletions made by an edit
                    // included.
                    if (refEntryNo.Equals("Y"))
                    {
                        trans.Rollback();
                        msg = "Duplicate " + lblEntryNo.Text.Replace("*", "") + " " + txtEntryNo.Text.Trim();
                        MessageBox.Show(msg + " [Solution: Type a Ref#, and Remove Tick against Auto]", "Duplicate Entry!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    cmdW.CommandText = "add_edit_journal";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pJournalId", SqlDbType.Int).Value = 0;
                    cmdW.Parameters.Add("@pDebitAccId", SqlDbType.Int);//1
                    cmdW.Parameters.Add("@pCreditAccId", SqlDbType.Int);//2
                    cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                    cmdW.Parameters.Add("@pAmount", SqlDbType.Float);//4
                    cmdW.Parameters.Add("@pSlNo", SqlDbType.Int);//5
                    cmdW.Parameters.Add("@pUsarId", SqlDbType.Int).Value = DbModule.loginUserId;
                    cmdW.Parameters.Add("@pLocationId", SqlDbType.Int).Value = DbModule.loginLocationId;
                    cmdW.Parameters.Add("@pOtherAccId", SqlDbType.Int);//8
                    cmdW.Parameters.Add("@pLmyDateId", SqlDbType.Int).Value = presentDate;
                    cmdW.Parameters.Add("@pFirmId", SqlDbType.SmallInt).Value = 0;
                    cmdW.Parameters.Add("@pSubFirmId", SqlDbType.SmallInt).Value = 0;

                    // The main receipt row debits account srId and credits the party, the reverse
                    // of a payment. An amount of 1000 gives one 1000 row with the first serial.
                    if (float.Parse(txtAmount.Text) != 0)
                    {
                        cmdW.Parameters[1].Value = srId;
                        cmdW.Parameters[2].Value = refSrcId;
                        cmdW.Parameters[4].Value = txtAmount.Text;
                        cmdW.Parameters[5].Value = slNo;
                        cmdW.Parameters[8].Value = srId;
                        cmdW.ExecuteNonQuery();
                        mainPgbar.Value = 150;
                    }

                    // The discount pair: the discount account debited against srId with the party
                    // as other, then srId debited against the party with the discount account as
                    // other. Each row takes the next serial.
                    if (float.Parse(txtCashDiscount.Text) != 0)
                    {
                        cmdW.Parameters[1].Value = cashDisId;
                        cmdW.Parameters[2].Value = srId;
                        slNo++;
                        cmdW.Parameters[4].Value = txtCashDiscount.Text;
                        cmdW.Parameters[5].Value = slNo;
                        cmdW.Parameters[8].Value = refSrcId;
                        cmdW.ExecuteNonQuery();
                        cmdW.Parameters[1].Value = srId;
                        cmdW.Parameters[2].Value = refSrcId;
                        slNo++;
                        cmdW.Parameters[5].Value = slNo;
                        cmdW.Parameters[8].Value = cashDisId;
                        cmdW.ExecuteNonQuery();
                    }

                    if (cmbPaymentMode.Text.Equals("CASH") == false)
                    {
                        // Own charges pair the bank-charges-paid account with the company bank, in
                        // two rows that reuse the same amount.
                        if (float.Parse(txtOwnCharges.Text) != 0)
                        {
                            cmdW.Parameters[1].Value = bankChargesPaidId;
                            cmdW.Parameters[2].Value = srId;
                            slNo++;
                            cmdW.Parameters[4].Value = txtOwnCharges.Text;
                            cmdW.Parameters[5].Value = slNo;
                            cmdW.Parameters[8].Value = bankId;
                            cmdW.ExecuteNonQuery();
                            cmdW.Parameters[1].Value = srId;
                            cmdW.Parameters[2].Value = bankId;
                            slNo++;
                            cmdW.Parameters[5].Value = slNo;
                            cmdW.Parameters[8].Value = bankChargesPaidId;
                            cmdW.ExecuteNonQuery();
                        }

                        // Party charges debit the party against srId, then srId against the
                        // charges-collected account, so the charge is recorded as collected from
                        // the customer.
                        if (float.Parse(txtPartyCharges.Text) != 0)
                        {
                            cmdW.Parameters[1].Value = refSrcId;
                            cmdW.Parameters[2].Value = srId;
                            slNo++;
                            cmdW.Parameters[4].Value = txtPartyCharges.Text;
                            cmdW.Parameters[5].Value = slNo;
                            cmdW.Parameters[8].Value = bankChargesCollectedId;
                            cmdW.ExecuteNonQuery();
                            cmdW.Parameters[1].Value = srId;
                            cmdW.Parameters[2].Value = bankChargesCollectedId;
                            slNo++;
                            cmdW.Parameters[5].Value = slNo;
                            cmdW.Parameters[8].Value = refSrcId;
                            cmdW.ExecuteNonQuery();
                        }
                    

                        // The non-cash row is stored with type "C", which the search uses to find
                        // it again for customer receipts.
                        cmdW.CommandText = "add_edit_nonCashSources";
                        cmdW.Parameters.Clear();
                        cmdW.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = txtTransactionNo.Text;
                        cmdW.Parameters.Add("@pPaymentMode", SqlDbType.VarChar).Value = cmbPaymentMode.Text;
                        cmdW.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = dtpDate.Value.ToLongDateString();
                        cmdW.Parameters.Add("@pParentSrcId", SqlDbType.Int).Value = srcId;
                        cmdW.Parameters.Add("@pType", SqlDbType.Char).Value = "C";//customer
                        cmdW.Parameters.Add("@pCheckOrDdDate", SqlDbType.SmallDateTime).Value = dtpChequeDate.Value.ToLongDateString();
                        cmdW.Parameters.Add("@pBank", SqlDbType.VarChar).Value = cmbBank.Text;
                        cmdW.Parameters.Add("@pAmount", SqlDbType.Float).Value = txtAmount.Text;
                        cmdW.Parameters.Add("@pOwnCharges", SqlDbType.Float).Value = txtOwnCharges.Text.Equals("") ? "0" : txtOwnCharges.Text;
                        cmdW.Parameters.Add("@pAccId", SqlDbType.Int).Value = refSrcId;
                        cmdW.Parameters.Add("@pStatusDate", SqlDbType.SmallDateTime).Value = dtpDate.Value.ToLongDateString();
                        cmdW.Parameters.Add("@pStatus", SqlDbType.Char).Value = chkCashed.Checked ? "C" : "P";
                        cmdW.Parameters.Add("@pLocationId", SqlDbType.Int).Value = DbModule.loginLocationId;
                        cmdW.Parameters.Add("@pPartyCharges", SqlDbType.Float).Value = txtPartyCharges.Text.Equals("") ? "0" : txtPartyCharges.Text;
                        cmdW.Parameters.Add("@pRemarks", SqlDbType.VarChar).Value = txtRemarks.Text.Equals("") ? "NA" : txtRemarks.Text;
                        cmdW.Parameters.Add("@pLmyUserId", SqlDbType.Int).Value = DbModule.loginUserId;
                        cmdW.Parameters.Add("@pLmyDateId", SqlDbType.Int).Value = presentDate;
                        cmdW.Parameters.Add("@pAdd", SqlDbType.Char).Value = sender == btnReceiptAdd ? "Y" : "N";
                        cmdW.ExecuteNonQuery();
                        mainPgbar.Value = 175;
                    }

                    //script to update status ->>receiptAvailed, if paymentonApprovalof==true AND PR Released...
                    if (paymentOnApprovalOnly == true)
                    {
                        // With approvals on, the party's approved requests up to the Apvd Upto
                        // date are marked availed and linked to this receipt's srcId.
                        cmdW.CommandText = "update_paymentRequestMaster_status_on_avail"; cmdW.Parameters.Clear();
                        cmdW.Parameters.Add("@pAccId", SqlDbType.Int).Value = refSrcId;
                        cmdW.Parameters.Add("@pGmApvdStatus", SqlDbType.Char).Value = "GM Approved";
                        cmdW.Parameters.Add("@pStatus", SqlDbType.Char).Value = "Availed";
                        cmdW.Parameters.Add("@pApprovedDate", SqlDbType.SmallDateTime).Value = dtpApprovedUpto.Value.ToLongDateString();
                        cmdW.Parameters.Add("@pJournalSrcId ", SqlDbType.Int).Value = srcId;
                        cmdW.ExecuteNonQuery();
                    }

                    if (sender == btnReceiptAdd && chkAuto.Checked == true)
                    {
                        // The receipt counter for location 1 moves to the number just used, but
                        // only on auto-numbered adds.
                        cmdW.CommandText = "update_entryNo_on_locationId";
                        cmdW.Parameters.Clear();
                        cmdW.Parameters.Add("@pFEntry", SqlDbType.VarChar).Value = "receiptNo";
                        cmdW.Parameters.Add("@pEntryValue", SqlDbType.VarChar).Value = txtEntryNo.Text.Trim();
                        cmdW.Parameters.Add("@pLocationId", SqlDbType.Int).Value = 1;
                        cmdW.ExecuteNonQuery();
                    }
                    // The commit comes before the optional print, the clearing and the ledger
                    // reload, so the printed receipt shows the values just saved.
                    trans.Commit();
                    mainPgbar.Visible = false;

                    MessageBox.Show("OK..");
                    if (chk1.Checked == true) btnPrint_Click_1(sender, e);
                    clearControls(true, true);
                    cmbSupplier_SelectedIndexChanged(sender, e);
                }
                catch (Exception ex)
                {
                    // Rolls back all writes; an exception text containing "UQ__nonCash" is
                    // reported as a duplicate reference number.
                    trans.Rollback();
                    if (ex.ToString().Contains("UQ__nonCash"))
                        MessageBox.Show("Duplicate " + lblTransactionNo.Text.Replace("*", "") + " " + txtTransactionNo.Text, "Duplicate Entry!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    else
                        MessageBox.Show(ex.Message.ToString());

                }
            }
        }

        /// <summary>
        /// Any mode other than CASH marks the reference and bank labels as required, with a leading
        /// "*" in dark red. Messages that quote these labels strip the "*" again.
        /// </summary>
        private void cmbPaymentMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            try 
            {
                if (!cmbPaymentMode.Text.Equals("CASH"))
                {
                    lblTransactionNo.Text = "* Chq/DD/Ref#"; lblCompany.Text = "*Company Bank A/c";
                    lblTransactionNo.ForeColor = Color.DarkRed; lblCompany.ForeColor = Color.DarkRed;
                }
                else
                {
                    lblTransactionNo.Text = "Chq/DD/Ref#"; lblCompany.Text = "Company Bank A/c";
                    lblTransactionNo.ForeColor = Color.Black; lblCompany.ForeColor = Color.Black;
                }
            }catch(Exception ex){}
            

        }

        /// <summary>
        /// Opens the ledger report as a modal dialog for the selected company bank account, over
        /// the form's From date to bill date, both as shown in "dd-MM-yyyy". Any error while
        /// opening it is swallowed.
        /// </summary>
        private void btnBankAcc_Click(object sender, EventArgs e)
        {
            try
            {
                LedgerReport lr = new LedgerReport();
                // The ledger window gets a run key "category;account;from;to": the caller, the bank
                // account and this form's period.
                lr.Tag = "supplierPayment;" + cmbBank.Text + ";" + dtpFromDate.Text + ";" + dtpDate.Text;
                lr.ShowDialog();
            }
            catch (Exception ex) { }

        }

        /// <summary>
        /// Shows the Grand Total formula that Load stored in txtGrandTotal.Tag for the current
        /// mode.
        /// </summary>
        private void txtGrandTotal_MouseHover(object sender, EventArgs e)
        {
            lblHelp.Text = txtGrandTotal.Tag.ToString() ;
        }

        /// <summary>
        /// Blanks the help label when the pointer leaves, which also removes any help text Load put
        /// there.
        /// </summary>
        private void txtGrandTotal_MouseLeave(object sender, EventArgs e)
        {
            lblHelp.Text = "";
        }
    }
}
