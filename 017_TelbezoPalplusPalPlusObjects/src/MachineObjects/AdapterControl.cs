/*
 * Wraps a machine data object as a typed adapter control that declares no parameters of its own.
 * CreateUpdateObject returns the update copy converted back to this type, and Metadata reads the
 * class's ModelObject attribute by reflection.
 */
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    [ModelObject(ModelObjectType.MachineObject, "AdapterControlDescription")]
    public class AdapterControl : MachineObjectData, IComposite, IEditChildrenProhibited
    {
        public const string TypeName = "AdapterControlDescription";
        
        internal AdapterControl(MachineObjectData dataObject) : base(dataObject)
        {
        }
        
        public new AdapterControl CreateUpdateObject()
		{
			return base.CreateUpdateObject().ToModelObject<AdapterControl>();
		}

        private static ModelObjectAttribute Metadata =>
            (typeof (AdapterControl).GetCustomAttributes(typeof (ModelObjectAttribute), false)[0]) as ModelObjectAttribute;
    }
}
