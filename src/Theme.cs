using System;
using System.Drawing;
using System.Windows.Forms;
using easyinvert.Properties;

namespace easyinvert
{
    /// <summary>
    /// Light and dark colours and the classic or default font for the forms, chosen by the
    /// darkTheme and classicFontStyle settings.
    /// </summary>
    static class Theme
    {
        private static Settings savedSettings = Settings.Default;

        private static readonly Color darkBackColor = Color.FromArgb(32, 32, 32);
        private static readonly Color darkForeColor = Color.White;

        /// <summary>
        /// How much lighter than the dark background the input controls, buttons and menu
        /// highlights are drawn.
        /// </summary>
        private const int darkInputLevel = 30;
        private const int darkButtonLevel = 20;

        private const string classicFontName = "Microsoft Sans Serif";
        private const float classicFontSize = 8.25F;
        private const string defaultFontName = "Segoe UI";
        private const float defaultFontSize = 9F;

        /// <summary>
        /// Colours the form and, recursively, its controls. Containers and labels take the form's
        /// colours through the ambient BackColor and ForeColor, so only the controls that do not
        /// inherit them are set one by one. Tool strips get setMenuTheme.
        /// </summary>
        public static void setForm(Form form)
        {
            if (form == null)
                return;

            bool dark = savedSettings.darkTheme;
            form.BackColor = dark ? darkBackColor : SystemColors.Control;
            form.ForeColor = dark ? darkForeColor : SystemColors.ControlText;

            if (form.ContextMenuStrip != null)
                setMenuTheme(form.ContextMenuStrip);

            setControls(form.Controls, form.BackColor, form.ForeColor, dark);
        }

        /// <summary>
        /// Colours a menu, status or context strip with its drop-downs. The dark look uses a
        /// professional renderer with a dark colour table; the light look the default one.
        /// </summary>
        public static void setMenuTheme(ToolStrip toolStrip)
        {
            if (toolStrip == null)
                return;

            bool dark = savedSettings.darkTheme;
            ToolStripRenderer renderer;

            if (dark)
            {
                renderer = new DarkMenuRenderer(new DarkColorTable(darkBackColor));
                toolStrip.BackColor = darkBackColor;
                toolStrip.ForeColor = darkForeColor;
            }
            else
            {
                renderer = new ToolStripProfessionalRenderer();
                // Under Mono, ResetBackColor / ResetForeColor keep a colour set on a ToolStrip.
                toolStrip.BackColor = SystemColors.Control;
                toolStrip.ForeColor = SystemColors.ControlText;
            }

            toolStrip.Renderer = renderer;
            setMenuItems(toolStrip.Items, renderer, dark);
        }

        /// <summary>
        /// Sets the form's font by the classicFontStyle setting. Controls without a font of their
        /// own follow the form.
        /// </summary>
        public static void setFontSize(Form form)
        {
            if (form == null)
                return;

            form.Font = getFont(form);
        }

        /// <summary>
        /// Returns the classic or the default font, keeping the control's font style (bold etc.).
        /// When the family is not installed (as under Mono), the system substitutes its own.
        /// </summary>
        public static Font getFont(Control control)
        {
            FontStyle style = FontStyle.Regular;

            if (control != null && control.Font != null)
                style = control.Font.Style;

            if (savedSettings.classicFontStyle)
                return new Font(classicFontName, classicFontSize, style);

            return new Font(defaultFontName, defaultFontSize, style);
        }

        /// <summary>
        /// Returns the colour with level added to each of red, green and blue, clamped to 0-255.
        /// A positive level is lighter, a negative one darker; alpha is kept.
        /// </summary>
        public static Color addGreyLevel(Color color, int level)
        {
            return Color.FromArgb(color.A, clampChannel(color.R + level),
                clampChannel(color.G + level), clampChannel(color.B + level));
        }

        private static int clampChannel(int value)
        {
            return Math.Max(0, Math.Min(255, value));
        }

        private static void setControls(Control.ControlCollection controls, Color back, Color fore, bool dark)
        {
            foreach (Control control in controls)
            {
                setControl(control, back, fore, dark);

                if (control.ContextMenuStrip != null)
                    setMenuTheme(control.ContextMenuStrip);

                if (control is ToolStrip)
                    continue;

                setControls(control.Controls, back, fore, dark);
            }
        }

        private static void setControl(Control control, Color back, Color fore, bool dark)
        {
            Color inputBack = dark ? addGreyLevel(back, darkInputLevel) : SystemColors.Window;
            Color inputFore = dark ? fore : SystemColors.WindowText;

            if (control is ToolStrip)
            {
                setMenuTheme((ToolStrip)control);
            }
            else if (control is DataGridView)
            {
                DataGridView grid = (DataGridView)control;
                grid.BackgroundColor = dark ? back : SystemColors.AppWorkspace;
                grid.GridColor = dark ? addGreyLevel(back, darkInputLevel + darkButtonLevel) : SystemColors.ControlDark;
                grid.ForeColor = inputFore;
                grid.DefaultCellStyle.BackColor = inputBack;
                grid.DefaultCellStyle.ForeColor = inputFore;
                grid.EnableHeadersVisualStyles = !dark;
                grid.ColumnHeadersDefaultCellStyle.BackColor = dark ? addGreyLevel(back, darkButtonLevel) : SystemColors.Control;
                grid.ColumnHeadersDefaultCellStyle.ForeColor = dark ? fore : SystemColors.ControlText;
                grid.RowHeadersDefaultCellStyle.BackColor = grid.ColumnHeadersDefaultCellStyle.BackColor;
                grid.RowHeadersDefaultCellStyle.ForeColor = grid.ColumnHeadersDefaultCellStyle.ForeColor;
            }
            else if (control is TextBoxBase || control is ComboBox || control is ListBox
                || control is UpDownBase || control is ListView || control is TreeView)
            {
                control.BackColor = inputBack;
                control.ForeColor = inputFore;
            }
            else if (control is Button)
            {
                Button button = (Button)control;

                if (dark)
                {
                    button.BackColor = addGreyLevel(back, darkButtonLevel);
                    button.ForeColor = fore;
                    button.UseVisualStyleBackColor = false;
                }
                else
                {
                    button.ResetBackColor();
                    button.ResetForeColor();
                    button.UseVisualStyleBackColor = true;
                }
            }
            else if (control is TabPage)
            {
                // A visual-style tab page paints itself white and ignores BackColor.
                TabPage page = (TabPage)control;
                page.UseVisualStyleBackColor = !dark;
                page.BackColor = back;
                page.ForeColor = fore;
            }
        }

        private static void setMenuItems(ToolStripItemCollection items, ToolStripRenderer renderer, bool dark)
        {
            foreach (ToolStripItem item in items)
            {
                if (item is ToolStripControlHost)
                {
                    item.BackColor = dark ? addGreyLevel(darkBackColor, darkInputLevel) : SystemColors.Window;
                    item.ForeColor = dark ? darkForeColor : SystemColors.WindowText;
                }
                else if (dark)
                {
                    item.ForeColor = darkForeColor;
                }
                else
                {
                    item.ResetForeColor();
                }

                ToolStripDropDownItem dropDownItem = item as ToolStripDropDownItem;

                if (dropDownItem == null)
                    continue;

                // The drop-down is a strip of its own, so it needs the renderer and colours too.
                dropDownItem.DropDown.Renderer = renderer;

                if (dark)
                {
                    dropDownItem.DropDown.BackColor = darkBackColor;
                    dropDownItem.DropDown.ForeColor = darkForeColor;
                }
                else
                {
                    dropDownItem.DropDown.BackColor = SystemColors.Control;
                    dropDownItem.DropDown.ForeColor = SystemColors.ControlText;
                }

                setMenuItems(dropDownItem.DropDownItems, renderer, dark);
            }
        }

        /// <summary>
        /// Draws the drop-down arrows and check marks in the light fore colour.
        /// </summary>
        private class DarkMenuRenderer : ToolStripProfessionalRenderer
        {
            public DarkMenuRenderer(ProfessionalColorTable colorTable) : base(colorTable)
            {
                RoundedEdges = false;
            }

            protected override void OnRenderArrow(ToolStripArrowRenderEventArgs e)
            {
                e.ArrowColor = darkForeColor;
                base.OnRenderArrow(e);
            }
        }

        /// <summary>
        /// Menu colours for the dark theme, derived from the dark background.
        /// </summary>
        private class DarkColorTable : ProfessionalColorTable
        {
            private readonly Color back;
            private readonly Color highlight;
            private readonly Color border;

            public DarkColorTable(Color backColor)
            {
                UseSystemColors = false;
                back = backColor;
                highlight = addGreyLevel(backColor, darkInputLevel);
                border = addGreyLevel(backColor, darkInputLevel + darkButtonLevel);
            }

            public override Color ToolStripDropDownBackground => back;
            public override Color MenuBorder => border;
            public override Color MenuItemBorder => border;
            public override Color MenuItemSelected => highlight;
            public override Color MenuItemSelectedGradientBegin => highlight;
            public override Color MenuItemSelectedGradientEnd => highlight;
            public override Color MenuItemPressedGradientBegin => highlight;
            public override Color MenuItemPressedGradientMiddle => highlight;
            public override Color MenuItemPressedGradientEnd => highlight;
            public override Color MenuStripGradientBegin => back;
            public override Color MenuStripGradientEnd => back;
            public override Color StatusStripGradientBegin => back;
            public override Color StatusStripGradientEnd => back;
            public override Color ToolStripGradientBegin => back;
            public override Color ToolStripGradientMiddle => back;
            public override Color ToolStripGradientEnd => back;
            public override Color ToolStripBorder => back;
            public override Color ImageMarginGradientBegin => back;
            public override Color ImageMarginGradientMiddle => back;
            public override Color ImageMarginGradientEnd => back;
            public override Color SeparatorDark => border;
            public override Color SeparatorLight => back;
            public override Color ButtonSelectedHighlight => highlight;
            public override Color ButtonSelectedGradientBegin => highlight;
            public override Color ButtonSelectedGradientMiddle => highlight;
            public override Color ButtonSelectedGradientEnd => highlight;
            public override Color ButtonSelectedBorder => border;
            public override Color ButtonPressedGradientBegin => highlight;
            public override Color ButtonPressedGradientMiddle => highlight;
            public override Color ButtonPressedGradientEnd => highlight;
            public override Color ButtonCheckedGradientBegin => highlight;
            public override Color ButtonCheckedGradientMiddle => highlight;
            public override Color ButtonCheckedGradientEnd => highlight;
            public override Color CheckBackground => highlight;
            public override Color CheckSelectedBackground => highlight;
            public override Color CheckPressedBackground => highlight;
        }
    }
}
