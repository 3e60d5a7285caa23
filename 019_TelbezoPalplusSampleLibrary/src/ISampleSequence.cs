namespace Telbezo.Palplus.SampleLibrary
{
    using System;

    /// <summary>
    /// The samples waiting to be run, in the order they are run.
    /// </summary>
    public interface ISampleSequence
    {
        int Count { get; }

        bool Any(Func<ISample, bool> match);
    }
}
