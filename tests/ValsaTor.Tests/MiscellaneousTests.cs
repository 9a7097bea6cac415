/*
 * Checks the Miscellaneous single-name dialog the same way as the two-field one. A queued OnShown
 * job chooses a list when one is given, types a name, and clicks OK and Close. The test then
 * checks the "OK.." box, the stored row, and that select_tempMasters reports the entry once.
 */
using System.Collections.Generic;
using System.Data.Common;
using System.Windows.Forms;
using Xunit;

namespace ValsaTor.Tests
{
    public class MiscellaneousTests
    {
        public MiscellaneousTests()
        {
            Ui.FreshDatabase("miscellaneous");
        }

        [Theory]
        [InlineData("idProofs", null, "VOTER ID", "select count(*) from idProofs where proof='VOTER ID'")]
        [InlineData("cashCounterCaptions", null, "TEA EXPENSES", "select count(*) from cashCounterCaptions where caption='TEA EXPENSES'")]
        [InlineData("NA", "Religion", "BUDDHISM", "select count(*) from religions where religion='BUDDHISM'")]
        public void AddedNameIsStoredAndReadOnceByTheCaller(string tag, string list, string name, string check)
        {
            // With no list the tag names the table; the one list case here expects religions, e.g.
            // tag "NA" with list "Religion" gives "religions|BUDDHISM".
            string table = list == null ? tag : "religions";
            Ui.Run(() =>
            {
                Form owner = new Form();
                owner.Show();
                Ui.OnShown.Add(new KeyValuePair<System.Type, System.Action<Form>>(typeof(Miscellaneous), f =>
                {
                    // cmbList is touched only for the list case; the other tags pick their table
                    // by Tag alone.
                    if (list != null)
                    {
                        Ui.Find<ComboBox>(f, "cmbList").Text = list;
                    }
                    Ui.Find<TextBox>(f, "txtName").Text = name;
                    Ui.Find<Button>(f, "btnOk").PerformClick();
                    Ui.Find<Button>(f, "btnClose").PerformClick();
                }));
                Miscellaneous m = new Miscellaneous();
                m.Tag = tag;
                m.ShowDialog();

                Assert.Contains("|OK..", Ui.Messages);
                DbCommand cmd = DbModule.con.CreateCommand();
                cmd.CommandText = check;
                Assert.Equal("1", cmd.ExecuteScalar().ToString());
                Assert.Equal(new List<string> { table + "|" + name }, Master2FieldFrnTests.readTempMasters());
                // An empty second read shows the entry was handed over once and then consumed.
                Assert.Empty(Master2FieldFrnTests.readTempMasters());
            });
        }
    }
}
