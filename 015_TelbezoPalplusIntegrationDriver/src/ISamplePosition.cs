/*
 * Locates a sample by tray, container, slot and index; only slot and index are settable.
 */
using System;

namespace Telbezo.Palplus.Integration.Driver
{
    public interface ISamplePosition
    {
        Uri TrayAddress { get;}

        IModuleReference Tray { get; }

        string ContainerName { get;}
        
        int SlotIndex { get; set; }

        int Index { get; set; }

        string Location {get; }
    }
}
