namespace Telbezo.Palplus.SchedulerInterface.Sample
{
    /// <summary>
    ///  Encapsulates the property informing about which parameter is responsible for the duration of this action block.
    /// </summary>
    public interface IDurationParameterHolder
    {
        /// <summary>
        ///  Retrieves the parameter to use for the duration of this activity, if any.
        /// </summary>
        string SampleListDurationParamName { get; }
    }
}
