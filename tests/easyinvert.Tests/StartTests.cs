using System;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace easyinvert.Tests
{
    public class StartTests
    {
        // The X window's own state, through the stand-in, as FormAddList asks it.
        [DllImport("user32.dll")]
        static extern bool IsWindowVisible(IntPtr hWnd);

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void FirstStartOpensMainWindowInsideTrial(bool autostart)
        {
            Form1 form = null;
            bool trayIconRemoved = false;
            Thread start = new Thread(() => typeof(Form1).Assembly.EntryPoint.Invoke(null, new object[] { autostart ? new[] { "autostart" } : new string[0] }));
            start.SetApartmentState(ApartmentState.STA);
            start.IsBackground = true;
            start.Start();
            for (int i = 0; i < 200 && form == null; i++)
            {
                Thread.Sleep(100);
                form = Application.OpenForms.OfType<Form1>().FirstOrDefault(f => (bool)UI.Get(f, "initOk"));
            }

            Assert.NotNull(form);
            Assert.True(ClassKey.activated);
            Assert.Equal(ClassKey.sharewareDays.Days, ClassKey.keyStruct.keyMaxDays);
            Assert.InRange(ClassKey.keyStruct.remainingDays, 30, 31);
            form.Invoke((Action)(() =>
            {
                // An autostart shows only the tray icon.
                Assert.Equal(!autostart, form.Visible);
                Assert.Equal(!autostart, IsWindowVisible(form.Handle));
                Assert.NotNull(form.notifyIcon1.Icon);
                form.notifyIcon1.Disposed += (s, e) => trayIconRemoved = true;
                UI.Set(form, "exitCtxMenuClicked", true);
                form.Close();
            }));
            Assert.True(start.Join(TimeSpan.FromSeconds(20)));
            Assert.True(trayIconRemoved);
        }
    }
}
