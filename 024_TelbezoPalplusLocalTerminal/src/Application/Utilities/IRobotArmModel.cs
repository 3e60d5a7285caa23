namespace Telbezo.Palplus.LocalTerminal.Application.Utilities
{
    using Telbezo.Palplus.Base;
    using Telbezo.Palplus.Base.Mathematics;
    using Telbezo.Palplus.Base.Units;
    using Telbezo.Palplus.PalPlusApi;


    /// <summary>
    /// interface that holds and provides access to all robot arms related data
    /// </summary>
    public interface IRobotArmModel
    {
        /// <summary>
        /// Check this before using the other members.
        /// </summary>
        bool IsValid { get; }

        /// <summary>
        /// Covers only tools; IsToolAnyhowMounted covers any mounted machine object.
        /// </summary>
        bool IsToolMounted { get; }

        /// <summary>
        /// checks if some machine object is mounted
        /// </summary>
        bool IsToolAnyhowMounted { get;}

        bool IsMountedToolCalibrated { get; }

        /// <summary>
        /// True when the referenced machine object belongs to this arm.
        /// </summary>
        bool IsPartOf(MachineObjectReference machineObjectReference);

        bool IsLeftArm { get; }

        bool IsRightArm { get; }

        bool IsGantry { get; }

        /// <summary>
        /// Reports whether the right arm teaching reference has been set.
        /// </summary>
        bool IsTeachingReferenceRightArmSet { get; }

        /// <summary>
        /// temporarily de-/activates the limit checking to move the arm for the EDL
        /// </summary>
        bool CheckXAxisLimits { get; set;}

        /// <summary>
        /// Clears the right arm teaching reference.
        /// </summary>
        void ResetTeachingReferenceRightArm();

        /// <summary>
        /// Sets the calibration flag of one axis object.
        /// </summary>
        void SetCalibrationFlag(IMachineObjectData axis, bool value);

        IMachineObjectData GetRobotArm();

        /// <summary>
        /// Axis machine object that the enum value selects.
        /// </summary>
        IMachineObjectData GetAxis(RobotAxis axis);

        /// <summary>
        /// Upper travel limit of the axis; RetrieveAxesLimits reads the limits from the device.
        /// </summary>
        Quantity GetUpperAxisLimit(RobotAxis axis);

        Quantity GetLowerAxisLimit(RobotAxis axis);

        /// <summary>
        /// Rereads the arm data.
        /// </summary>
        void Reload();

        /// <summary>
        /// Saves the current home position.
        /// </summary>
        void PersistHomePosition();

        void PersistTeachingReferenceRightArm();

        /// <summary>
        /// retrieves the axes limits from the device OM variables directly
        /// </summary>
        void RetrieveAxesLimits();

        /// <summary>
        /// Refreshes the calibration and homing flags that IsRobotArmCalibrated and IsRobotArmHomed
        /// report.
        /// </summary>
        void RetrieveCalibrationAndHomingFlags();


        #region interface

        /// <summary>
        /// Whole-arm calibration state.
        /// </summary>
        bool IsRobotArmCalibrated { get; }

        bool IsRobotArmHomed { get; }

        /// <summary>
        /// gets the machine object instance of mounted tool
        /// </summary>
        IMachineObjectData MountedTool { get;}

        /// <summary>
        /// gets the configured minimal retraction height
        /// </summary>
        Quantity MinRetractionHeight { get; }

        /// <summary>
        /// gets the teaching referencverctor for the Left Arm (if simple manipulator) or for both arms
        /// has just meaning for specific modules
        /// intended for services
        /// </summary>
        Vector TeachingReference { get; }

        /// <summary>
        /// gets the teaching reference for the right arm
        /// has just meaning for specific modules
        /// intended for services
        /// </summary>
        Vector TeachingReferenceRightArm { get; }

        /// <summary>
        /// gets the reference point id
        /// </summary>
        int ReferencePointId { get; }

        /// <summary>
        /// gets the reference point reference
        /// </summary>
        MachineObjectReference ReferencePointReference { get; }

        /// <summary>
        /// sets the teaching reference after assigning to a teach point
        /// </summary>
        /// <param name="teachingReference">the teach point set</param>
        void SetTeachingReference(Vector teachingReference);

        /// <summary>
        /// returns true, if this specific manipulator absolutely needs the parkstation to calibrate the drives
        /// means that service uses the parkstation to calibrate the drives
        /// </summary>
        bool NeedsParkstationToCalibrateDrives { get; }

        /// <summary>
        /// Records the new tool mounting state.
        /// </summary>
        void UpdateToolMountingState(ToolMountingState state);

        /// <summary>
        /// clears the calibration and for the refrence point does homing flags in this instance and persists it
        /// (used for the teaching process within service - because here we destroine the physical coordinate system
        /// and the Robot (Gantry) has to relearn it)
        /// </summary>
        void ClearCalibrationFlags();

        #endregion
    }
}
