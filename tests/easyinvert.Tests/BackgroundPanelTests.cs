/*
 * Drives the background panel that Form1 opens on its hotkey, and the theme lines that colour it.
 * Hotkey fakes the hotkey message by invoking the non-public WndProc, pumps messages, and finds
 * the panel by its form name. Tests set the filter type and backPanelAppearanceData first, because
 * the panel reads its theme when it opens. The editor test saves through FormSetBackground twice
 * and then parses the stored line with getBackPanelStruct, the same parser the last theory checks
 * directly.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using easyinvert.Properties;
using Xunit;

namespace easyinvert.Tests
{
    public class BackgroundPanelTests
    {

        // The hotkey as Windows delivers it: WM_HOTKEY with the registered id 1.
        static Form Hotkey(Form1 form)
        {
            object[] args = { Message.Create(form.Handle, 0x0312, (IntPtr)1, IntPtr.Zero) };
            // WndProc is protected, so reflection hands it the message directly without a real key
            // press.
            typeof(Form1).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, args);
            // Pumping lets the panel be created and shown before OpenForms is searched.
            UI.Pump();
            // Looked up by the panel's form Name, not its caption; the result is null when no
            // panel opened.
            return Application.OpenForms["backFormName"];
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void HotkeyOpensPanelInThemeOfCurrentState(bool filterOn)
        {
            UI.WithForm1(form =>
            {
                Settings.Default.winToolsFilterType = 3;
                Settings.Default.backPanelAppearanceData[3] = "200,100,50,0,0";
                Settings.Default.backPanelAppearanceData[13] = "10,20,30,0,0";
                if (filterOn)
                    UI.Call(form, "winToolsFilterToggle");

                Form panel = Hotkey(form);

                Assert.NotNull(panel);
                Assert.Equal(filterOn ? Color.FromArgb(200, 100, 50) : Color.FromArgb(10, 20, 30), panel.BackColor);
            });
        }

        // closeBackFormInt: 0 None, 1 Click, 2 DoubleClick.
        [Theory]
        [InlineData(1, "OnClick", true)]
        [InlineData(0, "OnClick", false)]
        [InlineData(2, "OnDoubleClick", true)]
        [InlineData(2, "OnClick", false)]
        public void PanelClosesOnlyByTheChosenClick(int closeMode, string click, bool closes)
        {
            UI.WithForm1(form =>
            {
                // For example, mode 2 closes the panel on OnDoubleClick but ignores a plain
                // OnClick.
                Settings.Default.closeBackFormInt = closeMode;
                Form panel = Hotkey(form);
                // OnClick and OnDoubleClick are the panel's protected event raisers, called by
                // name in place of real mouse input.
                UI.Call(panel, click, EventArgs.Empty);
                UI.Pump();

                Assert.Equal(closes, Application.OpenForms["backFormName"] == null);
            });
        }

        // -1 opens the theme of the default filter; its Normal Background view edits line 13.
        [Theory]
        [InlineData(false, 4)]
        [InlineData(true, 13)]
        public void ThemeSavedFromEditorReadsBack(bool normalView, int index)
        {
            UI.WithForm1(form =>
            {
                Settings.Default.winToolsFilterType = 4;
                // The line the test does not target must come through both saves unchanged, which
                // proves the editor writes only one line.
                int otherIndex = index == 13 ? 4 : 13;
                string other = Settings.Default.backPanelAppearanceData[otherIndex];
                UI.OnDialog<FormSetBackground>(editor =>
                {
                    if (normalView)
                        UI.Call(editor, "normalBackgroundMenu_Click", UI.Get(editor, "normalBackgroundMenu"), EventArgs.Empty);
                    ((TrackBar)UI.Get(editor, "trackBarR")).Value = 12;
                    ((TrackBar)UI.Get(editor, "trackBarG")).Value = 34;
                    ((TrackBar)UI.Get(editor, "trackBarB")).Value = 56;
                    ((RadioButton)UI.Get(editor, "rb5")).PerformClick();
                    ((CheckBox)UI.Get(editor, "cbInvert")).Checked = true;
                    // Saved while the dialog is still open; getBackPanelStruct should read the
                    // stored line back as colour 12,34,56, image 5 and invert on.
                    UI.Call(editor, "saveMenu_Click", UI.Get(editor, "saveMenu"), EventArgs.Empty);
                });
                // Opening the editor from the menu runs the handler registered just above.
                UI.Click(form.editorMenu, form.backgroundThemeMenu, "editorMenu_DropDownItemClicked", form);
                // Reopened, another image and Restore tick the saved image again, so a second save keeps it.
                UI.OnDialog<FormSetBackground>(editor =>
                {
                    if (normalView)
                        UI.Call(editor, "normalBackgroundMenu_Click", UI.Get(editor, "normalBackgroundMenu"), EventArgs.Empty);
                    ((RadioButton)UI.Get(editor, "rb2")).PerformClick();
                    UI.Call(editor, "restoreMenu_Click", UI.Get(editor, "restoreMenu"), EventArgs.Empty);
                    UI.Call(editor, "saveMenu_Click", UI.Get(editor, "saveMenu"), EventArgs.Empty);
                });
                UI.Click(form.editorMenu, form.backgroundThemeMenu, "editorMenu_DropDownItemClicked", form);

                BackPanelStruct theme = Form1.getBackPanelStruct(Settings.Default.backPanelAppearanceData[index]);
                Assert.Equal(Color.FromArgb(12, 34, 56), theme.Color);
                Assert.Equal(5, theme.ImageNumber);
                Assert.True(theme.ImageInvert);
                Assert.Equal(other, Settings.Default.backPanelAppearanceData[otherIndex]);
            });
        }

        [Theory]
        [InlineData("0,0,0,3,1", 0, 0, 0, 3, true)]
        [InlineData("255,128,7,0,0", 255, 128, 7, 0, false)]
        public void ThemeLineReadsAsColourImageAndInvert(string line, int r, int g, int b, int image, bool invert)
        {
            // The line holds R,G,B,image,invert separated by commas: "255,128,7,0,0" gives colour
            // (255,128,7), image 0, and invert off because its last field is 0.
            BackPanelStruct theme = Form1.getBackPanelStruct(line);

            Assert.Equal(Color.FromArgb(r, g, b), theme.Color);
            Assert.Equal(image, theme.ImageNumber);
            Assert.Equal(invert, theme.ImageInvert);
        }
    }
}
