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
            Application.Run(new Form1(args.Contains("autostart")));
        }
    }
}
