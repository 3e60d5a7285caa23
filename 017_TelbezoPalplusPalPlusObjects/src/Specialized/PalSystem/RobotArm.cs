namespace Telbezo.Palplus.PalPlusObjects.Specialized.PalSystem
{
    using System.Linq;

    using Telbezo.Palplus.Base;
    using Telbezo.Palplus.Base.ParameterFramework;
    using Telbezo.Palplus.PalPlusApi;

    /// <summary>
    /// Holds information about one robot arm: its tool controller and the tool mounted on it.
    /// </summary>
    public class RobotArm
    {
        private readonly IMachineDataService machineDataService;

        /// <summary>
        /// Initializes a new instance of the <see cref="RobotArm"/> class.
        /// </summary>
        /// <param name="machineDataService">The service to gather arm information.</param>
        /// <param name="arm">The robot arm machine object.</param>
        /// <param name="orientation">The robot resource of the arm.</param>
        public RobotArm(IMachineDataService machineDataService, IMachineObjectData arm, RobotResources orientation)
        {
            this.machineDataService = machineDataService;
            this.Arm = arm;
            this.Orientation = orientation;

            // The tool controller is the arm's child; an RSI tool control is preferred over a tool
            // control, and that over an adapter control.
            this.ControlHandle = arm.Children.FirstOrDefault(c => c.DescriptionName.Contains("ToolControlRsi"))
                                 ?? arm.Children.FirstOrDefault(c => c.DescriptionName.Contains("ToolControl"))
                                 ?? arm.Children.FirstOrDefault(c => c.DescriptionName.Contains("AdapterControl"));
        }

        /// <summary>
        /// Gets the robot arm machine object.
        /// </summary>
        public IMachineObjectData Arm { get; private set; }

        /// <summary>
        /// Gets the robot resource of the arm.
        /// </summary>
        public RobotResources Orientation { get; private set; }

        /// <summary>
        /// Gets the reference of the arm's tool controller.
        /// </summary>
        public MachineObjectReference ControlHandle { get; private set; }

        /// <summary>
        /// Gets the tool controller machine object, as read by the last update.
        /// </summary>
        public IMachineObjectData ControllerData { get; private set; }

        /// <summary>
        /// Gets the reference of the mounted tool, or null if no tool is mounted.
        /// </summary>
        public MachineObjectReference ToolReference { get; private set; }

        /// <summary>
        /// Gets the mounted tool machine object, or null if no tool is mounted.
        /// </summary>
        public IMachineObjectData ToolData { get; private set; }

        /// <summary>
        /// Gets the smart object (smart syringe or SPME fiber) of the mounted tool, or null.
        /// </summary>
        public IMachineObjectData SmartObjectMachineObjectData { get; private set; }

        /// <summary>
        /// Gets or sets the driver's module of the mounted tool; kept here for the driver.
        /// </summary>
        public object DriverToolModule { get; set; }

        /// <summary>
        /// Gets how tools are handled on this arm, given by the kind of its tool controller.
        /// </summary>
        public ToolHandlingBehavior ToolHandlingType
        {
            get
            {
                if (this.ControlHandle == null)
                {
                    return ToolHandlingBehavior.NotInstalled;
                }

                if (this.ControlHandle.DescriptionName.Contains("ToolControlRsi"))
                {
                    return ToolHandlingBehavior.Manual;
                }

                return this.ControlHandle.DescriptionName.Contains("AdapterControl")
                           ? ToolHandlingBehavior.Adapter
                           : ToolHandlingBehavior.Automatic;
            }
        }

        /// <summary>
        /// Gets the special features of the head: a tool controller with a smart interface makes a
        /// smart syringe head; one that couples the plunger (it counts the plunger couplings) lets
        /// the plunger be changed.
        /// </summary>
        public HeadSpecialFetures HeadFeatures
        {
            get
            {
                var features = HeadSpecialFetures.None;
                bool hasSmartInterface;
                if (this.ControllerData != null
                    && this.ControllerData.MachineObjectDescription.HasParameter("HasSmartInterface")
                    && this.ControllerData.TryGetValue("HasSmartInterface", out hasSmartInterface)
                    && hasSmartInterface)
                {
                    features |= HeadSpecialFetures.SmartSyringe;
                }

                if (this.ControllerData != null && this.ControllerData.MachineObjectDescription.HasParameter("PlungerCouplingCount"))
                {
                    features |= HeadSpecialFetures.PlungerChange;
                }

                return features;
            }
        }

        /// <summary>
        /// Reads the tool controller again and takes its first child as the mounted tool.
        /// </summary>
        /// <param name="avoidCache">True to read past the data service's cache.</param>
        public void UpdateControllerDataAndSetToolReference(bool avoidCache = false)
        {
            if (this.ControlHandle == null)
            {
                return;
            }

            this.ControllerData = this.machineDataService.GetMachineObject(this.ControlHandle, ParameterFragment.All, avoidCache);
            this.ToolReference = this.ControllerData != null ? this.ControllerData.Children.FirstOrDefault() : null;
            this.ToolData = this.ToolReference != null
                                ? this.machineDataService.GetMachineObject(this.ToolReference, ParameterFragment.All, avoidCache)
                                : null;
            this.UpdateSmartObject();
        }

        /// <summary>
        /// Takes the given machine object as the new data of the mounted tool, if it is that tool.
        /// </summary>
        /// <param name="machineObject">The changed machine object.</param>
        internal void UpdateToolData(IMachineObjectData machineObject)
        {
            if (machineObject != null && this.ToolReference != null && machineObject.ObjectId == this.ToolReference.ObjectId)
            {
                this.ToolData = machineObject;
                this.UpdateSmartObject();
            }
        }

        /// <summary>
        /// Checks that every drive of the arm that reports a calibration state is calibrated.
        /// </summary>
        /// <returns>False if a drive of the arm is not calibrated.</returns>
        public bool CheckIsCalibrated()
        {
            foreach (MachineObjectReference child in this.Arm.Children)
            {
                IMachineObjectData drive = this.machineDataService.GetMachineObject(child, ParameterFragment.All);
                bool isCalibrated;
                if (drive != null
                    && drive.MachineObjectDescription.HasParameter("IsCalibrated")
                    && drive.TryGetValue("IsCalibrated", out isCalibrated)
                    && !isCalibrated)
                {
                    return false;
                }
            }

            return true;
        }

        private void UpdateSmartObject()
        {
            this.SmartObjectMachineObjectData = null;
            if (this.ToolData == null)
            {
                return;
            }

            foreach (MachineObjectReference child in this.ToolData.Children)
            {
                IMachineObjectData childData = this.machineDataService.GetMachineObject(child, ParameterFragment.All);
                if (childData != null && childData.MachineObjectDescription.HasCapability("IToolSmartObject"))
                {
                    this.SmartObjectMachineObjectData = childData;
                    return;
                }
            }
        }
    }
}
