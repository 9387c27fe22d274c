/*
 * Holds the application's interface text as static string dictionaries keyed by identifiers.
 * langDictOrig is the built-in English table, in which each key maps to the text shown. For the
 * language entries, the key is a compact identifier and the value is the display name; for
 * example, "BrazilianPortuguese" maps to "Brazilian Portuguese". langDict and langDictOther start
 * empty. Because all three are static, they are shared across the whole process.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace easyinvert
{
    /// <summary>
    /// Holds only static data and has an empty public constructor, so instances carry no state of
    /// their own and members are reached through the type name.
    /// </summary>
    class DictClass
    {
        /// <summary>
        /// Starts empty. Reading a key that is absent through the indexer throws
        /// KeyNotFoundException, while TryGetValue returns false. Add throws on a duplicate key,
        /// and assigning through the indexer overwrites the existing value.
        /// </summary>
        public static Dictionary<string, string> langDict = new Dictionary<string, string>();
        /// <summary>
        /// A second table that also starts empty; the same lookup and duplicate rules apply.
        /// </summary>
        public static Dictionary<string, string> langDictOther = new Dictionary<string, string>();


        /// <summary>
        /// The collection initializer calls Add for each pair. A repeated key would therefore throw
        /// during static initialization, and the first use of DictClass would fail with
        /// TypeInitializationException, so keys must stay unique. Keys use the default
        /// case-sensitive comparer. Some distinct keys share the same text: "HotkeyInfo" and
        /// "toolStripHotkeyInfo" both give "Hotkey Info", and "CustomLanguage" and "CustomMenu"
        /// both give "Custom". Each can still carry its own text. Punctuation such as a trailing
        /// colon or a bracketed note is part of the displayed value. Dictionary does not guarantee
        /// enumeration order, so the order written here should not be relied on.
        /// </summary>
        public static Dictionary<string, string> langDictOrig = new Dictionary<string, string>
                                {
                                    { "English", "English" },
                                    { "Hungarian", "Hungarian" },
                                    { "BrazilianPortuguese", "Brazilian Portuguese" },
                                    { "Korean", "Korean" },
                                    { "Spanish", "Spanish" },
                                    { "French", "French" },
                                    { "Polish", "Polish" },
                                    { "SimplifiedChinese", "Simplified Chinese" },
                                    { "German", "German" },
                                    { "TraditionalChinese", "Traditional Chinese" },
                                    { "Russian", "Russian" },
                                    { "Dutch", "Dutch" },
                                    { "Italian", "Italian" },
                                    { "Slovenian", "Slovenian" },
                                    { "Turkish", "Turkish" },
                                    { "Romanian", "Romanian" },
                                    { "CustomLanguage", "Custom" },

                                    { "backFormName", "Background Panel" },
                                    { "AutoModePaused", "Auto Mode Paused" },
                                    { "StartMagnifier", "Start Magnifier" },
                                    { "StopMagnifier", "Stop Magnifier" },
                                    { "HotkeyInfo", "Hotkey Info" },
                                    { "ToggleFilter", "Toggle Filter" },
                                    { "ShowBackgroundPanel", "Show Background Panel" },
                                    { "CanBeChanged", "Can be changed" },
                                    { "Disabled", "Disabled" },
                                    { "OpenMagnifierSettings", "Open Magnifier Settings" },
                                    { "IconLeftClick", "Icon Left Click" },
                                    { "AutoModePauseResume", "Auto Mode Pause/Resume" },
                                    { "FilterOnOff", "Filter On/Off [Only if auto mode is disabled]" },
                                    { "MagnifierOnOff", "Magnifier On/Off" },
                                    { "AutoModeOffFilterOn", "Auto Mode pause and Filter on" },
                        
                                    { "Exit", "Exit" },
                                    { "Default", "Default" },
                                    { "WindowsDarkMode", "Windows Dark Mode On/Off:" },

                                    { "AppsOnly", "Apps Only" },
                                    { "AppsSystem", "Apps and System" },


                                    { "toolStripAdd", "Add new item" },
                                    { "toolStripSettings", "Settings" },
                                    { "toolStripHotkeyInfo", "Hotkey Info" },
                                    { "toolStripDarkLight", "Dark/Light Theme" },
                                    { "toolStripHide", "Hide" },
                                    { "toolStripClassicFont", "Classic Font Style" },
                                    { "toolStripShowBackground", "Show Background Panel" },
                                    { "toolStripLoadSample", "Load Sample Data" },

                                    { "BackgroundTheme", "Background Theme" },


                                    { "Select", "Select" },
                                    { "EnableDisable", "Enable/Disable" },

                                    { "FullScreenOnly", "Full Screen Only" },
                                    { "ProcessName", "Process Name" },
                                    { "Icon", "Icon" },

                                    { "SoftwareName", "Software Name" },
                                    { "FilterType", "Filter Type [Empty: Default]" },
                                    { "OnlyIfProcess", "Only if the process exists" },

                                    { "WindowTitleText", "Window Title Text" },
                                    { "EqualContains", "Equal, Contains, Starts, Ends" },

                                    { "CurrentNumber", "Current number of items" },

                                    { "Exclude", "Exclude" },

                                    { "FormattingError", "Formatting error or incorrect values" },
                                    { "SupportedFormats", "Supported formats:" },

                                    { "Values", "Values" },
                                    { "CustomMenu", "Custom" },
                                    { "SelectFilter", "Select Filter" },

                                    { "PauseAutoMode", "Pause Auto Mode" },
                                    { "ResumeAutoMode", "Resume Auto Mode" },

                                    { "Show", "Show" },
                                    { "CloseNow", "Close Now" },
                                    { "ClickClose", "Click to Close" },
                                    { "DoubleClickClose", "Double Click to Close" },
                                    
                                    { "Cancel", "Cancel" },
                                    { "OK", "OK" },
                                    { "CopyInfoClipboard", "Copy info to clipboard?" },
                                    { "ErrorText", "Error" },
                                    { "Paste", "Paste" },
                                    { "Delete", "Delete" },
                                    { "About", "About" },
                                    { "Close", "Close" },
                                    { "Activate", "Activate" },
                                    { "ActivatedText", "Activated:" },
                                    { "Day", "Day(s)" },
                                    { "Trial", "Trial:" },
                                    { "GetKey", "Get Key" },
                                    { "NotActivated", "Not activated" },
                                    { "Developer", "Developer:" },
                                    { "Name", "Name" },
                                    { "Language", "Language" },
                                    { "Translators", "Translators" },
                                    { "Activation", "Activation" },
                                    { "Info", "Info" },
                                    { "HiddenItems", "Hidden Items" },
                                    { "ResetText", "Reset settings and exit" },
                                    { "UpgradeText", "Upgrade settings from previous version and exit" },
                                    { "OpenText", "Open user.config file location" },
                                    { "Areyousure", "Are you sure?" },

                                    { "SoftwareWindowList", "Software and Window List" },
                                    { "WindowListOnly", "Window List Only" },
                                    { "Notrecommended", "Not recommended" },
                                    { "Copy", "Copy" },
                                    { "Restore", "Restore" },
                                    { "SignChange", "Sign Change" },
                                    { "Identity", "Identity" },
                                    { "ShowHide", "Show/Hide" },
                                    { "Selected", "Selected" },
                                    { "All", "All" },
                                    { "None", "None" },
                                    { "Invert", "Invert" },
                                    { "Row", "Row" },
                                    { "Column", "Column" },
                                    { "Swap", "Swap" },
                                    { "Red", "Red" },
                                    { "Green", "Green" },
                                    { "Blue", "Blue" },
                                    { "Alpha", "Alpha" },
                                    { "White", "White" },

                                    { "SoftwareItems", "Software Items" },
                                    { "WindowItems", "Window Items" },
                                    { "CustomFilters", "Custom Color Filters" },
                                    { "BackgroundThemes", "Background Panel Themes" },
                                    { "Save", "Save" },
                                    { "Inverted", "Inverted" },
                                    { "NormalBackground", "Normal Background" },
                                    { "FilteredBackground", "Filtered Background" },
                                    { "Random", "Random" },
                                    { "BackgroundImage", "Background Image" },
                                    { "Image", "Image" },
                                };


        /// <summary>
        /// Does nothing; all the data lives in the static dictionaries and is shared by every
        /// instance.
        /// </summary>
        public DictClass()
        {

        }
    }
}
