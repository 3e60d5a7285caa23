/*
 * Shows the current readings of one tool and of its smart syringe or SPME as read-only parameter
 * view models. A configuration load builds the list from the configuration's tool and smart
 * object. Collector rows, routed through ToolStatusControlCollectedDataProcessor, either rebuild
 * the list when the tool moves (UpdateTool) or overwrite single values by name (UpdateValues).
 * After each change the base class date and visibility handlers run again and VisibleParameters is
 * re-announced, because that property builds a new filtered list on every read.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Telbezo.Palplus.Integration.Controls.Base;
using Telbezo.Palplus.Integration.Controls.Base.Interface;
using Telbezo.Palplus.Integration.Controls.Base.Parameter;
using Telbezo.Palplus.Integration.Controls.Base.ViewModel;
using Telbezo.Palplus.Integration.Driver.Controls.Collectors;
using Telbezo.Palplus.Integration.Driver.Controls.ToolConfigurations;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.Integration.Controls.ToolStatusControl.ViewModel
{
    /// <summary>
    /// Status of one tool: where it is, and the readings of the tool and of its smart syringe or
    /// SPME (usage, expiry, ...). Collector rows of the driver refresh the readings.
    /// </summary>
    public class ToolStatusViewModel : ToolViewModelBase
    {
        private readonly ObservableCollection<IToolParameter> parameters = new ObservableCollection<IToolParameter>();
        /// <summary>
        /// Created in the constructor with this view model, so Update can be used right after
        /// construction.
        /// </summary>
        private readonly ToolStatusControlCollectedDataProcessor processor;
        private bool showUserDescriptions = true;
        private bool hideSamplesLeft;
        private string locationName;
        private bool isInHead;
        /// <summary>
        /// Starts at ShowAllTools; this view model only stores and announces the value.
        /// </summary>
        private ToolStatusType toolStatusType = ToolStatusType.ShowAllTools;

        public ToolStatusViewModel(bool isDarkStyle)
        {
            IsDarkStyle = isDarkStyle;
            processor = new ToolStatusControlCollectedDataProcessor(this);
        }

        public bool IsDarkStyle { get; private set; }

        public string Name
        {
            // Empty text while no configuration or tool data is loaded.
            get { return ControlConfiguration != null && ControlConfiguration.ToolData != null ? ControlConfiguration.ToolData.Name : string.Empty; }
        }

        public string LocationName
        {
            get { return locationName; }
            private set { locationName = value; OnPropertyChanged("LocationName"); }
        }

        public bool IsInHead
        {
            get { return isInHead; }
            private set { isInHead = value; OnPropertyChanged("IsInHead"); }
        }

        public IEnumerable<IToolParameter> Parameters
        {
            get { return parameters; }
        }

        /// <summary>
        /// The readings shown: the visible ones.
        /// </summary>
        public IEnumerable<IToolParameter> VisibleParameters
        {
            // A fresh list on every read, ordered by DetailsIndex. This is why setters announce
            // VisibleParameters rather than Parameters.
            get { return parameters.Where(p => p.IsVisible).OrderBy(p => p.DetailsIndex).ToList(); }
        }

        public ToolStatusType ToolStatusType
        {
            get { return toolStatusType; }
        }

        public bool ShowUserDescriptions
        {
            get { return showUserDescriptions; }
            set
            {
                showUserDescriptions = value;
                UpdateUserDescriptions(value, parameters);
                OnPropertyChanged("ShowUserDescriptions");
                OnPropertyChanged("VisibleParameters");
            }
        }

        public bool HideSamplesLeft
        {
            get { return hideSamplesLeft; }
            set
            {
                hideSamplesLeft = value;
                ApplyHideSamplesLeft();
                OnPropertyChanged("HideSamplesLeft");
                OnPropertyChanged("VisibleParameters");
            }
        }

        internal Guid ToolId
        {
            // Guid.Empty while nothing is loaded; the processor compares incoming tool ids with
            // this value.
            get { return ControlConfiguration != null && ControlConfiguration.ToolData != null ? ControlConfiguration.ToolData.ObjectId : Guid.Empty; }
        }

        public void SetToolStatusTypeMode(ToolStatusType type)
        {
            toolStatusType = type;
            OnPropertyChanged("ToolStatusType");
        }

        public void Update(ControlCollectorDataPackage collectorDataPackage)
        {
            // The processor's row handler is what calls UpdateTool and UpdateValues back on this
            // view model.
            processor.Process(collectorDataPackage);
        }

        protected internal override void LoadModelFromControlConfiguration()
        {
            var configuration = ControlConfiguration;
            // Location and head state come from the configuration here, and from collector rows
            // after that.
            LocationName = configuration.LocationName;
            IsInHead = configuration.IsToolInHead;
            ShowReadings(configuration.ToolData, configuration.SmartObjectMachineObjectData);
            // Name depends on ToolData, which has just changed along with the configuration.
            OnPropertyChanged("Name");
        }

        /// <summary>
        /// The tool moved (into a head or a park slot) or its smart object was read again.
        /// </summary>
        internal void UpdateTool(IMachineObjectData tool, IMachineObjectData smartObject, string location, bool inHead)
        {
            LocationName = location;
            IsInHead = inHead;
            ShowReadings(tool, smartObject);
        }

        /// <summary>
        /// New values of the tool's or smart object's readings, by parameter name.
        /// </summary>
        internal void UpdateValues(IDictionary<string, object> values)
        {
            foreach (var value in values)
            {
                // Parameters are matched by name, and only the first match counts. A name present
                // on both tool and smart object updates the tool's reading, because tool
                // parameters are added first. For example, {RemainingStrokes: 42} sets that
                // reading's initial value to 42. Unknown names and null values are skipped.
                var parameter = parameters.FirstOrDefault(p => p.ParameterDescription.Name.Equals(value.Key));
                if (parameter != null && value.Value != null)
                {
                    parameter.SetInitialValue(value.Value);
                }
            }
            // Values were changed in place, so the date and visibility handlers run again before
            // the list is re-announced.
            HandleDateParameters(parameters);
            HandlingParameterVisibility(parameters);
            OnPropertyChanged("VisibleParameters");
        }

        private void ShowReadings(IMachineObjectData tool, IMachineObjectData smartObject)
        {
            // The list is rebuilt from scratch, so readings of a previous tool or smart object
            // never remain.
            parameters.Clear();
            var factory = new ToolParameterViewModelFactory();
            // The tool comes first, then the smart object; a null smart object adds nothing.
            foreach (var machineObject in new[] { tool, smartObject }.Where(o => o != null))
            {
                foreach (var parameter in machineObject.Parameters.Where(p => p.ParameterDescription != null))
                {
                    try
                    {
                        // Built in the Details group with no data service and then made read-only,
                        // because this view only displays readings.
                        var viewModel = factory.Create(machineObject.DescriptionName, parameter, parameter.ParameterDescription, ToolParameterGroupEnumeration.Details, null);
                        viewModel.IsReadOnly = true;
                        parameters.Add(viewModel);
                    }
                    catch (Exception)
                    {
                        // A reading whose value does not fit its editor is not shown.
                    }
                }
            }
            HandleDateParameters(parameters);
            HandlingParameterVisibility(parameters);
            UpdateUserDescriptions(showUserDescriptions, parameters);
            // Runs after the base handlers, so nothing later in this rebuild shows the hidden
            // reading again.
            ApplyHideSamplesLeft();
            OnPropertyChanged("Parameters");
            OnPropertyChanged("VisibleParameters");
        }

        private void ApplyHideSamplesLeft()
        {
            var remainingStrokes = parameters.FirstOrDefault(p => p.ParameterDescription.Name.Equals("RemainingStrokes"));
            // Only IsVisible is set, because this view lists VisibleParameters, which filters on
            // IsVisible.
            if (remainingStrokes != null && hideSamplesLeft)
            {
                remainingStrokes.IsVisible = false;
            }
        }
    }
}
