/*
 * Shared base of the robot arm models. It holds the data service, the arm's reference and the arm
 * type provider, and caches the arm, its reference point, the mounted tool and the teaching
 * references, which subclasses fill in Reload. Getters of cached values call Reload first. Every
 * write builds an update object, saves it through the data service and sets IsDirty. The
 * constructor fixes the order of setup: find the reference point, set default limits, reload, read
 * the real limits, then read the calibration and homing flags.
 */
using System;
using System.Linq;
using NLog;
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
    /// What the robot arm models share: the arm and its reference point as read from the data
    /// service, the mounted tool, the teaching references and the calibration and homing flags of
    /// the drives. The arm types read their drives in <see cref="BulkyProxy.Reload"/>.
    /// </summary>
    public abstract class RobotArmModelBase : BulkyProxy, IRobotArmModel
    {
        protected readonly IMachineDataService dataService;
        protected readonly MachineObjectReference robotArmReference;
        /// <summary>
        /// Found once in the constructor and null when the lookup failed; referencePoint is only
        /// read in this class, and while it is null the teaching reference writers save nothing.
        /// </summary>
        protected MachineObjectReference referencePointReference;
        protected IReferencePoint referencePoint;
        protected IRobotArm robotArm;
        protected IMachineObjectData mountedTool;
        /// <summary>
        /// Both references start as zero vectors in metres; a zero right arm reference counts as
        /// not set.
        /// </summary>
        protected Vector teachingReference = new Vector(0, 0, 0, "m");
        protected Vector teachingReferenceRightArm = new Vector(0, 0, 0, "m");
        protected int referencePointId;

        protected RobotArmModelBase(IMachineDataService dataService, MachineObjectReference robotArmReference, IRobotArmTypeProvider typeProvider)
        {
            if (dataService == null)
            {
                throw new ArgumentNullException("dataService");
            }

            if (robotArmReference == null)
            {
                throw new ArgumentNullException("robotArmReference");
            }

            if (typeProvider == null)
            {
                throw new ArgumentNullException("typeProvider");
            }

            // The logger is named after the concrete subclass, so log entries show which arm type
            // wrote them.
            logger = LogManager.GetLogger(GetType().FullName);
            this.dataService = dataService;
            this.robotArmReference = robotArmReference;
            TypeProvider = typeProvider;
            // These calls, abstract ones included, run before the subclass constructor body.
            // Default limits must be in place before the first Reload, and the real limits and the
            // flags are read only after Reload has read the drives.
            referencePointReference = FindReferencePoint();
            SetDefaultAxesLimits();
            Reload();
            RetrieveAxesLimits();
            RetrieveCalibrationAndHomingFlags();
        }

        protected IRobotArmTypeProvider TypeProvider { get; private set; }

        /// <summary>
        /// Gets the tool control of the arm (null when the arm has none).
        /// </summary>
        protected abstract IToolControl ToolControl { get; }

        public bool IsValid { get; protected set; }

        public HomingStrategy HomingStrategy { get; protected set; }

        public Quantity MinRetractionHeight { get; protected set; }

        public IMachineObjectData MountedTool
        {
            get
            {
                // Each read reloads, so two reads can return different tools.
                Reload();
                return mountedTool;
            }

            protected set { mountedTool = value; }
        }

        public bool IsToolMounted
        {
            get { return MountedTool != null; }
        }

        public abstract bool IsToolAnyhowMounted { get; }

        /// <summary>
        /// Gets a value indicating whether the mounted tool is calibrated for this arm.
        /// </summary>
        public virtual bool IsMountedToolCalibrated
        {
            get
            {
                // Read once into a local, because each MountedTool access reloads.
                var tool = MountedTool;
                if (tool == null)
                {
                    return false;
                }

                // The tool keeps one compensation per head. A left arm reads CalibrationLeftHead;
                // any other arm, including one with no identification, reads CalibrationRightHead.
                string parameterName = IsLeftArm ? "CalibrationLeftHead" : "CalibrationRightHead";
                var compensation = tool.MachineObjectDescription.HasParameter(parameterName) && tool.IsSet(parameterName) ? tool.GetValue(parameterName) : null;
                // Counts as calibrated only when the parameter exists, is set, holds a Vector and
                // that vector is not zero.
                return compensation is Vector && !((Vector)compensation).IsZero;
            }
        }

        public bool IsLeftArm
        {
            get { return Identification == RobotResources.LeftHead; }
        }

        public bool IsRightArm
        {
            get { return Identification == RobotResources.RightHead; }
        }

        public bool IsGantry
        {
            get { return TypeProvider.IsGantry; }
        }

        public Vector TeachingReference
        {
            get
            {
                Reload();
                return teachingReference;
            }
        }

        public Vector TeachingReferenceRightArm
        {
            get
            {
                Reload();
                return teachingReferenceRightArm;
            }
        }

        public bool IsTeachingReferenceRightArmSet
        {
            // A zero vector is read as not set; each read reloads through
            // TeachingReferenceRightArm.
            get { return !TeachingReferenceRightArm.IsZero; }
        }

        public int ReferencePointId
        {
            get
            {
                Reload();
                return referencePointId;
            }
        }

        public MachineObjectReference ReferencePointReference
        {
            get { return referencePointReference; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether moves of the X drive are checked against its
        /// limits.
        /// </summary>
        public bool CheckXAxisLimits
        {
            get
            {
                // When the X axis is missing or isn't a linear drive, the limits count as checked,
                // and the setter then saves nothing.
                var drive = GetAxis(RobotAxis.X) as IPalDriveLinear;
                return drive == null || drive.CheckAxisLimit.Value;
            }

            set
            {
                var drive = GetAxis(RobotAxis.X) as IPalDriveLinear;
                if (drive != null)
                {
                    var updated = drive.CreateUpdateObject();
                    // The flag is written by parameter name on an update object and saved at once.
                    updated.SetValue("CheckAxisLimit", value);
                    dataService.SaveMachineObject(updated);
                    IsDirty = true;
                }
            }
        }

        public abstract bool IsRobotArmCalibrated { get; }

        public abstract bool IsRobotArmHomed { get; }

        public abstract bool NeedsParkstationToCalibrateDrives { get; }

        public IMachineObjectData GetRobotArm()
        {
            Reload();
            // When Reload left robotArm null, the arm is looked up again from the data service by
            // its reference.
            return robotArm != null ? (IMachineObjectData)robotArm : dataService.GetMachineObject(robotArmReference);
        }

        public bool IsPartOf(MachineObjectReference machineObjectReference)
        {
            // A null reference is never part of the arm; otherwise the arm itself, or any object
            // that IsConcerned accepts by id, counts.
            return machineObjectReference != null
                   && (robotArmReference.Equals(machineObjectReference) || IsConcerned(machineObjectReference.ObjectId));
        }

        public abstract IMachineObjectData GetAxis(RobotAxis axis);

        public abstract Quantity GetUpperAxisLimit(RobotAxis axis);

        public abstract Quantity GetLowerAxisLimit(RobotAxis axis);

        public abstract void RetrieveAxesLimits();

        public abstract void RetrieveCalibrationAndHomingFlags();

        public abstract void SetCalibrationFlag(IMachineObjectData axis, bool value);

        public abstract void ClearCalibrationFlags();

        /// <summary>
        /// Sets the axes limits used while the drives cannot be read.
        /// </summary>
        protected abstract void SetDefaultAxesLimits();

        /// <summary>
        /// Clears the right arm teaching reference.
        /// </summary>
        public virtual void ResetTeachingReferenceRightArm()
        {
            // Stored as a zero vector, which IsTeachingReferenceRightArmSet reads as not set.
            SaveReferencePoint(updated => updated.TeachingReferenceRightArm.Value = new Vector(0, 0, 0, "m"));
        }

        /// <summary>
        /// Keeps the teaching reference as the right arm's teaching reference.
        /// </summary>
        public void PersistTeachingReferenceRightArm()
        {
            // The teaching reference is read, after a reload, before the save starts, so the right
            // arm copy is the value stored at the time of the call.
            var reference = TeachingReference;
            SaveReferencePoint(updated => updated.TeachingReferenceRightArm.Value = reference);
        }

        public void SetTeachingReference(Vector teachingReference)
        {
            SaveReferencePoint(updated => updated.TeachingReference.Value = teachingReference);
        }

        /// <summary>
        /// Stores the arm's standby position as explicitly set.
        /// </summary>
        public void PersistHomePosition()
        {
            // Returns without saving when the arm can't be seen as IRobotArm.
            var arm = GetRobotArm().ToModelObject<IRobotArm>();
            if (arm == null)
            {
                return;
            }

            var updated = arm.CreateUpdateObject().ToModelObject<IRobotArm>();
            // The current home position is copied over unchanged, so only the explicitly-set flag
            // changes.
            updated.HomePosition.Value = arm.HomePosition.Value;
            updated.HomePositionExplicitlySet.Value = true;
            dataService.SaveMachineObject(updated);
            IsDirty = true;
        }

        /// <summary>
        /// Stores the mounting state of the tool in the tool control.
        /// </summary>
        public void UpdateToolMountingState(ToolMountingState state)
        {
            Reload();
            // Arms without a tool control skip the save.
            var toolControl = ToolControl;
            if (toolControl == null)
            {
                return;
            }

            var updated = toolControl.CreateUpdateObject().ToModelObject<IToolControl>();
            // The state is stored as its int value.
            updated.ToolMountingState.Value = (int)state;
            dataService.SaveMachineObject(updated);
            IsDirty = true;
        }

        /// <summary>
        /// Gets a value indicating whether the drive's calibration flag is set.
        /// </summary>
        protected bool IsDriveCalibrated(IMachineObjectData drive)
        {
            return GetFlag(drive, "IsCalibrated");
        }

        /// <summary>
        /// Gets a value indicating whether the drive's homing flag is set.
        /// </summary>
        protected bool IsDriveHomed(IMachineObjectData drive)
        {
            return GetFlag(drive, "IsHomed");
        }

        /// <summary>
        /// A missing drive, an unset parameter or a value that isn't a bool all read as false.
        /// </summary>
        private static bool GetFlag(IMachineObjectData drive, string parameterName)
        {
            if (drive == null || !drive.IsSet(parameterName))
            {
                return false;
            }

            var value = drive.GetValue(parameterName);
            return value is bool && (bool)value;
        }

        private RobotResources Identification
        {
            get
            {
                var arm = GetRobotArm().ToModelObject<IRobotArm>();
                // An arm that can't be seen as IRobotArm gets None, so IsLeftArm and IsRightArm
                // are both false.
                return arm != null ? (RobotResources)arm.Identification.Value : RobotResources.None;
            }
        }

        /// <summary>
        /// Shared path of the teaching reference writers: reload, return when no reference point is
        /// cached, apply the change to an update object, save it and set IsDirty.
        /// </summary>
        private void SaveReferencePoint(Action<IReferencePoint> change)
        {
            Reload();
            if (referencePoint == null)
            {
                return;
            }

            var updated = referencePoint.CreateUpdateObject().ToModelObject<IReferencePoint>();
            change(updated);
            dataService.SaveMachineObject(updated);
            IsDirty = true;
        }

        /// <summary>
        /// The reference point of the arm: the one among the arm's children, else the machine's
        /// first.
        /// </summary>
        private MachineObjectReference FindReferencePoint()
        {
            try
            {
                var referencePoints = dataService.GetMachineObjects(MachineObjectReference.FromCapability("IReferencePoint")).Select(item => item.GetReference()).ToList();
                var children = dataService.GetMachineObject(robotArmReference).Children;
                // A reference point among the arm's children wins; otherwise the machine's first
                // one is used, and with none at all the result is null.
                return referencePoints.FirstOrDefault(item => children.Contains(item)) ?? referencePoints.FirstOrDefault();
            }
            catch (PalException e)
            {
                // Lookup errors are logged and give null, so construction goes on without a
                // reference point.
                logger.Error(e, "Couldn't find the reference point of robot arm {0}.", robotArmReference);
                return null;
            }
        }
    }
}
