/*
 * Lists the machine's service issues. Missing devices come first, then incomplete composites. Each
 * row reads "reason: module name" and carries the module object itself.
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
    /// Lists the machine's service issues: missing modules and incomplete modules.
    /// </summary>
    public class ServiceIssuesScreenModel : ListScreenModelBase
    {
        public override string StatusText
        {
            // The count shown is the number of rows loaded, i.e. missing plus incomplete modules.
            // Before any load it depends on what ItemTexts holds.
            get { return string.Format(CultureInfo.CurrentCulture, TerminalResources.MenuItem_ServiceIssues, ItemTexts.Count); }
        }

        protected override IEnumerable<KeyValuePair<string, object>> LoadItems()
        {
            var maintenance = Controller.MachineServices.MaintenanceService;
            var items = new List<KeyValuePair<string, object>>();
            // Both lists are concatenated in order, so missing modules always precede incomplete
            // ones.
            items.AddRange(maintenance.GetMissingDevices().Select(module =>
                Item(string.Format(CultureInfo.CurrentCulture, "{0}: {1}", ServiceIssueReasons.MissingModule, module.ObjectName), module)));
            items.AddRange(maintenance.GetIncompleteComposites().Select(module =>
                Item(string.Format(CultureInfo.CurrentCulture, "{0}: {1}", ServiceIssueReasons.IncompleteModule, module.ObjectName), module)));
            return items;
        }
    }
}
