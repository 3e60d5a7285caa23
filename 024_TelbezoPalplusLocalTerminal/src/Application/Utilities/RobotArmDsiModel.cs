/*
 * Models a gantry robot arm whose drive objects are found by the description names that
 * RobotArmDsiGantryTypeProvider supplies. RobotArmDsiModel.ReloadInternal reads the arm and its
 * reference point from the data service and matches each child object to the X, Y, Z or V drive or
 * to the adapter control. Once that load has set IsValid, RetrieveAxesLimits and
 * RetrieveCalibrationAndHomingFlags read the X, Y and Z drives again to fill the limit lists and
 * flag arrays, and the getters read those values back. When one of these methods catches a
 * PalException, it logs the error and falls back to default limits, cleared flags or IsValid
 * false.
 */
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

namespace Telbezo.Palplus.LocalTerminal.Application.Utilities
{
    /// <summary>
    /// The names returned here are compared with each child's DescriptionName during reload. The W
    /// drive and tool control names throw NotSupportedException, and ReloadInternal never asks for
    /// either of them.
    /// </summary>
    internal class RobotArmDsiGantryTypeProvider : global::Telbezo.Palplus.LocalTerminal.Application.Utilities.IRobotArmTypeProvider
    {
        #region IRobotArmTypeProvider Members

        public bool IsGantry
        {
            get { return true; }
        }

        public string RobotArmTypeName
        {
            get { return "RobotArmDsiGantryDescription"; }
        }

        public string DriveXTypeName
        {
            get { return "DriveXGantryDescription"; }
        }

        public string DriveYTypeName
        {
            get { return "DriveYGantryDescription"; }
        }

        public string DriveZTypeName
        {
            get { return "DriveZGantryDescription"; }
        }

        public string DriveVTypeName
        {
            get { return "DriveVDsiGantryDescription"; }
        }

        public string DriveWTypeName
        {
            get { throw new NotSupportedException(); }
        }

        public string ToolControlTypeName
        {
            get { throw new NotSupportedException(); }
        }

        public string AdapterControlTypeName
        {
            get { return "AdapterControlDescription"; }
        }

        #endregion
    }

    public class RobotArmDsiModel : RobotArmModelBase
    {
        /// <summary>
        /// Holds the X, Y and Z limits at indexes 0, 1 and 2, and stays empty until
        /// RetrieveAxesLimits or SetDefaultAxesLimits fills it.
        /// </summary>
        private readonly List<Quantity> upperAxisLimits = new List<Quantity>();
        private readonly List<Quantity> lowerAxisLimits = new List<Quantity>();
        /// <summary>
        /// This offset is subtracted from the stored minimum retraction height; a stored value of
        /// 10 cm gives a MinRetractionHeight of 9.5 cm.
        /// </summary>
        private readonly Quantity retractionHeightOffset = new Quantity(0.5, "cm");

        /// <summary>
        /// Index 0 is X, 1 is Y and 2 is Z; the V drive has no calibration or homing flag here.
        /// </summary>
        private readonly bool[] isCalibrated = new bool[3];
        private readonly bool[] isHomed = new bool[3];
        private IPalDriveLinear driveX;
        private IPalDriveLinear driveY;
        private IPalDriveLinear driveV;
        private IPalDriveLinear driveZ;
        private Vector ejectPosition;
        private IMachineObjectData adapterControl;
        #region Properties

        public RobotArmDsiModel(IMachineDataService dataService, MachineObjectReference robotArmReference,
            IRobotArmTypeProvider typeProvider) : base(dataService, robotArmReference, typeProvider)
        {
        }

        /// <summary>
        /// Indexes the list directly, so the limits must already be loaded: on an empty list the
        /// List indexer throws ArgumentOutOfRangeException, whereas GetUpperAxisLimit returns 0 m.
        /// </summary>
        public Vector UpperAxesLimit
        {
            get { return new Vector(upperAxisLimits[0], upperAxisLimits[1], upperAxisLimits[2]); }
        }

        public Vector LowerAxesLimit
        {
            get { return new Vector(lowerAxisLimits[0], lowerAxisLimits[1], lowerAxisLimits[2]); }
        }

        /// <summary>
        /// Only the flag changes; the drive fields keep their values, but EjectPosition returns a
        /// zero vector and both Retrieve methods treat the model as unusable until it is reloaded.
        /// </summary>
        public void Invalidate()
        {
            IsValid = false;
        }

        public IMachineObjectData AdapterControl
        {
            get { return adapterControl; }
        }

        #endregion

        #region IRobotArm Members


        /// <summary>
        /// Any axis other than V, X, Y or Z returns null, and each drive stays null until a reload
        /// has matched a child object for it.
        /// </summary>
        public override IMachineObjectData GetAxis(RobotAxis axis)
        {
            IMachineObjectData returnValue = null;
            switch (axis)
            {
                case RobotAxis.V:
                    returnValue = driveV;
                    break;
                case RobotAxis.X:
                    returnValue = driveX;
                    break;

                case RobotAxis.Y:
                    returnValue = driveY;
                    break;

                case RobotAxis.Z:
                    returnValue = driveZ;
                    break;
            }
            return returnValue;
        }

        /// <summary>
        /// Returns 0 m when no limits are loaded or when the axis is not X, Y or Z; for example, V
        /// returns 0 m even after a successful load.
        /// </summary>
        public override Quantity GetUpperAxisLimit(RobotAxis axis)
        {
            Quantity returnValue = new Quantity(0, "m");
            if (upperAxisLimits.Count != 0)
            {
                switch (axis)
                {
                    case RobotAxis.X:
                        returnValue = upperAxisLimits[0];
                        break;
                    case RobotAxis.Y:
                        returnValue = upperAxisLimits[1];
                        break;
                    case RobotAxis.Z:
                        returnValue = upperAxisLimits[2];
                        break;
                }
            }
            return returnValue;
        }

        public override Quantity GetLowerAxisLimit(RobotAxis axis)
        {
            Quantity returnValue = new Quantity(0, "m");
            if (lowerAxisLimits.Count != 0)
            {
                switch (axis)
                {
                    case RobotAxis.X:
                        returnValue = lowerAxisLimits[0];
                        break;
                    case RobotAxis.Y:
                        returnValue = lowerAxisLimits[1];
                        break;
                    case RobotAxis.Z:
                        returnValue = lowerAxisLimits[2];
                        break;
                }
            }
            return returnValue;
        }

        #endregion

        /// <summary>
        /// Load robot model from database.
        /// </summary>
        protected override void ReloadInternal()
        {
            // Everything is reset before loading, so a missing reference, a failed lookup or an
            // exception leaves IsValid false and both teaching references at zero.
            try
            {
                // First set everything default.
                IsValid = false;
                MountedTool = null;
                
                teachingReference = new Vector(0, 0, 0, "m");
                teachingReferenceRightArm = new Vector(0, 0, 0, "m");

                if ((robotArmReference != null) && (referencePointReference != null))
                {
                    // Load model data.
                    RobotArmDsiGantry robotArmGantry =
                        dataService.GetMachineObject(robotArmReference, ParameterFragment.MemoryRead).ToModelObject<RobotArmDsiGantry>();
                    referencePoint = dataService.GetMachineObject(referencePointReference, ParameterFragment.MemoryRead).ToModelObject<IReferencePoint>();

                    // This early return leaves IsValid false from the reset above, so every later
                    // check on IsValid treats the arm as not loaded.
                    if ((robotArmGantry == null) || (referencePoint == null)) return;

                    robotArm = robotArmGantry;
                    teachingReference = referencePoint.TeachingReference.Value;
                    teachingReferenceRightArm = referencePoint.TeachingReferenceRightArm.Value;
                    referencePointId = referencePoint.ReferencePointId.Value;
                    ejectPosition = robotArmGantry.EjectPosition.Value;

                    // For example, a stored MinRetrHeight of 20 cm becomes 19.5 cm after the 0.5
                    // cm offset is subtracted.
                    this.MinRetractionHeight =
                        robotArmGantry.MinRetrHeight.QuantityValue - this.retractionHeightOffset;
                    HomingStrategy = (HomingStrategy)robotArmGantry.HomingStrategy.Value;

                    // Load drives
                    foreach (MachineObjectReference childReference in robotArm.Children)
                    {
                        // Gantry
                        if (childReference.DescriptionName.Equals(TypeProvider.DriveXTypeName))
                        {
                            // A child goes to the first branch whose type name matches exactly. If
                            // two children share a name, the later one overwrites the earlier one,
                            // and a child that matches no name is ignored.
                            driveX = dataService.GetMachineObject(childReference, ParameterFragment.MemoryRead).ToModelObject<IPalDriveLinear>();
                        }
                        else if (childReference.DescriptionName.Equals(TypeProvider.DriveYTypeName))
                        {
                            driveY = dataService.GetMachineObject(childReference, ParameterFragment.MemoryRead).ToModelObject<IPalDriveLinear>();
                        }
                        else if (childReference.DescriptionName.Equals(TypeProvider.DriveZTypeName))
                        {
                            driveZ = dataService.GetMachineObject(childReference, ParameterFragment.MemoryRead).ToModelObject<IPalDriveLinear>();
                        }
                        else if (childReference.DescriptionName.Equals(TypeProvider.DriveVTypeName))
                        {
                            driveV = dataService.GetMachineObject(childReference, ParameterFragment.MemoryRead).ToModelObject<IPalDriveLinear>();
                        }
                        else if (childReference.DescriptionName.Equals(TypeProvider.AdapterControlTypeName))
                        {
                            // The tool is found from the adapter's children: the first child whose
                            // description has the "ITool" capability becomes MountedTool, and the
                            // break stops the search there. Without such a child, MountedTool
                            // stays null.
                            adapterControl =
                                dataService.GetMachineObject(childReference, ParameterFragment.MemoryRead).ToModelObject<AdapterControl>();
                            if (adapterControl != null)
                            {
                                MountedTool = null;
                                foreach (MachineObjectReference toolRef in adapterControl.Children)
                                {
                                    // A child whose description name is unknown yields null here
                                    // and is skipped.
                                    var description = dataService.GetMachineObjectDescription(toolRef.DescriptionName);
                                    if (description != null && description.HasCapability("ITool"))
                                    {
                                        MountedTool = dataService.GetMachineObject(toolRef, ParameterFragment.MemoryRead);

                                        break;
                                    }
                                }
                            }
                        }
                    }

                    // This is reached only if no PalException occurred, but a drive can still be
                    // null when no child matched its name; RetrieveAxesLimits and the flag
                    // retrieval check for that.
                    IsValid = true;
                }
            }
            catch (PalException e)
            {
                // Only PalException is caught here; any other exception leaves this method with
                // IsValid still false from the reset.
                logger.ErrorException("Couldn't reload robotArm model. ", e);
                IsValid = false;
            }
        }

        public override void RetrieveAxesLimits()
        {
            // While the model is invalid, the existing limit lists are left exactly as they were.
            if (!IsValid) return;
            try
            {
                // Retrieve limits
                lowerAxisLimits.Clear();
                upperAxisLimits.Clear();
                // The lists are cleared first so that the entries below are appended in X, Y, Z
                // order and match the indexes used by the getters.
                if (driveX == null || driveY == null || driveZ == null)
                {
                    SetDefaultAxesLimits();
                    return;
                }
                // Each drive is read again from the data service through its reference, so the
                // limits come from the current stored object rather than the copy loaded at
                // reload.
                IPalDriveLinear linearDrive =
                    dataService.GetMachineObject(driveX.GetReference(), ParameterFragment.MemoryRead).ToModelObject<IPalDriveLinear>();
                // A drive that reads back as null adds no entry and shifts the later axes to the
                // wrong indexes; the count check below catches this. For example, a null Y leaves
                // 2 entries, so the defaults are used instead.
                if (linearDrive != null)
                {
                    upperAxisLimits.Add(linearDrive.UpperAxisLimit.QuantityValue);
                    lowerAxisLimits.Add(linearDrive.LowerAxisLimit.QuantityValue);
                }

                linearDrive =
                    dataService.GetMachineObject(driveY.GetReference(), ParameterFragment.MemoryRead).ToModelObject<IPalDriveLinear>();
                if (linearDrive != null)
                {
                    upperAxisLimits.Add(linearDrive.UpperAxisLimit.QuantityValue);
                    lowerAxisLimits.Add(linearDrive.LowerAxisLimit.QuantityValue);
                }

                linearDrive =
                    dataService.GetMachineObject(driveZ.GetReference(), ParameterFragment.MemoryRead).ToModelObject<IPalDriveLinear>();
                if (linearDrive != null)
                {
                    upperAxisLimits.Add(linearDrive.UpperAxisLimit.QuantityValue);
                    lowerAxisLimits.Add(linearDrive.LowerAxisLimit.QuantityValue);
                }

                if (upperAxisLimits.Count != 3)
                {
                    SetDefaultAxesLimits();
                }
            }
            catch (PalException e)
            {
                logger.ErrorException("Couldn't retrieve axis limits. ", e);
                SetDefaultAxesLimits();
            }
        }

        /// <summary>
        /// Returns null because this arm has no tool-control object, which matches the provider
        /// throwing for ToolControlTypeName.
        /// </summary>
        protected override IToolControl ToolControl
        {
            get { return null; }
        }

        /// <summary>
        /// The defaults are 0 m for every lower limit and 1.5 m, 1.0 m and 1.0 m for the upper X, Y
        /// and Z limits.
        /// </summary>
        protected override void SetDefaultAxesLimits()
        {
            lowerAxisLimits.Clear();
            lowerAxisLimits.Add(new Quantity(0, "m"));
            lowerAxisLimits.Add(new Quantity(0, "m"));
            lowerAxisLimits.Add(new Quantity(0, "m"));
            upperAxisLimits.Clear();
            upperAxisLimits.Add(new Quantity(1.5, "m"));
            upperAxisLimits.Add(new Quantity(1.0, "m"));
            upperAxisLimits.Add(new Quantity(1.0, "m"));
        }

        public override void RetrieveCalibrationAndHomingFlags()

        {
            // All six flags are cleared unless the model is valid and all three drives were found.
            if (IsValid && driveX != null && driveY != null && driveZ != null)
            {
                try
                {
                    {
                        // X-Drive
                        IPalDriveLinear linearDrive =
                            dataService.GetMachineObject(driveX.GetReference(), ParameterFragment.MemoryRead).ToModelObject<IPalDriveLinear>();
                        // If the drive reads back as null, that axis keeps whatever flag values it
                        // had before this call.
                        if (linearDrive != null)
                        {
                            isCalibrated[0] = IsDriveCalibrated(linearDrive);
                            isHomed[0] = IsDriveHomed(linearDrive);
                        }
                    }
                    {
                        // Y-Drive
                        IPalDriveLinear linearDrive =
                            dataService.GetMachineObject(driveY.GetReference(), ParameterFragment.MemoryRead).ToModelObject<IPalDriveLinear>();
                        if (linearDrive != null)
                        {
                            isCalibrated[1] = IsDriveCalibrated(linearDrive);
                            isHomed[1] = IsDriveHomed(linearDrive);
                        }
                    }
                    {
                        // Z-Drive
                        IPalDriveLinear linearDrive =
                            dataService.GetMachineObject(driveZ.GetReference(), ParameterFragment.MemoryRead).ToModelObject<IPalDriveLinear>();
                        if (linearDrive != null)
                        {
                            isCalibrated[2] = IsDriveCalibrated(linearDrive);
                            isHomed[2] = IsDriveHomed(linearDrive);
                        }
                    }
                }
                catch (PalException e)
                {
                    // A PalException on any drive clears all six flags, including those already
                    // updated during this call.
                    logger.ErrorException("Couldn't retrieve calibration flags. ", e);
                    isCalibrated[0] = false;
                    isCalibrated[1] = false;
                    isCalibrated[2] = false;
                    isHomed[0] = false;
                    isHomed[1] = false;
                    isHomed[2] = false;
                }
            }
            else
            {
                isCalibrated[0] = false;
                isCalibrated[1] = false;
                isCalibrated[2] = false;
                isHomed[0] = false;
                isHomed[1] = false;
                isHomed[2] = false;
            }
        }

        /// <summary>
        /// True only when X, Y and Z are all calibrated; the V drive is not considered.
        /// </summary>
        public override bool IsRobotArmCalibrated
        {
            get
            {
                return isCalibrated.All(x => x);
            }
        }

        public override bool IsRobotArmHomed
        {
            get
            {
                return isHomed.All(x => x);
            }
        }

        /// <summary>
        /// Writes "IsCalibrated" to an update copy of the axis and saves it through the data
        /// service. A null axis throws ArgumentNullException, which the PalException handler does
        /// not catch, while a PalException is logged and then rethrown.
        /// </summary>
        public override void SetCalibrationFlag(IMachineObjectData axis, bool value)
        {
            try
            {
                if (axis == null)
                {
                    throw new ArgumentNullException("axis");
                }

                IMachineObjectData axisMutableObject = axis.CreateUpdateObject();
                axisMutableObject.SetValue("IsCalibrated", value);

                dataService.SaveMachineObject(axisMutableObject);
            }
            catch (PalException e)
            {
                logger.ErrorException("Error while saving calibration flag: ", e);
                throw;
            }
        }

        public override bool NeedsParkstationToCalibrateDrives
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// The axes are cleared one after another, so an exception on Y leaves X already saved. The
        /// in-memory isCalibrated array is not changed until RetrieveCalibrationAndHomingFlags runs
        /// again. If no drives are loaded, GetAxis returns null and the first call throws.
        /// </summary>
        public override void ClearCalibrationFlags()
        {
            SetCalibrationFlag(GetAxis(RobotAxis.X), false);
            SetCalibrationFlag(GetAxis(RobotAxis.Y), false);
            SetCalibrationFlag(GetAxis(RobotAxis.Z), false);
        }

        public override bool IsToolAnyhowMounted
        {
            get
            {
                return this.IsToolMounted;
            }
        }

        /// <summary>
        /// Always reports true, whatever the state of the mounted tool.
        /// </summary>
        public override bool IsMountedToolCalibrated
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Returns the position read at the last successful reload, or a zero vector in metres
        /// while the model is invalid.
        /// </summary>
        public Vector EjectPosition
        {
            get
            {
                if (!IsValid) return new Vector(0, 0, 0, "m");
                else return ejectPosition;
            }
        }
    }
}
