namespace Telbezo.Palplus.Scripting.ContextAnalysis
{
    using System.Collections;
    using System.Collections.Generic;

    /// <summary>
    ///   Contains information about the overlap-relevant context information of a script (instantion)
    /// </summary>
    public class OverlapContextInformation
    {
        /// <summary>
        ///   Gets or sets the wait-overlap count.
        /// </summary>
        /// <value>The wait overlap count.</value>
        public int WaitOverlapCount { get; set; }

        /// <summary>
        ///   Gets or sets the set-busy count.
        /// </summary>
        /// <value>The set busy count.</value>
        public int SetbusyCount { get; set; }

        /// <summary>
        ///   Gets or sets the resource allocation depth.
        /// </summary>
        /// <value>The resource allocation depth.</value>
        public int AllocationDepth { get; set; }

        /// <summary>
        ///   Gets the list of involved incubators.
        /// </summary>
        /// <value>The involved incubators.</value>
        public IList<string> InvolvedIncubators { get; }

        /// <summary>
        ///   Initializes the <see cref="OverlapContextInformation"/> class.
        /// </summary>
        public OverlapContextInformation() =>
            InvolvedIncubators = new List<string>();
    }
}
