/*
 * Imports module templates from the USB disk path through the data service, then lists the modules
 * returned by the last successful import. Results and errors are shown in InfoText.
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
    /// Imports the module templates from the USB device and lists the imported modules.
    /// </summary>
    public class ImportTemplatesScreenModel : ListScreenModelBase
    {
        private static readonly Logger logger = LogManager.GetLogger(typeof(ImportTemplatesScreenModel).FullName);

        /// <summary>
        /// Result of the last successful import; it starts empty, so the list is empty until an
        /// import succeeds.
        /// </summary>
        private List<IMachineObjectData> imported = new List<IMachineObjectData>();

        public ImportTemplatesScreenModel()
        {
            // Import is enabled only while CanChangeConfiguration allows configuration changes.
            AddUserAction(new GenericUserAction("Import", TerminalResources.MenuItem_ImportModuleTypes, Import, () => true, CanChangeConfiguration));
        }

        public override string StatusText
        {
            get { return TerminalResources.MenuItem_ImportModuleTypes; }
        }

        protected override IEnumerable<KeyValuePair<string, object>> LoadItems()
        {
            return imported.Select(module => Item(module.Name, module)).ToList();
        }

        private void Import()
        {
            var controller = Controller;
            if (controller == null)
            {
                return;
            }

            string usbPath = controller.UsbDiskPath;
            // Both a mounted device and a non-empty path are required before the import is
            // attempted.
            if (!controller.IsUsbDeviceMounted || string.IsNullOrEmpty(usbPath))
            {
                InfoText = ModelTranslations.FormatMessage(MessagesKeys.MessageExportTemplateNoUsbDevice);
                return;
            }

            try
            {
                // The list is replaced only on success; after a PalException the previous import's
                // modules remain listed.
                imported = controller.MachineServices.DataService.ImportTemplates(usbPath).ToList();
                InfoText = ModelTranslations.FormatMessage(MessagesKeys.MessageImportCompleted, imported.Count);
            }
            catch (PalException e)
            {
                logger.Error(e, "Importing the templates failed.");
                // The exception's own message is shown to the user, instead of a translated text.
                InfoText = e.Message;
            }

            // The list is reloaded after success and after failure.
            ReloadItems();
        }
    }
}
