namespace Telbezo.Palplus.Integration.Driver.Implementation.Scheduler.Validation
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Telbezo.Palplus.Base;
    using Telbezo.Palplus.Base.Exceptions;
    using Telbezo.Palplus.Base.ParameterFramework;
    using Telbezo.Palplus.Base.Units;
    using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules;
    using Telbezo.Palplus.PalPlusApi;
    using Telbezo.Palplus.Resources;

    using NLog;

    /// <summary>
    /// Validator class for parameter validation.
    /// </summary>
    internal class ScriptParameterValidator
    {
        #region fields

        /// <summary>
        /// The logger.
        /// </summary>
        private readonly Logger logger = LogManager.GetLogger(typeof(ScriptParameterValidator).FullName);

        /// <summary>
        /// The data service.
        /// </summary>
        private readonly IMachineDataService dataService;
        
        /// <summary>
        /// The collection of parameters which are to be validated.
        /// </summary>
        private readonly Telbezo.Palplus.Integration.Driver.ParameterCollection parameters;

        /// <summary>
        /// This default is always replaced by the constructor argument.
        /// </summary>
        private readonly MethodValidationDepth validationDepth = MethodValidationDepth.Full;

        private readonly List<Telbezo.Palplus.Integration.Driver.IParameterDefinition> parameterDefinitions = new List<Telbezo.Palplus.Integration.Driver.IParameterDefinition>();
        #endregion

        #region constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ScriptParameterValidator"/> class.
        /// </summary>
        /// <param name="parameterDefinitions">
        /// The parameters Definitions.
        /// </param>
        /// <param name="parameters">
        /// The parameters.
        /// </param>
        /// <param name="dataService">
        /// The data service.
        /// </param>
        /// <param name="validationDepth">
        /// Describes which parameters are validated.
        /// </param>
        internal ScriptParameterValidator(
            IEnumerable<Telbezo.Palplus.Integration.Driver.IParameterDefinition> parameterDefinitions,
            Telbezo.Palplus.Integration.Driver.ParameterCollection parameters,
            IMachineDataService dataService, 
            MethodValidationDepth validationDepth)
        {
            if (parameters == null)
            {
                throw new ArgumentNullException("parameters");
            }

            if (dataService == null)
            {
                throw new ArgumentNullException("dataService");
            }

            this.parameters = parameters;
            this.dataService = dataService;
            this.validationDepth = validationDepth;

            // List.AddRange throws ArgumentNullException when the definitions are null; that
            // argument is not checked above.
            this.parameterDefinitions.AddRange(parameterDefinitions);
        }

        #endregion

        #region properties

        /// <summary>
        /// Gets the depth of the validation.
        /// </summary>
        public MethodValidationDepth ValidationDepth
        {
            get
            {
                return this.validationDepth;
            }
        }

        #endregion

        #region methods

        /// <summary>
        /// Performs the check of the parameters.
        /// </summary>
        /// <returns> Validaion result.</returns>
        public ValidationResult Validate()
        {
            var result = new ValidationResult();

            this.ValidateParameters(result);

            return result;
        }

        /// <summary>
        /// Validates the given <paramref name="parameters"/>.
        /// </summary>
        /// <param name="result">The validation result data structure.</param>
        private void ValidateParameters(ValidationResult result)
        {
            // Every supplied value is checked. Definitions that have no value supplied produce no
            // finding here.
            foreach (string parameterName in this.parameters.ParameterNames)
            {
                // check if the parameter has been defined ...
                ParameterDefinition parameterDefinition = this.ValidateParameterName(result, parameterName);
                if (parameterDefinition != null)
                {
                    // get the current value of this parameter ...
                    object valueObject = this.parameters.GetPalPlusValueObjectInternal(parameterDefinition.Name);
                    // A null value gets only the null check. Type, unit, range, option and module
                    // checks all assume a non-null value.
                    if (valueObject == null)
                    {
                        // if the value is null, then check only for the null value; no range checks, obviously ...
                        this.ValidateNullValue(result, parameterDefinition, valueObject);
                    }
                    else
                    {
                        // check if the parameter value has the correct type ...
                        this.ValidateType(result, parameterDefinition, valueObject);
                        
                        // check if the parameter value has the correct unit ...
                        this.ValidateUnit(result, parameterDefinition, valueObject);
                        
                        // check if the parameter is within the bounds ...
                        this.ValidateParameterRange(result, parameterDefinition, valueObject);

                        // check if the parameter is part of the options ...
                        this.ValidateParameterOptions(result, parameterDefinition, valueObject);

                        // checks for specific module values ...
                        this.ValidateModules(result, parameterDefinition, valueObject);
                    }
                }
            }
        }
        
        /// <summary>
        /// Validates the given <paramref name="parameterName"/>.
        /// </summary>
        /// <param name="result">The validation result data structure.</param>
        /// <param name="parameterName"> The name of the parameter.</param>
        private ParameterDefinition ValidateParameterName(ValidationResult result, string parameterName)
        {
            var parameterDefinition = this.parameterDefinitions.FirstOrDefault(candidate => candidate.Name == parameterName);
            if (parameterDefinition == null)
            {
                result.Report(new ValidationFinding(ValidationFindingSeverity.Error, parameterName, ControlsResources.ScriptValidation_ValidateParameterName));
            }

            // Every definition must be a ParameterDefinition. Any other IParameterDefinition
            // implementation makes this cast throw InvalidCastException.
            return (ParameterDefinition)parameterDefinition;
        }

        /// <summary>
        /// Validates the given <paramref name="valueObject"/>.
        /// </summary>
        /// <param name="result">The validation result data structure.</param>
        /// <param name="parameterDefinition">The parameter definition.</param>
        /// <param name="valueObject">The parameter value object.</param>
        private void ValidateNullValue(ValidationResult result, ParameterDefinition parameterDefinition, object valueObject)
        {
            // All checks except ValidateModules run at Simple depth or deeper. Module checks need
            // Full.
            if (this.validationDepth < MethodValidationDepth.Simple)
            {
                return;
            }

            if (valueObject == null)
            {
                // A mandatory non-module parameter that is null gets two findings: one from this
                // check and one from the null check below.
                if (parameterDefinition.IsMandatory)
                {
                    result.Report(new ValidationFinding(ValidationFindingSeverity.Error, parameterDefinition, ControlsResources.ScriptValidation_ValidateModules_Mandatory));
                }

                // A null value is an error for every non-module type, whether or not it is
                // mandatory. For module parameters, only a mandatory one is reported.
                if (parameterDefinition.ValueType != typeof(IModule))
                {
                    result.Report(new ValidationFinding(ValidationFindingSeverity.Error, parameterDefinition, ControlsResources.ScriptValidation_ValidateNullValue));
                }
            }
        }

        /// <summary>
        /// Validates the given <paramref name="valueObject"/>.
        /// </summary>
        /// <param name="result">The validation result data structure.</param>
        /// <param name="parameterDefinition">The parameter definition.</param>
        /// <param name="valueObject">The parameter value object.</param>
        private void ValidateType(ValidationResult result, ParameterDefinition parameterDefinition, object valueObject)
        {
            if (this.validationDepth < MethodValidationDepth.Simple)
            {
                return;
            }

            if (valueObject != null)
            {
                Type currentValueType = valueObject.GetType();
                if (currentValueType != parameterDefinition.ValueType)
                {
                    // Mismatches that are accepted: a Quantity for a double definition, a Uri for
                    // a module definition, and a float or int for a double definition. Anything
                    // else is reported with the actual type.
                    if (valueObject is Quantity)
                    {
                        if (parameterDefinition.ValueType != typeof(double))
                        {
                            result.Report(new ValidationFinding(ValidationFindingSeverity.Error, parameterDefinition, ControlsResources.ScriptValidation_ValidateType_Quantity));
                        }
                    }
                    else if (parameterDefinition.ValueType == typeof(IModule))
                    {
                        if (!(valueObject is Uri) && !(valueObject is IModule) && !(valueObject is MachineObjectReference))
                        {
                            result.Report(new ValidationFinding(ValidationFindingSeverity.Error, parameterDefinition, ControlsResources.ScriptValidation_ValidateType_Module));
                        }
                    }
                    else if (parameterDefinition.ValueType == typeof(double))
                    {
                        if (!(valueObject is float) && !(valueObject is int))
                        {
                            result.Report(new ValidationFinding(ValidationFindingSeverity.Error, parameterDefinition, ControlsResources.ScriptValidation_ValidateType_Numeric));
                        }
                    }
                    else
                    {
                        result.Report(new ValidationFinding(ValidationFindingSeverity.Error, parameterDefinition, string.Format(ControlsResources.ScriptValidation_ValidateType_Invalid, currentValueType)));
                    }
                }
            }
        }

        /// <summary>
        /// Validates the given <paramref name="valueObject"/>.
        /// </summary>
        /// <param name="result">The validation result data structure.</param>
        /// <param name="parameterDefinition">The parameter definition.</param>
        /// <param name="valueObject">The parameter value object.</param>
        private void ValidateUnit(ValidationResult result, ParameterDefinition parameterDefinition, object valueObject)
        {
            if (this.validationDepth < MethodValidationDepth.Simple)
            {
                return;
            }

            // check the unit only if the value is a Quantity object, and the definition also defines some unit ...
            if (valueObject != null && parameterDefinition.Unit != null && valueObject is Quantity)
            {
                if (!parameterDefinition.Unit.IsUnitCompatible(((Quantity)valueObject).Unit))
                {
                    // The expected unit symbol is appended so the finding shows which unit is
                    // required.
                    result.Report(new ValidationFinding(ValidationFindingSeverity.Error, parameterDefinition, ControlsResources.ScriptValidation_ValidateUnit + " " + parameterDefinition.UnitSymbol));
                }
            }
        }

        /// <summary>
        /// Validates the given <paramref name="valueObject"/>.
        /// </summary>
        /// <param name="result">The validation result data structure.</param>
        /// <param name="parameterDefinition">The parameter definition.</param>
        /// <param name="valueObject">The parameter value object.</param>
        private void ValidateParameterRange(ValidationResult result, ParameterDefinition parameterDefinition, object valueObject)
        {
            if (this.validationDepth < MethodValidationDepth.Simple)
            {
                return;
            }

            // check the parameter range for all parameters which are defined as numeric;
            // first of all, make sure that we deal with quantity objects in the value, since the value might have been entered using
            // the script editor, where as the definition may have been entered using the Test/Calibration dialog, which results in
            // a non-quantity value ...
            if (valueObject != null && parameterDefinition.HasBounds && parameterDefinition.ValueType != typeof(IModule) &&
                valueObject is IComparable &&
                parameterDefinition.MinValueObject is IComparable &&
                parameterDefinition.MaxValueObject is IComparable)
            {
                bool rangeCheckFailed;

                // (first) unify the value ; make sure, that the value has the same unit as the parameter definition ...
                if (valueObject is double && parameterDefinition.HasUnit)
                {
                    Unit unitDefinition = parameterDefinition.Unit;
                    valueObject = new Quantity(unitDefinition.ConvertFromSI((double)valueObject), unitDefinition);
                }

                rangeCheckFailed = false;
                if (valueObject is Quantity) // we may have converted the above value to be a quantity ... if then the definition is NOT a quantity 
                {
                    // but it may have been defined as one, if some unit was defined ... 
                    if (((Quantity)valueObject).Unit.IsUnitCompatible(parameterDefinition.Unit))
                    {
                        // use base SI units for comparison only (use rounded values for 1/-1 comparion)
                        double valueSI = ((Quantity)valueObject).ValueSI;
                        // These casts require the bounds to be Quantity objects whenever the value
                        // is one. Non-Quantity bounds throw InvalidCastException.
                        double minValue = ((Quantity)parameterDefinition.MinValueObject).ValueSI;
                        double maxValue = ((Quantity)parameterDefinition.MaxValueObject).ValueSI;
                        // Values outside the bounds still pass when they are within a relative
                        // 1e-13 of a bound. For example, with a maximum of 10, a value of
                        // 10.0000000000001 has a relative difference of about 5e-15 and is
                        // accepted.
                        if ((valueSI < minValue || valueSI > maxValue) && !NearlyEqual(valueSI, minValue, 1e-13) && !NearlyEqual(valueSI, maxValue, 1e-13))
                        {
                            rangeCheckFailed = true;
                        }
                    }
                }

                // After the conversion above, only doubles without a definition unit reach this
                // branch. MaxValue and MinValue must unbox as double.
                if (valueObject is double)
                {
                    double val = (double)valueObject;
                    double maxValueDouble = (double)parameterDefinition.MaxValue;
                    double minValueDouble = (double)parameterDefinition.MinValue;

                    if (val < minValueDouble || val > maxValueDouble)
                    {
                        rangeCheckFailed = true;
                    }
                }
                else if (valueObject is int)
                {
                    int val = (int)valueObject;
                    // An int value requires the bounds to be boxed ints. Any other boxed type
                    // throws InvalidCastException.
                    int maxValueInt = (int)parameterDefinition.MaxValue;
                    int minValueInt = (int)parameterDefinition.MinValue;
                    if (val < minValueInt || val > maxValueInt)
                    {
                        rangeCheckFailed = true;
                    }
                }

                if (rangeCheckFailed)
                {
                    // The message shows the bounds as they are defined, not in SI units.
                    result.Report(new ValidationFinding(ValidationFindingSeverity.Error, parameterDefinition, string.Format(ControlsResources.ScriptValidation_ValidateRange, parameterDefinition.MinValueObject, parameterDefinition.MaxValueObject)));
                }
            }
        }

        /// <summary>
        /// Validates the given <paramref name="valueObject"/>.
        /// </summary>
        /// <param name="result">The validation result data structure.</param>
        /// <param name="parameterDefinition">The parameter definition.</param>
        /// <param name="valueObject">The parameter value object.</param>
        private void ValidateParameterOptions(ValidationResult result, ParameterDefinition parameterDefinition, object valueObject)
        {
            if (this.validationDepth < MethodValidationDepth.Simple)
            {
                return;
            }

            // Module parameters are skipped here because their options are handled by
            // ValidateModules.
            if (valueObject != null && parameterDefinition.ParameterOptions.Count() > 0 && parameterDefinition.ValueType != typeof(IModule))
            {
                bool optionMatchFailed = true;
                foreach (IParameterOption parameterOption in parameterDefinition.ParameterOptions)
                {
                    if (parameterOption == null)
                    {
                        continue;
                    }
                    
                    object optionValue = parameterOption.Value;
                    if (optionValue == null)
                    {
                        continue;
                    }

                    if (valueObject is Quantity)
                    {
                        // we may have a value as a quantity, if it has been defined using the script editor, and a definition which has no matching unit; then the conversion
                        // will basically be switched off (since there is no matchin unit), and the value is simply treated like a double ... so in this case, the comparison
                        // below will simply use the value as is ...
                        if (((Quantity)valueObject).Unit.IsUnitCompatible(parameterDefinition.Unit))
                        {
                            double valueSI = ((Quantity)valueObject).ValueSI; // quantity value is always SI here ...
                            // The option is read in the definition's unit and converted to SI. For
                            // example, an option of 5 in a millimetre unit compares as 0.005.
                            Quantity optionQuantity = new Quantity(Convert.ToDouble(optionValue), parameterDefinition.Unit);
                            double optionValueSI = optionQuantity.ValueSI;    // convert the option (may be valid in scales other than SI) into an SI here ...
                            if (NearlyEqual(valueSI, optionValueSI, 1e-13))
                            {
                                optionMatchFailed = false;
                                break;
                            }
                        }
                    }

                    // Both sides are converted with the invariant culture, so a numeric string
                    // option is parsed with '.' as the decimal separator whatever the current
                    // culture is.
                    if (valueObject is IConvertible && optionValue is IConvertible)
                    {
                        // We have to use roundings at this point, the test parameter optimization introduced rounding errors ...
                        try
                        {
                            double valueDouble = Convert.ToDouble(valueObject, System.Globalization.CultureInfo.InvariantCulture);
                            double optionDouble = Convert.ToDouble(optionValue, System.Globalization.CultureInfo.InvariantCulture);
                            if (NearlyEqual(valueDouble, optionDouble, 1e-13))
                            {
                                optionMatchFailed = false;
                                break;
                            }
                        }
                        catch (FormatException)
                        {
                            // not numeric; the generic comparison below is used ...
                        }
                    }
                    
                    // and last, but not least, try a generic comparison val to option ...
                    // for numerical values this is very unlikely to succeed since it is a type sensitive comparison (float != int) ...
                    if (optionValue.Equals(valueObject))
                    {
                        optionMatchFailed = false;
                        break;
                    }
                }
                
                if (optionMatchFailed)
                {
                    result.Report(new ValidationFinding(ValidationFindingSeverity.Error, parameterDefinition, string.Format(ControlsResources.ScriptValidation_ValidateParameterOption, valueObject)));
                }
            }
        }

        /// <summary>
        /// This is a relative comparison: the difference is divided by the sum of the magnitudes.
        /// For 1 and 1.00000000000001 this gives about 5e-15, which is below 1e-13.
        /// </summary>
        public static bool NearlyEqual(double a, double b, double epsilon)
        {
            double absA = Math.Abs(a);
            double absB = Math.Abs(b);
            double diff = Math.Abs(a - b);

            // When either value is zero, a relative test is meaningless, so the absolute limit
            // epsilon squared is used instead (1e-26 for 1e-13). The product can also underflow to
            // zero for tiny non-zero values such as 1e-200 and 1e-200, which then take this branch
            // too.
            if (a * b == 0)
            {
                // a or b or both are zero; 
                return diff < (epsilon * epsilon);
            }
            else
            {
                return diff / (absA + absB) < epsilon;
            }
        }
        
        /// <summary>
        /// Validates the modules of the <paramref name="valueObject"/>.
        /// </summary>
        /// <param name="result">The validation result data structure.</param>
        /// <param name="parameterDefinition">The parameter definition.</param>
        /// <param name="valueObject">The parameter value object.</param>
        private void ValidateModules(ValidationResult result, ParameterDefinition parameterDefinition, object valueObject)
        {
            if (this.validationDepth < MethodValidationDepth.Full)
            {
                return;
            }

            // check module properties only if the parameter is of type module, of course ...
            if (parameterDefinition.ValueType == typeof(IModule))
            { 
                Uri moduleReferenceUri;

                Module module = valueObject as Module;
                if (valueObject == null)
                {
                    moduleReferenceUri = null;
                }
                else if (module != null)
                {
                    moduleReferenceUri = module.Address;
                }
                else if (valueObject is Uri)
                {
                    moduleReferenceUri = (Uri)valueObject;
                }
                else if (valueObject is MachineObjectReference)
                {
                    moduleReferenceUri = ((MachineObjectReference)valueObject).Address;
                }
                else
                {
                    result.Report(new ValidationFinding(ValidationFindingSeverity.Error, parameterDefinition, ControlsResources.ScriptValidation_ValidateModules_InvalidParameter));
                    return;
                }

                if (moduleReferenceUri == null)
                {
                    // if the value is null, but the parameter is mandatory ...
                    if (parameterDefinition.IsMandatory)
                    {
                        result.Report(new ValidationFinding(ValidationFindingSeverity.Error, parameterDefinition, ControlsResources.ScriptValidation_ValidateModules_Mandatory));
                    }
                }
                else
                {
                    IMachineObjectData machineObject = null;

                    // check if this module reference points to a machine object available ...
                    try
                    {
                        // Only PalException is turned into a finding. Any other exception from the
                        // data service propagates out of Validate.
                        machineObject = this.dataService.GetMachineObject(MachineObjectReference.FromAddress(moduleReferenceUri), ParameterFragment.All);
                        if (machineObject == null)
                        {
                            result.Report(new ValidationFinding(ValidationFindingSeverity.Error, parameterDefinition, ControlsResources.ScriptValidation_ValidateModules_NotAvailable));
                        }
                    }
                    catch (PalException)
                    {
                        result.Report(new ValidationFinding(ValidationFindingSeverity.Error, parameterDefinition, ControlsResources.ScriptValidation_ValidateModules_Internal));
                    }

                    // check if the module supports the specified functionality ...
                    if (machineObject != null && parameterDefinition.ParameterOptions != null && parameterDefinition.ParameterOptions.Any())
                    {
                        // The flag becomes true when an option's capability or description name
                        // matches the module, and that ends the loop. Options that are not Uris,
                        // or that are neither capability nor description references, leave it
                        // unchanged.
                        bool moduleMatchFailed = false;
                        foreach (var parameterOption in parameterDefinition.ParameterOptions)
                        {
                            if (moduleMatchFailed)
                            {
                                break;
                            }

                            Uri parameterOptionUri = parameterOption.Value as Uri;
                            if (parameterOptionUri != null)
                            {
                                MachineObjectReference parameterModuleReference = MachineObjectReference.FromAddress(parameterOptionUri);
                                if (parameterModuleReference.IsCapabilityReference)
                                {
                                    moduleMatchFailed = machineObject.MachineObjectDescription.HasCapability(parameterModuleReference.CapabilityName);
                                }
                                else if (parameterModuleReference.IsDescriptionReference)
                                {
                                    moduleMatchFailed = machineObject.MachineObjectDescription.Name == parameterModuleReference.DescriptionName;
                                }
                            }
                        }

                        // A finding is reported whenever no option set the flag. An empty option
                        // collection is not checked.
                        if (!moduleMatchFailed)
                        {
                            result.Report(new ValidationFinding(ValidationFindingSeverity.Error, parameterDefinition, ControlsResources.ScriptValidation_ValidateModules_InvalidModule));
                        }
                    }
                }
            }
        }

        #endregion
    }
}
