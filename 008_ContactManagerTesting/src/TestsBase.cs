/*
 * Shared waiting helpers for the tests: bring the main form forward, find an open form of a given
 * type, and block until a form closes or a condition holds. Every wait goes through WaitUntilTrue,
 * which polls a delegate every SLEEP_TIME ms until it returns true or the timeout passes.
 */
using System;
using System.Linq;
using System.Threading;

using System.Windows;
using System.Windows.Automation;
using System.Windows.Forms;

namespace ContactManager.Testing
{
    public class TestsBase
    {
        public const int SLEEP_TIME = 100; //ms

        public const int SHORT_TIMEOUT = 100; //ms
        /// <summary>
        /// Ten seconds here; UIAutomationExtensions has its own, longer DEFAULT_TIMEOUT of 60
        /// seconds.
        /// </summary>
        public const int DEFAULT_TIMEOUT = 10000; //ms

        protected void Setup(string memberName)
        {
            System.Diagnostics.Trace.WriteLine(string.Format("**************** EXECUTING TEST : {0} {1} ****************", this.ToString(), memberName));

            var app = Program.ContactManagerForm;
            // The window state changes run inside the lambda handed to UseBeginInvokeIfRequired
            // rather than directly on the test thread.
            app.UseBeginInvokeIfRequired(() =>
            {
                if (app.WindowState == FormWindowState.Minimized)
                    app.WindowState = FormWindowState.Normal;
                app.Show();
                app.Activate();
                app.Focus();
            });
        }

        protected TForm FindFormOfType<TForm>(int timeout = DEFAULT_TIMEOUT) where TForm : Form
        {
            var form = TryFindFormOfType<TForm>(timeout);
            // Turns the null from a timed-out search into an exception naming the form type.
            if (form == null) throw new Exception(string.Format("The form '{0}' was never found.", typeof(TForm)));

            return form;
        }

        protected TForm TryFindFormOfType<TForm>(int timeout = DEFAULT_TIMEOUT) where TForm : Form
        {
            TForm form = default(TForm);

            ValidationMethodInvoker loop = delegate()
            {
                var items = Application.OpenForms.OfType<TForm>();
                // Only the first open form of the type is examined per poll. If its handle isn't
                // created yet, the poll returns false and tries again after the sleep.
                foreach (TForm item in items)
                {
                    if (item.IsHandleCreated)
                    {
                        form = item;
                        return true;
                    }

                    return false;
                }

                return false;
            };

            WaitUntilTrue(loop, timeout);

            return form;
        }

        protected void WaitUntilFormCloses(Form form, MethodInvoker method, int timeout = DEFAULT_TIMEOUT)
        {
            bool closed = false;
            // The handler is attached before method runs, so a close raised during the call itself
            // is caught.
            form.Closed += (x, y) => { closed = true; };

            method.Invoke();

            ValidationMethodInvoker loop = delegate() { return closed; };

            WaitUntilTrue(loop, timeout);

            if (!closed)
            {
                string message = string.Format("The form '{0}' was never closed.", form.GetType());
                System.Diagnostics.Trace.WriteLine(message);
                throw new Exception(message);
            }
        }

        public delegate bool ValidationMethodInvoker();

        public static bool WaitUntilTrue(ValidationMethodInvoker method, int timeout = DEFAULT_TIMEOUT)
        {
            if (method()) return true;

            // Checks once immediately, then sleeps and rechecks while i*SLEEP_TIME < timeout. A
            // timeout of 10000 ms gives 100 sleeps and 101 checks, and a timeout of 0 gives only
            // the first check.
            for (int i = 0; (i * SLEEP_TIME) < timeout; i++)
            {
                Thread.Sleep(SLEEP_TIME);
                if (method()) return true;
            }

            return false;
        }
    }
}
