namespace Telbezo.Palplus.SchedulerInterface.Sample
{
    /// <summary>
    /// Encapsulates the property informing about which parameter is responsible for the max duration of this
    /// action block.
    /// </summary>
    public interface IMaxDurationParameterHolder
    {
        /// <summary>
        /// Retrieves the parameter name to use for the max duration of this block, if any.
        /// </summary>
        string SampleListMaxDurationParamName { get; }

        /// <summary>
        /// The current max duration of this action block. Can return 0, if the block does not support max duration.
        /// </summary>
        int MaxDuration { get; }
    }
}
