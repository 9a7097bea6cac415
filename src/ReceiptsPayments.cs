/*
 * Declares a Windows Forms window and reduces flicker in two ways: the constructor turns on
 * managed double buffering, and the CreateParams override adds composited painting to the native
 * window style. The remaining fields are per-instance state with fixed starting values.
 */
using System.Windows.Forms;
using System.Data.SqlClient;

namespace ValsaTor
{
    public partial class ReceiptsPayments : Form
    {
        string checkLocation = "";
        string fmtStr = "";
        short sL = 1, dt = 2, pr = 3, en2 = 7, en = 4, dr = 5, cr = 6, eb = 8;
        /// <summary>
        /// Six flags, all false until set elsewhere.
        /// </summary>
        bool[] entryNoByHand = new bool[6];  //0:rec cash,1:pay cash,2:rec bank,3:pay bank,4:jv,-1:editmode
        int ach3 = 1, ac3 = 2, hih3 = 3, yn3 = 4, srh2 = 1;
        int ach2 = 2, ac2 = 3, pa2 = 4, am2 = 5, pp2 = 6, slh2 = 7;
        bool searchActive = true;
        bool askB4SavingIm = true;
        AutoCompleteStringCollection ccCapList = new AutoCompleteStringCollection();
        string rpByCashAccId = "0", rpByBankAccId = "0";
        string prevAcName0 = "", prevAcName9 = "", prevAcName92 = "";

        public ReceiptsPayments()
        {
            InitializeComponent();
            // Makes the form paint through an off-screen buffer, so redraws appear at once.
            DoubleBuffered = true;
        }

        AutoCompleteStringCollection acAcNoList = new AutoCompleteStringCollection();
        ExtendedHashTable acAcNoList2 = new ExtendedHashTable();
        int ach0 = 1, an0 = 2, ac0 = 3, rt0 = 4, pt0 = 5, md0 = 6, cd0 = 7, bc0 = 8, en0 = 9, au0 = 10, pa0 = 11, aa0 = 12, bth0 = 13, jsL0 = 14, rt02 = 15, pt02 = 16, mdh0 = 17, srh0 = 18;
        int ach9 = 1, an9 = 2, ac9 = 3, am9 = 4, en9 = 5, ach92 = 6, ac92 = 7, an92 = 8, jsL9 = 9, am92 = 10, srh9 = 11;

        string bankChargesPaidId = "0", bankChargesCollectedId = "0";
        string discountRcvdId = "0", discountAllowedId = "0";
        string interestPaidAccId = "0", interestReceivedAccId = "0";

        /// <summary>
        /// Windows Forms reads this when the native window handle is created, so the added style is
        /// in effect from creation.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams c = base.CreateParams;
                // OR sets only this bit and keeps the base extended styles; composited painting
                // draws the window and its child controls bottom to top with double buffering.
                c.ExStyle |= 0x02000000; // WS_EX_COMPOSITED
                return c;
            }
        }
    }
}
