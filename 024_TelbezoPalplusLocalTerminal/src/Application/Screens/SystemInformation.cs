using System;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    /// <summary>
    /// System information used while the machine's cannot be read.
    /// </summary>
    public static class SystemInformation
    {
        public static readonly ISystemInformation Undefined = new SystemInformationData(string.Empty, string.Empty, string.Empty, new Version(0, 0, 0, 0), string.Empty, new Version(0, 0, 0, 0), string.Empty, string.Empty, string.Empty);
    }
}
