/*
 * Drives the money-lending forms through their controls and then checks what each action left in
 * the database and in the printed PDFs. Each test starts from a fresh database with location 1 and
 * the current financial year, and its body runs inside Ui.Run. Dialogs that a form opens are
 * filled in by handlers added to Ui.OnShown before the click that opens them, and prompts are
 * answered from Ui.Answers. Every message shown is collected in Ui.Messages as "caption|text".
 * Loan, Items and Journal flatten a saved loan's rows into delimited strings, so that one
 * Assert.Equal covers a whole record.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ValsaTor.Tests
{
    /// <summary>
    /// xUnit creates a new instance for every test, so the constructor's reset runs before each
    /// one, and no test sees another test's loans, customers or counters.
    /// </summary>
    public class MoneyLendingTests
    {
        /// <summary>
        /// Sits under the test binaries' directory and ends with a separator, so WithPdfs and Pdf
        /// can build file paths by plain string concatenation.
        /// </summary>
        private static readonly string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "valsator-loans") + Path.DirectorySeparatorChar;

        public MoneyLendingTests()
        {
            // Every test gets its own fresh database under this name, which is why the first loan
            // is always GL1 or MF1 and the first registered customer is 1001.
            Ui.FreshDatabase("loans-moneylending");
            // Location 1 is the one whose counters the tests read back from the locations table.
            DbModule.loginLocationId = "1";
            // As Program sets it: the financial year that holds today.
            DateTime today = DateTime.Today;
            // A day in February gives 1 April of the previous calendar year, and a day in April or
            // later gives 1 April of the same year. The pledge-date clamping checked in the format
            // test is measured from this value.
            CModule.beginFinYear = new DateTime(today.Month >= 4 ? today.Year : today.Year - 1, 4, 1);
        }

        /// <summary>
        /// Looks up a child control of f by its Name and type through Ui.Find. Every control that a
        /// test touches is reached this way.
        /// </summary>
        private static T C<T>(Control f, string name) where T : Control
        {
            return Ui.Find<T>(f, name);
        }

        /// <summary>
        /// Used both to read values back and to run update and insert statements whose result is
        /// thrown away.
        /// </summary>
        private static string Scalar(string sql)
        {
            return CustomerRegistrationTests.Scalar(sql);
        }

        /// <summary>
        /// Setting Text fires only TextChanged, so OnLeave is raised by hand to run whatever the
        /// form does when focus leaves the box, as a user tabbing on would.
        /// </summary>
        private static void Leave(Control f, string box, string text)
        {
            C<TextBox>(f, box).Text = text;
            CustomerRegistrationTests.Raise(C<TextBox>(f, box), "OnLeave", EventArgs.Empty);
        }

        /// <summary>
        /// Opens a form by its menu caption. The main form that comes back through the out
        /// parameter is not needed here.
        /// </summary>
        private static Form Open(string menu)
        {
            MainForm main;
            return Ui.OpenFromMenu(out main, menu);
        }

        // One item typed in the entry row, as the user tabs through it.
        private static void Item(Form f, string ornament, string pieces, string weight)
        {
            Leave(f, "txtOrnament", ornament);
            Leave(f, "txtQty", pieces);
            Leave(f, "txtWeight", weight);
            // txtValue is left with the text the earlier steps put there, so the value the page
            // worked out is kept. For example, 10 g at 2000 a gram gives 20000, the value that
            // Items later reads for CHAIN. Leaving the box last is what ends the entry for that
            // item.
            Leave(f, "txtValue", C<TextBox>(f, "txtValue").Text);
        }

        // The gold loan page with customer 1001 (found by its number) and two items: 3 pieces,
        // 14.5 g worth 29000 at 2000 a gram.
        private static Form GoldLoanPage(string menu = "Gold loan")
        {
            Form f = Open(menu);
            C<TextBox>(f, "txtUcrNo").Text = "1001";
            // Pressing Enter in the customer-number box makes the page look the customer up.
            CustomerRegistrationTests.Raise(C<TextBox>(f, "txtUcrNo"), "OnKeyPress", new System.Windows.Forms.KeyPressEventArgs('\r'));
            // The two items add up to 1 + 2 = 3 pieces, 10 + 4.5 = 14.5 g and 20000 + 9000 =
            // 29000.
            Item(f, "CHAIN", "1", "10");
            Item(f, "RING", "2", "4.5");
            return f;
        }

        private static string Journal(string entryNo)
        {
            // Counts the loan's journal rows first, then reads them one at a time by offset in
            // journalId order, each as "debit>credit:amount:slNo", joined with ';'. A loan with no
            // journal rows gives an empty string, and a loan with one row gives it with no
            // separator.
            return string.Join(";", Enumerable.Range(0, int.Parse(Scalar("select count(*) from journal j join pledgeMaster p on j.srcId=p.srcId where p.entryNo='" + entryNo + "'")))
                .Select(i => Scalar("select a.account||'>'||c.account||':'||j.amount||':'||j.slNo from journal j join pledgeMaster p on j.srcId=p.srcId "
                    + "join accounts a on j.debitAccId=a.accId join accounts c on j.creditAccId=c.accId where p.entryNo='" + entryNo + "' order by j.journalId limit 1 offset " + i)));
        }

        private static string Loan(string entryNo)
        {
            // Returns typeId|ucrNo|amount|svcCharges|svcCollected|gmRate|gc|source
            // entryNo|entryNo2, for example "1|1001|20000.0|150.0|Y|2000.0|N|Loan No:GL1|...". The
            // source columns show that a renumber or edit reached the sources table as well.
            return Scalar("select p.typeId||'|'||c.ucrNo||'|'||p.amount||'|'||p.svcCharges||'|'||p.svcCollected||'|'||p.gmRate||'|'||p.gc||'|'||s.entryNo||'|'||s.entryNo2 "
                + "from pledgeMaster p join customerMaster c on p.custId=c.custId join sources s on p.srcId=s.srcId where p.entryNo='" + entryNo + "'");
        }

        private static string Items(string entryNo)
        {
            // Only item slNo 1 and 2 are read. A missing item adds an empty piece, so a loan left
            // with one item reads "1,CHAIN,1,10.0,20000.0;" with a trailing separator.
            return string.Join(";", Enumerable.Range(1, 2).Select(i => Scalar("select ps.slNo||','||ornament||','||qty||','||weight||','||value from pledgeSub ps "
                + "join pledgeMaster p on ps.srcId=p.srcId where p.entryNo='" + entryNo + "' and ps.slNo=" + i)));
        }

        // Runs body with the PDFs written into this class's own folder.
        private static void WithPdfs(Action body)
        {
            Directory.CreateDirectory(folder);
            // Removing the last KYCform.pdf keeps Pdf from copying a file left over from an
            // earlier test if the print writes nothing.
            File.Delete(folder + "KYCform.pdf");
            // The previous printingMedia setting is saved here and put back in the finally block,
            // even when the body fails, so later tests do not write into this folder.
            string old = ConfigurationManager.AppSettings["printingMedia"];
            DbModule.UpdateAppSettings("printingMedia", folder);
            try
            {
                Ui.Run(body);
            }
            finally
            {
                DbModule.UpdateAppSettings("printingMedia", old);
            }
        }

        // The text of the PDF just written, kept under name (the PDF reader holds the file open, and
        // both prints write KYCform.pdf).
        private static string Pdf(string name)
        {
            // The copy overwrites an earlier one of the same name, and it is read instead of
            // KYCform.pdf, which the next print writes again.
            File.Copy(folder + "KYCform.pdf", folder + name, true);
            return CustomerRegistrationTests.PdfText(folder + name);
        }

        [Fact]
        public void AGoldLoanForANewCustomerIsSavedWithItsItemsJournalAndTheNextNumber()
        {
            Ui.Run(() =>
            {
                Form f = Open("Gold loan");
                // A fresh database starts the gold loan numbers at GL1.
                Assert.Equal("GL1", C<TextBox>(f, "txtEntryNo").Text);
                // The handler is added before btnCustomer is clicked so that it fills and saves
                // the registration dialog as soon as the dialog is shown.
                Ui.OnShown.Add(new KeyValuePair<Type, Action<Form>>(typeof(CustomerRegistration), d =>
                {
                    C<TextBox>(d, "txtName").Text = "SITA DEVI";
                    C<TextBox>(d, "txtGuardian").Text = "RAMAN";
                    C<TextBox>(d, "txtMobileNo").Text = "9847000002";
                    C<Button>(d, "btnAdd").PerformClick();
                }));
                C<Button>(f, "btnCustomer").PerformClick();
                // After registration the page holds the new customer number, the name in the
                // number box's Tag, and the mobile number.
                Assert.Equal("1001|SITA DEVI|9847000002", C<TextBox>(f, "txtUcrNo").Text + "|" + C<TextBox>(f, "txtUcrNo").Tag + "|" + C<TextBox>(f, "txtMobileNo").Text);
                Assert.StartsWith("[1001] SITA DEVI", C<Label>(f, "lblCustDetails").Text);

                // A new ornament joins the suggestions.
                Ui.OnShown.Add(new KeyValuePair<Type, Action<Form>>(typeof(Master2FieldFrn), d =>
                {
                    C<ComboBox>(d, "cmbParent").Text = "GOLD";
                    C<TextBox>(d, "txtName").Text = "BANGLE";
                    C<Button>(d, "btnOk").PerformClick();
                    C<Button>(d, "btnClose").PerformClick();
                }));
                C<Button>(f, "btnNewOrnament").PerformClick();
                Assert.Contains("BANGLE", C<TextBox>(f, "txtOrnament").AutoCompleteCustomSource.Cast<string>());

                Item(f, "CHAIN", "1", "10");
                Item(f, "BANGLE", "2", "4.5");
                DataGridView g12 = C<DataGridView>(f, "g12");
                // The grid's column headers carry the totals: 3 pieces, 14.50 g and 29000.00. The
                // eligible amount is 21750.00, which is three quarters of 29000.
                Assert.Equal("3|14.50|29000.00|21750.00", g12.Columns[2].HeaderText + "|" + g12.Columns[3].HeaderText + "|" + g12.Columns[4].HeaderText
                    + "|" + C<TextBox>(f, "txtEligible").Text);
                C<TextBox>(f, "txtAdvance").Text = "20000";
                // An advance of 20000 falls in the tariff band with a charge of 150. Collected
                // now, it leaves a net of 20000 − 150 = 19850.
                Assert.Equal("150.00|19850.00", C<TextBox>(f, "txtSvcCharges").Text + "|" + C<Label>(f, "lblNetTotal").Text);
                C<Button>(f, "btnAdd").PerformClick();

                Assert.Contains("|OK..", Ui.Messages);
                // The loan is saved with type 1, the charge marked collected (Y), and the 2000
                // gram rate.
                Assert.Equal("1|1001|20000.0|150.0|Y|2000.0|N|Loan No:GL1|Cust#:1001,SITA DEVI", Loan("GL1"));
                Assert.Equal("1,CHAIN,1,10.0,20000.0;2,BANGLE,2,4.5,9000.0", Items("GL1"));
                // Two journal rows are written: the advance debits GOLD LOAN against CASH, and the
                // collected charge debits CASH against LOAN SERVICE CHARGES.
                Assert.Equal("GOLD LOAN>CASH:20000.0:1;CASH>LOAN SERVICE CHARGES:150.0:2", Journal("GL1"));
                // The location counter keeps the last number used, GL1, while the cleared page
                // already offers GL2.
                Assert.Equal("GL1", Scalar("select entryValue from locations where fentry='loanNo' and locationId=1"));
                // Cleared for the next loan.
                Assert.Equal("GL2||0.00", C<TextBox>(f, "txtEntryNo").Text + "|" + C<TextBox>(f, "txtUcrNo").Text + "|" + C<DataGridView>(f, "g12").Columns[4].HeaderText);
            });
        }

        [Fact]
        public void AGoldLoanIsFoundByNumberEditedAndGivenANewNumber()
        {
            Ui.Run(() =>
            {
                CustomerRegistrationTests.Register("SITA DEVI", "9847000002", "");
                Form f = GoldLoanPage();
                C<TextBox>(f, "txtAdvance").Text = "20000";
                C<Button>(f, "btnAdd").PerformClick();
                // The srcId is kept to show that the search loads the same loan, and later that
                // the renumber keeps its srcId.
                string srcId = Scalar("select srcId from pledgeMaster where entryNo='GL1'");

                C<TextBox>(f, "txtEntryNo").Text = "GL1";
                C<Button>(f, "btnSearchReciept").PerformClick();
                // After a search, the entry number box's Tag holds the found loan's srcId.
                Assert.Equal(srcId, C<TextBox>(f, "txtEntryNo").Tag);
                Assert.Equal("1001|20000.00|150.00|19850.00|CHAIN|RING|3", C<TextBox>(f, "txtUcrNo").Text + "|" + C<TextBox>(f, "txtAdvance").Text + "|"
                    + C<TextBox>(f, "txtSvcCharges").Text + "|" + C<Label>(f, "lblNetTotal").Text + "|" + C<DataGridView>(f, "g1").Rows[0].Cells[1].Value
                    + "|" + C<DataGridView>(f, "g1").Rows[1].Cells[1].Value + "|" + C<DataGridView>(f, "g12").Columns[2].HeaderText);
                // A found loan can only be edited. Add is disabled so that it cannot be saved a
                // second time.
                Assert.True(C<Button>(f, "btnEdit").Enabled && !C<Button>(f, "btnAdd").Enabled);

                // RING, the second row, is made current so that btnX removes that item.
                C<DataGridView>(f, "g1").CurrentCell = C<DataGridView>(f, "g1").Rows[1].Cells[1];
                C<Button>(f, "btnX").PerformClick();
                C<TextBox>(f, "txtAdvance").Text = "12000";
                C<Button>(f, "btnEdit").PerformClick();
                // The edit changes the amount to 12000 in place. The charge stays 150 and the
                // number stays GL1.
                Assert.Equal("1|1001|12000.0|150.0|Y|2000.0|N|Loan No:GL1|Cust#:1001,SITA DEVI", Loan("GL1"));
                Assert.Equal("1,CHAIN,1,10.0,20000.0;", Items("GL1"));
                // The journal is rewritten for the new amount and still has exactly two rows.
                Assert.Equal("GOLD LOAN>CASH:12000.0:1;CASH>LOAN SERVICE CHARGES:150.0:2", Journal("GL1"));
                // Editing does not move the loan number counter.
                Assert.Equal("GL1", Scalar("select entryValue from locations where fentry='loanNo'"));

                C<TextBox>(f, "txtEntryNo").Text = "GL1";
                C<Button>(f, "btnSearchReciept").PerformClick();
                TabControl tabs = C<TabControl>(f, "tabControl2");
                // Renumbering is done on tabPage5 of the found loan.
                tabs.SelectedTab = (TabPage)C<Control>(f, "tabPage5");
                C<TextBox>(f, "txtEntryNo6").Text = "GL100";
                C<Button>(f, "btnChangeLonNo6").PerformClick();
                // The last three messages are the two confirmations the renumber asks for,
                // followed by its result.
                Assert.Equal(new[] { "[Change Loan No]|Change Loan No, Are You Sure?", "[Change Loan No]|Are You Absolutely Sure?", "|OK, Changed.." }, Ui.Messages.Skip(Ui.Messages.Count - 3));
                // The new number reaches both pledgeMaster and the source row of the same srcId.
                Assert.Equal("GL100|Loan No:GL100", Scalar("select p.entryNo||'|'||s.entryNo from pledgeMaster p join sources s on p.srcId=s.srcId where p.srcId=" + srcId));
            });
        }

        // Gold loan GL1 of customer 1001 saved, found by its number and its pawn ticket printed.
        private static Form PrintedPawnTicket()
        {
            CustomerRegistrationTests.Register("SITA DEVI", "9847000002", "");
            Form f = GoldLoanPage();
            C<TextBox>(f, "txtAdvance").Text = "20000";
            C<Button>(f, "btnAdd").PerformClick();
            // The page is cleared after the save, so the loan is loaded back by its number before
            // its ticket is printed.
            C<TextBox>(f, "txtEntryNo").Text = "GL1";
            C<Button>(f, "btnSearchReciept").PerformClick();
            C<Button>(f, "btnPrintPawn").PerformClick();
            return f;
        }

        [Fact]
        public void ThePawnTicketAndTheKycFormOfAFoundLoanAreWritten()
        {
            // The texts are kept in outer variables and checked after WithPdfs returns, by which
            // time the printingMedia setting has already been restored.
            string ticket = null, kyc = null;
            WithPdfs(() =>
            {
                Form f = PrintedPawnTicket();
                ticket = Pdf("ticket.pdf");
                C<Button>(f, "btnPrintKYC").PerformClick();
                kyc = Pdf("kyc.pdf");
            });
            // The PDF text shows strings as parenthesised operands. The ticket writes item names
            // as "Chain" and "Ring", with weights 10.00 + 4.50 = 14.50 and the advance of
            // 20000.00.
            foreach (string s in new[] { "(PAWN TICKET)", "(Client/Customer No:1001)", "(GL1)", "(Chain)", "(Ring)", "(10.00)", "(4.50)", "(14.50)", "(20000.00/-)" })
            {
                Assert.Contains(s, ticket);
            }
            // The KYC form dates the loan by CModule.systemDate in dd-MM-yyyy and lists each item
            // as a padded line of name, pieces and grams.
            foreach (string s in new[] { "(Client/Customer No:1001)", "(SITA DEVI)", "([Loan Details] Loan No:GL1 dtd " + CModule.systemDate.ToString("dd-MM-yyyy") + ")", "(CHAIN     1 No[s]    10.00 Gm)", "(Ernakulam PIN:682001)" })
            {
                Assert.Contains(s, kyc);
            }
        }

        [Fact]
        public void BothCopiesOfAPawnTicketInTheBoxLayoutNumberTheirArticles()
        {
            string ticket = null;
            // The box layout is switched on in the registry table before the page opens and
            // prints.
            Scalar("update registryTable set entryValue='1' where fentry='showDeclarationInBox'");
            WithPdfs(() =>
            {
                PrintedPawnTicket();
                ticket = Pdf("boxticket.pdf");
            });
            // Splitting on "(S#)" gives one more piece than there are occurrences, so 2 means the
            // header appears once in each copy.
            Assert.Equal(2, ticket.Split(new[] { "(S#)" }, StringSplitOptions.None).Length - 1);
        }

        [Fact]
        public void ARepledgeReleasesTheOldLoanAndCarriesItsItemsIntoANewOne()
        {
            Ui.Run(() =>
            {
                CustomerRegistrationTests.Register("SITA DEVI", "9847000002", "");
                Form f = GoldLoanPage();
                C<TextBox>(f, "txtAdvance").Text = "20000";
                C<Button>(f, "btnAdd").PerformClick();
                // The gold loan page is closed before the repledge page is opened from the menu.
                f.Close();

                f = Open("Gold repledge");
                // The repledge page has no button for registering a customer.
                Assert.Empty(f.Controls.Find("btnCustomer", true));
                // The loan to release is typed as the loan number; the redemption page loads it.
                C<TextBox>(f, "txtEntryNo").Text = "GL1";
                Ui.OnShown.Add(new KeyValuePair<Type, Action<Form>>(typeof(MoneyRedemption), d =>
                {
                    // The redemption dialog shows the whole 20000 as due, and it is released by
                    // paying all of it.
                    Assert.Equal("20000.00", C<TextBox>(d, "txtPrincipalDue").Text);
                    C<CheckBox>(d, "chkRelease").Checked = true;
                    Leave(d, "txtPrincipalPaid", "20000");
                    C<Button>(d, "btnAdd").PerformClick();
                }));
                C<Button>(f, "btnRedemption").PerformClick();
                // Releasing the loan marks GL1 as Disposed and closed.
                Assert.Equal("Disposed|Y", Scalar("select fstatus||'|'||closed from pledgeMaster where entryNo='GL1'"));
                DataGridView g1 = C<DataGridView>(f, "g1");
                // The advance is read through float and formatted again because its shown text can
                // differ in format. Numbering is automatic and cannot be switched off on this
                // page.
                Assert.Equal("1001|CHAIN|RING|20000.00|True|False", C<TextBox>(f, "txtUcrNo").Text + "|" + g1.Rows[0].Cells[1].Value + "|" + g1.Rows[1].Cells[1].Value
                    + "|" + string.Format("{0:0.00}", float.Parse(C<TextBox>(f, "txtAdvance").Text)) + "|" + C<CheckBox>(f, "chkAuto").Checked + "|" + C<CheckBox>(f, "chkAuto").Enabled);

                C<Button>(f, "btnAdd").PerformClick();
                // The new loan takes the next number, GL2, with the old loan's customer, amount,
                // charge and both items.
                Assert.Equal("1|1001|20000.0|150.0|Y|2000.0|N|Loan No:GL2|Cust#:1001,SITA DEVI", Loan("GL2"));
                Assert.Equal("1,CHAIN,1,10.0,20000.0;2,RING,2,4.5,9000.0", Items("GL2"));
            });
        }

        // The gold rate link opens the loan settings on the gram rate, which comes back typed; the
        // schemes button opens the gold schemes and leaves the rate.
        [Theory]
        [InlineData("linkLabel1", "tabPage2", "2450.50", "24505.00")]
        [InlineData("btnFinsettings", "tabPage1", "2000.00", "20000.00")]
        public void TheGramRateComesBackFromTheLoanSettings(string opener, string page, string rate, string value)
        {
            Ui.Run(() =>
            {
                Form f = Open("Gold loan");
                Ui.OnShown.Add(new KeyValuePair<Type, Action<Form>>(typeof(InterestSchemes), d =>
                {
                    Assert.Equal(page, C<TabControl>(d, "tabControl1").SelectedTab.Name);
                    // Typing 2450.5 into the settings and closing the dialog is what the page
                    // either takes up or ignores, depending on which control opened it.
                    C<TextBox>(d, "txtGoldGmRate").Text = "2450.5";
                    d.Close();
                }));
                if (opener == "linkLabel1")
                    CustomerRegistrationTests.Raise(C<LinkLabel>(f, opener), "OnLinkClicked", new LinkLabelLinkClickedEventArgs(null));
                else
                    C<Button>(f, opener).PerformClick();
                // The link case comes back with 2450.50, while the schemes button keeps 2000.00.
                // For 10 g, the value is 10 × 2450.50 = 24505.00 in the first case and 10 × 2000 =
                // 20000.00 in the second.
                Assert.Equal(rate, C<TextBox>(f, "txtGmRate").Text);
                Item(f, "CHAIN", "1", "10");
                Assert.Equal(value, C<DataGridView>(f, "g1").Rows[0].Cells[4].Value);
            });
        }

        // Group G1 of customers 1001 (its leader) and 1002, as the customer groups page saves it.
        private static void Group()
        {
            // The registration order makes the leader 1001 and the other member 1002.
            CustomerRegistrationTests.Register("RAMAN NAIR", "9847000001", "");
            CustomerRegistrationTests.Register("SITA DEVI", "9847000002", "");
            // The group's main record is saved first, and the id it returns is the custId under
            // which both members are added.
            string g = Vouchers.Proc("add_Edit_customerGroup_main", "@pCustId", 0, "@pSubCustId", 1, "@pUcrNo", "G1", "@pRegDate", CModule.systemDate.Date,
                "@pAdress", "NA", "@pLmyUserId", 1, "@pLmyDateId", 1, "@pRemarks", "NA", "@pStatus", "Regd Only", "@pUcrNoF", "G", "@pUcrNoN", 1, "@pUcrNoC", "")
                .ExecuteScalar().ToString();
            // Sub-customers 1 and 2, with serial numbers 1 and 2, are listed on the micro page as
            // 1001 and 1002.
            Vouchers.Proc("add_Edit_customerGroup", "@pCustId", g, "@pSubCustId", 1, "@pSlNo", 1).ExecuteNonQuery();
            Vouchers.Proc("add_Edit_customerGroup", "@pCustId", g, "@pSubCustId", 2, "@pSlNo", 2).ExecuteNonQuery();
        }

        [Fact]
        public void AMicroFinanceLoanOfAGroupIsSavedFoundEditedAndCleared()
        {
            Ui.Run(() =>
            {
                Group();
                // A second scheme, of type 11, is added so that the test can switch schemes before
                // searching.
                Scalar("insert into microSchemes (fscheme, amount, members, dwm, installments, premium, interest, cc, svc, typeId) values ('WEEKLY GROUP 5 X 2000', 2000, 5, 'W', 50, 1000, 0, 0, 50, 11)");
                Form f = Open("Micro / personal loans");
                // The micro / personal page opens on its group tab.
                Assert.Equal("tabPage2", C<TabControl>(f, "tabControl2").SelectedTab.Name);
                // The default scheme gives 10 members, an advance of 50000.00 and a charge of
                // 100.00, under the first micro number, MF1.
                Assert.Equal("MF1|WEEKLY GROUP 10 X 5000|10|50000.00|100.00", C<TextBox>(f, "txtEntryNo2").Text + "|" + C<ComboBox>(f, "cmbScheme2").Text + "|"
                    + C<TextBox>(f, "txtMembers2").Text + "|" + C<TextBox>(f, "txtAdvance2").Text + "|" + C<TextBox>(f, "txtSvcCharges2").Text);
                C<ComboBox>(f, "cmbUcrNo2").Text = "G1";
                Assert.StartsWith("RAMAN NAIR", C<Label>(f, "lblCustDetails2").Text);
                // Choosing G1 lists its members by customer number in slNo order.
                Assert.Equal("1001,1002", string.Join(",", C<DataGridView>(f, "g2").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[2].Value)));
                C<Button>(f, "btnAdd2").PerformClick();
                // The group loan is saved with type 11 and the group number G1 in place of a
                // customer number.
                Assert.Equal("11|G1|50000.0|100.0|Y|110.0|Y|Loan No:MF1|Cust#:G1,RAMAN NAIR", Loan("MF1"));
                Assert.Equal("DAILY LOAN>CASH:50000.0:1;CASH>LOAN SERVICE CHARGES:100.0:2", Journal("MF1"));
                // The MF counter now holds MF1, and the page is reset for MF2 with no customer
                // chosen.
                Assert.Equal("MF1|MF2|-Select One-", Scalar("select entryValue from locations where fentry='loanNoMf'") + "|" + C<TextBox>(f, "txtEntryNo2").Text
                    + "|" + C<ComboBox>(f, "cmbUcrNo2").Text);

                // Found after another scheme is chosen: its own scheme's members, its own premium kept by the edit.
                C<ComboBox>(f, "cmbScheme2").Text = "WEEKLY GROUP 5 X 2000";
                C<TextBox>(f, "txtEntryNo2").Text = "MF1";
                C<Button>(f, "btnSearch2").PerformClick();
                // The search puts back the loan's own scheme and its 10 members in place of the
                // scheme just chosen.
                Assert.Equal("WEEKLY GROUP 10 X 5000|10|G1|True|False", C<ComboBox>(f, "cmbScheme2").Text + "|" + C<TextBox>(f, "txtMembers2").Text + "|"
                    + C<ComboBox>(f, "cmbUcrNo2").Text + "|" + C<Button>(f, "btnEdit2").Enabled + "|" + C<Button>(f, "btnAdd2").Enabled);
                // Unchecking collect-now keeps the charge at 100 but marks it N, and the journal
                // drops its charge row.
                C<CheckBox>(f, "chkCollectSvcNow2").Checked = false;
                C<TextBox>(f, "txtAdvance2").Text = "40000";
                C<Button>(f, "btnEdit2").PerformClick();
                Assert.Equal("11|G1|40000.0|100.0|N|110.0|Y|Loan No:MF1|Cust#:G1,RAMAN NAIR", Loan("MF1"));
                Assert.Equal("DAILY LOAN>CASH:40000.0:1", Journal("MF1"));

                C<TextBox>(f, "txtEntryNo2").Text = "MF1";
                C<Button>(f, "btnSearch2").PerformClick();
                C<Button>(f, "btnClear2").PerformClick();
                // Clearing after a search returns to the next number, an empty member grid and Add
                // mode.
                Assert.Equal("MF2|-Select One-||0|True|False", C<TextBox>(f, "txtEntryNo2").Text + "|" + C<ComboBox>(f, "cmbUcrNo2").Text + "|"
                    + C<Label>(f, "lblCustDetails2").Text + "|" + C<DataGridView>(f, "g2").RowCount + "|" + C<Button>(f, "btnAdd2").Enabled + "|" + C<Button>(f, "btnEdit2").Enabled);
            });
        }

        [Fact]
        public void APersonalLoanIsSavedFoundPrintedEditedAndCleared()
        {
            string kyc = null;
            WithPdfs(() =>
            {
                CustomerRegistrationTests.Register("SITA DEVI", "9847000002", "");
                Form f = Open("Micro / personal loans");
                C<TabControl>(f, "tabControl2").SelectedTab = (TabPage)C<Control>(f, "tabPage3");
                C<ComboBox>(f, "cmbUcrNo3").Text = "1001";
                Assert.StartsWith("SITA DEVI", C<Label>(f, "lblCustDetails3").Text);
                ComboBox scheme = C<ComboBox>(f, "cmbScheme3");
                // The index is moved away and back so that the change is seen even when index 0
                // was already selected. Setting the same index again would not raise
                // SelectedIndexChanged.
                scheme.SelectedIndex = -1;
                scheme.SelectedIndex = 0;
                // The first personal scheme gives 1 member, an advance of 20000.00 and a charge of
                // 200.00.
                Assert.Equal("1|20000.00|200.00", C<TextBox>(f, "txtMembers3").Text + "|" + C<TextBox>(f, "txtAdvance3").Text + "|" + C<TextBox>(f, "txtSvcCharges3").Text);
                C<TextBox>(f, "txtRemarks3").Text = "FIRST";
                C<Button>(f, "btnAdd3").PerformClick();
                // Personal loans are saved with type 12 but draw numbers from the same MF series
                // as group loans.
                Assert.Equal("12|1001|20000.0|200.0|Y|440.0|Y|Loan No:MF1|Cust#:1001,SITA DEVI", Loan("MF1"));
                Assert.Equal("DAILY LOAN>CASH:20000.0:1;CASH>LOAN SERVICE CHARGES:200.0:2", Journal("MF1"));
                // The page is cleared for the next loan, which is added on it.
                Assert.Equal("MF2|-Select One-|0.00|", C<TextBox>(f, "txtEntryNo3").Text + "|" + C<ComboBox>(f, "cmbUcrNo3").Text + "|"
                    + C<TextBox>(f, "txtAdvance3").Text + "|" + C<TextBox>(f, "txtRemarks3").Text);
                C<ComboBox>(f, "cmbUcrNo3").Text = "1001";
                C<TextBox>(f, "txtAdvance3").Text = "5000";
                C<Button>(f, "btnAdd3").PerformClick();
                // The second loan, with only the customer and a 5000 advance typed on the cleared
                // page, is saved with a charge of 0.0.
                Assert.Equal("12|1001|5000.0|0.0|Y|440.0|Y|Loan No:MF2|Cust#:1001,SITA DEVI", Loan("MF2"));

                C<TextBox>(f, "txtEntryNo3").Text = "MF1";
                C<Button>(f, "btnSearch3").PerformClick();
                Assert.Equal("1001|20000.00|True", C<ComboBox>(f, "cmbUcrNo3").Text + "|" + C<TextBox>(f, "txtAdvance3").Text + "|" + C<Button>(f, "btnEdit3").Enabled);
                C<Button>(f, "btnPrintKYC3").PerformClick();
                // The KYC form of MF1 is printed while the loan is found and before it is edited.
                kyc = Pdf("kyc3.pdf");
                C<TextBox>(f, "txtAdvance3").Text = "15000";
                C<Button>(f, "btnEdit3").PerformClick();
                Assert.Equal("12|1001|15000.0|200.0|Y|440.0|Y|Loan No:MF1|Cust#:1001,SITA DEVI", Loan("MF1"));
                // The edit changes MF1 in place and adds no loan.
                Assert.Equal(2, int.Parse(Scalar("select count(*) from pledgeMaster")));

                // Clear after a search starts a new loan, which Add saves.
                C<TextBox>(f, "txtEntryNo3").Text = "MF1";
                C<Button>(f, "btnSearch3").PerformClick();
                C<Button>(f, "btnClear3").PerformClick();
                // MF1 and MF2 are both used, so the cleared page offers MF3, with only Add
                // enabled.
                Assert.Equal("MF3|-Select One-|0.00|True|False|False", C<TextBox>(f, "txtEntryNo3").Text + "|" + C<ComboBox>(f, "cmbUcrNo3").Text + "|" + C<TextBox>(f, "txtAdvance3").Text
                    + "|" + C<Button>(f, "btnAdd3").Enabled + "|" + C<Button>(f, "btnEdit3").Enabled + "|" + C<Button>(f, "btnRemove3").Enabled);
                C<ComboBox>(f, "cmbUcrNo3").Text = "1001";
                // A cleared advance is refused, not thrown.
                C<TextBox>(f, "txtAdvance3").Text = "";
                C<Button>(f, "btnAdd3").PerformClick();
                // The empty advance is stopped by a message instead of an exception.
                Assert.Equal("[Invalid Data Entry!]|Advance Amount is not a Number..", Ui.Messages.Last());
                C<TextBox>(f, "txtAdvance3").Text = "3000";
                C<Button>(f, "btnAdd3").PerformClick();
                Assert.StartsWith("12|1001|3000.0|", Loan("MF3"));
            });
            // The personal KYC form shows the scheme name and its amount in place of item lines.
            foreach (string s in new[] { "(Client/Customer No:1001)", "(SITA DEVI)", "([Loan Details] Loan No:MF1 dtd " + CModule.systemDate.ToString("dd-MM-yyyy") + ")",
                "(WEEKLY PERSONAL 20000     Rs.20000.00)", "(Ernakulam PIN:682001)" })
            {
                Assert.Contains(s, kyc);
            }
        }

        // Customers 1001 (RAMAN NAIR, Kerala, Active) and 1002 (SITA DEVI, Tamil Nadu) on the
        // gold loan page's search tab.
        private static Form SearchPage()
        {
            // A second state is added before registration so that 1002 can be moved to state,
            // city, place and post office ids 2.
            CustomerRegistrationTests.SecondState();
            CustomerRegistrationTests.Register("RAMAN NAIR", "9847000001", "");
            CustomerRegistrationTests.Register("SITA DEVI", "9847000002", "");
            Scalar("update customerMaster set stateId=2, cityId=2, placeId=2, poId=2 where ucrNo='1002'");
            // Only 1001 is made Active, so the status filter can tell the two customers apart.
            Scalar("update customerMaster set statusId=(select statusId from customerStatus where fstatus='Active') where ucrNo='1001'");
            Form f = Open("Gold loan");
            C<TabControl>(f, "tabControl2").SelectedTab = (TabPage)C<Control>(f, "tabPage4");
            return f;
        }

        private static string Found(Form f)
        {
            // Lists the customer numbers (column 2) of the search grid, skipping the grid's
            // new-row placeholder.
            return string.Join(",", C<DataGridView>(f, "g4").Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells[2].Value));
        }

        [Fact]
        public void ACustomerFoundByNameIsTakenIntoTheGoldLoanPage()
        {
            Ui.Run(() =>
            {
                Form f = SearchPage();
                C<TextBox>(f, "txtName2").Text = "SI";
                // Enter in the name box runs the search, and "SI" matches only customer 1002.
                CustomerRegistrationTests.Raise(C<TextBox>(f, "txtName2"), "OnKeyPress", new KeyPressEventArgs('\r'));
                Assert.Equal("1002", Found(f));
                // Clicking the found row moves the page back to the loan tab with that customer
                // loaded.
                Vouchers.Click(C<DataGridView>(f, "g4"), 0);
                // The print button's Tag holds the customer's details as 21 fields separated by
                // ';'.
                Assert.Equal("tabPage1|1002|SITA DEVI|9847000002|21", C<TabControl>(f, "tabControl2").SelectedTab.Name + "|" + C<TextBox>(f, "txtUcrNo").Text + "|"
                    + C<TextBox>(f, "txtUcrNo").Tag + "|" + C<TextBox>(f, "txtMobileNo").Text + "|" + C<Button>(f, "btnPrintKYC").Tag.ToString().Split(';').Length);
                Assert.StartsWith("[1002] SITA DEVI", C<Label>(f, "lblCustDetails").Text);
                // The totals still follow the advance.
                C<TextBox>(f, "txtAdvance").Text = "5000";
                // For an advance of 5000 the charge is 50, which leaves a net of 4950.
                Assert.Equal("50.00|4950.00", C<TextBox>(f, "txtSvcCharges").Text + "|" + C<Label>(f, "lblNetTotal").Text);
            });
        }

        [Theory]
        [InlineData("cmbState2", "TAMIL NADU", "1002")]
        [InlineData("cmbCity2", "ERNAKULAM", "1001")]
        [InlineData("cmbPostOffice2", "ADYAR", "1002")]
        [InlineData("cmbStatus2", "Active", "1001")]
        [InlineData("dtpFromDate", "tomorrow", "")]
        public void CustomersAreSearchedByStateCityPostOfficeStatusAndDate(string filter, string value, string found)
        {
            Ui.Run(() =>
            {
                Form f = SearchPage();
                // The "tomorrow" case sets the From date a day past the system date, so no
                // registration qualifies and the result is empty.
                if (value == "tomorrow")
                    C<DateTimePicker>(f, filter).Value = CModule.systemDate.AddDays(1);
                else
                    C<ComboBox>(f, filter).Text = value;
                C<Button>(f, "btnSearch4").PerformClick();
                Assert.Equal(found, Found(f));
            });
        }

        [Fact]
        public void TheLoanNumberFormatIsCheckedThePledgeDateKeptInTheYearHelpShownAndThePageClosed()
        {
            Ui.Run(() =>
            {
                Form f = Open("Gold loan");
                // "12A" puts digits before a letter and is refused, because a reference number
                // must be letters followed by digits.
                Leave(f, "txtEntryNo", "12A");
                Assert.Equal("[Reference No 12A is in Invalid FORMAT]|Valid Reference No Format is LETTERs+DIGITs [Ex., A100] only.", Ui.Messages.Last());
                DateTimePicker date = C<DateTimePicker>(f, "dtpPledgeDate");
                // A date three days before the financial year starts is moved up to its first day.
                date.Value = CModule.beginFinYear.AddDays(-3);
                Assert.Equal(CModule.beginFinYear, date.Value.Date);
                // A date five days past the year's end is moved back to its last day, one year
                // after the start less a day.
                date.Value = CModule.beginFinYear.AddYears(1).AddDays(5);
                Assert.Equal(CModule.beginFinYear.AddYears(1).AddDays(-1), date.Value.Date);
                C<Button>(f, "btnHelp").PerformClick();
                Assert.StartsWith("[Help?]|[1]. How to Edit a Loan?", Ui.Messages.Last());
                MainForm main = (MainForm)f.MdiParent;
                // The status text is blanked so that the last assert can show that closing the
                // page writes CModule.softwareBy back into it.
                main.statusStrip.Items[4].Text = "";
                C<Button>(f, "btnClose").PerformClick();
                Assert.True(f.IsDisposed);
                Assert.Equal(CModule.softwareBy, main.statusStrip.Items[4].Text);
            });
        }

        // A loan of each page, its charge collected now or later, under the next number or a typed
        // one: the charge's journal row and the counter follow.
        [Theory]
        [InlineData("gold", false, "GX7", "GX7|N|1|GL0")]
        [InlineData("micro", true, "MX5", "MX5|Y|2|MF0")]
        [InlineData("personal", false, "", "MF1|N|1|MF1")]
        public void TheChargeIsPostedOnlyWhenCollectedAndOnlyTheNextNumberMovesTheCounter(string page, bool collectNow, string typedNo, string expected)
        {
            Ui.Run(() =>
            {
                Group();
                Form f = page == "gold" ? GoldLoanPage() : Open("Micro / personal loans");
                // The suffix picks each tab's own controls: none for gold, "2" for micro and "3"
                // for personal.
                string n = page == "gold" ? "" : page == "micro" ? "2" : "3";
                if (page == "gold")
                    C<TextBox>(f, "txtAdvance").Text = "20000";
                else if (page == "micro")
                    C<ComboBox>(f, "cmbUcrNo2").Text = "G1";
                else
                {
                    C<TabControl>(f, "tabControl2").SelectedTab = (TabPage)C<Control>(f, "tabPage3");
                    C<ComboBox>(f, "cmbUcrNo3").Text = "1001";
                    C<TextBox>(f, "txtAdvance3").Text = "20000";
                    C<TextBox>(f, "txtSvcCharges3").Text = "200";
                }
                C<CheckBox>(f, "chkCollectSvcNow" + n).Checked = collectNow;
                if (typedNo != "")
                {
                    // On the gold page chkEnableAuto is checked first, then automatic numbering is
                    // turned off so that the typed number is used.
                    if (page == "gold")
                        C<CheckBox>(f, "chkEnableAuto").Checked = true;
                    C<CheckBox>(f, "chkAuto" + n).Checked = false;
                    C<TextBox>(f, "txtEntryNo" + n).Text = typedNo;
                }
                C<Button>(f, "btnAdd" + n).PerformClick();
                // The query has no filter because each case saves exactly one loan. A typed number
                // leaves the counter where it was (GL0 or MF0), and the next number moves it
                // (MF1). An uncollected charge leaves one journal row, and a collected one leaves
                // two.
                Assert.Equal(expected, Scalar("select entryNo||'|'||svcCollected||'|'||(select count(*) from journal j where j.srcId=p.srcId)||'|'||"
                    + "(select entryValue from locations where fentry='" + (page == "gold" ? "loanNo" : "loanNoMf") + "') from pledgeMaster p"));
            });
        }

        // Saves refused: no customer, a pledge date other than today (answered No), a number in use.
        [Theory]
        [InlineData("customer", "")]
        [InlineData("date", "[Different Computer Date & Bill Date!]|Not Saved.  If Financial Year Change Required, See Registration->Regn Settings")]
        [InlineData("number", "Duplicate Ref No!|Duplicate Ref#: GL1\n [To Change this Sequence, Settings->Bill/Receipt No]\n [Also Ensure Logged into proper Location]\nContinue to Save?")]
        public void AGoldLoanIsNotSavedWithoutACustomerOnAnotherDayOrUnderANumberInUse(string refusal, string message)
        {
            Ui.Run(() =>
            {
                CustomerRegistrationTests.Register("SITA DEVI", "9847000002", "");
                Form f = GoldLoanPage();
                C<TextBox>(f, "txtAdvance").Text = "20000";
                int loans = 0;
                if (refusal == "customer")
                    C<TextBox>(f, "txtUcrNo").Tag = "0";
                else if (refusal == "date")
                {
                    // The pledge date is set a day away from the system date, and the prompt this
                    // raises is answered No.
                    C<DateTimePicker>(f, "dtpPledgeDate").Value = CModule.systemDate.AddDays(-1 < (CModule.systemDate - CModule.beginFinYear).Days ? -1 : 1);
                    Ui.Answers.Enqueue(DialogResult.No);
                }
                else
                {
                    // GL1 is saved first, then a second page is given the same number typed by
                    // hand.
                    C<Button>(f, "btnAdd").PerformClick();
                    loans = 1;
                    f = GoldLoanPage();
                    C<TextBox>(f, "txtAdvance").Text = "20000";
                    C<CheckBox>(f, "chkEnableAuto").Checked = true;
                    C<CheckBox>(f, "chkAuto").Checked = false;
                    C<TextBox>(f, "txtEntryNo").Text = "GL1";
                    // The answers are used in order by the prompts the save shows. The
                    // duplicate-number prompt is the last message, and it is answered No.
                    Ui.Answers.Enqueue(DialogResult.Yes);
                    Ui.Answers.Enqueue(DialogResult.No);
                }
                // Only the messages raised by this save are compared. If there are none, the
                // result is the empty string.
                int before = Ui.Messages.Count;
                C<Button>(f, "btnAdd").PerformClick();
                Assert.Equal(message, Ui.Messages.Skip(before).LastOrDefault() ?? "");
                // A refused save adds no loan, so the count stays at the loans saved before it.
                Assert.Equal(loans.ToString(), Scalar("select count(*) from pledgeMaster"));
            });
        }

        // More than ten tariff bands are all read, and the page still gets its numbers.
        [Fact]
        public void EveryTariffBandIsReadBeyondTheTenth()
        {
            // Bands 2 to 10 add limits of 200000 to 1000000, with charges of 200 to 1000.
            for (int band = 2; band <= 10; band++)
                Scalar("insert into loanSvcTarif (typeId, loan, svc) values (1, " + band * 100000 + ", " + band * 100 + ")");
            Ui.Run(() =>
            {
                Form f = Open("Gold loan");
                C<CheckBox>(f, "chkCollectSvcNow").Checked = true;
                C<TextBox>(f, "txtAdvance").Text = "850000";
                // 850000 is above the 800000 band and within the 900000 band, so the charge is
                // 900.00.
                Assert.Equal("GL1|900.00", C<TextBox>(f, "txtEntryNo").Text + "|" + C<TextBox>(f, "txtSvcCharges").Text);
            });
        }

        // The service charge is the tariff's for the advance: the smallest band that holds it, the
        // largest beyond them; collected later it leaves the net total at the advance.
        [Theory]
        [InlineData("5000", true, "50.00|4950.00")]
        [InlineData("60000", true, "250.00|59750.00")]
        [InlineData("200000", true, "250.00|199750.00")]
        [InlineData("20000", false, "150.00|20000.00")]
        public void TheServiceChargeFollowsTheTariffAndTheNetTotalTheCollection(string advance, bool collectNow, string expected)
        {
            Ui.Run(() =>
            {
                Form f = Open("Gold loan");
                C<CheckBox>(f, "chkCollectSvcNow").Checked = collectNow;
                C<TextBox>(f, "txtAdvance").Text = advance;
                // 60000 falls in the 250 band. 200000 lies beyond every band and takes the largest
                // charge, 250. When collected, the net is the advance less the charge, so 5000 −
                // 50 = 4950.
                Assert.Equal(expected, C<TextBox>(f, "txtSvcCharges").Text + "|" + C<Label>(f, "lblNetTotal").Text);
            });
        }
    }
}
