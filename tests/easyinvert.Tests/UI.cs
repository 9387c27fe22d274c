/*
 * Helpers for the tests in this namespace. Run gives each test body its own STA thread, then
 * reports any exception or timeout to the calling test. WithForm1 builds on Run and StartForm1 and
 * always closes the form afterwards. Get, Set and Call reach members by name through reflection,
 * including private and static ones. ScreenEffects reroutes the process's standard error into a
 * temporary file while an action runs, then parses the effect lines out of it; Flat and Identity
 * give the values those lines are compared with.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using easyinvert.Properties;

namespace easyinvert.Tests
{
    /// <summary>
    /// Runs test bodies on a WinForms thread of their own, answers modal dialogs, reaches
    /// Form1's private members, and reads the colour effect that the stand-in prints.
    /// </summary>
    static class UI
    {
        public static void Run(Action body)
        {
            // Written by the UI thread and read here only after Join has returned, so the
            // exception crosses threads this way.
            Exception error = null;
            Thread thread = new Thread(() =>
            {
                try
                {
                    body();
                }
                catch (Exception exception)
                {
                    error = exception;
                }
                finally
                {
                    // Forms are disposed on the thread that created them, whether body passed or
                    // threw; ToList works on a copy, since disposing a form can change OpenForms.
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                        form.Dispose();
                }
            });
            // WinForms needs a single-threaded apartment for its windows and dialogs, so this is
            // set before Start.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            // A body stuck in a modal loop or in a wait fails the test after 60 seconds rather
            // than blocking the whole run.
            if (!thread.Join(TimeSpan.FromSeconds(60)))
                throw new TimeoutException("UI thread did not finish");
            if (error != null)
                throw new Exception(error.Message, error);
        }

        /// <summary>
        /// A first-run state: default settings, a trial started, and a shown main window.
        /// </summary>
        public static Form1 StartForm1()
        {
            Settings.Default.Reset();
            // Called after Reset and before the form is built, in the same order as Program.Main.
            ClassKey.checkActivated();
            Form1 form = new Form1();
            form.Show();
            // Lets the messages queued by Show run before the test body starts.
            Pump();
            return form;
        }

        /// <summary>
        /// Runs body on a started Form1, then exits it as the tray's Exit does, which turns the
        /// filter off and removes its hotkey and foreground hook.
        /// </summary>
        public static void WithForm1(Action<Form1> body)
        {
            Run(() =>
            {
                Form1 form = StartForm1();
                try
                {
                    body(form);
                }
                finally
                {
                    Set(form, "exitCtxMenuClicked", true);
                    form.Close();
                }
            });
        }

        public static void Pump()
        {
            // Ten rounds of DoEvents with 10 ms sleeps, about 100 ms in all, so that timers and
            // posted messages get a turn.
            for (int i = 0; i < 10; i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Runs answer on the next shown dialog of type T, from a timer of the calling UI
        /// thread, which the dialog's modal loop keeps running.
        /// </summary>
        public static void OnDialog<T>(Action<T> answer) where T : Form
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // Only a visible form of type T counts, so one that exists but has not been shown
                // yet is passed over.
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (dialog == null)
                    return;
                // Stopped before answer runs, so a dialog still open during answer is not answered
                // again on the next tick.
                timer.Stop();
                answer(dialog);
            };
            timer.Start();
        }

        public static object Get(object target, string name)
        {
            // A Type as target means a static member, reached with a null instance; an unknown
            // name leaves field null and throws here.
            Type type = target as Type ?? target.GetType();
            FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
            return field.GetValue(target is Type ? null : target);
        }

        public static void Set(object target, string name, object value)
        {
            Type type = target as Type ?? target.GetType();
            type.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).SetValue(target is Type ? null : target, value);
        }

        public static object Call(object target, string name, params object[] args)
        {
            Type type = target as Type ?? target.GetType();
            // Matches on name and argument count only: with two overloads of equal length the
            // first found is used, and no match throws.
            MethodInfo method = type.GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public)
                .First(m => m.Name == name && m.GetParameters().Length == args.Length);
            try
            {
                return method.Invoke(target is Type ? null : target, args);
            }
            catch (TargetInvocationException exception)
            {
                // Unwraps the reflection wrapper, so that tests see the handler's own exception
                // type.
                throw exception.InnerException;
            }
        }

        public static void Click(ToolStripItem parent, ToolStripItem item, string handler, object form)
        {
            // Acts as if item were clicked in the parent strip's ItemClicked event.
            Call(form, handler, parent, new ToolStripItemClickedEventArgs(item));
        }

        [DllImport("libc")]
        static extern int dup(int fd);
        [DllImport("libc")]
        static extern int dup2(int fd, int fd2);
        [DllImport("libc", SetLastError = true)]
        static extern int open(string path, int flags, int mode);
        [DllImport("libc")]
        static extern int close(int fd);

        /// <summary>
        /// The matrices that the stand-in's MagSetFullscreenColorEffect printed on standard
        /// error while act ran, each as 25 numbers.
        /// </summary>
        public static float[][] ScreenEffects(Action act)
        {
            string path = Path.GetTempFileName();
            // Keeps a duplicate of descriptor 2 so standard error can be put back afterwards.
            int saved = dup(2);
            int file = open(path, 0x241, Convert.ToInt32("644", 8));
            dup2(file, 2);
            // Descriptor 2 now refers to the file, so the descriptor open returned is no longer
            // needed.
            close(file);
            try
            {
                act();
            }
            finally
            {
                // Restores standard error even when act throws, then closes the saved duplicate.
                dup2(saved, 2);
                close(saved);
            }
            // The text after the first colon is split on spaces and parsed with the invariant
            // culture; any other lines in the file are skipped.
            return File.ReadAllLines(path)
                .Where(line => line.StartsWith("MagSetFullscreenColorEffect:"))
                .Select(line => line.Substring(line.IndexOf(':') + 1).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(v => float.Parse(v, System.Globalization.CultureInfo.InvariantCulture)).ToArray())
                .ToArray();
        }

        public static float[] Flat(Form1.MAGCOLOREFFECT effect)
        {
            // Rounds each entry to two decimals, in the order the transform enumerates, to give a
            // flat array for Assert.Equal.
            return effect.transform.Cast<float>().Select(v => (float)Math.Round(v, 2)).ToArray();
        }

        /// <summary>
        /// Ones at entries 0, 6, 12, 18 and 24 make the 5×5 identity, which the tests expect when
        /// the filter is off.
        /// </summary>
        public static readonly float[] Identity = { 1, 0, 0, 0, 0, 0, 1, 0, 0, 0, 0, 0, 1, 0, 0, 0, 0, 0, 1, 0, 0, 0, 0, 0, 1 };
    }
}
