using System;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    /// <summary>
    /// Set pusher to a specific tube volume level.  Fill=0, Post=1;
    /// </summary>
    [ModelObject(ModelObjectType.Activity, "SetStepperPosition")]
    public class SetStepperPosition : ActivityData
    {
        /// <summary>
        /// Internal constructor. Called from inside the scope when the <see cref="SetStepperPosition"/> object is instantiated.
        /// </summary>
        internal SetStepperPosition(ActivityData dataObject) : base(dataObject) {}
        /// <summary> Default Constructor </summary>
        public SetStepperPosition() : base() {}

        /// <summary> Method for getting the actual activity model object class type name </summary>
        public static string TypeName
        {
            get
            {
                // Returns "SetStepperPosition" from the attribute.
                return Metadata.Name;
            }
        }

        /// <summary> Method for getting the actual activity model object class description </summary>
        private static ModelObjectAttribute Metadata
        {
            get
            {
                // Only this type's attribute is read. Index 0 throws when it is absent.
                return (ModelObjectAttribute) typeof(SetStepperPosition).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0];
            }
        }

        /// <summary>
        /// Choose the heel reducer Machine Object
        /// </summary>
        [Parameter(DirectionType.In, false, "", 0)]
        public ParameterAccessor<MachineObjectReference> Target
        {
            // The key is "Target" and the default text is empty.
            get {return new ParameterAccessor<MachineObjectReference>(this, "Target");}
        }
        /// <summary>
        /// (object)False = fast (lower position); True = slow (higher position)
        /// </summary>
        [Parameter(DirectionType.In, false, "(Object)0", 1)]
        public ParameterAccessor<double> Position
        {
            // A double with the default text "(Object)0".
            get {return new ParameterAccessor<double>(this, "Position");}
        }
    }
}
