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
    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "AspirateSyringe")]
    public class AspirateSyringe : Activity
    {
        #region Constructor

        /// <summary>
        /// Creates a new AspirateSyringe activity instance by supplying an execution context.
        /// </summary>
        /// <param name="directExecutionSession">the executional context, e.g. Workcell.ActiveDirectExecutionSession </param>
        public AspirateSyringe(Direct.IDirectExecutionSession directExecutionSession) : base(directExecutionSession)
        {
        }

        /// <summary>
        /// Internal constructor for instantiating an object model object
        /// from the existing ActivityData source.
        /// </summary>
        /// <param name="dataObject">source</param>
        internal AspirateSyringe(Telbezo.Palplus.PalPlusApi.ActivityData dataObject) : base(dataObject)
        {
        }

        /// <summary>
        /// Constructor for instantiating an object model object
        /// </summary>
        public AspirateSyringe() : base()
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
                return "AspirateSyringe";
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
                return typeof(AspirateSyringe).GetCustomAttributes(typeof(DriverModelObjectAttribute), false)[0] as DriverModelObjectAttribute;
            }
        }

        #endregion

        #region Parameter: Volume - Syringe volume, positive valued quantity (Quantity)

        /// <summary>
        /// Gets or sets the Volume method parameter.
        /// 
        /// Syringe volume, positive valued quantity (Quantity)
        /// </summary>
        public Quantity Volume
        {
            get
            {
                Quantity value;
                // Null when unset. The described positive-value rule is not enforced here, so zero
                // or negative amounts pass through.
                return TryGetValue<Quantity>("Volume", out value) ? value : null;
            }
            set
            {
                this["Volume"] = value;
            }
        }

        public IParameterDefinition Volume_Definition
        {
            get
            {
                return this.Definition.GetParameterDefinition("Volume");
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
                // Null when unset; a separate parameter from OverfillRate.
                return TryGetValue<Quantity>("FlowRate", out value) ? value : null;
            }
            set
            {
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

        #region Parameter: OverfillRate - Overfill volume flow rate (Quantity)

        /// <summary>
        /// Gets or sets the OverfillRate method parameter.
        /// 
        /// Overfill volume flow rate (Quantity)
        /// </summary>
        public Quantity OverfillRate
        {
            get
            {
                Quantity value;
                // Null when unset; no fallback to FlowRate is applied.
                return TryGetValue<Quantity>("OverfillRate", out value) ? value : null;
            }
            set
            {
                this["OverfillRate"] = value;
            }
        }

        public IParameterDefinition OverfillRate_Definition
        {
            get
            {
                return this.Definition.GetParameterDefinition("OverfillRate");
            }
        }

        #endregion

        #region Parameter: PullupDelay - Time to wait after pulling up (Quantity)

        /// <summary>
        /// Gets or sets the PullupDelay method parameter.
        /// 
        /// Time to wait after pulling up (Quantity)
        /// </summary>
        public Quantity PullupDelay
        {
            get
            {
                Quantity value;
                // Null when unset. The wait applies after pulling up, per the parameter
                // description.
                return TryGetValue<Quantity>("PullupDelay", out value) ? value : null;
            }
            set
            {
                this["PullupDelay"] = value;
            }
        }

        public IParameterDefinition PullupDelay_Definition
        {
            get
            {
                return this.Definition.GetParameterDefinition("PullupDelay");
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
