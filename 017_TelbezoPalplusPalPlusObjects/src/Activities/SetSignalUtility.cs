using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    /// <summary>
    /// Activity controlling a signal
    /// </summary>
    [ModelObject(ModelObjectType.Activity, "SetSignalUtility")]
    public class SetSignalUtility : ActivityData
    {
        /// <summary>
        /// Internal constructor. Called from inside the scope when the <see cref="SetSignalUtility"/> object is instantiated.
        /// </summary>
        internal SetSignalUtility(ActivityData dataObject) : base(dataObject) {}
        /// <summary> Default Constructor </summary>
        public SetSignalUtility() : base() {}

        /// <summary> Method for getting the actual activity model object class type name </summary>
        public static string TypeName
        {
            get
            {
                // Returns "SetSignalUtility" from the attribute.
                return Metadata.Name;
            }
        }

        /// <summary> Method for getting the actual activity model object class description </summary>
        private static ModelObjectAttribute Metadata
        {
            get
            {
                // Only this type's attribute is read. Index 0 throws when it is absent.
                return (ModelObjectAttribute) typeof(SetSignalUtility).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0];
            }
        }

        /// <summary>
        /// The signal to trigger
        /// </summary>
        [Parameter(DirectionType.In, false, "", 0)]
        public ParameterAccessor<Base.MachineObjectReference> MachineObject
        {
            // The key is lower-case "machineObject". This is the only parameter.
            get {return new ParameterAccessor<Base.MachineObjectReference>(this, "machineObject");}
        }
    }
}
