using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    /// <summary>
    /// A dilutor module (capability IDilutor): its syringe is changed by hand.
    /// </summary>
    [ModelObject(ModelObjectType.MachineObject, "DilutorDescription")]
    public class Dilutor : MachineObjectData, IDilutor
    {
        public const string TypeName = "DilutorDescription";

        internal Dilutor(MachineObjectData dataObject) : base(dataObject)
        {
        }
    }
}
