/*
 * Reports tool state to controls: tools on the head, tools on park stations, and smart syringe or
 * SPME usage data. Activate subscribes to four configuration service events and Deactivate removes
 * the same four, so the handlers run only between those calls. Each handler turns its event into
 * an object-keyed dictionary and passes it to the base collector's Add with a label string. The
 * head label and the module-data label are each shared by several code paths, so consumers tell
 * the cases apart by the dictionary's keys and values. GetEditableDictionary supplies the
 * parameter snapshot for every usage-data message.
 */
namespace Telbezo.Palplus.Integration.Driver.Controls.Collectors
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Telbezo.Palplus.Base.ParameterFramework;
    using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules;
    using Telbezo.Palplus.PalPlusApi;


    /// <summary>
    /// Collector for conrols that want to receive smart syringe information.
    /// </summary>
    internal class ToolStatusControlCollector : ControlDataCollector
    {
        /// <summary>
        /// The configuration service.
        /// </summary>
        private readonly IPalPlusConfigurationService _configurationService;

        /// <summary>
        /// Initializes a new instance of the <see cref="ToolStatusControlCollector"/> class.
        /// </summary>
        /// <param name="driver">
        /// Driver on which the logic is based.
        /// </param>
        public ToolStatusControlCollector(IPalPlusDriver driver)
            : base(driver, ControlCollectorDataTypes.ToolStatus)
        {
            // Fetched once; the same service instance is used for subscribing, unsubscribing and
            // resolving related modules with GetModule.
            _configurationService = driver.Services.GetConfigurationService();
        }

        public override void Activate()
        {
            base.Activate();

            // These four subscriptions must match the four removals in Deactivate, or handlers
            // stay attached after deactivation.
            _configurationService.ModuleDataUpdated += ConfigurationService_ModuleDataUpdated;
            _configurationService.ToolOnHeadChanged += this.ConfigurationService_ToolOnHeadToolStatusChanged;
            _configurationService.SmartUsageDataParameterChanged +=
                this.ConfigurationService_SmartObjectParameterChanged;
            _configurationService.ToolOnParkStationChanged += this.ConfigurationService_ToolOnParkStationChanged;
        }

        #region ConfigurationService events
        /// <summary>
        /// Called when [tool on park station changed].
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The <see cref="ParkStationToolChangeEventArgs"/> instance containing the event data.
        /// </param>
        private void ConfigurationService_ToolOnParkStationChanged(
            object sender,
            ParkStationToolChangeEventArgs e)
        {
            if (e == null)
            {
                return;
            }

            Dictionary<object, object> dictionary = new Dictionary<object, object>();

            // A null Tool means the slot was emptied: the message carries a null ToolGUID plus the
            // park station's ObjectId, the station and the slot's park station name.
            if (e.Tool == null)
            {
                dictionary.Add("ToolGUID", null);
                dictionary.Add("ParkstationGuid", e.ObjectId);
                dictionary.Add("Parkstation", e.ParkStation);
                dictionary.Add("ParkSlot", e.ParkSlot.ParkStationName);

                Add(dictionary, "ConfigurationService_ToolOnParkStationChanged_Removed");
            }
            else
            {
                // If Tool is set but is not a Module, the dictionary stays empty and is still sent
                // under the "_Add" label.
                var module = e.Tool as Module;

                if (module != null)
                {
                    // Only the first child whose type name is SmartSyringeDescription or
                    // SmartSpmeDescription is used. SmartObject and Description stay null when no
                    // such child exists or it does not resolve to a Module with a DataObject.
                    var smartChild = module.Children.FirstOrDefault(
                        x =>
                            x.ModuleTypeName.Equals("SmartSyringeDescription")
                            || x.ModuleTypeName.Equals("SmartSpmeDescription"));
                    
                    IMachineObjectDescriptionData smartDescription = null;
                    IMachineObjectData smartData = null;

                    if (smartChild != null)
                    {
                        var module1 = this._configurationService.GetModule(smartChild) as Module;

                        if (module1 != null)
                        {
                            smartData = module1.DataObject;

                            if (smartData != null)
                            {
                                smartDescription = smartData.MachineObjectDescription;
                            }
                        }
                    }

                    var description = module.DataObject.MachineObjectDescription;
                    
                    // The tool's parent resolves to its location, and that location's parent to
                    // the building block, giving LocationName and ParentLocationName.
                    var locationModule = this._configurationService.GetModule(module.ParentObject);
                    var buildingBlockModule = this._configurationService.GetModule(locationModule.ParentObject);

                    // Same keys as the head message plus ParentLocationName, with IsInHead false
                    // to mark a parked tool.
                    dictionary = new Dictionary<object, object>
                    {
                        { "Tool", module.DataObject },
                        { "SmartObject", smartData },
                        { "Description", smartDescription },
                        { "ToolDescription", description },
                        { "ParentGUID", e.ObjectId },
                        { "ParentLocationName", buildingBlockModule.Name },
                        { "LocationName", locationModule.Name },
                        { "IsInHead", false }
                    };
                }

                Add(dictionary, "ConfigurationService_ToolOnParkStationChanged_Add");
            }
        }

        /// <summary>
        /// Configurations the service_ smart object parameter changed.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The <see cref="SmartUsageDataParameterChangeEventArgs"/> instance containing the event data.
        /// </param>
        private void ConfigurationService_SmartObjectParameterChanged(
            object sender,
            SmartUsageDataParameterChangeEventArgs e)
        {
            if (e == null)
            {
                return;
            }

            // Each guard below drops the event without a message, because the message needs the
            // module's data description and its parent tool.
            if (e.Module == null)
            {
                return;
            }

            var module = e.Module as Module;

            if (module == null)
            {
                return;
            }

            if (module.DataObject == null)
            {
                return;
            }

            if (module.ParentObject == null)
            {
                return;
            }

            var description = module.DataObject.MachineObjectDescription;

            // SPME and syringe data are forwarded only when the tool has a parent as well,
            // because its ObjectId is read below.
            if ((description.DescriptionName.Equals("SmartSpmeDescription")
                || description.DescriptionName.Equals("SmartSyringeDescription"))
                    && module.ParentObject.ParentObject != null)
            {
                Dictionary<object, object> dictionary = new Dictionary<object, object>();

                var parameters = GetEditableDictionary(
                    description,
                    module);

                // Here the changed module is the smart child itself, so the tool is its parent and
                // the tool control its grandparent.
                dictionary.Add("ToolGUID", Convert.ToString(module.ParentObject.ObjectId));
                dictionary.Add("ToolControlGUID", Convert.ToString(module.ParentObject.ParentObject.ObjectId));
                dictionary.Add(
                    "EditableDict",
                    parameters);

                // Uses the module-data label, so controls receive the same shape as the
                // smart-child branch of ConfigurationService_ModuleDataUpdated.
                Add(dictionary, "ConfigurationService_ModuleDataUpdated");
            }
        }

        /// <summary>
        /// Configurations the service_ tool on head tool status changed.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The <see cref="HeadToolChangeEventArgs"/> instance containing the event data.
        /// </param>
        private void ConfigurationService_ToolOnHeadToolStatusChanged(object sender, HeadToolChangeEventArgs e)
        {
            if (e == null)
            {
                return;
            }

            Dictionary<object, object> dictionary;
            var module = e.Tool as Module;

            // A tool that is null or not a Module is reported as an empty head: all tool fields
            // null and IsInHead false. It uses the same label as a mounted tool, so only the null
            // Tool and IsInHead tell the two apart.
            if (module == null)
            {
                dictionary = new Dictionary<object, object>
                                 {
                                     { "Tool", null },
                                     { "SmartObject", null },
                                     { "Description", null },
                                     { "ToolDescription", null },
                                     { "ParentGUID", e.ObjectId },
                                     { "LocationName", null },
                                     { "IsInHead", false }
                                 };
                Add(dictionary, "ConfigurationService_ToolOnHeadToolStatusChanged");
                return;
            }

            var smartChild =
                module.Children.FirstOrDefault(
                    x =>
                    x.ModuleTypeName.Equals("SmartSyringeDescription")
                    || x.ModuleTypeName.Equals("SmartSpmeDescription"));

            IMachineObjectDescriptionData smartDescription = null;
            IMachineObjectData smartData = null;

            if (smartChild != null)
            {
                var module1 = this._configurationService.GetModule(smartChild) as Module;

                if (module1 != null)
                {
                    smartData = module1.DataObject;

                    if (smartData != null)
                    {
                        smartDescription = smartData.MachineObjectDescription;
                    }
                }
            }

            var description = module.DataObject.MachineObjectDescription;

            // LocationName is the name of the parent of the module found at the tool data's parent
            // address; it stays an empty string when that address does not resolve to a Module.
            var moduleTool = this._configurationService.GetModule(module.DataObject.Parent.Address) as Module;

            string locationName = string.Empty;
            if (moduleTool != null)
            {
                locationName = moduleTool.ParentObject.Name;
            }

            // IsInHead true marks a mounted tool; the keys match the empty-head message so
            // consumers read one shape.
            dictionary = new Dictionary<object, object>
                             {
                                 { "Tool", module.DataObject },
                                 { "SmartObject", smartData },
                                 { "Description", smartDescription },
                                 { "ToolDescription", description },
                                 { "ParentGUID", e.ObjectId },
                                 { "LocationName", locationName },
                                 { "IsInHead", true }
                             };

            Add(dictionary, "ConfigurationService_ToolOnHeadToolStatusChanged");
        }

        /// <summary>
        /// Configurations the service_ module data updated.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The <see cref="ModuleDataUpdateEventArgs"/> instance containing the event data.
        /// </param>
        private void ConfigurationService_ModuleDataUpdated(object sender, ModuleDataUpdateEventArgs e)
        {
            if (e == null)
            {
                return;
            }

            // A null ParameterName passes this filter; a named parameter passes only when its name
            // contains "Count", so "StrokeCount" is forwarded and "Volume" is dropped.
            if (e.ParameterName != null && !e.ParameterName.Contains("Count"))
            {
                return;
            }

            if (e.Module == null)
            {
                return;
            }

            var module = e.Module as Module;

            if (module == null)
            {
                return;
            }

            if (module.DataObject == null)
            {
                return;
            }

            if (module.ParentObject == null)
            {
                return;
            }

            var description = module.DataObject.MachineObjectDescription;

            if (description == null)
            {
                return;
            }

            // Three cases decide which module is the tool. A module with children and the
            // IToolWithSmartInterface capability is the tool itself. A smart description module
            // that has a grandparent is a child of the tool. Anything else is treated as the tool,
            // with its parent as the tool control.
            if (module.Children.Any() && description.HasCapability("IToolWithSmartInterface"))
            {
                Dictionary<object, object> dictionary = new Dictionary<object, object>();

                // GUID and ToolGUID carry the same value here; this is the only branch that sends
                // a GUID key.
                var guid = Convert.ToString(module.ObjectId);
                var toolGuid = Convert.ToString(module.ObjectId);
                var controlGuid = Convert.ToString(module.ParentObject.ObjectId);

                var parameters = this.GetEditableDictionary(
                    description,
                    module);

                dictionary.Add("GUID", guid);
                dictionary.Add("ToolGUID", toolGuid);
                dictionary.Add("EditableDict", parameters);
                dictionary.Add("ToolControlGUID", controlGuid);

                this.Add(dictionary, "ConfigurationService_ModuleDataUpdated");
            }
            else if ((description.DescriptionName.Equals("SmartSpmeDescription")
                || description.DescriptionName.Equals("SmartSyringeDescription"))
                    && module.ParentObject.ParentObject != null)
            {
                // Same mapping as ConfigurationService_SmartObjectParameterChanged: ToolGUID is
                // the parent, ToolControlGUID the grandparent.
                Dictionary<object, object> dictionary = new Dictionary<object, object>();

                var parameters = this.GetEditableDictionary(
                    description,
                    module);

                dictionary.Add("ToolGUID", Convert.ToString(module.ParentObject.ObjectId));
                dictionary.Add("ToolControlGUID", Convert.ToString(module.ParentObject.ParentObject.ObjectId));
                dictionary.Add(
                    "EditableDict",
                    parameters);

                this.Add(dictionary, "ConfigurationService_ModuleDataUpdated");
            }
            else
            {
                // This fallback also covers smart description modules whose parent has no parent;
                // these report the smart module itself as the tool.
                Dictionary<object, object> dictionary = new Dictionary<object, object>();

                var controlGuid = Convert.ToString(module.ParentObject.ObjectId);

                var parameters = this.GetEditableDictionary(
                    description,
                    module);

                dictionary.Add("ToolGUID", Convert.ToString(module.ObjectId));
                dictionary.Add("ToolControlGUID", controlGuid);
                dictionary.Add("EditableDict", parameters);

                this.Add(dictionary, "ConfigurationService_ModuleDataUpdated");
            }
        }
        #endregion

        /// <summary>
        /// Gets the editable dictionary.
        /// </summary>
        /// <param name="description">
        /// The description.
        /// </param>
        /// <param name="moduleObject">
        /// The module object.
        /// </param>
        /// <returns>
        /// A dictionary with values
        /// </returns>
        private Dictionary<string, object> GetEditableDictionary(
            IMachineObjectDescriptionData description,
            IModule moduleObject)
        {
            // Builds a name-to-value snapshot of every parameter the description declares, read
            // from the module; a null description yields an empty dictionary.
            var parameter = new Dictionary<string, object>();

            if (description != null)
            {
                foreach (var parameterDescription in description.ParameterDescriptions)
                {
                    object parameterValue;
                    // The boolean result of TryGetValue is not checked; the entry is added either
                    // way.
                    moduleObject.Parameters.TryGetValue<object>(
                        parameterDescription.Name,
                        out parameterValue);

                    // For these four parameters, the value's text is cut down to what lies between
                    // "name=" and the first "#".
                    if (parameterDescription.Name.Equals("SyringeType")
                        || parameterDescription.Name.Equals("GenericToolType")
                        || parameterDescription.Name.Equals("NeedleType")
                        || parameterDescription.Name.Equals("Dilutor"))
                    {
                        try
                        {
                            if (parameterValue != null)
                            {
                                var value = parameterValue.ToString();
                                // Example: in "x name=10uL#y", "name=" is at index 2, so start is
                                // 7; "#" is at 11, and Substring(7, 4) gives "10uL". If "name=" is
                                // absent, IndexOf gives -1 and start becomes 4.
                                var start = value.IndexOf("name=", StringComparison.Ordinal) + 5;
                                var length = value.IndexOf("#", StringComparison.Ordinal);

                                parameterValue = value.Substring(start, length - start);
                            }
                        }
                        catch (Exception)
                        {
                            // A missing "#", or one before the start, gives a negative length, so
                            // Substring throws and the parameter is reported as null instead of
                            // failing the whole event.
                            parameterValue = null;
                        }
                    }

                    parameter.Add(parameterDescription.Name, parameterValue);
                }
            }

            return parameter;
        }

        /// <summary>
        /// Deactivates this instance and removes all subscribtions.
        /// </summary>
        public override void Deactivate()
        {
            // Removes exactly the four handlers added in Activate before letting the base
            // deactivate.
            _configurationService.ModuleDataUpdated -= ConfigurationService_ModuleDataUpdated;
            _configurationService.ToolOnHeadChanged -= ConfigurationService_ToolOnHeadToolStatusChanged;
            _configurationService.SmartUsageDataParameterChanged -= ConfigurationService_SmartObjectParameterChanged;
            _configurationService.ToolOnParkStationChanged -= ConfigurationService_ToolOnParkStationChanged;

            base.Deactivate();
        }
    }
}
