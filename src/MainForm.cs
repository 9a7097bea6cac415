using System;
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
        private ToolStripMenuItem mnuAccounts;
        private ToolStripMenuItem mnuLedgerReport;
        private ToolStripMenuItem mnuTrialBalanceReport;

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
            this.mnuAccounts = new ToolStripMenuItem("&Accounts");
            this.mnuLedgerReport = new ToolStripMenuItem("&Ledger", null, this.mnuLedgerReport_Click);
            this.mnuTrialBalanceReport = new ToolStripMenuItem("&Trial Balance", null, this.mnuTrialBalanceReport_Click);
            this.mnuAccounts.DropDownItems.Add(this.mnuLedgerReport);
            this.mnuAccounts.DropDownItems.Add(this.mnuTrialBalanceReport);
            this.menuStrip.Items.Add(this.mnuAccounts);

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

        // "main" lets the ledger reload its accounts when the category changes.
        private void mnuLedgerReport_Click(object sender, EventArgs e)
        {
            openChild(new LedgerReport(), "mainmenu");
        }

        private void mnuTrialBalanceReport_Click(object sender, EventArgs e)
        {
            openChild(new TrialBalanceReport(), "menu");
        }
    }
}
