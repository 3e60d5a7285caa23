/*
 * Gives read-only access to a board module's error code, error name, state and write map id over
 * DynamicModule, returning null for any key the inherited TryGetValue does not find.
 * DeviceState_Enum builds on DeviceState, turning the stored number into a DeviceStateOptions
 * value.
 */
namespace Telbezo.Palplus.Integration.Driver.Modules
{
    using System;
    using Telbezo.Palplus.Integration.Driver.Entities;
    using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules;
    using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;

    /// <summary>
    /// Internal, unlike the public centrifuge classes; the attribute string matches TypeName and is
    /// what Metadata reads.
    /// </summary>
    [DriverModelObject(DriverModelObjectType.Module, "Centrifuge6x10mLBoardDescription")]
    internal class Centrifuge6x10mLBoard : DynamicModule
    {
        internal Centrifuge6x10mLBoard()
        {
        }

        public static String TypeName
        {
            get
            {
                return "Centrifuge6x10mLBoardDescription";
            }
        }

        /// <summary>
        /// DeviceError is a raw number, with DeviceErrorName under its own key. The two are read
        /// independently, so one can be present while the other is null.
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
        /// Nested in this class, so it is a distinct type from the other modules'
        /// DeviceStateOptions even though the names and numbers are the same.
        /// </summary>
        public enum DeviceStateOptions
        {
            Startup = 0,
            Disabled = 1,
            Enabled = 2,
            Error = 3,
        }

        /// <summary>
        /// Startup when DeviceState is absent, not yet read from the device. A number outside 0 to 3
        /// does not throw and instead yields an enum value with no name.
        /// </summary>
        public Centrifuge6x10mLBoard.DeviceStateOptions DeviceState_Enum
        {
            get
            {
                // The int is formatted as decimal text and parsed back, so a stored 2 becomes "2"
                // and then Enabled. DeviceState is read twice here, once for HasValue and once for
                // ToString, and each read is a separate lookup.
                return this.DeviceState.HasValue ? (Centrifuge6x10mLBoard.DeviceStateOptions)Enum.Parse(typeof(Centrifuge6x10mLBoard.DeviceStateOptions), this.DeviceState.ToString()) : Centrifuge6x10mLBoard.DeviceStateOptions.Startup;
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
        /// Takes the first DriverModelObject attribute declared on this class; without that
        /// attribute the [0] index throws.
        /// </summary>
        private static DriverModelObjectAttribute Metadata
        {
            get
            {
                return typeof(Centrifuge6x10mLBoard).GetCustomAttributes(typeof(DriverModelObjectAttribute), false)[0] as DriverModelObjectAttribute;
            }
        }

    }
}
