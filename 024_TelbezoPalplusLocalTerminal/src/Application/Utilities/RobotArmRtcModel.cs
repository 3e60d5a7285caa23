/*
 * Models a robot arm built from five linear drives (V, W, X, Y, Z) and a tool control, all read as
 * machine objects through the data service. ReloadInternal reads the arm and reference point
 * objects and copies the teaching references, retraction height and homing strategy from them. It
 * then walks the arm's children, matching each description name from the type provider to a drive
 * field or to the tool control, and takes the tool control's first child with the ITool capability
 * as the mounted tool. RetrieveAxesLimits and RetrieveCalibrationAndHomingFlags re-read the X, Y
 * and Z drives, plus V for the flags. Both depend on IsValid, which this class sets true only at
 * the end of a successful reload. Limits are stored as X, Y, Z lists that the getters index, and
 * calibration and homing are stored as four flags that must all be true for the arm-level
 * properties.
 */
namespace Telbezo.Palplus.LocalTerminal.Application.Utilities
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Telbezo.Palplus.Base;
    using Telbezo.Palplus.Base.Exceptions;
    using Telbezo.Palplus.Base.Mathematics;
    using Telbezo.Palplus.Base.ParameterFramework;
    using Telbezo.Palplus.Base.Units;
    using Telbezo.Palplus.PalPlusApi;
    using Telbezo.Palplus.PalPlusObjects;
    using Telbezo.Palplus.PalPlusObjects.MachineObjects;

    /// <summary>
    /// Arm model whose state comes from the reload and the two Retrieve methods; the getters only
    /// read what those methods stored.
    /// </summary>
    public class RobotArmRtcModel : RobotArmModelBase, IRobotArmRtcModel, IRobotArmModel
    {
        #region Fields

        /// <summary>
        /// Slots are 0 = X, 1 = Y, 2 = Z, 3 = V; the W drive has no slot, so it never affects
        /// IsRobotArmCalibrated or IsRobotArmHomed.
        /// </summary>
        private readonly bool[] isCalibrated = new bool[4];
        private readonly bool[] isHomed = new bool[4];

        /// <summary>
        /// Subtracted from the arm's configured MinRetrHeight during reload, so a configured 10 cm
        /// becomes a MinRetractionHeight of 9.5 cm.
        /// </summary>
        private readonly Quantity retractionHeightOffset = new Quantity(0.5, "cm");

        /// <summary>
        /// Each drive field is assigned only when a child with the matching description name is
        /// found; ReloadInternal does not clear these fields first, so a drive missing from a later
        /// reload keeps its earlier object.
        /// </summary>
        private IPalDriveLinear driveV;
        private IPalDriveLinear driveW;
        private IPalDriveLinear driveX;
        private IPalDriveLinear driveY;
        private IPalDriveLinear driveZ;
        private IToolControl toolControl;

        /// <summary>
        /// Both lists stay empty until limits are retrieved or defaulted, then hold exactly three
        /// entries in X, Y, Z order; the pair is filled together so the two counts stay equal.
        /// </summary>
        private readonly List<Quantity> upperAxisLimits = new List<Quantity>();
        private readonly List<Quantity> lowerAxisLimits = new List<Quantity>();

        #endregion Fields

        #region Constructors

        public RobotArmRtcModel(IMachineDataService dataService, IRobotArmTypeProvider typeProvider)
            : this(
                dataService,
                dataService.GetMachineObjects(MachineObjectReference.FromDescription(typeProvider.RobotArmTypeName), ParameterFragment.None)
                    .FirstOrDefault().GetReference(),
                typeProvider)
        {
        }

        public RobotArmRtcModel(IMachineDataService dataService, MachineObjectReference robotArmReference, IRobotArmTypeProvider typeProvider)
            : base(dataService, robotArmReference, typeProvider)
        {
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Indexes the list directly, so it throws ArgumentOutOfRangeException while no limits have
        /// been loaded, unlike GetUpperAxisLimit, which returns 0 m in that case.
        /// </summary>
        public Vector UpperAxesLimit
        {
            get
            {
                return new Vector(this.upperAxisLimits[0], this.upperAxisLimits[1], this.upperAxisLimits[2]);
            }
        }

        public Vector LowerAxesLimit
        {
            get
            {
                return new Vector(this.lowerAxisLimits[0], this.lowerAxisLimits[1], this.lowerAxisLimits[2]);
            }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Returns null for V, W, X, Y or Z when that drive was not found during reload, and for
        /// any other enum value; SetCalibrationFlag turns such a null into an
        /// ArgumentNullException.
        /// </summary>
        public override IMachineObjectData GetAxis(RobotAxis axis)
        {
            IMachineObjectData drive = null;

            switch (axis)
            {
                case RobotAxis.V:
                    drive = this.driveV;
                    break;

                case RobotAxis.W:
                    drive = this.driveW;
                    break;

                case RobotAxis.X:
                    drive = this.driveX;
                    break;

                case RobotAxis.Y:
                    drive = this.driveY;
                    break;

                case RobotAxis.Z:
                    drive = this.driveZ;
                    break;
            }

            return drive;
        }

        /// <summary>
        /// Returns 0 m before limits are loaded and for V or W, since only X, Y and Z have stored
        /// limits (indices 0, 1, 2).
        /// </summary>
        public override Quantity GetUpperAxisLimit(RobotAxis axis)
        {
            var vector = new Quantity(0, "m");

            if (this.upperAxisLimits.Count == 0)
            {
                return vector;
            }

            switch (axis)
            {
                case RobotAxis.X:
                    vector = this.upperAxisLimits[0];
                    break;

                case RobotAxis.Y:
                    vector = this.upperAxisLimits[1];
                    break;

                case RobotAxis.Z:
                    vector = this.upperAxisLimits[2];
                    break;
            }

            return vector;
        }

        /// <summary>
        /// Same lookup as GetUpperAxisLimit on the lower list, with the same 0 m result for empty
        /// lists and for V or W.
        /// </summary>
        public override Quantity GetLowerAxisLimit(RobotAxis axis)
        {
            var vector = new Quantity(0, "m");

            if (this.lowerAxisLimits.Count == 0)
            {
                return vector;
            }

            switch (axis)
            {
                case RobotAxis.X:
                    vector = this.lowerAxisLimits[0];
                    break;

                case RobotAxis.Y:
                    vector = this.lowerAxisLimits[1];
                    break;

                case RobotAxis.Z:
                    vector = this.lowerAxisLimits[2];
                    break;
            }

            return vector;
        }

        /// <summary>
        /// After this call RetrieveAxesLimits returns without change and
        /// RetrieveCalibrationAndHomingFlags clears every flag, until a reload sets IsValid again.
        /// </summary>
        public void Invalidate()
        {
            this.IsValid = false;
        }

        /// <summary>
        /// True when the id matches the reference point, the mounted tool, any of the five drives
        /// or the tool control; null members are skipped, and |= lets every check run, so order
        /// does not matter.
        /// </summary>
        public override bool IsConcerned(Guid objectId)
        {
            var result = false;

            if (this.referencePoint != null)
            {
                result |= this.referencePoint.ObjectId.Equals(objectId);
            }

            if (this.mountedTool != null)
            {
                result |= this.mountedTool.ObjectId.Equals(objectId);
            }

            if (this.driveX != null)
            {
                result |= this.driveX.ObjectId.Equals(objectId);
            }

            if (this.driveY != null)
            {
                result |= this.driveY.ObjectId.Equals(objectId);
            }

            if (this.driveZ != null)
            {
                result |= this.driveZ.ObjectId.Equals(objectId);
            }

            if (this.driveV != null)
            {
                result |= this.driveV.ObjectId.Equals(objectId);
            }

            if (this.driveW != null)
            {
                result |= this.driveW.ObjectId.Equals(objectId);
            }

            if (this.toolControl != null)
            {
                result |= this.toolControl.ObjectId.Equals(objectId);
            }

            return result;
        }

        protected override void ReloadInternal()
        {
            try
            {
                // Cleared first so that an early return or a caught exception leaves the model
                // invalid; only reaching the end of the block sets it true.
                this.IsValid = false;
                this.MountedTool = null;

                // Zeroed up front so that teaching references from an earlier reload do not
                // survive one that stops early.
                this.teachingReference = new Vector(0, 0, 0, "m");
                this.teachingReferenceRightArm = new Vector(0, 0, 0, "m");

                // With either reference missing, the method ends with IsValid false and zero
                // teaching references.
                if (this.robotArmReference != null && this.referencePointReference != null)
                {
                    var robotArm =
                        this.dataService.GetMachineObject(this.robotArmReference, ParameterFragment.MemoryRead).ToModelObject<IRobotArm>();
                    this.referencePoint =
                        this.dataService.GetMachineObject(this.referencePointReference, ParameterFragment.MemoryRead).ToModelObject
                            <IReferencePoint>();

                    // The referencePoint field has already been overwritten by this point,
                    // possibly with null, while robotArm keeps its previous value when this return
                    // is taken.
                    if (robotArm == null || this.referencePoint == null)
                    {
                        return;
                    }

                    this.robotArm = robotArm;

                    this.teachingReference = this.referencePoint.TeachingReference.Value;
                    this.teachingReferenceRightArm = this.referencePoint.TeachingReferenceRightArm.Value;

                    this.referencePointId = this.referencePoint.ReferencePointId.Value;
                    // Example: a MinRetrHeight of 20 cm gives 20 cm − 0.5 cm = 19.5 cm.
                    this.MinRetractionHeight = this.robotArm.MinRetrHeight.QuantityValue - this.retractionHeightOffset;
                    // The stored integer is cast straight to the enum, so the cast accepts a
                    // number with no matching named member without error.
                    this.HomingStrategy = (HomingStrategy)this.robotArm.HomingStrategy.Value;

                    // Each child is compared with the type names in order and the first match
                    // wins; children matching none are ignored, and a later child with the same
                    // name replaces the earlier assignment.
                    foreach (var child in this.robotArm.Children)
                    {
                        if (child.DescriptionName.Equals(this.TypeProvider.DriveVTypeName))
                        {
                            // Drives are read here with ParameterFragment.None; the Retrieve
                            // methods re-read them by reference with MemoryRead instead of using
                            // these objects' values.
                            this.driveV = this.dataService.GetMachineObject(child, ParameterFragment.None).ToModelObject<IPalDriveLinear>();
                        }
                        else if (child.DescriptionName.Equals(this.TypeProvider.DriveWTypeName))
                        {
                            this.driveW = this.dataService.GetMachineObject(child, ParameterFragment.None).ToModelObject<IPalDriveLinear>();
                        }
                        else if (child.DescriptionName.Equals(this.TypeProvider.DriveXTypeName))
                        {
                            this.driveX = this.dataService.GetMachineObject(child, ParameterFragment.None).ToModelObject<IPalDriveLinear>();
                        }
                        else if (child.DescriptionName.Equals(this.TypeProvider.DriveYTypeName))
                        {
                            this.driveY = this.dataService.GetMachineObject(child, ParameterFragment.None).ToModelObject<IPalDriveLinear>();
                        }
                        else if (child.DescriptionName.Equals(this.TypeProvider.DriveZTypeName))
                        {
                            this.driveZ = this.dataService.GetMachineObject(child, ParameterFragment.None).ToModelObject<IPalDriveLinear>();
                        }
                        else if (child.DescriptionName.Equals(this.TypeProvider.ToolControlTypeName))
                        {
                            // Cleared again so that a tool control with no ITool child, or one
                            // that fails to convert, leaves no mounted tool.
                            this.MountedTool = null;
                            this.toolControl =
                                this.dataService.GetMachineObject(child, ParameterFragment.MemoryRead)
                                    .ToModelObject<IToolControl>();

                            if (this.toolControl != null)
                            {
                                foreach (var reference in this.toolControl.Children)
                                {
                                    // Children whose description cannot be found are skipped like
                                    // those without the ITool capability.
                                    var description =
                                        this.dataService.GetMachineObjectDescription(
                                            reference.DescriptionName);
                                    if (description == null ||
                                        !description.HasCapability("ITool"))
                                    {
                                        continue;
                                    }

                                    // Stored as raw machine object data, not converted to a model
                                    // type; the break keeps the first qualifying child.
                                    this.MountedTool = this.dataService.GetMachineObject(reference, ParameterFragment.MemoryRead);
                                    break;
                                }
                            }
                        }
                    }

                    this.IsValid = true;
                }
            }
            catch (PalException ex)
            {
                // Only PalException is caught here; any other exception leaves ReloadInternal with
                // IsValid still false from the first step.
                this.logger.ErrorException("Couldn't reload robotArm model. ", ex);
                this.IsValid = false;
            }
        }

        public override void RetrieveAxesLimits()
        {
            if (!this.IsValid)
            {
                return;
            }

            try
            {
                this.lowerAxisLimits.Clear();
                // If a drive is missing or fails to load, all three axes fall back to the defaults.
                this.upperAxisLimits.Clear();

                // Any of the three drives still unset after reload sends all axes to the defaults
                // without querying the data service.
                if (this.driveX == null || this.driveY == null || this.driveZ == null)
                {
                    this.SetDefaultAxesLimits();
                    return;
                }

                // Re-read with MemoryRead so that the limits come from a fresh read rather than
                // from the object stored at reload.
                var driveX =
                    this.dataService.GetMachineObject(this.driveX.GetReference(), ParameterFragment.MemoryRead)
                        .ToModelObject<IPalDriveLinear>();
                // A drive that fails to convert adds nothing, so the count check below sees fewer
                // than three entries.
                if (driveX != null)
                {
                    this.upperAxisLimits.Add(driveX.UpperAxisLimit.QuantityValue);
                    this.lowerAxisLimits.Add(driveX.LowerAxisLimit.QuantityValue);
                }

                var driveY =
                    this.dataService.GetMachineObject(this.driveY.GetReference(), ParameterFragment.MemoryRead)
                        .ToModelObject<IPalDriveLinear>();
                if (driveY != null)
                {
                    this.upperAxisLimits.Add(driveY.UpperAxisLimit.QuantityValue);
                    this.lowerAxisLimits.Add(driveY.LowerAxisLimit.QuantityValue);
                }

                var driveZ =
                    this.dataService.GetMachineObject(this.driveZ.GetReference(), ParameterFragment.MemoryRead)
                        .ToModelObject<IPalDriveLinear>();
                if (driveZ != null)
                {
                    this.upperAxisLimits.Add(driveZ.UpperAxisLimit.QuantityValue);
                    this.lowerAxisLimits.Add(driveZ.LowerAxisLimit.QuantityValue);
                }

                // Example: X and Z load but Y returns null, giving two entries, so both lists are
                // replaced by the defaults (X 0 to 1.5 m, Y and Z 0 to 1 m).
                if (this.upperAxisLimits.Count != 3)
                {
                    this.SetDefaultAxesLimits();
                }
            }
            catch (PalException ex)
            {
                this.logger.ErrorException("Couldn't retrieve axis limits. ", ex);
                // Defaulting here as well means that a call on a valid model never leaves the
                // lists partly filled.
                this.SetDefaultAxesLimits();
            }
        }

        protected override IToolControl ToolControl
        {
            get
            {
                return this.toolControl;
            }
        }

        /// <summary>
        /// Clears and refills both lists, so callers can use it at any point to reset to three
        /// entries each.
        /// </summary>
        protected override void SetDefaultAxesLimits()
        {
            this.lowerAxisLimits.Clear();
            this.lowerAxisLimits.Add(new Quantity(0, "m")); //// Xmin
            this.lowerAxisLimits.Add(new Quantity(0, "m")); //// Ymin
            this.lowerAxisLimits.Add(new Quantity(0, "m")); //// Zmin

            this.upperAxisLimits.Clear();
            this.upperAxisLimits.Add(new Quantity(1.5, "m")); //// Xmax
            this.upperAxisLimits.Add(new Quantity(1, "m")); //// Ymax
            this.upperAxisLimits.Add(new Quantity(1, "m")); //// Zmax
        }

        /// <summary>
        /// Each flag is updated only when its drive loads; a drive returning null keeps its
        /// previous flags, and a drive that was not found keeps all of them.
        /// </summary>
        public override void RetrieveCalibrationAndHomingFlags()
        {
            // W is not required here because it has no flag slot; a missing X, Y, Z or V drive, or
            // an invalid model, clears all eight flags.
            if (this.IsValid && this.driveX != null && this.driveY != null && this.driveZ != null && this.driveV != null)
            {
                try
                {
                    var driveX =
                        this.dataService.GetMachineObject(this.driveX.GetReference(), ParameterFragment.MemoryRead)
                            .ToModelObject<IPalDriveLinear>();
                    // A drive that returns null keeps the slot values from an earlier call.
                    if (driveX != null)
                    {
                        this.isCalibrated[0] = this.IsDriveCalibrated(driveX);
                        this.isHomed[0] = this.IsDriveHomed(driveX);
                    }

                    var driveY =
                        this.dataService.GetMachineObject(this.driveY.GetReference(), ParameterFragment.MemoryRead)
                            .ToModelObject<IPalDriveLinear>();
                    if (driveY != null)
                    {
                        this.isCalibrated[1] = this.IsDriveCalibrated(driveY);
                        this.isHomed[1] = this.IsDriveHomed(driveY);
                    }

                    var driveZ =
                        this.dataService.GetMachineObject(this.driveZ.GetReference(), ParameterFragment.MemoryRead)
                            .ToModelObject<IPalDriveLinear>();
                    if (driveZ != null)
                    {
                        this.isCalibrated[2] = this.IsDriveCalibrated(driveZ);
                        this.isHomed[2] = this.IsDriveHomed(driveZ);
                    }

                    var driveV =
                        this.dataService.GetMachineObject(this.driveV.GetReference(), ParameterFragment.MemoryRead)
                            .ToModelObject<IPalDriveLinear>();
                    if (driveV != null)
                    {
                        this.isCalibrated[3] = this.IsDriveCalibrated(driveV);
                        this.isHomed[3] = this.IsDriveHomed(driveV);
                    }
                }
                catch (PalException e)
                {
                    // An exception part way through also clears the slots already set during this
                    // call, so a failed read never reports partial success.
                    this.logger.ErrorException("Couldn't retrieve calibration flags. ", e);
                    this.isCalibrated[0] = false;
                    this.isCalibrated[1] = false;
                    this.isCalibrated[2] = false;
                    this.isCalibrated[3] = false;

                    this.isHomed[0] = false;
                    this.isHomed[1] = false;
                    this.isHomed[2] = false;
                    this.isHomed[3] = false;
                }
            }
            else
            {
                this.isCalibrated[0] = false;
                this.isCalibrated[1] = false;
                this.isCalibrated[2] = false;
                this.isCalibrated[3] = false;

                this.isHomed[0] = false;
                this.isHomed[1] = false;
                this.isHomed[2] = false;
                this.isHomed[3] = false;
            }
        }

        public override bool IsRobotArmCalibrated
        {
            // True only when all four slots (X, Y, Z, V) are true; one failed or missing drive
            // makes the whole arm read as uncalibrated.
            get { return this.isCalibrated.All(x => x); }
        }

        public override bool IsRobotArmHomed
        {
            get
            {
                return this.isHomed.All(x => x);
            }
        }

        /// <summary>
        /// Each read calls Reload, so reading this property queries the data service and may change
        /// IsValid, the drive fields and MountedTool.
        /// </summary>
        public override bool IsToolAnyhowMounted
        {
            get
            {
                this.Reload();
                // Both nullable flags must have values; then either a present tool or an
                // unidentified one counts as mounted, and an unset flag counts as not mounted.
                return this.toolControl != null && this.toolControl.ToolPresent.HasValue &&
                       this.toolControl.ToolNotIdentified.HasValue &&
                       (this.toolControl.ToolPresent.Value || this.toolControl.ToolNotIdentified.Value);
            }
        }

        public override void SetCalibrationFlag(IMachineObjectData axis, bool value)
        {
            try
            {
                // ArgumentNullException is not a PalException, so this throw passes the catch
                // below without being logged.
                if (axis == null)
                {
                    throw new ArgumentNullException("axis");
                }

                // The change goes through an update object and is saved at once rather than by
                // mutating the passed axis.
                IMachineObjectData updated = axis.CreateUpdateObject();
                updated.SetValue("IsCalibrated", value);
                this.dataService.SaveMachineObject(updated);
            }
            catch (PalException ex)
            {
                this.logger.ErrorException("Error while saving calibration flag: ", ex);
                // Rethrown after logging, so callers such as ClearCalibrationFlags stop at the
                // first failed save.
                throw;
            }
        }

        /// <summary>
        /// With no tool control loaded, this marks the model invalid instead of throwing, so the
        /// next Retrieve calls see an invalid model.
        /// </summary>
        public void SetToolAccessFlag(bool value)
        {
            try
            {
                if (this.toolControl != null)
                {
                    // ToolEepromAccess is set on an update copy of the tool control, and that copy
                    // is saved.
                    var with = this.toolControl.CreateUpdateObject().ToModelObject<IToolControl>();
                    with.ToolEepromAccess.Value = value;

                    this.dataService.SaveMachineObject(with);
                }
                else
                {
                    this.IsValid = false;
                }
            }
            catch (PalException ex)
            {
                this.logger.ErrorException("Error while saving calibration flag: ", ex);
                throw;
            }
        }

        public override bool NeedsParkstationToCalibrateDrives
        {
            get { return true; }
        }

        public override void ClearCalibrationFlags()
        {
            // Axes are cleared and saved one at a time in X, Y, Z, V order, so an exception leaves
            // the earlier axes cleared; W is left unchanged, and a missing drive throws
            // ArgumentNullException through SetCalibrationFlag.
            this.SetCalibrationFlag(this.GetAxis(RobotAxis.X), false);
            this.SetCalibrationFlag(this.GetAxis(RobotAxis.Y), false);
            this.SetCalibrationFlag(this.GetAxis(RobotAxis.Z), false);
            this.SetCalibrationFlag(this.GetAxis(RobotAxis.V), false);
        }

        #endregion Methods
    }
}
