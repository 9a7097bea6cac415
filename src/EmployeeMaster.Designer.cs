namespace ValsaTor
{
    partial class EmployeeMaster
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
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.gpb1 = new System.Windows.Forms.GroupBox();
            this.lblEmpNo = new System.Windows.Forms.Label();
            this.txtEmpNo = new System.Windows.Forms.TextBox();
            this.chkAuto = new System.Windows.Forms.CheckBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.btnSearchDependent = new System.Windows.Forms.Button();
            this.label73 = new System.Windows.Forms.Label();
            this.lblFName = new System.Windows.Forms.Label();
            this.txtEmployee = new System.Windows.Forms.TextBox();
            this.lblMiddleName = new System.Windows.Forms.Label();
            this.txtMiddleName = new System.Windows.Forms.TextBox();
            this.lblLastName = new System.Windows.Forms.Label();
            this.txtLastName = new System.Windows.Forms.TextBox();
            this.lblAge = new System.Windows.Forms.Label();
            this.txtAge = new System.Windows.Forms.TextBox();
            this.lblDob = new System.Windows.Forms.Label();
            this.dtpDob = new DateTimePicker();
            this.lblGender = new System.Windows.Forms.Label();
            this.gpbGender = new System.Windows.Forms.GroupBox();
            this.optMale = new System.Windows.Forms.RadioButton();
            this.optFemale = new System.Windows.Forms.RadioButton();
            this.chkTemporary = new System.Windows.Forms.CheckBox();
            this.lblSlNo = new System.Windows.Forms.Label();
            this.txtSlNo = new System.Windows.Forms.TextBox();
            this.lblRef = new System.Windows.Forms.Label();
            this.txtChildEmpNo = new System.Windows.Forms.TextBox();
            this.chkAutoChild = new System.Windows.Forms.CheckBox();
            this.lblMgStatus = new System.Windows.Forms.Label();
            this.cmbMgStatus = new System.Windows.Forms.ComboBox();
            this.lblReligion = new System.Windows.Forms.Label();
            this.cmbReligion = new System.Windows.Forms.ComboBox();
            this.lblPob = new System.Windows.Forms.Label();
            this.cmbPob = new System.Windows.Forms.ComboBox();
            this.lblQualification = new System.Windows.Forms.Label();
            this.cmbQualification = new System.Windows.Forms.ComboBox();
            this.lblCitizen = new System.Windows.Forms.Label();
            this.cmbCitizen = new System.Windows.Forms.ComboBox();
            this.lblExperience = new System.Windows.Forms.Label();
            this.cmbExperience = new System.Windows.Forms.ComboBox();
            this.lblNationality = new System.Windows.Forms.Label();
            this.cmbNationality = new System.Windows.Forms.ComboBox();
            this.lblRelation = new System.Windows.Forms.Label();
            this.cmbRelation = new System.Windows.Forms.ComboBox();
            this.lblCivilStatus = new System.Windows.Forms.Label();
            this.cmbCivilStatus = new System.Windows.Forms.ComboBox();
            this.lblDependents = new System.Windows.Forms.Label();
            this.txtDependents = new System.Windows.Forms.TextBox();
            this.lblHelp3 = new System.Windows.Forms.Label();
            this.lblRemarks = new System.Windows.Forms.Label();
            this.txtRemarks = new System.Windows.Forms.TextBox();
            this.btnCv = new System.Windows.Forms.Button();
            this.txtCvFile = new System.Windows.Forms.TextBox();
            this.lblHelp1 = new System.Windows.Forms.Label();
            this.picPhoto = new System.Windows.Forms.PictureBox();
            this.btnPhoto = new System.Windows.Forms.Button();
            this.chkPhotoRemove = new System.Windows.Forms.CheckBox();
            this.gpbDesignation = new System.Windows.Forms.GroupBox();
            this.lblDesignation = new System.Windows.Forms.Label();
            this.cmbDesignation = new System.Windows.Forms.ComboBox();
            this.lblDepartment = new System.Windows.Forms.Label();
            this.cmbDepartment = new System.Windows.Forms.ComboBox();
            this.lblSpecialisation = new System.Windows.Forms.Label();
            this.cmbSpecialisation = new System.Windows.Forms.ComboBox();
            this.gpbExpiry = new System.Windows.Forms.GroupBox();
            this.lblPassportNo = new System.Windows.Forms.Label();
            this.txtPassportNo = new System.Windows.Forms.TextBox();
            this.lblPpExpiry = new System.Windows.Forms.Label();
            this.dtpPpExpiry = new DateTimePicker();
            this.lblVisaNo = new System.Windows.Forms.Label();
            this.txtVisaNo = new System.Windows.Forms.TextBox();
            this.lblVisaExpiry = new System.Windows.Forms.Label();
            this.dtpVisaExpiry = new DateTimePicker();
            this.lblIqamaNo = new System.Windows.Forms.Label();
            this.txtIqamaNo = new System.Windows.Forms.TextBox();
            this.lblIqExpiry = new System.Windows.Forms.Label();
            this.dtpIqExpiry = new DateTimePicker();
            this.lblInsuranceNo = new System.Windows.Forms.Label();
            this.txtInsuranceNo = new System.Windows.Forms.TextBox();
            this.lblInsExpiry = new System.Windows.Forms.Label();
            this.dtpInsExpiry = new DateTimePicker();
            this.g1 = new System.Windows.Forms.DataGridView();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.cmdClear = new System.Windows.Forms.Button();
            this.btnMasters = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.lblName = new System.Windows.Forms.Label();
            this.lblHelp = new System.Windows.Forms.Label();
            this.grp2 = new System.Windows.Forms.GroupBox();
            this.gpbAddress1 = new System.Windows.Forms.GroupBox();
            this.gpbAddress = new System.Windows.Forms.GroupBox();
            this.lblAddress1 = new System.Windows.Forms.Label();
            this.txtAddress1 = new System.Windows.Forms.TextBox();
            this.lblPhone1 = new System.Windows.Forms.Label();
            this.txtPhone1 = new System.Windows.Forms.TextBox();
            this.lblMobile1 = new System.Windows.Forms.Label();
            this.txtMobile1 = new System.Windows.Forms.TextBox();
            this.lblEmail = new System.Windows.Forms.Label();
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.lblContactPerson1 = new System.Windows.Forms.Label();
            this.txtContactPerson1 = new System.Windows.Forms.TextBox();
            this.lblRelation1 = new System.Windows.Forms.Label();
            this.cmbRelation1 = new System.Windows.Forms.ComboBox();
            this.lblContactPhone1 = new System.Windows.Forms.Label();
            this.txtContactPhone1 = new System.Windows.Forms.TextBox();
            this.lblContactMobile1 = new System.Windows.Forms.Label();
            this.txtContactMobile1 = new System.Windows.Forms.TextBox();
            this.lblAddress2 = new System.Windows.Forms.Label();
            this.txtAddress2 = new System.Windows.Forms.TextBox();
            this.lblPhone2 = new System.Windows.Forms.Label();
            this.txtPhone2 = new System.Windows.Forms.TextBox();
            this.lblMobile2 = new System.Windows.Forms.Label();
            this.txtMobile2 = new System.Windows.Forms.TextBox();
            this.lblContactPerson2 = new System.Windows.Forms.Label();
            this.txtContactPerson2 = new System.Windows.Forms.TextBox();
            this.lblRelation2 = new System.Windows.Forms.Label();
            this.cmbRelation2 = new System.Windows.Forms.ComboBox();
            this.lblContactPhone2 = new System.Windows.Forms.Label();
            this.txtContactPhone2 = new System.Windows.Forms.TextBox();
            this.lblContactMobile2 = new System.Windows.Forms.Label();
            this.txtContactMobile2 = new System.Windows.Forms.TextBox();
            this.btnAddressAdd = new System.Windows.Forms.Button();
            this.btnAddressEdit = new System.Windows.Forms.Button();
            this.btnAddressRemove = new System.Windows.Forms.Button();
            this.btnClear2 = new System.Windows.Forms.Button();
            this.btnClose2 = new System.Windows.Forms.Button();
            this.grp3 = new System.Windows.Forms.GroupBox();
            this.lblLevel = new System.Windows.Forms.Label();
            this.lblDegreeHead = new System.Windows.Forms.Label();
            this.lblSpecialisationHead = new System.Windows.Forms.Label();
            this.lblUniversityHead = new System.Windows.Forms.Label();
            this.lblYearHead = new System.Windows.Forms.Label();
            this.lblCertFileHead = new System.Windows.Forms.Label();
            this.lblDoctorate = new System.Windows.Forms.Label();
            this.cmbDegree1 = new System.Windows.Forms.ComboBox();
            this.cmbSpecialisation1 = new System.Windows.Forms.ComboBox();
            this.cmbUniversity1 = new System.Windows.Forms.ComboBox();
            this.cmbYear1 = new System.Windows.Forms.ComboBox();
            this.txtCvFile1 = new System.Windows.Forms.TextBox();
            this.lblMasters = new System.Windows.Forms.Label();
            this.cmbDegree2 = new System.Windows.Forms.ComboBox();
            this.cmbSpecialisation2 = new System.Windows.Forms.ComboBox();
            this.cmbUniversity2 = new System.Windows.Forms.ComboBox();
            this.cmbYear2 = new System.Windows.Forms.ComboBox();
            this.txtCvFile2 = new System.Windows.Forms.TextBox();
            this.lblBachelors = new System.Windows.Forms.Label();
            this.cmbDegree3 = new System.Windows.Forms.ComboBox();
            this.cmbSpecialisation3 = new System.Windows.Forms.ComboBox();
            this.cmbUniversity3 = new System.Windows.Forms.ComboBox();
            this.cmbYear3 = new System.Windows.Forms.ComboBox();
            this.txtCvFile3 = new System.Windows.Forms.TextBox();
            this.lblDiploma = new System.Windows.Forms.Label();
            this.cmbDegree4 = new System.Windows.Forms.ComboBox();
            this.cmbSpecialisation4 = new System.Windows.Forms.ComboBox();
            this.cmbUniversity4 = new System.Windows.Forms.ComboBox();
            this.cmbYear4 = new System.Windows.Forms.ComboBox();
            this.txtCvFile4 = new System.Windows.Forms.TextBox();
            this.lblHigherSecondary = new System.Windows.Forms.Label();
            this.cmbDegree5 = new System.Windows.Forms.ComboBox();
            this.cmbSpecialisation5 = new System.Windows.Forms.ComboBox();
            this.cmbUniversity5 = new System.Windows.Forms.ComboBox();
            this.cmbYear5 = new System.Windows.Forms.ComboBox();
            this.txtCvFile5 = new System.Windows.Forms.TextBox();
            this.lblSecondary = new System.Windows.Forms.Label();
            this.cmbDegree6 = new System.Windows.Forms.ComboBox();
            this.cmbSpecialisation6 = new System.Windows.Forms.ComboBox();
            this.cmbUniversity6 = new System.Windows.Forms.ComboBox();
            this.cmbYear6 = new System.Windows.Forms.ComboBox();
            this.txtCvFile6 = new System.Windows.Forms.TextBox();
            this.lblCertifation = new System.Windows.Forms.Label();
            this.cmbDegree7 = new System.Windows.Forms.ComboBox();
            this.cmbSpecialisation7 = new System.Windows.Forms.ComboBox();
            this.cmbUniversity7 = new System.Windows.Forms.ComboBox();
            this.cmbYear7 = new System.Windows.Forms.ComboBox();
            this.txtCvFile7 = new System.Windows.Forms.TextBox();
            this.lblTraining = new System.Windows.Forms.Label();
            this.cmbDegree8 = new System.Windows.Forms.ComboBox();
            this.cmbSpecialisation8 = new System.Windows.Forms.ComboBox();
            this.cmbUniversity8 = new System.Windows.Forms.ComboBox();
            this.cmbYear8 = new System.Windows.Forms.ComboBox();
            this.txtCvFile8 = new System.Windows.Forms.TextBox();
            this.lblOthers = new System.Windows.Forms.Label();
            this.cmbDegree9 = new System.Windows.Forms.ComboBox();
            this.cmbSpecialisation9 = new System.Windows.Forms.ComboBox();
            this.cmbUniversity9 = new System.Windows.Forms.ComboBox();
            this.cmbYear9 = new System.Windows.Forms.ComboBox();
            this.txtCvFile9 = new System.Windows.Forms.TextBox();
            this.btnNewDegree = new System.Windows.Forms.Button();
            this.lblCheckedBy = new System.Windows.Forms.Label();
            this.cmbEmpNo = new System.Windows.Forms.ComboBox();
            this.lblEmployee = new System.Windows.Forms.Label();
            this.lblCheckDate = new System.Windows.Forms.Label();
            this.dtpCheckDate = new DateTimePicker();
            this.lblEdnRemarks = new System.Windows.Forms.Label();
            this.txtEdnRemarks = new System.Windows.Forms.TextBox();
            this.btnEducationAdd = new System.Windows.Forms.Button();
            this.btnEducationEdit = new System.Windows.Forms.Button();
            this.btnEducationRemove = new System.Windows.Forms.Button();
            this.btnClear3 = new System.Windows.Forms.Button();
            this.btnClose3 = new System.Windows.Forms.Button();
            this.grp4 = new System.Windows.Forms.GroupBox();
            this.lblLocation = new System.Windows.Forms.Label();
            this.cmbLocation = new System.Windows.Forms.ComboBox();
            this.lblSection = new System.Windows.Forms.Label();
            this.cmbSection = new System.Windows.Forms.ComboBox();
            this.lblDoj = new System.Windows.Forms.Label();
            this.dtpDoj = new DateTimePicker();
            this.lblToj = new System.Windows.Forms.Label();
            this.txtToj = new System.Windows.Forms.TextBox();
            this.lblSupervisorNo = new System.Windows.Forms.Label();
            this.cmbSupervisorNo = new System.Windows.Forms.ComboBox();
            this.lblManager = new System.Windows.Forms.Label();
            this.lblSalary = new System.Windows.Forms.Label();
            this.dtpSalary = new DateTimePicker();
            this.pnlSwefAm = new System.Windows.Forms.Panel();
            this.optAm = new System.Windows.Forms.RadioButton();
            this.optPm = new System.Windows.Forms.RadioButton();
            this.btnDojSubmit = new System.Windows.Forms.Button();
            this.btnClose4 = new System.Windows.Forms.Button();
            this.gpbContract = new System.Windows.Forms.GroupBox();
            this.lblCardNo = new System.Windows.Forms.Label();
            this.txtCardNo = new System.Windows.Forms.TextBox();
            this.lblXtraRemarks = new System.Windows.Forms.Label();
            this.txtXtraRemarks = new System.Windows.Forms.TextBox();
            this.lblContractWef = new System.Windows.Forms.Label();
            this.dtpContractWef = new DateTimePicker();
            this.lblContractYear = new System.Windows.Forms.Label();
            this.cmbContractYear = new System.Windows.Forms.ComboBox();
            this.lblContractExpiry = new System.Windows.Forms.Label();
            this.dtpContractExpiry = new DateTimePicker();
            this.lblProbationWef = new System.Windows.Forms.Label();
            this.dtpProbationWef = new DateTimePicker();
            this.lblMonths = new System.Windows.Forms.Label();
            this.txtMonths = new System.Windows.Forms.TextBox();
            this.lblProbationExpiry = new System.Windows.Forms.Label();
            this.dtpProbationExpiry = new DateTimePicker();
            this.chkManager = new System.Windows.Forms.CheckBox();
            this.lblHireType = new System.Windows.Forms.Label();
            this.cmbHireType = new System.Windows.Forms.ComboBox();
            this.gpbHireStatus = new System.Windows.Forms.GroupBox();
            this.optFamily = new System.Windows.Forms.RadioButton();
            this.optBachelor = new System.Windows.Forms.RadioButton();
            this.gpbNameInIqama = new System.Windows.Forms.GroupBox();
            this.lblNameInIqama = new System.Windows.Forms.Label();
            this.txtNameInIqama = new System.Windows.Forms.TextBox();
            this.lblProfession = new System.Windows.Forms.Label();
            this.cmbProfession = new System.Windows.Forms.ComboBox();
            this.btnContractAdd = new System.Windows.Forms.Button();
            this.btnContractEdit = new System.Windows.Forms.Button();
            this.btnContractRemove = new System.Windows.Forms.Button();
            this.lblDependentDetails = new System.Windows.Forms.Label();
            this.txtDependentDetails = new System.Windows.Forms.TextBox();
            this.g2 = new System.Windows.Forms.DataGridView();
            this.picSign = new System.Windows.Forms.PictureBox();
            this.btnSignature = new System.Windows.Forms.Button();
            this.chkSignatureRemove = new System.Windows.Forms.CheckBox();
            this.lblPassportFile = new System.Windows.Forms.Label();
            this.txtPassportFile = new System.Windows.Forms.TextBox();
            this.btnShowPassport = new System.Windows.Forms.Button();
            this.chkPassportRemove = new System.Windows.Forms.CheckBox();
            this.lblVisaFile = new System.Windows.Forms.Label();
            this.txtVisaFile = new System.Windows.Forms.TextBox();
            this.btnShowVisa = new System.Windows.Forms.Button();
            this.chkVisaRemove = new System.Windows.Forms.CheckBox();
            this.lblIqamaFile = new System.Windows.Forms.Label();
            this.txtIqamaFile = new System.Windows.Forms.TextBox();
            this.btnShowIqama = new System.Windows.Forms.Button();
            this.chKIqamaRemove = new System.Windows.Forms.CheckBox();
            this.lblEmpDetails = new System.Windows.Forms.Label();
            this.lblDescription = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.opnPhotoFile = new System.Windows.Forms.OpenFileDialog();
            this.opnCvFile = new System.Windows.Forms.OpenFileDialog();
            this.opnSignFile = new System.Windows.Forms.OpenFileDialog();
            this.opnPassportFile = new System.Windows.Forms.OpenFileDialog();
            this.opnVisaFile = new System.Windows.Forms.OpenFileDialog();
            this.opnIqamaFile = new System.Windows.Forms.OpenFileDialog();
            this.opnDesignFile = new System.Windows.Forms.OpenFileDialog();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.gpb1.SuspendLayout();
            this.gpbGender.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPhoto)).BeginInit();
            this.gpbDesignation.SuspendLayout();
            this.gpbExpiry.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.g1)).BeginInit();
            this.grp2.SuspendLayout();
            this.gpbAddress1.SuspendLayout();
            this.gpbAddress.SuspendLayout();
            this.grp3.SuspendLayout();
            this.grp4.SuspendLayout();
            this.pnlSwefAm.SuspendLayout();
            this.gpbContract.SuspendLayout();
            this.gpbHireStatus.SuspendLayout();
            this.gpbNameInIqama.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.g2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSign)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Controls.Add(this.tabPage7);
            this.tabControl1.Location = new System.Drawing.Point(5, 5);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Size = new System.Drawing.Size(980, 640);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.SelectedIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.gpb1);
            this.tabPage1.Controls.Add(this.gpbExpiry);
            this.tabPage1.Controls.Add(this.g1);
            this.tabPage1.Controls.Add(this.btnAdd);
            this.tabPage1.Controls.Add(this.btnEdit);
            this.tabPage1.Controls.Add(this.btnRemove);
            this.tabPage1.Controls.Add(this.cmdClear);
            this.tabPage1.Controls.Add(this.btnMasters);
            this.tabPage1.Controls.Add(this.btnClose);
            this.tabPage1.Controls.Add(this.lblName);
            this.tabPage1.Controls.Add(this.lblHelp);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(972, 614);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Employee Details";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.grp2);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(972, 614);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Address";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.grp3);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(972, 614);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Education";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.grp4);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(972, 614);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "Joining Duty";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.gpbContract);
            this.tabPage5.Controls.Add(this.gpbNameInIqama);
            this.tabPage5.Controls.Add(this.btnContractAdd);
            this.tabPage5.Controls.Add(this.btnContractEdit);
            this.tabPage5.Controls.Add(this.btnContractRemove);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(972, 614);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "Contract";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.lblDependentDetails);
            this.tabPage6.Controls.Add(this.txtDependentDetails);
            this.tabPage6.Controls.Add(this.g2);
            this.tabPage6.Location = new System.Drawing.Point(4, 22);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Size = new System.Drawing.Size(972, 614);
            this.tabPage6.TabIndex = 5;
            this.tabPage6.Text = "Dependents";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.picSign);
            this.tabPage7.Controls.Add(this.btnSignature);
            this.tabPage7.Controls.Add(this.chkSignatureRemove);
            this.tabPage7.Controls.Add(this.lblPassportFile);
            this.tabPage7.Controls.Add(this.txtPassportFile);
            this.tabPage7.Controls.Add(this.btnShowPassport);
            this.tabPage7.Controls.Add(this.chkPassportRemove);
            this.tabPage7.Controls.Add(this.lblVisaFile);
            this.tabPage7.Controls.Add(this.txtVisaFile);
            this.tabPage7.Controls.Add(this.btnShowVisa);
            this.tabPage7.Controls.Add(this.chkVisaRemove);
            this.tabPage7.Controls.Add(this.lblIqamaFile);
            this.tabPage7.Controls.Add(this.txtIqamaFile);
            this.tabPage7.Controls.Add(this.btnShowIqama);
            this.tabPage7.Controls.Add(this.chKIqamaRemove);
            this.tabPage7.Controls.Add(this.lblEmpDetails);
            this.tabPage7.Controls.Add(this.lblDescription);
            this.tabPage7.Location = new System.Drawing.Point(4, 22);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Size = new System.Drawing.Size(972, 614);
            this.tabPage7.TabIndex = 6;
            this.tabPage7.Text = "Documents";
            this.tabPage7.UseVisualStyleBackColor = true;
            // 
            // gpb1
            // 
            this.gpb1.Controls.Add(this.lblEmpNo);
            this.gpb1.Controls.Add(this.txtEmpNo);
            this.gpb1.Controls.Add(this.chkAuto);
            this.gpb1.Controls.Add(this.btnSearch);
            this.gpb1.Controls.Add(this.btnSearchDependent);
            this.gpb1.Controls.Add(this.label73);
            this.gpb1.Controls.Add(this.lblFName);
            this.gpb1.Controls.Add(this.txtEmployee);
            this.gpb1.Controls.Add(this.lblMiddleName);
            this.gpb1.Controls.Add(this.txtMiddleName);
            this.gpb1.Controls.Add(this.lblLastName);
            this.gpb1.Controls.Add(this.txtLastName);
            this.gpb1.Controls.Add(this.lblAge);
            this.gpb1.Controls.Add(this.txtAge);
            this.gpb1.Controls.Add(this.lblDob);
            this.gpb1.Controls.Add(this.dtpDob);
            this.gpb1.Controls.Add(this.lblGender);
            this.gpb1.Controls.Add(this.gpbGender);
            this.gpb1.Controls.Add(this.chkTemporary);
            this.gpb1.Controls.Add(this.lblSlNo);
            this.gpb1.Controls.Add(this.txtSlNo);
            this.gpb1.Controls.Add(this.lblRef);
            this.gpb1.Controls.Add(this.txtChildEmpNo);
            this.gpb1.Controls.Add(this.chkAutoChild);
            this.gpb1.Controls.Add(this.lblMgStatus);
            this.gpb1.Controls.Add(this.cmbMgStatus);
            this.gpb1.Controls.Add(this.lblReligion);
            this.gpb1.Controls.Add(this.cmbReligion);
            this.gpb1.Controls.Add(this.lblPob);
            this.gpb1.Controls.Add(this.cmbPob);
            this.gpb1.Controls.Add(this.lblQualification);
            this.gpb1.Controls.Add(this.cmbQualification);
            this.gpb1.Controls.Add(this.lblCitizen);
            this.gpb1.Controls.Add(this.cmbCitizen);
            this.gpb1.Controls.Add(this.lblExperience);
            this.gpb1.Controls.Add(this.cmbExperience);
            this.gpb1.Controls.Add(this.lblNationality);
            this.gpb1.Controls.Add(this.cmbNationality);
            this.gpb1.Controls.Add(this.lblRelation);
            this.gpb1.Controls.Add(this.cmbRelation);
            this.gpb1.Controls.Add(this.lblCivilStatus);
            this.gpb1.Controls.Add(this.cmbCivilStatus);
            this.gpb1.Controls.Add(this.lblDependents);
            this.gpb1.Controls.Add(this.txtDependents);
            this.gpb1.Controls.Add(this.lblHelp3);
            this.gpb1.Controls.Add(this.lblRemarks);
            this.gpb1.Controls.Add(this.txtRemarks);
            this.gpb1.Controls.Add(this.btnCv);
            this.gpb1.Controls.Add(this.txtCvFile);
            this.gpb1.Controls.Add(this.lblHelp1);
            this.gpb1.Controls.Add(this.picPhoto);
            this.gpb1.Controls.Add(this.btnPhoto);
            this.gpb1.Controls.Add(this.chkPhotoRemove);
            this.gpb1.Controls.Add(this.gpbDesignation);
            this.gpb1.Location = new System.Drawing.Point(6, 6);
            this.gpb1.Name = "gpb1";
            this.gpb1.Size = new System.Drawing.Size(955, 383);
            this.gpb1.TabIndex = 0;
            this.gpb1.Text = "Employee";
            // 
            // lblEmpNo
            // 
            this.lblEmpNo.Location = new System.Drawing.Point(8, 21);
            this.lblEmpNo.Name = "lblEmpNo";
            this.lblEmpNo.Size = new System.Drawing.Size(90, 18);
            this.lblEmpNo.TabIndex = 0;
            this.lblEmpNo.Text = "Emp No *";
            // 
            // txtEmpNo
            // 
            this.txtEmpNo.Location = new System.Drawing.Point(100, 20);
            this.txtEmpNo.Name = "txtEmpNo";
            this.txtEmpNo.Size = new System.Drawing.Size(150, 20);
            this.txtEmpNo.TabIndex = 1;
            this.txtEmpNo.Leave += new System.EventHandler(this.txtEmpNo_Leave);
            // 
            // chkAuto
            // 
            this.chkAuto.Location = new System.Drawing.Point(255, 22);
            this.chkAuto.Name = "chkAuto";
            this.chkAuto.Size = new System.Drawing.Size(50, 17);
            this.chkAuto.TabIndex = 2;
            this.chkAuto.Text = "Auto";
            this.chkAuto.UseVisualStyleBackColor = true;
            this.chkAuto.CheckedChanged += new System.EventHandler(this.chkAuto_CheckedChanged);
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(310, 19);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(75, 23);
            this.btnSearch.TabIndex = 3;
            this.btnSearch.Text = "&Search";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnSearchDependent
            // 
            this.btnSearchDependent.Location = new System.Drawing.Point(390, 19);
            this.btnSearchDependent.Name = "btnSearchDependent";
            this.btnSearchDependent.Size = new System.Drawing.Size(75, 23);
            this.btnSearchDependent.TabIndex = 4;
            this.btnSearchDependent.Text = "&Search";
            this.btnSearchDependent.UseVisualStyleBackColor = true;
            this.btnSearchDependent.Visible = false;
            this.btnSearchDependent.Click += new System.EventHandler(this.btnSearchDependent_Click);
            // 
            // label73
            // 
            this.label73.Location = new System.Drawing.Point(604, 12);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(160, 32);
            this.label73.TabIndex = 5;
            this.label73.Text = "Names and Passport No as in the Passport";
            this.label73.Visible = false;
            // 
            // lblFName
            // 
            this.lblFName.Location = new System.Drawing.Point(8, 51);
            this.lblFName.Name = "lblFName";
            this.lblFName.Size = new System.Drawing.Size(90, 18);
            this.lblFName.TabIndex = 6;
            this.lblFName.Text = "First Name *";
            // 
            // txtEmployee
            // 
            this.txtEmployee.Location = new System.Drawing.Point(100, 50);
            this.txtEmployee.Name = "txtEmployee";
            this.txtEmployee.Size = new System.Drawing.Size(150, 20);
            this.txtEmployee.TabIndex = 7;
            this.txtEmployee.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtEmployee_KeyPress);
            // 
            // lblMiddleName
            // 
            this.lblMiddleName.Location = new System.Drawing.Point(260, 51);
            this.lblMiddleName.Name = "lblMiddleName";
            this.lblMiddleName.Size = new System.Drawing.Size(90, 18);
            this.lblMiddleName.TabIndex = 8;
            this.lblMiddleName.Text = "Middle Name";
            // 
            // txtMiddleName
            // 
            this.txtMiddleName.Location = new System.Drawing.Point(352, 50);
            this.txtMiddleName.Name = "txtMiddleName";
            this.txtMiddleName.Size = new System.Drawing.Size(150, 20);
            this.txtMiddleName.TabIndex = 9;
            // 
            // lblLastName
            // 
            this.lblLastName.Location = new System.Drawing.Point(518, 51);
            this.lblLastName.Name = "lblLastName";
            this.lblLastName.Size = new System.Drawing.Size(84, 18);
            this.lblLastName.TabIndex = 10;
            this.lblLastName.Text = "Last Name";
            // 
            // txtLastName
            // 
            this.txtLastName.Location = new System.Drawing.Point(604, 50);
            this.txtLastName.Name = "txtLastName";
            this.txtLastName.Size = new System.Drawing.Size(150, 20);
            this.txtLastName.TabIndex = 11;
            // 
            // lblAge
            // 
            this.lblAge.Location = new System.Drawing.Point(8, 83);
            this.lblAge.Name = "lblAge";
            this.lblAge.Size = new System.Drawing.Size(35, 18);
            this.lblAge.TabIndex = 12;
            this.lblAge.Text = "Age";
            // 
            // txtAge
            // 
            this.txtAge.Location = new System.Drawing.Point(100, 80);
            this.txtAge.Name = "txtAge";
            this.txtAge.Size = new System.Drawing.Size(40, 20);
            this.txtAge.TabIndex = 13;
            this.txtAge.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAge_KeyPress);
            this.txtAge.TextChanged += new System.EventHandler(this.txtAge_TextChanged);
            this.txtAge.Enter += new System.EventHandler(this.txtAge_Enter);
            this.txtAge.Leave += new System.EventHandler(this.txtAge_Leave);
            // 
            // lblDob
            // 
            this.lblDob.Location = new System.Drawing.Point(260, 83);
            this.lblDob.Name = "lblDob";
            this.lblDob.Size = new System.Drawing.Size(35, 18);
            this.lblDob.TabIndex = 14;
            this.lblDob.Text = "DOB";
            // 
            // dtpDob
            // 
            this.dtpDob.Location = new System.Drawing.Point(352, 80);
            this.dtpDob.Name = "dtpDob";
            this.dtpDob.Size = new System.Drawing.Size(150, 20);
            this.dtpDob.TabIndex = 15;
            this.dtpDob.ValueChanged += new System.EventHandler(this.dtpDob_ValueChanged);
            this.dtpDob.Enter += new System.EventHandler(this.dtpDob_Enter);
            this.dtpDob.Leave += new System.EventHandler(this.dtpDob_Leave);
            // 
            // lblGender
            // 
            this.lblGender.Location = new System.Drawing.Point(530, 83);
            this.lblGender.Name = "lblGender";
            this.lblGender.Size = new System.Drawing.Size(70, 18);
            this.lblGender.TabIndex = 16;
            this.lblGender.Text = "Gender";
            // 
            // gpbGender
            // 
            this.gpbGender.Controls.Add(this.optMale);
            this.gpbGender.Controls.Add(this.optFemale);
            this.gpbGender.Location = new System.Drawing.Point(604, 72);
            this.gpbGender.Name = "gpbGender";
            this.gpbGender.Size = new System.Drawing.Size(150, 32);
            this.gpbGender.TabIndex = 17;
            this.gpbGender.TabStop = false;
            // 
            // optMale
            // 
            this.optMale.Location = new System.Drawing.Point(6, 11);
            this.optMale.Name = "optMale";
            this.optMale.Size = new System.Drawing.Size(60, 17);
            this.optMale.TabIndex = 0;
            this.optMale.Text = "Male";
            this.optMale.UseVisualStyleBackColor = true;
            this.optMale.Checked = true;
            // 
            // optFemale
            // 
            this.optFemale.Location = new System.Drawing.Point(72, 11);
            this.optFemale.Name = "optFemale";
            this.optFemale.Size = new System.Drawing.Size(70, 17);
            this.optFemale.TabIndex = 1;
            this.optFemale.Text = "Female";
            this.optFemale.UseVisualStyleBackColor = true;
            // 
            // chkTemporary
            // 
            this.chkTemporary.Location = new System.Drawing.Point(8, 112);
            this.chkTemporary.Name = "chkTemporary";
            this.chkTemporary.Size = new System.Drawing.Size(120, 17);
            this.chkTemporary.TabIndex = 18;
            this.chkTemporary.Text = "Temporary";
            this.chkTemporary.UseVisualStyleBackColor = true;
            // 
            // lblSlNo
            // 
            this.lblSlNo.Location = new System.Drawing.Point(260, 111);
            this.lblSlNo.Name = "lblSlNo";
            this.lblSlNo.Size = new System.Drawing.Size(90, 18);
            this.lblSlNo.TabIndex = 19;
            this.lblSlNo.Text = "Sl No";
            // 
            // txtSlNo
            // 
            this.txtSlNo.Location = new System.Drawing.Point(352, 110);
            this.txtSlNo.Name = "txtSlNo";
            this.txtSlNo.Size = new System.Drawing.Size(60, 20);
            this.txtSlNo.TabIndex = 20;
            // 
            // lblRef
            // 
            this.lblRef.Location = new System.Drawing.Point(518, 111);
            this.lblRef.Name = "lblRef";
            this.lblRef.Size = new System.Drawing.Size(84, 18);
            this.lblRef.TabIndex = 21;
            this.lblRef.Text = "Ref No *";
            this.lblRef.Visible = false;
            // 
            // txtChildEmpNo
            // 
            this.txtChildEmpNo.Location = new System.Drawing.Point(604, 110);
            this.txtChildEmpNo.Name = "txtChildEmpNo";
            this.txtChildEmpNo.Size = new System.Drawing.Size(120, 20);
            this.txtChildEmpNo.TabIndex = 22;
            this.txtChildEmpNo.Visible = false;
            // 
            // chkAutoChild
            // 
            this.chkAutoChild.Location = new System.Drawing.Point(730, 112);
            this.chkAutoChild.Name = "chkAutoChild";
            this.chkAutoChild.Size = new System.Drawing.Size(50, 17);
            this.chkAutoChild.TabIndex = 23;
            this.chkAutoChild.Text = "Auto";
            this.chkAutoChild.UseVisualStyleBackColor = true;
            this.chkAutoChild.Visible = false;
            // 
            // lblMgStatus
            // 
            this.lblMgStatus.Location = new System.Drawing.Point(8, 141);
            this.lblMgStatus.Name = "lblMgStatus";
            this.lblMgStatus.Size = new System.Drawing.Size(90, 18);
            this.lblMgStatus.TabIndex = 24;
            this.lblMgStatus.Text = "Marital Status";
            // 
            // cmbMgStatus
            // 
            this.cmbMgStatus.Location = new System.Drawing.Point(100, 140);
            this.cmbMgStatus.Name = "cmbMgStatus";
            this.cmbMgStatus.Size = new System.Drawing.Size(150, 21);
            this.cmbMgStatus.TabIndex = 25;
            this.cmbMgStatus.FormattingEnabled = true;
            // 
            // lblReligion
            // 
            this.lblReligion.Location = new System.Drawing.Point(260, 141);
            this.lblReligion.Name = "lblReligion";
            this.lblReligion.Size = new System.Drawing.Size(90, 18);
            this.lblReligion.TabIndex = 26;
            this.lblReligion.Text = "Religion";
            // 
            // cmbReligion
            // 
            this.cmbReligion.Location = new System.Drawing.Point(352, 140);
            this.cmbReligion.Name = "cmbReligion";
            this.cmbReligion.Size = new System.Drawing.Size(150, 21);
            this.cmbReligion.TabIndex = 27;
            this.cmbReligion.FormattingEnabled = true;
            // 
            // lblPob
            // 
            this.lblPob.Location = new System.Drawing.Point(518, 141);
            this.lblPob.Name = "lblPob";
            this.lblPob.Size = new System.Drawing.Size(84, 18);
            this.lblPob.TabIndex = 28;
            this.lblPob.Text = "Place of Birth";
            // 
            // cmbPob
            // 
            this.cmbPob.Location = new System.Drawing.Point(604, 140);
            this.cmbPob.Name = "cmbPob";
            this.cmbPob.Size = new System.Drawing.Size(150, 21);
            this.cmbPob.TabIndex = 29;
            this.cmbPob.FormattingEnabled = true;
            this.cmbPob.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbPob_KeyPress);
            // 
            // lblQualification
            // 
            this.lblQualification.Location = new System.Drawing.Point(8, 171);
            this.lblQualification.Name = "lblQualification";
            this.lblQualification.Size = new System.Drawing.Size(90, 18);
            this.lblQualification.TabIndex = 30;
            this.lblQualification.Text = "Qualification";
            // 
            // cmbQualification
            // 
            this.cmbQualification.Location = new System.Drawing.Point(100, 170);
            this.cmbQualification.Name = "cmbQualification";
            this.cmbQualification.Size = new System.Drawing.Size(150, 21);
            this.cmbQualification.TabIndex = 31;
            this.cmbQualification.FormattingEnabled = true;
            // 
            // lblCitizen
            // 
            this.lblCitizen.Location = new System.Drawing.Point(260, 171);
            this.lblCitizen.Name = "lblCitizen";
            this.lblCitizen.Size = new System.Drawing.Size(90, 18);
            this.lblCitizen.TabIndex = 32;
            this.lblCitizen.Text = "Citizen";
            // 
            // cmbCitizen
            // 
            this.cmbCitizen.Location = new System.Drawing.Point(352, 170);
            this.cmbCitizen.Name = "cmbCitizen";
            this.cmbCitizen.Size = new System.Drawing.Size(150, 21);
            this.cmbCitizen.TabIndex = 33;
            this.cmbCitizen.FormattingEnabled = true;
            // 
            // lblExperience
            // 
            this.lblExperience.Location = new System.Drawing.Point(518, 171);
            this.lblExperience.Name = "lblExperience";
            this.lblExperience.Size = new System.Drawing.Size(84, 18);
            this.lblExperience.TabIndex = 34;
            this.lblExperience.Text = "Experience";
            // 
            // cmbExperience
            // 
            this.cmbExperience.Location = new System.Drawing.Point(604, 170);
            this.cmbExperience.Name = "cmbExperience";
            this.cmbExperience.Size = new System.Drawing.Size(150, 21);
            this.cmbExperience.TabIndex = 35;
            this.cmbExperience.FormattingEnabled = true;
            // 
            // lblNationality
            // 
            this.lblNationality.Location = new System.Drawing.Point(8, 201);
            this.lblNationality.Name = "lblNationality";
            this.lblNationality.Size = new System.Drawing.Size(90, 18);
            this.lblNationality.TabIndex = 36;
            this.lblNationality.Text = "Nationality";
            // 
            // cmbNationality
            // 
            this.cmbNationality.Location = new System.Drawing.Point(100, 200);
            this.cmbNationality.Name = "cmbNationality";
            this.cmbNationality.Size = new System.Drawing.Size(150, 21);
            this.cmbNationality.TabIndex = 37;
            this.cmbNationality.FormattingEnabled = true;
            // 
            // lblRelation
            // 
            this.lblRelation.Location = new System.Drawing.Point(260, 201);
            this.lblRelation.Name = "lblRelation";
            this.lblRelation.Size = new System.Drawing.Size(90, 18);
            this.lblRelation.TabIndex = 38;
            this.lblRelation.Text = "Relation *";
            // 
            // cmbRelation
            // 
            this.cmbRelation.Location = new System.Drawing.Point(352, 200);
            this.cmbRelation.Name = "cmbRelation";
            this.cmbRelation.Size = new System.Drawing.Size(150, 21);
            this.cmbRelation.TabIndex = 39;
            this.cmbRelation.FormattingEnabled = true;
            // 
            // lblCivilStatus
            // 
            this.lblCivilStatus.Location = new System.Drawing.Point(518, 201);
            this.lblCivilStatus.Name = "lblCivilStatus";
            this.lblCivilStatus.Size = new System.Drawing.Size(84, 18);
            this.lblCivilStatus.TabIndex = 40;
            this.lblCivilStatus.Text = "Civil Status";
            // 
            // cmbCivilStatus
            // 
            this.cmbCivilStatus.Location = new System.Drawing.Point(604, 200);
            this.cmbCivilStatus.Name = "cmbCivilStatus";
            this.cmbCivilStatus.Size = new System.Drawing.Size(150, 21);
            this.cmbCivilStatus.TabIndex = 41;
            this.cmbCivilStatus.FormattingEnabled = true;
            // 
            // lblDependents
            // 
            this.lblDependents.Location = new System.Drawing.Point(8, 231);
            this.lblDependents.Name = "lblDependents";
            this.lblDependents.Size = new System.Drawing.Size(90, 18);
            this.lblDependents.TabIndex = 42;
            this.lblDependents.Text = "Dependents";
            // 
            // txtDependents
            // 
            this.txtDependents.Location = new System.Drawing.Point(100, 230);
            this.txtDependents.Name = "txtDependents";
            this.txtDependents.Size = new System.Drawing.Size(40, 20);
            this.txtDependents.TabIndex = 43;
            // 
            // lblHelp3
            // 
            this.lblHelp3.Location = new System.Drawing.Point(150, 233);
            this.lblHelp3.Name = "lblHelp3";
            this.lblHelp3.Size = new System.Drawing.Size(100, 18);
            this.lblHelp3.TabIndex = 44;
            this.lblHelp3.Text = "(number)";
            // 
            // lblRemarks
            // 
            this.lblRemarks.Location = new System.Drawing.Point(260, 231);
            this.lblRemarks.Name = "lblRemarks";
            this.lblRemarks.Size = new System.Drawing.Size(90, 18);
            this.lblRemarks.TabIndex = 45;
            this.lblRemarks.Text = "Remarks";
            // 
            // txtRemarks
            // 
            this.txtRemarks.Location = new System.Drawing.Point(352, 230);
            this.txtRemarks.Name = "txtRemarks";
            this.txtRemarks.Size = new System.Drawing.Size(402, 20);
            this.txtRemarks.TabIndex = 46;
            this.txtRemarks.Leave += new System.EventHandler(this.txtRemarks_Leave);
            // 
            // btnCv
            // 
            this.btnCv.Location = new System.Drawing.Point(8, 258);
            this.btnCv.Name = "btnCv";
            this.btnCv.Size = new System.Drawing.Size(90, 23);
            this.btnCv.TabIndex = 47;
            this.btnCv.Text = "CV File";
            this.btnCv.UseVisualStyleBackColor = true;
            this.btnCv.Click += new System.EventHandler(this.btnCv_Click);
            // 
            // txtCvFile
            // 
            this.txtCvFile.Location = new System.Drawing.Point(100, 259);
            this.txtCvFile.Name = "txtCvFile";
            this.txtCvFile.Size = new System.Drawing.Size(402, 20);
            this.txtCvFile.TabIndex = 48;
            this.txtCvFile.ReadOnly = true;
            // 
            // lblHelp1
            // 
            this.lblHelp1.Location = new System.Drawing.Point(530, 262);
            this.lblHelp1.Name = "lblHelp1";
            this.lblHelp1.Size = new System.Drawing.Size(150, 18);
            this.lblHelp1.TabIndex = 49;
            this.lblHelp1.Text = "CV: [Doc] file";
            // 
            // picPhoto
            // 
            this.picPhoto.Location = new System.Drawing.Point(770, 20);
            this.picPhoto.Name = "picPhoto";
            this.picPhoto.Size = new System.Drawing.Size(150, 200);
            this.picPhoto.TabIndex = 50;
            this.picPhoto.TabStop = false;
            this.picPhoto.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picPhoto.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // btnPhoto
            // 
            this.btnPhoto.Location = new System.Drawing.Point(770, 228);
            this.btnPhoto.Name = "btnPhoto";
            this.btnPhoto.Size = new System.Drawing.Size(90, 23);
            this.btnPhoto.TabIndex = 51;
            this.btnPhoto.Text = "&Photo";
            this.btnPhoto.UseVisualStyleBackColor = true;
            this.btnPhoto.Click += new System.EventHandler(this.btnPhoto_Click);
            // 
            // chkPhotoRemove
            // 
            this.chkPhotoRemove.Location = new System.Drawing.Point(865, 231);
            this.chkPhotoRemove.Name = "chkPhotoRemove";
            this.chkPhotoRemove.Size = new System.Drawing.Size(80, 17);
            this.chkPhotoRemove.TabIndex = 52;
            this.chkPhotoRemove.Text = "Remove";
            this.chkPhotoRemove.UseVisualStyleBackColor = true;
            // 
            // gpbDesignation
            // 
            this.gpbDesignation.Controls.Add(this.lblDesignation);
            this.gpbDesignation.Controls.Add(this.cmbDesignation);
            this.gpbDesignation.Controls.Add(this.lblDepartment);
            this.gpbDesignation.Controls.Add(this.cmbDepartment);
            this.gpbDesignation.Controls.Add(this.lblSpecialisation);
            this.gpbDesignation.Controls.Add(this.cmbSpecialisation);
            this.gpbDesignation.Location = new System.Drawing.Point(8, 290);
            this.gpbDesignation.Name = "gpbDesignation";
            this.gpbDesignation.Size = new System.Drawing.Size(760, 85);
            this.gpbDesignation.TabIndex = 53;
            this.gpbDesignation.TabStop = false;
            // 
            // lblDesignation
            // 
            this.lblDesignation.Location = new System.Drawing.Point(8, 21);
            this.lblDesignation.Name = "lblDesignation";
            this.lblDesignation.Size = new System.Drawing.Size(84, 18);
            this.lblDesignation.TabIndex = 0;
            this.lblDesignation.Text = "Designation *";
            // 
            // cmbDesignation
            // 
            this.cmbDesignation.Location = new System.Drawing.Point(94, 20);
            this.cmbDesignation.Name = "cmbDesignation";
            this.cmbDesignation.Size = new System.Drawing.Size(150, 21);
            this.cmbDesignation.TabIndex = 1;
            this.cmbDesignation.FormattingEnabled = true;
            // 
            // lblDepartment
            // 
            this.lblDepartment.Location = new System.Drawing.Point(260, 21);
            this.lblDepartment.Name = "lblDepartment";
            this.lblDepartment.Size = new System.Drawing.Size(90, 18);
            this.lblDepartment.TabIndex = 2;
            this.lblDepartment.Text = "Department";
            // 
            // cmbDepartment
            // 
            this.cmbDepartment.Location = new System.Drawing.Point(352, 20);
            this.cmbDepartment.Name = "cmbDepartment";
            this.cmbDepartment.Size = new System.Drawing.Size(150, 21);
            this.cmbDepartment.TabIndex = 3;
            this.cmbDepartment.FormattingEnabled = true;
            // 
            // lblSpecialisation
            // 
            this.lblSpecialisation.Location = new System.Drawing.Point(8, 54);
            this.lblSpecialisation.Name = "lblSpecialisation";
            this.lblSpecialisation.Size = new System.Drawing.Size(84, 18);
            this.lblSpecialisation.TabIndex = 4;
            this.lblSpecialisation.Text = "Specialisation";
            // 
            // cmbSpecialisation
            // 
            this.cmbSpecialisation.Location = new System.Drawing.Point(94, 53);
            this.cmbSpecialisation.Name = "cmbSpecialisation";
            this.cmbSpecialisation.Size = new System.Drawing.Size(150, 21);
            this.cmbSpecialisation.TabIndex = 5;
            this.cmbSpecialisation.FormattingEnabled = true;
            // 
            // gpbExpiry
            // 
            this.gpbExpiry.Controls.Add(this.lblPassportNo);
            this.gpbExpiry.Controls.Add(this.txtPassportNo);
            this.gpbExpiry.Controls.Add(this.lblPpExpiry);
            this.gpbExpiry.Controls.Add(this.dtpPpExpiry);
            this.gpbExpiry.Controls.Add(this.lblVisaNo);
            this.gpbExpiry.Controls.Add(this.txtVisaNo);
            this.gpbExpiry.Controls.Add(this.lblVisaExpiry);
            this.gpbExpiry.Controls.Add(this.dtpVisaExpiry);
            this.gpbExpiry.Controls.Add(this.lblIqamaNo);
            this.gpbExpiry.Controls.Add(this.txtIqamaNo);
            this.gpbExpiry.Controls.Add(this.lblIqExpiry);
            this.gpbExpiry.Controls.Add(this.dtpIqExpiry);
            this.gpbExpiry.Controls.Add(this.lblInsuranceNo);
            this.gpbExpiry.Controls.Add(this.txtInsuranceNo);
            this.gpbExpiry.Controls.Add(this.lblInsExpiry);
            this.gpbExpiry.Controls.Add(this.dtpInsExpiry);
            this.gpbExpiry.Location = new System.Drawing.Point(6, 395);
            this.gpbExpiry.Name = "gpbExpiry";
            this.gpbExpiry.Size = new System.Drawing.Size(955, 80);
            this.gpbExpiry.TabIndex = 1;
            this.gpbExpiry.Text = "Documents and Expiry";
            // 
            // lblPassportNo
            // 
            this.lblPassportNo.Location = new System.Drawing.Point(8, 21);
            this.lblPassportNo.Name = "lblPassportNo";
            this.lblPassportNo.Size = new System.Drawing.Size(90, 18);
            this.lblPassportNo.TabIndex = 0;
            this.lblPassportNo.Text = "Passport No";
            // 
            // txtPassportNo
            // 
            this.txtPassportNo.Location = new System.Drawing.Point(100, 20);
            this.txtPassportNo.Name = "txtPassportNo";
            this.txtPassportNo.Size = new System.Drawing.Size(150, 20);
            this.txtPassportNo.TabIndex = 1;
            // 
            // lblPpExpiry
            // 
            this.lblPpExpiry.Location = new System.Drawing.Point(263, 21);
            this.lblPpExpiry.Name = "lblPpExpiry";
            this.lblPpExpiry.Size = new System.Drawing.Size(60, 18);
            this.lblPpExpiry.TabIndex = 2;
            this.lblPpExpiry.Text = "Expiry";
            // 
            // dtpPpExpiry
            // 
            this.dtpPpExpiry.Location = new System.Drawing.Point(325, 20);
            this.dtpPpExpiry.Name = "dtpPpExpiry";
            this.dtpPpExpiry.Size = new System.Drawing.Size(110, 20);
            this.dtpPpExpiry.TabIndex = 3;
            // 
            // lblVisaNo
            // 
            this.lblVisaNo.Location = new System.Drawing.Point(478, 21);
            this.lblVisaNo.Name = "lblVisaNo";
            this.lblVisaNo.Size = new System.Drawing.Size(90, 18);
            this.lblVisaNo.TabIndex = 4;
            this.lblVisaNo.Text = "Visa No";
            // 
            // txtVisaNo
            // 
            this.txtVisaNo.Location = new System.Drawing.Point(570, 20);
            this.txtVisaNo.Name = "txtVisaNo";
            this.txtVisaNo.Size = new System.Drawing.Size(150, 20);
            this.txtVisaNo.TabIndex = 5;
            // 
            // lblVisaExpiry
            // 
            this.lblVisaExpiry.Location = new System.Drawing.Point(733, 21);
            this.lblVisaExpiry.Name = "lblVisaExpiry";
            this.lblVisaExpiry.Size = new System.Drawing.Size(60, 18);
            this.lblVisaExpiry.TabIndex = 6;
            this.lblVisaExpiry.Text = "Expiry";
            // 
            // dtpVisaExpiry
            // 
            this.dtpVisaExpiry.Location = new System.Drawing.Point(795, 20);
            this.dtpVisaExpiry.Name = "dtpVisaExpiry";
            this.dtpVisaExpiry.Size = new System.Drawing.Size(110, 20);
            this.dtpVisaExpiry.TabIndex = 7;
            // 
            // lblIqamaNo
            // 
            this.lblIqamaNo.Location = new System.Drawing.Point(8, 51);
            this.lblIqamaNo.Name = "lblIqamaNo";
            this.lblIqamaNo.Size = new System.Drawing.Size(90, 18);
            this.lblIqamaNo.TabIndex = 8;
            this.lblIqamaNo.Text = "Iqama No";
            // 
            // txtIqamaNo
            // 
            this.txtIqamaNo.Location = new System.Drawing.Point(100, 50);
            this.txtIqamaNo.Name = "txtIqamaNo";
            this.txtIqamaNo.Size = new System.Drawing.Size(150, 20);
            this.txtIqamaNo.TabIndex = 9;
            // 
            // lblIqExpiry
            // 
            this.lblIqExpiry.Location = new System.Drawing.Point(263, 51);
            this.lblIqExpiry.Name = "lblIqExpiry";
            this.lblIqExpiry.Size = new System.Drawing.Size(60, 18);
            this.lblIqExpiry.TabIndex = 10;
            this.lblIqExpiry.Text = "Expiry";
            // 
            // dtpIqExpiry
            // 
            this.dtpIqExpiry.Location = new System.Drawing.Point(325, 50);
            this.dtpIqExpiry.Name = "dtpIqExpiry";
            this.dtpIqExpiry.Size = new System.Drawing.Size(110, 20);
            this.dtpIqExpiry.TabIndex = 11;
            // 
            // lblInsuranceNo
            // 
            this.lblInsuranceNo.Location = new System.Drawing.Point(478, 51);
            this.lblInsuranceNo.Name = "lblInsuranceNo";
            this.lblInsuranceNo.Size = new System.Drawing.Size(90, 18);
            this.lblInsuranceNo.TabIndex = 12;
            this.lblInsuranceNo.Text = "Insurance No";
            // 
            // txtInsuranceNo
            // 
            this.txtInsuranceNo.Location = new System.Drawing.Point(570, 50);
            this.txtInsuranceNo.Name = "txtInsuranceNo";
            this.txtInsuranceNo.Size = new System.Drawing.Size(150, 20);
            this.txtInsuranceNo.TabIndex = 13;
            // 
            // lblInsExpiry
            // 
            this.lblInsExpiry.Location = new System.Drawing.Point(733, 51);
            this.lblInsExpiry.Name = "lblInsExpiry";
            this.lblInsExpiry.Size = new System.Drawing.Size(60, 18);
            this.lblInsExpiry.TabIndex = 14;
            this.lblInsExpiry.Text = "Expiry";
            // 
            // dtpInsExpiry
            // 
            this.dtpInsExpiry.Location = new System.Drawing.Point(795, 50);
            this.dtpInsExpiry.Name = "dtpInsExpiry";
            this.dtpInsExpiry.Size = new System.Drawing.Size(110, 20);
            this.dtpInsExpiry.TabIndex = 15;
            // 
            // g1
            // 
            this.g1.Location = new System.Drawing.Point(6, 395);
            this.g1.Name = "g1";
            this.g1.Size = new System.Drawing.Size(955, 165);
            this.g1.TabIndex = 2;
            this.g1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.g1.Visible = false;
            this.g1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.g1_CellClick);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(6, 525);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(85, 23);
            this.btnAdd.TabIndex = 3;
            this.btnAdd.Text = "&Add";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Location = new System.Drawing.Point(98, 525);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(85, 23);
            this.btnEdit.TabIndex = 4;
            this.btnEdit.Text = "&Edit";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Location = new System.Drawing.Point(190, 525);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(85, 23);
            this.btnRemove.TabIndex = 5;
            this.btnRemove.Text = "&Remove";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // cmdClear
            // 
            this.cmdClear.Location = new System.Drawing.Point(282, 525);
            this.cmdClear.Name = "cmdClear";
            this.cmdClear.Size = new System.Drawing.Size(85, 23);
            this.cmdClear.TabIndex = 6;
            this.cmdClear.Text = "&Clear";
            this.cmdClear.UseVisualStyleBackColor = true;
            this.cmdClear.Click += new System.EventHandler(this.cmdClear_Click);
            // 
            // btnMasters
            // 
            this.btnMasters.Location = new System.Drawing.Point(374, 525);
            this.btnMasters.Name = "btnMasters";
            this.btnMasters.Size = new System.Drawing.Size(85, 23);
            this.btnMasters.TabIndex = 7;
            this.btnMasters.Text = "&Masters";
            this.btnMasters.UseVisualStyleBackColor = true;
            this.btnMasters.Click += new System.EventHandler(this.btnMasters_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(466, 525);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(85, 23);
            this.btnClose.TabIndex = 8;
            this.btnClose.Text = "C&lose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(6, 560);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(600, 18);
            this.lblName.TabIndex = 9;
            this.lblName.Text = "lblName";
            // 
            // lblHelp
            // 
            this.lblHelp.Location = new System.Drawing.Point(6, 582);
            this.lblHelp.Name = "lblHelp";
            this.lblHelp.Size = new System.Drawing.Size(950, 18);
            this.lblHelp.TabIndex = 10;
            this.lblHelp.Text = "Help";
            // 
            // grp2
            // 
            this.grp2.Controls.Add(this.gpbAddress1);
            this.grp2.Controls.Add(this.gpbAddress);
            this.grp2.Controls.Add(this.btnAddressAdd);
            this.grp2.Controls.Add(this.btnAddressEdit);
            this.grp2.Controls.Add(this.btnAddressRemove);
            this.grp2.Controls.Add(this.btnClear2);
            this.grp2.Controls.Add(this.btnClose2);
            this.grp2.Location = new System.Drawing.Point(6, 6);
            this.grp2.Name = "grp2";
            this.grp2.Size = new System.Drawing.Size(955, 390);
            this.grp2.TabIndex = 0;
            this.grp2.Text = "Address Details";
            // 
            // gpbAddress1
            // 
            this.gpbAddress1.Controls.Add(this.lblAddress1);
            this.gpbAddress1.Controls.Add(this.txtAddress1);
            this.gpbAddress1.Controls.Add(this.lblPhone1);
            this.gpbAddress1.Controls.Add(this.txtPhone1);
            this.gpbAddress1.Controls.Add(this.lblMobile1);
            this.gpbAddress1.Controls.Add(this.txtMobile1);
            this.gpbAddress1.Controls.Add(this.lblEmail);
            this.gpbAddress1.Controls.Add(this.txtEmail);
            this.gpbAddress1.Controls.Add(this.lblContactPerson1);
            this.gpbAddress1.Controls.Add(this.txtContactPerson1);
            this.gpbAddress1.Controls.Add(this.lblRelation1);
            this.gpbAddress1.Controls.Add(this.cmbRelation1);
            this.gpbAddress1.Controls.Add(this.lblContactPhone1);
            this.gpbAddress1.Controls.Add(this.txtContactPhone1);
            this.gpbAddress1.Controls.Add(this.lblContactMobile1);
            this.gpbAddress1.Controls.Add(this.txtContactMobile1);
            this.gpbAddress1.Location = new System.Drawing.Point(8, 20);
            this.gpbAddress1.Name = "gpbAddress1";
            this.gpbAddress1.Size = new System.Drawing.Size(460, 315);
            this.gpbAddress1.TabIndex = 0;
            this.gpbAddress1.Text = "Present Address";
            // 
            // gpbAddress
            // 
            this.gpbAddress.Controls.Add(this.lblAddress2);
            this.gpbAddress.Controls.Add(this.txtAddress2);
            this.gpbAddress.Controls.Add(this.lblPhone2);
            this.gpbAddress.Controls.Add(this.txtPhone2);
            this.gpbAddress.Controls.Add(this.lblMobile2);
            this.gpbAddress.Controls.Add(this.txtMobile2);
            this.gpbAddress.Controls.Add(this.lblContactPerson2);
            this.gpbAddress.Controls.Add(this.txtContactPerson2);
            this.gpbAddress.Controls.Add(this.lblRelation2);
            this.gpbAddress.Controls.Add(this.cmbRelation2);
            this.gpbAddress.Controls.Add(this.lblContactPhone2);
            this.gpbAddress.Controls.Add(this.txtContactPhone2);
            this.gpbAddress.Controls.Add(this.lblContactMobile2);
            this.gpbAddress.Controls.Add(this.txtContactMobile2);
            this.gpbAddress.Location = new System.Drawing.Point(480, 20);
            this.gpbAddress.Name = "gpbAddress";
            this.gpbAddress.Size = new System.Drawing.Size(460, 315);
            this.gpbAddress.TabIndex = 1;
            this.gpbAddress.Text = "In India";
            // 
            // lblAddress1
            // 
            this.lblAddress1.Location = new System.Drawing.Point(8, 21);
            this.lblAddress1.Name = "lblAddress1";
            this.lblAddress1.Size = new System.Drawing.Size(110, 18);
            this.lblAddress1.TabIndex = 0;
            this.lblAddress1.Text = "Address *";
            // 
            // txtAddress1
            // 
            this.txtAddress1.Location = new System.Drawing.Point(120, 20);
            this.txtAddress1.Name = "txtAddress1";
            this.txtAddress1.Size = new System.Drawing.Size(320, 60);
            this.txtAddress1.TabIndex = 1;
            this.txtAddress1.Multiline = true;
            // 
            // lblPhone1
            // 
            this.lblPhone1.Location = new System.Drawing.Point(8, 89);
            this.lblPhone1.Name = "lblPhone1";
            this.lblPhone1.Size = new System.Drawing.Size(110, 18);
            this.lblPhone1.TabIndex = 2;
            this.lblPhone1.Text = "Phone";
            // 
            // txtPhone1
            // 
            this.txtPhone1.Location = new System.Drawing.Point(120, 88);
            this.txtPhone1.Name = "txtPhone1";
            this.txtPhone1.Size = new System.Drawing.Size(150, 20);
            this.txtPhone1.TabIndex = 3;
            // 
            // lblMobile1
            // 
            this.lblMobile1.Location = new System.Drawing.Point(8, 117);
            this.lblMobile1.Name = "lblMobile1";
            this.lblMobile1.Size = new System.Drawing.Size(110, 18);
            this.lblMobile1.TabIndex = 4;
            this.lblMobile1.Text = "Mobile";
            // 
            // txtMobile1
            // 
            this.txtMobile1.Location = new System.Drawing.Point(120, 116);
            this.txtMobile1.Name = "txtMobile1";
            this.txtMobile1.Size = new System.Drawing.Size(150, 20);
            this.txtMobile1.TabIndex = 5;
            this.txtMobile1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMobile1_KeyPress);
            // 
            // lblEmail
            // 
            this.lblEmail.Location = new System.Drawing.Point(8, 145);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(110, 18);
            this.lblEmail.TabIndex = 6;
            this.lblEmail.Text = "Email";
            // 
            // txtEmail
            // 
            this.txtEmail.Location = new System.Drawing.Point(120, 144);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(320, 20);
            this.txtEmail.TabIndex = 7;
            this.txtEmail.Leave += new System.EventHandler(this.txtEmail_Leave);
            // 
            // lblContactPerson1
            // 
            this.lblContactPerson1.Location = new System.Drawing.Point(8, 173);
            this.lblContactPerson1.Name = "lblContactPerson1";
            this.lblContactPerson1.Size = new System.Drawing.Size(110, 18);
            this.lblContactPerson1.TabIndex = 8;
            this.lblContactPerson1.Text = "Contact Person";
            // 
            // txtContactPerson1
            // 
            this.txtContactPerson1.Location = new System.Drawing.Point(120, 172);
            this.txtContactPerson1.Name = "txtContactPerson1";
            this.txtContactPerson1.Size = new System.Drawing.Size(200, 20);
            this.txtContactPerson1.TabIndex = 9;
            // 
            // lblRelation1
            // 
            this.lblRelation1.Location = new System.Drawing.Point(8, 201);
            this.lblRelation1.Name = "lblRelation1";
            this.lblRelation1.Size = new System.Drawing.Size(110, 18);
            this.lblRelation1.TabIndex = 10;
            this.lblRelation1.Text = "Relation";
            // 
            // cmbRelation1
            // 
            this.cmbRelation1.Location = new System.Drawing.Point(120, 200);
            this.cmbRelation1.Name = "cmbRelation1";
            this.cmbRelation1.Size = new System.Drawing.Size(150, 21);
            this.cmbRelation1.TabIndex = 11;
            this.cmbRelation1.FormattingEnabled = true;
            // 
            // lblContactPhone1
            // 
            this.lblContactPhone1.Location = new System.Drawing.Point(8, 229);
            this.lblContactPhone1.Name = "lblContactPhone1";
            this.lblContactPhone1.Size = new System.Drawing.Size(110, 18);
            this.lblContactPhone1.TabIndex = 12;
            this.lblContactPhone1.Text = "Contact Phone";
            // 
            // txtContactPhone1
            // 
            this.txtContactPhone1.Location = new System.Drawing.Point(120, 228);
            this.txtContactPhone1.Name = "txtContactPhone1";
            this.txtContactPhone1.Size = new System.Drawing.Size(150, 20);
            this.txtContactPhone1.TabIndex = 13;
            // 
            // lblContactMobile1
            // 
            this.lblContactMobile1.Location = new System.Drawing.Point(8, 257);
            this.lblContactMobile1.Name = "lblContactMobile1";
            this.lblContactMobile1.Size = new System.Drawing.Size(110, 18);
            this.lblContactMobile1.TabIndex = 14;
            this.lblContactMobile1.Text = "Contact Mobile";
            // 
            // txtContactMobile1
            // 
            this.txtContactMobile1.Location = new System.Drawing.Point(120, 256);
            this.txtContactMobile1.Name = "txtContactMobile1";
            this.txtContactMobile1.Size = new System.Drawing.Size(150, 20);
            this.txtContactMobile1.TabIndex = 15;
            // 
            // lblAddress2
            // 
            this.lblAddress2.Location = new System.Drawing.Point(8, 21);
            this.lblAddress2.Name = "lblAddress2";
            this.lblAddress2.Size = new System.Drawing.Size(110, 18);
            this.lblAddress2.TabIndex = 0;
            this.lblAddress2.Text = "Address";
            // 
            // txtAddress2
            // 
            this.txtAddress2.Location = new System.Drawing.Point(120, 20);
            this.txtAddress2.Name = "txtAddress2";
            this.txtAddress2.Size = new System.Drawing.Size(320, 60);
            this.txtAddress2.TabIndex = 1;
            this.txtAddress2.Multiline = true;
            // 
            // lblPhone2
            // 
            this.lblPhone2.Location = new System.Drawing.Point(8, 89);
            this.lblPhone2.Name = "lblPhone2";
            this.lblPhone2.Size = new System.Drawing.Size(110, 18);
            this.lblPhone2.TabIndex = 2;
            this.lblPhone2.Text = "Phone";
            // 
            // txtPhone2
            // 
            this.txtPhone2.Location = new System.Drawing.Point(120, 88);
            this.txtPhone2.Name = "txtPhone2";
            this.txtPhone2.Size = new System.Drawing.Size(150, 20);
            this.txtPhone2.TabIndex = 3;
            // 
            // lblMobile2
            // 
            this.lblMobile2.Location = new System.Drawing.Point(8, 117);
            this.lblMobile2.Name = "lblMobile2";
            this.lblMobile2.Size = new System.Drawing.Size(110, 18);
            this.lblMobile2.TabIndex = 4;
            this.lblMobile2.Text = "Mobile";
            // 
            // txtMobile2
            // 
            this.txtMobile2.Location = new System.Drawing.Point(120, 116);
            this.txtMobile2.Name = "txtMobile2";
            this.txtMobile2.Size = new System.Drawing.Size(150, 20);
            this.txtMobile2.TabIndex = 5;
            // 
            // lblContactPerson2
            // 
            this.lblContactPerson2.Location = new System.Drawing.Point(8, 173);
            this.lblContactPerson2.Name = "lblContactPerson2";
            this.lblContactPerson2.Size = new System.Drawing.Size(110, 18);
            this.lblContactPerson2.TabIndex = 6;
            this.lblContactPerson2.Text = "Contact Person";
            // 
            // txtContactPerson2
            // 
            this.txtContactPerson2.Location = new System.Drawing.Point(120, 172);
            this.txtContactPerson2.Name = "txtContactPerson2";
            this.txtContactPerson2.Size = new System.Drawing.Size(200, 20);
            this.txtContactPerson2.TabIndex = 7;
            // 
            // lblRelation2
            // 
            this.lblRelation2.Location = new System.Drawing.Point(8, 201);
            this.lblRelation2.Name = "lblRelation2";
            this.lblRelation2.Size = new System.Drawing.Size(110, 18);
            this.lblRelation2.TabIndex = 8;
            this.lblRelation2.Text = "Relation";
            // 
            // cmbRelation2
            // 
            this.cmbRelation2.Location = new System.Drawing.Point(120, 200);
            this.cmbRelation2.Name = "cmbRelation2";
            this.cmbRelation2.Size = new System.Drawing.Size(150, 21);
            this.cmbRelation2.TabIndex = 9;
            this.cmbRelation2.FormattingEnabled = true;
            // 
            // lblContactPhone2
            // 
            this.lblContactPhone2.Location = new System.Drawing.Point(8, 229);
            this.lblContactPhone2.Name = "lblContactPhone2";
            this.lblContactPhone2.Size = new System.Drawing.Size(110, 18);
            this.lblContactPhone2.TabIndex = 10;
            this.lblContactPhone2.Text = "Contact Phone";
            // 
            // txtContactPhone2
            // 
            this.txtContactPhone2.Location = new System.Drawing.Point(120, 228);
            this.txtContactPhone2.Name = "txtContactPhone2";
            this.txtContactPhone2.Size = new System.Drawing.Size(150, 20);
            this.txtContactPhone2.TabIndex = 11;
            // 
            // lblContactMobile2
            // 
            this.lblContactMobile2.Location = new System.Drawing.Point(8, 257);
            this.lblContactMobile2.Name = "lblContactMobile2";
            this.lblContactMobile2.Size = new System.Drawing.Size(110, 18);
            this.lblContactMobile2.TabIndex = 12;
            this.lblContactMobile2.Text = "Contact Mobile";
            // 
            // txtContactMobile2
            // 
            this.txtContactMobile2.Location = new System.Drawing.Point(120, 256);
            this.txtContactMobile2.Name = "txtContactMobile2";
            this.txtContactMobile2.Size = new System.Drawing.Size(150, 20);
            this.txtContactMobile2.TabIndex = 13;
            // 
            // btnAddressAdd
            // 
            this.btnAddressAdd.Location = new System.Drawing.Point(8, 350);
            this.btnAddressAdd.Name = "btnAddressAdd";
            this.btnAddressAdd.Size = new System.Drawing.Size(85, 23);
            this.btnAddressAdd.TabIndex = 2;
            this.btnAddressAdd.Text = "&Add";
            this.btnAddressAdd.UseVisualStyleBackColor = true;
            this.btnAddressAdd.Click += new System.EventHandler(this.btnAddressAdd_Click);
            // 
            // btnAddressEdit
            // 
            this.btnAddressEdit.Location = new System.Drawing.Point(100, 350);
            this.btnAddressEdit.Name = "btnAddressEdit";
            this.btnAddressEdit.Size = new System.Drawing.Size(85, 23);
            this.btnAddressEdit.TabIndex = 3;
            this.btnAddressEdit.Text = "&Edit";
            this.btnAddressEdit.UseVisualStyleBackColor = true;
            this.btnAddressEdit.Click += new System.EventHandler(this.btnAddressEdit_Click);
            // 
            // btnAddressRemove
            // 
            this.btnAddressRemove.Location = new System.Drawing.Point(192, 350);
            this.btnAddressRemove.Name = "btnAddressRemove";
            this.btnAddressRemove.Size = new System.Drawing.Size(85, 23);
            this.btnAddressRemove.TabIndex = 4;
            this.btnAddressRemove.Text = "&Remove";
            this.btnAddressRemove.UseVisualStyleBackColor = true;
            // 
            // btnClear2
            // 
            this.btnClear2.Location = new System.Drawing.Point(284, 350);
            this.btnClear2.Name = "btnClear2";
            this.btnClear2.Size = new System.Drawing.Size(85, 23);
            this.btnClear2.TabIndex = 5;
            this.btnClear2.Text = "&Clear";
            this.btnClear2.UseVisualStyleBackColor = true;
            this.btnClear2.Click += new System.EventHandler(this.btnClear2_Click);
            // 
            // btnClose2
            // 
            this.btnClose2.Location = new System.Drawing.Point(376, 350);
            this.btnClose2.Name = "btnClose2";
            this.btnClose2.Size = new System.Drawing.Size(85, 23);
            this.btnClose2.TabIndex = 6;
            this.btnClose2.Text = "C&lose";
            this.btnClose2.UseVisualStyleBackColor = true;
            this.btnClose2.Click += new System.EventHandler(this.btnClose2_Click);
            // 
            // grp3
            // 
            this.grp3.Controls.Add(this.lblLevel);
            this.grp3.Controls.Add(this.lblDegreeHead);
            this.grp3.Controls.Add(this.lblSpecialisationHead);
            this.grp3.Controls.Add(this.lblUniversityHead);
            this.grp3.Controls.Add(this.lblYearHead);
            this.grp3.Controls.Add(this.lblCertFileHead);
            this.grp3.Controls.Add(this.lblDoctorate);
            this.grp3.Controls.Add(this.cmbDegree1);
            this.grp3.Controls.Add(this.cmbSpecialisation1);
            this.grp3.Controls.Add(this.cmbUniversity1);
            this.grp3.Controls.Add(this.cmbYear1);
            this.grp3.Controls.Add(this.txtCvFile1);
            this.grp3.Controls.Add(this.lblMasters);
            this.grp3.Controls.Add(this.cmbDegree2);
            this.grp3.Controls.Add(this.cmbSpecialisation2);
            this.grp3.Controls.Add(this.cmbUniversity2);
            this.grp3.Controls.Add(this.cmbYear2);
            this.grp3.Controls.Add(this.txtCvFile2);
            this.grp3.Controls.Add(this.lblBachelors);
            this.grp3.Controls.Add(this.cmbDegree3);
            this.grp3.Controls.Add(this.cmbSpecialisation3);
            this.grp3.Controls.Add(this.cmbUniversity3);
            this.grp3.Controls.Add(this.cmbYear3);
            this.grp3.Controls.Add(this.txtCvFile3);
            this.grp3.Controls.Add(this.lblDiploma);
            this.grp3.Controls.Add(this.cmbDegree4);
            this.grp3.Controls.Add(this.cmbSpecialisation4);
            this.grp3.Controls.Add(this.cmbUniversity4);
            this.grp3.Controls.Add(this.cmbYear4);
            this.grp3.Controls.Add(this.txtCvFile4);
            this.grp3.Controls.Add(this.lblHigherSecondary);
            this.grp3.Controls.Add(this.cmbDegree5);
            this.grp3.Controls.Add(this.cmbSpecialisation5);
            this.grp3.Controls.Add(this.cmbUniversity5);
            this.grp3.Controls.Add(this.cmbYear5);
            this.grp3.Controls.Add(this.txtCvFile5);
            this.grp3.Controls.Add(this.lblSecondary);
            this.grp3.Controls.Add(this.cmbDegree6);
            this.grp3.Controls.Add(this.cmbSpecialisation6);
            this.grp3.Controls.Add(this.cmbUniversity6);
            this.grp3.Controls.Add(this.cmbYear6);
            this.grp3.Controls.Add(this.txtCvFile6);
            this.grp3.Controls.Add(this.lblCertifation);
            this.grp3.Controls.Add(this.cmbDegree7);
            this.grp3.Controls.Add(this.cmbSpecialisation7);
            this.grp3.Controls.Add(this.cmbUniversity7);
            this.grp3.Controls.Add(this.cmbYear7);
            this.grp3.Controls.Add(this.txtCvFile7);
            this.grp3.Controls.Add(this.lblTraining);
            this.grp3.Controls.Add(this.cmbDegree8);
            this.grp3.Controls.Add(this.cmbSpecialisation8);
            this.grp3.Controls.Add(this.cmbUniversity8);
            this.grp3.Controls.Add(this.cmbYear8);
            this.grp3.Controls.Add(this.txtCvFile8);
            this.grp3.Controls.Add(this.lblOthers);
            this.grp3.Controls.Add(this.cmbDegree9);
            this.grp3.Controls.Add(this.cmbSpecialisation9);
            this.grp3.Controls.Add(this.cmbUniversity9);
            this.grp3.Controls.Add(this.cmbYear9);
            this.grp3.Controls.Add(this.txtCvFile9);
            this.grp3.Controls.Add(this.btnNewDegree);
            this.grp3.Controls.Add(this.lblCheckedBy);
            this.grp3.Controls.Add(this.cmbEmpNo);
            this.grp3.Controls.Add(this.lblEmployee);
            this.grp3.Controls.Add(this.lblCheckDate);
            this.grp3.Controls.Add(this.dtpCheckDate);
            this.grp3.Controls.Add(this.lblEdnRemarks);
            this.grp3.Controls.Add(this.txtEdnRemarks);
            this.grp3.Controls.Add(this.btnEducationAdd);
            this.grp3.Controls.Add(this.btnEducationEdit);
            this.grp3.Controls.Add(this.btnEducationRemove);
            this.grp3.Controls.Add(this.btnClear3);
            this.grp3.Controls.Add(this.btnClose3);
            this.grp3.Location = new System.Drawing.Point(6, 6);
            this.grp3.Name = "grp3";
            this.grp3.Size = new System.Drawing.Size(955, 470);
            this.grp3.TabIndex = 0;
            this.grp3.Text = "EDUCATION";
            // 
            // lblLevel
            // 
            this.lblLevel.Location = new System.Drawing.Point(8, 20);
            this.lblLevel.Name = "lblLevel";
            this.lblLevel.Size = new System.Drawing.Size(110, 18);
            this.lblLevel.TabIndex = 0;
            this.lblLevel.Text = "Level";
            // 
            // lblDegreeHead
            // 
            this.lblDegreeHead.Location = new System.Drawing.Point(120, 20);
            this.lblDegreeHead.Name = "lblDegreeHead";
            this.lblDegreeHead.Size = new System.Drawing.Size(160, 18);
            this.lblDegreeHead.TabIndex = 1;
            this.lblDegreeHead.Text = "Degree";
            // 
            // lblSpecialisationHead
            // 
            this.lblSpecialisationHead.Location = new System.Drawing.Point(290, 20);
            this.lblSpecialisationHead.Name = "lblSpecialisationHead";
            this.lblSpecialisationHead.Size = new System.Drawing.Size(160, 18);
            this.lblSpecialisationHead.TabIndex = 2;
            this.lblSpecialisationHead.Text = "Specialisation";
            // 
            // lblUniversityHead
            // 
            this.lblUniversityHead.Location = new System.Drawing.Point(460, 20);
            this.lblUniversityHead.Name = "lblUniversityHead";
            this.lblUniversityHead.Size = new System.Drawing.Size(210, 18);
            this.lblUniversityHead.TabIndex = 3;
            this.lblUniversityHead.Text = "University";
            // 
            // lblYearHead
            // 
            this.lblYearHead.Location = new System.Drawing.Point(680, 20);
            this.lblYearHead.Name = "lblYearHead";
            this.lblYearHead.Size = new System.Drawing.Size(100, 18);
            this.lblYearHead.TabIndex = 4;
            this.lblYearHead.Text = "Year";
            // 
            // lblCertFileHead
            // 
            this.lblCertFileHead.Location = new System.Drawing.Point(790, 20);
            this.lblCertFileHead.Name = "lblCertFileHead";
            this.lblCertFileHead.Size = new System.Drawing.Size(155, 18);
            this.lblCertFileHead.TabIndex = 5;
            this.lblCertFileHead.Text = "Certificate File";
            // 
            // lblDoctorate
            // 
            this.lblDoctorate.Location = new System.Drawing.Point(8, 43);
            this.lblDoctorate.Name = "lblDoctorate";
            this.lblDoctorate.Size = new System.Drawing.Size(110, 18);
            this.lblDoctorate.TabIndex = 6;
            this.lblDoctorate.Text = "Doctorate";
            // 
            // cmbDegree1
            // 
            this.cmbDegree1.Location = new System.Drawing.Point(120, 40);
            this.cmbDegree1.Name = "cmbDegree1";
            this.cmbDegree1.Size = new System.Drawing.Size(160, 21);
            this.cmbDegree1.TabIndex = 7;
            this.cmbDegree1.FormattingEnabled = true;
            // 
            // cmbSpecialisation1
            // 
            this.cmbSpecialisation1.Location = new System.Drawing.Point(290, 40);
            this.cmbSpecialisation1.Name = "cmbSpecialisation1";
            this.cmbSpecialisation1.Size = new System.Drawing.Size(160, 21);
            this.cmbSpecialisation1.TabIndex = 8;
            this.cmbSpecialisation1.FormattingEnabled = true;
            // 
            // cmbUniversity1
            // 
            this.cmbUniversity1.Location = new System.Drawing.Point(460, 40);
            this.cmbUniversity1.Name = "cmbUniversity1";
            this.cmbUniversity1.Size = new System.Drawing.Size(210, 21);
            this.cmbUniversity1.TabIndex = 9;
            this.cmbUniversity1.FormattingEnabled = true;
            // 
            // cmbYear1
            // 
            this.cmbYear1.Location = new System.Drawing.Point(680, 40);
            this.cmbYear1.Name = "cmbYear1";
            this.cmbYear1.Size = new System.Drawing.Size(100, 21);
            this.cmbYear1.TabIndex = 10;
            this.cmbYear1.FormattingEnabled = true;
            // 
            // txtCvFile1
            // 
            this.txtCvFile1.Location = new System.Drawing.Point(790, 40);
            this.txtCvFile1.Name = "txtCvFile1";
            this.txtCvFile1.Size = new System.Drawing.Size(155, 20);
            this.txtCvFile1.TabIndex = 11;
            // 
            // lblMasters
            // 
            this.lblMasters.Location = new System.Drawing.Point(8, 71);
            this.lblMasters.Name = "lblMasters";
            this.lblMasters.Size = new System.Drawing.Size(110, 18);
            this.lblMasters.TabIndex = 12;
            this.lblMasters.Text = "Masters";
            // 
            // cmbDegree2
            // 
            this.cmbDegree2.Location = new System.Drawing.Point(120, 68);
            this.cmbDegree2.Name = "cmbDegree2";
            this.cmbDegree2.Size = new System.Drawing.Size(160, 21);
            this.cmbDegree2.TabIndex = 13;
            this.cmbDegree2.FormattingEnabled = true;
            // 
            // cmbSpecialisation2
            // 
            this.cmbSpecialisation2.Location = new System.Drawing.Point(290, 68);
            this.cmbSpecialisation2.Name = "cmbSpecialisation2";
            this.cmbSpecialisation2.Size = new System.Drawing.Size(160, 21);
            this.cmbSpecialisation2.TabIndex = 14;
            this.cmbSpecialisation2.FormattingEnabled = true;
            // 
            // cmbUniversity2
            // 
            this.cmbUniversity2.Location = new System.Drawing.Point(460, 68);
            this.cmbUniversity2.Name = "cmbUniversity2";
            this.cmbUniversity2.Size = new System.Drawing.Size(210, 21);
            this.cmbUniversity2.TabIndex = 15;
            this.cmbUniversity2.FormattingEnabled = true;
            // 
            // cmbYear2
            // 
            this.cmbYear2.Location = new System.Drawing.Point(680, 68);
            this.cmbYear2.Name = "cmbYear2";
            this.cmbYear2.Size = new System.Drawing.Size(100, 21);
            this.cmbYear2.TabIndex = 16;
            this.cmbYear2.FormattingEnabled = true;
            // 
            // txtCvFile2
            // 
            this.txtCvFile2.Location = new System.Drawing.Point(790, 68);
            this.txtCvFile2.Name = "txtCvFile2";
            this.txtCvFile2.Size = new System.Drawing.Size(155, 20);
            this.txtCvFile2.TabIndex = 17;
            // 
            // lblBachelors
            // 
            this.lblBachelors.Location = new System.Drawing.Point(8, 99);
            this.lblBachelors.Name = "lblBachelors";
            this.lblBachelors.Size = new System.Drawing.Size(110, 18);
            this.lblBachelors.TabIndex = 18;
            this.lblBachelors.Text = "Bachelors";
            // 
            // cmbDegree3
            // 
            this.cmbDegree3.Location = new System.Drawing.Point(120, 96);
            this.cmbDegree3.Name = "cmbDegree3";
            this.cmbDegree3.Size = new System.Drawing.Size(160, 21);
            this.cmbDegree3.TabIndex = 19;
            this.cmbDegree3.FormattingEnabled = true;
            // 
            // cmbSpecialisation3
            // 
            this.cmbSpecialisation3.Location = new System.Drawing.Point(290, 96);
            this.cmbSpecialisation3.Name = "cmbSpecialisation3";
            this.cmbSpecialisation3.Size = new System.Drawing.Size(160, 21);
            this.cmbSpecialisation3.TabIndex = 20;
            this.cmbSpecialisation3.FormattingEnabled = true;
            // 
            // cmbUniversity3
            // 
            this.cmbUniversity3.Location = new System.Drawing.Point(460, 96);
            this.cmbUniversity3.Name = "cmbUniversity3";
            this.cmbUniversity3.Size = new System.Drawing.Size(210, 21);
            this.cmbUniversity3.TabIndex = 21;
            this.cmbUniversity3.FormattingEnabled = true;
            // 
            // cmbYear3
            // 
            this.cmbYear3.Location = new System.Drawing.Point(680, 96);
            this.cmbYear3.Name = "cmbYear3";
            this.cmbYear3.Size = new System.Drawing.Size(100, 21);
            this.cmbYear3.TabIndex = 22;
            this.cmbYear3.FormattingEnabled = true;
            // 
            // txtCvFile3
            // 
            this.txtCvFile3.Location = new System.Drawing.Point(790, 96);
            this.txtCvFile3.Name = "txtCvFile3";
            this.txtCvFile3.Size = new System.Drawing.Size(155, 20);
            this.txtCvFile3.TabIndex = 23;
            // 
            // lblDiploma
            // 
            this.lblDiploma.Location = new System.Drawing.Point(8, 127);
            this.lblDiploma.Name = "lblDiploma";
            this.lblDiploma.Size = new System.Drawing.Size(110, 18);
            this.lblDiploma.TabIndex = 24;
            this.lblDiploma.Text = "Diploma";
            // 
            // cmbDegree4
            // 
            this.cmbDegree4.Location = new System.Drawing.Point(120, 124);
            this.cmbDegree4.Name = "cmbDegree4";
            this.cmbDegree4.Size = new System.Drawing.Size(160, 21);
            this.cmbDegree4.TabIndex = 25;
            this.cmbDegree4.FormattingEnabled = true;
            // 
            // cmbSpecialisation4
            // 
            this.cmbSpecialisation4.Location = new System.Drawing.Point(290, 124);
            this.cmbSpecialisation4.Name = "cmbSpecialisation4";
            this.cmbSpecialisation4.Size = new System.Drawing.Size(160, 21);
            this.cmbSpecialisation4.TabIndex = 26;
            this.cmbSpecialisation4.FormattingEnabled = true;
            // 
            // cmbUniversity4
            // 
            this.cmbUniversity4.Location = new System.Drawing.Point(460, 124);
            this.cmbUniversity4.Name = "cmbUniversity4";
            this.cmbUniversity4.Size = new System.Drawing.Size(210, 21);
            this.cmbUniversity4.TabIndex = 27;
            this.cmbUniversity4.FormattingEnabled = true;
            // 
            // cmbYear4
            // 
            this.cmbYear4.Location = new System.Drawing.Point(680, 124);
            this.cmbYear4.Name = "cmbYear4";
            this.cmbYear4.Size = new System.Drawing.Size(100, 21);
            this.cmbYear4.TabIndex = 28;
            this.cmbYear4.FormattingEnabled = true;
            // 
            // txtCvFile4
            // 
            this.txtCvFile4.Location = new System.Drawing.Point(790, 124);
            this.txtCvFile4.Name = "txtCvFile4";
            this.txtCvFile4.Size = new System.Drawing.Size(155, 20);
            this.txtCvFile4.TabIndex = 29;
            // 
            // lblHigherSecondary
            // 
            this.lblHigherSecondary.Location = new System.Drawing.Point(8, 155);
            this.lblHigherSecondary.Name = "lblHigherSecondary";
            this.lblHigherSecondary.Size = new System.Drawing.Size(110, 18);
            this.lblHigherSecondary.TabIndex = 30;
            this.lblHigherSecondary.Text = "Higher Secondary";
            // 
            // cmbDegree5
            // 
            this.cmbDegree5.Location = new System.Drawing.Point(120, 152);
            this.cmbDegree5.Name = "cmbDegree5";
            this.cmbDegree5.Size = new System.Drawing.Size(160, 21);
            this.cmbDegree5.TabIndex = 31;
            this.cmbDegree5.FormattingEnabled = true;
            // 
            // cmbSpecialisation5
            // 
            this.cmbSpecialisation5.Location = new System.Drawing.Point(290, 152);
            this.cmbSpecialisation5.Name = "cmbSpecialisation5";
            this.cmbSpecialisation5.Size = new System.Drawing.Size(160, 21);
            this.cmbSpecialisation5.TabIndex = 32;
            this.cmbSpecialisation5.FormattingEnabled = true;
            // 
            // cmbUniversity5
            // 
            this.cmbUniversity5.Location = new System.Drawing.Point(460, 152);
            this.cmbUniversity5.Name = "cmbUniversity5";
            this.cmbUniversity5.Size = new System.Drawing.Size(210, 21);
            this.cmbUniversity5.TabIndex = 33;
            this.cmbUniversity5.FormattingEnabled = true;
            // 
            // cmbYear5
            // 
            this.cmbYear5.Location = new System.Drawing.Point(680, 152);
            this.cmbYear5.Name = "cmbYear5";
            this.cmbYear5.Size = new System.Drawing.Size(100, 21);
            this.cmbYear5.TabIndex = 34;
            this.cmbYear5.FormattingEnabled = true;
            // 
            // txtCvFile5
            // 
            this.txtCvFile5.Location = new System.Drawing.Point(790, 152);
            this.txtCvFile5.Name = "txtCvFile5";
            this.txtCvFile5.Size = new System.Drawing.Size(155, 20);
            this.txtCvFile5.TabIndex = 35;
            // 
            // lblSecondary
            // 
            this.lblSecondary.Location = new System.Drawing.Point(8, 183);
            this.lblSecondary.Name = "lblSecondary";
            this.lblSecondary.Size = new System.Drawing.Size(110, 18);
            this.lblSecondary.TabIndex = 36;
            this.lblSecondary.Text = "Secondary";
            // 
            // cmbDegree6
            // 
            this.cmbDegree6.Location = new System.Drawing.Point(120, 180);
            this.cmbDegree6.Name = "cmbDegree6";
            this.cmbDegree6.Size = new System.Drawing.Size(160, 21);
            this.cmbDegree6.TabIndex = 37;
            this.cmbDegree6.FormattingEnabled = true;
            // 
            // cmbSpecialisation6
            // 
            this.cmbSpecialisation6.Location = new System.Drawing.Point(290, 180);
            this.cmbSpecialisation6.Name = "cmbSpecialisation6";
            this.cmbSpecialisation6.Size = new System.Drawing.Size(160, 21);
            this.cmbSpecialisation6.TabIndex = 38;
            this.cmbSpecialisation6.FormattingEnabled = true;
            // 
            // cmbUniversity6
            // 
            this.cmbUniversity6.Location = new System.Drawing.Point(460, 180);
            this.cmbUniversity6.Name = "cmbUniversity6";
            this.cmbUniversity6.Size = new System.Drawing.Size(210, 21);
            this.cmbUniversity6.TabIndex = 39;
            this.cmbUniversity6.FormattingEnabled = true;
            // 
            // cmbYear6
            // 
            this.cmbYear6.Location = new System.Drawing.Point(680, 180);
            this.cmbYear6.Name = "cmbYear6";
            this.cmbYear6.Size = new System.Drawing.Size(100, 21);
            this.cmbYear6.TabIndex = 40;
            this.cmbYear6.FormattingEnabled = true;
            this.cmbYear6.SelectedIndexChanged += new System.EventHandler(this.cmbYear6_SelectedIndexChanged);
            // 
            // txtCvFile6
            // 
            this.txtCvFile6.Location = new System.Drawing.Point(790, 180);
            this.txtCvFile6.Name = "txtCvFile6";
            this.txtCvFile6.Size = new System.Drawing.Size(155, 20);
            this.txtCvFile6.TabIndex = 41;
            this.txtCvFile6.TextChanged += new System.EventHandler(this.txtCvFile6_TextChanged);
            // 
            // lblCertifation
            // 
            this.lblCertifation.Location = new System.Drawing.Point(8, 211);
            this.lblCertifation.Name = "lblCertifation";
            this.lblCertifation.Size = new System.Drawing.Size(110, 18);
            this.lblCertifation.TabIndex = 42;
            this.lblCertifation.Text = "Certification";
            this.lblCertifation.Click += new System.EventHandler(this.lblCertifation_Click);
            // 
            // cmbDegree7
            // 
            this.cmbDegree7.Location = new System.Drawing.Point(120, 208);
            this.cmbDegree7.Name = "cmbDegree7";
            this.cmbDegree7.Size = new System.Drawing.Size(160, 21);
            this.cmbDegree7.TabIndex = 43;
            this.cmbDegree7.FormattingEnabled = true;
            // 
            // cmbSpecialisation7
            // 
            this.cmbSpecialisation7.Location = new System.Drawing.Point(290, 208);
            this.cmbSpecialisation7.Name = "cmbSpecialisation7";
            this.cmbSpecialisation7.Size = new System.Drawing.Size(160, 21);
            this.cmbSpecialisation7.TabIndex = 44;
            this.cmbSpecialisation7.FormattingEnabled = true;
            // 
            // cmbUniversity7
            // 
            this.cmbUniversity7.Location = new System.Drawing.Point(460, 208);
            this.cmbUniversity7.Name = "cmbUniversity7";
            this.cmbUniversity7.Size = new System.Drawing.Size(210, 21);
            this.cmbUniversity7.TabIndex = 45;
            this.cmbUniversity7.FormattingEnabled = true;
            this.cmbUniversity7.SelectedIndexChanged += new System.EventHandler(this.cmbUniversity7_SelectedIndexChanged);
            // 
            // cmbYear7
            // 
            this.cmbYear7.Location = new System.Drawing.Point(680, 208);
            this.cmbYear7.Name = "cmbYear7";
            this.cmbYear7.Size = new System.Drawing.Size(100, 21);
            this.cmbYear7.TabIndex = 46;
            this.cmbYear7.FormattingEnabled = true;
            this.cmbYear7.SelectedIndexChanged += new System.EventHandler(this.cmbYear7_SelectedIndexChanged);
            // 
            // txtCvFile7
            // 
            this.txtCvFile7.Location = new System.Drawing.Point(790, 208);
            this.txtCvFile7.Name = "txtCvFile7";
            this.txtCvFile7.Size = new System.Drawing.Size(155, 20);
            this.txtCvFile7.TabIndex = 47;
            // 
            // lblTraining
            // 
            this.lblTraining.Location = new System.Drawing.Point(8, 239);
            this.lblTraining.Name = "lblTraining";
            this.lblTraining.Size = new System.Drawing.Size(110, 18);
            this.lblTraining.TabIndex = 48;
            this.lblTraining.Text = "Training";
            // 
            // cmbDegree8
            // 
            this.cmbDegree8.Location = new System.Drawing.Point(120, 236);
            this.cmbDegree8.Name = "cmbDegree8";
            this.cmbDegree8.Size = new System.Drawing.Size(160, 21);
            this.cmbDegree8.TabIndex = 49;
            this.cmbDegree8.FormattingEnabled = true;
            // 
            // cmbSpecialisation8
            // 
            this.cmbSpecialisation8.Location = new System.Drawing.Point(290, 236);
            this.cmbSpecialisation8.Name = "cmbSpecialisation8";
            this.cmbSpecialisation8.Size = new System.Drawing.Size(160, 21);
            this.cmbSpecialisation8.TabIndex = 50;
            this.cmbSpecialisation8.FormattingEnabled = true;
            // 
            // cmbUniversity8
            // 
            this.cmbUniversity8.Location = new System.Drawing.Point(460, 236);
            this.cmbUniversity8.Name = "cmbUniversity8";
            this.cmbUniversity8.Size = new System.Drawing.Size(210, 21);
            this.cmbUniversity8.TabIndex = 51;
            this.cmbUniversity8.FormattingEnabled = true;
            this.cmbUniversity8.SelectedIndexChanged += new System.EventHandler(this.cmbUniversity8_SelectedIndexChanged);
            // 
            // cmbYear8
            // 
            this.cmbYear8.Location = new System.Drawing.Point(680, 236);
            this.cmbYear8.Name = "cmbYear8";
            this.cmbYear8.Size = new System.Drawing.Size(100, 21);
            this.cmbYear8.TabIndex = 52;
            this.cmbYear8.FormattingEnabled = true;
            this.cmbYear8.SelectedIndexChanged += new System.EventHandler(this.cmbYear8_SelectedIndexChanged);
            // 
            // txtCvFile8
            // 
            this.txtCvFile8.Location = new System.Drawing.Point(790, 236);
            this.txtCvFile8.Name = "txtCvFile8";
            this.txtCvFile8.Size = new System.Drawing.Size(155, 20);
            this.txtCvFile8.TabIndex = 53;
            // 
            // lblOthers
            // 
            this.lblOthers.Location = new System.Drawing.Point(8, 267);
            this.lblOthers.Name = "lblOthers";
            this.lblOthers.Size = new System.Drawing.Size(110, 18);
            this.lblOthers.TabIndex = 54;
            this.lblOthers.Text = "Others";
            // 
            // cmbDegree9
            // 
            this.cmbDegree9.Location = new System.Drawing.Point(120, 264);
            this.cmbDegree9.Name = "cmbDegree9";
            this.cmbDegree9.Size = new System.Drawing.Size(160, 21);
            this.cmbDegree9.TabIndex = 55;
            this.cmbDegree9.FormattingEnabled = true;
            // 
            // cmbSpecialisation9
            // 
            this.cmbSpecialisation9.Location = new System.Drawing.Point(290, 264);
            this.cmbSpecialisation9.Name = "cmbSpecialisation9";
            this.cmbSpecialisation9.Size = new System.Drawing.Size(160, 21);
            this.cmbSpecialisation9.TabIndex = 56;
            this.cmbSpecialisation9.FormattingEnabled = true;
            // 
            // cmbUniversity9
            // 
            this.cmbUniversity9.Location = new System.Drawing.Point(460, 264);
            this.cmbUniversity9.Name = "cmbUniversity9";
            this.cmbUniversity9.Size = new System.Drawing.Size(210, 21);
            this.cmbUniversity9.TabIndex = 57;
            this.cmbUniversity9.FormattingEnabled = true;
            this.cmbUniversity9.SelectedIndexChanged += new System.EventHandler(this.cmbUniversity9_SelectedIndexChanged);
            // 
            // cmbYear9
            // 
            this.cmbYear9.Location = new System.Drawing.Point(680, 264);
            this.cmbYear9.Name = "cmbYear9";
            this.cmbYear9.Size = new System.Drawing.Size(100, 21);
            this.cmbYear9.TabIndex = 58;
            this.cmbYear9.FormattingEnabled = true;
            this.cmbYear9.SelectedIndexChanged += new System.EventHandler(this.cmbYear9_SelectedIndexChanged);
            // 
            // txtCvFile9
            // 
            this.txtCvFile9.Location = new System.Drawing.Point(790, 264);
            this.txtCvFile9.Name = "txtCvFile9";
            this.txtCvFile9.Size = new System.Drawing.Size(155, 20);
            this.txtCvFile9.TabIndex = 59;
            // 
            // btnNewDegree
            // 
            this.btnNewDegree.Location = new System.Drawing.Point(120, 292);
            this.btnNewDegree.Name = "btnNewDegree";
            this.btnNewDegree.Size = new System.Drawing.Size(110, 23);
            this.btnNewDegree.TabIndex = 60;
            this.btnNewDegree.Text = "&New Degree";
            this.btnNewDegree.UseVisualStyleBackColor = true;
            this.btnNewDegree.Click += new System.EventHandler(this.btnNewDegree_Click);
            // 
            // lblCheckedBy
            // 
            this.lblCheckedBy.Location = new System.Drawing.Point(8, 331);
            this.lblCheckedBy.Name = "lblCheckedBy";
            this.lblCheckedBy.Size = new System.Drawing.Size(150, 18);
            this.lblCheckedBy.TabIndex = 61;
            this.lblCheckedBy.Text = "Checked by [Emp No] *";
            // 
            // cmbEmpNo
            // 
            this.cmbEmpNo.Location = new System.Drawing.Point(160, 330);
            this.cmbEmpNo.Name = "cmbEmpNo";
            this.cmbEmpNo.Size = new System.Drawing.Size(150, 21);
            this.cmbEmpNo.TabIndex = 62;
            this.cmbEmpNo.FormattingEnabled = true;
            this.cmbEmpNo.SelectedIndexChanged += new System.EventHandler(this.cmbEmployee_SelectedIndexChanged);
            // 
            // lblEmployee
            // 
            this.lblEmployee.Location = new System.Drawing.Point(320, 333);
            this.lblEmployee.Name = "lblEmployee";
            this.lblEmployee.Size = new System.Drawing.Size(300, 18);
            this.lblEmployee.TabIndex = 63;
            this.lblEmployee.Text = "";
            // 
            // lblCheckDate
            // 
            this.lblCheckDate.Location = new System.Drawing.Point(8, 361);
            this.lblCheckDate.Name = "lblCheckDate";
            this.lblCheckDate.Size = new System.Drawing.Size(150, 18);
            this.lblCheckDate.TabIndex = 64;
            this.lblCheckDate.Text = "Checked on";
            // 
            // dtpCheckDate
            // 
            this.dtpCheckDate.Location = new System.Drawing.Point(160, 360);
            this.dtpCheckDate.Name = "dtpCheckDate";
            this.dtpCheckDate.Size = new System.Drawing.Size(120, 20);
            this.dtpCheckDate.TabIndex = 65;
            // 
            // lblEdnRemarks
            // 
            this.lblEdnRemarks.Location = new System.Drawing.Point(8, 391);
            this.lblEdnRemarks.Name = "lblEdnRemarks";
            this.lblEdnRemarks.Size = new System.Drawing.Size(150, 18);
            this.lblEdnRemarks.TabIndex = 66;
            this.lblEdnRemarks.Text = "Remarks";
            // 
            // txtEdnRemarks
            // 
            this.txtEdnRemarks.Location = new System.Drawing.Point(160, 390);
            this.txtEdnRemarks.Name = "txtEdnRemarks";
            this.txtEdnRemarks.Size = new System.Drawing.Size(500, 20);
            this.txtEdnRemarks.TabIndex = 67;
            this.txtEdnRemarks.Leave += new System.EventHandler(this.txtRemarks_Leave);
            // 
            // btnEducationAdd
            // 
            this.btnEducationAdd.Location = new System.Drawing.Point(8, 430);
            this.btnEducationAdd.Name = "btnEducationAdd";
            this.btnEducationAdd.Size = new System.Drawing.Size(85, 23);
            this.btnEducationAdd.TabIndex = 68;
            this.btnEducationAdd.Text = "&Add";
            this.btnEducationAdd.UseVisualStyleBackColor = true;
            this.btnEducationAdd.Click += new System.EventHandler(this.btnEducationAdd_Click);
            // 
            // btnEducationEdit
            // 
            this.btnEducationEdit.Location = new System.Drawing.Point(100, 430);
            this.btnEducationEdit.Name = "btnEducationEdit";
            this.btnEducationEdit.Size = new System.Drawing.Size(85, 23);
            this.btnEducationEdit.TabIndex = 69;
            this.btnEducationEdit.Text = "&Edit";
            this.btnEducationEdit.UseVisualStyleBackColor = true;
            this.btnEducationEdit.Click += new System.EventHandler(this.btnEducationEdit_Click);
            // 
            // btnEducationRemove
            // 
            this.btnEducationRemove.Location = new System.Drawing.Point(192, 430);
            this.btnEducationRemove.Name = "btnEducationRemove";
            this.btnEducationRemove.Size = new System.Drawing.Size(85, 23);
            this.btnEducationRemove.TabIndex = 70;
            this.btnEducationRemove.Text = "&Remove";
            this.btnEducationRemove.UseVisualStyleBackColor = true;
            // 
            // btnClear3
            // 
            this.btnClear3.Location = new System.Drawing.Point(284, 430);
            this.btnClear3.Name = "btnClear3";
            this.btnClear3.Size = new System.Drawing.Size(85, 23);
            this.btnClear3.TabIndex = 71;
            this.btnClear3.Text = "&Clear";
            this.btnClear3.UseVisualStyleBackColor = true;
            this.btnClear3.Click += new System.EventHandler(this.btnClear3_Click);
            // 
            // btnClose3
            // 
            this.btnClose3.Location = new System.Drawing.Point(376, 430);
            this.btnClose3.Name = "btnClose3";
            this.btnClose3.Size = new System.Drawing.Size(85, 23);
            this.btnClose3.TabIndex = 72;
            this.btnClose3.Text = "C&lose";
            this.btnClose3.UseVisualStyleBackColor = true;
            this.btnClose3.Click += new System.EventHandler(this.btnClose3_Click);
            // 
            // grp4
            // 
            this.grp4.Controls.Add(this.lblLocation);
            this.grp4.Controls.Add(this.cmbLocation);
            this.grp4.Controls.Add(this.lblSection);
            this.grp4.Controls.Add(this.cmbSection);
            this.grp4.Controls.Add(this.lblDoj);
            this.grp4.Controls.Add(this.dtpDoj);
            this.grp4.Controls.Add(this.lblToj);
            this.grp4.Controls.Add(this.txtToj);
            this.grp4.Controls.Add(this.lblSupervisorNo);
            this.grp4.Controls.Add(this.cmbSupervisorNo);
            this.grp4.Controls.Add(this.lblManager);
            this.grp4.Controls.Add(this.lblSalary);
            this.grp4.Controls.Add(this.dtpSalary);
            this.grp4.Controls.Add(this.pnlSwefAm);
            this.grp4.Controls.Add(this.btnDojSubmit);
            this.grp4.Controls.Add(this.btnClose4);
            this.grp4.Location = new System.Drawing.Point(6, 6);
            this.grp4.Name = "grp4";
            this.grp4.Size = new System.Drawing.Size(955, 260);
            this.grp4.TabIndex = 0;
            this.grp4.Text = "JOINING DUTY [Special Permission Required]";
            // 
            // lblLocation
            // 
            this.lblLocation.Location = new System.Drawing.Point(8, 26);
            this.lblLocation.Name = "lblLocation";
            this.lblLocation.Size = new System.Drawing.Size(120, 18);
            this.lblLocation.TabIndex = 0;
            this.lblLocation.Text = "Location *";
            // 
            // cmbLocation
            // 
            this.cmbLocation.Location = new System.Drawing.Point(130, 25);
            this.cmbLocation.Name = "cmbLocation";
            this.cmbLocation.Size = new System.Drawing.Size(180, 21);
            this.cmbLocation.TabIndex = 1;
            this.cmbLocation.FormattingEnabled = true;
            // 
            // lblSection
            // 
            this.lblSection.Location = new System.Drawing.Point(8, 56);
            this.lblSection.Name = "lblSection";
            this.lblSection.Size = new System.Drawing.Size(120, 18);
            this.lblSection.TabIndex = 2;
            this.lblSection.Text = "Section *";
            // 
            // cmbSection
            // 
            this.cmbSection.Location = new System.Drawing.Point(130, 55);
            this.cmbSection.Name = "cmbSection";
            this.cmbSection.Size = new System.Drawing.Size(180, 21);
            this.cmbSection.TabIndex = 3;
            this.cmbSection.FormattingEnabled = true;
            // 
            // lblDoj
            // 
            this.lblDoj.Location = new System.Drawing.Point(8, 86);
            this.lblDoj.Name = "lblDoj";
            this.lblDoj.Size = new System.Drawing.Size(120, 18);
            this.lblDoj.TabIndex = 4;
            this.lblDoj.Text = "Date of Joining";
            // 
            // dtpDoj
            // 
            this.dtpDoj.Location = new System.Drawing.Point(130, 85);
            this.dtpDoj.Name = "dtpDoj";
            this.dtpDoj.Size = new System.Drawing.Size(120, 20);
            this.dtpDoj.TabIndex = 5;
            // 
            // lblToj
            // 
            this.lblToj.Location = new System.Drawing.Point(8, 116);
            this.lblToj.Name = "lblToj";
            this.lblToj.Size = new System.Drawing.Size(120, 18);
            this.lblToj.TabIndex = 6;
            this.lblToj.Text = "Time [HH:MM]";
            // 
            // txtToj
            // 
            this.txtToj.Location = new System.Drawing.Point(130, 115);
            this.txtToj.Name = "txtToj";
            this.txtToj.Size = new System.Drawing.Size(60, 20);
            this.txtToj.TabIndex = 7;
            this.txtToj.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtToj_KeyPress);
            this.txtToj.Leave += new System.EventHandler(this.txtToj_Leave);
            // 
            // lblSupervisorNo
            // 
            this.lblSupervisorNo.Location = new System.Drawing.Point(8, 146);
            this.lblSupervisorNo.Name = "lblSupervisorNo";
            this.lblSupervisorNo.Size = new System.Drawing.Size(120, 18);
            this.lblSupervisorNo.TabIndex = 8;
            this.lblSupervisorNo.Text = "Supervisor [Emp No]";
            // 
            // cmbSupervisorNo
            // 
            this.cmbSupervisorNo.Location = new System.Drawing.Point(130, 145);
            this.cmbSupervisorNo.Name = "cmbSupervisorNo";
            this.cmbSupervisorNo.Size = new System.Drawing.Size(180, 21);
            this.cmbSupervisorNo.TabIndex = 9;
            this.cmbSupervisorNo.FormattingEnabled = true;
            this.cmbSupervisorNo.SelectedIndexChanged += new System.EventHandler(this.cmbSupervisor_SelectedIndexChanged);
            // 
            // lblManager
            // 
            this.lblManager.Location = new System.Drawing.Point(320, 148);
            this.lblManager.Name = "lblManager";
            this.lblManager.Size = new System.Drawing.Size(300, 18);
            this.lblManager.TabIndex = 10;
            this.lblManager.Text = "";
            // 
            // lblSalary
            // 
            this.lblSalary.Location = new System.Drawing.Point(8, 176);
            this.lblSalary.Name = "lblSalary";
            this.lblSalary.Size = new System.Drawing.Size(120, 18);
            this.lblSalary.TabIndex = 11;
            this.lblSalary.Text = "Salary w.e.f.";
            // 
            // dtpSalary
            // 
            this.dtpSalary.Location = new System.Drawing.Point(130, 175);
            this.dtpSalary.Name = "dtpSalary";
            this.dtpSalary.Size = new System.Drawing.Size(120, 20);
            this.dtpSalary.TabIndex = 12;
            // 
            // pnlSwefAm
            // 
            this.pnlSwefAm.Controls.Add(this.optAm);
            this.pnlSwefAm.Controls.Add(this.optPm);
            this.pnlSwefAm.Location = new System.Drawing.Point(260, 170);
            this.pnlSwefAm.Name = "pnlSwefAm";
            this.pnlSwefAm.Size = new System.Drawing.Size(130, 26);
            this.pnlSwefAm.TabIndex = 13;
            // 
            // optAm
            // 
            this.optAm.Location = new System.Drawing.Point(4, 4);
            this.optAm.Name = "optAm";
            this.optAm.Size = new System.Drawing.Size(55, 17);
            this.optAm.TabIndex = 0;
            this.optAm.Text = "AM";
            this.optAm.UseVisualStyleBackColor = true;
            this.optAm.Checked = true;
            // 
            // optPm
            // 
            this.optPm.Location = new System.Drawing.Point(64, 4);
            this.optPm.Name = "optPm";
            this.optPm.Size = new System.Drawing.Size(55, 17);
            this.optPm.TabIndex = 1;
            this.optPm.Text = "PM";
            this.optPm.UseVisualStyleBackColor = true;
            // 
            // btnDojSubmit
            // 
            this.btnDojSubmit.Location = new System.Drawing.Point(130, 215);
            this.btnDojSubmit.Name = "btnDojSubmit";
            this.btnDojSubmit.Size = new System.Drawing.Size(85, 23);
            this.btnDojSubmit.TabIndex = 14;
            this.btnDojSubmit.Text = "&Submit";
            this.btnDojSubmit.UseVisualStyleBackColor = true;
            this.btnDojSubmit.Enabled = false;
            this.btnDojSubmit.Click += new System.EventHandler(this.btnDojSubmit_Click);
            // 
            // btnClose4
            // 
            this.btnClose4.Location = new System.Drawing.Point(222, 215);
            this.btnClose4.Name = "btnClose4";
            this.btnClose4.Size = new System.Drawing.Size(85, 23);
            this.btnClose4.TabIndex = 15;
            this.btnClose4.Text = "C&lose";
            this.btnClose4.UseVisualStyleBackColor = true;
            this.btnClose4.Click += new System.EventHandler(this.btnClose4_Click);
            // 
            // gpbContract
            // 
            this.gpbContract.Controls.Add(this.lblCardNo);
            this.gpbContract.Controls.Add(this.txtCardNo);
            this.gpbContract.Controls.Add(this.lblXtraRemarks);
            this.gpbContract.Controls.Add(this.txtXtraRemarks);
            this.gpbContract.Controls.Add(this.lblContractWef);
            this.gpbContract.Controls.Add(this.dtpContractWef);
            this.gpbContract.Controls.Add(this.lblContractYear);
            this.gpbContract.Controls.Add(this.cmbContractYear);
            this.gpbContract.Controls.Add(this.lblContractExpiry);
            this.gpbContract.Controls.Add(this.dtpContractExpiry);
            this.gpbContract.Controls.Add(this.lblProbationWef);
            this.gpbContract.Controls.Add(this.dtpProbationWef);
            this.gpbContract.Controls.Add(this.lblMonths);
            this.gpbContract.Controls.Add(this.txtMonths);
            this.gpbContract.Controls.Add(this.lblProbationExpiry);
            this.gpbContract.Controls.Add(this.dtpProbationExpiry);
            this.gpbContract.Controls.Add(this.chkManager);
            this.gpbContract.Controls.Add(this.lblHireType);
            this.gpbContract.Controls.Add(this.cmbHireType);
            this.gpbContract.Controls.Add(this.gpbHireStatus);
            this.gpbContract.Location = new System.Drawing.Point(6, 6);
            this.gpbContract.Name = "gpbContract";
            this.gpbContract.Size = new System.Drawing.Size(955, 210);
            this.gpbContract.TabIndex = 0;
            this.gpbContract.Text = "Contract / Probation / Job Card";
            // 
            // lblCardNo
            // 
            this.lblCardNo.Location = new System.Drawing.Point(8, 21);
            this.lblCardNo.Name = "lblCardNo";
            this.lblCardNo.Size = new System.Drawing.Size(110, 18);
            this.lblCardNo.TabIndex = 0;
            this.lblCardNo.Text = "Job Card No";
            // 
            // txtCardNo
            // 
            this.txtCardNo.Location = new System.Drawing.Point(120, 20);
            this.txtCardNo.Name = "txtCardNo";
            this.txtCardNo.Size = new System.Drawing.Size(120, 20);
            this.txtCardNo.TabIndex = 1;
            // 
            // lblXtraRemarks
            // 
            this.lblXtraRemarks.Location = new System.Drawing.Point(260, 21);
            this.lblXtraRemarks.Name = "lblXtraRemarks";
            this.lblXtraRemarks.Size = new System.Drawing.Size(90, 18);
            this.lblXtraRemarks.TabIndex = 2;
            this.lblXtraRemarks.Text = "Remarks";
            // 
            // txtXtraRemarks
            // 
            this.txtXtraRemarks.Location = new System.Drawing.Point(352, 20);
            this.txtXtraRemarks.Name = "txtXtraRemarks";
            this.txtXtraRemarks.Size = new System.Drawing.Size(430, 20);
            this.txtXtraRemarks.TabIndex = 3;
            this.txtXtraRemarks.Leave += new System.EventHandler(this.txtRemarks_Leave);
            // 
            // lblContractWef
            // 
            this.lblContractWef.Location = new System.Drawing.Point(8, 51);
            this.lblContractWef.Name = "lblContractWef";
            this.lblContractWef.Size = new System.Drawing.Size(110, 18);
            this.lblContractWef.TabIndex = 4;
            this.lblContractWef.Text = "Contract w.e.f.";
            // 
            // dtpContractWef
            // 
            this.dtpContractWef.Location = new System.Drawing.Point(120, 50);
            this.dtpContractWef.Name = "dtpContractWef";
            this.dtpContractWef.Size = new System.Drawing.Size(120, 20);
            this.dtpContractWef.TabIndex = 5;
            // 
            // lblContractYear
            // 
            this.lblContractYear.Location = new System.Drawing.Point(260, 51);
            this.lblContractYear.Name = "lblContractYear";
            this.lblContractYear.Size = new System.Drawing.Size(90, 18);
            this.lblContractYear.TabIndex = 6;
            this.lblContractYear.Text = "Period";
            // 
            // cmbContractYear
            // 
            this.cmbContractYear.Location = new System.Drawing.Point(352, 50);
            this.cmbContractYear.Name = "cmbContractYear";
            this.cmbContractYear.Size = new System.Drawing.Size(80, 21);
            this.cmbContractYear.TabIndex = 7;
            this.cmbContractYear.FormattingEnabled = true;
            // 
            // lblContractExpiry
            // 
            this.lblContractExpiry.Location = new System.Drawing.Point(470, 51);
            this.lblContractExpiry.Name = "lblContractExpiry";
            this.lblContractExpiry.Size = new System.Drawing.Size(110, 18);
            this.lblContractExpiry.TabIndex = 8;
            this.lblContractExpiry.Text = "Contract Expiry";
            // 
            // dtpContractExpiry
            // 
            this.dtpContractExpiry.Location = new System.Drawing.Point(582, 50);
            this.dtpContractExpiry.Name = "dtpContractExpiry";
            this.dtpContractExpiry.Size = new System.Drawing.Size(120, 20);
            this.dtpContractExpiry.TabIndex = 9;
            // 
            // lblProbationWef
            // 
            this.lblProbationWef.Location = new System.Drawing.Point(8, 81);
            this.lblProbationWef.Name = "lblProbationWef";
            this.lblProbationWef.Size = new System.Drawing.Size(110, 18);
            this.lblProbationWef.TabIndex = 10;
            this.lblProbationWef.Text = "Probation w.e.f.";
            // 
            // dtpProbationWef
            // 
            this.dtpProbationWef.Location = new System.Drawing.Point(120, 80);
            this.dtpProbationWef.Name = "dtpProbationWef";
            this.dtpProbationWef.Size = new System.Drawing.Size(120, 20);
            this.dtpProbationWef.TabIndex = 11;
            // 
            // lblMonths
            // 
            this.lblMonths.Location = new System.Drawing.Point(260, 81);
            this.lblMonths.Name = "lblMonths";
            this.lblMonths.Size = new System.Drawing.Size(90, 18);
            this.lblMonths.TabIndex = 12;
            this.lblMonths.Text = "Months";
            // 
            // txtMonths
            // 
            this.txtMonths.Location = new System.Drawing.Point(352, 80);
            this.txtMonths.Name = "txtMonths";
            this.txtMonths.Size = new System.Drawing.Size(40, 20);
            this.txtMonths.TabIndex = 13;
            this.txtMonths.TextChanged += new System.EventHandler(this.txtMonths_TextChanged);
            // 
            // lblProbationExpiry
            // 
            this.lblProbationExpiry.Location = new System.Drawing.Point(470, 81);
            this.lblProbationExpiry.Name = "lblProbationExpiry";
            this.lblProbationExpiry.Size = new System.Drawing.Size(110, 18);
            this.lblProbationExpiry.TabIndex = 14;
            this.lblProbationExpiry.Text = "Probation Expiry";
            // 
            // dtpProbationExpiry
            // 
            this.dtpProbationExpiry.Location = new System.Drawing.Point(582, 80);
            this.dtpProbationExpiry.Name = "dtpProbationExpiry";
            this.dtpProbationExpiry.Size = new System.Drawing.Size(120, 20);
            this.dtpProbationExpiry.TabIndex = 15;
            // 
            // chkManager
            // 
            this.chkManager.Location = new System.Drawing.Point(8, 112);
            this.chkManager.Name = "chkManager";
            this.chkManager.Size = new System.Drawing.Size(200, 17);
            this.chkManager.TabIndex = 16;
            this.chkManager.Text = "Manager / Supervisor";
            this.chkManager.UseVisualStyleBackColor = true;
            // 
            // lblHireType
            // 
            this.lblHireType.Location = new System.Drawing.Point(8, 161);
            this.lblHireType.Name = "lblHireType";
            this.lblHireType.Size = new System.Drawing.Size(110, 18);
            this.lblHireType.TabIndex = 17;
            this.lblHireType.Text = "Hire Type";
            // 
            // cmbHireType
            // 
            this.cmbHireType.Location = new System.Drawing.Point(120, 160);
            this.cmbHireType.Name = "cmbHireType";
            this.cmbHireType.Size = new System.Drawing.Size(150, 21);
            this.cmbHireType.TabIndex = 18;
            this.cmbHireType.FormattingEnabled = true;
            // 
            // gpbHireStatus
            // 
            this.gpbHireStatus.Controls.Add(this.optFamily);
            this.gpbHireStatus.Controls.Add(this.optBachelor);
            this.gpbHireStatus.Location = new System.Drawing.Point(300, 150);
            this.gpbHireStatus.Name = "gpbHireStatus";
            this.gpbHireStatus.Size = new System.Drawing.Size(200, 35);
            this.gpbHireStatus.TabIndex = 19;
            this.gpbHireStatus.TabStop = false;
            // 
            // optFamily
            // 
            this.optFamily.Location = new System.Drawing.Point(6, 12);
            this.optFamily.Name = "optFamily";
            this.optFamily.Size = new System.Drawing.Size(80, 17);
            this.optFamily.TabIndex = 0;
            this.optFamily.Text = "Family";
            this.optFamily.UseVisualStyleBackColor = true;
            this.optFamily.Checked = true;
            // 
            // optBachelor
            // 
            this.optBachelor.Location = new System.Drawing.Point(96, 12);
            this.optBachelor.Name = "optBachelor";
            this.optBachelor.Size = new System.Drawing.Size(90, 17);
            this.optBachelor.TabIndex = 1;
            this.optBachelor.Text = "Bachelor";
            this.optBachelor.UseVisualStyleBackColor = true;
            // 
            // gpbNameInIqama
            // 
            this.gpbNameInIqama.Controls.Add(this.lblNameInIqama);
            this.gpbNameInIqama.Controls.Add(this.txtNameInIqama);
            this.gpbNameInIqama.Controls.Add(this.lblProfession);
            this.gpbNameInIqama.Controls.Add(this.cmbProfession);
            this.gpbNameInIqama.Location = new System.Drawing.Point(6, 222);
            this.gpbNameInIqama.Name = "gpbNameInIqama";
            this.gpbNameInIqama.Size = new System.Drawing.Size(955, 60);
            this.gpbNameInIqama.TabIndex = 1;
            this.gpbNameInIqama.Text = "As in Iqama";
            // 
            // lblNameInIqama
            // 
            this.lblNameInIqama.Location = new System.Drawing.Point(8, 23);
            this.lblNameInIqama.Name = "lblNameInIqama";
            this.lblNameInIqama.Size = new System.Drawing.Size(110, 18);
            this.lblNameInIqama.TabIndex = 0;
            this.lblNameInIqama.Text = "Name";
            // 
            // txtNameInIqama
            // 
            this.txtNameInIqama.Location = new System.Drawing.Point(120, 22);
            this.txtNameInIqama.Name = "txtNameInIqama";
            this.txtNameInIqama.Size = new System.Drawing.Size(250, 20);
            this.txtNameInIqama.TabIndex = 1;
            // 
            // lblProfession
            // 
            this.lblProfession.Location = new System.Drawing.Point(400, 23);
            this.lblProfession.Name = "lblProfession";
            this.lblProfession.Size = new System.Drawing.Size(90, 18);
            this.lblProfession.TabIndex = 2;
            this.lblProfession.Text = "Profession";
            // 
            // cmbProfession
            // 
            this.cmbProfession.Location = new System.Drawing.Point(492, 22);
            this.cmbProfession.Name = "cmbProfession";
            this.cmbProfession.Size = new System.Drawing.Size(180, 21);
            this.cmbProfession.TabIndex = 3;
            this.cmbProfession.FormattingEnabled = true;
            this.cmbProfession.SelectedIndexChanged += new System.EventHandler(this.cmbProfession_SelectedIndexChanged);
            // 
            // btnContractAdd
            // 
            this.btnContractAdd.Location = new System.Drawing.Point(6, 292);
            this.btnContractAdd.Name = "btnContractAdd";
            this.btnContractAdd.Size = new System.Drawing.Size(85, 23);
            this.btnContractAdd.TabIndex = 2;
            this.btnContractAdd.Text = "&Add";
            this.btnContractAdd.UseVisualStyleBackColor = true;
            this.btnContractAdd.Click += new System.EventHandler(this.btnEducationAdd_Click);
            // 
            // btnContractEdit
            // 
            this.btnContractEdit.Location = new System.Drawing.Point(98, 292);
            this.btnContractEdit.Name = "btnContractEdit";
            this.btnContractEdit.Size = new System.Drawing.Size(85, 23);
            this.btnContractEdit.TabIndex = 3;
            this.btnContractEdit.Text = "&Edit";
            this.btnContractEdit.UseVisualStyleBackColor = true;
            this.btnContractEdit.Click += new System.EventHandler(this.btnEducationAdd_Click);
            // 
            // btnContractRemove
            // 
            this.btnContractRemove.Location = new System.Drawing.Point(190, 292);
            this.btnContractRemove.Name = "btnContractRemove";
            this.btnContractRemove.Size = new System.Drawing.Size(85, 23);
            this.btnContractRemove.TabIndex = 4;
            this.btnContractRemove.Text = "&Remove";
            this.btnContractRemove.UseVisualStyleBackColor = true;
            // 
            // lblDependentDetails
            // 
            this.lblDependentDetails.Location = new System.Drawing.Point(6, 11);
            this.lblDependentDetails.Name = "lblDependentDetails";
            this.lblDependentDetails.Size = new System.Drawing.Size(130, 18);
            this.lblDependentDetails.TabIndex = 0;
            this.lblDependentDetails.Text = "Dependent Details";
            // 
            // txtDependentDetails
            // 
            this.txtDependentDetails.Location = new System.Drawing.Point(138, 10);
            this.txtDependentDetails.Name = "txtDependentDetails";
            this.txtDependentDetails.Size = new System.Drawing.Size(800, 50);
            this.txtDependentDetails.TabIndex = 1;
            this.txtDependentDetails.Multiline = true;
            // 
            // g2
            // 
            this.g2.Location = new System.Drawing.Point(6, 70);
            this.g2.Name = "g2";
            this.g2.Size = new System.Drawing.Size(955, 450);
            this.g2.TabIndex = 2;
            this.g2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            // 
            // picSign
            // 
            this.picSign.Location = new System.Drawing.Point(6, 10);
            this.picSign.Name = "picSign";
            this.picSign.Size = new System.Drawing.Size(200, 80);
            this.picSign.TabIndex = 0;
            this.picSign.TabStop = false;
            this.picSign.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // 
            // btnSignature
            // 
            this.btnSignature.Location = new System.Drawing.Point(6, 96);
            this.btnSignature.Name = "btnSignature";
            this.btnSignature.Size = new System.Drawing.Size(90, 23);
            this.btnSignature.TabIndex = 1;
            this.btnSignature.Text = "Signature";
            this.btnSignature.UseVisualStyleBackColor = true;
            // 
            // chkSignatureRemove
            // 
            this.chkSignatureRemove.Location = new System.Drawing.Point(104, 99);
            this.chkSignatureRemove.Name = "chkSignatureRemove";
            this.chkSignatureRemove.Size = new System.Drawing.Size(80, 17);
            this.chkSignatureRemove.TabIndex = 2;
            this.chkSignatureRemove.Text = "Remove";
            this.chkSignatureRemove.UseVisualStyleBackColor = true;
            // 
            // lblPassportFile
            // 
            this.lblPassportFile.Location = new System.Drawing.Point(6, 136);
            this.lblPassportFile.Name = "lblPassportFile";
            this.lblPassportFile.Size = new System.Drawing.Size(100, 18);
            this.lblPassportFile.TabIndex = 3;
            this.lblPassportFile.Text = "Passport File";
            // 
            // txtPassportFile
            // 
            this.txtPassportFile.Location = new System.Drawing.Point(108, 135);
            this.txtPassportFile.Name = "txtPassportFile";
            this.txtPassportFile.Size = new System.Drawing.Size(300, 20);
            this.txtPassportFile.TabIndex = 4;
            this.txtPassportFile.ReadOnly = true;
            // 
            // btnShowPassport
            // 
            this.btnShowPassport.Location = new System.Drawing.Point(420, 134);
            this.btnShowPassport.Name = "btnShowPassport";
            this.btnShowPassport.Size = new System.Drawing.Size(75, 23);
            this.btnShowPassport.TabIndex = 5;
            this.btnShowPassport.Text = "Show";
            this.btnShowPassport.UseVisualStyleBackColor = true;
            this.btnShowPassport.Enabled = false;
            // 
            // chkPassportRemove
            // 
            this.chkPassportRemove.Location = new System.Drawing.Point(505, 137);
            this.chkPassportRemove.Name = "chkPassportRemove";
            this.chkPassportRemove.Size = new System.Drawing.Size(80, 17);
            this.chkPassportRemove.TabIndex = 6;
            this.chkPassportRemove.Text = "Remove";
            this.chkPassportRemove.UseVisualStyleBackColor = true;
            // 
            // lblVisaFile
            // 
            this.lblVisaFile.Location = new System.Drawing.Point(6, 166);
            this.lblVisaFile.Name = "lblVisaFile";
            this.lblVisaFile.Size = new System.Drawing.Size(100, 18);
            this.lblVisaFile.TabIndex = 7;
            this.lblVisaFile.Text = "Visa File";
            // 
            // txtVisaFile
            // 
            this.txtVisaFile.Location = new System.Drawing.Point(108, 165);
            this.txtVisaFile.Name = "txtVisaFile";
            this.txtVisaFile.Size = new System.Drawing.Size(300, 20);
            this.txtVisaFile.TabIndex = 8;
            this.txtVisaFile.ReadOnly = true;
            // 
            // btnShowVisa
            // 
            this.btnShowVisa.Location = new System.Drawing.Point(420, 164);
            this.btnShowVisa.Name = "btnShowVisa";
            this.btnShowVisa.Size = new System.Drawing.Size(75, 23);
            this.btnShowVisa.TabIndex = 9;
            this.btnShowVisa.Text = "Show";
            this.btnShowVisa.UseVisualStyleBackColor = true;
            this.btnShowVisa.Enabled = false;
            // 
            // chkVisaRemove
            // 
            this.chkVisaRemove.Location = new System.Drawing.Point(505, 167);
            this.chkVisaRemove.Name = "chkVisaRemove";
            this.chkVisaRemove.Size = new System.Drawing.Size(80, 17);
            this.chkVisaRemove.TabIndex = 10;
            this.chkVisaRemove.Text = "Remove";
            this.chkVisaRemove.UseVisualStyleBackColor = true;
            // 
            // lblIqamaFile
            // 
            this.lblIqamaFile.Location = new System.Drawing.Point(6, 196);
            this.lblIqamaFile.Name = "lblIqamaFile";
            this.lblIqamaFile.Size = new System.Drawing.Size(100, 18);
            this.lblIqamaFile.TabIndex = 11;
            this.lblIqamaFile.Text = "Iqama File";
            // 
            // txtIqamaFile
            // 
            this.txtIqamaFile.Location = new System.Drawing.Point(108, 195);
            this.txtIqamaFile.Name = "txtIqamaFile";
            this.txtIqamaFile.Size = new System.Drawing.Size(300, 20);
            this.txtIqamaFile.TabIndex = 12;
            this.txtIqamaFile.ReadOnly = true;
            // 
            // btnShowIqama
            // 
            this.btnShowIqama.Location = new System.Drawing.Point(420, 194);
            this.btnShowIqama.Name = "btnShowIqama";
            this.btnShowIqama.Size = new System.Drawing.Size(75, 23);
            this.btnShowIqama.TabIndex = 13;
            this.btnShowIqama.Text = "Show";
            this.btnShowIqama.UseVisualStyleBackColor = true;
            this.btnShowIqama.Enabled = false;
            // 
            // chKIqamaRemove
            // 
            this.chKIqamaRemove.Location = new System.Drawing.Point(505, 197);
            this.chKIqamaRemove.Name = "chKIqamaRemove";
            this.chKIqamaRemove.Size = new System.Drawing.Size(80, 17);
            this.chKIqamaRemove.TabIndex = 14;
            this.chKIqamaRemove.Text = "Remove";
            this.chKIqamaRemove.UseVisualStyleBackColor = true;
            // 
            // lblEmpDetails
            // 
            this.lblEmpDetails.Location = new System.Drawing.Point(6, 235);
            this.lblEmpDetails.Name = "lblEmpDetails";
            this.lblEmpDetails.Size = new System.Drawing.Size(400, 60);
            this.lblEmpDetails.TabIndex = 15;
            this.lblEmpDetails.Text = "";
            // 
            // lblDescription
            // 
            this.lblDescription.Location = new System.Drawing.Point(420, 235);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(450, 60);
            this.lblDescription.TabIndex = 16;
            this.lblDescription.Text = "";
            // 
            // EmployeeMaster
            // 
            this.ClientSize = new System.Drawing.Size(990, 650);
            this.Controls.Add(this.tabControl1);
            this.Name = "EmployeeMaster";
            this.Text = "EMPLOYEE MASTER";
            this.Load += new System.EventHandler(this.EmployeeMaster_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picSign)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.g2)).EndInit();
            this.gpbNameInIqama.ResumeLayout(false);
            this.gpbNameInIqama.PerformLayout();
            this.gpbHireStatus.ResumeLayout(false);
            this.gpbHireStatus.PerformLayout();
            this.gpbContract.ResumeLayout(false);
            this.gpbContract.PerformLayout();
            this.pnlSwefAm.ResumeLayout(false);
            this.pnlSwefAm.PerformLayout();
            this.grp4.ResumeLayout(false);
            this.grp4.PerformLayout();
            this.grp3.ResumeLayout(false);
            this.grp3.PerformLayout();
            this.gpbAddress.ResumeLayout(false);
            this.gpbAddress.PerformLayout();
            this.gpbAddress1.ResumeLayout(false);
            this.gpbAddress1.PerformLayout();
            this.grp2.ResumeLayout(false);
            this.grp2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.g1)).EndInit();
            this.gpbExpiry.ResumeLayout(false);
            this.gpbExpiry.PerformLayout();
            this.gpbDesignation.ResumeLayout(false);
            this.gpbDesignation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPhoto)).EndInit();
            this.gpbGender.ResumeLayout(false);
            this.gpbGender.PerformLayout();
            this.gpb1.ResumeLayout(false);
            this.gpb1.PerformLayout();
            this.tabPage7.ResumeLayout(false);
            this.tabPage7.PerformLayout();
            this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.GroupBox gpb1;
        private System.Windows.Forms.Label lblEmpNo;
        private System.Windows.Forms.TextBox txtEmpNo;
        private System.Windows.Forms.CheckBox chkAuto;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Button btnSearchDependent;
        private System.Windows.Forms.Label label73;
        private System.Windows.Forms.Label lblFName;
        private System.Windows.Forms.TextBox txtEmployee;
        private System.Windows.Forms.Label lblMiddleName;
        private System.Windows.Forms.TextBox txtMiddleName;
        private System.Windows.Forms.Label lblLastName;
        private System.Windows.Forms.TextBox txtLastName;
        private System.Windows.Forms.Label lblAge;
        private System.Windows.Forms.TextBox txtAge;
        private System.Windows.Forms.Label lblDob;
        private System.Windows.Forms.DateTimePicker dtpDob;
        private System.Windows.Forms.Label lblGender;
        private System.Windows.Forms.GroupBox gpbGender;
        private System.Windows.Forms.RadioButton optMale;
        private System.Windows.Forms.RadioButton optFemale;
        private System.Windows.Forms.CheckBox chkTemporary;
        private System.Windows.Forms.Label lblSlNo;
        private System.Windows.Forms.TextBox txtSlNo;
        private System.Windows.Forms.Label lblRef;
        private System.Windows.Forms.TextBox txtChildEmpNo;
        private System.Windows.Forms.CheckBox chkAutoChild;
        private System.Windows.Forms.Label lblMgStatus;
        private System.Windows.Forms.ComboBox cmbMgStatus;
        private System.Windows.Forms.Label lblReligion;
        private System.Windows.Forms.ComboBox cmbReligion;
        private System.Windows.Forms.Label lblPob;
        private System.Windows.Forms.ComboBox cmbPob;
        private System.Windows.Forms.Label lblQualification;
        private System.Windows.Forms.ComboBox cmbQualification;
        private System.Windows.Forms.Label lblCitizen;
        private System.Windows.Forms.ComboBox cmbCitizen;
        private System.Windows.Forms.Label lblExperience;
        private System.Windows.Forms.ComboBox cmbExperience;
        private System.Windows.Forms.Label lblNationality;
        private System.Windows.Forms.ComboBox cmbNationality;
        private System.Windows.Forms.Label lblRelation;
        private System.Windows.Forms.ComboBox cmbRelation;
        private System.Windows.Forms.Label lblCivilStatus;
        private System.Windows.Forms.ComboBox cmbCivilStatus;
        private System.Windows.Forms.Label lblDependents;
        private System.Windows.Forms.TextBox txtDependents;
        private System.Windows.Forms.Label lblHelp3;
        private System.Windows.Forms.Label lblRemarks;
        private System.Windows.Forms.TextBox txtRemarks;
        private System.Windows.Forms.Button btnCv;
        private System.Windows.Forms.TextBox txtCvFile;
        private System.Windows.Forms.Label lblHelp1;
        private System.Windows.Forms.PictureBox picPhoto;
        private System.Windows.Forms.Button btnPhoto;
        private System.Windows.Forms.CheckBox chkPhotoRemove;
        private System.Windows.Forms.GroupBox gpbDesignation;
        private System.Windows.Forms.Label lblDesignation;
        private System.Windows.Forms.ComboBox cmbDesignation;
        private System.Windows.Forms.Label lblDepartment;
        private System.Windows.Forms.ComboBox cmbDepartment;
        private System.Windows.Forms.Label lblSpecialisation;
        private System.Windows.Forms.ComboBox cmbSpecialisation;
        private System.Windows.Forms.GroupBox gpbExpiry;
        private System.Windows.Forms.Label lblPassportNo;
        private System.Windows.Forms.TextBox txtPassportNo;
        private System.Windows.Forms.Label lblPpExpiry;
        private System.Windows.Forms.DateTimePicker dtpPpExpiry;
        private System.Windows.Forms.Label lblVisaNo;
        private System.Windows.Forms.TextBox txtVisaNo;
        private System.Windows.Forms.Label lblVisaExpiry;
        private System.Windows.Forms.DateTimePicker dtpVisaExpiry;
        private System.Windows.Forms.Label lblIqamaNo;
        private System.Windows.Forms.TextBox txtIqamaNo;
        private System.Windows.Forms.Label lblIqExpiry;
        private System.Windows.Forms.DateTimePicker dtpIqExpiry;
        private System.Windows.Forms.Label lblInsuranceNo;
        private System.Windows.Forms.TextBox txtInsuranceNo;
        private System.Windows.Forms.Label lblInsExpiry;
        private System.Windows.Forms.DateTimePicker dtpInsExpiry;
        private System.Windows.Forms.DataGridView g1;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Button cmdClear;
        private System.Windows.Forms.Button btnMasters;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblHelp;
        private System.Windows.Forms.GroupBox grp2;
        private System.Windows.Forms.GroupBox gpbAddress1;
        private System.Windows.Forms.GroupBox gpbAddress;
        private System.Windows.Forms.Label lblAddress1;
        private System.Windows.Forms.TextBox txtAddress1;
        private System.Windows.Forms.Label lblPhone1;
        private System.Windows.Forms.TextBox txtPhone1;
        private System.Windows.Forms.Label lblMobile1;
        private System.Windows.Forms.TextBox txtMobile1;
        private System.Windows.Forms.Label lblEmail;
        private System.Windows.Forms.TextBox txtEmail;
        private System.Windows.Forms.Label lblContactPerson1;
        private System.Windows.Forms.TextBox txtContactPerson1;
        private System.Windows.Forms.Label lblRelation1;
        private System.Windows.Forms.ComboBox cmbRelation1;
        private System.Windows.Forms.Label lblContactPhone1;
        private System.Windows.Forms.TextBox txtContactPhone1;
        private System.Windows.Forms.Label lblContactMobile1;
        private System.Windows.Forms.TextBox txtContactMobile1;
        private System.Windows.Forms.Label lblAddress2;
        private System.Windows.Forms.TextBox txtAddress2;
        private System.Windows.Forms.Label lblPhone2;
        private System.Windows.Forms.TextBox txtPhone2;
        private System.Windows.Forms.Label lblMobile2;
        private System.Windows.Forms.TextBox txtMobile2;
        private System.Windows.Forms.Label lblContactPerson2;
        private System.Windows.Forms.TextBox txtContactPerson2;
        private System.Windows.Forms.Label lblRelation2;
        private System.Windows.Forms.ComboBox cmbRelation2;
        private System.Windows.Forms.Label lblContactPhone2;
        private System.Windows.Forms.TextBox txtContactPhone2;
        private System.Windows.Forms.Label lblContactMobile2;
        private System.Windows.Forms.TextBox txtContactMobile2;
        private System.Windows.Forms.Button btnAddressAdd;
        private System.Windows.Forms.Button btnAddressEdit;
        private System.Windows.Forms.Button btnAddressRemove;
        private System.Windows.Forms.Button btnClear2;
        private System.Windows.Forms.Button btnClose2;
        private System.Windows.Forms.GroupBox grp3;
        private System.Windows.Forms.Label lblLevel;
        private System.Windows.Forms.Label lblDegreeHead;
        private System.Windows.Forms.Label lblSpecialisationHead;
        private System.Windows.Forms.Label lblUniversityHead;
        private System.Windows.Forms.Label lblYearHead;
        private System.Windows.Forms.Label lblCertFileHead;
        private System.Windows.Forms.Label lblDoctorate;
        private System.Windows.Forms.ComboBox cmbDegree1;
        private System.Windows.Forms.ComboBox cmbSpecialisation1;
        private System.Windows.Forms.ComboBox cmbUniversity1;
        private System.Windows.Forms.ComboBox cmbYear1;
        private System.Windows.Forms.TextBox txtCvFile1;
        private System.Windows.Forms.Label lblMasters;
        private System.Windows.Forms.ComboBox cmbDegree2;
        private System.Windows.Forms.ComboBox cmbSpecialisation2;
        private System.Windows.Forms.ComboBox cmbUniversity2;
        private System.Windows.Forms.ComboBox cmbYear2;
        private System.Windows.Forms.TextBox txtCvFile2;
        private System.Windows.Forms.Label lblBachelors;
        private System.Windows.Forms.ComboBox cmbDegree3;
        private System.Windows.Forms.ComboBox cmbSpecialisation3;
        private System.Windows.Forms.ComboBox cmbUniversity3;
        private System.Windows.Forms.ComboBox cmbYear3;
        private System.Windows.Forms.TextBox txtCvFile3;
        private System.Windows.Forms.Label lblDiploma;
        private System.Windows.Forms.ComboBox cmbDegree4;
        private System.Windows.Forms.ComboBox cmbSpecialisation4;
        private System.Windows.Forms.ComboBox cmbUniversity4;
        private System.Windows.Forms.ComboBox cmbYear4;
        private System.Windows.Forms.TextBox txtCvFile4;
        private System.Windows.Forms.Label lblHigherSecondary;
        private System.Windows.Forms.ComboBox cmbDegree5;
        private System.Windows.Forms.ComboBox cmbSpecialisation5;
        private System.Windows.Forms.ComboBox cmbUniversity5;
        private System.Windows.Forms.ComboBox cmbYear5;
        private System.Windows.Forms.TextBox txtCvFile5;
        private System.Windows.Forms.Label lblSecondary;
        private System.Windows.Forms.ComboBox cmbDegree6;
        private System.Windows.Forms.ComboBox cmbSpecialisation6;
        private System.Windows.Forms.ComboBox cmbUniversity6;
        private System.Windows.Forms.ComboBox cmbYear6;
        private System.Windows.Forms.TextBox txtCvFile6;
        private System.Windows.Forms.Label lblCertifation;
        private System.Windows.Forms.ComboBox cmbDegree7;
        private System.Windows.Forms.ComboBox cmbSpecialisation7;
        private System.Windows.Forms.ComboBox cmbUniversity7;
        private System.Windows.Forms.ComboBox cmbYear7;
        private System.Windows.Forms.TextBox txtCvFile7;
        private System.Windows.Forms.Label lblTraining;
        private System.Windows.Forms.ComboBox cmbDegree8;
        private System.Windows.Forms.ComboBox cmbSpecialisation8;
        private System.Windows.Forms.ComboBox cmbUniversity8;
        private System.Windows.Forms.ComboBox cmbYear8;
        private System.Windows.Forms.TextBox txtCvFile8;
        private System.Windows.Forms.Label lblOthers;
        private System.Windows.Forms.ComboBox cmbDegree9;
        private System.Windows.Forms.ComboBox cmbSpecialisation9;
        private System.Windows.Forms.ComboBox cmbUniversity9;
        private System.Windows.Forms.ComboBox cmbYear9;
        private System.Windows.Forms.TextBox txtCvFile9;
        private System.Windows.Forms.Button btnNewDegree;
        private System.Windows.Forms.Label lblCheckedBy;
        private System.Windows.Forms.ComboBox cmbEmpNo;
        private System.Windows.Forms.Label lblEmployee;
        private System.Windows.Forms.Label lblCheckDate;
        private System.Windows.Forms.DateTimePicker dtpCheckDate;
        private System.Windows.Forms.Label lblEdnRemarks;
        private System.Windows.Forms.TextBox txtEdnRemarks;
        private System.Windows.Forms.Button btnEducationAdd;
        private System.Windows.Forms.Button btnEducationEdit;
        private System.Windows.Forms.Button btnEducationRemove;
        private System.Windows.Forms.Button btnClear3;
        private System.Windows.Forms.Button btnClose3;
        private System.Windows.Forms.GroupBox grp4;
        private System.Windows.Forms.Label lblLocation;
        private System.Windows.Forms.ComboBox cmbLocation;
        private System.Windows.Forms.Label lblSection;
        private System.Windows.Forms.ComboBox cmbSection;
        private System.Windows.Forms.Label lblDoj;
        private System.Windows.Forms.DateTimePicker dtpDoj;
        private System.Windows.Forms.Label lblToj;
        private System.Windows.Forms.TextBox txtToj;
        private System.Windows.Forms.Label lblSupervisorNo;
        private System.Windows.Forms.ComboBox cmbSupervisorNo;
        private System.Windows.Forms.Label lblManager;
        private System.Windows.Forms.Label lblSalary;
        private System.Windows.Forms.DateTimePicker dtpSalary;
        private System.Windows.Forms.Panel pnlSwefAm;
        private System.Windows.Forms.RadioButton optAm;
        private System.Windows.Forms.RadioButton optPm;
        private System.Windows.Forms.Button btnDojSubmit;
        private System.Windows.Forms.Button btnClose4;
        private System.Windows.Forms.GroupBox gpbContract;
        private System.Windows.Forms.Label lblCardNo;
        private System.Windows.Forms.TextBox txtCardNo;
        private System.Windows.Forms.Label lblXtraRemarks;
        private System.Windows.Forms.TextBox txtXtraRemarks;
        private System.Windows.Forms.Label lblContractWef;
        private System.Windows.Forms.DateTimePicker dtpContractWef;
        private System.Windows.Forms.Label lblContractYear;
        private System.Windows.Forms.ComboBox cmbContractYear;
        private System.Windows.Forms.Label lblContractExpiry;
        private System.Windows.Forms.DateTimePicker dtpContractExpiry;
        private System.Windows.Forms.Label lblProbationWef;
        private System.Windows.Forms.DateTimePicker dtpProbationWef;
        private System.Windows.Forms.Label lblMonths;
        private System.Windows.Forms.TextBox txtMonths;
        private System.Windows.Forms.Label lblProbationExpiry;
        private System.Windows.Forms.DateTimePicker dtpProbationExpiry;
        private System.Windows.Forms.CheckBox chkManager;
        private System.Windows.Forms.Label lblHireType;
        private System.Windows.Forms.ComboBox cmbHireType;
        private System.Windows.Forms.GroupBox gpbHireStatus;
        private System.Windows.Forms.RadioButton optFamily;
        private System.Windows.Forms.RadioButton optBachelor;
        private System.Windows.Forms.GroupBox gpbNameInIqama;
        private System.Windows.Forms.Label lblNameInIqama;
        private System.Windows.Forms.TextBox txtNameInIqama;
        private System.Windows.Forms.Label lblProfession;
        private System.Windows.Forms.ComboBox cmbProfession;
        private System.Windows.Forms.Button btnContractAdd;
        private System.Windows.Forms.Button btnContractEdit;
        private System.Windows.Forms.Button btnContractRemove;
        private System.Windows.Forms.Label lblDependentDetails;
        private System.Windows.Forms.TextBox txtDependentDetails;
        private System.Windows.Forms.DataGridView g2;
        private System.Windows.Forms.PictureBox picSign;
        private System.Windows.Forms.Button btnSignature;
        private System.Windows.Forms.CheckBox chkSignatureRemove;
        private System.Windows.Forms.Label lblPassportFile;
        private System.Windows.Forms.TextBox txtPassportFile;
        private System.Windows.Forms.Button btnShowPassport;
        private System.Windows.Forms.CheckBox chkPassportRemove;
        private System.Windows.Forms.Label lblVisaFile;
        private System.Windows.Forms.TextBox txtVisaFile;
        private System.Windows.Forms.Button btnShowVisa;
        private System.Windows.Forms.CheckBox chkVisaRemove;
        private System.Windows.Forms.Label lblIqamaFile;
        private System.Windows.Forms.TextBox txtIqamaFile;
        private System.Windows.Forms.Button btnShowIqama;
        private System.Windows.Forms.CheckBox chKIqamaRemove;
        private System.Windows.Forms.Label lblEmpDetails;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.OpenFileDialog opnPhotoFile;
        private System.Windows.Forms.OpenFileDialog opnCvFile;
        private System.Windows.Forms.OpenFileDialog opnSignFile;
        private System.Windows.Forms.OpenFileDialog opnPassportFile;
        private System.Windows.Forms.OpenFileDialog opnVisaFile;
        private System.Windows.Forms.OpenFileDialog opnIqamaFile;
        private System.Windows.Forms.OpenFileDialog opnDesignFile;
    }
}
