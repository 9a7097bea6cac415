using System.Windows.Forms;

namespace ValsaTor
{
    public partial class CustomerRegistration
    {
        // The mobile number's length: the messages and the help note ask for exactly 10 digits.
        const int iMobileLen = 10;
        // Beside cmbJob, as lnkIdProof beside cmbProof: linkLabel1_LinkClicked adds a job for any link but lnkIdProof.
        LinkLabel lnkJob;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dtpDOB = new DateTimePicker();
            this.label22 = new System.Windows.Forms.Label();
            this.txtRemarks = new System.Windows.Forms.TextBox();
            this.txtPin = new System.Windows.Forms.TextBox();
            this.lblPin = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.lblState = new System.Windows.Forms.Label();
            this.lblPlace = new System.Windows.Forms.Label();
            this.lblCity = new System.Windows.Forms.Label();
            this.cmbCareOf = new System.Windows.Forms.ComboBox();
            this.txtGuardian = new System.Windows.Forms.TextBox();
            this.cmbJob = new System.Windows.Forms.ComboBox();
            this.dtpRegDate = new DateTimePicker();
            this.label11 = new System.Windows.Forms.Label();
            this.lblProofNo = new System.Windows.Forms.Label();
            this.lblJob = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtUcrNo = new System.Windows.Forms.TextBox();
            this.lblPatientNo = new System.Windows.Forms.Label();
            this.txtAddress = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.cmbProof = new System.Windows.Forms.ComboBox();
            this.lblProof = new System.Windows.Forms.Label();
            this.cmbNationality = new System.Windows.Forms.ComboBox();
            this.cmbState = new System.Windows.Forms.ComboBox();
            this.cmbPlace = new System.Windows.Forms.ComboBox();
            this.cmbCity = new System.Windows.Forms.ComboBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.nudAgeYear = new System.Windows.Forms.NumericUpDown();
            this.nudAgeMonth = new System.Windows.Forms.NumericUpDown();
            this.nudAgeDays = new System.Windows.Forms.NumericUpDown();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.txtPhoneNo = new System.Windows.Forms.TextBox();
            this.btnPhoneNo = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.cmdClear = new System.Windows.Forms.Button();
            this.btnMobile = new System.Windows.Forms.Button();
            this.lblMobileNo = new System.Windows.Forms.Label();
            this.txtMobileNo = new System.Windows.Forms.TextBox();
            this.chkAuto = new System.Windows.Forms.CheckBox();
            this.btnState = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.chkPrint = new System.Windows.Forms.CheckBox();
            this.winPrintBill = new System.Drawing.Printing.PrintDocument();
            this.printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
            this.label26 = new System.Windows.Forms.Label();
            this.cmbStatus = new System.Windows.Forms.ComboBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.label30 = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.btnClose = new System.Windows.Forms.Button();
            this.g2 = new System.Windows.Forms.DataGridView();
            this.btnHelp1 = new System.Windows.Forms.Button();
            this.btnSearch2 = new System.Windows.Forms.Button();
            this.chkPhotoRemove = new System.Windows.Forms.CheckBox();
            this.btnPhoto = new System.Windows.Forms.Button();
            this.picPhoto = new System.Windows.Forms.PictureBox();
            this.opnPhotoFile = new System.Windows.Forms.OpenFileDialog();
            this.lblClose = new System.Windows.Forms.Label();
            this.tabMain = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.tabMiddle = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel10 = new System.Windows.Forms.TableLayoutPanel();
            this.lblBookingMsg = new System.Windows.Forms.Label();
            this.lblMessage = new System.Windows.Forms.Label();
            this.tabMain2 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.cmbPostOffice = new System.Windows.Forms.ComboBox();
            this.lblPostOffice = new System.Windows.Forms.Label();
            this.cmbPob = new System.Windows.Forms.ComboBox();
            this.lblPob = new System.Windows.Forms.Label();
            this.txtProofNo = new System.Windows.Forms.TextBox();
            this.optFemale = new System.Windows.Forms.RadioButton();
            this.optMale = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.dtpFromDate = new DateTimePicker();
            this.dtpToDate = new DateTimePicker();
            this.cmbStatus2 = new System.Windows.Forms.ComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.cmbState2 = new System.Windows.Forms.ComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.cmbCity2 = new System.Windows.Forms.ComboBox();
            this.cmbPostOffice2 = new System.Windows.Forms.ComboBox();
            this.label27 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.txtName2 = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabMain3 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.label4 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.txtUcrNo3 = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.dtpRegDate3 = new DateTimePicker();
            this.btnSearch3 = new System.Windows.Forms.Button();
            this.chkAuto3 = new System.Windows.Forms.CheckBox();
            this.g3 = new System.Windows.Forms.DataGridView();
            this.lblDetails3 = new System.Windows.Forms.Label();
            this.btnAdd3 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.txtRemarks3 = new System.Windows.Forms.TextBox();
            this.cmbStatus3 = new System.Windows.Forms.ComboBox();
            this.lnkIdProof = new System.Windows.Forms.LinkLabel();
            this.lnkJob = new System.Windows.Forms.LinkLabel();
            this.linkLabel2 = new System.Windows.Forms.LinkLabel();
            this.button1 = new System.Windows.Forms.Button();
            this.tabMain4 = new System.Windows.Forms.TableLayoutPanel();
            this.txtName4 = new System.Windows.Forms.TextBox();
            this.g4 = new System.Windows.Forms.DataGridView();
            this.label9 = new System.Windows.Forms.Label();
            this.dtpFromDate4 = new DateTimePicker();
            this.dtpToDate4 = new DateTimePicker();
            this.cmbStatus4 = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.cmbPostOffice4 = new System.Windows.Forms.ComboBox();
            this.label29 = new System.Windows.Forms.Label();
            this.cmbCity4 = new System.Windows.Forms.ComboBox();
            this.label32 = new System.Windows.Forms.Label();
            this.cmbState4 = new System.Windows.Forms.ComboBox();
            this.label33 = new System.Windows.Forms.Label();
            this.btnSearch4 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.label34 = new System.Windows.Forms.Label();
            this.cmbUcrNo4 = new System.Windows.Forms.ComboBox();
            this.g42 = new System.Windows.Forms.DataGridView();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnEdit3 = new System.Windows.Forms.Button();
            this.btnRemove3 = new System.Windows.Forms.Button();
            this.btnClear3 = new System.Windows.Forms.Button();
            this.txtAddress3 = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.txtShares = new System.Windows.Forms.TextBox();
            this.txtShareValue = new System.Windows.Forms.TextBox();
            this.lblShares = new System.Windows.Forms.Label();
            this.lblShareValue = new System.Windows.Forms.Label();
            this.lblTotal = new System.Windows.Forms.Label();
            this.txtTotal = new System.Windows.Forms.TextBox();
            this.btnPdfPrint = new System.Windows.Forms.Button();
            this.label39 = new System.Windows.Forms.Label();
            this.txtPan = new System.Windows.Forms.TextBox();
            this.label40 = new System.Windows.Forms.Label();
            this.txtAdhar = new System.Windows.Forms.TextBox();
            this.cmbMarital = new System.Windows.Forms.ComboBox();
            this.label41 = new System.Windows.Forms.Label();
            this.cmbIncome = new System.Windows.Forms.ComboBox();
            this.label42 = new System.Windows.Forms.Label();
            this.dtpExpiryDate = new DateTimePicker();
            this.label43 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.txtNominee = new System.Windows.Forms.TextBox();
            this.label44 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.tabMain5 = new System.Windows.Forms.TableLayoutPanel();
            this.imgVideo = new System.Windows.Forms.PictureBox();
            this.imgCapture = new System.Windows.Forms.PictureBox();
            this.btnStart5 = new System.Windows.Forms.Button();
            this.btnStop5 = new System.Windows.Forms.Button();
            this.btnContinue5 = new System.Windows.Forms.Button();
            this.bntClear5 = new System.Windows.Forms.Button();
            this.bntCapture5 = new System.Windows.Forms.Button();
            this.imgCapture2 = new System.Windows.Forms.PictureBox();
            this.imgCapture3 = new System.Windows.Forms.PictureBox();
            this.imgCapture4 = new System.Windows.Forms.PictureBox();
            this.lblHelp5 = new System.Windows.Forms.Label();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.groupBox3.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabMain.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.tabMiddle.SuspendLayout();
            this.tableLayoutPanel9.SuspendLayout();
            this.tableLayoutPanel10.SuspendLayout();
            this.tabMain2.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabMain3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tabMain4.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabMain5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudAgeYear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAgeMonth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAgeDays)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.g2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.g3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.g4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.g42)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPhoto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgVideo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgCapture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgCapture2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgCapture3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgCapture4)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Name = "tabControl1";
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.tabMain);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Text = "Customer";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabMain
            // 
            this.tabMain.ColumnCount = 2;
            this.tabMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 72F));
            this.tabMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 28F));
            this.tabMain.Controls.Add(this.groupBox3, 0, 0);
            this.tabMain.Controls.Add(this.groupBox7, 1, 0);
            this.tabMain.Controls.Add(this.tableLayoutPanel10, 0, 1);
            this.tabMain.SetColumnSpan(this.tableLayoutPanel10, 2);
            this.tabMain.Controls.Add(this.lblBookingMsg, 0, 2);
            this.tabMain.Controls.Add(this.lblMessage, 1, 2);
            this.tabMain.RowCount = 3;
            this.tabMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tabMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tabMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain.Name = "tabMain";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.tableLayoutPanel4);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Text = "Customer Details";
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 6;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 27F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 27F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tableLayoutPanel4.Controls.Add(this.lblPatientNo, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.tableLayoutPanel5, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.label11, 3, 0);
            this.tableLayoutPanel4.Controls.Add(this.dtpRegDate, 4, 0);
            this.tableLayoutPanel4.Controls.Add(this.label2, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.txtName, 1, 1);
            this.tableLayoutPanel4.Controls.Add(this.label3, 3, 1);
            this.tableLayoutPanel4.Controls.Add(this.txtGuardian, 4, 1);
            this.tableLayoutPanel4.Controls.Add(this.label5, 0, 2);
            this.tableLayoutPanel4.Controls.Add(this.cmbCareOf, 1, 2);
            this.tableLayoutPanel4.Controls.Add(this.label7, 3, 2);
            this.tableLayoutPanel4.Controls.Add(this.tableLayoutPanel6, 4, 2);
            this.tableLayoutPanel4.Controls.Add(this.label22, 0, 3);
            this.tableLayoutPanel4.Controls.Add(this.dtpDOB, 1, 3);
            this.tableLayoutPanel4.Controls.Add(this.label1, 3, 3);
            this.tableLayoutPanel4.Controls.Add(this.optMale, 4, 3);
            this.tableLayoutPanel4.Controls.Add(this.optFemale, 5, 3);
            this.tableLayoutPanel4.Controls.Add(this.lblProof, 0, 4);
            this.tableLayoutPanel4.Controls.Add(this.cmbProof, 1, 4);
            this.tableLayoutPanel4.Controls.Add(this.lnkIdProof, 2, 4);
            this.tableLayoutPanel4.Controls.Add(this.lblProofNo, 3, 4);
            this.tableLayoutPanel4.Controls.Add(this.txtProofNo, 4, 4);
            this.tableLayoutPanel4.Controls.Add(this.label43, 0, 5);
            this.tableLayoutPanel4.Controls.Add(this.dtpExpiryDate, 1, 5);
            this.tableLayoutPanel4.Controls.Add(this.lblJob, 3, 5);
            this.tableLayoutPanel4.Controls.Add(this.cmbJob, 4, 5);
            this.tableLayoutPanel4.Controls.Add(this.lnkJob, 5, 5);
            this.tableLayoutPanel4.Controls.Add(this.label23, 0, 6);
            this.tableLayoutPanel4.Controls.Add(this.txtAddress, 1, 6);
            this.tableLayoutPanel4.Controls.Add(this.lblPlace, 3, 6);
            this.tableLayoutPanel4.Controls.Add(this.cmbPlace, 4, 6);
            this.tableLayoutPanel4.Controls.Add(this.linkLabel2, 5, 6);
            this.tableLayoutPanel4.Controls.Add(this.lblPostOffice, 0, 7);
            this.tableLayoutPanel4.Controls.Add(this.cmbPostOffice, 1, 7);
            this.tableLayoutPanel4.Controls.Add(this.lblPob, 3, 7);
            this.tableLayoutPanel4.Controls.Add(this.cmbPob, 4, 7);
            this.tableLayoutPanel4.Controls.Add(this.lblCity, 0, 8);
            this.tableLayoutPanel4.Controls.Add(this.cmbCity, 1, 8);
            this.tableLayoutPanel4.Controls.Add(this.lblState, 3, 8);
            this.tableLayoutPanel4.Controls.Add(this.cmbState, 4, 8);
            this.tableLayoutPanel4.Controls.Add(this.btnState, 5, 8);
            this.tableLayoutPanel4.Controls.Add(this.label21, 0, 9);
            this.tableLayoutPanel4.Controls.Add(this.cmbNationality, 1, 9);
            this.tableLayoutPanel4.Controls.Add(this.lblPin, 3, 9);
            this.tableLayoutPanel4.Controls.Add(this.txtPin, 4, 9);
            this.tableLayoutPanel4.Controls.Add(this.label10, 0, 10);
            this.tableLayoutPanel4.Controls.Add(this.txtPhoneNo, 1, 10);
            this.tableLayoutPanel4.Controls.Add(this.btnPhoneNo, 2, 10);
            this.tableLayoutPanel4.Controls.Add(this.lblMobileNo, 3, 10);
            this.tableLayoutPanel4.Controls.Add(this.txtMobileNo, 4, 10);
            this.tableLayoutPanel4.Controls.Add(this.btnMobile, 5, 10);
            this.tableLayoutPanel4.Controls.Add(this.label6, 0, 11);
            this.tableLayoutPanel4.Controls.Add(this.txtRemarks, 1, 11);
            this.tableLayoutPanel4.Controls.Add(this.label26, 3, 11);
            this.tableLayoutPanel4.Controls.Add(this.cmbStatus, 4, 11);
            this.tableLayoutPanel4.Controls.Add(this.label41, 0, 12);
            this.tableLayoutPanel4.Controls.Add(this.cmbMarital, 1, 12);
            this.tableLayoutPanel4.Controls.Add(this.label42, 3, 12);
            this.tableLayoutPanel4.Controls.Add(this.cmbIncome, 4, 12);
            this.tableLayoutPanel4.Controls.Add(this.label39, 0, 13);
            this.tableLayoutPanel4.Controls.Add(this.txtPan, 1, 13);
            this.tableLayoutPanel4.Controls.Add(this.label40, 3, 13);
            this.tableLayoutPanel4.Controls.Add(this.txtAdhar, 4, 13);
            this.tableLayoutPanel4.Controls.Add(this.label44, 0, 14);
            this.tableLayoutPanel4.Controls.Add(this.txtNominee, 1, 14);
            this.tableLayoutPanel4.RowCount = 16;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // lblPatientNo
            // 
            this.lblPatientNo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPatientNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblPatientNo.Name = "lblPatientNo";
            this.lblPatientNo.Text = "Customer No";
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.ColumnCount = 3;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 28F));
            this.tableLayoutPanel5.Controls.Add(this.txtUcrNo, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.chkAuto, 1, 0);
            this.tableLayoutPanel5.Controls.Add(this.btnSearch, 2, 0);
            this.tableLayoutPanel5.RowCount = 1;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            // 
            // txtUcrNo
            // 
            this.txtUcrNo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtUcrNo.Tag = "0";
            this.txtUcrNo.Name = "txtUcrNo";
            this.txtUcrNo.TabIndex = 0;
            this.txtUcrNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPatientNo_KeyPress);
            this.txtUcrNo.Leave += new System.EventHandler(this.txtPatientNo_Leave);
            // 
            // chkAuto
            // 
            this.chkAuto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkAuto.Checked = true;
            this.chkAuto.Name = "chkAuto";
            this.chkAuto.TabIndex = 1;
            this.chkAuto.Text = "Auto";
            this.chkAuto.UseVisualStyleBackColor = true;
            // 
            // btnSearch
            // 
            this.btnSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.TabIndex = 2;
            this.btnSearch.Text = "&Search";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // label11
            // 
            this.label11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label11.Name = "label11";
            this.label11.Text = "Regn Date";
            // 
            // dtpRegDate
            // 
            this.dtpRegDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtpRegDate.Name = "dtpRegDate";
            this.dtpRegDate.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label2.Name = "label2";
            this.label2.Text = "Name";
            // 
            // txtName
            // 
            this.txtName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtName.Name = "txtName";
            this.txtName.TabIndex = 4;
            this.txtName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPatient_KeyPress);
            // 
            // label3
            // 
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label3.Name = "label3";
            this.label3.Text = "Guardian";
            // 
            // txtGuardian
            // 
            this.txtGuardian.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtGuardian.Name = "txtGuardian";
            this.txtGuardian.TabIndex = 5;
            this.txtGuardian.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtGuardian_KeyPress);
            this.txtGuardian.Leave += new System.EventHandler(this.txtGuardian_Leave);
            // 
            // label5
            // 
            this.label5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label5.Name = "label5";
            this.label5.Text = "Care of";
            // 
            // cmbCareOf
            // 
            this.cmbCareOf.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbCareOf.FormattingEnabled = true;
            this.cmbCareOf.Name = "cmbCareOf";
            this.cmbCareOf.TabIndex = 6;
            this.cmbCareOf.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbRelation_KeyPress);
            // 
            // label7
            // 
            this.label7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label7.Name = "label7";
            this.label7.Text = "Age (Y/M/D)";
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.ColumnCount = 3;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 34F));
            this.tableLayoutPanel6.Controls.Add(this.nudAgeYear, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.nudAgeMonth, 1, 0);
            this.tableLayoutPanel6.Controls.Add(this.nudAgeDays, 2, 0);
            this.tableLayoutPanel6.RowCount = 1;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel6.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            // 
            // nudAgeYear
            // 
            this.nudAgeYear.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nudAgeYear.Maximum = new decimal(new int[] { 150, 0, 0, 0 });
            this.nudAgeYear.Name = "nudAgeYear";
            this.nudAgeYear.TabIndex = 7;
            this.nudAgeYear.ValueChanged += new System.EventHandler(this.nudAgeYear_ValueChanged);
            this.nudAgeYear.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.nudAgeYear_KeyPress);
            this.nudAgeYear.Leave += new System.EventHandler(this.nudAgeYear_Leave);
            // 
            // nudAgeMonth
            // 
            this.nudAgeMonth.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nudAgeMonth.Maximum = new decimal(new int[] { 11, 0, 0, 0 });
            this.nudAgeMonth.Name = "nudAgeMonth";
            this.nudAgeMonth.TabIndex = 8;
            this.nudAgeMonth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.nudAgeMonth_KeyPress);
            // 
            // nudAgeDays
            // 
            this.nudAgeDays.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nudAgeDays.Maximum = new decimal(new int[] { 29, 0, 0, 0 });
            this.nudAgeDays.Name = "nudAgeDays";
            this.nudAgeDays.TabIndex = 9;
            this.nudAgeDays.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.nudAgeDays_KeyPress);
            // 
            // label22
            // 
            this.label22.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label22.Name = "label22";
            this.label22.Text = "Date of Birth";
            // 
            // dtpDOB
            // 
            this.dtpDOB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtpDOB.Name = "dtpDOB";
            this.dtpDOB.TabIndex = 10;
            this.dtpDOB.ValueChanged += new System.EventHandler(this.dtpDOB_ValueChanged);
            this.dtpDOB.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dtpDOB_KeyPress);
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label1.Name = "label1";
            this.label1.Text = "Sex";
            // 
            // optMale
            // 
            this.optMale.Dock = System.Windows.Forms.DockStyle.Fill;
            this.optMale.Name = "optMale";
            this.optMale.TabIndex = 11;
            this.optMale.Text = "Male";
            this.optMale.UseVisualStyleBackColor = true;
            // 
            // optFemale
            // 
            this.optFemale.Dock = System.Windows.Forms.DockStyle.Fill;
            this.optFemale.Name = "optFemale";
            this.optFemale.TabIndex = 12;
            this.optFemale.Text = "Female";
            this.optFemale.UseVisualStyleBackColor = true;
            // 
            // lblProof
            // 
            this.lblProof.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblProof.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblProof.Name = "lblProof";
            this.lblProof.Text = "ID Proof";
            // 
            // cmbProof
            // 
            this.cmbProof.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbProof.FormattingEnabled = true;
            this.cmbProof.Name = "cmbProof";
            this.cmbProof.TabIndex = 13;
            this.cmbProof.SelectedIndexChanged += new System.EventHandler(this.cmbProof_SelectedIndexChanged);
            // 
            // lnkIdProof
            // 
            this.lnkIdProof.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lnkIdProof.Name = "lnkIdProof";
            this.lnkIdProof.TabIndex = 14;
            this.lnkIdProof.Text = "New ID Proof";
            this.lnkIdProof.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // lblProofNo
            // 
            this.lblProofNo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblProofNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblProofNo.Name = "lblProofNo";
            this.lblProofNo.Text = "Number in ID";
            // 
            // txtProofNo
            // 
            this.txtProofNo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtProofNo.Name = "txtProofNo";
            this.txtProofNo.TabIndex = 15;
            // 
            // label43
            // 
            this.label43.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label43.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label43.Name = "label43";
            this.label43.Text = "Proof Expiry";
            // 
            // dtpExpiryDate
            // 
            this.dtpExpiryDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtpExpiryDate.Name = "dtpExpiryDate";
            this.dtpExpiryDate.TabIndex = 16;
            // 
            // lblJob
            // 
            this.lblJob.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblJob.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblJob.Name = "lblJob";
            this.lblJob.Text = "Job/Profession";
            // 
            // cmbJob
            // 
            this.cmbJob.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbJob.FormattingEnabled = true;
            this.cmbJob.Name = "cmbJob";
            this.cmbJob.TabIndex = 17;
            // 
            // lnkJob
            // 
            this.lnkJob.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lnkJob.Name = "lnkJob";
            this.lnkJob.TabIndex = 18;
            this.lnkJob.Text = "New Job";
            this.lnkJob.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // label23
            // 
            this.label23.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label23.Name = "label23";
            this.label23.Text = "Address";
            // 
            // txtAddress
            // 
            this.txtAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtAddress.Multiline = true;
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.TabIndex = 18;
            this.txtAddress.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAddress_KeyPress);
            // 
            // lblPlace
            // 
            this.lblPlace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPlace.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblPlace.Name = "lblPlace";
            this.lblPlace.Text = "Place";
            // 
            // cmbPlace
            // 
            this.cmbPlace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbPlace.FormattingEnabled = true;
            this.cmbPlace.Name = "cmbPlace";
            this.cmbPlace.TabIndex = 19;
            this.cmbPlace.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbPlace_KeyPress);
            // 
            // linkLabel2
            // 
            this.linkLabel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.linkLabel2.Name = "linkLabel2";
            this.linkLabel2.TabIndex = 20;
            this.linkLabel2.Text = "New Place";
            this.linkLabel2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel2_LinkClicked);
            // 
            // lblPostOffice
            // 
            this.lblPostOffice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPostOffice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblPostOffice.Name = "lblPostOffice";
            this.lblPostOffice.Text = "Post Office";
            // 
            // cmbPostOffice
            // 
            this.cmbPostOffice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbPostOffice.FormattingEnabled = true;
            this.cmbPostOffice.Name = "cmbPostOffice";
            this.cmbPostOffice.TabIndex = 21;
            // 
            // lblPob
            // 
            this.lblPob.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPob.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblPob.Name = "lblPob";
            this.lblPob.Text = "Place of Birth";
            // 
            // cmbPob
            // 
            this.cmbPob.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbPob.FormattingEnabled = true;
            this.cmbPob.Name = "cmbPob";
            this.cmbPob.TabIndex = 22;
            // 
            // lblCity
            // 
            this.lblCity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCity.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCity.Name = "lblCity";
            this.lblCity.Text = "City";
            // 
            // cmbCity
            // 
            this.cmbCity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbCity.FormattingEnabled = true;
            this.cmbCity.Name = "cmbCity";
            this.cmbCity.TabIndex = 23;
            this.cmbCity.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbCity_KeyPress);
            // 
            // lblState
            // 
            this.lblState.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblState.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblState.Name = "lblState";
            this.lblState.Text = "State";
            // 
            // cmbState
            // 
            this.cmbState.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbState.FormattingEnabled = true;
            this.cmbState.Name = "cmbState";
            this.cmbState.TabIndex = 24;
            this.cmbState.SelectedIndexChanged += new System.EventHandler(this.cmbState_SelectedIndexChanged);
            this.cmbState.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbState_KeyPress);
            // 
            // btnState
            // 
            this.btnState.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnState.Name = "btnState";
            this.btnState.TabIndex = 25;
            this.btnState.Text = "New";
            this.btnState.UseVisualStyleBackColor = true;
            this.btnState.Click += new System.EventHandler(this.btnState_Click);
            // 
            // label21
            // 
            this.label21.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label21.Name = "label21";
            this.label21.Text = "Nationality";
            // 
            // cmbNationality
            // 
            this.cmbNationality.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbNationality.FormattingEnabled = true;
            this.cmbNationality.Name = "cmbNationality";
            this.cmbNationality.TabIndex = 26;
            this.cmbNationality.SelectedIndexChanged += new System.EventHandler(this.cmbNationality_SelectedIndexChanged);
            this.cmbNationality.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbNationality_KeyPress);
            // 
            // lblPin
            // 
            this.lblPin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPin.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblPin.Name = "lblPin";
            this.lblPin.Text = "Pin";
            // 
            // txtPin
            // 
            this.txtPin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtPin.Name = "txtPin";
            this.txtPin.TabIndex = 27;
            this.txtPin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPin_KeyPress);
            // 
            // label10
            // 
            this.label10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label10.Name = "label10";
            this.label10.Text = "Phone No";
            // 
            // txtPhoneNo
            // 
            this.txtPhoneNo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtPhoneNo.Name = "txtPhoneNo";
            this.txtPhoneNo.TabIndex = 28;
            this.txtPhoneNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPhoneNo_KeyPress);
            // 
            // btnPhoneNo
            // 
            this.btnPhoneNo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPhoneNo.Name = "btnPhoneNo";
            this.btnPhoneNo.TabIndex = 29;
            this.btnPhoneNo.Text = "Search";
            this.btnPhoneNo.UseVisualStyleBackColor = true;
            // 
            // lblMobileNo
            // 
            this.lblMobileNo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMobileNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblMobileNo.Name = "lblMobileNo";
            this.lblMobileNo.Text = "Mobile No";
            // 
            // txtMobileNo
            // 
            this.txtMobileNo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtMobileNo.Name = "txtMobileNo";
            this.txtMobileNo.TabIndex = 30;
            this.txtMobileNo.TextChanged += new System.EventHandler(this.txtMobileNo_TextChanged);
            // 
            // btnMobile
            // 
            this.btnMobile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnMobile.Name = "btnMobile";
            this.btnMobile.TabIndex = 31;
            this.btnMobile.Text = "Search";
            this.btnMobile.UseVisualStyleBackColor = true;
            this.btnMobile.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // label6
            // 
            this.label6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label6.Name = "label6";
            this.label6.Text = "Remarks";
            // 
            // txtRemarks
            // 
            this.txtRemarks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtRemarks.Name = "txtRemarks";
            this.txtRemarks.TabIndex = 32;
            this.txtRemarks.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRemarks_KeyPress);
            // 
            // label26
            // 
            this.label26.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label26.Name = "label26";
            this.label26.Text = "Status";
            // 
            // cmbStatus
            // 
            this.cmbStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbStatus.FormattingEnabled = true;
            this.cmbStatus.Name = "cmbStatus";
            this.cmbStatus.TabIndex = 33;
            // 
            // label41
            // 
            this.label41.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label41.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label41.Name = "label41";
            this.label41.Text = "Marital Status";
            // 
            // cmbMarital
            // 
            this.cmbMarital.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbMarital.FormattingEnabled = true;
            this.cmbMarital.Name = "cmbMarital";
            this.cmbMarital.TabIndex = 34;
            // 
            // label42
            // 
            this.label42.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label42.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label42.Name = "label42";
            this.label42.Text = "Income";
            // 
            // cmbIncome
            // 
            this.cmbIncome.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbIncome.FormattingEnabled = true;
            this.cmbIncome.Name = "cmbIncome";
            this.cmbIncome.TabIndex = 35;
            // 
            // label39
            // 
            this.label39.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label39.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label39.Name = "label39";
            this.label39.Text = "PAN";
            // 
            // txtPan
            // 
            this.txtPan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtPan.Name = "txtPan";
            this.txtPan.TabIndex = 36;
            // 
            // label40
            // 
            this.label40.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label40.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label40.Name = "label40";
            this.label40.Text = "Aadhaar";
            // 
            // txtAdhar
            // 
            this.txtAdhar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtAdhar.Name = "txtAdhar";
            this.txtAdhar.TabIndex = 37;
            this.txtAdhar.TextChanged += new System.EventHandler(this.txtAdhar_TextChanged);
            // 
            // label44
            // 
            this.label44.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label44.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label44.Name = "label44";
            this.label44.Text = "Nominee";
            // 
            // txtNominee
            // 
            this.txtNominee.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtNominee.Name = "txtNominee";
            this.txtNominee.TabIndex = 38;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.tableLayoutPanel9);
            this.groupBox7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Text = "Photo";
            // 
            // tableLayoutPanel9
            // 
            this.tableLayoutPanel9.ColumnCount = 2;
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel9.Controls.Add(this.label8, 0, 0);
            this.tableLayoutPanel9.SetColumnSpan(this.label8, 2);
            this.tableLayoutPanel9.Controls.Add(this.picPhoto, 0, 1);
            this.tableLayoutPanel9.SetColumnSpan(this.picPhoto, 2);
            this.tableLayoutPanel9.Controls.Add(this.btnPhoto, 0, 2);
            this.tableLayoutPanel9.Controls.Add(this.chkPhotoRemove, 1, 2);
            this.tableLayoutPanel9.Controls.Add(this.label30, 0, 3);
            this.tableLayoutPanel9.SetColumnSpan(this.label30, 2);
            this.tableLayoutPanel9.Controls.Add(this.tabMiddle, 0, 4);
            this.tableLayoutPanel9.SetColumnSpan(this.tabMiddle, 2);
            this.tableLayoutPanel9.RowCount = 5;
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel9.Name = "tableLayoutPanel9";
            // 
            // label8
            // 
            this.label8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label8.Name = "label8";
            this.label8.Text = "Photo";
            // 
            // picPhoto
            // 
            this.picPhoto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picPhoto.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picPhoto.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picPhoto.Name = "picPhoto";
            // 
            // btnPhoto
            // 
            this.btnPhoto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPhoto.Name = "btnPhoto";
            this.btnPhoto.TabIndex = 39;
            this.btnPhoto.Text = "Photo...";
            this.btnPhoto.UseVisualStyleBackColor = true;
            this.btnPhoto.Click += new System.EventHandler(this.btnPhoto_Click);
            // 
            // chkPhotoRemove
            // 
            this.chkPhotoRemove.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkPhotoRemove.Name = "chkPhotoRemove";
            this.chkPhotoRemove.TabIndex = 40;
            this.chkPhotoRemove.Text = "Remove";
            this.chkPhotoRemove.UseVisualStyleBackColor = true;
            // 
            // label30
            // 
            this.label30.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label30.Name = "label30";
            this.label30.Text = "Shares";
            // 
            // tabMiddle
            // 
            this.tabMiddle.ColumnCount = 2;
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 45F));
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 55F));
            this.tabMiddle.Controls.Add(this.lblShares, 0, 0);
            this.tabMiddle.Controls.Add(this.txtShares, 1, 0);
            this.tabMiddle.Controls.Add(this.lblShareValue, 0, 1);
            this.tabMiddle.Controls.Add(this.txtShareValue, 1, 1);
            this.tabMiddle.Controls.Add(this.lblTotal, 0, 2);
            this.tabMiddle.Controls.Add(this.txtTotal, 1, 2);
            this.tabMiddle.RowCount = 3;
            this.tabMiddle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tabMiddle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tabMiddle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tabMiddle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMiddle.Name = "tabMiddle";
            // 
            // lblShares
            // 
            this.lblShares.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblShares.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblShares.Name = "lblShares";
            this.lblShares.Text = "Shares";
            // 
            // txtShares
            // 
            this.txtShares.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtShares.Name = "txtShares";
            this.txtShares.TabIndex = 41;
            this.txtShares.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtValue_KeyPress);
            this.txtShares.Leave += new System.EventHandler(this.txtShares_Leave);
            // 
            // lblShareValue
            // 
            this.lblShareValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblShareValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblShareValue.Name = "lblShareValue";
            this.lblShareValue.Text = "Share Value";
            // 
            // txtShareValue
            // 
            this.txtShareValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtShareValue.Name = "txtShareValue";
            this.txtShareValue.TabIndex = 42;
            this.txtShareValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtValue_KeyPress);
            this.txtShareValue.Leave += new System.EventHandler(this.txtShares_Leave);
            // 
            // lblTotal
            // 
            this.lblTotal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Text = "Total";
            // 
            // txtTotal
            // 
            this.txtTotal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtTotal.ReadOnly = true;
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.TabIndex = 43;
            // 
            // tableLayoutPanel10
            // 
            this.tableLayoutPanel10.ColumnCount = 12;
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6F));
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14F));
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6F));
            this.tableLayoutPanel10.Controls.Add(this.btnAdd, 0, 0);
            this.tableLayoutPanel10.Controls.Add(this.btnEdit, 1, 0);
            this.tableLayoutPanel10.Controls.Add(this.btnRemove, 2, 0);
            this.tableLayoutPanel10.Controls.Add(this.cmdClear, 3, 0);
            this.tableLayoutPanel10.Controls.Add(this.btnPdfPrint, 4, 0);
            this.tableLayoutPanel10.Controls.Add(this.btnHelp, 5, 0);
            this.tableLayoutPanel10.Controls.Add(this.btnClose, 6, 0);
            this.tableLayoutPanel10.Controls.Add(this.button1, 7, 0);
            this.tableLayoutPanel10.Controls.Add(this.chkPrint, 8, 0);
            this.tableLayoutPanel10.Controls.Add(this.label45, 9, 0);
            this.tableLayoutPanel10.Controls.Add(this.linkLabel1, 10, 0);
            this.tableLayoutPanel10.Controls.Add(this.lblClose, 11, 0);
            this.tableLayoutPanel10.RowCount = 1;
            this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel10.Name = "tableLayoutPanel10";
            // 
            // btnAdd
            // 
            this.btnAdd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.TabIndex = 44;
            this.btnAdd.Text = "&Add";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.TabIndex = 45;
            this.btnEdit.Text = "&Edit";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.TabIndex = 46;
            this.btnRemove.Text = "&Remove";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // cmdClear
            // 
            this.cmdClear.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmdClear.Name = "cmdClear";
            this.cmdClear.TabIndex = 47;
            this.cmdClear.Text = "&Clear";
            this.cmdClear.UseVisualStyleBackColor = true;
            this.cmdClear.Click += new System.EventHandler(this.cmdClear_Click);
            // 
            // btnPdfPrint
            // 
            this.btnPdfPrint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPdfPrint.Name = "btnPdfPrint";
            this.btnPdfPrint.TabIndex = 48;
            this.btnPdfPrint.Text = "KYC &Pdf";
            this.btnPdfPrint.UseVisualStyleBackColor = true;
            this.btnPdfPrint.Click += new System.EventHandler(this.btnPdfPrint_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.TabIndex = 49;
            this.btnHelp.Text = "&Help";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // btnClose
            // 
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnClose.Name = "btnClose";
            this.btnClose.TabIndex = 50;
            this.btnClose.Text = "Cl&ose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // button1
            // 
            this.button1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button1.Name = "button1";
            this.button1.TabIndex = 51;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // chkPrint
            // 
            this.chkPrint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkPrint.Name = "chkPrint";
            this.chkPrint.TabIndex = 52;
            this.chkPrint.Text = "Print";
            this.chkPrint.UseVisualStyleBackColor = true;
            // 
            // label45
            // 
            this.label45.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label45.Name = "label45";
            this.label45.Text = "Settings";
            // 
            // linkLabel1
            // 
            this.linkLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.TabIndex = 53;
            this.linkLabel1.Text = "Registration Settings";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked_1);
            // 
            // lblClose
            // 
            this.lblClose.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblClose.Name = "lblClose";
            // 
            // lblBookingMsg
            // 
            this.lblBookingMsg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBookingMsg.Name = "lblBookingMsg";
            // 
            // lblMessage
            // 
            this.lblMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMessage.Name = "lblMessage";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.tabMain2);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Text = "Customer List";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tabMain2
            // 
            this.tabMain2.ColumnCount = 1;
            this.tabMain2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tabMain2.Controls.Add(this.groupBox8, 0, 0);
            this.tabMain2.Controls.Add(this.g2, 0, 1);
            this.tabMain2.RowCount = 2;
            this.tabMain2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 84F));
            this.tabMain2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tabMain2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain2.Name = "tabMain2";
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.label25);
            this.groupBox8.Controls.Add(this.dtpFromDate);
            this.groupBox8.Controls.Add(this.label27);
            this.groupBox8.Controls.Add(this.dtpToDate);
            this.groupBox8.Controls.Add(this.label28);
            this.groupBox8.Controls.Add(this.txtName2);
            this.groupBox8.Controls.Add(this.label18);
            this.groupBox8.Controls.Add(this.cmbStatus2);
            this.groupBox8.Controls.Add(this.label20);
            this.groupBox8.Controls.Add(this.cmbState2);
            this.groupBox8.Controls.Add(this.label13);
            this.groupBox8.Controls.Add(this.cmbCity2);
            this.groupBox8.Controls.Add(this.label14);
            this.groupBox8.Controls.Add(this.cmbPostOffice2);
            this.groupBox8.Controls.Add(this.btnSearch2);
            this.groupBox8.Controls.Add(this.btnHelp1);
            this.groupBox8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Text = "Search";
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(8, 22);
            this.label25.Size = new System.Drawing.Size(80, 21);
            this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label25.Name = "label25";
            this.label25.Text = "From Date";
            // 
            // dtpFromDate
            // 
            this.dtpFromDate.Location = new System.Drawing.Point(92, 22);
            this.dtpFromDate.Size = new System.Drawing.Size(150, 21);
            this.dtpFromDate.Name = "dtpFromDate";
            this.dtpFromDate.TabIndex = 54;
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(252, 22);
            this.label27.Size = new System.Drawing.Size(80, 21);
            this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label27.Name = "label27";
            this.label27.Text = "To Date";
            // 
            // dtpToDate
            // 
            this.dtpToDate.Location = new System.Drawing.Point(336, 22);
            this.dtpToDate.Size = new System.Drawing.Size(150, 21);
            this.dtpToDate.Name = "dtpToDate";
            this.dtpToDate.TabIndex = 55;
            // 
            // label28
            // 
            this.label28.Location = new System.Drawing.Point(496, 22);
            this.label28.Size = new System.Drawing.Size(80, 21);
            this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label28.Name = "label28";
            this.label28.Text = "Name";
            // 
            // txtName2
            // 
            this.txtName2.Location = new System.Drawing.Point(580, 22);
            this.txtName2.Size = new System.Drawing.Size(150, 21);
            this.txtName2.Name = "txtName2";
            this.txtName2.TabIndex = 56;
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(740, 22);
            this.label18.Size = new System.Drawing.Size(80, 21);
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label18.Name = "label18";
            this.label18.Text = "Status";
            // 
            // cmbStatus2
            // 
            this.cmbStatus2.Location = new System.Drawing.Point(824, 22);
            this.cmbStatus2.Size = new System.Drawing.Size(150, 21);
            this.cmbStatus2.FormattingEnabled = true;
            this.cmbStatus2.Name = "cmbStatus2";
            this.cmbStatus2.TabIndex = 57;
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(8, 50);
            this.label20.Size = new System.Drawing.Size(80, 21);
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label20.Name = "label20";
            this.label20.Text = "State";
            // 
            // cmbState2
            // 
            this.cmbState2.Location = new System.Drawing.Point(92, 50);
            this.cmbState2.Size = new System.Drawing.Size(150, 21);
            this.cmbState2.FormattingEnabled = true;
            this.cmbState2.Name = "cmbState2";
            this.cmbState2.TabIndex = 58;
            this.cmbState2.SelectedIndexChanged += new System.EventHandler(this.cmbState2_SelectedIndexChanged);
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(252, 50);
            this.label13.Size = new System.Drawing.Size(80, 21);
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label13.Name = "label13";
            this.label13.Text = "City";
            // 
            // cmbCity2
            // 
            this.cmbCity2.Location = new System.Drawing.Point(336, 50);
            this.cmbCity2.Size = new System.Drawing.Size(150, 21);
            this.cmbCity2.FormattingEnabled = true;
            this.cmbCity2.Name = "cmbCity2";
            this.cmbCity2.TabIndex = 59;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(496, 50);
            this.label14.Size = new System.Drawing.Size(80, 21);
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label14.Name = "label14";
            this.label14.Text = "Post Office";
            // 
            // cmbPostOffice2
            // 
            this.cmbPostOffice2.Location = new System.Drawing.Point(580, 50);
            this.cmbPostOffice2.Size = new System.Drawing.Size(150, 21);
            this.cmbPostOffice2.FormattingEnabled = true;
            this.cmbPostOffice2.Name = "cmbPostOffice2";
            this.cmbPostOffice2.TabIndex = 60;
            // 
            // btnSearch2
            // 
            this.btnSearch2.Location = new System.Drawing.Point(740, 48);
            this.btnSearch2.Size = new System.Drawing.Size(90, 25);
            this.btnSearch2.Name = "btnSearch2";
            this.btnSearch2.TabIndex = 61;
            this.btnSearch2.Text = "&Search";
            this.btnSearch2.UseVisualStyleBackColor = true;
            this.btnSearch2.Click += new System.EventHandler(this.btnSearch2_Click);
            // 
            // btnHelp1
            // 
            this.btnHelp1.Location = new System.Drawing.Point(836, 48);
            this.btnHelp1.Size = new System.Drawing.Size(90, 25);
            this.btnHelp1.Name = "btnHelp1";
            this.btnHelp1.TabIndex = 62;
            this.btnHelp1.Text = "Help";
            this.btnHelp1.UseVisualStyleBackColor = true;
            this.btnHelp1.Click += new System.EventHandler(this.btnHelp1_Click);
            // 
            // g2
            // 
            this.g2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.g2.ReadOnly = true;
            this.g2.Name = "g2";
            this.g2.TabIndex = 63;
            this.g2.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.g2_CellClick);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.tabMain3);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Text = "Group";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // tabMain3
            // 
            this.tabMain3.ColumnCount = 1;
            this.tabMain3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tabMain3.Controls.Add(this.groupBox1, 0, 0);
            this.tabMain3.Controls.Add(this.g3, 0, 1);
            this.tabMain3.RowCount = 2;
            this.tabMain3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tabMain3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tabMain3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain3.Name = "tabMain3";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tableLayoutPanel2);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Text = "Group Details";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 6;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 32F));
            this.tableLayoutPanel2.Controls.Add(this.label15, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.txtUcrNo3, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.chkAuto3, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnSearch3, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.label16, 4, 0);
            this.tableLayoutPanel2.Controls.Add(this.dtpRegDate3, 5, 0);
            this.tableLayoutPanel2.Controls.Add(this.label4, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.txtAddress3, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.label19, 2, 1);
            this.tableLayoutPanel2.Controls.Add(this.txtRemarks3, 3, 1);
            this.tableLayoutPanel2.Controls.Add(this.label31, 4, 1);
            this.tableLayoutPanel2.Controls.Add(this.cmbStatus3, 5, 1);
            this.tableLayoutPanel2.Controls.Add(this.lblDetails3, 0, 2);
            this.tableLayoutPanel2.SetColumnSpan(this.lblDetails3, 6);
            this.tableLayoutPanel2.Controls.Add(this.btnAdd3, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.btnEdit3, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.btnRemove3, 2, 3);
            this.tableLayoutPanel2.Controls.Add(this.btnClear3, 3, 3);
            this.tableLayoutPanel2.Controls.Add(this.button2, 4, 3);
            this.tableLayoutPanel2.RowCount = 4;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // label15
            // 
            this.label15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label15.Name = "label15";
            this.label15.Text = "Group No";
            // 
            // txtUcrNo3
            // 
            this.txtUcrNo3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtUcrNo3.Tag = "0";
            this.txtUcrNo3.Name = "txtUcrNo3";
            this.txtUcrNo3.TabIndex = 64;
            // 
            // chkAuto3
            // 
            this.chkAuto3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkAuto3.Checked = true;
            this.chkAuto3.Name = "chkAuto3";
            this.chkAuto3.TabIndex = 65;
            this.chkAuto3.Text = "Auto";
            this.chkAuto3.UseVisualStyleBackColor = true;
            // 
            // btnSearch3
            // 
            this.btnSearch3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSearch3.Name = "btnSearch3";
            this.btnSearch3.TabIndex = 66;
            this.btnSearch3.Text = "Search";
            this.btnSearch3.UseVisualStyleBackColor = true;
            this.btnSearch3.Click += new System.EventHandler(this.btnSearch3_Click);
            // 
            // label16
            // 
            this.label16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label16.Name = "label16";
            this.label16.Text = "Regn Date";
            // 
            // dtpRegDate3
            // 
            this.dtpRegDate3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtpRegDate3.Name = "dtpRegDate3";
            this.dtpRegDate3.TabIndex = 67;
            // 
            // label4
            // 
            this.label4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label4.Name = "label4";
            this.label4.Text = "Address";
            // 
            // txtAddress3
            // 
            this.txtAddress3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtAddress3.Multiline = true;
            this.txtAddress3.Name = "txtAddress3";
            this.txtAddress3.TabIndex = 68;
            // 
            // label19
            // 
            this.label19.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label19.Name = "label19";
            this.label19.Text = "Remarks";
            // 
            // txtRemarks3
            // 
            this.txtRemarks3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtRemarks3.Name = "txtRemarks3";
            this.txtRemarks3.TabIndex = 69;
            // 
            // label31
            // 
            this.label31.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label31.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label31.Name = "label31";
            this.label31.Text = "Status";
            // 
            // cmbStatus3
            // 
            this.cmbStatus3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbStatus3.FormattingEnabled = true;
            this.cmbStatus3.Name = "cmbStatus3";
            this.cmbStatus3.TabIndex = 70;
            // 
            // lblDetails3
            // 
            this.lblDetails3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDetails3.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.lblDetails3.Name = "lblDetails3";
            // 
            // btnAdd3
            // 
            this.btnAdd3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAdd3.Name = "btnAdd3";
            this.btnAdd3.TabIndex = 71;
            this.btnAdd3.Text = "&Add";
            this.btnAdd3.UseVisualStyleBackColor = true;
            this.btnAdd3.Click += new System.EventHandler(this.btnOk3_Click);
            // 
            // btnEdit3
            // 
            this.btnEdit3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnEdit3.Enabled = false;
            this.btnEdit3.Name = "btnEdit3";
            this.btnEdit3.TabIndex = 72;
            this.btnEdit3.Text = "&Edit";
            this.btnEdit3.UseVisualStyleBackColor = true;
            this.btnEdit3.Click += new System.EventHandler(this.btnOk3_Click);
            // 
            // btnRemove3
            // 
            this.btnRemove3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRemove3.Enabled = false;
            this.btnRemove3.Name = "btnRemove3";
            this.btnRemove3.TabIndex = 73;
            this.btnRemove3.Text = "&Remove";
            this.btnRemove3.UseVisualStyleBackColor = true;
            // 
            // btnClear3
            // 
            this.btnClear3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnClear3.Name = "btnClear3";
            this.btnClear3.TabIndex = 74;
            this.btnClear3.Text = "&Clear";
            this.btnClear3.UseVisualStyleBackColor = true;
            this.btnClear3.Click += new System.EventHandler(this.btnClear3_Click);
            // 
            // button2
            // 
            this.button2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button2.Name = "button2";
            this.button2.TabIndex = 75;
            this.button2.Text = "button2";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // g3
            // 
            this.g3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.g3.Name = "g3";
            this.g3.TabIndex = 76;
            this.g3.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.g3_EditingControlShowing);
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.tabMain4);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Text = "Group List";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // tabMain4
            // 
            this.tabMain4.ColumnCount = 1;
            this.tabMain4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tabMain4.Controls.Add(this.tableLayoutPanel1, 0, 0);
            this.tabMain4.Controls.Add(this.g4, 0, 1);
            this.tabMain4.Controls.Add(this.g42, 0, 2);
            this.tabMain4.RowCount = 3;
            this.tabMain4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 62F));
            this.tabMain4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 55F));
            this.tabMain4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 45F));
            this.tabMain4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain4.Name = "tabMain4";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 10;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel1.Controls.Add(this.label9, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtName4, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label12, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.dtpFromDate4, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.label17, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.dtpToDate4, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.label34, 6, 0);
            this.tableLayoutPanel1.Controls.Add(this.cmbUcrNo4, 7, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnSearch4, 8, 0);
            this.tableLayoutPanel1.Controls.Add(this.button4, 9, 0);
            this.tableLayoutPanel1.Controls.Add(this.label29, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.cmbStatus4, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label32, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.cmbState4, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.label33, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.cmbCity4, 5, 1);
            this.tableLayoutPanel1.Controls.Add(this.label35, 6, 1);
            this.tableLayoutPanel1.Controls.Add(this.cmbPostOffice4, 7, 1);
            this.tableLayoutPanel1.Controls.Add(this.button5, 8, 1);
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // label9
            // 
            this.label9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label9.Name = "label9";
            this.label9.Text = "Name";
            // 
            // txtName4
            // 
            this.txtName4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtName4.Name = "txtName4";
            this.txtName4.TabIndex = 77;
            // 
            // label12
            // 
            this.label12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label12.Name = "label12";
            this.label12.Text = "From Date";
            // 
            // dtpFromDate4
            // 
            this.dtpFromDate4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtpFromDate4.Name = "dtpFromDate4";
            this.dtpFromDate4.TabIndex = 78;
            // 
            // label17
            // 
            this.label17.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label17.Name = "label17";
            this.label17.Text = "To Date";
            // 
            // dtpToDate4
            // 
            this.dtpToDate4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtpToDate4.Name = "dtpToDate4";
            this.dtpToDate4.TabIndex = 79;
            // 
            // label34
            // 
            this.label34.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label34.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label34.Name = "label34";
            this.label34.Text = "Member Cust No";
            // 
            // cmbUcrNo4
            // 
            this.cmbUcrNo4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbUcrNo4.FormattingEnabled = true;
            this.cmbUcrNo4.Name = "cmbUcrNo4";
            this.cmbUcrNo4.TabIndex = 80;
            // 
            // btnSearch4
            // 
            this.btnSearch4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSearch4.Name = "btnSearch4";
            this.btnSearch4.TabIndex = 81;
            this.btnSearch4.Text = "&Search";
            this.btnSearch4.UseVisualStyleBackColor = true;
            this.btnSearch4.Click += new System.EventHandler(this.btnSearch4_Click);
            // 
            // button4
            // 
            this.button4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button4.Name = "button4";
            this.button4.TabIndex = 82;
            this.button4.Text = "button4";
            this.button4.UseVisualStyleBackColor = true;
            // 
            // label29
            // 
            this.label29.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label29.Name = "label29";
            this.label29.Text = "Status";
            // 
            // cmbStatus4
            // 
            this.cmbStatus4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbStatus4.FormattingEnabled = true;
            this.cmbStatus4.Name = "cmbStatus4";
            this.cmbStatus4.TabIndex = 83;
            // 
            // label32
            // 
            this.label32.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label32.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label32.Name = "label32";
            this.label32.Text = "State";
            // 
            // cmbState4
            // 
            this.cmbState4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbState4.FormattingEnabled = true;
            this.cmbState4.Name = "cmbState4";
            this.cmbState4.TabIndex = 84;
            // 
            // label33
            // 
            this.label33.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label33.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label33.Name = "label33";
            this.label33.Text = "City";
            // 
            // cmbCity4
            // 
            this.cmbCity4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbCity4.FormattingEnabled = true;
            this.cmbCity4.Name = "cmbCity4";
            this.cmbCity4.TabIndex = 85;
            // 
            // label35
            // 
            this.label35.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label35.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label35.Name = "label35";
            this.label35.Text = "Post Office";
            // 
            // cmbPostOffice4
            // 
            this.cmbPostOffice4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbPostOffice4.FormattingEnabled = true;
            this.cmbPostOffice4.Name = "cmbPostOffice4";
            this.cmbPostOffice4.TabIndex = 86;
            // 
            // button5
            // 
            this.button5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button5.Name = "button5";
            this.button5.TabIndex = 87;
            this.button5.Text = "button5";
            this.button5.UseVisualStyleBackColor = true;
            // 
            // g4
            // 
            this.g4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.g4.ReadOnly = true;
            this.g4.Name = "g4";
            this.g4.TabIndex = 88;
            this.g4.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.g4_CellClick);
            // 
            // g42
            // 
            this.g42.Dock = System.Windows.Forms.DockStyle.Fill;
            this.g42.ReadOnly = true;
            this.g42.Name = "g42";
            this.g42.TabIndex = 89;
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.tabMain5);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Text = "Photo (Webcam)";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // tabMain5
            // 
            this.tabMain5.ColumnCount = 5;
            this.tabMain5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tabMain5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tabMain5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tabMain5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tabMain5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tabMain5.Controls.Add(this.imgVideo, 0, 0);
            this.tabMain5.SetColumnSpan(this.imgVideo, 2);
            this.tabMain5.Controls.Add(this.lblHelp5, 2, 0);
            this.tabMain5.SetColumnSpan(this.lblHelp5, 3);
            this.tabMain5.Controls.Add(this.btnStart5, 0, 1);
            this.tabMain5.Controls.Add(this.btnStop5, 1, 1);
            this.tabMain5.Controls.Add(this.bntCapture5, 2, 1);
            this.tabMain5.Controls.Add(this.btnContinue5, 3, 1);
            this.tabMain5.Controls.Add(this.bntClear5, 4, 1);
            this.tabMain5.Controls.Add(this.imgCapture, 0, 2);
            this.tabMain5.Controls.Add(this.imgCapture2, 1, 2);
            this.tabMain5.Controls.Add(this.imgCapture3, 2, 2);
            this.tabMain5.Controls.Add(this.imgCapture4, 3, 2);
            this.tabMain5.RowCount = 3;
            this.tabMain5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tabMain5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tabMain5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tabMain5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain5.Name = "tabMain5";
            // 
            // imgVideo
            // 
            this.imgVideo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imgVideo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.imgVideo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.imgVideo.Name = "imgVideo";
            this.imgVideo.Click += new System.EventHandler(this.imgCapture_Click);
            // 
            // lblHelp5
            // 
            this.lblHelp5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHelp5.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.lblHelp5.Name = "lblHelp5";
            // 
            // btnStart5
            // 
            this.btnStart5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnStart5.Name = "btnStart5";
            this.btnStart5.TabIndex = 90;
            this.btnStart5.Text = "1. Start";
            this.btnStart5.UseVisualStyleBackColor = true;
            this.btnStart5.Click += new System.EventHandler(this.btnStart5_Click);
            // 
            // btnStop5
            // 
            this.btnStop5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnStop5.Name = "btnStop5";
            this.btnStop5.TabIndex = 91;
            this.btnStop5.Text = "2. Stop";
            this.btnStop5.UseVisualStyleBackColor = true;
            this.btnStop5.Click += new System.EventHandler(this.btnStop5_Click);
            // 
            // bntCapture5
            // 
            this.bntCapture5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bntCapture5.Name = "bntCapture5";
            this.bntCapture5.TabIndex = 92;
            this.bntCapture5.Text = "3. Capture";
            this.bntCapture5.UseVisualStyleBackColor = true;
            this.bntCapture5.Click += new System.EventHandler(this.bntCapture5_Click);
            // 
            // btnContinue5
            // 
            this.btnContinue5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnContinue5.Name = "btnContinue5";
            this.btnContinue5.TabIndex = 93;
            this.btnContinue5.Text = "Continue";
            this.btnContinue5.UseVisualStyleBackColor = true;
            this.btnContinue5.Click += new System.EventHandler(this.btnContinue5_Click);
            // 
            // bntClear5
            // 
            this.bntClear5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bntClear5.Name = "bntClear5";
            this.bntClear5.TabIndex = 94;
            this.bntClear5.Text = "Clear";
            this.bntClear5.UseVisualStyleBackColor = true;
            this.bntClear5.Click += new System.EventHandler(this.bntClear5_Click);
            // 
            // imgCapture
            // 
            this.imgCapture.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imgCapture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.imgCapture.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.imgCapture.Name = "imgCapture";
            this.imgCapture.Click += new System.EventHandler(this.imgCapture_Click);
            // 
            // imgCapture2
            // 
            this.imgCapture2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imgCapture2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.imgCapture2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.imgCapture2.Name = "imgCapture2";
            this.imgCapture2.Click += new System.EventHandler(this.imgCapture_Click);
            // 
            // imgCapture3
            // 
            this.imgCapture3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imgCapture3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.imgCapture3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.imgCapture3.Name = "imgCapture3";
            this.imgCapture3.Click += new System.EventHandler(this.imgCapture_Click);
            // 
            // imgCapture4
            // 
            this.imgCapture4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imgCapture4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.imgCapture4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.imgCapture4.Name = "imgCapture4";
            this.imgCapture4.Click += new System.EventHandler(this.imgCapture_Click);
            // 
            // opnPhotoFile
            // 
            this.opnPhotoFile.FileName = "";
            // 
            // winPrintBill
            // 
            // 
            // printPreviewDialog1
            // 
            this.printPreviewDialog1.Document = this.winPrintBill;
            // 
            // CustomerRegistration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1040, 640);
            this.Controls.Add(this.tabControl1);
            this.KeyPreview = true;
            this.Name = "CustomerRegistration";
            this.Text = "CUSTOMER REGISTRATION";
            this.Load += new System.EventHandler(this.frmPatientRegister_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CustomerRegistration_KeyDown);
            this.Activated += new System.EventHandler(this.CustomerRegistration_Activated);
            ((System.ComponentModel.ISupportInitialize)(this.nudAgeYear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAgeMonth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAgeDays)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.g2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.g3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.g4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.g42)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPhoto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgVideo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgCapture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgCapture2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgCapture3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgCapture4)).EndInit();
            this.tabMain5.ResumeLayout(false);
            this.tabMain5.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tabMain4.ResumeLayout(false);
            this.tabMain4.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabMain3.ResumeLayout(false);
            this.tabMain3.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.tabMain2.ResumeLayout(false);
            this.tabMain2.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tableLayoutPanel10.ResumeLayout(false);
            this.tableLayoutPanel10.PerformLayout();
            this.tabMiddle.ResumeLayout(false);
            this.tabMiddle.PerformLayout();
            this.tableLayoutPanel9.ResumeLayout(false);
            this.tableLayoutPanel9.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.tabMain.ResumeLayout(false);
            this.tabMain.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
