/*
 * Builds driver Module objects from the machine objects that IMachineDataService returns, keeps
 * them in a cache keyed by ObjectId, and fills their parameters from the machine data. The query,
 * child, parent, name and reload methods fetch IMachineObjectData from the service and pass it to
 * UpdateModule or ToModule. UpdateModule first updates the robot's tool data and clears cached
 * park slot and rack parameters. ToModule filters out private or unofficial objects, looks up or
 * creates and caches the module, and calls ApplyMachineDataToModule, which copies identity fields
 * and sets type-specific parameters before the definition-driven ones. Robot, the tray system
 * configuration, the park station map and the collision avoidance data are shared state;
 * LoadRobotArmsAndControllers calls InitDualHead on a dual-head robot, and the shared-space checks
 * depend on it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Mathematics;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.Integration.Driver.Entities;
using Telbezo.Palplus.Integration.Driver.Exceptions;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules;
using Telbezo.Palplus.Integration.Driver.Modules;
using Telbezo.Palplus.Integration.Driver.Modules.Updateable;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusApi.Serialization;
using Telbezo.Palplus.PalPlusObjects;
using Telbezo.Palplus.PalPlusObjects.MachineObjects;
using Telbezo.Palplus.PalPlusObjects.Spezialized;
using Telbezo.Palplus.PalPlusObjects.Specialized.PalSystem;
using NLog;
using ITool = Telbezo.Palplus.Integration.Driver.Modules.ITool;
using IParkSlot = Telbezo.Palplus.Integration.Driver.Modules.IParkSlot;
using RobotArm = Telbezo.Palplus.PalPlusObjects.Specialized.PalSystem.RobotArm;
using SyringeHeater = Telbezo.Palplus.Integration.Driver.Modules.SyringeHeater;
using OcInjector = Telbezo.Palplus.Integration.Driver.Modules.OcInjector;
using LcInjector = Telbezo.Palplus.Integration.Driver.Modules.LcInjector;
using ArrowInjector = Telbezo.Palplus.Integration.Driver.Modules.ArrowInjector;
using LargeVolumeWashStation = Telbezo.Palplus.Integration.Driver.Modules.LargeVolumeWashStation;
using TraySlotCustom = Telbezo.Palplus.Integration.Driver.Modules.TraySlotCustom;
using ToolControl = Telbezo.Palplus.Integration.Driver.Modules.ToolControl;
using ParkSlot = Telbezo.Palplus.Integration.Driver.Modules.ParkSlot;
using Rack = Telbezo.Palplus.Integration.Driver.Modules.Rack;

namespace Telbezo.Palplus.Integration.Driver.Implementation.Configuration
{
    /// <summary>
    /// Manages the Modules and the Modules Cache.
    /// </summary>
    internal class ModuleDataManager : ServiceBase, IDisposable, IModuleDataManager
    {
        /// <summary>
        /// logger 
        /// </summary>
        private static readonly NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Source of every machine object, description, parent and by-name lookup used here; the
        /// same instance is handed to TraySystemConfiguration and Robot in the constructor.
        /// </summary>
        private readonly IMachineDataService machineDataService;

        /// <summary>
        /// Contains all loaded Modules
        /// </summary>
        private readonly Dictionary<Guid, Module> moduleCache = new Dictionary<Guid, Module>();
        /// <summary>
        /// Created in the constructor and set to null by Dispose. It doubles as the lock object
        /// that LoadTraySystem and both parameter-building methods use around reads of its
        /// TraySystem.
        /// </summary>
        private TraySystemConfiguration traySystemConfiguration;

        /// <summary>
        /// Hands out the same instance the manager locks on, so callers that read TraySystem should
        /// lock it as well to stay ordered with LoadTraySystem; returns null after Dispose.
        /// </summary>
        internal TraySystemConfiguration TrayConfiguration
        {
            get { return this.traySystemConfiguration; }
        }

        /// <summary>
        /// Stays null until InitDualHead runs on a dual-head robot. UseSharedSpace reports false
        /// while it is null, and IsModuleInsideSharedSpace then returns before touching the
        /// boundaries.
        /// </summary>
        private PalPlusObjects.MachineObjects.CollisionAvoidanceSystem _collisionAvoidanceSystem = null;

        /// <summary>
        /// Initializes a new instance of the <see cref="ModuleDataManager"/> class.
        /// </summary>
        internal ModuleDataManager(IPalPlusDriverInternal driver,DefinitionsManager definitionsManager, IMachineDataService machineDataService)
            : base(driver)
        {
            // The arguments are checked before any field is assigned, so a failing construction
            // leaves no partly wired tray configuration behind.
            if (definitionsManager == null)
            {
                throw new ArgumentNullException("definitionsManager");
            }

            if (machineDataService == null)
            {
                throw new ArgumentNullException("machineDataService");
            }

            if (definitionsManager == null)
            {
                throw new ArgumentNullException("definitionsManager");
            }

            this.machineDataService = machineDataService;
            // The tray configuration gets a back-reference to this manager through ModuleManager,
            // so this object and the configuration refer to each other from here on.
            this.traySystemConfiguration = new TraySystemConfiguration(machineDataService)
                                               {
                                                   ModuleManager = this
                                               };

            // Automatic update mode is set only when the driver reports the TraySystemCapabilities
            // protocol feature; otherwise the configuration keeps whatever mode it starts with.
            if (driver.Features.IsActive(ProtocolFeatures.TraySystemCapabilities))
            {
                this.traySystemConfiguration.UpdateMode = TraySystemUpdateMode.Automatic;
            }

            this.DefinitionsManager = definitionsManager;
            
            // Only the Robot object is created here; its arms are read later, when
            // LoadRobotArmsAndControllers calls LoadRobotArms.
            Robot = new Robot(machineDataService);
        }
        /// <summary>
        /// Gets or sets the definitions manager.
        /// </summary>
        /// <value>The definitions manager.</value>
        internal DefinitionsManager DefinitionsManager { get; set; }
        #region IDisposable Members

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources
        /// </summary>
        public void Dispose()
        {
            // Cached modules and park stations are dropped, but Robot and the collision avoidance
            // data are kept. With traySystemConfiguration set to null, the ITray branches are
            // skipped, and LoadTraySystem would be locking on null, which throws
            // ArgumentNullException.
            this.moduleCache.Clear();
            this.traySystemConfiguration = null;
            this.ParkStations.Clear();
        }

        #endregion
        /// <summary>
        /// Gets the tool handling left.
        /// </summary>
        /// <value>The tool handling left.</value>
        internal ToolHandlingBehavior ToolHandlingLeft
        {
            get
            {
                // Without a Robot the head reports CheckTool, which LoadParkStations treats as not
                // automatic.
                if (Robot != null)
                    return Robot.ToolHandlingLeft;
                return ToolHandlingBehavior.CheckTool;
            }
        }

        internal HeadSpecialFetures HeadLeftFeatures
        {
            get {
                // Both the robot and its left arm must exist; before the arms are loaded, or on a
                // robot without that arm, the head reports HeadSpecialFetures.None.
                if(Robot!= null &&  Robot.LeftArm!=null)
                    return Robot.LeftArm.HeadFeatures;
                return HeadSpecialFetures.None;
            }
        }
        internal HeadSpecialFetures HeadRightFeatures
        {
            get {
                    // Same fallback as the left head: a missing robot or right arm gives
                    // HeadSpecialFetures.None.
                    if(Robot != null &&  Robot.RightArm!=null)
                        return Robot.RightArm.HeadFeatures;
                return HeadSpecialFetures.None;
            }
        }
        /// <summary>
        /// Gets the tool handling right.
        /// </summary>
        /// <value>The tool handling right.</value>
        internal ToolHandlingBehavior ToolHandlingRight
        {
            get
            {
                // Falls back to CheckTool like the left head, so a missing robot never makes
                // LoadParkStations run.
                if (Robot != null)
                    return Robot.ToolHandlingRight;
                return ToolHandlingBehavior.CheckTool;
            }
        }

        /// <summary>
        /// A lazy iterator that runs only as it is enumerated. For each valid arm it yields the arm
        /// data, the controller data and the mounted tool, recording each mounted tool's ObjectId.
        /// The second loop then yields every cached ITool module that is not mounted, so no tool
        /// appears twice. Example: tools A and B are cached and A is on the left arm; the sequence
        /// is left arm, left controller, A, right arm, right controller, B.
        /// </summary>
        internal IEnumerable<IMachineObjectData> GetActiveMachineDataObjects()
        {
            var mountedToolIds = new List<Guid>(2);
            foreach (var robotArm in this.Robot.GetValidArms())
            {
                // An arm with no known tool gets its controller data refreshed to try to resolve
                // one. Unlike UpdateArm, this does not change DriverToolModule.
                if (robotArm.ToolData == null)
                    robotArm.UpdateControllerDataAndSetToolReference();
                yield return robotArm.Arm;
                yield return robotArm.ControllerData;
                if (robotArm.ToolData != null)
                {
                    mountedToolIds.Add(robotArm.ToolData.ObjectId);
                    yield return robotArm.ToolData;
                }
            }

            // Runs only after the arm loop has finished, so mountedToolIds already holds every
            // mounted tool when the cache is scanned.
            foreach (var toolIndexedByMounter in moduleCache.Values)
            {
                // Cached modules are picked by the ITool capability on their machine object
                // description, not by module class.
                if (toolIndexedByMounter.DataObject.MachineObjectDescription.HasCapability("ITool"))
                {
                    if (mountedToolIds.Contains(toolIndexedByMounter.DataObject.ObjectId))
                        continue;
                    yield return toolIndexedByMounter.DataObject;
                }
            }
        }

        /// <summary>
        /// Gets the tool left.
        /// </summary>
        /// <value>The tool left.</value>
        internal ITool LeftHeadTool
        {
            // Returns null when either the robot or its left arm is missing. Otherwise it casts
            // the arm's DriverToolModule, which UpdateArm sets to the tool's module or to null
            // when no tool is mounted.
            get {
                if (this.Robot == null)
                    return null;
                if (this.Robot.LeftArm == null)
                    return null;
                return (ITool) this.Robot.LeftArm.DriverToolModule;
            }
        }

        internal ITool RightHeadTool
        {
            get
            {
                // Mirrors LeftHeadTool for the right arm, with the same null results.
                if (this.Robot == null)
                    return null;
                if (this.Robot.RightArm == null)
                    return null;
                return (ITool)this.Robot.RightArm.DriverToolModule;
            }
        }

        /// <summary>
        /// Assigned only in the constructor; the private setter keeps callers from swapping it.
        /// </summary>
        internal Robot Robot { get; private set; }

        /// <summary>
        /// Re-reads each valid arm's controller and tool, bypassing the data service cache
        /// (avoidCache true), and rebuilds the tool module. It then runs the controller data
        /// through UpdateModule, which re-applies its parameters. ToModule has already cached that
        /// module under the controller's ObjectId, and the assignment writes the returned module to
        /// the same key again.
        /// </summary>
        internal void RefreshAndUpdateControllersToolReferences()
        {
            foreach (RobotArm robotArm in this.Robot.GetValidArms())
            {
                UpdateArm(robotArm, true);
                var controllerData = robotArm.ControllerData;

                moduleCache[controllerData.ObjectId] = this.UpdateModule(controllerData);
            }
        }

        /// <summary>
        /// Arms must be loaded first, because GetValidArms walks the arms that LoadRobotArms has
        /// just read. Arms that already know their tool are not refreshed here, and each controller
        /// is converted and cached. A dual-head robot then loads its collision avoidance data.
        /// </summary>
        internal void LoadRobotArmsAndControllers()
        {
            this.Robot.LoadRobotArms();
            foreach (RobotArm robotArm in this.Robot.GetValidArms())
            {
                if (robotArm.ToolData == null)
                    UpdateArm(robotArm, false);
                var controllerData = robotArm.ControllerData;
                moduleCache[controllerData.ObjectId] = this.UpdateModule(controllerData);
            }

            if (this.Robot.IsDualHead)
            {
                // Called only inside the IsDualHead check, because InitDualHead throws
                // DriverException on a single-head robot.
                InitDualHead();
            }
        }

        /// <summary>
        /// Refreshes controller data and the tool reference (avoidCache decides whether the data
        /// service cache may be used). DriverToolModule then becomes the tool's module through
        /// UpdateModule, which also pushes the tool data into Robot, or null when no tool is
        /// mounted.
        /// </summary>
        private void UpdateArm(RobotArm robotArm, bool avoidCache)
        {
            robotArm.UpdateControllerDataAndSetToolReference(avoidCache);
            robotArm.DriverToolModule = robotArm.ToolData != null ? this.UpdateModule(robotArm.ToolData) : null;
        }

        internal void UpdateToolOrController(IModule toolOrController)
        {
            // The arm is found by matching the module's ObjectId against each arm's controller and
            // mounted tool. A parked tool that no arm holds matches neither, so nothing is
            // updated.
            RobotArm arm = GetArmFromControllerOrMountedTool(toolOrController);
            if (arm == null)
            {
                //tool has no controller
                return;
            }
            // Cached data is allowed here, unlike RefreshAndUpdateControllersToolReferences.
            this.UpdateArm(arm, false);
            logger.Trace("UpdateToolOrController : New Tool {0}", arm.DriverToolModule);
        }

        /// <summary>
        /// Only the ObjectId is used, so the argument must not be null.
        /// </summary>
        internal RobotArm GetArmFromControllerOrMountedTool(IModule controller)
        {
            return this.Robot.GetArmFromControllerOrMountedTool(controller.ObjectId);
        }

        /// <summary>
        /// The lock is the same one the parameter methods hold while reading TraySystem, so a
        /// reload never runs in the middle of building a tray description or tray parameters.
        /// </summary>
        internal void LoadTraySystem()
        {
            lock (this.traySystemConfiguration)
            {
                this.traySystemConfiguration.ReloadTraySystem();
            }
        }

        /// <summary>
        /// Keyed by park station name, with each list holding the park slot modules that are
        /// children of that station. Two stations with the same name leave only the last one
        /// loaded, because the indexer overwrites.
        /// </summary>
        internal readonly Dictionary<string, List<IParkSlot>> ParkStations = new Dictionary<string, List<IParkSlot>>();

        internal void LoadParkStations()
        {
            // Park stations are loaded only when at least one head keeps its tool in a park
            // station (automatic tool change). Otherwise the existing dictionary is left as it is.
            if (ToolHandlingLeft != ToolHandlingBehavior.Automatic && ToolHandlingRight!=ToolHandlingBehavior.Automatic)
                return;
            // Cleared before reloading, so stations that no longer exist on the machine disappear.
            this.ParkStations.Clear();
            Stopwatch sw = new Stopwatch();
            sw.Start();
            // Every slot on the machine is queried again for each station, and a slot is kept only
            // when its ObjectId appears among that station's Children. Example: 2 stations and 6
            // slots give 2 slot queries and 12 membership checks, with each slot landing under the
            // station that lists it.
            foreach (IMachineObjectData parkStation in this.machineDataService.GetMachineObjects(
                MachineObjectReference.FromCapability("IParkStation"),
                ParameterFragment.All | ParameterFragment.All, true))
            {
                var parkSlotsInStation=new List<IParkSlot>();
                ParkStations[parkStation.Name] = parkSlotsInStation;
                // The result is not kept; the call converts and caches the station module, as
                // UpdateModule does.
                UpdateModule(parkStation);
                foreach (IMachineObjectData parkSlot in this.machineDataService.GetMachineObjects(MachineObjectReference.FromCapability("IParkSlot"),
                ParameterFragment.All | ParameterFragment.All, true))
                {
                    MachineObjectReference childRef = parkStation.Children.FirstOrDefault((f) => { return f.ObjectId == parkSlot.ObjectId; });
                    if (childRef != null)
                    {
                        // A slot goes through UpdateModule, so a cached ParkSlot module has its
                        // parameters cleared and rebuilt from this machine data.
                        var parkSlotModule = UpdateModule(parkSlot);
                        // The cast throws InvalidCastException if the module built for the slot
                        // does not implement IParkSlot.
                        parkSlotsInStation.Add((IParkSlot)parkSlotModule);
                        // Written after UpdateModule has applied the slot's machine parameters, as
                        // an extra value naming the owning station.
                        parkSlotModule["ParkStationName"] = parkStation.Name;
                    }
                }
            }
            // Milliseconds divided by 1000.0 gives fractional seconds, for example 1530 ms is
            // logged as 1.53.
            logger.Debug("Loaded ParkStations in {0} s", sw.ElapsedMilliseconds/1000.0);
            
        }

        /// <summary>
        /// Collision avoidance data is read only on the first call. Later calls keep the instance
        /// already loaded, even if the machine data has changed since.
        /// </summary>
        internal void InitDualHead()
        {
            if (!this.Robot.IsDualHead)
                throw new DriverException("This is not a DualHead Robot!");
            if (_collisionAvoidanceSystem == null)
            {
                // The first machine object with the CollisionAvoidanceSystem description is
                // converted to its model object.
                _collisionAvoidanceSystem = this.machineDataService
                    .GetMachineObjects(MachineObjectReference.FromDescription(Modules.CollisionAvoidanceSystem.TypeName), ParameterFragment.All)
                    .FirstOrDefault()
                    .ToModelObject<PalPlusObjects.MachineObjects.CollisionAvoidanceSystem>();
            }
        }

        /// <summary>
        /// Reports false until InitDualHead has loaded the collision avoidance data; after that the
        /// model's UseSharedSpace value decides.
        /// </summary>
        internal bool UseSharedSpace { 
            get {
                if (_collisionAvoidanceSystem == null)
                    return false;
                return _collisionAvoidanceSystem.UseSharedSpace.Value;
            } 
        }

        /// <summary>
        /// A module counts as inside the shared space when the X of its first left-head teach point
        /// lies strictly between the two boundaries. Example: boundaries 100 and 300 give true for
        /// X = 150, but false for X = 100 or X = 300.
        /// </summary>
        internal bool IsModuleInsideSharedSpace(Module module)
        {
            if (!this.UseSharedSpace)
                return false;
            var location = module.DataObject.GetTeachPoints(RobotResources.LeftHead).FirstOrDefault();
            double leftBoundary = _collisionAvoidanceSystem.LeftBoundary.Value;
            double rightBoundary = _collisionAvoidanceSystem.RightBoundary.Value;
            return location.X > leftBoundary && location.X < rightBoundary;
        }
        #region Module cache and mapping

        /// <summary>
        /// Gets the cached module.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns></returns>
        internal Module GetCachedModule(Guid key)
        {
            // A key that is not in the cache returns null.
            Module module = null;
            this.moduleCache.TryGetValue(key, out module);
            return module;
        }

        /// <summary>
        /// Converts MachineObject/IMachineObjectData to Driver Module.
        /// </summary>
        /// <param name="machineObject">The machine object.</param>
        /// <param name="machineObjectHasParameterLoaded">if set to <c>true</c> [machine object has parameter loaded].</param>
        /// <param name="applyClientFilter">The client filter.</param>
        /// <returns>Module module.</returns>
        internal Module ToModule(IMachineObjectData machineObject, bool machineObjectHasParameterLoaded = false, ModuleFilter applyClientFilter = ModuleFilter.Client)
        {
            // alwaysApplyParameters is false here, so an already cached module has its parameters
            // re-applied only when it is not a DynamicModule or has not loaded them yet.
            return this.ToModule(machineObject, machineObjectHasParameterLoaded, applyClientFilter, false);
        }

        /// <summary>
        /// Removes the module from cache.
        /// </summary>
        /// <param name="objectId">The object id.</param>
        /// <param name="theRemovedModule">The removed module.</param>
        /// <returns></returns>
        internal bool RemoveModuleFromCache(Guid objectId,out Module theRemovedModule)
        {
            // The removed instance is handed back through the out parameter with its parameters
            // already cleared; on a miss the out value is null and false is returned.
            if (this.moduleCache.TryGetValue(objectId, out theRemovedModule))
            {
                theRemovedModule.ClearParameters();
                this.moduleCache.Remove(objectId);
                return true;
            }
            return false;
        }

    

        /// <summary>
        /// Central conversion: filters, returns the cached module for the ObjectId or creates,
        /// caches and fills a new one. alwaysApplyParameters forces loaded parameters onto a cached
        /// module even when it already has some.
        /// </summary>
        internal Module ToModule(IMachineObjectData machineObject, bool machineObjectHasParameterLoaded, ModuleFilter applyClientFilter,bool alwaysApplyParameters)
        {
            // Null input gives null output, which lets callers pass the result of a failed lookup
            // straight through.
            if (machineObject == null)
                return null;
            // Private objects never become modules; each attempt is logged at error level and null
            // is returned.
            if (machineObject.MachineObjectDescription.Visibility == VisibilityLevels.Private)
            {
                logger.Error("Filtered out Private Machine Object {0} [{1}] obj={2}", machineObject.Name, machineObject.MachineObjectDescription.Visibility, machineObject);
                return null;
            }

            // Only the Officially filter consults the client definitions; objects whose
            // description has none are skipped. Client and None pass this check unchanged.
            if (applyClientFilter == ModuleFilter.Officially &&
                this.DefinitionsManager.Modules.GetClientDefinition(machineObject.DescriptionName) == null)
            {
                return null;
            }

            Module module = null;
            // The lock is per machine object instance. Each access to moduleCache takes a short
            // lock of its own that encloses no other lock, so instances with the same ObjectId
            // never change it at the same time.
            lock (machineObject)
            {
                // The cache is read under its own short lock; the module is built outside that
                // lock but inside the machine object lock.
                bool isCached;
                lock (this.moduleCache)
                {
                    isCached = this.moduleCache.TryGetValue(machineObject.ObjectId, out module);
                }
                if (!isCached)
                {
                    // The class name comes from the definitions manager. For TraySlotCustom it is
                    // only used in the log message.
                    var moduleClassName = DefinitionsManager.ToModuleClassName(machineObject, true);
                    if (machineObject.DescriptionName == TraySlotCustom.TypeName)
                    {
                        // TraySlotCustom must behave like an ITray
                        logger.Debug("Using MasterCapabilityModule for [{0}] to make it ITray compatible.", moduleClassName);
                        module = ObjectActivator.NewMasterCapabilityModule();    
                    }
                
                    else
                    {
                        // The name is resolved to a type at run time. A type that cannot be found,
                        // or a constructor that throws (logged at error level), falls through to
                        // the MasterCapabilityModule fallback below.
                        Type moduleType = TypeHelper.GetType(moduleClassName);
                        if (moduleType != null)
                        {
                            try
                            {
                                module = (Module)ObjectActivator.NewObject(moduleType);
                            }
                            catch (Exception exc)
                            {
                                logger.Error("ToModule: " + exc.Message);
                            }
                        }
                        if (module == null)
                        {
                            logger.Warn("Cannot find implementation of Module [{0}]. Using MasterCapabilityModule for backwards compability.", moduleClassName);
                            module = ObjectActivator.NewMasterCapabilityModule();    
                        }
                    }
                    // Driver, definitions, manager and data object are set before the module is
                    // cached, so a re-entrant lookup never sees an unwired module.
                    module.Driver = Driver;
                    module.DefinitionsManager = this.DefinitionsManager;
                    module.ModuleManager = this;
                    module.DataObject = machineObject;
                    // The module is cached before the machine data is applied. A re-entrant lookup
                    // during ApplyMachineDataToModule (for example a park slot resolving its tool)
                    // then finds this module and does not build a second one. A reader on another
                    // thread waits on the module until its data is applied: reloading it, the
                    // reader would wait for the machine object locked here while holding the module.
                    lock (module)
                    {
                        lock (this.moduleCache)
                        {
                            moduleCache[machineObject.ObjectId] = module;
                        }

                        ApplyMachineDataToModule(module, machineObject, machineObjectHasParameterLoaded);
                    }
                }
                else
                {
                    // A cached module with no parameters in the incoming object is returned
                    // unchanged, still pointing to its earlier DataObject; the new object is
                    // ignored.
                    if (machineObjectHasParameterLoaded)
                    {
                        // Decision table: a non-dynamic module re-applies; a DynamicModule
                        // re-applies only if its parameters are not yet loaded;
                        // alwaysApplyParameters (true from UpdateModule and
                        // GetChildModulesInternal) re-applies in every case.
                        bool requestParameters = true;
                        var dynModule = module as DynamicModule;
                        if (dynModule != null)
                        {
                            requestParameters &= !dynModule.AreParametersLoaded;
                        }

                        if (requestParameters || alwaysApplyParameters)
                            ApplyMachineDataToModule(module, machineObject, true);
                    }
                }
            }
            return module;
        }

        /// <summary>
        /// Converts MachineObject/IMachineObjectData to Driver Module.
        /// </summary>
        /// <param name="reference">The reference; if null, all machine objects are queried.</param>
        /// <param name="prefetchModuleParameters">if set to <c>true</c> [prefetch module parameters].</param>
        /// <param name="applyClientFilter">The client filter.</param>
        /// <param name="recursive"></param>
        /// <returns></returns>
        internal IEnumerable<IModule> QueryModulesInternal(MachineObjectReference reference,bool prefetchModuleParameters, ModuleFilter applyClientFilter, bool recursive = false)
        {
            // Prefetching asks the service for all parameter fragments, so ToModule can apply
            // parameters without another remote call.
            var fragment = prefetchModuleParameters ? ParameterFragment.All : ParameterFragment.None;
            // A null reference queries all machine objects. The query itself runs only when the
            // returned sequence is enumerated.
            IEnumerable<IMachineObjectData> machineObjects = reference != null
                ? this.machineDataService.GetMachineObjects(reference, fragment, recursive)
                : this.machineDataService.GetMachineObjects(fragment, recursive);
            foreach (IMachineObjectData machineObject in machineObjects)
            {
                if (machineObject == null)
                    continue;
                // Cached modules keep their parameters unless the rules in ToModule call for
                // re-applying; filtered objects come back null and are not yielded.
                Module module = ToModule(machineObject, prefetchModuleParameters, applyClientFilter);
                if (module != null)
                    yield return module;
            }
        }

       
        /// <summary>
        /// Determines whether the specified reference is of module type or capability 
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="reference">The reference.</param>
        /// <returns>
        ///   <c>true</c> if the specified reference is of module type or capability; otherwise, <c>false</c>.
        /// </returns>
        internal bool IsReferenceOfType<T>(IModuleReference reference) where T:IModule
        {
            // A null reference, or a type name without a driver definition, gives false; otherwise
            // the definition decides whether it is T or has T's capability.
            if (reference == null)
                return false;
            var moduleDefinition = this.DefinitionsManager.Modules.GetDefinition(reference.ModuleTypeName);
            if (moduleDefinition == null)
            {
                return false;
            }

            return moduleDefinition.IsType<T>();
        }

        /// <summary>
        /// Queries the modules internal.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="prefetchParameters">if set to <c>true</c> [prefetch parameters].</param>
        /// <param name="applyClientFilter">The client filter.</param>
        /// <param name="recursive">if set to <c>true</c> [recursive].</param>
        /// <returns></returns>
        internal IEnumerable<T> QueryModulesInternal<T>(bool prefetchParameters, ModuleFilter applyClientFilter, bool recursive = false) where T:IModule
        {
            // if the passed type is an exact value of IModule (e.g. when called by QueryModules()), we want to find all modules.
            // else we must filter

            if (this.machineDataService == null)
            {
                throw new ArgumentNullException("machineDataService");
            }
            
            MachineObjectReference reference = null;
            // Types are compared by simple Name only. When T is IModule the reference stays null
            // and every machine object is queried.
            if (typeof(T).Name != typeof(IModule).Name)
            {
                // The driver model attribute is looked up with inheritance, and only the first
                // match is used.
                var customAttributes = typeof(T).GetCustomAttributes(typeof(DriverModelObjectAttribute), true);
                if (customAttributes.Length < 1)
                {
                    DriverException.ThrowArgumentTypeNotModuleNorCapability<T>();
                }

                var driverModelObjectAttribute = customAttributes[0] as DriverModelObjectAttribute;
                if (driverModelObjectAttribute == null)
                {
                    DriverException.ThrowArgumentTypeNotModuleNorCapability<T>();
                }

                // A Module attribute is resolved through the machine object description of that
                // name; a Capability attribute becomes a capability reference. Any other object
                // type is rejected.
                switch (driverModelObjectAttribute.ObjectType)
                {
                    case DriverModelObjectType.Module:
                        var descriptionData = this.machineDataService.GetMachineObjectDescription(driverModelObjectAttribute.Name);
                        if (descriptionData == null)
                        {
                            DriverException.ThrowArgumentTypeNotModuleNorCapability<T>();
                        }
                        reference = descriptionData.GetReference();
                        break;
                    case DriverModelObjectType.Capability:
                        reference = MachineObjectReference.FromCapability(driverModelObjectAttribute.Name);
                        break;
                    default:
                        DriverException.ThrowArgumentTypeNotModuleNorCapability<T>();

                        break;
                }
                
            }

            
            // The service query can return modules that are not T; those are dropped and only
            // logged.
            foreach (var iModule in QueryModulesInternal(reference, prefetchParameters, applyClientFilter, recursive))
            {
                if (iModule is T)
                    yield return (T)iModule;
                else
                {
                    if (logger.IsDebugEnabled)
                        logger.Trace("QueryModulesInternal: The {0} cannot be converted to T[{1}]", iModule.ModuleTypeName, typeof(T).Name);
                }
            }
        }

        /// <summary>
        /// Gets the children modules.
        /// </summary>
        /// <param name="module">The module.</param>
        /// <param name="applyClientFilter">The client filter.</param>
        /// <param name="predicateFilter">The predicate.</param>
        /// <returns></returns>
        public IEnumerable<IModuleReference> GetChildReferencesInternal(IModule module, ModuleFilter applyClientFilter, Predicate<IModuleReference> predicateFilter)
        {
            // The argument must be a Module, otherwise the cast throws InvalidCastException.
            // Children are filtered only from the references already held in DataObject, with no
            // service call.
            var m = (Module)module;
            foreach (MachineObjectReference child in m.DataObject.Children)
            {
                // Same client-definition rule as ToModule, applied to the child's description name
                // before any data is fetched.
                if (applyClientFilter == ModuleFilter.Officially &&
                    this.DefinitionsManager.Modules.GetClientDefinition(child.DescriptionName) == null)
                {
                    continue;
                }

                var reference = new ModuleReference(child);
                // The predicate sees the reference before conversion, so rejected children cost no
                // remote query.
                if (predicateFilter != null && predicateFilter(reference) == false)
                {
                    continue;
                }

                yield return reference;
            }
        }

        /// <summary>
        /// This will prefetch all data. So we save one remote query.
        /// </summary>
        /// <param name="childModule">Module</param>
        /// <param name="prefetchChildernParameter">if set to <c>true</c> [prefetch parameter].</param>
        /// <param name="applyClientFilter">The client filter.</param>
        /// <returns>Module</returns>
        public IModule GetParentInternal(IModule childModule, bool prefetchChildernParameter, ModuleFilter applyClientFilter)
        {
            // Like GetChildReferencesInternal, the argument must be a Module.
            var module = (Module)childModule;
            var fragment = prefetchChildernParameter == false ? ParameterFragment.None : ParameterFragment.All;
            // Asks the service for the parent of the child's DataObject, with all parameters or
            // none depending on the prefetch flag. A child without a parent returns null.
            IMachineObjectData machineObjectData = this.machineDataService.GetMachineObjectParent(module.DataObject, fragment);
            if (machineObjectData == null)
            {
                return null;
            }

            return ToModule(machineObjectData, prefetchChildernParameter, applyClientFilter);
        }

        /// <summary>
        /// This will prefetch all data. So we save one remote query.
        /// </summary>
        /// <param name="module">Module</param>
        /// <param name="prefetchChildernParameter">if set to <c>true</c> [prefetch parameter].</param>
        /// <param name="applyClientFilter">The client filter.</param>
        /// <param name="predicateFilter">pre conversion filter</param>
        /// <returns>Module</returns>
        public IEnumerable<IModule> GetChildModulesInternal(IModule module, bool prefetchChildernParameter, ModuleFilter applyClientFilter, Predicate<IModuleReference> predicateFilter)
        {
            // Each remaining child costs one GetMachineObject call.
            foreach (var childReference in GetChildReferencesInternal(module, applyClientFilter, predicateFilter))
            {
                ModuleReference m = (ModuleReference) childReference;
                // Children are fetched with all parameter fragments only when prefetching;
                // otherwise none are requested.
                var moduleData = this.machineDataService.GetMachineObject(m.ReferenceObject, prefetchChildernParameter ? ParameterFragment.All : ParameterFragment.None);
                if (moduleData == null)
                {
                    // skip modules that don't exist in the controller
                    continue;
                }
                // alwaysApplyParameters is true, so when parameters were prefetched, cached child
                // modules get the fresh values too.
                var childModule = ToModule(moduleData, prefetchChildernParameter, applyClientFilter, true);
                if (childModule == null)
                {
                    continue;
                }
                yield return childModule;
            }
        }

        /// <summary>
        /// Reloads the specified module
        /// </summary>
        /// <param name="module">The module.</param>
        public void ReloadModule(Module module)
        {
            // Always reloads all parameter fragments; the reloaded module is the same instance, so
            // the result is discarded.
            this.ReloadModule(module, ParameterFragment.All);
        }



        /// <summary>
        /// Returns null for a missing module or DataObject. It locks the old DataObject, the same
        /// object ToModule locks when it creates a module, then fetches a fresh copy, applies it
        /// and re-caches the module. A module the service no longer has throws
        /// DriverResourceNotAvailableException.
        /// </summary>
        private Module ReloadModule(Module module, ParameterFragment fragment)
        {
            if (module == null)
                return null;
            if (module.DataObject == null)
                return null;
            lock (module.DataObject)
            {
                IMachineObjectData updatedObject = this.machineDataService.GetMachineObject(module.DataObject.GetReference(), fragment);
                if (updatedObject == null)
                {
                    throw new DriverResourceNotAvailableException(string.Format("The Module [{0}] is not available! {1}", module.Name, module));
                }

                // Any fragment other than None counts as having parameters loaded.
                bool hasParaLoaded = fragment != ParameterFragment.None;
                ApplyMachineDataToModule(module, updatedObject, hasParaLoaded);
                // Writing the module back re-adds it to the cache even if RemoveModuleFromCache
                // had dropped it earlier.
                lock (this.moduleCache)
                {
                    moduleCache[module.ObjectId] = module;
                }

                // Subscribers are invoked on a task-pool task, so they run on another thread and
                // their exceptions stay inside the task instead of reaching the caller.
                if (NotifyMachineObjectReloaded != null)
                {
                        System.Threading.Tasks.Task.Factory.StartNew(() =>
                        {
                            logger.Trace("ReloadModule notify observers:");
                            NotifyMachineObjectReloaded(this, new MachineObjectEventArgs(updatedObject, updatedObject.Parent, MachineObjectChangedType.MachineObjectModified));
                        });
                }
                
                logger.Debug("Reloaded Module {0}", module);
                return module;
            }
            
        }

        /// <summary>
        /// Raised only by ReloadModule, with the fresh machine object, its parent and the change
        /// type MachineObjectModified.
        /// </summary>
        internal event EventHandler<MachineObjectEventArgs> NotifyMachineObjectReloaded;

        /// <summary>
        /// Only Module instances can be refreshed; the same instance is returned after a full
        /// reload, and any other IModule implementation gets an ArgumentException.
        /// </summary>
        internal IModule RefreshModule(IModule module)
        {
            if (module is Module)
            {
                return this.ReloadModule((Module)module, ParameterFragment.All | ParameterFragment.All);
            }

            throw new ArgumentException(string.Format("Must be an instance of {0}", typeof(Module).FullName), "module");
        }

        /// <summary>
        /// Gets the module.
        /// </summary>
        /// <param name="moduleReference">The module reference.</param>
        /// <param name="prefetchModuleParameters">if set to <c>true</c> [prefetch module parameters].</param>
        /// <param name="applyClientFilter">The client filter.</param>
        /// <param name="avoidCache"></param>
        /// <returns>Module</returns>
        internal Module GetModule(IModuleReference moduleReference, bool prefetchModuleParameters, ModuleFilter applyClientFilter = ModuleFilter.Client, bool avoidCache = false)
        {
            // The cast requires a ModuleReference. avoidCache only reaches the machine data
            // service; the module cache is still used by UpdateModule.
            ModuleReference modRef = (ModuleReference)moduleReference;
            var machineObject = this.machineDataService.GetMachineObject(modRef.ReferenceObject, prefetchModuleParameters ? ParameterFragment.All : ParameterFragment.None, avoidCache);

            // A missing machine object gives null; otherwise UpdateModule re-applies parameters to
            // any cached module.
            return UpdateModule(machineObject, prefetchModuleParameters, applyClientFilter);
        }

        /// <summary>
        /// Gets the module.
        /// </summary>
        /// <param name="machineObjectReference">The module reference.</param>
        /// <param name="avoidCache"></param>
        /// <returns>Module</returns>
        internal Module GetModule(MachineObjectReference machineObjectReference,bool avoidCache = false)
        {
            // All parameter fragments are always requested, and no client filter is applied
            // through the single-argument UpdateModule.
            var machineObject = this.machineDataService.GetMachineObject(machineObjectReference,ParameterFragment.All, avoidCache);

            return this.UpdateModule(machineObject);
        }

        /// <summary>
        /// Converts the machineObject to module and returns it from the cache. 
        /// The machineObject in the cache will be updated.
        /// </summary>
        internal Module UpdateModule(IMachineObjectData machineObject)
        {
            // Treats the object as fully loaded and skips client filtering.
            return this.UpdateModule(machineObject, true, ModuleFilter.None);
        }

        /// <summary>
        /// Converts the machineObject to module and returns it from the cache. 
        /// The machineObject in the cache will be updated.
        /// </summary>
        /// <param name="machineObject">The machine object.</param>
        /// <param name="machineObjectHasParameterLoaded">if set to <c>true</c> [machine object has parameter loaded].</param>
        /// <param name="applyClientFilter">The client filter.</param>
        /// <returns>Module</returns>
        internal Module UpdateModule(IMachineObjectData machineObject,bool machineObjectHasParameterLoaded, ModuleFilter applyClientFilter)
        {
            // Tool-related definitions (ToolControl, or anything with the ITool capability) first
            // pass the new data to Robot so the arms track it. Cached ParkSlot and Rack modules
            // have their parameters cleared before being re-applied. Descriptions without a driver
            // definition skip both steps and go straight to ToModule with alwaysApplyParameters
            // true.
            if (machineObject == null)
                return null;
            var driverDefinition = DefinitionsManager.Modules.GetDefinition(machineObject.DescriptionName);
            if (driverDefinition != null)
            {
                if (driverDefinition.Name == ToolControl.TypeName || driverDefinition.HasCapability<ITool>())
                {
                    Robot.UpdateToolData(machineObject);
                }
                if (driverDefinition.Name == ParkSlot.TypeName || driverDefinition.Name == Rack.TypeName)
                {
                    Module module;
                    if (this.moduleCache.TryGetValue(machineObject.ObjectId, out module))
                    {
                        module.ClearParameters();
                    }
                }
            }
            return this.ToModule(machineObject, machineObjectHasParameterLoaded, applyClientFilter,true);
        }

        /// <summary>
        /// Gets a module by name.
        /// </summary>
        /// <param name="nameOrPathName">Name of the module.</param>
        /// <param name="prefetchModuleParameters">if set to <c>true</c> [prefetch module parameters].</param>
        /// <param name="applyClientFilter">The client filter.</param>
        /// <returns>Module</returns>
        internal IModule GetModuleByName(string nameOrPathName, bool prefetchModuleParameters = false, ModuleFilter applyClientFilter = ModuleFilter.Client)
        {
            // A null or empty name throws; otherwise the name is split on ':' into path segments,
            // so "A:B" is looked up as ["A", "B"].
            if (string.IsNullOrEmpty(nameOrPathName))
            {
                throw new ArgumentNullException("nameOrPathName");
            }

            string[] paths = nameOrPathName.Split(':');

            try
            {
                // ToList runs the query inside the try, so service failures are caught here; every
                // exception is logged only at debug level and null is returned.
                IEnumerable<IMachineObjectData> machineObjects = this.machineDataService.GetMachineObjectByName(paths).ToList();
                foreach (IMachineObjectData machineObject in machineObjects)
                {
                    if (machineObject != null)
                    {
                        // The first object that passes ToModule's filters wins; private or
                        // unofficial matches are skipped for later ones.
                        var module = this.ToModule(machineObject, prefetchModuleParameters, applyClientFilter);
                        if (module != null)
                            return module;
                    }
                }
            }
            catch (Exception exc)
            {
                logger.Debug("GetModuleByName({0}) Error!{1}", nameOrPathName, exc.Message);
            }
            return null;
        }

        /// <summary>
        /// Gets the teach points.
        /// </summary>
        /// <param name="module">The module.</param>
        /// <param name="type">The type.</param>
        /// <returns></returns>
        internal IEnumerable<EuclideanVector> GetTeachPoints(Module module, RobotResources type)
        {
            // A null module or DataObject yields an empty sequence instead of throwing. Each point
            // is wrapped in a new EuclideanVector, lazily.
            if (module == null)
                yield break;
            if (module.DataObject == null)
                yield break;

            foreach (var vector in module.DataObject.GetTeachPoints(type))
            {
                yield return new EuclideanVector(vector);
            }
        }

        /// <summary>
        /// Applies the machine data to module.
        /// The machineObject contains all values that allready given from the Driver. This must not loaded again
        /// =>  we save userParameters.
        /// </summary>
        /// <param name="module">The module.</param>
        /// <param name="machineObject">The machine object.</param>
        /// <param name="machineObjectHasParameterLoaded">if set to <c>true</c> [machine data false]=Parameter not loaded.</param>
        internal void ApplyMachineDataToModule(Module module, IMachineObjectData machineObject, bool machineObjectHasParameterLoaded)
        {
            // Identity fields are copied on every call, and Description is reset to empty, so a
            // tray that has left the tray system loses its old text.
            module.DataObject = machineObject;
            module.TypeName = machineObject.DescriptionName;
            module.Name = machineObject.Name;
            module.ObjectId = machineObject.ObjectId;
            module.Address = machineObject.GetReference().Address;

            module.Description = string.Empty;
            // A module without a driver definition keeps only its identity fields; no description
            // or parameters are built.
            if (module.Definition == null)
            {
                logger.Debug("Skipped <{0}>{1} ApplyMachineDataToModule because machineObject is Internal only!", module.TypeName, module.Name);
                return;
            }
            if (machineObject.MachineObjectDescription.HasCapability("ITray") && this.traySystemConfiguration != null)
            {
                lock (this.traySystemConfiguration)
                {
                    TraySystem traySystem = this.traySystemConfiguration.TraySystem;
                    if (traySystem != null)
                    {
                        TraySlot trayInTraySystem = traySystem.GetSlotOfTray(machineObject.GetReference());
                        if (trayInTraySystem != null)
                        {
                            // The description joins container and slot object names, for example
                            // "Holder1" and "SlotA" give "Holder1 / SlotA".
                            module.Description = string.Format(
                                "{0} / {1}", 
                                trayInTraySystem.TrayContainer.ContainerReference.ObjectName, 
                                trayInTraySystem.SlotReference.ObjectName);
                        }
                    }
                }
            }

            // A new collection is filled each time. Every return in
            // ApplyModuleParameterValuesFromMachineObject is true, so SetParameters is skipped
            // only when that method throws, and then the exception propagates.
            if (machineObjectHasParameterLoaded)
            {
                ParameterCollection newParameters = new ParameterCollection();
                if (this.ApplyModuleParameterValuesFromMachineObject(module, newParameters, machineObject))
                {
                    module.SetParameters(newParameters);
                }
            }
        }

        /// <summary>
        /// Applies the module parameter values from machine object.
        /// If the machineObject is loaded with anything else than ParameterFragment.None 
        /// </summary>
        internal bool ApplyModuleParameterValuesFromMachineObject(Module module, ParameterCollection parameters, IMachineObjectData machineObject)
        {
            // The first matching capability decides the branch, checked in the order ITool,
            // IInjector, IWashStation, ITray, IParkSlot. Whatever branch runs, the finally block
            // then adds the definition-driven values to the same collection, and an exception
            // thrown there replaces one thrown in the try.
            try
            {
                if (machineObject.MachineObjectDescription.HasCapability("ITool"))
                {

                    // "other" is the default Type, which a matching tool category below
                    // overwrites.
                    parameters.SetValue("Type", "other");
                    string location = module.CalculateLocation();
                    parameters.SetValue("Location", location);

                    // when we do a quick update for Parameter.Location, we should edit module.DataObject so as all changes would be done in the same object.
                    module.DataObject = machineObject;

                    IMachineObjectData tool = machineObject; // for linq

                    // Applies only to the generic tool description. Length is rounded with
                    // Round(6), and Volume, when set, with Round(11).
                    Func<bool> applyIfInstrument = () =>
                    {
                        if (tool.MachineObjectDescription.DescriptionName != Modules.ToolGeneric.TypeName)
                        {
                            return false;
                        }
                        parameters.SetValue("Type", "Generic");
                        PalPlusObjects.MachineObjects.ToolGeneric toolGeneric = tool.ToModelObject<PalPlusObjects.MachineObjects.ToolGeneric>();
                        if (toolGeneric != null)
                        {
                            parameters.SetPalPlusValueObjectInternal("Length", toolGeneric.InstrumentLength.QuantityValue.Round(6));
                            if (tool.IsSet("Volume"))
                                parameters.SetPalPlusValueObjectInternal("Volume", tool.GetQuantity("Volume").Round(11));
                        }
                        return true;
                    };

                    // When both are set, PhaseLength overwrites FiberLength because it is written
                    // second. The arrow description name or the IToolArrow capability turns the
                    // type into FiberArrow.
                    Func<bool> applyIfFiber = () =>
                    {
                        if (tool.MachineObjectDescription.HasCapability("IToolFiber") == false)
                        {
                            return false;
                        }

                        parameters.SetValue("Type", "Fiber");
                        if (tool.IsSet("FiberLength"))
                        {
                            parameters.SetPalPlusValueObjectInternal("Length", tool.GetQuantity("FiberLength").Round(6));
                        }

                        if (tool.IsSet("PhaseLength"))
                        {
                            parameters.SetPalPlusValueObjectInternal("Length", tool.GetQuantity("PhaseLength").Round(6));
                        }

                        if (tool.MachineObjectDescription.Name == "ToolSPMEArrowDescription" ||
                            tool.MachineObjectDescription.HasCapability("IToolArrow"))
                        {
                            parameters.SetValue("Type", "FiberArrow");
                        }
                        return true;
                    };

                    // Liquid tools get Volume and NeedleLength, rounded like the generic tool.
                    // IToolGas turns the type into Gas and also records the first SyringeHeater
                    // child as a reference; IToolItex makes it Itex.
                    Func<bool> applyIfLiquid = () =>
                    {
                        if (tool.MachineObjectDescription.HasCapability("IToolFluid") == false)
                        {
                            return false;
                        }
                        parameters.SetValue("Type", "Liquid");
                        if (tool.IsSet("Volume"))
                        {
                            parameters.SetPalPlusValueObjectInternal("Volume", tool.GetQuantity("Volume").Round(11));
                        }
                        if (tool.IsSet("NeedleLength"))
                        {
                            parameters.SetPalPlusValueObjectInternal("Length", tool.GetQuantity("NeedleLength").Round(6));
                        }
                        if (tool.MachineObjectDescription.HasCapability("IToolGas"))
                        {
                            parameters.SetValue("Type", "Gas");
                            // get the unique child of ToolSyringe in the ToolCountainer = SyringeHeater
                            MachineObjectReference syringeHeaterRef =
                                tool.Children.FirstOrDefault(
                                    f => f.DescriptionName == SyringeHeater.TypeName);
                            if (syringeHeaterRef != null)
                            {
                                var syreference = new ModuleReference(syringeHeaterRef);
                                parameters.SetValue("SyringeHeaterReference", (IModuleReference)syreference);
                            }
                        }
                        else if (tool.MachineObjectDescription.HasCapability("IToolItex"))
                        {
                            parameters.SetValue("Type", "Itex");
                        }
                        return true;
                    };

                    // Checked in a fixed order, so a tool with several of these capabilities takes
                    // the first one: Dilutor, then Gripper, then Pipette.
                    Func<bool> applyIfOther = () =>
                    {
                        if (tool.MachineObjectDescription.HasCapability("IToolDilutor"))
                        {
                            parameters.SetValue("Type", "Dilutor");
                            return true;
                        }
                        if (tool.MachineObjectDescription.HasCapability("IToolGripper"))
                        {
                            parameters.SetValue("Type", "Gripper");
                            return true;
                        }
                        if (tool.MachineObjectDescription.HasCapability("IToolPipette"))
                        {
                            parameters.SetValue("Type", "Pipette");
                            return true;
                        }

                        return false;
                    };

                    // Short-circuiting stops at the first category that returns true, in the order
                    // instrument, liquid, fiber, other. A tool with both IToolFluid and IToolFiber
                    // is therefore Liquid.
                    if (applyIfInstrument() == false &&
                        applyIfLiquid() == false &&
                        applyIfFiber() == false &&
                        applyIfOther() == false)
                    {
                        // Without a category, the letters after the "Tool" prefix up to the first
                        // non-letter give the type. "ToolMix2Description" yields "Mix", which
                        // ToTypeName converts. Descriptions without that prefix keep "other".
                        string descriptionName = tool.MachineObjectDescription.DescriptionName;
                        if (descriptionName.Length > 4 && descriptionName.StartsWith("Tool"))
                        {
                            StringBuilder name = new StringBuilder();
                            //until the first non-letter after Tool
                            for (int i = 4; i < descriptionName.Length; i++)
                            {
                                char c = descriptionName[i];
                                if (Char.IsLetter(c) == false)
                                    break;
                                name.Append(c);
                            }

                            string typeName = MachineObjectReference.ToTypeName(name.ToString());
                            parameters.SetValue("Type", typeName);
                        }
                    }
                    return true;
                }

                // Each known injector description maps to a fixed Type string; any other injector
                // gets "other".
                if (machineObject.MachineObjectDescription.HasCapability("IInjector"))
                {
                    if (machineObject.DescriptionName == OcInjector.TypeName)
                    {
                        parameters.SetValue("Type", "OC");
                    }

                    else if (machineObject.DescriptionName == LcInjector.TypeName)
                    {
                        parameters.SetValue("Type", "LC");
                    }
                    else if (machineObject.DescriptionName == ArrowInjector.TypeName)
                    {
                        parameters.SetValue("Type", "ArrowInjector");
                    }
                    else
                    {
                        parameters.SetValue("Type", "other");
                    }
                    return true;
                    
                }

                // Same mapping scheme for wash stations, with "other" for unlisted descriptions.
                if (machineObject.MachineObjectDescription.HasCapability("IWashStation"))
                {
                    if (machineObject.DescriptionName == LargeVolumeWashStation.TypeName)
                    {
                        parameters.SetValue("Type", "LargeVolumeWashStation");
                    }
                    else if (machineObject.DescriptionName == Modules.StandardWashStation.TypeName)
                    {
                        parameters.SetValue("Type", "StandardWashStation");
                    }
                    else if (machineObject.DescriptionName == Modules.FastWashStation.TypeName)
                    {
                        parameters.SetValue("Type", "FastWashStation");
                    }
                    else
                    {
                        parameters.SetValue("Type", "other");
                    }
                    return true;
                }

                if (machineObject.MachineObjectDescription.HasCapability("ITray") && this.traySystemConfiguration != null)
                {
                    lock (this.traySystemConfiguration)
                    {
                        // TraySystem is null until the tray system has been loaded.
                        TraySystem traySystem = this.traySystemConfiguration.TraySystem;
                        TraySlot trayInTraySystem = traySystem != null ? traySystem.GetSlotOfTray(machineObject.GetReference()) : null;
                        if (trayInTraySystem != null)
                        {
                            // Unlike the module Description, this text uses the numeric slot
                            // index, for example container "Holder1" with index 3 gives "Holder1 /
                            // slot 3".
                            parameters.SetValue("Description", string.Format("{0} / slot {1}", trayInTraySystem.TrayContainer.ContainerReference.ObjectName, trayInTraySystem.Index));
                            parameters.SetValue("TrayType", trayInTraySystem.TrayTypeObject != null ? trayInTraySystem.TrayTypeObject.Name : string.Empty);
                            if (trayInTraySystem.VialTypeObject != null)
                            {
                                parameters.SetValue("TrayVialTypeName", trayInTraySystem.VialTypeObject.Name);
                                var reference = new ModuleReference(trayInTraySystem.VialTypeObject.GetReference());
                                parameters.SetValue("TrayVialTypeReference", (IModuleReference)reference);
                            }
                            else
                            {
                                parameters.SetValue("TrayVialTypeName", string.Empty);
                                // With no vial type, both vial values are still written, as empty
                                // name and null reference, so the keys are present in the
                                // collection.
                                parameters.SetValue("TrayVialTypeReference", (IModuleReference)null);
                            }

                            parameters.SetValue("TrayContainerName", trayInTraySystem.TrayContainer.ContainerReference.ObjectName);
                            parameters.SetValue("TrayContainerReference", (IModuleReference)new ModuleReference(trayInTraySystem.TrayContainer.ContainerReference));
                            parameters.SetValue("Count", trayInTraySystem.BinCount);
                            parameters.SetValue("SlotIndex", trayInTraySystem.Index);
                            if (trayInTraySystem.SlotReference != null)
                                parameters.SetValue("SlotName", trayInTraySystem.SlotReference.ObjectName);
                        }
                    }

                    // A tray not found in the tray system still returns true, without any
                    // tray-specific values.
                    return true;
                }

                if (machineObject.MachineObjectDescription.HasCapability("IParkSlot"))
                {
                    // The slot's first child is taken to be the parked tool.
                    MachineObjectReference toolRef = machineObject.Children.FirstOrDefault();
                    if (toolRef != null)
                    {
                        // The cached tool module is used when present; otherwise the tool is
                        // fetched with all parameters and converted. The ToModule caching order
                        // keeps that conversion from building a second module for the same tool.
                        Module tool = this.GetCachedModule(toolRef.ObjectId);
                        if (tool == null)
                        {
                            logger.Debug("Getting new Tool data in IParkSlot handler");

                            IMachineObjectData toolData = this.machineDataService.GetMachineObject(toolRef, ParameterFragment.All);
                            tool = this.UpdateModule(toolData);
                        }
                        // The tool module itself is stored as the reference value, through the
                        // IModuleReference cast.
                        parameters.SetValue("Tool", (IModuleReference)tool);
                    }
                    else
                    {
                        // An empty slot removes the Tool value so that it does not go on naming an
                        // earlier tool.
                        parameters.RemoveParameter("Tool");
                    }
                    return true;
                }
            }
            finally
            {
                // Runs after every branch, including a throwing one, so the generic definition
                // values are applied in every case that gets this far.
                this.ApplyAllModuleParameterValuesFromMachineObject(module, parameters, machineObject);
            }

            return true;
        }

        private void ApplyAllModuleParameterValuesFromMachineObject(DriverObject driverObject, ParameterCollection parameters, IParameterContainer machineObject)
        {
            // The definition is looked up for the driver object; without one,
            // DriverResourceNotAvailableException is thrown, and no parameters are set.
            IParameterDefinitionContainer driverObjectDefinition = this.DefinitionsManager.Modules.GetDefinition(driverObject);
            if (driverObjectDefinition == null)
            {
                throw new DriverResourceNotAvailableException("No definition for " + driverObject);
            }

            parameters.SetPalPlusParameterContainer(driverObjectDefinition, machineObject);
        }

        #endregion

        /// <summary>
        /// This takes the parameter value of aModule and finds all IModules with the same value (usually currentSystemConfiguration)
        /// This can be useful if you wonder what else is using aModule
        /// </summary>
        internal IEnumerable<IModule> GetMatchingTypes(IModule aModule, string parameterName)
        {
            // Robot returns the machine objects whose named parameter matches this module's value.
            // Each is converted with the Officially filter, so objects ToModule filters out appear
            // as null elements in the sequence.
            var reference = Module.GetMachineObjectReference(aModule);
            foreach (IMachineObjectData matchedModuleData
                in this.Robot.GetMatchingTypes(reference, parameterName))
            {
                var moduleMatched = ToModule(matchedModuleData, true, ModuleFilter.Officially);
                yield return moduleMatched;
            }
        }


        /// <summary>
        /// Save the specified Module
        /// </summary>
        internal void Save(UpdateableModule updateableModule)
        {
            // The module builds the data object to save; the module cache is left untouched here.
            IMachineObjectData objectToSave = updateableModule.PrepareToSaveData();

            this.machineDataService.SaveMachineObject(objectToSave);
            
        }

        /// <summary>
        /// Returns false at the first uncalibrated valid arm; with all arms calibrated, or with no
        /// valid arms, it returns true.
        /// </summary>
        internal bool AreDriversCalibrated()
        {
            foreach (var robotArm in this.Robot.GetValidArms())
            {
                
                if (!robotArm.CheckIsCalibrated())
                    return false;
            }
            return true;
        }
    }
}
