using System;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ValsaTor.Tests
{
    public class SuppliersPaymentTests
    {
        public SuppliersPaymentTests()
        {
            Ui.FreshDatabase("suppliers-supplierspayment");
            CModule.systemDate = DateTime.Now;
            CModule.beginFinYear = new DateTime(DateTime.Today.Month >= 4 ? DateTime.Today.Year : DateTime.Today.Year - 1, 4, 1);
            // A supplier, a customer and a team with their accounts, a bank, and the discount and
            // bank charges accounts the registry names.
            Party("ACME TRADERS", 16, "S");
            Party("RAVI KUMAR", 15, "C");
            int team = Books.Account("MASON TEAM", 16);
            Books.Scalar("insert into teams (accId, teamNo, teamName, internal) values (@p0, 'T01', 'MASON TEAM', 'N')", team);
            Books.Scalar("insert into accounts (account, mainHeadId, subHeadId) values ('STATE BANK', 17, 61)");
            Books.Scalar("insert into accountVsCategory (accId, catId) select accId, 1 from accounts where account='STATE BANK'");
            Setting("discountRcvdId", Books.Account("DISCOUNT RECEIVED", 31));
            Setting("discountAllowedId", Books.Account("DISCOUNT ALLOWED", 33));
            Setting("bankChargesPaidId", Books.Account("BANK CHARGES", 33));
            Setting("bankChargesCollectedId", Books.Account("BANK CHARGES COLLECTED", 31));
        }

        static void Party(string name, int head, string csb)
        {
            Books.Scalar("insert into customers (accId, custNo, customer, csb) values (@p0, @p1, @p2, @p3)", Books.Account(name, head), "C" + head, name, csb);
        }

        static void Setting(string key, object value)
        {
            Books.Scalar("update registryTable set entryValue=@p1 where fentry=@p0", key, value.ToString());
        }

        // The rows of a query, each as "a|b|c".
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
                return r.Cast<IDataRecord>().Select(x => string.Join("|", Enumerable.Range(0, x.FieldCount).Select(c => Convert.ToString(x[c])))).ToArray();
            }
        }

        // The journal lines of an entry as "debit|credit|amount|other account", in their order.
        static string[] Lines(string entryNo)
        {
            return Query("select d.account, c.account, j.amount, o.account from journal j join sources s on s.srcId=j.srcId join accounts d on d.accId=j.debitAccId "
                + "join accounts c on c.accId=j.creditAccId join accounts o on o.accId=j.otherAccId where s.entryNo=@p0 order by j.slNo", entryNo);
        }

        // The cheque / DD record of an entry: number, mode, bank, amount, charges, type.
        static string[] NonCash(string entryNo)
        {
            return Query("select n.entryNo, m.paymentMode, b.account, n.amount, n.ownCharges, n.partyCharges, n.type from nonCashSources n join sources s on s.srcId=n.parentSrcId "
                + "join paymentModes m on m.paymentModeId=n.paymentModeId join accounts b on b.accId=n.bankAccId where s.entryNo=@p0", entryNo);
        }

        // Types the amounts and, for another mode than CASH, the number and bank.
        static void Fill(Form f, string amount, string discount, string mode = "CASH", string number = "", string bank = "-Select One-", string own = "0.00", string party = "0.00")
        {
            Ui.Find<TextBox>(f, "txtAmount").Text = amount;
            Ui.Find<TextBox>(f, "txtCashDiscount").Text = discount;
            Ui.Find<ComboBox>(f, "cmbPaymentMode").Text = mode;
            Ui.Find<TextBox>(f, "txtTransactionNo").Text = number;
            Ui.Find<ComboBox>(f, "cmbBank").Text = bank;
            Ui.Find<TextBox>(f, "txtOwnCharges").Text = own;
            Ui.Find<TextBox>(f, "txtPartyCharges").Text = party;
        }

        static void Click(Form f, string button)
        {
            Ui.Find<Button>(f, button).PerformClick();
        }

        static string Text(Form f, string name)
        {
            return Ui.Find<Control>(f, name).Text;
        }

        // Finds the saved entry by its number, as the search button does.
        static void Find(Form f, string number)
        {
            Ui.Find<TextBox>(f, "txtEntryNo").Text = number;
            Click(f, "btnVoucherSearch");
        }

        // Opens the form from the menu item and picks the party.
        static Form Open(string item, string party)
        {
            MainForm main;
            Form f = Ui.OpenFromMenu(out main, item);
            if (party != null)
            {
                Ui.Find<ComboBox>(f, "cmbParty").Text = party;
            }
            return f;
        }

        [Fact]
        public void ChoosingAPartyShowsItsLedgerFromTheDateWithTheOpeningBalance()
        {
            int acme = Books.Id("ACME TRADERS"), purchases = Books.Account("PURCHASES", 33);
            Books.Entry(new DateTime(2024, 4, 20), purchases, acme, 10000m, "Bill 1", "NA");
            Books.Entry(new DateTime(2024, 5, 10), purchases, acme, 2500m, "Bill 2", "NA");
            Books.Entry(new DateTime(2024, 5, 15), acme, 1, 4000m, "Vr No: 1", "NA");
            Ui.Run(() =>
            {
                MainForm main;
                Form f = Ui.OpenFromMenu(out main, "Supplier payment");
                Ui.Find<DateTimePicker>(f, "dtpFromDate").Value = new DateTime(2024, 5, 1);
                Ui.Find<ComboBox>(f, "cmbParty").Text = "ACME TRADERS";
                Assert.Equal(new[] {
                    "0|01-05-24|By Op Balance..|0.00|10000.00|",
                    "3|10-05-24|By Cash [Bill 2]|0.00|2500.00|",
                    "4|15-05-24|To Cash [Vr No: 1]|4000.00|0.00|" }, Books.Rows(Ui.Find<DataGridView>(f, "g1"), 6));
                DataGridView g2 = Ui.Find<DataGridView>(f, "g2");
                Assert.Equal("Balance Payable|4,000.00|12,500.00|8,500.00", string.Join("|", Enumerable.Range(2, 4).Select(i => g2.Columns[i].HeaderText)));
                Assert.Equal("Paid", Ui.Find<DataGridView>(f, "g1").Columns[3].HeaderText);
            });
        }
    
        [Fact]
        public void PayingASupplierSavesTheVoucherLinesAndNextNumberRefusesAChequeNumberTwiceAndEdits()
        {
            Ui.Run(() =>
            {
                Form f = Open("Supplier payment", "ACME TRADERS");
                Assert.Equal("1", Text(f, "txtEntryNo"));
                Fill(f, "1000", "50");
                Click(f, "btnAddIssue");
                Assert.Equal(new[] { "ACME TRADERS|CASH|1000|CASH", "ACME TRADERS|CASH|50|DISCOUNT RECEIVED", "CASH|DISCOUNT RECEIVED|50|ACME TRADERS" }, Lines("Vr No: 1"));
                Assert.Equal("|OK..", Ui.Messages.Last());
                Assert.Equal("2", Text(f, "txtEntryNo"));
                Fill(f, "2000", "0", "CHEQUE", "CHQ1", "STATE BANK");
                Click(f, "btnAddIssue");
                Assert.Equal(new[] { "ACME TRADERS|CASH|2000|CASH" }, Lines("Vr No: 2"));
                Assert.Equal(new[] { "CHQ1|CHEQUE|STATE BANK|2000|0|0|U" }, NonCash("Vr No: 2"));
                Fill(f, "300", "0", "CHEQUE", "CHQ1", "STATE BANK");
                Click(f, "btnAddIssue");
                Assert.Equal("Duplicate Entry!|Duplicate  Chq/DD/Ref# CHQ1", Ui.Messages.Last());
                Assert.Empty(Lines("Vr No: 3"));
                Assert.Equal(new[] { "2" }, Query("select entryValue from locations where fentry='VoucherNo'"));
                Fill(f, "0.00", "0.00");
                Find(f, "1");
                Assert.Equal("1000|50", Text(f, "txtAmount") + "|" + Text(f, "txtCashDiscount"));
                Ui.Find<TextBox>(f, "txtAmount").Text = "1200";
                Click(f, "btnEditIssue");
                Assert.Equal(new[] { "ACME TRADERS|CASH|1200|CASH", "ACME TRADERS|CASH|50|DISCOUNT RECEIVED", "CASH|DISCOUNT RECEIVED|50|ACME TRADERS" }, Lines("Vr No: 1"));
                Assert.Equal(new[] { "2" }, Query("select entryValue from locations where fentry='VoucherNo'"));
            });
        }

        [Fact]
        public void ReceivingFromACustomerSavesTheReceiptAndEditsIt()
        {
            Ui.Run(() =>
            {
                Form f = Open("Customer receipt", "RAVI KUMAR");
                Assert.Equal("* Receipt No|1|Print Receipt", Text(f, "lblEntryNo") + "|" + Text(f, "txtEntryNo") + "|" + Text(f, "btnPrint"));
                Fill(f, "500", "20");
                Click(f, "btnReceiptAdd");
                Assert.Equal(new[] { "CASH|RAVI KUMAR|500|CASH", "DISCOUNT ALLOWED|CASH|20|RAVI KUMAR", "CASH|RAVI KUMAR|20|DISCOUNT ALLOWED" }, Lines("Rt No: 1"));
                Assert.Equal(new[] { "1" }, Query("select entryValue from locations where fentry='receiptNo'"));
                Find(f, "1");
                Assert.Equal("500|20", Text(f, "txtAmount") + "|" + Text(f, "txtCashDiscount"));
                Ui.Find<TextBox>(f, "txtAmount").Text = "600";
                Click(f, "btnReceiptEdit");
                Assert.Equal("CASH|RAVI KUMAR|600|CASH", Lines("Rt No: 1")[0]);
            });
        }

        [Fact]
        public void PayingATeamShowsItsWorkInProgressAndSavesThePayment()
        {
            Books.Scalar("insert into workInProgress (accId, jobRefNo, jobDate, amount, particulars) values (@p0, 'JOB-7', @p1, 4500, 'Wall plastering')",
                Books.Id("MASON TEAM"), DateTime.Today.AddDays(-3));
            Ui.Run(() =>
            {
                Form f = Open("Team payment", "MASON TEAM");
                Assert.Equal("* Name of Team [Payee]", Text(f, "lblSupplier"));
                Assert.Equal(new[] { "|JOB-7|" + DateTime.Today.AddDays(-3).ToString("dd-MM-yyyy") + "|4500|T01|Wall plastering" }, Books.Rows(Ui.Find<DataGridView>(f, "g3"), 6));
                Fill(f, "3000", "0");
                Click(f, "btnAddIssue");
                Assert.Equal(new[] { "MASON TEAM|CASH|3000|CASH" }, Lines("Vr No: 1"));
                Assert.Contains("To Cash [Vr No: 1]|3000.00", Books.Rows(Ui.Find<DataGridView>(f, "g1"), 4).Last());
            });
        }
    }
}
