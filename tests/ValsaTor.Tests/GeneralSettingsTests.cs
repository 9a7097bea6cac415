/*
 * Tests for the General Settings screen, opened from the main menu on a fresh "generalsettings"
 * database. The server OK button stores the login page offset in registryTable. The local OK
 * button writes the offsets and the location to the application's appSettings, and the screen
 * reads them back when it is reopened. The last test checks that, for login location "0", the box
 * is loaded from the stored value and an emptied box turns into "0" when it is left.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ValsaTor.Tests
{
    public class GeneralSettingsTests
    {
        /// <summary>
        /// Runs before every fact, so each one starts from the same database and login location
        /// "1"; a fact that needs another location sets loginLocationId again before opening the
        /// screen.
        /// </summary>
        public GeneralSettingsTests()
        {
            Ui.FreshDatabase("generalsettings");
            DbModule.loginLocationId = "1";
        }

        [Fact]
        public void OkServerSavesLoginPageOffsetInRegistry()
        {
            Ui.Run(() =>
            {
                MainForm main;
                Form f = Ui.OpenFromMenu(out main, "General Settings");
                Ui.Find<TextBox>(f, "txtLoginPageOffset").Text = "121";
                Ui.Find<Button>(f, "cmdOk").PerformClick();
                // The server button stores the typed text under fentry 'loginPageOffset', so the
                // row read back holds "121" unchanged.
                Assert.Equal("121", DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='loginPageOffset'"));
                Assert.Contains("|OK..", Ui.Messages);
            });
        }

        [Fact]
        public void OkLocalWritesConfigAndReopenedScreenShowsIt()
        {
            Ui.Run(() =>
            {
                MainForm main;
                Form f = Ui.OpenFromMenu(out main, "General Settings");
                Assert.Contains("HEAD OFFICE", Ui.Find<ComboBox>(f, "cmbLocation").Items.Cast<object>());
                Ui.Find<TextBox>(f, "txtLoginPageOffset").Text = "120";
                Ui.Find<TextBox>(f, "txtColumResolutionOffset").Text = "19";
                Ui.Find<ComboBox>(f, "cmbLocation").Text = "HEAD OFFICE";
                // The location is saved by id rather than by name: choosing "HEAD OFFICE" stores
                // dfLocationId "1". The column resolution box is saved under the key
                // columResolutionOffset2.
                Ui.Find<Button>(f, "btnOKLocal").PerformClick();
                Assert.Equal("120", ConfigurationManager.AppSettings["loginPageOffset"]);
                Assert.Equal("19", ConfigurationManager.AppSettings["columResolutionOffset2"]);
                Assert.Equal("1", ConfigurationManager.AppSettings["dfLocationId"]);
                f.Close();

                // Reopening proves the screen loads the saved appSettings instead of keeping what
                // was typed before.
                f = Ui.OpenFromMenu(out main, "General Settings");
                Assert.Equal("120", Ui.Find<TextBox>(f, "txtLoginPageOffset").Text);
                Assert.Equal("19", Ui.Find<TextBox>(f, "txtColumResolutionOffset").Text);
                Assert.Equal("HEAD OFFICE", Ui.Find<ComboBox>(f, "cmbLocation").Text);
            });
        }

        [Fact]
        public void ServerLoginLoadsRegistryValueAndEmptyBoxBecomesZeroOnLeave()
        {
            // Set before Ui.Run so the screen opens for location "0" and fills the box from the
            // stored value, 118 in this seeded database.
            DbModule.loginLocationId = "0";
            Ui.Run(() =>
            {
                MainForm main;
                Form f = Ui.OpenFromMenu(out main, "General Settings");
                TextBox txt = Ui.Find<TextBox>(f, "txtLoginPageOffset");
                Assert.Equal("118", txt.Text);
                txt.Text = "";
                // OnLeave is protected on Control, so reflection raises Leave as if focus had
                // moved on; the form's handler then replaces the empty text with "0".
                typeof(Control).GetMethod("OnLeave", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(txt, new object[] { EventArgs.Empty });
                Assert.Equal("0", txt.Text);
            });
        }
    }
}
