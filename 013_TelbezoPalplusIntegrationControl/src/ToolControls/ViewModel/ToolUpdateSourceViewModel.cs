/*
 * Edits one tool's configuration. It turns the tool's parameters and those of its smart syringe or
 * SPME into parameter view models, tracks whether every editable value is valid, and on OK copies
 * the chosen syringe, needle and edited values back into the configuration.
 * LoadModelFromControlConfiguration rebuilds the whole parameter list and subscribes to each
 * parameter's validation request. Each such request re-raises CanSave and the properties that
 * depend on it, so the OK command and the error text follow the user's input.
 * SaveModelIntoControlConfiguration runs on the OK path before OnFinishInput is called.
 * Unsubscribe detaches the validation handlers from the current parameters.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using NLog;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.Integration.Controls.Base;
using Telbezo.Palplus.Integration.Controls.Base.Interface;
using Telbezo.Palplus.Integration.Controls.Base.Parameter;
using Telbezo.Palplus.Integration.Controls.Base.ViewModel;
using Telbezo.Palplus.Integration.Controls.Interaction;
using Telbezo.Palplus.Integration.Driver.Controls.ToolConfigurations;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.Integration.Controls.ToolControls.ViewModel
{
    /// <summary>
    /// View model of the tool configuration: the parameters of the tool (General) and of its smart
    /// syringe or SPME (Details), the syringe and needle types the tool takes, and OK.
    /// OK writes the user's choices into the ToolUpdateConfiguration, which the caller saves
    /// through the driver.
    /// </summary>
    public class ToolUpdateSourceViewModel : ToolViewModelBase, IToolConfigurationViewModel
    {
        private static readonly Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Holds the parameter view models of both groups. It is rebuilt on every load, and each
        /// filtered view below is computed from it on every read.
        /// </summary>
        private readonly ObservableCollection<IToolParameter> toolParameters = new ObservableCollection<IToolParameter>();
        private readonly ICommand okCommand;
        private SyringeType selectedSyringeType;
        private Needle selectedNeedleType;
        /// <summary>
        /// Starts true, so user descriptions are applied on the first load even if the setter is
        /// never used.
        /// </summary>
        private bool showUserDescriptions = true;
        private bool hideSamplesLeft;

        public ToolUpdateSourceViewModel()
        {
            // OK needs every editable value to be valid and a tool to be loaded. With no
            // parameters, CanSave alone is true because All on an empty sequence is true, so only
            // the IsReadOnly check keeps OK off while nothing is loaded.
            okCommand = new RelayCommand(o => FinishInput(true), o => CanSave && !IsReadOnly);
        }

        /// <summary>
        /// Raised after CanSave and its two dependent properties have been re-announced, for owners
        /// that listen to an event rather than bind.
        /// </summary>
        public event EventHandler UpdateCanSaveEventHandler;

        public IEnumerable<IToolParameter> GeneralParameters
        {
            get
            {
                // Group is tested as a bit flag, so a parameter tagged with both General and
                // Details is listed here too. A new ordered list is built on every read, which is
                // why setters announce GeneralParameters to make bindings query it again.
                return toolParameters.Where(p => p.IsVisible && (p.Group & ToolParameterGroupEnumeration.General) != 0)
                    .OrderBy(p => p.GeneralIndex).ToList();
            }
        }

        public SyringeType SelectedSyringeType
        {
            get { return selectedSyringeType; }
            set
            {
                selectedSyringeType = value;
                OnPropertyChanged("SelectedSyringeType");
            }
        }

        public ICommand OkCommand
        {
            get { return okCommand; }
        }

        /// <summary>
        /// Read-only while no tool is loaded.
        /// </summary>
        public bool IsReadOnly
        {
            get { return ControlConfiguration == null || ControlConfiguration.ToolData == null; }
        }

        public bool IsErrorTextNotVisible
        {
            // Has the same value as CanSave: the error text is hidden exactly when saving is
            // allowed.
            get { return CanSave; }
        }

        public bool ShowUserDescriptions
        {
            get { return showUserDescriptions; }
            set
            {
                showUserDescriptions = value;
                // Applies the new setting to the current parameters at once; a later load applies
                // the stored value again.
                UpdateUserDescriptions(value, toolParameters);
                OnPropertyChanged("ShowUserDescriptions");
                OnPropertyChanged("GeneralParameters");
            }
        }

        /// <summary>
        /// Hides the remaining strokes (the samples left) of a smart syringe.
        /// </summary>
        public bool HideSamplesLeft
        {
            get { return hideSamplesLeft; }
            set
            {
                hideSamplesLeft = value;
                // ApplyHideSamplesLeft acts only while the flag is true, and it only ever hides
                // the reading.
                ApplyHideSamplesLeft();
                OnPropertyChanged("HideSamplesLeft");
                OnPropertyChanged("GeneralParameters");
            }
        }

        /// <summary>
        /// Called with true after OK has written the configuration.
        /// </summary>
        public Action<bool> OnFinishInput { get; set; }

        /// <summary>
        /// True when every editable parameter holds a valid value.
        /// </summary>
        public bool CanSave
        {
            // Runs every editable parameter's check on each read. With no editable parameters the
            // result is true.
            get { return EditableParameters.All(p => p.CheckInputValue()); }
        }

        public string CanSaveErrorMessage
        {
            get
            {
                // Only the first invalid parameter in list order is reported. Tool parameters come
                // before smart object ones because they are added first. The result is empty text
                // when everything is valid.
                var wrong = EditableParameters.FirstOrDefault(p => !p.CheckInputValue());
                if (wrong == null)
                {
                    return string.Empty;
                }
                // Reads the parameter's error text for its ParameterValue property through its
                // indexer. For example, DisplayName "Volume" with the error "out of range" gives
                // "Volume: out of range".
                var error = wrong["ParameterValue"];
                return string.Format("{0}: {1}", wrong.DisplayName, error);
            }
        }

        /// <summary>
        /// The parameters the user can change: on Details those not read-only, on General (the
        /// tool's own parameters) those not read-only there.
        /// </summary>
        private IEnumerable<IToolParameter> EditableParameters
        {
            get
            {
                // A parameter counts if either of its groups allows editing. For example, a
                // parameter in both General and Details that is read-only but not read-only on
                // General is still checked.
                return toolParameters.Where(p => ((p.Group & ToolParameterGroupEnumeration.Details) != 0 && !p.IsReadOnly)
                    || ((p.Group & ToolParameterGroupEnumeration.General) != 0 && !p.IsReadOnlyOnGeneral));
            }
        }

        public void Unsubscribe()
        {
            // Removes the handler from every current parameter, so a discarded parameter list no
            // longer calls back into this view model.
            foreach (var parameter in toolParameters)
            {
                parameter.RequestParameterValidation -= OnRequestParameterValidation;
            }
        }

        protected internal override void LoadModelFromControlConfiguration()
        {
            // The old parameters are detached before the list is cleared. Otherwise their
            // validation requests would keep reaching RaiseUpdateCanSave after they are gone.
            Unsubscribe();
            toolParameters.Clear();

            var configuration = ControlConfiguration;
            // A configuration without ToolData leaves the list empty, and IsReadOnly then reports
            // true.
            var toolData = configuration.ToolData;
            if (toolData != null)
            {
                // The tool's own parameters are added before the smart object's, and this fixes
                // the order in which CanSaveErrorMessage and ApplyHideSamplesLeft search.
                AddParameters(toolData, ToolParameterGroupEnumeration.General, configuration.DataService);
                var smartObject = configuration.SmartObjectMachineObjectData;
                if (smartObject != null)
                {
                    AddParameters(smartObject, ToolParameterGroupEnumeration.Details, configuration.DataService);
                }
                LoadTypes(configuration, toolData);
            }

            // The base handlers run over the full list once both groups are in.
            // ApplyHideSamplesLeft comes last, so nothing later in this method changes the
            // visibility it sets.
            HandleDateParameters(toolParameters);
            HandlingParameterVisibility(toolParameters);
            UpdateUserDescriptions(showUserDescriptions, toolParameters);
            ApplyHideSamplesLeft();

            OnPropertyChanged("GeneralParameters");
            OnPropertyChanged("IsReadOnly");
            // The parameter set has changed, so CanSave and the error text are re-raised even
            // though no parameter asked for validation.
            RaiseUpdateCanSave();
        }

        /// <summary>
        /// Writes the chosen syringe and needle types and the edited smart object values into the
        /// configuration.
        /// </summary>
        protected internal override void SaveModelIntoControlConfiguration()
        {
            var configuration = ControlConfiguration;
            if (configuration == null)
            {
                return;
            }
            // A null selection leaves the configuration's NewSyringe as it was; the same holds for
            // the needle below.
            if (selectedSyringeType != null)
            {
                configuration.NewSyringe = selectedSyringeType.MachineObject.GetReference().Address;
            }
            if (selectedNeedleType != null)
            {
                configuration.NewNeedle = selectedNeedleType.MachineObject.GetReference().Address;
            }
            // Every parameter that is not read-only is offered, but only the four names below are
            // written; any other name is ignored.
            foreach (var parameter in toolParameters.Where(p => !p.IsReadOnly))
            {
                var value = parameter.GetValue();
                switch (parameter.ParameterDescription.Name)
                {
                    case "UserDescription1":
                        // The cast expects a string value; a value of another type makes it throw
                        // InvalidCastException.
                        configuration.UserDescription1 = (string)value;
                        break;
                    case "UserDescription2":
                        configuration.UserDescription2 = (string)value;
                        break;
                    case "MaximumStrokesCount":
                        // Convert.ToInt32 takes a number or a numeric string, and a non-numeric
                        // string throws FormatException. A double is rounded to the nearest
                        // integer, with ties going to the even number: 12.5 becomes 12.
                        configuration.MaximumStrokesCount = Convert.ToInt32(value);
                        break;
                    case "ExpiryDuration":
                        configuration.ExpiryDuration = Convert.ToInt32(value);
                        break;
                }
            }
        }

        private void AddParameters(IMachineObjectData machineObject, ToolParameterGroupEnumeration group, IMachineDataService dataService)
        {
            // A new factory is used for each call. Every parameter is built from the object's
            // description name, its own description, the group and the data service.
            var factory = new ToolParameterViewModelFactory();
            foreach (var parameter in machineObject.Parameters)
            {
                // Parameters without a description are skipped before the factory is called.
                if (parameter.ParameterDescription == null)
                {
                    continue;
                }
                try
                {
                    var viewModel = factory.Create(machineObject.DescriptionName, parameter, parameter.ParameterDescription, group, dataService);
                    // Only tool parameters are visible on General; smart object parameters start
                    // hidden there.
                    viewModel.IsVisibleOnGeneral = group == ToolParameterGroupEnumeration.General;
                    // Each parameter's validation request re-raises CanSave; Unsubscribe removes
                    // this handler again.
                    viewModel.RequestParameterValidation += OnRequestParameterValidation;
                    toolParameters.Add(viewModel);
                }
                catch (Exception ex)
                {
                    // A parameter whose value does not fit its editor is left out of the list.
                    logger.Debug("Parameter {0} of {1} not shown: {2}", parameter.ParameterDescription.Name, machineObject.Name, ex.Message);
                }
            }
        }

        private void LoadTypes(ToolUpdateConfiguration configuration, IMachineObjectData toolData)
        {
            // A tool whose description has no such parameter has no current syringe or needle.
            MachineObjectReference currentSyringe = null;
            // TryGetValue is tried only when the tool's description declares the parameter.
            if (toolData.MachineObjectDescription.HasParameter(ToolUpdateConfiguration.SyringeType))
            {
                toolData.TryGetValue(ToolUpdateConfiguration.SyringeType, out currentSyringe);
            }
            foreach (var syringe in configuration.GetSyringes())
            {
                var item = new Syringe(syringe);
                // Syringes are matched by ObjectId; if several match, the last one wins.
                if (currentSyringe != null && syringe.ObjectId.Equals(currentSyringe.ObjectId))
                {
                    selectedSyringeType = item;
                }
            }

            MachineObjectReference currentNeedle = null;
            if (toolData.MachineObjectDescription.HasParameter(ToolUpdateConfiguration.NeedleType))
            {
                toolData.TryGetValue(ToolUpdateConfiguration.NeedleType, out currentNeedle);
            }
            foreach (var needle in configuration.GetNeedles())
            {
                // IsCurrent marks the needle the tool now carries, matched by ObjectId in the same
                // way as the syringe.
                var item = new Needle(needle) { IsCurrent = currentNeedle != null && needle.ObjectId.Equals(currentNeedle.ObjectId) };
                if (item.IsCurrent)
                {
                    selectedNeedleType = item;
                }
            }
            // Announces the syringe chosen above so the binding shows it.
            OnPropertyChanged("SelectedSyringeType");
        }

        private void ApplyHideSamplesLeft()
        {
            // Finds the reading by parameter name, taking the first match in list order.
            var remainingStrokes = toolParameters.FirstOrDefault(p => p.ParameterDescription.Name.Equals("RemainingStrokes"));
            if (remainingStrokes != null && hideSamplesLeft)
            {
                remainingStrokes.IsVisible = false;
                // The reading is hidden both in the details view and in the general list.
                remainingStrokes.IsVisibleOnGeneral = false;
            }
        }

        private void FinishInput(bool confirmed)
        {
            if (confirmed)
            {
                // Saving runs before the callback, so OnFinishInput's handler already sees the
                // written configuration.
                SaveModelIntoControlConfiguration();
            }
            // The delegate is copied to a local, so the null check and the call use the same value
            // even if the property is reset in between.
            var onFinishInput = OnFinishInput;
            if (onFinishInput != null)
            {
                onFinishInput(confirmed);
            }
        }

        private void OnRequestParameterValidation(object sender, EventArgs e)
        {
            // A request from any single parameter re-evaluates the save state of the whole list.
            RaiseUpdateCanSave();
        }

        private void RaiseUpdateCanSave()
        {
            OnPropertyChanged("CanSave");
            OnPropertyChanged("CanSaveErrorMessage");
            OnPropertyChanged("IsErrorTextNotVisible");
            var handler = UpdateCanSaveEventHandler;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }
}
