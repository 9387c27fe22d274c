/*
 * Checks language switching through Form1's Languages menu and LangClass: built-in Hungarian and
 * English texts, a translation saved with FormTranslate and then chosen as Custom, fallback from
 * an incomplete custom.txt, and dark-theme colours. getTextFromDict looks a key up in the active
 * dictionary. languageChangedInit rebuilds that dictionary from Settings.Default.currentLanguage,
 * so every test that changes the language switches back to English before it ends.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using easyinvert.Properties;
using Xunit;

namespace easyinvert.Tests
{
    public class LanguageTests
    {
        [Fact]
        public void HungarianChangesMenuTextsAndEnglishRestoresThem()
        {
            UI.WithForm1(form =>
            {
                UI.Click(form.languagesMenu, form.hungarianMenu, "languagesMenu_DropDownItemClicked", form);
                Assert.Equal("Kijelölés", form.selectMenu.Text);
                Assert.Equal("Beállítások", form.toolStripSettings.ToolTipText);

                UI.Click(form.languagesMenu, form.englishMenu, "languagesMenu_DropDownItemClicked", form);
                Assert.Equal("Select", form.selectMenu.Text);
                Assert.Equal("Settings", form.toolStripSettings.ToolTipText);
            });
        }

        [Fact]
        public void TranslatedTextShowsAfterChoosingCustom()
        {
            UI.WithForm1(form =>
            {
                UI.OnDialog<FormTranslate>(f =>
                {
                    DataGridView grid = (DataGridView)UI.Get(f, "dataGridView1");
                    // Finds the row whose key column reads "Select" and edits its column 2, the
                    // translated text.
                    grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == "Select").Cells[2];
                    grid.BeginEdit(true);
                    // The text goes in through the editing control, as typing would, and not
                    // straight into the cell value.
                    grid.EditingControl.Text = "Pick";
                    ((Button)UI.Get(f, "btnOK")).PerformClick();
                });
                // Translate only stores the text; the menus show it only after Custom is chosen.
                UI.Click(form.languagesMenu, form.translateMenu, "languagesMenu_DropDownItemClicked", form);
                UI.Click(form.languagesMenu, form.customMenu, "languagesMenu_DropDownItemClicked", form);
                Assert.Equal("Pick", form.selectMenu.Text);

                // Back to English, so later tests see the default texts.
                UI.Click(form.languagesMenu, form.englishMenu, "languagesMenu_DropDownItemClicked", form);
            });
        }

        // A Custom file without the text of "toolStripAdd", or with an empty one.
        [Theory]
        [InlineData("All=Tout")]
        [InlineData("All=Tout\ntoolStripAdd=")]
        public void MissingTextFallsBackToEnglish(string file)
        {
            // Custom texts are read from easyinvert\custom.txt in the user's application data
            // folder, one key=text pair per line, as in "All=Tout".
            string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "easyinvert", "custom.txt");
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, file);
            // Together with the file written above, language 13 makes languageChangedInit load
            // these custom texts, as the "Tout" check shows.
            Settings.Default.currentLanguage = 13;
            try
            {
                LangClass.languageChangedInit();
                Assert.Equal("Tout", LangClass.getTextFromDict("All"));
                Assert.Equal("Add new item", LangClass.getTextFromDict("toolStripAdd"));
                // A key that English lacks as well comes back as the key itself.
                Assert.Equal("NoSuchKey", LangClass.getTextFromDict("NoSuchKey"));
            }
            finally
            {
                File.Delete(path);
                Settings.Default.currentLanguage = 0;
                // Runs after the file is deleted, so other tests get the default dictionary.
                LangClass.languageChangedInit();
            }
        }

        [Fact]
        public void DarkThemeMenuRecoloursFormsAndBack()
        {
            UI.WithForm1(form =>
            {
                Color dark = Color.FromArgb(32, 32, 32);
                UI.Click(form.othersMenu, form.darkThemeMenu, "othersMenu_DropDownItemClicked", form);
                Assert.True(Settings.Default.darkTheme);
                Assert.Equal(dark, form.BackColor);
                Assert.Equal(Color.White, form.ForeColor);
                Assert.Equal(Color.FromArgb(62, 62, 62), form.tbSearch.BackColor);
                // A FormMessage created now is dark too, so the theme reaches dialogs opened
                // later.
                using (FormMessage message = new FormMessage("", "", false, form))
                    Assert.Equal(dark, message.BackColor);

                UI.Click(form.othersMenu, form.darkThemeMenu, "othersMenu_DropDownItemClicked", form);
                Assert.False(Settings.Default.darkTheme);
                // Turning the theme off restores the system colours.
                Assert.Equal(SystemColors.Control, form.BackColor);
                Assert.Equal(SystemColors.Window, form.tbSearch.BackColor);
            });
        }
    }
}
