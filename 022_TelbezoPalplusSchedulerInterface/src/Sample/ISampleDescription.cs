using System.Collections.Generic;

namespace Telbezo.Palplus.SchedulerInterface.Sample
{
    /// <summary>
    ///  All data of a sample description in an interface's perspective.
    /// </summary>
    public interface ISampleDescription
    {
        /// <summary>
        /// The name of the sample to be displayed on UI.
        /// </summary>
        string DisplayName { get; }

        /// <summary>
        /// The job id.
        /// </summary>
        string JobId { get; }

        /// <summary>
        /// The hash indicating the method associated.
        /// </summary>
        string MethodHash { get; }

        /// <summary>
        /// The method name.
        /// </summary>
        string MethodName { get; }

        /// <summary>
        /// The script source, if not already existing in the sample cache.
        /// </summary>
        IScriptSource ScriptSource { get; }

        /// <summary>
        /// The expected return value type.
        /// </summary>
        IScriptReturnValueType ReturnValueType { get; }

        /// <summary>
        /// The method call parameters.
        /// </summary>
        IEnumerable<IScriptParameter> MethodParameterValues { get; }

        /// <summary>
        /// The sample list call parameters.
        /// </summary>
        IEnumerable<IScriptParameter> SampleListParameterValues { get; }

        /// <summary>
        /// Wheteher the CDS should be waited for before starting
        /// </summary>
        bool WaitForChromatographBeforeStart { get; }

        /// <summary>
        /// Whether the CDS should be waited for before starting
        /// </summary>
        bool WaitForCdsBeforeStart { get; }
    }
}
