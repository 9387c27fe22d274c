using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace easyinvert.Tests
{
    public class StartTests
    {
        [Fact]
        public void FirstStartOpensMainWindowInsideTrial()
        {
            Form1 form = null;
            Thread start = new Thread(() => typeof(Form1).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] }));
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
                Assert.True(form.Visible);
                Assert.NotNull(form.notifyIcon1.Icon);
                UI.Set(form, "exitCtxMenuClicked", true);
                form.Close();
            }));
            Assert.True(start.Join(TimeSpan.FromSeconds(20)));
        }
    }
}
