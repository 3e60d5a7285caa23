/*
 * Lists the machine's network address, subnet mask and default gateway. Each is a labelled text
 * paired with the raw value, read from the system settings each time the items load.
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
    /// Shows the machine's network settings (address, subnet mask, default gateway).
    /// </summary>
    public class SetupNetworkScreenModel : ListScreenModelBase
    {
        public override string StatusText
        {
            get { return TerminalResources.MenuItem_SetupNetwork; }
        }

        protected override IEnumerable<KeyValuePair<string, object>> LoadItems()
        {
            var network = Controller.MachineServices.MaintenanceService.GetSystemSettings().Network;
            // Settings without a network part give an empty list rather than three entries.
            if (network == null)
            {
                return new List<KeyValuePair<string, object>>();
            }

            // Each line reads as its label followed by the value, while the item object carries
            // the value alone.
            return new List<KeyValuePair<string, object>>
            {
                Item("IP: " + network.IPAddress, network.IPAddress),
                Item("Subnet: " + network.SubnetMask, network.SubnetMask),
                Item("Gateway: " + network.DefaultGateway, network.DefaultGateway)
            };
        }
    }
}
