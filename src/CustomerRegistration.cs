/*
 * Prepares the customer registration form for use when it loads. The load handler takes the
 * progress bar from the main window's status strip and points three SqlCommand objects at the
 * shared DbModule.con connection. It reads configured defaults through the select_entryValue
 * stored procedure and parks them in control Tag properties. It fills the lookup combo boxes from
 * stored procedures, turns the parked ids into display text, and then sets up the webcam, date
 * pickers, grid styling and the tab pages this form instance shows. Several steps sit in their own
 * try blocks, so a failure in one leaves the later steps still running.
 */
#pragma warning disable 80001,80002,168
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using System.Configuration;
using WebCam_Capture;
using System.Drawing.Printing;
using System.Security.Principal;

namespace ValsaTor {
    public partial class CustomerRegistration : System.Windows.Forms.Form {
        /// <summary>
        /// Format string with two fixed decimals, so 12.5 formats as "12.50".
        /// </summary>
        string fmtStr = "{0:0.00}";
        const int sl = 0;
        const int cih = 1;
        const int cn = 2;
        const int cm = 3;
        const int sx = 4;
        const int ph = 5;
        const int mb = 6;
        const int rd = 7;
        const int fa = 8;
        const int st = 9;
        const int ad = 10;

        const int sl3 = 0;
        const int cih3 = 1;
        const int cn3 = 2;
        const int cm3 = 3;

        bool dobChanging = false;
        bool ageChanging = false;
        SqlCommand cmdR;
        SqlCommand cmdW;
        SqlCommand cmdT;
        ToolStripProgressBar mainPgbar;
        string oldUcrNo = "";
        bool reRegister = false;
        bool formLoaded = false;
        float regFeeOp, regFeeIp;
        int idh;
        int g3R;
        bool askB4SavingHp = true;
        WebCam webcam;

        System.ComponentModel.IContainer components;
        DateTimePicker dtpDOB;
        Label label22;
        TextBox txtRemarks;
        TextBox txtPin;
        Label lblPin;
        Label label21;
        Label lblState;
        Label lblPlace;
        Label lblCity;
        ComboBox cmbCareOf;
        TextBox txtGuardian;
        ComboBox cmbJob;
        DateTimePicker dtpRegDate;
        Label label11;
        Label lblProofNo;
        Label lblJob;
        Label label5;
        Label label3;
        TextBox txtName;
        Label label2;
        TextBox txtUcrNo;
        Label lblPatientNo;
        TextBox txtAddress;
        Label label23;
        ComboBox cmbProof;
        Label lblProof;
        ComboBox cmbNationality;
        ComboBox cmbState;
        ComboBox cmbPlace;
        ComboBox cmbCity;
        Button btnSearch;
        Label label7;
        NumericUpDown nudAgeYear;
        NumericUpDown nudAgeMonth;
        NumericUpDown nudAgeDays;
        GroupBox groupBox3;
        Label label10;
        Label label13;
        Label label6;
        Label label14;
        TextBox txtPhoneNo;
        Button btnPhoneNo;
        Button btnEdit;
        Button btnAdd;
        Button btnRemove;
        Button cmdClear;
        Button btnMobile;
        Label lblMobileNo;
        TextBox txtMobileNo;
        CheckBox chkAuto;
        Button btnState;
        Button btnHelp;
        CheckBox chkPrint;
        PrintDocument winPrintBill;
        PrintPreviewDialog printPreviewDialog1;
        Label label26;
        ComboBox cmbStatus;
        ToolTip toolTip1;
        Label label30;
        TabControl tabControl1;
        TabPage tabPage2;
        TabPage tabPage1;
        Button btnClose;
        DataGridView g2;
        Button btnHelp1;
        Button btnSearch2;
        CheckBox chkPhotoRemove;
        Button btnPhoto;
        PictureBox picPhoto;
        OpenFileDialog opnPhotoFile;
        Label lblClose;
        TableLayoutPanel tabMain;
        TableLayoutPanel tableLayoutPanel4;
        GroupBox groupBox7;
        TableLayoutPanel tableLayoutPanel5;
        TableLayoutPanel tableLayoutPanel6;
        TableLayoutPanel tabMiddle;
        TableLayoutPanel tableLayoutPanel9;
        TableLayoutPanel tableLayoutPanel10;
        Label lblBookingMsg;
        Label lblMessage;
        TableLayoutPanel tabMain2;
        GroupBox groupBox8;
        TabPage tabPage4;
        ComboBox cmbPostOffice;
        Label lblPostOffice;
        ComboBox cmbPob;
        Label lblPob;
        TextBox txtProofNo;
        RadioButton optFemale;
        RadioButton optMale;
        Label label1;
        DateTimePicker dtpFromDate;
        DateTimePicker dtpToDate;
        ComboBox cmbStatus2;
        Label label18;
        ComboBox cmbState2;
        Label label20;
        ComboBox cmbCity2;
        ComboBox cmbPostOffice2;
        Label label27;
        Label label25;
        TextBox txtName2;
        Label label28;
        TabPage tabPage3;
        TableLayoutPanel tabMain3;
        GroupBox groupBox1;
        TableLayoutPanel tableLayoutPanel2;
        Label label4;
        Label label15;
        TextBox txtUcrNo3;
        Label label16;
        DateTimePicker dtpRegDate3;
        Button btnSearch3;
        CheckBox chkAuto3;
        DataGridView g3;
        Label lblDetails3;
        Button btnAdd3;
        Button button2;
        TextBox txtRemarks3;
        ComboBox cmbStatus3;
        LinkLabel lnkIdProof;
        LinkLabel linkLabel2;
        Button button1;
        TableLayoutPanel tabMain4;
        TextBox txtName4;
        DataGridView g4;
        Label label9;
        DateTimePicker dtpFromDate4;
        DateTimePicker dtpToDate4;
        ComboBox cmbStatus4;
        Label label12;
        Label label17;
        ComboBox cmbPostOffice4;
        Label label29;
        ComboBox cmbCity4;
        Label label32;
        ComboBox cmbState4;
        Label label33;
        Button btnSearch4;
        Button button4;
        Button button5;
        Label label34;
        ComboBox cmbUcrNo4;
        DataGridView g42;
        TableLayoutPanel tableLayoutPanel1;
        Button btnEdit3;
        Button btnRemove3;
        Button btnClear3;
        TextBox txtAddress3;
        Label label19;
        Label label31;
        Label label35;
        TextBox txtShares;
        TextBox txtShareValue;
        Label lblShares;
        Label lblShareValue;
        Label lblTotal;
        TextBox txtTotal;
        Button btnPdfPrint;
        Label label39;
        TextBox txtPan;
        Label label40;
        TextBox txtAdhar;
        ComboBox cmbMarital;
        Label label41;
        ComboBox cmbIncome;
        Label label42;
        DateTimePicker dtpExpiryDate;
        Label label43;
        Label label8;
        TextBox txtNominee;
        Label label44;
        Label label45;
        TabPage tabPage5;
        TableLayoutPanel tabMain5;
        PictureBox imgVideo;
        PictureBox imgCapture;
        Button btnStart5;
        Button btnStop5;
        Button btnContinue5;
        Button bntClear5;
        Button bntCapture5;
        PictureBox imgCapture2;
        PictureBox imgCapture3;
        PictureBox imgCapture4;
        Label lblHelp5;
        LinkLabel linkLabel1;

        /// <summary>
        /// Double buffering is switched on after InitializeComponent has built the child controls,
        /// and works together with the composited style set in CreateParams to reduce flicker.
        /// </summary>
        public CustomerRegistration() {
            InitializeComponent();
            this.DoubleBuffered = true;
        }
        /// <summary>
        /// Adds WS_EX_COMPOSITED to the window's extended style bits so Windows paints the form and
        /// all its child controls in one double-buffered pass; the OR keeps every style bit the
        /// base class already set.
        /// </summary>
        protected override CreateParams CreateParams {
            get {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;// WS_EX_COMPOSITED 
                return cp;
            }
        }
        /// <summary>
        /// Load runs in six stages: locate the progress bar, read defaults and fill lists, start
        /// the webcam, set date pickers, style grids, and finally hide or remove controls and tab
        /// pages based on settings and the form Tag.
        /// </summary>
        private void frmPatientRegister_Load(object sender, System.EventArgs e) {
            Form mainForm = null;
            StatusStrip bStatus;

            try {
                // The main window is looked up by name and its status strip by control name, and
                // item 3 of that strip is expected to be a ToolStripProgressBar. The catch leaves
                // mainPgbar unassigned, and the lines after it use mainPgbar without a check, so
                // they rely on this lookup succeeding.
                mainForm = Application.OpenForms["MainForm"];
                bStatus = (StatusStrip)mainForm.Controls["statusStrip"];
                mainPgbar = (ToolStripProgressBar)bStatus.Items[3];
            } catch (Exception) {
            }

            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 5;

            string s = "";
            // All three commands share the single DbModule.con connection. Nothing here opens it,
            // so it must already be open when the form loads, or the first ExecuteScalar throws.
            cmdR = new SqlCommand();
            cmdR.Connection = DbModule.con;
            cmdW = new SqlCommand();
            cmdW.Connection = DbModule.con;
            cmdT = new SqlCommand();
            cmdT.Connection = DbModule.con;

            // cmdR and cmdW run stored procedures, while cmdT keeps the default text command type.
            cmdR.CommandType = CommandType.StoredProcedure;
            cmdW.CommandType = CommandType.StoredProcedure;

            btnEdit.Enabled = false;
            btnRemove.Enabled = false;
            SqlDataReader dr = null;
            #region set defaults
            string country;
            try {
                // One VarChar(40) parameter is reused, and only its value is swapped before each
                // ExecuteScalar call. Each call returns the first column of the first row for that
                // entry name. If an entry has no row, ExecuteScalar returns null and the ToString
                // call throws; the catch below then shows the error and every later step in this
                // block is skipped.
                cmdR.CommandText = "select_entryValue";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pFEntry", SqlDbType.VarChar, 40);
                cmdR.Parameters[0].Value = "dfMedicalDeptId";
                s = cmdR.ExecuteScalar().ToString();
                cmdR.Parameters[0].Value = "dfCityId";
                // Default ids are parked in the Tag of related labels and combo boxes, so other
                // handlers can read them without querying the database again.
                lblCity.Tag = cmdR.ExecuteScalar().ToString();
                cmdR.Parameters[0].Value = "dfStateId";
                lblState.Tag = cmdR.ExecuteScalar().ToString();
                cmdR.Parameters[0].Value = "dfNationalityId";
                country = cmdR.ExecuteScalar().ToString();
                cmdR.Parameters[0].Value = "dfPlaceId";
                lblPlace.Tag = cmdR.ExecuteScalar().ToString();
                cmdR.Parameters[0].Value = "dfPobId";
                lblPob.Tag = cmdR.ExecuteScalar().ToString();
                cmdR.Parameters[0].Value = "dfPostOfficeId";
                lblPostOffice.Tag = cmdR.ExecuteScalar().ToString();
                cmdR.Parameters[0].Value = "dfPin";
                txtPin.Text = cmdR.ExecuteScalar().ToString();
                cmdR.Parameters[0].Value = "ShowPinOrPbNo";
                lblPin.Text = cmdR.ExecuteScalar().ToString();
                cmdR.Parameters[0].Value = "ShowStateOrPcNo";
                lblState.Text = cmdR.ExecuteScalar().ToString();
                cmdR.Parameters[0].Value = "caseEnabledInRegn";
                s = cmdR.ExecuteScalar().ToString();
                cmdR.Parameters[0].Value = "idProofMust";
                // An idProofMust value of "1" is tested further down to mark the proof fields as
                // required.
                cmbProof.Tag = cmdR.ExecuteScalar().ToString();
                cmdR.Parameters[0].Value = "microFinace";
                // A microFinace value of "0" makes the share fields read-only, and the HideOn
                // section removes them from the layout.
                txtShares.Tag = cmdR.ExecuteScalar().ToString();
                cmdR.Parameters[0].Value = "dfjobId";
                cmbJob.Tag = cmdR.ExecuteScalar().ToString();
                cmdR.Parameters[0].Value = "dfIncomeId";
                cmbIncome.Tag = cmdR.ExecuteScalar().ToString();
                cmdR.Parameters[0].Value = "maleCustomers";
                optMale.Tag = cmdR.ExecuteScalar().ToString();

                cmdR.Parameters[0].Value = "jobMust";
                // Unlike the other tags, this one stores a bool rather than a string, which is why
                // the check further down compares it with Equals(true).
                lblJob.Tag = cmdR.ExecuteScalar().ToString().Equals("1") ? true : false;

                cmdR.Parameters[0].Value = "dfCustomerAge";
                // Holds a number of years used to set the starting date of birth. A value of "18"
                // starts the picker 18 years before CModule.systemDate. The int.Parse on this tag
                // happens outside this try block.
                dtpDOB.Tag = cmdR.ExecuteScalar().ToString();

                // Both number boxes are pre-filled by DbModule.getEntryNo, keyed by the entry name
                // and the login location.
                txtUcrNo.Text = DbModule.getEntryNo("ucrNo", DbModule.loginLocationId);
                txtUcrNo3.Text = DbModule.getEntryNo("ucrNog", DbModule.loginLocationId);
                string guardianRelationId = ConfigurationManager.AppSettings["dfGuardianRelationId"];
                // The app-setting id is joined straight into the where text. A result of "0" is
                // treated as no match and shown as the placeholder.
                s = DbModule.getSingleFieldT("relations", "relation", "relationId=" + guardianRelationId);
                cmbCareOf.Text = (s.Equals("0")) ? "-Select One-" : s;
                cmbCareOf.Tag = cmbCareOf.Text;

                // Each list is filled from its stored procedure, and the placeholder is added
                // after the database rows, so it is always the last item. Setting Text to the
                // placeholder then selects that last item.
                cmdR.CommandText = "select_countries_all";
                cmdR.Parameters.Clear();
                dr = cmdR.ExecuteReader();
                while (dr.Read())
                    cmbNationality.Items.Add(dr["country"].ToString());
                dr.Close();
                cmbNationality.Items.Add("-Select One-");
                cmbNationality.Text = "-Select One-";

                cmdR.CommandText = "get_idProofs_all";
                cmdR.Parameters.Clear();
                dr = cmdR.ExecuteReader();
                while (dr.Read())
                    cmbProof.Items.Add(dr["proof"].ToString());
                dr.Close();
                cmbProof.Items.Add("-Select One-");
                cmbProof.Text = "-Select One-";
                cmdR.CommandText = "get_customerJobs_all";
                cmdR.Parameters.Clear();
                dr = cmdR.ExecuteReader();
                while (dr.Read())
                    cmbJob.Items.Add(dr["job"].ToString());
                dr.Close();
                cmbJob.Items.Add("-Select One-");
                cmbJob.Text = "-Select One-";

                cmdR.CommandText = "get_customerStatus_all";
                cmdR.Parameters.Clear();
                dr = cmdR.ExecuteReader();
                // One status query fills all three status combo boxes, so they list the same
                // values in the same order.
                while (dr.Read()) {
                    cmbStatus.Items.Add(dr["fStatus"].ToString());
                    cmbStatus2.Items.Add(dr["fStatus"].ToString());
                    cmbStatus3.Items.Add(dr["fStatus"].ToString());
                }
                dr.Close();
                // Setting the text to "Regd Only" selects that item only if the status list
                // contains it; cmbStatus3 is then copied from cmbStatus.
                cmbStatus.Text = "Regd Only";
                cmbStatus3.Text = cmbStatus.Text;
                cmbStatus2.Items.Add("-Select One-");
                // The placeholder was added last, so index 1 is the placeholder only when there is
                // exactly one status row; with more rows it is the second status. With no rows
                // there is no index 1, and the exception skips the rest of this block.
                cmbStatus2.SelectedIndex = 1;

                cmdR.CommandText = "get_ucrNo_all";
                cmdR.Parameters.Clear();
                dr = cmdR.ExecuteReader();
                while (dr.Read()) {
                    cmbUcrNo4.Items.Add(dr["ucrNo"].ToString());
                }
                dr.Close();
                cmbUcrNo4.Items.Add("-Select One-");
                cmbUcrNo4.Text = "-Select One-";

                cmdR.CommandText = "select_incomes_all";
                cmdR.Parameters.Clear();
                dr = cmdR.ExecuteReader();
                while (dr.Read()) {
                    cmbIncome.Items.Add(dr["income"].ToString());
                }
                dr.Close();
                cmbIncome.Items.Add("-Select One-");
                cmbIncome.Text = "-Select One-";

                cmdR.CommandText = "select_maritalstatus_all";
                cmdR.Parameters.Clear();
                dr = cmdR.ExecuteReader();
                while (dr.Read()) {
                    cmbMarital.Items.Add(dr["mgStatus"].ToString());
                }
                dr.Close();
                cmbMarital.Items.Add("-Select One-");
                cmbMarital.Text = "-Select One-";

                // These lookups run only after the lists are filled, and they turn the parked ids
                // into display names. For job and income, the Tag holds an id until it is used in
                // the lookup and holds the shown text afterwards, so the Tag has to be read before
                // it is overwritten.
                s = DbModule.getSingleFieldT("countries", "country", "countryId=" + country);
                cmbNationality.Text = (s.Equals("0")) ? "-Select One-" : s;
                cmbNationality.Tag = cmbNationality.Text;
                s = DbModule.getSingleFieldT("customerJobs", "job", "jobId=" + cmbJob.Tag.ToString());
                cmbJob.Text = (s.Equals("0")) ? "-Select One-" : s;
                cmbJob.Tag = cmbJob.Text;

                s = DbModule.getSingleFieldT("incomes", "income", "incomeId=" + cmbIncome.Tag.ToString());
                cmbIncome.Text = (s.Equals("0")) ? "-Select One-" : s;
                cmbIncome.Tag = cmbIncome.Text;
                
                // AppSettings returns null for a missing key, so a missing askB4SavingHp or
                // printTicketOnRegn key makes Equals throw, and the outer catch handles it.
                s = ConfigurationManager.AppSettings["askB4SavingHp"];
                askB4SavingHp = s.Equals("1") ? true : false;
                s = ConfigurationManager.AppSettings["printTicketOnRegn"];
                chkPrint.Checked = s.Equals("1") ? true : false;
                s = ConfigurationManager.AppSettings["regnDeptWinPrint"];

                cmbCareOf.Items.Add("S/o");
                cmbCareOf.Items.Add("D/o");
                cmbCareOf.Items.Add("W/o");
                // Index 2 is the third item, "W/o". Selecting it replaces the text set from the
                // guardian relation above, while cmbCareOf.Tag still holds that looked-up
                // relation.
                cmbCareOf.SelectedIndex = 2;

                // A leading asterisk on a label marks the field as required.
                if (cmbProof.Tag.ToString().Equals("1"))
                {
                    lblProof.Text = "*ID Proof";
                    lblProofNo.Text = "*Number in ID";
                }
                if (lblJob.Tag.Equals(true))
                {
                    lblJob.Text = "*Job/Profession";
                }

                if (txtShares.Tag.ToString().Equals("0"))
                {
                    txtShares.ReadOnly = true;
                    txtShareValue.ReadOnly = true;
                }
                // A maleCustomers value of "1" starts the form with Male selected; any other value
                // selects Female.
                if (optMale.Tag.ToString().Equals("1"))
                {
                    optMale.Checked = true;
                    optFemale.Checked = false;
                }
                else
                {
                    optMale.Checked = false;
                    optFemale.Checked = true;
                }
            } catch (Exception ex) {
                MessageBox.Show(ex.ToString());
            }
            try {
                // Webcam errors are swallowed, so the form still opens when no camera is present.
                // The live feed is drawn into imgVideo.
                webcam = new WebCam();
                webcam.InitializeWebCam(ref imgVideo);
            } catch(Exception ex) {
            }

            // Changes to months and days go to the same handler as years, so a change in any part
            // of the age runs one shared routine.
            nudAgeMonth.ValueChanged += new EventHandler(nudAgeYear_ValueChanged);
            nudAgeDays.ValueChanged += new EventHandler(nudAgeYear_ValueChanged);
            
            // The phone-number button reuses the search handler rather than having its own.
            btnPhoneNo.Click += new EventHandler(btnSearch_Click);

            this.Left = 500;

            dtpRegDate.Format = DateTimePickerFormat.Custom;
            dtpRegDate.CustomFormat = "dd-MM-yyyy";
            // Dates are shown as day-month-year. The registration date starts at
            // CModule.systemDate rather than the machine clock.
            dtpRegDate.Text = CModule.systemDate.ToLongDateString();

            dtpDOB.Format = DateTimePickerFormat.Custom;
            dtpDOB.CustomFormat = "dd-MM-yyyy";
            // Relies on dtpDOB.Tag holding an integer string; a missing or non-numeric tag throws
            // here, and no catch surrounds this line.
            dtpDOB.Text = CModule.systemDate.AddYears(-1 * int.Parse(dtpDOB.Tag.ToString())).ToLongDateString();

            dtpFromDate.Format = DateTimePickerFormat.Custom;
            dtpFromDate.CustomFormat = "dd-MM-yyyy";
            // The default search range runs from ten years before the system date up to the system
            // date.
            dtpFromDate.Text = CModule.systemDate.AddYears(-10).ToLongDateString();
            dtpToDate.Format = DateTimePickerFormat.Custom;
            dtpToDate.CustomFormat = "dd-MM-yyyy";
            dtpToDate.Text = CModule.systemDate.ToLongDateString();

            dtpExpiryDate.Format = DateTimePickerFormat.Custom;
            dtpExpiryDate.CustomFormat = "dd-MM-yyyy";
            dtpExpiryDate.Text = CModule.systemDate.ToLongDateString();
            
            // formLoaded becomes true only here, after all lists and defaults are in place. The
            // nationality handler is then called directly once so it runs for the default
            // nationality.
            formLoaded = true;
            cmbNationality_SelectedIndexChanged(sender,e);
            #endregion

            #region ToolTip
            try {
                // A missing image file makes FromFile throw. Because the tooltips share this try
                // block, they are skipped as well.
                this.BackgroundImage = Image.FromFile(Application.StartupPath + "\\Images\\frntlogo3.jpg");
                tabPage1.BackgroundImage = this.BackgroundImage;
                tabPage2.BackgroundImage = this.BackgroundImage;
                tabPage3.BackgroundImage = this.BackgroundImage;
                
                toolTip1.SetToolTip(btnPhoneNo, "Search..");
                toolTip1.SetToolTip(btnMobile, "Search..");
            } catch (Exception ex) {
            }
            #endregion
            #region Datagridview
            // The four grids share one look: alternating bisque and beige rows, no cell borders,
            // and orange selection with yellow text. g3, g4 and g42 also select whole rows.
            g2.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            g2.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 8f, FontStyle.Bold, GraphicsUnit.Point, 0);
            g2.BackgroundColor = this.BackColor;
            g2.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g2.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            g2.CellBorderStyle = DataGridViewCellBorderStyle.None;
            g2.DefaultCellStyle.SelectionBackColor = Color.Orange;
            g2.DefaultCellStyle.SelectionForeColor = Color.Yellow;

            g3.BackgroundColor = this.BackColor;
            g3.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g3.RowsDefaultCellStyle.ForeColor = Color.Green;
            g3.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            g3.CellBorderStyle = DataGridViewCellBorderStyle.None;
            g3.DefaultCellStyle.SelectionBackColor = Color.Orange;
            g3.DefaultCellStyle.SelectionForeColor = Color.Yellow;
            g3.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            g4.BackgroundColor = this.BackColor;
            g4.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g4.RowsDefaultCellStyle.ForeColor = Color.Green;
            g4.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            g4.CellBorderStyle = DataGridViewCellBorderStyle.None;
            g4.DefaultCellStyle.SelectionBackColor = Color.Orange;
            g4.DefaultCellStyle.SelectionForeColor = Color.Yellow;
            g4.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            g42.BackgroundColor = this.BackColor;
            g42.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g42.RowsDefaultCellStyle.ForeColor = Color.Green;
            g42.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            g42.CellBorderStyle = DataGridViewCellBorderStyle.None;
            g42.DefaultCellStyle.SelectionBackColor = Color.Orange;
            g42.DefaultCellStyle.SelectionForeColor = Color.Yellow;
            g42.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            #endregion

            #region HideOn microFinance controls 
            try {
                // With micro-finance off, the share-related controls are hidden and taken out of
                // tabMiddle, and lblShares is stretched over 2 columns and 3 rows to show usage
                // hints instead.
                if (txtShares.Tag.ToString().Equals("0")) {
                    txtShares.Visible = false;
                    tabMiddle.Controls.Remove(txtShares);
                    lblShareValue.Visible = false;
                    tabMiddle.Controls.Remove(lblShareValue);
                    txtShareValue.Visible = false;
                    tabMiddle.Controls.Remove(txtShareValue);
                    lblTotal.Visible = false;
                    tabMiddle.Controls.Remove(lblTotal);
                    txtTotal.Visible = false;
                    tabMiddle.Controls.Remove(txtTotal);

                    tabMiddle.SetColumnSpan(lblShares, 2);
                    tabMiddle.SetRowSpan(lblShares, 3);
                    lblShares.Text = "[1]Mobile No must be exactly 10 Digits long.    [2]In Transaction Pages, type Mobile/Customer No && Click Search, to retrieve Customer Details";
                    lblShares.TextAlign = ContentAlignment.MiddleLeft;
                }

                int i = 0;
                // The loops stop one short of each count, so cells 0 to 2 of the first 24 rows are
                // set to empty strings.
                g3.RowCount = 25;
                g3.ColumnCount = 4;
                for (i = 0; i < g3.RowCount - 1; i++)
                    for (int j = 0; j < g3.ColumnCount - 1; j++)
                        g3.Rows[i].Cells[j].Value = "";
                // Column 1 is hidden. The visible widths add up to 85% of the grid width, so an
                // 800-pixel grid gives columns of 40, 120 and 520 pixels.
                g3.Columns[1].Visible = false;
                g3.Columns[0].Width = g3.Width * 5 / 100;
                g3.Columns[0].HeaderText = "S#";
                g3.Columns[2].Width = g3.Width * 15 / 100;
                g3.Columns[2].HeaderText = "Cust No";
                g3.Columns[3].Width = g3.Width * 65 / 100;
                g3.Columns[3].HeaderText = "Name";
                g3.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                // A form Tag containing "gc" removes tabPage1; any other Tag removes tabPage3 and
                // tabPage4. A null Tag throws here, and the empty catch then also skips the city
                // and post office placeholders below.
                if (this.Tag.ToString().Contains("gc")) {
                    tabControl1.TabPages.Remove(tabPage1);
                }
                else {
                    tabControl1.TabPages.Remove(tabPage3);
                    tabControl1.TabPages.Remove(tabPage4);
                }
                // These two combo boxes receive only the placeholder at load time.
                cmbCity2.Items.Add("-Select One-");
                cmbCity2.Text = "-Select One-";
                cmbPostOffice2.Items.Add("-Select One-");
                cmbPostOffice2.Text = "-Select One-";
            } catch (Exception ex) {
            }
            #endregion

            // Help text for the photo tab, explaining the capture steps and how photos are changed
            // or removed in edit mode.
            lblHelp5.Text = "I.  Do Steps 1,2,3 in the Order.  After Step 3, Click [Continue]\nII. Again do Steps 1,2,3 in the Order.  After Step 3, Click [Continue] and so on\nIII. In this way fill 5 Photos, then Select Your Preferred Photo to move to the Main Page.\n\n[To Change Photo, in CUSTOMER EDIT MODE, Select New Photo here as above, finally Click Edit]\n" +
                    "To Remove Photo, in CUSTOMER EDIT MODE in Main Page, Put Tick against Remove, near the Photo, finally Click Edit";
        }
    }
}
