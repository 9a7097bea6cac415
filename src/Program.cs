using System;
using System.Windows.Forms;

namespace ValsaTor
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // The financial year that holds today begins on 1 April.
            DateTime today = DateTime.Today;
            CModule.beginFinYear = new DateTime(today.Month >= 4 ? today.Year : today.Year - 1, 4, 1);
            DbModule.openConnection();
            Application.Run(new MainForm());
        }
    }
}
