using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.Base.Units;
using Telbezo.Palplus.SchedulerInterface.Sample;
namespace Telbezo.Palplus.Scripting.ContextAnalysis
{
    /// <summary>
    /// Represents a validation environment.
    /// </summary>
    public interface IValidationEnvironment
    {
        /// <summary>
        /// Gets the error logger.
        /// </summary>
        /// <value>The error logger.</value>
        IErrorLogger ErrorLogger { get; }

        /// <summary>
        /// Gets the system data provider.
        /// </summary>
        /// <value>The system data provider.</value>
        SchedulerInterface.Interface.IStaticSystemDataProvider SystemDataProvider { get; }

        /// <summary>
        /// Adds the module entry procedure.
        /// </summary>
        /// <param name="description">The description.</param>
        void AddModuleEntryProcedure(IScriptParameterDescription description);

        /// <summary>
        /// Adds the or update variable description.
        /// </summary>
        /// <param name="variableDescription">The variable description.</param>
        void AddOrUpdateVariableDescription(IParameterDescription variableDescription);

        /// <summary>
        /// Sets the quantity.
        /// </summary>
        /// <param name="parameterName">Name of the parameter.</param>
        /// <param name="value">The value.</param>
        void SetQuantity(string parameterName, Quantity value);
    }
}
