using System;
using System.Collections.Specialized;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using easyinvert.Properties;
using Xunit;

namespace easyinvert.Tests
{
    public class FilterTests
    {
        // Mono names a managed program after its assembly ("xunit.console" here), not "mono".
        static readonly string me = Process.GetCurrentProcess().ProcessName;

        [Fact]
        public void FilterChosenInMenuIsToggledByTrayClick()
        {
            Run(form =>
            {
                UI.Click(form.selectWinToolsMenu, form.sepiaWinToolsMenu, "selectWinToolsMenu_DropDownItemClicked", form);
                MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0);

                float[][] on = UI.ScreenEffects(() => UI.Call(form, "notifyIcon1_MouseClick", form.notifyIcon1, click));
                float[][] off = UI.ScreenEffects(() => UI.Call(form, "notifyIcon1_MouseClick", form.notifyIcon1, click));

                Assert.Equal(Filter(WinToolsFilterTypeEnum.Sepia), on.Single());
                Assert.Equal(UI.Identity, off.Single());
            });
        }

        [Fact]
        public void AutoModeAppliesMatchingRuleOnForegroundChange()
        {
            Run(form =>
            {
                Settings.Default.softwareList = Rules("{me},1,0,0,0,5");
                Settings.Default.windowList = Rules("tB rule,1,0,0,0,3");

                // The default filter delay, through the stand-in's hook: its events must come to
                // this thread's message loop, where the delay's timer runs.
                Settings.Default.eventDrivenDelay = (int)DelayEnum.Ms100;
                AutoMode(form, form.windowAutoMenu);
                Assert.Equal(Filter(WinToolsFilterTypeEnum.Sepia), Foreground(form, "tB rule", throughHook: true).Last());
                Assert.Equal(UI.Identity, Foreground(form, "tB other", throughHook: true).Last());
                Settings.Default.eventDrivenDelay = (int)DelayEnum.Disabled;

                AutoMode(form, form.softwareAutoMenu);
                Assert.Equal(Filter(WinToolsFilterTypeEnum.WinTools1), Foreground(form, "tB other").Last());

                // Both rules match: the mode's first list gives the filter.
                AutoMode(form, form.windowSoftwareAutoMenu);
                Assert.Equal(Filter(WinToolsFilterTypeEnum.Sepia), Foreground(form, "tB rule").Last());
                AutoMode(form, form.softwareWindowAutoMenu);
                Assert.Equal(Filter(WinToolsFilterTypeEnum.WinTools1), Foreground(form, "tB rule").Last());
            });
        }

        // Mode Software then Window; filter -1: the filter is turned off.
        [Theory]
        [InlineData("{me},1,0,0,0,5", "tB,1,0,2,1,-1", false, -1)]     // an exclude rule wins over a match
        [InlineData("", "tB rule,1,1,0,0,3", false, -1)]                // full screen only: small window
        [InlineData("", "tB rule,1,1,0,0,3", true, 3)]                  // full screen only: full-screen window
        [InlineData("{me},1,1,0,0,5", "", false, -1)]                   // the same for a software rule
        public void AutoModeHonoursExcludeAndFullScreenOnly(string softwareRule, string windowRule, bool fullScreen, int filter)
        {
            Run(form =>
            {
                Settings.Default.softwareList = Rules(softwareRule);
                Settings.Default.windowList = Rules(windowRule);
                AutoMode(form, form.softwareWindowAutoMenu);

                float[] effect = Foreground(form, "tB rule", fullScreen).Last();

                Assert.Equal(filter < 0 ? UI.Identity : Filter((WinToolsFilterTypeEnum)filter), effect);
            });
        }

        [Fact]
        public void PausedAutoModeIgnoresForegroundChange()
        {
            Run(form =>
            {
                Settings.Default.softwareList = Rules("{me},1,0,0,0,-1");
                AutoMode(form, form.softwareAutoMenu);

                Tray(form, form.pauseAutoModeCtxMenu);
                Assert.Empty(Foreground(form, "tB paused"));

                Tray(form, form.resumeAutoModeCtxMenu);
                // A rule without its own filter (-1) takes the default one.
                Assert.Equal(Filter((WinToolsFilterTypeEnum)Settings.Default.winToolsFilterType), Foreground(form, "tB resumed").Last());
            });
        }

        [Theory]
        [InlineData(true, "Editor,1,0,0,0,-1", "Editor", true)]       // Equal
        [InlineData(true, "Editor,1,0,0,0,-1", "Editor 2", false)]
        [InlineData(true, "dit,1,0,1,0,-1", "Editor", true)]          // Contains
        [InlineData(true, "dix,1,0,1,0,-1", "Editor", false)]
        [InlineData(true, "Edi,1,0,2,0,-1", "Editor", true)]          // Starts
        [InlineData(true, "tor,1,0,2,0,-1", "Editor", false)]
        [InlineData(true, "tor,1,0,3,0,-1", "Editor", true)]          // Ends
        [InlineData(true, "Edi,1,0,3,0,-1", "Editor", false)]
        [InlineData(true, "Editor,0,0,0,0,-1", "Editor", false)]      // disabled
        [InlineData(true, ",1,0,1,0,-1", "Editor", false)]            // empty pattern
        [InlineData(true, "Editor,1,0,0,1,-1", "Editor", false)]      // exclude rules count only in the exclude pass
        [InlineData(true, "a_b,1,0,0,0,-1", "a,b", true)]             // commas are stored as _
        [InlineData(false, "mono,1,0,0,0,-1", "mono", true)]
        [InlineData(false, "mon,1,0,1,0,-1", "mono", false)]          // software names match exactly only
        [InlineData(false, "mono,0,0,0,0,-1", "mono", false)]
        public void RuleMatching(bool window, string rule, string name, bool matches)
        {
            Run(form =>
            {
                Form1.DataTypeEnum type = window ? Form1.DataTypeEnum.Window : Form1.DataTypeEnum.Software;
                object include = Enum.ToObject(typeof(Form1).GetNestedType("ExcludeEnum", BindingFlags.NonPublic), 0);

                object found = UI.Call(form, "getCurrentSavedData", Rules("Other,1,0,0,0,-1", rule), name, type, include);

                Assert.Equal(matches, found != null);
            });
        }

        // A started Form1 with the filter delay off, so foreground changes act at once.
        internal static void Run(Action<Form1> body)
        {
            // One filter state per process: earlier tests' forms may have left it on.
            UI.Set(typeof(Form1), "winToolsFilterStatus", false);
            UI.WithForm1(form =>
            {
                Settings.Default.eventDrivenDelay = (int)DelayEnum.Disabled;
                body(form);
            });
        }

        static StringCollection Rules(params string[] rules)
        {
            StringCollection collection = new StringCollection();
            collection.AddRange(rules.Where(r => r != "").Select(r => r.Replace("{me}", me)).ToArray());
            return collection;
        }

        static float[] Filter(WinToolsFilterTypeEnum type)
        {
            return UI.Flat(Form1.winToolsFilterList[(int)type]);
        }

        static void AutoMode(Form1 form, ToolStripItem item)
        {
            UI.Click(form.autoModeMenu, item, "autoModeMenu_DropDownItemClicked", form);
        }

        internal static void Tray(Form1 form, ToolStripItem item)
        {
            UI.Call(form, "iconCtxMenuStrip_ItemClicked", form.iconCtxMenuStrip, new ToolStripItemClickedEventArgs(item));
        }

        // Shows a window, gives it the X input focus (the stand-in's foreground) and pumps past the
        // hook's 250 ms poll. Through the hook, the matrices printed meanwhile are returned; else
        // the change is then reported on this thread by hand.
        static float[][] Foreground(Form1 form, string title, bool fullScreen = false, bool throughHook = false)
        {
            Form window = new Form { Text = title, StartPosition = FormStartPosition.Manual, Bounds = new Rectangle(40, 40, 300, 200) };
            if (fullScreen)
            {
                window.FormBorderStyle = FormBorderStyle.None;
                window.Bounds = Screen.PrimaryScreen.Bounds;
            }
            window.Show();
            UI.Pump();
            float[][] effects = UI.ScreenEffects(() =>
            {
                using (Process focus = Process.Start(new ProcessStartInfo("xdotool", "windowfocus --sync " + window.Handle) { UseShellExecute = false }))
                    Assert.True(focus.WaitForExit(10000) && focus.ExitCode == 0);
                for (int i = 0; i < 10; i++)
                    UI.Pump();
            });
            return throughHook ? effects : UI.ScreenEffects(() => UI.Call(form, "WinEventProc", IntPtr.Zero, 3u, window.Handle, 0, 0, 0u, 0u));
        }
    }
}
