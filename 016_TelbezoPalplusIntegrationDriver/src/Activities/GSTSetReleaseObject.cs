using Telbezo.Palplus.Integration.Driver.Entities;
using System;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Activities;

namespace Telbezo.Palplus.Integration.Driver.Activities
{
    #region Activity Object

    /// <summary>
    /// The name string links this class to its device command and must stay equal to TypeName.
    /// </summary>
    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "GSTSetReleaseObject")]
    public class GSTSetReleaseObject : Activity
    {
        #region Constructor

        /// <summary>
        /// Creates a new GSTSetReleaseObject activity instance by supplying an execution context.
        /// </summary>
        /// <param name="directExecutionSession">the executional context, e.g. Workcell.ActiveDirectExecutionSession </param>
        public GSTSetReleaseObject(Direct.IDirectExecutionSession directExecutionSession) : base(directExecutionSession)
        {
        }

        /// <summary>
        /// Internal constructor for instantiating an object model object
        /// from the existing ActivityData source.
        /// </summary>
        /// <param name="dataObject">source</param>
        internal GSTSetReleaseObject(Telbezo.Palplus.PalPlusApi.ActivityData dataObject) : base(dataObject)
        {
        }

        /// <summary>
        /// Constructor for instantiating an object model object
        /// </summary>
        public GSTSetReleaseObject() : base()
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
                return "GSTSetReleaseObject";
            }
        }

        /// <summary>
        /// Metadata for this type
        /// </summary>
        private static DriverModelObjectAttribute Metadata
        {
            get
            {
                // Index 0 without a check, so it throws if the attribute is missing.
                return typeof(GSTSetReleaseObject).GetCustomAttributes(typeof(DriverModelObjectAttribute), false)[0] as DriverModelObjectAttribute;
            }
        }

        #endregion

        #region Parameter: Reset - true: The object is released, false: the gripper is closed (boolean)

        /// <summary>
        /// Gets or sets the Reset method parameter.
        /// 
        /// true: The object is released, false: the gripper is closed (boolean)
        /// </summary>
        public bool? Reset
        {
            get
            {
                bool value;
                // Null means unset and is separate from false. False closes the gripper, so
                // callers should not read null as release.
                return TryGetValue<bool>("Reset", out value) ? (bool?)value : null;
            }
            set
            {
                this["Reset"] = value;
            }
        }

        public IParameterDefinition Reset_Definition
        {
            get
            {
                return this.Definition.GetParameterDefinition("Reset");
            }
        }

        #endregion

        #region Parameter: RetractDistanceAfter - Distance to retract off the object while releasing (Quantity)

        /// <summary>
        /// Gets or sets the RetractDistanceAfter method parameter.
        /// 
        /// Distance to retract off the object while releasing (Quantity)
        /// </summary>
        public Quantity RetractDistanceAfter
        {
            get
            {
                Quantity value;
                // Returns null when unset; no zero distance is substituted.
                return TryGetValue<Quantity>("RetractDistanceAfter", out value) ? value : null;
            }
            set
            {
                this["RetractDistanceAfter"] = value;
            }
        }

        public IParameterDefinition RetractDistanceAfter_Definition
        {
            get
            {
                return this.Definition.GetParameterDefinition("RetractDistanceAfter");
            }
        }

        #endregion

        #region Parameter: MagnetDelay - Time to wait after release (Quantity)

        /// <summary>
        /// Gets or sets the MagnetDelay method parameter.
        /// 
        /// Time to wait after release (Quantity)
        /// </summary>
        public Quantity MagnetDelay
        {
            get
            {
                Quantity value;
                // Null when unset. The delay applies after the release, per the parameter
                // description.
                return TryGetValue<Quantity>("MagnetDelay", out value) ? value : null;
            }
            set
            {
                // The Quantity is stored as given; units are not converted or checked here.
                this["MagnetDelay"] = value;
            }
        }

        public IParameterDefinition MagnetDelay_Definition
        {
            get
            {
                return this.Definition.GetParameterDefinition("MagnetDelay");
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
