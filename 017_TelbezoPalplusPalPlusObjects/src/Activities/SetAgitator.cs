using System;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    /// <summary>
    /// Control agitation
    /// </summary>
    [ModelObject(ModelObjectType.Activity, "SetAgitator")]
    public class SetAgitator : ActivityData
    {
        /// <summary>
        /// Internal constructor. Called from inside the scope when the <see cref="SetAgitator"/> object is instantiated.
        /// </summary>
        internal SetAgitator(ActivityData dataObject) : base(dataObject) {}
        /// <summary> Default Constructor </summary>
        public SetAgitator() : base() {}

        /// <summary> Method for getting the actual activity model object class type name </summary>
        public static string TypeName
        {
            get
            {
                // Returns "SetAgitator" from the attribute.
                return Metadata.Name;
            }
        }

        /// <summary> Method for getting the actual activity model object class description </summary>
        private static ModelObjectAttribute Metadata
        {
            get
            {
                // Only this type's attribute is read. Index 0 throws when it is absent.
                return (ModelObjectAttribute) typeof(SetAgitator).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0];
            }
        }

        /// <summary>
        /// The agitator speed [rpm]
        /// </summary>
        [Parameter(DirectionType.In, false, "(Object)0", 0)]
        public ParameterAccessor<double> Speed
        {
            // Unlike the sibling activities, Speed comes first here (position 0) and the agitator
            // reference second (position 1).
            get {return new ParameterAccessor<double>(this, "Speed");}
        }

        /// <summary>
        /// The agitator
        /// </summary>
        [Parameter(DirectionType.In, false, "", 1)]
        public ParameterAccessor<MachineObjectReference> Agitator
        {
            // The agitator reference has an empty default text and the key "Agitator".
            get {return new ParameterAccessor<MachineObjectReference>(this, "Agitator");}
        }

        /// <summary>
        /// True for on; False for off
        /// </summary>
        [Parameter(DirectionType.In, false, "(Object)true", 2)]
        public ParameterAccessor<bool> State
        {
            // The default is on ("(Object)true").
            get {return new ParameterAccessor<bool>(this, "State");}
        }

        /// <summary>
        /// [s] Pulse Period; 0 value = continuous
        /// </summary>
        [Parameter(DirectionType.In, false, "(Object)0", 3)]
        public ParameterAccessor<double> OnTime
        {
            // In seconds. A value of 0 means continuous running, per the summary; 0 is also the
            // default.
            get {return new ParameterAccessor<double>(this, "OnTime");}
        }

        /// <summary>
        /// [s] 
        /// </summary>
        [Parameter(DirectionType.In, false, "(Object)0", 4)]
        public ParameterAccessor<double> OffTime
        {
            // In seconds, with default 0. It sits at position 4, after OnTime.
            get {return new ParameterAccessor<double>(this, "OffTime");}
        }

        /// <summary>
        /// [s] Maximum wait time
        /// </summary>
        [Parameter(DirectionType.In, false, "(Object)0", 5)]
        public ParameterAccessor<int> Timer
        {
            // The maximum wait in seconds is held as an int, while OnTime and OffTime are doubles,
            // so fractional seconds cannot be given here.
            get {return new ParameterAccessor<int>(this, "Timer");}
        }
    }
}
