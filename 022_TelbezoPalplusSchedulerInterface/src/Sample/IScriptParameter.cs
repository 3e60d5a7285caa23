namespace Telbezo.Palplus.SchedulerInterface.Sample
{
    /// <summary>
    /// Interface for a script parameter, similar to runtime's generic parameter.
    /// </summary>
    public interface IScriptParameter
    {
        /// <summary>
        /// The name of the parameter.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// The value of the parameter.
        /// </summary>
        object Value { get; set; }

        /// <summary>
        /// The unit if any defest for this parameter.
        /// </summary>
        string Unit { get; set; }

        /// <summary>
        /// informs, whether any unit has been defined.
        /// </summary>
        bool HasUnit { get; }

        /// <summary>
        /// Defines the required hardware to execute the script.
        /// </summary>
        HeadAssignment Head { get; }
    }
}
