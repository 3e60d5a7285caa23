using System;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.SchedulerInterface.Sample;

namespace Telbezo.Palplus.Integration.Controls.OverlappingChart
{
    /// <summary>
    /// An action block of a job: its kind, head, times in seconds from the job start, and state.
    /// </summary>
    public class ActionBlockViewModel : ViewModelBase
    {
        private int startTime;
        private int duration;
        private ActionBlockState state;

        public Guid GuidId { get; set; }

        /// <summary>
        /// Number of the block in the schedule.
        /// </summary>
        public int Id { get; set; }

        public string Name { get; set; }

        public ActionBlockType Type { get; set; }

        /// <summary>
        /// The wait the method asks for (incubation); null when the block has none.
        /// </summary>
        public int? NominalWaitTime { get; set; }

        public JobViewModel AssociatedJob { get; set; }

        public RobotHead ExecutingHead { get; set; }

        /// <summary>
        /// True for a gap in which the job waits for a resource.
        /// </summary>
        public bool IsJitterGapBlock { get; set; }

        public bool IsExecutedOnLeftHead
        {
            get { return ExecutingHead != RobotHead.Right; }
        }

        public int StartTime
        {
            get { return startTime; }
            set
            {
                startTime = value;
                OnPropertyChanged("StartTime");
                OnPropertyChanged("EndTime");
            }
        }

        public int Duration
        {
            get { return duration; }
            set
            {
                duration = value;
                OnPropertyChanged("Duration");
                OnPropertyChanged("EndTime");
            }
        }

        public int EndTime
        {
            get { return startTime + duration; }
        }

        public ActionBlockState State
        {
            get { return state; }
            set
            {
                state = value;
                OnPropertyChanged("State");
            }
        }

        public override string ToString()
        {
            return string.Format("[ActionBlock: {0} {1} {2}+{3}]", Id, Type, StartTime, Duration);
        }
    }
}
