using System.Collections.Generic;
using System.Linq;
using Telbezo.Palplus.Base;

namespace Telbezo.Palplus.Integration.Controls.OverlappingChart
{
    /// <summary>
    /// A scheduled job (sample) of the chart with its action blocks. Block times are seconds from
    /// the job's StartTime, which is seconds from the start of the execution.
    /// </summary>
    public class JobViewModel : ViewModelBase
    {
        private JobState state;
        private List<ActionBlockViewModel> actionBlocks = new List<ActionBlockViewModel>();

        public string Id { get; set; }

        public SampleExecutionMode Mode { get; set; }

        public bool IsNewScheduler { get; set; }

        public int StartTime { get; set; }

        public JobState State
        {
            get { return state; }
            set
            {
                state = value;
                OnPropertyChanged("State");
            }
        }

        public List<ActionBlockViewModel> ActionBlocks
        {
            get { return actionBlocks; }
            set
            {
                actionBlocks = value ?? new List<ActionBlockViewModel>();
                UpdateActionBlocks();
            }
        }

        /// <summary>
        /// End of the job's last block in seconds from the start of the execution.
        /// </summary>
        public int EndTime
        {
            get { return StartTime + (actionBlocks.Any() ? actionBlocks.Max(ab => ab.EndTime) : 0); }
        }

        /// <summary>
        /// True when the job has blocks on both robot heads.
        /// </summary>
        public bool IsUsingBothHeads
        {
            get { return actionBlocks.Any(ab => ab.ExecutingHead == RobotHead.Left) && actionBlocks.Any(ab => ab.ExecutingHead == RobotHead.Right); }
        }

        /// <summary>
        /// Blocks of the left head; blocks without a known head count as left.
        /// </summary>
        public IEnumerable<ActionBlockViewModel> GetLeftHeadActionBlocks()
        {
            return actionBlocks.Where(ab => ab.IsExecutedOnLeftHead);
        }

        public IEnumerable<ActionBlockViewModel> GetRightHeadActionBlocks()
        {
            return actionBlocks.Where(ab => !ab.IsExecutedOnLeftHead);
        }

        /// <summary>
        /// Tells the chart that the blocks or their times changed.
        /// </summary>
        public void UpdateActionBlocks()
        {
            OnPropertyChanged("ActionBlocks");
            OnPropertyChanged("EndTime");
        }

        public override string ToString()
        {
            return string.Format("[Job: {0} {1}]", Id, State);
        }
    }
}
