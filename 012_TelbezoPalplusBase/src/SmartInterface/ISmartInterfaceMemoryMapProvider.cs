/*
 * Checks a hardware version and returns the memory map for that version.
 */
using System;

namespace Telbezo.Palplus.Base.SmartInterface
{
    public interface ISmartInterfaceMemoryMapProvider
    {
        void CheckHardwareVersion(Int32 hwVersion);

        ISmartInterfaceMemoryMap GetSmartInterfaceMemoryMap(Int32 hwVersion);
    }
}
