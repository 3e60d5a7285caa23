namespace Telbezo.Palplus.SchedulerInterface.Sample
{
    /// <summary>
    /// Defines a procedure to be available to other sample scripts.
    /// </summary>
    public interface IProcedure
    {
        /// <summary>
        /// The name of this procect.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// The encapsulated script source.
        /// </summary>
        IPalScript Script { get; }

        /// <summary>
        /// Context to be used to validate a sample script against.
        /// </summary>
        IStaticContext Context { get; }
    }
}
