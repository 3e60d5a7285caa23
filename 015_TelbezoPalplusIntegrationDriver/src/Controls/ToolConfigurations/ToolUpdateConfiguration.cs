using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Telbezo.Palplus.Integration.Driver.Implementation.Controls;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.Base.Units;
using Telbezo.Palplus.PalPlusObjects.Specialized.PalSystem;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Integration.Driver.Exceptions;

namespace Telbezo.Palplus.Integration.Driver.Controls.ToolConfigurations
{
    /// <summary>
    /// Provides the configuration data for the ToolEditor.
    /// </summary>
    /// <remarks>
    /// Instances are obtained by
    ///     <c>UI.Controls.ToolUpdate.UpdateTool(Uri Tool)</c> <br/>
    /// Required DataControllerAccess for
    /// <see cref="MachineApplicationType.Licensed"/>
    ///     No <br/>
    /// Defaultconstructor
    ///     No <br/>
    /// </remarks>
    [DataContract]
    public sealed class ToolUpdateConfiguration : OfflineControlConfiguration
    {
        /// <summary>
        /// key for the Syringe-Type-List
        /// </summary>
        public const string SyringeType = "SyringeType";
        /// <summary>
        /// key for the Needle-Type-list
        /// - Types for classic Needle
        /// </summary>
        public const string NeedleType = "NeedleType";
        /// <summary>
        /// key for the GenericToolTypes
        /// - Types for generic tool
        /// </summary>
        public const string GenericToolTypeParameter = "GenericToolType";
        /// <summary>
        /// Key for the list of types for the guide of the needle
        /// </summary>
        public const string NeedleGuideType = "NeedleGuideType";
        /// <summary>
        /// Key for the type of the holder of the guided needle
        /// </summary>
        public const string AdapterType = "AdapterType";
        /// <summary>
        /// Key of the type for the dilutor of a dilutor syringe
        /// </summary>
        public const string DilutorParameter = "Dilutor";
        /// <summary>
        /// Key for the adapter type list
        /// </summary>
        public const string TipAdapterType = "TipAdapterType";
        /// <summary>
        /// Key for GasbenchNeedleMode
        /// </summary>
        public const string GasbenchNeedleMode = "NeedleMode";
        /// <summary>
        /// Key for GasbenchLeftNeedleMode
        /// </summary>
        public const string GasbenchLeftNeedleType = "LeftNeedleType";
        /// <summary>
        /// Key for GasbenchRightNeedleMode
        /// </summary>
        public const string GasbenchRightNeedleType = "RightNeedleType";

        /// <summary>
        /// The tool data object 
        /// </summary>
        private IMachineObjectData toolData;
        /// <summary>
        /// The robot
        /// </summary>
        private Robot robot;
        /// <summary>
        /// The smart object machine object data
        /// </summary>
        private IMachineObjectData smartObjectMachineObjectData;

        /// <summary>
        /// Message used when the reloaded arm has no tool reference; it reaches callers as the text
        /// of the thrown exception.
        /// </summary>
        internal static string ERROR_NOTOOL = "There is no Tool mounted!";

        #region Constructors

        /// <summary>
        /// Required for serialization.
        /// Use ToolUpdateConfiguration.Init(tool) to create the token
        /// </summary>
        internal ToolUpdateConfiguration()
        {
            // Provide a default constructor.
        }

        /// <summary>
        /// Internal constructur to init the ToolUpdate.
        /// </summary>
        /// <param name="toolToConfigure">The tool to configure.</param>
        internal ToolUpdateConfiguration(Uri toolToConfigure)
        {
            // Only the address is stored here; tool data, the robot and the smart object are
            // loaded on first access through their properties.
            this.Tool = toolToConfigure;
        }
        #endregion

        #region Overrides
        /// <summary>
        /// Validates the local tool configuration state. 
        /// </summary>
        /// <exception cref="ArgumentNullException">The required <see cref="Tool"/> is <see langword="null"/></exception>
        public override void ValidateParameters()
        {
            // Tool is the only required parameter, so this is the single check before the
            // configuration is serialized.
            if (Tool == null)
            {
                throw new ArgumentNullException("The Tool parameter is Null. Use ToolUpdateConfiguration.Init(tool) to create the token");
            }
        }

        /// <summary>
        /// Enumerates the required ParameterNames currently this is the Tool.
        /// </summary>
        public override IEnumerable<string> RequiredParameterNames
        {
            get
            {
                // Must list the same name as the Tool data member, since this is the parameter the
                // caller has to supply.
                yield return "Tool";
            }
        }

        /// <summary>
        /// Requests all parameter types
        /// </summary>
        public override IEnumerable<MachineObjectReference> RequestMachineDataObjects
        {
            // Yields nothing: the type lists are read from the tool's own data, so no extra
            // machine objects are requested.
            get
            {
                // nothing to request because all known child types are already contained in the (previous) Tool object.
                yield break;
            }
        }
        #endregion

        /// <summary>
        /// Returns all types of Syringes
        /// </summary>
        /// <returns>The list of syringes</returns>
        internal IEnumerable<IMachineObjectData> GetSyringes()
        {
            // Each Get method asks the robot for types matching the tool under one of the key
            // constants above; reading Robot builds it on first use, and a null Tool fails inside
            // FromAddress.
            return Robot.GetMatchingTypes(MachineObjectReference.FromAddress(Tool), SyringeType);            
        }

        /// <summary>
        /// Returns the adapter types
        /// </summary>
        /// <returns></returns>
        internal IEnumerable<IMachineObjectData> GetAdapterTypes()
        {
            return Robot.GetMatchingTypes(MachineObjectReference.FromAddress(Tool), AdapterType);   
        }
        
        /// <summary>
        /// Returns a list of all available Dilutors
        /// </summary>
        /// <returns>The list of dilutors</returns>
        internal IEnumerable<IMachineObjectData> GetDilutor()
        {
            return Robot.GetMatchingTypes(MachineObjectReference.FromAddress(Tool), DilutorParameter);
        }

        /// <summary>
        /// Gets the needle types
        /// </summary>
        /// <returns></returns>
        internal IEnumerable<IMachineObjectData> GetNeedles()
        {
            return Robot.GetMatchingTypes(MachineObjectReference.FromAddress(Tool), NeedleType);
        }

        /// <summary>
        /// Gets the generic tool types
        /// </summary>
        /// <returns></returns>
        internal IEnumerable<IMachineObjectData> GetGenericToolTypes()
        {
            return Robot.GetMatchingTypes(MachineObjectReference.FromAddress(Tool), GenericToolTypeParameter);
        }

        /// <summary>
        /// The view model of the control showing this configuration (set by the control).
        /// </summary>
        internal object ViewModel { get; set; }

        #region OfflineData set

        /// <summary>
        /// The given tool.
        /// </summary>
        [DataMemberAttribute]
        public Uri Tool { get; set; }

        /// <summary>
        /// The selected syringe
        /// </summary>
        [DataMemberAttribute]
        public Uri NewSyringe { get; set; }

        /// <summary>
        /// The selected needle
        /// </summary>
        [DataMemberAttribute]
        public Uri NewNeedle { get; set; }

        /// <summary>
        /// The selected adapter type
        /// </summary>
        [DataMemberAttribute]
        public Uri SelectedAdapterType { get; set; }

        /// <summary>
        /// The selected guide type (as int)
        /// </summary>
        [DataMemberAttribute]
        public int SelectedNeedleGuidType { get; set; }

        /// <summary>
        /// The selected left needle type
        /// </summary>
        [DataMemberAttribute]
        public Uri SelectedGasbenchLeftNeedleType{ get; set; }

        /// <summary>
        /// The selected right needle type
        /// </summary>
        [DataMemberAttribute]
        public Uri SelectedGasbenchRightNeedleType { get; set; }

        /// <summary>
        /// The selected gasbench needle type
        /// </summary>
        [DataMemberAttribute]
        public int SelectedGasbenchNeedleMode { get; set; }
        #endregion


        /// <summary>
        /// MachinedateDataObject - the Locationtype from the given tool
        /// </summary>
        internal IMachineObjectData ToolData
        {
            get
            {
                // Loaded once and cached; stays null while Tool is null, and a later change of
                // Tool does not refresh the cached value.
                if (this.toolData == null && this.Tool != null)
                {
                    MachineObjectReference toolID = MachineObjectReference.FromAddress(this.Tool);
                    this.toolData = this.DataService.GetMachineObject(toolID);
                }

                return toolData;
            }

            private set
            {
                this.toolData = value;
            }
        }

        /// <summary>
        /// Gets the collection of references for an enumparameter configured with the description provided.
        /// </summary>
        /// <param name="parameterDescription">The parameterdescription.</param>
        /// <returns>A collection of references.</returns>
        public IEnumerable<MachineObjectReference> GetEnumMachineObjectReferenceList(string parameterDescription)
        {
            // Reads the ToolData property, so the tool data is loaded on first use.
            return this.DataService.GetMatchingObjects(this.ToolData.GetReference(), (ParameterDescription<MachineObjectReference>)((IParameterContainer)this.ToolData).GetParameter<MachineObjectReference>(parameterDescription).Description);
        }

        /// <summary>
        /// Gets the robot.
        /// </summary>
        /// <value>
        /// The robot.
        /// </value>
        internal Robot Robot
        {
            get
            {
                // The robot is built lazily; CreateRobot assigns the field itself, so its return
                // value is not needed here.
                if (robot == null)
                {
                    this.CreateRobot(this.DataService);
                }
                return robot;
            }

            set
            {
                this.robot = value;
            }
        }


        /// <summary>
        /// Gets the smart object.
        /// </summary>
        /// <value>
        /// The smart object.
        /// </value>
        internal IMachineObjectData SmartObjectMachineObjectData
        {
            get
            {
                if (smartObjectMachineObjectData == null && ToolData != null)
                {
                    // The first child described as a smart syringe or a smart SPME is taken; a
                    // tool with neither yields null.
                    var smartObjectID = ToolData.Children.FirstOrDefault(p => p.DescriptionName == "SmartSyringeDescription" || p.DescriptionName == "SmartSpmeDescription");

                    if (smartObjectID == null)
                    {
                        // Nothing is cached on a miss, so every later read repeats the child
                        // lookup.
                        return null;
                    }

                    this.smartObjectMachineObjectData = this.DataService.GetMachineObject(smartObjectID);
                }

                return this.smartObjectMachineObjectData;
            }

            private set
            {
                this.smartObjectMachineObjectData = value;
            }
        }

        /// <summary>
        /// Create robot with the given service.
        /// </summary>
        /// <param name="dataService">The data service.</param>
        /// <returns>A robot instance.</returns>
        private Robot CreateRobot(IMachineDataService dataService)
        {
            // Assigned before loading the arms so that later reads of Robot in this method see the
            // new instance instead of building another one.
            this.Robot = new Robot(dataService);
            this.Robot.LoadRobotArms();
            foreach (var arm in this.Robot.GetValidArms())
            {
                // Each valid arm refreshes its controller data and tool reference before any of
                // them is queried.
                arm.UpdateControllerDataAndSetToolReference();
            }

            return this.Robot;
        }

        /// <summary>
        /// reLoads the <see cref="Robot"/> object with the given <see cref="IDataService"/>
        /// </summary>
        /// <param name="armToReload">The arm to reload.</param>
        /// <param name="dataService">The data service to use.</param>
        /// <returns>the restored <see cref="Robot"/> object property</returns>
        internal Robot ReloadWithGivenDatasource(RobotArm armToReload, IMachineDataService dataService)
        {
            //save the original robot and restore it afterwards
            Robot backup = this.Robot;
            // The finally block puts the previous robot back even if an exception is thrown, so
            // the reload never replaces the instance this configuration keeps.
            try
            {
                //reload the robot with the given Arm
                this.Robot = this.CreateRobot(dataService);

                // Arms are matched by ObjectId, because the arm passed in belongs to a different
                // robot instance.
                var robotArmIdentifier = this.Robot.GetValidArms().FirstOrDefault(a => a.Arm.ObjectId == armToReload.Arm.ObjectId);

                if (robotArmIdentifier == null)
                {
                    throw new DriverResourceNotAvailableException("There is no valid robot Arm!");
                }

                if (robotArmIdentifier.ToolReference == null)
                {
                    throw new DriverOperationFailedException(ERROR_NOTOOL);
                }

                // update the Tool and the ToolData
                this.Tool = robotArmIdentifier.ToolReference.Address;
                // Tool, ToolData and the smart object stay set to the reloaded values; only Robot
                // is put back afterwards.
                this.ToolData = robotArmIdentifier.ToolData;

                // update the smart object machine object data
                this.SmartObjectMachineObjectData = null;
                if (this.ToolData != null)
                {
                    var smartObjectID = this.ToolData.Children.FirstOrDefault(p => p.DescriptionName == "SmartSyringeDescription" || p.DescriptionName == "SmartSpmeDescription");

                    if (smartObjectID != null)
                    {
                        // Loaded from the given data service; if no smart child is found, no
                        // smart object is cached.
                        this.SmartObjectMachineObjectData = dataService.GetMachineObject(smartObjectID);
                    }
                }

                //the reloaded Robot
                return this.Robot;
            }
            finally
            {
                // Runs after the return value has been computed, so the caller still gets the
                // reloaded robot while the property holds the backup again.
                this.Robot = backup;
            }
        }

        #region PostConfiguration

        /// <summary>
        /// The tool status.
        /// </summary>
        [DataMemberAttribute]
        public int Status { get; set; }

        /// <summary>
        /// The maximum strokes-left of a needle.
        /// </summary>
        [DataMemberAttribute]
        public int MaximumStrokesCount { get; set; }

        /// <summary>
        /// The expiry duration of the tool.
        /// </summary>
        [DataMemberAttribute]
        public int ExpiryDuration { get; set; }

        /// <summary>
        /// The Userdescription1
        /// </summary>
        [DataMemberAttribute]
        public string UserDescription1 { get; set; }

        /// <summary>
        /// The Userdescription2
        /// </summary>
        [DataMemberAttribute]
        public string UserDescription2 { get; set; }

        /// <summary>
        /// If this tool configuration is for the generic tool.
        /// </summary>
        [DataMemberAttribute]
        public bool IsGenericTool { get; set; }

        /// <summary>
        /// If this tool is a PIPETTE type tool.
        /// </summary>
        [DataMemberAttribute]
        public bool IsPipetteTool { get; set; }

        /// <summary>
        /// Gets a value indicating whether this instance has a smart syringe.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance has smart syringe; otherwise, <c>false</c>.
        /// </value>
        [DataMemberAttribute]
        public bool HasSmartSyringe { get; set; }

        /// <summary>
        /// Serialized flag stating whether the tool sits in the head.
        /// </summary>
        [DataMemberAttribute]
        public bool IsToolInHead { get; set; }

        /// <summary>
        /// Location names are serialized for display with the tool.
        /// </summary>
        [DataMemberAttribute]
        public string ParentLocationName { get; set; }
        
        [DataMemberAttribute]
        public string LocationName { get; set; }
        
        /// <summary>
        /// Gets a value indicating whether this instance is a smart spme.
        /// </summary>
        /// <value>
        /// <c>true</c> if instance is a smart spme; otherwise, <c>false</c>.
        /// </value>
        [DataMemberAttribute]
        public bool IsSmartSpme { get; set; }

        /// <summary>
        /// Gets a value indicating whether this instance is a smart syringe.
        /// </summary>
        /// <value>
        /// <c>true</c> if instance is a smart syringe; otherwise, <c>false</c>.
        /// </value>
        [DataMemberAttribute]
        public bool IsSmartSyringe { get; set; }

        /// <summary>
        /// Gets a value indicating whether this instance has a temperature control.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance has temperature control; otherwise, <c>false</c>.
        /// </value>
        [DataMemberAttribute]
        public bool HasTemperatureControl { get; set; }

        /// <summary>
        /// Gets or sets the x axis lower boundary.
        /// </summary>
        [DataMemberAttribute]
        public Quantity XAxisLowerBoundary { get; set; }

        /// <summary>
        /// Gets or sets the x axis upper boundary.
        /// </summary>
        [DataMemberAttribute]
        public Quantity XAxisUpperBoundary { get; set; }

        /// <summary>
        /// Gets or sets the transfer tube volume.
        /// </summary>
        [DataMemberAttribute]
        public Quantity TransferTubeVolume { get; set; }

        /// <summary>
        /// Gets or sets the selected dilutor.
        /// </summary>
        [DataMemberAttribute]
        public Uri Dilutor { get; set; }

        /// <summary>
        /// Gets or sets the generic tool type.
        /// </summary>
        [DataMemberAttribute]
        public Uri GenericToolType { get; set; }

        #endregion
    }
}
