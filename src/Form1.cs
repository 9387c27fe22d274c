using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace easyinvert
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Builds one grid row from a stored CSV rule
        /// "name,enable,fullScreenOnly,headerNameType,exclude,filterType". Cell order must match
        /// the column order created in initDataGridView1. Fewer fields than the highest index used
        /// throws IndexOutOfRangeException, and a non-numeric filter type throws FormatException.
        /// </summary>
        private DataGridViewRow buildRow(string name)
        {
            DataGridViewRow row = new DataGridViewRow();
            row.Height = 26;
            // A comma inside a name would shift every field that follows, which is why names are
            // passed through changeSeparator before they are stored.
            string[] data = name.Split(',');
            // The first column is the selection checkbox. It always starts unticked and is never
            // saved.
            DataGridViewImageCell imageCell = new DataGridViewImageCell() { Tag = false };
            row.Cells.Add(imageCell);
            imageCell = new DataGridViewImageCell() { Tag = (data[indexDataEnable] == "1") };
            row.Cells.Add(imageCell);
            DataGridViewTextBoxCell textCell = new DataGridViewTextBoxCell() { Value = data[indexDataName] };
            row.Cells.Add(textCell);
            // The filter type is kept only in the Tag. The cell's Value stays empty, and the
            // displayed text comes from whatever renders the Tag.
            textCell = new DataGridViewTextBoxCell() { Tag = Convert.ToInt32(data[indexDataFilterType]) };
            row.Cells.Add(textCell);
            imageCell = new DataGridViewImageCell() { Tag = (data[indexDataFullScreenOnly] == "1") };
            row.Cells.Add(imageCell);
            // The header-name type stays a string ("0".."3") here, and the click handler writes it
            // back as a string too. getCurrentSavedData parses it with Convert.ToInt32.
            imageCell = new DataGridViewImageCell() { Tag = data[indexDataHeaderNameType] };
            row.Cells.Add(imageCell);
            imageCell = new DataGridViewImageCell() { Tag = (data[indexDataExclude] == "1") };
            row.Cells.Add(imageCell);
            // The detail cell starts empty. Its text is filled in afterwards, by updateRemark for
            // window lists or by updateRowProcessData for software lists.
            DataGridViewTextBoxCell detailTextCell = new DataGridViewTextBoxCell();
            row.Cells.Add(detailTextCell);
            return row;
        }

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
            // DoubleBuffered is not public on DataGridView, so it is set through reflection. If
            // that fails, the grid still works, only with more flicker, so the exception is
            // ignored.
            try
            {
                //less flickering when data changing
                Type dgvType = typeof(DataGridView);
                PropertyInfo pi = dgvType.GetProperty("DoubleBuffered",
                    BindingFlags.Instance | BindingFlags.NonPublic);
                pi.SetValue(dataGridView1, true, null);
            }
            catch
            {
            }
            int cellWidth = 30;


            // Columns are added in the same order buildRow adds cells: checkbox, enable, name,
            // filter type, full-screen, header type, exclude, detail. The indexRow* constants
            // depend on this order.
            DataGridViewImageColumn imageColumn1 = new DataGridViewImageColumn();
            imageColumn1.Width = cellWidth;
            dataGridView1.Columns.Add(imageColumn1);

            DataGridViewImageColumn imageColumn2 = new DataGridViewImageColumn();
            imageColumn2.Width = cellWidth;
            dataGridView1.Columns.Add(imageColumn2);

            DataGridViewTextBoxColumn textColumn = new DataGridViewTextBoxColumn();
            textColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            textColumn.Resizable = DataGridViewTriState.True;
            textColumn.MinimumWidth = 180;
            textColumn.DividerWidth = 2;
            textColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridView1.Columns.Add(textColumn);

            // The filter-type column is read-only because it is edited through filterCtxMenuStrip,
            // not by typing.
            textColumn = new DataGridViewTextBoxColumn();
            textColumn.MinimumWidth = cellWidth;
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
            detailTextColumn.MinimumWidth = multiplier;
            detailTextColumn.ReadOnly = true;
            detailTextColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridView1.Columns.Add(detailTextColumn);
        }

        /// <summary>
        /// The delegate is kept in a field so the garbage collector cannot free it while native
        /// code still calls it. A local would be collected, and the callback would then crash.
        /// Passing 0 as the flags argument asks for an out-of-context hook, so callbacks arrive on
        /// this thread's message loop.
        /// </summary>
        private void startAutoProfile()
        {
            dele = WinEventProc;
            // The hook covers the whole range from the smallest to the largest event in
            // hookWinEvents, so events in between also arrive. WinEventProc filters them out again
            // with Contains.
            m_hhook = SetWinEventHook(hookWinEvents.Min(), hookWinEvents.Max(), IntPtr.Zero, dele, 0, 0, 0);
        }
        public void WinEventProc(IntPtr hWinEventHook, uint eventType, IntPtr hwnd, int idObject, int idChild, uint dwEventThread,
            uint dwmsEventTime)
        {
            // This is a native callback, so any exception is swallowed rather than allowed to
            // escape into unmanaged code.
            try
            {
                if (!initOk || !ClassKey.activated || !hookWinEvents.Contains(eventType)) return;

                // A delay of zero reacts at once. Otherwise the timer is restarted on every event,
                // so a burst of focus or title changes leads to a single check after the last one
                // (a debounce).
                if (savedSettings.eventDrivenDelay == 0)
                {
                    AutoProfileEvent();
                }
                else
                {
                    timerDelay.Stop();
                    // eventDrivenDelay is an index into delayArray, not a number of milliseconds.
                    // A value past the end of the array throws, and the catch below swallows it.
                    timerDelay.Interval = delayArray[savedSettings.eventDrivenDelay];
                    timerDelay.Start();
                }
            }
            catch 
            {
            }
        }

        private void timerDelay_Tick(object sender, EventArgs e)
        {
            try
            {
                // The timer is stopped first so it fires once per burst rather than repeating.
                timerDelay.Stop();
                AutoProfileEvent();
            }
            catch
            {
            }

        }
        /// <summary>
        /// Decides whether the filter should be on for the current foreground window, based on the
        /// auto-mode order.
        /// </summary>
        private void AutoProfileEvent()
        {
            if (blockAutoMode) return;
            AutoModeEnum mode = (AutoModeEnum) (savedSettings.autoMode );
            if (mode == AutoModeEnum.Disable) return;

            // The handle is reset so that the first detect call below fetches the foreground
            // window. Later calls in the same pass reuse that handle, so every check sees the same
            // window.
            currentForeIntPtr = IntPtr.Zero;
            // Exclusion rules are checked first and override every include rule. A matching
            // excluded title forces the filter off, whatever the mode.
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
                    // || short-circuits, so the window title is checked only when the process did
                    // not match. The mode name gives the order of the checks.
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
        /// Matches the foreground window's process name, without ".exe", exactly against enabled
        /// software rules, then applies the full-screen condition.
        /// </summary>
        private bool detectSoftware()
        {
            if (currentForeIntPtr == IntPtr.Zero) currentForeIntPtr = GetForegroundWindow();
            uint processId = 0;
            GetWindowThreadProcessId(currentForeIntPtr, out processId);
            // Throws ArgumentException if the process has already exited, or if the handle had no
            // owner and processId stayed 0. Callers swallow it through their try/catch blocks.
            Process p = Process.GetProcessById((int)processId);

            string softwareName = p.ProcessName;
            string[] currentSavedData = getCurrentSavedData(savedSettings.softwareList, softwareName);

            return !String.IsNullOrWhiteSpace(softwareName) && currentSavedData != null &&
                   checkFullScreenMode(currentSavedData);
        }
        /// <summary>
        /// Matches the foreground window title against enabled window rules. With exclude set to
        /// Yes, only excluded rules are considered, and with No, only non-excluded ones.
        /// </summary>
        private bool detectWindow(ExcludeEnum exclude = ExcludeEnum.No)
        {
            if (currentForeIntPtr == IntPtr.Zero) currentForeIntPtr = GetForegroundWindow();
            StringBuilder windowText = new StringBuilder(nMaxCount);
            string detectedWindowTitle = "";
            // A zero return means no title or an error. The title then stays empty and the method
            // returns false.
            if (GetWindowText(currentForeIntPtr, windowText, nMaxCount) > 0)
            {
                detectedWindowTitle = windowText.ToString();
            }
            string[] currentSavedData = getCurrentSavedData(savedSettings.windowList, detectedWindowTitle, DataTypeEnum.Window, exclude);

            return !String.IsNullOrWhiteSpace(detectedWindowTitle) && currentSavedData != null &&
                   checkFullScreenMode(currentSavedData);
        }

        /// <summary>
        /// A "0" in the full-screen field means the rule applies at any window size. Otherwise the
        /// foreground window must cover its monitor.
        /// </summary>
        private bool checkFullScreenMode(String[] currentSavedData)
        {
            if (currentSavedData[indexDataFullScreenOnly] == "0") return true; //all sizes
            return checkForegroundWindowFullScreen(currentForeIntPtr);
        }

        /// <summary>
        /// Counts as full screen when the window rectangle contains the monitor's working area. The
        /// working area excludes the taskbar, so a maximized window whose borders overhang by a few
        /// pixels also qualifies.
        /// </summary>
        private bool checkForegroundWindowFullScreen(IntPtr windowHandle)
        {
            // Get monitor
            var monitor = Screen.FromHandle(windowHandle);

            //Get the size of the window
            var appBounds = new Rect();
            GetWindowRect(windowHandle, ref appBounds);
            // GetWindowRect returns edges, and Rectangle needs a width and height. For example,
            // edges 0,0,1920,1080 become width 1920 and height 1080.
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
            // This is the opposite test: the window fits entirely inside the working area of its
            // monitor.
            return monitor.WorkingArea.Contains(rectangle);
        }
        /// <summary>
        /// Commas separate stored fields, so they are replaced in names. For example, "a,b" becomes
        /// "a_b". A null text throws, and the catch turns that into "".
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
        /// Returns the first enabled rule in the collection that matches the name, or null if none
        /// does. List order decides between several matches. Software rules always match by exact
        /// name and ignore the exclude flag and header type.
        /// </summary>
        private String[] getCurrentSavedData(StringCollection collection, string name, DataTypeEnum dataType = DataTypeEnum.Software, ExcludeEnum exclude = ExcludeEnum.No)
        {

            
            // The candidate name is put through the same comma replacement used when saving, so a
            // title with commas can still equal a stored name.
            name = changeSeparator(name);

            foreach (var s in collection)
            {
                string[] data = s.Split(',');
                if (data[indexDataEnable] == "0") continue;

                // The last rule looked at is also kept in the savedData field, even when nothing
                // matches.
                savedData = data;
                if (dataType == DataTypeEnum.Software)
                {
                    if (savedData[indexDataName] == name)
                    {
                        return data;
                    }
                    continue;
                }

                // An empty pattern is skipped, since Contains, StartsWith and EndsWith would match
                // every title with it. Any exclude value other than "0" counts as excluded.
                if (!String.IsNullOrEmpty(savedData[indexDataName]) && ((exclude == ExcludeEnum.No && savedData[indexDataExclude] == "0") ||
                                                          (exclude == ExcludeEnum.Yes && savedData[indexDataExclude] != "0")))
                {

                    // The stored number maps to HeaderNameEnum. A value outside the four cases
                    // matches nothing. The comparisons are case-sensitive and culture-sensitive.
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
        /// While minimize-on-close is on, a user close only hides the form, unless it came from the
        /// Exit menu. Any other close first turns the filter off, then the hotkey, and removes the
        /// hook and hotkey so nothing is left active after exit.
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
                UnregisterHotKey(this.Handle, 1);
                UnhookWinEvent(m_hhook);
            }
            catch
            {
            }

        }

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

        private void addMenu_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                // The menu is closed before the modal dialog opens, so it does not stay open
                // behind the dialog.
                closeRootMenu(e.ClickedItem);

                StringCollection collection = getCurrentList();
                List<string> list = new List<string>();
                if (e.ClickedItem == fromListMenu)
                {
                    FormAddList f = new FormAddList(listType);
                    f.ShowDialog(this);
                    if (f.DialogResult == DialogResult.OK)
                    {
                        list = (List<string>)f.Tag;
                    }
                }
                else if (e.ClickedItem == newLineMenu)
                {
                    // A random file name without its extension gives a placeholder rule name that
                    // is different each time.
                    list.Add(Path.GetFileNameWithoutExtension(Path.GetRandomFileName()));
                }

                foreach (var file in list)
                {

                    string defaultValues = savedSettings.defaultValues;
                    // Builds a rule in the stored field order. Header type comes from the default
                    // text property, exclude is always 0, and the filter type is -1. Each default
                    // is one character taken from the defaultValues string.
                    collection.Add(changeSeparator(file) + "," + defaultValues[FormSettings.indexEnabled] + "," + defaultValues[FormSettings.indexFullScreenOnly] + "," + defaultValues[FormSettings.indexTextProperty] + ",0,-1");
                }

                savedSettings.Save();
                dataGridViewBuild();
            }
            catch (Exception exception)
            {
                FormMessage.ExceptionTextOut(exception);
            }
        }

        private void viewMenu_DropDownOpening(object sender, EventArgs e)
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

        private void viewMenu_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // The current block state is saved so the finally block can restore it once the
            // settings dialog closes.
            bool temp = blockAutoMode;
            try
            {
                closeRootMenu(e.ClickedItem);

                if (e.ClickedItem == darkThemeMenu)
                {
                    savedSettings.darkTheme = !savedSettings.darkTheme;
                    savedSettings.Save();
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
                    // While settings are open, the filter is turned off, the tray menu is detached
                    // and auto mode is blocked, so nothing toggles the filter during editing.
                    winToolsFilterOff();
                    notifyIcon1.ContextMenuStrip = null;
                    blockAutoMode = true;
                    FormSettings f = new FormSettings();
                    f.ShowDialog(this);
                    if (f.DialogResult == DialogResult.OK)
                    {
                        // The hotkey is unregistered before being registered again, because
                        // registering an id that is still registered would fail.
                        hotkeyInit(hotheyInitEnum.UnregisterHotKey);
                        hotkeyInit(hotheyInitEnum.RegisterHotKey);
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
                // The restore depends only on which item was clicked, so it runs even if the
                // dialog threw.
                if (e.ClickedItem == settingsMenu)
                {
                    notifyIcon1.ContextMenuStrip = iconCtxMenuStrip;
                    blockAutoMode = temp;
                    setCurrentIconText();
                }
            }
        }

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
                // Separators and the custom entry have no int Tag, so they are skipped before the
                // cast. The custom entry is the one with a null Tag.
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

        private void languagesMenu_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            languagesMenu.HideDropDown();

            if (e.ClickedItem is ToolStripSeparator ) return;
            LangClass.languageChangedInit();
            // languageChangedInit can disable the menu, in which case the click is ignored.
            if (!languagesMenu.Enabled) return;

            // A null Tag opens the translation editor instead of switching language.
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
                    LangClass.saveCustomFile();
                }
                LangClass.currentLanguageOut(this);
                markCurrentMenuType();
            }
        }

        private void dataGridView1_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                var cell = dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex];
                // The filter-type column responds to any mouse button, so the check comes before
                // the left-button test.
                if (e.ColumnIndex == indexRowFilterType)
                {
                    filterCtxMenuStrip.Tag = cell;
                    filterCtxMenuStrip.Show(Cursor.Position);
                    return;
                }

                // Software rules always match by exact name, so their header-type cell cannot be
                // changed.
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
                    var tagValue = (bool)cell.Tag;
                    cell.Tag = (!tagValue);
                }
                else if (e.ColumnIndex == indexRowEnable)
                {
                    var tagValue = (bool)cell.Tag;
                    cell.Tag = (!tagValue);
                }
                else if (e.ColumnIndex == indexRowFullScreenOnly)
                {
                    var tagValue = (bool)cell.Tag;
                    cell.Tag = (!tagValue);
                }
                else if (e.ColumnIndex == indexRowHeaderNameType)
                {
                    // Cycles 0→1→2→3→0 through the HeaderNameEnum values. It is stored as a string
                    // to match buildRow.
                    var tagValue = Convert.ToInt32(cell.Tag);
                    tagValue++;
                    if (tagValue > 3)
                    {
                        tagValue = 0;
                    }
                    cell.Tag = tagValue.ToString();
                }
                else if (e.ColumnIndex == indexRowExclude)
                {
                    var tagValue = (bool)cell.Tag;
                    cell.Tag = (!tagValue);
                }


                // Images are redrawn from the new Tag values. Then the whole list is saved,
                // including the checkbox column, whose state is never saved.
                updateAllImages();
                saveData();
            }
            catch (Exception exception)
            {
                FormMessage.ExceptionTextOut(exception);
            }
        }


        private void dataGridView1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {

                // Writing the cleaned value back raises this event again. The flag stops that
                // nested call.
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
        /// Rebuilds the current list from the grid rows, in grid order. A row whose Tags are not
        /// the expected types is silently dropped from the saved list.
        /// </summary>
        private void saveData()
        {
            StringCollection collection = getCurrentList();
            collection.Clear();
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                try
                {
                    StringBuilder temp = new StringBuilder();
                    var v = row.Cells[indexRowName].Value;
                    string nameV = "";
                    if (v != null) nameV = v.ToString();
                    temp.Append(nameV);
                    temp.Append(",");
                    var bv = (bool)row.Cells[indexRowEnable].Tag;
                    temp.Append(bv ? "1" : "0");
                    temp.Append(",");
                    bv = (bool)row.Cells[indexRowFullScreenOnly].Tag;
                    temp.Append(bv ? "1" : "0");
                    temp.Append(",");
                    temp.Append(row.Cells[indexRowHeaderNameType].Tag);
                    temp.Append(",");
                    bv = (bool)row.Cells[indexRowExclude].Tag;
                    temp.Append(bv ? "1" : "0");
                    temp.Append(",");
                    temp.Append(row.Cells[indexRowFilterType].Tag);
                    collection.Add(temp.ToString());
                }
                catch
                {
                }
            }
            savedSettings.Save();
        }
        private StringCollection getCurrentList()
        {
            StringCollection collection = savedSettings.softwareList;
            if (listType == ListTypeEnum.Window)
            {
                collection = savedSettings.windowList;
            }

            return collection;
        }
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
                                var tagValue = (bool)cell.Tag;
                                cell.Tag = (!tagValue);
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

        private void selectedMenu_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                if (e.ClickedItem.Tag == null) return;
                closeRootMenu(e.ClickedItem);
                var k = (SelectedEnum)e.ClickedItem.Tag;
                // The loop runs backwards so that removing a row with Delete does not skip the row
                // after it.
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
        /// Closes the whole menu chain when a leaf item is clicked. Items that open submenus are
        /// left open.
        /// </summary>
        public static void closeRootMenu(ToolStripItem clickedItem)
        {
            try
            {
                if (!(clickedItem is ToolStripMenuItem)) return;
                ToolStripMenuItem tagMenuItem = (ToolStripMenuItem)clickedItem;
                if (tagMenuItem.HasDropDownItems) return;
                ToolStripItem rootMenu = tagMenuItem;

                while (rootMenu.OwnerItem != null)
                {
                    rootMenu = rootMenu.OwnerItem;
                }

                if (!(rootMenu is ToolStripMenuItem)) return;

                // A context menu root is closed through its strip. A menu-bar root hides its
                // drop-down instead.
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

        private void notifyIcon1_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button != MouseButtons.Left) return;

                // Modifier combinations are compared exactly, so Ctrl+Shift does not also trigger
                // the Ctrl-only branch.
                if (ModifierKeys == (Keys.Shift | Keys.Control))
                {
                    //Ctrl-Shift-Left Mouse Button to toggle app only Dark Mode
                    changeSystemDarkMode(DarkModeEnum.AppsOnly);
                }
                else if (ModifierKeys == (Keys.Control | Keys.Alt))
                {
                    //Ctrl-Alt-Left Mouse Button to toogle both Dark Mode
                    changeSystemDarkMode(DarkModeEnum.Both);
                }
                else if (ModifierKeys == Keys.Control)
                {
                    //Ctrl-Left Mouse Button to toggle magnifier
                    actionTick();
                    showHideMagnifier();
                }
                else if (ModifierKeys == Keys.Shift)
                {
                    //Shift-Left Mouse Button to toogle automode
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
                        winToolsFilterOn(true);
                    }

                }
                else if (savedSettings.autoMode != (int)AutoModeEnum.Disable && !blockAutoMode)
                {
                    this.Visible = !this.Visible;
                    if (this.Visible)
                    {
                        // Switching TopMost twice, back to its previous value, brings the window
                        // to the front without changing its topmost setting.
                        TopMost = !TopMost;
                        TopMost = !TopMost;
                        this.WindowState = FormWindowState.Normal;
                    }
                }
                else
                {
                    // A plain click toggles the filter only while auto mode is off or blocked, and
                    // never while the settings dialog is open.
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


    }


}
