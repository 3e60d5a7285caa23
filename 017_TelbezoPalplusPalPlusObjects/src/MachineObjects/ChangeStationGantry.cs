/*
 * Typed wrapper over MachineObjectData for a park station object with copy, create, passive park
 * station and unique interfaces; unlike ChangeStation it does not declare IObstacle. It adds no
 * parameter accessors, only the constructor, CreateUpdateObject conversion and Metadata lookup.
 */
namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    using Telbezo.Palplus.Base.ParameterFramework;
    using Telbezo.Palplus.PalPlusApi;

    [ModelObject(ModelObjectType.MachineObject, TypeName)]
    public class ChangeStationGantry : MachineObjectData,  ICopyable,  ICreatable,  IParkStation,  IPassiveParkStation,  IUnique
    {
        public const string TypeName = "ChangeStationGantryDescription";

        internal ChangeStationGantry(MachineObjectData dataObject)
            : base(dataObject)
        {
        }

        public new ChangeStationGantry CreateUpdateObject()
        {
            return base.CreateUpdateObject().ToModelObject<ChangeStationGantry>();
        }

        private static ModelObjectAttribute Metadata
        {
            get { return ((ModelObjectAttribute)(typeof(ChangeStationGantry).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0])); }
        }
    }
}
