/*
 * Drives the tray icon and its context menu, the auto-mode menus, a backing panel shown behind the
 * active window, and helpers for the main form. Tray and main menus share state through
 * blockAutoMode and savedSettings: handlers change them, setCurrentIconText then refreshes the
 * icon and tooltip, and the opening handlers rebuild the tray items from the main menu items. The
 * backing panel is a plain Form looked up by name in Application.OpenForms: onBackground creates
 * or moves it, setColorBackForm paints it from savedSettings.backPanelAppearanceData and the image
 * lists filled by initBackImages, and the click, size and button handlers close it. The rest
 * covers hotkey help text, process paths, grid search and sorting, settings export and import, and
 * the activation label.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Reflection;
using System.IO;
using System.Threading;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using System.Diagnostics;
using System.Security;
using System.Xml;

namespace easyinvert
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Flips valueNameApp under keyNamePersonalize and, for DarkModeEnum.Both, writes the same
        /// new value to valueNameSystem as well. The new value comes from the app value only: a
        /// stored 1 becomes 0, and anything else, including a missing value, becomes 1. The system
        /// value is never read, so with Both the two values end up equal even if they differed
        /// before.
        /// </summary>
        private void changeSystemDarkMode(DarkModeEnum modeEnum)
        {
            int registryValue = 1;

            // Opened writable (second argument true) because SetValue follows; a missing key makes
            // OpenSubKey return null and the method does nothing.
            using (var key = Registry.CurrentUser.OpenSubKey(keyNamePersonalize, true))
            {
                if (key == null)
                    return;

                var currentValue = key.GetValue(valueNameApp);

                if (currentValue != null)
                {
                    if ((int)currentValue == 1)
                        registryValue = 0;
                }

                key.SetValue(valueNameApp, registryValue, RegistryValueKind.DWord);

                if (modeEnum == DarkModeEnum.Both)
                    key.SetValue(valueNameSystem, registryValue, RegistryValueKind.DWord);
            }
        }

        /// <summary>
        /// Plays the embedded actiontick sound without waiting for it to finish; any failure, such
        /// as a missing sound device, is ignored so a sound problem never interrupts the action
        /// that triggered it.
        /// </summary>
        public static void actionTick()
        {
            try
            {
                var player = new System.Media.SoundPlayer(Properties.Resources.actiontick);
                player.Play();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Toggles the pause flag for auto mode and refreshes the icon, tooltip and pause/resume
        /// menu visibility to match; the same call both pauses and resumes.
        /// </summary>
        private void pauseResumeAutoMode()
        {
            blockAutoMode = !blockAutoMode;
            setCurrentIconText();
        }

        /// <summary>
        /// Acts as a toggle: if any process named magnifyText is running, every such process is
        /// killed, and one that cannot be killed (for example, already exited) is skipped;
        /// otherwise a single new one is started by that name.
        /// </summary>
        private void showHideMagnifier()
        {
            if (isMagnifier())
            {
                Process[] mag = Process.GetProcessesByName(magnifyText);

                foreach (Process proc in mag)
                {
                    try
                    {
                        proc.Kill();
                    }
                    catch
                    {
                    }
                }
            }
            else
            {
                Process.Start(magnifyText);
            }
        }

        private bool isMagnifier()
        {
            return Process.GetProcessesByName(magnifyText).Count() > 0;
        }

        /// <summary>
        /// Runs every time the tray menu opens, so its images, enabled states, visibility and
        /// translated texts always mirror the current main menu, activation and auto-mode state
        /// instead of being set once. The whole refresh sits in one try, so an exception stops the
        /// remaining assignments without blocking the menu from opening.
        /// </summary>
        private void iconCtxMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                // Images are copied from the main menu items, so the red cross set by
                // setActivatedProperties also shows in the tray menu.
                autoModeCtxMenu.Image = autoModeMenu.Image;
                selectFilterCtxMenu.Image = selectWinToolsMenu.Image;
                pauseAutoModeCtxMenu.Enabled = ClassKey.activated;
                showCtxMenu.Visible = !Visible;
                autoModeCtxMenu.Enabled = !blockAutoMode;
                // The pause item appears only when auto mode is running and not set to Disable;
                // the resume item appears only while paused, so at most one of the two is shown.
                pauseAutoModeCtxMenu.Visible = !blockAutoMode && savedSettings.autoMode != (int)AutoModeEnum.Disable;
                resumeAutoModeCtxMenu.Visible = blockAutoMode;
                bool magnifierRunning = isMagnifier();
                startMagnifierCtxMenu.Visible = !magnifierRunning;
                stopMagnifierCtxMenu.Visible = magnifierRunning;
                // Hides the hotkey help item while a FormMessage window is already open, which
                // keeps a second help dialog from being opened on top of it.
                hotkeyInfoCtxMenu.Visible = Application.OpenForms["FormMessage"] == null;
                autoModeCtxMenu.Text = autoModeMenu.Text;
                showCtxMenu.Text = LangClass.getTextFromDict("Show");
                selectFilterCtxMenu.Text = LangClass.getTextFromDict("SelectFilter");
                pauseAutoModeCtxMenu.Text = LangClass.getTextFromDict("PauseAutoMode");
                resumeAutoModeCtxMenu.Text = LangClass.getTextFromDict("ResumeAutoMode");
                hotkeyInfoCtxMenu.Text = LangClass.getTextFromDict("HotkeyInfo");
                startMagnifierCtxMenu.Text = LangClass.getTextFromDict("StartMagnifier");
                stopMagnifierCtxMenu.Text = LangClass.getTextFromDict("StopMagnifier");
                exitCtxMenu.Text = LangClass.getTextFromDict("Exit");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Rebuilds destination's drop-down as a shallow copy of source's: each menu item gets the
        /// same Text and Tag but no image, check state or handlers, and each separator becomes a
        /// new separator through the "-" text shortcut. Tag is copied because the auto-mode
        /// handlers identify the chosen mode by Tag, not by item identity. Any other item type is
        /// skipped, and an item that fails to copy is skipped without stopping the loop.
        /// </summary>
        private void copyMenu(ToolStripMenuItem source, ToolStripMenuItem destination)
        {
            destination.DropDownItems.Clear();

            foreach (ToolStripItem si in source.DropDownItems)
            {
                try
                {
                    if (si is ToolStripMenuItem)
                    {
                        ToolStripMenuItem item = new ToolStripMenuItem();
                        item.Text = si.Text;
                        item.Tag = si.Tag;
                        destination.DropDownItems.Add(item);
                    }
                    else if (si is ToolStripSeparator)
                    {
                        destination.DropDownItems.Add("-");
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Dispatches tray menu clicks by comparing the clicked item with known menu fields;
        /// closeRootMenu runs first so the menu is closed before any dialog or window change. Start
        /// and stop magnifier share one toggle, as do pause and resume, because only the item that
        /// fits the current state is visible.
        /// </summary>
        private void iconCtxMenuStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                closeRootMenu(e.ClickedItem);

                if (e.ClickedItem == startMagnifierCtxMenu)
                {
                    showHideMagnifier();
                }
                else if (e.ClickedItem == stopMagnifierCtxMenu)
                {
                    showHideMagnifier();
                }
                else if (e.ClickedItem == exitCtxMenu)
                {
                    // The flag is set before Close so it is already true while the form's closing
                    // code runs.
                    exitCtxMenuClicked = true;
                    Close();
                }
                else if (e.ClickedItem == showCtxMenu)
                {
                    Show();
                }
                else if (e.ClickedItem == pauseAutoModeCtxMenu)
                {
                    pauseResumeAutoMode();
                }
                else if (e.ClickedItem == resumeAutoModeCtxMenu)
                {
                    pauseResumeAutoMode();
                }
                else if (e.ClickedItem == hotkeyInfoCtxMenu)
                {
                    showHotkeyInfo();
                }
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        /// <summary>
        /// Builds the hotkey help text from FormSettings.keyNames, indexed by GlobalHotkeyEnum, and
        /// shows it in a modal FormMessage owned by this form. The first line describes the
        /// configurable panel hotkey and marks it as changeable or disabled according to
        /// savedSettings.hotkeyEnable; the rest list key plus icon-click combinations and magnifier
        /// keys joined with plus.
        /// </summary>
        private void showHotkeyInfo()
        {
            StringBuilder sb = new StringBuilder();
            string magnifierKey = FormSettings.keyNames[(int)GlobalHotkeyEnum.magnifier];
            string calvodexdarkKey = FormSettings.keyNames[(int)GlobalHotkeyEnum.calvodexdark];
            string almightyswitchKey = FormSettings.keyNames[(int)GlobalHotkeyEnum.almightyswitch];
            string wintoolfilterKey = FormSettings.keyNames[(int)GlobalHotkeyEnum.wintoolfilter];

            sb.Append(Environment.NewLine);

            sb.Append(getHotkeyText());
            sb.Append(" = ");
            sb.Append(LangClass.getTextFromDict("ShowBackgroundPanel"));

            if (savedSettings.hotkeyEnable)
            {
                sb.Append(" [");
                sb.Append(LangClass.getTextFromDict("CanBeChanged"));
                sb.Append("]");
            }
            else
            {
                sb.Append(" [");
                sb.Append(LangClass.getTextFromDict("Disabled"));
                sb.Append("]");
            }

            sb.Append(Environment.NewLine);
            sb.Append(Environment.NewLine);


            sb.Append(almightyswitchKey);
            sb.Append(plus);
            sb.Append(LangClass.getTextFromDict("IconLeftClick"));
            sb.Append(" = ");
            sb.AppendLine(LangClass.getTextFromDict("AutoModePauseResume"));

            sb.Append(wintoolfilterKey);
            sb.Append(plus);
            sb.Append(LangClass.getTextFromDict("IconLeftClick"));
            sb.Append(" = ");
            sb.AppendLine(LangClass.getTextFromDict("AutoModeOffFilterOn"));

            sb.Append(LangClass.getTextFromDict("IconLeftClick"));
            sb.Append(" = ");
            sb.AppendLine(LangClass.getTextFromDict("FilterOnOff"));

            // Defaults to true so that when the registry check itself throws, the dark mode lines
            // are still shown; they are left out only when the key is confirmed missing.
            bool hasPersonalizeKey = true;

            try
            {
                // Opened read-only, only to test existence; a null result means the key is absent
                // and the dark mode section is skipped.
                using (RegistryKey personalize = Registry.CurrentUser.OpenSubKey(keyNamePersonalize))
                    hasPersonalizeKey = personalize != null;
            }
            catch
            {
                hasPersonalizeKey = true;
            }

            if (hasPersonalizeKey)
            {
                sb.Append(Environment.NewLine);
                sb.AppendLine(LangClass.getTextFromDict("WindowsDarkMode"));

                sb.Append(calvodexdarkKey);
                sb.Append(plus);
                sb.Append(wintoolfilterKey);
                sb.Append(plus);
                sb.Append(LangClass.getTextFromDict("IconLeftClick"));
                sb.Append(" = ");
                sb.AppendLine(LangClass.getTextFromDict("AppsSystem"));

                sb.Append(calvodexdarkKey);
                sb.Append(plus);
                sb.Append(almightyswitchKey);
                sb.Append(plus);
                sb.Append(LangClass.getTextFromDict("IconLeftClick"));
                sb.Append(" = ");
                sb.AppendLine(LangClass.getTextFromDict("AppsOnly"));
            }

            sb.Append(Environment.NewLine);
            sb.Append(calvodexdarkKey);
            sb.Append(plus);
            sb.Append(LangClass.getTextFromDict("IconLeftClick"));
            sb.Append(" = ");
            sb.AppendLine(LangClass.getTextFromDict("MagnifierOnOff"));

            sb.Append(magnifierKey);
            sb.Append(plus);
            sb.Append("Plus");
            sb.Append(" = ");
            sb.AppendLine(LangClass.getTextFromDict("StartMagnifier"));

            sb.Append(magnifierKey);
            sb.Append(plus);
            sb.Append("ESC");
            sb.Append(" = ");
            sb.AppendLine(LangClass.getTextFromDict("StopMagnifier"));

            sb.Append(magnifierKey);
            sb.Append(plus);
            sb.Append(calvodexdarkKey);
            sb.Append(plus);
            sb.Append("M");
            sb.Append(" = ");
            sb.AppendLine(LangClass.getTextFromDict("OpenMagnifierSettings"));

            FormMessage formMessage = new FormMessage(LangClass.getTextFromDict("HotkeyInfo"), sb.ToString(), false, this);
            formMessage.ShowDialog(this);
        }
        
        /// <summary>
        /// Turns the saved modifier bit mask into text: bit i of hotkeyModifiers selects
        /// keyNames[i], checked from bit 0 up to one bit per key name. For example, hotkeyModifiers
        /// 5 (binary 101) yields keyNames[0], plus, keyNames[2], plus, then the Keys enum name of
        /// hotkeyCode. Bits at or beyond the number of key names are ignored.
        /// </summary>
        private string getHotkeyText()
        {
            StringBuilder sb = new StringBuilder();
            int modifier = 1;

            for (int i = 0; i < FormSettings.keyNames.Count(); i++)
            {
                if ((savedSettings.hotkeyModifiers & modifier) > 0)
                {
                    sb.Append(FormSettings.keyNames[i]);
                    sb.Append(plus);
                }

                modifier = modifier << 1;
            }

            // The int code is cast to Keys so the enum's name, not the raw number, is appended.
            sb.Append((Keys)savedSettings.hotkeyCode);
            
            return sb.ToString();
        }

        /// <summary>
        /// Shared by the main auto-mode menu and its tray copy: when the sender is not
        /// autoModeMenu, its items are first rebuilt from autoModeMenu with copyMenu. Only items
        /// whose Tag is an AutoModeEnum are touched: the one equal to savedSettings.autoMode is
        /// checked, and all of them are enabled only when ClassKey.activated is true.
        /// </summary>
        private void autoModeMenu_DropDownOpening(object sender, EventArgs e)
        {
            try
            {
                ToolStripMenuItem mi = (ToolStripMenuItem)sender;

                if (mi != autoModeMenu)
                    copyMenu(autoModeMenu, mi);

                foreach (ToolStripItem item in mi.DropDownItems)
                {
                    try
                    {
                        if (item.Tag is AutoModeEnum)
                        {
                            ((ToolStripMenuItem)item).Checked = (int)item.Tag == savedSettings.autoMode;
                            item.Enabled = ClassKey.activated;
                        }
                    }
                    catch
                    {
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Stores the chosen mode from the clicked item's Tag and saves settings at once. Choosing
        /// Disable also switches the filter off through winToolsFilterOff, then the icon and
        /// tooltip are refreshed to reflect the new mode.
        /// </summary>
        private void autoModeMenu_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                closeRootMenu(e.ClickedItem);

                if (e.ClickedItem.Tag is AutoModeEnum)
                {
                    savedSettings.autoMode = (int)((AutoModeEnum)e.ClickedItem.Tag);
                    savedSettings.Save();

                    if ((AutoModeEnum)e.ClickedItem.Tag == AutoModeEnum.Disable)
                        winToolsFilterOff();

                    setCurrentIconText();
                }
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        /// <summary>
        /// Starts from the normal icon and plain product name each time, then overrides with
        /// disabledIcon when auto mode is paused or set to Disable, so no earlier state leaks
        /// through. With iconTooltip off the tooltip is cleared and the method stops. Otherwise a
        /// paused state adds the paused text, while a running state adds the auto-mode menu title
        /// and the text of the drop-down item whose Tag equals savedSettings.autoMode, or an empty
        /// line if none matches.
        /// </summary>
        private void setCurrentIconText()
        {
            try
            {
                Icon = Properties.Resources.iconmulti;
                notifyIcon1.Icon = Properties.Resources.iconmulti;
                notifyIcon1.Text = Application.ProductName;
                autoModeMenu.Visible = !blockAutoMode;
                resumeAutoModeMenu.Visible = blockAutoMode;

                if (blockAutoMode || savedSettings.autoMode == (int)AutoModeEnum.Disable)
                {
                    Icon = disabledIcon;
                    notifyIcon1.Icon = disabledIcon;
                }

                if (!savedSettings.iconTooltip)
                {
                    notifyIcon1.Text = null;
                    return;
                }

                if (blockAutoMode)
                    notifyIcon1.Text += System.Environment.NewLine + LangClass.getTextFromDict("AutoModePaused");
                else
                {
                    string mode = "";

                    foreach (ToolStripMenuItem item in autoModeMenu.DropDownItems)
                    {
                        if ((int)item.Tag == savedSettings.autoMode)
                        {
                            mode = item.Text;
                            break;
                        }
                    }

                    notifyIcon1.Text += System.Environment.NewLine + autoModeMenu.Text + System.Environment.NewLine + mode;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Starts a new instance of the entry assembly with restartArg and then exits this one;
        /// with admin true the "runas" verb asks Windows to start it elevated. Process.Start runs
        /// first so the new instance is launched before Application.Exit begins shutting this one
        /// down.
        /// </summary>
        public static void restart(bool admin = false)
        {
            ProcessStartInfo info = new ProcessStartInfo();

            info.FileName = Assembly.GetEntryAssembly().Location;
            info.Arguments = restartArg;

            if (admin)
                info.Verb = "runas";

            Process.Start(info);

            Application.Exit();
        }

        /// <summary>
        /// Shows a panel covering the screen behind the current foreground window, reusing the
        /// existing panel found by backFormName if one is open. initOk is false for the whole
        /// setup, and the finally block restores it, so BackForm_SizeChanged ignores the size
        /// changes caused here instead of closing the panel it is building.
        /// </summary>
        private void onBackground()
        {
            try
            {
                initOk = false;
                IntPtr hActiveWin = GetForegroundWindow();

                // With several screens and extended off, the panel is shown only when
                // checkWindowOnSingleScreen accepts the window; with one screen, it is skipped
                // when checkForegroundWindowFullScreen returns true.
                if (Screen.AllScreens.Count() > 1)
                {
                    if (!savedSettings.extended && !checkWindowOnSingleScreen(hActiveWin))
                        return;
                }
                else
                {
                    if (checkForegroundWindowFullScreen(hActiveWin))
                        return;
                }

                Form backForm = Application.OpenForms[backFormName];

                if (backForm == null)
                {
                    backForm = new Form();

                    // DoubleBuffered is a protected Control property, so it is set through
                    // reflection on the new Form instance to reduce flicker when the background
                    // image is painted.
                    typeof(Control).GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(backForm, true, null);

                    backForm.Text = Application.ProductName + " - " + LangClass.getTextFromDict(backFormName);
                    backForm.Name = backFormName;
                    // With btnCloseBackForm as CancelButton, pressing Esc on the panel closes it
                    // through that button's click handler.
                    backForm.CancelButton = btnCloseBackForm;
                    backForm.Icon = Properties.Resources.iconmulti;
                    backForm.ContextMenuStrip = panelCtxMenuStrip;
                    backForm.Click += BackForm_Click;
                    backForm.DoubleClick += BackForm_DoubleClick;

                    if (Screen.AllScreens.Count() > 1)
                    {
                        if (savedSettings.extended)
                        {
                            backForm.FormBorderStyle = FormBorderStyle.None;
                            backForm.WindowState = FormWindowState.Normal;
                            backForm.StartPosition = FormStartPosition.Manual;
                            // Extended mode places a borderless normal window over the whole
                            // virtual screen, so one panel spans every monitor.
                            backForm.Location = SystemInformation.VirtualScreen.Location;
                            backForm.Size = SystemInformation.VirtualScreen.Size;
                        }
                        else
                        {
                            backForm.WindowState = FormWindowState.Maximized;
                            backForm.FormBorderStyle = FormBorderStyle.FixedSingle; // canceling the resizing of the form
                        }
                    }
                    else
                    {
                        backForm.WindowState = FormWindowState.Maximized;
                        backForm.FormBorderStyle = FormBorderStyle.FixedSingle; // canceling the resizing of the form
                    }

                    backForm.SizeChanged += BackForm_SizeChanged;
                    backForm.Show();
                }

                // Maximized windows go to the monitor they sit on, so the panel is first restored,
                // moved to the working area of the screen holding the active window, then
                // maximized again there. This runs for existing panels too, so the panel follows
                // the active window to another monitor.
                if (Screen.AllScreens.Count() > 1 && !savedSettings.extended)
                {
                    backForm.WindowState = FormWindowState.Normal;
                    Screen screen = Screen.FromHandle(hActiveWin);
                    backForm.Location = screen.WorkingArea.Location; // positioning the form to the current screen where the window is located
                    backForm.WindowState = FormWindowState.Maximized;
                }

                setColorBackForm();
                // Raising the panel and then the saved window in this order leaves the panel
                // directly beneath the window that was active.
                SetForegroundWindow(backForm.Handle);
                SetForegroundWindow(hActiveWin);
            }
            catch
            {
            }
            finally
            {
                initOk = true;
            }
        }

        /// <summary>
        /// Closes the panel on double-click only when the saved close option is DoubleClick;
        /// BackForm_Click does the same for the Click option.
        /// </summary>
        private void BackForm_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (savedSettings.closeBackFormInt == (int)closeBackFormEnum.DoubleClick)
                    closeBackFormIfExist();
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        private void BackForm_Click(object sender, EventArgs e)
        {
            try
            {
                if (savedSettings.closeBackFormInt == (int)closeBackFormEnum.Click)
                    closeBackFormIfExist();
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        /// <summary>
        /// Any size change after setup, such as the user restoring the maximized panel, closes it;
        /// changes while initOk is false come from onBackground and are ignored.
        /// </summary>
        private void BackForm_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                if (!initOk)
                    return;

                closeBackFormIfExist();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Looks the panel up by name each time, so it works whether or not a panel exists and
        /// never keeps a reference to a closed form.
        /// </summary>
        private void closeBackFormIfExist()
        {
            Form backForm = Application.OpenForms[backFormName];

            if (backForm == null)
                return;

            backForm.Close();
        }

        private void BtnCloseBackForm_Click(object sender, EventArgs e)
        {
            try
            {
                closeBackFormIfExist();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Picks which entry of backPanelAppearanceData applies and paints the panel from it. With
        /// the filter off it uses nonFilteredIndex; with it on it uses winToolsFilterType, replaced
        /// by currentFilterType when that is 0 or more.
        /// </summary>
        private void setColorBackForm()
        {
            try
            {
                Form backForm = Application.OpenForms[backFormName];

                if (backForm == null)
                    return;

                // Waits 20 milliseconds before applying the colour and image.
                Thread.Sleep(20);

                int filterIndex = nonFilteredIndex;

                if (winToolsFilterStatus)
                {
                    filterIndex = savedSettings.winToolsFilterType;

                    if (currentFilterType >= 0)
                        filterIndex = currentFilterType;
                }

                BackPanelStruct backInfo = getBackPanelStruct(savedSettings.backPanelAppearanceData[filterIndex]);

                backForm.BackColor = backInfo.Color;

                // ImageNumber is 1-based and 0 means no image; for example ImageNumber 3 selects
                // index 2, which initBackImages filled from back3, or its white-recoloured copy
                // when ImageInvert is set.
                if (backInfo.ImageNumber > 0)
                {
                    if (backInfo.ImageInvert)
                        backForm.BackgroundImage = invertBackImages[backInfo.ImageNumber - 1];
                    else
                        backForm.BackgroundImage = normalBackImages[backInfo.ImageNumber - 1];
                }
                else
                {
                    backForm.BackgroundImage = null;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Parses one comma-separated appearance line, taking each field at the position given by
        /// BackPanelIndexEnum. For example, colour fields 30, 30, 30 give a dark grey, an image
        /// number of 0 means no image, and any invert text other than exactly "0" counts as true. A
        /// non-numeric field, a colour outside 0 to 255, or a line with too few fields throws, and
        /// callers such as setColorBackForm catch it.
        /// </summary>
        public static BackPanelStruct getBackPanelStruct(string line)
        {
            string[] ls = line.Split(',');
            BackPanelStruct back;
            int colorR = Convert.ToInt32(ls[(int)BackPanelIndexEnum.colorR]);
            int colorG = Convert.ToInt32(ls[(int)BackPanelIndexEnum.colorG]);
            int colorB = Convert.ToInt32(ls[(int)BackPanelIndexEnum.colorB]);

            back.Color = Color.FromArgb(colorR, colorG, colorB);
            back.ImageNumber = Convert.ToInt32(ls[(int)BackPanelIndexEnum.imageNumber]);
            back.ImageInvert = ls[(int)BackPanelIndexEnum.imageInvert] != "0";

            return back;
        }

        /// <summary>
        /// Fills normalBackImages with the seven resources and builds invertBackImages in the same
        /// order, each recoloured to white by ClassMyImages.ChangeToColor. When a recolour fails
        /// the original image is added instead, so both lists always keep the same length and the
        /// index ImageNumber - 1 is valid in either. This must run before setColorBackForm needs
        /// the lists.
        /// </summary>
        private void initBackImages()
        {
            try
            {
                normalBackImages.Add(Properties.Resources.back1);
                normalBackImages.Add(Properties.Resources.back2);
                normalBackImages.Add(Properties.Resources.back3);
                normalBackImages.Add(Properties.Resources.back4);
                normalBackImages.Add(Properties.Resources.back5);
                normalBackImages.Add(Properties.Resources.back6);
                normalBackImages.Add(Properties.Resources.back7);

                foreach (var item in normalBackImages)
                {
                    try
                    {
                        invertBackImages.Add(ClassMyImages.ChangeToColor((Bitmap)item, Color.White));
                    }
                    catch
                    {
                        invertBackImages.Add(item);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Draws two 16-pixel-wide bars, rows 4 to 6 and 9 to 11, on a 16 by 16 bitmap that stays
        /// transparent elsewhere, giving an equals-sign shape; returns null if drawing fails.
        /// </summary>
        private Bitmap getEqualImage(Color color)
        {
            Bitmap bm = null;

            try
            {
                bm = new Bitmap(16, 16);

                using (Graphics g = Graphics.FromImage(bm))
                {
                    using (Brush brush = new SolidBrush(color))
                    {
                        g.FillRectangle(brush, 0, 4, 16, 3);
                        g.FillRectangle(brush, 0, 9, 16, 3);
                    }
                }
            }
            catch
            {
                bm = null;
            }

            return bm;
        }

        /// <summary>
        /// Draws a 4-pixel bar across the middle of a 20 by 16 bitmap (rows 6 to 9) with a 6 by 8
        /// block in color2 centred on it (x 7 to 12); getStartWithImage and getEndWithImage use the
        /// same layout with the block at x 0 to 5 and x 14 to 19.
        /// </summary>
        private Bitmap getContainsImage(Color color, Color color2)
        {
            Bitmap bm = null;

            try
            {
                bm = new Bitmap(20, 16);

                using (Graphics g = Graphics.FromImage(bm))
                {
                    using (Brush brush = new SolidBrush(color))
                    {
                        g.FillRectangle(brush, 0, 6, 20, 4);
                    }

                    using (Brush brushRed = new SolidBrush(color2))
                    {
                        g.FillRectangle(brushRed, 7, 4, 6, 8);
                    }
                }
            }
            catch
            {
                bm = null;
            }

            return bm;
        }

        private Bitmap getStartWithImage(Color color, Color color2)
        {
            Bitmap bm = null;

            try
            {
                bm = new Bitmap(20, 16);

                using (Graphics g = Graphics.FromImage(bm))
                {
                    using (Brush brush = new SolidBrush(color))
                    {
                        g.FillRectangle(brush, 0, 6, 20, 4);
                    }

                    using (Brush brushRed = new SolidBrush(color2))
                    {
                        g.FillRectangle(brushRed, 0, 4, 6, 8);
                    }
                }
            }
            catch
            {
                bm = null;
            }

            return bm;
        }

        private Bitmap getEndWithImage(Color color, Color color2)
        {
            Bitmap bm = null;

            try
            {
                bm = new Bitmap(20, 16);

                using (Graphics g = Graphics.FromImage(bm))
                {
                    using (Brush brush = new SolidBrush(color))
                    {
                        g.FillRectangle(brush, 0, 6, 20, 4);
                    }

                    using (Brush brushRed = new SolidBrush(color2))
                    {
                        g.FillRectangle(brushRed, 14, 4, 6, 8);
                    }
                }
            }
            catch
            {
                bm = null;
            }

            return bm;
        }

        /// <summary>
        /// Returns the full executable path of proc, or an empty string when it cannot be read, for
        /// example when the process has exited or access is denied.
        /// </summary>
        public static string getPath(Process proc)
        {
            string path = "";

            try
            {
                path = GetExecutablePathAboveVista(proc.Id);
            }
            catch
            {
                path = "";
            }

            return path;
        }

        /// <summary>
        /// Opens the process with limited query rights and reads its image path into a
        /// 1024-character buffer; size goes in as the buffer capacity and comes back as the written
        /// length. The handle is closed in finally on every path, including the successful return.
        /// Failing to open the process or to query it throws a Win32Exception built from
        /// Marshal.GetLastWin32Error, which getPath turns into an empty string.
        /// </summary>
        static string GetExecutablePathAboveVista(int ProcessId)
        {
            var buffer = new StringBuilder(1024);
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

        /// <summary>
        /// Marks matching grid rows by storing a bool in the Tag of each row's checkbox cell: true
        /// when the name cell contains the search text, ignoring case, and false for every row when
        /// the text is empty. Nothing happens before setup ends or while blockCellValueChanged is
        /// set. A row whose name cannot be read is skipped and keeps its previous flag;
        /// updateAllImages then redraws using the new flags.
        /// </summary>
        private void tbSearch_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (!initOk)
                    return;

                if (blockCellValueChanged)
                    return;

                foreach (DataGridViewRow row in dataGridView1.Rows)
                {
                    try
                    {
                        if (string.IsNullOrEmpty(tbSearch.Text))
                            row.Cells[indexRowCheckBox].Tag = false;
                        else
                            row.Cells[indexRowCheckBox].Tag = row.Cells[indexRowName].Value.ToString().ToLower().Contains(tbSearch.Text.ToLower());
                    }
                    catch
                    {
                    }
                }

                updateAllImages();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Enables the data menu items from the current state: selected needs at least one row
        /// flagged by the search, export needs at least one saved software or window entry, and
        /// sort needs two or more rows, since sorting one row changes nothing.
        /// </summary>
        private void dataMenu_DropDownOpening(object sender, EventArgs e)
        {
            try
            {
                bool selectedAny = false;

                foreach (DataGridViewRow row in dataGridView1.Rows)
                {
                    if ((bool)row.Cells[indexRowCheckBox].Tag)
                    {
                        selectedAny = true;
                        break;
                    }
                }

                selectedMenu.Enabled = selectedAny;
                exportMenu.Enabled = savedSettings.softwareList.Count > 0 || savedSettings.windowList.Count > 0;
                selectMenu.Enabled = dataGridView1.Rows.Count > 0;
                refreshMenu.Enabled = dataGridView1.Rows.Count > 0;
                sortMenu.Enabled = dataGridView1.Rows.Count > 1;
            }
            catch
            {
            }
        }

        private void dataMenu_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                closeRootMenu(e.ClickedItem);

                if (e.ClickedItem == sortMenu)
                {
                    // Sorts the grid by name in ascending order, then saves so the stored lists
                    // follow the new row order.
                    dataGridView1.Sort(dataGridView1.Columns[indexRowName], ListSortDirection.Ascending);
                    saveData();
                }
                else if (e.ClickedItem == refreshMenu)
                {
                    dataGridViewBuild();
                }
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        /// <summary>
        /// Writes the saved lists as indented XML to the chosen file. The header comments hold
        /// company, product, version and the current time, and the root element is the product name
        /// with spaces removed. Four sibling settingsText elements follow in a fixed order, holding
        /// software, window, custom filter and back panel entries; they share one name and differ
        /// only in their child element names and position.
        /// </summary>
        private void exportMenu_Click(object sender, EventArgs e)
        {
            try
            {
                SaveFileDialog fileDialog = new SaveFileDialog();

                fileDialog.Filter = "CalvoDex Easy Invert|*.wei";

                if (fileDialog.ShowDialog() != DialogResult.OK)
                    return;

                XmlWriterSettings settings = new XmlWriterSettings { Indent = true, IndentChars = "    " };
                using XmlWriter writer = XmlWriter.Create(fileDialog.FileName, settings);

                writer.WriteStartDocument();
                writer.WriteComment(Application.CompanyName);
                writer.WriteComment(Application.ProductName);
                writer.WriteComment(Application.ProductVersion);
                writer.WriteComment(DateTime.Now.ToString());
                writer.WriteStartElement(Application.ProductName.Replace(" ", ""));
                writer.WriteStartElement(settingsText);

                foreach (string item in savedSettings.softwareList)
                {
                    writer.WriteElementString(softwareText, item);
                }

                writer.WriteEndElement();
                writer.WriteStartElement(settingsText);

                foreach (string item in savedSettings.windowList)
                {
                    writer.WriteElementString(windowText, item);
                }

                writer.WriteEndElement();
                writer.WriteStartElement(settingsText);

                foreach (string item in savedSettings.customFilters)
                {
                    writer.WriteElementString(customText, item);
                }

                writer.WriteEndElement();
                writer.WriteStartElement(settingsText);

                foreach (string item in savedSettings.backPanelAppearanceData)
                {
                    writer.WriteElementString(backgroundText, item);
                }

                writer.WriteEndElement();
                writer.Close();
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        /// <summary>
        /// FormImport reads the chosen file and applies it; only when it closes with OK are the
        /// grid and the custom filters reloaded from the updated settings.
        /// </summary>
        private void importMenu_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog fileDialog = new OpenFileDialog();

                fileDialog.Filter = "CalvoDex Easy Invert|*.wei";

                if (fileDialog.ShowDialog() != DialogResult.OK)
                    return;

                FormImport fm = new FormImport(fileDialog.FileName);
                fm.StartPosition = FormStartPosition.CenterParent;
                fm.Text = Application.ProductName + " - " + importMenu.Text;
                fm.ShowDialog(this);

                if (fm.DialogResult == DialogResult.OK)
                {
                    dataGridViewBuild();
                    loadCustomFilters();
                }
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        private void resumeAutoModeMenu_Click(object sender, EventArgs e)
        {
            try
            {
                pauseResumeAutoMode();
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        private void aboutMenu_Click(object sender, EventArgs e)
        {
            try
            {
                showAboutForm();
                setActivatedProperties();
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        /// <summary>
        /// Does nothing while the main form is minimized; otherwise shows the about dialog modally
        /// on the requested page and, once it closes, refreshes the activation label in case the
        /// key changed.
        /// </summary>
        private void showAboutForm(AboutEnum startMode = AboutEnum.About)
        {
            if (WindowState == FormWindowState.Minimized)
                return;

            FormAbout formAbout = new FormAbout(startMode);
            formAbout.StartPosition = FormStartPosition.CenterParent;
            formAbout.ShowDialog(this);
            showActivateInfo();
        }

        /// <summary>
        /// Shows the activation label only near expiry: at 25 remaining days or fewer for a key
        /// whose maximum days equal the shareware period, and 15 or fewer otherwise. The day count
        /// is appended only when above 0, and the red signal image appears at 5 days or fewer. For
        /// example, a shareware key with 20 days shows the label with [20] and no image, another
        /// key with 20 days hides it, and 0 days shows no number but the red image.
        /// </summary>
        private void showActivateInfo()
        {
            lbActivate.Visible = false;

            if (ClassKey.keyStruct.remainingDays > 25)
                return;

            if (ClassKey.keyStruct.keyMaxDays != ClassKey.sharewareDays.Days && ClassKey.keyStruct.remainingDays > 15)
                return;

            lbActivate.Visible = true;
            lbActivate.Text = LangClass.getTextFromDict("Activate");

            if (ClassKey.keyStruct.remainingDays > 0)
                lbActivate.Text += " [" + ClassKey.keyStruct.remainingDays.ToString() + "]";

            if (ClassKey.keyStruct.remainingDays > 5)
                lbActivate.Image = null;
            else
                lbActivate.Image = Properties.Resources.redsignal;
        }

        private void lbActivate_Click(object sender, EventArgs e)
        {
            try
            {
                showAboutForm(AboutEnum.Activation);
                setActivatedProperties();
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        /// <summary>
        /// When not activated, puts one red cross bitmap on the auto-mode, filter selection and
        /// editor menus; the tray menu copies these images when it opens. The bottom filter menu is
        /// shown only when activated.
        /// </summary>
        private void setActivatedProperties()
        {
            if (ClassKey.activated)
            {
                autoModeMenu.Image = null;
                selectWinToolsMenu.Image = null;
                editorMenu.Image = null;
            }
            else
            {
                autoModeMenu.Image = ClassMyImages.getCross(Color.Red);
                selectWinToolsMenu.Image = autoModeMenu.Image;
                editorMenu.Image = autoModeMenu.Image;
            }

            bottomFilterMenu.Visible = ClassKey.activated;
        }
    }
}
