/*
 * Lists the machine's backup archives, newest first, and copies the selected one through the
 * maintenance service when a USB device is mounted. Progress, success, failure and the empty list
 * are reported through InfoText rather than dialogs.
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
    /// Lists the machine's backups; Select copies the selected backup to the USB device.
    /// </summary>
    public class CopyBackupScreenModel : ListScreenModelBase
    {
        private static readonly Logger logger = LogManager.GetLogger(typeof(CopyBackupScreenModel).FullName);

        public CopyBackupScreenModel()
        {
            // Copy is enabled only when a backup is selected and the machine is idle or waiting.
            AddUserAction(new GenericUserAction("Copy", TerminalResources.MenuItem_CopyBackup, CopySelectedBackup, () => true,
                () => SelectedItemObject != null && IsMachineIdleOrWaiting()));
        }

        public override string StatusText
        {
            get { return TerminalResources.MenuItem_CopyBackup; }
        }

        protected override IEnumerable<KeyValuePair<string, object>> LoadItems()
        {
            // The list is materialised once so its count can set InfoText and it can still be
            // sorted afterwards. When there are backups, InfoText is cleared.
            var backups = Controller.MachineServices.MaintenanceService.GetBackupArchives().ToList();
            InfoText = backups.Count == 0 ? ModelTranslations.FormatMessage(MessagesKeys.MessageNoBackupArchives) : string.Empty;
            // Sorted by creation time, newest first. Each label is the creation time in the
            // current culture's general short format, then the backup type and the comment.
            return backups
                .OrderByDescending(backup => backup.Created)
                .Select(backup => Item(string.Format(CultureInfo.CurrentCulture, "{0:g} {1} {2}", backup.Created, backup.BackupType, backup.Comment), backup))
                .ToList();
        }

        private void CopySelectedBackup()
        {
            var controller = Controller;
            var backup = SelectedItemObject as BackupArchiveData;
            if (controller == null || backup == null)
            {
                return;
            }

            // Without a mounted USB device nothing is copied, and the user is told to insert one.
            if (!controller.IsUsbDeviceMounted)
            {
                InfoText = ModelTranslations.FormatMessage(MessagesKeys.MessageInsertUsbDeviceForCopyingBackup);
                return;
            }

            // The in-progress text is replaced by the finished or the failed text once the service
            // call returns or throws a PalException.
            InfoText = ModelTranslations.FormatMessage(MessagesKeys.MessageCopyBackupInProgress);
            try
            {
                controller.MachineServices.MaintenanceService.CopyBackup(ClientId, backup);
                InfoText = ModelTranslations.FormatMessage(MessagesKeys.MessageCopyBackupFinished);
            }
            catch (PalException e)
            {
                logger.Error(e, "Copying backup {0} failed.", backup.FileName);
                InfoText = ModelTranslations.FormatMessage(MessagesKeys.MessageCopyBackupFailed);
            }
        }
    }
}
