using Telbezo.Palplus.Base.ParameterFramework;

namespace Telbezo.Palplus.SchedulerInterface.Sample
{
    /// <summary>
    /// Description of a script parameter, similar to runtime's generic parameter.
    /// </summary>
    public interface IScriptParameterDescription : IParameterDescription
    {
        /// <summary>
        /// The unit family name.
        /// </summary>
        string UnitFamily { get; set; }

        /// <summary>
        /// The fully qualified name.
        /// </summary>
        string QualifiedName { get; set; }

        /// <summary>
        /// The base type name.
        /// </summary>
        string BaseType { get; set; }
    }
}
