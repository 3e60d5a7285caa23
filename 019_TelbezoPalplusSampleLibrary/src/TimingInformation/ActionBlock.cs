namespace Telbezo.Palplus.SampleLibrary.TimingInformation
{
    using NLog;

    /// <summary>
    /// One timed step of a job on one resource. StartTime and EndTime are relative to the
    /// StartTime of the associated job.
    /// </summary>
    public class ActionBlock
    {
        protected static readonly Logger logger = LogManager.GetLogger(typeof(ActionBlock).FullName);

        public ActionBlock()
        {
        }

        public ActionBlock(string name, int startTime, int duration, Resource assignedResource)
        {
            this.Name = name;
            this.StartTime = startTime;
            this.Duration = duration;
            this.AssignedResource = assignedResource;
        }

        public string Name { get; set; }

        public int StartTime { get; set; }

        public int Duration { get; set; }

        public int EndTime
        {
            get { return this.StartTime + this.Duration; }
        }

        public Resource AssignedResource { get; set; }

        /// <summary>
        /// Set when the block is added to a job.
        /// </summary>
        public Job AssociatedJob { get; internal set; }

        public virtual int? NominalWaitTime { get; set; }

        public bool IsRunning { get; private set; }

        public bool IsFinished { get; private set; }

        /// <summary>
        /// Starts the block at the given tick.
        /// </summary>
        public virtual void Execute(int tick)
        {
            this.IsRunning = true;
            logger.Debug(string.Format("Execute at tick {0}: {1}", tick, this.ToLogString()));
        }

        public virtual void Finish()
        {
            // A block finishes once; later calls change nothing.
            if (this.IsFinished)
            {
                return;
            }

            this.IsRunning = false;
            this.IsFinished = true;
            logger.Debug(string.Format("Finished: {0}", this.ToLogString()));
        }

        public virtual ActionBlock Clone()
        {
            return (ActionBlock)this.MemberwiseClone();
        }

        public string ToLogString()
        {
            var jobStart = this.AssociatedJob == null ? 0 : this.AssociatedJob.StartTime;
            return string.Format(
                "ActionBlock '{0}' [{1}..{2}] on '{3}'",
                this.Name,
                jobStart + this.StartTime,
                jobStart + this.EndTime,
                this.AssignedResource == null ? string.Empty : this.AssignedResource.Name);
        }
    }
}
