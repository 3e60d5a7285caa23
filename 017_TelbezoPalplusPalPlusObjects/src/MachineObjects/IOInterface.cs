/*
 * Typed wrapper for a machine object of the IOInterfaceDescription model type, built the same way
 * as the other machine object classes. An internal constructor wraps existing data,
 * CreateUpdateObject re-wraps the base update copy as an IOInterface, and each getter returns a
 * name-bound ParameterAccessor. Its parameters mix int, bool, double, string and
 * Base.Mathematics.Vector values.
 */
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    /// <summary>
    /// The attribute string equals TypeName, and the Metadata property below returns this attribute
    /// instance.
    /// </summary>
    [ModelObject(ModelObjectType.MachineObject, "IOInterfaceDescription")]
    public class IOInterface : MachineObjectData,
            IBeeper,
            IComposite,
            IPalBusMaster,
            IPalBusObject,
            IReferencePoint,
            IUnique
    {
        public const string TypeName = "IOInterfaceDescription";

        internal IOInterface(MachineObjectData dataObject)
                : base((IMachineObjectData)dataObject)
        {
        }

        public IOInterface CreateUpdateObject()
        {
            return base.CreateUpdateObject().ToModelObject<IOInterface>();
        }

        private static ModelObjectAttribute Metadata
        {
            // This looks up ModelObjectAttribute with inherit set to false and takes element 0. If
            // the attribute were removed from the class, this getter would throw
            // IndexOutOfRangeException.
            get { return (ModelObjectAttribute)typeof(IOInterface).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0]; }
        }

        public ParameterAccessor<int> DeviceError { get { return new ParameterAccessor<int>(this, "DeviceError"); } }
        public ParameterAccessor<string> DeviceErrorName { get { return new ParameterAccessor<string>(this, "DeviceErrorName"); } }
        public ParameterAccessor<int> DeviceState { get { return new ParameterAccessor<int>(this, "DeviceState"); } }
        public ParameterAccessor<int> DeviceWriteMapId { get { return new ParameterAccessor<int>(this, "DeviceWriteMapId"); } }
        public ParameterAccessor<int> BeepVolume { get { return new ParameterAccessor<int>(this, "BeepVolume"); } }
        public ParameterAccessor<bool> BeepBeforeMove { get { return new ParameterAccessor<bool>(this, "BeepBeforeMove"); } }
        public ParameterAccessor<int> ReferencePointId { get { return new ParameterAccessor<int>(this, "ReferencePointId"); } }
        public ParameterAccessor<bool> CreateReferencePointId { get { return new ParameterAccessor<bool>(this, "CreateReferencePointId"); } }
        /// <summary>
        /// TeachingReference and TeachingReferenceRightArm share the Vector value type and differ
        /// only in the parameter name they pass.
        /// </summary>
        public ParameterAccessor<Base.Mathematics.Vector> TeachingReference { get { return new ParameterAccessor<Base.Mathematics.Vector>(this, "TeachingReference"); } }
        public ParameterAccessor<Base.Mathematics.Vector> TeachingReferenceRightArm { get { return new ParameterAccessor<Base.Mathematics.Vector>(this, "TeachingReferenceRightArm"); } }
        public ParameterAccessor<double> CpuTemperature { get { return new ParameterAccessor<double>(this, "CpuTemperature"); } }
    };
}
