using System;
using System.Xml.Serialization;

namespace Telbezo.Palplus.SchedulerInterface
{
    /// <summary>
    /// Stores the current and the planned sample instruction while execution
    /// </summary>
    public interface ISequenceStatus : IXmlSerializable
    {
        /// <summary>
        /// Gets the current executed statement
        /// </summary>
        ISampleStateInfo CurrentSample { get; }

        /// <summary>
        /// Gets the next statement which will be executed
        /// </summary>
        ISampleStateInfo NextSample { get; }

        /// <summary>
        /// Gets the time the execution will end
        /// </summary>
        DateTime EndTime { get; }
    }
}
