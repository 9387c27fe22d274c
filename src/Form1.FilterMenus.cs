/*
 * Drives the main form's grid hover hints and its filter menus: choosing the active filter,
 * opening the editors, copying and pasting custom filters through the clipboard, and picking a
 * filter per grid cell. Almost every handler reads or writes savedSettings and calls Save right
 * after a change. Custom filters are stored as strings of 25 comma-separated integers in
 * hundredths, turned into a 5×5 float matrix text when copied and parsed back when pasted. The
 * cell context menu needs filterCtxMenuStrip.Tag to hold the clicked DataGridViewCell before it
 * opens. Between Opening and Closing it swaps that row's checkbox image for an arrow and then puts
 * the image back.
 */
using easyinvert.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace easyinvert
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Shows a localized hint in lbInfo for the column under the pointer. The first switch
        /// covers columns whose meaning is the same for both lists, and the second depends on
        /// listType; for example, the Name column shows the "ProcessName" text in the software list
        /// and "WindowTitleText" in the window list. Exceptions are swallowed so hovering never
        /// interrupts the user.
        /// </summary>
        void dataGridView1_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Only cells in the first row show a hint; other rows leave lbInfo as it is.
                if (e.RowIndex != 0)
                    return;

                if (!savedSettings.columnTooltip)
                    return;

                // The column index is cast straight to RowType, so the column order must match the
                // enum values; an index with no case leaves lbInfo unchanged.
                RowType rowType = (RowType)e.ColumnIndex;

                switch(rowType)
                {
                    case RowType.CheckBox:
                        lbInfo.Text = LangClass.getTextFromDict("Select");
                        break;
                    case RowType.Enable:
                        lbInfo.Text = LangClass.getTextFromDict("EnableDisable");
                        break;
                    case RowType.FullScreenOnly:
                        lbInfo.Text = LangClass.getTextFromDict("FullScreenOnly");
                        break;
                    case RowType.Exclude:
                        lbInfo.Text = LangClass.getTextFromDict("Exclude");
                        break;
                    case RowType.FilterType:
                        lbInfo.Text = LangClass.getTextFromDict("FilterType");
                        break;
                }

                if (listType == ListTypeEnum.Software)
                {
                    switch (rowType)
                    {
                        case RowType.Name:
                            lbInfo.Text = LangClass.getTextFromDict("ProcessName");
                            break;
                        case RowType.HeaderNameType:
                            lbInfo.Text = LangClass.getTextFromDict("Icon") + " (" + LangClass.getTextFromDict("OnlyIfProcess") + ")";
                            break;
                        case RowType.Remark:
                            lbInfo.Text = LangClass.getTextFromDict("SoftwareName") + " (" + LangClass.getTextFromDict("OnlyIfProcess") + ")";
                            break;
                    }
                }
                else
                {
                    switch (rowType)
                    {
                        case RowType.Name:
                            lbInfo.Text = LangClass.getTextFromDict("WindowTitleText");
                            break;
                        case RowType.HeaderNameType:
                            lbInfo.Text = LangClass.getTextFromDict("EqualContains");
                            break;
                        case RowType.Remark:
                            lbInfo.Text = LangClass.getTextFromDict("CurrentNumber");
                            break;
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Clearing on leave keeps the hint visible only while the pointer is over a cell.
        /// </summary>
        void dataGridView1_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                lbInfo.Text = "";
            }
            catch
            { }
        }

        /// <summary>
        /// Selection is kept in the checkbox cell's Tag as a bool, because that cell's Value holds
        /// an image that the context menu swaps. With 7 rows and 2 selected the label reads
        /// "[7/2]". Every row needs a bool Tag, since the cast has no guard and there is no catch
        /// here.
        /// </summary>
        void showItemNumber()
        {
            int numberChecked = 0;
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                if ((bool)row.Cells[indexRowCheckBox].Tag)
                    numberChecked++;
            }

            lbItemNumbers.Text = "[" + dataGridView1.Rows.Count.ToString() + "/" + numberChecked.ToString() + "]";
        }

        /// <summary>
        /// Serves selectWinToolsMenu and the menus that mirror it; any other sender is first filled
        /// from selectWinToolsMenu with copyMenu. Each item is then enabled only when
        /// ClassKey.activated is true and checked when its Tag equals the saved winToolsFilterType.
        /// </summary>
        void selectWinToolsMenu_DropDownOpening(object sender, EventArgs e)
        {
            try
            {
                ToolStripMenuItem menu = (ToolStripMenuItem)sender;
                int customOffset = (int)WinToolsFilterTypeEnum.CustomMenu;

                if(menu != selectWinToolsMenu)
                    copyMenu(selectWinToolsMenu, menu);

                foreach (ToolStripItem it in menu.DropDownItems)
                {
                    try
                    {
                        // This is set before the type test, so separators also follow the
                        // activation state.
                        it.Enabled = ClassKey.activated;

                        if (!(it is ToolStripMenuItem))
                            continue;

                        // Each menu item must carry an int Tag; a failing cast skips only that
                        // item through the inner catch.
                        int itTag = (int)it.Tag;
                        ((ToolStripMenuItem)it).Checked = savedSettings.winToolsFilterType == itTag;

                        // Custom entries are numbered from 1. If the offset is c, a Tag of c+2
                        // becomes "CustomMenu 3".
                        if (itTag >= customOffset)
                            it.Text = LangClass.getTextFromDict("CustomMenu") + " " + (itTag - customOffset + 1).ToString();

                        // Only the bottom menu gets the bracketed short info in front of each
                        // entry, looked up by the same Tag.
                        if (menu == bottomFilterMenu)
                            it.Text = "[" + filterShortInfo[itTag] + "]   " + it.Text;

                    }
                    catch
                    { }
                }
            }
            catch
            { }
        }

        void selectWinToolsMenu_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                // Entries without a Tag are ignored and leave the menu open.
                if (e.ClickedItem.Tag == null)
                    return;

                closeRootMenu(e.ClickedItem);
                // The Tag is stored as the chosen filter and written to settings at once.
                savedSettings.winToolsFilterType = (int)e.ClickedItem.Tag;
                savedSettings.Save();

            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        void filtersMenu_DropDownOpening(object sender, EventArgs e)
        {
            try
            {
                // Both menus work on all four custom filters (copyCustomFilters and the four load
                // entries), so they are enabled only when exactly four are stored.
                editorMenu.Enabled = savedSettings.customFilters.Count == 4;
                clipboardMenu.Enabled = editorMenu.Enabled;
                // Dual-monitor choices make sense only with more than one screen attached.
                dualMonitorMenu.Enabled = Screen.AllScreens.Count() > 1;
            }
            catch
            { }
        }

        void clearCustomFiltersMenu_Click(object sender, EventArgs e)
        {
            try
            {
                // The list is saved empty before the two init calls run, so the stored settings
                // are already empty at that point.
                savedSettings.customFilters.Clear();
                savedSettings.Save();

                initCustomFiltersCollection();
                loadCustomFilters();

            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        /// <summary>
        /// Rebuilds the dynamic part of the editor menu each time it opens. It first sets every
        /// item's enabled state from activation and stops when not activated. Otherwise it drops
        /// the old tagged entries and adds one entry per distinct filter type used in either list.
        /// </summary>
        void editorMenu_DropDownOpening(object sender, EventArgs e)
        {
            try
            {
                foreach (ToolStripItem it in editorMenu.DropDownItems)
                {
                    try
                    {
                        it.Enabled = ClassKey.activated;
                    }
                    catch
                    { }
                }

                if (!ClassKey.activated)
                    return;

                // Entries are removed from the end backwards so that removing one does not shift
                // the indexes still to be visited. Fixed entries have a null Tag and stay.
                for (int i = editorMenu.DropDownItems.Count-1 ; 0 <= i; i--)
                {
                    try
                    {
                        if (editorMenu.DropDownItems[i].Tag != null)
                            editorMenu.DropDownItems.RemoveAt(i);
                    }
                    catch
                    { }

                }
              
                List<int> filterTypes = new List<int>();

                foreach (string row in savedSettings.softwareList)
                {
                    try
                    {
                        // Rows are comma-separated records. A row that is too short or has a
                        // non-numeric field throws and is skipped. Negative types mean default and
                        // are left out. For example, types 3, -1, 3, 0 collect as [3, 0] and sort
                        // to [0, 3].
                        int filterType = Convert.ToInt32(row.Split(",".ToCharArray())[indexDataFilterType]);

                        if (filterType >= 0 && !filterTypes.Contains(filterType))
                            filterTypes.Add(filterType);

                    }
                    catch
                    { }

                }

                foreach (string row in savedSettings.windowList)
                {
                    try
                    {
                        int filterType = Convert.ToInt32(row.Split(",".ToCharArray())[indexDataFilterType]);

                        if (filterType >= 0 && !filterTypes.Contains(filterType))
                            filterTypes.Add(filterType);

                    }
                    catch
                    { }

                }


                backgroundThemeMenu.Text = LangClass.getTextFromDict("BackgroundTheme");

                // The "Default" suffix appears only when at least one row uses a specific filter.
                if (filterTypes.Any())
                {
                    backgroundThemeMenu.Text += " [" + LangClass.getTextFromDict("Default") + "]";
                }

                filterTypes.Sort();
                // The name list is initialised before filterNameList is indexed below.
                initFilterNameList();

                foreach (int fType in filterTypes)
                {
                    try
                    {
                        ToolStripMenuItem newItem = new ToolStripMenuItem();
                        newItem.Text = "   [" + filterShortInfo[fType] + "] " + filterNameList[fType];
                        // The Tag carries the filter type that editorMenu_DropDownItemClicked
                        // hands to FormSetBackground.
                        newItem.Tag = fType;
                        editorMenu.DropDownItems.Add(newItem);
                    }
                    catch
                    { }

                }
                
            }
            catch
            { }
        }

        /// <summary>
        /// Opens the matching dialog modally. The background theme entry passes -1 and the dynamic
        /// entries pass their filter type; separators do nothing.
        /// </summary>
        void editorMenu_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                if (e.ClickedItem is ToolStripSeparator)
                    return;

                closeRootMenu(e.ClickedItem);

                // Names are refreshed before any dialog opens.
                initFilterNameList();

                if (e.ClickedItem == simpleEditorMenu)
                {
                    FormSimpleEditor fse = new FormSimpleEditor();
                    fse.ShowDialog(this);
                }
                else if (e.ClickedItem == advancedEditorMenu)
                {
                    FormAdvancedEditor fae = new FormAdvancedEditor();
                    fae.ShowDialog(this);
                }
                else if (e.ClickedItem == backgroundThemeMenu)
                {
                    FormSetBackground fsb = new FormSetBackground(-1);
                    fsb.ShowDialog(this);
                }
                else if (e.ClickedItem.Tag != null)
                {
                    FormSetBackground fsb = new FormSetBackground((int)e.ClickedItem.Tag);
                    fsb.ShowDialog(this);
                }
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        /// <summary>
        /// Formats the custom filter at zero-based index number as five C#-style float rows, headed
        /// "// Custom n" with n = number + 1. Stored hundredths are divided by 100, so "-39"
        /// becomes "-0.39f" and "100" becomes " 1.00f". The stored string needs at least 25 values.
        /// </summary>
        string copyCustomFilter(int number)
        {
            StringBuilder sb = new StringBuilder();
            // A dedicated format with "." keeps the decimal separator the same whatever the
            // current culture.
            NumberFormatInfo n = new NumberFormatInfo();
            n.NumberDecimalSeparator = ".";

            string[] values = savedSettings.customFilters[number].Split(",".ToCharArray());

            sb.Append("// Custom ");
            sb.AppendLine((number + 1).ToString());

            for (int i = 0; i < 5; i++)
            {
                sb.Append("{ ");

                for (int j = 0; j < 5; j++)
                {
                    float value = Convert.ToSingle(values[i * 5 + j]) / 100f;
                    string valueText = value.ToString("n2", n);

                    // Non-negative values get a leading space so that they line up with the minus
                    // signs of negative ones.
                    if (0 <= value)
                        sb.Append(" ");

                    sb.Append(valueText);
                    sb.Append("f");

                    if (j != 4)
                        sb.Append(", ");
                }

                sb.Append(" }");

                // Rows are separated by commas with none after the last one, so the text fits
                // inside a C# array initializer.
                if (i != 4)
                    sb.Append(",");

                sb.Append(Environment.NewLine);
            }

            return sb.ToString();
        }

        /// <summary>
        /// Copies all four custom filters in one block, each followed by a blank line. This relies
        /// on four being stored, which filtersMenu_DropDownOpening checks.
        /// </summary>
        void copyCustomFilters()
        {
            StringBuilder sb = new StringBuilder();

            for (int customFilter = 0; customFilter < 4; customFilter++)
            {
                sb.Append(copyCustomFilter(customFilter));
                sb.Append(Environment.NewLine);
            }

            Clipboard.SetText(sb.ToString());
        }


        void dualMonitorMenu_DropDownOpening(object sender, EventArgs e)
        {
            try
            {
                extendedDualMonitorMenu.Checked = savedSettings.extended;
                // The two entries act as a pair: exactly one is checked, according to
                // savedSettings.extended.
                simpleDualMonitorMenu.Checked = !extendedDualMonitorMenu.Checked;
            }
            catch
            { }
        }

        void dualMonitorMenu_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                // Any entry other than the simple one turns extended mode on. The back form is
                // closed only after the new choice is saved.
                closeRootMenu(e.ClickedItem);

                if (e.ClickedItem == simpleDualMonitorMenu)
                {
                    savedSettings.extended = false;
                }
                else
                {
                    savedSettings.extended = true;
                }

                savedSettings.Save();
                closeBackFormIfExist();
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        /// <summary>
        /// Routes by item: copy-all first, then by "load" or "copy" in the item's Name. Testing
        /// copyAllMenu first handles it even if its Name contains "copy". For the other entries,
        /// the Tag is the zero-based custom filter index.
        /// </summary>
        void clipboardMenu_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                if (e.ClickedItem is ToolStripSeparator)
                    return;

                closeRootMenu(e.ClickedItem);

                if (e.ClickedItem == copyAllMenu)
                {
                    copyCustomFilters();
                }
                else if (e.ClickedItem.Name.Contains("load"))
                {
                    int customNumber = (int)e.ClickedItem.Tag;
                    loadCustomFilterFromClipboard(customNumber);
                } 
                else if (e.ClickedItem.Name.Contains("copy"))
                {
                    int customNumber = (int)e.ClickedItem.Tag;
                    Clipboard.SetText(copyCustomFilter(customNumber));
                }

            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        /// <summary>
        /// Marks in green the entry for the custom filter now active. For example, a
        /// winToolsFilterType of offset + 1 matches the entries tagged 1, which is Custom 2. It
        /// then enables the four load entries only when the clipboard holds text that looks like a
        /// filter.
        /// </summary>
        void clipboardMenu_DropDownOpened(object sender, EventArgs e)
        {
            try
            {
                int customOffset = (int)WinToolsFilterTypeEnum.CustomMenu;

                foreach (ToolStripItem it in clipboardMenu.DropDownItems)
                {
                    try
                    {
                        if (it.Tag == null)
                            continue;

                        if ((int)it.Tag == savedSettings.winToolsFilterType - customOffset)
                        {
                            it.BackgroundImage = ClassMyImages.menuBackImage(it, Color.Green);
                        }
                        else
                        {
                            it.BackgroundImage = null;
                        }
                    }
                    catch
                    { }
                }


                bool clipboardHasFilter = false;

                try
                {
                    // Reading the clipboard can fail if it cannot be accessed; the catch below
                    // then disables loading.
                    clipboardHasFilter = Clipboard.ContainsText();

                    if (clipboardHasFilter)
                    {
                        int parts = Clipboard.GetText().Split(",".ToCharArray()).Count();
                        // This is a coarse count check. All three accepted formats fit: a bare 5×5
                        // matrix has 20 commas (21 parts), the C# form has 24 (25 parts), and the
                        // integer list has 24 (25 parts).
                        clipboardHasFilter = 10 < parts && parts < 40;
                    }
                }
                catch
                {
                    clipboardHasFilter = false;
                }

                loadCustom1Menu.Enabled = clipboardHasFilter;
                loadCustom2Menu.Enabled = clipboardHasFilter;
                loadCustom3Menu.Enabled = clipboardHasFilter;
                loadCustom4Menu.Enabled = clipboardHasFilter;
            }
            catch
            { }
        }

        /// <summary>
        /// Parses the clipboard into 25 values in hundredths and stores them in slot number. Pieces
        /// that fail to parse are dropped silently, so the count check catches them. It returns
        /// false, showing the format help, when there is no text, the count is wrong or a value is
        /// out of range.
        /// </summary>
        bool loadCustomFilterFromClipboard(int number)
        {
            bool success = false;

            if (!Clipboard.ContainsText())
                return success;

            // Each "f" is removed, so "0.93f" becomes "0.93". Brackets and line breaks become
            // separators, and the empty pieces they leave are skipped below.
            string[] pieces = Clipboard.GetText().
                Replace("f", "").
                Replace("<", ",").
                Replace(">", ",").
                Replace("{", ",").
                Replace("}", ",").
                Replace(Environment.NewLine, ",").Split(",".ToCharArray());

            List<float> values = new List<float>();

            foreach (string v in pieces)
            {
                try
                {
                    if (String.IsNullOrWhiteSpace(v))
                        continue;

                    string s = v.Trim();

                    // Decimal values are turned into hundredths by removing the dot after fixing
                    // two decimals. For "-0.39": the sign is taken off, "0.39" loses its leading
                    // zero to ".39", regains it as "0.39", becomes "039", gets the sign back as
                    // "-039", and parses to -39. "0.00" trims to "." and ends as 0.
                    if (s.Contains("."))
                    {
                        bool negative = s.StartsWith("-");
                        s = s.Replace("-", "");
                        // Leading zeros are stripped and then one is put back, so the dot sits at
                        // index 1 for any value below one.
                        s = s.TrimStart("0".ToCharArray());

                        if (s.StartsWith("."))
                            s = "0" + s;

                        // Exactly two digits are kept after the dot, so "1." becomes "1.00" and
                        // "10.5" becomes "10.50", which the range check below refuses.
                        s = (s + "00").Substring(0, s.IndexOf('.') + 3);

                        s = s.Replace(".", "");

                        if (negative)
                            s = "-" + s;
                    }

                    // A piece without a dot is already in hundredths, so "109" from the integer
                    // format stays 109.
                    values.Add(Convert.ToSingle(s));
                }
                catch
                { }


            }


            bool error = false;

            // Hundredths from -200 to 200 match the documented range of -2.00 to +2.00.
            float minValue = -200f;
            float maxValue = 200f;

            foreach (float f in values)
            {
                if (f < minValue || f > maxValue)
                {
                    error = true;
                    break;
                }
            }

            // The help text lists the three accepted formats and their value ranges.
            if ((values.Count != 25) | error == true)
            {
                var clpbText = new StringBuilder();

                clpbText.AppendLine(LangClass.getTextFromDict("SupportedFormats"));
                clpbText.Append(Environment.NewLine);

                clpbText.AppendLine("1.");

                clpbText.AppendLine(@"{ -0.39, -0.34, -0.27,  0.00,  0.00 }
{ -0.76, -0.68, -0.53,  0.00,  0.00 }
{ -0.18, -0.16, -0.13,  0.00,  0.00 }
{  0.00,  0.00,  0.00,  1.00,  0.00 }
{  1.35,  1.20,  0.93,  0.00,  1.00 }");
                clpbText.Append(Environment.NewLine);
                clpbText.AppendLine("2.");
                clpbText.AppendLine(@"{ -0.18f, -0.34f, -0.27f,  0.00f,  0.00f },
{ -0.75f, -0.87f, -0.51f,  0.00f,  0.00f },
{ -0.18f, -0.15f, -0.01f,  0.00f,  0.00f },
{  0.00f,  0.00f,  0.00f,  1.00f,  0.00f },
{  1.13f,  1.10f,  0.93f,  0.00f,  1.00f }");
                clpbText.Append(Environment.NewLine);
                clpbText.AppendLine("3.");
                clpbText.AppendLine(@"109,-93,-93,0,0,-182,17,-184,0,0,-24,-25,176,0,0,0,0,0,100,0,100,100,100,0,100");
                clpbText.Append(Environment.NewLine);

                clpbText.AppendLine(LangClass.getTextFromDict("Values"));
                clpbText.Append(Environment.NewLine);

                clpbText.Append("1.  ");
                clpbText.AppendLine("-2.00 - +2.00");
                clpbText.Append("2.  ");
                clpbText.AppendLine("-2.00f - +2.00f    [C# float]");
                clpbText.Append("3.  ");
                clpbText.AppendLine("-200 - +200");

                // The snapshot is taken before the instruction lines are added, so answering Yes
                // copies only the examples and ranges.
                string copiedClpb = clpbText.ToString(); 

                clpbText.Append(Environment.NewLine);
                clpbText.Append(Environment.NewLine);
                clpbText.AppendLine(LangClass.getTextFromDict("CopyInfoClipboard"));

                FormMessage fm = new FormMessage(LangClass.getTextFromDict("FormattingError"), clpbText.ToString(),
                    true, null);
                fm.ShowDialog(this);

                if (fm.DialogResult == DialogResult.Yes)
                {
                    try
                    {
                        Clipboard.SetText(copiedClpb);
                    }
                    catch
                    { }
                }

                return success;
            }

            // The values are stored as comma-separated integers, the same form that
            // copyCustomFilter reads.
            StringBuilder final = new StringBuilder();

            foreach (float f in values)
            {
                if (final.Length != 0)
                    final.Append(",");

                final.Append(Math.Round(f));
            }

            // Slot number must already exist in customFilters. The new filter is saved before
            // loadCustomFilter applies it.
            savedSettings.customFilters[number] = final.ToString();
            savedSettings.Save();

            loadCustomFilter(number);
            success = true;
            return success;
        }

        /// <summary>
        /// Rebuilds the per-cell filter menu. The row's checkbox image is kept in checkBoxImage and
        /// replaced by an arrow, recoloured to ForeColor in the dark theme, to mark the row while
        /// the menu is open. The first entry is Default with Tag -1. Then each item of
        /// selectWinToolsMenu is copied under lettered groups: every separator starts the next
        /// letter, so two separators give groups A, B and C.
        /// </summary>
        void filterCtxMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                DataGridViewCell cell = (DataGridViewCell)filterCtxMenuStrip.Tag;

                checkBoxImage = dataGridView1.Rows[cell.RowIndex].Cells[indexRowCheckBox].Value;

                Image rightarrow = Resources.rightarrow;
                if (savedSettings.darkTheme)
                    rightarrow = ClassMyImages.ChangeToColor((Bitmap)rightarrow, this.ForeColor);

                dataGridView1.Rows[cell.RowIndex].Cells[indexRowCheckBox].Value = rightarrow;

                filterCtxMenuStrip.Items.Clear();

                defaultCtxMenuItem = new ToolStripMenuItem();
                defaultCtxMenuItem.Text = LangClass.getTextFromDict("Default");
                defaultCtxMenuItem.Image = ClassMyImages.getCross(Color.Black);
                // -1 marks the default filter; the Opened handler treats any negative cell value
                // this way.
                defaultCtxMenuItem.Tag = -1;
                filterCtxMenuStrip.Items.Add(defaultCtxMenuItem);

                char currentChar = 'A';

                addToolStripLabel(currentChar);

                int customOffset = (int)WinToolsFilterTypeEnum.CustomMenu;

                foreach (ToolStripItem it in selectWinToolsMenu.DropDownItems)
                {
                    try
                    {
                        if (it is ToolStripMenuItem)
                        {
                            ToolStripMenuItem newItem = new ToolStripMenuItem();
                            newItem.Text = it.Text;

                            int itTag = (int)it.Tag;

                            if (itTag >= customOffset)
                                newItem.Text = LangClass.getTextFromDict("CustomMenu") + " " + (itTag - customOffset + 1).ToString();

                            newItem.Tag = it.Tag;
                            // filterCtxMenuImages is indexed by filter Tag, so it needs an image
                            // for every tag in selectWinToolsMenu.
                            newItem.Image = filterCtxMenuImages[(int)it.Tag];
                            filterCtxMenuStrip.Items.Add(newItem);
                        }

                        if (it is ToolStripSeparator)
                        {
                            currentChar = (char)(currentChar + 1);
                            addToolStripLabel(currentChar);
                        }


                    }
                    catch
                    { }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Adds a separator followed by a bracketed group letter. The label has no Tag, so clicking
        /// it is ignored by the ItemClicked handler.
        /// </summary>
        void addToolStripLabel(char character)
        {
            filterCtxMenuStrip.Items.Add("-");
            ToolStripLabel newLabel = new ToolStripLabel("   [" + character.ToString() + "]");
            filterCtxMenuStrip.Items.Add(newLabel);
        }

        /// <summary>
        /// Marks the cell's current filter in red once the rebuilt items are shown. A negative cell
        /// Tag marks the Default entry; otherwise the first entry with the same Tag is marked, and
        /// labels and separators are skipped.
        /// </summary>
        void filterCtxMenuStrip_Opened(object sender, EventArgs e)
        {
            try
            {
                DataGridViewCell cell = (DataGridViewCell)filterCtxMenuStrip.Tag;

                int selectedFilterType = (int)cell.Tag;

                if(selectedFilterType < 0)
                {
                    defaultCtxMenuItem.BackgroundImage = ClassMyImages.menuBackImage(defaultCtxMenuItem, Color.Red);
                    return;
                }

                foreach (ToolStripItem it in filterCtxMenuStrip.Items)
                {
                    try
                    {
                        if (!(it is ToolStripMenuItem))
                            continue;

                        if (selectedFilterType == (int)it.Tag)
                        {
                            it.BackgroundImage = ClassMyImages.menuBackImage(it, Color.Red);
                            break;
                        }

                    }
                    catch
                    { }

                }
            }
            catch
            { }
        }

        /// <summary>
        /// Puts back the checkbox image that Opening replaced with the arrow.
        /// </summary>
        void filterCtxMenuStrip_Closing(object sender, ToolStripDropDownClosingEventArgs e)
        {
            try
            {
                DataGridViewCell cell = (DataGridViewCell)filterCtxMenuStrip.Tag;

                dataGridView1.Rows[cell.RowIndex].Cells[indexRowCheckBox].Value = checkBoxImage;
            }
            catch
            { }
        }

        /// <summary>
        /// The chosen Tag (-1 for Default) becomes the cell's filter. Images are then refreshed and
        /// the grid data saved.
        /// </summary>
        void filterCtxMenuStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                if (e.ClickedItem.Tag == null)
                    return;

                closeRootMenu(e.ClickedItem);

                DataGridViewCell cell = (DataGridViewCell)filterCtxMenuStrip.Tag;
                cell.Tag = (int)e.ClickedItem.Tag;
                updateAllImages();
                saveData();
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        void resetSettingsFiltersMenu_Click(object sender, EventArgs e)
        {
            try
            {
                // Settings are reset, and exitCtxMenuClicked is set before Close is called.
                savedSettings.Reset();
                exitCtxMenuClicked = true;
                Close();
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        void panelCtxMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                // The texts are localized each time the menu opens, and exactly one close-mode
                // entry is checked to match closeBackFormInt.
                closeNowCtxMenu.Text = LangClass.getTextFromDict("CloseNow");
                noneCtxMenu.Text = LangClass.getTextFromDict("None");
                clickToCloseCtxMenu.Text = LangClass.getTextFromDict("ClickClose");
                doubleClickToCloseCtxMenu.Text = LangClass.getTextFromDict("DoubleClickClose");

                noneCtxMenu.Checked = savedSettings.closeBackFormInt == (int)closeBackFormEnum.None;
                clickToCloseCtxMenu.Checked = savedSettings.closeBackFormInt == (int)closeBackFormEnum.Click;
                doubleClickToCloseCtxMenu.Checked = savedSettings.closeBackFormInt == (int)closeBackFormEnum.DoubleClick;
            }
            catch
            { }
        }

        void panelCtxMenuStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                // "Close now" acts at once and changes no setting.
                if(e.ClickedItem == closeNowCtxMenu)
                {
                    closeBackFormIfExist();
                    return;
                }

                // Only entries tagged with a closeBackFormEnum value change the stored close mode.
                if (e.ClickedItem.Tag != null && e.ClickedItem.Tag is closeBackFormEnum)
                {
                    savedSettings.closeBackFormInt = (int)e.ClickedItem.Tag;
                    savedSettings.Save();
                }
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }

        }

        /// <summary>
        /// Designer components are disposed only on an explicit Dispose, not from finalization, and
        /// the base form is always disposed afterwards.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
