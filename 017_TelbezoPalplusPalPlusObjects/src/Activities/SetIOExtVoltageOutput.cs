using System;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    /// <summary>
    /// Control voltage output for a combined analog/digital input/output extension module [0-10V]
    /// </summary>
    [ModelObject(ModelObjectType.Activity, "SetIOExtVoltageOutput")]
    public class SetIOExtVoltageOutput : ActivityData
    {
        /// <summary>
        /// Internal constructor. Called from inside the scope when the <see cref="SetIOExtVoltageOutput"/> object is instantiated.
        /// </summary>
        internal SetIOExtVoltageOutput(ActivityData dataObject) : base(dataObject) {}
        /// <summary> Default Constructor </summary>
        public SetIOExtVoltageOutput() : base() {}

        /// <summary> Method for getting the actual activity model object class type name </summary>
        public static string TypeName
        {
            get
            {
                // Returns "SetIOExtVoltageOutput" from the attribute.
                return Metadata.Name;
            }
        }

        /// <summary> Method for getting the actual activity model object class description </summary>
        private static ModelObjectAttribute Metadata
        {
            get
            {
                // Index 0 throws if the ModelObject attribute is removed.
                return (ModelObjectAttribute) typeof(SetIOExtVoltageOutput).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0];
            }
        }

        /// <summary>
        /// Instrument to control
        /// </summary>
        [Parameter(DirectionType.In, false, "", 0)]
        public ParameterAccessor<MachineObjectReference> Target
        {
            // A fresh accessor is built on each read, keyed "Target".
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
            // In volts, with default 0. The class summary gives the range as 0-10 V; nothing in
            // this class enforces that range.
            get {return new ParameterAccessor<double>(this, "Voltage");}
        }
    }
}
