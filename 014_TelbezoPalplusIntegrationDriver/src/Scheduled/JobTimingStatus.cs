using System;
using Telbezo.Palplus.Integration.Driver.Implementation.Scheduler.Job;
using Telbezo.Palplus.SchedulerInterface;

namespace Telbezo.Palplus.Integration.Driver.Scheduled
{
    /// <summary>
    /// Status of a job, including it's current time.
    /// </summary>
    public class JobTimingStatus
    {
        /// <summary>
        /// This constructor creates a placeholder status with the id "None", used for example by
        /// BatchTimingStatus.Empty.
        /// </summary>
        internal JobTimingStatus()
        {
            JobId = "None";
            _calculator = new JobEndTimeCalculator();
        }

        /// <summary>
        /// UpdateTime replaces only the end time, so the job id and the calculator instance stay
        /// the same.
        /// </summary>
        internal void UpdateTime(DateTime endTime)
        {
            _calculator.UpdateTime(endTime);
        }

        /// <summary>
        /// The job id and both times are taken from the sample state info; palOffset is passed on
        /// to the calculator.
        /// </summary>
        internal JobTimingStatus(TimeSpan palOffset, ISampleStateInfo info)
        {
            JobId = info.SampleId;
            _calculator = new JobEndTimeCalculator(palOffset, info.StartTime, info.EndTime);
        }

        internal JobTimingStatus(TimeSpan palOffset, string jobId, DateTime startTime, DateTime endTime)
        {
            JobId = jobId;
            _calculator = new JobEndTimeCalculator(palOffset, startTime, endTime);
        }

        /// <summary>
        /// The Job's JobID
        /// </summary>
        public readonly string JobId;

        readonly JobEndTimeCalculator _calculator;

        /// <summary>
        /// The remaining time until the job is estimated to be completed.
        /// </summary>
        public TimeSpan RemainingTime { get { return _calculator.RemainingTime; } }

        /// <summary>
        /// The job's estimated start time.
        /// </summary>
        public DateTime StartTime { get { return _calculator.StartTime; } }

        /// <summary>
        /// Returns a string's representation of the instance.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // The remaining time is computed when the string is built, so repeated calls can show
            // different values.
            return string.Format("<JobTimingStatus Id:{0} Start:{1} Remaining:{2}>", JobId, StartTime, _calculator.RemainingTime);
        }
    }
}
