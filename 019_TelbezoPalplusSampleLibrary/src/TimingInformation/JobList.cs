namespace Telbezo.Palplus.SampleLibrary.TimingInformation
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    using Telbezo.Palplus.SchedulerInterface.Sample;

    using NLog;

    /// <summary>
    /// Ordered list of jobs plus one flat collection of all their action blocks. Every public
    /// member takes syncObject, and JobListChanged is raised only after the lock is released.
    /// </summary>
    public sealed class JobList : IDisposable
    {
        public event EventHandler JobListChanged;

        /// <summary>
        /// Insertion order matters: GetLast, AddSubsequent and CalculateShift treat the last entry
        /// as the most recently placed job.
        /// </summary>
        private readonly List<Job> jobs = new List<Job>();
        /// <summary>
        /// Mirrors the action blocks of every job in jobs. Only UpdateActionBlocks keeps it in
        /// step, so direct edits to jobs leave it stale.
        /// </summary>
        private readonly ActionBlockCollection scheduledActionBlocks = new ActionBlockCollection();
        private readonly object syncObject = new object();

        /// <summary>
        /// Cleared on every UpdateActionBlocks call, so the ActionBlocks getter sorts again only
        /// after a change.
        /// </summary>
        private volatile bool scheduledActionBlocksSorted;

        /// <summary>
        /// Jobs are disposed first, because Clear drops the references to them and releases the
        /// allocations of the resources they used.
        /// </summary>
        public void Dispose()
        {
            foreach (Job job in this.jobs)
            {
                job.Dispose();
            }

            Clear();
        }

        public void AddOverlapped(Job job)
        {
            // public methods should wrap in a lock
            // you should never depend on the calling objects to do the proper locking for you
            lock (this.syncObject)
            {
                // CalculateShift is the absolute end of the list's last block. Subtracting the new
                // job's last block start puts that block right at the list end. For example, shift
                // 100 and last block start 30 give StartTime 70.
                var inducedTimeOffset = this.CalculateShift() - job.GetLastActionBlock().StartTime;
                // A last block starting after the list end gives a negative value, which is
                // clamped so the job starts at 0.
                job.StartTime = Math.Max(inducedTimeOffset, 0);

                // StartTime is final before the overlap check and allocation run. Add comes last,
                // so the job enters the list only after allocation.
                OverlappingMethods.CheckOverlapping(job);
                OverlappingMethods.AllocateResources(job);

                this.Add(job);
            }
        }

        public void AddOverlapped(Job job, ActionBlock actionBlock)
        {
            // public methods should wrap in a lock
            // you should never depend on the calling objects to do the proper locking for you
            lock (this.syncObject)
            {
                // The job starts where the given block ends in absolute time. For example, owning
                // job start 40 and block EndTime 25 give 65. Nothing is clamped here.
                job.StartTime = actionBlock.AssociatedJob.StartTime + actionBlock.EndTime;

                OverlappingMethods.CheckOverlapping(job);
                OverlappingMethods.AllocateResources(job);

                this.Add(job);
            }
        }

        public void AddOverlapped(IEnumerable<Job> jobs)
        {
            // public methods should wrap in a lock
            // you should never depend on the calling objects to do the proper locking for you
            lock (this.syncObject)
            {
                // The running offset chains the batch. For example, with shift 100, a job whose
                // last block spans 30..50 gets StartTime 70 and the offset becomes 120. A next job
                // whose last block starts at 10 then gets 110.
                int inducedTimeOffset = this.CalculateShift();

                foreach (Job job in jobs)
                {
                    inducedTimeOffset -= job.GetLastActionBlock().StartTime;
                    job.StartTime = Math.Max(inducedTimeOffset, 0);
                    var lastActionBlock = job.GetLastActionBlock();
                    // This uses the clamped StartTime, so a job pushed to 0 still moves the chain
                    // forward correctly.
                    inducedTimeOffset = job.StartTime + lastActionBlock.EndTime;

                    OverlappingMethods.CheckOverlapping(job);
                    OverlappingMethods.AllocateResources(job);

                    this.Add(job);
                }
            }
        }

        public void AddSubsequent(Job job)
        {
            // public methods should wrap in a lock
            // you should never depend on the calling objects to do the proper locking for you
            lock (this.syncObject)
            {
                // An empty list places the job at 0.
                int inducedTimeOffset = 0;
                if (this.jobs.Count > 0)
                {
                    var lastJob = this.jobs[this.jobs.Count - 1];

                    // The chain follows the previous job's last robotic block, not its last block.
                    // Later non-robot blocks of that job may still run alongside.
                    var lastRobotActionBlock = lastJob.GetLastRoboticActionBlock();
                    inducedTimeOffset = lastJob.StartTime + lastRobotActionBlock.EndTime;
                }

                job.StartTime = Math.Max(inducedTimeOffset, 0);

                OverlappingMethods.CheckOverlapping(job);
                OverlappingMethods.AllocateResources(job);

                this.Add(job);
            }
        }

        /// <summary>
        /// Appends only. These jobs are not placed or allocated, their blocks are not added to
        /// ActionBlocks, and JobListChanged is not raised.
        /// </summary>
        public void AddRange(IEnumerable<Job> jobs)
        {
            // public methods should wrap in a lock
            // you should never depend on the calling objects to do the proper locking for you
            lock (this.syncObject)
            {
                this.jobs.AddRange(jobs);
            }
        }

        /// <summary>
        /// Re-places every job in list order. The first starts at 0, and each next one starts at
        /// the previous start plus the Duration (not EndTime) of the previous job's last block.
        /// Raises no JobListChanged.
        /// </summary>
        public void Overlap()
        {
            // public methods should wrap in a lock
            // you should never depend on the calling objects to do the proper locking for you
            lock (this.syncObject)
            {
                int inducedTimeOffset = 0;
                foreach (var job in this.jobs)
                {
                    job.StartTime = inducedTimeOffset;

                    var lastActionBlock = job.GetLastActionBlock();
                    inducedTimeOffset = job.StartTime + lastActionBlock.Duration;

                    OverlappingMethods.CheckOverlapping(job);
                    OverlappingMethods.AllocateResources(job);
                }

                this.scheduledActionBlocksSorted = false;
            }
        }

        /// <summary>
        /// The callback gets the internal list itself and runs while the lock is held. Its bool
        /// result is ignored, and a null algorithm does nothing.
        /// </summary>
        public void Overlap(Func<List<Job>, bool> algorithm)
        {
            // public methods should wrap in a lock
            // you should never depend on the calling objects to do the proper locking for you
            lock (this.syncObject)
            {
                if (algorithm != null)
                {
                    algorithm(this.jobs);
                    this.scheduledActionBlocksSorted = false;
                }
            }
        }

        /// <summary>
        /// Returns the internal collection, not a copy, sorted by absolute start. Enumeration after
        /// the getter returns happens outside the lock.
        /// </summary>
        public ActionBlockCollection ActionBlocks
        {
            get
            {
                // public methods should wrap in a lock
                // you should never depend on the calling objects to do the proper locking for you
                lock (this.syncObject)
                {
                    this.SortScheduledActionBlocks(CompareByStartTime);

                    return this.scheduledActionBlocks;
                }
            }
        }

        public Job GetLast()
        {
            // public methods should wrap in a lock
            // you should never depend on the calling objects to do the proper locking for you
            lock (this.syncObject)
            {
                if (this.jobs.Count == 0)
                {
                    // On an empty list callers get a fresh Job instead of null.
                    return new Job();
                }

                return this.jobs[this.jobs.Count - 1];
            }
        }

        public void Add(Job job)
        {
            // public methods should wrap in a lock
            // you should never depend on the calling objects to do the proper locking for you
            lock (this.syncObject)
            {
                this.jobs.Add(job);
                this.UpdateActionBlocks(job, CollectionChangeAction.Add);
            }

            // Raised outside the lock so handlers do not run while syncObject is held.
            this.NotifyJobListChanged();
        }

        public void Remove(Job job)
        {
            // Resources stay allocated with this overload.
            this.Remove(job, false);
        }

        public void Remove(Job job, bool deallocateResources)
        {
            var changed = false;

            // public methods should wrap in a lock
            // you should never depend on the calling objects to do the proper locking for you
            lock (this.syncObject)
            {
                // Only a job that was actually in the list triggers the block update, deallocation
                // and the event.
                if (this.jobs.Remove(job))
                {
                    this.UpdateActionBlocks(job, CollectionChangeAction.Remove);
                    if (deallocateResources)
                    {
                        OverlappingMethods.DeallocateResources(job);
                    }
                    changed = true;
                }
            }

            if (changed)
            {
                this.NotifyJobListChanged();
            }
        }

        public void Clear()
        {
            var changed = false;

            // public methods should wrap in a lock
            // you should never depend on the calling objects to do the proper locking for you
            lock (this.syncObject)
            {
                var originalJobsCount = this.jobs.Count;
                // Resources are found through the jobs' action blocks, so they must be collected
                // before jobs is emptied.
                var appliedResources = this.GetAppliedResources();

                this.jobs.Clear();
                appliedResources.ClearAllocations();
                this.UpdateActionBlocks(null, CollectionChangeAction.Refresh);

                // The event is raised only when the list was non-empty.
                if (originalJobsCount != this.jobs.Count)
                {
                    changed = true;
                }
            }

            if (changed)
            {
                this.NotifyJobListChanged();
            }
        }

        public int IndexOf(Job job)
        {
            // public methods should wrap in a lock
            // you should never depend on the calling objects to do the proper locking for you
            lock (this.syncObject)
            {
                return this.jobs.IndexOf(job);
            }
        }

        public List<Job> FindAll(Predicate<Job> match)
        {
            // public methods should wrap in a lock
            // you should never depend on the calling objects to do the proper locking for you
            lock (this.syncObject)
            {
                return this.jobs.FindAll(match);
            }
        }

        public List<Job> GetRange(int startIndex, int count)
        {
            // public methods should wrap in a lock
            // you should never depend on the calling objects to do the proper locking for you
            lock (this.syncObject)
            {
                return this.jobs.GetRange(startIndex, count);
            }
        }

        public void RemoveRange(int startIndex, int count)
        {
            // public methods should wrap in a lock
            // you should never depend on the calling objects to do the proper locking for you
            lock (this.syncObject)
            {
                this.jobs.GetRange(startIndex, count).ForEach(job => this.UpdateActionBlocks(job, CollectionChangeAction.Remove));
                this.jobs.RemoveRange(startIndex, count);
            }

            if (count > 0)
            {
                this.NotifyJobListChanged();
            }
        }

        public Job Find(Predicate<Job> match)
        {
            // public methods should wrap in a lock
            // you should never depend on the calling objects to do the proper locking for you
            lock (this.syncObject)
            {
                return this.jobs.Find(match);
            }
        }

        public Job FindAfter(Job job)
        {
            Job foundJob = null;

            // public methods should wrap in a lock
            // you should never depend on the calling objects to do the proper locking for you
            lock (this.syncObject)
            {
                // An unknown job gives IndexOf -1, so the first job is returned, or null on an
                // empty list.
                var currentIndex = this.jobs.IndexOf(job);
                if (currentIndex + 1 < this.jobs.Count)
                {
                    foundJob = this.jobs.Skip(currentIndex + 1).First();
                }
            }

            return foundJob;
        }

        public Job FindBefore(Job job)
        {
            Job foundJob = null;

            // public methods should wrap in a lock
            // you should never depend on the calling objects to do the proper locking for you
            lock (this.syncObject)
            {
                var currentIndex = this.jobs.IndexOf(job);
                // The first job, or a job not in the list, yields null.
                if (currentIndex - 1 >= 0)
                {
                    foundJob = this.jobs.Skip(currentIndex - 1).First();
                }
            }

            return foundJob;
        }

        public Job FirstOrDefault(Func<Job, bool> predicate)
        {
            // public methods should wrap in a lock
            // you should never depend on the calling objects to do the proper locking for you
            lock (this.syncObject)
            {
                return this.jobs.FirstOrDefault(predicate);
            }
        }

        public Job LastOrDefault(Func<Job, bool> predicate)
        {
            // public methods should wrap in a lock
            // you should never depend on the calling objects to do the proper locking for you
            lock (this.syncObject)
            {
                return this.jobs.LastOrDefault(predicate);
            }
        }

        public Job GetJob(int index)
        {
            // public methods should wrap in a lock
            // you should never depend on the calling objects to do the proper locking for you
            lock (this.syncObject)
            {
                Job job = null;
                // Out-of-range indexes give null here, whereas ElementAt throws.
                if (index >= 0 && index < this.jobs.Count)
                {
                    job = this.jobs[index];
                }
                return job;
            }
        }

        public Job ElementAt(int index)
        {
            // public methods should wrap in a lock
            // you should never depend on the calling objects to do the proper locking for you
            lock (this.syncObject)
            {
                return this.jobs.ElementAt(index);
            }
        }

        public bool Exists(Predicate<Job> match)
        {
            // public methods should wrap in a lock
            // you should never depend on the calling objects to do the proper locking for you
            lock (this.syncObject)
            {
                return this.jobs.Exists(match);
            }
        }

        public int Count
        {
            get
            {
                // public methods should wrap in a lock
                // you should never depend on the calling objects to do the proper locking for you
                lock (this.syncObject)
                {
                    return this.jobs.Count;
                }
            }
        }

        public int Match(Func<Job, bool> predicate)
        {
            // public methods should wrap in a lock
            // you should never depend on the calling objects to do the proper locking for you
            lock (this.syncObject)
            {
                return this.jobs.Count(predicate);
            }
        }

        public IList<Job> ToList()
        {
            IList<Job> jobsCopy;

            // public methods should wrap in a lock
            // you should never depend on the calling objects to do the proper locking for you
            lock (this.syncObject)
            {
                // This is a snapshot of the list under the lock. The Job objects themselves are
                // shared with the list.
                jobsCopy = this.jobs.ToList();
            }

            return jobsCopy;
        }

        public static bool AreSequential(Job first, Job second)
        {
            // Touching counts: a second job starting exactly at first.EndTime is sequential.
            return second.StartTime >= first.EndTime;
        }

        /// <summary>
        /// True when the second job's first robot block starts inside [end of the first job's last
        /// robot block, first.EndTime). For example, with that end at 40 and EndTime 60, starts
        /// 40..59 qualify. A job without robot blocks gives false.
        /// </summary>
        public static bool AreOverlapped(Job first, Job second)
        {
            var firstRobotActionBlock = first.ActionBlocks.Where(ab => ab.AssignedResource.ResourceType == ResourceType.Robot).LastOrDefault();
            if (firstRobotActionBlock == null)
            {
                return false;
            }

            var secondRobotActionBlock = second.ActionBlocks.Where(ab => ab.AssignedResource.ResourceType == ResourceType.Robot).FirstOrDefault();
            if (secondRobotActionBlock == null)
            {
                return false;
            }

            var secondActionStartTime = secondRobotActionBlock.AssociatedJob.StartTime + secondRobotActionBlock.StartTime;
            var firstActionEndTime = firstRobotActionBlock.AssociatedJob.StartTime + firstRobotActionBlock.EndTime;

            // check whether the first robot actionblock of the second job overlaps with the
            // last robot actionblock of the first job. If "Yes", return true

            return secondActionStartTime >= firstActionEndTime && secondActionStartTime < first.EndTime;

        }

        /// <summary>
        /// The first job needs at least two robot blocks. The second job's first robot block must
        /// fit between the end of the first job's first robot block and the start of its last one.
        /// For example, with 20 and 50, a block spanning 25..45 is nested.
        /// </summary>
        public static bool AreNested(Job first, Job second)
        {
            var firstRobotActionBlocks = first.ActionBlocks.Where(ab => ab.AssignedResource.ResourceType == ResourceType.Robot);
            
            if (firstRobotActionBlocks.Count() < 2)
            {
                return false;
            }

            var firstRobotActionBlock = firstRobotActionBlocks.First();
            if (firstRobotActionBlock == null)
            {
                return false;
            }

            var lastRobotActionBlock = firstRobotActionBlocks.Last();

            var secondRobotActionBlock = second.ActionBlocks.Where(ab => ab.AssignedResource.ResourceType == ResourceType.Robot).FirstOrDefault();
            if (secondRobotActionBlock == null)
            {
                return false;
            }

            var secondActionStartTime = secondRobotActionBlock.AssociatedJob.StartTime + secondRobotActionBlock.StartTime;
            var secondActionEndTime = secondRobotActionBlock.AssociatedJob.StartTime + secondRobotActionBlock.EndTime;

            var firstActionEndTime = firstRobotActionBlock.AssociatedJob.StartTime + firstRobotActionBlock.EndTime;
            var lastActionStartTime = lastRobotActionBlock.AssociatedJob.StartTime + lastRobotActionBlock.StartTime;
            
            // check whether the first and lastrobot actionblocks of the first job nest the first
            // robot actionblock of the second job. If "yes", return true
            return secondActionStartTime >= firstActionEndTime && (secondActionEndTime <= lastActionStartTime);

        }

        /// <summary>
        /// Orders by absolute start, meaning job StartTime plus block StartTime. Ties go to the
        /// block of the job placed earlier. Full ties return 0, and List.Sort does not keep their
        /// order.
        /// </summary>
        static int CompareByStartTime(ActionBlock actionblock1, ActionBlock actionblock2)
        {
            var startTimeCompare = (actionblock1.AssociatedJob.StartTime + actionblock1.StartTime).CompareTo(actionblock2.AssociatedJob.StartTime + actionblock2.StartTime);

            if (startTimeCompare == 0)
            {
                return actionblock1.AssociatedJob.StartTime.CompareTo(actionblock2.AssociatedJob.StartTime);
            }

            return startTimeCompare;
        }

        /// <summary>
        /// Callers hold syncObject. Refresh rebuilds from jobs and ignores the job argument. Remove
        /// matches blocks by job Id.
        /// </summary>
        void UpdateActionBlocks(Job job, CollectionChangeAction action)
        {
            switch (action)
            {
                case CollectionChangeAction.Add:
                    // add
                    this.scheduledActionBlocks.AddRange(job.ActionBlocks);
                    break;
                case CollectionChangeAction.Remove:
                    // remove
                    this.scheduledActionBlocks.RemoveAll(ab => (ab.AssociatedJob.Id == job.Id));
                    break;
                case CollectionChangeAction.Refresh:
                    // Clear and regenerate the list.
                    this.scheduledActionBlocks.Clear();
                    foreach (var jb in this.jobs)
                    {
                        this.scheduledActionBlocks.AddRange(jb.ActionBlocks);
                    }
                    break;
            }

            this.scheduledActionBlocksSorted = false;
        }

        void SortScheduledActionBlocks(Comparison<ActionBlock> comparison)
        {
            // The flag does not record which comparison was used, so a call with another
            // comparison will not re-sort an already sorted list.
            if (this.scheduledActionBlocksSorted)
            {
                return;
            }

            this.scheduledActionBlocks.Sort(comparison);
            this.scheduledActionBlocksSorted = true;
        }

        /// <summary>
        /// Absolute end of the last job's last block, or 0 when the list is empty. For example,
        /// StartTime 70 plus EndTime 50 gives 120.
        /// </summary>
        int CalculateShift()
        {
            int inducedTimeOffset = 0;
            if (this.jobs.Count > 0)
            {
                var job = this.jobs[this.jobs.Count - 1];
                var actionBlock = job.GetLastActionBlock();
                inducedTimeOffset = job.StartTime + actionBlock.EndTime;
            }
            return inducedTimeOffset;
        }

        IEnumerable<Resource> GetAppliedResources()
        {
            var resources = new List<Resource>();
            foreach (var job in this.jobs)
            {
                foreach (var actionBlock in job.ActionBlocks)
                {
                    // Duplicates are detected with Equals, and first-seen order is kept.
                    if (!resources.Contains(actionBlock.AssignedResource))
                    {
                        resources.Add(actionBlock.AssignedResource);
                    }
                }
            }
            return resources;
        }

        void NotifyJobListChanged()
        {
            if (this.JobListChanged != null)
            {
                this.JobListChanged(this, EventArgs.Empty);
            }
        }
    }
}
