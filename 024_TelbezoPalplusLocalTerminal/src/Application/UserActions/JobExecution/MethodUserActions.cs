/*
 * Holds the menu actions of the method and job screens, plus the naming helper they share. Edit
 * and save hand the work to their screen models, while copy, delete and new job go through the
 * controller's ScriptStorageService. Copy and new job pick a name with StoredNames.MakeUnique over
 * the stored method or job names, so the new name is not among those storage just listed. Storage
 * failures of type PalException are logged and shown in an error dialog. Copy and delete reload
 * the method list after success and after a caught failure alike.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using NLog;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.Base.Messaging;
using Telbezo.Palplus.LocalTerminal.Application.Screens.JobExecution;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using Telbezo.Palplus.Resources;

namespace Telbezo.Palplus.LocalTerminal.Application.UserActions.JobExecution
{
    /// <summary>
    /// Helpers shared by the method and job actions.
    /// </summary>
    internal static class StoredNames
    {
        /// <summary>
        /// Gets "baseName", or "baseName 2", "baseName 3" … whichever is not yet taken.
        /// </summary>
        public static string MakeUnique(string baseName, IEnumerable<string> existingNames)
        {
            // Names are compared ignoring case. A null list counts as empty, so baseName comes
            // back unchanged.
            var taken = new HashSet<string>(existingNames ?? Enumerable.Empty<string>(), StringComparer.OrdinalIgnoreCase);
            if (!taken.Contains(baseName))
            {
                return baseName;
            }

            // There is no upper bound; the loop ends at the first free suffix, and a finite set
            // always has one. Suffixes start at 2, so "baseName 1" is never produced. With "Wash"
            // and "wash 2" taken, "Wash 2" counts as taken because case is ignored, and "Wash 3"
            // is returned.
            for (int index = 2; ; index++)
            {
                string name = string.Format(CultureInfo.InvariantCulture, "{0} {1}", baseName, index);
                if (!taken.Contains(name))
                {
                    return name;
                }
            }
        }
    }

    /// <summary>
    /// Opens the selected method for editing.
    /// </summary>
    internal class EditMethodUserAction : AbstractUserAction
    {
        private readonly MethodListScreenModel methodListScreenModel;

        public EditMethodUserAction(MethodListScreenModel methodListScreenModel, IEnumerable<string> menuPath)
            : base(string.Format(CultureInfo.CurrentCulture, TerminalResources.MenuItem_Edit, string.Empty), menuPath)
        {
            if (methodListScreenModel == null)
            {
                throw new ArgumentNullException("methodListScreenModel");
            }

            this.methodListScreenModel = methodListScreenModel;
        }

        public override bool IsExecutable
        {
            // Editing needs a selected method but, unlike copy and delete, not an idle or waiting
            // machine.
            get { return methodListScreenModel.SelectedMethod != null; }
        }

        public override void Execute()
        {
            methodListScreenModel.ShowDetails();
        }
    }

    /// <summary>
    /// Copies the selected method under a new name.
    /// </summary>
    internal class CopyMethodUserAction : AbstractUserAction
    {
        private static readonly Logger logger = LogManager.GetLogger(typeof(CopyMethodUserAction).FullName);

        private readonly MethodListScreenModel methodListScreenModel;

        public CopyMethodUserAction(MethodListScreenModel methodListScreenModel, IEnumerable<string> menuPath)
            : base(string.Format(CultureInfo.CurrentCulture, TerminalResources.MenuItem_CopyModule, string.Empty), menuPath)
        {
            if (methodListScreenModel == null)
            {
                throw new ArgumentNullException("methodListScreenModel");
            }

            this.methodListScreenModel = methodListScreenModel;
        }

        public override bool IsExecutable
        {
            // Copying needs both a selected method and a machine that is idle or waiting.
            get { return methodListScreenModel.SelectedMethod != null && methodListScreenModel.IsMachineIdleOrWaiting(); }
        }

        public override void Execute()
        {
            var controller = methodListScreenModel.Controller;
            string source = methodListScreenModel.SelectedMethod;
            // Both values are checked again here, and the action does nothing if either is
            // missing.
            if (controller == null || source == null)
            {
                return;
            }

            try
            {
                var storage = controller.MachineServices.ScriptStorageService;
                // The copy gets the source name with the first free suffix. Copying "Wash" while
                // "Wash" and "Wash 2" are stored creates "Wash 3".
                storage.CopyMethod(source, StoredNames.MakeUnique(source, storage.GetAllStoredMethodNames()));
            }
            catch (PalException e)
            {
                logger.Error(e, "Copying method {0} failed.", source);
                ScreenHelper.ShowErrorDialog(controller.TerminalShell, controller.DefaultDialogTitle, e.Message);
            }

            // Runs after a successful copy and after a caught PalException alike.
            methodListScreenModel.Reload();
        }
    }

    /// <summary>
    /// Deletes the selected method after asking.
    /// </summary>
    internal class DeleteMethodUserAction : AbstractUserAction
    {
        private static readonly Logger logger = LogManager.GetLogger(typeof(DeleteMethodUserAction).FullName);

        private readonly MethodListScreenModel methodListScreenModel;

        public DeleteMethodUserAction(MethodListScreenModel methodListScreenModel, IEnumerable<string> menuPath)
            : base(TerminalResources.MenuItem_DeleteModule, menuPath)
        {
            if (methodListScreenModel == null)
            {
                throw new ArgumentNullException("methodListScreenModel");
            }

            this.methodListScreenModel = methodListScreenModel;
        }

        public override bool IsExecutable
        {
            // Deleting needs the same conditions as copying: a selection and an idle or waiting
            // machine.
            get { return methodListScreenModel.SelectedMethod != null && methodListScreenModel.IsMachineIdleOrWaiting(); }
        }

        public override void Execute()
        {
            var controller = methodListScreenModel.Controller;
            string method = methodListScreenModel.SelectedMethod;
            if (controller == null || method == null)
            {
                return;
            }

            // The dialog shows the method name as its message. Any answer other than Yes cancels,
            // and nothing is deleted.
            if (ScreenHelper.ShowConfirmationDialog(controller.TerminalShell, controller.DefaultDialogTitle, method, false) != MessageAction.Yes)
            {
                return;
            }

            try
            {
                controller.MachineServices.ScriptStorageService.DeleteMethod(method);
                // The selection is cleared only when the delete call returned without throwing.
                methodListScreenModel.SelectedMethod = null;
            }
            catch (PalException e)
            {
                logger.Error(e, "Deleting method {0} failed.", method);
                ScreenHelper.ShowErrorDialog(controller.TerminalShell, controller.DefaultDialogTitle, e.Message);
            }

            // The list is reloaded whether the deletion succeeded or failed, but not when the user
            // cancelled.
            methodListScreenModel.Reload();
        }
    }

    /// <summary>
    /// Saves the edited method.
    /// </summary>
    internal class SaveMethodUserAction : AbstractUserAction
    {
        private readonly MethodParameterScreenModel methodParameterScreenModel;

        public SaveMethodUserAction(MethodParameterScreenModel methodParameterScreenModel, IEnumerable<string> menuPath)
            : base(TerminalResources.MenuItem_Save, menuPath)
        {
            if (methodParameterScreenModel == null)
            {
                throw new ArgumentNullException("methodParameterScreenModel");
            }

            this.methodParameterScreenModel = methodParameterScreenModel;
        }

        public override void Execute()
        {
            // All of the saving is left to the parameter screen model. This class does not
            // override IsExecutable.
            methodParameterScreenModel.SaveChangedMethod();
        }
    }

    /// <summary>
    /// Adds a job running the selected method to the job queue.
    /// </summary>
    internal class AddJobUserAction : AbstractUserAction
    {
        private static readonly Logger logger = LogManager.GetLogger(typeof(AddJobUserAction).FullName);

        private readonly MethodTypeListScreenModel methodTypeListScreenModel;
        /// <summary>
        /// The name of the method the new job will run, checked for null in the constructor.
        /// </summary>
        private readonly string methodName;

        public AddJobUserAction(MethodTypeListScreenModel methodTypeListScreenModel, IEnumerable<string> menuPath, string methodName)
            : base(TerminalResources.MenuItem_NewJob, menuPath)
        {
            if (methodTypeListScreenModel == null)
            {
                throw new ArgumentNullException("methodTypeListScreenModel");
            }

            if (methodName == null)
            {
                throw new ArgumentNullException("methodName");
            }

            this.methodTypeListScreenModel = methodTypeListScreenModel;
            this.methodName = methodName;
        }

        public override void Execute()
        {
            var controller = methodTypeListScreenModel.Controller;
            if (controller == null)
            {
                return;
            }

            try
            {
                var storage = controller.MachineServices.ScriptStorageService;
                // The job is named after its method, with the first free suffix among stored job
                // names. If a job "Wash" is already stored, a new job of method "Wash" is named
                // "Wash 2".
                storage.CreateJob(methodName, StoredNames.MakeUnique(methodName, storage.GetAllStoredJobNames()));
                // Goes back only after the job was created. On failure the user stays on the
                // method type list.
                controller.ActivatePreviousScreen();
            }
            catch (PalException e)
            {
                logger.Error(e, "Creating a job of method {0} failed.", methodName);
                ScreenHelper.ShowErrorDialog(controller.TerminalShell, controller.DefaultDialogTitle, e.Message);
            }
        }
    }
}
