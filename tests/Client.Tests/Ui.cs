/*
 * Test helper: runs the client's screens on one UI thread with its own message loop, answers the
 * message boxes they raise (Yes, else OK, again at each tick until they close) and records their
 * texts (all but the notice that the local server SEO.exe is missing, which each home panel load
 * raises), reads back the hints on screen, and reaches the screens' private controls. The tests
 * share one client and one stand-in, so they run one at a time; a call to the UI thread that
 * hangs fails its test, and the later ones at once.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Client.Tests
{
    public static class Ui
    {
        private const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
        private static readonly Control marshal;
        private static readonly List<string> messages = new List<string>();
        private static readonly HashSet<Form> answered = new HashSet<Form>();
        private static bool blocked;

        static Ui()
        {
            ManualResetEvent ready = new ManualResetEvent(false);
            Control created = null;
            Thread thread = new Thread(() =>
            {
                created = new Control();
                created.CreateControl();
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += (s, e) => AnswerMessageBoxes();
                timer.Start();
                ready.Set();
                Application.Run();
            }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            ready.WaitOne();
            marshal = created;
        }

        public static T Do<T>(Func<T> func)
        {
            // a condition that itself calls Do runs on the UI thread already
            if (!marshal.InvokeRequired)
                return func();
            Assert.False(blocked, "the UI thread hangs since an earlier call");
            IAsyncResult call = marshal.BeginInvoke(func);
            blocked = !call.AsyncWaitHandle.WaitOne(120000);
            Assert.False(blocked, "the UI thread hangs");
            return (T)marshal.EndInvoke(call);
        }

        public static void Do(Action action)
        {
            Do(() => { action(); return 0; });
        }

        /// <summary>
        /// Starts an action that may block (a modal dialog) and returns at once.
        /// </summary>
        public static void Post(Action action)
        {
            marshal.BeginInvoke(action);
        }

        public static bool WaitFor(Func<bool> condition, int milliseconds = 15000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
            {
                if (Do(condition))
                    return true;
                Thread.Sleep(100);
            }
            return false;
        }

        /// <summary>
        /// The texts of the message boxes answered since the last call.
        /// </summary>
        public static string[] TakeMessages()
        {
            lock (messages)
            {
                string[] taken = messages.ToArray();
                messages.Clear();
                return taken;
            }
        }

        public static string WaitForMessage(int milliseconds = 15000)
        {
            string[] found = null;
            WaitFor(() => (found = TakeMessages()).Length > 0, milliseconds);
            return found == null || found.Length == 0 ? null : found[0];
        }

        /// <summary>
        /// Waits until a message box whose text contains the given text has been answered.
        /// </summary>
        public static bool SawMessage(string text, int milliseconds = 15000)
        {
            return WaitFor(() =>
            {
                lock (messages)
                    return messages.RemoveAll(m => m != null && m.Contains(text)) > 0;
            }, milliseconds);
        }

        /// <summary>
        /// Waits until a hint whose text contains the given text is on screen.
        /// </summary>
        public static bool WaitForHint(string text, int milliseconds = 5000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
            {
                if (Hints().Any(h => h.Contains(text)))
                    return true;
                Thread.Sleep(100);
            }
            return false;
        }

        /// <summary>
        /// The texts of the hints (ToolTip windows) now on screen.
        /// </summary>
        public static string[] Hints()
        {
            return Do(() =>
            {
                Hashtable windows = (Hashtable)typeof(Form).Assembly.GetType("System.Windows.Forms.Hwnd").GetField("windows", Any).GetValue(null);
                List<string> hints = new List<string>();
                lock (windows)
                    foreach (object hwnd in windows.Values)
                    {
                        Control control = Control.FromHandle((IntPtr)hwnd.GetType().GetField("handle", Any).GetValue(hwnd));
                        if (control != null && control.GetType().Name == "ToolTipWindow" && control.Visible)
                            hints.Add(control.Text);
                    }
                return hints.ToArray();
            });
        }

        public static T Field<T>(object owner, string name)
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, Any);
                if (field != null)
                    return (T)field.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        public static object Call(object owner, string name, params object[] args)
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                MethodInfo method = type.GetMethod(name, Any | BindingFlags.DeclaredOnly);
                if (method != null)
                    return method.Invoke(owner, args);
            }
            throw new MissingMethodException(owner.GetType().Name, name);
        }

        public static T OpenForm<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().LastOrDefault();
        }

        private static void AnswerMessageBoxes()
        {
            List<Form> forms;
            try { forms = Application.OpenForms.Cast<Form>().ToList(); }
            catch (InvalidOperationException) { return; } // another thread opened or closed a window meanwhile: next tick
            foreach (Form form in forms)
            {
                if (form.GetType().Name != "MessageBoxForm" || !form.Visible || form.IsDisposed)
                    continue;
                string text = (string)form.GetType().GetField("msgbox_text", Any).GetValue(form);
                // The home panel's status pass reports on every load that the local server (SEO.exe) is missing.
                if (answered.Add(form) && !text.StartsWith("未找到程序"))
                    lock (messages)
                        messages.Add(text);
                MessageBoxButtons buttons = (MessageBoxButtons)form.GetType().GetField("msgbox_buttons", Any).GetValue(form);
                DialogResult answer = buttons == MessageBoxButtons.YesNo || buttons == MessageBoxButtons.YesNoCancel ? DialogResult.Yes : DialogResult.OK;
                form.BeginInvoke(new Action(() => { if (!form.IsDisposed) form.DialogResult = answer; }));
            }
        }
    }
}
