namespace Telbezo.Palplus.PalPlusApi.Task
{
    /// <summary>
    /// Represents the current stage in the lifecycle of a Task.
    /// </summary>
    public enum TaskStatus
    {
        //
        // Summary:
        //     The task has been initialized but has not yet been scheduled.
        Created,
        //
        // Summary:
        //     The task is waiting to be activated and scheduled internally by the .NET
        //     Framework infrastructure.
        WaitingForActivation,
        //
        // Summary:
        //     The task has been scheduled for execution but has not yet begun executing.
        WaitingToRun,
        //
        // Summary:
        //     The task is running but has not yet completed.
        Running,
        //
        // Summary:
        //     The task has finished executing and is implicitly waiting for attached child
        //     tasks to complete.
        WaitingForChildrenToComplete,
        //
        // Summary:
        //     The task has terminated.
        Terminated,
    }
}
