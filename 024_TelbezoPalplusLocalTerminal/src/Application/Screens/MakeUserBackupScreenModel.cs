/*
 * Offers a single Start action, enabled while the machine is idle or waiting. It asks the
 * maintenance service for a user backup, passing this client's id and the comment given at
 * construction. Progress and outcome are reported only through InfoText, which moves from
 * in-progress to finished or failed; the list itself stays empty.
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
    /// Creates a user backup of the machine, with a comment.
    /// </summary>
    public class MakeUserBackupScreenModel : ListScreenModelBase
    {
        private static readonly Logger logger = LogManager.GetLogger(typeof(MakeUserBackupScreenModel).FullName);

        private readonly string comment;

        public MakeUserBackupScreenModel()
            : this(string.Empty)
        {
        }

        public MakeUserBackupScreenModel(string comment)
        {
            // A null comment is stored as empty, so the service never receives null from here.
            this.comment = comment ?? string.Empty;
            AddUserAction(new GenericUserAction("Start", TerminalResources.MenuItem_BackupConfig, MakeBackup, () => true, IsMachineIdleOrWaiting));
        }

        public override string StatusText
        {
            get { return TerminalResources.MenuItem_BackupConfig; }
        }

        protected override IEnumerable<KeyValuePair<string, object>> LoadItems()
        {
            return new List<KeyValuePair<string, object>>();
        }

        private void MakeBackup()
        {
            // Without a controller there is no service to call, so nothing is reported either.
            if (Controller == null)
            {
                return;
            }

            // Set before the call, so InfoText holds the in-progress text while the service works.
            InfoText = ModelTranslations.FormatMessage(MessagesKeys.MessageMakeBackupInProgress);
            try
            {
                Controller.MachineServices.MaintenanceService.CreateUserBackup(ClientId, comment);
                InfoText = ModelTranslations.FormatMessage(MessagesKeys.MessageMakeBackupFinished);
            }
            catch (PalException e)
            {
                // Only PalException is turned into the failed message. Any other exception leaves
                // the in-progress text in place and propagates.
                logger.Error(e, "Making the user backup failed.");
                InfoText = ModelTranslations.FormatMessage(MessagesKeys.MessageMakeBackupFailed);
            }
        }
    }
}
