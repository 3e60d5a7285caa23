using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.Base.Units;
using Telbezo.Palplus.Integration.Driver.ClientServer;
using Telbezo.Palplus.Integration.Driver.Controls;
using Telbezo.Palplus.Integration.Driver.Controls.LogbookConfiguration;
using Telbezo.Palplus.Integration.Driver.Controls.MethodEditorConfigurations;
using Telbezo.Palplus.Integration.Driver.Controls.ToolConfigurations;
using Telbezo.Palplus.Integration.Driver.Controls.TrayConfigurations;
using Telbezo.Palplus.Integration.Driver.Controls.ValveDriveConfigurations;
using Telbezo.Palplus.Integration.Driver.DataExchange;
using Telbezo.Palplus.Integration.Driver.Entities;
using Telbezo.Palplus.Integration.Driver.Exceptions;
using Telbezo.Palplus.Integration.Driver.Implementation.Controls;
using Telbezo.Palplus.Integration.Driver.Implementation.LogBook;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules;
using Telbezo.Palplus.Integration.Driver.Implementation.Scheduler;
using Telbezo.Palplus.Integration.Driver.LogBook;
using Telbezo.Palplus.Integration.Driver.Modules;
using Telbezo.Palplus.Integration.Driver.Modules.Updateable;
using Telbezo.Palplus.Integration.Driver.Objects.Definitions;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusApi.Offline;
using Telbezo.Palplus.PalPlusApi.Remote;
using Telbezo.Palplus.PalPlusObjects.MachineObjects;
using Telbezo.Palplus.PalPlusObjects.Specialized;
using Telbezo.Palplus.PalPlusObjects.Spezialized;
using NLog;
using MethodConfiguration = Telbezo.Palplus.Integration.Driver.Controls.MethodEditorConfigurations.MethodConfiguration;
using ITool = Telbezo.Palplus.Integration.Driver.Modules.ITool;
using IParkSlot = Telbezo.Palplus.Integration.Driver.Modules.IParkSlot;
using ITray = Telbezo.Palplus.Integration.Driver.Modules.ITray;
using ITrayType = Telbezo.Palplus.Integration.Driver.Modules.ITrayType;
using IRackItemType = Telbezo.Palplus.Integration.Driver.Modules.IRackItemType;
using Telbezo.Palplus.PalPlusObjects;
using Module = Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules.Module;
using Quantity = Telbezo.Palplus.Base.Units.Quantity;
using SmartSyringe = Telbezo.Palplus.PalPlusObjects.MachineObjects.SmartSyringe;
using PALRobotType = Telbezo.Palplus.PalPlusObjects.Specialized.PalSystem.PALRobotType;
using HeadAssignment = Telbezo.Palplus.SchedulerInterface.Sample.HeadAssignment;

namespace Telbezo.Palplus.Integration.Driver.Implementation.Configuration
{
    /// <summary>
    /// Class that answers configuration requests from the Driver.
    /// </summary>
    internal abstract class PalPlusConfigurationBaseService
        : ServiceBase, IPalPlusConfigurationService, IDisposable, IPalPlusConfigurationServiceSpecialFunction
    {
        #region Logger

        /// <summary>
        /// The logger for this class.
        /// </summary>
        private static readonly Logger logger = 
            LogManager.GetCurrentClassLogger();

        #endregion
        
        /// <summary>
        /// Created on the first read of UserControls and reused afterwards; it receives both the
        /// driver and this service.
        /// </summary>
        private UserControlsDataService _userControlDataPacketAccessor;
        /// <summary>
        /// Set only by ActivateMachineDataChanged from the UserControlsDataCaching protocol
        /// feature. While false, UserControlsDataService always returns the live
        /// MachineDataService, so no offline snapshot is ever built.
        /// </summary>
        private bool _enabledControlsCache;
        /// <summary>
        /// The service that user-control reads go through: either the live MachineDataService or an
        /// offline copy of it. Null means the copy is stale; it is cleared by
        /// ActivateMachineDataChanged, by every MachineObjectChanged event while caching is on, and
        /// by RequestUserControlDataCacheUpdate after each save.
        /// </summary>
        private IMachineDataService _userControlDataService;

        /// <summary>
        /// These three services are resolved once in the constructor through GetPalPlusService and
        /// are shared by every read, save and query below.
        /// </summary>
        protected readonly IMachineDataService MachineDataService;
        protected readonly IMachineMaintenanceService MachineMaintenanceService;
        protected readonly IMachineStatusService MachineStatusService;

        /// <summary>
        /// Left to derived services; the overload that follows adds a flag for whether plausibility
        /// checks run.
        /// </summary>
        public abstract IEnumerable<IValidationMessage> ValidateConfiguration();

        public abstract IEnumerable<IValidationMessage> ValidateConfiguration(bool executePlausibilityChecks);

        /// <summary>
        /// Creates the accessor on the first call and returns the same instance afterwards, so all
        /// callers share one accessor bound to this service.
        /// </summary>
        public IPalPlusUserControlsService UserControls
        {
            get
            {
                if (_userControlDataPacketAccessor == null)
                {
                    _userControlDataPacketAccessor = new UserControlsDataService(Driver, this);
                }
                return _userControlDataPacketAccessor;
            }
        }

        /// <summary>
        /// Run at the end of each InitService. It drops the snapshot so nothing cached before a
        /// reinitialisation survives, then re-reads the caching feature flag.
        /// </summary>
        internal void ActivateMachineDataChanged()
        {
            _userControlDataService = null;
            // Detaching before the conditional attach keeps at most one subscription even when
            // this runs several times; removing a handler that is not attached does nothing in
            // .NET.
            MachineDataService.MachineObjectChanged -= 
                userControls_MachineObjectChanged;

            _enabledControlsCache = Driver.Features.IsActive(ProtocolFeatures.UserControlsDataCaching);
            if (_enabledControlsCache)
            {
                // Only with caching on does a machine object change need to invalidate anything,
                // because without caching every read already goes to the live service.
                MachineDataService.MachineObjectChanged +=
                    userControls_MachineObjectChanged;
            }
        }

        /// <summary>
        /// Any change to any machine object drops the whole snapshot; no attempt is made to update
        /// only the changed object, so the next read rebuilds the full copy.
        /// </summary>
        private void userControls_MachineObjectChanged(object sender, MachineObjectEventArgs e)
        {
            RequestUserControlDataCacheUpdate();
        }

        /// <summary>
        /// Called after tool and tray saves so the next user-control load cannot return values from
        /// before the save.
        /// </summary>
        internal void RequestUserControlDataCacheUpdate()
        {
            _userControlDataService = null;
        }

        /// <summary>
        /// Reports true while the snapshot field is null. With caching off, the first read of
        /// UserControlsDataService stores the live service in the field, so this turns false after
        /// that read and stays false until the field is cleared again.
        /// </summary>
        internal bool UserControlsDataNeedsUpdate
        {
            get
            {
                return _userControlDataService == null;
            }
        }

        /// <summary>
        /// Picks the data source for all user-control reads in three steps: caching off gives the
        /// live service, a live service that already uses a configuration cache gives itself, and
        /// otherwise an offline copy is built once and reused until it is invalidated.
        /// </summary>
        private IMachineDataService UserControlsDataService
        {
            get
            {
                // Caching is not enabled
                // => blocking calls
                // => no way around
                if (!_enabledControlsCache)
                {
                    // The assignment inside the return also fills the field, so
                    // UserControlsDataNeedsUpdate reports false once the live service has been
                    // handed out.
                    return _userControlDataService = MachineDataService;
                }
                // simulated service is already offline!
                // => no way to load offline copy from it
                if (MachineDataService.UsesConfigurationCache)
                {
                    // Stored in the field for the same reason as the branch above, keeping
                    // UserControlsDataNeedsUpdate false for this source as well.
                    return _userControlDataService = MachineDataService;
                }

                // caching is enabled!!!
                // Load a copy of the current data in a simulated offline service
                if (_userControlDataService == null)
                {
                    // A new offline factory per rebuild: the offline service loads the copy, and
                    // the data service taken from the same factory at the end then reads from that
                    // copy.
                    var serviceFactory =
                        PalPlusMachineServiceFactory.CreateOffline();
                        
                    var dataService = serviceFactory.GetService<IMachineOfflineService>();
                    // Set before ReadConfiguration so that it governs the copy being made; every
                    // parameter fragment is requested.
                    dataService.SynchronizedParameterFragment = ParameterFragment.All;
                    // Copies objects and parameters from the live data and maintenance services;
                    // this is the one place where the full cost of a snapshot is paid, so later
                    // reads until the next invalidation cost nothing extra.
                    dataService.ReadConfiguration(MachineDataService, MachineMaintenanceService);
                    // The returned data service is what GetMachineObject calls in the handlers
                    // below run against, and what the handlers cast to IMachineMaintenanceService.
                    _userControlDataService = serviceFactory.GetService<IMachineDataService>();
                }
                return _userControlDataService;
            }
        }

        /// <summary>
        /// Entry point for loading user-control data. It validates the configuration's parameters,
        /// gives the type-specific handler a fresh offline service to fill, and wraps the same
        /// configuration object, now mutated in place by the handler, in a packet marked as a
        /// response.
        /// </summary>
        internal UserControlDataPacket GetUserControlDataFor(ControlConfiguration configuration)
        {
            CheckConnected();

            // Make sure the user control configuration parameters are in the cache
            configuration.ValidateParameters();

            // This offline service is separate from the cached snapshot: it starts empty, receives
            // only the objects the handler chooses, and is then serialized into the
            // configuration's MachineData.
            var offlineService = 
                PalPlusMachineServiceFactory.CreateOffline().GetService<IMachineOfflineService>();
            offlineService.SynchronizedParameterFragment = ParameterFragment.All;

            GetSpecificUserControlDataFor(offlineService, configuration);

            // The packet leaves in Response state; SaveUserControlData accepts only packets the
            // client has moved to Result state.
            return new UserControlDataPacket(configuration)
            {
                ExchangeStateInternal = ExchangeMode.Response
            };
        }

        /// <summary>
        /// Dispatches on the runtime type of the configuration. Each branch tests with "as" and
        /// returns after its handler, so the first matching branch wins and any later one for a
        /// related type is never reached.
        /// </summary>
        private void GetSpecificUserControlDataFor(IMachineOfflineService offlineService, ControlConfiguration configuration)
        {
            CheckConnected();

            // The catch blocks below wrap only library and transport failures; the
            // InvalidOperationException for an unsupported type and the driver exceptions thrown
            // by the handlers pass through unchanged.
            try
            {
                var clientConfiguration = configuration as ClientConfiguration;
                if (clientConfiguration != null)
                {
                    GetClientData(offlineService, clientConfiguration);
                    return;
                }

                var methodEditConfiguration = configuration as MethodEditorConfiguration;
                if (methodEditConfiguration != null)
                {
                    GetMethodEditData(offlineService, methodEditConfiguration);
                    return;
                }

                var trayControlConfiguration = configuration as TrayConfiguration;
                if (trayControlConfiguration != null)
                {
                    GetTrayConfigureData(offlineService, trayControlConfiguration);
                    return;
                }

                var valveDriveConfiguration = configuration as ValveDriveConfiguration;
                if (valveDriveConfiguration != null)
                {
                    GetValveDriveConfigureData(offlineService, valveDriveConfiguration);
                    return;
                }

                var needleTypeControlConfiguration = configuration as NeedleTypeExchangeConfiguration;
                if (needleTypeControlConfiguration != null)
                {
                    // The routing host is filled in only when the client did not send a host
                    // address, so an address the client supplied is kept.
                    if (needleTypeControlConfiguration.HostAddress == null)
                        needleTypeControlConfiguration.HostAddress = 
                            Driver.RoutingInternal.RoutingHostAddress;
                    GetNeedleTypeExchangeData(offlineService, needleTypeControlConfiguration);
                    return;
                }

                var plungerExchangeConfiguration = configuration as PlungerExchangeConfiguration;
                if (plungerExchangeConfiguration != null)
                {
                    // Same defaulting of the host address as for needle type exchange.
                    if (plungerExchangeConfiguration.HostAddress == null)
                        plungerExchangeConfiguration.HostAddress =
                            Driver.RoutingInternal.RoutingHostAddress;
                    GetPlungerExchangeData(offlineService, plungerExchangeConfiguration);
                    return;
                }

                var toolUpdateControlConfiguration = configuration as ToolUpdateConfiguration;
                if (toolUpdateControlConfiguration != null)
                {
                    // A single-tool request; the plural ToolsUpdateConfiguration below loads every
                    // active tool instead.
                    GetToolExchangeData(offlineService, toolUpdateControlConfiguration);
                    return;
                }

                var toolUpdateControlsConfiguration = configuration as ToolsUpdateConfiguration;
                if (toolUpdateControlsConfiguration != null)
                {
                    GetTools(offlineService, toolUpdateControlsConfiguration);
                    return;
                }

                var logbookConfiguration = configuration as LogbookConfiguration;
                if (logbookConfiguration != null)
                {
                    // The logbook branch needs no offline service; its data comes from the logbook
                    // service of the driver.
                    GetLogbookData(logbookConfiguration);
                    return;
                }

                var syringeExchangeControlConfiguration = configuration as SyringeExchangeConfiguration;
                if (syringeExchangeControlConfiguration != null)
                {
                    // Same defaulting of the host address as for needle type and plunger exchange.
                    if (syringeExchangeControlConfiguration.HostAddress == null)
                        syringeExchangeControlConfiguration.HostAddress =
                            Driver.RoutingInternal.RoutingHostAddress;
                    GetSyringeExchangeData(offlineService, syringeExchangeControlConfiguration);
                    return;
                }

                // Reached only when none of the casts above matched.
                throw new InvalidOperationException(
                    "Configuration [" + configuration.GetType().Name + "] is not supported");
            }
            catch (PalException pe)
            {
                // Only library exceptions are logged here before being wrapped; communication and
                // timeout failures are converted without a log entry.
                logger.Error("Error while handling UserControlData.", pe);
                throw RaiseInternalDriverError(pe);
            }
            catch (CommunicationException e)
            {
                // Communication and timeout failures map to the same driver communication error.
                throw RaiseDriverCommunicationError(e);
            }
            catch (TimeoutException e)
            {
                throw RaiseDriverCommunicationError(e);
            }
        }

        /// <summary>
        /// The availability flag is set whether or not the feature is active, so the client can
        /// tell why no entries came back. Entries are loaded only when the V41LogBook feature is
        /// active; otherwise LogbookEntries keeps whatever the client sent.
        /// </summary>
        private void GetLogbookData(LogbookConfiguration logbookConfiguration)
        {
            logbookConfiguration.IsLogbookAvailableInFirmware =
                Driver.Features.IsActive(ProtocolFeatures.V41LogBook);

            if (Driver.Features.IsActive(ProtocolFeatures.V41LogBook))
            {
                // Resolved through the driver's service registry each time rather than held in a
                // field.
                var logBookDataService = Driver.Services.GetService<IPalPlusLogbookDataService>();
                logbookConfiguration.LogbookEntries = logBookDataService.GetAllEntries();
            }
        }

        /// <summary>
        /// Reuses the full tool update load through the ToolConfiguration nested in the syringe
        /// configuration, pointed first at the same tool URI, so the client gets the same machine
        /// data a tool update dialog would.
        /// </summary>
        private void GetSyringeExchangeData(IMachineOfflineService offlineService,
            SyringeExchangeConfiguration syringeExchangeConfiguration)
        {
            // Calibrated drives are a precondition shared by syringe, needle type, plunger and
            // single-tool exchange; GetTools has no such check.
            if (!_moduleManager.AreDriversCalibrated())
                throw new DriverOperationFailedException("The Drives are not calibrated");

            // The nested configuration must already exist; only its Tool is overwritten here.
            var toolUri = syringeExchangeConfiguration.Tool;

            var toolUpdateConfiguration =
                syringeExchangeConfiguration.ToolConfiguration;
            toolUpdateConfiguration.Tool = toolUri;
            // Taken from Driver.IsOffline.
            syringeExchangeConfiguration.IsOfflineSimulation = Driver.IsOffline;

            GetAllToolsUpdateData(offlineService, toolUpdateConfiguration);
        }

        /// <summary>
        /// Builds the machine data first and then the needle type candidates and their
        /// preselection; both write into the same configuration object.
        /// </summary>
        private void GetNeedleTypeExchangeData(IMachineOfflineService offlineService,
            NeedleTypeExchangeConfiguration needleTypeExchangeConfiguration)
        {
            if (!_moduleManager.AreDriversCalibrated())
                throw new DriverOperationFailedException("The Drives are not calibrated");

            // Taken from Driver.IsOffline, as for syringe exchange.
            needleTypeExchangeConfiguration.IsOfflineSimulation = Driver.IsOffline;

            // Thin delegation; the whole load happens in GetToolUpdateDataBaseForNeedleTypeChange.
            GetToolsUpdateDataForNeedleTypeChange(offlineService, needleTypeExchangeConfiguration);
            GetNeedleTypeData(needleTypeExchangeConfiguration);
        }

        private void GetPlungerExchangeData(IMachineOfflineService offlineService,
            PlungerExchangeConfiguration plungerExchangeConfiguration)
        {
            // Same calibration precondition as the other exchange requests.
            if (!_moduleManager.AreDriversCalibrated())
                throw new DriverOperationFailedException("The Drives are not calibrated");

            // Here the flag is taken from Driver.IsSimulation.
            plungerExchangeConfiguration.IsOfflineSimulation = Driver.IsSimulation;
            GetToolUpdateDataBaseForPlungerChange(offlineService, plungerExchangeConfiguration);
        }

        /// <summary>
        /// Fills the needle type candidates and tries to preselect the one matching a mounted smart
        /// syringe. The firmware flag is set before the early return, so a client always learns
        /// whether the feature exists even when no candidates are loaded.
        /// </summary>
        private void GetNeedleTypeData(NeedleTypeExchangeConfiguration needleTypeExchangeConfiguration)
        {
            CheckConnected();

            // The tool is read from the user-control data source, which may be the cached
            // snapshot, while candidate data below comes from the live services.
            var toolReference = 
                MachineObjectReference.FromAddress(needleTypeExchangeConfiguration.Tool);
            var toolData = 
                UserControlsDataService.GetMachineObject(toolReference, ParameterFragment.All);

            needleTypeExchangeConfiguration.IsNeedleTypeChangeAvailableInFirmware =
                Driver.Features.IsActive(ProtocolFeatures.V41ChangeNeedleTypeAvailable);
            if (!needleTypeExchangeConfiguration.IsNeedleTypeChangeAvailableInFirmware)
                return;

            if (toolData != null)
            {

                // Candidates come from the live maintenance service using the tool's object id; a
                // null result leaves the candidate properties untouched.
                var needletypes = 
                    MachineMaintenanceService.GetCandidatesForNeedleExchange(toolData.ObjectId);

                if (needletypes != null)
                {
                    // Materialised once because the candidate sequence is enumerated three times
                    // below: the copy into the configuration, the data lookups, and the
                    // preselection.
                    var candidates = needletypes.ToList();
                    needleTypeExchangeConfiguration.NeedleTypeCandidates = candidates;
                    // Candidate data is built in candidate order, so index i of
                    // NeedleTypeCandidatesData belongs to index i of NeedleTypeCandidates.
                    needleTypeExchangeConfiguration.NeedleTypeCandidatesData
                        = new List<IMachineObjectData>();

                    foreach (var needletype in candidates)
                    {
                        needleTypeExchangeConfiguration.NeedleTypeCandidatesData.Add(
                            MachineDataService.GetMachineObject(needletype));
                    }

                    if (candidates.Any())
                    {

                        // Each child of the tool that converts to a SmartSyringe model is checked;
                        // a later matching child overwrites the selection from an earlier one.
                        foreach (var child in toolData.Children)
                        {
                            var syringe = this.UserControlsDataService.GetMachineObject(child, ParameterFragment.All).ToModelObject<SmartSyringe>();
                            if(syringe != null)
                            {
                                var productNumber = syringe.ProductNumber.Value;

                                // Only a hyphenated product number triggers preselection; without
                                // a hyphen SelectedNeedleType keeps its previous value.
                                if(productNumber.Contains("-"))
                                {
                                    // For a candidate name with a hyphen, only the part from the
                                    // first hyphen on is matched; otherwise the whole name.
                                    // Example: product "P-12-X" and candidates "A-12" then "B7":
                                    // "A-12" gives "-12", which "P-12-X" contains, so "A-12" is
                                    // selected. If no candidate matches, FirstOrDefault gives null
                                    // and the previous selection is cleared.
                                    needleTypeExchangeConfiguration.SelectedNeedleType =
                                        candidates.FirstOrDefault(candidate => candidate.ObjectName.Contains("-") ? productNumber.Contains(candidate.ObjectName.Substring(candidate.ObjectName.IndexOf("-", StringComparison.Ordinal))) : productNumber.Contains(candidate.ObjectName));
                                }
                            }
                        }
                    }
                }
            }                 
        }

        /// <summary>
        /// Only forwards to the base loader below.
        /// </summary>
        private void GetToolsUpdateDataForNeedleTypeChange(IMachineOfflineService offlineService,
            NeedleTypeExchangeConfiguration needleTypeExchangeConfiguration)
        {
            GetToolUpdateDataBaseForNeedleTypeChange(offlineService, needleTypeExchangeConfiguration);
        }

        /// <summary>
        /// Builds machine data containing every active module plus the target tool, and stores it
        /// as the configuration's MachineData. The plunger variant below follows the same steps.
        /// </summary>
        private void GetToolUpdateDataBaseForNeedleTypeChange(IMachineOfflineService offlineService,
            NeedleTypeExchangeConfiguration needleTypeExchangeConfiguration)
        {
            // The tool URI is required because it locates the tool among the active modules.
            if (needleTypeExchangeConfiguration.Tool == null)
            { throw new ArgumentNullException("needleTypeExchangeConfiguration.Tool"); }

            logger.Trace("GetToolsUpdateDataForNeedleTypeChange tool:{0}", needleTypeExchangeConfiguration.Tool);
            
            // Load all active modules data
            var dataList = 
                _moduleManager.GetActiveMachineDataObjects().ToList();

            // Load tool module data if it is no active
            var toolref = MachineObjectReference.FromAddress(needleTypeExchangeConfiguration.Tool);
            // The tool is matched by ObjectId. A tool that is not active, for example one sitting
            // in a park station, is fetched with all fragments from the user-control data source.
            if (!dataList.Any(m => m.ObjectId == toolref.ObjectId))
            {
                logger.Debug("GetToolUpdateDataBase - Try Loading missing active Tool", toolref);
                var toolData = UserControlsDataService.GetMachineObject(toolref, ParameterFragment.All);
                // A tool URI that resolves to nothing stops the request with a resource error
                // instead of returning data without the tool.
                if (toolData == null)
                    throw new DriverResourceException("The Tool " + toolref.ObjectName + " cannot be found!");
                dataList.Add(toolData);
            }

            // The cast requires the user-control data source to implement
            // IMachineMaintenanceService as well; both the live service and the offline copy are
            // used this way throughout. Distinct drops entries that compare equal under the
            // objects' own equality.
            offlineService.ReadConfiguration(
                    UserControlsDataService,
                    (IMachineMaintenanceService)UserControlsDataService,
                    null,
                    dataList.Distinct());

            // The serialized offline service is the only output of this method; the client
            // rebuilds its own offline model from these bytes.
            needleTypeExchangeConfiguration.MachineData =
                OfflineControlConfiguration.SaveMachineDataToArray(offlineService);
        }
        /// <summary>
        /// Same sequence as the needle type variant: active modules plus the tool if missing,
        /// copied into the offline service and serialized into the plunger configuration.
        /// </summary>
        private void GetToolUpdateDataBaseForPlungerChange(IMachineOfflineService offlineService,
            PlungerExchangeConfiguration plungerExchangeConfiguration)
        {
            // A missing tool URI is rejected before any data is read.
            if (plungerExchangeConfiguration.Tool == null)
            {
                throw new ArgumentNullException("plungerExchangeConfiguration.Tool");
            }

            logger.Trace("GetToolUpdateDataBaseForPlungerChange tool:{0}", plungerExchangeConfiguration.Tool);

            // Load all active modules data
            var dataList =
                _moduleManager.GetActiveMachineDataObjects().ToList();

            // Load tool module data if it is no active
            var toolref = MachineObjectReference.FromAddress(plungerExchangeConfiguration.Tool);
            // Tool lookup by ObjectId, loading it from the user-control data source only when it
            // is not among the active modules.
            if (!dataList.Any(m => m.ObjectId == toolref.ObjectId))
            {
                logger.Debug("GetToolUpdateDataBase - Try Loading missing active Tool", toolref);
                var toolData = UserControlsDataService.GetMachineObject(toolref, ParameterFragment.All);
                if (toolData == null)
                    throw new DriverResourceException("The Tool " + toolref.ObjectName + " cannot be found!");
                dataList.Add(toolData);
            }

            // Reads exactly the collected objects into the offline service; the null argument
            // stands for the third parameter that the tray loader fills with requested objects.
            offlineService.ReadConfiguration(
                    UserControlsDataService,
                    (IMachineMaintenanceService)UserControlsDataService,
                    null,
                    dataList.Distinct());

            plungerExchangeConfiguration.MachineData =
                OfflineControlConfiguration.SaveMachineDataToArray(offlineService);
        }

        /// <summary>
        /// Calibration gate, then the same full tool load used for syringe exchange.
        /// </summary>
        private void GetToolExchangeData(IMachineOfflineService offlineService,
            ToolUpdateConfiguration toolUpdateConfiguration)
        {
            if (!_moduleManager.AreDriversCalibrated())
                throw new DriverOperationFailedException("The Drives are not calibrated");

            GetAllToolsUpdateData(offlineService, toolUpdateConfiguration);
        }

        /// <summary>
        /// Loads one ToolUpdateConfiguration per active module with the ITool capability, plus head
        /// layout flags, and finally serializes a full snapshot for the outer configuration.
        /// </summary>
        private void GetTools(IMachineOfflineService offlineService,
            ToolsUpdateConfiguration toolsUpdateConfiguration)
        {
            // Reset first, and set true only for a single-head robot that has no park stations,
            // where at most one tool can exist. IsDualHead is only ever set to true here, never
            // back to false.
            toolsUpdateConfiguration.CanOnlyShowOneTool = false;

            if (!_moduleManager.Robot.IsDualHead)
            {
                // LoadParkstations reads through the user-control data source, so with caching on
                // it sees the snapshot.
                if (!_moduleManager.Robot.LoadParkstations(UserControlsDataService).Any())
                {
                    toolsUpdateConfiguration.CanOnlyShowOneTool = true;
                }
            }
            else
            {
                toolsUpdateConfiguration.IsDualHead = true;
            }

            // The null-conditional covers a missing arm, and FirstOrDefault covers an arm without
            // a ToolControlDescription child; in both cases the head's tool control id is left
            // unset.
            var leftToolControl = _moduleManager.Robot.LeftArm?.Arm.Children.FirstOrDefault(x => x.DescriptionName.Equals("ToolControlDescription"));
            var rightToolControl = _moduleManager.Robot.RightArm?.Arm.Children.FirstOrDefault(x => x.DescriptionName.Equals("ToolControlDescription"));

            if (leftToolControl != null)
            {
                toolsUpdateConfiguration.LeftHeadToolControl = leftToolControl.ObjectId;
            }

            if (rightToolControl != null)
            {
                toolsUpdateConfiguration.RightHeadToolControl = rightToolControl.ObjectId;
            }

            // A copy of the active objects is iterated so the per-tool loads below cannot disturb
            // the enumeration.
            foreach (var machineObjectData in _moduleManager.GetActiveMachineDataObjects().ToList())
            {
                if (machineObjectData.MachineObjectDescription.HasCapability("ITool"))
                {
                    // The tool module is resolved by the object's name; a name that resolves to
                    // nothing is logged and that tool is skipped without failing the whole
                    // request.
                    var tool = _moduleManager.GetModuleByName(machineObjectData.Name);

                    if (tool == null)
                    {
                        logger.Error("Tool " + machineObjectData.Name + " is null!!");
                        continue;
                    }

                    // Each nested configuration is filled through the same offline service, so its
                    // MachineData is whatever that service held after its own load.
                    var config = new ToolUpdateConfiguration(tool.Address);
                    GetAllToolsUpdateData(offlineService, config);

                    toolsUpdateConfiguration.ToolUpdateConfigurations.Add(config);
                }
            }

            // The final unfiltered read fills the shared offline service with the whole snapshot
            // before the outer MachineData is serialized.
            offlineService.ReadConfiguration(
                    UserControlsDataService,
                    (IMachineMaintenanceService)UserControlsDataService);

            toolsUpdateConfiguration.MachineData =
                OfflineControlConfiguration.SaveMachineDataToArray(offlineService);
        }

        /// <summary>
        /// Fixes the list of type names whose matching objects travel with a tool update: syringe,
        /// generic tool, adapter, dilutor and needle types.
        /// </summary>
        private void GetAllToolsUpdateData(IMachineOfflineService offlineService,
            ToolUpdateConfiguration toolUpdateConfiguration)
        {
            const string SyringeTypeName = "SyringeType";
            const string TubingType = "GenericToolType";
            const string AdapterType = "AdapterType";
            const string DilutorName = "Dilutor";
            const string NeedleType = "NeedleType";
            // Repeated names in this list only produce repeated objects, which the Distinct before
            // ReadConfiguration removes.
            GetToolUpdateDataBase(offlineService, toolUpdateConfiguration,
                new[] { SyringeTypeName, SyringeTypeName, TubingType, AdapterType, DilutorName, NeedleType });
        }

        /// <summary>
        /// Core of tool loading. It collects active modules, the tool, its children and the
        /// matching type objects into one list, works out temperature control and the tool's
        /// location, and serializes the result into MachineData.
        /// </summary>
        private void GetToolUpdateDataBase(IMachineOfflineService offlineService,
            ToolUpdateConfiguration toolUpdateConfiguration,
            IEnumerable<string> typeNames)
        {
            if (toolUpdateConfiguration.Tool == null)
            { throw new ArgumentNullException("toolUpdateConfiguration.Tool"); }
            // An empty list is rejected like a null one, because without type names the client
            // would get no choices to offer.
            if (typeNames == null || !typeNames.Any())
            { throw new ArgumentNullException("typeNames"); }

            // The type names are joined only for the trace message; logging does not change the
            // data loaded.
            logger.Trace("GetToolUpdateDataBase tool:{0}, types:{1}", 
                toolUpdateConfiguration.Tool, string.Join(",", typeNames.ToArray()));

            // Load all active modules data
            var dataList =
                _moduleManager.GetActiveMachineDataObjects().ToList();

            // Load tool module data if it is no active
            var toolref = MachineObjectReference.FromAddress(toolUpdateConfiguration.Tool);
            // Same inactive-tool handling as the exchange loaders: looked up by ObjectId and
            // loaded only if absent.
            if (!dataList.Any(m => m.ObjectId == toolref.ObjectId))
            {
                logger.Debug("GetToolUpdateDataBase - Try Loading missing active Tool", toolref);
                var toolData = UserControlsDataService.GetMachineObject(toolref, ParameterFragment.All);
                if (toolData == null)
                    throw new DriverResourceException("The Tool " + toolref.ObjectName + " cannot be found!");
                dataList.Add(toolData);
            }
            
            // Load current tool data from the pal
            var toolData2 = UserControlsDataService.GetMachineObject(toolref, ParameterFragment.All);
            if (toolData2 == null)
                throw new DriverResourceException("The Tool " + toolref.ObjectName + " cannot be found!");

            // Reset so a configuration reused from an earlier request does not keep a stale true;
            // it turns true at the first child with the ITemperatureControl capability.
            toolUpdateConfiguration.HasTemperatureControl = false;

            if (toolData2.Children.Any())
            {
                foreach (var childTools in toolData2.Children)
                {
                    // Every child of the tool, smart syringe and SPME included, is added with all
                    // fragments so the client sees the mounted parts.
                    if (childTools.DescriptionName.Equals("SmartSyringeDescription") || childTools.DescriptionName.Equals("SmartSpmeDescription"))
                    {
                        dataList.Add(UserControlsDataService.GetMachineObject(childTools, ParameterFragment.All | ParameterFragment.All));
                    }
                    else
                    {
                        dataList.Add(UserControlsDataService.GetMachineObject(childTools, ParameterFragment.All));
                    }

                    // Once a temperature-controlled child is found, the extra capability lookups
                    // for the remaining children are skipped.
                    if (!toolUpdateConfiguration.HasTemperatureControl)
                    {
                        // A second lookup without a fragment argument, used only to read the
                        // child's description capabilities; a null result is skipped.
                        var child = UserControlsDataService.GetMachineObject(childTools);
                        if (child != null)
                        {
                            if (child.MachineObjectDescription.HasCapability("ITemperatureControl"))
                                toolUpdateConfiguration.HasTemperatureControl = true;
                        }
                    }
                }
            }

            // Load object data for each type associated with this tool
            foreach (var typeName in typeNames)
            {
                // The robot resolves objects of each type that match this tool; the tool URI is
                // converted again on every iteration.
                foreach (var matchingTypes in _moduleManager.Robot.GetMatchingTypes(MachineObjectReference.FromAddress(toolUpdateConfiguration.Tool), typeName))
                {
                    dataList.Add(matchingTypes);
                }
            }

            // Gasbench tools also get left and right needle types.
            if (toolData2.DescriptionName.Equals("ToolDRANONOGasbench_55Description") || 
                toolData2.DescriptionName.Equals("ToolDRANONOGasbench_120Description"))
            {
                // Gasbench tools also get the left and right needle type objects, looked up under
                // the same parameter names that SaveToolUpdate writes back.
                foreach (var matchingTypes in _moduleManager.Robot.GetMatchingTypes(MachineObjectReference.FromAddress(toolUpdateConfiguration.Tool), "LeftNeedleType"))
                {
                    dataList.Add(matchingTypes);
                }
                foreach (var matchingTypes in _moduleManager.Robot.GetMatchingTypes(MachineObjectReference.FromAddress(toolUpdateConfiguration.Tool), "RightNeedleType"))
                {
                    dataList.Add(matchingTypes);
                }
            }

            // Check is tool is mounted on a arm
            foreach (var arm in _moduleManager.Robot.GetValidArms())
            {
                // The static Equals also handles a null ObjectId. If more than one arm matched,
                // the last one's name would be kept as LocationName.
                if (arm.ToolReference != null && Equals(arm.ToolReference.ObjectId, toolData2.ObjectId))
                {
                    toolUpdateConfiguration.IsToolInHead = true;
                    toolUpdateConfiguration.LocationName = arm.Arm.Name;
                }
            }

            // If it's not in head determine where it is
            if (!toolUpdateConfiguration.IsToolInHead)
            {
                // A tool that is not in a head is located through two parent levels: its parent
                // gives LocationName and the grandparent gives ParentLocationName. Both parents
                // must exist in the user-control data source for this to succeed.
                var parent = UserControlsDataService.GetMachineObject(toolData2.Parent.ObjectId, ParameterFragment.All);
                var parentParent = UserControlsDataService.GetMachineObject(parent.Parent.ObjectId, ParameterFragment.All);
                toolUpdateConfiguration.ParentLocationName = parentParent.Name;
                toolUpdateConfiguration.LocationName = parent.Name;
            }

            // Only the collected list is read, so the client's offline model holds just the
            // objects relevant to this tool.
            offlineService.ReadConfiguration(
                    UserControlsDataService,
                    (IMachineMaintenanceService)UserControlsDataService,
                    null,
                    dataList.Distinct());

            // Overwrites any MachineData the configuration carried in.
            toolUpdateConfiguration.MachineData =
                OfflineControlConfiguration.SaveMachineDataToArray(offlineService);
        }

        /// <summary>
        /// Two ways to load tray data, chosen by the LtdsTraySystem feature: a full snapshot when
        /// it is active, otherwise a reloaded tray system plus every tray and vial type and the
        /// objects the client asked for.
        /// </summary>
        private void GetTrayConfigureData(IMachineOfflineService offlineService,
            TrayConfiguration trayConfiguration)
        {
            // Repeated here because this handler reads the tray configuration, whose getter also
            // checks the connection.
            CheckConnected();
            if (Driver.Features.IsActive(ProtocolFeatures.LtdsTraySystem))
            {
                // With the LTDS tray system everything is copied, so no type list is needed.
                offlineService.ReadConfiguration(
                    UserControlsDataService,
                    (IMachineMaintenanceService)UserControlsDataService);

                trayConfiguration.MachineData =
                    OfflineControlConfiguration.SaveMachineDataToArray(offlineService);
            }
            else
            {
                // The tray system is reloaded before its type lists are read so the lists reflect
                // the current machine.
                TrayConfiguration.ReloadTraySystem(true);

                // Both lists come from the reloaded tray system and are concatenated into one
                // object list for the read.
                var trayTypes = _moduleManager.TrayConfiguration.TraySystem.TrayTypeObjects;
                var vialTypes = _moduleManager.TrayConfiguration.TraySystem.VialTypeObjects;

                // Load all types of trays and vials!!!
                offlineService.ReadConfiguration(
                    UserControlsDataService,
                    (IMachineMaintenanceService)UserControlsDataService,
                    trayConfiguration.RequestMachineDataObjects,
                    trayTypes.Concat(vialTypes));

                trayConfiguration.MachineData =
                    OfflineControlConfiguration.SaveMachineDataToArray(offlineService);
            }
        }

        /// <summary>
        /// Valve drive data is loaded only when the LtdsTraySystem feature is active; otherwise the
        /// configuration comes back unchanged. Configuration files are fetched only when the client
        /// sent no connection configurations.
        /// </summary>
        private void GetValveDriveConfigureData(IMachineOfflineService offlineService,
            ValveDriveConfiguration valveDriveConfiguration)
        {
            CheckConnected();
            if (Driver.Features.IsActive(ProtocolFeatures.LtdsTraySystem))
            {
                offlineService.ReadConfiguration(
                    UserControlsDataService,
                    (IMachineMaintenanceService)UserControlsDataService);

                valveDriveConfiguration.MachineData =
                    OfflineControlConfiguration.SaveMachineDataToArray(offlineService);

                // File contents are loaded only on firmware with the V31 valve drive configuration
                // feature; the machine data above is filled either way.
                if (Driver.Features.IsActive(ProtocolFeatures.V31ValveDriveConfigurationAvailable))
                {
                    if (valveDriveConfiguration.ValveDriveConnectionConfigurations == null ||
                        !valveDriveConfiguration.ValveDriveConnectionConfigurations.Any())
                    {
                        // The names are stored as a list and also drive the per-file loop, so both
                        // collections follow the same order.
                        var fileNames = UserControlsDataService.GetValveDriveConfigurationFileNames();

                        valveDriveConfiguration.ValveDriveConfigurationFilenames =
                            fileNames.ToList();

                        foreach (var filename in fileNames)
                        {
                            var stream = UserControlsDataService.GetValveDriveConfiguration(filename);

                            // The buffer is sized to the whole stream, and the position is reset
                            // to the start before reading.
                            var byteStream = new byte[stream.Length];
                            stream.Position = 0;
                            stream.Read(byteStream, 0, (int)stream.Length);

                            // Decoded as ASCII; SaveValveDriveData encodes with ASCII again, so
                            // the text makes the same trip in both directions.
                            var configuration = Encoding.ASCII.GetString(byteStream);

                            // Created only when missing, so entries already on the configuration
                            // are kept and the new ones are appended.
                            if (valveDriveConfiguration.ValveDriveConnectionConfigurationDatas == null)
                                valveDriveConfiguration.ValveDriveConnectionConfigurationDatas =
                                    new List<ConfigurationDataObject>();

                            valveDriveConfiguration.ValveDriveConnectionConfigurationDatas.Add(
                                new ConfigurationDataObject
                                {
                                    Configuration = configuration,
                                    Name = filename
                                });
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gives a client a full snapshot with the active modules refreshed from the module
        /// manager, plus the host address and role it should use.
        /// </summary>
        private void GetClientData(IMachineOfflineService offlineService,
            ClientConfiguration clientConfiguration)
        {
            logger.Trace("GetClientData");
            offlineService.ReadConfiguration(
                    UserControlsDataService,
                    (IMachineMaintenanceService)UserControlsDataService);

            // Active modules from the manager overwrite their copies in the snapshot, so the
            // client sees the manager's current state of those objects.
            var activeModuleDataList = _moduleManager.GetActiveMachineDataObjects();

            offlineService.UpdateConfiguration(activeModuleDataList);

            clientConfiguration.MachineData =
                OfflineControlConfiguration.SaveMachineDataToArray(offlineService);

            // RoutingHostAddress must be set, since its Host is read directly; an empty Host falls
            // back to the endpoint the remote connection is using.
            if (!string.IsNullOrEmpty(Driver.RoutingInternal.RoutingHostAddress.Host))
            {
                clientConfiguration.HostAddress =
                    Driver.RoutingInternal.RoutingHostAddress;
            }
            else
            {
                clientConfiguration.HostAddress
                 = new PalRemoteAddress(Driver.Remote.ConnectedEndpointAddress);
            }

            // The role comes from the remote connection, independent of which address was chosen
            // above.
            clientConfiguration.ClientRole = Driver.Remote.ClientRole;
        }

        /// <summary>
        /// Loads method parameters for the method editor. It requires the script API and a known
        /// method, fills a full snapshot, always loads the active head, and loads a separate right
        /// head list only when GetIsSeparateListForRightHeadValuesNecessary says so.
        /// </summary>
        private void GetMethodEditData(IMachineOfflineService offlineService,
            MethodEditorConfiguration methodEditConfiguration)
        {
            if (methodEditConfiguration.ConfigurationHeads.MethodName == null ||
                methodEditConfiguration.ConfigurationHeads.MethodName == null)
            {
                throw new ArgumentException("MethodName missing");
            }

            if (methodEditConfiguration.ConfigurationHeads.MethodName !=
                methodEditConfiguration.ConfigurationHeads.MethodName)
            {
                throw new ArgumentException("Different MethodNames for LeftHead and RightHead");
            }

            var methodName = methodEditConfiguration.ConfigurationHeads.MethodName;
            // The method editor depends on the script API; without it the request fails with a
            // driver exception.
            var scr = Driver.ScriptApi;
            if (scr == null)
                throw new DriverException("MethodEditor only works with ScriptApi enabled");

            // HasCycle serves as the existence check for the method name in the store.
            if (!scr.MethodStore.HasCycle(methodName))
                throw new DriverException("The specified method name is unknown.");

            // Full snapshot, with the active modules then refreshed from the manager, as in
            // GetClientData.
            offlineService.ReadConfiguration(
                    UserControlsDataService,
                    (IMachineMaintenanceService)UserControlsDataService);

            var activeModuleDataList = _moduleManager.GetActiveMachineDataObjects();

            offlineService.UpdateConfiguration(activeModuleDataList);

            // Get Active Method configuration
            GetMethodEditDataForHead(methodEditConfiguration.ConfigurationHeads, false, offlineService);

            // Both passes write into the same ConfigurationHeads object; IsUsingRightHead tells
            // the client that RightMethodValues is meaningful.
            if (GetIsSeparateListForRightHeadValuesNecessary(methodName))
            {
                methodEditConfiguration.ConfigurationHeads.IsUsingRightHead = true;
                GetMethodEditDataForHead(methodEditConfiguration.ConfigurationHeads, true, offlineService);
            }
        }

        /// <summary>
        /// True only for a Combi robot whose method metadata has UsingBothHeads false. Example: a
        /// Combi robot and a method with UsingBothHeads false gives true, so right head values are
        /// loaded and saved separately; with UsingBothHeads true, or any other robot type, one list
        /// serves both heads.
        /// </summary>
        private bool GetIsSeparateListForRightHeadValuesNecessary(string methodName)
        {
            // The robot type comes from the configuration service registered with the driver,
            // which need not be this instance.
            return Driver.Services.GetService<IPalPlusConfigurationService>().SystemInformation.RobotType ==
                PALRobotType.Combi && 
                !Driver.ScriptApi.SchedulerService.GetMethodDefinition(methodName).Metadata.GetValue<bool>("UsingBothHeads");
        }

        /// <summary>
        /// Fills one head's view of a method: parameter values, parameter descriptions, groups,
        /// translated names and descriptions, and the serialized snapshot. The isRightHead flag
        /// chooses which value list is read and which property receives it.
        /// </summary>
        private void GetMethodEditDataForHead(MethodConfiguration methodHead, bool isRightHead, IMachineOfflineService offlineService)
        {
            var methodName = methodHead.MethodName;
            var config =
                Driver.ScriptApi.MethodStore.GetMethodConfiguration(methodName);

            // if the rightHead parameters have not been set yet, write default parameters to RightHead
            if (isRightHead && config.ParametersRightHead.Count == 0)
            {
                // Restoring defaults changes the stored method configuration itself, so an empty
                // right head list is filled with defaults before its values are read.
                config.RestoreDefaultConfiguration(HeadAssignment.RightOnly);
            }

            // Convert IList<Parameter> to IDictionary<string, object>
            var methodValues = isRightHead ? config.ParametersRightHead.ToPalPlusDictionaryValues() :
                config.Parameters.ToPalPlusDictionaryValues();

            // Get All ParameterDescription 
            methodHead.MethodParameters =
                config.Definition.MethodParameters.Select(
                    d => (IParameterDescription)((ParameterDefinition)d).ParameterDescription).ToList();

            if(isRightHead)
            {
                methodHead.RightMethodValues = methodValues;
            }
            else
            {
                methodHead.MethodValues = methodValues;
            }

            methodHead.Groups = config.Definition.MethodGroups.ToList();
            var translationList = new List<ParameterTranslation>();
            // A translation entry is added for each parameter, in the same order as
            // MethodParameters.
            foreach (var parameter in methodHead.MethodParameters)
            {
                var paramName = parameter.Name;

                // A null key resolves the display name; the "Description" key resolves the
                // description text.
                var translatedParamName = config.Definition.ResolveText(paramName, null);

                var translatedParamDescription = config.Definition.ResolveText(paramName, "Description");

                translationList.Add(new ParameterTranslation
                    {
                        ParameterScriptName = paramName,
                        ParameterDisplayName = translatedParamName,
                        ParameterDescription = translatedParamDescription
                    });
            }

            // SaveMethodEditData writes right head values back only when this flag is true.
            methodHead.HasDataLoaded = true;
            methodHead.ParameterTranslations = translationList;
            methodHead.MethodDescription = config.Definition.Description;

            // Both head passes serialize the same offline service, so a second pass overwrites
            // MachineData with the same content.
            methodHead.MachineData =
                OfflineControlConfiguration.SaveMachineDataToArray(offlineService);
        }

        /// <summary>
        /// Writes client changes back to the machine. Only packets in Result state are accepted.
        /// Method editor, tray, needle type, tool update and valve drive configurations are
        /// handled; any other configuration type returns without doing anything.
        /// </summary>
        public void SaveUserControlData(UserControlDataPacket dataPacket)
        {
            if (dataPacket == null)
            {
                throw new ArgumentNullException("dataPacket");
            }

            // A packet straight from GetUserControlDataFor is in Response state and is rejected
            // here until the client moves it to Result.
            if (dataPacket.ExchangeState != ExchangeMode.Result)
            {
                throw new InvalidDataException("DataPacket is not in Result state!");
            }

            try
            {
                // The configuration inside the packet carries the edited values; the packet itself
                // is not used after this point.
                var configuration = dataPacket.Configuration;

                var methodEditControlConfiguration = configuration as MethodEditorConfiguration;
                if (methodEditControlConfiguration != null)
                {
                    SaveMethodEditData(methodEditControlConfiguration);
                    return;
                }

                var trayControlConfiguration = configuration as TrayConfiguration;
                if (trayControlConfiguration != null)
                {
                    SaveTrayConfigureData(trayControlConfiguration);
                    return;
                }

                var needleTypeControlConfiguration = configuration as NeedleTypeExchangeConfiguration;
                if (needleTypeControlConfiguration != null)
                {
                    SaveNeedleTypeData(needleTypeControlConfiguration);
                    return;
                }

                // ToolUpdateConfiguration covers both the smart syringe and the plain tool save,
                // chosen inside SaveToolUpdateData.
                var toolUpdateControlConfiguration = configuration as ToolUpdateConfiguration;
                if (toolUpdateControlConfiguration != null)
                {
                    SaveToolUpdateData(toolUpdateControlConfiguration);
                    return;
                }

                var valveDriveControlConfiguration = configuration as ValveDriveConfiguration;
                if (valveDriveControlConfiguration != null)
                {
                    SaveValveDriveData(valveDriveControlConfiguration);
                }
            }
            catch (PalException pe)
            {
                // On the save path a library exception becomes an ApplicationException with the
                // original as inner exception, not an internal driver error as on the load path.
                throw new ApplicationException(
                    "Internal error while updating module configuration.", pe);
            }
            catch (CommunicationException e)
            {
                throw RaiseDriverCommunicationError(e);
            }
            catch (TimeoutException e)
            {
                throw RaiseDriverCommunicationError(e);
            }
        }

        /// <summary>
        /// Deletes removed files first, then enforces a limit of 10 updated files, then writes each
        /// updated file that has content. A request over the limit has already deleted its removed
        /// files when the exception is thrown.
        /// </summary>
        private void SaveValveDriveData(ValveDriveConfiguration valveDriveConfiguration)
        {
            if (Driver.Features.IsActive(ProtocolFeatures.V31ValveDriveConfigurationAvailable))
            {
                foreach (var removedConfiguration in valveDriveConfiguration.RemovedConfigurationFilenames)
                {
                    MachineDataService.DeleteValveDriveConfiguration(removedConfiguration);
                }

                if (valveDriveConfiguration.UpdatedConfigurationFilenames.Count > 10)
                    throw new Exception(
                        "Valve drive configuration not savable. It is not allowed to save more than 10 configurations on the pal.");

                foreach (var updatedConfiguration in valveDriveConfiguration.UpdatedConfigurationFilenames)
                {
                    // Each updated name is looked up among the transferred configuration entries
                    // by exact, case-sensitive name match; a name without content is skipped
                    // silently.
                    var configurationData =
                        valveDriveConfiguration.ValveDriveConnectionConfigurationDatas.FirstOrDefault(x => x.Name.Equals(updatedConfiguration));

                    if (configurationData == null) continue;

                    // ASCII encoding mirrors the ASCII decoding used when the files were loaded.
                    var configFile = ASCIIEncoding.ASCII.GetBytes(configurationData.Configuration);
                    MachineDataService.SaveValveDriveConfiguration(configurationData.Name, configFile);
                }
            }
            else
            {
                // Firmware without the V31 valve drive feature cannot store these files, so the
                // request fails instead of being ignored.
                throw new Exception("Pal does not support the saving of tubing configurations on the pal.");
            }
        }

        /// <summary>
        /// Two independent steps. The needle exchange runs only when both tool data and a selected
        /// needle type are present; the needle guide type is written whenever tool data is present,
        /// even if the selected guide type is null.
        /// </summary>
        private void SaveNeedleTypeData(NeedleTypeExchangeConfiguration needleTypeConfiguration)
        {
            //changing Needletypes
            if(needleTypeConfiguration != null
                && needleTypeConfiguration.ToolData != null
                && needleTypeConfiguration.SelectedNeedleType != null && needleTypeConfiguration.ToolData != null)
            {
                // The exchange goes straight through the maintenance service using object ids, not
                // through an updateable wrapper.
                MachineMaintenanceService.ExchangeNeedle(needleTypeConfiguration.ToolData.ObjectId,
                    needleTypeConfiguration.SelectedNeedleType.ObjectId);
            }

            // changing NeedleGuideType
            if (needleTypeConfiguration != null
                && needleTypeConfiguration.ToolData != null)
            {
                var affectedToolUri = needleTypeConfiguration.Tool;
                // The tool module is resolved from the configuration's Tool URI, while the needle
                // exchange above used ToolData's object id.
                var affectedTool = GetModule(affectedToolUri);

                var newNeedleGuideType = needleTypeConfiguration.SelectedNeedleGuidType;

                // The wrapper collects changes and sends them only on Save.
                var moduleForUpdate =
                    CreateModuleForUpdate<IToolUpdateable>(affectedTool);
                moduleForUpdate.NeedleGuideType = newNeedleGuideType;

                moduleForUpdate.Save();
            }
        }

        /// <summary>
        /// Smart syringe tools go through their own save path; all other tools use SaveToolUpdate.
        /// </summary>
        private void SaveToolUpdateData(ToolUpdateConfiguration toolConfiguration)
        {
            if (toolConfiguration.HasSmartSyringe)
            {
                SaveSmartSyringeUpdate(toolConfiguration);
                return;
            }
            SaveToolUpdate(toolConfiguration);
        }

        /// <summary>
        /// Saves the tool and its smart syringe or SPME object. The smart object is taken from the
        /// arm that has this tool mounted. The method returns without saving anything when no arm
        /// has it, when the description is neither smart type, or when no arm or controller is tied
        /// to the tool.
        /// </summary>
        private void SaveSmartSyringeUpdate(ToolUpdateConfiguration toolConfiguration)
        {
            var affectedToolUri = toolConfiguration.Tool;
            var newNeedleGuideType = toolConfiguration.SelectedNeedleGuidType;
            var newAdapterTypeUri = toolConfiguration.SelectedAdapterType;
            var affectedTool = GetModule(affectedToolUri);
            // An unknown tool URI is an error here, unlike the silent returns further down.
            if (affectedTool == null)
            {
                throw new DriverException("Tool not found to update:" + affectedToolUri);
            }

            var status = toolConfiguration.Status;
            var maxStrokeCount = toolConfiguration.MaximumStrokesCount;
            var userDescription1 = toolConfiguration.UserDescription1;
            var userDescription2 = toolConfiguration.UserDescription2;
            int expiryDuration = toolConfiguration.ExpiryDuration;

            // Created before the checks below; if one of them returns, the wrapper is dropped
            // unsaved and the machine stays unchanged.
            var moduleForUpdate = CreateModuleForUpdate<IToolUpdateable>(affectedTool);

            IMachineObjectData smartsyringeobject = null;
            IModule smartsyringe = null;

            // The adapter type is changed only when the client chose one.
            if (newAdapterTypeUri != null)
            {
                moduleForUpdate.AdapterType = GetModule(newAdapterTypeUri);
            }

            // Left arm first, then right arm; if both arms had this tool mounted, the right arm's
            // smart object would be the one used.
            if (_moduleManager.Robot.LeftArm != null)
            {
                var toolReference = _moduleManager.Robot.LeftArm.ToolReference;
                if (toolReference != null )
                {
                    if (affectedTool.ObjectId.Equals(toolReference.ObjectId))
                        //only if the mounted tool of the Left head is the same as the one we want change
                        smartsyringeobject = _moduleManager.Robot.LeftArm.SmartObjectMachineObjectData;
                }
            }
            if (_moduleManager.Robot.RightArm != null)
            {
                var toolReference = _moduleManager.Robot.RightArm.ToolReference;
                if (toolReference != null)
                {
                    if (affectedTool.ObjectId.Equals(toolReference.ObjectId))
                        //only if the mounted tool of the Right head is the same as the one we want change
                        smartsyringeobject = _moduleManager.Robot.RightArm.SmartObjectMachineObjectData;
                }
            }

            // No smart object means the tool is not mounted on any head, and this path then saves
            // nothing.
            if (smartsyringeobject != null)
            {
                smartsyringe = GetModule(smartsyringeobject.GetReference().Address);
            }
            else
            {
                return;
            }
               
            
            SmartObjectUpdateable smartObjectUpdateable = null;
            // The description name decides which updateable wrapper is created; any other
            // description leaves the wrapper null and the next check returns.
            if (smartsyringeobject.DescriptionName.Equals("SmartSyringeDescription"))
            {
                smartObjectUpdateable = CreateModuleForUpdate<SmartSyringeUpdateable>(smartsyringe);
            }
            else if (smartsyringeobject.DescriptionName.Equals("SmartSpmeDescription"))
            {
                smartObjectUpdateable = CreateModuleForUpdate<SmartSpmeUpdateable>(smartsyringe);
            }
            if (smartObjectUpdateable == null)
            {
                return;
            }
            

            // Pipette tools store the guide type through the facade property instead of
            // NeedleGuideType.
            if (toolConfiguration.IsPipetteTool)
            {
                moduleForUpdate.NeedleGuideTypeFacade = newNeedleGuideType;
            }
            else
            {
                moduleForUpdate.NeedleGuideType = newNeedleGuideType;
            }

            // The user descriptions, stroke limit and expiry duration go onto the smart object,
            // not the tool.
            smartObjectUpdateable.UserDescription1 = userDescription1;

            smartObjectUpdateable.UserDescription2 = userDescription2;

            smartObjectUpdateable.MaximumStrokesCount = maxStrokeCount;

            smartObjectUpdateable.ExpiryDuration = expiryDuration;

            // Generic tools also get axis boundaries, transfer tube volume and three module-valued
            // parameters; a null URI writes null and so clears that parameter.
            if (toolConfiguration.IsGenericTool)
            {
                moduleForUpdate.XAxisLowerBoundary = toolConfiguration.XAxisLowerBoundary;
                moduleForUpdate.XAxisUpperBoundary = toolConfiguration.XAxisUpperBoundary;
                moduleForUpdate.TransferTubeVolume = toolConfiguration.TransferTubeVolume;

                moduleForUpdate.SetParameterValue("Dilutor", toolConfiguration.Dilutor != null
                        ? GetModule(toolConfiguration.Dilutor)
                        : null);
                moduleForUpdate.SetParameterValue("GenericToolType", toolConfiguration.GenericToolType != null 
                        ? GetModule(toolConfiguration.GenericToolType)
                        : null);

                moduleForUpdate.SetParameterValue("NeedleType", toolConfiguration.NewNeedle != null
                        ? GetModule(toolConfiguration.NewNeedle)
                        : null);
            }
            // The status goes to SyringeStatus or SpmeStatus depending on which of the two type
            // flags the client set.
            if (toolConfiguration.HasSmartSyringe)
            {
                if (toolConfiguration.IsSmartSyringe)
                {
                    ((SmartSyringeUpdateable) smartObjectUpdateable).SyringeStatus = status;
                }
                else if (toolConfiguration.IsSmartSpme)
                {
                    ((SmartSpmeUpdateable) smartObjectUpdateable).SpmeStatus = status;
                }

            }

            // A tool that is neither mounted nor tied to a controller is not saved, even though
            // all values have been prepared.
            if (_moduleManager.GetArmFromControllerOrMountedTool(affectedTool) == null)
            {
                return;
            }
            
            // Saving happens only after every check above has passed, so any early return leaves
            // the machine unchanged. The tool wrapper is saved around the smart object save.
            moduleForUpdate.Save();
            smartObjectUpdateable.Save();
            moduleForUpdate.Save();
                
            // Update the Controllers tool module (if affectedTool is a mounted tool)
            _moduleManager.UpdateToolOrController(affectedTool);
            // The smart syringe module is refreshed as well, so the manager's view of it matches
            // the save.
            _moduleManager.UpdateToolOrController(smartsyringe);                      
            // Drops the snapshot so the next user-control load reflects the new values.
            RequestUserControlDataCacheUpdate();

            // The event is raised only when there are subscribers; the arm is looked up again, and
            // a missing arm ends the method without an event.
            if (CanFireToolOnHeadChanged)
            {
                var arm = _moduleManager.GetArmFromControllerOrMountedTool(affectedTool);
                if (arm == null) return;
                // The head is obtained by casting the arm's orientation enum to
                // PalPlusResourceType, which relies on both enums sharing the same underlying
                // values.
                var eventArgs = new HeadToolChangeEventArgs
                {
                    ObjectId = affectedTool.ObjectId,
                    Head = (PalPlusResourceType)arm.Orientation,
                    Tool = (ITool)arm.DriverToolModule
                };
                FireToolOnHeadChanged(eventArgs);
            }
        }
        /// <summary>
        /// Saves a tool without a smart object. Syringe, needle and adapter types change only when
        /// given, while the gasbench needle types, the needle guide type and the gasbench needle
        /// mode are always written.
        /// </summary>
        private void SaveToolUpdate(ToolUpdateConfiguration toolConfiguration)
        {
            var affectedToolUri = toolConfiguration.Tool;
            var newSyringeGuid = toolConfiguration.NewSyringe;
            var newNeedleGuid = toolConfiguration.NewNeedle;
            var newNeedleGuideType = toolConfiguration.SelectedNeedleGuidType;
            var newAdapterTypeUri = toolConfiguration.SelectedAdapterType;
            var affectedTool = GetModule(affectedToolUri);
            // Same unknown-tool error as the smart syringe path.
            if (affectedTool == null)
            {
                throw new DriverException("Tool not found to update:" + affectedToolUri);
            }
           
            var moduleForUpdate = CreateModuleForUpdate<IToolUpdateable>(affectedTool);
            // A null choice keeps the current syringe type; only a given URI replaces it.
            if (newSyringeGuid != null)
            {
                moduleForUpdate.SyringeType = GetModule(newSyringeGuid);
            }

            if (newNeedleGuid != null)
            {
                moduleForUpdate.NeedleType = GetModule(newNeedleGuid);
            }

            if (newAdapterTypeUri != null)
            {
                moduleForUpdate.AdapterType = GetModule(newAdapterTypeUri);
            }

            // Always written, so a null selection clears the parameter. Example: a non-gasbench
            // tool with both selections null writes null to LeftNeedleType and RightNeedleType.
            moduleForUpdate.SetParameterValue("LeftNeedleType", toolConfiguration.SelectedGasbenchLeftNeedleType !=
                null
                ? GetModule(toolConfiguration.SelectedGasbenchLeftNeedleType)
                : null);
            moduleForUpdate.SetParameterValue("RightNeedleType", toolConfiguration.SelectedGasbenchRightNeedleType !=
                null
                ? GetModule(toolConfiguration.SelectedGasbenchRightNeedleType)
                : null);

            // Pipette tools use the facade property, as in the smart syringe path.
            if (toolConfiguration.IsPipetteTool)
            {
                moduleForUpdate.NeedleGuideTypeFacade = newNeedleGuideType;
            }
            else
            {
                moduleForUpdate.NeedleGuideType = newNeedleGuideType;
            }
            moduleForUpdate.GasbenchNeedleMode = toolConfiguration.SelectedGasbenchNeedleMode;

            
            // One save, then the controller's tool module refresh, cache invalidation and the head
            // event, in that order.
            moduleForUpdate.Save();

            // Update the Controllers tool module (if affectedTool is a mounted tool)
            _moduleManager.UpdateToolOrController(affectedTool);

            RequestUserControlDataCacheUpdate();

            if (CanFireToolOnHeadChanged)
            {
                var arm = _moduleManager.GetArmFromControllerOrMountedTool(affectedTool);
                if (arm == null) return;
                var eventArgs = new HeadToolChangeEventArgs
                {
                    ObjectId = affectedTool.ObjectId,
                    Head = (PalPlusResourceType)arm.Orientation,
                    Tool = (ITool)arm.DriverToolModule
                };
                FireToolOnHeadChanged(eventArgs);
            }
        }

        /// <summary>
        /// Applies a tray layout sent by the client: its MachineData bytes are loaded into a
        /// simulated offline service, a tray system is built over that copy, and the tray system is
        /// stored to the live machine.
        /// </summary>
        private void SaveTrayConfigureData(TrayConfiguration trayConfiguration)
        {
            // Create the tray system object from the stream
            var offlineServiceFactory = PalPlusMachineServiceFactory.CreateSimulatedOffline();
            var offlineService = offlineServiceFactory.GetService<IMachineOfflineService>();
            // Set before loading so all parameter fragments from the client's data are kept.
            offlineService.SynchronizedParameterFragment = ParameterFragment.All;

            // The stream wraps the byte array that came in with the configuration and is disposed
            // right after loading.
            using (var stream = new MemoryStream(trayConfiguration.MachineData))
                OfflineControlConfiguration.LoadMachineDataFromStream(offlineService, stream);
            // The tray system reads from the data service of the same simulated factory that was
            // just filled.
            var traySystem
                = TraySystem.Create(offlineServiceFactory.GetService<IMachineDataService>());

            // Upload all object data and parameters to the real machine
            traySystem.Store(MachineDataService);

            // TrayConfiguration has to be reloaded 
            // because the DataHandles got updated during the Store
            TrayConfiguration.ReloadTraySystem(true);
            // The snapshot is dropped after the store and the tray reload, so later user-control
            // loads see the stored layout.
            RequestUserControlDataCacheUpdate();
        }

        /// <summary>
        /// Writes method editor values back to the method store. Active head values are written
        /// whenever a method name is present; right head values only when the separate-list rule
        /// applies and the load pass marked the data as loaded.
        /// </summary>
        private void SaveMethodEditData(MethodEditorConfiguration methodEditConfiguration)
        {
            if (methodEditConfiguration.ConfigurationHeads.MethodName == null && methodEditConfiguration.ConfigurationHeads.MethodName == null)
            {
                throw new ArgumentException("MethodName missing");
            }

            var scr = Driver.ScriptApi;
            // The same script API requirement as on load.
            if (scr == null)
                throw new DriverException("Method Editor only works with ScriptApi enabled");

            // Save Active Head
            if (methodEditConfiguration.ConfigurationHeads.MethodName != null)
            {
                var methodName = methodEditConfiguration.ConfigurationHeads.MethodName;
                // The name is checked again at save time.
                if (!scr.MethodStore.HasCycle(methodName))
                    throw new DriverException("The specified method name is not known.");
                var method = scr.MethodStore.GetMethodConfiguration(methodName);
                // The dictionary filled on load by ToPalPlusDictionaryValues is turned back into a
                // parameter collection and applied to the method configuration.
                var updateParameters = ParameterCollection.FromPalPlusDictionaryValues(methodEditConfiguration.ConfigurationHeads.MethodValues, false);

                method.UpdateParameters(updateParameters);
            }

            // Save RightHead
            if (GetIsSeparateListForRightHeadValuesNecessary(methodEditConfiguration.ConfigurationHeads.MethodName) && methodEditConfiguration.ConfigurationHeads.MethodName != null &&
                methodEditConfiguration.ConfigurationHeads.HasDataLoaded)
            {
                // Reached only for a Combi robot whose method does not use both heads, and after a
                // load pass set HasDataLoaded, so RightMethodValues holds values that came from a
                // load.
                var methodName = methodEditConfiguration.ConfigurationHeads.MethodName;
                if (!scr.MethodStore.HasCycle(methodName))
                    throw new DriverException("The specified method name is not known.");
                var method = scr.MethodStore.GetMethodConfiguration(methodName);
                var updateParametersRightHead = ParameterCollection.FromPalPlusDictionaryValues(methodEditConfiguration.ConfigurationHeads.RightMethodValues, false);

                // Right head values go through their own update call and do not touch the active
                // head list written above.
                method.UpdateParametersRightHead(updateParametersRightHead);
            }
        }

        /// <summary>
        /// False from the constructor. It is the prefetch value used by the QueryModules overloads
        /// without a prefetch argument and by GetModule, GetModuleByName and GetChildModules.
        /// </summary>
        public bool PrefetchParametersDefault { get; set; }

        /// <summary>
        /// Returns the field as is: null before the first InitService and after Dispose.
        /// </summary>
        internal ModuleDataManager ModuleManager
        {
            get { return _moduleManager; }
        }

        /// <summary>
        /// Every access checks the connection first, and many methods read this property several
        /// times per call.
        /// </summary>
        internal TraySystemConfiguration TrayConfiguration
        {
            get
            {
                CheckConnected();
                return _moduleManager.TrayConfiguration;
            }
        }

        /// <summary>
        /// Raised again from the module manager's tray configuration with this service as sender,
        /// so subscribers keep a stable source across reinitialisations.
        /// </summary>
        public event EventHandler<TraySystemChangeEventArgs> TraySystemUpdate;

        /// <summary>
        /// Raised only through FireModuleDataUpdated, which does nothing without subscribers.
        /// </summary>
        public event EventHandler<ModuleDataUpdateEventArgs> ModuleDataUpdated;

        /// <summary>
        /// Tied to the serial-number protocol feature, the same flag that decides where
        /// SystemInformation takes the serial number from.
        /// </summary>
        public bool SupportsSmartUsageData
        {
            get { return Driver.Features.IsActive(ProtocolFeatures.V31SerialNumberAvailable); }
        }

        /// <summary>
        /// Derived services can test this before building event arguments.
        /// </summary>
        protected bool CanFireModuleDataUpdated
        {
            get { return ModuleDataUpdated != null; }
        }

        /// <summary>
        /// Without subscribers the call does nothing, so callers need not check first.
        /// </summary>
        protected void FireModuleDataUpdated(ModuleDataUpdateEventArgs eventArgs)
        {
            if (CanFireModuleDataUpdated)
            {
                ModuleDataUpdated(this, eventArgs);
            }
        }

        /// <summary>
        /// Raised by both tool save paths after a successful save when the tool belongs to an arm.
        /// </summary>
        public event EventHandler<HeadToolChangeEventArgs> ToolOnHeadChanged;

        protected bool CanFireToolOnHeadChanged
        {
            // The tool save paths check this before looking up the arm and building arguments.
            get { return ToolOnHeadChanged != null; }
        }

        protected void FireToolOnHeadChanged(HeadToolChangeEventArgs eventArgs)
        {
            if (CanFireToolOnHeadChanged)
            {
                ToolOnHeadChanged(this, eventArgs);
            }
        }

        public event EventHandler<ParkStationToolChangeEventArgs> ToolOnParkStationChanged;
 

        protected bool CanFireToolOnParkStationChanged
        {
            get { return ToolOnParkStationChanged != null; }
        }

        /// <summary>
        /// Logs each call at debug level, including when nobody is subscribed.
        /// </summary>
        protected void FireToolOnParkStationChanged(ParkStationToolChangeEventArgs eventArgs)
        {
            logger.Debug("FireToolOnParkStationChanged");
            if (ToolOnParkStationChanged != null)
            {
                ToolOnParkStationChanged(this, eventArgs);
            }
        }

        /// <summary>
        /// Protected raise helper, so derived services can publish smart usage data changes with
        /// this service as sender.
        /// </summary>
        public event EventHandler<SmartUsageDataParameterChangeEventArgs> SmartUsageDataParameterChanged;
        protected void FireOnSmartObjectParameterChanged(SmartUsageDataParameterChangeEventArgs eventArgs)
        {
            if (SmartUsageDataParameterChanged != null)
            {
                SmartUsageDataParameterChanged(this, eventArgs);
            }
        }

        /// <summary>
        /// Protected raise helper for switch valve status changes; it does nothing without
        /// subscribers.
        /// </summary>
        public event EventHandler<SwitchValveStatusChangedEventArgs> SwitchValveStatusChanged;
        protected void OnSwitchValveStatusChanged(SwitchValveStatusChangedEventArgs eventArgs)
        {
            if (SwitchValveStatusChanged != null)
            {
                SwitchValveStatusChanged(this, eventArgs);
            }
        }

        /// <summary>
        /// Protected raise helper for selector valve port changes; it does nothing without
        /// subscribers.
        /// </summary>
        public event EventHandler<SelectorValvePortChangedEventArgs> SelectorValvePortChanged;
        protected void OnSelectorValvePortChanged(SelectorValvePortChangedEventArgs eventArgs)
        {
            if (SelectorValvePortChanged != null)
            {
                SelectorValvePortChanged(this, eventArgs);
            }
        }

        /// <summary>
        /// Ctor that only needs the internal driver instance.
        /// </summary>
        /// <param name="driver">the driver instance</param>
        /// <param name="palPlusApiServiceFactory">
        /// The service factory needed for <see cref="ServiceBase"/> base class ctor
        /// </param>
        internal PalPlusConfigurationBaseService(IPalPlusDriverInternal driver, IServiceFactory palPlusApiServiceFactory)
            : base(driver, palPlusApiServiceFactory)
        {
            // The services and the definitions manager are created here, but the module manager is
            // not; most members need InitService to have run before they can be used.
            PrefetchParametersDefault = false;
            MachineDataService = GetPalPlusService<IMachineDataService>();
            MachineMaintenanceService = GetPalPlusService<IMachineMaintenanceService>();
            MachineStatusService = GetPalPlusService<IMachineStatusService>();

            // The definitions manager reads descriptions through the live data service;
            // InitService fills its cache.
            DefinitionsManager =
                new DefinitionsManager(MachineDataService);
        }

        /// <summary>
        /// Resets the cached information, refreshes definitions and replaces the module manager
        /// with a new one that loads robot arms and controllers, park stations and the tray system.
        /// It ends with ActivateMachineDataChanged, which clears the user-control snapshot so no
        /// request after a reinit sees data from before it.
        /// </summary>
        protected internal virtual void InitService()
        {
            // Reset caches
            _systemInformation = null;
            // Both cached information objects are rebuilt lazily on their next read.
            _networkInformation = null;

            // Update the definitions cache
            DefinitionsManager.InitializeDefinitions();

            // Prepare ModuleManager
            if (_moduleManager != null)
            {
                // The handler is detached before disposing so the old manager's tray configuration
                // keeps no reference to this service.
                _moduleManager.TrayConfiguration.TraySystemUpdate -= TrayConfiguration_TraySystemUpdate;
                _moduleManager.Dispose();
            }

            _moduleManager =
                new ModuleDataManager(Driver, DefinitionsManager, MachineDataService);

            // Attached before the loads below, so tray updates raised while the tray system loads
            // already reach subscribers of this service.
            _moduleManager.TrayConfiguration.TraySystemUpdate += TrayConfiguration_TraySystemUpdate;

            _moduleManager.LoadRobotArmsAndControllers();
            _moduleManager.LoadParkStations();
            _moduleManager.LoadTraySystem();
            // Runs after the manager is ready and re-reads the caching feature for the connection
            // now in use.
            ActivateMachineDataChanged();
        }

        /// <summary>
        /// Forwards the event with this service as sender.
        /// </summary>
        private void TrayConfiguration_TraySystemUpdate(object sender, TraySystemChangeEventArgs e)
        {
            if (TraySystemUpdate != null)
            {
                TraySystemUpdate(this, e);
            }
        }

        /// <summary>
        /// Clears the cached information and detaches both handlers but keeps the module manager;
        /// Dispose disposes it afterwards.
        /// </summary>
        protected virtual void ReleaseService()
        {
            _systemInformation = null;
            _networkInformation = null;

            MachineDataService.MachineObjectChanged -=
                userControls_MachineObjectChanged;

            // Guarded because ReleaseService can run before InitService has created a manager.
            if (_moduleManager != null && _moduleManager.TrayConfiguration != null)
            {
                _moduleManager.TrayConfiguration.TraySystemUpdate -= TrayConfiguration_TraySystemUpdate;
            }
        }


        #region IDisposable Members

        /// <summary>
        /// Releases handlers, then disposes and clears the manager. A second call finds the manager
        /// null and only repeats the detaching, which does nothing.
        /// </summary>
        public virtual void Dispose()
        {
            ReleaseService();
            if (_moduleManager != null)
            {
                _moduleManager.Dispose();
                _moduleManager = null;
            }
        }

        #endregion

        /// <summary>
        /// Replaced on every InitService and cleared by Dispose; GetMountedToolForHead and
        /// GetTeachPoints check it for null, most other members do not.
        /// </summary>
        private ModuleDataManager _moduleManager;
        /// <summary>
        /// Manager instance for the machine metadata.
        /// (<see cref="IDescriptionData"/>)
        /// </summary>
        internal readonly DefinitionsManager DefinitionsManager;

        #region INetworkInformation Member
        /// <summary>
        /// Built on the first read of NetworkInformation and kept until InitService or
        /// ReleaseService clears it.
        /// </summary>
        private NetworkInformation _networkInformation;
        #endregion


        #region ISystemInformation Member
        /// <summary>
        /// Built on the first read of SystemInformation; also cleared after the date and time,
        /// device name or time zone have been changed.
        /// </summary>
        private SystemInformation _systemInformation;
        #endregion

        /// <summary>
        /// Reads the machine settings once and copies the network part into a cached object. The
        /// connection is checked only on a cache miss; later reads return the cached object without
        /// contacting the machine.
        /// </summary>
        public INetworkInformation NetworkInformation
        {
            get
            {
                try
                {
                    if (_networkInformation == null)
                    {
                        CheckConnected();

                        var systemSettings = MachineMaintenanceService.GetSystemSettings();
                        _networkInformation = new NetworkInformation();

                        // When the settings come back null, an empty object is cached and
                        // returned, and it is not retried until the cache is cleared.
                        if (systemSettings != null)
                        {
                            _networkInformation.UseDHCP = systemSettings.Network.UseDHCP;
                            // Addresses are turned into strings with ToString, while the MAC
                            // address is copied as is.
                            _networkInformation.IPAddress = systemSettings.Network.IPAddress.ToString();
                            _networkInformation.SubnetMask = systemSettings.Network.SubnetMask.ToString();
                            _networkInformation.DefaultGateway = systemSettings.Network.DefaultGateway.ToString();
                            _networkInformation.MacAddress = systemSettings.Network.MacAddress;
                            _networkInformation.NameServer1 = systemSettings.Network.NameServer1.ToString();
                            _networkInformation.NameServer2 = systemSettings.Network.NameServer2.ToString();
                            _networkInformation.UseDynamicNameservers = systemSettings.Network.UseDynamicNameservers;
                        }
                    }
                    return _networkInformation;
                }
                catch (CommunicationException ce)
                {
                    throw RaiseDriverCommunicationError(ce);
                }
                catch (TimeoutException te)
                {
                    throw RaiseDriverCommunicationError(te);
                }
            }
        }

        /// <summary>
        /// Lets offline drivers and cache-backed connections pass without contacting the machine;
        /// only a live connection goes on to the base check.
        /// </summary>
        protected internal override void CheckConnected()
        {
            // Offline connections do not need a call to the *palservice* 
            // to know their status.
            if (Driver.IsOffline)
                return;

            // Offline mirror is not considered a live-machine connection
            if (MachineDataService.UsesConfigurationCache)
                return;

            base.CheckConnected();
        }

        /// <summary>
        /// Sends the local clock, or UTC when applyUtcTime is true, to the machine. Any failure,
        /// including a missing connection, returns false instead of throwing.
        /// </summary>
        public bool SynchronizeRobotDateTime(bool applyUtcTime = false)
        {
            if (MachineMaintenanceService == null)
                return false;
            try
            {
                CheckConnected();
                MachineMaintenanceService.SetDateTime(
                    applyUtcTime ? DateTime.UtcNow : DateTime.Now);

                // Cleared because the cached system information may hold settings that change with
                // the clock.
                _systemInformation = null;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// No connection check and no error translation here. Without a maintenance service the
        /// local clock is returned in place of the machine's.
        /// </summary>
        public DateTime GetCurrentRobotDateTime()
        {
            if (MachineMaintenanceService == null)
                return DateTime.Now;
            return MachineMaintenanceService.GetDateTime();
        }

        /// <summary>
        /// A read-modify-write of the whole settings object in which only the device name changes.
        /// Failures are logged at trace level and reported as false.
        /// </summary>
        internal bool SetSystemName(string newDeviceName)
        {
            if (MachineMaintenanceService == null)
                return false;
            try
            {
                CheckConnected();
                var systemSettings = MachineMaintenanceService.GetSystemSettings();
                systemSettings.DeviceName = newDeviceName;
                MachineMaintenanceService.SetSystemSettings(systemSettings);

                // Cleared so the next read of SystemInformation shows the new name.
                _systemInformation = null;
                return true;
            }
            catch (Exception exception)
            {
                logger.Trace("Cannot set device name!" + exception.Message);
                return false;
            }
        }

        /// <summary>
        /// Same read-modify-write as SetSystemName, changing the time zone and the automatic
        /// daylight-saving flag together.
        /// </summary>
        internal bool SetSystemTimeZone(string timeZone, bool autoDaylightSaving)
        {
            if (MachineMaintenanceService == null)
                return false;
            try
            {
                CheckConnected();
                var systemSettings = MachineMaintenanceService.GetSystemSettings();
                systemSettings.TimeZone = timeZone;
                systemSettings.AutoDst = autoDaylightSaving;
                MachineMaintenanceService.SetSystemSettings(systemSettings);

                // Cleared so the next read of SystemInformation shows the new time zone.
                _systemInformation = null;
                return true;
            }
            catch (Exception exception)
            {
                logger.Trace("Cannot set device name!" + exception.Message);
                return false;
            }
        }

        /// <summary>
        /// Builds the system information once and caches it: machine report values, driver versions
        /// and edition, head features and robot type from the module manager, and region, language
        /// and time zone from the machine settings.
        /// </summary>
        public ISystemInformation SystemInformation
        {
            get
            {
                try
                {
                    if (_systemInformation == null)
                    {
                        CheckConnected();
                        // A null report leaves the machine-side fields unset, but the driver and
                        // head information below is still filled.
                        var ireport = MachineDataService.GetSystemInformation();

                        _systemInformation = new SystemInformation(this);

                        if (ireport != null)
                        {
                            _systemInformation.AutosamplerSoftwareVersion = ireport.SoftwareVersion;
                            _systemInformation.AutosamplerProductVersion = ireport.ProductVersion;
                            _systemInformation.AutosamplerProtocolVersion = ireport.ProtocolVersion;
                            _systemInformation.SystemName = ireport.Name;
                            _systemInformation.AutosamplerEdition = ireport.Edition;
                            _systemInformation.AutosamplerEncryption = ireport.Encryption;
                            _systemInformation.ChangeSet = ireport.ChangeSet;
                            // With the serial number feature the serial comes from the report;
                            // otherwise it is taken from the MAC address further down.
                            if(Driver.Features.IsActive(ProtocolFeatures.V31SerialNumberAvailable))
                            {
                                _systemInformation.AutoSamplerSerialNumber = ireport.SerialNumber;
                            }
                        }

                        // GetType() gives the runtime type, so the version is read from the
                        // assembly of the derived service actually instantiated.
                        var driverAssembly = GetType().Assembly;
                        _systemInformation.DriverVersion = driverAssembly.GetName().Version;
                        var productVersionAttr = driverAssembly.GetCustomAttributes(
                            typeof(AssemblyInformationalVersionAttribute), false)
                            .FirstOrDefault() as AssemblyInformationalVersionAttribute;
                        if (productVersionAttr != null)
                        {
                            _systemInformation.DriverProductVersion
                                = productVersionAttr.InformationalVersion;
                        }
                        // The edition comes from the first non-empty
                        // AssemblyConfigurationAttribute on the assembly that holds
                        // RemotePalPlusMachineService.
                        var driverEditionAttribute = typeof(RemotePalPlusMachineService).Assembly.GetCustomAttributes(
                            typeof(AssemblyConfigurationAttribute), false)
                            .Select(x => (AssemblyConfigurationAttribute)x)
                            .FirstOrDefault(c => !string.IsNullOrEmpty(c.Configuration));
                        if (driverEditionAttribute != null)
                        {
                            _systemInformation.Edition = driverEditionAttribute.Configuration;
                        }

                        // These values require the module manager, so SystemInformation can only
                        // be built after InitService.
                        _systemInformation.ToolHandlingBehaviorLeft
                            = _moduleManager.ToolHandlingLeft;
                        _systemInformation.HeadFeaturesLeft
                            = _moduleManager.HeadLeftFeatures;
                        _systemInformation.ToolHandlingBehaviorRight
                            = _moduleManager.ToolHandlingRight;
                        _systemInformation.HeadFeaturesRight
                            = _moduleManager.HeadRightFeatures;
                        // The robot type read here is what
                        // GetIsSeparateListForRightHeadValuesNecessary compares against Combi.
                        _systemInformation.RobotType = _moduleManager.Robot.RobotType;

                        // Initialize with fallback values
                        _systemInformation.Region = "N/A";
                        _systemInformation.Language = "N/A";
                        _systemInformation.TimeZone = "N/A";

                        // A settings failure only resets these three fields; the rest of the
                        // object built above is kept and cached.
                        if (MachineMaintenanceService != null)
                        {
                            try
                            {
                                var systemSettings = MachineMaintenanceService.GetSystemSettings();
                                if (systemSettings != null)
                                {
                                    // Turns a culture name into its display name; for example
                                    // "en-US" gives "English (United States)" on an English user
                                    // interface. CultureInfo.GetCultureInfo throws
                                    // CultureNotFoundException for an unknown name, which the
                                    // catch below handles.
                                    Func<string, string> getDisplayName = cultureShort =>
                                    {
                                        var culture = CultureInfo.GetCultureInfo(cultureShort);
                                        if (culture != null)
                                            return culture.DisplayName;

                                        return cultureShort;
                                    };
                                    _systemInformation.Region =
                                        getDisplayName(systemSettings.Culture);
                                    _systemInformation.Language =
                                        getDisplayName(systemSettings.UICulture);
                                    _systemInformation.TimeZone =
                                        systemSettings.TimeZone;

                                    // Without the serial number feature the MAC address stands in
                                    // as the serial number.
                                    if (!Driver.Features.IsActive(ProtocolFeatures.V31SerialNumberAvailable))
                                        _systemInformation.AutoSamplerSerialNumber =
                                            systemSettings.Network.MacAddress;
                                }
                            }
                            catch (Exception)
                            {
                                // All three fields fall back together, so no mix of real and
                                // fallback values is shown.
                                _systemInformation.Region = "N/A";
                                _systemInformation.Language = "N/A";
                                _systemInformation.TimeZone = "N/A";
                            }
                        }
                    }

                    return _systemInformation;
                }
                catch (CommunicationException ce)
                {
                    throw RaiseDriverCommunicationError(ce);
                }
                catch (TimeoutException te)
                {
                    throw RaiseDriverCommunicationError(te);
                }
            }
        }

        /// <summary>
        /// Returns only the position found by ValidateVial and drops its message string; an invalid
        /// text gives whatever position ValidateVial set through its out parameter.
        /// </summary>
        public ISamplePosition GetVial(string vialPosition)
        {
            ISamplePosition tmp;
            ValidateVial(vialPosition, out tmp);
            return tmp;
        }

        /// <summary>
        /// Looks up a vial by rack address and zero-based index after reloading the tray system,
        /// with the usual error translation.
        /// </summary>
        internal ISamplePosition GetVial(Uri rackAddress, int index)
        {
            if (rackAddress == null)
                throw new ArgumentNullException("rackAddress");
            if (index < 0)
                throw new ArgumentException("index must be zero or greater");
            CheckConnected();

            // The tray system is reloaded first so the lookup sees the current layout.
            TrayConfiguration.ReloadTraySystem(false);

            try
            {
                return TrayConfiguration.TraySystem.GetVialLocation(
                    rackAddress, index);
            }
            catch (PalException pe)
            {
                throw RaiseInternalDriverError(pe);
            }
            catch (CommunicationException e)
            {
                throw RaiseDriverCommunicationError(e);
            }
            catch (TimeoutException e)
            {
                throw RaiseDriverCommunicationError(e);
            }
        }

        /// <summary>
        /// Parses and checks a position text against the reloaded tray system; the returned string
        /// comes straight from SamplePosition.CheckVialPosition.
        /// </summary>
        public string ValidateVial(
            string positionString, out ISamplePosition vialPosition)
        {
            if (positionString == null)
                throw new ArgumentNullException("positionString");
            CheckConnected();

            TrayConfiguration.ReloadTraySystem(false);
            try
            {
                return SamplePosition.CheckVialPosition(TrayConfiguration.TraySystem,
                    positionString, out vialPosition);
            }
            catch (PalException pe)
            {
                throw RaiseInternalDriverError(pe);
            }
            catch (CommunicationException e)
            {
                throw RaiseDriverCommunicationError(e);
            }
            catch (TimeoutException e)
            {
                throw RaiseDriverCommunicationError(e);
            }
        }

        /// <summary>
        /// Resolves the text first; a text that yields no position is reported as an unavailable
        /// resource before any stepping.
        /// </summary>
        public ISamplePosition GetRelativeVial(string vialPositionText, uint delta)
        {
            CheckConnected();
            var sourcePosition = GetVial(vialPositionText);
            if (sourcePosition == null)
                throw new DriverResourceNotAvailableException("The given vialPosition [" + vialPositionText + "] is not available!");

            return GetRelativeVial(sourcePosition, delta);
        }

        /// <summary>
        /// Steps delta vials forward across slots and trays. A delta of 0 returns the input without
        /// a connection check. The tray system is not reloaded here. Example: from bin 1 of a
        /// 10-bin tray with delta 2, remaining goes 2 to 1 at bin 1, 1 to 0 at bin 2, and bin 3 is
        /// returned.
        /// </summary>
        public ISamplePosition GetRelativeVial(ISamplePosition vialPosition, uint delta)
        {
            if (vialPosition == null)
                throw new ArgumentNullException("vialPosition");
            if (delta == 0)
                return vialPosition;
            CheckConnected();
            try
            {
                var lastContainer = TrayConfiguration.TraySystem.GetContainersWithTrays().LastOrDefault();
                // An empty tray system gives null rather than an exception.
                if (lastContainer == null) return null;

                var lastSlot = lastContainer.GetSlotsWithTray().LastOrDefault();
                if (lastSlot == null) return null;

                // The walk runs from the given vial to the last bin of the last occupied slot,
                // which bounds how far delta can reach.
                var sourceVials = GetVialRangeInternal(vialPosition,
                    SamplePosition.From(lastSlot.TrayContainer.ContainerReference,
                        lastSlot.TrayReference, lastSlot.Index, lastSlot.BinCount));

                // delta is a uint; it is cast to int for the countdown.
                var remaining = (int)delta;
                foreach (var sourceVial in sourceVials)
                {
                    if (remaining == 0) { return sourceVial; }
                    remaining--;
                }

                // List exceeds boundary of the tray system
                throw new ArgumentOutOfRangeException("delta", delta, "The delta is out of range");
            }
            catch (PalException pe)
            {
                throw RaiseInternalDriverError(pe);
            }
            catch (CommunicationException e)
            {
                throw RaiseDriverCommunicationError(e);
            }
            catch (TimeoutException e)
            {
                throw RaiseDriverCommunicationError(e);
            }
        }

        /// <summary>
        /// Lists every vial from bin 1 of the first occupied slot of the first container to the
        /// last bin of the last occupied slot of the last container, after reloading the tray
        /// system.
        /// </summary>
        public IEnumerable<ISamplePosition> GetVialRange()
        {
            CheckConnected();
            try
            {
                TrayConfiguration.ReloadTraySystem(false);
                var containers = TrayConfiguration.TraySystem.GetContainersWithTrays();
                var firstContainer = containers.FirstOrDefault();
                var lastContainer = containers.LastOrDefault();
                // No container with trays gives an empty array, not null.
                if (firstContainer == null)
                    return new ISamplePosition[] { };
                var firstSlot = firstContainer.GetSlotsWithTray().FirstOrDefault();
                var lastSlot = lastContainer.GetSlotsWithTray().LastOrDefault();

                if (firstSlot == null || lastSlot == null)
                    return new ISamplePosition[] { };
                return GetVialRangeInternal(
                    SamplePosition.From(firstSlot.TrayContainer.ContainerReference,
                        firstSlot.TrayReference, firstSlot.Index, 1),
                    SamplePosition.From(lastSlot.TrayContainer.ContainerReference,
                        lastSlot.TrayReference, lastSlot.Index, lastSlot.BinCount));
            }
            catch (PalException pe)
            {
                throw RaiseInternalDriverError(pe);
            }
            catch (CommunicationException e)
            {
                throw RaiseDriverCommunicationError(e);
            }
            catch (TimeoutException e)
            {
                throw RaiseDriverCommunicationError(e);
            }
        }

        /// <summary>
        /// Reloads the tray system and then walks between two given positions; null arguments are
        /// rejected before the reload.
        /// </summary>
        public IEnumerable<ISamplePosition> GetVialRange(ISamplePosition firstVial, ISamplePosition lastVial)
        {
            CheckConnected();
            if (firstVial == null) throw new ArgumentNullException("firstVial");
            if (lastVial == null) throw new ArgumentNullException("lastVial");
            try
            {
                TrayConfiguration.ReloadTraySystem(false);
                return GetVialRangeInternal(firstVial, lastVial);
            }
            catch (PalException pe)
            {
                throw RaiseInternalDriverError(pe);
            }
            catch (CommunicationException e)
            {
                throw RaiseDriverCommunicationError(e);
            }
            catch (TimeoutException e)
            {
                throw RaiseDriverCommunicationError(e);
            }
        }

        /// <summary>
        /// Returns the bins of the first slot that holds this tray and has bins, or an empty array
        /// if none does. This overload does not reload the tray system.
        /// </summary>
        public IEnumerable<ISamplePosition> GetVialRange(IModule tray)
        {
            if (tray == null) throw new ArgumentNullException("tray");
            CheckConnected();
            try
            {

                foreach (var container in TrayConfiguration.TraySystem.Containers)
                {
                    foreach (var slot in container.Slots)
                    {
                        // The tray is matched by address, and slots without bins are skipped even
                        // when they hold the tray.
                        if (slot.HasTray && slot.BinCount > 0 && slot.TrayReference.Address.Equals(tray.Address))
                            return
                                GetVialRangeInternal(
                                    SamplePosition.From(container.ContainerReference,
                                        slot.TrayReference, slot.Index, 1),
                                    SamplePosition.From(container.ContainerReference,
                                        slot.TrayReference, slot.Index, slot.BinCount));
                    }
                }
                return new ISamplePosition[] { };
            }
            catch (PalException pe)
            {
                throw RaiseInternalDriverError(pe);
            }
            catch (CommunicationException e)
            {
                throw RaiseDriverCommunicationError(e);
            }
            catch (TimeoutException e)
            {
                throw RaiseDriverCommunicationError(e);
            }
        }

        /// <summary>
        /// An iterator, so it runs only when enumerated: argument checks and any exception from the
        /// walk surface in the code that enumerates the result, not inside the try blocks of the
        /// public GetVialRange overloads.
        /// </summary>
        private IEnumerable<ISamplePosition> GetVialRangeInternal(
            ISamplePosition firstPosition, ISamplePosition lastPosition)
        {
            if (firstPosition == null) throw new ArgumentNullException("firstPosition");
            if (lastPosition == null) throw new ArgumentNullException("lastPosition");
            // Consecutive indexes give a single order across all trays, so a range can span trays.
            // An unknown tray gives -1 for that end.
            int startIndex = GetConsecutiveIndexOf(firstPosition);
            int endIndex = GetConsecutiveIndexOf(lastPosition);
            // A start after the end gives an empty range, and equal indexes give just the first
            // position.
            if (startIndex > endIndex)
                yield break;
            if (startIndex == endIndex)
            {
                yield return firstPosition;
                yield break;
            }
            var position = firstPosition;
            bool lastReached;
            // The position is emitted before the loop tests whether it was the last one. Example:
            // first bin 95 and last bin 2 of the next tray, with 96 bins in the first tray, emits
            // 95, 96, next-tray 1 and next-tray 2, then stops because lastReached is true.
            do
            {
                lastReached = position.Equals(lastPosition);
                yield return position;
            }
            while ((position = GetNextSampleTargetInternal(position)) != null && !lastReached);
        }

        /// <summary>
        /// With no current vial it returns bin 1 of the first slot with bins, or null when no slot
        /// has bins; otherwise it gives the position that follows. The tray system is not reloaded
        /// here.
        /// </summary>
        public ISamplePosition GetNextVial(ISamplePosition currentVial)
        {
            CheckConnected();

            try
            {
                if (currentVial == null)
                {
                    foreach (var container in TrayConfiguration.TraySystem.Containers)
                    {
                        foreach (var slot in container.Slots)
                        {
                            if (slot.BinCount > 0)
                                return SamplePosition.From(container.ContainerReference,
                                    slot.TrayReference, slot.Index, 1);
                        }
                    }
                    return null;
                }
                return GetNextSampleTargetInternal(currentVial);
            }
            catch (PalException pe)
            {
                throw RaiseInternalDriverError(pe);
            }
            catch (CommunicationException e)
            {
                throw RaiseDriverCommunicationError(e);
            }
            catch (TimeoutException e)
            {
                throw RaiseDriverCommunicationError(e);
            }
        }

        /// <summary>
        /// Counts bins across all occupied slots in container order until the position's tray is
        /// reached, then adds the position's index. Example: occupied slots with 54 and 96 bins and
        /// a position at index 3 of the second tray give 54 + 3 = 57. A tray not found gives -1.
        /// </summary>
        internal int GetConsecutiveIndexOf(ISamplePosition samplePosition)
        {
            CheckConnected();
            var consecutiveIndexOf = 0;
             
            foreach (var tc in TrayConfiguration.TraySystem.Containers)
            {
                foreach (var ts in tc.GetSlotsWithTray())
                {
                    if (samplePosition.Tray.Address == ts.TrayReference.Address)
                    {
                        return consecutiveIndexOf + samplePosition.Index;
                    }
                    // Only slots that hold a tray add to the running total, matching the slots
                    // GetNextTraySlot walks through.
                    consecutiveIndexOf += ts.BinCount;
                }
            }
            return -1;
        }
        
        /// <summary>
        /// Expects a SamplePosition, because the container reference is read through a cast; null
        /// means the container or slot is unknown.
        /// </summary>
        private TraySlot GetTraySlot(ISamplePosition samplePosition)
        {
            var trayContainer = TrayConfiguration.TraySystem.GetContainer(((SamplePosition)samplePosition).ContainerObjectReference);
            if (trayContainer != null)
                return trayContainer.GetSlot(samplePosition.SlotIndex);
            return null;
        }

        /// <summary>
        /// Finds the occupied slot after the current one in the tray system's flat list of occupied
        /// slots, or null at the end of the list. Should the current slot be missing from that
        /// list, IndexOf gives -1 and the first occupied slot is returned.
        /// </summary>
        private TraySlot GetNextTraySlot(ISamplePosition samplePosition)
        {
            var trayContainer = TrayConfiguration.TraySystem.GetContainer(((SamplePosition)samplePosition).ContainerObjectReference);
            if (trayContainer != null)
            {
                var currentTraySlot = trayContainer.GetSlot(samplePosition.SlotIndex);
                if (currentTraySlot != null)
                {
                    var slotsWithTrays = TrayConfiguration.TraySystem.GetSlotsWithTrays().ToList();
                    var currentIndex = slotsWithTrays.IndexOf(currentTraySlot);
                    if (currentIndex + 1 >= slotsWithTrays.Count)
                        return null;
                    return slotsWithTrays[currentIndex + 1];
                }
            }
            return null;
        }

        /// <summary>
        /// Moves one bin forward inside the slot while Index is below BinCount, otherwise to bin 1
        /// of the next occupied slot. Example: index 96 in a 96-bin slot moves on to the next slot.
        /// A next slot with zero bins returns null and ends the walk, even if slots after it have
        /// bins.
        /// </summary>
        private ISamplePosition GetNextSampleTargetInternal(ISamplePosition currentPosition)
        {
            if (currentPosition != null)
            {
                var tslot = GetTraySlot(currentPosition);
                if (tslot == null)
                    return null;
                if (currentPosition.Index < tslot.BinCount)
                {
                    var sp = (SamplePosition)currentPosition;
                    return SamplePosition.From(sp.ContainerObjectReference,
                        sp.TrayObjectReference, sp.SlotIndex, sp.Index + 1);
                }
                tslot = GetNextTraySlot(currentPosition);
                if (tslot == null)
                    return null;
                if (tslot.BinCount > 0)
                    return SamplePosition.From(tslot.TrayContainer.ContainerReference,
                        tslot.TrayReference, tslot.Index, 1);
            }
            return null;
        }
        /// <summary>
        /// Returns the manager's key collection directly, so the caller sees the park stations the
        /// manager knows at the time of enumeration.
        /// </summary>
        public IEnumerable<string> GetParkStationNames()
        {
            CheckConnected();
            return _moduleManager.ParkStations.Keys;
        }

        /// <summary>
        /// An iterator, so the null or empty check and the connection check run only when
        /// enumeration starts. An unknown station name gives an empty sequence.
        /// </summary>
        public IEnumerable<IParkSlot> GetParkSlotsForStationName(string parkStationName)
        {
            if (string.IsNullOrEmpty(parkStationName))
                throw new ArgumentNullException("parkStationName");

            CheckConnected();
            List<IParkSlot> parkSlots;
            if (_moduleManager.ParkStations.TryGetValue(parkStationName, out parkSlots))
            {
                foreach (var pss in parkSlots)
                {
                    yield return pss;
                }
            }
        }

        /// <summary>
        /// No connection check; the refresh goes straight to the module manager.
        /// </summary>
        public void RefreshMountedTools()
        {
            _moduleManager.RefreshAndUpdateControllersToolReferences();
        }

        /// <summary>
        /// Only the left and right heads map to a tool; every other resource type, and a missing
        /// manager, gives null.
        /// </summary>
        public ITool GetMountedToolForHead(PalPlusResourceType arm)
        {
            if (_moduleManager == null)
                return null;

            switch (arm)
            {
                case PalPlusResourceType.LeftHead:
                    return _moduleManager.LeftHeadTool;
                case PalPlusResourceType.RightHead:
                    return _moduleManager.RightHeadTool;
            }
            return null;
        }

        /// <summary>
        /// Creates a wrapper of type T bound to this service and the module. The caller sets
        /// properties and calls Save; nothing reaches the machine before that.
        /// </summary>
        public T CreateModuleForUpdate<T>(IModule module) where T : 
            UpdateableModule, new() 
        {
            if (module == null) throw new ArgumentNullException("module");
            var updateable = new T();
            updateable.Init(this, module);
            return updateable;
        }

        /// <summary>
        /// Each tray type object is converted to a module while the caller enumerates.
        /// </summary>
        public IEnumerable<ITrayType> GetRackTypes()
        {
            CheckConnected();
            foreach (var mob in TrayConfiguration.TraySystem.TrayTypeObjects)
            {
                yield return (ITrayType)_moduleManager.ToModule(mob);
            }
        }

        /// <summary>
        /// Converts each vial type object while the caller enumerates, with no filtering by rack.
        /// </summary>
        public IEnumerable<IRackItemType> GetRackVialTypes()
        {
            CheckConnected();
            foreach (var mob in TrayConfiguration.TraySystem.VialTypeObjects)
            {
                yield return (IRackItemType)_moduleManager.ToModule(mob);
            }
        }

        /// <summary>
        /// Lists the vial types a rack accepts. Unknown kinds and microwell plates yield nothing;
        /// for the rest, vial types whose Diameter is within 0.002 in SI units, that is metres, of
        /// the rack's CavityDiameter are returned. Example: a 12 mm cavity accepts an 11.5 mm vial
        /// (difference 0.0005) but not a 15 mm one (0.003).
        /// </summary>
        public IEnumerable<IRackItemType> GetRackVialTypes(IModule rackType)
        {
            if(rackType == null) throw new ArgumentNullException("rackType");
            CheckConnected();
            var rack = Module.GetDataObject(rackType);
            var kind = TraySystem.GetTrayKind(rack.GetReference());

            // Racks/Wellplates have no prescribed vial type
            if(kind == TrayKind.Unknown) 
                yield break;
            if(kind == TrayKind.MicroWellPlate12)
                yield break;
            if(kind == TrayKind.MicroWellPlate9)
                yield break;

            // The rack object must carry a CavityDiameter quantity; vial types without a Diameter
            // are skipped by the TryGetQuantity below.
            var sampleDimRack = rack.GetQuantity("CavityDiameter");
            //+-2mm diameter as offset for the vial diameter
            foreach (var mob in TrayConfiguration.TraySystem.VialTypeObjects.Cast<MachineObjectData>())
            {
                Quantity sampleDimVial;
                if (mob.TryGetQuantity("Diameter", out sampleDimVial))
                {
                    if (Math.Abs(sampleDimRack.ValueSI - sampleDimVial.ValueSI) < 0.002)
                        yield return (IRackItemType) _moduleManager.ToModule(mob);
                }
            }
        }

        /// <summary>
        /// Resolves the container by name and the slot by index, then applies the change; an
        /// unknown container or slot raises the matching resource exception.
        /// </summary>
        public void SetRackTypeOnTrayContainerSlot(string trayHolderName, int slotIndex,
            ITrayType newRackType, IRackItemType racksVialType)
        {
            if (string.IsNullOrEmpty(trayHolderName))
                throw new ArgumentNullException("trayHolderName");
            CheckConnected();

            var ptt = TrayConfiguration.TraySystem.GetContainer(trayHolderName);
            if(ptt == null)
                throw new PalResourceNotAvailableException("Unknown TrayHolder! " + trayHolderName);
            var libPlatePosition = ptt.GetSlot(slotIndex);
            if(libPlatePosition == null)
                throw new PalInvalidResourceException("Invalid Slot! "+slotIndex);
            ChangeTrayContainerSlot(libPlatePosition, newRackType, racksVialType);
        }

        /// <summary>
        /// The slot is found from the tray's own reference; a tray not placed in any slot leaves
        /// the slot null, which ChangeTrayContainerSlot rejects.
        /// </summary>
        public void SetRackTypeOnTrayContainerSlot(ITray tray, ITrayType newRackType, IRackItemType racksVialType)
        {
            CheckConnected();
            var tSys = TrayConfiguration.TraySystem;
            var tObj = Module.GetDataObject(tray);

            var libPlatePosition = tSys.GetSlotOfTray(tObj.GetReference());

            ChangeTrayContainerSlot(libPlatePosition, newRackType, racksVialType);
        }
     
        /// <summary>
        /// Validates the rack and vial type combination against the rack kind, then changes the
        /// slot through the tray configuration. Racks and micro column tray holders need a vial
        /// type they accept; microwell plates must not have one; other kinds are not checked.
        /// </summary>
        private void ChangeTrayContainerSlot(TraySlot slot, 
            IModule newRackType, IRackItemType racksVialType)
        {
            CheckConnected();
            if (slot == null) 
                throw new ArgumentNullException("slot");
            var tSys = TrayConfiguration;
            var newRack = newRackType != null ? Module.GetDataObject(newRackType).GetReference() : null;
            var newVialObj = racksVialType != null
                                 ? Module.GetDataObject(racksVialType).GetReference()
                                 : null;

            var newTraySlotKind = TraySystem.GetTrayKind(newRack);
            switch (newTraySlotKind) 
            {
                case TrayKind.MicroColumnTrayHolder:
                case TrayKind.Rack:
                    // Uses the diameter rule of GetRackVialTypes. Example: a rack with a 12 mm
                    // cavity rejects a 15 mm vial type with an ArgumentException.
                    if (!GetRackVialTypes(newRackType).Contains(racksVialType))
                        throw new ArgumentException("The specified Rack doesn't "+
                            "support the rackVialType:"+racksVialType.Name);
                    break;
                case TrayKind.MicroWellPlate12:
                case TrayKind.MicroWellPlate9:
                    if (newVialObj != null)
                        throw new ArgumentException("The specified Wellplate " +
                            "cannot have a rackVialType!");
                    break;
            }
            try
            {
                // Only a library exception is translated here; the argument checks above throw
                // before this point.
                tSys.ChangeSlot(slot, newRack, newVialObj);
            }
            catch (PalException pe)
            {
                throw RaiseDriverException(pe);
            }
        }

        /// <summary>
        /// A copy of the container list is taken, and entries without a container object are
        /// skipped.
        /// </summary>
        public IEnumerable<string> GetTrayContainerNames()
        {
            CheckConnected();
            foreach (var ttContainer in TrayConfiguration.TraySystem.Containers.ToList())
            {
                if (ttContainer != null && ttContainer.ContainerObject != null)
                    yield return ttContainer.ContainerObject.Name;
            }
        }

        /// <summary>
        /// Gets the tray containers (racks).
        /// </summary>
        public IEnumerable<IModuleReference> GetTrayContainers()
        {
            // A copy of the container list is taken; containers without a reference are skipped,
            // and each result is a module reference built from the container's address.
            CheckConnected();
            foreach (var ttContainer in TrayConfiguration.TraySystem.Containers.ToList())
            {
                if (ttContainer != null && ttContainer.ContainerReference != null)
                    yield return ModuleReference.FromAddress(ttContainer.ContainerReference.Address);
            }
        }

        /// <summary>
        /// Leaves empty slots out; use the overload with includeEmptySlots to keep slot positions.
        /// </summary>
        public IEnumerable<ITray> GetTraysForContainerName(string trayHolderContainerName)
        {
            return GetTraysForContainerName(trayHolderContainerName, false);
        }

        /// <summary>
        /// An iterator, so the name check, the connection check and the reload run only when
        /// enumeration starts. An unknown container gives an empty sequence.
        /// </summary>
        public IEnumerable<ITray> GetTraysForContainerName(string trayHolderContainerName, bool includeEmptySlots)
        {
            if (string.IsNullOrEmpty(trayHolderContainerName))
                throw new ArgumentNullException("trayHolderContainerName");

            CheckConnected();

            var ts = TrayConfiguration.TraySystem;
            TrayConfiguration.ReloadTraySystem(false);

            var ttHolderContainer =
                ts.GetContainer(trayHolderContainerName);

            if (ttHolderContainer == null)
                yield break;

            // With includeEmptySlots every slot is visited and an empty one yields null, so the
            // output index lines up with the slot order.
            var slots = includeEmptySlots
                            ? ttHolderContainer.Slots
                            : ttHolderContainer.GetSlotsWithTray();
            foreach (var slot in slots.ToList())
            {
                IModule palPlusTray = null;
                // A slot that holds a tray object updates the manager's module from it; a slot
                // with only a reference is resolved through a module query.
                if (slot.TrayObject != null)
                    palPlusTray = _moduleManager.UpdateModule(slot.TrayObject);
                else if(slot.TrayReference != null)
                    palPlusTray =
                        _moduleManager.QueryModulesInternal(
                            slot.TrayReference, true, ModuleFilter.None).FirstOrDefault();

                if (palPlusTray != null && slot.TrayTypeObject != null)
                {
                    // The tray type's SlotSpan, when it has one, is copied onto the module through
                    // its indexer so callers see how many slots the tray covers.
                    var slotSpanParam = slot.TrayTypeObject.GetParameter<int>("SlotSpan");
                    if(slotSpanParam != null)
                        palPlusTray["SlotSpan"] = slotSpanParam.Value;
                }

                if (palPlusTray != null)
                {
                    yield return (ITray)palPlusTray;
                }
                else
                {
                    // A slot without a module is skipped unless empty slots were requested.
                    if (includeEmptySlots)
                        yield return null;
                }
            }
        }

        /// <summary>
        /// Gets a tray by a tray-slot path. This path has the notation of 'containerName:slotIndex', where 
        /// 'slotIndex' can be a slot number or the slots name. If 'containerName' is not given no result can be found.
        /// </summary>
        /// <param name="traySlotPath"></param>
        public ITray GetTrayByContainerPath(string traySlotPath)
        {
            if (string.IsNullOrEmpty(traySlotPath))
                throw new ArgumentNullException("traySlotPath");

            try
            {
                // The path must split into exactly two parts at ':'; "Tower:3" qualifies, while
                // "Tower" or "A:B:C" return null.
                var paths = traySlotPath.Split(':');
                if (paths.Length != 2)
                    return null;

                // The tray system is reloaded before the container is looked up by name.
                TrayConfiguration.ReloadTraySystem(false);
                var trayContainer = TrayConfiguration.TraySystem.GetContainer(paths[0]);
                if (trayContainer == null)
                    return null;

                TraySlot traySlot = null;
                var slotName = paths[1];
                int slotNumber = -1;
                // Slot resolution tries a plain number, then the first run of digits anywhere in
                // the text, so "Slot5" gives 5, and finally an exact match on the slot's or the
                // tray's object name.
                if (int.TryParse(slotName, out slotNumber))
                {
                    traySlot = trayContainer.GetSlot(slotNumber);
                }
                else
                {
                    var match = slotRegex.Match(slotName);
                    if (match.Success)
                    {
                        // The "slot" group holds the first run of digits, so int.Parse always
                        // receives digits here.
                        slotNumber = int.Parse(match.Groups["slot"].Value);
                        traySlot = trayContainer.GetSlot(slotNumber);
                    }
                    else
                    {
                        traySlot = trayContainer.Slots.FirstOrDefault(
                            s => s.SlotReference?.ObjectName == slotName || s.TrayReference?.ObjectName == slotName);
                    }
                }

                if (traySlot == null)
                    return null;

                // A slot without a tray type or bins yields no tray.
                if (traySlot.TrayTypeObject == null || traySlot.BinCount < 1)
                    return null;

                // A micro column tray holder also needs a vial type before its tray is returned.
                if (traySlot.TrayKind == TrayKind.MicroColumnTrayHolder && traySlot.VialTypeObject == null)
                    return null;

                // Only PalException is translated in this method; the reload and the lookups can
                // otherwise throw unchanged.
                return
                    (ITray)
                    _moduleManager.QueryModulesInternal(traySlot.TrayReference, true, ModuleFilter.None)
                        .FirstOrDefault();
            }
            catch (PalException pe)
            {
                throw RaiseDriverException(pe);
            }
        }

        /// <summary>
        /// Uses PrefetchParametersDefault for the prefetch choice.
        /// </summary>
        public IEnumerable<IModule> QueryModules()
        {
            return QueryModules(PrefetchParametersDefault);
        }

        public IEnumerable<IModule> QueryModules(bool prefetchParameters)
        {
            CheckConnected();

            try
            {
                // A null reference asks the manager for all modules without a filter.
                return _moduleManager.QueryModulesInternal(
                    null, prefetchParameters, ModuleFilter.None);
            }
            catch (PalException pe)
            {
                throw RaiseDriverException(pe);
            }
            catch (CommunicationException e)
            {
                throw RaiseDriverCommunicationError(e);
            }
            catch (TimeoutException e)
            {
                throw RaiseDriverCommunicationError(e);
            }
        }

        /// <summary>
        /// Default prefetch and recursive querying.
        /// </summary>
        public IEnumerable<IModule> QueryModules(string moduleType)
        {
            return QueryModules(moduleType, PrefetchParametersDefault);
        }

        public IEnumerable<IModule> QueryModules(string moduleType, bool prefetchParameters)
        {
            return QueryModules(moduleType, prefetchParameters, true);
        }

        // Use DriverModuleTypes.Tool.Capability ("ITool") as capability type
        // Use DriverModuleTypes.Tray.DescriptionType ("TrayDescription") as description type
        public IEnumerable<IModule> QueryModules(string moduleType, bool prefetchParameters, bool recursive)
        {
            CheckConnected();

            // An empty or null type gives an empty array without contacting the machine.
            if (string.IsNullOrEmpty(moduleType))
                return new Module[] { };

            try
            {
                //  moduleType is a descriptor name?
                var descriptor = 
                    MachineDataService.GetMachineObjectDescription(
                        moduleType);
                // The text is tried first as a description name, and only if no description exists
                // is it used as a capability name.
                var reference = 
                    descriptor != null ? descriptor.GetReference() : 
                        MachineObjectReference.FromCapability(moduleType);

                return _moduleManager.QueryModulesInternal(
                    reference, 
                    prefetchParameters, 
                    ModuleFilter.None, 
                    recursive);
            }
            catch (PalException pe)
            {
                throw RaiseDriverException(pe);
            }
            catch (CommunicationException e)
            {
                throw RaiseDriverCommunicationError(e);
            }
            catch (TimeoutException e)
            {
                throw RaiseDriverCommunicationError(e);
            }
        }

        /// <summary>
        /// Gets modules for the PalModuleTypes of the given ParameterDefinition.
        /// Values of the parameterDefinition that not are of the type PalModuleType are ignored.
        /// </summary>
        /// <param name="parameterDefinition">the parameterDefinition holding the PalModuleTypes</param>
        public IEnumerable<IModule> QueryModules(IParameterDefinition parameterDefinition)
        {
            // Collects modules for each option of a module-valued parameter definition.
            // Definitions of any other value type give an empty array; options with a null value
            // are skipped.
            if (parameterDefinition == null) throw new ArgumentNullException("parameterDefinition");
            CheckConnected();

            if (parameterDefinition.ValueType != typeof(IModule))
                return new Module[] { };
            try
            {
                var modules = new List<IModule>();

                foreach (var option in parameterDefinition.ParameterOptions)
                {
                    if (option.Value != null)
                    {
                        // Each option value must be a Uri; a malformed address raising
                        // FormatException is reported as an internal driver error.
                        var optionReference = MachineObjectReference.FromAddress((Uri)option.Value);
                        modules.AddRange(_moduleManager.QueryModulesInternal(optionReference, PrefetchParametersDefault, ModuleFilter.None));
                    }
                }

                // Distinct removes modules that several options resolved to.
                return modules.Distinct();
            }
            catch (FormatException fe)
            {
                throw RaiseInternalDriverError(fe);
            }
            catch (PalException pe)
            {
                throw RaiseDriverException(pe);
            }
            catch (CommunicationException e)
            {
                throw RaiseDriverCommunicationError(e);
            }
            catch (TimeoutException e)
            {
                throw RaiseDriverCommunicationError(e);
            }
        }

        /// <summary>
        /// Filters by the module interface type with the default prefetch value.
        /// </summary>
        public IEnumerable<T> QueryModules<T>()
            where T : IModule
        {
            CheckConnected();
            try
            {
                return _moduleManager.QueryModulesInternal<T>(PrefetchParametersDefault, ModuleFilter.None);
            }
            catch (FormatException fe)
            {
                throw RaiseInternalDriverError(fe);
            }
            catch (PalException pe)
            {
                throw RaiseDriverException(pe);
            }
            catch (CommunicationException e)
            {
                throw RaiseDriverCommunicationError(e);
            }
            catch (TimeoutException e)
            {
                throw RaiseDriverCommunicationError(e);
            }
        }

        /// <summary>
        /// Same filter with an explicit prefetch choice.
        /// </summary>
        public IEnumerable<T> QueryModules<T>(bool prefetchParameters)
            where T : IModule
        {
            CheckConnected();
            try
            {
                return _moduleManager.QueryModulesInternal<T>(prefetchParameters, ModuleFilter.None);
            }
            catch (FormatException fe)
            {
                throw RaiseInternalDriverError(fe);
            }
            catch (PalException pe)
            {
                throw RaiseDriverException(pe);
            }
            catch (CommunicationException e)
            {
                throw RaiseDriverCommunicationError(e);
            }
            catch (TimeoutException e)
            {
                throw RaiseDriverCommunicationError(e);
            }
        }

        /// <summary>
        /// Answered by the module manager with no connection check.
        /// </summary>
        public bool IsReferenceOfType<T>(IModuleReference reference)
            where T : IModule
        {
            return _moduleManager.IsReferenceOfType<T>(reference);
        }

        /// <summary>
        /// Turns the URI into a module reference and uses the reference overload; the connection is
        /// checked in both.
        /// </summary>
        public IModule GetModule(Uri uri)
        {
            CheckConnected();
            return GetModule(ModuleReference.FromAddress(uri));
        }

        /// <summary>
        /// An iterator, so the connection check runs when enumeration starts rather than when the
        /// method is called.
        /// </summary>
        public IEnumerable<IParameterDefinitionContainer> GetModuleDefinitions()
        {
            CheckConnected();
            foreach (var moduleDefinition in DefinitionsManager.Modules.ClientDefinitions)
            {
                yield return moduleDefinition;
            }
        }

        /// <summary>
        /// Returns the manager's client definition for the given description type.
        /// </summary>
        public IParameterDefinitionContainer GetModuleDefinition(string moduleDescriptionType)
        {
            CheckConnected();
            return this.DefinitionsManager.Modules.GetClientDefinition(moduleDescriptionType);
        }

        /// <summary>
        /// An iterator like GetModuleDefinitions; the connection is checked on first enumeration.
        /// </summary>
        public IEnumerable<IDriverCapabilityDefinition> GetCapabilityDefinitions()
        {
            CheckConnected();
            foreach (var capabilityDefinition in DefinitionsManager.Capabilities.Definitions)
            {
                yield return capabilityDefinition;
            }
        }

        public IDriverCapabilityDefinition GetCapabilityDefinition(string capabilityDescriptionType)
        {
            CheckConnected();
            return this.DefinitionsManager.Capabilities.GetDefinition(capabilityDescriptionType);
        }

        /// <summary>
        /// A reference that already is a Module is returned as is without a lookup; any other
        /// reference is resolved by the manager with the default prefetch value.
        /// </summary>
        public IModule GetModule(IModuleReference moduleReference)
        {
            CheckConnected();
            try
            {
                if (moduleReference is Module)
                    return (IModule)moduleReference;

                return _moduleManager.GetModule(moduleReference, PrefetchParametersDefault);
            }
            catch (FormatException fe)
            {
                throw RaiseInternalDriverError(fe);
            }
            catch (PalException pe)
            {
                throw RaiseDriverException(pe);
            }
            catch (CommunicationException e)
            {
                throw RaiseDriverCommunicationError(e);
            }
            catch (TimeoutException e)
            {
                throw RaiseDriverCommunicationError(e);
            }
        }

        /// <summary>
        /// An empty name is rejected before the connection check; the name or path is resolved by
        /// the manager with the default prefetch value.
        /// </summary>
        public IModule GetModuleByName(string nameOrPathName)
        {
            if (string.IsNullOrEmpty(nameOrPathName))
                throw new ArgumentNullException("nameOrPathName");

            CheckConnected();
            try
            {
                return _moduleManager.GetModuleByName(
                    nameOrPathName, PrefetchParametersDefault, ModuleFilter.None);
            }
            catch (FormatException fe)
            {
                throw RaiseInternalDriverError(fe);
            }
            catch (PalException pe)
            {
                throw RaiseDriverException(pe);
            }
            catch (CommunicationException e)
            {
                throw RaiseDriverCommunicationError(e);
            }
            catch (TimeoutException e)
            {
                throw RaiseDriverCommunicationError(e);
            }
        }

        /// <summary>
        /// The manager re-reads the module; errors are translated as in the other module calls.
        /// </summary>
        public IModule RefreshModule(IModule module)
        {
            CheckConnected();
            try
            {
                return _moduleManager.RefreshModule(module);
            }
            catch (FormatException fe)
            {
                throw RaiseInternalDriverError(fe);
            }
            catch (PalException pe)
            {
                throw RaiseDriverException(pe);
            }
            catch (CommunicationException e)
            {
                throw RaiseDriverCommunicationError(e);
            }
            catch (TimeoutException e)
            {
                throw RaiseDriverCommunicationError(e);
            }
        }

        /// <summary>
        /// Uses the default prefetch value for the children.
        /// </summary>
        public IEnumerable<IModule> GetChildModules(IModule module)
        {
            CheckConnected();
            try
            {
                return _moduleManager.GetChildModulesInternal
                    (module, PrefetchParametersDefault, ModuleFilter.None, null);
            }
            catch (FormatException fe)
            {
                throw RaiseInternalDriverError(fe);
            }
            catch (PalException pe)
            {
                throw RaiseDriverException(pe);
            }
            catch (CommunicationException e)
            {
                throw RaiseDriverCommunicationError(e);
            }
            catch (TimeoutException e)
            {
                throw RaiseDriverCommunicationError(e);
            }
        }

        /// <summary>
        /// Same as the overload above with an explicit prefetch choice for the children.
        /// </summary>
        public IEnumerable<IModule> GetChildModules(IModule module, bool prefetchChildernParameter)
        {
            CheckConnected();
            try
            {
                return _moduleManager.GetChildModulesInternal
                    (module, prefetchChildernParameter, ModuleFilter.None, null);
            }
            catch (FormatException fe)
            {
                throw RaiseInternalDriverError(fe);
            }
            catch (PalException pe)
            {
                throw RaiseDriverException((string)null, pe);
            }
            catch (CommunicationException e)
            {
                throw RaiseDriverCommunicationError(e);
            }
            catch (TimeoutException e)
            {
                throw RaiseDriverCommunicationError(e);
            }
        }

        /// <summary>
        /// Every read checks the connection and asks the module manager.
        /// </summary>
        public bool UseSharedSpace
        {
            get
            {
                CheckConnected();
                return _moduleManager.UseSharedSpace;
            }
        }

        /// <summary>
        /// Throws when shared space is not in use; the module must be a Module instance for the
        /// cast.
        /// </summary>
        public bool IsModuleInsideSharedSpace(IModule module)
        {
            CheckConnected();
            if (!UseSharedSpace)
                throw new DriverException("The CollisionAvoidanceSystem's SharedSpace functions is not enabled!");
            return _moduleManager.IsModuleInsideSharedSpace((Module)module);
        }

        /// <summary>
        /// A module that is not a Module instance is rejected like a null one, and renaming to the
        /// current name returns true without contacting the machine. Otherwise the machine renames
        /// the object, the module is refreshed, and the result is whether the refreshed name equals
        /// the new name.
        /// </summary>
        public bool RenameModule(IModule module, string newName)
        {
            CheckConnected();
            var _m = module as Module;
            if (_m == null)
                throw new ArgumentNullException("module");
            if (string.IsNullOrEmpty(newName))
                throw new ArgumentNullException("newName");
            if(Equals(module.Name, newName)) 
                return true;

            try
            {
                // A false answer from the machine is returned as is, without refreshing the
                // module.
                if (!MachineMaintenanceService.RenameMachineObject(
                            _m.DataObject.GetReference(), newName))
                    return false;

                _moduleManager.RefreshModule(module);
                return Equals(module.Name, newName);
            }
            catch (FormatException fe)
            {
                throw RaiseInternalDriverError(fe);
            }
            catch (PalException pe)
            {
                throw RaiseDriverException(pe);
            }
            catch (CommunicationException e)
            {
                throw RaiseDriverCommunicationError(e);
            }
            catch (TimeoutException e)
            {
                throw RaiseDriverCommunicationError(e);
            }
        }

        /// <summary>
        /// An iterator that yields nothing without a module manager; the module and arm checks, and
        /// the ArgumentException for any resource other than a head, happen only once enumeration
        /// starts.
        /// </summary>
        public IEnumerable<EuclideanVector> GetTeachPoints(IModule module,
            PalPlusResourceType arm)
        {
            // if there is no module mgr there is nothing to do...
            if (_moduleManager == null)
                yield break;

            var m = module as Module;
            if (m == null)
                throw new ArgumentNullException("module");

            // The initial value is replaced in every case that does not throw.
            RobotResources ra = RobotResources.LeftHead;
            switch (arm)
            {
                case PalPlusResourceType.LeftHead:
                    ra = RobotResources.LeftHead;
                    break;
                case PalPlusResourceType.RightHead:
                    ra = RobotResources.RightHead;
                    break;
                default:
                    throw new ArgumentException("Invalid Robot Arm!", "arm");
            }
            foreach (var teachPoint in _moduleManager.GetTeachPoints(m, ra))
            {
                yield return teachPoint;
            }
        }

        /// <summary>
        /// Copies the whole configuration with all fragments into a simulated remote offline
        /// service and writes it through a GZip provider into the caller's stream.
        /// </summary>
        public void WriteConfiguration(Stream stream)
        {
            CheckConnected();
            var serviceFactory =
                PalPlusMachineServiceFactory.CreateSimulatedRemoteOffline(null);
            var machineDataService = serviceFactory.GetService<IMachineOfflineService>();
            machineDataService.SynchronizedParameterFragment = ParameterFragment.All;
            machineDataService.ReadConfiguration(MachineDataService, MachineMaintenanceService);
            using(var provider = new GZipOfflineDataProvider(stream))
                machineDataService.WriteConfiguration(provider);
        }

        /// <summary>
        /// File.Create creates the file or overwrites an existing one; the stream is closed after
        /// writing.
        /// </summary>
        public void WriteConfiguration(string configFileName)
        {
            CheckConnected();
            using (Stream configStream = File.Create(configFileName))
            {
                WriteConfiguration(configStream);
            }
        }

        /// <summary>
        /// The base implementation returns null; derived services can override it.
        /// </summary>
        public virtual byte[] CreateBackup(string comments)
        {
            return null;
        }

        /// <summary>
        /// Loads the module configuration embedded as a resource in the driver assembly and removes
        /// its machine objects, keeping the rest of the document as the default data provider.
        /// </summary>
        internal static IPalPlusDataProvider GetDefaultConfigurationDataProvider()
        {
            // Load default configuration
            using (var moduleConfigStream =
               typeof(PalPlusDriver).Assembly.GetManifestResourceStream(
                    "Telbezo.Palplus.Integration.Driver.Resources.moduleConfig.xml"))
            {
                var moduleConfigDoc = new XmlDocument();
                moduleConfigDoc.Load(moduleConfigStream);

                // Remove configuration parameters from the document
                foreach (XmlElement moduleConfigRootElmt in moduleConfigDoc.DocumentElement.ChildNodes)
                {
                    if (moduleConfigRootElmt.Name == "MachineObjects")
                    {
                        // XmlElement.RemoveAll clears both the child nodes and the attributes of
                        // the first MachineObjects element found, leaving it empty; the break
                        // stops the loop after that element.
                        moduleConfigRootElmt.RemoveAll();
                        break;
                    }
                }
                // The document is fully loaded before the resource stream is disposed, so the
                // provider does not depend on the stream.
                return new XmlDocumentPalPlusDataProvider(moduleConfigDoc);
            }
        }
        /// <summary>
        /// Static and compiled once for all instances; it captures the first run of digits in a
        /// slot name.
        /// </summary>
        private static readonly Regex slotRegex = new Regex(@"(?<slot>\d+)", RegexOptions.Compiled);
    }
}
