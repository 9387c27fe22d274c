/*
 * Main window of a tray program that applies full-screen colour matrices through the Windows
 * Magnification API and keeps two comma-separated rule lists in the saved settings, one of process
 * names and one of window titles. The grid shows whichever list listType selects. buildRow turns
 * each rule string into cells whose Tags hold the values, updateAllImages draws images from those
 * Tags, and saveData writes the Tags back into the list and saves it. A WinEvent hook feeds
 * AutoProfileEvent, either directly or through timerDelay. AutoProfileEvent matches the foreground
 * window against the lists with getCurrentSavedData and turns the filter on or off; the matched
 * rule stays in the shared savedData field, where winToolsFilterOn reads its per-rule filter.
 * Manual toggles come from the tray icon, the menus and a registered hotkey.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;

namespace easyinvert
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// autostart is only stored here; Form1_Shown reads it to hide the window straight after
        /// its first showing.
        /// </summary>
        public Form1(bool autostart = false)
        {
            InitializeComponent();
            this.autostart = autostart;
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // Mono raises Load again when Form1_Shown's ShowInTaskbar recreates the handle.
            if (initOk)
                return;

            // The order matters. initMenus sets the filter-menu Tags that initFilters casts.
            // initFilters fills filterShortInfo, which updateAllImages indexes during
            // dataGridViewBuild. processMissingImage must exist before the build draws software
            // rows.
            try
            {
                Text = Application.ProductName;
                lbInfo.Text = "";
                initMenus();
                initFilters();
                initDataGridView1();
                processMissingImage = ClassMyImages.getCross(Color.Gray);
                disabledIcon = Icon.FromHandle(((Bitmap)ClassMyImages.getCircle(Color.Gray)).GetHicon());
                LangClass.languageChangedInit();
                LangClass.currentLanguageOut(this);
                setTheme();
                fontSettings();
                initBackImages();
                setActivatedProperties();
                showActivateInfo();
                setCurrentIconText();
                dataGridViewBuild();
            }
            catch (Exception exception)
            {
                FormMessage.ExceptionTextOut(exception);
            }

            // The magnifier and hook setup has its own try block, so a failure in the interface
            // setup above still lets the colour filters and automatic profiles start.
            try
            {
                MagInitialize();
                // Windows' own colour filter hotkey stays off while this program runs;
                // Form1_FormClosing turns it on again.
                setColorFiltering(HotkeyEnabledKey, 0);
                // The hook is installed last, after MagInitialize. Events that arrive before
                // Form1_Shown sets initOk are dropped in WinEventProc anyway.
                startAutoProfile();
            }
            catch (Exception exception)
            {
                FormMessage.ExceptionTextOut(exception);
            }
        }

        /// <summary>
        /// The designer starts the window transparent and out of the taskbar, so an autostart
        /// shows only the tray icon.
        /// </summary>
        private void Form1_Shown(object sender, EventArgs e)
        {
            try
            {
                // Until initOk is set, WinEventProc ignores every event and a repeated Form1_Load
                // returns at once.
                initOk = true;
                Opacity = 1;
                // This recreates the window handle, and under Mono shows it, so the hotkey is
                // registered and an autostart hides after it.
                ShowInTaskbar = true;
                // Registration needs the handle that the ShowInTaskbar change above has just
                // recreated; a hotkey registered on the old handle would be lost with it.
                hotkeyInit(hotkeyInitEnum.RegisterHotKey);
                if (autostart)
                    Hide();
            }
            catch (Exception exception)
            {
                FormMessage.ExceptionTextOut(exception);
            }
        }

        /// <summary>
        /// The Tags that the menu handlers cast, and the menus and buttons that the designer does
        /// not wire.
        /// </summary>
        private void initMenus()
        {
            // Each handler casts e.ClickedItem.Tag to the enum its own menu uses, so every item
            // those handlers reach needs a Tag of that type. Items without one are filtered out by
            // the null checks in selectMenu and selectedMenu.
            allMenu.Tag = SelectEnum.All;
            noneMenu.Tag = SelectEnum.None;
            invertMenu.Tag = SelectEnum.Invert;
            enabledMenu.Tag = SelectEnum.Enabled;
            fullScreenOnlyMenu.Tag = SelectEnum.FullScreenOnly;

            enableMenu.Tag = SelectedEnum.Enable;
            disableMenu.Tag = SelectedEnum.Disable;
            deleteMenu.Tag = SelectedEnum.Delete;
            allSizesMenu.Tag = SelectedEnum.AllSizes;
            fullScreenOnlySelectedMenu.Tag = SelectedEnum.FullScreenOnly;
            defaultFilterSelectedMenu.Tag = SelectedEnum.DefaultFilter;
            equalsMenu.Tag = SelectedEnum.Equals;
            containsMenu.Tag = SelectedEnum.Contains;
            startsWithMenu.Tag = SelectedEnum.StartsWith;
            endsWithMenu.Tag = SelectedEnum.EndsWith;

            disableAutoMenu.Tag = AutoModeEnum.Disable;
            softwareAutoMenu.Tag = AutoModeEnum.Software;
            windowAutoMenu.Tag = AutoModeEnum.Window;
            softwareWindowAutoMenu.Tag = AutoModeEnum.SoftwareWindow;
            windowSoftwareAutoMenu.Tag = AutoModeEnum.WindowSoftware;

            // The position in this array becomes the filter number, so the order must match
            // winToolsFilterList in initFilters. For example, greyscaleWinToolsMenu gets 0, which
            // is the first matrix added there, and custom1WinToolsMenu gets the first custom slot.
            ToolStripMenuItem[] filterMenus = { greyscaleWinToolsMenu, invertedWinToolsMenu, greyscaleInvertedWinToolsMenu, sepiaWinToolsMenu, sepiaInvertedWinToolsMenu,
                winTools1WinToolsMenu, winTools2WinToolsMenu, winTools3WinToolsMenu, winTools4WinToolsMenu, custom1WinToolsMenu, custom2WinToolsMenu, custom3WinToolsMenu, custom4WinToolsMenu };
            for (int i = 0; i < filterMenus.Length; i++)
                filterMenus[i].Tag = (WinToolsFilterTypeEnum)i;

            // i % 4 gives the load and copy menus of the same slot the same number, 0 to 3. For
            // example, loadCustom2Menu and copyCustom2Menu both get 1.
            ToolStripMenuItem[] customSlotMenus = { loadCustom1Menu, loadCustom2Menu, loadCustom3Menu, loadCustom4Menu, copyCustom1Menu, copyCustom2Menu, copyCustom3Menu, copyCustom4Menu };
            for (int i = 0; i < customSlotMenus.Length; i++)
                customSlotMenus[i].Tag = i % 4;

            // The language numbers of savedSettings.currentLanguage; translateMenu keeps a null Tag.
            ToolStripMenuItem[] languageMenus = { englishMenu, hungarianMenu, italianMenu, frenchMenu, koreanMenu, simplifiedChineseMenu, polishMenu,
                slovenianMenu, dutchMenu, russianMenu, turkishMenu, romanianMenu, brazilianPortugueseMenu, customMenu };
            // The Tag equals the array index, so inserting a language in the middle would renumber
            // every saved currentLanguage after it.
            for (int i = 0; i < languageMenus.Length; i++)
                languageMenus[i].Tag = i;

            noneCtxMenu.Tag = closeBackFormEnum.None;
            clickToCloseCtxMenu.Tag = closeBackFormEnum.Click;
            doubleClickToCloseCtxMenu.Tag = closeBackFormEnum.DoubleClick;

            // Mono lays a ToolStripTextBox out 1 pixel wide: the designed width is kept.
            tbSearch.TextBox.MinimumSize = new Size(minTextWidth, 0);

            // A drop-down opens only when it has items, so the copies are filled once here.
            copyMenu(autoModeMenu, autoModeCtxMenu);
            // The copies share the handlers of the menu they mirror, so the main menu, the context
            // menu and the status strip all behave the same.
            autoModeCtxMenu.DropDownOpening += autoModeMenu_DropDownOpening;
            autoModeCtxMenu.DropDownItemClicked += autoModeMenu_DropDownItemClicked;
            copyMenu(selectWinToolsMenu, selectFilterCtxMenu);
            selectFilterCtxMenu.DropDownOpening += selectWinToolsMenu_DropDownOpening;
            selectFilterCtxMenu.DropDownItemClicked += selectWinToolsMenu_DropDownItemClicked;
            copyMenu(selectWinToolsMenu, bottomFilterMenu);
            bottomFilterMenu.DropDownOpening += selectWinToolsMenu_DropDownOpening;
            bottomFilterMenu.DropDownItemClicked += selectWinToolsMenu_DropDownItemClicked;
            // The status-strip copy of the filter menu goes directly after lbActivate.
            statusStrip1.Items.Insert(statusStrip1.Items.IndexOf(lbActivate) + 1, bottomFilterMenu);

            statusStrip1.ItemClicked += statusStrip1_ItemClicked;
            btnCloseBackForm.Click += BtnCloseBackForm_Click;
        }

        /// <summary>
        /// The status-strip buttons run the handlers of the menu items that do the same thing.
        /// </summary>
        private void statusStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                // Buttons that mirror an entry of the Others menu only pick that entry here; the
                // single call below then runs it, so there is one code path for each action.
                ToolStripItem othersItem = null;

                if (e.ClickedItem == toolStripAdd)
                    addMenu_DropDownItemClicked(addMenu, new ToolStripItemClickedEventArgs(newLineMenu));
                else if (e.ClickedItem == toolStripHotkeyInfo)
                    showHotkeyInfo();
                else if (e.ClickedItem == toolStripShowBackground)
                    onBackground();
                else if (e.ClickedItem == toolStripLoadSample)
                    othersItem = importSampleDataMenu;
                else if (e.ClickedItem == toolStripSettings)
                    othersItem = settingsMenu;
                else if (e.ClickedItem == toolStripClassicFont)
                    othersItem = classicFontMenu;
                else if (e.ClickedItem == toolStripDarkLight)
                    othersItem = darkThemeMenu;
                else if (e.ClickedItem == toolStripHide)
                    othersItem = hideMenu;

                if (othersItem != null)
                    othersMenu_DropDownItemClicked(othersMenu, new ToolStripItemClickedEventArgs(othersItem));
            }
            catch (Exception exception)
            {
                FormMessage.ExceptionTextOut(exception);
            }
        }

        /// <summary>
        /// Builds the cells in the column order of initDataGridView1: selection box, enabled, name,
        /// filter type, full-screen-only, header type, exclude, detail. A rule has the field order
        /// that saveData writes, for example "notepad,1,0,0,0,-1": name, enabled, full-screen-only,
        /// header type, exclude, filter. A rule with too few fields throws here, and
        /// dataGridViewBuild skips that row.
        /// </summary>
        private DataGridViewRow buildRow(string rule)
        {
            DataGridViewRow row = new DataGridViewRow();
            row.Height = 26;
            string[] data = rule.Split(',');
            // The selection box always starts unticked; saveData never stores it.
            DataGridViewImageCell imageCell = new DataGridViewImageCell() { Tag = false };
            row.Cells.Add(imageCell);
            imageCell = new DataGridViewImageCell() { Tag = (data[indexDataEnable] == "1") };
            row.Cells.Add(imageCell);
            DataGridViewTextBoxCell textCell = new DataGridViewTextBoxCell() { Value = data[indexDataName] };
            row.Cells.Add(textCell);
            // The filter type stays an int Tag; -1 means the default filter, and updateAllImages
            // shows it as empty text.
            textCell = new DataGridViewTextBoxCell() { Tag = Convert.ToInt32(data[indexDataFilterType]) };
            row.Cells.Add(textCell);
            imageCell = new DataGridViewImageCell() { Tag = (data[indexDataFullScreenOnly] == "1") };
            row.Cells.Add(imageCell);
            // The header type stays a string Tag, in the same form saveData writes back and the
            // click cycling stores.
            imageCell = new DataGridViewImageCell() { Tag = data[indexDataHeaderNameType] };
            row.Cells.Add(imageCell);
            imageCell = new DataGridViewImageCell() { Tag = (data[indexDataExclude] == "1") };
            row.Cells.Add(imageCell);
            DataGridViewTextBoxCell detailTextCell = new DataGridViewTextBoxCell();
            row.Cells.Add(detailTextCell);
            return row;
        }

        /// <summary>
        /// Adds eight columns in the order buildRow adds cells, so each cell index in a row is also
        /// its column index.
        /// </summary>
        private void initDataGridView1()
        {
            dataGridView1.ShowCellToolTips = false;
            dataGridView1.MultiSelect = false;
            dataGridView1.AllowUserToDeleteRows = false;
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.AllowUserToResizeRows = false;
            dataGridView1.AllowUserToResizeColumns = false;
            dataGridView1.ColumnHeadersVisible = false;
            dataGridView1.RowHeadersVisible = false;
            dataGridView1.GridColor = Color.Gray;
            dataGridView1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            dataGridView1.BorderStyle = BorderStyle.None;
            // DoubleBuffered is a non-public property, so it is set by reflection. If reflection
            // fails, the grid only keeps its default drawing.
            try
            {
                //less flickering when data changing
                PropertyInfo pi = typeof(DataGridView).GetProperty("DoubleBuffered",
                    BindingFlags.Instance | BindingFlags.NonPublic);
                pi.SetValue(dataGridView1, true, null);
            }
            catch
            {
            }
            int cellWidth = 30;


            DataGridViewImageColumn imageColumn1 = new DataGridViewImageColumn();
            imageColumn1.Width = cellWidth;
            dataGridView1.Columns.Add(imageColumn1);

            DataGridViewImageColumn imageColumn2 = new DataGridViewImageColumn();
            imageColumn2.Width = cellWidth;
            dataGridView1.Columns.Add(imageColumn2);

            DataGridViewTextBoxColumn textColumn = new DataGridViewTextBoxColumn();
            // Only the name column and the detail column fill, so they share the width left over
            // by the fixed 30-pixel image columns.
            textColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            textColumn.Resizable = DataGridViewTriState.True;
            textColumn.MinimumWidth = 180;
            textColumn.DividerWidth = 2;
            textColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridView1.Columns.Add(textColumn);

            textColumn = new DataGridViewTextBoxColumn();
            textColumn.MinimumWidth = cellWidth;
            // The filter-type column sizes itself to its short text, such as "A1", and is
            // read-only, because a click on it opens filterCtxMenuStrip.
            textColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            textColumn.ReadOnly = true;
            textColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridView1.Columns.Add(textColumn);

            imageColumn1 = new DataGridViewImageColumn();
            imageColumn1.Width = cellWidth;
            dataGridView1.Columns.Add(imageColumn1);

            imageColumn1 = new DataGridViewImageColumn();
            imageColumn1.Width = cellWidth;
            dataGridView1.Columns.Add(imageColumn1);

            imageColumn1 = new DataGridViewImageColumn();
            imageColumn1.Width = cellWidth;
            dataGridView1.Columns.Add(imageColumn1);

            DataGridViewTextBoxColumn detailTextColumn = new DataGridViewTextBoxColumn();
            detailTextColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            detailTextColumn.Resizable = DataGridViewTriState.True;
            detailTextColumn.MinimumWidth = minTextWidth;
            detailTextColumn.ReadOnly = true;
            detailTextColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridView1.Columns.Add(detailTextColumn);
        }

        /// <summary>
        /// The delegate is kept in a field so that it lives as long as the native hook that calls
        /// it; a delegate held only by native code could be collected. The hook covers the whole
        /// range from the smallest to the largest event in hookWinEvents, so WinEventProc must
        /// filter out the events in between.
        /// </summary>
        private void startAutoProfile()
        {
            winEventDelegate = WinEventProc;
            winEventHook = SetWinEventHook(hookWinEvents.Min(), hookWinEvents.Max(), IntPtr.Zero, winEventDelegate, 0, 0, 0);
        }
        /// <summary>
        /// With eventDrivenDelay at 0, each event is handled at once. Otherwise every event stops
        /// and restarts timerDelay, so a burst of events leads to one AutoProfileEvent after the
        /// last of them. Exceptions are swallowed because this is a native callback.
        /// </summary>
        public void WinEventProc(IntPtr hWinEventHook, uint eventType, IntPtr hwnd, int idObject, int idChild, uint dwEventThread,
            uint dwmsEventTime)
        {
            try
            {
                if (!initOk || !ClassKey.activated || !hookWinEvents.Contains(eventType)) return;

                if (savedSettings.eventDrivenDelay == 0)
                {
                    AutoProfileEvent();
                }
                else
                {
                    timerDelay.Stop();
                    timerDelay.Interval = delayArray[savedSettings.eventDrivenDelay];
                    timerDelay.Start();
                }
            }
            catch 
            {
            }
        }

        /// <summary>
        /// The timer is stopped first so that it fires once per burst and does not repeat.
        /// </summary>
        private void timerDelay_Tick(object sender, EventArgs e)
        {
            try
            {
                timerDelay.Stop();
                AutoProfileEvent();
            }
            catch
            {
            }

        }
        /// <summary>
        /// One pass of automatic switching. blockAutoMode covers both a pause and an open Settings
        /// dialog.
        /// </summary>
        private void AutoProfileEvent()
        {
            if (blockAutoMode) return;
            AutoModeEnum mode = (AutoModeEnum) (savedSettings.autoMode );
            if (mode == AutoModeEnum.Disable) return;

            // Clearing the handle makes the first detect call fetch the foreground window; every
            // later call in this pass reuses it, so all checks see the same window.
            currentForeIntPtr = IntPtr.Zero;
            // An enabled exclude rule that matches the title wins over every mode. For example, a
            // title matching an exclude rule turns the filter off even in Software mode.
            if (detectWindow(ExcludeEnum.Yes))
            {
                winToolsFilterOff();
                return;
            }
            switch (mode)
            {
                case AutoModeEnum.Software: //Application
                    onOffFilter(detectSoftware());
                    break;
                case AutoModeEnum.Window:
                    onOffFilter(detectWindow());
                    break;
                case AutoModeEnum.SoftwareWindow:
                    // The || short-circuits. In SoftwareWindow mode the window list is searched
                    // only when no software rule matched, so savedData holds the first list's
                    // match.
                    onOffFilter(detectSoftware() || detectWindow());
                    break;
                case AutoModeEnum.WindowSoftware:
                    onOffFilter(detectWindow() || detectSoftware());
                    break;
            }
        }

        private void onOffFilter(bool ok)
        {
            if (ok)
            {
                winToolsFilterOn(false);
            }
            else
            {
                winToolsFilterOff();
            }
        }

        /// <summary>
        /// Finds the process that owns the foreground window and searches the software list for its
        /// process name, for example "notepad". An exact match counts only if its size rule also
        /// holds.
        /// </summary>
        private bool detectSoftware()
        {
            if (currentForeIntPtr == IntPtr.Zero) currentForeIntPtr = GetForegroundWindow();
            uint processId = 0;
            GetWindowThreadProcessId(currentForeIntPtr, out processId);
            Process p = Process.GetProcessById((int)processId);

            string softwareName = p.ProcessName;
            string[] currentSavedData = getCurrentSavedData(savedSettings.softwareList, softwareName);

            return !String.IsNullOrWhiteSpace(softwareName) && currentSavedData != null &&
                   checkFullScreenMode(currentSavedData);
        }
        /// <summary>
        /// With exclude Yes, only rules marked exclude are considered; with the default No, only
        /// rules not marked exclude. An untitled window never matches.
        /// </summary>
        private bool detectWindow(ExcludeEnum exclude = ExcludeEnum.No)
        {
            if (currentForeIntPtr == IntPtr.Zero) currentForeIntPtr = GetForegroundWindow();
            StringBuilder titleBuffer = new StringBuilder(nMaxCount);
            string detectedWindowTitle = "";
            // GetWindowText returns 0 for no title or on failure; the title then stays empty and
            // the method returns false.
            if (GetWindowText(currentForeIntPtr, titleBuffer, nMaxCount) > 0)
            {
                detectedWindowTitle = titleBuffer.ToString();
            }
            string[] currentSavedData = getCurrentSavedData(savedSettings.windowList, detectedWindowTitle, DataTypeEnum.Window, exclude);

            return !String.IsNullOrWhiteSpace(detectedWindowTitle) && currentSavedData != null &&
                   checkFullScreenMode(currentSavedData);
        }

        private bool checkFullScreenMode(String[] currentSavedData)
        {
            // A full-screen-only field of "0" passes at any window size. Any other value requires
            // the window to cover its monitor.
            if (currentSavedData[indexDataFullScreenOnly] == "0") return true; //all sizes
            return checkForegroundWindowFullScreen(currentForeIntPtr);
        }

        /// <summary>
        /// The window counts as full screen when its rectangle contains the working area of the
        /// monitor it is on. For example, a window at 0,0 sized 1920x1080 contains a working area
        /// of 1920x1040 above a taskbar, so it passes.
        /// </summary>
        private bool checkForegroundWindowFullScreen(IntPtr windowHandle)
        {
            // Get monitor
            var monitor = Screen.FromHandle(windowHandle);

            //Get the size of the window
            var appBounds = new Rect();
            GetWindowRect(windowHandle, ref appBounds);
            // Rect holds edges while Rectangle takes a size, so width and height are Right - Left
            // and Bottom - Top.
            var rectangle = new Rectangle(appBounds.Left, appBounds.Top, appBounds.Right - appBounds.Left, appBounds.Bottom - appBounds.Top);
            return rectangle.Contains(monitor.WorkingArea);
        }

        private bool checkWindowOnSingleScreen(IntPtr windowHandle)
        {
            // Get monitor

            var monitor = Screen.FromHandle(windowHandle);
            //Get the size of the window
            var appBounds = new Rect();
            GetWindowRect(windowHandle, ref appBounds);
            var rectangle = new Rectangle(appBounds.Left, appBounds.Top, appBounds.Right - appBounds.Left, appBounds.Bottom - appBounds.Top);
            return monitor.WorkingArea.Contains(rectangle);
        }
        /// <summary>
        /// Rule fields are joined with commas, so a comma inside a name would shift every field
        /// after it. For example, "a,b" becomes "a_b". A null text throws, and the catch returns an
        /// empty string.
        /// </summary>
        private string changeSeparator(string text)
        {
            try
            {
                return text.Replace(",", "_");
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Returns the first enabled rule that matches, or null. The name goes through the same
        /// comma replacement as stored names, so a title containing a comma can still match.
        /// Software rules match only by exact name. Window rules match by their header type, and
        /// all comparisons are case-sensitive.
        /// </summary>
        private String[] getCurrentSavedData(StringCollection collection, string name, DataTypeEnum dataType = DataTypeEnum.Software, ExcludeEnum exclude = ExcludeEnum.No)
        {

            
            name = changeSeparator(name);

            foreach (var s in collection)
            {
                string[] data = s.Split(',');
                // Disabled rules are skipped before savedData is set, so on a match savedData
                // always holds the enabled rule that is returned.
                if (data[indexDataEnable] == "0") continue;

                savedData = data;
                if (dataType == DataTypeEnum.Software)
                {
                    if (savedData[indexDataName] == name)
                    {
                        return data;
                    }
                    continue;
                }

                // Empty names are skipped in the window list, because Contains, StartsWith and
                // EndsWith with an empty string would match every title.
                if (!String.IsNullOrEmpty(savedData[indexDataName]) && ((exclude == ExcludeEnum.No && savedData[indexDataExclude] == "0") ||
                                                          (exclude == ExcludeEnum.Yes && savedData[indexDataExclude] != "0")))
                {

                    // For example, with the title "Untitled - Notepad" and a rule named "Notepad",
                    // EndWith and Contains match, but Equal and StartWith do not.
                    switch ((HeaderNameEnum)Convert.ToInt32(savedData[indexDataHeaderNameType]))
                    {
                        case HeaderNameEnum.Equal:
                            if (savedData[indexDataName] == name)
                            {
                                return data;
                            }
                            break;
                        case HeaderNameEnum.Contains:
                            if (name.Contains(savedData[indexDataName]))
                            {
                                return data;
                            }
                            break;
                        case HeaderNameEnum.StartWith:
                            if (name.StartsWith(savedData[indexDataName]))
                            {
                                return data;
                            }
                            break;
                        case HeaderNameEnum.EndWith:
                            if (name.EndsWith(savedData[indexDataName]))
                            {
                                return data;
                            }
                            break;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// With minimizeClose set, a user close only hides the window unless it came from the
        /// tray's exit entry. A real close removes the colour effect, turns Windows' colour-filter
        /// hotkey back on, and releases the hotkey and the hook.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (e.CloseReason == CloseReason.UserClosing && !exitCtxMenuClicked && savedSettings.minimizeClose)
                {
                    e.Cancel = true;
                    this.Hide();
                    return;
                }
                winToolsFilterOff();
                setColorFiltering(HotkeyEnabledKey, 1);
                UnregisterHotKey(this.Handle, hotkeyId);
                UnhookWinEvent(winEventHook);
            }
            catch
            {
            }

        }

        /// <summary>
        /// Does nothing if the software list is already shown; otherwise it switches lists and
        /// rebuilds the grid from the saved list.
        /// </summary>
        private void softwareMenu_Click(object sender, EventArgs e)
        {
            try
            {
                if (listType == ListTypeEnum.Software) return;
                listType = ListTypeEnum.Software;
                dataGridViewBuild();
            }
            catch (Exception exception)
            {
                FormMessage.ExceptionTextOut(exception);
            }
        }

        private void windowMenu_Click(object sender, EventArgs e)
        {
            try
            {
                if (listType == ListTypeEnum.Window) return;
                listType = ListTypeEnum.Window;
                dataGridViewBuild();
            }
            catch (Exception exception)
            {
                FormMessage.ExceptionTextOut(exception);
            }
        }

        /// <summary>
        /// Adds the names picked in FormAddList, or one random eight-character name for a new line,
        /// to the list on show, then saves and rebuilds. Each new rule takes its enabled,
        /// full-screen-only and header type from single characters of savedSettings.defaultValues,
        /// with exclude "0" and filter -1 (the default filter).
        /// </summary>
        private void addMenu_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                closeRootMenu(e.ClickedItem);

                StringCollection collection = getCurrentList();
                List<string> list = new List<string>();
                if (e.ClickedItem == fromListMenu)
                {
                    FormAddList f = new FormAddList(listType);
                    f.ShowDialog(this);
                    if (f.DialogResult == DialogResult.OK)
                    {
                        // A cancelled dialog leaves the list empty, so nothing is added, but the
                        // save and rebuild below still run.
                        list = (List<string>)f.Tag;
                    }
                }
                else if (e.ClickedItem == newLineMenu)
                {
                    list.Add(Path.GetFileNameWithoutExtension(Path.GetRandomFileName()));
                }

                foreach (var name in list)
                {

                    string defaultValues = savedSettings.defaultValues;
                    collection.Add(changeSeparator(name) + "," + defaultValues[FormSettings.indexEnabled] + "," + defaultValues[FormSettings.indexFullScreenOnly] + "," + defaultValues[FormSettings.indexTextProperty] + ",0,-1");
                }

                savedSettings.Save();
                dataGridViewBuild();
            }
            catch (Exception exception)
            {
                FormMessage.ExceptionTextOut(exception);
            }
        }

        /// <summary>
        /// Syncs the check marks with the stored settings each time the menu opens, because the
        /// status-strip buttons can change them without the menu.
        /// </summary>
        private void othersMenu_DropDownOpening(object sender, EventArgs e)
        {
            try
            {
                darkThemeMenu.Checked = savedSettings.darkTheme;
                classicFontMenu.Checked = savedSettings.classicFontStyle;
                topMenu.Checked = TopMost;
            }
            catch
            {
            }

        }

        private void othersMenu_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // The value is saved before the try block so that finally can restore a pause that was
            // active before Settings was opened.
            bool savedBlockAutoMode = blockAutoMode;
            try
            {
                closeRootMenu(e.ClickedItem);

                if (e.ClickedItem == darkThemeMenu)
                {
                    savedSettings.darkTheme = !savedSettings.darkTheme;
                    savedSettings.Save();
                    // The theme changes ForeColor, which updateAllImages uses to draw the cell
                    // images, so the images are redrawn right after.
                    setTheme();
                    updateAllImages();
                }
                else if (e.ClickedItem == classicFontMenu)
                {
                    savedSettings.classicFontStyle = !savedSettings.classicFontStyle;
                    savedSettings.Save();
                    fontSettings();
                }
                else if (e.ClickedItem == topMenu)
                {
                    TopMost = !TopMost;
                }
                else if (e.ClickedItem == hideMenu)
                {
                    this.Hide();
                }
                else if (e.ClickedItem == settingsMenu)
                {
                    // While Settings is open, the filter is off, the tray menu is detached and
                    // auto mode is blocked, so nothing changes the screen under the dialog. The
                    // finally block undoes the last three.
                    winToolsFilterOff();
                    notifyIcon1.ContextMenuStrip = null;
                    blockAutoMode = true;
                    FormSettings f = new FormSettings();
                    f.ShowDialog(this);
                    if (f.DialogResult == DialogResult.OK)
                    {
                        // The hotkey is removed and registered again because the dialog may have
                        // changed its keys or turned it off.
                        hotkeyInit(hotkeyInitEnum.UnregisterHotKey);
                        hotkeyInit(hotkeyInitEnum.RegisterHotKey);
                    }
                }
                else if (e.ClickedItem == importSampleDataMenu)
                {
                    loadSampleData(importSampleDataMenu.Text);
                }
            }
            catch (Exception exception)
            {
                FormMessage.ExceptionTextOut(exception);
            }
            finally
            {
                if (e.ClickedItem == settingsMenu)
                {
                    notifyIcon1.ContextMenuStrip = iconCtxMenuStrip;
                    blockAutoMode = savedBlockAutoMode;
                    setCurrentIconText();
                }
            }
        }

        /// <summary>
        /// Each language name is shown in the current interface language behind its code. The entry
        /// whose Tag equals savedSettings.currentLanguage gets a red background mark.
        /// </summary>
        private void languagesMenu_DropDownOpening(object sender, EventArgs e)
        {
            englishMenu.Text = "[en] " + LangClass.getTextFromDict("English");
            hungarianMenu.Text = "[hu] " + LangClass.getTextFromDict("Hungarian");
            italianMenu.Text = "[it] " + LangClass.getTextFromDict("Italian");
            frenchMenu.Text = "[fr] " + LangClass.getTextFromDict("French");
            koreanMenu.Text = "[ko] " + LangClass.getTextFromDict("Korean");
            simplifiedChineseMenu.Text = "[zhcn] " + LangClass.getTextFromDict("SimplifiedChinese");
            polishMenu.Text = "[pl] " + LangClass.getTextFromDict("Polish");
            slovenianMenu.Text = "[sl] " + LangClass.getTextFromDict("Slovenian");
            dutchMenu.Text = "[nl] " + LangClass.getTextFromDict("Dutch");
            russianMenu.Text = "[ru] " + LangClass.getTextFromDict("Russian");
            turkishMenu.Text = "[tr] " + LangClass.getTextFromDict("Turkish");
            romanianMenu.Text = "[ro] " + LangClass.getTextFromDict("Romanian");
            brazilianPortugueseMenu.Text = "[pt-BR] " + LangClass.getTextFromDict("BrazilianPortuguese");
            customMenu.Text = LangClass.getTextFromDict("CustomLanguage");

            foreach (ToolStripItem menu in languagesMenu.DropDownItems)
            {
                // Separators and the translate entry have no int Tag, so they are skipped before the
                // cast. The translate entry is the one with a null Tag.
                if (menu is ToolStripSeparator || menu.Tag == null) continue;
                try
                {
                    if ((int)menu.Tag == savedSettings.currentLanguage)
                    {
                        menu.BackgroundImage = ClassMyImages.menuBackImage(menu as ToolStripMenuItem, Color.Red);
                    }
                    else
                    {
                        menu.BackgroundImage = null;
                    }
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// A null Tag is the translate entry: it saves the custom language file and opens the
        /// translation dialog. Any other entry stores its index as currentLanguage and relabels the
        /// form.
        /// </summary>
        private void languagesMenu_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            languagesMenu.HideDropDown();

            if (e.ClickedItem is ToolStripSeparator ) return;
            LangClass.languageChangedInit();
            if (!languagesMenu.Enabled) return;

            if (e.ClickedItem.Tag == null)
            {
                LangClass.saveCustomFile();
                FormTranslate f = new FormTranslate();
                f.ShowDialog(this);
                if (f.DialogResult == DialogResult.OK)
                {
                    LangClass.currentLanguageOut(this);
                }
            }
            else
            {
                savedSettings.currentLanguage = (int)e.ClickedItem.Tag;
                savedSettings.Save();
                if (e.ClickedItem == customMenu)
                {
                    // Choosing the custom language writes its file first, so currentLanguageOut
                    // has a file to read.
                    LangClass.saveCustomFile();
                }
                LangClass.currentLanguageOut(this);
                // The relabelling may replace the list menus' text, so their underline images are
                // redrawn to the new text.
                markCurrentMenuType();
            }
        }

        /// <summary>
        /// A click on the filter-type column opens the filter menu with any mouse button; the cell
        /// rides in the menu's Tag so the handler knows which row to change. The other columns
        /// react only to a left click on an image cell, toggle its Tag, redraw and save.
        /// </summary>
        private void dataGridView1_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                var cell = dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex];
                if (e.ColumnIndex == indexRowFilterType)
                {
                    filterCtxMenuStrip.Tag = cell;
                    filterCtxMenuStrip.Show(Cursor.Position);
                    return;
                }

                // In the software list this column shows the process icon, so it has nothing to
                // toggle.
                if (listType == ListTypeEnum.Software && e.ColumnIndex == indexRowHeaderNameType)
                {
                    return;
                }
                if (e.Button != MouseButtons.Left)
                {
                    return;
                }
                if (!(cell is DataGridViewImageCell))
                {
                    return;
                }

                if (e.ColumnIndex == indexRowCheckBox)
                {
                    cell.Tag = !(bool)cell.Tag;
                }
                else if (e.ColumnIndex == indexRowEnable)
                {
                    cell.Tag = !(bool)cell.Tag;
                }
                else if (e.ColumnIndex == indexRowFullScreenOnly)
                {
                    cell.Tag = !(bool)cell.Tag;
                }
                else if (e.ColumnIndex == indexRowHeaderNameType)
                {
                    // Cycles the match type Equal, Contains, StartWith, EndWith and back to Equal.
                    // For example, the Tag "3" becomes 4, passes EndWith and wraps to "0". It is
                    // stored as a string, as buildRow stores it.
                    var tagValue = Convert.ToInt32(cell.Tag);
                    tagValue++;
                    if (tagValue > (int)HeaderNameEnum.EndWith)
                    {
                        tagValue = 0;
                    }
                    cell.Tag = tagValue.ToString();
                }
                else if (e.ColumnIndex == indexRowExclude)
                {
                    cell.Tag = !(bool)cell.Tag;
                }


                updateAllImages();
                saveData();
            }
            catch (Exception exception)
            {
                FormMessage.ExceptionTextOut(exception);
            }
        }


        /// <summary>
        /// Runs only after an edit of the name column. The name is written back through
        /// changeSeparator while blockCellValueChanged is set, which keeps that write from calling
        /// this handler again. Then the list is saved and the detail column refreshed.
        /// </summary>
        private void dataGridView1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {

                if (blockCellValueChanged) return;
                var cell = dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex];
                if (!(cell is DataGridViewTextBoxCell))
                {
                    return;
                }


                if (e.ColumnIndex != indexRowName)
                {
                    return;
                }
                try
                {
                    blockCellValueChanged = true;
                    string text = "";
                    if (cell.Value != null) text = cell.Value.ToString();

                    cell.Value = changeSeparator(text);
                }
                catch
                {
                }
                finally
                {
                    blockCellValueChanged = false;
                }
                saveData();
                // A new name changes which windows a rule matches, so the window list recounts
                // every row. In the software list, only this row's process lookup changes.
                if (listType == ListTypeEnum.Window)
                {
                    updateRemark();
                }
                else
                {
                    updateRowProcessData(dataGridView1.Rows[e.RowIndex]);
                }
            }
            catch (Exception exception)
            {
                FormMessage.ExceptionTextOut(exception);
            }
        }

        /// <summary>
        /// Rebuilds the shown list from scratch in grid order, so the grid is the only source:
        /// deleted rows disappear and row order is kept. A row whose Tags cannot be cast is dropped
        /// without notice. The selection box is not written.
        /// </summary>
        private void saveData()
        {
            StringCollection collection = getCurrentList();
            collection.Clear();
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                try
                {
                    StringBuilder sb = new StringBuilder();
                    var v = row.Cells[indexRowName].Value;
                    string nameV = "";
                    if (v != null) nameV = v.ToString();
                    sb.Append(nameV);
                    sb.Append(",");
                    var bv = (bool)row.Cells[indexRowEnable].Tag;
                    sb.Append(bv ? "1" : "0");
                    sb.Append(",");
                    bv = (bool)row.Cells[indexRowFullScreenOnly].Tag;
                    sb.Append(bv ? "1" : "0");
                    sb.Append(",");
                    sb.Append(row.Cells[indexRowHeaderNameType].Tag);
                    sb.Append(",");
                    bv = (bool)row.Cells[indexRowExclude].Tag;
                    sb.Append(bv ? "1" : "0");
                    sb.Append(",");
                    sb.Append(row.Cells[indexRowFilterType].Tag);
                    collection.Add(sb.ToString());
                }
                catch
                {
                }
            }
            savedSettings.Save();
        }
        /// <summary>
        /// The StringCollection returned is the settings object itself, not a copy, so Add and
        /// Clear on it change the stored list.
        /// </summary>
        private StringCollection getCurrentList()
        {
            StringCollection collection = savedSettings.softwareList;
            if (listType == ListTypeEnum.Window)
            {
                collection = savedSettings.windowList;
            }

            return collection;
        }
        /// <summary>
        /// Sets every row's selection box from the chosen rule. Enabled and FullScreenOnly copy
        /// those flags, so they select exactly the enabled or full-screen-only rows. Only the
        /// images change; nothing is saved.
        /// </summary>
        private void selectMenu_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                if (e.ClickedItem.Tag == null) return;
                closeRootMenu(e.ClickedItem);
                var k = (SelectEnum)e.ClickedItem.Tag;
                foreach (DataGridViewRow row in dataGridView1.Rows)
                {
                    try
                    {
                        DataGridViewCell cell = row.Cells[indexRowCheckBox];
                        switch (k)
                        {
                            case SelectEnum.All:
                                cell.Tag = true;
                                break;
                            case SelectEnum.None:
                                cell.Tag = false;
                                break;
                            case SelectEnum.Invert:
                                cell.Tag = !(bool)cell.Tag;
                                break;
                            case SelectEnum.Enabled:
                                cell.Tag = (bool)row.Cells[indexRowEnable].Tag;
                                break;
                            case SelectEnum.FullScreenOnly:
                                cell.Tag = (bool)row.Cells[indexRowFullScreenOnly].Tag;
                                break;
                        }
                    }
                    catch
                    {
                    }
                }
                updateAllImages();
            }
            catch (Exception exception)
            {
                FormMessage.ExceptionTextOut(exception);
            }
        }

        /// <summary>
        /// Match types exist only for window rules, so the four match-type entries and their
        /// separator are hidden for the software list.
        /// </summary>
        private void selectedMenu_DropDownOpening(object sender, EventArgs e)
        {
            try
            {
                toolStripSeparator5.Visible = listType == ListTypeEnum.Window;
                equalsMenu.Visible = listType == ListTypeEnum.Window;
                containsMenu.Visible = listType == ListTypeEnum.Window;
                startsWithMenu.Visible = listType == ListTypeEnum.Window;
                endsWithMenu.Visible = listType == ListTypeEnum.Window;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Applies the chosen action to every ticked row, then redraws and saves.
        /// </summary>
        private void selectedMenu_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                if (e.ClickedItem.Tag == null) return;
                closeRootMenu(e.ClickedItem);
                var k = (SelectedEnum)e.ClickedItem.Tag;
                // The loop runs backwards because Delete removes rows; going forwards would skip
                // the row that moves into the removed row's index.
                for (int i = dataGridView1.Rows.Count - 1; i >= 0; i--)
                {
                    try
                    {
                        DataGridViewRow row = dataGridView1.Rows[i];
                        if (!((bool)row.Cells[indexRowCheckBox].Tag)) continue;
                        switch (k)
                        {
                            case SelectedEnum.Enable:
                                row.Cells[indexRowEnable].Tag = true;
                                break;
                            case SelectedEnum.Disable:
                                row.Cells[indexRowEnable].Tag = false;
                                break;
                            case SelectedEnum.Delete:
                                dataGridView1.Rows.Remove(row);
                                break;
                            case SelectedEnum.AllSizes:
                                row.Cells[indexRowFullScreenOnly].Tag = false;
                                break;
                            case SelectedEnum.FullScreenOnly:
                                row.Cells[indexRowFullScreenOnly].Tag = true;
                                break;
                            case SelectedEnum.DefaultFilter:
                                row.Cells[indexRowFilterType].Tag = -1;
                                break;
                            case SelectedEnum.Equals:
                            case SelectedEnum.Contains:
                            case SelectedEnum.StartsWith:
                            case SelectedEnum.EndsWith:
                                setHeaderType(row, k);
                                break;
                        }
                    }
                    catch
                    {
                    }
                }
                updateAllImages();
                saveData();
            }
            catch (Exception exception)
            {
                FormMessage.ExceptionTextOut(exception);
            }
        }

        /// <summary>
        /// Closes the whole menu chain after a click on a leaf item; an item that opens a submenu
        /// leaves the menus open. The walk climbs OwnerItem to the top item, then closes its
        /// context menu or hides its drop-down.
        /// </summary>
        public static void closeRootMenu(ToolStripItem clickedItem)
        {
            try
            {
                if (!(clickedItem is ToolStripMenuItem)) return;
                ToolStripMenuItem menuItem = (ToolStripMenuItem)clickedItem;
                if (menuItem.HasDropDownItems) return;
                ToolStripItem rootMenu = menuItem;

                while (rootMenu.OwnerItem != null)
                {
                    rootMenu = rootMenu.OwnerItem;
                }

                if (!(rootMenu is ToolStripMenuItem)) return;

                if (rootMenu.Owner is ContextMenuStrip)
                {
                    ((ContextMenuStrip)rootMenu.Owner).Close();
                }
                else
                {
                    ((ToolStripMenuItem)rootMenu).HideDropDown();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Turns a SelectedEnum match action into the matching HeaderNameEnum number, stored as a
        /// string like the other header Tags. Equals, and anything not listed, becomes Equal. The
        /// software list has no match types, so its rows stay unchanged.
        /// </summary>
        private void setHeaderType(DataGridViewRow row, SelectedEnum selectedEnum)
        {
            if (listType == ListTypeEnum.Software) return;
            HeaderNameEnum nameType = HeaderNameEnum.Equal;
            if (selectedEnum == SelectedEnum.Contains)
            {
                nameType = HeaderNameEnum.Contains;
            }
            else if (selectedEnum == SelectedEnum.StartsWith)
            {
                nameType = HeaderNameEnum.StartWith;
            }
            else if (selectedEnum == SelectedEnum.EndsWith)
            {
                nameType = HeaderNameEnum.EndWith;
            }
            row.Cells[indexRowHeaderNameType].Tag = ((int)nameType).ToString();
        }

        /// <summary>
        /// Only left clicks count. The modifier tests compare the whole key set, so Ctrl+Shift
        /// never falls into the Ctrl-only case.
        /// </summary>
        private void notifyIcon1_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button != MouseButtons.Left) return;

                if (ModifierKeys == (Keys.Shift | Keys.Control))
                {
                    //Ctrl-Shift-Left Mouse Button to toggle app only Dark Mode
                    changeSystemDarkMode(DarkModeEnum.AppsOnly);
                }
                else if (ModifierKeys == (Keys.Control | Keys.Alt))
                {
                    //Ctrl-Alt-Left Mouse Button to toggle both Dark Mode
                    changeSystemDarkMode(DarkModeEnum.Both);
                }
                else if (ModifierKeys == Keys.Control)
                {
                    //Ctrl-Left Mouse Button to toggle magnifier
                    actionTick();
                    // actionTick is called before each tray action here; its effect is not visible
                    // in this code.
                    showHideMagnifier();
                }
                else if (ModifierKeys == Keys.Shift)
                {
                    //Shift-Left Mouse Button to toggle automode
                    if (savedSettings.autoMode != (int)AutoModeEnum.Disable)
                    {
                        actionTick();
                        pauseResumeAutoMode();
                    }
                }
                else if (ModifierKeys == Keys.Alt)
                {
                    //Alt-Left Mouse Button to toggle automode and turn the filter on
                    if (savedSettings.autoMode != (int)AutoModeEnum.Disable && !blockAutoMode)
                    {
                        actionTick();
                        pauseResumeAutoMode();
                        // This switches auto mode with pauseResumeAutoMode and then turns the
                        // default filter on, so the filter does not wait for the next window
                        // event.
                        winToolsFilterOn(true);
                    }

                }
                else if (savedSettings.autoMode != (int)AutoModeEnum.Disable && !blockAutoMode)
                {
                    // While auto mode runs, a plain click shows or hides the window instead of
                    // toggling the filter, because the next window event would undo a manual
                    // toggle anyway.
                    this.Visible = !this.Visible;
                    if (this.Visible)
                    {
                        // Switching TopMost twice leaves it as it was but brings the window to the
                        // front.
                        TopMost = !TopMost;
                        TopMost = !TopMost;
                        this.WindowState = FormWindowState.Normal;
                    }
                }
                else
                {
                    // Manual toggling is refused while Settings is open, since that dialog has
                    // turned the filter off and blocks auto mode.
                    if (Application.OpenForms["FormSettings"] != null)
                    {
                        return;
                    }

                    winToolsFilterToggle();
                }

            }
            catch (Exception exception)
            {
                FormMessage.ExceptionTextOut(exception);
            }
        }

        /// <summary>
        /// Rebuilds the grid from the current list, then its images, detail column and counter.
        /// </summary>
        private void dataGridViewBuild()
        {
            try
            {
                // Adding rows fires CellValueChanged; the flag keeps those events from saving a
                // half-built grid back over the list.
                blockCellValueChanged = true;
                dataGridView1.Rows.Clear();
                foreach (string item in getCurrentList())
                {
                    try
                    {
                        // A rule that buildRow cannot parse is skipped, so the grid can hold fewer
                        // rows than the list. The next saveData then drops that rule.
                        dataGridView1.Rows.Add(buildRow(item));
                    }
                    catch
                    {
                    }
                }
            }
            finally
            {
                blockCellValueChanged = false;
            }

            updateAllImages();
            if (listType == ListTypeEnum.Window)
            {
                updateRemark();
            }
            else
            {
                foreach (DataGridViewRow row in dataGridView1.Rows)
                    updateRowProcessData(row);
            }
            markCurrentMenuType();
        }

        /// <summary>
        /// Draws every image cell from its Tag. In the software list the header-type column holds
        /// the process icon instead, which updateRowProcessData draws.
        /// </summary>
        private void updateAllImages()
        {
            Color color = ForeColor;
            // One blank 1x1 image is shared by every cell that shows nothing, such as a
            // full-screen-only flag that is off.
            Image blank = new Bitmap(1, 1);
            // The array order follows the header type numbers, 0 to 3, that the Tags hold, so a
            // Tag indexes it directly.
            Image[] headerImages = { getEqualImage(color), getContainsImage(color, Color.Red), getStartWithImage(color, Color.Red), getEndWithImage(color, Color.Red) };

            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                try
                {
                    row.Cells[indexRowCheckBox].Value = ClassMyImages.getCheckbox(color, (bool)row.Cells[indexRowCheckBox].Tag);
                    row.Cells[indexRowEnable].Value = (bool)row.Cells[indexRowEnable].Tag ? ClassMyImages.getCircle(Color.Green) : ClassMyImages.getCircle(Color.Gray);
                    row.Cells[indexRowFullScreenOnly].Value = (bool)row.Cells[indexRowFullScreenOnly].Tag ? ClassMyImages.getFullSquare(color) : blank;
                    int filterType = (int)row.Cells[indexRowFilterType].Tag;
                    // A filter number picks its short code, such as "A1", from filterShortInfo;
                    // -1, the default filter, shows no text.
                    row.Cells[indexRowFilterType].Value = filterType >= 0 ? filterShortInfo[filterType] : "";
                    if (listType == ListTypeEnum.Window)
                    {
                        row.Cells[indexRowHeaderNameType].Value = headerImages[Convert.ToInt32(row.Cells[indexRowHeaderNameType].Tag)];
                        row.Cells[indexRowExclude].Value = (bool)row.Cells[indexRowExclude].Tag ? ClassMyImages.getCross(Color.Red) : blank;
                    }
                    else
                    {
                        // The software list has no exclude rules, so that column stays blank
                        // there.
                        row.Cells[indexRowExclude].Value = blank;
                    }
                }
                catch
                {
                }
            }
            showItemNumber();
        }

        /// <summary>
        /// Window list: how many open windows each rule's title matches now, by its match type.
        /// </summary>
        private void updateRemark()
        {
            // Each row's count is computed over the same snapshot of open windows.
            IDictionary<IntPtr, string> windows = FormAddList.GetOpenWindows();
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                try
                {
                    bool exclude = (bool)row.Cells[indexRowExclude].Tag;
                    StringCollection rule = new StringCollection();
                    // Builds a one-rule list with the row's name, match type and exclude flag,
                    // forced enabled and all sizes, so that getCurrentSavedData applies exactly
                    // the matching that automatic switching uses. For example, a Contains rule
                    // "Note" counts every open window whose title contains "Note".
                    rule.Add(row.Cells[indexRowName].Value + ",1,0," + row.Cells[indexRowHeaderNameType].Tag + "," + (exclude ? "1" : "0") + ",-1");
                    int count = windows.Values.Count(title => getCurrentSavedData(rule, title, DataTypeEnum.Window, exclude ? ExcludeEnum.Yes : ExcludeEnum.No) != null);
                    row.Cells[indexRowRemark].Value = count.ToString();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Software list: the icon and description of the running process of the row's name, or
        /// the missing-process image.
        /// </summary>
        private void updateRowProcessData(DataGridViewRow row)
        {
            try
            {
                // The missing-process image and empty text are set first, so they remain whenever
                // the lookup finds no process or fails.
                row.Cells[indexRowHeaderNameType].Value = processMissingImage;
                row.Cells[indexRowRemark].Value = "";
                Process[] processes = Process.GetProcessesByName(row.Cells[indexRowName].Value.ToString());
                if (processes.Length == 0)
                    return;

                // Only the first process with that name is used for the description and icon.
                string path = getPath(processes[0]);
                row.Cells[indexRowRemark].Value = FileVersionInfo.GetVersionInfo(path).FileDescription;
                // The icon is scaled to 18x18 to fit the 26-pixel row.
                row.Cells[indexRowHeaderNameType].Value = new Bitmap(Icon.ExtractAssociatedIcon(path).ToBitmap(), 18, 18);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Adds a few sample rules to both lists; names already listed are skipped.
        /// </summary>
        private void loadSampleData(string title)
        {
            string[] softwareSamples = { "notepad,1,0,0,0,-1", "mspaint,1,0,0,0,-1", "explorer,0,0,0,0,-1" };
            string[] windowSamples = { "Notepad,1,0,3,0,-1", "Calculator,1,0,0,0,-1", "Paint,1,0,1,0,-1", "Settings,0,0,0,1,-1" };
            // The count covers both lists. For example, if "notepad" is already a software rule,
            // only the two other software samples are added.
            int added = addSamples(savedSettings.softwareList, softwareSamples) + addSamples(savedSettings.windowList, windowSamples);
            savedSettings.Save();
            dataGridViewBuild();
            lbInfo.Text = title + " [" + added + "]";
        }

        private int addSamples(StringCollection collection, string[] samples)
        {
            int added = 0;
            foreach (string sample in samples)
            {
                string name = sample.Split(',')[indexDataName];
                // A sample is skipped when any stored rule, enabled or not, has the same name
                // field.
                if (collection.Cast<string>().Any(item => item.Split(',')[indexDataName] == name))
                    continue;
                collection.Add(sample);
                added++;
            }
            return added;
        }

        /// <summary>
        /// Underlines the menu of the list shown.
        /// </summary>
        private void markCurrentMenuType()
        {
            // The list on show gets a red underline and the other a grey one; listType alone
            // decides which.
            softwareMenu.BackgroundImage = ClassMyImages.menuBackLine(softwareMenu, listType == ListTypeEnum.Software ? Color.Red : Color.Gray);
            windowMenu.BackgroundImage = ClassMyImages.menuBackLine(windowMenu, listType == ListTypeEnum.Window ? Color.Red : Color.Gray);
            // The status-strip filter menu keeps a fixed label, so it is set again with each
            // relabel.
            bottomFilterMenu.Text = LangClass.getTextFromDict("SelectFilter");
        }

        private void setTheme()
        {
            // The form colours are set first, because the grid below copies BackColor and
            // ForeColor from the form.
            Theme.setForm(this);
            Theme.setMenuTheme(menuStrip1);
            Theme.setMenuTheme(statusStrip1);
            Theme.setMenuTheme(iconCtxMenuStrip);
            Theme.setMenuTheme(filterCtxMenuStrip);
            Theme.setMenuTheme(panelCtxMenuStrip);
            dataGridView1.BackgroundColor = BackColor;
            dataGridView1.DefaultCellStyle.BackColor = BackColor;
            dataGridView1.DefaultCellStyle.ForeColor = ForeColor;
        }

        private void fontSettings()
        {
            Theme.setFontSize(this);
            menuStrip1.Font = Theme.getFont(menuStrip1);
            statusStrip1.Font = Theme.getFont(statusStrip1);
        }

        /// <summary>
        /// Registers or removes the background panel's hotkey (id 1) with the settings' keys.
        /// </summary>
        private void hotkeyInit(hotkeyInitEnum initEnum)
        {
            // RegisterHotKey runs only when the settings enable the hotkey. Unregistering runs
            // every time, so a disabled hotkey is still removed.
            if (initEnum == hotkeyInitEnum.UnregisterHotKey)
                UnregisterHotKey(Handle, hotkeyId);
            else if (savedSettings.hotkeyEnable)
                RegisterHotKey(Handle, hotkeyId, savedSettings.hotkeyModifiers, savedSettings.hotkeyCode);
        }

        protected override void WndProc(ref Message m)
        {
            // WM_HOTKEY carries the id of the registered hotkey in WParam, so other ids pass
            // through. Every message still reaches base.WndProc.
            if (m.Msg == WM_HOTKEY && (int)m.WParam == hotkeyId)
                onBackground();

            base.WndProc(ref m);
        }

        /// <summary>
        /// A DWORD under HKCU\Software\Microsoft\ColorFiltering.
        /// </summary>
        private void setColorFiltering(string valueName, int value)
        {
            // CreateSubKey opens the key or creates it if it is missing; the using block closes it
            // after the write.
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(keyNameColorFiltering))
                key.SetValue(valueName, value, RegistryValueKind.DWord);
        }

        /// <summary>
        /// Turns the filter on: the matched rule's own filter (savedData) unless it is -1 or
        /// defaultFilter is set, else the default winToolsFilterType.
        /// </summary>
        private void winToolsFilterOn(bool defaultFilter)
        {
            // Reset first, so that the default filter leaves currentFilterType at -1.
            // loadCustomFilter reads this value to tell which filter is on screen.
            currentFilterType = -1;
            // For example, a matched rule with the filter field "2" shows filter 2. The field
            // "-1", or defaultFilter true, shows savedSettings.winToolsFilterType.
            if (!defaultFilter && savedData != null && Convert.ToInt32(savedData[indexDataFilterType]) >= 0)
                currentFilterType = Convert.ToInt32(savedData[indexDataFilterType]);

            setFullscreenColorEffect(winToolsFilterList[currentFilterType >= 0 ? currentFilterType : savedSettings.winToolsFilterType]);
            winToolsFilterStatus = true;
        }

        private void winToolsFilterOff()
        {
            // An identity matrix maps each colour to itself, which removes the effect.
            setFullscreenColorEffect(getEffect(identityTransform()));
            winToolsFilterStatus = false;
            currentFilterType = -1;
        }

        private void winToolsFilterToggle()
        {
            if (winToolsFilterStatus)
                winToolsFilterOff();
            else
                winToolsFilterOn(true);
        }

        private static void setFullscreenColorEffect(MAGCOLOREFFECT effect)
        {
            // Enumerating a float[,] yields its elements row by row, so the 5x5 matrix becomes a
            // 25-element array in row order: transform[1,0] is element 5.
            MagSetFullscreenColorEffect(effect.transform.Cast<float>().ToArray());
        }

        private static MAGCOLOREFFECT getEffect(float[,] transform)
        {
            return new MAGCOLOREFFECT { transform = transform };
        }

        private static float[,] identityTransform()
        {
            // A 5x5 matrix with ones on the diagonal, which leaves every colour unchanged.
            return new float[,] { { 1, 0, 0, 0, 0 }, { 0, 1, 0, 0, 0 }, { 0, 0, 1, 0, 0 }, { 0, 0, 0, 1, 0 }, { 0, 0, 0, 0, 1 } };
        }

        /// <summary>
        /// The 13 filters in the order of WinToolsFilterTypeEnum (the custom ones from the
        /// settings), their names, short names (A1..C4 after the menu's sections), menu images,
        /// and the background panel themes.
        /// </summary>
        private void initFilters()
        {
            // Entries are added in a fixed order because their positions are the filter numbers of
            // the menu Tags set in initMenus. There are nine fixed matrices, then four identity
            // places for the custom slots; loadCustomFilters overwrites those four.
            winToolsFilterList.Clear();
            winToolsFilterList.Add(getEffect(new float[,] { { 0.3f, 0.3f, 0.3f, 0, 0 }, { 0.59f, 0.59f, 0.59f, 0, 0 }, { 0.11f, 0.11f, 0.11f, 0, 0 }, { 0, 0, 0, 1, 0 }, { 0, 0, 0, 0, 1 } }));
            // In getFilteredColor's row-times-matrix form, this gives each channel 1 - c. For
            // example, red 0.2 becomes 0.8, and alpha is kept.
            winToolsFilterList.Add(getEffect(new float[,] { { -1, 0, 0, 0, 0 }, { 0, -1, 0, 0, 0 }, { 0, 0, -1, 0, 0 }, { 0, 0, 0, 1, 0 }, { 1, 1, 1, 0, 1 } }));
            winToolsFilterList.Add(getEffect(new float[,] { { -0.3f, -0.3f, -0.3f, 0, 0 }, { -0.59f, -0.59f, -0.59f, 0, 0 }, { -0.11f, -0.11f, -0.11f, 0, 0 }, { 0, 0, 0, 1, 0 }, { 1, 1, 1, 0, 1 } }));
            winToolsFilterList.Add(getEffect(new float[,] { { 0.393f, 0.349f, 0.272f, 0, 0 }, { 0.769f, 0.686f, 0.534f, 0, 0 }, { 0.189f, 0.168f, 0.131f, 0, 0 }, { 0, 0, 0, 1, 0 }, { 0, 0, 0, 0, 1 } }));
            winToolsFilterList.Add(getEffect(new float[,] { { -0.393f, -0.349f, -0.272f, 0, 0 }, { -0.769f, -0.686f, -0.534f, 0, 0 }, { -0.189f, -0.168f, -0.131f, 0, 0 }, { 0, 0, 0, 1, 0 }, { 1.351f, 1.203f, 0.937f, 0, 1 } }));
            winToolsFilterList.Add(getEffect(new float[,] { { -0.18f, -0.34f, -0.27f, 0, 0 }, { -0.75f, -0.87f, -0.51f, 0, 0 }, { -0.18f, -0.15f, -0.01f, 0, 0 }, { 0, 0, 0, 1, 0 }, { 1.13f, 1.10f, 0.93f, 0, 1 } }));
            winToolsFilterList.Add(getEffect(new float[,] { { 1.09f, -0.93f, -0.93f, 0, 0 }, { -1.82f, 0.17f, -1.84f, 0, 0 }, { -0.24f, -0.25f, 1.76f, 0, 0 }, { 0, 0, 0, 1, 0 }, { 1, 1, 1, 0, 1 } }));
            winToolsFilterList.Add(getEffect(new float[,] { { 0.33f, -0.67f, -0.67f, 0, 0 }, { -0.67f, 0.33f, -0.67f, 0, 0 }, { -0.67f, -0.67f, 0.33f, 0, 0 }, { 0, 0, 0, 1, 0 }, { 1, 1, 1, 0, 1 } }));
            winToolsFilterList.Add(getEffect(new float[,] { { -0.8f, 0, 0, 0, 0 }, { 0, -0.8f, 0, 0, 0 }, { 0, 0, -0.8f, 0, 0 }, { 0, 0, 0, 1, 0 }, { 0.9f, 0.9f, 0.9f, 0, 1 } }));
            for (int i = 0; i < 4; i++)
                winToolsFilterList.Add(getEffect(identityTransform()));

            // The custom slots must hold four entries before loadCustomFilters indexes 0 to 3, and
            // the list entries must exist before they are replaced.
            initCustomFiltersCollection();
            loadCustomFilters();
            initFilterNameList();

            filterShortInfo.Clear();
            filterCtxMenuImages.Clear();
            // The short codes number the items within each group between separators. Each
            // separator moves to the next letter and restarts the count, so the first item after
            // the second separator is C1.
            char section = 'A';
            int number = 0;
            foreach (ToolStripItem it in selectWinToolsMenu.DropDownItems)
            {
                if (it is ToolStripSeparator)
                {
                    section++;
                    number = 0;
                    continue;
                }
                number++;
                filterShortInfo.Add(section.ToString() + number);
                // Each item's image is steel blue passed through its own filter, so the menu shows
                // what the filter does to one colour.
                filterCtxMenuImages.Add(ClassMyImages.getFullSquare(getFilteredColor(winToolsFilterList[(int)it.Tag], Color.SteelBlue)));
            }

            // One "R,G,B,image,invert" line per filter and the normal panel at nonFilteredIndex.
            while (savedSettings.backPanelAppearanceData.Count <= nonFilteredIndex)
                savedSettings.backPanelAppearanceData.Add(savedSettings.backPanelAppearanceData.Count == nonFilteredIndex ? "0,0,0,0,0" : "255,255,255,0,0");
            // Saves the padded appearance list and any custom filters that were reset.
            savedSettings.Save();
        }

        /// <summary>
        /// Treats the colour as the row vector (R, G, B, 1, 1) in 0..1 and multiplies it by the
        /// matrix, as setFullscreenColorEffect passes it. For example, pure red through the
        /// inverted matrix gives R = -1 + 1 = 0 and G = B = 0 + 1 = 1, which is cyan (0, 255, 255).
        /// </summary>
        private static Color getFilteredColor(MAGCOLOREFFECT effect, Color color)
        {
            float[] input = { color.R / 255f, color.G / 255f, color.B / 255f, 1, 1 };
            int[] output = new int[3];
            for (int col = 0; col < 3; col++)
            {
                float value = 0;
                for (int row = 0; row < 5; row++)
                    value += input[row] * effect.transform[row, col];
                // Channels are cut to 0..255 before conversion, since negative and above-1 weights
                // can leave that range.
                output[col] = Math.Max(0, Math.Min(255, (int)(value * 255)));
            }
            return Color.FromArgb(output[0], output[1], output[2]);
        }

        /// <summary>
        /// The filter names in the order of winToolsFilterList, from the filter menu.
        /// </summary>
        private void initFilterNameList()
        {
            filterNameList.Clear();
            foreach (ToolStripItem it in selectWinToolsMenu.DropDownItems)
            {
                if (!(it is ToolStripMenuItem))
                    continue;

                // The Tag is the filter number, so the names land at the same indexes as
                // winToolsFilterList.
                int itTag = (int)it.Tag;
                // Custom slots get a numbered name in the current language instead of the menu
                // text. For example, the second custom slot becomes the custom-menu text followed
                // by "2".
                if (itTag >= (int)WinToolsFilterTypeEnum.CustomMenu)
                    filterNameList.Add(LangClass.getTextFromDict("CustomMenu") + " " + (itTag - (int)WinToolsFilterTypeEnum.CustomMenu + 1).ToString());
                else
                    filterNameList.Add(it.Text);
            }
        }

        /// <summary>
        /// Four identity filters when customFilters does not hold four.
        /// </summary>
        private void initCustomFiltersCollection()
        {
            // Any count other than four resets all four slots, so the slot values can be indexed 0
            // to 3 safely.
            if (savedSettings.customFilters.Count == 4)
                return;

            savedSettings.customFilters.Clear();
            for (int i = 0; i < 4; i++)
                savedSettings.customFilters.Add("100,0,0,0,0,0,100,0,0,0,0,0,100,0,0,0,0,0,100,0,0,0,0,0,100");
            savedSettings.Save();
        }

        private void loadCustomFilters()
        {
            for (int i = 0; i < 4; i++)
                loadCustomFilter(i);
        }

        /// <summary>
        /// Loads custom slot number (0..3), 25 comma-separated hundredths, into its place in
        /// winToolsFilterList, and applies it again when it is the filter on screen.
        /// </summary>
        public static void loadCustomFilter(int number)
        {
            // Each saved value is divided by 100. For example, "-50" becomes -0.5. Element i goes
            // to row i / 5 and column i % 5, so element 7 lands at [1,2].
            string[] values = savedSettings.customFilters[number].Split(',');
            float[,] transform = new float[5, 5];
            for (int i = 0; i < 25; i++)
                transform[i / 5, i % 5] = Convert.ToSingle(values[i], CultureInfo.InvariantCulture) / 100f;

            int filterType = (int)WinToolsFilterTypeEnum.CustomMenu + number;
            winToolsFilterList[filterType] = getEffect(transform);

            // Re-applied only when the filter is on and it is this slot: the rule's filter if one
            // is set, else the default filter.
            if (winToolsFilterStatus && (currentFilterType >= 0 ? currentFilterType : savedSettings.winToolsFilterType) == filterType)
                setFullscreenColorEffect(winToolsFilterList[filterType]);
        }

        /// <summary>
        /// Stores the matrix in row order as whole hundredths, the format loadCustomFilter reads.
        /// Rounding loses finer steps: 0.333 is saved as 33 and loads back as 0.33.
        /// </summary>
        public static void saveCustomFilter(MAGCOLOREFFECT effect, int number)
        {
            List<string> values = new List<string>();
            for (int i = 0; i < 25; i++)
                values.Add(Math.Round(effect.transform[i / 5, i % 5] * 100f).ToString(CultureInfo.InvariantCulture));

            savedSettings.customFilters[number] = string.Join(",", values);
            savedSettings.Save();
        }
    }


}
