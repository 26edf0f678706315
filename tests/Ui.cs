using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using StedySoft.SenseSDK;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Drives the program's modal forms: each step waits for a form it accepts to be open and
    /// acts on it, from a timer that ticks inside whatever modal loop is running.
    /// </summary>
    static class Ui
    {
        public static void Run(Action start, params Action<Form>[] steps)
        {
            var queue = new Queue<Action<Form>>(steps);
            var timer = new Timer { Interval = 50 };
            DateTime deadline = DateTime.Now.AddSeconds(30);
            Exception failure = null;
            Action closeAll = () => { foreach (Form f in Application.OpenForms.Cast<Form>().Reverse().ToList()) f.Close(); };
            timer.Tick += delegate
            {
                if (DateTime.Now > deadline)
                {
                    timer.Stop();
                    failure = failure ?? new TimeoutException(queue.Count + " steps left");
                    closeAll();
                    return;
                }
                Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible);
                if (top == null || queue.Count == 0 || !Equals(top.Tag, null))
                    return;
                top.Tag = "acting";
                Action<Form> step = queue.Dequeue();
                // Run from the message loop, not from this tick: Mono's timer does not tick again
                // inside its own handler, and a step may open a modal box that a later step answers.
                top.BeginInvoke((Action)delegate
                {
                    try { step(top); }
                    catch (Exception ex) { failure = failure ?? ex; closeAll(); }
                    if (!top.IsDisposed) top.Tag = null;
                });
            };
            timer.Start();
            // A form whose closing asks a question cannot be closed from the timer: end the run.
            var watchdog = new System.Threading.Timer(delegate { Console.Error.WriteLine("UI run hung: " + failure); Environment.Exit(3); }, null, 45000, System.Threading.Timeout.Infinite);
            try { start(); }
            finally { timer.Stop(); timer.Dispose(); watchdog.Dispose(); }
            if (failure != null) System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(failure).Throw();
            Assert.Empty(queue);
        }

        public static void Main(params string[] args)
        {
            typeof(FacebookUtil.FbApi).Assembly.GetType("FacebookUtil.Program")
                .GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { args });
        }

        public static string[] Argument
        {
            get { return (string[])typeof(FacebookUtil.FbApi).Assembly.GetType("FacebookUtil.Program").GetField("argument").GetValue(null); }
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);
        }

        public static void Call(object owner, string name, params object[] args)
        {
            owner.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(owner, args);
        }

        /// <summary>Presses a button, first showing the tab page it lies on.</summary>
        public static void Press(Form form, string button)
        {
            Button pressed = Field<Button>(form, button);
            TabPage page = pressed.Parent as TabPage;
            if (page != null)
                ((TabControl)page.Parent).SelectedTab = page;
            pressed.PerformClick();
        }

        public static void Click(object owner, string menuItem)
        {
            Field<MenuItem>(owner, menuItem).PerformClick();
        }

        /// <summary>A tap on a row of a Sense list: press and release at its centre.</summary>
        public static void Tap(SenseListControl list, SensePanelBase item)
        {
            Rectangle r = item.ClientRectangle;
            TapAt(list, r.Left + r.Width / 2, r.Top + r.Height / 2);
        }

        public static void TapAt(Control control, int x, int y)
        {
            var e = new MouseEventArgs(MouseButtons.Left, 1, x, y, 0);
            Call(control, "OnMouseDown", e);
            Call(control, "OnMouseUp", e);
        }

        /// <summary>Answers a message box with the given button, and says what it read.</summary>
        public static Action<Form> Answer(DialogResult result, Action<string> read = null)
        {
            return box =>
            {
                if (read != null) read(string.Join("\n", box.Controls.OfType<Label>().Select(l => l.Text)));
                box.DialogResult = result;
            };
        }
    }

    /// <summary>Each test starts on the device's keys, empty, as the registry stand-in lays them.</summary>
    public abstract class DeviceTest
    {
        protected DeviceTest()
        {
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\HTC", false);
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\BRARIBEX", false);
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\Microsoft\Facebook", false);
            Registry.LocalMachine.DeleteSubKeyTree(@"Software\HTC", false);
            Assembly.Load("DeviceRegistry").GetType("DeviceRegistry.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
        }

        protected static RegistryKey Manila
        {
            get { return Registry.CurrentUser.OpenSubKey(@"Software\HTC\Manila", true); }
        }

        protected static RegistryKey FacebookSdk
        {
            get { return Registry.LocalMachine.OpenSubKey(@"Software\HTC\FacebookSDK", true); }
        }
    }
}
