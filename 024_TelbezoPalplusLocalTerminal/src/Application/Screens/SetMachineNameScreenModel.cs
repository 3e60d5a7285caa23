/*
 * Shows the machine's device name and serial number as two rows. Edit opens a text-entry screen
 * prefilled with the current name. Its Save action trims the text, writes it into the system
 * settings, returns to this screen and reloads the rows.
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
    /// Shows the machine's device name (its system settings) and serial number; Edit enters a new
    /// device name and stores it in the machine's system settings.
    /// </summary>
    public class SetMachineNameScreenModel : ListScreenModelBase
    {
        public SetMachineNameScreenModel()
        {
            // The caption's placeholder is filled with an empty string. Editing is enabled only
            // while the machine is idle.
            AddUserAction(new GenericUserAction("Edit", string.Format(CultureInfo.CurrentCulture, TerminalResources.MenuItem_Edit, string.Empty), EditName, () => true, IsMachineIdle));
        }

        public override string StatusText
        {
            get { return TerminalResources.MenuItem_SetMachineName; }
        }

        protected override IEnumerable<KeyValuePair<string, object>> LoadItems()
        {
            var information = Controller.MachineServices.DataService.GetSystemInformation();
            var settings = Controller.MachineServices.MaintenanceService.GetSystemSettings();
            return new List<KeyValuePair<string, object>>
            {
                Item(settings.DeviceName ?? information.Name ?? string.Empty, settings),
                Item(information.SerialNumber ?? string.Empty, information)
            };
        }

        private void EditName()
        {
            var controller = Controller;
            // The settings are fetched when editing starts. At Save only DeviceName is changed, so
            // the other fields are written back as fetched then.
            var settings = controller.MachineServices.MaintenanceService.GetSystemSettings();
            // The limit of 15 applies to the entry screen. The prefill is the first row's text,
            // i.e. the name currently shown.
            var enterText = new EnterTextScreenModel { TextLength = 15, Text = ItemTexts.FirstOrDefault() };
            enterText.OverrideStatusText(StatusText);
            enterText.OverrideDefaultAction(new GenericUserAction("Save", TerminalResources.MenuItem_Save, () =>
            {
                settings.DeviceName = enterText.Text.Trim();
                controller.MachineServices.MaintenanceService.SetSystemSettings(settings);
                // Returning before reloading means this screen shows the stored name when it is
                // active again.
                controller.ActivatePreviousScreen();
                ReloadItems();
            }, () => true, () => !string.IsNullOrEmpty(enterText.Text) && enterText.Text.Trim().Length > 0));
            controller.ActivateNextScreen(new EnterTextScreenView(), enterText);
        }
    }
}
