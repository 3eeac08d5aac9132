using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using calraDor;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace calraDor.Tests
{
    /// <summary>
    /// Runs each test on the one UI thread with a shown Form1, pumps its messages, and answers the
    /// modal dialogs it opens.
    /// </summary>
    static class Ui
    {
        /// <summary>Called with each modal dialog that opens; by default it is closed.</summary>
        public static Action<Form> OnDialog;
        /// <summary>Title and message of the dialogs seen, in order.</summary>
        public static System.Collections.Generic.List<string> Seen = new System.Collections.Generic.List<string>();

        // Mono's Windows Forms posts every await continuation to the first thread that used it,
        // so all tests share one UI thread.
        static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();
        static readonly Thread thread = StartThread();

        static Thread StartThread()
        {
            var t = new Thread(() =>
            {
                // The test runner's context flows into new threads under Mono; the form's awaits need its own.
                SynchronizationContext.SetSynchronizationContext(null);
                foreach (var action in work.GetConsumingEnumerable()) action();
            }) { IsBackground = true };
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            return t;
        }

        public static void Run(Action<Form1> body)
        {
            Exception error = null;
            var done = new ManualResetEventSlim();
            work.Add(() =>
            {
                var dialogs = new System.Windows.Forms.Timer { Interval = 50 };
                dialogs.Tick += (s, e) =>
                {
                    foreach (var d in Application.OpenForms.Cast<Form>().Where(d => d.Modal && d.Visible).ToList())
                    {
                        Seen.Add((Field(d, "title") ?? d.Text) + ":" + Field(d, "message"));
                        (OnDialog ?? (x => x.DialogResult = DialogResult.Cancel))(d);
                    }
                };
                var form = new Form1();
                try
                {
                    Seen.Clear();
                    OnDialog = null;
                    dialogs.Start();
                    form.Show();
                    Pump(() => false, 200);
                    body(form);
                }
                catch (Exception ex) { error = ex; }
                finally
                {
                    dialogs.Dispose();
                    form.Dispose();
                    done.Set();
                }
            });
            if (!done.Wait(TimeSpan.FromMinutes(1))) throw new TimeoutException("the UI thread is stuck: " + string.Join(";", Seen));
            if (error != null) throw new Exception(error.Message, error);
        }

        /// <summary>Pumps messages until the condition holds or the time is up.</summary>
        public static bool Pump(Func<bool> until, int timeoutMs = 5000)
        {
            var end = DateTime.Now.AddMilliseconds(timeoutMs);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                if (until()) return true;
                Thread.Sleep(10);
            }
            return until();
        }

        public static object Field(object o, string name)
        {
            return o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.GetValue(o);
        }

        public static void SetField(object o, string name, object value)
        {
            o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(o, value);
        }

        public static T C<T>(this Form1 f, string name) where T : class
        {
            return (T)Field(f, name);
        }

        /// <summary>Selects the tab and fills in its protocol, port (or port path) and frame, as the user would.</summary>
        public static void Fill(this Form1 f, string tab, string radio, string where, string frame)
        {
            f.C<TabControl>("uiTabControl1").SelectedIndex = tab == "serial" ? 0 : tab == "tcp" ? 1 : 2;
            f.C<RadioButton>(radio).Checked = true;
            f.C<Control>(tab == "serial" ? "uiCbx_serialPort" : $"uiTbx_{tab}Port").Text = where;
            f.C<Control>($"uiRtbx_{tab}Send").Text = frame;
        }

        public static string Text(this Form1 f, string name)
        {
            return f.C<Control>(name).Text;
        }
    }
}
