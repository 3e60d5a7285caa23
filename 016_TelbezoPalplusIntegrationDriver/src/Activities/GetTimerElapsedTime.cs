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
    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "GetTimerElapsedTime")]
    public class GetTimerElapsedTime : Activity
    {
        #region Constructor

        /// <summary>
        /// Creates a new GetTimerElapsedTime activity instance by supplying an execution context.
        /// </summary>
        /// <param name="directExecutionSession">the executional context, e.g. Workcell.ActiveDirectExecutionSession </param>
        public GetTimerElapsedTime(Direct.IDirectExecutionSession directExecutionSession) : base(directExecutionSession)
        {
        }

        /// <summary>
        /// Internal constructor for instantiating an object model object
        /// from the existing ActivityData source.
        /// </summary>
        /// <param name="dataObject">source</param>
        internal GetTimerElapsedTime(Telbezo.Palplus.PalPlusApi.ActivityData dataObject) : base(dataObject)
        {
        }

        /// <summary>
        /// Constructor for instantiating an object model object
        /// </summary>
        public GetTimerElapsedTime() : base()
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
                return "GetTimerElapsedTime";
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
                return typeof(GetTimerElapsedTime).GetCustomAttributes(typeof(DriverModelObjectAttribute), false)[0] as DriverModelObjectAttribute;
            }
        }

        #endregion

        #region Parameter: Timer - Timer index to get the previously started timer the time (int)

        /// <summary>
        /// Gets or sets the Timer method parameter.
        /// 
        /// Timer index to get the previously started timer the time (int)
        /// </summary>
        public int? Timer
        {
            get
            {
                int value;
                // Null when unset. The index is expected to name a timer already started; that is
                // not checked here.
                return TryGetValue<int>("Timer", out value) ? (int?)value : null;
            }
            set
            {
                this["Timer"] = value;
            }
        }

        public IParameterDefinition Timer_Definition
        {
            get
            {
                return this.Definition.GetParameterDefinition("Timer");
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
