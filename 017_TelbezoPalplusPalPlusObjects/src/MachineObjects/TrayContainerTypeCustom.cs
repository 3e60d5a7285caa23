using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    /// <summary>
    /// Generated palplus machine object to access attributes of the 'TrayContainerTypeCustom' machine object type.
    /// </summary>
    [ModelObject(ModelObjectType.MachineObject, "TrayContainerTypeCustomDescription")]
    public class TrayContainerTypeCustom : MachineObjectData, IComposite, ICopyable, ICreatable, ITeachingGeometryInfo, ITemplateBasedMachineObject, ITemplateBasedMachineObjectType
    {
        /// <summary>
        /// Gets the name of the machine object type.
        /// </summary>
        public const string TypeName = "TrayContainerTypeCustomDescription";
        /// <summary>
        /// Internal, so instances come only from wrapping existing MachineObjectData.
        /// </summary>
        internal TrayContainerTypeCustom(MachineObjectData dataObject)
            : base(dataObject)
        {
        }

        /// <summary>
        /// Gets an update object of this machine object.
        /// </summary>
        public new TrayContainerTypeCustom CreateUpdateObject()
        {
            // Rewraps the base update object as this type so its accessors can build the update.
            return base.CreateUpdateObject().ToModelObject<TrayContainerTypeCustom>();
        }

        private static ModelObjectAttribute Metadata
        {
            get
            {
                // Index 0 depends on the single ModelObject attribute declared on this class.
                return typeof(TrayContainerTypeCustom).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
            }
        }
        #region interface ITemplateBasedMachineObject
        /// <summary>
        /// Gets the parameter.
        /// </summary>
        public ParameterAccessor<bool> IsImmutable
        {
            get
            {
                return new ParameterAccessor<bool>(this, "IsImmutable");
            }
        }
        /// <summary>
        /// Gets the parameter.
        /// </summary>
        public ParameterAccessor<bool> IsEmbeddedResource
        {
            get
            {
                return new ParameterAccessor<bool>(this, "IsEmbeddedResource");
            }
        }
        #endregion
        /// <summary>
        /// Gets the parameter.
        /// </summary>
        public ParameterAccessor<Telbezo.Palplus.Base.Mathematics.Vector> OffsetTeachPosition1
        {
            get
            {
                // A vector offset for the first teach position, outside any interface region, so
                // reachable only through this class.
                return new ParameterAccessor<Telbezo.Palplus.Base.Mathematics.Vector>(this, "OffsetTeachPosition1");
            }
        }
        /// <summary>
        /// Gets the parameter.
        /// </summary>
        public ParameterAccessor<Telbezo.Palplus.Base.Mathematics.Cuboid> Obstacle
        {
            get
            {
                // The obstacle is a Cuboid parameter held on the type itself.
                return new ParameterAccessor<Telbezo.Palplus.Base.Mathematics.Cuboid>(this, "Obstacle");
            }
        }
    }
}
