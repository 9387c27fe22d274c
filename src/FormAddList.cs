/*
 * Shows a dialog that lists things the user may add to a saved list. Depending on the list type,
 * these are the names of running, responding processes that have a main window, or the titles of
 * visible top-level windows. Names already in the matching saved settings list are left out. Load
 * applies font and theme, then builds the images, columns and sorted rows. Each row's tick lives
 * in its checkbox cell's Tag (non-null means ticked); showAllCheckboxes turns those tags into
 * images and refreshes the title counter. OK stores the ticked names in the form's Tag as a
 * List<string>.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using easyinvert.Properties;

namespace easyinvert
{
    public partial class FormAddList : Form
    {
        /// <summary>
        /// Shared settings instance: softwareList or windowList supplies the names to exclude, and
        /// darkTheme picks the search box colours.
        /// </summary>
        private static Settings savedSettings = Settings.Default;

        /// <summary>
        /// These indexes must match the order in which initDataGridView1 adds the columns and
        /// buildRow adds the cells (checkbox 0, system 1, name 2, icon 3, remark 4), which is also
        /// the order of ColumnEnum.
        /// </summary>
        int indexSystem = 1;
        int indexName = 2;
        int indexRemark = 4;
        int indexCheckbox = 0;

        /// <summary>
        /// Chooses the name source: process names for Software, window titles otherwise, in
        /// getNameList, buildRow and getExistingNameList.
        /// </summary>
        ListTypeEnum listType;

        enum ColumnEnum
        {
            Checkbox,
            System,
            Name,
            Icon,
            Remark
        }

        /// <summary>
        /// Created once by buildImages from the form colours that setTheme has already applied, so
        /// a theme change after load does not recolour them.
        /// </summary>
        Image checkboxFalseImage;
        Image checkboxTrueImage;
        Image systemCellFalseImage;
        Image systemCellTrueImage;

        enum CheckEnum
        {
            All,
            None,
            Invert
        }

        /// <summary>
        /// While false, tbSearch_TextChanged returns at once; it becomes true in Shown and is
        /// briefly cleared whenever code empties the search box, so that clearing does not untick
        /// rows.
        /// </summary>
        bool initOk = false;
        /// <summary>
        /// Starts false, so the system column and system rows are hidden when the grid is first
        /// built.
        /// </summary>
        bool showHiddenItems;
        /// <summary>
        /// Both are lowercased, because buildRow compares them as prefixes of lowercased executable
        /// paths.
        /// </summary>
        string windir = "";
        string windowsAppsDir = "";

        /// <summary>
        /// Never added to Controls; it only serves as the form's CancelButton, and its Click
        /// handler cancels the dialog.
        /// </summary>
        Button btnCancel = new Button();

        /// <summary>
        /// Maps window handle to title; filled by GetOpenWindows only in window mode, and read by
        /// buildRow to find a handle again from a title.
        /// </summary>
        IDictionary<IntPtr, string> headerTextDict;

        public FormAddList(ListTypeEnum listType)
        {
            this.listType = listType;
            InitializeComponent();
            // Mono lays a ToolStripTextBox out 1 pixel wide: the designed width is kept.
            tbSearch.TextBox.MinimumSize = new Size(100, 0);
        }

        /// <summary>
        /// Callback signature for EnumWindows; returning true asks for the next window.
        /// </summary>
        private delegate bool EnumWindowsProc(IntPtr hWnd, int lParam);

        [DllImport("USER32.DLL")]
        private static extern bool EnumWindows(EnumWindowsProc enumFunc, int lParam);

        [DllImport("USER32.DLL")]
        private static extern int GetWindowText(IntPtr hWnd, StringBuilder lpString, int nMaxCount);

        [DllImport("USER32.DLL")]
        private static extern int GetWindowTextLength(IntPtr hWnd);

        [DllImport("USER32.DLL")]
        private static extern bool IsWindowVisible(IntPtr hWnd);

        [DllImport("USER32.DLL")]
        private static extern IntPtr GetShellWindow();
        
        /// <summary>
        /// Writes the id of the process owning the window; buildRow leaves pid at 0 when nothing is
        /// found and treats 0 as no process.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)] 
        static extern uint GetWindowThreadProcessId(IntPtr hWnd, out uint processId);

        /// <summary>
        /// Order matters: setTheme sets the colours that generalInit's buildImages reads. Any
        /// exception is reported, and the form still opens.
        /// </summary>
        private void FormAddList_Load(object sender, EventArgs e)
        {
            try
            {
                fontSettings();
                setTheme();
                generalInit();
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        private void FormAddList_Shown(object sender, EventArgs e)
        {
            initOk = true;
        }

        /// <summary>
        /// Shades the search box relative to the form background: 30 grey levels lighter on the
        /// dark theme, 10 darker on the light one.
        /// </summary>
        private void setTheme()
        {
            Theme.setForm(this);
            Theme.setMenuTheme(menuStrip1);

            if (savedSettings.darkTheme)
            {
                tbSearch.BackColor = Theme.addGreyLevel(this.BackColor, 30);
                tbSearch.ForeColor = Color.White;
            }
            else
            {
                tbSearch.BackColor = Theme.addGreyLevel(this.BackColor, -10);
                tbSearch.ForeColor = Color.Black;
            }

            setDataGridViewTheme();
        }

        private void fontSettings()
        {
            Theme.setFontSize(this);
        }

        private void generalInit()
        {
            Text = Application.ProductName;
            Icon = Properties.Resources.iconmulti;

            CancelButton = btnCancel;

            // Locks the minimum size to the size at load, so the window can grow but not shrink
            // below it.
            MinimumSize = Size; //it will disable from smaller
            MaximizeBox = false;
            MinimizeBox = false;

            btnCancel.Click += BtnCancel_Click;

            okMenu.Image = ClassMyImages.getPlus(Color.Green);
            cancelMenu.Image = ClassMyImages.getCross(Color.Red);

            // The CheckEnum in each Tag lets one handler serve all three menus.
            allMenu.Tag = CheckEnum.All;
            noneMenu.Tag = CheckEnum.None;
            invertMenu.Tag = CheckEnum.Invert;

            allMenu.Click += CheckMenus_Click;
            noneMenu.Click += CheckMenus_Click;
            invertMenu.Click += CheckMenus_Click;

            windir = Environment.GetFolderPath(Environment.SpecialFolder.Windows).ToLower();
            // Program Files path of the 64-bit view; WindowsApps under it holds packaged apps,
            // which are treated as system items.
            string programFilesDir = Environment.ExpandEnvironmentVariables("%ProgramW6432%");
            windowsAppsDir = System.IO.Path.Combine(programFilesDir, "WindowsApps").ToLower();

            // Order matters: rows use the images, and their cells must line up with the columns
            // added before them; itemCounter then writes the title.
            langInit();
            buildImages();
            initDataGridView1();
            dataGridViewBuild();
            itemCounter();
        }

        private void langInit()
        {
            allMenu.Text = LangClass.getTextFromDict("All");
            noneMenu.Text = LangClass.getTextFromDict("None");
            invertMenu.Text = LangClass.getTextFromDict("Invert");
            okMenu.Text = LangClass.getTextFromDict("OK");
            cancelMenu.Text = LangClass.getTextFromDict("Cancel");
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Bulk tick operation; the search box is emptied first, with initOk off, so its handler
        /// does not rewrite the new ticks.
        /// </summary>
        private void CheckMenus_Click(object sender, EventArgs e)
        {
            try
            {
                ToolStripItem tsi = (ToolStripItem)sender;
                // Items without a CheckEnum tag are ignored; a non-CheckEnum tag would throw on
                // the cast below and be reported.
                if (tsi.Tag == null) { return; }

                //to disable filter
                initOk = false;
                tbSearch.Text = "";
                initOk = true;

                CheckEnum type = (CheckEnum)tsi.Tag;

                foreach (DataGridViewRow row in dataGridView1.Rows)
                {
                    try
                    {
                        DataGridViewCell cell = row.Cells[indexCheckbox];

                        //if hiddenitem, skip
                        if (!cell.Visible) { continue; }
                        switch (type)
                        {
                            case CheckEnum.All:
                                cell.Tag = "ticked";
                                break;
                            case CheckEnum.None:
                                cell.Tag = null;
                                break;
                            case CheckEnum.Invert:
                                if (cell.Tag == null)
                                {
                                    cell.Tag = "ticked";
                                }
                                else
                                {
                                    cell.Tag = null;
                                }
                                break;
                        }
                    }
                    catch
                    {
                    }

                }

                // Repaints checkbox images and updates the counter after the tags change.
                showAllCheckboxes();
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        private void buildImages()
        {
            checkboxFalseImage = ClassMyImages.getCheckbox(this.ForeColor, false);
            checkboxTrueImage = ClassMyImages.getCheckbox(this.ForeColor, true);
            systemCellFalseImage = ClassMyImages.getFullSquare(this.BackColor);
            systemCellTrueImage = ClassMyImages.getCircle(Color.DarkOrange);
        }

        /// <summary>
        /// Rebuilds every row from scratch; a name whose buildRow throws is dropped without a row.
        /// List.Sort uses the default culture-aware comparer, so the order is alphabetical.
        /// </summary>
        private void dataGridViewBuild()
        {
            List<string> nameList = getNameList();

            //name order
            nameList.Sort();

            dataGridView1.Rows.Clear();

            foreach (string name in nameList)
            {
                try
                {
                    DataGridViewRow row = buildRow(name);
                    if (row != null)
                    {
                        dataGridView1.Rows.Add(row);
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Builds one row with a placeholder icon and "---" remark, then fills both from the owning
        /// process when one is found. Throwing drops the row: this happens when the executable has
        /// no file description, or when the path or icon cannot be read.
        /// </summary>
        DataGridViewRow buildRow(string name)
        {

            DataGridViewRow row = new DataGridViewRow();

            DataGridViewImageCell imageCellCheckbox = new DataGridViewImageCell();
            imageCellCheckbox.Value = checkboxFalseImage;
            row.Cells.Add(imageCellCheckbox);

            DataGridViewImageCell imageCellSystem = new DataGridViewImageCell();
            imageCellSystem.Value = systemCellFalseImage;
            row.Cells.Add(imageCellSystem);

            DataGridViewTextBoxCell nameCell = new DataGridViewTextBoxCell();
            nameCell.Value = name;
            row.Cells.Add(nameCell);

            DataGridViewImageCell iconCell = new DataGridViewImageCell();
            iconCell.Value = Form1.processMissingImage;
            row.Cells.Add(iconCell);

            DataGridViewTextBoxCell textBoxCell = new DataGridViewTextBoxCell();
            textBoxCell.Value = "---";
            row.Cells.Add(textBoxCell);

            //getting info from process
            Process proc = null;
            try
            {
                if (listType == ListTypeEnum.Software)
                {
                    // With several processes of the same name, the first returned is used for the
                    // icon and description.
                    var processes = Process.GetProcessesByName(name);
                    if (processes.Count() > 0) {
                        proc = processes.First();
                    }
                }
                else
                {
                    // For an unknown title, FirstOrDefault returns a pair with a zero handle; with
                    // duplicate titles, the first matching handle is used.
                    IntPtr windowHandle = headerTextDict.FirstOrDefault(x => x.Value == name).Key;
                    uint pid = 0;

                    GetWindowThreadProcessId(windowHandle, out pid);

                    if (pid != 0)
                    {
                        proc = Process.GetProcessById((int)pid);
                    }
                }
            } catch {
                proc = null;
            }

            if (proc != null)
            {
                // Lowercased so the prefix tests below ignore case; the icon is scaled to 18x18 to
                // fit the 30-pixel column.
                string sPath = Form1.getPath(proc).ToLower();

                using (Icon icon = Icon.ExtractAssociatedIcon(sPath))
                using (Bitmap fullSize = icon.ToBitmap())
                    iconCell.Value = new Bitmap(fullSize, 18, 18);

                FileVersionInfo versionInfo = FileVersionInfo.GetVersionInfo(sPath);
                if(string.IsNullOrWhiteSpace(versionInfo.FileDescription)){
                    throw new Exception("Ignore");
                }
                textBoxCell.Value = versionInfo.FileDescription;

                // Executables under the Windows folder or WindowsApps, and this program itself,
                // are marked as system. The Tag on the system cell is what showHideSystem and
                // itemCounter test for.
                if (sPath.StartsWith(windir) || sPath.StartsWith(windowsAppsDir) || sPath == Application.ExecutablePath.ToLower())
                {
                    imageCellSystem.Value = systemCellTrueImage;
                    imageCellSystem.Tag = "system";

                    row.Visible = showHiddenItems;
                }

            }

            return row;
        }

        //init dataGridView1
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
            dataGridView1.ScrollBars = ScrollBars.Vertical;
            dataGridView1.BorderStyle = BorderStyle.None;
            try
            {
                // DoubleBuffered is not public on DataGridView, so it is set through reflection to
                // cut flicker; if that fails, the grid still works.
                typeof(DataGridView).InvokeMember("DoubleBuffered", BindingFlags.SetProperty | BindingFlags.Instance | BindingFlags.NonPublic, null, dataGridView1, new object[] { true });
            }
            catch
            { }

            int iconColumnWidth = 30;

            DataGridViewImageColumn checkboxImageColumn = new DataGridViewImageColumn();
            checkboxImageColumn.Width = iconColumnWidth;
            dataGridView1.Columns.Add(checkboxImageColumn);

            DataGridViewImageColumn systemColumn = new DataGridViewImageColumn();
            systemColumn.Width = iconColumnWidth;
            // The system column follows showHiddenItems, just as the system rows do.
            systemColumn.Visible = showHiddenItems;
            dataGridView1.Columns.Add(systemColumn);

            DataGridViewTextBoxColumn nameColumn = new DataGridViewTextBoxColumn();
            // Both text columns use Fill, so they share the width left by the three 30-pixel image
            // columns.
            nameColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            nameColumn.Resizable = DataGridViewTriState.True;
            nameColumn.MinimumWidth = 180;
            nameColumn.ReadOnly = true;
            nameColumn.DividerWidth = 2;
            nameColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridView1.Columns.Add(nameColumn);

            DataGridViewImageColumn iconColumn = new DataGridViewImageColumn();
            iconColumn.Width = iconColumnWidth;
            dataGridView1.Columns.Add(iconColumn);

            DataGridViewTextBoxColumn remarkColumn = new DataGridViewTextBoxColumn();
            remarkColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            remarkColumn.Resizable = DataGridViewTriState.True;
            remarkColumn.MinimumWidth = 100;
            remarkColumn.ReadOnly = true;
            remarkColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridView1.Columns.Add(remarkColumn);


        }

        private void setDataGridViewTheme()
        {
            dataGridView1.DefaultCellStyle.BackColor = this.BackColor;
            dataGridView1.DefaultCellStyle.ForeColor = this.ForeColor;
            dataGridView1.BackgroundColor = this.BackColor;
            dataGridView1.ForeColor = this.ForeColor;

            // Selection colours equal the normal colours, so a selected row looks the same; the
            // tick image alone shows the choice.
            dataGridView1.DefaultCellStyle.SelectionBackColor = this.BackColor;
            dataGridView1.DefaultCellStyle.SelectionForeColor = this.ForeColor;
        }

        /// <summary>
        /// Returns candidate names without duplicates, minus names already saved (case-sensitive
        /// Contains). A process that throws while being read, for example on access, is skipped
        /// without failing the list.
        /// </summary>
        private List<string> getNameList()
        {
            List<string> existingNameList = getExistingNameList();

            List<string> processNameList = new List<string>();

            if (listType == ListTypeEnum.Software)
            {
                //getting process details
                try
                {
                    Process[] processList = Process.GetProcesses();

                    foreach (Process proc in processList)
                    {
                        try
                        {
                            //not active
                            if (proc.MainWindowHandle == IntPtr.Zero) { continue; }

                            //not responding
                            if (!proc.Responding) { continue; }
                        
                            string name = proc.ProcessName;

                            //if already in the list, skip
                            if (existingNameList.Contains(name)) { continue; }
                            if (!processNameList.Contains(name))
                            {
                                processNameList.Add(name);
                            }
                        }
                        catch { }
                    }
                }
                catch { }

            }
            else
            {
                try
                {
                    // Window mode also keeps the handle map here, so buildRow can later find each
                    // title's process.
                    headerTextDict = GetOpenWindows();

                    foreach (KeyValuePair<IntPtr, string> header in headerTextDict)
                    {
                        try
                        {
                            //if already in the list, skip
                            if (existingNameList.Contains(header.Value)) { continue; }
                            if (!processNameList.Contains(header.Value))
                            {
                                processNameList.Add(header.Value);
                            }
                        }
                        catch { }
                    }
                } catch { }
            }

            return processNameList;
        }

        /// <summary>
        /// Each saved entry is a comma-separated record; the field at Form1.indexDataName is taken
        /// as the name. An entry too short for that index throws and is skipped.
        /// </summary>
        private List<string> getExistingNameList()
        {
            List<string> existingNameList = new List<string>();

            StringCollection list = savedSettings.softwareList;
            if (listType == ListTypeEnum.Window)
            {
                list = savedSettings.windowList;
            }

            foreach (string item in list)
            {
                try
                {
                    string[] split = item.Split(',');
                    existingNameList.Add(split[Form1.indexDataName]);
                }
                catch { }
            }

            return existingNameList;
        }

        /// <summary>
        /// Enumerates top-level windows and keeps the visible, titled ones except the desktop shell
        /// window, keyed by handle. Two windows with the same title become two entries; getNameList
        /// later merges them.
        /// </summary>
        public static IDictionary<IntPtr, string> GetOpenWindows()
        {
            IntPtr shellWindow = GetShellWindow();
            Dictionary<IntPtr, string> windows = new Dictionary<IntPtr, string>();

            EnumWindows(delegate (IntPtr hWnd, int lParam)
            {
                if (hWnd == shellWindow) return true;
                if (!IsWindowVisible(hWnd)) return true;

                int length = GetWindowTextLength(hWnd);
                if (length == 0) return true;

                // The buffer holds length characters, and nMaxCount is length + 1 to leave room
                // for the terminating null, so a 7-character title comes back whole.
                StringBuilder builder = new StringBuilder(length);
                GetWindowText(hWnd, builder, length + 1);

                windows[hWnd] = builder.ToString();
                return true;

            }, 0);

            return windows;
        }

        /// <summary>
        /// A left click in the checkbox column toggles that row's tag; clicks elsewhere, and errors
        /// such as a header row index, do nothing.
        /// </summary>
        private void dataGridView1_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            //left click only
            try
            {
                if (e.Button != MouseButtons.Left) { return; }

                //checkbox column only
                if (e.ColumnIndex != indexCheckbox) { return; }

                DataGridViewCell clickedCell = dataGridView1.Rows[e.RowIndex].Cells[indexCheckbox];

                if (clickedCell.Tag == null)
                {
                    clickedCell.Tag = "ticked";
                }
                else
                {
                    clickedCell.Tag = null;
                }

                showAllCheckboxes();
            }
            catch
            { }
        }

        /// <summary>
        /// The search box works as a selector, not a filter. Each shown row is ticked exactly when
        /// its name or remark contains the text, ignoring case, and an empty box unticks all of
        /// them. For example, "note" ticks a row named "notepad" and unticks the rest.
        /// </summary>
        private void tbSearch_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (!initOk) { return; }

                foreach (DataGridViewRow row in dataGridView1.Rows)
                {
                    try
                    {
                        DataGridViewCell cell = row.Cells[indexCheckbox];

                        //if hiddenitem, skip
                        if (!cell.Visible) { continue; }

                        // If a cell value is null, ToString throws, and the catch below leaves
                        // that row unchanged.
                        bool containing = row.Cells[indexName].Value.ToString().ToLower().Contains(tbSearch.Text.ToLower()) || row.Cells[indexRemark].Value.ToString().ToLower().Contains(tbSearch.Text.ToLower());

                        if (string.IsNullOrEmpty(tbSearch.Text))
                        {
                            cell.Tag = null;
                        }
                        else if (containing)
                        {
                            cell.Tag = "ticked";
                        }
                        else
                        {
                            cell.Tag = null;
                        }
                    }
                    catch
                    {
                    }

                }

                showAllCheckboxes();

            }
            catch
            {

            }
        }

        /// <summary>
        /// Empties the search box without applying it, then flips system visibility.
        /// </summary>
        private void hiddenItemsMenu_Click(object sender, EventArgs e)
        {
            try
            {
                //to disable filter
                initOk = false;
                tbSearch.Text = "";
                initOk = true;

                showHiddenItems = !showHiddenItems;
                showHideSystem();
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        /// <summary>
        /// Shows or hides the system column and every row whose system cell carries a tag. Those
        /// rows are unticked either way, so a newly hidden row drops its tick and a newly shown one
        /// starts unticked.
        /// </summary>
        private void showHideSystem()
        {
            dataGridView1.Columns[indexSystem].Visible = showHiddenItems;

            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                try
                {
                    if (row.Cells[indexSystem].Tag != null)
                    {
                        row.Visible = showHiddenItems;
                        row.Cells[indexCheckbox].Tag = null;
                    }
                }
                catch { }
            }

            showAllCheckboxes();
        }

        private void showAllCheckboxes()
        {
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                try
                {
                    DataGridViewCell cell = row.Cells[indexCheckbox];
                    if (cell.Tag == null)
                    {
                        cell.Value = checkboxFalseImage;
                    }
                    else
                    {
                        cell.Value = checkboxTrueImage;
                    }
                }
                catch { }
            }
            itemCounter();
        }

        /// <summary>
        /// The title shows shown rows over ticked rows. For example, with 12 rows, 3 of them system
        /// and hidden, and 2 ticked, it reads "[9/2]". checkedCount includes hidden rows.
        /// </summary>
        private void itemCounter()
        {
            int systemCount = 0;
            int checkedCount = 0;
            int allItems = dataGridView1.Rows.Count;

            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                try
                {
                    if (row.Cells[indexCheckbox].Tag != null) { checkedCount++; }
                    if (row.Cells[indexSystem].Tag != null) { systemCount++; }
                }
                catch { }
            }


            hiddenItemsMenu.Text = LangClass.getTextFromDict("HiddenItems") + " [" + systemCount + "]";
            // The hidden items menu shows how many system rows there are, and is disabled when
            // there are none.
            hiddenItemsMenu.Enabled = systemCount > 0;

            if (!showHiddenItems)
            {
                allItems -= systemCount;
            }

            Text = Application.ProductName + " - [" + allItems + "/" + checkedCount + "]";
        }

        /// <summary>
        /// Collects the names of all ticked rows in grid order into the form's Tag, then closes
        /// with OK. Only the names leave the dialog, not the remarks or icons.
        /// </summary>
        private void okMenu_Click(object sender, EventArgs e)
        {
            try
            {
                List<string> checkedNameList = new List<string>();

                foreach (DataGridViewRow row in dataGridView1.Rows)
                {
                    try
                    {
                        if (row.Cells[indexCheckbox].Tag != null)
                        {
                            checkedNameList.Add(row.Cells[indexName].Value.ToString());
                        }
                    }
                    catch
                    {

                    }
                }

                Tag = checkedNameList;
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        private void cancelMenu_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
