/*
 * Backs a screen that lists stored method names, from which the user picks one to create a job.
 * The list is loaded from the script storage service when the screen is created and announced with
 * the MethodTypeList property change. SelectedMethodType is set from outside, and CreateJob then
 * runs an add-job user action for that name through the controller.
 */
using System;
using System.Collections.Generic;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.LocalTerminal.Application.Utilities;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using Telbezo.Palplus.Resources;
using NLog;
using Telbezo.Palplus.LocalTerminal.Application.UserActions.JobExecution;

namespace Telbezo.Palplus.LocalTerminal.Application.Screens.JobExecution
{
    public class MethodTypeListScreenModel : ApplicationScreenModelBase
    {
        private static readonly Logger logger = LogManager.GetLogger(typeof(MethodTypeListScreenModel).FullName);

        /// <summary>
        /// Property-change name raised after the list is filled or replaced.
        /// </summary>
        public const string MethodTypeListChanged = "MethodTypeList";

        private string selectedMethodType;
        private readonly List<string> methodTypeList = new List<string>();

        public MethodTypeListScreenModel()
        {
        }

        public override string StatusText
        {
            get { return TerminalResources.StatusText_SelectMethod; }
        }

        public IEnumerable<string> MethodTypeList
        {
            get
            {
                return methodTypeList;
            }
            protected set
            {
                // Replaces the contents with the given sequence and then notifies; a null value is
                // ignored without notification.
                if (value != null)
                {
                    methodTypeList.Clear();
                    methodTypeList.AddRange(value);
                    OnPropertyChanged(MethodTypeListChanged);
                }
            }
        }

        public string SelectedMethodType
        {
            get
            {
                return selectedMethodType;
            }
            set
            {
                // Plain assignment with no change notification.
                selectedMethodType = value;
            }
        }

        public void CreateJob()
        {
            var controller = Controller;
            if (controller == null)
            {
                return;
            }

            // No job is created while nothing is selected; the action receives the selected name
            // as it is.
            if (selectedMethodType != null)
            {
                controller.ExecuteUserAction(new AddJobUserAction(this, new string[0], selectedMethodType));
            }
        }

        protected override void HandleScreenShown(object sender, EventArgs e)
        {
            var controller = Controller;
        }

        protected override void HandleScreenActivated(object sender, EventArgs e)
        {
        }


        protected override void HandleScreenDeactivated(object sender, EventArgs e)
        {
        }

        protected override void HandleScreenCreated(object sender, EventArgs e)
        {
            // Loaded only on creation, not on each activation, so returning to the screen does not
            // refresh the list.
            LoadScripts();
        }



        private void LoadScripts()
        {
            var controller = Controller;
            if (controller == null)
            {
                return;
            }
            // Names are appended to whatever the list already holds.
            methodTypeList.AddRange(controller.MachineServices.ScriptStorageService.GetAllStoredMethodNames());
            OnPropertyChanged(MethodTypeListChanged);
        }
    }
}
