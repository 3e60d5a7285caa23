using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    /// <summary>
    /// Activity setting a standby temperature
    /// </summary>
    [ModelObject(ModelObjectType.Activity, "SetStandbyTemperatureUtility")]
    public class SetStandbyTemperatureUtility : ActivityData
    {
        /// <summary>
        /// Internal constructor. Called from inside the scope when the <see cref="SetStandbyTemperatureUtility"/> object is instantiated.
        /// </summary>
        internal SetStandbyTemperatureUtility(ActivityData dataObject) : base(dataObject) {}
        /// <summary> Default Constructor </summary>
        public SetStandbyTemperatureUtility() : base() {}

        /// <summary> Method for getting the actual activity model object class type name </summary>
        public static string TypeName
        {
            get
            {
                // Returns "SetStandbyTemperatureUtility" from the attribute.
                return Metadata.Name;
            }
        }

        /// <summary> Method for getting the actual activity model object class description </summary>
        private static ModelObjectAttribute Metadata
        {
            get
            {
                // Index 0 throws if the ModelObject attribute is removed.
                return (ModelObjectAttribute) typeof(SetStandbyTemperatureUtility).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0];
            }
        }

        /// <summary>
        /// The hearter to control
        /// </summary>
        [Parameter(DirectionType.In, false, "", 0)]
        public ParameterAccessor<Base.MachineObjectReference> MachineObject
        {
            // The key is lower-case "machineObject". This is the only parameter.
            get {return new ParameterAccessor<Base.MachineObjectReference>(this, "machineObject");}
        }
    }
}
