using System;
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
    }
}
