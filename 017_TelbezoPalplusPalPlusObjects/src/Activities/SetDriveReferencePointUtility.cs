using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    /// <summary>
    /// Activity setting a new drive reference point
    /// </summary>
    [ModelObject(ModelObjectType.Activity, "SetDriveReferencePointUtility")]
    public class SetDriveReferencePointUtility : ActivityData
    {
        /// <summary>
        /// Internal constructor. Called from inside the scope when the <see cref="SetDriveReferencePointUtility"/> object is instantiated.
        /// </summary>
        internal SetDriveReferencePointUtility(ActivityData dataObject) : base(dataObject) {}
        /// <summary> Default Constructor </summary>
        public SetDriveReferencePointUtility() : base() {}

        /// <summary> Method for getting the actual activity model object class type name </summary>
        public static string TypeName
        {
            get
            {
                // Returns "SetDriveReferencePointUtility" from the attribute.
                return Metadata.Name;
            }
        }

        /// <summary> Method for getting the actual activity model object class description </summary>
        private static ModelObjectAttribute Metadata
        {
            get
            {
                // Only this type's attribute is read. Index 0 throws when it is absent.
                return (ModelObjectAttribute) typeof(SetDriveReferencePointUtility).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0];
            }
        }

        /// <summary>
        /// The drive to trigger
        /// </summary>
        [Parameter(DirectionType.In, false, "", 0)]
        public ParameterAccessor<Base.MachineObjectReference> MachineObject
        {
            // The key is lower-case "machineObject". This is the only parameter, at position 0.
            get {return new ParameterAccessor<Base.MachineObjectReference>(this, "machineObject");}
        }
    }
}
