/*
 * Declares the state of a Windows Forms window laid out in three tab pages, each holding data
 * grids with text boxes, combo boxes, check boxes, date pickers and buttons, alongside three SQL
 * command objects, flags and counters shared by the class's methods. The class is partial, so
 * these members join the rest of the form in one type. The only logic here is disposal, which
 * releases the component container before deferring to the base Form.
 */
using System.Data.SqlClient;
using System.Windows.Forms;
using WebCam_Capture;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Drawing.Printing;
using System.Management;
using System.Security.Cryptography;

namespace ValsaTor {
    public partial class FinDailyCollectionMaster : Form {
        /// <summary>
        /// Five constants, 0 to 4; each set on these three lines starts at zero and rises by one,
        /// so within a set every name has a distinct value.
        /// </summary>
        const int sl22 = 0, om = 1, pc = 2, tw = 3, tv = 4;
        /// <summary>
        /// Fourteen constants, 0 to 13. Values overlap across sets, so a constant is only
        /// meaningful within its own set.
        /// </summary>
        const int srh = 0, en2 = 1, iu = 2, pd = 3, pp = 4, id = 5, ip = 6, nd = 7, np = 8, sc = 9, rd = 10, rm = 11, dp = 12, ee = 13;
        /// <summary>
        /// Nine constants, 0 to 8; the trailing 2 keeps these names apart from the line above,
        /// where several share a stem.
        /// </summary>
        const int sl2 = 0, cih2 = 1, uc2 = 2, du2 = 3, pd2 = 4, nt2 = 5, py2 = 6, nm2 = 7, mb2 = 8;

        /// <summary>
        /// Container for the form's non-control components; it can stay null, which is why Dispose
        /// checks it first.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DataGridView g1;
        private Button btnClose;
        private Button btnRemove;
        private ToolTip toolTip1;
        private Button btnSearch;
        private Button btnAdd;
        private Button btnPrintRepay;
        private Button btnClear;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TableLayoutPanel tabMain;
        private TabPage tabPage2;
        private TableLayoutPanel tablCustomer;
        private Label label7;
        private TableLayoutPanel tableLayoutPanel1;
        private Button btnEdit;
        private DataGridView g12;
        private DateTimePicker dtpDate;
        private TableLayoutPanel tableLayoutPanel2;
        private TableLayoutPanel tabMain2;
        private DataGridView g22;
        private PictureBox picPhoto2;
        private DataGridView g21;
        private TextBox txtRemarks2;
        private Label lblNetTotal2;
        private Label label3;
        private Label label15;
        private Label label16;
        private TextBox txtLoanNo2;
        private Label lblCustDetails2;
        private Button btnLoanNoSearch2;
        private Label label19;
        private Label label20;
        private TextBox txtAdvance2;
        private Label label21;
        private TextBox txtSvcCharges2;
        private CheckBox chkCollectSvc2;
        private TextBox txtScheme2;
        private TextBox txtPledgeDate2;
        private Label label23;
        private TextBox txtEntryNo2;
        private Label label24;
        private TextBox txtPrincipalPaid2;
        private TextBox txtPrincipalDue2;
        private Label label25;
        private TextBox txtInterestDue2;
        private TextBox txtInterestPaid2;
        private CheckBox chkAuto2;
        private DateTimePicker dtpDate2;
        private Label label26;
        private TextBox txtNcDue2;
        private TextBox txtNcPaid2;
        private Label lblStatus2;
        private DateTimePicker dateTimePicker2;
        private TableLayoutPanel tableLayoutPanel4;
        private Button btnAdd2;
        private Button button3;
        private Button button4;
        private Button button5;
        private Button btnRemove2;
        private Button btnEdit2;
        private CheckBox chkRelease2;
        private TabPage tabPage3;
        private TableLayoutPanel tabMain3;
        private DataGridView g31;
        private DataGridView g32;
        private DataGridView g33;
        private DataGridView g34;
        private Label label17;
        private TextBox txtCurrInstalment;
        private Label label1;
        private Label label18;
        private Label label28;
        private Label label29;
        private Label label30;
        private Label label31;
        private Label label32;
        private TableLayoutPanel tabCustomer;
        private TextBox txtSl2;
        private TextBox txtUcrNo2;
        private TextBox txtDue2;
        private TextBox txtPaid2;
        private TextBox txtInstalmemt2;
        private TextBox txtPayment2;
        private TextBox txtName2;
        private LinkLabel linkLabel2;
        private Label label22;
        private ComboBox cmbRoute;
        private ComboBox cmbType;
        private Label label27;
        private ComboBox cmbEntryNo;
        private Label label33;
        private Label label34;
        private Label label35;
        private ComboBox cmbEmployee;
        private TextBox txtRemarks;
        private TextBox txtEntryNo;
        private CheckBox chkAuto;
        private Label label2;
        private Button btnSearchEntryNo;
        /// <summary>
        /// Held at class level, so their state persists between calls; the Dispose override below
        /// does not release them.
        /// </summary>
        private SqlCommand cmdR;
        private SqlCommand cmdW;
        private SqlCommand cmdT;
        /// <summary>
        /// Flags shared across the class's methods; as fields they start false until assigned.
        /// </summary>
        private bool lending;
        private bool changesL;
        private bool changesR;
        private bool formLoaded;
        private bool amountTypedByHand;
        /// <summary>
        /// These integer fields start at 0 until assigned.
        /// </summary>
        private int g1R;
        private int sl;
        private int g1ColIndex;
        private ToolStripProgressBar mainPgbar;

        //----------------------------------------------------------------------------------------
        protected override void Dispose(bool disposing) {
            // Both checks matter: disposing is false on the finalizer path, where other managed
            // objects must not be touched, and components is null when nothing was added to it.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            // Runs outside the if, so the base class does its own cleanup on both the explicit and
            // the finalizer path.
            base.Dispose(disposing);
        }

    }
}
