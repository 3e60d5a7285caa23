/*
 * Drives the method editor. Load turns a method configuration into group view models and one
 * editor view model per parameter description, seeded from the method's stored left values and,
 * for a right head, its right values. The view model listens to every editor: value changes go out
 * through OnParameterValueChanged, while Value or RightValue property changes write valid values
 * back into the method's dictionaries and refresh IsDirty and CanCloseMethodEditor. Groups must
 * exist before parameters, because each editor finds its group item among them. ReadOnly combines
 * the editor-wide flag with each group item's own flag.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.Integration.Driver.Controls.MethodEditorConfigurations;

namespace Telbezo.Palplus.Integration.Controls.MethodEditorControl.ViewModel
{
    /// <summary>
    /// The method shown by the method editor: its parameters, one editor each, in the groups of
    /// the method. Edited values are written back into the method's values and reported through
    /// OnParameterValueChanged.
    /// </summary>
    public class MethodViewModel : ViewModelBase
    {
        /// <summary>
        /// Filled by Load in group index order, and CreateParameter searches it for each
        /// parameter's group item.
        /// </summary>
        private readonly ObservableCollection<MethodGroupViewModel> groups = new ObservableCollection<MethodGroupViewModel>();
        /// <summary>
        /// Kept in the order of the method's parameter descriptions. This view model stays
        /// subscribed to every entry until the next Load.
        /// </summary>
        private readonly ObservableCollection<ParameterViewModelBase> parameters = new ObservableCollection<ParameterViewModelBase>();
        /// <summary>
        /// Taken from the configuration's ConfigurationHeads. While it is null, MethodName and
        /// MethodDescription fall back and no values are written back.
        /// </summary>
        private MethodConfiguration method;
        private bool readOnly;
        private bool hideReadOnly;
        private bool showButtons;
        private bool useTabControl;
        private bool showDescription;
        private MethodEditorType methodEditorType;

        public IEnumerable<MethodGroupViewModel> Groups
        {
            get { return groups; }
        }

        public IEnumerable<ParameterViewModelBase> Parameters
        {
            get { return parameters; }
        }

        /// <summary>
        /// The parameters shown: without the read-only ones when HideReadOnly is set.
        /// </summary>
        public IEnumerable<ParameterViewModelBase> VisibleParameters
        {
            // Builds a new list on each read, so bindings only see a change when VisibleParameters
            // is announced.
            get { return parameters.Where(p => !(hideReadOnly && p.IsReadOnly)).ToList(); }
        }

        public string MethodName
        {
            get { return method != null ? method.MethodName : string.Empty; }
        }

        public string MethodDescription
        {
            // A missing or empty description shows EmptyDescription instead.
            get { return method != null && !string.IsNullOrEmpty(method.MethodDescription) ? method.MethodDescription : EmptyDescription; }
        }

        public Action<string, object, object> OnParameterValueChanged { get; set; }

        public Action<bool> OnFinishInput { get; set; }

        /// <summary>
        /// OK is allowed while every parameter holds a valid value.
        /// </summary>
        public bool CanCloseMethodEditor
        {
            // Runs every editor's checks on each read, including the right value when the editor
            // uses one.
            get { return parameters.All(IsValid); }
        }

        public bool IsDirty
        {
            get { return parameters.Any(p => p.IsDirty); }
        }

        public bool HasReadOnly
        {
            get { return parameters.Any(p => p.IsReadOnly); }
        }

        public bool ReadOnly
        {
            get { return readOnly; }
            set
            {
                readOnly = value;
                foreach (var parameter in parameters)
                {
                    // Clearing ReadOnly leaves a parameter read-only when its group item is, while
                    // setting it makes every parameter read-only.
                    parameter.ReadOnly = value || IsReadOnlyInGroup(parameter);
                }
                OnPropertyChanged("ReadOnly");
            }
        }

        public bool HideReadOnly
        {
            get { return hideReadOnly; }
            set
            {
                hideReadOnly = value;
                OnPropertyChanged("HideReadOnly");
                // VisibleParameters is announced as well, because it depends on hideReadOnly.
                OnPropertyChanged("VisibleParameters");
            }
        }

        public bool ShowButtons
        {
            get { return showButtons; }
            set { showButtons = value; OnPropertyChanged("ShowButtons"); }
        }

        public bool UseTabControl
        {
            get { return useTabControl; }
            set { useTabControl = value; OnPropertyChanged("UseTabControl"); }
        }

        public MethodEditorType MethodEditorType
        {
            get { return methodEditorType; }
            set { methodEditorType = value; OnPropertyChanged("MethodEditorType"); }
        }

        public bool ShowDescription
        {
            get { return showDescription; }
            set { showDescription = value; OnPropertyChanged("ShowDescription"); }
        }

        public string EmptyDescription { get; set; }

        /// <summary>
        /// The view's brushes (System.Windows.Media.Brush) are held as objects, so this view model
        /// carries no WPF type.
        /// </summary>
        public object AlternationBrushEven { get; set; }

        public object AlternationBrushOdd { get; set; }

        public string ParameterFontFamily { get; set; }

        public double ParameterFontSize { get; set; }

        public object ParameterFontBrushEven { get; set; }

        public object ParameterFontBrushOdd { get; set; }

        public string GroupingFontFamily { get; set; }

        public double GroupingFontSize { get; set; }

        public object GroupingFontBrush { get; set; }

        public double ParameterNameColumnWidth { get; set; }

        public double ToolTipMaxWidth { get; set; }

        public double ValueColumnWidth { get; set; }

        public double UnitColumnWidth { get; set; }

        public double GroupHeaderFontSizeV2 { get; set; }

        public object GroupHeaderBrushV2 { get; set; }

        /// <summary>
        /// Builds the groups and parameter editors of the configuration's method.
        /// </summary>
        internal void Load(MethodEditorConfiguration configuration)
        {
            // Handlers are detached from the old editors before clearing, so discarded editors no
            // longer write into the method or report changes.
            foreach (var parameter in parameters)
            {
                parameter.ParameterValueChanged -= OnParameterViewModelValueChanged;
                parameter.PropertyChanged -= OnParameterViewModelPropertyChanged;
            }
            groups.Clear();
            parameters.Clear();
            // A null configuration, or one without heads, leaves the editor empty.
            method = configuration != null ? configuration.ConfigurationHeads : null;
            if (method != null)
            {
                // Groups are sorted by Index and built before the parameters, because
                // CreateParameter looks up each parameter's group item among them. A null list
                // counts as empty.
                foreach (var group in (method.Groups ?? new List<MethodGroup>()).OrderBy(g => g.Index))
                {
                    groups.Add(new MethodGroupViewModel(group));
                }
                foreach (var description in method.MethodParameters ?? new List<IParameterDescription>())
                {
                    parameters.Add(CreateParameter(description, configuration));
                }
            }
            // An empty property name tells bindings that every property may have changed.
            OnPropertyChanged(string.Empty);
        }

        public IEnumerable<MethodEditorValidationResult> Validate()
        {
            var results = new List<MethodEditorValidationResult>();
            foreach (var parameter in parameters)
            {
                // CheckValueAndSetError runs before IsValid, so each editor's Error is current
                // when it is copied into a result.
                parameter.CheckValueAndSetError();
                if (!IsValid(parameter))
                {
                    results.Add(new MethodEditorValidationResult(parameter.ParameterDescription.Name, parameter.DisplayName, parameter.Error));
                }
            }
            // An empty list means every parameter passed.
            return results;
        }

        /// <summary>
        /// Puts every editable parameter back to its default value.
        /// </summary>
        public void SetToDefault(DelegateCommand command, object parameter)
        {
            // The signature matches the DelegateCommand action, so this method can be bound as a
            // command handler directly. Read-only parameters keep their values.
            foreach (var viewModel in parameters.Where(p => !p.IsReadOnly))
            {
                viewModel.SetToDefault();
            }
        }

        /// <summary>
        /// Evaluates the values of the parameters of one group again.
        /// </summary>
        public void UpdateGroupMembers(string groupName)
        {
            // Parameters without a group item belong to no group, and the group name must match
            // exactly, case included.
            foreach (var parameter in parameters.Where(p => p.MethodGroupItem != null && p.MethodGroupItem.Parent.GroupName == groupName))
            {
                parameter.EvaluateValue();
            }
        }

        private ParameterViewModelBase CreateParameter(IParameterDescription description, MethodEditorConfiguration configuration)
        {
            ParameterViewModelBase viewModel;
            // The order of the checks decides the editor: a machine object reference wins over an
            // enumeration, an enumeration wins over bool, and everything else gets the general
            // ParameterViewModel.
            if (description.ValueType == typeof(MachineObjectReference))
            {
                viewModel = new MachineObjectParameterViewModel(description, configuration.ConfigurationHeads.DataService);
            }
            else if (description.IsEnumeration)
            {
                viewModel = new EnumerationParameterViewModel(description);
            }
            else if (description.ValueType == typeof(bool))
            {
                viewModel = new BooleanParameterViewModel(description);
            }
            else
            {
                viewModel = new ParameterViewModel(description);
            }

            // A translation is matched when its script name equals the description's name exactly.
            // A null translation list counts as empty.
            var translation = (method.ParameterTranslations ?? new List<ParameterTranslation>()).FirstOrDefault(t => t.ParameterScriptName == description.Name);
            // Without a text of the method the description's display name stays.
            if (translation != null && translation.ParameterDisplayName != null)
            {
                viewModel.DisplayName = translation.ParameterDisplayName;
                viewModel.ParameterToolTip = translation.ParameterDescription;
            }
            // Across all groups in index order, the first item named like the parameter becomes
            // its group item, or null when none matches.
            viewModel.MethodGroupItem = groups.SelectMany(g => g.GroupItems).FirstOrDefault(item => item.ItemName == description.Name);

            object value;
            // An initial value is given only when the method holds one under the parameter's name.
            if (method.MethodValues != null && method.MethodValues.TryGetValue(description.Name, out value))
            {
                viewModel.SetInitialValue(value);
            }
            // Set before the right value is seeded. The right value is seeded only when the method
            // uses the right head.
            viewModel.IsUsingRightValue = method.IsUsingRightHead;
            if (method.IsUsingRightHead && method.RightMethodValues != null && method.RightMethodValues.TryGetValue(description.Name, out value))
            {
                viewModel.SetInitialRightValue(value);
            }
            // Set after the group item is assigned, because the group item's own flag feeds into
            // it.
            viewModel.ReadOnly = readOnly || IsReadOnlyInGroup(viewModel);
            // Subscribing last means the initial values set above are neither reported nor written
            // back.
            viewModel.ParameterValueChanged += OnParameterViewModelValueChanged;
            viewModel.PropertyChanged += OnParameterViewModelPropertyChanged;
            return viewModel;
        }

        private static bool IsReadOnlyInGroup(ParameterViewModelBase parameter)
        {
            return parameter.MethodGroupItem != null && parameter.MethodGroupItem.IsReadOnly;
        }

        private static bool IsValid(ParameterViewModelBase parameter)
        {
            // The right value is checked only when the editor uses one.
            return parameter.CheckInputValue() && (!parameter.IsUsingRightValue || parameter.CheckInputRightValue());
        }

        /// <summary>
        /// The editors raise ParameterValueChanged before they store the new value; it is reported
        /// on. The value is written back once stored, when the editor announces it (Value,
        /// RightValue).
        /// </summary>
        private void OnParameterViewModelValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            // Copied to a local first, so a reset of the property between the check and the call
            // cannot leave a null delegate to invoke.
            var onParameterValueChanged = OnParameterValueChanged;
            if (onParameterValueChanged != null)
            {
                onParameterValueChanged(e.ParameterName, e.OldValue, e.NewValue);
            }
        }

        private void OnParameterViewModelPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only Value and RightValue matter here, and any other property change returns early.
            if (e.PropertyName != "Value" && e.PropertyName != "RightValue")
            {
                return;
            }
            var parameter = (ParameterViewModelBase)sender;
            // Invalid values are not written back, so the method keeps its last valid value while
            // IsDirty and CanCloseMethodEditor still update.
            if (method != null && IsValid(parameter))
            {
                var name = parameter.ParameterDescription.Name;
                if (method.MethodValues != null)
                {
                    method.MethodValues[name] = parameter.GetValue();
                }
                if (method.IsUsingRightHead && method.RightMethodValues != null)
                {
                    // Both sides are written whenever either one changes, because only the left
                    // value was known to have been checked by the shared IsValid call.
                    method.RightMethodValues[name] = parameter.GetRightValue();
                }
            }
            OnPropertyChanged("IsDirty");
            OnPropertyChanged("CanCloseMethodEditor");
        }
    }
}
