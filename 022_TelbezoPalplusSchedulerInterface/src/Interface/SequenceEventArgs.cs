using System;

namespace Telbezo.Palplus.SchedulerInterface.Interface
{
    /// <summary>
    /// Event data of <see cref="ISampleExecutionService.SequenceStarted"/> and
    /// <see cref="ISampleExecutionService.SequenceFinished"/>.
    /// </summary>
    public class SequenceEventArgs : EventArgs
    {
        public SequenceEventArgs(uint sequenceId)
        {
            SequenceId = sequenceId;
        }

        public uint SequenceId { get; }
    }
}
