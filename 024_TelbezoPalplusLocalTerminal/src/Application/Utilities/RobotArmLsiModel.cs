namespace Telbezo.Palplus.LocalTerminal.Application.Utilities
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Telbezo.Palplus.Base;
    using Telbezo.Palplus.Base.Exceptions;
    using Telbezo.Palplus.Base.Extensions;
    using Telbezo.Palplus.Base.Mathematics;
    using Telbezo.Palplus.Base.Units;
    using Telbezo.Palplus.PalPlusApi;
    using Telbezo.Palplus.PalPlusObjects;
    using Telbezo.Palplus.PalPlusObjects.MachineObjects;
    using Telbezo.Palplus.Base.ParameterFramework;

    /// <summary>
    /// Class for Lsi Robot Arm
    /// </summary>
    public class RobotArmLsiModel : RobotArmModelBase
    {
        /// <summary>
        /// Hold references to child drives.
        /// </summary>
        private IPalDriveLinear driveX;

        /// <summary>
        /// Hold references to child drives.
        /// </summary>
        private IPalDriveLinear driveY;

        /// <summary>
        /// W axis.
        /// </summary>
        private IPalDriveLinear driveWLsiRsi;

        /// <summary>
        /// Z axis.
        /// </summary>
        private IPalDriveLinear driveZLsiRsi;

        /// <summary>
        /// Hold the axis limits of all axis.
        /// </summary>
        private readonly List<Quantity> upperAxisLimits = new List<Quantity>();

        /// <summary>
        /// Hold the axis limits of all axis.
        /// </summary>
        private readonly List<Quantity> lowerAxisLimits = new List<Quantity>();

        /// <summary>
        /// Position for Ejecting Wafers.
        /// </summary>
        private Vector ejectPosition;

        /// <summary>
        /// Retraction Height Offset.
        /// </summary>
        private readonly Quantity retractionHeightOffset = new Quantity(0.5, "cm");

        /// <summary>
        /// Calibration flags of the X, Y and Z axes.
        /// </summary>
        private readonly bool[] isCalibrated = new bool[3];

        /// <summary>
        /// Homing flags of the X, Y and Z axes.
        /// </summary>
        private readonly bool[] isHomed = new bool[3];

        /// <summary>
        /// Adapter control object of Robot Arm.
        /// </summary>
        private IMachineObjectData adapterControl;

        /// <summary>
        /// Initializes a new instance of the <see cref="RobotArmLsiModel"/> class.
        /// </summary>
        /// <param name="dataService">The data service.</param>
        /// <param name="robotArmReference">The robot arm reference.</param>
        /// <param name="typeProvider">types of robot arm depended objects.</param>
        public RobotArmLsiModel(IMachineDataService dataService, MachineObjectReference robotArmReference, IRobotArmTypeProvider typeProvider)
           : base(dataService, robotArmReference, typeProvider)
        {
        }

        /// <summary>
        /// Gets the Positions of all the upper axes.
        /// </summary>
        /// <value>
        /// The upper axes limit.
        /// </value>
        public Vector UpperAxesLimit
        {
            // Throws if the limits have not been retrieved yet, because the list then holds fewer
            // than three entries. Index 0 is X, 1 is Y
            // and 2 is Z.
            get { return new Vector(this.upperAxisLimits[0], this.upperAxisLimits[1], this.upperAxisLimits[2]); }
        }

        /// <summary>
        /// Gets the Positions of all the lower axes.
        /// </summary>
        /// <value>
        /// The lower axes limit.
        /// </value>
        public Vector LowerAxesLimit
        {
            // Same indexing as the upper limits: 0 is X, 1 is Y, 2 is Z. A list shorter than three
            // throws here.
            get { return new Vector(this.lowerAxisLimits[0], this.lowerAxisLimits[1], this.lowerAxisLimits[2]); }
        }

        /// <summary>
        /// Invalidates this instance.
        /// </summary>
        public void Invalidate()
        {
            this.IsValid = false;
        }

        /// <summary>
        /// Gets the Adapter control object of Robot Arm
        /// </summary>
        public IMachineObjectData AdapterControl
        {
            get { return this.adapterControl; }
        }

        /// <summary>
        /// Gets the axis.
        /// </summary>
        /// <param name="axis">The axis.</param>
        /// <returns>Drive reference</returns>
        public override IMachineObjectData GetAxis(RobotAxis axis)
        {
            // Any axis not matched below yields null, and so does a drive that was not found among
            // the children during reload.
            IMachineObjectData array = null;
            switch (axis)
            {
                case RobotAxis.W:
                    array = this.driveWLsiRsi;
                    break;
                case RobotAxis.X:
                    array = this.driveX;
                    break;
                case RobotAxis.Y:
                    array = this.driveY;
                    break;
                case RobotAxis.Z:
                    array = this.driveZLsiRsi;
                    break;
            }

            return array;
        }

        /// <summary>
        /// Gets the upper axis limit.
        /// </summary>
        /// <param name="axis">The axis.</param>
        /// <returns>Upper axis limit.</returns>
        public override Quantity GetUpperAxisLimit(RobotAxis axis)
        {
            // This zero-metre result is returned both when no limits are loaded and for an axis
            // other than X, Y or Z, such as W.
            Quantity upperAxisLimit = new Quantity(0, "m");

            // The count check guards only against an empty list. A partial list, for example one
            // without Y, can still throw on index 1 or 2.
            if (this.upperAxisLimits.Count != 0)
            {
                switch (axis)
                {
                    case RobotAxis.X:
                        upperAxisLimit = this.upperAxisLimits[0];
                        break;
                    case RobotAxis.Y:
                        upperAxisLimit = this.upperAxisLimits[1];
                        break;
                    case RobotAxis.Z:
                        upperAxisLimit = this.upperAxisLimits[2];
                        break;
                }
            }

            return upperAxisLimit;
        }

        /// <summary>
        /// Gets the lower axis limit.
        /// </summary>
        /// <param name="axis">The axis.</param>
        /// <returns>Lower axis limit.</returns>
        public override Quantity GetLowerAxisLimit(RobotAxis axis)
        {
            // Mirrors the upper limit: zero metres when the list is empty or the axis is not X, Y
            // or Z.
            Quantity lowerAxisLimit = new Quantity(0, "m");

            if (this.lowerAxisLimits.Count != 0)
            {
                switch (axis)
                {
                    case RobotAxis.X:
                        lowerAxisLimit = this.lowerAxisLimits[0];
                        break;
                    case RobotAxis.Y:
                        lowerAxisLimit = this.lowerAxisLimits[1];
                        break;
                    case RobotAxis.Z:
                        lowerAxisLimit = this.lowerAxisLimits[2];
                        break;
                }
            }

            return lowerAxisLimit;
        }

        /// <summary>
        /// Reloads the robot arm.
        /// </summary>
        protected override void ReloadInternal()
        {
            try
            {
                // Control that the cached objects are tagged as invalid to prevent serving invalid objects to other clients.
                this.IsValid = false;
                this.MountedTool = null;
                this.teachingReference = new Vector(0, 0, 0, "m");
                this.teachingReferenceRightArm = new Vector(0, 0, 0, "m");

                // With no reference point reference the method ends with IsValid still false and
                // nothing loaded.
                if (this.robotArmReference != null && this.referencePointReference != null)
                {
                    RobotArmLsi lsiRobot = this.dataService.GetMachineObject(this.robotArmReference, ParameterFragment.MemoryRead).ToModelObject<RobotArmLsi>();
                    this.referencePoint = this.dataService.GetMachineObject(this.referencePointReference, ParameterFragment.MemoryRead).ToModelObject<IReferencePoint>();

                    // Leaves IsValid false, so limit and flag retrieval will skip this instance.
                    if (lsiRobot == null || this.referencePoint == null)
                    {
                        return;
                    }

                    this.robotArm = lsiRobot;
                    this.teachingReference = this.referencePoint.TeachingReference.Value;
                    this.teachingReferenceRightArm = this.referencePoint.TeachingReferenceRightArm.Value;
                    this.referencePointId = this.referencePoint.ReferencePointId.Value;
                    this.ejectPosition = lsiRobot.EjectPosition.Value;
                    // The stored minimum sits 0.5 cm below the configured value. For example, a
                    // configured 10 cm gives 9.5 cm.
                    this.MinRetractionHeight = lsiRobot.MinRetrHeight.QuantityValue - this.retractionHeightOffset;
                    this.HomingStrategy = (HomingStrategy)lsiRobot.HomingStrategy.Value;

                    foreach (MachineObjectReference child in this.robotArm.Children)
                    {
                     // Children are matched by exact description name. A child matching no name is
                     // ignored, and a later child of the same type overwrites an earlier one.
                     if (child.DescriptionName.Equals(this.TypeProvider.DriveXTypeName))
                        {
                            this.driveX = this.dataService.GetMachineObject(child, ParameterFragment.MemoryRead).ToModelObject<IPalDriveLinear>();
                        }
                     else if (child.DescriptionName.Equals(this.TypeProvider.DriveYTypeName))
                        {
                            this.driveY = this.dataService.GetMachineObject(child, ParameterFragment.MemoryRead).ToModelObject<IPalDriveLinear>();
                        }
                     else if (child.DescriptionName.Equals(this.TypeProvider.DriveZTypeName))
                        {
                            this.driveZLsiRsi = this.dataService.GetMachineObject(child, ParameterFragment.MemoryRead).ToModelObject<IPalDriveLinear>();
                        }
                        else if (child.DescriptionName.Equals(this.TypeProvider.DriveWTypeName))
                        {
                            this.driveWLsiRsi = this.dataService.GetMachineObject(child, ParameterFragment.MemoryRead).ToModelObject<IPalDriveLinear>();
                        }
                        else if (child.DescriptionName.Equals(this.TypeProvider.AdapterControlTypeName))
                        {
                            this.adapterControl = this.dataService.GetMachineObject(child, ParameterFragment.MemoryRead).ToModelObject<AdapterControl>();

                            if (this.adapterControl != null)
                            {
                                // The first child whose description has the ITool capability
                                // becomes the mounted tool. With none, it stays null.
                                this.MountedTool = null;
                                foreach (MachineObjectReference toolReference in this.adapterControl.Children)
                                {
                                    IMachineObjectDescriptionData description = this.dataService.GetMachineObjectDescription(toolReference.DescriptionName);

                                    if (description != null && description.HasCapability("ITool"))
                                    {
                                        this.MountedTool = this.dataService.GetMachineObject(toolReference, ParameterFragment.MemoryRead);

                                        break;
                                    }
                                }
                            }
                        }
                    }

                    // Reached only when both objects loaded. A PalException anywhere above lands
                    // in the catch and leaves the instance invalid.
                    this.IsValid = true;
                }
            }
            catch (PalException ex)
            {
                this.logger.ErrorException("Couldn't reload robotArm model. ", ex);
                this.IsValid = false;
            }
        }
        
        /// <summary>
        /// Retrieves the axes limits.
        /// </summary>
        public override void RetrieveAxesLimits()
        {
            // Returns without touching the lists, so earlier limits, or an empty list, remain in
            // use.
            if (!this.IsValid)
            {
                return;
            }

            try
            {
                // Both lists are cleared first so that X, Y and Z are appended in that order. If
                // any drive is missing or its description is null, all three axes fall back to
                // the defaults.
                this.lowerAxisLimits.Clear();
                this.upperAxisLimits.Clear();

                if (this.driveX == null || this.driveY == null || this.driveZLsiRsi == null)
                {
                    this.SetDefaultAxesLimits();
                    return;
                }

                IPalDriveLinear lDriveXDescription = this.dataService.GetMachineObject(this.driveX.GetReference(), ParameterFragment.MemoryRead).ToModelObject<IPalDriveLinear>();

                if (lDriveXDescription != null)
                {
                    this.upperAxisLimits.Add(lDriveXDescription.UpperAxisLimit.QuantityValue);
                    this.lowerAxisLimits.Add(lDriveXDescription.LowerAxisLimit.QuantityValue);
                }

                IPalDriveLinear lDriveYDescription = this.dataService.GetMachineObject(this.driveY.GetReference(), ParameterFragment.MemoryRead).ToModelObject<IPalDriveLinear>();

                if (lDriveYDescription != null)
                {
                    this.upperAxisLimits.Add(lDriveYDescription.UpperAxisLimit.QuantityValue);
                    this.lowerAxisLimits.Add(lDriveYDescription.LowerAxisLimit.QuantityValue);
                }

                IPalDriveLinear lDriveZDescription = 
                    this.dataService.GetMachineObject(this.driveZLsiRsi.GetReference(), ParameterFragment.MemoryRead).ToModelObject<IPalDriveLinear>();

                if (lDriveZDescription != null)
                {
                    this.upperAxisLimits.Add(lDriveZDescription.UpperAxisLimit.QuantityValue);
                    this.lowerAxisLimits.Add(lDriveZDescription.LowerAxisLimit.QuantityValue);
                }

                if (this.upperAxisLimits.Count != 3)
                {
                    this.SetDefaultAxesLimits();
                }
            }
            catch (PalException ex)
            {
                this.logger.ErrorException("Couldn't retrieve axis limits. ", ex);
                // Only a PalException falls back to the defaults. Any other exception propagates
                // with the lists possibly partly filled.
                this.SetDefaultAxesLimits();
            }
        }

        /// <summary>
        /// Gets the tool control.
        /// </summary>
        /// <value>
        /// The tool control.
        /// </value>
        protected override IToolControl ToolControl
        {
            get { return null; }
        }

        /// <summary>
        /// Sets the default axes limits.
        /// </summary>
        protected override void SetDefaultAxesLimits()
        {
            // The defaults fill all three slots in X, Y, Z order: lower limits 0 m, upper limits
            // 1.5 m, 1 m and 1 m.
            this.lowerAxisLimits.Clear();
            this.lowerAxisLimits.Add(new Quantity(0, "m"));
            this.lowerAxisLimits.Add(new Quantity(0, "m"));
            this.lowerAxisLimits.Add(new Quantity(0, "m"));

            this.upperAxisLimits.Clear();
            this.upperAxisLimits.Add(new Quantity(1.5, "m"));
            this.upperAxisLimits.Add(new Quantity(1, "m"));
            this.upperAxisLimits.Add(new Quantity(1, "m"));
        }

        /// <summary>
        /// Retrieves the calibration and homing flags.
        /// The flags are retrieved by each axis and not from the rotation because this is how they are set in create the machine parameter.
        /// </summary>
        public override void RetrieveCalibrationAndHomingFlags()
        {
            // An invalid instance reports every axis as neither calibrated nor homed.
            if (this.IsValid && this.driveX != null && this.driveY != null && this.driveZLsiRsi != null)
            {
                try
                {
                    IPalDriveLinear driveX = this.dataService.GetMachineObject(this.driveX.GetReference(), ParameterFragment.MemoryRead).ToModelObject<IPalDriveLinear>();

                    // A null drive keeps that axis's previous flags instead of clearing them.
                    if (driveX != null)
                    {
                        this.isCalibrated[0] = this.IsDriveCalibrated(driveX);
                        this.isHomed[0] = this.IsDriveHomed(driveX);
                    }

                    IPalDriveLinear driveY = this.dataService.GetMachineObject(this.driveY.GetReference(), ParameterFragment.MemoryRead).ToModelObject<IPalDriveLinear>();
                    
                    if (driveY != null)
                    {
                        this.isCalibrated[1] = this.IsDriveCalibrated(driveY);
                        this.isHomed[1] = this.IsDriveHomed(driveY);
                    }

                    IPalDriveLinear driveZ = this.dataService.GetMachineObject(this.driveZLsiRsi.GetReference(), ParameterFragment.MemoryRead).ToModelObject<IPalDriveLinear>();

                    if (driveZ != null)
                    {
                        this.isCalibrated[2] = this.IsDriveCalibrated(driveZ);
                        this.isHomed[2] = this.IsDriveHomed(driveZ);
                    }
                }
                catch (PalException ex)
                {
                    // On failure all flags are cleared, so the arm reads as neither calibrated nor
                    // homed.
                    this.logger.ErrorException("Couldn't retrieve calibration flags. ", ex);
                    this.isCalibrated[0] = false;
                    this.isCalibrated[1] = false;
                    this.isCalibrated[2] = false;
                    this.isHomed[0] = false;
                    this.isHomed[1] = false;
                    this.isHomed[2] = false;
                }
            }
            else
            {
                this.isCalibrated[0] = false;
                this.isCalibrated[1] = false;
                this.isCalibrated[2] = false;
                this.isHomed[0] = false;
                this.isHomed[1] = false;
                this.isHomed[2] = false;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is robot arm calibrated.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is robot arm calibrated; otherwise, <c>false</c>.
        /// </value>
        public override bool IsRobotArmCalibrated
        {
            // True only when X, Y and Z are all calibrated. The W axis is never tracked.
            get { return this.isCalibrated.All(x => x); }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is robot arm homed.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is robot arm homed; otherwise, <c>false</c>.
        /// </value>
        public override bool IsRobotArmHomed
        {
            // True only when X, Y and Z are all homed.
            get { return this.isHomed.All(x => x); }
        }

        /// <summary>
        /// Sets the calibration flag.
        /// </summary>
        /// <param name="axis">The axis how must have the flag set.</param>
        /// <param name="value">if set to <c>true</c> [value].</param>
        public override void SetCalibrationFlag(IMachineObjectData axis, bool value)
        {
            try
            {
                // This check sits inside the try, but only PalException is caught, so the
                // ArgumentNullException reaches the caller unlogged.
                if (axis == null)
                {
                    throw new ArgumentNullException("axis");
                }

                // The change is made on an update object and persisted at once. The cached drive
                // objects and isCalibrated are not refreshed, so RetrieveCalibrationAndHomingFlags
                // must run again.
                IMachineObjectData updatedObj = axis.CreateUpdateObject();
                updatedObj.SetValue("IsCalibrated", value);
                this.dataService.SaveMachineObject(updatedObj);
            }
            catch (PalException ex)
            {
                this.logger.ErrorException("Error while saving calibration flag: ", ex);
                // Rethrown after logging, so the caller must handle the save failure.
                throw;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this adapter needs the unloaded parkstation for calibrating motors.
        /// </summary>
        /// <value>
        /// <c>true</c> if needs parkstation; otherwise, <c>false</c>.
        /// </value>
        public override bool NeedsParkstationToCalibrateDrives
        {
            get { return false; }
        }

        /// <summary>
        /// Clears the calibration flags of motors.
        /// </summary>
        public override void ClearCalibrationFlags()
        {
            // GetAxis returns null for drives that were not loaded, and that null makes
            // SetCalibrationFlag throw. A failure on X stops Y and Z from being cleared.
            this.SetCalibrationFlag(this.GetAxis(RobotAxis.X), false);
            this.SetCalibrationFlag(this.GetAxis(RobotAxis.Y), false);
            this.SetCalibrationFlag(this.GetAxis(RobotAxis.Z), false);
        }

        /// <summary>
        /// Gets a value indicating whether the robot arm is mounted already with a tool.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is any mounted tool; otherwise, <c>false</c>.
        /// </value>
        public override bool IsToolAnyhowMounted
        {
            get { return this.IsToolMounted; }
        }

        /// <summary>
        /// Gets a value indicating whether the mounted tool is calibrated.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is mounted tool calibrated; otherwise, <c>false</c>.
        /// </value>
        public override bool IsMountedToolCalibrated
        {
            get
            {
                // Always reports true, whatever the state of MountedTool.
                return true;
            }
        }

        /// <summary>
        /// Gets the eject position.
        /// </summary>
        /// <value>
        /// The eject position.
        /// </value>
        public Vector EjectPosition
        {
            get
            {
                // An invalid instance yields the origin in metres rather than a stale eject
                // position.
                if (!this.IsValid)
                {
                    return new Vector(0, 0, 0, "m");
                }

                return this.ejectPosition;
            }
        }
    }
}
