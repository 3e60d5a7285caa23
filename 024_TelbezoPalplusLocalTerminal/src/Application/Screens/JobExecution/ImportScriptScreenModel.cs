/*
 * Drives a screen that lists script files found on a USB disk, lets the user mark some of them,
 * and imports the marked ones into the machine's script storage on a background task. When the
 * screen is shown, LoadScriptFileNames rebuilds the script list, flagging each name that storage
 * already holds, and raises the list change so the view redraws. ChangeSelection toggles one entry
 * but rejects selecting names that already exist or are invalid. ImportScriptAsync snapshots the
 * selected entries, enters maintenance mode, runs the imports on a long-running task and handles
 * the outcome in continuations scheduled on the UI synchronization context, where the terminate
 * step clears IsImportRunning, leaves maintenance mode and reloads the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.PalPlusApi.Exceptions;
using Telbezo.Palplus.PalPlusApi.Task;
using Telbezo.Palplus.LocalTerminal.Application.Main;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using Telbezo.Palplus.Resources;
using NLog;
using Telbezo.Palplus.Base.Exceptions;
using Path=System.IO.Path;

namespace Telbezo.Palplus.LocalTerminal.Application.Screens.JobExecution
{
    public class ImportScriptScreenModel : ApplicationScreenModelBase
    {
        #region fields

        private static readonly Logger logger = LogManager.GetLogger(typeof(ImportScriptScreenModel).FullName);
        /// <summary>
        /// Starts empty rather than null; the setter compares against this value before raising a
        /// change.
        /// </summary>
        private string instructionText = string.Empty;
        /// <summary>
        /// The single list instance the screen works on: LoadScriptFileNames clears and refills it
        /// in place, and ScriptInfos hands out this same instance, not a copy.
        /// </summary>
        private readonly List<ScriptInfo> scriptInfos = new List<ScriptInfo>();
        /// <summary>
        /// True from the moment the import task is started until the terminate continuation runs,
        /// or until a failed start is rolled back.
        /// </summary>
        private bool isImportRunning = false;

        #endregion fields

        #region ctors

        public ImportScriptScreenModel()
        {
        }
        #endregion ctors

        #region properties
        public override string StatusText
        {
            get { return TerminalResources.StatusText_ImportScript; }
        }

        public override IUserAction DefaultUserAction
        {
            get { return this.ImportScriptUserAction; }
        }

        /// <summary>
        /// Name of the property changed when the instruction text has been changed.
        /// </summary>
        public const string IntstructionInfoChanged = "InstructionText";

        public string InstructionText
        {
            get
            {
                return this.instructionText;
            }
            protected set
            {
                // The null check keeps Equals from being called on a null old value; assigning the
                // same text again raises no change event.
                if (this.instructionText == null || !this.instructionText.Equals(value))
                {
                    this.instructionText = value;
                    this.OnPropertyChanged(IntstructionInfoChanged);
                }
            }
        }

        /// <summary>
        /// Name of the property changed when the script list has been changed.
        /// </summary>
        public const string ScriptInfoChanged = "scriptInfos";

        public IEnumerable<ScriptInfo> ScriptInfos
        {
            get
            {
                return this.scriptInfos;
            }
        }

        public bool IsImportRunning
        {
            get
            {
                return this.isImportRunning;
            }
            protected set
            {
                // Every assignment raises an actions change, even when the value is the same, so
                // the import action's executability, which tests this flag, is checked again.
                this.isImportRunning = value;
                this.OnActionsChanged(ScreenEventArgs.Empty);
            }
        }

        /// <summary>
        /// Starts the asynchronous import of the Script.
        /// </summary>
        public void ImportScriptAsync()
        {
            // Captured once into a local so the task body and all continuations use the same
            // controller instance.
            var controller = this.Controller;
            if (null == controller)
            {
                return;
            }
            // ToList takes a snapshot before the task starts, so toggling entries while the import
            // runs does not change which files are imported.
            var scriptsToImport = this.ScriptInfos.Where(scriptInfo => scriptInfo.IsSelected).ToList();
            // With nothing selected the method does nothing at all: no maintenance mode, no task
            // and no dialog.
            if (scriptsToImport.Count > 0)
            {
                // The task is only created here; it is started further down, and only if
                // maintenance mode could be entered.
                var importTask = new PalPlusApi.Task.Task(
                    () =>
                    {
                        // Files are imported one after another; an exception from one import
                        // leaves the loop, so the files after it in the snapshot are not
                        // attempted.
                        foreach (var scriptInfo in scriptsToImport)
                        {
                            controller.MachineServices.ScriptStorageService.ImportScriptFile(
                                scriptInfo.ScriptName);
                        }
                    },
                    null,
                    CancellationToken.None,
                    TaskCreationOptions.LongRunning,
                    PalPlusApi.Task.TaskScheduler.Default);

                // Taken on the calling thread so the continuations, which show dialogs and raise
                // property changes, run on that thread's synchronization context.
                var uiScheduler = PalPlusApi.Task.TaskScheduler.FromCurrentSynchronizationContext();
                importTask.ContinueWith(
                    new Continuation
                    {
                        OnRefuse = t =>
                        {
                            // Refusal and failure are handled the same way: log, show a dialog
                            // chosen by the inner exception type, then restore the default
                            // instruction text.
                            logger.ErrorException("Import script file failed.", t.Exception);
                            // With no exception attached only the instruction text is reset and no
                            // dialog appears.
                            if (t.Exception != null)
                            {
                                // An inner PalInvalidOperationException gets the invalid-script
                                // message; any other inner exception, or none, gets the general
                                // failure message.
                                if (t.Exception.InnerException is PalInvalidOperationException)
                                {
                                    ScreenHelper.ShowErrorDialog(controller.TerminalShell, controller.DefaultDialogTitle, TerminalResources.DialogText_ImportScriptIsInvalid);
                                }
                                else
                                {
                                    ScreenHelper.ShowErrorDialog(controller.TerminalShell, controller.DefaultDialogTitle, TerminalResources.DialogText_ImportScriptFailed);
                                }
                            }
                            this.InstructionText = TerminalResources.InfoText_ImportScript;
                        },
                        OnFail = t =>
                        {
                            logger.ErrorException("Import script file failed.", t.Exception);
                            if (t.Exception != null)
                            {
                                if (t.Exception.InnerException is PalInvalidOperationException)
                                {
                                    ScreenHelper.ShowErrorDialog(controller.TerminalShell, controller.DefaultDialogTitle, TerminalResources.DialogText_ImportScriptIsInvalid);
                                }
                                else
                                {
                                    ScreenHelper.ShowErrorDialog(controller.TerminalShell, controller.DefaultDialogTitle, TerminalResources.DialogText_ImportScriptFailed);
                                }
                            }
                            this.InstructionText = TerminalResources.InfoText_ImportScript;
                        },
                        OnSucceed = t =>
                        {
                            // On success the selection marks are cleared after the info dialog.
                            ScreenHelper.ShowInfoDialog(controller.TerminalShell, controller.DefaultDialogTitle, TerminalResources.InfoText_ImportScriptFinished);
                            foreach (var scriptInfo in this.ScriptInfos)
                            {
                                scriptInfo.IsSelected = false;
                            }
                        },
                        OnTerminate = t =>
                        {
                            // Cleanup for the task's end: clear the running flag, leave
                            // maintenance mode, and reload the list from the USB disk so the
                            // imported names come back flagged as existing.
                            this.IsImportRunning = false;
                            this.EndMaintenanceMode();
                            this.LoadScriptFileNames();
                            this.OnPropertyChanged(ScriptInfoChanged);
                            this.OnActionsChanged(ScreenEventArgs.Empty);
                        }
                    },
                    uiScheduler);

                try
                {
                    // If maintenance mode cannot be entered the task is never started and the
                    // robot-busy dialog is shown instead.
                    if (this.StartMaintenanceMode())
                    {
                        this.IsImportRunning = true;
                        importTask.Start();
                    }
                    else
                    {
                        ScreenHelper.ShowErrorDialog(controller.TerminalShell, controller.DefaultDialogTitle, ModelTranslations.FormatMessage(MessagesKeys.MessageRobotBusy));
                    }
                }
                catch (PalException ex)
                {
                    ImportScriptScreenModel.logger.Debug("Robot ist busy. Import script is not possible. {0}", ex.Message);
                    this.IsImportRunning = false;
                    this.EndMaintenanceMode();
                    ScreenHelper.ShowErrorDialog(controller.TerminalShell, controller.DefaultDialogTitle, ModelTranslations.FormatMessage(MessagesKeys.MessageRobotBusy));
                }
            }
        }
        #endregion properties

        #region actions

        /// <summary>
        /// Null until HandleScreenCreated builds it; DefaultUserAction returns this value.
        /// </summary>
        public IUserAction ImportScriptUserAction
        {
            get;
            private set;
        }

        #endregion actions

        #region ScreenModel implementation overrides
        public override void HandleBackButtonPressed()
        {
            // While an import runs the back button is ignored, so the screen stays open until the
            // terminate continuation has left maintenance mode.
            if(this.IsImportRunning)
            {
                return;
            }
            base.HandleBackButtonPressed();
        }

        public override void HandleHomeButtonPressed()
        {
            // Same guard for the home button.
            if(this.IsImportRunning)
            {
                return;
            }
            base.HandleHomeButtonPressed();
        }

        /// <summary>
        /// Empty overrides, so the base handling for these buttons does not run on this screen.
        /// </summary>
        public override void HandleBothFunctionButtonsPressed()
        {
        }
        public override void HandleStopButtonPressed()
        {
        }

        /// <summary>
        /// Handles the ScreenDeactivated event
        /// </summary>
        /// <param name="sender">event sender</param>
        /// <param name="e">event arguments</param>
        protected override void HandleScreenDeactivated(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Handles the ScreenCreated event
        /// </summary>
        /// <param name="sender">event sender</param>
        /// <param name="e">event arguments</param>
        protected override void HandleScreenCreated(object sender, EventArgs e)
        {
            // The action is always visible but executable only when the screen is editable, the
            // machine is idle or waiting, at least one entry is selected and no import is running.
            this.ImportScriptUserAction = new GenericUserAction
            {
                Name = "ImportScript",
                Text = TerminalResources.MenuItem_ImportScriptFile,
                IsAvailableMethod = () => true,
                IsExecutableMethod = () => this.CanBeEdited && this.IsMachineIdleOrWaiting() &&
                                       this.ScriptInfos.Any(p => p.IsSelected) &&
                    this.IsImportRunning == false,
                ActionMethod = this.ImportScriptAsync
            };
        }

        /// <summary>
        /// Handles the ScreenShown event
        /// </summary>
        /// <param name="sender">event sender</param>
        /// <param name="e">event arguments</param>
        protected override void HandleScreenShown(object sender, EventArgs e)
        {
            // CanBeEdited is part of the import action's executability check.
            this.CanBeEdited = true;

            // The list is loaded before the instruction text is chosen, because SetInstructionInfo
            // decides on the number of entries just loaded.
            LoadScriptFileNames();
            this.SetInstructionInfo();
        }

        /// <summary>
        /// Handles the ScreenActivated event
        /// </summary>
        /// <param name="sender">event sender</param>
        /// <param name="e">event arguments</param>
        protected override void HandleScreenActivated(object sender, EventArgs e)
        {
        }

        #endregion ScreenModel implementation overrides

        #region helpers

        private void SetInstructionInfo()
        {
            // Example: with zero script files on the disk the no-script-files text is shown; with
            // one or more the import instruction is shown.
            this.InstructionText = this.ScriptInfos.Any() ? TerminalResources.InfoText_ImportScript : TerminalResources.InfoText_NoScriptFiles;
        }

        private void LoadScriptFileNames()
        {
            // Without a controller the list is left as it was and no change is raised.
            var controller = this.Controller;
            if (null == controller)
            {
                return;
            }
            try
            {
                // Cleared before loading and cleared again on a PalException, so a partly built
                // list is never kept.
                this.scriptInfos.Clear();
                var scriptFilesFromUsbStick = this.MachineServices.ScriptStorageService.GetScriptFilesOnUsbDisk().ToList();
                foreach (var scriptFile in scriptFilesFromUsbStick)
                {
                    var scriptInfo = new ScriptInfo(scriptFile);
                    // IsNameExisting comes from HasScript with Guid.Empty and the file name;
                    // ChangeSelection uses it to refuse selecting that entry.
                    scriptInfo.IsNameExisting = controller.MachineServices.ScriptStorageService.HasScript(Guid.Empty, scriptFile);
                    this.scriptInfos.Add(scriptInfo);
                }
            }
            catch (PalException ex)
            {
                logger.ErrorException("Cannot get script files: ", ex);
                this.scriptInfos.Clear();
            }
            // Raised on both the success and the error path, so the view rebuilds its list even
            // when the list ended up empty.
            this.OnPropertyChanged(ScriptInfoChanged);

        }

        /// <summary>
        /// Toggles one entry's IsSelected; the view derives the item's check image from IsSelected
        /// after this call, whether or not the toggle was refused.
        /// </summary>
        public void ChangeSelection(ScriptInfo scriptInfo)
        {
            if (scriptInfo == null)
            {
                throw new ArgumentNullException("scriptInfo");
            }
            var controller = this.Controller;
            if (null == controller)
            {
                return;
            }

            // do not select entry which already exists
            if(scriptInfo.IsSelected == false && scriptInfo.IsNameExisting)
            {
                ScreenHelper.ShowErrorDialog(controller.TerminalShell, controller.DefaultDialogTitle, TerminalResources.DialogText_ImportScriptFilenameExists);
                return;
            }
            // Example: an entry with IsSelected false and IsNameValid false shows the
            // invalid-filename dialog and stays unselected.
            if(scriptInfo.IsSelected == false && scriptInfo.IsNameValid == false)
            {
                ScreenHelper.ShowErrorDialog(controller.TerminalShell, controller.DefaultDialogTitle, TerminalResources.DialogText_ImportScriptInvalidFilename);
                return;
            }

            scriptInfo.IsSelected = (scriptInfo.IsSelected == false);
            // The selected count feeds the import action's executability, so the actions are
            // re-evaluated after each toggle.
            OnActionsChanged(ScreenEventArgs.Empty);
        }
        #endregion helpers
    }
}
