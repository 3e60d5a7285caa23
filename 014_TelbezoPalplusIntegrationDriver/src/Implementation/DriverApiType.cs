/*
 * Bit flags for the driver mode. Each value is a distinct power of two, so modes combine, e.g.
 * ScriptApi | ClientModeOfMultiTier = 2 | 8 = 10.
 */
using System;

namespace Telbezo.Palplus.Integration.Driver.Implementation
{
    [Flags]
    internal enum DriverApiType
    {
        DirectApi = 1,
        ScriptApi = 2,
        Simulation = 4,
        ClientModeOfMultiTier = 8,
        ServerModeOfMultiTier = 0x10
    }
}
