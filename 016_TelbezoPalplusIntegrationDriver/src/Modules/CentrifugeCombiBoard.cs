/*
 * Exposes a combined board module's error code, error name, state and write map id as nullable
 * read-only properties over DynamicModule. Each getter returns null when the inherited TryGetValue
 * does not find its key, and DeviceState_Enum maps DeviceState onto a named state.
 */
namespace Telbezo.Palplus.Integration.Driver.Modules
{
    using System;
    using Telbezo.Palplus.Integration.Driver.Entities;
    using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules;
    using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;

    /// <summary>
    /// Internal and registered as a Module; the attribute string is the one TypeName returns and
    /// Metadata reads.
    /// </summary>
    [DriverModelObject(DriverModelObjectType.Module, "CentrifugeCombiBoardDescription")]
    internal class CentrifugeCombiBoard : DynamicModule
    {
        internal CentrifugeCombiBoard()
        {
        }

        public static String TypeName
        {
            get
            {
                return "CentrifugeCombiBoardDescription";
            }
        }

        /// <summary>
        /// The error number and its name are separate keys, so either can be present while the
        /// other is null.
        /// </summary>
        public int? DeviceError
        {
            get
            {
                Int32 value;
                if (this.TryGetValue("DeviceError", out value))
                    return value;
                else
                    return null;
            }
        }

        public String DeviceErrorName
        {
            get
            {
                String value;
                if (this.TryGetValue("DeviceErrorName", out value))
                    return value;
                else
                    return null;
            }
        }

        /// <summary>
        /// A distinct nested enum, so its values do not convert implicitly to the drive's or the
        /// other boards' DeviceStateOptions.
        /// </summary>
        public enum DeviceStateOptions
        {
            Startup = 0,
            Disabled = 1,
            Enabled = 2,
            Error = 3,
        }

        /// <summary>
        /// Startup when DeviceState is absent, not yet read from the device. A reported number
        /// outside 0 to 3, such as 7, still parses and yields an unnamed enum value.
        /// </summary>
        public CentrifugeCombiBoard.DeviceStateOptions DeviceState_Enum
        {
            get
            {
                // A stored 0 becomes "0" and parses to Startup, the same result as a missing
                // DeviceState. Only DeviceState itself, 0 against null, tells the two cases apart.
                return this.DeviceState.HasValue ? (CentrifugeCombiBoard.DeviceStateOptions)Enum.Parse(typeof(CentrifugeCombiBoard.DeviceStateOptions), this.DeviceState.ToString()) : CentrifugeCombiBoard.DeviceStateOptions.Startup;
            }
        }

        public int? DeviceState
        {
            get
            {
                Int32 value;
                if (this.TryGetValue("DeviceState", out value))
                    return value;
                else
                    return null;
            }
        }

        /// <summary>
        /// An int? that is null when the key is absent; no lookup or use of the id happens here.
        /// </summary>
        public int? DeviceWriteMapId
        {
            get
            {
                Int32 value;
                if (this.TryGetValue("DeviceWriteMapId", out value))
                    return value;
                else
                    return null;
            }
        }

        /// <summary>
        /// Returns the first DriverModelObject attribute declared on this class only; the [0] index
        /// throws if that attribute is removed.
        /// </summary>
        private static DriverModelObjectAttribute Metadata
        {
            get
            {
                return typeof(CentrifugeCombiBoard).GetCustomAttributes(typeof(DriverModelObjectAttribute), false)[0] as DriverModelObjectAttribute;
            }
        }

    }
}
