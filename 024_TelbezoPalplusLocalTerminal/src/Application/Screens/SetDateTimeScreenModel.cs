/*
 * Shows the machine's current date and time as a single row. The Save action writes this
 * computer's local clock to the machine and reloads the row, so the display always reflects what
 * the machine reports after the attempt.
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
    /// Shows the machine's date and time; Save sets it to this computer's clock.
    /// </summary>
    public class SetDateTimeScreenModel : ListScreenModelBase
    {
        private static readonly Logger logger = LogManager.GetLogger(typeof(SetDateTimeScreenModel).FullName);

        public SetDateTimeScreenModel()
        {
            // Save is enabled only while the machine is idle or waiting.
            AddUserAction(new GenericUserAction("Save", TerminalResources.MenuItem_Save, SetToLocalClock, () => true, IsMachineIdleOrWaiting));
        }

        public override string StatusText
        {
            get { return TerminalResources.MenuItem_SetDateTime; }
        }

        protected override IEnumerable<KeyValuePair<string, object>> LoadItems()
        {
            // The row carries the DateTime itself; "G" renders it as short date plus long time in
            // the terminal's culture.
            DateTime machineTime = Controller.MachineServices.MaintenanceService.GetDateTime();
            return new List<KeyValuePair<string, object>>
            {
                Item(machineTime.ToString("G", CultureInfo.CurrentCulture), machineTime)
            };
        }

        private void SetToLocalClock()
        {
            if (Controller == null)
            {
                return;
            }

            try
            {
                // DateTime.Now is the terminal's local time, not UTC.
                Controller.MachineServices.MaintenanceService.SetDateTime(DateTime.Now);
            }
            catch (PalException e)
            {
                logger.Error(e, "Setting the date and time failed.");
                ScreenHelper.ShowErrorDialog(Controller.TerminalShell, Controller.DefaultDialogTitle, e.Message);
            }

            // Runs after success and after a handled failure alike, so the row shows the machine's
            // actual time either way.
            ReloadItems();
        }
    }
}
