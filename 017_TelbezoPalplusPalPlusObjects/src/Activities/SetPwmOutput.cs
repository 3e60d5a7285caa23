using System;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    /// <summary>
    /// Control voltage output for an onboard Pwm[0-10V]
    /// </summary>
    [ModelObject(ModelObjectType.Activity, "SetPwmOutput")]
    public class SetPwmOutput : ActivityData
    {
        /// <summary>
        /// Internal constructor. Called from inside the scope when the <see cref="SetPwmOutput"/> object is instantiated.
        /// </summary>
        internal SetPwmOutput(ActivityData dataObject) : base(dataObject) {}
        /// <summary> Default Constructor </summary>
        public SetPwmOutput() : base() {}

        /// <summary> Method for getting the actual activity model object class type name </summary>
        public static string TypeName
        {
            get
            {
                // Returns "SetPwmOutput" from the attribute.
                return Metadata.Name;
            }
        }

        /// <summary> Method for getting the actual activity model object class description </summary>
        private static ModelObjectAttribute Metadata
        {
            get
            {
                // Index 0 throws without the attribute.
                return (ModelObjectAttribute) typeof(SetPwmOutput).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0];
            }
        }

        /// <summary>
        /// Instrument to control
        /// </summary>
        [Parameter(DirectionType.In, false, "", 0)]
        public ParameterAccessor<MachineObjectReference> Target
        {
            // The key is "Target" and the default text is empty.
            get {return new ParameterAccessor<MachineObjectReference>(this, "Target");}
        }

        /// <summary>
        /// Index
        /// </summary>
        [Parameter(DirectionType.In, false, "(Object)1", 1)]
        public ParameterAccessor<int> Index
        {
            // The output index defaults to 1.
            get {return new ParameterAccessor<int>(this, "Index");}
        }

        /// <summary>
        /// Voltage {V]
        /// </summary>
        [Parameter(DirectionType.In, false, "(Object)0", 2)]
        public ParameterAccessor<double> Voltage
        {
            // The steady voltage, at position 2, with default 0.
            get {return new ParameterAccessor<double>(this, "Voltage");}
        }

        /// <summary>
        /// Voltage {V]
        /// </summary>
        [Parameter(DirectionType.In, false, "(Object)0", 3)]
        public ParameterAccessor<double> BurstVoltage
        {
            // The burst voltage is a separate key, "BurstVoltage", at position 3, with default 0.
            get {return new ParameterAccessor<double>(this, "BurstVoltage");}
        }

        /// <summary>
        /// Burst Duration  {sec]
        /// </summary>
        [Parameter(DirectionType.In, false, "(Object)0", 4)]
        public ParameterAccessor<double> BurstDuration
        {
            // The burst duration in seconds, with default 0.
            get {return new ParameterAccessor<double>(this, "BurstDuration");}
        }
    }
}
