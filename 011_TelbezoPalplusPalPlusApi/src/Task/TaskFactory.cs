using System;

namespace Telbezo.Palplus.PalPlusApi.Task
{
    /// <summary>
    /// Creates tasks and starts them at once.
    /// </summary>
    public class TaskFactory
    {
        private readonly TaskScheduler scheduler;

        /// <summary>
        /// Creates a factory that starts tasks on the default scheduler.
        /// </summary>
        public TaskFactory()
            : this(null)
        {
        }

        public TaskFactory(TaskScheduler scheduler)
        {
            this.scheduler = scheduler;
        }

        /// <summary>
        /// Gets the scheduler the tasks are started on.
        /// </summary>
        public TaskScheduler Scheduler
        {
            get { return scheduler ?? TaskScheduler.Default; }
        }

        public Task StartNew(Action action)
        {
            var task = new Task(action);
            task.Start(Scheduler);
            return task;
        }

        public Task StartNew(Action action, object state, CancellationToken cancellationToken, TaskCreationOptions creationOptions, TaskScheduler taskScheduler)
        {
            var task = new Task(action, state, cancellationToken, creationOptions, taskScheduler);
            task.Start(taskScheduler ?? Scheduler);
            return task;
        }
    }
}
