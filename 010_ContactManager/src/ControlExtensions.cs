using System.Windows.Forms;

namespace ContactManager
{
    public static class ControlExtensions
    {
        /// <summary>
        /// Queues the method on the control's UI thread when called from another thread, so the
        /// caller does not wait; on the UI thread it runs at once.
        /// </summary>
        public static void UseBeginInvokeIfRequired(this Control control, MethodInvoker method)
        {
            if (control.InvokeRequired)
                control.BeginInvoke(method);
            else
                method();
        }
    }
}
