/*
 * Turns collector rows whose Data equals "NewLogbookEntry" into logbook entries. Process reads the
 * row's Key as a dictionary, takes Message, Id, Timestamp and MessageType from it, and passes the
 * built LogbookEntry to the view model given at construction. Rows that are null, whose Key is not
 * such a dictionary or whose Data differs are ignored.
 */
using System;
using System.Collections.Generic;
using Telbezo.Palplus.Integration.Driver.Controls.Collectors;

namespace Telbezo.Palplus.Integration.Controls.LogbookControl.ViewModel
{
    public class LogbookControlCollectorProcessor : ControlCollectorDataProcessor
    {
        private LogbookViewModel _logbookViewModel;

        /// <summary>
        ///   Constructor 
        /// </summary>
        /// <param name="viewModel">LogbookViewModel instance</param>
        internal LogbookControlCollectorProcessor(LogbookViewModel viewModel)
        {
            if (viewModel == null)
                throw new ArgumentNullException(nameof(viewModel));

            _logbookViewModel = viewModel;
        }

        /// <summary>
        /// Processes the specified data collector row.
        /// </summary>
        /// <param name="dataCollectorRow">The data collector row.</param>
        protected override void Process(ControlDataCollectorRow dataCollectorRow)
        {
            if (dataCollectorRow == null)
                return;

            var key = dataCollectorRow.Key as IDictionary<object, object>;

            if (key != null && dataCollectorRow.Data.Equals("NewLogbookEntry"))
            {
                object msg;
                key.TryGetValue("Message", out msg);             

                object id; key.TryGetValue("Id", out id);

                object timestamp; key.TryGetValue("Timestamp", out timestamp);

                object messageType; key.TryGetValue("MessageType", out messageType);

                // A missing key leaves its value null. Unboxing null to Guid, int or DateTime
                // throws, as does a value of another type, while a missing Message just gives a
                // null message.
                _logbookViewModel.AddLogbookEntry(new LogbookEntry((Guid)id, (string)msg, (int)messageType, (DateTime)timestamp));
            }
        }
    }
}
