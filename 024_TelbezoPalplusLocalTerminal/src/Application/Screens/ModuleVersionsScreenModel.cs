/*
 * Lists one row per PAL bus device reported by the maintenance service. Each row shows the object
 * name, hardware type, firmware version and hardware revision, and carries the device object.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using NLog;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.Base.Messaging;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Resources;

namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    /// <summary>
    /// Lists the PAL bus devices with their hardware type, firmware version and hardware revision.
    /// </summary>
    public class ModuleVersionsScreenModel : ListScreenModelBase
    {
        public override string StatusText
        {
            get { return TerminalResources.StatusText_About; }
        }

        protected override IEnumerable<KeyValuePair<string, object>> LoadItems()
        {
            return Controller.MachineServices.MaintenanceService.GetPalBusDevices()
                .Select(device => Item(
                    string.Format(CultureInfo.CurrentCulture, "{0} {1} FW {2} HW {3}",
                        device.MachineObject != null ? device.MachineObject.ObjectName : string.Empty,
                        device.HardwareType, device.FirmwareVersion, device.HardwareRevision),
                    device))
                .ToList();
        }
    }
}
