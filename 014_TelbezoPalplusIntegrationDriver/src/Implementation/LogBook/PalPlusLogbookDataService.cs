/*
 * Adapts the platform logbook service to the driver's own logbook types. The constructor resolves
 * the underlying service through the base class and subscribes to its new-entry event, which is
 * relayed as a LogBookEventArgs. Every query method passes its arguments unchanged to the matching
 * underlying call. It then copies each returned entry into a new LogBookDataItem and returns the
 * filled list, so callers get a finished snapshot rather than a live sequence.
 */
using System.Collections.Generic;
using Telbezo.Palplus.Base.Logbook;
using Telbezo.Palplus.Integration.Driver.LogBook;
using Telbezo.Palplus.PalPlusApi;
using System;

namespace Telbezo.Palplus.Integration.Driver.Implementation.LogBook
{
    internal class PalPlusLogbookDataService : ServiceBase, IPalPlusLogbookDataService, IDisposable
    {
        /// <summary>
        /// Resolved once in the constructor and used by every method; the event subscription on it
        /// is made there too.
        /// </summary>
        private readonly ILogbookDataService _logbookDataService;
        public event EventHandler<LogBookEventArgs> NewEntryAdded;
        
        public PalPlusLogbookDataService(PalPlusDriver driver) : base(driver)
        {
            _logbookDataService = GetPalPlusService<ILogbookDataService>();
            _logbookDataService.NewEntryAdded += _logbookDataService_NewEntryAdded;
        }

        private void _logbookDataService_NewEntryAdded(object sender, LogbookEntryCreatedEventArgs e)
        {
            // Copies the four entry fields into the driver's own args type, so subscribers never
            // see the platform's entry object.
            var args = new LogBookEventArgs(e.Entry.Message, e.Entry.Id, e.Entry.TimeStamp, e.Entry.MessageType);
            // The null-conditional invoke reads the handler once, so an unsubscribe racing this
            // call cannot cause a null reference; with no subscribers the entry is simply not
            // relayed.
            NewEntryAdded?.Invoke(this, args);
        }

        public bool TryDeleteEntry(Guid entryId)
        {
            // The underlying service's result is returned as is, with no local check of the id.
            return this._logbookDataService.TryDeleteEntry(entryId);
        }

        public IEnumerable<ILogBookDataItem> GetAllEntries()
        {
            List<ILogBookDataItem> returnList = new List<ILogBookDataItem>();
            // Enumerates the whole underlying result inside this call; sorting, filtering and
            // count limits are left to the underlying service, as in the sibling methods below.
            foreach (var item in _logbookDataService.GetAllEntries())
            {
                returnList.Add(new LogBookDataItem(item.Id, item.Message, item.MessageType, item.TimeStamp));
            }

            return returnList;
        }

        public IEnumerable<ILogBookDataItem> GetAllEntriesOfType(Base.Messaging.SystemMessageSeverity type)
        {
            List<ILogBookDataItem> returnList = new List<ILogBookDataItem>();
            foreach (var item in _logbookDataService.GetAllEntriesOfType(type))
            {
                returnList.Add(new LogBookDataItem(item.Id, item.Message, item.MessageType, item.TimeStamp));
            }

            return returnList;
        }

        public IEnumerable<ILogBookDataItem> GetNewestEntries(int count)
        {
            List<ILogBookDataItem> returnList = new List<ILogBookDataItem>();
            // The count is passed through unchanged, so how zero or negative values behave depends
            // on the underlying service.
            foreach (var item in _logbookDataService.GetNewestEntries(count))
            {
                returnList.Add(new LogBookDataItem(item.Id, item.Message, item.MessageType, item.TimeStamp));
            }

            return returnList;
        }

        public IEnumerable<ILogBookDataItem> GetNewestEntriesOfType(int count, Base.Messaging.SystemMessageSeverity type)
        {
            List<ILogBookDataItem> returnList = new List<ILogBookDataItem>();
            foreach (var item in _logbookDataService.GetNewestEntriesOfType(count, type))
            {
                returnList.Add(new LogBookDataItem(item.Id, item.Message, item.MessageType, item.TimeStamp));
            }

            return returnList;
        }

        public IEnumerable<ILogBookDataItem> GetOldestEntries(int count)
        {
            List<ILogBookDataItem> returnList = new List<ILogBookDataItem>();
            foreach (var item in _logbookDataService.GetOldestEntries(count))
            {
                returnList.Add(new LogBookDataItem(item.Id, item.Message, item.MessageType, item.TimeStamp));
            }

            return returnList;
        }

        public IEnumerable<ILogBookDataItem> GetOldestEntriesOfType(int count, Base.Messaging.SystemMessageSeverity type)
        {
            List<ILogBookDataItem> returnList = new List<ILogBookDataItem>();
            foreach (var item in _logbookDataService.GetOldestEntriesOfType(count, type))
            {
                returnList.Add(new LogBookDataItem(item.Id, item.Message, item.MessageType, item.TimeStamp));
            }

            return returnList;
        }

        public void Dispose()
        {
            
        }
    }
}
