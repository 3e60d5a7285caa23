/*
 * Picks the memory map for a smart consumable's hardware version after checking that the version
 * is supported. Version 1 loads the syringe map and version 2 loads the SPME map; any other value
 * throws PalSmartInterfaceException before the switch runs.
 */
using System;using Telbezo.Palplus.Base.SmartInterface;using System.Collections.Generic;using NLog;using Telbezo.Palplus.Base.Exceptions;

namespace Telbezo.Palplus.Base.SmartInterface{
    public class SmartInterfaceMemoryMapProvider : ISmartInterfaceMemoryMapProvider
    {
        public ISmartInterfaceMemoryMap GetSmartInterfaceMemoryMap(int hwVersion)
        {
            // Throws for anything but 1 or 2, so the switch below only sees versions it handles.
            CheckHardwareVersion(hwVersion);
            switch (hwVersion)
            {
                case 1:
                    return SmartSyringeMemoryMapHwVersion1.Load();
                case 2:
                    return SmartSpmeMemoryMapHwVersion2.Load();
                default:
                    return null;
            }
        }

        public void CheckHardwareVersion(int hwVersion)
        {
            if (new List<int> { 1, 2 }.Contains(hwVersion))
            {
                //it will do nothing becasue the value is valid.
                //it's important to add the versions listed above.
                return;
            }

            var errorMessage = string.Format("Hardware {0} version is not supported.", hwVersion);
            // Values 0 and 255 get the branding hint added; for example, version 3 gets only the
            // base message.
            if (hwVersion == 0 || hwVersion == 255)
            {
                errorMessage += "Please make sure the smart consumable is properly branded.";
            }

            throw new PalSmartInterfaceException(errorMessage);
        }
    }
}
