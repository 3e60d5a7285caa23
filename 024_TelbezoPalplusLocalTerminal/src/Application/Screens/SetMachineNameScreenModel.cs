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
    /// Shows the machine's name and serial number (the machine services offer no way to change
    /// the name).
    /// </summary>
    public class SetMachineNameScreenModel : ListScreenModelBase
    {
        public override string StatusText
        {
            get { return TerminalResources.MenuItem_SetMachineName; }
        }

        protected override IEnumerable<KeyValuePair<string, object>> LoadItems()
        {
            var information = Controller.MachineServices.DataService.GetSystemInformation();
            return new List<KeyValuePair<string, object>>
            {
                Item(information.Name ?? string.Empty, information),
                Item(information.SerialNumber ?? string.Empty, information)
            };
        }
    }
}
