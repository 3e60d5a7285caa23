/*
 * Turns each new logbook entry into a dictionary of its message, id, message type and timestamp.
 * It passes that dictionary to the base collector's Add under the label "NewLogbookEntry", and
 * does so only between Activate and Deactivate.
 */
namespace Telbezo.Palplus.Integration.Driver.Controls.Collectors
{
    using System.Collections.Generic;

    using Telbezo.Palplus.PalPlusApi;


    internal class LogbookControlCollector : ControlDataCollector
    {
        private ILogbookDataService _logbookDataService;

        public LogbookControlCollector(IPalPlusDriverInternal driver)
            : base(driver, ControlCollectorDataTypes.Logbook)
        {
            // Unlike the other collectors, this one gets its service once, at construction,
            // through GetPalPlusService on the internal driver interface.
            _logbookDataService = driver.GetPalPlusService<ILogbookDataService>();
        }

        public override void Activate()
        {
            base.Activate();

            // Deactivate removes this subscription again.
            _logbookDataService.NewEntryAdded += _logbookDataService_NewEntryAdded;
        }

        public override void Deactivate()
        {
            // Unsubscribing before base.Deactivate mirrors the order in Activate, where the base
            // runs first.
            _logbookDataService.NewEntryAdded -= _logbookDataService_NewEntryAdded;

            base.Deactivate();
        }

        private void _logbookDataService_NewEntryAdded(object sender, Telbezo.Palplus.Base.Logbook.LogbookEntryCreatedEventArgs e)
        {
            if (e == null)
            { // argument can not be null, just a check to be sure that we ignore the NewEntryAdded event without valid data
                return;
            }
            Dictionary<object, object> entry = new Dictionary<object, object>();
            entry.Add("Message", e.Entry.Message);
            entry.Add("Id", e.Entry.Id);
            entry.Add("MessageType", e.Entry.MessageType);
            entry.Add("Timestamp", e.Entry.TimeStamp);

            Add(entry, "NewLogbookEntry");
        }
    }
}
