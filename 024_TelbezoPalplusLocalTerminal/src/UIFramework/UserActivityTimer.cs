using System;
using System.Threading;

namespace Telbezo.Palplus.LocalTerminal.UIFramework
{
    /// <summary>
    /// Represent the timer that counts down and triggers callback when the timeout is expired.
    /// </summary>
    public class UserActivityTimer : IDisposable
    {
        private static readonly TimeSpan StandardTimerInterval = TimeSpan.FromSeconds(5.0);

        private readonly Timer _timer;
        private readonly TimeSpan _timeout;
        private readonly EventHandler _callback;
        private readonly TimeSpan _timerInterval;

        private bool _isStarted;
        private DateTime _lastActivityTime;

        public UserActivityTimer(TimeSpan timeout, EventHandler callback)
            : this(timeout, callback, StandardTimerInterval)
        {
        }

        /// <summary>
        /// The timeout must be positive. The tick interval is not validated and sets how often
        /// inactivity is checked, so the callback can fire up to one interval after the timeout has
        /// passed.
        /// </summary>
        internal UserActivityTimer(TimeSpan timeout, EventHandler callback, TimeSpan timerInterval)
        {
            if (timeout.TotalSeconds <= 0)
            {
                throw new ArgumentException(String.Format("Timeout {0} is not allowed, timeout value must be positive, ", timeout));
            }
            if (callback == null)
            {
                throw new ArgumentNullException("callback");
            }

            _timeout = timeout;
            _callback = callback;
            _timerInterval = timerInterval;
            // The timer is created parked, with the maximum due time and no period, so it never
            // ticks until Start.
            _timer = new Timer(Callback, null, int.MaxValue, Timeout.Infinite);
        }

        /// <summary>
        /// Starts this instance.
        /// </summary>
        public void Start()
        {
            // Calling Start while already started neither restarts the timer nor resets the
            // activity time.
            if (!_isStarted)
            {
                _isStarted = true;
                // The first tick is due immediately, but it finds almost no elapsed time, so the
                // callback does not fire. After that the timer ticks every interval.
                _lastActivityTime = DateTime.UtcNow;
                _timer.Change(TimeSpan.Zero, _timerInterval);
            }
        }

        /// <summary>
        /// Stops this instance.
        /// </summary>
        public void Stop()
        {
            _isStarted = false;
            // Stopping parks the timer in the same state as after construction, so Start can
            // resume it later.
            _timer.Change(int.MaxValue, Timeout.Infinite);
        }

        /// <summary>
        /// Resets the cash-down to the starting value. It is being reseted when the user activity occurred.
        /// </summary>
        public void Reset()
        {
            _lastActivityTime = DateTime.UtcNow;
        }

        /// <summary>
        /// Gets a value indicating whether this instance is started.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is started; otherwise, <c>false</c>.
        /// </value>
        public bool IsStarted
        {
            get { return _isStarted; }
        }

        private void Callback(object state)
        {
            // Ticks run on a thread-pool thread. With a 60 s timeout and a 5 s interval, the
            // callback fires on the first tick more than 60 s after the last activity.
            if ((DateTime.UtcNow - _lastActivityTime) > _timeout)
            {
                // The activity time is reset before the callback is invoked, so during continuous
                // inactivity the callback repeats once per timeout period rather than on every
                // tick.
                _lastActivityTime = DateTime.UtcNow;
                _callback(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Releases the underlying timer.
        /// </summary>
        public void Dispose()
        {
            _timer.Dispose();
        }
    }
}
