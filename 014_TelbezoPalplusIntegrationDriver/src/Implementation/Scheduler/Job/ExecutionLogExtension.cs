/*
 * Formats an execution log record as one tag-like string, and tracks a job's start and expected
 * end so the time left can be read on demand. JobEndTimeCalculator stores a start, an end and an
 * offset, and works out the remaining time against the local clock on every read of RemainingTime.
 */
using System;
using System.Text;
using Telbezo.Palplus.Integration.Driver.Scheduled;
using Telbezo.Palplus.SchedulerInterface.Sample;

namespace Telbezo.Palplus.Integration.Driver.Implementation.Scheduler.Job
{
    internal static class ExecutionLogExtension
    {
        public static string GetExecutionLogInfo(this IExecutionLogData logData)
        {
            var sb = new StringBuilder();
            sb.Append("<ExecutionLog ");
            sb.Append(" FinalState=" + logData.FinalState);
            sb.Append(" SkippedSample=" + logData.SkippedSample);
            sb.Append(" SequenceAborted=" + logData.SequenceAborted);

            // Errors are written only when HasErrors is true. Each one goes through AppendLine, so
            // every error line ends in a newline before the closing ">".
            if (logData.HasErrors)
            {
                foreach (var error in logData.Errors)
                {
                    sb.AppendLine(string.Format("Error {0} : {1}", error.Code , error.Message));
                }
            
            }
            sb.Append(">");

            return sb.ToString();
        }


    }


    internal class JobEndTimeCalculator
    {
        private readonly DateTime _startTime;
        private readonly TimeSpan _offset = TimeSpan.Zero;
        /// <summary>
        /// MinValue means no end time is known yet, and RemainingTime reports zero while it stays
        /// so.
        /// </summary>
        private DateTime _endTime = DateTime.MinValue;

        /// <summary>
        /// Start is taken as now and the end stays MinValue, so RemainingTime is zero until
        /// UpdateTime is called.
        /// </summary>
        internal JobEndTimeCalculator()
        {
            _startTime = DateTime.Now;
        }

        internal JobEndTimeCalculator(TimeSpan offset, DateTime startTime, DateTime endTime)
        {
            _offset = offset;
            _startTime = startTime;
            UpdateTime(endTime);
        }

        internal void UpdateTime(DateTime endTime)
        {
            _endTime = endTime;
        }

        private TimeSpan CalculateRemainingTime()
        {
            if (_startTime == DateTime.MinValue)
            {
                return TimeSpan.Zero;
            }

            if (_endTime == DateTime.MinValue)
            {
                return TimeSpan.Zero;
            }

            TimeSpan remTimeSpan;
            try
            {
                // The offset moves the end earlier. With end 10:05, offset 2 min and now 10:01,
                // the result is 2 min; at 10:04 it is negative and is clamped to zero. A
                // subtraction outside DateTime's range throws and also gives zero.
                remTimeSpan = _endTime - _offset - DateTime.Now;
                if (remTimeSpan.TotalSeconds <= 0)
                {
                    return TimeSpan.Zero;
                }
            }
            catch (ArgumentOutOfRangeException)
            {
                return TimeSpan.Zero;
            }

            return remTimeSpan;
        }

        public TimeSpan RemainingTime
        {
            get { return CalculateRemainingTime(); }
        }

        public DateTime StartTime
        {
            // StartTime is shifted by the same offset as the end, so both are on one clock.
            get { return _startTime - _offset; }
        }

        public override string ToString()
        {
            return string.Format("<JobEndTimeCalculator Remaining Time:{0} >", this.RemainingTime);
        }
    }
}
