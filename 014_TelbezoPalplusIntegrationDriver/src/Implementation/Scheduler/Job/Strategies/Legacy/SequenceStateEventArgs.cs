/*
 * Event payload from a sequence state observer, naming the job whose state changed and whether
 * that change ended the whole sequence.
 */
using System;
using Telbezo.Palplus.Integration.Driver.Scheduled;

namespace Telbezo.Palplus.Integration.Driver.Implementation.Scheduler.Job.Strategies.Legacy
{
    public class SequenceStateEventArgs : EventArgs
    {
        public SequenceStateEventArgs(IJobInfo jobInfo, bool sequenceTerminated)
        {
            JobInfo = jobInfo;
            SequenceTerminated = sequenceTerminated;
        }

        public bool SequenceTerminated { get; private set; }

        public IJobInfo JobInfo { get; private set; }
    }
}
