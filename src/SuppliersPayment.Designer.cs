namespace ValsaTor
{
    partial class SuppliersPayment
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnWorkInProgress = new System.Windows.Forms.Button();
            this.grpMain = new System.Windows.Forms.GroupBox();
            this.g3 = new System.Windows.Forms.DataGridView();
            this.lblApproved = new System.Windows.Forms.Label();
            this.lblHelp = new System.Windows.Forms.Label();
            this.g2 = new System.Windows.Forms.DataGridView();
            this.g1 = new System.Windows.Forms.DataGridView();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtRemarks = new System.Windows.Forms.TextBox();
            this.chkCashed = new System.Windows.Forms.CheckBox();
            this.lblVoucherSearch = new System.Windows.Forms.Label();
            this.chkAuto = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.dtpChequeDate = new DateTimePicker();
            this.dtpApprovedUpto = new DateTimePicker();
            this.lblApprovedUpto = new System.Windows.Forms.Label();
            this.lblDetails = new System.Windows.Forms.Label();
            this.txtPartyCharges = new System.Windows.Forms.TextBox();
            this.txtCashDiscount = new System.Windows.Forms.TextBox();
            this.cmbPaymentMode = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtTransactionNo = new System.Windows.Forms.TextBox();
            this.lblTransactionNo = new System.Windows.Forms.Label();
            this.txtGrandTotal = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtOwnCharges = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.txtAmount = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.cmbBank = new System.Windows.Forms.ComboBox();
            this.lblCompany = new System.Windows.Forms.Label();
            this.cmbParty = new System.Windows.Forms.ComboBox();
            this.lblSupplier = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.dtpFromDate = new DateTimePicker();
            this.txtEntryNo = new System.Windows.Forms.TextBox();
            this.lblEntryNo = new System.Windows.Forms.Label();
            this.dtpDate = new DateTimePicker();
            this.lblDate = new System.Windows.Forms.Label();
            this.btnVoucherSearch = new System.Windows.Forms.Button();
            this.gpbControlPanel1 = new System.Windows.Forms.GroupBox();
            this.btnBankAcc = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.chk1 = new System.Windows.Forms.CheckBox();
            this.btnPdf = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnEditIssue = new System.Windows.Forms.Button();
            this.btnRemoveIssue = new System.Windows.Forms.Button();
            this.btnReceiptEdit = new System.Windows.Forms.Button();
            this.btnReceiptRemove = new System.Windows.Forms.Button();
            this.btnAddIssue = new System.Windows.Forms.Button();
            this.btnReceiptAdd = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.toolTip2 = new System.Windows.Forms.ToolTip(this.components);
            this.grpMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.g3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.g2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.g1)).BeginInit();
            this.groupBox4.SuspendLayout();
            this.gpbControlPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnWorkInProgress
            // 
            this.btnWorkInProgress.Location = new System.Drawing.Point(515, 33);
            this.btnWorkInProgress.Name = "btnWorkInProgress";
            this.btnWorkInProgress.Size = new System.Drawing.Size(154, 24);
            this.btnWorkInProgress.TabIndex = 11;
            this.btnWorkInProgress.Text = "Print [Work Evaluation]";
            this.btnWorkInProgress.UseVisualStyleBackColor = true;
            this.btnWorkInProgress.Click += new System.EventHandler(this.btnWorkInProgress_Click);
            // 
            // grpMain
            // 
            this.grpMain.BackColor = System.Drawing.Color.Transparent;
            this.grpMain.Controls.Add(this.g3);
            this.grpMain.Controls.Add(this.lblApproved);
            this.grpMain.Controls.Add(this.lblHelp);
            this.grpMain.Controls.Add(this.g2);
            this.grpMain.Controls.Add(this.g1);
            this.grpMain.Controls.Add(this.groupBox4);
            this.grpMain.Controls.Add(this.gpbControlPanel1);
            this.grpMain.Location = new System.Drawing.Point(12, 1);
            this.grpMain.Name = "grpMain";
            this.grpMain.Size = new System.Drawing.Size(798, 609);
            this.grpMain.TabIndex = 161;
            this.grpMain.TabStop = false;
            // 
            // g3
            // 
            this.g3.AllowUserToResizeColumns = false;
            this.g3.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.g3.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.g3.Location = new System.Drawing.Point(23, 489);
            this.g3.Name = "g3";
            this.g3.ReadOnly = true;
            this.g3.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.g3.Size = new System.Drawing.Size(752, 29);
            this.g3.TabIndex = 216;
            this.g3.Visible = false;
            // 
            // lblApproved
            // 
            this.lblApproved.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblApproved.ForeColor = System.Drawing.Color.Green;
            this.lblApproved.Location = new System.Drawing.Point(619, 521);
            this.lblApproved.Name = "lblApproved";
            this.lblApproved.Size = new System.Drawing.Size(156, 14);
            this.lblApproved.TabIndex = 215;
            this.lblApproved.Text = "Approved Amount:  0.00/-";
            this.lblApproved.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblHelp
            // 
            this.lblHelp.AutoSize = true;
            this.lblHelp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblHelp.ForeColor = System.Drawing.Color.Blue;
            this.lblHelp.Location = new System.Drawing.Point(29, 521);
            this.lblHelp.Name = "lblHelp";
            this.lblHelp.Size = new System.Drawing.Size(32, 13);
            this.lblHelp.TabIndex = 214;
            this.lblHelp.Text = "Help:";
            this.lblHelp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // g2
            // 
            this.g2.AllowUserToResizeColumns = false;
            this.g2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.g2.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.g2.Location = new System.Drawing.Point(23, 491);
            this.g2.Name = "g2";
            this.g2.ReadOnly = true;
            this.g2.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.g2.Size = new System.Drawing.Size(752, 24);
            this.g2.TabIndex = 194;
            // 
            // g1
            // 
            this.g1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.g1.Location = new System.Drawing.Point(23, 186);
            this.g1.Name = "g1";
            this.g1.Size = new System.Drawing.Size(752, 303);
            this.g1.TabIndex = 178;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label4);
            this.groupBox4.Controls.Add(this.txtRemarks);
            this.groupBox4.Controls.Add(this.chkCashed);
            this.groupBox4.Controls.Add(this.lblVoucherSearch);
            this.groupBox4.Controls.Add(this.chkAuto);
            this.groupBox4.Controls.Add(this.label3);
            this.groupBox4.Controls.Add(this.dtpChequeDate);
            this.groupBox4.Controls.Add(this.dtpApprovedUpto);
            this.groupBox4.Controls.Add(this.lblApprovedUpto);
            this.groupBox4.Controls.Add(this.lblDetails);
            this.groupBox4.Controls.Add(this.txtPartyCharges);
            this.groupBox4.Controls.Add(this.txtCashDiscount);
            this.groupBox4.Controls.Add(this.cmbPaymentMode);
            this.groupBox4.Controls.Add(this.label9);
            this.groupBox4.Controls.Add(this.txtTransactionNo);
            this.groupBox4.Controls.Add(this.lblTransactionNo);
            this.groupBox4.Controls.Add(this.txtGrandTotal);
            this.groupBox4.Controls.Add(this.label2);
            this.groupBox4.Controls.Add(this.txtOwnCharges);
            this.groupBox4.Controls.Add(this.label8);
            this.groupBox4.Controls.Add(this.label15);
            this.groupBox4.Controls.Add(this.txtAmount);
            this.groupBox4.Controls.Add(this.label24);
            this.groupBox4.Controls.Add(this.cmbBank);
            this.groupBox4.Controls.Add(this.lblCompany);
            this.groupBox4.Controls.Add(this.cmbParty);
            this.groupBox4.Controls.Add(this.lblSupplier);
            this.groupBox4.Controls.Add(this.label7);
            this.groupBox4.Controls.Add(this.dtpFromDate);
            this.groupBox4.Controls.Add(this.txtEntryNo);
            this.groupBox4.Controls.Add(this.lblEntryNo);
            this.groupBox4.Controls.Add(this.dtpDate);
            this.groupBox4.Controls.Add(this.lblDate);
            this.groupBox4.Controls.Add(this.btnVoucherSearch);
            this.groupBox4.Location = new System.Drawing.Point(21, 10);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(752, 166);
            this.groupBox4.TabIndex = 176;
            this.groupBox4.TabStop = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(7, 117);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(63, 16);
            this.label4.TabIndex = 242;
            this.label4.Text = "Remarks";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtRemarks
            // 
            this.txtRemarks.Location = new System.Drawing.Point(7, 136);
            this.txtRemarks.Name = "txtRemarks";
            this.txtRemarks.Size = new System.Drawing.Size(323, 20);
            this.txtRemarks.TabIndex = 241;
            this.txtRemarks.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // chkCashed
            // 
            this.chkCashed.AutoSize = true;
            this.chkCashed.Enabled = false;
            this.chkCashed.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.chkCashed.ForeColor = System.Drawing.Color.Blue;
            this.chkCashed.Location = new System.Drawing.Point(256, 119);
            this.chkCashed.Name = "chkCashed";
            this.chkCashed.Size = new System.Drawing.Size(74, 20);
            this.chkCashed.TabIndex = 240;
            this.chkCashed.Text = "Cashed";
            this.toolTip1.SetToolTip(this.chkCashed, "Use Auto Generated Voucher#");
            this.chkCashed.UseVisualStyleBackColor = true;
            // 
            // lblVoucherSearch
            // 
            this.lblVoucherSearch.AutoSize = true;
            this.lblVoucherSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVoucherSearch.ForeColor = System.Drawing.Color.DarkRed;
            this.lblVoucherSearch.Location = new System.Drawing.Point(629, 12);
            this.lblVoucherSearch.Name = "lblVoucherSearch";
            this.lblVoucherSearch.Size = new System.Drawing.Size(41, 13);
            this.lblVoucherSearch.TabIndex = 238;
            this.lblVoucherSearch.Text = "Search";
            this.lblVoucherSearch.Click += new System.EventHandler(this.btnVoucherSearch_Click);
            // 
            // chkAuto
            // 
            this.chkAuto.AutoSize = true;
            this.chkAuto.Checked = true;
            this.chkAuto.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAuto.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.chkAuto.ForeColor = System.Drawing.Color.Blue;
            this.chkAuto.Location = new System.Drawing.Point(635, 32);
            this.chkAuto.Name = "chkAuto";
            this.chkAuto.Size = new System.Drawing.Size(15, 14);
            this.chkAuto.TabIndex = 237;
            this.toolTip1.SetToolTip(this.chkAuto, "Auto");
            this.chkAuto.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.label3.Location = new System.Drawing.Point(242, 65);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(78, 16);
            this.label3.TabIndex = 235;
            this.label3.Text = "Check Date";
            // 
            // dtpChequeDate
            // 
            this.dtpChequeDate.CustomFormat = "dd-MMM-yyyy";
            this.dtpChequeDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpChequeDate.Location = new System.Drawing.Point(229, 85);
            this.dtpChequeDate.Name = "dtpChequeDate";
            this.dtpChequeDate.Size = new System.Drawing.Size(102, 20);
            this.dtpChequeDate.TabIndex = 234;
            // 
            // dtpApprovedUpto
            // 
            this.dtpApprovedUpto.CustomFormat = "dd-MMM-yyyy";
            this.dtpApprovedUpto.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpApprovedUpto.Location = new System.Drawing.Point(659, 84);
            this.dtpApprovedUpto.Name = "dtpApprovedUpto";
            this.dtpApprovedUpto.Size = new System.Drawing.Size(87, 20);
            this.dtpApprovedUpto.TabIndex = 233;
            this.toolTip1.SetToolTip(this.dtpApprovedUpto, "By adjusting this date, Approved Amount may be given in Full/Partiall..");
            this.dtpApprovedUpto.Leave += new System.EventHandler(this.cmbSupplier_SelectedIndexChanged);
            // 
            // lblApprovedUpto
            // 
            this.lblApprovedUpto.AutoSize = true;
            this.lblApprovedUpto.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblApprovedUpto.Location = new System.Drawing.Point(666, 65);
            this.lblApprovedUpto.Name = "lblApprovedUpto";
            this.lblApprovedUpto.Size = new System.Drawing.Size(72, 16);
            this.lblApprovedUpto.TabIndex = 232;
            this.lblApprovedUpto.Text = "Apvd Upto";
            // 
            // lblDetails
            // 
            this.lblDetails.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDetails.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblDetails.Location = new System.Drawing.Point(334, 119);
            this.lblDetails.Name = "lblDetails";
            this.lblDetails.Size = new System.Drawing.Size(412, 37);
            this.lblDetails.TabIndex = 231;
            this.lblDetails.Text = "Bank Charges [C-P]: Total Bank Charges [including Collection Charges, one/more Bou" +
                "ncing Charges,  if any] paid to Company Bank && Party,  given here.";
            this.lblDetails.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtPartyCharges
            // 
            this.txtPartyCharges.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPartyCharges.Location = new System.Drawing.Point(490, 83);
            this.txtPartyCharges.Name = "txtPartyCharges";
            this.txtPartyCharges.Size = new System.Drawing.Size(54, 22);
            this.txtPartyCharges.TabIndex = 226;
            this.txtPartyCharges.Text = "0.00";
            this.txtPartyCharges.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtPartyCharges.Leave += new System.EventHandler(this.txtAmount_Leave);
            this.txtPartyCharges.Enter += new System.EventHandler(this.txtAmount_Enter);
            this.txtPartyCharges.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAmount_KeyPress);
            // 
            // txtCashDiscount
            // 
            this.txtCashDiscount.BackColor = System.Drawing.SystemColors.Window;
            this.txtCashDiscount.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCashDiscount.Location = new System.Drawing.Point(438, 30);
            this.txtCashDiscount.Name = "txtCashDiscount";
            this.txtCashDiscount.Size = new System.Drawing.Size(105, 22);
            this.txtCashDiscount.TabIndex = 224;
            this.txtCashDiscount.Text = "0.00";
            this.txtCashDiscount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtCashDiscount.Leave += new System.EventHandler(this.txtAmount_Leave);
            this.txtCashDiscount.Enter += new System.EventHandler(this.txtAmount_Enter);
            this.txtCashDiscount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAmount_KeyPress);
            // 
            // cmbPaymentMode
            // 
            this.cmbPaymentMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPaymentMode.FormattingEnabled = true;
            this.cmbPaymentMode.Location = new System.Drawing.Point(7, 84);
            this.cmbPaymentMode.Name = "cmbPaymentMode";
            this.cmbPaymentMode.Size = new System.Drawing.Size(113, 21);
            this.cmbPaymentMode.TabIndex = 222;
            this.cmbPaymentMode.SelectedIndexChanged += new System.EventHandler(this.cmbPaymentMode_SelectedIndexChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.label9.Location = new System.Drawing.Point(30, 68);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(70, 13);
            this.label9.TabIndex = 223;
            this.label9.Text = "Payment In";
            // 
            // txtTransactionNo
            // 
            this.txtTransactionNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTransactionNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.txtTransactionNo.Location = new System.Drawing.Point(122, 83);
            this.txtTransactionNo.Name = "txtTransactionNo";
            this.txtTransactionNo.Size = new System.Drawing.Size(103, 22);
            this.txtTransactionNo.TabIndex = 219;
            this.txtTransactionNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblTransactionNo
            // 
            this.lblTransactionNo.AutoSize = true;
            this.lblTransactionNo.BackColor = System.Drawing.Color.Transparent;
            this.lblTransactionNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblTransactionNo.Location = new System.Drawing.Point(134, 68);
            this.lblTransactionNo.Name = "lblTransactionNo";
            this.lblTransactionNo.Size = new System.Drawing.Size(76, 13);
            this.lblTransactionNo.TabIndex = 218;
            this.lblTransactionNo.Text = "Chq/DD/Ref#";
            // 
            // txtGrandTotal
            // 
            this.txtGrandTotal.BackColor = System.Drawing.SystemColors.Window;
            this.txtGrandTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtGrandTotal.Location = new System.Drawing.Point(546, 83);
            this.txtGrandTotal.Name = "txtGrandTotal";
            this.txtGrandTotal.ReadOnly = true;
            this.txtGrandTotal.Size = new System.Drawing.Size(107, 22);
            this.txtGrandTotal.TabIndex = 216;
            this.txtGrandTotal.Text = "0.00";
            this.txtGrandTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtGrandTotal.MouseHover += new System.EventHandler(this.txtGrandTotal_MouseHover);
            this.txtGrandTotal.MouseLeave += new System.EventHandler(this.txtGrandTotal_MouseLeave);
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.label2.Location = new System.Drawing.Point(549, 67);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(101, 14);
            this.label2.TabIndex = 215;
            this.label2.Text = "Grand Total";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtOwnCharges
            // 
            this.txtOwnCharges.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOwnCharges.Location = new System.Drawing.Point(440, 83);
            this.txtOwnCharges.Name = "txtOwnCharges";
            this.txtOwnCharges.Size = new System.Drawing.Size(51, 22);
            this.txtOwnCharges.TabIndex = 214;
            this.txtOwnCharges.Text = "0.00";
            this.txtOwnCharges.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtOwnCharges.Leave += new System.EventHandler(this.txtAmount_Leave);
            this.txtOwnCharges.Enter += new System.EventHandler(this.txtAmount_Enter);
            this.txtOwnCharges.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAmount_KeyPress);
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label8.Location = new System.Drawing.Point(438, 68);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(105, 14);
            this.label8.TabIndex = 213;
            this.label8.Text = "Bank Charges[C-P]";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label15
            // 
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label15.Location = new System.Drawing.Point(442, 14);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(99, 14);
            this.label15.TabIndex = 211;
            this.label15.Text = "Cash Discount";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtAmount
            // 
            this.txtAmount.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAmount.Location = new System.Drawing.Point(334, 30);
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Size = new System.Drawing.Size(102, 22);
            this.txtAmount.TabIndex = 210;
            this.txtAmount.Text = "0.00";
            this.txtAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtAmount.Leave += new System.EventHandler(this.txtAmount_Leave);
            this.txtAmount.Enter += new System.EventHandler(this.txtAmount_Enter);
            this.txtAmount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAmount_KeyPress);
            // 
            // label24
            // 
            this.label24.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.label24.Location = new System.Drawing.Point(337, 12);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(96, 14);
            this.label24.TabIndex = 209;
            this.label24.Text = "Amount";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cmbBank
            // 
            this.cmbBank.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBank.FormattingEnabled = true;
            this.cmbBank.Location = new System.Drawing.Point(334, 84);
            this.cmbBank.Name = "cmbBank";
            this.cmbBank.Size = new System.Drawing.Size(102, 21);
            this.cmbBank.TabIndex = 207;
            // 
            // lblCompany
            // 
            this.lblCompany.AutoSize = true;
            this.lblCompany.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblCompany.Location = new System.Drawing.Point(335, 68);
            this.lblCompany.Name = "lblCompany";
            this.lblCompany.Size = new System.Drawing.Size(100, 13);
            this.lblCompany.TabIndex = 208;
            this.lblCompany.Text = "Company Bank A/c";
            // 
            // cmbParty
            // 
            this.cmbParty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbParty.FormattingEnabled = true;
            this.cmbParty.Location = new System.Drawing.Point(7, 30);
            this.cmbParty.Margin = new System.Windows.Forms.Padding(4);
            this.cmbParty.Name = "cmbParty";
            this.cmbParty.Size = new System.Drawing.Size(218, 21);
            this.cmbParty.TabIndex = 181;
            this.cmbParty.SelectedIndexChanged += new System.EventHandler(this.cmbSupplier_SelectedIndexChanged);
            // 
            // lblSupplier
            // 
            this.lblSupplier.AutoSize = true;
            this.lblSupplier.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSupplier.Location = new System.Drawing.Point(20, 12);
            this.lblSupplier.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSupplier.Name = "lblSupplier";
            this.lblSupplier.Size = new System.Drawing.Size(192, 16);
            this.lblSupplier.TabIndex = 182;
            this.lblSupplier.Text = "* Name of the Supplier [Payee]";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.label7.Location = new System.Drawing.Point(237, 12);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(83, 16);
            this.label7.TabIndex = 178;
            this.label7.Text = "Entries From";
            // 
            // dtpFromDate
            // 
            this.dtpFromDate.CustomFormat = "dd-MMM-yyyy";
            this.dtpFromDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFromDate.Location = new System.Drawing.Point(228, 32);
            this.dtpFromDate.Name = "dtpFromDate";
            this.dtpFromDate.Size = new System.Drawing.Size(102, 20);
            this.dtpFromDate.TabIndex = 177;
            this.dtpFromDate.Leave += new System.EventHandler(this.cmbSupplier_SelectedIndexChanged);
            // 
            // txtEntryNo
            // 
            this.txtEntryNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtEntryNo.Location = new System.Drawing.Point(546, 31);
            this.txtEntryNo.Name = "txtEntryNo";
            this.txtEntryNo.Size = new System.Drawing.Size(86, 20);
            this.txtEntryNo.TabIndex = 169;
            this.txtEntryNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtEntryNo.Leave += new System.EventHandler(this.txtEntryNo_Leave);
            // 
            // lblEntryNo
            // 
            this.lblEntryNo.AutoSize = true;
            this.lblEntryNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEntryNo.Location = new System.Drawing.Point(545, 14);
            this.lblEntryNo.Name = "lblEntryNo";
            this.lblEntryNo.Size = new System.Drawing.Size(83, 13);
            this.lblEntryNo.TabIndex = 170;
            this.lblEntryNo.Text = "* Voucher No";
            this.lblEntryNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dtpDate
            // 
            this.dtpDate.CustomFormat = "dd-MMM-yyyy";
            this.dtpDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDate.Location = new System.Drawing.Point(659, 30);
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.Size = new System.Drawing.Size(87, 20);
            this.dtpDate.TabIndex = 160;
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblDate.Location = new System.Drawing.Point(685, 11);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(37, 16);
            this.lblDate.TabIndex = 157;
            this.lblDate.Text = "Date";
            // 
            // btnVoucherSearch
            // 
            this.btnVoucherSearch.Location = new System.Drawing.Point(659, 28);
            this.btnVoucherSearch.Name = "btnVoucherSearch";
            this.btnVoucherSearch.Size = new System.Drawing.Size(87, 25);
            this.btnVoucherSearch.TabIndex = 239;
            this.btnVoucherSearch.Text = "&Search [V]";
            this.btnVoucherSearch.UseVisualStyleBackColor = true;
            this.btnVoucherSearch.Visible = false;
            this.btnVoucherSearch.Click += new System.EventHandler(this.btnVoucherSearch_Click);
            // 
            // gpbControlPanel1
            // 
            this.gpbControlPanel1.Controls.Add(this.btnBankAcc);
            this.gpbControlPanel1.Controls.Add(this.button2);
            this.gpbControlPanel1.Controls.Add(this.chk1);
            this.gpbControlPanel1.Controls.Add(this.btnPdf);
            this.gpbControlPanel1.Controls.Add(this.btnWorkInProgress);
            this.gpbControlPanel1.Controls.Add(this.btnClose);
            this.gpbControlPanel1.Controls.Add(this.btnPrint);
            this.gpbControlPanel1.Controls.Add(this.btnEditIssue);
            this.gpbControlPanel1.Controls.Add(this.btnRemoveIssue);
            this.gpbControlPanel1.Controls.Add(this.btnReceiptEdit);
            this.gpbControlPanel1.Controls.Add(this.btnReceiptRemove);
            this.gpbControlPanel1.Controls.Add(this.btnAddIssue);
            this.gpbControlPanel1.Controls.Add(this.btnReceiptAdd);
            this.gpbControlPanel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.gpbControlPanel1.Location = new System.Drawing.Point(23, 538);
            this.gpbControlPanel1.Name = "gpbControlPanel1";
            this.gpbControlPanel1.Size = new System.Drawing.Size(752, 59);
            this.gpbControlPanel1.TabIndex = 166;
            this.gpbControlPanel1.TabStop = false;
            // 
            // btnBankAcc
            // 
            this.btnBankAcc.Location = new System.Drawing.Point(515, 8);
            this.btnBankAcc.Name = "btnBankAcc";
            this.btnBankAcc.Size = new System.Drawing.Size(154, 24);
            this.btnBankAcc.TabIndex = 222;
            this.btnBankAcc.Text = "Show Bank Account";
            this.btnBankAcc.UseVisualStyleBackColor = true;
            this.btnBankAcc.Click += new System.EventHandler(this.btnBankAcc_Click);
            // 
            // button2
            // 
            this.button2.ForeColor = System.Drawing.Color.Red;
            this.button2.Location = new System.Drawing.Point(671, 18);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(46, 28);
            this.button2.TabIndex = 219;
            this.button2.Text = "Help?";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // chk1
            // 
            this.chk1.AutoSize = true;
            this.chk1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.chk1.ForeColor = System.Drawing.Color.Blue;
            this.chk1.Location = new System.Drawing.Point(92, 25);
            this.chk1.Name = "chk1";
            this.chk1.Size = new System.Drawing.Size(52, 17);
            this.chk1.TabIndex = 217;
            this.chk1.Text = "Print";
            this.toolTip1.SetToolTip(this.chk1, "Print Voucher");
            this.chk1.UseVisualStyleBackColor = true;
            // 
            // btnPdf
            // 
            this.btnPdf.Location = new System.Drawing.Point(357, 18);
            this.btnPdf.Name = "btnPdf";
            this.btnPdf.Size = new System.Drawing.Size(65, 28);
            this.btnPdf.TabIndex = 218;
            this.btnPdf.Text = "&Print [Ledger]";
            this.btnPdf.UseVisualStyleBackColor = true;
            this.btnPdf.Click += new System.EventHandler(this.btnPdf_Click);
            // 
            // btnClose
            // 
            this.btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Location = new System.Drawing.Point(719, 18);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(27, 28);
            this.btnClose.TabIndex = 13;
            this.btnClose.Text = "&X";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Enabled = false;
            this.btnPrint.Location = new System.Drawing.Point(436, 18);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(65, 28);
            this.btnPrint.TabIndex = 217;
            this.btnPrint.Text = "&Print Voucher";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click_1);
            // 
            // btnEditIssue
            // 
            this.btnEditIssue.Enabled = false;
            this.btnEditIssue.Location = new System.Drawing.Point(164, 18);
            this.btnEditIssue.Name = "btnEditIssue";
            this.btnEditIssue.Size = new System.Drawing.Size(80, 28);
            this.btnEditIssue.TabIndex = 16;
            this.btnEditIssue.Text = "&Edit [V]";
            this.btnEditIssue.UseVisualStyleBackColor = true;
            this.btnEditIssue.Visible = false;
            this.btnEditIssue.Click += new System.EventHandler(this.btnAddIssue_Click);
            // 
            // btnRemoveIssue
            // 
            this.btnRemoveIssue.Enabled = false;
            this.btnRemoveIssue.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRemoveIssue.Location = new System.Drawing.Point(258, 18);
            this.btnRemoveIssue.Name = "btnRemoveIssue";
            this.btnRemoveIssue.Size = new System.Drawing.Size(86, 28);
            this.btnRemoveIssue.TabIndex = 15;
            this.btnRemoveIssue.Text = "&Remove [V]";
            this.btnRemoveIssue.UseVisualStyleBackColor = true;
            this.btnRemoveIssue.Visible = false;
            this.btnRemoveIssue.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnReceiptEdit
            // 
            this.btnReceiptEdit.Enabled = false;
            this.btnReceiptEdit.Location = new System.Drawing.Point(164, 18);
            this.btnReceiptEdit.Name = "btnReceiptEdit";
            this.btnReceiptEdit.Size = new System.Drawing.Size(80, 28);
            this.btnReceiptEdit.TabIndex = 220;
            this.btnReceiptEdit.Text = "&Edit[R]";
            this.btnReceiptEdit.UseVisualStyleBackColor = true;
            this.btnReceiptEdit.Click += new System.EventHandler(this.btnReceiptAdd_Click);
            // 
            // btnReceiptRemove
            // 
            this.btnReceiptRemove.Enabled = false;
            this.btnReceiptRemove.Location = new System.Drawing.Point(258, 18);
            this.btnReceiptRemove.Name = "btnReceiptRemove";
            this.btnReceiptRemove.Size = new System.Drawing.Size(86, 28);
            this.btnReceiptRemove.TabIndex = 221;
            this.btnReceiptRemove.Text = "&Remove[R]";
            this.btnReceiptRemove.Click += new System.EventHandler(this.btnRemove_Click);
            this.btnReceiptRemove.UseVisualStyleBackColor = true;
            // 
            // btnAddIssue
            // 
            this.btnAddIssue.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddIssue.Location = new System.Drawing.Point(6, 18);
            this.btnAddIssue.Name = "btnAddIssue";
            this.btnAddIssue.Size = new System.Drawing.Size(78, 28);
            this.btnAddIssue.TabIndex = 14;
            this.btnAddIssue.Text = "&OK [V]";
            this.btnAddIssue.UseVisualStyleBackColor = true;
            this.btnAddIssue.Visible = false;
            this.btnAddIssue.Click += new System.EventHandler(this.btnAddIssue_Click);
            // 
            // btnReceiptAdd
            // 
            this.btnReceiptAdd.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReceiptAdd.Location = new System.Drawing.Point(6, 18);
            this.btnReceiptAdd.Name = "btnReceiptAdd";
            this.btnReceiptAdd.Size = new System.Drawing.Size(78, 28);
            this.btnReceiptAdd.TabIndex = 217;
            this.btnReceiptAdd.Text = "&Add[R]";
            this.btnReceiptAdd.UseVisualStyleBackColor = true;
            this.btnReceiptAdd.Visible = false;
            this.btnReceiptAdd.Click += new System.EventHandler(this.btnReceiptAdd_Click);
            // 
            // SuppliersPayment
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(222)))), ((int)(((byte)(232)))));
            this.ClientSize = new System.Drawing.Size(862, 634);
            this.Controls.Add(this.grpMain);
            this.Name = "SuppliersPayment";
            this.Text = "Money Lending";
            this.Load += new System.EventHandler(this.PaymentSuppliers_Load);
            this.grpMain.ResumeLayout(false);
            this.grpMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.g3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.g2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.g1)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.gpbControlPanel1.ResumeLayout(false);
            this.gpbControlPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Button btnWorkInProgress;
        private System.Windows.Forms.GroupBox grpMain;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.GroupBox gpbControlPanel1;
        private System.Windows.Forms.Button btnEditIssue;
        private System.Windows.Forms.Button btnRemoveIssue;
        private System.Windows.Forms.Button btnAddIssue;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label7;
        private DateTimePicker dtpFromDate;
        private System.Windows.Forms.TextBox txtEntryNo;
        private System.Windows.Forms.Label lblEntryNo;
        private DateTimePicker dtpDate;
        private System.Windows.Forms.Label lblDate;

        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ComboBox cmbParty;
        private System.Windows.Forms.Label lblSupplier;
        private System.Windows.Forms.TextBox txtAmount;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.ComboBox cmbBank;
        private System.Windows.Forms.Label lblCompany;
        private System.Windows.Forms.TextBox txtGrandTotal;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtOwnCharges;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ComboBox cmbPaymentMode;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtTransactionNo;
        private System.Windows.Forms.Label lblTransactionNo;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.TextBox txtCashDiscount;
        private System.Windows.Forms.TextBox txtPartyCharges;
        private System.Windows.Forms.Label lblDetails;
        private System.Windows.Forms.DataGridView g2;
        private System.Windows.Forms.Label lblHelp;
        private System.Windows.Forms.Label lblApproved;
        private DateTimePicker dtpApprovedUpto;
        private System.Windows.Forms.Label lblApprovedUpto;
        private System.Windows.Forms.Button btnPdf;
        private System.Windows.Forms.DataGridView g3;
        private System.Windows.Forms.Label label3;
        private DateTimePicker dtpChequeDate;
        private System.Windows.Forms.CheckBox chk1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.CheckBox chkAuto;
        private System.Windows.Forms.Label lblVoucherSearch;
        private System.Windows.Forms.Button btnVoucherSearch;
        private System.Windows.Forms.CheckBox chkCashed;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtRemarks;
        private System.Windows.Forms.Button btnReceiptAdd;
        private System.Windows.Forms.Button btnReceiptEdit;
        private System.Windows.Forms.Button btnReceiptRemove;
        private System.Windows.Forms.DataGridView g1;
        private System.Windows.Forms.Button btnBankAcc;
        private System.Windows.Forms.ToolTip toolTip2;
    }
}
