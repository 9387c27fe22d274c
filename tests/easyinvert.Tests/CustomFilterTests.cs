/*
 * Checks how custom filters move between the simple editor, the clipboard and the four custom
 * slots. Settings.Default.customFilters stores each slot as 25 comma-separated hundredths of a 5x5
 * colour matrix. Form1.winToolsFilterList holds the loaded matrices, with custom slot n at index 9
 * + n. Each test checks both: Floats turns the hundredths into the floats the list should hold,
 * and UI.Flat flattens the list entry for comparison.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using easyinvert.Properties;
using Xunit;

namespace easyinvert.Tests
{
    public class CustomFilterTests
    {
        /// <summary>
        /// The 5x5 unit matrix in hundredths: 100 on the diagonal, at every sixth value.
        /// </summary>
        const string Identity = "100,0,0,0,0,0,100,0,0,0,0,0,100,0,0,0,0,0,100,0,0,0,0,0,100";
        /// <summary>
        /// The matrix that each accepted clipboard layout should load; "1.5" in the fifth row lands
        /// as 150 at the 21st position.
        /// </summary>
        const string Hundredths = "-39,-34,-27,0,0,-76,-68,-53,0,0,-18,-16,-13,0,0,0,0,0,100,0,150,120,93,0,100";

        static float[] Floats(string hundredths)
        {
            // For example, "-39" becomes -0.39f and "100" becomes 1f.
            return hundredths.Split(',').Select(v => float.Parse(v) / 100f).ToArray();
        }

        [Fact]
        public void SimpleEditorSaveLandsInSettingsAndFilterList()
        {
            UI.WithForm1(form =>
            {
                UI.OnDialog<FormSimpleEditor>(editor =>
                {
                    ((TrackBar)UI.Get(editor, "trackBarR")).Value = 50;
                    ((CheckBox)UI.Get(editor, "cbInverted")).Checked = true;
                    // Choosing the second custom entry in the save menu's drop-down writes
                    // customFilters[1].
                    UI.Click((ToolStripItem)UI.Get(editor, "saveMenu"), (ToolStripItem)UI.Get(editor, "custom2Menu"), "saveMenu_DropDownItemClicked", editor);
                    editor.Close();
                });
                UI.Click(form.editorMenu, form.simpleEditorMenu, "editorMenu_DropDownItemClicked", form);

                // Red at 50 with inversion gives -50 in the top-left corner and -100 for green and
                // blue, and the offset row gets 100 for each inverted channel.
                const string saved = "-50,0,0,0,0,0,-100,0,0,0,0,0,-100,0,0,0,0,0,100,0,100,100,100,0,100";
                Assert.Equal(saved, Settings.Default.customFilters[1]);
                // Custom slot 2 sits at list entry 9 + 1 = 10.
                Assert.Equal(Floats(saved), UI.Flat(Form1.winToolsFilterList[9 + 1]));
            });
        }

        // The three layouts of the format help (where "1.5" reads as 150 and "-0.39" as -39) load;
        // 24 values, 201 (above 2.00) and 10.5 are refused with the help, the slot unchanged.
        [Theory]
        [InlineData("{ -0.39, -0.34, -0.27, 0.00, 0.00 }\n{ -0.76, -0.68, -0.53, 0.00, 0.00 }\n{ -0.18, -0.16, -0.13, 0.00, 0.00 }\n{ 0.00, 0.00, 0.00, 1.00, 0.00 }\n{ 1.5, 1.20, 0.93, 0.00, 1.00 }", Hundredths)]
        [InlineData("{ -0.39f, -0.34f, -0.27f, 0.00f, 0.00f },\n{ -0.76f, -0.68f, -0.53f, 0.00f, 0.00f },\n{ -0.18f, -0.16f, -0.13f, 0.00f, 0.00f },\n{ 0.00f, 0.00f, 0.00f, 1.00f, 0.00f },\n{ 1.50f, 1.20f, 0.93f, 0.00f, 1.00f }", Hundredths)]
        [InlineData(Hundredths, Hundredths)]
        [InlineData("-39,-34,-27,0,0,-76,-68,-53,0,0,-18,-16,-13,0,0,0,0,0,100,0,150,120,93,0", null)]
        [InlineData("-39,-34,-27,0,0,-76,-68,-53,0,0,-18,-16,-13,0,0,0,0,0,100,0,150,120,93,0,201", null)]
        [InlineData("{ 10.5, 0.00, 0.00, 0.00, 0.00 }\n{ 0.00, 1.00, 0.00, 0.00, 0.00 }\n{ 0.00, 0.00, 1.00, 0.00, 0.00 }\n{ 0.00, 0.00, 0.00, 1.00, 0.00 }\n{ 0.00, 0.00, 0.00, 0.00, 1.00 }", null)]
        public void ClipboardLoadTakesListedLayoutsAndRefusesOthers(string text, string expected)
        {
            UI.WithForm1(form =>
            {
                bool helpShown = false;
                UI.OnDialog<FormMessage>(message =>
                {
                    helpShown = true;
                    // Answering No dismisses the help, which only refused text brings up.
                    message.DialogResult = DialogResult.No;
                });
                Clipboard.SetText(text);
                // Confirms the clipboard really holds the text, so a refusal below cannot come
                // from a clipboard failure.
                Assert.Equal(text, Clipboard.GetText());
                UI.Click(form.clipboardMenu, form.loadCustom3Menu, "clipboardMenu_DropDownItemClicked", form);


                // A refused load must leave slot 3 at the Identity a fresh slot holds.
                Assert.Equal(expected ?? Identity, Settings.Default.customFilters[2]);
                Assert.Equal(Floats(expected ?? Identity), UI.Flat(Form1.winToolsFilterList[9 + 2]));
                Assert.Equal(expected == null, helpShown);
            });
        }

        [Fact]
        public void CopiedFilterLoadsBackIntoAnotherSlot()
        {
            UI.WithForm1(form =>
            {
                Settings.Default.customFilters[0] = Hundredths;
                UI.Click(form.clipboardMenu, form.copyCustom1Menu, "clipboardMenu_DropDownItemClicked", form);
                // Copy and load both use the real system clipboard, so slot 1's text passes
                // through it to slot 4.
                UI.Click(form.clipboardMenu, form.loadCustom4Menu, "clipboardMenu_DropDownItemClicked", form);

                Assert.Equal(Hundredths, Settings.Default.customFilters[3]);
            });
        }

        [Fact]
        public void ClearCustomFiltersResetsAllFourToIdentity()
        {
            UI.WithForm1(form =>
            {
                for (int slot = 0; slot < 4; slot++)
                {
                    Settings.Default.customFilters[slot] = Hundredths;
                    // loadCustomFilter pushes each slot into winToolsFilterList, so the clear must
                    // reset the stored strings and the loaded matrices alike.
                    Form1.loadCustomFilter(slot);
                }
                UI.Call(form, "clearCustomFiltersMenu_Click", form.clearCustomFiltersMenu, EventArgs.Empty);

                Assert.Equal(Enumerable.Repeat(Identity, 4), Settings.Default.customFilters.Cast<string>());
                for (int slot = 0; slot < 4; slot++)
                    Assert.Equal(UI.Identity, UI.Flat(Form1.winToolsFilterList[9 + slot]));
            });
        }
    }
}
