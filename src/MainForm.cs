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
        private ToolStripMenuItem mnuRegistration;
        private ToolStripMenuItem mnuCustomers;
        private ToolStripMenuItem mnuCustomerGroups;
        private ToolStripMenuItem mnuCustomersReport;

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
            this.mnuRegistration = new ToolStripMenuItem("&Registration");
            this.mnuCustomers = new ToolStripMenuItem("&Customers", null, this.mnuCustomers_Click);
            this.mnuCustomerGroups = new ToolStripMenuItem("Customer &groups", null, this.mnuCustomers_Click);
            this.mnuCustomersReport = new ToolStripMenuItem("Customers &report", null, this.mnuCustomersReport_Click);
            this.mnuRegistration.DropDownItems.AddRange(new ToolStripItem[] { this.mnuCustomers, this.mnuCustomerGroups, this.mnuCustomersReport });
            this.menuStrip.Items.Add(this.mnuRegistration);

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

        // CustomerRegistration: Tag "gc" for groups, any other for single customers.
        private void mnuCustomers_Click(object sender, EventArgs e)
        {
            openChild(new CustomerRegistration(), sender == mnuCustomerGroups ? "gc" : "NA");
        }

        private void mnuCustomersReport_Click(object sender, EventArgs e)
        {
            openChild(new CustomersReport(), "NA");
        }

        private void mnuPrinterSetting_Click(object sender, EventArgs e)
        {
            openChild(new PrinterSetting(), "settings");
        }
    }
}
