/*
 * Builds the task list from CreateTasks when the screen is created and runs the selected task
 * through a single Select action, which is also the default action. Only tasks whose availability
 * checks pass are listed, and the selected index counts within that filtered list. Running a task
 * remembers it, and the result handed back when the screen is next activated decides whether it is
 * marked done, which shows as a "* " prefix in the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using Telbezo.Palplus.Resources;

namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    /// <summary>
    /// A screen listing tasks; the selected task runs when it is executable, else the reason why it
    /// is not is shown. A task is marked done when the screen is shown again with a closed
    /// <see cref="TaskStatus"/>.
    /// </summary>
    public abstract class TaskListScreenModel : ApplicationScreenModelBase, IListScreenModel
    {
        private readonly List<IUserAction> userActions = new List<IUserAction>();
        private List<TaskItem> taskList = new List<TaskItem>();
        /// <summary>
        /// Task whose Action ran last and is waiting to be marked done on the next activation; null
        /// when there is none.
        /// </summary>
        private TaskItem startedTask;
        /// <summary>
        /// Index into AvailableTasks, not into taskList; -1 means no selection.
        /// </summary>
        private int selectedIndex = -1;

        protected TaskListScreenModel()
        {
            // The last condition holds only while the selected index names an available task, so
            // an empty list or an index of -1 leaves the action unusable.
            var selectAction = new GenericUserAction("Select", TerminalResources.MenuItem_Select, ExecuteSelectedTask, () => true, () => SelectedTask != null);
            userActions.Add(selectAction);
            DefaultUserAction = selectAction;
        }

        /// <summary>
        /// A task of the list.
        /// </summary>
        public class TaskItem
        {
            private readonly Func<bool> isAvailable;
            private readonly Func<bool> isExecutable;

            public TaskItem(string name, string text, Action action, object data, Func<bool> isAvailable, Func<bool> isExecutable)
            {
                Name = name;
                Text = text;
                Action = action;
                this.isAvailable = isAvailable;
                this.isExecutable = isExecutable;
            }

            public string Name { get; private set; }

            public string Text { get; private set; }

            public Action Action { get; private set; }

            /// <summary>
            /// Gets or sets a value indicating whether the task was carried out.
            /// </summary>
            public bool IsDone { get; set; }

            /// <summary>
            /// Gets or sets the function telling why the task cannot run now.
            /// </summary>
            public Func<string> GatherNotExecutableInfo { get; set; }

            public virtual bool IsAvailable
            {
                // A null delegate counts as available, so items built without a check are always
                // listed.
                get { return isAvailable == null || isAvailable(); }
            }

            public bool IsExecutable
            {
                get { return isExecutable == null || isExecutable(); }
            }
        }

        /// <summary>
        /// A task shown only when the terminal settings make it available.
        /// </summary>
        public class ConditionalTaskItem : TaskItem
        {
            private readonly Func<string, bool> isTaskAvailable;

            public ConditionalTaskItem(string name, string text, Action action, object data, Func<bool> isAvailable, Func<bool> isExecutable, Func<string, bool> isTaskAvailable)
                : base(name, text, action, data, isAvailable, isExecutable)
            {
                this.isTaskAvailable = isTaskAvailable;
            }

            public override bool IsAvailable
            {
                // Both checks must pass, and a null name check counts as passing; the check is
                // given the task's Name.
                get { return base.IsAvailable && (isTaskAvailable == null || isTaskAvailable(Name)); }
            }
        }

        /// <summary>
        /// Result a task's screen or workflow hands back to the list.
        /// </summary>
        public class TaskStatus : IScreenResult
        {
            public bool IsClosed { get; set; }
        }

        /// <summary>
        /// Gets the tasks.
        /// </summary>
        public IEnumerable<TaskItem> TaskList
        {
            get { return taskList; }
        }

        public IList<string> ItemTexts
        {
            // Done tasks get a "* " prefix; for tasks A (done), B (unavailable) and C, the texts
            // are "* A" and "C".
            get { return AvailableTasks.Select(task => (task.IsDone ? "* " : string.Empty) + task.Text).ToList(); }
        }

        public int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                selectedIndex = value;
                // Raised so the Select action's conditions are evaluated again for the new
                // selection.
                OnActionsChanged(ScreenEventArgs.Empty);
            }
        }

        public override IEnumerable<IUserAction> UserActions
        {
            get { return userActions; }
        }

        public override string StatusText
        {
            get { return TerminalResources.MenuItem_Installation; }
        }

        private IEnumerable<TaskItem> AvailableTasks
        {
            // Evaluated on every access, so the availability delegates run each time the list or
            // the selection is read.
            get { return taskList.Where(task => task.IsAvailable); }
        }

        private TaskItem SelectedTask
        {
            // ElementAtOrDefault gives null for -1 or an index past the end instead of throwing.
            get { return AvailableTasks.ElementAtOrDefault(selectedIndex); }
        }

        /// <summary>
        /// Creates the tasks of the list.
        /// </summary>
        protected abstract IEnumerable<TaskItem> CreateTasks();

        private void ExecuteSelectedTask()
        {
            var task = SelectedTask;
            var controller = Controller;
            if (task == null || controller == null)
            {
                return;
            }

            // A task that cannot run now is not recorded as started, so it cannot be marked done
            // by the next activation.
            if (!task.IsExecutable)
            {
                if (task.GatherNotExecutableInfo != null)
                {
                    ScreenHelper.ShowInfoDialog(controller.TerminalShell, controller.DefaultDialogTitle, task.GatherNotExecutableInfo());
                }

                return;
            }

            // Recorded before the action runs, because the action may open another screen, and its
            // result comes back through HandleScreenActivated.
            startedTask = task;
            task.Action();
        }

        protected override void HandleScreenCreated(object sender, EventArgs e)
        {
            // A null result from CreateTasks yields an empty list.
            taskList = (CreateTasks() ?? Enumerable.Empty<TaskItem>()).ToList();
            // Set through the field, so no actions-changed event is raised while the screen is
            // being created.
            selectedIndex = taskList.Count > 0 ? 0 : -1;
        }

        protected override void HandleScreenActivated(object sender, EventArgs e)
        {
            var args = e as ScreenEventArgs;
            var status = args != null ? args.Result as TaskStatus : null;
            // A missing result or a closed TaskStatus marks the task done; a TaskStatus with
            // IsClosed false keeps startedTask, so a later activation can still mark it.
            if (startedTask != null && (status == null || status.IsClosed))
            {
                startedTask.IsDone = true;
                startedTask = null;
            }

            OnPropertyChanged("TaskList");
            OnActionsChanged(ScreenEventArgs.Empty);
        }

        protected override void HandleScreenShown(object sender, EventArgs e)
        {
        }

        protected override void HandleScreenDeactivated(object sender, EventArgs e)
        {
        }
    }
}
