using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.LocalTerminal.Application.Main;
using Telbezo.Palplus.LocalTerminal.Application.UserActions;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Resources;
using NLog;

namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    /// <summary>
    /// Specifies the functionality and data of a screen which allows selecting a kind of new module.
    /// </summary>
    public class ModuleTypeListScreenModel
        : ApplicationScreenModelBase
    {
        /// <summary>
        /// The category of which the module types are selected.
        /// </summary>
        private readonly string selectedModuleCategory;

        /// <summary>
        /// The internal list of module types.
        /// </summary>
        private readonly List<IMachineObjectDescriptionData> moduleTypeList = new List<IMachineObjectDescriptionData>();

        /// <summary>The logger.</summary>
        private static readonly Logger logger = LogManager.GetLogger("Telbezo.Palplus.LocalTerminal.Application.Screens.ModuleTypeListScreenModel");

        /// <summary>    
        /// Specifies the selected module type.
        /// </summary>
        private IMachineObjectDescriptionData selectedModuleType;

        /// <summary>
        /// A string identifying the module type list property.
        /// </summary>   
        public const string ModuleTypeListChanged = "ModuleTypeList";

        /// <summary>
        /// Initializes a new instance of the
        /// <see cref="ModuleTypeListScreenModel"/> class.
        /// </summary>
        public ModuleTypeListScreenModel(string selectedModuleCategory)
        {
            // The category is compared by exact string equality when loading, so a null category
            // would match nothing; it is rejected here instead.
            if (selectedModuleCategory == null)
            {
                throw new ArgumentNullException("selectedModuleCategory");
            }

            this.selectedModuleCategory = selectedModuleCategory;
        }

        /// <summary>
        /// Gets the screen status text.
        /// This text is displayed in the title area.
        /// </summary>
        /// <value>The status text.</value>
        public override string StatusText
        {
            get { return TerminalResources.StatusText_ModulTypeList; }
        }

        /// <summary>
        /// Gets or sets the module type list.
        /// </summary>
        /// <value>The module type list.</value>
        public IEnumerable<IMachineObjectDescriptionData> ModuleTypeList
        {
            get
            {
                return moduleTypeList;
            }

            protected set
            {
                // A null assignment is ignored and keeps the current list and raises no change
                // notification.
                if (value != null)
                {
                    // The backing list is refilled in place rather than replaced, so the getter
                    // keeps returning the same list instance.
                    moduleTypeList.Clear();
                    // The incoming sequence is enumerated here, so the filtering and sorting in
                    // the Shown handler run at this point.
                    moduleTypeList.AddRange(value);

                    OnPropertyChanged(ModuleTypeListChanged);
                }
            }
        }

        /// <summary>
        /// Gets or sets the selected module type.
        /// </summary>
        /// <value>The selected module type.</value>
        public IMachineObjectDescriptionData SelectedModuleType
        {
            get
            {
                return selectedModuleType;
            }

            set
            {
                selectedModuleType = value;
            }
        }

        /// <summary>
        /// Creates the new module.
        /// </summary>
        public void CreateModule()
        {
            if (Controller == null)
            {
                return;
            }

            // With no selection, nothing is done and the user gets no feedback.
            if (selectedModuleType != null)
            {
                // The action gets an empty string array, not null, along with the selected type.
                Controller.ExecuteUserAction(new AddModuleUserAction(this, new string[] { }, selectedModuleType));
            }
        }

        /// <summary>
        /// Handles the Shown event of the screen.
        /// Loads the creatable module types of the selected category.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        protected override void HandleScreenShown(object sender, EventArgs e)
        {
            // The controller is read once into a local so the null check and the service call use
            // the same instance.
            TerminalController controller = Controller;
            if (controller == null)
            {
                return;
            }

            try
            {

                // A type is listed only when its access level shares at least one bit with the
                // user's role, e.g. level 0b0110 and role 0b0010 give 0b0010, which is above zero.
                // A zero access level is never listed.
                this.ModuleTypeList = controller.MachineServices.DataService.GetMachineObjectDescriptionsByCapability("ICreatable").Where(
                    x => (x.AccessLevel & Controller.UserRole) > 0 && x.Category == selectedModuleCategory).OrderBy(x => x.Name);
            }
            catch (PalOperationFailedException exception)
            {
                // Only PalOperationFailedException is handled here; any other exception from the
                // data service reaches the caller.
                logger.Error(CultureInfo.InvariantCulture, "Can not access machine resoures: " + exception.Message);
                ScreenHelper.ShowFatalError(
                    Controller.TerminalShell,
                    controller.DefaultDialogTitle,
                    ModelTranslations.FormatMessage(MessagesKeys.MessageResourceAccessFailed));
            }
        }

        /// <summary>
        /// Handles the Activated event of the screen.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        protected override void HandleScreenActivated(object sender, EventArgs e)
        {
            // Left empty needs to be overridden.
        }

        /// <summary>
        ///  Handles the Deactivated event of the screen.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        protected override void HandleScreenDeactivated(object sender, EventArgs e)
        {
            // Left empty needs to be overridden.
        }

        /// <summary>
        /// Handles the Created event of the screen.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        protected override void HandleScreenCreated(object sender, EventArgs e)
        {
            // Left empty needs to be overridden.
        }
    }
}
