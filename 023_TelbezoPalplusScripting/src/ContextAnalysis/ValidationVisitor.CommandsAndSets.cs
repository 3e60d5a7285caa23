/*
 * Validates built-in calls and set declarations in the script's syntax tree and reports every
 * problem through _environment.ErrorLogger; the three Visit methods always return null. Invoke
 * checks its own arguments, then looks up the activity named by the inner call and checks each
 * named argument of that call against the activity's parameter descriptions for name, direction,
 * type, unit, set membership and range. An inner SetStatus call is instead sent to CheckSetStatus.
 * Argument expressions are visited before _dataTypeRegistry is asked for their type. Set
 * declarations go through CheckSet, which checks the base type and the elements, records a style
 * for the set in _styles, runs the uniqueness checks for that style and writes the resulting data
 * type back to the registry.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.Base.Units;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.SchedulerInterface.Interface;
using Telbezo.Palplus.Scripting.AbstractSyntaxTree;
using Telbezo.Palplus.Scripting.AbstractSyntaxTree.Helper;
using Telbezo.Palplus.Scripting.ContextAnalysis.NodeDataRegistries;
using Telbezo.Palplus.Scripting.Visitors;
using NLog;
using Type = Telbezo.Palplus.Scripting.AbstractSyntaxTree.Type;

namespace Telbezo.Palplus.Scripting.ContextAnalysis
{
    /// <summary>
    /// Validation Visitor:
    /// Meant to be used in following purposes:
    /// Checks for undeclared variables,
    /// Types
    /// Machine Object Types
    /// </summary>
    public sealed partial class ValidationVisitor : IVisitor
    {
        /// <summary>
        /// Checks a SetStatus call: a mandatory named String argument "key", an optional named Time
        /// argument "duration", and any number of other positional arguments of a scalar, machine
        /// object or quantity type.
        /// </summary>
        private void CheckSetStatus(Call call)
        {
            Argument keyArgument;
            int keyArgumentIndex;
            // IsArgumentValid already logs a missing, duplicated or wrongly typed key, so a false
            // result just ends the check.
            if (!IsArgumentValid(call, "key", "String", true, false, out keyArgument, out keyArgumentIndex))
            {
                return;
            }

            Argument durationArgument;
            int durationArgumentIndex;
            // Duration is optional, so its index is -1 when it is absent and the call still counts
            // as valid.
            if (!IsArgumentValid(call, "duration", "Time", false, false, out durationArgument, out durationArgumentIndex))
            {
                return;
            }

            // One of the two named arguments must sit at position 0. For SetStatus(x, key: "a")
            // the key index is 1 and the duration index is -1, so neither is 0 and the error is
            // logged at the key's bounds.
            if (keyArgumentIndex != 0 && durationArgumentIndex != 0)
            {
                _environment.ErrorLogger.AddNamedArgumentExpectedError(keyArgument.Bounds);
                return;
            }

            // Walks the remaining arguments by position. When duration is absent its index is -1,
            // which matches no position, so only the key is skipped.
            for (var i = 0; i < call.Arguments.List.Count; i++)
            {
                var arg = call.Arguments.List[i];
                if (i == keyArgumentIndex || i == durationArgumentIndex)
                {
                    continue;
                }

                // Named arguments other than key and duration are flagged, but their type is still
                // checked below.
                if (arg.IsNamedArgument())
                {
                    _environment.ErrorLogger.AddPositionalArgumentExpectedError(arg.Bounds);
                }

                arg.ArgumentExpression.Visit(this, null);
                
                // Integer, Float, Boolean and String are accepted, as are machine object types
                // known to SystemDataProvider and quantity types.
                string argType = _dataTypeRegistry.GetDataType(arg.ArgumentExpression);
                if (argType != "Integer"
                    && argType != "Float"
                    && argType != "Boolean"
                    && argType != "String"
                    && !Type.IsValidMachineObject(argType, SystemDataProvider)
                    && !Type.IsQuantityType(argType))
                {
                    _environment.ErrorLogger.AddWrongTypeError(arg.ArgumentExpression.Bounds, argType, "Integer", "Float", "Boolean", "String");
                    // The first wrongly typed argument ends the check, so later arguments are not
                    // type-checked and the final visiting loop is not reached.
                    return;
                }
            }

            // Reached only when every positional argument passed the type test; every argument
            // expression, key and duration included, is visited here.
            foreach (var arg in call.Arguments.List)
            {
                arg.ArgumentExpression.Visit(this, null);
            }
        }

        /// <summary>
        /// Checks if the argument has a valid type.
        /// 
        /// It's valid if the argument is of given type.
        /// When an argument is mandatory and not specified an error is generated.
        /// Checks for duplicate entries too.
        /// </summary>
        private bool IsArgumentValid(Call call, string parameterName, string expectedType, bool mandatory, bool polymorphicAllowed, out Argument argument, out int index)
        {
            // -1 and null are the "not supplied" results. The argument is assigned only once
            // exactly one match exists, and it stays set when the type check fails.
            index = -1; //to be returned
            argument = null; //to be returned

            // Only named arguments whose name matches exactly, including case, are collected;
            // positional arguments never match.
            var args = call.Arguments.List.FindAll((p => (p.IsNamedArgument() && p.ParameterName.String == parameterName)));
            if (args.Count > 0)
            {
                // The index counts positional arguments as well, e.g. for (5, key: "a") the key
                // index is 1.
                index = call.Arguments.List.IndexOf(args[0]);
            }

            // The error is placed on the call's identifier, because there is no argument node to
            // point at.
            if (mandatory && args.Count == 0)
            {
                _environment.ErrorLogger.AddNoArgumentForMandatoryParameterError(call.Identifier.Bounds, call.Identifier.String, parameterName);
                return false;
            }

            //check for duplicate arguments
            if (args.Count > 1)
            {
                // The first occurrence is kept and each later one is flagged; three "key"
                // arguments give two duplicate errors. The index is already set, but the argument
                // stays null.
                for (var i = 1; i < args.Count; i++)
                {
                    _environment.ErrorLogger.AddDuplicateNamedArgumentError(args[i].Bounds);
                }
                return false;
            }

            // An optional parameter that was not supplied is valid, with argument null and index
            // -1.
            if (index < 0)
            {
                return true;
            }

            //check argument type
            argument = args[0];
            argument.ArgumentExpression.Visit(this, null);

            string argumentType = _dataTypeRegistry.GetDataType(argument.ArgumentExpression);

            // Types are compared as plain type-name strings, so only an exact match passes.
            if (argumentType == expectedType)
            {
                return true;
            }

            // "Polymorphic" is accepted only when the caller allows it; CheckSetStatus passes
            // false for both of its parameters.
            if (polymorphicAllowed && argumentType == "Polymorphic")
            {
                return true;
            }
            
            // The argument and its index stay assigned even though the result is false.
            _environment.ErrorLogger.AddWrongTypeError(argument.Bounds, argumentType, expectedType);
            return false;
        }

        /// <summary>
        /// Handles 'Call' node WaitForCdsReady, if it is built-in.
        /// Currently no parameters are allowed
        /// </summary>
        /// <returns>null</returns>
        private object VisitWaitForCdsReady(Call call, object statement)
        {
            // Any argument, positional or named, triggers a single error for the whole call; the
            // arguments are not visited.
            if (call.Arguments.List.Count != 0)
            {
                _environment.ErrorLogger.AddActivityContextError(call.Bounds,
                    call.Identifier.Token.String, "No parameters defined for this activity");
            }

            return null;
        }

        /// <summary>
        /// Handles 'Call' node ChangeLiquid, if it is built-in.
        /// Available parameters are analysis for existence and type.
        /// </summary>
        /// <returns>null</returns>
        private object VisitChangeLiquid(Call call, object statement)
        {
            var possibleArguments = new List<string>
            {
                "name"
            };
            // The same list instance is passed as both the allowed and the required names, so
            // "name" is the only permitted argument and it must be present.
            var neededArguments = possibleArguments;

            CheckArguments(call, possibleArguments, neededArguments);

            return null;
        }

        /// <summary>
        /// Handles 'Call' node Invoke, if it is built-in.
        /// Available parameters are analysis for existence and type.
        /// </summary>
        /// <returns>null</returns>
        private object VisitInvoke(Call call, object statement)
        {
            // Invoke inside a pausable section only produces a warning; validation continues.
            if (_pausableSection.CurrentlyWithinSection)
            {
                _environment.ErrorLogger.AddInvokeInPausableSectionWarning(call.Identifier.Bounds);
            }

            // These are Invoke's own parameters. "signal" and "time" are optional, while
            // "activity" carries the inner call that is validated against the activity
            // description.
            var possibleArguments = new List<string>
            {
                "activity",
                "signal",
                "time"
            };

            var neededArguments =  new List<string>
            {
                "activity"
            };

            // When CheckArguments reports a problem with Invoke's own argument list, the inner
            // activity call is not examined.
            if(!CheckArguments(call, possibleArguments, neededArguments))
            {
                return null;
            }

            // retrieve the activity argument
            Expression activityArgumentValue =
                call.Arguments.List.First(arg => (arg.ParameterName.String == "activity")).ArgumentExpression;

            // An activity argument without an expression is reported against the Invoke
            // identifier.
            if(activityArgumentValue == null)
            {
                _environment.ErrorLogger.AddInvokeInvalidArgumentError(call.Identifier.Bounds, "activity");
                return null;
            }

            // Problems with signal and time are only logged; checking of the activity goes on
            // regardless.
            VerifySignalArgument(call, "signal"); //validates it's type at least
            VerifyTimeArgument(call, "time"); // validates if it's SI time at least

            // determine activity name, if provided
            var activityFunctionCallArgumentValue = call.Arguments.List.First(arg => (arg.ParameterName.String == "activity")).ArgumentExpression as FunctionCallExpression;
            // The activity must be written as a call, e.g. activity: Foo(x: 1). A bare identifier
            // Foo is reported with its name; any other expression is reported without a name.
            if (activityFunctionCallArgumentValue == null)
            {
                var activityName = string.Empty;

                var identifierExpressionValue = activityArgumentValue as IdentifierExpression;
                if (identifierExpressionValue != null)
                {
                    activityName = identifierExpressionValue.Literal.Token.String;
                }

                _environment.ErrorLogger.AddInvokeInvalidActivityCallError(call.Identifier.Bounds, activityName);
                return null;
            }

            // From here on, the checked arguments are those of the inner call, not those of
            // Invoke.
            var functionCall = activityFunctionCallArgumentValue.Call;

            //handle SetStatus with special case
            if (functionCall.Identifier.Token.String == "SetStatus")
            {
                _callDataRegistry.RegisterCallType(call, CallType.BuiltIn);
                CheckSetStatus(functionCall);
                return null;
            }

            // determine activity name description
            var activityDescription = _environment.SystemDataProvider.GetActivityDescription(functionCall.Identifier.Token.String, true);
            // The description is stored under the outer call's id before the null check, so an
            // unknown activity leaves a null entry in ActivityDescriptions.
            _callDataRegistry.ActivityDescriptions[call.Id] = activityDescription;
            if (activityDescription == null)
            {
                _environment.ErrorLogger.AddInvokeInvalidActivityCallError(call.Identifier.Bounds, functionCall.Identifier.Token.String);
                return null;
            }

            // Only activities that carry the Invokable characteristic may be started through
            // Invoke.
            if (!activityDescription.HasCharacteristic(ActivityCharacteristics.Invokable))
            {
                _environment.ErrorLogger.AddInvokeActivityNotInvokableError(call.Identifier.Bounds, functionCall.Identifier.Token.String);
                return null;
            }

            var activityDescriptionParameters = new List<IParameterDescription>();
            // Collects the names of supplied arguments that match a parameter of the activity; the
            // mandatory check at the end tests against this list.
            var activityDescriptionsArguments = new List<string>();

            var arguments = new StringBuilder();

            foreach (var param in activityDescription.ParameterDescriptions)
            {
                activityDescriptionParameters.Add(param);
            }

            // Each argument node of the inner call is visited before its name and type are
            // examined below.
            foreach (Argument arg in functionCall.Arguments.List)
            {
                arg.Visit(this, null);
            }
           
            foreach (var argument in functionCall.Arguments.List)
            {
                if (arguments.Length > 0)
                {
                    arguments.Append(", ");
                }

                // The inner call accepts only named arguments. A positional one is skipped, so it
                // can never satisfy a mandatory parameter.
                if (!argument.IsNamedArgument())
                {
                    _environment.ErrorLogger.AddNamedArgumentExpectedError(argument.Bounds);
                    continue;
                }

                // An argument name starting with an upper-case letter, such as "Speed", only gets
                // a style warning and is still matched.
                if (Char.IsUpper(argument.ParameterName.Token.String[0]))
                {
                    _environment.ErrorLogger.AddCamelCaseWarning(argument.ParameterName.Bounds, argument.ParameterName.Token.String);
                }

                // Names are matched ignoring case, so "speed" matches a parameter described as
                // "Speed"; a name that matches nothing is an error and the argument is skipped.
                if (activityDescriptionParameters.Count(param => param.Name.Equals(argument.ParameterName.Token.String, StringComparison.InvariantCultureIgnoreCase)) > 0)
                {
                    activityDescriptionsArguments.Add(argument.ParameterName.Token.String);
                }
                else
                {
                    _environment.ErrorLogger.AddNoSuchParameterError(argument.ParameterName.Bounds, functionCall.Identifier.Token.String, argument.ParameterName.Token.String);
                    continue;
                }

                IParameterDescription activityParameterDescription = activityDescription.GetParameterDescription(argument.ParameterName.Token.String);
                // The name is already recorded at this point, but only Input parameters can be
                // supplied. Any other direction is reported as if the parameter did not exist, and
                // the final mandatory check ignores non-Input parameters anyway.
                if (activityParameterDescription.Direction != ParameterDirection.Input)
                {
                    _environment.ErrorLogger.AddNoSuchParameterError(argument.ParameterName.Bounds, functionCall.Identifier.Token.String, argument.ParameterName.Token.String);
                    continue;
                }

                argument.ArgumentExpression.Visit(this, null);

                // The expression was visited just above, so the registry can be asked for its
                // type.
                string dataType = _dataTypeRegistry.GetDataType(argument.ArgumentExpression);
                // if the data Type is "Error" we cannot do a specific type-check
                if (dataType == "Error")
                {
                    continue;
                }
                // if the expression is just an identifier and the declaration of that Identifier is a type declaration,
                // the data type is lost after query in registry, since its not an expression - this should only be
                // possible if someone inputs just a type as an expression
                // since we cannot do a check here, report an error
                var identifierExpr = argument.ArgumentExpression as IdentifierExpression;
                var identifierDeclaration = _identificationTable.Retrieve(identifierExpr?.Literal.Token.String);
                // The expression is marked "Error" so that later reads of its type take the skip
                // path.
                if (argument.ArgumentExpression is IdentifierExpression && identifierDeclaration is TypeDeclaration)
                {
                    _environment.ErrorLogger.AddExpressionExpectedError(argument.ArgumentExpression.Bounds);
                    _dataTypeRegistry.SetDataType(argument.ArgumentExpression, "Error");
                    continue;
                }

                switch (dataType)
                {
                    case "Error":
                        break;

                    // Polymorphic and Unknown argument types have no fixed type to compare with,
                    // so no further check is done for them.
                    case "Polymorphic":
                        break;

                    case "Unknown":
                        break;

                    default:

                        // The expected type comes from the parameter description. "Error" means
                        // that description has no script type, which is reported as not
                        // implemented.
                        string parameterType = Type.ToDataType(activityDescription.GetParameterDescription(argument.ParameterName.Token.String));
                        var canBeCastToSomethingWrongType = parameterType == "Error";

                        if (canBeCastToSomethingWrongType)
                        {
                            _environment.ErrorLogger.AddNotImplementedError(argument.ParameterName.Bounds, argument.ParameterName.Token.String);
                            break;
                        }

                        // A polymorphic parameter is checked by object compatibility instead of by
                        // type name.
                        if (parameterType == "Polymorphic")
                        {
                            CheckObjectTypeCompatibility(activityParameterDescription, argument);
                            break;
                        }
                        
                        // When value is null, the set-membership and range checks below are
                        // skipped.
                        object value = NodeUtils.ValueFrom(argument.ArgumentExpression, _dataRegistry);

                        if (parameterType != dataType)
                        {
                            // A unit-bearing parameter accepts a quantity argument of another
                            // quantity type as long as the units are compatible. The expected type
                            // name is replaced by the one for the parameter's unit symbol, and
                            // that name is used in the error message.
                            if (activityParameterDescription.HasUnit && Type.IsQuantityType(dataType))
                            {
                                parameterType = Type.GetQuantityDataType(activityParameterDescription.Unit.UnitSymbol);

                                if (!(activityParameterDescription.Unit.IsUnitCompatible(Type.GetSiUnit(dataType))))
                                {
                                    _environment.ErrorLogger.AddIncompatibleTypesError(argument.Bounds, parameterType, dataType);
                                }
                            }
                            else
                            {
                                // For a Set parameter the description's ValueType decides which
                                // scalar type the argument must have. Every path in this block
                                // leaves the switch or moves to the next argument, so the generic
                                // error after the block is only logged for non-Set parameters.
                                if (parameterType == "Set")
                                {
                                    try
                                    {
                                        // Integer-valued set: the argument type must map to the
                                        // same script type. A known value must appear among
                                        // EnumValues; with values {1, 2, 3}, a constant 4 is
                                        // reported as not in the set.
                                        if(activityParameterDescription.ValueType==typeof(int))
                                        {
                                            string paramDataType = Type.ToDataType(activityParameterDescription.ValueType);
                                            if (dataType != paramDataType)
                                            {
                                                _environment.ErrorLogger.AddIncompatibleTypesError(argument.Bounds, paramDataType, dataType);
                                                continue;
                                            }
                                            if (value == null)
                                            {
                                                continue;
                                            }

                                            if (activityParameterDescription.EnumValues.EnumValues.Contains(value))
                                            {
                                                break;
                                            }

                                            _environment.ErrorLogger.AddNotInSetError(argument.Bounds, value.ToString());
                                            break;
                                        }

                                        // Float-valued set, checked the same way as the integer
                                        // case: first the type match, then membership of a known
                                        // value.
                                        if (activityParameterDescription.ValueType == typeof(double))
                                        {
                                            string paramDataType = Type.ToDataType(activityParameterDescription.ValueType);
                                            if (dataType != paramDataType)
                                            {
                                                _environment.ErrorLogger.AddIncompatibleTypesError(argument.Bounds, paramDataType, dataType);
                                                continue;
                                            }
                                            if (value == null)
                                            {
                                                continue;
                                            }

                                            if (activityParameterDescription.EnumValues.EnumValues.Contains(value))
                                            {
                                                break;
                                            }

                                            _environment.ErrorLogger.AddNotInSetError(argument.Bounds, value.ToString());
                                            break;
                                        }

                                        // Boolean-valued set, checked the same way: first the type
                                        // match, then membership of a known value.
                                        if (activityParameterDescription.ValueType == typeof(bool))
                                        {
                                            string paramDataType = Type.ToDataType(activityParameterDescription.ValueType);
                                            if (dataType != paramDataType)
                                            {
                                                _environment.ErrorLogger.AddIncompatibleTypesError(argument.Bounds, paramDataType, dataType);
                                                continue;
                                            }
                                            if (value == null)
                                            {
                                                continue;
                                            }

                                            if (!activityParameterDescription.EnumValues.EnumValues.Contains(value))
                                            {
                                                _environment.ErrorLogger.AddNotInSetError(argument.Bounds, value.ToString());
                                            }
                                            break;
                                        }

                                        //it's not an big deal -> no parameter values available -> continue silently
                                        continue;
                                    }
                                    catch (ArgumentException)
                                    {
                                        // An ArgumentException from the enumerated-value lookup is
                                        // reported as a not-in-set error for this argument.
                                        _environment.ErrorLogger.AddNotInSetError(argument.Bounds, (string)value);
                                        continue; //that's it: not int parameter values
                                    }
                                }

                                // Plain type mismatch, for example an Integer parameter given a
                                // String argument.
                                _environment.ErrorLogger.AddIncompatibleTypesError(argument.Bounds, parameterType, dataType);
                            }
                        }
                        else
                        {
                            // Types match, so what remains is the value: enumerated options or the
                            // parameter's range.
                            switch (parameterType)
                            {
                                case "Integer":
                                    if (value != null)
                                    {
                                        // When the parameter has enumerated values, only a
                                        // constant String value is looked up by option name.
                                        // Without enumerated values, a known value is converted
                                        // and range-checked.
                                        if (activityParameterDescription.EnumValues != null)
                                        {
                                            if (argument.ArgumentExpression.IsConstantValue)
                                            {
                                                try
                                                {
                                                    if (dataType == "String")
                                                        activityParameterDescription.EnumValues.GetValueByOptionName((string)value);
                                                }
                                                catch (ArgumentException)
                                                {
                                                    _environment.ErrorLogger.AddNotInSetError(argument.Bounds, (string)value);
                                                }       
                                            }
                                        }
                                        else
                                        {
                                            // Converts with the invariant culture, so the result
                                            // does not depend on the machine's regional settings.
                                            var intValue = Convert.ToInt32(value, CultureInfo.InvariantCulture); //we ensured above that it's convertable
                                            CheckParameterRange(true, call.Identifier.Token.String, argument.ParameterName.Token.String, parameterType, activityParameterDescription, argument.ArgumentExpression.Bounds, intValue);
                                        }
                                    }
                                    break;

                                // A Float parameter takes both integer and floating constants.
                                // Each goes to the CheckParameterRange overload for its own
                                // runtime type.
                                case "Float":
                                {
                                    if (value != null)
                                    {
                                        if (value is int)
                                        {
                                            var intValue = (int)value;
                                            CheckParameterRange(true, call.Identifier.Token.String, argument.ParameterName.Token.String, parameterType, activityParameterDescription, argument.ArgumentExpression.Bounds, intValue);
                                        }

                                        if (value is double)
                                        {
                                            var doubleValue = (double)value;
                                            CheckParameterRange(true, call.Identifier.Token.String, argument.ParameterName.Token.String, activityParameterDescription, argument.ArgumentExpression.Bounds, doubleValue);
                                        }
                                    }
                                }
                                break;

                                //special case: if the activity parameter is of Type quantity
                                default:
                                    {
                                        // For quantity parameters, a plain int or double is
                                        // widened to double first (5 becomes 5.0), while a
                                        // Quantity constant is range-checked as a Quantity.
                                        if (Type.IsQuantityType(parameterType))
                                        {
                                            if (value != null)
                                            {
                                                if ((value is int) || (value is double))
                                                {
                                                    CheckParameterRange(true, call.Identifier.Token.String, argument.ParameterName.Token.String, activityParameterDescription,
                                                        argument.ArgumentExpression.Bounds, (double) OperationTypeChecker.ToSuperSetValue(typeof (double), value));
                                                }
                                                else if (value is Quantity)
                                                {
                                                    CheckParameterRange(true, call.Identifier.Token.String, argument.ParameterName.Token.String, activityParameterDescription,
                                                        argument.ArgumentExpression.Bounds, (Quantity)value);
                                                }
                                            }
                                        }
                                        else if (parameterType == "Polymorphic")
                                        {
                                            // For a known machine-object value, its description is
                                            // fetched by name and tested against the parameter's
                                            // allowed objects or object types.
                                            if (value != null)
                                            {
                                                var machineObjectName = ((MachineObjectReference)value).DescriptionName;
                                                var objectDescription = _environment.SystemDataProvider.GetMachineObjectDescription(machineObjectName);
                                                if (!IsObjectOrObjectTypeCompatible(activityDescription.GetParameterDescription<MachineObjectReference>(argument.ParameterName.Token.String), objectDescription))
                                                {
                                                    _environment.ErrorLogger.AddIncompatibleObjectError(argument.ArgumentExpression.Bounds, call.Identifier.Token.String, argument.ArgumentExpression.String);
                                                }
                                            }
                                        }
                                        break;
                                    }
                            }
                        }
                        break;
                }
            }

            foreach (IParameterDescription param in activityDescription.ParameterDescriptions)
            {
                // Description names are compared with their first letter lowered, e.g. "Speed"
                // becomes "speed". The comparison ignores case, so an argument spelled "Speed" also
                // counts as supplying the parameter.
                string paramName = param.Name.ToLowerFirstLetter();
                // Only Input parameters marked mandatory are required. Arguments that were skipped
                // above for being positional or unknown were never recorded, so they do not
                // satisfy this check.
                if (param.Direction == ParameterDirection.Input && param.IsMandatory &&
                    !activityDescriptionsArguments.Contains(paramName, StringComparer.InvariantCultureIgnoreCase))
                {
                    _environment.ErrorLogger.AddNoArgumentForMandatoryParameterError(call.Identifier.Bounds, activityDescription.ActivityName, paramName);
                }
            }

            return null;
        }

        /// <summary>
        /// Makes sure that the 3rd argument of an activity has a valid time.
        /// </summary>
        private void VerifyTimeArgument(Call call, string timeParameterName)
        {
            //retrieve the time argument
            Argument timeArgument = call.Arguments.List.FirstOrDefault(arg => (arg.ParameterName.String == timeParameterName));

            // Without a time argument nothing is checked.
            if (timeArgument != null)
            {
                timeArgument.ArgumentExpression.Visit(this, null);

                Expression argExpr = timeArgument.ArgumentExpression;

                //analyse the value
                object value = NodeUtils.ValueFrom(argExpr, _dataRegistry);

                // A value that cannot be determined here, for example one that comes from a
                // variable, is not judged.
                if (value == null)
                {
                    return; //can't decide 
                }

                // check SI-time
                if (!Type.IsQuantityType(_dataTypeRegistry.GetDataType(argExpr)) || !(value is Quantity))
                {
                    _environment.ErrorLogger.AddInvokeInvalidTimeArgumentError(argExpr.Bounds, value);
                }
            }
        }

        /// <summary>
        /// Makes sure that the 2nd argument of an activity has a valid Signal.
        /// </summary>
        private void VerifySignalArgument(Call call, string signalParameterName)
        {
            //retrieve the signal argument
            Argument signalArgument = call.Arguments.List.FirstOrDefault(arg => (arg.ParameterName.String == signalParameterName));

            // Without a signal argument nothing is checked.
            if (signalArgument != null)
            {
                signalArgument.ArgumentExpression.Visit(this, null);

                Expression argExpr = signalArgument.ArgumentExpression;

                //check if we have a machine object
                if (!Type.IsObjectType(_dataTypeRegistry.GetDataType(argExpr), SystemDataProvider))
                {
                    _environment.ErrorLogger.AddInvokeInvalidSignalArgumentError(argExpr.Bounds, NodeUtils.ValueFrom(argExpr, _dataRegistry));
                }
            }
        }

        /// <summary>
        /// Gets the type name of a variable.
        /// </summary>
        private string GetTypeOfVariable(Identifier name)
        {
            string typeName;

            // The name is qualified by the current scope before the environment parameters are
            // searched, so only parameters visible under that qualified name resolve.
            string qualifiedName = Scope.CreateQualified(name.Token.String);
            if (_environment.HasParameter(qualifiedName))
            {
                IParameterDescription paramDescription = _environment.GetParameterDescription(qualifiedName);
                typeName = Type.ToDataType(paramDescription);

                // The "Error" type is still returned after the not-implemented error, so callers
                // see the failure in the type name as well.
                if (typeName == "Error")
                {
                    _environment.ErrorLogger.AddNotImplementedError(name.Bounds, paramDescription.Name);
                }
            }
            else
            {
                _environment.ErrorLogger.AddCannotResolveSymbolError(name.Bounds, name.Token.String);
                // "Unresolvable" is returned instead of a real type, alongside the cannot-resolve
                // error.
                typeName = "Unresolvable";
            }
            return typeName;
        }

        /// <summary>
        /// Checks if we can assign element to a set.
        /// 
        /// We use element.CheckValidSetDesignation to check.
        /// We're asking the element whether it can be assigned in that set, each element nows that,
        /// so set factory methods are used to determine wheter sets and elements are free of internal errors.
        /// </summary>
        private void CheckSet(FormalParameterDeclaration declaration)
        {
            //let's see first if the data type is correct.

            string dataTypeCorrection = _dataTypeRegistry.GetDataType(declaration);

            //is in grammar, but we want to provide a nice message to help the user, although it's a syntax error
            if (!declaration.OptionalSet.Supports(dataTypeCorrection, SystemDataProvider))
            {
                // A set whose base type is not supported is marked "Error" and no style is
                // recorded for it in _styles.
                _environment.ErrorLogger.AddInvalidSetBaseType(declaration.TypeDenoter.Bounds, declaration.TypeDenoter.String);
                _dataTypeRegistry.SetDataType(declaration, "Error");
                return;
            }

            //check regular set first
            foreach (var element in declaration.OptionalSet.Elements.List)
            {
                // it happens when a wrong type gets assigned
                if (dataTypeCorrection != "Error")
                {
                    // Element checks run only while the declaration type is not already "Error".
                    CheckSetElement(element, declaration);
                }
            }

            if (dataTypeCorrection == "Error")
            {
                // An erroneous set gets no style check, and the registry already holds its "Error"
                // type.
                return;
            }

            //check style according to the 3 modes
            CheckSetStyle(declaration.OptionalSet, declaration.OptionalSet.Bounds, ref dataTypeCorrection);

            if (dataTypeCorrection != "Error")
            {
                //this is done this way, because this could be extended by further style checks
                SetStyle currentSetStyle = _styles[declaration.OptionalSet];
                switch (currentSetStyle)
                {
                    case SetStyle.Constant:
                        CheckSetConstantStyleUniqueness(declaration.OptionalSet, ref dataTypeCorrection);
                        // The constant style also rejects certain "None" elements without a type,
                        // while the named style checks names as well as values for uniqueness.
                        CheckNoneWithoutType(declaration.OptionalSet, ref dataTypeCorrection);
                        break;

                    case SetStyle.NamedConstant:
                        CheckSetConstantStyleUniqueness(declaration.OptionalSet, ref dataTypeCorrection);
                        CheckSetNamedConstantStyleUniqueness(declaration.OptionalSet, ref dataTypeCorrection);
                        break;

                    case SetStyle.Type:
                        CheckSetTypeStyleUniqueness(declaration.OptionalSet, ref dataTypeCorrection);
                        break;

                    default:
                        _environment.ErrorLogger.AddInternalError(
                            String.Format(CultureInfo.InvariantCulture, "'{0}' not supported", currentSetStyle));
                        break;
                }
            }
            // The type written back can be "Error" if any style or uniqueness check downgraded it
            // through the ref parameter.
            _dataTypeRegistry.SetDataType(declaration, dataTypeCorrection);
        }

        /// <summary>
        /// Checks the given set style.
        /// 
        /// There are three different modes the set can be in.
        /// A) Constant style  (d^34)^(44*)
        /// B) Named Constant style  d^id1^(id2*)
        /// C) Type style etc_NonIdle^noW_etc_RunningOverHeat_etc_Warmed_s
        /// </summary>
        private void CheckSetStyle(Set set, AbstractSyntaxTree.Helper.SourceBounds setBounds, ref string dataTypeCorrection)
        {
            // The named-element test comes first, so an element with both a name and a type makes
            // the set count as named-constant style.
            var namedElements = set.Elements.List.Where(p => (p.OptionalName != null));
            // With no named elements the set is either all constants or all types. An empty set
            // has no typed elements either, so it gets the Constant style.
            if (namedElements.Count() == 0)
            {
                // Constant Style || Type Type
                var typedElements = set.Elements.List.Where(p => (p.IsType));
                if (typedElements.Count() == 0)
                {
                    // Constant Style
                    _styles[set] = SetStyle.Constant;
                }
                else
                {
                    // Type style
                    if (typedElements.Count() == set.Elements.List.Count)
                    {
                        _styles[set] = SetStyle.Type;
                    }
                    else
                    {
                        _environment.ErrorLogger.AddNoneOrAllSetMembersWithIdentifierError(setBounds);
                        _styles[set] = SetStyle.Erroneous;
                        dataTypeCorrection = "Error";
                    }
                }
            }
            else
            {
                // Named Constant Style
                if (namedElements.Count() == set.Elements.List.Count)
                {
                    _styles[set] = SetStyle.NamedConstant;
                }
                else
                {
                    _environment.ErrorLogger.AddNoneOrAllSetMembersWithIdentifierError(setBounds);
                    _styles[set] = SetStyle.Erroneous;
                    dataTypeCorrection = "Error";
                }
            }
        }
    }
}
