using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    /// <summary>
    /// Activity selecting a tool for a robot arm
    /// </summary>
    [ModelObject(ModelObjectType.Activity, "SelectToolUtility")]
    public class SelectToolUtility : ActivityData
    {
        /// <summary>
        /// Internal constructor. Called from inside the scope when the <see cref="SelectToolUtility"/> object is instantiated.
        /// </summary>
        internal SelectToolUtility(ActivityData dataObject) : base(dataObject) {}
        /// <summary> Default Constructor </summary>
        public SelectToolUtility() : base() {}

        /// <summary> Method for getting the actual activity model object class type name </summary>
        public static string TypeName
        {
            get
            {
                // Returns "SelectToolUtility" from the attribute.
                return Metadata.Name;
            }
        }

        /// <summary> Method for getting the actual activity model object class description </summary>
        private static ModelObjectAttribute Metadata
        {
            get
            {
                // Index 0 throws without the ModelObject attribute. The lookup is not cached.
                return (ModelObjectAttribute) typeof(SelectToolUtility).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0];
            }
        }

        /// <summary>
        /// The tool device to trigger
        /// </summary>
        [Parameter(DirectionType.In, false, "", 0)]
        public ParameterAccessor<Base.MachineObjectReference> MachineObject
        {
            // The key is lower-case "machineObject", not the property name.
            get {return new ParameterAccessor<Base.MachineObjectReference>(this, "machineObject");}
        }

        /// <summary>
        /// The robot arm to use
        /// </summary>
        [Parameter(DirectionType.In, false, "", 1)]
        public ParameterAccessor<Base.MachineObjectReference> RobotArm
        {
            // The robot arm uses the lower-case key "robotArm" at position 1, after the tool at
            // position 0.
            get {return new ParameterAccessor<Base.MachineObjectReference>(this, "robotArm");}
        }
    }
}
