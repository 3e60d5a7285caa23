using System.Xml.Serialization;

namespace Telbezo.Palplus.SchedulerInterface.Sample
{
    /// <summary>
    /// Interface used to get Information about the instance of the resource.
    /// </summary>
    public interface IResourceDescription : IXmlSerializable
    {
        /// <summary>
        /// The resource Id.
        /// </summary>
        string ResourceId { get; }

        /// <summary>
        /// The resource type.
        /// </summary>
        ResourceType ResourceType { get; }

        /// <summary>
        /// The number of available positions.
        /// </summary>
        int PositionCount { get; }
    }
}
