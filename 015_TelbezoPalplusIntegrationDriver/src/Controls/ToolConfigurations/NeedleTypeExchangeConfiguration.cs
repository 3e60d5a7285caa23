/*
 * Holds the settings for exchanging the needle type on a robot arm's tool, and works out from
 * machine data which needle types can be chosen. The tool is identified by its Uri in Tool.
 * ToolData and Robot are both loaded lazily through DataService on first read, so a new or
 * deserialized instance needs a working DataService before either is read. Once ToolData is known,
 * UpdateNeedleTypeCandidates must run before UpdateSelectedNeedleType, which matches against that
 * candidate list. The two needle guide methods then read the NeedleGuideType parameter from
 * ToolData, and ReloadWithGivenDatasource runs this whole sequence against a robot built from
 * another data service.
 */
namespace Telbezo.Palplus.Integration.Driver.Controls.ToolConfigurations
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.Serialization;
    using Telbezo.Palplus.Base;
    using Telbezo.Palplus.Base.ParameterFramework;
    using Telbezo.Palplus.Integration.Driver.Exceptions;
    using Telbezo.Palplus.Integration.Driver.Implementation.Controls;
    using Telbezo.Palplus.PalPlusApi.Remote;
    using Telbezo.Palplus.PalPlusApi;
    using Telbezo.Palplus.PalPlusObjects;
    using Telbezo.Palplus.PalPlusObjects.MachineObjects;
    using Telbezo.Palplus.PalPlusObjects.Specialized.PalSystem;
    using NotImplementedException = System.NotImplementedException;
    using RobotArm = Telbezo.Palplus.PalPlusObjects.Specialized.PalSystem.RobotArm;

    #region XML Serialization Support
    /* If you want to create a Instance of a ControlConfiguration that is serializable than create a default constructor  *
     * This is because in Version 2.8 we serialize the created parameters to a son object. There is no other chance to       *
     * create an instance of such a structure. Before version 2.8 the instance was created by serializing the whole          *
     * configuration to a wrapped XML node. In this node the default contstructor was never used.                            */

    [Serializable]
    [DataContract]
    public sealed class NeedleTypeExchangeConfiguration : OfflineControlConfiguration
    {
        /// <summary>
        /// Has no DataMember attribute, so it is not serialized; after deserialization the Robot
        /// getter rebuilds it from DataService.
        /// </summary>
        private Robot robot;

        internal NeedleTypeExchangeConfiguration()
        {
            // only for userControlConvert.convertParameterWithDrivertableDatatoStruct
        }

        /// <summary>
        /// Sets only the identifying values; ToolData and Robot stay unset until they are first
        /// read.
        /// </summary>
        internal NeedleTypeExchangeConfiguration(
            Uri toolToConfigure, PalRemoteAddress hostAddress)
        {
            this.IsOfflineSimulation = false;
            this.Tool = toolToConfigure;
            this.HostAddress = hostAddress;
        }

        #region Internal Properties

        /// <summary>
        /// The first read with no robot builds one from DataService through CreateRobot, which
        /// stores it through this setter, so the getter then returns that new instance.
        /// </summary>
        internal Robot Robot
        {
            get
            {
                if (this.robot is null)
                {
                    this.CreateRobot(this.DataService);
                }
                return this.robot;
            }
            set
            {
                this.robot = value;
            }
        }


        /// <summary>
        /// Builds a robot on the given data service, loads its arms and, for each arm that
        /// GetValidArms returns, refreshes controller data and the tool reference. The result is
        /// also written to the Robot property, replacing any earlier robot, before it is returned.
        /// </summary>
        private Robot CreateRobot(IMachineDataService dataService)
        {
            this.Robot = new Robot(dataService);
            this.Robot.LoadRobotArms();
            foreach (var arm in this.Robot.GetValidArms())
            {
                arm.UpdateControllerDataAndSetToolReference();
            }
            return this.Robot;
        }

        /// <summary>
        /// Returns a robot built from dataService but leaves the Robot property as it was, because
        /// the finally block puts the saved instance back even when an exception is thrown. Reading
        /// Robot for the backup may itself build a robot from DataService if none exists yet.
        /// </summary>
        internal Robot ReloadWithGivenDatasource(
            RobotArm armToReload, IMachineDataService dataService, bool reloadOnlyRobot)
        {
            var robotBackup = this.Robot;
            try
            {
                this.Robot = this.CreateRobot(dataService);

                // When reloadOnlyRobot is false, the arm with the same Arm.ObjectId as armToReload
                // is looked up in the new robot, and its mounted tool becomes this configuration's
                // Tool and ToolData; these changes remain after the robot is restored.
                if (!reloadOnlyRobot)
                {

                    // find in new robot the arm to reload
                    var arm = this.Robot.GetValidArms().FirstOrDefault(a => a.Arm.ObjectId == armToReload.Arm.ObjectId);
                    if (arm is null)
                    {
                        throw new DriverResourceNotAvailableException("There is no valid robot Arm!");
                    }
                    if (arm.ToolReference is null)
                    {
                        throw new DriverOperationFailedException("There is no Tool mounted!");
                    }

                    this.Tool = arm.ToolReference.Address;
                    this.ToolData = arm.ToolData;
                    // These refreshes run inside the try, while Robot is still the new robot, so
                    // the candidate lookups go through the given data service rather than the
                    // previous one.
                    this.UpdateNeedleTypeCandidates();
                    this.UpdateSelectedNeedleType();
                    this.GetNeedleGuideTypes();
                    this.GetSelectedNeedleGuideType();
                }
                return this.Robot;

            }
            finally
            {
                this.Robot = robotBackup;
            }
        }

        /// <summary>
        /// Asks the robot for the needle exchange candidates of the current tool by its ObjectId,
        /// then resolves each reference to its machine object data, so NeedleTypeCandidatesData
        /// holds one entry per candidate in the same order.
        /// </summary>
        internal void UpdateNeedleTypeCandidates()
        {
            this.NeedleTypeCandidates = this.Robot.GetCandidatesForNeedleExchange(this.ToolData.ObjectId);
            this.NeedleTypeCandidatesData = new List<IMachineObjectData>();
            foreach (var item in this.NeedleTypeCandidates)
            {
                this.NeedleTypeCandidatesData.Add(this.Robot.GetMachineObject(item));
            }
        }

        /// <summary>
        /// NeedleTypeCandidates must already be set for Any to be called. The result stays null
        /// when there are no candidates or no child matches.
        /// </summary>
        internal void UpdateSelectedNeedleType()
        {
            this.SelectedNeedleType = null;
            if (this.NeedleTypeCandidates.Any())
            {
                // Only children that convert to a SmartSyringe and whose product number contains a
                // hyphen are matched; each such child overwrites the earlier result, so the last
                // one decides, even when it matches nothing.
                foreach (var childRef in this.ToolData.Children)
                {
                    var child = this.Robot.GetMachineObject(childRef).ToModelObject<SmartSyringe>();
                    if (child != null)
                    {
                        var prodNo = child.ProductNumber.Value;
                        if (prodNo.Contains("-"))
                        {
                            // A candidate name that contains a hyphen is compared by its part from
                            // the first hyphen on; otherwise the whole name is used. For example,
                            // candidate "AB-12" gives "-12", which product number "X-12" contains;
                            // candidate "12" also matches "X-12". The first matching candidate
                            // wins.
                            this.SelectedNeedleType = this.NeedleTypeCandidates.FirstOrDefault(
                                candidate => candidate.ObjectName.Contains("-")
                                    ? prodNo.Contains(candidate.ObjectName.Substring(candidate.ObjectName.IndexOf("-", StringComparison.Ordinal)))
                                    : prodNo.Contains(candidate.ObjectName));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Stores the NeedleGuideType parameter description from the tool's object description in
        /// NeedleGuideTypeDescription and returns it.
        /// </summary>
        internal IParameterDescription GetNeedleGuideTypes()
        {
            var val = -1;

            // candidates of the needle guide
            // just pick the value to get the correct order
            var tdDesc = this.ToolData.MachineObjectDescription;
            this.ToolData.TryGetValue(NeedleGuideType, out val);

            // get the parameter description for the enum
            // pick again from description because the params within machine object include a parameter beneath the enum parameter
            this.NeedleGuideTypeDescription = tdDesc.GetParameterDescription(NeedleGuideType);
            return this.NeedleGuideTypeDescription;
        }

        /// <summary>
        /// Copies the NeedleGuideType value that TryGetValue puts in its out argument into
        /// SelectedNeedleGuidType and returns it.
        /// </summary>
        internal int GetSelectedNeedleGuideType()
        {
            var val = -1;

            // selected value
            this.ToolData.TryGetValue(NeedleGuideType, out val);
            this.SelectedNeedleGuidType = val;
            return val;
        }
        #endregion Internal Properties

        public override IEnumerable<MachineObjectReference> RequestMachineDataObjects
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        public override IEnumerable<string> RequiredParameterNames
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Checks only that Tool is set.
        /// </summary>
        public override void ValidateParameters()
        {
            if (this.Tool == null)
            {
                throw new ArgumentNullException("The Tool parameter is Null. Use ToolUpdateConfiguration.Init(tool) to create the token");
            }
        }

        internal const string NeedleType = "NeedleType";
        internal const string NeedleGuideType = "NeedleGuideType";


        #region Parameters

        /// <summary>
        /// Gets or sets a value indicating whether isOfflineSimulation is used.
        /// </summary>
        [DataMember]
        internal bool IsOfflineSimulation
        {
            get;
            set;
        }

        [DataMember]
        public Uri Tool
        {
            get;
            set;
        }

        [DataMember]
        public PalRemoteAddress HostAddress
        {
            get;
            internal set;
        }

        [DataMember]
        public MachineObjectReference SelectedNeedleType
        {
            get;
            set;
        }

        [DataMember]
        public int SelectedNeedleGuidType
        {
            get;
            set;
        }

        [DataMember]
        public IEnumerable<MachineObjectReference> NeedleTypeCandidates
        {
            get;
            set;
        }
        /// <summary>
        /// Has no DataMember attribute, so it is not serialized; after deserialization only a call
        /// to GetNeedleGuideTypes fills it again.
        /// </summary>
        public IParameterDescription NeedleGuideTypeDescription
        {
            get;
            set;
        }

        [DataMember]
        public bool IsNeedleTypeChangeAvailableInFirmware
        {
            get;
            set;
        }

        [DataMember]
        public List<IMachineObjectData> NeedleTypeCandidatesData
        {
            get ;
            set;
        }

        private IMachineObjectData toolData;

        /// <summary>
        /// When nothing is cached and Tool is set, looks up the tool's address once through
        /// DataService and caches the result; with no Tool it returns null. The setter is private,
        /// so only a reload replaces it.
        /// </summary>
        [DataMember]
        public IMachineObjectData ToolData
        {
            get
            {
                if (this.toolData == null && this.Tool != null)
                {
                    var toolObj = MachineObjectReference.FromAddress(this.Tool);
                    this.toolData = this.DataService.GetMachineObject(toolObj);
                }
                return this.toolData;
            }
            private set
            {
                this.toolData = value;
            }
        }

        #endregion Parameters
    }

    #endregion XML Serialization Support
}
