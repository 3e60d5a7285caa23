/*
 * Base for logbook detail screens: subclasses supply which entries to list, how to format their
 * timestamps and the info line text. Each time the screen is shown, the info text is refreshed
 * from the subclass and a "Details" property change is raised so a listening view can reload its
 * list. A static helper turns a numeric severity into its display text.
 */
using System;
using System.Collections.Generic;
using Telbezo.Palplus.Base.Logbook;
using Telbezo.Palplus.Base.Messaging;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Resources;

namespace Telbezo.Palplus.LocalTerminal.Application.Screens.Logbook
{
    public abstract class LogbookViewerDetailModel : ReadOnlyListViewerModel
    {
        internal const string DetailsChanged = "Details";

        /// <summary>
        /// Each step is null-conditional, so a missing controller or machine service yields null,
        /// which the subclasses turn into an empty list.
        /// </summary>
        protected ILogbookDataService LogbookDataService
        {
            get { return Controller?.MachineServices?.LogbookDataService; }
        }

        public override string StatusText
        {
            get { return TerminalResources.StatusText_Logbook; }
        }

        public abstract IEnumerable<ILogbookEntry> GetDetails();
        public abstract string FormatTimestamp(DateTime timestamp);
        protected abstract string GetInfoText();

        /// <summary>
        /// Only error, warning and info are mapped; any other value, such as an unknown severity
        /// number, returns null, so callers must handle a missing label.
        /// </summary>
        public static string MessageSeverityDisplayString(int messageType)
        {
            switch (messageType)
            {
                case (int)SystemMessageSeverity.Error:
                    return TerminalResources.Severity_Error;
                case (int)SystemMessageSeverity.Warning:
                    return TerminalResources.Severity_Warning;
                case (int)SystemMessageSeverity.Info:
                    return TerminalResources.Severity_Info;
            }

            return null;
        }

        protected override void HandleScreenShown(object sender, EventArgs e)
        {
            // The info text is set before the "Details" notification, so a view reacting to that
            // notification already sees the new info text.
            InfoText = GetInfoText();
            OnPropertyChanged(DetailsChanged);
        }
    }
}
