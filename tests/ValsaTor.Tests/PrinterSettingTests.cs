/*
 * Checks the printer settings dialog. It must show the current printingMedia app setting. After a
 * new folder is typed and OK is clicked, the folder must be stored with a trailing separator in
 * both registryTable and the app settings, while reportContentSize stays "10". The finally block
 * writes the old value back, so later runs start from the original setting.
 */
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace ValsaTor.Tests
{
    public class PrinterSettingTests
    {
        public PrinterSettingTests()
        {
            Ui.FreshDatabase("printersetting");
        }

        [Fact]
        public void ChangedPrintingFolderIsSavedWhereTheReportsReadIt()
        {
            // The folder is created beforehand so the path typed into the dialog names an existing
            // directory.
            string folder = Path.Combine(Path.GetTempPath(), "valsator-printing");
            Directory.CreateDirectory(folder);
            string old = ConfigurationManager.AppSettings["printingMedia"];
            string shown = "";
            try
            {
                Ui.Run(() =>
                {
                    Form owner = new Form();
                    owner.Show();
                    Ui.OnShown.Add(new KeyValuePair<System.Type, System.Action<Form>>(typeof(PrinterSetting), f =>
                    {
                        // The shown text is read before it is overwritten, so it can be compared
                        // with the setting read before the dialog opened.
                        shown = Ui.Find<TextBox>(f, "txtPrintingMedia").Text;
                        Ui.Find<TextBox>(f, "txtPrintingMedia").Text = folder;
                        Ui.Find<Button>(f, "btnOk").PerformClick();
                        Ui.Find<Button>(f, "btnClose").PerformClick();
                    }));
                    PrinterSetting printerSetting = new PrinterSetting();
                    printerSetting.ShowDialog();
                });
                Assert.Equal(old, shown);
                Assert.Contains("|OK..", Ui.Messages);
                // A separator is appended on save, e.g. "/tmp/valsator-printing" is expected back
                // as "/tmp/valsator-printing/".
                string saved = folder + Path.DirectorySeparatorChar;
                Assert.Equal(saved, DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='printingMedia'"));
                Assert.Equal(saved, ConfigurationManager.AppSettings["printingMedia"]);
                Assert.Equal("10", ConfigurationManager.AppSettings["reportContentSize"]);
            }
            finally
            {
                // Runs even when an assert fails, so the changed folder never outlives the test.
                DbModule.UpdateAppSettings("printingMedia", old);
            }
        }
    }
}
