/*
 * Keeps a per-user autostart entry in the Windows Run registry key. The entry's name is the
 * product name, and its value is the executable path followed by an "autostart" argument. Reading
 * the entry reports the current state and also removes an entry that points elsewhere. Writing
 * adds or removes the entry.
 */
using Microsoft.Win32;
using System.Windows.Forms;

namespace easyinvert
{
    class ClassAutostart
    {
        static string runCommand = $"{Application.ExecutablePath} autostart";

        /// <summary>
        /// Returns true only when the Run value matches runCommand exactly. A value that differs,
        /// such as one holding another executable path, is deleted, which is why the key is opened
        /// with write access.
        /// </summary>
        public static bool getAutostartInit()
        {
            bool value = false;
            using RegistryKey rk = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run", true);

            object o = rk.GetValue(Application.ProductName);
            if (o != null)
            {
                if (runCommand == (string)o)
                    value = true;
                else
                {
                    rk.DeleteValue(Application.ProductName, false);
                    value = false;
                }
            }

            return value;
        }

        public static void setAutostartRegistry(bool isAutostart)
        {
            using RegistryKey rk = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run", true);

            if (isAutostart)
                rk.SetValue(Application.ProductName, runCommand);
            else
                rk.DeleteValue(Application.ProductName, false);
        }

    }
}
