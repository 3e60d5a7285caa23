/*
 * Records a legacy job's latest sample state together with its sample description.
 */
using System;
using Telbezo.Palplus.SchedulerInterface.Sample;

namespace Telbezo.Palplus.Integration.Driver.Implementation.Scheduler.Job.Strategies.Legacy
{
    internal class StateEntry
    {
        public StateEntry(JobInfoLegacy jobInfo, SampleState newState, ISampleDescription sample)
        {
            JobInfo = jobInfo;
            State = newState;
            Sample = sample;
        }

        public JobInfoLegacy JobInfo { get; set; }
        private SampleState state;
        public SampleState State
        {
            get { return state; }
            // Every assignment, including the one in the constructor, restamps TimeStamp with
            // local DateTime.Now, so TimeStamp reflects the last state set even if the value did
            // not change.
            set
            {
                state = value;
                TimeStamp = DateTime.Now;
            }
        }
        public ISampleDescription Sample { get; private set; }

        public bool Notified { get; set; }
        public DateTime TimeStamp { get; private set; }
    }
}
