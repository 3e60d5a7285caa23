/*
 * Overview screen for the logbook: it collects the distinct days with logged activity and offers
 * them newest first. Each load asks the logbook service for activity dates, merges them into a
 * list that is kept between loads, and raises an "Entries" change for the view. Choosing a day
 * opens a detail screen for that day's entries.
 */
using System;
using System.Collections.Generic;

using System.Linq;
using Telbezo.Palplus.Base.Logbook;
using Telbezo.Palplus.Base.Messaging;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Resources;

namespace Telbezo.Palplus.LocalTerminal.Application.Screens.Logbook
{
    public class LogbookViewerModel : ReadOnlyListViewerModel
    {
        internal const string EntriesChanged = "Entries";
        /// <summary>
        /// Accumulates across loads and is never cleared, so dates only get added; duplicates are
        /// skipped in LoadEntries.
        /// </summary>
        private readonly IList<DateTime> _entries = new List<DateTime>();

        public IOrderedEnumerable<DateTime> Entries
        {
            // Sorted on every read, newest day first, by date component only.
            get { return _entries.OrderByDescending(entry => entry.Date); }
        }

        public override string StatusText
        {
            get { return TerminalResources.StatusText_Logbook; }
        }

        protected override void HandleScreenShown(object sender, EventArgs e)
        {
            InfoText = TerminalResources.InfoText_LogbookOverview;
        }

        protected override void LoadEntries()
        {
            if (LogbookDataService != null)
            {
                foreach (var entry in LogbookDataService.GetActivityDates())
                {
                    // Contains avoids duplicates when the screen loads again and the service
                    // reports dates already held.
                    if (!_entries.Contains(entry))
                    {
                        _entries.Add(entry);
                    }
                }

                // Raised only when a service exists; without one the list and the view stay
                // unchanged.
                OnPropertyChanged(EntriesChanged);
            }
        }

        private ILogbookDataService LogbookDataService
        {
            get { return Controller?.MachineServices.LogbookDataService; }
        }

        public void ShowDetails(object dataObject)
        {
            // A data object that is not a DateTime falls back to DateTime.MinValue, which opens
            // the detail screen for that day.
            Controller.ActivateNextScreen(new LogbookViewerDetailView(),
                new LogbookSingleDayEntriesDetailModel(dataObject as DateTime? ?? DateTime.MinValue));
        }
    }
}
