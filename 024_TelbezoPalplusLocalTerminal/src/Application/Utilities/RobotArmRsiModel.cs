/*
 * Keeps a cached view of one robot arm read through the machine data service. ReloadInternal loads
 * the arm and its reference point, picks the X, Y, Z and W drives and the tool control out of the
 * arm's children by the type provider's description names, and finds the mounted tool among the
 * tool control's children. RetrieveAxesLimits and RetrieveCalibrationAndHomingFlags then fetch the
 * X, Y and Z drives again and store their limits and flags in three-slot collections ordered X, Y,
 * Z, which the getters read back. Both retrieval methods need IsValid, which this class sets true
 * only at the end of a complete reload, so a reload must come first. Changes are written through
 * CreateUpdateObject and SaveMachineObject.
 */
using System;
using System.Collections.Generic;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.Base.Mathematics;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.Base.Units;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusObjects;
using Telbezo.Palplus.PalPlusObjects.MachineObjects;

namespace Telbezo.Palplus.LocalTerminal.Application.Utilities
{
    /// <summary>
    /// A model to encapsulate changes or queries of the RobotArm.
    /// </summary>
    public class RobotArmRsiModel : RobotArmModelBase
    {
        /// <summary>
        /// Drive fields are filled by ReloadInternal only when a matching child is found; otherwise
        /// they keep whatever they held before.
        /// </summary>
        private IPalDriveLinear driveX;
        private IPalDriveLinear driveY;
        private IPalDriveLinear driveZLsiRsi;
        private IPalDriveLinear driveWLsiRsi;
        /// <summary>
        /// Copied from the arm object at reload; EjectPosition returns it only while the model is
        /// valid.
        /// </summary>
        private Vector ejectPosition;
        private ToolControlRsi toolControl;
        /// <summary>
        /// Entries are ordered X, Y, Z. The code here fills this list and lowerAxisLimits together,
        /// in pairs, so both lists hold the same number of entries.
        /// </summary>
        private readonly List<Quantity> upperAxisLimits = new List<Quantity>();
        private readonly List<Quantity> lowerAxisLimits = new List<Quantity>();
        /// <summary>
        /// Subtracted from the arm's stored minimum retraction height at reload, so
        /// MinRetractionHeight is 0.5 cm lower than the stored value.
        /// </summary>
        private readonly Quantity retractionHeightOffset = new Quantity(0.5, "cm");

        /// <summary>
        /// Slots 0, 1 and 2 hold X, Y and Z; the W drive has no slot. All start false until
        /// RetrieveCalibrationAndHomingFlags runs.
        /// </summary>
        private readonly bool[] isCalibrated = new bool[3];
        private readonly bool[] isHomed = new bool[3];

        /// <summary>
        /// Creates a new instance of <see cref="RobotArmRsiModel"/>.
        /// </summary>
        /// <param name="dataService">The <see cref="IMachineDataService"/> to set.</param>
        /// <param name="robotArmReference">The <see cref="MachineObjectReference"/> to set.</param>
        /// <param name="typeProvider">The <see cref="IRobotArmTypeProvider"/> to set.</param>
        public RobotArmRsiModel(IMachineDataService dataService, MachineObjectReference robotArmReference, IRobotArmTypeProvider typeProvider)
            : base(dataService, robotArmReference, typeProvider)
        {
        }

        /// <summary>
        /// Gets the upper limit axis vector.
        /// </summary>
        public Vector UpperAxesLimit
        {
            // Throws if fewer than three limits are held, for example before any retrieval.
            get { return new Vector(upperAxisLimits[0], upperAxisLimits[1], upperAxisLimits[2]); }
        }

        /// <summary>
        /// Gets the lower limit axis vector.
        /// </summary>
        public Vector LowerAxesLimit
        {
            // Same three-entry requirement as UpperAxesLimit; once RetrieveAxesLimits has run on a
            // valid model, it always leaves exactly three entries.
            get { return new Vector(lowerAxisLimits[0], lowerAxisLimits[1], lowerAxisLimits[2]); }
        }

        /// <summary>
        /// Invalidates RobotArmRsiModel
        /// </summary>
        public void Invalidate()
        {
            // Only the flag changes; held drives, limits and flags stay as they are. While it is
            // false, both retrieval methods stop early and EjectPosition returns a zero vector.
            this.IsValid = false;
        }

        /// <summary>
        /// Gets the <see cref="IMachineObjectData"/> of the axis.
        /// </summary>
        /// <param name="axis">The <see cref="RobotAxis"/>.</param>
        /// <returns>The <see cref="IMachineObjectData"/>.</returns>
        public override IMachineObjectData GetAxis(RobotAxis axis)
        {
            // Unlike the limit getters, this one also covers W. An axis outside the four cases, or
            // a drive not yet loaded, gives null.
            IMachineObjectData theAxisData = null;
            switch (axis)
            {
                case RobotAxis.W:
                    theAxisData = driveWLsiRsi;
                    break;
                case RobotAxis.X:
                    theAxisData = driveX;
                    break;
                case RobotAxis.Y:
                    theAxisData = driveY;
                    break;
                case RobotAxis.Z:
                    theAxisData = driveZLsiRsi;
                    break;
            }
            return theAxisData;
        }

        /// <summary>
        /// Gets the upper limit of the axis.
        /// </summary>
        /// <param name="axis">The <see cref="RobotAxis"/>.</param>
        /// <returns>The upper limit value.</returns>
        public override Quantity GetUpperAxisLimit(RobotAxis axis)
        {
            // Returned when no limits are held or when the axis is W, which has no limit entry;
            // for example, GetUpperAxisLimit(RobotAxis.W) always gives 0 m.
            Quantity result = new Quantity(0.0, "m");

            // The code here fills the list only in groups of three, so a non-zero count means
            // indexes 0 to 2 exist.
            if (upperAxisLimits.Count != 0)
            {
                switch (axis)
                {
                    case RobotAxis.X:
                        result = upperAxisLimits[0];
                        break;
                    case RobotAxis.Y:
                        result = upperAxisLimits[1];
                        break;
                    case RobotAxis.Z:
                        result = upperAxisLimits[2];
                        break;
                }
            }

            return result;
        }

        /// <summary>
        /// Gets the lower limit of the axis.
        /// </summary>
        /// <param name="axis">The <see cref="RobotAxis"/>.</param>
        /// <returns>The lower limit value.</returns>
        public override Quantity GetLowerAxisLimit(RobotAxis axis)
        {
            Quantity result = new Quantity(0.0, "m");

            if (lowerAxisLimits.Count != 0)
            {
                switch (axis)
                {
                    case RobotAxis.X:
                        result = lowerAxisLimits[0];
                        break;
                    case RobotAxis.Y:
                        result = lowerAxisLimits[1];
                        break;
                    case RobotAxis.Z:
                        result = lowerAxisLimits[2];
                        break;
                }
            }

            return result;
        }

        /// <summary>
        /// Checks if the given <see cref="MachineObjectReference"/> is part of the Tree of the RobotArm.
        /// </summary>
        /// <param name="objectId">The <see cref="MachineObjectReference"/> to check.</param>
        /// <returns>True if the given <see cref="MachineObjectReference"/> is part of the Tree of the RobotArm.</returns>
        public override bool IsConcerned(Guid objectId)
        {
            // Starts false and ORs in one match per held object; any object that is still null is
            // skipped, so before a reload only base-class objects can match.
            bool result = false;

            if (this.referencePoint != null)
            {
                result |= referencePoint.ObjectId.Equals(objectId);
            }
            if (this.mountedTool != null)
            {
                result |= mountedTool.ObjectId.Equals(objectId);
            }
            if (this.driveX != null)
            {
                result |= driveX.ObjectId.Equals(objectId);
            }
            if (this.driveY != null)
            {
                result |= driveY.ObjectId.Equals(objectId);
            }
            if (this.driveZLsiRsi != null)
            {
                result |= driveZLsiRsi.ObjectId.Equals(objectId);
            }
            if (this.driveWLsiRsi != null)
            {
                result |= driveWLsiRsi.ObjectId.Equals(objectId);
            }
            if (this.toolControl != null)
            {
                result |= toolControl.ObjectId.Equals(objectId);
            }

            return result;
        }

        /// <summary>
        /// Reloads the RobotArm model after changes.
        /// </summary>
        protected override void ReloadInternal()
        {
            try
            {
                // Cleared first, so every early return or caught exception below leaves the model
                // invalid.
                this.IsValid = false;

                // Tool and teaching references are reset before the lookups, so a failed reload
                // never reports values from an earlier load.
                this.MountedTool = null;
                this.teachingReference = new Vector(0, 0, 0, "m");
                this.teachingReferenceRightArm = new Vector(0, 0, 0, "m");

                // Without both references nothing is loaded and IsValid stays false.
                if (null != this.robotArmReference
                    && null != this.referencePointReference)
                {
                    var robotArmObject = this.dataService.GetMachineObject(this.robotArmReference,
                        ParameterFragment.All).ToModelObject<RobotArmRsi>();
                    this.referencePoint = this.dataService.GetMachineObject(this.referencePointReference,
                        ParameterFragment.All).ToModelObject<IReferencePoint>();

                    // A null result from either lookup stops the reload here, inside the try, with
                    // IsValid still false.
                    if ((null == robotArmObject)
                        || (null == referencePoint))
                    {
                        return;
                    }

                    this.robotArm = robotArmObject;
                    this.teachingReference = this.referencePoint.TeachingReference.Value;
                    this.teachingReferenceRightArm = this.referencePoint.TeachingReferenceRightArm.Value;

                    this.referencePointId = this.referencePoint.ReferencePointId.Value;

                    // These three values are taken once per reload. Example for the retraction
                    // height: a stored 30 cm gives 30 − 0.5 = 29.5 cm.
                    this.ejectPosition = robotArmObject.EjectPosition.Value;
                    this.MinRetractionHeight = robotArmObject.MinRetrHeight.QuantityValue - retractionHeightOffset;
                    this.HomingStrategy = (Telbezo.Palplus.Base.HomingStrategy)robotArmObject.HomingStrategy.Value;

                    // Each child is matched against the description names in a fixed order; a
                    // child that matches none of them is ignored.
                    foreach (MachineObjectReference driveReference in ((IMachineObjectData)robotArmObject).Children)
                    {
                        if (driveReference.DescriptionName.Equals(this.TypeProvider.DriveXTypeName))
                        {
                            // Drives are loaded with MemoryRead only; limits and flags are read
                            // later from a separate All fetch.
                            this.driveX =
                                this.dataService.GetMachineObject(driveReference,
                                    ParameterFragment.MemoryRead).ToModelObject<IPalDriveLinear>();
                        }
                        else if (driveReference.DescriptionName.Equals(this.TypeProvider.DriveYTypeName))
                        {
                            this.driveY =
                                this.dataService.GetMachineObject(driveReference,
                                    ParameterFragment.MemoryRead).ToModelObject<IPalDriveLinear>();
                        }
                        else if (driveReference.DescriptionName.Equals(this.TypeProvider.DriveZTypeName))
                        {
                            this.driveZLsiRsi =
                                this.dataService.GetMachineObject(driveReference,
                                    ParameterFragment.MemoryRead).ToModelObject<IPalDriveLinear>();
                        }
                        else if (driveReference.DescriptionName.Equals(this.TypeProvider.DriveWTypeName))
                        {
                            this.driveWLsiRsi =
                                this.dataService.GetMachineObject(driveReference,
                                    ParameterFragment.MemoryRead).ToModelObject<IPalDriveLinear>();
                        }
                        else if (driveReference.DescriptionName.Equals(this.TypeProvider.ToolControlTypeName))
                        {
                            //also retrieve tool in toolControl
                            this.MountedTool = null;
                            // MountedTool was cleared just above, so it stays null unless a child
                            // with tool capability is found below.
                            this.toolControl =
                                this.dataService.GetMachineObject(driveReference,
                                    ParameterFragment.MemoryRead).ToModelObject<ToolControlRsi>();

                            if (null != this.toolControl)
                            {
                                // Capability comes from the child's description, not from the
                                // child object, so each child needs one extra description lookup.
                                foreach (MachineObjectReference toolReference in ((MachineObjectData)this.toolControl).Children)
                                {
                                    //get the capabilities via description data service
                                    IMachineObjectDescriptionData subDevice = this.dataService.GetMachineObjectDescription(toolReference.DescriptionName);
                                    if (null != subDevice && subDevice.HasCapability("ITool"))
                                    {
                                        //okay, we found a child with tool capability
                                        this.MountedTool = this.dataService.GetMachineObject(toolReference,
                                            ParameterFragment.All);
                                        // Only the first child with ITool capability is kept; any
                                        // later ones are skipped.
                                        break;
                                    }
                                }
                            }
                        }
                    }

                    // Reached only when the arm and reference point were both found; a missing
                    // drive or tool control does not block validity.
                    this.IsValid = true;
                }
            }
            catch (PalException exception)
            {
                // Only PalException is caught here; any other exception type propagates with
                // IsValid already false.
                logger.ErrorException("Couldn't reload robotArm model. ", exception);
                this.IsValid = false;
            }
        }

        /// <summary>
        /// Retrieves the axes limits and hold these.
        /// </summary>
        public override void RetrieveAxesLimits()
        {
            // Without a valid model both lists are left untouched, so earlier limits, or none at
            // all, remain.
            if (!IsValid)
            {
                return;
            }

            try
            {
                lowerAxisLimits.Clear();
                upperAxisLimits.Clear();

                // Any missing X, Y or Z drive switches to defaults, so the lists never hold a
                // partial set.
                if (driveX == null || driveY == null || driveZLsiRsi == null)
                {
                    this.SetDefaultAxesLimits();
                    return;
                }

                // Fetched again with ParameterFragment.All, because the held drive objects were
                // read only with MemoryRead.
                IPalDriveLinear tempDriveX =
                    this.dataService.GetMachineObject(driveX.GetReference(), ParameterFragment.All)
                    .ToModelObject<IPalDriveLinear>();
                if (null != tempDriveX)
                {
                    upperAxisLimits.Add(tempDriveX.UpperAxisLimit.QuantityValue);
                    lowerAxisLimits.Add(tempDriveX.LowerAxisLimit.QuantityValue);
                }

                IPalDriveLinear tempDriveY =
                    this.dataService.GetMachineObject(driveY.GetReference(), ParameterFragment.All)
                    .ToModelObject<IPalDriveLinear>();
                if (null != tempDriveY)
                {
                    upperAxisLimits.Add(tempDriveY.UpperAxisLimit.QuantityValue);
                    lowerAxisLimits.Add(tempDriveY.LowerAxisLimit.QuantityValue);
                }

                IPalDriveLinear tempDriveZ =
                    this.dataService.GetMachineObject(driveZLsiRsi.GetReference(), ParameterFragment.All)
                        .ToModelObject<IPalDriveLinear>();
                if (null != tempDriveZ)
                {
                    upperAxisLimits.Add(tempDriveZ.UpperAxisLimit.QuantityValue);
                    lowerAxisLimits.Add(tempDriveZ.LowerAxisLimit.QuantityValue);
                }

                // Covers drives whose refetch gives null. Example: if Y comes back null, the lists
                // hold X and Z at indexes 0 and 1, and Z would be read as Y; falling back to
                // defaults avoids this.
                if (upperAxisLimits.Count != 3)
                {
                    this.SetDefaultAxesLimits();
                }
            }
            catch (PalException exception)
            {
                logger.ErrorException("Couldn't retrieve axis limits. ", exception);
                // A failure partway through can leave one or two entries; resetting to defaults
                // restores the three-entry rule.
                this.SetDefaultAxesLimits();
            }
        }

        /// <summary>
        /// Gets the <see cref="IToolControl"/> model object.
        /// </summary>
        protected override IToolControl ToolControl
        {
            get { return this.toolControl; }
        }

        /// <summary>
        /// Sets the axes limits to a default value.
        /// </summary>
        protected override void SetDefaultAxesLimits()
        {
            // Defaults are 0 m for every lower limit, 1.5 m for the X upper limit and 1.0 m for
            // the Y and Z upper limits.
            this.lowerAxisLimits.Clear();
            this.lowerAxisLimits.Add(new Quantity(0.0, "m"));
            this.lowerAxisLimits.Add(new Quantity(0.0, "m"));
            this.lowerAxisLimits.Add(new Quantity(0.0, "m"));

            this.upperAxisLimits.Clear();
            this.upperAxisLimits.Add(new Quantity(1.50, "m"));
            this.upperAxisLimits.Add(new Quantity(1.0, "m"));
            this.upperAxisLimits.Add(new Quantity(1.0, "m"));
        }

        /// <summary>
        /// Retrieves and holds the calibration and homing flags.
        /// </summary>
        public override void RetrieveCalibrationAndHomingFlags()
        {
            // The W drive is not checked, so a missing W drive does not stop the X, Y and Z flags
            // from being read.
            if (this.IsValid && driveX != null && driveY != null && driveZLsiRsi != null)
            {
                try
                {
                    // Drives are fetched fresh with every parameter so that the flags reflect
                    // stored state rather than the held MemoryRead copies.
                    var tempDriveX =
                        this.dataService.GetMachineObject(driveX.GetReference(), ParameterFragment.All)
                            .ToModelObject<IPalDriveLinear>();
                    // When a refetch gives null, that axis keeps its previous flags instead of
                    // being reset.
                    if (null != tempDriveX)
                    {
                        this.isCalibrated[0] = this.IsDriveCalibrated(tempDriveX);
                        this.isHomed[0] = this.IsDriveHomed(tempDriveX);
                    }

                    var tempDriveY =
                        this.dataService.GetMachineObject(driveY.GetReference(), ParameterFragment.All)
                            .ToModelObject<IPalDriveLinear>();
                    if (null != tempDriveY)
                    {
                        this.isCalibrated[1] = this.IsDriveCalibrated(tempDriveY);
                        this.isHomed[1] = this.IsDriveHomed(tempDriveY);
                    }

                    var tempDriveZ =
                        this.dataService.GetMachineObject(driveZLsiRsi.GetReference(), ParameterFragment.All)
                            .ToModelObject<IPalDriveLinear>();
                    if (null != tempDriveZ)
                    {
                        this.isCalibrated[2] = this.IsDriveCalibrated(tempDriveZ);
                        this.isHomed[2] = this.IsDriveHomed(tempDriveZ);
                    }
                }
                catch (PalException exception)
                {
                    logger.ErrorException("Couldn't retrieve calibration flags. ", exception);
                    // Any failure clears every flag, so a partly read set never reports the arm as
                    // calibrated or homed.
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
                // An invalid model or a missing drive reports nothing as calibrated or homed.
                this.isCalibrated[0] = false;
                this.isCalibrated[1] = false;
                this.isCalibrated[2] = false;
                this.isHomed[0] = false;
                this.isHomed[1] = false;
                this.isHomed[2] = false;
            }
        }

        /// <summary>
        /// Gets if the robotArm is calibrated.
        /// </summary>
        public override bool IsRobotArmCalibrated
        {
            get
            {
                // True only when all three slots are true; a single false axis makes the arm count
                // as uncalibrated.
                return System.Linq.Enumerable.All<bool>(this.isCalibrated, x => x);
            }
        }

        /// <summary>
        /// Gets if a Tool is mounted.
        /// </summary>
        public override bool IsToolAnyhowMounted
        {
            get
            {
                // Every read of this property calls Reload first, so reading it can reload the
                // model.
                Reload();
                // Both flags must have values. If either is unset the result is false, even when
                // the other one is true; otherwise either flag being true is enough.
                return (this.toolControl != null &&
                        this.toolControl.ToolPresent.HasValue
                        && this.toolControl.ToolNotIdentified.HasValue
                        && (this.toolControl.ToolPresent.Value || this.toolControl.ToolNotIdentified.Value));
            }
        }

        /// <summary>
        /// Gets if the roborArm is homed.
        /// </summary>
        public override bool IsRobotArmHomed
        {
            get
            {
                return System.Linq.Enumerable.All<bool>(this.isHomed, x => x);
            }
        }

        /// <summary>
        /// Reset of the teaching reference for the right arm.
        /// </summary>
        public override void ResetTeachingReferenceRightArm()
        {
            // Marks the model dirty before calling Reload, so the check below uses freshly loaded
            // reference values.
            this.IsDirty = true;
            this.Reload();

            // The eject position is changed only when the teaching reference X is positive and the
            // right-arm reference is set; the base reset below runs either way.
            if (this.TeachingReference.QuantityX.ValueSI > 0 && this.IsTeachingReferenceRightArmSet)
            {
                // The distance between the two X references. Example: teaching reference X 0.40 m
                // and right-arm X 0.25 m give a change of 0.15 m.
                Quantity changeInReference = this.TeachingReference.QuantityX - this.referencePoint.TeachingReferenceRightArm.Value.QuantityX;

                var updatableRobotArmObject = this.robotArm.CreateUpdateObject().ToModelObject<IRobotArm>();
                // Only X moves, by the negative of that change. Example: an eject X of 1.00 m
                // becomes 0.85 m, and Y and Z stay the same. The cached ejectPosition keeps the
                // old value until the next reload.
                updatableRobotArmObject.EjectPosition.Value = new Vector(robotArm.EjectPosition.Value.QuantityX - changeInReference, robotArm.EjectPosition.Value.QuantityY, robotArm.EjectPosition.Value.QuantityZ);
                this.dataService.SaveMachineObject(updatableRobotArmObject);
            }
            base.ResetTeachingReferenceRightArm();
        }

        /// <summary>
        /// Saves the calibration flag.
        /// </summary>
        /// <param name="axis">Axis from which the flag comes from.</param>
        /// <param name="value">Value of the calibration flag.</param>
        public override void SetCalibrationFlag(IMachineObjectData axis, bool value)
        {
            try
            {
                // This ArgumentNullException is not a PalException, so it leaves without the
                // logging in the catch below.
                if (axis == null)
                {
                    throw new ArgumentNullException("axis");
                }

                var updatableAxisObject = axis.CreateUpdateObject();
                // The flag is written to the update object by parameter name; the axis object
                // passed in is not changed by this call.
                updatableAxisObject.SetValue("IsCalibrated", value);

                this.dataService.SaveMachineObject(updatableAxisObject);
            }
            catch (PalException exception)
            {
                logger.ErrorException("Error while saving calibration flag: ", exception);
                // Logs the failure, then rethrows, so callers still see it.
                throw;
            }
        }

        /// <summary>
        /// Changes the flag ToolEepromAccess to the given value.
        /// </summary>
        /// <param name="value">The value to be set.</param>
        public void SetToolAccessFlag(bool value)
        {
            try
            {
                // With no tool control held, nothing is saved and the model is marked invalid
                // instead of throwing.
                if (this.toolControl != null)
                {
                    var locker = this.toolControl.CreateUpdateObject();
                    locker.ToolEepromAccess.Value = value;
                    this.dataService.SaveMachineObject(locker);
                }
                else
                {
                    this.IsValid = false;
                }
            }
            catch (PalException exception)
            {
                logger.ErrorException("Error while saving calibration flag: ", exception);
                throw;
            }
        }

        /// <summary>
        /// A bool to determine whether the calibration of the drives need the Equipment touching its mechanical limits first.
        /// </summary>
        public override bool NeedsParkstationToCalibrateDrives
        {
            get
            {
                // Always false for this arm type, so calibration here never asks for a
                // park-station move.
                return false;
            }
        }

        /// <summary>
        /// Clears the calibration flags.
        /// </summary>
        public override void ClearCalibrationFlags()
        {
            // Runs X, Y, then Z. If a drive was never loaded, GetAxis returns null and
            // SetCalibrationFlag throws, so the remaining axes are not cleared.
            this.SetCalibrationFlag(GetAxis(RobotAxis.X), false);
            this.SetCalibrationFlag(GetAxis(RobotAxis.Y), false);
            this.SetCalibrationFlag(GetAxis(RobotAxis.Z), false);
        }

        /// <summary>
        /// Gets the ejectPosition.
        /// </summary>
        public Vector EjectPosition
        {
            get
            {
                // The same validity check as the retrieval methods: an invalid model gives a zero
                // vector in metres instead of the stored position.
                if (IsValid)
                {
                    return this.ejectPosition;
                }
                else
                {
                    return new Vector(0, 0, 0, "m");
                }
            }
        }
    }
}
