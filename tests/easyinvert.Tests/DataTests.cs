/*
 * Tests Form1's data features: export and import of the rule lists through a .wei file, refusal of
 * files that are not exports, and the dark theme and classic font switches. AnswerFileDialog
 * answers file dialogs by polling on a timer for Mono's dialog form and filling it in. It must
 * therefore be armed before the menu handler that opens the dialog. Lists snapshots the four
 * settings collections, so whole states can be compared before and after.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using easyinvert.Properties;
using Xunit;

namespace easyinvert.Tests
{
    public class DataTests
    {
        [Fact]
        public void ExportThenImportIntoEmptySettingsGivesTheListsBack()
        {
            UI.WithForm1(form =>
            {
                Settings s = Settings.Default;
                s.softwareList.Add("notepad,1,0,0,0,2");
                s.windowList.AddRange(new[] { "Calc,0,1,3,1,-1", "Paint,1,0,1,0,5" });
                s.customFilters[1] = "50,0,0,0,0,0,50,0,0,0,0,0,50,0,0,0,0,0,100,0,0,0,0,0,100";
                s.backPanelAppearanceData[13] = "1,2,3,4,1";
                // The snapshot is taken after the additions, so the import must bring back exactly
                // these four lists.
                string[][] expected = Lists();
                string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".wei");

                AnswerFileDialog(path);
                UI.Call(form, "exportMenu_Click", form.exportMenu, EventArgs.Empty);
                Assert.True(File.Exists(path));

                // Reset empties the lists, so whatever is in them afterwards can only have come
                // from the imported file.
                s.Reset();
                Assert.Empty(s.softwareList);
                AnswerFileDialog(path);
                // Registered before importMenu_Click shows FormImport; pressing OK accepts the
                // import.
                UI.OnDialog<FormImport>(f => f.btnOK.PerformClick());
                UI.Call(form, "importMenu_Click", form.importMenu, EventArgs.Empty);

                Assert.Equal(expected, Lists());
                // After import the grid shows the software list, with the rule's name in column 2.
                Assert.Equal("notepad", form.dataGridView1.Rows.Cast<DataGridViewRow>().Single().Cells[2].Value);
                File.Delete(path);
            });
        }

        [Theory]
        [InlineData("not xml at all")]
        [InlineData("<EasyInvert><Other>x,1,0,0,0,-1</Other></EasyInvert>")]
        public void ImportRefusesFileThatIsNotAnExport(string content)
        {
            UI.WithForm1(form =>
            {
                Settings.Default.softwareList.Add("kept,1,0,0,0,-1");
                string[][] before = Lists();
                string path = Path.GetTempFileName();
                File.WriteAllText(path, content);

                bool told = false;
                UI.OnDialog<FormMessage>(m => { told = true; m.Close(); });
                // The file is checked when FormImport is constructed, so OK is already disabled
                // before ShowDialog.
                FormImport import = new FormImport(path);
                Assert.False(import.btnOK.Enabled);
                // Showing the dialog reports the problem through a FormMessage and never ends with
                // OK.
                Assert.NotEqual(DialogResult.OK, import.ShowDialog());
                Assert.True(told);
                Assert.Equal(before, Lists());
                File.Delete(path);
            });
        }

        [Fact]
        public void DarkThemeIsSavedAndColoursTheForm()
        {
            UI.WithForm1(form =>
            {
                Color light = form.BackColor;
                Color lightStrip = form.menuStrip1.BackColor;
                UI.Click(form.othersMenu, form.darkThemeMenu, "othersMenu_DropDownItemClicked", form);
                // Reload reads the stored settings back, proving the choice was saved and not only
                // set in memory.
                Settings.Default.Reload();
                Assert.True(Settings.Default.darkTheme);
                // Compared through ToArgb so only the channel values count, not how each Color was
                // created.
                Assert.Equal(Color.FromArgb(32, 32, 32).ToArgb(), form.BackColor.ToArgb());
                Assert.Equal(form.BackColor, form.dataGridView1.BackgroundColor);
                Assert.Equal(form.BackColor, form.menuStrip1.BackColor);

                UI.Click(form.othersMenu, form.darkThemeMenu, "othersMenu_DropDownItemClicked", form);
                Assert.False(Settings.Default.darkTheme);
                Assert.Equal(light, form.BackColor);
                Assert.Equal(lightStrip, form.menuStrip1.BackColor);
            });
        }

        [Fact]
        public void ClassicFontButtonSwitchesTheFont()
        {
            UI.WithForm1(form =>
            {
                Assert.Equal(9F, form.Font.Size);
                // The classic font button is clicked through the status strip's ItemClicked
                // handler.
                UI.Call(form, "statusStrip1_ItemClicked", form.statusStrip1, new ToolStripItemClickedEventArgs(form.toolStripClassicFont));
                Assert.True(Settings.Default.classicFontStyle);
                // The normal font is 9 points and the classic one 8.25.
                Assert.Equal(8.25F, form.Font.Size);
            });
        }

        static string[][] Lists()
        {
            Settings s = Settings.Default;
            // Each StringCollection becomes a string array, so xUnit compares the contents and not
            // the references.
            return new[] { s.softwareList, s.windowList, s.customFilters, s.backPanelAppearanceData }
                .Select(list => list.Cast<string>().ToArray()).ToArray();
        }

        /// <summary>
        /// Mono's file dialogs are a Form (CommonDialog.DialogForm) owned by the FileDialog: type
        /// the path into its file name box and press its Open / Save button, as a user would.
        /// </summary>
        static void AnswerFileDialog(string path)
        {
            // A Windows Forms timer ticks on the UI thread inside the dialog's own message loop,
            // so it can act while ShowDialog is blocking the handler that opened the dialog.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "DialogForm");
                if (dialog == null)
                    return;
                // Stopped before filling in, so a tick during the click cannot answer the dialog
                // twice.
                timer.Stop();
                // The dialog form's owner is the FileDialog whose private controls are filled in.
                object fileDialog = UI.Get(dialog, "owner");
                ((ComboBox)FileDialogField(fileDialog, "fileNameComboBox")).Text = path;
                ((Button)FileDialogField(fileDialog, "openSaveButton")).PerformClick();
            };
            timer.Start();
        }

        static object FileDialogField(object fileDialog, string name)
        {
            // These fields are private to FileDialog, hence the NonPublic binding flags.
            return typeof(FileDialog).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(fileDialog);
        }
    }
}
