/*
 * Gives typed access to one machine object registered under the IOExtensionModuleDescription model
 * type. The internal constructor wraps an existing MachineObjectData, and CreateUpdateObject
 * converts the base update object back into this type. Each property getter builds a
 * ParameterAccessor bound to this instance and one fixed parameter name. Apart from the TypeName
 * constant the class declares no fields, so every value lives in the wrapped base object.
 */
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    [ModelObject(ModelObjectType.MachineObject, "IOExtensionModuleDescription")]
    public class IOExtensionModule : MachineObjectData,
            IComposite,
            IImportExportDeviceConfig,
            IPalBusObject
    {
        public const string TypeName = "IOExtensionModuleDescription";

        /// <summary>
        /// The cast makes the call bind to the base constructor that takes IMachineObjectData.
        /// Because the constructor is internal, only code in this assembly can create the wrapper.
        /// </summary>
        internal IOExtensionModule(MachineObjectData dataObject)
                : base((IMachineObjectData)dataObject)
        {
        }

        /// <summary>
        /// This method hides the base method rather than overriding it, so only callers that hold
        /// the object as an IOExtensionModule get this typed result.
        /// </summary>
        public IOExtensionModule CreateUpdateObject()
        {
            return base.CreateUpdateObject().ToModelObject<IOExtensionModule>();
        }

        private static ModelObjectAttribute Metadata
        {
            get { return (ModelObjectAttribute)typeof(IOExtensionModule).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0]; }
        }

        /// <summary>
        /// A new accessor is built on every read. The quoted name, not the property name, selects
        /// the parameter, so renaming a property leaves the parameter it reads unchanged.
        /// </summary>
        public ParameterAccessor<int> DeviceError { get { return new ParameterAccessor<int>(this, "DeviceError"); } }
        public ParameterAccessor<string> DeviceErrorName { get { return new ParameterAccessor<string>(this, "DeviceErrorName"); } }
        public ParameterAccessor<int> DeviceState { get { return new ParameterAccessor<int>(this, "DeviceState"); } }
        public ParameterAccessor<int> DeviceWriteMapId { get { return new ParameterAccessor<int>(this, "DeviceWriteMapId"); } }
        public ParameterAccessor<string> Function { get { return new ParameterAccessor<string>(this, "Function"); } }
        public ParameterAccessor<int> TTL1Direction { get { return new ParameterAccessor<int>(this, "TTL1Direction"); } }
        public ParameterAccessor<int> TTL2Direction { get { return new ParameterAccessor<int>(this, "TTL2Direction"); } }
        public ParameterAccessor<int> TTL3Direction { get { return new ParameterAccessor<int>(this, "TTL3Direction"); } }
        public ParameterAccessor<int> TTL4Direction { get { return new ParameterAccessor<int>(this, "TTL4Direction"); } }
        public ParameterAccessor<int> TTL5Direction { get { return new ParameterAccessor<int>(this, "TTL5Direction"); } }
        public ParameterAccessor<int> TTL6Direction { get { return new ParameterAccessor<int>(this, "TTL6Direction"); } }
        public ParameterAccessor<bool> UseTempController { get { return new ParameterAccessor<bool>(this, "UseTempController"); } }
        public ParameterAccessor<int> AxisState { get { return new ParameterAccessor<int>(this, "AxisState"); } }
        public ParameterAccessor<int> AxisError { get { return new ParameterAccessor<int>(this, "AxisError"); } }
    };
}
