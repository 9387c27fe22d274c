using System;
using System.Linq;
using System.Windows.Forms;

namespace easyinvert
{
    /// <summary>
    /// The start: one copy only, the trial/licence state read, then the main window ("autostart"
    /// starts with only the tray icon).
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            string concurrentApps = ClassInstances.getConcurrentApps();
            if (concurrentApps != "")
            {
                MessageBox.Show(concurrentApps, Application.ProductName);
                return;
            }

            ClassKey.checkActivated();
            Form1 form = new Form1(args.Contains("autostart"));
            Application.Run(form);
            // Mono's NotifyIcon does not join the form's components: the tray icon is removed
            // here, while the X connection is open, not by its finalizer after it has closed.
            form.notifyIcon1.Dispose();
        }
    }
}
