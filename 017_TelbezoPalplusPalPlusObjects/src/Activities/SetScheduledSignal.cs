using System;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    /// <summary>
    /// Activity for command ON and then OFF a signal after some time.
    /// </summary>
    [ModelObject(ModelObjectType.Activity, "SetScheduledSignal")]
    public class SetScheduledSignal : ActivityData
    {
        /// <summary>
        /// Internal constructor. Called from inside the scope when the <see cref="SetScheduledSignal"/> object is instantiated.
        /// </summary>
        internal SetScheduledSignal(ActivityData dataObject) : base(dataObject) {}
        /// <summary> Default Constructor </summary>
        public SetScheduledSignal() : base() {}

        /// <summary> Method for getting the actual activity model object class type name </summary>
        public static string TypeName
        {
            get
            {
                // Returns "SetScheduledSignal" from the attribute.
                return Metadata.Name;
            }
        }

        /// <summary> Method for getting the actual activity model object class description </summary>
        private static ModelObjectAttribute Metadata
        {
            get
            {
                // Index 0 throws without the ModelObject attribute.
                return (ModelObjectAttribute) typeof(SetScheduledSignal).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0];
            }
        }

        /// <summary>
        /// Choose the Machine Object
        /// </summary>
        [Parameter(DirectionType.In, false, "", 0)]
        public ParameterAccessor<MachineObjectReference> Signal
        {
            // The property and key are "Signal", not "Target".
            get {return new ParameterAccessor<MachineObjectReference>(this, "Signal");}
        }


        /// <summary>
        /// Run time [sec]
        /// </summary>
        [Parameter(DirectionType.In, false, "(Object)0.5", 1)]
        public ParameterAccessor<double> Time
        {
            // The on time before the signal is turned off, in seconds. The default is
            // "(Object)0.5", which is half a second.
            get {return new ParameterAccessor<double>(this, "Time");}
        }
    }
}
