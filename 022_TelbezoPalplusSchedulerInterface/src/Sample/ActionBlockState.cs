namespace Telbezo.Palplus.SchedulerInterface.Sample
{
    /// <summary>
    ///  Enumerates the states an action block can have while runtime.
    /// </summary>
    /// <remarks>
    ///  Please declare all values explicitely, to avoid complications resulting from updates
    ///  of the object and its consumers at different times.
    /// </remarks>
    public enum ActionBlockState
    {
        /// <summary>
        ///  The action block is waiting for execution.
        /// </summary>
        Pending = 0,

        /// <summary>
        ///  The action block is currently executed.
        /// </summary>
        Running = 1,

        /// <summary>
        ///  The action block is done.
        /// </summary>
        Finished = 2,

        /// <summary>
        /// The action block is removed.
        /// </summary>
        Done = 3
    }
}
