/*
 * Presents a machine-object data record as a typed pump module, exposing integer device codes and
 * an error-name string through parameter accessors. No fields are held here, so every accessor
 * reads from and writes to the state in the MachineObjectData base.
 */
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base.ParameterFramework;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    [ModelObject (ModelObjectType.MachineObject, TypeName)]
    public class PumpModule : MachineObjectData, IEditChildrenProhibited, IPalBusObject, IPumpModule
    {

        /// <summary>
        /// Displayed type name for the PumpModule machine object within the Process Manager.
        /// </summary>
        public const string TypeName = "PumpModuleDescription";


        internal PumpModule (MachineObjectData dataObject)
            : base (dataObject)
        {
        }


        new public PumpModule CreateUpdateObject ()
        {
            // Casting to the base type reaches the hidden base method; ToModelObject then turns
            // its result into a PumpModule.
            return ((MachineObjectData)this).CreateUpdateObject ().ToModelObject<PumpModule> ();
        }




        /// <summary>
        /// Uses the description attributes of this class and returns its ModelObject attribute.
        /// </summary>
        private static ModelObjectAttribute Metadata
        {
            get { return typeof (PumpModule).GetCustomAttributes (typeof (ModelObjectAttribute), false) [0] as ModelObjectAttribute; }
        }


        /// <summary>
        /// Each read builds a new accessor object; the integer is a raw code, and this class does
        /// not interpret it.
        /// </summary>
        public ParameterAccessor<int> DeviceError
        {
            get { return new ParameterAccessor<int> (this, "DeviceError"); }
        }


        public ParameterAccessor<string> DeviceErrorName
        {
            get { return new ParameterAccessor<string> (this, "DeviceErrorName"); }
        }


        public ParameterAccessor<int> DeviceState
        {
            get { return new ParameterAccessor<int> (this, "DeviceState"); }
        }


        public ParameterAccessor<int> DeviceWriteMapId
        {
            get { return new ParameterAccessor<int> (this, "DeviceWriteMapId"); }
        }
    }
}
