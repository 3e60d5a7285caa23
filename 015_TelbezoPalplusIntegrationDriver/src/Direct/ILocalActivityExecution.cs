namespace Telbezo.Palplus.Integration.Driver.Direct
{
    /// <summary>
    /// Interface to notify an activity that it should execute locally.
    /// </summary>
    internal interface ILocalActivityExecution
    {
        /// <summary>
        /// Perform the local execution of the activity.
        /// 
        /// This ILocalActivityExecution interface is implemented by local activities, and can be for example
        /// executing a wait activity locally.
        /// </summary>
        void Execute();
    }
}
