/*
 * Tests FormSettings: saving values, the autostart Run entry and a new global hotkey, dropping a
 * Run entry that points to another path, Cancel, and loading the defaults for new rows.
 * UI.OnDialog handlers change controls and then enter the Save or Cancel tab, whose Enter handlers
 * act as those buttons. Values are checked after Settings.Default.Reload, so only what was stored
 * counts. runValue and setRunValue read and write the HKCU Run value named by
 * Application.ProductName directly.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using easyinvert.Properties;
using Xunit;

namespace easyinvert.Tests
{
    public class SettingsTests
    {
        const string runKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Run";

        [Fact]
        public void SaveStoresValuesRunEntryAndNewHotkey()
        {
            // Set during the form run but asserted after it, once Form1 has closed.
            bool hotkeyFree = true;
            UI.WithForm1(form =>
            {
                UI.OnDialog<FormSettings>(f =>
                {
                    control<CheckBox>(f, "cbIconTooltip").Checked = false;
                    control<CheckBox>(f, "cbHideClose").Checked = false;
                    control<CheckBox>(f, "cbAutostart").Checked = true;
                    // rbDelay20 is stored as DelayEnum.Ms20 in eventDrivenDelay.
                    control<RadioButton>(f, "rbDelay20").Checked = true;
                    // Shift joins the modifiers already ticked; the check below expects Alt,
                    // Control and Shift together.
                    control<CheckBox>(f, "cbShift").Checked = true;
                    control<ComboBox>(f, "comboHotkey").SelectedItem = Keys.F7;
                    UI.Call(f, "tabSave_Enter", f, EventArgs.Empty);
                });
                UI.Click(form.othersMenu, form.settingsMenu, "othersMenu_DropDownItemClicked", form);
                // Form1 registered the new keys, so the host refuses them to anyone else.
                hotkeyFree = (bool)UI.Call(typeof(Form1), "RegisterHotKey", IntPtr.Zero, 99, 7, (int)Keys.F7);
                if (hotkeyFree)
                    UI.Call(typeof(Form1), "UnregisterHotKey", IntPtr.Zero, 99);
            });

            Settings settings = Settings.Default;
            settings.Reload();
            Assert.False(settings.iconTooltip);
            Assert.False(settings.minimizeClose);
            Assert.Equal((int)DelayEnum.Ms20, settings.eventDrivenDelay);
            Assert.Equal((int)Keys.F7, settings.hotkeyCode);
            Assert.Equal(FormSettings.MOD_ALT | FormSettings.MOD_CONTROL | FormSettings.MOD_SHIFT, settings.hotkeyModifiers);
            Assert.False(hotkeyFree);
            // The Run value is the executable path followed by the autostart argument.
            Assert.Equal(Application.ExecutablePath + " autostart", runValue());
            // Removes the Run entry, so the next test starts without autostart.
            ClassAutostart.setAutostartRegistry(false);
        }

        // Opening the dialog drops a Run entry of another path; Cancel stores nothing.
        [Fact]
        public void StaleRunEntryIsDroppedAndCancelStoresNothing()
        {
            UI.Run(() =>
            {
                Settings.Default.Reset();
                // A Run value that points to another executable counts as stale.
                setRunValue("/elsewhere/easyinvert.exe autostart");
                bool autostartShown = true;
                UI.OnDialog<FormSettings>(f =>
                {
                    autostartShown = control<CheckBox>(f, "cbAutostart").Checked;
                    control<CheckBox>(f, "cbIconTooltip").Checked = false;
                    UI.Call(f, "tabCancel_Enter", f, EventArgs.Empty);
                });
                // The handler sees cbAutostart as the dialog loaded it; entering the Cancel tab
                // must end with DialogResult.Cancel.
                Assert.Equal(DialogResult.Cancel, new FormSettings().ShowDialog());

                Assert.False(autostartShown);
                Assert.Null(runValue());
                Settings.Default.Reload();
                // iconTooltip keeps its default of true, because the unticked box was never saved.
                Assert.True(Settings.Default.iconTooltip);
            });
        }

        // defaultValues: enabled, full screen only, match type; a bad value loads as "100".
        // A stored hotkey outside the key list is kept by Save.
        [Theory]
        [InlineData("013", "013", Keys.B)]
        [InlineData("1", "100", Keys.D0)]
        public void DefaultsForNewRowsLoadAndSave(string stored, string saved, Keys hotkey)
        {
            UI.Run(() =>
            {
                Settings.Default.Reset();
                Settings.Default.defaultValues = stored;
                Settings.Default.hotkeyCode = (int)hotkey;
                // A failed save shows its error and leaves the dialog open: both are closed.
                UI.OnDialog<FormMessage>(m => m.Close());
                // Saving without changes shows how the stored defaults were read and put back into
                // a valid form.
                UI.OnDialog<FormSettings>(f => { UI.Call(f, "tabSave_Enter", f, EventArgs.Empty); f.Close(); });
                Assert.Equal(DialogResult.OK, new FormSettings().ShowDialog());
                Assert.Equal(saved, Settings.Default.defaultValues);
                Settings.Default.Reload();
                // Reload shows that the stored hotkey code survived Save.
                Assert.Equal((int)hotkey, Settings.Default.hotkeyCode);
            });
        }

        static T control<T>(Form form, string name) where T : Control => (T)UI.Get(form, name);

        static object runValue()
        {
            // GetValue returns null when the value is absent, which the Cancel test relies on.
            using (RegistryKey run = Registry.CurrentUser.OpenSubKey(runKey))
                return run.GetValue(Application.ProductName);
        }

        static void setRunValue(string value)
        {
            using (RegistryKey run = Registry.CurrentUser.OpenSubKey(runKey, true))
                run.SetValue(Application.ProductName, value);
        }

    }
}
