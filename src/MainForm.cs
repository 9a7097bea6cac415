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
        private ToolStripMenuItem mnuLoanSchemes;
        private ToolStripMenuItem mnuReceiptsPayments;
        private ToolStripMenuItem mnuMasters;
        private ToolStripMenuItem mnuEmployees;
        private ToolStripMenuItem mnuDependents;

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
            this.mnuLoanSchemes = new ToolStripMenuItem("&Loan schemes");
            this.mnuReceiptsPayments = new ToolStripMenuItem("&Receipts && payments");
            this.statusStrip = new StatusStrip();
            this.mnuMasters = new ToolStripMenuItem("&Masters");
            this.mnuEmployees = new ToolStripMenuItem("&Employees");
            this.mnuDependents = new ToolStripMenuItem("&Dependents");

            this.mnuGeneralSettings.Click += new EventHandler(this.mnuGeneralSettings_Click);
            this.mnuSettings.DropDownItems.Add(this.mnuGeneralSettings);
            this.mnuPrinterSetting.Click += new EventHandler(this.mnuPrinterSetting_Click);
            this.mnuSettings.DropDownItems.Add(this.mnuPrinterSetting);
            this.mnuLoanSchemes.Click += new EventHandler(this.mnuLoanSchemes_Click);
            this.mnuSettings.DropDownItems.Add(this.mnuLoanSchemes);
            this.menuStrip.Items.Add(this.mnuSettings);
            this.mnuReceiptsPayments.Click += new EventHandler(this.mnuReceiptsPayments_Click);
            this.menuStrip.Items.Add(this.mnuReceiptsPayments);
            this.mnuEmployees.Click += new EventHandler(this.mnuEmployees_Click);
            this.mnuMasters.DropDownItems.Add(this.mnuEmployees);
            this.mnuDependents.Click += new EventHandler(this.mnuDependents_Click);
            this.mnuMasters.DropDownItems.Add(this.mnuDependents);
            this.menuStrip.Items.Add(this.mnuMasters);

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

        private void mnuLoanSchemes_Click(object sender, EventArgs e)
        {
            openChild(new InterestSchemes(), "mcfin");
        }

        // The Tag is the account category whose accounts the cash counter lists.
        private void mnuReceiptsPayments_Click(object sender, EventArgs e)
        {
            openChild(new ReceiptsPayments(), "Receipt/Payment");
        }

        private void mnuEmployees_Click(object sender, EventArgs e)
        {
            openChild(new EmployeeMaster(), "normal");
        }

        private void mnuDependents_Click(object sender, EventArgs e)
        {
            openChild(new EmployeeMaster(), "depends");
        }
    }
}
