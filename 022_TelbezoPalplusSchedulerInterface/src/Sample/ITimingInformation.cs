using System.Collections.Generic;
using System.Xml.Serialization;

namespace Telbezo.Palplus.SchedulerInterface.Sample
{
    /// <summary>
    /// All timing information related to all samples and resources.
    /// </summary>
    public interface ITimingInformation : IXmlSerializable
    {
        /// <summary>
        /// Contains all allocated resources as a list.
        /// </summary>
        IEnumerable<IResourceDescription> AllocatedResources { get; }

        /// <summary>
        /// Contains all sample timings as a list.
        /// </summary>
        IEnumerable<ISampleTimingInformation> SampleTimings { get; }
    }
}
