/*
 * Validates the receipt and payment rows of the g0 grid, gives them reference numbers, and records
 * each one as a sources row plus journal rows in a single SQL Server transaction. btnAdd0 saves
 * from the first grid row. btnAddPlus0 saves from the first complete, positive, not-yet-saved row.
 * btnEdit0 rewrites the journal of the current row only. The steps run in a fixed order: date and
 * field checks, reading counters, assigning reference numbers, building one parameterized batch in
 * prevFYearString, then a single ExecuteNonQuery. The shared cmdT command carries both the
 * parameters and the batch text, so its parameters are cleared before building and after running.
 * When the batch succeeds, the grid is reloaded through btnSearch0_Click.
 */
namespace ValsaTor {
  using System;
  using System.Data.SqlClient;
  using System.Windows.Forms;
  using iTextSharp.text.pdf;
  using iTextSharp.text;
  
  using System.Management;
  
  public partial class ReceiptsPayments : Form	{
    /// <summary>
    /// Which button raised the event decides the range of rows and whether reference numbers are
    /// generated. Any validation failure shows a message and returns before the database is
    /// touched.
    /// </summary>
    private void btnAdd0_Click(Object sender, EventArgs e)	{
      // The progress bar is scaled to 200 and moves to 25, 100 and 195 as the stages finish.
      mainPgbar.Maximum=200; mainPgbar.Visible=true; mainPgbar.Value=25;
      string dt1=CModule.yyyymmdd(dtpDate0.Text);
      string myDtId=CModule.dateTimeId();
      bool goAhead=true;
      string msg="",entry="",slno="",item="",slNoSuffix="0";
      DataGridViewRow dr=null;
      // jsL is the first grid row to save and noOfRows is how many rows follow it. vsl and rsl
      // count the "/n" suffixes of shared voucher and receipt numbers.
      int closingRow=0,jsL=0,vsl=0,rsl=0,noOfRows=0;
      string suffix2="",prevFYearString="",usarId="",voucherNo="",receiptNo="";
      // This value is written into the firmId column of every journal row the batch inserts.
      string pymtorRcptId=cmbCategory4.Tag.ToString();
      int journalSlNo=0;
      bool hv=false,hr=false;

      // A date id of "0" from CModule.dateTimeId stops the save at once. That id is stored as
      // lmyDateId on every journal row, so it cannot be missing.
      if (myDtId.Equals("0")) {
        MessageBox.Show("ERROR!! System Date is Incorrect","Check Your Computer Date",MessageBoxButtons.OK,MessageBoxIcon.Error);
        return;
      }            
      // Any whole-day gap between the picked date and CModule.systemDate needs three Yes answers
      // in a row. The && short-circuits, so the first No ends the questions. Agreeing also clears
      // askB4SavingIm, so the later final confirmation is skipped.
      if ((dtpDate0.Value-CModule.systemDate).Days!=0) {
        msg="Your Computer Date ["+CModule.systemDate.ToShortDateString()+"] and Bill Date ["+dtpDate0.Text.Replace("-","/")+"] are Different.\nCheck, Whether Financial Year Changed [Month of March to April].";
        goAhead=false;
        if ((MessageBox.Show(msg+"\nAre You Sure to Save?","[Different Computer Date & Bill Date!]",MessageBoxButtons.YesNo,MessageBoxIcon.Question) == DialogResult.Yes) && (MessageBox.Show(msg+"\nAre you Absolutely Sure to Save?","[Different Computer Date & Bill Date!]",MessageBoxButtons.YesNo,MessageBoxIcon.Question) == DialogResult.Yes) && (MessageBox.Show(msg+"\nAre you Firm & Absolutely Sure to Save?","[Different Computer Date & Bill Date!]",MessageBoxButtons.YesNo,MessageBoxIcon.Question) == DialogResult.Yes)) {
          goAhead=true;
          askB4SavingIm=false;
        }
      }
      if (!goAhead) {
        MessageBox.Show("Not Saved.  If Financial Year Change Required, See Voucher Entries->A/c Settings","[Different Computer Date & Bill Date!]",MessageBoxButtons.OK,MessageBoxIcon.Error);
        return;
      }

      try	{
        // The g02 column header texts hold the totals. If both the receipt and payment totals
        // parse to zero, there is nothing to save. A non-numeric header throws and is reported by
        // the catch below.
        if (float.Parse(g02.Columns[rt0].HeaderText)==0 && float.Parse(g02.Columns[pt0].HeaderText)==0) {
          msg="Amount Missing [Atleast "+DbModule.gCurrency+" 1 must have Received/Paid as Amount]..";
          MessageBox.Show(msg,"[Invalid Data Entry]",MessageBoxButtons.OK,MessageBoxIcon.Error); 
          return;
        }
        // For btnAddPlus0, the scan finds the first row that has all four fields, no srh0 value
        // and a positive amount. vsl and rsl start one below that row index. For example, if row 3
        // is found, vsl is 2, so the first new shared voucher suffix is "/3". If no row matches,
        // jsL stays 0 and the counters stay 0.
        if (sender==btnAddPlus0)	{
          // The last grid row is never examined by this scan or by the counting loop below.
          for (closingRow=0; closingRow < g0.Rows.Count-1; closingRow++) {
            dr=g0.Rows[closingRow];
            if (!dr.Cells[an0].Value.ToString().Equals("") && !dr.Cells[ac0].Value.ToString().Equals("") && !dr.Cells[rt0].Value.ToString().Equals("") && !dr.Cells[pt0].Value.ToString().Equals("") && dr.Cells[srh0].Value.ToString().Equals("")) {
              if (float.Parse(dr.Cells[rt0].Value.ToString())>0 || float.Parse(dr.Cells[pt0].Value.ToString())>0) {
                jsL=closingRow; vsl=closingRow-1; rsl=closingRow-1;
                break;
              }
            }
          }
        }
        if (sender==btnAdd0 || sender==btnAddPlus0) {
          // Counts consecutive rows from jsL and stops at the first row that already has an srh0
          // value or lacks an0 or ac0. That stopping row is not counted. For example, with jsL=0,
          // rows 0 and 1 complete and row 2 blank, noOfRows is 2.
          for (int j=jsL; j < g0.Rows.Count-1; j++) {
            dr=g0.Rows[j];
            noOfRows=noOfRows+1;
            if (!dr.Cells[srh0].Value.ToString().Equals("") || dr.Cells[an0].Value.ToString().Equals("") || dr.Cells[ac0].Value.ToString().Equals("")) {
              noOfRows=noOfRows-1;
              break;
            }
          }
          // A count of zero means the very first row stopped the scan, so nothing is saved.
          if (noOfRows==0) {
            msg="Entries should be Listed serially [1,2,3..], No Blank Rows allowed/Items Discarded after Blank Rows [for Editing Click Edit Button]";
            MessageBox.Show(msg,"[No New Entries in the Receipt/Payment List!]",MessageBoxButtons.OK,MessageBoxIcon.Error); 
            return;
          }
        }
        else {
          // Editing always works on exactly one row, the grid's current row.
          jsL=g0.CurrentRow.Index;noOfRows=1;
        }
        // Each check below reports the failing row as a 1-based S# and returns, so no row is saved
        // unless every row in the range passes.
        for (int j=jsL; j < jsL+noOfRows; j++) {
          dr=g0.Rows[j];
          // A row with both amount cells filled but both parsing to zero is rejected.
          if (!dr.Cells[an0].Value.ToString().Equals("") && !dr.Cells[ac0].Value.ToString().Equals("") && !dr.Cells[rt0].Value.ToString().Equals("") && !dr.Cells[pt0].Value.ToString().Equals("") && float.Parse(dr.Cells[rt0].Value.ToString())==0 && float.Parse(dr.Cells[pt0].Value.ToString())==0) {
            msg="Receipt/Payment Amount missing at S#"+(j+1).ToString();
            MessageBox.Show(msg+"\n\n[Solution: Type a Valid Amount under Receipt/Payment Box for this Line]","Receipt/Payment Amount Missing!",MessageBoxButtons.OK,MessageBoxIcon.Error); 
            return;
          }
          if (!dr.Cells[an0].Value.ToString().Equals("") && !dr.Cells[ac0].Value.ToString().Equals("")) {
            if (float.Parse(dr.Cells[rt0].Value.ToString())>0 || float.Parse(dr.Cells[pt0].Value.ToString())>0) {
              // An au0 value of "N" means the reference number is typed by hand, so en0 must hold
              // one. Rows marked "Y" get their number filled in later.
              if (dr.Cells[au0].Value.ToString().Equals("N") && dr.Cells[en0].Value.ToString().Trim().Equals("")) {
                msg="Referece [Receipt/Voucher] No missing at S#"+(j+1).ToString();
                MessageBox.Show(msg+"\n\n[Solution: Type a Valid Ref#, OR Remove Tick against Auto in this Line]","Receipt/Voucher No Missing!",MessageBoxButtons.OK,MessageBoxIcon.Error); 
                return;
              }
            }
          }
          if (!dr.Cells[an0].Value.ToString().Equals("") && !dr.Cells[ac0].Value.ToString().Equals("") && !dr.Cells[rt0].Value.ToString().Equals("") && !dr.Cells[pt0].Value.ToString().Equals("")) {
            // The mode needs both its text in md0 and a non-empty, non-"0" id in mdh0, because
            // mdh0 becomes a journal account id.
            if (dr.Cells[md0].Value.ToString().Equals("") || dr.Cells[mdh0].Value.ToString().Equals("") || dr.Cells[mdh0].Value.ToString().Equals("0")) {
              msg="Mode of Receipt/Payment missing at S#"+(j+1).ToString();
              MessageBox.Show(msg+"\n\n[Solution: Type Cash OR Bank Name under Cash/Bank for this Line]","Receipt/Payment Mode Missing!",MessageBoxButtons.OK,MessageBoxIcon.Error); 
              return;
            }
            // Any row with a receipt amount must use the mode text "Cash" with mode id "1". Every
            // other mode is rejected for receipts.
            if (float.Parse(dr.Cells[rt0].Value.ToString())>0) {
              if (!dr.Cells[md0].Value.ToString().Equals("Cash") || dr.Cells[mdh0].Value.ToString().Equals("") || !dr.Cells[mdh0].Value.ToString().Equals("1"))  {
                msg="Incorrect Mode of Receipt at S#"+(j+1).ToString()+" [Only Cash is Allowed.   For Receipts through Bank Click Help]";
                MessageBox.Show(msg+"\n\n[Solution: Type Cash under Cash/Bank for this Line]","[Invalid Receipt Mode!]",MessageBoxButtons.OK,MessageBoxIcon.Error); 
                return;
              }
            }
            // The account text must differ from the mode text, compared case-insensitively. The
            // account also needs a real id in ach0, since ach0 is the other side of every journal
            // line.
            if (dr.Cells[ac0].Value.ToString().ToLower().Equals(dr.Cells[md0].Value.ToString().ToLower()) || dr.Cells[ach0].Value.ToString().Equals("") || dr.Cells[ach0].Value.ToString().Equals("0")) {
              msg="Incorrect A/c Name OR Mode of Receipt/Payment OR Same A/c in both Places at S#"+(j+1).ToString();
              MessageBox.Show(msg+"\n\n[Solution: Select A/c Name & Cash OR Bank Name under Cash/Bank for this Line]","[Incorrect Data Entry!]",MessageBoxButtons.OK,MessageBoxIcon.Error); 
              return;
            }
          }
          // Without the paymentReceiptDateChange permission, the picked date must equal the system
          // date as short date strings. The check sits inside the row loop but gives the same
          // result for every row.
          if (!paymentReceiptDateChange) {
            if (!CModule.systemDate.ToShortDateString().Equals(dtpDate0.Value.ToShortDateString())) {
              msg="You are not Authorised to Type in Transactions related to a Previous Date/Post Date";
              MessageBox.Show(msg+"\n\n[Solution: Contact System Admin]","[Invalid Data Entry!]",MessageBoxButtons.OK,MessageBoxIcon.Error); 
              return;
            }
          }
          // bth0 holds a one-letter row type. Types "I", "E" and "B" later choose usarId "R".
          // Here, type "I", or type "E" paid in Cash, may carry no cd0 or bc0 amount.
          string btm=dr.Cells[bth0].Value.ToString();
          if (!dr.Cells[an0].Value.ToString().Equals("") && !dr.Cells[ac0].Value.ToString().Equals("")) {
            if (float.Parse(dr.Cells[rt0].Value.ToString())>0 || float.Parse(dr.Cells[pt0].Value.ToString())>0) {
              if (btm.Equals("I") || (btm.Equals("E") && dr.Cells[md0].Value.ToString().Equals("Cash"))) {
                if (float.Parse(dr.Cells[cd0].Value.ToString())>0 || float.Parse(dr.Cells[bc0].Value.ToString())>0) {
                  msg="Cash Discount OR Bank Charges could be Attached with IIIrd Party A/c OR Bank Name Only [Ex., Customer/Supplier/Bank Name etc]\nInvalid Entry at S#"+(j+1).ToString();
                  MessageBox.Show(msg+"\n\n[Solution: Remove Cash Discount/Bank Charges/Interest Amount, if any, from this Line]","Incorrect Data Entry!]",MessageBoxButtons.OK,MessageBoxIcon.Error); 
                  return;
                }
              }
            }
          }
          // The approval limit applies only when txtApvdAmount0.Tag is "0" and lblApvdAmount0.Tag
          // is "1". In that case a payment above the row's aa0 amount is refused.
          if (txtApvdAmount0.Tag.ToString().Equals("0") && lblApvdAmount0.Tag.ToString().Equals("1")) {
            if (!dr.Cells[an0].Value.ToString().Equals("") && !dr.Cells[ac0].Value.ToString().Equals("") && !dr.Cells[pt0].Value.ToString().Equals("") && float.Parse(dr.Cells[pt0].Value.ToString())>float.Parse(dr.Cells[aa0].Value.ToString())) {
              msg="At S#"+(j+1)+", Permitted Amount is "+DbModule.gCurrency+" "+dr.Cells[aa0].Value.ToString()+" Only.  See Payment Request/Approval Page";
              MessageBox.Show(msg,"[Payment Exceeds Permitted Amount!]",MessageBoxButtons.OK,MessageBoxIcon.Error); 
              return;
            }
          }
        }
      }
      catch (Exception ex) {
        MessageBox.Show(ex.Message.ToString());
        return;
      }
      // A final Yes/No prompt appears unless the date prompts already cleared askB4SavingIm.
      // Without paymentReceiptEdit, the prompt adds a warning that saved entries cannot be
      // changed.
      if (askB4SavingIm) {
        msg=(paymentReceiptEdit)?"":"[You are not Authorised to Edit/Remove any Entry after it is Saved]\n\n";
        if (MessageBox.Show(msg+"Continue with Saving?","[Receipt/Payment Bulk Entry]",MessageBoxButtons.YesNo,MessageBoxIcon.Question) == DialogResult.No) {
          return;
        }
      }
      SqlDataReader dr0;
      try {
        if (sender==btnAdd0 || sender==btnAddPlus0) {
          // A single UNION query returns key/value rows. The key 'sl' carries the next journal
          // slNo for the chosen date (max plus 1, or 1 when there are none). It also returns
          // slNoFollowsYear from registrytable and this location's counters, keyed by the Tags of
          // the receipt and voucher text boxes. Edits skip this query, so the counters stay empty
          // and journalSlNo stays 0.
          prevFYearString="select 'sl' 'fentry',convert(varchar,case when max(slNo) is null then 1 else max(slNo)+1 end) 'entryValue' from journal j left join sources s on j.srcid=s.srcId  WHERE fdate='"+CModule.yyyymmdd(dtpDate0.Text)+"' UNION " +
                  " select fentry,entryValue from registrytable where fentry in('slNoFollowsYear') UNION "+
                  "SELECT fentry,entryValue FROM locations WHERE fentry in('"+txtReceiptNo0.Tag.ToString()+"','"+txtVoucherNo0.Tag.ToString()+"') AND locationId="+DbModule.loginLocationId;
          cmdT.CommandText=prevFYearString;
          dr0=cmdT.ExecuteReader();
          mainPgbar.Value=100;
          // Each row is routed by its key. A key that matches none of these is ignored.
          while (dr0.Read()) {
            if (dr0[0].ToString().Equals("slNoFollowsYear")) { suffix2=dr0[1].ToString();}
            else if (dr0[0].ToString().Equals(txtReceiptNo0.Tag.ToString())) { receiptNo=dr0[1].ToString();}
            else if (dr0[0].ToString().Equals(txtVoucherNo0.Tag.ToString())) { voucherNo=dr0[1].ToString();}
            else if (dr0[0].ToString().Equals("sl")) { journalSlNo=int.Parse(dr0[1].ToString());}
          }
          dr0.Close();
        }
        // Only btnAdd0 makes a fresh header number, from the stored counter and suffix2.
        // btnAddPlus0 keeps the numbers already in the text boxes, so its rows extend the same
        // reference with higher suffixes. An empty result aborts the save.
        if (sender==btnAdd0 && chkVoucherAuto0.Checked) {
          txtVoucherNo0.Text=DbModule.getEntryNoWithYear2(voucherNo,suffix2);
          if (txtVoucherNo0.Text.Trim().Equals("")) {
            MessageBox.Show("Voucher Ref# not generated.. [Solution: Type a Ref#, then Remove Tick against Auto]","Auto Generation Error!",MessageBoxButtons.OK,MessageBoxIcon.Error); 
            return;
          }
        }
        if (sender==btnAdd0 && chkReceiptAuto0.Checked) {
          txtReceiptNo0.Text=DbModule.getEntryNoWithYear2(receiptNo,suffix2);
          if (txtReceiptNo0.Text.Trim().Equals("")) {
            MessageBox.Show("Receipt Ref# not generated.. [Solution: Type a Ref#, then Remove Tick against Auto]","Auto Generation Error!",MessageBoxButtons.OK,MessageBoxIcon.Error); 
            return;
          }
        }
        // Fills en0 for rows marked "Y", with payments checked before receipts, so a row with both
        // amounts is numbered as a voucher. hv and hr record whether any voucher or receipt number
        // was used, and they decide the counter updates later.
        for (int j=jsL; j < jsL+noOfRows; j++) {
          dr=g0.Rows[j];
          if (!dr.Cells[an0].Value.ToString().Equals("") && !dr.Cells[ac0].Value.ToString().Equals("") && !dr.Cells[rt0].Value.ToString().Equals("") && !dr.Cells[pt0].Value.ToString().Equals("")) {
            // With shared numbers, btnAdd0 with two payments and one receipt gives "Vr#: X/1",
            // "Vr#: X/2" and "Rt#: Y/1", where X and Y are the header numbers.
            if (!chkSeperateRefNos.Checked) {
              if (dr.Cells[au0].Value.ToString().Equals("Y") && float.Parse(dr.Cells[pt0].Value.ToString())>0) {
                vsl=vsl+1;
                dr.Cells[en0].Value="Vr#: "+txtVoucherNo0.Text+"/"+vsl.ToString(); hv=true;
              }
              else if (dr.Cells[au0].Value.ToString().Equals("Y") && float.Parse(dr.Cells[rt0].Value.ToString())>0) {
                rsl=rsl+1;
                dr.Cells[en0].Value="Rt#: "+txtReceiptNo0.Text+"/"+rsl.ToString(); hr=true;
              }
            }
            else {
              // With separate numbers, each row takes the next value chained from the previous one
              // through getEntryNoWithYear2, so voucherNo or receiptNo ends on the last number
              // handed out.
              if (dr.Cells[au0].Value.ToString().Equals("Y") && float.Parse(dr.Cells[pt0].Value.ToString())>0) {
                voucherNo=DbModule.getEntryNoWithYear2(voucherNo,suffix2);
                dr.Cells[en0].Value="Vr#: "+voucherNo; hv=true;
              }
              else if (dr.Cells[au0].Value.ToString().Equals("Y") && float.Parse(dr.Cells[rt0].Value.ToString())>0) {
                receiptNo=DbModule.getEntryNoWithYear2(receiptNo,suffix2);
                dr.Cells[en0].Value="Rt#: "+receiptNo; hr=true;
              }
            }  
          }
        }
        // These account checks use only the grid totals. A positive discount total needs both
        // discount accounts set, and a positive bank charges total needs both bank charges
        // accounts set, whatever kind of row carries the amount.
        if (float.Parse(g02.Columns[cd0].HeaderText)>0 && discountRcvdId.Equals("0")) {
          MessageBox.Show("Refer to Voucher Entries->A/c Settings->Select Correct A/c Name..","Incorrect Discount Received A/c",MessageBoxButtons.OK,MessageBoxIcon.Error); 
          return;
        }
        if (float.Parse(g02.Columns[cd0].HeaderText)>0 && discountAllowedId.Equals("0")) {
          MessageBox.Show("Refer to Voucher Entries->A/c Settings->Select Correct A/c Name..","Incorrect Discount Allowed A/c",MessageBoxButtons.OK,MessageBoxIcon.Error); 
          return;
        }
        if (float.Parse(g02.Columns[bc0].HeaderText)>0 && bankChargesPaidId.Equals("0")) {
          MessageBox.Show("Refer to Voucher Entries->A/c Settings->Select Correct A/c Name..","Incorrect Bank Charges Paid A/c",MessageBoxButtons.OK,MessageBoxIcon.Error); 
          return;
        }
        if (float.Parse(g02.Columns[bc0].HeaderText)>0 && bankChargesCollectedId.Equals("0")) {
          MessageBox.Show("Refer to Voucher Entries->A/c Settings->Select Correct A/c Name..","Incorrect Bank Charges Collected A/c",MessageBoxButtons.OK,MessageBoxIcon.Error); 
          return;
        }
      }
      catch (Exception ex) {
        MessageBox.Show(ex.Message.ToString());
        return;
      }
       
      try	{
        // The batch text starts with the @pSrcId declaration that each row's inserts reuse.
        // Clearing the parameters first stops leftover names from an earlier run from clashing
        // with the ones added below.
        prevFYearString="declare @pSrcId int;";
        vsl=0;
        cmdT.Parameters.Clear();
        if (sender==btnAdd0 || sender==btnAddPlus0) {
          for (int j=jsL; j < jsL+noOfRows; j++) {
            dr=g0.Rows[j];
            entry=dr.Cells[en0].Value.ToString();
            item=dr.Cells[bth0].Value.ToString();
            // An empty pa0 value is stored as "NA".
            slno=(dr.Cells[pa0].Value.ToString().Equals(""))?"NA":dr.Cells[pa0].Value.ToString();
            // Each parameter name gets the row index as a suffix, for example @pt3 for row 3, so
            // every row's values stay distinct within the one batch.
            cmdT.Parameters.AddWithValue("@entry"+j,entry);
            cmdT.Parameters.AddWithValue("@slno"+j,slno);
            cmdT.Parameters.AddWithValue("@ach"+j,Convert.ToString(dr.Cells[ach0].Value));
            cmdT.Parameters.AddWithValue("@mdh"+j,Convert.ToString(dr.Cells[mdh0].Value));
            cmdT.Parameters.AddWithValue("@pt"+j,Convert.ToString(dr.Cells[pt0].Value));
            cmdT.Parameters.AddWithValue("@rt"+j,Convert.ToString(dr.Cells[rt0].Value));
            cmdT.Parameters.AddWithValue("@cd"+j,Convert.ToString(dr.Cells[cd0].Value));
            cmdT.Parameters.AddWithValue("@bc"+j,Convert.ToString(dr.Cells[bc0].Value));
            if (!dr.Cells[an0].Value.ToString().Equals("") && !dr.Cells[ac0].Value.ToString().Equals("")) {
              if (!dr.Cells[rt0].Value.ToString().Equals("") || !dr.Cells[pt0].Value.ToString().Equals("")) {
                // A payment inserts a sources row with 'P' and captures its new id through
                // SCOPE_IDENTITY for this row's journal lines. The main line debits the ach
                // account and credits the mode account. journalSlNo is raised before each journal
                // insert, so the lines of the batch get consecutive numbers.
                if (float.Parse(dr.Cells[pt0].Value.ToString())>0) {
                  journalSlNo=journalSlNo+1;
                  usarId=(item.Equals("I") || item.Equals("E") || item.Equals("B"))?"R":"S";
                  prevFYearString=prevFYearString+"INSERT INTO sources values(@entry"+j+",'"+dt1+"',"+DbModule.loginLocationId+",@slno"+j+",'"+usarId+"','P',0);set @pSrcId=SCOPE_IDENTITY();INSERT INTO journal(debitAccId,creditAccId,srcId,amount,slNo,usarId,locationId,otherAccId,lmyDateId,firmId,subFirmId) values(@ach"+j+",@mdh"+j+",@pSrcId,@pt"+j+","+journalSlNo+","+DbModule.loginUserId+","+DbModule.loginLocationId+",1,"+myDtId+","+pymtorRcptId+",0);";
                  // For usarId "S", a discount becomes a second line that debits the account and
                  // credits discountRcvdId, tied to the same @pSrcId.
                  if (usarId.Equals("S") && float.Parse(dr.Cells[cd0].Value.ToString())>0) {
                    journalSlNo=journalSlNo+1;
                    prevFYearString=prevFYearString+"INSERT INTO journal(debitAccId,creditAccId,srcId,amount,slNo,usarId,locationId,otherAccId,lmyDateId,firmId,subFirmId) values(@ach"+j+","+discountRcvdId+",@pSrcId,@cd"+j+","+journalSlNo+","+DbModule.loginUserId+","+DbModule.loginLocationId+",1,"+myDtId+","+pymtorRcptId+",0);";
                  }
                  // For "S" rows, bank charges debit bankChargesPaidId and credit the account. For
                  // other rows they credit the mode instead, and only when the mode is not "Cash".
                  if (float.Parse(dr.Cells[bc0].Value.ToString())>0) {
                    if (usarId.Equals("S")) {
                      journalSlNo=journalSlNo+1;
                      prevFYearString=prevFYearString+"INSERT INTO journal(debitAccId,creditAccId,srcId,amount,slNo,usarId,locationId,otherAccId,lmyDateId,firmId,subFirmId) values("+bankChargesPaidId+",@ach"+j+",@pSrcId,@bc"+j+","+journalSlNo+","+DbModule.loginUserId+","+DbModule.loginLocationId+",1,"+myDtId+","+pymtorRcptId+",0);";
                    }
                    else {
                      if (!dr.Cells[md0].Value.ToString().Equals("Cash")) {
                        journalSlNo=journalSlNo+1;
                        prevFYearString=prevFYearString+"INSERT INTO journal(debitAccId,creditAccId,srcId,amount,slNo,usarId,locationId,otherAccId,lmyDateId,firmId,subFirmId) values("+bankChargesPaidId+",@mdh"+j+",@pSrcId,@bc"+j+","+journalSlNo+","+DbModule.loginUserId+","+DbModule.loginLocationId+",1,"+myDtId+","+pymtorRcptId+",0);";
                      }
                    }
                  }
                }
                else if (float.Parse(dr.Cells[rt0].Value.ToString())>0) {
                  journalSlNo=journalSlNo+1;
                  usarId=(item.Equals("I") || item.Equals("E") || item.Equals("B"))?"R":"C";
                  prevFYearString=prevFYearString+"INSERT INTO sources values(@entry"+j+",'"+dt1+"',"+DbModule.loginLocationId+",@slno"+j+",'"+usarId+"','R',0);set @pSrcId=SCOPE_IDENTITY();INSERT INTO journal(debitAccId,creditAccId,srcId,amount,slNo,usarId,locationId,otherAccId,lmyDateId,firmId,subFirmId) values(@mdh"+j+",@ach"+j+",@pSrcId,@rt"+j+","+journalSlNo+","+DbModule.loginUserId+","+DbModule.loginLocationId+",1,"+myDtId+","+pymtorRcptId+",0);";
                  // Only "C" rows add discount and bank charge lines. The discount debits
                  // discountAllowedId, and the bank charges credit bankChargesCollectedId, both
                  // against the account.
                  if (usarId.Equals("C") && float.Parse(dr.Cells[cd0].Value.ToString())>0) {
                    journalSlNo=journalSlNo+1;
                    prevFYearString=prevFYearString+"INSERT INTO journal(debitAccId,creditAccId,srcId,amount,slNo,usarId,locationId,otherAccId,lmyDateId,firmId,subFirmId) values("+discountAllowedId+",@ach"+j+",@pSrcId,@cd"+j+","+journalSlNo+","+DbModule.loginUserId+","+DbModule.loginLocationId+",1,"+myDtId+","+pymtorRcptId+",0);";
                  }
                  if (usarId.Equals("C") && float.Parse(dr.Cells[bc0].Value.ToString())>0) {
                    journalSlNo=journalSlNo+1;
                    prevFYearString=prevFYearString+"INSERT INTO journal(debitAccId,creditAccId,srcId,amount,slNo,usarId,locationId,otherAccId,lmyDateId,firmId,subFirmId) values(@ach"+j+","+bankChargesCollectedId+",@pSrcId,@bc"+j+","+journalSlNo+","+DbModule.loginUserId+","+DbModule.loginLocationId+",1,"+myDtId+","+pymtorRcptId+",0);";
                  }
                }
              }
            }
          }
        }
        else if (sender==btnEdit0) {
          // An edit keeps the existing source id from srh0. @amt is the payment amount when it is
          // positive, otherwise the receipt amount.
          dr=g0.CurrentRow;
          entry=dr.Cells[en0].Value.ToString();
          item=dr.Cells[bth0].Value.ToString();
          slno=(dr.Cells[pa0].Value.ToString().Equals(""))?"NA":dr.Cells[pa0].Value.ToString();
          slNoSuffix=(float.Parse(dr.Cells[pt0].Value.ToString())>0)?dr.Cells[pt0].Value.ToString():dr.Cells[rt0].Value.ToString();
          cmdT.Parameters.AddWithValue("@entry",entry);
          cmdT.Parameters.AddWithValue("@slno",slno);
          cmdT.Parameters.AddWithValue("@srcId",Convert.ToString(dr.Cells[srh0].Value));
          cmdT.Parameters.AddWithValue("@amt",slNoSuffix);
          cmdT.Parameters.AddWithValue("@ach",Convert.ToString(dr.Cells[ach0].Value));
          cmdT.Parameters.AddWithValue("@mdh",Convert.ToString(dr.Cells[mdh0].Value));
          cmdT.Parameters.AddWithValue("@pt",Convert.ToString(dr.Cells[pt0].Value));
          cmdT.Parameters.AddWithValue("@rt",Convert.ToString(dr.Cells[rt0].Value));
          cmdT.Parameters.AddWithValue("@cd",Convert.ToString(dr.Cells[cd0].Value));
          cmdT.Parameters.AddWithValue("@bc",Convert.ToString(dr.Cells[bc0].Value));
          if (!dr.Cells[an0].Value.ToString().Equals("") && !dr.Cells[ac0].Value.ToString().Equals("")) {
            if (!dr.Cells[rt0].Value.ToString().Equals("") || !dr.Cells[pt0].Value.ToString().Equals("")) {
              // Replaces the batch begun above. It first copies every old journal amount for this
              // source, together with @amt, into transEditHistory. It then deletes those journal
              // rows before inserting new ones, so the history keeps the values from before the
              // edit.
              prevFYearString="declare @pSrcId int;set @pSrcId=@srcId;insert into transEditHistory select @pSrcId,'RPP',@entry,@slno,amount,@amt,1,"+DbModule.loginUserId+","+myDtId+",convert(varchar,s.fdate,103) + ' - ' + convert(varchar,getdate(),103) from journal j join sources s on j.srcId=s.srcId WHERE j.srcId=@pSrcId;delete from journal where srcId=@pSrcId;";
              if (float.Parse(dr.Cells[pt0].Value.ToString())>0) {
                // The first new line reuses the row's stored jsL0 slNo, and any discount or charge
                // lines take the numbers that follow. The sources row is updated in place rather
                // than inserted again.
                journalSlNo=int.Parse(dr.Cells[jsL0].Value.ToString());
                usarId=(item.Equals("I") || item.Equals("E") || item.Equals("B"))?"R":"S";
                prevFYearString=prevFYearString+"UPDATE sources SET entryNo=@entry,entryNo2=@slno,tt='"+usarId+"',cb='P' where srcId=@pSrcId;INSERT INTO journal(debitAccId,creditAccId,srcId,amount,slNo,usarId,locationId,otherAccId,lmyDateId,firmId,subFirmId) values(@ach,@mdh,@pSrcId,@pt,"+journalSlNo+","+DbModule.loginUserId+","+DbModule.loginLocationId+",1,"+myDtId+","+pymtorRcptId+",0);";
                if (usarId.Equals("S") && float.Parse(dr.Cells[cd0].Value.ToString())>0) {
                  journalSlNo=journalSlNo+1;
                  prevFYearString=prevFYearString+"INSERT INTO journal(debitAccId,creditAccId,srcId,amount,slNo,usarId,locationId,otherAccId,lmyDateId,firmId,subFirmId) values(@ach,"+discountRcvdId+",@pSrcId,@cd,"+journalSlNo+","+DbModule.loginUserId+","+DbModule.loginLocationId+",1,"+myDtId+","+pymtorRcptId+",0);";
                }
                if (float.Parse(dr.Cells[bc0].Value.ToString())>0) {
                  if (usarId.Equals("S")) {
                    journalSlNo=journalSlNo+1;
                    prevFYearString=prevFYearString+"INSERT INTO journal(debitAccId,creditAccId,srcId,amount,slNo,usarId,locationId,otherAccId,lmyDateId,firmId,subFirmId) values("+bankChargesPaidId+",@ach,@pSrcId,@bc,"+journalSlNo+","+DbModule.loginUserId+","+DbModule.loginLocationId+",1,"+myDtId+","+pymtorRcptId+",0);";
                  }
                  else {
                    if (!dr.Cells[md0].Value.ToString().Equals("Cash")) {
                      journalSlNo=journalSlNo+1;
                      prevFYearString=prevFYearString+"INSERT INTO journal(debitAccId,creditAccId,srcId,amount,slNo,usarId,locationId,otherAccId,lmyDateId,firmId,subFirmId) values("+bankChargesPaidId+",@mdh,@pSrcId,@bc,"+journalSlNo+","+DbModule.loginUserId+","+DbModule.loginLocationId+",1,"+myDtId+","+pymtorRcptId+",0);";
                    }
                  }
                }
              }
              else if (float.Parse(dr.Cells[rt0].Value.ToString())>0) {
                journalSlNo=int.Parse(dr.Cells[jsL0].Value.ToString());
                usarId=(item.Equals("I") || item.Equals("E") || item.Equals("B"))?"R":"C";
                prevFYearString=prevFYearString+"UPDATE sources SET entryNo=@entry,entryNo2=@slno,tt='"+usarId+"',cb='R' where srcId=@pSrcId;INSERT INTO journal(debitAccId,creditAccId,srcId,amount,slNo,usarId,locationId,otherAccId,lmyDateId,firmId,subFirmId) values(@mdh,@ach,@pSrcId,@rt,"+journalSlNo+","+DbModule.loginUserId+","+DbModule.loginLocationId+",1,"+myDtId+","+pymtorRcptId+",0);"; 
                if (usarId.Equals("C") && float.Parse(dr.Cells[cd0].Value.ToString())>0) {
                  journalSlNo=journalSlNo+1;
                  prevFYearString=prevFYearString+"INSERT INTO journal(debitAccId,creditAccId,srcId,amount,slNo,usarId,locationId,otherAccId,lmyDateId,firmId,subFirmId) values("+discountAllowedId+",@ach,@pSrcId,@cd,"+journalSlNo+","+DbModule.loginUserId+","+DbModule.loginLocationId+",1,"+myDtId+","+pymtorRcptId+",0);";
                }
                if (usarId.Equals("C") && float.Parse(dr.Cells[bc0].Value.ToString())>0) {
                  journalSlNo=journalSlNo+1;
                  prevFYearString=prevFYearString+"INSERT INTO journal(debitAccId,creditAccId,srcId,amount,slNo,usarId,locationId,otherAccId,lmyDateId,firmId,subFirmId) values(@ach,"+bankChargesCollectedId+",@pSrcId,@bc,"+journalSlNo+","+DbModule.loginUserId+","+DbModule.loginLocationId+",1,"+myDtId+","+pymtorRcptId+",0);";
                }
              }
            }
          }
        }
        // A location counter advances only when auto numbering was ticked and at least one row
        // actually used it. It stores the shared header number, or the last chained number when
        // separate numbering is on.
        if (sender==btnAdd0 || sender==btnAddPlus0) {
          if (chkReceiptAuto0.Checked) {
            if (hr) {
              cmdT.Parameters.AddWithValue("@receiptNo",(!chkSeperateRefNos.Checked)?txtReceiptNo0.Text:receiptNo);
              prevFYearString=prevFYearString+"update locations set entryValue=@receiptNo where fentry='"+txtReceiptNo0.Tag.ToString()+"' and locationId="+DbModule.loginLocationId+";";
            }
          }
        }
        if (sender==btnAdd0 || sender==btnAddPlus0) {
          if (chkVoucherAuto0.Checked) {
            if (hv) {
              cmdT.Parameters.AddWithValue("@voucherNo",(!chkSeperateRefNos.Checked)?txtVoucherNo0.Text:voucherNo);
              prevFYearString=prevFYearString+"update locations set entryValue=@voucherNo where fentry='"+txtVoucherNo0.Tag.ToString()+"' and locationId="+DbModule.loginLocationId+";";
            }
          }
        }
        // Only for a same-day entry, the form's opening balances and closing balance labels are
        // copied into registryTable. Index 1 after splitting on ':' means each closing label must
        // contain a colon, otherwise the catch below ends the save.
        if (CModule.systemDate.ToShortDateString().Equals(dtpDate0.Value.ToShortDateString())) {
          cmdT.Parameters.AddWithValue("@opCash",txtOpCashBalance0.Text);
          cmdT.Parameters.AddWithValue("@clCash",lblClCashBalance0.Text.Split(':')[1]);
          cmdT.Parameters.AddWithValue("@opBank",txtOpBankBalance0.Text);
          cmdT.Parameters.AddWithValue("@clBank",lblClBankBalance0.Text.Split(':')[1]);
          cmdT.Parameters.AddWithValue("@clDate",dtpDate0.Text);
          prevFYearString=prevFYearString+"update registryTable set entryValue=@opCash where fentry='todaysOpCashBalance';"+
                          "update registryTable set entryValue=@clCash where fentry='todaysClCashBalance';"+
                          "update registryTable set entryValue=@opBank where fentry='todaysOpBankBalance';"+
                          "update registryTable set entryValue=@clBank where fentry='todaysClBankBalance';"+
                          "update registryTable set entryValue=@clDate where fentry='cLCashBalanceDate';";
        }
      }
      catch (Exception ex) {
        MessageBox.Show(ex.Message.ToString());
        return;
      }

      // The whole batch runs as one command inside one transaction on DbModule.con. A failure
      // rolls back every sources, journal, history and counter change together.
      SqlTransaction myTrans=DbModule.con.BeginTransaction();
      cmdT.Transaction=myTrans;
      try {
        cmdT.CommandText=prevFYearString;
        cmdT.ExecuteNonQuery();
        cmdT.Parameters.Clear();
        mainPgbar.Value=195;
        myTrans.Commit();
        // On success the message shows either the edit notice or the count of rows saved. The
        // three save buttons are disabled so the same rows are not posted twice, and
        // btnSearch0_Click reloads the grid.
        msg=(sender==btnEdit0)?"OK, Edited":"OK..["+noOfRows.ToString()+" Entries]";
        MessageBox.Show(msg,"[Receipts/Payments]",MessageBoxButtons.OK,MessageBoxIcon.Information);
        btnAdd0.Enabled=false; btnAddPlus0.Enabled=false; btnEdit0.Enabled=false;
        btnSearch0_Click(btnSearch0, e);
        btnSearch0.Tag="1";
        btnPrintPymtVoucher8.Enabled=true;
      }
      catch (Exception exc) {
        cmdT.Parameters.Clear();
        myTrans.Rollback();
        // The error box puts the exception message in the title and the start of the full
        // exception text in the body.
        MessageBox.Show(exc.ToString().Substring(0,25),exc.Message.ToString(),MessageBoxButtons.OK,MessageBoxIcon.Error);
      }
      mainPgbar.Visible=false;
    }
  }
}
