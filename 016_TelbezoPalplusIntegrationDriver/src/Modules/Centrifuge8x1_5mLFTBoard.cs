/*
 * Reads a board module's error, state and write map id from DynamicModule through typed getters,
 * each returning null when the inherited TryGetValue finds nothing for its key. DeviceState_Enum
 * is derived from DeviceState and falls back to Startup.
 */
namespace Telbezo.Palplus.Integration.Driver.Modules
{
    using System;
    using Telbezo.Palplus.Integration.Driver.Entities;
    using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules;
    using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;

    /// <summary>
    /// Internal and registered as a Module under the description string that TypeName returns.
    /// </summary>
    [DriverModelObject(DriverModelObjectType.Module, "Centrifuge8x1_5mLFTBoardDescription")]
    internal class Centrifuge8x1_5mLFTBoard : DynamicModule
    {
        internal Centrifuge8x1_5mLFTBoard()
        {
        }

        public static String TypeName
        {
            get
            {
                return "Centrifuge8x1_5mLFTBoardDescription";
            }
        }

        /// <summary>
        /// DeviceError and DeviceErrorName are looked up separately, so a code can be present
        /// without its name.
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
        /// Nested here, so this is its own type, separate from the other modules'
        /// DeviceStateOptions despite the same four names.
        /// </summary>
        public enum DeviceStateOptions
        {
            Startup = 0,
            Disabled = 1,
            Enabled = 2,
            Error = 3,
        }

        /// <summary>
        /// Startup when DeviceState is absent, not yet read from the device. Numbers outside 0 to 3
        /// parse without error into unnamed enum values.
        /// </summary>
        public Centrifuge8x1_5mLFTBoard.DeviceStateOptions DeviceState_Enum
        {
            get
            {
                // DeviceState is formatted as decimal text and parsed back, so a stored 1 becomes
                // "1" and then Disabled. The getter reads DeviceState twice, each time through
                // TryGetValue.
                return this.DeviceState.HasValue ? (Centrifuge8x1_5mLFTBoard.DeviceStateOptions)Enum.Parse(typeof(Centrifuge8x1_5mLFTBoard.DeviceStateOptions), this.DeviceState.ToString()) : Centrifuge8x1_5mLFTBoard.DeviceStateOptions.Startup;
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
        /// Returned as stored, as an int? that is null when the key is absent.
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
        /// Returns the first DriverModelObject attribute declared on this type; index 0 throws if
        /// the attribute is removed.
        /// </summary>
        private static DriverModelObjectAttribute Metadata
        {
            get
            {
                return typeof(Centrifuge8x1_5mLFTBoard).GetCustomAttributes(typeof(DriverModelObjectAttribute), false)[0] as DriverModelObjectAttribute;
            }
        }

    }
}
