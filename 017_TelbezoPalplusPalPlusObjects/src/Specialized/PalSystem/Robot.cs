namespace Telbezo.Palplus.PalPlusObjects.Specialized.PalSystem
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Linq;

    using Telbezo.Palplus.Base;
    using Telbezo.Palplus.Base.Exceptions;
    using Telbezo.Palplus.Base.ParameterFramework;
    using Telbezo.Palplus.PalPlusApi;

    using NLog;

    /// <summary>
    /// Holds information about all robot arms.
    /// </summary>
    public class Robot
    {
        private static readonly Logger logger = LogManager.GetLogger(typeof(Robot).FullName);

        private readonly IMachineDataService machineDataService;

        /// <summary>
        /// Gets or sets the left arm.
        /// </summary>
        public RobotArm LeftArm { get; private set; }

        /// <summary>
        /// Gets or sets the right arm.
        /// </summary>
        public RobotArm RightArm { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="Robot"/> class.
        /// </summary>
        /// <param name="machineDataService">The service to gather robot information.</param>
        public Robot(IMachineDataService machineDataService)
        {
            // Nothing is loaded here. LeftArm and RightArm stay null until LoadRobotArms is
            // called.
            this.machineDataService = machineDataService;
        }

        /// <summary>
        /// Convenience property to retrieve the left arm toolhandling type.
        /// Returns ToolHandlingBehavior.NotInstalled if LeftArm is null.
        /// </summary>
        public ToolHandlingBehavior ToolHandlingLeft 
        {
            get
            {
                return this.LeftArm != null ? this.LeftArm.ToolHandlingType : ToolHandlingBehavior.NotInstalled;
            }
        }

        /// <summary>
        /// Convenience property to retrieve the right arm toolhandling type.
        /// Returns ToolHandlingBehavior.NotInstalled if RightArm is null.
        /// </summary>
        public ToolHandlingBehavior ToolHandlingRight
        {
            get
            {
                return this.RightArm != null ? this.RightArm.ToolHandlingType : ToolHandlingBehavior.NotInstalled;
            }
        }

        /// <summary>
        /// Convenience property to retrieve the left arm head features.
        /// Returns HeadSpecialFetures.None if LeftArm is null.
        /// </summary>
        public HeadSpecialFetures LeftHeadFeatures
        {
            get
            {
                return this.LeftArm != null ? this.LeftArm.HeadFeatures : HeadSpecialFetures.None;
            }
        }

        /// <summary>
        /// Convenience property to retrieve the right arm head features.
        /// Returns HeadSpecialFetures.None if RightArm is null.
        /// </summary>
        public HeadSpecialFetures RightHeadFeatures
        {
            get
            {
                return this.RightArm != null ? this.RightArm.HeadFeatures : HeadSpecialFetures.None;
            }
        }

        /// <summary>
        /// Convenience property to check if the robot is dual head.
        /// </summary>
        public bool IsDualHead
        {
            get
            {
                // Both arms must exist and both must report a tool handling other than
                // NotInstalled.
                return ToolHandlingLeft != ToolHandlingBehavior.NotInstalled
                       && ToolHandlingRight != ToolHandlingBehavior.NotInstalled;
            }
        }

        /// <summary>
        /// Gets the robot type.
        /// </summary>
        public PALRobotType RobotType
        {
            get
            {
                // Dual head is checked first, so a two-arm robot never maps to RTC, RSI or LSI.
                if (this.IsDualHead)
                {
                    return PALRobotType.DualHead;
                }
                
                // For a single arm only the left one decides. A robot with only a right arm yields
                // Invalid.
                switch (this.ToolHandlingLeft)
                {
                    case ToolHandlingBehavior.Automatic:
                        return PALRobotType.RTC;
                    case ToolHandlingBehavior.Manual:
                        return PALRobotType.RSI;
                    case ToolHandlingBehavior.Adapter:
                        return PALRobotType.LSI;
                    default:
                        return PALRobotType.Invalid;
                }
            }
        } 

        /// <summary>
        /// Enumarate only valid arms.
        /// </summary>
        /// <returns>
        /// Either left or right or both arms.
        /// </returns>
        public IEnumerable<RobotArm> GetValidArms()
        {
            // The left arm is always yielded before the right. The sequence is empty before
            // LoadRobotArms, or when no arm name matched.
            if (this.LeftArm != null)
            {
                yield return this.LeftArm;
            }

            if (this.RightArm != null)
            {
                yield return this.RightArm;
            }
        }

        /// <summary>
        /// Initializes this class populating arm information.
        /// </summary>
        public void LoadRobotArms()
        {
            var watch = new Stopwatch();
            watch.Start();

            foreach (IMachineObjectData machineData in
                this.machineDataService.GetMachineObjects(
                    MachineObjectReference.FromCapability("IRobotArm"),
                    ParameterFragment.MemoryRead, // We require more than just values, but ParameterFramework.Fragment.All takes about 600ms, ParameterFragment.MemoryRead about 40ms.
                    true))
            {
                // The side comes from the object name, compared case-insensitively through
                // ToUpper. A name containing both words becomes the left arm. Names with neither
                // are ignored, and a later match for the same side replaces the earlier arm.
                var normalizedName = machineData.Name.ToUpper();

                if (normalizedName.Contains("LEFT"))
                {
                    // Left
                    this.LeftArm = new RobotArm(this.machineDataService, machineData, RobotResources.LeftHead);
                }
                else if (normalizedName.Contains("RIGHT"))
                {
                    // Right
                    this.RightArm = new RobotArm(this.machineDataService, machineData, RobotResources.RightHead);
                }
            }

            // Milliseconds divided by 1000.0 are logged as seconds, for example 40 ms gives 0.04.
            logger.Debug("Loaded Arms in {0} s", watch.ElapsedMilliseconds / 1000.0);
        }

        /// <summary>
        /// Loads all parkstations.
        /// </summary>
        /// <param name="dataService">A machine data service.</param>
        /// <returns>Returns all parkstations.</returns>
        public IEnumerable<IMachineObjectData> LoadParkstations(IMachineDataService dataService)
        {
            // This uses the dataService argument, not the service given to the constructor.
            return dataService.GetMachineObjects(
                MachineObjectReference.FromCapability("IParkStation"),
                ParameterFragment.MemoryRead,
                true);
        }

        /// <summary>
        /// Gets a machine object from the framework.
        /// </summary>
        /// <param name="machineObjectReference">The machine object reference.</param>
        /// <returns>A <see cref="IMachineObjectData"/> object.</returns>
        public IMachineObjectData GetMachineObject(MachineObjectReference machineObjectReference)
        {
            // This asks for the All fragment, which the note in LoadRobotArms measures as far
            // slower than MemoryRead.
            return this.machineDataService.GetMachineObject(machineObjectReference, ParameterFragment.All, true);
        }

        /// <summary>
        /// Loads the current emc.
        /// </summary>
        /// <param name="dataService">Data service for loading emcs.</param>
        /// <param name="currentTool">MachineObject of the emc to load.</param>
        /// <returns>Returns a list of emc.</returns>
        public IEnumerable<IMachineObjectData> LoadCurrentTool(IMachineDataService dataService, IMachineObjectData currentTool)
        {
            return dataService.GetMachineObjects(
                currentTool.GetReference(),
                // Values required: DescName, Name, MountStatus (Core 4.4), ControllerObjects (ControlHandle, ProtocolHandle - Core 4.4)
                // (Fragment.None) was used in core version < 4.4
                // ControllerObjects (ControlHandle, ProtocolHandle) were added in core version 4.4
                ParameterFragment.MemoryRead,
                true);
        }

        /// <summary>
        /// Updates the robot arms.
        /// </summary>
        public void UpdateRobotArms()
        {
            // Passing false lets the data service answer from its cache.
            this.UpdateRobotArms(false);
        }

        /// <summary>
        /// Updates the robot arms.
        /// </summary>
        /// <param name="avoidCache">To update, or not to update.</param>
        public void UpdateRobotArms(bool avoidCache)
        {
            // read new Information about EMCs
            foreach (RobotArm robotArm in this.GetValidArms())
            {
                // find EMC and reset reference
                // if avoidCache == true -> don't use the EMC cache in the DataService
                // needs to be done for changes to take effect without update).
                robotArm.UpdateControllerDataAndSetToolReference(avoidCache);
            }
        }

        internal void UpdateToolData(IMachineObjectData machineObject)
        {
            // Every valid arm receives the same machine object.
            foreach (RobotArm robotArm in this.GetValidArms())
            {
                robotArm.UpdateToolData(machineObject);
            }
        }

        /// <summary>
        /// Gets the robot arm by either manipulator ID or mounted tool ID.
        /// </summary>
        /// <param name="objectId">The object ID.</param>
        /// <returns>The Robot arm or null if not found.</returns>
        public RobotArm GetArmFromControllerOrMountedTool(Guid objectId)
        {
            // The left arm is checked first, so if both arms match the ID the left one is
            // returned. A null ToolReference is skipped, leaving only the ControlHandle
            // comparison.
            if (this.LeftArm != null && (objectId.Equals(this.LeftArm.ControlHandle.ObjectId) || (this.LeftArm.ToolReference != null && objectId.Equals(this.LeftArm.ToolReference.ObjectId))))
            {
                return this.LeftArm;
            }

            if (this.RightArm != null && (objectId.Equals(this.RightArm.ControlHandle.ObjectId) || (this.RightArm.ToolReference != null && objectId.Equals(this.RightArm.ToolReference.ObjectId))))
            {
                return this.RightArm;
            }

            return null;
        }

        /// <summary>
        /// Gets cleaning stations which can be matched for needle exchange.
        /// </summary>
        /// <param name="toolGuid">Tool to exchange.</param>
        /// <returns>Returns a list with compatible cleaning stations.</returns>
        public IEnumerable<MachineObjectReference> GetCandidatesForNeedleExchange(Guid toolGuid)
        {
            // The maintenance service is reached by casting the data service. If the instance does
            // not implement it, a warning is logged and no candidates are returned.
            var maintenanceService = this.machineDataService as IMachineMaintenanceService;

            if (maintenanceService == null)
            {
                logger.Warn(string.Format("Cross-cast attempt of '{0}' to '{1}' failed!", typeof(IMachineDataService).Name, typeof(IMachineMaintenanceService).Name));
                return Enumerable.Empty<MachineObjectReference>();
            }

            return maintenanceService.GetCandidatesForNeedleExchange(toolGuid);
        }

        /// <summary>
        /// Gets all the machine objects with a parameter of a specified reference type.
        /// </summary>
        /// <param name="objectReference">The search criteria for the type of MachineObject - e.g.: capability name "ISprayTrigger", description "ECCBellCup".</param>
        /// <param name="parameterName">The name of the parameter to filter on - e.g.: "CurrentSprayPatternObject".</param>
        /// <returns>All the matching machine objects.</returns>
        public IEnumerable<IMachineObjectData> GetMatchingTypes(MachineObjectReference objectReference, string parameterName)
        {
            // check for initialization problems
            if (objectReference == null || string.IsNullOrEmpty(parameterName))
            {
                // Because this is an iterator, these checks run only once enumeration starts. Bad
                // arguments give an empty sequence, not an exception.
                yield break;
            }

            // get the parameter description for the parameter name of the given description
            IMachineObjectDescriptionData description = this.machineDataService.GetMachineObjectDescription(objectReference.DescriptionName);
            ParameterDescription<MachineObjectReference> parameterDescription = null;

            try
            {
                // The cast expects a parameter holding a MachineObjectReference. A PalException
                // for an unknown name is logged and leaves the result empty; other exceptions
                // reach the caller.
                parameterDescription = (ParameterDescription<MachineObjectReference>)description.GetParameterDescription(parameterName);
            }
            catch (PalException)
            {
                logger.Debug("Parameter: {0} is not available.", parameterName);
            }

            // return all the machines matching the search criterias
            if (parameterDescription != null)
            {
                foreach (var machineReference in this.machineDataService.GetMatchingObjects(objectReference, parameterDescription))
                {
                    // Each match is fetched with the MemoryRead fragment only.
                    foreach (var machineObject in this.machineDataService.GetMachineObjects(machineReference, ParameterFragment.MemoryRead))
                    {
                        yield return machineObject;
                    }
                }
            }
        }
    }
}
