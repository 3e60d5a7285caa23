/*
 * Backs the screen that lists stored method names and opens one of them for parameter editing.
 * When the screen is created it builds its user actions. On each activation it refills the name
 * list from the script storage service and raises the MethodList property change, so the view
 * rebuilds. The view writes the chosen full name into SelectedMethod. ShowDetails, reached from
 * the default edit action or an item click, then loads that method, lets the job executor adjust
 * its parameters and activates a parameter screen with both. The steps that use the controller
 * return early while no controller is attached.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.Base.Messaging;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.LocalTerminal.Application.Utilities;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using Telbezo.Palplus.Resources;
using NLog;
using Telbezo.Palplus.LocalTerminal.Application.UserActions.JobExecution;

namespace Telbezo.Palplus.LocalTerminal.Application.Screens.JobExecution
{
    public class MethodListScreenModel : ApplicationScreenModelBase
    {
        private static readonly Logger logger = LogManager.GetLogger(typeof(MethodListScreenModel).FullName);

        /// <summary>
        /// Property-change name raised whenever the method list should be redrawn; the view
        /// compares the incoming PropertyName against this exact string.
        /// </summary>
        public const string MethodListChanged = "MethodList";

        /// <summary>
        /// Backing store in storage order, filled by LoadMethods; readers get a sorted sequence
        /// through MethodList.
        /// </summary>
        private readonly List<string> methodList = new List<string>();
        private string selectedMethod;

        private readonly List<IUserAction> actions = new List<IUserAction>();
        private IUserAction editUserAction;

        public MethodListScreenModel()
        {
            // The default action is enabled only while at least one method name is loaded, and its
            // last callback returns true unconditionally. The caption is MenuItem_Edit formatted
            // with an empty argument.
            editUserAction =
                new GenericUserAction("Edit Method",
                                      String.Format(
                                          TerminalResources.MenuItem_Edit,
                                          string.Empty),
                                      () =>
                                          {
                                              ShowDetails();
                                          },
                                      () => methodList.Count > 0,
                                      () => true);
        }

        public override string StatusText
        {
            get { return TerminalResources.StatusText_Methods; }
        }

        public override IEnumerable<IUserAction> UserActions
        {
            get
            {
                // Empty until HandleScreenCreated runs CreateActions, and stays empty if no
                // controller was attached at that point.
                return actions;
            }
        }

        public override IUserAction DefaultUserAction
        {
            get
            {
                return editUserAction;
            }

        }

        public IEnumerable<string> MethodList
        {
            get
            {
                // Sorted with the default string comparer on every read, so the view sees names
                // alphabetically while the backing list keeps storage order.
                return methodList.OrderBy(b => b);
            }
            protected set
            {
                if (value != null)
                {
                    OnPropertyChanged(MethodListChanged);
                }
            }
        }

        public string SelectedMethod
        {
            get
            {
                return selectedMethod;
            }
            set
            {
                selectedMethod = value;
                // Notifies the screen on every assignment, including null when the view clears its
                // selection.
                OnScreenChanged(ScreenEventArgs.Empty);
            }
        }

        protected override void HandleScreenShown(object sender, EventArgs e)
        {

        }

        protected override void HandleScreenActivated(object sender, EventArgs e)
        {
            Reload();

            LoadMethods();
            OnPropertyChanged(MethodListChanged);
        }

        protected override void HandleScreenDeactivated(object sender, EventArgs e)
        {

        }

        protected override void HandleScreenCreated(object sender, EventArgs e)
        {
            // Actions are built only on screen creation, so repeated activations do not add
            // duplicates.
            CreateActions();
        }


        internal void Reload()
        {
            if (Controller == null)
            {
                return;
            }
            LoadMethods();
            OnPropertyChanged(MethodListChanged);
        }

        private void LoadMethods()
        {
            var controller = Controller;
            if (controller == null)
            {
                return;
            }

            // Cleared before refilling so each reload replaces the names rather than appending to
            // them.
            methodList.Clear();
            methodList.AddRange(controller.MachineServices.ScriptStorageService.GetAllStoredMethodNames());            
        }



        private void CreateActions()
        {
            if (Controller == null)
            {
                return;
            }
            // Each action receives this model and an empty argument array.
            actions.Add(new ActivateScriptTypeListScreenUserAction(this, new string[0]));
            actions.Add(new CopyMethodUserAction(this, new string[0]));
            actions.Add(new DeleteMethodUserAction(this, new string[0]));
            actions.Add(new EditMethodUserAction(this, new string[0]));
        }


        internal void ShowDetails()
        {
            var controller = Controller;
            if (controller == null)
            {
                return;
            }
            // With nothing selected ShowDetails has no effect.
            if (SelectedMethod != null)
            {
                // The part before the first dot is used for the deletion check: for
                // "StandardMethod.MyMethod" that is "StandardMethod"; a name without a dot is used
                // whole.
                string methodName = SelectedMethod.Split('.').ElementAt(0);
                // When storage reports that the method cannot be deleted for this client, a
                // warning is shown; answering No cancels opening and leaves the list screen as it
                // is.
                if (!controller.MachineServices.ScriptStorageService.CanDeleteMethod(ClientId.ToString(), methodName))
                {
                    if (ScreenHelper.ShowConfirmationDialog(controller.TerminalShell, controller.DefaultDialogTitle, TerminalResources.DialogText_MethodWarning, true) == MessageAction.No)
                    {
                        return;
                    }
                }

                // The full selected name, not the prefix, is used to load the method description.
                var methodDescription = controller.MachineServices.ScriptStorageService.GetMethod(SelectedMethod);
                // The adjusted parameters are passed on so the parameter screen can list them to
                // the user when it is activated.
                var adjustedParameters = controller.JobExecutor.AdjustParameters(methodDescription.Parameters);
                controller.ActivateNextScreen(new MethodParameterScreenView(),
                                          new MethodParameterScreenModel(methodDescription, adjustedParameters));
            }

        }


    }
}
