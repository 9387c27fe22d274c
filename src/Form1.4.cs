using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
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

        #region AutoMode
    
        public static int indexDataName = 0;
        /// <summary>
        /// This refers to the shared Settings.Default instance, so changes made through it are the
        /// ones that get saved.
        /// </summary>
        private static Settings savedSettings = Settings.Default;
        public static Image processMissingImage = null;
        public static List<MAGCOLOREFFECT> winToolsFilterList = new List<MAGCOLOREFFECT>();
        public static List<string> filterNameList = new List<string>();
        public static int nonFilteredIndex = 13;
        public static List<Image> normalBackImages = new List<Image>();
        public static List<Image> invertBackImages = new List<Image> ();
      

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
            No,
            Yes
        }
        #endregion

        #region Structures

        /// <summary>
        /// Flags lets these access rights be OR-ed together into one mask for a process handle
        /// request.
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
            /// <summary>
            /// This has the same value as QueryLimitedInformation, so either name yields the same
            /// bit in a combined mask.
            /// </summary>
            PROCESS_QUERY_LIMITED_INFORMATION = 0x1000
        }
        /// <summary>
        /// Field order must stay Left, Top, Right, Bottom, because the struct is laid out
        /// sequentially and matched field by field against the native RECT.
        /// </summary>
        private struct Rect
        {
            public int Left;        // x position of upper-left corner
            public int Top;         // y position of upper-left corner
            public int Right;       // x position of lower-right corner
            public int Bottom;      // y position of lower-right corner
        }
        public struct MAGCOLOREFFECT
        {
            /// <summary>
            /// The magnification API reads the colour effect as a 5x5 float matrix laid out inline,
            /// so the array must hold exactly 25 elements; a different size will not marshal
            /// correctly.
            /// </summary>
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
        /// This signature must match the native WinEventProc callback. Any instance handed to
        /// native code must stay referenced while the hook is active, or the garbage collector can
        /// reclaim it.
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
        enum hotheyInitEnum
        {
            RegisterHotKey,
            UnregisterHotKey
        }
        #endregion

        #endregion AutoMode

        #endregion

    }
}
