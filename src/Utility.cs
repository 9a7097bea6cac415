using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using Microsoft.Win32;

namespace ValsaTor
{
    public static class Utility
    {
        public static void fitFormToScreen(Form form, int h, int w)
        {
            foreach (Control c in form.Controls) {
                fitControlsToScreen(c, h, w);
            }
        
        }
        private static void fitControlsToScreen(Control cntrl, int h, int w)
        {
            // Children are scaled first, while a child that inherits its font still reads the
            // parent's unscaled one; scaled after the parent, it would be scaled twice.
            foreach (Control c in cntrl.Controls ) {
                fitControlsToScreen(c, h, w);
            }   
            // Skipped when the primary screen width equals w, so controls keep their font. w of
            // zero divides by zero in float, giving an infinite size.
            if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Size.Width != w) {
                // Width 1920 designed for 1280 scales a 9pt font to 13.5pt. Only the family is
                // kept; style and unit fall back to defaults.
                cntrl.Font = new Font(cntrl.Font.FontFamily, (float)(cntrl.Font.Size * ((float)System.Windows.Forms.Screen.PrimaryScreen.Bounds.Size.Width / w)));
            }
        }
    }
}
