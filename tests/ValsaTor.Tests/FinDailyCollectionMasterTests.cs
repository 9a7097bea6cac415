/*
 * UI tests for the Daily collection form, driven as a user would and checked against messages and
 * database rows. The constructor builds a fresh database with a daily scheme, a three-member
 * group, one customer and one agent. It then opens the Micro / personal loans form to create a
 * group loan, which the tests find as MF1, and a personal loan PL1. Each test opens Daily
 * collection either on tab 0, a route's sheet built by Sheet and Enter, or on tab 1, per-loan
 * instalment collection built by Collection and Pay. It presses the form's buttons and checks
 * Ui.Messages and the rows Query returns. The helpers depend on the order Open, search, then
 * Enter, because Row can only find rows once a search has filled g1.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ValsaTor.Tests
{
    /// <summary>
    /// xUnit makes a new instance for each test, so every Fact and each Theory case starts from the
    /// same database the constructor builds.
    /// </summary>
    public class FinDailyCollectionMasterTests
    {
        /// <summary>
        /// Builds the shared starting data: the scheme, the customers and group links, an employee
        /// and the two loans, all under location 1.
        /// </summary>
        public FinDailyCollectionMasterTests()
        {
            Ui.FreshDatabase("collection-findailycollectionmaster");
            // The counters read back later (dcRefNo, loanRePayNo) are looked up with locationId=1,
            // matching this login location.
            DbModule.loginLocationId = "1";
            CModule.systemDate = DateTime.Now;
            // A group of three members (its scheme: premium 12 an instalment, service charge 50), a
            // customer, and a collection agent.
            Vouchers.Proc("add_edit_microSchemes", "@pSchemeId", 0, "@pScheme", "DAILY 1000", "@pAmount", 1000, "@pMembers", 3, "@pDwm", "D",
                "@pInstallments", 100, "@pPremium", 12, "@pInterest", 0, "@pCc", 0, "@pSvc", 50).ExecuteNonQuery();
            // Each entry is ucrNo:name:gc. Only G1 has gc Y, marking it as the group, and M1–M3
            // become its members below.
            foreach (string c in new[] { "G1:GROUP ONE:Y", "M1:ANU:N", "M2:BINDU:N", "M3:CHITRA:N", "C1:DEVAN:N" })
            {
                // The three parts bind by position to @p0, @p1 and @p2 in the insert.
                string[] s = c.Split(':');
                Books.Scalar("insert into customerMaster (ucrNo, fname, adress, dob, regDate, statusId, gc, lmyUserId, lmyDateId) values (@p0, @p1, 'KOCHI', '1990-01-01', '2024-01-01', 1, @p2, 1, 0)", s[0], s[1], s[2]);
            }
            for (int i = 1; i <= 3; i++)
            {
                // Links member Mi to G1 with slNo i. The collection grid's first column and
                // pledgePaymentSub.slNo show these numbers (1, 2, 3).
                Books.Scalar("insert into customerGroup (custId, subCustId, slNo) select g.custId, m.custId, @p1 from customerMaster g, customerMaster m where g.ucrNo='G1' and m.ucrNo=@p0", "M" + i, i);
            }
            // The employee name RAVI is what Sheet picks in cmbEmployee.
            Books.Scalar("insert into employees (employeeNo, employee, statusId) values ('EMP001', 'RAVI', 3)");
            // As Program sets it: the financial year that holds today.
            CModule.beginFinYear = new DateTime(DateTime.Today.Month >= 4 ? DateTime.Today.Year : DateTime.Today.Year - 1, 4, 1);
            // The loans made on MoneyLending's micro / personal page as MainForm opens it: the
            // group's under the next number (its charge left to collect), the personal loan as PL1.
            Ui.Run(() =>
            {
                MainForm main;
                // Micro and personal loans are created through the loan form itself, so their
                // pledgeMaster rows are whatever that form writes.
                Form f = Ui.OpenFromMenu(out main, "Micro / personal loans");
                C<ComboBox>(f, "cmbUcrNo2").Text = "G1";
                C<ComboBox>(f, "cmbScheme2").Text = "DAILY 1000";
                // Left unchecked, the group loan's service charge of 50 stays due. The collection
                // test then sees it offered in txtSvcCharges2 and marked collected (svcCollected
                // Y) after saving.
                C<CheckBox>(f, "chkCollectSvcNow2").Checked = false;
                C<Button>(f, "btnAdd2").PerformClick();
                // The personal loan is made on the form's third page, with its own set of controls
                // suffixed 3.
                C<TabControl>(f, "tabControl2").SelectedTab = (TabPage)C<Control>(f, "tabPage3");
                C<ComboBox>(f, "cmbUcrNo3").Text = "C1";
                // With auto numbering off, the typed PL1 is used as the loan's number.
                C<CheckBox>(f, "chkAuto3").Checked = false;
                C<TextBox>(f, "txtEntryNo3").Text = "PL1";
                // This advance of 500 is what LoanIsLookedUpUnderTheTypeChosen expects back as
                // "500.00".
                C<TextBox>(f, "txtAdvance3").Text = "500";
                C<Button>(f, "btnAdd3").PerformClick();
            });
            // Clearing here lets each test's Contains and Last checks see only the messages its
            // own steps raise.
            Ui.Messages.Clear();
        }

        static string[] Query(string sql, params object[] args)
        {
            DbCommand cmd = DbModule.con.CreateCommand();
            cmd.CommandText = sql;
            for (int i = 0; i < args.Length; i++)
            {
                DbParameter p = cmd.CreateParameter(); p.ParameterName = "@p" + i; p.Value = args[i]; cmd.Parameters.Add(p);
            }
            using (DbDataReader r = cmd.ExecuteReader())
            {
                // The reader is read to the end inside the using, so the array is complete before
                // the reader is disposed.
                return r.Cast<IDataRecord>().Select(x => string.Join("|", Enumerable.Range(0, x.FieldCount).Select(c => Convert.ToString(x[c])))).ToArray();
            }
        }

        /// <summary>
        /// Shorthand for finding a named control of type T on a form.
        /// </summary>
        static T C<T>(Form f, string name) where T : Control
        {
            return Ui.Find<T>(f, name);
        }

        /// <summary>
        /// Opens Daily collection from the main menu and selects a tab: 0 is the route sheet, 1 is
        /// per-loan collection.
        /// </summary>
        static Form Open(int tab)
        {
            MainForm main;
            Form f = Ui.OpenFromMenu(out main, "Daily collection");
            C<TabControl>(f, "tabControl1").SelectedIndex = tab;
            // Pumps pending window messages so the tab change's handling runs before the caller
            // starts typing into that page.
            Application.DoEvents();
            return f;
        }

        // The sheet row of a loan's member: its index in g1.
        static int Row(Form f, string loanNo, int member)
        {
            // Scans rows 0 to RowCount - 2, skipping the grid's new-row line. It matches loan
            // number in cell 2 and member number in cell 3, so Row(f, "MF1", 2) returns the row
            // holding "MF1" and "2". First throws if no row matches.
            DataGridView g1 = C<DataGridView>(f, "g1");
            return Enumerable.Range(0, g1.RowCount - 1).First(i => g1.Rows[i].Cells[2].Value.ToString() == loanNo && g1.Rows[i].Cells[3].Value.ToString() == member.ToString());
        }

        // A route's sheet for today, with an amount and bill number on some of its accounts.
        static Form Sheet(string amounts, bool auto = true, string refNo = "")
        {
            // Sheet needs route, agent and numbering set before the search, and the search must
            // fill g1 before Enter can locate rows.
            Form f = Open(0);
            C<ComboBox>(f, "cmbRoute").Text = "ROUTE 1";
            C<ComboBox>(f, "cmbEmployee").Text = "RAVI";
            C<CheckBox>(f, "chkAuto").Checked = auto;
            // With auto numbering off, the typed refNo becomes the sheet's number, as
            // TypedNumberIsKeptAndTheCounterStays checks with X77.
            if (!auto) C<TextBox>(f, "txtEntryNo").Text = refNo;
            C<Button>(f, "btnSearch").PerformClick();
            Enter(f, amounts);
            return f;
        }

        // "loan:member:amount:bill,..." typed into the sheet, then the total strip clicked.
        static void Enter(Form f, string amounts)
        {
            DataGridView g1 = C<DataGridView>(f, "g1");
            // "MF1:2:150:B7" puts 150 into cell 6 (amount) and B7 into cell 5 (bill number) of
            // MF1's member-2 row.
            foreach (string a in amounts.Split(','))
            {
                string[] s = a.Split(':');
                DataGridViewRow r = g1.Rows[Row(f, s[0], int.Parse(s[1]))];
                r.Cells[6].Value = s[2];
                r.Cells[5].Value = s[3];
            }
            // Clicking the g12 strip recomputes the sheet total into its column 6 header, e.g. 150
            // + 40.5 shown as "190.50".
            CustomerRegistrationTests.Raise(C<DataGridView>(f, "g12"), "OnClick", EventArgs.Empty);
        }

        [Fact]
        public void NewSheetListsEveryLoanAccountAndSavesTheAmountsUnderTheNextNumber()
        {
            Ui.Run(() =>
            {
                Form f = Sheet("MF1:2:150:B7,PL1:1:40.5:B8");
                DataGridView g1 = C<DataGridView>(f, "g1");
                // One row a member of the group loan and one for the personal loan.
                Assert.Equal(4, g1.RowCount - 1);
                Assert.Equal("MF|M2,Bindu,Kochi", g1.Rows[Row(f, "MF1", 2)].Cells[1].Value + "|" + g1.Rows[Row(f, "MF1", 2)].Cells[4].Value);
                Assert.Equal("PL", g1.Rows[Row(f, "PL1", 1)].Cells[1].Value);
                Assert.Equal("190.50", C<DataGridView>(f, "g12").Columns[6].HeaderText);
                // DC1 is offered because no sheet has been saved yet in this fresh database.
                Assert.Equal("DC1", C<TextBox>(f, "txtEntryNo").Text);
                C<Button>(f, "btnAdd").PerformClick();
                // The count of 2 reflects the two lines given amounts; the other two accounts are
                // not saved.
                Assert.Contains("[Daily Collections!]|OK..[2 Entrie[s]", Ui.Messages);
                Assert.False(C<Button>(f, "btnAdd").Enabled);
            });
            string today = DateTime.Today.ToString("yyyy-MM-dd");
            Assert.Equal(new[] { "DC1|" + today + "|ROUTE 1|RAVI|NA" }, Query("select m.entryNo, strftime('%Y-%m-%d', m.fdate), r.froute, e.employee, m.remarks from finDailyCollectionMaster m "
                + "join routes r on r.routeId=m.routeId join employees e on e.employeeId=m.empId"));
            // One sub row per typed line, keyed to its loan (mainRefId) and member (subRefId),
            // with closed N on a new save.
            Assert.Equal(new[] { "11|MF1|2|B7|150.00|N", "12|PL1|1|B8|40.50|N" }, Query("select s.typeId, p.entryNo, s.subRefId, s.billNo, s.amount, s.closed from finDailyCollectionSub s "
                + "join pledgeMaster p on p.srcId=s.mainRefId order by p.entryNo"));
            // Saving with auto numbering moves the location's dcRefNo counter up to the number
            // used.
            Assert.Equal("DC1", Vouchers.Scalar("select entryValue from locations where fentry='dcRefNo' and locationId=1"));
        }

        [Fact]
        public void TypedNumberIsKeptAndTheCounterStays()
        {
            Ui.Run(() =>
            {
                Form f = Sheet("MF1:1:12:B1", false, "X77");
                C<Button>(f, "btnAdd").PerformClick();
            });
            Assert.Equal(new[] { "X77" }, Query("select entryNo from finDailyCollectionMaster"));
            // A typed number leaves the counter untouched, so it stays at DC0.
            Assert.Equal("DC0", Vouchers.Scalar("select entryValue from locations where fentry='dcRefNo' and locationId=1"));
        }

        [Fact]
        public void SavedSheetIsFoundEditedAndRemoved()
        {
            Ui.Run(() =>
            {
                Form f = Sheet("MF1:1:100:B1,MF1:3:60:B2");
                // Return on the last account moves into the new-row line.
                C<DataGridView>(f, "g1").CurrentCell = C<DataGridView>(f, "g1").Rows[4].Cells[5];
                C<Button>(f, "btnAdd").PerformClick();
                // After DC1 is saved, clearing offers the next number, DC2.
                C<Button>(f, "btnClear").PerformClick();
                Assert.Equal("DC2", C<TextBox>(f, "txtEntryNo").Text);
                C<TextBox>(f, "txtEntryNo").Text = "DC1";
                // Loading DC1 refills every account: saved lines with their amounts, the rest at
                // 0.00.
                C<Button>(f, "btnSearchEntryNo").PerformClick();
                DataGridView g1 = C<DataGridView>(f, "g1");
                // The saved lines with their amounts, every other account at 0.
                Assert.Equal(4, g1.RowCount - 1);
                Assert.Equal("100.00|B1", g1.Rows[Row(f, "MF1", 1)].Cells[6].Value + "|" + g1.Rows[Row(f, "MF1", 1)].Cells[5].Value);
                Assert.Equal("0.00", g1.Rows[Row(f, "PL1", 1)].Cells[6].Value.ToString());
                Assert.Equal("ROUTE 1|RAVI", C<ComboBox>(f, "cmbRoute").Text + "|" + C<ComboBox>(f, "cmbEmployee").Text);
                Assert.True(C<Button>(f, "btnEdit").Enabled && C<Button>(f, "btnRemove").Enabled && !C<Button>(f, "btnAdd").Enabled);
                // Loaded total is 100 + 60 = 160.00.
                Assert.Equal("160.00", C<DataGridView>(f, "g12").Columns[6].HeaderText);
                // Member 3's amount taken off, the personal loan's put on.
                Enter(f, "MF1:3:0:B2,PL1:1:25:B9");
                // Saving the edit drops member 3's line now at 0 and adds the personal loan's
                // line.
                C<Button>(f, "btnEdit").PerformClick();
                Assert.Equal(new[] { "MF1|1|100.00", "PL1|1|25.00" }, Query("select p.entryNo, s.subRefId, s.amount from finDailyCollectionSub s join pledgeMaster p on p.srcId=s.mainRefId order by p.entryNo"));
                C<Button>(f, "btnSearchEntryNo").PerformClick();
                // Remove deletes the master row and every one of its sub rows, which the count of
                // 0|0 below confirms.
                C<Button>(f, "btnRemove").PerformClick();
                Assert.Contains("[Daily Collection Details]|OK, DC1 Removed Successfully..", Ui.Messages);
            });
            Assert.Equal("0|0", Vouchers.Scalar("select (select count(*) from finDailyCollectionMaster) || '|' || (select count(*) from finDailyCollectionSub)"));
        }

        [Fact]
        public void SheetWithASettledLineIsNotRemoved()
        {
            Ui.Run(() =>
            {
                Form f = Sheet("MF1:1:100:B1,PL1:1:20:B2");
                C<Button>(f, "btnAdd").PerformClick();
                // Marks one line as settled directly in the table, the state the remove step
                // checks for.
                Books.Scalar("update finDailyCollectionSub set closed='Y' where billNo='B2'");
                C<Button>(f, "btnClear").PerformClick();
                C<TextBox>(f, "txtEntryNo").Text = "DC1";
                C<Button>(f, "btnSearchEntryNo").PerformClick();
                C<Button>(f, "btnRemove").PerformClick();
                Assert.StartsWith("[Daily Collection Details]|1 under this Reference No, Settled/Credited to Regular Receipt.", Ui.Messages.Last());
            });
            // The refused remove leaves the master and both sub rows in place.
            Assert.Equal("1|2", Vouchers.Scalar("select (select count(*) from finDailyCollectionMaster) || '|' || (select count(*) from finDailyCollectionSub)"));
        }

        // A member's payment typed as the cashier does: the row chosen, the amount typed and left.
        static void Pay(Form f, int row, string amount)
        {
            // The row index is zero-based: Pay(f, 1, "0") sets M2's payment and Pay(f, 2, "20")
            // sets M3's. The KeyUp and Leave events fire the handlers that recompute totals from
            // the typed amount.
            Vouchers.Click(C<DataGridView>(f, "g21"), row, 2);
            TextBox t = C<TextBox>(f, "txtPayment2");
            t.Text = amount;
            CustomerRegistrationTests.Raise(t, "OnKeyUp", new KeyEventArgs(Keys.D0));
            CustomerRegistrationTests.Raise(t, "OnLeave", EventArgs.Empty);
        }

        /// <summary>
        /// Type 0 looks the loan up as a group loan and type 1 as a personal loan. The search fills
        /// the page from the loan found.
        /// </summary>
        static Form Collection(string loanNo, int type = 0)
        {
            Form f = Open(1);
            C<ComboBox>(f, "cmbType").SelectedIndex = type;
            C<TextBox>(f, "txtLoanNo2").Text = loanNo;
            C<Button>(f, "btnLoanNoSearch2").PerformClick();
            return f;
        }

        [Fact]
        public void InstalmentCollectionSavesEachMembersPaymentAndIsEditedFromItsHistory()
        {
            Ui.Run(() =>
            {
                Form f = Collection("MF1");
                DataGridView g21 = C<DataGridView>(f, "g21");
                // Each member owes the first instalment, offered as the payment.
                Assert.Equal("1", C<TextBox>(f, "txtCurrInstalment").Text);
                // Column 1 is dropped before comparing. The last row is the grid's empty new-row
                // line.
                Assert.Equal(new[] { "1|M1|12.00|0.00|1|12.00|ANU", "2|M2|12.00|0.00|1|12.00|BINDU", "3|M3|12.00|0.00|1|12.00|CHITRA", "||||||" },
                    Books.Rows(g21, 8).Take(4).Select(r => string.Join("|", r.Split('|').Where((v, i) => i != 1))).ToArray());
                Assert.Equal("50.00", C<TextBox>(f, "txtSvcCharges2").Text);
                Pay(f, 1, "0");
                Pay(f, 2, "20");
                C<TextBox>(f, "txtInterestPaid2").Text = "5.40";
                CustomerRegistrationTests.Raise(C<TextBox>(f, "txtInterestPaid2"), "OnLeave", EventArgs.Empty);
                // Principal paid is 12 (M1, kept as offered) + 0 (M2) + 20 (M3) = 32.
                Assert.Equal("32.00", C<TextBox>(f, "txtPrincipalPaid2").Text);
                // 32 + 50 service charge + 5.40 interest, rounded down.
                Assert.Equal("87.00", C<Label>(f, "lblNetTotal2").Text);
                Assert.Equal("R1", C<TextBox>(f, "txtEntryNo2").Text);
                C<Button>(f, "btnAdd2").PerformClick();
                Assert.Contains("|OK..", Ui.Messages);
                // Principal due is 3 × 12 = 36. The rounded column records the -0.4 dropped from
                // 87.40.
                Assert.Equal(new[] { "R1|36|32|5.4|50|-0.4|Being Repaid" }, Query("select p.entryNo, p.principalDue, p.principalPaid, p.interestPaid, p.svcCharges, round(p.rounded, 2), p.fstatus "
                    + "from pledgePayment p join pledgeMaster m on m.srcId=p.loanSrcId where m.entryNo='MF1'"));
                // The member who paid nothing has no line.
                Assert.Equal(new[] { "1|M1|12|12", "3|M3|12|20" }, Query("select s.slNo, c.ucrNo, s.principalDue, s.principalPaid from pledgePaymentSub s join customerMaster c on c.custId=s.custId order by s.slNo"));
                // Each component is credited to its own account against debit account 1, in slNo
                // order.
                Assert.Equal(new[] { "DAILY LOAN|32", "INTEREST RECEIVED|5.4", "LOAN SERVICE CHARGES|50" }, Query("select a.account, j.amount from journal j join sources s on s.srcId=j.srcId "
                    + "join accounts a on a.accId=j.creditAccId where s.entryNo='Repymt#:R1' and j.debitAccId=1 order by j.slNo"));
                Assert.Equal("Y", Vouchers.Scalar("select svcCollected from pledgeMaster where entryNo='MF1'"));
                // The repayment counter at location 1 now stands at R1, the number just used.
                Assert.Equal("R1", Vouchers.Scalar("select entryValue from locations where fentry='loanRePayNo' and locationId=1"));

                // The history's last collection chosen: its lines come back, and it is edited.
                C<TabControl>(f, "tabControl1").SelectedIndex = 2;
                DataGridView g31 = C<DataGridView>(f, "g31");
                Assert.Equal(1, g31.RowCount - 1);
                Vouchers.Click(g31, 0, 1);
                // The chosen collection's header totals: 24.00 matches two lines' dues of 12 + 12,
                // and 32.00 their payments of 12 + 20.
                Assert.Equal(new[] { "24.00", "32.00" }, new[] { C<DataGridView>(f, "g34").Columns[3].HeaderText, C<DataGridView>(f, "g34").Columns[4].HeaderText });
                C<TabControl>(f, "tabControl1").SelectedIndex = 1;
                Assert.True(C<Button>(f, "btnEdit2").Enabled);
                Assert.Equal("R1|5.40", C<TextBox>(f, "txtEntryNo2").Text + "|" + C<TextBox>(f, "txtInterestPaid2").Text);
                // Only the two saved lines come back. M2, who paid nothing, has no line to load.
                Assert.Equal(new[] { "1|M1|12.00|12.00|12.00|ANU", "3|M3|12.00|20.00|20.00|CHITRA" },
                    Books.Rows(g21, 8).Take(2).Select(r => { string[] v = r.Split('|'); return string.Join("|", v[0], v[2], v[3], v[4], v[6], v[7]); }).ToArray());
                // Row 1 here is the second loaded line, M3, changed from 20 to 15, so the total
                // becomes 12 + 15 = 27.
                Pay(f, 1, "15");
                C<Button>(f, "btnEdit2").PerformClick();
            });
            Assert.Equal(new[] { "R1|27" }, Query("select entryNo, principalPaid from pledgePayment"));
            Assert.Equal(new[] { "1|12", "2|15" }, Query("select slNo, principalPaid from pledgePaymentSub order by slNo"));
            Assert.Equal(new[] { "DAILY LOAN|27", "INTEREST RECEIVED|5.4", "LOAN SERVICE CHARGES|50" }, Query("select a.account, j.amount from journal j join sources s on s.srcId=j.srcId "
                + "join accounts a on a.accId=j.creditAccId where s.entryNo='Repymt#:R1' order by j.slNo"));
            // The edit rewrites the same source's journal rather than adding a second repayment
            // source.
            Assert.Equal("1", Vouchers.Scalar("select count(*) from sources where entryNo like 'Repymt#:%'"));
        }

        // A personal loan's one customer is its one member: the instalment is collected from the
        // customer, journalled and listed in the history.
        [Fact]
        public void PersonalLoanIsCollectedFromItsCustomer()
        {
            Ui.Run(() =>
            {
                Form f = Collection("PL1", 1);
                // The personal loan's single customer is shown as the loan's customer details.
                Assert.StartsWith("[C1], DEVAN", C<Label>(f, "lblCustDetails2").Text);
                // The personal scheme's premium, 440 a week, for the first instalment.
                Assert.Equal(new[] { "1|C1|440.00|0.00|1|440.00|DEVAN", "||||||" },
                    Books.Rows(C<DataGridView>(f, "g21"), 8).Take(2).Select(r => string.Join("|", r.Split('|').Where((v, i) => i != 1))).ToArray());
                Assert.Equal("440.00", C<Label>(f, "lblNetTotal2").Text);
                C<Button>(f, "btnAdd2").PerformClick();
                C<TabControl>(f, "tabControl1").SelectedIndex = 2;
                // Keeps history columns 1 and 4: the number with the date in dd/MM/yy form, and
                // the amount.
                Assert.Equal("R1-" + DateTime.Today.ToString("dd'/'MM'/'yy") + "|440.00", string.Join("|", Books.Rows(C<DataGridView>(f, "g31"), 5).Single().Split('|').Where((v, i) => i == 1 || i == 4)));
            });
            Assert.Equal(new[] { "R1|440|440|Being Repaid" }, Query("select p.entryNo, p.principalDue, p.principalPaid, p.fstatus from pledgePayment p join pledgeMaster m on m.srcId=p.loanSrcId where m.entryNo='PL1'"));
            Assert.Equal(new[] { "1|C1|440|440" }, Query("select s.slNo, c.ucrNo, s.principalDue, s.principalPaid from pledgePaymentSub s join customerMaster c on c.custId=s.custId"));
            // The repayment's one journal line debits CASH and credits DAILY LOAN.
            Assert.Equal(new[] { "CASH|DAILY LOAN|440" }, Query("select d.account, a.account, j.amount from journal j join sources s on s.srcId=j.srcId join accounts d on d.accId=j.debitAccId "
                + "join accounts a on a.accId=j.creditAccId where s.entryNo='Repymt#:R1'"));
        }

        /// <summary>
        /// PL1 is a personal loan, so it is found only when type 1 is chosen.
        /// </summary>
        [Theory]
        [InlineData(0, false)]
        [InlineData(1, true)]
        public void LoanIsLookedUpUnderTheTypeChosen(int type, bool found)
        {
            Ui.Run(() =>
            {
                Form f = Collection("PL1", type);
                // When PL1 is found, the advance set in the constructor shows as 500.00 with
                // status Active. When it is not found, the advance shows 0.00 and the status is
                // blank.
                Assert.Equal(found ? "500.00|Active" : "0.00|", C<TextBox>(f, "txtAdvance2").Text + "|" + C<Label>(f, "lblStatus2").Text);
                Assert.Equal(!found, Ui.Messages.Contains("[Invalid Reference No]|Type a Valid Ref No & Try again.."));
            });
        }

        [Fact]
        public void SchemeSettingsOpenAndBothPagesClear()
        {
            List<string> shown = new List<string>();
            Ui.Run(() =>
            {
                for (int i = 0; i < 2; i++)
                {
                    // One handler per link click, queued for InterestSchemes. Each records the
                    // dialog's Tag and selected tab, then closes the dialog so the click returns.
                    Ui.OnShown.Add(new KeyValuePair<Type, Action<Form>>(typeof(InterestSchemes), d =>
                    {
                        shown.Add(d.Tag + ":" + Ui.Find<TabControl>(d, "tabControl1").SelectedTab.Name);
                        d.Close();
                    }));
                }
                Form f = Collection("MF1");
                foreach (string link in new[] { "linkLabel1", "linkLabel2" })
                {
                    LinkLabel l = C<LinkLabel>(f, link);
                    // Raising OnLinkClicked directly opens the scheme settings dialog the same way
                    // a user click does.
                    CustomerRegistrationTests.Raise(l, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(l.Links[0]));
                }
                // Clears the collection page. The loan box and grid empty, the total resets to
                // 0.00, and R1 is still offered since nothing was saved.
                C<Button>(f, "button5").PerformClick();
                Assert.Equal("||0.00|R1", C<TextBox>(f, "txtLoanNo2").Text + "|" + C<DataGridView>(f, "g21").Rows[0].Cells[0].Value + "|"
                    + C<Label>(f, "lblNetTotal2").Text + "|" + C<TextBox>(f, "txtEntryNo2").Text);
                C<TabControl>(f, "tabControl1").SelectedIndex = 0;
                C<Button>(f, "btnSearch").PerformClick();
                C<Button>(f, "btnClear").PerformClick();
                // Clearing the sheet tab unbinds g1 and reenables search and add.
                Assert.Null(C<DataGridView>(f, "g1").DataSource);
                Assert.True(C<Button>(f, "btnSearchEntryNo").Enabled && C<Button>(f, "btnAdd").Enabled);
                Assert.Equal("DC1", C<TextBox>(f, "txtEntryNo").Text);
            });
            // linkLabel1 opens the dialog on its gold page and linkLabel2 on its mcfin page, in
            // the order clicked.
            Assert.Equal(new[] { "gold:tabPage1", "mcfin:tabPage3" }, shown);
        }
    }
}
