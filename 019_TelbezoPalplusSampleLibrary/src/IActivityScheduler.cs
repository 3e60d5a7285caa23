namespace Telbezo.Palplus.SampleLibrary
{
    using System;

    /// <summary>
    /// Runs queued calls once they are due.
    /// </summary>
    public interface IActivityScheduler
    {
        bool IsRunning { get; }

        void Startup();

        void Shutdown();

        void Add(IAsyncCall call);

        int RemoveAll(Predicate<IAsyncCall> predicate);

        void Clear();
    }
}
