/*
 * Creates a diagnostics backup of the machine through the maintenance service when Start is
 * chosen, and reports progress, success or failure in InfoText. The list stays empty.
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
    /// Creates a diagnostics backup (status snapshot) of the machine.
    /// </summary>
    public class CreateStatusSnapshotScreenModel : ListScreenModelBase
    {
        private static readonly Logger logger = LogManager.GetLogger(typeof(CreateStatusSnapshotScreenModel).FullName);

        public CreateStatusSnapshotScreenModel()
        {
            // Start is enabled only while the machine is idle or waiting.
            AddUserAction(new GenericUserAction("Start", TerminalResources.MenuItem_Start, CreateSnapshot, () => true, IsMachineIdleOrWaiting));
        }

        public override string StatusText
        {
            get { return TerminalResources.MenuItem_CreateStatusSnapshot; }
        }

        protected override IEnumerable<KeyValuePair<string, object>> LoadItems()
        {
            // The screen has no entries; it exists for its Start action and its info text.
            return new List<KeyValuePair<string, object>>();
        }

        private void CreateSnapshot()
        {
            if (Controller == null)
            {
                return;
            }

            // Only PalException is caught, and it is logged; any other exception leaves the
            // in-progress text in place.
            InfoText = ModelTranslations.FormatMessage(MessagesKeys.MessageCreateDiagnosticsInProgress);
            try
            {
                Controller.MachineServices.MaintenanceService.CreateDiagnosticsBackup(ClientId);
                InfoText = ModelTranslations.FormatMessage(MessagesKeys.MessageCreateDiagnosticsFinished);
            }
            catch (PalException e)
            {
                logger.Error(e, "Creating the status snapshot failed.");
                InfoText = ModelTranslations.FormatMessage(MessagesKeys.MessageCreateDiagnosticsFailed);
            }
        }
    }
}
