/*
 * Lets the user pick a backdrop colour with three RGB track bars, an optional background image and
 * an invert flag, and previews that backdrop behind a test image with the current filter colour
 * matrix applied. On Load the form builds its colour swatches and wires its handlers. On Shown,
 * setSelectedFilter loads the saved values for the chosen settings slot into the controls, and
 * loadSelectedFilter then builds the matrix, repaints the swatches and renders the preview. The
 * colorArray/attributes pair is shared by the swatches and the preview, so both always show
 * colours through the same matrix. The initOk flag is cleared around programmatic control updates
 * so their change events do not each trigger a redraw. Saving writes one comma-separated record
 * into the slot being edited and closes the form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Text;
using System.Windows.Forms;

namespace easyinvert
{
    public partial class FormSetBackground : Form
    {
        /// <summary>
        /// Static, so every instance reads and writes the same settings object; changes persist
        /// only when Save is called.
        /// </summary>
        static easyinvert.Properties.Settings savedSettings = easyinvert.Properties.Settings.Default;
        /// <summary>
        /// Starts from the saved filter type; the constructor replaces it when the caller passes a
        /// non-negative value.
        /// </summary>
        private int winToolsFilterType = savedSettings.winToolsFilterType;

        /// <summary>
        /// Bounds for copying a filter transform into colorArray; 5x5 is the shape ColorMatrix
        /// expects.
        /// </summary>
        int matrixRowCount = 5;
        int matrixColumnCount = 5;

        /// <summary>
        /// One swatch per tablePicturebox column, filled by buildControllers; row 0 holds fixed
        /// colours and row 1 holds random ones.
        /// </summary>
        List<PictureBox> normalPictureBoxes = new List<PictureBox>();
        List<PictureBox> randomPictureBoxes = new List<PictureBox>();
        /// <summary>
        /// List position equals the image number: 0 is "None", and n maps to Form1 background image
        /// n-1.
        /// </summary>
        List<RadioButton> radioButtonList = new List<RadioButton>();
        /// <summary>
        /// Which backPanelAppearanceData slot is being edited: Form1.nonFilteredIndex for the
        /// normal backdrop, or winToolsFilterType for the filtered one.
        /// </summary>
        int backPanelAppearanceDataIndex = Form1.nonFilteredIndex;

        ColorMatrix colorMatrix;
        /// <summary>
        /// Starts as the identity matrix; loadSelectedFilter either replaces it with a fresh
        /// identity or overwrites its cells in place.
        /// </summary>
        float[][] colorArray = {
             new float[] {1, 0, 0, 0, 0},
             new float[] {0, 1, 0, 0, 0},
             new float[] {0, 0, 1, 0, 0},
             new float[] {0, 0, 0, 1, 0},
             new float[] {0, 0, 0, 0, 1},
           };

        /// <summary>
        /// Receives its colour matrix in loadSelectedFilter; until then, drawing through it leaves
        /// colours unchanged.
        /// </summary>
        ImageAttributes attributes = new ImageAttributes();

        /// <summary>
        /// False while code sets controls itself, so the ValueChanged/CheckedChanged handlers skip
        /// redundant redraws.
        /// </summary>
        private bool initOk;

        List<ToolStripMenuItem> imageMenuList = new List<ToolStripMenuItem>();
        /// <summary>
        /// Indexed by savedSettings.lastTestImage, which the image menus set to their Tag values 0
        /// to 3.
        /// </summary>
        System.Drawing.Image[] testImages = { easyinvert.Properties.Resources.testimage1,
                                      easyinvert.Properties.Resources.testimage2,
                                      easyinvert.Properties.Resources.testimage3,
                                      easyinvert.Properties.Resources.testimage4 };

        // Render cancel button while form doesn't show it
        Button btnCancel = new Button();

        /// <summary>
        /// A negative argument, including the default of -1, keeps the filter type read from
        /// settings.
        /// </summary>
        public FormSetBackground(int winToolsFilterType = -1)
        {
            if (winToolsFilterType >= 0)
            {
                this.winToolsFilterType = winToolsFilterType;
            }
            InitializeComponent();
        }

        /// <summary>
        /// Fonts and theme are applied before generalInit so the controls it creates and labels are
        /// built on the styled form.
        /// </summary>
        private void FormSetBackground_Load(object sender, EventArgs e)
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

        /// <summary>
        /// initOk is set before setSelectedFilter; that method clears and sets it again around its
        /// own control updates, and it ends by rendering the preview.
        /// </summary>
        private void FormSetBackground_Shown(object sender, EventArgs e)
        {
            try
            {
                initOk = true;
                backPanelAppearanceDataIndex = winToolsFilterType;
                setSelectedFilter();

            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        /// <summary>
        /// Sets up window chrome, menus, swatches, track bars and the radio/menu handler wiring,
        /// without loading any saved values yet.
        /// </summary>
        private void generalInit()
        {
            Text = Application.ProductName;
            Icon = easyinvert.Properties.Resources.iconmulti;
            // btnCancel is never added to Controls; it is only assigned as the form's cancel
            // button, and its Click handler (wired below) closes the form.
            CancelButton = btnCancel;

            Size = new Size(900, 600);
            // The 900x600 size just set becomes the lower bound, so the window can grow but not
            // shrink.
            this.MinimumSize = this.Size;
            MinimizeBox = false;
            MaximizeBox = false;

            btnCancel.Click += BtnCancel_Click;
            langInit();
            // Runs after langInit; inserting at index 2 puts the separator between the two
            // background-mode menus and Random.
            menuStrip1.Items.Insert(2, new ToolStripSeparator());

            // Must run before any call to loadSelectedFilter, because initNormalColors and
            // initRandomColors index the swatch lists by column.
            buildControllers();

            // 255 matches the 0 to 255 range of a colour channel, so track bar values can go
            // straight into Color.FromArgb.
            trackBarR.Maximum = 255;
            trackBarG.Maximum = trackBarR.Maximum;
            trackBarB.Maximum = trackBarR.Maximum;
            trackBarR.TickFrequency = 10;
            trackBarG.TickFrequency = trackBarR.TickFrequency;
            trackBarB.TickFrequency = trackBarR.TickFrequency;
            trackBarR.ValueChanged += TrackBar_ValueChanged;
            trackBarG.ValueChanged += TrackBar_ValueChanged;
            trackBarB.ValueChanged += TrackBar_ValueChanged;

            radioButtonList.Add(rb0);
            radioButtonList.Add(rb1);
            radioButtonList.Add(rb2);
            radioButtonList.Add(rb3);
            radioButtonList.Add(rb4);
            radioButtonList.Add(rb5);
            radioButtonList.Add(rb6);
            radioButtonList.Add(rb7);

            imageMenuList.Add(image1Menu);
            imageMenuList.Add(image2Menu);
            imageMenuList.Add(image3Menu);
            imageMenuList.Add(image4Menu);
            for (int n = 0; n < imageMenuList.Count; n++)
            {
                // Tag n (0 to 3) is what imageMenu_Click stores as lastTestImage.
                imageMenuList[n].Tag = n;
                imageMenuList[n].Click += imageMenu_Click;
            }

            for (int n = 0; n < radioButtonList.Count; n++)
            {
                radioButtonList[n].Tag = n;
                radioButtonList[n].Click += RadioButton_Click;
                if (n > 0)
                {
                    // Buttons 1 to 7 are relabelled "Image n"; rb0 keeps the "None" text set in
                    // langInit.
                    radioButtonList[n].Text = LangClass.getTextFromDict("Image") + " " + n.ToString();
                }
            }
        }

        private void langInit()
        {
            normalBackgroundMenu.Text = LangClass.getTextFromDict("NormalBackground");
            filteredBackgroundMenu.Text = LangClass.getTextFromDict("FilteredBackground");
            randomMenu.Text = LangClass.getTextFromDict("Random");
            restoreMenu.Text = LangClass.getTextFromDict("Restore");
            saveMenu.Text = LangClass.getTextFromDict("Save");
            lbBackgroundImage.Text = LangClass.getTextFromDict("BackgroundImage");
            cbInvert.Text = LangClass.getTextFromDict("Inverted");
            rb0.Text = LangClass.getTextFromDict("None");
        }

        /// <summary>
        /// Persists the chosen test image immediately, independent of the Save menu, then redraws
        /// the preview.
        /// </summary>
        private void imageMenu_Click(object sender, EventArgs e)
        {
            try
            {
                if (!(sender is ToolStripMenuItem))
                {
                    return;
                }
                ToolStripMenuItem toolStripMenuItem = (ToolStripMenuItem)sender;
                savedSettings.lastTestImage = (int)toolStripMenuItem.Tag;
                savedSettings.Save();
                refreshMainPictureBox();
            }
            catch (Exception exception)
            {
                FormMessage.ExceptionTextOut(exception);
            }
        }

        private void RadioButton_Click(object sender, EventArgs e)
        {
            try
            {
                refreshMainPictureBox();
            }
            catch (Exception exception)
            {
                FormMessage.ExceptionTextOut(exception);
            }
        }

        /// <summary>
        /// Errors here are swallowed silently, unlike most handlers, which report through
        /// FormMessage.
        /// </summary>
        private void TrackBar_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (!initOk)
                {
                    return;
                }
                refreshMainPictureBox();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Each column index's low three bits switch R, G and B fully on: n=1 gives (255,0,0), n=3
        /// gives (255,255,0), n=6 gives (0,255,255) and n=7 gives white. The Tag keeps the raw
        /// colour, while the image shows it after filtering.
        /// </summary>
        private void initNormalColors()
        {
            int maxValue = 255;
            for (int n = 0; n < tablePicturebox.ColumnCount; n++)
            {
                int r = n & 0x01;
                int g = (n & 0x02) / 2;
                int b = (n & 0x04) / 4;
                Color color = Color.FromArgb(r * maxValue, g * maxValue, b * maxValue);
                normalPictureBoxes[n].Tag = color;
                normalPictureBoxes[n].BackgroundImage?.Dispose();
                normalPictureBoxes[n].BackgroundImage = getBackgroundImage(color);
            }
        }

        /// <summary>
        /// Paints a 10x10 solid block, then redraws it through attributes so the swatch shows the
        /// colour as it looks under the current filter; the caller owns the returned bitmap.
        /// </summary>
        private Bitmap getBackgroundImage(Color color)
        {
            using Bitmap bitmap = new Bitmap(10, 10);

            using (Graphics gfx = Graphics.FromImage(bitmap))
            {
                gfx.Clear(color);
            }

            Bitmap bitmapNew = new Bitmap(bitmap.Width, bitmap.Height);
            using (Graphics gfx = Graphics.FromImage(bitmapNew))
            {
                gfx.DrawImage(bitmap,
                              new Rectangle(0, 0, bitmap.Width, bitmap.Height),
                              0, 0, bitmap.Width, bitmap.Height,
                              GraphicsUnit.Pixel, attributes);
            }
            return bitmapNew;
        }


        private void initRandomColors()
        {
            int maxValue = 255;
            Random random = new Random();
            for (int n = 0; n < tablePicturebox.ColumnCount; n++)
            {
                // Random.Next(255) returns 0 to 254, so a channel of exactly 255 is never produced
                // here.
                int r = random.Next(maxValue);
                int g = random.Next(maxValue);
                int b = random.Next(maxValue);

                Color color = Color.FromArgb(r, g, b);
                randomPictureBoxes[n].Tag = color;
                randomPictureBoxes[n].BackgroundImage?.Dispose();
                randomPictureBoxes[n].BackgroundImage = getBackgroundImage(color);
            }
        }

        /// <summary>
        /// For each column n, adds a fixed-colour swatch at (n,0) and a random one at (n,1); both
        /// share PictureBox_Click, which reads the colour from Tag.
        /// </summary>
        private void buildControllers()
        {
            for (int n = 0; n < tablePicturebox.ColumnCount; n++)
            {
                PictureBox pictureBox = new PictureBox();
                pictureBox.Dock = DockStyle.Fill;
                pictureBox.BorderStyle = BorderStyle.FixedSingle;
                pictureBox.Click += PictureBox_Click;
                tablePicturebox.Controls.Add(pictureBox, n, 0);
                normalPictureBoxes.Add(pictureBox);


                PictureBox pictureBox2 = new PictureBox();
                pictureBox2.Dock = pictureBox.Dock;
                pictureBox2.BorderStyle = pictureBox.BorderStyle;
                pictureBox2.Click += PictureBox_Click;
                tablePicturebox.Controls.Add(pictureBox2, n, 1);
                randomPictureBoxes.Add(pictureBox2);
            }

        }

        private void PictureBox_Click(object sender, EventArgs e)
        {
            try
            {
                // Tag holds the unfiltered colour set by initNormalColors or initRandomColors.
                Color color = (Color)((PictureBox)sender).Tag;

                // Without clearing initOk, each of the three assignments would fire
                // TrackBar_ValueChanged and redraw; with it cleared, one redraw follows.
                initOk = false;
                trackBarR.Value = color.R;
                trackBarG.Value = color.G;
                trackBarB.Value = color.B;
                initOk = true;
                refreshMainPictureBox();
            }
            catch (Exception exception)
            {
                FormMessage.ExceptionTextOut(exception);
            }
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void setTheme()
        {
            Theme.setForm(this);
            Theme.setMenuTheme(menuStrip1);
        }

        private void fontSettings()
        {
            Theme.setFontSize(this);
            menuStrip1.Font = Theme.getFont(menuStrip1);
        }

        private void randomMenu_Click(object sender, EventArgs e)
        {
            try
            {
                initRandomColors();
            }
            catch (Exception exception)
            {
                FormMessage.ExceptionTextOut(exception);
            }
        }

        /// <summary>
        /// Rebuilds colorArray for the active slot, either the identity for the normal backdrop or
        /// the filter's transform otherwise, then re-renders every swatch and the preview through
        /// it.
        /// </summary>
        private void loadSelectedFilter()
        {
            // Build Color Matrix
            if (backPanelAppearanceDataIndex == Form1.nonFilteredIndex)
            {
                colorArray = new float[][] {
                        new float[] {1, 0, 0, 0, 0},
                        new float[] {0, 1, 0, 0, 0},
                        new float[] {0, 0, 1, 0, 0},
                        new float[] {0, 0, 0, 1, 0},
                        new float[] {0, 0, 0, 0, 1},
                        };
            }
            else
            {
                for (int n = 0; n < matrixRowCount; n++)
                {
                    for (int m = 0; m < matrixColumnCount; m++)
                    {
                        // Copies cell by cell from the selected filter's 5x5 transform.
                        colorArray[n][m] = Form1.winToolsFilterList[backPanelAppearanceDataIndex].transform[n, m];
                    }
                }
            }

            // SetColorMatrix on the shared attributes is what makes getBackgroundImage and
            // refreshMainPictureBox pick up the new filter.
            colorMatrix = new ColorMatrix(colorArray);
            attributes.SetColorMatrix(colorMatrix);

            initNormalColors();
            initRandomColors();

            refreshMainPictureBox();
        }

        /// <summary>
        /// Composes the preview off-screen: a temporary PictureBox supplies the backdrop colour and
        /// optional image, the test image is drawn on top, and the whole bitmap is redrawn through
        /// attributes into pbMain.
        /// </summary>
        private void refreshMainPictureBox()
        {
            labelR.Text = "R   " + trackBarR.Value.ToString();
            labelG.Text = "G   " + trackBarG.Value.ToString();
            labelB.Text = "B   " + trackBarB.Value.ToString();

            using PictureBox pictureBox = new PictureBox();
            pictureBox.Size = pbMain.Size;
            pictureBox.BackColor = Color.FromArgb(trackBarR.Value, trackBarG.Value, trackBarB.Value);

            if (rb0.Checked)
            {
                pictureBox.BackgroundImage = null;
            }
            else
            {
                // Starts at 1 because rb0 ("None") is handled above; radio button n uses Form1
                // image n-1.
                for (int n = 1; n < radioButtonList.Count; n++)
                {
                    if (radioButtonList[n].Checked)
                    {
                        if (cbInvert.Checked)
                        {
                            pictureBox.BackgroundImage = Form1.invertBackImages[n - 1];
                        }
                        else
                        {
                            pictureBox.BackgroundImage = Form1.normalBackImages[n - 1];
                        }
                        break;
                    }
                }
            }

            using Bitmap bitmap = new Bitmap(pictureBox.Width, pictureBox.Height);
            // A new PictureBox's Bounds start at (0,0), so this captures the full backdrop at
            // pbMain's size.
            pictureBox.DrawToBitmap(bitmap, pictureBox.Bounds);

            System.Drawing.Image testImage = testImages[savedSettings.lastTestImage];

            // The test image is drawn with a 50px top margin and a 100px left margin, its height
            // is capped at 500, and its width is scaled to keep the aspect ratio. Example: pbMain
            // height 408 gives 408-100=308; height 700 gives 600, capped to 500.
            int x = 50;
            int maxHeight = 500;
            int testImageHeight = pictureBox.Height - 2 * x;
            if (testImageHeight > maxHeight)
            {
                testImageHeight = maxHeight;
            }

            float zoomRatio = (float)testImageHeight / (float)testImage.Height;
            int testImageWidth = (int)(testImage.Width * zoomRatio);

            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                graphics.DrawImage(testImage, new Rectangle(2 * x, x, testImageWidth, testImageHeight));
            }

            // Applying the matrix to the composed bitmap filters the backdrop and the test image
            // together.
            Bitmap bitmapNew = new Bitmap(bitmap.Width, bitmap.Height);
            using (Graphics graphics = Graphics.FromImage(bitmapNew))
            {
                graphics.DrawImage(bitmap,
                              new Rectangle(0, 0, bitmap.Width, bitmap.Height),
                              0, 0, bitmap.Width, bitmap.Height,
                              GraphicsUnit.Pixel, attributes);
            }
            // Disposes the previous preview bitmap before replacing it, since a new one is created
            // on every refresh.
            pbMain.Image?.Dispose();
            pbMain.Image = bitmapNew;
        }

        private void cbInvert_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!initOk)
                {
                    return;
                }
                refreshMainPictureBox();
            }
            catch (Exception exception)
            {
                FormMessage.ExceptionTextOut(exception);
            }
        }

        /// <summary>
        /// Re-renders at pbMain's new size once the user finishes resizing; errors are swallowed.
        /// </summary>
        private void FormSetBackground_ResizeEnd(object sender, EventArgs e)
        {
            try
            {
                if (!initOk)
                {
                    return;
                }
                refreshMainPictureBox();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Stores "R,G,B,imageNumber,invert" into the slot being edited, for example
        /// "0,128,255,3,1"; setSelectedFilter reads it back through Form1.getBackPanelStruct.
        /// </summary>
        private void saveMenu_Click(object sender, EventArgs e)
        {
            try
            {
                // Stays 0 ("None") if no radio button is checked.
                int imageNumber = 0;
                StringBuilder stringBuilder = new StringBuilder();

                for (int n = 0; n < radioButtonList.Count; n++)
                {
                    if (radioButtonList[n].Checked)
                    {
                        imageNumber = n;
                        break;
                    }
                }
                stringBuilder.Append(trackBarR.Value);
                stringBuilder.Append(",");
                stringBuilder.Append(trackBarG.Value);
                stringBuilder.Append(",");
                stringBuilder.Append(trackBarB.Value);
                stringBuilder.Append(",");
                stringBuilder.Append(imageNumber);
                stringBuilder.Append(",");
                if (cbInvert.Checked)
                {
                    stringBuilder.Append("1");
                }
                else
                {
                    stringBuilder.Append("0");
                }

                savedSettings.backPanelAppearanceData[backPanelAppearanceDataIndex] = stringBuilder.ToString();
                savedSettings.Save();
                Close();
            }
            catch (Exception exception)
            {
                FormMessage.ExceptionTextOut(exception);
            }
        }

        /// <summary>
        /// Switches editing to the normal-backdrop slot and reloads its saved values, discarding
        /// unsaved changes on screen.
        /// </summary>
        private void normalBackgroundMenu_Click(object sender, EventArgs e)
        {
            try
            {
                backPanelAppearanceDataIndex = Form1.nonFilteredIndex;
                setSelectedFilter();
            }
            catch (Exception exception)
            {
                FormMessage.ExceptionTextOut(exception);
            }
        }

        /// <summary>
        /// Switches editing to the slot for the filter type passed in or saved, and reloads it.
        /// </summary>
        private void filteredBackgroundMenu_Click(object sender, EventArgs e)
        {
            try
            {
                backPanelAppearanceDataIndex = winToolsFilterType;
                setSelectedFilter();
            }
            catch (Exception exception)
            {
                FormMessage.ExceptionTextOut(exception);
            }
        }

        /// <summary>
        /// Updates the title and marks the active mode's menu with a red line and the other with a
        /// gray one. It then loads the slot's saved record into the controls with initOk cleared,
        /// and finishes with loadSelectedFilter, which rebuilds the matrix and redraws.
        /// </summary>
        private void setSelectedFilter()
        {
            Text = Application.ProductName;
            if (backPanelAppearanceDataIndex == Form1.nonFilteredIndex)
            {
                Text += " - " + normalBackgroundMenu.Text;
                normalBackgroundMenu.BackgroundImage = ClassMyImages.menuBackLine(normalBackgroundMenu, Color.Red);
                filteredBackgroundMenu.BackgroundImage = ClassMyImages.menuBackLine(filteredBackgroundMenu, Color.Gray);

            }
            else
            {
                Text += " - " + filteredBackgroundMenu.Text;
                // The filter name comes from winToolsFilterType, the filter whose slot is used in
                // filtered mode.
                Text += " - [" + Form1.filterNameList[winToolsFilterType] + "]";
                normalBackgroundMenu.BackgroundImage = ClassMyImages.menuBackLine(normalBackgroundMenu, Color.Gray);
                filteredBackgroundMenu.BackgroundImage = ClassMyImages.menuBackLine(filteredBackgroundMenu, Color.Red);
            }
            initOk = false;

            BackPanelStruct backPanelStruct = Form1.getBackPanelStruct(savedSettings.backPanelAppearanceData[backPanelAppearanceDataIndex]);
            trackBarR.Value = (int)backPanelStruct.Color.R;
            trackBarG.Value = (int)backPanelStruct.Color.G;
            trackBarB.Value = (int)backPanelStruct.Color.B;
            // ImageNumber indexes radioButtonList directly, so the saved value must be between 0
            // and 7.
            radioButtonList[backPanelStruct.ImageNumber].Checked = true;
            cbInvert.Checked = backPanelStruct.ImageInvert;
            initOk = true;
            loadSelectedFilter();
        }

        /// <summary>
        /// Reverts the controls to the saved record by re-running the click handler of whichever
        /// mode is active.
        /// </summary>
        private void restoreMenu_Click(object sender, EventArgs e)
        {
            try
            {
                if (backPanelAppearanceDataIndex == Form1.nonFilteredIndex)
                {
                    normalBackgroundMenu.PerformClick();
                }
                else
                {
                    filteredBackgroundMenu.PerformClick();
                }
            }
            catch (Exception exception)
            {
                FormMessage.ExceptionTextOut(exception);
            }
        }
    }
}
