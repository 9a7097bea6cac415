using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ValsaTor.Tests
{
    public class MoneyLendingTests
    {
        private static readonly string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "valsator-loans") + Path.DirectorySeparatorChar;

        public MoneyLendingTests()
        {
            Ui.FreshDatabase("loans-moneylending");
            DbModule.loginLocationId = "1";
            // As Program sets it: the financial year that holds today.
            DateTime today = DateTime.Today;
            CModule.beginFinYear = new DateTime(today.Month >= 4 ? today.Year : today.Year - 1, 4, 1);
        }

        private static T C<T>(Control f, string name) where T : Control
        {
            return Ui.Find<T>(f, name);
        }

        private static string Scalar(string sql)
        {
            return CustomerRegistrationTests.Scalar(sql);
        }

        private static void Leave(Control f, string box, string text)
        {
            C<TextBox>(f, box).Text = text;
            CustomerRegistrationTests.Raise(C<TextBox>(f, box), "OnLeave", EventArgs.Empty);
        }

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
            Leave(f, "txtValue", C<TextBox>(f, "txtValue").Text);
        }

        // The gold loan page with customer 1001 (found by its number) and two items: 3 pieces,
        // 14.5 g worth 29000 at 2000 a gram.
        private static Form GoldLoanPage(string menu = "Gold loan")
        {
            Form f = Open(menu);
            C<TextBox>(f, "txtUcrNo").Text = "1001";
            CustomerRegistrationTests.Raise(C<TextBox>(f, "txtUcrNo"), "OnKeyPress", new System.Windows.Forms.KeyPressEventArgs('\r'));
            Item(f, "CHAIN", "1", "10");
            Item(f, "RING", "2", "4.5");
            return f;
        }

        private static string Journal(string entryNo)
        {
            return string.Join(";", Enumerable.Range(0, int.Parse(Scalar("select count(*) from journal j join pledgeMaster p on j.srcId=p.srcId where p.entryNo='" + entryNo + "'")))
                .Select(i => Scalar("select a.account||'>'||c.account||':'||j.amount||':'||j.slNo from journal j join pledgeMaster p on j.srcId=p.srcId "
                    + "join accounts a on j.debitAccId=a.accId join accounts c on j.creditAccId=c.accId where p.entryNo='" + entryNo + "' order by j.journalId limit 1 offset " + i)));
        }

        private static string Loan(string entryNo)
        {
            return Scalar("select p.typeId||'|'||c.ucrNo||'|'||p.amount||'|'||p.svcCharges||'|'||p.svcCollected||'|'||p.gmRate||'|'||p.gc||'|'||s.entryNo||'|'||s.entryNo2 "
                + "from pledgeMaster p join customerMaster c on p.custId=c.custId join sources s on p.srcId=s.srcId where p.entryNo='" + entryNo + "'");
        }

        private static string Items(string entryNo)
        {
            return string.Join(";", Enumerable.Range(1, 2).Select(i => Scalar("select ps.slNo||','||ornament||','||qty||','||weight||','||value from pledgeSub ps "
                + "join pledgeMaster p on ps.srcId=p.srcId where p.entryNo='" + entryNo + "' and ps.slNo=" + i)));
        }

        // Runs body with the PDFs written into this class's own folder.
        private static void WithPdfs(Action body)
        {
            Directory.CreateDirectory(folder);
            File.Delete(folder + "KYCform.pdf");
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
            File.Copy(folder + "KYCform.pdf", folder + name, true);
            return CustomerRegistrationTests.PdfText(folder + name);
        }

        [Fact]
        public void AGoldLoanForANewCustomerIsSavedWithItsItemsJournalAndTheNextNumber()
        {
            Ui.Run(() =>
            {
                Form f = Open("Gold loan");
                Assert.Equal("GL1", C<TextBox>(f, "txtEntryNo").Text);
                Ui.OnShown.Add(new KeyValuePair<Type, Action<Form>>(typeof(CustomerRegistration), d =>
                {
                    C<TextBox>(d, "txtName").Text = "SITA DEVI";
                    C<TextBox>(d, "txtGuardian").Text = "RAMAN";
                    C<TextBox>(d, "txtMobileNo").Text = "9847000002";
                    C<Button>(d, "btnAdd").PerformClick();
                }));
                C<Button>(f, "btnCustomer").PerformClick();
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
                Assert.Equal("3|14.50|29000.00|21750.00", g12.Columns[2].HeaderText + "|" + g12.Columns[3].HeaderText + "|" + g12.Columns[4].HeaderText
                    + "|" + C<TextBox>(f, "txtEligible").Text);
                C<TextBox>(f, "txtAdvance").Text = "20000";
                Assert.Equal("150.00|19850.00", C<TextBox>(f, "txtSvcCharges").Text + "|" + C<Label>(f, "lblNetTotal").Text);
                C<Button>(f, "btnAdd").PerformClick();

                Assert.Contains("|OK..", Ui.Messages);
                Assert.Equal("1|1001|20000.0|150.0|Y|2000.0|N|Loan No:GL1|Cust#:1001,SITA DEVI", Loan("GL1"));
                Assert.Equal("1,CHAIN,1,10.0,20000.0;2,BANGLE,2,4.5,9000.0", Items("GL1"));
                Assert.Equal("GOLD LOAN>CASH:20000.0:1;CASH>LOAN SERVICE CHARGES:150.0:2", Journal("GL1"));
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
                string srcId = Scalar("select srcId from pledgeMaster where entryNo='GL1'");

                C<TextBox>(f, "txtEntryNo").Text = "GL1";
                C<Button>(f, "btnSearchReciept").PerformClick();
                Assert.Equal(srcId, C<TextBox>(f, "txtEntryNo").Tag);
                Assert.Equal("1001|20000.00|150.00|19850.00|CHAIN|RING|3", C<TextBox>(f, "txtUcrNo").Text + "|" + C<TextBox>(f, "txtAdvance").Text + "|"
                    + C<TextBox>(f, "txtSvcCharges").Text + "|" + C<Label>(f, "lblNetTotal").Text + "|" + C<DataGridView>(f, "g1").Rows[0].Cells[1].Value
                    + "|" + C<DataGridView>(f, "g1").Rows[1].Cells[1].Value + "|" + C<DataGridView>(f, "g12").Columns[2].HeaderText);
                Assert.True(C<Button>(f, "btnEdit").Enabled && !C<Button>(f, "btnAdd").Enabled);

                C<DataGridView>(f, "g1").CurrentCell = C<DataGridView>(f, "g1").Rows[1].Cells[1];
                C<Button>(f, "btnX").PerformClick();
                C<TextBox>(f, "txtAdvance").Text = "12000";
                C<Button>(f, "btnEdit").PerformClick();
                Assert.Equal("1|1001|12000.0|150.0|Y|2000.0|N|Loan No:GL1|Cust#:1001,SITA DEVI", Loan("GL1"));
                Assert.Equal("1,CHAIN,1,10.0,20000.0;", Items("GL1"));
                Assert.Equal("GOLD LOAN>CASH:12000.0:1;CASH>LOAN SERVICE CHARGES:150.0:2", Journal("GL1"));
                Assert.Equal("GL1", Scalar("select entryValue from locations where fentry='loanNo'"));

                C<TextBox>(f, "txtEntryNo").Text = "GL1";
                C<Button>(f, "btnSearchReciept").PerformClick();
                TabControl tabs = C<TabControl>(f, "tabControl2");
                tabs.SelectedTab = (TabPage)C<Control>(f, "tabPage5");
                C<TextBox>(f, "txtEntryNo6").Text = "GL100";
                C<Button>(f, "btnChangeLonNo6").PerformClick();
                Assert.Equal(new[] { "[Change Loan No]|Change Loan No, Are You Sure?", "[Change Loan No]|Are You Absolutely Sure?", "|OK, Changed.." }, Ui.Messages.Skip(Ui.Messages.Count - 3));
                Assert.Equal("GL100|Loan No:GL100", Scalar("select p.entryNo||'|'||s.entryNo from pledgeMaster p join sources s on p.srcId=s.srcId where p.srcId=" + srcId));
            });
        }

        [Fact]
        public void ThePawnTicketAndTheKycFormOfAFoundLoanAreWritten()
        {
            string ticket = null, kyc = null;
            WithPdfs(() =>
            {
                CustomerRegistrationTests.Register("SITA DEVI", "9847000002", "");
                Form f = GoldLoanPage();
                C<TextBox>(f, "txtAdvance").Text = "20000";
                C<Button>(f, "btnAdd").PerformClick();
                C<TextBox>(f, "txtEntryNo").Text = "GL1";
                C<Button>(f, "btnSearchReciept").PerformClick();
                C<Button>(f, "btnPrintPawn").PerformClick();
                ticket = Pdf("ticket.pdf");
                C<Button>(f, "btnPrintKYC").PerformClick();
                kyc = Pdf("kyc.pdf");
            });
            foreach (string s in new[] { "(PAWN TICKET)", "(Client/Customer No:1001)", "(GL1)", "(Chain)", "(Ring)", "(10.00)", "(4.50)", "(14.50)", "(20000.00/-)" })
            {
                Assert.Contains(s, ticket);
            }
            foreach (string s in new[] { "(Client/Customer No:1001)", "(SITA DEVI)", "([Loan Details] Loan No:GL1 dtd " + CModule.systemDate.ToString("dd-MM-yyyy") + ")", "(CHAIN     1 No[s]    10.00 Gm)", "(Ernakulam PIN:682001)" })
            {
                Assert.Contains(s, kyc);
            }
        }
    }
}
