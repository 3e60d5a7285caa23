/*
 * Lists the configuration names the maintenance service offers and resets the machine to the
 * selected one. The reset runs only after the user confirms. On success the terminal returns to
 * the home screen. A PalException is logged and shown as an error, and the screen stays open.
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
    /// Lists the configurations the machine can be reset to; Select resets to the selected one
    /// after asking.
    /// </summary>
    public class ResetConfigurationScreenModel : ListScreenModelBase
    {
        private static readonly Logger logger = LogManager.GetLogger(typeof(ResetConfigurationScreenModel).FullName);

        public ResetConfigurationScreenModel()
        {
            // The Reset action is enabled only while an item is selected and the configuration may
            // be changed.
            AddUserAction(new GenericUserAction("Reset", TerminalResources.MenuItem_ResetConfiguration, ResetToSelected, () => true,
                () => SelectedItemObject != null && CanChangeConfiguration()));
        }

        public override string StatusText
        {
            get { return TerminalResources.MenuItem_ResetConfiguration; }
        }

        protected override IEnumerable<KeyValuePair<string, object>> LoadItems()
        {
            // Each name serves as both the row text and the row object, so the selection yields
            // the name directly.
            return Controller.MachineServices.MaintenanceService.GetConfigurations().Select(name => Item(name, name)).ToList();
        }

        private void ResetToSelected()
        {
            var controller = Controller;
            var configuration = SelectedItemObject as string;
            if (controller == null || configuration == null)
            {
                return;
            }

            // Anything but Yes, including closing the dialog, cancels without contacting the
            // machine.
            if (ScreenHelper.ShowConfirmationDialog(controller.TerminalShell, controller.DefaultDialogTitle,
                    ModelTranslations.FormatMessage(MessagesKeys.MessageClearConfiguration), false) != MessageAction.Yes)
            {
                return;
            }

            try
            {
                controller.MachineServices.MaintenanceService.ResetConfiguration(configuration);
                // Reached only if the reset did not throw.
                controller.ActivateHomeScreen();
            }
            catch (PalException e)
            {
                // Only PalException is handled here; other exceptions propagate to the caller.
                logger.Error(e, "Resetting to configuration {0} failed.", configuration);
                ScreenHelper.ShowErrorDialog(controller.TerminalShell, controller.DefaultDialogTitle,
                    ModelTranslations.FormatMessage(MessagesKeys.MessageClearConfigurationFailed));
            }
        }
    }
}
