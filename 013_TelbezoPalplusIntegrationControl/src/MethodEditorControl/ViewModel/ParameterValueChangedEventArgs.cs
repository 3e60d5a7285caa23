using System;

namespace Telbezo.Palplus.Integration.Controls.MethodEditorControl.ViewModel
{
    /// <summary>
    /// A method parameter got a new value: the parameter's display name, the value before and the
    /// value now.
    /// </summary>
    public class ParameterValueChangedEventArgs : EventArgs
    {
        public ParameterValueChangedEventArgs(string parameterName, object oldValue, object newValue)
        {
            ParameterName = parameterName;
            OldValue = oldValue;
            NewValue = newValue;
        }

        public string ParameterName { get; private set; }

        public object OldValue { get; private set; }

        public object NewValue { get; private set; }
    }
}
