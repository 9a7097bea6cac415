namespace ValsaTor
{
    public partial class MoneyLending
    {
        /// <summary>
        /// The five pages on tabControl2 (1 gold loans, 2 micro-finance, 3 personal loans, 4 customer
        /// search, 5 a gold loan's new number); Load keeps the pages of the Tag it is opened with.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.toolTip2 = new System.Windows.Forms.ToolTip(this.components);
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.tabMain = new System.Windows.Forms.TableLayoutPanel();
            this.tabCustomer = new System.Windows.Forms.TableLayoutPanel();
            this.lblEntryNo = new System.Windows.Forms.Label();
            this.txtEntryNo = new System.Windows.Forms.TextBox();
            this.chkAuto = new System.Windows.Forms.CheckBox();
            this.chkEnableAuto = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.dtpPledgeDate = new DateTimePicker();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbScheme = new System.Windows.Forms.ComboBox();
            this.btnFinsettings = new System.Windows.Forms.Button();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.txtGmRate = new System.Windows.Forms.TextBox();
            this.lnkMobileNo = new System.Windows.Forms.LinkLabel();
            this.txtMobileNo = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtUcrNo = new System.Windows.Forms.TextBox();
            this.lblCustDetails = new System.Windows.Forms.Label();
            this.picPhoto = new System.Windows.Forms.PictureBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnCustomer = new System.Windows.Forms.Button();
            this.btnSearchReciept = new System.Windows.Forms.Button();
            this.btnPrintPawn = new System.Windows.Forms.Button();
            this.btnPrintKYC = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnRedemption = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblPatientNo = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.btnX = new System.Windows.Forms.Button();
            this.txtSl = new System.Windows.Forms.TextBox();
            this.txtOrnament = new System.Windows.Forms.TextBox();
            this.txtQty = new System.Windows.Forms.TextBox();
            this.txtWeight = new System.Windows.Forms.TextBox();
            this.txtValue = new System.Windows.Forms.TextBox();
            this.btnNewOrnament = new System.Windows.Forms.Button();
            this.g1 = new System.Windows.Forms.DataGridView();
            this.g12 = new System.Windows.Forms.DataGridView();
            this.lblEligible = new System.Windows.Forms.Label();
            this.txtEligible = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtAdvance = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtSvcCharges = new System.Windows.Forms.TextBox();
            this.chkCollectSvcNow = new System.Windows.Forms.CheckBox();
            this.label13 = new System.Windows.Forms.Label();
            this.lblNetTotal = new System.Windows.Forms.Label();
            this.chkPrintContinously = new System.Windows.Forms.CheckBox();
            this.lblRemarks = new System.Windows.Forms.Label();
            this.txtRemarks = new System.Windows.Forms.TextBox();
            this.lblHelp = new System.Windows.Forms.Label();
            this.tabMain2 = new System.Windows.Forms.TableLayoutPanel();
            this.tabMain22 = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.txtEntryNo2 = new System.Windows.Forms.TextBox();
            this.chkAuto2 = new System.Windows.Forms.CheckBox();
            this.btnSearch2 = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.dtpPledgeDate2 = new DateTimePicker();
            this.label15 = new System.Windows.Forms.Label();
            this.cmbScheme2 = new System.Windows.Forms.ComboBox();
            this.linkLabel2 = new System.Windows.Forms.LinkLabel();
            this.label16 = new System.Windows.Forms.Label();
            this.txtMembers2 = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.cmbUcrNo2 = new System.Windows.Forms.ComboBox();
            this.label19 = new System.Windows.Forms.Label();
            this.dtpStartDate2 = new DateTimePicker();
            this.label20 = new System.Windows.Forms.Label();
            this.cmbDay2 = new System.Windows.Forms.ComboBox();
            this.lblCustDetails2 = new System.Windows.Forms.Label();
            this.picPhoto2 = new System.Windows.Forms.PictureBox();
            this.label25 = new System.Windows.Forms.Label();
            this.txtAdvance2 = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.txtSvcCharges2 = new System.Windows.Forms.TextBox();
            this.chkCollectSvcNow2 = new System.Windows.Forms.CheckBox();
            this.label28 = new System.Windows.Forms.Label();
            this.lblNetTotal2 = new System.Windows.Forms.Label();
            this.chkPrintContinously2 = new System.Windows.Forms.CheckBox();
            this.label29 = new System.Windows.Forms.Label();
            this.txtRemarks2 = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.g2 = new System.Windows.Forms.DataGridView();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.btnAdd2 = new System.Windows.Forms.Button();
            this.btnEdit2 = new System.Windows.Forms.Button();
            this.btnRemove2 = new System.Windows.Forms.Button();
            this.btnClear2 = new System.Windows.Forms.Button();
            this.tabMain3 = new System.Windows.Forms.TableLayoutPanel();
            this.label21 = new System.Windows.Forms.Label();
            this.txtEntryNo3 = new System.Windows.Forms.TextBox();
            this.chkAuto3 = new System.Windows.Forms.CheckBox();
            this.btnSearch3 = new System.Windows.Forms.Button();
            this.label22 = new System.Windows.Forms.Label();
            this.dtpPledgeDate3 = new DateTimePicker();
            this.label23 = new System.Windows.Forms.Label();
            this.cmbScheme3 = new System.Windows.Forms.ComboBox();
            this.label24 = new System.Windows.Forms.Label();
            this.txtMembers3 = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.cmbUcrNo3 = new System.Windows.Forms.ComboBox();
            this.label32 = new System.Windows.Forms.Label();
            this.dtpStartDate3 = new DateTimePicker();
            this.label33 = new System.Windows.Forms.Label();
            this.cmbDay3 = new System.Windows.Forms.ComboBox();
            this.lblCustDetails3 = new System.Windows.Forms.Label();
            this.picPhoto3 = new System.Windows.Forms.PictureBox();
            this.label34 = new System.Windows.Forms.Label();
            this.txtAdvance3 = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.txtSvcCharges3 = new System.Windows.Forms.TextBox();
            this.chkCollectSvcNow3 = new System.Windows.Forms.CheckBox();
            this.label36 = new System.Windows.Forms.Label();
            this.txtRemarks3 = new System.Windows.Forms.TextBox();
            this.chkPrintContinously3 = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.btnAdd3 = new System.Windows.Forms.Button();
            this.btnEdit3 = new System.Windows.Forms.Button();
            this.btnRemove3 = new System.Windows.Forms.Button();
            this.btnClear3 = new System.Windows.Forms.Button();
            this.btnPrintKYC3 = new System.Windows.Forms.Button();
            this.g4 = new System.Windows.Forms.DataGridView();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.label31 = new System.Windows.Forms.Label();
            this.txtName2 = new System.Windows.Forms.TextBox();
            this.label40 = new System.Windows.Forms.Label();
            this.dtpFromDate = new DateTimePicker();
            this.label41 = new System.Windows.Forms.Label();
            this.dtpToDate = new DateTimePicker();
            this.label42 = new System.Windows.Forms.Label();
            this.cmbState2 = new System.Windows.Forms.ComboBox();
            this.label43 = new System.Windows.Forms.Label();
            this.cmbCity2 = new System.Windows.Forms.ComboBox();
            this.label44 = new System.Windows.Forms.Label();
            this.cmbPostOffice2 = new System.Windows.Forms.ComboBox();
            this.label45 = new System.Windows.Forms.Label();
            this.cmbStatus2 = new System.Windows.Forms.ComboBox();
            this.btnSearch4 = new System.Windows.Forms.Button();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.label11 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txtEntryNo6 = new System.Windows.Forms.TextBox();
            this.btnChangeLonNo6 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.btnHelp1 = new System.Windows.Forms.Button();
            this.linkLabel3 = new System.Windows.Forms.LinkLabel();
            this.label37 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.g3 = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.g1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.g12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.g2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.g4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.g3)).BeginInit();
            this.tabControl2.SuspendLayout();
            this.SuspendLayout();
            // tabMain
            this.tabMain.Name = "tabMain";
            this.tabMain.ColumnCount = 2;
            this.tabMain.RowCount = 1;
            this.tabMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain.AutoScroll = true;
            // tabCustomer
            this.tabCustomer.Name = "tabCustomer";
            this.tabCustomer.ColumnCount = 6;
            this.tabCustomer.RowCount = 12;
            this.tabCustomer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 86F));
            this.tabCustomer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 86F));
            this.tabCustomer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 86F));
            this.tabCustomer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 86F));
            this.tabCustomer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 86F));
            this.tabCustomer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tabCustomer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabCustomer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabCustomer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabCustomer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabCustomer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabCustomer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabCustomer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabCustomer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabCustomer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabCustomer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabCustomer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabCustomer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabCustomer.AutoSize = true;
            // tableLayoutPanel1
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.ColumnCount = 7;
            this.tableLayoutPanel1.RowCount = 10;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.AutoSize = true;
            // tabMain2
            this.tabMain2.Name = "tabMain2";
            this.tabMain2.ColumnCount = 1;
            this.tabMain2.RowCount = 4;
            this.tabMain2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain2.AutoScroll = true;
            // tabMain22
            this.tabMain22.Name = "tabMain22";
            this.tabMain22.ColumnCount = 6;
            this.tabMain22.RowCount = 7;
            this.tabMain22.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain22.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain22.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain22.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain22.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain22.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain22.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain22.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain22.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain22.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain22.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain22.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain22.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain22.AutoSize = true;
            // tableLayoutPanel4
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.ColumnCount = 4;
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel4.AutoSize = true;
            // tabMain3
            this.tabMain3.Name = "tabMain3";
            this.tabMain3.ColumnCount = 6;
            this.tabMain3.RowCount = 8;
            this.tabMain3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain3.AutoScroll = true;
            // tableLayoutPanel2
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.ColumnCount = 5;
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel2.AutoSize = true;
            // tableLayoutPanel3
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.ColumnCount = 6;
            this.tableLayoutPanel3.RowCount = 3;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel3.AutoSize = true;
            // tableLayoutPanel5
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.ColumnCount = 3;
            this.tableLayoutPanel5.RowCount = 2;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel5.AutoSize = true;
            this.tabPage1.Controls.Add(this.tabMain);
            this.tabMain.Controls.Add(this.tabCustomer, 0, 0);
            // lblEntryNo
            this.lblEntryNo.Name = "lblEntryNo";
            this.lblEntryNo.AutoSize = true;
            this.lblEntryNo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblEntryNo.Text = "Loan No";
            this.tabCustomer.Controls.Add(this.lblEntryNo, 0, 0);
            // txtEntryNo
            this.txtEntryNo.Name = "txtEntryNo";
            this.txtEntryNo.Size = new System.Drawing.Size(80, 20);
            this.txtEntryNo.Leave += new System.EventHandler(this.txtEntryNo_Leave);
            this.tabCustomer.Controls.Add(this.txtEntryNo, 1, 0);
            // chkAuto
            this.chkAuto.Name = "chkAuto";
            this.chkAuto.AutoSize = true;
            this.chkAuto.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkAuto.Text = "Auto";
            this.chkAuto.UseVisualStyleBackColor = true;
            this.chkAuto.Checked = true;
            this.chkAuto.Enabled = false;
            this.tabCustomer.Controls.Add(this.chkAuto, 2, 0);
            // chkEnableAuto
            this.chkEnableAuto.Name = "chkEnableAuto";
            this.chkEnableAuto.AutoSize = true;
            this.chkEnableAuto.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkEnableAuto.Text = "Unlock Auto";
            this.chkEnableAuto.UseVisualStyleBackColor = true;
            this.chkEnableAuto.Click += new System.EventHandler(this.chkEnableAuto_Click);
            this.tabCustomer.Controls.Add(this.chkEnableAuto, 3, 0);
            // label2
            this.label2.Name = "label2";
            this.label2.AutoSize = true;
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label2.Text = "Pledge Date";
            this.tabCustomer.Controls.Add(this.label2, 4, 0);
            // dtpPledgeDate
            this.dtpPledgeDate.Name = "dtpPledgeDate";
            this.dtpPledgeDate.Size = new System.Drawing.Size(96, 20);
            this.dtpPledgeDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpPledgeDate.CustomFormat = "dd-MM-yyyy";
            this.dtpPledgeDate.ValueChanged += new System.EventHandler(this.dtpPledgeDate_ValueChanged);
            this.tabCustomer.Controls.Add(this.dtpPledgeDate, 5, 0);
            // label4
            this.label4.Name = "label4";
            this.label4.AutoSize = true;
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label4.Text = "Scheme";
            this.tabCustomer.Controls.Add(this.label4, 0, 1);
            // cmbScheme
            this.cmbScheme.Name = "cmbScheme";
            this.cmbScheme.Size = new System.Drawing.Size(166, 21);
            this.cmbScheme.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbScheme.SelectedIndexChanged += new System.EventHandler(this.cmbScheme_SelectedIndexChanged);
            this.tabCustomer.Controls.Add(this.cmbScheme, 1, 1);
            this.tabCustomer.SetColumnSpan(this.cmbScheme, 2);
            // btnFinsettings
            this.btnFinsettings.Name = "btnFinsettings";
            this.btnFinsettings.Size = new System.Drawing.Size(78, 25);
            this.btnFinsettings.Text = "Schemes";
            this.btnFinsettings.UseVisualStyleBackColor = true;
            this.btnFinsettings.Click += new System.EventHandler(this.btnFinsettings_Click);
            this.tabCustomer.Controls.Add(this.btnFinsettings, 3, 1);
            // linkLabel1
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.linkLabel1.Text = "Gold Rate";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.btnFinsettings_Click);
            this.tabCustomer.Controls.Add(this.linkLabel1, 4, 1);
            // txtGmRate
            this.txtGmRate.Name = "txtGmRate";
            this.txtGmRate.Size = new System.Drawing.Size(80, 20);
            this.txtGmRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tabCustomer.Controls.Add(this.txtGmRate, 5, 1);
            // lnkMobileNo
            this.lnkMobileNo.Name = "lnkMobileNo";
            this.lnkMobileNo.AutoSize = true;
            this.lnkMobileNo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lnkMobileNo.Text = "Mobile No";
            this.tabCustomer.Controls.Add(this.lnkMobileNo, 0, 2);
            // txtMobileNo
            this.txtMobileNo.Name = "txtMobileNo";
            this.txtMobileNo.Size = new System.Drawing.Size(166, 20);
            this.txtMobileNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMobileNo_KeyPress);
            this.txtMobileNo.TextChanged += new System.EventHandler(this.txtMobileNo_TextChanged);
            this.tabCustomer.Controls.Add(this.txtMobileNo, 1, 2);
            this.tabCustomer.SetColumnSpan(this.txtMobileNo, 2);
            // label6
            this.label6.Name = "label6";
            this.label6.AutoSize = true;
            this.label6.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label6.Text = "Cust No";
            this.tabCustomer.Controls.Add(this.label6, 3, 2);
            // txtUcrNo
            this.txtUcrNo.Name = "txtUcrNo";
            this.txtUcrNo.Size = new System.Drawing.Size(80, 20);
            this.txtUcrNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMobileNo_KeyPress);
            this.tabCustomer.Controls.Add(this.txtUcrNo, 4, 2);
            // lblCustDetails
            this.lblCustDetails.Name = "lblCustDetails";
            this.lblCustDetails.Size = new System.Drawing.Size(336, 160);
            this.lblCustDetails.Text = "";
            this.tabCustomer.Controls.Add(this.lblCustDetails, 0, 3);
            this.tabCustomer.SetColumnSpan(this.lblCustDetails, 4);
            // picPhoto
            this.picPhoto.Name = "picPhoto";
            this.picPhoto.Size = new System.Drawing.Size(150, 160);
            this.picPhoto.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picPhoto.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.tabCustomer.Controls.Add(this.picPhoto, 4, 3);
            this.tabCustomer.SetColumnSpan(this.picPhoto, 2);
            // btnAdd
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(78, 25);
            this.btnAdd.Text = "&Add";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAddLending_Click);
            this.tabCustomer.Controls.Add(this.btnAdd, 0, 10);
            // btnEdit
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(78, 25);
            this.btnEdit.Text = "&Edit";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Enabled = false;
            this.btnEdit.Click += new System.EventHandler(this.btnAddLending_Click);
            this.tabCustomer.Controls.Add(this.btnEdit, 1, 10);
            // btnRemove
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(78, 25);
            this.btnRemove.Text = "&Remove";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Enabled = false;
            this.tabCustomer.Controls.Add(this.btnRemove, 2, 10);
            // btnClear
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(78, 25);
            this.btnClear.Text = "&Clear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            this.tabCustomer.Controls.Add(this.btnClear, 3, 10);
            // btnCustomer
            this.btnCustomer.Name = "btnCustomer";
            this.btnCustomer.Size = new System.Drawing.Size(78, 25);
            this.btnCustomer.Text = "New &Customer";
            this.btnCustomer.UseVisualStyleBackColor = true;
            this.btnCustomer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCustomer.Click += new System.EventHandler(this.btnCustomer_Click);
            this.tabCustomer.Controls.Add(this.btnCustomer, 4, 10);
            this.tabCustomer.SetColumnSpan(this.btnCustomer, 2);
            // btnSearchReciept
            this.btnSearchReciept.Name = "btnSearchReciept";
            this.btnSearchReciept.Size = new System.Drawing.Size(78, 25);
            this.btnSearchReciept.Text = "&Search";
            this.btnSearchReciept.UseVisualStyleBackColor = true;
            this.btnSearchReciept.Click += new System.EventHandler(this.btnSearchReciept_Click);
            this.tabCustomer.Controls.Add(this.btnSearchReciept, 0, 11);
            // btnPrintPawn
            this.btnPrintPawn.Name = "btnPrintPawn";
            this.btnPrintPawn.Size = new System.Drawing.Size(78, 25);
            this.btnPrintPawn.Text = "Print P/&Tiket";
            this.btnPrintPawn.UseVisualStyleBackColor = true;
            this.btnPrintPawn.Click += new System.EventHandler(this.btnPrintPawn_Click);
            this.tabCustomer.Controls.Add(this.btnPrintPawn, 1, 11);
            // btnPrintKYC
            this.btnPrintKYC.Name = "btnPrintKYC";
            this.btnPrintKYC.Size = new System.Drawing.Size(78, 25);
            this.btnPrintKYC.Text = "Print &KYC";
            this.btnPrintKYC.UseVisualStyleBackColor = true;
            this.btnPrintKYC.Click += new System.EventHandler(this.btnPrintKYC_Click);
            this.tabCustomer.Controls.Add(this.btnPrintKYC, 2, 11);
            // btnHelp
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(78, 25);
            this.btnHelp.Text = "&Help";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            this.tabCustomer.Controls.Add(this.btnHelp, 3, 11);
            // btnClose
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(78, 25);
            this.btnClose.Text = "Cl&ose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.tabCustomer.Controls.Add(this.btnClose, 4, 11);
            // btnRedemption
            this.btnRedemption.Name = "btnRedemption";
            this.btnRedemption.Size = new System.Drawing.Size(82, 25);
            this.btnRedemption.Text = "&Redemption";
            this.btnRedemption.UseVisualStyleBackColor = true;
            this.btnRedemption.Click += new System.EventHandler(this.btnRedemption_Click);
            this.tabMain.Controls.Add(this.tableLayoutPanel1, 1, 0);
            // lblPatientNo
            this.lblPatientNo.Name = "lblPatientNo";
            this.lblPatientNo.AutoSize = true;
            this.lblPatientNo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblPatientNo.Text = "S#";
            this.tableLayoutPanel1.Controls.Add(this.lblPatientNo, 1, 0);
            // label8
            this.label8.Name = "label8";
            this.label8.AutoSize = true;
            this.label8.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label8.Text = "Ornament";
            this.tableLayoutPanel1.Controls.Add(this.label8, 2, 0);
            // label9
            this.label9.Name = "label9";
            this.label9.AutoSize = true;
            this.label9.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label9.Text = "Pieces";
            this.tableLayoutPanel1.Controls.Add(this.label9, 3, 0);
            // label10
            this.label10.Name = "label10";
            this.label10.AutoSize = true;
            this.label10.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label10.Text = "Weight";
            this.tableLayoutPanel1.Controls.Add(this.label10, 4, 0);
            // label12
            this.label12.Name = "label12";
            this.label12.AutoSize = true;
            this.label12.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label12.Text = "Value";
            this.tableLayoutPanel1.Controls.Add(this.label12, 5, 0);
            // btnX
            this.btnX.Name = "btnX";
            this.btnX.Size = new System.Drawing.Size(24, 25);
            this.btnX.Text = "X";
            this.btnX.UseVisualStyleBackColor = true;
            this.btnX.Margin = new System.Windows.Forms.Padding(0);
            this.btnX.Click += new System.EventHandler(this.btnX_Click);
            this.tableLayoutPanel1.Controls.Add(this.btnX, 0, 1);
            // txtSl
            this.txtSl.Name = "txtSl";
            this.txtSl.Size = new System.Drawing.Size(36, 20);
            this.txtSl.Margin = new System.Windows.Forms.Padding(0);
            this.txtSl.ReadOnly = true;
            this.tableLayoutPanel1.Controls.Add(this.txtSl, 1, 1);
            // txtOrnament
            this.txtOrnament.Name = "txtOrnament";
            this.txtOrnament.Size = new System.Drawing.Size(150, 20);
            this.txtOrnament.Margin = new System.Windows.Forms.Padding(0);
            this.txtOrnament.Leave += new System.EventHandler(this.txtOrnament_Leave);
            this.tableLayoutPanel1.Controls.Add(this.txtOrnament, 2, 1);
            // txtQty
            this.txtQty.Name = "txtQty";
            this.txtQty.Size = new System.Drawing.Size(50, 20);
            this.txtQty.Margin = new System.Windows.Forms.Padding(0);
            this.txtQty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtQty.Text = "0";
            this.txtQty.Leave += new System.EventHandler(this.txtQty_Leave);
            this.tableLayoutPanel1.Controls.Add(this.txtQty, 3, 1);
            // txtWeight
            this.txtWeight.Name = "txtWeight";
            this.txtWeight.Size = new System.Drawing.Size(70, 20);
            this.txtWeight.Margin = new System.Windows.Forms.Padding(0);
            this.txtWeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtWeight.Text = "0.00";
            this.txtWeight.Leave += new System.EventHandler(this.txtQty_Leave);
            this.tableLayoutPanel1.Controls.Add(this.txtWeight, 4, 1);
            // txtValue
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new System.Drawing.Size(80, 20);
            this.txtValue.Margin = new System.Windows.Forms.Padding(0);
            this.txtValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtValue.Text = "0.00";
            this.txtValue.Leave += new System.EventHandler(this.txtQty_Leave);
            this.tableLayoutPanel1.Controls.Add(this.txtValue, 5, 1);
            // btnNewOrnament
            this.btnNewOrnament.Name = "btnNewOrnament";
            this.btnNewOrnament.Size = new System.Drawing.Size(28, 25);
            this.btnNewOrnament.Text = "+";
            this.btnNewOrnament.UseVisualStyleBackColor = true;
            this.btnNewOrnament.Margin = new System.Windows.Forms.Padding(0);
            this.btnNewOrnament.Click += new System.EventHandler(this.btnNewOrnaGroup_Click);
            this.tableLayoutPanel1.Controls.Add(this.btnNewOrnament, 6, 1);
            // g1
            this.g1.Name = "g1";
            this.g1.Margin = new System.Windows.Forms.Padding(0);
            this.g1.Size = new System.Drawing.Size(438, 270);
            this.g1.ColumnHeadersVisible = false;
            this.g1.AllowUserToAddRows = false;
            this.g1.AllowUserToDeleteRows = false;
            this.tableLayoutPanel1.Controls.Add(this.g1, 0, 2);
            this.tableLayoutPanel1.SetColumnSpan(this.g1, 7);
            // g12
            this.g12.Name = "g12";
            this.g12.Margin = new System.Windows.Forms.Padding(0);
            this.g12.Size = new System.Drawing.Size(438, 26);
            this.g12.AllowUserToAddRows = false;
            this.g12.AllowUserToDeleteRows = false;
            this.g12.ReadOnly = true;
            this.g12.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tableLayoutPanel1.Controls.Add(this.g12, 0, 3);
            this.tableLayoutPanel1.SetColumnSpan(this.g12, 7);
            // lblEligible
            this.lblEligible.Name = "lblEligible";
            this.lblEligible.AutoSize = true;
            this.lblEligible.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblEligible.Text = "Eligible Amount";
            this.tableLayoutPanel1.Controls.Add(this.lblEligible, 0, 4);
            this.tableLayoutPanel1.SetColumnSpan(this.lblEligible, 3);
            // txtEligible
            this.txtEligible.Name = "txtEligible";
            this.txtEligible.Size = new System.Drawing.Size(116, 20);
            this.txtEligible.ReadOnly = true;
            this.txtEligible.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtEligible.Text = "0.00";
            this.tableLayoutPanel1.Controls.Add(this.txtEligible, 3, 4);
            this.tableLayoutPanel1.SetColumnSpan(this.txtEligible, 2);
            // label5
            this.label5.Name = "label5";
            this.label5.AutoSize = true;
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label5.Text = "Advance";
            this.tableLayoutPanel1.Controls.Add(this.label5, 0, 5);
            this.tableLayoutPanel1.SetColumnSpan(this.label5, 3);
            // txtAdvance
            this.txtAdvance.Name = "txtAdvance";
            this.txtAdvance.Size = new System.Drawing.Size(116, 20);
            this.txtAdvance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAdvance.Text = "0.00";
            this.txtAdvance.TextChanged += new System.EventHandler(this.txtAdvance_TextChanged);
            this.tableLayoutPanel1.Controls.Add(this.txtAdvance, 3, 5);
            this.tableLayoutPanel1.SetColumnSpan(this.txtAdvance, 2);
            // label14
            this.label14.Name = "label14";
            this.label14.AutoSize = true;
            this.label14.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label14.Text = "Svc Charges";
            this.tableLayoutPanel1.Controls.Add(this.label14, 0, 6);
            this.tableLayoutPanel1.SetColumnSpan(this.label14, 3);
            // txtSvcCharges
            this.txtSvcCharges.Name = "txtSvcCharges";
            this.txtSvcCharges.Size = new System.Drawing.Size(116, 20);
            this.txtSvcCharges.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSvcCharges.Text = "0.00";
            this.tableLayoutPanel1.Controls.Add(this.txtSvcCharges, 3, 6);
            this.tableLayoutPanel1.SetColumnSpan(this.txtSvcCharges, 2);
            // chkCollectSvcNow
            this.chkCollectSvcNow.Name = "chkCollectSvcNow";
            this.chkCollectSvcNow.AutoSize = true;
            this.chkCollectSvcNow.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkCollectSvcNow.Text = "Collect Now";
            this.chkCollectSvcNow.UseVisualStyleBackColor = true;
            this.chkCollectSvcNow.CheckedChanged += new System.EventHandler(this.chkCollectSvcNow_CheckedChanged);
            this.tableLayoutPanel1.Controls.Add(this.chkCollectSvcNow, 5, 6);
            this.tableLayoutPanel1.SetColumnSpan(this.chkCollectSvcNow, 2);
            // label13
            this.label13.Name = "label13";
            this.label13.AutoSize = true;
            this.label13.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label13.Text = "Net Total";
            this.tableLayoutPanel1.Controls.Add(this.label13, 0, 7);
            this.tableLayoutPanel1.SetColumnSpan(this.label13, 3);
            // lblNetTotal
            this.lblNetTotal.Name = "lblNetTotal";
            this.lblNetTotal.AutoSize = true;
            this.lblNetTotal.ForeColor = System.Drawing.Color.Maroon;
            this.lblNetTotal.Text = "0.00";
            this.tableLayoutPanel1.Controls.Add(this.lblNetTotal, 3, 7);
            this.tableLayoutPanel1.SetColumnSpan(this.lblNetTotal, 2);
            // chkPrintContinously
            this.chkPrintContinously.Name = "chkPrintContinously";
            this.chkPrintContinously.AutoSize = true;
            this.chkPrintContinously.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkPrintContinously.Text = "Print Continously";
            this.chkPrintContinously.UseVisualStyleBackColor = true;
            this.tableLayoutPanel1.Controls.Add(this.chkPrintContinously, 5, 7);
            this.tableLayoutPanel1.SetColumnSpan(this.chkPrintContinously, 2);
            // lblRemarks
            this.lblRemarks.Name = "lblRemarks";
            this.lblRemarks.AutoSize = true;
            this.lblRemarks.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblRemarks.Text = "Remarks";
            this.tableLayoutPanel1.Controls.Add(this.lblRemarks, 0, 8);
            this.tableLayoutPanel1.SetColumnSpan(this.lblRemarks, 3);
            // txtRemarks
            this.txtRemarks.Name = "txtRemarks";
            this.txtRemarks.Size = new System.Drawing.Size(226, 20);
            this.tableLayoutPanel1.Controls.Add(this.txtRemarks, 3, 8);
            this.tableLayoutPanel1.SetColumnSpan(this.txtRemarks, 4);
            // lblHelp
            this.lblHelp.Name = "lblHelp";
            this.lblHelp.AutoSize = true;
            this.lblHelp.MaximumSize = new System.Drawing.Size(430, 0);
            this.lblHelp.ForeColor = System.Drawing.Color.Navy;
            this.lblHelp.Text = "";
            this.tableLayoutPanel1.Controls.Add(this.lblHelp, 0, 9);
            this.tableLayoutPanel1.SetColumnSpan(this.lblHelp, 7);
            this.tabPage2.Controls.Add(this.tabMain2);
            this.tabMain2.Controls.Add(this.tabMain22, 0, 0);
            // label1
            this.label1.Name = "label1";
            this.label1.AutoSize = true;
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.Text = "Loan No";
            this.tabMain22.Controls.Add(this.label1, 0, 0);
            // txtEntryNo2
            this.txtEntryNo2.Name = "txtEntryNo2";
            this.txtEntryNo2.Size = new System.Drawing.Size(110, 20);
            this.tabMain22.Controls.Add(this.txtEntryNo2, 1, 0);
            // chkAuto2
            this.chkAuto2.Name = "chkAuto2";
            this.chkAuto2.AutoSize = true;
            this.chkAuto2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkAuto2.Text = "Auto";
            this.chkAuto2.UseVisualStyleBackColor = true;
            this.chkAuto2.Checked = true;
            this.tabMain22.Controls.Add(this.chkAuto2, 2, 0);
            // btnSearch2
            this.btnSearch2.Name = "btnSearch2";
            this.btnSearch2.Size = new System.Drawing.Size(78, 25);
            this.btnSearch2.Text = "&Search";
            this.btnSearch2.UseVisualStyleBackColor = true;
            this.btnSearch2.Click += new System.EventHandler(this.btnSearch2_Click);
            this.tabMain22.Controls.Add(this.btnSearch2, 3, 0);
            // label3
            this.label3.Name = "label3";
            this.label3.AutoSize = true;
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label3.Text = "Loan Date";
            this.tabMain22.Controls.Add(this.label3, 4, 0);
            // dtpPledgeDate2
            this.dtpPledgeDate2.Name = "dtpPledgeDate2";
            this.dtpPledgeDate2.Size = new System.Drawing.Size(100, 20);
            this.dtpPledgeDate2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpPledgeDate2.CustomFormat = "dd-MM-yyyy";
            this.tabMain22.Controls.Add(this.dtpPledgeDate2, 5, 0);
            // label15
            this.label15.Name = "label15";
            this.label15.AutoSize = true;
            this.label15.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label15.Text = "Scheme";
            this.tabMain22.Controls.Add(this.label15, 0, 1);
            // cmbScheme2
            this.cmbScheme2.Name = "cmbScheme2";
            this.cmbScheme2.Size = new System.Drawing.Size(180, 21);
            this.cmbScheme2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbScheme2.SelectedIndexChanged += new System.EventHandler(this.cmbScheme2_SelectedIndexChanged);
            this.tabMain22.Controls.Add(this.cmbScheme2, 1, 1);
            this.tabMain22.SetColumnSpan(this.cmbScheme2, 2);
            // linkLabel2
            this.linkLabel2.Name = "linkLabel2";
            this.linkLabel2.AutoSize = true;
            this.linkLabel2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.linkLabel2.Text = "Schemes";
            this.linkLabel2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel2_LinkClicked);
            this.tabMain22.Controls.Add(this.linkLabel2, 3, 1);
            // label16
            this.label16.Name = "label16";
            this.label16.AutoSize = true;
            this.label16.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label16.Text = "Members";
            this.tabMain22.Controls.Add(this.label16, 4, 1);
            // txtMembers2
            this.txtMembers2.Name = "txtMembers2";
            this.txtMembers2.Size = new System.Drawing.Size(60, 20);
            this.txtMembers2.ReadOnly = true;
            this.tabMain22.Controls.Add(this.txtMembers2, 5, 1);
            // label17
            this.label17.Name = "label17";
            this.label17.AutoSize = true;
            this.label17.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label17.Text = "Group No";
            this.tabMain22.Controls.Add(this.label17, 0, 2);
            // cmbUcrNo2
            this.cmbUcrNo2.Name = "cmbUcrNo2";
            this.cmbUcrNo2.Size = new System.Drawing.Size(110, 21);
            this.cmbUcrNo2.SelectedIndexChanged += new System.EventHandler(this.cmbUcrNo2_SelectedIndexChanged);
            this.tabMain22.Controls.Add(this.cmbUcrNo2, 1, 2);
            // label19
            this.label19.Name = "label19";
            this.label19.AutoSize = true;
            this.label19.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label19.Text = "Collection From";
            this.tabMain22.Controls.Add(this.label19, 2, 2);
            // dtpStartDate2
            this.dtpStartDate2.Name = "dtpStartDate2";
            this.dtpStartDate2.Size = new System.Drawing.Size(100, 20);
            this.dtpStartDate2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpStartDate2.CustomFormat = "dd-MM-yyyy";
            this.tabMain22.Controls.Add(this.dtpStartDate2, 3, 2);
            // label20
            this.label20.Name = "label20";
            this.label20.AutoSize = true;
            this.label20.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label20.Text = "Collection Day";
            this.tabMain22.Controls.Add(this.label20, 4, 2);
            // cmbDay2
            this.cmbDay2.Name = "cmbDay2";
            this.cmbDay2.Size = new System.Drawing.Size(100, 21);
            this.cmbDay2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tabMain22.Controls.Add(this.cmbDay2, 5, 2);
            // lblCustDetails2
            this.lblCustDetails2.Name = "lblCustDetails2";
            this.lblCustDetails2.Size = new System.Drawing.Size(460, 110);
            this.lblCustDetails2.Text = "";
            this.tabMain22.Controls.Add(this.lblCustDetails2, 0, 3);
            this.tabMain22.SetColumnSpan(this.lblCustDetails2, 4);
            // picPhoto2
            this.picPhoto2.Name = "picPhoto2";
            this.picPhoto2.Size = new System.Drawing.Size(110, 110);
            this.picPhoto2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picPhoto2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.tabMain22.Controls.Add(this.picPhoto2, 4, 3);
            this.tabMain22.SetColumnSpan(this.picPhoto2, 2);
            // label25
            this.label25.Name = "label25";
            this.label25.AutoSize = true;
            this.label25.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label25.Text = "Advance";
            this.tabMain22.Controls.Add(this.label25, 0, 4);
            // txtAdvance2
            this.txtAdvance2.Name = "txtAdvance2";
            this.txtAdvance2.Size = new System.Drawing.Size(110, 20);
            this.txtAdvance2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAdvance2.Text = "0.00";
            this.tabMain22.Controls.Add(this.txtAdvance2, 1, 4);
            // label26
            this.label26.Name = "label26";
            this.label26.AutoSize = true;
            this.label26.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label26.Text = "Svc Charges";
            this.tabMain22.Controls.Add(this.label26, 2, 4);
            // txtSvcCharges2
            this.txtSvcCharges2.Name = "txtSvcCharges2";
            this.txtSvcCharges2.Size = new System.Drawing.Size(90, 20);
            this.txtSvcCharges2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSvcCharges2.Text = "0.00";
            this.tabMain22.Controls.Add(this.txtSvcCharges2, 3, 4);
            // chkCollectSvcNow2
            this.chkCollectSvcNow2.Name = "chkCollectSvcNow2";
            this.chkCollectSvcNow2.AutoSize = true;
            this.chkCollectSvcNow2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkCollectSvcNow2.Text = "Collect Now";
            this.chkCollectSvcNow2.UseVisualStyleBackColor = true;
            this.chkCollectSvcNow2.Checked = true;
            this.tabMain22.Controls.Add(this.chkCollectSvcNow2, 4, 4);
            // label28
            this.label28.Name = "label28";
            this.label28.AutoSize = true;
            this.label28.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label28.Text = "Net Total";
            this.tabMain22.Controls.Add(this.label28, 0, 5);
            // lblNetTotal2
            this.lblNetTotal2.Name = "lblNetTotal2";
            this.lblNetTotal2.AutoSize = true;
            this.lblNetTotal2.ForeColor = System.Drawing.Color.Maroon;
            this.lblNetTotal2.Text = "";
            this.tabMain22.Controls.Add(this.lblNetTotal2, 1, 5);
            // chkPrintContinously2
            this.chkPrintContinously2.Name = "chkPrintContinously2";
            this.chkPrintContinously2.AutoSize = true;
            this.chkPrintContinously2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkPrintContinously2.Text = "Print Continously";
            this.chkPrintContinously2.UseVisualStyleBackColor = true;
            this.tabMain22.Controls.Add(this.chkPrintContinously2, 4, 5);
            this.tabMain22.SetColumnSpan(this.chkPrintContinously2, 2);
            // label29
            this.label29.Name = "label29";
            this.label29.AutoSize = true;
            this.label29.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label29.Text = "Remarks";
            this.tabMain22.Controls.Add(this.label29, 0, 6);
            // txtRemarks2
            this.txtRemarks2.Name = "txtRemarks2";
            this.txtRemarks2.Size = new System.Drawing.Size(300, 20);
            this.tabMain22.Controls.Add(this.txtRemarks2, 1, 6);
            this.tabMain22.SetColumnSpan(this.txtRemarks2, 3);
            // label30
            this.label30.Name = "label30";
            this.label30.AutoSize = true;
            this.label30.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label30.Text = "Members of the Group";
            this.tabMain2.Controls.Add(this.label30, 0, 1);
            // g2
            this.g2.Name = "g2";
            this.g2.Size = new System.Drawing.Size(900, 180);
            this.g2.AllowUserToAddRows = false;
            this.g2.AllowUserToDeleteRows = false;
            this.g2.ReadOnly = true;
            this.tabMain2.Controls.Add(this.g2, 0, 2);
            this.tabMain2.Controls.Add(this.tableLayoutPanel4, 0, 3);
            // btnAdd2
            this.btnAdd2.Name = "btnAdd2";
            this.btnAdd2.Size = new System.Drawing.Size(78, 25);
            this.btnAdd2.Text = "&Add";
            this.btnAdd2.UseVisualStyleBackColor = true;
            this.btnAdd2.Click += new System.EventHandler(this.btnAdd2_Click);
            this.tableLayoutPanel4.Controls.Add(this.btnAdd2, 0, 0);
            // btnEdit2
            this.btnEdit2.Name = "btnEdit2";
            this.btnEdit2.Size = new System.Drawing.Size(78, 25);
            this.btnEdit2.Text = "&Edit";
            this.btnEdit2.UseVisualStyleBackColor = true;
            this.btnEdit2.Enabled = false;
            this.btnEdit2.Click += new System.EventHandler(this.btnAdd2_Click);
            this.tableLayoutPanel4.Controls.Add(this.btnEdit2, 1, 0);
            // btnRemove2
            this.btnRemove2.Name = "btnRemove2";
            this.btnRemove2.Size = new System.Drawing.Size(78, 25);
            this.btnRemove2.Text = "&Remove";
            this.btnRemove2.UseVisualStyleBackColor = true;
            this.btnRemove2.Enabled = false;
            this.tableLayoutPanel4.Controls.Add(this.btnRemove2, 2, 0);
            // btnClear2
            this.btnClear2.Name = "btnClear2";
            this.btnClear2.Size = new System.Drawing.Size(78, 25);
            this.btnClear2.Text = "&Clear";
            this.btnClear2.UseVisualStyleBackColor = true;
            this.btnClear2.Click += new System.EventHandler(this.btnClear2_Click);
            this.tableLayoutPanel4.Controls.Add(this.btnClear2, 3, 0);
            this.tabPage3.Controls.Add(this.tabMain3);
            // label21
            this.label21.Name = "label21";
            this.label21.AutoSize = true;
            this.label21.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label21.Text = "Loan No";
            this.tabMain3.Controls.Add(this.label21, 0, 0);
            // txtEntryNo3
            this.txtEntryNo3.Name = "txtEntryNo3";
            this.txtEntryNo3.Size = new System.Drawing.Size(110, 20);
            this.tabMain3.Controls.Add(this.txtEntryNo3, 1, 0);
            // chkAuto3
            this.chkAuto3.Name = "chkAuto3";
            this.chkAuto3.AutoSize = true;
            this.chkAuto3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkAuto3.Text = "Auto";
            this.chkAuto3.UseVisualStyleBackColor = true;
            this.chkAuto3.Checked = true;
            this.tabMain3.Controls.Add(this.chkAuto3, 2, 0);
            // btnSearch3
            this.btnSearch3.Name = "btnSearch3";
            this.btnSearch3.Size = new System.Drawing.Size(78, 25);
            this.btnSearch3.Text = "&Search";
            this.btnSearch3.UseVisualStyleBackColor = true;
            this.btnSearch3.Click += new System.EventHandler(this.btnSearch3_Click);
            this.tabMain3.Controls.Add(this.btnSearch3, 3, 0);
            // label22
            this.label22.Name = "label22";
            this.label22.AutoSize = true;
            this.label22.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label22.Text = "Loan Date";
            this.tabMain3.Controls.Add(this.label22, 4, 0);
            // dtpPledgeDate3
            this.dtpPledgeDate3.Name = "dtpPledgeDate3";
            this.dtpPledgeDate3.Size = new System.Drawing.Size(100, 20);
            this.dtpPledgeDate3.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpPledgeDate3.CustomFormat = "dd-MM-yyyy";
            this.tabMain3.Controls.Add(this.dtpPledgeDate3, 5, 0);
            // label23
            this.label23.Name = "label23";
            this.label23.AutoSize = true;
            this.label23.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label23.Text = "Scheme";
            this.tabMain3.Controls.Add(this.label23, 0, 1);
            // cmbScheme3
            this.cmbScheme3.Name = "cmbScheme3";
            this.cmbScheme3.Size = new System.Drawing.Size(180, 21);
            this.cmbScheme3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbScheme3.SelectedIndexChanged += new System.EventHandler(this.cmbScheme3_SelectedIndexChanged);
            this.tabMain3.Controls.Add(this.cmbScheme3, 1, 1);
            this.tabMain3.SetColumnSpan(this.cmbScheme3, 2);
            // label24
            this.label24.Name = "label24";
            this.label24.AutoSize = true;
            this.label24.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label24.Text = "Members";
            this.tabMain3.Controls.Add(this.label24, 4, 1);
            // txtMembers3
            this.txtMembers3.Name = "txtMembers3";
            this.txtMembers3.Size = new System.Drawing.Size(60, 20);
            this.txtMembers3.ReadOnly = true;
            this.tabMain3.Controls.Add(this.txtMembers3, 5, 1);
            // label27
            this.label27.Name = "label27";
            this.label27.AutoSize = true;
            this.label27.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label27.Text = "Cust No";
            this.tabMain3.Controls.Add(this.label27, 0, 2);
            // cmbUcrNo3
            this.cmbUcrNo3.Name = "cmbUcrNo3";
            this.cmbUcrNo3.Size = new System.Drawing.Size(110, 21);
            this.cmbUcrNo3.SelectedIndexChanged += new System.EventHandler(this.cmbUcrNo3_SelectedIndexChanged);
            this.tabMain3.Controls.Add(this.cmbUcrNo3, 1, 2);
            // label32
            this.label32.Name = "label32";
            this.label32.AutoSize = true;
            this.label32.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label32.Text = "Collection From";
            this.tabMain3.Controls.Add(this.label32, 2, 2);
            // dtpStartDate3
            this.dtpStartDate3.Name = "dtpStartDate3";
            this.dtpStartDate3.Size = new System.Drawing.Size(100, 20);
            this.dtpStartDate3.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpStartDate3.CustomFormat = "dd-MM-yyyy";
            this.tabMain3.Controls.Add(this.dtpStartDate3, 3, 2);
            // label33
            this.label33.Name = "label33";
            this.label33.AutoSize = true;
            this.label33.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label33.Text = "Collection Day";
            this.tabMain3.Controls.Add(this.label33, 4, 2);
            // cmbDay3
            this.cmbDay3.Name = "cmbDay3";
            this.cmbDay3.Size = new System.Drawing.Size(100, 21);
            this.cmbDay3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tabMain3.Controls.Add(this.cmbDay3, 5, 2);
            // lblCustDetails3
            this.lblCustDetails3.Name = "lblCustDetails3";
            this.lblCustDetails3.Size = new System.Drawing.Size(460, 110);
            this.lblCustDetails3.Text = "";
            this.tabMain3.Controls.Add(this.lblCustDetails3, 0, 3);
            this.tabMain3.SetColumnSpan(this.lblCustDetails3, 4);
            // picPhoto3
            this.picPhoto3.Name = "picPhoto3";
            this.picPhoto3.Size = new System.Drawing.Size(110, 110);
            this.picPhoto3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picPhoto3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.tabMain3.Controls.Add(this.picPhoto3, 4, 3);
            this.tabMain3.SetColumnSpan(this.picPhoto3, 2);
            // label34
            this.label34.Name = "label34";
            this.label34.AutoSize = true;
            this.label34.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label34.Text = "Advance";
            this.tabMain3.Controls.Add(this.label34, 0, 4);
            // txtAdvance3
            this.txtAdvance3.Name = "txtAdvance3";
            this.txtAdvance3.Size = new System.Drawing.Size(110, 20);
            this.txtAdvance3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAdvance3.Text = "0.00";
            this.txtAdvance3.Tag = "";
            this.tabMain3.Controls.Add(this.txtAdvance3, 1, 4);
            // label35
            this.label35.Name = "label35";
            this.label35.AutoSize = true;
            this.label35.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label35.Text = "Svc Charges";
            this.tabMain3.Controls.Add(this.label35, 2, 4);
            // txtSvcCharges3
            this.txtSvcCharges3.Name = "txtSvcCharges3";
            this.txtSvcCharges3.Size = new System.Drawing.Size(90, 20);
            this.txtSvcCharges3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSvcCharges3.Text = "0.00";
            this.tabMain3.Controls.Add(this.txtSvcCharges3, 3, 4);
            // chkCollectSvcNow3
            this.chkCollectSvcNow3.Name = "chkCollectSvcNow3";
            this.chkCollectSvcNow3.AutoSize = true;
            this.chkCollectSvcNow3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkCollectSvcNow3.Text = "Collect Now";
            this.chkCollectSvcNow3.UseVisualStyleBackColor = true;
            this.chkCollectSvcNow3.Checked = true;
            this.tabMain3.Controls.Add(this.chkCollectSvcNow3, 4, 4);
            // label36
            this.label36.Name = "label36";
            this.label36.AutoSize = true;
            this.label36.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label36.Text = "Remarks";
            this.tabMain3.Controls.Add(this.label36, 0, 5);
            // txtRemarks3
            this.txtRemarks3.Name = "txtRemarks3";
            this.txtRemarks3.Size = new System.Drawing.Size(300, 20);
            this.tabMain3.Controls.Add(this.txtRemarks3, 1, 5);
            this.tabMain3.SetColumnSpan(this.txtRemarks3, 3);
            // chkPrintContinously3
            this.chkPrintContinously3.Name = "chkPrintContinously3";
            this.chkPrintContinously3.AutoSize = true;
            this.chkPrintContinously3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkPrintContinously3.Text = "Print Continously";
            this.chkPrintContinously3.UseVisualStyleBackColor = true;
            this.tabMain3.Controls.Add(this.chkPrintContinously3, 4, 5);
            this.tabMain3.SetColumnSpan(this.chkPrintContinously3, 2);
            this.tabMain3.Controls.Add(this.tableLayoutPanel2, 0, 6);
            this.tabMain3.SetColumnSpan(this.tableLayoutPanel2, 6);
            // btnAdd3
            this.btnAdd3.Name = "btnAdd3";
            this.btnAdd3.Size = new System.Drawing.Size(78, 25);
            this.btnAdd3.Text = "&Add";
            this.btnAdd3.UseVisualStyleBackColor = true;
            this.btnAdd3.Click += new System.EventHandler(this.btnAdd3_Click);
            this.tableLayoutPanel2.Controls.Add(this.btnAdd3, 0, 0);
            // btnEdit3
            this.btnEdit3.Name = "btnEdit3";
            this.btnEdit3.Size = new System.Drawing.Size(78, 25);
            this.btnEdit3.Text = "&Edit";
            this.btnEdit3.UseVisualStyleBackColor = true;
            this.btnEdit3.Enabled = false;
            this.btnEdit3.Click += new System.EventHandler(this.btnAdd3_Click);
            this.tableLayoutPanel2.Controls.Add(this.btnEdit3, 1, 0);
            // btnRemove3
            this.btnRemove3.Name = "btnRemove3";
            this.btnRemove3.Size = new System.Drawing.Size(78, 25);
            this.btnRemove3.Text = "&Remove";
            this.btnRemove3.UseVisualStyleBackColor = true;
            this.btnRemove3.Enabled = false;
            this.tableLayoutPanel2.Controls.Add(this.btnRemove3, 2, 0);
            // btnClear3
            this.btnClear3.Name = "btnClear3";
            this.btnClear3.Size = new System.Drawing.Size(78, 25);
            this.btnClear3.Text = "&Clear";
            this.btnClear3.UseVisualStyleBackColor = true;
            this.btnClear3.Click += new System.EventHandler(this.btnClear3_Click);
            this.tableLayoutPanel2.Controls.Add(this.btnClear3, 3, 0);
            // btnPrintKYC3
            this.btnPrintKYC3.Name = "btnPrintKYC3";
            this.btnPrintKYC3.Size = new System.Drawing.Size(78, 25);
            this.btnPrintKYC3.Text = "Print &KYC";
            this.btnPrintKYC3.UseVisualStyleBackColor = true;
            this.btnPrintKYC3.Click += new System.EventHandler(this.btnPrintKYC3_Click);
            this.tableLayoutPanel2.Controls.Add(this.btnPrintKYC3, 4, 0);
            // g4
            this.g4.Name = "g4";
            this.g4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.g4.AllowUserToDeleteRows = false;
            this.g4.ReadOnly = true;
            this.g4.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.g4_CellClick);
            this.tabPage4.Controls.Add(this.g4);
            this.tabPage4.Controls.Add(this.tableLayoutPanel3);
            // label31
            this.label31.Name = "label31";
            this.label31.AutoSize = true;
            this.label31.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label31.Text = "Name";
            this.tableLayoutPanel3.Controls.Add(this.label31, 0, 0);
            // txtName2
            this.txtName2.Name = "txtName2";
            this.txtName2.Size = new System.Drawing.Size(160, 20);
            this.txtName2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtName2_KeyPress);
            this.tableLayoutPanel3.Controls.Add(this.txtName2, 1, 0);
            // label40
            this.label40.Name = "label40";
            this.label40.AutoSize = true;
            this.label40.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label40.Text = "Regd From";
            this.tableLayoutPanel3.Controls.Add(this.label40, 2, 0);
            // dtpFromDate
            this.dtpFromDate.Name = "dtpFromDate";
            this.dtpFromDate.Size = new System.Drawing.Size(100, 20);
            this.dtpFromDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFromDate.CustomFormat = "dd-MM-yyyy";
            this.tableLayoutPanel3.Controls.Add(this.dtpFromDate, 3, 0);
            // label41
            this.label41.Name = "label41";
            this.label41.AutoSize = true;
            this.label41.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label41.Text = "To";
            this.tableLayoutPanel3.Controls.Add(this.label41, 4, 0);
            // dtpToDate
            this.dtpToDate.Name = "dtpToDate";
            this.dtpToDate.Size = new System.Drawing.Size(100, 20);
            this.dtpToDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpToDate.CustomFormat = "dd-MM-yyyy";
            this.tableLayoutPanel3.Controls.Add(this.dtpToDate, 5, 0);
            // label42
            this.label42.Name = "label42";
            this.label42.AutoSize = true;
            this.label42.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label42.Text = "State";
            this.tableLayoutPanel3.Controls.Add(this.label42, 0, 1);
            // cmbState2
            this.cmbState2.Name = "cmbState2";
            this.cmbState2.Size = new System.Drawing.Size(160, 21);
            this.cmbState2.SelectedIndexChanged += new System.EventHandler(this.cmbState2_SelectedIndexChanged);
            this.tableLayoutPanel3.Controls.Add(this.cmbState2, 1, 1);
            // label43
            this.label43.Name = "label43";
            this.label43.AutoSize = true;
            this.label43.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label43.Text = "City";
            this.tableLayoutPanel3.Controls.Add(this.label43, 2, 1);
            // cmbCity2
            this.cmbCity2.Name = "cmbCity2";
            this.cmbCity2.Size = new System.Drawing.Size(140, 21);
            this.tableLayoutPanel3.Controls.Add(this.cmbCity2, 3, 1);
            // label44
            this.label44.Name = "label44";
            this.label44.AutoSize = true;
            this.label44.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label44.Text = "Post Office";
            this.tableLayoutPanel3.Controls.Add(this.label44, 4, 1);
            // cmbPostOffice2
            this.cmbPostOffice2.Name = "cmbPostOffice2";
            this.cmbPostOffice2.Size = new System.Drawing.Size(140, 21);
            this.tableLayoutPanel3.Controls.Add(this.cmbPostOffice2, 5, 1);
            // label45
            this.label45.Name = "label45";
            this.label45.AutoSize = true;
            this.label45.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label45.Text = "Status";
            this.tableLayoutPanel3.Controls.Add(this.label45, 0, 2);
            // cmbStatus2
            this.cmbStatus2.Name = "cmbStatus2";
            this.cmbStatus2.Size = new System.Drawing.Size(160, 21);
            this.tableLayoutPanel3.Controls.Add(this.cmbStatus2, 1, 2);
            // btnSearch4
            this.btnSearch4.Name = "btnSearch4";
            this.btnSearch4.Size = new System.Drawing.Size(78, 25);
            this.btnSearch4.Text = "&Search";
            this.btnSearch4.UseVisualStyleBackColor = true;
            this.btnSearch4.Click += new System.EventHandler(this.btnSearch4_Click);
            this.tableLayoutPanel3.Controls.Add(this.btnSearch4, 2, 2);
            this.tabPage5.Controls.Add(this.tableLayoutPanel5);
            // label11
            this.label11.Name = "label11";
            this.label11.AutoSize = true;
            this.label11.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label11.Text = "The loan found on the Gold Loan page gets the new number.";
            this.tableLayoutPanel5.Controls.Add(this.label11, 0, 0);
            this.tableLayoutPanel5.SetColumnSpan(this.label11, 3);
            // label7
            this.label7.Name = "label7";
            this.label7.AutoSize = true;
            this.label7.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label7.Text = "New Loan No";
            this.tableLayoutPanel5.Controls.Add(this.label7, 0, 1);
            // txtEntryNo6
            this.txtEntryNo6.Name = "txtEntryNo6";
            this.txtEntryNo6.Size = new System.Drawing.Size(110, 20);
            this.tableLayoutPanel5.Controls.Add(this.txtEntryNo6, 1, 1);
            // btnChangeLonNo6
            this.btnChangeLonNo6.Name = "btnChangeLonNo6";
            this.btnChangeLonNo6.Size = new System.Drawing.Size(78, 25);
            this.btnChangeLonNo6.Text = "C&hange";
            this.btnChangeLonNo6.UseVisualStyleBackColor = true;
            this.btnChangeLonNo6.Click += new System.EventHandler(this.btnChangeLonNo6_Click);
            this.tableLayoutPanel5.Controls.Add(this.btnChangeLonNo6, 2, 1);
            // button1
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(82, 25);
            // button2
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(82, 25);
            // button3
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(82, 25);
            // button4
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(82, 25);
            // button5
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(82, 25);
            // btnHelp1
            this.btnHelp1.Name = "btnHelp1";
            this.btnHelp1.Size = new System.Drawing.Size(82, 25);
            // linkLabel3
            this.linkLabel3.Name = "linkLabel3";
            this.linkLabel3.AutoSize = true;
            // label37
            this.label37.Name = "label37";
            this.label37.AutoSize = true;
            // label38
            this.label38.Name = "label38";
            this.label38.AutoSize = true;
            // label39
            this.label39.Name = "label39";
            this.label39.AutoSize = true;
            // g3
            this.g3.Name = "g3";
            this.g3.AllowUserToAddRows = false;
            this.g3.ReadOnly = true;
            this.toolTip1.SetToolTip(this.btnX, "Remove the chosen item");
            this.toolTip1.SetToolTip(this.btnNewOrnament, "New Ornament");
            this.toolTip2.SetToolTip(this.linkLabel1, "Gold rate a gram");
            // tabPage1
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Text = "Gold Loan";
            this.tabPage1.UseVisualStyleBackColor = true;
            this.tabControl2.Controls.Add(this.tabPage1);
            // tabPage2
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Text = "Micro Finance";
            this.tabPage2.UseVisualStyleBackColor = true;
            this.tabControl2.Controls.Add(this.tabPage2);
            // tabPage3
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Text = "Personal Loan";
            this.tabPage3.UseVisualStyleBackColor = true;
            this.tabControl2.Controls.Add(this.tabPage3);
            // tabPage4
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Text = "Customer Search";
            this.tabPage4.UseVisualStyleBackColor = true;
            this.tabControl2.Controls.Add(this.tabPage4);
            // tabPage5
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Text = "Change Loan No";
            this.tabPage5.UseVisualStyleBackColor = true;
            this.tabControl2.Controls.Add(this.tabPage5);
            // tabControl2
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl2.SelectedIndexChanged += new System.EventHandler(this.tabControl2_SelectedIndexChanged);
            // MoneyLending
            this.Name = "MoneyLending";
            this.Text = "Money Lending";
            this.ClientSize = new System.Drawing.Size(1000, 610);
            this.KeyPreview = true;
            this.Controls.Add(this.tabControl2);
            this.Load += new System.EventHandler(this.MoneyLending_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MoneyLending_KeyDown);
            this.Activated += new System.EventHandler(this.MoneyLending_Activated);
            ((System.ComponentModel.ISupportInitialize)(this.g1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.g12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.g2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.g4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.g3)).EndInit();
            this.tabControl2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
