namespace Telbezo.Palplus.Integration.Controls.MethodEditorControl.ViewModel
{
    /// <summary>
    /// A method parameter whose value is not valid, with the error shown for it.
    /// </summary>
    public class MethodEditorValidationResult
    {
        public MethodEditorValidationResult(string parameterName, string displayName, string errorMessage)
        {
            ParameterName = parameterName;
            DisplayName = displayName;
            ErrorMessage = errorMessage;
        }

        public string ParameterName { get; private set; }

        public string DisplayName { get; private set; }

        public string ErrorMessage { get; private set; }

        public override string ToString()
        {
            return string.Format("{0}: {1}", DisplayName, ErrorMessage);
        }
    }
}
