/*
 * Typed wrapper over MachineObjectData for a park slot object. It exposes a slot index and one
 * docking position per head through accessors created on each get, and CreateUpdateObject converts
 * the base update object to this class.
 */
namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    using Telbezo.Palplus.Base.ParameterFramework;
    using Telbezo.Palplus.PalPlusApi;

    [ModelObject(ModelObjectType.MachineObject, TypeName)]
    public class ChangeSlot : MachineObjectData,  IParkSlot
    {
        public const string TypeName = "ChangeSlotDescription";

        internal ChangeSlot(MachineObjectData dataObject)
            : base(dataObject)
        {
        }

        public new ChangeSlot CreateUpdateObject()
        {
            return base.CreateUpdateObject().ToModelObject<ChangeSlot>();
        }

        private static ModelObjectAttribute Metadata
        {
            get { return ((ModelObjectAttribute)(typeof(ChangeSlot).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0])); }
        }

        /// <summary>
        /// Int32 index accessor; no range check is made here.
        /// </summary>
        public ParameterAccessor<System.Int32> ChangeSlotIndex
        {
            get { return new ParameterAccessor<System.Int32>(this, "ChangeSlotIndex"); }

        }
        /// <summary>
        /// Left and right docking positions are separate accessors of the Mathematics Vector type,
        /// and this class does not relate them to each other.
        /// </summary>
        public ParameterAccessor<Telbezo.Palplus.Base.Mathematics.Vector> DockingPositionLeftHead
        {
            get { return new ParameterAccessor<Telbezo.Palplus.Base.Mathematics.Vector>(this, "DockingPositionLeftHead"); }

        }
        public ParameterAccessor<Telbezo.Palplus.Base.Mathematics.Vector> DockingPositionRightHead
        {
            get { return new ParameterAccessor<Telbezo.Palplus.Base.Mathematics.Vector>(this, "DockingPositionRightHead"); }

        }
    }
}
