namespace ValsaTor
{
    public partial class TransactionSummary : System.Windows.Forms.Form
    {
        private const int tp2 = 1;
        private const int en2 = 2;
        private const int rp2 = 3;
        private const int py2 = 4;
        private const int ad2 = 5;
        private const int sv2 = 6;
        private const int nt2 = 7;
        private const int xt2 = 8;
        private const int nc2 = 9;
        private System.ComponentModel.IContainer components;
        private DateTimePicker dtpFrom;
        private DateTimePicker dtpTo;
        private System.Windows.Forms.DataGridView g1;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.DataGridView g13;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbUser;
        private System.Windows.Forms.DataGridView g12;
        private System.Windows.Forms.DataGridView g14;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbCategory;
        private System.Windows.Forms.Button btnPdfMain;
        private System.Windows.Forms.Button btnPdfSub;
        private System.Windows.Forms.Button btnPrinterSettings;
        private System.Windows.Forms.CheckBox chkDebitTeam;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.CheckBox chkShowOpBalance;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tabMain;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TableLayoutPanel tabMain2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button btnSearch2;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button btnPdfMain2;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Button btnPdfSub2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.CheckBox chkRunningCbMethod;
        private System.Windows.Forms.Label label5;
        private DateTimePicker dtpFrom2;
        private System.Windows.Forms.ComboBox cmbCategory2;
        private System.Windows.Forms.Label label6;
        private DateTimePicker dtpTo2;
        private System.Windows.Forms.ComboBox cmbUser2;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.DataGridView g23;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.DataGridView g2;
        private System.Windows.Forms.DataGridView g22;
        private System.Windows.Forms.DataGridView g24;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button btnXLMain;
        private System.Windows.Forms.Button btnXLSub;
        private System.Windows.Forms.Button btnXLMain2;
        private System.Windows.Forms.Button btnXLSub2;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtOpCashBalance;
        private System.Data.SqlClient.SqlCommand cmdR;
        private System.Data.SqlClient.SqlCommand cmdW;
        private System.Data.SqlClient.SqlCommand cmdT;
        private short ach;
        private bool formLoaded;
        private System.Windows.Forms.ToolStripProgressBar mainPgbar;
        private short sL2;
        private int rowCount1;
        private int rowCount2;
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.tabMain = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbCategory = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.dtpFrom = new DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.dtpTo = new DateTimePicker();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbUser = new System.Windows.Forms.ComboBox();
            this.chkShowOpBalance = new System.Windows.Forms.CheckBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.g1 = new System.Windows.Forms.DataGridView();
            this.g12 = new System.Windows.Forms.DataGridView();
            this.g13 = new System.Windows.Forms.DataGridView();
            this.g14 = new System.Windows.Forms.DataGridView();
            this.chkDebitTeam = new System.Windows.Forms.CheckBox();
            this.btnPdfMain = new System.Windows.Forms.Button();
            this.btnXLMain = new System.Windows.Forms.Button();
            this.btnPdfSub = new System.Windows.Forms.Button();
            this.btnXLSub = new System.Windows.Forms.Button();
            this.btnPrinterSettings = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.tabMain2 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbCategory2 = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.dtpFrom2 = new DateTimePicker();
            this.label7 = new System.Windows.Forms.Label();
            this.dtpTo2 = new DateTimePicker();
            this.label8 = new System.Windows.Forms.Label();
            this.cmbUser2 = new System.Windows.Forms.ComboBox();
            this.chkRunningCbMethod = new System.Windows.Forms.CheckBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.g2 = new System.Windows.Forms.DataGridView();
            this.g22 = new System.Windows.Forms.DataGridView();
            this.label9 = new System.Windows.Forms.Label();
            this.g23 = new System.Windows.Forms.DataGridView();
            this.g24 = new System.Windows.Forms.DataGridView();
            this.btnSearch2 = new System.Windows.Forms.Button();
            this.btnPdfMain2 = new System.Windows.Forms.Button();
            this.btnXLMain2 = new System.Windows.Forms.Button();
            this.btnPdfSub2 = new System.Windows.Forms.Button();
            this.btnXLSub2 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label10 = new System.Windows.Forms.Label();
            this.txtOpCashBalance = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // tabControl1: tab 1 the accounts of a category, tab 2 the cash summary, tab 4 the
            // opening cash the summary starts from
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Name = "tabControl1";
            this.tabPage1.Controls.Add(this.tabMain);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Text = "Income/Expenditure";
            this.tabPage2.Controls.Add(this.tabMain2);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Text = "Transactions Summary";
            this.tabPage4.Controls.Add(this.tableLayoutPanel1);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Text = "Opening Cash";
            // 
            // tabMain: filters, grids, buttons
            // 
            this.tabMain.ColumnCount = 1;
            this.tabMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tabMain.RowCount = 3;
            this.tabMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tabMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tabMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tabMain.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tabMain.Controls.Add(this.tableLayoutPanel3, 0, 1);
            this.tabMain.Controls.Add(this.panel1, 0, 2);
            this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain.Name = "tabMain";
            this.tableLayoutPanel2.ColumnCount = 10;
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.cmbCategory, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.label2, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.dtpFrom, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.label3, 4, 0);
            this.tableLayoutPanel2.Controls.Add(this.dtpTo, 5, 0);
            this.tableLayoutPanel2.Controls.Add(this.label4, 6, 0);
            this.tableLayoutPanel2.Controls.Add(this.cmbUser, 7, 0);
            this.tableLayoutPanel2.Controls.Add(this.chkShowOpBalance, 8, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnSearch, 9, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel3.Controls.Add(this.g1, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.g13, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.g12, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.g14, 1, 1);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.panel1.Controls.Add(this.chkDebitTeam);
            this.panel1.Controls.Add(this.btnPdfMain);
            this.panel1.Controls.Add(this.btnXLMain);
            this.panel1.Controls.Add(this.btnPdfSub);
            this.panel1.Controls.Add(this.btnXLSub);
            this.panel1.Controls.Add(this.btnPrinterSettings);
            this.panel1.Controls.Add(this.btnHelp);
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Name = "panel1";
            // 
            // tab 1 filters
            // 
            this.label1.AutoSize = true;
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.Name = "label1";
            this.label1.Text = "Category";
            this.cmbCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCategory.Name = "cmbCategory";
            this.cmbCategory.Size = new System.Drawing.Size(150, 21);
            this.label2.AutoSize = true;
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label2.Name = "label2";
            this.label2.Text = "From";
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.Size = new System.Drawing.Size(95, 20);
            this.label3.AutoSize = true;
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label3.Name = "label3";
            this.label3.Text = "To";
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.Size = new System.Drawing.Size(95, 20);
            this.label4.AutoSize = true;
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label4.Name = "label4";
            this.label4.Text = "User";
            this.cmbUser.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUser.Name = "cmbUser";
            this.cmbUser.Size = new System.Drawing.Size(120, 21);
            this.chkShowOpBalance.AutoSize = true;
            this.chkShowOpBalance.Name = "chkShowOpBalance";
            this.chkShowOpBalance.Text = "Show Op. Balance";
            this.toolTip1.SetToolTip(this.chkShowOpBalance, "Adds the opening cash balance, so that the Balance total is the closing cash");
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(75, 23);
            this.btnSearch.Text = "&Search";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // tab 1 grids: g1 the accounts and g13 the entries of the clicked one, g12 and g14
            // their footers
            // 
            this.g1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.g1.Name = "g1";
            this.g1.ReadOnly = true;
            this.g1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.g1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.g1_CellClick);
            this.g12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.g12.Name = "g12";
            this.g12.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.g12.ReadOnly = true;
            this.g13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.g13.Name = "g13";
            this.g13.ReadOnly = true;
            this.g14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.g14.Name = "g14";
            this.g14.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.g14.ReadOnly = true;
            // 
            // tab 1 buttons
            // 
            this.chkDebitTeam.Location = new System.Drawing.Point(3, 8);
            this.chkDebitTeam.Name = "chkDebitTeam";
            this.chkDebitTeam.Size = new System.Drawing.Size(110, 20);
            this.chkDebitTeam.Text = "Print this A/c";
            this.toolTip1.SetToolTip(this.chkDebitTeam, "Ticked: the clicked A/c is in the PDF [Y in its row header]");
            this.chkDebitTeam.Click += new System.EventHandler(this.chkDebitTeam_Click);
            this.btnPdfMain.Location = new System.Drawing.Point(115, 5);
            this.btnPdfMain.Name = "btnPdfMain";
            this.btnPdfMain.Size = new System.Drawing.Size(95, 23);
            this.btnPdfMain.Text = "PDF [A/cs]";
            this.btnPdfMain.Click += new System.EventHandler(this.btnPdfMain_Click);
            this.btnXLMain.Location = new System.Drawing.Point(213, 5);
            this.btnXLMain.Name = "btnXLMain";
            this.btnXLMain.Size = new System.Drawing.Size(95, 23);
            this.btnXLMain.Text = "Excel [A/cs]";
            this.btnXLMain.Click += new System.EventHandler(this.btnXLMain_Click);
            this.btnPdfSub.Enabled = false;
            this.btnPdfSub.Location = new System.Drawing.Point(311, 5);
            this.btnPdfSub.Name = "btnPdfSub";
            this.btnPdfSub.Size = new System.Drawing.Size(95, 23);
            this.btnPdfSub.Text = "PDF [Details]";
            this.btnPdfSub.Click += new System.EventHandler(this.btnPdfSub_Click);
            this.btnXLSub.Location = new System.Drawing.Point(409, 5);
            this.btnXLSub.Name = "btnXLSub";
            this.btnXLSub.Size = new System.Drawing.Size(95, 23);
            this.btnXLSub.Text = "Excel [Details]";
            this.btnXLSub.Click += new System.EventHandler(this.btnXLSub_Click);
            this.btnPrinterSettings.Location = new System.Drawing.Point(507, 5);
            this.btnPrinterSettings.Name = "btnPrinterSettings";
            this.btnPrinterSettings.Size = new System.Drawing.Size(105, 23);
            this.btnPrinterSettings.Text = "Printer Settings";
            this.btnPrinterSettings.Click += new System.EventHandler(this.btnPrinterSettings_Click);
            this.btnHelp.Location = new System.Drawing.Point(615, 5);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(60, 23);
            this.btnHelp.Text = "Help?";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            this.btnClose.Location = new System.Drawing.Point(678, 5);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(60, 23);
            this.btnClose.Text = "&Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // tabMain2: filters, grids, buttons
            // 
            this.tabMain2.ColumnCount = 1;
            this.tabMain2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tabMain2.RowCount = 3;
            this.tabMain2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tabMain2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tabMain2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tabMain2.Controls.Add(this.tableLayoutPanel5, 0, 0);
            this.tabMain2.Controls.Add(this.panel2, 0, 1);
            this.tabMain2.Controls.Add(this.tableLayoutPanel4, 0, 2);
            this.tabMain2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain2.Name = "tabMain2";
            this.tableLayoutPanel5.ColumnCount = 10;
            this.tableLayoutPanel5.RowCount = 1;
            this.tableLayoutPanel5.Controls.Add(this.label5, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.cmbCategory2, 1, 0);
            this.tableLayoutPanel5.Controls.Add(this.label6, 2, 0);
            this.tableLayoutPanel5.Controls.Add(this.dtpFrom2, 3, 0);
            this.tableLayoutPanel5.Controls.Add(this.label7, 4, 0);
            this.tableLayoutPanel5.Controls.Add(this.dtpTo2, 5, 0);
            this.tableLayoutPanel5.Controls.Add(this.label8, 6, 0);
            this.tableLayoutPanel5.Controls.Add(this.cmbUser2, 7, 0);
            this.tableLayoutPanel5.Controls.Add(this.chkRunningCbMethod, 8, 0);
            this.tableLayoutPanel5.Controls.Add(this.checkBox2, 9, 0);
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            // g2 fills what the detail (g23) and the footers leave
            this.panel2.Controls.Add(this.g2);
            this.panel2.Controls.Add(this.g22);
            this.panel2.Controls.Add(this.label9);
            this.panel2.Controls.Add(this.g23);
            this.panel2.Controls.Add(this.g24);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Name = "panel2";
            this.tableLayoutPanel4.ColumnCount = 8;
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.Controls.Add(this.btnSearch2, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.btnPdfMain2, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.btnXLMain2, 2, 0);
            this.tableLayoutPanel4.Controls.Add(this.btnPdfSub2, 3, 0);
            this.tableLayoutPanel4.Controls.Add(this.btnXLSub2, 4, 0);
            this.tableLayoutPanel4.Controls.Add(this.button3, 5, 0);
            this.tableLayoutPanel4.Controls.Add(this.button5, 6, 0);
            this.tableLayoutPanel4.Controls.Add(this.button1, 7, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // tab 2 filters
            // 
            this.label5.AutoSize = true;
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label5.Name = "label5";
            this.label5.Text = "Category";
            this.cmbCategory2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCategory2.Name = "cmbCategory2";
            this.cmbCategory2.Size = new System.Drawing.Size(150, 21);
            this.cmbCategory2.SelectedIndexChanged += new System.EventHandler(this.cmbCategory2_SelectedIndexChanged);
            this.label6.AutoSize = true;
            this.label6.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label6.Name = "label6";
            this.label6.Text = "From";
            this.dtpFrom2.Name = "dtpFrom2";
            this.dtpFrom2.Size = new System.Drawing.Size(95, 20);
            this.label7.AutoSize = true;
            this.label7.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label7.Name = "label7";
            this.label7.Text = "To";
            this.dtpTo2.Name = "dtpTo2";
            this.dtpTo2.Size = new System.Drawing.Size(95, 20);
            this.label8.AutoSize = true;
            this.label8.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label8.Name = "label8";
            this.label8.Text = "User";
            this.cmbUser2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUser2.Name = "cmbUser2";
            this.cmbUser2.Size = new System.Drawing.Size(120, 21);
            this.chkRunningCbMethod.AutoSize = true;
            this.chkRunningCbMethod.Name = "chkRunningCbMethod";
            this.chkRunningCbMethod.Text = "Running Cash Balance";
            this.toolTip1.SetToolTip(this.chkRunningCbMethod, "Ticked: the opening cash is computed from the entries, else the Opening Cash tab gives it");
            // No code reads checkBox2.
            this.checkBox2.AutoSize = true;
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Visible = false;
            // 
            // tab 2 grids: g2 the summary and g23 the detail of the clicked row, g22 and g24
            // their footers
            // 
            this.g2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.g2.Name = "g2";
            this.g2.ReadOnly = true;
            this.g2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.g2.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.g2_CellClick);
            this.g22.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.g22.Height = 28;
            this.g22.Name = "g22";
            this.g22.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.g22.ReadOnly = true;
            this.label9.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label9.Height = 18;
            this.label9.Name = "label9";
            this.label9.Text = "Details of the clicked row";
            this.g23.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.g23.Height = 220;
            this.g23.Name = "g23";
            this.g23.ReadOnly = true;
            this.g24.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.g24.Height = 28;
            this.g24.Name = "g24";
            this.g24.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.g24.ReadOnly = true;
            // 
            // tab 2 buttons
            // 
            this.btnSearch2.Name = "btnSearch2";
            this.btnSearch2.Size = new System.Drawing.Size(95, 23);
            this.btnSearch2.Text = "&Search";
            this.btnSearch2.Click += new System.EventHandler(this.btnSearch2_Click);
            this.btnPdfMain2.Name = "btnPdfMain2";
            this.btnPdfMain2.Size = new System.Drawing.Size(105, 23);
            this.btnPdfMain2.Text = "PDF [Summary]";
            this.btnPdfMain2.Click += new System.EventHandler(this.btnPdfMain2_Click);
            this.btnXLMain2.Name = "btnXLMain2";
            this.btnXLMain2.Size = new System.Drawing.Size(105, 23);
            this.btnXLMain2.Text = "Excel [Summary]";
            this.btnXLMain2.Click += new System.EventHandler(this.btnXLMain2_Click);
            this.btnPdfSub2.Enabled = false;
            this.btnPdfSub2.Name = "btnPdfSub2";
            this.btnPdfSub2.Size = new System.Drawing.Size(95, 23);
            this.btnPdfSub2.Text = "PDF [Details]";
            this.btnPdfSub2.Click += new System.EventHandler(this.btnPdfSub2_Click);
            this.btnXLSub2.Enabled = false;
            this.btnXLSub2.Name = "btnXLSub2";
            this.btnXLSub2.Size = new System.Drawing.Size(95, 23);
            this.btnXLSub2.Text = "Excel [Details]";
            this.btnXLSub2.Click += new System.EventHandler(this.btnXLSub2_Click);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(105, 23);
            this.button3.Text = "Printer Settings";
            this.button3.Click += new System.EventHandler(this.btnPrinterSettings_Click);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(60, 23);
            this.button5.Text = "Help?";
            this.button5.Click += new System.EventHandler(this.btnHelp_Click);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(60, 23);
            this.button1.Text = "&Close";
            this.button1.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // tab 4: the typed opening cash
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.Controls.Add(this.label10, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtOpCashBalance, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.label10.AutoSize = true;
            this.label10.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label10.Name = "label10";
            this.label10.Text = "Op. Cash Balance";
            this.txtOpCashBalance.Name = "txtOpCashBalance";
            this.txtOpCashBalance.Size = new System.Drawing.Size(120, 20);
            this.txtOpCashBalance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // TransactionSummary
            // 
            this.ClientSize = new System.Drawing.Size(1000, 640);
            this.Controls.Add(this.tabControl1);
            this.Name = "TransactionSummary";
            this.Text = "TRANSACTIONS SUMMARY";
            this.Load += new System.EventHandler(this.TransactionSummary_Load);
            this.ResumeLayout(false);
        }

        /// <summary>
        ///Clean up any resources being used.
        ///</summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
