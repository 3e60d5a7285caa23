/*
 * Typed wrapper over MachineObjectData for a park station object that declares copy, create,
 * obstacle, passive park station and unique interfaces. It adds no parameter accessors: only the
 * internal constructor, the CreateUpdateObject conversion and the reflective Metadata lookup.
 */
namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    using Telbezo.Palplus.Base.ParameterFramework;
    using Telbezo.Palplus.PalPlusApi;

    [ModelObject(ModelObjectType.MachineObject, TypeName)]
    public class ChangeStation : MachineObjectData,  ICopyable,  ICreatable,  IObstacle,  IParkStation,  IPassiveParkStation,  IUnique
    {
        public const string TypeName = "ChangeStationDescription";

        internal ChangeStation(MachineObjectData dataObject)
            : base(dataObject)
        {
        }

        public new ChangeStation CreateUpdateObject()
        {
            return base.CreateUpdateObject().ToModelObject<ChangeStation>();
        }

        private static ModelObjectAttribute Metadata
        {
            get { return ((ModelObjectAttribute)(typeof(ChangeStation).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0])); }
        }
    }
}
