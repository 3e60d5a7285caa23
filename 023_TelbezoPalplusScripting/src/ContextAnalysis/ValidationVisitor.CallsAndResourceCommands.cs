/*
 * Checks script calls during context analysis. Activity and procedure calls are matched argument
 * by argument against their parameter descriptions or formal parameters. The allocate,
 * waitoverlap, release and setbusy commands are checked and recorded, and setstatus is handed to
 * CheckSetStatus. Activity and procedure checks share one pattern: each argument must be named and
 * may match a parameter only once, its expression is visited so its data type lands in
 * _dataTypeRegistry, and it is then checked for type, unit, set membership or range; any mandatory
 * parameter left without an argument is reported last. The resource-command methods first store an
 * OverlapInfo under the call id, then check their arguments against machine object descriptions
 * from the system data provider. All problems go to _environment.ErrorLogger, and checks stop
 * quietly wherever a value is only known at run time.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.Base.Units;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Scripting.AbstractSyntaxTree;
using Telbezo.Palplus.Scripting.AbstractSyntaxTree.Helper;
using Telbezo.Palplus.Scripting.ContextAnalysis.NodeDataRegistries;
using Telbezo.Palplus.SchedulerInterface.Interface;
using Telbezo.Palplus.SchedulerInterface.Sample;
using Telbezo.Palplus.Scripting.Visitors;
using Type = Telbezo.Palplus.Scripting.AbstractSyntaxTree.Type;

namespace Telbezo.Palplus.Scripting.ContextAnalysis
{
    /// <summary>
    /// Represents the ValidationVisitor of the ContextAnalysis
    /// </summary>
    // ReSharper disable once ClassNeverInstantiated.Global
    public sealed partial class ValidationVisitor : IVisitor
    {
        #region DetailedCheck methods

        /// <summary>
        /// Validate the call of an activity
        /// </summary>
        private void CallActivity(Call call)
        {
            // The description is read from _callDataRegistry by the call id, so an entry for this
            // call must already exist when this method runs.
            IActivityDescriptionData desc = _callDataRegistry.ActivityDescriptions[call.Id];

            // Check if the activity is a utility activity
            if (desc.HasCapability("IUtilityActivity"))
            {
                // Returning here skips every argument check and the final mandatory-parameter
                // check, so a utility activity call yields exactly this one error.
                _environment.ErrorLogger.AddUtilityActivityError(call.Identifier.Bounds);
                return;
            }

            // Get the list of parameter names defined in the activity
            List<string> parameterNames = new List<string>();
            // The names are stored with a lower-case first letter, matching the camel-case
            // spelling that script arguments are expected to use.
            foreach (IParameterDescription p in desc.ParameterDescriptions)
            {
                // This list is consumed as arguments match: each matched name is removed, so a
                // second argument with the same name no longer finds it here.
                parameterNames.Add(p.Name.ToLowerFirstLetter());
            }

            // Check all provided arguments
            List<string> checkedNames = new List<string>();
            // Each argument runs through a chain of checks, and any "continue" below drops the
            // rest of that chain and moves to the next argument; only names added to checkedNames
            // count as supplied for the final mandatory-parameter loop.
            foreach (Argument argument in call.Arguments.List)
            {
                // ascertain this is a named argument; no positional arguments are allowed for script activities
                if (!argument.IsNamedArgument())
                {
                    // Positional arguments are reported and skipped, and they never satisfy a
                    // mandatory parameter.
                    _environment.ErrorLogger.AddNamedArgumentExpectedError(argument.Bounds);
                    continue;
                }

                // check if parameter name begins with a capital letter, if true throw a warning
                if (char.IsUpper(argument.ParameterName.Token.String[0]))
                {
                    // This is only a warning; the argument is still processed with its name
                    // exactly as written.
                    _environment.ErrorLogger.AddCamelCaseWarning(argument.ParameterName.Bounds, argument.ParameterName.Token.String);
                }

                // Example: for parameters "speed" and "target", the call speed:1, speed:2 matches
                // the first "speed", moving it from parameterNames to checkedNames; the second
                // then finds it only in checkedNames and gets the multiple-use error.
                if (parameterNames.Contains(argument.ParameterName.Token.String))
                {
                    parameterNames.Remove(argument.ParameterName.Token.String);
                    checkedNames.Add(argument.ParameterName.Token.String);
                }
                else
                {
                    // A name that is in neither list is unknown to the activity; a name found only
                    // in checkedNames has already been used once in this call.
                    if (checkedNames.Contains(argument.ParameterName.Token.String))
                    {
                        // Error if parameter was already checked
                        _environment.ErrorLogger.AddMultipleUsedParameterError(argument.ParameterName.Bounds, argument.ParameterName.Token.String);
                    }
                    else
                    {
                        // Error if parameter name is not defined in the activity
                        _environment.ErrorLogger.AddNoSuchParameterError(argument.ParameterName.Bounds, call.Identifier.Token.String, argument.ParameterName.Token.String);
                    }

                    // Unmatched arguments are never visited, so their expressions get no data type
                    // and no further checks.
                    continue;
                }

                // Check result parameters and abort this iteration if an error occured
                var paramDesc = desc.GetParameterDescription(argument.ParameterName.Token.String);
                // Only input parameters may receive a value from the script; a name that refers to
                // any other direction is reported exactly like an undefined parameter.
                if (paramDesc.Direction != ParameterDirection.Input)
                {
                    _environment.ErrorLogger.AddNoSuchParameterError(argument.ParameterName.Bounds, call.Identifier.Token.String, argument.ParameterName.Token.String);
                }
                else
                {
                    // Visiting the expression is what stores its data type in _dataTypeRegistry,
                    // so it must happen before the lookup on the next line.
                    argument.ArgumentExpression.Visit(this, null);
                    // Possible results include the markers "Error", "Polymorphic" and "Unknown",
                    // as well as concrete script type names.
                    string dataType = _dataTypeRegistry.GetDataType(argument.ArgumentExpression);
                    // An "Error" type means the visit already reported a problem, so nothing more
                    // is said about this argument.
                    if (dataType != "Error")
                    {
                        var identifierExpression = argument.ArgumentExpression as IdentifierExpression;
                        // For expressions that are not identifiers, the ?. operator passes null to
                        // Retrieve; the result only matters when the test below confirms an
                        // identifier.
                        var declaration = _identificationTable.Retrieve(identifierExpression?.Literal.Token.String);

                        // A bare type name used as an argument value is not an expression; marking
                        // its type as "Error" keeps the remaining checks on this node from
                        // reporting it again.
                        if ((argument.ArgumentExpression is IdentifierExpression) && (declaration is TypeDeclaration))
                        {
                            _environment.ErrorLogger.AddExpressionExpectedError(argument.ArgumentExpression.Bounds);
                            _dataTypeRegistry.SetDataType(argument.ArgumentExpression, "Error");
                        }
                        else
                        {
                            // Arguments typed "Polymorphic" or "Unknown" cannot be compared with
                            // the parameter without their value, so they pass here without checks.
                            switch (dataType)
                            {
                                case "Error":
                                case "Polymorphic":
                                case "Unknown":
                                    break;

                                default:
                                    // This converts the parameter description into the script's
                                    // name for its data type, so it can be compared with the
                                    // argument's dataType string.
                                    string descrDataType = Telbezo.Palplus.Scripting.AbstractSyntaxTree.Type.ToDataType(desc.GetParameterDescription(argument.ParameterName.Token.String));

                                    if (descrDataType == "Error")
                                    {
                                        // A parameter whose type has no script equivalent cannot
                                        // be checked, and this is reported at the argument's name.
                                        _environment.ErrorLogger.AddNotImplementedError(argument.ParameterName.Bounds, argument.ParameterName.Token.String);
                                        break;
                                    }
                                    if (descrDataType == "Polymorphic")
                                    {
                                        // Polymorphic parameters are checked against the
                                        // argument's object type by CheckObjectTypeCompatibility
                                        // alone; the break skips every value and range check
                                        // below.
                                        CheckObjectTypeCompatibility(paramDesc, argument);
                                        break;
                                    }

                                    // record value if constant
                                    object value = NodeUtils.ValueFrom(argument.ArgumentExpression, _dataRegistry);

                                    // may there be a case where the expected and given types are identical?
                                    if (descrDataType != dataType)
                                    {
                                        // Check for a quantified np type
                                        if (paramDesc.HasUnit && Type.IsQuantityType(dataType))
                                        {
                                            // The expected type is replaced by the quantity type
                                            // of the parameter's own unit. As a result, the range
                                            // checks further down take the quantity branch rather
                                            // than comparing raw numbers.
                                            descrDataType = Type.GetQuantityDataType(paramDesc.Unit.UnitSymbol);

                                            // do both desc and call type use compatible units?
                                            if (!paramDesc.Unit.IsUnitCompatible(Type.GetSiUnit(dataType)))
                                            {
                                                // The argument carries a unit that cannot be matched
                                                // to the parameter's unit; continue skips the range
                                                // check, which would otherwise compare values in
                                                // unrelated units.
                                                _environment.ErrorLogger.AddIncompatibleTypesError(argument.Bounds, descrDataType, dataType);
                                                continue;
                                            }
                                        }
                                        else if (paramDesc.HasUnit && Type.IsNumericType(dataType))
                                        {
                                            // a numeric value without unit is accepted for a parameter with unit,
                                            // something like DropDown(destination:value) with the value being silo.Level
                                        }
                                        // Ok in case the expected type is a float and we provide an integer value
                                        else if (!((descrDataType == "Float") && (descrDataType == OperationTypeChecker.GetSuperSetType(dataType))))
                                        {
                                            // From here on, a "Set" parameter is handled entirely
                                            // within this block. Every path ends in continue, so
                                            // the Integer, Float and quantity range checks below
                                            // never run for sets.
                                            if (descrDataType == "Set")
                                            {
                                                // Check if values are compatible
                                                try
                                                {
                                                    // ERROR: No such parameter with provided name in list { 'string', 'int' ... }

                                                    if (paramDesc.ValueType == typeof(int))
                                                    {
                                                        if (value is string)
                                                        {
                                                            // Only the exception thrown by this lookup matters;
                                                            // its result is discarded. The catch below turns an
                                                            // ArgumentException from any of these lookups into a
                                                            // not-in-set error that quotes the given string.
                                                            paramDesc.EnumValues.GetValueByOptionName((string)value);
                                                        }
                                                        else
                                                        {
                                                            // A non-string argument must match the set's element
                                                            // type exactly, for example "Integer" for an
                                                            // int-valued set, before its membership is tested.
                                                            string expectedDataType = Type.ToDataType(paramDesc.ValueType);

                                                            if (dataType != expectedDataType)
                                                            {
                                                                _environment.ErrorLogger.AddIncompatibleTypesError(argument.Bounds, expectedDataType,
                                                                    dataType);
                                                                continue;
                                                            }

                                                            // A null value means the argument is not a constant,
                                                            // so membership can only be tested at run time and
                                                            // is skipped here.
                                                            if ((value != null) && !paramDesc.EnumValues.EnumValues.Contains(value))
                                                            {
                                                                _environment.ErrorLogger.AddNotInSetError(argument.Bounds, value.ToString());
                                                                continue;
                                                            }
                                                        }
                                                    }

                                                    // The double-valued set follows the same rules as
                                                    // the int case: strings are looked up by option
                                                    // name, while other constants must match the type
                                                    // and be listed members.
                                                    if (paramDesc.ValueType == typeof(double))
                                                    {
                                                        if (value is string)
                                                        {
                                                            paramDesc.EnumValues.GetValueByOptionName((string)value);
                                                        }
                                                        else
                                                        {
                                                            string expectedDataType = Type.ToDataType(paramDesc.ValueType);

                                                            if (dataType != expectedDataType)
                                                            {
                                                                _environment.ErrorLogger.AddIncompatibleTypesError(argument.Bounds, expectedDataType,
                                                                    dataType);
                                                                continue;
                                                            }

                                                            if ((value != null) && !paramDesc.EnumValues.EnumValues.Contains(value))
                                                            {
                                                                _environment.ErrorLogger.AddNotInSetError(argument.Bounds, value.ToString());
                                                                continue;
                                                            }
                                                        }
                                                    }

                                                    // The bool-valued set follows the same rules again,
                                                    // with the expected type taken from
                                                    // paramDesc.ValueType.
                                                    if (paramDesc.ValueType == typeof(bool))
                                                    {
                                                        if (value is string)
                                                        {
                                                            paramDesc.EnumValues.GetValueByOptionName((string)value);
                                                        }
                                                        else
                                                        {
                                                            string expectedDataType = Type.ToDataType(paramDesc.ValueType);

                                                            if (dataType != expectedDataType)
                                                            {
                                                                _environment.ErrorLogger.AddIncompatibleTypesError(argument.Bounds, expectedDataType,
                                                                    dataType);
                                                                continue;
                                                            }

                                                            if ((value != null) && !paramDesc.EnumValues.EnumValues.Contains(value))
                                                            {
                                                                _environment.ErrorLogger.AddNotInSetError(argument.Bounds, value.ToString());
                                                                continue;
                                                            }
                                                        }
                                                    }

                                                    // For string-valued sets only the option-name lookup
                                                    // runs; there is no type comparison or membership
                                                    // test.
                                                    if (paramDesc.ValueType == typeof(string))
                                                    {
                                                        // Every string might be fine since 'opc_string' is allowed
                                                        paramDesc.EnumValues.GetValueByOptionName((string)value);
                                                    }

                                                    // Reaching this point means the set argument passed,
                                                    // and it skips the range checks that follow the
                                                    // switch.
                                                    continue;
                                                }
                                                catch (ArgumentException)
                                                {
                                                    //Unkown Enumeration --> Error
                                                    _environment.ErrorLogger.AddNotInSetError(argument.Bounds, (string)value);
                                                    // The cast to string assumes the failing lookup was
                                                    // given a string value, which holds for every lookup
                                                    // in the try block above.
                                                    continue;
                                                }
                                            }
                                            else
                                            {
                                                // not sure for what this case is, but I assume
                                                // it is to catch all errors where a signals is provided
                                                // instead of a value

                                                // Error
                                                _environment.ErrorLogger.AddIncompatibleTypesError(argument.Bounds, descrDataType, dataType);
                                                // Any other type mismatch that is not covered by the
                                                // unit, numeric or integer-to-float allowances above
                                                // is reported, and the argument is skipped.
                                                continue;
                                            }
                                        }
                                    }

                                    // Range and option checks need a constant; for a non-constant
                                    // argument, value is null and none of the checks below run.
                                    if (descrDataType == "Integer")
                                    {
                                        if (value != null)
                                        {
                                            if (paramDesc.EnumValues != null)
                                            {
                                                // For an Integer parameter backed by enum options,
                                                // only a constant string is checked, by its option
                                                // name; constant integers are not compared with the
                                                // options.
                                                if (argument.ArgumentExpression.IsConstantValue && (dataType == "String"))
                                                {
                                                    try
                                                    {
                                                        paramDesc.EnumValues.GetValueByOptionName((string)value);
                                                    }
                                                    catch (ArgumentException)
                                                    {
                                                        _environment.ErrorLogger.AddNotInSetError(argument.Bounds, (string)value);
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // Integer parameters without options are checked
                                                // against their range. Convert.ToInt32 with the
                                                // invariant culture turns the constant, of whatever
                                                // numeric form, into an int first.
                                                CheckParameterRange(true, call.Identifier.Token.String, argument.ParameterName.Token.String,
                                                    descrDataType, paramDesc, argument.ArgumentExpression.Bounds,
                                                    Convert.ToInt32(value, CultureInfo.InvariantCulture));
                                            }
                                        }
                                    }
                                    else if (descrDataType == "Float")
                                    {
                                        if (value != null)
                                        {
                                            // A Float parameter accepts an int or a double
                                            // constant, and each is checked through its own
                                            // CheckParameterRange overload; the int overload also
                                            // receives descrDataType.
                                            if (value is int)
                                            {
                                                CheckParameterRange(true, call.Identifier.Token.String, argument.ParameterName.Token.String,
                                                    descrDataType, paramDesc, argument.ArgumentExpression.Bounds,
                                                    (int)value);
                                            }

                                            if (value is double)
                                            {
                                                CheckParameterRange(true, call.Identifier.Token.String, argument.ParameterName.Token.String,
                                                    paramDesc, argument.ArgumentExpression.Bounds,
                                                    (double)value);
                                            }
                                        }
                                    }
                                    else if (Type.IsQuantityType(descrDataType))
                                    {
                                        if (value != null)
                                        {
                                            // A plain number given to a quantity parameter is
                                            // widened to double and checked as if it were in the
                                            // parameter's unit; for example, the constant 5 is
                                            // checked as 5.0.
                                            if (value is Int32 || value is Double)
                                            {
                                                CheckParameterRange(true, call.Identifier.Token.String, argument.ParameterName.Token.String, paramDesc,
                                                    argument.ArgumentExpression.Bounds,
                                                    (double)OperationTypeChecker.ToSuperSetValue(typeof(double), value));
                                            }

                                            else if (value is Quantity)
                                            {
                                                // A constant that already carries a unit is passed
                                                // as a Quantity, so the range check can take that
                                                // unit into account.
                                                CheckParameterRange(true, call.Identifier.Token.String, argument.ParameterName.Token.String, paramDesc,
                                                    argument.ArgumentExpression.Bounds,
                                                    (Quantity)value);
                                            }
                                        }
                                    }

                                    else if (descrDataType == "Polymorphic")
                                    {
                                        if (value != null)
                                        {
                                            string stringValue = ((MachineObjectReference)value).DescriptionName;
                                            IMachineObjectDescriptionData objDescr = _environment.SystemDataProvider.GetMachineObjectDescription(stringValue);

                                            if (!IsObjectOrObjectTypeCompatible(desc.GetParameterDescription<MachineObjectReference>(argument.ParameterName.Token.String), objDescr))
                                            {
                                                _environment.ErrorLogger.AddIncompatibleObjectError(argument.ArgumentExpression.Bounds, call.Identifier.Token.String, argument.ArgumentExpression.String);
                                            }
                                        }
                                    }

                                    // This leaves the switch and finishes the argument, and the
                                    // loop moves on to the next one.
                                    break;
                            }
                        }
                    }
                }
            }

            // Check remaining not defined parameters
            foreach (IParameterDescription p in desc.ParameterDescriptions)
            {
                // Names are lower-cased on the first letter again so that they match the spellings
                // stored in checkedNames.
                string lowerFirst = p.Name.ToLowerFirstLetter();
                // Only mandatory input parameters are reported. An argument that was named but
                // failed later checks still counts as supplied, because it reached checkedNames
                // before those checks.
                if ((p.Direction == ParameterDirection.Input) && (p.IsMandatory) && !checkedNames.Contains(lowerFirst))
                {
                    // Each absent mandatory parameter produces its own error, and all of them are
                    // placed at the called identifier.
                    _environment.ErrorLogger.AddNoArgumentForMandatoryParameterError(call.Identifier.Bounds, call.Identifier.Token.String, lowerFirst);
                }
            }
        }

        /// <summary>
        /// Validate the call of an procedure
        /// </summary>
        private void CallProcedure(Call call)
        {
            // The called procedure's declaration is read from _callDataRegistry by the call id, so
            // an entry for this call must already exist.
            ProcedureDeclaration procDeclaration = _callDataRegistry.ProcedureDeclarations[call.Id];
            ListNode<FormalParameterDeclaration> formalParameters = procDeclaration.Heading.FormalParameterSection.FormalParameters;

            // Get the list of parameter names defined in the procedure
            List<string> parameterNames = new List<string>();
            // Unlike activity parameters, procedure parameter names are kept exactly as declared,
            // so arguments must match their spelling exactly.
            foreach (FormalParameterDeclaration param in formalParameters.List)
            {
                parameterNames.Add(param.Name.Token.String);
            }

            // Check all provided arguments
            List<string> checkedNames = new List<string>();
            // This loop uses the same matching scheme as for activities: an argument must be
            // named, may match once, and on a mismatch or duplicate is reported and skipped.
            foreach (Argument argument in call.Arguments.List)
            {
                // ascertain this is a named argument; no positional arguments are allowed for procedures
                if (!argument.IsNamedArgument())
                {
                    _environment.ErrorLogger.AddNamedArgumentExpectedError(argument.Bounds);
                    // Positional arguments are skipped and never count towards mandatory
                    // parameters.
                    continue;
                }

                // check if parameter name begins with a capital letter, if true throw a warning
                if (char.IsUpper(argument.ParameterName.Token.String[0]))
                {
                    _environment.ErrorLogger.AddCamelCaseWarning(argument.ParameterName.Bounds, argument.ParameterName.Token.String);
                }

                // Removing the matched name is what lets a repeated argument name fall through to
                // the multiple-use error below.
                if (parameterNames.Contains(argument.ParameterName.Token.String))
                {
                    parameterNames.Remove(argument.ParameterName.Token.String);
                    checkedNames.Add(argument.ParameterName.Token.String);
                }
                else
                {
                    if (checkedNames.Contains(argument.ParameterName.Token.String))
                    {
                        // Error if parameter was already checked
                        _environment.ErrorLogger.AddMultipleUsedParameterError(argument.ParameterName.Bounds, argument.ParameterName.Token.String);
                    }
                    else
                    {
                        // Error if parameter name is not defined in the procedure
                        _environment.ErrorLogger.AddNoSuchParameterError(argument.ParameterName.Bounds, call.Identifier.Token.String, argument.ParameterName.Token.String);
                    }
                    continue;
                }

                // The name was taken from this same parameter list, so this lookup finds the
                // declaration. Storing it under the argument id in _dataRegistry records which
                // formal parameter the argument binds to.
                FormalParameterDeclaration formalParameter = procDeclaration.Heading.FormalParameterSection.FormalParameters.List.FirstOrDefault(p => p.Name.Token.String == argument.ParameterName.Token.String);
                _dataRegistry.ArgumentParameters[argument.Id] = formalParameter;

                // Check result parameters and abort this iteration if an error occured
                if (formalParameter != null)
                {
                    // Visiting the expression fills _dataTypeRegistry for it, which the following
                    // GetDataType call depends on.
                    argument.ArgumentExpression.Visit(this, null);

                    string dataType = _dataTypeRegistry.GetDataType(argument.ArgumentExpression);

                    // Further checks run only when both sides have a usable type. An earlier error
                    // on either side was already reported, and a polymorphic argument cannot be
                    // compared by type name.
                    if (
                        (_dataTypeRegistry.GetDataType(formalParameter) != "Error") &&
                        (dataType != "Error") &&
                        (dataType != "Polymorphic")
                      )
                    {
                        IdentifierExpression identifierExpression = argument.ArgumentExpression as IdentifierExpression;
                        Declaration declaration = this._identificationTable.Retrieve(identifierExpression?.Literal.Token.String);

                        // A bare type name passed as an argument value is rejected, and its type
                        // is set to "Error" so that later checks on this node stay silent.
                        if ((argument.ArgumentExpression is IdentifierExpression) && (declaration is TypeDeclaration))
                        {
                            _environment.ErrorLogger.AddExpressionExpectedError(argument.ArgumentExpression.Bounds);
                            _dataTypeRegistry.SetDataType(argument.ArgumentExpression, "Error");
                        }
                        else
                        {
                            // A non-constant argument yields null here. That null is later
                            // compared with option names and also written into matching scheduler
                            // declarations.
                            object argumentExpressionValue = NodeUtils.ValueFrom(argument.ArgumentExpression, _dataRegistry);
                            // If the types are not assign-compatible, three fallbacks apply. An
                            // enumeration argument is accepted when it names an option of the
                            // parameter's optional set. A plain number given to a quantity
                            // parameter is accepted with a warning that names the SI unit being
                            // assumed. Anything else is an error that skips the argument.
                            string parameterDataType = _dataTypeRegistry.GetDataType(formalParameter);

                            // Check if data types are compatible
                            if (!OperationTypeChecker.IsAssignCompatible(parameterDataType, dataType, this.SystemDataProvider))
                            {
                                // incompatible types detected; see if we're dealing with an unit thats optional

                                if (dataType == "Enumeration" && formalParameter.OptionalSet != null)
                                {
                                    // When no option's OptionalName evaluates to the same string,
                                    // the error is logged but there is no continue, so the None
                                    // check and the subset check below still run for this
                                    // argument.
                                    if (formalParameter.OptionalSet.Elements.List.Find(e => (string)e.OptionalName?.ValueFrom(_dataRegistry) == (string)argumentExpressionValue) == null)
                                    {
                                        // Error
                                        _environment.ErrorLogger.AddIncompatibleTypesError(argument.ArgumentExpression.Bounds, parameterDataType, dataType);
                                    }
                                }
                                else if (Type.IsQuantityType(parameterDataType) && Type.IsNumericType(dataType))
                                {
                                    // quantified numeric data type is expected and we received a numeric one
                                    _environment.ErrorLogger.AddUnitUsedImplicitlyWarning(argument.ArgumentExpression.Bounds, Type.GetSiUnit(parameterDataType).UnitSymbol);
                                }
                                else
                                {
                                    // cannot deal with it
                                    // Error
                                    _environment.ErrorLogger.AddIncompatibleTypesError(argument.ArgumentExpression.Bounds, parameterDataType, dataType);
                                    // This is the only incompatible-type path that abandons the
                                    // argument; the enumeration path above does not.
                                    continue;
                                }
                            }

                            // The literal None is only accepted when the parameter has an optional
                            // set that contains a None element. Without a set, or with a set that
                            // lacks None, the value is reported.
                            if ((dataType == "None") && argument.ArgumentExpression.IsConstantValue && (formalParameter.OptionalSet == null))
                            {
                                // Error if value none is used as a parameter value
                                _environment.ErrorLogger.AddValueNoneNotAllowed(argument.Bounds, argument.ParameterName.String);
                            }
                            else if ((dataType == "None") && argument.ArgumentExpression.IsConstantValue && (formalParameter.OptionalSet != null)
                                     && (formalParameter.OptionalSet.Elements.List.Count(o => o.Expression.String == "None") == 0))
                            {
                                // Error if value none is used as a parameter value if the set does not contain none
                                _environment.ErrorLogger.AddValueNoneNotAllowed(argument.Bounds, argument.ParameterName.String);
                            }
                            else if (formalParameter == null)
                            {
                                _environment.ErrorLogger.AddNoSuchParameterError(argument.ParameterName.Bounds, call.Identifier.Token.String, argument.ParameterName.Token.String);
                            }
                            else
                            {
                                // IsArgumentInProcedureParameterSubset receives the argument and
                                // the called procedure's name.
                                if (parameterDataType != "Error")
                                {
                                    this.IsArgumentInProcedureParameterSubset(argument, call.Identifier.String);
                                }

                                // Check if scheduler variable should be updated
                                IEnumerable<ISchedulerDeclaration> toUpdate = from d in _environment.SchedulerDeclarations
                                                                              where argument.ArgumentExpression.UsesVariable(d.Name)
                                                                              select d;

                                // Each scheduler declaration whose variable appears in the
                                // argument expression receives the argument's constant value. This
                                // value is null when the expression is not a constant.
                                foreach (ISchedulerDeclaration schedulerDeclaration in toUpdate)
                                {
                                    _environment.SchedulerDeclarations.AddOrUpdate(schedulerDeclaration.Name, argumentExpressionValue);
                                }
                            }
                        }
                    }
                }
            }

            // Check usage of unassigned global variables
            foreach (String varName in this._globalVariablesCoordinator.Get(procDeclaration))
            {
                // These names come from _globalVariablesCoordinator for this procedure and are
                // treated as variable declarations from the identification table.
                var variableDeclaration = (VariableDeclaration)this._identificationTable.Retrieve(varName);
                // A global counts as assigned when _dataRegistry.Declarations holds an entry for
                // its declaration id. Otherwise it must have a default value, or the call is
                // reported.
                bool variableAssigned = this._dataRegistry.Declarations.ContainsKey(variableDeclaration.Id);
                bool hasDefaultValue = variableDeclaration.DefaultValue != null;

                if (!variableAssigned && !hasDefaultValue)
                {
                    // The error is placed at the whole call, because the read happens inside the
                    // procedure body rather than in any argument.
                    _environment.ErrorLogger.AddUseOfUnassignedVariableError(call.Bounds, variableDeclaration.Name.Token.String);
                }
            }

            // Check remaining not defined parameters
            foreach (FormalParameterDeclaration param in procDeclaration.Heading.FormalParameterSection.FormalParameters.List.Where(param => param.IsMandatory && !checkedNames.Contains(param.Name.Token.String)))
            {
                // Only parameters marked mandatory are reported, and only when no accepted
                // argument with that exact name appeared in the call.
                _environment.ErrorLogger.AddNoArgumentForMandatoryParameterError(call.Identifier.Bounds, call.Identifier.Token.String, param.Name.Token.String);
            }
        }

        /// <summary>
        /// Checks an allocate call: the resource argument must name a machine object with the
        /// IOverlappingTarget capability. It returns true unless the resource check ends early, and
        /// undetermined values end with false but no error.
        /// </summary>
        private object VisitAllocate(Call call, object statement)
        {
            OverlapInfo overlapInfo = new OverlapInfo(OverlapToken.Allocate);
            // The OverlapInfo is stored under the call id before any check, so it is recorded even
            // when a check below fails.
            _callDataRegistry.OverlapInfos[call.Id] = overlapInfo;

            // check whether the passed resource object exists and is of capability IOverlappingTarget

            Argument overlapTargetResourceArg;
            // The body runs only when DetermineStringParameterValue finds the resource argument
            // and hands it out; argumentMandatory: true marks the argument as required.
            if (DetermineStringParameterValue(call, "resource", argumentMandatory: true, resultArgument: out overlapTargetResourceArg))
            {
                object overlapTargetResourceArgValue = NodeUtils.ValueFrom(overlapTargetResourceArg.ArgumentExpression, _dataRegistry);

                if (overlapTargetResourceArgValue == null)
                {
                    // unable to determine the value (e.g. variable access)
                    return false;
                }

                // A known, non-null resource value is cast to MachineObjectReference, and its
                // DescriptionName selects the object description from the system data provider.
                MachineObjectReference objectReference = (MachineObjectReference)overlapTargetResourceArgValue;
                IMachineObjectDescriptionData objectDescr = this._environment.SystemDataProvider.GetMachineObjectDescription(objectReference.DescriptionName);

                if (objectDescr == null)
                {
                    // inexistent object, no need to report this issue, other checks might have
                    // already issued an error
                    return false;
                }

                // Only objects whose description declares IOverlappingTarget can be allocated. The
                // error names the expected capability and the script type of the given object.
                if (!objectDescr.HasCapability("IOverlappingTarget"))
                {
                    _environment.ErrorLogger.AddIncompatibleTypesError(overlapTargetResourceArg.Bounds, "IOverlappingTarget", Type.GetScriptObjectTypeDenoter(objectDescr.Name));
                    return false;
                }
            }

            // Reached after a passing check, and also when DetermineStringParameterValue reports
            // no resource argument.
            return true;
        }

        /// <summary>
        /// Records a waitoverlap call, storing in its OverlapInfo the variable references found for
        /// the time and maxTime arguments. It always returns null.
        /// </summary>
        private object VisitWaitoverlap(Call call, object statement)
        {
            OverlapInfo overlapInfo = new OverlapInfo(OverlapToken.WaitOverlap);
            _callDataRegistry.OverlapInfos[call.Id] = overlapInfo;

            // query variable reference for the passed time and maxtime parameter
            string variableReference;
            // CheckTimeArgument returns false when the time argument cannot be resolved. The call
            // is then reported, and a null reference is stored in the OverlapInfo.
            if (!CheckTimeArgument(call, "time", out variableReference))
            {
                _environment.ErrorLogger.AddCannotResolveSymbolError(call.Bounds, "time");
                variableReference = null;
            }

            // The same variable is reused for the maxTime query, so the time reference must be
            // stored before that query overwrites it.
            overlapInfo.TimeVariableName = variableReference;

            // maxTime is optional, if not passed e.g. time should be used
            if (!CheckTimeArgument(call, "maxTime", out variableReference))
            {
                // If maxTime is absent or unresolved, no error is logged, and a null
                // MaxTimeVariableName is stored.
                variableReference = null;
            }

            overlapInfo.MaxTimeVariableName = variableReference;
            return null;
        }

        /// <summary>
        /// Checks a release call: its arguments must type-check, a position must be given exactly
        /// once, and the resource must have the IOverlappingTarget capability. It returns false
        /// only when the position or capability check fails, and null otherwise.
        /// </summary>
        private object VisitRelease(Call call, object statement)
        {
            OverlapInfo overlapInfo = new OverlapInfo(OverlapToken.Release);
            _callDataRegistry.OverlapInfos[call.Id] = overlapInfo;

            foreach (Argument argument in call.Arguments.List)
            {
                // Every argument is visited so its data type is known. The first one that comes
                // out as "Error" ends the whole check, so later arguments are not visited at all.
                argument.ArgumentExpression.Visit(this, null);

                if (this._dataTypeRegistry.GetDataType(argument.ArgumentExpression) == "Error")
                {
                    return null;
                }
            }

            // ensure a position has been provided as a parameter as it is mandatory
            if (call.Arguments.List.Where(p => p.ParameterName.Token.String == "position").Count() != 1)
            {
                // The position check counts named arguments with that exact name. Both zero and
                // two or more position arguments give this same error.
                _environment.ErrorLogger.AddCannotResolveSymbolError(call.Bounds, "position");
                return false;
            }

            Argument overlapTargetResourceArg;
            // The resource check matches the one for allocate, but undetermined or unknown objects
            // end with null here instead of false.
            if (DetermineStringParameterValue(call, "resource", argumentMandatory: true, resultArgument: out overlapTargetResourceArg))
            {
                object overlapTargetResourceArgValue = NodeUtils.ValueFrom(overlapTargetResourceArg.ArgumentExpression, this._dataRegistry);

                if (overlapTargetResourceArgValue == null)
                {
                    // unable to determine the value (e.g. variable access)
                    return null;
                }

                MachineObjectReference objectReference = (MachineObjectReference)overlapTargetResourceArgValue;
                IMachineObjectDescriptionData objectDescr = _environment.SystemDataProvider.GetMachineObjectDescription(objectReference.DescriptionName);

                // If the object description is unknown, the method returns without an error,
                // because the unknown name may already have been reported elsewhere.
                if (objectDescr == null)
                {
                    // inexistent object no need to report the issue cause it could have already been reported
                    return null;
                }

                // Release requires the same IOverlappingTarget capability that allocate requires.
                if (!objectDescr.HasCapability("IOverlappingTarget"))
                {
                    _environment.ErrorLogger.AddIncompatibleTypesError(overlapTargetResourceArg.Bounds, "IOverlappingTarget", Type.GetScriptObjectTypeDenoter(objectDescr.Name));
                    return false;
                }
            }

            return null;
        }

        /// <summary>
        /// Checks a setbusy call: it needs a resolvable time, a resource with the IInjector
        /// capability and, optionally, a readySignal of type InputSignalDescription. It always
        /// returns null except for a false on a failed capability check.
        /// </summary>
        private object VisitSetbusy(Call call, object statement)
        {
            OverlapInfo overlapInfo = new OverlapInfo(OverlapToken.SetBusy);
            _callDataRegistry.OverlapInfos[call.Id] = overlapInfo;

            // query variable reference for the passed time parameter
            string variableReference = null;
            // An unresolved time is reported and ends the check. In that case TimeVariableName is
            // never set, and resource and readySignal are not examined.
            if (!CheckTimeArgument(call, "time", out variableReference))
            {
                _environment.ErrorLogger.AddCannotResolveSymbolError(call.Bounds, "time");
                return null;
            }

            overlapInfo.TimeVariableName = variableReference;

            Argument overlapTargetResourceArg;
            if (DetermineStringParameterValue(call, "resource", argumentMandatory: true, resultArgument: out overlapTargetResourceArg))
            {
                // A resource value that cannot be known yet, such as a variable, ends the method
                // here. The optional readySignal check is then skipped as well.
                if (NodeUtils.ValueFrom(overlapTargetResourceArg.ArgumentExpression, _dataRegistry) == null)
                {
                    // unable to determine the value (e.g. variable access)
                    return null;
                }

                // The constant value is evaluated a second time and cast, after the null check
                // above has shown it is present.
                MachineObjectReference objectReference = (MachineObjectReference)NodeUtils.ValueFrom(overlapTargetResourceArg.ArgumentExpression, this._dataRegistry);
                IMachineObjectDescriptionData objectDescr = _environment.SystemDataProvider.GetMachineObjectDescription(objectReference.DescriptionName);

                if (objectDescr == null)
                {
                    // no need to have this checked as the value might be already cause it could have already been reported
                    return null;
                }

                // Unlike allocate and release, setbusy requires the IInjector capability. The
                // error is placed on the argument's expression rather than on the whole argument.
                if (!objectDescr.HasCapability("IInjector"))
                {
                    _environment.ErrorLogger.AddIncompatibleTypesError(overlapTargetResourceArg.ArgumentExpression.Bounds, "IInjector", Type.GetScriptObjectTypeDenoter(objectDescr.Name));
                    return false;
                }
            }

            Argument readySignal;
            // With argumentMandatory: false, an absent readySignal is not an error, and the block
            // is simply skipped.
            if (DetermineStringParameterValue(call, "readySignal", argumentMandatory: false, resultArgument: out readySignal))
            {
                object readySignalObjectValue = NodeUtils.ValueFrom(readySignal.ArgumentExpression, _dataRegistry);

                if (readySignalObjectValue == null)
                {
                    // cannot determine object value so abort here
                    return null;
                }

                // check wether the passed argument is a value of type inputsignaldescription

                MachineObjectReference objRef = (MachineObjectReference)readySignalObjectValue;
                IMachineObjectDescriptionData objDesc = this._environment.SystemDataProvider.GetMachineObjectDescription(objRef.DescriptionName);

                if (objDesc == null)
                {
                    // object is unknown, this doesn't need to be reported cause an error might have been already reported for the resource
                    return null;
                }

                // The signal is checked by the exact name of its description. Any other object
                // type is reported with the called command's identifier.
                if (objDesc.Name != "InputSignalDescription")
                {
                    _environment.ErrorLogger.AddIncompatibleObjectError(readySignal.ArgumentExpression.Bounds, call.Identifier.Token.String, objDesc.Name);
                }
            }

            return null;
        }


        /// <summary>
        /// Forwards a setstatus call to CheckSetStatus and always returns null.
        /// </summary>
        private object VisitSetStatus(Call call, object statement)
        {
            this.CheckSetStatus(call);
            return null;
        }

        #endregion
    }
}
