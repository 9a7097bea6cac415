/*
 * Drives the loan repayment page end to end against a fresh database: gold-loan part payments,
 * full releases, the save's refusals, the net-total rounding, the printed slip, the repledge
 * dialog, clearing, and group collections on the second tab. Each test builds its loans directly
 * through the stored procedures (GoldLoan) or through the gold page (Lend), opens the page from
 * the menu, types into boxes and raises their Leave, KeyPress and CellClick handlers by
 * reflection, and then checks both the controls and the saved rows. The helpers share one
 * connection, DbModule.con, and the static CModule dates, so any helper that changes those dates
 * puts them back before it returns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ValsaTor.Tests
{
    public class MoneyRedemptionTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts on an empty database
        /// with C1 as its only customer. That is why the first repayment is always numbered R1 and
        /// why count(*) on pledgePayment starts at 0.
        /// </summary>
        public MoneyRedemptionTests()
        {
            Ui.FreshDatabase("redemption-moneyredemption");
            DbModule.loginLocationId = "1";
            CModule.systemDate = DateTime.Now;
            Customer("C1", "RAVI KUMAR", "N");
        }

        // A person (gc N) or a group (gc Y) registered as CustomerRegistration registers them.
        internal static void Customer(string ucrNo, string name, string gc)
        {
            // Every other column is filled with the same fixed values for each customer, so tests
            // tell customers apart only by ucrNo, name and gc.
            Exec("INSERT INTO customerMaster (ucrNo, fname, dob, regDate, adress, mobileNo, statusId, gc, lmyUserId, lmyDateId) VALUES ('" + ucrNo +
                "', '" + name + "', '1980-01-01', '2024-01-01', 'MAIN ROAD', '9876543210', 2, '" + gc + "', 1, 0)");
        }

        internal static void Exec(string sql)
        {
            // Runs the SQL on the shared connection and discards any result. It is used for setup
            // and for changing registry values in the middle of a test.
            DbCommand cmd = DbModule.con.CreateCommand();
            cmd.CommandText = sql;
            cmd.ExecuteNonQuery();
        }

        internal static string Value(string sql)
        {
            // Returns only the first column of the first row. Convert.ToString turns a null scalar
            // into an empty string, so a query that finds no row yields "" and not null.
            DbCommand cmd = DbModule.con.CreateCommand();
            cmd.CommandText = sql;
            return Convert.ToString(cmd.ExecuteScalar());
        }

        // The rows of a query, each as its values joined by "|", rows joined by ";".
        internal static string Rows(string sql, params object[] procArgs)
        {
            DbCommand cmd = Command(sql, procArgs);
            List<string> rows = new List<string>();
            using (DbDataReader dr = cmd.ExecuteReader())
            {
                while (dr.Read())
                {
                    // Each column goes through Convert.ToString, so decimals keep the database's
                    // own text, for example 10000 and not 10000.00, and a NULL becomes an empty
                    // field.
                    rows.Add(string.Join("|", Enumerable.Range(0, dr.FieldCount).Select(i => Convert.ToString(dr[i]))));
                }
            }
            return string.Join(";", rows);
        }

        // A stored procedure run with the pairs name, value; its first value back.
        internal static string Proc(string name, params object[] args)
        {
            // Used for the procedures that return the new key, such as the srcId from
            // add_edit_sources or the slNo from add_edit_pledgeMaster.
            return Convert.ToString(Command(name, args).ExecuteScalar());
        }

        // A text command, or with the pairs name, value a stored procedure.
        static DbCommand Command(string text, object[] args)
        {
            DbCommand cmd = DbModule.con.CreateCommand();
            // The presence of arguments alone selects the command type, so a stored procedure that
            // takes no parameters cannot be run through this method. The arguments must come as
            // name, value pairs.
            cmd.CommandType = args.Length > 0 ? CommandType.StoredProcedure : CommandType.Text;
            cmd.CommandText = text;
            for (int i = 0; i < args.Length; i += 2)
            {
                DbParameter p = cmd.CreateParameter();
                p.ParameterName = (string)args[i];
                p.Value = args[i + 1];
                cmd.Parameters.Add(p);
            }
            return cmd;
        }

        // A gold loan on the GENERAL scheme made through the procedures MoneyLending's save calls:
        // its sources row, the loan, its items (ornament, weight in grams) and its journal row.
        internal static string GoldLoan(string loanNo, string ucrNo, double amount, DateTime date, params object[] items)
        {
            // The srcId returned here is the key that ties the loan, its items and its journal row
            // together.
            string srcId = Proc("add_edit_sources", "@pSrcId", 0, "@pEntryNo", "Loan No:" + loanNo, "@pEntryNo2", "Cust#:" + ucrNo,
                "@pDate", date.ToLongDateString(), "@pLocationId", 1);
            string slNo = Proc("add_edit_pledgeMaster", "@pSrcId", srcId, "@pEntryNo", loanNo, "@pAmount", amount, "@pPledgeDate", date.ToLongDateString(),
                "@pPledgeTime", 10.3, "@pUcrNo", ucrNo, "@pLmyDateId", CModule.dateTimeId(), "@pLmyUserId", 1, "@pSvcCharges", 50, "@pSvcCollected", "Y",
                "@pLocationId", 1, "@pRemarks", "NA", "@pScheme", "GENERAL", "@pTypeId", 1, "@pGmRate", 2000, "@pGc", "N",
                "@pColnStartDate", date.ToLongDateString(), "@pColnDay", 1, "@pAdd", "Y");
            // The items come as ornament, weight pairs. The loop's index i counts by two, so i / 2
            // + 1 numbers the items 1, 2 and so on. Each value is weight × 2000, matching
            // @pGmRate; for example 8.5 g gives 17000.
            for (int i = 0; i < items.Length; i += 2)
            {
                Proc("add_pledgeSub", "@pSrcId", srcId, "@pSlNo", i / 2 + 1, "@pOrnament", items[i], "@pQty", 1, "@pWeight", items[i + 1],
                    "@pValue", Convert.ToDouble(items[i + 1]) * 2000);
            }
            // Debits the gold loan account named in the registry and credits account 1 for the
            // whole amount. The slNo from pledgeMaster ties this journal row to the loan.
            Proc("add_edit_journal", "@pJournalId", 0, "@pDebitAccId", Value("SELECT entryValue FROM registryTable WHERE fentry = 'goldLoanAccId'"),
                "@pCreditAccId", 1, "@pSrcId", srcId, "@pAmount", amount, "@pSlNo", slNo, "@pUsarId", 1, "@pLocationId", 1, "@pOtherAccId", 1,
                "@pLmyDateId", CModule.dateTimeId(), "@pFirmId", 0, "@pSubFirmId", 0);
            return srcId;
        }

        // A gold loan GL1 to C1 made on MoneyLending's gold page (its Add) on the day date, the
        // program's date then: a chain of 8.5 g and a ring of 4 g, the advance typed; its srcId.
        static string Lend(string advance, DateTime date)
        {
            // The page reads the program's date and the start of the financial year from CModule.
            // Both are saved here and restored once the form is closed, so later code sees today
            // again.
            DateTime today = CModule.systemDate, year = CModule.beginFinYear;
            CModule.systemDate = date;
            // The financial year begins on 1 April. A date in February 2025 gives 1 April 2024,
            // and a date in May 2025 gives 1 April 2025.
            CModule.beginFinYear = new DateTime(date.Month >= 4 ? date.Year : date.Year - 1, 4, 1);
            MainForm main;
            Form f = Ui.OpenFromMenu(out main, "Gold loan");
            Ui.Find<TextBox>(f, "txtUcrNo").Text = "C1";
            // Pressing Enter in the customer box is what loads C1 onto the page; setting the Text
            // alone does not.
            Raise(Ui.Find<TextBox>(f, "txtUcrNo"), "OnKeyPress", new KeyPressEventArgs('\r'));
            foreach (string[] item in new[] { new[] { "CHAIN", "8.5" }, new[] { "RING", "4" } })
            {
                Type(f, "txtOrnament", item[0]);
                Type(f, "txtQty", "1");
                Type(f, "txtWeight", item[1]);
                // The value box is retyped with its own text so that its Leave handler runs and
                // accepts the value the page has already worked out.
                Type(f, "txtValue", Text(f, "txtValue"));
            }
            Ui.Find<TextBox>(f, "txtAdvance").Text = advance;
            Ui.Find<Button>(f, "btnAdd").PerformClick();
            f.Close();
            CModule.systemDate = today;
            CModule.beginFinYear = year;
            // The loan number GL1 is looked up because the page itself does not return the new
            // srcId.
            return Value("SELECT srcId FROM pledgeMaster WHERE entryNo = 'GL1'");
        }

        internal static void Raise(Control c, string method, EventArgs e)
        {
            // The handler is looked up by the exact runtime type of e, so the arguments must be
            // the precise type that the protected On method declares, such as KeyPressEventArgs
            // for OnKeyPress.
            c.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null).Invoke(c, new object[] { e });
        }

        // Types into an amount box and leaves it, as the user does.
        internal static void Type(Form f, string box, string value)
        {
            TextBox t = Ui.Find<TextBox>(f, box);
            t.Text = value;
            Raise(t, "OnLeave", EventArgs.Empty);
        }

        internal static string Text(Form f, string name)
        {
            return Ui.Find<Control>(f, name).Text;
        }

        internal static void Click(DataGridView g, int row)
        {
            // Column 1 is made current before the click is raised, so the grid's selection and the
            // event's row agree when the page loads that row.
            g.CurrentCell = g.Rows[row].Cells[1];
            Raise(g, "OnCellClick", new DataGridViewCellEventArgs(1, row));
        }

        // Opens the page from the menu and searches the loan.
        internal static Form Search(string loanNo)
        {
            MainForm main;
            Form f = Ui.OpenFromMenu(out main, "Loan repayment");
            Ui.Find<TextBox>(f, "txtLoanNo").Text = loanNo;
            Ui.Find<Button>(f, "btnLoanNoSearch").PerformClick();
            return f;
        }

        static string AccId(string key)
        {
            // Finds the account id that the registry stores under key. The tests compare journal
            // rows against these ids instead of fixed numbers.
            return Value("SELECT entryValue FROM registryTable WHERE fentry = '" + key + "'");
        }

        [Fact]
        public void PartPaymentIsSavedListedAndEdited()
        {
            Ui.Run(() =>
            {
                // A loan five months old, made through the gold page itself, so the repayment page
                // is tested against a loan saved the way the program saves one.
                string loan = Lend("10000", DateTime.Today.AddMonths(-5));
                Form f = Search("GL1");
                // GENERAL: 12 % for 3 months, then 18 %: 300 + 300 for 5 months.
                Assert.Equal("10000.00|600.00|600.00|18|5 Month[s]", string.Join("|", Text(f, "txtPrincipalDue"), Text(f, "txtInterestDue"),
                    Text(f, "txtInterestPaid"), Ui.Find<TextBox>(f, "txtInterestPaid").Tag, Text(f, "lblPeriod")));
                Assert.StartsWith("[C1], RAVI KUMAR", Text(f, "lblCustDetails"));
                Assert.Equal(2, Ui.Find<DataGridView>(f, "g11").RowCount);
                // R1 is the first repayment number, since the database starts with no repayments.
                Assert.Equal("R1", Text(f, "txtEntryNo"));

                Type(f, "txtPrincipalPaid", "4000");
                // The net total is the principal paid plus the interest paid: 4000 + 600 =
                // 4,600.00.
                Assert.Equal("4,600.00", Text(f, "lblNetTotal"));
                Ui.Find<Button>(f, "btnAdd").PerformClick();

                Assert.Contains("[Loan Redemption]|OK..[Part Payment Made]", Ui.Messages);
                string pay = Value("SELECT srcId FROM pledgePayment");
                // principalDue and interestDue are stored as they stood at the search, next to the
                // amounts paid, and loanSrcId points back at the loan.
                Assert.Equal("R1|10000|4000|600|600|18|Being Repaid|" + loan, Rows("SELECT entryNo, principalDue, principalPaid, interestDue, interestPaid, interestRate, fstatus, loanSrcId FROM pledgePayment"));
                Assert.Equal("Part Pmt#:R1|Loan#:GL1 [C1,RAVI KUMAR]", Rows("SELECT entryNo, entryNo2 FROM sources WHERE srcId = " + pay));
                // The payment's journal has two rows, both debiting account 1: row 1 credits the
                // gold loan account with the principal of 4000, and row 2 credits interest
                // received with the 600.
                Assert.Equal("1|" + AccId("goldLoanAccId") + "|4000|1;1|" + AccId("InterestReceivedAccId") + "|600|2",
                    Rows("SELECT debitAccId, creditAccId, amount, slNo FROM journal WHERE srcId = " + pay + " ORDER BY slNo"));
                Assert.Equal("Being Repaid", Value("SELECT fstatus FROM pledgeMaster WHERE srcId = " + loan));
                // The location's repayment counter now holds the number just used, so the next
                // search offers R2.
                Assert.Equal("R1", Value("SELECT entryValue FROM locations WHERE fentry = 'loanRePayNo'"));
                DataGridView g13 = Ui.Find<DataGridView>(f, "g13");
                Assert.Equal(2, g13.RowCount);
                // The header of g14's fifth column shows the principal paid.
                Assert.Equal("4000.00", Ui.Find<DataGridView>(f, "g14").Columns[4].HeaderText);

                // Selecting a saved repayment in g13 loads it for editing and enables Edit.
                Click(g13, 0);
                Assert.True(Ui.Find<Button>(f, "btnEdit").Enabled);
                Type(f, "txtInterestPaid", "500");
                Ui.Find<Button>(f, "btnEdit").PerformClick();
                // The edit updates the same row, keeping its srcId and number, and the interest
                // journal row follows it to 500.
                Assert.Equal(pay + "|R1|4000|500|18", Rows("SELECT srcId, entryNo, principalPaid, interestPaid, interestRate FROM pledgePayment"));
                Assert.Equal("4000;500", Rows("SELECT amount FROM journal WHERE srcId = " + pay + " ORDER BY slNo"));

                // The next search: what is left of the principal, interest from the day paid up to.
                Ui.Find<Button>(f, "btnClear").PerformClick();
                Ui.Find<TextBox>(f, "txtLoanNo").Text = "GL1";
                Ui.Find<Button>(f, "btnLoanNoSearch").PerformClick();
                // 10000 − 4000 leaves 6000.00 due. The interest due is 0.00 because the interest
                // was paid up to today.
                Assert.Equal("6000.00|0.00|R2", string.Join("|", Text(f, "txtPrincipalDue"), Text(f, "txtInterestDue"), Text(f, "txtEntryNo")));
            });
        }

        [Fact]
        public void PayingAllThePrincipalReleasesTheItems()
        {
            Ui.Run(() =>
            {
                // Two months at the GENERAL rate of 12 % on 10000 gives 100 a month, so 200 of
                // interest is due.
                string loan = GoldLoan("GL1", "C1", 10000, DateTime.Today.AddMonths(-2), "CHAIN", 8.5);
                Form f = Search("GL1");
                Type(f, "txtPrincipalPaid", "10000");
                Ui.Find<CheckBox>(f, "chkRelease").Checked = true;
                Ui.Find<Button>(f, "btnAdd").PerformClick();

                Assert.Contains("[Loan Redemption]|OK..[Pldged Items Released]", Ui.Messages);
                Assert.Equal("Disposed", Text(f, "lblStatus"));
                // A release marks the loan Disposed, sets closed to Y and stamps today's date as
                // the closing date.
                Assert.Equal("Disposed|Y|" + DateTime.Today.ToString("yyyy-MM-dd"), Rows("SELECT fstatus, closed, convert(varchar, closeddate, 23) FROM pledgeMaster"));
                // The source row of a release is labelled Release# instead of Part Pmt#, and
                // disposed is Y.
                Assert.Equal("10000|10000|200|Y|Release#:R1", Rows("SELECT principalDue, principalPaid, interestPaid, disposed, s.entryNo FROM pledgePayment p JOIN sources s ON p.srcId = s.srcId"));
                Ui.Find<Button>(f, "btnClear").PerformClick();
                Ui.Find<TextBox>(f, "txtLoanNo").Text = "GL1";
                Ui.Find<Button>(f, "btnLoanNoSearch").PerformClick();
                // Once a loan is Disposed, a new search no longer allows a payment to be added on
                // it.
                Assert.False(Ui.Find<Button>(f, "btnAdd").Enabled);
            });
        }

        // The save's own checks, each refusing with its message and saving nothing.
        [Theory]
        [InlineData("ref", "[Reference No R1A is in Invalid FORMAT]|")]
        [InlineData("over", "[Invalid Data Entry!!]|Principal Payment 20000.00 cannot be More than Principal Due")]
        [InlineData("date", "[Invalid Data Entry!]|Transaction Date Changed, Click Search Again")]
        [InlineData("release", "[Invalid Data Entry!]|Principal Amount not Paid in Full, Pledged Items cannot be Released")]
        [InlineData("full", "[Invalid Data Entry!]|Principal Amount Paid in Full, Pledged Items must be Released")]
        [InlineData("upto", "[Invalid Data Entry!]|[Interest Paid Upto] can only be the Previous Date of [Transaction Date]")]
        [InlineData("account", "Incorrect Gold Loan A/c Name|Refer to Voucher Entries")]
        [InlineData("letters", "|Input string was not in a correct format")]
        public void SaveIsRefused(string what, string message)
        {
            // Each case starts from the same two-month loan with 4000 typed as the principal paid,
            // then breaks exactly one thing before the save.
            Ui.Run(() =>
            {
                GoldLoan("GL1", "C1", 10000, DateTime.Today.AddMonths(-2), "CHAIN", 8.5);
                Form f = Search("GL1");
                // 20000 is more than the 10000 due. 10000 pays the principal in full without a
                // release. "4OOO" uses the letter O, so it cannot be parsed as a number.
                Type(f, "txtPrincipalPaid", what == "over" ? "20000" : what == "full" ? "10000" : what == "letters" ? "4OOO" : "4000");
                if (what == "ref") Ui.Find<TextBox>(f, "txtEntryNo").Text = "R1A";
                if (what == "date") Ui.Find<DateTimePicker>(f, "dtpTranDate").Value = DateTime.Today.AddDays(-1);
                if (what == "release") Ui.Find<CheckBox>(f, "chkRelease").Checked = true;
                if (what == "upto") Ui.Find<DateTimePicker>(f, "dtpIntDate").Value = DateTime.Today.AddDays(-3);
                // With the gold loan account set to 0, the save cannot find the account and
                // refuses.
                if (what == "account") Exec("UPDATE registryTable SET entryValue = '0' WHERE fentry = 'goldLoanAccId'");
                Ui.Find<Button>(f, "btnAdd").PerformClick();
                Assert.Contains(Ui.Messages, m => m.StartsWith(message));
                // None of the refusals leaves a repayment row behind.
                Assert.Equal("0", Value("SELECT count(*) FROM pledgePayment"));
            });
        }

        // Every amount box counts in the net total, the service charge unless it was collected
        // with the loan; the total is rounded to the rupee and the rounding kept for the save.
        [Theory]
        [InlineData("txtPrincipalPaid", "1000.6", false, "1", "1,001.00|0.4")]
        [InlineData("txtInterestPaid", "150.25", false, "1", "150.00|-0.25")]
        [InlineData("txtNcPaid", "20.5", false, "1", "21.00|0.5")]
        [InlineData("txtXtraNcomePaid", "10.2", false, "1", "10.00|-0.2")]
        [InlineData("txtSvcCharges", "35.75", false, "1", "36.00|0.25")]
        [InlineData("txtSvcCharges", "35.75", true, "1", "0.00|0")]
        [InlineData("txtPrincipalPaid", "1234.1", false, "0", "1,234.00|-0.1")]
        public void NetTotalFollowsEveryAmountBox(string box, string value, bool collected, string twoDigits, string expected)
        {
            Ui.Run(() =>
            {
                // The paisaHas2DigitsOnly registry value is set before the page opens, with 1 or 0
                // for each case.
                Exec("UPDATE registryTable SET entryValue = '" + twoDigits + "' WHERE fentry = 'paisaHas2DigitsOnly'");
                MainForm main;
                // No loan is searched: only the amount boxes and the total are tested.
                Form f = Ui.OpenFromMenu(out main, "Loan repayment");
                Ui.Find<CheckBox>(f, "chkCollectSvc").Checked = collected;
                Type(f, box, value);
                // The Add button's Tag holds the rounding, that is the rounded total minus the raw
                // sum. For example, 1000.6 rounds to 1,001.00 and keeps 0.4, while 150.25 rounds
                // to 150.00 and keeps −0.25. A service charge already collected with the loan adds
                // nothing, so the total is 0.00 and the rounding 0.
                Assert.Equal(expected, Text(f, "lblNetTotal") + "|" + Ui.Find<Button>(f, "btnAdd").Tag);
            });
        }

        [Fact]
        public void RepaymentSlipIsPrinted()
        {
            Ui.Run(() =>
            {
                // The printingMedia registry value is set to the test's own folder, and the slip
                // is written to printOutDoc.prn there.
                Exec("UPDATE registryTable SET entryValue = '" + AppDomain.CurrentDomain.BaseDirectory + "' WHERE fentry = 'printingMedia'");
                string file = AppDomain.CurrentDomain.BaseDirectory + "printOutDoc.prn";
                // The old slip is deleted first, so the assertions can only pass on what this
                // print writes.
                System.IO.File.Delete(file);
                GoldLoan("GL1", "C1", 10000, DateTime.Today.AddMonths(-5), "CHAIN", 8.5);
                Form f = Search("GL1");
                Type(f, "txtPrincipalPaid", "4000");
                Ui.Find<Button>(f, "btnAdd").PerformClick();
                // The slip is printed for the repayment selected in g13, so the saved row is
                // clicked first.
                Click(Ui.Find<DataGridView>(f, "g13"), 0);
                Ui.Find<Button>(f, "btnPrintRepay").PerformClick();

                // Each line without its printer codes, its spaces run together.
                string[] lines = System.IO.File.ReadAllLines(file).Select(l => System.Text.RegularExpressions.Regex.Replace(l.Trim('\x0e', '\x0f', ' '), " +", " ")).ToArray();
                Assert.Contains("VALSATOR FINANCE", lines);
                Assert.Contains("GOLD LOAN - PART PAYMENT", lines);
                Assert.Contains("Ref#: R1 Date: " + DateTime.Today.ToString("dd-MM-yyyy") + " Loan#: GL1", lines);
                Assert.Contains("Customer: [C1] RAVI KUMAR Interest Paid Upto: " + DateTime.Today.ToString("dd-MM-yyyy"), lines);
                Assert.Contains("Principal 10000.00 4000.00", lines);
                Assert.Contains("Interest 600.00 600.00", lines);
                Assert.Contains("Net Total 4,600.00", lines);
                // The principal balance is 10000 − 4000.
                Assert.Contains("Principal Balance 6000.00", lines);
                Assert.Contains(lines, l => l.EndsWith("Taken By: ADMIN"));
            });
        }

        // MoneyLending's repledge: the page opened as a dialog on the old loan; a part payment keeps
        // it open, the release hands back "<customer>;<loan srcId>;<net total>;Released", and the
        // items are read for the new loan.
        [Fact]
        public void RepledgeReleasesTheOldLoanForMoneyLending()
        {
            Ui.Run(() =>
            {
                string loan = GoldLoan("GL1", "C1", 10000, DateTime.Today.AddMonths(-2), "CHAIN", 8.5, "RING", 4);
                MainForm main = new MainForm();
                main.Show();
                MoneyRedemption mr = new MoneyRedemption();
                // The Tag opens the page as the repledge dialog on GL1. The same Tag carries the
                // result back to MoneyLending.
                mr.Tag = "goldrepledge;GL1";
                string dues = "";
                bool openAfterPart = false;
                // ShowDialog blocks until the dialog closes, so the steps on the page run from
                // this handler when the form is shown, and their results are kept in the locals
                // declared above.
                Ui.OnShown.Add(new KeyValuePair<Type, Action<Form>>(typeof(MoneyRedemption), f =>
                {
                    dues = Text(f, "txtPrincipalDue") + "|" + Text(f, "txtInterestDue");
                    Type(f, "txtPrincipalPaid", "1000");
                    Ui.Find<Button>(f, "btnAdd").PerformClick();
                    // The part payment of 1000 leaves the dialog open. The page is then cleared
                    // and GL1 searched again for the rest.
                    openAfterPart = f.Visible;
                    Ui.Find<Button>(f, "btnClear").PerformClick();
                    Ui.Find<TextBox>(f, "txtLoanNo").Text = "GL1";
                    Ui.Find<Button>(f, "btnLoanNoSearch").PerformClick();
                    Type(f, "txtPrincipalPaid", "9000");
                    Ui.Find<CheckBox>(f, "chkRelease").Checked = true;
                    Ui.Find<Button>(f, "btnAdd").PerformClick();
                }));
                mr.ShowDialog();

                // Two months' interest on 10000 at 12 % is 200.00.
                Assert.Equal("10000.00|200.00", dues);
                Assert.True(openAfterPart);
                // The net total is 9,000.00, the remaining principal only, since the part payment
                // already paid the interest up to today.
                Assert.Equal("C1;" + loan + ";9,000.00;Released", mr.Tag);
                Assert.Equal("Disposed", Value("SELECT fstatus FROM pledgeMaster"));
                // The old loan's items are read the way the new loan reads them, at a gold rate of
                // 2500: 8.5 × 2500 = 21250.00 and 4 × 2500 = 10000.00.
                Assert.Equal("1|CHAIN|1|8.5|21250.00;2|RING|1|4|10000.00", Rows("get_pledgeSub_on_srcId", "@pSrcId", loan, "@pGmRate", 2500, "@pDc", 2));
            });
        }

        [Fact]
        public void ClearStartsAgainAndClose()
        {
            Ui.Run(() =>
            {
                GoldLoan("GL1", "C1", 10000, DateTime.Today.AddMonths(-5), "CHAIN", 8.5);
                Form f = Search("GL1");
                Type(f, "txtPrincipalPaid", "4000");
                Ui.Find<Button>(f, "btnClear").PerformClick();
                TextBox loanNo = Ui.Find<TextBox>(f, "txtLoanNo");
                // Clear resets the loan box to its GL prefix and makes it editable again, zeroes
                // the amounts, empties the customer details and the grid, and offers R1 again
                // because nothing was saved.
                Assert.Equal("GL|False|0.00|0.00|0.00||R1", string.Join("|", loanNo.Text, loanNo.ReadOnly, Text(f, "txtPrincipalDue"),
                    Text(f, "txtPrincipalPaid"), Text(f, "lblNetTotal"), Text(f, "lblCustDetails"), Text(f, "txtEntryNo")));
                Assert.Equal(0, Ui.Find<DataGridView>(f, "g11").RowCount);
                // The page opens as an MDI child of the main form, so closing it must leave the
                // main form with no children.
                MainForm main = (MainForm)f.MdiParent;
                f.Close();
                Assert.Empty(main.MdiChildren);
            });
        }

        // A micro-finance loan of 3000 to the group G1 (members C1, C2, C3) on a weekly scheme of
        // premium 110, three weeks old: 330 due from each member.
        [Fact]
        public void CollectionIsSavedListedAndEdited()
        {
            Ui.Run(() =>
            {
                Customer("C2", "SITA", "N");
                Customer("C3", "GITA", "N");
                Customer("G1", "RAVI GROUP", "Y");
                // The group row uses custId 4 for G1, and each individual customer becomes a
                // member with its own custId as its slNo.
                Exec("INSERT INTO customerGroup (custId, subCustId, slNo) SELECT 4, custId, custId FROM customerMaster WHERE gc = 'N'");
                Exec("INSERT INTO microSchemes (fscheme, amount, members, dwm, installments, premium, interest, cc, svc) VALUES ('WEEKLY 1000', 1000, 3, 'W', 10, 110, 10, 0, 50)");
                DateTime date = DateTime.Today.AddDays(-21);
                // The group loan is made through the same procedures as GoldLoan, but with type
                // 11, the weekly scheme and gc Y, and it is not given a journal row.
                string srcId = Proc("add_edit_sources", "@pSrcId", 0, "@pEntryNo", "Loan No:MF1", "@pEntryNo2", "Cust#:G1", "@pDate", date.ToLongDateString(), "@pLocationId", 1);
                Proc("add_edit_pledgeMaster", "@pSrcId", srcId, "@pEntryNo", "MF1", "@pAmount", 3000, "@pPledgeDate", date.ToLongDateString(),
                    "@pPledgeTime", 10.3, "@pUcrNo", "G1", "@pLmyDateId", CModule.dateTimeId(), "@pLmyUserId", 1, "@pSvcCharges", 50, "@pSvcCollected", "Y",
                    "@pLocationId", 1, "@pRemarks", "NA", "@pScheme", "WEEKLY 1000", "@pTypeId", 11, "@pGmRate", 110, "@pGc", "Y",
                    "@pColnStartDate", date.ToLongDateString(), "@pColnDay", 2, "@pAdd", "Y");

                MainForm main;
                Form f = Ui.OpenFromMenu(out main, "Loan repayment");
                // Group collections are on the second tab, which has its own boxes and buttons
                // ending in 2.
                Ui.Find<TabControl>(f, "tabControl1").SelectedIndex = 1;
                Ui.Find<TextBox>(f, "txtLoanNo2").Text = "MF1";
                Ui.Find<Button>(f, "btnLoanNoSearch2").PerformClick();
                DataGridView g21 = Ui.Find<DataGridView>(f, "g21");
                Assert.StartsWith("[G1], RAVI GROUP", Text(f, "lblCustDetails2"));
                // 21 days on a weekly scheme makes this the third instalment, and 3 × 110 = 330 is
                // due from each member.
                Assert.Equal("3|WEEKLY 1000|3000.00", Text(f, "txtCurrInstalment") + "|" + Text(f, "txtScheme2") + "|" + Text(f, "txtAdvance2"));
                Assert.Equal("1|C1|330.00|0.00|330.00|RAVI KUMAR", string.Join("|", new[] { 0, 2, 3, 4, 7, 8 }.Select(c => g21.Rows[0].Cells[c].Value)));
                // 3 members × 330 = 990.00 due, all of it offered as paid.
                Assert.Equal("990.00|990.00", Text(f, "txtPrincipalDue2") + "|" + Text(f, "lblNetTotal2"));

                g21.CurrentCell = g21.Rows[2].Cells[7];
                g21.CurrentCell.Value = "300";
                // Ending the edit of column 7, the amount paid, on the third member is what
                // recomputes the totals: 330 + 330 + 300 = 960.00.
                Raise(g21, "OnCellEndEdit", new DataGridViewCellEventArgs(7, 2));
                Assert.Equal("960.00|960.00", Text(f, "txtPrincipalPaid2") + "|" + Text(f, "lblNetTotal2"));
                Ui.Find<Button>(f, "btnAdd2").PerformClick();

                Assert.Contains("|OK..", Ui.Messages);
                string pay = Value("SELECT srcId FROM pledgePayment");
                Assert.Equal("R1|990|960|Being Repaid|" + srcId, Rows("SELECT entryNo, principalDue, principalPaid, fstatus, loanSrcId FROM pledgePayment"));
                // Each member's share is kept in pledgePaymentSub, with the amount due next to the
                // amount actually paid.
                Assert.Equal("1|330|330|1;2|330|330|2;3|330|300|3", Rows("SELECT custId, principalDue, principalPaid, slNo FROM pledgePaymentSub ORDER BY slNo"));
                // A collection makes a single journal row, debiting account 1 and crediting the
                // daily loan account with the 960 collected.
                Assert.Equal("1|" + AccId("dailyLoanAccId") + "|960|1", Rows("SELECT debitAccId, creditAccId, amount, slNo FROM journal WHERE srcId = " + pay));
                DataGridView g31 = Ui.Find<DataGridView>(f, "g31");
                Assert.Equal(2, g31.RowCount);

                // Selecting the saved collection in g31 reloads the paid amounts into g21 and
                // enables Edit.
                Click(g31, 0);
                Assert.True(Ui.Find<Button>(f, "btnEdit2").Enabled);
                Assert.Equal("300.00", g21.Rows[2].Cells[7].Value);
                g21.CurrentCell = g21.Rows[2].Cells[7];
                g21.CurrentCell.Value = "310";
                Raise(g21, "OnCellEndEdit", new DataGridViewCellEventArgs(7, 2));
                Ui.Find<Button>(f, "btnEdit2").PerformClick();
                // The edit keeps the same srcId and updates the totals to 330 + 330 + 310 = 970,
                // in the header row, the members' rows and the journal alike.
                Assert.Equal(pay + "|970", Rows("SELECT srcId, principalPaid FROM pledgePayment"));
                Assert.Equal("330;330;310", Rows("SELECT principalPaid FROM pledgePaymentSub ORDER BY slNo"));
                Assert.Equal("970", Rows("SELECT amount FROM journal WHERE srcId = " + pay));
            });
        }
    }
}
