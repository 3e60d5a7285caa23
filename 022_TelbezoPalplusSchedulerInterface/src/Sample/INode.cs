using System;
using System.Globalization;

namespace Telbezo.Palplus.SchedulerInterface.Sample
{
    /// <summary>
    /// Basic interface for all syntax graph nodes.
    /// </summary>
    public interface INode
    {
        /// <summary>
        /// Identifies the node within the syntax graph.
        /// </summary>
        Guid Id { get; }

        /// <summary>
        /// The culture used for culture-sensitive handling of this node.
        /// </summary>
        CultureInfo Culture { get; }
    }
}
