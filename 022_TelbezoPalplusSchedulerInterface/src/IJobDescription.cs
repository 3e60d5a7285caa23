using Telbezo.Palplus.Base.ParameterFramework;
using System.Collections.Generic;

namespace Telbezo.Palplus.SchedulerInterface
{
    /// <summary>
    /// Describes a scheduling job.
    /// </summary>
    public interface IJobDescription
    {
        /// <summary>
        /// Defines the sample parameters for the specified method.
        /// </summary>
        IEnumerable<IParameter> SampleParameters { get; }

        /// <summary>
        /// Gets the job name.
        /// </summary>
        string JobName { get; }

        /// <summary>
        /// Gets the method name.
        /// </summary>
        string MethodName { get; }

        /// <summary>
        /// Gets all parameter descriptions needed to control this sample.
        /// </summary>
        IEnumerable<IParameterDescription> SampleParameterDescriptions { get; }
    }
}
