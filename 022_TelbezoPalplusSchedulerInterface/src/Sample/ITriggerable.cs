namespace Telbezo.Palplus.SchedulerInterface.Sample
{
    /// <summary>
    /// Can be implemented by something that can be triggered, like a Pause source or a sample.
    /// </summary>
    public interface ITriggerable
    {
        /// <summary>
        /// True once the item has been triggered; implementers decide what counts as a trigger.
        /// </summary>
        bool IsTriggered();
    }
}
