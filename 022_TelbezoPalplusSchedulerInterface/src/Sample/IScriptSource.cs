using System.Xml.Serialization;

namespace Telbezo.Palplus.SchedulerInterface.Sample
{
    /// <summary>
    /// Retrieves all data of an executable script source.
    /// </summary>
    public interface IScriptSource : IXmlSerializable
    {
        /// <summary>
        /// Retrieves the data, the source hash algorithm is run on.
        /// </summary>
        byte[] GetHashableData();

        /// <summary>
        /// Retrieves whether the source contains data that has not yet been incorporated into the
        /// hash by running the <see cref="SampleHashingVisitor"/> on it.
        /// </summary>
        bool ContainsHashableData();

        /// <summary>
        /// The name if the entry point to execute.
        /// </summary>
        string EntryPoint { get; }
    }
}
