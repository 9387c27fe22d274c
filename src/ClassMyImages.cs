/*
 * Draws small 16x16 icon bitmaps in a given colour: a circle, a checkbox, a plus, a cross and a
 * solid square. It also recolours existing bitmaps and builds bitmaps sized to a menu item,
 * carrying a bar or an underline. Most methods catch any GDI+ failure and return null, so callers
 * must handle a null image; ChangeToColor has no such guard. Each method returns a new bitmap.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace easyinvert
{
    class ClassMyImages
    {
        public static Image getCircle(Color color)
        {
            Bitmap bitmap = null;

            try
            {
                bitmap = new Bitmap(16, 16);

                using (Graphics graphics = Graphics.FromImage(bitmap))
                {
                    graphics.SmoothingMode = SmoothingMode.AntiAlias;
                    using (Brush brush = new SolidBrush(color))
                        graphics.FillEllipse(brush, 2, 2, 12 + 1, 12 + 1);
                }
            }
            catch { bitmap = null; }

            return bitmap;
        }

        public static Image getCheckbox(Color color, bool check = false)
        {
            Bitmap bitmap = null;

            try
            {
                bitmap = new Bitmap(16, 16);

                using (Graphics graphics = Graphics.FromImage(bitmap))
                {
                    using (Brush brush = new SolidBrush(color))
                    {
                        // Four bars, each 2 pixels thick, form a frame from pixel 1 to pixel 15.
                        // When check is set, a 6x6 square fills pixels 5 to 10 in the middle.
                        graphics.FillRectangle(brush, 1, 1, 14, 2);
                        graphics.FillRectangle(brush, 1, 13, 14, 2);
                        graphics.FillRectangle(brush, 1, 1, 2, 14);
                        graphics.FillRectangle(brush, 13, 1, 2, 14);
                        if (check)
                            graphics.FillRectangle(brush, 5, 5, 6, 6);
                    }
                }
            }
            catch { bitmap = null; }

            return bitmap;
        }

        /// <summary>
        /// Draws on a copy, so the passed image is left unchanged. The width and height are reduced
        /// by 1 because DrawRectangle covers one extra pixel on the right and bottom; this puts the
        /// 1-pixel border on the outermost pixels.
        /// </summary>
        public static Image addBorderInside(Image image, Color color)
        {
            try
            {
                Bitmap bitmap = new Bitmap(image);
                using (Graphics graphics = Graphics.FromImage(bitmap))
                using (Pen pen = new Pen(color))
                    graphics.DrawRectangle(pen, 0, 0, image.Width - 1, image.Height - 1);

                return bitmap;
            }
            catch { return null; }
        }

        public static Image getPlus(Color color)
        {
            Bitmap bitmap = null;

            try
            {
                bitmap = new Bitmap(16, 16);

                using (Graphics graphics = Graphics.FromImage(bitmap))
                {
                    using (Brush brush = new SolidBrush(color))
                    {
                        // Two 4-pixel bars cross at pixels 6 to 9, centred in the 16-pixel square
                        // with a 1-pixel margin.
                        graphics.FillRectangle(brush, 6, 1, 4, 14);
                        graphics.FillRectangle(brush, 1, 6, 14, 4);
                    }
                }
            }
            catch { bitmap = null; }

            return bitmap;
        }

        public static Image getCross(Color color)
        {
            Bitmap bitmap = null;

            try
            {
                bitmap = new Bitmap(16, 16);

                using (Graphics graphics = Graphics.FromImage(bitmap))
                {
                    graphics.SmoothingMode = SmoothingMode.AntiAlias;
                    using (Pen pen = new Pen(color, 4))
                    {
                        // A 4-pixel pen draws the two diagonals from corner to corner with
                        // anti-aliasing.
                        graphics.DrawLine(pen, 1, 1, 14, 14);
                        graphics.DrawLine(pen, 1, 14, 14, 1);
                    }
                }
            }
            catch { bitmap = null; }

            return bitmap;
        }

        public static Image getFullSquare(Color color)
        {
            Bitmap bitmap = null;

            try
            {
                bitmap = new Bitmap(16, 16);

                using (Graphics graphics = Graphics.FromImage(bitmap))
                    graphics.Clear(color);
            }
            catch { bitmap = null; }

            return bitmap;
        }

        /// <summary>
        /// The matrix zeroes the source red, green and blue and adds the target colour as a
        /// translation row, while the alpha row passes alpha through unchanged. Every pixel
        /// therefore becomes colour c with its own alpha. Example: a half-transparent black pixel
        /// recoloured to red becomes half-transparent red. The components are divided by 255
        /// because the matrix works in the range 0 to 1.
        /// </summary>
        public static Bitmap ChangeToColor(Bitmap bmp, Color c)
        {
            var ret = new Bitmap(bmp.Width, bmp.Height);
            using (var g = Graphics.FromImage(ret))
            {
                float r = c.R / 255f;
                float gr = c.G / 255f;
                float b = c.B / 255f;
                var colorMatrix = new ColorMatrix(
                    new float[][]
                    {
                                new float[] {0, 0, 0, 0, 0},
                                new float[] {0, 0, 0, 0, 0},
                                new float[] {0, 0, 0, 0, 0},
                                new float[] {0, 0, 0, 1, 0},
                                new float[] {r, gr, b, 0, 1}
                    });
                using var attributes = new ImageAttributes();
                attributes.SetColorMatrix(colorMatrix);
                g.DrawImage(bmp, new Rectangle(0, 0, bmp.Width, bmp.Height), 0, 0, bmp.Width, bmp.Height, GraphicsUnit.Pixel, attributes);
            }
            return ret;
        }

        /// <summary>
        /// Builds a transparent bitmap the size of the item with a 6-pixel vertical bar from
        /// width-10 to width-4, inset 3 pixels at the top and bottom. A zero-sized item makes the
        /// Bitmap constructor throw, which returns null.
        /// </summary>
        public static Bitmap menuBackImage(ToolStripItem toolStripItem, Color color)
        {
            try
            {
                Bitmap bitmap = new Bitmap(toolStripItem.Bounds.Width, toolStripItem.Bounds.Height);
                using (Graphics gr = Graphics.FromImage(bitmap))
                    using (Brush brush = new SolidBrush(color))
                        gr.FillRectangle(brush, bitmap.Width - 10, 3, 6, bitmap.Height - 6);

                return bitmap;
            }
            catch { return null; }
        }

        /// <summary>
        /// Draws a 2-pixel line along the bottom edge, inset 15 pixels on each side.
        /// </summary>
        public static Bitmap menuBackLine(ToolStripItem toolStripItem, Color color)
        {
            try
            {
                Bitmap bitmap = new Bitmap(toolStripItem.Bounds.Width, toolStripItem.Bounds.Height);
                using (Graphics gr = Graphics.FromImage(bitmap))
                    using (Brush brush = new SolidBrush(color))
                        gr.FillRectangle(brush, 15, bitmap.Height - 2, bitmap.Width - 30, 2);

                return bitmap;
            }
            catch { return null; }
        }
    }
}
