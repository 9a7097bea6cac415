/*
 * Builds the text for a pawn ticket when the button is clicked. It splits the customer record held
 * in btnPrintKYC's Tag on semicolons and tidies each field, then gathers qualifying rows of grid
 * g1 into one multi-line item block and passes everything, with txtUcrNo and txtEntryNo, to
 * PrintPawnTicket.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
namespace ValsaTor
{
    public partial class MoneyLending : Form
    {
        void btnPrintPawn_Click(object sender, EventArgs e) 
        {
            String nam;
            String Sex;
            String Age;
            String Email;
            String BankName;
            String AccountNo;
            String BankBranch;
            String IfscCode;
            String Mobile;
            String UniqueId;
            String EmpYear;
            String Address1;
            String Address2;
            String PlaceOfBirth;
            String Fil1,Fil2,Fil3,Fil4,Fil5,Fil6;
            String FillerTXT="";
            int rowCount=0;
            int j=0;

            TextInfo mTextInfo = null;
            // ToTitleCase leaves words in all capitals unchanged, so each field is lowered first;
            // for example, "RAM KUMAR" becomes "Ram Kumar".
            mTextInfo = new CultureInfo("en-us", false).TextInfo;
            
            try
            {
            string[] arr = btnPrintKYC.Tag.ToString().Split(';');
          
            DataGridViewRow dgr = null;
            nam = mTextInfo.ToTitleCase(mTextInfo.ToLower(arr[1]));
            Sex = (arr[2].Equals("M") ? "Male" : "Female");
            // Reads the four characters at positions 6 to 9 of field 3 as a year. For "01/02/1990"
            // that is 1990, and the age is the current year minus 1990, with month and day
            // ignored.
            Age = (DateTime.Now.Year - (int.Parse(arr[3].Substring(6, 4)))).ToString();      
            // A field holding the literal "NA" becomes an empty string, so nothing is printed for
            // it.
            Email = arr[4].Equals("NA") ? "" :mTextInfo.ToTitleCase(mTextInfo.ToLower(arr[4]));
            BankName = arr[5].Equals("NA") ? "" : arr[5];
            AccountNo = arr[6].Equals("NA") ? "" : arr[6];
            IfscCode = arr[7].Equals("NA") ? "" : arr[7];
            Mobile = arr[8].Equals("NA")?"": arr[8];
            UniqueId =arr[9];
            EmpYear = mTextInfo.ToTitleCase(mTextInfo.ToLower(arr[rd]));
            Address1 =mTextInfo.ToTitleCase(mTextInfo.ToLower(arr[11]));
            Address2 = mTextInfo.ToTitleCase(mTextInfo.ToLower(arr[12]));
            PlaceOfBirth = arr[13].Equals("NA") ? "" : arr[13];
            BankBranch = arr[14].Equals("NA") ? "" :mTextInfo.ToTitleCase(mTextInfo.ToLower(arr[14]));
            Fil6 = arr[15].Equals("NA") ? "" :mTextInfo.ToTitleCase(mTextInfo.ToLower(arr[15]));
            Fil1 = arr[16].Equals("NA") ? "" : arr[16];
            Fil2 = arr[17].Equals("NA") ? "" : arr[17];
            Fil3 = arr[18].Equals("NA") ? "" : mTextInfo.ToTitleCase(mTextInfo.ToLower(arr[18]));
            Fil4 = arr[19].Equals("NA") ? "" : mTextInfo.ToTitleCase(mTextInfo.ToLower(arr[19]));
            Fil5 = arr[20].Equals("NA")  ? "" : mTextInfo.ToTitleCase(mTextInfo.ToLower(arr[20]));
            
            rowCount = 0;
            // A row is listed only when its cell 1 is not blank and its cell 2 parses to more than
            // zero. Each listed row adds one line of name, count and grams, and j counts those
            // lines.
            for(int i=0;i<g1.RowCount;i++)
            {
                dgr = g1.Rows[i];
                if (!(dgr.Cells[1].Value.ToString().Trim().Equals("")) && float.Parse(dgr.Cells[2].Value.ToString())>0)
                {
                     FillerTXT = FillerTXT+dgr.Cells[1].Value.ToString().Trim()+"     "+dgr.Cells[2].Value.ToString().Trim()+" No[s]    "+dgr.Cells[3].Value.ToString().Trim()+" Gm\n";
                        j++;
                }
            }
            // Pads the block to at least five lines: with two listed items three newlines are
            // added, and with five or more none are added.
            for(int i=j;i<5;i++) { FillerTXT=FillerTXT+"\n";}
            // Any exception thrown by the steps in the try block, including this call, is caught
            // and discarded here.
            PrintPawnTicket(txtUcrNo.Text,arr[0], nam, Sex, Age, Email, BankName, AccountNo,IfscCode, Mobile,UniqueId,EmpYear,Address1,Address2,PlaceOfBirth,BankBranch,Fil6, Fil1,Fil2,Fil3,Fil4,txtEntryNo.Text,FillerTXT,Fil5); }catch(Exception) {}
           
        }
    }
}
