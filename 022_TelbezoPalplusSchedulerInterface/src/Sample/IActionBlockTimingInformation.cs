using System.Collections.Generic;

namespace Telbezo.Palplus.SchedulerInterface.Sample
{
    /// <summary>
    /// The timing information of one action block.
    /// </summary>
    public interface IActionBlockTimingInformation
    {
        /// <summary>
        /// The Action Block Number.
        /// </summary>
        int Id { get; }

        /// <summary>
        /// The Action Block Id.
        /// </summary>
        System.Guid ActionBlockId { get; }

        /// <summary>
        /// Gets or sets the type of the current Action Block.
        /// </summary>
        ActionBlockType Type { get; }

        /// <summary>
        /// Gets or sets the type of the resource, which was allocated for the current Action Block.
        /// </summary>
        ResourceType AssignedResourceType { get; }

        /// <summary>
        /// Gets the assigned resource ids.
        /// </summary>
        IEnumerable<string> AssignedResourcesIds { get; }

        /// <summary>
        /// The starting time of Action Block.
        /// </summary>
        int StartTime { get; }

        /// <summary>
        /// The duration of Action Block.
        /// </summary>
        int Duration { get; set; }

        /// <summary>
        /// Gets or sets the current state of the Action Block.
        /// </summary>
        ActionBlockState State { get; }
    }
}
