using System.Collections.Generic;
using System.Xml.Serialization;

namespace Telbezo.Palplus.SchedulerInterface.Sample
{
    /// <summary>
    /// Defines a descriptor of a sample script with all data, that might cross the package's API.
    /// </summary>
    public interface IScriptData : IXmlSerializable
    {
        /// <summary>
        /// The parameter given by a user.
        /// </summary>
        IEnumerable<IScriptParameter> MethodParameters { get; }

        /// <summary>
        /// The script's display name.
        /// </summary>
        string DisplayName { get; }

        /// <summary>
        /// The method name.
        /// </summary>
        string MethodName { get; }

        /// <summary>
        /// The hash indicating the method associated.
        /// </summary>
        string MethodHash { get; }

        /// <summary>
        /// The concrete sample script.
        /// </summary>
        IScriptSource ScriptSource { get; }

        /// <summary>
        /// The sample parameter associated with the script.
        /// </summary>
        IEnumerable<IScriptParameter> SampleParameters { get; }

        /// <summary>
        /// The expected return value type.
        /// </summary>
        IScriptReturnValueType ReturnValueType { get; }

        /// <summary>
        /// Wheter the CDS should be waited for before starting
        /// </summary>
        bool HasToWaitForChromatographBeforeStart { get; }

        /// <summary>
        /// Whether the CDS should be waited for before starting
        /// </summary>
        bool HasToWaitForCdsBeforeStart { get; }

        /// <summary>
        /// The name of the script source.
        /// </summary>
        string ScriptName { get; }
    }
}
