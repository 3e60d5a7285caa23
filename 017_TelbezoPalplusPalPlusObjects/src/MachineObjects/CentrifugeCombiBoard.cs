/*
 * Typed wrapper over MachineObjectData for a bus object that declares only IPalBusObject. It
 * exposes four device status parameters through accessors built fresh on every get, and
 * CreateUpdateObject converts the base update object to this class.
 */
namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    using Telbezo.Palplus.Base.ParameterFramework;
    using Telbezo.Palplus.PalPlusApi;

    [ModelObject(ModelObjectType.MachineObject, TypeName)]
    public class CentrifugeCombiBoard : MachineObjectData,  IPalBusObject
    {
        public const string TypeName = "CentrifugeCombiBoardDescription";

        internal CentrifugeCombiBoard(MachineObjectData dataObject)
            : base(dataObject)
        {
        }

        public new CentrifugeCombiBoard CreateUpdateObject()
        {
            return base.CreateUpdateObject().ToModelObject<CentrifugeCombiBoard>();
        }

        private static ModelObjectAttribute Metadata
        {
            get { return ((ModelObjectAttribute)(typeof(CentrifugeCombiBoard).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0])); }
        }

        /// <summary>
        /// These four names and value types match the device parameters of the drive classes in
        /// this folder.
        /// </summary>
        public ParameterAccessor<System.Int32> DeviceError
        {
            get { return new ParameterAccessor<System.Int32>(this, "DeviceError"); }

        }
        public ParameterAccessor<string> DeviceErrorName
        {
            get { return new ParameterAccessor<string>(this, "DeviceErrorName"); }

        }
        public ParameterAccessor<System.Int32> DeviceState
        {
            get { return new ParameterAccessor<System.Int32>(this, "DeviceState"); }

        }
        public ParameterAccessor<System.Int32> DeviceWriteMapId
        {
            get { return new ParameterAccessor<System.Int32>(this, "DeviceWriteMapId"); }

        }
    }
}
