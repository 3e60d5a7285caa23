namespace Telbezo.Palplus.SampleLibrary
{
    /// <summary>
    /// What the run of one sample works with.
    /// </summary>
    public interface ISampleContext
    {
        string ClientId { get; }

        ISample Sample { get; }

        ISampleBatch Batch { get; }
    }
}
