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
        private System.Windows.Forms.DateTimePicker dtpFrom;
        private System.Windows.Forms.DateTimePicker dtpTo;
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
        private System.Windows.Forms.DateTimePicker dtpFrom2;
        private System.Windows.Forms.ComboBox cmbCategory2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.DateTimePicker dtpTo2;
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
