// Stand-in for Windows UI Automation (UIAutomationClient), which does not exist under Mono. It
// holds only the members the testing DLL calls, and works on this program's own open forms: the
// root's children are the top-level forms, a form's children are the forms it owns and its
// controls. AutomationId is a control's Name and Name its Text; the standard dialogs name none of
// their controls, so their accept button is "1", their cancel button "2" and the box that has the
// focus "1001", the ids Windows gives them.
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace System.Windows.Automation
{
    public enum TreeScope
    {
        Children = 2,
        Descendants = 4,
    }

    public class ControlType
    {
        public static readonly ControlType Window = new ControlType();
        public static readonly ControlType Button = new ControlType();
        public static readonly ControlType Edit = new ControlType();

        private ControlType()
        {
        }

        internal static ControlType Of(Control control)
        {
            if (control is Form) return Window;
            if (control is IButtonControl) return Button;
            if (control is TextBoxBase || control is ComboBox) return Edit;
            return null;
        }
    }

    public class AutomationProperty
    {
        internal readonly Func<Control, object> Read;

        internal AutomationProperty(Func<Control, object> read)
        {
            Read = read;
        }
    }

    public class AutomationPattern
    {
        internal readonly Func<Control, object> Create;

        internal AutomationPattern(Func<Control, object> create)
        {
            Create = create;
        }
    }

    public abstract class Condition
    {
        internal abstract bool Matches(Control control);
    }

    public class PropertyCondition : Condition
    {
        private readonly AutomationProperty _property;
        private readonly object _value;

        public PropertyCondition(AutomationProperty property, object value)
        {
            _property = property;
            _value = value;
        }

        internal override bool Matches(Control control)
        {
            return Equals(_property.Read(control), _value);
        }
    }

    public class AndCondition : Condition
    {
        private readonly Condition[] _conditions;

        public AndCondition(params Condition[] conditions)
        {
            _conditions = conditions;
        }

        internal override bool Matches(Control control)
        {
            return _conditions.All(condition => condition.Matches(control));
        }
    }

    public class AutomationElement
    {
        public static readonly AutomationProperty ControlTypeProperty = new AutomationProperty(ControlType.Of);
        public static readonly AutomationProperty AutomationIdProperty = new AutomationProperty(AutomationIdOf);
        public static readonly AutomationProperty NameProperty = new AutomationProperty(control => control.Text);

        /// <summary>
        /// The control this element stands for; null for the root.
        /// </summary>
        private readonly Control _control;

        private AutomationElement(Control control)
        {
            _control = control;
        }

        public static AutomationElement RootElement
        {
            get { return new AutomationElement(null); }
        }

        public AutomationElement FindFirst(TreeScope scope, Condition condition)
        {
            IEnumerable<Control> controls = scope == TreeScope.Children ? ChildrenOf(_control) : DescendantsOf(_control);
            Control found = controls.FirstOrDefault(condition.Matches);
            return found == null ? null : new AutomationElement(found);
        }

        public object GetCurrentPattern(AutomationPattern pattern)
        {
            return pattern.Create(_control);
        }

        private static IEnumerable<Control> ChildrenOf(Control control)
        {
            IEnumerable<Control> windows = Application.OpenForms.Cast<Form>().ToArray().Where(form => form.Owner == control);
            return control == null ? windows : windows.Concat(control.Controls.Cast<Control>().ToArray());
        }

        private static IEnumerable<Control> DescendantsOf(Control control)
        {
            return ChildrenOf(control).SelectMany(child => new[] { child }.Concat(DescendantsOf(child)));
        }

        private static object AutomationIdOf(Control control)
        {
            Form form = control.FindForm();
            if (!string.IsNullOrEmpty(control.Name) || form == null) return control.Name;
            if (control == form.AcceptButton as Control) return "1";
            if (control == form.CancelButton as Control) return "2";
            if (control == form.ActiveControl) return "1001";
            return control.Name;
        }
    }

    public class InvokePattern
    {
        public static readonly AutomationPattern Pattern = new AutomationPattern(control => new InvokePattern(control));

        private readonly Control _control;

        private InvokePattern(Control control)
        {
            _control = control;
        }

        /// <summary>
        /// Clicks on the control's UI thread without waiting for the click to finish.
        /// </summary>
        public void Invoke()
        {
            _control.BeginInvoke((MethodInvoker)((IButtonControl)_control).PerformClick);
        }
    }

    public class ValuePattern
    {
        public static readonly AutomationPattern Pattern = new AutomationPattern(control => new ValuePattern(control));

        private readonly Control _control;

        private ValuePattern(Control control)
        {
            _control = control;
        }

        public void SetValue(string value)
        {
            _control.Invoke((MethodInvoker)(() => _control.Text = value));
        }
    }
}
