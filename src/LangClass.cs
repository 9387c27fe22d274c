using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using easyinvert.Properties;

namespace easyinvert
{
    /// <summary>
    /// Loads the current language into DictClass.langDict and puts its texts on the forms.
    /// English is DictClass.langDictOrig; the other languages are "key=text" files in the
    /// Languages folder beside the exe, and Custom is a per-user file edited by FormTranslate.
    /// </summary>
    static class LangClass
    {
        private static Settings savedSettings = Settings.Default;

        /// <summary>
        /// Index of the Custom entry in the Languages menu (its Tag).
        /// </summary>
        private const int customLanguageIndex = 13;

        /// <summary>
        /// File codes indexed by the Languages menu Tag. English (0) has no file, and Custom (13)
        /// lives in customFilePath.
        /// </summary>
        private static readonly string[] languageCodes =
        {
            null, "hu", "it", "fr", "ko", "zh-cn", "pl", "sl", "nl", "ru", "tr", "ro", "pt-BR"
        };

        /// <summary>
        /// Status-strip buttons whose names are dictionary keys; their text is also the tooltip.
        /// </summary>
        private static readonly string[] statusButtonNames =
        {
            "toolStripAdd", "toolStripLoadSample", "toolStripSettings", "toolStripClassicFont",
            "toolStripDarkLight", "toolStripHotkeyInfo", "toolStripHide", "toolStripShowBackground"
        };

        /// <summary>
        /// Form1 items whose names are not keys, but whose text is an existing key.
        /// </summary>
        private static readonly Dictionary<string, string> form1ItemKeys = new Dictionary<string, string>
        {
            { "selectMenu", "Select" },
            { "allMenu", "All" },
            { "noneMenu", "None" },
            { "invertMenu", "Invert" },
            { "selectedMenu", "Selected" },
            { "deleteMenu", "Delete" },
            { "aboutMenu", "About" },
            { "settingsMenu", "toolStripSettings" },
            { "classicFontMenu", "toolStripClassicFont" },
            { "hideMenu", "toolStripHide" },
            { "resumeAutoModeMenu", "ResumeAutoMode" },
            { "showCtxMenu", "Show" },
            { "selectFilterCtxMenu", "SelectFilter" },
            { "pauseAutoModeCtxMenu", "PauseAutoMode" },
            { "resumeAutoModeCtxMenu", "ResumeAutoMode" },
            { "hotkeyInfoCtxMenu", "HotkeyInfo" },
            { "startMagnifierCtxMenu", "StartMagnifier" },
            { "stopMagnifierCtxMenu", "StopMagnifier" },
            { "exitCtxMenu", "Exit" },
            { "closeNowCtxMenu", "CloseNow" },
            { "noneCtxMenu", "None" },
            { "clickToCloseCtxMenu", "ClickClose" },
            { "doubleClickToCloseCtxMenu", "DoubleClickClose" },
        };

        /// <summary>
        /// The Custom language file: "easyinvert\custom.txt" in the user's application data folder
        /// (~/.config/easyinvert/custom.txt under Mono).
        /// </summary>
        private static string customFilePath
        {
            get
            {
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                    "easyinvert", "custom.txt");
            }
        }

        /// <summary>
        /// Returns the current language's text for key, else the English text, else the key.
        /// </summary>
        public static string getTextFromDict(string key)
        {
            return findText(key) ?? key;
        }

        /// <summary>
        /// Puts the current language's text on every control, tool-strip item and context-menu
        /// item of the form whose Name is a dictionary key.
        /// </summary>
        public static void applyLangDict(Form form)
        {
            if (form.ContextMenuStrip != null)
                applyToItems(form.ContextMenuStrip.Items, null);

            applyToControls(form.Controls);
        }

        /// <summary>
        /// Reloads the current language and shows it on the form. For Form1 it also sets the
        /// menus, the status-strip buttons (text and tooltip), the tray and panel context menus
        /// and the flag image of the Languages menu.
        /// </summary>
        public static void currentLanguageOut(Form form)
        {
            loadLanguage();
            Form1 form1 = form as Form1;

            if (form1 == null)
            {
                applyLangDict(form);
                return;
            }

            applyToItems(form1.menuStrip1.Items, form1ItemKeys);
            applyToItems(form1.statusStrip1.Items, form1ItemKeys);
            applyToItems(form1.iconCtxMenuStrip.Items, form1ItemKeys);
            applyToItems(form1.panelCtxMenuStrip.Items, form1ItemKeys);

            foreach (string name in statusButtonNames)
            {
                ToolStripItem[] found = form1.statusStrip1.Items.Find(name, false);

                foreach (ToolStripItem item in found)
                {
                    item.Text = getTextFromDict(name);
                    item.ToolTipText = item.Text;
                }
            }

            form1.languagesMenu.Image = getFlagImage(savedSettings.currentLanguage);
        }

        /// <summary>
        /// Loads DictClass.langDict for savedSettings.currentLanguage.
        /// </summary>
        public static void languageChangedInit()
        {
            loadLanguage();
        }

        /// <summary>
        /// Writes the Custom language file from the English texts when it does not exist yet.
        /// </summary>
        public static void saveCustomFile()
        {
            try
            {
                if (File.Exists(customFilePath))
                    return;

                writeCustomFile(DictClass.langDictOrig);
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        /// <summary>
        /// Reads the Custom language file; an empty dictionary when it does not exist.
        /// </summary>
        internal static Dictionary<string, string> loadCustomFile()
        {
            return readLanguageFile(customFilePath);
        }

        /// <summary>
        /// Writes texts to the Custom language file as "key=text" lines, creating its folder.
        /// </summary>
        internal static void writeCustomFile(Dictionary<string, string> texts)
        {
            StringBuilder sb = new StringBuilder();

            foreach (KeyValuePair<string, string> pair in texts)
            {
                sb.Append(pair.Key);
                sb.Append('=');
                sb.AppendLine(pair.Value.Replace("\r", " ").Replace("\n", " "));
            }

            Directory.CreateDirectory(Path.GetDirectoryName(customFilePath));
            File.WriteAllText(customFilePath, sb.ToString(), new UTF8Encoding(false));
        }

        /// <summary>
        /// Fills langDict for the current language. The object is kept and refilled, so references
        /// to it stay valid. English is a copy of langDictOrig; a missing file leaves it empty, so
        /// every lookup falls back to English.
        /// </summary>
        private static void loadLanguage()
        {
            int language = savedSettings.currentLanguage;
            Dictionary<string, string> texts;

            if (language == customLanguageIndex)
            {
                texts = readLanguageFile(customFilePath);
            }
            else if (language > 0 && language < languageCodes.Length)
            {
                texts = readLanguageFile(getLanguageFilePath(languageCodes[language]));
            }
            else
            {
                texts = DictClass.langDictOrig;
            }

            DictClass.langDict.Clear();

            foreach (KeyValuePair<string, string> pair in texts)
            {
                DictClass.langDict[pair.Key] = pair.Value;
            }
        }

        /// <summary>
        /// Languages\code.txt in the folder of this assembly (under tests the exe may be the test
        /// runner), else of the exe.
        /// </summary>
        private static string getLanguageFilePath(string code)
        {
            string folder = null;

            try
            {
                folder = Path.GetDirectoryName(typeof(LangClass).Assembly.Location);
            }
            catch
            {
            }

            if (string.IsNullOrEmpty(folder))
                folder = Path.GetDirectoryName(Application.ExecutablePath);

            return Path.Combine(folder, "Languages", code + ".txt");
        }

        /// <summary>
        /// Reads a UTF-8 file of "key=text" lines, split at the first '='. Lines without '=' or
        /// with an empty key are skipped; a missing or unreadable file gives an empty dictionary.
        /// </summary>
        private static Dictionary<string, string> readLanguageFile(string path)
        {
            Dictionary<string, string> texts = new Dictionary<string, string>();

            try
            {
                if (!File.Exists(path))
                    return texts;

                foreach (string line in File.ReadAllLines(path, Encoding.UTF8))
                {
                    int index = line.IndexOf('=');

                    if (index <= 0)
                        continue;

                    string key = line.Substring(0, index).Trim();

                    if (key.Length == 0)
                        continue;

                    texts[key] = line.Substring(index + 1).Trim();
                }
            }
            catch
            {
            }

            return texts;
        }

        /// <summary>
        /// The current language's text, else the English text, else null. An empty text counts
        /// as missing.
        /// </summary>
        private static string findText(string key)
        {
            string text;

            if (DictClass.langDict.TryGetValue(key, out text) && !string.IsNullOrEmpty(text))
                return text;

            if (DictClass.langDictOrig.TryGetValue(key, out text))
                return text;

            return null;
        }

        private static void applyToControls(Control.ControlCollection controls)
        {
            foreach (Control control in controls)
            {
                applyText(control, control.Name, null);

                ToolStrip toolStrip = control as ToolStrip;

                if (toolStrip != null)
                    applyToItems(toolStrip.Items, null);

                if (control.ContextMenuStrip != null)
                    applyToItems(control.ContextMenuStrip.Items, null);

                applyToControls(control.Controls);
            }
        }

        private static void applyToItems(ToolStripItemCollection items, Dictionary<string, string> itemKeys)
        {
            foreach (ToolStripItem item in items)
            {
                if (!(item is ToolStripSeparator))
                    applyText(item, item.Name, itemKeys);

                ToolStripDropDownItem dropDownItem = item as ToolStripDropDownItem;

                if (dropDownItem != null && dropDownItem.HasDropDownItems)
                    applyToItems(dropDownItem.DropDownItems, itemKeys);
            }
        }

        /// <summary>
        /// Sets the text of a control or tool-strip item whose name (or its entry in itemKeys)
        /// is a dictionary key.
        /// </summary>
        private static void applyText(object target, string name, Dictionary<string, string> itemKeys)
        {
            string text = string.IsNullOrEmpty(name) ? null : findText(name);
            string aliasKey;

            if (text == null && itemKeys != null && itemKeys.TryGetValue(name, out aliasKey))
                text = findText(aliasKey);

            if (text == null)
                return;

            if (target is Control)
                ((Control)target).Text = text;
            else
                ((ToolStripItem)target).Text = text;
        }

        private static Image getFlagImage(int language)
        {
            switch (language)
            {
                case 1: return Resources.hu;
                case 2: return Resources.it;
                case 3: return Resources.fr;
                case 4: return Resources.kr;
                case 5: return Resources.zhcn;
                case 6: return Resources.pl;
                case 7: return Resources.sl;
                case 8: return Resources.nl;
                case 9: return Resources.ru;
                case 10: return Resources.tr;
                case 11: return Resources.ro;
                case 12: return Resources.ptbr;
                case customLanguageIndex: return Resources.custom;
                default: return Resources.en;
            }
        }

    }
}
