/*
 * Typed wrapper for a LargeVolumeSolventStationDescription machine object. Its only parameters are
 * MaxIndex and ChildNameZeroOffsetToParent. The internal constructor wraps existing data, and
 * CreateUpdateObject converts the base update copy into this type.
 */
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    [ModelObject(ModelObjectType.MachineObject, "LargeVolumeSolventStationDescription")]
    public class LargeVolumeSolventStation : MachineObjectData,
            IComposite,
            ICreatable,
            IEditChildrenProhibited,
            IForceTeachChildren,
            IIndexableComposite,
            IMoveTarget,
            IObstacle,
            ITeachable,
            ITeachTarget
    {
        public const string TypeName = "LargeVolumeSolventStationDescription";

        internal LargeVolumeSolventStation(MachineObjectData dataObject)
                : base((IMachineObjectData)dataObject)
        {
        }

        public LargeVolumeSolventStation CreateUpdateObject()
        {
            return base.CreateUpdateObject().ToModelObject<LargeVolumeSolventStation>();
        }

        private static ModelObjectAttribute Metadata
        {
            // This reads the class's own ModelObject attribute by reflection on every access,
            // ignores inherited attributes, and throws if the attribute is absent.
            get { return (ModelObjectAttribute)typeof(LargeVolumeSolventStation).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0]; }
        }

        public ParameterAccessor<int> MaxIndex { get { return new ParameterAccessor<int>(this, "MaxIndex"); } }
        /// <summary>
        /// This accessor carries a string, unlike the int MaxIndex above.
        /// </summary>
        public ParameterAccessor<string> ChildNameZeroOffsetToParent { get { return new ParameterAccessor<string>(this, "ChildNameZeroOffsetToParent"); } }
    };
}
