using System.Collections.Generic;

namespace Telbezo.Palplus.SchedulerInterface.Sample
{
    /// <summary>
    /// Provides minimal data to create a hash for a sample.
    /// </summary>
    public interface ISampleHashDataProvider : IMethodMetadata
    {
        /// <summary>
        /// The id of the sample to uniquely identify it.
        /// </summary>
        string Id { get; }

        /// <summary>
        /// All decalre directives in the scheduler block.
        /// </summary>
        IEnumerable<ISchedulerDeclaration> SchedulerDeclarations { get; }

        /// <summary>
        /// Adds the sample specific parameters to the hash.
        /// </summary>
        /// <param name="durationParameterNames">Parameters to add.</param>
        /// <returns>The hex hash.</returns>
        string GetSampleSpecificHashFor(IEnumerable<string> durationParameterNames);

        /// <summary>
        /// Retrieves timing information for a sample and cache it in the decorator itself.
        /// </summary>
        /// <returns>The timing information.</returns>
        ISampleTimingInformation CalculateTimingInformation();

        /// <summary>
        /// Records that a sample list parameter needed for the sample was not supplied. For
        /// example, a parameter named in GetSampleSpecificHashFor that has no value in the sample
        /// list would be reported this way.
        /// </summary>
        void ReportMissingSampleListParameter(string parameterName);
    }
}
