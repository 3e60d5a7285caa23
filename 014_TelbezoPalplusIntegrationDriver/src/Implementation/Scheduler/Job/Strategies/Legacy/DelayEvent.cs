/*
 * Runs a callback once after a fixed delay, unless it is cancelled or marked as already sent
 * first. InitiateDelayedCallback records the start time and starts a task that waits on a
 * ManualResetEvent for up to the delay; CancelCallBack sets that event so the wait ends early.
 * After waking, the task checks the canceled and sent flags under the instance lock and calls back
 * only if neither is set. For example, with a 5000 ms delay and a cancel at 1200 ms, the task
 * wakes at about 1200 ms and returns without calling back.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using NLog;

namespace Telbezo.Palplus.Integration.Driver.Implementation.Scheduler.Job.Strategies.Legacy
{
    public class DelayEvent
    {
        private static readonly Logger logger = LogManager.GetCurrentClassLogger();
        #region Attributes
        private bool _finalHasCompletedEventSent = false;
        private readonly int _delayInMilliseconds;
        /// <summary>
        /// These hold local-clock times from DateTime.Now; the TimeSince properties return
        /// TimeSpan.Zero while they are null.
        /// </summary>
        internal DateTime? TimeInitiatedDelayedCallback;
        internal DateTime? TimeFinalEventSent;
        
        public TimeSpan TimeSinceInitiated {
            get
            {
                if (TimeInitiatedDelayedCallback.HasValue)
                    return DateTime.Now - TimeInitiatedDelayedCallback.Value;
                return TimeSpan.Zero;
            }
        }
        public TimeSpan TimeSinceFinalEventSent
        {
            get
            {
                if (TimeFinalEventSent.HasValue)
                    return DateTime.Now - TimeFinalEventSent.Value;
                return TimeSpan.Zero;
            }
        }
        private readonly ManualResetEvent _finalHasCompletedEventSentManualResetEvent = new ManualResetEvent(false);
        private bool _canceled;
        #endregion
        #region ctr
        public DelayEvent(int delayInMilliseconds)
        {
            _delayInMilliseconds = delayInMilliseconds;
        }
        #endregion
        #region operations
        public int DelayInMilliseconds
        {
            get { return _delayInMilliseconds; }
        }
        public bool IsInitiated
        {
            get {
                lock (this)
                {
                    return TimeInitiatedDelayedCallback.HasValue;
                }
            }
        }
        public bool FinalHasCompletedEventSent
        {
            get { 
                lock (this)
                {
                    return _finalHasCompletedEventSent;
                }
            }
            set
            {
                lock (this)
                {
                    _finalHasCompletedEventSent = value;
                    // Only the first transition to true stamps TimeFinalEventSent; setting true
                    // again keeps the original time.
                    if (value && !TimeFinalEventSent.HasValue)
                        TimeFinalEventSent = DateTime.Now;
                }
            }
        }
        /// <summary>
        /// Rearms the instance for another InitiateDelayedCallback by clearing the cancel and sent
        /// flags, the wait handle and the start time.
        /// </summary>
        public void Reset()
        {
            lock (this)
            {
                _canceled = false;
                _finalHasCompletedEventSentManualResetEvent.Reset();
                _finalHasCompletedEventSent = false;
                TimeInitiatedDelayedCallback = null;
            }
        }
        public void CancelCallBack()
        {
            lock (this)
            {
                _canceled = true;
                _finalHasCompletedEventSentManualResetEvent.Set();
            }
        }
        public bool IsCanceled
        {
            get {
                lock (this)
                {
                    return _canceled;
                }
            }
        }
        public void InitiateDelayedCallback(Action callBack)
        {
            // A canceled instance cannot be reused without Reset; the callers in the strategy
            // check IsCanceled first to avoid this exception.
            if (_canceled) throw new OperationCanceledException("Already Canceled!");
            TimeInitiatedDelayedCallback = DateTime.Now;
            Task.Factory.StartNew(() =>
                {
                    // Returns either when the delay elapses or when CancelCallBack sets the
                    // handle; the flags below decide which case applies.
                    _finalHasCompletedEventSentManualResetEvent.WaitOne(_delayInMilliseconds, false);
                    lock (this)
                    {
                        if (_canceled) return;
                        if (_finalHasCompletedEventSent) return;
                    }
                    // Runs on the started task outside the lock, so the callback may itself take
                    // this instance's lock.
                    callBack();
                });
        }
        #endregion

    }
}
