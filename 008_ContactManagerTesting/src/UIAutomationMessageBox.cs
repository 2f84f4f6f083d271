/*
 * Finds a dialog window beneath the application's main window by one or more window names and
 * clicks a button chosen by its DialogResult. Button automation ids are taken as the integer value
 * of the DialogResult, so OK looks for "1" and Cancel for "2".
 */
using System.Windows;
using System.Windows.Automation;
using System.Windows.Forms;
using NUnit.Framework;

namespace ContactManager.Testing
{
    public class UIAutomationMessageBox
    {
        public static void ClickButton(string[] windowNames, DialogResult button, int timeout = UIAutomationExtensions.DEFAULT_TIMEOUT, string windowAutomationId = UIAutomationExtensions.ApplicationAutomationId)
        {
            var window = FindWindow(windowNames, timeout, windowAutomationId);
    
            string buttonAutomationId = ((int)button).ToString();
            // When OK is asked for but no "1" button exists, the Cancel id "2" is tried instead;
            // other results get no fallback.
            if (null == window.FindFirst(ControlType.Button, buttonAutomationId) && button == DialogResult.OK)
            {
                buttonAutomationId = ((int)DialogResult.Cancel).ToString();
            }

            Assert.NotNull(window.FindFirst(ControlType.Button, buttonAutomationId), "Unabled to find button: " + button);
            window.ClickButton(buttonAutomationId);
        }

        public static void ClickButton(string windowName, DialogResult button, int timeout = UIAutomationExtensions.DEFAULT_TIMEOUT, string windowAutomationId = UIAutomationExtensions.ApplicationAutomationId)
        {
            ClickButton(new string[] { windowName }, button, timeout, windowAutomationId);
        }

        public static AutomationElement FindWindow(string windowName, int timeout = UIAutomationExtensions.DEFAULT_TIMEOUT, string windowAutomationId = UIAutomationExtensions.ApplicationAutomationId)
        {
            return FindWindow(new string[] { windowName }, timeout, windowAutomationId);
        }

        public static AutomationElement FindWindow(string[] windowNames, int timeout = UIAutomationExtensions.DEFAULT_TIMEOUT, string windowAutomationId = UIAutomationExtensions.ApplicationAutomationId)
        {
            AutomationElement window = null;

            TestsBase.WaitUntilTrue(delegate()
            {
                // A missing main window fails the test at once through the assert instead of being
                // retried by the outer poll.
                window = AutomationElement.RootElement.FindWindow(windowAutomationId);
                Assert.NotNull(window, "Unable to find window: " + windowAutomationId);

                // Each name is looked up among the children of the previous match, so {"A", "B"}
                // means window B inside window A inside the main window.
                foreach (string windowName in windowNames)
                {
                    window = window.FindWindowByName(windowName);
                }

                return window != null;
            }, timeout);

            Assert.NotNull(window, "Unable to find window: " + windowNames);
            return window;
        }

        public UIAutomationMessageBox()
        {

        }
    }
}
