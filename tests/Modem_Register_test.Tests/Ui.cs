using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using NORVEVO.telemetryStatus.I;
using Xunit;
using Settings = NORVEVO.telemetryStatus.Properties.Settings;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Modem_Register_test.Tests
{
    /// <summary>
    /// One thread that owns every form of the tests and keeps pumping its messages, as the
    /// program's UI thread does.
    /// </summary>
    static class Ui
    {
        static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();

        static Ui()
        {
            var thread = new Thread(() =>
            {
                while (true)
                {
                    if (work.TryTake(out Action action, 10)) action();
                    Application.DoEvents();
                }
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        public static void Run(Action action)
        {
            Exception error = null;
            var done = new ManualResetEventSlim();
            work.Add(() => { try { action(); } catch (Exception e) { error = e; } finally { done.Set(); } });
            done.Wait();
            if (error != null) ExceptionDispatchInfo.Capture(error is TargetInvocationException ? error.InnerException : error).Throw();
        }

        public static void WaitUntil(Func<bool> condition, int timeoutMs = 20000)
        {
            var deadline = DateTime.Now.AddMilliseconds(timeoutMs);
            while (!condition())
            {
                if (DateTime.Now > deadline) throw new TimeoutException("condition not met");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>
        /// Lets the UI run for a while, as a user waiting for the next modem ticks.
        /// </summary>
        public static void Pump(int ms)
        {
            var until = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < until) { Application.DoEvents(); Thread.Sleep(20); }
        }

        /// <summary>
        /// Answers the next modal dialogs in turn, from inside their modal loops; each step
        /// returns false while the dialog is not ready for it. A dialog left unanswered for 20 s
        /// is closed, so a test fails instead of hanging.
        /// </summary>
        public static void Answer(params Func<Form, bool>[] steps)
        {
            int next = 0;
            Form last = null;
            var giveUp = DateTime.Now.AddSeconds(20);
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal && f != last);
                if (DateTime.Now > giveUp) { timer.Stop(); dialog?.Close(); return; }
                if (dialog == null || !steps[next](dialog)) return;
                last = dialog;
                if (++next == steps.Length) timer.Stop();
            };
            timer.Start();
        }

        /// <summary>
        /// Clicks a dialog's button once the timer's tick is over, so a dialog that the click
        /// opens can be answered by the same timer.
        /// </summary>
        public static Func<Form, bool> Click(string text) => dialog =>
        {
            Button button = All(dialog).OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == text);
            if (button != null) dialog.BeginInvoke((Action)button.PerformClick);
            return button != null;
        };

        /// <summary>
        /// Types a path in a file dialog and opens or saves it.
        /// </summary>
        public static Func<Form, bool> Open(string path) => dialog =>
        {
            ComboBox name = All(dialog).OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown);
            if (name == null) return false;
            name.Text = path;
            return Click("Open")(dialog) || Click("Save")(dialog);
        };

        static System.Collections.Generic.IEnumerable<Control> All(Control c) =>
            c.Controls.Cast<Control>().SelectMany(k => new[] { k }.Concat(All(k)));

        public static T Get<T>(object owner, string field) =>
            (T)owner.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);

        public static object Call(object owner, string method, params object[] args) =>
            owner.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, args);
    }

    /// <summary>
    /// Form1 shown with the stub definition imported, connected to a simulated modem as a user
    /// connects it.
    /// </summary>
    public sealed class ConnectedForm : IDisposable
    {
        public readonly SimulatedModem Simulator = new SimulatedModem();
        public readonly string LogFolder = Path.Combine(Path.GetTempPath(), "form1-logs-" + Guid.NewGuid());
        public Form1 Form;

        public ConnectedForm()
        {
            TCD_File_Provider.GetDefinitionNames();
            File.Copy(SimulatedModem.StubDefinition, TCD_File_Provider.GetDefinitionPathFromName("SIM-TS-1"), true);
            Ui.Run(() =>
            {
                Settings.Default.AutoExpert = "";
                Settings.Default.PlotSerialised = "";
                Settings.Default.GraphSpan = 0;
                Settings.Default.UnitType = "SIM-TS-1";
                Settings.Default.Comport = Simulator.Port;
                Settings.Default.FileLocation = LogFolder;
                Form = new Form1();
                Form.Show();
                Connect();
            });
        }

        public Modem Modem => Ui.Get<Modem>(Form, "modem");
        public T Get<T>(string field) => Ui.Get<T>(Form, field);
        public object Call(string method, params object[] args) => Ui.Call(Form, method, args);
        public void Click(string handler) => Call(handler, Form, EventArgs.Empty);

        /// <summary>
        /// Clicks Connect and waits for the normal page, as the user does.
        /// </summary>
        public void Connect()
        {
            Get<ComboBox>("comboBoxSelectUnit").SelectedItem = "SIM-TS-1";
            Get<ComboBox>("comboBoxComPort").SelectedItem = Simulator.Port;
            Click("buttonConnectToModem_Click");
            Ui.WaitUntil(() => Get<TabControl>("tabMain").SelectedTab == Get<TabPage>("tabPageNormal"));
        }

        /// <summary>
        /// Waits until a forced refresh has read every register and the tables have shown it.
        /// </summary>
        public void WaitForRefresh()
        {
            Ui.WaitUntil(() => !Ui.Get<bool>(Modem, "forceRefresh"));
            Ui.Pump(300);
        }

        public void SetLevel(NORVEVO.telemetryStatus.I.data.AccessLevel level) => Call("updUserAccess", level);

        /// <summary>
        /// Brings a page of the normal view to the front, as a click on its tab does.
        /// </summary>
        public void Show(string page) => Get<TabControl>("tabNormalOperation").SelectedTab = Get<TabPage>(page);

        public void Dispose()
        {
            Ui.Run(() => Form.Close());
            Simulator.Dispose();
        }
    }
}
