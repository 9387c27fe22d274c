/*
 * Checks whether any running process's product name is listed in concurrentAppNames and turns the
 * result into a message for the user. Each process's image path is read through kernel32, and the
 * product name is taken from that file's version info. getConcurrentApps then filters those names
 * against the list. A process whose path or version info cannot be read is skipped without error.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace easyinvert
{
    class ClassInstances
    {
        /// <summary>
        /// Starts with only this application's own product name, so by default the check detects a
        /// second copy of itself.
        /// </summary>
        public static string[] concurrentAppNames = new string[] { Application.ProductName };
        [Flags]
        public enum ProcessAccessFlags : uint
        {
            All = 0x001F0FFF,
            Terminate = 0x00000001,
            CreateThread = 0x00000002,
            VirtualMemoryOperation = 0x00000008,
            VirtualMemoryRead = 0x00000010,
            DuplicateHandle = 0x00000040,
            CreateProcess = 0x000000080,
            SetQuota = 0x00000100,
            SetInformation = 0x00000200,
            QueryInformation = 0x00000400,
            QueryLimitedInformation = 0x00001000,
            Synchronize = 0x00100000,
            PROCESS_QUERY_LIMITED_INFORMATION = 0x1000,
        }

        [DllImport("kernel32.dll")]
        private static extern bool QueryFullProcessImageName(IntPtr hprocess, int dwFlags, StringBuilder lpExeName, out int size);
        [DllImport("kernel32.dll")]
        static extern IntPtr OpenProcess(ProcessAccessFlags dwDesiredAccess, [MarshalAs(UnmanagedType.Bool)] bool bInheritHandle, int dwProcessId);
        [DllImport("kernel32.dll", SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        static extern bool CloseHandle(IntPtr hHandle);

        public static string getConcurrentApps()
        {
            List<string> list = new List<string>();
            string text = "";
            try
            {
                List<string> appNameList = getAllAppNames();
                foreach (string item in appNameList)
                    if (concurrentAppNames.Contains(item))
                        list.Add(item);
                // List.Remove deletes only the first match, which stands for the current process.
                // If the name is still present, another copy is running. Example: two copies give
                // two entries; one is removed, one is left, and the result is "Already running".
                list.Remove(Application.ProductName);
                if (list.Contains(Application.ProductName))
                    text = "Already running";
                else
                if (list.Any())
                    text = "Please close: " + list[0];
            }
            catch
            {
                text = "";
            }
            return text;
        }

        private static List<string> getAllAppNames()
        {
            List<string> toReturn = new List<string>();
            Process[] processlist = Process.GetProcesses();
            foreach (Process p in processlist)
            {
                try
                {
                    // get app name using product name
                    string text = FileVersionInfo.GetVersionInfo(GetExecutablePathAboveVista(p.Id)).ProductName;
                    if (!string.IsNullOrWhiteSpace(text))
                        toReturn.Add(text);
                }
                catch { }
            }
            return toReturn;
        }

        /// <summary>
        /// Opens the process with limited query rights and asks for its full image path into a
        /// buffer of 1024 characters. The handle is closed in the finally block whether or not the
        /// query succeeds. If the open or the query fails, a Win32Exception is thrown, which
        /// getAllAppNames catches so the process is skipped.
        /// </summary>
        public static string GetExecutablePathAboveVista(int ProcessId)
        {
            StringBuilder buffer = new StringBuilder(1024);
            IntPtr hprocess = OpenProcess(ProcessAccessFlags.QueryLimitedInformation, false, ProcessId);
            if (hprocess != IntPtr.Zero)
            {
                try
                {
                    int size = buffer.Capacity;
                    if (QueryFullProcessImageName(hprocess, 0, buffer, out size))
                    {
                        return buffer.ToString();
                    }
                }
                finally
                {
                    CloseHandle(hprocess);
                }
            }
            throw new Win32Exception(Marshal.GetLastWin32Error());
        }
    }
}
