/*
 * Declares an activity model object registered under the name MoveToHomePosition, whose single
 * machine object reference parameter is reached through an accessor keyed by name.
 */
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base;
namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    [ModelObject(ModelObjectType.Activity, "MoveToHomePosition")]
    public class MoveToHomePosition : ActivityData
    {
        internal MoveToHomePosition(ActivityData dataObject) : base(dataObject) { }

        public MoveToHomePosition() { }

        public static string TypeName { get { return Metadata.Name; } }

        private static ModelObjectAttribute Metadata
        {
            get
            {
                // This needs the ModelObject attribute to be declared directly on this class,
                // since inherit is false; TypeName then returns its second argument,
                // MoveToHomePosition.
                return typeof(MoveToHomePosition).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
            }
        }

        public ParameterAccessor<MachineObjectReference> MachineObject
        {
            get { return new ParameterAccessor<MachineObjectReference>(this, "machineObject"); }
        }
    }
}
