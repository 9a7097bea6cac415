namespace ValsaTor
{
    partial class MoneyRedemption
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.FlowLayoutPanel tabMain1;
        private System.Windows.Forms.FlowLayoutPanel tabMain2;
        private System.Windows.Forms.Label lblLoanNo;
        private System.Windows.Forms.TextBox txtLoanNo;
        private System.Windows.Forms.Button btnLoanNoSearch;
        private System.Windows.Forms.Label lblCustDetails;
        private System.Windows.Forms.DataGridView g11;
        private System.Windows.Forms.Label lblEntryNo;
        private System.Windows.Forms.TextBox txtEntryNo;
        private System.Windows.Forms.CheckBox chkAuto;
        private System.Windows.Forms.Label lblTranDate;
        private DateTimePicker dtpTranDate;
        private System.Windows.Forms.Label lblIntDate;
        private DateTimePicker dtpIntDate;
        private System.Windows.Forms.Label lblPeriod;
        private System.Windows.Forms.Label lblPrincipalDue;
        private System.Windows.Forms.TextBox txtPrincipalDue;
        private System.Windows.Forms.TextBox txtPrincipalPaid;
        private System.Windows.Forms.Label lblInterestDue;
        private System.Windows.Forms.TextBox txtInterestDue;
        private System.Windows.Forms.TextBox txtInterestPaid;
        private System.Windows.Forms.Label lblNcDue;
        private System.Windows.Forms.TextBox txtNcDue;
        private System.Windows.Forms.TextBox txtNcPaid;
        private System.Windows.Forms.TableLayoutPanel tabXtraNcome;
        private System.Windows.Forms.Label lblSvcCharges;
        private System.Windows.Forms.TextBox txtSvcCharges;
        private System.Windows.Forms.CheckBox chkCollectSvc;
        private System.Windows.Forms.CheckBox chkRelease;
        private System.Windows.Forms.Label lblRemarks;
        private System.Windows.Forms.TextBox txtRemarks;
        private System.Windows.Forms.Label lblNetTotal;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnPrintRepay;
        private System.Windows.Forms.DataGridView g13;
        private System.Windows.Forms.DataGridView g14;
        private System.Windows.Forms.Label lblXtraNcomeDue;
        private System.Windows.Forms.TextBox txtXtraNcomeDue;
        private System.Windows.Forms.TextBox txtXtraNcomePaid;
        private System.Windows.Forms.Label lblLoanNo2;
        private System.Windows.Forms.TextBox txtLoanNo2;
        private System.Windows.Forms.Button btnLoanNoSearch2;
        private System.Windows.Forms.Label lblCustDetails2;
        private System.Windows.Forms.Label lblAdvance2;
        private System.Windows.Forms.TextBox txtAdvance2;
        private System.Windows.Forms.Label lblSvcCharges2;
        private System.Windows.Forms.TextBox txtSvcCharges2;
        private System.Windows.Forms.CheckBox chkCollectSvc2;
        private System.Windows.Forms.Label lblPledgeDate2;
        private System.Windows.Forms.TextBox txtPledgeDate2;
        private System.Windows.Forms.Label lblScheme2;
        private System.Windows.Forms.TextBox txtScheme2;
        private System.Windows.Forms.Label lblCurrInstalment;
        private System.Windows.Forms.TextBox txtCurrInstalment;
        private System.Windows.Forms.Label lblStatus2;
        private System.Windows.Forms.DataGridView g21;
        private System.Windows.Forms.DataGridView g22;
        private System.Windows.Forms.Label lblEntryNo2;
        private System.Windows.Forms.TextBox txtEntryNo2;
        private System.Windows.Forms.CheckBox chkAuto2;
        private System.Windows.Forms.Label lblDate2;
        private DateTimePicker dtpDate2;
        private System.Windows.Forms.Label lblPrincipalDue2;
        private System.Windows.Forms.TextBox txtPrincipalDue2;
        private System.Windows.Forms.TextBox txtPrincipalPaid2;
        private System.Windows.Forms.Label lblInterestDue2;
        private System.Windows.Forms.TextBox txtInterestDue2;
        private System.Windows.Forms.TextBox txtInterestPaid2;
        private System.Windows.Forms.Label lblNcDue2;
        private System.Windows.Forms.TextBox txtNcDue2;
        private System.Windows.Forms.TextBox txtNcPaid2;
        private System.Windows.Forms.CheckBox chkRelease2;
        private System.Windows.Forms.Label lblNetTotal2;
        private System.Windows.Forms.Button btnAdd2;
        private System.Windows.Forms.Button btnEdit2;
        private System.Windows.Forms.DataGridView g31;
        private System.Windows.Forms.DataGridView g32;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabMain1 = new System.Windows.Forms.FlowLayoutPanel();
            this.tabMain2 = new System.Windows.Forms.FlowLayoutPanel();
            this.lblLoanNo = new System.Windows.Forms.Label();
            this.txtLoanNo = new System.Windows.Forms.TextBox();
            this.btnLoanNoSearch = new System.Windows.Forms.Button();
            this.lblCustDetails = new System.Windows.Forms.Label();
            this.g11 = new System.Windows.Forms.DataGridView();
            this.lblEntryNo = new System.Windows.Forms.Label();
            this.txtEntryNo = new System.Windows.Forms.TextBox();
            this.chkAuto = new System.Windows.Forms.CheckBox();
            this.lblTranDate = new System.Windows.Forms.Label();
            this.dtpTranDate = new DateTimePicker();
            this.lblIntDate = new System.Windows.Forms.Label();
            this.dtpIntDate = new DateTimePicker();
            this.lblPeriod = new System.Windows.Forms.Label();
            this.lblPrincipalDue = new System.Windows.Forms.Label();
            this.txtPrincipalDue = new System.Windows.Forms.TextBox();
            this.txtPrincipalPaid = new System.Windows.Forms.TextBox();
            this.lblInterestDue = new System.Windows.Forms.Label();
            this.txtInterestDue = new System.Windows.Forms.TextBox();
            this.txtInterestPaid = new System.Windows.Forms.TextBox();
            this.lblNcDue = new System.Windows.Forms.Label();
            this.txtNcDue = new System.Windows.Forms.TextBox();
            this.txtNcPaid = new System.Windows.Forms.TextBox();
            this.tabXtraNcome = new System.Windows.Forms.TableLayoutPanel();
            this.lblSvcCharges = new System.Windows.Forms.Label();
            this.txtSvcCharges = new System.Windows.Forms.TextBox();
            this.chkCollectSvc = new System.Windows.Forms.CheckBox();
            this.chkRelease = new System.Windows.Forms.CheckBox();
            this.lblRemarks = new System.Windows.Forms.Label();
            this.txtRemarks = new System.Windows.Forms.TextBox();
            this.lblNetTotal = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnPrintRepay = new System.Windows.Forms.Button();
            this.g13 = new System.Windows.Forms.DataGridView();
            this.g14 = new System.Windows.Forms.DataGridView();
            this.lblXtraNcomeDue = new System.Windows.Forms.Label();
            this.txtXtraNcomeDue = new System.Windows.Forms.TextBox();
            this.txtXtraNcomePaid = new System.Windows.Forms.TextBox();
            this.lblLoanNo2 = new System.Windows.Forms.Label();
            this.txtLoanNo2 = new System.Windows.Forms.TextBox();
            this.btnLoanNoSearch2 = new System.Windows.Forms.Button();
            this.lblCustDetails2 = new System.Windows.Forms.Label();
            this.lblAdvance2 = new System.Windows.Forms.Label();
            this.txtAdvance2 = new System.Windows.Forms.TextBox();
            this.lblSvcCharges2 = new System.Windows.Forms.Label();
            this.txtSvcCharges2 = new System.Windows.Forms.TextBox();
            this.chkCollectSvc2 = new System.Windows.Forms.CheckBox();
            this.lblPledgeDate2 = new System.Windows.Forms.Label();
            this.txtPledgeDate2 = new System.Windows.Forms.TextBox();
            this.lblScheme2 = new System.Windows.Forms.Label();
            this.txtScheme2 = new System.Windows.Forms.TextBox();
            this.lblCurrInstalment = new System.Windows.Forms.Label();
            this.txtCurrInstalment = new System.Windows.Forms.TextBox();
            this.lblStatus2 = new System.Windows.Forms.Label();
            this.g21 = new System.Windows.Forms.DataGridView();
            this.g22 = new System.Windows.Forms.DataGridView();
            this.lblEntryNo2 = new System.Windows.Forms.Label();
            this.txtEntryNo2 = new System.Windows.Forms.TextBox();
            this.chkAuto2 = new System.Windows.Forms.CheckBox();
            this.lblDate2 = new System.Windows.Forms.Label();
            this.dtpDate2 = new DateTimePicker();
            this.lblPrincipalDue2 = new System.Windows.Forms.Label();
            this.txtPrincipalDue2 = new System.Windows.Forms.TextBox();
            this.txtPrincipalPaid2 = new System.Windows.Forms.TextBox();
            this.lblInterestDue2 = new System.Windows.Forms.Label();
            this.txtInterestDue2 = new System.Windows.Forms.TextBox();
            this.txtInterestPaid2 = new System.Windows.Forms.TextBox();
            this.lblNcDue2 = new System.Windows.Forms.Label();
            this.txtNcDue2 = new System.Windows.Forms.TextBox();
            this.txtNcPaid2 = new System.Windows.Forms.TextBox();
            this.chkRelease2 = new System.Windows.Forms.CheckBox();
            this.lblNetTotal2 = new System.Windows.Forms.Label();
            this.btnAdd2 = new System.Windows.Forms.Button();
            this.btnEdit2 = new System.Windows.Forms.Button();
            this.g31 = new System.Windows.Forms.DataGridView();
            this.g32 = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.g11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.g13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.g14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.g21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.g22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.g31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.g32)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // lblLoanNo
            this.lblLoanNo.Name = "lblLoanNo";
            this.lblLoanNo.AutoSize = true;
            this.lblLoanNo.Margin = new System.Windows.Forms.Padding(6, 6, 0, 0);
            this.lblLoanNo.Text = "Loan No";
            // txtLoanNo
            this.txtLoanNo.Name = "txtLoanNo";
            this.txtLoanNo.Size = new System.Drawing.Size(110, 20);
            // btnLoanNoSearch
            this.btnLoanNoSearch.Name = "btnLoanNoSearch";
            this.btnLoanNoSearch.Size = new System.Drawing.Size(90, 25);
            this.btnLoanNoSearch.Text = "&Search";
            this.btnLoanNoSearch.UseVisualStyleBackColor = true;
            this.btnLoanNoSearch.Click += new System.EventHandler(this.btnLoanNoSearch_Click);
            // lblCustDetails
            this.lblCustDetails.Name = "lblCustDetails";
            this.lblCustDetails.Size = new System.Drawing.Size(900, 48);
            this.lblCustDetails.Margin = new System.Windows.Forms.Padding(6, 6, 0, 0);
            this.lblCustDetails.Text = "";
            // g11
            this.g11.Name = "g11";
            this.g11.Size = new System.Drawing.Size(900, 90);
            this.g11.AllowUserToDeleteRows = false;
            this.g11.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.g11.AllowUserToAddRows = false;
            this.g11.ReadOnly = true;
            // lblEntryNo
            this.lblEntryNo.Name = "lblEntryNo";
            this.lblEntryNo.AutoSize = true;
            this.lblEntryNo.Margin = new System.Windows.Forms.Padding(6, 6, 0, 0);
            this.lblEntryNo.Text = "Ref No";
            // txtEntryNo
            this.txtEntryNo.Name = "txtEntryNo";
            this.txtEntryNo.Size = new System.Drawing.Size(100, 20);
            // chkAuto
            this.chkAuto.Name = "chkAuto";
            this.chkAuto.AutoSize = true;
            this.chkAuto.Margin = new System.Windows.Forms.Padding(6, 4, 0, 0);
            this.chkAuto.Text = "Auto";
            this.chkAuto.UseVisualStyleBackColor = true;
            this.chkAuto.Checked = true;
            // lblTranDate
            this.lblTranDate.Name = "lblTranDate";
            this.lblTranDate.AutoSize = true;
            this.lblTranDate.Margin = new System.Windows.Forms.Padding(6, 6, 0, 0);
            this.lblTranDate.Text = "Tran Date";
            // dtpTranDate
            this.dtpTranDate.Name = "dtpTranDate";
            this.dtpTranDate.Size = new System.Drawing.Size(100, 20);
            this.dtpTranDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTranDate.CustomFormat = "dd-MM-yyyy";
            // lblIntDate
            this.lblIntDate.Name = "lblIntDate";
            this.lblIntDate.AutoSize = true;
            this.lblIntDate.Margin = new System.Windows.Forms.Padding(6, 6, 0, 0);
            this.lblIntDate.Text = "Interest Paid Upto";
            // dtpIntDate
            this.dtpIntDate.Name = "dtpIntDate";
            this.dtpIntDate.Size = new System.Drawing.Size(100, 20);
            this.dtpIntDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpIntDate.CustomFormat = "dd-MM-yyyy";
            // lblPeriod
            this.lblPeriod.Name = "lblPeriod";
            this.lblPeriod.AutoSize = true;
            this.lblPeriod.Margin = new System.Windows.Forms.Padding(6, 6, 0, 0);
            this.lblPeriod.Text = "";
            // lblPrincipalDue
            this.lblPrincipalDue.Name = "lblPrincipalDue";
            this.lblPrincipalDue.Size = new System.Drawing.Size(150, 20);
            this.lblPrincipalDue.Margin = new System.Windows.Forms.Padding(6, 6, 0, 0);
            this.lblPrincipalDue.Text = "Principal Due / Paid";
            // txtPrincipalDue
            this.txtPrincipalDue.Name = "txtPrincipalDue";
            this.txtPrincipalDue.Size = new System.Drawing.Size(90, 20);
            this.txtPrincipalDue.ReadOnly = true;
            this.txtPrincipalDue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPrincipalDue.Text = "0.00";
            // txtPrincipalPaid
            this.txtPrincipalPaid.Name = "txtPrincipalPaid";
            this.txtPrincipalPaid.Size = new System.Drawing.Size(90, 20);
            this.txtPrincipalPaid.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPrincipalPaid.Text = "0.00";
            this.txtPrincipalPaid.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtQty_KeyPress);
            this.txtPrincipalPaid.Leave += new System.EventHandler(this.txtPrincipalPaid_Leave);
            this.txtPrincipalPaid.Enter += new System.EventHandler(this.txtPrincipalPaid_Enter);
            // lblInterestDue
            this.lblInterestDue.Name = "lblInterestDue";
            this.lblInterestDue.Size = new System.Drawing.Size(150, 20);
            this.lblInterestDue.Margin = new System.Windows.Forms.Padding(6, 6, 0, 0);
            this.lblInterestDue.Text = "Interest Due / Paid";
            // txtInterestDue
            this.txtInterestDue.Name = "txtInterestDue";
            this.txtInterestDue.Size = new System.Drawing.Size(90, 20);
            this.txtInterestDue.ReadOnly = true;
            this.txtInterestDue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtInterestDue.Text = "0.00";
            this.txtInterestDue.Tag = "1";
            // txtInterestPaid
            this.txtInterestPaid.Name = "txtInterestPaid";
            this.txtInterestPaid.Size = new System.Drawing.Size(90, 20);
            this.txtInterestPaid.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtInterestPaid.Text = "0.00";
            this.txtInterestPaid.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtQty_KeyPress);
            this.txtInterestPaid.Leave += new System.EventHandler(this.txtPrincipalPaid_Leave);
            this.txtInterestPaid.Enter += new System.EventHandler(this.txtPrincipalPaid_Enter);
            this.txtInterestPaid.Tag = "0";
            // lblNcDue
            this.lblNcDue.Name = "lblNcDue";
            this.lblNcDue.Size = new System.Drawing.Size(150, 20);
            this.lblNcDue.Margin = new System.Windows.Forms.Padding(6, 6, 0, 0);
            this.lblNcDue.Text = "Notice Charges Due / Paid";
            // txtNcDue
            this.txtNcDue.Name = "txtNcDue";
            this.txtNcDue.Size = new System.Drawing.Size(90, 20);
            this.txtNcDue.ReadOnly = true;
            this.txtNcDue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtNcDue.Text = "0.00";
            // txtNcPaid
            this.txtNcPaid.Name = "txtNcPaid";
            this.txtNcPaid.Size = new System.Drawing.Size(90, 20);
            this.txtNcPaid.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtNcPaid.Text = "0.00";
            this.txtNcPaid.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtQty_KeyPress);
            this.txtNcPaid.Leave += new System.EventHandler(this.txtPrincipalPaid_Leave);
            this.txtNcPaid.Enter += new System.EventHandler(this.txtPrincipalPaid_Enter);
            // tabXtraNcome
            this.tabXtraNcome.Name = "tabXtraNcome";
            this.tabXtraNcome.AutoSize = true;
            this.tabXtraNcome.ColumnCount = 3;
            this.tabXtraNcome.RowCount = 1;
            this.tabXtraNcome.Margin = new System.Windows.Forms.Padding(0);
            this.tabXtraNcome.Controls.Add(this.lblXtraNcomeDue, 0, 0);
            this.tabXtraNcome.Controls.Add(this.txtXtraNcomeDue, 1, 0);
            this.tabXtraNcome.Controls.Add(this.txtXtraNcomePaid, 2, 0);
            this.tabXtraNcome.Tag = "1";
            // lblXtraNcomeDue
            this.lblXtraNcomeDue.Name = "lblXtraNcomeDue";
            this.lblXtraNcomeDue.Size = new System.Drawing.Size(150, 20);
            this.lblXtraNcomeDue.Margin = new System.Windows.Forms.Padding(6, 6, 0, 0);
            this.lblXtraNcomeDue.Text = "Extra Income Due / Paid";
            // txtXtraNcomeDue
            this.txtXtraNcomeDue.Name = "txtXtraNcomeDue";
            this.txtXtraNcomeDue.Size = new System.Drawing.Size(90, 20);
            this.txtXtraNcomeDue.ReadOnly = true;
            this.txtXtraNcomeDue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtXtraNcomeDue.Text = "0.00";
            // txtXtraNcomePaid
            this.txtXtraNcomePaid.Name = "txtXtraNcomePaid";
            this.txtXtraNcomePaid.Size = new System.Drawing.Size(90, 20);
            this.txtXtraNcomePaid.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtXtraNcomePaid.Text = "0.00";
            this.txtXtraNcomePaid.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtQty_KeyPress);
            this.txtXtraNcomePaid.Leave += new System.EventHandler(this.txtPrincipalPaid_Leave);
            this.txtXtraNcomePaid.Enter += new System.EventHandler(this.txtPrincipalPaid_Enter);
            // lblSvcCharges
            this.lblSvcCharges.Name = "lblSvcCharges";
            this.lblSvcCharges.Size = new System.Drawing.Size(150, 20);
            this.lblSvcCharges.Margin = new System.Windows.Forms.Padding(6, 6, 0, 0);
            this.lblSvcCharges.Text = "Svc Charges";
            // txtSvcCharges
            this.txtSvcCharges.Name = "txtSvcCharges";
            this.txtSvcCharges.Size = new System.Drawing.Size(90, 20);
            this.txtSvcCharges.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSvcCharges.Text = "0.00";
            this.txtSvcCharges.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtQty_KeyPress);
            this.txtSvcCharges.Leave += new System.EventHandler(this.txtPrincipalPaid_Leave);
            this.txtSvcCharges.Enter += new System.EventHandler(this.txtPrincipalPaid_Enter);
            // chkCollectSvc
            this.chkCollectSvc.Name = "chkCollectSvc";
            this.chkCollectSvc.AutoSize = true;
            this.chkCollectSvc.Margin = new System.Windows.Forms.Padding(6, 4, 0, 0);
            this.chkCollectSvc.Text = "Collected with the Loan";
            this.chkCollectSvc.UseVisualStyleBackColor = true;
            this.chkCollectSvc.Tag = "0";
            // chkRelease
            this.chkRelease.Name = "chkRelease";
            this.chkRelease.AutoSize = true;
            this.chkRelease.Margin = new System.Windows.Forms.Padding(6, 4, 0, 0);
            this.chkRelease.Text = "Release the Pledged Items";
            this.chkRelease.UseVisualStyleBackColor = true;
            // lblRemarks
            this.lblRemarks.Name = "lblRemarks";
            this.lblRemarks.AutoSize = true;
            this.lblRemarks.Margin = new System.Windows.Forms.Padding(6, 6, 0, 0);
            this.lblRemarks.Text = "Remarks";
            // txtRemarks
            this.txtRemarks.Name = "txtRemarks";
            this.txtRemarks.Size = new System.Drawing.Size(360, 20);
            // lblNetTotal
            this.lblNetTotal.Name = "lblNetTotal";
            this.lblNetTotal.AutoSize = true;
            this.lblNetTotal.Margin = new System.Windows.Forms.Padding(6, 6, 0, 0);
            this.lblNetTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
            this.lblNetTotal.ForeColor = System.Drawing.Color.Maroon;
            this.lblNetTotal.Text = "0.00";
            // lblStatus
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.AutoSize = true;
            this.lblStatus.Margin = new System.Windows.Forms.Padding(6, 6, 0, 0);
            this.lblStatus.Text = "";
            // btnAdd
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(90, 25);
            this.btnAdd.Text = "&Add";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAddRedemption_Click);
            this.btnAdd.Tag = "0";
            // btnEdit
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(90, 25);
            this.btnEdit.Text = "&Edit";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Enabled = false;
            this.btnEdit.Click += new System.EventHandler(this.btnAddRedemption_Click);
            // btnClear
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(90, 25);
            this.btnClear.Text = "&Clear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // btnPrintRepay
            this.btnPrintRepay.Name = "btnPrintRepay";
            this.btnPrintRepay.Size = new System.Drawing.Size(90, 25);
            this.btnPrintRepay.Text = "&Print";
            this.btnPrintRepay.UseVisualStyleBackColor = true;
            this.btnPrintRepay.Click += new System.EventHandler(this.btnPrintRepay_Click);
            // g13
            this.g13.Name = "g13";
            this.g13.Size = new System.Drawing.Size(900, 120);
            this.g13.AllowUserToDeleteRows = false;
            this.g13.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.g13.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.g13.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.g13.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.g13_CellClick);
            // g14
            this.g14.Name = "g14";
            this.g14.Size = new System.Drawing.Size(900, 26);
            this.g14.AllowUserToDeleteRows = false;
            this.g14.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.g14.AllowUserToAddRows = false;
            this.g14.ReadOnly = true;
            this.g14.ColumnHeadersHeight = 24;
            this.g14.ScrollBars = System.Windows.Forms.ScrollBars.None;
            // lblLoanNo2
            this.lblLoanNo2.Name = "lblLoanNo2";
            this.lblLoanNo2.AutoSize = true;
            this.lblLoanNo2.Margin = new System.Windows.Forms.Padding(6, 6, 0, 0);
            this.lblLoanNo2.Text = "Loan No";
            // txtLoanNo2
            this.txtLoanNo2.Name = "txtLoanNo2";
            this.txtLoanNo2.Size = new System.Drawing.Size(110, 20);
            // btnLoanNoSearch2
            this.btnLoanNoSearch2.Name = "btnLoanNoSearch2";
            this.btnLoanNoSearch2.Size = new System.Drawing.Size(90, 25);
            this.btnLoanNoSearch2.Text = "&Search";
            this.btnLoanNoSearch2.UseVisualStyleBackColor = true;
            this.btnLoanNoSearch2.Click += new System.EventHandler(this.btnLoanNoSearch2_Click);
            // lblCustDetails2
            this.lblCustDetails2.Name = "lblCustDetails2";
            this.lblCustDetails2.Size = new System.Drawing.Size(900, 48);
            this.lblCustDetails2.Margin = new System.Windows.Forms.Padding(6, 6, 0, 0);
            this.lblCustDetails2.Text = "";
            // lblAdvance2
            this.lblAdvance2.Name = "lblAdvance2";
            this.lblAdvance2.AutoSize = true;
            this.lblAdvance2.Margin = new System.Windows.Forms.Padding(6, 6, 0, 0);
            this.lblAdvance2.Text = "Advance";
            // txtAdvance2
            this.txtAdvance2.Name = "txtAdvance2";
            this.txtAdvance2.Size = new System.Drawing.Size(90, 20);
            this.txtAdvance2.ReadOnly = true;
            this.txtAdvance2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAdvance2.Text = "0.00";
            // lblSvcCharges2
            this.lblSvcCharges2.Name = "lblSvcCharges2";
            this.lblSvcCharges2.AutoSize = true;
            this.lblSvcCharges2.Margin = new System.Windows.Forms.Padding(6, 6, 0, 0);
            this.lblSvcCharges2.Text = "Svc Charges";
            // txtSvcCharges2
            this.txtSvcCharges2.Name = "txtSvcCharges2";
            this.txtSvcCharges2.Size = new System.Drawing.Size(90, 20);
            this.txtSvcCharges2.ReadOnly = true;
            this.txtSvcCharges2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSvcCharges2.Text = "0.00";
            // chkCollectSvc2
            this.chkCollectSvc2.Name = "chkCollectSvc2";
            this.chkCollectSvc2.AutoSize = true;
            this.chkCollectSvc2.Margin = new System.Windows.Forms.Padding(6, 4, 0, 0);
            this.chkCollectSvc2.Text = "Collected";
            this.chkCollectSvc2.UseVisualStyleBackColor = true;
            this.chkCollectSvc2.Enabled = false;
            // lblPledgeDate2
            this.lblPledgeDate2.Name = "lblPledgeDate2";
            this.lblPledgeDate2.AutoSize = true;
            this.lblPledgeDate2.Margin = new System.Windows.Forms.Padding(6, 6, 0, 0);
            this.lblPledgeDate2.Text = "Pledge Date";
            // txtPledgeDate2
            this.txtPledgeDate2.Name = "txtPledgeDate2";
            this.txtPledgeDate2.Size = new System.Drawing.Size(90, 20);
            this.txtPledgeDate2.ReadOnly = true;
            // lblScheme2
            this.lblScheme2.Name = "lblScheme2";
            this.lblScheme2.AutoSize = true;
            this.lblScheme2.Margin = new System.Windows.Forms.Padding(6, 6, 0, 0);
            this.lblScheme2.Text = "Scheme";
            // txtScheme2
            this.txtScheme2.Name = "txtScheme2";
            this.txtScheme2.Size = new System.Drawing.Size(200, 20);
            this.txtScheme2.ReadOnly = true;
            // lblCurrInstalment
            this.lblCurrInstalment.Name = "lblCurrInstalment";
            this.lblCurrInstalment.AutoSize = true;
            this.lblCurrInstalment.Margin = new System.Windows.Forms.Padding(6, 6, 0, 0);
            this.lblCurrInstalment.Text = "Current Instalment";
            // txtCurrInstalment
            this.txtCurrInstalment.Name = "txtCurrInstalment";
            this.txtCurrInstalment.Size = new System.Drawing.Size(50, 20);
            this.txtCurrInstalment.ReadOnly = true;
            // lblStatus2
            this.lblStatus2.Name = "lblStatus2";
            this.lblStatus2.AutoSize = true;
            this.lblStatus2.Margin = new System.Windows.Forms.Padding(6, 6, 0, 0);
            this.lblStatus2.Text = "";
            // g21
            this.g21.Name = "g21";
            this.g21.Size = new System.Drawing.Size(900, 150);
            this.g21.AllowUserToDeleteRows = false;
            this.g21.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.g21.AllowUserToAddRows = false;
            this.g21.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.txtPrincipalPaid2_Leave);
            // g22
            this.g22.Name = "g22";
            this.g22.Size = new System.Drawing.Size(900, 26);
            this.g22.AllowUserToDeleteRows = false;
            this.g22.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.g22.AllowUserToAddRows = false;
            this.g22.ReadOnly = true;
            this.g22.ColumnHeadersHeight = 24;
            this.g22.ScrollBars = System.Windows.Forms.ScrollBars.None;
            // lblEntryNo2
            this.lblEntryNo2.Name = "lblEntryNo2";
            this.lblEntryNo2.AutoSize = true;
            this.lblEntryNo2.Margin = new System.Windows.Forms.Padding(6, 6, 0, 0);
            this.lblEntryNo2.Text = "Ref No";
            // txtEntryNo2
            this.txtEntryNo2.Name = "txtEntryNo2";
            this.txtEntryNo2.Size = new System.Drawing.Size(100, 20);
            // chkAuto2
            this.chkAuto2.Name = "chkAuto2";
            this.chkAuto2.AutoSize = true;
            this.chkAuto2.Margin = new System.Windows.Forms.Padding(6, 4, 0, 0);
            this.chkAuto2.Text = "Auto";
            this.chkAuto2.UseVisualStyleBackColor = true;
            this.chkAuto2.Checked = true;
            // lblDate2
            this.lblDate2.Name = "lblDate2";
            this.lblDate2.AutoSize = true;
            this.lblDate2.Margin = new System.Windows.Forms.Padding(6, 6, 0, 0);
            this.lblDate2.Text = "Date";
            // dtpDate2
            this.dtpDate2.Name = "dtpDate2";
            this.dtpDate2.Size = new System.Drawing.Size(100, 20);
            this.dtpDate2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpDate2.CustomFormat = "dd-MM-yyyy";
            // lblPrincipalDue2
            this.lblPrincipalDue2.Name = "lblPrincipalDue2";
            this.lblPrincipalDue2.Size = new System.Drawing.Size(150, 20);
            this.lblPrincipalDue2.Margin = new System.Windows.Forms.Padding(6, 6, 0, 0);
            this.lblPrincipalDue2.Text = "Principal Due / Paid";
            // txtPrincipalDue2
            this.txtPrincipalDue2.Name = "txtPrincipalDue2";
            this.txtPrincipalDue2.Size = new System.Drawing.Size(90, 20);
            this.txtPrincipalDue2.ReadOnly = true;
            this.txtPrincipalDue2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPrincipalDue2.Text = "0.00";
            // txtPrincipalPaid2
            this.txtPrincipalPaid2.Name = "txtPrincipalPaid2";
            this.txtPrincipalPaid2.Size = new System.Drawing.Size(90, 20);
            this.txtPrincipalPaid2.ReadOnly = true;
            this.txtPrincipalPaid2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPrincipalPaid2.Text = "0.00";
            // lblInterestDue2
            this.lblInterestDue2.Name = "lblInterestDue2";
            this.lblInterestDue2.Size = new System.Drawing.Size(150, 20);
            this.lblInterestDue2.Margin = new System.Windows.Forms.Padding(6, 6, 0, 0);
            this.lblInterestDue2.Text = "Interest Due / Paid";
            // txtInterestDue2
            this.txtInterestDue2.Name = "txtInterestDue2";
            this.txtInterestDue2.Size = new System.Drawing.Size(90, 20);
            this.txtInterestDue2.ReadOnly = true;
            this.txtInterestDue2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtInterestDue2.Text = "0.00";
            // txtInterestPaid2
            this.txtInterestPaid2.Name = "txtInterestPaid2";
            this.txtInterestPaid2.Size = new System.Drawing.Size(90, 20);
            this.txtInterestPaid2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtInterestPaid2.Text = "0.00";
            this.txtInterestPaid2.Leave += new System.EventHandler(this.txtPrincipalPaid2_Leave);
            // lblNcDue2
            this.lblNcDue2.Name = "lblNcDue2";
            this.lblNcDue2.Size = new System.Drawing.Size(150, 20);
            this.lblNcDue2.Margin = new System.Windows.Forms.Padding(6, 6, 0, 0);
            this.lblNcDue2.Text = "Notice Charges Due / Paid";
            // txtNcDue2
            this.txtNcDue2.Name = "txtNcDue2";
            this.txtNcDue2.Size = new System.Drawing.Size(90, 20);
            this.txtNcDue2.ReadOnly = true;
            this.txtNcDue2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtNcDue2.Text = "0.00";
            // txtNcPaid2
            this.txtNcPaid2.Name = "txtNcPaid2";
            this.txtNcPaid2.Size = new System.Drawing.Size(90, 20);
            this.txtNcPaid2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtNcPaid2.Text = "0.00";
            this.txtNcPaid2.Leave += new System.EventHandler(this.txtPrincipalPaid2_Leave);
            // chkRelease2
            this.chkRelease2.Name = "chkRelease2";
            this.chkRelease2.AutoSize = true;
            this.chkRelease2.Margin = new System.Windows.Forms.Padding(6, 4, 0, 0);
            this.chkRelease2.Text = "Close the Loan";
            this.chkRelease2.UseVisualStyleBackColor = true;
            // lblNetTotal2
            this.lblNetTotal2.Name = "lblNetTotal2";
            this.lblNetTotal2.AutoSize = true;
            this.lblNetTotal2.Margin = new System.Windows.Forms.Padding(6, 6, 0, 0);
            this.lblNetTotal2.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
            this.lblNetTotal2.ForeColor = System.Drawing.Color.Maroon;
            this.lblNetTotal2.Text = "0.00";
            this.lblNetTotal2.Tag = "1";
            // btnAdd2
            this.btnAdd2.Name = "btnAdd2";
            this.btnAdd2.Size = new System.Drawing.Size(90, 25);
            this.btnAdd2.Text = "&Add";
            this.btnAdd2.UseVisualStyleBackColor = true;
            this.btnAdd2.Click += new System.EventHandler(this.btnAdd2_Click);
            this.btnAdd2.Tag = "0";
            // btnEdit2
            this.btnEdit2.Name = "btnEdit2";
            this.btnEdit2.Size = new System.Drawing.Size(90, 25);
            this.btnEdit2.Text = "&Edit";
            this.btnEdit2.UseVisualStyleBackColor = true;
            this.btnEdit2.Enabled = false;
            this.btnEdit2.Click += new System.EventHandler(this.btnAdd2_Click);
            // g31
            this.g31.Name = "g31";
            this.g31.Size = new System.Drawing.Size(900, 120);
            this.g31.AllowUserToDeleteRows = false;
            this.g31.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.g31.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.g31.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.g31.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.g31_CellClick);
            // g32
            this.g32.Name = "g32";
            this.g32.Size = new System.Drawing.Size(900, 26);
            this.g32.AllowUserToDeleteRows = false;
            this.g32.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.g32.AllowUserToAddRows = false;
            this.g32.ReadOnly = true;
            this.g32.ColumnHeadersHeight = 24;
            this.g32.ScrollBars = System.Windows.Forms.ScrollBars.None;
            // tabMain1
            this.tabMain1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain1.AutoScroll = true;
            this.tabMain1.Name = "tabMain1";
            this.tabMain1.Controls.Add(this.lblLoanNo);
            this.tabMain1.Controls.Add(this.txtLoanNo);
            this.tabMain1.Controls.Add(this.btnLoanNoSearch);
            this.tabMain1.SetFlowBreak(this.btnLoanNoSearch, true);
            this.tabMain1.Controls.Add(this.lblCustDetails);
            this.tabMain1.SetFlowBreak(this.lblCustDetails, true);
            this.tabMain1.Controls.Add(this.g11);
            this.tabMain1.SetFlowBreak(this.g11, true);
            this.tabMain1.Controls.Add(this.lblEntryNo);
            this.tabMain1.Controls.Add(this.txtEntryNo);
            this.tabMain1.Controls.Add(this.chkAuto);
            this.tabMain1.Controls.Add(this.lblTranDate);
            this.tabMain1.Controls.Add(this.dtpTranDate);
            this.tabMain1.Controls.Add(this.lblIntDate);
            this.tabMain1.Controls.Add(this.dtpIntDate);
            this.tabMain1.Controls.Add(this.lblPeriod);
            this.tabMain1.SetFlowBreak(this.lblPeriod, true);
            this.tabMain1.Controls.Add(this.lblPrincipalDue);
            this.tabMain1.Controls.Add(this.txtPrincipalDue);
            this.tabMain1.Controls.Add(this.txtPrincipalPaid);
            this.tabMain1.SetFlowBreak(this.txtPrincipalPaid, true);
            this.tabMain1.Controls.Add(this.lblInterestDue);
            this.tabMain1.Controls.Add(this.txtInterestDue);
            this.tabMain1.Controls.Add(this.txtInterestPaid);
            this.tabMain1.SetFlowBreak(this.txtInterestPaid, true);
            this.tabMain1.Controls.Add(this.lblNcDue);
            this.tabMain1.Controls.Add(this.txtNcDue);
            this.tabMain1.Controls.Add(this.txtNcPaid);
            this.tabMain1.SetFlowBreak(this.txtNcPaid, true);
            this.tabMain1.Controls.Add(this.tabXtraNcome);
            this.tabMain1.SetFlowBreak(this.tabXtraNcome, true);
            this.tabMain1.Controls.Add(this.lblSvcCharges);
            this.tabMain1.Controls.Add(this.txtSvcCharges);
            this.tabMain1.Controls.Add(this.chkCollectSvc);
            this.tabMain1.SetFlowBreak(this.chkCollectSvc, true);
            this.tabMain1.Controls.Add(this.chkRelease);
            this.tabMain1.Controls.Add(this.lblRemarks);
            this.tabMain1.Controls.Add(this.txtRemarks);
            this.tabMain1.SetFlowBreak(this.txtRemarks, true);
            this.tabMain1.Controls.Add(this.lblNetTotal);
            this.tabMain1.Controls.Add(this.lblStatus);
            this.tabMain1.SetFlowBreak(this.lblStatus, true);
            this.tabMain1.Controls.Add(this.btnAdd);
            this.tabMain1.Controls.Add(this.btnEdit);
            this.tabMain1.Controls.Add(this.btnClear);
            this.tabMain1.Controls.Add(this.btnPrintRepay);
            this.tabMain1.SetFlowBreak(this.btnPrintRepay, true);
            this.tabMain1.Controls.Add(this.g13);
            this.tabMain1.SetFlowBreak(this.g13, true);
            this.tabMain1.Controls.Add(this.g14);
            // tabPage1
            this.tabPage1.Controls.Add(this.tabMain1);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Gold Loan Redemption";
            this.tabPage1.UseVisualStyleBackColor = true;
            // tabMain2
            this.tabMain2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain2.AutoScroll = true;
            this.tabMain2.Name = "tabMain2";
            this.tabMain2.Controls.Add(this.lblLoanNo2);
            this.tabMain2.Controls.Add(this.txtLoanNo2);
            this.tabMain2.Controls.Add(this.btnLoanNoSearch2);
            this.tabMain2.SetFlowBreak(this.btnLoanNoSearch2, true);
            this.tabMain2.Controls.Add(this.lblCustDetails2);
            this.tabMain2.SetFlowBreak(this.lblCustDetails2, true);
            this.tabMain2.Controls.Add(this.lblAdvance2);
            this.tabMain2.Controls.Add(this.txtAdvance2);
            this.tabMain2.Controls.Add(this.lblSvcCharges2);
            this.tabMain2.Controls.Add(this.txtSvcCharges2);
            this.tabMain2.Controls.Add(this.chkCollectSvc2);
            this.tabMain2.Controls.Add(this.lblPledgeDate2);
            this.tabMain2.Controls.Add(this.txtPledgeDate2);
            this.tabMain2.SetFlowBreak(this.txtPledgeDate2, true);
            this.tabMain2.Controls.Add(this.lblScheme2);
            this.tabMain2.Controls.Add(this.txtScheme2);
            this.tabMain2.Controls.Add(this.lblCurrInstalment);
            this.tabMain2.Controls.Add(this.txtCurrInstalment);
            this.tabMain2.Controls.Add(this.lblStatus2);
            this.tabMain2.SetFlowBreak(this.lblStatus2, true);
            this.tabMain2.Controls.Add(this.g21);
            this.tabMain2.SetFlowBreak(this.g21, true);
            this.tabMain2.Controls.Add(this.g22);
            this.tabMain2.SetFlowBreak(this.g22, true);
            this.tabMain2.Controls.Add(this.lblEntryNo2);
            this.tabMain2.Controls.Add(this.txtEntryNo2);
            this.tabMain2.Controls.Add(this.chkAuto2);
            this.tabMain2.Controls.Add(this.lblDate2);
            this.tabMain2.Controls.Add(this.dtpDate2);
            this.tabMain2.SetFlowBreak(this.dtpDate2, true);
            this.tabMain2.Controls.Add(this.lblPrincipalDue2);
            this.tabMain2.Controls.Add(this.txtPrincipalDue2);
            this.tabMain2.Controls.Add(this.txtPrincipalPaid2);
            this.tabMain2.SetFlowBreak(this.txtPrincipalPaid2, true);
            this.tabMain2.Controls.Add(this.lblInterestDue2);
            this.tabMain2.Controls.Add(this.txtInterestDue2);
            this.tabMain2.Controls.Add(this.txtInterestPaid2);
            this.tabMain2.SetFlowBreak(this.txtInterestPaid2, true);
            this.tabMain2.Controls.Add(this.lblNcDue2);
            this.tabMain2.Controls.Add(this.txtNcDue2);
            this.tabMain2.Controls.Add(this.txtNcPaid2);
            this.tabMain2.SetFlowBreak(this.txtNcPaid2, true);
            this.tabMain2.Controls.Add(this.chkRelease2);
            this.tabMain2.Controls.Add(this.lblNetTotal2);
            this.tabMain2.SetFlowBreak(this.lblNetTotal2, true);
            this.tabMain2.Controls.Add(this.btnAdd2);
            this.tabMain2.Controls.Add(this.btnEdit2);
            this.tabMain2.SetFlowBreak(this.btnEdit2, true);
            this.tabMain2.Controls.Add(this.g31);
            this.tabMain2.SetFlowBreak(this.g31, true);
            this.tabMain2.Controls.Add(this.g32);
            // tabPage2
            this.tabPage2.Controls.Add(this.tabMain2);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Loan Collection";
            this.tabPage2.UseVisualStyleBackColor = true;
            // tabControl1
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // MoneyRedemption
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(940, 640);
            this.Controls.Add(this.tabControl1);
            this.Name = "MoneyRedemption";
            this.Text = "Loan Repayment";
            this.Load += new System.EventHandler(this.MoneyRedemption_Load);
            ((System.ComponentModel.ISupportInitialize)(this.g11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.g13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.g14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.g21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.g22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.g31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.g32)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
