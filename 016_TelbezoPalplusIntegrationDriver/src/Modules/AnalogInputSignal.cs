/*
 * Exposes an analog input signal as typed, read-only properties over the key/value store inherited
 * from DynamicModule. Each getter asks base.TryGetValue for one string key, such as "Voltage", and
 * returns null when that lookup fails. Source, Temperature, Voltage and ADCValue therefore all
 * read as null when absent. ADCValue is Int32?, so a missing reading is not mistaken for 0.
 */
using System;
using Telbezo.Palplus.Integration.Driver.Entities;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules;

namespace Telbezo.Palplus.Integration.Driver.Modules
{

    /// <summary>
    /// Driver object for analog input signal. This object will provide information about analog input.
    /// </summary>
    [DriverModelObjectAttribute(DriverModelObjectType.Module, "AnalogInputSignalDescription")]
	public class AnalogInputSignal : DynamicModule, ISignal
    {

        #region Constructors

        /// <summary>
        /// Internal, so only code in this assembly creates instances. The class keeps no fields of
        /// its own.
        /// </summary>
        internal AnalogInputSignal() { }

        #endregion

        #region Attributes

        /// <summary>
        /// Returns the same literal that is passed as the name argument to the class attribute, so
        /// the type name is available without reflection or an instance.
        /// </summary>
        public static String TypeName { get { return "AnalogInputSignalDescription"; } }

        /// <summary>
        /// Looks up the DriverModelObjectAttribute on this class without searching base types and
        /// takes the first match. The attribute declared on the class guarantees that index 0
        /// exists.
        /// </summary>
        private static DriverModelObjectAttribute Metadata
        { get { return (typeof(AnalogInputSignal).GetCustomAttributes(typeof(DriverModelObjectAttribute), false)[0] as DriverModelObjectAttribute); } }

        /// <summary>Value of the Source property.
        /// Available from version 2.0.
        /// </summary>
        public IModuleReference Source
        { get { IModuleReference val; if (base.TryGetValue<IModuleReference>("Source", out val)) return val; return null; } }
        /// <summary>Temperature
        /// Available from version 1.1.
        /// </summary>
        public Quantity Temperature
        { get { Quantity val; if (base.TryGetValue<Quantity>("Temperature", out val)) return val; return null; } }
        /// <summary>Voltage.
        /// Available from version 1.1.
        /// </summary>
        public Quantity Voltage
        { get { Quantity val; if (base.TryGetValue<Quantity>("Voltage", out val)) return val; return null; } }
        /// <summary>Value of the ADCValue property.
        /// Available from version 2.0.
        /// </summary>
        public Int32? ADCValue
        { get { Int32 val; if (base.TryGetValue<Int32>("ADCValue", out val)) return val; return null; } }

        #endregion
        

    }

}
