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
    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "PauseAgitator")]
    public class PauseAgitator : Activity
    {
        #region Constructor

        /// <summary>
        /// Creates a new PauseAgitator activity instance by supplying an execution context.
        /// </summary>
        /// <param name="directExecutionSession">the executional context, e.g. Workcell.ActiveDirectExecutionSession </param>
        public PauseAgitator(Direct.IDirectExecutionSession directExecutionSession) : base(directExecutionSession)
        {
        }

        /// <summary>
        /// Internal constructor for instantiating an object model object
        /// from the existing ActivityData source.
        /// </summary>
        /// <param name="dataObject">source</param>
        internal PauseAgitator(Telbezo.Palplus.PalPlusApi.ActivityData dataObject) : base(dataObject)
        {
        }

        /// <summary>
        /// Constructor for instantiating an object model object
        /// </summary>
        public PauseAgitator() : base()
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
                return "PauseAgitator";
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
                return typeof(PauseAgitator).GetCustomAttributes(typeof(DriverModelObjectAttribute), false)[0] as DriverModelObjectAttribute;
            }
        }

        #endregion

        #region Parameter: Agitator - The name of the agitator module the agitator is attached to (AbstractModule)

        /// <summary>
        /// Gets or sets the Agitator method parameter.
        /// 
        /// The name of the agitator module the agitator is attached to (AbstractModule)
        /// </summary>
        public IModuleReference Agitator
        {
            get
            {
                IModuleReference value;
                // Null when unset or not stored as a module reference.
                return TryGetValue<IModuleReference>("Agitator", out value) ? value : null;
            }
            set
            {
                // Only the reference is stored; whether the module exists is not checked here.
                this["Agitator"] = value;
            }
        }

        public IParameterDefinition Agitator_Definition
        {
            get
            {
                return this.Definition.GetParameterDefinition("Agitator");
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
