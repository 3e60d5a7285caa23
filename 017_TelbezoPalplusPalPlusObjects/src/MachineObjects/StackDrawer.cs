using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.Base.Mathematics;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusObjects;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    #region meta

    /// <summary>
    /// meta for StackDrawer
    /// </summary>
    [ModelObject(ModelObjectType.MachineObject, "StackDrawerDescription")]
    public partial class StackDrawer : MachineObjectData, IComposite, IDataPublisher, IDrawer, TrayContainer, IIndexableComposite, ITeachable, IRectangleTrayContainer, ITeachTarget
    {
        /// <summary>
        /// name of xml element
        /// </summary>
        public const string TypeName = "StackDrawerDescription";

        /// <summary>
        /// Only code in this assembly can create this wrapper. The drawer's status, slot count and
        /// magnet plate location are ints held in the wrapped data object under those names.
        /// </summary>
        internal StackDrawer(MachineObjectData dataObject) : base(dataObject)
        { }


        /// <summary>
        /// creates a local (preconditioned) lightweight object with only update relevant
        /// data taken from this object. The new object can be serialized and transferred
        /// to a remote location (PalPlusApi) to update this object
        /// </summary>
        /// <returns>local lightweight copy</returns>
        public StackDrawer CreateUpdateObject()
        {
            // The base produces the lightweight copy, and ToModelObject re-types it as a
            // StackDrawer. This keeps DrawerStatus and the other accessors available on the update
            // object.
            return base.CreateUpdateObject()
                   .ToModelObject<StackDrawer>();
        }

        /// <summary>
        /// Returns the ModelObject attribute declared on StackDrawer. Its element name and TypeName
        /// must remain the same string.
        /// </summary>
        private static ModelObjectAttribute Metadata
        {
            get
            {
                // The first attribute of the exact type ModelObjectAttribute is taken, without
                // inheritance. This throws if StackDrawer loses the attribute.
                return typeof(StackDrawer).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0]
                    as ModelObjectAttribute;
            }
        }
    }
    #endregion

    #region parameter accessors - generated
    /// <summary>
    /// parameters for StackDrawer
    /// </summary>
    public partial class StackDrawer
    {

        /// <summary>
        /// parameter accessor for DrawerStatus
        /// </summary>
        public ParameterAccessor<int> DrawerStatus { get { return new ParameterAccessor<int>(this, "DrawerStatus"); } }

        /// <summary>
        /// parameter accessor for SlotCount
        /// </summary>
        public ParameterAccessor<int> SlotCount { get { return new ParameterAccessor<int>(this, "SlotCount"); } }

        /// <summary>
        /// parameter accessor for MagnetPlateLocation
        /// </summary>
        public ParameterAccessor<int> MagnetPlateLocation { get { return new ParameterAccessor<int>(this, "MagnetPlateLocation"); } }
    }
    #endregion
}
