using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using ValsaTor;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace ValsaTor.Tests
{
    /// <summary>
    /// Runs a test's forms on their own UI thread and answers the modal message boxes they show
    /// (recorded in Messages as "caption|text"), so that no test waits on a dialog.
    /// </summary>
    public static class Ui
    {
        public static readonly List<string> Messages = new List<string>();
        // Answers for the next message boxes, in order; Yes (which also closes an OK box) after.
        public static readonly Queue<DialogResult> Answers = new Queue<DialogResult>();
        // Work to do on a modal form of the program when it is shown (removed once done).
        public static readonly List<KeyValuePair<Type, Action<Form>>> OnShown = new List<KeyValuePair<Type, Action<Form>>>();

        public static void Run(Action body)
        {
            Exception error = null;
            Thread t = new Thread(() =>
            {
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
                timer.Interval = 50;
                timer.Tick += (s, e) => Answer();
                timer.Start();
                try
                {
                    body();
                }
                catch (Exception ex)
                {
                    error = ex;
                }
                timer.Stop();
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    f.Dispose();
                }
            });
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            if (!t.Join(TimeSpan.FromMinutes(2)))
            {
                throw new TimeoutException("the test's forms did not finish");
            }
            if (error != null)
            {
                throw new Exception("test failed: " + error.Message, error);
            }
        }

        private static void Answer()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (f.GetType().Name == "MessageBoxForm")
                {
                    FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    Messages.Add(f.Text + "|" + (text == null ? "" : text.GetValue(f)));
                    f.DialogResult = Answers.Count > 0 ? Answers.Dequeue() : DialogResult.Yes;
                    return;
                }
                KeyValuePair<Type, Action<Form>> job = OnShown.FirstOrDefault(j => j.Key == f.GetType());
                if (job.Value != null && f.Visible && f.Modal)
                {
                    OnShown.Remove(job);
                    // Posted, so that a message box the work shows is answered by a later tick.
                    f.BeginInvoke((MethodInvoker)(() => job.Value(f)));
                    return;
                }
            }
        }

        [DllImport("__Internal")]
        static extern int mono_runtime_set_main_args(int argc, string[] argv);

        /// <summary>
        /// Makes the test process look started from the program's own folder, as the program is: Mono's
        /// Application.StartupPath is the folder of the first command line argument, which under dotnet test is
        /// the SDK's test host, not the build output that holds the files the program reads beside its exe.
        /// </summary>
        public static void StartFromProgramFolder()
        {
            string[] args = Environment.GetCommandLineArgs();
            args[0] = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ValsaTor.exe");
            mono_runtime_set_main_args(args.Length, args);
        }

        /// <summary>
        /// Points DbModule at a new database file of its own, made from the program's scripts.
        /// </summary>
        public static void FreshDatabase(string name)
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "valsator-test-" + name + ".db");
            if (DbModule.con != null)
            {
                DbModule.con.Close();
            }
            File.Delete(path);
            FieldInfo con = typeof(DbModule).GetField("con");
            con.SetValue(null, Activator.CreateInstance(con.FieldType, "Data Source=" + path));
            DbModule.con.Open();
            Messages.Clear();
            Answers.Clear();
            OnShown.Clear();
        }

        /// <summary>
        /// Opens the program's main window and clicks the menu item captioned text (without the
        /// '&amp;'), returning the child it opened.
        /// </summary>
        public static Form OpenFromMenu(out MainForm main, string text)
        {
            main = new MainForm();
            main.Show();
            ToolStripMenuItem item = Items(main.MainMenuStrip.Items).First(i => i.Text.Replace("&&", "\0").Replace("&", "").Replace("\0", "&") == text);
            item.PerformClick();
            Application.DoEvents();
            return main.MdiChildren.Last();
        }

        private static IEnumerable<ToolStripMenuItem> Items(ToolStripItemCollection items)
        {
            foreach (ToolStripMenuItem i in items.OfType<ToolStripMenuItem>())
            {
                yield return i;
                foreach (ToolStripMenuItem c in Items(i.DropDownItems))
                {
                    yield return c;
                }
            }
        }

        public static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true).First();
        }
    }
}
