using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    /// <summary>
    /// Generated palplus machine object to access attributes of the 'TrayCover' machine object type.
    /// </summary>
    [ModelObject(ModelObjectType.MachineObject, "TrayCoverDescription")]
    public class TrayCover : MachineObjectData, IComposite, ICopyable, ICreatable, IMoveTarget, ITeachable, ITrayCover
    {
        /// <summary>
        /// Gets the name of the machine object type.
        /// </summary>
        public const string TypeName = "TrayCoverDescription";
        /// <summary>
        /// Internal, so instances come only from wrapping existing MachineObjectData.
        /// </summary>
        internal TrayCover(MachineObjectData dataObject)
            : base(dataObject)
        {
        }

        /// <summary>
        /// Gets an update object of this machine object.
        /// </summary>
        public new TrayCover CreateUpdateObject()
        {
            // Rewraps the base update object as this type so its accessors can build the update.
            return base.CreateUpdateObject().ToModelObject<TrayCover>();
        }

        private static ModelObjectAttribute Metadata
        {
            get
            {
                // Index 0 depends on the single ModelObject attribute declared on this class.
                return typeof(TrayCover).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
            }
        }
        /// <summary>
        /// Gets the parameter.
        /// </summary>
        public ParameterAccessor<int> MaxIndex
        {
            get
            {
                // A plain int parameter with no bounds applied here.
                return new ParameterAccessor<int>(this, "MaxIndex");
            }
        }
        /// <summary>
        /// Gets the parameter.
        /// </summary>
        public ParameterAccessor<Telbezo.Palplus.Base.MachineObjectReference> TrayCoverType
        {
            get
            {
                // A reference to the TrayCoverType-style object describing this cover.
                return new ParameterAccessor<Telbezo.Palplus.Base.MachineObjectReference>(this, "TrayCoverType");
            }
        }
    }
}
