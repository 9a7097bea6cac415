/*
 * Sets up a loan entry window for gold, daily and pawn loans. Loading binds three SQL commands to
 * the shared DbModule connection and builds the item grid g1 with a matching header grid g12. It
 * then reads settings from registrytable, plus per-location numbering, and keeps most of them in
 * control Tags. A second UNION query, keyed by an ftype code, fills the combo boxes, the ornament
 * autocomplete list and the loan/service tariff table. The second query must follow the first,
 * because its scheme and country parameters come from Tags the first one sets. Last, tab pages are
 * kept or removed according to the form's Tag.
 */
using System;
using System.Management;
using System.Net.Mail;
using System.Runtime.InteropServices;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Collections.Generic;
using System.ComponentModel;

namespace ValsaTor {
    public partial class MoneyLending : Form {
        /// <summary>
        /// All three commands share DbModule.con. Load prepares cmdR and cmdW for stored procedures
        /// and runs its two plain text queries through cmdT.
        /// </summary>
        private SqlCommand cmdR, cmdW,cmdT;
        /// <summary>
        /// Column indexes into g1. Load sizes each one to its entry box: sl to txtSl, om to
        /// txtOrnament, pc to txtQty, tw to txtWeight and tv to txtValue, so the grid columns line
        /// up under the boxes.
        /// </summary>
        private const int sl = 0, om = 1, pc = 2, tw = 3, tv = 4;
        /// <summary>
        /// Row indexes in the tabCustomer layout. Load uses rd (10) to place btnRedemption in
        /// repledge mode.
        /// </summary>
        private const int cih = 1, cn = 2, cm = 3, sx = 4, ph = 5, mb = 6, fa = 7, st = 8, ad = 9, rd = 10;
        /// <summary>
        /// Chosen from paisaHas2DigitsOnly: "1" gives "{0:0.00}", so 12.5 shows as 12.50; any other
        /// value gives three decimals, 12.500. If the key is absent the string stays empty.
        /// </summary>
        private string fmtStr = "";
        /// <summary>
        /// formLoaded is set to true in Load just before the scheme handlers are called directly.
        /// </summary>
        private bool lending = false, changesL = false, changesR = false, formLoaded=false, amountTypedByHand=false;
        private bool askB4SavingHp = true;
        private string oldEntryNo = "";
        private string oldEntryNo2 = "";
        private int g1R=0;
        /// <summary>
        /// Filled from the 'om' rows of the lookup query and then attached as txtOrnament's
        /// autocomplete source.
        /// </summary>
        private AutoCompleteStringCollection ornamentList = new AutoCompleteStringCollection();
        /// <summary>
        /// Item 3 of MainForm's status strip. Load moves it through 5, 100 and 150 out of a maximum
        /// of 200 while it reads the database.
        /// </summary>
        private ToolStripProgressBar mainPgbar;
        /// <summary>
        /// These three hold raw registrytable values as text; no conversion happens here.
        /// </summary>
        private string showCustNoInPawnTiket = "";
        private string showDeclarationInBox = "";
        private string showGrossWeightInPawnTiket = "";
        private string oldMobileNo = "";
        /// <summary>
        /// This holds the (loan, svc) pairs from loanSvcTarif, filled in the order the rows are
        /// read; it starts with room for ten. Column 0 is the loan amount and column 1 is the
        /// service charge.
        /// </summary>
        private float[,] loanSvcTarif = new float[10, 2];
        private string oldUcrNo="";

        private IContainer components;
        private DataGridView g1;
        private Button btnClose;
        private Button btnRemove;
        private TextBox txtEntryNo;
        private Label label13;
        private Label lblPatientNo;
        private ToolTip toolTip1;
        private Button btnSearchReciept;
        private TextBox txtAdvance;
        private Label label5;
        private Label lblRemarks;
        private TextBox txtRemarks;
        private Button btnAdd;
        private TextBox txtSvcCharges;
        private Button btnPrintKYC;
        private Button btnClear;
        private DateTimePicker dtpPledgeDate;
        private TabControl tabControl2;
        private TabPage tabPage1;
        private TableLayoutPanel tabMain;
        private TabPage tabPage2;
        private TableLayoutPanel tabCustomer;
        private Label lblEntryNo;
        private TableLayoutPanel tableLayoutPanel1;
        private Label lblCustDetails;
        private PictureBox picPhoto;
        private Label label8;
        private Label label9;
        private Label label10;
        private Label label12;
        private TextBox txtSl;
        private TextBox txtQty;
        private TextBox txtWeight;
        private CheckBox chkAuto;
        private Label label2;
        private TextBox txtGmRate;
        private ComboBox cmbScheme;
        private Label label6;
        private Label lblEligible;
        private TextBox txtEligible;
        private Button btnEdit;
        private TextBox txtOrnament;
        private Label label14;
        private TextBox txtValue;
        private Button btnX;
        /// <summary>
        /// One-row grid that shows only its header. Load copies g1's column count and widths into
        /// it so the two stay aligned.
        /// </summary>
        private DataGridView g12;
        private CheckBox chkCollectSvcNow;
        private Label label4;
        private Label lblNetTotal;
        private Label lblHelp;
        private CheckBox chkPrintContinously;
        private TableLayoutPanel tabMain2;
        private TableLayoutPanel tabMain22;
        private ComboBox cmbScheme2;
        private Label label1;
        private TextBox txtMembers2;
        private Label label3;
        private Button btnSearch2;
        private TextBox txtAdvance2;
        private TextBox txtSvcCharges2;
        private Label label15;
        private CheckBox chkAuto2;
        private Label label16;
        private Label label17;
        private PictureBox picPhoto2;
        private Label lblCustDetails2;
        private ComboBox cmbUcrNo2;
        private DateTimePicker dtpPledgeDate2;
        private Label label19;
        private Label label25;
        private TextBox txtEntryNo2;
        private TextBox txtRemarks2;
        private CheckBox chkCollectSvcNow2;
        private Label label26;
        private Label lblNetTotal2;
        private Label label28;
        private Label label29;
        private TableLayoutPanel tableLayoutPanel4;
        private Button btnAdd2;
        private Button button4;
        private Button button5;
        private Button btnClear2;
        private Button btnRemove2;
        private Button btnEdit2;
        private CheckBox chkPrintContinously2;
        private Label label30;
        private DataGridView g2;
        private Label label20;
        private DateTimePicker dtpStartDate2;
        private ComboBox cmbDay2;
        private Button btnFinsettings;
        private Button btnNewOrnament;
        private ToolTip toolTip2;
        private LinkLabel linkLabel2;
        private Button btnCustomer;
        private Button btnPrintPawn;
        private TabPage tabPage3;
        private TableLayoutPanel tabMain3;
        private ComboBox cmbScheme3;
        private Label label21;
        private TextBox txtMembers3;
        private Label label22;
        private Button btnSearch3;
        private TextBox txtAdvance3;
        private TextBox txtSvcCharges3;
        private Label label23;
        private CheckBox chkAuto3;
        private Label label24;
        private Label label27;
        private PictureBox picPhoto3;
        private Label lblCustDetails3;
        private ComboBox cmbUcrNo3;
        private Label label32;
        private DataGridView g3;
        private Label label33;
        private TextBox txtEntryNo3;
        private TextBox txtRemarks3;
        private CheckBox chkCollectSvcNow3;
        private Label label34;
        private Label label35;
        private Label label36;
        private Label label37;
        private Label label38;
        private Label label39;
        private DateTimePicker dtpPledgeDate3;
        private DateTimePicker dtpStartDate3;
        private ComboBox cmbDay3;
        private TableLayoutPanel tableLayoutPanel2;
        private LinkLabel linkLabel3;
        private Button btnAdd3;
        private Button button2;
        private Button btnPrintKYC3;
        private Button btnClear3;
        private Button btnRemove3;
        private Button btnEdit3;
        private CheckBox chkPrintContinously3;
        private TextBox txtMobileNo;
        private LinkLabel lnkMobileNo;
        private TabPage tabPage4;
        private TableLayoutPanel tableLayoutPanel3;
        private TextBox txtName2;
        private DataGridView g4;
        private Label label31;
        private DateTimePicker dtpFromDate;
        private DateTimePicker dtpToDate;
        private ComboBox cmbStatus2;
        private Label label40;
        private Label label41;
        private ComboBox cmbPostOffice2;
        private Label label42;
        private ComboBox cmbCity2;
        private Label label43;
        private ComboBox cmbState2;
        private Label label44;
        private Button btnSearch4;
        private Button btnHelp1;
        private Button button3;
        private Label label45;
        private Button btnHelp;
        private LinkLabel linkLabel1;
        private TabPage tabPage5;
        private Button btnRedemption;
        private TextBox txtUcrNo;
        private Button btnChangeLonNo6;
        private Label label7;
        private TableLayoutPanel tableLayoutPanel5;
        private TextBox txtEntryNo6;
        private Label label11;
        private CheckBox chkEnableAuto;
        private Button button1;

        /// <summary>
        /// Double buffering works with the composited window style below to cut flicker when the
        /// many layout panels redraw.
        /// </summary>
        public MoneyLending()
        {
            InitializeComponent();
            this.DoubleBuffered = true;
        }

        /// <summary>
        /// Read when the window handle is created. The extra style makes the window paint all its
        /// child controls together.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;  // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }

        /// <summary>
        /// Runs the whole setup in order: progress bar, commands, grids, settings, lookup lists,
        /// date pickers and tab layout. Each try block swallows its own failures, so a failed step
        /// leaves later parts of that block undone.
        /// </summary>
        private void MoneyLending_Load(object sender, EventArgs e)
        {
            SqlDataReader dr1 = null;            
            // Finding the progress bar fails if MainForm is not open or its strip is laid out
            // differently. Any such exception is ignored.
            try
            {
                Form f1 = Application.OpenForms["MainForm"];
                StatusStrip sStrip = (StatusStrip)f1.Controls["statusStrip"];
                mainPgbar = (ToolStripProgressBar)sStrip.Items[3];
            }
            catch (Exception ) { }

            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 5;
            
            // cmdR and cmdW share DbModule.con and are set for stored procedure calls.
            cmdR = new SqlCommand();
            cmdR.Connection = DbModule.con;
            cmdR.CommandType = CommandType.StoredProcedure;

            cmdW = new SqlCommand();
            cmdW.Connection = DbModule.con;
            cmdW.CommandType = CommandType.StoredProcedure;

            // cmdT keeps the default text command type, because it runs the inline queries below.
            cmdT = new SqlCommand();
            cmdT.Connection = DbModule.con;

            // Five columns by fifteen rows. Every cell is set to an empty string so no cell starts
            // with a null Value.
            g1.ColumnCount = 5;
            g1.RowCount = 15;
            g1.ReadOnly = true;
            DataGridViewRow dgr1;
            for (int i = 0; i < g1.RowCount; i++)
            {
                for (int j = 0; j < g1.ColumnCount; j++)
                {
                    dgr1 = g1.Rows[i];
                    dgr1.Cells[j].Value = "";
                }
            }

            // The first item's serial number starts at 1 and is copied into the current row's sl
            // cell.
            txtSl.Text = "1";
            g1.CurrentRow.Cells[sl].Value = txtSl.Text;
            // The row header takes btnX's width, and each column is its box width plus 2 (plus 3
            // for value), so typed entries sit over their grid columns.
            g1.RowHeadersWidth = btnX.Width; g1.Columns[sl].Width = txtSl.Width + 2;
            g1.Columns[om].Width = txtOrnament.Width + 2;
            g1.Columns[pc].Width = txtQty.Width + 2;
            g1.Columns[tw].Width = txtWeight.Width + 2;
            g1.Columns[tv].Width = txtValue.Width + 3;

            g1.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Bold,GraphicsUnit.Point,0);
            g1.BackgroundColor = this.BackColor;
            g1.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g1.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            g1.CellBorderStyle = DataGridViewCellBorderStyle.None;
            g1.DefaultCellStyle.SelectionBackColor = Color.Orange;
            g1.DefaultCellStyle.SelectionForeColor = Color.Yellow;
            g1.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            g1.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            g1.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            g1.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            g1.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            g1.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            // Selecting whole rows, with column resizing turned off, keeps the columns fixed
            // against the entry boxes and against g12.
            g1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            g1.AllowUserToResizeColumns = false;

            // The header grid's height equals its header height, so no data row shows below the
            // column titles.
            g12.ColumnCount = g1.ColumnCount; g12.RowCount = 1;
            for (int i = 0; i < g12.ColumnCount; i++)
            {
                g12.Columns[i].Width = g1.Columns[i].Width;
            }
            g12.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            g12.ColumnHeadersHeight = 26; g12.Height = g12.ColumnHeadersHeight;
            g12.RowHeadersWidth = g1.RowHeadersWidth;
            g12.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            g12.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Bold, GraphicsUnit.Point, 0);

            // g2 gets the same colours as g1, with green text and whole-row selection.
            g2.BackgroundColor = this.BackColor;
            g2.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g2.RowsDefaultCellStyle.ForeColor = Color.Green;
            g2.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            g2.CellBorderStyle = DataGridViewCellBorderStyle.None;
            g2.DefaultCellStyle.SelectionBackColor = Color.Orange;
            g2.DefaultCellStyle.SelectionForeColor = Color.Yellow;
            g2.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            // t receives the location's loanNoMf value, which later seeds txtEntryNo2.
            string t = "";
            try
            {
                // The registry keys come back as (fentry, value) rows. The UNION adds this
                // location's loanNo and loanNoMf rows, whose value is entryValue;slNoStartAt. For
                // example, "A" with a start of 100 becomes "A;100".
                string s1 = "select * from registrytable where fentry in('paisaHas2DigitsOnly',"+
                    "'linesBetweenTikets','loanAmntInPercentage',"+ 
                    "'showCustNoInPawnTiket','showDeclarationInBox',"+
                    "'showGrossWeightInPawnTiket','printContinously',"+
                    "'dailyLoanAccId','loanSvcChgAccId','dfNationalityId'," +"'goldGmRate',"+
                    "'collectSvcWithGoldLoan','eachWtInPawnTiket','grandTotalFont'," +
                    "'loanSvcChgEditable','seperateWeightReqd','loanNoPrefix','dfSchemeId') "+
                    "UNION SELECT fentry,entryValue+';'+convert(varchar,slNoStartAt) FROM locations "+
                    "WHERE fentry in('loanNo','loanNoMf') AND locationId=@locationId";

                // cmdT is reused for both queries, so its parameters are cleared before each new
                // one is added.
                cmdT.CommandText = s1;
                cmdT.Parameters.Clear();
                cmdT.Parameters.AddWithValue("@locationId", DbModule.loginLocationId);
                dr1 = cmdT.ExecuteReader();

                mainPgbar.Value = 100;

                // Each row is matched against the if chain. Keys that match nothing are ignored,
                // and a key seen twice keeps its later value. Only loanno and loanNoMf are
                // compared case-insensitively.
                while (dr1.Read())
                {
                    if (dr1[0].ToString().Equals("paisaHas2DigitsOnly"))
                    {
                        fmtStr = (dr1[1].ToString() == "1" ? "{0:0.00}" : "{0:0.000}");
                    }
                    else if (dr1[0].ToString().Equals("linesBetweenTikets"))
                    {
                        // btnPrintPawn's Tag keeps the linesBetweenTikets setting as text.
                        btnPrintPawn.Tag = dr1[1].ToString();
                    }
                    else if (dr1[0].ToString().Equals("showCustNoInPawnTiket"))
                    {
                        showCustNoInPawnTiket=dr1[1].ToString();
                    }
                    else if (dr1[0].ToString().Equals("showDeclarationInBox"))
                    {
                        showDeclarationInBox = dr1[1].ToString();
                    }
                    else if (dr1[0].ToString().Equals("showGrossWeightInPawnTiket"))
                    {
                        showGrossWeightInPawnTiket = dr1[1].ToString();
                    }
                    else if (dr1[0].ToString().ToLower().Equals("loanno"))
                    {
                        // chkAuto's Tag keeps the location's loanNo string, which is later passed
                        // to DbModule.getEntryNo for txtEntryNo.
                        chkAuto.Tag = dr1[1].ToString();
                    }
                    else if (dr1[0].ToString().ToLower().Equals("loannomf"))
                    {
                        t = dr1[1].ToString();
                    } else if (dr1[0].ToString().Equals("dailyLoanAccId"))
                    {
                           // txtAdvance2's Tag keeps the dailyLoanAccId value.
                           txtAdvance2.Tag = dr1[1].ToString();
                    } else if (dr1[0].ToString().Equals("loanSvcChgAccId"))
                    {
                        txtSvcCharges.Tag = dr1[1].ToString();
                    }
                    else if (dr1[0].ToString().Equals("dfNationalityId"))
                    {
                        // cmbState2's Tag keeps dfNationalityId, which becomes the @countryId
                        // parameter of the lookup query.
                        cmbState2.Tag = dr1[1].ToString();
                    }
                    else if (dr1[0].ToString().Equals("collectSvcWithGoldLoan"))
                    {
                        // Kept as text in the Tag; the checkbox state is set from it once the loop
                        // ends.
                        chkCollectSvcNow.Tag = dr1[1].ToString();
                    } else if (dr1[0].ToString().Equals("goldGmRate"))
                    {
                        // The goldGmRate value is written straight into txtGmRate as shown text.
                        txtGmRate.Text = dr1[1].ToString();
                    }
                    else if (dr1[0].ToString().Equals("printContinously"))
                    {
                        // Only the exact text "1" checks printing continuously; anything else
                        // leaves it unchecked.
                        chkPrintContinously.Checked = (dr1[1].ToString().Equals("1") ? true : false);
                    } else if (dr1[0].ToString().Equals("eachWtInPawnTiket"))
                    {
                        // The items' grid keeps whether the ticket prints each item's weight.
                        g1.Tag = dr1[1].ToString();
                    } else if (dr1[0].ToString().Equals("grandTotalFont"))
                    {
                        // lblNetTotal's Tag keeps a font family name, used below to build the
                        // total's 16-point bold font.
                        lblNetTotal.Tag = dr1[1].ToString();
                    }else if (dr1[0].ToString().Equals("loanSvcChgEditable"))
                    {
                        // "0" locks the service charge box; the Tag keeps the charge's account.
                        txtSvcCharges.ReadOnly = dr1[1].ToString().Equals("0");
                    }
                    else if (dr1[0].ToString().Equals("seperateWeightReqd"))
                    {
                        // txtWeight's Tag keeps the seperateWeightReqd value.
                        txtWeight.Tag = dr1[1].ToString();
                    } else if (dr1[0].ToString().Equals("loanNoPrefix"))
                    {
                        // lblEntryNo's Tag keeps the loan number prefix.
                        lblEntryNo.Tag = dr1[1].ToString();
                    }else if (dr1[0].ToString().Equals("dfSchemeId"))
                    {
                        // cmbScheme's Tag keeps dfSchemeId, which becomes the @schemeId parameter
                        // of the lookup query.
                        cmbScheme.Tag = dr1[1].ToString();
                    }
                    else if (dr1[0].ToString().Equals("loanAmntInPercentage"))
                    {
                        // lblEligible's Tag keeps the loanAmntInPercentage value.
                        lblEligible.Tag = dr1[1].ToString();
                    }
                }
                // The reader is closed before cmdT runs another reader on the same connection.
                dr1.Close();
                cmdT.Parameters.Clear();
                // This Tag read needs the collectSvcWithGoldLoan key to be present. A missing key
                // leaves Tag null, the outer catch then skips the rest of this block, and the
                // lookup lists stay unfilled.
                chkCollectSvcNow.Checked = (chkCollectSvcNow.Tag.ToString().Equals("1") ? true : false);

                // The "-Select One-" entries are added before the query results, so each one sits
                // at index 0 of its combo.
                cmbUcrNo2.Items.Add("-Select One-"); cmbUcrNo2.Text = "-Select One-";
                cmbUcrNo3.Items.Add("-Select One-"); cmbUcrNo3.Text = "-Select One-";
                cmbState2.Items.Add("-Select One-"); cmbState2.Text = "-Select One-";
                cmbStatus2.Items.Add("-Select One-"); cmbStatus2.Text = "-Select One-";

                // A missing grandTotalFont key leaves the Tag null. The call then throws, and the
                // catch skips the rest of the lookup setup.
                lblNetTotal.Font = new Font(lblNetTotal.Tag.ToString(), 16, FontStyle.Bold, GraphicsUnit.Point, 0);
                
               // cnt is the last filled row of loanSvcTarif, with -1 meaning none yet. ai collects
               // the default scheme's name.
               string[] s2=null; int cnt=-1;
               string ai="";
               // Both values come from Tags set in the first loop, so a missing dfSchemeId or
               // dfNationalityId key throws here.
               string schemeId = cmbScheme.Tag.ToString();
               string countryId = cmbState2.Tag.ToString();
               // Every branch returns (ftype, fentry) pairs, and the two-letter ftype tells the
               // loop which list a row belongs to. The loan type ids are written in from
               // DbModule.LoanType; the scheme and country ids go in as parameters. ORDER BY
               // ftype,fentry delivers each list already sorted.
               s1 = "select 'nc' 'ftype',ucrNo 'fentry' from customerMaster where gc='N' "
                   + "UNION select 'gc' 'ftype',ucrNo 'fentry' from customerMaster where gc='Y' "
                   + "UNION select 'gL' 'ftype',fscheme 'fentry' from interestschemes "
                   + "UNION select 'cs' 'ftype',fstatus 'fentry' from customerstatus "
                   + "UNION select 'sc' 'ftype',fscheme 'fentry' from interestschemes where schemeId=@schemeId "
                   + "UNION select 'ms' 'ftype',fscheme 'fentry' from microSchemes where typeId=" 
                   + ((int)DbModule.LoanType.WORKING_CAPITAL) + " "
                   + "UNION select 'pL' 'ftype',fscheme 'fentry' from microSchemes where typeId=" 
                   + ((int)DbModule.LoanType.PAWN) + " "
                   + "UNION select 'dy' 'ftype',fday 'fentry' from days "
                   + "UNION select 'sv' 'ftype',convert(varchar,loan)+';'+convert(varchar,svc) 'fentry' from loanSvcTarif where typeId=" + (int)DbModule.LoanType.GOLD_LOAN + " "
                   + "UNION select 'st' 'ftype',fstate 'fentry' from states where countryId=@countryId "
                   +"UNION select 'om' 'ftype',ornament 'fentry' from ornamentMaster where groupId in(select groupId from ornamentGroups where typeId=(select typeid from loanTypes where ftype='GOLD LOAN')) ORDER BY ftype,fentry";

                cmdT.CommandText = s1;
                cmdT.Parameters.Clear();
                cmdT.Parameters.AddWithValue("@schemeId", schemeId);
                cmdT.Parameters.AddWithValue("@countryId", countryId);
                dr1 = cmdT.ExecuteReader();

                mainPgbar.Value = 150;

                while (dr1.Read())
                {
                    // Rows with a null fentry are skipped, so no combo gets an empty entry from a
                    // null column.
                    if ( dr1[1] != DBNull.Value ) {
                        if (dr1["ftype"].ToString().Equals("nc"))
                        {
                            // Customers with gc='N' go to cmbUcrNo3, and those with gc='Y' go to
                            // cmbUcrNo2.
                            cmbUcrNo3.Items.Add(dr1[1].ToString());
                        }
                        else if (dr1["ftype"].ToString().Equals("gc"))
                        {
                            cmbUcrNo2.Items.Add(dr1[1].ToString());
                        }
                        else if (dr1["ftype"].ToString().Equals("gL"))
                        {
                            cmbScheme.Items.Add(dr1[1].ToString());
                        }
                        else if (dr1["ftype"].ToString().Equals("sc"))
                        {
                            // The 'sc' rows name the scheme whose id is dfSchemeId. If several
                            // match, the last one read is kept.
                            ai=dr1[1].ToString();
                        }
                        else if (dr1["ftype"].ToString().Equals("ms"))
                        {
                            cmbScheme2.Items.Add(dr1[1].ToString());
                        }
                        else if (dr1["ftype"].ToString().Equals("dy"))
                        {
                            // The same day list fills both the daily and the pawn day selectors.
                            cmbDay2.Items.Add(dr1[1].ToString());
                            cmbDay3.Items.Add(dr1[1].ToString());
                        }else if (dr1["ftype"].ToString().Equals("om"))
                        { ornamentList.Add(dr1[1].ToString());}
                        else if (dr1["ftype"].ToString().Equals("pL"))
                        {
                            cmbScheme3.Items.Add(dr1[1].ToString());
                        }
                        else if (dr1["ftype"].ToString().Equals("st"))
                        {
                            cmbState2.Items.Add(dr1[1].ToString());
                        }else if (dr1["ftype"].ToString().Equals("cs"))
                        {
                            cmbStatus2.Items.Add(dr1[1].ToString());
                        }
                        else if (dr1["ftype"].ToString().Equals("sv"))
                        {
                            // The fentry is loan;svc text. For example, "5000;50" stores 5000 in
                            // column 0 and 50 in column 1. float.Parse uses the current culture,
                            // and a parse failure falls to the outer catch.
                            s2 = dr1[1].ToString().Split(';');
                            // cnt starts at -1, so the first tariff row lands at index 0. The
                            // array doubles when it is full, so no tariff row is left out.
                            if (++cnt == loanSvcTarif.GetLength(0)) { float[,] a = new float[cnt * 2, 2]; Array.Copy(loanSvcTarif, a, loanSvcTarif.Length); loanSvcTarif = a; }
                            loanSvcTarif[cnt,0]=float.Parse(s2[0]);
                            loanSvcTarif[cnt,1]=float.Parse(s2[1]);                            
                        }
                    }
                }
                dr1.Close();
                cmdT.Parameters.Clear();
                // Setting Text to the default scheme's name selects it if it is in the list. If ai
                // stays empty, the box is left blank.
                cmbScheme.Text = ai;
                // SelectedIndex 0 throws on an empty list, and SelectedIndex 2 needs at least
                // three day rows. Either failure skips the entry number setup below.
                cmbScheme2.SelectedIndex = 0;
                cmbScheme3.SelectedIndex = 0;
                cmbDay2.SelectedIndex = 2;
                cmbDay3.SelectedIndex = 2;

                // Entry numbers are built by DbModule.getEntryNo from the location strings read
                // earlier.
                txtEntryNo.Text = DbModule.getEntryNo(chkAuto.Tag.ToString());
                txtEntryNo2.Text = DbModule.getEntryNo(t);
                // The pawn tab's entry number starts as a trimmed copy of the daily tab's number.
                txtEntryNo3.Text = (txtEntryNo2.Text).Trim();
                txtOrnament.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                txtOrnament.AutoCompleteSource = AutoCompleteSource.CustomSource;
                txtOrnament.AutoCompleteCustomSource = ornamentList;
            }
            catch (Exception ) { if (dr1 != null && !dr1.IsClosed) dr1.Close(); }
            
            // All date pickers show dd-MM-yyyy and start from CModule.systemDate.
            dtpPledgeDate.Format = DateTimePickerFormat.Custom;
            dtpPledgeDate.CustomFormat = "dd-MM-yyyy";
            dtpPledgeDate.Text = CModule.systemDate.ToShortDateString();
           
            dtpPledgeDate2.Format = DateTimePickerFormat.Custom;
            dtpPledgeDate2.CustomFormat = "dd-MM-yyyy";
            dtpPledgeDate2.Text = CModule.systemDate.ToShortDateString();

            dtpStartDate2.Format = DateTimePickerFormat.Custom;
            dtpStartDate2.CustomFormat = "dd-MM-yyyy";
            dtpStartDate2.Text = CModule.systemDate.ToShortDateString();

            // The search range defaults from ten years before the system date up to the system
            // date.
            dtpFromDate.Format = DateTimePickerFormat.Custom;
            dtpFromDate.CustomFormat = "dd-MM-yyyy";
            dtpFromDate.Text = CModule.systemDate.AddYears(-10).ToLongDateString();

            dtpToDate.Format = DateTimePickerFormat.Custom;
            dtpToDate.CustomFormat = "dd-MM-yyyy";
            dtpToDate.Text = CModule.systemDate.ToLongDateString();
            
            // Cells change only through code. Programmatic sort mode stops header clicks from
            // reordering the items.
            g1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            foreach (DataGridViewColumn col in this.g1.Columns)
            {
                col.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            }

            // g4 gets the common row colours, black text and a bold 9-point font.
            g4.BackgroundColor = this.BackColor;
            g4.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g4.RowsDefaultCellStyle.ForeColor = Color.Black;
            g4.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            g4.CellBorderStyle = DataGridViewCellBorderStyle.None;
            g4.DefaultCellStyle.SelectionBackColor = Color.Orange;
            g4.DefaultCellStyle.SelectionForeColor = Color.Yellow;
            g4.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            g4.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Bold, GraphicsUnit.Point, 0);

            try
            {
                // The logo is read from the Images folder under the startup path. If loading
                // fails, the form keeps its plain background.
                this.BackgroundImage = Image.FromFile(@Application.StartupPath + "\\Images\\frntlogo3.jpg");
                tabPage1.BackgroundImage = this.BackgroundImage;
            }
            catch (Exception ) { }
            // formLoaded is set before the two scheme handlers are invoked directly, to apply the
            // selections made above.
            try {
                formLoaded = true;
                cmbScheme_SelectedIndexChanged(sender,e);
                cmbScheme2_SelectedIndexChanged(sender,e);
                // A Tag containing "gold" leaves only the gold loan page among the first three;
                // any other Tag removes the gold page. A null Tag throws, and the rest of this
                // block is skipped.
                if (this.Tag.ToString().Contains("gold"))
                {
                    tabControl2.TabPages.Remove(tabPage2);
                    tabControl2.TabPages.Remove(tabPage3);
                } else
                {
                    tabControl2.TabPages.Remove(tabPage1);
                    // Mono leaves the page that takes the removed page's place hidden.
                    tabPage2.Show();
                }
                cmbCity2.Items.Add("-Select One-"); cmbCity2.Text = "-Select One-";
                cmbPostOffice2.Items.Add("-Select One-"); cmbPostOffice2.Text = "-Select One-";
                // In "goldrepledge" mode the customer button is removed. btnRedemption takes
                // column 4 of row rd, spanning two columns, and the help text explains repledging.
                if (this.Tag.ToString().Equals("goldrepledge"))
                {
                    btnCustomer.Visible = false;
                    tabCustomer.Controls.Remove(btnCustomer);
                    tabCustomer.Controls.Add(btnRedemption,4,rd); tabCustomer.SetColumnSpan(btnRedemption, 2); 
                    btnRedemption.Dock = DockStyle.Fill;
                    lblHelp.Text = "[1]. How to REPLEDGE a Loan?\n(i)  Click REDEMPTION Button. In the New Page, Type Loan No, then Click Search, Finally Click OK [Close that Page]\n" +
                                   "(ii) Then in this Page, make Changes, [if any]. Finally Click OK\n[Note: Interest Scheme/Loan Amount etc are modifiable as in an ordinary Pledge Procedure]";
                }
                else
                {
                    lblHelp.Text = "[1]. How to Edit a Loan?\n Type Loan No, then Click Search.  Make Changes, Finally Click EDIT\n\n" +
                                    "[2]. How to Remove a Loan?\n Type Loan No, then Click Search.  Finally Click REMOVE\n\n" +
                                   "[3]. How To Print duplicate PAWN TIKET/KYC Form]? Click Help";
                }
            }catch (Exception ) { }
            // lblHelp's Tag keeps whichever help text was set, including the designer text if the
            // block above failed early.
            mainPgbar.Visible = false;
            lblHelp.Tag = lblHelp.Text;
        }

        private void btnCustNoSearch_Click(object sender, EventArgs e)
        {
        }
        
        /// <summary>
        /// Restores the main form's status item 4 and caption before closing. If ParentForm is not
        /// a MainForm, the cast throws, the catch swallows it and Close is not reached.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                ((MainForm)ParentForm).statusStrip.Items[4].Text = CModule.softwareBy;
                ((MainForm)ParentForm).statusStrip.Items[4].ForeColor = System.Drawing.Color.Black;
                ((MainForm)ParentForm).Text = DbModule.mainCaption;
                Close();
            }
            catch (Exception ) { }
        }
    }
}
