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
    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "SetSignal")]
    public class SetSignal : Activity
    {
        #region Constructor

        /// <summary>
        /// Creates a new SetSignal activity instance by supplying an execution context.
        /// </summary>
        /// <param name="directExecutionSession">the executional context, e.g. Workcell.ActiveDirectExecutionSession </param>
        public SetSignal(Direct.IDirectExecutionSession directExecutionSession) : base(directExecutionSession)
        {
        }

        /// <summary>
        /// Internal constructor for instantiating an object model object
        /// from the existing ActivityData source.
        /// </summary>
        /// <param name="dataObject">source</param>
        internal SetSignal(Telbezo.Palplus.PalPlusApi.ActivityData dataObject) : base(dataObject)
        {
        }

        /// <summary>
        /// Constructor for instantiating an object model object
        /// </summary>
        public SetSignal() : base()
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
                return "SetSignal";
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
                return typeof(SetSignal).GetCustomAttributes(typeof(DriverModelObjectAttribute), false)[0] as DriverModelObjectAttribute;
            }
        }

        #endregion

        #region Parameter: Signal - The name of the signal module (AbstractModule)

        /// <summary>
        /// Gets or sets the Signal method parameter.
        /// 
        /// The name of the signal module (AbstractModule)
        /// </summary>
        public IModuleReference Signal
        {
            get
            {
                IModuleReference value;
                return TryGetValue<IModuleReference>("Signal", out value) ? value : null;
            }
            set
            {
                this["Signal"] = value;
            }
        }

        public IParameterDefinition Signal_Definition
        {
            get
            {
                return this.Definition.GetParameterDefinition("Signal");
            }
        }

        #endregion

        #region Parameter: Mode - The mode the signal will be set in. 'Pulse' mode will override the DelayTimeOn/Off parameter. (int)

        /// <summary>
        /// Gets or sets the Mode method parameter.
        /// 
        /// The mode the signal will be set in. 'Pulse' mode will override the DelayTimeOn/Off parameter. (int)
        /// </summary>
        public ModeOptions Mode_Enum
        {
            get
            {
                // An unset Mode parses an empty string and throws. A number with no member, such
                // as 3, returns an undefined value.
                return (ModeOptions)Enum.Parse(typeof(ModeOptions), Mode.ToString());
            }
            set
            {
                // Writes the int form, so Mode and Mode_Enum always agree.
                Mode = (int)value;
            }
        }

        /// <summary>
        /// Enumeration for Mode  (Off/On/Pulse)
        /// </summary>
        public enum ModeOptions
        {
            /// <summary>
            /// These device codes (0 Off, 1 On, 2 Pulse) must not be renumbered.
            /// </summary>
            Off = 0,
            On = 1,
            Pulse = 2,
        }

        /// <summary>
        /// Gets or sets the Mode method parameter.
        /// 
        /// The mode the signal will be set in. 'Pulse' mode will override the DelayTimeOn/Off parameter. (int)
        /// </summary>
        public int? Mode
        {
            get
            {
                int value;
                // Null means unset; Off is not assumed.
                return TryGetValue<int>("Mode", out value) ? (int?)value : null;
            }
            set
            {
                this["Mode"] = value;
            }
        }

        public IParameterDefinition Mode_Definition
        {
            get
            {
                return this.Definition.GetParameterDefinition("Mode");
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
