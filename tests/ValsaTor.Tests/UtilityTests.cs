/*
 * Checks that fitting an 8-point form, given twice the primary screen's width, leaves a nested
 * panel and label, which inherit that font, at 4 points, so scaling applies once.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace ValsaTor.Tests
{
    public class UtilityTests
    {
        [Fact]
        public void FittingAFormToTheScreenScalesAnInheritedFontOnce()
        {
            Ui.Run(() =>
            {
                Form f = new Form { Font = new Font(FontFamily.GenericSansSerif, 8f) };
                Panel p = new Panel();
                Label l = new Label();
                p.Controls.Add(l);
                f.Controls.Add(p);
                Utility.fitFormToScreen(f, 0, Screen.PrimaryScreen.Bounds.Width * 2);
                // The 1 is decimal precision, so sizes rounding to 4.0 pass.
                Assert.Equal(4f, p.Font.Size, 1);
                Assert.Equal(4f, l.Font.Size, 1);
            });
        }
    }
}
