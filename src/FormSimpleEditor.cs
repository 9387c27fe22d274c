/*
 * Previews a colour-matrix filter on one of four test images: three sliders scale the red, green
 * and blue channels, radio buttons swap two channels, and a checkbox inverts them. Load sets up
 * the controls while initOk is still false, so their change events do not render; Shown then sets
 * initOk and draws the first preview. Every control change calls refreshImage, which rebuilds
 * colorArray from the identity and draws a fresh bitmap. The Save menu copies the last built
 * colorArray into a 5x5 transform and passes it to Form1 to store in one of four custom slots.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace easyinvert {
    public partial class FormSimpleEditor : Form {
        /// <summary>
        /// Holds the R, G and B sliders in that order; filled and configured in generalInit.
        /// </summary>
        private List<TrackBar> trackBarList = new List<TrackBar>();
        private List<ToolStripMenuItem> imageMenuList = new List<ToolStripMenuItem>();
        private int matrixRowCount = 5;
        private int matrixColumnCount = 5;
        /// <summary>
        /// Slider units per 1.0 of channel scale, so a slider value of 150 means a factor of 1.5.
        /// </summary>
        private int multiplier = 100;
        /// <summary>
        /// Replaced by (float)multiplier in generalInit, so the divisions in refreshImage divide by
        /// 100, not 1.
        /// </summary>
        private float multiplierFloat = 1.0f;
        /// <summary>
        /// Sets the slider Maximum: 2.0 * 100 = 200, so each channel scales from 0 to 2.
        /// </summary>
        private float maxValueFloat = 2.0f;
        /// <summary>
        /// Row and column positions of each channel in the colour matrix; red is 0 by default.
        /// </summary>
        private int indexRed;
        private int indexGreen = 1;
        private int indexBlue = 2;
        /// <summary>
        /// Gates refreshImage; while false, control changes do not render.
        /// </summary>
        private bool initOk;
        /// <summary>
        /// Last matrix built by refreshImage, in GDI+ row-vector form; stays null until the first
        /// render and is what the Save menu stores.
        /// </summary>
        private float[][] colorArray;

        private static Properties.Settings savedSettings = Properties.Settings.Default;
        /// <summary>
        /// Order matches the image menu Tags 0 to 3 and the saved lastTestImage index.
        /// </summary>
        private Image[] testImages = { Properties.Resources.testimage1, Properties.Resources.testimage2, Properties.Resources.testimage3, Properties.Resources.testimage4 };

        //Controls
        private Button btnCancel = new Button();

        public FormSimpleEditor() {
            InitializeComponent();
        }

        #region GENERAL

        /// <summary>
        /// Fonts first, then theme, then control setup; any exception is reported rather than
        /// stopping the form.
        /// </summary>
        private void FormSimpleEditor_Load(object sender, EventArgs e) {
            try {
                fontSettings();
                setTheme();
                generalInit();
            } catch(Exception ex) {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        /// <summary>
        /// initOk is set before rendering so refreshImage does not return early; if rendering
        /// throws, the unfiltered test image is shown as the preview instead.
        /// </summary>
        private void FormSimpleEditor_Shown(object sender, EventArgs e) {
            initOk = true;
            try {
                refreshImage();
            } catch {
                pbModified.BackgroundImage = pbOriginal.BackgroundImage;
            }
        }

        private void generalInit() {
            this.Text = Application.ProductName;
            this.Icon = Properties.Resources.iconmulti;
            this.CancelButton = btnCancel;
            // Keeps the designer size as the smallest allowed before enlarging the form.
            this.MinimumSize = this.Size;
            this.Size = new Size(1000, 600);
            this.MinimizeBox = false;
            this.MaximizeBox = false;

            // btnCancel is not placed on the form; it only serves as the CancelButton that closes
            // the form.
            btnCancel.Click += new EventHandler(this.BtnCancel_Click);

            multiplierFloat = (float)multiplier;
            cbInverted.CheckedChanged += new EventHandler(this.TrackBar_ValueChanged);

            langInit();

            //Menu save
            custom1Menu.Tag = 0;
            // These Tags are slot numbers 0 to 3, added to the CustomMenu offset when naming and
            // saving filters.
            custom2Menu.Tag = 1;
            custom3Menu.Tag = 2;
            custom4Menu.Tag = 3;

            //PictureBox
            try {
                // An out-of-range saved index throws here and falls back to the fourth test image.
                pbOriginal.BackgroundImage = testImages[savedSettings.lastTestImage];
            } catch {
                pbOriginal.BackgroundImage = Properties.Resources.testimage4;
            }
            panelOriginal.Padding = new Padding(10);
            panelModified.Padding = panelOriginal.Padding;
            pbOriginal.BackgroundImageLayout = ImageLayout.Zoom;
            pbModified.BackgroundImageLayout = pbOriginal.BackgroundImageLayout;
            pbOriginal.BorderStyle = BorderStyle.None;
            pbModified.BorderStyle = pbOriginal.BorderStyle;

            //Controls color
            trackBarList.Add(trackBarR);
            trackBarList.Add(trackBarG);
            trackBarList.Add(trackBarB);

            foreach(TrackBar thisControl in trackBarList) {
                thisControl.Minimum = 0;
                thisControl.Maximum = (int)(maxValueFloat * multiplier);
                thisControl.TickFrequency = 50;
                thisControl.SmallChange = 1;
                thisControl.LargeChange = 10;
                // Each slider change rebuilds the whole preview.
                thisControl.ValueChanged += new EventHandler(this.TrackBar_ValueChanged);
            }

            //Image Menu
            imageMenuList.Add(image1Menu);
            imageMenuList.Add(image2Menu);
            imageMenuList.Add(image3Menu);
            imageMenuList.Add(image4Menu);

            // The Tag is the index into testImages, read back in imageMenu_Click.
            for(int i = 0; i < imageMenuList.Count; i++) {
                imageMenuList[i].Tag = i;
                imageMenuList[i].Click += new EventHandler(imageMenu_Click);
            }

            // Switching options raises CheckedChanged on both the old and the new button, so one
            // switch renders twice; each render starts from scratch, so the result is the same.
            rbRGB.CheckedChanged += new EventHandler(TrackBar_ValueChanged);
            rbGRB.CheckedChanged += new EventHandler(TrackBar_ValueChanged);
            rbRBG.CheckedChanged += new EventHandler(TrackBar_ValueChanged);
            rbBGR.CheckedChanged += new EventHandler(TrackBar_ValueChanged);


            //Final inits
            setDefault();
        }

        private void langInit() {
            restoreMenu.Text = LangClass.getTextFromDict("Restore");
            saveMenu.Text = LangClass.getTextFromDict("Save");
            cbInverted.Text = LangClass.getTextFromDict("Inverted");
        }

        /// <summary>
        /// Shows the chosen test image, re-renders, then saves the choice; if rendering throws, the
        /// choice is not saved.
        /// </summary>
        private void imageMenu_Click(object sender, EventArgs e) {
            try {
                if(!(sender is ToolStripMenuItem)) { return; }
                int thisTag = (int)((ToolStripMenuItem)sender).Tag;

                pbOriginal.BackgroundImage = testImages[thisTag];

                refreshImage();

                //save image
                savedSettings.lastTestImage = thisTag;
                savedSettings.Save();

            } catch(Exception ex) { FormMessage.ExceptionTextOut(ex); }
        }

        /// <summary>
        /// Neutral filter: each channel at 100 / 100 = 1.0, no inversion, RGB order.
        /// </summary>
        private void setDefault() {

            trackBarR.Value = 100;
            trackBarG.Value = 100;
            trackBarB.Value = 100;
            cbInverted.Checked = false;
            rbRGB.Checked = true;

        }

        /// <summary>
        /// Shared handler for the sliders, radio buttons and checkbox; render errors are swallowed
        /// so dragging a slider never shows a dialog.
        /// </summary>
        private void TrackBar_ValueChanged(object sender, EventArgs e) {
            try {
                refreshImage();
            } catch { }
        }

        /// <summary>
        /// Builds the colour matrix from the controls and redraws the preview. When none of the
        /// channel order options is checked, the channels are not swapped.
        /// </summary>
        private void refreshImage() {
            if(!initOk) { return; }

            //Colour matrix, initialised to the identity.
            colorArray = new float[][] {
                new float[] { 1, 0, 0, 0, 0 },
                new float[] { 0, 1, 0, 0, 0 },
                new float[] { 0, 0, 1, 0, 0 },
                new float[] { 0, 0, 0, 1, 0 },
                new float[] { 0, 0, 0, 0, 1 }
            };

            //Read the sliders
            colorArray[0][0] = trackBarR.Value / multiplierFloat;
            colorArray[1][1] = trackBarG.Value / multiplierFloat;
            colorArray[2][2] = trackBarB.Value / multiplierFloat;

            //Colour matrix, channel order
            float firstScale = 0.0f;
            float secondScale = 0.0f;
            // Swaps two channels by moving their factors off the diagonal. With GRB, R = 1.5 and G
            // = 0.5, element [0][1] = 1.5 sends 1.5 times input red to output green, and [1][0] =
            // 0.5 sends half of input green to output red. With no option checked, the diagonal
            // stays as it is.
            if(rbGRB.Checked == true) {
                firstScale = colorArray[indexRed][indexRed];
                secondScale = colorArray[indexGreen][indexGreen];
                colorArray[indexRed][indexRed] = 0.0f;
                colorArray[indexGreen][indexGreen] = 0.0f;
                colorArray[indexRed][indexGreen] = firstScale;
                colorArray[indexGreen][indexRed] = secondScale;
            } else if(rbRBG.Checked == true) {
                firstScale = colorArray[indexGreen][indexGreen];
                secondScale = colorArray[indexBlue][indexBlue];
                colorArray[indexGreen][indexGreen] = 0.0f;
                colorArray[indexBlue][indexBlue] = 0.0f;
                colorArray[indexGreen][indexBlue] = firstScale;
                colorArray[indexBlue][indexGreen] = secondScale;
            } else if(rbBGR.Checked == true) {
                firstScale = colorArray[indexRed][indexRed];
                secondScale = colorArray[indexBlue][indexBlue];
                colorArray[indexRed][indexRed] = 0.0f;
                colorArray[indexBlue][indexBlue] = 0.0f;
                colorArray[indexRed][indexBlue] = firstScale;
                colorArray[indexBlue][indexRed] = secondScale;
            }

            //Inverted
            if(cbInverted.Checked == true) {
                for(int i = 0; i < 3; i++) {
                    for(int j = 0; j < 3; j++) {
                        colorArray[i][j] *= -1.0f;
                    }
                }
                colorArray[4][0] = 1.0f;
                colorArray[4][1] = 1.0f;
                colorArray[4][2] = 1.0f;
            }


            //Bitmap processing
            ColorMatrix newColorMatrix = new ColorMatrix(colorArray);
            using ImageAttributes imgAttributes = new ImageAttributes();

            imgAttributes.SetColorMatrix(newColorMatrix);

            Image originalImage = pbOriginal.BackgroundImage;
            // Upper-left, upper-right and lower-left corners of the target, so the image is drawn
            // at its own size without scaling.
            Point[] points = {
                new Point(0, 0),
                new Point(originalImage.Width, 0),
                new Point(0, originalImage.Height)
            };

            Rectangle rect = new Rectangle(0, 0, originalImage.Width, originalImage.Height);

            // A new bitmap is made on every render, so the old preview has to be released, as done
            // below.
            Bitmap bmp = new Bitmap(originalImage.Width, originalImage.Height);
            using(Graphics thisGraphics = Graphics.FromImage(bmp)) {
                thisGraphics.DrawImage(originalImage, points, rect, GraphicsUnit.Pixel, imgAttributes);
            }

            // The preview may still be an original test image, shown when the first render failed.
            if (pbModified.BackgroundImage != originalImage && Array.IndexOf(testImages, pbModified.BackgroundImage) < 0)
                pbModified.BackgroundImage?.Dispose();
            // The picture box now holds the only reference to the new bitmap.
            pbModified.BackgroundImage = bmp;

            //Finally, the text labels
            lbR.Text = "R    " + (trackBarR.Value / multiplierFloat).ToString("N2");
            lbG.Text = "G    " + (trackBarG.Value / multiplierFloat).ToString("N2");
            lbB.Text = "B    " + (trackBarB.Value / multiplierFloat).ToString("N2");
        }

        private void BtnCancel_Click(object sender, EventArgs e) {
            this.Close();
        }

        private void setTheme() {
            Theme.setForm(this);
            Theme.setMenuTheme(menuStrip1);
        }

        private void fontSettings() {
            Theme.setFontSize(this);
            menuStrip1.Font = Theme.getFont(menuStrip1);
        }

        #endregion

        #region MENUSTRIP EVENTS

        /// <summary>
        /// Clears initOk so setDefault's five control changes do not each render, then renders
        /// once.
        /// </summary>
        private void defaultMenu_Click(object sender, EventArgs e) {
            try {
                initOk = false;
                setDefault();
                initOk = true;
                refreshImage();
            } catch(Exception ex) { FormMessage.ExceptionTextOut(ex); }
        }
    
        /// <summary>
        /// Names each Save item after Form1.filterNameList at CustomMenu + Tag, e.g. Tag 2 reads
        /// offset + 2, and highlights in green the slot that matches the saved winToolsFilterType.
        /// A failing item is skipped and the rest are still labelled.
        /// </summary>
        private void saveMenu_DropDownOpened(object sender, EventArgs e) {
            try {
                int customOffset = (int)WinToolsFilterTypeEnum.CustomMenu;
                foreach(ToolStripItem thisMenu in saveMenu.DropDownItems) {
                    try {
                        int indexTagValue = (int)thisMenu.Tag;
                        thisMenu.Text = Form1.filterNameList[customOffset + indexTagValue];

                        if(indexTagValue + customOffset == savedSettings.winToolsFilterType) {
                            thisMenu.BackgroundImage = ClassMyImages.menuBackImage(thisMenu, Color.Green);
                        } else {
                            thisMenu.BackgroundImage = null;
                        }
                    } catch { }
                }
            } catch { }
        }

        /// <summary>
        /// Copies the jagged colorArray into the 5x5 rectangular transform, stores it in the slot
        /// given by the clicked item's Tag, loads that slot back and calls actionTick. Before the
        /// first render colorArray is null, and the resulting exception is reported.
        /// </summary>
        private void saveMenu_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e) {
            try {
                //New Color matrix
                Form1.MAGCOLOREFFECT tempEffect = new Form1.MAGCOLOREFFECT();
                tempEffect.transform = new float[matrixRowCount, matrixColumnCount];
                for(int i = 0; i < matrixRowCount; i++) {
                    for(int j = 0; j < matrixColumnCount; j++) {
                        tempEffect.transform[i, j] = colorArray[i][j];
                    }
                }
                int customFilterIndex = (int)e.ClickedItem.Tag;
                Form1.saveCustomFilter(tempEffect, customFilterIndex);
                Form1.loadCustomFilter(customFilterIndex);

                Form1.actionTick();

            } catch(Exception ex) {
                FormMessage.ExceptionTextOut(ex);
            }
        }
        #endregion

    }
}
