/*
 * Lists the UI cultures the machine supports, shown by native name, and applies the selected one.
 * ApplySelectedCulture switches both the display language and the formatting culture for the
 * current thread and for threads created later. It saves the same name to the machine's system
 * settings and returns to the previous screen.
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
    /// Lists the languages the machine supports; Select makes the selected one the terminal's
    /// language and formatting culture and stores it in the machine's system settings.
    /// </summary>
    public class SetRegionalSettingsScreenModel : ListScreenModelBase
    {
        private static readonly Logger logger = LogManager.GetLogger(typeof(SetRegionalSettingsScreenModel).FullName);

        public SetRegionalSettingsScreenModel()
        {
            AddUserAction(new GenericUserAction("Select", TerminalResources.MenuItem_Select, ApplySelectedCulture, () => true, () => SelectedItemObject != null));
        }

        public override string StatusText
        {
            get { return TerminalResources.MenuItem_Setup; }
        }

        protected override IEnumerable<KeyValuePair<string, object>> LoadItems()
        {
            var cultures = new List<CultureInfo>();
            // Names unknown to this system's culture data are logged as warnings and skipped, so
            // the list holds only resolvable cultures.
            foreach (var name in Controller.MachineServices.MaintenanceService.GetSupportedUICultures())
            {
                try
                {
                    cultures.Add(CultureInfo.GetCultureInfo(name));
                }
                catch (CultureNotFoundException)
                {
                    logger.Warn("Culture {0} isn't known on this system.", name);
                }
            }

            // Each row carries its CultureInfo, which ApplySelectedCulture reads back from the
            // selection.
            return cultures.Select(culture => Item(culture.NativeName, culture)).ToList();
        }

        private void ApplySelectedCulture()
        {
            var culture = SelectedItemObject as CultureInfo;
            if (Controller == null || culture == null)
            {
                return;
            }

            // The current thread is switched directly, because the default-thread settings below
            // only affect threads that have not yet set their own culture.
            System.Threading.Thread.CurrentThread.CurrentUICulture = culture;
            System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            CultureInfo.DefaultThreadCurrentUICulture = culture;
            CultureInfo.DefaultThreadCurrentCulture = culture;
            var settings = Controller.MachineServices.MaintenanceService.GetSystemSettings();
            // Culture and UICulture are both set to the one selected culture, keeping formatting
            // and language together.
            settings.Culture = culture.Name;
            settings.UICulture = culture.Name;
            Controller.MachineServices.MaintenanceService.SetSystemSettings(settings);
            Controller.ActivatePreviousScreen();
        }
    }
}
