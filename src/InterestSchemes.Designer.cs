namespace ValsaTor
{
    partial class InterestSchemes
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Label lblScheme3;
        private System.Windows.Forms.ComboBox cmbScheme3;
        private System.Windows.Forms.Label lblPolicy;
        private System.Windows.Forms.ComboBox cmbPolicy;
        private System.Windows.Forms.Label lblHelp;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Label lblLinesBetweenTikets;
        private System.Windows.Forms.TextBox txtLinesBetweenTikets;
        private System.Windows.Forms.Label lblShowCustomerLogo;
        private System.Windows.Forms.CheckBox chkShowCustomerLogo;
        private System.Windows.Forms.Label lblCollectSvcWithGoldLoan;
        private System.Windows.Forms.CheckBox chkCollectSvcWithGoldLoan;
        private System.Windows.Forms.Label lblGoldGmRate;
        private System.Windows.Forms.TextBox txtGoldGmRate;
        private System.Windows.Forms.Label lblTodaysOpCashBalance;
        private System.Windows.Forms.TextBox txtTodaysOpCashBalance;
        private System.Windows.Forms.Label lblDaysInYear;
        private System.Windows.Forms.TextBox txtDaysInYear;
        private System.Windows.Forms.Button button14;
        private System.Windows.Forms.Label lblScheme4;
        private System.Windows.Forms.TextBox txtScheme4;
        private System.Windows.Forms.Label lblLoan4;
        private System.Windows.Forms.TextBox txtLoan4;
        private System.Windows.Forms.Label lblMembers4;
        private System.Windows.Forms.TextBox txtMembers4;
        private System.Windows.Forms.Label lblTotalLoan4;
        private System.Windows.Forms.TextBox txtTotalLoan4;
        private System.Windows.Forms.Label lblDwm;
        private System.Windows.Forms.ComboBox cmbDwm;
        private System.Windows.Forms.Label lblInstallment4;
        private System.Windows.Forms.TextBox txtInstallment4;
        private System.Windows.Forms.Label lblPrincipal4;
        private System.Windows.Forms.TextBox txtPrincipal4;
        private System.Windows.Forms.Label lblPremium4;
        private System.Windows.Forms.TextBox txtPremium4;
        private System.Windows.Forms.Label lblInterest4;
        private System.Windows.Forms.TextBox txtInterest4;
        private System.Windows.Forms.Label lblCc4;
        private System.Windows.Forms.TextBox txtCc4;
        private System.Windows.Forms.Label lblSvc4;
        private System.Windows.Forms.TextBox txtSvc4;
        private System.Windows.Forms.Button btnOk4;
        private System.Windows.Forms.Button btnEdit4;
        private System.Windows.Forms.Button btnRemove4;
        private System.Windows.Forms.Button btnClear4;
        private System.Windows.Forms.DataGridView g4;

        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.lblScheme3 = new System.Windows.Forms.Label();
            this.cmbScheme3 = new System.Windows.Forms.ComboBox();
            this.lblPolicy = new System.Windows.Forms.Label();
            this.cmbPolicy = new System.Windows.Forms.ComboBox();
            this.lblHelp = new System.Windows.Forms.Label();
            this.btnRemove = new System.Windows.Forms.Button();
            this.lblLinesBetweenTikets = new System.Windows.Forms.Label();
            this.txtLinesBetweenTikets = new System.Windows.Forms.TextBox();
            this.lblShowCustomerLogo = new System.Windows.Forms.Label();
            this.chkShowCustomerLogo = new System.Windows.Forms.CheckBox();
            this.lblCollectSvcWithGoldLoan = new System.Windows.Forms.Label();
            this.chkCollectSvcWithGoldLoan = new System.Windows.Forms.CheckBox();
            this.lblGoldGmRate = new System.Windows.Forms.Label();
            this.txtGoldGmRate = new System.Windows.Forms.TextBox();
            this.lblTodaysOpCashBalance = new System.Windows.Forms.Label();
            this.txtTodaysOpCashBalance = new System.Windows.Forms.TextBox();
            this.lblDaysInYear = new System.Windows.Forms.Label();
            this.txtDaysInYear = new System.Windows.Forms.TextBox();
            this.button14 = new System.Windows.Forms.Button();
            this.lblScheme4 = new System.Windows.Forms.Label();
            this.txtScheme4 = new System.Windows.Forms.TextBox();
            this.lblLoan4 = new System.Windows.Forms.Label();
            this.txtLoan4 = new System.Windows.Forms.TextBox();
            this.lblMembers4 = new System.Windows.Forms.Label();
            this.txtMembers4 = new System.Windows.Forms.TextBox();
            this.lblTotalLoan4 = new System.Windows.Forms.Label();
            this.txtTotalLoan4 = new System.Windows.Forms.TextBox();
            this.lblDwm = new System.Windows.Forms.Label();
            this.cmbDwm = new System.Windows.Forms.ComboBox();
            this.lblInstallment4 = new System.Windows.Forms.Label();
            this.txtInstallment4 = new System.Windows.Forms.TextBox();
            this.lblPrincipal4 = new System.Windows.Forms.Label();
            this.txtPrincipal4 = new System.Windows.Forms.TextBox();
            this.lblPremium4 = new System.Windows.Forms.Label();
            this.txtPremium4 = new System.Windows.Forms.TextBox();
            this.lblInterest4 = new System.Windows.Forms.Label();
            this.txtInterest4 = new System.Windows.Forms.TextBox();
            this.lblCc4 = new System.Windows.Forms.Label();
            this.txtCc4 = new System.Windows.Forms.TextBox();
            this.lblSvc4 = new System.Windows.Forms.Label();
            this.txtSvc4 = new System.Windows.Forms.TextBox();
            this.btnOk4 = new System.Windows.Forms.Button();
            this.btnEdit4 = new System.Windows.Forms.Button();
            this.btnRemove4 = new System.Windows.Forms.Button();
            this.btnClear4 = new System.Windows.Forms.Button();
            this.g4 = new System.Windows.Forms.DataGridView();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.g4)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Location = new System.Drawing.Point(12, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(740, 500);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.lblScheme3);
            this.tabPage1.Controls.Add(this.cmbScheme3);
            this.tabPage1.Controls.Add(this.lblPolicy);
            this.tabPage1.Controls.Add(this.cmbPolicy);
            this.tabPage1.Controls.Add(this.lblHelp);
            this.tabPage1.Controls.Add(this.btnRemove);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(732, 474);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Gold Loan Schemes";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // lblScheme3
            // 
            this.lblScheme3.Location = new System.Drawing.Point(12, 18);
            this.lblScheme3.Name = "lblScheme3";
            this.lblScheme3.Size = new System.Drawing.Size(110, 13);
            this.lblScheme3.TabIndex = 0;
            this.lblScheme3.Text = "Scheme";
            this.lblScheme3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbScheme3
            // 
            this.cmbScheme3.Location = new System.Drawing.Point(128, 15);
            this.cmbScheme3.Name = "cmbScheme3";
            this.cmbScheme3.Size = new System.Drawing.Size(250, 21);
            this.cmbScheme3.TabIndex = 1;
            this.cmbScheme3.SelectedIndexChanged += new System.EventHandler(this.cmbScheme3_SelectedIndexChanged);
            // 
            // lblPolicy
            // 
            this.lblPolicy.Location = new System.Drawing.Point(12, 48);
            this.lblPolicy.Name = "lblPolicy";
            this.lblPolicy.Size = new System.Drawing.Size(110, 13);
            this.lblPolicy.TabIndex = 2;
            this.lblPolicy.Text = "Policy";
            this.lblPolicy.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbPolicy
            // 
            this.cmbPolicy.Location = new System.Drawing.Point(128, 45);
            this.cmbPolicy.Name = "cmbPolicy";
            this.cmbPolicy.Size = new System.Drawing.Size(450, 21);
            this.cmbPolicy.TabIndex = 3;
            this.cmbPolicy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPolicy.SelectedIndexChanged += new System.EventHandler(this.cmbPolicy_SelectedIndexChanged);
            // 
            // lblHelp
            // 
            this.lblHelp.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblHelp.Location = new System.Drawing.Point(128, 78);
            this.lblHelp.Name = "lblHelp";
            this.lblHelp.Size = new System.Drawing.Size(560, 70);
            this.lblHelp.TabIndex = 4;
            // 
            // btnRemove
            // 
            this.btnRemove.Location = new System.Drawing.Point(128, 160);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(87, 23);
            this.btnRemove.TabIndex = 5;
            this.btnRemove.Text = "&Remove";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.lblLinesBetweenTikets);
            this.tabPage2.Controls.Add(this.txtLinesBetweenTikets);
            this.tabPage2.Controls.Add(this.lblShowCustomerLogo);
            this.tabPage2.Controls.Add(this.chkShowCustomerLogo);
            this.tabPage2.Controls.Add(this.lblCollectSvcWithGoldLoan);
            this.tabPage2.Controls.Add(this.chkCollectSvcWithGoldLoan);
            this.tabPage2.Controls.Add(this.lblGoldGmRate);
            this.tabPage2.Controls.Add(this.txtGoldGmRate);
            this.tabPage2.Controls.Add(this.lblTodaysOpCashBalance);
            this.tabPage2.Controls.Add(this.txtTodaysOpCashBalance);
            this.tabPage2.Controls.Add(this.lblDaysInYear);
            this.tabPage2.Controls.Add(this.txtDaysInYear);
            this.tabPage2.Controls.Add(this.button14);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(732, 474);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "General Entries";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // lblLinesBetweenTikets
            // 
            this.lblLinesBetweenTikets.Location = new System.Drawing.Point(12, 18);
            this.lblLinesBetweenTikets.Name = "lblLinesBetweenTikets";
            this.lblLinesBetweenTikets.Size = new System.Drawing.Size(170, 13);
            this.lblLinesBetweenTikets.TabIndex = 0;
            this.lblLinesBetweenTikets.Text = "Lines Between Tikets";
            this.lblLinesBetweenTikets.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtLinesBetweenTikets
            // 
            this.txtLinesBetweenTikets.Location = new System.Drawing.Point(188, 15);
            this.txtLinesBetweenTikets.MaxLength = 3;
            this.txtLinesBetweenTikets.Name = "txtLinesBetweenTikets";
            this.txtLinesBetweenTikets.Size = new System.Drawing.Size(60, 20);
            this.txtLinesBetweenTikets.TabIndex = 1;
            this.txtLinesBetweenTikets.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtLinesBetweenTikets.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtGoldGmRate_KeyPress);
            this.txtLinesBetweenTikets.Leave += new System.EventHandler(this.txtGoldGmRate_Leave);
            // 
            // lblShowCustomerLogo
            // 
            this.lblShowCustomerLogo.Location = new System.Drawing.Point(12, 48);
            this.lblShowCustomerLogo.Name = "lblShowCustomerLogo";
            this.lblShowCustomerLogo.Size = new System.Drawing.Size(170, 13);
            this.lblShowCustomerLogo.TabIndex = 2;
            this.lblShowCustomerLogo.Text = "Show Customer Logo";
            this.lblShowCustomerLogo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkShowCustomerLogo
            // 
            this.chkShowCustomerLogo.Location = new System.Drawing.Point(188, 45);
            this.chkShowCustomerLogo.Name = "chkShowCustomerLogo";
            this.chkShowCustomerLogo.Size = new System.Drawing.Size(20, 20);
            this.chkShowCustomerLogo.TabIndex = 3;
            this.chkShowCustomerLogo.UseVisualStyleBackColor = true;
            // 
            // lblCollectSvcWithGoldLoan
            // 
            this.lblCollectSvcWithGoldLoan.Location = new System.Drawing.Point(12, 78);
            this.lblCollectSvcWithGoldLoan.Name = "lblCollectSvcWithGoldLoan";
            this.lblCollectSvcWithGoldLoan.Size = new System.Drawing.Size(170, 13);
            this.lblCollectSvcWithGoldLoan.TabIndex = 4;
            this.lblCollectSvcWithGoldLoan.Text = "Collect Svc With Gold Loan";
            this.lblCollectSvcWithGoldLoan.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkCollectSvcWithGoldLoan
            // 
            this.chkCollectSvcWithGoldLoan.Location = new System.Drawing.Point(188, 75);
            this.chkCollectSvcWithGoldLoan.Name = "chkCollectSvcWithGoldLoan";
            this.chkCollectSvcWithGoldLoan.Size = new System.Drawing.Size(20, 20);
            this.chkCollectSvcWithGoldLoan.TabIndex = 5;
            this.chkCollectSvcWithGoldLoan.UseVisualStyleBackColor = true;
            // 
            // lblGoldGmRate
            // 
            this.lblGoldGmRate.Location = new System.Drawing.Point(12, 108);
            this.lblGoldGmRate.Name = "lblGoldGmRate";
            this.lblGoldGmRate.Size = new System.Drawing.Size(170, 13);
            this.lblGoldGmRate.TabIndex = 6;
            this.lblGoldGmRate.Text = "Gold Gm Rate";
            this.lblGoldGmRate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtGoldGmRate
            // 
            this.txtGoldGmRate.Location = new System.Drawing.Point(188, 105);
            this.txtGoldGmRate.MaxLength = 10;
            this.txtGoldGmRate.Name = "txtGoldGmRate";
            this.txtGoldGmRate.Size = new System.Drawing.Size(100, 20);
            this.txtGoldGmRate.TabIndex = 7;
            this.txtGoldGmRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtGoldGmRate.Enter += new System.EventHandler(this.txtGoldGmRate_Enter);
            this.txtGoldGmRate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtGoldGmRate_KeyPress);
            this.txtGoldGmRate.Leave += new System.EventHandler(this.txtGoldGmRate_Leave);
            // 
            // lblTodaysOpCashBalance
            // 
            this.lblTodaysOpCashBalance.Location = new System.Drawing.Point(12, 138);
            this.lblTodaysOpCashBalance.Name = "lblTodaysOpCashBalance";
            this.lblTodaysOpCashBalance.Size = new System.Drawing.Size(170, 13);
            this.lblTodaysOpCashBalance.TabIndex = 8;
            this.lblTodaysOpCashBalance.Text = "Todays Op Cash Balance";
            this.lblTodaysOpCashBalance.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtTodaysOpCashBalance
            // 
            this.txtTodaysOpCashBalance.Location = new System.Drawing.Point(188, 135);
            this.txtTodaysOpCashBalance.Name = "txtTodaysOpCashBalance";
            this.txtTodaysOpCashBalance.Size = new System.Drawing.Size(100, 20);
            this.txtTodaysOpCashBalance.TabIndex = 9;
            this.txtTodaysOpCashBalance.Text = "0.00";
            this.txtTodaysOpCashBalance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTodaysOpCashBalance.Enter += new System.EventHandler(this.txtGoldGmRate_Enter);
            this.txtTodaysOpCashBalance.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtGoldGmRate_KeyPress);
            this.txtTodaysOpCashBalance.Leave += new System.EventHandler(this.txtGoldGmRate_Leave);
            // 
            // lblDaysInYear
            // 
            this.lblDaysInYear.Location = new System.Drawing.Point(12, 168);
            this.lblDaysInYear.Name = "lblDaysInYear";
            this.lblDaysInYear.Size = new System.Drawing.Size(170, 13);
            this.lblDaysInYear.TabIndex = 10;
            this.lblDaysInYear.Text = "Days In Year";
            this.lblDaysInYear.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtDaysInYear
            // 
            this.txtDaysInYear.Location = new System.Drawing.Point(188, 165);
            this.txtDaysInYear.Name = "txtDaysInYear";
            this.txtDaysInYear.Size = new System.Drawing.Size(60, 20);
            this.txtDaysInYear.TabIndex = 11;
            this.txtDaysInYear.Text = "365";
            this.txtDaysInYear.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDaysInYear.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtGoldGmRate_KeyPress);
            this.txtDaysInYear.Leave += new System.EventHandler(this.txtGoldGmRate_Leave);
            // 
            // button14
            // 
            this.button14.Location = new System.Drawing.Point(188, 200);
            this.button14.Name = "button14";
            this.button14.Size = new System.Drawing.Size(87, 23);
            this.button14.TabIndex = 12;
            this.button14.Text = "&OK";
            this.button14.UseVisualStyleBackColor = true;
            this.button14.Click += new System.EventHandler(this.button14_Click);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.lblScheme4);
            this.tabPage3.Controls.Add(this.txtScheme4);
            this.tabPage3.Controls.Add(this.lblLoan4);
            this.tabPage3.Controls.Add(this.txtLoan4);
            this.tabPage3.Controls.Add(this.lblMembers4);
            this.tabPage3.Controls.Add(this.txtMembers4);
            this.tabPage3.Controls.Add(this.lblTotalLoan4);
            this.tabPage3.Controls.Add(this.txtTotalLoan4);
            this.tabPage3.Controls.Add(this.lblDwm);
            this.tabPage3.Controls.Add(this.cmbDwm);
            this.tabPage3.Controls.Add(this.lblInstallment4);
            this.tabPage3.Controls.Add(this.txtInstallment4);
            this.tabPage3.Controls.Add(this.lblPrincipal4);
            this.tabPage3.Controls.Add(this.txtPrincipal4);
            this.tabPage3.Controls.Add(this.lblPremium4);
            this.tabPage3.Controls.Add(this.txtPremium4);
            this.tabPage3.Controls.Add(this.lblInterest4);
            this.tabPage3.Controls.Add(this.txtInterest4);
            this.tabPage3.Controls.Add(this.lblCc4);
            this.tabPage3.Controls.Add(this.txtCc4);
            this.tabPage3.Controls.Add(this.lblSvc4);
            this.tabPage3.Controls.Add(this.txtSvc4);
            this.tabPage3.Controls.Add(this.btnOk4);
            this.tabPage3.Controls.Add(this.btnEdit4);
            this.tabPage3.Controls.Add(this.btnRemove4);
            this.tabPage3.Controls.Add(this.btnClear4);
            this.tabPage3.Controls.Add(this.g4);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(732, 474);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Micro Finance Schemes";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // lblScheme4
            // 
            this.lblScheme4.Location = new System.Drawing.Point(12, 18);
            this.lblScheme4.Name = "lblScheme4";
            this.lblScheme4.Size = new System.Drawing.Size(90, 13);
            this.lblScheme4.TabIndex = 0;
            this.lblScheme4.Text = "Scheme";
            this.lblScheme4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtScheme4
            // 
            this.txtScheme4.Location = new System.Drawing.Point(108, 15);
            this.txtScheme4.MaxLength = 50;
            this.txtScheme4.Name = "txtScheme4";
            this.txtScheme4.Size = new System.Drawing.Size(360, 20);
            this.txtScheme4.TabIndex = 1;
            // 
            // lblLoan4
            // 
            this.lblLoan4.Location = new System.Drawing.Point(12, 48);
            this.lblLoan4.Name = "lblLoan4";
            this.lblLoan4.Size = new System.Drawing.Size(90, 13);
            this.lblLoan4.TabIndex = 2;
            this.lblLoan4.Text = "Loan";
            this.lblLoan4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtLoan4
            // 
            this.txtLoan4.Location = new System.Drawing.Point(108, 45);
            this.txtLoan4.MaxLength = 12;
            this.txtLoan4.Name = "txtLoan4";
            this.txtLoan4.Size = new System.Drawing.Size(120, 20);
            this.txtLoan4.TabIndex = 3;
            this.txtLoan4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtLoan4.Enter += new System.EventHandler(this.txtLoan4_Enter);
            this.txtLoan4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLoan4_KeyPress);
            this.txtLoan4.Leave += new System.EventHandler(this.txtLoan4_Leave);
            // 
            // lblMembers4
            // 
            this.lblMembers4.Location = new System.Drawing.Point(238, 48);
            this.lblMembers4.Name = "lblMembers4";
            this.lblMembers4.Size = new System.Drawing.Size(100, 13);
            this.lblMembers4.TabIndex = 4;
            this.lblMembers4.Text = "Members";
            this.lblMembers4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtMembers4
            // 
            this.txtMembers4.Location = new System.Drawing.Point(348, 45);
            this.txtMembers4.MaxLength = 4;
            this.txtMembers4.Name = "txtMembers4";
            this.txtMembers4.Size = new System.Drawing.Size(120, 20);
            this.txtMembers4.TabIndex = 5;
            this.txtMembers4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMembers4.Leave += new System.EventHandler(this.txtLoan4_Leave);
            // 
            // lblTotalLoan4
            // 
            this.lblTotalLoan4.Location = new System.Drawing.Point(12, 78);
            this.lblTotalLoan4.Name = "lblTotalLoan4";
            this.lblTotalLoan4.Size = new System.Drawing.Size(90, 13);
            this.lblTotalLoan4.TabIndex = 6;
            this.lblTotalLoan4.Text = "Total Loan";
            this.lblTotalLoan4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtTotalLoan4
            // 
            this.txtTotalLoan4.Location = new System.Drawing.Point(108, 75);
            this.txtTotalLoan4.Name = "txtTotalLoan4";
            this.txtTotalLoan4.ReadOnly = true;
            this.txtTotalLoan4.Size = new System.Drawing.Size(120, 20);
            this.txtTotalLoan4.TabIndex = 7;
            this.txtTotalLoan4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblDwm
            // 
            this.lblDwm.Location = new System.Drawing.Point(238, 78);
            this.lblDwm.Name = "lblDwm";
            this.lblDwm.Size = new System.Drawing.Size(100, 13);
            this.lblDwm.TabIndex = 8;
            this.lblDwm.Text = "Dwm";
            this.lblDwm.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbDwm
            // 
            this.cmbDwm.Location = new System.Drawing.Point(348, 75);
            this.cmbDwm.Name = "cmbDwm";
            this.cmbDwm.Size = new System.Drawing.Size(120, 21);
            this.cmbDwm.TabIndex = 9;
            this.cmbDwm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // The first letter of the chosen item is saved as the scheme's dwm.
            this.cmbDwm.Items.AddRange(new object[] {
            "Daily", "Weekly", "Monthly"});
            // 
            // lblInstallment4
            // 
            this.lblInstallment4.Location = new System.Drawing.Point(12, 108);
            this.lblInstallment4.Name = "lblInstallment4";
            this.lblInstallment4.Size = new System.Drawing.Size(90, 13);
            this.lblInstallment4.TabIndex = 10;
            this.lblInstallment4.Text = "Installment";
            this.lblInstallment4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtInstallment4
            // 
            this.txtInstallment4.Location = new System.Drawing.Point(108, 105);
            this.txtInstallment4.MaxLength = 4;
            this.txtInstallment4.Name = "txtInstallment4";
            this.txtInstallment4.Size = new System.Drawing.Size(120, 20);
            this.txtInstallment4.TabIndex = 11;
            this.txtInstallment4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtInstallment4.Leave += new System.EventHandler(this.txtLoan4_Leave);
            // 
            // lblPrincipal4
            // 
            this.lblPrincipal4.Location = new System.Drawing.Point(238, 108);
            this.lblPrincipal4.Name = "lblPrincipal4";
            this.lblPrincipal4.Size = new System.Drawing.Size(100, 13);
            this.lblPrincipal4.TabIndex = 12;
            this.lblPrincipal4.Text = "Principal";
            this.lblPrincipal4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtPrincipal4
            // 
            this.txtPrincipal4.Location = new System.Drawing.Point(348, 105);
            this.txtPrincipal4.Name = "txtPrincipal4";
            this.txtPrincipal4.ReadOnly = true;
            this.txtPrincipal4.Size = new System.Drawing.Size(120, 20);
            this.txtPrincipal4.TabIndex = 13;
            this.txtPrincipal4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblPremium4
            // 
            this.lblPremium4.Location = new System.Drawing.Point(12, 138);
            this.lblPremium4.Name = "lblPremium4";
            this.lblPremium4.Size = new System.Drawing.Size(90, 13);
            this.lblPremium4.TabIndex = 14;
            this.lblPremium4.Text = "Premium";
            this.lblPremium4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtPremium4
            // 
            this.txtPremium4.Location = new System.Drawing.Point(108, 135);
            this.txtPremium4.MaxLength = 12;
            this.txtPremium4.Name = "txtPremium4";
            this.txtPremium4.Size = new System.Drawing.Size(120, 20);
            this.txtPremium4.TabIndex = 15;
            this.txtPremium4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPremium4.Enter += new System.EventHandler(this.txtLoan4_Enter);
            this.txtPremium4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLoan4_KeyPress);
            this.txtPremium4.Leave += new System.EventHandler(this.txtLoan4_Leave);
            // 
            // lblInterest4
            // 
            this.lblInterest4.Location = new System.Drawing.Point(238, 138);
            this.lblInterest4.Name = "lblInterest4";
            this.lblInterest4.Size = new System.Drawing.Size(100, 13);
            this.lblInterest4.TabIndex = 16;
            this.lblInterest4.Text = "Interest";
            this.lblInterest4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtInterest4
            // 
            this.txtInterest4.Location = new System.Drawing.Point(348, 135);
            this.txtInterest4.MaxLength = 12;
            this.txtInterest4.Name = "txtInterest4";
            this.txtInterest4.Size = new System.Drawing.Size(120, 20);
            this.txtInterest4.TabIndex = 17;
            this.txtInterest4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtInterest4.Enter += new System.EventHandler(this.txtLoan4_Enter);
            this.txtInterest4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLoan4_KeyPress);
            this.txtInterest4.Leave += new System.EventHandler(this.txtLoan4_Leave);
            // 
            // lblCc4
            // 
            this.lblCc4.Location = new System.Drawing.Point(12, 168);
            this.lblCc4.Name = "lblCc4";
            this.lblCc4.Size = new System.Drawing.Size(90, 13);
            this.lblCc4.TabIndex = 18;
            this.lblCc4.Text = "Cc";
            this.lblCc4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtCc4
            // 
            this.txtCc4.Location = new System.Drawing.Point(108, 165);
            this.txtCc4.MaxLength = 12;
            this.txtCc4.Name = "txtCc4";
            this.txtCc4.Size = new System.Drawing.Size(120, 20);
            this.txtCc4.TabIndex = 19;
            this.txtCc4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCc4.Enter += new System.EventHandler(this.txtLoan4_Enter);
            this.txtCc4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLoan4_KeyPress);
            this.txtCc4.Leave += new System.EventHandler(this.txtLoan4_Leave);
            // 
            // lblSvc4
            // 
            this.lblSvc4.Location = new System.Drawing.Point(238, 168);
            this.lblSvc4.Name = "lblSvc4";
            this.lblSvc4.Size = new System.Drawing.Size(100, 13);
            this.lblSvc4.TabIndex = 20;
            this.lblSvc4.Text = "Svc";
            this.lblSvc4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtSvc4
            // 
            this.txtSvc4.Location = new System.Drawing.Point(348, 165);
            this.txtSvc4.MaxLength = 12;
            this.txtSvc4.Name = "txtSvc4";
            this.txtSvc4.Size = new System.Drawing.Size(120, 20);
            this.txtSvc4.TabIndex = 21;
            this.txtSvc4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSvc4.Enter += new System.EventHandler(this.txtLoan4_Enter);
            this.txtSvc4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLoan4_KeyPress);
            this.txtSvc4.Leave += new System.EventHandler(this.txtLoan4_Leave);
            // 
            // btnOk4
            // 
            this.btnOk4.Location = new System.Drawing.Point(108, 200);
            this.btnOk4.Name = "btnOk4";
            this.btnOk4.Size = new System.Drawing.Size(87, 23);
            this.btnOk4.TabIndex = 22;
            this.btnOk4.Text = "&OK";
            this.btnOk4.UseVisualStyleBackColor = true;
            this.btnOk4.Click += new System.EventHandler(this.btnOk4_Click);
            // 
            // btnEdit4
            // 
            this.btnEdit4.Location = new System.Drawing.Point(201, 200);
            this.btnEdit4.Name = "btnEdit4";
            this.btnEdit4.Size = new System.Drawing.Size(87, 23);
            this.btnEdit4.TabIndex = 23;
            this.btnEdit4.Text = "&Edit";
            this.btnEdit4.UseVisualStyleBackColor = true;
            this.btnEdit4.Click += new System.EventHandler(this.btnOk4_Click);
            // 
            // btnRemove4
            // 
            this.btnRemove4.Location = new System.Drawing.Point(294, 200);
            this.btnRemove4.Name = "btnRemove4";
            this.btnRemove4.Size = new System.Drawing.Size(87, 23);
            this.btnRemove4.TabIndex = 24;
            this.btnRemove4.Text = "&Remove";
            this.btnRemove4.UseVisualStyleBackColor = true;
            // 
            // btnClear4
            // 
            this.btnClear4.Location = new System.Drawing.Point(387, 200);
            this.btnClear4.Name = "btnClear4";
            this.btnClear4.Size = new System.Drawing.Size(87, 23);
            this.btnClear4.TabIndex = 25;
            this.btnClear4.Text = "&Clear";
            this.btnClear4.UseVisualStyleBackColor = true;
            this.btnClear4.Click += new System.EventHandler(this.btnClear4_Click);
            // 
            // g4
            // 
            this.g4.AllowUserToDeleteRows = false;
            this.g4.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.g4.Location = new System.Drawing.Point(12, 240);
            this.g4.Name = "g4";
            this.g4.ReadOnly = true;
            this.g4.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.g4.Size = new System.Drawing.Size(700, 220);
            this.g4.TabIndex = 26;
            this.g4.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.g4_CellClick);
            // 
            // InterestSchemes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(764, 524);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InterestSchemes";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "LOAN SCHEMES";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.InterestSchemes_FormClosing);
            this.Load += new System.EventHandler(this.InterestSchemes_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.g4)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
