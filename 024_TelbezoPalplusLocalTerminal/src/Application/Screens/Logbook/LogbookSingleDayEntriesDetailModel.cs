/*
 * Detail model for the logbook entries of one day, which is fixed at construction; timestamps show
 * only the time and the info text shows the day.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Telbezo.Palplus.Base.Logbook;

namespace Telbezo.Palplus.LocalTerminal.Application.Screens.Logbook
{
    public sealed class LogbookSingleDayEntriesDetailModel : LogbookViewerDetailModel
    {
        private readonly DateTime _dateTime;

        public LogbookSingleDayEntriesDetailModel(DateTime dateTime)
        {
            this._dateTime = dateTime;
        }

        public override IEnumerable<ILogbookEntry> GetDetails()
        {
            // With no logbook service available, an empty sequence is returned so the view can
            // still populate.
            return LogbookDataService?.GetEntriesFromDay(_dateTime) ?? Enumerable.Empty<ILogbookEntry>();
        }

        public override string FormatTimestamp(DateTime timestamp)
        {
            // The date is omitted since every entry shares the same day; the format follows the
            // current culture.
            return timestamp.ToLongTimeString();
        }

        protected override string GetInfoText()
        {
            // Culture-dependent short date of the chosen day.
            return _dateTime.ToShortDateString();
        }
    }
}
