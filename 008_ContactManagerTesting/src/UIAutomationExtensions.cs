/*
 * UI Automation extension methods that locate windows and controls by control type plus automation
 * id or name, and click controls through InvokePattern. Most lookups go through
 * FindFirstWithRetry, which repeats FindFirst with pauses until an element appears or the retries
 * run out, then returns null. FindFirst alone makes one attempt. The click methods return the
 * element they were called on, so calls can be chained on the same container.
 */
using System.Windows.Automation;
using System.Threading;

namespace ContactManager.Testing
{
    public static class UIAutomationExtensions
    {
        /// <summary>
        /// Automation id of the main window; callers start from the desktop root, find this window,
        /// then search beneath it.
        /// </summary>
        public const string ApplicationAutomationId = "ContactManagerForm";
        private const int WAIT_TIME = 500;
        /// <summary>
        /// Together with WAIT_TIME this gives up to 21 lookups and 20 pauses of 500 ms, about 10
        /// seconds, before FindFirstWithRetry gives up.
        /// </summary>
        private const int RETRIES = 20;

        public const int SLEEP_TIME = 100; //ms
        /// <summary>
        /// Sixty seconds; used by the message box and Save As helpers, separate from the 10-second
        /// TestsBase value.
        /// </summary>
        public const int DEFAULT_TIMEOUT = 60000; //ms

        /// <summary>
        /// The default scope, Children, matches only direct children, so from the desktop root it
        /// sees top-level windows only.
        /// </summary>
        public static AutomationElement FindWindow(this AutomationElement automationElement, string automationId, TreeScope treeScope = TreeScope.Children)
        {
            System.Windows.Automation.Condition conditions = new AndCondition(
                new PropertyCondition(AutomationElement.ControlTypeProperty, ControlType.Window),
                new PropertyCondition(AutomationElement.AutomationIdProperty, automationId));
               
            return FindFirstWithRetry(automationElement, treeScope, conditions);
        }

        public static AutomationElement FindWindowByName(this AutomationElement automationElement, string name, TreeScope treeScope = TreeScope.Children)
        {
            System.Windows.Automation.Condition conditions = new AndCondition(
                new PropertyCondition(AutomationElement.ControlTypeProperty, ControlType.Window),
                new PropertyCondition(AutomationElement.NameProperty, name));
               
            return FindFirstWithRetry(automationElement, treeScope, conditions);
        }

        public static AutomationElement FindFirst(this AutomationElement automationElement, ControlType controlType, string automationId)
        {          
            System.Windows.Automation.Condition condition = new AndCondition(
                new PropertyCondition(AutomationElement.ControlTypeProperty, controlType),
                new PropertyCondition(AutomationElement.AutomationIdProperty, automationId));
               
            // Makes a single attempt over all descendants and returns null at once when nothing
            // matches, which suits presence checks.
            return automationElement.FindFirst(TreeScope.Descendants, condition);
        }

        //Waits a bit before doing a find - sometimes the elements are not all fully created yet
        public static AutomationElement FindFirstWithRetry(this AutomationElement automationElement, ControlType controlType, string automationId)
        {
            System.Windows.Automation.Condition condition = new AndCondition(
                new PropertyCondition(AutomationElement.ControlTypeProperty, controlType),
                new PropertyCondition(AutomationElement.AutomationIdProperty, automationId));

            return FindFirstWithRetry(automationElement, TreeScope.Descendants, condition);
        }

        public static AutomationElement FindFirstWithRetry(this AutomationElement automationElement, TreeScope treeScope, System.Windows.Automation.Condition condition) 
        {
            AutomationElement element;
            
            int retryCount = 0;
            do
            {
                if (retryCount > 0) 
                {
                    Thread.Sleep(WAIT_TIME);
                }

                element = automationElement.FindFirst(treeScope, condition);
            }
            while ((element == null) && (retryCount++ < RETRIES));

            return element;
        }

        public static AutomationElement ClickButton(this AutomationElement automationElement, string automationId)
        {
            ClickControl(automationElement, ControlType.Button, automationId);
            // Returns the container, not the button, for chaining.
            return automationElement;
        }

        public static AutomationElement ClickControl(this AutomationElement automationElement, ControlType controlType, string automationId)
        {
            System.Windows.Automation.Condition condition = new AndCondition(
                new PropertyCondition(AutomationElement.ControlTypeProperty, controlType),
                new PropertyCondition(AutomationElement.AutomationIdProperty, automationId));
               
            var control = FindFirstWithRetry(automationElement, TreeScope.Descendants, condition);

            // The control must have been found and must support InvokePattern for the Invoke call
            // to run.
            InvokePattern invokePattern = control.GetCurrentPattern(InvokePattern.Pattern) as InvokePattern;
            invokePattern.Invoke();

            return automationElement;
        }

        /// <summary>
        /// Same as ClickControl but matches the Name property instead of the automation id.
        /// </summary>
        public static AutomationElement ClickControlUsingName(this AutomationElement automationElement, ControlType controlType, string name)
        {
            System.Windows.Automation.Condition condition = new AndCondition(
                new PropertyCondition(AutomationElement.ControlTypeProperty, controlType),
                new PropertyCondition(AutomationElement.NameProperty, name));
               
            var control = FindFirstWithRetry(automationElement, TreeScope.Descendants, condition);

            InvokePattern invokePattern = control.GetCurrentPattern(InvokePattern.Pattern) as InvokePattern;
            invokePattern.Invoke();

            return automationElement;
        }
    }
}
