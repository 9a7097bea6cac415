/*
 * Builds and saves a daily collection sheet of loan instalments, and separately fills a member
 * collection panel from a chosen row of g31. A search lists each loan account from pledgeMaster:
 * non micro-finance pledges get one row each, and micro-finance (typeId 11) pledges get one row
 * per group member. The user types a bill number and amount per row, and a save writes a master
 * row plus one line per paid row inside a single transaction. Loading a saved batch by entry
 * number shows its lines beside the unpaid accounts, for editing or removal. btnSearchEntryNo.Tag
 * carries the loaded batch's srcId between these handlers, with "0" meaning a new batch, and that
 * value decides whether a save inserts or rewrites. g1ColIndex, set on a cell click, decides which
 * keys the grid accepts.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using System.Data.SqlTypes;
using System.Globalization;

namespace ValsaTor
{
    public partial class FinDailyCollectionMaster : Form
    {
        /// <summary>
        /// Fills the second panel from the clicked g31 row: header fields come from that row, and
        /// the member lines come from a stored procedure into g33. They are copied into g21 and
        /// summed into the g34 footer.
        /// </summary>
        private void g31_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            SqlDataAdapter da = new SqlDataAdapter();
            DataSet ds = new DataSet();
            float f = 0, g = 0;
            DataGridViewRow row = null;
            string[] s = null;
            DataGridViewRow row2 = null;
            try
            {
                // Header clicks (-1) and the last grid row are ignored.
                if (e.RowIndex < 0 || e.RowIndex > g31.RowCount - 2)
                    return;

                // The member sheet and amounts start empty: only the chosen collection's lines fill them.
                clearControls2(false, true, false);
                // This srcId is read back by btnAdd_Click as the starting mnId for any sender
                // other than btnAdd2.
                g31.Tag = g31.CurrentRow.Cells[0].Value.ToString();
                // The cell holds the entry number and the date joined by '-'. Only the first two
                // pieces are used. A value with no hyphen makes s[1] throw, and the empty catch
                // then ends the handler with only the cleared controls changed.
                s = g31.CurrentRow.Cells[en2].Value.ToString().Split('-');

                txtEntryNo2.Text = s[0];
                dtpDate2.Text = CModule.ddmmyyyy(s[1]);

                txtInterestDue2.Text = g31.CurrentRow.Cells[5].Value.ToString();
                txtInterestPaid2.Text = g31.CurrentRow.Cells[6].Value.ToString();
                txtNcDue2.Text = g31.CurrentRow.Cells[7].Value.ToString();
                txtNcPaid2.Text = g31.CurrentRow.Cells[8].Value.ToString();
                txtRemarks2.Text = g31.CurrentRow.Cells[rm].Value.ToString();
                btnAdd2.Tag = g31.CurrentRow.Cells[rd].Value.ToString();

                // Only an exact "Y" ticks the box; any other text, including "y", leaves it
                // unticked.
                chkRelease2.Checked = g31.CurrentRow.Cells[dp].Value.ToString().Equals("Y") ? true : false;

                // Edit and Remove stay off unless the ee cell is exactly "Y", which also turns Add
                // off.
                btnEdit2.Enabled = false;
                btnRemove2.Enabled = false;

                if (g31.CurrentRow.Cells[ee].Value.ToString().Equals("Y"))
                {
                    btnAdd2.Enabled = false;
                    btnEdit2.Enabled = true;
                    btnRemove2.Enabled = true;
                }

                cmdR.CommandText = "get_pledgePaymentSub_customer_List_details";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pSrcId", SqlDbType.Int).Value = g31.CurrentRow.Cells[0].Value.ToString();
                // Sends 2 when the display format is the two-decimal string and 3 for any other
                // format.
                cmdR.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = fmtStr == "{0:0.00}" ? 2 : 3;
                da.SelectCommand = cmdR;
                // The first result set becomes ds.Tables[0], which is bound to g33 below.
                da.Fill(ds);

                g33.DataSource = ds.Tables[0];
                // Widths are integer percentages of the grid width, so an 800-pixel grid gives
                // column 5 a width of 320 and column 6 a width of 112.
                g33.RowHeadersWidth = g33.Width * 5 / 100;
                g33.Columns[1].Visible = false;
                g33.Columns[0].Width = g33.Width * 6 / 100;
                g33.Columns[2].Width = g33.Width * 10 / 100;
                g33.Columns[3].Width = g33.Width * 12 / 100;
                g33.Columns[4].Width = g33.Width * 12 / 100;
                g33.Columns[5].Width = g33.Width * 40 / 100;
                g33.Columns[6].Width = g33.Width * 14 / 100;

                g33.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                g33.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                g33.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                // Each g33 row is copied into g21 at the same index. Columns 3 and 4 (due and paid)
                // are totalled only where column 3 is non-empty, and column 4 is written to both
                // g21 cells 4 and 6.
                for (int i = 0; i < g33.Rows.Count - 1; i++)
                {
                    row = g33.Rows[i];
                    row2 = g21.Rows[i];

                    // float.Parse uses the current culture, and a non-numeric due or paid value
                    // throws, ending the handler through the empty catch.
                    if (!row.Cells[3].Value.ToString().Equals(""))
                    {
                        f += float.Parse(row.Cells[3].Value.ToString());
                        g += float.Parse(row.Cells[4].Value.ToString());
                    }

                    row2.Cells[0].Value = row.Cells[0].Value.ToString();
                    row2.Cells[1].Value = row.Cells[1].Value.ToString();
                    row2.Cells[2].Value = row.Cells[2].Value.ToString();
                    row2.Cells[3].Value = row.Cells[3].Value.ToString();
                    row2.Cells[4].Value = row.Cells[4].Value.ToString();
                    row2.Cells[6].Value = row.Cells[4].Value.ToString();
                    row2.Cells[7].Value = row.Cells[5].Value.ToString();
                    row2.Cells[8].Value = row.Cells[6].Value.ToString();
                }

                // g34 is a one-row footer with g33's column count and widths. The totals go into
                // the header texts of columns 3 and 4, not into cells.
                g34.ColumnCount = g33.ColumnCount;
                g34.RowCount = 1;

                for (int i = 0; i < g34.ColumnCount; i++)
                {
                    g34.Columns[i].Width = g33.Columns[i].Width;
                }

                g34.Columns[1].HeaderText = "Total";
                // With fmtStr "{0:0.00}" and f = 1250.5, the header reads "1250.50".
                g34.Columns[3].HeaderText = string.Format(fmtStr, f);
                g34.Columns[4].HeaderText = string.Format(fmtStr, g);

                // Runs after g21 is filled, so it works on the copied lines.
                findTotals2();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Resets all three control groups clearControls2 takes flags for, plus the loan number
        /// box.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            clearControls2(true, true, true);
            txtLoanNo2.Text = "";
        }

        /// <summary>
        /// Index 1 selects personal loans, and any other index, including -1 for no selection,
        /// selects micro-finance.
        /// </summary>
        private void cmbType_SelectedIndexChanged(object sender, EventArgs e){
          mainPgbar.Maximum = 200;
          mainPgbar.Visible = true;
          mainPgbar.Value = 5;
          // The loan type the instalment collection searches: micro-finance or personal.
          lnSelectedTypeId = (short)(cmbType.SelectedIndex == 1 ? LoanTypes.personalLoan : LoanTypes.microFinance);
          mainPgbar.Visible = false;
        }
        /// <summary>
        /// Lists every loan account as a fresh, unsaved sheet. The blank bill and amount cells are
        /// there for typing.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            mainPgbar.Visible = true;
            mainPgbar.Maximum = 200;
            mainPgbar.Value = 5;
            string s = "";
            SqlDataAdapter ad = new SqlDataAdapter();
            DataSet ds = new DataSet();
            DataGridViewRow row = null;

          // Casing uses en-us rules whatever the user's culture is.
          TextInfo myTI = new CultureInfo("en-us", false).TextInfo;

            try
            {
               
            // The first branch gives each non-MF pledge one row with MN 1, and its Type is null
            // for typeIds other than 11 and 12. The second branch joins MF pledges to
            // customerGroup and gives one row per member, with slNo as MN and the member's own
            // name. typeId and mainId later fill the hidden tph and mrh columns that the save
            // reads.
            string ss = "select 0 'S#',case when pm.typeId=11 then 'MF' when pm.typeId=12 then 'PL' end 'Type',pm.entryNo 'Ref#', 1 'MN',"+
            "cm.ucrNo+','+cm.fname+','+cm.adress 'Customer','' 'Bill#','' 'Amount',0.00 'Total',pm.typeId,pm.srcId 'mainId' "+
            "from pledgeMaster pm join customerMaster cm on pm.custId=cm.custId where pm.typeId<>11 UNION "+
            " select 0 'S#','MF' 'Type',pm.entryNo 'Ref#',cg.slNo 'MN',"+
            "cm.ucrNo+','+cm.fname+','+cm.adress 'Customer','' 'Bill#','' 'Amount',0.00 'Total',pm.typeId,pm.srcId 'mainId' "+
            "from pledgeMaster pm join customerGroup cg on pm.custId=cg.custId "+
                "join customerMaster cm on cg.subCustId=cm.custId where pm.typeId=11";


                cmdT.CommandText = ss;
                ad.SelectCommand = cmdT;
                ad.Fill(ds);

                dropPendingRow();
                g1.DataSource = ds.Tables[0];

                mainPgbar.Value = 190;
                // The visible widths add up to 93% of the grid; the rest is left for the row
                // header.
                g1.Columns[sl].Width = g1.Width * 6 / 100;
                g1.Columns[tp].Width = g1.Width * 5 / 100;
                g1.Columns[en].Width = g1.Width * 10 / 100;
                g1.Columns[mn].Width = g1.Width * 5 / 100;
                g1.Columns[cu].Width = g1.Width * 41 / 100;
                g1.Columns[bn].Width = g1.Width * 8 / 100;
                g1.Columns[am].Width = g1.Width * 8 / 100;
                g1.Columns[tt].Width = g1.Width * 10 / 100;

                g1.Columns[sl].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g1.Columns[tp].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g1.Columns[mn].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g1.Columns[bn].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g1.Columns[am].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                g1.Columns[tt].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                // Lowercasing first matters because ToTitleCase leaves words that are entirely in
                // capitals unchanged, so "MAIN ROAD" becomes "Main Road" only after ToLower.
                for (int i = 0; i < g1.RowCount - 1; i++)
                {
                    row = g1.Rows[i];
                    row.Cells[sl].Value = (i + 1).ToString();
                    s = myTI.ToTitleCase(myTI.ToLower(row.Cells[cu].Value.ToString()));
                    row.Cells[cu].Value = s;
                }

                // g12's columns take g1's widths index for index, so the two grids line up.
                for (int i = 0; i < g1.ColumnCount; i++)
                {
                    g12.Columns[i].Width = g1.Columns[i].Width;
                }
                findTotals();
                // Hidden columns keep their values, which btnAdd_Click still reads for typeId and
                // mainId.
                g1.Columns[tph].Visible = false;
                g1.Columns[mrh].Visible = false;
                // "0" makes the next save insert a new master row. Entry search is turned off so a
                // loaded batch id cannot replace this sheet until Clear.
                btnSearchEntryNo.Tag = "0";
                btnSearchEntryNo.Enabled = false;
                mainPgbar.Visible = false;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Routes the editing control's key presses through g1_KeyPress, which filters by the
        /// column last clicked.
        /// </summary>
        private void g1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                e.Control.KeyPress += new KeyPressEventHandler(g1_KeyPress);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Filters typing by g1ColIndex, which g1_CellClick records, rather than by the current
        /// cell.
        /// </summary>
        private void g1_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (g1ColIndex == bn)
                {
                    // Bill numbers are upper-cased as they are typed.
                    e.KeyChar = Char.Parse(e.KeyChar.ToString().ToUpper());
                }
                else if (g1ColIndex == am)
                {
                    // In the amount column only digits, backspace (char 8) and '.' pass.
                    if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 8 && Convert.ToString(e.KeyChar) != "." )
                    {
                        e.Handled = true;
                    }
                    else if (g1.CurrentCell.Value.ToString().Contains(".") && Convert.ToString(e.KeyChar) == ".")
                    {
                        e.Handled = true;
                    }
                }
                else
                {
                    // Every other column rejects typed characters, so only bill and amount can be
                    // typed into.
                    e.Handled = true;
                }
            }
            
            catch (Exception)
            {
            }
        }

        private void g1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Clicks on the header or the last row leave g1ColIndex at its previous value.
                if (e.RowIndex < 0 || e.RowIndex > g1.RowCount - 2)
                    return;
                {
                    g1ColIndex = e.ColumnIndex;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Saves the g1 sheet for btnAdd and btnEdit. It checks the clock and bill date, then makes
        /// up to three transactional attempts to write the master row and its lines.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            mainPgbar.Visible = true;
            // The maximum leaves room for the per-row value 100 + i. With 50 rows the maximum is
            // 250 and the highest row value is 148.
            mainPgbar.Maximum = g1.RowCount + 200;
            mainPgbar.Value = 25;

            string s = "0", err = "";
            DataGridViewRow row = null;
            bool allOk = true;
            // This value is stored as lmyDateId; "0" means the clock could not be read properly.
            string dtIdTm = CModule.dateTimeId();
            string mnId = sender == btnAdd2 ? "0" : g31.Tag.ToString();
            int i = 0, noEntries = 0;

            try
            {
                if (dtIdTm.Equals("0"))
                {
                    MessageBox.Show("ERROR!! System Date is Incorrect", "Check Your Computer Date", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }

                // TimeSpan.Days truncates toward zero, so a bill date 23 hours away from the
                // system date counts as 0 days and skips the warning.
                int days = (dtpDate.Value - CModule.systemDate).Days;

                if (days != 0)
                {
                    err = "Your Computer Date [" + CModule.systemDate.ToShortDateString() + "] and Bill Date [" + dtpDate.Text.Replace("-", "/") + "] are Different."
                        + "\nCheck, Whether Financial Year Changed [Month of March to April].";

                    allOk = false;
                    // Saving with a different date needs three Yes answers in a row. That also
                    // clears askB4SavingHp, so the later single confirmation is not shown again.
                    if (MessageBox.Show(err + "\nAre You Sure to Save?", "[Different Computer Date & Bill Date!]", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        if (MessageBox.Show(err + "\nAre you Absolutely Sure to Save?", "[Different Computer Date & Bill Date!]", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            if (MessageBox.Show(err + "\nAre you Firm & Absolutely Sure to Save?", "[Different Computer Date & Bill Date!]", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                allOk = true;
                                askB4SavingHp = false;
                            }
                        }
                    }
                }

                if (!allOk)
                {
                    MessageBox.Show("Not Saved.  If Financial Year Change Required, See Registration->Regn Settings", "[Different Computer Date & Bill Date!]", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }

                // An auto-numbered add or an edit needs an entry number already present; a manual
                // add gets its check from the database instead.
                if ((sender == btnAdd && chkAuto.Checked && txtEntryNo.Text.Equals("")) || (sender == btnEdit && txtEntryNo.Text.Equals("")))
                {
                    MessageBox.Show("Collection Ref# Missing.. [Solution: Close & Open this Page again]", "Ref# Missing Error!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }

                if (askB4SavingHp && (MessageBox.Show("Continue with Saving?", "Collection Details", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No))
                {
                    return;
                }

                allOk = false;
                // At most three attempts are made. The loop stops when an attempt commits, or when
                // j is forced to 3 after the user declines a retry.
                for (int j = 1; j <= 3 && !allOk; j++)
                {
                        if (sender == btnAdd && chkAuto.Checked)
                        {
                            // An auto-numbered add asks for the entry number again on every
                            // attempt, so a retry after a duplicate Ref# requests a new one.
                            txtEntryNo.Text = DbModule.getEntryNo("dcRefNo", DbModule.loginLocationId);
                            mainPgbar.Value = 75;
                            if (txtEntryNo.Text.Equals(""))
                            {
                                MessageBox.Show("Loan Ref# not generated.. [Solution: Type a Ref#, then Remove Tick against Auto]", "Auto Generation Error!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                return;
                            }
                        }


                    // The master script, the deletion of old lines on an edit, the line inserts
                    // and the sequence update all share this transaction, so a failure at any step
                    // undoes all of them.
                    SqlTransaction myTrans = DbModule.con.BeginTransaction();
                    cmdT.Transaction = myTrans;
                    try
                    {
                        // err holds the remarks here; a blank remark is stored as "NA", which the
                        // entry search shows as empty again.
                        err = (txtRemarks.Text.Equals("")) ? "NA" : txtRemarks.Text;
                        // With srcId 0 the script inserts a new master row and takes the srcId of
                        // the row with this entry number as its id. With any other srcId it
                        // deletes every existing line for that batch and updates the employee and
                        // date, so an edit rewrites all lines from the grid. The route, entry
                        // number and remarks of an existing batch are left unchanged.
                        s = "declare @pRouteId smallint,@pEmpId smallint,@pSrcId int;set @pSrcId=" + btnSearchEntryNo.Tag.ToString()+";"
                        +"set @pRouteId=(select routeId from routes where froute=@pRoute);"
                        +"set @pEmpId=(select employeeId from employees where employee=@pEmployee); if @pSrcId=0 " 
                        + " begin insert into finDailyCollectionMaster(entryNo,fdate,routeId,empId,remarks,lmyUserId,lmyDateId) values("
                        + "@pEntryNo,'" + CModule.yyyymmdd(dtpDate.Text) + "',@pRouteId,@pEmpId,@pRemarks," + DbModule.loginUserId + "," + dtIdTm + ");"
                        + "set @pSrcId=(select max(srcId) from finDailyCollectionMaster where entryNo=@pEntryNo); "
                        + " end else "
                        + " begin delete from finDailyCollectionSub where srcId=@pSrcId; "
                        +" update finDailyCollectionMaster set empId=@pEmpId,"
                        +"fdate='"+ CModule.yyyymmdd(dtpDate.Text) + "' where srcId=@pSrcId; "
                        +" end select @pSrcId";
                        // Route and employee are looked up by their displayed names; a name with
                        // no match leaves that id NULL.
                        cmdT.CommandText = s;
                        cmdT.Parameters.Clear();
                        cmdT.Parameters.AddWithValue("@pRoute", cmbRoute.Text);
                        cmdT.Parameters.AddWithValue("@pEmployee", cmbEmployee.Text);
                        cmdT.Parameters.AddWithValue("@pEntryNo", txtEntryNo.Text.Trim());
                        cmdT.Parameters.AddWithValue("@pRemarks", err);
                        // mnId becomes the srcId the script selects, either new or existing, and
                        // each line refers to it.
                        mnId = cmdT.ExecuteScalar().ToString();
                        mainPgbar.Value = 195;
                        s = "";
                        // Both are reset so a retry starts with no leftover statements or count.
                        noEntries = 0;
                        for (i = 0; i < g1.RowCount - 1; i++)
                        {
                            row = g1.Rows[i];
                            mainPgbar.Value = 100 + i;
                {

                        // A row is saved only if it has a mainId, an MN and an amount above zero.
                        // Rows with a blank or zero amount are dropped, and on an edit that
                        // removes them from the batch. A row the user moved into below the
                        // accounts has no mainId (under Mono its cells are unset).
                        if (!Convert.ToString(row.Cells[mrh].Value).Trim().Equals("") && !row.Cells[mn].Value.ToString().Trim().Equals("")
                            && !row.Cells[am].Value.ToString().Trim().Equals("") && float.Parse(row.Cells[am].Value.ToString()) > 0)
                        {
                            {

                                // Ids and the amount are parsed and reformatted with
                                // InvariantCulture, so only plain numbers reach the SQL text; "
                                // 150.5 " becomes 150.5. Bill numbers go in as parameters named by
                                // row index, so the names cannot repeat. The inserts are joined
                                // without separators, and SQL Server runs them one after another.
                                s +="insert into finDailyCollectionSub(srcId,typeId,mainRefId,subRefId,billNo,amount) values(" + int.Parse(mnId, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture) + ","
                                    + int.Parse(row.Cells[tph].Value.ToString(), CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture) + ","
                                    + int.Parse(row.Cells[mrh].Value.ToString(), CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture) + ","
                                    + int.Parse(row.Cells[mn].Value.ToString(), CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture) + ",@pBill" + i + ","
                                    + decimal.Parse(row.Cells[am].Value.ToString().Trim(), NumberStyles.Float, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture) + ")";
                                cmdT.Parameters.AddWithValue("@pBill" + i, row.Cells[bn].Value.ToString());

                                noEntries++;
                            }
                        }
                }
                        }

                        // For auto-numbered adds, the location's stored dcRefNo value is set to
                        // this entry number in the same transaction.
                        if (sender == btnAdd && chkAuto.Checked)
                        {
                            s += "update locations set entryValue=@pEntryNo"
                            + " where fentry='dcRefNo' and locationId=" + DbModule.loginLocationId;
                        }

                        cmdT.CommandText = s;
                        cmdT.ExecuteNonQuery();
                        cmdT.Parameters.Clear();
                        mainPgbar.Value = 195;
                        allOk = true;

                    }
                    catch (Exception ex)
                    {
                        // Parameters are cleared so the next attempt can add @pRoute and the
                        // @pBill names again.
                        allOk = false;
                        cmdT.Parameters.Clear();
                    // The error kind is taken from the exception text. "UQ" or "PK" asks whether
                    // to retry, and No sets j to 3 so the loop ends. Any other error shows its
                    // message and retries without asking.
                    if (ex.ToString().Contains("UQ"))
                    {
                        err = "Duplicate Ref#: " + txtEntryNo.Text + "\n [To Change this Sequence, Settings->Bill/Receipt No]\n [Also Ensure Logged into proper Location]";
                        if (MessageBox.Show(err + "\nContinue to Save?", "Duplicate Ref No!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        {
                            j = 3;
                        }
                    }
                    else if (ex.ToString().Contains("PK"))
                    {
                        err = "Duplicate Internal Linking Id#: " + mnId + "\n [It seems Linking Table generates Id which exists in Sales Table]";
                        if (MessageBox.Show(err + "\nContinue to Save?", "Duplicate Entry!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        {
                            j = 3;
                        }
                    }
                    else
                    {
                        MessageBox.Show(ex.Message.ToString());
                    }
                }

                // Each attempt either commits and leaves the loop, or rolls back before the next
                // try.
                if (allOk)
                    {
                        myTrans.Commit();
                        MessageBox.Show("OK.." + "[" + noEntries.ToString()+ " Entrie[s]", "[Daily Collections!]");
                        // The buttons turn off so the same sheet is not saved twice;
                        // btnClear_Click turns them back on.
                        btnAdd.Enabled = false;
                        btnEdit.Enabled = false;
                        btnRemove.Enabled = false;
                        btnSearchEntryNo.Tag = "0";
                        break;
                    }
                    else
                    {
                        myTrans.Rollback();
                    }
                }

            }
            catch (Exception)
            {
                 
            }
        }

        /// <summary>
        /// Loads the batch with the typed entry number. It fills the route, employee and date,
        /// records the batch srcId in btnSearchEntryNo.Tag, and shows the saved lines together with
        /// every account not yet in the batch.
        /// </summary>
        private void btnSearchEntryNo_Click(object sender, EventArgs e)
        {
            mainPgbar.Visible = true;
            mainPgbar.Maximum = 200;
            mainPgbar.Value = 5;
            string s = "0";
            string s2 = "";
            SqlDataReader rs = null;
            SqlDataAdapter da = new SqlDataAdapter();
            DataSet ds = new DataSet();
            DataGridViewRow row = null;

            TextInfo myTI = new CultureInfo("en-us", false).TextInfo;

            try
            {
                // Left joins keep the batch even if its route or employee row is missing, and "NA"
                // remarks come back as empty text.
                string ss = "select srcId,convert(varchar,fdate,103) 'date',r.froute,e.employee,"
                 + "case when cm.remarks='NA' THEN '' ELSE cm.remarks END 'remarks' "
                 + "from finDailyCollectionMaster cm left join routes r on cm.routeId=r.routeId "
                    + "left join employees e on cm.empId=e.employeeId "
                + "where cm.entryNo=@pEntryNo";

                cmdT.CommandText = ss;
                cmdT.Parameters.Clear();
                cmdT.Parameters.AddWithValue("@pEntryNo", txtEntryNo.Text.Trim());
                rs = cmdT.ExecuteReader();
                // Only the first matching master row is read; with no match, s stays "0".
                if (rs.Read())
                {
                    cmbRoute.Text = rs["froute"].ToString();
                    cmbEmployee.Text = rs["employee"].ToString();
                    dtpDate.Text = rs["date"].ToString();

                    s = rs["srcId"].ToString();

                }
                // The reader is closed before cmdT runs again, since a command cannot run on a
                // connection that has an open reader unless MARS is enabled.
                rs.Close();
                cmdT.Parameters.Clear();


                // Saving rewrites the batch with this srcId, and removal deletes it.
                btnSearchEntryNo.Tag = s;

                if (!s.Equals("0"))
                {

                    // The first two branches are the saved non-MF and MF lines with their bill and
                    // amount; MF lines match a member through subRefId = slNo. The last two
                    // branches add each account whose "srcId:MN" key is not yet in the batch, with
                    // amount 0.00. Pledge 57 member 3 has the key "57:3", and non-MF pledges
                    // always use ":1".
                    ss = "select 0 'S#',case when sb.typeId=11 then 'MF' when sb.typeId=12 then 'PL' end 'Type',pm.entryNo 'Ref#',1 'MN', "+
                   "cm.ucrNo+','+cm.fname+','+cm.adress 'Customer',sb.billNo 'Bill#',sb.amount 'Amount',0.00 'Total',pm.typeId,pm.srcId 'mainId' "+
                   "from finDailyCollectionSub sb join pledgeMaster pm on sb.mainRefId=pm.srcId join customerMaster cm on pm.custId=cm.custId where sb.typeId<>11 and sb.srcId="+s+" "+
                  " UNION "+
                  " select 0 'S#','MF' 'Type',pm.entryNo 'Ref#',cg.slNo 'MN', "+
                   "cm.ucrNo+','+cm.fname+','+cm.adress 'Customer',sb.billNo 'Bill#',sb.amount 'Amount',0.00 'Total',pm.typeId,pm.srcId 'mainId' "+
                   "from finDailyCollectionSub sb join pledgeMaster pm on sb.mainRefId=pm.srcId " + 
                       " join customerGroup cg on pm.custId=cg.custId and sb.subRefId=cg.slNo "+
                       " join customerMaster cm on cg.subCustId=cm.custId where sb.typeId=11 and sb.srcId="+s+" "+
                  " UNION "+
                  " select 0 'S#',case when pm.typeId=11 then 'MF' when pm.typeId=12 then 'PL' end 'Type',pm.entryNo 'Ref#', 1 'MN', "+
                   "cm.ucrNo+','+cm.fname+','+cm.adress 'Customer','' 'Bill#',0.00 'Amount', 0.00 'Total',pm.typeId,pm.srcId 'mainId' "+
                   "from pledgeMaster pm join customerMaster cm on pm.custId=cm.custId where pm.typeId<>11 and convert(varchar,pm.srcId)+':1' not in" + 
                    "(select convert(varchar,mainRefId)+':'+convert(varchar,subRefId) from finDailyCollectionSub where srcId="+s+") UNION "+
                 " select 0 'S#','MF' 'Type',pm.entryNo 'Ref#',cg.slNo 'MN', "+
                   "cm.ucrNo+','+cm.fname+','+cm.adress 'Customer','' 'Bill#',0.00 'Amount',0.00 'Total',pm.typeId,pm.srcId 'mainId' "+
                   "from pledgeMaster pm join customerGroup cg on pm.custId=cg.custId "+
                       " join customerMaster cm on cg.subCustId=cm.custId where pm.typeId=11 " + 
                        " and convert(varchar,pm.srcId)+':'+convert(varchar,cg.slNo) not in" + 
                        "(select convert(varchar,mainRefId)+':'+convert(varchar,subRefId) from finDailyCollectionSub where srcId=" + s + ")";

                    cmdT.CommandText = ss;
                    da.SelectCommand = cmdT;
                    da.Fill(ds);
                   

                    dropPendingRow();
                    g1.DataSource = ds.Tables[0];
                    mainPgbar.Value = 190;
                    g1.Columns[sl].Width = g1.Width * 6 / 100;
                    g1.Columns[tp].Width = g1.Width * 5 / 100;
                    g1.Columns[en].Width = g1.Width * 10 / 100;
                    g1.Columns[mn].Width = g1.Width * 5 / 100;
                    g1.Columns[cu].Width = g1.Width * 41 / 100;
                    g1.Columns[bn].Width = g1.Width * 8 / 100;
                    g1.Columns[am].Width = g1.Width * 8 / 100;
                    g1.Columns[tt].Width = g1.Width * 10 / 100;

                    g1.Columns[sl].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    g1.Columns[tp].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    g1.Columns[mn].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    g1.Columns[bn].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    g1.Columns[am].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    g1.Columns[tt].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    for (int i = 0; i < g1.RowCount-1; i++)
                    {
                        row = g1.Rows[i];
                        row.Cells[sl].Value = (i + 1).ToString();
                        s2 = myTI.ToTitleCase(myTI.ToLower(row.Cells[cu].Value.ToString()));
                        row.Cells[cu].Value  = s2;
                    }

                    for (int i = 0; i < g1.ColumnCount; i++)
                    {
                        g12.Columns[i].Width = g1.Columns[i].Width;
                    }
                    // A loaded batch can only be edited or removed, not added again.
                    btnAdd.Enabled = false;
                    btnEdit.Enabled = true;
                    btnRemove.Enabled = true;

                    findTotals();

                    g1.Columns[tph].Visible = false;
                    g1.Columns[mrh].Visible = false;

                    // Search and the entry number are locked so the sheet stays tied to the loaded
                    // srcId until Clear.
                    btnSearch.Enabled = false;
                    txtEntryNo.Enabled = false;
                }
                else
                {
                    MessageBox.Show("No Daily Collection Entries Found..", "[Incorrect Ref# No]", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                mainPgbar.Visible = false;
            }
            catch (Exception)
            {
                
            }
        }

        /// <summary>
        /// Totals are recomputed whenever g12 is clicked.
        /// </summary>
        private void g12_Click(object sender, EventArgs e)
        {
            findTotals();
        }

        /// <summary>
        /// Returns the form to a new-batch state: it takes the next entry number for the login
        /// location, empties g1 and resets the Tag to "0".
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            try
            {
                txtEntryNo.Text = DbModule.getEntryNo("dcRefNo", DbModule.loginLocationId);
                mainPgbar.Value = 75;
                dropPendingRow();
                g1.DataSource = null;
                btnSearch.Enabled = true;
                btnSearchEntryNo.Enabled = true;
                btnAdd.Enabled = true;
                btnEdit.Enabled = false;
                btnRemove.Enabled = false;
                btnSearchEntryNo.Tag = "0";
                txtEntryNo.Enabled = true;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Deletes the loaded batch after two confirmations, unless any of its lines are marked
        /// closed.
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            mainPgbar.Visible = true;
            mainPgbar.Maximum = 200;
            mainPgbar.Value = 25;
            string s = "";
            string s2 = "0";

            if (MessageBox.Show("Continue with Removal, Are You Sure?", "[Daily Collection Details]", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                if (MessageBox.Show("Continue with Removal, Are You Absolutely Sure?", "[Daily Collection Details]", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    try
                    {
                        // The script deletes the lines and then the master row only when no line
                        // has closed = 'Y', and it returns that count either way.
                        s = "declare @pSrcId int;set @pSrcId=" + btnSearchEntryNo.Tag.ToString() + ";"
                        + "declare @pEntries smallint;set @pEntries=(select count(*) from finDailyCollectionSub where srcId=@pSrcId and closed='Y');if @pEntries is null set @pEntries=0; if @pEntries=0 begin delete from finDailyCollectionSub where srcId=@pSrcId;" 
                      + "  delete from finDailyCollectionMaster where srcId=@pSrcId; end select @pEntries";

                        cmdT.CommandText = s;
                        s2 = cmdT.ExecuteScalar().ToString();
                        mainPgbar.Value = 195;

                        // "0" means the deletion ran, so the form is reset through btnClear_Click.
                        if (s2.Equals("0"))
                        {
                            MessageBox.Show("OK, " + txtEntryNo.Text + " Removed Successfully..", "[Daily Collection Details]", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            btnClear_Click(sender, e);
                        }
                        else
                        {
                            // Otherwise the count of closed lines is reported and nothing is
                            // deleted.
                            s = s2 + " under this Reference No, Settled/Credited to Regular Receipt.\nSuch Receipts must be Deleted before this Removal. See Daily Collection Reports for Credited Receipt Nos.";
                            MessageBox.Show(s + "\n\n[REMOVAL FAILED..]", "[Daily Collection Details]", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }

            // The bar is hidden whether or not the removal was confirmed.
            mainPgbar.Visible = false;

            
        }
    }
}
