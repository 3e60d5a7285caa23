using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Telbezo.Palplus.Integration.Driver.Controls.MethodEditorConfigurations
{
    /// <summary>
    /// Class to encaspulate the persistance of a WorkFlow
    /// </summary>
    [DataContract]
    public class WorkFlowPersistance
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="WorkFlowPersistance" /> class.
        /// </summary>
        public WorkFlowPersistance()
        {
        }

        /// <summary>
        /// Gets or sets the type of the target CDS.
        /// </summary>
        [DataMemberAttribute]
        public ulong TargetCdsType { get; set; }

        /// <summary>
        /// Gets the work step persistances.
        /// </summary>
        /// <value>The work step persistances.</value>
        [DataMemberAttribute]
        public IList<WorkstepPersistance> WorkStepPersistances { get; internal set; }

        /// <summary>
        /// Gets or sets a value indicating whether [parameters enabled in CDS].
        /// </summary>
        /// <value><c>true</c> if [parameters enabled in CDS]; otherwise, <c>false</c>.</value>
        [DataMemberAttribute]
        public bool ParametersEnabledInCds { get; set; }

        /// <summary>
        /// Sets the work step persistances.
        /// </summary>
        /// <param name="workStepPersistances">The work step persistances.</param>
        public void SetWorkStepPersistances(IList<WorkstepPersistance> workStepPersistances)
        {
            if (workStepPersistances == null)
            {
                // Rejecting null keeps WorkStepPersistances non-null once this setter has been
                // used; a deserialized instance may still hold null.
                throw new ArgumentNullException("workStepPersistances");
            }
            // The list is stored as given, so later changes the caller makes to it show through.
            this.WorkStepPersistances = workStepPersistances;
        }
    }
}
