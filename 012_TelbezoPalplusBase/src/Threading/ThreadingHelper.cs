using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using NLog;

namespace Telbezo.Palplus.Base.Threading
{
    /// <summary>
    /// Helper for Thread and Task operations.
    /// </summary>
    public static class ThreadingHelper
    {
        private static readonly Logger Logger = LogManager.GetLogger(typeof(ThreadingHelper).FullName);

        /// <summary>
        /// Checks if the exception corresponds to a stopped thread execution.
        /// </summary>
        /// <param name="exception">Exception to tell if it is caused by a thread execution interruption.</param>
        /// <returns>True when the exception corresponds to a stopped thread execution.</returns>
        public static bool IsThreadExecutionStoppedException(Exception exception)
        {
            return exception is ThreadAbortException || exception is ThreadInterruptedException;
        }

        /// <summary>
        /// Waits all the specified wait handles until they all are called.
        /// </summary>
        /// <param name="waitHandles">The wait handles to wait on.</param>
        /// <returns>Always returns true.</returns>
        public static bool WaitAll(WaitHandle[] waitHandles)
        {
            foreach (WaitHandle waitHandle in waitHandles)
            {
                // Each handle is waited in array order with no time limit. An empty array returns
                // true at once.
                waitHandle.WaitOne();
            }
            return true;
        }

        /// <summary>
        /// Waits all the specified wait handles until they all are called or a timeout is reached. If the timeout is 
        /// reached, the wait ends (this is not an error) and false is returned.
        /// </summary>
        /// <param name="waitHandles">The wait handles to wait for.</param>
        /// <param name="timeout">The timeout to wait.</param>
        /// <returns>True when the timeout is not reached; False otherwise.</returns>
        public static bool WaitAll(WaitHandle[] waitHandles, TimeSpan timeout)
        {
            // An empty array and null elements are reported as ArgumentNullException as well.
            if (waitHandles == null || waitHandles.Length == 0 || waitHandles.Any(h => h == null))
            {
                throw new ArgumentNullException("waitHandles");
            }

            if (timeout < TimeSpan.Zero)
            {
                throw new ArgumentOutOfRangeException("timeout", "timeout is negative");
            }

            // COMPAT: The calling thread may be embedded in a COM component which is in STA. If that's the case,
            // we can't use WaitHandle.WaitAll, otherwise:
            // 'System.NotSupportedException: WaitAll for multiple handles on a STA thread is not supported.'
            var stopwatch = Stopwatch.StartNew();
            if (!waitHandles[0].WaitOne(timeout))
            {
                return false;
            }

            stopwatch.Stop();
            // The remaining handles share what is left, e.g. a 5 s timeout whose first handle took
            // 2 s leaves 3 s.
            TimeSpan remainingTime = timeout - stopwatch.Elapsed;

            // Look recursively.
            WaitHandle[] remainingWaitHandles = waitHandles.Skip(1).ToArray();
            // The first handle is already signalled here, so an empty remainder ends the recursion
            // with true; otherwise the rest are waited one by one with the leftover budget, or
            // only checked once the budget is spent.
            return !remainingWaitHandles.Any() || WaitAll(remainingWaitHandles, remainingTime < TimeSpan.Zero ? TimeSpan.Zero : remainingTime);
        }

        /// <summary>
        /// Waits until the predicate is true, through a wait cycle, until timeout is reached.
        /// </summary>
        /// <param name="predicate">Predicate to verify</param>
        /// <param name="timeout">Timeout to wait for the condition</param>
        /// <param name="interval">Interval of thread sleep between predicate checking</param>
        /// <returns>True when the predicate becomes true before timeout. False otherwise</returns>
        public static bool WaitForPredicate(Func<bool> predicate, TimeSpan timeout, TimeSpan interval)
        {
            // Convert.ToInt32 rounds the fractional milliseconds and throws OverflowException for
            // spans beyond int range, such as TimeSpan.MaxValue.
            return WaitForPredicate(predicate, Convert.ToInt32(timeout.TotalMilliseconds), Convert.ToInt32(interval.TotalMilliseconds));
        }

        /// <summary>
        /// Waits until the predicate is true, through a wait cycle, until timeout is reached.
        /// </summary>
        /// <param name="predicate">Predicate to verify</param>
        /// <param name="timeout">Timeout (in milliseconds) to wait for the condition</param>
        /// <param name="interval">Interval (in milliseconds) of thread sleep between predicate checking</param>
        /// <returns>True when the predicate becomes true before timeout. False otherwise</returns>
        public static bool WaitForPredicate(Func<bool> predicate, int timeout, int interval)
        {
            int timeWaiting = 0;
            while (!predicate())
            {
                Logger.Trace("Waiting for predicate...");
                Thread.Sleep(interval);
                timeWaiting += interval;
                // Time is counted as the sum of sleeps, not wall clock, so time spent in the
                // predicate is not counted. With timeout 1000 and interval 300, the predicate runs
                // four times and false comes after the fourth sleep reaches 1200.
                if (timeWaiting >= timeout)
                {
                    return false;
                }
            }

            Logger.Trace("Predicate verified");
            return true;
        }
    }
}
