namespace Telbezo.Palplus.SampleLibrary.Implementation
{
    using System;
    using System.Threading;

    /// <summary>
    /// Calls the callback once, the given number of seconds after construction, unless the timer
    /// is disabled before.
    /// </summary>
    public sealed class SingleShotTimer
    {
        private readonly object syncObject = new object();
        private readonly AsyncCallback callback;
        private Timer timer;

        public SingleShotTimer(AsyncCallback callback, int durationInSeconds)
        {
            if (callback == null)
            {
                throw new ArgumentNullException("callback");
            }

            this.callback = callback;
            this.timer = new Timer(this.OnElapsed, null, TimeSpan.FromSeconds(Math.Max(0, durationInSeconds)), Timeout.InfiniteTimeSpan);
        }

        public void DisableTimer()
        {
            lock (this.syncObject)
            {
                if (this.timer != null)
                {
                    this.timer.Dispose();
                    this.timer = null;
                }
            }
        }

        private void OnElapsed(object state)
        {
            lock (this.syncObject)
            {
                // Disabled before the due time: the callback is not called.
                if (this.timer == null)
                {
                    return;
                }

                this.timer.Dispose();
                this.timer = null;
            }

            this.callback(null);
        }
    }
}
