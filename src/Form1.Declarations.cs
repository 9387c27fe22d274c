/*
 * Declares the shared state, constants, enums, native structs and Win32 imports that the other
 * parts of the partial Form1 class build on. Grid column and stored-rule field indexes come from
 * casting the RowType and DataEnum enums, so each enum's member order sets those indexes. The
 * static fields hold filter matrices, filter names and background images shared by every Form1
 * instance. The Win32 imports cover foreground window tracking, process image lookup, global
 * hotkeys and the Magnification full-screen color effect.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using System.Text;
using System.Timers;
using Timer = System.Windows.Forms.Timer;
using easyinvert.Properties;
using System.Xml.Serialization;
using System.Security.Cryptography;
using System.Security.Policy;

namespace easyinvert
{
    public partial class Form1 : Form
    {
        #region Declarations

        /// <summary>
        /// Name is field 0 of a stored rule, from its place in DataEnum.
        /// </summary>
        public static int indexDataName = (int)DataEnum.Name;
        /// <summary>
        /// Settings.Default is the application's single settings instance, so every read and write
        /// here goes to the same object.
        /// </summary>
        private static Settings savedSettings = Settings.Default;
        public static Image processMissingImage = null;
        /// <summary>
        /// Static, so all Form1 instances share these lists; each MAGCOLOREFFECT carries one 5x5
        /// color matrix.
        /// </summary>
        public static List<MAGCOLOREFFECT> winToolsFilterList = new List<MAGCOLOREFFECT>();
        public static List<string> filterNameList = new List<string>();
        public static int nonFilteredIndex = 13;
        public static List<Image> normalBackImages = new List<Image>();
        public static List<Image> invertBackImages = new List<Image> ();

        // Column order of the grid (RowType) and field order of a stored rule (DataEnum).
        const int indexRowCheckBox = (int)RowType.CheckBox;
        const int indexRowEnable = (int)RowType.Enable;
        const int indexRowName = (int)RowType.Name;
        const int indexRowFilterType = (int)RowType.FilterType;
        const int indexRowFullScreenOnly = (int)RowType.FullScreenOnly;
        const int indexRowHeaderNameType = (int)RowType.HeaderNameType;
        const int indexRowExclude = (int)RowType.Exclude;
        const int indexRowRemark = (int)RowType.Remark;
        /// <summary>
        /// Field and column indexes come from different enums and can differ: FilterType is column
        /// 3 in RowType but field 5 in DataEnum, because the grid puts it right after Name.
        /// Reordering either enum shifts every matching index.
        /// </summary>
        const int indexDataEnable = (int)DataEnum.Enable;
        const int indexDataFullScreenOnly = (int)DataEnum.FullScreenOnly;
        const int indexDataHeaderNameType = (int)DataEnum.HeaderNameType;
        const int indexDataExclude = (int)DataEnum.Exclude;
        const int indexDataFilterType = (int)DataEnum.FilterType;

        ListTypeEnum listType = ListTypeEnum.Software;
        bool initOk = false;
        bool blockAutoMode = false;
        bool blockCellValueChanged = false;
        bool exitCtxMenuClicked = false;
        bool autostart = false;
        /// <summary>
        /// The rule that getCurrentSavedData looked at last; winToolsFilterOn takes its filter.
        /// </summary>
        string[] savedData = null;
        /// <summary>
        /// IntPtr.Zero is the null window handle, so nothing has been recorded yet.
        /// </summary>
        IntPtr currentForeIntPtr = IntPtr.Zero;
        object checkBoxImage = null;
        ToolStripMenuItem defaultCtxMenuItem = new ToolStripMenuItem();
        ToolStripMenuItem bottomFilterMenu = new ToolStripMenuItem();
        Button btnCloseBackForm = new Button();
        Icon disabledIcon;
        List<string> filterShortInfo = new List<string>();
        List<Image> filterCtxMenuImages = new List<Image>();

        const string plus = " + ";
        const int minTextWidth = 200;
        const int nMaxCount = 256;
        /// <summary>
        /// Milliseconds for each DelayEnum value; Disabled (0) reacts at once.
        /// </summary>
        int[] delayArray = new int[] { 0, 10, 20, 50, 100, 200 };
        /// <summary>
        /// EVENT_SYSTEM_FOREGROUND fires when a different window comes to the foreground, and
        /// EVENT_OBJECT_NAMECHANGE when an object's name, such as a window title, changes.
        /// </summary>
        const uint EVENT_SYSTEM_FOREGROUND = 0x0003;
        const uint EVENT_OBJECT_NAMECHANGE = 0x800C;
        uint[] hookWinEvents = new uint[] { EVENT_SYSTEM_FOREGROUND, EVENT_OBJECT_NAMECHANGE };
        /// <summary>
        /// A delegate handed to SetWinEventHook has to stay referenced while the hook is active, or
        /// the garbage collector may free it under the native callback.
        /// </summary>
        WinEventDelegate winEventDelegate = null;
        /// <summary>
        /// SetWinEventHook returns zero on failure, and UnhookWinEvent needs this handle back to
        /// stop the callbacks.
        /// </summary>
        IntPtr winEventHook = IntPtr.Zero;
        /// <summary>
        /// WM_HOTKEY is the message Windows posts when a registered hotkey is pressed, and its
        /// wParam carries the id given to RegisterHotKey.
        /// </summary>
        const int WM_HOTKEY = 0x0312;
        const int hotkeyId = 1;

        /// <summary>
        /// On/off state of the screen filter and the rule's own filter type (-1: the default).
        /// </summary>
        static bool winToolsFilterStatus = false;
        static int currentFilterType = -1;

        const string backFormName = "backFormName";
        const string magnifyText = "magnify";
        static string restartArg = "restart";
        /// <summary>
        /// In the Personalize key, AppsUseLightTheme and SystemUsesLightTheme hold Windows' light
        /// or dark choice for apps and for the system, where 0 means dark.
        /// </summary>
        const string keyNamePersonalize = @"Software\Microsoft\Windows\CurrentVersion\Themes\Personalize";
        const string valueNameApp = "AppsUseLightTheme";
        const string valueNameSystem = "SystemUsesLightTheme";
        /// <summary>
        /// Windows keeps its own color filter settings under ColorFiltering, including the
        /// HotkeyEnabled toggle for the filter shortcut.
        /// </summary>
        const string keyNameColorFiltering = @"Software\Microsoft\ColorFiltering";
        const string HotkeyEnabledKey = "HotkeyEnabled";

        // Element names of the export file (.wei).
        public const string settingsText = "Settings";
        public const string softwareText = "Software";
        public const string windowText = "Window";
        public const string customText = "Custom";
        public const string backgroundText = "Background";
      

        #region Enum

        //Auto enum
        enum AutoModeEnum
        {
            Disable,
            Software,
            Window,
            SoftwareWindow,
            WindowSoftware
        }
        enum DarkModeEnum
        {
            AppsOnly,
            Both
        }
        enum DataEnum
        {
            /// <summary>
            /// Member order is the field order of a stored rule's string array, from Name at 0 to
            /// FilterType at 5.
            /// </summary>
            Name,
            Enable,
            FullScreenOnly,
            HeaderNameType,
            Exclude,
            FilterType
        }
        public enum DataTypeEnum
        {
            Software,
            Window
        }
        enum ExcludeEnum
        {
            /// <summary>
            /// No is 0 and Yes is 1, so a cast to int gives the stored value.
            /// </summary>
            No,
            Yes
        }
        #endregion

        #region Structures

        /// <summary>
        /// The values are Win32 process access rights. QueryLimitedInformation and
        /// PROCESS_QUERY_LIMITED_INFORMATION are the same bit, 0x1000.
        /// </summary>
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
            PROCESS_QUERY_LIMITED_INFORMATION = 0x1000
        }
        /// <summary>
        /// Four ints in the same order as the Win32 RECT, so GetWindowRect can fill it by
        /// reference. Width is Right minus Left, and height is Bottom minus Top.
        /// </summary>
        private struct Rect
        {
            public int Left;        // x position of upper-left corner
            public int Top;         // y position of upper-left corner
            public int Right;       // x position of lower-right corner
            public int Bottom;      // y position of lower-right corner
        }
        /// <summary>
        /// A 5x5 matrix that maps each pixel's red, green, blue, alpha and a constant term to new
        /// values; the identity matrix leaves colors unchanged. transform must hold exactly 25
        /// elements to match SizeConst.
        /// </summary>
        public struct MAGCOLOREFFECT
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 25)]
            public float[,] transform;
        }
        enum RowType
        {
            CheckBox,
            Enable,
            Name,
            FilterType,
            FullScreenOnly,
            HeaderNameType,
            Exclude,
            Remark
        }
        enum SelectEnum
        {
            All,
            None,
            Invert,
            Enabled,
            FullScreenOnly
        }
        enum SelectedEnum
        {
            Enable,
            Disable,
            Delete,
            AllSizes,
            FullScreenOnly,
            DefaultFilter,
            Equals,
            Contains,
            StartsWith,
            EndsWith
        }
        /// <summary>
        /// Its signature matches the Win32 WINEVENTPROC callback: hwnd is the window the event
        /// concerns, and idObject and idChild name the object inside it.
        /// </summary>
        private delegate void WinEventDelegate(IntPtr hWinEventHook,
         uint eventType,
         IntPtr hwnd,
         int idObject,
         int idChild,
         uint dwEventThread,
         uint dwmsEventTime);
        enum closeBackFormEnum
        {
            None,
            Click,
            DoubleClick
        }
        enum hotkeyInitEnum
        {
            RegisterHotKey,
            UnregisterHotKey
        }
        #endregion

        #region Windows

        [DllImport("user32.dll")]
        static extern IntPtr GetForegroundWindow();
        [DllImport("user32.dll")]
        static extern bool SetForegroundWindow(IntPtr hWnd);
        [DllImport("user32.dll")]
        static extern int GetWindowText(IntPtr hWnd, StringBuilder text, int count);
        [DllImport("user32.dll")]
        static extern uint GetWindowThreadProcessId(IntPtr hWnd, out uint processId);
        [DllImport("user32.dll")]
        static extern bool GetWindowRect(IntPtr hWnd, ref Rect rect);
        /// <summary>
        /// eventMin and eventMax form an inclusive event range, so passing the same value twice
        /// hooks one event.
        /// </summary>
        [DllImport("user32.dll")]
        static extern IntPtr SetWinEventHook(uint eventMin, uint eventMax, IntPtr hmodWinEventProc, WinEventDelegate lpfnWinEventProc, uint idProcess, uint idThread, uint dwFlags);
        [DllImport("user32.dll")]
        static extern bool UnhookWinEvent(IntPtr hWinEventHook);
        [DllImport("user32.dll")]
        static extern bool RegisterHotKey(IntPtr hWnd, int id, int fsModifiers, int vk);
        [DllImport("user32.dll")]
        static extern bool UnregisterHotKey(IntPtr hWnd, int id);
        /// <summary>
        /// The returned handle is zero on failure; a nonzero handle has to be released with
        /// CloseHandle.
        /// </summary>
        [DllImport("kernel32.dll")]
        static extern IntPtr OpenProcess(ProcessAccessFlags dwDesiredAccess, bool bInheritHandle, int dwProcessId);
        /// <summary>
        /// Writes the full path of the process's executable into lpExeName and returns false on
        /// failure.
        /// </summary>
        [DllImport("kernel32.dll")]
        static extern bool QueryFullProcessImageName(IntPtr hprocess, int dwFlags, StringBuilder lpExeName, out int size);
        [DllImport("kernel32.dll", SetLastError = true)]
        static extern bool CloseHandle(IntPtr hHandle);
        /// <summary>
        /// MagInitialize has to succeed on the calling thread before any other Magnification call
        /// takes effect.
        /// </summary>
        [DllImport("Magnification.dll")]
        static extern bool MagInitialize();
        /// <summary>
        /// Takes the 25 floats of a MAGCOLOREFFECT in row order; a flat array passes the same
        /// memory as the struct, and Mono cannot marshal the struct's two-dimensional array.
        /// </summary>
        [DllImport("Magnification.dll")]
        static extern bool MagSetFullscreenColorEffect(float[] pEffect);

        #endregion

        #endregion

    }
}
