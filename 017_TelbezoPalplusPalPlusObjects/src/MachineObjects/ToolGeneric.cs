/*
 * Typed view over a MachineObjectData registered under the name "ToolGenericDescription", which
 * differs from the class name; it exposes InstrumentLength as a double parameter and can only be
 * created from existing data inside its assembly.
 */
namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    using Telbezo.Palplus.PalPlusApi;
    [ModelObject(ModelObjectType.MachineObject, "ToolGenericDescription")]
    public class ToolGeneric : MachineObjectData
    {
        internal ToolGeneric(MachineObjectData dataObject) : base(dataObject) { }
        public ParameterAccessor<double> InstrumentLength { get { return new ParameterAccessor<double>(this, "InstrumentLength"); } }
    }
}
