using Telbezo.Palplus.Integration.Driver.Entities;
using System;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Activities;

namespace Telbezo.Palplus.Integration.Driver.Activities
{
    #region Activity Object

    /// <summary>
    /// The attribute name binds the class to the device command and must equal TypeName.
    /// </summary>
    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "MoveAttachedObjectOnto")]
    public class MoveAttachedObjectOnto : Activity
    {
        #region Constructor

        /// <summary>
        /// Creates a new MoveAttachedObjectOnto activity instance by supplying an execution context.
        /// </summary>
        /// <param name="directExecutionSession">the executional context, e.g. Workcell.ActiveDirectExecutionSession </param>
        public MoveAttachedObjectOnto(Direct.IDirectExecutionSession directExecutionSession) : base(directExecutionSession)
        {
        }

        /// <summary>
        /// Internal constructor for instantiating an object model object
        /// from the existing ActivityData source.
        /// </summary>
        /// <param name="dataObject">source</param>
        internal MoveAttachedObjectOnto(Telbezo.Palplus.PalPlusApi.ActivityData dataObject) : base(dataObject)
        {
        }

        /// <summary>
        /// Constructor for instantiating an object model object
        /// </summary>
        public MoveAttachedObjectOnto() : base()
        {
        }

        #endregion

        #region TypeName

        /// <summary>
        /// Static property to get the type name.
        /// </summary>
        public static string TypeName
        {
            get
            {
                // Must match the attribute name above.
                return "MoveAttachedObjectOnto";
            }
        }

        /// <summary>
        /// Metadata for this type
        /// </summary>
        private static DriverModelObjectAttribute Metadata
        {
            get
            {
                // Throws if the attribute is removed, because index 0 is read unchecked.
                return typeof(MoveAttachedObjectOnto).GetCustomAttributes(typeof(DriverModelObjectAttribute), false)[0] as DriverModelObjectAttribute;
            }
        }

        #endregion

        #region Parameter: Destination - The destination below which the TCP will move. An Approach module positioned above the destination is moved through first for safe approach. Format: PATH:INDEX. Example: Position_B10:0. (AbstractModule)

        /// <summary>
        /// Gets or sets the Destination method parameter.
        /// 
        /// The destination below which the TCP will move. An Approach module positioned above the destination is moved through first for safe approach. Format: PATH:INDEX. Example: Position_B10:0. (AbstractModule)
        /// </summary>
        public IModuleReference Destination
        {
            get
            {
                IModuleReference value;
                // Null when unset. Per its description, the reference uses PATH:INDEX form, for
                // example Position_B10:0, and the approach module above it is passed through
                // first.
                return TryGetValue<IModuleReference>("Destination", out value) ? value : null;
            }
            set
            {
                this["Destination"] = value;
            }
        }

        public IParameterDefinition Destination_Definition
        {
            get
            {
                return this.Definition.GetParameterDefinition("Destination");
            }
        }

        #endregion

        #region Parameter: DestinationIndex - The index on the desintation module where the arm should move on top of. (int)

        /// <summary>
        /// Gets or sets the DestinationIndex method parameter.
        /// 
        /// The index on the desintation module where the arm should move on top of. (int)
        /// </summary>
        public int? DestinationIndex
        {
            get
            {
                int value;
                // Null when unset. This sets the index separately from any index written inside
                // Destination.
                return TryGetValue<int>("DestinationIndex", out value) ? (int?)value : null;
            }
            set
            {
                this["DestinationIndex"] = value;
            }
        }

        public IParameterDefinition DestinationIndex_Definition
        {
            get
            {
                return this.Definition.GetParameterDefinition("DestinationIndex");
            }
        }

        #endregion

        #region Parameter: MotionFactor - Relative motion speed of "MotionOption" parameter with a value between 0 and 1Only applicable with motion types "Vel" or "Acc" - Refer to RoboticsArm section in the manual for more information. (Quantity)

        /// <summary>
        /// Gets or sets the MotionFactor method parameter.
        /// 
        /// Relative motion speed of "MotionOption" parameter with a value between 0 and 1
        /// 
        /// Only applicable with motion types "Vel" or "Acc" - Refer to RoboticsArm section in the manual for more information. (Quantity)
        /// </summary>
        public Quantity MotionFactor
        {
            get
            {
                Quantity value;
                // Null when unset. The 0 to 1 range is not enforced here, and per its description
                // the factor only applies with Vel or Acc.
                return TryGetValue<Quantity>("MotionFactor", out value) ? value : null;
            }
            set
            {
                this["MotionFactor"] = value;
            }
        }

        public IParameterDefinition MotionFactor_Definition
        {
            get
            {
                return this.Definition.GetParameterDefinition("MotionFactor");
            }
        }

        #endregion

        #region Parameter: MotionOption - The type of transportmovement. (Vel = 1, Acc = 2, VelAcc = 4) - Typically VelAcc is preferred as it will adhere to velocity and acceleration limits - Refer to RoboticsArm section in the manual for more information.  (int)

        /// <summary>
        /// Gets or sets the MotionOption method parameter.
        /// 
        /// The type of transportmovement. (Vel = 1, Acc = 2, VelAcc = 4)
        /// 
        /// Typically VelAcc is preferred as it will adhere to velocity and acceleration limits - Refer to RoboticsArm section in the manual for more information.  (int)
        /// </summary>
        public MotionOptionOptions MotionOption_Enum
        {
            get
            {
                // An unset option parses an empty string and throws. A value of 3 is rejected,
                // because it is not a declared member.
                return (MotionOptionOptions)Enum.Parse(typeof(MotionOptionOptions), MotionOption.ToString());
            }
            set
            {
                // Stores the int code, so the enum and MotionOption share one stored value.
                MotionOption = (int)value;
            }
        }

        /// <summary>
        /// Enumeration for MotionOption  (Vel/Acc/VelAcc)
        /// </summary>
        public enum MotionOptionOptions
        {
            /// <summary>
            /// The values are 1, 2 and 4, not 0 to 2. Code that maps these options by position
            /// instead of by value will send the wrong motion type.
            /// </summary>
            Vel = 1,
            Acc = 2,
            VelAcc = 4,
        }

        /// <summary>
        /// Gets or sets the MotionOption method parameter.
        /// 
        /// The type of transportmovement. (Vel = 1, Acc = 2, VelAcc = 4)
        /// 
        /// Typically VelAcc is preferred as it will adhere to velocity and acceleration limits - Refer to RoboticsArm section in the manual for more information.  (int)
        /// </summary>
        public int? MotionOption
        {
            get
            {
                int value;
                // Null means unset; no VelAcc default is applied here.
                return TryGetValue<int>("MotionOption", out value) ? (int?)value : null;
            }
            set
            {
                this["MotionOption"] = value;
            }
        }

        public IParameterDefinition MotionOption_Definition
        {
            get
            {
                return this.Definition.GetParameterDefinition("MotionOption");
            }
        }

        #endregion

        #region Parameter: RetractDistanceAfterTouchdown - The distance to move away from the touchdown point. Useful for avoiding bumps etc. With a value of 0 no retract will be performed.Only applicable when using touchdown detection - refer to ToolTouchDown section in the manual for more information.  (Quantity)

        /// <summary>
        /// Gets or sets the RetractDistanceAfterTouchdown method parameter.
        /// 
        /// The distance to move away from the touchdown point. Useful for avoiding bumps etc. With a value of 0 no retract will be performed.
        /// 
        /// Only applicable when using touchdown detection - refer to ToolTouchDown section in the manual for more information.  (Quantity)
        /// </summary>
        public Quantity RetractDistanceAfterTouchdown
        {
            get
            {
                Quantity value;
                // Null when unset. Zero means no retract is performed, which differs from unset,
                // and the value only takes effect with touchdown detection.
                return TryGetValue<Quantity>("RetractDistanceAfterTouchdown", out value) ? value : null;
            }
            set
            {
                this["RetractDistanceAfterTouchdown"] = value;
            }
        }

        public IParameterDefinition RetractDistanceAfterTouchdown_Definition
        {
            get
            {
                return this.Definition.GetParameterDefinition("RetractDistanceAfterTouchdown");
            }
        }

        #endregion

        #region Parameter: DetectionCurrent - The percentage of the tool peak current on the TIP. If set the motion will pause until the load on the module reaches the set percentage of peak current. (Quantity)

        /// <summary>
        /// Gets or sets the DetectionCurrent method parameter.
        /// 
        /// The percentage of the tool peak current on the TIP. If set the motion will pause until the load on the module reaches the set percentage of peak current. (Quantity)
        /// </summary>
        public Quantity DetectionCurrent
        {
            get
            {
                Quantity value;
                // Null when unset. Setting a value makes the motion pause until the load reaches
                // that share of peak current; no range check is done here.
                return TryGetValue<Quantity>("DetectionCurrent", out value) ? value : null;
            }
            set
            {
                this["DetectionCurrent"] = value;
            }
        }

        public IParameterDefinition DetectionCurrent_Definition
        {
            get
            {
                return this.Definition.GetParameterDefinition("DetectionCurrent");
            }
        }

        #endregion

        #region SubActivities
        #endregion
        #region ResultVariables
        #endregion
        #region Actions
        #endregion
    }

    #endregion
}
