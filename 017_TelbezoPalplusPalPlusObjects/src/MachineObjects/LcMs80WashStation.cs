/*
 * Typed wrapper for an LcMs80WashStationDescription machine object that exposes MaxIndex and
 * WashVialCount as int parameters. It declares the same two counts as LargeVolumeWashStation but
 * has no ChildNameZeroOffsetToParent. Its CreateUpdateObject converts the base update copy with
 * ToModelObject into an LcMs80WashStation.
 */
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    [ModelObject(ModelObjectType.MachineObject, "LcMs80WashStationDescription")]
    public class LcMs80WashStation : MachineObjectData,
            IComposite,
            ICreatable,
            IEditChildrenProhibited,
            IIndexableComposite,
            ILcMsWashStation,
            IWashStation,
            IMoveTarget,
            IWashSource,
            IWasteTarget,
            IObstacle,
            ITeachable,
            ITeachTarget
    {
        public const string TypeName = "LcMs80WashStationDescription";

        /// <summary>
        /// Passes the data object to the base constructor as IMachineObjectData. Internal access
        /// keeps construction inside this assembly.
        /// </summary>
        internal LcMs80WashStation(MachineObjectData dataObject)
                : base((IMachineObjectData)dataObject)
        {
        }

        public LcMs80WashStation CreateUpdateObject()
        {
            return base.CreateUpdateObject().ToModelObject<LcMs80WashStation>();
        }

        private static ModelObjectAttribute Metadata
        {
            get { return (ModelObjectAttribute)typeof(LcMs80WashStation).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0]; }
        }

        public ParameterAccessor<int> MaxIndex { get { return new ParameterAccessor<int>(this, "MaxIndex"); } }
        public ParameterAccessor<int> WashVialCount { get { return new ParameterAccessor<int>(this, "WashVialCount"); } }
    };
}
