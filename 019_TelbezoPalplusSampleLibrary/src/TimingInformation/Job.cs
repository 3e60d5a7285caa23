namespace Telbezo.Palplus.SampleLibrary.TimingInformation
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Telbezo.Palplus.SchedulerInterface.Sample;

    /// <summary>
    /// The timed action blocks of one sample. Blocks are kept ordered by their StartTime, which is
    /// relative to the job's StartTime.
    /// </summary>
    public class Job : IDisposable
    {
        private readonly ActionBlockCollection actionBlocks = new ActionBlockCollection();

        public Job()
            : this(new ActionBlock[0])
        {
        }

        public Job(IEnumerable<ActionBlock> actionBlocks)
        {
            this.Id = Guid.NewGuid();
            foreach (var actionBlock in actionBlocks)
            {
                this.Add(actionBlock);
            }
        }

        public Guid Id { get; private set; }

        public int StartTime { get; set; }

        /// <summary>
        /// Absolute end of the block that ends last, or StartTime for a job without blocks.
        /// </summary>
        public int EndTime
        {
            get { return this.StartTime + (this.actionBlocks.Count == 0 ? 0 : this.actionBlocks.Max(ab => ab.EndTime)); }
        }

        public IEnumerable<ActionBlock> ActionBlocks
        {
            get { return this.actionBlocks; }
        }

        public void Add(ActionBlock actionBlock)
        {
            actionBlock.AssociatedJob = this;

            // Inserted after all blocks that start at the same time or earlier.
            var index = this.actionBlocks.FindLastIndex(ab => ab.StartTime <= actionBlock.StartTime) + 1;
            this.actionBlocks.Insert(index, actionBlock);
        }

        public ActionBlock GetLastActionBlock()
        {
            return this.actionBlocks.LastOrDefault();
        }

        public ActionBlock GetLastRoboticActionBlock()
        {
            return this.actionBlocks.LastOrDefault(ab => ab.AssignedResource.ResourceType == ResourceType.Robot);
        }

        /// <summary>
        /// Finishes blocks still running, which stops their timers.
        /// </summary>
        public void Dispose()
        {
            foreach (var actionBlock in this.actionBlocks.Where(ab => ab.IsRunning).ToList())
            {
                actionBlock.Finish();
            }
        }
    }
}
