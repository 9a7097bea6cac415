/*
 * Tests for the InterestSchemes form on a fresh "schemes-interestschemes" database. They cover the
 * micro-scheme tab (adding, editing, clearing, and how leaving an amount box recomputes the
 * others), removing a gold scheme together with its rate tiers, the general entries saved for
 * reopening, the policy help text, and the Tag exchange a caller uses to get a gram rate back.
 * Small helpers type into boxes and raise the protected OnLeave and OnCellClick through
 * reflection, so the form's own handlers run as they would for a user.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ValsaTor.Tests
{
    public class InterestSchemesTests
    {
        /// <summary>
        /// Each fact gets its own copy of the database, so schemes and tiers added by one fact
        /// never reach another.
        /// </summary>
        public InterestSchemesTests()
        {
            Ui.FreshDatabase("schemes-interestschemes");
        }

        private static void leave(Control c)
        {
            // OnLeave is protected on Control; invoking it through reflection raises the Leave
            // handlers without moving focus.
            typeof(Control).GetMethod("OnLeave", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { EventArgs.Empty });
        }

        private static string text(Form f, string name)
        {
            return Ui.Find<Control>(f, name).Text;
        }

        private static void type(Form f, string name, string value)
        {
            // Setting Text does not raise Leave, so facts that need the form's leave-time
            // recalculation call leave afterwards.
            Ui.Find<Control>(f, name).Text = value;
        }

        // The scheme as MoneyLending reads it (get_microSchemes_on_scheme), "" when there is none.
        private static string readScheme(string name)
        {
            // Calls the stored procedure by name with the single parameter @pScheme. The fields
            // are joined with "|" in a fixed order so that a whole scheme compares as one string,
            // for example "5200|10|W|52|130|25|5|50|11".
            DbCommand cmd = DbModule.con.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "get_microSchemes_on_scheme";
            DbParameter p = cmd.CreateParameter(); p.ParameterName = "@pScheme"; p.Value = name; cmd.Parameters.Add(p);
            using (DbDataReader dr = cmd.ExecuteReader())
            {
                // Only the first row returned is read.
                return dr.Read() ? string.Join("|", dr["amount"], dr["members"], dr["dwm"], dr["installments"], dr["premium"],
                    dr["interest"], dr["cc"], dr["svc"], dr["typeId"]) : "";
            }
        }

        // Fills the scheme boxes as a user does, leaving each amount box.
        private static void fillScheme(Form f, string name, string loan, string premium)
        {
            // Members and instalments are not typed, so they keep the form's starting 10 and 52.
            // With loan 5200 and premium 130, each instalment's principal is 5200 / 52 = 100, and
            // charges of 5 leave 130 − 100 − 5 = 25 as the interest that is stored.
            type(f, "txtScheme4", name);
            type(f, "txtLoan4", loan); leave(Ui.Find<Control>(f, "txtLoan4"));
            Ui.Find<ComboBox>(f, "cmbDwm").Text = "Weekly";
            type(f, "txtPremium4", premium); leave(Ui.Find<Control>(f, "txtPremium4"));
            type(f, "txtCc4", "5"); leave(Ui.Find<Control>(f, "txtCc4"));
            type(f, "txtSvc4", "50"); leave(Ui.Find<Control>(f, "txtSvc4"));
        }

        private static void clickRow(DataGridView g, int row)
        {
            // Setting CurrentCell selects the row first; OnCellClick is then raised for column 1
            // of that row so the form's click handler loads the scheme into the boxes.
            g.CurrentCell = g.Rows[row].Cells[1];
            typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(g, new object[] { new DataGridViewCellEventArgs(1, row) });
        }

        [Fact]
        public void AddedSchemeIsSavedAndListedAndADuplicateNameIsReported()
        {
            Ui.Run(() =>
            {
                MainForm main;
                Form f = Ui.OpenFromMenu(out main, "Loan schemes");
                // Opening from the menu selects tabPage3, the micro-scheme tab.
                Assert.Equal("tabPage3", Ui.Find<TabControl>(f, "tabControl1").SelectedTab.Name);
                fillScheme(f, "WEEKLY 5200", "5200", "130");
                Ui.Find<Button>(f, "btnOk4").PerformClick();

                Assert.Contains("|OK..", Ui.Messages);
                // The stored interest 25 is the part of the premium left after principal 100 and
                // charges 5.
                Assert.Equal("5200|10|W|52|130|25|5|50|11", readScheme("WEEKLY 5200"));
                DataGridView g4 = Ui.Find<DataGridView>(f, "g4");
                Assert.Equal("WEEKLY 5200", g4.Rows[0].Cells[1].Value.ToString());
                Assert.Equal("", text(f, "txtScheme4"));

                // The name differs only in case and the amounts differ, yet it is still reported
                // as a duplicate and not added.
                fillScheme(f, "weekly 5200", "1000", "30");
                Ui.Find<Button>(f, "btnOk4").PerformClick();
                Assert.Contains("[Duplicate Entry]|weekly 5200 is Deplicate Entry..", Ui.Messages);
                // The scheme, the two schemes MoneyLending's pages start on (10_loans.sql), the new row.
                Assert.Equal(4, g4.RowCount);
            });
        }

        [Fact]
        public void RemoveTakesTheChosenGoldSchemeWithItsRateTiersAfterTwoYes()
        {
            // Seeds a second gold scheme, SPECIAL, with one tier before the form opens, so it is
            // listed in cmbScheme3 next to GENERAL.
            Books.Scalar("insert into interestSchemes (fscheme, policyId, compoundAfter) values ('SPECIAL', 1, 12)");
            Books.Scalar("insert into interestSchemesSub (schemeId, slNo, rate, fromPeriod, toPeriod) select schemeId, 1, 15, 0, 12 from interestSchemes where fscheme='SPECIAL'");
            Ui.Run(() =>
            {
                MainForm main;
                Form f = Ui.OpenFromMenu(out main, "Loan schemes");
                TabControl tabs = Ui.Find<TabControl>(f, "tabControl1");
                tabs.SelectedTab = tabs.TabPages["tabPage1"];
                ComboBox schemes = Ui.Find<ComboBox>(f, "cmbScheme3");
                schemes.SelectedIndex = schemes.Items.IndexOf("GENERAL");
                // The single queued No answers the first "Delete Scheme?" prompt, so nothing is
                // deleted: 2 schemes and 4 tiers remain (SPECIAL's one and GENERAL's three).
                Ui.Answers.Enqueue(DialogResult.No);
                Ui.Find<Button>(f, "btnRemove").PerformClick();
                Assert.Equal("2|4", Books.Scalar("select count(*) from interestSchemes") + "|" + Books.Scalar("select count(*) from interestSchemesSub"));

                // With no answer queued, the message list shows this second Remove asking "Delete
                // Scheme?" and then "Are you sure?" before reporting OK.
                Ui.Find<Button>(f, "btnRemove").PerformClick();
                Assert.Equal(new[] { "GENERAL|Delete Scheme?", "GENERAL|Delete Scheme?", "GENERAL|Are you sure?", "|OK.." }, Ui.Messages);
                // Only SPECIAL and its 15 rate remain, so GENERAL's three tiers were removed
                // together with it, and the combo is refilled without GENERAL.
                Assert.Equal("SPECIAL|15.0", Books.Scalar("select fscheme||'|'||rate from interestSchemes s join interestSchemesSub t on s.schemeId=t.schemeId"));
                Assert.Equal("1|1", Books.Scalar("select count(*) from interestSchemes") + "|" + Books.Scalar("select count(*) from interestSchemesSub"));
                Assert.Equal(new[] { "SPECIAL" }, schemes.Items.Cast<string>());
            });
        }

        [Fact]
        public void PickedSchemeIsEditedAndClearGoesBackToANewScheme()
        {
            Ui.Run(() =>
            {
                MainForm main;
                Form f = Ui.OpenFromMenu(out main, "Loan schemes");
                fillScheme(f, "WEEKLY 5200", "5200", "130");
                // Saves a scheme first so the grid has a row to click.
                Ui.Find<Button>(f, "btnOk4").PerformClick();
                DataGridView g4 = Ui.Find<DataGridView>(f, "g4");

                // The click fills the boxes with total 52000.00 = 5200 × 10 members and principal
                // 100.00 = 5200 / 52. It also disables OK, so changes to a loaded scheme go
                // through Edit.
                clickRow(g4, 0);
                Assert.Equal("WEEKLY 5200", text(f, "txtScheme4"));
                Assert.Equal("Weekly", text(f, "cmbDwm"));
                Assert.Equal("52000.00", text(f, "txtTotalLoan4"));
                Assert.Equal("100.00", text(f, "txtPrincipal4"));
                Assert.False(Ui.Find<Button>(f, "btnOk4").Enabled);
                type(f, "txtScheme4", "WEEKLY 5200 B");
                type(f, "txtPremium4", "140"); leave(Ui.Find<Control>(f, "txtPremium4"));
                // Edit renames the scheme in place: premium 140 gives interest 140 − 100 − 5 = 35,
                // and the old name no longer reads back.
                Ui.Find<Button>(f, "btnEdit4").PerformClick();
                Assert.Equal("5200|10|W|52|140|35|5|50|11", readScheme("WEEKLY 5200 B"));
                Assert.Equal("", readScheme("WEEKLY 5200"));
                Assert.Equal("WEEKLY 5200 B", g4.Rows[0].Cells[1].Value.ToString());

                clickRow(g4, 0);
                // Clear sets the grid's Tag back to "0" and empties the amounts, but members 10
                // and instalments 52 return to their starting values; OK is enabled and Edit
                // disabled again.
                Ui.Find<Button>(f, "btnClear4").PerformClick();
                Assert.Equal("0", g4.Tag);
                Assert.Equal("|0.00|10|52|0.00|0.00|0.00|0.00|0.00|0.00", string.Join("|", text(f, "txtScheme4"), text(f, "txtLoan4"),
                    text(f, "txtMembers4"), text(f, "txtInstallment4"), text(f, "txtPremium4"), text(f, "txtInterest4"),
                    text(f, "txtCc4"), text(f, "txtSvc4"), text(f, "txtTotalLoan4"), text(f, "txtPrincipal4")));
                Assert.True(Ui.Find<Button>(f, "btnOk4").Enabled);
                Assert.False(Ui.Find<Button>(f, "btnEdit4").Enabled);
            });
        }

        // Loan 5200, 10 members, 52 instalments, premium 130, interest 20, charges 10, then the
        // box is set to value and left: total, principal, interest and charges afterwards.
        [Theory]
        [InlineData("txtLoan4", "10400", "104000.00|200.00|-80.00|10")]
        [InlineData("txtMembers4", "20", "104000.00|100.00|20|10")]
        [InlineData("txtInstallment4", "26", "52000.00|200.00|-80.00|10")]
        [InlineData("txtPremium4", "140", "52000.00|100.00|30.00|10")]
        [InlineData("txtInterest4", "25", "52000.00|100.00|25|5.00")]
        [InlineData("txtCc4", "15", "52000.00|100.00|15.00|15")]
        [InlineData("txtMembers4", "", "5200.00|100.00|20|10")]
        [InlineData("txtInstallment4", "", "52000.00|5200.00|-5080.00|10")]
        public void LeavingABoxKeepsItAndTheOtherBoxTakesTheDifference(string box, string value, string expected)
        {
            Ui.Run(() =>
            {
                MainForm main;
                Form f = Ui.OpenFromMenu(out main, "Loan schemes");
                // A consistent starting point: principal 5200 / 52 = 100, premium 100 + 20 + 10 =
                // 130, total 5200 × 10 = 52000.
                type(f, "txtLoan4", "5200"); type(f, "txtMembers4", "10"); type(f, "txtInstallment4", "52");
                type(f, "txtPremium4", "130"); type(f, "txtInterest4", "20"); type(f, "txtCc4", "10");
                type(f, "txtTotalLoan4", "52000.00"); type(f, "txtPrincipal4", "100.00");
                // Leaving one box recomputes the others. Loan 10400 gives total 104000 and
                // principal 200, so interest takes 130 − 200 − 10 = −80. Interest 25 makes charges
                // 130 − 100 − 25 = 5. An empty members box yields total 5200, as for one member;
                // an empty instalments box yields principal 5200, so interest becomes 130 − 5200 −
                // 10 = −5080.
                type(f, box, value);
                leave(Ui.Find<Control>(f, box));
                Assert.Equal(expected, string.Join("|", text(f, "txtTotalLoan4"), text(f, "txtPrincipal4"), text(f, "txtInterest4"), text(f, "txtCc4")));
            });
        }

        [Fact]
        public void GeneralEntriesAreSavedAndShownOnReopening()
        {
            // The fact changes showCustomerLogo in the app config, so it keeps the old value and
            // puts it back in finally, even if an assertion fails, leaving the config as other
            // facts expect it.
            string old = ConfigurationManager.AppSettings["showCustomerLogo"];
            try
            {
                Ui.Run(() =>
                {
                    MainForm main;
                    Form f = Ui.OpenFromMenu(out main, "Loan schemes");
                    // Starting values from the seeded data: 4 lines between tickets, logo off,
                    // service charge collected with gold loans, gram rate 2000.00.
                    Assert.Equal("4|False|True|2000.00", string.Join("|", text(f, "txtLinesBetweenTikets"),
                        Ui.Find<CheckBox>(f, "chkShowCustomerLogo").Checked, Ui.Find<CheckBox>(f, "chkCollectSvcWithGoldLoan").Checked, text(f, "txtGoldGmRate")));
                    TabControl tabs = Ui.Find<TabControl>(f, "tabControl1");
                    // tabPage2 holds the general entries.
                    tabs.SelectedTab = tabs.TabPages["tabPage2"];
                    type(f, "txtLinesBetweenTikets", "6");
                    Ui.Find<CheckBox>(f, "chkShowCustomerLogo").Checked = true;
                    Ui.Find<CheckBox>(f, "chkCollectSvcWithGoldLoan").Checked = false;
                    type(f, "txtGoldGmRate", "2450.5"); leave(Ui.Find<Control>(f, "txtGoldGmRate"));
                    // button14 saves the general entries; after reopening, the gram rate typed as
                    // 2450.5 reads 2450.50.
                    Ui.Find<Button>(f, "button14").PerformClick();
                    Assert.Contains("|OK..", Ui.Messages);
                    f.Close();

                    f = Ui.OpenFromMenu(out main, "Loan schemes");
                    Assert.Equal("6|True|False|2450.50", string.Join("|", text(f, "txtLinesBetweenTikets"),
                        Ui.Find<CheckBox>(f, "chkShowCustomerLogo").Checked, Ui.Find<CheckBox>(f, "chkCollectSvcWithGoldLoan").Checked, text(f, "txtGoldGmRate")));
                });
                // Checked after the screens have closed: the ticked logo box is stored in the
                // config as "1".
                Assert.Equal("1", ConfigurationManager.AppSettings["showCustomerLogo"]);
            }
            finally
            {
                DbModule.UpdateAppSettings("showCustomerLogo", old);
            }
        }

        [Fact]
        public void ChosenInterestPolicyShowsItsHelpText()
        {
            Ui.Run(() =>
            {
                // Opened directly with Tag "gold" instead of from the menu; it starts on tabPage1,
                // where the gold schemes, including GENERAL, are listed.
                Form f = new InterestSchemes() { Tag = "gold" };
                f.Show();
                Assert.Equal("tabPage1", Ui.Find<TabControl>(f, "tabControl1").SelectedTab.Name);
                Assert.Contains("GENERAL", Ui.Find<ComboBox>(f, "cmbScheme3").Items.Cast<string>());
                ComboBox cmbPolicy = Ui.Find<ComboBox>(f, "cmbPolicy");
                Assert.Equal(10, cmbPolicy.Items.Count);
                // Of the ten policies, index 6 is "Daily Basis, Minimum 7 Days"; the label shows
                // its help text.
                cmbPolicy.SelectedIndex = 6;
                Assert.Equal("Daily Basis, Minimum 7 Days", cmbPolicy.Text);
                Assert.Equal("Interest for the days the loan ran, but never for less than 7 days.", text(f, "lblHelp"));
                cmbPolicy.SelectedIndex = 9;
                Assert.StartsWith("Interest by calendar months", text(f, "lblHelp"));
            });
        }

        [Fact]
        public void GramRateTypedComesBackToTheCallerThroughTag()
        {
            // Captured outside the form because it is closed before the assertions run.
            string tabShown = "";
            InterestSchemes i = null;
            Ui.Run(() =>
            {
                Form owner = new Form();
                owner.Show();
                // Registered before ShowDialog. The handler runs when the dialog is shown: it
                // records the selected tab, types the rate without leaving the box, and closes the
                // dialog.
                Ui.OnShown.Add(new KeyValuePair<Type, Action<Form>>(typeof(InterestSchemes), f =>
                {
                    tabShown = Ui.Find<TabControl>(f, "tabControl1").SelectedTab.Name;
                    type(f, "txtGoldGmRate", "2475");
                    f.Close();
                }));
                // As MoneyLending.Events.cs asks for the rate.
                i = new InterestSchemes();
                // With Tag "goldgmrate" the form opens on tabPage2, and the typed rate comes back
                // in Tag formatted to two decimals, "2475.00".
                i.Tag = "goldgmrate";
                i.ShowDialog();
            });
            Assert.Equal("tabPage2", tabShown);
            Assert.Equal("2475.00", i.Tag);
        }
    }
}
