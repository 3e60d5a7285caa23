/*
 * Collects a timestamped execution log for one sample, along with its sample id, final state,
 * return value and incubation temperature figures, and exposes them through IExecutionLogData.
 * Internal callers add entries through AppendLog, and ExecutionLog returns everything appended so
 * far as one string. Errors yields nothing, so HasErrors is false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Telbezo.Palplus.SchedulerInterface;
using Telbezo.Palplus.SchedulerInterface.Sample;

namespace Telbezo.Palplus.Scheduler.Remote
{
    internal class OfflineExecutionLogData : IExecutionLogData
    {
        private StringBuilder _exeLog = new StringBuilder();

        public string SampleId { get; set; }
        public SampleState FinalState { get; set; }

        internal void AppendLog(string log)
        {
            // A null args array sends the text to the plain Append branch, so braces in log are
            // written literally instead of being read as format placeholders.
            AppendLog(log, null);
        }

        internal void AppendLog(string format, params object[] args)
        {
            // Each entry starts with the current local time in the culture's default format and
            // two spaces, and ends with a line break.
            _exeLog.Append(DateTime.Now.ToLocalTime());
            _exeLog.Append("  ");
            // Formatting is applied only when arguments are given, for example AppendLog("step
            // {0}", 3) writes "step 3".
            if (args == null)
            {
                _exeLog.Append(format);
            }
            else
            {
                _exeLog.AppendFormat(format, args);
            }
            _exeLog.AppendLine();
        }

        public string ExecutionLog
        {
            get { return _exeLog.ToString(); }
        }

        public bool HasReturnValue
        {
            // A null return value counts as having no return value.
            get { return ReturnValue != null; }
        }

        public object ReturnValue { get; set; }

        public bool HasErrors
        {
            get { return Errors.Any(); }
        }

        public IEnumerable<ILocalizableError> Errors
        {
            get { yield break; } // Never errors yet...
        }

        public IEnumerable<string> GetTimeNames()
        {
            throw new NotImplementedException();
        }

        public TimeSpan GetTime(string name)
        {
            throw new NotImplementedException();
        }

        public bool FakeInjectionPerformed { get; set; }

        public bool HasIncubationTemperature { get; set; }
        public int IncubationTemperatureMinimum { get; set; }
        public int IncubationTemperatureMaximum { get; set; }
        public int IncubationTemperatureAverage { get; set; }

        /// <summary>
        /// Set to true if the sample was skipped, false otherwise.
        /// </summary>
        public bool SkippedSample { get; private set; }

        public bool SequenceAborted { get; internal set; }

        public void Dispose()
        {
        }
    }
}
