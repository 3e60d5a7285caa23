namespace Telbezo.Palplus.SampleLibrary.TimingInformation
{
    using System.Linq;

    using Telbezo.Palplus.Base.Exceptions;

    /// <summary>
    /// Checks and books the resources of a placed job. A block occupies its resource from the
    /// job's StartTime plus the block's StartTime for the block's Duration.
    /// </summary>
    internal static class OverlappingMethods
    {
        /// <summary>
        /// Throws when a block of the job shares time on its resource with a block of another
        /// job. Blocks that only touch (one ends when the other starts) do not collide.
        /// </summary>
        internal static void CheckOverlapping(Job job)
        {
            foreach (var actionBlock in job.ActionBlocks.Where(ab => ab.AssignedResource != null))
            {
                var slice = GetTimeSlice(actionBlock);
                foreach (var allocation in actionBlock.AssignedResource.Allocations)
                {
                    if (allocation.Key.AssociatedJob == job)
                    {
                        continue;
                    }

                    if (allocation.Value.GetOverlapping(slice) > 0 || slice.GetOverlapping(allocation.Value) > 0)
                    {
                        throw new PalSchedulerException(string.Format(
                            "{0} collides with {1}.", actionBlock.ToLogString(), allocation.Key.ToLogString()));
                    }
                }
            }
        }

        internal static void AllocateResources(Job job)
        {
            foreach (var actionBlock in job.ActionBlocks.Where(ab => ab.AssignedResource != null))
            {
                actionBlock.AssignedResource.Allocate(actionBlock, GetTimeSlice(actionBlock));
            }
        }

        internal static void DeallocateResources(Job job)
        {
            foreach (var actionBlock in job.ActionBlocks.Where(ab => ab.AssignedResource != null))
            {
                actionBlock.AssignedResource.Deallocate(actionBlock);
            }
        }

        private static TimeSlice GetTimeSlice(ActionBlock actionBlock)
        {
            return new TimeSlice(actionBlock.AssociatedJob.StartTime + actionBlock.StartTime, actionBlock.Duration);
        }
    }
}
