/*
 * Holds the settings for exchanging a plunger on a robot arm's tool: the tool Uri, the host
 * address, a firmware availability flag and the tool's machine data. ToolData and Robot are loaded
 * lazily through DataService on first read, so a working DataService is needed before either is
 * read. ReloadWithGivenDatasource builds a robot from another data service and can switch Tool and
 * ToolData to the tool mounted on the matching arm, while the Robot property keeps its previous
 * value.
 */
namespace Telbezo.Palplus.Integration.Driver.Controls.ToolConfigurations
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.Serialization;
    using Telbezo.Palplus.Base;
    using Telbezo.Palplus.Integration.Driver.Exceptions;
    using Telbezo.Palplus.Integration.Driver.Implementation.Controls;
    using Telbezo.Palplus.PalPlusApi.Remote;
    using Telbezo.Palplus.PalPlusApi;
    using Telbezo.Palplus.PalPlusObjects;
    using Telbezo.Palplus.PalPlusObjects.Specialized.PalSystem;
    using NotImplementedException = System.NotImplementedException;

    #region XML Serialization Support
    [Serializable]
    [DataContract]
    public sealed class PlungerExchangeConfiguration : OfflineControlConfiguration
    {
        /// <summary>
        /// Not serialized because it has no DataMember attribute; the Robot getter rebuilds it from
        /// DataService when it is null.
        /// </summary>
        private Robot robot;

        internal PlungerExchangeConfiguration()
        {
            ; //only for userControlConvert.convertParameterWithDrivertableDatatoStruct
        }

        internal PlungerExchangeConfiguration(Uri toolToConfigure, PalRemoteAddress hostAddress)
        {
            this.IsOfflineSimulation = false;
            this.Tool = toolToConfigure;
            this.HostAddress = hostAddress;
        }

        #region Internal Properties

        /// <summary>
        /// The first read with no robot calls CreateRobot, which stores the new robot through this
        /// setter before the getter returns it.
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
        /// Loads the arms of a robot on the given data service and refreshes controller data and
        /// the tool reference of each valid arm. The robot also replaces whatever the Robot
        /// property held.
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
        /// The robot built from dataService is returned, but the finally block restores the
        /// previous Robot, even on exceptions. Reading Robot for the backup can itself build one
        /// from DataService.
        /// </summary>
        internal Robot ReloadWithGivenDatasource(RobotArm armToReload, IMachineDataService dataService, bool reloadOnlyRobot)
        {
            var robotBackup = this.Robot;
            try
            {
                this.Robot = this.CreateRobot(dataService);

                // Unless only the robot is reloaded, the arm matching armToReload by Arm.ObjectId
                // supplies the new Tool and ToolData; these survive the restore, and a missing arm
                // or tool ends the reload with an exception.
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
                }
                return this.Robot;

            }
            finally
            {
                this.Robot = robotBackup;
            }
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
        public bool IsPlungerExchangeAvailableInFirmware
        {
            get;
            set;
        }

        private IMachineObjectData toolData;

        /// <summary>
        /// Loads the tool's machine data from the Tool address once and caches it; returns null
        /// while Tool is null.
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
