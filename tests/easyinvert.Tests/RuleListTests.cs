/*
 * Tests Form1's rule grid, which is backed by Settings.Default.softwareList and windowList. Each
 * rule is stored as a comma-separated line that begins with the name, enable, full screen and
 * match type fields. Run fills one list and then shows it, through windowMenu_Click or the Refresh
 * menu. ClickCell stands in for a left click on a cell by calling the grid's CellMouseClick
 * handler. Every change is checked in the stored line, which shows that the grid writes back at
 * once.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using easyinvert.Properties;
using Xunit;

namespace easyinvert.Tests
{
    public class RuleListTests
    {
        // Form1's grid columns (RowType): tick box, enable, name, filter, full screen, header type.
        const int Tick = 0, Enable = 1, Name = 2, FullScreen = 4, HeaderType = 5;

        [Fact]
        public void AddToggleAndDeleteChangeTheSavedList()
        {
            Run(true, new string[0], form =>
            {
                // A new line in the window view goes to windowList only, with a generated name and
                // the defaults 1,0,0,0,-1.
                UI.Click(form.addMenu, form.newLineMenu, "addMenu_DropDownItemClicked", form);
                Assert.Empty(Settings.Default.softwareList);
                string name = Assert.Single(Settings.Default.windowList.Cast<string>()).Split(',')[0];
                Assert.Equal(name + ",1,0,0,0,-1", Settings.Default.windowList[0]);

                // Each click toggles its stored field: enable goes from 1 to 0 and full screen
                // from 0 to 1.
                ClickCell(form, Enable, 0);
                ClickCell(form, FullScreen, 0);
                Assert.Equal(name + ",0,1,0,0,-1", Settings.Default.windowList[0]);

                // Ticking the row selects it for the Selected menu's Delete.
                ClickCell(form, Tick, 0);
                UI.Click(form.selectedMenu, form.deleteMenu, "selectedMenu_DropDownItemClicked", form);
                Assert.Empty(Settings.Default.windowList);
                Assert.Equal(0, form.dataGridView1.Rows.Count);
            });
        }

        [Fact]
        public void EditedNameIsSavedWithCommasReplaced()
        {
            Run(false, new[] { "old,1,0,0,0,-1" }, form =>
            {
                // Setting the value raises CellValueChanged as a committed edit does.
                form.dataGridView1.Rows[0].Cells[Name].Value = "a,b,c";
                // A comma would split the stored line, so commas become underscores in both the
                // cell and the list.
                Assert.Equal("a_b_c", form.dataGridView1.Rows[0].Cells[Name].Value);
                Assert.Equal("a_b_c,1,0,0,0,-1", Settings.Default.softwareList[0]);
            });
        }

        [Theory]
        [InlineData(true, "1230")]   // window list: Equal, Contains, StartWith, EndWith, Equal
        [InlineData(false, "0000")]  // software list: always exact, the cell is fixed
        public void HeaderTypeClicksCycleInWindowListOnly(bool window, string expected)
        {
            Run(window, new[] { "x,1,0,0,0,-1" }, form =>
            {
                string seen = "";
                for (int i = 0; i < 4; i++)
                {
                    ClickCell(form, HeaderType, 0);
                    // Field 3 of the stored line is read after every click, adding one digit per
                    // click.
                    seen += (window ? Settings.Default.windowList : Settings.Default.softwareList)[0].Split(',')[3];
                }
                Assert.Equal(expected, seen);
            });
        }

        [Fact]
        public void SearchTicksMatchingRowsAndCounterFollows()
        {
            Run(false, new[] { "Notepad,1,0,0,0,-1", "mspaint,1,0,0,0,-1", "my notes,1,0,0,0,-1" }, form =>
            {
                // [3/0] means three rows, none of them ticked.
                Assert.Equal("[3/0]", form.lbItemNumbers.Text);
                Assert.Equal(UI.Get(form, "minTextWidth"), form.tbSearch.Width);

                form.tbSearch.Text = "NOTE";
                // The match ignores case: "NOTE" ticks "Notepad" and "my notes" but not "mspaint".
                // The tick state is kept in the cell's Tag.
                Assert.Equal(new[] { true, false, true }, form.dataGridView1.Rows.Cast<DataGridViewRow>().Select(r => (bool)r.Cells[Tick].Tag));
                Assert.Equal("[3/2]", form.lbItemNumbers.Text);

                // An empty search unticks every row again.
                form.tbSearch.Text = "";
                Assert.Equal("[3/0]", form.lbItemNumbers.Text);
            });
        }

        /// <summary>
        /// Runs body on a started Form1 showing the window or software list, which holds the
        /// rules.
        /// </summary>
        static void Run(bool window, string[] rules, Action<Form1> body)
        {
            UI.WithForm1(form =>
            {
                (window ? Settings.Default.windowList : Settings.Default.softwareList).AddRange(rules);
                if (window)
                    UI.Call(form, "windowMenu_Click", form.windowMenu, EventArgs.Empty);
                else
                    UI.Click(form.dataMenu, form.refreshMenu, "dataMenu_DropDownItemClicked", form);
                body(form);
            });
        }

        static void ClickCell(Form1 form, int column, int row)
        {
            // The point 5,5 lies inside the cell; the row and column come from the indices passed
            // in the event arguments.
            MouseEventArgs left = new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0);
            UI.Call(form, "dataGridView1_CellMouseClick", form.dataGridView1, new DataGridViewCellMouseEventArgs(column, row, 5, 5, left));
        }
    }
}
