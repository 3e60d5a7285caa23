/*
 * Base class for screen models that list and edit the parameters of an IParameterContainer.
 * Assigning ParameterContainer fills two maps keyed by parameter, one for display captions and one
 * for "none" option texts, and Parameters is derived from the caption map. Changing SelectedItem
 * or IsInEditMode updates HelpText, and InfoText and HelpText report their changes through the
 * string constants below. Subclasses supply the resource prefix, the saving of values and the
 * lookup of machine objects, and they reload data when a finished activity updates parameters or a
 * machine object parameter is reset to its default.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Resources;
using System.Text;

using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Mathematics;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.LocalTerminal.Application.Main;
using Telbezo.Palplus.LocalTerminal.Application.Utilities;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Resources;
using Telbezo.Palplus.LocalTerminal.UIFramework;


namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    /// <summary>
    /// the base class for screens to navigate and edit objects of <see cref="IParameterContainer"/>
    /// </summary>
    public abstract class ParameterEditScreenModelBase:ApplicationScreenModelBase
    {
        /// <summary>
        /// Names passed to OnPropertyChanged; HelpTextChanged also doubles as the resource key
        /// suffix used when looking up a parameter's help text.
        /// </summary>
        internal const string InfoTextChanged = "InfoText";
        internal const string ParametersChanged = "Parameters";
        internal const string ParameterEditCancelled = "ParameterEditCancelled";
        internal const string HelpTextChanged = "HelpText";

        /// <summary>
        /// Caption and none-option maps are filled together by
        /// setupParameterLocalizationDictionary, so both hold the same parameter keys.
        /// </summary>
        private readonly Dictionary<IParameter, string> parameterCaptionMap = new Dictionary<IParameter, string>();
        private readonly Dictionary<IParameter, string> parameterNoneOptionTextMap = new Dictionary<IParameter, string>();

        private string infoText;
        private string helpText;

        private bool isInEditMode;

        private bool isImmutable;

        private IParameterContainer parameterContainer;

        protected IList<string> parameterFilter= new List<string>();

        /// <summary>
        /// May hold any object, not only a parameter; SelectedParameter yields null for anything
        /// else.
        /// </summary>
        protected object selectedItem;
        /// <summary>
        /// the resource prefix
        /// </summary>
        protected internal abstract string ResourcePrefix
        {
            get;
        }

        /// <summary>
        /// The constructor stores the container directly rather than through the ParameterContainer
        /// setter, so the caption maps stay empty and Parameters yields nothing until a subclass
        /// assigns ParameterContainer.
        /// </summary>
        protected ParameterEditScreenModelBase(IParameterContainer parameterContainer)
        {
            if (parameterContainer == null)
            {
                throw new System.ArgumentNullException("parameterContainer");
            }
            this.parameterContainer = parameterContainer;

            isImmutable = false;
        }

        protected internal virtual ResourceManager GetLocalizationResources()
        {
            return TerminalResources.ResourceManager;
        }

        protected IParameter SelectedParameter
        {
            get
            {
                return this.selectedItem as IParameter;
            }
        }

        /// <summary>
        /// Returns null when the parameter is not in the caption map, since TryGetValue leaves the
        /// out value at its default.
        /// </summary>
        protected internal virtual string GetParameterDisplayName(IParameter parameter)
        {
            string displayName;
            this.parameterCaptionMap.TryGetValue(parameter, out displayName);
            return displayName;
        }

        /// <summary>
        /// Like the display name lookup, this returns null for a parameter that was not registered
        /// when the maps were built.
        /// </summary>
        internal string GetParameterNoneOptionText(IParameter parameter)
        {
            string noneOptionText;
            this.parameterNoneOptionTextMap.TryGetValue(parameter, out noneOptionText);
            return noneOptionText;
        }

        protected internal virtual string TryResolveParentName(MachineObjectReference reference)
        {
            return string.Empty;
        }

        /// <summary>
        /// Falls back to the raw description name when the resource manager has no translation for
        /// the prefixed key.
        /// </summary>
        protected virtual string GetParameterDisplayName(ResourceManager resourceManager, IParameterDescription parameterDescription)
        {
            var displayName = ModelTranslations.ResolveText(resourceManager, ResourcePrefix, parameterDescription.Name, null);
            return displayName ?? parameterDescription.Name;
        }

        /// <summary>
        /// Parameters are reloaded before the base handling runs, and only if at least one finished
        /// activity carries the UpdatesParameters characteristic.
        /// </summary>
        public override void HandleActivityCompleted(object sender, ActivitiesFinishedEventArgs args)
        {
            if (args.ActivitiesData.Any(data => data.ActivityDescription.HasCharacteristic(ActivityCharacteristics.UpdatesParameters)))
            {
                this.ReloadParameters();
            }

            base.HandleActivityCompleted(sender, args);
        }

        /// <summary>
        /// Empty by default; subclasses that can reload their data override this, and both
        /// HandleActivityCompleted and SetDefaultValue(MachineObjectReference) depend on it.
        /// </summary>
        protected virtual void ReloadParameters()
        {
        }

        /// <summary>
        /// A translated help text takes priority; otherwise long string values get shown in full,
        /// presumably because they do not fit the list.
        /// </summary>
        protected virtual string GetParameterHelpText(ResourceManager resourceManager, IParameterDescription parameterDescription)
        {
            string helpText = ModelTranslations.ResolveText(resourceManager, ResourcePrefix, parameterDescription.Name, HelpTextChanged);

            if (!String.IsNullOrEmpty(helpText))
            {
                return helpText;
            }

            // display text of string parameters
            if (parameterDescription.ValueType == typeof(String)
                && (this.SelectedParameter != null))
            {
                // Concatenating with String.Empty turns a null value into an empty string instead
                // of throwing. A 20-character value is returned as help text, while a 16-character
                // value falls through and yields an empty string.
                string parameterValue = String.Empty + this.SelectedParameter.Value;
                if (parameterValue.Length > 16)
                {
                    return parameterValue;
                }
            }
            return String.Empty;
        }

        /// <summary>
        /// Falls back to the generic null-reference field content when no "NoneOptionText"
        /// translation exists for the parameter.
        /// </summary>
        protected virtual string GetParameterNoneOptionText(ResourceManager resourceManager, IParameterDescription parameterDescription)
        {
            string noneOptionText = ModelTranslations.ResolveText(resourceManager, ResourcePrefix, parameterDescription.Name, "NoneOptionText");
            return noneOptionText ?? TerminalResources.FieldContent_NullReference;
        }

        /// <summary>
        /// this is the collection of parameterDescriptions (Type,Name,AccessLevel,Unit, Range and so on...)
        /// </summary>
        /// <see cref="Telbezo.Palplus.Base.ParameterFramework.IParameterDescription"/>
        public IEnumerable<IParameterDescription> ParameterDescriptions
        {
            get
            {
                return this.ParameterContainer.DescriptionContainer.ParameterDescriptions;
            }
        }

        /// <summary>
        /// Works on a copy of the caption map and sorts it by description Sort, then by AccessLevel
        /// descending, then by display name. For example, two parameters with equal Sort place the
        /// higher access level first, and ties there are ordered alphabetically by caption. Keys in
        /// the copied map are unique, so ToDictionary cannot hit a duplicate.
        /// </summary>
        public virtual IEnumerable<IParameter> Parameters
        {
            get
            {
                // Order the parameters by sort order, then access level and finally display name
                return
                    new Dictionary<IParameter, string>(this.parameterCaptionMap).OrderBy(l => l.Key.ParameterDescription.Sort)
                                                                                .ThenByDescending(l => l.Key.ParameterDescription.AccessLevel)
                                                                                .ThenBy(l => l.Value)
                                                                                .ToDictionary(pair => pair.Key, pair => pair.Value)
                                                                                .Keys;
            }
        }

        public string InfoText
        {
            get
            {
                // Never returns null, so bindings always receive at least an empty string.
                return this.infoText ?? string.Empty;
            }
            set
            {
                // Raising the notification only on an actual change avoids redundant UI refreshes.
                if (this.infoText != value)
                {
                    this.infoText = value;
                    OnPropertyChanged(ParameterEditScreenModelBase.InfoTextChanged);
                }
            }
        }

        /// <summary>
        /// handle stop button to properly quit when getting back
        /// </summary>
        public override void HandleStopButtonPressed()
        {
            // The cancel notification is raised only while a value is being edited, and it is
            // raised before the base stop handling runs.
            if (this.isInEditMode)
            {
                OnPropertyChanged(ParameterEditCancelled);
            }
            base.HandleStopButtonPressed();
        }

        public object SelectedItem
        {
            get
            {
                return this.selectedItem;
            }
            set
            {
                // A null assignment is ignored entirely: the previous selection, help text and
                // screen state remain and no screen change is raised.
                if (value != null)
                {
                    this.selectedItem = value;
                    if (this.SelectedParameter != null)
                    {
                        // When the parameter cannot be edited, HelpText is left unchanged rather
                        // than cleared, so it keeps the previous selection's text.
                        if (this.CanBeEdited)
                        {
                            this.HelpText = GetParameterHelpText(GetLocalizationResources(), this.SelectedParameter.ParameterDescription);
                        }
                    }
                    else
                    {
                        // Selecting a non-parameter item such as a group entry clears the help
                        // text.
                        this.HelpText = string.Empty;
                    }
                    OnScreenChanged(ScreenEventArgs.Empty);
                }
            }
        }

        public abstract IEnumerable<MachineObjectReference> GetMatchingMachineObjects(Parameter<MachineObjectReference> parameter);

        public abstract void SaveChangedParameter(string parameterName, object value);

        /// <summary>
        /// read-only info text for the recently navigated parameter
        /// </summary>
        public string HelpText
        {
            get
            {
                return this.helpText ?? string.Empty;
            }
            protected set
            {
                // Notifies only on change; a null value and an empty string both read as empty
                // through the getter but still count as different here.
                if (value != this.helpText)
                {
                    this.helpText = value;
                    OnPropertyChanged(HelpTextChanged);
                }
            }
        }

        /// <summary>
        /// set the default param value
        /// </summary>
        public void SetDefaultValue()
        {
            // Only values of type double, int, bool, string or an enum are reset; for any other
            // type, or when nothing or a non-parameter is selected, the call does nothing.
            if (this.selectedItem != null && this.SelectedItem is IParameter)
            {
                var selectedParameter = this.SelectedItem as IParameter;

                if (selectedParameter.ParameterDescription.ValueType == typeof(double)
                    || selectedParameter.ParameterDescription.ValueType == typeof(int)
                    || selectedParameter.ParameterDescription.ValueType == typeof(bool)
                    || selectedParameter.ParameterDescription.ValueType == typeof(string)
                    || selectedParameter.ParameterDescription.ValueType.IsEnum)
                {
                    object value = selectedParameter.ParameterDescription.DefaultValue;
                    // Persistence is delegated to the subclass's SaveChangedParameter, and the
                    // Parameters notification then tells the view to refresh the list.
                    this.SaveChangedParameter(selectedParameter.Name, value);
                    OnPropertyChanged(ParametersChanged);
                }
            }
        }

        /// <summary>
        /// set the default param value of a mechine object
        /// </summary>
        /// <param name="machineObjectReference">the reference of the machine object which the parameter should be resetted</param>
        public void SetDefaultValue(MachineObjectReference machineObjectReference)
        {
            // A null reference is rejected before the controller is touched; when Controller is
            // null the method silently does nothing.
            if (machineObjectReference == null)
            {
                throw new ArgumentNullException("machineObjectReference");
            }

            TerminalController terminalController = this.Controller;
            if (terminalController != null)
            {
                // Resetting requires maintenance mode. If it cannot be entered, a "robot busy"
                // info dialog is shown and no parameter is changed.
                if (terminalController.StartMaintenanceMode())
                {
                    try
                    {
                        if (this.selectedItem != null && this.SelectedItem is IParameter)
                        {
                            var selectedParameter = this.SelectedItem as IParameter;

                            // as ResetMachineObjectParameters resets the parameter directly in the machine object the only way to update the ScreendEditParameters is to completely reload the parameters.
                            if (selectedParameter.ParameterDescription.ValueType == typeof(double)
                                || selectedParameter.ParameterDescription.ValueType == typeof(int)
                                || selectedParameter.ParameterDescription.ValueType == typeof(bool)
                                || selectedParameter.ParameterDescription.ValueType == typeof(string)
                                || selectedParameter.ParameterDescription.ValueType == typeof(Vector)
                                || selectedParameter.ParameterDescription.ValueType.IsEnum)
                            {
                                terminalController.MachineServices.DataService.ResetMachineObjectParameters(machineObjectReference, new List<IParameterDescription> { selectedParameter.ParameterDescription });
                                this.ReloadParameters();
                            }
                        }
                    }
                    finally
                    {
                        // The finally block ends maintenance mode even if the reset or the reload
                        // throws, so the controller is not left in maintenance mode.
                        terminalController.EndMaintenanceMode();
                    }
                }
                else
                {
                    ScreenHelper.ShowInfoDialog(terminalController.TerminalShell, terminalController.DefaultDialogTitle, ModelTranslations.FormatMessage(MessagesKeys.MessageRobotBusy, new object[0]));
                }
            }
        }

        public bool IsImmutable
        {
            get
            {
                return this.isImmutable;
            }
            set
            {
                this.isImmutable = value;
            }
        }

        public bool IsInEditMode
        {
            get
            {
                return this.isInEditMode;
            }
            set
            {
                // Setting the same value skips the help text update, but OnScreenChanged below
                // still fires on every assignment.
                if (value != this.isInEditMode)
                {
                    this.isInEditMode = value;
                    if (this.isInEditMode)
                    {
                        if (this.SelectedItem is IParameter)
                        {
                            IParameter selectedParameter = this.SelectedItem as IParameter;
                            // Entering edit mode shows the allowed value range only for double and
                            // int parameters; other types keep whatever help text was already set.
                            if (selectedParameter != null && (selectedParameter.ParameterDescription.ValueType == typeof(double) || selectedParameter.ParameterDescription.ValueType == typeof(int)))
                            {
                                this.HelpText = this.paramEditHelpText(selectedParameter);
                            }
                        }
                    }
                    else
                    {
                        this.HelpText = string.Empty;
                    }
                }
                OnScreenChanged(ScreenEventArgs.Empty);
            }
        }

        /// <summary>
        /// Builds the help text as the localized "value range" label followed by the range text
        /// that ParameterRangeFormatter produces for the parameter.
        /// </summary>
        protected virtual string paramEditHelpText(IParameter parameter)
        {
            var sb = new StringBuilder();
            sb.Append(TerminalResources.HelpText_ValueRange);
            string displayRange = ParameterRangeFormatter.CreateRangeText(parameter);
            sb.Append(displayRange);
            return sb.ToString();
        }

        private void setupParameterLocalizationDictionary()
        {
            this.parameterCaptionMap.Clear();
            this.parameterNoneOptionTextMap.Clear();
            // If an override of GetLocalizationResources returns null, the terminal's default
            // resources are used instead.
            ResourceManager resource = this.GetLocalizationResources() ?? TerminalResources.ResourceManager;
            foreach (IParameter parameter in this.ParameterContainer.Parameters)
            {
                // Dictionary.Add throws if the container lists the same parameter twice, so each
                // parameter must appear only once.
                this.parameterCaptionMap.Add(parameter, this.GetParameterDisplayName(resource, parameter.ParameterDescription));
                this.parameterNoneOptionTextMap.Add(parameter, this.GetParameterNoneOptionText(resource, parameter.ParameterDescription));
            }
        }

        protected IParameterContainer ParameterContainer
        {
            get
            {
                return this.parameterContainer;
            }
            set
            {
                // A null container is ignored, so the previous container and its maps remain in
                // place.
                if (value != null)
                {
                    this.parameterContainer = value;
                    this.setupParameterLocalizationDictionary();
                }
            }
        }

        protected internal IEnumerable<string> ParameterFilter
        {
            get
            {
                return this.parameterFilter;
            }
        }

        /// <summary>
        /// Groups the references by ObjectName and reports whether any name occurs more than once.
        /// For example, the names A, B, A give true, while an empty sequence gives false.
        /// </summary>
        public static bool HasNameClash(IEnumerable<MachineObjectReference> machineObjects)
        {
            return machineObjects.GroupBy(mo => mo.ObjectName).Any(group => group.Count() > 1);
        }

        protected override void HandleScreenCreated(object sender, EventArgs e)
        {
            // The info text reflects whether the module's parameters can be edited or are
            // read-only, chosen once when the screen is created.
            this.InfoText = this.CanBeEdited ? TerminalResources.InfoText_Module : TerminalResources.InfoText_ModuleReadonly;
        }
    }
}
