/*
 * Base class for the UI tests. Every test body is queued to one background STA thread that owns
 * all forms, and each test starts from a freshly opened JSJ bank. Open, Answer, Click and Tick
 * touch forms, so they are called inside Run's body. Exceptions raised in UI event handlers are
 * caught through Application.ThreadException and rethrown by Open. Dispose closes every window a
 * test left open, so the next test starts with none.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Exam.Tests
{
    /// <summary>
    /// Runs every test on one UI thread against a fresh sample bank, opening the parts as the start does.
    /// </summary>
    public abstract class Ui : IDisposable
    {
        /// <summary>
        /// The single UI thread consumes this queue, so actions run one at a time in the order they
        /// were added.
        /// </summary>
        static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();
        public static readonly string Dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "");

        /// <summary>
        /// Holds the last exception that the UI thread reported. Open clears it before showing a
        /// form and rethrows it afterwards.
        /// </summary>
        static Exception shown;

        static Ui()
        {
            // The program joins paths to its folder with a closing slash, as a program's own domain has.
            AppDomainSetup setup = (AppDomainSetup)typeof(AppDomain).GetProperty("SetupInformationNoCopy", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(AppDomain.CurrentDomain);
            // The private setup object is changed in place so the base path ends in exactly one
            // slash, whatever BaseDirectory ends with.
            setup.ApplicationBase = Dir.TrimEnd('/') + "/";
            // Without CatchException, an exception in an event handler would end the process
            // instead of reaching the handler below.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            Application.ThreadException += (s, e) => shown = e.Exception;
            // The thread blocks on the queue between tests and lives for the whole run. Because it
            // is a background thread, it does not keep the process alive.
            Thread thread = new Thread(() => { foreach (Action a in work.GetConsumingEnumerable()) a(); });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
        }

        protected Ui()
        {
            // The database is deleted before OpenBank so the bank opens afresh, without a previous
            // test's changes. This runs on the test thread, not the UI thread.
            File.Delete(Path.Combine(Dir, "Tools", "MsStandard", "JSJ", "tiku.db"));
            Program.OpenBank("JSJ");
        }

        /// <summary>
        /// Runs the test body on the UI thread.
        /// </summary>
        protected static void Run(Action body)
        {
            Exception error = null;
            ManualResetEventSlim done = new ManualResetEventSlim();
            // The finally sets the event even when the body throws, so a failure never makes the
            // caller wait out the timeout.
            work.Add(() => { try { body(); } catch (Exception e) { error = e; } finally { done.Set(); } });
            // Each test gets two minutes. On a timeout the body may still be running on the UI
            // thread.
            Assert.True(done.Wait(120000), "the UI thread did not finish");
            if (error != null)
            {
                // ExceptionDispatchInfo keeps the original stack trace, so a failed assertion
                // inside the body points at its own line.
                ExceptionDispatchInfo.Capture(error).Throw();
            }
        }

        /// <summary>
        /// Opens a part with the start's arguments.
        /// </summary>
        protected static Form Open(params string[] args)
        {
            Form form = Program.Start(args);
            // The field is cleared after Start, so only exceptions raised while the form is shown
            // and pumped fail the open.
            shown = null;
            form.Show();
            // Pumping for 100 ms lets Load, Shown and other queued startup work run before the
            // test inspects the form.
            Pump(100);
            if (shown != null)
            {
                ExceptionDispatchInfo.Capture(shown).Throw();
            }
            return form;
        }

        protected static void Pump(int ms)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Runs an action; each modal window it opens goes to answer (a message box is closed with
        /// yes/OK unless answer sets another result). Returns the windows' texts, message boxes' messages.
        /// </summary>
        protected static List<string> Answer(Action<Form> answer, Action action)
        {
            // Forms that are already open count as seen, so only windows opened during the action
            // are answered, and each only once.
            HashSet<Form> seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            List<string> texts = new List<string>();
            // A WinForms timer still ticks inside a modal dialog's own message loop. That is how
            // answer reaches a dialog while action is blocked in ShowDialog.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!f.IsDisposed && f.Modal && f.Visible && seen.Add(f))
                    {
                        // The private msgbox_text field identifies the message-box form, and its
                        // message is recorded instead of its title.
                        FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                        texts.Add(text == null ? f.Text : (string)text.GetValue(f));
                        answer(f);
                        // Setting DialogResult on a modal form closes it. A message box that
                        // answer left untouched gets Yes if it has a Yes button, otherwise OK.
                        if (text != null && f.DialogResult == DialogResult.None)
                        {
                            f.DialogResult = f.Controls.OfType<Button>().Any(b => b.Text.Contains("Yes") || b.DialogResult == DialogResult.Yes) ? DialogResult.Yes : DialogResult.OK;
                        }
                    }
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                // The timer is disposed even when the action throws, so it cannot answer a later
                // test's dialogs.
                timer.Dispose();
            }
            return texts;
        }

        protected static T Get<T>(object owner, string name)
        {
            // A wrong field name makes GetField return null, and the call then fails with
            // NullReferenceException.
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);
        }

        protected static object Call(object owner, string name, params object[] args)
        {
            MethodInfo method = owner.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
            try
            {
                return method.Invoke(owner, args);
            }
            catch (TargetInvocationException e)
            {
                // Unwrapping lets callers see the handler's own exception. The throw after it is
                // never reached.
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        /// <summary>
        /// A click as the control itself raises it.
        /// </summary>
        protected static void Click(Control control)
        {
            // OnClick is protected, so it is invoked by reflection. It raises the Click event
            // directly.
            Call(control, "OnClick", EventArgs.Empty);
        }

        protected static void Tick(System.Windows.Forms.Timer timer)
        {
            // Runs one synchronous tick through the protected OnTick, whatever the timer's
            // Interval or Enabled state. The countdown tests advance one step per call.
            typeof(System.Windows.Forms.Timer).GetMethod("OnTick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(timer, new object[] { EventArgs.Empty });
        }

        protected static int Count(string sql)
        {
            // Convert accepts whichever numeric type the helper returns in the first column of the
            // first row.
            return Convert.ToInt32(SystemHelpLibrary.SqliteHelper.ExecuteDataSet(sql).Rows[0][0]);
        }

        /// <summary>
        /// Closes every window left open, without the Exit state's ending of the program.
        /// </summary>
        public void Dispose()
        {
            // This runs on the UI thread because the forms must be closed on the thread that
            // created them.
            Run(() =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    // The windows' timers are stopped: they would count on in the shared state.
                    foreach (FieldInfo timer in f.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance).Where(t => t.FieldType == typeof(System.Windows.Forms.Timer)))
                    {
                        ((System.Windows.Forms.Timer)timer.GetValue(f)).Stop();
                    }
                    // Resetting the close state to None keeps a form's closing from ending the
                    // program.
                    if (f is DalsaVel.BaseForm)
                    {
                        ((DalsaVel.BaseForm)f).isCloseFrm = DalsaVel.BaseForm.StateOfFormClose.None;
                    }
                    // A form whose closing throws is still disposed, and the exception is ignored.
                    try
                    {
                        f.Close();
                    }
                    catch (Exception)
                    {
                    }
                    f.Dispose();
                }
                // Windows opened by closing handlers in the meantime are disposed until the list
                // is empty.
                while (Application.OpenForms.Count > 0)
                {
                    Application.OpenForms[0].Dispose();
                }
            });
        }
    }
}
