using System;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    /// <summary>
    /// Activity for controlling a signal
    /// </summary>
    [ModelObject(ModelObjectType.Activity, "SetSignal")]
    public class SetSignal : ActivityData
    {
        /// <summary>
        /// Internal constructor. Called from inside the scope when the <see cref="SetSignal"/> object is instantiated.
        /// </summary>
        internal SetSignal(ActivityData dataObject) : base(dataObject) {}
        /// <summary> Default Constructor </summary>
        public SetSignal() : base() {}

        /// <summary> Method for getting the actual activity model object class type name </summary>
        public static string TypeName
        {
            get
            {
                // Returns "SetSignal" from the attribute.
                return Metadata.Name;
            }
        }

        /// <summary> Method for getting the actual activity model object class description </summary>
        private static ModelObjectAttribute Metadata
        {
            get
            {
                // Index 0 throws if the attribute is removed.
                return (ModelObjectAttribute) typeof(SetSignal).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0];
            }
        }

        /// <summary>
        /// Choose the Machine Object
        /// </summary>
        [Parameter(DirectionType.In, false, "", 0)]
        public ParameterAccessor<MachineObjectReference> Signal
        {
            // The key is "Signal" and the default text is empty.
            get {return new ParameterAccessor<MachineObjectReference>(this, "Signal");}
        }


        /// <summary>
        /// 0 = Off; 1 = On; -1 = toggle
        /// </summary>
        [Parameter(DirectionType.In, false, "(Object)0", 1)]
        public ParameterAccessor<int> Mode
        {
            // An int: 0 is off, 1 is on and -1 is toggle. The default is 0, which is off.
            get {return new ParameterAccessor<int>(this, "Mode");}
        }
    }
}
