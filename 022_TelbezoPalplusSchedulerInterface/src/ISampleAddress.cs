namespace Telbezo.Palplus.SchedulerInterface
{
    /// <summary>
    /// Represents a sample address. This includes the logical sample address and, if
    /// necessary, an index in the data structure. In the latter case, the address
    /// is intended to be a unique address in the scheduler output. The logical sample
    /// address is the same as specified by <see cref="ISampleAddressConversionService"/>,
    /// but it does not need to be unique.
    /// </summary>
    public interface ISampleAddress
    {
        /// <summary>
        /// Gets the logical sample address. This is the address in the data structure.
        /// </summary>
        string SampleAddress { get; }

        /// <summary>
        /// Gets the sample index.
        /// </summary>
        int SampleIndex { get; }

        /// <summary>
        /// Gets a value indicating whether this sample has an index.
        /// </summary>
        bool HasIndex { get; }
    }
}
