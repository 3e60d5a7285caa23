/*
 * Wraps an InputSignalDescription machine object and exposes three parameters: a Source reference,
 * a double BlockingTime and a bool SignalOn. Like the other wrappers, it has an internal
 * constructor over existing data and a CreateUpdateObject that converts the base update copy into
 * an InputSignal.
 */
using Telbezo.Palplus.Base;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    [ModelObject(ModelObjectType.MachineObject, "InputSignalDescription")]
    public class InputSignal : MachineObjectData,
            IComposite,
            ICopyable,
            ICreatable,
            IDataPublisher,
            ISignal
    {
        public const string TypeName = "InputSignalDescription";

        internal InputSignal(MachineObjectData dataObject)
                : base((IMachineObjectData)dataObject)
        {
        }

        public InputSignal CreateUpdateObject()
        {
            return base.CreateUpdateObject().ToModelObject<InputSignal>();
        }

        private static ModelObjectAttribute Metadata
        {
            get { return (ModelObjectAttribute)typeof(InputSignal).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0]; }
        }

        /// <summary>
        /// Each read allocates a fresh accessor bound to this object and the quoted parameter name.
        /// </summary>
        public ParameterAccessor<MachineObjectReference> Source { get { return new ParameterAccessor<MachineObjectReference>(this, "Source"); } }
        public ParameterAccessor<double> BlockingTime { get { return new ParameterAccessor<double>(this, "BlockingTime"); } }
        public ParameterAccessor<bool> SignalOn { get { return new ParameterAccessor<bool>(this, "SignalOn"); } }
    };
}
