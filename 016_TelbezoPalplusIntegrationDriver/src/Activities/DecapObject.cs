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
    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "DecapObject")]
    public class DecapObject : Activity
    {
        #region Constructor

        /// <summary>
        /// Creates a new DecapObject activity instance by supplying an execution context.
        /// </summary>
        /// <param name="directExecutionSession">the executional context, e.g. Workcell.ActiveDirectExecutionSession </param>
        public DecapObject(Direct.IDirectExecutionSession directExecutionSession) : base(directExecutionSession)
        {
        }

        /// <summary>
        /// Internal constructor for instantiating an object model object
        /// from the existing ActivityData source.
        /// </summary>
        /// <param name="dataObject">source</param>
        internal DecapObject(Telbezo.Palplus.PalPlusApi.ActivityData dataObject) : base(dataObject)
        {
        }

        /// <summary>
        /// Constructor for instantiating an object model object
        /// </summary>
        public DecapObject() : base()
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
                return "DecapObject";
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
                return typeof(DecapObject).GetCustomAttributes(typeof(DriverModelObjectAttribute), false)[0] as DriverModelObjectAttribute;
            }
        }

        #endregion

        #region Parameter: Target - The target to move the decap process origin to before doing down movement for decapping process - Will function the same as MoveAttachedObjectOnto. (AbstractModule)

        /// <summary>
        /// Gets or sets the Target method parameter.
        /// 
        /// The target to move the decap process origin to before doing down movement for decapping process - Will function the same as MoveAttachedObjectOnto. (AbstractModule)
        /// </summary>
        public IModuleReference Target
        {
            get
            {
                IModuleReference value;
                // Null when unset. Per its description, this target is approached the same way as
                // MoveAttachedObjectOnto's destination.
                return TryGetValue<IModuleReference>("Target", out value) ? value : null;
            }
            set
            {
                this["Target"] = value;
            }
        }

        public IParameterDefinition Target_Definition
        {
            get
            {
                return this.Definition.GetParameterDefinition("Target");
            }
        }

        #endregion

        #region Parameter: Decapper - The decapper to be pushed into to drop the vials lid into - the current mapping in the tool for the decapper is Vial0. (AbstractModule)

        /// <summary>
        /// Gets or sets the Decapper method parameter.
        /// 
        /// The decapper to be pushed into to drop the vials lid into - the current mapping in the tool for the decapper is Vial0. (AbstractModule)
        /// </summary>
        public IModuleReference Decapper
        {
            get
            {
                IModuleReference value;
                // Null when unset. Decapper and DecapperIndex together pick the slot the lid is
                // pushed into.
                return TryGetValue<IModuleReference>("Decapper", out value) ? value : null;
            }
            set
            {
                this["Decapper"] = value;
            }
        }

        public IParameterDefinition Decapper_Definition
        {
            get
            {
                return this.Definition.GetParameterDefinition("Decapper");
            }
        }

        #endregion

        #region Parameter: DecapperIndex - The index on the decapper that will be pushed into for releasing the lid (int)

        /// <summary>
        /// Gets or sets the DecapperIndex method parameter.
        /// 
        /// The index on the decapper that will be pushed into for releasing the lid (int)
        /// </summary>
        public int? DecapperIndex
        {
            get
            {
                int value;
                // Null means unset. The range is not checked here against the decapper's slots.
                return TryGetValue<int>("DecapperIndex", out value) ? (int?)value : null;
            }
            set
            {
                this["DecapperIndex"] = value;
            }
        }

        public IParameterDefinition DecapperIndex_Definition
        {
            get
            {
                return this.Definition.GetParameterDefinition("DecapperIndex");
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
