using System.Threading;

namespace Telbezo.Palplus.PalPlusApi.Task.Channels
{
    /// <summary>
    /// A synchronization context that runs posted work on the thread pool and sent work on the
    /// calling thread.
    /// </summary>
    public class ThreadPoolSynchronizationContext : SynchronizationContext
    {
        public override void Post(SendOrPostCallback d, object state)
        {
            ThreadPool.QueueUserWorkItem(s => d(s), state);
        }

        public override void Send(SendOrPostCallback d, object state)
        {
            d(state);
        }

        public override SynchronizationContext CreateCopy()
        {
            return new ThreadPoolSynchronizationContext();
        }
    }
}
