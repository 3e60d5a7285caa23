/*
 * Holds the state that a validation run works against: the error logger, static system data,
 * scheduler declarations, entry-procedure parameter descriptions, and the script's variable
 * descriptions with their current values. Variable descriptions and variables live in two lists
 * that are handed to ParameterContainerHelper and ParameterDescriptionContainerHelper, and every
 * parameter lookup and set is delegated to those helpers. AddOrUpdateVariableDescription is how
 * variables enter, keeping one description and one parameter per name. The Try methods wrap the
 * throwing helper calls and report failure as false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.Base.Units;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.SchedulerInterface.Interface;
using Telbezo.Palplus.SchedulerInterface.Sample;
using Telbezo.Palplus.Scripting.AbstractSyntaxTree;
using NLog;

namespace Telbezo.Palplus.Scripting.ContextAnalysis {
    public class ValidationVisitorEnvironment : IParameterDescriptionContainer, IParameterContainer, IValidationEnvironment {
        private readonly ParameterContainerHelper             _parameterContainer;
        private readonly ParameterDescriptionContainerHelper  _parameterDescriptionContainer;
        private readonly Logger                               _logger                   = LogManager.GetLogger(typeof(ValidationVisitorEnvironment).FullName);
        private readonly List<IParameterDescription>          _moduleEntryProcedure     = new List<IParameterDescription>();
        private readonly List<IParameterDescription>          _variableDescriptions     = new List<IParameterDescription>();
        private readonly List<IParameter>                     _variables                = new List<IParameter>();

        public ISchedulerDeclarationContainer                 SchedulerDeclarations { get; } = new SchedulerDeclarations();

        public ValidationVisitorEnvironment(
            IErrorLogger errorLogger, IStaticSystemDataProvider systemDataProvider
            ) {
            ErrorLogger = errorLogger;
            SystemDataProvider = systemDataProvider;
            _parameterDescriptionContainer = new ParameterDescriptionContainerHelper(_variableDescriptions);
            _parameterContainer = new ParameterContainerHelper(_variables, this);
        }

        public IErrorLogger ErrorLogger { get; }
        
        public IEnumerable<IParameterDescription> ModuleEntryProcedure {
            get { return _moduleEntryProcedure; }
        }

        public void AddModuleEntryProcedure(IScriptParameterDescription description) {
            _moduleEntryProcedure.Add(description);
        }

        /// <summary>
        /// Replaces an older description whose QualifiedName equals the new description's Name and
        /// logs the update at debug level. Only IScriptParameterDescription entries are matched, so
        /// other description types with that name stay. The old entry is removed and the new one
        /// appended, so the list order changes on every update.
        /// </summary>
        public void AddOrUpdateVariableDescription(IParameterDescription variableDescription) {
            if (variableDescription == null)
                throw new ArgumentNullException("variableDescription");

            var existing = _variableDescriptions.OfType<IScriptParameterDescription>().FirstOrDefault(p => p.QualifiedName == variableDescription.Name);
            if (existing != null) {
                _variableDescriptions.Remove(existing);
                _logger.Debug(string.Format("Description of {0} updated", existing.QualifiedName));
            }
            _variableDescriptions.Add(variableDescription);

            // Builds a parameter from the default value so the description is usable straight
            // away; the result replaces any variable of the same name.
            var parameter = variableDescription.CreateParameterFromObject(variableDescription.DefaultValue);
            _variables.RemoveAll(v => v.Name == parameter.Name);
            _variables.Add(parameter);
        }

        public string DescriptionName {
            get; private set;
        }

        public bool HasParameter(string parameterName) {
            return _parameterDescriptionContainer.HasParameter(parameterName);
        }

        public int ParameterCount {
            get { return _parameterDescriptionContainer.ParameterCount; }
        }

        public IEnumerable<IParameterDescription> ParameterDescriptions {
            get { return _parameterDescriptionContainer.ParameterDescriptions; }
        }

        public IParameterDescription GetParameterDescription(string parameterName) {
            return _parameterDescriptionContainer.GetParameterDescription(parameterName);
        }

        /// <summary>
        /// Asks the helper for a description of type T; since the cast uses as, the result is null
        /// rather than an exception when it is not an IParameterDescription&lt;T&gt;.
        /// </summary>
        public IParameterDescription<T> GetParameterDescription<T>(string parameterName) where T : IComparable<T>, IEquatable<T> {
            return _parameterDescriptionContainer.GetParameterDescription(parameterName, typeof(T)) as IParameterDescription<T>;
        }

        public string Name {
            get; private set;
        }

        public IParameterDescriptionContainer DescriptionContainer {
            get { return _parameterContainer.DescriptionContainer; }
        }

        public IEnumerable<IParameter> Parameters {
            get { return _parameterContainer.Parameters; }
        }

        public IStaticSystemDataProvider SystemDataProvider { get; }

        public IParameter GetParameter(string parameterName) {
            return _parameterContainer.GetParameter(parameterName);
        }

        /// <summary>
        /// Only the name and value are passed on, so the helper updates its own parameter of that
        /// name rather than storing the given instance.
        /// </summary>
        public void SetParameter(IParameter parameter) {
            _parameterContainer.SetValue(parameter.Name, parameter.Value);
        }

        /// <summary>
        /// Returns null when the stored parameter is not a Parameter&lt;T&gt;, because the cast
        /// uses as.
        /// </summary>
        public Parameter<T> GetParameter<T>(string parameterName) where T : IComparable<T>, IEquatable<T> {
            return _parameterContainer.GetParameter(parameterName) as Parameter<T>;
        }

        /// <summary>
        /// Any exception from the lookup becomes false. So do a missing parameter, a null value, or
        /// a value whose runtime type is not exactly T; for example, an int value requested as long
        /// returns false rather than being converted.
        /// </summary>
        public bool TryGetValue<T>(string parameterName, out T value) where T : IComparable<T>, IEquatable<T> {
            value = default(T);

            IParameter parameter = null;
            try {
                parameter = _parameterContainer.GetParameter(parameterName);
            }
            catch {
                return false;
            }

            if (parameter == null || parameter.Value == null || parameter.Value.GetType() != typeof(T)) {
                return false;
            }

            value = (T)parameter.Value;
            return true;
        }

        /// <summary>
        /// Unlike TryGetValue, this leaves conversion to T to the helper, and any failure
        /// propagates as an exception.
        /// </summary>
        public T GetValue<T>(string parameterName) where T : IComparable<T>, IEquatable<T> {
            return (T)_parameterContainer.GetValue(parameterName, typeof(T));
        }

        public object GetValue(string parameterName) {
            return _parameterContainer.GetValue(parameterName);
        }

        public Quantity GetQuantity(string parameterName) {
            return _parameterContainer.GetQuantity(parameterName);
        }

        /// <summary>
        /// On any exception quantity stays default and the method returns false; otherwise the
        /// helper's result is copied out.
        /// </summary>
        public bool TryGetQuantity(string parameterName, out Quantity quantity) {
            quantity = default(Quantity);

            Quantity result ;
            try {
                result = _parameterContainer.GetQuantity(parameterName);
            }
            catch {
                return false;
            }

            quantity = result;
            return true;
        }

        public void SetValue(string parameterName, object value) {
            _parameterContainer.SetValue(parameterName, value);
        }

        /// <summary>
        /// Swallows every exception from the helper, so an unknown name and a rejected value both
        /// show up only as false.
        /// </summary>
        public bool TrySetValue(string parameterName, object value) {
            try {
                _parameterContainer.SetValue(parameterName, value);
                return true;
            } catch (Exception) {
                return false;
            }            
        }

        public void SetQuantity(string parameterName, Quantity value) {
            _parameterContainer.SetQuantity(parameterName, value);
        }

        public void SetValue<T>(string parameterName, T value) where T : IComparable<T>, IEquatable<T> {
            _parameterContainer.SetValue(parameterName, typeof(T), value);
        }
    }
}
