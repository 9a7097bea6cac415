/*
 * Checks a cold start: with the default database file deleted, openConnection rebuilds it with the
 * company name "VALSATOR FINANCE". The main window then opens General Settings as an MDI child and
 * shows the caption, "ADMIN", a progress bar at index 3 and the softwareBy text at index 4.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace ValsaTor.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartMakesTheDatabaseAndMainFormShowsUserSoftwareByAndMenu()
        {
            // The open connection is closed first so the file can be deleted and then made again
            // by openConnection.
            if (DbModule.con != null)
            {
                DbModule.con.Close();
            }
            File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ValsaTor.db"));
            DbModule.openConnection();
            Assert.Equal("VALSATOR FINANCE", DbModule.companyName);
            Ui.Run(() =>
            {
                MainForm main;
                Form f = Ui.OpenFromMenu(out main, "General Settings");
                Assert.IsType<GeneralSettings>(f);
                Assert.Same(main, f.MdiParent);
                Assert.Equal(DbModule.mainCaption, main.Text);
                Assert.Equal("ADMIN", main.statusStrip.Items[0].Text);
                Assert.IsType<ToolStripProgressBar>(main.statusStrip.Items[3]);
                Assert.Equal(CModule.softwareBy, main.statusStrip.Items[4].Text);
            });
        }
    }
}
