/*
 * Detail model listing every logbook entry of error severity across all days, with a compact
 * timestamp that includes the date.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Telbezo.Palplus.Base.Logbook;
using Telbezo.Palplus.Base.Messaging;
using Telbezo.Palplus.Resources;

namespace Telbezo.Palplus.LocalTerminal.Application.Screens.Logbook
{
    public sealed class LogbookAllErrorEntriesDetailModel : LogbookViewerDetailModel
    {
        public override IEnumerable<ILogbookEntry> GetDetails()
        {
            // If the controller or its logbook service is missing, the list is empty instead of
            // null.
            return LogbookDataService?.GetAllEntriesOfType(SystemMessageSeverity.Error) ?? Enumerable.Empty<ILogbookEntry>();
        }

        public override string FormatTimestamp(DateTime timestamp)
        {
            // The date is included because entries span several days: two-digit day, month and
            // year, then 24-hour time without seconds.
            return timestamp.ToString("dd.MM.yy HH:mm");
        }

        protected override string GetInfoText()
        {
            return TerminalResources.MenuItem_OnlyErrorLogs;
        }
    }
}
