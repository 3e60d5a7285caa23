using System;

namespace Telbezo.Palplus.Base.ParameterFramework
{
    /// <summary>
    /// Combine members with bitwise OR.
    /// </summary>
    [Flags]
    public enum ParameterAttributes
    {
        /// <summary>
        /// Parameter is not mandatory
        /// </summary>
        None = 0,
        /// <summary>
        /// Parameter is mandatory
        /// </summary>
        Mandatory = 1,
        ReadOnly = 2,
        Persistent = 8,
        SelfInitialized = 16,
        Documented = 32,
        RelativePrecision = 64,
        DataLoggable = 128,
        Versionable = 256,
        OutputParameter = 512,
        LocalSystem = 1024,
        HardwareBased = 2048,
        SetParameterActivity = 4096,
        Obsolete = 8192,
        PreselectMachineObject = 16384,
        /// <summary>
        /// 40960 is 32768 | 8192, so this value also carries the Obsolete bit.
        /// </summary>
        ObsoleteWithError = 40960,
        /// <summary>
        /// For parameters not allowed to modify if robot is moveing 
        /// </summary>
        AllowChangesOnlyIfRobotIsIdle = 65536,
        /// <summary>
        /// A machine object parameter whose value is fixed to the objects of its declared type
        /// </summary>
        Constant = 131072
    }
}
