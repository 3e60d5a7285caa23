namespace Telbezo.Palplus.SchedulerInterface
{
    /// <summary>
    /// Defines a mapper to provide a unified interface for converting from one to another ITimingInformation type.
    /// </summary>
    /// <typeparam name="TFrom"> The source type. </typeparam>
    /// <typeparam name="TTo"> The target type. </typeparam>
    public interface ITimingInfoMapper<TFrom, TTo>
    {
        /// <summary>
        /// Maps the given parameter service.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <returns> The target object. </returns>
        TTo Map(TFrom source);
    }
}
