/*
 * Declares an activity model object registered under the name SetValveDriveReferencePoint, whose
 * machine object reference parameter is reached through a name-keyed accessor.
 */
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base;
namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    [ModelObject(ModelObjectType.Activity, "SetValveDriveReferencePoint")]
    public class SetValveDriveReferencePoint : ActivityData
    {
        internal SetValveDriveReferencePoint(ActivityData dataObject) : base(dataObject) { }

        public SetValveDriveReferencePoint() { }

        public static string TypeName { get { return Metadata.Name; } }

        private static ModelObjectAttribute Metadata
        {
            get
            {
                // This looks only at attributes declared on this class itself, and takes the first
                // one found.
                return typeof(SetValveDriveReferencePoint).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
            }
        }

        public ParameterAccessor<MachineObjectReference> MachineObject
        {
            // A new accessor is created on every read, bound to this instance and the parameter
            // key machineObject.
            get { return new ParameterAccessor<MachineObjectReference>(this, "machineObject"); }
        }
    }
}
