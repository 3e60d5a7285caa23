using System;
using System.Runtime.Serialization;

namespace Telbezo.Palplus.SchedulerInterface.Sample
{
    /// <summary>
    /// Represents the states of a sample
    /// 
    /// The actual (progressive) order of the states resembles the 
    /// semantically logical order which should prevent odd sorting behaviour. 
    /// Please keep the order intact when extending.
    /// </summary>
    [DataContract]
    public enum SampleState
    {
        /// <summary>
        /// Numeric order follows progress, so sorting by value sorts by lifecycle; append new
        /// states rather than inserting.
        /// </summary>
        NotAssigned = 0,
        Created = 1,
        Queued = 2,
        /// <summary>
        /// Kept at 3 so the numbering of later states and existing stored values stay unchanged.
        /// </summary>
        [Obsolete("The moment a sample is created, it is already parsed and validated")]
        Parsed = 3,
        /// <summary>
        /// The sample is currently running 
        /// </summary>
        Running = 4,
        /// <summary>
        /// Sample is finished (means completely finished, no more payload is generated from its instructions)
        /// and in the process of finalizing the results 
        /// </summary>
        Done = 5,
        /// <summary>
        /// The sample is refused because a payload generation error occurred
        /// or the sample parameters could not be validated, i.e. the performance
        /// of the sample would not be successful or even possible
        /// </summary>
        Refused = 6,
        /// <summary>
        /// Deleted, Aborted and Error sit after Done and Refused, so they sort as final outcomes.
        /// </summary>
        Deleted = 7,
        Aborted = 8,
        Error = 9
    }
}
