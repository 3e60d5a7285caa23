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
    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "EmptySyringe")]
    public class EmptySyringe : Activity
    {
        #region Constructor

        /// <summary>
        /// Creates a new EmptySyringe activity instance by supplying an execution context.
        /// </summary>
        /// <param name="directExecutionSession">the executional context, e.g. Workcell.ActiveDirectExecutionSession </param>
        public EmptySyringe(Direct.IDirectExecutionSession directExecutionSession) : base(directExecutionSession)
        {
        }

        /// <summary>
        /// Internal constructor for instantiating an object model object
        /// from the existing ActivityData source.
        /// </summary>
        /// <param name="dataObject">source</param>
        internal EmptySyringe(Telbezo.Palplus.PalPlusApi.ActivityData dataObject) : base(dataObject)
        {
        }

        /// <summary>
        /// Constructor for instantiating an object model object
        /// </summary>
        public EmptySyringe() : base()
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
                return "EmptySyringe";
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
                return typeof(EmptySyringe).GetCustomAttributes(typeof(DriverModelObjectAttribute), false)[0] as DriverModelObjectAttribute;
            }
        }

        #endregion

        #region Parameter: FlowRate - Volume flow rate (Quantity)

        /// <summary>
        /// Gets or sets the FlowRate method parameter.
        /// 
        /// Volume flow rate (Quantity)
        /// </summary>
        public Quantity FlowRate
        {
            get
            {
                Quantity value;
                // Null means unset; no default flow rate is applied here.
                return TryGetValue<Quantity>("FlowRate", out value) ? value : null;
            }
            set
            {
                // Stored as given, with no sign or unit check.
                this["FlowRate"] = value;
            }
        }

        public IParameterDefinition FlowRate_Definition
        {
            get
            {
                return this.Definition.GetParameterDefinition("FlowRate");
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
