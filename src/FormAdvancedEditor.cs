/*
 * Lets the user edit a 5x5 color matrix through a grid of NumericUpDown cells and previews the
 * result by drawing a test image through a GDI+ ColorMatrix next to the untouched original. Load
 * builds the grid, menus and buttons. Shown enables editing and selects a filter, whose values
 * loadFilter copies into each cell and also into the cell's Tag as its base value. Each cell's
 * Panel holds a bool selection flag in its Tag, and the select menus, the Selected menu and the
 * Increase/Decrease buttons act on the flagged cells. The initOk flag stops redraws during bulk
 * changes, and the Save menu hands the current matrix to Form1 as a custom filter slot.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;

namespace easyinvert
{
    public partial class FormAdvancedEditor : Form
    {
        /// <summary>
        /// Shared application settings: lastTestImage, winToolsFilterType and darkTheme are read
        /// here, and lastTestImage is written back when the user picks another test image.
        /// </summary>
        private static Properties.Settings savedSettings = Properties.Settings.Default;
        /// <summary>
        /// Grid dimensions used by every loop over UpDownsArray, PanelArray and colorArray; they
        /// must match the 5x5 transform of each loaded filter and the 5x5 colorArray, or the
        /// indexing throws.
        /// </summary>
        private int matrixRowCount = 5;
        private int matrixColumnCount = 5;
        /// <summary>
        /// Range given to every up-down as Minimum and Maximum; enableMultiIncrease compares
        /// against the same limits so Increase and Decrease never step a selected cell past them.
        /// </summary>
        private float minValueFloat = -2f;
        private float maxValueFloat = 2f;
        private List<ToolStripMenuItem> imageMenuList = new List<ToolStripMenuItem>();
        /// <summary>
        /// Receives the designer height of the controller row (300) in generalInit, so
        /// showHideMenu_Click can restore that height after collapsing the row to 0.
        /// </summary>
        private float rowControllersHeight = 100f;

        /// <summary>
        /// Loaded by loadSelectedFilter whenever no combo item is selected.
        /// </summary>
        private Form1.MAGCOLOREFFECT identity = new Form1.MAGCOLOREFFECT { transform = new float[,] {
        { 1, 0, 0, 0, 0 },
        { 0, 1, 0, 0, 0 },
        { 0, 0, 1, 0, 0 },
        { 0, 0, 0, 1, 0 },
        { 0, 0, 0, 0, 1 } }
        };

        /// <summary>
        /// Jagged copy of the current cell values, handed to the ColorMatrix constructor in
        /// refreshImage and read by saveMenu_DropDownItemClicked; refreshImage and loadFilter keep
        /// it in step with the up-downs.
        /// </summary>
        private float[][] colorArray = new float[][] {
        new float[] { +1,  0,  0,  0,  0 },
        new float[] {  0, +1,  0,  0,  0 },
        new float[] {  0,  0, +1,  0,  0 },
        new float[] {  0,  0,  0, +1,  0 },
        new float[] {  0,  0,  0,  0, +1 } };

        /// <summary>
        /// Indexed by the image menus' Tag values 0 to 3 and by the saved lastTestImage.
        /// </summary>
        private Image[] testImages = new Image[]
        {
            Properties.Resources.testimage1,
            Properties.Resources.testimage2,
            Properties.Resources.testimage3,
            Properties.Resources.testimage4,
        };

        /// <summary>
        /// Cell backgrounds for values below (red) or above (green) the cell's base value; setTheme
        /// swaps both for light tints when the dark theme is off.
        /// </summary>
        private Color greenColor = Color.FromArgb(0, 80, 0);
        private Color redColor = Color.FromArgb(80, 0, 0);
        /// <summary>
        /// Up-down for matrix cell [row, col]; its Tag holds the decimal base value set by
        /// loadFilter or after saving, which the coloring and both Restore commands compare with.
        /// </summary>
        private NumericUpDown[,] UpDownsArray;
        /// <summary>
        /// Parent panel of each up-down: its Tag is the bool selection flag and Controls[0] is the
        /// up-down, which the handlers below rely on when they cast.
        /// </summary>
        private Panel[,] PanelArray;
        public const string n2Format = "n2"; // number format two decimals
        /// <summary>
        /// While false, refreshImage, UpDown_ValueChanged and RadioButton_CheckedChanged return at
        /// once; bulk updates clear it so each Value change does not redraw the preview, then set
        /// it and redraw once.
        /// </summary>
        private bool initOk = false;
        /// <summary>
        /// Step used by Increase and Decrease and copied into every up-down's Increment when
        /// another radio button is checked.
        /// </summary>
        private decimal upDownIncrement = 0.1m;
        private static readonly decimal upDownDefaultIncrement = 0.1m;
        List<RadioButton> radioButtonList = new List<RadioButton>();
        /// <summary>
        /// Assigned as the form's CancelButton in generalInit; its Click handler closes the form.
        /// </summary>
        Button btnCancel = new Button();

        //======================================================================================

        public FormAdvancedEditor()
        {
            // The designer wires Load and Shown here; Load builds the grid, and Shown loads the
            // first filter into it.
            InitializeComponent();
        }

        //======================================================================================

        private void FormAdvancedEditor_Load(object sender, EventArgs e)
        {
            // Any setup failure is reported through FormMessage, and the form still opens.
            try
            {
                // init general
                generalInit();

                // font and theme
                fontSettings();
                setTheme();
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        //======================================================================================

        private void FormAdvancedEditor_Shown(object sender, EventArgs e)
        {
            // Set first so the radio button change and the filter load that follow are not ignored
            // by the initOk checks.
            initOk = true;

            // filter list
            try
            {
                rb10.Select();
                // Setting the index raises SelectedIndexChanged, which loads that filter. If the
                // saved index is out of range, the throw is caught and the identity is loaded
                // instead, so every up-down gets its base value.
                toolStripComboBox1.SelectedIndex = savedSettings.winToolsFilterType;
            }
            catch { loadSelectedFilter(); }
        }

        //======================================================================================

        private void generalInit()
        {
            // form
            this.Text = Application.ProductName;
            // Fixed opening size that is also the minimum, with the minimize and maximize boxes
            // removed.
            this.Icon = Properties.Resources.iconmulti;
            this.CancelButton = btnCancel;
            this.Size = new Size(1000, 650);
            this.MinimumSize = this.Size;
            this.MinimizeBox = false;
            this.MaximizeBox = false;

            // menu items alignment to right
            helpMenu.Alignment = ToolStripItemAlignment.Right;
            // Help shows only its icon, which setTheme picks for the current theme.
            helpMenu.DisplayStyle = ToolStripItemDisplayStyle.Image;

            // cancel button
            btnCancel.Click += new EventHandler(BtnCancel_Click);

            // set tags
            setTags();

            // init language
            langInit();

            // table controllers
            this.rowControllersHeight = 
                tableLayoutPanel1.RowStyles[1].Height;

            // build controllers
            buildControllers();

            // init filter list
            foreach (var item in Form1.filterNameList)
            {
                toolStripComboBox1.Items.Add(item);
            }

            // init test image
            try
            {
                // An out-of-range saved index makes the array access throw, and the catch falls
                // back to the fourth test image.
                pbOriginal.BackgroundImage = testImages[savedSettings.lastTestImage];
            }
            catch
            {
                pbOriginal.BackgroundImage = Properties.Resources.testimage4; // default image
            }

            // init image parameters
            panelOriginal.Padding = new Padding(10);
            // Both previews share padding, zoom layout and border, so original and modified images
            // are shown at the same scale side by side.
            panelModified.Padding = panelOriginal.Padding;

            pbOriginal.BackgroundImageLayout = ImageLayout.Zoom;
            pbModified.BackgroundImageLayout = pbOriginal.BackgroundImageLayout;
            pbOriginal.BorderStyle = BorderStyle.None;
            pbModified.BorderStyle = pbOriginal.BorderStyle;

            // image menus
            imageMenuList.Add(image1Menu);
            imageMenuList.Add(image2Menu);
            imageMenuList.Add(image3Menu);
            imageMenuList.Add(image4Menu);

            for (int i = 0; i < imageMenuList.Count; i++)
            {
                // The Tag is the index into testImages that imageMenu_Click reads.
                imageMenuList[i].Tag = i;
                imageMenuList[i].Click += new EventHandler(imageMenu_Click);
            }

            // small buttons
            btnIncrease.FlatStyle = FlatStyle.Flat;
            // Both buttons get the same flat style, size and location, each inside its own table
            // panel, with icons instead of text.
            btnDecrease.FlatStyle = btnIncrease.FlatStyle;

            btnIncrease.Image = Properties.Resources.increase;
            btnDecrease.Image = Properties.Resources.decrease;
            btnIncrease.Text = "";
            btnDecrease.Text = "";
            btnIncrease.Size = new Size(28, 36);
            btnDecrease.Size = btnIncrease.Size;
            btnIncrease.Margin = new Padding(0);
            btnDecrease.Margin = btnIncrease.Margin;
            btnIncrease.Location = new Point(70, 8);
            btnDecrease.Location = btnIncrease.Location;

            // One handler serves both buttons and tells them apart by the IncreaseEnum value in
            // their Tag.
            btnIncrease.Click += new EventHandler(IncreaseDecrease_Click);
            btnDecrease.Click += new EventHandler(IncreaseDecrease_Click);

            // radio buttons
            radioButtonList.Add(rb1);
            radioButtonList.Add(rb2);
            radioButtonList.Add(rb5);
            radioButtonList.Add(rb10);

            // Radio buttons are stacked 32 pixels apart in list order: with btnIncrease at x 70
            // they sit at x 75 and at y 25, 57, 89 and 121 for rb1, rb2, rb5 and rb10.
            int x = btnIncrease.Location.X + 5;
            int y = 25;
            int delta = 32;

            for (int i = 0; i < radioButtonList.Count; i++)
            {
                // All four share one handler, which reads the decimal step from whichever button
                // is checked.
                radioButtonList[i].CheckedChanged += 
                    new EventHandler(RadioButton_CheckedChanged);
                radioButtonList[i].Location = new Point(x, y + i*delta);
            }
        }

        //======================================================================================

        private void langInit()
        {
            // Labels are looked up in the LangClass dictionary by key; "Restore" serves both the
            // top menu and the Selected submenu.
            identityMenu.Text   = LangClass.getTextFromDict("Identity");
            restoreMenu.Text    = LangClass.getTextFromDict("Restore");
            showHideMenu.Text   = LangClass.getTextFromDict("ShowHide");
            saveMenu.Text       = LangClass.getTextFromDict("Save");

            selectMenu.Text     = LangClass.getTextFromDict("Select");
            selectedMenu.Text   = LangClass.getTextFromDict("Selected");
            allSelectMenu.Text      = LangClass.getTextFromDict("All");
            noneSelectMenu.Text     = LangClass.getTextFromDict("None");
            invertSelectMenu.Text   = LangClass.getTextFromDict("Invert");
            rowSelectMenu.Text      = LangClass.getTextFromDict("Row");
            columnSelectMenu.Text   = LangClass.getTextFromDict("Column");
            restoreSelectedMenu.Text    = LangClass.getTextFromDict("Restore");
            swapSelectedMenu.Text       = LangClass.getTextFromDict("Swap");
            signChangeSelectedMenu.Text = LangClass.getTextFromDict("SignChange");

            // Must run after setTags, because colorMenuNames casts each submenu Tag to int.
            colorMenuNames(rowSelectMenu);
            colorMenuNames(columnSelectMenu);
        }

        //======================================================================================

        private void colorMenuNames(ToolStripMenuItem menuItem)
        {
            // The names are ordered to match "RGBAW", so one index picks both the letter and the
            // name; a Tag value of 2, for example, gives "[B] " followed by the translated Blue.
            // Tag values outside 0 to 4 would throw.
            string[] color = new string[] 
            { LangClass.getTextFromDict("Red"),
              LangClass.getTextFromDict("Green"), 
              LangClass.getTextFromDict("Blue"),
              LangClass.getTextFromDict("Alpha"),
              LangClass.getTextFromDict("White")};
            
            foreach (ToolStripMenuItem sub in menuItem.DropDownItems)
            {
                int idx = (int)sub.Tag;
                sub.Text = "[" + "RGBAW"[idx] + "] " + color[idx];
            }
        }

        //======================================================================================

        private void IncreaseDecrease_Click(object sender, EventArgs e)
        {
            try
            {
                // Cleared so that changing each selected cell does not redraw the preview once per
                // cell.
                initOk = false;
                IncreaseEnum inc = (IncreaseEnum)(sender as Button).Tag;

                // update values
                NumericUpDown upd;
                // A cell is selected when its panel's Tag is true; the up-down is that panel's
                // first child control.
                foreach (var p in PanelArray)
                {
                    if ((bool)p.Tag)
                    {
                        upd = p.Controls[0] as NumericUpDown;
                        if (inc == IncreaseEnum.Plus)
                        {
                            // enableMultiIncrease disables the buttons when a selected value would
                            // pass the limits; with step 0.1 and a selected 1.95, Increase is off
                            // because 2.05 exceeds 2.
                            upd.Value += upDownIncrement;
                        }
                        else
                        {
                            upd.Value -= upDownIncrement;
                        }
                    }
                }

                // Set again before refreshImage, which does nothing while initOk is false.
                initOk = true;

                refreshImage();
                enableMultiIncrease();
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
            finally
            {
                // Restores the flag even when an update throws, so later single edits still
                // refresh the preview.
                initOk = true;
            }
        }

        //======================================================================================

        private void RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Ignored until Shown, so radio state changes during setup leave the step at its
                // default.
                if (!initOk) return;

                // The event fires for both the button being unchecked and the one being checked;
                // either way the loop reads the button that is checked now.
                foreach (RadioButton item in radioButtonList)
                {
                    if (item.Checked)
                    {
                        upDownIncrement = (decimal)item.Tag;
                        break;
                    }
                }

                // All up-downs share one Increment, so comparing cell [0,0] skips the update when
                // the step did not change, as on the second of the paired events.
                if (UpDownsArray[0, 0].Increment != upDownIncrement)
                {
                    foreach (var up in UpDownsArray)
                    {
                        // Keeps each cell's arrow step equal to the Increase/Decrease step.
                        up.Increment = upDownIncrement;
                    }

                    // A larger step can push a selected value past a limit, so the button state is
                    // checked again.
                    enableMultiIncrease();
                }
            }
            catch
            {
                // ignored
            }
        }

        //======================================================================================

        private void setTags()
        {
            // save menus
            custom1Menu.Tag = 0;
            // Slot numbers 0 to 3; the save handlers add them to WinToolsFilterTypeEnum.CustomMenu
            // to get the filter list index.
            custom2Menu.Tag = 1;
            custom3Menu.Tag = 2;
            custom4Menu.Tag = 3;
            
            // select menu
            allSelectMenu.Tag = selectEnum.All;
            // selectMenu_DropDownItemClicked casts these Tags; the separator and the Row and
            // Column submenus keep a null Tag and are skipped.
            noneSelectMenu.Tag = selectEnum.None;
            invertSelectMenu.Tag = selectEnum.Invert;

            // color selection row
            rRedRowMenu.Tag = MatrixEnum.Red;
            // Row and column items reuse the same enum values; their handlers cast each value to
            // int and use it as a row or column index, and colorMenuNames uses it as the letter
            // index.
            gGreenRowMenu.Tag = MatrixEnum.Green;
            bBlueRowMenu.Tag = MatrixEnum.Blue;
            aAlphaRowMenu.Tag = MatrixEnum.Alpha;
            wWhiteRowMenu.Tag = MatrixEnum.White;

            // color selection column
            rRedColumnMenu.Tag = MatrixEnum.Red;
            gGreenColumnMenu.Tag = MatrixEnum.Green;
            bBlueColumnMenu.Tag = MatrixEnum.Blue;
            aAlphaColumnMenu.Tag = MatrixEnum.Alpha;
            wWhiteColumnMenu.Tag = MatrixEnum.White;

            // value replace
            p2SelectedMenu.Tag  = 2m;
            // Decimal Tags mark the value-replace items; selectedMenu_DropDownItemClicked
            // recognises them by that type and writes the value into every selected cell.
            p1SelectedMenu.Tag  = 1m;
            zeroSelectedMenu.Tag= 0m;
            m1SelectedMenu.Tag  = -1m;
            m2SelectedMenu.Tag  = -2m;

            // radiobuttons
            rb1.Tag = 0.01m;
            // Steps offered by the radio buttons; rb10 carries the 0.1 default that every up-down
            // starts with.
            rb2.Tag = 0.02m;
            rb5.Tag = 0.05m;
            rb10.Tag = upDownDefaultIncrement;

            // IncreaseDecrease_Click reads these to choose between adding and subtracting.
            btnIncrease.Tag = IncreaseEnum.Plus;
            btnDecrease.Tag = IncreaseEnum.Minus;
        }

        //======================================================================================

        private void imageMenu_Click(object sender, EventArgs e)
        {
            try
            {
                if (!(sender is ToolStripMenuItem))
                {
                    return;
                }

                // The Tag set in generalInit indexes testImages.
                int idx = (int)((ToolStripMenuItem)sender).Tag;

                pbOriginal.BackgroundImage = testImages[idx];
                // The preview is redrawn with the new source image before the choice is saved.
                refreshImage();
                // Remembered so generalInit shows the same image the next time the form opens.
                savedSettings.lastTestImage = idx;
                savedSettings.Save();
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        //======================================================================================

        private void refreshImage()
        {
            // Returns during bulk updates; callers set initOk before calling to get one redraw.
            if (!initOk) return;

            // save values
            for (int row = 0; row < matrixRowCount; row++)
            {
                for (int col = 0; col < matrixColumnCount; col++)
                {
                    // Copies the cell value into colorArray, then colors the panel against its
                    // base: with base 1.00, 0.90 gives redColor, 1.10 gives greenColor, and 1.00
                    // gives the form's own back color.
                    colorArray[row][col] = 
                        (float)UpDownsArray[row, col].Value;
                    decimal baseValue = (decimal)UpDownsArray[row, col].Tag;

                    if (UpDownsArray[row, col].Value < baseValue)
                    {
                        PanelArray[row, col].BackColor = redColor;
                    }
                    else if (UpDownsArray[row, col].Value > baseValue)
                    {
                        PanelArray[row, col].BackColor = greenColor;
                    }
                    else
                    {
                        PanelArray[row, col].BackColor = this.BackColor;
                    }
                }
            }

            // apply filter
            ColorMatrix colorMatrix = new ColorMatrix(colorArray);

            // preparation for filter
            using ImageAttributes attributes = new ImageAttributes();
            // GDI+ multiplies each pixel's [R G B A 1] row vector by the matrix, so row 4 adds
            // offsets; with [0,0] at -1 and [4,0] at 1, red becomes 1 minus red.
            attributes.SetColorMatrix(colorMatrix);

            Image img = pbOriginal.BackgroundImage;
            // Upper-left, upper-right and lower-left corners of the destination, which here is the
            // whole new bitmap, so the image is drawn at its own size.
            Point[] points =
            {
                new Point(0, 0),
                new Point(img.Width, 0),
                new Point(0, img.Height)
            };

            Rectangle rect = new Rectangle(0, 0, 
                img.Width, img.Height);
            // A new bitmap is made on each refresh; the previous one is disposed just before it is
            // replaced.
            Bitmap bmp = new Bitmap(img.Width, img.Height);

            // apply filter
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.DrawImage(img, points,
                    rect, GraphicsUnit.Pixel, attributes);
            }
            
            // display on form
            pbModified.BackgroundImage?.Dispose();
            pbModified.BackgroundImage = bmp;
        }

        //======================================================================================

        private void buildControllers()
        {
            //*****************
            //* variables 
            //============

            // for the up-down position in its panel
            UpDownsArray = new NumericUpDown[matrixRowCount, matrixColumnCount];
            // Each cell panel goes into tableControllers at column col+1, leaving column 0 to
            // panelLeft and column 6 to the Increase, Decrease and radio panels.
            PanelArray = new Panel[matrixRowCount, matrixColumnCount];
            Size size = new Size(60, 26);
            Point upDownLocation = new Point(0, 0);

            // font for updown
            Font font = Theme.getFont(this);

            //*****************
            //* top controllers
            //============
            
            for (int row= 0; row < matrixRowCount; row++)
            {
                for (int col = 0; col < matrixColumnCount; col++)
                {
                    // panels
                    Panel pan = new Panel();
                    pan.Margin = new Padding(0);
                    pan.Dock = DockStyle.Fill;
                    pan.BackgroundImageLayout = ImageLayout.Stretch;
                    // Every cell starts unselected.
                    pan.Tag = false;
                    // A left click toggles selection and a right click opens the cell's context
                    // menu.
                    pan.MouseClick += new MouseEventHandler(Panel_MouseClick);
                    tableControllers.Controls.Add(pan, col + 1, row);
                    PanelArray[row, col] = pan;

                    // for each element
                    NumericUpDown upd = new NumericUpDown();
                    upd.AutoSize = false;
                    upd.Font = font;
                    upd.Anchor = AnchorStyles.None;
                    upd.Size = size;
                    upd.Margin = new Padding(0);
                    upd.Minimum = (decimal)minValueFloat;
                    upd.Maximum = (decimal)maxValueFloat;
                    upd.Increment = upDownDefaultIncrement;
                    upd.DecimalPlaces = 2;
                    // Typing is blocked, so values change only through the arrows, the menus and
                    // the buttons, always within Minimum and Maximum.
                    upd.ReadOnly = true;
                    // The up-down gets its own empty context menu; the cell menu is opened from a
                    // right-click on the surrounding panel.
                    upd.ContextMenuStrip = new ContextMenuStrip();
                    upd.ValueChanged += new EventHandler(UpDown_ValueChanged);
                    upd.BorderStyle = BorderStyle.None;
                    pan.Controls.Add(upd);
                    UpDownsArray[row, col] = upd;

                    // up-down position in its panel
                    if (upDownLocation.X == 0)
                    {
                        // The centering offset is computed once from the first panel's size at
                        // that moment and reused for every cell; Anchor None keeps each up-down
                        // centred as its panel resizes.
                        upDownLocation = new Point(
                            (int)((pan.Width - upd.Width) * 0.5),
                            (int)((pan.Height - upd.Height) * 0.5));
                    }

                    // position of upDown
                    upd.Location = upDownLocation;
                }
            }
        }

        //======================================================================================

        private void Panel_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (!(sender is Panel))
                {
                    return;
                }

                // Right-clicks reach this handler only on the panel area around the up-down.
                if (e.Button == MouseButtons.Left)
                {
                    Panel p = (Panel)sender;
                    bool state = (bool)p.Tag;
                    // Flips only this cell; the other selections stay as they are.
                    p.Tag = !state;

                    showSelected();
                }
                else if(e.Button == MouseButtons.Right)
                {
                    // for context menu
                    Panel pan = (Panel)sender;
                    // Tells contextMenuStrip1_Opening which cell the menu is for, so it must be
                    // set before Show.
                    contextMenuStrip1.Tag = pan;
                    contextMenuStrip1.Show(Cursor.Position);
                }
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        //======================================================================================

        private void showSelected()
        {
            // base image
            Bitmap bm = new Bitmap(PanelArray[0, 0].Width, PanelArray[0, 0].Height);
            // One marker bitmap, sized from panel [0,0] with a gray 4-pixel frame inset by 5
            // pixels, is shared by every selected panel.
            using (Graphics gr = Graphics.FromImage(bm))
            {
                using Pen p = new Pen(Color.Gray, 4);
                gr.DrawRectangle(p, 5, 5, bm.Width-10, bm.Height - 10);
            }
            
            // set image
            for (int row = 0; row < matrixRowCount; row++)
            {
                for (int col = 0; col < matrixColumnCount; col++)
                {
                    Panel p = PanelArray[row, col];
                    // Selected panels share the previous marker; disposing it again does nothing.
                    p.BackgroundImage?.Dispose();

                    if((bool)p.Tag)
                    {
                        p.BackgroundImage = bm;
                    }
                    else
                    {
                        p.BackgroundImage = null;
                    }
                }
            }

            // Selection changed, so the Increase and Decrease buttons are reevaluated.
            enableMultiIncrease();
        }

        //======================================================================================

        private void enableMultiIncrease()
        {
            // determine selected numeric updowns
            List<decimal> selected = new List<decimal>();
            // Collects the values of the selected cells; each button is enabled only if every
            // selected value can take one more step and stay in range.
            for (int row = 0; row < matrixRowCount; row++)
            {
                for (int col = 0; col < matrixColumnCount; col++)
                {
                    if((bool)PanelArray[row, col].Tag)
                    {
                        selected.Add(UpDownsArray[row, col].Value);
                    }
                }
            }

            // set increase and decrease button
            if (selected.Count==0)
            {
                // With no cell selected, both buttons are disabled.
                btnIncrease.Enabled = false;
                btnDecrease.Enabled = false;
                return;
            }

            // Example with step 0.1 and selected values 1.95 and -0.5: 1.95 plus 0.1 is 2.05,
            // above 2, so Increase is off, while -0.5 minus 0.1 is -0.6, so Decrease stays on.
            btnIncrease.Enabled =
                selected.Max() + upDownIncrement <= (decimal)maxValueFloat;

            btnDecrease.Enabled =
                selected.Min() - upDownIncrement >= (decimal)minValueFloat;
        }

        //======================================================================================

        private void UpDown_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if(!initOk)
                {
                    return;
                }

                // A single cell change from its arrows or a context menu redraws the preview at
                // once.
                refreshImage();
                enableMultiIncrease();
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        //======================================================================================

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        //======================================================================================

        private void setTheme()
        {
            // Applies the shared theme helpers to the form and to both menu strips.
            Theme.setForm(this);
            Theme.setMenuTheme(menuStrip1);
            Theme.setMenuTheme(contextMenuStrip1);

            // theme settings for some objects
            if (savedSettings.darkTheme)
            {
                // In the dark theme the help icon is recolored to the foreground color, and the
                // dark red and green cell colors are kept.
                helpMenu.Image = ClassMyImages.ChangeToColor(
                    Properties.Resources.help, this.ForeColor);
            }
            else
            {
                // In the light theme the cell colors become pale tints that stay readable behind
                // the numbers.
                redColor = Color.FromArgb(255, 200, 200);
                greenColor = Color.FromArgb(200, 255, 200);

                helpMenu.Image = Properties.Resources.help;
            }
        }

        //======================================================================================

        private void fontSettings()
        {
            // set common font settings
            Theme.setFontSize(this);

            // menustrip
            menuStrip1.Font = Theme.getFont(menuStrip1);
        }

        //======================================================================================

        private void identityMenu_Click(object sender, EventArgs e)
        {
            // When an item was selected, clearing it raises SelectedIndexChanged, and
            // loadSelectedFilter then loads the identity matrix.
            toolStripComboBox1.SelectedItem = null;
        }

        //======================================================================================

        private void reloadMenu_Click(object sender, EventArgs e)
        {
            // Reloads the chosen filter, which discards the edits and resets every base value.
            loadSelectedFilter();
        }

        //======================================================================================

        private void toolStripComboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            loadSelectedFilter();
        }

        //======================================================================================

        private void loadSelectedFilter()
        {
            try
            {
                if (toolStripComboBox1.SelectedItem == null)
                {
                    // identity
                    loadFilter(this.identity);
                }
                else                
                {
                    // determine filter
                    int idx = toolStripComboBox1.SelectedIndex;
                    // The combo items were added in the order of Form1.filterNameList, so
                    // SelectedIndex is used directly as an index into Form1.winToolsFilterList.
                    loadFilter(Form1.winToolsFilterList[idx]);
                }
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
            finally
            {
                // Restores the flag even if loading fails.
                initOk = true;
            }
        }

        //======================================================================================

        private void loadFilter(Form1.MAGCOLOREFFECT filter)
        {
            // Each cell gets the filter value and also that value as its base in Tag, so every
            // panel shows the form color after the refresh; a value outside -2 to 2 makes the
            // Value setter throw, and the caller reports it.
            initOk = false;

            for (int row = 0; row < matrixRowCount; row++)
            {
                for (int col = 0; col < matrixColumnCount; col++)
                {
                    UpDownsArray[row, col].Value = Convert.ToDecimal(filter.transform[row, col]);
                    UpDownsArray[row, col].Tag = UpDownsArray[row, col].Value;
                    // colorArray is written directly as well, because refreshImage would skip the
                    // copy while initOk is false.
                    this.colorArray[row][col] = filter.transform[row, col];
                }
            }

            initOk = true;

            refreshImage();
            enableMultiIncrease();
        }

        //======================================================================================

        private void showHideMenu_Click(object sender, EventArgs e)
        {
            try
            {
                // A height of 0 hides the controller row; the next click restores the height
                // captured at load.
                if(tableLayoutPanel1.RowStyles[1].Height == 0f)
                {
                    tableLayoutPanel1.RowStyles[1].Height = this.rowControllersHeight;
                }
                else
                {
                    tableLayoutPanel1.RowStyles[1].Height = 0f;
                }
                
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        //======================================================================================

        private void saveMenu_DropDownOpened(object sender, EventArgs e)
        {
            try
            {
                // Each slot's label is taken from filterNameList at CustomMenu plus the slot
                // number; slot 2, for example, reads index CustomMenu+2. The slot matching the
                // saved filter type gets a green background.
                int startIndex = (int)WinToolsFilterTypeEnum.CustomMenu;

                foreach (ToolStripItem item in saveMenu.DropDownItems)
                {
                    // Each item has its own catch, so one failed slot leaves the others labelled.
                    try
                    {
                        int idx = (int)item.Tag;
                        item.Text = Form1.filterNameList[startIndex+idx];

                        if (startIndex + idx == savedSettings.winToolsFilterType)
                        {
                            item.BackgroundImage =
                                ClassMyImages.menuBackImage(
                                    item, Color.Green);
                        }
                        else
                        {
                            item.BackgroundImage = null;
                        }
                    }
                    catch
                    {
                        // ignored
                    }
                }
            }
            catch
            {
                // ignored
            }
        }

        //======================================================================================

        private void saveMenu_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                Form1.MAGCOLOREFFECT cf = new Form1.MAGCOLOREFFECT();
                cf.transform = new float[matrixRowCount, matrixColumnCount];

                for (int row = 0; row < matrixRowCount; row++)
                {
                    for (int col = 0; col < matrixColumnCount; col++)
                    {
                        // The matrix is taken from colorArray, which refreshImage and loadFilter
                        // keep equal to the cell values.
                        cf.transform[row, col] = this.colorArray[row][col];
                    }
                }

                int idx = (int)e.ClickedItem.Tag;

                // The matrix goes into the clicked slot, and the slot is then loaded back through
                // Form1.
                Form1.saveCustomFilter(cf, idx);
                Form1.loadCustomFilter(idx);
                
                foreach (var upd in UpDownsArray)
                {
                    // The saved values become the new base values, so every red or green cell
                    // returns to the form color.
                    upd.Tag = upd.Value;
                    upd.Parent.BackColor = this.BackColor;
                }
                
                Form1.actionTick();
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        //======================================================================================

        private void selectMenu_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                // some menu items have no tag; ignore these
                if (e.ClickedItem.Tag == null)
                {
                    return;
                }

                selectEnum se = (selectEnum)e.ClickedItem.Tag;
                
                for (int row = 0; row < matrixRowCount; row++)
                {
                    for (int col = 0; col < matrixColumnCount; col++)
                    {
                        Panel p = PanelArray[row, col];
                        switch (se)
                        {
                            case selectEnum.All:
                                p.Tag = true;
                                break;

                            case selectEnum.None:
                                p.Tag = false;
                                break;

                            // Invert flips each cell, so selected cells become unselected and the
                            // rest selected.
                            case selectEnum.Invert:
                                bool b = (bool)p.Tag;
                                p.Tag = !b;
                                break;
                        }
                    }

                    showSelected();
                }
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        //======================================================================================
        
        private void rowSelectMenu_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                // The enum value is the row index and the whole row is added to the current
                // selection; a value of 1 selects cells [1,0] to [1,4].
                int row = (int)e.ClickedItem.Tag;

                for (int col = 0; col < matrixColumnCount; col++)
                {
                    Panel p = PanelArray[row, col];
                    p.Tag = true;
                }

                showSelected();

            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        //======================================================================================

        private void columnSelectMenu_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                // The enum value is the column index, and the whole column is added to the current
                // selection.
                int col = (int)e.ClickedItem.Tag;

                for (int row = 0; row < matrixRowCount; row++)
                {
                    Panel p = PanelArray[row, col];
                    p.Tag = true;
                }

                showSelected();

            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        //======================================================================================

        decimal copiedValue;

        /// <summary>
        /// Shows the copied value on the Paste item and enables the items only when at least one
        /// cell is selected; Swap needs exactly two.
        /// </summary>
        private void selectedMenu_DropDownOpening(object sender, EventArgs e)
        {
            try
            {
                // update menu
                pasteSelectedMenu.Text = LangClass.getTextFromDict("Paste") + 
                    " [" + copiedValue.ToString(n2Format) + "]";

                // The decimal Tag sends Paste into the value-replace branch of the click handler,
                // which writes copiedValue into every selected cell.
                pasteSelectedMenu.Tag = copiedValue;

                // count available results
                int count = 0;
                foreach (var p in PanelArray)
                {
                    if ((bool)p.Tag)
                    {
                        count++;
                    }
                }

                // enable/disable menu items
                foreach (ToolStripItem item in selectedMenu.DropDownItems)
                {
                    item.Enabled = count > 0;
                }

                // a special case
                swapSelectedMenu.Enabled = (count == 2);
            }
            catch
            {
                // ignored
            }
        }

        //======================================================================================

        private void selectedMenu_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                if (e.ClickedItem is ToolStripSeparator) return;

                // Cleared so that the changes below redraw the preview only once, at the end.
                initOk = false;

                // swap selected
                if (e.ClickedItem == swapSelectedMenu)
                {
                    NumericUpDown upd1 = null, upd2=null;

                    // foreach walks the 2D array row by row, so upd1 is the first selected cell in
                    // that order and upd2 the second.
                    foreach (var p in PanelArray)
                    {
                        if ((bool)p.Tag)
                        {
                            if (upd1 == null)
                            {
                                upd1 = p.Controls[0] as NumericUpDown;
                            }
                            else
                            {
                                upd2 = p.Controls[0] as NumericUpDown;
                                break;
                            }
                        }
                    }

                    if (upd1 != null && upd2!=null)
                    {
                        // swap
                        decimal val = upd1.Value;
                        upd1.Value = upd2.Value;
                        upd2.Value = val;
                    }
                }
                else if (e.ClickedItem == restoreSelectedMenu)
                {
                    foreach (var p in PanelArray)
                    {
                        if ((bool)p.Tag)
                        {
                            NumericUpDown upd = 
                                p.Controls[0] as NumericUpDown;
                            // Returns each selected cell to its base value.
                            upd.Value = (decimal)upd.Tag;
                        }
                    }
                }
                else if (e.ClickedItem == this.signChangeSelectedMenu)
                {
                    foreach (var p in PanelArray)
                    {
                        if ((bool)p.Tag)
                        {
                            NumericUpDown upd =
                                p.Controls[0] as NumericUpDown;
                            // Negating stays within range because the limits are symmetric; 1.50
                            // becomes -1.50.
                            upd.Value = upd.Value * -1;
                        }
                    }
                }
                else if (e.ClickedItem.Tag is decimal)
                {
                    decimal numericValue = (decimal)e.ClickedItem.Tag;

                    // set selected to numericValue
                    foreach (var p in PanelArray)
                    {
                        if ((bool)p.Tag)
                        {
                            NumericUpDown upd =
                                p.Controls[0] as NumericUpDown;

                            // The preset goes into each selected cell; -2.00, for example, sets
                            // them all to the minimum.
                            upd.Value = numericValue;
                        }
                    }
                }

                // Set before the single redraw; the finally block also restores it after a
                // failure.
                initOk = true;
                refreshImage();
                enableMultiIncrease();
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
            finally
            {
                initOk = true;
            }
        }

        //======================================================================================

        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // get NumericUpDown
                Panel pn = (Panel)
                    (sender as ContextMenuStrip).Tag;
                // The panel stored by Panel_MouseClick leads to the clicked cell's up-down.
                NumericUpDown upd =
                    pn.Controls[0] as NumericUpDown;

                // menu copy item
                copyCtxMenu.Text = LangClass.getTextFromDict("Copy") +
                    " [" + upd.Text + "]";
                // Copy keeps the value itself; the other items keep the up-down they will change.
                copyCtxMenu.Tag = upd.Value;

                // sign change
                signChangeCtxMenu.Text = LangClass.getTextFromDict("SignChange") + 
                    " [" +(upd.Value * -1).ToString(n2Format) + "]";
                signChangeCtxMenu.Tag = upd;
                // Disabled at zero, where negating would change nothing.
                signChangeCtxMenu.Enabled = (upd.Value != 0);

                // paste item
                pasteCtxMenu.Text = LangClass.getTextFromDict("Paste") +
                    " [" + copiedValue.ToString(n2Format) + "]";
                pasteCtxMenu.Tag = upd;

                // reset item
                restoreCtxMenu.Text = LangClass.getTextFromDict("Restore") +
                    " [" + ((decimal)upd.Tag).ToString(n2Format) + "]";
                // The Restore label shows the cell's base value from its Tag.
                restoreCtxMenu.Tag = upd;
            }
            catch
            {
                // ignored
            }            
        }

        //======================================================================================

        private void contextMenuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                if (e.ClickedItem == this.copyCtxMenu)
                {
                    // The copied value is shared by this Paste item and the Selected menu's Paste
                    // item.
                    copiedValue = (decimal)e.ClickedItem.Tag;
                }
                else if (e.ClickedItem == this.pasteCtxMenu)
                {
                    NumericUpDown upd = 
                        e.ClickedItem.Tag as NumericUpDown;

                    // copiedValue starts at 0, so pasting before any Copy sets the cell to 0.00.
                    upd.Value = copiedValue;
                }
                else if (e.ClickedItem == this.restoreCtxMenu)
                {
                    NumericUpDown upd =
                        e.ClickedItem.Tag as NumericUpDown;

                    // Sets the cell back to its base value, which raises ValueChanged and redraws
                    // the preview.
                    upd.Value = (decimal)upd.Tag;
                }
                else if (e.ClickedItem == this.signChangeCtxMenu)
                {
                    NumericUpDown upd =
                        e.ClickedItem.Tag as NumericUpDown;

                    // Negating raises ValueChanged on the cell, which redraws the preview.
                    upd.Value = upd.Value * -1;
                }
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        //======================================================================================

        private void helpMenu_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the help page; a failure to start it is reported through FormMessage.
                System.Diagnostics.Process.Start(@"https://help.example/index.php/easy-invert-references");
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        //======================================================================================

        private enum IncreaseEnum
        { Plus, Minus }

        //======================================================================================

        private enum selectEnum
        {
            /// <summary>
            /// Values stored in the Select menu item Tags and read by
            /// selectMenu_DropDownItemClicked.
            /// </summary>
            All, None, Invert
        }
    }
}
