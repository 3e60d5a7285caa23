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
    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "ActivateToolTip")]
    public class ActivateToolTip : Activity
    {
        #region Constructor

        /// <summary>
        /// Creates a new ActivateToolTip activity instance by supplying an execution context.
        /// </summary>
        /// <param name="directExecutionSession">the executional context, e.g. Workcell.ActiveDirectExecutionSession </param>
        public ActivateToolTip(Direct.IDirectExecutionSession directExecutionSession) : base(directExecutionSession)
        {
        }

        /// <summary>
        /// Internal constructor for instantiating an object model object
        /// from the existing ActivityData source.
        /// </summary>
        /// <param name="dataObject">source</param>
        internal ActivateToolTip(Telbezo.Palplus.PalPlusApi.ActivityData dataObject) : base(dataObject)
        {
        }

        /// <summary>
        /// Constructor for instantiating an object model object
        /// </summary>
        public ActivateToolTip() : base()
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
                return "ActivateToolTip";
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
                return typeof(ActivateToolTip).GetCustomAttributes(typeof(DriverModelObjectAttribute), false)[0] as DriverModelObjectAttribute;
            }
        }

        #endregion

        #region Parameter: ToolTip - The requested tip tool (int32) - A tip tool is the body of an internal tool. Tip tools are always used in combination with an external tool (e.g. a CASE tool). (int)

        /// <summary>
        /// Gets or sets the ToolTip method parameter.
        /// 
        /// The requested tip tool (int32) - A tip tool is the body of an internal tool. Tip tools are always used in combination with an external tool (e.g. a CASE tool). (int)
        /// </summary>
        public ToolTipOptions ToolTip_Enum
        {
            get
            {
                // Parses via ToString, so an unset ToolTip gives an empty string and throws. A
                // number with no member, such as 7, yields an undefined enum value instead of
                // failing.
                return (ToolTipOptions)Enum.Parse(typeof(ToolTipOptions), ToolTip.ToString());
            }
            set
            {
                // Writes through to the int parameter, so both views share one stored value.
                ToolTip = (int)value;
            }
        }

        /// <summary>
        /// Enumeration for ToolTip  (Pipette/Magnetic/SuctionCup/FlipTubeHandler)
        /// </summary>
        public enum ToolTipOptions
        {
            /// <summary>
            /// These numbers are the device codes, 0 to 3; keep them fixed.
            /// </summary>
            Pipette = 0,
            Magnetic = 1,
            SuctionCup = 2,
            FlipTubeHandler = 3,
        }

        /// <summary>
        /// Gets or sets the ToolTip method parameter.
        /// 
        /// The requested tip tool (int32) - A tip tool is the body of an internal tool. Tip tools are always used in combination with an external tool (e.g. a CASE tool). (int)
        /// </summary>
        public int? ToolTip
        {
            get
            {
                int value;
                // Null means no tip was requested.
                return TryGetValue<int>("ToolTip", out value) ? (int?)value : null;
            }
            set
            {
                this["ToolTip"] = value;
            }
        }

        public IParameterDefinition ToolTip_Definition
        {
            get
            {
                return this.Definition.GetParameterDefinition("ToolTip");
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
