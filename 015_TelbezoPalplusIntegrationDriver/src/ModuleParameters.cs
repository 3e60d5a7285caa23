using System;

namespace Telbezo.Palplus.Integration.Driver
{
    /// <summary>
    /// const strings are compiled into callers, so changing one takes effect there only after they
    /// are rebuilt.
    /// </summary>
    public static class ModuleParameters
    {
        public const string Type = "Type";

        /// <summary>
        /// Syringe volume
        /// </summary>
        public const string Volume = "Volume";

        /// <summary>
        /// Length of Fiber cartridge or Frit
        /// </summary>
        public const string Length = "Length";

        /// <summary>
        /// Position of Gripper
        /// </summary>
        public const string Location = "Location";
    }
}
