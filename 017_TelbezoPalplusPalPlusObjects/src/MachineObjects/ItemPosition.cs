/*
 * Typed wrapper for an ItemPositionDescription machine object. Its parameters cover an ItemType
 * reference, strip direction and height values, index and position counts, a ResetTeaching integer
 * and ActualLiquidVolume. The class stores nothing itself: the internal constructor hands existing
 * data to the base, CreateUpdateObject converts the base update copy into an ItemPosition, and
 * each getter builds a ParameterAccessor for one named parameter.
 */
using Telbezo.Palplus.Base;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    [ModelObject(ModelObjectType.MachineObject, "ItemPositionDescription")]
    public class ItemPosition : MachineObjectData,
            IComposite,
            ICreatable,
            IMoveTarget,
            IObjectContainer,
            IObstacle,
            ITeachable,
            ITeachTarget,
            IVolatileObjectFactory
    {
        public const string TypeName = "ItemPositionDescription";

        internal ItemPosition(MachineObjectData dataObject)
                : base((IMachineObjectData)dataObject)
        {
        }

        public ItemPosition CreateUpdateObject()
        {
            return base.CreateUpdateObject().ToModelObject<ItemPosition>();
        }

        private static ModelObjectAttribute Metadata
        {
            get { return (ModelObjectAttribute)typeof(ItemPosition).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0]; }
        }

        public ParameterAccessor<MachineObjectReference> ItemType { get { return new ParameterAccessor<MachineObjectReference>(this, "ItemType"); } }
        /// <summary>
        /// PositiveStripDirection is a bool, while StripDirectionX and StripDirectionY are separate
        /// double parameters. This class neither relates nor validates them.
        /// </summary>
        public ParameterAccessor<bool> PositiveStripDirection { get { return new ParameterAccessor<bool>(this, "PositiveStripDirection"); } }
        public ParameterAccessor<double> StripDirectionX { get { return new ParameterAccessor<double>(this, "StripDirectionX"); } }
        public ParameterAccessor<double> StripDirectionY { get { return new ParameterAccessor<double>(this, "StripDirectionY"); } }
        public ParameterAccessor<double> StripHeight { get { return new ParameterAccessor<double>(this, "StripHeight"); } }
        public ParameterAccessor<int> MaxIndex { get { return new ParameterAccessor<int>(this, "MaxIndex"); } }
        public ParameterAccessor<int> PositionCount { get { return new ParameterAccessor<int>(this, "PositionCount"); } }
        /// <summary>
        /// ResetTeaching is typed int, not bool, so callers read and write it as a number.
        /// </summary>
        public ParameterAccessor<int> ResetTeaching { get { return new ParameterAccessor<int>(this, "ResetTeaching"); } }
        public ParameterAccessor<double> ActualLiquidVolume { get { return new ParameterAccessor<double>(this, "ActualLiquidVolume"); } }
    };
}
