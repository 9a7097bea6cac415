using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace ValsaTor
{
    /// <summary>
    /// The MDI parent: a menu opening each form as a child, and the status strip the children
    /// use (0 user name, 3 progress bar, 4 CModule.softwareBy).
    /// </summary>
    public class MainForm : Form
    {
        public StatusStrip statusStrip;
        private MenuStrip menuStrip;
        private ToolStripMenuItem vouchers;

        public MainForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.menuStrip = new MenuStrip();
            this.statusStrip = new StatusStrip();

            // Each item opens its form as a child with the Tag that form's code reads.
            ToolStripMenuItem settings = menu("&Settings");
            item(settings, "&General Settings", () => new GeneralSettings(), "settings");
            item(settings, "&Printer Settings", () => new PrinterSetting(), "settings");
            item(settings, "&Loan schemes", () => new InterestSchemes(), "mcfin");

            ToolStripMenuItem registration = menu("&Registration");
            // CustomerRegistration: Tag "gc" for groups, any other for single customers.
            item(registration, "&Customers", () => new CustomerRegistration(), "NA");
            item(registration, "Customer &groups", () => new CustomerRegistration(), "gc");
            item(registration, "Customers &report", () => new CustomersReport(), "NA");

            ToolStripMenuItem masters = menu("&Masters");
            item(masters, "&Employees", () => new EmployeeMaster(), "normal");
            item(masters, "&Dependents", () => new EmployeeMaster(), "depends");

            // Voucher Entries: a journal for each account category and the summary (added in Load).
            this.vouchers = menu("&Voucher Entries");

            ToolStripMenuItem accounts = menu("&Accounts");
            // "main" lets the ledger reload its accounts when the category changes.
            item(accounts, "&Ledger", () => new LedgerReport(), "mainmenu");
            item(accounts, "&Trial Balance", () => new TrialBalanceReport(), "menu");
            // The Tag is the account category whose accounts the cash counter lists.
            item(accounts, "&Receipts && payments", () => new ReceiptsPayments(), "Receipt/Payment");
            item(accounts, "&Supplier payment", () => new SuppliersPayment(), "sup");
            item(accounts, "C&ustomer receipt", () => new SuppliersPayment(), "cust");
            item(accounts, "Te&am payment", () => new SuppliersPayment(), "Teams");

            ToolStripMenuItem loans = menu("L&oans");
            item(loans, "Loan &repayment", () => new MoneyRedemption(), "gold");
            // MoneyLending: a Tag with "gold" keeps the gold loan page ("goldrepledge" also
            // releases the old loan first); any other Tag the micro-finance and personal loan pages.
            item(loans, "&Gold loan", () => new MoneyLending(), "gold");
            item(loans, "Gold re&pledge", () => new MoneyLending(), "goldrepledge");
            item(loans, "&Micro / personal loans", () => new MoneyLending(), "mcfin");
            item(loans, "&Daily collection", () => new FinDailyCollectionMaster(), "daily");

            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Items.Add(new ToolStripStatusLabel());
            this.statusStrip.Items.Add(new ToolStripStatusLabel());
            this.statusStrip.Items.Add(new ToolStripStatusLabel());
            this.statusStrip.Items.Add(new ToolStripProgressBar());
            this.statusStrip.Items.Add(new ToolStripStatusLabel());
            this.statusStrip.Items[3].Visible = false;

            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.menuStrip);
            this.MainMenuStrip = this.menuStrip;
            this.IsMdiContainer = true;
            this.Name = "MainForm";
            this.ClientSize = new Size(1024, 700);
            this.WindowState = FormWindowState.Maximized;
            this.Load += new EventHandler(this.MainForm_Load);
        }

        private ToolStripMenuItem menu(string text)
        {
            ToolStripMenuItem m = new ToolStripMenuItem(text);
            this.menuStrip.Items.Add(m);
            return m;
        }

        private void item(ToolStripMenuItem parent, string text, Func<Form> make, string tag)
        {
            parent.DropDownItems.Add(new ToolStripMenuItem(text, null, (s, e) => openChild(make(), tag)));
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            this.Text = DbModule.mainCaption;
            try
            {
                statusStrip.Items[0].Text = DbModule.getSingleFieldT("users", "usar", "userId", DbModule.loginUserId);
            }
            catch (Exception)
            {
            }
            try
            {
                // JournalInput reads its Tag as the category; 'Receipt/Payment' is the cash
                // counter's.
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = DbModule.con;
                cmd.CommandText = "select fcategory from accountCategories where fcategory<>'Receipt/Payment' order by catId";
                SqlDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    item(vouchers, "Journal - " + dr[0].ToString(), () => new JournalInput(), dr[0].ToString());
                }
                dr.Close();
            }
            catch (Exception)
            {
            }
            item(vouchers, "&Transactions Summary", () => new TransactionSummary(), "summary");
            statusStrip.Items[4].Text = CModule.softwareBy;
            statusStrip.Items[4].ForeColor = Color.Black;
        }

        private void openChild(Form f, string tag)
        {
            f.Tag = tag;
            f.MdiParent = this;
            f.Show();
        }
    }
}
