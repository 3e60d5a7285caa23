namespace Telbezo.Palplus.Integration.Driver.Implementation.Scheduler.Validation
{
    /// <summary>
    /// Depth of method validation; callers choose how much of the sample hierarchy gets checked.
    /// </summary>
    public enum MethodValidationDepth
    {
        /// <summary>
        /// Validates the sequence containing the sample
        /// </summary>
        Complete,
        /// <summary>
        /// Validates the local sample
        /// </summary>
        Local,
        /// <summary>
        /// Validates any local applicable cycles in the sample hierarchy
        /// </summary>
        Full,
        /// <summary>
        /// The lowest depth, reached by every other: type, unit, range and option checks
        /// </summary>
        Simple = Complete
    }
}
