namespace Telbezo.Palplus.SchedulerInterface.Sample
{
    /// <summary>
    /// Defines minimal data for a method.
    /// </summary>
    public interface IMethodMetadata
    {
        /// <summary>
        /// The method name.
        /// </summary>
        string MethodName { get; }

        /// <summary>
        /// The hash indicating the method associated.
        /// </summary>
        string MethodHash { get; }
    }
}
