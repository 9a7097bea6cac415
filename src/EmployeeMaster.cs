using System.Windows.Forms;
using Microsoft.Win32;
using System.Data.SqlClient;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace ValsaTor{
  public partial class EmployeeMaster: System.Windows.Forms.Form {
    /// <summary>
    /// Blank means no existing record is loaded, so no previous entry or employee number is held.
    /// </summary>
    private string oldEntryNo = "";
    private string oldEmpNo = "";
    /// <summary>
    /// Grid column indexes, numbered consecutively from 1 to 19; each field must keep a distinct
    /// index or two fields would read and write the same column.
    /// </summary>
    private int ei = 1;
    private int en = 2;
    private int fn = 3;
    private int Ln = 4;
    private int jd = 5;
    private int sx = 6;
    private int db = 7;
    private int ny = 8;
    private int pb = 9;
    private int cz = 10;
    private int cs = 11;
    private int pn = 12;
    private int pe = 13;
    private int vn = 14;
    private int ve = 15;
    private int qn = 16;
    private int qe = 17;
    private int ns = 18;
    private int ne = 19;


    public EmployeeMaster() {
      InitializeComponent();
    }

    string printingMedia = "";
    string hrFull = "";
    string school = "";

    ExtendedHashTable empStatus = new ExtendedHashTable();

    SqlCommand cmdR;
    SqlCommand cmdW;
    ToolStripProgressBar mainPgbar;
    // True while code fills the controls (search, dependents list), so that their handlers
    // leave the numbering and lookups alone.
    bool searchActive = false;
    bool askB4SavingHr = false;
    // The age and date-of-birth boxes fill each other only while the user is in one of them.
    bool dobChanging = false;
    bool ageChanging = false;
    // The dependent picked in g1, for edit.
    int clickedId = 0;
    // The "S#" column of the dependents grids.
    int sl = 0;
  }
}
