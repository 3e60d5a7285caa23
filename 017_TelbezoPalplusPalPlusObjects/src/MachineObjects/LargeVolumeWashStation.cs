/*
 * Wraps a LargeVolumeWashStationDescription machine object with typed accessors for MaxIndex,
 * WashVialCount and ChildNameZeroOffsetToParent. It uses the same parameter names for MaxIndex and
 * ChildNameZeroOffsetToParent as the solvent station class. It follows the same construction and
 * CreateUpdateObject pattern, converting the base update copy with ToModelObject.
 */
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    /// <summary>
    /// The ModelObject attribute registers the class as a MachineObject under the same string as
    /// TypeName.
    /// </summary>
    [ModelObject(ModelObjectType.MachineObject, "LargeVolumeWashStationDescription")]
    public class LargeVolumeWashStation : MachineObjectData,
            IComposite,
            ICreatable,
            IEditChildrenProhibited,
            IForceTeachChildren,
            IIndexableComposite,
            IMoveTarget,
            IObstacle,
            ITeachable,
            ITeachTarget,
            IWashSource,
            IWashStation,
            IWasteTarget
    {
        public const string TypeName = "LargeVolumeWashStationDescription";

        internal LargeVolumeWashStation(MachineObjectData dataObject)
                : base((IMachineObjectData)dataObject)
        {
        }

        public LargeVolumeWashStation CreateUpdateObject()
        {
            return base.CreateUpdateObject().ToModelObject<LargeVolumeWashStation>();
        }

        private static ModelObjectAttribute Metadata
        {
            get { return (ModelObjectAttribute)typeof(LargeVolumeWashStation).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0]; }
        }

        public ParameterAccessor<int> MaxIndex { get { return new ParameterAccessor<int>(this, "MaxIndex"); } }
        /// <summary>
        /// WashVialCount is an int parameter that the solvent station class does not expose.
        /// </summary>
        public ParameterAccessor<int> WashVialCount { get { return new ParameterAccessor<int>(this, "WashVialCount"); } }
        public ParameterAccessor<string> ChildNameZeroOffsetToParent { get { return new ParameterAccessor<string>(this, "ChildNameZeroOffsetToParent"); } }
    };
}
