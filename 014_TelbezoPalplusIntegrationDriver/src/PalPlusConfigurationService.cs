using System;
using System.Collections.Generic;
using System.IO;
using Telbezo.Palplus.Integration.Driver.Controls;
using Telbezo.Palplus.Integration.Driver.Entities;
using Telbezo.Palplus.Integration.Driver.Modules;
using Telbezo.Palplus.Integration.Driver.Modules.Updateable;
using Telbezo.Palplus.Integration.Driver.Objects.Definitions;

namespace Telbezo.Palplus.Integration.Driver
{
	/// <summary>
	/// Contract for reading and changing the robot's module configuration: vials, trays, racks,
	/// park stations, tools, module queries, validation, backups and teach points.
	/// </summary>
	public interface IPalPlusConfigurationService
	{
		#region Vials

		/// <summary>
		/// Validate a vial
		/// </summary>
		/// <param name="vialPositionString">the vial position as string - syntax: "&lt;Name/b&gt;/&lt;number&gt;"</param>
		/// <param name="vialPosition"></param>
		/// <returns>null if valid - otherwise the reason</returns>
		string ValidateVial(string vialPositionString, out ISamplePosition vialPosition);

		/// <summary>
		/// Get the vial using the name of a tray and the position on the tray
		/// </summary>
		/// <param name="vialPositionString">the vial position as string - syntax: "&lt;Name/b&gt;/&lt;number&gt;"</param>
		ISamplePosition GetVial(string vialPositionString);

		/// <summary>
		/// Get the next vial after the vial given - if this vial is the last on its tray the next would be the first on the next tray
		/// </summary>
		/// <param name="currentVial">the last known vial</param>
		/// <returns>the next vial after the given one this could also return null</returns>
		ISamplePosition GetNextVial(ISamplePosition currentVial);

		/// <summary>
		/// Gets the vial using the name of a tray and the position on the tray.
		/// </summary>
		/// <param name="vialPositionString">the vial position as string - syntax: "&lt;Name/b&gt;/&lt;number&gt;"</param>
		/// <param name="delta">the vial delta based on the given position example vial 5 + delta 3 = vial 8</param>
		/// <returns>the actual vial depending on the delta value</returns>
		ISamplePosition GetRelativeVial(string vialPositionString, uint delta);

		/// <summary>
		/// Gets the vial using the name of a tray and the position on the tray.
		/// </summary>
		/// <param name="vialPositionString">the vial position</param>
		/// <param name="delta">the vial delta based on the given position example vial 5 + delta 3 = vial 8</param>
		/// <returns>the actual vial depending on the delta value</returns>
		ISamplePosition GetRelativeVial(ISamplePosition vialPositionString, uint delta);

		/// <summary>
		/// Get the first vial of the first tray of all tray holders
		/// </summary>
		/// <returns>The first vial at path: {tray holder}/RH/slot[{0}]/tray/slot[0] as ISamplePosition</returns>
		IEnumerable<ISamplePosition> GetVialRange();

		/// <summary>
		/// Get the ordered vials starting with the fist vial until the last vial.
		/// </summary>
		/// <param name="firstVial">the very first vial - do not need to be first on its tray</param>
		/// <param name="lastVial">the last needed vial - do not need to be last on its tray</param>
		/// <returns>An IEnumerable containing the vials in order starting with first ending with last</returns>
		IEnumerable<ISamplePosition> GetVialRange(ISamplePosition firstVial, ISamplePosition lastVial);

		/// <summary>
		/// Get the vials starting with the fist vial of the given tray
		/// </summary>
		/// <param name="tray">the tray to get the vials from</param>
		/// <returns>An IEnumerable containing the vials in order for the given tray</returns>
		IEnumerable<ISamplePosition> GetVialRange(IModule tray);

		#endregion

		#region TraySystem

		/// <summary>
		/// This event is raised if a system (Gantry or WorkTable) tray configuration is changed on the robot.
		/// </summary>
		event EventHandler<TraySystemChangeEventArgs> TraySystemUpdate;

		/// <summary>
		/// After Module Refresh, Get a list of Tray Holder names.
		/// There has to be at least one Module of type TrayContainer
		/// </summary>
		/// <returns>An IEnumerable of strings, containing the names of the tray holder modules found</returns>
		IEnumerable<string> GetTrayContainerNames();

		/// <summary>
		/// After Module Refresh, Get a list of Tray Holders
		/// This method gets Tray Holders from the whole system: Piccolo TrayInfo and WorkAreaGantry
		/// </summary>
		/// <returns>An IEnumerable of IModuleReferences, allowing to analyse the paths</returns>
		IEnumerable<IModuleReference> GetTrayContainers();

		/// <summary>
		/// Get the trays form the tray containers
		/// </summary>
		/// <param name="trayHolderContainerName"></param>
		/// <returns></returns>
		IEnumerable<ITray> GetTraysForContainerName(string trayHolderContainerName);

        /// <summary>
        /// Gets the trays for container name.
        /// </summary>
        /// <param name="trayHolderContainerName">Name of the tray holder container.</param>
        /// <param name="includeEmptySlots">if set to <c>true</c>, IncludeEmptySlots.</param>
        IEnumerable<ITray> GetTraysForContainerName(string trayHolderContainerName, bool includeEmptySlots);

        /// <summary>
        /// Gets the tray by container path.
        /// </summary>
        /// <param name="traySlotPathLocation">The tray slot path location.</param>
        /// <example>
        /// TrayInfo.TrayHolder1.Root/Piccolo.TrayHolderPosition[1]/TrayHolder[1]/ModuleSlots[1]/Tray
        /// </example>
        ITray GetTrayByContainerPath(string traySlotPathLocation);

	    /// <summary>
	    /// Gets the rack types (all possible racks) that can be mounted on the racks
	    /// </summary>
	    /// <returns></returns>
	    IEnumerable<ITrayType> GetRackTypes();

	    /// <summary>
	    /// Gets the racks vial types (all possible types of racks)
	    /// </summary>
	    /// <returns></returns>
	    IEnumerable<IRackItemType> GetRackVialTypes();

        /// <summary>
        /// Gets the racks vial types (all possible types of racks) that are supported by the given rack
        /// </summary>
        IEnumerable<IRackItemType> GetRackVialTypes(IModule rackType);

        /// <summary>
        /// Sets the type of the rack on tray container slot.
        /// </summary>
        /// <param name="tray">The tray.</param>
        /// <param name="newRackType">New type of the rack.</param>
        /// <param name="racksVialType">Type of the racks vial.</param>
        void SetRackTypeOnTrayContainerSlot(ITray tray, ITrayType newRackType, IRackItemType racksVialType);

        /// <summary>
        /// Sets the type of the rack on tray container slot.
        /// </summary>
        /// <param name="trayHolderName">Name of the tray holder.</param>
        /// <param name="slotIndex">Index of the slot.</param>
        /// <param name="newRackType">New type of the rack.</param>
        /// <param name="racksVialType">Type of the racks vial.</param>
        void SetRackTypeOnTrayContainerSlot(string trayHolderName, int slotIndex, ITrayType newRackType,
                                            IRackItemType racksVialType);

        #endregion

        #region ParkStation

        /// <summary>
        /// Gets all ParkStationNames found in the current configuration.
        /// </summary>
        /// <returns></returns>
        IEnumerable<string> GetParkStationNames();

        /// <summary>
        /// Gets all ParkSlots for a given name of a park station.
        /// </summary>
        /// <param name="parkStationName">Name of the park station.</param>
        /// <returns>the slots of the park station</returns>
        IEnumerable<IParkSlot> GetParkSlotsForStationName(string parkStationName);

        /// <summary>
        /// Method is used to get the tool mounted on the head
        /// </summary>
        /// <param name="arm">head on which the tool is required.</param>
        #endregion

        ITool GetMountedToolForHead(PalPlusResourceType arm);

        /// <summary>
        /// Called when a tool is changed on the robot
        /// </summary>
        event EventHandler<HeadToolChangeEventArgs> ToolOnHeadChanged;

        /// <summary>
        /// Called when a tool is changed in the parkstation
        /// </summary>
        event EventHandler<ParkStationToolChangeEventArgs> ToolOnParkStationChanged;

        /// <summary>
        /// Raised when a smart usage data parameter of a module changes.
        /// </summary>
        event EventHandler<SmartUsageDataParameterChangeEventArgs> SmartUsageDataParameterChanged;

        /// <summary>
        /// Raised when the status of a switch valve changes.
        /// </summary>
        event EventHandler<SwitchValveStatusChangedEventArgs> SwitchValveStatusChanged;

        /// <summary>
        /// Raised when a selector valve moves to another port.
        /// </summary>
        event EventHandler<SelectorValvePortChangedEventArgs> SelectorValvePortChanged;

        /// <summary>
        /// The method properly determines the default value of the PrefetchParameters flag,
        /// depending on the Mode (direct/ script in one process/ client-server)
        /// You get this default value if you just call one of the simple QueryModule() methods.
        /// This can be overridden:
        /// Configuration service can be also used for opening or parsing the config files
        /// (instead of connection).
        /// In this case the access to parameter values should not happen,
        /// since the instrument is not there.
        /// </summary>
        bool PrefetchParametersDefault { get; set; }

        /// <summary>
        /// Queries all modules, using PrefetchParametersDefault to decide whether parameter values
        /// are fetched as well.
        /// </summary>
        IEnumerable<IModule> QueryModules();
        /// <summary>
        /// Passing false avoids reading parameter values, which is needed when only a config file
        /// is open and no instrument is connected.
        /// </summary>
        IEnumerable<IModule> QueryModules(bool prefetchParameters);
        /// <summary>
        /// Filters by module type name and uses PrefetchParametersDefault for prefetching.
        /// </summary>
        IEnumerable<IModule> QueryModules(string moduleType);
        /// <summary>
        /// Same filter as above, with the prefetch choice made explicitly by the caller.
        /// </summary>
        IEnumerable<IModule> QueryModules(string moduleType, bool prefetchParameters);
        /// <summary>
        /// With recursive set, child modules below the matches are searched as well.
        /// </summary>
        IEnumerable<IModule> QueryModules(string moduleType, bool prefetchParameters, bool recursive);
        /// <summary>
        /// Returns the modules that carry the given parameter definition.
        /// </summary>
        IEnumerable<IModule> QueryModules(IParameterDefinition parameterDefinition);

        /// <summary>
        /// With this method, we are querying for Modules using newer APIs that 
        /// are not available in the PalPlusApi for SDK 1,2,3.
        ///
        /// Ideally, we should NOT call this method directly, but should call any of the 
        /// Rackspace QueryRackspace methods that ACTUALLY knows what type of Module you are looking for.
        /// </summary>
        /// <typeparam name="T">A Module Interface, e.g. IContainer, ILiquidLine, LC</typeparam>
        /// <returns>IEnumerable of specified modules</returns>
        IEnumerable<T> QueryModules<T>() where T : IModule;

        /// <summary>
        /// With this method, we are querying for Modules using newer APIs that 
        /// are not available in the PalPlusApi for SDK 1,2,3.
        ///
        /// Ideally, we should NOT call this method directly, but should call any of the 
        /// Rackspace QueryRackspace methods that ACTUALLY knows what type of Module you are looking for.
        /// 
        /// Not ideally, A knowledgable Robot Programmer can use this method to tease out differing <paramref name="prefetchParameters"/> options
        /// when querying the system to help performance but be ineffecient when things don't need to change.
        /// </summary>
        /// <typeparam name="T">A Module Interface, e.g. IContainer, ILiquidLine, LC</typeparam>
        /// <param name="prefetchParameters">true or false for whether to prefetch or not</param>
        /// <returns>IEnumerable of specified modules</returns>
        IEnumerable<T> QueryModules<T>(bool prefetchParameters) where T : IModule;

        /// <summary>
        /// Check if given reference to be of the given type
        /// </summary>
        bool IsReferenceOfType<T>(IModuleReference reference) where T : IModule;

        /// <summary>
        /// With this method, we are querying for the generic support
        /// of Modules using newer APIs that      
        /// they even know how to QueryModules<IContainer/> for example.
        /// Ideally, we should NOT need to call this method unless we are 
        /// querying something that does not have data yet.
        /// </summary>
        /// <returns>IEnumerable of IModuleData value specified moduleData</returns>
        IEnumerable<IParameterDefinitionContainer> GetModuleDefinitions();

        /// <summary>
        /// Retreive the module data by using one of the resource names
        /// provided typically in the method GetModuleDefinitions above, 
        /// bue pay attention to the Interface used.
        /// </summary>
        /// <param name="moduleDescriptionType"></param>
        /// <returns></returns>
        IParameterDefinitionContainer GetModuleDefinition(string moduleDescriptionType);

        /// <summary>
        /// Lists the capability definitions the driver exposes.
        /// </summary>
        IEnumerable<IDriverCapabilityDefinition> GetCapabilityDefinitions();
        /// <summary>
        /// Looks up one capability definition by its description type name.
        /// </summary>
        IDriverCapabilityDefinition GetCapabilityDefinition(string capabilityDescriptionType);


        /// <summary>
        /// Resolves a module from its URI form of the module path.
        /// </summary>
        IModule GetModule(Uri uri);

        /// <summary>
        /// Returns an <see cref="IModule"/> for a given <see cref="IModuleReference"/>
        /// </summary>
        IModule GetModule(IModuleReference moduleReference);

        /// <summary>
        /// With this method, we are querying for Modules using newer APIs that      
        /// they even know how to QueryModules<IContainer/> by RackPathName.
        /// </summary>
        /// <returns>IModule for the nameOrPathName</returns>
        IModule GetModuleByName(string nameOrPathName);

        /// <summary>
        /// Returns a re-read instance of the module; callers should continue with the returned
        /// object, not the one passed in.
        /// </summary>
        IModule RefreshModule(IModule module);

        /// <summary>
        /// Returns the direct child modules of the given module.
        /// </summary>
        IEnumerable<IModule> GetChildModules(IModule module);

        /// <summary>
        /// Get all sub modules of a given modules up to 2 recursions - for a tray container this would be all containers for its trays 
        /// </summary>
        /// <param name="module">the module to get the sub modules from</param>
        /// <param name="prefetchChildrenParameter">shall the parameters of the child modules be pre fetched</param>
        IEnumerable<IModule> GetChildModules(IModule module, bool prefetchChildrenParameter);

        #region EventHandler

        /// <summary>
        /// This even is raised if changes to modules are made in the palplus.config file
        /// </summary>
        event EventHandler<ModuleDataUpdateEventArgs> ModuleDataUpdated;

        #endregion ModuleDataUpdated

        #region Miscellaneous

        /// <summary>
        /// Tells whether the connected system reports smart usage data; check it before relying on
        /// SmartUsageDataParameterChanged.
        /// </summary>
        bool SupportsSmartUsageData { get; }

        /// <summary>
        /// Entry point to the user controls that belong to this configuration.
        /// </summary>
        IPalPlusUserControlsService UserControls { get; }

        /// <summary>
        /// Sets the robot clock from this machine's clock; with applyUtcTime the UTC time is used
        /// instead of local time.
        /// </summary>
        bool SynchronizeRobotDateTime(bool applyUtcTime = false);

        /// <summary>
        /// Reads the robot's own clock, which can differ from the local clock until it is
        /// synchronized.
        /// </summary>
        DateTime GetCurrentRobotDateTime();

        /// <summary>
        /// Static system data of the connected robot.
        /// </summary>
        ISystemInformation SystemInformation { get; }

        /// <summary>
        /// Network settings of the connected robot.
        /// </summary>
        INetworkInformation NetworkInformation { get; }

        /// <summary>
        /// Validates the loaded configuration and returns its messages; an empty result means
        /// nothing was reported.
        /// </summary>
        IEnumerable<IValidationMessage> ValidateConfiguration();
        /// <summary>
        /// Plausibility checks are only run when executePlausibilityChecks is true.
        /// </summary>
        IEnumerable<IValidationMessage> ValidateConfiguration(bool executePlausibilityChecks);

        /// <summary>
        /// Wraps a module in a writable UpdateableModule subtype; T needs a parameterless
        /// constructor because of the new() constraint.
        /// </summary>
        T CreateModuleForUpdate<T>(IModule module) where T : UpdateableModule, new();

        /// <summary>
        /// Tells whether a shared space is configured; IsModuleInsideSharedSpace is only meaningful
        /// when it is true.
        /// </summary>
        bool UseSharedSpace { get; }

        /// <summary>
        /// Tells whether the module lies inside the shared space.
        /// </summary>
        bool IsModuleInsideSharedSpace(IModule module);

        #endregion

        #region Write Configuration File

        /// <summary>
        /// Writes the current configuration to the stream; the caller keeps ownership of the
        /// stream.
        /// </summary>
        void WriteConfiguration(Stream stream);
        /// <summary>
        /// Writes the current configuration to the named file.
        /// </summary>
        void WriteConfiguration(string configFileName);

        /// <summary>
        /// creates a new backup and returns a zip file from the config, the sequences and the resources folder
        /// </summary>
        /// <param name="comments">maybe there is some information that can be added to the config as a comment</param>
        /// <returns></returns>
        byte[] CreateBackup(string comments);

        #endregion

        #region Teaching

        /// <summary>
        /// Returns the teach points of the module for the given arm as vectors.
        /// </summary>
        IEnumerable<EuclideanVector> GetTeachPoints(IModule module, PalPlusResourceType arm);

        #endregion

        /// <summary>
        /// Renames the specified module.
        /// The user have to quit the Main window and reconnect for the changes to come into effect.
        /// </summary>
        /// <param name="module">The module.</param>
        /// <param name="newName">The new name.</param>
        /// <returns></returns>
        bool RenameModule(IModule module, string newName);
	}

    /// <summary>
    /// Extra configuration operations that are kept apart from the main configuration contract.
    /// </summary>
    public interface IPalPlusConfigurationServiceSpecialFunction
    {
        /// <summary>
        /// Reads the tools mounted on the heads again, for example after a tool change outside the
        /// driver.
        /// </summary>
        void RefreshMountedTools();
    }

    /// <summary>
    /// Configuration service that works on a config file or stream instead of a live instrument.
    /// </summary>
    public interface IPalPlusOfflineConfigurationService : IPalPlusConfigurationService
    {
        /// <summary>
        /// Stays false until one of the ReadConfiguration methods has succeeded; query methods need
        /// a loaded configuration first.
        /// </summary>
        bool HasConfigurationLoaded { get; }

        /// <summary>
        /// Copies the configuration of the current live connection into this offline service.
        /// </summary>
        void ReadConfigurationFromActiveConnection();
        /// <summary>
        /// Loads a configuration from the stream; the caller keeps ownership of the stream.
        /// </summary>
        void ReadConfiguration(Stream stream);
        /// <summary>
        /// Loads a configuration from the named file.
        /// </summary>
        void ReadConfiguration(string configFileName);
        /// <summary>
        /// Loads the configuration last seen for the given instrument host.
        /// </summary>
        void ReadRecentlyConnectedInstrumentConfiguration(string instumentHost);
    }
}
