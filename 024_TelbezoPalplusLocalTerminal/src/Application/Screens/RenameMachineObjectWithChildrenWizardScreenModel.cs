/*
 * Backs a wizard screen that lists a machine object and all of its descendants so each can be
 * renamed in turn. When the screen is created, a helper is initialised and shows the location of
 * DataObject. On activation, Reload fetches DataObject again through the machine data service and
 * flattens its tree into RenameableMachineObjects. When the screen is shown, it raises change
 * notifications so the view reads the text and list. Leaving by Back, Home or Done hides the
 * location again.
 */
using System.Collections.Generic;
using System.Linq;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.LocalTerminal.Application.UserActions;
using Telbezo.Palplus.LocalTerminal.Application.Utilities;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Resources;
using NLog;

namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    public class RenameMachineObjectWithChildrenWizardScreenModel : ApplicationScreenModelBase
    {
        private static readonly Logger _logger = LogManager.GetLogger("RenameMachineObjectWithChildrenWizardScreenModel");

        /// <summary>
        /// RenameableListChanged is raised only in HandleScreenShown, not when the list is
        /// replaced.
        /// </summary>
        internal const string RenameableListChanged = "RenameableListChanged";
        internal const string InfoTextChanged = "InfoText";

        private string _infoText;

        /// <summary>
        /// Reload replaces this list as a whole, and its setter raises no notification.
        /// </summary>
        public List<IMachineObjectData> RenameableMachineObjects { get; set; }

        private readonly IdentifiableObjectHelper _identifiableObjectHelper;

        private IMachineDataService Service
        {
            get { return Controller.MachineServices.DataService; }
        }

        public RenameMachineObjectWithChildrenWizardScreenModel()
        {
            _infoText = TerminalResources.InfoText_RenameWithChildrenWizard;
            RenameableMachineObjects = new List<IMachineObjectData>();
            _identifiableObjectHelper = new IdentifiableObjectHelper();
        }

        public IMachineObjectData DataObject { get; set; }

        /// <summary>
        /// The argument is typed object, so anything that is not an IMachineObjectData, null
        /// included, is ignored without error.
        /// </summary>
        public void RenameMachineObject(object renameableMachineObject)
        {
            var machineObjectData = renameableMachineObject as IMachineObjectData;
            if (machineObjectData != null)
            {
                var action = new RenameModuleUserAction(machineObjectData, new string[0], Controller, true);
                action.Execute();
            }
        }

        public override string StatusText
        {
            get { return TerminalResources.StatusText_RenameModulesWizard; }
        }

        public string InfoText
        {
            // Callers never get null, even if the field was set to null.
            get { return _infoText ?? string.Empty; }
            set
            {
                // A notification is raised only when the value actually changes.
                if (_infoText != value)
                {
                    _infoText = value;

                    OnPropertyChanged(InfoTextChanged);
                }
            }
        }

        public override IUserAction DefaultUserAction
        {
            get
            {
                // Done goes through HandleHomeButtonPressed and then the back handling, so it
                // obeys the same guard and hides the location.
                return new GenericUserAction("DoneAction",
                    TerminalResources.MenuItem_Done,
                    HandleHomeButtonPressed);
            }
        }

        protected override void HandleScreenDeactivated(object sender, System.EventArgs e)
        {
        }

        protected override void HandleScreenCreated(object sender, System.EventArgs e)
        {
            _identifiableObjectHelper.Initialize(Controller);
            _identifiableObjectHelper.ShowLocation(DataObject);
        }

        protected override void HandleScreenActivated(object sender, System.EventArgs e)
        {
            Reload();
        }

        private void Reload()
        {
            // Service dereferences Controller, so nothing can be loaded without it.
            if (Controller == null)
            {
                return;
            }

            try
            {
                // With no DataObject, the list keeps its previous contents.
                if (DataObject != null)
                {
                    // Fetching again by reference makes the list reflect the current data, for
                    // example names changed by an earlier rename.
                    DataObject = Service.GetMachineObject(DataObject.GetReference());
                    RenameableMachineObjects = GetMachineObjectsWithChildren(DataObject).ToList();
                }
            }
            catch (PalException ex)
            {
                // The error is logged and swallowed. If the fetch succeeded but building the list
                // failed, DataObject is updated while the list stays as before.
                _logger.ErrorException("Operation failed: ", ex);
            }
        }

        /// <summary>
        /// Walks the tree depth-first, parent before children, and fetches each child through the
        /// service. A with children B (which has child C) and D yields A, B, C, D. The walk is
        /// lazy, so the fetches happen during ToList. A child fetched as null adds nothing and
        /// hides its subtree.
        /// </summary>
        private IEnumerable<IMachineObjectData> GetMachineObjectsWithChildren(IMachineObjectData machineObject)
        {
            if (machineObject == null)
                yield break;

            yield return machineObject;

            foreach (var child in machineObject.Children)
            {
                var childData = Service.GetMachineObject(child);

                foreach (var machineObjectData in GetMachineObjectsWithChildren(childData))
                {
                    yield return machineObjectData;
                }
            }
        }

        protected override void HandleScreenShown(object sender, System.EventArgs e)
        {
            OnPropertyChanged(InfoTextChanged);
            OnPropertyChanged(RenameableListChanged);
            OnActionsChanged(ScreenEventArgs.Empty);
        }

        public override void HandleBackButtonPressed()
        {
            // While a utility activity runs, Back does nothing and the location stays shown.
            if (IsUtilityActivityRunning)
            {
                return;
            }

            // Clears the location shown in HandleScreenCreated before the base class navigates
            // away.
            _identifiableObjectHelper.HideLocation(DataObject);

            base.HandleBackButtonPressed();
        }

        public override void HandleHomeButtonPressed()
        {
            HandleBackButtonPressed();
        }

        public override void HandleBothFunctionButtonsPressed()
        {
            // The same guard as Back blocks the combined button press during a utility activity.
            if (IsUtilityActivityRunning)
            {
                return;
            }
            base.HandleBothFunctionButtonsPressed();
        }
    }
}
