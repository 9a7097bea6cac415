/*
 * Shows a ledger for one account over a date range and exports it to PDF or Excel. The ledger
 * lists an opening balance, then each journal entry, and at every change of month a total row plus
 * a carried opening balance. A second tab lists receipt and payment entries over a date range,
 * with optional reference and particulars filters. Ledger_Load reads registry settings, fills the
 * category and account lists and styles the grids; when the form's Tag holds a semicolon-separated
 * run key rather than "menu", it fills the filters and runs the search at once. btnSearch_Click
 * fills g1, and btnPdfMain_Click and btnExel_Click read it row by row, where a "Y" in the hidden
 * column 5 marks opening and total rows. Control Tags carry state between methods: cmbCategory.Tag
 * holds the category id, and dtpFrom.Tag holds "1" or "0" for whether entries without a positive
 * account id on both sides are listed.
 */
namespace ValsaTor {

    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Configuration;
    using System.IO;
    using System.Diagnostics;
    using System.Globalization;
    using System.Drawing.Printing;
    using iTextSharp.text;
    using iTextSharp.text.pdf;
    using Font = System.Drawing.Font;
    using Image = System.Drawing.Image;

    /// <summary>
    /// Two tab pages: "Main Page" has filters on top, g1 in the middle and action buttons below;
    /// "Full Search" has its own filter row, g6, and under it the one-row grid g62, whose column
    /// headers show the totals.
    /// </summary>
    public class LedgerReport : Form {

        private IContainer components = null;
        private Button btnPrinterSettings;
        private Button btnPdfMain;
        private Button btnSearch;
        private Button btnClose;
        private DataGridView g1;
        private TextBox txtHeading;
        private Label label8;
        private Label label1;
        private ComboBox cmbCategory;
        private Label label6;
        private DateTimePicker dtpTo;
        private DateTimePicker dtpFrom;
        private Label label2;
        private ComboBox cmbAccount;
        private Label label4;
        private Label lblAccount;
        private TableLayoutPanel tabMain;
        private TableLayoutPanel tableLayoutPanel2;
        private TableLayoutPanel tableLayoutPanel3;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private TableLayoutPanel tabMain6;
        private TableLayoutPanel tableLayoutPanel20;
        private DateTimePicker dtpFrom6;
        private DateTimePicker dtpTo6;
        private Label label44;
        private TextBox txtEntryNo6;
        private Label label38;
        private TextBox txtParticulars6;
        private Button btnSearch6;
        private Label label120;
        private Label label121;
        private Label label102;
        private Label label103;
        private Button button20;
        private CheckBox chkTranAlso6;
        private DataGridView g62;
        private DataGridView g6;
        private Button btnExel;
        private Label label3;
        /// <summary>
        /// Ledger_Load gives cmdR and cmdW the stored-procedure type, while cmdT runs plain text
        /// queries; all three share DbModule.con, so each reader must be closed before the next
        /// command runs on that connection.
        /// </summary>
        private SqlCommand cmdR;
        private SqlCommand cmdW;
        private SqlCommand cmdT;
        /// <summary>
        /// Not created here: Ledger_Load takes it from the main form's status strip, item index 3,
        /// and the searches and the category change show, move and hide it.
        /// </summary>
        private ToolStripProgressBar mainPgbar;
        /// <summary>
        /// Stays false until Ledger_Load has filled the lists, so category changes made during
        /// loading do not reload the account list.
        /// </summary>
        private bool formLoaded;
        /// <summary>
        /// Never assigned, so it keeps the default 0; g6 and g62 hide column 0, and the full search
        /// stores the journal id there.
        /// </summary>
        private short jih;

        /// <summary>
        /// Number format for amounts in g6; Ledger_Load switches it to two decimals when the
        /// registry flag paisaHas2DigitsOnly is "1", so 12.5 shows as "12.50" instead of "12.500".
        /// </summary>
        private string fmtStr = "{0:0.000}";
        private string currCollDate = "";
        private string selectedService = "";
        /// <summary>
        /// Column indexes of g6 and g62, 0 to 8, with 0 taken by jih; the field dr is hidden inside
        /// methods by a local SqlDataReader of the same name, which is why those methods write
        /// this.dr to reach the column index 5.
        /// </summary>
        private short sL = 1, dt = 2, pr = 3, en2 = 7, en = 4, dr = 5, cr = 6, eb = 8;
        public LedgerReport() {
            InitializeComponent();
            // Works together with the WS_EX_COMPOSITED style set in CreateParams below.
            DoubleBuffered = true;    //this is a form smoothner, other than double buffer classes in the codes given bellow
        }
        protected override CreateParams CreateParams {
            get {
                CreateParams cp = base.CreateParams;
                // With this extended style, Windows paints the form and all its child controls in
                // one double-buffered pass, which cuts flicker when the many layout panels and
                // grids repaint.
                cp.ExStyle |= 0x02000000;    // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }

        /// <summary>
        /// Standard WinForms disposal: the designer container is released only on an explicit
        /// Dispose, then the base form cleans up its own handles.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and layout; Ledger_Load later overrides the picker formats and sets
        /// the grid columns and styles, so column setup here is only partial.
        /// </summary>
        private void InitializeComponent() {
            btnPrinterSettings = new Button();
            btnPdfMain = new Button();
            btnSearch = new Button();
            btnClose = new Button();
            g1 = new DataGridView();
            cmbAccount = new ComboBox();
            label4 = new Label();
            txtHeading = new TextBox();
            label8 = new Label();
            label1 = new Label();
            cmbCategory = new ComboBox();
            label6 = new Label();
            dtpTo = new DateTimePicker();
            dtpFrom = new DateTimePicker();
            label2 = new Label();
            lblAccount = new Label();
            tabMain = new TableLayoutPanel();
            tableLayoutPanel2 = new TableLayoutPanel();
            btnExel = new Button();
            label3 = new Label();
            tableLayoutPanel3 = new TableLayoutPanel();
            tabControl1 = new TabControl();
            tabPage1 = new TabPage();
            tabPage2 = new TabPage();
            tabMain6 = new TableLayoutPanel();
            tableLayoutPanel20 = new TableLayoutPanel();
            dtpFrom6 = new DateTimePicker();
            dtpTo6 = new DateTimePicker();
            label44 = new Label();
            txtEntryNo6 = new TextBox();
            label38 = new Label();
            txtParticulars6 = new TextBox();
            btnSearch6 = new Button();
            label120 = new Label();
            label121 = new Label();
            label102 = new Label();
            label103 = new Label();
            button20 = new Button();
            chkTranAlso6 = new CheckBox();
            g62 = new DataGridView();
            g6 = new DataGridView();
            ((ISupportInitialize)g1).BeginInit();
            tabMain.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            tableLayoutPanel3.SuspendLayout();
            tabControl1.SuspendLayout();
            tabPage1.SuspendLayout();
            tabPage2.SuspendLayout();
            tabMain6.SuspendLayout();
            tableLayoutPanel20.SuspendLayout();
            ((ISupportInitialize)g62).BeginInit();
            ((ISupportInitialize)g6).BeginInit();
            SuspendLayout();
            //
            // btnPrinterSettings
            //
            btnPrinterSettings.Dock = DockStyle.Fill;
            btnPrinterSettings.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            btnPrinterSettings.Location = new Point(687, 3);
            btnPrinterSettings.Margin = new Padding(1);
            btnPrinterSettings.Name = "btnPrinterSettings";
            btnPrinterSettings.Size = new Size(123, 30);
            btnPrinterSettings.TabIndex = 213;
            btnPrinterSettings.Text = "Printer Settings";
            btnPrinterSettings.UseVisualStyleBackColor = true;
            btnPrinterSettings.Click += new EventHandler(btnPrinterSettings_Click);
            //
            // btnPdfMain
            //
            btnPdfMain.Dock = DockStyle.Fill;
            btnPdfMain.Enabled = false;
            btnPdfMain.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            btnPdfMain.Location = new Point(105, 3);
            btnPdfMain.Margin = new Padding(1);
            btnPdfMain.Name = "btnPdfMain";
            btnPdfMain.Size = new Size(98, 30);
            btnPdfMain.TabIndex = 207;
            btnPdfMain.Text = "&Print [PDF]";
            btnPdfMain.UseVisualStyleBackColor = true;
            btnPdfMain.Click += new EventHandler(btnPdfMain_Click);
            //
            // btnSearch
            //
            btnSearch.Dock = DockStyle.Fill;
            btnSearch.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            btnSearch.Location = new Point(3, 3);
            btnSearch.Margin = new Padding(1);
            btnSearch.Name = "btnSearch";
            btnSearch.Size = new Size(98, 30);
            btnSearch.TabIndex = 169;
            btnSearch.Text = "Search";
            btnSearch.UseVisualStyleBackColor = true;
            btnSearch.Click += new EventHandler(btnSearch_Click);
            //
            // btnClose
            //
            btnClose.Dock = DockStyle.Fill;
            btnClose.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            btnClose.Location = new Point(814, 3);
            btnClose.Margin = new Padding(1);
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(33, 30);
            btnClose.TabIndex = 206;
            btnClose.Text = "X";
            btnClose.UseVisualStyleBackColor = true;
            btnClose.Click += new EventHandler(btnClose_Click);
            //
            // g1
            //
            g1.ColumnHeadersHeight = 30;
            g1.Dock = DockStyle.Fill;
            g1.Location = new Point(1, 59);
            g1.Margin = new Padding(0);
            g1.Name = "g1";
            g1.Size = new Size(850, 484);
            g1.TabIndex = 214;
            //
            // cmbAccount
            //
            cmbAccount.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            cmbAccount.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbAccount.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            cmbAccount.FormattingEnabled = true;
            cmbAccount.Location = new Point(104, 30);
            cmbAccount.Margin = new Padding(1);
            cmbAccount.Name = "cmbAccount";
            cmbAccount.Size = new Size(288, 23);
            cmbAccount.TabIndex = 222;
            cmbAccount.SelectedIndexChanged += new EventHandler(cmbAccount_SelectedIndexChanged);
            //
            // label4
            //
            label4.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            label4.AutoSize = true;
            label4.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            label4.Location = new Point(106, 11);
            label4.Name = "label4";
            label4.Size = new Size(284, 16);
            label4.TabIndex = 221;
            label4.Text = "* A/c Name [Step 1]";
            label4.TextAlign = ContentAlignment.BottomLeft;
            //
            // txtHeading
            //
            txtHeading.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtHeading.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            txtHeading.ForeColor = SystemColors.WindowText;
            txtHeading.Location = new Point(598, 30);
            txtHeading.Margin = new Padding(1);
            txtHeading.Name = "txtHeading";
            txtHeading.Size = new Size(249, 22);
            txtHeading.TabIndex = 220;
            txtHeading.Text = "LEDGER";
            txtHeading.TextAlign = HorizontalAlignment.Center;
            //
            // label8
            //
            label8.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            label8.AutoSize = true;
            label8.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            label8.Location = new Point(600, 12);
            label8.Name = "label8";
            label8.Size = new Size(245, 15);
            label8.TabIndex = 219;
            label8.Text = "Heading in Print";
            label8.TextAlign = ContentAlignment.BottomCenter;
            //
            // label1
            //
            label1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            label1.AutoSize = true;
            label1.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            label1.Location = new Point(2, 12);
            label1.Margin = new Padding(0);
            label1.Name = "label1";
            label1.Size = new Size(99, 15);
            label1.TabIndex = 216;
            label1.Text = " *A/c Category";
            label1.TextAlign = ContentAlignment.BottomCenter;
            //
            // cmbCategory
            //
            cmbCategory.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            cmbCategory.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbCategory.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            cmbCategory.FormattingEnabled = true;
            cmbCategory.Location = new Point(3, 30);
            cmbCategory.Margin = new Padding(1);
            cmbCategory.Name = "cmbCategory";
            cmbCategory.Size = new Size(97, 23);
            cmbCategory.TabIndex = 215;
            cmbCategory.Tag = "1";
            cmbCategory.SelectedIndexChanged += new EventHandler(cmbCategory_SelectedIndexChanged);
            //
            // label6
            //
            label6.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            label6.AutoSize = true;
            label6.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            label6.Location = new Point(499, 11);
            label6.Name = "label6";
            label6.Size = new Size(93, 16);
            label6.TabIndex = 214;
            label6.Text = "To";
            label6.TextAlign = ContentAlignment.BottomCenter;
            //
            // dtpTo
            //
            dtpTo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            dtpTo.CustomFormat = "dd-MMM-yyyy";
            dtpTo.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            dtpTo.Format = DateTimePickerFormat.Short;
            dtpTo.Location = new Point(497, 30);
            dtpTo.Margin = new Padding(1);
            dtpTo.Name = "dtpTo";
            dtpTo.Size = new Size(97, 20);
            dtpTo.TabIndex = 162;
            dtpTo.ValueChanged += new EventHandler(dtpFrom_ValueChanged);
            //
            // dtpFrom
            //
            dtpFrom.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            dtpFrom.CustomFormat = "dd-MMM-yyyy";
            dtpFrom.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            dtpFrom.Format = DateTimePickerFormat.Short;
            dtpFrom.Location = new Point(396, 30);
            dtpFrom.Margin = new Padding(1);
            dtpFrom.Name = "dtpFrom";
            dtpFrom.Size = new Size(97, 20);
            dtpFrom.TabIndex = 160;
            dtpFrom.ValueChanged += new EventHandler(dtpFrom_ValueChanged);
            //
            // label2
            //
            label2.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            label2.AutoSize = true;
            label2.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            label2.Location = new Point(398, 11);
            label2.Name = "label2";
            label2.Size = new Size(93, 16);
            label2.TabIndex = 168;
            label2.Text = "From";
            label2.TextAlign = ContentAlignment.BottomCenter;
            //
            // lblAccount
            //
            lblAccount.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            lblAccount.Location = new Point(-5, 228);
            lblAccount.Name = "lblAccount";
            lblAccount.Size = new Size(420, 23);
            lblAccount.TabIndex = 223;
            lblAccount.TextAlign = ContentAlignment.MiddleCenter;
            lblAccount.Visible = false;
            //
            // tabMain
            //
            tabMain.BackColor = Color.Transparent;
            tabMain.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            tabMain.ColumnCount = 1;
            tabMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tabMain.Controls.Add(tableLayoutPanel2, 0, 2);
            tabMain.Controls.Add(tableLayoutPanel3, 0, 0);
            tabMain.Controls.Add(g1, 0, 1);
            tabMain.Dock = DockStyle.Fill;
            tabMain.Location = new Point(3, 3);
            tabMain.Name = "tabMain";
            tabMain.RowCount = 3;
            tabMain.RowStyles.Add(new RowStyle(SizeType.Percent, 10F));
            tabMain.RowStyles.Add(new RowStyle(SizeType.Percent, 84F));
            tabMain.RowStyles.Add(new RowStyle(SizeType.Percent, 6F));
            tabMain.Size = new Size(852, 581);
            tabMain.TabIndex = 224;
            //
            // tableLayoutPanel2
            //
            tableLayoutPanel2.CellBorderStyle = TableLayoutPanelCellBorderStyle.Inset;
            tableLayoutPanel2.ColumnCount = 6;
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 45F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 15F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 4F));
            tableLayoutPanel2.Controls.Add(btnSearch, 0, 0);
            tableLayoutPanel2.Controls.Add(btnPdfMain, 1, 0);
            tableLayoutPanel2.Controls.Add(btnPrinterSettings, 4, 0);
            tableLayoutPanel2.Controls.Add(btnClose, 5, 0);
            tableLayoutPanel2.Controls.Add(btnExel, 3, 0);
            tableLayoutPanel2.Controls.Add(label3, 2, 0);
            tableLayoutPanel2.Dock = DockStyle.Fill;
            tableLayoutPanel2.Location = new Point(1, 544);
            tableLayoutPanel2.Margin = new Padding(0);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 1;
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel2.Size = new Size(850, 36);
            tableLayoutPanel2.TabIndex = 0;
            //
            // btnExel
            //
            btnExel.Dock = DockStyle.Fill;
            btnExel.Enabled = false;
            btnExel.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            btnExel.Location = new Point(585, 3);
            btnExel.Margin = new Padding(1);
            btnExel.Name = "btnExel";
            btnExel.Size = new Size(98, 30);
            btnExel.TabIndex = 207;
            btnExel.Text = "To Excel";
            btnExel.UseVisualStyleBackColor = true;
            btnExel.Click += new EventHandler(btnExel_Click);
            //
            // label3
            //
            label3.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            label3.AutoSize = true;
            label3.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            label3.Location = new Point(206, 4);
            label3.Margin = new Padding(0);
            label3.Name = "label3";
            label3.Size = new Size(376, 30);
            label3.TabIndex = 214;
            label3.Text = "Debit Amt in Suspense A/c is Receivable, and Credit Amt is Payable/Excess Paid/Previous Balance Paid by the Party";
            label3.TextAlign = ContentAlignment.BottomCenter;
            //
            // tableLayoutPanel3
            //
            tableLayoutPanel3.CellBorderStyle = TableLayoutPanelCellBorderStyle.Inset;
            tableLayoutPanel3.ColumnCount = 5;
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 11.88119F));
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 34.65347F));
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 11.88119F));
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 11.88119F));
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 29.70297F));
            tableLayoutPanel3.Controls.Add(label4, 1, 0);
            tableLayoutPanel3.Controls.Add(cmbAccount, 1, 1);
            tableLayoutPanel3.Controls.Add(label1, 0, 0);
            tableLayoutPanel3.Controls.Add(label8, 4, 0);
            tableLayoutPanel3.Controls.Add(txtHeading, 4, 1);
            tableLayoutPanel3.Controls.Add(cmbCategory, 0, 1);
            tableLayoutPanel3.Controls.Add(label2, 2, 0);
            tableLayoutPanel3.Controls.Add(label6, 3, 0);
            tableLayoutPanel3.Controls.Add(dtpFrom, 2, 1);
            tableLayoutPanel3.Controls.Add(dtpTo, 3, 1);
            tableLayoutPanel3.Dock = DockStyle.Fill;
            tableLayoutPanel3.Location = new Point(1, 1);
            tableLayoutPanel3.Margin = new Padding(0);
            tableLayoutPanel3.Name = "tableLayoutPanel3";
            tableLayoutPanel3.RowCount = 2;
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel3.Size = new Size(850, 57);
            tableLayoutPanel3.TabIndex = 1;
            //
            // tabControl1
            //
            tabControl1.Controls.Add(tabPage1);
            tabControl1.Controls.Add(tabPage2);
            tabControl1.Dock = DockStyle.Fill;
            tabControl1.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            tabControl1.Location = new Point(0, 0);
            tabControl1.Name = "tabControl1";
            tabControl1.SelectedIndex = 0;
            tabControl1.Size = new Size(866, 616);
            tabControl1.TabIndex = 225;
            //
            // tabPage1
            //
            tabPage1.Controls.Add(tabMain);
            tabPage1.Location = new Point(4, 25);
            tabPage1.Name = "tabPage1";
            tabPage1.Padding = new Padding(3);
            tabPage1.Size = new Size(858, 587);
            tabPage1.TabIndex = 0;
            tabPage1.Text = "Main Page";
            tabPage1.UseVisualStyleBackColor = true;
            //
            // tabPage2
            //
            tabPage2.Controls.Add(tabMain6);
            tabPage2.Location = new Point(4, 25);
            tabPage2.Name = "tabPage2";
            tabPage2.Padding = new Padding(3);
            tabPage2.Size = new Size(858, 587);
            tabPage2.TabIndex = 1;
            tabPage2.Text = "Full Search";
            tabPage2.UseVisualStyleBackColor = true;
            //
            // tabMain6
            //
            tabMain6.BackColor = Color.Transparent;
            tabMain6.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            tabMain6.ColumnCount = 1;
            tabMain6.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tabMain6.Controls.Add(tableLayoutPanel20, 0, 0);
            tabMain6.Controls.Add(g62, 0, 2);
            tabMain6.Controls.Add(g6, 0, 1);
            tabMain6.Dock = DockStyle.Fill;
            tabMain6.Location = new Point(3, 3);
            tabMain6.Margin = new Padding(0);
            tabMain6.Name = "tabMain6";
            tabMain6.RowCount = 3;
            tabMain6.RowStyles.Add(new RowStyle(SizeType.Percent, 10F));
            tabMain6.RowStyles.Add(new RowStyle(SizeType.Percent, 86F));
            tabMain6.RowStyles.Add(new RowStyle(SizeType.Percent, 4F));
            tabMain6.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tabMain6.Size = new Size(852, 581);
            tabMain6.TabIndex = 35;
            //
            // tableLayoutPanel20
            //
            tableLayoutPanel20.CellBorderStyle = TableLayoutPanelCellBorderStyle.Inset;
            tableLayoutPanel20.ColumnCount = 11;
            tableLayoutPanel20.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 6.515262F));
            tableLayoutPanel20.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12.43508F));
            tableLayoutPanel20.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 3.05022F));
            tableLayoutPanel20.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12.43508F));
            tableLayoutPanel20.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 7.253798F));
            tableLayoutPanel20.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 8.155965F));
            tableLayoutPanel20.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10.05613F));
            tableLayoutPanel20.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12.50493F));
            tableLayoutPanel20.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 16.03757F));
            tableLayoutPanel20.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 9.050516F));
            tableLayoutPanel20.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 2.505457F));
            tableLayoutPanel20.Controls.Add(dtpFrom6, 1, 0);
            tableLayoutPanel20.Controls.Add(dtpTo6, 3, 0);
            tableLayoutPanel20.Controls.Add(label44, 4, 0);
            tableLayoutPanel20.Controls.Add(txtEntryNo6, 5, 0);
            tableLayoutPanel20.Controls.Add(label38, 6, 0);
            tableLayoutPanel20.Controls.Add(txtParticulars6, 7, 0);
            tableLayoutPanel20.Controls.Add(btnSearch6, 9, 0);
            tableLayoutPanel20.Controls.Add(label120, 5, 1);
            tableLayoutPanel20.Controls.Add(label121, 0, 1);
            tableLayoutPanel20.Controls.Add(label102, 2, 0);
            tableLayoutPanel20.Controls.Add(label103, 0, 0);
            tableLayoutPanel20.Controls.Add(button20, 10, 0);
            tableLayoutPanel20.Controls.Add(chkTranAlso6, 8, 0);
            tableLayoutPanel20.Dock = DockStyle.Fill;
            tableLayoutPanel20.Location = new Point(1, 1);
            tableLayoutPanel20.Margin = new Padding(0);
            tableLayoutPanel20.Name = "tableLayoutPanel20";
            tableLayoutPanel20.RowCount = 2;
            tableLayoutPanel20.RowStyles.Add(new RowStyle(SizeType.Percent, 49.25373F));
            tableLayoutPanel20.RowStyles.Add(new RowStyle(SizeType.Percent, 50.74627F));
            tableLayoutPanel20.Size = new Size(850, 57);
            tableLayoutPanel20.TabIndex = 0;
            //
            // dtpFrom6
            //
            dtpFrom6.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            dtpFrom6.CalendarFont = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            dtpFrom6.CustomFormat = "";
            dtpFrom6.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            dtpFrom6.Format = DateTimePickerFormat.Short;
            dtpFrom6.Location = new Point(57, 4);
            dtpFrom6.Margin = new Padding(0);
            dtpFrom6.Name = "dtpFrom6";
            dtpFrom6.Size = new Size(102, 21);
            dtpFrom6.TabIndex = 18;
            //
            // dtpTo6
            //
            dtpTo6.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            dtpTo6.CalendarFont = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            dtpTo6.CustomFormat = "";
            dtpTo6.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            dtpTo6.Format = DateTimePickerFormat.Short;
            dtpTo6.Location = new Point(188, 4);
            dtpTo6.Margin = new Padding(0);
            dtpTo6.Name = "dtpTo6";
            dtpTo6.Size = new Size(102, 21);
            dtpTo6.TabIndex = 19;
            //
            // label44
            //
            label44.BackColor = Color.WhiteSmoke;
            label44.Dock = DockStyle.Fill;
            label44.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            label44.ForeColor = Color.Maroon;
            label44.Location = new Point(292, 2);
            label44.Margin = new Padding(0);
            label44.Name = "label44";
            label44.Size = new Size(59, 25);
            label44.TabIndex = 68;
            label44.Text = "Ref No";
            label44.TextAlign = ContentAlignment.MiddleRight;
            //
            // txtEntryNo6
            //
            txtEntryNo6.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            txtEntryNo6.CharacterCasing = CharacterCasing.Upper;
            txtEntryNo6.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            txtEntryNo6.Location = new Point(354, 3);
            txtEntryNo6.Margin = new Padding(1);
            txtEntryNo6.Name = "txtEntryNo6";
            txtEntryNo6.Size = new Size(65, 22);
            txtEntryNo6.TabIndex = 235;
            txtEntryNo6.TextAlign = HorizontalAlignment.Center;
            //
            // label38
            //
            label38.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            label38.BackColor = Color.WhiteSmoke;
            label38.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, (byte)0);
            label38.ForeColor = Color.Maroon;
            label38.Location = new Point(422, 2);
            label38.Margin = new Padding(0);
            label38.Name = "label38";
            label38.Size = new Size(83, 24);
            label38.TabIndex = 68;
            label38.Text = "Particulars";
            label38.TextAlign = ContentAlignment.MiddleRight;
            //
            // txtParticulars6
            //
            txtParticulars6.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            txtParticulars6.CharacterCasing = CharacterCasing.Upper;
            txtParticulars6.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            txtParticulars6.Location = new Point(508, 4);
            txtParticulars6.Margin = new Padding(1);
            txtParticulars6.Name = "txtParticulars6";
            txtParticulars6.Size = new Size(101, 21);
            txtParticulars6.TabIndex = 235;
            //
            // btnSearch6
            //
            btnSearch6.Dock = DockStyle.Fill;
            btnSearch6.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            btnSearch6.ForeColor = Color.FromArgb(192, 64, 0);
            btnSearch6.Location = new Point(746, 2);
            btnSearch6.Margin = new Padding(0);
            btnSearch6.Name = "btnSearch6";
            btnSearch6.Size = new Size(74, 25);
            btnSearch6.TabIndex = 236;
            btnSearch6.Text = "Search";
            btnSearch6.UseVisualStyleBackColor = true;
            btnSearch6.Click += new EventHandler(btnSearch6_Click);
            //
            // label120
            //
            label120.BackColor = Color.WhiteSmoke;
            tableLayoutPanel20.SetColumnSpan(label120, 6);
            label120.Dock = DockStyle.Fill;
            label120.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            label120.ForeColor = Color.Purple;
            label120.Location = new Point(353, 29);
            label120.Margin = new Padding(0);
            label120.Name = "label120";
            label120.Size = new Size(495, 26);
            label120.TabIndex = 68;
            label120.Text = "Type Ref No/Particulars [Full/Partial]/Date From-To [Click Search]";
            label120.TextAlign = ContentAlignment.MiddleLeft;
            //
            // label121
            //
            label121.BackColor = Color.WhiteSmoke;
            tableLayoutPanel20.SetColumnSpan(label121, 5);
            label121.Dock = DockStyle.Fill;
            label121.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            label121.ForeColor = Color.Blue;
            label121.Location = new Point(2, 29);
            label121.Margin = new Padding(0);
            label121.Name = "label121";
            label121.Size = new Size(349, 26);
            label121.TabIndex = 68;
            label121.Text = "How to get, List of Wages Paid to a Worker OR Select Repeating Particulars, and thus avoid Retyping., [Click here, See Bulk Entry/Main Page]  ";
            label121.TextAlign = ContentAlignment.MiddleLeft;
            //
            // label102
            //
            label102.BackColor = Color.WhiteSmoke;
            label102.Dock = DockStyle.Fill;
            label102.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            label102.ForeColor = Color.Black;
            label102.Location = new Point(161, 2);
            label102.Margin = new Padding(0);
            label102.Name = "label102";
            label102.Size = new Size(25, 25);
            label102.TabIndex = 68;
            label102.Text = "To";
            label102.TextAlign = ContentAlignment.MiddleRight;
            //
            // label103
            //
            label103.BackColor = Color.WhiteSmoke;
            label103.Dock = DockStyle.Fill;
            label103.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            label103.ForeColor = Color.Black;
            label103.Location = new Point(2, 2);
            label103.Margin = new Padding(0);
            label103.Name = "label103";
            label103.Size = new Size(53, 25);
            label103.TabIndex = 68;
            label103.Text = "From";
            label103.TextAlign = ContentAlignment.MiddleRight;
            //
            // button20
            //
            button20.Dock = DockStyle.Fill;
            button20.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            button20.ForeColor = Color.FromArgb(192, 0, 0);
            button20.Location = new Point(822, 2);
            button20.Margin = new Padding(0);
            button20.Name = "button20";
            button20.Size = new Size(26, 25);
            button20.TabIndex = 236;
            button20.Text = "X";
            button20.UseVisualStyleBackColor = true;
            button20.Click += new EventHandler(btnClose_Click);
            //
            // chkTranAlso6
            //
            chkTranAlso6.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            chkTranAlso6.AutoSize = true;
            chkTranAlso6.Checked = true;
            chkTranAlso6.CheckState = CheckState.Checked;
            chkTranAlso6.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            chkTranAlso6.ForeColor = Color.MidnightBlue;
            chkTranAlso6.Location = new Point(613, 6);
            chkTranAlso6.Margin = new Padding(1, 0, 0, 0);
            chkTranAlso6.Name = "chkTranAlso6";
            chkTranAlso6.Size = new Size(131, 17);
            chkTranAlso6.TabIndex = 237;
            chkTranAlso6.Text = "Transactions also";
            chkTranAlso6.UseVisualStyleBackColor = true;
            //
            // g62
            //
            g62.BorderStyle = BorderStyle.None;
            g62.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            g62.Dock = DockStyle.Fill;
            g62.Location = new Point(1, 557);
            g62.Margin = new Padding(0, 1, 0, 0);
            g62.Name = "g62";
            g62.RowHeadersWidth = 18;
            g62.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            g62.Size = new Size(850, 23);
            g62.TabIndex = 30;
            //
            // g6
            //
            g6.BorderStyle = BorderStyle.None;
            g6.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            g6.Dock = DockStyle.Fill;
            g6.Location = new Point(1, 59);
            g6.Margin = new Padding(0, 0, 0, 1);
            g6.Name = "g6";
            g6.RowHeadersWidth = 18;
            g6.ScrollBars = ScrollBars.Vertical;
            g6.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            g6.Size = new Size(850, 495);
            g6.TabIndex = 29;
            //
            // LedgerReport
            //
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(196, 222, 232);
            ClientSize = new Size(866, 616);
            Controls.Add(tabControl1);
            Controls.Add(lblAccount);
            Name = "LedgerReport";
            Text = "Ledger";
            Load += new EventHandler(Ledger_Load);
            ((ISupportInitialize)g1).EndInit();
            tabMain.ResumeLayout(false);
            tableLayoutPanel2.ResumeLayout(false);
            tableLayoutPanel2.PerformLayout();
            tableLayoutPanel3.ResumeLayout(false);
            tableLayoutPanel3.PerformLayout();
            tabControl1.ResumeLayout(false);
            tabPage1.ResumeLayout(false);
            tabPage2.ResumeLayout(false);
            tabMain6.ResumeLayout(false);
            tableLayoutPanel20.ResumeLayout(false);
            tableLayoutPanel20.PerformLayout();
            ((ISupportInitialize)g62).EndInit();
            ((ISupportInitialize)g6).EndInit();
            ResumeLayout(false);
        }

        /// <summary>
        /// Runs once when the form opens; every step after the progress bar lookup sits in its own
        /// try, so a failing query leaves the form open with whatever was filled so far.
        /// </summary>
        private void Ledger_Load(object sender, EventArgs e) {
            cmdR = new SqlCommand();
            cmdR.Connection = DbModule.con;
            SqlDataReader dr = null;
            cmdW = new SqlCommand();
            cmdW.Connection = DbModule.con;
            // cmdR runs the stored procedure get_accounts_on_category_specific in
            // cmbCategory_SelectedIndexChanged.
            cmdR.CommandType = CommandType.StoredProcedure;
            cmdT = new SqlCommand();
            cmdT.Connection = DbModule.con;
            cmdW.CommandType = CommandType.StoredProcedure;
            //BIZMAN-CODE-MUST-BEGIN-----BIZMAN-CODE-MUST-BEGIN-----BIZMAN-CODE-MUST-BEGIN-----BIZMAN-CODE-MUST-BEGIN-----BIZMAN-----MAIN-----BIZMAN-CODE-MUST-BEGIN-----------------------------
            Form callFormMain; //as this will be called by Main form, we dont have to change value for loading with form load, which is automatic in form-graphics enviorenment
            StatusStrip mainFormStrip;

            try {
                // Looks up the open MainForm by name; if the form or its strip is missing, the
                // catch leaves mainPgbar unassigned.
                callFormMain = Application.OpenForms["MainForm"];
                mainFormStrip = (StatusStrip)callFormMain.Controls["statusStrip"];
                mainPgbar = (ToolStripProgressBar)mainFormStrip.Items[3];
            } catch (Exception) {
                //We will be here for calling from elsewhere
            }
            //BIZMAN-CODE-MUST_END-----BIZMAN-CODE-MUST-END-----BIZMAN-CODE-MUST-END-----BIZMAN-CODE-MUST-END-----BIZMAN-----MAIN---BIZMAN-CODE-MUST-END-----------------------

            //BIZMAN-CODE-BEGIN-COMMON-------------------------------------------------------------------
            mainPgbar.Maximum = 200;
            // Maximum 200 lets the load report steps at 25, 100 and 150.
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
            // The Main Page pickers switch to "dd-MM-yyyy" because btnSearch_Click reads the month
            // from characters 3 and 4 of dtpFrom.Text; another format would break the month-change
            // test.
            dtpFrom.Format = DateTimePickerFormat.Custom;
            dtpFrom.CustomFormat = "dd-MM-yyyy";
            dtpTo.Format = DateTimePickerFormat.Custom;
            dtpTo.CustomFormat = "dd-MM-yyyy";
            // Sets the first day of the current month as text; this fires dtpFrom_ValueChanged,
            // which pulls the date into the financial year if it falls outside.
            dtpFrom.Text = "01-" + CModule.systemDate.Month.ToString() + "-" + CModule.systemDate.Year.ToString();
            dtpTo.Text = CModule.systemDate.ToLongDateString();
            //FOR FULL SEARCH TAB 6
            dtpFrom6.Format = DateTimePickerFormat.Custom;
            dtpFrom6.CustomFormat = "dd-MM-yyyy";
            dtpTo6.Format = DateTimePickerFormat.Custom;
            dtpTo6.CustomFormat = "dd-MM-yyyy";
            // The Full Search range starts one year back; these pickers have no ValueChanged
            // handler, so no financial-year limit applies to them.
            dtpFrom6.Text = CModule.systemDate.AddYears(-1).ToLongDateString();
            dtpTo6.Text = CModule.systemDate.ToLongDateString();
            //BIZMAN-CODE-END-COMMON----------------------------------------------------------------------

            string query;
            TimeSpan noOfDays;
            // Any failure in this block is swallowed, and the lists below may then be left partly
            // filled or empty.
            try {
                // Several keys are requested, but the loop below acts on three of them and ignores
                // the rest.
                query = "select fentry,entryvalue from registryTable where fentry in(" +
                    "'paisaHas2DigitsOnly','dfA/cCatId','hospital','charity','paymentOnApprovalOnly'," +
                    "'askB4SavingIm','osBalanceCutoffDate','reportContentBold','reportContentSize'," +
                    "'showBorderInLogoPdf')";
                cmdT.CommandText = query;
                dr = cmdT.ExecuteReader();
                mainPgbar.Value = 100;
                while (dr.Read()) {
                    if (dr[0].ToString().Equals("paisaHas2DigitsOnly")) {
                        fmtStr = dr[1].ToString() == "1" ? "{0:0.00}" : "{0:0.000}";
                    } else if (dr[0].ToString().Equals("dfA/cCatId")) {
                        // cmbCategory.Tag takes the default category id, used below as @pCatId and
                        // later as firmId in the ledger search.
                        cmbCategory.Tag = dr[1].ToString();
                    } else if (dr[0].ToString().ToLower().Equals("osbalancecutoffdate")) {
                        // Keeps the cutoff date text only until the lines below turn it into a
                        // flag; if the registry has no such row, the Tag stays null and the Parse
                        // below throws.
                        dtpFrom.Tag = dr[1].ToString();                                    //just a relational field being used the oposite way
                    }
                }
                dr.Close();
                // Days from the start of the financial year to the cutoff date; for example, a
                // cutoff 10 days after the start gives 10.
                noOfDays = DateTime.Parse(dtpFrom.Tag.ToString()) - CModule.beginFinYear;                //get records after this date, generate cut off
                // From here dtpFrom.Tag holds "1" when the cutoff is after the year start, else
                // "0"; btnSearch_Click passes it as @pAllEntries, and "1" lets entries without a
                // positive account id on both sides into the ledger.
                dtpFrom.Tag = noOfDays.Days > 0 ? "1" : "0";    //show print era admin user only, a relational field being used
                // The placeholder goes in first, so the real categories follow it in the list.
                cmbCategory.Items.Add("-Select One-");
                cmbCategory.Text = "-Select One-";
                cmbAccount.Items.Add("-Select One-");
                cmbAccount.Text = "-Select one-";
                // One query returns three row kinds tagged by ftype. "ac" rows are categories
                // other than Receipt/Payment, "a/c" rows are accounts of the default category, and
                // "az" is the default category's own name. Ordering by ftype puts "a/c" first,
                // since '/' sorts before 'c', then "ac", then "az", so the default category is
                // already in the list when its name is set as the text.
                query = "select 'ac' 'ftype',fcategory 'fentry' from accountcategories where fcategory<>'Receipt/Payment' UNION " +
                    "select 'a/c' 'ftype',account 'fentry' from accounts where accId in(select accId from accountVsCategory where catId=@pCatId) UNION " +
                    "select 'az' 'ftype',fcategory 'fentry' from accountcategories where catId=@pCatId ORDER BY ftype,fentry";
                cmdT.CommandText = query;
                // Clears parameters left over from earlier uses of cmdT before adding @pCatId.
                cmdT.Parameters.Clear();
                cmdT.Parameters.Add("@pCatId", SqlDbType.VarChar).Value = cmbCategory.Tag.ToString();
                dr = cmdT.ExecuteReader();
                mainPgbar.Value = 150;
                while (dr.Read()) {
                    // Skips rows with a null name, such as categories or accounts stored without
                    // one.
                    if (dr[1] != DBNull.Value) {
                        if (dr["ftype"].ToString().Equals("ac")) {
                            cmbCategory.Items.Add(dr[1].ToString());
                        } else if (dr["ftype"].ToString().Equals("az")) {
                            // Selecting the default category fires
                            // cmbCategory_SelectedIndexChanged, but formLoaded is still false, so
                            // the account list just loaded is kept.
                            cmbCategory.Text = dr[1].ToString();
                        } else if (dr["ftype"].ToString().Equals("a/c")) {
                            cmbAccount.Items.Add(dr[1].ToString());
                        }

                    }
                }
                dr.Close();

            } catch (Exception) {
            }

            //Only g1 has HEADER Format
            int wd = g1.Width;
            // Columns 0 to 4 are Date, Particulars, Debit, Credit and Balance; column 5 stays
            // hidden and holds "Y" on opening and total rows, which the exports use to pick those
            // rows.
            g1.ColumnCount = 6;
            //Tag 5 hidden column, for entries not in debit/credit format, system entries, highlighted cells
            g1.Columns[5].Visible = false;    //bcoz bold=o/p balance
            g1.Columns[0].HeaderText = "Date";
            // Widths are percentages of the grid width at load: 10, 41, 14, 14 and 14 percent, 93
            // percent in all, leaving room for the row header and scroll bar.
            g1.Columns[0].Width = wd * 10 / 100;
            g1.Columns[1].HeaderText = "Particulars";
            g1.Columns[1].Width = wd * 41 / 100;
            g1.Columns[2].HeaderText = "Debit Amount";
            g1.Columns[2].Width = wd * 14 / 100;
            g1.Columns[3].HeaderText = "Credit Amount";
            g1.Columns[3].Width = wd * 14 / 100;
            g1.Columns[4].HeaderText = "Balance";
            g1.Columns[4].Width = wd * 14 / 100;
            //CopyCutEditEvalBlocked  
            g1.EditMode = DataGridViewEditMode.EditProgrammatically;
            //Header propertis, order of this call is very important for sizing, repositioning, alignment, even for styling, may be bcoz its part of Grid[Paint] Class
            g1.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            // Header fonts and styles are set after the column widths, in the order the existing
            // comment asks for.
            g1.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Bold);
            g1.BackgroundColor = this.BackColor;
            g1.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g1.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            g1.CellBorderStyle = DataGridViewCellBorderStyle.None;
            g1.DefaultCellStyle.SelectionBackColor = Color.DarkOrange;
            g1.DefaultCellStyle.SelectionForeColor = Color.Yellow;
            g1.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            g1.ColumnHeadersHeight = 30;
            //Body Section
            g1.DefaultCellStyle.WrapMode = DataGridViewTriState.False;
            g1.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Regular);
            g1.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            g1.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            g1.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            g1.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            g1.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            // Whole-row selection, so the orange highlight covers the full line.
            g1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            //----------------------------------TAB 2
            wd = g6.Width;
            // Starts with 25 blank rows; btnSearch6_Click later resets the count to the number of
            // matched entries plus one.
            g6.RowCount = 25;
            // Nine columns, indexes 0 to 8, since eb is 8.
            g6.ColumnCount = (int)eb + 1;
            g6.Columns[jih].Visible = false;  //false = show by default
            g6.Columns[sL].HeaderText = "S#";
            // Widths are 4, 9, 20, 26, 12, 10, 10 and 9 percent of the grid width for columns 1 to
            // 8, which adds up to 100.
            g6.Columns[sL].Width = Convert.ToInt16(wd * 4 / 100);
            g6.Columns[dt].HeaderText = "Date";
            g6.Columns[dt].Width = Convert.ToInt16(wd * 9 / 100);
            g6.Columns[pr].HeaderText = "Receipt/Payment Head";
            g6.Columns[pr].Width = Convert.ToInt16(wd * 20 / 100);
            g6.Columns[en2].HeaderText = "Particulars";
            g6.Columns[en2].Width = Convert.ToInt16(wd * 26 / 100);
            g6.Columns[en].HeaderText = "Rcpt/Vr #";
            g6.Columns[en].Width = Convert.ToInt16(wd * 12 / 100);
            g6.Columns[this.dr].HeaderText = "Receipt";
            g6.Columns[this.dr].Width = Convert.ToInt16(wd * 10 / 100);
            g6.Columns[cr].HeaderText = "Payment";
            g6.Columns[cr].Width = Convert.ToInt16(wd * 10 / 100);
            g6.Columns[eb].HeaderText = "Entered by";
            g6.Columns[eb].Width = Convert.ToInt16(wd * 9 / 100);
            //CopyCutEditEvalBlocked
            g6.EditMode = DataGridViewEditMode.EditProgrammatically;
            //Header propertis, order of this call is very important for sizing, repositioning, alignment, even for styling, may be bcoz its part of Grid[Paint] Class
            g6.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            g6.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 8, FontStyle.Bold);
            g6.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 8, FontStyle.Bold);
            g6.BackgroundColor = this.BackColor;
            g6.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g6.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            g6.CellBorderStyle = DataGridViewCellBorderStyle.None;
            g6.DefaultCellStyle.SelectionBackColor = Color.DarkOrange;
            g6.DefaultCellStyle.SelectionForeColor = Color.Yellow;
            g6.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            //Body Section
            g6.DefaultCellStyle.WrapMode = DataGridViewTriState.False;
            g6.Columns[sL].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            g6.Columns[dt].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            g6.Columns[this.dr].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            g6.Columns[cr].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            g6.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // Column resizing is locked because g62 below copies these widths once and would no
            // longer line up with g6.
            g6.AllowUserToResizeColumns = false;

            // g62 gets the same columns as g6 and one row, so its header cells line up under g6's
            // columns as the totals line.
            g62.ColumnCount = g6.ColumnCount;
            g62.RowCount = 1;
            g62.Columns[jih].Visible = false;
            // Copies widths for columns 0 to 7; the last column is widened separately below.
            for (int i = 0 ; i < g6.ColumnCount - 1 ; i++) {
                g62.Columns[i].Width = g6.Columns[i].Width;
            }
            // Only the Receipt and Payment headers are changed later, by btnSearch6_Click, to hold
            // the totals; this header labels the line.
            g62.Columns[pr].HeaderText = "TOTAL";
            // The last column is 20 pixels wider than g6's, to make up for g6's vertical scroll
            // bar, which g62 does not have.
            g62.Columns[eb].Width = g6.Columns[eb].Width + 20;
            g62.Columns[pr].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            g62.Columns[this.dr].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            g62.Columns[cr].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            // Totals headers are made unsortable, so clicking them does not try to sort the single
            // row.
            g62.Columns[this.dr].SortMode = DataGridViewColumnSortMode.NotSortable;
            g62.Columns[cr].SortMode = DataGridViewColumnSortMode.NotSortable;

            //BIZMAN-CODE-BEGIN-URBAN2-------------------------------------------------------------------
            try {
                // Picks one of two background images depending on DbModule.rensalin; a missing
                // file is ignored and the plain back color stays.
                this.BackgroundImage = Image.FromFile(Application.StartupPath + @"\Images\" + (!DbModule.rensalin ? "veltenex2.jpg" : "frntlogo3.jpg"));
            } catch (Exception) {
            }
            //BIZMAN-CODE-END-URBAN2------------------------------------------------------------------

            //======================================================USE RUN KEY HERE, ALSO FROM OTHER FORM--------------------------------------------------------
            formLoaded = true;
            // formLoaded is set first, so that setting cmbCategory.Text from a run key reloads
            // that category's accounts and id before the account name is chosen.
            try {
                // A Tag without "menu" is read as "category;account;from;to"; a null Tag or a key
                // with fewer than four parts throws and is swallowed, and then no search runs.
                if (this.Tag.ToString().Contains("menu") == false) {
                    string[] runKeyPassed = this.Tag.ToString().Split(';');
                    // Setting the text fires cmbCategory_SelectedIndexChanged, which refills
                    // cmbAccount, so the account must be set after this line.
                    cmbCategory.Text = runKeyPassed[0];
                    cmbAccount.Text = runKeyPassed[1];
                    // The date texts must parse in the pickers' format; each change passes through
                    // dtpFrom_ValueChanged and its financial-year limits.
                    dtpFrom.Text = runKeyPassed[2];
                    dtpTo.Text = runKeyPassed[3];
                    // Runs the ledger search with the same sender and event data, as if the Search
                    // button had been clicked.
                    this.btnSearch_Click(sender, e);
                }
            } catch (Exception) {

            }
            mainPgbar.Visible = false;

        }

        /// <summary>
        /// Shared by btnClose and button20 on the Full Search tab.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e) {
            this.Close();
        }

        /// <summary>
        /// Writes the current g1 contents to Ledger.pdf in the folder set as printingMedia, then
        /// opens the file; it reads cell values directly, so it assumes a search has filled every
        /// cell from column 0 to 5 of each row it visits.
        /// </summary>
        private void btnPdfMain_Click(object sender, EventArgs e) {
            //declare local fields  
            int rCtr = 0, cCtr = 0, rCnt = 0;
            DataGridViewRow rw;
            string reportContentBold = "0";
            string d, printingMedia = "";
            string mergedFirm1 = "";
            string mergedFirm2 = "";
            //End of Locals - Just Copy this part of code, to use it
            int reportContentSize = 0;
            //ACTUALLY AVOID DECLARING DATA, JUST GET FROM THE CELL
            string reportTitle1 = "GENERAL LEDGER" + " [A/c Category: " + (cmbCategory.Text == "-Select One-" ? "GENERAL" : cmbCategory.Text) + "]";
            // The second title is whatever is in txtHeading, which a search or an account change
            // overwrites with the account name and date range.
            string reportTitle2 = txtHeading.Text;

            // A4 page with left, right and top margins of 50 points and a bottom margin of 35.
            Document doc = new Document(PageSize.A4, 50, 50, 50, 35);  //CModule.pdf_A4, PageSize.LEGAL for legal paper
            try {
                // The app setting must hold an integer; a missing or non-numeric value throws, and
                // the outer catch shows the error message.
                BaseColor itemColor = CModule.getForeColor(int.Parse(ConfigurationManager.AppSettings["pdfReportContentColor"]));
                iTextSharp.text.Font reportTitleFont1 = FontFactory.GetFont(DbModule.pdfFontName, 20, iTextSharp.text.Font.BOLD, itemColor);
                iTextSharp.text.Font reportTitleFont2 = FontFactory.GetFont(DbModule.pdfFontName, 15, iTextSharp.text.Font.BOLD, itemColor);
                iTextSharp.text.Font reportTitleFont4 = FontFactory.GetFont(DbModule.pdfFontName, 10, iTextSharp.text.Font.BOLD, itemColor);
                iTextSharp.text.Font headerFieldFont2 = FontFactory.GetFont(DbModule.pdfFontName, 11, iTextSharp.text.Font.BOLD, itemColor);
                //End of Font Section

                //BIZMAN-CODE-----------------------------------------------INSERT SCRIPT OP TO PDF
                    string query;
                    // Company lines come from companyTable and print settings from registryTable;
                    // a UNION lets one reader loop serve both.
                    query = "select fentry,entryvalue from companyTable where fentry in(" +
                        "'companyName','secondLine','thirdLine') UNION select fentry,entryvalue from registryTable where " +
                        "fentry in('printingMedia','reportContentBold','reportContentSize','showBorderInLogoPdf'," +
                        "'showSalesPages','coExperienceLabel')";
                    cmdT.CommandText = query;
                    SqlDataReader dr = cmdT.ExecuteReader();
                    while (dr.Read()) {
                        if (dr[0].ToString().Equals("companyName")) {
                            mergedFirm1 = dr[1].ToString();
                        } else if (dr[0].ToString().Equals("secondLine")) {
                            mergedFirm2 = dr[1].ToString();
                        } else if (dr[0].ToString().Equals("thirdLine")) {
                        } else if (dr[0].ToString().Equals("reportContentBold")) {
                            reportContentBold = dr[1].ToString();
                        } else if (dr[0].ToString().Equals("reportContentSize")) {
                            // Must be an integer; if the row is absent, the size stays 0.
                            reportContentSize = int.Parse(dr[1].ToString());
                        } else if (dr[0].ToString().Equals("showBorderInLogoPdf")) {
                        }
                    }
                    dr.Close();
                    // printingMedia is used directly as a path prefix, so it must end with a
                    // folder separator, for example a drive root.
                    printingMedia = System.Configuration.ConfigurationManager.AppSettings["printingMedia"]; //print in C drive, 2 digit Decimals
                    // Body font for ordinary rows: bold only when reportContentBold is "1", with
                    // the size taken from the registry.
                    iTextSharp.text.Font investFont = FontFactory.GetFont(DbModule.pdfFontName, reportContentSize, reportContentBold.Equals("1") ? iTextSharp.text.Font.BOLD : iTextSharp.text.Font.NORMAL, itemColor);

                    PdfWriter writer;
                    FileStream pdfFile = null;
                    try {
                        // FileMode.Create replaces any earlier Ledger.pdf; if the file cannot be
                        // created, the catch below shows a message and returns before the document
                        // is opened.
                        writer = PdfWriter.GetInstance(doc, pdfFile = new FileStream(printingMedia + "Ledger.pdf", FileMode.Create)); //all id together
                        // Hooked as the writer's page event, so it runs as iTextSharp starts and
                        // ends each page.
                        TwoColumnHeaderFooter PageEventHandler = new TwoColumnHeaderFooter();
                        writer.PageEvent = PageEventHandler;    //this calls to TwoColumnHeaderFooter
                        doc.Open();
                    } catch (Exception exc) {
                        d = "Avoid C Drive as Printing Media..[See Printer Settings->Printing Media]";
                        // An exception naming a privilege gets the fixed advice text; any other
                        // gets its message plus the folder path.
                        MessageBox.Show(exc.ToString().Contains("privilege") ? d : exc.Message.ToString() + " " + printingMedia + " [To Change this, See Printer Settings->Printing Media]",
                            "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                    //declare section reportHeader
                    PdfPTable reportHeader = new PdfPTable(5);
                    // Every cell in this table spans all 5 columns, so each one prints as a
                    // full-width centered line: company name, second line, two blank lines, ledger
                    // title, blank, heading, blank.
                    reportHeader.WidthPercentage = 100;
                    PdfPCell cell = new PdfPCell();
                    //write title1
                    cell = new PdfPCell(new Phrase(mergedFirm1, reportTitleFont1));
                    cell.BorderWidth = 0;
                    cell.Colspan = 5;
                    // In iTextSharp, alignment 1 means centered and 2 means right.
                    cell.HorizontalAlignment = 1;
                    reportHeader.AddCell(cell);
                    cell = new PdfPCell(new Phrase(mergedFirm2, reportTitleFont4));
                    cell.BorderWidth = 0;
                    cell.Colspan = 5;
                    cell.HorizontalAlignment = 1;
                    reportHeader.AddCell(cell);
                    for (rCtr = 0 ; rCtr < 2 ; rCtr++) {
                        cell = new PdfPCell(new Phrase("", reportTitleFont4));
                        cell.BorderWidth = 0;
                        cell.Colspan = 5;
                        cell.HorizontalAlignment = 1;
                        reportHeader.AddCell(cell);
                    }
                    //write title2
                    cell = new PdfPCell(new Phrase(reportTitle1, reportTitleFont2));
                    cell.BorderWidth = 0;
                    cell.Colspan = 5;
                    cell.HorizontalAlignment = 1;
                    reportHeader.AddCell(cell);
                    cell = new PdfPCell(new Phrase("", reportTitleFont4));
                    cell.BorderWidth = 0;
                    cell.Colspan = 5;
                    cell.HorizontalAlignment = 1;
                    reportHeader.AddCell(cell);
                    // txtHeading text printed in the 11-point bold field font.
                    cell = new PdfPCell(new Phrase(reportTitle2, headerFieldFont2));
                    cell.BorderWidth = 0;
                    cell.Colspan = 5;
                    cell.HorizontalAlignment = 1;
                    reportHeader.AddCell(cell);
                    for (rCtr = 0 ; rCtr < 1 ; rCtr++) {
                        cell = new PdfPCell(new Phrase("", reportTitleFont4));
                        cell.BorderWidth = 0;
                        cell.Colspan = 5;
                        cell.HorizontalAlignment = 1;
                        reportHeader.AddCell(cell);
                    }

                    //print grid------------------------------------
                    //declare new table for Slot,for greed,here grid view property all like column count,row count etc
                    PdfPTable greedHeader = new PdfPTable(5);
                    // Relative widths 2 : 6.25 : 2.5 : 2.5 : 2.5 give Particulars half the width
                    // of the 15.75 total, and each amount column about 16 percent.
                    greedHeader.WidthPercentage = 100;
                    //if widths for w all grid w all cell width are same
                    //if cell width for any column of any cell is w.r.t from width for column then give widths number for column wise width from footer section
                    //width can be cell width like 35,'10' or cell no wise like{2,2,'3',2,1,1,2,2,2}
                    greedHeader.SetWidths(new float[] { 2, 6.25f, 2.5f, 2.5f, 2.5f });
                    //add header cell if required
                    greedHeader.SpacingBefore = 4;
                    //in apropriate grid in initial header give like
                    string[] item = new string[]{
                                                    g1.Columns[0].HeaderText,
                                                    g1.Columns[1].HeaderText,
                                                    g1.Columns[2].HeaderText,
                                                    g1.Columns[3].HeaderText,
                                                    g1.Columns[4].HeaderText
                                                   };
                    // Header labels come from g1's column headers, shown with a grey background.
                    for (cCtr = 0 ; cCtr < 5 ; cCtr++) {
                        cell = new PdfPCell(new Phrase(item[cCtr], headerFieldFont2));
                        cell.BackgroundColor = new BaseColor(204, 204, 204);
                        cell.HorizontalAlignment = 1;
                        greedHeader.AddCell(cell);
                    }
                    //then write everything bcoz it is set out side gred view
                    rCnt = 1;
                    // iTextSharp repeats this first row at the top of every page the table spills
                    // onto.
                    greedHeader.HeaderRows = 1;     //What is here has importance

                    //Loop for drill down values from Data Grid View Grid1
                    for (rCtr = 0 ; rCtr < g1.RowCount - 1 ; rCtr++) {
                        // The loop stops before g1's last row, the empty new-row line that
                        // btnSearch_Click keeps after trimming the grid.
                        rw = g1.Rows[rCtr];
                        // Rows marked "Y" in column 5, the opening balance and month totals, use
                        // the bold 11-point font and a light blue background; other rows use the
                        // registry body font.
                        cell = new PdfPCell(new Phrase(rw.Cells[0].Value.ToString(), rw.Cells[5].Value.ToString().Equals("Y") ? headerFieldFont2 : investFont));
                        cell.HorizontalAlignment = 1;
                        cell.VerticalAlignment = 1;
                        if (rw.Cells[5].Value.ToString().Equals("Y")) {
                            cell.BackgroundColor = new BaseColor(219, 219, 255);
                        }
                        greedHeader.AddCell(cell);
                        cell = new PdfPCell(new Phrase(rw.Cells[1].Value.ToString(), rw.Cells[5].Value.ToString().Equals("Y") ? headerFieldFont2 : investFont));
                        cell.VerticalAlignment = 1;
                        if (rw.Cells[5].Value.ToString().Equals("Y")) {
                            cell.BackgroundColor = new BaseColor(219, 219, 255);
                        }
                        greedHeader.AddCell(cell);
                        cell = new PdfPCell(new Phrase(rw.Cells[2].Value.ToString(), rw.Cells[5].Value.ToString().Equals("Y") ? headerFieldFont2 : investFont));
                        // Debit, credit and balance cells are right-aligned so their digits line
                        // up.
                        cell.HorizontalAlignment = 2;
                        cell.VerticalAlignment = 1;
                        if (rw.Cells[5].Value.ToString().Equals("Y")) {
                            cell.BackgroundColor = new BaseColor(219, 219, 255);
                        }
                        greedHeader.AddCell(cell);
                        cell = new PdfPCell(new Phrase(rw.Cells[3].Value.ToString(), rw.Cells[5].Value.ToString().Equals("Y") ? headerFieldFont2 : investFont));
                        cell.HorizontalAlignment = 2;
                        cell.VerticalAlignment = 1;
                        if (rw.Cells[5].Value.ToString().Equals("Y")) {
                            cell.BackgroundColor = new BaseColor(219, 219, 255);
                        }
                        greedHeader.AddCell(cell);
                        cell = new PdfPCell(new Phrase(rw.Cells[4].Value.ToString(), rw.Cells[5].Value.ToString().Equals("Y") ? headerFieldFont2 : investFont));
                        cell.HorizontalAlignment = 2;
                        cell.VerticalAlignment = 1;
                        if (rw.Cells[5].Value.ToString().Equals("Y")) {
                            cell.BackgroundColor = new BaseColor(219, 219, 255);
                        }
                        greedHeader.AddCell(cell);
                    }
                    // The header table is added before the grid table, so it prints once at the
                    // top of page one.
                    doc.Add(reportHeader);
                    doc.Add(greedHeader);
                    //now close the doc and show in folder as pdf
                    doc.Close();
                    pdfFile.Close(); // iTextSharp.LGPLv2.Core's Close leaves the file open (the next report fails).
                    // Hands the PDF path to Process.Start to open it for viewing after the file is
                    // closed.
                    Process p = new Process();
                    ProcessStartInfo pi = new System.Diagnostics.ProcessStartInfo(printingMedia + "Ledger.pdf"); //just view to see not to print it
                    p.StartInfo = pi;
                    p.Start();

            } catch (Exception exc) {
                // Errors are sorted by searching the exception text; a PDF still open in a viewer
                // gives the "used by another process" case.
                if (exc.ToString().Contains("used by another process")) {
                    MessageBox.Show("Close Open Document..", "Print Screen Error!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;     //causing a "pdf already in use error if not closed"
                } else if (exc.ToString().Contains("required privilege") || exc.ToString().Contains("UnauthorizedAccess")) {
                    MessageBox.Show("Change Printing Media to E/F Drive..\n[Settings->Printer Settings]", "Drive Access Error!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                } else {
                    MessageBox.Show(exc.Message.ToString());
                }
            }
        }

        /// <summary>
        /// Rebuilds g1 as a running ledger for the chosen account between dtpFrom and dtpTo: an
        /// opening balance row, one row per journal entry, and at each month change a TOTAL row
        /// followed by a new opening balance row, ending with a last TOTAL.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e) {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
            // Despite the names, crAmount gathers amounts on the Debit column side, where the
            // account is debited, and drAmount gathers the Credit side; the balance is crAmount
            // minus drAmount.
            decimal drAmount = 0, crAmount = 0, bal = 0;
            // midMonthDate keeps the date text of the last row written, and mondayTerm keeps its
            // two-digit month; both start as "NA".
            string query = "", queryFrom = "", midMonthDate = "NA";      //25/5/2010 5(2) 25 2010
            string mondayTerm = "NA";
            // Entries carry their category in firmId only under 'charity' (JournalInput); else
            // "0" takes all.
            string firmId = DbModule.charityAc ? cmbCategory.Tag.ToString() : "0", entriesBase = "0";
            // Builds year-month-day strings without zero padding, such as year-5-1, which go into
            // the SQL text as date literals.
            string startMidMon = (dtpFrom.Value.Year + "-" + dtpFrom.Value.Month + "-" + dtpFrom.Value.Day).ToString(),
                endMidMon = (dtpTo.Value.Year + "-" + dtpTo.Value.Month + "-" + dtpTo.Value.Day).ToString();
            DateTime fromDate;
            int j, rId = -1;
            // Dropping to one row clears the previous ledger before rows are sized again.
            g1.RowCount = 1;        //Reset Row contents, as initial row is increased in add more, so entry stacks enrows
            SqlDataReader dr = null;
            // The heading is rebuilt from the current filters on every search, replacing any text
            // typed in.
            txtHeading.Text = " A/c: " + cmbAccount.Text + " [from " + dtpFrom.Text + " to " + dtpTo.Text + "]";
            // Nothing is queried while the account shows the placeholder; the progress bar is then
            // just hidden again.
            if (!cmbAccount.Text.Equals("-Select One-")) {
                try {
                    // Looks up the account id by name; doubling apostrophes keeps names such as
                    // O'Neil valid inside the quoted SQL literal.
                    j = int.Parse(DbModule.getSingleFieldT("accounts", "accId", "account='" + cmbAccount.Text.Replace("'", "''") + "'"));
                    mainPgbar.Value = 75;
                    // Opening balance at the from date; a negative result goes to the Credit
                    // column and a positive or zero one to the Debit column, as the branches below
                    // show.
                    decimal opBal = DbModule.getOpeningBalance(j, dtpFrom.Value.ToLongDateString(), 1, int.Parse(firmId), 0);
                    // Date comes back in SQL Server style 103, dd/mm/yyyy, which the month test
                    // reads at characters 3 and 4. The entryNo column joins both references, for
                    // example " [A12, B7]", shows one of them alone if only it is set, and is
                    // empty if both are 'NA'.
                    query = "select journalId,convert(varchar,s.fDate,103) 'Date',a1.account as debitaccount,j.amount,a2.account as creditaccount, "
                        +"case when entryno <> 'NA' and entryno2 <> 'NA' then ' ['+ entryNo + ', ' + entryno2 + ']' when entryNo <> 'NA' then ' ['+ entryNo + ']' when entryno2 <> 'NA' then ' ['+ entryNo2 + ']' else '' end 'entryNo',j.debitAccId,j.creditAccId";
                    // Left joins keep entries whose account ids have no matching account row;
                    // their names come back null and show as empty.
                    queryFrom = " from journal j left join Accounts a1 on j.debitAccId = a1.AccId left join Accounts a2 on j.creditAccId = a2.AccId";
                    // Takes entries on either side of the account; those without a positive id on
                    // both sides pass only when @pAllEntries is "1".
                    queryFrom = queryFrom +  " left join sources s on j.srcid = s.srcId where s.fdate between '" + startMidMon + "' " +
                              " and '" + endMidMon + "' " + " AND (j.debitAccId=" + j + " " +
                              " OR j.creditAccId=" + j + ") AND ((j.debitAccId>0 and j.creditAccId>0) OR @pAllEntries='1')";
                    // Parameters are cleared once here and shared by the count query and the main
                    // query, which use the same WHERE text.
                    cmdT.Parameters.Clear();
                    cmdT.Parameters.Add("@pAllEntries", SqlDbType.VarChar).Value = dtpFrom.Tag.ToString();
                    // The firm filter is added only when charity mode gives a real category id;
                    // "0" leaves all firms in.
                    if (!firmId.Equals("0")) {
                        queryFrom = queryFrom + " AND j.firmId=@pFirmId";
                        cmdT.Parameters.Add("@pFirmId", SqlDbType.VarChar).Value = firmId;
                    }
                    // Counts the matching entries first, so g1 can be given enough rows before it
                    // is filled.
                    cmdT.CommandText = "SELECT COUNT(*)" + queryFrom;
                    dr = cmdT.ExecuteReader();
                    mainPgbar.Value = 125;
                    if (dr.Read()) {
                        entriesBase = dr[0] == null ? "0" : dr[0].ToString();
                    }
                    dr.Close();
                    // Rows are sized before filling: three per entry plus 10, e.g. 40 entries
                    // give 130 rows, room for the opening row, each entry, two extra rows per
                    // month change (at most one change per entry) and the final total; if the
                    // rows still run out, the grid throws an index error and the catch below
                    // shows the "Entries exceeds Rows given" message.
                    g1.RowCount = int.Parse(entriesBase) * 3 + 10;
                    //Insert First entry as balance
                    rId++;

                    // Row 0 is the opening balance, bold and marked "Y"; its Balance cell is left
                    // empty.
                    DataGridViewRow r1 = g1.Rows[rId];
                    r1.Cells[0].Value = dtpFrom.Text;
                    r1.Cells[1].Value = "O/p Balance";
                    r1.Cells[4].Value = "";
                    r1.MinimumHeight = 30;//34
                    r1.Cells[5].Value = "Y";
                    r1.DefaultCellStyle.Font = new Font("Arial", 11, FontStyle.Bold);
                    // For example, an opBal of -500 puts 500.00 under Credit and starts drAmount
                    // at 500; an opBal of 500 puts it under Debit and starts crAmount at 500.
                    if (opBal < 0) {
                        r1.Cells[3].Value = Math.Abs(opBal).ToString("#,##0.00");
                        r1.Cells[2].Value = "";
                        drAmount = Math.Abs(opBal);
                    } else {
                        r1.Cells[2].Value = Math.Abs(opBal).ToString("#,##0.00");
                        r1.Cells[3].Value = "";
                        crAmount = Math.Abs(opBal);
                    }
                    // midMonthDate now holds the from date in dd/MM/yyyy form, so an entry on that
                    // same date shows a blank Date cell.
                    midMonthDate = dtpFrom.Text.Replace("-", "/");
                    // The two month digits of "dd-MM-yyyy"; the SQL dates in style 103 carry their
                    // month at the same position.
                    mondayTerm = dtpFrom.Text.Substring(3, 2);
                    cmdT.CommandText = query + queryFrom + " order by s.fdate,j.slNo,j.srcId";
                    dr = cmdT.ExecuteReader();
                    mainPgbar.Value = 175;
                    while (dr.Read()) {
                        // A different month from the previous row starts a new month block before
                        // this entry is written.
                        if (mondayTerm != dr["Date"].ToString().Substring(3, 2)) {

                            //Value Filling       
                            bal = crAmount - drAmount;
                            if (!midMonthDate.Equals("NA")) {
                                rId++;
                                DataGridViewRow r2 = g1.Rows[rId];
                                // Substring(3) turns dd/MM/yyyy into MM/yyyy, so the TOTAL row is
                                // dated by month only.
                                r2.Cells[0].Value = midMonthDate.Substring(3);
                                r2.Cells[1].Value = "TOTAL";
                                r2.Cells[2].Value = crAmount.ToString("#,##0.00");
                                r2.Cells[3].Value = drAmount.ToString("#,##0.00");
                                r2.Cells[5].Value = "Y";
                                r2.Cells[4].Value = Math.Abs(bal).ToString("#,##0.00");
                                r2.MinimumHeight = 30;//34
                                r2.DefaultCellStyle.Font = new Font("Arial", 11, FontStyle.Bold);
                                // Month totals restart at zero; the carried balance is added back
                                // below as the new opening amount.
                                drAmount = 0;
                                crAmount = 0;

                                // The new month's opening balance row, bold and marked "Y" like
                                // the first one.
                                rId++;
                                r1 = g1.Rows[rId];
                                r1.MinimumHeight = 30;//34
                                r1.DefaultCellStyle.Font = new Font("Arial", 11, FontStyle.Bold);
                                fromDate = DateTime.Parse(dr["Date"].ToString());
                                // Moves back to day 1 of the entry's month: day 17 goes back 16
                                // days.
                                fromDate = fromDate.AddDays((-1) * fromDate.Day + 1);
                                r1.Cells[0].Value = fromDate.ToShortDateString().Replace("-", "/");
                                r1.Cells[1].Value = "O/p Balance";
                                midMonthDate = r1.Cells[0].Value.ToString();
                                r1.Cells[4].Value = "";
                                r1.Cells[5].Value = "Y";
                                // Same sign rule as the first opening row: a negative balance goes
                                // to Credit and seeds drAmount, otherwise it goes to Debit and
                                // seeds crAmount.
                                if (bal < 0) {
                                    r1.Cells[3].Value = Math.Abs(bal).ToString("#,##0.00");
                                    r1.Cells[2].Value = "";
                                    drAmount = Math.Abs(bal);
                                } else {
                                    r1.Cells[2].Value = Math.Abs(bal).ToString("#,##0.00");
                                    r1.Cells[3].Value = "";
                                    crAmount = Math.Abs(bal);
                                }
                            }
                        }
                        // Each journal entry gets its own row, unmarked in column 5.
                        rId++;
                        DataGridViewRow r = g1.Rows[rId];
                        // A repeated date is left blank, so only the first entry of each day shows
                        // its date.
                        r.Cells[0].Value = midMonthDate.Equals(dr["Date"].ToString()) ? "" : dr["Date"].ToString();
                        r.Cells[4].Value = "";
                        r.Cells[5].Value = "";
                        // When the account is the debit side, the row names the credit account and
                        // the amount goes under Debit; otherwise it names the debit account and
                        // goes under Credit.
                        if (int.Parse(dr["debitAccId"].ToString()) == j) {
                            crAmount += decimal.Parse(dr["amount"].ToString());
                            r.Cells[1].Value = dr["creditaccount"].ToString()+","+dr["entryNo"].ToString();
                            r.Cells[2].Value = decimal.Parse(dr["amount"].ToString()).ToString("#,##0.00");
                            r.Cells[3].Value = "";
                        } else {
                            drAmount += decimal.Parse(dr["amount"].ToString());
                            r.Cells[1].Value = dr["debitaccount"].ToString() + "," + dr["entryNo"].ToString();
                            r.Cells[2].Value = "";
                            r.Cells[3].Value = decimal.Parse(dr["amount"].ToString()).ToString("#,##0.00");
                        }
                        // Running balance after this entry: starting from 500 on the Debit side, a
                        // 200 debit gives 700, then a 300 credit gives 700 - 300 = 400, shown as
                        // 400.00.
                        bal = crAmount - drAmount;
                        // Only the size is shown; whether the balance is on the debit or credit
                        // side cannot be seen from this column.
                        r.Cells[4].Value = Math.Abs(bal).ToString("#,##0.00");
                        // Remembers this date and month for the blank-date test and the
                        // month-change test on the next row.
                        midMonthDate = dr["Date"].ToString();
                        mondayTerm = dr["Date"].ToString().Substring(3, 2);
                    }
                    dr.Close();
                    // Final TOTAL row for the last month listed, or for the opening month alone
                    // when no entries matched.
                    bal = crAmount - drAmount;
                    if (midMonthDate != "NA") {
                        rId++;
                        r1 = g1.Rows[rId];
                        r1.Cells[0].Value = midMonthDate.Substring(3);
                        r1.Cells[1].Value = "TOTAL";
                        r1.Cells[2].Value = crAmount.ToString("#,##0.00");
                        r1.Cells[3].Value = drAmount.ToString("#,##0.00");
                        r1.Cells[5].Value = "Y";
                        r1.Cells[4].Value = Math.Abs(bal).ToString("#,##0.00");
                        r1.MinimumHeight = 30;//34
                        r1.DefaultCellStyle.Font = new Font("Arial", 11, FontStyle.Bold);
                    }
                    // Cuts the grid to the rows used plus the empty last row; the exports loop up
                    // to RowCount - 1 and so skip that last row.
                    g1.RowCount = rId + 2;
                } catch (Exception exc) {
                    if (dr != null) {
                        dr.Close();
                    }
                    // An index error means the rows sized above ran out; the ledger stays partly
                    // filled and the rows are not trimmed.
                    if (exc.ToString().Contains("Index")) {
                        midMonthDate = "All entries not Listed, Increase Rows to 250,350 or more, and again Click Search";
                        MessageBox.Show(midMonthDate, "Entries exceeds Rows given", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    } else {
                        MessageBox.Show(exc.Message.ToString());
                    }
                }
                // The export buttons are turned on after any search on a chosen account, even one
                // that ended in an error message.
                if (!cmbAccount.Text.Equals("-Select One-")) {
                    btnPdfMain.Enabled = true;
                    btnExel.Enabled = true;
                }
            }
            mainPgbar.Visible = false;
        }

        /// <summary>
        /// Refills cmbAccount with the accounts of the picked category and updates cmbCategory.Tag
        /// to that category's id.
        /// </summary>
        private void cmbCategory_SelectedIndexChanged(object sender, EventArgs e) {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
            // After load, accounts are reloaded when the form's Tag contains "main" or is a run key
            // (no "menu"); otherwise changing the category keeps the account list from load.
            if (formLoaded && !cmbCategory.Text.Equals("-Select One-") && (this.Tag.ToString().Contains("main") || !this.Tag.ToString().Contains("menu"))) {
                // Any error is swallowed, leaving the account list cleared or partly filled.
                try {
                    cmbAccount.Items.Clear();
                    // The stored procedure is given the category name, not its id.
                    cmdR.CommandText = "get_accounts_on_category_specific";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pCategory", SqlDbType.VarChar).Value = cmbCategory.Text;
                    SqlDataReader dr = cmdR.ExecuteReader();
                    mainPgbar.Value = 125;
                    while (dr.Read()) {
                        cmbAccount.Items.Add(dr["account"].ToString());
                    }
                    dr.Close();
                    // Here the placeholder is added after the accounts, while at load it comes
                    // first.
                    cmbAccount.Items.Add("-Select One-");
                    cmbAccount.Text = "-Select one-";
                    // Category id looked up by name, with apostrophes doubled for the SQL literal;
                    // btnSearch_Click uses it as firmId in charity mode.
                    cmbCategory.Tag = DbModule.getSingleFieldT("accountCategories", "catId", "fcategory='" + cmbCategory.Text.Replace("'", "''") + "'");
                } catch (Exception) {
                }
            }
            mainPgbar.Visible = false;
        }

        /// <summary>
        /// Keeps lblAccount and the heading in step with the chosen account.
        /// </summary>
        private void cmbAccount_SelectedIndexChanged(object sender, EventArgs e) {
            try {
                if (sender == cmbAccount) {
                    // lblAccount is hidden at design time; it just mirrors the chosen account
                    // name, or empty for the placeholder.
                    lblAccount.Text = cmbAccount.Text == "-Select One-" ? "" : cmbAccount.Text;
                    // A new account disables PDF until the next search, so the PDF cannot print a
                    // ledger for a different account; the Excel button stays as it was.
                    btnPdfMain.Enabled = false;
                    //several database works else where done from cmbCategory
                }
                // Rebuilds the print heading from the account and the current date texts.
                txtHeading.Text = " A/c: " + cmbAccount.Text + " [from " + dtpFrom.Text + " to " + dtpTo.Text + "]";
            } catch (Exception) {
            }
        }

        /// <summary>
        /// Opens the printer settings dialog modally; failures are ignored.
        /// </summary>
        private void btnPrinterSettings_Click(object sender, EventArgs e) {
            try {
                PrinterSetting printerSetting = new PrinterSetting();
                printerSetting.ShowDialog();
            } catch (Exception) {
            }
        }

        /// <summary>
        /// Shared by both Main Page pickers; every text change here fires the handler again, which
        /// then checks the new value.
        /// </summary>
        private void dtpFrom_ValueChanged(object sender, EventArgs e) {
            try {
                // The from date is kept within the financial year that starts at
                // CModule.beginFinYear and ends one day before the next year's start, and is
                // snapped to the first of its month.
                if (sender==dtpFrom){
                    // A date before the year start is moved up to the year start.
                    if (CModule.beginFinYear.CompareTo(dtpFrom.Value) > 0) {
                        dtpFrom.Text = CModule.beginFinYear.ToShortDateString();
                    } else {
                        DateTime dt2 = CModule.beginFinYear.AddYears(1);
                        DateTime dt3 = dt2.AddDays(-1);
                        // A date past the year end is moved to the last day of the year; if that
                        // day is not the 1st, the next pass through the handler moves it to the
                        // first of that month.
                        if (dt3.CompareTo(dtpFrom.Value) < 0) {
                            dtpFrom.Text = CModule.beginFinYear.AddYears(1).AddDays(-1).ToShortDateString();
                        } else {
                            // Any other day is moved to the 1st: day 15 becomes day 1 of the same
                            // month and year.
                            if (dtpFrom.Value.Day > 1) {
                                dtpFrom.Text = "01-" + dtpFrom.Value.Month.ToString() + "-" + dtpFrom.Value.Year.ToString();
                            }
                        }
                    }
                } else if(sender==dtpTo) {
                    // A to date earlier than the from date is set equal to it; a to date past the
                    // financial year end is cut back to that end.
                    if (dtpFrom.Value.CompareTo(dtpTo.Value) > 0) {
                        dtpTo.Text = dtpFrom.Text;
                    } else {
                        DateTime dt2 = CModule.beginFinYear.AddYears(1);
                        DateTime dt3 = dt2.AddDays(-1);
                        if (dt3.CompareTo(dtpTo.Value) < 0) {
                            dtpTo.Text = CModule.beginFinYear.AddYears(1).AddDays(-1).ToShortDateString();
                        }
                    }
                }
            } catch (Exception) {
            }
        }

        /// <summary>
        /// Fills g6 with entries that have a positive account id on both sides, within the Full
        /// Search date range, and puts the receipt and payment totals in g62's column headers.
        /// </summary>
        private void btnSearch6_Click(object sender, EventArgs e) {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            // The maximum is reset further down once the number of entries is known.
            mainPgbar.Value = 100;
            decimal dramount = 0, cramount = 0;
            int rId = -1, entryCount = 0;            ;
            DataGridViewRow r;
            //this all have relation with many calculation below each one as per need
            string ext = chkTranAlso6.Checked ? "" : " and s.tt<>'T'";
            // Unpadded year-month-day strings, built the same way as in the ledger search.
            string wrk = "", fDate = dtpFrom6.Value.Year + "-" + dtpFrom6.Value.Month + "-" + dtpFrom6.Value.Day, tDate = dtpTo6.Value.Year + "-" + dtpTo6.Value.Month + "-" + dtpTo6.Value.Day;
            try {
                // Clears the previous listing before the new count sizes the grid.
                g6.RowCount = 1;
                cmdT.Parameters.Clear();
                // The reference and particulars filters apply only when the sender is btnSearch6;
                // any other caller searches by dates alone.
                if (sender == btnSearch6) {
                    // Partial matches: the text is wrapped in % wildcards, so "12" finds "A12B".
                    if (!txtEntryNo6.Text.Trim().Equals("")) { //another from [sender.name==btnSearch6.Name]
                        wrk = " and s.entryNo like @pEntryNo";
                        cmdT.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = "%" + txtEntryNo6.Text.Trim() + "%";
                    }
                    if (!txtParticulars6.Text.Trim().Equals("")) { //another from [sender.name==btnSearch6.Name]
                        wrk = wrk + " and s.entryNo2 like @pEntryNo2";
                        cmdT.Parameters.Add("@pEntryNo2", SqlDbType.VarChar).Value = "%" + txtParticulars6.Text.Trim() + "%";
                    }
                }
                //Original work
                cmdT.Parameters.Add("@pCategory", SqlDbType.VarChar).Value = this.Tag.ToString();
                // Counts matching entries with the same joins and filters as the listing query
                // below, so the grid can be sized first.
                cmdT.CommandText = "declare @pCatId smallint,@pEntries int; set @pCatId=(select catId from accountCategories where fcategory=@pCategory); " +
                                    "set @pEntries=(select count(*) from journal j left join accounts da on j.debitAccId =da.accId " +
                                    "left join accounts ca on j.creditAccId =ca.accId  left join sources s on j.srcId=s.srcId left join " +
                                    "users u on j.usarId=u.userId where debitAccId>0 and creditAccId>0" + ext + " and s.fdate between '" + fDate + "' and '" + tDate + "'" + wrk + ") " +
                                    "if @pEntries is null set @pEntries=0 select @pEntries";
                entryCount = int.Parse(cmdT.ExecuteScalar().ToString());
                // One row per entry plus the empty last row; if more rows come back than were
                // counted, the index error message is shown.
                g6.RowCount = entryCount + 1;
                // Room for the fill loop, which sets 50 plus the row index: 40 entries give a
                // maximum of 100 and a last value of 89.
                mainPgbar.Maximum = entryCount + 60;
                mainPgbar.Value = 25;
                // An entry is a receipt when its debit account id is 1; the particulars then show
                // the credit account, and otherwise the debit account. The date uses style 3,
                // dd/mm/yy.
                cmdT.CommandText = "declare @pCatId smallint;set @pCatId=(select catId from accountCategories where fcategory=@pCategory); " +
                            "select j.srcId,journalId,CASE WHEN debitAccId=1 THEN ca.account ELSE da.account END 'particulars',s.entryNo, s.entryNo2, " +
                            "convert(varchar,fdate,3) 'tranDate',amount," +
                            "CASE WHEN debitAccId=1 THEN 'Y' ELSE 'N' END 'receipt',u.usar,j.lmyDateId " +
                            "from journal j left join accounts da on j.debitAccId =da.accId " +
                            " left join accounts ca on  j.creditAccId =ca.accId   " +
                            "left join sources s on j.srcId=s.srcId left join users u on j.usarId=u.userId where debitAccId>0 and creditAccId>0" + ext +
                                    " and s.fdate between '" + fDate + "' and '" + tDate + "'" + wrk + " ORDER BY s.fdate,j.srcId,j.slNo";
                SqlDataReader dr = cmdT.ExecuteReader();
                mainPgbar.Value = 50;
                while (dr.Read()) {
                    rId++;
                    r = g6.Rows[rId];
                    // Serial numbers start at 1, while the journal id goes into the hidden column
                    // 0.
                    r.Cells[(int)sL].Value = rId + 1;
                    mainPgbar.Value = 50 + rId;
                    r.Cells[(int)jih].Value = dr["journalId"].ToString();
                    r.Cells[(int)pr].Value = dr["particulars"].ToString();
                    r.Cells[(int)en2].Value = dr["entryNo2"].ToString();
                    // Receipts go to column 5 and add to cramount; payments go to column 6 and add
                    // to dramount; both use fmtStr.
                    if (dr["receipt"].ToString() == "Y") {
                        r.Cells[(int)this.dr].Value = string.Format(fmtStr, decimal.Parse(dr["amount"].ToString()));
                        cramount = cramount + decimal.Parse(dr["amount"].ToString());
                        r.Cells[(int)cr].Value = "";
                    } else {
                        r.Cells[(int)cr].Value = string.Format(fmtStr, decimal.Parse(dr["amount"].ToString()));
                        dramount = dramount + decimal.Parse(dr["amount"].ToString());
                        r.Cells[(int)this.dr].Value = "";
                    }
                    r.Cells[(int)dt].Value = dr["tranDate"].ToString();
                    r.Cells[(int)en].Value = dr["entryNo"].ToString();
                    r.Cells[(int)eb].Value = dr["usar"].ToString();
                }
                dr.Close();
                // The totals always use two decimals, whatever fmtStr is: receipts of 100 and 50
                // show "150.00" under Receipt.
                g62.Columns[(int)this.dr].HeaderText = cramount.ToString("#,##0.00");
                g62.Columns[(int)cr].HeaderText = dramount.ToString("#,##0.00");
                // Forces g62 to repaint so the new header totals show.
                g62.Invalidate();
            } catch (Exception exc) {
                // Any other error shows its message, and the rows filled so far stay.
                if (exc.ToString().Contains("Index")) {
                    wrk = "All entries not Listed, Increase Rows to 100,150 or more, and again Click Search";
                    MessageBox.Show(wrk, "Entries exceeds Rows given ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                } else {
                    MessageBox.Show(exc.Message.ToString());
                }
            }
            mainPgbar.Visible = false;
        }

        /// <summary>
        /// Writes g1's visible columns to Cash_Book.xls in the printingMedia folder, with company
        /// lines and the heading on top, then opens the file.
        /// </summary>
        private void btnExel_Click(object sender, EventArgs e) {
            int x, y, rowCtr = 0, rowNo = 0, colCount = 0;
            string d, printingMedia = "";
            string mergedFirm1 = "";
            string mergedFirm2 = "";
            string reportTitle1 = "", reportTitle2 = ""; ;
            reportTitle2 = txtHeading.Text;
            ExcelLibrary.ExcelDocument workbook = new ExcelLibrary.ExcelDocument();
            Font titleFont2 = new Font("Verdana", 14, FontStyle.Bold); ;
            Font titleFont3 = new Font("Arial", 12, FontStyle.Bold); ;
            Font titleFont4 = new Font("Arial", 13, FontStyle.Bold); ;
            DataGridViewRow r2;

            try {
                string query;
                // Unlike the PDF, the third title line here is companyTable's thirdLine, not the
                // ledger title.
                query = "select fentry,entryvalue from companyTable where fentry in(" +
                    "'companyName','secondLine','thirdLine') UNION select fentry,entryvalue from registryTable where " +
                    "fentry in('printingMedia','reportContentBold','reportContentSize')";
                cmdT.CommandText = query;
                SqlDataReader dr = cmdT.ExecuteReader();
                while (dr.Read()) {
                    if (dr[0].ToString().Equals("companyName")) {
                        mergedFirm1 = dr[1].ToString();
                    } else if (dr[0].ToString().Equals("secondLine")) {
                        mergedFirm2 = dr[1].ToString();
                    } else if (dr[0].ToString().Equals("thirdLine")) {
                        reportTitle1 = dr[1].ToString();
                    }
                }
                dr.Close();
                // Same folder prefix as the PDF export, so it must end with a separator.
                printingMedia = System.Configuration.ConfigurationManager.AppSettings["printingMedia"]; //print in C drive, 2 digit Decimals
                //insert the actual script
                rowNo = g1.RowCount - 1;
                // colCount is 5, so the loops with y < colCount write columns 0 to 4 and leave out
                // the hidden marker column.
                colCount = g1.ColumnCount - 1;
                //Configuration
                // The main form, also when the ledger was opened modally (no ParentForm).
                workbook.UserName = ((MainForm)Application.OpenForms["MainForm"]).statusStrip.Items[0].Text;
                // Sets the workbook's text code page to the current culture's ANSI code page, so
                // non-ASCII names keep their characters.
                workbook.CodePage = System.Globalization.CultureInfo.CurrentCulture.TextInfo.ANSICodePage;
                workbook.ColumnWidth(0, 90);
                workbook.ColumnWidth(1, 300);
                workbook.ColumnWidth(2, 120);
                workbook.ColumnWidth(3, 120);
                workbook.ColumnWidth(4, 120);
                //Write report title and Site Name
                for (x = 1 ; x <= 5 ; x++) {
                    // Rows 1 and 5 get the 14-point Verdana and rows 2 to 4 the 12-point Arial,
                    // all dark red and centered.
                    for (y = 0 ; y < colCount ; y++) {
                        if (x == 1 || x == 5) {
                            workbook[x, y].Font = titleFont2;
                        } else {
                            workbook[x, y].Font = titleFont3;
                        }
                        workbook[x, y].ForeColor = ExcelLibrary.ExcelColor.DarkRed;
                        workbook[x, y].Alignment = ExcelLibrary.Alignment.Centered;
                    }
                }
                // Titles go in column 2, the 300-wide Particulars column, so they sit near the
                // middle of the sheet.
                workbook[1, 2].Value = mergedFirm1;
                workbook[2, 2].Value = mergedFirm2;
                workbook[3, 2].Value = reportTitle1;
                workbook.WriteCell(4, 2, "");
                workbook[5, 2].Font = titleFont3; //heading fonts
                workbook.WriteCell(5, 2, reportTitle2);
                //Header From DatagridView will be here
                for (y = 0 ; y < colCount ; y++) {
                    // Row 7 takes g1's column headers; row 6 stays empty as a spacer.
                    workbook[7, y].Font = titleFont4;
                    workbook[7, y].ForeColor = ExcelLibrary.ExcelColor.DarkBlue;
                    workbook[7, y].Value = g1.Columns[y].HeaderText;
                }
                //Real Contents
                rowCtr = 0; //to work with both grids
                // Data starts at sheet row 8, one below the header.
                rowNo = 8;
                // Stops before g1's empty last row, as the PDF loop does.
                while (rowCtr < g1.RowCount - 1) {
                    r2 = g1.Rows[rowCtr];
                    for (y = 0 ; y < colCount ; y++) {
                        // Null cells are written as empty strings, so the checks below can call
                        // ToString on every written cell.
                        workbook[rowNo, y].Value = r2.Cells[y].Value == null ? "" : r2.Cells[y].Value.ToString();
                    }
                    rowCtr++;
                    rowNo++;
                }
                //Column or cell for numeric or field bold
                for (x = 0 ; x < rowNo ; x++) {
                    // Title and header rows, 0 to 7, are skipped; only data rows get numeric
                    // formatting.
                    if (x >= 8 && x < rowNo) {
                        // Columns 2 to 4 are the Debit, Credit and Balance amounts.
                        for (y = 2 ; y <= 4 ; y++) {
                            workbook[x, y].Alignment = ExcelLibrary.Alignment.Right;
                            // Only Debit, Credit and Balance (columns 2-4) are turned back into
                            // numbers; the grid shows them with thousands separators, and
                            // decimal.Parse on the current culture reads those.
                            if (!workbook[x, y].Value.ToString().Equals("")) {
                                workbook[x, y].Value = decimal.Parse(workbook[x, y].Value.ToString());
                            }
                            // Shows amounts with two decimals, such as 1234.5 as 1234.50.
                            workbook[x, y].Format = "0.00";
                        }
                        //Highlight the opening balance and monthly total rows
                        if (workbook[x, 1].Value.ToString().Equals("O/p Balance") || workbook[x, 1].Value.ToString().Equals("TOTAL")) {
                            // Highlighted rows are styled through column 5 as well, one column
                            // past the data written.
                            for (y = 0 ; y <= colCount ; y++) {
                                workbook[x, y].Font = titleFont3;
                                workbook[x, y].ForeColor = ExcelLibrary.ExcelColor.DarkRed;
                            }
                        }
                    }
                }
                // After the loop x equals rowNo, so x - 1 is the last data row, the final TOTAL;
                // with no data rows it is the header row 7.
                for (y = 0 ; y <= colCount ; y++) {
                    workbook[x - 1, y].Font = titleFont3;
                    workbook[x - 1, y].ForeColor = ExcelLibrary.ExcelColor.DarkRed;
                }
                // File errors get their own message and return; other errors fall to the outer
                // catch.
                try {
                    //write to the file
                    FileStream workFile = new FileStream(printingMedia + "Cash_Book.xls", FileMode.Create);
                    // FileMode.Create above replaces any earlier Cash_Book.xls; a copy still open
                    // elsewhere makes that fail and shows the drive message.
                    workbook.Save(workFile);
                    workFile.Close();
                    // Opens the saved sheet through Process.Start once the file stream is closed.
                    Process p = new Process();
                    ProcessStartInfo pi = new System.Diagnostics.ProcessStartInfo(printingMedia + "Cash_Book.xls");
                    p.StartInfo = pi;
                    p.Start();
                } catch (Exception exc) {
                    d = "Avoid C Drive as Printing Media..[See Printer Settings->Printing Media]";
                    MessageBox.Show(exc.ToString().Contains("privilege") ? d : exc.Message.ToString() + " " + printingMedia + " [To Change this, See Printer Settings->Printing Media]",
                        "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            } catch (Exception wrk) {
                // The text after "Line:" is the exception's Source, the name of the assembly or
                // object that raised it.
                string message = "Error: ";
                message += wrk.Message;
                message += " Line: ";
                message += wrk.Source;
                MessageBox.Show(message, "Error");
            }
        }

    }
}
