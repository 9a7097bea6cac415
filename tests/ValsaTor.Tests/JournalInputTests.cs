/*
 * Tests for the "Journal - GENERAL" screen and the dialogs it opens: AccountsManagement,
 * AccountInCategory and TransactionSummary. Each fact starts from a fresh "journal-journalinput"
 * database with login location 1 and two added accounts, RENT under EXPENSES and DONATIONS under
 * INCOMES. Entries are typed into numbered rows of boxes through Row and then saved, edited,
 * removed or searched with the screen's buttons. Results are checked in the g1 list (through
 * Listed), in the total in g2's header, and in the journal and sources tables queried through
 * Vouchers.Scalar. Dialog facts register an OnShown handler before clicking the button that opens
 * the dialog, and that handler drives it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ValsaTor.Tests
{
    public class JournalInputTests
    {
        /// <summary>
        /// Two-digit year of the financial year's start, so a year of 2025 gives "25" and the first
        /// automatic ref reads "1/25".
        /// </summary>
        private readonly string yy = (CModule.beginFinYear.Year % 100).ToString("00");

        public JournalInputTests()
        {
            Ui.FreshDatabase("journal-journalinput");
            DbModule.loginLocationId = "1";
            Vouchers.Account("RENT", "EXPENSES", "", "GENERAL");
            Vouchers.Account("DONATIONS", "INCOMES", "", "GENERAL");
        }

        private static Form Open(out MainForm main)
        {
            return Ui.OpenFromMenu(out main, "Journal - GENERAL");
        }

        /// <summary>
        /// n picks a row of boxes: cmbAccountN is the debit account, cmbAccountN2 the credit
        /// account, then txtAmountN, chkAutoN, txtEntryNoN for the ref and txtEntryNo2N for the
        /// particulars. A null refNo leaves Auto ticked so the screen numbers the row.
        /// </summary>
        internal static void Row(Form f, int n, string debit, string credit, string amount, string refNo, string particulars = "")
        {
            Ui.Find<ComboBox>(f, "cmbAccount" + n).Text = debit;
            Ui.Find<ComboBox>(f, "cmbAccount" + n + "2").Text = credit;
            Ui.Find<TextBox>(f, "txtAmount" + n).Text = amount;
            // Auto (ticked at the start) numbers the row; a typed Ref# needs it unticked.
            Ui.Find<CheckBox>(f, "chkAuto" + n).Checked = refNo == null;
            if (refNo != null)
                Ui.Find<TextBox>(f, "txtEntryNo" + n).Text = refNo;
            // Always written, "" by default, so particulars typed earlier in that row are
            // overwritten.
            Ui.Find<TextBox>(f, "txtEntryNo2" + n).Text = particulars;
        }

        private static List<string> Listed(Form f)
        {
            DataGridView g1 = Ui.Find<DataGridView>(f, "g1");
            // Keeps only rows with a non-empty amount in column 6, which drops blank rows. Each
            // kept row reads debit|credit|ref|amount|user from columns 3, 4, 5, 6 and 8.
            return g1.Rows.Cast<DataGridViewRow>().Where(r => r.Cells[6].Value != null && !r.Cells[6].Value.Equals(""))
                .Select(r => r.Cells[3].Value + "|" + r.Cells[4].Value + "|" + r.Cells[5].Value + "|" + r.Cells[6].Value + "|" + r.Cells[8].Value).ToList();
        }

        [Fact]
        public void OkSavesTheEntryRowsWithAutoAndTypedRefNumbers()
        {
            Ui.Run(() =>
            {
                MainForm main;
                Form f = Open(out main);
                // Before anything is saved, the next automatic ref is 1 for the year.
                Assert.Equal("Ref# 1/" + yy, Ui.Find<Label>(f, "lblReceiptNo").Text);
                // Row 1 stays empty: the first row that qualifies begins the transaction.
                Row(f, 2, "RENT", "CASH", "1500", null, "March rent");
                // A typed ref, D7, unticks Auto for row 4, so this row keeps D7 while row 2 takes
                // 1/yy.
                Row(f, 4, "CASH", "DONATIONS", "2000.50", "D7");
                Ui.Find<Button>(f, "btnAdd").PerformClick();

                // Saving asks "Continue with Saving?"; no answer is queued, and the two entries
                // are still saved.
                Assert.Contains("Receipts/Payments!|Continue with Saving?", Ui.Messages);
                Assert.Contains("|OK..", Ui.Messages);
                Assert.Equal(new List<string> { "RENT|CASH|1/" + yy + "|1500.00|ADMIN", "CASH|DONATIONS|D7|2000.50|ADMIN" }, Listed(f));
                // g2's header holds the total 1500 + 2000.50 = 3,500.50, with a thousands
                // separator.
                Assert.Equal("3,500.50", Ui.Find<DataGridView>(f, "g2").Columns[6].HeaderText);
                Assert.Equal("2", Vouchers.Scalar("select count(*) from journal j join sources s on j.srcId=s.srcId where s.tt='J' and s.fdate='" + CModule.systemDate.ToString("yyyy-MM-dd") + "'"));
                // CASH is accId 1 here, as the credit account of the RENT entry.
                Assert.Equal("1500", Vouchers.Scalar("select amount from journal where debitAccId=(select accId from accounts where account='RENT') and creditAccId=1"));
                Assert.Equal("March rent", Vouchers.Scalar("select entryNo2 from sources where entryNo='1/" + yy + "'"));
                // The last automatic ref used is stored for location 1 under jRefNo, so the next
                // automatic ref follows on from it.
                Assert.Equal("1/" + yy, Vouchers.Scalar("select entryValue from locations where fentry='jRefNo' and locationId=1"));
            });
        }

        /// <summary>
        /// Both accounts left at "-Select One-", an amount of 0.00 and an empty amount are each
        /// refused with the compulsory-entries message, and no journal row is written.
        /// </summary>
        [Theory]
        [InlineData("-Select One-", "-Select One-", "100")]
        [InlineData("RENT", "CASH", "0.00")]
        [InlineData("RENT", "CASH", "")]
        public void AnEntryWithoutAccountOrAmountIsNotSaved(string debit, string credit, string amount)
        {
            Ui.Run(() =>
            {
                MainForm main;
                Form f = Open(out main);
                Row(f, 1, debit, credit, amount, null);
                Ui.Find<Button>(f, "btnAdd").PerformClick();
                Assert.Contains("Check * Compulsory Entries!|Receipt/Payment Head/[Rcpt/Vr No]/Amount must be given and In the Order 1,2,3", Ui.Messages);
                Assert.Equal("0", Vouchers.Scalar("select count(*) from journal"));
            });
        }

        [Fact]
        public void ClickedEntryIsChangedThenRemovedAfterTwoConfirmations()
        {
            // Seeds today's RENT-to-CASH entry of 400 with ref R1 and type J, so the screen lists
            // it on opening.
            int rent = int.Parse(Vouchers.Scalar("select accId from accounts where account='RENT'"));
            Vouchers.Entry(CModule.systemDate.Date, rent, 1, 400, "R1", "J");
            Ui.Run(() =>
            {
                MainForm main;
                Form f = Open(out main);
                DataGridView g1 = Ui.Find<DataGridView>(f, "g1");
                // Clicking the row loads it into row 1's boxes and disables Add, so a change has
                // to go through Edit.
                Vouchers.Click(g1, 0);
                Assert.Equal("RENT", Ui.Find<ComboBox>(f, "cmbAccount1").Text);
                Assert.Equal("CASH", Ui.Find<ComboBox>(f, "cmbAccount12").Text);
                Assert.Equal("400.00", Ui.Find<TextBox>(f, "txtAmount1").Text);
                Assert.False(Ui.Find<Button>(f, "btnAdd").Enabled);

                Ui.Find<ComboBox>(f, "cmbAccount12").Text = "DONATIONS";
                Ui.Find<TextBox>(f, "txtAmount1").Text = "750";
                Ui.Find<Button>(f, "btnEdit").PerformClick();
                Assert.Equal(new List<string> { "RENT|DONATIONS|R1|750.00|ADMIN" }, Listed(f));
                // The count stays 1 and the largest journalId stays 1, so Edit updates the
                // existing row instead of inserting a new one.
                Assert.Equal("1|1", Vouchers.Scalar("select count(*) || '|' || max(journalId) from journal"));
                Assert.Equal("750", Vouchers.Scalar("select amount from journal"));

                Vouchers.Click(g1, 0);
                // The first Remove takes Yes for the first prompt and No for "Are you sure?", so
                // the entry stays. The second Remove, with nothing queued, deletes both the
                // journal row and its sources row, leaving only sources marked 'NA'.
                Ui.Answers.Enqueue(DialogResult.Yes);
                Ui.Answers.Enqueue(DialogResult.No);
                Ui.Find<Button>(f, "btnRemove").PerformClick();
                Assert.Equal("1", Vouchers.Scalar("select count(*) from journal"));
                Ui.Find<Button>(f, "btnRemove").PerformClick();
                Assert.Contains("RENT|Are you sure?", Ui.Messages);
                Assert.Equal("0|0", Vouchers.Scalar("select (select count(*) from journal) || '|' || (select count(*) from sources where entryNo<>'NA')"));
                Assert.Empty(Listed(f));
            });
        }

        [Fact]
        public void SearchListsByDateRangeOrByPartOfTheRefNumberAndPrintsThem()
        {
            DateTime today = CModule.systemDate.Date;
            int rent = int.Parse(Vouchers.Scalar("select accId from accounts where account='RENT'"));
            int donations = int.Parse(Vouchers.Scalar("select accId from accounts where account='DONATIONS'"));
            // Entries at −10 days (A3), −1 day (A1) and today (B2), plus today's A9 of type R,
            // which the journal screen never lists.
            Vouchers.Entry(today.AddDays(-10), rent, 1, 100, "A3", "J");
            Vouchers.Entry(today.AddDays(-1), 1, donations, 200, "A1", "J");
            Vouchers.Entry(today, rent, 1, 300, "B2", "J");
            Vouchers.Entry(today, rent, 1, 999, "A9", "R");
            // Deleting any old IncExpSub.pdf makes the checks read the file written by this run;
            // printingMedia is pointed at the folder so printing writes there.
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "valsator-journal") + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(folder);
            File.Delete(folder + "IncExpSub.pdf");
            Vouchers.Proc("update_entryValue", "@pFEntry", "printingMedia", "@pEntryValue", folder).ExecuteNonQuery();
            Ui.Run(() =>
            {
                MainForm main;
                Form f = Open(out main);
                // On opening, only today's journal entry B2 is listed.
                Assert.Equal(new List<string> { "RENT|CASH|B2|300.00|ADMIN" }, Listed(f));
                // Widening the range to yesterday adds A1, and the total becomes 200 + 300 =
                // 500.00.
                Ui.Find<DateTimePicker>(f, "dtpFrom").Value = today.AddDays(-1);
                Ui.Find<Button>(f, "btnSearch").PerformClick();
                Assert.Equal(new List<string> { "CASH|DONATIONS|A1|200.00|ADMIN", "RENT|CASH|B2|300.00|ADMIN" }, Listed(f));
                Assert.Equal("500.00", Ui.Find<DataGridView>(f, "g2").Columns[6].HeaderText);

                Ui.Find<Button>(f, "btnPrint").PerformClick();
                Ui.Find<Button>(f, "btnPrint").PerformClick(); // twice: the first file is closed
                // Text strings in the PDF appear in parentheses, which is why each expected value
                // is wrapped in them.
                string pdf = Books.PdfText(folder + "IncExpSub.pdf");
                Assert.Contains("(RECEIPT/PAYMENT DETAILS)", pdf);
                Assert.Contains("(Debit A/c Head)", pdf);
                Assert.Contains("(CASH, A1)", pdf);
                Assert.Contains("(RENT, B2)", pdf);
                Assert.Contains("(Total)", pdf);
                Assert.Contains("(500.00)", pdf);

                // Searching for part of the ref, "A", finds A3 from ten days back although the
                // From date is yesterday, so this search ignores the date range; A9 stays out
                // because it is type R.
                Ui.Find<TextBox>(f, "txtReceiptNo").Text = "A";
                Ui.Find<Button>(f, "btnSearch").PerformClick();
                Assert.Equal(new List<string> { "RENT|CASH|A3|100.00|ADMIN", "CASH|DONATIONS|A1|200.00|ADMIN" }, Listed(f));
            });
        }

        [Fact]
        public void ClearEmptiesTheEntryRowsAndAllowsANewEntryAfterAListClick()
        {
            int rent = int.Parse(Vouchers.Scalar("select accId from accounts where account='RENT'"));
            Vouchers.Entry(CModule.systemDate.Date, rent, 1, 400, "R1", "J");
            Ui.Run(() =>
            {
                MainForm main;
                Form f = Open(out main);
                // Loading an entry disables Add. Clear must enable it again, put every account box
                // back to "-Select One-", set amounts to 0.00, empty the refs, untick Auto (even
                // on row 2, which Row had ticked) and empty the list.
                Vouchers.Click(Ui.Find<DataGridView>(f, "g1"), 0);
                Row(f, 2, "CASH", "DONATIONS", "10", null);
                Ui.Find<Button>(f, "btnClear").PerformClick();
                Assert.True(Ui.Find<Button>(f, "btnAdd").Enabled);
                Assert.Equal("-Select One-", Ui.Find<ComboBox>(f, "cmbAccount1").Text);
                Assert.Equal("-Select One-", Ui.Find<ComboBox>(f, "cmbAccount2").Text);
                Assert.Equal("0.00", Ui.Find<TextBox>(f, "txtAmount1").Text);
                Assert.Equal("", Ui.Find<TextBox>(f, "txtEntryNo1").Text);
                Assert.False(Ui.Find<CheckBox>(f, "chkAuto2").Checked);
                Assert.Empty(Listed(f));
            });
        }

        [Fact]
        public void NewAccountMadeInAccountsManagementCanBeChosenInTheJournal()
        {
            Ui.Run(() =>
            {
                MainForm main;
                Form f = Open(out main);
                List<string> heads = new List<string>();
                // In order, the dialog saves ELECTRICITY under EXPENSES, is refused a second RENT,
                // and is refused an empty entry after Clear; the three messages are asserted in
                // that order.
                Ui.OnShown.Add(new KeyValuePair<Type, Action<Form>>(typeof(AccountsManagement), a =>
                {
                    heads.AddRange(Ui.Find<ComboBox>(a, "cmbMainHead").Items.Cast<string>());
                    Assert.Equal("GENERAL", Ui.Find<ComboBox>(a, "cmbCategory").Text);
                    Ui.Find<TextBox>(a, "txtAccount").Text = "ELECTRICITY";
                    Ui.Find<ComboBox>(a, "cmbMainHead").Text = "EXPENSES";
                    Ui.Find<Button>(a, "btnOk").PerformClick();
                    Ui.Find<TextBox>(a, "txtAccount").Text = "RENT";
                    Ui.Find<ComboBox>(a, "cmbMainHead").Text = "EXPENSES";
                    Ui.Find<Button>(a, "btnOk").PerformClick();
                    Ui.Find<Button>(a, "btnClear").PerformClick();
                    Ui.Find<Button>(a, "btnOk").PerformClick();
                    Ui.Find<Button>(a, "btnClose").PerformClick();
                }));
                Ui.Find<Button>(f, "btnNewAc").PerformClick();
                Assert.Contains("INCOMES", heads);
                Assert.Equal(new[] { "|OK..", "Duplicate Entry!|Duplicate Entry..", "* Check Compulsory Entries|A/c Name/Main Head Missing!" }, Ui.Messages.ToArray());
                // ELECTRICITY is stored with main head 33, sub-head 0 and balance type 1.
                Assert.Equal("33|0|1", Vouchers.Scalar("select mainHeadId || '|' || subHeadId || '|' || balanceType from accounts where account='ELECTRICITY'"));
                f.Close();

                // Reopening the journal shows the new account in row 1's debit list and row 5's
                // credit list.
                f = Open(out main);
                Assert.Contains("ELECTRICITY", Ui.Find<ComboBox>(f, "cmbAccount1").Items.Cast<string>());
                Assert.Contains("ELECTRICITY", Ui.Find<ComboBox>(f, "cmbAccount52").Items.Cast<string>());
            });
        }
    
        // The Type [Y/N] column of AccountInCategory's list, by account.
        private static Dictionary<string, string> Membership(Form a)
        {
            // Keyed by account name from column 2; the value joins columns 3 and 4, for example
            // "YY" or "NN".
            return Ui.Find<DataGridView>(a, "g1").Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow)
                .ToDictionary(r => r.Cells[2].Value.ToString(), r => r.Cells[3].Value + "" + r.Cells[4].Value);
        }

        [Fact]
        public void AccountInCategorySavesAllYOrAllNWithCellsAndShowsItOnReopening()
        {
            // SALARY is made in the "Receipt/Payment" category, so it starts as "NN" in GENERAL
            // while RENT starts as "YY".
            Vouchers.Account("SALARY", "EXPENSES", "", "Receipt/Payment");
            Dictionary<string, string> shown = null;
            Ui.Run(() =>
            {
                MainForm main;
                Form f = Open(out main);
                Ui.OnShown.Add(new KeyValuePair<Type, Action<Form>>(typeof(AccountInCategory), a =>
                {
                    Assert.Equal("GENERAL", Ui.Find<ComboBox>(a, "cmbCategory").Text);
                    Assert.Equal("YY", Membership(a)["RENT"]);
                    Assert.Equal("NN", Membership(a)["SALARY"]);
                    // All Y and then save gives catId 1 one accountVsCategory row per account, so
                    // the two counts match.
                    Ui.Find<Button>(a, "btnAllY").PerformClick();
                    Ui.Find<Button>(a, "btAdd").PerformClick();
                    Assert.Equal(Vouchers.Scalar("select count(*) from accounts"), Vouchers.Scalar("select count(*) from accountVsCategory where catId=1"));

                    // Then all N, except RENT set to "Y" with 4 in column 0; the 4 is stored as
                    // dp, as the final assertion shows.
                    Ui.Find<Button>(a, "btnAllN").PerformClick();
                    DataGridViewRow rent = Ui.Find<DataGridView>(a, "g1").Rows.Cast<DataGridViewRow>().First(r => "RENT".Equals(r.Cells[2].Value));
                    rent.Cells[0].Value = 4;
                    rent.Cells[3].Value = "Y";
                    Ui.Find<Button>(a, "btAdd").PerformClick();
                    Ui.Find<Button>(a, "btnClose").PerformClick();
                }));
                Ui.Find<Button>(f, "btnAcCategory").PerformClick();
                Assert.Equal(new[] { "|OK..", "|OK.." }, Ui.Messages.ToArray());

                // The second handler only records the membership and closes, so the checks run
                // after Ui.Run.
                Ui.OnShown.Add(new KeyValuePair<Type, Action<Form>>(typeof(AccountInCategory), a =>
                {
                    shown = Membership(a);
                    a.Close();
                }));
                Ui.Find<Button>(f, "btnAcCategory").PerformClick();
                f.Close();
                f = Open(out main);
                // After reopening, row 1's account list holds only RENT and "-Select One-", the
                // accounts marked Y for GENERAL.
                Assert.Equal(new[] { "RENT", "-Select One-" }, Ui.Find<ComboBox>(f, "cmbAccount1").Items.Cast<string>().ToArray());
            });
            Assert.Equal("YY", shown["RENT"]);
            Assert.Equal("NN", shown["CASH"]);
            Assert.Equal("NN", shown["DONATIONS"]);
            Assert.Equal("4", Vouchers.Scalar("select dp from accountVsCategory where catId=1"));
        }

        [Fact]
        public void ADuplicateAccountRowIsRefusedAndTheCategoryKeepsItsAccounts()
        {
            // Count taken before, to show that the refused save leaves the category unchanged.
            string kept = Vouchers.Scalar("select count(*) from accountVsCategory where catId=1");
            Ui.Run(() =>
            {
                MainForm main;
                Form f = Open(out main);
                Ui.OnShown.Add(new KeyValuePair<Type, Action<Form>>(typeof(AccountInCategory), a =>
                {
                    // Copying RENT's row into the grid's DataTable gives the save two RENT rows;
                    // the whole save is refused, and no rows are added or lost.
                    System.Data.DataTable t = (System.Data.DataTable)Ui.Find<DataGridView>(a, "g1").DataSource;
                    System.Data.DataRow rent = t.Select("[A/c Name]='RENT'")[0];
                    t.Rows.Add(rent.ItemArray);
                    Ui.Find<Button>(a, "btAdd").PerformClick();
                    a.Close();
                }));
                Ui.Find<Button>(f, "btnAcCategory").PerformClick();
            });
            Assert.Equal(new[] { "Duplicate Entry!|Duplicate Entry.." }, Ui.Messages.ToArray());
            Assert.Equal(kept, Vouchers.Scalar("select count(*) from accountVsCategory where catId=1"));
        }

        [Fact]
        public void HelpTextsShowSummaryOpensAndExitCloses()
        {
            Ui.Run(() =>
            {
                MainForm main;
                Form f = Open(out main);
                // The journal's two help buttons and one help button in each of the three dialogs
                // account for the five "[Help?]|" messages.
                Ui.Find<Button>(f, "btnHelp").PerformClick();
                Ui.Find<Button>(f, "btnAcHelp").PerformClick();
                Ui.OnShown.Add(new KeyValuePair<Type, Action<Form>>(typeof(AccountInCategory), a =>
                {
                    Ui.Find<Button>(a, "btnHelp").PerformClick();
                    a.Close();
                }));
                Ui.Find<Button>(f, "btnAcCategory").PerformClick();
                Ui.OnShown.Add(new KeyValuePair<Type, Action<Form>>(typeof(AccountsManagement), a =>
                {
                    Ui.Find<Button>(a, "btnHelp").PerformClick();
                    a.Close();
                }));
                Ui.Find<Button>(f, "btnNewAc").PerformClick();
                Ui.OnShown.Add(new KeyValuePair<Type, Action<Form>>(typeof(TransactionSummary), a =>
                {
                    Ui.Find<Button>(a, "btnHelp").PerformClick();
                    a.Close();
                }));
                Ui.Find<Button>(f, "btnSummary").PerformClick();
                // btExit disposes the form instead of only hiding it.
                Ui.Find<Button>(f, "btExit").PerformClick();
                Assert.True(f.IsDisposed);
            });
            Assert.Equal(5, Ui.Messages.Count(m => m.StartsWith("[Help?]|")));
            Assert.Contains(Ui.Messages, m => m.StartsWith("[Help?]|Here displays A/cs"));
            Assert.Contains(Ui.Messages, m => m.StartsWith("[Help?]|I.  To Add Reciept/Payments"));
            Assert.Contains(Ui.Messages, m => m.StartsWith("[Help?]|Step 1. Click New A/c"));
        }
    }
}
