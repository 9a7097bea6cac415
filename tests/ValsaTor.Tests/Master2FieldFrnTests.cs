/*
 * Checks the two-field master dialog for states, places and ornaments. Each case opens the dialog
 * modally with a tag, and a job queued in Ui.OnShown picks a parent, types a name, clicks OK and
 * then Close. The test then asserts four things: the parent was among the combo's items, an "OK.."
 * message box was shown, the new row is joined to that parent, and select_tempMasters reports the
 * entry exactly once for the login user. MiscellaneousTests reuses readTempMasters for the same
 * check.
 */
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;
using Xunit;

namespace ValsaTor.Tests
{
    public class Master2FieldFrnTests
    {
        public Master2FieldFrnTests()
        {
            // Every test instance gets its own new database file, and this also clears recorded
            // messages, queued answers and pending OnShown jobs.
            Ui.FreshDatabase("master2fieldfrn");
        }

        // What the callers do after the dialog: the rows of select_tempMasters for the user.
        internal static List<string> readTempMasters()
        {
            List<string> rows = new List<string>();
            DbCommand cmd = DbModule.con.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "select_tempMasters";
            // The procedure is filtered by DbModule.loginUserId, so only the current login's
            // pending entries come back.
            DbParameter p = cmd.CreateParameter(); p.ParameterName = "@pLmyUserId"; p.Value = DbModule.loginUserId; cmd.Parameters.Add(p);
            using (DbDataReader dr = cmd.ExecuteReader())
            {
                while (dr.Read())
                {
                    // Each row is flattened to "tableName|fdata", e.g. "states|TAMIL NADU", so one
                    // list comparison checks both columns.
                    rows.Add(dr["tableName"] + "|" + dr["fdata"]);
                }
            }
            return rows;
        }

        [Theory]
        [InlineData("states", "INDIA", "TAMIL NADU", "select count(*) from states s join countries c on s.countryId=c.countryId where s.fstate='TAMIL NADU' and c.country='INDIA'")]
        [InlineData("places", "KERALA", "ALUVA", "select count(*) from places p join states s on p.stateId=s.stateId where p.place='ALUVA' and s.fstate='KERALA'")]
        [InlineData("ornamentMaster", "GOLD", "BANGLE", "select count(*) from ornamentMaster o join ornamentGroups g on o.groupId=g.groupId where o.ornament='BANGLE' and g.ornamentGroup='GOLD'")]
        public void AddedNameIsStoredUnderItsParentAndReadOnceByTheCaller(string tag, string parent, string name, string check)
        {
            List<string> parents = new List<string>();
            Ui.Run(() =>
            {
                Form owner = new Form();
                owner.Show();
                // Ui's timer runs this job only once the dialog is visible and modal, and posts
                // it, so the "OK.." box raised by btnOk is answered on a later tick (with Yes, as
                // no answers are queued).
                Ui.OnShown.Add(new KeyValuePair<System.Type, System.Action<Form>>(typeof(Master2FieldFrn), f =>
                {
                    // The items are captured before the text is set, to prove the chosen parent is
                    // one the dialog offered.
                    parents.AddRange(Ui.Find<ComboBox>(f, "cmbParent").Items.Cast<string>());
                    Ui.Find<ComboBox>(f, "cmbParent").Text = parent;
                    Ui.Find<TextBox>(f, "txtName").Text = name;
                    Ui.Find<Button>(f, "btnOk").PerformClick();
                    Ui.Find<Button>(f, "btnClose").PerformClick();
                }));
                // ShowDialog blocks until the queued job clicks Close, so the asserts below see
                // the finished work.
                Master2FieldFrn frm = new Master2FieldFrn(); frm.Tag = tag; frm.ShowDialog();

                Assert.Contains(parent, parents);
                Assert.Contains("|OK..", Ui.Messages);
                DbCommand cmd = DbModule.con.CreateCommand();
                cmd.CommandText = check;
                Assert.Equal("1", cmd.ExecuteScalar().ToString());
                // The first read returns just the added entry; the second, empty read shows that
                // reading consumes it.
                Assert.Equal(new List<string> { tag + "|" + name }, readTempMasters());
                Assert.Empty(readTempMasters());
            });
        }
    }
}
