using System;
using Telbezo.Palplus.SchedulerInterface.Sample;

namespace Telbezo.Palplus.SchedulerInterface.Interface
{
    /// <summary>
    /// Basic structure of resources for timing purposes
    /// </summary>
    public interface IRoboticResource
    {
        /// <summary>
        /// Gets the ID of the resource.
        /// </summary>
        Guid Id { get; }

        /// <summary>
        /// Gets the number of possible positions. This is used for robots to differ between
        /// intermediate and final positions.
        /// </summary>
        int PositionCount { get; }
        /// <summary>
        /// No comment in the source; the value gives the resource's kind as a ResourceType.
        /// </summary>
        ResourceType Type { get; }

        /// <summary>
        /// Gets a unique readable identifier for this resource.
        /// </summary>
        string Identifier { get; }
    }
}
