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
        private ToolStripMenuItem mnuSettings;
        private ToolStripMenuItem mnuGeneralSettings;
        private ToolStripMenuItem mnuPrinterSetting;
        private ToolStripMenuItem mnuVouchers;
        private ToolStripMenuItem mnuTransactionSummary;

        public MainForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.menuStrip = new MenuStrip();
            this.mnuSettings = new ToolStripMenuItem("&Settings");
            this.mnuGeneralSettings = new ToolStripMenuItem("&General Settings");
            this.mnuPrinterSetting = new ToolStripMenuItem("&Printer Settings");
            this.statusStrip = new StatusStrip();

            this.mnuGeneralSettings.Click += new EventHandler(this.mnuGeneralSettings_Click);
            this.mnuSettings.DropDownItems.Add(this.mnuGeneralSettings);
            this.mnuPrinterSetting.Click += new EventHandler(this.mnuPrinterSetting_Click);
            this.mnuSettings.DropDownItems.Add(this.mnuPrinterSetting);
            this.menuStrip.Items.Add(this.mnuSettings);
            // Voucher Entries: a journal for each account category (added in Load) and the
            // transactions summary.
            this.mnuVouchers = new ToolStripMenuItem("&Voucher Entries");
            this.mnuTransactionSummary = new ToolStripMenuItem("&Transactions Summary");
            this.mnuTransactionSummary.Click += new EventHandler(this.mnuTransactionSummary_Click);
            this.mnuVouchers.DropDownItems.Add(this.mnuTransactionSummary);
            this.menuStrip.Items.Add(this.mnuVouchers);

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

        private void MainForm_Load(object sender, EventArgs e)
        {
            this.Text = DbModule.mainCaption;
            try
            {
                statusStrip.Items[0].Text = DbModule.getSingleFieldT("users", "usar", "userId=" + DbModule.loginUserId);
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
                int n = 0;
                while (dr.Read())
                {
                    ToolStripMenuItem item = new ToolStripMenuItem("Journal - " + dr[0].ToString());
                    item.Tag = dr[0].ToString();
                    item.Click += new EventHandler(this.mnuJournalInput_Click);
                    this.mnuVouchers.DropDownItems.Insert(n++, item);
                }
                dr.Close();
            }
            catch (Exception)
            {
            }
            statusStrip.Items[4].Text = CModule.softwareBy;
            statusStrip.Items[4].ForeColor = Color.Black;
        }

        private void openChild(Form f, string tag)
        {
            f.Tag = tag;
            f.MdiParent = this;
            f.Show();
        }

        private void mnuGeneralSettings_Click(object sender, EventArgs e)
        {
            openChild(new GeneralSettings(), "settings");
        }

        private void mnuPrinterSetting_Click(object sender, EventArgs e)
        {
            openChild(new PrinterSetting(), "settings");
        }

        private void mnuJournalInput_Click(object sender, EventArgs e)
        {
            openChild(new JournalInput(), ((ToolStripMenuItem)sender).Tag.ToString());
        }

        private void mnuTransactionSummary_Click(object sender, EventArgs e)
        {
            openChild(new TransactionSummary(), "summary");
        }
    }
}
