/*
 * Exposes an LCDescription machine object through typed accessors. Most of them hold
 * MachineObjectReference values: Ready, AuxReady, the four Injected entries and
 * FakeInjectionSignal. FakeInjectionDelay is the one double. The internal constructor wraps
 * existing data, and CreateUpdateObject turns the base update copy into an LC.
 */
using Telbezo.Palplus.Base;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    [ModelObject(ModelObjectType.MachineObject, "LCDescription")]
    public class LC : MachineObjectData,
            IChromatograph,
            IComposite,
            ICopyable,
            ICreatable
    {
        public const string TypeName = "LCDescription";

        internal LC(MachineObjectData dataObject)
                : base((IMachineObjectData)dataObject)
        {
        }

        /// <summary>
        /// This method hides the base method, so a caller holding the object as a MachineObjectData
        /// gets the untyped base result instead of an LC.
        /// </summary>
        public LC CreateUpdateObject()
        {
            return base.CreateUpdateObject().ToModelObject<LC>();
        }

        private static ModelObjectAttribute Metadata
        {
            get { return (ModelObjectAttribute)typeof(LC).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0]; }
        }

        public ParameterAccessor<MachineObjectReference> Ready { get { return new ParameterAccessor<MachineObjectReference>(this, "Ready"); } }
        public ParameterAccessor<MachineObjectReference> AuxReady { get { return new ParameterAccessor<MachineObjectReference>(this, "AuxReady"); } }
        /// <summary>
        /// Injected1 to Injected4 are four separate parameters that differ only in their name
        /// string, so a fifth would need another property here.
        /// </summary>
        public ParameterAccessor<MachineObjectReference> Injected1 { get { return new ParameterAccessor<MachineObjectReference>(this, "Injected1"); } }
        public ParameterAccessor<MachineObjectReference> Injected2 { get { return new ParameterAccessor<MachineObjectReference>(this, "Injected2"); } }
        public ParameterAccessor<MachineObjectReference> Injected3 { get { return new ParameterAccessor<MachineObjectReference>(this, "Injected3"); } }
        public ParameterAccessor<MachineObjectReference> Injected4 { get { return new ParameterAccessor<MachineObjectReference>(this, "Injected4"); } }
        public ParameterAccessor<MachineObjectReference> FakeInjectionSignal { get { return new ParameterAccessor<MachineObjectReference>(this, "FakeInjectionSignal"); } }
        public ParameterAccessor<double> FakeInjectionDelay { get { return new ParameterAccessor<double>(this, "FakeInjectionDelay"); } }
    };
}
