namespace Telbezo.Palplus.SchedulerInterface
{
    /// <summary>
    /// Represents a general script return value for scheduler purpose.
    /// </summary>
    public interface IScriptReturnValueType
    {
        /// <summary>
        /// Gets a value indicating whether this instance has a return value.
        /// </summary>
        bool HasReturnValue();

        /// <summary>
        /// Gets the script (return) text.
        /// </summary>
        string GetScriptText();
    }
}
