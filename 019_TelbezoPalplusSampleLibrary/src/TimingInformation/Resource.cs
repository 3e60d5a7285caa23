namespace Telbezo.Palplus.SampleLibrary.TimingInformation
{
    using System.Collections.Generic;
    using System.Linq;

    using Telbezo.Palplus.SchedulerInterface.Sample;

    /// <summary>
    /// A resource action blocks run on. It holds the absolute time slice allocated to each
    /// placed action block.
    /// </summary>
    public class Resource
    {
        private readonly Dictionary<ActionBlock, TimeSlice> allocations = new Dictionary<ActionBlock, TimeSlice>();

        public Resource(string name, ResourceType resourceType)
        {
            this.Name = name;
            this.ResourceType = resourceType;
        }

        public string Name { get; private set; }

        public ResourceType ResourceType { get; private set; }

        internal IEnumerable<KeyValuePair<ActionBlock, TimeSlice>> Allocations
        {
            get { return this.allocations.ToList(); }
        }

        /// <summary>
        /// Allocates the slice for the block, replacing an earlier allocation of the same block.
        /// </summary>
        internal void Allocate(ActionBlock actionBlock, TimeSlice timeSlice)
        {
            this.allocations[actionBlock] = timeSlice;
        }

        internal void Deallocate(ActionBlock actionBlock)
        {
            this.allocations.Remove(actionBlock);
        }

        internal void ClearAllocations()
        {
            this.allocations.Clear();
        }
    }

    public static class ResourceExtensions
    {
        public static void ClearAllocations(this IEnumerable<Resource> resources)
        {
            foreach (var resource in resources.Where(r => r != null))
            {
                resource.ClearAllocations();
            }
        }
    }
}
